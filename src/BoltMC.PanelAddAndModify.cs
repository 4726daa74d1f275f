using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Panel, add, modify and drawing part of the bolted moment connection: an extended end plate on
// the W beam, bolted to the flange of the W column, with optional column stiffeners at the beam
// flanges and a web doubler plate. All parts are tagged "GBMC-<id>".
public partial class BoltMC : MonoBehaviour
{
    public GameObject BoltMCPanel;
    public Text txtMessage;
    public InputField inBMCUR;

    // bolts
    public InputField indb, ing, inp, inSu, inSi, inni, inSL;
    // end plate and welds
    public InputField inXe, inZe, inte, inW1, inW2;
    // stiffeners and doubler plate
    public InputField ints, inW3, inW4, intd;
    public Toggle ckSPL, ckDPL;

    public Text txtmdb, txtmg, txtmp, txtmSu, txtmSi, txtmSL, txtmXe, txtmZe, txtmte, txtmW1, txtmW2, txtmts, txtmW3, txtmW4, txtmtd;

    public Dropdown listMatBolt, listMatPL, listMatWeld, listBoltMCAct, listConnect;

    public int NBMCs = 0;
    public static int NBMCsL = 0;
    public int maxBMCID = 0;

    public string strReport0;

    void Start()
    {
        BoltMCPanel.SetActive(false);
        BoltMCPanel.transform.position = new Vector2(390, 390);
        indb.text = "22";
        ing.text = "100";
        inp.text = "80";
        inSu.text = "50";
        inSi.text = "50";
        inni.text = "1";
        inSL.text = "50";
        inXe.text = "250";
        inZe.text = "600";
        inte.text = "25";
        inW1.text = "10";
        inW2.text = "8";
        ints.text = "12";
        inW3.text = "6";
        inW4.text = "8";
        intd.text = "10";
        ckSPL.isOn = true;
        ckDPL.isOn = false;
        inBMCUR.text = "0";
        strReport0 = "";
    }

