/*
 * Manages end-plate connection records, which are kept as parallel lists that share one position
 * per plate. ReadInfoSelEPL finds the end plate tied to the current selection on the Main Camera's
 * View and loads its stored values into the input dropdowns, toggle and text fields.
 * DeleteOneEndPL and CopyOneEndPL remove or append one position across every per-plate list, so
 * all lists keep the same length and order. EndPLReport hands strReport0 to Commons.HTMLReport and
 * posts a status message.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;


public partial class EndPL : MonoBehaviour {


    /// <summary>
    /// Returns the end-plate ID of the first qualifying selected item, or 0 if none qualifies.
    /// Selected misc plates are searched first, then bolts, then welds, and each later group is
    /// searched only while id is still 0.
    /// </summary>
    public int ReadInfoSelEPL()
    {
        View CamView = GameObject.Find("Main Camera").GetComponent<View>();

        string stmp = "";
        int id = 0;
        int tmpi;

        if (CamView.SelMP.Count > 0)
        {
            for (int ii = 0; ii < CamView.SelMP.Count; ii++)
            {

                tmpi = CamView.MPID.IndexOf(CamView.SelMP[ii]);
                // An item qualifies only if it is shown, its group tag contains "GEPL", and its
                // position lies past the locked count. For example, with NLockMiscPlates = 3,
                // indices 0 to 2 fail (tmpi + 1 ≤ 3) and index 3 passes.
                if (CamView.MiscPLOn[tmpi] == true && CamView.GMP[tmpi].Contains("GEPL") && tmpi + 1 > CamView.NLockMiscPlates)
                {
                    stmp = CamView.GMP[tmpi];
                    // The ID is the text after the first '-'. For example, "GEPL-12" splits into
                    // "GEPL" and "12", which parses to 12.
                    id = int.Parse(stmp.Split('-')[1].Trim());
                    break;

                }
            }
        }


        if (CamView.SelSB.Count > 0 && id == 0)
        {
            for (int ii = 0; ii < CamView.SelSB.Count; ii++)
            {
                tmpi = CamView.SBID.IndexOf(CamView.SelSB[ii]);
                if (CamView.SBOn[tmpi] == true && CamView.GSBolt[tmpi].Contains("GEPL") && tmpi + 1 > CamView.NLockSBolts)
                {
                    stmp = CamView.GSBolt[tmpi];
                    id = int.Parse(stmp.Split('-')[1].Trim());
                    break;
                }
            }
        }

        if (CamView.SelWeld.Count > 0 && id == 0)
        {
            for (int ii = 0; ii < CamView.SelWeld.Count; ii++)
            {
                tmpi = CamView.WeldID.IndexOf(CamView.SelWeld[ii]);
                if (CamView.WeldOn[tmpi] == true && CamView.GWeld[tmpi].Contains("GEPL") && tmpi + 1 > CamView.NLockWelds)
                {
                    stmp = CamView.GWeld[tmpi];
                    id = int.Parse(stmp.Split('-')[1].Trim());
                    break;
                }
            }
        }


        if (id > 0)
        {
            // Stored material numbers start at 1 and dropdown values start at 0, so each is
            // lowered by one.
            int i = EndPLID.IndexOf(id);
            /// set dropdown
		    listMatBolt.value = EndPLMatBolt[i] - 1;
		    listMatPL.value = EndPLMatPL[i] - 1;
            listMatWeld.value = EndPLMatWeld[i] - 1;
            
            if (EndPLBolted[i] == 0) { ckBolted.isOn = false; }
            else { ckBolted.isOn = true; }
            SetBolted();


            // When isUnit is false, values are divided by 25.4 (millimetres to inches) and rounded
            // to three decimals. For example, 20 / 25.4 = 0.78740, times 1000 gives 787.40, which
            // rounds to 787 and shows as 0.787.
            if  (CamView.isUnit) { stmp = EndPLdb[i].ToString(); }
            else { stmp = (Mathf.Round(EndPLdb[i] /25.4f*1000)/1000).ToString(); }
            indb.text = stmp;

            if (CamView.isUnit) { stmp = EndPLw1[i].ToString(); }
            else { stmp = (Mathf.Round(EndPLw1[i] / 25.4f * 1000) / 1000).ToString(); }
            inW1.text = stmp;


            if (CamView.isUnit) { stmp = EndPLg[i].ToString(); }
            else { stmp = (Mathf.Round(EndPLg[i] / 25.4f * 1000) / 1000).ToString(); }
            ing.text = stmp;

            if (CamView.isUnit) { stmp = EndPLp[i].ToString(); }
            else { stmp = (Mathf.Round(EndPLp[i] / 25.4f * 1000) / 1000).ToString(); }
            inp.text = stmp;

            // n is a count, so it is shown without unit conversion.
            stmp = EndPLn[i].ToString();
            inn.text = stmp;

            if (CamView.isUnit) { stmp = EndPLXe[i].ToString(); }
            else { stmp = (Mathf.Round(EndPLXe[i] / 25.4f * 1000) / 1000).ToString(); }
            inXe.text = stmp;
            

            if (CamView.isUnit) { stmp = EndPLZe[i].ToString(); }
            else { stmp = (Mathf.Round(EndPLZe[i] / 25.4f * 1000) / 1000).ToString(); }
            inZe.text = stmp;

            if (CamView.isUnit) { stmp = EndPLte[i].ToString(); }
            else { stmp = (Mathf.Round(EndPLte[i] / 25.4f * 1000) / 1000).ToString(); }
            inte.text = stmp;

            if (CamView.isUnit) { stmp = EndPLw1[i].ToString(); }
            else { stmp = (Mathf.Round(EndPLw1[i] / 25.4f * 1000) / 1000).ToString(); }
            inW1.text = stmp;

            if (CamView.isUnit) { stmp = EndPLev[i].ToString(); }
            else { stmp = (Mathf.Round(EndPLev[i] / 25.4f * 1000) / 1000).ToString(); }
            inPLEv.text = stmp;

            if (CamView.isUnit) { stmp = Ended[i].ToString(); }
            else { stmp = (Mathf.Round(Ended[i] / 25.4f * 1000) / 1000).ToString(); }
            ined.text = stmp;

        }


        return id;
    }


    /// <summary>
    /// Removes the same position from every per-plate list so the lists stay aligned. The id must
    /// exist: IndexOf returns -1 for an unknown id, and RemoveAt(-1) throws.
    /// </summary>
    public void DeleteOneEndPL(int id)
    {
        int i = EndPLID.IndexOf(id);

        EndPLID.RemoveAt(i);
        EndPLMatBolt.RemoveAt(i);
        EndPLMatPL.RemoveAt(i);
        EndPLMatWeld.RemoveAt(i);
        EndPLdb.RemoveAt(i);
        EndPLg.RemoveAt(i);
        EndPLp.RemoveAt(i);
        EndPLn.RemoveAt(i);
        EndPLXe.RemoveAt(i);
        EndPLZe.RemoveAt(i);
        EndPLte.RemoveAt(i);
        EndPLw1.RemoveAt(i);
        EndPLev.RemoveAt(i);
        Ended.RemoveAt(i);
        EndPLBeam.RemoveAt(i);
        EndPLColumn.RemoveAt(i);
        EndPLEnd.RemoveAt(i);
        EndPLBolted.RemoveAt(i);

        NEndPLs = NEndPLs - 1;
    }
    

    /// <summary>
    /// Appends a duplicate of the plate's values at the end of each list. The copy gets maxEndPLID
    /// + 1, so with maxEndPLID at 5 the copy is given ID 6.
    /// </summary>
    public void CopyOneEndPL(int id)
    {
        // Appending only adds to the end of each list, so position i still points at the source
        // plate while the values are copied.
        int i = EndPLID.IndexOf(id);
        EndPLMatBolt.Add(EndPLMatBolt[i]);
        EndPLMatPL.Add(EndPLMatPL[i]);
        EndPLMatWeld.Add(EndPLMatWeld[i]);
        EndPLdb.Add(EndPLdb[i]);
        EndPLg.Add(EndPLg[i]);
        EndPLp.Add(EndPLp[i]);
        EndPLn.Add(EndPLn[i]);
        EndPLXe.Add(EndPLXe[i]);
        EndPLZe.Add(EndPLZe[i]);
        EndPLte.Add(EndPLte[i]);
        EndPLw1.Add(EndPLw1[i]);
        EndPLev.Add(EndPLev[i]);
        Ended.Add(Ended[i]);
        EndPLBeam.Add(EndPLBeam[i]);
        EndPLColumn.Add(EndPLColumn[i]);
        EndPLEnd.Add(EndPLEnd[i]);
        EndPLBolted.Add(EndPLBolted[i]);

        maxEndPLID = maxEndPLID + 1;
        EndPLID.Add(maxEndPLID);

        NEndPLs = NEndPLs + 1;
        // The static NEndPLsL is raised along with the instance count NEndPLs.
        EndPL.NEndPLsL = EndPL.NEndPLsL + 1;

    }


    public void EndPLReport()
    {
        GameObject.Find("Main Camera").GetComponent<Commons>().HTMLReport(strReport0);

        // Tells the user where the generated report file is written.
        GameObject.Find("Main Camera").GetComponent<View>().message0.text = "review report file (Structur3D_Data_Report.html) in project folder ";
    }

}
