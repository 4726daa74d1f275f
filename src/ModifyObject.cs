/*
 * Edits a structural model held in the View component on the "Main Camera" object. UI handlers
 * read toggles, dropdowns and input fields, write the chosen values into View's parallel
 * per-object lists for the current selection, redraw what changed and call view.SaveView. An
 * object is found by passing its ID to an ID list's IndexOf, and that position addresses every
 * list of its kind; positions below the matching NLock count and hidden objects are skipped.
 * Geometry is recomputed through GetPoints before DrawObject draws members, misc plates, holes and
 * kick plates, and dependants are redrawn after their host. Geometry helpers derive skews,
 * offsets, HSS gaps and copes from joints and working points, and the ReadInfoSel methods fill the
 * edit panel from the first eligible selected object.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;

/// <summary>
/// Holds only the few UI references below. Every method looks up View, DrawObject, GetPoints and
/// the other components on "Main Camera" again on each call instead of caching them, so it always
/// works on whatever those components hold at that moment.
/// </summary>
public class ModifyObject : MonoBehaviour {

    /// <summary>
    /// ReadInfoSelMiscPlate writes this label from the plate's 1-based list position and its host
    /// member ID, e.g. "MP-3 connect to M-12". The number after "MP-" is the position plus one, not
    /// the plate's MPID.
    /// </summary>
    public Text txtModMiscTag;
    /// <summary>
    /// ReadInfoSelJoint writes this label as "J-" followed by the joint ID from JtID.
    /// </summary>
    public Text txtModJointTag;
    /// <summary>
    /// ReadInfoSelMember writes this label as "M-" followed by the member ID from MemID.
    /// </summary>
    public Text txtModMemberTag;
    /// <summary>
    /// ModifyAnchorBolt reads the length change from this field with float.Parse. A positive value
    /// lengthens the bolt at its second end and a negative one shortens it. The field is reset to
    /// "0" when a shortening would exceed the bolt's current length.
    /// </summary>
    public InputField inModABLeng;
    /// <summary>
    /// When this toggle is on, ModifyAnchorBolt moves the bolt's second end along its axis by the
    /// amount in inModABLeng.
    /// </summary>
    public Toggle ckModABLeng;
    /// <summary>
    /// When this toggle is on, ModifyAnchorBolt swaps the bolt's two end points before any length
    /// change, so a length change then acts on the swapped ends.
    /// </summary>
    public Toggle ckModABRev;

    // Copy BLC from a to b
    public void CopyBLC () {

        // Copies the unlocked loads of one load case into another, once for each load type whose
        // toggle is on. A load that a FindSame call reports as already present in the target case
        // only has its value overwritten. Any other load is appended as a new load with the next
        // ID. Each touched load is redrawn, and the view is saved once at the end.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        // When IsOutOfLimits is true, the alert panel is shown and the method returns before any
        // list is touched. The same gate opens most of the edit methods below.
        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        // Dropdown items start at 0 and load-case numbers start at 1, so item 0 means case 1. A
        // case number outside 1..NBLCs ends the call with no alert.
        int blc1 = view.listCopyFrom.value + 1;
        int blc2 = view.listCopyTo.value + 1;

        if (blc1 > view.NBLCs || blc1 <= 0) {
            view = null;
            return;
        }

        if (blc2 > view.NBLCs || blc2 <= 0) {
            view = null;
            return;
        }

        // Copying a case onto itself is refused with an alert, because the target case would then
        // be the one being read.
        if (blc1 == blc2) {
            view.txtAlert.text = "BLC couldn't be copied to itself";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        AddTools tools = GameObject.Find ("Main Camera").GetComponent<AddTools> ();

        // Joint Load

        if (view.ckCBLCJLoad.isOn && view.NJLoads > view.NLockJLoads) {
            // Only joint loads at or after position NLockJLoads are copied. Appending raises
            // NJLoads inside the loop, so the loop also reaches the new entries, but those belong
            // to blc2 and fail the blc1 test.
            for (int j = view.NLockJLoads; j < view.NJLoads; j++) {
                if (blc1 == view.JLBLC[j]) {
                    // FindSameJointLoad searches case blc2 for a load with the same joint and
                    // direction. A positive result is used as that load's ID; zero or less means
                    // no such load exists and a new one is appended.
                    int jointLoad = tools.FindSameJointLoad (view.JLJoint[j], blc2, view.JLDirect[j]);
                    if (jointLoad > 0) {
                        // The match comes back as an ID, so IndexOf turns it into the list
                        // position before the value is overwritten. Joint and direction already
                        // match, so only the value changes.
                        int ind = view.JLID.IndexOf (jointLoad);
                        view.JLValue[ind] = view.JLValue[j];
                        drawObject.DrawJointLoad (jointLoad);
                    } else {
                        // The new load is appended to every JL list in one step, so all the lists
                        // keep the same length and position j of each list describes the same
                        // load. New loads start visible and unselected.
                        view.JLBLC.Add (blc2);
                        view.JLJoint.Add (view.JLJoint[j]);
                        view.JLDirect.Add (view.JLDirect[j]);
                        view.JLValue.Add (view.JLValue[j]);
                        view.JLSelect.Add (false);
                        view.JLOn.Add (true);
                        // maxJLID is raised before use, so the new ID is one above the largest ID
                        // issued so far, e.g. 17 becomes 18, even when lower IDs are free.
                        view.maxJLID++;
                        view.JLID.Add (view.maxJLID);
                        view.NJLoads++;

                        drawObject.DrawJointLoad (view.maxJLID);
                    }
                }
            }

        }

        if (view.ckCBLCCLoad.isOn && view.NCLoads > view.NLockCLoads) {
            for (int j = view.NLockCLoads; j < view.NCLoads; j++) {
                if (blc1 == view.CLBLC[j]) {
                    // Concentrated loads match on member, direction and distance, so a load on the
                    // same member and direction at another distance is copied as a separate load.
                    int conload = tools.FindSameConLoad (view.CLMember[j], blc2, view.CLDirect[j], view.CLDist[j]);
                    if (conload > 0) {
                        int ind = view.CLID.IndexOf (conload);
                        view.CLValue[ind] = view.CLValue[j];
                        drawObject.DrawConLoad (conload);
                    } else {
                        view.CLBLC.Add (blc2);
                        view.CLMember.Add (view.CLMember[j]);
                        view.CLDirect.Add (view.CLDirect[j]);
                        view.CLValue.Add (view.CLValue[j]);
                        view.CLDist.Add (view.CLDist[j]);
                        view.CLSelect.Add (false);
                        view.CLOn.Add (true);
                        view.maxCLID++;
                        view.CLID.Add (view.maxCLID);
                        view.NCLoads++;
                        drawObject.DrawConLoad (view.maxCLID);
                    }
                }
            }

        }

        if (view.ckCBLCDLoad.isOn && view.NDLoads > view.NLockDLoads) {
            for (int j = view.NLockDLoads; j < view.NDLoads; j++) {
                if (blc1 == view.DLBLC[j]) {
                    // Distributed loads match on member, direction and both distances. On a match,
                    // both end values are overwritten, and all seven DL lists grow together when
                    // none is found.
                    int disload = tools.FindSameDisLoad (view.DLMember[j], blc2, view.DLDirect[j], view.DLDist1[j], view.DLDist2[j]);
                    if (disload > 0) {
                        int ind = view.DLID.IndexOf (disload);
                        view.DLValue1[ind] = view.DLValue1[j];
                        view.DLValue2[ind] = view.DLValue2[j];
                        drawObject.DrawDisLoad (disload);
                    } else {
                        view.DLBLC.Add (blc2);
                        view.DLMember.Add (view.DLMember[j]);
                        view.DLDirect.Add (view.DLDirect[j]);
                        view.DLValue1.Add (view.DLValue1[j]);
                        view.DLDist1.Add (view.DLDist1[j]);
                        view.DLValue2.Add (view.DLValue2[j]);
                        view.DLDist2.Add (view.DLDist2[j]);
                        view.DLSelect.Add (false);
                        view.DLOn.Add (true);
                        view.maxDLID++;
                        view.DLID.Add (view.maxDLID);
                        view.NDLoads++;
                        drawObject.DrawDisLoad (view.maxDLID);
                    }
                }
            }

        }

        if (view.ckCBLCSLoad.isOn && view.NSLoads > view.NLockSLoads) {
            for (int j = view.NLockSLoads; j < view.NSLoads; j++) {
                if (blc1 == view.SLBLC[j]) {
                    // Surface loads match on plate and direction. On a match, only the value is
                    // overwritten.
                    int surfload = tools.FindSameSurfLoad (view.SLPlate[j], blc2, view.SLDirect[j]);

                    if (surfload > 0) {
                        int ind = view.SLID.IndexOf (surfload);
                        view.SLValue[ind] = view.SLValue[j];
                        drawObject.DrawSurfLoad (surfload);
                    } else {
                        view.SLBLC.Add (blc2);
                        view.SLPlate.Add (view.SLPlate[j]);
                        view.SLDirect.Add (view.SLDirect[j]);
                        view.SLValue.Add (view.SLValue[j]);
                        view.SLSelect.Add (false);
                        view.SLOn.Add (true);
                        view.maxSLID++;
                        view.SLID.Add (view.maxSLID);
                        view.NSLoads++;
                        drawObject.DrawSurfLoad (view.maxSLID);
                    }
                }
            }

        }

        // The view is saved once, after all four load types are processed.
        view.SaveView ();

        drawObject = null;

        tools = null;

        view = null;

    }


    // Modify struct bolts:
    public void ModifyStructBolt () {

        // Applies the checked edits to each selected structural bolt: material, end swap, diameter
        // and colour. A bolt is edited only if it is visible, unlocked and has no "G" in its
        // GSBolt text. Each edited bolt is redrawn right after its own edits.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }



        // An empty selection returns silently. An empty material table raises an alert before any
        // bolt changes.
        if (view.SelSB.Count <= 0) {
            view = null;
            return;
        }

        if (view.NMats <= 0) {
            view.txtAlert.text = "input material table...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        float t;
        int ind, iSB;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        for (int ik = 0; ik < view.SelSB.Count; ik++) {

            iSB = view.SelSB[ik];

            // SelSB holds bolt IDs, so ind is the position shared by all the SB lists.
            ind = view.SBID.IndexOf (iSB);

            // ind + 1 > NLockSBolts is the same as ind >= NLockSBolts, so the first NLockSBolts
            // bolts are locked.
            if (view.SBOn[ind] && ind + 1 > view.NLockSBolts && !view.GSBolt[ind].Contains("G")) {

                // Modify Material

                if (view.ckModMatTypeSB.isOn) {

                    int v2 = view.listModMatTypeSB.value;

                    // Material types are stored 1-based, one above the dropdown index.
                    // ReadInfoSelStructBolt subtracts 1 to show the stored type again.
                    view.MatTypeSB[ind] = v2 + 1;
                }

                // Reverse
                if (view.ckSBReverse.isOn) {

                    // Swapping the two end points reverses the bolt's direction without moving it.
                    float tx, ty, tz;
                    tx = view.SBX1[ind];
                    ty = view.SBY1[ind];
                    tz = view.SBZ1[ind];
                    view.SBX1[ind] = view.SBX2[ind];
                    view.SBY1[ind] = view.SBY2[ind];
                    view.SBZ1[ind] = view.SBZ2[ind];
                    view.SBX2[ind] = tx;
                    view.SBY2[ind] = ty;
                    view.SBZ2[ind] = tz;

                }

                if (view.ckModSBdb.isOn) {

                    // Text that fails to parse leaves the old diameter. When isUnit is false, the
                    // typed value is multiplied by 25.4 before it is stored, e.g. 0.75 is kept as
                    // 19.05.
                    bool isRead = float.TryParse (((InputField) view.inModSBdb).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.SBdb[ind] = t;
                    }

                }

                if (view.ckModSBColor.isOn) {
                    int vColor = view.listModSBColor.value;
                    // If the picked colour resolves to View.selColor, a fixed index is stored in
                    // its place. ReadInfoSelStructBolt later shows that stored index, not the
                    // original pick.
                    if (drawObject.SetMPColor (vColor, 1f) == View.selColor) {
                        vColor = 34;
                    }
                    view.SBColor[ind] = vColor;
                }

                // DrawStructBolt takes the bolt ID, not its list position.
                drawObject.DrawStructBolt (iSB);

            }

        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Modify anchor bolts:
    public void ModifyAnchorBolt () {

        // Applies the checked edits to each selected visible, unlocked anchor bolt: material, nut
        // count, three sizes, colour, then an end swap and a length change. The swap and the
        // length change read this component's own toggles rather than View's. Each bolt is redrawn
        // after its edits, and the view is saved once at the end.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelAB.Count <= 0) {
            view = null;
            return;
        }

        float t;
        int ind, iSB;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        for (int ik = 0; ik < view.SelAB.Count; ik++) {

            iSB = view.SelAB[ik];

            ind = view.ABID.IndexOf (iSB);

            // Locked anchor bolts are those at positions below NLockABolts. Unlike structural
            // bolts, no "G" text is checked here.
            if (view.ABOn[ind] && ind + 1 > view.NLockABolts) {

                // Modify Material

                if (view.ckModMatTypeAB.isOn) {
                    int v2 = view.listModMatTypeAB.value;
                    view.MatTypeAB[ind] = v2 + 1;
                }

                if (view.ckModABNum.isOn) {
                    int v2 = view.listModABNum.value;
                    // The nut count is stored one above the dropdown index. ReadInfoSelAnchorBolt
                    // subtracts 1 to show it again.
                    view.ABNuts[ind] = v2 + 1;
                }

                if (view.ckModABdb.isOn) {

                    // Diameter, Lc and Lp all follow the same pattern: they are written only when
                    // the text parses, and scaled by 25.4 when isUnit is false.
                    bool isRead = float.TryParse (((InputField) view.inModABdb).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.ABdb[ind] = t;
                    }
                }

                if (view.ckModABLc.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModABLc).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.ABLc[ind] = t;
                    }

                }

                if (view.ckModABLp.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModABLp).text.ToString (), out t);

                    if (!view.isUnit) {

                        t = t * 25.4f;

                    }

                    if (isRead) {
                        view.ABLp[ind] = t;
                    }
                }

                if (view.ckModABColor.isOn) {

                    int colInd = view.listModABColor.value;

                    // A colour that resolves to View.selColor is replaced by a fixed index, as for
                    // the other object kinds.
                    if (drawObject.SetMPColor (colInd, 1f) == View.selColor) {
                        colInd = 159;
                    }

                    view.ABColor[ind] = colInd;

                }

                // P0 and P1 hold the current ends. The length step below reloads them from the
                // lists, so it measures from the ends after any swap.
                Vector3 P0 = new Vector3 (view.ABX1[ind], view.ABY1[ind], view.ABZ1[ind]);
                Vector3 P1 = new Vector3 (view.ABX2[ind], view.ABY2[ind], view.ABZ2[ind]);
                Vector3 T = Vector3.zero;
                // The swap writes both ends straight back to the lists. T keeps the old P0, which
                // becomes the new second end.
                if (ckModABRev.isOn) {
                    T = P0;
                    P0 = P1;
                    P1 = T;
                    view.ABX1[ind] = P0.x;
                    view.ABY1[ind] = P0.y;
                    view.ABZ1[ind] = P0.z;

                    view.ABX2[ind] = T.x;
                    view.ABY2[ind] = T.y;
                    view.ABZ2[ind] = T.z;
                }

                if (ckModABLeng.isOn) {

                    P0 = new Vector3 (view.ABX1[ind], view.ABY1[ind], view.ABZ1[ind]);
                    P1 = new Vector3 (view.ABX2[ind], view.ABY2[ind], view.ABZ2[ind]);
                    float L1 = Vector3.Distance (P0, P1);
                    // float.Parse throws a FormatException for text that isn't a number, where the
                    // other fields here use TryParse.
                    float L2 = float.Parse (inModABLeng.text);

                    // A shortening longer than the bolt is cancelled: L2 becomes 0 and the field
                    // shows "0". -L2 is scaled by 25.4 for this test because L2 is still in typed
                    // units here. E.g. L1 = 300 and a typed -20 with isUnit false gives 508 > 300,
                    // so nothing changes.
                    if (L2 < 0 && -L2 * (view.isUnit ? 1f : 25.4f) > L1) {
                        L2 = 0f;
                        inModABLeng.text = "0";
                    }

                    if (Mathf.Abs (L2) > 0) {

                        if (!view.isUnit) {
                            L2 *= 25.4f;
                        }

                        // The first end stays fixed, and the second is placed at L1 + L2 along the
                        // old direction. With L1 = 500, L2 = 100 puts it 600 from P0, and L2 =
                        // -100 puts it 400 away.
                        T = P0 + (P1 - P0).normalized * (L1 + L2);

                        view.ABX1[ind] = P0.x;
                        view.ABY1[ind] = P0.y;
                        view.ABZ1[ind] = P0.z;

                        view.ABX2[ind] = T.x;
                        view.ABY2[ind] = T.y;
                        view.ABZ2[ind] = T.z;
                    }

                }

                drawObject.DrawAnchorBolt (iSB);

            }

        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Modify Octagon:
    public void ModifyOctagon () {

        // Applies the checked edits to each selected visible, unlocked octagon: material, radius,
        // thickness, angle and colour. Each octagon is redrawn right after its own edits.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelOct.Count <= 0) {
            view = null;
            return;
        }

        float t;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        for (int ik = 0; ik < view.SelOct.Count; ik++) {

            int iOct = view.SelOct[ik];

            int ind = view.OctID.IndexOf (iOct);

            // Octagons at positions below NLockOcts are locked and skipped, as are hidden ones.
            if (view.OctOn[ind] && ind + 1 > view.NLockOcts) {

                // Modify Material

                if (view.ckModMatOct.isOn) {

                    int v2 = view.listModMatTypeOct.value;

                    view.MatTypeOct[ind] = v2 + 1;
                }

                if (view.ckModOctRadius.isOn) {

                    // Radius and thickness are written only when the text parses, and are scaled
                    // by 25.4 when isUnit is false.
                    bool isRead = float.TryParse (((InputField) view.inModOctRadius).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.OctRadius[ind] = t;
                    }

                }

                if (view.ckModOctThick.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModOctThick).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.OctThick[ind] = t;
                    }

                }

                if (view.ckModOctAngle.isOn) {

                    // The angle is stored as typed. Only the length fields get the 25.4 scaling.
                    bool isRead = float.TryParse (((InputField) view.inModOctAngle).text.ToString (), out t);

                    if (isRead) {
                        view.OctAngle[ind] = t;
                    }

                }

                if (view.ckModOctColor.isOn) {

                    int colInd = view.listModOctColor.value;

                    // A colour that resolves to View.selColor is replaced by a fixed index.
                    if (drawObject.SetMPColor (colInd, 1f) == View.selColor) {
                        colInd = 9;
                    }

                    view.OctColor[ind] = colInd;

                }

                drawObject.DrawOctagon (iOct);

            }

        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Modify Tie:
    public void ModifyTie () {

        // Applies the checked material, maximum size, size and colour edits to each selected
        // visible, unlocked tie, redrawing each one after its edits.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelTie.Count <= 0) {
            view = null;
            return;
        }

        float t;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        for (int ik = 0; ik < view.SelTie.Count; ik++) {

            int iTie = view.SelTie[ik];

            int ind = view.TieID.IndexOf (iTie);

            if (view.TieOn[ind] && ind + 1 > view.NLockTies) {

                // Modify Material

                if (view.ckModMatTie.isOn) {

                    int v2 = view.listModMatTie.value;

                    view.MatTypeTie[ind] = v2 + 1;
                }

                if (view.ckModTieMaxdb.isOn) {

                    // Both tie sizes are written only when their text parses, and are scaled by
                    // 25.4 when isUnit is false. An unreadable field keeps the old value.
                    bool isRead = float.TryParse (((InputField) view.inModTieMaxdb).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.TieMaxdb[ind] = t;
                    }

                }

                if (view.ckModTiedb.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModTiedb).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.Tiedb[ind] = t;
                    }

                }

                if (view.ckModTieColor.isOn) {

                    int colInd = view.listModTieColor.value;

                    // A colour that resolves to View.selColor is replaced by a fixed index.
                    if (drawObject.SetMPColor (colInd, 1f) == View.selColor) {
                        colInd = 32;
                    }

                    view.TieColor[ind] = colInd;

                }

                drawObject.DrawTie (iTie);

            }

        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Modify rebar:
    public void ModifyRebar () {

        // Applies the checked rebar edits to each selected visible, unlocked bar: material, both
        // hook angles and lengths, diameter, rotation angle and colour. It can then stretch either
        // end along the bar. Each bar is redrawn after its edits.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelBar.Count <= 0) {
            view = null;
            return;
        }

        float t;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        for (int ik = 0; ik < view.SelBar.Count; ik++) {

            int iBar = view.SelBar[ik];

            int ind = view.BarID.IndexOf (iBar);

            if (view.BarOn[ind] && ind + 1 > view.NLockBars) {

                // The end points and the direction V are read before any edit, so both stretches
                // below use the bar's original ends and direction.
                Vector3 P1 = new Vector3 (view.BarX1[ind], view.BarY1[ind], view.BarZ1[ind]);
                Vector3 P2 = new Vector3 (view.BarX2[ind], view.BarY2[ind], view.BarZ2[ind]);

                Vector3 V = P2 - P1;

                // Modify Material
                if (view.ckModMatBar.isOn) {

                    int v2 = view.listModMatBar.value;

                    view.MatTypeBar[ind] = v2 + 1;
                }

                if (view.ckModHKA1.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModHKA1).text.ToString (), out t);

                    // Hook angles of 180 or more are clamped to 179.99 before they are stored.
                    // ReadInfoSelRebar shows anything above 179.9 as 180 again.
                    if (t >= 180f) {
                        t = 179.99f;
                    }

                    if (isRead) {
                        view.BarHKA1[ind] = t;
                    }

                }

                if (view.ckModHKA2.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModHKA2).text.ToString (), out t);

                    if (t >= 180f) {
                        t = 179.99f;
                    }

                    if (isRead) {
                        view.BarHKA2[ind] = t;
                    }

                }

                if (view.ckModHKL1.isOn) {

                    // Hook lengths and the diameter are scaled by 25.4 when isUnit is false. The
                    // angles are not scaled.
                    bool isRead = float.TryParse (((InputField) view.inModHKL1).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.BarHKL1[ind] = t;
                    }

                }

                if (view.ckModHKL2.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModHKL2).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.BarHKL2[ind] = t;
                    }

                }

                if (view.ckModBarDia.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModBarDia).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.Bardb[ind] = t;
                    }

                }

                if (view.ckModBarAngle.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModBarAngle).text.ToString (), out t);

                    if (isRead) {
                        view.BarAng[ind] = t;
                    }

                }

                if (view.ckModBarColor.isOn) {

                    int colInd = view.listModBarColor.value;

                    if (drawObject.SetMPColor (colInd, 1f) == View.selColor) {
                        colInd = 34;
                    }

                    view.BarColor[ind] = colInd;

                }

                // The field is parsed before the toggle is tested. The start moves backwards along
                // V by t, e.g. a bar from (0,0,0) to (1000,0,0) with t = 50 now starts at
                // (-50,0,0). A negative t shortens the bar.
                if (float.TryParse (((InputField) view.inModExt1).text.ToString (), out t) && view.ckModStretch1.isOn) {

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    Vector3 T1 = P1 - V.normalized * t;

                    view.BarX1[ind] = T1.x;
                    view.BarY1[ind] = T1.y;
                    view.BarZ1[ind] = T1.z;
                }

                // The end moves forward along the original V by t, so a positive value lengthens
                // the bar at this end too.
                if (float.TryParse (((InputField) view.inModExt2).text.ToString (), out t) && view.ckModStretch2.isOn) {

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    Vector3 T1 = P2 + V.normalized * t;

                    view.BarX2[ind] = T1.x;
                    view.BarY2[ind] = T1.y;
                    view.BarZ2[ind] = T1.z;
                }

                drawObject.DrawRebar (iBar);

            }

        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Modify Welds:
    public void ModifyWeld () {

        // Applies the checked weld edits to each selected visible, unlocked weld: material, type,
        // face, angle, size, four on/off flags and colour. Each weld is redrawn after its edits.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelWeld.Count <= 0) {
            view = null;
            return;
        }

        float t;
        int ind, iWeld;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        for (int ik = 0; ik < view.SelWeld.Count; ik++) {

            iWeld = view.SelWeld[ik];

            ind = view.WeldID.IndexOf (iWeld);

            if (view.WeldOn[ind] && ind + 1 > view.NLockWelds) {

                // Modify Material

                if (view.ckModMatWeldU.isOn) {

                    int v2 = view.listModMatTypeWeld.value;

                    view.MatTypeWeld[ind] = v2 + 1;
                }

                if (view.ckModWeldTypeU.isOn) {

                    // Weld type and face are stored as raw dropdown indices, while the material
                    // type is stored one above its index.
                    int v2 = view.listModWeldType.value;

                    view.WeldType[ind] = v2;
                }

                if (view.ckModWeldFaceU.isOn) {

                    int v2 = view.listModWeldFace.value;

                    view.WeldFace[ind] = v2;
                }

                if (view.ckModWeldAngU.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModWeldAng).text.ToString (), out t);

                    if (isRead) {
                        view.WeldAng[ind] = t;
                    }

                }

                if (view.ckModWeldSizeU.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModWeldSize).text.ToString (), out t);

                    // The size is scaled by 25.4 when isUnit is false. The angle above is stored
                    // as typed.
                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.WeldSize[ind] = t;
                    }

                }

                // The outer "U" toggle decides whether the flag is written at all, and the inner
                // toggle supplies its value. The other three flags below work the same way.
                if (view.ckModWeldDoubleU.isOn) {

                    if (view.ckModWeldDouble.isOn) {
                        view.WeldDouble[ind] = true;
                    } else {
                        view.WeldDouble[ind] = false;
                    }
                }

                if (view.ckModWeldBackU.isOn) {

                    if (view.ckModWeldBack.isOn) {
                        view.WeldBack[ind] = true;
                    } else {
                        view.WeldBack[ind] = false;
                    }
                }

                if (view.ckModWeldRoundU.isOn) {

                    if (view.ckModWeldRound.isOn) {
                        view.WeldRound[ind] = true;
                    } else {
                        view.WeldRound[ind] = false;
                    }
                }

                if (view.ckModWeldFieldU.isOn) {

                    if (view.ckModWeldField.isOn) {
                        view.WeldField[ind] = true;
                    } else {
                        view.WeldField[ind] = false;
                    }
                }

                if (view.ckModWeldColorU.isOn) {

                    int colInd = view.listModWeldColor.value;

                    // A colour that resolves to View.selColor is replaced by a fixed index.
                    if (drawObject.SetMPColor (colInd, 1f) == View.selColor) {
                        colInd = 140;
                    }

                    view.WeldColor[ind] = colInd;

                }

                drawObject.DrawWeld (iWeld);

            }

        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Modify KickPLs:
    public void ModifyKickPL () {

        // Edits thickness and width, and can stretch either end, for each selected visible,
        // unlocked kick plate of KTType 1. GetKTXYZ then recomputes its geometry before DrawKT
        // draws it.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelKT.Count <= 0) {
            view = null;
            return;
        }

        float t;
        int ind, iPl;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        for (int ik = 0; ik < view.SelKT.Count; ik++) {

            iPl = view.SelKT[ik];

            ind = view.KTID.IndexOf (iPl);

            // Kick plates with any KTType other than 1 are skipped even when they are selected.
            if (view.KTOn[ind] && view.KTType[ind] == 1 && ind + 1 > view.NLockKTs) {

                // The ends and the direction V are taken before any stretch, so both stretches use
                // the original direction.
                Vector3 P1 = new Vector3 (view.KTX1[ind], view.KTY1[ind], view.KTZ1[ind]);
                Vector3 P2 = new Vector3 (view.KTX2[ind], view.KTY2[ind], view.KTZ2[ind]);

                Vector3 V = P2 - P1;

                if (view.ckKickThk.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inKickThk).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.KTThk[ind] = t;
                    }

                }

                if (view.ckKickW.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inKickW).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.KTWidth[ind] = t;
                    }

                }

                // The field is parsed before the toggle is tested. The first end moves back along
                // V by t and the second forward, so positive values lengthen the plate at that
                // end.
                if (float.TryParse (((InputField) view.inKickExt1).text.ToString (), out t) && view.ckKickExt1.isOn) {

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    Vector3 T1 = P1 - V.normalized * t;

                    view.KTX1[ind] = T1.x;
                    view.KTY1[ind] = T1.y;
                    view.KTZ1[ind] = T1.z;
                }

                if (float.TryParse (((InputField) view.inKickExt2).text.ToString (), out t) && view.ckKickExt2.isOn) {

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    Vector3 T1 = P2 + V.normalized * t;

                    view.KTX2[ind] = T1.x;
                    view.KTY2[ind] = T1.y;
                    view.KTZ2[ind] = T1.z;
                }

                GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();
                getPoints1.GetKTXYZ (iPl); // must be in the front of the DrawPlate
                drawObject.DrawKT (iPl);

            }

        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Modify Text:
    public void ModifyText () {

        // Applies the checked content, angle, size, bold and italic edits to each selected
        // visible, unlocked text, then redraws it. Unlike the other edit methods, it has no
        // IsOutOfLimits gate.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.SelText.Count <= 0) {
            view = null;
            return;
        }

        float ta;
        int t;
        int ind, iText;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        for (int ik = 0; ik < view.SelText.Count; ik++) {

            iText = view.SelText[ik];

            ind = view.TextID.IndexOf (iText);

            if (view.TxtOn[ind] && ind + 1 > view.NLockTexts) {

                if (view.ckModTxtContentUse.isOn) {
                    // The content is copied as typed, even when the field is empty.
                    view.TxtString[ind] = ((InputField) view.inModTxtContent).text.ToString ();
                }

                if (view.ckModFAngleUse.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModFAngle).text.ToString (), out ta);

                    if (isRead) {
                        view.TxtAngle[ind] = ta;
                    }

                }

                if (view.ckModFSizeUse.isOn) {

                    // The font size uses int.TryParse, so text such as "12.5" fails and the size
                    // stays as it was.
                    bool isRead = int.TryParse (((InputField) view.inModFSize).text.ToString (), out t);

                    if (isRead) {
                        view.TxtFSize[ind] = t;
                    }
                }

                // The "Use" toggle decides whether a flag is written, and the second toggle gives
                // its value.
                if (view.ckModBoldUse.isOn) {

                    if (view.ckModBold.isOn) {
                        view.TxtBold[ind] = true;
                    } else {
                        view.TxtBold[ind] = false;
                    }
                }

                if (view.ckModItalicUse.isOn) {

                    if (view.ckModItalic.isOn) {
                        view.TxtItalic[ind] = true;
                    } else {
                        view.TxtItalic[ind] = false;
                    }
                }

                drawObject.DrawText (iText);
            }

        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Modify Holes:
    public void ModifyHole () {

        // Builds candidate type, face, angle and position values for each selected hole, starting
        // from its stored values. The candidates are written back only if the hole stays inside
        // its host. HoleMP holds a member ID when positive and a misc plate's negated ID when
        // negative; the limits come from the section's sizes or the plate's type size. Accepted
        // holes are recomputed by GetHoleXYZ and redrawn, while rejected ones stay unchanged with
        // no alert.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelHole.Count <= 0) {
            return;
        }

        float t;
        int ind, iHole;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        for (int ik = 0; ik < view.SelHole.Count; ik++) {

            iHole = view.SelHole[ik];

            ind = view.HoleID.IndexOf (iHole);

            // A hole is edited only if it is unlocked, visible and has no "G" in its GHole text.
            if (ind + 1 > view.NLockHoles && view.HoleOn[ind] && !view.GHole[ind].Contains ("G")) {

                // Every candidate starts from a stored value, so an unchecked option keeps the
                // hole's current setting.
                int hType = 1;
                int hFW = 0;
                float hAngle = 0f;
                float hX = view.HoleX[ind];
                float hZ = view.HoleZ[ind];

                if (view.ckModHoleType.isOn) {

                    hType = view.listModHoleType.value + 1;

                } else {
                    hType = view.HoleType[ind];
                }

                if (view.ckModHolePlace.isOn) {

                    int vX = view.listModHolePlace.value;
                    // On a misc plate (negative HoleMP), the face choice is forced to 0.
                    if (view.HoleMP[ind] < 0) {
                        vX = 0;
                    }
                    hFW = vX;
                } else {
                    hFW = view.HoleFW[ind];
                }

                if (view.ckModHoleAngle.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModHoleAngle).text.ToString (), out t);

                    if (isRead) {
                        hAngle = t;
                    }

                    if (view.HoleW[view.HoleType[ind] - 1] <= 0 || !isRead) {
                        t = 0;
                    }

                } else {
                    hAngle = view.HoleAngle[ind];
                }


                if (view.ckModHoleX.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModHoleX).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        hX = t;
                    }
                } else {
                    hX = view.HoleX[ind];
                }

                if (view.ckModHoleZ.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModHoleZ).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        hZ = t;
                    }

                } else {
                    hZ = view.HoleZ[ind];
                }

                // check if hole is out of member
                bool isValid = false;
                // isValid becomes true when the candidate falls outside the host. The candidates
                // are written only while it stays false.
                if (view.HoleMP[ind] > 0) {
                    int mIndex = view.MemID.IndexOf (view.HoleMP[ind]);
                    // Section data lists are indexed by MSection - 1, because section numbers are
                    // 1-based.
                    string strMSect = view.SType[view.MSection[mIndex] - 1];

                    // For R, WT, L and 2L sections, face 2 is always rejected.
                    if (strMSect == "R" || strMSect == "WT" || strMSect == "L" || strMSect == "2L") {
                        if (hFW == 2) {
                            isValid = true;
                        }
                    }

                    float d = view.ds[view.MSection[mIndex] - 1].Value;
                    float b = view.bs[view.MSection[mIndex] - 1].Value;
                    float web = view.ws[view.MSection[mIndex] - 1].Value;

                    // The limits exclude their edges. For a W section with b = 200 and a face
                    // other than 1, hX must lie strictly between -100 and 100, so hX = 100 is
                    // rejected. On members only hX is limited; hZ is not checked.
                    if (strMSect == "W" && hFW != 1) {
                        if (hX <= -b / 2f || hX >= b / 2f) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "W" && hFW == 1) {
                        if (hX <= -d / 2f || hX >= d / 2f) {
                            isValid = true;
                        }
                    }

                    // C, L and Z face 0 use the one-sided range -b..0 instead of a centred one.
                    if (strMSect == "C" && hFW != 1) {
                        if (hX <= -b || hX >= 0) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "C" && hFW == 1) {
                        if (hX <= -d / 2f || hX >= d / 2f) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "WT" && hFW != 1) {
                        if (hX <= -b / 2f || hX >= b / 2f) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "WT" && hFW == 1) {
                        if (hX <= -d || hX >= 0) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "L" && hFW != 1) {
                        if (hX <= -b || hX >= 0) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "L" && hFW == 1) {
                        if (hX <= 0 || hX >= d) {
                            isValid = true;
                        }
                    }

                    // 2L adds half the web thickness on each side: with b = 100 and web = 10, hX
                    // must lie strictly between -105 and 105.
                    if (strMSect == "2L" && hFW != 1) {
                        if (hX <= -b - web / 2f || hX >= b + web / 2f) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "2L" && hFW == 1) {
                        if (hX <= 0 || hX >= d) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "R" && hFW != 1) {
                        if (hX <= -b / 2f || hX >= b / 2f) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "R" && hFW == 1) {
                        if (hX <= -d / 2f || hX >= d / 2f) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "Z" && hFW == 0) {
                        if (hX <= -b || hX >= 0) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "Z" && hFW == 1) {
                        if (hX <= -d / 2f || hX >= d / 2f) {
                            isValid = true;
                        }
                    }

                    if (strMSect == "Z" && hFW == 2) {
                        if (hX <= 0 || hX >= b) {
                            isValid = true;
                        }
                    }

                } else {
                    // The plate is found through the negated HoleMP. hX and hZ must both lie
                    // strictly inside half of MiscPx and MiscPy for the plate's type.
                    int mIndex = view.MPID.IndexOf (-view.HoleMP[ind]);
                    float xMax = view.MiscPx[view.MiscPLType[mIndex] - 1];
                    float zMax = view.MiscPy[view.MiscPLType[mIndex] - 1];

                    if (hX <= -xMax / 2f || hX >= xMax / 2f) {
                        isValid = true;
                    }
                    if (hZ <= -zMax / 2f || hZ >= zMax / 2f) {
                        isValid = true;
                    }

                }

                if (!isValid) {
                    view.HoleType[ind] = hType;
                    view.HoleFW[ind] = hFW;
                    view.HoleAngle[ind] = hAngle;
                    view.HoleX[ind] = hX;
                    view.HoleZ[ind] = hZ;

                    GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();
                    getPoints1.GetHoleXYZ (iHole); // must be in the front of the DrawPlate

                    drawObject.DrawHole (iHole);
                }
            }
        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Modify MiscPlates:
    public void ModifyMiscPlate () {

        // Applies the checked type, location, three angles, two eccentricities and colour edits to
        // each selected visible, unlocked misc plate without a "G" in GMP. Each plate is then
        // recomputed and redrawn together with the unlocked holes on it.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelMP.Count <= 0) {
            return;
        }

        float t;
        int ind, iMP;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();

        for (int ik = 0; ik < view.SelMP.Count; ik++) {

            iMP = view.SelMP[ik];

            ind = view.MPID.IndexOf (iMP);

            if (ind + 1 > view.NLockMiscPlates && view.MiscPLOn[ind] && !view.GMP[ind].Contains ("G")) {

                if (view.ckModMiscType.isOn) {
                    int v1 = view.listModMiscPLType.value;
                    // The plate type is stored one above the dropdown index and selects the MiscPx
                    // and MiscPy sizes used for the hole check below.
                    view.MiscPLType[ind] = v1 + 1;
                }

                if (view.ckModMiscLoc.isOn) {

                    // Location and eccentricities are scaled by 25.4 when isUnit is false, while
                    // the three angles are stored as typed. A field that doesn't parse keeps its
                    // old value.
                    bool isRead = float.TryParse (((InputField) view.inModMiscLoc).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.MiscLoc[ind] = t;
                    }
                }

                if (view.ckModMiscAngle.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModMiscAngle).text.ToString (), out t);

                    if (isRead) {
                        view.MiscAngle[ind] = t;
                    }
                }

                if (view.ckModMiscAnglex.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModMiscAnglex).text.ToString (), out t);

                    if (isRead) {
                        view.MiscAnglex[ind] = t;
                    }
                }

                if (view.ckModMiscAnglez.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModMiscAnglez).text.ToString (), out t);

                    if (isRead) {
                        view.MiscAnglez[ind] = t;
                    }
                }

                if (view.ckModMiscEx.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModMiscEx).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.MiscEx[ind] = t;
                    }
                }

                if (view.ckModMiscEy.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModMiscEy).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.MiscEy[ind] = t;
                    }
                }

                if (view.ckModMiscColor.isOn) {

                    int colInd = view.listModMiscColor.value;

                    // A colour that resolves to View.selColor is replaced by a fixed index.
                    if (drawObject.SetMPColor (colInd, 1f) == View.selColor) {
                        colInd = 70;
                    }

                    view.MiscColor[ind] = colInd;

                }

                // The plate's points are recomputed before it is drawn, and the holes on it, where
                // HoleMP equals -iMP, are placed from those points afterwards.
                getPoints1.GetMiscPXYZ (iMP);
                drawObject.DrawMiscPlate (iMP);

                // re-draw holes
                if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {

                    for (int kk = view.NLockHoles; kk < view.NHoles; kk++) {

                        if (view.HoleMP[kk] == -iMP) {

                            bool isValid = false;

                            // A hole outside the new size raises an alert but is still kept and
                            // redrawn. E.g. HoleX 160 on a plate whose MiscPx is 300 is outside,
                            // because 160 >= 150.
                            float xMax = view.MiscPx[view.MiscPLType[ind] - 1];
                            float zMax = view.MiscPy[view.MiscPLType[ind] - 1];
                            float t2 = view.HoleX[kk];
                            float t3 = view.HoleZ[kk];
                            if (t2 <= -xMax / 2f || t2 >= xMax / 2f) {
                                isValid = true;
                            }
                            if (t3 <= -zMax / 2f || t3 >= zMax / 2f) {
                                isValid = true;
                            }

                            if (isValid) {
                                view.txtAlert.text = "Some Holes outside the plate, please delete them.";
                                view.AlertPanel.SetActive (true);
                            }
                            getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                            drawObject.DrawHole (view.HoleID[kk]);
                        }
                    }
                }
            }

        }

        view.SaveView ();

        getPoints1 = null;

        drawObject = null;

        view = null;

    }

    // Plate cut
    public void MiscPlateCut () {

        // Writes the four corner cuts and the notch of each selected visible, unlocked misc plate
        // without "G" from the cut panel. Each plate is then recomputed and redrawn with the
        // unlocked holes on it.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelMP.Count <= 0) {
            return;
        }

        float t;
        int ind, iMP;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();

        for (int ik = 0; ik < view.SelMP.Count; ik++) {

            iMP = view.SelMP[ik];

            ind = view.MPID.IndexOf (iMP);

            if (ind + 1 > view.NLockMiscPlates && view.MiscPLOn[ind] && !view.GMP[ind].Contains ("G")) {

                // cut A
                view.MPCutax[ind] = 0f;
                // Each corner cut is cleared first, so a cut type of 0 or an unreadable or zero
                // field leaves that size at 0. A size is written only when the parsed value is not
                // zero.
                view.MPCutaz[ind] = 0f;
                // The cut type is stored as the raw dropdown index. Index 0 skips reading the two
                // size fields.
                view.MPCutTypea[ind] = view.listMPCuta.value;
                if (view.listMPCuta.value > 0) {
                    bool isRead = float.TryParse (((InputField) view.inMPCutax).text.ToString (), out t);
                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }
                    if (isRead && Mathf.Abs (t) > 0) {
                        view.MPCutax[ind] = t;
                    }
                    isRead = float.TryParse (((InputField) view.inMPCutaz).text.ToString (), out t);
                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }
                    if (isRead && Mathf.Abs (t) > 0) {
                        view.MPCutaz[ind] = t;
                    }
                }

                // cut B
                view.MPCutbx[ind] = 0f;
                view.MPCutbz[ind] = 0f;
                view.MPCutTypeb[ind] = view.listMPCutb.value;
                if (view.listMPCutb.value > 0) {
                    bool isRead = float.TryParse (((InputField) view.inMPCutbx).text.ToString (), out t);
                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }
                    if (isRead && Mathf.Abs (t) > 0) {
                        view.MPCutbx[ind] = t;
                    }
                    isRead = float.TryParse (((InputField) view.inMPCutbz).text.ToString (), out t);
                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }
                    if (isRead && Mathf.Abs (t) > 0) {
                        view.MPCutbz[ind] = t;
                    }
                }

                // cut C
                view.MPCutcx[ind] = 0f;
                view.MPCutcz[ind] = 0f;
                view.MPCutTypec[ind] = view.listMPCutc.value;
                if (view.listMPCutc.value > 0) {
                    bool isRead = float.TryParse (((InputField) view.inMPCutcx).text.ToString (), out t);
                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }
                    if (isRead && Mathf.Abs (t) > 0) {
                        view.MPCutcx[ind] = t;
                    }
                    isRead = float.TryParse (((InputField) view.inMPCutcz).text.ToString (), out t);
                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }
                    if (isRead && Mathf.Abs (t) > 0) {
                        view.MPCutcz[ind] = t;
                    }
                }

                // cut D
                view.MPCutdx[ind] = 0f;
                view.MPCutdz[ind] = 0f;
                view.MPCutTyped[ind] = view.listMPCutd.value;
                if (view.listMPCutd.value > 0) {
                    bool isRead = float.TryParse (((InputField) view.inMPCutdx).text.ToString (), out t);
                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }
                    if (isRead && Mathf.Abs (t) > 0) {
                        view.MPCutdx[ind] = t;
                    }
                    isRead = float.TryParse (((InputField) view.inMPCutdz).text.ToString (), out t);
                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }
                    if (isRead && Mathf.Abs (t) > 0) {
                        view.MPCutdz[ind] = t;
                    }
                }


                // Notch
                bool isRead1 = float.TryParse (((InputField) view.inMPCutNCx).text.ToString (), out t);
                // The notch sizes are not cleared first, so an unreadable or zero field keeps the
                // previous notch size, unlike the corner cuts.
                if (!view.isUnit) {
                    t = t * 25.4f;
                }
                if (isRead1 && Mathf.Abs (t) > 0) {
                    view.MPCutNCx[ind] = t;
                }
                isRead1 = float.TryParse (((InputField) view.inMPCutNCz).text.ToString (), out t);
                if (!view.isUnit) {
                    t = t * 25.4f;
                }
                if (isRead1 && Mathf.Abs (t) > 0) {
                    view.MPCutNCz[ind] = t;
                }

                // The plate is recomputed before drawing. Holes are checked against the type's
                // size and warned about, but they are not removed.
                getPoints1.GetMiscPXYZ (iMP);
                drawObject.DrawMiscPlate (iMP);

                // re-draw holes
                if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {

                    for (int kk = view.NLockHoles; kk < view.NHoles; kk++) {

                        if (view.HoleMP[kk] == -iMP) {

                            bool isValid = false;

                            float xMax = view.MiscPx[view.MiscPLType[ind] - 1];
                            float zMax = view.MiscPy[view.MiscPLType[ind] - 1];
                            float t2 = view.HoleX[kk];
                            float t3 = view.HoleZ[kk];
                            if (t2 <= -xMax / 2f || t2 >= xMax / 2f) {
                                isValid = true;
                            }
                            if (t3 <= -zMax / 2f || t3 >= zMax / 2f) {
                                isValid = true;
                            }

                            if (isValid) {
                                view.txtAlert.text = "Some Holes outside the plate, please delete them.";
                                view.AlertPanel.SetActive (true);
                            }
                            getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                            drawObject.DrawHole (view.HoleID[kk]);
                        }
                    }
                }
            }

        }

        view.SaveView ();

        getPoints1 = null;

        drawObject = null;

        view = null;

    }

    // Modify Plates:
    public void ModifyPlate () {

        // Applies the checked type, UpY, four offsets, colour and direction-reversal edits to each
        // selected visible, unlocked plate, then redraws it. Reversal also flips the sign of that
        // plate's direction-4 surface loads.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelPL.Count <= 0) {
            return;
        }

        int t1;
        float t;
        int ind, iPl;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        for (int ik = 0; ik < view.SelPL.Count; ik++) {

            iPl = view.SelPL[ik];

            ind = view.PLID.IndexOf (iPl);

            if (view.PLOn[ind] && ind + 1 > view.NLockPlates) {
                if (view.ckModType.isOn) {
                    int v1 = view.listModPLType.value;
                    // The plate type is stored one above the dropdown index.
                    view.PLType[ind] = v1 + 1;
                }

                if (view.ckModUpY.isOn) {

                    // UpY and the four offsets are scaled by 25.4 when isUnit is false. An
                    // unreadable field keeps the old value.
                    bool isRead = float.TryParse (((InputField) view.inModUpY).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.UpY[ind] = t;
                    }
                }

                if (view.ckModPLOff1.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModPLOff1).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.PLOff1[ind] = t;
                    }
                }

                if (view.ckModPLOff2.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModPLOff2).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.PLOff2[ind] = t;
                    }
                }

                if (view.ckModPLOff3.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModPLOff3).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.PLOff3[ind] = t;
                    }
                }

                if (view.ckModPLOff4.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModPLOff4).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.PLOff4[ind] = t;
                    }
                }

                if (view.ckModPLColor.isOn) {

                    int colInd = view.listModPLColor.value;

                    // A colour that resolves to View.selColor is replaced by a fixed index.
                    if (drawObject.SetMPColor (colInd, 1f) == View.selColor) {
                        colInd = 68;
                    }

                    view.PLColor[ind] = colInd;

                }

                if (view.ckRevDirect.isOn) {
                    // Equal third and fourth joints mark a three-joint plate: joints 2 and 3 swap
                    // and joint 4 follows, so (1,2,3,3) becomes (1,3,2,2). Otherwise joints 2 and
                    // 4 swap, so (1,2,3,4) becomes (1,4,3,2). Both reverse the joint order around
                    // joint 1.
                    if (view.PLJoint3[ind] == view.PLJoint4[ind]) {
                        t1 = view.PLJoint2[ind];
                        view.PLJoint2[ind] = view.PLJoint3[ind];
                        view.PLJoint3[ind] = t1;
                        view.PLJoint4[ind] = t1;
                    } else {
                        t1 = view.PLJoint2[ind];
                        view.PLJoint2[ind] = view.PLJoint4[ind];
                        view.PLJoint4[ind] = t1;
                    }

                    // surface load
                    if (view.NSLoads > 0 && view.NSLoads > view.NLockSLoads) {
                        // Only unlocked surface loads on this plate with direction 4 change sign.
                        // Loads in other directions are left as they are.
                        for (int i = view.NLockSLoads; i < view.NSLoads; i++) {
                            if (view.SLPlate[i] == iPl && view.SLDirect[i] == 4) // reverse direction
                            {
                                view.SLValue[i] = -1.0f * view.SLValue[i];
                                drawObject.DrawSurfLoad (view.SLID[i]);
                            }
                        }
                    }

                }

                drawObject.DrawPlate (iPl);
            }
        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Modify Member:
    public void ModifyMember () {

        // Applies the checked member edits to each selected visible, unlocked member. Section,
        // offsets, eccentricities, angle and end releases are written first. Reverse then swaps
        // every left/right pair, flips the end markers held by connection components, mirrors
        // loads, misc plates and holes along the member, and rebuilds the working-point ends.
        // Colour, skew, slope, cope and block edits come after Reverse, so they refer to the new
        // ends; finally the member and its attachments are recomputed and redrawn.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelMem.Count <= 0) {
            view = null;
            return;
        }

        int t1;
        float t;
        int ind, iMember;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();

        for (int ik = 0; ik < view.SelMem.Count; ik++) {

            iMember = view.SelMem[ik];

            ind = view.MemID.IndexOf (iMember);

            if (view.MOn[ind] && ind + 1 > view.NLockMembers) {
                if (view.ckModSect.isOn) {

                    int v1 = view.listModSType.value;
                    // The section number is stored 1-based, one above the dropdown index.
                    view.MSection[ind] = v1 + 1;

                }

                // These offsets are written before Reverse, so with Reverse also on, a typed left
                // offset ends up as the right offset.
                if (view.ckModOff1.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModOff1).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.LOff[ind] = t;
                    }
                }

                if (view.ckModOff2.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModOff2).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.ROff[ind] = t;
                    }

                }

                // Eccentricities are scaled by 25.4 when isUnit is false, while MAngle is stored
                // as typed.
                if (view.ckModEx.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModEx).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.Eccx[ind] = t;
                    }

                }

                if (view.ckModEy.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModEy).text.ToString (), out t);

                    if (!view.isUnit) {
                        t = t * 25.4f;
                    }

                    if (isRead) {
                        view.Eccy[ind] = t;
                    }
                }

                if (view.ckModMAngle.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModMAngle).text.ToString (), out t);

                    if (isRead) {
                        view.MAngle[ind] = t;
                    }
                }

                if (view.ckModEnd1Use.isOn) {

                    // A checked box stores release 0 and an unchecked one stores 1.
                    // ReadInfoSelMember shows any value of 0 or less as checked.
                    if (view.ckModEnd1.isOn) {
                        view.LEndR[ind] = 0;
                    } else {
                        view.LEndR[ind] = 1;
                    }

                }

                if (view.ckModEnd2Use.isOn) {

                    if (view.ckModEnd2.isOn) {
                        view.REndR[ind] = 0;
                    } else {
                        view.REndR[ind] = 1;
                    }

                }

                if (view.ckReverse.isOn) {

                    // Each pair is swapped through t1 for integers or t for floats, so t no longer
                    // holds a parsed value after this block.
                    t1 = view.LJoint[ind];
                    view.LJoint[ind] = view.RJoint[ind];
                    view.RJoint[ind] = t1;

                    t1 = view.LEndR[ind];
                    view.LEndR[ind] = view.REndR[ind];
                    view.REndR[ind] = t1;

                    t = view.LOff[ind];
                    view.LOff[ind] = view.ROff[ind];
                    view.ROff[ind] = t;

                    t = view.LSkew[ind];
                    view.LSkew[ind] = view.RSkew[ind];
                    view.RSkew[ind] = t;

                    t = view.LSlope[ind];
                    view.LSlope[ind] = view.RSlope[ind];
                    view.RSlope[ind] = t;

                    t1 = view.LCopeT[ind];
                    view.LCopeT[ind] = view.RCopeT[ind];
                    view.RCopeT[ind] = t1;

                    t1 = view.LCopeB[ind];
                    view.LCopeB[ind] = view.RCopeB[ind];
                    view.RCopeB[ind] = t1;

                    t1 = view.LBlockN[ind];
                    view.LBlockN[ind] = view.RBlockN[ind];
                    view.RBlockN[ind] = t1;

                    t1 = view.LBlockP[ind];
                    view.LBlockP[ind] = view.RBlockP[ind];
                    view.RBlockP[ind] = t1;

                    // End forces and moments swap as well, so each value stays with the end it was
                    // given for.
                    t = view.MAxial1[ind];
                    view.MAxial1[ind] = view.MAxial2[ind];
                    view.MAxial2[ind] = t;

                    t = view.MVx1[ind];
                    view.MVx1[ind] = view.MVx2[ind];
                    view.MVx2[ind] = t;

                    t = view.MVy1[ind];
                    view.MVy1[ind] = view.MVy2[ind];
                    view.MVy2[ind] = t;

                    t = view.MMx1[ind];
                    view.MMx1[ind] = view.MMx2[ind];
                    view.MMx2[ind] = t;

                    t = view.MMy1[ind];
                    view.MMy1[ind] = view.MMy2[ind];
                    view.MMy2[ind] = t;

                    t = view.MTz1[ind];
                    view.MTz1[ind] = view.MTz2[ind];
                    view.MTz2[ind] = t;

                    // Attachment Member: BeamMemberConnection

                    BoltMC scriptBoltMC = GameObject.Find ("Main Camera").GetComponent<BoltMC> ();

                    // Every connection that stores this member with end 1 gets end 2, and any
                    // other value becomes 1. The same flip repeats below for each connection kind
                    // and for each slot that can hold the member.
                    if (scriptBoltMC.NBMCs > 0) {
                        for (int i = 0; i < scriptBoltMC.NBMCs; i++) {
                            if (scriptBoltMC.BMCBeam[i] == iMember) {
                                if (scriptBoltMC.BMCEnd[i] == 1) {
                                    scriptBoltMC.BMCEnd[i] = 2;
                                } else {
                                    scriptBoltMC.BMCEnd[i] = 1;
                                }
                            }
                        }
                    }

                    scriptBoltMC = null;

                    // Attachment Member: WeldMemberConnection

                    WeldMC scriptWeldMC = GameObject.Find ("Main Camera").GetComponent<WeldMC> ();

                    if (scriptWeldMC.NWMCs > 0) {

                        for (int i = 0; i < scriptWeldMC.NWMCs; i++) {

                            if (scriptWeldMC.WMCBeam[i] == iMember) {

                                if (scriptWeldMC.WMCEnd[i] == 1) {
                                    scriptWeldMC.WMCEnd[i] = 2;
                                } else {
                                    scriptWeldMC.WMCEnd[i] = 1;
                                }
                            }

                        }

                    }

                    scriptWeldMC = null;

                    // Attachment Member: EndPL

                    EndPL scriptEndPL = GameObject.Find ("Main Camera").GetComponent<EndPL> ();

                    if (scriptEndPL.NEndPLs > 0) {

                        for (int i = 0; i < scriptEndPL.NEndPLs; i++) {

                            if (scriptEndPL.EndPLBeam[i] == iMember) {

                                if (scriptEndPL.EndPLEnd[i] == 1) {
                                    scriptEndPL.EndPLEnd[i] = 2;
                                } else {
                                    scriptEndPL.EndPLEnd[i] = 1;
                                }
                            }

                        }

                    }

                    scriptEndPL = null;

                    // Attachment Member: ShearTab

                    ShearTab scriptSTab = GameObject.Find ("Main Camera").GetComponent<ShearTab> ();

                    if (scriptSTab.NSTabs > 0) {

                        for (int i = 0; i < scriptSTab.NSTabs; i++) {

                            if (scriptSTab.STabBeam[i] == iMember) {

                                if (scriptSTab.STabEnd[i] == 1) {
                                    scriptSTab.STabEnd[i] = 2;
                                } else {
                                    scriptSTab.STabEnd[i] = 1;
                                }
                            }

                        }

                    }

                    scriptSTab = null;

                    // Attachment Member: SESTab

                    SESTab scriptSESTab = GameObject.Find ("Main Camera").GetComponent<SESTab> ();

                    if (scriptSESTab.NSESTabs > 0) {

                        for (int i = 0; i < scriptSESTab.NSESTabs; i++) {

                            if (scriptSESTab.SESTabBeam[i] == iMember) {

                                if (scriptSESTab.SESTabEnd[i] == 1) {
                                    scriptSESTab.SESTabEnd[i] = 2;
                                } else {
                                    scriptSESTab.SESTabEnd[i] = 1;
                                }

                            }

                        }

                    }

                    scriptSESTab = null;

                    // Attachment Member: ClipAngle

                    ClipAngle scriptClip = GameObject.Find ("Main Camera").GetComponent<ClipAngle> ();

                    if (scriptClip.NCAngles > 0) {

                        for (int i = 0; i < scriptClip.NCAngles; i++) {

                            if (scriptClip.CABeam[i] == iMember) {

                                if (scriptClip.CAEnd[i] == 1) {
                                    scriptClip.CAEnd[i] = 2;
                                } else {
                                    scriptClip.CAEnd[i] = 1;
                                }

                            }

                        }

                    }

                    scriptClip = null;

                    // Attachment Member: CutPL

                    CPSplice scriptCutPL = GameObject.Find ("Main Camera").GetComponent<CPSplice> ();

                    if (scriptCutPL.NCPSplices > 0) {

                        for (int i = 0; i < scriptCutPL.NCPSplices; i++) {

                            if (scriptCutPL.CPSBeam1[i] == iMember) {

                                if (scriptCutPL.CPSEnd[i] == 1) {
                                    scriptCutPL.CPSEnd[i] = 2;
                                } else {
                                    scriptCutPL.CPSEnd[i] = 1;
                                }

                            }

                        }

                    }

                    scriptCutPL = null;

                    // Attachment Member: SplicePl

                    EPSplice scriptSplicePL = GameObject.Find ("Main Camera").GetComponent<EPSplice> ();

                    if (scriptSplicePL.NEPSplices > 0) {

                        for (int i = 0; i < scriptSplicePL.NEPSplices; i++) {

                            // Splice, wrap, chevron, diagonal and HSS K-type connections hold more
                            // than one member, each with its own end field, so each slot is tested
                            // separately.
                            if (scriptSplicePL.EPSBeam1[i] == iMember) {

                                if (scriptSplicePL.EPSEnd1[i] == 1) {
                                    scriptSplicePL.EPSEnd1[i] = 2;
                                } else {
                                    scriptSplicePL.EPSEnd1[i] = 1;
                                }

                            }

                            if (scriptSplicePL.EPSBeam2[i] == iMember) {

                                if (scriptSplicePL.EPSEnd2[i] == 1) {
                                    scriptSplicePL.EPSEnd2[i] = 2;
                                } else {
                                    scriptSplicePL.EPSEnd2[i] = 1;
                                }

                            }

                        }

                    }

                    scriptSplicePL = null;

                    // Attachment Member: BasePL

                    BasePL scriptBasePL = GameObject.Find ("Main Camera").GetComponent<BasePL> ();

                    if (scriptBasePL.NBasePLs > 0) {

                        for (int i = 0; i < scriptBasePL.NBasePLs; i++) {

                            if (scriptBasePL.BPLBeam[i] == iMember) {

                                if (scriptBasePL.BPLEnd[i] == 1) {
                                    scriptBasePL.BPLEnd[i] = 2;
                                } else {
                                    scriptBasePL.BPLEnd[i] = 1;
                                }

                            }

                        }

                    }

                    scriptBasePL = null;

                    // Attachment Member: WrapPL

                    WrapPL scriptWrapPL = GameObject.Find ("Main Camera").GetComponent<WrapPL> ();

                    if (scriptWrapPL.NWraps > 0) {

                        for (int i = 0; i < scriptWrapPL.NWraps; i++) {

                            if (scriptWrapPL.WPBeam1[i] == iMember) {

                                if (scriptWrapPL.WPEnd1[i] == 1) {
                                    scriptWrapPL.WPEnd1[i] = 2;
                                } else {
                                    scriptWrapPL.WPEnd1[i] = 1;
                                }
                            }

                            if (scriptWrapPL.WPBeam2[i] == iMember) {

                                if (scriptWrapPL.WPEnd2[i] == 1) {
                                    scriptWrapPL.WPEnd2[i] = 2;
                                } else {
                                    scriptWrapPL.WPEnd2[i] = 1;
                                }

                            }

                            if (scriptWrapPL.WPBracing[i] == iMember) {

                                if (scriptWrapPL.WPEnd0[i] == 1) {
                                    scriptWrapPL.WPEnd0[i] = 2;
                                } else {
                                    scriptWrapPL.WPEnd0[i] = 1;
                                }

                            }

                        }

                    }

                    scriptWrapPL = null;

                    // Attachment Member: VBracing1
                    VBracing1 scriptVB1 = GameObject.Find ("Main Camera").GetComponent<VBracing1> ();

                    if (scriptVB1.NVB1s > 0) {

                        for (int i = 0; i < scriptVB1.NVB1s; i++) {

                            if (scriptVB1.VB1Bracing[i] == iMember) {

                                if (scriptVB1.VB1End0[i] == 1) {
                                    scriptVB1.VB1End0[i] = 2;
                                } else {
                                    scriptVB1.VB1End0[i] = 1;
                                }

                            }

                        }

                    }

                    scriptVB1 = null;

                    // Attachment Member: Chevron
                    Chevron scriptChevron = GameObject.Find ("Main Camera").GetComponent<Chevron> ();

                    if (scriptChevron.NCVNs > 0) {

                        for (int i = 0; i < scriptChevron.NCVNs; i++) {

                            if (scriptChevron.CVNBracing1[i] == iMember) {

                                if (scriptChevron.CVNEnd1[i] == 1) {
                                    scriptChevron.CVNEnd1[i] = 2;
                                } else {
                                    scriptChevron.CVNEnd1[i] = 1;
                                }
                            }

                            if (scriptChevron.CVNBracing2[i] == iMember) {

                                if (scriptChevron.CVNEnd2[i] == 1) {
                                    scriptChevron.CVNEnd2[i] = 2;
                                } else {
                                    scriptChevron.CVNEnd2[i] = 1;
                                }
                            }

                        }

                    }

                    scriptChevron = null;

                    // Attachment Member: Diagonal
                    Diagonal scriptDiag = GameObject.Find ("Main Camera").GetComponent<Diagonal> ();

                    if (scriptDiag.NDiags > 0) {

                        for (int i = 0; i < scriptDiag.NDiags; i++) {

                            if (scriptDiag.DiagBracing[i] == iMember) {

                                if (scriptDiag.DiagEnd0[i] == 1) {
                                    scriptDiag.DiagEnd0[i] = 2;
                                } else {
                                    scriptDiag.DiagEnd0[i] = 1;
                                }
                            }

                            if (scriptDiag.DiagBeam[i] == iMember) {

                                if (scriptDiag.DiagEnd2[i] == 1) {
                                    scriptDiag.DiagEnd2[i] = 2;
                                } else {
                                    scriptDiag.DiagEnd2[i] = 1;
                                }
                            }

                        }

                    }

                    scriptDiag = null;

                    // Attachment Member: HSS MC
                    HSSMC scriptHSSMC = GameObject.Find ("Main Camera").GetComponent<HSSMC> ();

                    if (scriptHSSMC.NHMCs > 0) {

                        for (int i = 0; i < scriptHSSMC.NHMCs; i++) {
                            if (scriptHSSMC.HMCBeam[i] == iMember) {
                                if (scriptHSSMC.HMCEnd[i] == 1) {
                                    scriptHSSMC.HMCEnd[i] = 2;
                                } else {
                                    scriptHSSMC.HMCEnd[i] = 1;
                                }
                            }
                        }
                    }

                    scriptHSSMC = null;

                    // Attachment Member: HSS TY
                    HSSTY scriptHSSTY = GameObject.Find ("Main Camera").GetComponent<HSSTY> ();

                    if (scriptHSSTY.NHTYs > 0) {

                        for (int i = 0; i < scriptHSSTY.NHTYs; i++) {
                            if (scriptHSSTY.HTYBracing[i] == iMember) {
                                if (scriptHSSTY.HTYEnd[i] == 1) {
                                    scriptHSSTY.HTYEnd[i] = 2;
                                } else {
                                    scriptHSSTY.HTYEnd[i] = 1;
                                }
                            }
                        }
                    }

                    scriptHSSTY = null;

                    // Attachment Member: HSS KN
                    HSSKN scriptHSSKN = GameObject.Find ("Main Camera").GetComponent<HSSKN> ();

                    if (scriptHSSKN.NHKNs > 0) {

                        for (int i = 0; i < scriptHSSKN.NHKNs; i++) {
                            if (scriptHSSKN.HKNBracing1[i] == iMember) {
                                if (scriptHSSKN.HKNEnd1[i] == 1) {
                                    scriptHSSKN.HKNEnd1[i] = 2;
                                } else {
                                    scriptHSSKN.HKNEnd1[i] = 1;
                                }
                            }

                            if (scriptHSSKN.HKNBracing2[i] == iMember) {
                                if (scriptHSSKN.HKNEnd2[i] == 1) {
                                    scriptHSSKN.HKNEnd2[i] = 2;
                                } else {
                                    scriptHSSKN.HKNEnd2[i] = 1;
                                }
                            }
                        }
                    }

                    scriptHSSKN = null;

                    // Attachment Member: HSS KT
                    HSSKT scriptHSSKT = GameObject.Find ("Main Camera").GetComponent<HSSKT> ();

                    if (scriptHSSKT.NHKTs > 0) {

                        for (int i = 0; i < scriptHSSKT.NHKTs; i++) {
                            if (scriptHSSKT.HKTBracing1[i] == iMember) {
                                if (scriptHSSKT.HKTEnd1[i] == 1) {
                                    scriptHSSKT.HKTEnd1[i] = 2;
                                } else {
                                    scriptHSSKT.HKTEnd1[i] = 1;
                                }
                            }

                            if (scriptHSSKT.HKTBracing2[i] == iMember) {
                                if (scriptHSSKT.HKTEnd2[i] == 1) {
                                    scriptHSSKT.HKTEnd2[i] = 2;
                                } else {
                                    scriptHSSKT.HKTEnd2[i] = 1;
                                }
                            }

                            if (scriptHSSKT.HKTBracing3[i] == iMember) {
                                if (scriptHSSKT.HKTEnd3[i] == 1) {
                                    scriptHSSKT.HKTEnd3[i] = 2;
                                } else {
                                    scriptHSSKT.HKTEnd3[i] = 1;
                                }
                            }
                        }
                    }

                    scriptHSSKT = null;

                    // The member length is taken from the joints after the swap; the swap leaves
                    // it unchanged, and the mirroring below measures against it.
                    int iJLeft = view.JtID.IndexOf (view.LJoint[ind]);
                    float xt1 = view.JX[iJLeft];
                    float yt1 = view.JY[iJLeft];
                    float zt1 = view.JZ[iJLeft];

                    iJLeft = view.JtID.IndexOf (view.RJoint[ind]);
                    float xt2 = view.JX[iJLeft];
                    float yt2 = view.JY[iJLeft];
                    float zt2 = view.JZ[iJLeft];

                    float mLen0 = Mathf.Sqrt (Mathf.Pow (xt2 - xt1, 2f) + Mathf.Pow (yt2 - yt1, 2f) + Mathf.Pow (zt2 - zt1, 2f));

                    if (view.NCLoads > 0 && view.NCLoads > view.NLockCLoads) {
                        for (int i = view.NLockCLoads; i < view.NCLoads; i++) {
                            if (view.CLMember[i] == iMember) {
                                // Concentrated loads in directions 4, 6, 7 and 9 change sign.
                                // Every load on the member moves to mLen0 minus its distance, e.g.
                                // 1500 on a 6000 member becomes 4500.
                                if (view.CLDirect[i] == 4 || view.CLDirect[i] == 6 || view.CLDirect[i] == 7 || view.CLDirect[i] == 9)
                                {
                                    view.CLValue[i] = -1.0f * view.CLValue[i];
                                }
                                view.CLDist[i] = mLen0 - view.CLDist[i];
                                drawObject.DrawConLoad (view.CLID[i]);
                            }
                        }

                    }

                    if (view.NDLoads > 0 && view.NDLoads > view.NLockDLoads) {
                        for (int i = view.NLockDLoads; i < view.NDLoads; i++) {
                            if (view.DLMember[i] == iMember) {
                                // Distributed loads in directions 4 and 6 change sign at both ends
                                // before the positions are mirrored.
                                if (view.DLDirect[i] == 4 || view.DLDirect[i] == 6) {
                                    view.DLValue1[i] = -1.0f * view.DLValue1[i];
                                    view.DLValue2[i] = -1.0f * view.DLValue2[i];
                                }
                                // Mirrored ends swap, so the start stays before the end:
                                // 1000-2000 on 6000 becomes 4000-5000, with the end values swapped.
                                float fDist1 = view.DLDist1[i];
                                float fValue1 = view.DLValue1[i];
                                view.DLDist1[i] = mLen0 - view.DLDist2[i];
                                view.DLDist2[i] = mLen0 - fDist1;
                                view.DLValue1[i] = view.DLValue2[i];
                                view.DLValue2[i] = fValue1;
                                drawObject.DrawDisLoad (view.DLID[i]);
                            }
                        }

                    }

                    if (view.NMiscPlates > 0 && view.NMiscPlates > view.NLockMiscPlates) {
                        for (int i = view.NLockMiscPlates; i < view.NMiscPlates; i++) {
                            // Misc plate locations along the member are mirrored in the same way.
                            // The plates themselves are redrawn further down.
                            if (view.MiscMember[i] == iMember) {
                                view.MiscLoc[i] = mLen0 - view.MiscLoc[i];
                            }
                        }

                    }

                    if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {
                        for (int i = view.NLockHoles; i < view.NHoles; i++) {
                            // Only holes placed directly on the member are mirrored. Holes on its
                            // misc plates keep their plate coordinates.
                            if (view.HoleMP[i] == iMember) {
                                view.HoleZ[i] = mLen0 - view.HoleZ[i];
                            }
                        }
                    }

                    // working points

                    int k, l;

                    // k and l are used as 1-based positions in the working-point lists and are
                    // acted on only when they and ijLeft or ijRight are positive. The point at k
                    // gets end 2 and the new left joint; the point at l gets end 1 and the new
                    // right joint.
                    getPoints1.FindWPXYZ (iMember, out k, out l, out int ijLeft, out int ijRight);

                    if (ijLeft > 0 && k > 0) {
                        view.WPEnd[k - 1] = 2;
                        view.WPJoint[k - 1] = view.LJoint[ind];
                    }

                    if (ijRight > 0 && l > 0) {
                        view.WPEnd[l - 1] = 1;
                        view.WPJoint[l - 1] = view.RJoint[ind];
                    }


                }

                if (view.ckModMColor.isOn) {

                    int colInd = view.listModMColor.value;

                    // A colour that resolves to View.selColor is replaced by a fixed index.
                    if (drawObject.SetMPColor (colInd, 1f) == View.selColor) {
                        colInd = 9;
                    }

                    view.MColor[ind] = colInd;

                }

                if (view.ckModLSkew.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModLSkew).text.ToString (), out t);

                    // A skew or slope field that fails to parse sets the value to 0 instead of
                    // keeping the old one.
                    if (isRead) {
                        view.LSkew[ind] = t;
                    } else {
                        view.LSkew[ind] = 0f;
                    }

                }

                if (view.ckModRSkew.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModRSkew).text.ToString (), out t);

                    if (isRead) {
                        view.RSkew[ind] = t;
                    } else {
                        view.RSkew[ind] = 0f;
                    }


                }

                if (view.ckModLSlope.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModLSlope).text.ToString (), out t);

                    if (isRead) {
                        view.LSlope[ind] = t;
                    } else {
                        view.LSlope[ind] = 0f;
                    }


                }

                if (view.ckModRSlope.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModRSlope).text.ToString (), out t);

                    if (isRead) {
                        view.RSlope[ind] = t;
                    } else {
                        view.RSlope[ind] = 0f;
                    }


                }

                if (view.ckModLCopeT.isOn) {

                    // Cope and block choices are stored as raw dropdown indices. Cope writes
                    // numbers from iExistCope, which start at 1, into the same cope fields.
                    int v1 = view.listModLCopeT.value;

                    view.LCopeT[ind] = v1;

                }

                if (view.ckModLCopeB.isOn) {

                    int v1 = view.listModLCopeB.value;

                    view.LCopeB[ind] = v1;

                }

                if (view.ckModRCopeT.isOn) {

                    int v1 = view.listModRCopeT.value;

                    view.RCopeT[ind] = v1;

                }

                if (view.ckModRCopeB.isOn) {

                    int v1 = view.listModRCopeB.value;

                    view.RCopeB[ind] = v1;

                }

                if (view.ckModLBlockN.isOn) {

                    int v3 = view.listModLBlockN.value;

                    view.LBlockN[ind] = v3;

                }

                if (view.ckModLBlockP.isOn) {

                    int v3 = view.listModLBlockP.value;

                    view.LBlockP[ind] = v3;

                }

                if (view.ckModRBlockN.isOn) {

                    int v3 = view.listModRBlockN.value;

                    view.RBlockN[ind] = v3;

                }

                if (view.ckModRBlockP.isOn) {

                    int v3 = view.listModRBlockP.value;

                    view.RBlockP[ind] = v3;

                }

                // The member's geometry is recomputed first because the misc plates and holes
                // below are placed from it.
                getPoints1.GetMXYZ (iMember); // must be in the front of the DrawMember
                drawObject.DrawMember (iMember);
                drawObject.DrawGridline (iMember);

                // first draw misc plate
                if (view.NMiscPlates > 0) {
                    // Every misc plate on the member, locked or not, is recomputed and redrawn
                    // together with the holes on it.
                    for (int i = 0; i < view.NMiscPlates; i++) {
                        if (view.MiscMember[i] == iMember) {
                            getPoints1.GetMiscPXYZ (view.MPID[i]); // must be in the front of the DrawMiscPlate
                            drawObject.DrawMiscPlate (view.MPID[i]);
                            if (view.NHoles > 0) {
                                for (int m = 0; m < view.NHoles; m++) {
                                    if (view.HoleMP[m] == -view.MPID[i]) {
                                        getPoints1.GetHoleXYZ (view.HoleID[m]); // must be in the front of the DrawPlate
                                        drawObject.DrawHole (view.HoleID[m]);
                                    }
                                }
                            }
                        }
                    }
                }

                // re-draw holes
                if (view.NHoles > 0) {
                    for (int kk = 0; kk < view.NHoles; kk++) {

                        if (view.HoleMP[kk] == iMember) {
                            int t111 = view.HoleFW[kk];
                            float t222 = view.HoleX[kk];
                            float t333 = view.HoleZ[kk];
                            // CheckHoleOutOfMember makes the decision. A hole it reports raises
                            // the alert, but it is still recomputed and drawn.
                            if (GameObject.Find ("Main Camera").GetComponent<Commons> ().CheckHoleOutOfMember (t111, t222, t333, iMember)) {
                                view.txtAlert.text = "Some Holes outside the member, please delete them.";
                                view.AlertPanel.SetActive (true);
                            }

                            getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                            drawObject.DrawHole (view.HoleID[kk]);
                        }

                    }
                }
            }

        }

        view.SaveView ();

        drawObject = null;

        view = null;

        getPoints1 = null;

    }

    // Modify Joint:
    public void ModifyJoint () {

        // Moves each selected visible, unlocked joint to the typed coordinates. Working points
        // tied to the joint are shifted by the same change. Every member touching the joint is
        // then redrawn with its misc plates and holes, followed by every plate that uses the
        // joint.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelJt.Count <= 0) {
            return;
        }

        int ind, lastID;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();
        GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();

        for (int ik = 0; ik < view.SelJt.Count; ik++) {

            lastID = view.SelJt[ik];

            ind = view.JtID.IndexOf (lastID);

            if (view.JOn[ind] && ind + 1 > view.NLockJoints) {

                // The old coordinates are kept so that working points move by the change rather
                // than jumping to the joint.
                float xold = view.JX[ind];

                float yold = view.JY[ind];

                float zold = view.JZ[ind];

                float xnew, ynew, znew;

                if (view.ckModJx.isOn) {

                    // Each axis is optional. An unchecked or unreadable axis keeps its value, and
                    // a typed value is scaled by 25.4 when isUnit is false.
                    bool isRead = float.TryParse (((InputField) view.inModJx).text.ToString (), out xnew);

                    if (!view.isUnit) {
                        xnew = xnew * 25.4f;
                    }

                    if (isRead) {
                        view.JX[ind] = xnew;
                    }
                }

                if (view.ckModJy.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModJy).text.ToString (), out ynew);

                    if (!view.isUnit) {
                        ynew = ynew * 25.4f;
                    }

                    if (isRead) {
                        view.JY[ind] = ynew;
                    }
                }

                if (view.ckModJz.isOn) {

                    bool isRead = float.TryParse (((InputField) view.inModJz).text.ToString (), out znew);

                    if (!view.isUnit) {
                        znew = znew * 25.4f;
                    }

                    if (isRead) {
                        view.JZ[ind] = znew;
                    }
                }

                // The joint is redrawn before the members so that it reflects the new coordinates.
                drawObject.DrawJoint (lastID);

                // change working points
                if (view.NMembers > 0) {
                    for (int mid = 0; mid < view.NMembers; mid++) {
                        // Members are found by the joint ID at either end. A working point moves
                        // only when it belongs to both this joint and that member, so each one
                        // shifts once.
                        if (view.LJoint[mid] == lastID || view.RJoint[mid] == lastID) {
                            if (view.NWPs > 0) {
                                for (int i = 0; i < view.NWPs; i++) {
                                    if (view.WPJoint[i] == lastID && view.WPMember[i] == view.MemID[mid]) {
                                        // The working point keeps its offset from the joint: with
                                        // the joint moving from x = 100 to 150, a point at x = 120
                                        // goes to 170.
                                        view.WPX[i] = view.WPX[i] - xold + view.JX[ind];
                                        view.WPY[i] = view.WPY[i] - yold + view.JY[ind];
                                        view.WPZ[i] = view.WPZ[i] - zold + view.JZ[ind];
                                    }
                                }
                            }

                            // Member geometry is recomputed before drawing so that its misc plates
                            // and holes can be placed from it.
                            getPoints1.GetMXYZ (view.MemID[mid]);
                            drawObject.DrawMember (view.MemID[mid]);
                            drawObject.DrawGridline (view.MemID[mid]);
                            // first re-draw misc plate
                            if (view.NMiscPlates > 0) {
                                for (int k = 0; k < view.NMiscPlates; k++) {
                                    if (view.MiscMember[k] == view.MemID[mid]) {
                                        getPoints1.GetMiscPXYZ (view.MPID[k]); // must be in the front of the DrawMiscPlate
                                        drawObject.DrawMiscPlate (view.MPID[k]);
                                    }
                                    // re-draw holes if there is misc plate
                                    if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {

                                        for (int kk = view.NLockHoles; kk < view.NHoles; kk++) {

                                            if (view.HoleMP[kk] == -view.MPID[k]) {
                                                getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                                                drawObject.DrawHole (view.HoleID[kk]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // re-draw holes on members
                        if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {

                            for (int kk = view.NLockHoles; kk < view.NHoles; kk++) {

                                if (view.HoleMP[kk] == view.MemID[mid]) {
                                    getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                                    drawObject.DrawHole (view.HoleID[kk]);
                                }
                            }
                        }
                    }
                }

                // re-draw plates
                if (view.NPlates > 0) {
                    // Every plate, locked or not, that uses the joint at any corner is redrawn.
                    for (int i = 0; i < view.NPlates; i++) {
                        if (view.PLJoint1[i] == lastID || view.PLJoint2[i] == lastID || view.PLJoint3[i] == lastID || view.PLJoint4[i] == lastID) {
                            drawObject.DrawPlate (view.PLID[i]);
                        }
                    }
                }
            }

        }

        view.SaveView ();

        drawObject = null;

        view = null;

        getPoints1 = null;

    }

    // Mesh Plate:
    public void MeshPlate () {

        // Passes each selected visible, unlocked plate with four distinct joints, together with
        // the counts n1 and n2, to DrawObject.MeshOnePlate.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();


        if (view.IsOutOfLimits ()) {
            view.txtAlert.text = "Not Applicable, Please purchase the license...";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        // int.Parse throws a FormatException for text that isn't a whole number.
        int n1 = int.Parse (((InputField) view.inN1).text.ToString ());
        int n2 = int.Parse (((InputField) view.inN2).text.ToString ());

        // The call is refused only when both counts are 1 or less, so n1 = 1 with n2 = 3 goes
        // ahead.
        if (n1 <= 1 && n2 <= 1) {
            view.txtAlert.text = "N1 <= 1 and N2 <= 1 not applicable";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        if (view.SelPL.Count <= 0) {
            view.txtAlert.text = "please select plates to be meshed";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        int i, l;

        // a copy: each meshed plate leaves SelPL
        int[] selPL = view.SelPL.ToArray ();
        for (int k = 0; k < selPL.Length; k++) {
            l = selPL[k];
            i = view.PLID.IndexOf (l);
            // Plates whose third and fourth joints are the same are skipped.
            if (view.PLJoint3[i] != view.PLJoint4[i] && view.PLOn[i] && i + 1 > view.NLockPlates) {
                drawObject.MeshOnePlate (l, view.PLJoint1[i], view.PLJoint2[i], view.PLJoint3[i],
                    view.PLJoint4[i], n1, n2);
            }
        }

        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Split Members
    public void SplitMembers () {

        // Adds new joints along each selected unlocked, visible member at fractions of its length,
        // measured from its left joint. listSplit 0 spreads nSplit - 1 joints evenly, and any
        // other choice adds one joint at the fraction typed in inPer. Only joint lists change
        // here; the members keep their joints.
        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();
        int nSplit;
        // Holds the fractions, of which the first nSplit - 1 are used.
        float[] per = new float[100];

        if (view.listSplit.value == 0) {
            nSplit = int.Parse (((InputField) view.inNSplit).text.ToString ());
            float n1 = nSplit;
            for (int i = 0; i < nSplit - 1; i++) {
                // Even spacing: nSplit = 4 gives 0.25, 0.5 and 0.75.
                per[i] = (i + 1) * (1.0f / n1);
            }

        } else {

            // The typed value is used directly as a fraction, e.g. 0.3 puts the joint 30% of the
            // way from the left joint. Setting nSplit = 2 makes the loop run once.
            float per1 = float.Parse (((InputField) view.inPer).text.ToString ());
            nSplit = 2;
            per[0] = per1;
        }

        int id1;

        if (view.SelMem.Count <= 0) {
            return;
        }

        for (int ik = 0; ik < view.SelMem.Count; ik++) {

            id1 = view.SelMem[ik];

            int ind1 = view.MemID.IndexOf (id1);

            if (ind1 + 1 > view.NLockMembers && view.MOn[ind1]) {
                for (int i = 0; i < nSplit - 1; i++) {

                    int iJLeft = view.JtID.IndexOf (view.LJoint[ind1]);
                    float xLeft = view.JX[iJLeft];
                    float yLeft = view.JY[iJLeft];
                    float zLeft = view.JZ[iJLeft];

                    int iJRight = view.JtID.IndexOf (view.RJoint[ind1]);
                    float xRight = view.JX[iJRight];
                    float yRight = view.JY[iJRight];
                    float zRight = view.JZ[iJRight];

                    // Each new coordinate is left + per * (right - left), e.g. left x 0, right x
                    // 6000 and per 0.25 give x 1500.
                    view.JX.Add (xLeft + per[i] * (xRight - xLeft));
                    view.JY.Add (yLeft + per[i] * (yRight - yLeft));
                    view.JZ.Add (zLeft + per[i] * (zRight - zLeft));
                    view.JOn.Add (true);
                    view.JLabelOn.Add (false);
                    view.JSelect.Add (false);
                    // Each new joint gets the next ID, visible, unlabelled and unselected, and is
                    // drawn right away.
                    view.maxJtID++;
                    view.JtID.Add (view.maxJtID);
                    view.NJoints++;
                    drawObject.DrawJoint (view.maxJtID);
                }
            }

        }

        view.SaveView ();

        per = null;

        drawObject = null;

        view = null;

    }

    // Extend
    public void Extend (int id1, int id2) {

        // Moves the end of member id1 that is nearer to id2 onto the point where their lines meet.
        // Everything on the moved joint is then redrawn. Close2Lines gives the closest points of
        // the two unbounded lines, and a point is used only if it lies on id2's segment.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();
        GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();

        int m1 = view.MemID.IndexOf (id1); // selected first member
        int m2 = view.MemID.IndexOf (id2); // selected second member

        Vector3 v3LeftM, v3RightM, v3LeftS, v3RightS, pt, pt2, T = Vector3.zero;

        int iJLeft = view.JtID.IndexOf (view.LJoint[m1]);
        v3LeftM.x = view.JX[iJLeft];
        v3LeftM.y = view.JY[iJLeft];
        v3LeftM.z = view.JZ[iJLeft];

        iJLeft = view.JtID.IndexOf (view.RJoint[m1]);
        v3RightM.x = view.JX[iJLeft];
        v3RightM.y = view.JY[iJLeft];
        v3RightM.z = view.JZ[iJLeft];

        iJLeft = view.JtID.IndexOf (view.LJoint[m2]);
        v3LeftS.x = view.JX[iJLeft];
        v3LeftS.y = view.JY[iJLeft];
        v3LeftS.z = view.JZ[iJLeft];

        iJLeft = view.JtID.IndexOf (view.RJoint[m2]);
        v3RightS.x = view.JX[iJLeft];
        v3RightS.y = view.JY[iJLeft];
        v3RightS.z = view.JZ[iJLeft];

        // A false result from Close2Lines ends the call with an alert and no change.
        bool flag = drawObject.Close2Lines (v3LeftM, v3RightM - v3LeftM, v3LeftS, v3RightS - v3LeftS, out pt, out pt2);

        if (!flag) {
            view.txtAlert.text = "no intersection of two members...";
            view.AlertPanel.SetActive (true);
            getPoints1 = null;
            drawObject = null;
            view = null;
            return;
        }

        // proper point
        bool isFound = false;
        // A point is on id2's segment when its distances to both ends add up to the segment length
        // within 1. For ends at x = 0 and 1000, x = 400 gives 400 + 600 - 1000 = 0 and is on the
        // segment, while x = 1200 gives 1400 and is not.
        if (Mathf.Abs (Vector3.Distance (pt, v3LeftS) + Vector3.Distance (pt, v3RightS) - Vector3.Distance (v3LeftS, v3RightS)) < 1f) {
            isFound = true;
            T = pt;
        }
        if (!isFound && Mathf.Abs (Vector3.Distance (pt2, v3LeftS) + Vector3.Distance (pt2, v3RightS) - Vector3.Distance (v3LeftS, v3RightS)) < 1f) {
            isFound = true;
            T = pt2;
        }

        if (!isFound) {
            view.txtAlert.text = "no intersection of two members...";
            view.AlertPanel.SetActive (true);
            getPoints1 = null;
            drawObject = null;
            view = null;
            return;
        }

        float xold = v3LeftM.x;

        float yold = v3LeftM.y;

        float zold = v3LeftM.z;

        // jc and cj start as the left joint's ID and position, and are switched to the right joint
        // when that end is nearer the meeting point.
        int jc = view.LJoint[m1];
        int cj = view.JtID.IndexOf (jc);

        // The end nearer the meeting point moves and the other end stays, so id1 is lengthened or
        // cut back to meet id2.
        if (Vector3.Distance (T, v3LeftM) > Vector3.Distance (T, v3RightM)) {
            xold = v3RightM.x;

            yold = v3RightM.y;

            zold = v3RightM.z;

            jc = view.RJoint[m1];
            cj = view.JtID.IndexOf (jc);
        }

        // Every member sharing this joint moves with it, since they refer to the joint by ID.
        view.JX[cj] = T.x;
        view.JY[cj] = T.y;
        view.JZ[cj] = T.z;
        drawObject.DrawJoint (jc);

        // working points
        if (view.NWPs > 0) {
            for (int i = 0; i < view.NWPs; i++) {
                // The working points of every member on this joint are shifted with it.
                if (view.WPJoint[i] == jc) {
                    view.WPX[i] = view.WPX[i] - xold + T.x;
                    view.WPY[i] = view.WPY[i] - yold + T.y;
                    view.WPZ[i] = view.WPZ[i] - zold + T.z;
                }
            }
        }

        // Every member on the moved joint, id1 included, is recomputed and redrawn.
        for (int mid = 0; mid < view.NMembers; mid++) {
            if (view.LJoint[mid] != jc && view.RJoint[mid] != jc)
                continue;
            id1 = view.MemID[mid];
            getPoints1.GetMXYZ (id1);
            drawObject.DrawMember (id1);
            drawObject.DrawGridline (id1);

            // first re-draw misc plate
            if (view.NMiscPlates > 0 && view.NMiscPlates > view.NLockMiscPlates) {
                for (int k = view.NLockMiscPlates; k < view.NMiscPlates; k++) {
                    if (view.MiscMember[k] == id1) {
                        getPoints1.GetMiscPXYZ (view.MPID[k]); // must be in the front of the DrawMiscPlate
                        drawObject.DrawMiscPlate (view.MPID[k]);
                    }
                    // re-draw holes if there is misc plate
                    if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {

                        for (int kk = view.NLockHoles; kk < view.NHoles; kk++) {

                            if (view.HoleMP[kk] == -view.MPID[k]) {
                                getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                                drawObject.DrawHole (view.HoleID[kk]);
                            }
                        }
                    }
                }
            }

            // re-draw holes on member
            if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {
                for (int kk = view.NLockHoles; kk < view.NHoles; kk++) {
                    if (view.HoleMP[kk] == id1) {
                        getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                        drawObject.DrawHole (view.HoleID[kk]);
                    }
                }
            }
        }

        // re-draw plates
        if (view.NPlates > 0 && view.NPlates > view.NLockPlates) {
            // Only unlocked plates on the moved joint are redrawn here, while ModifyJoint redraws
            // all of them.
            for (int i = view.NLockPlates; i < view.NPlates; i++) {
                if (view.PLJoint1[i] == jc || view.PLJoint2[i] == jc || view.PLJoint3[i] == jc || view.PLJoint4[i] == jc) {
                    drawObject.DrawPlate (view.PLID[i]);
                }
            }
        }

        // The view is saved only on the success path. Both failure returns above leave it unsaved.
        view.SaveView ();

        drawObject = null;

        view = null;

    }

    // Crossing
    public void Crossing () {

        // Calls DrawObject.InterofTwoLines for every ordered pair of distinct selected members,
        // passing each member's left joint and left-to-right vector. Each unordered pair is
        // therefore passed twice, once in each order. No lock or visibility check is applied, and
        // this method edits no View list itself.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.SelMem.Count <= 0) {
            view.txtAlert.text = "No member selected, no Crossing";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        // A selection of one member forms no pair, so only SaveView runs.
        for (int i = 0; i < view.SelMem.Count; i++) {

            int id1 = view.SelMem[i];

            int m1 = view.MemID.IndexOf (id1); // selected first member

            for (int k = 0; k < view.SelMem.Count; k++) {

                int id2 = view.SelMem[k];

                int m2 = view.MemID.IndexOf (id2); // selected second member

                if (id1 != id2) {
                    Vector3 v3LeftM, v3AngleM, v3LeftS, v3AngleS;

                    int iJLeft = view.JtID.IndexOf (view.LJoint[m1]);
                    v3LeftM.x = view.JX[iJLeft];
                    v3LeftM.y = view.JY[iJLeft];
                    v3LeftM.z = view.JZ[iJLeft];

                    iJLeft = view.JtID.IndexOf (view.RJoint[m1]);
                    v3AngleM.x = view.JX[iJLeft] - v3LeftM.x;
                    v3AngleM.y = view.JY[iJLeft] - v3LeftM.y;
                    v3AngleM.z = view.JZ[iJLeft] - v3LeftM.z;

                    iJLeft = view.JtID.IndexOf (view.LJoint[m2]);
                    v3LeftS.x = view.JX[iJLeft];
                    v3LeftS.y = view.JY[iJLeft];
                    v3LeftS.z = view.JZ[iJLeft];

                    iJLeft = view.JtID.IndexOf (view.RJoint[m2]);
                    v3AngleS.x = view.JX[iJLeft] - v3LeftS.x;
                    v3AngleS.y = view.JY[iJLeft] - v3LeftS.y;
                    v3AngleS.z = view.JZ[iJLeft] - v3LeftS.z;

                    drawObject.InterofTwoLines (v3LeftM, v3AngleM, v3LeftS, v3AngleS);
                }
            }
        }
        view.SaveView ();
        drawObject = null;

        view = null;
    }


    // CutSlope
    public void CutSlope (int id1, int id2) {

        // Cuts members id1 and id2 with sloped ends so they meet where their centre lines cross.
        // Six points are built per member and shifted by its eccentricities. The centre lines, top
        // faces and bottom faces must each meet within 1, and the end of each member nearer the
        // crossing gets a new offset and a signed slope. Both members are then recomputed and
        // redrawn.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        int m1 = view.MemID.IndexOf (id1); // Beam
        int m2 = view.MemID.IndexOf (id2); // Brace

        // The alert is raised only when both the shape type and the angle differ. Pairs that
        // differ in just one of them go on.
        if (view.SType[view.MSection[m1] - 1] != view.SType[view.MSection[m2] - 1] && view.MAngle[m1] != view.MAngle[m2]) {
            view.txtAlert.text = "Shape types and orientation angles should be the same.";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        // Positions below NLockMembers are locked, so nothing changes for them and no alert is
        // shown.
        if (m1 < view.NLockMembers || m2 < view.NLockMembers) {
            view = null;
            return;
        }

        float ds, Ex, Ey, MLen0, fAngX, fAngY, fAngZ, xc1, yc1, zc1, mx1, my1, mz1;

        Vector3 vNormal1, vNormal2, vAngle, ptCross, ptTop1, ptTop2, ptBot1, ptBot2;

        int iLeft, iAngle;

        float slope1 = 0f, slope2 = 0f;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        Vector3[] pt1 = new Vector3[7]; // 1-2 CG line, 3-4 top face, 5-6 bottom face

        // first member
        ds = view.ds[view.MSection[m1] - 1].Value;
        Ex = view.Eccx[m1];
        Ey = view.Eccy[m1];
        MLen0 = view.MLen0a[m1];
        fAngX = view.MAngx[m1];
        fAngY = view.MAngy[m1];
        fAngZ = view.MAngz[m1];
        xc1 = view.MX0[m1];
        yc1 = view.MY0[m1];
        zc1 = view.MZ0[m1];
        // Points 1 and 2 lie at -MLen0/2 and +MLen0/2 from MX0..MZ0 along the member, so those
        // coordinates act as the member's midpoint. Points 3-4 and 5-6 are the same ends at +ds/2
        // and -ds/2.
        for (iLeft = 1; iLeft <= 6; iLeft++) {
            my1 = 0f;
            if (iLeft == 1 || iLeft == 2) {
                mz1 = 0f;
            } else if (iLeft == 3 || iLeft == 4) {
                mz1 = ds / 2.0f;
            } else {
                mz1 = -ds / 2.0f;
            }
            if (iLeft == 1 || iLeft == 3 || iLeft == 5) {
                mx1 = -MLen0 / 2.0f;
            } else {
                mx1 = MLen0 / 2.0f;
            }
            drawObject.RotatePoint2 (xc1, yc1, zc1, my1, mz1, mx1, fAngX, fAngY, fAngZ, out pt1[iLeft].x, out pt1[iLeft].y, out pt1[iLeft].z);
        }
        // Top minus bottom at the first end gives the depth direction, along which Ey is applied.
        vNormal1 = pt1[3] - pt1[5]; // normal direction

        my1 = 1f;
        mz1 = 0f;
        mx1 = -MLen0 / 2.0f;
        // A point one unit off the first end along another local axis gives the direction along
        // which Ex is applied.
        drawObject.RotatePoint2 (xc1, yc1, zc1, my1, mz1, mx1, fAngX, fAngY, fAngZ, out pt1[0].x, out pt1[0].y, out pt1[0].z);
        vAngle = new Vector3 (pt1[0].x - pt1[1].x, pt1[0].y - pt1[1].y, pt1[0].z - pt1[1].z); // angle direction for CG line
        for (iLeft = 1; iLeft <= 6; iLeft++) {
            pt1[iLeft] = pt1[iLeft] + vNormal1.normalized * Ey + vAngle.normalized * Ex;
        }

        // second member
        Vector3[] pt2 = new Vector3[7];
        ds = view.ds[view.MSection[m2] - 1].Value;
        Ex = view.Eccx[m2];
        Ey = view.Eccy[m2];
        MLen0 = view.MLen0a[m2];
        fAngX = view.MAngx[m2];
        fAngY = view.MAngy[m2];
        fAngZ = view.MAngz[m2];
        xc1 = view.MX0[m2];
        yc1 = view.MY0[m2];
        zc1 = view.MZ0[m2];
        for (iAngle = 1; iAngle <= 6; iAngle++) {
            my1 = 0f;
            if (iAngle == 1 || iAngle == 2) {
                mz1 = 0f;
            } else if (iAngle == 3 || iAngle == 4) {
                mz1 = ds / 2.0f;
            } else {
                mz1 = -ds / 2.0f;
            }
            if (iAngle == 1 || iAngle == 3 || iAngle == 5) {
                mx1 = -MLen0 / 2.0f;
            } else {
                mx1 = MLen0 / 2.0f;
            }
            drawObject.RotatePoint2 (xc1, yc1, zc1, my1, mz1, mx1, fAngX, fAngY, fAngZ, out pt2[iAngle].x, out pt2[iAngle].y, out pt2[iAngle].z);
        }
        vNormal2 = pt2[3] - pt2[5]; // normal direction

        my1 = 1f;
        mz1 = 0f;
        mx1 = -MLen0 / 2.0f;
        drawObject.RotatePoint2 (xc1, yc1, zc1, my1, mz1, mx1, fAngX, fAngY, fAngZ, out pt2[0].x, out pt2[0].y, out pt2[0].z);
        vAngle = new Vector3 (pt2[0].x - pt2[1].x, pt2[0].y - pt2[1].y, pt2[0].z - pt2[1].z); // angle direction for CG line

        for (iAngle = 1; iAngle <= 6; iAngle++) {
            pt2[iAngle] = pt2[iAngle] + vNormal2.normalized * Ey + vAngle.normalized * Ex;
        }

        bool flag = false;

        // CG line intersection
        flag = drawObject.Close2Lines (pt1[1], pt1[2] - pt1[1], pt2[1], pt2[2] - pt2[1], out ptTop1, out ptTop2);
        // A distance over 1 between the two closest points means the centre lines don't meet, and
        // nothing is written.
        if (!flag || Vector3.Distance (ptTop1, ptTop2) > 1.0f) {
            view.txtAlert.text = "no intersection for CG lines, not applicable";
            view.AlertPanel.SetActive (true);
            view = null;
            drawObject = null;
            return;
        }

        ptCross = ptTop1;

        int indTop1, indTop2;
        // indTop1 marks the end of member 1 nearer the crossing (1 for left, 2 for right), and
        // indTop2 does the same for member 2.
        if (Vector3.Distance (pt1[1], ptCross) > Vector3.Distance (pt1[2], ptCross)) {
            indTop1 = 2;
        } else {
            indTop1 = 1;
        }

        if (Vector3.Distance (pt2[1], ptCross) > Vector3.Distance (pt2[2], ptCross)) {
            indTop2 = 2;
        } else {
            indTop2 = 1;
        }

        // cut direction on top face
        flag = drawObject.Close2Lines (pt1[3], pt1[4] - pt1[3], pt2[3], pt2[4] - pt2[3], out ptTop1, out ptTop2);

        // cut direction on bottom face
        bool flagb = drawObject.Close2Lines (pt1[5], pt1[6] - pt1[5], pt2[5], pt2[6] - pt2[5], out ptBot1, out ptBot2);

        if (!flag || !flagb || Vector3.Distance (ptTop1, ptTop2) > 1.0f || Vector3.Distance (ptBot1, ptBot2) > 1.0f) {
            view.txtAlert.text = "no intersections for top or bottom faces, not applicable";
            view.AlertPanel.SetActive (true);
            view = null;
            drawObject = null;
            return;
        }

        // final determination
        float dTop1 = 0f, dTop2 = 0f, dBot1 = 0f, dBot2 = 0f;
        if (indTop1 == 1) {
            // dTop1 is how far the top-face meeting point lies past that end: its distance to the
            // far top corner less the face length. It is positive beyond the end and negative
            // short of it, and dBot1 does the same for the bottom face.
            dTop1 = Vector3.Distance (ptTop1, pt1[4]) - Vector3.Distance (pt1[3], pt1[4]);
            dBot1 = Vector3.Distance (ptBot1, pt1[6]) - Vector3.Distance (pt1[5], pt1[6]);
            // The slope is the angle between the depth direction and the line from the centre
            // crossing to the top-face meeting point, and its sign is set below.
            slope1 = Mathf.Abs (Vector3.Angle (vNormal1, ptTop1 - ptCross));
        } else {
            dTop1 = Vector3.Distance (ptTop1, pt1[3]) - Vector3.Distance (pt1[4], pt1[3]);
            dBot1 = Vector3.Distance (ptBot1, pt1[5]) - Vector3.Distance (pt1[6], pt1[5]);
            slope1 = Mathf.Abs (Vector3.Angle (vNormal1, ptTop1 - ptCross));
        }
        if (indTop2 == 1) {
            dTop2 = Vector3.Distance (ptTop1, pt2[4]) - Vector3.Distance (pt2[3], pt2[4]);
            dBot2 = Vector3.Distance (ptBot1, pt2[6]) - Vector3.Distance (pt2[5], pt2[6]);
            slope2 = Mathf.Abs (Vector3.Angle (vNormal2, ptTop1 - ptCross));
        } else {
            dTop2 = Vector3.Distance (ptTop1, pt2[3]) - Vector3.Distance (pt2[4], pt2[3]);
            dBot2 = Vector3.Distance (ptBot1, pt2[5]) - Vector3.Distance (pt2[6], pt2[5]);
            slope2 = Mathf.Abs (Vector3.Angle (vNormal2, ptTop1 - ptCross));
        }

        float eps = 0f;
        // Either both top meeting points lie at or past the ends while both bottom ones lie at or
        // short of them, or the reverse. Each slope's sign is then set from its end number. Any
        // other mix shows the alert and writes nothing.
        if (dTop1 >= eps && dTop2 >= eps && dBot1 <= eps && dBot2 <= eps) {
            if (indTop1 == 1) {
                slope1 *= -1.0f;
            }
            if (indTop2 == 1) {
                slope2 *= -1.0f;
            }
        } else if (dTop1 <= eps && dTop2 <= eps && dBot1 >= eps && dBot2 >= eps) {
            if (indTop1 == 2) {
                slope1 *= -1.0f;
            }
            if (indTop2 == 2) {
                slope2 *= -1.0f;
            }
        } else {
            view.txtAlert.text = "no splice ";
            view.AlertPanel.SetActive (true);
            view = null;
            drawObject = null;
            return;
        }

        // new LOff and LSlope
        float leftOff, rightOff;
        if (indTop1 == 1) {
            // The new offset is the crossing's distance from the far end less the member length,
            // e.g. 3100 on a 3000 member gives 100. It goes to LOff and LSlope for a left end, or
            // to ROff and RSlope for a right end.
            leftOff = Vector3.Distance (ptCross, pt1[2]) - Vector3.Distance (pt1[1], pt1[2]);
            view.LOff[m1] = leftOff;
            view.LSlope[m1] = slope1;
        } else {
            leftOff = Vector3.Distance (ptCross, pt1[1]) - Vector3.Distance (pt1[2], pt1[1]);
            view.ROff[m1] = leftOff;
            view.RSlope[m1] = slope1;
        }

        if (indTop2 == 1) {
            rightOff = Vector3.Distance (ptCross, pt2[2]) - Vector3.Distance (pt2[1], pt2[2]);
            view.LOff[m2] = rightOff;
            view.LSlope[m2] = slope2;
        } else {
            rightOff = Vector3.Distance (ptCross, pt2[1]) - Vector3.Distance (pt2[2], pt2[1]);
            view.ROff[m2] = rightOff;
            view.RSlope[m2] = slope2;
        }

        GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();

        view.iMember1 = 0;
        getPoints1.GetMXYZ (id1);
        drawObject.DrawMember (id1);
        drawObject.DrawGridline (id1);

        view.iMember2 = 0;
        getPoints1.GetMXYZ (id2);
        drawObject.DrawMember (id2);
        drawObject.DrawGridline (id2);

        view.SaveView ();

        view = null;

        drawObject = null;

        getPoints1 = null;

    }

    // CopeSkew
    public void CopeSkew (int id1, int id2, float t8, float gap8) {

        // Sets the skew of supported member id1 at its end on supporting member id2 and derives
        // its copes. FindEnd0 finds the end, and SkewSlope with "X" gives the signed skew, stored
        // in LSkew or RSkew. Cope then sizes the copes from t8, gap8 and that skew, after which
        // id1 is recomputed and redrawn.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        int m1 = view.MemID.IndexOf (id1); // Supported Member selected
        int m2 = view.MemID.IndexOf (id2); // Supporting Member selected

        // The pair is refused only when neither member is W, C, HSS or R, because all eight tests
        // are joined with &&.
        if (view.SType[view.MSection[m1] - 1] != "W" && view.SType[view.MSection[m1] - 1] != "C" && view.SType[view.MSection[m1] - 1] != "HSS" && view.SType[view.MSection[m1] - 1] != "R"
            && view.SType[view.MSection[m2] - 1] != "W" && view.SType[view.MSection[m2] - 1] != "C" && view.SType[view.MSection[m2] - 1] != "HSS" && view.SType[view.MSection[m2] - 1] != "R") {
            view.txtAlert.text = "Member types are not applicable";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        // Only the supported member's lock is checked, since the supporting member is only read.
        if (m1 < view.NLockMembers) {
            view = null;
            return;
        }

        int end0;
        Vector3 vNormal;

        if (!FindEnd0 (id1, id2, out end0, out vNormal)) {
            view.txtAlert.text = "Supported member is not on supporting member";
            view.AlertPanel.SetActive (true);
            view = null;
            return;
        }

        // recalculate skew angles, it is same skew angle for webx
        float fSkew = SkewSlope (id1, id2, end0, "X");
        if (end0 == 1) {
            view.LSkew[m1] = fSkew;
        } else {
            view.RSkew[m1] = fSkew;
        }

        Cope (id1, id2, end0, t8, gap8, fSkew);

        view.iMember1 = 0;

        view.iMember2 = 0;

        GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();
        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();
        getPoints1.GetMXYZ (id1);
        drawObject.DrawMember (id1);
        drawObject.DrawGridline (id1);

        view.SaveView ();

        getPoints1 = null;
        view = null;

    }

    // Find end0 for CopeSkew
    public bool FindEnd0 (int id1, int id2, out int end1, out Vector3 vPlane) {

        // Returns true, with end1 set to 1 or 2, when id1's left or right joint lies on member id2
        // according to Commons.PointonLine; the left joint is tested first. vPlane is the cross
        // product of id2's direction with the vector from id2's left joint to id1's other end.
        // Near-parallel members, and members with neither end on id2, raise an alert and return
        // false with end1 0 and vPlane zero.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        bool flag = false;

        end1 = 0;

        vPlane = Vector3.zero;

        Vector3 vNormal = Vector3.zero;

        int m1 = view.MemID.IndexOf (id1);
        int m2 = view.MemID.IndexOf (id2);

        int iJoint;
        Vector3 v3M, v3dM, v3S, v3dS;
        int k;

        iJoint = view.JtID.IndexOf (view.LJoint[m1]);
        v3M = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);
        iJoint = view.JtID.IndexOf (view.RJoint[m1]);
        v3dM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m2]);
        v3S = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m2]);
        v3dS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        // Unit directions with |dot| above 0.9 count as parallel, which covers angles under about
        // 25.8°: 20° gives 0.94 and is refused, while 30° gives 0.87 and passes.
        if (Mathf.Abs(Mathf.Abs(Vector3.Dot((v3dM-v3M).normalized,(v3dS - v3S).normalized))-1.0f)<0.1f)
        {
            view.txtAlert.text = "parallel lines, it is not applicable.";
            view.AlertPanel.SetActive(true);
            view = null;
            return false;
        }


        Commons scriptCommon = GameObject.Find ("Main Camera").GetComponent<Commons> ();

        // if supported member left joint on supporting member
        if (scriptCommon.PointonLine (v3M, v3S, v3dS)) {
            flag = true;
            k = 1;
            // vNormal is at right angles to the plane through id2 and the far end of id1, which
            // both members lie in when they meet.
            vNormal = Vector3.Cross (v3dS - v3S, v3dM - v3S);

        }
        // second supported member right joint on supporting member
        else if (scriptCommon.PointonLine (v3dM, v3S, v3dS)) {
            flag = true;
            k = 2;
            vNormal = Vector3.Cross (v3dS - v3S, v3M - v3S);
        } else {
            view.txtAlert.text = "it is not applicable.";
            view.AlertPanel.SetActive (true);
            scriptCommon = null;
            view = null;
            return false;
        }

        scriptCommon = null;

        view = null;
        end1 = k;
        vPlane = vNormal;

        return flag;
    }

    public bool FindEnd1(int id1, int id2, out int end1, out Vector3 vPlane) {

        // Works like FindEnd0, but an end counts only when it is within 0.1 of one of id2's joints
        // rather than anywhere on its line. There is no parallel test, and the left end is tested
        // first.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        bool flag = false;

        end1 = 0;

        vPlane = Vector3.zero;

        Vector3 vNormal = Vector3.zero;

        int m1 = view.MemID.IndexOf (id1);
        int m2 = view.MemID.IndexOf (id2);

        int iJoint;
        Vector3 v3M, v3dM, v3S, v3dS;
        int k;

        iJoint = view.JtID.IndexOf (view.LJoint[m1]);
        v3M = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);
        iJoint = view.JtID.IndexOf (view.RJoint[m1]);
        v3dM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m2]);
        v3S = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m2]);
        v3dS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        if (Vector3.Distance(v3M,v3S)<0.1f || Vector3.Distance(v3M,v3dS)<0.1f)
        {
            flag = true;
            k = 1;
            vNormal = Vector3.Cross(v3dS - v3S, v3dM - v3S);
        }
        else if (Vector3.Distance(v3dM,v3S)<0.1f || Vector3.Distance(v3dM,v3dS)<0.1f)
        {
            flag = true;
            k = 2;
            vNormal = Vector3.Cross(v3dS - v3S, v3M - v3S);
        }
        else
        {
            view.txtAlert.text = "it is not applicable.";
            view.AlertPanel.SetActive(true);
            view = null;
            return false;
        }


        view = null;
        end1 = k;
        vPlane = vNormal;

        return flag;
    }

    // SkewSlope
    public float SkewSlope (int id1, int id2, int end0, string strXY) {

        // Returns member id1's signed skew against member id2 in degrees. The size is how far the
        // angle between their joint-to-joint directions is from 90, and the sign comes from a side
        // test at end end0. strXY "Y" takes the reference direction from the local offset
        // (0,1000,0) and any other value from (1000,0,0); "X" also flips the final sign.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        int m1 = view.MemID.IndexOf (id1);
        int m2 = view.MemID.IndexOf (id2);

        int iJoint;
        Vector3 v3M, v3dM, v3S, v3dS;

        iJoint = view.JtID.IndexOf (view.LJoint[m1]);
        v3M = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);
        iJoint = view.JtID.IndexOf (view.RJoint[m1]);
        v3dM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m2]);
        v3S = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m2]);
        v3dS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        Vector3 vS = v3dM - v3M;
        Vector3 vN = v3dS - v3S;

        // Members at 75° or at 105° both give 15, and perpendicular members give 0.
        float sAng1 = Mathf.Abs (Vector3.Angle (vS, vN) - 90.0f);

        Vector3 vNormal, v1, v2, inerPT, v0 = default;
        float fSgn = 1f;

        DrawObject scriptDraw = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        // find normal vector
        if (strXY == "Y") // cut top flange
        {
            // The rotated point minus v3M, normalised, serves as the unit direction of the chosen
            // local axis.
            scriptDraw.RotatePoint2 (v3M.x, v3M.y, v3M.z, 0, 1000, 0, view.MAngx[m1], view.MAngy[m1], view.MAngz[m1], out v0.x, out v0.y, out v0.z);
            vNormal = (v0 - v3M).normalized;

        } else // cut web
          {
            scriptDraw.RotatePoint2 (v3M.x, v3M.y, v3M.z, 1000, 0, 0, view.MAngx[m1], view.MAngy[m1], view.MAngz[m1], out v0.x, out v0.y, out v0.z);
            vNormal = (v0 - v3M).normalized;
        }

        // find sign == left + 1, right - 1
        if (end0 == 1) {
            // The member line is shifted one unit along vNormal and crossed with id2's line. At
            // end 1 the sign is +1 when the crossing is nearer the shifted far end than the member
            // length, else -1. End 2 measures from the other shifted end and reverses the
            // comparison.
            v1 = v3M + vNormal;
            v2 = v3dM + vNormal;
            scriptDraw.InterSection0 (v1, v2 - v1, v3S, v3dS - v3S, out inerPT);
            float d2 = Vector3.Distance (v2, v1);
            float d1 = Vector3.Distance (v2, inerPT);
            if (d2 > d1) {
                fSgn = 1f;
            } else {
                fSgn = -1f;
            }
        } else {
            v1 = v3M + vNormal;
            v2 = v3dM + vNormal;
            scriptDraw.InterSection0 (v2, v1 - v2, v3S, v3dS - v3S, out inerPT);
            float d2 = Vector3.Distance (v1, v2);
            float d1 = Vector3.Distance (v1, inerPT);
            if (d2 < d1) {
                fSgn = 1f;
            } else {
                fSgn = -1f;
            }
        }

        if (strXY == "X") {
            fSgn *= -1.0f;
        }

        float fAng = sAng1 * fSgn;

        scriptDraw = null;

        view = null;

        return fAng;
    }

    public float SkewSlope2 (int id1, int id2, int end0, string strXY) {

        // Works like SkewSlope, but id1's line runs through its working points where they exist.
        // The contact end is replaced by that line's crossing with id2's line before the angle and
        // sign are measured.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        Commons scriptCom = GameObject.Find ("Main Camera").GetComponent<Commons> ();

        int m1 = view.MemID.IndexOf (id1);
        int m2 = view.MemID.IndexOf (id2);

        int iJoint;
        Vector3 v3M, v3dM, v3S, v3dS;

        iJoint = view.JtID.IndexOf (view.LJoint[m1]);
        v3M = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);
        iJoint = view.JtID.IndexOf (view.RJoint[m1]);
        v3dM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m2]);
        v3S = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m2]);
        v3dS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        // use working points
        int indWP1, indWP2, M1, M2;

        float xAng, yAng, zAng;

        Vector3 v3LeftM = v3M, v3RightM = v3dM;

        // FindWPXYZ writes the first working-point slot to indWP2 and the second to indWP1, so
        // indWP2 feeds the left end and indWP1 the right; both are used 1-based.
        GameObject.Find ("Main Camera").GetComponent<GetPoints> ().FindWPXYZ (id1, out indWP2, out indWP1, out M1, out M2);

        if (M1 > 0) {
            xAng = view.WPX[indWP2 - 1];
            yAng = view.WPY[indWP2 - 1];
            zAng = view.WPZ[indWP2 - 1];
            v3LeftM.x = xAng;
            v3LeftM.y = yAng;
            v3LeftM.z = zAng;
        }
        if (M2 > 0) {
            xAng = view.WPX[indWP1 - 1];
            yAng = view.WPY[indWP1 - 1];
            zAng = view.WPZ[indWP1 - 1];
            v3RightM.x = xAng;
            v3RightM.y = yAng;
            v3RightM.z = zAng;
        }

        // Only when a working point exists does the contact end move to the crossing from
        // Line2Intersection. The other end keeps its working-point or joint position.
        if (M1 > 0 || M2 > 0) {
            if (end0 == 1) {
                scriptCom.Line2Intersection (out v3M, v3LeftM, (v3RightM - v3LeftM).normalized, v3S, (v3dS - v3S).normalized);
                v3dM = v3RightM;
            } else {
                scriptCom.Line2Intersection (out v3dM, v3LeftM, (v3RightM - v3LeftM).normalized, v3S, (v3dS - v3S).normalized);
                v3M = v3LeftM;
            }
        }

        scriptCom = null;

        Vector3 vS = v3dM - v3M;
        Vector3 vN = v3dS - v3S;

        float sAng1 = Mathf.Abs (Vector3.Angle (vS, vN) - 90.0f);

        Vector3 vNormal, v1, v2, inerPT, v0 = default;
        float fSgn = 1f;

        DrawObject scriptDraw = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        // find normal vector
        if (strXY == "Y") // cut top flange
        {
            scriptDraw.RotatePoint2 (v3M.x, v3M.y, v3M.z, 0, 1000, 0, view.MAngx[m1], view.MAngy[m1], view.MAngz[m1], out v0.x, out v0.y, out v0.z);
            vNormal = (v0 - v3M).normalized;

        } else // cut web
          {
            scriptDraw.RotatePoint2 (v3M.x, v3M.y, v3M.z, 1000, 0, 0, view.MAngx[m1], view.MAngy[m1], view.MAngz[m1], out v0.x, out v0.y, out v0.z);
            vNormal = (v0 - v3M).normalized;
        }

        // find sign == left + 1, right - 1
        if (end0 == 1) {
            v1 = v3M + vNormal;
            v2 = v3dM + vNormal;
            scriptDraw.InterSection0 (v1, v2 - v1, v3S, v3dS - v3S, out inerPT);
            float d2 = Vector3.Distance (v2, v1);
            float d1 = Vector3.Distance (v2, inerPT);
            if (d2 > d1) {
                fSgn = 1f;
            } else {
                fSgn = -1f;
            }
        } else {
            v1 = v3M + vNormal;
            v2 = v3dM + vNormal;
            scriptDraw.InterSection0 (v2, v1 - v2, v3S, v3dS - v3S, out inerPT);
            float d2 = Vector3.Distance (v1, v2);
            float d1 = Vector3.Distance (v1, inerPT);
            if (d2 < d1) {
                fSgn = 1f;
            } else {
                fSgn = -1f;
            }
        }

        if (strXY == "X") {
            fSgn *= -1.0f;
        }

        float fAng = sAng1 * fSgn;

        scriptDraw = null;

        view = null;

        return fAng;
    }

    // find webtochordangle
    public float WebtoChordAngle (int id1, int id2) {
        // Returns the acute angle, from 0 to 90 degrees, between member id1 (through its working
        // points where present) and member id2's joint line; e.g. 120 becomes 60.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        Commons scriptCom = GameObject.Find ("Main Camera").GetComponent<Commons> ();

        int m1 = view.MemID.IndexOf (id1);
        int m2 = view.MemID.IndexOf (id2);

        int iJoint;
        Vector3 v3M, v3dM, v3S, v3dS;

        iJoint = view.JtID.IndexOf (view.LJoint[m1]);
        v3M = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);
        iJoint = view.JtID.IndexOf (view.RJoint[m1]);
        v3dM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m2]);
        v3S = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m2]);
        v3dS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        // use working points
        int indWP1, indWP2, M1, M2;

        float xAng, yAng, zAng;

        // indWP2 holds the left working point and indWP1 the right, both 1-based, each used only
        // when its flag is positive.
        GameObject.Find ("Main Camera").GetComponent<GetPoints> ().FindWPXYZ (id1, out indWP2, out indWP1, out M1, out M2);

        if (M1 > 0) {
            xAng = view.WPX[indWP2 - 1];
            yAng = view.WPY[indWP2 - 1];
            zAng = view.WPZ[indWP2 - 1];
            v3M.x = xAng;
            v3M.y = yAng;
            v3M.z = zAng;
        }

        if (M2 > 0) {
            xAng = view.WPX[indWP1 - 1];
            yAng = view.WPY[indWP1 - 1];
            zAng = view.WPZ[indWP1 - 1];
            v3dM.x = xAng;
            v3dM.y = yAng;
            v3dM.z = zAng;
        }

        Vector3 vS = v3dM - v3M;
        Vector3 vN = v3dS - v3S;

        float sAng1 = Vector3.Angle (vS, vN);

        if (sAng1 > 90.0f) {
            sAng1 = Mathf.Abs (180.0f - sAng1);
        }

        scriptCom = null;

        view = null;

        return sAng1;
    }

    // Get flange offset from chord:
    // mid1 is supported beam;mid2 is supporting member
    // End0: opposite to the contact end for supporting members: top[1 or 2]
    public float GetOffset (int mid1, int mid2, int end0, int chord0, string strNormal, out Vector3 pt81, out Vector3 pt82, out Vector3 pt83, out Vector3 pt84) {

        // Finds where supported member mid1's line, through working points if present, meets a
        // face line of supporting member mid2. It returns that point's signed distance from end
        // end0, rounded to a whole number. chord0 0 or 1 offsets mid2's line by Eccy ± half the
        // depth along its web normal, and 3 or any other value by Eccx ± half the width along its
        // flange normal. The out points are four corners of mid1's footprint on that face, spread
        // along mid2.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        DrawObject scriptDraw = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        Commons scriptCom = GameObject.Find ("Main Camera").GetComponent<Commons> ();

        int m1 = view.MemID.IndexOf (mid1);
        int m2 = view.MemID.IndexOf (mid2);

        int iJoint;
        Vector3 v3LeftM, v3RightM, v3LeftS, v3RightS;

        iJoint = view.JtID.IndexOf (view.LJoint[m1]);
        v3LeftM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);
        iJoint = view.JtID.IndexOf (view.RJoint[m1]);
        v3RightM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m2]);
        v3LeftS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m2]);
        v3RightS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        // use working points
        int indWP1, indWP2, M1, M2;

        float xAng = 0, yAng = 0, zAng = 0;

        GameObject.Find ("Main Camera").GetComponent<GetPoints> ().FindWPXYZ (mid1, out indWP2, out indWP1, out M1, out M2);

        if (M1 > 0) {
            xAng = view.WPX[indWP2 - 1];
            yAng = view.WPY[indWP2 - 1];
            zAng = view.WPZ[indWP2 - 1];
            v3LeftM.x = xAng;
            v3LeftM.y = yAng;
            v3LeftM.z = zAng;
        }

        if (M2 > 0) {
            xAng = view.WPX[indWP1 - 1];
            yAng = view.WPY[indWP1 - 1];
            zAng = view.WPZ[indWP1 - 1];
            v3RightM.x = xAng;
            v3RightM.y = yAng;
            v3RightM.z = zAng;
        }

        Vector3 v31, v30, v1, v0;

        Vector3 vGap = new Vector3 (view.MX0[m1], view.MY0[m1], view.MZ0[m1]);

        float fAngX = view.MAngx[m1], fAngY = view.MAngy[m1], fAngZ = view.MAngz[m1];

        // find xz plane
        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 0, 1000, 0, fAngX, fAngY, fAngZ, out v31.x, out v31.y, out v31.z);

        // v1 and v0 are mid1's unit directions for its local y and x offsets, and vWeb2 and vFlng2
        // are the same for mid2.
        v1 = (v31 - vGap).normalized;

        // find xy plane
        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 1000, 0, 0, fAngX, fAngY, fAngZ, out v30.x, out v30.y, out v30.z);

        v0 = (v30 - vGap).normalized;

        // find yz plane
        vGap = new Vector3 (view.MX0[m2], view.MY0[m2], view.MZ0[m2]);

        fAngX = view.MAngx[m2];
        fAngY = view.MAngy[m2];
        fAngZ = view.MAngz[m2];

        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 0, 1000, 0, fAngX, fAngY, fAngZ, out v31.x, out v31.y, out v31.z);

        // normal direction of web of m2
        Vector3 vWeb2 = (v31 - vGap).normalized;

        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 1000, 0, 0, fAngX, fAngY, fAngZ, out v30.x, out v30.y, out v30.z);

        // normal direction of flange of m2
        Vector3 vFlng2 = (v30 - vGap).normalized;

        Vector3 vGapV2 = (v3RightS - v3LeftS).normalized;

        float fGap = 0;
        Vector3 v3Gap2 = Vector3.zero, v3Gap2b = Vector3.zero;

        float db2 = view.ds[view.MSection[m2] - 1].Value;
        float bf2 = view.bs[view.MSection[m2] - 1].Value;

        if (chord0 == 0) {
            fGap = view.Eccy[m2] + db2 / 2.0f;
            v3Gap2 = v3LeftS + fGap * vWeb2;
            v3Gap2b = v3RightS + fGap * vWeb2;

        } else if (chord0 == 1) {
            fGap = view.Eccy[m2] - db2 / 2.0f;
            v3Gap2 = v3LeftS + fGap * vWeb2;
            v3Gap2b = v3RightS + fGap * vWeb2;
        } else if (chord0 == 3) {
            fGap = view.Eccx[m2] + bf2 / 2.0f;
            v3Gap2 = v3LeftS + fGap * vFlng2;
            v3Gap2b = v3RightS + fGap * vFlng2;
        } else {
            fGap = view.Eccx[m2] - bf2 / 2.0f;
            v3Gap2 = v3LeftS + fGap * vFlng2;
            v3Gap2b = v3RightS + fGap * vFlng2;
        }

        // vGap is reused here as the meeting point of mid1's line with the shifted face line.
        scriptCom.Line2Intersection (out vGap, v3Gap2, (v3Gap2b - v3Gap2).normalized, v3LeftM, (v3RightM - v3LeftM).normalized);

        // flange1 offset measured form point vGap
        float LeftOff1 = 0;
        // The distance is negative while the meeting point lies toward the other end and positive
        // beyond the chosen end. For a member from x = 0 to 1000 with end0 = 1, a point at 50
        // gives -50 and one at -30 gives 30.
        if (end0 == 1) {
            LeftOff1 = -1.0f * Vector3.Distance (vGap, v3LeftM);
            if (Vector3.Distance (vGap, v3RightM) > Vector3.Distance (v3LeftM, v3RightM)) {
                LeftOff1 = -1.0f * LeftOff1;
            }
        } else {
            LeftOff1 = -1.0f * Vector3.Distance (vGap, v3RightM);
            if (Vector3.Distance (vGap, v3LeftM) > Vector3.Distance (v3RightM, v3LeftM)) {
                LeftOff1 = -1.0f * LeftOff1;
            }
        }

        // 4 corner points of the supported beam
        float d1 = view.ds[view.MSection[m1] - 1].Value;
        float b1 = view.bs[view.MSection[m1] - 1].Value;
        Vector3 vG1, vG12;

        // "X" places the two corner lines at Eccx ± b1/2 along v0 and spreads them by d1. Any
        // other value uses Eccy ± d1/2 along v1 and spreads them by b1.
        if (strNormal == "X") {
            vG1 = vGap + (view.Eccx[m1] + b1 / 2f) * v0;
            vG12 = vGap + (view.Eccx[m1] - b1 / 2f) * v0;
        } else {
            vG1 = vGap + (view.Eccy[m1] + d1 / 2f) * v1;
            vG12 = vGap + (view.Eccy[m1] - d1 / 2f) * v1;
        }
        // tanAng holds the sine of the angle from WebtoChordAngle. With d1 = 300 at 60°, each
        // corner sits 150 / 0.866 ≈ 173 from the centre line along mid2.
        float tanAng = Mathf.Sin (WebtoChordAngle (mid1, mid2) * Mathf.PI / 180f);
        pt81 = vG1 + vGapV2 * d1 / 2f / tanAng;
        pt82 = vG1 - vGapV2 * d1 / 2f / tanAng;
        pt83 = vG12 + vGapV2 * d1 / 2f / tanAng;
        pt84 = vG12 - vGapV2 * d1 / 2f / tanAng;
        if (strNormal == "Y") {
            pt81 = vG1 + vGapV2 * b1 / 2f / tanAng;
            pt82 = vG1 - vGapV2 * b1 / 2f / tanAng;
            pt83 = vG12 + vGapV2 * b1 / 2f / tanAng;
            pt84 = vG12 - vGapV2 * b1 / 2f / tanAng;
        }

        scriptCom = null;

        scriptDraw = null;

        view = null;

        return Mathf.Round (LeftOff1);

    }

    // Get eccentricity from chord:
    // mid1 and mid2 are supported members; mid0 is the chord
    public float GetHSSEccen (int mid1, int mid2, int mid0, int chord0) {

        // Returns the rounded offset of the point where supported members mid1 and mid2 meet,
        // measured from the face of chord mid0 picked by chord0. Both supported lines use working
        // points where present. Their crossing is projected onto the face line, built as in
        // GetOffset, and the distance is reduced by half the chord's depth (chord0 0 or 1) or half
        // its width (chord0 3 or other).
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        DrawObject scriptDraw = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        Commons scriptCom = GameObject.Find ("Main Camera").GetComponent<Commons> ();

        int m1 = view.MemID.IndexOf (mid1);
        int m2 = view.MemID.IndexOf (mid2);

        int m3 = view.MemID.IndexOf (mid0);

        int iJoint;
        Vector3 v3LeftM, v3RightM, v3LeftS, v3RightS, v3LeftMain, v3RightMain;

        iJoint = view.JtID.IndexOf (view.LJoint[m1]);
        v3LeftM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);
        iJoint = view.JtID.IndexOf (view.RJoint[m1]);
        v3RightM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m2]);
        v3LeftS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m2]);
        v3RightS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m3]);
        v3LeftMain = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m3]);
        v3RightMain = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        // use working points
        int indWP1, indWP2, M1, M2;

        float xAng = 0, yAng = 0, zAng = 0;
        GameObject.Find ("Main Camera").GetComponent<GetPoints> ().FindWPXYZ (mid1, out indWP2, out indWP1, out M1, out M2);

        if (M1 > 0) {
            xAng = view.WPX[indWP2 - 1];
            yAng = view.WPY[indWP2 - 1];
            zAng = view.WPZ[indWP2 - 1];
            v3LeftM.x = xAng;
            v3LeftM.y = yAng;
            v3LeftM.z = zAng;
        }

        if (M2 > 0) {
            xAng = view.WPX[indWP1 - 1];
            yAng = view.WPY[indWP1 - 1];
            zAng = view.WPZ[indWP1 - 1];
            v3RightM.x = xAng;
            v3RightM.y = yAng;
            v3RightM.z = zAng;
        }

        GameObject.Find ("Main Camera").GetComponent<GetPoints> ().FindWPXYZ (mid2, out indWP2, out indWP1, out M1, out M2);

        if (M1 > 0) {
            xAng = view.WPX[indWP2 - 1];
            yAng = view.WPY[indWP2 - 1];
            zAng = view.WPZ[indWP2 - 1];
            v3LeftS.x = xAng;
            v3LeftS.y = yAng;
            v3LeftS.z = zAng;
        }

        if (M2 > 0) {
            xAng = view.WPX[indWP1 - 1];
            yAng = view.WPY[indWP1 - 1];
            zAng = view.WPZ[indWP1 - 1];
            v3RightS.x = xAng;
            v3RightS.y = yAng;
            v3RightS.z = zAng;
        }

        Vector3 v31, v30, v1, v0;

        Vector3 vGap = new Vector3 (view.MX0[m3], view.MY0[m3], view.MZ0[m3]);

        float fAngX = view.MAngx[m3], fAngY = view.MAngy[m3], fAngZ = view.MAngz[m3];

        // find xz plane
        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 0, 1000, 0, fAngX, fAngY, fAngZ, out v31.x, out v31.y, out v31.z);

        v1 = (v31 - vGap).normalized;

        // find xy plane
        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 1000, 0, 0, fAngX, fAngY, fAngZ, out v30.x, out v30.y, out v30.z);

        v0 = (v30 - vGap).normalized;

        float fGap = 0;

        Vector3 v3Face1 = Vector3.zero, v3Face2 = Vector3.zero;

        float db2 = view.ds[view.MSection[m3] - 1].Value;
        float bf2 = view.bs[view.MSection[m3] - 1].Value;

        // chord face line
        if (chord0 == 0) {
            fGap = view.Eccy[m3] + db2 / 2.0f;
            v3Face1 = v3LeftMain + fGap * v1;
            v3Face2 = v3RightMain + fGap * v1;

        } else if (chord0 == 1) {
            fGap = view.Eccy[m3] - db2 / 2.0f;
            v3Face1 = v3LeftMain + fGap * v1;
            v3Face2 = v3RightMain + fGap * v1;
        } else if (chord0 == 3) {
            fGap = view.Eccx[m3] + bf2 / 2.0f;
            v3Face1 = v3LeftMain + fGap * v0;
            v3Face2 = v3RightMain + fGap * v0;
        } else {
            fGap = view.Eccx[m3] - bf2 / 2.0f;
            v3Face1 = v3LeftMain + fGap * v0;
            v3Face2 = v3RightMain + fGap * v0;
        }

        // intersection of the two supported members
        scriptCom.Line2Intersection (out vGap, v3LeftM, (v3RightM - v3LeftM).normalized, v3LeftS, (v3RightS - v3LeftS).normalized);

        Vector3 pt0 = scriptCom.ProjectPointOnLine (v3Face1, (v3Face2 - v3Face1).normalized, vGap);

        float fFGap = Vector3.Distance (vGap, pt0);

        // For chord0 0, a point on the side opposite v1 gives the distance less half the depth;
        // otherwise it gives minus the distance less half the depth. With distance 120 and depth
        // 200 that is 20 or -220. chord0 1 uses the opposite side, and 3 and others repeat this
        // with v0 and the width.
        if (chord0 == 0) {
            if (Vector3.Dot ((vGap - pt0).normalized, v1) < 0) {
                fFGap -= (view.ds[view.MSection[m3] - 1].Value / 2.0f);
            } else {
                fFGap = -1.0f * fFGap - (view.ds[view.MSection[m3] - 1].Value / 2.0f);
            }
        } else if (chord0 == 1) {
            if (Vector3.Dot ((vGap - pt0).normalized, v1) > 0) {
                fFGap -= (view.ds[view.MSection[m3] - 1].Value / 2.0f);
            } else {
                fFGap = -1.0f * fFGap - (view.ds[view.MSection[m3] - 1].Value / 2.0f);
            }
        } else if (chord0 == 3) {
            if (Vector3.Dot ((vGap - pt0).normalized, v0) < 0) {
                fFGap -= (view.bs[view.MSection[m3] - 1].Value / 2.0f);
            } else {
                fFGap = -1.0f * fFGap - (view.bs[view.MSection[m3] - 1].Value / 2.0f);
            }
        } else {
            if (Vector3.Dot ((vGap - pt0).normalized, v0) > 0) {
                fFGap -= (view.bs[view.MSection[m3] - 1].Value / 2.0f);
            } else {
                fFGap = -1.0f * fFGap - (view.bs[view.MSection[m3] - 1].Value / 2.0f);
            }
        }

        scriptCom = null;

        scriptDraw = null;

        view = null;

        return Mathf.Round (fFGap);

    }

    // For CGFollow: GetHSSGap
    // mid1 and mid2 are supported members; mid0 is the chord
    public float GetHSSGap (int mid1, int mid2, int mid0, int end1, int end2,
        string strNormal1, string strNormal2, int chord0,
        out string strType, out Vector3 pt1L1, out Vector3 pt1L2, out Vector3 pt1R1, out Vector3 pt1R2,
        out Vector3 pt2L1, out Vector3 pt2L2, out Vector3 pt2R1, out Vector3 pt2R2,
        out Vector3 pt1EL1, out Vector3 pt1EL2, out Vector3 pt1ER1, out Vector3 pt1ER2) {

        // For supported members mid1 and mid2 on chord mid0, returns the rounded gap between their
        // footprints on the chord face picked by chord0 and sets strType to "GAP", "FUL" or "LAP".
        // Each member's line meets the face line, and four corners per member are spread along the
        // chord by half a section size over the sine of its angle to the chord. For "FUL" and
        // "LAP", member 1's corners move onto member 2's nearest face; "LAP" also sets the pt1E
        // extension points, which otherwise stay zero.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        DrawObject scriptDraw = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        Commons scriptCom = GameObject.Find ("Main Camera").GetComponent<Commons> ();

        int m1 = view.MemID.IndexOf (mid1);
        int m2 = view.MemID.IndexOf (mid2);

        int m3 = view.MemID.IndexOf (mid0);

        float gap1 = 0, gap2 = 0, gap3 = 0, gap4 = 0, gap = 0;

        Vector3 v3LeftM, v3RightM, v3LeftS, v3RightS, v3LeftMain, v3RightMain, v1L, v1R;

        int iJoint;
        iJoint = view.JtID.IndexOf (view.LJoint[m1]);
        v3LeftM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);
        iJoint = view.JtID.IndexOf (view.RJoint[m1]);
        v3RightM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m2]);
        v3LeftS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m2]);
        v3RightS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m3]);
        v3LeftMain = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m3]);
        v3RightMain = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        // use working points
        int indWP1, indWP2, M1, M2;

        float xAng = 0, yAng = 0, zAng = 0;
        GameObject.Find ("Main Camera").GetComponent<GetPoints> ().FindWPXYZ (mid1, out indWP2, out indWP1, out M1, out M2);

        if (M1 > 0) {
            xAng = view.WPX[indWP2 - 1];
            yAng = view.WPY[indWP2 - 1];
            zAng = view.WPZ[indWP2 - 1];
            v3LeftM.x = xAng;
            v3LeftM.y = yAng;
            v3LeftM.z = zAng;
        }

        if (M2 > 0) {
            xAng = view.WPX[indWP1 - 1];
            yAng = view.WPY[indWP1 - 1];
            zAng = view.WPZ[indWP1 - 1];
            v3RightM.x = xAng;
            v3RightM.y = yAng;
            v3RightM.z = zAng;
        }

        Vector3 vGap = new Vector3 (view.MX0[m1], view.MY0[m1], view.MZ0[m1]);

        Vector3 v32, v31L, v31R, v10L, v10R;// normal directions of the members

        float fAngX = view.MAngx[m1], fAngY = view.MAngy[m1], fAngZ = view.MAngz[m1];

        // web normal direction for the first supported member
        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 0, 1000, 0, fAngX, fAngY, fAngZ, out v32.x, out v32.y, out v32.z);

        v1L = (v32 - vGap).normalized;

        // flange normal direction for the first supported member
        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 1000, 0, 0, fAngX, fAngY, fAngZ, out v32.x, out v32.y, out v32.z);

        v1R = (v32 - vGap).normalized;

        Vector3 vChord1 = (v3RightM - v3LeftM).normalized;

        // vChord1 points from end end1 toward the other end, and end1 = 2 reverses it. vChord2
        // follows end2 in the same way.
        if (end1 == 2) {
            vChord1 = (v3LeftM - v3RightM).normalized;
        }

        GameObject.Find ("Main Camera").GetComponent<GetPoints> ().FindWPXYZ (mid2, out indWP2, out indWP1, out M1, out M2);

        if (M1 > 0) {
            v3LeftS.x = view.WPX[indWP2 - 1];
            v3LeftS.y = view.WPY[indWP2 - 1];
            v3LeftS.z = view.WPZ[indWP2 - 1];
        }

        if (M2 > 0) {
            v3RightS.x = view.WPX[indWP1 - 1];
            v3RightS.y = view.WPY[indWP1 - 1];
            v3RightS.z = view.WPZ[indWP1 - 1];
        }

        vGap = new Vector3 (view.MX0[m2], view.MY0[m2], view.MZ0[m2]);

        fAngX = view.MAngx[m2];
        fAngY = view.MAngy[m2];
        fAngZ = view.MAngz[m2];

        // web normal direction for the second supported member
        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 0, 1000, 0, fAngX, fAngY, fAngZ, out v32.x, out v32.y, out v32.z);
        v31L = (v32 - vGap).normalized;

        // flange normal direction for the second supported member
        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 1000, 0, 0, fAngX, fAngY, fAngZ, out v32.x, out v32.y, out v32.z);
        v31R = (v32 - vGap).normalized;

        Vector3 vChord2 = (v3RightS - v3LeftS).normalized;

        if (end2 == 2) {
            vChord2 = (v3LeftS - v3RightS).normalized;
        }

        // main direction
        vGap = new Vector3 (view.MX0[m3], view.MY0[m3], view.MZ0[m3]);

        fAngX = view.MAngx[m3];
        fAngY = view.MAngy[m3];
        fAngZ = view.MAngz[m3];

        // web normal direction for the chord
        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 0, 1000, 0, fAngX, fAngY, fAngZ, out v32.x, out v32.y, out v32.z);
        v10L = (v32 - vGap).normalized;

        // flange normal direction for the chord
        scriptDraw.RotatePoint2 (vGap.x, vGap.y, vGap.z, 1000, 0, 0, fAngX, fAngY, fAngZ, out v32.x, out v32.y, out v32.z);
        v10R = (v32 - vGap).normalized;

        // chord between to supported members
        Vector3 vChord10 = (v3RightMain - v3LeftMain).normalized;

        // point on chord for HSS flange connection
        Vector3 v3New, v3New1, v3New2;

        float fGap = 0;

        Vector3 v3Face1 = Vector3.zero, v3Face2 = Vector3.zero;

        float db2 = view.ds[view.MSection[m3] - 1].Value;
        float bf2 = view.bs[view.MSection[m3] - 1].Value;

        // The face line is the chord's joint line shifted by eccentricity ± half depth along v10L
        // (chord0 0, 1) or ± half width along v10R (chord0 3, other).
        if (chord0 == 0) {
            fGap = view.Eccy[m3] + db2 / 2.0f;
            v3Face1 = v3LeftMain + fGap * v10L;
            v3Face2 = v3RightMain + fGap * v10L;

        } else if (chord0 == 1) {
            fGap = view.Eccy[m3] - db2 / 2.0f;
            v3Face1 = v3LeftMain + fGap * v10L;
            v3Face2 = v3RightMain + fGap * v10L;
        } else if (chord0 == 3) {
            fGap = view.Eccx[m3] + bf2 / 2.0f;
            v3Face1 = v3LeftMain + fGap * v10R;
            v3Face2 = v3RightMain + fGap * v10R;
        } else {
            fGap = view.Eccx[m3] - bf2 / 2.0f;
            v3Face1 = v3LeftMain + fGap * v10R;
            v3Face2 = v3RightMain + fGap * v10R;
        }

        // define 8 points for two supported members
        pt1L1 = Vector3.zero;
        pt1L2 = Vector3.zero;
        pt1R1 = Vector3.zero;
        pt1R2 = Vector3.zero;
        // The face line meets member 1's line at v3New. The two corner lines sit at eccentricity ±
        // half size from it along the normal strNormal1 picks.
        scriptCom.Line2Intersection (out v3New, v3Face1, (v3Face1 - v3Face2).normalized, v3LeftM, (v3RightM - v3LeftM).normalized);

        float d1 = view.ds[view.MSection[m1] - 1].Value;
        float b1 = view.bs[view.MSection[m1] - 1].Value;

        Vector3 vG11, vG12;
        if (strNormal1 == "X") {
            vG11 = v3New + (view.Eccx[m1] + b1 / 2f) * v1R;
            vG12 = v3New + (view.Eccx[m1] - b1 / 2f) * v1R;
        } else {
            vG11 = v3New + (view.Eccy[m1] + d1 / 2f) * v1L;
            vG12 = v3New + (view.Eccy[m1] - d1 / 2f) * v1L;
        }

        // d1/2 offset along chord direction
        float tanAng = Mathf.Sin (WebtoChordAngle (mid1, mid0) * Mathf.PI / 180f);

        // four points of left and right portions along the chord
        if (strNormal1 == "X") {
            pt1L1 = vG11 + vChord10 * d1 / 2f / tanAng;
            pt1L2 = vG11 - vChord10 * d1 / 2f / tanAng;
            pt1R1 = vG12 + vChord10 * d1 / 2f / tanAng;
            pt1R2 = vG12 - vChord10 * d1 / 2f / tanAng;
        } else {
            pt1L1 = vG11 + vChord10 * b1 / 2f / tanAng;
            pt1L2 = vG11 - vChord10 * b1 / 2f / tanAng;
            pt1R1 = vG12 + vChord10 * b1 / 2f / tanAng;
            pt1R2 = vG12 - vChord10 * b1 / 2f / tanAng;
        }

        // second supported member
        pt2L1 = Vector3.zero;
        pt2L2 = Vector3.zero;
        pt2R1 = Vector3.zero;
        pt2R2 = Vector3.zero;
        scriptCom.Line2Intersection (out v3New, v3Face1, (v3Face1 - v3Face2).normalized, v3LeftS, (v3RightS - v3LeftS).normalized);

        float d2 = view.ds[view.MSection[m2] - 1].Value;
        float b2 = view.bs[view.MSection[m2] - 1].Value;

        if (strNormal2 == "X") {
            vG11 = v3New + (view.Eccx[m2] + b2 / 2f) * v31R;
            vG12 = v3New + (view.Eccx[m2] - b2 / 2f) * v31R;
        } else {
            vG11 = v3New + (view.Eccy[m2] + d2 / 2f) * v31L;
            vG12 = v3New + (view.Eccy[m2] - d2 / 2f) * v31L;
        }

        // d2/2 offset along chord direction
        tanAng = Mathf.Sin (WebtoChordAngle (mid2, mid0) * Mathf.PI / 180f);

        // four points of left and right portions along the chord
        if (strNormal2 == "X") {
            pt2L1 = vG11 + vChord10 * d2 / 2f / tanAng;
            pt2L2 = vG11 - vChord10 * d2 / 2f / tanAng;
            pt2R1 = vG12 + vChord10 * d2 / 2f / tanAng;
            pt2R2 = vG12 - vChord10 * d2 / 2f / tanAng;
        } else {

            pt2L1 = vG11 + vChord10 * b2 / 2f / tanAng;
            pt2L2 = vG11 - vChord10 * b2 / 2f / tanAng;
            pt2R1 = vG12 + vChord10 * b2 / 2f / tanAng;
            pt2R2 = vG12 - vChord10 * b2 / 2f / tanAng;
        }

        // candidate end of the first supported member
        Vector3 pt = v3RightM;
        // pt starts at the end of member 1 that vChord1 points toward. Its distance to member 2's
        // two corner planes picks whichever of pt2L1 and pt2L2 faces it, and that corner becomes
        // pt.
        if (end1 == 2) {
            pt = v3LeftM;
        }

        Vector3 ptNear1, ptNear2, ptProj1, ptProj2;

        if (strNormal2 == "X") {
            ptNear1 = scriptCom.ProjectPointOnPlane (v31L, pt2L1, pt);
            ptNear2 = scriptCom.ProjectPointOnPlane (v31L, pt2L2, pt);
        } else {
            ptNear1 = scriptCom.ProjectPointOnPlane (v31R, pt2L1, pt);
            ptNear2 = scriptCom.ProjectPointOnPlane (v31R, pt2L2, pt);
        }

        if (Vector3.Distance (pt, ptNear1) < Vector3.Distance (pt, ptNear2)) {
            pt = pt2L1;
        } else {
            pt = pt2L2;
        }

        // connect pt1L1 and pt1L2 to the nearest interfaces
        scriptDraw.Close2Lines (pt, vChord2, pt1L1, vChord1, out v3New1, out v3New2);

        // Close2Lines gives the closest points between member 2's near face line and each of
        // member 1's corner lines. The point nearer the corner is kept, as ptNear1 for pt1L1 and
        // ptNear2 for pt1L2.
        if (Vector3.Distance (v3New1, pt1L1) < Vector3.Distance (v3New2, pt1L1)) {
            ptNear1 = v3New1;
        } else {
            ptNear1 = v3New2;
        }

        scriptDraw.Close2Lines (pt, vChord2, pt1L2, vChord1, out v3New1, out v3New2);

        if (Vector3.Distance (v3New1, pt1L2) < Vector3.Distance (v3New2, pt1L2)) {
            ptNear2 = v3New1;
        } else {
            ptNear2 = v3New2;
        }

        // The defaults are "GAP" with the top half marked as connected.
        strType = "GAP";
        string JLap = "1L1"; // top half connected

        float dot1, dot2;

        // Each nearest point's side of the chord plane through pt1R1 decides the type: both on the
        // gap side gives "GAP", both on the other side "FUL", and one on each side "LAP", with
        // JLap naming the half that reaches. For chord0 0 and 2 the gap side is the negative
        // normal side, and for 1 and others the positive side.
        if (chord0 == 0) {
            ptProj1 = scriptCom.ProjectPointOnPlane (v10L, pt1R1, ptNear1);
            ptProj2 = scriptCom.ProjectPointOnPlane (v10L, pt1R1, ptNear2);
            dot1 = Vector3.Dot ((ptNear1 - ptProj1).normalized, v10L);
            dot2 = Vector3.Dot ((ptNear2 - ptProj2).normalized, v10L);

            if (dot1 < 0 && dot2 < 0) {
                strType = "GAP";
            } else if (dot1 >= 0 && dot2 >= 0) {
                strType = "FUL";
            } else {
                strType = "LAP";
                if (dot1 < 0) {
                    JLap = "1L2"; // bottom half connected
                } else {
                    JLap = "1L1"; // top half connected
                }
            }
        } else if (chord0 == 1) {
            ptProj1 = scriptCom.ProjectPointOnPlane (v10L, pt1R1, ptNear1);
            ptProj2 = scriptCom.ProjectPointOnPlane (v10L, pt1R1, ptNear2);
            dot1 = Vector3.Dot ((ptNear1 - ptProj1).normalized, v10L);
            dot2 = Vector3.Dot ((ptNear2 - ptProj2).normalized, v10L);

            if (dot1 > 0 && dot2 > 0) {
                strType = "GAP";
            } else if (dot1 <= 0 && dot2 <= 0) {
                strType = "FUL";
            } else {
                strType = "LAP";
                if (dot1 > 0) {
                    JLap = "1L2"; // bottom half connected
                } else {
                    JLap = "1L1"; // top half connected
                }
            }
        } else if (chord0 == 2) {
            ptProj1 = scriptCom.ProjectPointOnPlane (v10R, pt1R1, ptNear1);
            ptProj2 = scriptCom.ProjectPointOnPlane (v10R, pt1R1, ptNear2);
            dot1 = Vector3.Dot ((ptNear1 - ptProj1).normalized, v10R);
            dot2 = Vector3.Dot ((ptNear2 - ptProj2).normalized, v10R);

            if (dot1 < 0 && dot2 < 0) {
                strType = "GAP";
            } else if (dot1 >= 0 && dot2 >= 0) {
                strType = "FUL";
            } else {
                strType = "LAP";
                if (dot1 < 0) {
                    JLap = "1L2"; // bottom half connected
                } else {
                    JLap = "1L1"; // top half connected
                }
            }
        } else {
            ptProj1 = scriptCom.ProjectPointOnPlane (v10R, pt1R1, ptNear1);
            ptProj2 = scriptCom.ProjectPointOnPlane (v10R, pt1R1, ptNear2);
            dot1 = Vector3.Dot ((ptNear1 - ptProj1).normalized, v10R);
            dot2 = Vector3.Dot ((ptNear2 - ptProj2).normalized, v10R);

            if (dot1 > 0 && dot2 > 0) {
                strType = "GAP";
            } else if (dot1 <= 0 && dot2 <= 0) {
                strType = "FUL";
            } else {
                strType = "LAP";
                if (dot1 > 0) {
                    JLap = "1L2"; // bottom half connected
                } else {
                    JLap = "1L1"; // top half connected
                }
            }
        }

        // gap on web or flange direction
        if (chord0 < 2) {
            // Member 1's two corners are projected onto lines through member 2's corners along the
            // chord's other normal. The largest of the four distances, less both footprint widths,
            // is the gap: a largest of 400 with widths 150 and 150 gives 100, and a largest of 250
            // gives -50.
            v3New = scriptCom.ProjectPointOnLine (pt2L1, v10R, pt1L1);
            gap1 = Vector3.Distance (v3New, pt1L1);
            v3New = scriptCom.ProjectPointOnLine (pt2L2, v10R, pt1L1);
            gap2 = Vector3.Distance (v3New, pt1L1);

            v3New = scriptCom.ProjectPointOnLine (pt2L1, v10R, pt1L2);
            gap3 = Vector3.Distance (v3New, pt1L2);
            v3New = scriptCom.ProjectPointOnLine (pt2L2, v10R, pt1L2);
            gap4 = Vector3.Distance (v3New, pt1L2);
        } else {
            v3New = scriptCom.ProjectPointOnLine (pt2L1, v10L, pt1L1);
            gap1 = Vector3.Distance (v3New, pt1L1);
            v3New = scriptCom.ProjectPointOnLine (pt2L2, v10L, pt1L1);
            gap2 = Vector3.Distance (v3New, pt1L1);

            v3New = scriptCom.ProjectPointOnLine (pt2L1, v10L, pt1L2);
            gap3 = Vector3.Distance (v3New, pt1L2);
            v3New = scriptCom.ProjectPointOnLine (pt2L2, v10L, pt1L2);
            gap4 = Vector3.Distance (v3New, pt1L2);
        }

        gap = gap1;

        if (gap2 > gap) {
            gap = gap2;
        }

        if (gap3 > gap) {
            gap = gap3;
        }

        if (gap4 > gap) {
            gap = gap4;
        }

        gap = gap - Vector3.Distance (pt1L1, pt1L2) - Vector3.Distance (pt2L1, pt2L2);

        // 4 extended points calculation

        pt1EL1 = Vector3.zero;
        pt1EL2 = Vector3.zero;
        pt1ER1 = Vector3.zero;
        pt1ER2 = Vector3.zero;

        // completely framed
        if (strType == "FUL") {

            // connect pt1L1 and pt1L2 to the nearest interfaces to be extended
            scriptDraw.Close2Lines (pt, vChord2, pt1L1, vChord1, out v3New1, out v3New2);

            // For "FUL", both corners move onto member 2's face line, and the opposite corners
            // follow at b1 or d1 behind them along member 1's normal.
            if (Vector3.Distance (v3New1, pt1L1) < Vector3.Distance (v3New2, pt1L1)) {
                pt1L1 = v3New1;
            } else {
                pt1L1 = v3New2;
            }

            scriptDraw.Close2Lines (pt, vChord2, pt1L2, vChord1, out v3New1, out v3New2);

            if (Vector3.Distance (v3New1, pt1L2) < Vector3.Distance (v3New2, pt1L2)) {
                pt1L2 = v3New1;
            } else {
                pt1L2 = v3New2;
            }

            if (strNormal1 == "X") {
                pt1R1 = pt1L1 - b1 * v1R;
                pt1R2 = pt1L2 - b1 * v1R;
            } else {
                pt1R1 = pt1L1 - d1 * v1L;
                pt1R2 = pt1L2 - d1 * v1L;
            }
        }

        // partial framed
        if (strType == "LAP") {
            // For "LAP", only the reaching half moves. pt1EL2 is its meeting point along member 1,
            // the corner itself moves along vChord10 to member 2's face, pt1EL1 repeats that
            // corner, and the pt1ER points sit b1 or d1 behind.
            if (JLap == "1L1") {
                // connect pt1L1 to the nearest interfaces to be extended

                scriptDraw.Close2Lines (pt, vChord2, pt1L1, vChord1, out v3New1, out v3New2);

                if (Vector3.Distance (v3New1, pt1L1) < Vector3.Distance (v3New2, pt1L1)) {
                    pt1EL2 = v3New1;
                } else {
                    pt1EL2 = v3New2;
                }

                scriptDraw.Close2Lines (pt, vChord2, pt1L1, vChord10, out v3New1, out v3New2);

                if (Vector3.Distance (v3New1, pt1L1) < Vector3.Distance (v3New2, pt1L1)) {
                    pt1L1 = v3New1;
                } else {
                    pt1L1 = v3New2;
                }

                if (strNormal1 == "X") {
                    pt1R1 = pt1L1 - b1 * v1R;
                } else {
                    pt1R1 = pt1L1 - d1 * v1L;
                }

                pt1EL1 = pt1L1;

            } else // JLap == 1L2, bottom half connected; need to extend down
              {

                scriptDraw.Close2Lines (pt, vChord2, pt1L2, vChord1, out v3New1, out v3New2);

                if (Vector3.Distance (v3New1, pt1L2) < Vector3.Distance (v3New2, pt1L2)) {
                    pt1EL2 = v3New1;
                } else {
                    pt1EL2 = v3New2;
                }

                scriptDraw.Close2Lines (pt, vChord2, pt1L2, vChord10, out v3New1, out v3New2);

                if (Vector3.Distance (v3New1, pt1L2) < Vector3.Distance (v3New2, pt1L2)) {
                    pt1L2 = v3New1;
                } else {
                    pt1L2 = v3New2;
                }

                if (strNormal1 == "X") {
                    pt1R2 = pt1L2 - b1 * v1R;
                } else {
                    pt1R2 = pt1L2 - d1 * v1L;
                }

                pt1EL1 = pt1L2;

            }

            if (strNormal1 == "X") {
                pt1ER1 = pt1EL1 - b1 * v1R;
            } else {
                pt1ER1 = pt1EL1 - d1 * v1L;
            }

            if (strNormal1 == "X") {
                pt1ER2 = pt1EL2 - b1 * v1R;
            } else {
                pt1ER2 = pt1EL2 - d1 * v1L;
            }
        }

        scriptCom = null;

        scriptDraw = null;

        view = null;

        return Mathf.Round (gap);

    }

    public void Cope (int id1, int id2, int i0, float t8, float gap8, float ang1) {

        // Sizes the top and bottom copes of supported member id1 at end i0 against supporting
        // member id2 when both are W or C sections. The sizes are stored as cope type numbers from
        // iExistCope in LCopeT and LCopeB, or RCopeT and RCopeB. Other section pairs leave the
        // member untouched.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        DrawObject scriptDraw = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        Commons scriptCom = GameObject.Find ("Main Camera").GetComponent<Commons> ();

        // find two top points
        int m1 = view.MemID.IndexOf (id1);
        int m2 = view.MemID.IndexOf (id2);

        int iJoint;
        Vector3 v3LeftM, v3RightM, v3LeftS, v3RightS, v3New;

        iJoint = view.JtID.IndexOf (view.LJoint[m1]);
        v3LeftM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);
        iJoint = view.JtID.IndexOf (view.RJoint[m1]);
        v3RightM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m2]);
        v3LeftS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m2]);
        v3RightS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        // In each case these swaps test, they leave v3LeftM at the supported member's end that
        // touches id2. The first check is for joints that coincide within View.zero0, and the last
        // is for the right end lying on id2's line.
        if (Vector3.Distance (v3LeftS, v3LeftM) < View.zero0) {
            v3New = v3RightS;
            v3RightS = v3LeftS;
            v3LeftS = v3New;

        }

        if (Vector3.Distance (v3LeftS, v3RightM) < View.zero0) {
            v3New = v3RightS;
            v3RightS = v3LeftS;
            v3LeftS = v3New;

            v3New = v3RightM;
            v3RightM = v3LeftM;
            v3LeftM = v3New;
        } else if (Vector3.Distance (v3RightS, v3RightM) < View.zero0) {
            v3New = v3RightM;
            v3RightM = v3LeftM;
            v3LeftM = v3New;
        } else if (Mathf.Abs (Vector3.Dot ((v3LeftS - v3RightM).normalized, (v3RightS - v3RightM).normalized)) >= 1f) {
            v3New = v3RightM;
            v3RightM = v3LeftM;
            v3LeftM = v3New;
        }

        if ((view.SType[view.MSection[m1] - 1] == "W" || view.SType[view.MSection[m1] - 1] == "C") && (view.SType[view.MSection[m2] - 1] == "W" || view.SType[view.MSection[m2] - 1] == "C")) {
            float db1 = view.ds[view.MSection[m1] - 1].Value;
            float bf1 = view.bs[view.MSection[m1] - 1].Value;
            float twe1 = view.ws[view.MSection[m1] - 1].Value;
            float tf1 = view.ts[view.MSection[m1] - 1].Value;
            float Eey1 = view.Eccy[m1];
            float Kf1 = view.Ks[view.MSection[m1] - 1];

            float db2 = view.ds[view.MSection[m2] - 1].Value;
            float bf2 = view.bs[view.MSection[m2] - 1].Value;
            float twe2 = view.ws[view.MSection[m2] - 1].Value;
            float tf2 = view.ts[view.MSection[m2] - 1].Value;
            float Eey2 = view.Eccy[m2];
            float Kf2 = view.Ks[view.MSection[m2] - 1];

            Vector3 v3t1 = default;
            scriptDraw.RotatePoint2 (view.MX0[m1], view.MY0[m1], view.MZ0[m1], bf1,
                0, 0, view.MAngx[m1], view.MAngy[m1], view.MAngz[m1], out v3t1.x, out v3t1.y, out v3t1.z);

            Vector3 v3t11 = default;
            scriptDraw.RotatePoint2 (view.MX0[m1], view.MY0[m1], view.MZ0[m1], 0,
                db1, 0, view.MAngx[m1], view.MAngy[m1], view.MAngz[m1], out v3t11.x, out v3t11.y, out v3t11.z);

            // vWeb1, vWeb2 and vChord2 are unit directions from MX0..MZ0 to rotated points at db
            // or bf along a local axis.
            Vector3 vWeb1 = new Vector3 (v3t11.x - view.MX0[m1], v3t11.y - view.MY0[m1], v3t11.z - view.MZ0[m1]).normalized;

            Vector3 v3t2 = default;
            scriptDraw.RotatePoint2 (view.MX0[m2], view.MY0[m2], view.MZ0[m2], bf2,
                0, 0, view.MAngx[m2], view.MAngy[m2], view.MAngz[m2], out v3t2.x, out v3t2.y, out v3t2.z);

            Vector3 v3t22 = default;
            scriptDraw.RotatePoint2 (view.MX0[m2], view.MY0[m2], view.MZ0[m2], 0,
                db2, 0, view.MAngx[m2], view.MAngy[m2], view.MAngz[m2], out v3t22.x, out v3t22.y, out v3t22.z);

            Vector3 vChord2 = new Vector3 (v3t2.x - view.MX0[m2], v3t2.y - view.MY0[m2], v3t2.z - view.MZ0[m2]).normalized;

            Vector3 vWeb2 = new Vector3 (v3t22.x - view.MX0[m2], v3t22.y - view.MY0[m2], v3t22.z - view.MZ0[m2]).normalized;

            Vector3 vCopeRef = v3LeftM - vChord2 * bf2; // new calculated cope reference point

            // For a C supporting member, the cope reference point bf2 back along its flange
            // direction must not lie farther from id1's other end than the contact end does. If it
            // does, the method returns without writing copes.
            if (view.SType[view.MSection[m2] - 1] == "C" && Vector3.Distance (vCopeRef, v3RightM) - Vector3.Distance (v3LeftM, v3RightM) > 0) {
                view = null;
                scriptDraw = null;
                return;
            }

            // top and bottom points across the web of m2 and m1
            Vector3 v3Web2 = v3LeftM + vWeb2 * Eey2;
            Vector3 v3Web2Top = v3Web2 + vWeb2 * db2 / 2f;
            Vector3 v3Web2Bot = v3Web2 - vWeb2 * db2 / 2f;
            Vector3 v3Web1 = v3LeftM + vWeb1 * Eey1;
            Vector3 v3Web1Top = v3Web1 + vWeb1 * db1 / 2f;
            Vector3 v3Web1Bot = v3Web1 - vWeb1 * db1 / 2f;

            float CopeTopLen = 0;
            float CopeBotLen = 0;
            float web2ChordTop = 0;
            float web2ChordBot = 0;

            ang1 = Mathf.Abs (ang1);

            // dTop is db2/2 less the distance from id2's web centre point to id1's top point, e.g.
            // db2 = 400 with id1's top 150 away gives 50. dBot is the same at the bottom.
            float dTop = Vector3.Distance (v3Web2Top, v3Web2) - Vector3.Distance (v3Web1Top, v3Web2);
            float dBot = Vector3.Distance (v3Web2Bot, v3Web2) - Vector3.Distance (v3Web1Bot, v3Web2);

            Vector3 vCross1, vCross2;

            // Cope sizes are worked out only when Close2Lines returns false for the two web lines.
            if (!scriptDraw.Close2Lines (v3Web2Top, v3Web2Bot - v3Web2Top, v3Web1Top, v3Web1Bot - v3Web1Top, out vCross1, out vCross2)) {

                // A top cope is needed when dTop is below Kf2 and above -db1. Its height is Kf2 -
                // dTop, but at least Kf1: with Kf2 = 40, dTop = 10 gives 30, while dTop = 50 gives
                // no cope.
                if (dTop < Kf2 && dTop > -db1) {
                    // top
                    web2ChordTop = Kf2 - dTop;
                    if (web2ChordTop < Kf1) {
                        web2ChordTop = Kf1;
                    }
                }

                if (dBot < Kf2 && dBot > -db1) {
                    // bottom
                    web2ChordBot = Kf2 - dBot;
                    if (web2ChordBot < Kf1) {
                        web2ChordBot = Kf1;
                    }
                }

                // The cope length is the flange overhang less t8 plus gap8, over the cosine of the
                // skew. The overhang is bf2/2 for W and the full bf2 for C. With bf2 = 200, t8 =
                // 10 and gap8 = 12 on a W, this is 102 at 0° and about 118 at 30°.
                float angle1 = Mathf.Cos (ang1 * Mathf.PI / 180f);
                if (view.SType[view.MSection[m2] - 1] == "W") {
                    CopeTopLen = (bf2 / 2.0f - t8 + gap8) / angle1;
                    CopeBotLen = (bf2 / 2.0f - t8 + gap8) / angle1;
                } else {
                    CopeTopLen = (bf2 - t8 + gap8) / angle1;
                    CopeBotLen = (bf2 - t8 + gap8) / angle1;
                }

                if (web2ChordTop > 0) {
                    // Heights below tf1 + 13 + 5 are raised to it, e.g. tf1 = 15 gives at least
                    // 33.
                    if (web2ChordTop < tf1 + 13f + 5f) {
                        web2ChordTop = tf1 + 13f + 5f;
                    }

                    // The length and height become a shared cope type number, so members with the
                    // same cope size reuse one entry.
                    int tExistTop = iExistCope (CopeTopLen, web2ChordTop);
                    if (i0 == 1) {
                        view.LCopeT[m1] = tExistTop;
                    } else {
                        view.RCopeT[m1] = tExistTop;
                    }
                }

                if (web2ChordBot > 0) {
                    if (web2ChordBot < tf1 + 13f + 5f) {
                        web2ChordBot = tf1 + 13f + 5f;
                    }

                    int tExistBot = iExistCope (CopeBotLen, web2ChordBot);
                    if (i0 == 1) {
                        view.LCopeB[m1] = tExistBot;
                    } else {
                        view.RCopeB[m1] = tExistBot;
                    }

                }
            }
        }

        scriptCom = null;

        scriptDraw = null;

        view = null;

    }

    // Check if Coping Type was existed:
    public int iExistCope (float l1, float h1)

    {
        // Returns the 1-based number of the cope type whose length and height both match l1 and h1
        // within 0.1. If none matches, a new type is written at position NCopeTypes and its number
        // is returned, e.g. with two types stored a new size becomes type 3. CopeLen and CopeHt
        // are written by index, so they need room past NCopeTypes.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        int iReturn = 0;

        if (view.NCopeTypes > 0) {
            for (int i = 0; i < view.NCopeTypes; i++) {
                if (Mathf.Abs (l1 - view.CopeLen[i]) < 0.1f && Mathf.Abs (h1 - view.CopeHt[i]) < 0.1f) {
                    iReturn = i + 1;
                    break;
                }
            }
        }

        if (iReturn <= 0) {
            view.CopeLen[view.NCopeTypes] = l1;
            view.CopeHt[view.NCopeTypes] = h1;
            view.NCopeTypes++;
            iReturn = view.NCopeTypes;
        }

        view = null;

        return iReturn;

    }

    // working points
    public void MoveWP (int id1, int id2) {

        // Adds a working point for supported member id1 at its end on supporting member id2. The
        // point is offset from that end across id2 by the chosen distance, and id1 is then
        // recomputed and redrawn with its misc plates and holes.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        int m1 = view.MemID.IndexOf (id1); // Supported Member selected
        int m2 = view.MemID.IndexOf (id2); // Supporting Member selected

        if (m1 < view.NLockMembers) {
            view = null;
            return;
        }

        float fNew = 0;

        // An unreadable field gives 0. ckWP replaces the field with half of id2's depth, and
        // listWPDirect 1 reverses the sign.
        if (!float.TryParse (((InputField) view.inWP).text.ToString (), out fNew)) {
            fNew = 0;
        }
        if (!view.isUnit) {
            fNew = fNew * 25.4f;
        }

        if (view.ckWP.isOn) {
            fNew = view.ds[view.MSection[m2] - 1].Value / 2f;
        }

        if (view.listWPDirect.value == 1) {
            fNew = -1.0f * fNew;
        }

        int end0 = 0;

        int end1 = 0;


        Vector3 v3LeftM, v3RightM, v3LeftS, v3RightS, vPlane;
        Vector3 vGap = Vector3.zero;

        int iJoint;
        iJoint = view.JtID.IndexOf (view.LJoint[m1]);
        v3LeftM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);
        iJoint = view.JtID.IndexOf (view.RJoint[m1]);
        v3RightM = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.LJoint[m2]);
        v3LeftS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        iJoint = view.JtID.IndexOf (view.RJoint[m2]);
        v3RightS = new Vector3 (view.JX[iJoint], view.JY[iJoint], view.JZ[iJoint]);

        Commons scriptCommon = GameObject.Find ("Main Camera").GetComponent<Commons> ();

        // The left end is tested first. The offset direction is id2's direction crossed with the
        // plane normal, which lies in both members' plane at right angles to id2. With id2 along x
        // and id1 rising along y, the normal is z and x cross z is -y, so a positive offset points
        // away from id1's other end.
        if (scriptCommon.PointonLine (v3LeftM, v3LeftS, v3RightS)) // left end
        {
            end1 = 1;
            end0 = view.LJoint[m1];
            vPlane = Vector3.Cross (v3RightS - v3LeftS, v3RightM - v3LeftS);
            vGap = v3LeftM + Vector3.Cross (v3RightS - v3LeftS, vPlane).normalized * fNew;
        } else if (scriptCommon.PointonLine (v3RightM, v3LeftS, v3RightS)) {
            end1 = 2;
            end0 = view.RJoint[m1];
            vPlane = Vector3.Cross (v3RightS - v3LeftS, v3LeftM - v3LeftS);
            vGap = v3RightM + Vector3.Cross (v3RightS - v3LeftS, vPlane).normalized * fNew;
        } else {
            view.txtAlert.text = "no working point, it is not applicable.";
            view.AlertPanel.SetActive (true);
            scriptCommon = null;
            view = null;
            return;
        }

        scriptCommon = null;

        // WPEnd stores 1 or 2 for the end and WPJoint stores the joint ID. ModifyJoint and Extend
        // use WPJoint to shift this point when the joint moves.
        view.WPMember.Add (id1);
        view.WPEnd.Add (end1);
        view.WPJoint.Add (end0);
        view.WPX.Add (vGap.x);
        view.WPY.Add (vGap.y);
        view.WPZ.Add (vGap.z);
        view.NWPs++;

        view.iMember1 = 0;

        view.iMember2 = 0;

        GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();
        getPoints1.GetMXYZ (id1);
        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();
        drawObject.DrawMember (id1);
        drawObject.DrawGridline (id1);

        // first re-draw misc plate
        if (view.NMiscPlates > 0 && view.NMiscPlates > view.NLockMiscPlates) {
            for (int k = view.NLockMiscPlates; k < view.NMiscPlates; k++) {
                if (view.MiscMember[k] == id1) {
                    getPoints1.GetMiscPXYZ (view.MPID[k]); // must be in the front of the DrawMiscPlate
                    drawObject.DrawMiscPlate (view.MPID[k]);
                    // re-draw holes if there is misc plate
                    if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {

                        for (int kk = view.NLockHoles; kk < view.NHoles; kk++) {

                            if (view.HoleMP[kk] == -view.MPID[k]) {
                                getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                                drawObject.DrawHole (view.HoleID[kk]);
                            }
                        }
                    }
                }
            }
        }

        // re-draw holes on m1
        if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {

            for (int kk = view.NLockHoles; kk < view.NHoles; kk++) {

                if (view.HoleMP[kk] == id1) {
                    getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                    drawObject.DrawHole (view.HoleID[kk]);
                }
            }
        }

        view.SaveView ();

        getPoints1 = null;

        drawObject = null;

        view = null;

    }

    // move flanges
    public void LowerTopMember () {

        // Sets Eccy for each selected unlocked, visible member, then recomputes and redraws it
        // with its misc plates and holes. With ckLower on, Eccy becomes minus half the section
        // depth, e.g. -150 for a depth of 300. Otherwise it takes the typed value, or 0 when
        // unreadable, scaled by 25.4 when isUnit is false.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.NMembers <= 0 || view.SelMem.Count <= 0) {
            view = null;
            return;
        }

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        GetPoints getPoints1 = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();

        int id1, ind1;

        for (int ik = 0; ik < view.SelMem.Count; ik++) {

            id1 = view.SelMem[ik];

            ind1 = view.MemID.IndexOf (id1);
            if (ind1 + 1 > view.NLockMembers && view.MOn[ind1]) {
                float newLower = 0;
                if (view.ckLower.isOn) {
                    newLower = view.ds[view.MSection[ind1] - 1].Value;
                    view.Eccy[ind1] = -newLower / 2.0f;
                } else {
                    if (!float.TryParse (((InputField) view.inLower).text.ToString (), out newLower)) {
                        newLower = 0;
                    }
                    if (!view.isUnit) {
                        newLower = newLower * 25.4f;
                    }
                    view.Eccy[ind1] = newLower;
                }
                getPoints1.GetMXYZ (id1);
                drawObject.DrawMember (id1);
                drawObject.DrawGridline (id1);
                // re-draw misc plate
                if (view.NMiscPlates > 0 && view.NMiscPlates > view.NLockMiscPlates) {
                    for (int k = view.NLockMiscPlates; k < view.NMiscPlates; k++) {
                        if (view.MiscMember[k] == id1) {
                            getPoints1.GetMiscPXYZ (view.MPID[k]); // must be in the front of the DrawMiscPlate
                            drawObject.DrawMiscPlate (view.MPID[k]);
                        }
                        // re-draw holes if there is misc plate
                        if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {

                            for (int kk = view.NLockHoles; kk < view.NHoles; kk++) {

                                if (view.HoleMP[kk] == -view.MPID[k]) {
                                    getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                                    drawObject.DrawHole (view.HoleID[kk]);
                                }
                            }
                        }
                    }
                }
                // re-draw holes on the same member
                if (view.NHoles > 0 && view.NHoles > view.NLockHoles) {
                    for (int kk = view.NLockHoles; kk < view.NHoles; kk++) {
                        if (view.HoleMP[kk] == id1) {
                            getPoints1.GetHoleXYZ (view.HoleID[kk]); // must be in the front of the DrawPlate
                            drawObject.DrawHole (view.HoleID[kk]);
                        }
                    }
                }
            }
        }

        view.SaveView ();

        drawObject = null;

        view = null;

        getPoints1 = null;
    }

    // Move Text
    public void MoveText (float dx, float dy, float dz) {
        // Shifts the selected unlocked, visible texts by a delta limited by the current view.
        // listView 1 or 4 zeroes dz, 2 or 5 zeroes dx and 3 or 6 zeroes dy, and listDimDirect 0 or
        // 1 then zeroes one more axis. E.g. listView 1 with listDimDirect 0 keeps only dx, and
        // listView 0 moves nothing.
        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        // move only
        if (view.listView.value == 1 || view.listView.value == 4) {

            dz = 0;

            if (view.listDimDirect.value == 0) {
                dy = 0;
            } else if (view.listDimDirect.value == 1) {
                dx = 0;
            }
        } else if (view.listView.value == 2 || view.listView.value == 5) {

            dx = 0;

            if (view.listDimDirect.value == 0) {
                dy = 0;
            } else if (view.listDimDirect.value == 1) {
                dz = 0;
            }
        } else if (view.listView.value == 3 || view.listView.value == 6) {
            dy = 0;

            if (view.listDimDirect.value == 0) {
                dz = 0;
            } else if (view.listDimDirect.value == 1) {
                dx = 0;
            }
        }

        if (view.SelText.Count > 0) {

            int txtid, ind1;

            for (int ik = 0; ik < view.SelText.Count; ik++) {

                txtid = view.SelText[ik];

                ind1 = view.TextID.IndexOf (txtid);

                // Texts are shifted directly by the delta, which is used without any 25.4 scaling.
                if (view.TxtOn[ind1] && ind1 + 1 > view.NLockTexts && view.listView.value != 0) {
                    view.TxtX[ind1] = view.TxtX[ind1] + dx;

                    view.TxtY[ind1] = view.TxtY[ind1] + dy;

                    view.TxtZ[ind1] = view.TxtZ[ind1] + dz;

                    drawObject.DrawText (txtid);
                }
            }
        }

        drawObject = null;

        view = null;

    }

    // Move Dimen
    public void MoveDimen (float d1) {

        // Moves each selected unlocked, visible dimension sideways by d1, at right angles to its
        // own line within its DimPlane, then redraws it. With listView 0 nothing moves.
        Vector3 v1, v2, v3, v31, v32;

        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.SelDim.Count > 0) {

            int dimid, ind1;

            for (int ik = 0; ik < view.SelDim.Count; ik++) {

                dimid = view.SelDim[ik];

                ind1 = view.DimID.IndexOf (dimid);

                if (view.DimOn[ind1] && ind1 + 1 > view.NLockDimens && view.listView.value != 0) {
                    v1.x = view.DimX1[ind1];

                    v1.y = view.DimY1[ind1];

                    v1.z = view.DimZ1[ind1];

                    v2.x = view.DimX2[ind1];

                    v2.y = view.DimY2[ind1];

                    v2.z = view.DimZ2[ind1];

                    v31.x = v1.x;
                    v31.y = v1.y;
                    v31.z = v1.z;

                    // b is a 100-unit step along the plane's normal axis, so a cross b lies in the
                    // plane across the dimension. For an XY dimension along +x, c points along -y,
                    // so a positive d1 moves it toward -y. Any other DimPlane leaves b zero, and
                    // the dimension stays put.
                    if (view.DimPlane[ind1] == "XY") {
                        v31.z = v31.z + 100f;
                    }

                    if (view.DimPlane[ind1] == "YZ") {
                        v31.x = v31.x + 100f;
                    }

                    if (view.DimPlane[ind1] == "XZ") {
                        v31.y = v31.y + 100f;
                    }

                    Vector3 a, b, c;

                    a = v2 - v1;
                    b = v31 - v1;

                    c = Vector3.Cross (a, b);

                    v1 = v1 + c.normalized * d1;

                    v2 = v2 + c.normalized * d1;

                    view.DimX1[ind1] = v1.x;

                    view.DimY1[ind1] = v1.y;

                    view.DimZ1[ind1] = v1.z;

                    view.DimX2[ind1] = v2.x;

                    view.DimY2[ind1] = v2.y;

                    view.DimZ2[ind1] = v2.z;

                    drawObject.DrawDimen (dimid);

                }
            }
        }

        drawObject = null;

        view = null;

    }

    // Move Line
    public void MoveLine (float dx, float dy, float dz) {

        // Shifts both ends of each selected unlocked, visible line by the same delta, after the
        // same view-based axis limits as MoveText, then redraws it.
        DrawObject drawObject = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();

        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        // move only
        if (view.listView.value == 1 || view.listView.value == 4) {

            dz = 0;

            if (view.listDimDirect.value == 0) {
                dy = 0;
            } else if (view.listDimDirect.value == 1) {
                dx = 0;
            }
        } else if (view.listView.value == 2 || view.listView.value == 5) {

            dx = 0;

            if (view.listDimDirect.value == 0) {
                dy = 0;
            } else if (view.listDimDirect.value == 1) {
                dz = 0;
            }
        } else if (view.listView.value == 3 || view.listView.value == 6) {
            dy = 0;

            if (view.listDimDirect.value == 0) {
                dz = 0;
            } else if (view.listDimDirect.value == 1) {
                dx = 0;
            }
        }

        if (view.SelLine.Count > 0) {

            int lineid, ind1;

            for (int ik = 0; ik < view.SelLine.Count; ik++) {

                lineid = view.SelLine[ik];

                ind1 = view.LineID.IndexOf (lineid);

                if (view.LineOn[ind1] && ind1 + 1 > view.NLockLines && view.listView.value != 0) {
                    view.LineX1[ind1] = view.LineX1[ind1] + dx;

                    view.LineY1[ind1] = view.LineY1[ind1] + dy;

                    view.LineZ1[ind1] = view.LineZ1[ind1] + dz;

                    view.LineX2[ind1] = view.LineX2[ind1] + dx;

                    view.LineY2[ind1] = view.LineY2[ind1] + dy;

                    view.LineZ2[ind1] = view.LineZ2[ind1] + dz;

                    drawObject.DrawLine (lineid);
                }
            }
        }

        drawObject = null;

        view = null;

    }

    // View info
    public void ReadInfoSelStructBolt() {

        // Fills the structural-bolt panel from the first selected bolt that is unlocked and
        // visible, then stops, so later selections don't affect the panel.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        if (view.SelSB.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelSB.Count; ik++) {

                id1 = view.SelSB[ik];

                ind1 = view.SBID.IndexOf(id1);

                if (ind1 + 1 > view.NLockSBolts && view.SBOn[ind1]) {

                    string strTemp = "";

                    view.listModMatTypeSB.value = view.MatTypeSB[ind1] - 1;

                    view.listModSBColor.value = view.SBColor[ind1];

                    if (view.isUnit) {
                        strTemp = view.SBdb[ind1].ToString();
                    } 
                    else {
                            // When isUnit is false, the stored value is divided by 25.4 and
                            // rounded to three decimals, e.g. 19.05 shows as 0.75, which reverses
                            // the scaling applied on edit.
                            strTemp = (Mathf.Round(view.SBdb[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModSBdb.text = strTemp;
                    break;
                }
            }
        }

        view = null;
    }

    // read anchor bolt
    public void ReadInfoSelAnchorBolt() {

        // Fills the anchor-bolt panel from the first selected unlocked, visible anchor bolt:
        // material, colour, nut count and three sizes. The swap and length toggles on this
        // component are not touched.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        if (view.SelAB.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelAB.Count; ik++) {

                id1 = view.SelAB[ik];

                ind1 = view.ABID.IndexOf(id1);

                if (view.ABOn[ind1] && ind1 + 1 > view.NLockABolts) {

                    string strTemp = "";

                    view.listModMatTypeAB.value = view.MatTypeAB[ind1] - 1;

                    view.listModABColor.value = view.ABColor[ind1];

                    // The nut count and the material are shown one below their stored 1-based
                    // values.
                    view.listModABNum.value = view.ABNuts[ind1] - 1;

                    if (view.isUnit) {
                        strTemp = view.ABdb[ind1].ToString();
                    }
                    else {
                        strTemp = (Mathf.Round(view.ABdb[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModABdb.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.ABLc[ind1].ToString();
                    }
                    else {
                        strTemp = (Mathf.Round(view.ABLc[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModABLc.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.ABLp[ind1].ToString();
                    }
                    else {
                        strTemp = (Mathf.Round(view.ABLp[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModABLp.text = strTemp;
                    break;
                }
            }
        }

        view = null;
    }

    public void ReadInfoSelOct() {

        // Fills the octagon panel from the first selected unlocked, visible octagon. Radius and
        // thickness are scaled back by 25.4 when isUnit is false, and the angle is shown as
        // stored.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        if (view.SelOct.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelOct.Count; ik++) {

                id1 = view.SelOct[ik];

                ind1 = view.OctID.IndexOf(id1);

                if (view.OctOn[ind1] && ind1 + 1 > view.NLockOcts) {

                    string strTemp = "";

                    view.listModMatTypeOct.value = view.MatTypeOct[ind1] - 1;

                    if (view.isUnit) {
                        strTemp = view.OctRadius[ind1].ToString();
                    }
                    else {
                        strTemp = (Mathf.Round(view.OctRadius[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModOctRadius.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.OctThick[ind1].ToString();
                    }
                    else {
                        strTemp = (Mathf.Round(view.OctThick[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModOctThick.text = strTemp;

                    view.inModOctAngle.text = view.OctAngle[ind1].ToString();

                    view.listModOctColor.value = view.OctColor[ind1];

                    break;
                }
            }
        }

        view = null;
    }

    public void ReadInfoSelText() {

        // Fills only the size, angle and content fields from the first selected unlocked, visible
        // text. The bold and italic toggles are left as they are.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        if (view.SelText.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelText.Count; ik++) {

                id1 = view.SelText[ik];

                ind1 = view.TextID.IndexOf(id1);

                if (view.TxtOn[ind1] && ind1 + 1> view.NLockTexts) {

                    view.inModFSize.text = view.TxtFSize[ind1].ToString();

                    view.inModFAngle.text = view.TxtAngle[ind1].ToString();

                    view.inModTxtContent.text = view.TxtString[ind1].ToString();

                    break;
                }
            }
        }

        view = null;

    }

    public void ReadInfoSelTie () {

        // Fills the tie panel from the first selected unlocked, visible tie, scaling both sizes
        // back by 25.4 when isUnit is false.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.SelTie.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelTie.Count; ik++) {

                id1 = view.SelTie[ik];

                ind1 = view.TieID.IndexOf (id1);

                if (view.TieOn[ind1] && ind1 + 1 > view.NLockTies) {
                    string strTemp = "";

                    view.listModMatTie.value = view.MatTypeTie[ind1] - 1;

                    if (view.isUnit) {
                        strTemp = view.TieMaxdb[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.TieMaxdb[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inModTieMaxdb.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.Tiedb[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.Tiedb[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inModTiedb.text = strTemp;

                    view.listModTieColor.value = view.TieColor[ind1];

                    break;
                }
            }
        }

        view = null;

    }
    public void ReadInfoSelRebar () {

        // Fills the rebar panel from the first selected unlocked, visible bar.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.SelBar.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelBar.Count; ik++) {

                id1 = view.SelBar[ik];

                ind1 = view.BarID.IndexOf (id1);

                if (view.BarOn[ind1] && ind1 + 1 > view.NLockBars) {
                    string strTemp = "";

                    view.listModMatBar.value = view.MatTypeBar[ind1] - 1;

                    float yy = view.BarHKA1[ind1];

                    // Values above 179.9 are shown as 180, so the 179.99 clamp from ModifyRebar
                    // reads back as the 180 that was typed.
                    if (yy > 179.9) {
                        yy = 180f;
                    }

                    view.inModHKA1.text = yy.ToString ();

                    yy = view.BarHKA2[ind1];

                    if (yy > 179.9) {
                        yy = 180f;
                    }

                    view.inModHKA2.text = yy.ToString ();

                    if (view.isUnit) {
                        strTemp = view.BarHKL1[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.BarHKL1[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inModHKL1.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.BarHKL2[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.BarHKL2[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inModHKL2.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.Bardb[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.Bardb[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inModBarDia.text = strTemp;

                    view.inModBarAngle.text = view.BarAng[ind1].ToString ();

                    view.listModBarColor.value = view.BarColor[ind1];

                    break;
                }
            }
        }

        view = null;

    }
    public void ReadInfoSelWeld () {

        // Fills the weld panel from the first selected unlocked, visible weld, with type and face
        // shown as their raw stored indices.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        if (view.SelWeld.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelWeld.Count; ik++) {

                id1 = view.SelWeld[ik];

                ind1 = view.WeldID.IndexOf (id1);

                if (view.WeldOn[ind1] && ind1 + 1 > view.NLockWelds) {
                    string strTemp = "";

                    view.listModMatTypeWeld.value = view.MatTypeWeld[ind1] - 1;

                    view.listModWeldType.value = view.WeldType[ind1];

                    view.listModWeldFace.value = view.WeldFace[ind1];

                    if (view.isUnit) {
                        strTemp = view.WeldSize[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.WeldSize[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inModWeldSize.text = strTemp;

                    view.inModWeldAng.text = view.WeldAng[ind1].ToString ();

                    // The value toggles are set from the stored flags, so an immediate ModifyWeld
                    // writes the same flags back.
                    if (view.WeldDouble[ind1]) {
                        view.ckModWeldDouble.isOn = true;
                    } else {
                        view.ckModWeldDouble.isOn = false;
                    }

                    if (view.WeldBack[ind1]) {
                        view.ckModWeldBack.isOn = true;
                    } else {
                        view.ckModWeldBack.isOn = false;
                    }

                    if (view.WeldRound[ind1]) {
                        view.ckModWeldRound.isOn = true;
                    } else {
                        view.ckModWeldRound.isOn = false;
                    }

                    if (view.WeldField[ind1]) {
                        view.ckModWeldField.isOn = true;
                    } else {
                        view.ckModWeldField.isOn = false;
                    }

                    view.listModWeldColor.value = view.WeldColor[ind1];

                    break;
                }
            }
        }

        view = null;

    }

    public void ReadInfoSelMiscPlate() {

        // Fills the misc plate panel and the tag label from the first selected unlocked, visible
        // misc plate.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        if (view.SelMP.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelMP.Count; ik++) {

                id1 = view.SelMP[ik];

                ind1 = view.MPID.IndexOf(id1);

                if (ind1 + 1 > view.NLockMiscPlates && view.MiscPLOn[ind1]) {

                    string strTemp = "";

                    view.listModMiscPLType.value = view.MiscPLType[ind1] - 1;

                    view.inModMiscAngle.text = view.MiscAngle[ind1].ToString();

                    view.inModMiscAnglex.text = view.MiscAnglex[ind1].ToString();

                    view.inModMiscAnglez.text = view.MiscAnglez[ind1].ToString();

                    view.listModMiscColor.value = view.MiscColor[ind1];

                    if (view.isUnit) {
                        strTemp = view.MiscLoc[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.MiscLoc[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModMiscLoc.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MiscEx[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.MiscEx[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModMiscEx.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MiscEy[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.MiscEy[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModMiscEy.text = strTemp;

                    // The "MP-" number is the list position plus one, and the member number comes
                    // from MiscMember.
                    txtModMiscTag.text = "MP-" + (ind1 + 1).ToString() + " connect to M-" + view.MiscMember[ind1].ToString();

                    break;
                }
            }
        }

        view = null;

    }

    public void ReadInfoSelMPCut () {

        // Fills the cut panel from the first selected unlocked, visible misc plate, including the
        // notch sizes.
        View view = GameObject.Find ("Main Camera").GetComponent<View> ();

        string strTemp = "";

        if (view.SelMP.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelMP.Count; ik++) {

                id1 = view.SelMP[ik];

                ind1 = view.MPID.IndexOf (id1);

                if (ind1 + 1 > view.NLockMiscPlates && view.MiscPLOn[ind1]) {

                    // Cut types are stored as raw dropdown indices, the same way MiscPlateCut
                    // writes them.
                    view.listMPCuta.value = view.MPCutTypea[ind1];
                    view.listMPCutb.value = view.MPCutTypeb[ind1];
                    view.listMPCutc.value = view.MPCutTypec[ind1];
                    view.listMPCutd.value = view.MPCutTyped[ind1];

                    if (view.isUnit) {
                        strTemp = view.MPCutax[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.MPCutax[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inMPCutax.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MPCutaz[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.MPCutaz[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inMPCutaz.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MPCutbx[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.MPCutbx[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inMPCutbx.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MPCutbz[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.MPCutbz[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inMPCutbz.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MPCutcx[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.MPCutcx[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inMPCutcx.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MPCutcz[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.MPCutcz[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inMPCutcz.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MPCutdx[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.MPCutdx[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inMPCutdx.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MPCutdz[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.MPCutdz[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inMPCutdz.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MPCutNCx[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.MPCutNCx[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inMPCutNCx.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.MPCutNCz[ind1].ToString ();
                    } else {
                        strTemp = (Mathf.Round (view.MPCutNCz[ind1] / 25.4f * 1000) / 1000).ToString ();
                    }
                    view.inMPCutNCz.text = strTemp;
                    break;
                }
            }
        }

        view = null;

    }

    public void ReadInfoSelHole() {
        // Fills the hole panel from the first selected unlocked, visible hole. The face is shown
        // as its raw index and the type one below its stored value.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        if (view.SelHole.Count > 0) {
            int id1, ind1;

            for (int ik = 0; ik < view.SelHole.Count; ik++) {
                id1 = view.SelHole[ik];

                ind1 = view.HoleID.IndexOf(id1);

                if (ind1 + 1 > view.NLockHoles && view.HoleOn[ind1]) {
                    string strTemp = "";

                    view.listModHoleType.value = view.HoleType[ind1] - 1;

                    view.listModHolePlace.value = view.HoleFW[ind1];

                    view.inModHoleAngle.text = view.HoleAngle[ind1].ToString();

                    if (view.isUnit) {
                        strTemp = view.HoleX[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.HoleX[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModHoleX.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.HoleZ[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.HoleZ[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModHoleZ.text = strTemp;
                    break;
                }
            }
        }

        view = null;
    }

    public void ReadInfoSelPlate() {
        // Fills the plate panel from the first selected unlocked, visible plate, scaling UpY and
        // the four offsets back by 25.4 when isUnit is false.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        if (view.SelPL.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelPL.Count; ik++) {

                id1 = view.SelPL[ik];

                ind1 = view.PLID.IndexOf(id1);

                if (view.PLOn[ind1] && ind1 + 1 > view.NLockPlates) {

                    string strTemp = "";

                    view.listModPLType.value = view.PLType[ind1] - 1;

                    if (view.isUnit) {
                        strTemp = view.UpY[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.UpY[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModUpY.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.PLOff1[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.PLOff1[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModPLOff1.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.PLOff2[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.PLOff2[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModPLOff2.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.PLOff3[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.PLOff3[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModPLOff3.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.PLOff4[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.PLOff4[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModPLOff4.text = strTemp;

                    view.listModPLColor.value = view.PLColor[ind1];

                    break;
                }
            }
        }

        view = null;
    }

    public void ReadInfoSelMember() {

        // Fills the member panel and tag from the first visible selected member. No lock check is
        // made here, so a locked member can fill the panel even though ModifyMember would skip it.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        if (view.SelMem.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelMem.Count; ik++) {

                id1 = view.SelMem[ik];

                ind1 = view.MemID.IndexOf(id1);
                if (view.MOn[ind1]) {
                    string strTemp = "";

                    view.listModSType.value = view.MSection[ind1] - 1;

                    if (view.isUnit) {
                        strTemp = view.LOff[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.LOff[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModOff1.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.ROff[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.ROff[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModOff2.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.Eccx[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.Eccx[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModEx.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.Eccy[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.Eccy[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModEy.text = strTemp;

                    view.inModMAngle.text = view.MAngle[ind1].ToString();

                    // A release of 0 or less shows as checked, matching ModifyMember, which writes
                    // 0 for a checked box.
                    if (view.LEndR[ind1] <= 0) {
                        view.ckModEnd1.isOn = true;
                    } else {
                        view.ckModEnd1.isOn = false;
                    }

                    if (view.REndR[ind1] <= 0) {
                        view.ckModEnd2.isOn = true;
                    } else {
                        view.ckModEnd2.isOn = false;
                    }

                    view.listModMColor.value = view.MColor[ind1];

                    view.inModLSkew.text = view.LSkew[ind1].ToString();

                    view.inModRSkew.text = view.RSkew[ind1].ToString();

                    view.inModLSlope.text = view.LSlope[ind1].ToString();

                    view.inModRSlope.text = view.RSlope[ind1].ToString();

                    // Cope and block dropdowns take the stored values directly as indices.
                    view.listModLCopeT.value = view.LCopeT[ind1];
                    view.listModLCopeB.value = view.LCopeB[ind1];
                    view.listModRCopeT.value = view.RCopeT[ind1];
                    view.listModRCopeB.value = view.RCopeB[ind1];
                    view.listModLBlockN.value = view.LBlockN[ind1];
                    view.listModLBlockP.value = view.LBlockP[ind1];
                    view.listModRBlockN.value = view.RBlockN[ind1];
                    view.listModRBlockP.value = view.RBlockP[ind1];

                    txtModMemberTag.text = "M-" + view.MemID[ind1].ToString();

                    break;
                }
            }
        }

        view = null;
    }

    public void ReadInfoSelJoint() {

        // Fills the joint panel and tag from the first visible selected joint. As in
        // ReadInfoSelMember, no lock check is made.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        if (view.SelJt.Count > 0) {

            int id1, ind1;

            for (int ik = 0; ik < view.SelJt.Count; ik++) {

                id1 = view.SelJt[ik];

                ind1 = view.JtID.IndexOf(id1);

                if (view.JOn[ind1]) {

                    string strTemp = "";

                    if (view.isUnit) {
                        strTemp = view.JX[ind1].ToString();
                    } else {
                        // Each coordinate is divided by 25.4 and rounded to three decimals when
                        // isUnit is false, e.g. 2540 shows as 100.
                        strTemp = (Mathf.Round(view.JX[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModJx.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.JY[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.JY[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModJy.text = strTemp;

                    if (view.isUnit) {
                        strTemp = view.JZ[ind1].ToString();
                    } else {
                        strTemp = (Mathf.Round(view.JZ[ind1] / 25.4f * 1000) / 1000).ToString();
                    }
                    view.inModJz.text = strTemp;

                    txtModJointTag.text = "J-" + view.JtID[ind1].ToString();

                    break;
                }
            }
        }

        view = null;
    }
}