    public void ClickBoltMCPanel()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        // Opening clears the messages, refills the material lists and reads the selected
        // connection. Closing resets the connection list and returns the view to opMode 0.
        if (BoltMCPanel.activeSelf == false)
        {
            txtMessage.text = "";
            inBMCUR.text = "";
            BoltMCPanel.SetActive(true);
            PopListMat(listMatBolt);
            PopListMat(listMatPL);
            PopListMat(listMatWeld);
            ReadInfoSelBMC();
        }
        else
        {
            BoltMCPanel.SetActive(false);
            listConnect.value = 0;
            gv.opMode = 0;
        }
        gv = null;
    }

    // Option i stands for material i + 1.
    // The other connection panels written with this one fill their material lists through it too.
    public void PopListMat(Dropdown list0)
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        string[] matname = new string[gv.NMats];
        for (int i = 0; i < gv.NMats; i++)
        {
            matname[i] = (i + 1).ToString() + " - (" + gv.MatTag[i] + ")";
        }
        list0.ClearOptions();
        list0.AddOptions(new List<string>(matname));
    }

    /// <summary>
    /// Only the unit labels change here. Values already typed are not converted.
    /// </summary>
    public void SetUnit4()
    {
        string u = GameObject.Find("Main Camera").GetComponent<View>().isUnit ? "mm" : "in.";
        Text[] labels = { txtmdb, txtmg, txtmp, txtmSu, txtmSi, txtmSL, txtmXe, txtmZe, txtmte, txtmW1, txtmW2, txtmts, txtmW3, txtmW4, txtmtd };
        for (int i = 0; i < labels.Length; i++) labels[i].text = u;
    }

    public void Apply()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        if (gv.IsOutOfLimits())
        {
            txtMessage.text = "Not Applicable, Please purchase the license...";
            gv = null;
            return;
        }
        txtMessage.text = "";
        inBMCUR.text = "";
        strReport0 = "";
        // Action list: 0 = add (waits for the beam and column picks through opMode 22), 1 =
        // modify the selection, 2 = check to CSA S16.
        if (listBoltMCAct.value == 0)
        {
            gv.opMode = 22;
            gv.message0.text = "[Add Bolted Moment Connection] pick the W beam: ";
        }
        else if (listBoltMCAct.value == 1)
        {
            gv.message0.text = "Modify Selected Bolted Moment Connection";
            ModifyBMC();
        }
        else if (listBoltMCAct.value == 2)
        {
            BMCS16();
        }
        gv = null;
    }

    // Lengths are stored in mm; imperial input is in inches.
    float LenIn(InputField in0, View gv)
    {
        float f;
        float.TryParse(in0.text.ToString(), out f);
        if (!gv.isUnit) f *= 25.4f;
        return f;
    }

    /// <summary>
    /// mid1 is the W beam and mid2 the W column. The connection is stored and drawn only when the
    /// pair is new and passes CkBCInter.
    /// </summary>
    public void AddBoltedMC(int mid1, int mid2)
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        int End0, flange0, iDirecty, iDirectx;
        float Lb, Li1;
        if (!CkBCInter(mid1, mid2, out End0, out Lb, out Li1, out flange0, out iDirecty, out iDirectx))
        {
            txtMessage.text = "selected beam or column is not applicable";
            gv = null;
            return;
        }
        if (CheckExisitingBMC(mid1, mid2))
        {
            txtMessage.text = "Connection could not be added to the exisitng location";
            gv = null;
            return;
        }
        int ni;
        int.TryParse(inni.text.ToString(), out ni);

        // The BMC lists are parallel: each gets exactly one entry here.
        BMCMatBolt.Add(listMatBolt.value + 1);
        BMCMatPL.Add(listMatPL.value + 1);
        BMCMatWeld.Add(listMatWeld.value + 1);
        BMCdb.Add(LenIn(indb, gv));
        BMCg.Add(LenIn(ing, gv));
        BMCp.Add(LenIn(inp, gv));
        BMCSu.Add(LenIn(inSu, gv));
        BMCSi.Add(LenIn(inSi, gv));
        BMCni.Add(ni);
        BMCSL.Add(LenIn(inSL, gv));
        BMCXe.Add(LenIn(inXe, gv));
        BMCZe.Add(LenIn(inZe, gv));
        BMCte.Add(LenIn(inte, gv));
        BMCw1.Add(LenIn(inW1, gv));
        BMCw2.Add(LenIn(inW2, gv));
        BMCts.Add(LenIn(ints, gv));
        BMCw3.Add(LenIn(inW3, gv));
        BMCw4.Add(LenIn(inW4, gv));
        BMCtd.Add(LenIn(intd, gv));
        BMCBeam.Add(mid1);
        BMCColumn.Add(mid2);
        BMCEnd.Add(End0);
        BMCSPL.Add(ckSPL.isOn ? 1 : 0);
        BMCDPL.Add(ckDPL.isOn ? 1 : 0);
        maxBMCID++;
        BMCID.Add(maxBMCID);
        NBMCs++;
        NBMCsL++;

        AddBoltedMC0(BMCID.Count - 1, End0, Lb, flange0, iDirecty, "GBMC-" + maxBMCID.ToString(), true);
        gv.SaveView();
        gv = null;
    }

    /// <summary>
    /// Applies the panel values to every connection that owns a selected plate or structural bolt.
    /// Each one is rechecked, its parts are deleted, its settings replaced and its parts redrawn
    /// under the same tag.
    /// </summary>
    public void ModifyBMC()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        HideDelete hd = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        List<int> listSel = new List<int>();
        for (int i = 0; i < gv.SelMP.Count; i++)
        {
            int j = gv.MPID.IndexOf(gv.SelMP[i]);
            if (j + 1 > gv.NLockMiscPlates && gv.MiscPLOn[j] && gv.GMP[j].Contains("GBMC"))
                AddSelList(listSel, int.Parse(gv.GMP[j].Split('-')[1].Trim()));
        }
        for (int i = 0; i < gv.SelSB.Count; i++)
        {
            int j = gv.SBID.IndexOf(gv.SelSB[i]);
            if (j + 1 > gv.NLockSBolts && gv.SBOn[j] && gv.GSBolt[j].Contains("GBMC"))
                AddSelList(listSel, int.Parse(gv.GSBolt[j].Split('-')[1].Trim()));
        }
        if (listSel.Count <= 0)
        {
            hd = null;
            gv = null;
            return;
        }
        int ni;
        int.TryParse(inni.text.ToString(), out ni);
        for (int i = 0; i < listSel.Count; i++)
        {
            int k = BMCID.IndexOf(listSel[i]);
            int End0, flange0, iDirecty, iDirectx;
            float Lb, Li1;
            // A connection that no longer fits stops the batch; those already rebuilt stay rebuilt.
            if (!CkBCInter(BMCBeam[k], BMCColumn[k], out End0, out Lb, out Li1, out flange0, out iDirecty, out iDirectx))
            {
                txtMessage.text = "selected beam or column is not applicable";
                hd = null;
                gv = null;
                return;
            }
            string tag = "GBMC-" + BMCID[k].ToString();
            // Ids are collected first and deleted afterwards, because deleting shifts the lists.
            List<int> ls = new List<int>();
            for (int j = 0; j < gv.NHoles; j++)
                if (gv.HoleOn[j] && gv.GHole[j] == tag && j + 1 > gv.NLockHoles) ls.Add(gv.HoleID[j]);
            for (int j = 0; j < ls.Count; j++) hd.DeleteOneHole(ls[j]);
            ls.Clear();
            for (int j = 0; j < gv.NSBolts; j++)
                if (gv.SBOn[j] && gv.GSBolt[j] == tag && j + 1 > gv.NLockSBolts) ls.Add(gv.SBID[j]);
            for (int j = 0; j < ls.Count; j++) hd.DeleteOneStructBolt(ls[j]);
            ls.Clear();
            for (int j = 0; j < gv.NMiscPlates; j++)
                if (gv.MiscPLOn[j] && gv.GMP[j] == tag && j + 1 > gv.NLockMiscPlates) ls.Add(gv.MPID[j]);
            for (int j = 0; j < ls.Count; j++) hd.DeleteOneMiscPlate(ls[j]);

            BMCMatBolt[k] = listMatBolt.value + 1;
            BMCMatPL[k] = listMatPL.value + 1;
            BMCMatWeld[k] = listMatWeld.value + 1;
            BMCdb[k] = LenIn(indb, gv);
            BMCg[k] = LenIn(ing, gv);
            BMCp[k] = LenIn(inp, gv);
            BMCSu[k] = LenIn(inSu, gv);
            BMCSi[k] = LenIn(inSi, gv);
            BMCni[k] = ni;
            BMCSL[k] = LenIn(inSL, gv);
            BMCXe[k] = LenIn(inXe, gv);
            BMCZe[k] = LenIn(inZe, gv);
            BMCte[k] = LenIn(inte, gv);
            BMCw1[k] = LenIn(inW1, gv);
            BMCw2[k] = LenIn(inW2, gv);
            BMCts[k] = LenIn(ints, gv);
            BMCw3[k] = LenIn(inW3, gv);
            BMCw4[k] = LenIn(inW4, gv);
            BMCtd[k] = LenIn(intd, gv);
            BMCEnd[k] = End0;
            BMCSPL[k] = ckSPL.isOn ? 1 : 0;
            BMCDPL[k] = ckDPL.isOn ? 1 : 0;

            AddBoltedMC0(k, End0, Lb, flange0, iDirecty, tag, true);
        }
        gv.SaveView();
        hd = null;
        gv = null;
    }

    /// <summary>
    /// Draws connection k: trims the beam end to the column flange less the plate thickness, puts
    /// the end plate on the beam end, the holes and bolts through plate and column flange, and, when
    /// asked for, stiffener pairs at the beam flange levels and a doubler plate on the column web.
    /// Lb is where the beam line meets the column, measured from the column's left joint.
    /// </summary>
    public void AddBoltedMC0(int k, int end0, float Lb, int flange0, int iDirecty, string str1, bool blDraw)
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools aTs = GameObject.Find("Main Camera").GetComponent<AddTools>();
        DrawObject dw = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        int mid1 = BMCBeam[k];
        int mid2 = BMCColumn[k];
        int ib = gv.MemID.IndexOf(mid1);
        int ic = gv.MemID.IndexOf(mid2);

        float off = GetOffset(mid1, mid2, end0, BMCte[k]);
        if (end0 == 1) gv.LOff[ib] = off;
        else gv.ROff[ib] = off;
        GameObject.Find("Main Camera").GetComponent<GetPoints>().GetMXYZ(mid1);
        dw.DrawMember(mid1);
        dw.DrawGridline(mid1);

        // A location at or beyond the trimmed end puts the plate just outside that end.
        float loc = (end0 == 1) ? -gv.LOff[ib] : gv.MLen0[ib] + gv.ROff[ib];
        int ihType = aTs.AddMiscPLType(BMCMatPL[k], BMCXe[k], BMCZe[k], BMCte[k]);
        aTs.AddMiscPlate0(ihType, mid1, 1, loc, 0f, 0f, gv.MAngle[ib], 70,
            0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str1, blDraw);
        float dB = gv.ds[gv.MSection[ib] - 1].Value;
        float tB = gv.ts[gv.MSection[ib] - 1].Value;
        // maxMPID is the end plate just added; the holes are placed on it.
        AddBMCHoleBolt(mid2, BMCMatBolt[k], BMCdb[k], BMCg[k], BMCp[k], BMCSu[k], BMCSi[k], BMCni[k], BMCSL[k],
            flange0, dB, gv.maxMPID, str1, blDraw);

        // Level of the beam centre on the column, and half the distance between flange centres.
        float yb = Lb + iDirecty * gv.Eccy[ib];
        float hf = dB / 2f - tB / 2f;
        if (BMCSPL[k] > 0)
        {
            AddStiffeners0(mid2, BMCMatPL[k], BMCMatWeld[k], BMCts[k], yb + hf, BMCw3[k], BMCw4[k], 0, str1, blDraw);
            AddStiffeners0(mid2, BMCMatPL[k], BMCMatWeld[k], BMCts[k], yb - hf, BMCw3[k], BMCw4[k], 0, str1, blDraw);
        }
        if (BMCDPL[k] > 0)
        {
            // Doubler plate on the column web (direction 2: thickness across the web), as long as
            // the clear depth of the beam web and as wide as the column web clear of the fillets.
            int isc = gv.MSection[ic] - 1;
            float wc = gv.ws[isc].Value;
            int idType = aTs.AddMiscPLType(BMCMatPL[k], dB - 2f * tB, gv.ds[isc].Value - 2f * gv.Ks[isc], BMCtd[k]);
            aTs.AddMiscPlate0(idType, mid2, 2, yb, wc / 2f + BMCtd[k] / 2f, 0f, gv.MAngle[ic], 70,
                0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str1, blDraw);
        }
        dw = null;
        aTs = null;
        gv = null;
    }

    public void AddSelList(List<int> listSel, int id)
    {
        if (listSel.IndexOf(id) < 0) listSel.Add(id);
    }
}
