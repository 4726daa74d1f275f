/*
 * Keeps the model's scene objects and the parallel lists in the View component on the "Main
 * Camera" object in step when items are hidden, unhidden or deleted. View stores each item kind as
 * position-aligned lists headed by an id list such as MemID or PLID, plus a count field and a lock
 * count; the first lock-count entries are never deleted here. Scene objects are found by names
 * built from a prefix and the id. DelObj methods only destroy scene objects; DeleteOne methods
 * remove one item from every list, lower its count and then call the matching DelObj. Hide methods
 * set visibility flags from checkbox toggles and ask DrawObject to redraw each item, while
 * Delete_Selected widens the selection to whole connection groups and dependent items before
 * deleting them in a fixed order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no model state of its own apart from connectPanel; each public method looks up View,
/// DrawObject or other components on "Main Camera" on every call, so that object must exist with
/// those components attached.
/// </summary>
public class HideDelete : MonoBehaviour {
    /// <summary>
    /// A panel shown and hidden together with the View, MemberLabel and MPlateLabel panels by
    /// HidePanelsforScreenShot; that method reads its activeSelf, so it throws if this field is
    /// left unassigned.
    /// </summary>
    public GameObject connectPanel;

    /// <summary>
    /// Destroys the scene objects of every unlocked item of each kind, structural and annotation
    /// items first and the four load kinds last. View's lists and counts are left unchanged, so the
    /// ids stay listed after their objects are gone. Points and dash helper lines are not touched
    /// here.
    /// </summary>
    public void DelAllObj0() {
        // Delete All Objects in Scene
        DelObjLines();
        DelObjDimens();
        DelObjTexts();
        DelObjMiscPlates();
        DelObjPlates();
        DelObjMembers();
        // Gridline objects are named by member id, so this walk uses the member lists and lock
        // count, like DelObjMembers.
        DelObjGridlines();
        DelObjJoints();
        DelObjRebars();
        DelObjTies();
        DelObjOctagons();
        DelObjAnchorBolts();
        DelObjStructBolts();
        DelObjWelds();
        DelObjWSymbols();
        DelObjKTs();
        DelObjHoles();

        // delete all loadings
        DelObjJointLoads();
        // Loads are removed after the structural items, but each DelObj call works only by name,
        // so this order does not affect what gets destroyed.
        DelObjConLoads();
        DelObjDisLoads();
        DelObjSurfLoads();
    }

    /// <summary>
    /// Shows only the loads of the load case picked in the listBLC dropdown and clears their
    /// selection. The dropdown value counts from zero while the stored case numbers count from one,
    /// so dropdown value 0 matches loads whose BLC is 1 and value 2 matches BLC 3; every other load
    /// gets its On flag turned off.
    /// </summary>
    public void ChangeLoadCase() {
        // DrawObject does the redrawing; it is fetched once and reused for all four load kinds.
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        int id;
        int idx;
        // Each of the four load kinds follows the same steps: set the On flag from the case match,
        // drop the id from its Sel list, clear the Select flag and redraw. The flags are all set
        // before the redraw so DrawObject sees the new state.
        if (view.NJLoads > 0) {
            for (int i=0; i < view.NJLoads; i++) {
                // With listBLC at 1, a load whose JLBLC is 2 stays on and one whose JLBLC is 1 is
                // turned off.
                if (view.listBLC.value + 1 != view.JLBLC[i]) view.JLOn[i] = false;
                else view.JLOn[i] = true;
                // remove from select list
                id = view.JLID[i];
                // IndexOf gives -1 when the load is not currently selected; the RemoveAt is then
                // skipped.
                idx = view.SelJL.IndexOf(id);
                if (idx >= 0) {
                    view.SelJL.RemoveAt(idx);
                }
                view.JLSelect[i] = false;
                // Every load of the kind is redrawn, visible or not, so both shown and hidden
                // loads reflect the new case.
                drawobj.DrawJointLoad(id);
            }
        }
        if (view.NCLoads > 0) {
            for (int i=0; i < view.NCLoads; i++) {
                // Same case test for concentrated loads, using CLBLC.
                if (view.listBLC.value + 1 != view.CLBLC[i]) view.CLOn[i] = false;
                else view.CLOn[i] = true;
                // remove from select list
                id = view.CLID[i];
                idx = view.SelCL.IndexOf(id);
                if (idx >= 0) {
                    view.SelCL.RemoveAt(idx);
                }
                view.CLSelect[i] = false;
                drawobj.DrawConLoad(id);
            }
        }
        if (view.NDLoads > 0) {
            for (int i=0; i < view.NDLoads; i++) {
                // Same case test for distributed loads, using DLBLC.
                if (view.listBLC.value + 1 != view.DLBLC[i]) view.DLOn[i] = false;
                else view.DLOn[i] = true;
                // Here the Select flag is cleared before the list removal; both finish before the
                // redraw, so the order makes no difference.
                view.DLSelect[i] = false;
                // remove from select list
                id = view.DLID[i];
                idx = view.SelDL.IndexOf(id);
                if (idx >= 0) {
                    view.SelDL.RemoveAt(idx);
                }
                drawobj.DrawDisLoad(id);
            }
        }
        if (view.NSLoads > 0) {
            for (int i=0; i<view.NSLoads; i++) {
                // Same case test for surface loads, using SLBLC.
                if (view.listBLC.value + 1 != view.SLBLC[i]) view.SLOn[i] = false;
                else view.SLOn[i] = true;
                // remove from select list
                id = view.SLID[i];
                idx = view.SelSL.IndexOf(id);
                if (idx >= 0) {
                    view.SelSL.RemoveAt(idx);
                }
                view.SLSelect[i] = false;
                drawobj.DrawSurfLoad(id);
            }
        }

        view = null;
    }

    // Used for Screenshot
    public void HidePanelsforScreenShot(bool isHidePanels) {
        // Despite the parameter name, true re-activates the panels and false deactivates them.
        // Each SetActive is guarded by an activeSelf check, so only panels whose state changes are
        // touched.
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        // The member and misc plate label panels live on these two components rather than on View.
        MemberLabel ml = GameObject.Find("Main Camera").GetComponent<MemberLabel>();
        MPlateLabel mpl = GameObject.Find("Main Camera").GetComponent<MPlateLabel>();

        // The true branch restores the panels after a screenshot; the false branch clears them
        // before one.
        if (isHidePanels) {
            // Show Panels
            if (!view.FilePanel.activeSelf) view.FilePanel.SetActive(true);
            if (!view.EditPanel.activeSelf) view.EditPanel.SetActive(true);
            if (!view.ModifyPanel.activeSelf) view.ModifyPanel.SetActive(true);
            if (!view.TablePanel.activeSelf) view.TablePanel.SetActive(true);
            if (!view.LayerPanel.activeSelf) view.LayerPanel.SetActive(true);
            if (!view.PanPanel.activeSelf) view.PanPanel.SetActive(true);
            if (!view.RCPanel.activeSelf) view.RCPanel.SetActive(true);
            if (!view.SelectPanel.activeSelf) view.SelectPanel.SetActive(true);
            if (!view.ZoomPanel.activeSelf) view.ZoomPanel.SetActive(true);
            if (!view.RolledPanel.activeSelf) view.RolledPanel.SetActive(true);
            // The load panel is brought back only when isWF is 2; in any other mode it stays
            // hidden after a screenshot.
            if (!view.LoadPanel.activeSelf) {
                if (view.isWF == 2)
                    view.LoadPanel.SetActive(true);
            }
            if (!view.SteelPanel.activeSelf) view.SteelPanel.SetActive(true);
            if (!view.BWPanel.activeSelf) view.BWPanel.SetActive(true);
            if (!ml.memberLabelPanel.activeSelf) ml.memberLabelPanel.SetActive(true);
            if (!mpl.mPlateLabelPanel.activeSelf) mpl.mPlateLabelPanel.SetActive(true);
            if (!connectPanel.activeSelf) connectPanel.SetActive(true);
        } else {
            // Hide Panels
            if (view.FilePanel.activeSelf) view.FilePanel.SetActive(false);
            if (view.EditPanel.activeSelf) view.EditPanel.SetActive(false);
            if (view.ModifyPanel.activeSelf) view.ModifyPanel.SetActive(false);
            // ExportPanel is hidden here, but the show branch never reactivates it, so it stays
            // closed after the screenshot.
            if (view.ExportPanel.activeSelf) view.ExportPanel.SetActive(false);
            if (view.TablePanel.activeSelf) view.TablePanel.SetActive(false);
            if (view.LayerPanel.activeSelf) view.LayerPanel.SetActive(false);
            if (view.PanPanel.activeSelf) view.PanPanel.SetActive(false);
            if (view.RCPanel.activeSelf) view.RCPanel.SetActive(false);
            if (view.SelectPanel.activeSelf) view.SelectPanel.SetActive(false);
            if (view.ZoomPanel.activeSelf) view.ZoomPanel.SetActive(false);
            if (view.RolledPanel.activeSelf) view.RolledPanel.SetActive(false);
            // LoadPanel is hidden whatever the mode, unlike the show branch, which checks isWF.
            if (view.LoadPanel.activeSelf) view.LoadPanel.SetActive(false);
            if (view.SteelPanel.activeSelf) view.SteelPanel.SetActive(false);
            if (view.BWPanel.activeSelf) view.BWPanel.SetActive(false);
            if (ml.memberLabelPanel.activeSelf) ml.memberLabelPanel.SetActive(false);
            if (mpl.mPlateLabelPanel.activeSelf) mpl.mPlateLabelPanel.SetActive(false);
            if (connectPanel.activeSelf) connectPanel.SetActive(false);
        }

        ml = null;
        mpl = null;
        view = null;
    }

    /// <summary>
    /// Removes the single scene object named "PLINE-DASH" if one is active. The Unity bool test on
    /// a GameObject is false for both a missing and an already destroyed object, so a repeat call
    /// does nothing.
    /// </summary>
    public void DelDashLine() {
        GameObject objDash = GameObject.Find("PLINE-DASH");
        // Destroy is carried out by Unity at the end of the current frame, not at once.
        if (objDash) Destroy(objDash);

        // Setting locals to null only drops the references before the method returns; it has no
        // effect on the destroyed object.
        objDash = null;
    }
    /// <summary>
    /// Removes the four objects RECT-DASH-1 to RECT-DASH-4, which are looked up separately; any one
    /// that is missing is skipped without affecting the others.
    /// </summary>
    public void DelRectDashes() {
        GameObject objDash1 = GameObject.Find("RECT-DASH-1");
        GameObject objDash2 = GameObject.Find("RECT-DASH-2");
        GameObject objDash3 = GameObject.Find("RECT-DASH-3");
        GameObject objDash4 = GameObject.Find("RECT-DASH-4");

        if (objDash1) Destroy(objDash1);
        if (objDash2) Destroy(objDash2);
        if (objDash3) Destroy(objDash3);
        if (objDash4) Destroy(objDash4);

        objDash1 = null;
        objDash2 = null;
        objDash3 = null;
        objDash4 = null;
    }

    // ============================================================
    public void DelPoints() {
        // Destroys every point object, then wipes the first 500 entries of the five point arrays
        // and sets NPoints to 0. DelObjPoints must run first, because it returns early once
        // NPoints is 0. Array.Clear throws if any of these arrays holds fewer than 500 elements.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        DelObjPoints();
        // Array.Clear resets each entry to its default value: 0 for the coordinates and false for
        // the On and Select flags.
        Array.Clear(view.PX, 0, 500);
        Array.Clear(view.PY, 0, 500);
        Array.Clear(view.PZ, 0, 500);
        Array.Clear(view.POn, 0, 500);
        Array.Clear(view.PSelect, 0, 500);
        view.NPoints = 0;
    }

    /// <summary>
    /// Destroys point objects named PO-1 to PO-500. Nothing happens when NPoints is zero or
    /// negative, and the point arrays are left as they are.
    /// </summary>
    public void DelObjPoints() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        if (view.NPoints <= 0) return;

        // Every name from 1 to 500 is tried whatever NPoints holds, so a point with any id in that
        // range is found. An id above 500 is never looked for.
        for (int i = 1; i <= 500; i++)
        {
            GameObject obj = GameObject.Find("PO-" + i.ToString());
            if (obj) Destroy(obj);
        }
    }

    /// <summary>
    /// Destroys the scene objects of the unlocked plates. The counter i runs from NLockPlates+1 to
    /// NPlates and reads PLID[i-1]. With NLockPlates 2 and NPlates 5, the plates at positions 2, 3
    /// and 4 go while positions 0 and 1 stay. View's plate lists are not changed.
    /// </summary>
    public void DelObjPlates() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        int id;
        if (view.NPlates > 0) {
            // Returns when no plate lies past the locked ones; the loop bounds alone would also
            // give no passes in that case.
            if (view.NPlates <= view.NLockPlates) return;

            for (int i=view.NLockPlates+1; i <= view.NPlates; i++)
            {
                // Locked items always occupy the leading positions, so position i-1 for i above
                // the lock count is never a locked plate.
                id = view.PLID[i-1];
                DelObjPlate(id);
            }
        }
        view = null;
    }

    /// <summary>
    /// Each plate may own five scene objects: the body PT-&lt;id&gt;, helpers with the suffixes
    /// _TAG, _TYP and _DIRECT, and an object with the ENV_ prefix. For id 7 these are PT-7,
    /// PT-7_TAG, PT-7_TYP, PT-7_DIRECT and ENV_PT-7. Each is destroyed only if found.
    /// </summary>
    public void DelObjPlate(int id) {
        string name;
        name = "PT-" + id.ToString();
        // GameObject.Find returns only active objects, so an inactive part under this name is not
        // found and is left in the scene.
        GameObject obj = GameObject.Find(name);
        GameObject objTag = GameObject.Find(name + "_TAG");
        GameObject objTyp = GameObject.Find(name + "_TYP");
        GameObject objDirect = GameObject.Find(name + "_DIRECT");
        // The ENV_ name puts the prefix before the plate name, not a suffix after it.
        GameObject objEnv = GameObject.Find("ENV_" + name);

        // Parts are destroyed independently, so a plate drawn without some helpers loses only
        // those that exist.
        if (obj) Destroy(obj);
        if (objTag) Destroy(objTag);
        if (objTyp) Destroy(objTyp);
        if (objDirect) Destroy(objDirect);
        if (objEnv) Destroy(objEnv);

        obj = null;
        objTag = null;
        objTyp = null;
        objDirect = null;
        objEnv = null;
    }

    /// <summary>
    /// Same locked-prefix walk as DelObjPlates, over TieID with NLockTies and NTies; only scene
    /// objects are removed.
    /// </summary>
    public void DelObjTies() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NTies > 0) {
            if (view.NTies <= view.NLockTies) return;

            for (int i=view.NLockTies+1; i <= view.NTies; i++)
            {
                // For NLockTies 1 and NTies 3, i takes 2 and 3, reading TieID[1] and TieID[2].
                id = view.TieID[i-1];
                DelObjTie(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// A tie has the body TIE-&lt;id&gt; plus the _TAG and _DIA label objects. For id 5 these are
    /// TIE-5, TIE-5_TAG and TIE-5_DIA.
    /// </summary>
    public void DelObjTie(int id) {
        string name = "TIE-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objTag = GameObject.Find(name + "_TAG");
        GameObject objDia = GameObject.Find(name + "_DIA");

        if (obj) Destroy(obj);
        if (objTag) Destroy(objTag);
        if (objDia) Destroy(objDia);

        obj = null;
        objTag = null;
        objDia = null;
    }

    /// <summary>
    /// Same locked-prefix walk over BarID, bounded by NLockBars and NBars.
    /// </summary>
    public void DelObjRebars() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NBars > 0) {
            if (view.NBars <= view.NLockBars) return;

            for (int i=view.NLockBars+1; i <= view.NBars; i++)
            {
                id = view.BarID[i-1];
                DelObjRebar(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// Rebars use the same three-part naming as ties with the prefix BAR-, so rebar 12 owns BAR-12,
    /// BAR-12_TAG and BAR-12_DIA.
    /// </summary>
    public void DelObjRebar(int id) {
        string name = "BAR-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objTag = GameObject.Find(name + "_TAG");
        GameObject objDia = GameObject.Find(name + "_DIA");

        if (obj) Destroy(obj);
        if (objTag) Destroy(objTag);
        if (objDia) Destroy(objDia);

        obj = null;
        objTag = null;
        objDia = null;
    }

    /// <summary>
    /// Destroys the objects of unlocked joint loads by walking JLID from NLockJLoads to NJLoads-1;
    /// the load lists are kept.
    /// </summary>
    public void DelObjJointLoads() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NJLoads > 0) {
            if (view.NJLoads <= view.NLockJLoads) return;

            for (int i=view.NLockJLoads+1; i <= view.NJLoads; i++)
            {
                id = view.JLID[i-1];
                DelObjJointLoad(id);
            }
        }
        view = null;
    }

    /// <summary>
    /// A joint load is drawn as JL-&lt;id&gt; with a value label JL-&lt;id&gt;_VALUE; for id 3
    /// these are JL-3 and JL-3_VALUE.
    /// </summary>
    public void DelObjJointLoad(int id) {
        string name;
        name = "JL-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objV = GameObject.Find(name + "_VALUE");

        if (obj) Destroy(obj);
        if (objV) Destroy(objV);

        obj = null;
        objV = null;
    }

    /// <summary>
    /// Same locked-prefix walk over SLID, bounded by NLockSLoads and NSLoads.
    /// </summary>
    public void DelObjSurfLoads() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NSLoads > 0) {
            if (view.NSLoads <= view.NLockSLoads) return;

            for (int i=view.NLockSLoads+1; i <= view.NSLoads; i++)
            {
                id = view.SLID[i-1];
                DelObjSurfLoad(id);
            }
        }
        view = null;
    }

    /// <summary>
    /// A surface load owns SL-&lt;id&gt; and SL-&lt;id&gt;_VALUE, the same two-part naming as joint
    /// loads.
    /// </summary>
    public void DelObjSurfLoad(int id) {
        string name;
        name = "SL-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objV = GameObject.Find(name + "_VALUE");

        if (obj) Destroy(obj);
        if (objV) Destroy(objV);

        obj = null;
        objV = null;
    }

    /// <summary>
    /// Same locked-prefix walk over CLID, bounded by NLockCLoads and NCLoads.
    /// </summary>
    public void DelObjConLoads() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NCLoads > 0) {
            if (view.NCLoads <= view.NLockCLoads) return;

            for (int i=view.NLockCLoads+1; i <= view.NCLoads; i++)
            {
                id = view.CLID[i-1];
                DelObjConLoad(id);
            }
        }
        view = null;
    }

    /// <summary>
    /// A concentrated load owns CL-&lt;id&gt; and CL-&lt;id&gt;_VALUE.
    /// </summary>
    public void DelObjConLoad(int id) {
        string names;
        names = "CL-" + id.ToString();
        GameObject obj = GameObject.Find(names);
        GameObject objV = GameObject.Find(names + "_VALUE");

        if (obj) Destroy(obj);
        if (objV) Destroy(objV);

        obj = null;
        objV = null;
    }

    /// <summary>
    /// Same locked-prefix walk over DLID, bounded by NLockDLoads and NDLoads.
    /// </summary>
    public void DelObjDisLoads() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NDLoads > 0) {
            if (view.NDLoads <= view.NLockDLoads) return;

            for (int i=view.NLockDLoads+1; i <= view.NDLoads; i++)
            {
                id = view.DLID[i-1];
                DelObjDisLoad(id);
            }
        }
        view = null;
    }

    /// <summary>
    /// A distributed load carries two values, DLValue1 and DLValue2, and so has two value labels
    /// named with -1 and -2 before _VALUE. For id 6 these are DL-6, DL-6-1_VALUE and DL-6-2_VALUE.
    /// </summary>
    public void DelObjDisLoad(int id) {
        string name;
        name = "DL-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objV1 = GameObject.Find(name + "-1_VALUE");
        GameObject objV2 = GameObject.Find(name + "-2_VALUE");

        if (obj) Destroy(obj);
        if (objV1) Destroy(objV1);
        if (objV2) Destroy(objV2);

        obj = null;
        objV1 = null;
        objV2 = null;
    }

    /// <summary>
    /// Same locked-prefix walk over ABID, bounded by NLockABolts and NABolts.
    /// </summary>
    public void DelObjAnchorBolts() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NABolts > 0) {
            if (view.NABolts <= view.NLockABolts) return;

            for (int i=view.NLockABolts+1; i <= view.NABolts; i++)
            {
                id = view.ABID[i-1];
                DelObjAnchorBolt(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// Anchor bolts use the tie and rebar naming with the prefix AB-: AB-&lt;id&gt;,
    /// AB-&lt;id&gt;_TAG and AB-&lt;id&gt;_DIA.
    /// </summary>
    public void DelObjAnchorBolt(int id) {
        string name = "AB-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objTag = GameObject.Find(name + "_TAG");
        GameObject objDia = GameObject.Find(name + "_DIA");

        if (obj) Destroy(obj);
        if (objTag) Destroy(objTag);
        if (objDia) Destroy(objDia);

        obj = null;
        objTag = null;
        objDia = null;
    }

    /// <summary>
    /// Same locked-prefix walk over SBID, bounded by NLockSBolts and NSBolts.
    /// </summary>
    public void DelObjStructBolts() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NSBolts > 0) {
            if (view.NSBolts <= view.NLockSBolts) return;

            for (int i=view.NLockSBolts+1; i <= view.NSBolts; i++)
            {
                id = view.SBID[i-1];
                DelObjStructBolt(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// A structural bolt has only the body SB-&lt;id&gt; and its _DIA label; there is no tag object
    /// to look for.
    /// </summary>
    public void DelObjStructBolt(int id) {
        string name = "SB-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objDia = GameObject.Find(name + "_DIA");

        if (obj) Destroy(obj);
        if (objDia) Destroy(objDia);

        obj = null;
        objDia = null;
    }

    /// <summary>
    /// Same locked-prefix walk over WeldID, bounded by NLockWelds and NWelds.
    /// </summary>
    public void DelObjWelds() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NWelds > 0) {
            if (view.NWelds <= view.NLockWelds) return;

            for (int i=view.NLockWelds+1; i <= view.NWelds; i++)
            {
                id = view.WeldID[i-1];
                DelObjWeld(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// A weld owns W-&lt;id&gt; and a size label W-&lt;id&gt;_SIZ. Its weld symbols are separate
    /// WS- objects and are not touched here.
    /// </summary>
    public void DelObjWeld(int id) {
        string name = "W-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objSiz = GameObject.Find(name + "_SIZ");

        if (obj) Destroy(obj);
        if (objSiz) Destroy(objSiz);

        obj = null;
        objSiz = null;
    }

    /// <summary>
    /// A weld symbol owns WS-&lt;id&gt; and a text object WS-&lt;id&gt;_TXT.
    /// </summary>
    public void DelObjWSymbol(int id) {
        string name = "WS-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objTXT = GameObject.Find(name + "_TXT");

        if (obj) Destroy(obj);
        if (objTXT) Destroy(objTXT);

        obj = null;
        objTXT = null;
    }

    /// <summary>
    /// Same locked-prefix walk over WSID, bounded by NLockWSymbols and NWSymbols.
    /// </summary>
    public void DelObjWSymbols() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NWSymbols > 0) {
            if (view.NWSymbols <= view.NLockWSymbols) return;

            for (int i=view.NLockWSymbols+1; i <= view.NWSymbols; i++)
            {
                id = view.WSID[i-1];
                DelObjWSymbol(id);
            }
        }
        view = null;
    }

    /// <summary>
    /// Same locked-prefix walk over LineID, bounded by NLockLines and NLines.
    /// </summary>
    public void DelObjLines() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NLines > 0) {
            if (view.NLines <= view.NLockLines) return;

            for (int i=view.NLockLines+1; i <= view.NLines; i++)
            {
                id = view.LineID[i-1];
                DelObjLine(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// A line is a single object named LIN-&lt;id&gt;.
    /// </summary>
    public void DelObjLine(int id) {
        GameObject obj = GameObject.Find("LIN-" + id.ToString());
        if (obj) Destroy(obj);

        obj = null;
    }

    /// <summary>
    /// Same locked-prefix walk over KTID, bounded by NLockKTs and NKTs.
    /// </summary>
    public void DelObjKTs() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NKTs > 0) {
            if (view.NKTs <= view.NLockKTs) return;

            for (int i=view.NLockKTs+1; i <= view.NKTs; i++)
            {
                id = view.KTID[i-1];
                DelObjKT(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// A KT item owns KT-&lt;id&gt; and ENV_KT-&lt;id&gt;; the name is rebuilt for each lookup
    /// rather than held in a variable.
    /// </summary>
    public void DelObjKT(int id) {
        GameObject obj = GameObject.Find("KT-" + id.ToString());
        GameObject objEnv = GameObject.Find("ENV_KT-" + id.ToString());
        if (obj) Destroy(obj);
        if (objEnv) Destroy(objEnv);

        obj = null;
        objEnv = null;
    }

    /// <summary>
    /// Same locked-prefix walk over HoleID, bounded by NLockHoles and NHoles.
    /// </summary>
    public void DelObjHoles() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NHoles > 0) {
            if (view.NHoles <= view.NLockHoles) return;

            for (int i=view.NLockHoles+1; i <= view.NHoles; i++)
            {
                id = view.HoleID[i-1];
                DelObjHole(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// A hole owns H-&lt;id&gt; plus the _MAIN and _TYP objects; for id 2 these are H-2, H-2_MAIN
    /// and H-2_TYP.
    /// </summary>
    public void DelObjHole(int id) {
        string name;
        name = "H-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objMain = GameObject.Find(name + "_MAIN");
        GameObject objTyp = GameObject.Find(name + "_TYP");

        if (obj) Destroy(obj);
        if (objMain) Destroy(objMain);
        if (objTyp) Destroy(objTyp);

        obj = null;
        objMain = null;
        objTyp = null;
    }

    /// <summary>
    /// Same locked-prefix walk over OctID, bounded by NLockOcts and NOcts.
    /// </summary>
    public void DelObjOctagons() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NOcts > 0) {
            if (view.NOcts <= view.NLockOcts) return;

            for (int i=view.NLockOcts+1; i <= view.NOcts; i++)
            {
                id = view.OctID[i-1];
                DelObjOctagon(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// An octagon owns OCT-&lt;id&gt; and ENV_OCT-&lt;id&gt;.
    /// </summary>
    public void DelObjOctagon(int id) {
        GameObject obj = GameObject.Find("OCT-" + id.ToString());
        GameObject objEnv = GameObject.Find("ENV_OCT-" + id.ToString());
        if (obj) Destroy(obj);
        if (objEnv) Destroy(objEnv);

        obj = null;
        objEnv = null;
    }

    /// <summary>
    /// Same locked-prefix walk over TextID, bounded by NLockTexts and NTexts.
    /// </summary>
    public void DelObjTexts() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NTexts > 0) {
            if (view.NTexts <= view.NLockTexts) return;

            for (int i=view.NLockTexts+1; i <= view.NTexts; i++)
            {
                id = view.TextID[i-1];
                DelObjText(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// A text item is a single object named TEXT-&lt;id&gt;.
    /// </summary>
    public void DelObjText(int id) {
        GameObject obj = GameObject.Find("TEXT-" + id.ToString());
        if (obj) Destroy(obj);

        obj = null;
    }

    /// <summary>
    /// Same locked-prefix walk over DimID, bounded by NLockDimens and NDimens.
    /// </summary>
    public void DelObjDimens() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NDimens > 0) {
            if (view.NDimens <= view.NLockDimens) return;

            for (int i = view.NLockDimens+1; i <= view.NDimens; i++)
            {
                id = view.DimID[i-1];
                DelObjDimen(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// A dimension is built from six objects: the body, two extension lines, two end markers and a
    /// text label. For id 4 these are DIM-4, DIM-4_EXLINE1, DIM-4_EXLINE2, DIM-4_P1, DIM-4_P2 and
    /// DIM-4_TEXT. Each is destroyed only if found.
    /// </summary>
    public void DelObjDimen(int id) {
        string name;
        name = "DIM-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objLine1 = GameObject.Find(name + "_EXLINE1");
        GameObject objLine2 = GameObject.Find(name + "_EXLINE2");
        GameObject objSphere1 = GameObject.Find(name + "_P1");
        GameObject objSphere2 = GameObject.Find(name + "_P2");
        GameObject objText = GameObject.Find(name + "_TEXT");

        if (obj) Destroy(obj);
        if (objLine1) Destroy(objLine1);
        if (objLine2) Destroy(objLine2);
        if (objSphere1) Destroy(objSphere1);
        if (objSphere2) Destroy(objSphere2);
        if (objText) Destroy(objText);

        obj = null;
        objLine1 = null;
        objLine2 = null;
        objSphere1 = null;
        objSphere2 = null;
        objText = null;
    }

    /// <summary>
    /// Gridlines have no lists of their own; each is keyed by a member id. So this walks MemID over
    /// the unlocked range, the same positions DelObjMembers uses.
    /// </summary>
    public void DelObjGridlines() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NMembers > 0) {
            if (view.NMembers <= view.NLockMembers) return;

            for (int i=view.NLockMembers+1; i <= view.NMembers; i++) {
                id = view.MemID[i-1];
                DelObjGridline(id);
            }
        }
        view = null;
    }

    /// <summary>
    /// Destroys PLINE-&lt;member id&gt;. Because an int id always gives digits after the dash, it
    /// can never produce the PLINE-DASH name used by DelDashLine.
    /// </summary>
    public void DelObjGridline(int id) {
        GameObject objPL = GameObject.Find("PLINE-" + id.ToString());
        if (objPL) Destroy(objPL);

        objPL = null;
    }

    /// <summary>
    /// Same locked-prefix walk over MemID, bounded by NLockMembers and NMembers; the member lists
    /// and the gridline objects are left for other calls.
    /// </summary>
    public void DelObjMembers() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NMembers > 0) {
            if (view.NMembers <= view.NLockMembers) return;

            for (int i=view.NLockMembers+1; i <= view.NMembers; i++) {
                id = view.MemID[i-1];
                DelObjMember(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// Probes up to sixteen scene objects for one member: the body, its tag, section and two end
    /// objects, seven parts with the ENV_M- prefix, three axis objects _LOCX, _LOCY and _LOCZ, and
    /// _CG. Each is destroyed only if found, so members drawn with fewer parts are handled the same
    /// way.
    /// </summary>
    public void DelObjMember(int id) {
        string name;
        name = "M-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objTag = GameObject.Find(name + "_TAG");
        GameObject objSect = GameObject.Find(name + "_SECT");
        GameObject objEnd = GameObject.Find(name + "_END1");
        GameObject objEnd2 = GameObject.Find(name + "_END2");

        // ENV_-prefixed parts are named from the id rather than from name; for member 12 these
        // begin ENV_M-12, as in ENV_M-12_TOP and ENV_M-12_WEB2.
        GameObject objTop = GameObject.Find("ENV_M-" + id.ToString() + "_TOP");
        GameObject objWeb = GameObject.Find("ENV_M-" + id.ToString() + "_WEB");

        GameObject objBot = GameObject.Find("ENV_M-" + id.ToString() + "_BOT");
        GameObject objTop1 = GameObject.Find("ENV_M-" + id.ToString() + "_TOP1");
        GameObject objTop2 = GameObject.Find("ENV_M-" + id.ToString() + "_TOP2");

        GameObject objWeb1 = GameObject.Find("ENV_M-" + id.ToString() + "_WEB1");
        GameObject objWeb2 = GameObject.Find("ENV_M-" + id.ToString() + "_WEB2");

        // The axis and _CG parts use the plain member name, so member 12 owns M-12_LOCX,
        // M-12_LOCY, M-12_LOCZ and M-12_CG.
        GameObject objLocX = GameObject.Find(name + "_LOCX");
        GameObject objLocY = GameObject.Find(name + "_LOCY");
        GameObject objLocZ = GameObject.Find(name + "_LOCZ");
        GameObject objCG = GameObject.Find(name + "_CG");

        if (obj) Destroy(obj);
        if (objTag) Destroy(objTag);
        if (objSect) Destroy(objSect);
        if (objEnd) Destroy(objEnd);
        if (objEnd2) Destroy(objEnd2);

        if (objTop) Destroy(objTop);
        if (objWeb) Destroy(objWeb);

        if (objBot) Destroy(objBot);
        if (objTop1) Destroy(objTop1);
        if (objTop2) Destroy(objTop2);

        if (objWeb1) Destroy(objWeb1);
        if (objWeb2) Destroy(objWeb2);

        if (objLocX) Destroy(objLocX);
        if (objLocY) Destroy(objLocY);
        if (objLocZ) Destroy(objLocZ);

        if (objCG) Destroy(objCG);

        obj = null;
        objTag = null;
        objSect = null;
        objEnd = null;
        objEnd2 = null;

        objTop = null;
        objWeb = null;

        objBot = null;
        objTop1 = null;
        objTop2 = null;

        objWeb1 = null;
        objWeb2 = null;

        objLocX = null;
        objLocY = null;
        objLocZ = null;

        objCG = null;
    }

    /// <summary>
    /// Same locked-prefix walk over MPID, bounded by NLockMiscPlates and NMiscPlates.
    /// </summary>
    public void DelObjMiscPlates() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NMiscPlates > 0) {
            if (view.NMiscPlates <= view.NLockMiscPlates) return;

            for (int i=view.NLockMiscPlates+1; i <= view.NMiscPlates; i++) {
                id = view.MPID[i-1];
                DelObjMiscPlate(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// A misc plate may own eleven objects: the body MP-&lt;id&gt;, _TAG and _TYP labels,
    /// ENV_MP-&lt;id&gt;, four location markers _LOCA to _LOCD and three axis objects _LOCX to
    /// _LOCZ. Holes drilled in the plate are separate H- objects and are not destroyed here.
    /// </summary>
    public void DelObjMiscPlate(int id) {
        string name;
        name = "MP-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objTag = GameObject.Find(name + "_TAG");
        GameObject objTyp = GameObject.Find(name + "_TYP");
        GameObject objEnv = GameObject.Find("ENV_MP-" + id.ToString());
        GameObject objLocA = GameObject.Find(name + "_LOCA");
        GameObject objLocB = GameObject.Find(name + "_LOCB");
        GameObject objLocC = GameObject.Find(name + "_LOCC");
        GameObject objLocD = GameObject.Find(name + "_LOCD");
        GameObject objLocX = GameObject.Find(name + "_LOCX");
        GameObject objLocY = GameObject.Find(name + "_LOCY");
        GameObject objLocZ = GameObject.Find(name + "_LOCZ");

        if (obj) Destroy(obj);
        if (objTag) Destroy(objTag);
        if (objTyp) Destroy(objTyp);
        if (objEnv) Destroy(objEnv);
        if (objLocA) Destroy(objLocA);
        if (objLocB) Destroy(objLocB);
        if (objLocC) Destroy(objLocC);
        if (objLocD) Destroy(objLocD);
        if (objLocX) Destroy(objLocX);
        if (objLocY) Destroy(objLocY);
        if (objLocZ) Destroy(objLocZ);

        obj = null;
        objTag = null;
        objTyp = null;
        objEnv = null;
        objLocA = null;
        objLocB = null;
        objLocC = null;
        objLocD = null;
        objLocX = null;
        objLocY = null;
        objLocZ = null;
    }

    /// <summary>
    /// Same locked-prefix walk over JtID, bounded by NLockJoints and NJoints.
    /// </summary>
    public void DelObjJoints() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;

        if (view.NJoints > 0) {
            if (view.NJoints <= view.NLockJoints) return;

            for (int i=view.NLockJoints+1; i <= view.NJoints; i++)
            {
                id = view.JtID[i-1];
                DelObjJoint(id);
            }
        }
        view = null;
    }
    /// <summary>
    /// A joint owns J-&lt;id&gt; and its label J-&lt;id&gt;_TAG.
    /// </summary>
    public void DelObjJoint(int id) {
        string name;
        name = "J-" + id.ToString();
        GameObject obj = GameObject.Find(name);
        GameObject objTag = GameObject.Find(name + "_TAG");

        if (obj) Destroy(obj);
        if (objTag) Destroy(objTag);

        obj = null;
        objTag = null;
    }

    /// <summary>
    /// Deletes member id from the model. It removes the member's entry from every per-member list,
    /// then removes each WP entry that names the member. It then lowers NMembers, destroys the
    /// member's scene objects and gridline, and drops the id from MagentaMember. A locked member
    /// leaves everything unchanged.
    /// </summary>
    public void DeleteOneMember(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        // An id not in MemID gives -1, which is below any lock count of zero or more, so the guard
        // also returns for unknown ids.
        int i = view.MemID.IndexOf(id);
        // Locked members sit at positions below NLockMembers, so comparing the position with the
        // lock count protects them.
        if (i < view.NLockMembers) return;
        // The selection list holds ids, not positions, so it is searched separately; a member that
        // is not selected skips the RemoveAt.
        int j = view.SelMem.IndexOf(id);
        if (j >= 0) view.SelMem.RemoveAt(j);
        // Every per-member list is removed at the same position i so the lists stay aligned; a
        // list left out would shift every later member's data by one place.
        view.MemID.RemoveAt(i);
        view.MSection.RemoveAt(i);
        view.LJoint.RemoveAt(i);
        view.RJoint.RemoveAt(i);
        view.MAngle.RemoveAt(i);
        view.LOff.RemoveAt(i);
        view.ROff.RemoveAt(i);

        // The member's geometry, results and label lists are removed at the same position too,
        // keeping later members' values with their ids.
        view.Eccx.RemoveAt(i);
        view.Eccy.RemoveAt(i);
        view.LEndR.RemoveAt(i);
        view.REndR.RemoveAt(i);

        view.MSelect.RemoveAt(i);
        view.MOn.RemoveAt(i);
        view.MTagOn.RemoveAt(i);
        view.MSectOn.RemoveAt(i);
        view.MColor.RemoveAt(i);
        view.LSkew.RemoveAt(i);
        view.RSkew.RemoveAt(i);
        view.LSlope.RemoveAt(i);
        view.RSlope.RemoveAt(i);
        view.LCopeT.RemoveAt(i);
        view.LCopeB.RemoveAt(i);
        view.RCopeT.RemoveAt(i);
        view.RCopeB.RemoveAt(i);
        view.LBlockN.RemoveAt(i);
        view.LBlockP.RemoveAt(i);
        view.RBlockN.RemoveAt(i);
        view.RBlockP.RemoveAt(i);

        view.MX0.RemoveAt(i);
        view.MY0.RemoveAt(i);
        view.MZ0.RemoveAt(i);
        view.MAngx.RemoveAt(i);
        view.MAngy.RemoveAt(i);
        view.MAngz.RemoveAt(i);
        view.MLen0.RemoveAt(i);
        view.MLen0a.RemoveAt(i);
        view.MNormal.RemoveAt(i);
        view.MAxial1.RemoveAt(i);
        view.MVx1.RemoveAt(i);
        view.MVy1.RemoveAt(i);
        view.MMx1.RemoveAt(i);
        view.MMy1.RemoveAt(i);
        view.MTz1.RemoveAt(i);
        view.MAxial2.RemoveAt(i);
        view.MVx2.RemoveAt(i);
        view.MVy2.RemoveAt(i);
        view.MMx2.RemoveAt(i);
        view.MMy2.RemoveAt(i);
        view.MTz2.RemoveAt(i);
        view.MLabel.RemoveAt(i);

        // Rescans after each removal because DeleteOneWP shifts later positions. Scanning from the
        // end and stopping after one hit keeps j2 valid. With WPMember [5, 9, 5] and id 5, the
        // first pass removes position 2, the second removes position 0, and the third finds
        // nothing and ends the loop.
        bool found = true;
        while (found) {
            found = false;
            if (view.NWPs > 0) {
                for (int j2=view.NWPs-1; j2 >= 0; j2--) {
                    if (view.WPMember[j2] == id) {
                        // DeleteOneWP takes a 1-based position, hence j2+1.
                        DeleteOneWP(j2+1);
                        found = true;
                        break;
                    }
                }
            }
        }

        // NMembers is kept separately from the list lengths and drops by exactly one per member
        // removed; the Del walks use it as their upper bound.
        view.NMembers = view.NMembers - 1;
        // The scene objects are destroyed by name, so doing this after the list removals makes no
        // difference to which objects go.
        DelObjMember(id);
        DelObjGridline(id);

        // Only the first occurrence of the id is removed from MagentaMember.
        if (view.MagentaMember.IndexOf(id) >= 0) {
            view.MagentaMember.RemoveAt(view.MagentaMember.IndexOf(id));
        }

        view = null;
    }

    /// <summary>
    /// Deletes KT item id: it checks the lock and presence, drops the id from SelKT, removes
    /// position i from every KT list, lowers NKTs and destroys KT-&lt;id&gt; and ENV_KT-&lt;id&gt;.
    /// A locked or unknown id returns before anything changes.
    /// </summary>
    public void DeleteOneKT(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.KTID.IndexOf(id);
        if (i < view.NLockKTs) return;
        int j = view.SelKT.IndexOf(id);
        if (j >= 0) view.SelKT.RemoveAt(j);
        // Geometry, size and display lists are all removed at i so later KT items keep their own
        // values.
        view.KTID.RemoveAt(i);
        view.KTMatType.RemoveAt(i);
        view.KTType.RemoveAt(i);
        view.KTX1.RemoveAt(i);
        view.KTY1.RemoveAt(i);
        view.KTZ1.RemoveAt(i);
        view.KTX2.RemoveAt(i);
        view.KTY2.RemoveAt(i);
        view.KTZ2.RemoveAt(i);
        view.KTWidth.RemoveAt(i);
        view.KTThk.RemoveAt(i);

        view.KTX0.RemoveAt(i);
        view.KTY0.RemoveAt(i);
        view.KTZ0.RemoveAt(i);
        view.KTAngx.RemoveAt(i);
        view.KTAngy.RemoveAt(i);
        view.KTAngz.RemoveAt(i);
        view.KTLen0.RemoveAt(i);

        view.KTSelect.RemoveAt(i);
        view.KTOn.RemoveAt(i);

        // The count is lowered by hand to match the one removed entry.
        view.NKTs = view.NKTs - 1;
        DelObjKT(id);

        view = null;
    }

    /// <summary>
    /// Deletes rebar id using the same guarded steps: remove it from SelBar and from every rebar
    /// list at its position, lower NBars and destroy its BAR- objects. A locked or unknown id
    /// changes nothing.
    /// </summary>
    public void DeleteOneRebar(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.BarID.IndexOf(id);
        if (i < view.NLockBars) return;
        int j = view.SelBar.IndexOf(id);
        if (j >= 0) view.SelBar.RemoveAt(j);
        // Hook angle and length lists (BarHKA and BarHKL for both ends) are removed along with the
        // coordinates so each rebar keeps its own hooks.
        view.BarID.RemoveAt(i);
        view.MatTypeBar.RemoveAt(i);
        view.BarX1.RemoveAt(i);
        view.BarY1.RemoveAt(i);
        view.BarZ1.RemoveAt(i);
        view.BarX2.RemoveAt(i);
        view.BarY2.RemoveAt(i);
        view.BarZ2.RemoveAt(i);
        view.Bardb.RemoveAt(i);
        view.BarAng.RemoveAt(i);
        view.BarHKA1.RemoveAt(i);
        view.BarHKA2.RemoveAt(i);
        view.BarHKL1.RemoveAt(i);
        view.BarHKL2.RemoveAt(i);

        // Display flags and colour are per-rebar lists too and must shrink in step with BarID.
        view.BarSelect.RemoveAt(i);
        view.BarOn.RemoveAt(i);
        view.BarTagOn.RemoveAt(i);
        view.BarDiaOn.RemoveAt(i);
        view.BarColor.RemoveAt(i);

        view.NBars = view.NBars - 1;
        DelObjRebar(id);

        view = null;
    }

    /// <summary>
    /// Deletes anchor bolt id using the same guarded steps, including its GABolt entry, the group
    /// tag that Delete_Selected reads to link bolts to base plates.
    /// </summary>
    public void DeleteOneAnchorBolt(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.ABID.IndexOf(id);
        if (i < view.NLockABolts) return;
        int j = view.SelAB.IndexOf(id);
        if (j >= 0) view.SelAB.RemoveAt(j);
        // Every anchor bolt list, geometry and display alike, is removed at the same position.
        view.ABID.RemoveAt(i);
        view.MatTypeAB.RemoveAt(i);
        view.ABNuts.RemoveAt(i);
        view.ABX1.RemoveAt(i);
        view.ABY1.RemoveAt(i);
        view.ABZ1.RemoveAt(i);
        view.ABX2.RemoveAt(i);
        view.ABY2.RemoveAt(i);
        view.ABZ2.RemoveAt(i);
        view.ABdb.RemoveAt(i);
        view.ABLc.RemoveAt(i);
        view.ABLp.RemoveAt(i);

        view.ABSelect.RemoveAt(i);
        view.ABOn.RemoveAt(i);
        view.ABTagOn.RemoveAt(i);
        view.ABDiaOn.RemoveAt(i);
        view.ABColor.RemoveAt(i);
        view.GABolt.RemoveAt(i);

        // NABolts drops by one to match.
        view.NABolts = view.NABolts - 1;
        DelObjAnchorBolt(id);

        view = null;
    }

    /// <summary>
    /// Deletes structural bolt id using the same guarded steps; its GSBolt group tag goes with the
    /// other lists.
    /// </summary>
    public void DeleteOneStructBolt(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.SBID.IndexOf(id);
        if (i < view.NLockSBolts) return;
        int j = view.SelSB.IndexOf(id);
        if (j >= 0) view.SelSB.RemoveAt(j);
        // All structural bolt lists shrink at position i so SBID and the data lists stay aligned.
        view.SBID.RemoveAt(i);
        view.MatTypeSB.RemoveAt(i);
        view.SBX1.RemoveAt(i);
        view.SBY1.RemoveAt(i);
        view.SBZ1.RemoveAt(i);
        view.SBX2.RemoveAt(i);
        view.SBY2.RemoveAt(i);
        view.SBZ2.RemoveAt(i);
        view.SBdb.RemoveAt(i);

        view.SBSelect.RemoveAt(i);
        view.SBOn.RemoveAt(i);
        view.SBDiaOn.RemoveAt(i);
        view.SBColor.RemoveAt(i);
        view.GSBolt.RemoveAt(i);

        view.NSBolts = view.NSBolts - 1;
        DelObjStructBolt(id);

        view = null;
    }

    /// <summary>
    /// Deletes weld id using the same guarded steps; GWeld, its group tag, goes too. Weld symbols
    /// tied to the weld are separate items; Delete_Selected selects those before this runs.
    /// </summary>
    public void DeleteOneWeld(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.WeldID.IndexOf(id);
        if (i < view.NLockWelds) return;
        int j = view.SelWeld.IndexOf(id);
        if (j >= 0) view.SelWeld.RemoveAt(j);
        // All sixteen weld data lists and the five display lists are removed at i.
        view.WeldID.RemoveAt(i);
        view.MatTypeWeld.RemoveAt(i);
        view.WeldType.RemoveAt(i);
        view.WeldX1.RemoveAt(i);
        view.WeldY1.RemoveAt(i);
        view.WeldZ1.RemoveAt(i);
        view.WeldX2.RemoveAt(i);
        view.WeldY2.RemoveAt(i);
        view.WeldZ2.RemoveAt(i);
        view.WeldSize.RemoveAt(i);
        view.WeldAng.RemoveAt(i);
        view.WeldFace.RemoveAt(i);
        view.WeldDouble.RemoveAt(i);
        view.WeldBack.RemoveAt(i);
        view.WeldRound.RemoveAt(i);
        view.WeldField.RemoveAt(i);

        view.WeldSelect.RemoveAt(i);
        view.WeldOn.RemoveAt(i);
        view.WeldSizeOn.RemoveAt(i);
        view.WeldColor.RemoveAt(i);
        view.GWeld.RemoveAt(i);

        // NWelds drops by one to match the removed entries.
        view.NWelds = view.NWelds - 1;
        DelObjWeld(id);

        view = null;
    }

    /// <summary>
    /// Deletes tie id using the same guarded steps. Ties carry a third point (TieX3, TieY3, TieZ3)
    /// and two diameters, all removed at the same position.
    /// </summary>
    public void DeleteOneTie(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.TieID.IndexOf(id);
        if (i < view.NLockTies) return;
        int j = view.SelTie.IndexOf(id);
        if (j >= 0) view.SelTie.RemoveAt(j);
        // Removal at i keeps every tie list aligned with TieID.
        view.TieID.RemoveAt(i);
        view.MatTypeTie.RemoveAt(i);
        view.TieX1.RemoveAt(i);
        view.TieY1.RemoveAt(i);
        view.TieZ1.RemoveAt(i);
        view.TieX2.RemoveAt(i);
        view.TieY2.RemoveAt(i);
        view.TieZ2.RemoveAt(i);

        view.TieX3.RemoveAt(i);
        view.TieY3.RemoveAt(i);
        view.TieZ3.RemoveAt(i);

        view.Tiedb.RemoveAt(i);
        view.TieMaxdb.RemoveAt(i);

        view.TieSelect.RemoveAt(i);
        view.TieOn.RemoveAt(i);
        view.TieTagOn.RemoveAt(i);
        view.TieDiaOn.RemoveAt(i);
        view.TieColor.RemoveAt(i);

        // NTies drops by one to match.
        view.NTies = view.NTies - 1;
        DelObjTie(id);

        view = null;
    }

    /// <summary>
    /// Removes one WP entry by 1-based position, not by id, and has no lock check. Position i-1 is
    /// removed from all six WP lists and NWPs drops by one. An i of 0, or one past the list length,
    /// makes RemoveAt throw.
    /// </summary>
    public void DeleteOneWP(int i) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        view.WPMember.RemoveAt(i-1);
        view.WPEnd.RemoveAt(i-1);
        view.WPJoint.RemoveAt(i-1);
        view.WPX.RemoveAt(i-1);
        view.WPY.RemoveAt(i-1);
        view.WPZ.RemoveAt(i-1);
        view.NWPs = view.NWPs - 1;
        view = null;
    }

    /// <summary>
    /// Deletes octagon id using the same guarded steps: SelOct, the octagon lists at position i,
    /// NOcts, then OCT- and ENV_OCT- objects.
    /// </summary>
    public void DeleteOneOctagon(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.OctID.IndexOf(id);
        if (i < view.NLockOcts) return;
        int j = view.SelOct.IndexOf(id);
        if (j >= 0) view.SelOct.RemoveAt(j);
        // The centre, radius, thickness and angle lists are removed at i together with the display
        // lists.
        view.OctID.RemoveAt(i);
        view.MatTypeOct.RemoveAt(i);
        view.OctX0.RemoveAt(i);
        view.OctY0.RemoveAt(i);
        view.OctZ0.RemoveAt(i);
        view.OctRadius.RemoveAt(i);
        view.OctThick.RemoveAt(i);
        view.OctAngle.RemoveAt(i);

        view.OctSelect.RemoveAt(i);
        view.OctOn.RemoveAt(i);
        view.OctColor.RemoveAt(i);
        view.NOcts = view.NOcts - 1;
        DelObjOctagon(id);

        view = null;
    }

    /// <summary>
    /// Deletes joint load id using the same guarded steps; the joint it sits on is not affected.
    /// </summary>
    public void DeleteOneJointLoad(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.JLID.IndexOf(id);
        if (i < view.NLockJLoads) return;
        int j = view.SelJL.IndexOf(id);
        if (j >= 0) view.SelJL.RemoveAt(j);
        // The load's joint, case, direction and value are removed at the same position.
        view.JLID.RemoveAt(i);
        view.JLJoint.RemoveAt(i);
        view.JLBLC.RemoveAt(i);
        view.JLDirect.RemoveAt(i);
        view.JLValue.RemoveAt(i);

        view.JLOn.RemoveAt(i);
        view.JLSelect.RemoveAt(i);

        view.NJLoads = view.NJLoads - 1;
        DelObjJointLoad(id);

        view = null;
    }

    /// <summary>
    /// Deletes surface load id using the same guarded steps; its plate is not affected.
    /// </summary>
    public void DeleteOneSurfLoad(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.SLID.IndexOf(id);
        if (i < view.NLockSLoads) return;
        int j = view.SelSL.IndexOf(id);
        if (j >= 0) view.SelSL.RemoveAt(j);
        // The load's plate, case, direction and value are removed at the same position.
        view.SLID.RemoveAt(i);
        view.SLPlate.RemoveAt(i);
        view.SLBLC.RemoveAt(i);
        view.SLDirect.RemoveAt(i);
        view.SLValue.RemoveAt(i);

        view.SLOn.RemoveAt(i);
        view.SLSelect.RemoveAt(i);

        view.NSLoads = view.NSLoads - 1;
        DelObjSurfLoad(id);

        view = null;
    }

    /// <summary>
    /// Deletes concentrated load id using the same guarded steps; CLDist goes along with the other
    /// data lists.
    /// </summary>
    public void DeleteOneConLoad(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.CLID.IndexOf(id);
        if (i < view.NLockCLoads) return;
        int j = view.SelCL.IndexOf(id);
        if (j >= 0) view.SelCL.RemoveAt(j);
        // The load's member, case, direction, value and distance are removed at the same position.
        view.CLID.RemoveAt(i);
        view.CLMember.RemoveAt(i);
        view.CLBLC.RemoveAt(i);
        view.CLDirect.RemoveAt(i);
        view.CLValue.RemoveAt(i);
        view.CLDist.RemoveAt(i);

        view.CLOn.RemoveAt(i);
        view.CLSelect.RemoveAt(i);

        view.NCLoads = view.NCLoads - 1;
        DelObjConLoad(id);

        view = null;
    }

    /// <summary>
    /// Deletes distributed load id using the same guarded steps; both value and distance pairs are
    /// removed.
    /// </summary>
    public void DeleteOneDisLoad(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.DLID.IndexOf(id);
        if (i < view.NLockDLoads) return;
        int j = view.SelDL.IndexOf(id);
        if (j >= 0) view.SelDL.RemoveAt(j);
        // Both value-and-distance pairs are removed at the same position so they stay with their
        // load.
        view.DLID.RemoveAt(i);
        view.DLMember.RemoveAt(i);
        view.DLBLC.RemoveAt(i);
        view.DLDirect.RemoveAt(i);
        view.DLValue1.RemoveAt(i);
        view.DLDist1.RemoveAt(i);
        view.DLValue2.RemoveAt(i);
        view.DLDist2.RemoveAt(i);

        view.DLOn.RemoveAt(i);
        view.DLSelect.RemoveAt(i);

        view.NDLoads = view.NDLoads - 1;
        DelObjDisLoad(id);

        view = null;
    }

    /// <summary>
    /// Deletes plate id using the same guarded steps: SelPL, every plate list at its position
    /// including the four joint references, NPlates, then the PT- objects. The joints themselves
    /// stay.
    /// </summary>
    public void DeleteOnePlate(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.PLID.IndexOf(id);
        if (i < view.NLockPlates) return;
        int j = view.SelPL.IndexOf(id);
        if (j >= 0) view.SelPL.RemoveAt(j);
        // The four joint references and four offsets are removed at i along with the plate type.
        view.PLID.RemoveAt(i);
        view.PLType.RemoveAt(i);
        view.PLJoint1.RemoveAt(i);
        view.PLJoint2.RemoveAt(i);
        view.PLJoint3.RemoveAt(i);
        view.PLJoint4.RemoveAt(i);
        view.UpY.RemoveAt(i);
        view.PLOff1.RemoveAt(i);
        view.PLOff2.RemoveAt(i);
        view.PLOff3.RemoveAt(i);
        view.PLOff4.RemoveAt(i);

        view.PLSelect.RemoveAt(i);
        view.PLOn.RemoveAt(i);
        view.PLTagOn.RemoveAt(i);
        view.PLTypeOn.RemoveAt(i);
        view.PLDirect.RemoveAt(i);
        view.PLColor.RemoveAt(i);

        // NPlates drops by one to match.
        view.NPlates = view.NPlates - 1;
        DelObjPlate(id);

        view = null;
    }

    /// <summary>
    /// Deletes text id using the same guarded steps, removing its content, font and placement
    /// lists.
    /// </summary>
    public void DeleteOneText(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.TextID.IndexOf(id);
        if (i < view.NLockTexts) return;
        int j = view.SelText.IndexOf(id);
        if (j >= 0) view.SelText.RemoveAt(j);
        // All text data lists shrink at i so TextID and its content stay aligned.
        view.TextID.RemoveAt(i);
        view.TxtPlane.RemoveAt(i);
        view.TxtFSize.RemoveAt(i);
        view.TxtAngle.RemoveAt(i);
        view.TxtString.RemoveAt(i);
        view.TxtX.RemoveAt(i);
        view.TxtY.RemoveAt(i);
        view.TxtZ.RemoveAt(i);
        view.TxtBold.RemoveAt(i);
        view.TxtItalic.RemoveAt(i);

        view.TxtSelect.RemoveAt(i);
        view.TxtOn.RemoveAt(i);

        view.NTexts = view.NTexts - 1;
        DelObjText(id);

        view = null;
    }

    /// <summary>
    /// Deletes dimension id using the same guarded steps, removing its plane and both end points.
    /// </summary>
    public void DeleteOneDimen(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.DimID.IndexOf(id);
        if (i < view.NLockDimens) return;
        int j = view.SelDim.IndexOf(id);
        if (j >= 0) view.SelDim.RemoveAt(j);
        // The plane and both end points are removed at the same position.
        view.DimID.RemoveAt(i);
        view.DimPlane.RemoveAt(i);
        view.DimX1.RemoveAt(i);
        view.DimY1.RemoveAt(i);
        view.DimZ1.RemoveAt(i);
        view.DimX2.RemoveAt(i);
        view.DimY2.RemoveAt(i);
        view.DimZ2.RemoveAt(i);

        view.DimSelect.RemoveAt(i);
        view.DimOn.RemoveAt(i);

        view.NDimens = view.NDimens - 1;
        DelObjDimen(id);

        view = null;
    }

    /// <summary>
    /// Deletes line id using the same guarded steps, removing its plane and both end points.
    /// </summary>
    public void DeleteOneLine(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.LineID.IndexOf(id);
        if (i < view.NLockLines) return;
        int j = view.SelLine.IndexOf(id);
        if (j >= 0) view.SelLine.RemoveAt(j);
        // The line's plane and end points are removed at the same position.
        view.LineID.RemoveAt(i);
        view.LinePlane.RemoveAt(i);
        view.LineX1.RemoveAt(i);
        view.LineY1.RemoveAt(i);
        view.LineZ1.RemoveAt(i);
        view.LineX2.RemoveAt(i);
        view.LineY2.RemoveAt(i);
        view.LineZ2.RemoveAt(i);

        view.LineSelect.RemoveAt(i);
        view.LineOn.RemoveAt(i);

        view.NLines = view.NLines - 1;
        DelObjLine(id);

        view = null;
    }

    /// <summary>
    /// Deletes weld symbol id using the same guarded steps; WSNum, the weld id it belongs to, goes
    /// too.
    /// </summary>
    public void DeleteOneWSymbol(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.WSID.IndexOf(id);
        if (i < view.NLockWSymbols) return;
        int j = view.SelWS.IndexOf(id);
        if (j >= 0) view.SelWS.RemoveAt(j);
        // WSNum and the two end points are removed with the id at the same position.
        view.WSID.RemoveAt(i);
        view.WSNum.RemoveAt(i);
        view.WSPlane.RemoveAt(i);
        view.WSX1.RemoveAt(i);
        view.WSY1.RemoveAt(i);
        view.WSZ1.RemoveAt(i);
        view.WSX2.RemoveAt(i);
        view.WSY2.RemoveAt(i);
        view.WSZ2.RemoveAt(i);

        view.WSSelect.RemoveAt(i);
        view.WSOn.RemoveAt(i);

        view.NWSymbols = view.NWSymbols - 1;
        DelObjWSymbol(id);

        view = null;
    }

    /// <summary>
    /// Deletes misc plate id using the same guarded steps. It removes the plate's placement, cut,
    /// angle, group tag (GMP) and label lists at its position, lowers NMiscPlates and destroys its
    /// MP- objects.
    /// </summary>
    public void DeleteOneMiscPlate(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.MPID.IndexOf(id);
        if (i < view.NLockMiscPlates) return;
        int j = view.SelMP.IndexOf(id);
        if (j >= 0) view.SelMP.RemoveAt(j);
        // Over thirty lists are removed at i; each must be removed here for later plates to keep
        // their data.
        view.MPID.RemoveAt(i);
        view.MiscPLType.RemoveAt(i);
        view.MiscMember.RemoveAt(i);
        view.MiscDirect.RemoveAt(i);
        view.MiscLoc.RemoveAt(i);
        view.MiscEx.RemoveAt(i);
        view.MiscEy.RemoveAt(i);
        view.MiscAngle.RemoveAt(i);
        view.MiscColor.RemoveAt(i);

        view.MiscPLSelect.RemoveAt(i);
        view.MiscPLOn.RemoveAt(i);
        view.MiscPLWTL.RemoveAt(i);
        view.MiscPLTypeOn.RemoveAt(i);

        view.MPX0.RemoveAt(i);
        view.MPY0.RemoveAt(i);
        view.MPZ0.RemoveAt(i);
        // The cut lists for corners a to d and the NC pair are removed along with the rest.
        view.MPCutTypea.RemoveAt(i);
        view.MPCutax.RemoveAt(i);
        view.MPCutaz.RemoveAt(i);
        view.MPCutTypeb.RemoveAt(i);
        view.MPCutbx.RemoveAt(i);
        view.MPCutbz.RemoveAt(i);
        view.MPCutTypec.RemoveAt(i);
        view.MPCutcx.RemoveAt(i);
        view.MPCutcz.RemoveAt(i);
        view.MPCutTyped.RemoveAt(i);
        view.MPCutdx.RemoveAt(i);
        view.MPCutdz.RemoveAt(i);
        view.MPCutNCx.RemoveAt(i);
        view.MPCutNCz.RemoveAt(i);
        view.MPNormal.RemoveAt(i);
        view.MiscAnglex.RemoveAt(i);
        view.MiscAnglez.RemoveAt(i);
        view.GMP.RemoveAt(i);
        view.MPLabel.RemoveAt(i);

        // NMiscPlates drops by one to match.
        view.NMiscPlates = view.NMiscPlates - 1;
        DelObjMiscPlate(id);
        
        view = null;
    }

    /// <summary>
    /// Deletes hole id using the same guarded steps; HoleMP, the host reference, and GHole, the
    /// group tag, are removed with the rest.
    /// </summary>
    public void DeleteOneHole(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.HoleID.IndexOf(id);
        if (i < view.NLockHoles) return;
        int j = view.SelHole.IndexOf(id);
        if (j >= 0) view.SelHole.RemoveAt(j);
        // All hole data and display lists are removed at i.
        view.HoleID.RemoveAt(i);
        view.HoleType.RemoveAt(i);
        view.HoleMP.RemoveAt(i);
        view.HoleFW.RemoveAt(i);
        view.HoleX.RemoveAt(i);
        view.HoleZ.RemoveAt(i);
        view.HoleAngle.RemoveAt(i);

        view.HoleSelect.RemoveAt(i);
        view.HoleOn.RemoveAt(i);
        view.HoleTypeOn.RemoveAt(i);
        view.HoleP1.RemoveAt(i);
        view.HoleP2.RemoveAt(i);
        view.GHole.RemoveAt(i);

        view.NHoles = view.NHoles - 1;
        DelObjHole(id);

        view = null;
    }

    /// <summary>
    /// Deletes joint id using the same guarded steps and removes it from GreenJt. It does not check
    /// whether members or plates still reference the joint; Delete_Selected tests isJointConnected
    /// before calling this.
    /// </summary>
    public void DeleteOneJoint(int id) {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i = view.JtID.IndexOf(id);
        if (i < view.NLockJoints) return;
        int j = view.SelJt.IndexOf(id);
        if (j >= 0) view.SelJt.RemoveAt(j);
        // The coordinates and display lists are removed at the same position.
        view.JtID.RemoveAt(i);
        view.JX.RemoveAt(i);
        view.JY.RemoveAt(i);
        view.JZ.RemoveAt(i);

        view.JSelect.RemoveAt(i);
        view.JOn.RemoveAt(i);
        view.JLabelOn.RemoveAt(i);

        view.NJoints = view.NJoints - 1;
        DelObjJoint(id);

        // Removes only the first occurrence of the id from GreenJt.
        if (view.GreenJt.IndexOf(id) >= 0) {
            view.GreenJt.RemoveAt(view.GreenJt.IndexOf(id));
        }
        view = null;
    }

    // "Delete Selected" for Plate Connection ========================
    public void Delete_Selected() {
        // Deletes the selection together with everything tied to it, in six steps. Step 1 spreads
        // member selection to attached misc plates and holes. Step 2 collects connection group
        // numbers from the selected parts, and step 3 selects every part sharing those groups.
        // Step 4 has each connection component delete its groups. Step 5 spreads selection to
        // loads and weld symbols. Step 6 deletes the remaining selected, visible, unlocked items
        // kind by kind, with members just before joints.
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        // ========================================================
        // # Misc. Plate
        // 1. Misc. Stiffener - GSTIFF 
        // 2. Misc.BMC - GBMC
        // 3. Misc.WMC - GWMC
        // 4. Misc.End PL - GEPL
        // 5. Misc.ShearTab - GSTAB
        // 5-1. Misc.SEStab - GSESTAB
        // 6. Misc.ClipAngle - GCA
        // 7. Misc.CPSlice - GCPS
        // 8. Misc. EPSlice - GEPS
        // 9. Misc. Base PL - GBPL
        // 10. Misc. Wrapper PL - GWP
        // 11. Misc. V-Bracing 1 - GVB1
        // 12. Misc. CVN - GCVN
        // 13. Misc.Girt - GGIRT
        // 14. Misc.Purlin - GPURLIN
        // 15. Misc.Diag - GDIAG
        // 16. Misc. HMC - GHMC

        // Hole


        // Structural Bolt - GBMC, GEPL, GSTAB, ,GSESTAB, GCA, GCPS, GEPS, GBPL, GWP, GVB1, GCVN, GDIAG,
        // Weld - GWMC, GEPL, GHMC, GHTY, GHKN, GHKT,
        // Anchor Bolt - GBPL


        // 0. select list
        List<int> sl0 = new List<int>(); sl0.Clear(); // Stiffener
        // One list per connection kind collects group numbers, the integer after '-' in a group
        // tag; sl0 above serves the stiffeners, and the index in each name follows the numbered
        // headings below.
        List<int> sl1 = new List<int>(); sl1.Clear(); // BMC
        List<int> sl2 = new List<int>(); sl2.Clear(); // WMC
        List<int> sl3 = new List<int>(); sl3.Clear(); // End PL
        List<int> sl4 = new List<int>(); sl4.Clear(); // Shear Tab
        List<int> sl4_1 = new List<int>(); sl4_1.Clear(); // SES Tab
        List<int> sl5 = new List<int>(); sl5.Clear(); // Clip Angle
        List<int> sl6 = new List<int>(); sl6.Clear(); // CPS
        List<int> sl7 = new List<int>(); sl7.Clear(); // EPS
        List<int> sl8 = new List<int>(); sl8.Clear(); // BasePL
        List<int> sl9 = new List<int>(); sl9.Clear(); // WrapPL
        List<int> sl10 = new List<int>(); sl10.Clear(); // VB1
        List<int> sl11 = new List<int>(); sl11.Clear(); // CVN
        List<int> sl12 = new List<int>(); sl12.Clear(); // Girt
        List<int> sl13 = new List<int>(); sl13.Clear(); // Purlin
        List<int> sl14 = new List<int>(); sl14.Clear(); // Diagonal
        List<int> sl15 = new List<int>(); sl15.Clear(); // HMC
        List<int> sl16 = new List<int>(); sl16.Clear(); // HTY
        List<int> sl17 = new List<int>(); sl17.Clear(); // HKN
        List<int> sl18 = new List<int>(); sl18.Clear(); // HKT

        // ii is reused throughout as the id currently handled.
        int ii;
        // Misc. Plate
        for (int i = view.NLockMiscPlates; i < view.NMiscPlates; i++) {
            // Step 1: a misc plate follows its host member. When the member at position id is
            // selected, visible and unlocked, the plate is selected and shown. (id + 1) >
            // NLockMembers is the same as id >= NLockMembers. Every MiscMember id is expected to
            // be in MemID, since a -1 position would be used as an index.
            int id = view.MemID.IndexOf(view.MiscMember[i]);
            if (view.MSelect[id] && view.MOn[id] && (id + 1) > view.NLockMembers) {
                ii = view.MPID[i];
                // The id is added to SelMP only once; the flags are set whether or not it was
                // already there.
                if (view.SelMP.IndexOf(ii) < 0) {
                    view.SelMP.Add(ii);
                }
                view.MiscPLSelect[i] = true;
                view.MiscPLOn[i] = true;
            }
        }
        // Hole
        for (int i = view.NLockHoles; i < view.NHoles; i++) {
            // HoleMP names the host. A positive value is a member id; a negative value is the
            // negated id of a misc plate, so -4 means misc plate 4; 0 matches neither branch and
            // the hole is left alone.
            int id = view.HoleMP[i];
            if (id > 0) {
                // Hole in Member
                int id1 = view.MemID.IndexOf(id);
                // Same selected, visible and unlocked test as for misc plates, on the host
                // member's position.
                if (view.MSelect[id1] && view.MOn[id1] && (id1 + 1) > view.NLockMembers) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(ii);
                    }
                    view.HoleSelect[i] = true;
                    view.HoleOn[i] = true;
                }
            } else if (id < 0) {
                // Hole in MiscPL
                int id1 = view.MPID.IndexOf(-id);
                // This runs after the misc plate loop, so plates just selected through their
                // member also pull in their holes.
                if (view.MiscPLSelect[id1] && view.MiscPLOn[id1] && (id1 + 1) > view.NLockMiscPlates) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(ii);
                    }
                    view.HoleSelect[i] = true;
                    view.HoleOn[i] = true;
                }
            }
        }

        // Step 2: for each connection kind, gather the group numbers of selected, visible,
        // unlocked parts whose group tag names that kind. A tag such as GSTIFF-3 gives 3.
        Stiffener stiff = GameObject.Find("Main Camera").GetComponent<Stiffener>();
        // 1. Misc. Stiffner
        if (view.SelMP.Count > 0) {
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GSTIFF") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    // Split('-')[1] takes the text between the first and second dash, and Trim
                    // allows spaces around it. A tag with no dash makes the index throw;
                    // non-numeric text makes int.Parse throw.
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    // AddSelList on the kind's component receives the list and the group number;
                    // how it treats repeats is decided there.
                    stiff.AddSelList(sl0, s);
                }
            }
        }
        // Bolted groups can be reached from a selected misc plate, hole or structural bolt, so all
        // three sources feed sl1.
        BoltMC bolt = GameObject.Find("Main Camera").GetComponent<BoltMC>();
        // 2. BMC. Bolt: Misc, Holes, StructBolt
        // Misc
        if (view.SelMP.Count > 0) {
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GBMC") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    bolt.AddSelList(sl1, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                // Holes are tested on their own visibility and lock count, not on their host's.
                if (view.GHole[id].Contains("GBMC") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    bolt.AddSelList(sl1, s);
                }
            }
        }

        // Structural Bolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                // Structural bolts are tested the same way through SBOn and NLockSBolts.
                if (view.GSBolt[id].Contains("GBMC") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    bolt.AddSelList(sl1, s);
                }
            }
        }

        // Welded groups are reached from misc plates and welds only, both feeding sl2.
        WeldMC weld = GameObject.Find("Main Camera").GetComponent<WeldMC>();
        // 3. WMC.Weld : MIsc.Plate, Holes
        // Misc
        if (view.SelMP.Count > 0) {
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GWMC") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    weld.AddSelList(sl2, s);
                }
            }
        }
        // Weld
        if (view.SelWeld.Count > 0) {
            for (int i = 0; i < view.SelWeld.Count; i++) {
                ii = view.SelWeld[i];
                int id = view.WeldID.IndexOf(ii);
                if (view.GWeld[id].Contains("GWMC") && view.WeldOn[id] && (id + 1) > view.NLockWelds) {
                    int s = int.Parse(view.GWeld[id].Split('-')[1].Trim());
                    weld.AddSelList(sl2, s);
                }
            }
        }

        // End plate groups collect from four sources: misc plates, holes, structural bolts and
        // welds.
        EndPL endPL = GameObject.Find("Main Camera").GetComponent<EndPL>();
        // 4. EPL.End PL : Misc & Holes & SBolts & Welds
        // Misc
        if (view.SelMP.Count > 0) {
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GEPL") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    endPL.AddSelList(sl3, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GEPL") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    endPL.AddSelList(sl3, s);
                }
            }
        }
        // Structural Bolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                if (view.GSBolt[id].Contains("GEPL") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    endPL.AddSelList(sl3, s);
                }
            }
        }
        // Weld
        if (view.SelWeld.Count > 0) {
            for (int i = 0; i < view.SelWeld.Count; i++) {
                ii = view.SelWeld[i];
                int id = view.WeldID.IndexOf(ii);
                if (view.GWeld[id].Contains("GEPL") && view.WeldOn[id] && (id + 1) > view.NLockWelds) {
                    int s = int.Parse(view.GWeld[id].Split('-')[1].Trim());
                    endPL.AddSelList(sl3, s);
                }
            }
        }

        // 5. STab
        ShearTab stab = GameObject.Find("Main Camera").GetComponent<ShearTab>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // Shear tab groups collect from misc plates, holes and structural bolts into sl4.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GSTAB") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    stab.AddSelList(sl4, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GSTAB") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    stab.AddSelList(sl4, s);
                }
            }
        }
        // Structural Bolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                if (view.GSBolt[id].Contains("GSTAB") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    stab.AddSelList(sl4, s);
                }
            }
        }

        // 6. SES Tab
        SESTab sest = GameObject.Find("Main Camera").GetComponent<SESTab>();
        // Misc
        if (view.SelMP.Count > 0) {
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                // Contains matches anywhere in the tag, so the kind names must not appear inside
                // one another for a part to land only in its own kind's list.
                if (view.GMP[id].Contains("GSESTAB") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    sest.AddSelList(sl4_1, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GSESTAB") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    sest.AddSelList(sl4_1, s);
                }
            }
        }
        // Structural Bolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                if (view.GSBolt[id].Contains("GSESTAB") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    sest.AddSelList(sl4_1, s);
                }
            }
        }

        // 6. Clip Angle
        ClipAngle clip = GameObject.Find("Main Camera").GetComponent<ClipAngle>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // Clip angle groups come from the same three sources as shear tabs, feeding sl5.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GCA") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    clip.AddSelList(sl5, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GCA") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    clip.AddSelList(sl5, s);
                }
            }
        }
        // Structural Bolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                if (view.GSBolt[id].Contains("GCA") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    clip.AddSelList(sl5, s);
                }
            }
        }

        // 7. CPS
        CPSplice cps = GameObject.Find("Main Camera").GetComponent<CPSplice>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // CPS groups feed sl6 from misc plates, holes and structural bolts.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GCPS") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    cps.AddSelList(sl6, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GCPS") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    cps.AddSelList(sl6, s);
                }
            }
        }
        // Structural Bolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                if (view.GSBolt[id].Contains("GCPS") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    cps.AddSelList(sl6, s);
                }
            }
        }

        // 8. EPS
        EPSplice eps = GameObject.Find("Main Camera").GetComponent<EPSplice>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // EPS groups feed sl7 from the same three sources.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GEPS") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    eps.AddSelList(sl7, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GEPS") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    eps.AddSelList(sl7, s);
                }
            }
        }
        // Structural Bolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                if (view.GSBolt[id].Contains("GEPS") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    eps.AddSelList(sl7, s);
                }
            }
        }

        // 9. BasePL
        BasePL bpl = GameObject.Find("Main Camera").GetComponent<BasePL>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // Base plate groups collect from misc plates, holes and anchor bolts; this is the only
            // kind fed by anchor bolts.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GBPL") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    bpl.AddSelList(sl8, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GBPL") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    bpl.AddSelList(sl8, s);
                }
            }
        }
        // Anchor Bolts
        if (view.SelAB.Count > 0) {
            for (int i = 0; i < view.SelAB.Count; i++) {
                ii = view.SelAB[i];
                int id = view.ABID.IndexOf(ii);
                // Anchor bolts are tested through ABOn and NLockABolts.
                if (view.GABolt[id].Contains("GBPL") && view.ABOn[id] && (id + 1) > view.NLockABolts) {
                    int s = int.Parse(view.GABolt[id].Split('-')[1].Trim());
                    bpl.AddSelList(sl8, s);
                }
            }
        }

        // 10. WrapPL
        WrapPL wpl = GameObject.Find("Main Camera").GetComponent<WrapPL>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // Wrap plate groups feed sl9 from misc plates, holes and structural bolts.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GWP") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    wpl.AddSelList(sl9, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GWP") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    wpl.AddSelList(sl9, s);
                }
            }
        }
        // Structural Bolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                if (view.GSBolt[id].Contains("GWP") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    wpl.AddSelList(sl9, s);
                }
            }
        }

        // 11. VB1
        VBracing1 vb1 = GameObject.Find("Main Camera").GetComponent<VBracing1>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // VB1 groups feed sl10 from the same three sources.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GVB1") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    vb1.AddSelList(sl10, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GVB1") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    vb1.AddSelList(sl10, s);
                }
            }
        }
        // Structural Bolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                if (view.GSBolt[id].Contains("GVB1") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    vb1.AddSelList(sl10, s);
                }
            }
        }

        // 12. CVN
        Chevron chevron = GameObject.Find("Main Camera").GetComponent<Chevron>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // CVN groups feed sl11 from misc plates, holes and structural bolts.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GCVN") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    chevron.AddSelList(sl11, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GCVN") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    chevron.AddSelList(sl11, s);
                }
            }
        }
        // Structural Bolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                if (view.GSBolt[id].Contains("GCVN") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    chevron.AddSelList(sl11, s);
                }
            }
        }

        // 13. GIRT
        Girt girt = GameObject.Find("Main Camera").GetComponent<Girt>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // Girt groups are found only through misc plates.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GGIRT") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    girt.AddSelList(sl12, s);
                }
            }
        }

        // 14. Purlin
        Purlin purlin = GameObject.Find("Main Camera").GetComponent<Purlin>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // Purlin groups are likewise found only through misc plates.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GPURLIN") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    purlin.AddSelList(sl13, s);
                }
            }
        }

        // 15. DIAG
        Diagonal diag = GameObject.Find("Main Camera").GetComponent<Diagonal>();
        // Misc.
        if (view.SelMP.Count > 0) {
            // Diagonal groups feed sl14 from misc plates, holes and structural bolts.
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GDIAG") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    diag.AddSelList(sl14, s);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                int id = view.HoleID.IndexOf(ii);
                if (view.GHole[id].Contains("GDIAG") && view.HoleOn[id] && (id + 1) > view.NLockHoles) {
                    int s = int.Parse(view.GHole[id].Split('-')[1].Trim());
                    diag.AddSelList(sl14, s);
                }
            }
        }
        // Structural Bolt
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                int id = view.SBID.IndexOf(ii);
                if (view.GSBolt[id].Contains("GDIAG") && view.SBOn[id] && (id + 1) > view.NLockSBolts) {
                    int s = int.Parse(view.GSBolt[id].Split('-')[1].Trim());
                    diag.AddSelList(sl14, s);
                }
            }
        }
        
        // HMC groups collect from misc plates and welds into sl15.
        HSSMC hmc = GameObject.Find("Main Camera").GetComponent<HSSMC>();
        // 16. Misc. HMC
        if (view.SelMP.Count > 0) {
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                int id = view.MPID.IndexOf(ii);
                if (view.GMP[id].Contains("GHMC") && view.MiscPLOn[id] && (id + 1) > view.NLockMiscPlates) {
                    int s = int.Parse(view.GMP[id].Split('-')[1].Trim());
                    hmc.AddSelList(sl15, s);
                }
            }
        }
        // Weld
        if (view.SelWeld.Count > 0) {
            for (int i = 0; i < view.SelWeld.Count; i++) {
                ii = view.SelWeld[i];
                int id = view.WeldID.IndexOf(ii);
                if (view.GWeld[id].Contains("GHMC") && view.WeldOn[id] && (id + 1) > view.NLockWelds) {
                    int s = int.Parse(view.GWeld[id].Split('-')[1].Trim());
                    hmc.AddSelList(sl15, s);
                }
            }
        }

        // HTY groups, like the HKN and HKT groups below, are found only through selected welds.
        HSSTY htys = GameObject.Find("Main Camera").GetComponent<HSSTY>();
        // 17. Misc. HTY, Weld
        // Weld
        if (view.SelWeld.Count > 0) {
            for (int i = 0; i < view.SelWeld.Count; i++) {
                ii = view.SelWeld[i];
                int id = view.WeldID.IndexOf(ii);
                if (view.GWeld[id].Contains("GHTY") && view.WeldOn[id] && (id + 1) > view.NLockWelds) {
                    int s = int.Parse(view.GWeld[id].Split('-')[1].Trim());
                    htys.AddSelList(sl16, s);
                }
            }
        }
        // HKN groups feed sl17 from welds alone.
        HSSKN hskn = GameObject.Find("Main Camera").GetComponent<HSSKN>();
        // 18. Misc HKN, Weld
        // Weld
        if (view.SelWeld.Count > 0) {
            for (int i = 0; i < view.SelWeld.Count; i++) {
                ii = view.SelWeld[i];
                int id = view.WeldID.IndexOf(ii);
                if (view.GWeld[id].Contains("GHKN") && view.WeldOn[id] && (id + 1) > view.NLockWelds) {
                    int s = int.Parse(view.GWeld[id].Split('-')[1].Trim());
                    hskn.AddSelList(sl17, s);
                }
            }
        }
        // HKT groups feed sl18 from welds alone.
        HSSKT hskt = GameObject.Find("Main Camera").GetComponent<HSSKT>();
        // 19. Misc HKT, Weld
        // Weld
        if (view.SelWeld.Count > 0) {
            for (int i = 0; i < view.SelWeld.Count; i++) {
                ii = view.SelWeld[i];
                int id = view.WeldID.IndexOf(ii);
                if (view.GWeld[id].Contains("GHKT") && view.WeldOn[id] && (id + 1) > view.NLockWelds) {
                    int s = int.Parse(view.GWeld[id].Split('-')[1].Trim());
                    hskt.AddSelList(sl18, s);
                }
            }
        }


        // select all Matched
        for (int i = 0; i < view.NMiscPlates; i++) {
            // Misc. Stiff
            if (view.GMP[i].Contains("GSTIFF")) {
                // Step 3: every misc plate whose tag matches a collected group is selected and
                // shown. This loop starts at position 0 and skips the lock test, so locked parts
                // of a matched group are selected too, although the later deletes still pass over
                // them. Each kind is checked independently, so one plate can match several.
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                // IndexOf on the group list is a linear search; a group number appearing in
                // several lists is matched in each.
                if (sl0.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        // MPID[i] equals ii here, so this adds the same id that was just checked.
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. BMC
            if (view.GMP[i].Contains("GBMC")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl1.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. WMC
            if (view.GMP[i].Contains("GWMC")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl2.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. EPL
            if (view.GMP[i].Contains("GEPL")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl3.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. STab
            if (view.GMP[i].Contains("GSTAB")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl4.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. SESTab
            if (view.GMP[i].Contains("GSESTAB")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl4_1.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. Clip Angle
            if (view.GMP[i].Contains("GCA")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl5.IndexOf(s) >= 0)
                {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0)
                    {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. CPS
            if (view.GMP[i].Contains("GCPS")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl6.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. EPS
            if (view.GMP[i].Contains("GEPS")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl7.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. BasePL
            if (view.GMP[i].Contains("GBPL")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl8.IndexOf(s) >= 0)
                {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0)
                    {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. WrapPL
            if (view.GMP[i].Contains("GWP")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl9.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. VB1
            if (view.GMP[i].Contains("GVB1")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl10.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. CVN
            if (view.GMP[i].Contains("GCVN")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl11.IndexOf(s) >= 0)
                {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0)
                    {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
            // Misc. Girt
            if (view.GMP[i].Contains("GGIRT")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl12.IndexOf(s) >= 0)
                {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0)
                    {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }

            // Misc. Purlin
            if (view.GMP[i].Contains("GPURLIN"))
            {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl13.IndexOf(s) >= 0)
                {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0)
                    {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }

            // Misc. DIAG
            if (view.GMP[i].Contains("GDIAG")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl14.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }

            // Misc. HMC
            if (view.GMP[i].Contains("GHMC")) {
                int s = int.Parse(view.GMP[i].Split('-')[1].Trim());
                if (sl15.IndexOf(s) >= 0) {
                    ii = view.MPID[i];
                    if (view.SelMP.IndexOf(ii) < 0) {
                        view.SelMP.Add(view.MPID[i]);
                    }
                    view.MiscPLOn[i] = true;
                    view.MiscPLSelect[i] = true;
                }
            }
        }
        // Holes that carry a matched group tag are selected and shown in the same way.
        for (int i = 0; i < view.NHoles; i++) {
            // Hole BMC
            if (view.GHole[i].Contains("GBMC")) {
                // Only the kinds that can own holes are checked here; girt, purlin and weld-only
                // kinds never tag holes in this method.
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl1.IndexOf(s) >= 0) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole End PL
            if (view.GHole[i].Contains("GEPL")) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl3.IndexOf(s) >= 0) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole Stab
            if (view.GHole[i].Contains("GSTAB")) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl4.IndexOf(s) >= 0) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole SES Tab
            if ( view.GHole[i].Contains("GSESTAB") ) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl4_1.IndexOf(s) >= 0) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole ClipAngle
            if ( view.GHole[i].Contains("GCA") ) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl5.IndexOf(s) >= 0)
                {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0)
                    {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole CPS
            if ( view.GHole[i].Contains("GCPS") ) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl6.IndexOf(s) >= 0) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole EPS
            if ( view.GHole[i].Contains("GEPS") ) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl7.IndexOf(s) >= 0) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole BasePL
            if ( view.GHole[i].Contains("GBPL") ) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl8.IndexOf(s) >= 0)
                {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0)
                    {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole WrapPL
            if ( view.GHole[i].Contains("GWP") ) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl9.IndexOf(s) >= 0) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole VB1
            if ( view.GHole[i].Contains("GVB1") ) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl10.IndexOf(s) >= 0) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole CVN
            if (view.GHole[i].Contains("GCVN")) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl11.IndexOf(s) >= 0)
                {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0)
                    {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
            // Hole DIAG
            if (view.GHole[i].Contains("GDIAG")) {
                int s = int.Parse(view.GHole[i].Split('-')[1].Trim());
                if (sl14.IndexOf(s) >= 0) {
                    ii = view.HoleID[i];
                    if (view.SelHole.IndexOf(ii) < 0) {
                        view.SelHole.Add(view.HoleID[i]);
                    }
                    view.HoleOn[i] = true;
                    view.HoleSelect[i] = true;
                }
            }
        }
        // Structural bolts with a matched group tag are selected and shown.
        for (int i = 0; i < view.NSBolts; i++) {
            // SBolt BMC
            if (view.GSBolt[i].Contains("GBMC") ) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl1.IndexOf(s) >= 0) {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0) {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
            // SBolt EPL
            if (view.GSBolt[i].Contains("GEPL") ) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl3.IndexOf(s) >= 0) {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0) {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
            // SBolt STab
            if (view.GSBolt[i].Contains("GSTAB") ) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl4.IndexOf(s) >= 0) {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0) {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
            // SBolt SESTab
            if ( view.GSBolt[i].Contains("GSESTAB") ) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl4_1.IndexOf(s) >= 0) {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0) {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
            // SBolt ClipAngle
            if ( view.GSBolt[i].Contains("GCA") ) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl5.IndexOf(s) >= 0)
                {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0)
                    {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
            // SBolt CPS
            if ( view.GSBolt[i].Contains("GCPS") ) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl6.IndexOf(s) >= 0) {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0) {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
            // SBolt EPS
            if ( view.GSBolt[i].Contains("GEPS") ) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl7.IndexOf(s) >= 0) {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0) {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
            // SBolt WrapPL
            if ( view.GSBolt[i].Contains("GWP") ) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl9.IndexOf(s) >= 0) {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0) {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
            // SBolt VB1
            if ( view.GSBolt[i].Contains("GVB1") ) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl10.IndexOf(s) >= 0) {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0) {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
            // SBolt CVN
            if (view.GSBolt[i].Contains("GCVN")) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl11.IndexOf(s) >= 0)
                {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0)
                    {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
            // SBolt DIAG
            if ( view.GSBolt[i].Contains("GDIAG") ) {
                int s = int.Parse(view.GSBolt[i].Split('-')[1].Trim());
                if (sl14.IndexOf(s) >= 0) {
                    ii = view.SBID[i];
                    if (view.SelSB.IndexOf(ii) < 0) {
                        view.SelSB.Add(view.SBID[i]);
                    }
                    view.SBOn[i] = true;
                    view.SBSelect[i] = true;
                }
            }
        }
        // Welds with a matched WMC, EPL, HMC, HTY, HKN or HKT group are selected and shown.
        for (int i = 0; i < view.NWelds; i++) {
            // Weld WMC
            if (view.GWeld[i].Contains("GWMC")) {
                int s = int.Parse(view.GWeld[i].Split('-')[1].Trim());
                if (sl2.IndexOf(s) >= 0) {
                    ii = view.WeldID[i];
                    if (view.SelWeld.IndexOf(ii) < 0) {
                        view.SelWeld.Add(view.WeldID[i]);
                    }
                    view.WeldOn[i] = true;
                    view.WeldSelect[i] = true;
                }
            }
            // Weld EPL
            if (view.GWeld[i].Contains("GEPL")) {
                int s = int.Parse(view.GWeld[i].Split('-')[1].Trim());
                if (sl3.IndexOf(s) >= 0) {
                    ii = view.WeldID[i];
                    if (view.SelWeld.IndexOf(ii) < 0) {
                        view.SelWeld.Add(view.WeldID[i]);
                    }
                    view.WeldOn[i] = true;
                    view.WeldSelect[i] = true;
                }
            }
            // Weld HMC
            if (view.GWeld[i].Contains("GHMC")) {
                int s = int.Parse(view.GWeld[i].Split('-')[1].Trim());
                if (sl15.IndexOf(s) >= 0) {
                    ii = view.WeldID[i];
                    if (view.SelWeld.IndexOf(ii) < 0) {
                        view.SelWeld.Add(view.WeldID[i]);
                    }
                    view.WeldOn[i] = true;
                    view.WeldSelect[i] = true;
                }
            }
            // Weld HTY
            if (view.GWeld[i].Contains("GHTY")) {
                int s = int.Parse(view.GWeld[i].Split('-')[1].Trim());
                if (sl16.IndexOf(s) >= 0) {
                    ii = view.WeldID[i];
                    if (view.SelWeld.IndexOf(ii) < 0) {
                        view.SelWeld.Add(view.WeldID[i]);
                    }
                    view.WeldOn[i] = true;
                    view.WeldSelect[i] = true;
                }
            }
            // Weld HKN
            if (view.GWeld[i].Contains("GHKN")) {
                int s = int.Parse(view.GWeld[i].Split('-')[1].Trim());
                if (sl17.IndexOf(s) >= 0) {
                    ii = view.WeldID[i];
                    if (view.SelWeld.IndexOf(ii) < 0) {
                        view.SelWeld.Add(view.WeldID[i]);
                    }
                    view.WeldOn[i] = true;
                    view.WeldSelect[i] = true;
                }
            }
            // Weld HKT
            if (view.GWeld[i].Contains("GHKT")) {
                int s = int.Parse(view.GWeld[i].Split('-')[1].Trim());
                if (sl18.IndexOf(s) >= 0) {
                    ii = view.WeldID[i];
                    if (view.SelWeld.IndexOf(ii) < 0) {
                        view.SelWeld.Add(view.WeldID[i]);
                    }
                    view.WeldOn[i] = true;
                    view.WeldSelect[i] = true;
                }
            }
        }
        // Anchor bolts are matched only against base plate groups.
        for (int i = 0; i < view.NABolts; i++) {
            // AnchorBolt Base PL
            if (view.GABolt[i].Contains("GBPL")) {
                int s = int.Parse(view.GABolt[i].Split('-')[1].Trim());
                if (sl8.IndexOf(s) >= 0)
                {
                    ii = view.ABID[i];
                    if (view.SelAB.IndexOf(ii) < 0)
                    {
                        view.SelAB.Add(view.ABID[i]);
                    }
                    view.ABOn[i] = true;
                    view.ABSelect[i] = true;
                }
            }
        }


        // delete
        while (sl0.Count > 0) {
            // Step 4: each collected group number is handed to its component's delete method,
            // front of the list first, and the lists are emptied. The deletion of a group's own
            // parts is done there.
            stiff.DeleteOneStiff(sl0[0]);
            sl0.RemoveAt(0);
        }
        stiff = null;
        while (sl1.Count > 0) {
            // Bolted connection groups are deleted by BoltMC.
            bolt.DeleteOneBMC(sl1[0]);
            sl1.RemoveAt(0);
        }
        bolt = null;
        while (sl2.Count > 0) {
            // Welded connection groups are deleted by WeldMC.
            weld.DeleteOneWMC(sl2[0]);
            sl2.RemoveAt(0);
        }
        weld = null;
        while (sl3.Count > 0) {
            endPL.DeleteOneEndPL(sl3[0]);
            sl3.RemoveAt(0);
        }
        endPL = null;
        while (sl4.Count > 0) {
            stab.DeleteOneSTab(sl4[0]);
            sl4.RemoveAt(0);
        }
        stab = null;
        while (sl4_1.Count > 0) {
            sest.DeleteOneSESTab(sl4_1[0]);
            sl4_1.RemoveAt(0);
        }
        sest = null;
        while (sl5.Count > 0) {
            clip.DeleteOneCAngle(sl5[0]);
            sl5.RemoveAt(0);
        }
        clip = null;
        while (sl6.Count > 0) {
            cps.DeleteOneCPSplice(sl6[0]);
            sl6.RemoveAt(0);
        }
        cps = null;
        while (sl7.Count > 0) {
            eps.DeleteOneEPSplice(sl7[0]);
            sl7.RemoveAt(0);
        }
        eps = null;
        while (sl8.Count > 0) {
            bpl.DeleteOneBasePL(sl8[0]);
            sl8.RemoveAt(0);
        }
        bpl = null;
        while (sl9.Count > 0) {
            wpl.DeleteOneWrap(sl9[0]);
            sl9.RemoveAt(0);
        }
        bpl = null;
        while (sl10.Count > 0) {
            vb1.DeleteOneVB1(sl10[0]);
            sl10.RemoveAt(0);
        }
        vb1 = null;
        while (sl11.Count > 0) {
            chevron.DeleteOneCVN(sl11[0]);
            sl11.RemoveAt(0);
        }
        chevron = null;
        while (sl12.Count > 0) {
            girt.DeleteOneGirt(sl12[0]);
            sl12.RemoveAt(0);
        }
        girt = null;
        while (sl13.Count > 0) {
            purlin.DeleteOnePurlin(sl13[0]);
            sl13.RemoveAt(0);
        }
        purlin = null;
        while (sl14.Count > 0) {
            diag.DeleteOneDiag(sl14[0]);
            sl14.RemoveAt(0);
        }
        diag = null;
        while (sl15.Count > 0) {
            hmc.DeleteOneHMC(sl15[0]);
            sl15.RemoveAt(0);
        }
        hmc = null;
        while (sl16.Count > 0) {
            htys.DeleteOneHTY(sl16[0]);
            sl16.RemoveAt(0);
        }
        htys = null;
        while (sl17.Count > 0) {
            hskn.DeleteOneHKN(sl17[0]);
            sl17.RemoveAt(0);
        }
        hskn = null;
        while (sl18.Count > 0) {
            hskt.DeleteOneHKT(sl18[0]);
            sl18.RemoveAt(0);
        }
        hskt = null;

        // The group lists are empty after the loops; the nulls only drop the references.
        sl0 = null; sl1 = null; sl2 = null; sl3 = null;
        sl4 = null; sl4_1 = null; sl5 = null; sl6 = null;
        sl7 = null; sl8 = null; sl9 = null; sl10 = null;
        sl11 = null; sl12 = null; sl13 = null; sl14 = null;
        sl15 = null; sl16 = null; sl17 = null; sl18 = null;


        // ========================================================
        // Load
        for (int i = view.NLockJLoads; i < view.NJLoads; i++) {
            // Step 5: a joint load is selected and shown when its joint is selected, visible and
            // unlocked. Every JLJoint id is expected to be in JtID, since its position is used as
            // an index.
            int jid = view.JLJoint[i];
            int id = view.JtID.IndexOf(jid);
            if (view.JSelect[id] && view.JOn[id] && (id + 1) > view.NLockJoints) {
                ii = view.JLID[i];
                if (view.SelJL.IndexOf(ii) < 0) {
                    view.SelJL.Add(ii);
                }
                view.JLSelect[i] = true;
                view.JLOn[i] = true;
            }
        }
        for (int i = view.NLockSLoads; i < view.NSLoads; i++) {
            // A surface load follows its plate, found by looking SLPlate up in PLID.
            int pid = view.SLPlate[i];
            int id = view.PLID.IndexOf(pid);
            if (view.PLSelect[id] && view.PLOn[id] && (id + 1) > view.NLockPlates) {
                ii = view.SLID[i];
                if (view.SelSL.IndexOf(ii) < 0) {
                    view.SelSL.Add(ii);
                }
                view.SLSelect[i] = true;
                view.SLOn[i] = true;
            }
        }
        for (int i = view.NLockCLoads; i < view.NCLoads; i++) {
            // A concentrated load follows its member through CLMember.
            int mid = view.CLMember[i];
            int id = view.MemID.IndexOf(mid);
            if (view.MSelect[id] && view.MOn[id] && (id + 1) > view.NLockMembers) {
                ii = view.CLID[i];
                if (view.SelCL.IndexOf(ii) < 0) {
                    view.SelCL.Add(ii);
                }
                view.CLSelect[i] = true;
                view.CLOn[i] = true;
            }
        }
        for (int i = view.NLockDLoads; i < view.NDLoads; i++) {
            // A distributed load follows its member through DLMember.
            int mid = view.DLMember[i];
            int id = view.MemID.IndexOf(mid);
            if (view.MSelect[id] && view.MOn[id] && (id + 1) > view.NLockMembers) {
                ii = view.DLID[i];
                if (view.SelDL.IndexOf(ii) < 0) {
                    view.SelDL.Add(ii);
                }
                view.DLSelect[i] = true;
                view.DLOn[i] = true;
            }
        }
        for (int i = view.NLockWSymbols; i < view.NWSymbols; i++) {
            // Weldsymbols
            int ws = view.WSNum[i];
            // WSNum holds the id of the weld a symbol belongs to, looked up in WeldID; the symbol
            // follows that weld's selection.
            int id = view.WeldID.IndexOf(ws);
            if (view.WeldSelect[id] && view.WeldOn[id] && (id + 1) > view.NLockWelds) {
                ii = view.WSID[i];
                if (view.SelWS.IndexOf(ii) < 0) {
                    view.SelWS.Add(ii);
                }
                view.WSSelect[i] = true;
                view.WSOn[i] = true;
            }
        }

        // ========================================================
        // Delete Selected
        // KTs
        if (view.SelKT.Count > 0) {
            // Step 6: the selected ids are copied into temp first, because DeleteOneKT removes
            // entries from SelKT and would shift the list being walked. Only visible items are
            // copied; the lock test is made again at delete time.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelKT.Count; i++) {
                ii = view.SelKT[i];
                if (view.KTOn[view.KTID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                // Position plus one above the lock count means the item is not among the locked
                // leading entries.
                if ((view.KTID.IndexOf(ii) + 1) > view.NLockKTs) {
                    DeleteOneKT(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Rebars
        if (view.SelBar.Count > 0) {
            // Rebars: same copy-then-delete pattern over SelBar.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelBar.Count; i++) {
                ii = view.SelBar[i];
                if (view.BarOn[view.BarID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.BarID.IndexOf(ii) + 1) > view.NLockBars) {
                    DeleteOneRebar(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Ties
        if (view.SelTie.Count > 0) {
            // Ties: same pattern over SelTie.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelTie.Count; i++) {
                ii = view.SelTie[i];
                if (view.TieOn[view.TieID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.TieID.IndexOf(ii) + 1) > view.NLockTies) {
                    DeleteOneTie(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }

        // Octagons
        if (view.SelOct.Count > 0) {
            // Octagons: same pattern over SelOct.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelOct.Count; i++) {
                ii = view.SelOct[i];
                if (view.OctOn[view.OctID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.OctID.IndexOf(ii) + 1) > view.NLockOcts) {
                    DeleteOneOctagon(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // AnchorBolts
        if (view.SelAB.Count > 0) {
            // Anchor bolts: this includes those selected by base plate group matching in step 3.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelAB.Count; i++) {
                ii = view.SelAB[i];
                if (view.ABOn[view.ABID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while (temp.Count > 0) {
                ii = temp[0];
                if ((view.ABID.IndexOf(ii) + 1) > view.NLockABolts) {
                    DeleteOneAnchorBolt(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // StructBolts
        if (view.SelSB.Count > 0) {
            // Structural bolts: includes those added by group matching.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelSB.Count; i++) {
                ii = view.SelSB[i];
                if (view.SBOn[view.SBID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while (temp.Count > 0) {
                ii = temp[0];
                if ((view.SBID.IndexOf(ii) + 1) > view.NLockSBolts) {
                    DeleteOneStructBolt(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Lines
        if (view.SelLine.Count > 0) {
            // Lines: same pattern over SelLine.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelLine.Count; i++) {
                ii = view.SelLine[i];
                if (view.LineOn[view.LineID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.LineID.IndexOf(ii) + 1) > view.NLockLines) {
                    DeleteOneLine(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Dimens
        if (view.SelDim.Count > 0) {
            // Dimensions: same pattern over SelDim.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelDim.Count; i++) {
                ii = view.SelDim[i];
                if (view.DimOn[view.DimID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.DimID.IndexOf(ii) + 1) > view.NLockDimens) {
                    DeleteOneDimen(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Texts
        if (view.SelText.Count > 0) {
            // Texts: same pattern over SelText.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelText.Count; i++) {
                ii = view.SelText[i];
                if (view.TxtOn[view.TextID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.TextID.IndexOf(ii) + 1) > view.NLockTexts) {
                    DeleteOneText(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // WeldSymbols
        if (view.SelWS.Count > 0) {
            // Weld symbols are deleted before welds; both use the copy-then-delete pattern.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i = 0; i < view.SelWS.Count; i++) {
                ii = view.SelWS[i];
                if (view.WSOn[view.WSID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while (temp.Count > 0) {
                ii = temp[0];
                if ((view.WSID.IndexOf(ii) + 1) > view.NLockWSymbols) {
                    DeleteOneWSymbol(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Welds
        if (view.SelWeld.Count > 0) {
            // Welds: same pattern over SelWeld.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelWeld.Count; i++) {
                ii = view.SelWeld[i];
                if (view.WeldOn[view.WeldID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while (temp.Count > 0) {
                ii = temp[0];
                if ((view.WeldID.IndexOf(ii) + 1) > view.NLockWelds) {
                    DeleteOneWeld(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Holes
        if (view.SelHole.Count > 0) {
            // Holes are deleted before misc plates, which may host them.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i = 0; i < view.SelHole.Count; i++) {
                ii = view.SelHole[i];
                if (view.HoleOn[view.HoleID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while (temp.Count > 0) {
                ii = temp[0];
                if ((view.HoleID.IndexOf(ii) + 1) > view.NLockHoles) {
                    DeleteOneHole(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Misc. Plates
        if (view.SelMP.Count > 0) {
            // Misc plates, including those picked up through their members in step 1.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i = 0; i < view.SelMP.Count; i++) {
                ii = view.SelMP[i];
                if (view.MiscPLOn[view.MPID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while (temp.Count > 0) {
                ii = temp[0];
                if ((view.MPID.IndexOf(ii) + 1) > view.NLockMiscPlates) {
                    DeleteOneMiscPlate(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }

        // Joint Loads
        if (view.SelJL.Count > 0) {
            // Loads go before the plates and members they sit on.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i = 0; i < view.SelJL.Count; i++) {
                ii = view.SelJL[i];
                if (view.JLOn[view.JLID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.JLID.IndexOf(ii) + 1) > view.NLockJLoads) {
                    DeleteOneJointLoad(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Concentrated Loads
        if (view.SelCL.Count > 0) {
            // Concentrated loads: same pattern over SelCL.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i = 0; i < view.SelCL.Count; i++) {
                ii = view.SelCL[i];
                if (view.CLOn[view.CLID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.CLID.IndexOf(ii) + 1) > view.NLockCLoads) {
                    DeleteOneConLoad(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Distributed Loads
        if (view.SelDL.Count > 0) {
            // Distributed loads: same pattern over SelDL.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i = 0; i < view.SelDL.Count; i++) {
                ii = view.SelDL[i];
                if (view.DLOn[view.DLID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.DLID.IndexOf(ii) + 1) > view.NLockDLoads) {
                    DeleteOneDisLoad(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Surface Loads
        if (view.SelSL.Count > 0) {
            // Surface loads: same pattern over SelSL.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelSL.Count; i++) {
                ii = view.SelSL[i];
                if (view.SLOn[view.SLID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.SLID.IndexOf(ii) + 1) > view.NLockSLoads) {
                    DeleteOneSurfLoad(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Plates
        if (view.SelPL.Count > 0) {
            // Plates go before joints so joints they used can be freed below.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelPL.Count; i++) {
                ii = view.SelPL[i];
                if (view.PLOn[view.PLID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.PLID.IndexOf(ii) + 1) > view.NLockPlates) {
                    DeleteOnePlate(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }
        // Members
        if (view.SelMem.Count > 0) {
            // Members go after every kind that refers to them and before joints; DeleteOneMember
            // also removes the member's WP entries.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelMem.Count; i++) {
                ii = view.SelMem[i];
                if (view.MOn[view.MemID.IndexOf(ii)]) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.MemID.IndexOf(ii) + 1) > view.NLockMembers) {
                    DeleteOneMember(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }

        // Joints
        if (view.SelJt.Count > 0) {
            // Joints come last.
            List<int> temp = new List<int>(); temp.Clear();
            for (int i=0; i < view.SelJt.Count; i++) {
                ii = view.SelJt[i];
                // A joint is kept while any remaining member or plate uses it. Since the selected
                // members and plates were deleted above, joints freed by those deletes can go in
                // the same call.
                if (view.JOn[view.JtID.IndexOf(ii)] && !isJointConnected(ii)) {
                    temp.Add(ii);
                }
            }
            while(temp.Count > 0) {
                ii = temp[0];
                if ((view.JtID.IndexOf(ii) + 1) > view.NLockJoints) {
                    DeleteOneJoint(ii);
                }
                temp.RemoveAt(0);
            }
            temp = null;
        }

        view = null;
    }

    /// <summary>
    /// Returns true when jid is the left or right joint of any member, or any of the four joints of
    /// any plate, scanning positions 0 to NMembers-1 and 0 to NPlates-1. Returns false when both
    /// counts are zero or nothing matches.
    /// </summary>
    public bool isJointConnected(int jid) {
        // check if deleted joint is used by members and plates
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        // With no members and no plates nothing can use the joint.
        if ((view.NMembers <= 0) && (view.NPlates <= 0)) {
            view = null;
            return false;
        }
        if (view.NMembers > 0) {
            for (int i=0; i < view.NMembers; i++) {
                // The first match ends the search; it does not matter which member or plate uses
                // the joint.
                if ((jid == view.LJoint[i]) || (jid == view.RJoint[i])) {
                    view = null;
                    return true;
                }
            }
        }
        if (view.NPlates > 0) {
            for (int i=0; i < view.NPlates; i++) {
                if ((jid == view.PLJoint1[i]) || (jid == view.PLJoint2[i])
                    || (jid == view.PLJoint3[i]) || (jid == view.PLJoint4[i])) {
                        view = null;
                        return true;
                    }
            }
        }
        view = null;
        return false;
    }

    /// <summary>
    /// Type labels of misc plates follow the ckMiscPLType toggle, but only for plates that are
    /// visible; a hidden plate always has its type label turned off. Every misc plate is redrawn so
    /// DrawObject sees the new flag.
    /// </summary>
    public void HideMiscPlateTypes() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckMiscPLType.isOn;
        if (view.NMiscPlates > 0) {
            int id;
            for (int i = 0; i < view.NMiscPlates; i++) {
                // With the toggle on, a visible plate shows its type and a hidden one does not.
                if (onoff && view.MiscPLOn[i]) view.MiscPLTypeOn[i] = true;
                else view.MiscPLTypeOn[i] = false;
                id = view.MPID[i];
                drawobj.DrawMiscPlate(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Sets every misc plate's visibility from ckMiscPL, locked ones included, and redraws each.
    /// Holes and other parts tied to the plates keep their own flags.
    /// </summary>
    public void HideMiscPlates() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int id;
        bool onoff = view.ckMiscPL.isOn;
        if (view.NMiscPlates > 0) {
            for (int i = 0; i < view.NMiscPlates; i++) {
                // The flag copies the toggle directly; the type label flag is left as it was.
                if (onoff) view.MiscPLOn[i] = true;
                else view.MiscPLOn[i] = false;
                id = view.MPID[i];
                drawobj.DrawMiscPlate(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Changes no flag; it only redraws the visible misc plates so their drawing is rebuilt, and
    /// skips hidden ones.
    /// </summary>
    public void HideMiscLocAxis() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        if (view.NMiscPlates > 0) {
            int id;
            for (int i = 0; i < view.NMiscPlates; i++) {
                if (view.MiscPLOn[i]) {
                    id = view.MPID[i];
                    drawobj.DrawMiscPlate(id);
                }
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Visibility of every text item follows ckText, and each is redrawn.
    /// </summary>
    public void HideTexts() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckText.isOn;
        if (view.NTexts > 0) {
            int id;
            for (int i = 0; i < view.NTexts; i++) {
                if (onoff) view.TxtOn[i] = true;
                else view.TxtOn[i] = false;
                id = view.TextID[i];
                drawobj.DrawText(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Visibility of every dimension follows ckDimen, and each is redrawn.
    /// </summary>
    public void HideDimens() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckDimen.isOn;
        if (view.NDimens > 0) {
            int id;
            for (int i = 0; i < view.NDimens; i++) {
                if (onoff) view.DimOn[i] = true;
                else view.DimOn[i] = false;
                id = view.DimID[i];
                drawobj.DrawDimen(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Visibility of every line follows ckLine, and each is redrawn.
    /// </summary>
    public void HideLines() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckLine.isOn;
        if (view.NLines > 0) {
            int id;
            for (int i = 0; i < view.NLines; i++) {
                if (onoff) view.LineOn[i] = true;
                else view.LineOn[i] = false;
                id = view.LineID[i];
                drawobj.DrawLine(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// In the isWF == 2 mode, the loads on each member are hidden as well when the members are
    /// turned off.
    /// </summary>
    public void HideMembers() {
        // Visibility of every member and its gridline follows ckMember. Turning members back on
        // does not restore their loads; UnHide_All or the load toggles do that.
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckMember.isOn;
        if (view.NMembers > 0) {
            int id;
            for (int i = 0; i < view.NMembers; i++) {
                if (onoff) view.MOn[i] = true;
                else view.MOn[i] = false;
                id = view.MemID[i];
                // Both the member and its gridline are redrawn, since both read the member's
                // flags.
                drawobj.DrawMember(id);
                drawobj.DrawGridline(id);
                // Loads are hidden only when the toggle turns members off, never turned on here.
                if (view.isWF == 2 && !onoff) {
                    HideCLDLOneMember(id);
                }
            }
        }
        view = null;
        drawobj = null;
    }

    /// <summary>
    /// Changes no member flag; it redraws every member and gridline. In mode isWF 2, it hides again
    /// the loads of members that are off.
    /// </summary>
    public void HideMemberLocalAxis() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        if (view.NMembers > 0) {
            int id;
            for (int i = 0; i < view.NMembers; i++) {
                id = view.MemID[i];
                drawobj.DrawMember(id);
                drawobj.DrawGridline(id);
                if (view.isWF == 2 && !view.MOn[i]) {
                    HideCLDLOneMember(id);
                }
            }
        }
        view = null;
        drawobj = null;
    }

    /// <summary>
    /// Turns off and redraws every concentrated and distributed load whose member is id. Loads are
    /// matched by member id, not position, so all loads on that member are hidden; other loads are
    /// left as they are.
    /// </summary>
    public void HideCLDLOneMember(int id) {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        for (int i = 0; i < view.NCLoads; i++) {
            if (view.CLMember[i] == id) {
                view.CLOn[i] = false;
                drawobj.DrawConLoad(view.CLID[i]);
            }
        }
        for (int i = 0; i < view.NDLoads; i++) {
            if (view.DLMember[i] == id) {
                view.DLOn[i] = false;
                drawobj.DrawDisLoad(view.DLID[i]);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Turns off and redraws every surface load sitting on plate pid; each load on that plate is
    /// found by scanning all NSLoads entries.
    /// </summary>
    public void HideSLOnePlate(int pid) {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        for (int i = 0; i < view.NSLoads; i++) {
            if (view.SLPlate[i] == pid) {
                view.SLOn[i] = false;
                int id = view.SLID[i];
                drawobj.DrawSurfLoad(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Visibility of every plate follows ckPlate and each is redrawn. In mode isWF 2, turning
    /// plates off also hides their surface loads.
    /// </summary>
    public void HidePlates() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        bool onoff = view.ckPlate.isOn;
        if (view.NPlates > 0) {
            int id;
            for (int i = 0; i < view.NPlates; i++) {
                if (onoff) view.PLOn[i] = true;
                else view.PLOn[i] = false;
                id = view.PLID[i];
                drawobj.DrawPlate(id);
                if (view.isWF == 2 && !onoff) {
                    HideSLOnePlate(id);
                }
            }
        }
        view = null;
        drawobj = null;
    }
    
	/// <summary>
	/// Plate labels follow ckPLabel but are turned on only for visible plates, so a hidden plate
	/// always has its label off.
	/// </summary>
	public void HidePlateLabel() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        bool onoff = view.ckPLabel.isOn;
        if (view.NPlates > 0) {
            int id;
            for (int i = 0; i < view.NPlates; i++) {
                if (onoff && view.PLOn[i]) view.PLTagOn[i] = true;
                else view.PLTagOn[i] = false;
                id = view.PLID[i];
                drawobj.DrawPlate(id);
            }
        }
        view = null;
        drawobj = null;
    }

    /// <summary>
    /// Thickness labels (PLTypeOn) follow ckPLThk for visible plates only and are off for hidden
    /// ones.
    /// </summary>
    public void HidePlateThick() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        bool onoff = view.ckPLThk.isOn;
        if (view.NPlates > 0) {
            int id;
            for (int i = 0; i < view.NPlates; i++) {
                if (onoff && view.PLOn[i]) view.PLTypeOn[i] = true;
                else view.PLTypeOn[i] = false;
                id = view.PLID[i];
                drawobj.DrawPlate(id);
            }
        }
        view = null;
        drawobj = null;
    }

    /// <summary>
    /// Plate direction markers follow ckPLDirect for visible plates only, and every plate is
    /// redrawn.
    /// </summary>
    public void HidePlateDirect() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        bool onoff = view.ckPLDirect.isOn;
        if (view.NPlates > 0) {
            int id;
            for (int i = 0; i < view.NPlates; i++) {
                if (onoff && view.PLOn[i]) view.PLDirect[i] = true;
                else view.PLDirect[i] = false;
                id = view.PLID[i];
                drawobj.DrawPlate(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// ckJLHide works as a hide switch: when it is on, every joint load is turned off; when it is
    /// off, every joint load is turned on, locked ones included.
    /// </summary>
    public void HideJointLoads() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckJLHide.isOn;
        if (view.NJLoads > 0) {
            int id;
            for (int i = 0; i < view.NJLoads; i++) {
                if (!onoff) view.JLOn[i] = true;
                else view.JLOn[i] = false;
                id = view.JLID[i];
                drawobj.DrawJointLoad(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Same inverted switch for concentrated loads through ckCLHide.
    /// </summary>
    public void HideConcenLoads() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckCLHide.isOn;
        if (view.NCLoads > 0) {
            int id;
            for (int i = 0; i < view.NCLoads; i++) {
                if (!onoff) view.CLOn[i] = true;
                else view.CLOn[i] = false;
                id = view.CLID[i];
                drawobj.DrawConLoad(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Same inverted switch for distributed loads through ckDLHide.
    /// </summary>
    public void HideDisLoads() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckDLHide.isOn;
        if (view.NDLoads > 0) {
            int id;
            for (int i = 0; i < view.NDLoads; i++) {
                if (!onoff) view.DLOn[i] = true;
                else view.DLOn[i] = false;
                id = view.DLID[i];
                drawobj.DrawDisLoad(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Same inverted switch for surface loads through ckSLHide.
    /// </summary>
    public void HideSurfLoads() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckSLHide.isOn;
        if (view.NSLoads > 0) {
            int id;
            for (int i = 0; i < view.NSLoads; i++) {
                if (!onoff) view.SLOn[i] = true;
                else view.SLOn[i] = false;
                id = view.SLID[i];
                drawobj.DrawSurfLoad(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// The loads on each joint are hidden, in every mode, when the joints are turned off.
    /// </summary>
    public void HideJoints() {
        // Visibility of every joint follows ckJoint. Turning joints back on leaves their loads as
        // they were.
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckJoint.isOn;
        if (view.NJoints > 0) {
            int id;
            for (int i = 0; i < view.NJoints; i++) {
                if (onoff) view.JOn[i] = true;
                else view.JOn[i] = false;
                id = view.JtID[i];
                drawobj.DrawJoint(id);
                if (!onoff) HideJLOneJoint(id);
            }
        }
        view = null;
        drawobj = null;
    }

    /// <summary>
    /// Turns off and redraws every joint load that sits on joint id; loads on other joints are
    /// untouched.
    /// </summary>
    public void HideJLOneJoint(int id) {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        for (int i = 0; i < view.NJLoads; i++) {
            if (view.JLJoint[i] == id) {
                view.JLOn[i] = false;
                drawobj.DrawJointLoad(view.JLID[i]);
            }
        }
        drawobj = null;
        view = null;
    }

	/// <summary>
	/// Joint labels follow ckJLabel for visible joints only; a hidden joint always has its label
	/// off.
	/// </summary>
	public void HideJointLabels() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        bool onoff = view.ckJLabel.isOn;
        if (view.NJoints > 0) {
            int id;
            for (int i = 0; i < view.NJoints; i++) {
                if (onoff && view.JOn[i]) view.JLabelOn[i] = true;
                else view.JLabelOn[i] = false;
                id = view.JtID[i];
                drawobj.DrawJoint(id);
            }
        }
        view = null;
        drawobj = null;
    }

    /// <summary>
    /// Member tag labels follow ckMLabel for visible members only.
    /// </summary>
    public void HideMemberTagLabels() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        bool onoff = view.ckMLabel.isOn;
        if (view.NMembers > 0) {
            int id;
            for (int i = 0; i < view.NMembers; i++) {
                if (onoff && view.MOn[i]) view.MTagOn[i] = true;
                else view.MTagOn[i] = false;
                id = view.MemID[i];
                drawobj.DrawMember(id);
            }
        }
        view = null;
        drawobj = null;
    }

	/// <summary>
	/// Section labels follow ckSLabel for visible members only.
	/// </summary>
	public void HideMemberSectLabels() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        bool onoff = view.ckSLabel.isOn;
        if (view.NMembers > 0) {
            int id;
            for (int i = 0; i < view.NMembers; i++) {
                if (onoff && view.MOn[i]) view.MSectOn[i] = true;
                else view.MSectOn[i] = false;
                id = view.MemID[i];
                drawobj.DrawMember(id);
            }
        }
        view = null;
        drawobj = null;
    }
	
	/// <summary>
	/// Visibility of every weld follows ckWeld; size labels keep their flags but are redrawn with
	/// the weld.
	/// </summary>
	public void HideWelds()  {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckWeld.isOn;
        if (view.NWelds > 0) {
            int id;
            for (int i = 0; i < view.NWelds; i++) {
                if (onoff) view.WeldOn[i] = true;
                else view.WeldOn[i] = false;
                id = view.WeldID[i];
                drawobj.DrawWeld(id);
            }
        }
        drawobj = null;
        view = null;
    }
	
	/// <summary>
	/// Size labels follow ckWeldSize for visible welds only.
	/// </summary>
	public void HideWeldSizes() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckWeldSize.isOn;
        if (view.NWelds > 0) {
            int id;
            for (int i = 0; i < view.NWelds; i++) {
                if (onoff && view.WeldOn[i]) view.WeldSizeOn[i] = true;
                else view.WeldSizeOn[i] = false;
                id = view.WeldID[i];
                drawobj.DrawWeld(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Visibility of every weld symbol follows ckWSymbol, independently of the welds they belong
    /// to.
    /// </summary>
    public void HideWSymbols() {
        // hide weld symbols
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckWSymbol.isOn;
        if (view.NWSymbols > 0) {
            int id;
            for (int i = 0; i < view.NWSymbols; i++) {
                if (onoff) view.WSOn[i] = true;
                else view.WSOn[i] = false;
                id = view.WSID[i];
                drawobj.DrawWSymbol(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Visibility of every structural bolt follows ckSB.
    /// </summary>
    public void HideStructBolts() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckSB.isOn;
        if (view.NSBolts > 0) {
            int id;
            for (int i = 0; i < view.NSBolts; i++) {
                if (onoff) view.SBOn[i] = true;
                else view.SBOn[i] = false;
                id = view.SBID[i];
                drawobj.DrawStructBolt(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Bolt diameter labels follow ckSBDia for visible bolts only.
    /// </summary>
    public void HideSBDias() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckSBDia.isOn;
        if (view.NSBolts > 0) {
            int id;
            for (int i = 0; i < view.NSBolts; i++) {
                if (onoff && view.SBOn[i]) view.SBDiaOn[i] = true;
                else view.SBDiaOn[i] = false;
                id = view.SBID[i];
                drawobj.DrawStructBolt(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Visibility of every anchor bolt follows ckAB.
    /// </summary>
    public void HideAnchorBolts() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckAB.isOn;
        if (view.NABolts > 0) {
            int id;
            for (int i = 0; i < view.NABolts; i++) {
                if (onoff) view.ABOn[i] = true;
                else view.ABOn[i] = false;
                id = view.ABID[i];
                drawobj.DrawAnchorBolt(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Anchor bolt diameter labels follow ckABDia for visible bolts only.
    /// </summary>
    public void HideABDias() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckABDia.isOn;
        if (view.NABolts > 0) {
            int id;
            for (int i = 0; i < view.NABolts; i++) {
                if (onoff && view.ABOn[i]) view.ABDiaOn[i] = true;
                else view.ABDiaOn[i] = false;
                id = view.ABID[i];
                drawobj.DrawAnchorBolt(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Visibility of every hole follows ckHole.
    /// </summary>
    public void HideHoles() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckHole.isOn;
        if (view.NHoles > 0) {
            int id;
            for (int i = 0; i < view.NHoles; i++) {
                if (onoff) view.HoleOn[i] = true;
                else view.HoleOn[i] = false;
                id = view.HoleID[i];
                drawobj.DrawHole(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Hole type labels follow ckHoleType for visible holes only.
    /// </summary>
    public void HideHoleTypes() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckHoleType.isOn;
        if (view.NHoles > 0) {
            int id;
            for (int i = 0; i < view.NHoles; i++) {
                if (onoff && view.HoleOn[i]) view.HoleTypeOn[i] = true;
                else view.HoleTypeOn[i] = false;
                id = view.HoleID[i];
                drawobj.DrawHole(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Visibility of every rebar follows ckRebar.
    /// </summary>
    public void HideRebars() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckRebar.isOn;
        if (view.NBars > 0) {
            int id;
            for (int i = 0; i < view.NBars; i++) {
                if (onoff) view.BarOn[i] = true;
                else view.BarOn[i] = false;
                id = view.BarID[i];
                drawobj.DrawRebar(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Rebar diameter labels follow ckRebarDia for visible rebars only.
    /// </summary>
    public void HideRebarDias() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckRebarDia.isOn;
        if (view.NBars > 0) {
            int id;
            for (int i = 0; i < view.NBars; i++) {
                if (onoff && view.BarOn[i]) view.BarDiaOn[i] = true;
                else view.BarDiaOn[i] = false;
                id = view.BarID[i];
                drawobj.DrawRebar(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Visibility of every tie follows ckTie.
    /// </summary>
    public void HideTies() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckTie.isOn;
        if (view.NTies > 0) {
            int id;
            for (int i = 0; i < view.NTies; i++) {
                if (onoff) view.TieOn[i] = true;
                else view.TieOn[i] = false;
                id = view.TieID[i];
                drawobj.DrawTie(id);
            }
        }
        drawobj = null;
        view = null;
    }

    /// <summary>
    /// Tie diameter labels follow ckTieDia for visible ties only.
    /// </summary>
    public void HideTieDias() {
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        bool onoff = view.ckTieDia.isOn;
        if (view.NTies > 0) {
            int id;
            for (int i = 0; i < view.NTies; i++) {
                if (onoff && view.TieOn[i]) view.TieDiaOn[i] = true;
                else view.TieDiaOn[i] = false;
                id = view.TieID[i];
                drawobj.DrawTie(id);
            }
        }
        drawobj = null;
        view = null;
    }

    // to Unhide, back to default
    public void UnHide_All() {
        // Turns on every hidden item of each kind and redraws only those; items already visible
        // are not redrawn. For each item it turns on, its label and diameter flags are set off, so
        // labels do not return with it. Loads are restored only when isWF is 2.
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        int id;

        // joint
        if (view.NJoints > 0) {
            // The loops count from 1 and index with i-1, covering positions 0 to N-1.
            for (int i=1; i <= view.NJoints; i++) {
                if (!view.JOn[i-1]) {
                    view.JOn[i-1] = true;
                    view.JLabelOn[i-1] = false;
                    id = view.JtID[i-1];
                    drawobj.DrawJoint(id);
                }
            }
        }

        // load
        if ((view.NJLoads>0) && (view.isWF == 2)) {
            // In other modes hidden loads stay hidden.
            for (int i=1; i <= view.NJLoads; i++) {
                if (!view.JLOn[i-1]) {
                    view.JLOn[i-1] = true;
                    id = view.JLID[i-1];
                    drawobj.DrawJointLoad(id);
                }
            }
        }
        if ((view.NCLoads>0) && (view.isWF == 2)) {
            for (int i=1; i <= view.NCLoads; i++) {
                if (!view.CLOn[i-1]) {
                    view.CLOn[i-1] = true;
                    id = view.CLID[i-1];
                    drawobj.DrawConLoad(id);
                }
            }
        }
        if ((view.NDLoads>0) && (view.isWF == 2)) {
            for (int i=1; i <= view.NDLoads; i++) {
                if (!view.DLOn[i-1]) {
                    view.DLOn[i-1] = true;
                    id = view.DLID[i-1];
                    drawobj.DrawDisLoad(id);
                }
            }
        }
        if ((view.NSLoads>0) && (view.isWF == 2)) {
            for (int i=1; i <= view.NSLoads; i++) {
                if (!view.SLOn[i-1]) {
                    view.SLOn[i-1] = true;
                    id = view.SLID[i-1];
                    drawobj.DrawSurfLoad(id);
                }
            }
        }

        // member
        if (view.NMembers > 0) {
            for (int i=1; i <= view.NMembers; i++) {
                if (!view.MOn[i-1]) {
                    view.MOn[i-1] = true;
                    // Section labels (MSectOn) are not reset here, only the tag label.
                    view.MTagOn[i-1] = false;
                    id = view.MemID[i-1];
                    drawobj.DrawMember(id);
                    drawobj.DrawGridline(id);
                }
            }
        }

        // AnchorBolt
        if (view.NABolts > 0) {
            for (int i=1; i <= view.NABolts; i++) {
                if (!view.ABOn[i-1]) {
                    view.ABOn[i-1] = true;
                    view.ABTagOn[i-1] = false;
                    view.ABDiaOn[i-1] = false;
                    id = view.ABID[i-1];
                    drawobj.DrawAnchorBolt(id);
                }
            }
        }
        // StructBolt
        if (view.NSBolts > 0) {
            for (int i=1; i <= view.NSBolts; i++) {
                if (!view.SBOn[i-1]) {
                    view.SBOn[i-1] = true;
                    view.SBDiaOn[i-1] = false;
                    id = view.SBID[i-1];
                    drawobj.DrawStructBolt(id);
                }
            }
        }
        // Weld
        if (view.NWelds > 0) {
            for (int i=1; i <= view.NWelds; i++) {
                if (!view.WeldOn[i-1]) {
                    view.WeldOn[i-1] = true;
                    view.WeldSizeOn[i-1] = false;
                    id = view.WeldID[i-1];
                    drawobj.DrawWeld(id);
                }
            }
        }
        // WSymbol
        if (view.NWSymbols > 0) {
            for (int i=1; i <= view.NWSymbols; i++) {
                if (!view.WSOn[i-1]) {
                    view.WSOn[i-1] = true;
                    id = view.WSID[i-1];
                    drawobj.DrawWSymbol(id);
                }
            }
        }
        // KT
        if (view.NKTs > 0) {
            for (int i=1; i <= view.NKTs; i++) {
                if (!view.KTOn[i-1]) {
                    view.KTOn[i-1] = true;
                    id = view.KTID[i-1];
                    drawobj.DrawKT(id);
                }
            }
        }
        // Bar
        if (view.NBars > 0) {
            for (int i=1; i <= view.NBars; i++) {
                if (!view.BarOn[i-1]) {
                    view.BarOn[i-1] = true;
                    view.BarTagOn[i-1] = false;
                    view.BarDiaOn[i-1] = false;
                    id = view.BarID[i-1];
                    drawobj.DrawRebar(id);
                }
            }
        }
        // Tie
        if (view.NTies > 0) {
            for (int i=1; i <= view.NTies; i++) {
                if (!view.TieOn[i-1]) {
                    view.TieOn[i-1] = true;
                    view.TieTagOn[i-1] = false;
                    view.TieDiaOn[i-1] = false;
                    id = view.TieID[i-1];
                    drawobj.DrawTie(id);
                }
            }
        }
        // Oct
        if (view.NOcts > 0) {
            for (int i=1; i <= view.NOcts; i++) {
                if (!view.OctOn[i-1]) {
                    view.OctOn[i-1] = true;
                    id = view.OctID[i-1];
                    drawobj.DrawOctagon(id);
                }
            }
        }
        // Plates
        if (view.NPlates > 0) {
            for (int i=1; i <= view.NPlates; i++) {
                if (!view.PLOn[i-1]) {
                    view.PLOn[i-1] = true;
                    // Plate thickness and direction flags are not reset, only the tag label.
                    view.PLTagOn[i-1] = false;
                    id = view.PLID[i-1];
                    drawobj.DrawPlate(id);
                }
            }
        }
        // MiscPlates
        if (view.NMiscPlates > 0) {
            for (int i=1; i <= view.NMiscPlates; i++) {
                if (!view.MiscPLOn[i-1]) {
                    view.MiscPLOn[i-1] = true;
                    view.MiscPLTypeOn[i-1] = false;
                    id = view.MPID[i-1];
                    drawobj.DrawMiscPlate(id);
                }
            }
        }
        // Text
        if (view.NTexts > 0) {
            for (int i=1; i <= view.NTexts; i++) {
                if (!view.TxtOn[i-1]) {
                    view.TxtOn[i-1] = true;
                    id = view.TextID[i-1];
                    drawobj.DrawText(id);
                }
            }
        }
        // Dimen
        if (view.NDimens > 0) {
            for (int i=1; i <= view.NDimens; i++) {
                if (!view.DimOn[i-1]) {
                    view.DimOn[i-1] = true;
                    id = view.DimID[i-1];
                    drawobj.DrawDimen(id);
                }
            }
        }
        // Lines
        if (view.NLines > 0) {
            for (int i=1; i <= view.NLines; i++) {
                if (!view.LineOn[i-1]) {
                    view.LineOn[i-1] = true;
                    id = view.LineID[i-1];
                    drawobj.DrawLine(id);
                }
            }
        }
        // Holes
        if (view.NHoles > 0) {
            for (int i=1; i<=view.NHoles; i++) {
                if (!view.HoleOn[i-1]) {
                    view.HoleOn[i-1] = true;
                    id = view.HoleID[i-1];
                    drawobj.DrawHole(id);
                }
            }
        }

        view = null;
        drawobj = null;
    }

    // "Hide Selected" for Plate Connection =======================
    public void Hide_Selected() {
        // Hides every selected item that is currently visible, turns off its label flags and
        // redraws it; selections stay in the Sel lists. In mode isWF 2, hiding a joint, member or
        // plate also hides the loads attached to it.
        DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        // The helpers are called through the HideDelete component found on Main Camera rather than
        // through this instance.
        HideDelete hidedelete = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        int id;

        // Joints
        if (view.SelJt.Count > 0) {
            for (int i=0; i < view.SelJt.Count; i++) {
                id = view.SelJt[i];
                int jt = view.JtID.IndexOf(id);
                // Only visible joints are changed, so hiding twice does no extra redraw.
                if (view.JOn[jt]) {
                    view.JOn[jt] = false;
                    view.JLabelOn[jt] = false;
                    drawobj.DrawJoint(id);

                    if (view.isWF == 2) {
                        hidedelete.HideJLOneJoint(id);
                    }
                }
            }
        }
        // Joint Load
        if (view.SelJL.Count > 0) {
            for (int i = 0; i < view.SelJL.Count; i++) {
                id = view.SelJL[i];
                int idx = view.JLID.IndexOf(id);
                if (view.JLOn[idx]) {
                    view.JLOn[idx] = false;
                    drawobj.DrawJointLoad(id);
                }
            }
        }
        // Concentrated Load
        if (view.SelCL.Count > 0) {
            for (int i=0; i < view.SelCL.Count; i++) {
                id = view.SelCL[i];
                int idx = view.CLID.IndexOf(id);
                if (view.CLOn[idx]) {
                    view.CLOn[idx] = false;
                    drawobj.DrawConLoad(id);
                }
            }
        }
        // Distributed Load
        if (view.SelDL.Count > 0) {
            for (int i = 0; i < view.SelDL.Count; i++) {
                id = view.SelDL[i];
                int idx = view.DLID.IndexOf(id);
                if (view.DLOn[idx]) {
                    view.DLOn[idx] = false;
                    drawobj.DrawDisLoad(id);
                }
            }
        }
        // Surface Load
        if (view.SelSL.Count > 0) {
            for (int i = 0; i < view.SelSL.Count; i++) {
                id = view.SelSL[i];
                int idx = view.SLID.IndexOf(id);
                if (view.SLOn[idx]) {
                    view.SLOn[idx] = false;
                    drawobj.DrawSurfLoad(id);
                }
            }
        }

        // Members
        if (view.SelMem.Count > 0) {
            for (int i=0; i < view.SelMem.Count; i++) {
                id = view.SelMem[i];
                int idx = view.MemID.IndexOf(id);
                // Members are tested on MSelect instead of MOn, so a selected member is hidden and
                // redrawn even when already off.
                if (view.MSelect[idx]) {
                    view.MOn[idx] = false;
                    view.MTagOn[idx] = false;
                    view.MSectOn[idx] = false;
                    drawobj.DrawMember(id);
                    drawobj.DrawGridline(id);

                    if (view.isWF == 2) {
                        hidedelete.HideCLDLOneMember(id);
                    }
                }
            }
        }

        // KT
        if (view.SelKT.Count > 0) {
            for (int i = 0; i < view.SelKT.Count; i++) {
                id = view.SelKT[i];
                int idx = view.KTID.IndexOf(id);
                if (view.KTOn[idx]) {
                    view.KTOn[idx] = false;
                    drawobj.DrawKT(id);
                }
            }
        }
        // Bars
        if (view.SelBar.Count > 0) {
            for (int i = 0; i < view.SelBar.Count; i++) {
                id = view.SelBar[i];
                int idx = view.BarID.IndexOf(id);
                if (view.BarOn[idx]) {
                    view.BarOn[idx] = false;
                    view.BarTagOn[idx] = false;
                    view.BarDiaOn[idx] = false;
                    drawobj.DrawRebar(id);
                }
            }
        }
        // AnchorBolts
        if (view.SelAB.Count > 0) {
            for (int i = 0; i < view.SelAB.Count; i++) {
                id = view.SelAB[i];
                int idx = view.ABID.IndexOf(id);
                if (view.ABOn[idx]) {
                    view.ABOn[idx] = false;
                    view.ABTagOn[idx] = false;
                    view.ABDiaOn[idx] = false;
                    drawobj.DrawAnchorBolt(id);
                }
            }
        }
        // StructBolts
        if (view.SelSB.Count > 0) {
            for (int i = 0; i < view.SelSB.Count; i++) {
                id = view.SelSB[i];
                int idx = view.SBID.IndexOf(id);
                if (view.SBOn[idx]) {
                    view.SBOn[idx] = false;
                    view.SBDiaOn[idx] = false;
                    drawobj.DrawStructBolt(id);
                }
            }
        }
        // Welds
        if (view.SelWeld.Count > 0) {
            for (int i=0; i < view.SelWeld.Count; i++) {
                id = view.SelWeld[i];
                int idx = view.WeldID.IndexOf(id);
                if (view.WeldOn[idx]) {
                    view.WeldOn[idx] = false;
                    view.WeldSizeOn[idx] = false;
                    drawobj.DrawWeld(id);
                }
            }
        }
        // WeldSymbols
        if (view.SelWS.Count > 0) {
            for (int i = 0; i < view.SelWS.Count; i++) {
                id = view.SelWS[i];
                int idx = view.WSID.IndexOf(id);
                if (view.WSOn[idx]) {
                    view.WSOn[idx] = false;
                    drawobj.DrawWSymbol(id);
                }
            }
        }
        // Ties
        if (view.SelTie.Count > 0) {
            for (int i=0; i < view.SelTie.Count; i++) {
                id = view.SelTie[i];
                int idx = view.TieID.IndexOf(id);
                if (view.TieOn[idx]) {
                    view.TieOn[idx] = false;
                    view.TieTagOn[idx] = false;
                    view.TieDiaOn[idx] = false;
                    drawobj.DrawTie(id);
                }
            }
        }
        // Octagons
        if (view.SelOct.Count > 0) {
            for (int i=0; i < view.SelOct.Count; i++) {
                id = view.SelOct[i];
                int idx = view.OctID.IndexOf(id);
                if (view.OctOn[idx]) {
                    view.OctOn[idx] = false;
                    drawobj.DrawOctagon(id);
                }
            }
        }
        // Plates
        if (view.SelPL.Count > 0) {
            for (int i=0; i < view.SelPL.Count; i++) {
                id = view.SelPL[i];
                int idx = view.PLID.IndexOf(id);
                // Plate tag and type flags are cleared with visibility; direction markers keep
                // their flag.
                if (view.PLOn[idx]) {
                    view.PLOn[idx] = false;
                    view.PLTagOn[idx] = false;
                    view.PLTypeOn[idx] = false;
                    drawobj.DrawPlate(id);

                    if (view.isWF == 2) {
                        hidedelete.HideSLOnePlate(id);
                    }
                }
            }
        }
        // Misc. Plates
        if (view.SelMP.Count > 0) {
            for (int i=0; i < view.SelMP.Count; i++) {
                id = view.SelMP[i];
                int idx = view.MPID.IndexOf(id);
                if (view.MiscPLOn[idx]) {
                    view.MiscPLOn[idx] = false;
                    view.MiscPLTypeOn[idx] = false;
                    drawobj.DrawMiscPlate(id);
                }
            }
        }
        // Holes
        if (view.SelHole.Count > 0) {
            for (int i=0; i < view.SelHole.Count; i++) {
                id = view.SelHole[i];
                int idx = view.HoleID.IndexOf(id);
                if (view.HoleOn[idx]) {
                    view.HoleOn[idx] = false;
                    drawobj.DrawHole(id);
                }
            }
        }
        // Texts
        if (view.SelText.Count > 0) {
            for (int i=0; i < view.SelText.Count; i++) {
                id = view.SelText[i];
                int idx = view.TextID.IndexOf(id);
                if (view.TxtOn[idx]) {
                    view.TxtOn[idx] = false;
                    drawobj.DrawText(id);
                }
            }
        }
        // Dimens
        if (view.SelDim.Count > 0) {
            for (int i=0; i < view.SelDim.Count; i++) {
                id = view.SelDim[i];
                int idx = view.DimID.IndexOf(id);
                if (view.DimOn[idx]) {
                    view.DimOn[idx] = false;
                    drawobj.DrawDimen(id);
                }
            }
        }
        // Lines
        if (view.SelLine.Count > 0) {
            for (int i = 0; i < view.SelLine.Count; i++) {
                id = view.SelLine[i];
                int idx = view.LineID.IndexOf(id);
                if (view.LineOn[idx]) {
                    view.LineOn[idx] = false;
                    drawobj.DrawLine(id);
                }
            }
        }

        view = null;
        drawobj = null;
        hidedelete = null;
    }

    /// <summary>
    /// Turns off the On flag of every load of all four kinds without redrawing; their scene objects
    /// look unchanged until the loads are next drawn.
    /// </summary>
    public void SetAllLoadingHide() {
        View view = GameObject.Find("Main Camera").GetComponent<View>();

        if (view.NJLoads > 0) {
            for (int i=0; i < view.NJLoads; i++) {
                view.JLOn[i] = false;
            }
        }
        if (view.NCLoads > 0) {
            for (int i=0; i < view.NCLoads; i++) {
                view.CLOn[i] = false;
            }
        }
        if (view.NDLoads > 0) {
            for (int i=0; i < view.NDLoads; i++) {
                view.DLOn[i] = false;
            }
        }
        if (view.NSLoads > 0) {
            for (int i=0; i <view.NSLoads; i++) {
                view.SLOn[i] = false;
            }
        }

        view = null;
    }
}
