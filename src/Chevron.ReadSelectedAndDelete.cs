/*
 * Loads a stored chevron record into the form when a selected misc plate or bolt group belongs to
 * one, and deletes a record from the parallel lists that hold it. ReadInfoSelCVN gets the View
 * component on "Main Camera" and scans selected misc plates, then selected bolts, for a visible
 * entry whose group label contains "GCVN". It parses the record number after the first dash and
 * maps it to a row through CVNID. That row indexes every CVN list, so DeleteOneCVN removes the
 * same index from each list to keep them aligned.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour {

    // Read CVN info from database if selected
    public int ReadInfoSelCVN() {
        string txt;
        // info no from Misc plate
        View View = GameObject.Find("Main Camera").GetComponent<View>();
        txt = "";
        int infoNo = 0;
        int j;

        // Plates are searched first; the first qualifying selection wins because of the break
        // below.
        if (View.SelMP.Count > 0) {
            for (int i = 0; i < View.SelMP.Count; i++) {
                // SelMP holds plate IDs, not positions, so each ID is turned into its index j in
                // MPID before the parallel lists MiscPLOn and GMP are read.
                j = View.MPID.IndexOf(View.SelMP[i]);
                // j + 1 > NLockMiscPlates skips the first NLockMiscPlates entries: with
                // NLockMiscPlates = 3, index 2 gives 3 > 3 and is skipped, while index 3 passes.
                if (View.MiscPLOn[j] == true && View.GMP[j].Contains("GCVN") && j + 1 > View.NLockMiscPlates) {
                    txt = View.GMP[j];
                    // The record number is the text after the first '-', trimmed; a label such as
                    // "GCVN - 12" splits into "GCVN " and " 12 ", giving 12.
                    infoNo = int.Parse(txt.Split('-')[1].Trim());
                    break;
                }
            }
        }

        // bolts
        if (View.SelSB.Count > 0 && infoNo == 0) {
            for (int i = 0; i < View.SelSB.Count; i++) {
                // Same ID-to-index mapping as for plates, using SBID and skipping the first
                // NLockSBolts bolt entries.
                j = View.SBID.IndexOf(View.SelSB[i]);
                if (View.SBOn[j] == true && View.GSBolt[j].Contains("GCVN") && j + 1 > View.NLockSBolts) {
                    txt = View.GSBolt[j];
                    infoNo = int.Parse(txt.Split('-')[1].Trim());
                    break;
                }
            }
        }

        // infoNo stays 0 when nothing matched; then no field is touched and 0 is returned.
        if (infoNo > 0) {
            int i = CVNID.IndexOf(infoNo);

            // Stored material codes start at 1 while dropdown values start at 0, so code 2 selects
            // the second option (value 1).
            listMatBolt.value = CVNMatBolt[i] - 1;
            listMatPL.value = CVNMatPL[i] - 1;
            listMatWeld.value = CVNMatWeld[i] - 1;
            // Every flag list is treated as nonzero for checked and zero for unchecked.
            if (CVNEndPL[i] == 0) {
                ckEndPL.isOn = false;
            }
            else {
                ckEndPL.isOn = true;
            }
            if (CVNConPL1[i] == 0) {
                ckCPlate1.isOn = false;
            }
            else {
                ckCPlate1.isOn = true;
            }
            if (CVNConPL2[i] == 0) {
                ckCPlate2.isOn = false;
            }
            else {
                ckCPlate2.isOn = true;
            }
            if (CVNBolted1[i] == 0) {
                ckBolted1.isOn = false;
            }
            else {
                ckBolted1.isOn = true;
            }
            if (CVNBolted2[i] == 0) {
                ckBolted2.isOn = false;
            }
            else {
                ckBolted2.isOn = true;
            }
            // These run only after both bolted toggles have been set, so they act on the loaded
            // state rather than the previous one.
            SetBolted1();
            SetBolted2();

            if (CVNClaw1[i] == 0) {
                ckClaw1.isOn = false;
            }
            else {
                ckClaw1.isOn = true;
            }
            // Called after ckClaw1 is set, matching the order used for the bolted toggles.
            SetClawAngle1();

            if (CVNClaw2[i] == 0) {
                ckClaw2.isOn = false;
            }
            else {
                ckClaw2.isOn = true;
            }
            SetClawAngle2();

            // With isUnit set, the stored value is shown unchanged; otherwise it is divided by
            // 25.4 (millimetres to inches) and rounded to three decimals, so 100 becomes
            // 3.937007…, then 3937.007 × 1000-scale, rounded to 3937, shown as 3.937.
            if (View.isUnit) {
                txt = CVNtp[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNtp[i] / 25.4f * 1000) / 1000).ToString();
            }
            intp.text = txt;

            if (View.isUnit) {
                txt = CVNw0[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNw0[i] / 25.4f * 1000) / 1000).ToString();
            }
            inw0.text = txt;
            
            if (View.isUnit) {
                txt = CVNdb[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNdb[i] / 25.4f * 1000) / 1000).ToString();
            }
            indb.text = txt;

            if (View.isUnit) {
                txt = CVNg1[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNg1[i] / 25.4f * 1000) / 1000).ToString();
            }
            ing1.text = txt;

            if (View.isUnit) {
                txt = CVNp1[i].ToString();
            } 
            else {
                txt = (Mathf.Round(CVNp1[i] / 25.4f * 1000) / 1000).ToString();
            }
            inp1.text = txt;

            if (View.isUnit) {
                txt = CVNe1[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNe1[i] / 25.4f * 1000) / 1000).ToString();
            }
            ine1.text = txt;

            // Counts are never unit-converted, only lengths are.
            txt = CVNn1[i].ToString();
            inn1.text = txt;

            if (View.isUnit) {
                txt = CVNtc1[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNtc1[i] / 25.4f * 1000) / 1000).ToString();
            }
            intc1.text = txt;

            if (View.isUnit) {
                txt = CVNwc1[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNwc1[i] / 25.4f * 1000) / 1000).ToString();
            }
            inwc1.text = txt;

            if (View.isUnit) {
                txt = CVNg2[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNg2[i] / 25.4f * 1000) / 1000).ToString();
            }
            ing2.text = txt;

            if (View.isUnit) {
                txt = CVNp2[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNp2[i] / 25.4f * 1000) / 1000).ToString();
            }
            inp2.text = txt;

            if (View.isUnit) {
                txt = CVNe2[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNe2[i] / 25.4f * 1000) / 1000).ToString();
            }
            ine2.text = txt;
            
            txt = CVNn2[i].ToString();
            inn2.text = txt;

            if (View.isUnit) {
                txt = CVNg1c[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNg1c[i] / 25.4f * 1000) / 1000).ToString();
            }
            ing1c.text = txt;

            if (View.isUnit) {
                txt = CVNp1c[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNp1c[i] / 25.4f * 1000) / 1000).ToString();
            }
            inp1c.text = txt;

            txt = CVNn1c[i].ToString();
            inn1c.text = txt;

            // Claw section codes use the same 1-based to 0-based offset as the materials.
            listClawAngle1.value = CVNClawSection1[i] - 1;

            if (View.isUnit) {
                txt = CVNg2c[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNg2c[i] / 25.4f * 1000) / 1000).ToString();
            }
            ing2c.text = txt;

            if (View.isUnit) {
                txt = CVNp2c[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNp2c[i] / 25.4f * 1000) / 1000).ToString();
            }
            inp2c.text = txt;

            txt = CVNn2c[i].ToString();
            inn2c.text = txt;

            listClawAngle2.value = CVNClawSection2[i] - 1;
    
            if (View.isUnit) {
                txt = CVNtc2[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNtc2[i] / 25.4f * 1000) / 1000).ToString();
            }
            intc2.text = txt;

            if (View.isUnit) {
                txt = CVNwc2[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNwc2[i] / 25.4f * 1000) / 1000).ToString();
            }
            inwc2.text = txt;

            if (View.isUnit) {
                txt = CVNte[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNte[i] / 25.4f * 1000) / 1000).ToString();
            }
            inte.text = txt;

            if (View.isUnit) {
                txt = CVNwe[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNwe[i] / 25.4f * 1000) / 1000).ToString();
            }
            inwe.text = txt;

            if (View.isUnit) {
                txt = CVNg3[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNg3[i] / 25.4f * 1000) / 1000).ToString();
            }
            ing3.text = txt;

            if (View.isUnit) {
                txt = CVNp3[i].ToString();
            }
            else {
                txt = (Mathf.Round(CVNp3[i] / 25.4f * 1000) / 1000).ToString();
            }
            inp3.text = txt;

            txt = CVNn3[i].ToString();
            inn3.text = txt;

            // Unlike the other dropdowns, CVNHV is assigned without subtracting 1.
            listHV.value = CVNHV[i];
        }

        View = null;
        // Callers get the loaded record number, or 0 when no selection carried one.
        return infoNo;
    }

    /// <summary> Delete one selected CVN number when remove operse </summary>
    public void DeleteOneCVN(int id) {
        // id must exist in CVNID: IndexOf returns -1 otherwise, and RemoveAt(-1) throws
        // ArgumentOutOfRangeException before any list changes.
        int i = CVNID.IndexOf(id);

        // Each list is cut at the same index, including the bracing, end and beam lists that
        // ReadInfoSelCVN never reads, so they all stay row-aligned with CVNID.
        CVNID.RemoveAt(i);
        CVNMatBolt.RemoveAt(i);
        CVNMatWeld.RemoveAt(i);
        CVNMatPL.RemoveAt(i);
        CVNtp.RemoveAt(i);
        CVNw0.RemoveAt(i);
        CVNdb.RemoveAt(i);
        CVNg1.RemoveAt(i);
        CVNp1.RemoveAt(i);
        CVNe1.RemoveAt(i);
        CVNn1.RemoveAt(i);
        CVNConPL1.RemoveAt(i);
        CVNtc1.RemoveAt(i);
        CVNwc1.RemoveAt(i);
        CVNg2.RemoveAt(i);
        CVNp2.RemoveAt(i);
        CVNe2.RemoveAt(i);
        CVNn2.RemoveAt(i);
        CVNClaw1.RemoveAt(i);
        CVNClawSection1.RemoveAt(i);
        CVNg1c.RemoveAt(i);
        CVNp1c.RemoveAt(i);
        CVNn1c.RemoveAt(i);
        CVNClaw2.RemoveAt(i);
        CVNClawSection2.RemoveAt(i);
        CVNg2c.RemoveAt(i);
        CVNp2c.RemoveAt(i);
        CVNn2c.RemoveAt(i);
        CVNConPL2.RemoveAt(i);
        CVNtc2.RemoveAt(i);
        CVNwc2.RemoveAt(i);
        CVNEndPL.RemoveAt(i);
        CVNte.RemoveAt(i);
        CVNwe.RemoveAt(i);
        CVNg3.RemoveAt(i);
        CVNp3.RemoveAt(i);
        CVNn3.RemoveAt(i);
        CVNBracing1.RemoveAt(i);
        CVNEnd1.RemoveAt(i);
        CVNBracing2.RemoveAt(i);
        CVNEnd2.RemoveAt(i);
        CVNBeam3.RemoveAt(i);
        CVNHV.RemoveAt(i);        
        CVNBolted1.RemoveAt(i);
        CVNBolted2.RemoveAt(i);
        // The counter drops by one per deleted record, alongside the single row removed from each
        // list.
        NCVNs--;
    }


}
