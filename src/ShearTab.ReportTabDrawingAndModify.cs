using UnityEngine;
using System.Collections.Generic;

public partial class ShearTab : MonoBehaviour
{
    public void STabReport()
    {
        GameObject.Find("Main Camera").GetComponent<Commons>().HTMLReport(strReport0);
        GameObject.Find("Main Camera").GetComponent<View>().message0.text = "review report file in project folder ";
    }

    float Pow0(float x, float n)
    {
        return Mathf.Pow(x, n);
    }

    /// <summary>
    /// Same as SESTab.GetC1: 1-based 20x20 grid, so nx and ny must each be at most 19.
    /// </summary>
    float GetC1(int nx, float gx, int ny, float gy)
    {
        float[,] x = new float[20, 20];
        float[,] y = new float[20, 20];
        float[,] r = new float[20, 20];
        float xm = (nx - 1) * gx / 2f, ym = (ny - 1) * gy / 2f, rm = 0f, Ip = 0f;
        for (int j = 1; j <= nx; j++)
        {
            for (int i = 1; i <= ny; i++)
            {
                x[j, i] = (j - 1) * gx - xm; y[j, i] = (i - 1) * gy - ym;
                r[j, i] = Pow0(Pow0(x[j, i], 2f) + Pow0(y[j, i], 2f), 0.5f);
                if (r[j, i] > rm) rm = r[j, i];
            }
        }
        for (int j = 1; j <= nx; j++)
        {
            for (int i = 1; i <= ny; i++)
            {
                Ip = Ip + r[j, i] * Pow0(1f - Mathf.Exp(-10f * r[j, i] * 0.34f / rm), 0.55f);
            }
        }
        return Ip;
    }

    /// <summary>
    /// Polar sum of squared bolt distances from the group centroid (as SESTab.SumBolt).
    /// </summary>
    float SumBolt(int nx, float gx, int ny, float gy)
    {
        float xm = (nx - 1) * gx / 2f, ym = (ny - 1) * gy / 2f, Sx2 = 0f, x, y;
        for (int j = 1; j <= nx; j++)
        {
            for (int i = 1; i <= ny; i++)
            {
                x = (j - 1) * gx - xm; y = (i - 1) * gy - ym;
                Sx2 = Sx2 + x * x + y * y;
            }
        }
        return Sx2;
    }

    bool CheckExisitingSTab(int mid1, int mid2)
    {
        for (int i = 0; i < NSTabs; i++)
        {
            if (mid1 == STabBeam[i] && mid2 == STabColumn[i]) return true;
        }
        return false;
    }

    public void AddSelList(List<int> listSelSTab, int id)
    {
        if (!listSelSTab.Contains(id)) listSelSTab.Add(id);
    }

    /// <summary>
    /// Draws the shear tab (one plate, or one each side of the beam web when listSide is 3) on the
    /// beam web at the end end0, welded to the support face: the column flange (type 1), the
    /// column web (type 2) or the girder web (type 3, the tab then also spans the girder flange
    /// overhang). The tab top is ev below the beam top; bolted tabs get n rows at pitch p centred
    /// on Ze, the first line a from the support face (girder: from the flange tip), a second line
    /// g further when g > 0.
    /// </summary>
    public void AddSTab0(int mid1, int mid2, int end0, int type, int bolted, string str0, float Xe, float Ze, float te, float ev,
        float db, float g, float p, float a, int n, float ang1, float angz, int matBolt1, int matPL1, float Li1, int tdir, int sign, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int iM2 = v.MemID.IndexOf(mid2);
        float fo = 0;
        if (type == 3)
            fo = v.bs[v.MSection[iM2] - 1].Value / 2 - v.ws[v.MSection[iM2] - 1].Value / 2;
        float face = SupportFace(mid1, end0, Li1);
        float dir = (end0 == 1) ? 1f : -1f;
        // the plate runs from the support web (face - fo) into the beam over Xe + fo
        int[] ids = AddTabPlates(mid1, Xe + fo, Ze, te, ev, face + dir * (Xe - fo) / 2, ang1, angz, matPL1, tdir, str0, blDraw);
        if (bolted > 0)
            AddSTabHoleBolt(mid1, end0, matBolt1, db, g, p, n, a + fo, Xe + fo, Ze, (n - 1) * p / 2, ids[0], ids[1], str0, blDraw);
        v = null;
    }

