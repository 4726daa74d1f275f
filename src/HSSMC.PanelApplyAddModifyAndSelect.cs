using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Panel, add, modify and drawing part of the HSS moment connection: an HSS or W beam welded to the
// face of an HSS column, either directly or through a plate welded on the column face
// (HMCEndPL > 0). The plate and the welds are tagged "GHMC-<id>".
public partial class HSSMC : MonoBehaviour
{
    public GameObject HSSMCPanel;
    public InputField inRRatio, inw0, intp, inWp, inLp;
    public Toggle ckEndPL;
    public Dropdown listMatPL, listMatWeld, listHSSMCAct, listConnect;
    public Text txtmw0, txtmtp, txtmWp, txtmLp;

    void Start()
    {
        HSSMCPanel.SetActive(false);
        HSSMCPanel.transform.position = new Vector2(480f, 480f);
        inRRatio.text = "2.0";
        inHSSMCUR.text = "0";
        inw0.text = "8";
        intp.text = "20";
        inWp.text = "250";
        inLp.text = "500";
        ckEndPL.isOn = true;
        strReport0 = "";
    }

    public void ClickHSSMCPanel()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (HSSMCPanel.activeSelf == false)
        {
            txtMessage.text = "";
            inHSSMCUR.text = "";
            HSSMCPanel.SetActive(true);
            GameObject.Find("Main Camera").GetComponent<BoltMC>().PopListMat(listMatPL);
            GameObject.Find("Main Camera").GetComponent<BoltMC>().PopListMat(listMatWeld);
            ReadInfoSelHMC();
        }
        else
        {
            HSSMCPanel.SetActive(false);
            listConnect.value = 0;
            v0.opMode = 0;
        }
        v0 = null;
    }

    public void SetUnit()
    {
        string u = GameObject.Find("Main Camera").GetComponent<View>().isUnit ? "mm" : "in.";
        txtmw0.text = u;
        txtmtp.text = u;
        txtmWp.text = u;
        txtmLp.text = u;
    }

    public void Apply()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        if (v0.IsOutOfLimits())
        {
            txtMessage.text = "Not Applicable, Please purchase the license...";
            v0 = null;
            return;
        }
        txtMessage.text = "";
        inHSSMCUR.text = "";
        strReport0 = "";
        Res1 = 0;
        n3 = 0;
        // Action list: 0 = add (beam and column picks through opMode 38), 1 = modify the
        // selection, 2 = check to CSA S16, any other value = check to AISC.
        if (listHSSMCAct.value == 0)
        {
            v0.opMode = 38;
            v0.message0.text = "[Add HSS Moment Connection] pick beam (HSS or W): ";
        }
        else if (listHSSMCAct.value == 1)
        {
            v0.message0.text = "Modify Selected HSS Moment Connection";
            ModifyHMC();
        }
        else if (listHSSMCAct.value == 2)
        {
            HMCS16();
        }
        else
        {
            HMCAISC();
        }
        v0 = null;
    }

    // Reads the panel; lengths are stored in mm, materials 1-based.
    void ReadInputsHMC(View v0, out float rr, out float w0, out float tp, out float wp, out float lp, out int matPL, out int matW, out int endPL)
    {
        float.TryParse(inRRatio.text.ToString(), out rr);
        float.TryParse(inw0.text.ToString(), out w0);
        float.TryParse(intp.text.ToString(), out tp);
        float.TryParse(inWp.text.ToString(), out wp);
        float.TryParse(inLp.text.ToString(), out lp);
        if (!v0.isUnit)
        {
            w0 *= 25.4f;
            tp *= 25.4f;
            wp *= 25.4f;
            lp *= 25.4f;
        }
        matPL = listMatPL.value + 1;
        matW = listMatWeld.value + 1;
        endPL = ckEndPL.isOn ? 1 : 0;
    }

    /// <summary>
    /// mid1 is the beam and mid2 the HSS column. The connection is stored and drawn only when the
    /// pair is new and passes CkBCInter.
    /// </summary>
    public void AddHMC(int mid1, int mid2)
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        if (CheckExisitingHMC(mid1, mid2))
        {
            txtMessage.text = "Connection could not be added to the exisitng location";
            v0 = null;
            return;
        }
        float rr, w0, tp, wp, lp;
        int matPL, matW, endPL;
        ReadInputsHMC(v0, out rr, out w0, out tp, out wp, out lp, out matPL, out matW, out endPL);
        int end0, face0;
        float Lb, Li1;
        string XY;
        if (!CkBCInter(mid1, mid2, endPL, out end0, out Lb, out Li1, out face0, out XY))
        {
            v0 = null;
            return;
        }
        HMCMatPL.Add(matPL);
        HMCMatWeld.Add(matW);
        HMCRRatio.Add(rr);
        HMCw0.Add(w0);
        HMCtp.Add(tp);
        HMCWp.Add(wp);
        HMCLp.Add(lp);
        HMCBeam.Add(mid1);
        HMCColumn.Add(mid2);
        HMCEnd.Add(end0);
        HMCEndPL.Add(endPL);
        maxHMCID += 1;
        HMCID.Add(maxHMCID);
        NHMCs += 1;
        NHMCsL += 1;

        AddHMC0(mid1, mid2, end0, face0, XY, endPL, matPL, matW, w0, tp, wp, lp, "GHMC-" + maxHMCID.ToString(), true);
        v0.SaveView();
        v0 = null;
    }

    /// <summary>
    /// Applies the panel to every connection owning a selected GHMC plate or weld: it is rechecked,
    /// its plate and welds are deleted and redrawn under the same tag, then its settings replaced.
    /// </summary>
    public void ModifyHMC()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        HideDelete hd0 = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        float rr, w0, tp, wp, lp;
        int matPL, matW, endPL;
        ReadInputsHMC(v0, out rr, out w0, out tp, out wp, out lp, out matPL, out matW, out endPL);
        List<int> listSel = new List<int>();
        for (int i = 0; i < v0.SelMP.Count; i++)
        {
            int j = v0.MPID.IndexOf(v0.SelMP[i]);
            if (v0.MiscPLOn[j] && v0.GMP[j].Contains("GHMC") && j + 1 > v0.NLockMiscPlates)
                AddSelList(listSel, int.Parse(v0.GMP[j].Split('-')[1].Trim()));
        }
        for (int i = 0; i < v0.SelWeld.Count; i++)
        {
            int j = v0.WeldID.IndexOf(v0.SelWeld[i]);
            if (v0.WeldOn[j] && v0.GWeld[j].Contains("GHMC") && j + 1 > v0.NLockWelds)
                AddSelList(listSel, int.Parse(v0.GWeld[j].Split('-')[1].Trim()));
        }
        if (listSel.Count > 0)
        {
            for (int i = 0; i < listSel.Count; i++)
            {
                int k = HMCID.IndexOf(listSel[i]);
                int end0, face0;
                float Lb, Li1;
                string XY;
                // A connection that no longer fits stops the batch; those already rebuilt stay so.
                if (!CkBCInter(HMCBeam[k], HMCColumn[k], endPL, out end0, out Lb, out Li1, out face0, out XY))
                {
                    hd0.HideWelds();
                    hd0 = null;
                    v0 = null;
                    return;
                }
                string tag = "GHMC-" + HMCID[k].ToString();
                List<int> ls = new List<int>();
                for (int j = 0; j < v0.NWelds; j++)
                    if (v0.WeldOn[j] && v0.GWeld[j] == tag && j + 1 > v0.NLockWelds) ls.Add(v0.WeldID[j]);
                for (int j = 0; j < ls.Count; j++) hd0.DeleteOneWeld(ls[j]);
                ls.Clear();
                for (int j = 0; j < v0.NMiscPlates; j++)
                    if (v0.MiscPLOn[j] && v0.GMP[j] == tag && j + 1 > v0.NLockMiscPlates) ls.Add(v0.MPID[j]);
                for (int j = 0; j < ls.Count; j++) hd0.DeleteOneMiscPlate(ls[j]);

                AddHMC0(HMCBeam[k], HMCColumn[k], end0, face0, XY, endPL, matPL, matW, w0, tp, wp, lp, tag, true);

                HMCMatPL[k] = matPL;
                HMCMatWeld[k] = matW;
                HMCRRatio[k] = rr;
                HMCw0[k] = w0;
                HMCtp[k] = tp;
                HMCWp[k] = wp;
                HMCLp[k] = lp;
                HMCEnd[k] = end0;
                HMCEndPL[k] = endPL;
            }
            v0.SaveView();
        }
        hd0 = null;
        v0 = null;
    }

    /// <summary>
    /// Checks that beam mid1 (HSS, or W when a plate is used, endPL > 0) meets the HSS column mid2.
    /// On success End0 is the beam end at the column, Lb the distance from the column's left joint
    /// to that end, Li1 the beam length, XY is "X" when the beam's local x lies across the plane of
    /// the two members (strong axis bending in that plane) and "Y" otherwise, and face0 is the
    /// column face the beam comes from, coded as ModifyObject.GetOffset reads it: 0 +y, 1 −y, 3 +x,
    /// 2 −x (below 2: strong axis of the column).
    /// </summary>
    public bool CkBCInter(int mid1, int mid2, int endPL, out int End0, out float Lb, out float Li1, out int face0, out string XY)
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        End0 = 0;
        Lb = 0;
        Li1 = 0;
        face0 = 0;
        XY = "X";
        int ib = v0.MemID.IndexOf(mid1);
        int ic = v0.MemID.IndexOf(mid2);
        if (ib + 1 <= v0.NLockMembers || ic + 1 <= v0.NLockMembers)
        {
            txtMessage.text = " beam and column members should be not locked members";
            return false;
        }
        string tb = v0.SType[v0.MSection[ib] - 1];
        if (tb != "HSS" && !(tb == "W" && endPL > 0))
        {
            txtMessage.text = "beam should be HSS, or W with plate";
            return false;
        }
        if (v0.SType[v0.MSection[ic] - 1] != "HSS")
        {
            txtMessage.text = "Column should be HSS";
            return false;
        }
        Vector3 vPlane;
        if (!GameObject.Find("Main Camera").GetComponent<ModifyObject>().FindEnd0(mid1, mid2, out End0, out vPlane))
        {
            txtMessage.text = "no intersection between beam and column...";
            return false;
        }
        int j = v0.JtID.IndexOf(v0.LJoint[ib]);
        Vector3 b1 = new Vector3(v0.JX[j], v0.JY[j], v0.JZ[j]);
        j = v0.JtID.IndexOf(v0.RJoint[ib]);
        Vector3 b2 = new Vector3(v0.JX[j], v0.JY[j], v0.JZ[j]);
        j = v0.JtID.IndexOf(v0.LJoint[ic]);
        Vector3 c1 = new Vector3(v0.JX[j], v0.JY[j], v0.JZ[j]);
        Li1 = Vector3.Distance(b1, b2);
        // JVector runs from the column along the beam to its far end.
        Vector3 JVector = (End0 == 1) ? b2 - b1 : b1 - b2;
        Lb = Vector3.Distance((End0 == 1) ? b1 : b2, c1);

        GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        Vector3 bx, by, bz, cx, cy, cz;
        gp.VxyzMember(mid1, out bx, out by, out bz);
        gp.VxyzMember(mid2, out cx, out cy, out cz);
        XY = (Mathf.Abs(Vector3.Dot(vPlane.normalized, by)) > 0.1f) ? "Y" : "X";
        float dy = Vector3.Dot(cy, JVector.normalized);
        float dx = Vector3.Dot(cx, JVector.normalized);
        if (Mathf.Abs(dy) >= Mathf.Abs(dx)) face0 = (dy > 0) ? 0 : 1;
        else face0 = (dx > 0) ? 3 : 2;
        v0 = null;
        return true;
    }

    /// <summary>
    /// Trims the beam end to the column face (less tp with a plate) and draws the connection: with
    /// a plate, the plate on the column face, the welds of the beam to the plate and the welds
    /// around the plate; without, the welds of the beam to the column face. An HSS beam is welded
    /// all round, a W beam along both flanges and the web.
    /// </summary>
    public void AddHMC0(int mid1, int mid2, int end0, int face0, string XY, int endPL, int matPL, int matW, float w0, float tp, float wp, float lp, string str1, bool blDraw)
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        DrawObject dw = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        ModifyObject mo = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        int ib = v0.MemID.IndexOf(mid1);
        int ic = v0.MemID.IndexOf(mid2);
        float tPL = (endPL > 0) ? tp : 0f;

        Vector3 cx, cy, cz;
        gp.VxyzMember(mid2, out cx, out cy, out cz);
        Vector3 vn = (face0 == 0) ? cy : (face0 == 1) ? -cy : (face0 == 3) ? cx : -cx;

        // p1..p4 are the corners of the beam outline on the column face.
        Vector3 p1, p2, p3, p4;
        float off = mo.GetOffset(mid1, mid2, end0, face0, XY, out p1, out p2, out p3, out p4);
        float sk = mo.SkewSlope2(mid1, mid2, end0, (XY == "X") ? "Y" : "X");
        // Angles below View.zero0 are not written, so an existing slope or skew is kept.
        if (end0 == 1)
        {
            v0.LOff[ib] = off - tPL;
            if (Mathf.Abs(sk) > View.zero0)
            {
                if (XY == "X") v0.LSlope[ib] = sk;
                else v0.LSkew[ib] = sk;
            }
        }
        else
        {
            v0.ROff[ib] = off - tPL;
            if (Mathf.Abs(sk) > View.zero0)
            {
                if (XY == "X") v0.RSlope[ib] = sk;
                else v0.RSkew[ib] = sk;
            }
        }
        gp.GetMXYZ(mid1);
        dw.DrawMember(mid1);
        dw.DrawGridline(mid1);

        if (endPL > 0)
        {
            // The plate (direction 2: thickness across the face, width across, length along the
            // column) is centred on the beam outline and lies against the column face.
            Vector3 pc = (p1 + p2 + p3 + p4) / 4f;
            int j = v0.JtID.IndexOf(v0.LJoint[ic]);
            float loc = Vector3.Dot(pc - new Vector3(v0.JX[j], v0.JY[j], v0.JZ[j]), cz);
            float dc = v0.ds[v0.MSection[ic] - 1].Value;
            float bc = v0.bs[v0.MSection[ic] - 1].Value;
            float ex = 0f, ey = 0f, ang = v0.MAngle[ic];
            if (face0 < 2)
            {
                ey = Mathf.Sign(Vector3.Dot(vn, cy)) * (dc / 2f + tp / 2f);
                ang += 90f;
            }
            else
            {
                ex = Mathf.Sign(Vector3.Dot(vn, cx)) * (bc / 2f + tp / 2f);
            }
            int ihType = at.AddMiscPLType(matPL, lp, wp, tp);
            at.AddMiscPlate0(ihType, mid2, 2, loc, ex, ey, ang, 70,
                0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str1, blDraw);
            // Welds around the plate on the column face.
            int mp = v0.MPID.IndexOf(v0.maxMPID);
            Vector3 q = new Vector3(v0.MPX0[mp], v0.MPY0[mp], v0.MPZ0[mp]) - vn * (tp / 2f);
            Vector3 va = (face0 < 2) ? cx : cy;
            Vector3 q1 = q + va * (wp / 2f) + cz * (lp / 2f);
            Vector3 q2 = q + va * (wp / 2f) - cz * (lp / 2f);
            Vector3 q3 = q - va * (wp / 2f) + cz * (lp / 2f);
            Vector3 q4 = q - va * (wp / 2f) - cz * (lp / 2f);
            WeldHMC(at, q1, q2, matW, w0, str1, blDraw);
            WeldHMC(at, q3, q4, matW, w0, str1, blDraw);
            WeldHMC(at, q1, q3, matW, w0, str1, blDraw);
            WeldHMC(at, q2, q4, matW, w0, str1, blDraw);
            // The beam outline moves out to the plate's outer face.
            p1 += vn * tp; p2 += vn * tp; p3 += vn * tp; p4 += vn * tp;
        }

        if (v0.SType[v0.MSection[ib] - 1] == "HSS")
        {
            WeldHMC(at, p1, p2, matW, w0, str1, blDraw);
            WeldHMC(at, p3, p4, matW, w0, str1, blDraw);
            WeldHMC(at, p1, p3, matW, w0, str1, blDraw);
            WeldHMC(at, p2, p4, matW, w0, str1, blDraw);
        }
        else if (XY == "X")
        {
            // W beam, strong axis in the plane: flanges p1-p3 and p2-p4, web between their middles.
            WeldHMC(at, p1, p3, matW, w0, str1, blDraw);
            WeldHMC(at, p2, p4, matW, w0, str1, blDraw);
            WeldHMC(at, (p1 + p3) / 2f, (p2 + p4) / 2f, matW, w0, str1, blDraw);
        }
        else
        {
            // W beam, weak axis in the plane: flanges p1-p2 and p3-p4.
            WeldHMC(at, p1, p2, matW, w0, str1, blDraw);
            WeldHMC(at, p3, p4, matW, w0, str1, blDraw);
            WeldHMC(at, (p1 + p2) / 2f, (p3 + p4) / 2f, matW, w0, str1, blDraw);
        }
        gp = null;
        mo = null;
        dw = null;
        at = null;
        v0 = null;
    }

    void WeldHMC(AddTools at, Vector3 a, Vector3 b, int matW, float w0, string str1, bool blDraw)
    {
        at.AddWeld0(a.x, a.y, a.z, b.x, b.y, b.z, matW, 0, w0, 90.0f, 0, true, false, false, false, 140, str1, blDraw);
    }

    /// <summary>
    /// Returns the id of the first selected, visible, unlocked GHMC plate or weld, or 0; on a hit
    /// its settings are loaded into the panel.
    /// </summary>
    public int ReadInfoSelHMC()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        int id0 = 0;
        for (int i = 0; i < v0.SelMP.Count && id0 == 0; i++)
        {
            int j = v0.MPID.IndexOf(v0.SelMP[i]);
            if (v0.MiscPLOn[j] && v0.GMP[j].Contains("GHMC") && j + 1 > v0.NLockMiscPlates)
                id0 = int.Parse(v0.GMP[j].Split('-')[1].Trim());
        }
        for (int i = 0; i < v0.SelWeld.Count && id0 == 0; i++)
        {
            int j = v0.WeldID.IndexOf(v0.SelWeld[i]);
            if (v0.WeldOn[j] && v0.GWeld[j].Contains("GHMC") && j + 1 > v0.NLockWelds)
                id0 = int.Parse(v0.GWeld[j].Split('-')[1].Trim());
        }
        if (id0 > 0)
        {
            Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
            int k = HMCID.IndexOf(id0);
            listMatPL.value = HMCMatPL[k] - 1;
            listMatWeld.value = HMCMatWeld[k] - 1;
            inRRatio.text = HMCRRatio[k].ToString();
            inw0.text = cm.LengthToUnit(v0, HMCw0[k]);
            intp.text = cm.LengthToUnit(v0, HMCtp[k]);
            inWp.text = cm.LengthToUnit(v0, HMCWp[k]);
            inLp.text = cm.LengthToUnit(v0, HMCLp[k]);
            ckEndPL.isOn = HMCEndPL[k] > 0;
        }
        v0 = null;
        return id0;
    }

    public void AddSelList(List<int> listSel, int id)
    {
        if (listSel.IndexOf(id) < 0) listSel.Add(id);
    }
}
