/*
 * Drives the editor's main UI canvas. Start hides and places the tool panels, writes default field
 * text and fills the dropdowns from counts and tables held by components on the "Main Camera"
 * object (View, Commons, DrawObject). Button handlers open or close panels and set View.opMode,
 * the interaction mode other components read; most of them call SetMode0 first, which sets the
 * mode back to 0 and clears the picked joints and members. Validators named ck* check a field's
 * text after an edit and, on a bad value, put a default back (most also raise View's alert panel).
 * The setting* handlers copy accepted values into View and ask DrawObject to redraw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// None of the public fields is assigned in this class, so each must be linked in the Unity
/// Inspector. Almost every handler looks up "Main Camera" by name with GameObject.Find and takes a
/// component from it, so that object and its components must exist whenever a handler runs.
/// </summary>
public class CanvasMenager : MonoBehaviour
{
    /// <summary>
    /// Status line for prompts. Mode-starting handlers write the pick request here, SetMode0 and
    /// the closing branches clear it, and SettingLineWidth reports the accepted factor here.
    /// </summary>
    public InputField message0;
    /// <summary>
    /// Sprites come in pairs. The plain sprite marks the active tool and the one ending in 1 marks
    /// an inactive tool. The ClickMouse* and ClickSel* handlers write the full set each time, so
    /// only the chosen button shows its plain sprite.
    /// </summary>
    public Sprite spPan;
    public Sprite spPan1;
    public Sprite spRotate;
    public Sprite spRotate1;
    public Sprite spDrag;
    public Sprite spDrag1;
    public Sprite spMove;
    public Sprite spMove1;
    public Sprite spNone;
    public Sprite spNone1;
    public Sprite spObject;
    public Sprite spObject1;
    public Sprite spAll;
    public Sprite spAll1;
    public Sprite spLine;
    public Sprite spLine1;
    public Sprite spInverse;
    public Sprite spInverse1;
    public Sprite spDel;
    public Sprite spDel1;
    public Sprite spWin;
    public Sprite spWin1;
    /// <summary>
    /// spLock and spUnLock are swapped onto bnLock by LockorUnLock and SetUnLockState so the button
    /// shows lockState.
    /// </summary>
    public Sprite spLock;
    public Sprite spUnLock;
    /// <summary>
    /// Opened and closed by clickGizmos. The three inputs inDx5, inDy5 and inDz5 on it supply the
    /// position that moveGizmos sends to View.
    /// </summary>
    public GameObject gizmosPanel;
    public Text txtDx5;
    public Text txtDy5;
    public Text txtDz5;
    /// <summary>
    /// Unit captions next to the gizmo inputs. SetUnit0 rewrites them to mm or in. together with
    /// the other unit captions.
    /// </summary>
    public Text mDx5;
    public Text mDy5;
    public Text mDz5;
    /// <summary>
    /// moveGizmos reads these with float.Parse, which throws on text it cannot read. ckDx5, ckDy5
    /// and ckDz5 put "0" back when the text does not parse, which keeps that call from failing on
    /// edited text.
    /// </summary>
    public InputField inDx5;
    public InputField inDy5;
    public InputField inDz5;
    /// <summary>
    /// In this class these bolt and load panels are only ever closed, by ClosePanel0. HandrailPanel
    /// and weldPanel below are handled the same way.
    /// </summary>
    public GameObject aBoltPanel;
    public GameObject jLoadPanel;
    public GameObject CLoadPanel;
    public GameObject DLoadPanel;
    public GameObject SLoadPanel;
    /// <summary>
    /// In this class filePanel through layerPanel, and rolledPanel, panPanel and selectPanel
    /// further down, are only moved by their drag handlers. Their visibility is never changed here.
    /// </summary>
    public GameObject filePanel;
    public GameObject editPanel;
    public GameObject modifyPanel;
    public GameObject zoomPanel;
    public GameObject tablePanel;
    public GameObject splitPanel;
    public GameObject rebarPanel;
    public GameObject barTiePanel;
    public GameObject modBarPanel;
    public GameObject layerPanel;
    public GameObject memberPanel;
    public GameObject platePanel;
    public GameObject measurePanel;
    public GameObject settingPanel;
    public GameObject movePanel;
    public GameObject copyPanel;
    public GameObject rotatePanel;
    public GameObject mirrorPanel;
    public GameObject modMemberPanel;
    public GameObject modPlatePanel;
    public GameObject modMiscPlatePanel;
    public GameObject meshPanel;
    public GameObject miscPlatePanel;
    public GameObject jxyzPanel;
    public GameObject modJxyzPanel;
    public GameObject aboutPanel;
    public GameObject textPanel;
    public GameObject modTextPanel;
    public GameObject exportPanel;
    public GameObject rolledPanel;
    public GameObject panPanel;
    public GameObject selectPanel;
    public GameObject colorPanel;
    public GameObject tiePanel;
    public GameObject modTiePanel;
    public GameObject offsetPanel;
    public GameObject usRebarPanel;
    public GameObject octagonPanel;
    public GameObject modOctagonPanel;
    public GameObject HandrailPanel;
    public GameObject weldPanel;
    /// <summary>
    /// listNation picks which shape list popListShape shows, and listShape then picks which section
    /// designations popListDesignation loads into listDesignation.
    /// </summary>
    public Dropdown listShape;
    public Dropdown listNation;
    public Dropdown listDesignation;
    /// <summary>
    /// Colour index dropdowns with options "0" to "255". Each one feeds a Set*Color method that
    /// paints the matching button and switches to a fallback index when the choice clashes with the
    /// selection or lock colour.
    /// </summary>
    public Dropdown listPLColor;
    public Dropdown listModPLColor;
    public Dropdown listMColor;
    public Dropdown listModMColor;
    public Dropdown listSplit;
    public Dropdown listMiscColor;
    public Dropdown listModMiscColor;
    public InputField inMiscAnglex;
    public InputField inMiscAnglez;
    public InputField inModMiscAnglex;
    public InputField inModMiscAnglez;
    /// <summary>
    /// Button whose sprite shows the model lock state. LockorUnLock toggles it and SetUnLockState
    /// forces it back to unlocked.
    /// </summary>
    public Button bnLock;
    public Button bnMiscColor;
    public Button bnModMiscColor;
    public Button bnBarColor;
    public Button bnModTieColor;
    /// <summary>
    /// Selection tool buttons. ClickSel* rewrites all seven sprites on every call so exactly one of
    /// them appears active.
    /// </summary>
    public Button bnSelNone;
    public Button bnSelObject;
    public Button bnSelAll;
    public Button bnSelLine;
    public Button bnSelInverse;
    public Button bnSelDel;
    public Button bnSelWin;
    /// <summary>
    /// Mouse tool buttons for pan, rotate, drag and move. The ClickMouse* handlers set View.listPan
    /// to 0, 1, 2 or 3 and update these sprites to match.
    /// </summary>
    public Button bnMousePan;
    public Button bnMouseRotate;
    public Button bnMouseDrag;
    public Button bnMouseMove;
    /// <summary>
    /// The Image colour of these buttons previews the colour index chosen in the paired dropdown.
    /// SetPlateColor, SetMemberColor and the other Set*Color methods write it.
    /// </summary>
    public Button bnPLColor;
    public Button bnModPLColor;
    public Button bnMColor;
    public Button bnModMColor;
    public Button bnCloseModJxyz;
    public Button bnCloseAbout;
    public Button bnCloseExport;
    public Button bnCloseText;
    public Button bnCloseModText;
    public Button bnCloseMesh;
    public Button bnCloseModMiscPlate;
    public Button bnCloseModMember;
    public Button bnCloseModPlate;
    public Button bnCloseJxyz;
    public Button bnCloseSplit;
    public Button bnCloseMember;
    public Button bnClosePlate;
    public Button bnCloseMeasure;
    public Button bnCloseSetting;
    public Button bnCloseMove;
    public Button bnCloseCopy;
    public Button bnCloseRotate;
    public Button bnCloseMirror;
    public Button bnCloseMPlate;
    public Button bnModBarColor;
    public Button bnTieColor;
    public Button bnOctColor;
    public Button bnModOctColor;
    /// <summary>
    /// settingUnit reads this list. Index 0 selects millimetres and any higher index selects
    /// inches.
    /// </summary>
    public Dropdown listUnit;
    public Button bnMesh;
    public Button bnPLType;
    public Button bnMiscPLType;
    public Button bnMPlate;
    public Button bnModMiscPlate;
    public Button bnModMember;
    public Button bnModPlate;
    public Button bnJxyz;
    public Button bnModJoint;
    public Button bnAbout;
    public Button bnExport;
    public Button bnText;
    public Button bnModText;
    public Button bnLayer;
    public Button bnSplit;
    public Button bnMember;
    public Button bnPlate;
    public Button bnMeasure;
    public Button bnSetting;
    public Button bnMove;
    public Button bnCopy;
    public Button bnRotate;
    public Button bnMirror;
    public Button bnMaterial;
    public Button bnSection;
    /// <summary>
    /// clickMeasure reads this list. Index 0 toggles the measurement panel and mode. Any other
    /// index starts dimension mode without opening a panel.
    /// </summary>
    public Dropdown listView;
    /// <summary>
    /// Filled from View.SShape by popListSType. SetMNormal uses its selected index directly as an
    /// index into View.SType.
    /// </summary>
    public Dropdown listSType;
    public Dropdown listModSType;
    public Dropdown listPLType;
    public Dropdown listModPLType;
    public Dropdown listMiscPLType;
    public Dropdown listModMiscPLType;
    /// <summary>
    /// Material dropdowns for bars, ties and octagons. Their options are labelled with the
    /// one-based material number followed by View.MatTag in brackets.
    /// </summary>
    public Dropdown listBarMatType;
    public Dropdown listBarColor;
    public Dropdown listModMatBar;
    public Dropdown listModBarColor;
    public Dropdown listMatTypeTie;
    public Dropdown listTieColor;
    public Dropdown listModMatTie;
    public Dropdown listModTieColor;
    public Toggle ckModEnd1;
    public Toggle ckModEnd2;
    public Dropdown listMatTypeOct;
    public Dropdown listOctColor;
    public Dropdown listModMatTypeOct;
    public Dropdown listModOctColor;
    /// <summary>
    /// Cope and block dropdowns. Their options run from "0" up to View.NCopeTypes. SetMNormal and
    /// SetModMNormal hide the ones that do not apply to the chosen section and set them back to
    /// index 0.
    /// </summary>
    public Dropdown listLCopeT;
    public Dropdown listLCopeB;
    public Dropdown listRCopeT;
    public Dropdown listRCopeB;
    public Dropdown listLBlockN;
    public Dropdown listLBlockP;
    public Dropdown listRBlockN;
    public Dropdown listRBlockP;
    public Dropdown listModLCopeT;
    public Dropdown listModLCopeB;
    public Dropdown listModRCopeT;
    public Dropdown listModRCopeB;
    public Dropdown listModLBlockN;
    public Dropdown listModLBlockP;
    public Dropdown listModRBlockN;
    public Dropdown listModRBlockP;
    /// <summary>
    /// SplitSetUp shows exactly one of the split-count pair (txtNSplit with inNSplit) and the
    /// percentage pair (txtPer with inPer), depending on listSplit.
    /// </summary>
    public Text txtNSplit;
    public Text txtPer;
    /// <summary>
    /// Captions that are hidden and shown together with their inputs by SetMNormal. The block
    /// captions are also relabelled for HSS and angle sections.
    /// </summary>
    public Text txtLSkew;
    public Text txtRSkew;
    public Text txtLSlope;
    public Text txtRSlope;
    public Text txtLCopeT;
    public Text txtLCopeB;
    public Text txtRCopeT;
    public Text txtRCopeB;
    public Text txtLBlockN;
    public Text txtLBlockP;
    public Text txtRBlockN;
    public Text txtRBlockP;
    public Text txtModLSkew;
    public Text txtModRSkew;
    public Text txtModLSlope;
    public Text txtModRSlope;
    public Text txtModLCopeT;
    public Text txtModLCopeB;
    public Text txtModRCopeT;
    public Text txtModRCopeB;
    public Text txtModLBlockN;
    public Text txtModLBlockP;
    public Text txtModRBlockN;
    public Text txtModRBlockP;
    /// <summary>
    /// Unit captions. SetUnit0 rewrites every one of them to "mm" or "in." whenever the unit
    /// setting changes.
    /// </summary>
    public Text txtmOffset;
    public Text txtmdExt1;
    public Text txtmdExt2;
    public Text txtmdTiedb;
    public Text txtmdTieMaxdb;
    public Text txtmPLOff1;
    public Text txtmPLOff2;
    public Text txtmPLOff3;
    public Text txtmPLOff4;
    public Text txtmModPLOff1;
    public Text txtmModPLOff2;
    public Text txtmModPLOff3;
    public Text txtmModPLOff4;
    public Text txtmx;
    public Text txtmy;
    public Text txtmz;
    public Text txtmd;
    public Text txtmOff1;
    public Text txtmOff2;
    public Text txtmEx;
    public Text txtmEy;
    public Text txtmDx;
    public Text txtmDy;
    public Text txtmDz;
    public Text txtmcDx;
    public Text txtmcDy;
    public Text txtmcDz;
    public Text txtmdOff1;
    public Text txtmdOff2;
    public Text txtmdEx;
    public Text txtmdEy;
    public Text txtUpY;
    public Text txtmdUpY;
    public Text txtmMiscEx;
    public Text txtmMiscEy;
    public Text txtmMiscLoc;
    public Text txtmModMiscEx;
    public Text txtmModMiscEy;
    public Text txtmModMiscLoc;
    public Text txtmJx;
    public Text txtmJy;
    public Text txtmJz;
    public Text txtmModJx;
    public Text txtmModJy;
    public Text txtmModJz;
    public Text txtmdb;
    public Text txtmHKL1;
    public Text txtmHKL2;
    public Text txtmdDia;
    public Text txtmdHKL1;
    public Text txtmdHKL2;
    public Text txtmTiedb;
    public Text txtmTieMaxdb;
    public Text txtmOctRadius;
    public Text txtmOctThick;
    public Text txtmModOctRadius;
    public Text txtmModOctThick;
    /// <summary>
    /// Skew and slope angle inputs for members. ckLSkew, ckModLSkew and the related validators
    /// accept any number and put "0" back on unreadable text.
    /// </summary>
    public InputField inModLSkew;
    public InputField inModRSkew;
    public InputField inModLSlope;
    public InputField inModRSlope;
    public InputField inLSkew;
    public InputField inRSkew;
    public InputField inLSlope;
    public InputField inRSlope;
    /// <summary>
    /// Octagon size inputs. The click handlers and validators choose a default from View.isUnit:
    /// 3000 and 900 in millimetres, and 120 with either 30 or 35 in inches.
    /// </summary>
    public InputField inModOctRadius;
    public InputField inModOctAngle;
    public InputField inModOctThick;
    public InputField inOctRadius;
    public InputField inOctAngle;
    public InputField inOctThick;
    /// <summary>
    /// Offset inputs. ckOffsetAngle keeps the angle in 0 to 360, ckOffsetValue keeps the value
    /// non-negative and ckOffsetNum keeps the repeat count positive.
    /// </summary>
    public InputField inOffsetAngle;
    public InputField inOffsetValue;
    public InputField inOffsetNum;
    public InputField inModExt1;
    public InputField inModExt2;
    public InputField inModTiedb;
    public InputField inModTieMaxdb;
    public InputField inTiedb;
    public InputField inTieMaxdb;
    public InputField inModBarDia;
    public InputField inModBarAngle;
    public InputField inModHKA1;
    public InputField inModHKA2;
    public InputField inModHKL1;
    public InputField inModHKL2;
    public InputField inBardb;
    public InputField inBarAngle;
    public InputField inBarHKA1;
    public InputField inBarHKA2;
    public InputField inBarHKL1;
    public InputField inBarHKL2;
    public InputField inPLOff1;
    public InputField inPLOff2;
    public InputField inPLOff3;
    public InputField inPLOff4;
    public InputField inModPLOff1;
    public InputField inModPLOff2;
    public InputField inModPLOff3;
    public InputField inModPLOff4;
    /// <summary>
    /// View setting inputs. Each is parsed by its setting* handler, which accepts only values above
    /// zero and stores them in View.
    /// </summary>
    public InputField inMZoom;
    public InputField inFLineWidth;
    public InputField inFTextHgt;
    public InputField inWSScale;
    public InputField inOff1;
    public InputField inOff2;
    public InputField inEx;
    public InputField inEy;
    public InputField inMAngle;
    public InputField inMirJoint;
    public InputField inModOff1;
    public InputField inModOff2;
    public InputField inModEx;
    public InputField inModEy;
    public InputField inModMAngle;
    public InputField inMMove;
    public InputField inMRotate;
    public InputField inLine;
    /// <summary>
    /// Split inputs. ckNSplit allows whole counts from 2 to 99, and ckSPercent allows any positive
    /// number.
    /// </summary>
    public InputField inNSplit;
    public InputField inPer;
    /// <summary>
    /// Rotate tool inputs: the joint number, how many times to rotate, and the angle.
    /// </summary>
    public InputField inRJoint;
    public InputField inNRot;
    public InputField inRAngle;
    /// <summary>
    /// Copy tool inputs. inDx2 to inDz2 hold the step distances and inNx to inNz the positive
    /// repeat counts.
    /// </summary>
    public InputField inDx2;
    public InputField inDy2;
    public InputField inDz2;
    public InputField inNx;
    public InputField inNy;
    public InputField inNz;
    /// <summary>
    /// Move tool inputs. inDx, inDy and inDz hold the displacement, and any number is accepted.
    /// </summary>
    public InputField inDx;
    public InputField inDy;
    public InputField inDz;
    public InputField inUpY;
    public InputField inModUpY;
    /// <summary>
    /// Mesh divisions. ckMeshN1 and ckMeshN2 require whole numbers of 1 or more.
    /// </summary>
    public InputField inN1;
    public InputField inN2;
    public InputField inMiscLoc;
    public InputField inMiscAngle;
    public InputField inMiscEx;
    public InputField inMiscEy;
    public InputField inModMiscLoc;
    public InputField inModMiscAngle;
    public InputField inModMiscEx;
    public InputField inModMiscEy;
    /// <summary>
    /// Joint coordinate inputs for the add and modify joint panels. Their validators put "0" back
    /// on unreadable text.
    /// </summary>
    public InputField inJx;
    public InputField inJy;
    public InputField inJz;
    public InputField inModJx;
    public InputField inModJy;
    public InputField inModJz;
    /// <summary>
    /// Text annotation inputs. The size must be a positive whole number and the angle any number.
    /// </summary>
    public InputField inFSize;
    public InputField inFAngle;
    public InputField inTxtContent;
    public InputField inModFSize;
    public InputField inModFAngle;
    public InputField inModTxtContent;
    /// <summary>
    /// Dimension style inputs. Their validators fall back to 350, 50 and 80, which differ from the
    /// 500, 50 and 100 that Start writes.
    /// </summary>
    public InputField inDimIn;
    public InputField inDimOut;
    public InputField inDimTxtLoc;
    public InputField inJDia;
    /// <summary>
    /// Shows the name of the current mode. SetMode0 writes "Mode = Normal", and each mode-starting
    /// handler writes its own name.
    /// </summary>
    public InputField inMode;

    /// <summary>
    /// True while the model is locked through LockorUnLock. Start sets it to false, and
    /// SetUnLockState clears it without calling View.
    /// </summary>
    public bool lockState;


    // Use this for initialization
    void Start()
    {

        // Each tool panel starts hidden, including the gizmo panel. Panels not listed here, such
        // as filePanel or the bolt and load panels, keep whatever visibility the scene gives them.
        aboutPanel.SetActive(false);
        splitPanel.SetActive(false);
        memberPanel.SetActive(false);
        measurePanel.SetActive(false);
        settingPanel.SetActive(false);
        gizmosPanel.SetActive(false);
        movePanel.SetActive(false);
        copyPanel.SetActive(false);
        rotatePanel.SetActive(false);
        mirrorPanel.SetActive(false);
        modMemberPanel.SetActive(false);
        modPlatePanel.SetActive(false);
        platePanel.SetActive(false);
        meshPanel.SetActive(false);
        miscPlatePanel.SetActive(false);
        modMiscPlatePanel.SetActive(false);
        jxyzPanel.SetActive(false);
        modJxyzPanel.SetActive(false);
        textPanel.SetActive(false);
        modTextPanel.SetActive(false);
        exportPanel.SetActive(false);
        colorPanel.SetActive(false);
        rebarPanel.SetActive(false);
        modBarPanel.SetActive(false);
        tiePanel.SetActive(false);
        modTiePanel.SetActive(false);
        offsetPanel.SetActive(false);
        usRebarPanel.SetActive(false);
        octagonPanel.SetActive(false);
        modOctagonPanel.SetActive(false);


        // Starting positions for the movable panels. They share the coordinate space of
        // Input.mousePosition because the drag handlers later overwrite them with the mouse
        // position.
        exportPanel.transform.position = new Vector2(350, 350);
        platePanel.transform.position = new Vector2(450, 500);
        settingPanel.transform.position = new Vector2(400, 400);
        measurePanel.transform.position = new Vector2(350, 300);
        memberPanel.transform.position = new Vector2(400, 400);
        modMemberPanel.transform.position = new Vector2(410, 410);
        rebarPanel.transform.position = new Vector2(300, 300);
        modBarPanel.transform.position = new Vector2(350, 350);
        colorPanel.transform.position = new Vector2(328, 590);
        tiePanel.transform.position = new Vector2(380, 380);
        modTiePanel.transform.position = new Vector2(280, 280);
        offsetPanel.transform.position = new Vector2(280, 280);
        usRebarPanel.transform.position = new Vector2(380, 380);
        octagonPanel.transform.position = new Vector2(280, 380);
        modOctagonPanel.transform.position = new Vector2(350, 380);
        miscPlatePanel.transform.position = new Vector2(350, 350);


        // Defaults are written without checking View.isUnit, so the size values are the millimetre
        // ones (3000 and 900 for the octagon, 10 and 25 for ties). The rebar diameter starts at 20
        // here, while clickRebar writes 25 when its panel opens.
        inDx5.text = "0";
        inDy5.text = "0";
        inDz5.text = "0";
        inOff1.text = "0";
        inOff2.text = "0";
        inEx.text = "0";
        inEy.text = "0";
        inMAngle.text = "0";
        inLSkew.text = "0";
        inRSkew.text = "0";
        inLSlope.text = "0";
        inRSlope.text = "0";
        inModLSkew.text = "0";
        inModRSkew.text = "0";
        inModLSlope.text = "0";
        inModRSlope.text = "0";
        // Joint numbers start at 1 because ckMirJoint and ckRJoint reject zero and negative
        // numbers.
        inMirJoint.text = "1";
        inModOff1.text = "0";
        inModOff2.text = "0";
        inModEx.text = "0";
        inModEy.text = "0";
        inModMAngle.text = "0";
        // Speed and gridline factors start at 1.0, the same value the setting handlers put back
        // after rejecting input.
        inMMove.text = "1.0";
        inMRotate.text = "1.0";
        inLine.text = "1.0";
        // The split count starts at 2, the lowest value ckNSplit allows. The percentage starts at
        // 0.3, while ckSPercent falls back to 0.25.
        inNSplit.text = "2";
        inPer.text = "0.3";
        inRJoint.text = "1";
        // Two rotations of 90 degrees by default. ckNRot falls back to a count of 1, not 2.
        inNRot.text = "2";
        inRAngle.text = "90";
        inDx2.text = "0";
        // Copy and move both default to a step of 1000 along Y and zero along X and Z. The copy
        // counts start at 1.
        inDy2.text = "1000";
        inDz2.text = "0";
        inNx.text = "1";
        inNy.text = "1";
        inNz.text = "1";
        inDx.text = "0";
        inDy.text = "1000";
        inDz.text = "0";
        inModUpY.text = "0";
        inModPLOff1.text = "0";
        inModPLOff2.text = "0";
        inModPLOff3.text = "0";
        inModPLOff4.text = "0";
        inUpY.text = "0";
        inPLOff1.text = "0";
        inPLOff2.text = "0";
        inPLOff3.text = "0";
        inPLOff4.text = "0";
        inN1.text = "1";
        inN2.text = "1";
        inMiscLoc.text = "0";
        inMiscAngle.text = "0";
        inMiscEx.text = "0";
        inMiscEy.text = "0";
        inMiscAnglex.text = "0";
        inMiscAnglez.text = "0";
        inModMiscLoc.text = "0";
        inModMiscAngle.text = "0";
        inModMiscEx.text = "0";
        inModMiscEy.text = "0";
        inModMiscAnglex.text = "0";
        inModMiscAnglez.text = "0";
        inJx.text = "0.0";
        inJy.text = "0.0";
        inJz.text = "0.0";
        inModJx.text = "0.0";
        inModJy.text = "0.0";
        inModJz.text = "0.0";
        // Font size "8" matches the fallback used by ckFontSize and ckModFontSize.
        inFSize.text = "8";
        inFAngle.text = "0";
        inTxtContent.text = "text input";
        inModFSize.text = "8";
        inModFAngle.text = "0";
        inModTxtContent.text = "text input";
        // Dimension defaults. The extension line starts at 500 and the text offset at 100, while
        // ckDimIn and ckDimTxtLoc fall back to 350 and 80.
        inDimIn.text = "500";
        inDimOut.text = "50";
        inDimTxtLoc.text = "100";
        // Joint diameter starts at 50.0, while ckJDia falls back to 60.0.
        inJDia.text = "50.0";
        inFLineWidth.text = "1.0";
        inFTextHgt.text = "1.0";
        inWSScale.text = "1.0";
        inMZoom.text = "1.0";
        // Bar hook angles and lengths start at zero, which is inside the 0 to 180 range ckBarHKA1
        // and ckBarHKA2 allow.
        inBardb.text = "20";
        inBarAngle.text = "0";
        inBarHKA1.text = "0";
        inBarHKA2.text = "0";
        inBarHKL1.text = "0";
        inBarHKL2.text = "0";
        inModBarDia.text = "20";
        inModBarAngle.text = "0";
        inModHKA1.text = "0";
        inModHKA2.text = "0";
        inModHKL1.text = "0";
        inModHKL2.text = "0";
        inModExt1.text = "0";
        inModExt2.text = "0";
        // Tie diameters 10 and 25 are the millimetre defaults. clickTie and clickModTie write 0.4
        // and 1 instead when View.isUnit is false.
        inTiedb.text = "10";
        inTieMaxdb.text = "25";
        inModTiedb.text = "10";
        inModTieMaxdb.text = "25";
        // Offset repeat count 1 is the lowest value ckOffsetNum keeps.
        inOffsetAngle.text = "0";
        inOffsetValue.text = "0";
        inOffsetNum.text = "1";
        inOctAngle.text = "0";
        inOctRadius.text = "3000";
        inOctThick.text = "900";
        inModOctAngle.text = "0";
        inModOctRadius.text = "3000";
        inModOctThick.text = "900";

        // The cope and block lists are sized from View.NCopeTypes. That count must already be set
        // when this Start runs, because the lists are filled once here and again only when the
        // member panels open.
        popListLCopeB();
        popListLCopeT();
        popListRCopeT();
        popListRCopeB();
        popListLBlockN();
        popListLBlockP();
        popListRBlockN();
        popListRBlockP();

        popListModLCopeB();
        popListModLCopeT();
        popListModRCopeT();
        popListModRCopeB();
        popListModLBlockN();
        popListModLBlockP();
        popListModRBlockN();
        popListModRBlockP();


        // Section, plate type and misc plate type lists read View.NSections, View.SShape,
        // View.NPLTypes and View.NMiscPLTypes. These must hold their values before this point.
        popListSType();
        popListModSType();
        popListPLType();
        popListModPLType();
        popListMiscPLType();

        // popListShape also calls popListDesignation, so Commons must already be able to read the
        // section tables for the nation currently selected.
        popListShape();

        // SetMiscColor runs before the list is set to 70, so the colour it paints on bnMiscColor
        // comes from the value the list holds right after being refilled. The same order is used
        // for the plate and member lists below.
        popListMiscColor();
        SetMiscColor();
        listMiscColor.value = 70;
        popListModMiscColor();
        SetModMiscColor();
        listModMiscColor.value = 70;
        popListPLColor();
        SetPlateColor();
        popListModPLColor();
        SetModPlateColor();
        // Plate colour index 68 is also the fallback SetPlateColor and SetModPlateColor switch to
        // on a clash.
        listPLColor.value = 68;
        listModPLColor.value = 68;
        popListMColor();
        SetMemberColor();
        popListModMColor();
        SetModMemberColor();
        // Member colour index 9 is the same fallback SetMemberColor and SetModMemberColor use.
        listMColor.value = 9;
        listModMColor.value = 9;
        // For bars, ties and octagons the value is set before the Set*Color call, so the button
        // colour matches the chosen index from the start.
        popListBarMatType();
        popListBarColor();
        listBarColor.value = 34;
        SetBarColor();
        popListModMatBar();
        popListModBarColor();
        listModBarColor.value = 34;
        SetModBarColor();
        popListTieColor();
        listTieColor.value = 32;
        SetTieColor();
        popListModMatTie();
        popListModTieColor();
        listModTieColor.value = 32;
        SetModTieColor();
        // The octagon lists start at colour index 9. On a clash SetOctColor and SetModOctColor
        // fall back to 34, not 9.
        popListMatTypeOct();
        popListOctColor();
        listOctColor.value = 9;
        SetOctColor();
        popListModMatTypeOct();
        popListModOctColor();
        listModOctColor.value = 9;
        SetModOctColor();

        // The model starts unlocked, matching whatever sprite the scene gives bnLock.
        lockState = false;
    }
    /// <summary>
    /// Relabels every unit caption in one pass from View.isUnit: true gives "mm" and false gives
    /// "in.". Only captions change; numbers already typed are not converted. settingUnit calls this
    /// after it changes isUnit.
    /// </summary>
    void SetUnit0()
    {
        // Looks up View by the camera's name on each call instead of caching it, the same way
        // every handler in this class does.
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        if (cs.isUnit == true)
        {
            // Millimetre branch. Each caption listed in the inch branch is set here too, so
            // switching back and forth leaves no caption with the other unit.
            mDx5.text = "mm";
            mDy5.text = "mm";
            mDz5.text = "mm";
            txtmx.text = "mm";
            txtmy.text = "mm";
            txtmz.text = "mm";
            txtmd.text = "mm";
            txtmOff1.text = "mm";
            txtmOff2.text = "mm";
            txtmEx.text = "mm";
            txtmEy.text = "mm";
            txtmDx.text = "mm";
            txtmDy.text = "mm";
            txtmDz.text = "mm";
            txtmcDx.text = "mm";
            txtmcDy.text = "mm";
            txtmcDz.text = "mm";
            txtmdOff1.text = "mm";
            txtmdOff2.text = "mm";
            txtmdEx.text = "mm";
            txtmdEy.text = "mm";
            txtmdUpY.text = "mm";
            txtmModPLOff1.text = "mm";
            txtmModPLOff2.text = "mm";
            txtmModPLOff3.text = "mm";
            txtmModPLOff4.text = "mm";
            txtUpY.text = "mm";
            txtmPLOff1.text = "mm";
            txtmPLOff2.text = "mm";
            txtmPLOff3.text = "mm";
            txtmPLOff4.text = "mm";
            txtmMiscEx.text = "mm";
            txtmMiscEy.text = "mm";
            txtmMiscLoc.text = "mm";
            txtmModMiscEx.text = "mm";
            txtmModMiscEy.text = "mm";
            txtmModMiscLoc.text = "mm";
            txtmJx.text = "mm";
            txtmJy.text = "mm";
            txtmJz.text = "mm";
            txtmModJx.text = "mm";
            txtmModJy.text = "mm";
            txtmModJz.text = "mm";
            txtmdb.text = "mm";
            txtmHKL1.text = "mm";
            txtmHKL2.text = "mm";
            txtmdDia.text = "mm";
            txtmdHKL1.text = "mm";
            txtmdHKL2.text = "mm";
            txtmdExt1.text = "mm";
            txtmdExt2.text = "mm";
            txtmTiedb.text = "mm";
            txtmTieMaxdb.text = "mm";
            txtmdTiedb.text = "mm";
            txtmdTieMaxdb.text = "mm";
            txtmOffset.text = "mm";
            txtmOctRadius.text = "mm";
            txtmOctThick.text = "mm";
            txtmModOctRadius.text = "mm";
            txtmModOctThick.text = "mm";


        }
        else
        {

            // Inch branch. It must stay in step with the millimetre branch, or a caption will keep
            // the old unit after a switch.
            mDx5.text = "in.";
            mDy5.text = "in.";
            mDz5.text = "in.";
            txtmx.text = "in.";
            txtmy.text = "in.";
            txtmz.text = "in.";
            txtmd.text = "in.";
            txtmOff1.text = "in.";
            txtmOff2.text = "in.";
            txtmEx.text = "in.";
            txtmEy.text = "in.";
            txtmDx.text = "in.";
            txtmDy.text = "in.";
            txtmDz.text = "in.";
            txtmcDx.text = "in.";
            txtmcDy.text = "in.";
            txtmcDz.text = "in.";
            txtmdOff1.text = "in.";
            txtmdOff2.text = "in.";
            txtmdEx.text = "in.";
            txtmdEy.text = "in.";
            txtmdUpY.text = "in.";
            txtmModPLOff1.text = "in.";
            txtmModPLOff2.text = "in.";
            txtmModPLOff3.text = "in.";
            txtmModPLOff4.text = "in.";
            txtUpY.text = "in.";
            txtmPLOff1.text = "in.";
            txtmPLOff2.text = "in.";
            txtmPLOff3.text = "in.";
            txtmPLOff4.text = "in.";
            txtmMiscEx.text = "in.";
            txtmMiscEy.text = "in.";
            txtmMiscLoc.text = "in.";
            txtmModMiscEx.text = "in.";
            txtmModMiscEy.text = "in.";
            txtmModMiscLoc.text = "in.";
            txtmJx.text = "in.";
            txtmJy.text = "in.";
            txtmJz.text = "in.";
            txtmModJx.text = "in.";
            txtmModJy.text = "in.";
            txtmModJz.text = "in.";
            txtmdb.text = "in.";
            txtmHKL1.text = "in.";
            txtmHKL2.text = "in.";
            txtmdDia.text = "in.";
            txtmdHKL1.text = "in.";
            txtmdHKL2.text = "in.";
            txtmdExt1.text = "in.";
            txtmdExt2.text = "in.";
            txtmTiedb.text = "in.";
            txtmTieMaxdb.text = "in.";
            txtmdTiedb.text = "in.";
            txtmdTieMaxdb.text = "in.";
            txtmOffset.text = "in.";
            txtmOctRadius.text = "in.";
            txtmOctThick.text = "in.";
            txtmModOctRadius.text = "in.";
            txtmModOctThick.text = "in.";
        }

    }
    
    /// <summary>
    /// Shows only the member inputs that apply to the section type chosen in listSType. The type
    /// code comes from View.SType. Every dropdown it hides is set back to index 0 so a hidden
    /// control cannot carry a cope or block choice into the new member. Hidden skew and slope text
    /// fields are only hidden; their text is kept.
    /// </summary>
    public void SetMNormal()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int tagnum;
        // The dropdown index is used directly into View.SType. popListSType fills the dropdown
        // from View.SShape in the same order, so SType and SShape must line up index by index and
        // hold at least NSections entries.
        tagnum = listSType.value;

        // The block captions are first put back to their left and right side wording. The HSS and
        // L branches then replace them, so captions from an earlier section type do not remain.
        txtLBlockN.text = "Left Side Block at End 1:";
        txtLBlockP.text = "Right Side Block at End 1:";
        txtRBlockN.text = "Left Side Block at End 2:";
        txtRBlockP.text = "Right Side Block at End 2:";

        // "W": every skew, slope, cope and block control is shown.
        if (cs.SType[tagnum] == "W")
        {
            inLSkew.gameObject.SetActive(true);
            txtLSkew.gameObject.SetActive(true);
            inRSkew.gameObject.SetActive(true);
            txtRSkew.gameObject.SetActive(true);
            inLSlope.gameObject.SetActive(true);
            txtLSlope.gameObject.SetActive(true);
            inRSlope.gameObject.SetActive(true);
            txtRSlope.gameObject.SetActive(true);
            listLCopeT.gameObject.SetActive(true);
            txtLCopeT.gameObject.SetActive(true);
            listLCopeB.gameObject.SetActive(true);
            txtLCopeB.gameObject.SetActive(true);
            listRCopeT.gameObject.SetActive(true);
            txtRCopeT.gameObject.SetActive(true);
            listRCopeB.gameObject.SetActive(true);
            txtRCopeB.gameObject.SetActive(true);
            listLBlockN.gameObject.SetActive(true);
            txtLBlockN.gameObject.SetActive(true);
            listLBlockP.gameObject.SetActive(true);
            txtLBlockP.gameObject.SetActive(true);
            listRBlockN.gameObject.SetActive(true);
            txtRBlockN.gameObject.SetActive(true);
            listRBlockP.gameObject.SetActive(true);
            txtRBlockP.gameObject.SetActive(true);
        }
        else if (cs.SType[tagnum] == "C")
        {
            // "C": skew, slope, copes and the left side blocks at both ends are shown. The right
            // side block lists are hidden and set to 0.
            inLSkew.gameObject.SetActive(true);
            txtLSkew.gameObject.SetActive(true);
            inRSkew.gameObject.SetActive(true);
            txtRSkew.gameObject.SetActive(true);
            inLSlope.gameObject.SetActive(true);
            txtLSlope.gameObject.SetActive(true);
            inRSlope.gameObject.SetActive(true);
            txtRSlope.gameObject.SetActive(true);
            listLCopeT.gameObject.SetActive(true);
            txtLCopeT.gameObject.SetActive(true);
            listLCopeB.gameObject.SetActive(true);
            txtLCopeB.gameObject.SetActive(true);
            listRCopeT.gameObject.SetActive(true);
            txtRCopeT.gameObject.SetActive(true);
            listRCopeB.gameObject.SetActive(true);
            txtRCopeB.gameObject.SetActive(true);
            listLBlockN.gameObject.SetActive(true);
            txtLBlockN.gameObject.SetActive(true);
            listLBlockP.gameObject.SetActive(false);
            txtLBlockP.gameObject.SetActive(false);
            listLBlockP.value = 0;
            listRBlockN.gameObject.SetActive(true);
            txtRBlockN.gameObject.SetActive(true);
            listRBlockP.gameObject.SetActive(false);
            txtRBlockP.gameObject.SetActive(false);
            listRBlockP.value = 0;

        }
        else if (cs.SType[tagnum] == "HSS" || cs.SType[tagnum] == "R")
        {
            // "HSS" and "R" share the visible skew and slope inputs and the hidden copes. The
            // inner test below then decides what happens to the block lists.
            inLSkew.gameObject.SetActive(true);
            txtLSkew.gameObject.SetActive(true);
            inRSkew.gameObject.SetActive(true);
            txtRSkew.gameObject.SetActive(true);
            inLSlope.gameObject.SetActive(true);
            txtLSlope.gameObject.SetActive(true);
            inRSlope.gameObject.SetActive(true);
            txtRSlope.gameObject.SetActive(true);
            listLCopeT.gameObject.SetActive(false);
            txtLCopeT.gameObject.SetActive(false);
            listLCopeT.value = 0;
            listLCopeB.gameObject.SetActive(false);
            txtLCopeB.gameObject.SetActive(false);
            listLCopeB.value = 0;
            listRCopeT.gameObject.SetActive(false);
            txtRCopeT.gameObject.SetActive(false);
            listRCopeT.value = 0;
            listRCopeB.gameObject.SetActive(false);
            txtRCopeB.gameObject.SetActive(false);
            listRCopeB.value = 0;

            // HSS keeps all four block lists but relabels them as horizontal and vertical side
            // cutouts.
            if (cs.SType[tagnum] == "HSS")
            {
                listLBlockN.gameObject.SetActive(true);
                txtLBlockN.gameObject.SetActive(true);
                listLBlockP.gameObject.SetActive(true);
                txtLBlockP.gameObject.SetActive(true);
                listRBlockN.gameObject.SetActive(true);
                txtRBlockN.gameObject.SetActive(true);
                listRBlockP.gameObject.SetActive(true);
                txtRBlockP.gameObject.SetActive(true);
                txtLBlockN.text = "Horizontal Side Cutout at End 1:";
                txtLBlockP.text = "Vertical Side Cutout at End 1:";
                txtRBlockN.text = "Horizontal Side Cutout at End 2:";
                txtRBlockP.text = "Vertical Side Cutout at End 2:";
            }
            else
            {
                // "R" has no block controls, so all four lists are hidden and set to 0.
                listLBlockN.gameObject.SetActive(false);
                txtLBlockN.gameObject.SetActive(false);
                listLBlockN.value = 0;
                listLBlockP.gameObject.SetActive(false);
                txtLBlockP.gameObject.SetActive(false);
                listLBlockP.value = 0;
                listRBlockN.gameObject.SetActive(false);
                txtRBlockN.gameObject.SetActive(false);
                listRBlockN.value = 0;
                listRBlockP.gameObject.SetActive(false);
                txtRBlockP.gameObject.SetActive(false);
                listRBlockP.value = 0;
            }
        }
        else if (cs.SType[tagnum] == "CY" || cs.SType[tagnum] == "P")
        {
            // "CY" and "P" keep only the slope inputs. Skew inputs are hidden with their text
            // kept, and every cope and block list is hidden and set to 0.
            inLSkew.gameObject.SetActive(false);
            txtLSkew.gameObject.SetActive(false);
            inRSkew.gameObject.SetActive(false);
            txtRSkew.gameObject.SetActive(false);
            inLSlope.gameObject.SetActive(true);
            txtLSlope.gameObject.SetActive(true);
            inRSlope.gameObject.SetActive(true);
            txtRSlope.gameObject.SetActive(true);
            listLCopeT.gameObject.SetActive(false);
            txtLCopeT.gameObject.SetActive(false);
            listLCopeT.value = 0;
            listLCopeB.gameObject.SetActive(false);
            txtLCopeB.gameObject.SetActive(false);
            listLCopeB.value = 0;
            listRCopeT.gameObject.SetActive(false);
            txtRCopeT.gameObject.SetActive(false);
            listRCopeT.value = 0;
            listRCopeB.gameObject.SetActive(false);
            txtRCopeB.gameObject.SetActive(false);
            listRCopeB.value = 0;
            listLBlockN.gameObject.SetActive(false);
            txtLBlockN.gameObject.SetActive(false);
            listLBlockN.value = 0;
            listRBlockN.gameObject.SetActive(false);
            txtRBlockN.gameObject.SetActive(false);
            listRBlockN.value = 0;
            listLBlockP.gameObject.SetActive(false);
            txtLBlockP.gameObject.SetActive(false);
            listLBlockP.value = 0;
            listRBlockP.gameObject.SetActive(false);
            txtRBlockP.gameObject.SetActive(false);
            listRBlockP.value = 0;
        }
        else if (cs.SType[tagnum] == "L")
        {
            // "L": captions become horizontal and vertical leg blocks, skew, slope and cope
            // controls are hidden, and the four block lists are shown.
            txtLBlockN.text = "Horizontal Leg Block at End 1:";
            txtLBlockP.text = "Vertical Leg Block at End 1:";
            txtRBlockN.text = "Horizontal Leg Block at End 2:";
            txtRBlockP.text = "Vertical Leg Block at End 2:";
            inLSkew.gameObject.SetActive(false);
            txtLSkew.gameObject.SetActive(false);
            inRSkew.gameObject.SetActive(false);
            txtRSkew.gameObject.SetActive(false);
            inLSlope.gameObject.SetActive(false);
            txtLSlope.gameObject.SetActive(false);
            inRSlope.gameObject.SetActive(false);
            txtRSlope.gameObject.SetActive(false);
            listLCopeT.gameObject.SetActive(false);
            txtLCopeT.gameObject.SetActive(false);
            listLCopeT.value = 0;
            listLCopeB.gameObject.SetActive(false);
            txtLCopeB.gameObject.SetActive(false);
            listLCopeB.value = 0;
            listRCopeT.gameObject.SetActive(false);
            txtRCopeT.gameObject.SetActive(false);
            listRCopeT.value = 0;
            listRCopeB.gameObject.SetActive(false);
            txtRCopeB.gameObject.SetActive(false);
            listRCopeB.value = 0;
            listLBlockN.gameObject.SetActive(true);
            txtLBlockN.gameObject.SetActive(true);
            listLBlockP.gameObject.SetActive(true);
            txtLBlockP.gameObject.SetActive(true);
            listRBlockN.gameObject.SetActive(true);
            txtRBlockN.gameObject.SetActive(true);
            listRBlockP.gameObject.SetActive(true);
            txtRBlockP.gameObject.SetActive(true);
        }

        else
        {
            // Any other type code hides every optional control and sets every cope and block list
            // to 0, leaving only the common member inputs.
            inLSkew.gameObject.SetActive(false);
            txtLSkew.gameObject.SetActive(false);
            inRSkew.gameObject.SetActive(false);
            txtRSkew.gameObject.SetActive(false);
            inLSlope.gameObject.SetActive(false);
            txtLSlope.gameObject.SetActive(false);
            inRSlope.gameObject.SetActive(false);
            txtRSlope.gameObject.SetActive(false);
            listLCopeT.gameObject.SetActive(false);
            txtLCopeT.gameObject.SetActive(false);
            listLCopeT.value = 0;
            listLCopeB.gameObject.SetActive(false);
            txtLCopeB.gameObject.SetActive(false);
            listLCopeB.value = 0;
            listRCopeT.gameObject.SetActive(false);
            txtRCopeT.gameObject.SetActive(false);
            listRCopeT.value = 0;
            listRCopeB.gameObject.SetActive(false);
            txtRCopeB.gameObject.SetActive(false);
            listRCopeB.value = 0;
            listLBlockN.gameObject.SetActive(false);
            txtLBlockN.gameObject.SetActive(false);
            listLBlockN.value = 0;
            listLBlockP.gameObject.SetActive(false);
            txtLBlockP.gameObject.SetActive(false);
            listLBlockP.value = 0;
            listRBlockN.gameObject.SetActive(false);
            txtRBlockN.gameObject.SetActive(false);
            listRBlockN.value = 0;
            listRBlockP.gameObject.SetActive(false);
            txtRBlockP.gameObject.SetActive(false);
            listRBlockP.value = 0;
        }

        cs = null;
    }
    

    /// <summary>
    /// Same rules as SetMNormal, applied to the modify-member panel's controls and driven by
    /// listModSType. A change to which controls a section type shows must be made in both methods
    /// to keep the add and modify panels alike.
    /// </summary>
    public void SetModMNormal()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int tagnum;
        // The index into View.SType comes from listModSType, which popListModSType fills from
        // View.SShape in the same order.
        tagnum = listModSType.value;

        // The captions are put back first so the HSS or L wording from an earlier selection does
        // not remain.
        txtModLBlockN.text = "Left Side Block at End 1:";
        txtModLBlockP.text = "Right Side Block at End 1:";
        txtModRBlockN.text = "Left Side Block at End 2:";
        txtModRBlockP.text = "Right Side Block at End 2:";

        // "W": all modify controls are shown.
        if (cs.SType[tagnum] == "W")
        {
            inModLSkew.gameObject.SetActive(true);
            txtModLSkew.gameObject.SetActive(true);
            inModRSkew.gameObject.SetActive(true);
            txtModRSkew.gameObject.SetActive(true);
            inModLSlope.gameObject.SetActive(true);
            txtModLSlope.gameObject.SetActive(true);
            inModRSlope.gameObject.SetActive(true);
            txtModRSlope.gameObject.SetActive(true);
            listModLCopeT.gameObject.SetActive(true);
            txtModLCopeT.gameObject.SetActive(true);
            listModLCopeB.gameObject.SetActive(true);
            txtModLCopeB.gameObject.SetActive(true);
            listModRCopeT.gameObject.SetActive(true);
            txtModRCopeT.gameObject.SetActive(true);
            listModRCopeB.gameObject.SetActive(true);
            txtModRCopeB.gameObject.SetActive(true);
            listModLBlockN.gameObject.SetActive(true);
            txtModLBlockN.gameObject.SetActive(true);
            listModLBlockP.gameObject.SetActive(true);
            txtModLBlockP.gameObject.SetActive(true);
            listModRBlockN.gameObject.SetActive(true);
            txtModRBlockN.gameObject.SetActive(true);
            listModRBlockP.gameObject.SetActive(true);
            txtModRBlockP.gameObject.SetActive(true);
        }
        else if (cs.SType[tagnum] == "C")
        {
            // "C": the right side block lists are hidden and set to 0. Everything else is shown.
            inModLSkew.gameObject.SetActive(true);
            txtModLSkew.gameObject.SetActive(true);
            inModRSkew.gameObject.SetActive(true);
            txtModRSkew.gameObject.SetActive(true);
            inModLSlope.gameObject.SetActive(true);
            txtModLSlope.gameObject.SetActive(true);
            inModRSlope.gameObject.SetActive(true);
            txtModRSlope.gameObject.SetActive(true);
            listModLCopeT.gameObject.SetActive(true);
            txtModLCopeT.gameObject.SetActive(true);
            listModLCopeB.gameObject.SetActive(true);
            txtModLCopeB.gameObject.SetActive(true);
            listModRCopeT.gameObject.SetActive(true);
            txtModRCopeT.gameObject.SetActive(true);
            listModRCopeB.gameObject.SetActive(true);
            txtModRCopeB.gameObject.SetActive(true);
            listModLBlockN.gameObject.SetActive(true);
            txtModLBlockN.gameObject.SetActive(true);
            listModLBlockP.gameObject.SetActive(false);
            txtModLBlockP.gameObject.SetActive(false);
            listModLBlockP.value = 0;
            listModRBlockN.gameObject.SetActive(true);
            txtModRBlockN.gameObject.SetActive(true);
            listModRBlockP.gameObject.SetActive(false);
            txtModRBlockP.gameObject.SetActive(false);
            listModRBlockP.value = 0;

        }
        else if (cs.SType[tagnum] == "HSS" || cs.SType[tagnum] == "R")
        {
            // "HSS" and "R": copes are hidden and set to 0. The inner test decides the block
            // lists.
            inModLSkew.gameObject.SetActive(true);
            txtModLSkew.gameObject.SetActive(true);
            inModRSkew.gameObject.SetActive(true);
            txtModRSkew.gameObject.SetActive(true);
            inModLSlope.gameObject.SetActive(true);
            txtModLSlope.gameObject.SetActive(true);
            inModRSlope.gameObject.SetActive(true);
            txtModRSlope.gameObject.SetActive(true);
            listModLCopeT.gameObject.SetActive(false);
            txtModLCopeT.gameObject.SetActive(false);
            listModLCopeT.value = 0;
            listModLCopeB.gameObject.SetActive(false);
            txtModLCopeB.gameObject.SetActive(false);
            listModLCopeB.value = 0;
            listModRCopeT.gameObject.SetActive(false);
            txtModRCopeT.gameObject.SetActive(false);
            listModRCopeT.value = 0;
            listModRCopeB.gameObject.SetActive(false);
            txtModRCopeB.gameObject.SetActive(false);
            listModRCopeB.value = 0;

            // HSS relabels the block lists as horizontal and vertical side cutouts and shows them.
            if (cs.SType[tagnum] == "HSS")
            {
                listModLBlockN.gameObject.SetActive(true);
                txtModLBlockN.gameObject.SetActive(true);
                listModLBlockP.gameObject.SetActive(true);
                txtModLBlockP.gameObject.SetActive(true);
                listModRBlockN.gameObject.SetActive(true);
                txtModRBlockN.gameObject.SetActive(true);
                listModRBlockP.gameObject.SetActive(true);
                txtModRBlockP.gameObject.SetActive(true);
                txtModLBlockN.text = "Horizontal Side Cutout at End 1:";
                txtModLBlockP.text = "Vertical Side Cutout at End 1:";
                txtModRBlockN.text = "Horizontal Side Cutout at End 2:";
                txtModRBlockP.text = "Vertical Side Cutout at End 2:";
            }
            else
            {
                // "R": all block lists are hidden and set to 0.
                listModLBlockN.gameObject.SetActive(false);
                txtModLBlockN.gameObject.SetActive(false);
                listModLBlockN.value = 0;
                listModLBlockP.gameObject.SetActive(false);
                txtModLBlockP.gameObject.SetActive(false);
                listModLBlockP.value = 0;
                listModRBlockN.gameObject.SetActive(false);
                txtModRBlockN.gameObject.SetActive(false);
                listModRBlockN.value = 0;
                listModRBlockP.gameObject.SetActive(false);
                txtModRBlockP.gameObject.SetActive(false);
                listModRBlockP.value = 0;
            }
        }
        else if (cs.SType[tagnum] == "CY" || cs.SType[tagnum] == "P")
        {
            // "CY" and "P": only the slope inputs remain visible.
            inModLSkew.gameObject.SetActive(false);
            txtModLSkew.gameObject.SetActive(false);
            inModRSkew.gameObject.SetActive(false);
            txtModRSkew.gameObject.SetActive(false);
            inModLSlope.gameObject.SetActive(true);
            txtModLSlope.gameObject.SetActive(true);
            inModRSlope.gameObject.SetActive(true);
            txtModRSlope.gameObject.SetActive(true);
            listModLCopeT.gameObject.SetActive(false);
            txtModLCopeT.gameObject.SetActive(false);
            listModLCopeT.value = 0;
            listModLCopeB.gameObject.SetActive(false);
            txtModLCopeB.gameObject.SetActive(false);
            listModLCopeB.value = 0;
            listModRCopeT.gameObject.SetActive(false);
            txtModRCopeT.gameObject.SetActive(false);
            listModRCopeT.value = 0;
            listModRCopeB.gameObject.SetActive(false);
            txtModRCopeB.gameObject.SetActive(false);
            listModRCopeB.value = 0;
            listModLBlockN.gameObject.SetActive(false);
            txtModLBlockN.gameObject.SetActive(false);
            listModLBlockN.value = 0;
            listModRBlockN.gameObject.SetActive(false);
            txtModRBlockN.gameObject.SetActive(false);
            listModRBlockN.value = 0;
            listModLBlockP.gameObject.SetActive(false);
            txtModLBlockP.gameObject.SetActive(false);
            listModLBlockP.value = 0;
            listModRBlockP.gameObject.SetActive(false);
            txtModRBlockP.gameObject.SetActive(false);
            listModRBlockP.value = 0;
        }
        else if (cs.SType[tagnum] == "L")
        {
            // "L": leg-block captions, with only the four block lists shown.
            txtModLBlockN.text = "Horizontal Leg Block at End 1:";
            txtModLBlockP.text = "Vertical Leg Block at End 1:";
            txtModRBlockN.text = "Horizontal Leg Block at End 2:";
            txtModRBlockP.text = "Vertical Leg Block at End 2:";
            inModLSkew.gameObject.SetActive(false);
            txtModLSkew.gameObject.SetActive(false);
            inModRSkew.gameObject.SetActive(false);
            txtModRSkew.gameObject.SetActive(false);
            inModLSlope.gameObject.SetActive(false);
            txtModLSlope.gameObject.SetActive(false);
            inModRSlope.gameObject.SetActive(false);
            txtModRSlope.gameObject.SetActive(false);
            listModLCopeT.gameObject.SetActive(false);
            txtModLCopeT.gameObject.SetActive(false);
            listModLCopeT.value = 0;
            listModLCopeB.gameObject.SetActive(false);
            txtModLCopeB.gameObject.SetActive(false);
            listModLCopeB.value = 0;
            listModRCopeT.gameObject.SetActive(false);
            txtModRCopeT.gameObject.SetActive(false);
            listModRCopeT.value = 0;
            listModRCopeB.gameObject.SetActive(false);
            txtModRCopeB.gameObject.SetActive(false);
            listModRCopeB.value = 0;
            listModLBlockN.gameObject.SetActive(true);
            txtModLBlockN.gameObject.SetActive(true);
            listModLBlockP.gameObject.SetActive(true);
            txtModLBlockP.gameObject.SetActive(true);
            listModRBlockN.gameObject.SetActive(true);
            txtModRBlockN.gameObject.SetActive(true);
            listModRBlockP.gameObject.SetActive(true);
            txtModRBlockP.gameObject.SetActive(true);
        }

        else
        {
            // Unknown type code: every optional control is hidden and its list set to 0.
            inModLSkew.gameObject.SetActive(false);
            txtModLSkew.gameObject.SetActive(false);
            inModRSkew.gameObject.SetActive(false);
            txtModRSkew.gameObject.SetActive(false);
            inModLSlope.gameObject.SetActive(false);
            txtModLSlope.gameObject.SetActive(false);
            inModRSlope.gameObject.SetActive(false);
            txtModRSlope.gameObject.SetActive(false);
            listModLCopeT.gameObject.SetActive(false);
            txtModLCopeT.gameObject.SetActive(false);
            listModLCopeT.value = 0;
            listModLCopeB.gameObject.SetActive(false);
            txtModLCopeB.gameObject.SetActive(false);
            listModLCopeB.value = 0;
            listModRCopeT.gameObject.SetActive(false);
            txtModRCopeT.gameObject.SetActive(false);
            listModRCopeT.value = 0;
            listModRCopeB.gameObject.SetActive(false);
            txtModRCopeB.gameObject.SetActive(false);
            listModRCopeB.value = 0;
            listModLBlockN.gameObject.SetActive(false);
            txtModLBlockN.gameObject.SetActive(false);
            listModLBlockN.value = 0;
            listModLBlockP.gameObject.SetActive(false);
            txtModLBlockP.gameObject.SetActive(false);
            listModLBlockP.value = 0;
            listModRBlockN.gameObject.SetActive(false);
            txtModRBlockN.gameObject.SetActive(false);
            listModRBlockN.value = 0;
            listModRBlockP.gameObject.SetActive(false);
            txtModRBlockP.gameObject.SetActive(false);
            listModRBlockP.value = 0;
        }

        cs = null;
    }

    /// <summary>
    /// Opens the modify-octagon panel, filled from the current selection, or closes it if it is
    /// already open. The mode is left unchanged, unlike clickOctagon.
    /// </summary>
    public void clickModOctagon()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        ModifyObject ss = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        if (modOctagonPanel.activeSelf == false)
        {
            modOctagonPanel.SetActive(true);
            // Unit-dependent size defaults are written before ReadInfoSelOct runs, so any value
            // that call writes replaces them.
            if (cs.isUnit == true)
            {
                inModOctRadius.text = "3000";
                inModOctThick.text = "900";
            }
            else
            {
                inModOctRadius.text = "120";
                inModOctThick.text = "30";
            }
            // The material list is rebuilt from View.NMats before the selection is read, so it
            // lists the current materials when ReadInfoSelOct runs.
            popListModMatTypeOct();
            ss.ReadInfoSelOct();
        }
        else
        {
            modOctagonPanel.SetActive(false);
        }

        cs = null;
        ss = null;
    }

    /// <summary>
    /// Toggles the modify-tie panel. On opening it writes unit-dependent diameter defaults,
    /// rebuilds the material list and then asks ModifyObject to read the selected tie.
    /// </summary>
    public void clickModTie()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        ModifyObject ss = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        if (modTiePanel.activeSelf == false)
        {
            modTiePanel.SetActive(true);
            // 10 and 25 are the millimetre defaults, and 0.4 and 1 the inch ones. ckModTiedb and
            // ckModTieMaxdb use the same pairs.
            if (cs.isUnit == true)
            {
                inModTiedb.text = "10";
                inModTieMaxdb.text = "25";
            }
            else
            {
                inModTiedb.text = "0.4";
                inModTieMaxdb.text = "1";
            }
            popListModMatTie();
            ss.ReadInfoSelTie();
        }
        else
        {
            modTiePanel.SetActive(false);
        }

        cs = null;
        ss = null;
    }

    /// <summary>
    /// Toggles the modify-rebar panel. On opening it writes the diameter default for the current
    /// unit, rebuilds the material list, then has ModifyObject read the selected bar.
    /// </summary>
    public void clickModRebar()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        ModifyObject ss = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        if (modBarPanel.activeSelf == false)
        {
            modBarPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inModBarDia.text = "25";
            }
            else
            {
                inModBarDia.text = "1";
            }
            popListModMatBar();
            ss.ReadInfoSelRebar();
        }
        else
        {
            modBarPanel.SetActive(false);
        }

        cs = null;
        ss = null;
    }

    /// <summary>
    /// Plain toggle for the US rebar panel. It does not touch the mode, the selection or any field.
    /// </summary>
    public void clickUSRebar()
    {

        if (usRebarPanel.activeSelf == false)
        {
            usRebarPanel.SetActive(true);
        }
        else
        {
            usRebarPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Plain toggle for the about panel.
    /// </summary>
    public void clickAbout()
    {

        if (aboutPanel.activeSelf == false)
        {
            aboutPanel.SetActive(true);
        }
        else
        {
            aboutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Plain toggle for the offset panel. Its inputs are checked by ckOffsetAngle, ckOffsetValue
    /// and ckOffsetNum.
    /// </summary>
    public void clickOffset()
    {

        if (offsetPanel.activeSelf == false)
        {
            offsetPanel.SetActive(true);
        }
        else
        {
            offsetPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Plain toggle for the export panel.
    /// </summary>
    public void clickExport()
    {

        if (exportPanel.activeSelf == false)
        {
            exportPanel.SetActive(true);
        }
        else
        {
            exportPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the text panel and starts text placement mode, or closes it and returns to normal
    /// mode.
    /// </summary>
    public void clickText()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        // SetMode0 runs first on every click, so any command in progress is dropped whether the
        // panel opens or closes.
        SetMode0();


        if (textPanel.activeSelf == false)
        {
            textPanel.SetActive(true);
            // opMode 5 is the text placement mode. The prompt asks the user to hold left Shift
            // while locating the text.
            cs.opMode = 5;
            message0.text = "[Add Text] Locate (hold left SHIFT)  the text :";
        }
        else
        {
            textPanel.SetActive(false);
            // Closing puts opMode back to 0 and clears the prompt. inMode keeps the "Mode =
            // Normal" text SetMode0 just wrote.
            cs.opMode = 0;
            message0.text = "";
        }
        cs = null;
    }

    /// <summary>
    /// Opens the octagon panel in octagon placement mode (opMode 10) with unit-dependent sizes and
    /// a fresh material list, or closes it and returns to normal mode.
    /// </summary>
    public void clickOctagon()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        SetMode0();


        if (octagonPanel.activeSelf == false)
        {
            octagonPanel.SetActive(true);
            popListMatTypeOct();
            // On opening, the sizes are overwritten with the defaults for the current unit, so
            // values typed during an earlier use are not kept.
            if (cs.isUnit == true)
            {
                inOctRadius.text = "3000";
                inOctThick.text = "900";
            }
            else
            {
                inOctRadius.text = "120";
                inOctThick.text = "30";
            }
            message0.text = "[Add Octagon] Pick the Joint as Lower Center of Octagon: ";
            inMode.text = "Mode = Add Octagon Foundation";
            cs.opMode = 10;
        }
        else
        {
            octagonPanel.SetActive(false);
            message0.text = "";
            inMode.text = "Mode = Normal ";
            cs.opMode = 0;
        }


        cs = null;
    }

    /// <summary>
    /// Opens the rebar panel in rebar mode (opMode 8) after rebuilding the material list and
    /// writing the diameter default (25 in millimetres, 1 in inches), or closes it and returns to
    /// mode 0.
    /// </summary>
    public void clickRebar()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        SetMode0();


        if (rebarPanel.activeSelf == false)
        {
            rebarPanel.SetActive(true);
            popListBarMatType();
            if (cs.isUnit == true)
            {
                inBardb.text = "25";
            }
            else
            {
                inBardb.text = "1";
            }
            inMode.text = "Mode = Add Rebar";
            message0.text = "[Add Rebar] pick the first joint: ";
            cs.opMode = 8;
        }
        else
        {
            rebarPanel.SetActive(false);
            message0.text = "";
            inMode.text = "Mode = Normal ";
            cs.opMode = 0;
        }


        cs = null;
    }

    /// <summary>
    /// Opens the stirrup panel in stirrup mode (opMode 9) with unit-dependent diameter defaults and
    /// the tie material list, or closes it and returns to mode 0.
    /// </summary>
    public void clickTie()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        SetMode0();


        if (tiePanel.activeSelf == false)
        {
            tiePanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inTiedb.text = "10";
                inTieMaxdb.text = "25";
            }
            else
            {
                inTiedb.text = "0.4";
                inTieMaxdb.text = "1";
            }
            // popListMatTypeTie is called only here, so the tie material list is empty until this
            // panel is opened once.
            popListMatTypeTie();
            inMode.text = "Mode = Add Stirrup";
            message0.text = "[Add Stirrup] pick the first point: ";
            cs.opMode = 9;
        }
        else
        {
            tiePanel.SetActive(false);
            message0.text = "";
            inMode.text = "Mode = Normal ";
            cs.opMode = 0;
        }


        cs = null;
    }

    /// <summary>
    /// Plain toggle for the colour panel.
    /// </summary>
    public void clickColor()
    {

        if (colorPanel.activeSelf == false)
        {
            colorPanel.SetActive(true);
        }
        else
        {
            colorPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the modify-text panel. ModifyObject is looked up only on opening, where
    /// ReadInfoSelText fills the panel from the selection.
    /// </summary>
    public void clickModText()
    {
        if (modTextPanel.activeSelf == false)
        {
            ModifyObject ss = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
            modTextPanel.SetActive(true);
            ss.ReadInfoSelText();
        }
        else
        {
            modTextPanel.SetActive(false);
        }

    }

    /// <summary>
    /// Opens the member panel in member mode (opMode 2) or closes it and returns to mode 0.
    /// </summary>
    public void clickMember()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        SetMode0();

        if (memberPanel.activeSelf == false)
        {
            memberPanel.SetActive(true);

            // ClickSelNone clears the selection tool (listSelect 0) and calls SetMode0 again. The
            // section and cope lists are then rebuilt so they match View's current counts.
            ClickSelNone();
            popListSType();
            popListLCopeB();
            popListLCopeT();
            popListRCopeT();
            popListRCopeB();
            popListLBlockN();
            popListLBlockP();
            popListRBlockN();
            popListRBlockP();
            inMode.text = "Mode = Add Member";
            message0.text = "[Add Member] pick the first joint: ";
            cs.opMode = 2;
        }
        else
        {
            memberPanel.SetActive(false);
            message0.text = "";
            inMode.text = "Mode = Normal ";
            cs.opMode = 0;
        }


        cs = null;
    }


    /// <summary>
    /// Opens the plate panel in plate mode (opMode 4) after clearing the selection tool and
    /// rebuilding the plate type list, or closes it and returns to mode 0.
    /// </summary>
    public void clickPlate()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        SetMode0();


        if (platePanel.activeSelf == false)
        {
            platePanel.SetActive(true);
            ClickSelNone();
            popListPLType();
            inMode.text = "Mode = Add Plate";
            message0.text = "[Add Plate] pick the first joint: ";
            cs.opMode = 4;
        }
        else
        {
            platePanel.SetActive(false);
            message0.text = "";
            inMode.text = "Mode = Normal ";
            cs.opMode = 0;
        }


        cs = null;
    }

    /// <summary>
    /// Starts a measurement or a dimension, depending on listView. Both use opMode 3; only the
    /// panel and the mode text differ.
    /// </summary>
    public void clickMeasure()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        SetMode0();

        // With listView at 0 the click toggles the measurement panel. Opening starts mode 3 and
        // closing returns to mode 0.
        if (listView.value == 0)
        {
            if (measurePanel.activeSelf == false)
            {
                measurePanel.SetActive(true);
                inMode.text = "Mode = Measurement ";
                message0.text = "[Measure] pick the first joint: ";
                cs.opMode = 3;
            }
            else
            {
                measurePanel.SetActive(false);
                message0.text = "";
                cs.opMode = 0;
                inMode.text = "Mode = Normal ";
            }
        }
        else
        {            
            // With any other view the click always starts dimension mode and opens no panel.
            // Clicking again restarts it instead of leaving it.
            inMode.text = "Mode = Dimension ";
            message0.text = "[Dimension] pick the first joint: ";
            cs.opMode = 3;
        }


        cs = null;
       
    }

    /// <summary>
    /// Plain toggle for the settings panel that holds the speed, gridline, line width, text height
    /// and weld symbol scale inputs.
    /// </summary>
    public void clickSetting()
    {
        if (settingPanel.activeSelf == false)
        {
            settingPanel.SetActive(true);
        }
        else
        {
            settingPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Plain toggle for the gizmo panel.
    /// </summary>
    public void clickGizmos()
    {
        if (gizmosPanel.activeSelf == false)
        {
            gizmosPanel.SetActive(true);
        }
        else
        {
            gizmosPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Plain toggle for the move panel. Unlike the add tools, it leaves the mode and selection as
    /// they are.
    /// </summary>
    public void clickMove()
    {
        if (movePanel.activeSelf == false)
        {
            movePanel.SetActive(true);
        }
        else
        {
            movePanel.SetActive(false);
        }
    }

    /// <summary>
    /// Plain toggle for the copy panel.
    /// </summary>
    public void clickCopy()
    {
        if (copyPanel.activeSelf == false)
        {
            copyPanel.SetActive(true);
        }
        else
        {

            copyPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Plain toggle for the rotate panel.
    /// </summary>
    public void clickRotate()
    {
        if (rotatePanel.activeSelf == false)
        {
            rotatePanel.SetActive(true);
        }
        else
        {
            rotatePanel.SetActive(false);
        }
    }

    /// <summary>
    /// Plain toggle for the mirror panel.
    /// </summary>
    public void clickMirror()
    {
        if (mirrorPanel.activeSelf == false)
        {
            mirrorPanel.SetActive(true);
        }
        else
        {
            mirrorPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles View's material panel. Opening switches the mouse to drag mode first, because
    /// matPanelDrag moves the panel only when View.listPan is 2.
    /// </summary>
    public void clickMat()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        if (cs.matPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.matPanel.SetActive(true);            
        }
        else
        {
            // Closing leaves the mouse in drag mode; the earlier tool is not put back.
            cs.matPanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Same as clickMat for View's section panel: drag mode is switched on before it opens so
    /// sectPanelDrag can move it.
    /// </summary>
    public void clickSect()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        if (cs.sectPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.sectPanel.SetActive(true);
        }
        else
        {
            cs.sectPanel.SetActive(false);
        }

        cs = null;
    }

    public void clickSplit()
    {
        if (splitPanel.activeSelf == false)
        {
            splitPanel.SetActive(true);
            SplitSetUp();
        }
        else
        {
            splitPanel.SetActive(false);
        }
    }

    public void clickMesh()
    {
        if (meshPanel.activeSelf == false)
        {
            meshPanel.SetActive(true);
        }
        else
        {
            meshPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles View's cope type panel. Opening switches to drag mode so CopeTypePanelDrag can move
    /// it.
    /// </summary>
    public void clickCopeType()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        if (cs.CopeTypePanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.CopeTypePanel.SetActive(true);
        }
        else
        {
            cs.CopeTypePanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles View's plate type panel. Opening switches to drag mode for pLTypePanelDrag.
    /// </summary>
    public void clickPLType()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        if (cs.pLTypePanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.pLTypePanel.SetActive(true);
        }
        else
        {
            cs.pLTypePanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles View's misc plate type panel. Opening switches to drag mode for miscPLTypePanelDrag.
    /// </summary>
    public void clickMiscPLType()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        if (cs.miscPLTypePanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.miscPLTypePanel.SetActive(true);
        }
        else
        {
            cs.miscPLTypePanel.SetActive(false);
        }

        cs = null;
    }

    

    /// <summary>
    /// Toggles View's force panel. Opening switches to drag mode for forcePanelDrag.
    /// </summary>
    public void clickForcePanel()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        if (cs.forcePanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.forcePanel.SetActive(true);
        }
        else
        {
            cs.forcePanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// The DYNA panels live on the DYNA component. As with View's panels, opening switches to drag
    /// mode, and the matching drag handler checks View.listPan.
    /// </summary>
    public void clickDYNAPointPanel()
    {
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs.dynaPointPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.dynaPointPanel.SetActive(true);
        }
        else
        {
            cs.dynaPointPanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles the DYNA load table panel, switching to drag mode on opening.
    /// </summary>
    public void clickDYNALoadTablePanel()
    {
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs.dynaLoadTablePanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.dynaLoadTablePanel.SetActive(true);
        }
        else
        {
            cs.dynaLoadTablePanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles the DYNA block panel, switching to drag mode on opening.
    /// </summary>
    public void clickDYNABlockPanel()
    {
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs.dynaBlockPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.dynaBlockPanel.SetActive(true);
        }
        else
        {
            cs.dynaBlockPanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles the DYNA side soil panel, switching to drag mode on opening.
    /// </summary>
    public void clickDYNASideSoilPanel()
    {
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs.dynaSideSoilPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.dynaSideSoilPanel.SetActive(true);
        }
        else
        {
            cs.dynaSideSoilPanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles the DYNA layer soil panel, switching to drag mode on opening.
    /// </summary>
    public void clickDYNALayerSoilPanel()
    {
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs.dynaLayerSoilPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.dynaLayerSoilPanel.SetActive(true);
        }
        else
        {
            cs.dynaLayerSoilPanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles the DYNA pile section panel, switching to drag mode on opening.
    /// </summary>
    public void clickDYNAPileSectionPanel()
    {
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs.dynaPileSectionPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.dynaPileSectionPanel.SetActive(true);
        }
        else
        {
            cs.dynaPileSectionPanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles the DYNA mass panel, switching to drag mode on opening.
    /// </summary>
    public void clickDYNAMassPanel()
    {
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs.dynaMassPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.dynaMassPanel.SetActive(true);
        }
        else
        {
            cs.dynaMassPanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// The pipe import panels live on the ImportPipe component. Each toggle switches to drag mode
    /// on opening so its drag handler can move the panel.
    /// </summary>
    public void clickPipeBLCPanel()
    {
        ImportPipe cs = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        if (cs.pipeBLCPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.pipeBLCPanel.SetActive(true);
        }
        else
        {
            cs.pipeBLCPanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles the pipe point panel, switching to drag mode on opening.
    /// </summary>
    public void clickPipePointPanel()
    {
        ImportPipe cs = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        if (cs.pipePointPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.pipePointPanel.SetActive(true);
        }
        else
        {
            cs.pipePointPanel.SetActive(false);
        }

        cs = null;
    }


    /// <summary>
    /// Toggles the pipe segment panel, switching to drag mode on opening.
    /// </summary>
    public void clickPipeSegmentPanel()
    {
        ImportPipe cs = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        if (cs.pipeSegmentPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.pipeSegmentPanel.SetActive(true);
        }
        else
        {
            cs.pipeSegmentPanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles the pipe restraint panel, switching to drag mode on opening.
    /// </summary>
    public void clickPipeRestraintPanel()
    {
        ImportPipe cs = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        if (cs.pipeRestraintPanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.pipeRestraintPanel.SetActive(true);
        }
        else
        {
            cs.pipeRestraintPanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Toggles the pipe force panel, switching to drag mode on opening.
    /// </summary>
    public void clickPipeForcePanel()
    {
        ImportPipe cs = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        if (cs.pipeForcePanel.activeSelf == false)
        {
            ClickMouseDrag();
            cs.pipeForcePanel.SetActive(true);
        }
        else
        {
            cs.pipeForcePanel.SetActive(false);
        }

        cs = null;
    }

    /// <summary>
    /// Opens or closes the misc plate panel. SetMode0 leaves opMode at 0 here; no placement mode is
    /// set and no prompt is written.
    /// </summary>
    public void clickMiscPlate()
    {
        SetMode0();

        if (miscPlatePanel.activeSelf == false)
        {
            // On opening, the selection tool is cleared and the misc plate type list is rebuilt
            // from View.NMiscPLTypes before the panel is shown.
            ClickSelNone();
            popListMiscPLType();
            miscPlatePanel.SetActive(true);
        }
        else
        {
            miscPlatePanel.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the modify misc plate panel. On opening, the type list is rebuilt before
    /// ReadInfoSelMiscPlate fills the panel from the selection.
    /// </summary>
    public void clickModMiscPlate()
    {
        ModifyObject ss = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        if (modMiscPlatePanel.activeSelf == false)
        {
            modMiscPlatePanel.SetActive(true);
            popListModMiscPLType();
            ss.ReadInfoSelMiscPlate();
        }
        else
        {
            modMiscPlatePanel.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the modify-member panel. Each list it shows is rebuilt from View's current counts
    /// before ReadInfoSelMember loads the selected member, so the member's indices fall within the
    /// new options.
    /// </summary>
    public void clickModMember()
    {
        ModifyObject ss = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        if (modMemberPanel.activeSelf == false)
        {
            modMemberPanel.SetActive(true);
            popListModSType();
            popListModLCopeB();
            popListModLCopeT();
            popListModRCopeT();
            popListModRCopeB();
            popListModLBlockN();
            popListModLBlockP();
            popListModRBlockN();
            popListModRBlockP();
            ss.ReadInfoSelMember();
        }
        else
        {
            modMemberPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the modify-plate panel, rebuilding the plate type list before ReadInfoSelPlate loads
    /// the selection.
    /// </summary>
    public void clickMoPlate()
    {
        ModifyObject ss = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        if (modPlatePanel.activeSelf == false)
        {
            modPlatePanel.SetActive(true);
            popListModPLType();
            ss.ReadInfoSelPlate();
        }
        else
        {
            modPlatePanel.SetActive(false);
        }
    }

    /// <summary>
    /// Common reset for mode changes. It sets View.opMode to 0, writes the normal mode text, clears
    /// the prompt and zeroes the four joint and three member indices on View. Most mode-starting
    /// handlers call it before setting their own mode.
    /// </summary>
    public void SetMode0()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        cs.opMode = 0;
        inMode.text = "Mode = Normal";
        message0.text = "";
        // The joint and member slots are zeroed together, so no index picked under the previous
        // mode stays in View for the next one.
        cs.iJoint1 = 0;
        cs.iJoint2 = 0;
        cs.iJoint3 = 0;
        cs.iJoint4 = 0;
        cs.iMember1 = 0;
        cs.iMember2 = 0;
        cs.iMember3 = 0;


    }

    /// <summary>
    /// Toggles the add-joint panel after resetting the mode. No pick mode is started.
    /// </summary>
    public void clickJxyzPanel()
    {
        SetMode0();


        if (jxyzPanel.activeSelf == false)
        {
            jxyzPanel.SetActive(true);
        }
        else
        {
            jxyzPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the modify-joint panel. Opening has ModifyObject read the selected joint into the
    /// inputs.
    /// </summary>
    public void clickModJxyzPanel()
    {
        ModifyObject ss = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        if (modJxyzPanel.activeSelf == false)
        {
            modJxyzPanel.SetActive(true);
            ss.ReadInfoSelJoint();
        }
        else
        {
            modJxyzPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Applies the unit dropdown. It sets View.isUnit, relabels this canvas, then has each
    /// connection, steel, DYNA and HSS component relabel its own UI.
    /// </summary>
    public void settingUnit()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        // Index 0 means millimetres (isUnit true); any other index means inches.
        if (listUnit.value > 0)
        {
            cs.isUnit = false;
        }
        else
        {
            cs.isUnit = true;
        }

        // isUnit is set before any SetUnit call, so each component reads the new unit when it
        // relabels.
        SetUnit0();

        // CanvasManager2 is found on a separate object named "CanvasManager"; every other
        // component below is on "Main Camera". Each of them must be present, or the chain stops at
        // the first missing one.
        GameObject.Find("CanvasManager").GetComponent<CanvasManager2>().SetUnit2();
        GameObject.Find("Main Camera").GetComponent<Stiffener>().SetUnit3();
        GameObject.Find("Main Camera").GetComponent<BoltMC>().SetUnit4();
        GameObject.Find("Main Camera").GetComponent<WeldMC>().SetUnit5();
        GameObject.Find("Main Camera").GetComponent<EndPL>().SetUnit6();
        GameObject.Find("Main Camera").GetComponent<ShearTab>().SetUnit7();
        GameObject.Find("Main Camera").GetComponent<SESTab>().SetUnit8();
        GameObject.Find("Main Camera").GetComponent<ClipAngle>().SetUnit9();
        GameObject.Find("Main Camera").GetComponent<CPSplice>().SetUnit10();
        GameObject.Find("Main Camera").GetComponent<EPSplice>().SetUnit11();
        GameObject.Find("Main Camera").GetComponent<BasePL>().SetUnit12();
        GameObject.Find("Main Camera").GetComponent<WrapPL>().SetUnit13();
        GameObject.Find("Main Camera").GetComponent<VBracing1>().SetUnit14();
        GameObject.Find("Main Camera").GetComponent<Chevron>().SetUnit15();
        GameObject.Find("Main Camera").GetComponent<SteelTools>().SetUnit16();
        GameObject.Find("Main Camera").GetComponent<Girt>().SetUnit17();
        GameObject.Find("Main Camera").GetComponent<Purlin>().SetUnit18();
        GameObject.Find("Main Camera").GetComponent<Diagonal>().SetUnit19();
        GameObject.Find("Main Camera").GetComponent<DYNA>().SetUnit();
        GameObject.Find("Main Camera").GetComponent<DYNASoil>().SetUnit();
        GameObject.Find("Main Camera").GetComponent<DYNAPile>().SetUnit();
        GameObject.Find("Main Camera").GetComponent<DYNARead>().SetUnit();
        GameObject.Find("Main Camera").GetComponent<HSSMC>().SetUnit();
        GameObject.Find("Main Camera").GetComponent<HSSTY>().SetUnit();
        GameObject.Find("Main Camera").GetComponent<HSSKN>().SetUnit();
        GameObject.Find("Main Camera").GetComponent<HSSKT>().SetUnit();

        cs = null;
    }

    /// <summary>
    /// Applies the mouse zoom speed. The text must parse as a number above zero. Otherwise the
    /// alert is shown, the field goes back to "1.0" and View keeps its old speed. Example: "2.5"
    /// sets fMZoomSpeed to 2.5; "0" or "abc" leaves it as it was.
    /// </summary>
    public void settingMZoom()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float aa2;

        // float.TryParse without a culture argument uses the current culture's number format.
        if (!float.TryParse(inMZoom.text, out aa2))
        {
            cs.txtAlert.text = "Input is not acceptable ";
            cs.AlertPanel.SetActive(true);
            aa2 = 1;
            inMZoom.text = "1.0";
            cs = null;
            return;
        }
        if (aa2 <= 0f)
        {
            cs.txtAlert.text = "Input is not acceptable ";
            cs.AlertPanel.SetActive(true);
            aa2 = 1;
            inMZoom.text = "1.0";
            cs = null;
            return;
        }
        // Only an accepted value reaches View; both rejection paths return before this line.
        cs.fMZoomSpeed = aa2;
        cs = null;
        return;
    }
    
    /// <summary>
    /// Same rule as settingMZoom for the mouse move speed: a number above zero goes to
    /// View.fMMoveSpeed, anything else raises the alert and puts "1.0" back.
    /// </summary>
    public void settingMMove()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float aa2;

        if (!float.TryParse(inMMove.text, out aa2))
        {
            cs.txtAlert.text = "Input for mouse moving speed is not acceptable ";
            cs.AlertPanel.SetActive(true);
            aa2 = 1;
            inMMove.text = "1.0";
            cs = null;
            return;
        }
        if (aa2 <= 0f)
        {
            cs.txtAlert.text = "Input for mouse moving speed is not acceptable ";
            cs.AlertPanel.SetActive(true);
            aa2 = 1;
            inMMove.text = "1.0";
            cs = null;
            return;
        }
        cs.fMMoveSpeed = aa2;
        cs = null;
        return;
    }

    /// <summary>
    /// Same rule for the mouse rotate speed, stored in View.fMRotateSpeed.
    /// </summary>
    public void settingMRotate()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float aa2;

        if (!float.TryParse(inMRotate.text, out aa2))
        {
            cs.txtAlert.text = "Input for mouse rotation speed is not acceptable ";
            cs.AlertPanel.SetActive(true);
            aa2 = 1;
            inMRotate.text = "1.0";
            cs = null;
            return;
        }
        if (aa2 <= 0f)
        {
            cs.txtAlert.text = "Input for mouse rotation speed is not acceptable ";
            cs.AlertPanel.SetActive(true);
            aa2 = 1;
            inMRotate.text = "1.0";
            cs = null;
            return;
        }
        cs.fMRotateSpeed = aa2;
        cs = null;
        return;
    }

    /// <summary>
    /// Applies the gridline length factor. An accepted value above zero is stored in
    /// View.fGridLine, and then all gridlines are redrawn so the new length shows at once.
    /// </summary>
    public void SettingGridLine()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float aa2;

        if (!float.TryParse(inLine.text, out aa2))
        {
            cs.txtAlert.text = "Input for gridline length factor is not acceptable ";
            cs.AlertPanel.SetActive(true);
            aa2 = 1;
            inLine.text = "1.0";
            cs = null;
            return;
        }
        if (aa2 <= 0f)
        {
            cs.txtAlert.text = "Input for gridline length factor is not acceptable ";
            cs.AlertPanel.SetActive(true);
            aa2 = 1;
            inLine.text = "1.0";
            cs = null;
            return;
        }
        cs.fGridLine = aa2;
        // The redraw happens only on the accepted path; a rejected value leaves the grid as drawn.
        GameObject.Find("Main Camera").GetComponent<DrawObject>().DrawAllGridlines(true);
        cs = null;
        return;
    }

    /// <summary>
    /// Applies the line width factor. A value above zero is stored in View.fLineWidth, then lines,
    /// dimensions and gridlines are redrawn with it. Example: "1.5" stores 1.5 and the status line
    /// reads "factor for line width = 1.5".
    /// </summary>
    public void SettingLineWidth()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float aa2;

        if (!float.TryParse(inFLineWidth.text, out aa2))
        {
            cs.txtAlert.text = "Input for line width factor is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inFLineWidth.text = "1.0";
            cs = null;
            return;
        }
        if (aa2 <= 0f)
        {
            cs.txtAlert.text = "Input for line width factor is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inFLineWidth.text = "1.0";
            cs = null;
            return;
        }
        cs.fLineWidth = aa2;
        // All three line-based layers are redrawn, because each of them draws with the width
        // factor.
        DrawObject dobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        dobj.DrawAllLines(true);
        dobj.DrawAllDimens(true);
        dobj.DrawAllGridlines(true);
        cs = null;
        message0.text = "factor for line width = " + aa2.ToString();
        return;
    }

    /// <summary>
    /// Applies the text height factor. A value above zero is stored in View.fTextHgt, then members,
    /// dimensions and weld symbols are redrawn, since all three draw text.
    /// </summary>
    public void SettingTextHgt()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float aa2;

        if (!float.TryParse(inFTextHgt.text, out aa2))
        {
            cs.txtAlert.text = "Input for text height factor is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inFTextHgt.text = "1.0";
            cs = null;
            return;
        }
        if (aa2 <= 0f)
        {
            cs.txtAlert.text = "Input for text height factor is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inFTextHgt.text = "1.0";
            cs = null;
            return;
        }
        cs.fTextHgt = aa2;

        DrawObject dobj = GameObject.Find("Main Camera").GetComponent<DrawObject >();

        dobj.DrawAllMembers(true);
        dobj.DrawAllDimens(true);
        dobj.DrawAllWSymbols(true);

        cs = null;
        return;
    }


    /// <summary>
    /// Applies the weld symbol scale. A value above zero goes to View.WSScale0 and weld symbols are
    /// redrawn; other input restores "1.0" with an alert.
    /// </summary>
    public void SettingWSScale()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float aa2;

        if (!float.TryParse(inWSScale.text, out aa2))
        {
            cs.txtAlert.text = "Input for weld symbol scale is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inWSScale.text = "1.0";
            cs = null;
            return;
        }
        if (aa2 <= 0f)
        {
            cs.txtAlert.text = "Input for weld symbol scale is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inWSScale.text = "1.0";
            cs = null;
            return;
        }
        cs.WSScale0 = aa2;
        GameObject.Find("Main Camera").GetComponent<DrawObject>().DrawAllWSymbols(true);
 

        cs = null;
        return;
    }

    /// <summary>
    /// Drag handler pattern used by every *PanelDrag method. The panel moves only while
    /// View.listPan is 2 (drag mode), and its transform position is set to the current mouse
    /// position, so the pivot follows the cursor.
    /// </summary>
    public void modOctagonPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modOctagonPanel.transform.position = Input.mousePosition;

        }
    }

    public void octagonPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            octagonPanel.transform.position = Input.mousePosition;

        }
    }

    public void usRebarPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            usRebarPanel.transform.position = Input.mousePosition;

        }
    }

    public void offsetPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            offsetPanel.transform.position = Input.mousePosition;

        }
    }

    public void modTiePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modTiePanel.transform.position = Input.mousePosition;

        }
    }

    public void tiePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            tiePanel.transform.position = Input.mousePosition;

        }
    }

    /// <summary>
    /// barTiePanel is moved here but is never opened or closed in this class.
    /// </summary>
    public void barTiePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            barTiePanel.transform.position = Input.mousePosition;

        }
    }

    public void rebarPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            rebarPanel.transform.position = Input.mousePosition;

        }
    }

    public void modBarPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modBarPanel.transform.position = Input.mousePosition;

        }
    }

    public void colorPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            colorPanel.transform.position = Input.mousePosition;

        }
    }

    /// <summary>
    /// selectPanel and panPanel can be moved in drag mode. Their visibility is not handled here.
    /// </summary>
    public void selectPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            selectPanel.transform.position = Input.mousePosition;

        }
    }

    public void panPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            panPanel.transform.position = Input.mousePosition;

        }
    }

    public void rolledPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            rolledPanel.transform.position = Input.mousePosition;

        }
    }

    public void aboutPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            aboutPanel.transform.position = Input.mousePosition;

        }
    }


    public void exportPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            exportPanel.transform.position = Input.mousePosition;

        }
    }

    public void textPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            textPanel.transform.position = Input.mousePosition;

        }
    }

    public void modTextPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modTextPanel.transform.position = Input.mousePosition;
        }
    }

    /// <summary>
    /// File, edit and modify panels follow the same drag rule; they move only in drag mode.
    /// </summary>
    public void filePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            filePanel.transform.position = Input.mousePosition;

        }
    }

    public void editPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            editPanel.transform.position = Input.mousePosition;

        }
    }

    public void modifyPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modifyPanel.transform.position = Input.mousePosition;

        }
    }

    public void memberPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            memberPanel.transform.position = Input.mousePosition;

        }
    }

    public void platePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            platePanel.transform.position = Input.mousePosition;

        }
    }

    public void zoomPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            zoomPanel.transform.position = Input.mousePosition;

        }
    }

    public void tablePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            tablePanel.transform.position = Input.mousePosition;

        }
    }

    public void layerPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            layerPanel.transform.position = Input.mousePosition;

        }
    }

    public void measurePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            measurePanel.transform.position = Input.mousePosition;

        }
    }

    public void settingPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            settingPanel.transform.position = Input.mousePosition;

        }
    }

    public void gizmosPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            gizmosPanel.transform.position = Input.mousePosition;

        }
    }

    public void movePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            movePanel.transform.position = Input.mousePosition;

        }
    }

    public void copyPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            copyPanel.transform.position = Input.mousePosition;

        }
    }

    public void rotatePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            rotatePanel.transform.position = Input.mousePosition;

        }
    }

    public void mirrorPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            mirrorPanel.transform.position = Input.mousePosition;

        }
    }



    /// <summary>
    /// For panels owned by View, the handler reads listPan and the panel from the same View
    /// instance.
    /// </summary>
    public void savePanelDrag()
    {
        View cs;

        cs = GameObject.Find("Main Camera").GetComponent<View>();

        if (cs.listPan == 2)
        {
            cs.savePanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    /// <summary>
    /// Moves View's material panel; clickMat switches to drag mode when it opens this panel.
    /// </summary>
    public void matPanelDrag()
    {
        View cs;

        cs = GameObject.Find("Main Camera").GetComponent<View>();

        if (cs.listPan == 2)
        {
            cs.matPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    public void sectPanelDrag()
    {
        View cs;

        cs = GameObject.Find("Main Camera").GetComponent<View>();

        if (cs.listPan == 2)
        {
            cs.sectPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    public void CopeTypePanelDrag()
    {
        View cs;

        cs = GameObject.Find("Main Camera").GetComponent<View>();

        if (cs.listPan == 2)
        {
            cs.CopeTypePanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    public void pLTypePanelDrag()
    {
        View cs;

        cs = GameObject.Find("Main Camera").GetComponent<View>();

        if (cs.listPan == 2)
        {
            cs.pLTypePanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    public void miscPLTypePanelDrag()
    {
        View cs;

        cs = GameObject.Find("Main Camera").GetComponent<View>();

        if (cs.listPan == 2)
        {
            cs.miscPLTypePanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }


    public void forcePanelDrag()
    {
        View cs;

        cs = GameObject.Find("Main Camera").GetComponent<View>();

        if (cs.listPan == 2)
        {
            cs.forcePanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    /// <summary>
    /// The mode check reads View.listPan while the panel comes from DYNA, so both components must
    /// be on "Main Camera".
    /// </summary>
    public void dynaPointPanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs1.listPan == 2)
        {
            cs.dynaPointPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    public void dynaSideSoilPanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs1.listPan == 2)
        {
            cs.dynaSideSoilPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    public void dynaLayerSoilPanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs1.listPan == 2)
        {
            cs.dynaLayerSoilPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }


    public void dynaPileSectionPanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs1.listPan == 2)
        {
            cs.dynaPileSectionPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    public void dynaBlockPanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs1.listPan == 2)
        {
            cs.dynaBlockPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    public void dynaLoadTablePanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs1.listPan == 2)
        {
            cs.dynaLoadTablePanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    public void dynaMassPanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        DYNA cs = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (cs1.listPan == 2)
        {
            cs.dynaMassPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    /// <summary>
    /// Pipe panels come from ImportPipe while the mode check reads View.listPan.
    /// </summary>
    public void pipeBLCPanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        ImportPipe cs = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        if (cs1.listPan == 2)
        {
            cs.pipeBLCPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }



    public void pipePointPanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        ImportPipe cs = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        if (cs1.listPan == 2)
        {
            cs.pipePointPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    



    public void pipeSegmentPanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        ImportPipe cs = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        if (cs1.listPan == 2)
        {
            cs.pipeSegmentPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }


    public void pipeRestraintPanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        ImportPipe cs = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        if (cs1.listPan == 2)
        {
            cs.pipeRestraintPanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }

    public void pipeForcePanelDrag()
    {
        View cs1 = GameObject.Find("Main Camera").GetComponent<View>();
        ImportPipe cs = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        if (cs1.listPan == 2)
        {
            cs.pipeForcePanel.transform.position = Input.mousePosition;

        }
        cs = null;
    }


    /// <summary>
    /// Moves the split panel in drag mode.
    /// </summary>
    public void splitPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            splitPanel.transform.position = Input.mousePosition;

        }
    }

    public void meshPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            meshPanel.transform.position = Input.mousePosition;

        }
    }

    public void modMemberPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modMemberPanel.transform.position = Input.mousePosition;

        }
    }

    public void modPlatePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modPlatePanel.transform.position = Input.mousePosition;

        }
    }

    public void miscPlatePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            miscPlatePanel.transform.position = Input.mousePosition;

        }
    }

    public void modMiscPlatePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modMiscPlatePanel.transform.position = Input.mousePosition;

        }
    }

    public void jxyzPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            jxyzPanel.transform.position = Input.mousePosition;

        }
    }

    /// <summary>
    /// Moves the modify-joint panel in drag mode.
    /// </summary>
    public void modJxyzPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            modJxyzPanel.transform.position = Input.mousePosition;

        }
    }

    /// <summary>
    /// Checks the mirror joint number. It must be a whole number of 1 or more; otherwise the alert
    /// is shown and "1" is put back. Example: "0" and "1.5" are both rejected, "7" is kept.
    /// </summary>
    public void ckMirJoint()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int jt;
        if (!int.TryParse(inMirJoint.text, out jt))
        {
            cs.txtAlert.text = "Input for joint tag number is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inMirJoint.text = "1";
            return;
        }
        // Parsed but non-positive numbers are turned away too, since joint numbers here start at
        // 1.
        if (jt <= 0)
        {
            cs.txtAlert.text = "Input for joint tag number is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inMirJoint.text = "1";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Same rule for the rotation centre joint: a whole number of 1 or more, otherwise "1" with an
    /// alert.
    /// </summary>
    public void ckRJoint()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int jt;
        if (!int.TryParse(inRJoint.text, out jt))
        {
            cs.txtAlert.text = "Input for joint tag number is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inRJoint.text = "1";
            return;
        }
        if (jt <= 0)
        {
            cs.txtAlert.text = "Input for joint tag number is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inRJoint.text = "1";
            return;
        }


        cs = null;
    }



    /// <summary>
    /// The rotation angle may be any number, negative or above 360. Only text that does not parse
    /// is replaced, with "0".
    /// </summary>
    public void ckRotAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float rt;
        if (!float.TryParse(inRAngle.text, out rt))
        {
            cs.txtAlert.text = "Input for rotation angle is not acceptable ";
            cs.AlertPanel.SetActive(true);
            rt = 0;
            inRAngle.text = "0";
            return;
        }


        cs = null;
    }

    /// <summary>
    /// The rotation count must be a whole number of 1 or more. The fallback is "1", not the "2"
    /// Start writes.
    /// </summary>
    public void ckNRot()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int nr;
        if (!int.TryParse(inNRot.text, out nr))
        {
            cs.txtAlert.text = "Input for number of rotation is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nr = 1;
            inNRot.text = "1";
            return;
        }
        if (nr <= 0)
        {
            cs.txtAlert.text = "Input for number of rotation is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nr = 1;
            inNRot.text = "1";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// The gizmo X coordinate only has to parse as a number. moveGizmos depends on this, since it
    /// uses float.Parse on the same field.
    /// </summary>
    public void ckDx5()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float xx;


        if (!float.TryParse(inDx5.text, out xx))
        {
            cs.txtAlert.text = "Input for X of gizmos is not acceptable ";
            cs.AlertPanel.SetActive(true);
            xx = 0;
            inDx5.text = "0";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// Gizmo Y coordinate; bad text becomes "0".
    /// </summary>
    public void ckDy5()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float yy;


        if (!float.TryParse(inDy5.text, out yy))
        {
            cs.txtAlert.text = "Input for Y of gizmos is not acceptable ";
            cs.AlertPanel.SetActive(true);
            yy = 0;
            inDy5.text = "0";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// Gizmo Z coordinate; bad text becomes "0".
    /// </summary>
    public void ckDz5()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float zz;


        if (!float.TryParse(inDz5.text, out zz))
        {
            cs.txtAlert.text = "Input for Z of gizmos is not acceptable ";
            cs.AlertPanel.SetActive(true);
            zz = 0;
            inDz5.text = "0";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// Copy step along X. Any number is allowed, including negatives; only unreadable text is
    /// replaced with "0".
    /// </summary>
    public void ckCopyDx()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float xx;


        if (!float.TryParse(inDx2.text, out xx))
        {
            cs.txtAlert.text = "Input for Dx is not acceptable ";
            cs.AlertPanel.SetActive(true);
            xx = 0;
            inDx2.text = "0";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// Copy step along Y; bad text becomes "0", even though Start writes 1000.
    /// </summary>
    public void ckCopyDy()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float yy;


        if (!float.TryParse(inDy2.text, out yy))
        {
            cs.txtAlert.text = "Input for Dy is not acceptable ";
            cs.AlertPanel.SetActive(true);
            yy = 0;
            inDy2.text = "0";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// Copy step along Z; bad text becomes "0".
    /// </summary>
    public void ckCopyDz()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float zz;

        if (!float.TryParse(inDz2.text, out zz))
        {
            cs.txtAlert.text = "Input for Dz is not acceptable ";
            cs.AlertPanel.SetActive(true);
            zz = 0;
            inDz2.text = "0";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// Copy count along X. It must be a whole number of 1 or more, with a fallback of "1".
    /// </summary>
    public void ckCopyNx()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int nn;


        if (!int.TryParse(inNx.text, out nn))
        {
            cs.txtAlert.text = "Input for Nx is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 1;
            inNx.text = "1";
            return;
        }
        if (nn <= 0)
        {
            cs.txtAlert.text = "Input for Nx is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 1;
            inNx.text = "1";
            return;
        }


        cs = null;
    }

    /// <summary>
    /// Copy count along Y: a whole number of 1 or more, fallback "1".
    /// </summary>
    public void ckCopyNy()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int nn;


        if (!int.TryParse(inNy.text, out nn))
        {
            cs.txtAlert.text = "Input for Ny is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 1;
            inNy.text = "1";
            return;
        }
        if (nn <= 0)
        {
            cs.txtAlert.text = "Input for Ny is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 1;
            inNy.text = "1";
            return;
        }


        cs = null;
    }

    /// <summary>
    /// Copy count along Z: a whole number of 1 or more, fallback "1".
    /// </summary>
    public void ckCopyNz()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int nn;


        if (!int.TryParse(inNz.text, out nn))
        {
            cs.txtAlert.text = "Input for Nz is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 1;
            inNz.text = "1";
            return;
        }
        if (nn <= 0)
        {
            cs.txtAlert.text = "Input for Nz is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 1;
            inNz.text = "1";
            return;
        }


        cs = null;
    }

    /// <summary>
    /// Move distance along X. Any number is allowed; unreadable text becomes "0".
    /// </summary>
    public void ckMoveDx()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float xx;


        if (!float.TryParse(inDx.text, out xx))
        {
            cs.txtAlert.text = "Input for Dx is not acceptable ";
            cs.AlertPanel.SetActive(true);
            xx = 0;
            inDx.text = "0";
            return;
        }


        cs = null;
    }



    /// <summary>
    /// Move distance along Y, same rule. The alert text here has a double space.
    /// </summary>
    public void ckMoveDy()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float yy;


        if (!float.TryParse(inDy.text, out yy))
        {
            cs.txtAlert.text = "Input  for Dy is not acceptable ";
            cs.AlertPanel.SetActive(true);
            yy = 0;
            inDy.text = "0";
            return;
        }


        cs = null;
    }



    /// <summary>
    /// Move distance along Z, same rule.
    /// </summary>
    public void ckMoveDz()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float zz;


        if (!float.TryParse(inDz.text, out zz))
        {
            cs.txtAlert.text = "Input for Dz is not acceptable ";
            cs.AlertPanel.SetActive(true);
            zz = 0;
            inDz.text = "0";
            return;
        }


        cs = null;
    }



    /// <summary>
    /// Split count. It must be a whole number from 2 to 99 inclusive; anything else goes back to
    /// "2" with an alert.
    /// </summary>
    public void ckNSplit()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int nn;


        if (!int.TryParse(inNSplit.text, out nn))
        {
            cs.txtAlert.text = "Input for split number is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 2;
            inNSplit.text = "2";
            return;
        }
        // Example: "1" and "100" fail this range test, "2" and "99" pass.
        if (nn < 2 || nn >= 100)
        {
            cs.txtAlert.text = "Input for split number is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 2;
            inNSplit.text = "2";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Split percentage. Any number above zero passes, including values of 1 or more. Unreadable or
    /// non-positive input becomes "0.25".
    /// </summary>
    public void ckSPercent()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float per;


        if (!float.TryParse(inPer.text, out per))
        {
            cs.txtAlert.text = "Input for percent is not acceptable ";
            cs.AlertPanel.SetActive(true);
            per = 0.25f;
            inPer.text = "0.25";
            return;
        }
        if (per <= 0)
        {
            cs.txtAlert.text = "Input for percent is not acceptable ";
            cs.AlertPanel.SetActive(true);
            per = 0.25f;
            inPer.text = "0.25";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Rebuilds the section dropdown from the first NSections names in View.SShape. Clearing first
    /// stops options from piling up across calls, and the option order fixes the index SetMNormal
    /// uses into View.SType.
    /// </summary>
    public void popListSType()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        // The array is sized from NSections, so SShape must hold at least that many names. With
        // NSections 0 the dropdown ends up empty.
        string[] aa3 = new string[cs.NSections];

        for (int i = 0; i < cs.NSections; i++)
        {
            aa3[i] = cs.SShape[i];

        }
        listSType.ClearOptions();
        List<string> items = new List<string>(aa3);
        listSType.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Same rebuild for the modify-member section dropdown, keeping its indices in step with
    /// View.SType for SetModMNormal.
    /// </summary>
    public void popListModSType()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NSections];

        for (int i = 0; i < cs.NSections; i++)
        {
            aa3[i] = cs.SShape[i];

        }
        listModSType.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModSType.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Cope lists get NCopeTypes + 1 options, labelled "0" to NCopeTypes, so index and label always
    /// match. Example: NCopeTypes 4 gives "0","1","2","3","4". Index 0 is the value SetModMNormal
    /// writes for a hidden list.
    /// </summary>
    public void popListModLCopeT()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();
 
        // The extra slot holds option "0", which the loop includes by running up to and including
        // NCopeTypes.
        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listModLCopeT.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModLCopeT.AddOptions(items);

        aa3 = null;
        cs = null;

    }


    /// <summary>
    /// Same 0 to NCopeTypes options for the end 1 bottom cope of the modify panel.
    /// </summary>
    public void popListModLCopeB()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listModLCopeB.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModLCopeB.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Same options for the end 2 top cope of the modify panel.
    /// </summary>
    public void popListModRCopeT()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listModRCopeT.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModRCopeT.AddOptions(items);

        aa3 = null;
        cs = null;

    }


    /// <summary>
    /// Same options for the end 2 bottom cope of the modify panel.
    /// </summary>
    public void popListModRCopeB()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listModRCopeB.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModRCopeB.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Block lists use the cope type count as well, so both kinds share the 0 to NCopeTypes
    /// numbering.
    /// </summary>
    public void popListModLBlockN()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listModLBlockN.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModLBlockN.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Same options for the right side block at end 1 of the modify panel.
    /// </summary>
    public void popListModLBlockP()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listModLBlockP.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModLBlockP.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Same options for the left side block at end 2 of the modify panel.
    /// </summary>
    public void popListModRBlockN()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listModRBlockN.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModRBlockN.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Same options for the right side block at end 2 of the modify panel.
    /// </summary>
    public void popListModRBlockP()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listModRBlockP.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModRBlockP.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Add-member panel version. clickMember rebuilds it each time the panel opens, so new cope
    /// types appear.
    /// </summary>
    public void popListLCopeT()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listLCopeT.ClearOptions();
        List<string> items = new List<string>(aa3);
        listLCopeT.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// End 1 bottom cope list for the add panel, options 0 to NCopeTypes.
    /// </summary>
    public void popListLCopeB()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listLCopeB.ClearOptions();
        List<string> items = new List<string>(aa3);
        listLCopeB.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// End 2 top cope list for the add panel.
    /// </summary>
    public void popListRCopeT()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listRCopeT.ClearOptions();
        List<string> items = new List<string>(aa3);
        listRCopeT.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// End 2 bottom cope list for the add panel.
    /// </summary>
    public void popListRCopeB()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listRCopeB.ClearOptions();
        List<string> items = new List<string>(aa3);
        listRCopeB.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// End 1 left side block list for the add panel.
    /// </summary>
    public void popListLBlockN()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listLBlockN.ClearOptions();
        List<string> items = new List<string>(aa3);
        listLBlockN.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// End 1 right side block list for the add panel.
    /// </summary>
    public void popListLBlockP()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listLBlockP.ClearOptions();
        List<string> items = new List<string>(aa3);
        listLBlockP.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// End 2 left side block list for the add panel.
    /// </summary>
    public void popListRBlockN()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listRBlockN.ClearOptions();
        List<string> items = new List<string>(aa3);
        listRBlockN.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// End 2 right side block list for the add panel.
    /// </summary>
    public void popListRBlockP()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NCopeTypes + 1];

        for (int i = 0; i <= cs.NCopeTypes; i++)
        {
            aa3[i] = i.ToString();

        }
        listRBlockP.ClearOptions();
        List<string> items = new List<string>(aa3);
        listRBlockP.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Plate type labels are one-based while the dropdown index is zero-based, so the option at
    /// index i reads i + 1. Example: NPLTypes 3 gives "1","2","3" at indices 0,1,2.
    /// </summary>
    public void popListPLType()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NPLTypes];

        for (int i = 0; i < cs.NPLTypes; i++)
        {
            aa3[i] = (i + 1).ToString();

        }
        listPLType.ClearOptions();
        List<string> items = new List<string>(aa3);
        listPLType.AddOptions(items);
        
        aa3 = null;
        cs = null;

    }


    /// <summary>
    /// Same one-based labels for the modify-plate type list.
    /// </summary>
    public void popListModPLType()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NPLTypes];

        for (int i = 0; i < cs.NPLTypes; i++)
        {
            aa3[i] = (i + 1).ToString();

        }
        listModPLType.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModPLType.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Vertical eccentricity for a new member. Any number is allowed, including negatives; only
    /// unreadable text becomes "0".
    /// </summary>
    public void ckUpY()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float yy;

        if (!float.TryParse(inUpY.text, out yy))
        {
            cs.txtAlert.text = " Eccen. Y is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inUpY.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Plate edge offsets are checked one side at a time. Each field takes any number and goes back
    /// to "0" on unreadable text. The alert names the side by its corner pair, 12 here.
    /// </summary>
    public void ckPLOff1()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ss;

        if (!float.TryParse(inPLOff1.text, out ss))
        {
            cs.txtAlert.text = " Plate offset at side 12 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inPLOff1.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Offset for side 23.
    /// </summary>
    public void ckPLOff2()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ss;

        if (!float.TryParse(inPLOff2.text, out ss))
        {
            cs.txtAlert.text = " Plate offset at side 23 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inPLOff2.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Offset for side 34, which the alert also names 13, covering a plate with three corners.
    /// </summary>
    public void ckPLOff3()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ss;

        if (!float.TryParse(inPLOff3.text, out ss))
        {
            cs.txtAlert.text = " Plate offset at side 34/13 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inPLOff3.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Offset for side 41.
    /// </summary>
    public void ckPLOff4()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ss;

        if (!float.TryParse(inPLOff4.text, out ss))
        {
            cs.txtAlert.text = " Plate offset at side 41 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inPLOff4.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel counterpart of ckUpY.
    /// </summary>
    public void ckModUpY()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float yy;

        if (!float.TryParse(inModUpY.text, out yy))
        {
            cs.txtAlert.text = " Eccen. Y is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModUpY.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel offset for side 12.
    /// </summary>
    public void ckModPLOff1()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ss;

        if (!float.TryParse(inModPLOff1.text, out ss))
        {
            cs.txtAlert.text = " Plate offset at side 12 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModPLOff1.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel offset for side 23.
    /// </summary>
    public void ckModPLOff2()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ss;

        if (!float.TryParse(inModPLOff2.text, out ss))
        {
            cs.txtAlert.text = " Plate offset at side 23 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModPLOff2.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel offset for side 34 or 13.
    /// </summary>
    public void ckModPLOff3()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ss;

        if (!float.TryParse(inModPLOff3.text, out ss))
        {
            cs.txtAlert.text = " Plate offset at side 34/13 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModPLOff3.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel offset for side 41.
    /// </summary>
    public void ckModPLOff4()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ss;

        if (!float.TryParse(inModPLOff4.text, out ss))
        {
            cs.txtAlert.text = " Plate offset at side 41 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModPLOff4.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel skew angle at end 1. No range is enforced, only that the text parses.
    /// </summary>
    public void ckModLSkew()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModLSkew.text, out skew))
        {
            cs.txtAlert.text = " skew angle at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModLSkew.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel skew angle at end 2.
    /// </summary>
    public void ckModRSkew()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModRSkew.text, out skew))
        {
            cs.txtAlert.text = " skew angle at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModRSkew.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel slope angle at end 1.
    /// </summary>
    public void ckModLSlope()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModLSlope.text, out skew))
        {
            cs.txtAlert.text = " slope angle at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModLSlope.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel slope angle at end 2.
    /// </summary>
    public void ckModRSlope()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModRSlope.text, out skew))
        {
            cs.txtAlert.text = " slope angle at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModRSlope.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel skew angle at end 1. Any number is allowed; unreadable text becomes "0".
    /// </summary>
    public void ckLSkew()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inLSkew.text, out skew))
        {
            cs.txtAlert.text = " skew angle at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inLSkew.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel skew angle at end 2.
    /// </summary>
    public void ckRSkew()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inRSkew.text, out skew))
        {
            cs.txtAlert.text = " skew angle at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inRSkew.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel slope angle at end 1.
    /// </summary>
    public void ckLSlope()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inLSlope.text, out skew))
        {
            cs.txtAlert.text = " slope angle at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inLSlope.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel slope angle at end 2.
    /// </summary>
    public void ckRSlope()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inRSlope.text, out skew))
        {
            cs.txtAlert.text = " slope angle at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inRSlope.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Offset at member end 1. Negative values are allowed; unreadable text becomes "0".
    /// </summary>
    public void ckOff1()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inOff1.text, out offside))
        {
            cs.txtAlert.text = " Offside at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inOff1.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Offset at member end 2.
    /// </summary>
    public void ckOff2()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inOff2.text, out offside))
        {
            cs.txtAlert.text = " Offside at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inOff2.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Eccentricity along the member's local x axis; any number passes.
    /// </summary>
    public void ckEccx()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ex;

        if (!float.TryParse(inEx.text, out ex))
        {
            cs.txtAlert.text = " Eccentricty in local x axis is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inEx.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Eccentricity along the local y axis; any number passes.
    /// </summary>
    public void ckEccy()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ey;

        if (!float.TryParse(inEy.text, out ey))
        {
            cs.txtAlert.text = " Eccentricty in local y axis is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inEy.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Member orientation angle. Any number passes, with no wrapping into 0 to 360.
    /// </summary>
    public void ckMAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float mangle;

        if (!float.TryParse(inMAngle.text, out mangle))
        {
            cs.txtAlert.text = " orientation angle is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inMAngle.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel offset at end 1.
    /// </summary>
    public void ckModOff1()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inModOff1.text, out offside))
        {
            cs.txtAlert.text = " Offside at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModOff1.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel offset at end 2.
    /// </summary>
    public void ckModOff2()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inModOff2.text, out offside))
        {
            cs.txtAlert.text = " Offside at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModOff2.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel local x eccentricity.
    /// </summary>
    public void ckModEccx()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ex;

        if (!float.TryParse(inModEx.text, out ex))
        {
            cs.txtAlert.text = " Eccentricty in local x axis is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModEx.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel local y eccentricity.
    /// </summary>
    public void ckModEccy()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ey;

        if (!float.TryParse(inModEy.text, out ey))
        {
            cs.txtAlert.text = " Eccentricty in local y axis is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModEy.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel orientation angle.
    /// </summary>
    public void ckModMAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float mangle;

        if (!float.TryParse(inModMAngle.text, out mangle))
        {
            cs.txtAlert.text = " orientation angle is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModMAngle.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Mesh division count N1. It must be a whole number of 1 or more; otherwise "1" with an alert.
    /// </summary>
    public void ckMeshN1()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int nn;


        if (!int.TryParse(inN1.text, out nn))
        {
            cs.txtAlert.text = "Input for N1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 1;
            inN1.text = "1";
            return;
        }
        if (nn <= 0)
        {
            cs.txtAlert.text = "Input for N1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 1;
            inN1.text = "1";
            return;
        }


        cs = null;
    }

    /// <summary>
    /// Mesh division count N2, same rule as N1.
    /// </summary>
    public void ckMeshN2()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int nn;


        if (!int.TryParse(inN2.text, out nn))
        {
            cs.txtAlert.text = "Input for N2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 1;
            inN2.text = "1";
            return;
        }
        if (nn <= 0)
        {
            cs.txtAlert.text = "Input for N2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            nn = 1;
            inN2.text = "1";
            return;
        }


        cs = null;
    }

    /// <summary>
    /// Chooses the split method's input. listSplit index 0 shows the split count and hides the
    /// percentage; any other index does the reverse. clickSplit calls this on opening so the panel
    /// matches the dropdown.
    /// </summary>
    public void SplitSetUp()
    {
        if (listSplit.value == 0)
        {
            inNSplit.gameObject.SetActive(true);
            txtNSplit.gameObject.SetActive(true);
            inPer.gameObject.SetActive(false);
            txtPer.gameObject.SetActive(false);
            return;
        }
        else
        {
            inNSplit.gameObject.SetActive(false);
            txtNSplit.gameObject.SetActive(false);
            inPer.gameObject.SetActive(true);
            txtPer.gameObject.SetActive(true);
            return;
        }


    }

    /// <summary>
    /// Misc plate location. Any number passes; unreadable text becomes "0".
    /// </summary>
    public void ckMiscLocation()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float soff;

        if (!float.TryParse(inMiscLoc.text, out soff))
        {
            cs.txtAlert.text = " location is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inMiscLoc.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Misc plate angle about local y; any number passes.
    /// </summary>
    public void ckMiscAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inMiscAngle.text, out offside))
        {
            cs.txtAlert.text = " orientation angle about local y is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inMiscAngle.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Misc plate angle about local x; any number passes.
    /// </summary>
    public void ckMiscAnglex()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inMiscAnglex.text, out offside))
        {
            cs.txtAlert.text = " orientation angle about local x is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inMiscAnglex.text = "0";
            return;
        }

        cs = null;
    }


    /// <summary>
    /// Misc plate angle about local z; any number passes.
    /// </summary>
    public void ckMiscAnglez()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inMiscAnglez.text, out offside))
        {
            cs.txtAlert.text = " orientation angle about local z is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inMiscAnglez.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Misc plate eccentricity along local x.
    /// </summary>
    public void ckMiscEx()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ex;

        if (!float.TryParse(inMiscEx.text, out ex))
        {
            cs.txtAlert.text = " Eccentricty in local x axis is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inMiscEx.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Misc plate eccentricity along local y.
    /// </summary>
    public void ckMiscEy()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ey;

        if (!float.TryParse(inMiscEy.text, out ey))
        {
            cs.txtAlert.text = " Eccentricty in local y axis is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inMiscEy.text = "0";
            return;
        }

        cs = null;
    }


    /// <summary>
    /// Modify-panel misc plate location.
    /// </summary>
    public void ckModMiscLocation()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float soff;

        if (!float.TryParse(inModMiscLoc.text, out soff))
        {
            cs.txtAlert.text = " location is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModMiscLoc.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel angle about local y.
    /// </summary>
    public void ckModMiscAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inModMiscAngle.text, out offside))
        {
            cs.txtAlert.text = " orientation angle about local y is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModMiscAngle.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel angle about local x.
    /// </summary>
    public void ckModMiscAnglex()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inModMiscAnglex.text, out offside))
        {
            cs.txtAlert.text = " orientation angle about local x is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModMiscAnglex.text = "0";
            return;
        }

        cs = null;
    }


    /// <summary>
    /// Modify-panel angle about local z.
    /// </summary>
    public void ckModMiscAnglez()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inModMiscAnglez.text, out offside))
        {
            cs.txtAlert.text = " orientation angle about local z is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModMiscAnglez.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel eccentricity along local x.
    /// </summary>
    public void ckModMiscEx()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ex;

        if (!float.TryParse(inModMiscEx.text, out ex))
        {
            cs.txtAlert.text = " Eccentricty in local x axis is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModMiscEx.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel eccentricity along local y.
    /// </summary>
    public void ckModMiscEy()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float ey;

        if (!float.TryParse(inModMiscEy.text, out ey))
        {
            cs.txtAlert.text = " Eccentricty in local y axis is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModMiscEy.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Material lists show the one-based number followed by View.MatTag in brackets. With NMats 2
    /// the options are "1 - (" + MatTag[0] + ")" and "2 - (" + MatTag[1] + ")". MatTag must hold at
    /// least NMats entries.
    /// </summary>
    public void popListModMatBar()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NMats];

        for (int i = 0; i < cs.NMats; i++)
        {
            aa3[i] = (i + 1).ToString() + " - (" + cs.MatTag[i] + ")";

        }
        listModMatBar.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModMatBar.AddOptions(items);

        aa3 = null;
        cs = null;


    }

    /// <summary>
    /// Bar material list for the add-rebar panel; clickRebar rebuilds it on each opening.
    /// </summary>
    public void popListBarMatType()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NMats];

        for (int i = 0; i < cs.NMats; i++)
        {
            aa3[i] = (i + 1).ToString() + " - (" + cs.MatTag[i] + ")";

        }
        listBarMatType.ClearOptions();
        List<string> items = new List<string>(aa3);
        listBarMatType.AddOptions(items);
        
        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Tie material list for the modify-tie panel; rebuilt by clickModTie before the selection is
    /// read.
    /// </summary>
    public void popListModMatTie()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NMats];

        for (int i = 0; i < cs.NMats; i++)
        {
            aa3[i] = (i + 1).ToString() + " - (" + cs.MatTag[i] + ")";

        }
        listModMatTie.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModMatTie.AddOptions(items);

        aa3 = null;
        cs = null;


    }

    /// <summary>
    /// Octagon material list for the modify panel; rebuilt by clickModOctagon.
    /// </summary>
    public void popListModMatTypeOct()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NMats];

        for (int i = 0; i < cs.NMats; i++)
        {
            aa3[i] = (i + 1).ToString() + " - (" + cs.MatTag[i] + ")";

        }
        listModMatTypeOct.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModMatTypeOct.AddOptions(items);

        aa3 = null;
        cs = null;


    }

    /// <summary>
    /// Octagon material list for the add panel; rebuilt by clickOctagon.
    /// </summary>
    public void popListMatTypeOct()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NMats];

        for (int i = 0; i < cs.NMats; i++)
        {
            aa3[i] = (i + 1).ToString() + " - (" + cs.MatTag[i] + ")";

        }
        listMatTypeOct.ClearOptions();
        List<string> items = new List<string>(aa3);
        listMatTypeOct.AddOptions(items);

        aa3 = null;
        cs = null;


    }

    /// <summary>
    /// Tie material list for the add-stirrup panel; only clickTie fills it.
    /// </summary>
    public void popListMatTypeTie()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NMats];

        for (int i = 0; i < cs.NMats; i++)
        {
            aa3[i] = (i + 1).ToString() + " - (" + cs.MatTag[i] + ")";

        }
        listMatTypeTie.ClearOptions();
        List<string> items = new List<string>(aa3);
        listMatTypeTie.AddOptions(items);
        
        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Misc plate types are labelled from 1 like plate types, so index i shows i + 1.
    /// </summary>
    public void popListMiscPLType()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NMiscPLTypes];

        for (int i = 0; i < cs.NMiscPLTypes; i++)
        {
            aa3[i] = (i + 1).ToString();

        }
        listMiscPLType.ClearOptions();
        List<string> items = new List<string>(aa3);
        listMiscPLType.AddOptions(items);

        cs = null;
        aa3 = null;
    }


    /// <summary>
    /// Modify-panel misc plate type list with the same one-based labels.
    /// </summary>
    public void popListModMiscPLType()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        string[] aa3 = new string[cs.NMiscPLTypes];

        for (int i = 0; i < cs.NMiscPLTypes; i++)
        {
            aa3[i] = (i + 1).ToString();

        }
        listModMiscPLType.ClearOptions();
        List<string> items = new List<string>(aa3);
        listModMiscPLType.AddOptions(items);

        aa3 = null;
        cs = null;

    }

    /// <summary>
    /// Joint X for a new joint; any number passes and unreadable text becomes "0".
    /// </summary>
    public void ckJx()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float abc;

        if (!float.TryParse(inJx.text, out abc))
        {
            cs.txtAlert.text = " X is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inJx.text = "0";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// Joint Y; same rule.
    /// </summary>
    public void ckJy()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float abc;

        if (!float.TryParse(inJy.text, out abc))
        {
            cs.txtAlert.text = " Y is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inJy.text = "0";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// Joint Z; same rule.
    /// </summary>
    public void ckJz()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float abc;

        if (!float.TryParse(inJz.text, out abc))
        {
            cs.txtAlert.text = " Z is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inJz.text = "0";
            return;
        }
    }

    /// <summary>
    /// Modify-joint X; same rule.
    /// </summary>
    public void ckModJx()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float abc;

        if (!float.TryParse(inModJx.text, out abc))
        {
            cs.txtAlert.text = " X is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModJx.text = "0";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// Modify-joint Y; same rule.
    /// </summary>
    public void ckModJy()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float abc;

        if (!float.TryParse(inModJy.text, out abc))
        {
            cs.txtAlert.text = " Y is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModJy.text = "0";
            return;
        }


        cs = null;
    }


    /// <summary>
    /// Modify-joint Z; same rule.
    /// </summary>
    public void ckModJz()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        float abc;

        if (!float.TryParse(inModJz.text, out abc))
        {
            cs.txtAlert.text = " Z is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModJz.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Text angle; any number passes.
    /// </summary>
    public void ckFontAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inFAngle.text, out offside))
        {
            cs.txtAlert.text = " Font angle is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inFAngle.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Text size must be a whole number of 1 or more. The starting 8 is replaced by TryParse's
    /// result, which is 0 on failure, so only the explicit fallbacks put "8" back.
    /// </summary>
    public void ckFontSize()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int isiz = 8;

        if (!int.TryParse(inFSize.text, out isiz))
        {
            cs.txtAlert.text = " Font size is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inFSize.text = "8";
            return;
        }
        if (isiz <= 0)
        {
            cs.txtAlert.text = " Font size is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inFSize.text = "8";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel text angle; any number passes.
    /// </summary>
    public void ckModFontAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float offside;

        if (!float.TryParse(inModFAngle.text, out offside))
        {
            cs.txtAlert.text = " Font angle is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModFAngle.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel text size, same rule as ckFontSize.
    /// </summary>
    public void ckModFontSize()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        int isiz = 8;

        if (!int.TryParse(inModFSize.text, out isiz))
        {
            cs.txtAlert.text = " Font size is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModFSize.text = "8";
            return;
        }
        if (isiz <= 0)
        {
            cs.txtAlert.text = " Font size is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModFSize.text = "8";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Extension line length. These dimension checks do not return after a parse failure. A failed
    /// parse leaves the value at 0, which passes the second test, so only the alert path runs.
    /// Negative numbers are reset to "350" with no alert. Example: "-5" becomes "350" silently.
    /// </summary>
    public void ckDimIn()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float dimin;

        if (!float.TryParse(inDimIn.text, out dimin))
        {
            cs.txtAlert.text = " length of extension line is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inDimIn.text = "350";
            
        }
        if (dimin < 0)
        {
            inDimIn.text = "350";
            
        }

        cs = null;
    }

    /// <summary>
    /// Extension beyond the dimension line: unreadable text gives an alert and "50", and a negative
    /// number becomes "50" silently.
    /// </summary>
    public void ckDimOut()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float dimout;

        if (!float.TryParse(inDimOut.text, out dimout))
        {
            cs.txtAlert.text = " extend beyond dim line is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inDimOut.text = "50";
            
        }
        if (dimout < 0)
        {
            inDimOut.text = "50";
            
        }

        cs = null;
    }


    /// <summary>
    /// Text distance from the dimension line: unreadable text gives an alert and "80", and a
    /// negative number becomes "80" silently.
    /// </summary>
    public void ckDimTxtLoc()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float dimtxt;

        if (!float.TryParse(inDimTxtLoc.text, out dimtxt))
        {
            cs.txtAlert.text = " text from dim line is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inDimTxtLoc.text = "80";
            
        }
        if (dimtxt < 0)
        {
            inDimTxtLoc.text = "80";
            
        }

        cs = null;
    }

    /// <summary>
    /// Offset angle must lie in 0 to 360 inclusive. A value outside that range is reset to "0"
    /// without an alert. Unreadable text raises the alert and also ends as "0".
    /// </summary>
    public void ckOffsetAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inOffsetAngle.text, out skew))
        {
            cs.txtAlert.text = " offset orientation angle is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inOffsetAngle.text = "0";
            
        }
        if (skew < 0 || skew > 360)
        {
            inOffsetAngle.text = "0";
            
        }

        cs = null;
    }

    /// <summary>
    /// Offset value must not be negative; a negative number is quietly reset to "0".
    /// </summary>
    public void ckOffsetValue()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inOffsetValue.text, out skew))
        {
            cs.txtAlert.text = " offset value is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inOffsetValue.text = "0";
            
        }
        if (skew < 0)
        {
            inOffsetValue.text = "0";
            
        }

        cs = null;
    }

    /// <summary>
    /// Repeat count is parsed as a float, so "2.5" passes. Zero or negative values are quietly
    /// reset to "1".
    /// </summary>
    public void ckOffsetNum()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inOffsetNum.text, out skew))
        {
            cs.txtAlert.text = " repeat number for offset is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inOffsetNum.text = "1";
            
        }
        if (skew <= 0)
        {
            inOffsetNum.text = "1";
            
        }

        cs = null;
    }

    /// <summary>
    /// Joint diameter must be above zero. Both a failed parse (value 0) and a non-positive number
    /// end with "60.0", the failed parse also raising the alert.
    /// </summary>
    public void ckJDia()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inJDia.text, out skew))
        {
            cs.txtAlert.text = "  diamater for joints is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inJDia.text = "60.0";
            
        }
        if (skew <= 0)
        {
            inJDia.text = "60.0";
            
        }

        cs = null;
    }


    /// <summary>
    /// Modify-panel rebar diameter. The fallback depends on View.isUnit: 25 in millimetres, 1 in
    /// inches. A failed parse leaves the value at 0, so it passes through both blocks and writes
    /// the same fallback twice.
    /// </summary>
    public void ckModBarDia()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModBarDia.text, out skew))
        {
            cs.txtAlert.text = " rebar diamater is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inModBarDia.text = "25";
            }
            else
            {
                inModBarDia.text = "1";
            }
        }
        if (skew <= 0)
        {
            if (cs.isUnit == true)
            {
                inModBarDia.text = "25";
            }
            else
            {
                inModBarDia.text = "1";
            }
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel bar angle must lie in 0 to 360; values outside are quietly reset to "0".
    /// </summary>
    public void ckModBarAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModBarAngle.text, out skew))
        {
            cs.txtAlert.text = " rebar orientation angle is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModBarAngle.text = "0";
        }
        if (skew < 0 || skew > 360)
        {
            inModBarAngle.text = "0";
        }

        cs = null;
    }

    /// <summary>
    /// Hook angle at end 1 is clamped to 0 to 180. Example: "-10" becomes "0" and "200" becomes
    /// "180", both without an alert. Only unreadable text raises it.
    /// </summary>
    public void ckModHKA1()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModHKA1.text, out skew))
        {
            cs.txtAlert.text = " hook angle at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModHKA1.text = "0";
        }
        if (skew < 0)
        {
            inModHKA1.text = "0";
        }
        if (skew > 180)
        {
            inModHKA1.text = "180";
        }

        cs = null;
    }

    /// <summary>
    /// Hook angle at end 2, clamped the same way to 0 to 180.
    /// </summary>
    public void ckModHKA2()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModHKA2.text, out skew))
        {
            cs.txtAlert.text = " hook angle at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModHKA2.text = "0";
        }
        if (skew < 0)
        {
            inModHKA2.text = "0";
        }
        if (skew > 180)
        {
            inModHKA2.text = "180";
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel stretch length at end 1. Any number passes, including negatives; unreadable
    /// text becomes "0".
    /// </summary>
    public void ckModExt1()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float aa7;
        if (!float.TryParse(inModExt1.text, out aa7))
        {
            cs.txtAlert.text = " Stretching length at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModExt1.text = "0";
            return;
        }

        cs = null;
    }

    /// <summary>
    /// Stretch length at end 2, same rule.
    /// </summary>
    public void ckModExt2()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float aa7;
        if (!float.TryParse(inModExt2.text, out aa7))
        {
            cs.txtAlert.text = " Stretching length at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModExt2.text = "0";
            return;
        }
 
        cs = null;
    }

    /// <summary>
    /// Modify-panel hook length at end 1 must not be negative; a negative value is quietly reset to
    /// "0".
    /// </summary>
    public void ckModHKL1()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModHKL1.text, out skew))
        {
            cs.txtAlert.text = " hook length at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModHKL1.text = "0";
        }
        if (skew < 0)
        {
            inModHKL1.text = "0";
        }

        cs = null;
    }

    /// <summary>
    /// Hook length at end 2, same rule.
    /// </summary>
    public void ckModHKL2()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModHKL2.text, out skew))
        {
            cs.txtAlert.text = " hook length at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModHKL2.text = "0";
        }
        if (skew < 0)
        {
            inModHKL2.text = "0";
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel rebar diameter, same unit-dependent fallback as ckModBarDia: 25 in millimetres, 1
    /// in inches, for unreadable, zero or negative input.
    /// </summary>
    public void ckBardb()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float aa7;
        if (!float.TryParse(inBardb.text, out aa7))
        {
            cs.txtAlert.text = " rebar diamater is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inBardb.text = "25";
            }
            else
            {
                inBardb.text = "1";
            }
        }
        if (aa7 <= 0)
        {
            if (cs.isUnit == true)
            {
                inBardb.text = "25";
            }
            else
            {
                inBardb.text = "1";
            }
        }

        cs = null;
    }

    
    /// <summary>
    /// Modify-panel octagon circumradius must be above zero. The fallback is 3000 in millimetres or
    /// 120 in inches.
    /// </summary>
    public void ckModOctRadius()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModOctRadius.text, out skew))
        {
            cs.txtAlert.text = " circumRadius of octagon is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inModOctRadius.text = "3000";
            }
            else
            {
                inModOctRadius.text = "120";
            }
        }
        if (skew <= 0)
        {
            if (cs.isUnit == true)
            {
                inModOctRadius.text = "3000";
            }
            else
            {
                inModOctRadius.text = "120";
            }
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel circumradius, same rule and fallbacks.
    /// </summary>
    public void ckOctRadius()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inOctRadius.text, out skew))
        {
            cs.txtAlert.text = " circumRadius of octagon is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inOctRadius.text = "3000";
            }
            else
            {
                inOctRadius.text = "120";
            }
        }
        if (skew <= 0)
        {
            if (cs.isUnit == true)
            {
                inOctRadius.text = "3000";
            }
            else
            {
                inOctRadius.text = "120";
            }
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel octagon thickness must be above zero. The inch fallback here is 35, while
    /// clickModOctagon writes 30 on opening.
    /// </summary>
    public void ckModOctThick()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModOctThick.text, out skew))
        {
            cs.txtAlert.text = " thickness of octagon is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inModOctThick.text = "900";
            }
            else
            {
                inModOctThick.text = "35";
            }
        }
        if (skew <= 0)
        {
            if (cs.isUnit == true)
            {
                inModOctThick.text = "900";
            }
            else
            {
                inModOctThick.text = "35";
            }
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel thickness with the same 900 or 35 fallback. clickOctagon writes 30 for inches.
    /// </summary>
    public void ckOctThick()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inOctThick.text, out skew))
        {
            cs.txtAlert.text = " thickness of octagon is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inOctThick.text = "900";
            }
            else
            {
                inOctThick.text = "35";
            }
        }
        if (skew <= 0)
        {
            if (cs.isUnit == true)
            {
                inOctThick.text = "900";
            }
            else
            {
                inOctThick.text = "35";
            }
        }

        cs = null;
    }

    /// <summary>
    /// Octagon angle only has to be non-negative; values above 360 are kept. Negative values are
    /// quietly reset to "0".
    /// </summary>
    public void ckModOctAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModOctAngle.text, out skew))
        {
            cs.txtAlert.text = " orientation angle of octagon is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inModOctAngle.text = "0";
        }
        if (skew < 0)
        {
            inModOctAngle.text = "0";
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel octagon angle, same rule.
    /// </summary>
    public void ckOctAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inOctAngle.text, out skew))
        {
            cs.txtAlert.text = " orientation angle of octagon is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inOctAngle.text = "0";
        }
        if (skew < 0)
        {
            inOctAngle.text = "0";
        }

        cs = null;
    }



    /// <summary>
    /// Modify-panel stirrup diameter. These tie checks show the alert in both blocks, so a failed
    /// parse (value 0) raises it twice and writes the unit fallback twice: 10 in millimetres, 0.4
    /// in inches.
    /// </summary>
    public void ckModTiedb()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModTiedb.text, out skew))
        {
            cs.txtAlert.text = " stirrup diamater is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inModTiedb.text = "10";
            }
            else
            {
                inModTiedb.text = "0.4";
            }
        }
        if (skew <= 0)
        {
            cs.txtAlert.text = " stirrup diamater is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inModTiedb.text = "10";
            }
            else
            {
                inModTiedb.text = "0.4";
            }
        }

        cs = null;
    }

    /// <summary>
    /// Modify-panel largest bar diameter for the stirrup, with fallback 25 in millimetres or 1 in
    /// inches.
    /// </summary>
    public void ckModTieMaxdb()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inModTieMaxdb.text, out skew))
        {
            cs.txtAlert.text = " rebar diamater is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inModTieMaxdb.text = "25";
            }
            else
            {
                inModTieMaxdb.text = "1";
            }
        }
        if (skew <= 0)
        {
            cs.txtAlert.text = " rebar diamater is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inModTieMaxdb.text = "25";
            }
            else
            {
                inModTieMaxdb.text = "1";
            }
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel stirrup diameter, same rule as ckModTiedb.
    /// </summary>
    public void ckTiedb()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inTiedb.text, out skew))
        {
            cs.txtAlert.text = " stirrup diamater is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inTiedb.text = "10";
            }
            else
            {
                inTiedb.text = "0.4";
            }
        }
        if (skew <= 0)
        {
            cs.txtAlert.text = " stirrup diamater is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inTiedb.text = "10";
            }
            else
            {
                inTiedb.text = "0.4";
            }
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel largest bar diameter, same rule as ckModTieMaxdb.
    /// </summary>
    public void ckTieMaxdb()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inTieMaxdb.text, out skew))
        {
            cs.txtAlert.text = " rebar diamater is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inTieMaxdb.text = "25";
            }
            else
            {
                inTieMaxdb.text = "1";
            }
        }
        if (skew <= 0)
        {
            cs.txtAlert.text = " rebar diamater is not acceptable ";
            cs.AlertPanel.SetActive(true);
            if (cs.isUnit == true)
            {
                inTieMaxdb.text = "25";
            }
            else
            {
                inTieMaxdb.text = "1";
            }
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel bar angle must lie in 0 to 360. Unlike the modify-panel check, an out-of-range
    /// value also raises the alert.
    /// </summary>
    public void ckBarAngle()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inBarAngle.text, out skew))
        {
            cs.txtAlert.text = " rebar orientation angle is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarAngle.text = "0";
        }
        if (skew < 0 || skew > 360)
        {
            cs.txtAlert.text = " rebar orientation angle is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarAngle.text = "0";
        }

        cs = null;
    }

    /// <summary>
    /// Add-panel hook angle at end 1 is clamped to 0 to 180 with an alert on every correction.
    /// Example: "270" shows the alert and becomes "180".
    /// </summary>
    public void ckBarHKA1()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inBarHKA1.text, out skew))
        {
            cs.txtAlert.text = " hook angle a end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarHKA1.text = "0";
        }
        if (skew < 0)
        {
            cs.txtAlert.text = " hook angle a end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarHKA1.text = "0";
        }
        if (skew > 180)
        {
            cs.txtAlert.text = " hook angle a end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarHKA1.text = "180";
        }

        cs = null;
    }

    /// <summary>
    /// Hook angle at end 2, same clamping and alerts.
    /// </summary>
    public void ckBarHKA2()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inBarHKA2.text, out skew))
        {
            cs.txtAlert.text = " hook angle a end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarHKA2.text = "0";
        }
        if (skew < 0)
        {
            cs.txtAlert.text = " hook angle a end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarHKA2.text = "0";
        }
        if (skew > 180)
        {
            cs.txtAlert.text = " hook angle a end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarHKA2.text = "180";
        }

        cs = null;
    }

    /// <summary>
    /// Hook length at end 1 must not be negative; both failure paths alert and write "0".
    /// </summary>
    public void ckBarHKL1()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inBarHKL1.text, out skew))
        {
            cs.txtAlert.text = " hook length at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarHKL1.text = "0";
        }
        if (skew < 0)
        {
            cs.txtAlert.text = " hook length at end 1 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarHKL1.text = "0";
        }

        cs = null;
    }

    /// <summary>
    /// Hook length at end 2, same rule.
    /// </summary>
    public void ckBarHKL2()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();
        float skew;

        if (!float.TryParse(inBarHKL2.text, out skew))
        {
            cs.txtAlert.text = " hook length at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarHKL2.text = "0";
        }
        if (skew < 0)
        {
            cs.txtAlert.text = " hook length at end 2 is not acceptable ";
            cs.AlertPanel.SetActive(true);
            inBarHKL2.text = "0";
        }

        cs = null;
    }

    /// <summary>
    /// Starts free line drawing: after the usual reset, opMode becomes 6 and the prompt asks for
    /// the first point with left Shift held.
    /// </summary>
    public void SetLineMode()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        SetMode0();


        cs.opMode = 6;
        inMode.text = "Mode = Line ";
        message0.text = "[Line] click screen (hold left SHIFT)  for the first point: ";
        
    }


    /// <summary>
    /// Fills the shape family list for the nation in listNation. Index 0 and index 1 differ only in
    /// the fourth entry ("M" or "WWF"), and any other index gets a shorter list of six. It then
    /// reloads the designations for the new first shape.
    /// </summary>
    public void popListShape()
    {

        string[] strTag0 = new string[] { "W", "HP", "S", "M", "C", "MC", "WT", "HSS", "L", "PIPE" };
        string[] strTag1 = new string[] { "W", "HP", "S", "WWF", "C", "MC", "WT", "HSS", "L", "PIPE" };
        string[] strTag2 = new string[] { "W", "C", "WT", "HSS", "L", "PIPE" };
        listShape.ClearOptions();
        // The three branches line up with popListDesignation's choice of American, Canadian or
        // Chinese tables, so the shape names offered here must exist in the table read for the
        // same index.
        if (listNation.value == 0)
        {
            List<string> items0 = new List<string>(strTag0);
            listShape.AddOptions(items0);
        }
        else if (listNation.value == 1)
        {
            List<string> items1 = new List<string>(strTag1);
            listShape.AddOptions(items1);
        }
        else
        {
            List<string> items2 = new List<string>(strTag2);
            listShape.AddOptions(items2);
        }

        // Called after the shape options are replaced so listDesignation never shows designations
        // for a family no longer listed.
        popListDesignation();

        strTag0 = null;
        strTag1 = null;
        strTag2 = null;

    }

    /// <summary>
    /// Loads the designations of the selected shape family from the section table of the selected
    /// nation, through Commons. Each Read* call fills the buffer and reports how many entries it
    /// wrote.
    /// </summary>
    public void popListDesignation()
    {

        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Fixed buffer of 500 entries, so a shape family can offer at most 500 designations.
        string[] strTag2 = new string[500];

        string StrSectName = "";
        // The shape name is trimmed and uppercased before lookup, so the table lookup sees names
        // like "HSS" whatever spacing or case the option text has.
        StrSectName = listShape.options[listShape.value].text.Trim().ToUpper();
        listDesignation.ClearOptions();

        int NN2 = 0;
        // Index 0 reads American tables, 1 Canadian, and any other index Chinese, matching
        // popListShape's three lists.
        if (listNation.value == 0)
        {
            cs.ReadAmerican(StrSectName, "TAG", strTag2, out NN2);
        }
        else if (listNation.value == 1)
        {
            cs.ReadCanadian(StrSectName, "TAG", strTag2, out NN2);
        }
        else
        {
            cs.ReadChinese(StrSectName, "TAG", strTag2, out NN2);
        }

        // Only the first NN2 entries become options. NN2 must lie between 0 and 500 for GetRange
        // to succeed, and the unused tail of the buffer is left out.
        List<string> items2 = new List<string>(strTag2).GetRange(0, NN2);
        listDesignation.AddOptions(items2);

        strTag2 = null;
        cs = null;


    }



    /// <summary>
    /// Colour lists always hold 256 options, "0" to "255", so the option index equals the colour
    /// index passed to DrawObject.SetMPColor.
    /// </summary>
    public void popListModBarColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listModBarColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listModBarColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Paints bnModBarColor with the chosen index's colour. If that colour equals View.selColor, or
    /// the index equals LockModel.lockColor, the list is moved to index 34 and that colour is used
    /// instead, so a bar cannot take the highlight or lock colour. Example: choosing the lock
    /// colour index switches the list to 34.
    /// </summary>
    public void SetModBarColor()
    {
        int i1 = listModBarColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(34, 1.0f);
            listModBarColor.value = 34;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnModBarColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }


    /// <summary>
    /// Modify-tie colour list, options "0" to "255".
    /// </summary>
    public void popListModTieColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listModTieColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listModTieColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Same clash rule as SetModBarColor for ties, with fallback index 34.
    /// </summary>
    public void SetModTieColor()
    {
        int i1 = listModTieColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(34, 1.0f);
            listModTieColor.value = 34;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnModTieColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }

    /// <summary>
    /// Octagon colour list, options "0" to "255".
    /// </summary>
    public void popListOctColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listOctColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listOctColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Octagon colour clash rule with fallback index 34, even though Start selects 9 for this list.
    /// </summary>
    public void SetOctColor()
    {
        int i1 = listOctColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(34, 1.0f);
            listOctColor.value = 34;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnOctColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }

    /// <summary>
    /// Modify-octagon colour list, options "0" to "255".
    /// </summary>
    public void popListModOctColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listModOctColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listModOctColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Modify-octagon clash rule, fallback 34.
    /// </summary>
    public void SetModOctColor()
    {
        int i1 = listModOctColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(34, 1.0f);
            listModOctColor.value = 34;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnModOctColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }



    /// <summary>
    /// Tie colour list, options "0" to "255".
    /// </summary>
    public void popListTieColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listTieColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listTieColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Tie colour clash rule, fallback 34. Start selects 32 first.
    /// </summary>
    public void SetTieColor()
    {
        int i1 = listTieColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(34, 1.0f);
            listTieColor.value = 34;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnTieColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }



    /// <summary>
    /// Bar colour list, options "0" to "255".
    /// </summary>
    public void popListBarColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listBarColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listBarColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Bar colour clash rule, fallback 34, which is also Start's choice.
    /// </summary>
    public void SetBarColor()
    {
        int i1 = listBarColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(34, 1.0f);
            listBarColor.value = 34;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnBarColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }



    /// <summary>
    /// Member colour list, options "0" to "255".
    /// </summary>
    public void popListMColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listMColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listMColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Member colour clash rule with fallback 9. The clash test uses alpha 1.0, but the button is
    /// painted with alpha 0.8, so the preview is partly see-through while SetModMemberColor paints
    /// an opaque one.
    /// </summary>
    public void SetMemberColor()
    {
        int i1 = listMColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(9, 0.8f);
            listMColor.value = 9;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 0.8f);
        }
        bnMColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }


    /// <summary>
    /// Misc plate colour list, options "0" to "255".
    /// </summary>
    public void popListMiscColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listMiscColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listMiscColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Misc plate colour clash rule with fallback 70, Start's choice as well.
    /// </summary>
    public void SetMiscColor()
    {
        int i1 = listMiscColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(70, 1.0f);
            listMiscColor.value = 70;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnMiscColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }



    /// <summary>
    /// Plate colour list, options "0" to "255".
    /// </summary>
    public void popListPLColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listPLColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listPLColor.AddOptions(items);


        strValue = null;

    }

    /// <summary>
    /// Plate colour clash rule with fallback 68.
    /// </summary>
    public void SetPlateColor()
    {
        int i1 = listPLColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(68, 1.0f);
            listPLColor.value = 68;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnPLColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }

    /// <summary>
    /// Modify-plate colour list, options "0" to "255".
    /// </summary>
    public void popListModPLColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listModPLColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listModPLColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Modify-plate colour clash rule with fallback 68.
    /// </summary>
    public void SetModPlateColor()
    {
        int i1 = listModPLColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(68, 1.0f);
            listModPLColor.value = 68;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnModPLColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }




    /// <summary>
    /// Modify misc plate colour list, options "0" to "255".
    /// </summary>
    public void popListModMiscColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listModMiscColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listModMiscColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Modify misc plate colour clash rule with fallback 70.
    /// </summary>
    public void SetModMiscColor()
    {
        int i1 = listModMiscColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(70, 1.0f);
            listModMiscColor.value = 70;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnModMiscColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }


    /// <summary>
    /// Modify-member colour list, options "0" to "255".
    /// </summary>
    public void popListModMColor()
    {

        string[] strValue = new string[256];
        for (int i = 0; i < 256; i++)
        {

            strValue[i] = i.ToString();
        }


        listModMColor.ClearOptions();
        List<string> items = new List<string>(strValue);
        listModMColor.AddOptions(items);


        strValue = null;

    }


    /// <summary>
    /// Modify-member colour clash rule with fallback 9. Unlike SetMemberColor, it paints with alpha
    /// 1.0.
    /// </summary>
    public void SetModMemberColor()
    {
        int i1 = listModMColor.value;
        DrawObject pp1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Color newcc;
        if (pp1.SetMPColor(i1, 1.0f) == View.selColor || i1 == LockModel.lockColor)
        {
            newcc = pp1.SetMPColor(9, 1.0f);
            listModMColor.value = 9;
        }
        else
        {
            newcc = pp1.SetMPColor(i1, 1.0f);
        }
        bnModMColor.GetComponent<Image>().color = newcc;
        pp1 = null;
    }

    /// <summary>
    /// Mouse tools are coded in View.listPan: 0 pan, 1 rotate, 2 drag, 3 move. Only code 2 lets the
    /// *PanelDrag handlers move panels. Each handler writes all four button sprites.
    /// </summary>
    public void ClickMousePan()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        cs.listPan = 0;
        bnMousePan.GetComponent<Image>().sprite = spPan;
        bnMouseRotate.GetComponent<Image>().sprite = spRotate1;
        bnMouseDrag.GetComponent<Image>().sprite = spDrag1;
        bnMouseMove.GetComponent<Image>().sprite = spMove1;

    }


    /// <summary>
    /// Selects rotate (listPan 1).
    /// </summary>
    public void ClickMouseRotate()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        cs.listPan = 1;
        bnMousePan.GetComponent<Image>().sprite = spPan1;
        bnMouseRotate.GetComponent<Image>().sprite = spRotate;
        bnMouseDrag.GetComponent<Image>().sprite = spDrag1;
        bnMouseMove.GetComponent<Image>().sprite = spMove1;

    }



    /// <summary>
    /// Selects drag (listPan 2). clickMat, the other View, DYNA and pipe panel toggles, and
    /// ClickSelWin call it so their panels can be dragged.
    /// </summary>
    public void ClickMouseDrag()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        cs.listPan = 2;
        bnMousePan.GetComponent<Image>().sprite = spPan1;
        bnMouseRotate.GetComponent<Image>().sprite = spRotate1;
        bnMouseDrag.GetComponent<Image>().sprite = spDrag;
        bnMouseMove.GetComponent<Image>().sprite = spMove1;

    }


    /// <summary>
    /// Selects move (listPan 3).
    /// </summary>
    public void ClickMouseMove()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        cs.listPan = 3;
        bnMousePan.GetComponent<Image>().sprite = spPan1;
        bnMouseRotate.GetComponent<Image>().sprite = spRotate1;
        bnMouseDrag.GetComponent<Image>().sprite = spDrag1;
        bnMouseMove.GetComponent<Image>().sprite = spMove;

    }




    /// <summary>
    /// Selection tools are coded in View.listSelect: 0 none, 1 object, 2 all, 3 line, 4 inverse, 5
    /// delete, 6 window. Every ClickSel* handler calls SetMode0 first, so choosing a selection tool
    /// ends any add command.
    /// </summary>
    public void ClickSelNone()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        SetMode0();
        cs.listSelect = 0;

        bnSelNone.GetComponent<Image>().sprite = spNone;
        bnSelObject.GetComponent<Image>().sprite = spObject1;
        bnSelAll.GetComponent<Image>().sprite = spAll1;
        bnSelLine.GetComponent<Image>().sprite = spLine1;
        bnSelWin.GetComponent<Image>().sprite = spWin1;
        bnSelInverse.GetComponent<Image>().sprite = spInverse1;
        bnSelDel.GetComponent<Image>().sprite = spDel1;


    }



    /// <summary>
    /// Object pick (listSelect 1). The prompt is written after SetMode0 so the reset does not clear
    /// it.
    /// </summary>
    public void ClickSelObject()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        SetMode0();
        cs.listSelect = 1;
        message0.text = "[Select Object] pick one object: ";
        bnSelNone.GetComponent<Image>().sprite = spNone1;
        bnSelObject.GetComponent<Image>().sprite = spObject;
        bnSelAll.GetComponent<Image>().sprite = spAll1;
        bnSelLine.GetComponent<Image>().sprite = spLine1;
        bnSelWin.GetComponent<Image>().sprite = spWin1;
        bnSelInverse.GetComponent<Image>().sprite = spInverse1;
        bnSelDel.GetComponent<Image>().sprite = spDel1;


    }



    /// <summary>
    /// Select all (listSelect 2). View.SelectFunction0 runs at once, since this choice needs no
    /// picks.
    /// </summary>
    public void ClickSelAll()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        SetMode0();
        cs.listSelect = 2;

        bnSelNone.GetComponent<Image>().sprite = spNone1;
        bnSelObject.GetComponent<Image>().sprite = spObject1;
        bnSelAll.GetComponent<Image>().sprite = spAll;
        bnSelLine.GetComponent<Image>().sprite = spLine1;
        bnSelWin.GetComponent<Image>().sprite = spWin1;
        bnSelInverse.GetComponent<Image>().sprite = spInverse1;
        bnSelDel.GetComponent<Image>().sprite = spDel1;
        cs.SelectFunction0();


    }



    /// <summary>
    /// Line-through selection uses opMode 1 as well as listSelect 3, because it needs a joint pick
    /// sequence.
    /// </summary>
    public void ClickSelLine()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        SetMode0();
        cs.opMode = 1;
        inMode.text = "Mode = Line Through Select";
        message0.text = "[Line Through Select] pick the first joint: ";
        cs.listSelect = 3;

        bnSelNone.GetComponent<Image>().sprite = spNone1;
        bnSelObject.GetComponent<Image>().sprite = spObject1;
        bnSelAll.GetComponent<Image>().sprite = spAll1;
        bnSelLine.GetComponent<Image>().sprite = spLine;
        bnSelWin.GetComponent<Image>().sprite = spWin1;
        bnSelInverse.GetComponent<Image>().sprite = spInverse1;
        bnSelDel.GetComponent<Image>().sprite = spDel1;


    }



    /// <summary>
    /// Window selection uses opMode 7 and listSelect 6, and also switches the mouse to drag mode.
    /// </summary>
    public void ClickSelWin()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        SetMode0();
        cs.opMode = 7;
        cs.listSelect = 6;
        inMode.text = "Mode = Window Select ";
        message0.text = "[Win Select] click screen for the first point: ";
        ClickMouseDrag();

        bnSelNone.GetComponent<Image>().sprite = spNone1;
        bnSelObject.GetComponent<Image>().sprite = spObject1;
        bnSelAll.GetComponent<Image>().sprite = spAll1;
        bnSelLine.GetComponent<Image>().sprite = spLine1;
        bnSelWin.GetComponent<Image>().sprite = spWin;
        bnSelInverse.GetComponent<Image>().sprite = spInverse1;
        bnSelDel.GetComponent<Image>().sprite = spDel1;


    }



    /// <summary>
    /// Inverse selection (listSelect 4) runs SelectFunction0 straight away.
    /// </summary>
    public void ClickSelInverse()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        SetMode0();
        cs.listSelect = 4;

        bnSelNone.GetComponent<Image>().sprite = spNone1;
        bnSelObject.GetComponent<Image>().sprite = spObject1;
        bnSelAll.GetComponent<Image>().sprite = spAll1;
        bnSelLine.GetComponent<Image>().sprite = spLine1;
        bnSelWin.GetComponent<Image>().sprite = spWin1;
        bnSelInverse.GetComponent<Image>().sprite = spInverse;
        bnSelDel.GetComponent<Image>().sprite = spDel1;
        cs.SelectFunction0();
    }



    /// <summary>
    /// Delete (listSelect 5) also runs SelectFunction0 straight away, so choosing it acts on the
    /// current selection at once.
    /// </summary>
    public void ClickSelDel()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        SetMode0();
        cs.listSelect = 5;

        bnSelNone.GetComponent<Image>().sprite = spNone1;
        bnSelObject.GetComponent<Image>().sprite = spObject1;
        bnSelAll.GetComponent<Image>().sprite = spAll1;
        bnSelLine.GetComponent<Image>().sprite = spLine1;
        bnSelWin.GetComponent<Image>().sprite = spWin1;
        bnSelInverse.GetComponent<Image>().sprite = spInverse1;
        bnSelDel.GetComponent<Image>().sprite = spDel;
        cs.SelectFunction0();
    }

    /// <summary>
    /// Hides the add panels and the bolt, load, handrail and weld panels that are open. It does not
    /// change opMode or the prompt; callers that need normal mode must also call SetMode0.
    /// </summary>
    public void ClosePanel0()
    {
        if (memberPanel.activeSelf == true)
        {
            memberPanel.SetActive(false);
        }
        if (measurePanel.activeSelf == true)
        {
            measurePanel.SetActive(false);
        }
        if (platePanel.activeSelf == true)
        {
            platePanel.SetActive(false);
        }
        if (textPanel.activeSelf == true)
        {
            textPanel.SetActive(false);
        }

        if (rebarPanel.activeSelf == true)
        {
            rebarPanel.SetActive(false);
        }

        if (tiePanel.activeSelf == true)
        {
            tiePanel.SetActive(false);
        }

        if (octagonPanel.activeSelf == true)
        {
            octagonPanel.SetActive(false);
        }
        if (aBoltPanel.activeSelf == true)
        {
            aBoltPanel.SetActive(false);
        }

        if (jLoadPanel.activeSelf == true)
        {
            jLoadPanel.SetActive(false);
        }

        if (CLoadPanel.activeSelf == true)
        {
            CLoadPanel.SetActive(false);
        }

        if (DLoadPanel.activeSelf == true)
        {
            DLoadPanel.SetActive(false);
        }

        if (SLoadPanel.activeSelf == true)
        {
            SLoadPanel.SetActive(false);
        }

        if (HandrailPanel.activeSelf == true)
        {
            HandrailPanel.SetActive(false);
        }

        if (weldPanel.activeSelf == true)
        {
            weldPanel.SetActive(false);
        }




    }




    /// <summary>
    /// Toggles the model lock: the sprite and lockState change first, then View.LockPartModel or
    /// View.UnLockModel does the work.
    /// </summary>
    public void LockorUnLock()
    {
        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        Image tmpImage = bnLock.GetComponent<Image>();
        if (lockState == false)
        {
            tmpImage.sprite = spLock;
            lockState = true;
            cs.LockPartModel();

        }
        else
        {
            tmpImage.sprite = spUnLock;
            lockState = false;
            cs.UnLockModel();
        }

        cs = null;
    }


    /// <summary>
    /// Forces the button and lockState back to unlocked without calling View.UnLockModel. It fits
    /// callers that have already unlocked the model themselves. When already unlocked it leaves the
    /// sprite alone.
    /// </summary>
    public void SetUnLockState()
    {
       
        Image tmpImage = bnLock.GetComponent<Image>();
        if (lockState == true)
        {
            tmpImage.sprite = spUnLock;
            lockState = false;
           
        }
        tmpImage = null;
    }

    /// <summary>
    /// Copies the three gizmo inputs into View.gizmosX, gizmosY and gizmosZ, then has DrawObject
    /// redraw the gizmo. float.Parse throws on unreadable text, so this depends on ckDx5, ckDy5 and
    /// ckDz5 having kept the fields numeric.
    /// </summary>
    public void moveGizmos()
    {

        View cs = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject dobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        cs.gizmosX = float.Parse(inDx5.text);
        cs.gizmosY = float.Parse(inDy5.text);
        cs.gizmosZ = float.Parse(inDz5.text);

        // The redraw comes after all three coordinates are stored, so the gizmo is drawn at the
        // new position in one step.
        dobj.DrawGizmos();
        dobj = null;
    }

}