    /// <summary>
    /// Beam to girder with a cover plate: a stiffener ts thick is added on the girder web at the beam
    /// web line (Lb from the girder's first joint), on the beam's side of the girder (sign), and the
    /// cover plate Xe wide laps the stiffener and the beam web. The stiffener bolt line is Leh from
    /// the plate's support-side edge; the beam bolt lines start a from the girder flange tip, the
    /// last one Leh from the other edge.
    /// </summary>
    public void AddSTab2(int mid1, int mid2, int end0, int type, int bolted, string str0, float Xe, float Ze, float te, float ev,
        float db, float g, float p, float a, int n, float ang1, float angz, int matBolt1, int matPL1, float Lb, float Li1, int tdir,
        int sign, float ts, float Leh, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        BoltMC bm = GameObject.Find("Main Camera").GetComponent<BoltMC>();
        int iM2 = v.MemID.IndexOf(mid2);
        float bg = v.bs[v.MSection[iM2] - 1].Value, wg = v.ws[v.MSection[iM2] - 1].Value;
        float dg = v.ds[v.MSection[iM2] - 1].Value, tg = v.ts[v.MSection[iM2] - 1].Value;
        // stiffener between the girder flanges, from the web to the flange tip
        float sw = Mathf.Round(bg / 2 - wg / 2), sh = Mathf.Round(dg - 2 * tg);
        at.AddMiscPlate0(at.AddMiscPLType(matPL1, sw, sh, ts), mid2, 1, Lb, sign * (wg / 2 + sw / 2), 0, v.MAngle[iM2], 70, 0, 0, 0,
            0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
        int idStiff = v.maxMPID;
        float face = SupportFace(mid1, end0, Li1);
        float dir = (end0 == 1) ? 1f : -1f;
        float aDist = Xe - g - 2 * Leh;   // stiffener bolt line to first beam bolt line
        float xStart = a - aDist - Leh;   // plate edge from the flange tip
        int[] ids = AddTabPlates(mid1, Xe, Ze, te, ev, face + dir * (xStart + Xe / 2), ang1, angz, matPL1, tdir, str0, blDraw);
        if (bolted > 0)
        {
            AddSTabHoleBolt(mid1, end0, matBolt1, db, g, p, n, aDist + Leh, Xe, Ze, (n - 1) * p / 2, ids[0], ids[1], str0, blDraw);
            int ht = at.AddHoleType(db + 2f, 0);
            float y0 = (n - 1) * p / 2, hx, hz;
            Vector3 P1, P2;
            for (int i = 0; i < n; i++)
            {
                Vector3[] hp = new Vector3[6];
                for (int k = 0; k < 2; k++)
                {
                    if (ids[k] <= 0) continue;
                    at.AddHole0(ht, -ids[k], 0, dir * (Leh - Xe / 2), y0, 0, str0, blDraw);
                    int ih = v.HoleID.IndexOf(v.maxHoleID);
                    hp[2 * k + 2] = v.HoleP1[ih]; hp[2 * k + 3] = v.HoleP2[ih];
                }
                cm.HoleProjectOnMiscPL((hp[2] + hp[3]) / 2, idStiff, out hx, out hz);
                at.AddHole0(ht, -idStiff, 0, hx, hz, 0, str0, blDraw);
                int ihs = v.HoleID.IndexOf(v.maxHoleID);
                hp[0] = v.HoleP1[ihs]; hp[1] = v.HoleP2[ihs];
                // one plate: stiffener to plate; two plates: the bolt passes the stiffener between them
                if (ids[1] > 0)
                    bm.GetBoltfrom2Holes(hp[2], hp[3], hp[4], hp[5], out P1, out P2);
                else
                    bm.GetBoltfrom2Holes(hp[0], hp[1], hp[2], hp[3], out P1, out P2);
                at.AddStructBolt0(matBolt1, P1.x, P1.y, P1.z, P2.x, P2.y, P2.z, db, 34, str0, blDraw);
                y0 -= p;
            }
        }
        bm = null; cm = null; at = null; v = null;
    }

    /// <summary>
    /// Position along the beam (MiscLoc) of the support face: 10 beyond the trimmed beam end.
    /// </summary>
    float SupportFace(int mid1, int end0, float Li1)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int iM1 = v.MemID.IndexOf(mid1);
        if (end0 == 1) return -v.LOff[iM1] - 10f;
        return Li1 + v.ROff[iM1] + 10f;
    }

