/*
 * Drives a Unity panel for clip angle beam connections: it fills its dropdowns from the View
 * component on "Main Camera", reads bolt, gauge, pitch, count and weld values from its input
 * fields, and acts on the chosen action in Apply. Adding checks the beam and support pair with
 * CkBCInter, appends the values to per-connection lists that share one index, sets the beam end
 * offset and skew (GetOffset, SkewSlope), may cope the beam, redraws it, and builds the parts
 * through AddClipAngle0 under the tag "GCA-<id>". Modifying recovers connection ids from selected
 * plates and bolts by that tag, deletes the tagged holes, bolts and plates, and rebuilds them with
 * the new values. Lengths are kept in mm; when View.isUnit is false, entries are read as inches
 * and multiplied by 25.4.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public partial class ClipAngle : MonoBehaviour
{
    /// <summary>
    /// Hidden in Start; ClickClipAnglePanel toggles it, and it stays draggable while View.listPan
    /// is 2.
    /// </summary>
    public GameObject ClipAnglePanel;
    public Text txtMessage;
    /// <summary>
    /// Read with TryParse when adding or modifying, so an entry that fails to parse becomes 0
    /// rather than raising an error.
    /// </summary>
    public InputField indb, ing1, inp, ing2, inn, inZe,inEv,inw0,inCAngleUR;
    public Text txtmdb, txtmg1, txtmp, txtmg2, txtmZe, txtmEv, txtmw0, txtg1, txtw0;
    public Toggle ckLong;
    /// <summary>
    /// Dropdown values are zero-based; section and material numbers are taken as value + 1. In
    /// Apply, listCAngleAct 0 adds, 1 modifies, 2 runs CAngleS16, 3 runs CAngleAISC(true) and any
    /// other value runs CAngleAISC(false).
    /// </summary>
    public Dropdown listMatBolt, listMatWeld, listBWType, listSide, listCAngle, listCAngleAct,listConnect;
    /// <summary>
    /// Both counters go up by one for each connection AddClipAngle creates; NCAnglesL is static and
    /// so shared by every instance.
    /// </summary>
    public int NCAngles = 0;
    public static int NCAnglesL = 0;
    /// <summary>
    /// Highest connection id issued so far. It is raised before use, so ids start at 1 and the tag
    /// of a new connection is "GCA-" followed by this number.
    /// </summary>
    public int maxCAID = 0;
    public string strReport0 = "";
    int n3;
    float Res1;

    // Use this for initialization
    void Start()
    {
        // Defaults are stored as plain text and are read as mm or inches according to View.isUnit
        // when they are applied.
        ClipAnglePanel.SetActive(false);
        ClipAnglePanel.transform.position = new Vector2(390, 398);
        indb.text  = "19";
        ing1.text  = "45";
        inp.text   = "80";
        ing2.text  = "50";
        inn.text   = "2";
        inZe.text  = "150";
        inEv.text  = "35";
        inw0.text  = "8";
        inCAngleUR.text = "0";
        strReport0 = "";
    }
    //Click on the member to pop up/down the member property panel
    public void ClickClipAnglePanel()
    {
        var View0 = GameObject.Find("Main Camera").GetComponent<View>();
        //Reset mode
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        // On opening, the material and section dropdowns are rebuilt before ReadInfoSelClipAngle
        // and BoltorWeld run, so they match the current counts in View.
        if (!ClipAnglePanel.activeSelf)
        {
            txtMessage.text = "";
            inCAngleUR.text = "";
            ClipAnglePanel.SetActive(true);
            PopListMatBolt();
            PopListMatWeld();
            PopListSection();
            ReadInfoSelClipAngle();
            BoltorWeld();
            
        }
        else
        {
            ClipAnglePanel.SetActive(false);
            // Closing also sets opMode to 0, which ends the mode 27 pick that Apply starts for an
            // add.
            listConnect.value = 0;
            View0.opMode = 0;
        }
        View0 = null;
    }
    //Drag the panel
    public void ClipAnglePanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            ClipAnglePanel.transform.position = Input.mousePosition;
        }
    }
    public void SetUnit9()
    {
        // The labels follow the same isUnit flag that decides the 25.4 conversion when values are
        // read.
        if (GameObject.Find("Main Camera").GetComponent<View>().isUnit)
        {
            txtmdb.text = "mm";
            txtmg1.text = "mm";
            txtmp.text = "mm";
            txtmg2.text = "mm";
            txtmZe.text = "mm";
            txtmEv.text = "mm";
            txtmw0.text = "mm";
            }
        else
        {
            txtmdb.text = "in.";
            txtmg1.text = "in.";
            txtmp.text = "in.";
            txtmg2.text = "in.";
            txtmZe.text = "in.";
            txtmEv.text = "in.";
            txtmw0.text = "in.";
        }
    }
    //Pop up connect angle bolt material type list
    void PopListMatBolt()
    {
        var View2 = GameObject.Find("Main Camera").GetComponent<View>();
        // One option for each defined material.
        var options = new string[View2.NMats];
        // Option n reads "n+1 - (tag)", so dropdown index n means material n+1. When NMats is 0
        // the list is empty.
        for (var n = 0; n < View2.NMats; n++)
        {
            options[n] = (n + 1).ToString() + " - (" + View2.MatTag[n] + ")";
        }
        listMatBolt.ClearOptions();
        List<string> info = new List<string>(options);
        listMatBolt.AddOptions(info);
        options = null;
        View2 = null;
    }
    //Pop up connect angle weld material type list
    void PopListMatWeld()
    {
        var View2 = GameObject.Find("Main Camera").GetComponent<View>();
        var options = new string[View2.NMats];
        for (var n = 0; n < View2.NMats; n++)
        {
            options[n] = (n + 1).ToString() + " - (" + View2.MatTag[n] + ")";
        }
        listMatWeld.ClearOptions();
        List<string> info = new List<string>(options);
        listMatWeld.AddOptions(info);
        options = null;
        View2 = null;
    }
    //Pop up connect angle section list
    public void PopListSection()
    {
        var View2 = GameObject.Find("Main Camera").GetComponent<View>();
        var options = new string[View2.NSections];
        // Options follow SShape order, so listCAngle.value + 1 is the section number used as sp
        // when adding or modifying.
        for (var n = 0; n < View2.NSections; n++)
        {
            options[n] = View2.SShape[n]; 
        }
        listCAngle.ClearOptions();
        List<string> info = new List<string>(options);
        listCAngle.AddOptions(info);
        options = null;
        View2 = null;
    }
    //Apply Clip Angle Button
    public void Apply()
    {
        var View2 = GameObject.Find("Main Camera").GetComponent<View>();
        // The limit check comes first; when it fails, the fields and report are left as they are.
        if (View2.IsOutOfLimits())
        {
            txtMessage.text = "Not Applicable, Please purchase the license...";
            View2 = null;
            return;
        }
        txtMessage.text = "";
        inCAngleUR.text = "";
        strReport0 = "";
        n3 = 0;
        // Add and modify both need CheckAngle to pass. Add only sets opMode 27 and the prompt, so
        // no connection is created in this call.
        if (listCAngleAct.value == 0)
        {
            if (!CheckAngle())
            {
                return;
            }
            View2.opMode = 27;
            View2.message0.text = "[Add Clip Angle Connection] pick the beam: ";
        }
        else if (listCAngleAct.value == 1)
        {
            if (!CheckAngle())
            {
                return;
            }
            View2.message0.text = "Modify Selected Clip Angle Connection";
            ModifyClipAngle();
        }
        else if (listCAngleAct.value == 2)
        {
            CAngleS16();
        }
        else if (listCAngleAct.value == 3)
        {
            CAngleAISC(true);
        }
        else
        {
            CAngleAISC(false);
        }
        View2 = null;
    }
    //Add Clip Angle
    public void AddClipAngle(int mid1, int mid2)
    {
       // mid1 is the beam and mid2 the supporting column or girder. Nothing is stored if CkBCInter
       // fails or a connection already exists for the pair.
       int End0,type, flange0,yb_yc;
       float db, g1, p, g2,itge1,Li1;
       string XY;
       var View2 = GameObject.Find("Main Camera").GetComponent<View>();
       int bm = View2.MemID.IndexOf(mid1);
       int lc = View2.MemID.IndexOf(mid2);
       yb_yc = 1;
       if (!CkBCInter(mid1, mid2, out End0, out itge1, out Li1, out flange0, out yb_yc, out type, out XY))
       {
            View2 = null;
            return;
       }
        if (CheckExisitingCAngle(mid1, mid2))
        {
            View2.txtAlert.text = "Connection could not be added to the exisitng one";
            View2.AlertPanel.SetActive(true);
            View2 = null;
            return;
        }
        // A failed parse leaves 0, and that value is stored as given.
        float.TryParse(indb.text.ToString(),out db);
        float.TryParse(ing1.text.ToString(),out g1);
        float.TryParse(inp.text.ToString(), out p);
        float.TryParse(ing2.text.ToString(), out g2);
        int n;
        int.TryParse(inn.text.ToString(),out n);
        float Ze, w0,ev0;
        float.TryParse(inZe.text.ToString(),out Ze);
        float.TryParse(inw0.text.ToString(),out w0);
        float.TryParse(inEv.text.ToString(), out ev0);
        // The stored values are always mm; for example, a 0.75 in bolt becomes 19.05 mm.
        if (!View2.isUnit)
        {
            db *= 25.4f;
            g1 *= 25.4f;
            p *= 25.4f;
            g2 *= 25.4f;
            Ze *= 25.4f;
            ev0 *= 25.4f;
            w0 *= 25.4f;
        }
        int sp = listCAngle.value + 1;
        int boltmat = listMatBolt.value + 1;
        int weldmat = listMatWeld.value + 1;
        int side = listSide.value + 1;
        int bwtype = listBWType.value + 1;
        int toolong = 0;
        if (ckLong.isOn)
        {
            toolong = 1;
        }
        // Each list gets one entry here, so a connection's values share one index k, and
        // ModifyClipAngle finds that index with CAID.IndexOf.
        CASection.Add(sp);
        CAMatBolt.Add(boltmat);
        CAMatWeld.Add(weldmat);
        CASide.Add(side);
        CABWType.Add(bwtype);
        CALong.Add(toolong);
        CAdb.Add(db);
        CAg1.Add(g1);
        CAp.Add(p);
        CAg2.Add(g2);
        CAn.Add(n);
        CAZe.Add(Ze);
        CAev.Add(ev0);
        CAw0.Add(w0);
        CABeam.Add(mid1);
        CAColumn.Add(mid2);
        CAEnd.Add(End0);
        // With maxCAID at 3, the new connection gets id 4 and the tag "GCA-4".
        maxCAID++;
        CAID.Add(maxCAID);
        NCAngles += 1;
        NCAnglesL += 1;
        DrawObject DrawObject2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        GetPoints GetPoints2 = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        // The View section arrays are zero-based, hence sp - 1. Depth, width and thickness of the
        // chosen angle section are passed on to AddClipAngle0.
        float ts = View2.ts[sp - 1].Value,ds0 = View2.ds[sp - 1].Value, bs0 = View2.bs[sp - 1].Value;
        int matType = View2.MatType[sp - 1];
        // End0 1 means the beam's left joint meets the support, so the rounded offset goes to
        // LOff; otherwise it goes to ROff.
        float offset = GetOffset(mid1, mid2, End0, type);
        ModifyObject md2 = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        float Skew1 = 0;
        if (XY == "Y")
        {
            Skew1 = md2.SkewSlope(mid1, mid2, End0, "Y");
        }
        if (End0 == 1)
        {
            View2.LOff[bm] = Mathf.Round(offset);
            // The slope is written only when its magnitude exceeds View.zero0, so an existing
            // slope is kept when Skew1 is near zero.
            if (Mathf.Abs(Skew1) > View.zero0)
            {
                View2.LSlope[bm] = Skew1;
            }
        }
        else
        {
            View2.ROff[bm] = Mathf.Round(offset);
            if (Mathf.Abs(Skew1) > View.zero0)
            {
                View2.RSlope[bm] = Skew1;
            }
        }
        float Skew2 = 0;
        if (XY == "X")
        {
            Skew2 = md2.SkewSlope(mid1, mid2, End0, "X");
        }
        // Unlike the slope, the skew is always written, even when it is 0 because XY is not "X".
        if (End0 == 1)
        {
            View2.LSkew[bm] = Skew2;

        }
        else
        {
            View2.RSkew[bm] = Skew2;
        }
        if (type == 3)
        {
            // c is 10 plus half the support's web thickness ws, or 10 plus the full ws for a C
            // section. For example, ws 8 gives 14 for a W and 18 for a C.
            float c = 10 + View2.ws[View2.MSection[lc] - 1].Value / 2;
            if (View2.SType[View2.MSection[lc] - 1] == "C")
            {
                c = 10 + View2.ws[View2.MSection[lc] - 1].Value;
            }
            md2.Cope(mid1, mid2, End0, c, 10, Skew2);
        }

        // Geometry is recomputed and redrawn after the offset, skew and cope change, before the
        // clip angle parts are built against the updated beam.
        GetPoints2.GetMXYZ(mid1);
        DrawObject2.DrawMember(mid1);
        DrawObject2.DrawGridline(mid1);

        AddClipAngle0(mid1, mid2, End0, type, flange0, bwtype, "GCA-" + maxCAID.ToString(), toolong, ds0, bs0, ts, Ze, ev0, db, g1, p, g2, n, Skew1, Skew2, boltmat, matType, Li1, yb_yc, true);
        // The view is saved only after a successful add, because the early returns above skip it.
        View2.SaveView();
        md2 = null;
        View2 = null;
            
    }
    public void ModifyClipAngle()
    {
        //0. View Control
        var View2 = GameObject.Find("Main Camera").GetComponent<View>();
        //2 Delete Function object
        var HideDelete2 = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        ModifyObject md2 = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        // Parsing and inch conversion match AddClipAngle, so the stored values stay in mm.
        float.TryParse(indb.text.ToString(), out float db);
        float.TryParse(ing1.text.ToString(), out float g1);
        float.TryParse(inp.text.ToString(), out float p);
        float.TryParse(ing2.text.ToString(), out float g2);
        float.TryParse(inZe.text.ToString(), out float Ze);
        float.TryParse(inw0.text.ToString(), out float w0);
        float.TryParse(inEv.text.ToString(), out float ev0);
        int.TryParse(inn.text.ToString(), out int n);
        if (!View2.isUnit)
        {
            db *= 25.4f;
            g1 *= 25.4f;
            p *= 25.4f;
            g2 *= 25.4f;
            Ze *= 25.4f;
            w0 *= 25.4f;
            ev0 *= 25.4f;
        }
        int sp = listCAngle.value + 1;
        int boltmat = listMatBolt.value + 1;
        int weldmat = listMatWeld.value + 1;
        int side = listSide.value + 1;
        int bwtype = listBWType.value + 1;
        int toolong = 0;
        if (ckLong.isOn)
        {
            toolong = 1;
        }
        List<int> listSelCA = new List<int>();
        listSelCA.Clear();
        int flange0, id;
        if (View2.SelMP.Count > 0)
        {
            for (int i = 0; i < View2.SelMP.Count; i++)
            {
                id = View2.SelMP[i];
                int k1 = View2.MPID.IndexOf(id);
                // Only visible, unlocked misc plates whose tag contains "GCA" count. The id is the
                // text after the first '-', so "GCA-7" gives 7.
                if (k1 + 1 > View2.NLockMiscPlates && View2.MiscPLOn[k1] && View2.GMP[k1].Contains("GCA"))
                {
                    id = int.Parse(View2.GMP[k1].Split('-')[1].Trim());
                    AddSelList(listSelCA, id);
                }
            }
        }
        if (View2.SelSB.Count > 0)
        {
            for (int i = 0; i < View2.SelSB.Count; i++)
            {
                id = View2.SelSB[i];
                int k1 = View2.SBID.IndexOf(id);
                // Bolts are filtered the same way as plates, with a guard for a bolt id that is
                // not found.
                if (k1 >= 0 && k1 + 1 > View2.NLockSBolts && View2.SBOn[k1] && View2.GSBolt[k1].Contains("GCA"))
                {
                    id = int.Parse(View2.GSBolt[k1].Split('-')[1].Trim());
                    AddSelList(listSelCA, id);
                }
            }
        }
        if (listSelCA.Count > 0)
        {
            int yyc = 1;
            for (int j = 0; j < listSelCA.Count; j++)
            {
                int myid = listSelCA[j];
                // k2 is the connection's index in the shared lists. End0 read here is replaced by
                // the value CkBCInter computes from the current geometry.
                int k2 = CAID.IndexOf(myid);
                int mid1 = CABeam[k2];
                int mid2 = CAColumn[k2];
                int End0 = CAEnd[k2];
                string XY;
                int type0;
                float itge1,Res2;
                // A failure stops the whole loop; connections already rebuilt stay rebuilt, and
                // SaveView is not reached.
                if (!CkBCInter(mid1, mid2, out End0, out itge1, out Res2, out flange0, out yyc, out type0, out XY))
                {
                    md2 = null;
                    HideDelete2 = null;
                    View2 = null;
                    return;
                }

                // Holes, bolts and plates tagged with this connection are deleted before
                // AddClipAngle0 rebuilds them. Ids are gathered first so that the deletes don't
                // shift the arrays being scanned. The whole tag must match, so "GCA-1"
                // does not match "GCA-12".
                List<int> ListDelete = new List<int>();
                ListDelete.Clear();
                for (int i = 0; i<View2.NHoles; i++)
                {
                    id = View2.HoleID[i];
                    // Entries below NLockHoles are locked and hidden holes are skipped, so neither
                    // is deleted.
                    if (View2.HoleOn[i] && View2.GHole[i].Trim() == "GCA-" + myid.ToString() && i + 1 > View2.NLockHoles)
                    {
                        ListDelete.Add(id);
                    }
                }
                while (ListDelete.Count > 0)
                {
                    id = ListDelete[0];
                    HideDelete2.DeleteOneHole(id);
                    ListDelete.RemoveAt(0);
                }
                ListDelete = null;

                List<int> ListDelete2 = new List<int>();
                ListDelete2.Clear();
                for (int i = 0; i < View2.NSBolts; i++)
                {
                    id = View2.SBID[i];
                    if (View2.SBOn[i] && View2.GSBolt[i].Trim() == "GCA-" + myid.ToString() && i + 1 > View2.NLockSBolts)
                    {
                        ListDelete2.Add(id);
                    }
                }
                while (ListDelete2.Count > 0)
                {
                    id = ListDelete2[0];
                    HideDelete2.DeleteOneStructBolt(id);
                    ListDelete2.RemoveAt(0);
                }
                ListDelete2 = null;
                //Clip Angle
                List<int> ListDelete3 = new List<int>();
                ListDelete3.Clear();
                for (int i = 0; i < View2.NMiscPlates; i++)
                {
                    id = View2.MPID[i];
                    if (View2.MiscPLOn[i] && View2.GMP[i].Trim() == "GCA-" + myid.ToString() && i + 1 > View2.NLockMiscPlates)
                    {
                        ListDelete3.Add(id);
                    }
                }
                while (ListDelete3.Count > 0)
                {
                    id = ListDelete3[0];
                    HideDelete2.DeleteOneMiscPlate(id);
                    ListDelete3.RemoveAt(0);
                }
                ListDelete3 = null;

                //CA Edge Angle
                float Skew1 = 0;
                // The skews are recomputed from the current geometry. Unlike AddClipAngle, this
                // path does not change the beam's offsets, slope, skew or cope.
                if (XY == "Y")
                {
                    Skew1 = md2.SkewSlope(mid1, mid2, End0, "Y");
                }
                float Skew2 = 0;
                if (XY == "X")
                {
                    Skew2 = md2.SkewSlope(mid1, mid2, End0, "X");
                }
                float ts2 = View2.ts[sp - 1].Value, ds2 = View2.ds[sp - 1].Value, bs2 = View2.bs[sp - 1].Value;
                int matType = View2.MatType[sp - 1];
                // The rebuild keeps the connection's existing id, so its tag does not change. The
                // stored values are updated afterwards; beam, column and end entries keep their
                // stored values.
                AddClipAngle0(mid1, mid2, End0, type0, flange0, bwtype, "GCA-" + CAID[k2].ToString(), toolong, ds2, bs2, ts2, Ze, ev0, db, g1, p, g2, n, Skew1, Skew2, boltmat, matType, Res2, yyc, true);
                    CASection[k2] = sp;
                    CAMatBolt[k2] = boltmat;
                    CAMatWeld[k2] = weldmat;
                    CASide[k2] = side;
                    CABWType[k2] = bwtype;
                    CALong[k2] = toolong;
                    CAdb[k2] = db;
                    CAg1[k2] = g1;
                    CAp[k2] = p;
                    CAg2[k2] = g2;
                    CAn[k2] = n;
                    CAZe[k2] = Ze;
                    CAw0[k2] = w0;
                    CAev[k2] = ev0;
                }
            // Saved only when at least one connection was found in the selection.
            View2.SaveView();
         }
        md2 = null;
        HideDelete2 = null;
        View2 = null;
    }
    //Each panel has a same function
    public void AddSelList(List<int> listSelCA, int id)
    {
        // A linear search keeps each id once, so a connection whose plate and bolt are both
        // selected is rebuilt once. For example, a plate "GCA-3" and a bolt "GCA-3" both give 3,
        // and the list holds a single 3.
        bool have = false;
        if (listSelCA.Count > 0)
        {
            for (int i = 0; i < listSelCA.Count; i++)
            {
                if (listSelCA[i] == id)
                {
                    have = true;
                    break;
                }
            }
        }
        if (!have)
        {
            listSelCA.Add(id);

        }
    }
    /// <summary>
    /// Returns the signed setback for the beam end at the support, built from the support's
    /// eccentricity and a half depth or web term plus 10. The support's local web and flange
    /// directions come from rotating points 1000 along its local y and x about its start joint; the
    /// beam direction runs from the connected end toward the far end.
    /// </summary>
    public float GetOffset(int mid1, int mid2, int end0, int type)
    {
        var View2 = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject DrawObject3 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        float offset = 0;
        int bm = View2.MemID.IndexOf(mid1);
        int lc = View2.MemID.IndexOf(mid2);
        float ecy = View2.Eccy[lc];
        float ecx = View2.Eccx[lc];
        float d = View2.ds[View2.MSection[lc] - 1].Value;
        float b = View2.bs[View2.MSection[lc] - 1].Value;
        float tf = View2.ts[View2.MSection[lc] - 1].Value;
        // For every support except HSS, tf is replaced by the web thickness ws, so tf means ts
        // only for an HSS.
        if (View2.SType[View2.MSection[lc] - 1] != "HSS")
        {
            tf = View2.ws[View2.MSection[lc] - 1].Value;
        }
        float AngleX = View2.MAngx[lc];
        float AngleY = View2.MAngy[lc];
        float AngleZ = View2.MAngz[lc];
        Vector3 P1, P0, P2;
        P0 = new Vector3(View2.MX0[lc], View2.MY0[lc], View2.MZ0[lc]); //Start joint of the member
        DrawObject3.RotatePoint2(P0.x, P0.y, P0.z, 0, 1000, 0, AngleX, AngleY, AngleZ, out P1.x, out P1.y, out P1.z);
        Vector3 VecWebD = (P1 - P0).normalized;
        DrawObject3.RotatePoint2(P0.x, P0.y, P0.z, 1000, 0, 0, AngleX, AngleY, AngleZ, out P2.x, out P2.y, out P2.z);
        Vector3 VecFlangeD = (P2 - P0).normalized;
        Vector3 P00, P01;
        int k1, k2;
        if (end0 == 1)
        {
            k1 = View2.JtID.IndexOf(View2.LJoint[bm]);
            k2 = View2.JtID.IndexOf(View2.RJoint[bm]);
        }
        else
        {
            k1 = View2.JtID.IndexOf(View2.RJoint[bm]);
            k2 = View2.JtID.IndexOf(View2.LJoint[bm]);
        }

        P00 = new Vector3(View2.JX[k1], View2.JY[k1], View2.JZ[k1]);
        P01 = new Vector3(View2.JX[k2], View2.JY[k2], View2.JZ[k2]);
        Vector3 VecBeam = (P01 - P00).normalized;
        float Pside = 0;
        // Type 1 uses the support depth. For example, d 300, ecy 0 and a positive dot give -0 -
        // 160 = -160.
        if (type == 1)
        {
            Pside = d / 2 + 10;
            // Attachment is on the left, subtract
            if (Vector3.Dot(VecWebD, VecBeam) > 0)
            {
                offset = -ecy - Pside;
            }
            else//left, add
            {
                offset = ecy - Pside;
            }
        }
        else if (type == 2)
        {
            // For a W with ws 10, ecx 0 and a negative dot, Pside is 15 and the offset is -15. A C
            // uses 10 or ws + 10 depending on which side the beam comes from.
            float VecDot = Vector3.Dot(VecFlangeD, VecBeam);
            //w Section
            if (View2.SType[View2.MSection[lc] - 1] == "W")
            {
                Pside = tf / 2 + 10; //Web Offset
            }
            else if (View2.SType[View2.MSection[lc] - 1] == "C")
            {
                if (VecDot > 0)
                {
                    Pside = 10; //Web Offset
                }
                else
                {
                    Pside = tf + 10; //Web Offset
                }
            }
            else //HSS
            {
                Pside = b / 2 + 10; //Web Offset
            }
            // Attachment is on the left, subtract
            if (VecDot > 0)
            {
                offset = -ecx - Pside;
            }
            else//left, add
            {
                offset = ecx - Pside;
            }
        }
        else
        {
            // Every type other than 1 and 2 lands here, including type 0.
            Pside = tf / 2 + 10;
            float VecDot = Vector3.Dot(VecFlangeD, VecBeam);
            if (View2.SType[View2.MSection[lc] - 1] == "C")
            {
                if (VecDot > 0)
                {
                    Pside = 10; //Web Offset
                }
                else
                {
                    Pside = tf + 10; //Web Offset
                }
            }
            // Attachment is on the left, subtract
            if (VecDot > 0)
            {
                offset = -ecx - Pside;
            }
            else//left, add
            {
                offset = ecx - Pside;
            }
        }
        View2 = null;
        return offset;
    }
    /// <summary>
    /// Returns false and sets txtMessage when a member is locked, the beam is not W or C, the
    /// support is not W, C or HSS, the members do not intersect, or an HSS support would be type 3.
    /// All outputs are set first, so callers always receive defined values.
    /// </summary>
    public bool CkBCInter(int mid1, int mid2, out int End0, out float Lb, out float Li1, out int flange0, out int yb_yc, out int type, out string XY)
    {
        var View2 = GameObject.Find("Main Camera").GetComponent<View>();
        //Main beam
        int bm = View2.MemID.IndexOf(mid1);
        //Left column or girder
        int lc = View2.MemID.IndexOf(mid2);
        End0 = 0;
        yb_yc = 1;
        type = 0;
        flange0 = 0;
        Lb = 0;
        Li1 = 0;
        XY = "";
        bool IsIntersect = false;
        // Members whose index is below NLockMembers are locked.
        if (bm + 1 <= View2.NLockMembers || lc + 1 <= View2.NLockMembers)
        {
            txtMessage.text = "locked members can not be selected";
            View2 = null;
            return IsIntersect;
        }
        if (View2.SType[View2.MSection[bm] - 1] != "W" && View2.SType[View2.MSection[bm] - 1] != "C")
        {
            txtMessage.text = "Beam must be W or C section";
            View2 = null;
            return IsIntersect;
        }
        if (View2.SType[View2.MSection[lc] - 1] != "W" && View2.SType[View2.MSection[lc] - 1] != "C" && View2.SType[View2.MSection[lc] - 1] != "HSS")
        {
            txtMessage.text = "Column or girder must be W, C, HSS";
            View2 = null;
            return IsIntersect;
        }

        Vector3 P0, P1, P2;
        Vector3 P00 = Vector3.zero;
        int k0;
        // P0 and P1 are the beam's left and right joints and P2 is the support's left joint; Li1
        // is the beam length.
        k0 = View2.JtID.IndexOf(View2.LJoint[bm]);
        P0 = new Vector3(View2.JX[k0], View2.JY[k0], View2.JZ[k0]);
        k0 = View2.JtID.IndexOf(View2.RJoint[bm]);
        P1 = new Vector3(View2.JX[k0], View2.JY[k0], View2.JZ[k0]);
        k0 = View2.JtID.IndexOf(View2.LJoint[lc]);
        P2 = new Vector3(View2.JX[k0], View2.JY[k0], View2.JZ[k0]);
        Li1 = Vector3.Distance(P0, P1);
        IsIntersect = GameObject.Find("Main Camera").GetComponent<ModifyObject>().FindEnd0(mid1, mid2, out End0, out P00);
        if (!IsIntersect)
        {
            txtMessage.text = " No intersection of two members";
            View2 = null;
            return IsIntersect;
        }
        DrawObject DrawObject3 = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        Vector3 P01 = new Vector3(View2.MX0[bm], View2.MY0[bm], View2.MZ0[bm]); //Start joint of the member
        float AngleX = View2.MAngx[bm];
        float AngleY = View2.MAngy[bm];
        float AngleZ = View2.MAngz[bm];
        Vector3 P1a;
        //Main Beam Web
        DrawObject3.RotatePoint2(P01.x, P01.y, P01.z, 0, 1000, 0, AngleX, AngleY, AngleZ, out P1a.x, out P1a.y, out P1a.z);
        Vector3 VecWebD = (P1a - P01).normalized;
        Vector3 P2a;
        DrawObject3.RotatePoint2(P01.x, P01.y, P01.z, 1000, 0, 0, AngleX, AngleY, AngleZ, out P2a.x, out P2a.y, out P2a.z);
        Vector3 VecFlangeD = (P2a - P01).normalized;
        P01 = new Vector3(View2.MX0[lc], View2.MY0[lc], View2.MZ0[lc]); //Start joint of the member
        AngleX = View2.MAngx[lc];
        AngleY = View2.MAngy[lc];
        AngleZ = View2.MAngz[lc];
        DrawObject3.RotatePoint2(P01.x, P01.y, P01.z, 0, 1000, 0, AngleX, AngleY, AngleZ, out P1a.x, out P1a.y, out P1a.z);
        Vector3 VecWebD2 = (P1a - P01).normalized;
        DrawObject3.RotatePoint2(P01.x, P01.y, P01.z, 1000, 0, 0, AngleX, AngleY, AngleZ, out P2a.x, out P2a.y, out P2a.z);
        Vector3 VecFlangeD2 = (P2a - P01).normalized;
        //Clip angle out side of the supporting column or girder
        if (TwoVectorii(P00, VecWebD))
        {
            XY = "X";
        }
        if (TwoVectorii(P00, VecFlangeD))
        {
            XY = "Y";
        }
        if (End0 == 1)
        {
            Lb = Vector3.Distance(P0, P2);
        }
        else
        {
            Lb = Vector3.Distance(P1, P2);
        }

        //Check if the two flange overlaps
        Vector3 P11;
        flange0 = 0;
        // P11 points from the connected end along the beam. flange0 becomes 2 when the support's
        // web direction points against it, and 0 otherwise.
        if (End0 == 1)
        {
            P11 = P1 - P0;
        }
        else
        {
            P11 = P0 - P1;
        }
        if (Vector3.Dot(VecWebD2.normalized, P11.normalized) < 0)
        {
            flange0 = 2;
        }
        //Check the relationship of the column or girder and beam
        yb_yc = 1;
        // yb_yc is -1 only when the two web directions are opposed within 0.01 of a dot product of
        // -1.
        if (Mathf.Abs(Vector3.Dot(VecWebD.normalized, VecWebD2.normalized) + 1) < 0.01f)
        {
            yb_yc = -1;
        }
        //Check type
        if (TwoVectorii(VecWebD, P00) && TwoVectorii(VecWebD, VecWebD2))
        {
            type = 3;
        }
        if (TwoVectorii(VecFlangeD, P00) && TwoVectorii(VecFlangeD, VecWebD2))
        {
            type = 2;
        }
        if (TwoVectorii(VecFlangeD, P00) && TwoVectorii(VecFlangeD, VecFlangeD2))
        {
            type = 1;
        }
        if (TwoVectorii(VecWebD, P00) && TwoVectorii(VecWebD, VecFlangeD2))
        {
            type = 1;
        }
        if (View2.SType[View2.MSection[lc] - 1] == "HSS" && type == 3)
        {
            txtMessage.text = "Girder must be W or C";
            View2 = null;
            return false;
        }

        View2 = null;
        return IsIntersect;
    }
    bool TwoVectorii(Vector3 v1, Vector3 v2)
    {
        bool answer = false;
        // True when the vectors are parallel or opposed within a dot tolerance of 0.1, which is
        // about 25.8 degrees. A zero vector normalizes to zero, gives a dot of 0, and so returns
        // false.
        if (Mathf.Abs(Mathf.Abs(Vector3.Dot(v1.normalized, v2.normalized)) - 1) < 0.1f) answer = true;
        return answer;
    }
}
