/*
 * Adds and edits gusset connections that join a bracing member to a column and, when one is given,
 * to a beam. Each public method reads the same set of UI fields and converts inch input to
 * millimetres when View.isUnit is false. It then asks CkBCBInter whether the connection fits and
 * writes the bracing member's cope offset, block values and eccentricity into the View component.
 * After that it redraws the member and calls AddDiagonal0 to build the parts under a "GDIAG-<id>"
 * tag. AddDiagonal appends one entry to every Diag* list, while ModifyDiagonal finds the diagonals
 * behind the selected plates and bolts, deletes their tagged holes, bolts and plates, rebuilds
 * them and overwrites the same list index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal : MonoBehaviour
{
    /// <summary>
    /// Creates one diagonal connection with mid0 as the bracing member, mid1 as the column and mid2
    /// as the beam, as they are stored in DiagBracing, DiagColumn and DiagBeam. On any failed check
    /// it returns before any Diag* list is touched.
    /// </summary>
    public void AddDiagonal(int mid0, int mid1, int mid2)
    {
        View View3d;
        // The View component on "Main Camera" holds the member tables. nid is the bracing's
        // position in MemID and is the index used below for SType, MSection, LOff, ROff, the block
        // arrays and the eccentricity arrays.
        View3d = GameObject.Find("Main Camera").GetComponent<View>();
        int nid;
        nid = View3d.MemID.IndexOf(mid0);

        // With a negative beam ID the beam end plate checkbox is cleared and SetBmEndPL is called
        // first. Because of that, the ckBmEndPL read further down gives bmEndPL = 0.
        if (mid2 < 0)
        {
            ckBmEndPL.isOn = false;
            SetBmEndPL();
        }

        float tp;
        // TryParse leaves the out value at 0 when a field is blank or not a number, so an empty
        // input becomes 0 and does not throw.
        float.TryParse(intp.text.ToString(), out tp);
        float db;
        float.TryParse(indb.text.ToString(), out db);
        int n0;
        int.TryParse(inn0.text.ToString(), out n0);
        float w0c;
        float.TryParse(inw0c.text.ToString(), out w0c);

        float g0;
        float.TryParse(ing0.text.ToString(), out g0);
        float p0;
        float.TryParse(inp0.text.ToString(), out p0);
        float e0;
        float.TryParse(ine0.text.ToString(), out e0);

        float te2;
        float.TryParse(inte2.text.ToString(), out te2);
        float we2;
        float.TryParse(inwe2.text.ToString(), out we2);
        int n2;
        int.TryParse(inn2.text.ToString(), out n2);
        float g2;
        float.TryParse(ing2.text.ToString(), out g2);
        float p2;
        float.TryParse(inp2.text.ToString(), out p2);

        float te1;
        float.TryParse(inte1.text.ToString(), out te1);
        float we1;
        float.TryParse(inwe1.text.ToString(), out we1);
        int n1;
        int.TryParse(inn1.text.ToString(), out n1);
        float w0b;
        float.TryParse(inw0b.text.ToString(), out w0b);
        float g1;
        float.TryParse(ing1.text.ToString(), out g1);
        float p1;
        float.TryParse(inp1.text.ToString(), out p1);

        float g3;
        float.TryParse(ing3.text.ToString(), out g3);
        float p3;
        float.TryParse(inp3.text.ToString(), out p3);
        int n3;
        int.TryParse(inn3.text.ToString(), out n3);
        float tc;
        float.TryParse(intc.text.ToString(), out tc);
        float wc;
        float.TryParse(inwc.text.ToString(), out wc);

        // When isUnit is false, every length read above is taken as inches and scaled to
        // millimetres, e.g. a 0.75 plate thickness becomes 19.05. The bolt counts n0 to n3 and the
        // material indices are not scaled.
        if (View3d.isUnit == false)
        {
            tp = tp * 25.4f;
            db = db * 25.4f;
            g0 = g0 * 25.4f;
            p0 = p0 * 25.4f;
            e0 = e0 * 25.4f;
            w0c = w0c * 25.4f;
            te1 = te1 * 25.4f;
            we1 = we1 * 25.4f;
            g1 = g1 * 25.4f;
            p1 = p1 * 25.4f;
            w0b = w0b * 25.4f;
            te2 = te2 * 25.4f;
            we2 = we2 * 25.4f;
            g2 = g2 * 25.4f;
            p2 = p2 * 25.4f;
            g3 = g3 * 25.4f;
            p3 = p3 * 25.4f;
            tc = tc * 25.4f;
            wc = wc * 25.4f;
        }

        // Dropdown values are zero-based but are stored one-based, so the first material in each
        // list is saved as 1.
        int matBolt = listMatBolt.value + 1;
        int matPL = listMatPL.value + 1;
        int matWeld = listMatWeld.value + 1;

        // The checkboxes become 0/1 integers because CkBCBInter, AddDiagonal0 and the Diag* lists
        // all take ints for these flags.
        int colEndPL = 0;
        if (ckColEndPL.isOn) colEndPL = 1;
        int bmEndPL = 0;
        if (ckBmEndPL.isOn) bmEndPL = 1;
        int conPL = 0;
        if (ckCPlate.isOn) conPL = 1;

        int lapL1 = 0;
        if (ckFullL1.isOn) lapL1 = 1;
        int lapL2 = 0;
        if (ckFullL2.isOn) lapL2 = 1;

        int bolted = 0;
        if (ckBolted.isOn) bolted = 1;

        int isClaw = 0;
        if (ckClaw.isOn) isClaw = 1;
        // clawAngle is stored one-based even when the claw option is off, so DiagClawSection
        // always gets a value.
        int clawAngle = listClawAngle.value + 1;

        //Check if Bracing is HSS
        if (View3d.SType[View3d.MSection[nid] - 1] == "HSS" && bolted > 0)
        {
            // The method stops before any list or member change: a bolted gusset connection is
            // refused for an HSS bracing. MSection holds one-based section numbers, which is why
            // SType is indexed with MSection - 1.
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            View3d = null;
            return;
        }

        //variable declaration for checking interference
        float ecc = 0.0f;
        // ecc and CWOff are filled by CkBCBInter through its out parameters. CWOff is then the
        // base to which the wide-flange cope length is added below.
        float CWOff = 0.0f;

        int end0;
        int end2;
        Vector3 n0Pos;
        Vector3 c0, c1, c2;
        float angle;
        string oriMem;
        string oriGu;
        string AxisEcc;
        int colI0, colI1, colI2;
        int bm1I0, bm1I1, bm2I0;
        float colF0, colF1, colF2, colF3;
        float bm1F0, bm1F1;
        float bm2F0, bm2F1, bm2F2;
        float clawF0, clawF1;
        float braceF0, braceF1;
        int immn0 = 0;
        int immn2 = 0;
        // This array is replaced by the out argument of CkBCBInter. Its 17 entries only matter as
        // a default.
        Vector3[] BracingPipePos = new Vector3[17];

        //check interference and connection is possible
        if (!CkBCBInter(mid0, mid1, mid2, colEndPL, bmEndPL, conPL, lapL1, lapL2,
            bolted, tp, g0, p0, e0, n0, te1, te2, p1, n1, p2, n2,
            isClaw, clawAngle, g3, p3, n3, out n0Pos, out end0, out angle, out oriMem, out ecc, out CWOff, out BracingPipePos,
            out colI0, out colI1, out colI2, out oriGu, out bm1I0, out bm1I1, out bm1F0, out bm1F1,
            out end2, out AxisEcc, out bm2I0, out bm2F0, out bm2F2, out bm2F1, out colF3,
            out clawF0, out clawF1, out colF0, out colF1, out colF2, out braceF0, out braceF1,
            out immn0, out immn2, out c0, out c1, out c2))
        {
            // A false result means CkBCBInter found the connection not possible. Nothing in the
            // Diag* lists or the View member arrays has changed yet, so returning leaves the model
            // as it was.
            View3d = null;
            return;
        }
        else
        {
            // Runs only after the geometry check passes. It refuses a diagonal that
            // CheckExisitingDiag reports for the same bracing, column and beam, using the alert
            // panel rather than txtMessage.
            if (CheckExisitingDiag(mid0, mid1, mid2))
            {
                View3d.txtAlert.text = "Connection could not be added to the exisitng one";
                View3d.AlertPanel.SetActive(true);
                View3d = null;
                return;
            }

            // Every Diag* list gets exactly one entry here, in the same call. Index p is therefore
            // the same diagonal in all of them, and ModifyDiagonal relies on this when it reaches
            // all lists through DiagID.IndexOf.
            DiagMatBolt.Add(matBolt);
            DiagMatPL.Add(matPL);
            DiagMatWeld.Add(matWeld);

            Diagtp.Add(tp);
            Diagdb.Add(db);
            Diagg0.Add(g0);
            Diagp0.Add(p0);
            Diage0.Add(e0);
            Diagn0.Add(n0);
            DiagColEndPL.Add(colEndPL);
            Diagw0c.Add(w0c);

            Diagte1.Add(te1);
            Diagwe1.Add(we1);
            Diagg1.Add(g1);
            Diagp1.Add(p1);
            Diagn1.Add(n1);
            DiagBmEndPL.Add(bmEndPL);
            Diagw0b.Add(w0b);
            Diagte2.Add(te2);
            Diagwe2.Add(we2);
            Diagg2.Add(g2);
            Diagp2.Add(p2);
            Diagn2.Add(n2);

            DiagConPL.Add(conPL);
            Diagtc.Add(tc);
            Diagwc.Add(wc);

            DiagClaw.Add(isClaw);
            DiagClawSection.Add(clawAngle);
            Diagg3.Add(g3);
            Diagp3.Add(p3);
            Diagn3.Add(n3);

            DiagBracing.Add(mid0);
            DiagEnd0.Add(end0);
            DiagColumn.Add(mid1);
            DiagBeam.Add(mid2);
            DiagEnd2.Add(end2);

            DiagFullL1.Add(lapL1);
            DiagFullL2.Add(lapL2);

            DiagBolted.Add(bolted);

            // The new ID is maxDiagID plus one, not NDiags. For example, with maxDiagID at 4 the
            // diagonal gets ID 5 and its parts are tagged "GDIAG-5".
            maxDiagID++;
            DiagID.Add(maxDiagID);
            NDiags++;

            NDiagsL++;

            //web cope
            if (View3d.SType[View3d.MSection[nid] - 1] == "W") //cope if bracing is wide flange
            {
                // Wide-flange bracing is coped back to clear the connection. For a bolted claw the
                // added length is 2*e0 + (n3-1)*p3 + 10; with e0 = 40, n3 = 3 and p3 = 75 that is
                // 80 + 150 + 10 = 240. A welded claw adds p3 + 10.
                if (isClaw > 0)
                {
                    if (bolted > 0)
                        CWOff += (2.0f * e0 + (n3 - 1) * p3 + 10.0f);
                    else
                        CWOff += (p3 + 10.0f);
                }
                else
                {
                    // A connection plate adds the bolt-group length of the n0 row only when oriMem
                    // is "X". Every other non-claw case adds a flat 10.
                    if (isClaw < 1 && conPL > 0 && oriMem == "X") //connection plate
                    {
                        if (bolted > 0) //bolt connection
                            CWOff += (2.0f * e0 + (n0 - 1) * p0 + 10.0f);
                        else //welded connection
                            CWOff += (p0 + 10.0f);
                    }
                    else
                        CWOff += 10.0f;
                }
                // end0 == 1 picks the left end of the member and any other value the right end.
                // The offset is stored negated and rounded to a whole number, so a CWOff of 239.6
                // is stored as -240.
                if (end0 == 1) //if connected to left
                {
                    View3d.LOff[nid] = -Mathf.Round(CWOff);
                }
                else //right
                {
                    View3d.ROff[nid] = -Mathf.Round(CWOff);
                }
            }
            else
            {
                // Sections other than W get the CWOff returned by CkBCBInter with nothing added.
                if (end0 == 1) //if connected to left
                {
                    View3d.LOff[nid] = -Mathf.Round(CWOff);
                }
                else //right
                {
                    View3d.ROff[nid] = -Mathf.Round(CWOff);
                }
            }

            // For wide-flange bracing without a connection plate or claw, a block is set on the
            // positive side. Its length is the n0 bolt-group length, or p0 + 10 when welded, and
            // its second size is half the difference of the section's bs and ws values. Both are
            // rounded before iExistCope turns them into the stored integer.
            if (View3d.SType[View3d.MSection[nid] - 1] == "W" && conPL < 1 && isClaw < 1)
            {
                ModifyObject ModP = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
                float CheckOff = 2.0f * e0 + (n0 - 1) * p0 + 10.0f;
                if (bolted < 1)
                    CheckOff = p0 + 10.0f;
                float CheckOff1 = (View3d.bs[View3d.MSection[nid] - 1].Value - View3d.ws[View3d.MSection[nid] - 1].Value) / 2.0f;
                int CheckEdge = ModP.iExistCope(Mathf.Round(CheckOff), Mathf.Round(CheckOff1));
                if (end0 == 1)
                {
                    //for flange
                    View3d.LBlockP[nid] = CheckEdge;
                }
                else
                {
                    View3d.RBlockP[nid] = CheckEdge;
                }
            }


            // HSS bracing gets a block sized from p0 and the plate thickness tp. oriMem "X" writes
            // the N block of that end and any other orientation writes the P block.
            if (View3d.SType[View3d.MSection[nid] - 1] == "HSS")
            {
                ModifyObject ModP = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
                int CheckEdge = ModP.iExistCope(Mathf.Round(p0), Mathf.Round(tp));
                if (end0 == 1) //if connected to left
                {
                    if (oriMem == "X")
                        View3d.LBlockN[nid] = CheckEdge;
                    else
                        View3d.LBlockP[nid] = CheckEdge;
                }
                else //right
                {
                    if (oriMem == "X")
                        View3d.RBlockN[nid] = CheckEdge;
                    else
                        View3d.RBlockP[nid] = CheckEdge;
                }
            }

            //Eccentricity X or Y
            if (oriMem == "X")
            {
                // The eccentricity is stored negated on the axis named by oriMem. Any value other
                // than "X" goes to Eccy.
                View3d.Eccx[nid] = -ecc;
            }
            else
            {
                View3d.Eccy[nid] = -ecc;
            }

            DrawObject Draw;
            GetPoints GetP;
            Draw = GameObject.Find("Main Camera").GetComponent<DrawObject>();
            GetP = GameObject.Find("Main Camera").GetComponent<GetPoints>();
            // These calls run only after the offset, block and eccentricity writes above, so the
            // bracing is recomputed and redrawn from the new values.
            GetP.GetMXYZ(mid0);
            Draw.DrawMember(mid0);
            Draw.DrawGridline(mid0);

            // Builds the gusset parts from the inputs and the CkBCBInter outputs. The "GDIAG-<id>"
            // tag given here is the string ModifyDiagonal later matches to find and delete these
            // same parts.
            AddDiagonal0(mid0, mid1, mid2, end0, end2, conPL, colEndPL, bmEndPL, bolted,
                tp, n0Pos, oriMem, db, g0, p0, e0, n0, colI0, colI1, colI2, colF0, colF1, colF2, colF3,
                c0, c1, c2, oriGu, g1, p1, n1, bm1I0, bm1I1, bm1F0, te1, we1, bm1F1, immn0,
                AxisEcc, g2, p2, n2, bm2I0, bm2F0, te2, we2, bm2F1, bm2F2, isClaw, clawAngle,
                g3, p3, n3, clawF0, clawF1, tc, wc, BracingPipePos, braceF0, braceF1,
                matBolt, matPL, "GDIAG-" + maxDiagID.ToString(), true);
            // Saved once, after the lists, member values and parts are all in place.
            View3d.SaveView();
        }
        View3d = null;
    }

    /// <summary>
    /// Applies the current UI values to every diagonal that has a selected plate or bolt, then
    /// saves once at the end. It takes no arguments; the targets come only from the View selection
    /// lists SelMP and SelSB.
    /// </summary>
    public void ModifyDiagonal()
    {
        View View3d;
        View3d = GameObject.Find("Main Camera").GetComponent<View>();
        HideDelete HD;
        HD = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        DrawObject Draw;
        ModifyObject ModP;
        GetPoints GetP;
        Draw = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        ModP = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        GetP = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        // The parsing and inch-to-millimetre conversion match AddDiagonal, so a diagonal edited
        // here is stored in the same units as a newly added one.
        float tp;
        float.TryParse(intp.text.ToString(), out tp);
        float db;
        float.TryParse(indb.text.ToString(), out db);
        int n0;
        int.TryParse(inn0.text.ToString(), out n0);
        float w0c;
        float.TryParse(inw0c.text.ToString(), out w0c);

        float g0;
        float.TryParse(ing0.text.ToString(), out g0);
        float p0;
        float.TryParse(inp0.text.ToString(), out p0);
        float e0;
        float.TryParse(ine0.text.ToString(), out e0);

        float te2;
        float.TryParse(inte2.text.ToString(), out te2);
        float we2;
        float.TryParse(inwe2.text.ToString(), out we2);
        int n2;
        int.TryParse(inn2.text.ToString(), out n2);
        float g2;
        float.TryParse(ing2.text.ToString(), out g2);
        float p2;
        float.TryParse(inp2.text.ToString(), out p2);

        float te1;
        float.TryParse(inte1.text.ToString(), out te1);
        float we1;
        float.TryParse(inwe1.text.ToString(), out we1);
        int n1;
        int.TryParse(inn1.text.ToString(), out n1);
        float w0b;
        float.TryParse(inw0b.text.ToString(), out w0b);
        float g1;
        float.TryParse(ing1.text.ToString(), out g1);
        float p1;
        float.TryParse(inp1.text.ToString(), out p1);

        float g3;
        float.TryParse(ing3.text.ToString(), out g3);
        float p3;
        float.TryParse(inp3.text.ToString(), out p3);
        int n3;
        int.TryParse(inn3.text.ToString(), out n3);
        float tc;
        float.TryParse(intc.text.ToString(), out tc);
        float wc;
        float.TryParse(inwc.text.ToString(), out wc);

        if (View3d.isUnit == false)
        {
            tp = tp * 25.4f;
            db = db * 25.4f;
            g0 = g0 * 25.4f;
            p0 = p0 * 25.4f;
            e0 = e0 * 25.4f;
            w0c = w0c * 25.4f;
            te1 = te1 * 25.4f;
            we1 = we1 * 25.4f;
            g1 = g1 * 25.4f;
            p1 = p1 * 25.4f;
            w0b = w0b * 25.4f;
            te2 = te2 * 25.4f;
            we2 = we2 * 25.4f;
            g2 = g2 * 25.4f;
            p2 = p2 * 25.4f;
            g3 = g3 * 25.4f;
            p3 = p3 * 25.4f;
            wc = wc * 25.4f;
            tc = tc * 25.4f;
        }

        // Material indices and flags are built exactly as in AddDiagonal, because they overwrite
        // the same stored fields.
        int matBolt = listMatBolt.value + 1;
        int matPL = listMatPL.value + 1;
        int matWeld = listMatWeld.value + 1;

        int colEndPL = 0;
        if (ckColEndPL.isOn) colEndPL = 1;
        int bmEndPL = 0;
        if (ckBmEndPL.isOn) bmEndPL = 1;
        int conPL = 0;
        if (ckCPlate.isOn) conPL = 1;

        int lapL1 = 0;
        if (ckFullL1.isOn) lapL1 = 1;
        int lapL2 = 0;
        if (ckFullL2.isOn) lapL2 = 1;

        int bolted = 0;
        if (ckBolted.isOn) bolted = 1;

        int isClaw = 0;
        if (ckClaw.isOn) isClaw = 1;
        int clawAngle = listClawAngle.value + 1;

        //find diagonal object
        List<int> ModDList = new List<int>();
        // ModDList collects diagonal IDs, not part IDs, through AddSelList.
        ModDList.Clear();
        if (View3d.SelMP.Count > 0)
        {
            for (int i = 0; i < View3d.SelMP.Count; i++)
            {
                int nnid = View3d.SelMP[i];
                int nid = View3d.MPID.IndexOf(nnid);
                // Skips the first NLockMiscPlates plates, which are locked, and any plate that is
                // switched off or whose group has no "GDIAG". The diagonal ID is the text after
                // the first '-', so "GDIAG-7" gives 7.
                if (nid + 1 > View3d.NLockMiscPlates && View3d.MiscPLOn[nid] == true && View3d.GMP[nid].Contains("GDIAG") == true)
                {
                    nnid = int.Parse(View3d.GMP[nid].Split('-')[1].Trim());
                    AddSelList(ModDList, nnid);
                }
            }
        }

        if (View3d.SelSB.Count > 0)
        {
            for (int i = 0; i < View3d.SelSB.Count; i++)
            {
                // The bolt's own index k is compared with NLockSBolts, so locked bolts are skipped
                // in the same way locked plates are.
                int k = View3d.SBID.IndexOf(View3d.SelSB[i]);
                if (k + 1 > View3d.NLockSBolts && View3d.SBOn[k] == true && View3d.GSBolt[k].Contains("GDIAG") == true)
                {
                    // Parsed in the same way as the plate tag, taking the number after the first
                    // '-'.
                    int nnid = int.Parse(View3d.GSBolt[k].Split('-')[1].Trim());
                    AddSelList(ModDList, nnid);
                }
            }
        }

        // delete selected diagonals & update
        if (ModDList.Count > 0)
        {
            // Each diagonal is checked, torn down and rebuilt before the next one starts. An early
            // return therefore keeps the changes already made to earlier diagonals but skips the
            // final SaveView.
            for(int i = 0; i < ModDList.Count; i++)
            {
                //Find Dlist id                
                int k = ModDList[i];
                // p indexes all the Diag* lists. The bracing, column and beam come from the stored
                // diagonal, so an edit cannot move a connection to other members.
                int p = DiagID.IndexOf(k);
                int mid0 = DiagBracing[p];
                int mid1 = DiagColumn[p];
                int mid2 = DiagBeam[p];

                int nid = View3d.MemID.IndexOf(mid0);

                //Check if Bracing is HSS
                if (View3d.SType[View3d.MSection[nid] - 1] == "HSS" && bolted > 0)
                {
                    // The same HSS rule as in AddDiagonal, but here it ends the whole method,
                    // including any remaining selected diagonals.
                    txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
                    GetP = null;
                    Draw = null;
                    ModP = null;
                    HD = null;
                    View3d = null;
                    return;
                }
                float ecc = 0.0f;
                float CWOff = 0.0f;
                int end0;
                int end2;
                Vector3 n0Pos;
                Vector3 c0, c1, c2;
                float angle;
                string oriMem;
                string oriGu;
                string AxisEcc;
                int colI0, colI1, colI2;
                int bm1I0, bm1I1, bm2I0;
                float colF0, colF1, colF2, colF3;
                float bm1F0, bm1F1;
                float bm2F0, bm2F1, bm2F2;
                float clawF0, clawF1;
                float braceF0, braceF1;
                int immn0 = 0;
                int immn2 = 0;
                Vector3[] BracingPipePos = new Vector3[17];

                //check interference and connection is possible
                if (!CkBCBInter(mid0, mid1, mid2, colEndPL, bmEndPL, conPL, lapL1, lapL2,
                    bolted, tp, g0, p0, e0, n0, te1, te2, p1, n1, p2, n2,
                    isClaw, clawAngle, g3, p3, n3, out n0Pos, out end0, out angle, out oriMem, out ecc, out CWOff, out BracingPipePos,
                    out colI0, out colI1, out colI2, out oriGu, out bm1I0, out bm1I1, out bm1F0, out bm1F1,
                    out end2, out AxisEcc, out bm2I0, out bm2F0, out bm2F2, out bm2F1, out colF3,
                    out clawF0, out clawF1, out colF0, out colF1, out colF2, out braceF0, out braceF1,
                    out immn0, out immn2, out c0, out c1, out c2))
                {
                    // Leaving here happens before this diagonal's old parts are deleted, so a
                    // failed check keeps its existing holes, bolts and plates.
                    GetP = null;
                    Draw = null;
                    ModP = null;
                    HD = null;
                    View3d = null;
                    return;
                }

                //Delete Old ones for each ID
                List<int> ModhidList = new List<int>();
                ModhidList.Clear();
                // Holes in the first NLockHoles positions are locked and skipped. Matching IDs are
                // collected first and deleted afterwards by ID, so the index scan finishes before
                // any deletion can change the lists it walks.
                for (int j = 0; j < View3d.NHoles; j++)
                {
                    int hid = View3d.HoleID[j];
                    // The whole tag must match, so "GDIAG-1" does not pick up the parts of
                    // "GDIAG-12".
                    if (View3d.HoleOn[j] && View3d.GHole[j].Trim() == "GDIAG-" + k.ToString()
                        && j + 1 > View3d.NLockHoles)
                    {
                        ModhidList.Add(hid);
                    }
                }
                while (ModhidList.Count > 0) // Delete 
                {
                    // Always takes the front entry and removes it, until no collected ID is left.
                    int hid = ModhidList[0];
                    HD.DeleteOneHole(hid);
                    ModhidList.RemoveAt(0);
                }

                //Delete Old ones for each ID
                List<int> ModsidList = new List<int>();
                ModsidList.Clear();
                // The same collect-then-delete pass for structural bolts, with locked bolts
                // skipped through NLockSBolts.
                for (int j = 0; j < View3d.NSBolts; j++)
                {
                    int hid = View3d.SBID[j];
                    if (View3d.SBOn[j] && View3d.GSBolt[j].Trim() == "GDIAG-" + k.ToString()
                        && j + 1 > View3d.NLockSBolts)
                    {
                        ModsidList.Add(hid);
                    }
                }
                while (ModsidList.Count > 0) // Delete 
                {
                    int hid = ModsidList[0];
                    HD.DeleteOneStructBolt(hid);
                    ModsidList.RemoveAt(0);
                }

                //Delete Old ones for each ID
                List<int> ModmidList = new List<int>();
                ModmidList.Clear();
                // The same collect-then-delete pass for miscellaneous plates, with locked plates
                // skipped through NLockMiscPlates.
                for (int j = 0; j < View3d.NMiscPlates; j++)
                {
                    int hid = View3d.MPID[j];
                    if (View3d.MiscPLOn[j] && View3d.GMP[j].Trim() == "GDIAG-" + k.ToString()
                        && j + 1 > View3d.NLockMiscPlates)
                    {
                        ModmidList.Add(hid);
                    }
                }
                while (ModmidList.Count > 0) // Delete 
                {
                    int hid = ModmidList[0];
                    HD.DeleteOneMiscPlate(hid);
                    ModmidList.RemoveAt(0);
                }

                //web cope
                if (View3d.SType[View3d.MSection[nid] - 1] == "W") //cope if bracing is wide flange
                {
                    // The cope length follows the same claw and connection-plate rules as in
                    // AddDiagonal, computed from the new inputs.
                    if (isClaw > 0)
                    {
                        if (bolted > 0)
                            CWOff += (2.0f * e0 + (n3 - 1) * p3 + 10.0f);
                        else
                            CWOff += (p3 + 10.0f);
                    }
                    else
                    {
                        if (isClaw < 1 && conPL > 0 && oriMem == "X") //connection plate
                        {
                            if (bolted > 0) //bolt connection
                                CWOff += (2.0f * e0 + (n0 - 1) * p0 + 10.0f);
                            else //welded connection
                                CWOff += (p0 + 10.0f);
                        }
                        else
                            CWOff += 10.0f;
                    }
                    // Written to the end chosen by end0 and rounded and negated, as in
                    // AddDiagonal, so a rebuilt diagonal ends up with the same member values a
                    // fresh add would give.
                    if (end0 == 1) //if connected to left
                    {
                        View3d.LOff[nid] = -Mathf.Round(CWOff);
                    }
                    else //right
                    {
                        View3d.ROff[nid] = -Mathf.Round(CWOff);
                    }
                }
                else
                {
                    if (end0 == 1) //if connected to left
                    {
                        View3d.LOff[nid] = -Mathf.Round(CWOff);
                    }
                    else //right
                    {
                        View3d.ROff[nid] = -Mathf.Round(CWOff);
                    }
                }

                if (View3d.SType[View3d.MSection[nid] - 1] == "W" && conPL < 1 && isClaw < 1)
                {
                    // The same flange block size as in AddDiagonal: the n0 bolt-group length, or
                    // p0 + 10 when welded.
                    float CheckOff = 2.0f * e0 + (n0 - 1) * p0 + 10.0f;
                    if (bolted < 1) CheckOff = p0 + 10.0f;
                    float CheckOff1 = (View3d.bs[View3d.MSection[nid] - 1].Value - View3d.ws[View3d.MSection[nid] - 1].Value) / 2.0f;
                    int CheckEdge = ModP.iExistCope(Mathf.Round(CheckOff), Mathf.Round(CheckOff1));
                    if (end0 == 1)
                    {
                        //for flange
                        View3d.LBlockP[nid] = CheckEdge;
                    }
                    else
                    {
                        View3d.RBlockP[nid] = CheckEdge;
                    }
                }

                if (View3d.SType[View3d.MSection[nid] - 1] == "HSS")
                {
                    // The HSS block is recomputed from the new p0 and tp and written to the end
                    // and side chosen by end0 and oriMem.
                    int CheckEdge = ModP.iExistCope(Mathf.Round(p0), Mathf.Round(tp));
                    if (end0 == 1) //if connected to left
                    {
                        if (oriMem == "X")
                            View3d.LBlockN[nid] = CheckEdge;
                        else
                            View3d.LBlockP[nid] = CheckEdge;
                    }
                    else //right
                    {
                        if (oriMem == "X")
                            View3d.RBlockN[nid] = CheckEdge;
                        else
                            View3d.RBlockP[nid] = CheckEdge;
                    }
                }

                //Eccentricity X or Y
                if (oriMem == "X")
                {
                    // The eccentricity from the new CkBCBInter result replaces the old one on the
                    // axis chosen by oriMem.
                    View3d.Eccx[nid] = -ecc;
                }
                else
                {
                    View3d.Eccy[nid] = -ecc;
                }

                //Update
                GetP.GetMXYZ(mid0);
                // Redrawn after the member values above are updated and before the new parts are
                // built.
                Draw.DrawMember(mid0);
                Draw.DrawGridline(mid0);

                // The rebuilt parts reuse the diagonal's existing ID, so the tag stays the same
                // and a later edit finds them again.
                AddDiagonal0(mid0, mid1, mid2, end0, end2, conPL, colEndPL, bmEndPL, bolted,
                    tp, n0Pos, oriMem, db, g0, p0, e0, n0, colI0, colI1, colI2, colF0, colF1, colF2, colF3,
                    c0, c1, c2, oriGu, g1, p1, n1, bm1I0, bm1I1, bm1F0, te1, we1, bm1F1, immn0,
                    AxisEcc, g2, p2, n2, bm2I0, bm2F0, te2, we2, bm2F1, bm2F2, isClaw, clawAngle,
                    g3, p3, n3, clawF0, clawF1, tc, wc, BracingPipePos, braceF0, braceF1,
                    matBolt, matPL, "GDIAG-" + DiagID[p].ToString(), true);

                // Stored inputs are overwritten in place at index p only after the rebuild has
                // run. The diagonal keeps its list position and ID.
                DiagMatBolt[p] = matBolt;
                DiagMatPL[p] = matPL;
                DiagMatWeld[p] = matWeld;
                Diagtp[p] = tp;
                Diagdb[p] = db;
                Diagg0[p] = g0;
                Diagp0[p] = p0;
                Diage0[p] = e0;
                Diagn0[p] = n0;
                DiagColEndPL[p] = colEndPL;
                Diagw0c[p] = w0c;

                Diagte1[p] = te1;
                Diagwe1[p] = we1;
                Diagg1[p] = g1;
                Diagp1[p] = p1;
                Diagn1[p] = n1;
                DiagBmEndPL[p] = bmEndPL;
                Diagw0b[p] = w0b;
                Diagte2[p] = te2;
                Diagwe2[p] = we2;
                Diagg2[p] = g2;
                Diagp2[p] = p2;
                Diagn2[p] = n2;

                DiagConPL[p] = conPL;
                Diagtc[p] = tc;
                Diagwc[p] = wc;

                DiagClaw[p] = isClaw;
                DiagClawSection[p] = clawAngle;
                Diagg3[p] = g3;
                Diagp3[p] = p3;
                Diagn3[p] = n3;

                DiagFullL1[p] = lapL1;
                DiagFullL2[p] = lapL2;
                DiagBolted[p] = bolted;
            }

            //final saving...
            View3d.SaveView();
        }

        // Only clears the local references to the camera components; the components themselves are
        // not affected.
        GetP = null;
        Draw = null;
        ModP = null;
        HD = null;
        View3d = null;
    }
}
