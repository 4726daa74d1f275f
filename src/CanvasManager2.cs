/*
 * Runs the floating editor panels for adding and modifying anchor bolts, structural bolts, welds,
 * holes, loads, handrails, treads, kick plates and cuts. It keeps their input fields, unit labels
 * and pick modes in step with the shared View component on the object named "Main Camera". Start
 * hides and places the panels, fills the material and colour dropdowns, picks default colour
 * indexes and writes default field text. After that, each click handler toggles one panel and
 * often calls SetMode0 on the CanvasMenager found on "CanvasManager" before setting View.opMode
 * together with the inMode and message0 status text. The ck handlers each check one field, raise
 * View.AlertPanel on bad text and write back a default chosen by View.isUnit; the Set handlers
 * relabel, show or hide fields when a dropdown, toggle or the unit changes, and the Drag handlers
 * move a panel to the pointer only while View.listPan is 2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every public field is a scene reference assigned in the Unity inspector. Most methods look up
/// "Main Camera" or "CanvasManager" by name on each call, so those objects, with the View,
/// ModifyObject, DrawObject and CanvasMenager components the code asks for, must exist whenever a
/// handler runs.
/// </summary>
public class CanvasManager2 : MonoBehaviour
{
    /// <summary>
    /// Only BWPanelDrag touches this panel; Start neither hides nor positions it, so it keeps the
    /// state it has in the scene.
    /// </summary>
    public GameObject bwPanel;
    //Materials
    //-----------------------------
    public GameObject addHolePanel;
    /// <summary>
    /// Toggled by clickModHole, which also asks ModifyObject to read the selected hole into the
    /// panel.
    /// </summary>
    public GameObject modHolePanel;
    public GameObject aBoltPanel;
    /// <summary>
    /// Default field values are written by clickModAB for the active unit before ModifyObject reads
    /// the selected anchor bolt.
    /// </summary>
    public GameObject modABPanel;
    // Loads
    //-----------------------------
    public GameObject loadPanel;
    /// <summary>
    /// Each of these four load sub-panels has a "ways" dropdown whose index 0 turns on a pick mode
    /// in View.opMode when the panel opens.
    /// </summary>
    public GameObject jLoadPanel;
    public GameObject CLoadPanel;
    public GameObject DLoadPanel;
    public GameObject SLoadPanel;
    /// <summary>
    /// Opened by clickCopyBLCPanel, which fills listCopyFrom and listCopyTo with the same load-case
    /// labels first.
    /// </summary>
    public GameObject CopyBLCPanel;
    //Connections
    //------------------------
    public GameObject LowerPanel;
    /// <summary>
    /// Works with ckWP the same way; opening it sets View.opMode to 17.
    /// </summary>
    public GameObject MoveWPPanel;
    // add membr
    //------------------------
    public GameObject HandrailPanel;
    public GameObject TreadPanel;
    //import panel
    //---------------------------
    public GameObject ImportPanel;
    /// <summary>
    /// This panel belongs to this class and is toggled only by clickAlertPanel; the validators show
    /// View.AlertPanel instead.
    /// </summary>
    public GameObject AlertPanel;
    public GameObject KickPanel;
    public GameObject sBoltPanel;
    public GameObject modSBPanel;
    public GameObject weldPanel;
    public GameObject modWeldPanel;
    public GameObject mpCutPanel;
    /// <summary>
    /// Moved by connectPanelDrag; the connection panels chosen in listConnect are opened by other
    /// components through Connections.
    /// </summary>
    public GameObject connectPanel;
    public GameObject stiffenerPanel;
    public GameObject copeGapPanel;
    //Connections
    //--------------------------
    public Dropdown listConnect;
    //cope and gap
    //--------------------------
    public InputField inCopeGap;
    public Text txtmCopeGap;
    //mpCut
    public InputField inMPCutax;
    public InputField inMPCutaz;
    public InputField inMPCutbx;
    public InputField inMPCutbz;
    public InputField inMPCutcx;
    public InputField inMPCutcz;
    public InputField inMPCutdx;
    public InputField inMPCutdz;
    public InputField inMPCutNCx;
    public InputField inMPCutNCz;
    /// <summary>
    /// Unit labels for the cut fields; SetUnit2 writes "mm" or "in." into each.
    /// </summary>
    public Text txtmMPCutax;
    public Text txtmMPCutaz;
    public Text txtmMPCutbx;
    public Text txtmMPCutbz;
    public Text txtmMPCutcx;
    public Text txtmMPCutcz;
    public Text txtmMPCutdx;
    public Text txtmMPCutdz;
    public Text txtmMPCutNCx;
    public Text txtmMPCutNCz;
    // modify welds
    public InputField inModWeldSize;
    public InputField inModWeldAng;
    public Text txtmModWeldSize;
    /// <summary>
    /// Holds the material list built from View.MatTag, one entry per material.
    /// </summary>
    public Dropdown listModMatTypeWeld;
    /// <summary>
    /// Holds 256 entries "0" to "255", so the selected index is also the colour number handed to
    /// DrawObject.SetMPColor.
    /// </summary>
    public Dropdown listModWeldColor;
    /// <summary>
    /// The button's Image shows the colour chosen in listModWeldColor; SetModWeldColor paints it.
    /// </summary>
    public Button bnModWeldColor;
    /// <summary>
    /// Index 0 labels the size field "Leg Size:"; any other index labels it "Min. plate thick.".
    /// </summary>
    public Dropdown listModWeldType;
    /// <summary>
    /// Label changed by SetModWeldSizeThick according to listModWeldType.
    /// </summary>
    public Text txtModWeldSize;
    // add welds
    public InputField inWeldSize;
    public InputField inWeldAng;
    public Text txtmWeldSize;
    public Dropdown listMatTypeWeld;
    public Dropdown listWeldColor;
    public Button bnWeldColor;
    public Dropdown listWeldType;
    //modify structural bolt
    public InputField inModSBdb;
    public Text txtmModSBdb;
    public Button bnModSBColor;
    public Dropdown listModMatTypeSB;
    public Dropdown listModSBColor;
    //addsb
    public Text txtWeldSize;
    /// <summary>
    /// Diameter of a new structural bolt, checked by ckSBdb.
    /// </summary>
    public InputField inSBdb;
    public Text txtmSBdb;
    public Button bnSBColor;
    public Dropdown listMatTypeSB;
    public Dropdown listSBColor;
    //Addhole
    public Dropdown listHoleType;
    public Dropdown listModHoleType;
    /// <summary>
    /// Filled by PopListHRSType with the section shapes; position i is section i + 1.
    /// </summary>
    public Dropdown listHRSType;
    /// <summary>
    /// At index 2, SelectLoadPanel shows the load panel; any other index hides every load panel.
    /// </summary>
    public Dropdown listWireFrame;
    /// <summary>
    /// Labels "n: tag" built by popListBLC from View.BLCTag.
    /// </summary>
    public Dropdown listBLC;
    /// <summary>
    /// Both copy lists get the same labels from popListCopyBLC.
    /// </summary>
    public Dropdown listCopyFrom;
    public Dropdown listCopyTo;
    public Dropdown listMatTypeAB;
    public Dropdown listABColor;
    /// <summary>
    /// These anchor bolt count lists are not filled by this class.
    /// </summary>
    public Dropdown listABNum;
    public Dropdown listModMatTypeAB;
    public Dropdown listModABColor;
    public Dropdown listModABNum;
    /// <summary>
    /// Direction index below 3 gives force units, index 3 and above moment units, in SetkNJLValue.
    /// </summary>
    public Dropdown listJLDirect;
    /// <summary>
    /// Index 0 is the pick-a-joint mode, 3 hides the magnitude field, 5 relabels the magnitude as a
    /// unitless factor.
    /// </summary>
    public Dropdown listJLWays;
    /// <summary>
    /// Direction index below 6 gives force units, 6 and above moment units, in SetkNCLValue.
    /// </summary>
    public Dropdown listCLDirect;
    /// <summary>
    /// Index 0 is pick mode, 3 hides value and distance, 4 and 6 hide only the distance, 5 hides
    /// only the value, and 6 also turns the value into a factor.
    /// </summary>
    public Dropdown listCLWays;
    public Dropdown listDLDirect;
    /// <summary>
    /// Index 0 is pick mode, 3 hides everything, 4 shows values only, 5 shows locations only, 6
    /// shows only the start value as a factor.
    /// </summary>
    public Dropdown listDLWays;
    public Dropdown listSLDirect;
    public Dropdown listSLWays;
    public Button bnABColor;
    public Button bnModABColor;
    /// <summary>
    /// When on, SetLowerCheck hides inLower and its two labels.
    /// </summary>
    public Toggle ckLower;
    /// <summary>
    /// When on, SetMoveWPCheck hides inWP and its two labels.
    /// </summary>
    public Toggle ckWP;
    public InputField inHoleX;
    public InputField inHoleZ;
    public InputField inHoleAngle;
    public InputField inModHoleX;
    public InputField inModHoleZ;
    public InputField inModHoleAngle;
    /// <summary>
    /// Status line showing the current mode, written together with View.opMode by the click and
    /// Set…Mode handlers.
    /// </summary>
    public InputField inMode;
    /// <summary>
    /// Prompt line telling the user what to pick next; cleared when a mode goes back to normal.
    /// </summary>
    public InputField message0;
    public InputField inABdb;
    public InputField inABLc;
    public InputField inABLp;
    public InputField inModABdb;
    public InputField inModABLc;
    public InputField inModABLp;
    /// <summary>
    /// Extra anchor bolt length; any number including zero and negatives passes ckModABExtension.
    /// </summary>
    public InputField inModABLeng;
    /// <summary>
    /// These modify-anchor-bolt toggles and labels are scene references with no logic in this
    /// class.
    /// </summary>
    public Toggle ckModABLeng;
    public Text txtModABLeng;
    public Text txtmModABLeng;
    public Toggle ckModABRev;
    /// <summary>
    /// Load magnitudes accept any number, including negatives; only text that does not parse is
    /// reset to "0".
    /// </summary>
    public InputField inJLValue;
    public InputField inCLValue;
    /// <summary>
    /// Point-load location; ckCLDist puts back "100.0" for text that does not parse or a value of
    /// zero or less.
    /// </summary>
    public InputField inCLDist;
    /// <summary>
    /// Distributed-load start and end values; editing the start copies it into the end in
    /// ckDLValue1.
    /// </summary>
    public InputField inDLValue1;
    /// <summary>
    /// Start and end locations; checkLoadLocations keeps both at zero or above and the end not
    /// below the start.
    /// </summary>
    public InputField inDLDist1;
    public InputField inDLValue2;
    public InputField inDLDist2;
    public InputField inSLValue;
    public InputField inLower;
    public InputField inWP;
    /// <summary>
    /// Handrail height and eccentricity, reset per unit each time clickHandrail opens the panel.
    /// </summary>
    public InputField inHRHeight;
    public InputField inHREx;
    /// <summary>
    /// Stair run, riser and tread thickness are reset per unit when clickTread opens the panel; the
    /// next four hold whole numbers of at least 1.
    /// </summary>
    public InputField inTreadRun;
    public InputField inTreadRiser;
    public InputField inTreadThk;
    public InputField inTreadBeam1;
    public InputField inTreadBeam2;
    public InputField inTreadLand;
    public InputField inTreadNum;
    /// <summary>
    /// Kick plate thickness and width must be above zero; the two extensions accept any number.
    /// </summary>
    public InputField inKickThk;
    public InputField inKickW;
    public InputField inKickExt1;
    public InputField inKickExt2;
    /// <summary>
    /// Unit labels written by SetUnit2; names starting with txtm hold "mm" or "in.".
    /// </summary>
    public Text txtmHoleX;
    public Text txtmHoleZ;
    public Text txtHoleAngle;
    public Text txtmModHoleX;
    public Text txtmModHoleZ;
    public Text txtModHoleAngle;
    /// <summary>
    /// Shown with the modify-hole angle field only when the chosen hole type is a slot.
    /// </summary>
    public Toggle ckModHoleAngle;
    public Text txtmKickThk;
    public Text txtmKickW;
    public Text txtmKickExt1;
    public Text txtmKickExt2;
    public Text txtCLDist;
    public Text txtDLValue2;
    public Text txtDLDist1;
    public Text txtDLDist2;
    public Text txtLowerV;
    public Text txtWPValue;
    public Text txtmABdb;
    public Text txtmLc;
    public Text txtmLp;
    public Text txtmModABdb;
    public Text txtmModLc;
    public Text txtmModLp;
    /// <summary>
    /// Unit labels for load magnitudes, rewritten by the SetkN… and SetkPa… methods rather than
    /// SetUnit2.
    /// </summary>
    public Text txtkNJLValue;
    public Text txtkNCLValue;
    public Text txtmCLDist;
    public Text txtJLValue;
    public Text txtCLValue;
    public Text txtkNDLValue1;
    public Text txtmDLDist1;
    public Text txtkNDLValue2;
    public Text txtmDLDist2;
    public Text txtDLValue1;
    public Text txtSLValue;
    public Text txtkPaSLValue;
    public Text txtmmLower;
    public Text txtmmWP;
    public Text txtmHRHeight;
    public Text txtmHREx;
    public Text txtmTreadRun;
    public Text txtmTreadRiser;
    public Text txtmTreadThk;

    /// <summary>
    /// Sets the startup state: every managed panel hidden and placed, dropdowns filled, default
    /// colours applied and default field text written. The later handlers rely on this, because
    /// they read dropdown indexes and field text without first checking that the lists are filled.
    /// </summary>
    void Start()
    {
        // Load, connection and material panels start closed; bwPanel, connectPanel and
        // stiffenerPanel are not touched and keep their scene state.
        aBoltPanel.SetActive(false);
        modABPanel.SetActive(false);
        loadPanel.SetActive(false);
        jLoadPanel.SetActive(false);
        CLoadPanel.SetActive(false);
        DLoadPanel.SetActive(false);
        SLoadPanel.SetActive(false);
        CopyBLCPanel.SetActive(false);
        LowerPanel.SetActive(false);
        MoveWPPanel.SetActive(false);
        HandrailPanel.SetActive(false);
        TreadPanel.SetActive(false);
        ImportPanel.SetActive(false);
        AlertPanel.SetActive(false);
        KickPanel.SetActive(false);
        addHolePanel.SetActive(false);
        modHolePanel.SetActive(false);
        sBoltPanel.SetActive(false);
        modSBPanel.SetActive(false);
        weldPanel.SetActive(false);
        modWeldPanel.SetActive(false);
        mpCutPanel.SetActive(false);
        copeGapPanel.SetActive(false);
        // Fixed starting positions in the same coordinate space as Input.mousePosition, which the
        // Drag handlers later assign to these transforms.
        copeGapPanel.transform.position = new Vector2(380, 380);
        aBoltPanel.transform.position = new Vector2(280, 280);
        modABPanel.transform.position = new Vector2(380, 280);
        jLoadPanel.transform.position = new Vector2(380, 380);
        CLoadPanel.transform.position = new Vector2(360, 360);
        DLoadPanel.transform.position = new Vector2(390, 390);
        SLoadPanel.transform.position = new Vector2(380, 280);
        CopyBLCPanel.transform.position = new Vector2(280, 380);
        LowerPanel.transform.position = new Vector2(300, 300);
        MoveWPPanel.transform.position = new Vector2(300, 300);
        HandrailPanel.transform.position = new Vector2(380, 320);
        TreadPanel.transform.position = new Vector2(380, 380);
        KickPanel.transform.position = new Vector2(420, 420);
        addHolePanel.transform.position = new Vector2(390, 390);
        modHolePanel.transform.position = new Vector2(350, 350);
        sBoltPanel.transform.position = new Vector2(380, 280);
        modSBPanel.transform.position = new Vector2(380, 380);
        weldPanel.transform.position = new Vector2(350, 390);
        modWeldPanel.transform.position = new Vector2(380, 300);
        mpCutPanel.transform.position = new Vector2(390, 300);
        // Runs before the hole list is filled, so it reads whatever index listHoleType holds in
        // the scene, usually 0, and needs View.HoleW to hold at least one entry at startup.
        ShowHoleAngle();
        // weld
        //-------------------
        popListModMatTypeWeld();
        popListModWeldColor();
        // 140 is the default weld colour index; SetModWeldColor and SetWeldColor fall back to the
        // same index.
        listModWeldColor.value = 140;
        SetModWeldColor();
        popListMatTypeWeld();
        popListWeldColor();
        listWeldColor.value = 140;
        SetWeldColor();

        // sb
        //------------------------
        popListModMatTypeSB();
        popListModSBColor();
        listModSBColor.value = 34;
        SetModSBColor();

        popListMatTypeSB();
        popListSBColor();
        listSBColor.value = 34;
        SetSBColor();

        // anchor bolts
        //---------------------------------------
        popListMatTypeAB();
        popListABColor();
        listABColor.value = 159;
        SetABColor();

        popListModMatTypeAB();
        popListModABColor();
        listModABColor.value = 159;
        SetModABColor();

        // load
        //--------------------
        SetkNJLValue();
        SetkNCLValue();
        SetkNDLValue();
        SetkPaSLValue();

        //cope and gap
        //--------------------
        inCopeGap.text = "10";
        //aBolt
        //--------------------
        inABdb.text = "25";
        inABLc.text = "50";
        inABLp.text = "100";
        //modAB
        //----------------------
        inModABdb.text = "25";     
        inModABLc.text = "50";
        inModABLp.text = "100";
        inModABLeng.text = "0";
        inJLValue.text = "0.0";
        inCLValue.text = "0.0";
        inCLDist.text = "100.0";
        inDLValue1.text = "0.0";
        inDLDist1.text = "0.0";
        inDLValue2.text = "0.0";
        inDLDist2.text = "0.0";
        inSLValue.text = "0.0";
        inLower.text = "25.0";
        inWP.text = "25";

        // hrs
        //------------------------
        inHRHeight.text = "1100";
        inHREx.text = "200";

        // calc
        //---------------------------
        inTreadRun.text = "280";
        inTreadRiser.text = "178";
        inTreadThk.text = "32";
        inTreadBeam1.text = "1";
        inTreadBeam2.text = "1";
        inTreadLand.text = "1";
        inTreadNum.text = "1";
        // tab
        //-----------------------
        inKickThk.text = "6";
        inKickW.text = "150";
        inKickExt1.text = "0";
        inKickExt2.text = "0";
        inHoleX.text = "0";
        inHoleZ.text = "0";
        inHoleAngle.text = "0";
        inModHoleX.text = "0";
        inModHoleZ.text = "0";
        inModHoleAngle.text = "0";
        // sb
        //---------------------
        inSBdb.text = "19";
        inModSBdb.text = "19";
        // welds
        inWeldSize.text = "6";
        inWeldAng.text = "0";
        inModWeldSize.text = "6";
        inModWeldAng.text = "0";

        // mpCut
        //---------------------
        inMPCutax.text = "0";
        inMPCutaz.text = "0";
        inMPCutbx.text = "0";
        inMPCutbz.text = "0";
        inMPCutcx.text = "0";
        inMPCutcz.text = "0";
        inMPCutdx.text = "0";
        inMPCutdz.text = "0";
        // 25 is also the value ckMPCutNCx and ckMPCutNCz put back for a notch length of zero or
        // less.
        inMPCutNCx.text = "25";
        inMPCutNCz.text = "25";
}

    /// <summary>
    /// Rewrites every length unit label from View.isUnit, with true giving "mm" and false giving
    /// "in.", then refreshes the four load unit labels. It has to run after isUnit changes, because
    /// no other method here rewrites the txtm labels.
    /// </summary>
    public void SetUnit2()
    {
        // The View component is fetched again for this single read; isUnit true is the millimetre
        // branch.
        if (GameObject.Find("Main Camera").GetComponent<View>().isUnit)
        {
            txtmABdb.text = "mm";
            txtmLc.text = "mm";
            txtmLp.text = "mm";
            txtmModABLeng.text = "mm";
            txtmModABdb.text = "mm";
            txtmModLc.text = "mm";
            txtmModLp.text = "mm";
            txtmCLDist.text = "mm";
            txtmDLDist1.text = "mm";
            txtmDLDist2.text = "mm";
            txtmmLower.text = "mm";
            txtmmWP.text = "mm";
            txtmHREx.text = "mm";
            txtmHRHeight.text = "mm";
            txtmTreadRun.text = "mm";
            txtmTreadRiser.text = "mm";
            txtmTreadThk.text = "mm";
            txtmKickThk.text = "mm";
            txtmKickW.text = "mm";
            txtmKickExt1.text = "mm";
            txtmKickExt2.text = "mm";
            txtmHoleX.text = "mm";
            txtmHoleZ.text = "mm";
            txtmModHoleX.text = "mm";
            txtmModHoleZ.text = "mm";
            txtmSBdb.text = "mm";
            txtmModSBdb.text = "mm";
            txtmWeldSize.text = "mm";
            txtmModWeldSize.text = "mm";
            txtmMPCutax.text = "mm";
            txtmMPCutaz.text = "mm";
            txtmMPCutbx.text = "mm";
            txtmMPCutbz.text = "mm";
            txtmMPCutcx.text = "mm";
            txtmMPCutcz.text = "mm";
            txtmMPCutdx.text = "mm";
            txtmMPCutdz.text = "mm";
            txtmMPCutNCx.text = "mm";
            txtmMPCutNCz.text = "mm";
            txtmCopeGap.text = "mm";
        }     
        else
        {
            txtmABdb.text = "in.";
            txtmLc.text = "in.";
            txtmLp.text = "in.";
            txtmModABLeng.text = "in.";
            txtmModABdb.text = "in.";
            txtmModLc.text = "in.";
            txtmModLp.text = "in.";
            txtmCLDist.text = "in.";
            txtmDLDist1.text = "in.";
            txtmDLDist2.text = "in.";
            txtmmLower.text = "in.";
            txtmmWP.text = "in.";
            txtmHREx.text = "in.";
            txtmHRHeight.text = "in.";
            txtmTreadRun.text = "in.";
            txtmTreadRiser.text = "in.";
            txtmTreadThk.text = "in.";
            txtmKickThk.text = "in.";
            txtmKickW.text = "in.";
            txtmKickExt1.text = "in.";
            txtmKickExt2.text = "in.";
            txtmHoleX.text = "in.";
            txtmHoleZ.text = "in.";
            txtmModHoleX.text = "in.";
            txtmModHoleZ.text = "in.";
            txtmSBdb.text = "in.";
            txtmModSBdb.text = "in.";
            txtmWeldSize.text = "in.";
            txtmModWeldSize.text = "in.";
            txtmMPCutax.text = "in.";
            txtmMPCutaz.text = "in.";
            txtmMPCutbx.text = "in.";
            txtmMPCutbz.text = "in.";
            txtmMPCutcx.text = "in.";
            txtmMPCutcz.text = "in.";
            txtmMPCutdx.text = "in.";
            txtmMPCutdz.text = "in.";
            txtmMPCutNCx.text = "in.";
            txtmMPCutNCz.text = "in.";
            txtmCopeGap.text = "in.";
        }
        // Load labels also depend on the way and direction dropdowns, so they are rebuilt through
        // their own setters rather than written here.
        SetkNJLValue();
        SetkNCLValue();
        SetkNDLValue();
        SetkPaSLValue();
    }

    /// <summary>
    /// Shows the load panel only when the wire-frame list is at index 2, and otherwise closes the
    /// load panel and its four sub-panels together so no sub-panel stays open without its parent.
    /// </summary>
    public void SelectLoadPanel()
    {
        if (listWireFrame.value == 2)
        {
            // With no load cases defined, the load-case list keeps its previous options rather
            // than being cleared.
            if (GameObject.Find("Main Camera").GetComponent<View>().NBLCs > 0)
                popListBLC();
            loadPanel.SetActive(true);
        }
        else
        {
            // Hiding the sub-panels here does not change View.opMode, so a load pick mode set
            // earlier remains.
            loadPanel.SetActive(false);
            jLoadPanel.SetActive(false);
            CLoadPanel.SetActive(false);
            DLoadPanel.SetActive(false);
            SLoadPanel.SetActive(false);
        }

    }


    /// <summary>
    /// Toggles the handrail panel. SetMode0 runs on both paths before anything else; opening also
    /// resets the two dimensions for the active unit, clears the selection, fills the section list
    /// and enters mode 16, and closing returns to mode 0 with the prompt cleared.
    /// </summary>
    public void clickHandrail()
    {
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        CanvasM.SetMode0();

        if (HandrailPanel.activeSelf == false)
        {
            HandrailPanel.SetActive(true);

            // Metric defaults are 1100 and 200; otherwise 43 and 8 are written.
            if (View.isUnit)
            {
                inHRHeight.text = "1100";
                inHREx.text = "200";
            }
            else
            {
                inHRHeight.text = "43";
                inHREx.text = "8";
            }


            // PopListHRSType may add a new angle section to View's section table and can return
            // early with an alert if no materials or sections exist, in which case the mode below
            // is still set.
            CanvasM.ClickSelNone(); 
            PopListHRSType();

            inMode.text = "Mode = Add Handrails";
            message0.text = "[Add Handrails] pick the first joint: ";
            // Mode 16 is the value this class pairs with the "Add Handrails" prompt.
            View.opMode = 16;
        }
        else
        {
            HandrailPanel.SetActive(false);
            message0.text = "";
            inMode.text = "Mode = Normal ";
            View.opMode = 0;
        }

        View = null;
        CanvasM = null;
    }
    /// <summary>
    /// Toggles the tread panel without changing View.opMode; opening rewrites only run, riser and
    /// thickness for the active unit, leaving the stringer, landing and count fields as they were.
    /// </summary>
    public void clickTread()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        if (TreadPanel.activeSelf == false)
        {
            TreadPanel.SetActive(true);

            if (View.isUnit)
            {
                inTreadRun.text = "280";
                inTreadRiser.text = "178";
                inTreadThk.text = "32";
            }
            else
            {
                inTreadRun.text = "11";
                inTreadRiser.text = "7";
                inTreadThk.text = "1.25";
            }
        }
        else
        {
            TreadPanel.SetActive(false);

        }
        View = null;
    }

    /// <summary>
    /// A plain toggle: the gap value in inCopeGap is kept between openings.
    /// </summary>
    public void clickCopeGap()
    {
        if (copeGapPanel.activeSelf == false)
        {
            copeGapPanel.SetActive(true);

        }
        else
        {
            copeGapPanel.SetActive(false);

        }
    }
    /// <summary>
    /// Enters mode 37 with its prompt. There is no panel to toggle, so calling it again sets the
    /// same mode again.
    /// </summary>
    public void clickExtend()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();

        inMode.text = "Mode = Extend";
        message0.text = "[Extend] pick the supported member: ";
        View.opMode = 37;

    }

    /// <summary>
    /// Opening rebuilds the hole-type list so types added to View since the last opening appear,
    /// then ShowHoleAngle shows or hides the angle field for the selected type.
    /// </summary>
    public void clickAddHole()
    {

        if (addHolePanel.activeSelf == false)
        {
            addHolePanel.SetActive(true);
            popListHoleType();
            ShowHoleAngle();

        }
        else
        {
            addHolePanel.SetActive(false);
        }

    }
    /// <summary>
    /// Opening fills the type list and sets the angle field's visibility before
    /// ModifyObject.ReadInfoSelHole reads the selected hole into the panel, so the list exists by
    /// the time that read runs.
    /// </summary>
    public void clickModHole()
    {
        var ModifyO = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        if (modHolePanel.activeSelf == false)
        {
            modHolePanel.SetActive(true);
            popListModHoleType();
            ShowModHoleAngle();
            ModifyO.ReadInfoSelHole();
        }
        else
        {
            modHolePanel.SetActive(false);
        }
        ModifyO = null;
    }
    /// <summary>
    /// Fills listHRSType with View's section shapes and selects a default angle section. If that
    /// section is not already in the table it is appended to View's section, material and property
    /// arrays, so the change persists in the model.
    /// </summary>
    public void PopListHRSType()
    {
        View View = GameObject.Find("Main Camera").GetComponent<View>();
        // Sized to View.NSSize0, the capacity of the section arrays, rather than to the current
        // count; only the first NSections entries are used.
        string[] SectName = new string[View.NSSize0];

        // Without materials or sections there is nothing to list or to attach a material to, so it
        // raises the alert and returns with the list unchanged.
        if (View.NMats <= 0 || View.NSections <= 0)
        {
            View.txtAlert.text = "please input materail table and section table";
            View.AlertPanel.SetActive(true);
            return;
        }
            
        string Section;

        // default L size
        if (View.isUnit)
        {
            Section = "L64X64X6.4";
        }
        else
        {
            Section = "L2-1/2X2-1/2X1/4"; // english size L2.5x2.5x1/4
        }

        //check section exists
        int label = 0;

        // Case-insensitive match on the shape name; label is one-based and stays 0 when nothing
        // matches. With the default found at index 3, label becomes 4.
        for (int i = 0; i < View.NSections; i++)
        {
            if (Section.ToUpper() == View.SShape[i].ToUpper())
            {
                label = i + 1;
                break;
            }

        }
        //if not exists add it
        if (label == 0)
        {
            // Appends at index NSections, so every View section array must have room there,
            // meaning NSections must be below its capacity.
            View.SType[View.NSections] = "L";
            View.SShape[View.NSections] = Section;
            //find mat
            View.MatType[View.NSections] = 1;
            for (int i = 0; i < View.NMats; i++)
            {
                if (View.isUnit && View.Fy[i] < 400f)
                {
                    View.MatType[View.NSections] = i + 1;
                    break;
                }
                else if (!View.isUnit && View.Fy[i] < 40f)
                {
                    View.MatType[View.NSections] = i + 1;
                    break;
                }
            }

            // section properties
            if (View.isUnit)
            {
                View.SNation[View.NSections] = "C";
                View.ds[View.NSections] = 63.5f;
                View.bs[View.NSections] = 63.5f;
                View.ts[View.NSections] = 6.35f;
                View.ws[View.NSections] = 0.0f;
            }
            else
            {
                View.SNation[View.NSections] = "A";
                View.ds[View.NSections] = 2.5f;
                View.bs[View.NSections] = 2.5f;  //L2.5x2.5x1/4
                View.ts[View.NSections] = 0.25f;  //L2.5x2.5x1/4
                View.ws[View.NSections] = 0.0f;
            }

            // With 5 sections before the append, the new one sits at index 5, the count becomes 6
            // and label 6 selects list position 5.
            View.NSections++;
            label = View.NSections;
        }

        // struc2
        for (int i = 0; i < View.NSections; i++)
        {
            SectName[i] = View.SShape[i];
        }

        listHRSType.ClearOptions();
        // GetRange keeps the first NSections names, so the list has exactly one option per
        // section.
        List<string> sectitems = new List<string>(SectName).GetRange(0, View.NSections);
        listHRSType.AddOptions(sectitems);
        // label is one-based, so the list position is label − 1.
        listHRSType.value = label - 1;

        SectName = null;
        View = null;
    }


    /// <summary>
    /// Toggles the joint-load panel after SetMode0. Opening refreshes the magnitude label;
    /// View.opMode changes only when the ways dropdown is at index 0, the pick-a-joint way.
    /// </summary>
    public void clickjLoadPanel()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();

        if (jLoadPanel.activeSelf == false)
        {
            jLoadPanel.SetActive(true);
            SetkNJLValue();

            // For other ways the panel opens without a pick mode, and opMode keeps whatever
            // SetMode0 left.
            if (listJLWays.value == 0)
            {
                message0.text = "[Add Joint Load] Pick the Joint: ";
                inMode.text = "Mode = Add Joint Load";
                View.opMode = 12;
            }

        }
        else
        {
            jLoadPanel.SetActive(false);

            // Closing resets to mode 0 only for way 0, mirroring the opening path.
            if (listJLWays.value == 0)
            {
                message0.text = "";
                inMode.text = "Mode = Normal ";
                View.opMode = 0;
            }
        }
        View = null;

    }

    /// <summary>
    /// Same pattern as the joint-load panel, for surface loads: unit label refreshed on opening,
    /// mode 15 entered only for way 0.
    /// </summary>
    public void clickSLoadPanel()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();

        if (SLoadPanel.activeSelf == false)
        {
            SLoadPanel.SetActive(true);
            SetkPaSLValue();

            if (listSLWays.value == 0)
            {
                message0.text = "[Add Surface Load] Pick the plate: ";
                inMode.text = "Mode = Add Surface Load";
                View.opMode = 15;
            }

        }
        else
        {
            SLoadPanel.SetActive(false);

            if (listSLWays.value == 0)
            {
                message0.text = "";
                inMode.text = "Mode = Normal ";
                View.opMode = 0;
            }
        }
        View = null;

    }

    /// <summary>
    /// Same pattern for point loads on members: refreshes the value and distance fields, and way 0
    /// enters mode 13.
    /// </summary>
    public void clickCLoadPanel()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();

        if (CLoadPanel.activeSelf == false)
        {
            CLoadPanel.SetActive(true);
            SetkNCLValue();

            if (listCLWays.value == 0)
            {
                message0.text = "[Add Point Load] Pick the member: ";
                inMode.text = "Mode = Add Point Load";
                View.opMode = 13;
            }

        }
        else
        {
            CLoadPanel.SetActive(false);

            if (listCLWays.value == 0)
            {
                message0.text = "";
                inMode.text = "Mode = Normal ";
                View.opMode = 0;
            }
        }
        View = null;
    }

    /// <summary>
    /// Same pattern for distributed loads: refreshes the two values and two locations, and way 0
    /// enters mode 14.
    /// </summary>
    public void clickDLoadPanel()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();

        if (DLoadPanel.activeSelf == false)
        {
            DLoadPanel.SetActive(true);
            SetkNDLValue();

            if (listDLWays.value == 0)
            {
                message0.text = "[Add Distributed Load] Pick the member: ";
                inMode.text = "Mode = Add distributed Load";
                View.opMode = 14;
            }

        }
        else
        {
            DLoadPanel.SetActive(false);

            if (listDLWays.value == 0)
            {
                message0.text = "";
                inMode.text = "Mode = Normal ";
                View.opMode = 0;
            }
        }
        View = null;
    }

    /// <summary>
    /// Toggles this class's own AlertPanel; the validators raise View.AlertPanel, a separate
    /// reference.
    /// </summary>
    public void clickAlertPanel()
    {

        if (AlertPanel.activeSelf == false)
        {

            AlertPanel.SetActive(true);
        }
        else
        {
            AlertPanel.SetActive(false);
        }


    }

    /// <summary>
    /// The two copy lists are rebuilt before the panel shows, so they reflect the current load
    /// cases.
    /// </summary>
    public void clickCopyBLCPanel()
    {

        if (CopyBLCPanel.activeSelf == false)
        {
            popListCopyBLC();
            CopyBLCPanel.SetActive(true);
        }
        else
        {
            CopyBLCPanel.SetActive(false);
        }


    }


    /// <summary>
    /// Toggles the kick plate panel. Opening writes thickness and width for the active unit (6.0
    /// and 150 metric, 0.25 and 6 otherwise) and sets both extensions to "0.0" in either unit.
    /// </summary>
    public void clickKickPanel()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (KickPanel.activeSelf == false)
        {
            KickPanel.SetActive(true);

            if (View.isUnit)
            {
                inKickThk.text = "6.0";
                inKickW.text = "150";
            }
            else
            {
                inKickThk.text = "0.25";
                inKickW.text = "6";
            }

            inKickExt1.text = "0.0";
            inKickExt2.text = "0.0";
        }
        else
        {
            KickPanel.SetActive(false);

        }
        View = null;

    }

    /// <summary>
    /// SetLowerCheck runs on every call, opening or closing, so the value field's visibility
    /// follows ckLower before the panel appears. Opening resets inLower to 25.0 or 1.0 by unit.
    /// </summary>
    public void clickLowerPanel()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        SetLowerCheck();

        if (LowerPanel.activeSelf == false)
        {
            LowerPanel.SetActive(true);

            if (View.isUnit)
                inLower.text = "25.0";
            else
                inLower.text = "1.0";

        }
        else
        {
            LowerPanel.SetActive(false);

        }
        View = null;
    }

    /// <summary>
    /// Enters mode 18 with its prompt after SetMode0; no panel is involved.
    /// </summary>
    public void ApplySlope()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();

        inMode.text = "Mode = Slope Splice Members";
        message0.text = "[Slope Splice Members] pick the first member: ";
        View.opMode = 18;

    }
    /// <summary>
    /// Enters mode 19 with its prompt after SetMode0; the gap used comes from inCopeGap on
    /// copeGapPanel.
    /// </summary>
    public void ApplyCope()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();

        inMode.text = "Mode = Cope & Skew";
        message0.text = "[Cope & Skew] pick the supported member: ";
        View.opMode = 19;

    }

    /// <summary>
    /// Toggles the working-point panel after SetMode0 and SetMoveWPCheck. Opening writes 25.0 or
    /// 1.0 by unit and enters mode 17; closing returns to mode 0 and clears the prompt.
    /// </summary>
    public void clickMoveWPPanel()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();
        SetMoveWPCheck();

        if (MoveWPPanel.activeSelf == false)
        {
            MoveWPPanel.SetActive(true);

            if (View.isUnit)
                inWP.text = "25.0";
            else
                inWP.text = "1.0";


            inMode.text = "Mode = Move Working Point of Bracing";
            message0.text = "[Move Working Point of Bracing] pick the bracing: ";
            View.opMode = 17;

        }
        else
        {
            MoveWPPanel.SetActive(false);
            message0.text = "";
            inMode.text = "Mode = Normal ";
            View.opMode = 0;
        }
        View = null;
    }

    /// <summary>
    /// Toggles the anchor bolt panel. SetMode0 and the selection clear run only when opening,
    /// followed by a fresh material list and mode 11; the diameter and length fields keep their
    /// current text.
    /// </summary>
    public void clickAnchorBolt()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (aBoltPanel.activeSelf == false)
        {
            var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
            CanvasM.SetMode0();
            CanvasM.ClickSelNone();

            aBoltPanel.SetActive(true);
            popListMatTypeAB();

            inMode.text = "Mode = Add Anchor Bolt";
            message0.text = "[Add Anchor Bolt] pick the joint at surface of concrete:";
            View.opMode = 11;

        }
        else
        {
            aBoltPanel.SetActive(false);
            message0.text = "";
            inMode.text = "Mode = Normal ";
            View.opMode = 0;
        }
        View = null;
    }
    /// <summary>
    /// Shows the cut panel and then has ModifyObject read the selected cut into it; closing only
    /// hides the panel.
    /// </summary>
    public void clickMPCutPanel()
    {
        var Modify = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        if (mpCutPanel.activeSelf == false)
        {
            mpCutPanel.SetActive(true);
            Modify.ReadInfoSelMPCut();
        }
        else
        {
            mpCutPanel.SetActive(false);
        }
        Modify = null;
    }
    /// <summary>
    /// Opening refreshes the material list before ModifyObject reads the selected bolt, so the list
    /// holds current materials when that read runs.
    /// </summary>
    public void clickModStructBolt()
    {
        var Modify = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        if (modSBPanel.activeSelf == false)
        {
            modSBPanel.SetActive(true);
            popListModMatTypeSB();
            Modify.ReadInfoSelStructBolt();
        }
        else
        {
            modSBPanel.SetActive(false);
        }
        Modify = null;
    }
    /// <summary>
    /// Opening refreshes the material list only; no mode or selection change is made.
    /// </summary>
    public void clickStructBolt()
    {

        if (sBoltPanel.activeSelf == false)
        {
            sBoltPanel.SetActive(true);
            popListMatTypeSB();
        }
        else
        {
            sBoltPanel.SetActive(false);
        }

    }

    /// <summary>
    /// Opening resets the mode, clears the selection, refreshes the material list, relabels the
    /// size field for the weld type and enters mode 20; closing returns to mode 0.
    /// </summary>
    public void clickWeld()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (weldPanel.activeSelf == false)
        {
            var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
            CanvasM.SetMode0();
            CanvasM.ClickSelNone();

            weldPanel.SetActive(true);
            popListMatTypeWeld();
            SetWeldSizeThick();

            inMode.text = "Mode = Add weld";
            message0.text = "[Add Weld] pick the first joint/point:";
            View.opMode = 20;
        }
        else
        {
            weldPanel.SetActive(false);
            message0.text = "";
            inMode.text = "Mode = Normal ";
            View.opMode = 0;
        }
        View = null;
    }
    /// <summary>
    /// Uses View.opMode rather than a panel as the toggle: from mode 21 it returns to 0, and from
    /// any other mode it clears the selection and enters 21.
    /// </summary>
    public void clickWeldSymbol()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (View.opMode != 21)
        {
            var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
            CanvasM.SetMode0();
            CanvasM.ClickSelNone();

            inMode.text = "Mode = Add weld Symbol";
            message0.text = "[Add Weld Symbol] select the weld:";
            View.opMode = 21;
        }
        else
        {
            message0.text = "";
            inMode.text = "Mode = Normal ";
            View.opMode = 0;
        }
        View = null;
    }
    /// <summary>
    /// Opening refreshes the material list and the size label before ModifyObject reads the
    /// selected weld into the panel.
    /// </summary>
    public void clickModifyWeld()
    {
        var Modify = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        if (modWeldPanel.activeSelf == false)
        {
            modWeldPanel.SetActive(true);
            popListModMatTypeWeld();
            SetModWeldSizeThick();
            Modify.ReadInfoSelWeld();
        }
        else
        {
            modWeldPanel.SetActive(false);
        }
        Modify = null;
    }




    /// <summary>
    /// Opening writes unit defaults (25, 50, 100 metric; 1, 2, 4 otherwise) and refreshes the
    /// material list before ReadInfoSelAnchorBolt, so values read from the selected bolt replace
    /// those defaults wherever that read sets them.
    /// </summary>
    public void clickModAB()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var ModifyAB = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        if (modABPanel.activeSelf == false)
        {
            modABPanel.SetActive(true);

            if (View.isUnit)
            {
                inModABdb.text = "25";
                inModABLc.text = "50";
                inModABLp.text = "100";
                inModABLeng.text = "0";
            }
            else
            {
                inModABdb.text = "1";
                inModABLc.text = "2";
                inModABLp.text = "4";
                inModABLeng.text = "0";
            }

            popListModMatTypeAB();
            ModifyAB.ReadInfoSelAnchorBolt();
        }
        else
        {
            modABPanel.SetActive(false);
        }

        View = null;
        ModifyAB = null;
    }

    /// <summary>
    /// While View.listPan is 2 the panel's position is set to the pointer each time this runs; any
    /// other listPan value leaves it in place. Every Drag handler below follows this rule for its
    /// own panel.
    /// </summary>
    public void CopeGapDrag()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        if (View.listPan == 2)
        {
            copeGapPanel.transform.position =
                Input.mousePosition;
        }
    }

    /// <summary>
    /// Same rule as CopeGapDrag, for the import panel.
    /// </summary>
    public void ImportPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            ImportPanel.transform.position =
                Input.mousePosition;
        }
    }

    /// <summary>
    /// Same rule, for the tread panel.
    /// </summary>
    public void TreadPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            TreadPanel.transform.position =
                Input.mousePosition;
        }
    }

    public void CopyBLCPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            CopyBLCPanel.transform.position =
                Input.mousePosition;
        }
    }

    /// <summary>
    /// Same rule, for the add-weld panel.
    /// </summary>
    public void weldPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            weldPanel.transform.position =
                Input.mousePosition;
        }
    }
    public void modWeldPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modWeldPanel.transform.position =
                Input.mousePosition;
        }
    }
    /// <summary>
    /// Same rule, for the anchor bolt panel.
    /// </summary>
    public void aBoltPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            aBoltPanel.transform.position =
                Input.mousePosition;
        }
    }
    public void modSBPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modSBPanel.transform.position =
                Input.mousePosition;
        }
    }
    public void sBoltPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            sBoltPanel.transform.position =
                Input.mousePosition;
        }
    }
    public void mpCutPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            mpCutPanel.transform.position =
                Input.mousePosition;
        }
    }

    public void modABPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modABPanel.transform.position =
                Input.mousePosition;
        }
    }

    /// <summary>
    /// Same rule, for the lower panel.
    /// </summary>
    public void lowerPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            LowerPanel.transform.position =
                Input.mousePosition;
        }
    }

    public void moveWPPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            MoveWPPanel.transform.position =
                Input.mousePosition;
        }
    }

    public void handrailPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            HandrailPanel.transform.position =
                Input.mousePosition;
        }
    }

    /// <summary>
    /// Rebuilds the list from the current material table, so NMats of 0 leaves it empty and any
    /// earlier options are dropped.
    /// </summary>
    public void popListModMatTypeAB()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        // One entry for each defined material. For example,
        // "1 - (tag)" numbers materials from 1 while list positions start at 0.
        string[] MatList = new string[View.NMats];

        for (int i = 0; i < View.NMats; i++)
            MatList[i] = (i + 1).ToString() + " - (" + View.MatTag[i] + ")";

        listModMatTypeAB.ClearOptions();
        List<string> items = new List<string>(MatList);
        listModMatTypeAB.AddOptions(items);

        MatList = null;
        View = null;
    }

    /// <summary>
    /// Builds 256 labels "0" to "255" so the list position doubles as the colour number.
    /// </summary>
    public void popListModABColor()
    {
        string[] Colorlist = new string[256];
        for (int i = 0; i < 256; i++)
            Colorlist[i] = i.ToString();

        listModABColor.ClearOptions();
        List<string> items = new List<string>(Colorlist);
        listModABColor.AddOptions(items);
        Colorlist = null;
    }
    
    /// <summary>
    /// Paints the colour button from the chosen index. An index whose colour equals the selection
    /// colour View.selColor, or that equals LockModel.lockColor, is replaced by 159 and the
    /// dropdown is moved there, so the two reserved colours cannot be picked. For example, choosing
    /// the lock index shows colour 159 on the button.
    /// </summary>
    public void SetModABColor()
    {
        int c = listModABColor.value;
        var DrawO = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        Color newColor;
        if (DrawO.SetMPColor(c, 1.0f) == View.selColor || c == LockModel.lockColor)
        {
            newColor = DrawO.SetMPColor(159, 1.0f);
            listModABColor.value = 159;
        }
        else
            newColor = DrawO.SetMPColor(c, 1.0f);


        bnModABColor.GetComponent<Image>().color = newColor;

        DrawO = null;
    }

    /// <summary>
    /// Checks the new structural bolt diameter. Failed parsing leaves value at 0, so the second
    /// block also runs, repeating the same alert and default. Text "abc" ends as "19" in metric;
    /// "-3" parses and triggers only the second block.
    /// </summary>
    public void ckSBdb()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inSBdb.text.ToString(), out value))
        {
            View.txtAlert.text = " bolt diamater is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inSBdb.text = "19";
            else
                inSBdb.text = "0.75";
        }

        if (value <= 0.0f)
        {
            View.txtAlert.text = " bolt diamater is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inSBdb.text = "19";
            else
                inSBdb.text = "0.75";
        }
        View = null;
    }
    /// <summary>
    /// Same check as ckSBdb for the modify panel, with the same fallback of 19 or 0.75.
    /// </summary>
    public void ckModSBdb()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inModSBdb.text.ToString(), out value))
        {
            View.txtAlert.text = " bolt diamater is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inModSBdb.text = "19";
            else
                inModSBdb.text = "0.75";
        }

        if (value <= 0.0f)
        {
            View.txtAlert.text = " bolt diamater is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inModSBdb.text = "19";
            else
                inModSBdb.text = "0.75";
        }
        View = null;
    }
    /// <summary>
    /// Material list for the modify-bolt panel, built like every other material list as "n - (tag)"
    /// with n starting at 1.
    /// </summary>
    public void popListModMatTypeSB()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        string[] MatList = new string[View.NMats];

        for (int i = 0; i < View.NMats; i++)
            MatList[i] = (i + 1).ToString() + " - (" + View.MatTag[i] + ")";

        listModMatTypeSB.ClearOptions();
        List<string> items = new List<string>(MatList);
        listModMatTypeSB.AddOptions(items);

        MatList = null;
        View = null;
    }

    /// <summary>
    /// Colour labels 0 to 255 for the modify-bolt panel.
    /// </summary>
    public void popListModSBColor()
    {
        string[] Colorlist = new string[256];
        for (int i = 0; i < 256; i++)
            Colorlist[i] = i.ToString();

        listModSBColor.ClearOptions();
        List<string> items = new List<string>(Colorlist);
        listModSBColor.AddOptions(items);
        Colorlist = null;
    }

    /// <summary>
    /// Same reserved-colour rule as SetModABColor with fallback index 34.
    /// </summary>
    public void SetModSBColor()
    {
        int c = listModSBColor.value;
        Color newColor;

        var DrawO = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        if (DrawO.SetMPColor(c, 1.0f) == View.selColor || c == LockModel.lockColor)
        {
            newColor = DrawO.SetMPColor(34, 1.0f);
            listModSBColor.value = 34;
        }
        else
            newColor = DrawO.SetMPColor(c, 1.0f);


        bnModSBColor.GetComponent<Image>().color = newColor;
        DrawO = null;
    }

    /// <summary>
    /// Material list for the add-bolt panel; refreshed by Start and each time clickStructBolt opens
    /// it.
    /// </summary>
    public void popListMatTypeSB()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        string[] MatList = new string[View.NMats];

        for (int i = 0; i < View.NMats; i++)
            MatList[i] = (i + 1).ToString() + " - (" + View.MatTag[i] + ")";

        listMatTypeSB.ClearOptions();
        List<string> items = new List<string>(MatList);
        listMatTypeSB.AddOptions(items);

        MatList = null;
        View = null;
    }

    /// <summary>
    /// Colour labels 0 to 255 for the add-bolt panel.
    /// </summary>
    public void popListSBColor()
    {
        string[] Colorlist = new string[256];
        for (int i = 0; i < 256; i++)
            Colorlist[i] = i.ToString();

        listSBColor.ClearOptions();
        List<string> items = new List<string>(Colorlist);
        listSBColor.AddOptions(items);
        Colorlist = null;
    }

    /// <summary>
    /// Same reserved-colour rule with fallback 34, painting bnSBColor.
    /// </summary>
    public void SetSBColor()
    {
        int c = listSBColor.value;
        Color newColor;

        var DrawO = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        if (DrawO.SetMPColor(c, 1.0f) == View.selColor || c == LockModel.lockColor)
        {
            newColor = DrawO.SetMPColor(34, 1.0f);
            listSBColor.value = 34;
        }
        else
            newColor = DrawO.SetMPColor(c, 1.0f);


        bnSBColor.GetComponent<Image>().color = newColor;
        DrawO = null;
    }

    /// <summary>
    /// Material list for the anchor bolt panel; clickAnchorBolt refreshes it on every opening.
    /// </summary>
    public void popListMatTypeAB()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        string[] MatList = new string[View.NMats];

        for (int i = 0; i < View.NMats; i++)
            MatList[i] = (i + 1).ToString() + " - (" + View.MatTag[i] + ")";

        listMatTypeAB.ClearOptions();
        List<string> items = new List<string>(MatList);
        listMatTypeAB.AddOptions(items);

        MatList = null;
        View = null;
    }

    /// <summary>
    /// Colour labels 0 to 255 for the anchor bolt panel.
    /// </summary>
    public void popListABColor()
    {
        string[] Colorlist = new string[256];
        for (int i = 0; i < 256; i++)
            Colorlist[i] = i.ToString();

        listABColor.ClearOptions();
        List<string> items = new List<string>(Colorlist);
        listABColor.AddOptions(items);
        Colorlist = null;
    }


    /// <summary>
    /// Same reserved-colour rule with fallback 159, painting bnABColor.
    /// </summary>
    public void SetABColor()
    {
        int c = listABColor.value;
        Color newColor;

        var DrawO = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        if (DrawO.SetMPColor(c, 1.0f) == View.selColor || c == LockModel.lockColor)
        {
            newColor = DrawO.SetMPColor(159, 1.0f);
            listABColor.value = 159;
        }
        else
            newColor = DrawO.SetMPColor(c, 1.0f);


        bnABColor.GetComponent<Image>().color = newColor;

        DrawO = null;
    }





    /// <summary>
    /// Rejects text or a diameter of zero or less, putting back 25 or 1.0 by unit; a failed parse
    /// runs both blocks because value is then 0.
    /// </summary>
    public void ckModABdb()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inModABdb.text.ToString(), out value))
        {
            View.txtAlert.text = " bolt diamater is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inModABdb.text = "25";
            else
                inModABdb.text = "1.0";
        }

        if (value <= 0.0f)
        {
            View.txtAlert.text = " bolt diamater is not acceptable ";
            View.AlertPanel.SetActive(true);
            if (View.isUnit)
                inModABdb.text = "25";
            else
                inModABdb.text = "1.0";
        }
        View = null;
    }
    /// <summary>
    /// Only text that does not parse is rejected; zero and negative extensions are accepted.
    /// </summary>
    public void ckModABExtension()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inModABLeng.text.ToString(), out value))
        {
            View.txtAlert.text = " extension of bolt length is not acceptable ";
            View.AlertPanel.SetActive(true);
            inModABLeng.text = "0";
        }
        View = null;
    }

    /// <summary>
    /// The grip must parse and be above zero, with a fallback of 50 or 2.0 by unit.
    /// </summary>
    public void ckModABLc()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inModABLc.text.ToString(), out value))
        {
            View.txtAlert.text = " grip is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inModABLc.text = "50";
            else
                inModABLc.text = "2.0";

        }

        if (value <= 0.0f)
        {
            View.txtAlert.text = " grip is not acceptable ";
            View.AlertPanel.SetActive(true);
            if (View.isUnit)
                inModABLc.text = "50";
            else
                inModABLc.text = "2.0";
        }
        View = null;
    }
    /// <summary>
    /// The projection must parse and be above zero, with a fallback of 100 or 4.0.
    /// </summary>
    public void ckModABLp()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inModABLp.text.ToString(), out value))
        {
            View.txtAlert.text = " bolt projection is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inModABLp.text = "100";
            else
                inModABLp.text = "4.0";
        }

        if (value <= 0.0f)
        {
            View.txtAlert.text = " bolt projection is not acceptable ";
            View.AlertPanel.SetActive(true);
            if (View.isUnit)
                inModABLp.text = "100";
            else
                inModABLp.text = "4.0";
        }
        View = null;
    }

    /// <summary>
    /// Same diameter rule as ckModABdb, for the add panel.
    /// </summary>
    public void ckABdb()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inABdb.text.ToString(), out value))
        {
            View.txtAlert.text = " bolt diameter is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inABdb.text = "25";
            else
                inABdb.text = "1.0";

        }

        if (value <= 0.0f)
        {
            View.txtAlert.text = " bolt diameter is not acceptable ";
            View.AlertPanel.SetActive(true);
            if (View.isUnit)
                inABdb.text = "25";
            else
                inABdb.text = "1.0";
        }
        View = null;
    }

    /// <summary>
    /// Same grip rule as ckModABLc, for the add panel.
    /// </summary>
    public void ckABLc()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inABLc.text.ToString(), out value))
        {
            View.txtAlert.text = " grip is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inABLc.text = "50";
            else
                inABLc.text = "2.0";

        }

        if (value <= 0.0f)
        {
            View.txtAlert.text = " grip is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inABLc.text = "50";
            else
                inABLc.text = "2.0";

        }
        View = null;
    }
    /// <summary>
    /// Same projection rule as ckModABLp, for the add panel.
    /// </summary>
    public void ckABLp()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inABLp.text.ToString(), out value))
        {
            View.txtAlert.text = " bolt projection is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inABLp.text = "100";
            else
                inABLp.text = "4.0";
        }

        if (value <= 0.0f)
        {
            View.txtAlert.text = " bolt projection is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inABLp.text = "100";
            else
                inABLp.text = "4.0";
        }

        View = null;
    }

    /// <summary>
    /// Only unparsable text is reset to "0"; any number, negative or zero, passes.
    /// </summary>
    public void ckSLValue()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inSLValue.text.ToString(), out value))
        {
            View.txtAlert.text = " surface load magtitude is not acceptable ";
            View.AlertPanel.SetActive(true);
            inSLValue.text = "0";
        }


        View = null;
    }
    /// <summary>
    /// Only unparsable text is reset, to 25 or 1.0 by unit; zero and negatives pass.
    /// </summary>
    public void ckLowerValue()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inLower.text.ToString(), out value))
        {
            View.txtAlert.text = " value is not acceptable ";
            View.AlertPanel.SetActive(true);
            if (View.isUnit)
                inLower.text = "25";
            else
                inLower.text = "1.0";
        }


        View = null;
    }

    /// <summary>
    /// Both failure cases share one block, so the alert shows once; "0" and "-2" both become 25 in
    /// metric.
    /// </summary>
    public void ckWPValue()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inWP.text.ToString(), out value) || value <= 0.0f)
        {
            View.txtAlert.text = " value is not acceptable ";
            View.AlertPanel.SetActive(true);
            if (View.isUnit)
                inWP.text = "25";
            else
                inWP.text = "1.0";
        }


        View = null;
    }

    /// <summary>
    /// Any parsable magnitude is kept, including negatives; text becomes "0".
    /// </summary>
    public void ckJLValue()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inJLValue.text.ToString(), out value))
        {
            View.txtAlert.text = " magtitude is not acceptable ";
            View.AlertPanel.SetActive(true);
            inJLValue.text = "0";
        }


        View = null;
    }
    public void ckCLValue()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inCLValue.text.ToString(), out value))
        {
            View.txtAlert.text = " magtitude is not acceptable ";
            View.AlertPanel.SetActive(true);
            inCLValue.text = "0";
        }


        View = null;
    }

    /// <summary>
    /// Unparsable text gets an alert; a value of zero or less is reset to "100.0" without one. A
    /// failed parse reaches both blocks since value is 0.
    /// </summary>
    public void ckCLDist()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inCLDist.text.ToString(), out value))
        {
            View.txtAlert.text = " location is not acceptable ";
            View.AlertPanel.SetActive(true);
            inCLDist.text = "100.0";
        }

        if (value <= 0.0f)
        {
            inCLDist.text = "100.0";
        }


        View = null;
    }

    /// <summary>
    /// After validation the start value is copied into the end value, so the end must be edited
    /// after the start to differ. Typing 5 as the start also makes the end 5.
    /// </summary>
    public void ckDLValue1()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inDLValue1.text.ToString(), out value))
        {
            View.txtAlert.text = " start magtitude is not acceptable ";
            View.AlertPanel.SetActive(true);
            inDLValue1.text = "0";
        }

        inDLValue2.text = inDLValue1.text;
        View = null;
    }

    /// <summary>
    /// Checks the end value only; the start is not changed.
    /// </summary>
    public void ckDLValue2()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inDLValue2.text.ToString(), out value))
        {
            View.txtAlert.text = " end magtitude is not acceptable ";
            View.AlertPanel.SetActive(true);
            inDLValue2.text = "0";
        }
        View = null;
    }

    /// <summary>
    /// Both location fields run the same paired check, so editing either rechecks the start against
    /// the end.
    /// </summary>
    public void ckDLDist1()
    {
        checkLoadLocations();
    }

    public void ckDLDist2()
    {
        checkLoadLocations();
    }


    /// <summary>
    /// Validates the start and end locations of a distributed load as a pair. A failed parse sets
    /// the field to "0.0" and leaves the parsed number at 0. A negative is set to "0.0" without an
    /// alert, and an end below the start raises an alert and sets the end to "0.0".
    /// </summary>
    void checkLoadLocations()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inDLDist1.text.ToString(), out value))
        {
            View.txtAlert.text = "start location is not acceptable ";
            View.AlertPanel.SetActive(true);
            inDLDist1.text = "0.0";
        }

        // Only the field text is reset here; value keeps the typed number for the comparison
        // below. A start of -5 with an end of 3 leaves the start field at "0.0" and raises no
        // alert.
        if (value < 0.0f)
        {
            inDLDist1.text = "0.0";
        }

        float value2;
        if (!float.TryParse(inDLDist2.text.ToString(), out value2))
        {
            View.txtAlert.text = "end location is not acceptable ";
            View.AlertPanel.SetActive(true);
            inDLDist2.text = "0.0";
        }

        if (value2 < 0.0f)
        {
            inDLDist2.text = "0.0";
        }

        // Start 2000 with end 1500 raises the alert and sets the end field to "0.0".
        if (value2 < value)
        {
            View.txtAlert.text = "end locatinon should be bigger than start location ";
            View.AlertPanel.SetActive(true);
            inDLDist2.text = "0.0";
        }

        View = null;
    }

    /// <summary>
    /// Opening calls ClickMouseDrag before showing View.BLCPanel; closing only hides it.
    /// </summary>
    public void clickBLCTable()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (View.BLCPanel.activeSelf == false)
        {
            var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
            CanvasM.ClickMouseDrag();
            View.BLCPanel.SetActive(true);
        }
        else
        {
            View.BLCPanel.SetActive(false);

        }
        View = null;
    }

    /// <summary>
    /// Moves View.BLCPanel, which lives on View rather than in this class, under the same listPan
    /// rule as the other drag handlers.
    /// </summary>
    public void BLCPanelDrag()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (View.listPan == 2)
        {
            View.BLCPanel.transform.position =
                Input.mousePosition;
        }

        View = null;
    }

    /// <summary>
    /// Labels each load case "n: tag" with n starting at 1. The array holds NBLCSize0 slots and
    /// only the first NBLCs are filled before the whole array goes to the list.
    /// </summary>
    public void popListBLC()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();


        string[] BLCname = new string[View.NBLCSize0];

        for (int i = 0; i < View.NBLCs; i++)
        {
            BLCname[i] = (i + 1).ToString() + ": " + View.BLCTag[i];

        }

        listBLC.ClearOptions();
        List<string> items0 = new List<string>(BLCname);
        listBLC.AddOptions(items0);
        View = null;
        BLCname = null;
    }

    /// <summary>
    /// One set of labels is built once and added to both the copy-from and copy-to lists, so their
    /// positions line up.
    /// </summary>
    public void popListCopyBLC()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        string[] BLCname = new string[View.NBLCSize0];

        for (int i = 0; i < View.NBLCs; i++)
            BLCname[i] = (i + 1).ToString() + ": " + View.BLCTag[i];

        listCopyFrom.ClearOptions();
        listCopyTo.ClearOptions();
        List<string> items0 = new List<string>(BLCname);
        listCopyFrom.AddOptions(items0);
        listCopyTo.AddOptions(items0);

        View = null;
        BLCname = null;
    }

    public void connectPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            connectPanel.transform.position =
                Input.mousePosition;
        }
    }

    public void loadPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            loadPanel.transform.position =
                Input.mousePosition;
        }
    }

    public void SLoadPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            SLoadPanel.transform.position =
                Input.mousePosition;
        }
    }
    public void KickPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            KickPanel.transform.position =
                Input.mousePosition;
        }
    }

    public void jLoadPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            jLoadPanel.transform.position =
                Input.mousePosition;
        }
    }

    public void CLoadPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            CLoadPanel.transform.position =
                Input.mousePosition;
        }
    }
    public void DLoadPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            DLoadPanel.transform.position =
                Input.mousePosition;
        }
    }
    /// <summary>
    /// Sets the joint-load labels from the way and direction indexes. Way 5 gives "Factor" with a
    /// blank unit; otherwise the unit is kN or kips for direction below 3 and kN.m or in.kips from
    /// 3 up. In metric, direction 4 gives "kN.m". Way 3 then hides the label, unit and field
    /// together.
    /// </summary>
    public void SetkNJLValue()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (listJLWays.value == 5)
        {
            txtkNJLValue.text = "  ";
            txtJLValue.text = "Factor";
        }
        else
        {
            txtJLValue.text = "Magtitude";

            if (View.isUnit)
            {
                if (listJLDirect.value < 3)
                    txtkNJLValue.text = "kN";
                else
                    txtkNJLValue.text = "kN.m";
            }
            else
            {
                if (listJLDirect.value < 3)
                    txtkNJLValue.text = "kips";
                else
                    txtkNJLValue.text = "in.kips";
            }
        }

        //if moment in center

        if (listJLWays.value == 3)
        {
            txtJLValue.gameObject.SetActive(false);
            txtkNJLValue.gameObject.SetActive(false);
            inJLValue.gameObject.SetActive(false);
        }
        else
        {
            txtJLValue.gameObject.SetActive(true);
            txtkNJLValue.gameObject.SetActive(true);
            inJLValue.gameObject.SetActive(true);
        }

        View = null;
    }
    /// <summary>
    /// Surface-load label: way 5 gives "Factor" with no unit, otherwise kPa in metric or psi; way 3
    /// hides the value controls.
    /// </summary>
    public void SetkPaSLValue()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (listSLWays.value == 5)
        {
            txtkPaSLValue.text = "  ";
            txtSLValue.text = "Factor";
        }
        else
        {
            txtSLValue.text = "Magtitude";
            if (View.isUnit)
                txtkPaSLValue.text = "kPa";
            else
                txtkPaSLValue.text = "psi";
        }

        //if moment in center

        if (listSLWays.value == 3)
        {
            txtSLValue.gameObject.SetActive(false);
            txtkPaSLValue.gameObject.SetActive(false);
            inSLValue.gameObject.SetActive(false);
        }
        else
        {
            txtSLValue.gameObject.SetActive(true);
            txtkPaSLValue.gameObject.SetActive(true);
            inSLValue.gameObject.SetActive(true);
        }

        View = null;
    }

    /// <summary>
    /// Re-evaluates the pick mode after the ways dropdown changes: way 0 enters mode 12, every
    /// other way returns to mode 0. SetMode0 runs first in both cases.
    /// </summary>
    public void SetJointLoadMode()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();

        if (listJLWays.value == 0)
        {
            message0.text = "[Add Joint Load] Pick the Joint: ";
            inMode.text = "Mode = Add Joint Load";
            View.opMode = 12;
        }
        else
        {
            message0.text = "";
            inMode.text = "Mode = Normal ";
            View.opMode = 0;
        }

        View = null;
    }

    /// <summary>
    /// Same as SetJointLoadMode for surface loads, using mode 15.
    /// </summary>
    public void SetSurfLoadMode()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();

        if (listSLWays.value == 0)
        {
            message0.text = "[Add Surface Load] Pick the Plate: ";
            inMode.text = "Mode = Add Surface Load";
            View.opMode = 15;
        }
        else
        {
            message0.text = "";
            inMode.text = "Mode = Normal ";
            View.opMode = 0;
        }

        View = null;
    }

    /// <summary>
    /// Point-load labels and visibility. Way 6 makes the value a factor; direction below 6 gives
    /// force units, 6 and above moment units. Way 3 hides value and distance, ways 4 and 6 hide
    /// only the distance, way 5 hides only the value, and every other way shows both.
    /// </summary>
    public void SetkNCLValue()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (listCLWays.value == 6)
        {
            txtkNCLValue.text = "  ";
            txtCLValue.text = "Factor";
        }
        else
        {
            txtCLValue.text = "Magtitude";

            if (View.isUnit)
            {
                if (listCLDirect.value < 6)
                    txtkNCLValue.text = "kN";
                else
                    txtkNCLValue.text = "kN.m";
            }
            else
            {
                if (listCLDirect.value < 6)
                    txtkNCLValue.text = "kips";
                else
                    txtkNCLValue.text = "in.kips";
            }
        }

        //if moment in center
        if (listCLWays.value == 3)
        {
            txtkNCLValue.gameObject.SetActive(false);
            txtCLValue.gameObject.SetActive(false);
            inCLValue.gameObject.SetActive(false);
            txtCLDist.gameObject.SetActive(false);
            txtmCLDist.gameObject.SetActive(false);
            inCLDist.gameObject.SetActive(false);
        }
        else if (listCLWays.value == 4 || listCLWays.value == 6)
        {
            txtkNCLValue.gameObject.SetActive(true);
            txtCLValue.gameObject.SetActive(true);
            inCLValue.gameObject.SetActive(true);
            txtCLDist.gameObject.SetActive(false);
            txtmCLDist.gameObject.SetActive(false);
            inCLDist.gameObject.SetActive(false);
        }
        else if (listCLWays.value == 5)
        {
            txtkNCLValue.gameObject.SetActive(false);
            txtCLValue.gameObject.SetActive(false);
            inCLValue.gameObject.SetActive(false);
            txtCLDist.gameObject.SetActive(true);
            txtmCLDist.gameObject.SetActive(true);
            inCLDist.gameObject.SetActive(true);
        }
        else
        {
            txtkNCLValue.gameObject.SetActive(true);
            txtCLValue.gameObject.SetActive(true);
            inCLValue.gameObject.SetActive(true);
            txtCLDist.gameObject.SetActive(true);
            txtmCLDist.gameObject.SetActive(true);
            inCLDist.gameObject.SetActive(true);
        }

        View = null;
    }


    /// <summary>
    /// Way 0 enters mode 13 for picking a member; other ways return to mode 0.
    /// </summary>
    public void SetConLoadMode()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();
        
        if (listCLWays.value == 0)
        {
            message0.text = "[Add Point Load] Pick the Member: ";
            inMode.text = "Mode = Add Point Load";
            View.opMode = 13;
        }
        else
        {
            message0.text = "";
            inMode.text = "Mode = Normal ";
            View.opMode = 0;
        }

        View = null;
    }

    /// <summary>
    /// Distributed-load labels and visibility. Way 6 turns the start value into a factor, while the
    /// end unit is always written as kN/m or kips/ft. even when hidden. Way 3 hides all, 4 shows
    /// values only, 5 shows locations only, 6 shows the start value only, and any other way shows
    /// all six controls.
    /// </summary>
    public void SetkNDLValue()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (listDLWays.value == 6)
        {
            txtkNDLValue1.text = "  ";
            txtDLValue1.text = "Factor";
        }
        else
        {
            txtDLValue1.text = "Magtitude";
            if (View.isUnit)
                txtkNDLValue1.text = "kN/m";
            else
                txtkNDLValue1.text = "kips/ft.";

        }
        if (View.isUnit)
            txtkNDLValue2.text = "kN/m";
        else
            txtkNDLValue2.text = "kips/ft.";

        //if moment in center
        if (listDLWays.value == 3)
        {
            txtkNDLValue1.gameObject.SetActive(false);
            txtDLValue1.gameObject.SetActive(false);
            inDLValue1.gameObject.SetActive(false);

            txtkNDLValue2.gameObject.SetActive(false);
            txtDLValue2.gameObject.SetActive(false);
            inDLValue2.gameObject.SetActive(false);

            txtDLDist1.gameObject.SetActive(false);
            txtmDLDist1.gameObject.SetActive(false);
            inDLDist1.gameObject.SetActive(false);
            txtDLDist2.gameObject.SetActive(false);
            txtmDLDist2.gameObject.SetActive(false);
            inDLDist2.gameObject.SetActive(false);
        }
        else if (listDLWays.value == 4)
        {
            txtkNDLValue1.gameObject.SetActive(true);
            txtDLValue1.gameObject.SetActive(true);
            inDLValue1.gameObject.SetActive(true);

            txtkNDLValue2.gameObject.SetActive(true);
            txtDLValue2.gameObject.SetActive(true);
            inDLValue2.gameObject.SetActive(true);

            txtDLDist1.gameObject.SetActive(false);
            txtmDLDist1.gameObject.SetActive(false);
            inDLDist1.gameObject.SetActive(false);
            txtDLDist2.gameObject.SetActive(false);
            txtmDLDist2.gameObject.SetActive(false);
            inDLDist2.gameObject.SetActive(false);
        }
        else if (listDLWays.value == 5)
        {
            txtkNDLValue1.gameObject.SetActive(false);
            txtDLValue1.gameObject.SetActive(false);
            inDLValue1.gameObject.SetActive(false);

            txtkNDLValue2.gameObject.SetActive(false);
            txtDLValue2.gameObject.SetActive(false);
            inDLValue2.gameObject.SetActive(false);

            txtDLDist1.gameObject.SetActive(true);
            txtmDLDist1.gameObject.SetActive(true);
            inDLDist1.gameObject.SetActive(true);
            txtDLDist2.gameObject.SetActive(true);
            txtmDLDist2.gameObject.SetActive(true);
            inDLDist2.gameObject.SetActive(true);
        }
        else if (listDLWays.value == 6)
        {
            txtkNDLValue1.gameObject.SetActive(true);
            txtDLValue1.gameObject.SetActive(true);
            inDLValue1.gameObject.SetActive(true);

            txtkNDLValue2.gameObject.SetActive(false);
            txtDLValue2.gameObject.SetActive(false);
            inDLValue2.gameObject.SetActive(false);

            txtDLDist1.gameObject.SetActive(false);
            txtmDLDist1.gameObject.SetActive(false);
            inDLDist1.gameObject.SetActive(false);
            txtDLDist2.gameObject.SetActive(false);
            txtmDLDist2.gameObject.SetActive(false);
            inDLDist2.gameObject.SetActive(false);
        }
        else
        {
            txtkNDLValue1.gameObject.SetActive(true);
            txtDLValue1.gameObject.SetActive(true);
            inDLValue1.gameObject.SetActive(true);

            txtkNDLValue2.gameObject.SetActive(true);
            txtDLValue2.gameObject.SetActive(true);
            inDLValue2.gameObject.SetActive(true);

            txtDLDist1.gameObject.SetActive(true);
            txtmDLDist1.gameObject.SetActive(true);
            inDLDist1.gameObject.SetActive(true);
            txtDLDist2.gameObject.SetActive(true);
            txtmDLDist2.gameObject.SetActive(true);
            inDLDist2.gameObject.SetActive(true);
        }

        View = null;
    }

    /// <summary>
    /// Way 0 enters mode 14; any other way returns to mode 0.
    /// </summary>
    public void SetDistrLoadMode()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        CanvasM.SetMode0();

        if (listDLWays.value == 0)
        {
            message0.text = "[Add Distributed Load] Pick the Member: ";
            inMode.text = "Mode = Add Distributed Load";
            View.opMode = 14;
        }
        else
        {
            message0.text = "";
            inMode.text = "Mode = Normal ";
            View.opMode = 0;
        }

        View = null;
    }
    /// <summary>
    /// Visibility follows the toggle: on hides the value and its two labels, off shows them. It is
    /// called from clickLowerPanel and can also be wired to the toggle itself.
    /// </summary>
    public void SetLowerCheck()
    {

        if (ckLower.isOn)
        {
            inLower.gameObject.SetActive(false);
            txtLowerV.gameObject.SetActive(false);
            txtmmLower.gameObject.SetActive(false);
        }
        else
        {
            inLower.gameObject.SetActive(true);
            txtLowerV.gameObject.SetActive(true);
            txtmmLower.gameObject.SetActive(true);

        }
    }

    /// <summary>
    /// Same as SetLowerCheck for the working-point value.
    /// </summary>
    public void SetMoveWPCheck()
    {

        if (ckWP.isOn)
        {
            inWP.gameObject.SetActive(false);
            txtWPValue.gameObject.SetActive(false);
            txtmmWP.gameObject.SetActive(false);
        }
        else
        {
            inWP.gameObject.SetActive(true);
            txtWPValue.gameObject.SetActive(true);
            txtmmWP.gameObject.SetActive(true);

        }
    }
    /// <summary>
    /// Thickness must parse and be above zero, otherwise 6 or 0.25 by unit.
    /// </summary>
    public void ckKickThk()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inKickThk.text.ToString(), out value) || value <= 0.0f)
        {
            View.txtAlert.text = " kick plate thickness is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inKickThk.text = "6";
            else
                inKickThk.text = "0.25";
        }
        View = null;
    }

    /// <summary>
    /// Width must parse and be above zero, otherwise 150 or 6 by unit.
    /// </summary>
    public void ckKickWidth()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inKickW.text.ToString(), out value) || value <= 0.0f)
        {
            View.txtAlert.text = " kick plate width is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inKickW.text = "150";
            else
                inKickW.text = "6";
        }

        View = null;
    }
    /// <summary>
    /// Any number is accepted, including negatives; only text is reset to "0".
    /// </summary>
    public void ckKickExt1()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inKickExt1.text.ToString(), out value))
        {
            View.txtAlert.text = " stretch at end 1 of kick plate is not acceptable ";
            View.AlertPanel.SetActive(true);

            inKickExt1.text = "0";
        }
    }

    public void ckKickExt2()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inKickExt2.text.ToString(), out value))
        {
            View.txtAlert.text = " stretch at end 2 of kick plate is not acceptable ";
            View.AlertPanel.SetActive(true);
            inKickExt2.text = "0";
        }
        View = null;
    }

    /// <summary>
    /// Unparsable text gets an alert; zero or less is reset to 1100 or 43 without one. A failed
    /// parse reaches both blocks, since value is then 0.
    /// </summary>
    public void ckHRHeight()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inHRHeight.text.ToString(), out value))
        {
            View.txtAlert.text = " handrail height is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inHRHeight.text = "1100";
            else
                inHRHeight.text = "43";
        }

        if (value <= 0.0f)
        {
            if (View.isUnit)
                inHRHeight.text = "1100";
            else
                inHRHeight.text = "43";
        }
        View = null;
    }

    /// <summary>
    /// Any parsable eccentricity passes, negatives included; text falls back to 200 or 8.
    /// </summary>
    public void ckHREx()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inHREx.text.ToString(), out value))
        {
            View.txtAlert.text = " handrail eccentricity is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inHREx.text = "200";
            else
                inHREx.text = "8";
        }

        View = null;
    }

    /// <summary>
    /// Run must parse and be above zero, otherwise 280 or 11.
    /// </summary>
    public void ckTreadRun()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inTreadRun.text.ToString(), out value)  || value <= 0.0f)
        {
            View.txtAlert.text = " run of stair is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inTreadRun.text = "280";
            else
                inTreadRun.text = "11";
        }

        View = null;
    }
    /// <summary>
    /// Riser must parse and be above zero, otherwise 178 or 7.
    /// </summary>
    public void ckTreadRiser()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inTreadRiser.text.ToString(), out value) || value <= 0.0f)
        {
            View.txtAlert.text = " riser of stair is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inTreadRiser.text = "178";
            else
                inTreadRiser.text = "7";
        }

        View = null;
    }
    /// <summary>
    /// Thickness must parse and be above zero, otherwise 32 or 1.25.
    /// </summary>
    public void ckTreadThk()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inTreadThk.text.ToString(), out value) || value <= 0.0f)
        {
            View.txtAlert.text = " tread thickness is not acceptable ";
            View.AlertPanel.SetActive(true);

            if (View.isUnit)
                inTreadThk.text = "32";
            else
                inTreadThk.text = "1.25";
        }

        View = null;
    }
    /// <summary>
    /// Parsed as an int, so "1.5" is rejected as well as zero and negatives; the fallback is "1".
    /// </summary>
    public void ckTreadBeam1()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        int value;
        if (!int.TryParse(inTreadBeam1.text.ToString(), out value) || value <= 0)
        {
            View.txtAlert.text = " the first stringer is not acceptable ";
            View.AlertPanel.SetActive(true);
            inTreadBeam1.text = "1";
        }
        View = null;
    }
    public void ckTreadBeam2()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        int value;
        if (!int.TryParse(inTreadBeam2.text.ToString(), out value) || value <= 0)
        {
            View.txtAlert.text = " the second stringer is not acceptable ";
            View.AlertPanel.SetActive(true);
            inTreadBeam2.text = "1";
        }
        View = null;
    }
    /// <summary>
    /// Whole number of at least 1, otherwise "1".
    /// </summary>
    public void ckTreadLand()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        int value;
        if (!int.TryParse(inTreadLand.text.ToString(), out value) || value <= 0)
        {
            View.txtAlert.text = " the landing plate is not acceptable ";
            View.AlertPanel.SetActive(true);
            inTreadLand.text = "1";
        }

    }
    /// <summary>
    /// Whole number of at least 1, otherwise "1".
    /// </summary>
    public void ckTreadNum()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        int value;
        if (!int.TryParse(inTreadNum.text.ToString(), out value) || value <= 0)
        {
            View.txtAlert.text = " the landing plate is not acceptable ";
            View.AlertPanel.SetActive(true);
            inTreadNum.text = "1";
        }

    }

    /// <summary>
    /// A plain toggle with no mode change.
    /// </summary>
    public void clickImport()
    {

        if (ImportPanel.activeSelf == false)
        {

            ImportPanel.SetActive(true);
        }
        else
        {
            ImportPanel.SetActive(false);
        }

    }

    /// <summary>
    /// Moves View.holePanel, owned by View, under the same listPan rule.
    /// </summary>
    public void HolePanelDrag()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        if (View.listPan == 2)
        {
            View.holePanel.transform.position =
                Input.mousePosition;
        }
        View = null;
    }

    /// <summary>
    /// Opening calls ClickMouseDrag before showing View.holePanel; closing only hides it.
    /// </summary>
    public void clickHole()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();
        var CanvasM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();

        if (View.holePanel.activeSelf == false)
        {
            CanvasM.ClickMouseDrag();
            View.holePanel.SetActive(true);
        }
        else
        {
            View.holePanel.SetActive(false);
        }
        View = null;
        CanvasM = null;
    }

    public void BWPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            bwPanel.transform.position =
                Input.mousePosition;
        }
    }



    public void addHolePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            addHolePanel.transform.position =
                Input.mousePosition;
        }
    }
    public void modHolePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modHolePanel.transform.position =
                Input.mousePosition;
        }
    }

    /// <summary>
    /// Any number, including negative offsets, passes; text is reset to "0".
    /// </summary>
    public void ckHoleX()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inHoleX.text.ToString(), out value))
        {
            View.txtAlert.text = " hole in tranverse direction is not acceptable ";
            View.AlertPanel.SetActive(true);
            inHoleX.text = "0";
        }
        View = null;
    }
    public void ckHoleZ()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inHoleZ.text.ToString(), out value))
        {
            View.txtAlert.text = " hole in longitudinal direction is not acceptable ";
            View.AlertPanel.SetActive(true);
            inHoleZ.text = "0";
        }

        View = null;
    }
    /// <summary>
    /// The slot angle must lie in [0, 180), since a slot turned by 180 degrees has the same shape.
    /// 179.9 is kept; 180 or -1 becomes "0".
    /// </summary>
    public void ckHoleAngle()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inHoleAngle.text.ToString(), out value) || value < 0.0f || value >= 180.0f)
        {
            View.txtAlert.text = " angle for slot hole is not acceptable ";
            View.AlertPanel.SetActive(true);

            inHoleAngle.text = "0";
        }

        View = null;
    }

    /// <summary>
    /// Shows the angle field only for slot types, those with a positive width. The list index is
    /// turned into a one-based type number and back; list position 2 gives type 3 and reads
    /// HoleW[2].
    /// </summary>
    public void ShowHoleAngle()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        int HoleType = listHoleType.value + 1;
        
        if (View.HoleW[HoleType - 1] > 0.0f) // slot
        {
            inHoleAngle.gameObject.SetActive(true);
            txtHoleAngle.gameObject.SetActive(true);
        }
        else // circular hole
        {
            inHoleAngle.gameObject.SetActive(false);
            txtHoleAngle.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Builds one label per hole type: a circle shows its diameter, for example "1 - ( D22)" for
    /// HoleL 22 and HoleW 0, and a slot shows length by width, for example "2 - (22x30)".
    /// </summary>
    public void popListHoleType()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        string[] HoleType = new string[View.NHoleTypes];

        for (int i = 0; i < View.NHoleTypes; i++)
        {
            if (View.HoleW[i] <= 0.0f) // circular hole
            {
                HoleType[i] = (i + 1).ToString() + " - ( D" +
                    View.HoleL[i].ToString() + ")";
            }
            else
            {
                HoleType[i] = (i + 1).ToString() + " - (" +
                    View.HoleL[i].ToString() + "x" + View.HoleW[i].ToString() +
                    ")";
            }
        }

        listHoleType.ClearOptions();
        List<string> items0 = new List<string>(HoleType);
        listHoleType.AddOptions(items0);
        HoleType = null;
        View = null;
    }

    /// <summary>
    /// Same rule as ShowHoleAngle for the modify panel, also showing or hiding ckModHoleAngle.
    /// </summary>
    public void ShowModHoleAngle()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        int HoleType = listModHoleType.value + 1;

        if (View.HoleW[HoleType - 1] > 0.0f) // slot
        {
            inModHoleAngle.gameObject.SetActive(true);
            txtModHoleAngle.gameObject.SetActive(true);
            ckModHoleAngle.gameObject.SetActive(true);

        }
        else // circular hole
        {
            inModHoleAngle.gameObject.SetActive(false);
            txtModHoleAngle.gameObject.SetActive(false);
            ckModHoleAngle.gameObject.SetActive(false);

        }
        View = null;
    }

    /// <summary>
    /// Same labels as popListHoleType, for the modify panel.
    /// </summary>
    public void popListModHoleType()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        string[] HoleType = new string[View.NHoleTypes];

        for (int i = 0; i < View.NHoleTypes; i++)
        {
            if (View.HoleW[i] <= 0.0f)
            {
                HoleType[i] = (i + 1).ToString() + " - ( D" +
                    View.HoleL[i].ToString() + ")";
            }
            else
            {
                HoleType[i] = (i + 1).ToString() + " - (" +
                    View.HoleL[i].ToString() + "x" + View.HoleW[i].ToString() +
                    ")";
            }
        }

        listModHoleType.ClearOptions();
        List<string> items0 = new List<string>(HoleType);
        listModHoleType.AddOptions(items0);
        HoleType = null;
        View = null;
    }

    /// <summary>
    /// Any number passes; text is reset to "0".
    /// </summary>
    public void ckModHoleX()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inModHoleX.text.ToString(), out value))
        {
            View.txtAlert.text = " hole in tranverse direction is not acceptable ";
            View.AlertPanel.SetActive(true);
            inModHoleX.text = "0";
        }
        View = null;
    }

    public void ckModHoleZ()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inModHoleZ.text.ToString(), out value))
        {
            View.txtAlert.text = " hole in longitudinal direction is not acceptable ";
            View.AlertPanel.SetActive(true);
            inModHoleZ.text = "0";
        }

        View = null;
    }
    /// <summary>
    /// Same [0, 180) rule as ckHoleAngle, for the modify panel.
    /// </summary>
    public void ckModHoleAngle0()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inModHoleAngle.text.ToString(), out value) || value < 0.0f || value >= 180.0f)
        {
            View.txtAlert.text = " angle for slot hole is not acceptable ";
            View.AlertPanel.SetActive(true);

            inModHoleAngle.text = "0";
        }

        View = null;
    }

    /// <summary>
    /// Must parse and be above zero; the fallback is "6" in either unit, with no isUnit check.
    /// </summary>
    public void ckWeldSize()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inWeldSize.text.ToString(), out value) || value <= 0.0f)
        {
            View.txtAlert.text = " leg size is not acceptable ";
            View.AlertPanel.SetActive(true);

            inWeldSize.text = "6";
        }

        View = null;
    }

    /// <summary>
    /// Weld type 0 labels the size field as a leg size; every other type labels it as a minimum
    /// plate thickness.
    /// </summary>
    public void SetWeldSizeThick()
    {
        if (listWeldType.value == 0)
        {
            txtWeldSize.text = "Leg Size:";

        }
        else
        {
            txtWeldSize.text = "Min. plate thick.";
        }
    }


    /// <summary>
    /// The orientation must lie in [0, 360); 360 itself becomes "0".
    /// </summary>
    public void ckWeldAngle()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inWeldAng.text.ToString(), out value) || value < 0.0f || value >= 360.0f)
        {
            View.txtAlert.text = " weld orientation angle is not acceptable ";
            View.AlertPanel.SetActive(true);

            inWeldAng.text = "0";
        }

        View = null;
    }

    /// <summary>
    /// Colour labels 0 to 255 for the add-weld panel.
    /// </summary>
    public void popListWeldColor()
    {
        string[] Colorlist = new string[256];
        for (int i = 0; i < 256; i++)
            Colorlist[i] = i.ToString();

        listWeldColor.ClearOptions();
        List<string> items = new List<string>(Colorlist);
        listWeldColor.AddOptions(items);
        Colorlist = null;
    }

    /// <summary>
    /// Same reserved-colour rule with fallback 140, painting bnWeldColor.
    /// </summary>
    public void SetWeldColor()
    {
        int c = listWeldColor.value;
        Color newColor;

        var DrawO = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        if (DrawO.SetMPColor(c, 1.0f) == View.selColor || c == LockModel.lockColor)
        {
            newColor = DrawO.SetMPColor(140, 1.0f);
            listWeldColor.value = 140;
        }
        else
            newColor = DrawO.SetMPColor(c, 1.0f);


        bnWeldColor.GetComponent<Image>().color = newColor;
        DrawO = null;
    }

    /// <summary>
    /// Material list for the add-weld panel, refreshed each time clickWeld opens it.
    /// </summary>
    public void popListMatTypeWeld()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        string[] MatList = new string[View.NMats];

        for (int i = 0; i < View.NMats; i++)
            MatList[i] = (i + 1).ToString() + " - (" + View.MatTag[i] + ")";

        listMatTypeWeld.ClearOptions();
        List<string> items = new List<string>(MatList);
        listMatTypeWeld.AddOptions(items);

        MatList = null;
        View = null;
    }

    /// <summary>
    /// Colour labels 0 to 255 for the modify-weld panel.
    /// </summary>
    public void popListModWeldColor()
    {
        string[] Colorlist = new string[256];
        for (int i = 0; i < 256; i++)
            Colorlist[i] = i.ToString();

        listModWeldColor.ClearOptions();
        List<string> items = new List<string>(Colorlist);
        listModWeldColor.AddOptions(items);
        Colorlist = null;
    }

    /// <summary>
    /// Same reserved-colour rule with fallback 140, painting bnModWeldColor.
    /// </summary>
    public void SetModWeldColor()
    {
        int c = listModWeldColor.value;
        var DrawO = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        Color newColor;
        if (DrawO.SetMPColor(c, 1.0f) == View.selColor || c == LockModel.lockColor)
        {
            newColor = DrawO.SetMPColor(140, 1.0f);
            listModWeldColor.value = 140;
        }
        else
            newColor = DrawO.SetMPColor(c, 1.0f);


        bnModWeldColor.GetComponent<Image>().color = newColor;

        DrawO = null;
    }

    /// <summary>
    /// Material list for the modify-weld panel, refreshed by clickModifyWeld before the selected
    /// weld is read.
    /// </summary>
    public void popListModMatTypeWeld()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        string[] MatList = new string[View.NMats];

        for (int i = 0; i < View.NMats; i++)
            MatList[i] = (i + 1).ToString() + " - (" + View.MatTag[i] + ")";

        listModMatTypeWeld.ClearOptions();
        List<string> items = new List<string>(MatList);
        listModMatTypeWeld.AddOptions(items);

        MatList = null;
        View = null;
    }

    /// <summary>
    /// Must parse and be above zero; the fallback is "6" regardless of unit.
    /// </summary>
    public void ckModWeldSize()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inModWeldSize.text.ToString(), out value) || value <= 0.0f)
        {
            View.txtAlert.text = " leg size is not acceptable ";
            View.AlertPanel.SetActive(true);

            inModWeldSize.text = "6";
        }

        View = null;
    }

    /// <summary>
    /// Same label rule as SetWeldSizeThick, for the modify panel.
    /// </summary>
    public void SetModWeldSizeThick()
    {
        if (listModWeldType.value == 0)
        {
            txtModWeldSize.text = "Leg Size:";

        }
        else
        {
            txtModWeldSize.text = "Min. plate thick.";
        }
    }
    /// <summary>
    /// Same [0, 360) rule as ckWeldAngle.
    /// </summary>
    public void ckModWeldAngle()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inModWeldAng.text.ToString(), out value) || value < 0.0f || value >= 360.0f)
        {
            View.txtAlert.text = " weld orientation angle is not acceptable ";
            View.AlertPanel.SetActive(true);

            inModWeldAng.text = "0";
        }
        View = null;
    }

    /// <summary>
    /// The cut coordinate checks accept any number, negatives included, and reset only unparsable
    /// text to "0"; the seven that follow do the same for their own fields.
    /// </summary>
    public void ckMPCutax()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inMPCutax.text.ToString(), out value))
        {
            View.txtAlert.text = " length in local x is not acceptable ";
            View.AlertPanel.SetActive(true);

            inMPCutax.text = "0";
        }

        View = null;
    }
    public void ckMPCutaz()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inMPCutaz.text.ToString(), out value))
        {
            View.txtAlert.text = " length in local z is not acceptable ";
            View.AlertPanel.SetActive(true);

            inMPCutaz.text = "0";
        }

        View = null;
    }
    public void ckMPCutbx()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inMPCutbx.text.ToString(), out value))
        {
            View.txtAlert.text = " length in local x is not acceptable ";
            View.AlertPanel.SetActive(true);

            inMPCutbx.text = "0";
        }

        View = null;
    }

    public void ckMPCutbz()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inMPCutbz.text.ToString(), out value))
        {
            View.txtAlert.text = " length in local z is not acceptable ";
            View.AlertPanel.SetActive(true);

            inMPCutbz.text = "0";
        }

        View = null;
    }

    public void ckMPCutcx()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inMPCutcx.text.ToString(), out value))
        {
            View.txtAlert.text = " length in local x is not acceptable ";
            View.AlertPanel.SetActive(true);

            inMPCutcx.text = "0";
        }

        View = null;
    }
    public void ckMPCutcz()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inMPCutcz.text.ToString(), out value))
        {
            View.txtAlert.text = " length in local z is not acceptable ";
            View.AlertPanel.SetActive(true);

            inMPCutcz.text = "0";
        }

        View = null;
    }
    public void ckMPCutdx()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inMPCutdx.text.ToString(), out value))
        {
            View.txtAlert.text = " length in local x is not acceptable ";
            View.AlertPanel.SetActive(true);

            inMPCutdx.text = "0";
        }

        View = null;
    }
    public void ckMPCutdz()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inMPCutdz.text.ToString(), out value))
        {
            View.txtAlert.text = " length in local z is not acceptable ";
            View.AlertPanel.SetActive(true);

            inMPCutdz.text = "0";
        }

        View = null;
    }
    /// <summary>
    /// A notch length must parse and be above zero; the fallback 25 matches the default from Start.
    /// </summary>
    public void ckMPCutNCx()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inMPCutNCx.text.ToString(), out value) || value <= 0.0f)
        {
            View.txtAlert.text = " cut length for notch in local x is not acceptable ";
            View.AlertPanel.SetActive(true);

            inMPCutNCx.text = "25";
        }


        View = null;
    }
    /// <summary>
    /// Same rule as ckMPCutNCx for the z direction.
    /// </summary>
    public void ckMPCutNCz()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inMPCutNCz.text.ToString(), out value) || value <= 0.0f)
        {
            View.txtAlert.text = " cut length for notch in local z is not acceptable ";
            View.AlertPanel.SetActive(true);

            inMPCutNCz.text = "25";
        }

        View = null;
    }
    /// <summary>
    /// Zero is accepted and only negatives or text are rejected, falling back to "10".
    /// </summary>
    public void ckCopeGap()
    {
        var View = GameObject.Find("Main Camera").GetComponent<View>();

        float value;
        if (!float.TryParse(inCopeGap.text.ToString(), out value) || value < 0.0f)
        {
            View.txtAlert.text = "gap between member flanges is not acceptable ";
            View.AlertPanel.SetActive(true);

            inCopeGap.text = "10";
        }

        View = null;
    }

    /// <summary>
    /// Opens the panel for the chosen connection by calling the matching component on "Main
    /// Camera". Index 0 and any index above 20 fall through all branches and do nothing, and the
    /// component for the chosen index must be attached there.
    /// </summary>
    public void Connections()
    {

        int num = listConnect.value;

        if (num == 1)
            GameObject.Find("Main Camera").GetComponent<Stiffener>().ClickStiffenerPanel();
        else if (num == 2)
            GameObject.Find("Main Camera").GetComponent<BoltMC>().ClickBoltMCPanel();
        else if (num == 3)
            GameObject.Find("Main Camera").GetComponent<WeldMC>().ClickWeldMCPanel();
        else if (num == 4)
            GameObject.Find("Main Camera").GetComponent<EndPL>().ClickEndPLPanel();
        else if (num == 5)
            GameObject.Find("Main Camera").GetComponent<ShearTab>().ClickSTabPanel();
        else if (num == 6)
            GameObject.Find("Main Camera").GetComponent<SESTab>().ClickSESTabPanel();
        else if (num == 7)
            GameObject.Find("Main Camera").GetComponent<ClipAngle>().ClickClipAnglePanel();
        else if (num == 8)
            GameObject.Find("Main Camera").GetComponent<CPSplice>().ClickCPSplicePanel();
        else if (num == 9)
            GameObject.Find("Main Camera").GetComponent<EPSplice>().ClickEPSplicePanel();
        else if (num == 10)
            GameObject.Find("Main Camera").GetComponent<BasePL>().ClickBasePLPanel();
        else if (num == 11)
            GameObject.Find("Main Camera").GetComponent<WrapPL>().ClickWrapPLPanel();
        else if (num == 12)
            GameObject.Find("Main Camera").GetComponent<VBracing1>().ClickVB1Panel();
        else if (num == 13)
            GameObject.Find("Main Camera").GetComponent<Chevron>().ClickCVNPanel();
        else if (num == 14)
            GameObject.Find("Main Camera").GetComponent<Girt>().ClickGirtPanel();
        else if (num == 15)
            GameObject.Find("Main Camera").GetComponent<Purlin>().ClickPurlinPanel();
        else if (num == 16)
            GameObject.Find("Main Camera").GetComponent<Diagonal>().ClickDiagPanel();
        else if (num == 17)
            GameObject.Find("Main Camera").GetComponent<HSSMC>().ClickHSSMCPanel();
        else if (num == 18)
            GameObject.Find("Main Camera").GetComponent<HSSTY>().ClickHSSTYPanel();
        else if (num == 19)
            GameObject.Find("Main Camera").GetComponent<HSSKN>().ClickHSSKNPanel();
        else if (num == 20)
            GameObject.Find("Main Camera").GetComponent<HSSKT>().ClickHSSKTPanel();


    }






}