    /// <summary>
    /// Adds the tab plate(s) pw x Ze x te on the beam web centred at loc along the beam, its top ev
    /// below the beam top; listSide 1/2 puts one plate on either side of the web, 3 one on each.
    /// Returns the plate ids (second 0 when single).
    /// </summary>
    int[] AddTabPlates(int mid1, float pw, float Ze, float te, float ev, float loc, float ang1, float angz, int matPL1, int tdir,
        string str0, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        int iM1 = v.MemID.IndexOf(mid1);
        float wc = v.ws[v.MSection[iM1] - 1].Value;
        float dc = v.ds[v.MSection[iM1] - 1].Value;
        int ji = v.JtID.IndexOf(v.LJoint[iM1]);
        Vector3 gP1 = new Vector3(v.JX[ji], v.JY[ji], v.JZ[ji]);
        ji = v.JtID.IndexOf(v.RJoint[iM1]);
        Vector3 gP2 = new Vector3(v.JX[ji], v.JY[ji], v.JZ[ji]);
        Vector3 xV1, yV1, zV1;
        gp.VxyzMember(mid1, out xV1, out yV1, out zV1);
        float ang = GameObject.Find("Main Camera").GetComponent<Commons>().GetMPAngle(gP1, gP2, xV1);
        int mpt1 = at.AddMiscPLType(matPL1, Mathf.Round(pw), Mathf.Round(Ze), te);
        float mgyc = te / 2 + wc / 2, mgyt = -te / 2 - wc / 2;
        if (v.SType[v.MSection[iM1] - 1] == "C")
        {
            mgyc = te / 2;
            mgyt = -te / 2 - wc;
        }
        float pty = tdir * (dc / 2 - ev - Ze / 2);
        int[] ids = new int[2];
        int k = 0;
        if (listSide.value != 1)
        {
            at.AddMiscPlate0(mpt1, mid1, 2, loc, mgyt, pty, ang, 70, 0, ang1, angz, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
            ids[k++] = v.maxMPID;
        }
        if (listSide.value != 0)
        {
            at.AddMiscPlate0(mpt1, mid1, 2, loc, mgyc, pty, ang, 70, 0, ang1, angz, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
            ids[k] = v.maxMPID;
        }
        gp = null; at = null; v = null;
        return ids;
    }

    /// <summary>
    /// Rebuilds every shear tab owning a selected plate or bolt with the panel values, under the
    /// same "GSTAB-id" tag; beam, support and ID are kept.
    /// </summary>
    public void ModifySTab()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        HideDelete hd = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        ModifyObject mo = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        float tdb; float.TryParse(indb.text, out tdb);
        float tg; float.TryParse(ing.text, out tg);
        float tp; float.TryParse(inp.text, out tp);
        float ta; float.TryParse(ina.text, out ta);
        int tn; int.TryParse(inn.text, out tn);
        float tXe; float.TryParse(inXe.text, out tXe);
        float tZe; float.TryParse(inZe.text, out tZe);
        float tte; float.TryParse(inte.text, out tte);
        float tEv; float.TryParse(inEv.text, out tEv);
        float tw0; float.TryParse(inw0.text, out tw0);
        float tLeh; float.TryParse(inLeh.text, out tLeh);
        float tts; float.TryParse(ints.text, out tts);
        if (v.isUnit == false)
        {
            tdb *= 25.4f; tg *= 25.4f; tp *= 25.4f; ta *= 25.4f;
            tXe *= 25.4f; tZe *= 25.4f; tte *= 25.4f; tEv *= 25.4f; tw0 *= 25.4f;
            tLeh *= 25.4f; tts *= 25.4f;
        }
        int tmatPL = listMatPL.value + 1;
        int tmatBolt = listMatBolt.value + 1;
        int tmatWeld = listMatWeld.value + 1;
        int tside = listSide.value + 1;
        int tbolted = ckBolted.isOn ? 1 : 0;
        int cplate0 = ckCPlate.isOn ? 1 : 0;

        List<int> myList = new List<int>();
        for (int i = 0; i < v.SelMP.Count; i++)
        {
            int j = v.MPID.IndexOf(v.SelMP[i]);
            if (j + 1 > v.NLockMiscPlates && v.MiscPLOn[j] && v.GMP[j].Contains("GSTAB"))
                AddSelList(myList, int.Parse(v.GMP[j].Split('-')[1].Trim()));
        }
        for (int i = 0; i < v.SelSB.Count; i++)
        {
            int j = v.SBID.IndexOf(v.SelSB[i]);
            if (j + 1 > v.NLockSBolts && v.SBOn[j] && v.GSBolt[j].Contains("GSTAB"))
                AddSelList(myList, int.Parse(v.GSBolt[j].Split('-')[1].Trim()));
        }
        if (myList.Count > 0)
        {
            for (int i = 0; i < myList.Count; i++)
            {
                int k1 = STabID.IndexOf(myList[i]);
                int mid1 = STabBeam[k1], mid2 = STabColumn[k1];
                int end0, flange0, tdir, sign, jointtype;
                float Lb, Li1;
                string XYT;
                if (CkBCInter(mid1, mid2, cplate0, out end0, out Lb, out Li1, out flange0, out tdir, out sign, out jointtype, out XYT) == false)
                    break;
                if (jointtype < 3 && cplate0 > 0)
                {
                    v.txtAlert.text = "Cover plate only for Beam to Beam Shear Tab Connection";
                    v.AlertPanel.SetActive(true);
                    break;
                }
                string tag = "GSTAB-" + STabID[k1].ToString();
                // ids are gathered first, since each delete shifts the lists being scanned
                List<int> ls = new List<int>();
                for (int j = 0; j < v.NHoles; j++)
                    if (v.HoleOn[j] && v.GHole[j].Trim() == tag && j + 1 > v.NLockHoles) ls.Add(v.HoleID[j]);
                foreach (int id in ls) hd.DeleteOneHole(id);
                ls.Clear();
                for (int j = 0; j < v.NSBolts; j++)
                    if (v.SBOn[j] && v.GSBolt[j].Trim() == tag && j + 1 > v.NLockSBolts) ls.Add(v.SBID[j]);
                foreach (int id in ls) hd.DeleteOneStructBolt(id);
                ls.Clear();
                for (int j = 0; j < v.NMiscPlates; j++)
                    if (v.MiscPLOn[j] && v.GMP[j].Trim() == tag && j + 1 > v.NLockMiscPlates) ls.Add(v.MPID[j]);
                foreach (int id in ls) hd.DeleteOneMiscPlate(id);

                float nSlope = 0, nSkew = 0;
                if (XYT == "Y") nSlope = mo.SkewSlope(mid1, mid2, end0, "Y");
                if (XYT == "X") nSkew = mo.SkewSlope(mid1, mid2, end0, "X");
                if (cplate0 > 0 && jointtype == 3)
                    AddSTab2(mid1, mid2, end0, jointtype, tbolted, tag, tXe, tZe, tte, tEv, tdb, tg, tp, ta, tn, nSlope, nSkew,
                        tmatBolt, tmatPL, Lb, Li1, tdir, sign, tts, tLeh, true);
                else
                    AddSTab0(mid1, mid2, end0, jointtype, tbolted, tag, tXe, tZe, tte, tEv, tdb, tg, tp, ta, tn, nSlope, nSkew,
                        tmatBolt, tmatPL, Li1, tdir, sign, true);
                STabMatBolt[k1] = tmatBolt;
                STabMatPL[k1] = tmatPL;
                STabMatWeld[k1] = tmatWeld;
                STabSide[k1] = tside;
                STabdb[k1] = tdb;
                STabg[k1] = tg;
                STabp[k1] = tp;
                STaba[k1] = ta;
                STabn[k1] = tn;
                STabXe[k1] = tXe;
                STabZe[k1] = tZe;
                STabte[k1] = tte;
                STabev[k1] = tEv;
                STabw0[k1] = tw0;
                STabBolted[k1] = tbolted;
                STabCPlate[k1] = cplate0;
                STabLeh[k1] = tLeh;
                STabts[k1] = tts;
            }
            v.SaveView();
        }
        mo = null; hd = null; v = null;
    }

    #region datas
    public List<int> STabID = new List<int>();
    public List<int> STabMatBolt = new List<int>();
    public List<int> STabMatPL = new List<int>();
    public List<int> STabMatWeld = new List<int>();
    public List<int> STabSide = new List<int>();
    public List<float> STabdb = new List<float>();
    public List<float> STabg = new List<float>();
    public List<float> STabp = new List<float>();
    public List<float> STaba = new List<float>();
    public List<int> STabn = new List<int>();
    public List<float> STabXe = new List<float>();
    public List<float> STabZe = new List<float>();
    public List<float> STabte = new List<float>();
    public List<float> STabev = new List<float>();
    public List<float> STabw0 = new List<float>();
    public List<int> STabBeam = new List<int>();
    public List<int> STabColumn = new List<int>();
    public List<int> STabEnd = new List<int>();
    public List<int> STabBolted = new List<int>();
    public List<int> STabCPlate = new List<int>();
    public List<float> STabLeh = new List<float>();
    public List<float> STabts = new List<float>();
    #endregion
}
