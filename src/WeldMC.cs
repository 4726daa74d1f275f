using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Welded moment connection: a W beam welded to the flange of a W column (flanges by groove welds,
/// web by a fillet w2 on both sides), with optional column stiffeners (ts, welds w3 to the web and
/// w4 to the flanges) at the beam flange levels and an optional web doubler plate td. The WMC*
/// lists are parallel: one index is one connection. Its parts carry the tag "GWMC-&lt;id&gt;".
/// </summary>
public class WeldMC : MonoBehaviour
{
    public GameObject WeldMCPanel;
    public Text txtMessage;

    public InputField inWMCw2, inWMCts, inWMCw3, inWMCw4, inWMCtd;
    public Text txtmWMCw2, txtmWMCts, txtmWMCw3, txtmWMCw4, txtmWMCtd;
    public Toggle ckWMCSPL, ckWMCDPL;
    public Dropdown listWMCMatPL, listWMCMatWeld, listConnect;

    public int NWMCs;
    // Static and never lowered by a delete: View.IsOutOfLimits counts every connection added.
    public static int NWMCsL;
    public int maxWMCID;

    public List<int> WMCID = new List<int>();
    public List<int> WMCMatPL = new List<int>();
    public List<int> WMCMatWeld = new List<int>();
    public List<float> WMCw2 = new List<float>();
    public List<float> WMCts = new List<float>();
    public List<float> WMCw3 = new List<float>();
    public List<float> WMCw4 = new List<float>();
    public List<float> WMCtd = new List<float>();
    public List<int> WMCBeam = new List<int>();
    public List<int> WMCColumn = new List<int>();
    public List<int> WMCEnd = new List<int>();
    public List<int> WMCSPL = new List<int>();
    public List<int> WMCDPL = new List<int>();

    void Start()
    {
        WeldMCPanel.SetActive(false);
        WeldMCPanel.transform.position = new Vector2(390, 310);
        inWMCw2.text = "8";
        inWMCts.text = "10";
        inWMCw3.text = "6";
        inWMCw4.text = "8";
        inWMCtd.text = "10";
        ckWMCSPL.isOn = true;
        ckWMCDPL.isOn = false;
    }

    public void SetUnit5()
    {
        string s = GameObject.Find("Main Camera").GetComponent<View>().isUnit ? "mm" : "in.";
        txtmWMCw2.text = s; txtmWMCts.text = s; txtmWMCw3.text = s; txtmWMCw4.text = s; txtmWMCtd.text = s;
    }

    public void ClickWeldMCPanel()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (WeldMCPanel.activeSelf == false)
        {
            txtMessage.text = "";
            WeldMCPanel.SetActive(true);
            GameObject.Find("Main Camera").GetComponent<BoltMC>().PopListMat(listWMCMatPL);
            GameObject.Find("Main Camera").GetComponent<BoltMC>().PopListMat(listWMCMatWeld);
            ReadInfoSelWMC();
        }
        else
        {
            WeldMCPanel.SetActive(false);
            listConnect.value = 0;
            gv.opMode = 0;
        }
    }

    // Add: the next two member picks (beam, then column) end in AddWeldedMC through opMode 23.
    public void Apply()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        if (gv.IsOutOfLimits())
        {
            gv.txtAlert.text = "Not Applicable, Please purchase the license...";
            gv.AlertPanel.SetActive(true);
            return;
        }
        txtMessage.text = "";
        gv.opMode = 23;
        gv.message0.text = "[Add Welded Moment Connection] pick the W beam: ";
    }

    public void AddWeldedMC(int mid1, int mid2)
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        int End0, flange0, iy, ix;
        float Lb, Li;
        if (!GameObject.Find("Main Camera").GetComponent<BoltMC>().CkBCInter(mid1, mid2, out End0, out Lb, out Li, out flange0, out iy, out ix))
        {
            txtMessage.text = "selected beam or column is not applicable";
            return;
        }
        for (int i = 0; i < NWMCs; i++)
        {
            if (WMCBeam[i] == mid1 && WMCColumn[i] == mid2)
            {
                gv.txtAlert.text = "Connection could not be added to the exisitng one";
                gv.AlertPanel.SetActive(true);
                return;
            }
        }
        float w2, ts, w3, w4, td;
        float.TryParse(inWMCw2.text, out w2);
        float.TryParse(inWMCts.text, out ts);
        float.TryParse(inWMCw3.text, out w3);
        float.TryParse(inWMCw4.text, out w4);
        float.TryParse(inWMCtd.text, out td);
        if (gv.isUnit == false)
        {
            w2 *= 25.4f; ts *= 25.4f; w3 *= 25.4f; w4 *= 25.4f; td *= 25.4f;
        }
        int pm = listWMCMatPL.value + 1;
        int wm = listWMCMatWeld.value + 1;
        int spl = ckWMCSPL.isOn ? 1 : 0;
        int dpl = ckWMCDPL.isOn ? 1 : 0;

        WMCMatPL.Add(pm);
        WMCMatWeld.Add(wm);
        WMCw2.Add(w2);
        WMCts.Add(ts);
        WMCw3.Add(w3);
        WMCw4.Add(w4);
        WMCtd.Add(td);
        WMCBeam.Add(mid1);
        WMCColumn.Add(mid2);
        WMCEnd.Add(End0);
        WMCSPL.Add(spl);
        WMCDPL.Add(dpl);
        maxWMCID++;
        WMCID.Add(maxWMCID);
        NWMCs++;
        NWMCsL++;

        AddWeldedMC0(mid1, mid2, End0, Lb, pm, wm, w2, ts, w3, w4, td, spl, dpl, "GWMC-" + maxWMCID.ToString(), true);
        gv.SaveView();
    }

    /// <summary>
    /// Trims the beam end to the column face, welds it there, and adds the stiffener pairs at the
    /// beam flange levels (station Lb ± (db - tb)/2 on the column) and the doubler plate on the
    /// +x side of the column web.
    /// </summary>
    public void AddWeldedMC0(int mid1, int mid2, int End0, float Lb, int matPL, int matWeld, float w2, float ts,
        float w3, float w4, float td, int spl, int dpl, string str0, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        DrawObject dr = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        BoltMC bm = GameObject.Find("Main Camera").GetComponent<BoltMC>();
        int ib = v.MemID.IndexOf(mid1);
        int ic = v.MemID.IndexOf(mid2);
        float db = v.ds[v.MSection[ib] - 1].Value, bb = v.bs[v.MSection[ib] - 1].Value;
        float tb = v.ts[v.MSection[ib] - 1].Value, wb = v.ws[v.MSection[ib] - 1].Value;
        float dc = v.ds[v.MSection[ic] - 1].Value, tc = v.ts[v.MSection[ic] - 1].Value, wc = v.ws[v.MSection[ic] - 1].Value;

        float off = bm.GetOffset(mid1, mid2, End0, 0f);
        if (End0 == 1) v.LOff[ib] = off; else v.ROff[ib] = off;
        gp.GetMXYZ(mid1);
        dr.DrawMember(mid1);
        dr.DrawGridline(mid1);

        // E: centre of the beam end at the column face
        int jl = v.JtID.IndexOf(v.LJoint[ib]), jr = v.JtID.IndexOf(v.RJoint[ib]);
        Vector3 PL = new Vector3(v.JX[jl], v.JY[jl], v.JZ[jl]), PR = new Vector3(v.JX[jr], v.JY[jr], v.JZ[jr]);
        Vector3 E = (End0 == 1) ? PL + (PL - PR).normalized * off : PR + (PR - PL).normalized * off;
        Vector3 vx, vy, vz;
        gp.VxyzMember(mid1, out vx, out vy, out vz);
        E += vx * v.Eccx[ib] + vy * v.Eccy[ib];
        Vector3 a, b;
        for (int k = -1; k <= 1; k += 2)
        {
            // complete joint penetration weld across each flange (type 1: size = flange thickness)
            a = E + vy * k * (db / 2 - tb / 2) - vx * bb / 2;
            b = E + vy * k * (db / 2 - tb / 2) + vx * bb / 2;
            at.AddWeld0(a.x, a.y, a.z, b.x, b.y, b.z, matWeld, 1, tb, 0, 0, false, false, false, false, 140, str0, blDraw);
        }
        a = E + vy * (db / 2 - tb);
        b = E - vy * (db / 2 - tb);
        at.AddWeld0(a.x, a.y, a.z, b.x, b.y, b.z, matWeld, 0, w2, 90, 0, true, false, false, false, 140, str0, blDraw);

        if (spl > 0)
        {
            bm.AddStiffeners0(mid2, matPL, matWeld, ts, Lb + db / 2 - tb / 2, w3, w4, 0, str0, blDraw);
            bm.AddStiffeners0(mid2, matPL, matWeld, ts, Lb - db / 2 + tb / 2, w3, w4, 0, str0, blDraw);
        }
        if (dpl > 0)
        {
            int t1 = at.AddMiscPLType(matPL, db, dc - 2 * tc, td);
            at.AddMiscPlate0(t1, mid2, 2, Lb, wc / 2 + td / 2, 0f, v.MAngle[ic], 70, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f,
                0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
        }
        bm = null; dr = null; gp = null; at = null; v = null;
    }

    /// <summary>
    /// Fills the panel from the first selected plate or weld of a welded moment connection and
    /// returns its id, or 0 when none is selected.
    /// </summary>
    public int ReadInfoSelWMC()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int id = 0;
        for (int i = 0; i < v.SelMP.Count && id == 0; i++)
        {
            int k = v.MPID.IndexOf(v.SelMP[i]);
            if (v.MiscPLOn[k] && v.GMP[k].Contains("GWMC") && k + 1 > v.NLockMiscPlates)
                id = int.Parse(v.GMP[k].Split('-')[1].Trim());
        }
        for (int i = 0; i < v.SelWeld.Count && id == 0; i++)
        {
            int k = v.WeldID.IndexOf(v.SelWeld[i]);
            if (v.WeldOn[k] && v.GWeld[k].Contains("GWMC") && k + 1 > v.NLockWelds)
                id = int.Parse(v.GWeld[k].Split('-')[1].Trim());
        }
        if (id > 0)
        {
            Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
            int n = WMCID.IndexOf(id);
            listWMCMatPL.value = WMCMatPL[n] - 1;
            listWMCMatWeld.value = WMCMatWeld[n] - 1;
            ckWMCSPL.isOn = WMCSPL[n] > 0;
            ckWMCDPL.isOn = WMCDPL[n] > 0;
            inWMCw2.text = cm.LengthToUnit(v, WMCw2[n]);
            inWMCts.text = cm.LengthToUnit(v, WMCts[n]);
            inWMCw3.text = cm.LengthToUnit(v, WMCw3[n]);
            inWMCw4.text = cm.LengthToUnit(v, WMCw4[n]);
            inWMCtd.text = cm.LengthToUnit(v, WMCtd[n]);
        }
        return id;
    }

    public void AddSelList(List<int> listSelWMC, int id)
    {
        if (!listSelWMC.Contains(id)) listSelWMC.Add(id);
    }

    public void DeleteOneWMC(int id)
    {
        int i = WMCID.IndexOf(id);
        WMCID.RemoveAt(i);
        WMCMatPL.RemoveAt(i);
        WMCMatWeld.RemoveAt(i);
        WMCw2.RemoveAt(i);
        WMCts.RemoveAt(i);
        WMCw3.RemoveAt(i);
        WMCw4.RemoveAt(i);
        WMCtd.RemoveAt(i);
        WMCBeam.RemoveAt(i);
        WMCColumn.RemoveAt(i);
        WMCEnd.RemoveAt(i);
        WMCSPL.RemoveAt(i);
        WMCDPL.RemoveAt(i);
        NWMCs--;

        // extended shear tabs hung on this connection (type 2) lose their group, as with BoltMC
        SESTab es1 = GameObject.Find("Main Camera").GetComponent<SESTab>();
        for (int k = 0; k < es1.NSESTabs; k++)
        {
            if (es1.SESTabMCType[k] == 2 && es1.SESTabMCNum[k] == id)
                GameObject.Find("Main Camera").GetComponent<EditTool>().ExplodeGroup("GSESTAB", es1.SESTID[k]);
        }
    }
}
