/*
 * Reads, deletes and duplicates diagonal records that are stored as many parallel lists, where one
 * index addresses one diagonal in each list. ReadInfoSelDiag takes the current selection from the
 * View component on "Main Camera". It finds the first selected misc plate, or failing that the
 * first selected bolt, whose group string contains "GDIAG", and parses a diagonal ID from that
 * string. It maps the ID through DiagID to a list index and loads that record into the dropdowns,
 * toggles and input fields. DeleteOneDiag and CopyOneDiag remove or append the same set of lists
 * at one index so that the records stay aligned.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal : MonoBehaviour
{
    /// <summary>
    /// Adds id only when it is not already in the list, so the list stays free of duplicates and
    /// keeps insertion order. An empty list skips the scan and always gets id. Lookup is a linear
    /// scan.
    /// </summary>
    public void AddSelList(List<int> listSelDiag, int id)
    {
        bool found = false;
        if (listSelDiag.Count > 0)
        {
            for (int c = 0; c < listSelDiag.Count; c++)
            {
                if (listSelDiag[c] == id)
                {
                    found = true;
                    break;
                }
            }
        }
        if (!found)
        {
            listSelDiag.Add(id);
        }
    }

    /// <summary>
    /// Runs ReadInfoSelDiag for its effect on the controls and drops the returned diagonal ID.
    /// </summary>
    public void ReadInfoDiag0() 
    {
        ReadInfoSelDiag();
    }

    /// <summary>
    /// Returns the diagonal ID that was found, or 0 when no selected item belongs to a diagonal.
    /// </summary>
    public int ReadInfoSelDiag()
    {
        View script = GameObject.Find("Main Camera").GetComponent <View>();

        string ss = "";
        // DiagNumS stays 0 until a match is found, and the bolt search below tests that value.
        int DiagNumS = 0, ii;
        #region Read Diag number
        if (script.SelMP.Count > 0)
        {
            for (int i = 0; i < script.SelMP.Count; i++)
            {
                // ii is an index shared by MPID, MiscPLOn and GMP, which are read together as
                // parallel lists.
                ii = script.MPID.IndexOf(script.SelMP[i]);
                if (script.MiscPLOn[ii] == true)
                {
                    if (script.GMP[ii].Contains("GDIAG"))
                    {
                        // Skips the first NLockMiscPlates entries. With NLockMiscPlates = 3,
                        // indices 0 to 2 fail because ii + 1 ≤ 3, and index 3 passes.
                        if (ii + 1 > script.NLockMiscPlates)
                        {
                            ss = script.GMP[ii];
                            // Takes the text after the first hyphen as the ID. For example,
                            // "GDIAG-12" splits into "GDIAG" and "12", which parses to 12. A
                            // string with no hyphen or a non-numeric part throws here.
                            DiagNumS = int.Parse(ss.Split('-')[1].Trim());
                            // The first matching plate decides the diagonal, and any later
                            // selections are ignored.
                            break;
                        }
                    }
                }
            }
        }
        // Selected bolts are checked only when no plate gave an ID, using the same rules with the
        // bolt lists and NLockSBolts.
        if (script.SelSB.Count > 0 && DiagNumS == 0)
        {
            for (int i = 0; i < script.SelSB.Count; i++)
            {
                ii = script.SBID.IndexOf(script.SelSB[i]);
                if (script.SBOn[ii] == true)
                {
                    if (script.GSBolt[ii].Contains("GDIAG"))
                    {
                        if (ii + 1 > script.NLockSBolts)
                        {
                            ss = script.GSBolt[ii];
                            DiagNumS = int.Parse(ss.Split('-')[1].Trim());
                            break;
                        }
                    }
                }
            }
        }
        #endregion
        if(DiagNumS > 0)
        {
            // CurrentDiag indexes every Diag* list below for the same record.
            int CurrentDiag = DiagID.IndexOf(DiagNumS);
            // Stored material numbers are 1-based and dropdown values are 0-based. A stored 2
            // selects option index 1.
            listMatBolt.value = DiagMatBolt[CurrentDiag] - 1;
            listMatPL.value = DiagMatPL[CurrentDiag] - 1;
            listMatWeld.value = DiagMatWeld[CurrentDiag] - 1;

            // Any nonzero stored flag turns its toggle on, and 0 turns it off.
            if (DiagColEndPL[CurrentDiag] == 0) { ckColEndPL.isOn = false; } else { ckColEndPL.isOn = true; }
            if (DiagBmEndPL[CurrentDiag] == 0) { ckBmEndPL.isOn = false; } else { ckBmEndPL.isOn = true; }
            if (DiagConPL[CurrentDiag] == 0) { ckCPlate.isOn = false; } else { ckCPlate.isOn = true; }
            if (DiagFullL1[CurrentDiag] == 0) { ckFullL1.isOn = false; } else {ckFullL1.isOn = true; }
            if (DiagFullL2[CurrentDiag] == 0) { ckFullL2.isOn = false; } else {ckFullL2.isOn = true; }
            // SetBolted runs after the if/else on every load, so the controls that depend on it
            // follow the toggle state that was just set.
            if (DiagBolted[CurrentDiag] == 0) { ckBolted.isOn = false; } else { ckBolted.isOn = true;} SetBolted();
            if (DiagClaw[CurrentDiag] == 0) { ckClaw.isOn = false; } else { ckClaw.isOn = true; } SetClawAngle();

            // When isUnit is set, the stored value is shown as is. Otherwise it is divided by 25.4
            // and rounded to three decimals. For example, 20 gives 0.78740, then 787.40, which
            // rounds to 787 and shows as 0.787.
            if (script.isUnit) { ss = Diagtp[CurrentDiag].ToString(); } else { ss = (Mathf.Round(Diagtp[CurrentDiag] / 25.4f * 1000) / 1000).ToString(); }
            intp.text = ss;
            if (script.isUnit) { ss = Diagdb[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagdb[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            indb.text = ss;

            if (script.isUnit) { ss = Diagg0[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagg0[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            ing0.text = ss;
            if (script.isUnit) { ss = Diagp0[CurrentDiag].ToString(); } else { ss = (Mathf.Round(Diagp0[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inp0.text = ss;  
            if (script.isUnit) { ss = Diage0[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diage0[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            ine0.text = ss;              
            // The n values are counts and are shown without unit conversion.
            ss = Diagn0[CurrentDiag].ToString();
            inn0.text = ss;

            if (script.isUnit) { ss = Diagw0c[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagw0c[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inw0c.text = ss;
            if (script.isUnit) { ss = Diagte1[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagte1[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inte1.text = ss;
            if (script.isUnit) { ss = Diagwe1[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagwe1[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inwe1.text = ss;
            if (script.isUnit) { ss = Diagg1[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagg1[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            ing1.text = ss;
            if (script.isUnit) { ss = Diagp1[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagp1[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inp1.text = ss;
            ss = Diagn1[CurrentDiag].ToString();
            inn1.text = ss;

            if (script.isUnit) { ss = Diagw0b[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagw0b[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inw0b.text = ss;
            if (script.isUnit) { ss = Diagte2[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagte2[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inte2.text = ss;
            if (script.isUnit) { ss = Diagwe2[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagwe2[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inwe2.text = ss;
            if (script.isUnit) { ss = Diagg2[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagg2[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            ing2.text = ss;
            if (script.isUnit) { ss = Diagp2[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagp2[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inp2.text = ss;
            ss = Diagn2[CurrentDiag].ToString();
            inn2.text = ss;

            if (script.isUnit) { ss = Diagtc[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagtc[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            intc.text = ss;
            if (script.isUnit) { ss = Diagwc[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagwc[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inwc.text = ss;
            if (script.isUnit) { ss = Diagg3[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagg3[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            ing3.text = ss;
            if (script.isUnit) { ss = Diagp3[CurrentDiag].ToString(); } else { ss = ( Mathf.Round(Diagp3[CurrentDiag] / 25.4f * 1000)/ 1000).ToString(); }
            inp3.text = ss;
            ss = Diagn3[CurrentDiag].ToString();
            inn3.text = ss;
            // The claw section is also stored 1-based, like the materials.
            listClawAngle.value = DiagClawSection[CurrentDiag] - 1;
        }
        script = null;
        // When the result is 0, none of the controls above were changed.
        return DiagNumS;
    }

    public void DeleteOneDiag(int id)
    {
        // id must be present in DiagID. If it is not, IndexOf gives -1 and the first RemoveAt
        // throws before any list is changed.
        int diag = DiagID.IndexOf(id);
        // Removing the same index from each parallel list keeps the remaining records aligned, and
        // later records shift down by one.
        DiagID.RemoveAt(diag); DiagMatBolt.RemoveAt(diag); DiagMatWeld.RemoveAt(diag); DiagMatPL.RemoveAt(diag);
        Diagtp.RemoveAt(diag); Diagdb.RemoveAt(diag); Diagg0.RemoveAt(diag); Diagp0.RemoveAt(diag); Diage0.RemoveAt(diag); Diagn0.RemoveAt(diag); DiagColEndPL.RemoveAt(diag);
        Diagw0c.RemoveAt(diag); Diagte1.RemoveAt(diag); Diagwe1.RemoveAt(diag); Diagg1.RemoveAt(diag); Diagp1.RemoveAt(diag); Diagn1.RemoveAt(diag); DiagBmEndPL.RemoveAt(diag);
        Diagw0b.RemoveAt(diag); Diagte2.RemoveAt(diag); Diagwe2.RemoveAt(diag); Diagg2.RemoveAt(diag); Diagp2.RemoveAt(diag); Diagn2.RemoveAt(diag); DiagConPL.RemoveAt(diag);
        Diagtc.RemoveAt(diag); Diagwc.RemoveAt(diag); DiagClaw.RemoveAt(diag); DiagClawSection.RemoveAt(diag); Diagg3.RemoveAt(diag); Diagp3.RemoveAt(diag); Diagn3.RemoveAt(diag);
        DiagBracing.RemoveAt(diag); DiagEnd0.RemoveAt(diag); DiagColumn.RemoveAt(diag); DiagBeam.RemoveAt(diag); DiagEnd2.RemoveAt(diag); 
        DiagFullL1.RemoveAt(diag); DiagFullL2.RemoveAt(diag); DiagBolted.RemoveAt(diag);
        // Only the count drops, and maxDiagID is left unchanged here.
        NDiags--;
    }
    public void CopyOneDiag(int id)
    {
        // diag1 is taken before anything is appended. Appending at the end does not move it, so
        // every source read below comes from the original record.
        int diag1 = DiagID.IndexOf(id);
        //Add new values at the end
        DiagMatBolt.Add(DiagMatBolt[diag1]); DiagMatPL.Add(DiagMatPL[diag1]); DiagMatWeld.Add(DiagMatWeld[diag1]);
        Diagtp.Add(Diagtp[diag1]); Diagdb.Add(Diagdb[diag1]); Diagg0.Add(Diagg0[diag1]); Diagp0.Add(Diagp0[diag1]); Diage0.Add(Diage0[diag1]); Diagn0.Add(Diagn0[diag1]);
        DiagColEndPL.Add(DiagColEndPL[diag1]); Diagw0c.Add(Diagw0c[diag1]); Diagte1.Add(Diagte1[diag1]); Diagwe1.Add(Diagwe1[diag1]); Diagg1.Add(Diagg1[diag1]);
        Diagp1.Add(Diagp1[diag1]); Diagn1.Add(Diagn1[diag1]); DiagBmEndPL.Add(DiagBmEndPL[diag1]);
        Diagw0b.Add(Diagw0b[diag1]); Diagte2.Add(Diagte2[diag1]); Diagwe2.Add(Diagwe2[diag1]); Diagg2.Add(Diagg2[diag1]); Diagp2.Add(Diagp2[diag1]); Diagn2.Add(Diagn2[diag1]);
        DiagConPL.Add(DiagConPL[diag1]); Diagtc.Add(Diagtc[diag1]); Diagwc.Add(Diagwc[diag1]); DiagClaw.Add(DiagClaw[diag1]); DiagClawSection.Add(DiagClawSection[diag1]);
        Diagg3.Add(Diagg3[diag1]); Diagp3.Add(Diagp3[diag1]); Diagn3.Add(Diagn3[diag1]);
        DiagBracing.Add(DiagBracing[diag1]); DiagEnd0.Add(DiagEnd0[diag1]); DiagColumn.Add(DiagColumn[diag1]); DiagBeam.Add(DiagBeam[diag1]); DiagEnd2.Add(DiagEnd2[diag1]);
        DiagFullL1.Add(DiagFullL1[diag1]); DiagFullL2.Add(DiagFullL2[diag1]); DiagBolted.Add(DiagBolted[diag1]);
        // The copy gets an ID one above the previous maximum. For example, maxDiagID 7 gives the
        // new record ID 8.
        maxDiagID++;
        // DiagID is appended last, so its new entry sits at the same end index as the values
        // copied above.
        DiagID.Add(maxDiagID);
        NDiags++;
        // Both counters go up by one for the new record.
        NDiagsL++;
    }
}
