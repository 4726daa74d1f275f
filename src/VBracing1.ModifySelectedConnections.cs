/*
 * Rebuilds the vertical-bracing connections picked in the scene so that they use the parameters
 * currently entered in the panel. ModifyVB1 reads every input field and toggle and takes the
 * "GVB1-<id>" tags from the selected misc plates and structural bolts. For each tagged connection
 * it checks the geometry again with CkBBInter, deletes the connection's unlocked holes, bolts and
 * plates, and sets the brace's end offset, cope blocks and eccentricity. It then redraws the
 * brace, regenerates the parts through AddVB10 and writes the new values into the parallel VB1
 * lists. All model state is read from and written to the View component on "Main Camera".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public partial class VBracing1 : MonoBehaviour
{
    public void ModifyVB1()
    {
        View Chan = GameObject.Find("Main Camera").GetComponent<View>();
        HideDelete HIDE = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        DrawObject DRW = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        ModifyObject MS = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        GetPoints GP = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        // A field that does not parse leaves its variable at 0, so an empty or invalid entry
        // becomes a zero dimension or count rather than an error.
        float tp,db,g0,p0,e0,w0 = 0,te,we,g1,p1, tc,wc,g2,p2;
        int n0,n1,n2;
        float.TryParse(intp.text.ToString(), out tp);
        float.TryParse(indb.text.ToString(), out db);
        float.TryParse(ing0.text.ToString(), out g0);
        float.TryParse(inp0.text.ToString(), out p0);
        float.TryParse(ine0.text.ToString(), out e0);
        int.TryParse(inn0.text.ToString(), out n0);
        float.TryParse(inw0.text.ToString(), out w0);
        float.TryParse(inte.text.ToString(), out te);
        float.TryParse(inwe.text.ToString(), out we);
        float.TryParse(ing1.text.ToString(), out g1);
        float.TryParse(inp1.text.ToString(), out p1);
        int.TryParse(inn1.text.ToString(), out n1);
        float.TryParse(intc.text.ToString(), out tc);
        float.TryParse(inwc.text.ToString(), out wc);
        float.TryParse(ing2.text.ToString(), out g2);
        float.TryParse(inp2.text.ToString(), out p2);
        int.TryParse(inn2.text.ToString(), out n2);

        // When isUnit is false the lengths are taken as inches and multiplied by 25.4 to give
        // millimetres. The counts n0, n1 and n2 are left unscaled.
        if (!Chan.isUnit)
        {
            tp *= 25.4f;db *= 25.4f;
            g0 *= 25.4f;p0 *= 25.4f;
            e0 *= 25.4f;w0 *= 25.4f;
            te *= 25.4f;we *= 25.4f;
            g1 *= 25.4f;p1 *= 25.4f;
            tc *= 25.4f;wc *= 25.4f;
            g2 *= 25.4f;p2 *= 25.4f;
        }

        // Dropdown values start at zero, so adding 1 stores one-based material numbers; the first
        // entry becomes material 1.
        int matb = listMatBolt.value + 1;
        int matp = listMatPL.value + 1;
        int matw = listMatWeld.value + 1;
        
        // Each toggle becomes a 0/1 flag, and later branches test it with > 0 or < 1. hv keeps the
        // zero-based dropdown value, so hv < 1 means the first option.
        int conpl = 0;
        if (ckCPlate.isOn) { conpl = 1; }
        int hv = listHV.value;

        int bolted = 0;
        if (ckBolted.isOn) { bolted = 1; }
        int endpl = 0;
        if (ckEndPL.isOn) { endpl = 1; }
        int claw = 0;
        if (ckClaw.isOn) { claw = 1; }
        int angle = listClawAngle.value + 1;
        
        // G1List collects the connection ids found through both the plate selection and the bolt
        // selection.
        List<int> G1List = new List<int>();
        G1List.Clear();

        int ID;
        if (Chan.SelMP.Count > 0)
        {
            for (int i = 0; i < Chan.SelMP.Count; i++)
            {
                ID = Chan.SelMP[i];
                int mpIndex = Chan.MPID.IndexOf(ID);
                // Positions below NLockMiscPlates count as locked and are skipped, as are hidden
                // plates and plates whose tag lacks "GVB1".
                if (mpIndex + 1 > Chan.NLockMiscPlates && Chan.MiscPLOn[mpIndex] && Chan.GMP[mpIndex].Contains("GVB1"))
                {
                    // The id is the text after the first dash, trimmed; for example the tag
                    // "GVB1-12" yields 12.
                    ID = int.Parse(Chan.GMP[mpIndex].Split('-')[1].Trim());
                    AddSelList(G1List, ID);
                }
            }
        }
        if (Chan.SelSB.Count > 0)
        {
            for (int i = 0; i < Chan.SelSB.Count; i++)
            {
                int k = Chan.SBID.IndexOf(Chan.SelSB[i]);
                // Bolts use the same rules as plates: they must be past the locked count, switched
                // on and tagged "GVB1".
                if (k + 1 > Chan.NLockSBolts && Chan.SBOn[k] && Chan.GSBolt[k].Contains("GVB1"))
                {
                    ID = int.Parse(Chan.GSBolt[k].Split('-')[1].Trim());
                    AddSelList(G1List, ID);
                }
            }
        }

        if (G1List.Count > 0)
        {
            for (int i = 0; i < G1List.Count; i++)
            {
                int id = G1List[i];
                // index addresses every VB1 parallel list for this connection, and BraceIndex
                // below addresses the View member lists for its brace.
                int index = VB1ID.IndexOf(id);

                int Bracing = VB1Bracing[index];
                int End0 = VB1End0[index];
                int Beam1 = VB1Beam1[index];

                int BraceIndex = Chan.MemID.IndexOf(Bracing);

                // Section numbers in MSection are one-based, so 1 is subtracted before indexing
                // SType, bs and ws.
                if (Chan.SType[Chan.MSection[BraceIndex] - 1] == "HSS")
                {
                    if (bolted > 0)
                    {
                        // This return ends the whole batch. Connections handled earlier in the
                        // loop stay modified, but SaveView is not reached.
                        txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
                        Chan = null;
                        return;
                    }
                }
                
                Vector3 Intercept, GussetP1, GussetP2, GussetP3;
                float BraceSlope;
                int ConnType1, ConnType2, BoltNrow, BoltNcol, BoltGsize;
                float BoltEd, BoltPitch, bx, by, dis_xOff, dis_yOff;
                float Roff;
                float Rverse;
                string Dir, TheOtherConn;
                Vector3[] C_Plate;

                // CkBBInter computes the intercept, gusset points, bolt layout and offsets. It
                // also replaces End0 through its out parameter. A false result ends the method in
                // the same way as the HSS check, without saving the view.
                if (!CkBBInter(Bracing, Beam1, endpl, hv, conpl, bolted, tp, g0, p0, e0, n0, te, claw, angle, g2, p2, n2, out Intercept, out End0, out BraceSlope, out Dir, out Rverse, out Roff, out C_Plate, out BoltNrow, out BoltNcol, out TheOtherConn, out ConnType1, out ConnType2, out BoltEd, out BoltPitch, out bx, out by, out dis_xOff, out dis_yOff, out BoltGsize, out GussetP1, out GussetP2, out GussetP3))
                {
                    DRW = null;
                    HIDE = null;
                    GP = null;
                    Chan = null;
                    MS = null;

                    return;
                }                   

                List<int> DelList = new List<int>();

                DelList.Clear();
                // Matching hole ids are collected first and deleted in a second loop, so the scan
                // over positions does not run while entries are being removed.
                for (int j = 0; j < Chan.NHoles; j++)
                {
                    int index1 = Chan.HoleID[j];
                    // The whole tag must match, so GVB1-1 does not match GVB1-12.
                    if (Chan.HoleOn[j] && Chan.GHole[j].Trim() == "GVB1-" + id.ToString() && j+1 > Chan.NLockHoles)
                    {
                        DelList.Add(index1);
                    }
                }

                while (DelList.Count > 0)
                {
                    int index1 = DelList[0];
                    HIDE.DeleteOneHole(index1);
                    DelList.RemoveAt(0);
                }

                DelList = null;

                DelList = new List<int>();
                DelList.Clear();
                // Structural bolts are cleared the same way: an exact tag match, switched on, and
                // past NLockSBolts.
                for (int j = 0; j < Chan.NSBolts; j++)
                {
                    int index1 = Chan.SBID[j];
                    if (Chan.SBOn[j] && Chan.GSBolt[j].Trim() == "GVB1-" + id.ToString() && j + 1 > Chan.NLockSBolts)
                    {
                        DelList.Add(index1);
                    }
                }

                while (DelList.Count > 0)
                {
                    int index1 = DelList[0];
                    HIDE.DeleteOneStructBolt(index1);
                    DelList.RemoveAt(0);
                }

                DelList = null;

                DelList = new List<int>();
                DelList.Clear();
                // Misc plates are cleared last with the same rules, so no old part remains before
                // AddVB10 creates the new ones.
                for (int j = 0; j < Chan.NMiscPlates; j++)
                {
                    int index1 = Chan.MPID[j];
                    if (Chan.MiscPLOn[j] && Chan.GMP[j].Trim() == "GVB1-" + id.ToString() && j + 1 > Chan.NLockMiscPlates)
                    {
                        DelList.Add(index1);
                    }
                }

                while (DelList.Count > 0)
                {
                    int index1 = DelList[0];
                    HIDE.DeleteOneMiscPlate(index1);
                    DelList.RemoveAt(0);
                }

                DelList = null;                    
                
                // For W sections the setback grows with the bolt pattern. Take a bolted claw with
                // Roff 50, e0 35, n2 3 and p2 70: 50 + 70 + 140 + 10 = 270. The claw case uses e0
                // together with n2 and p2.
                if (Chan.SType[Chan.MSection[BraceIndex] - 1] == "W")
                {
                    if (claw > 0)
                    {
                        if (bolted > 0)
                        {
                            Roff = Roff + 2 * e0 + (n2 - 1) * p2 + 10;
                        }
                        else
                        {
                            Roff = Roff + p2 + 10;
                        }
                    }
                    else
                    {
                        if (conpl > 0)
                        {
                            // With a connection plate, only the X direction adds the n0/p0 bolt
                            // length; the Y direction and the no-plate case add just 10.
                            if (Dir == "X")
                            {
                                if (bolted > 0)
                                {
                                    Roff = Roff + 2 * e0 + (n0 - 1) * p0 + 10;
                                }
                                else
                                {
                                    Roff = Roff + p0 + 10;
                                }
                            }
                            else
                            {
                                Roff = Roff + 10;
                            }
                        }
                        else
                        {
                            Roff = Roff + 10;
                        }                            
                    }
                    
                    // End0 of 1 selects the brace's left end and any other value its right end.
                    // The offset is stored rounded and negated, so 270 becomes -270.
                    if (End0 == 1)
                    {
                        Chan.LOff[BraceIndex] = -Mathf.Round(Roff);
                    }
                    else
                    {
                        Chan.ROff[BraceIndex] = -Mathf.Round(Roff);
                    }
                }                    
                else
                {
                    // Sections other than W keep the Roff returned by CkBBInter unchanged.
                    if (End0 == 1)
                    {
                        Chan.LOff[BraceIndex] = -Mathf.Round(Roff);
                    }
                    else
                    {
                        Chan.ROff[BraceIndex] = -Mathf.Round(Roff);
                    }
                }

                // A W brace with neither a connection plate nor a claw gets a cope block. For a
                // bolted brace with e0 35, n0 2 and p0 70, tbrace is 70 + 70 + 10 = 150; an
                // unbolted brace uses p0 + 10. Hbrace is half the difference between the section's
                // bs and ws values.
                if(Chan.SType[Chan.MSection[BraceIndex] - 1] == "W" && conpl < 1 && claw<1)
                {
                    float tbrace = 2 * e0 + (n0 - 1) * p0 + 10;
                    if (bolted < 1 )
                    {
                        tbrace = p0 + 10;
                    }
                    float Hbrace = (Chan.bs[Chan.MSection[BraceIndex] - 1].Value - Chan.ws[Chan.MSection[BraceIndex] - 1].Value) / 2;

                    // iExistCope receives rounded dimensions and returns the integer that is
                    // stored as the block on the brace end chosen by End0.
                    int asymmetricBlock = MS.iExistCope(Mathf.Round(tbrace), Mathf.Round(Hbrace));
                    if (End0 == 1)
                    {
                        Chan.LBlockP[BraceIndex] = asymmetricBlock;
                    }
                    else
                    {
                        Chan.RBlockP[BraceIndex] = asymmetricBlock;
                    }
                  
                }
                // For HSS the block is built from p0 and tp. Dir "X" stores it in the N slot of
                // that end and any other direction in the P slot.
                if (Chan.SType[Chan.MSection[BraceIndex] - 1] == "HSS")
                {
                    int asymmetricBlock = MS.iExistCope(Mathf.Round(p0), Mathf.Round(tp));
                    if (End0 == 1)
                    {
                        if(Dir == "X")
                        {
                            Chan.LBlockN[BraceIndex] = asymmetricBlock;
                        }
                        else
                        {
                            Chan.LBlockP[BraceIndex] = asymmetricBlock;
                        }
                    }
                    else
                    {
                        if (Dir == "X")
                        {
                            Chan.RBlockN[BraceIndex] = asymmetricBlock;
                        }
                        else
                        {
                            Chan.RBlockP[BraceIndex] = asymmetricBlock;
                        }
                    }
                        
                }

                // Only when hv is the first option is the eccentricity written, as -Rverse on the
                // axis named by Dir; otherwise the existing eccentricity is left as it is.
                if (hv <1)
                {
                    if (Dir == "X")
                    {
                        Chan.Eccx[BraceIndex] = -Rverse;
                    }
                    else
                    {
                        Chan.Eccy[BraceIndex] = -Rverse;
                    }
                }

                // These calls come after all edits to the offsets, blocks and eccentricity, and
                // before AddVB10 places the new parts.
                GP.GetMXYZ(Bracing);
                DRW.DrawMember(Bracing);
                DRW.DrawGridline(Bracing);

                // The last argument is true and the parts receive the tag "GVB1-<id>", the same
                // tag the deletion loops above match on.
                AddVB10(Bracing,Beam1,End0,conpl,endpl,hv,bolted,tp,Intercept,Dir,db,g0,p0,e0,n0,TheOtherConn,g1,p1,n1,BoltNrow, BoltNcol, BoltGsize, GussetP1, GussetP2, GussetP3, ConnType1, ConnType2, BoltEd, BoltPitch, bx, by, dis_xOff, dis_yOff,tc,wc,te,we,claw,angle,g2,p2,n2,C_Plate,matb,matp, "GVB1-" + VB1ID[index].ToString(), true);

                // Storing the inputs lets the next modification or save see the values just
                // applied. matw and w0 are recorded here but are not passed to AddVB10.
                VB1MatBolt[index] = matb;
                VB1MatPL[index] = matp;
                VB1MatWeld[index] = matw;

                VB1tp[index] = tp;
                VB1db[index] = db;
                VB1g0[index] = g0;
                VB1p0[index] = p0;
                VB1e0[index] = e0;
                VB1n0[index] = n0;
                VB1EndPL[index] = endpl;
                VB1w0[index] = w0;
                VB1te[index] = te;
                VB1we[index] = we;
                VB1g1[index] = g1;
                VB1p1[index] = p1;
                VB1n1[index] = n1;
                VB1ConPL[index] = conpl;
                VB1tc[index] = tc;
                VB1wc[index] = wc;
                VB1HV[index] = hv;
                VB1Bolted[index] = bolted;
                VB1Claw[index] = claw;
                VB1ClawSection[index] = angle;
                VB1g2[index] = g2;
                VB1p2[index] = p2;
                VB1n2[index] = n2;
            }

            // SaveView runs once, after every collected connection has been rebuilt, and only when
            // at least one was found.
            Chan.SaveView();
        }

        // The local component references are set to null before returning.
        GP = null;
        DRW = null;
        MS = null;
        HIDE = null;
        Chan = null;
    }
}
