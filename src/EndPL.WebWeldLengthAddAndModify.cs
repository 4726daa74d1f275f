using UnityEngine;
using System.Collections.Generic;

public partial class EndPL : MonoBehaviour
{
    /// <summary>
    /// Weld length on the beam web that the end plate covers: the part of the plate (from PLEv to
    /// PLEv + PLLength below the beam top) left between the top cope copeTop and the bottom cope
    /// copeBottom. other is the web height between the copes. Returns false when no weld is left,
    /// the plate standing above the top flange.
    /// </summary>
    bool GetWeldLength(float depth, float copeTop, float copeBottom, float PLEv, float PLLength, out float weldLength, out float other)
    {
        other = depth - copeTop - copeBottom;
        weldLength = Mathf.Min(PLEv + PLLength, depth - copeBottom) - Mathf.Max(PLEv, copeTop);
        return weldLength > 0;
    }

    public void AddSelList(List<int> listSelEPL, int id)
    {
        if (!listSelEPL.Contains(id)) listSelEPL.Add(id);
    }

    /// <summary>
    /// Sets the beam end of mid1 against the support mid2 (trimmed by the plate thickness te when
    /// bolted, coped on a girder, sloped or skewed per XY), then draws the end plate Xe x Ze x te on
    /// the beam end (its top PLEv below the beam top) with n bolt rows at pitch p, ed below the plate
    /// top, in two lines g apart, bolted to the support (flange flange0 for type 1, else the web),
    /// and the weld W1 on both sides of the beam web. Unbolted: no plate, the web is welded to the
    /// support over its depth.
    /// </summary>
    public void AddEndPL0(int mid1, int mid2, int End0, int type, int flange0, int matPL, int matBolt, int bolted, string XY,
        float te, float Xe, float Ze, float db, float g, float p, float ed, int n, float Li, float PLEv, float W1, string str0, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        DrawObject dr = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        ModifyObject mo = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        int ib = v.MemID.IndexOf(mid1);
        int ic = v.MemID.IndexOf(mid2);
        float tp = (bolted > 0) ? te : 0f;
        // ClipAngle's offset leaves a 10 gap to the support face; the plate fills it instead
        float off = Mathf.Round(GameObject.Find("Main Camera").GetComponent<ClipAngle>().GetOffset(mid1, mid2, End0, type) + 10f - tp);
        float slope = 0, skew = 0;
        if (XY == "Y") slope = mo.SkewSlope(mid1, mid2, End0, "Y");
        if (XY == "X") skew = mo.SkewSlope(mid1, mid2, End0, "X");
        if (End0 == 1)
        {
            v.LOff[ib] = off;
            if (Mathf.Abs(slope) > View.zero0) v.LSlope[ib] = slope;
            v.LSkew[ib] = skew;
        }
        else
        {
            v.ROff[ib] = off;
            if (Mathf.Abs(slope) > View.zero0) v.RSlope[ib] = slope;
            v.RSkew[ib] = skew;
        }
        if (type == 3)
        {
            float c = tp + v.ws[v.MSection[ic] - 1].Value / 2;
            if (v.SType[v.MSection[ic] - 1] == "C") c = tp + v.ws[v.MSection[ic] - 1].Value;
            mo.Cope(mid1, mid2, End0, c, 10, skew);
        }
        gp.GetMXYZ(mid1);
        dr.DrawMember(mid1);
        dr.DrawGridline(mid1);

        float dc = v.ds[v.MSection[ib] - 1].Value;
        float tf = v.ts[v.MSection[ib] - 1].Value;
        int copeT = (End0 == 1) ? v.LCopeT[ib] : v.RCopeT[ib];
        int copeB = (End0 == 1) ? v.LCopeB[ib] : v.RCopeB[ib];
        float cT = (copeT > 0) ? v.CopeHt[copeT - 1] : tf;
        float cB = (copeB > 0) ? v.CopeHt[copeB - 1] : tf;
        float wl, wh, yTop = cT;
        if (bolted > 0)
        {
            // the plate sits outside the trimmed beam end (MiscDirect 1 snaps to the end)
            float loc = (End0 == 1) ? -v.LOff[ib] - te : Li + v.ROff[ib] + te;
            at.AddMiscPlate0(at.AddMiscPLType(matPL, Xe, Ze, te), mid1, 1, loc, 0, dc / 2 - PLEv - Ze / 2, v.MAngle[ib], 70, 0,
                slope, skew, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
            int idPL = v.maxMPID;
            int ht = at.AddHoleType(db + 2f, 0);
            int fw = (type == 1) ? flange0 : 1;
            Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
            BoltMC bm = GameObject.Find("Main Camera").GetComponent<BoltMC>();
            Vector3 P1, P2, a1, a2;
            float hx, hz;
            for (int i = 0; i < n; i++)
            {
                for (int k = -1; k <= 1; k += 2)
                {
                    at.AddHole0(ht, -idPL, 0, k * g / 2, Ze / 2 - ed - i * p, 0, str0, blDraw);
                    int ih = v.HoleID.IndexOf(v.maxHoleID);
                    a1 = v.HoleP1[ih]; a2 = v.HoleP2[ih];
                    cm.HoleProjectOnMember((a1 + a2) / 2, mid2, fw, out hx, out hz);
                    at.AddHole0(ht, mid2, fw, hx, hz, 0, str0, blDraw);
                    ih = v.HoleID.IndexOf(v.maxHoleID);
                    bm.GetBoltfrom2Holes(v.HoleP1[ih], v.HoleP2[ih], a1, a2, out P1, out P2);
                    at.AddStructBolt0(matBolt, P1.x, P1.y, P1.z, P2.x, P2.y, P2.z, db, 34, str0, blDraw);
                }
            }
            if (!GetWeldLength(dc, cT, cB, PLEv, Ze, out wl, out wh)) { v = null; return; }
            yTop = Mathf.Max(PLEv, cT);
        }
        else
        {
            wl = dc - cT - cB;
        }
        // weld line along the web centre at the beam end, double-sided
        int jl = v.JtID.IndexOf(v.LJoint[ib]), jr = v.JtID.IndexOf(v.RJoint[ib]);
        Vector3 PL = new Vector3(v.JX[jl], v.JY[jl], v.JZ[jl]), PR = new Vector3(v.JX[jr], v.JY[jr], v.JZ[jr]);
        Vector3 E = (End0 == 1) ? PL + (PL - PR).normalized * v.LOff[ib] : PR + (PR - PL).normalized * v.ROff[ib];
        Vector3 vx, vy, vz;
        gp.VxyzMember(mid1, out vx, out vy, out vz);
        E += vx * v.Eccx[ib] + vy * (v.Eccy[ib] + dc / 2 - yTop);
        Vector3 E2 = E - vy * wl;
        at.AddWeld0(E.x, E.y, E.z, E2.x, E2.y, E2.z, listMatWeld.value + 1, 0, W1, 90, 0, true, false, false, false, 140, str0, blDraw);
        mo = null; dr = null; gp = null; at = null; v = null;
    }

    /// <summary>
    /// Rebuilds every end plate connection owning a selected plate, bolt or weld with the panel
    /// values under the same "GEPL-id" tag; beam, support and ID are kept.
    /// </summary>
    public void ModifyEndPL()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        HideDelete hd = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        float db0, g0, p0, Xe0, Ze0, te0, W10, PLEv0, ed0;
        int n0;
        float.TryParse(indb.text, out db0);
        float.TryParse(ing.text, out g0);
        float.TryParse(inp.text, out p0);
        int.TryParse(inn.text, out n0);
        float.TryParse(inXe.text, out Xe0);
        float.TryParse(inZe.text, out Ze0);
        float.TryParse(inte.text, out te0);
        float.TryParse(inW1.text, out W10);
        float.TryParse(inPLEv.text, out PLEv0);
        float.TryParse(ined.text, out ed0);
        if (v.isUnit == false)
        {
            db0 *= 25.4f; g0 *= 25.4f; p0 *= 25.4f; Xe0 *= 25.4f; Ze0 *= 25.4f;
            te0 *= 25.4f; W10 *= 25.4f; PLEv0 *= 25.4f; ed0 *= 25.4f;
        }
        int fm = listMatPL.value + 1;
        int bm = listMatBolt.value + 1;
        int wm = listMatWeld.value + 1;
        int ckb = ckBolted.isOn ? 1 : 0;

        List<int> listSel = new List<int>();
        for (int i = 0; i < v.SelMP.Count; i++)
        {
            int k = v.MPID.IndexOf(v.SelMP[i]);
            if (k + 1 > v.NLockMiscPlates && v.MiscPLOn[k] && v.GMP[k].Contains("GEPL"))
                AddSelList(listSel, int.Parse(v.GMP[k].Split('-')[1].Trim()));
        }
        for (int i = 0; i < v.SelSB.Count; i++)
        {
            int k = v.SBID.IndexOf(v.SelSB[i]);
            if (k + 1 > v.NLockSBolts && v.SBOn[k] && v.GSBolt[k].Contains("GEPL"))
                AddSelList(listSel, int.Parse(v.GSBolt[k].Split('-')[1].Trim()));
        }
        for (int i = 0; i < v.SelWeld.Count; i++)
        {
            int k = v.WeldID.IndexOf(v.SelWeld[i]);
            if (k + 1 > v.NLockWelds && v.WeldOn[k] && v.GWeld[k].Contains("GEPL"))
                AddSelList(listSel, int.Parse(v.GWeld[k].Split('-')[1].Trim()));
        }
        if (listSel.Count > 0)
        {
            for (int j = 0; j < listSel.Count; j++)
            {
                int k2 = EndPLID.IndexOf(listSel[j]);
                int mid1 = EndPLBeam[k2], mid2 = EndPLColumn[k2];
                int End0, flange0, type;
                float Lb, Li;
                string XY;
                if (!CkBCInter(mid1, mid2, out End0, out Lb, out Li, out flange0, out type, out XY))
                {
                    txtMessage.text = "selected beam or column /girder is not applicable";
                    break;
                }
                string tag = "GEPL-" + EndPLID[k2].ToString();
                // ids are gathered first, since each delete shifts the lists being scanned
                List<int> ls = new List<int>();
                for (int i = 0; i < v.NHoles; i++)
                    if (v.HoleOn[i] && v.GHole[i].Trim() == tag && i + 1 > v.NLockHoles) ls.Add(v.HoleID[i]);
                foreach (int id in ls) hd.DeleteOneHole(id);
                ls.Clear();
                for (int i = 0; i < v.NSBolts; i++)
                    if (v.SBOn[i] && v.GSBolt[i].Trim() == tag && i + 1 > v.NLockSBolts) ls.Add(v.SBID[i]);
                foreach (int id in ls) hd.DeleteOneStructBolt(id);
                ls.Clear();
                for (int i = 0; i < v.NMiscPlates; i++)
                    if (v.MiscPLOn[i] && v.GMP[i].Trim() == tag && i + 1 > v.NLockMiscPlates) ls.Add(v.MPID[i]);
                foreach (int id in ls) hd.DeleteOneMiscPlate(id);
                ls.Clear();
                for (int i = 0; i < v.NWelds; i++)
                    if (v.WeldOn[i] && v.GWeld[i].Trim() == tag && i + 1 > v.NLockWelds) ls.Add(v.WeldID[i]);
                foreach (int id in ls) hd.DeleteOneWeld(id);

                AddEndPL0(mid1, mid2, End0, type, flange0, fm, bm, ckb, XY, te0, Xe0, Ze0, db0, g0, p0, ed0, n0, Li, PLEv0, W10, tag, true);
                EndPLMatBolt[k2] = bm;
                EndPLMatPL[k2] = fm;
                EndPLMatWeld[k2] = wm;
                EndPLdb[k2] = db0;
                EndPLg[k2] = g0;
                EndPLp[k2] = p0;
                EndPLn[k2] = n0;
                EndPLXe[k2] = Xe0;
                EndPLZe[k2] = Ze0;
                EndPLte[k2] = te0;
                EndPLw1[k2] = W10;
                EndPLev[k2] = PLEv0;
                Ended[k2] = ed0;
                EndPLBolted[k2] = ckb;
            }
            v.SaveView();
        }
        hd = null; v = null;
    }
}
