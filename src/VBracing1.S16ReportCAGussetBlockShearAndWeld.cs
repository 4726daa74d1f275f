/*
 * Builds a CSA S16 design report for the selected simple bracing connection. VB1S16 reads the
 * connection's stored settings by index, then takes section, material and force data from the View
 * component and gets areas and centroid distances from Commons. CkBBInter must succeed before
 * anything is written, because it supplies the geometry points, angle and orientation flags that
 * the checks use. Report lines are appended through Commons.FormStr0 into the shared n3/str3
 * buffer. Res0 is reset, and the three claw-angle methods shown raise it to their utilization
 * ratio when it is larger. The final Res0 and the report text are then published.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class VBracing1 : MonoBehaviour
{
    /// <summary>
    /// Stops with a message, and produces no report, when nothing is selected, when the supporting
    /// member is not W or C, when an HSS bracing is bolted, or when CkBBInter rejects the geometry.
    /// </summary>
    public void VB1S16()
    {
        View thisview = GameObject.Find("Main Camera").GetComponent<View>();

        int sel0 = ReadInfoSelVB1();

        // k0 indexes every VB1 per-connection list that is read below.
        int k0 = VB1ID.IndexOf(sel0);

        // A selection of zero or less means no connection is chosen, so the method returns before
        // any list is indexed with k0.
        if (sel0 <= 0)
        {
            txtMessage.text = "please select bracing connection first..";
           
            thisview = null;

            return;
        }

        // These parallel lists are all indexed by k0: the bracing member id, its end, the
        // supporting beam, the end-plate, connection-plate and bolted flags, and the claw-angle
        // flag and section.
        int MemsID = VB1Bracing[k0];
        int EndPoint0 = VB1End0[k0];
        int Beam0 = VB1Beam1[k0];
        int EPlate0 = VB1EndPL[k0];
        int CPlate0 = VB1ConPL[k0];
        int Bolt0 = VB1Bolted[k0];

        int ClawAngle0 = VB1Claw[k0];

        int CASection = VB1ClawSection[k0];

        // k1 and k2 locate the bracing and the beam in View.MemID; their MSection entries are
        // 1-based section numbers, hence the -1 on every table lookup.
        int k1 = thisview.MemID.IndexOf(MemsID);
        int k2 = thisview.MemID.IndexOf(Beam0);

       

        // The claw-angle size and thickness default to 1 and are only read from the section tables
        // when a claw angle is used.
        float ClawSize=1f, ClawThick = 1f;

        if (ClawAngle0 > 0)
        {

            // CASection is also 1-based; the claw angle's leg size comes from ds and its thickness
            // from ts.
            ClawSize = thisview.ds[CASection - 1].Value;

            ClawThick = thisview.ts[CASection - 1].Value;
        }



        if (thisview.SType[thisview.MSection[k2] - 1] != "W" && 
            thisview.SType[thisview.MSection[k2] - 1] != "C")
        {
            txtMessage.text = "Supporting Member must be W or C section..";
           
            thisview = null;
            return;
        }

        if (thisview.SType[thisview.MSection[k1] - 1] == "HSS" && Bolt0 > 0)
        {
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
           
            thisview = null;
            return;
        }




        Commons thiscom = GameObject.Find("Main Camera").GetComponent<Commons>();

        float ang0;
        //eccentricity of bracing
        float sx0 = 0f, sy0 = 0f, sxs0=0f;
        float s0,s2;
        float ss1;
        float s1,s3,s4;

        // The bracing's yield strength comes from its material; the tensile strengths of the
        // bracing and the gusset plate are fixed at 450 MPa. The bolt value is read from the same
        // Fy table, indexed by the bolt material.
        float TanF0 = thisview.Fy[thisview.MatType[thisview.MSection[k1] - 1] - 1];

        float TanA0 = 450f;

        float GPY0 = thisview.Fy[VB1MatPL[k0] - 1];

        float GPU0 = 450f;

        float BoltU0 = thisview.Fy[VB1MatBolt[k0] - 1];



        float WeldY0 = thisview.Fy[VB1MatWeld[k0] - 1];


        //P section height
        float sd0 = thisview.ds[thisview.MSection[k1] - 1].Value;
        //flange width
        float hs3 = thisview.bs[thisview.MSection[k1] - 1].Value;
        //Cross section flange thick.
        float th3 = thisview.ts[thisview.MSection[k1] - 1].Value;
        //web thickness
        float wt0 = thisview.ws[thisview.MSection[k1] - 1].Value;

        // A double angle is looked up as a single L: the type becomes "L" and the first character
        // of the shape name is dropped. The area is doubled afterwards.
        string stc0 = thisview.SType[thisview.MSection[k1] - 1];
        if (thisview.SType[thisview.MSection[k1] - 1] == "2L")
        {
            stc0 = "L";
        }
        string shap0 = thisview.SShape[thisview.MSection[k1] - 1];
        if (thisview.SType[thisview.MSection[k1] - 1] == "2L")
        {
            shap0 = shap0.Substring(1, shap0.Length - 1);
        }

        float sarea0 = 100f;


        //get area
        if (thisview.SNation[thisview.MSection[k1] - 1] != "S")
        {
            thiscom.GetArea(stc0, thisview.SNation[thisview.MSection[k1] - 1], shap0, out sarea0);

        }
        else
        {

            thiscom.GetArea(stc0, sd0, hs3, th3, wt0, out sarea0);

        }

        if (thisview.SType[thisview.MSection[k1] - 1] == "2L")
        {
            sarea0 = 2 * sarea0;
        }

        // For nations "A" and "C", centroid distances are looked up only for 2L, L and WT
        // sections; other types keep sx0 = sy0 = 0. For any other nation they are computed from
        // the dimensions.
        if (thisview.SNation[thisview.MSection[k1] - 1] == "A" || thisview.SNation[thisview.MSection[k1] - 1] == "C")
        {
            if (thisview.SType[thisview.MSection[k1] - 1] == "2L" ||
                thisview.SType[thisview.MSection[k1] - 1] == "L" || thisview.SType[thisview.MSection[k1] - 1] == "WT")
            {
                thiscom.GetX(stc0, thisview.SNation[thisview.MSection[k1] - 1], shap0, out sx0);

                thiscom.GetY(stc0, thisview.SNation[thisview.MSection[k1] - 1], shap0, out sy0);
            }
        }
        else
        {
            thiscom.GetX(stc0, sd0, hs3, th3, wt0, out sx0);


            thiscom.GetY(stc0, sd0, hs3, th3, wt0, out sy0);
        }


        //if A, convert to mm, mm^2
        if (thisview.SNation[thisview.MSection[k1] - 1] == "A")
        {
            // Nation "A" tables are in inches: 1 in^2 becomes 645.16 mm^2, and a centroid distance
            // of 1.2 in becomes 30.48 mm.
            sarea0 = sarea0 * 25.4f * 25.4f;

            sx0 *= 25.4f;
            sy0 *= 25.4f;
        }

        //beam section of support
        float sd1 = thisview.ds[thisview.MSection[k2] - 1].Value;
        //flange width
        float hs4 = thisview.bs[thisview.MSection[k2] - 1].Value;
        //Cross section flange thick.
        float th4 = thisview.ts[thisview.MSection[k2] - 1].Value;
        //web thickness
        float wt1 = thisview.ws[thisview.MSection[k2] - 1].Value;
        // s2 is the beam's k distance; it is used later for the clear web height d - 2k.
        s2 = thisview.Ks[thisview.MSection[k2] - 1];


        float f2 = thisview.Fy[thisview.MatType[thisview.MSection[k2] - 1] - 1];




        float s5;

        // The factored axial force is taken at the bracing end being connected. A force near zero
        // is replaced by 50 kN, so the ratios below are computed with a nonzero load.
        if (EndPoint0 == 1)
        {
            s5 = thisview.MAxial1[k1];
        }
        else
        {
            s5 = thisview.MAxial2[k1];
        }

        if (Mathf.Abs(s5) < View.zero0)
        {
            s5 = 50f;
        }

        //line points
        Vector3[] ps1 = new Vector3[11];
        Vector3 pv0, pv1, pv2, pv3;
        float gt0 = 0f;
        float ss0, ss4;

        string gd0, gi0;


        // The names do not match the roles: g0 holds the bolt diameter, p0 the gauge and cn0 the
        // pitch. For a welded bracing, p0 is the weld size and cn0 the weld length, as the report
        // lines below print them.
        float t0 = VB1tp[k0];
        float w0 = VB1w0[k0];
        float g0 = VB1db[k0];
        float p0 = VB1g0[k0];
        float cn0 = VB1p0[k0];
        float e0 = VB1e0[k0];
        int n0 = VB1n0[k0];

        // t1, w1, g1, p1 and n1 describe the end plate and its bolt pattern; they are only printed
        // and checked when EPlate0 > 0.
        float t1 = VB1te[k0];
        float w1 = VB1we[k0];
        float g1 = VB1g1[k0];
        float p1 = VB1p1[k0];
        int n1 = VB1n1[k0];


        //thickness of connection plate
        float tc0 = VB1tc[k0];
        //width of connection plate
        float wc0 = VB1wc[k0];

        int End0 = VB1HV[k0];

        //gauge of claw angle
        float wa0 = VB1g2[k0];
        //pitch of claw angle
        float pa0 = VB1p2[k0];

        int na0 = VB1n2[k0];

        float s6, s7;
        int m0, m1, m2, m3, m4;

        //if not satisified, return false
        if (!CkBBInter(MemsID, Beam0, EPlate0, End0, CPlate0, Bolt0, t0, p0, cn0, e0, n0, t1, ClawAngle0, CASection, wa0, pa0,
            na0, out pv0, out EndPoint0, out ang0, out gd0, out ss0, out ss4, out ps1, out m0, out m1,
            out gi0, out m2, out m3, out s0, out s1, out s3, out s4, out s6, out s7, out m4, out pv1, out pv2, out pv3))
        {
            thisview = null;
            return;
        }



        // Every FormStr0 call appends to the shared str3 buffer and advances n3 by reference, so
        // the order of the calls is the order of the report.
        thiscom.FormStr0(ref n3, str3, "#Simple Bracing Connection Design# *Reference: CSA S16-09* ");

        thiscom.FormStr0(ref n3, str3, "-");
        thiscom.FormStr0(ref n3, str3, "#Given:#");
        thiscom.FormStr0(ref n3, str3, "-");


        //bracing section
        thiscom.FormStr0(ref n3, str3,"  *Bracing Member:*  M-"+MemsID.ToString()+"  ", thisview.SShape[thisview.MSection[k1]-1]);

        // sindex1 records whether the back-to-back legs of a double angle are the long ones (d0 >
        // b0). It selects how the centroid distances are used for shear lag further down.
        int sindex1 = 0;
        if (thisview.SType[thisview.MSection[k1] - 1] == "2L")
        {
            if (sd0 > hs3)
            {
                sindex1 = 1;
                thiscom.FormStr0(ref n3, str3, "     long leg B2B:   d@1@ = ", sd0.ToString(), " mm");
                thiscom.FormStr0(ref n3, str3, "     another leg:   b@1@ = ", hs3.ToString(), " mm");
            }
            else
            {
                thiscom.FormStr0(ref n3, str3, "     short leg B2B:   d@1@ = ", sd0.ToString(), " mm");
                thiscom.FormStr0(ref n3, str3, "     another leg:   b@1@ = ", hs3.ToString(), " mm");
            }
        }
        else if (thisview.SType[thisview.MSection[k1] - 1] == "L")
        {
            thiscom.FormStr0(ref n3, str3, "     long leg:   d@1@ = ", sd0.ToString(), " mm");
            thiscom.FormStr0(ref n3, str3, "     short leg:   b@1@ = ", hs3.ToString(), " mm");
        }
        else
        {
            thiscom.FormStr0(ref n3, str3, "     Height:   d@1@ = ", sd0.ToString(), " mm");
            thiscom.FormStr0(ref n3, str3, "     Width of flange:   b@1@ = ", hs3.ToString(), " mm");
        }

        if (thisview.SType[thisview.MSection[k1] - 1] == "W" || thisview.SType[thisview.MSection[k1] - 1] == "WT")
        {
            thiscom.FormStr0(ref n3, str3, "     Thick. of web:   w@1@ = ", wt0.ToString(), " mm");
            thiscom.FormStr0(ref n3, str3, "     Thick. of flange:   t@0@ = ", th3.ToString(), " mm");
        }
        else
        {
            thiscom.FormStr0(ref n3, str3, "     thick.:   t@0@ = ", th3.ToString(), " mm");
        }

        // For long legs back to back, the shear-lag eccentricity is y. Otherwise x and y are
        // swapped through sxs0, which keeps the old x. Example: x = 20, y = 30 gives x = 30, y =
        // 20, sxs0 = 20.
        if (thisview.SType[thisview.MSection[k1] - 1] == "2L")
        {
            if (sindex1 > 0)
            {
                sxs0 = sy0;
            }
            else
            {
                sxs0 = sx0;
                sx0 = sy0;
                sy0 = sxs0;
            }
        }

        // For a single angle, gd0 picks y when it is "Y" and x otherwise. Sections other than L
        // and 2L keep a shear-lag eccentricity of 0.
        if (thisview.SType[thisview.MSection[k1] - 1] == "L")
        {
            if (gd0 == "Y")
            {
                sxs0 = sy0;
            }
            else
            {
                sxs0 = sx0;
            }
        }

        thiscom.FormStr0(ref n3, str3, "     Eccentricity:   x@1@ = ", thiscom.Format0(sx0, 1), " mm");
        thiscom.FormStr0(ref n3, str3, "     Eccentricity:   y@1@ = ", thiscom.Format0(sy0, 1), " mm");

        thiscom.FormStr0(ref n3, str3, "     Eccentricity for bracing shear lag:   x@0@ = ", thiscom.Format0(sxs0, 1), " mm");

        thiscom.FormStr0(ref n3, str3, "     Cross section area:   A@0@ = ", sarea0.ToString(), " mm^2^");

        thiscom.FormStr0(ref n3, str3, "     Minimum specified yield strength:   F@y@ = ", TanF0.ToString(), " MPa");

        thiscom.FormStr0(ref n3, str3, "     Minimum tensile strength:   F@u@ = ", TanA0.ToString(), " MPa");



        thiscom.FormStr0(ref n3, str3, "     Angle between supporting member and bracing:   !a! = ", thiscom.Format0(ang0, 1), "^o^ ");

       
        if (thisview.SType[thisview.MSection[k1] - 1] == "L")
        {
            if (gd0 == "X")
            {
                thiscom.FormStr0(ref n3, str3, " *Angle long leg Parallel Gusset Plate* ");
            }
            else
            {
                thiscom.FormStr0(ref n3, str3, " *Angle short leg Parallel Gusset Plate* ");
            }
        }

        if (thisview.SType[thisview.MSection[k1] - 1] == "2L")
        {
            thiscom.FormStr0(ref n3, str3, " *Double Angles* ");
        }
        
        thiscom.FormStr0(ref n3, str3, "-");

        thiscom.FormStr0(ref n3, str3, "  *Gusset Plate:*  ");

        thiscom.FormStr0(ref n3, str3, "  Thickness:   t@p@ = ", t0.ToString(), " mm");

        thiscom.FormStr0(ref n3, str3, "  Minimum specified yield strength:   F@yp@ = ", GPY0.ToString(), " MPa");

        thiscom.FormStr0(ref n3, str3, " Minimum tensile strength:   F@up@ = ", GPU0.ToString(), " MPa");


        if (Bolt0 > 0)
        {

            thiscom.FormStr0(ref n3, str3, "-");
            thiscom.FormStr0(ref n3, str3, "  *Bolts:*  ");

            thiscom.FormStr0(ref n3, str3, " Diameter:   d@0@ = ", g0.ToString(), " mm");

            // The hole is the bolt diameter plus 2 mm, e.g. 20 mm becomes 22 mm. gt0 stays 0 for
            // welded bracing, but it is still passed to the checks.
            gt0 = g0 + 2;
            thiscom.FormStr0(ref n3, str3, "  Hole diameter of bolt:   d@h@ = ", " d@0@ + 2 =", gt0.ToString(), " mm");

            thiscom.FormStr0(ref n3, str3, "  Rows of bolts:   n@0@ = ", n0.ToString());

            thiscom.FormStr0(ref n3, str3, "  Gauge:   g@0@ = ", p0.ToString(), " mm");

            thiscom.FormStr0(ref n3, str3, "  Pitch:   p@0@ = ", cn0.ToString(), " mm");

            thiscom.FormStr0(ref n3, str3, "  Bolt edge distance:   e = ", e0.ToString(), " mm");

            thiscom.FormStr0(ref n3, str3, "  Minimum tensile strength:   F@ub@ = ", BoltU0.ToString(), " MPa");
        }

        thiscom.FormStr0(ref n3, str3, "-");
        thiscom.FormStr0(ref n3, str3, "  *Welds between Gusset Plate and Member or End Plate:*  ");

        thiscom.FormStr0(ref n3, str3, "  Leg size:   w@0@ = ", w0.ToString(), " mm");

        thiscom.FormStr0(ref n3, str3, "-");
        thiscom.FormStr0(ref n3, str3, "  *Supporting Member:* M-" + Beam0.ToString() + "  ", thisview.SShape[thisview.MSection[k2] - 1]);

        thiscom.FormStr0(ref n3, str3, " height:   d@2@ = ", sd1.ToString(), " mm");
        thiscom.FormStr0(ref n3, str3, " Thickness of flange: t@2@ = ", th4.ToString(), " mm");

        thiscom.FormStr0(ref n3, str3, " width of flange:   b@2@ = ", hs4.ToString(), " mm");
        thiscom.FormStr0(ref n3, str3, " Web thickness:   w@2@ = ", wt1.ToString(), " mm");
        thiscom.FormStr0(ref n3, str3, "  k@2@ = ", s2.ToString(), " mm");

        // Clear web height between the fillets, e.g. d = 300 mm and k = 30 mm give h = 240 mm.
        ss1 = sd1 - 2 * s2;
        thiscom.FormStr0(ref n3, str3, "  Web length between flanges (d - 2k) :   h@2@ = ", thiscom.Format0(ss1, 0), " mm");

        thiscom.FormStr0(ref n3, str3, "  Minimum specified yield strength:   F@y2@ = ", f2.ToString(), " MPa");

        if (CPlate0 > 0 && thisview.SType[thisview.MSection[k1] - 1] == "W")
        {
            thiscom.FormStr0(ref n3, str3, "-");
            thiscom.FormStr0(ref n3, str3, "  *Double Connection Plates:*  ");

            thiscom.FormStr0(ref n3, str3, "  Width of plate:   w@c@ = ", wc0.ToString(), " mm");

            thiscom.FormStr0(ref n3, str3, "  Thickness of plate:   t@c@ = ", tc0.ToString(), " mm");
        }


        if (EPlate0 > 0)
        {
            thiscom.FormStr0(ref n3, str3, "-");
            thiscom.FormStr0(ref n3, str3, "  *End Plate:*  ");

            thiscom.FormStr0(ref n3, str3, "  Width of plate:   w@e@ = ", w1.ToString(), " mm");

            thiscom.FormStr0(ref n3, str3, "  Thickness of plate:   t@e@ = ", t1.ToString(), " mm");

            thiscom.FormStr0(ref n3, str3, "  Rows of bolts:   n@1@ = ", n1.ToString());
            thiscom.FormStr0(ref n3, str3, "  Gauge:   g@1@ = ", g1.ToString(), " mm");
            thiscom.FormStr0(ref n3, str3, "  Pitch:   p@1@ = ", p1.ToString(), " mm");
        }

        if (Bolt0 < 1)
        {
            thiscom.FormStr0(ref n3, str3, "-");
            thiscom.FormStr0(ref n3, str3, "  *Welding between Gusset Plate and Bracing:*  ");
            thiscom.FormStr0(ref n3, str3, " weld size:   D@w@ = ", p0.ToString(), " mm");
            thiscom.FormStr0(ref n3, str3, " Weld length:   L@Dw@ = ", cn0.ToString(), " mm");
        }


        if (ClawAngle0 > 0 && thisview.SType[thisview.MSection[k1] - 1] == "W")
        {
            thiscom.FormStr0(ref n3, str3, "-");
            thiscom.FormStr0(ref n3, str3, "  *Claw Angles:*  ");

            thiscom.FormStr0(ref n3, str3, "     leg size:   d@ca@ = ", ClawSize.ToString(), " mm");

            thiscom.FormStr0(ref n3, str3, "     leg thickness:   t@ca@ = ", ClawThick.ToString(), " mm");

            if (Bolt0 > 0)
            {
                thiscom.FormStr0(ref n3, str3, "  Rows of bolts:   n@ca@ = ", na0.ToString());
                thiscom.FormStr0(ref n3, str3, "  Gauge:   g@ca@ = ", wa0.ToString(), " mm");
                thiscom.FormStr0(ref n3, str3, "  Pitch:   p@ca@ = ", pa0.ToString(), " mm");
            }
            else
            {
                thiscom.FormStr0(ref n3, str3, "  weld size:   D@ca@ = ", wa0.ToString(), " mm");
                thiscom.FormStr0(ref n3, str3, "  weld length:   L@Dca@ = ", pa0.ToString(), " mm");
            }
        }



        thiscom.FormStr0(ref n3, str3, "- ");
        thiscom.FormStr0(ref n3, str3, "  *Forces:*  ");
        // Without a license, the force is forced to 50 kN before it is printed, so the report and
        // every check use 50 kN.
        if (!thisview.blLicense)
        {
            s5 = 50;
            thisview.txtAlert.text = "for demo version, loading is default, Please purchase the license...";
            thisview.AlertPanel.SetActive(true);
        }
        thiscom.FormStr0(ref n3, str3, "     Bracing factored axial force (tension +, compression -):   P@f@ = ", thiscom.Format0(s5, 1), " kN");

            

        thiscom.FormStr0(ref n3, str3, "-");

        thiscom.FormStr0(ref n3, str3, "#Results:#");

        thiscom.FormStr0(ref n3, str3, "-");

        // Res0 is cleared here so that it ends up holding the largest ratio raised by the checks
        // that follow.
        Res0 = 0f;


        float BC0 = 0f;

        if (ClawAngle0 > 0)
        {
            // Clear distance between claw-angle points 9 and 10, less both angle legs.
            BC0 = Vector3.Distance(ps1[9], ps1[10])-2*ClawSize;
        }
       

        // Width of the bracing at the gusset, used for the Whitmore section. It is the
        // connection-plate width for a W with plates, the flange width for a WT, and for a 2L the
        // long leg (gd0 "X") or twice the other leg. Any other section uses its d or its b.
        float bwg;
        if (thisview.SType[thisview.MSection[k1] - 1] == "W" && CPlate0 > 0)
        {
            bwg = wc0;
        }
        else if (thisview.SType[thisview.MSection[k1] - 1] == "WT")
        {
            bwg = hs3;
        }
        else if (thisview.SType[thisview.MSection[k1] - 1] == "2L")
        {
            if (gd0 == "X")
            {
                bwg = sd0;
            }
            else
            {
                bwg = 2 * hs3;
            }
        }
        else
        {
            if (gd0 == "X")
            {
                bwg = sd0;
            }
            else
            {
                bwg = hs3;
            }
        }


        float BS0;

        // The claw-angle Whitmore variant is used only for W bracing with claw angles; it works
        // from the claw-angle bolt or weld pattern instead of bwg.
        if (ClawAngle0 > 0 && thisview.SType[thisview.MSection[k1] - 1] == "W")
        {
            BS0 = CAWhitMore(Bolt0, gd0, wt0,pa0, wa0,na0,ClawSize,BC0, ps1);
        }
        else
        {
            BS0 = WhitMore(MemsID, Bolt0, gd0, cn0, p0, n0, ps1,bwg);
        }



        // Length of the gusset for the compression check: the distance from point 0 to point 7,
        // plus the bolt edge distance only when the bracing is bolted.
        float re0 = e0 + Vector3.Distance(ps1[0], ps1[7]);

        if (Bolt0 < 1)
        {
            re0 = Vector3.Distance(ps1[0], ps1[7]);
        }

        //line between points
        float L1 = Vector3.Distance(ps1[5], ps1[7]);
        float L2 = Vector3.Distance(ps1[4], ps1[7]);




        float ss2, ss3;

        // GrossSec turns the plate thickness and the Whitmore width into the two section values
        // used by the gusset tension and compression checks.
        GrossSec(t0, BS0, out ss2, out ss3);

        // A positive force is tension: bracing fracture (skipped for HSS) and gusset tension are
        // checked. Zero or negative means compression, so gusset buckling over re0 is checked
        // instead.
        if (s5 > 0)
        {
            if (thisview.SType[thisview.MSection[k1] - 1] != "HSS")
            {
                TenFracture(Bolt0, MemsID, sxs0, sarea0, n0, cn0, sd0, hs3, th3, wt0, gt0, CPlate0, TanF0, TanA0, s5);
            }

            GPlateTen(Bolt0, MemsID, gd0, t0, ss2, GPY0, GPU0, s5, n0, cn0, e0, p0, gt0);
        }
        else
        {
            
            GPlateCom(re0, ss3, GPY0, ss2, s5);
        }


        if (Bolt0 > 0)
        {

            BlockShear(MemsID, gd0, n0, p0, cn0, e0, sd0, hs3, th3, wt0, TanF0, TanA0, gt0, s5, sarea0, ClawAngle0);


        }

       

        if (Bolt0 > 0)
        {
            BoltShear(MemsID, CPlate0, n0, s5, g0, e0, BoltU0, t0, GPY0, GPU0, TanF0, TanA0, th3, wt0, tc0, sd0, sarea0, ClawAngle0);
        }

        

        if (CPlate0 > 0 && thisview.SType[thisview.MSection[k1] - 1] == "W")
        {
            ConPlate(Bolt0,ClawAngle0,s5,tc0, wc0, gt0, GPY0, GPU0, n0, p0, cn0, e0, wt0,th3,sd0,sarea0);
        }


        WeldShear(ang0, w0, WeldY0, L1, L2, s5, t0, GPY0, GPU0);


        // The supporting web is checked only when CkBBInter flags it and no end plate carries the
        // load.
        if (gi0 == "Y" && EPlate0 < 1)
        {
            WebCheck(f2, t0, wt1, ss1, L1, L2, s5);
        }

        //end plate
        if (EPlate0 > 0)
        {
            PlateBolt(n1, g1, p1, g0, BoltU0, GPY0, GPU0, t1, w1, L1 + L2 + 50, th4, wt1, TanA0, t0, ang0, gi0, s5);
        }


        //welding between gusset plate and bracing
        if (Bolt0 < 1)
        {
            if (thisview.SType[thisview.MSection[k1] - 1] != "HSS")
            {
                WeldTension(MemsID, sd0, hs3, wt0, CPlate0, wc0, gd0, sx0, sy0, p0, WeldY0, cn0, s5, t0, GPY0, GPU0);
            }
            else
            {
                WeldTensionHSS(MemsID, th3, p0,WeldY0, cn0,s5, t0, GPY0, GPU0, TanF0, TanA0);
            }

        }

        // Claw-angle checks apply only to W bracing. For bolts, gd0 "X" selects the checks through
        // the flange and any other value selects those through the web. Welded claw angles use
        // CAWeldTension.
        if (thisview.SType[thisview.MSection[k1] - 1] == "W" && ClawAngle0 > 0)
        {
            ClawAngle(ClawSize, ClawThick, wa0, pa0, e0, na0,gt0,GPY0, GPU0,hs3,th3,sarea0,gd0,s5,Bolt0);

            if (Bolt0 > 0)
            {
                if (gd0 == "X")
                {
                    CAGussetBlockShear1(wa0, pa0, na0, ClawSize, gt0, t0, GPY0, GPU0, e0, hs3,th3, sarea0, s5);

                    CAFlangeBlockShear(na0,wa0,pa0,t0, e0, hs3, th3, gt0,TanF0, TanA0, sarea0, s5);

                    
                    CAFlangeBolt(ClawThick, e0, th3, na0, g0, t0, GPY0, GPU0, hs3, sarea0, TanF0, TanA0, GPY0, GPU0, BoltU0, s5);
                }
                else
                {
                    CAGussetBlockShear2(wa0, pa0, na0, gt0, t0, GPY0, GPU0, e0, wt0, s5);

                    CAWebBlockShear(na0, wa0, pa0, t0, e0, hs3, wt0, gt0, TanF0, TanA0, s5);

                    CAWebBolt(ClawThick, e0, wt0, na0, g0, t0, GPY0, GPU0, TanF0, TanA0, GPY0, GPU0, BoltU0, s5);
                }
            }
            else
            {

                CAWeldTension( ClawSize, ClawThick, wa0, WeldY0, pa0, s5,GPY0, GPU0);
            }
        }

        // Shows the governing ratio to two decimals, then turns the accumulated buffer into the
        // report string.
        inVB1UR.text = thiscom.Format0(Res0,2).ToString();

        strReport0 = thiscom.ReportString0(n3, str3);

        thisview = null;
        thiscom = null;
    }

    /// <summary>
    /// Gusset block shear for claw-angle bolts in the web branch. It uses two shear planes, each
    /// ((nca - 1)·pca + e0)·tp, and a tension net area of (2gca + w1 - dh)·tp. Example: nca = 3,
    /// pca = 75, e0 = 35, tp = 10 give Agv = 3700 mm^2. gca = 50, w1 = 10, dh = 22 give Ant = 880
    /// mm^2. With Fyp = 350 and Fup = 450, Vr = 0.75·(880·450 + 0.6·3700·400)/1000 = 963 kN. The
    /// ratio |Pf|/Vr is written and raises Res0 when larger.
    /// </summary>
    public void CAGussetBlockShear2(float gca,  float pca, int nca,float dh, float tp,float Fyp,float Fup,float e0,float w1,float Pf)
    { 
       

        Commons thiscom = GameObject.Find("Main Camera").GetComponent<Commons>();



        thiscom.FormStr0(ref n3, str3, "-");
        thiscom.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts:# *Cl. 13.11(a)* ");

        // The factor 2 counts two shear planes, one on each side of the bolt group.
        float A0 = 2*((nca-1) * pca + e0) * tp;

        string strV, strF0;
        string[] strV1;
        float[] V1;
        int[] V2;

        strV = "  2 x [(nca - 1) x pca + e0] x tp = ";
        strV1 = new string[]{ "nca", "pca", "e0", "tp" };
        V1 = new float[] { nca, pca, e0, tp };
        V2 = new int[] { 0, 0, 1, 0 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 4);

        thiscom.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " 2 [(n@ca@ - 1).p@ca@ + e] . t@p@  = ", strF0, thiscom.Format0(A0, 1), " mm^2^");



        float A1 = (2 * gca + w1 - dh) * tp;
        strV = " (2 x gca + w1 - dh) x tp =";
        strV1 = new string[] { "dh", "w1", "gca" };
        V1 = new float[] { dh, w1, gca};
        V2 = new int[] { 0, 1,0};

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 3);
        thiscom.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (2 g@1c@ + w@1@ - d@h@) . t@p@ = ", strF0, thiscom.Format0(A1, 1), " mm^2^");


        



        // N·mm^2/mm^2 results are divided by 1000 to give kN, matching Pf.
        float R0 = 0.75f * (1f * A1 * Fup + 0.6f * A0 * (Fyp + Fup) / 2f) / 1000f;

        strV = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        strV1 = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        V1 = new float[] { A1, Fup, A0, Fyp };
        V2 = new int[] { 1, 0, 1, 0 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 4);
        thiscom.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", strF0, thiscom.Format0(R0, 1), " kN");



        float UR0 = Mathf.Abs(Pf) / R0;

        strV = "  |Pf| / Vr =";
        strV1 = new string[] { "Pf", "Vr" };
        V1 = new float[] { Pf, R0 };
        V2 = new int[2] { 0, 0 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 2);
        thiscom.FormStr0(ref n3, str3, " P@f@ / V@r@ = ", strF0, thiscom.Format0(UR0, 2));

        if (UR0 > Res0)
        {
            Res0 = UR0;
        }

        thiscom = null;
    }

    /// <summary>
    /// Gusset block shear for claw-angle bolts in the flange branch, with a single shear plane. The
    /// tension area runs from the bolt line to the angle edge, plus 20 mm. Only the flange's share
    /// of the force is compared: |Pf|·b1·t1/(2·A0). Example: b1 = 200, t1 = 15, A0 = 7500 give
    /// 0.2·|Pf|. The ratio raises Res0 when larger.
    /// </summary>
    public void CAGussetBlockShear1(float gca, float pca, int nca,float dca,float dh,float tp,float Fyp, float Fup, float e0, float b1,float t1,float A0,float Pf)
    {
       

        Commons thiscom = GameObject.Find("Main Camera").GetComponent<Commons>();

        thiscom.FormStr0(ref n3, str3, "-");
        thiscom.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts:# *Cl. 13.11(a)* ");

        float Agv = ((nca - 1) * pca + e0) * tp;

        string strV, strF0;
        string[] strV1;
        float[] V1;
        int[] V2;

        strV = "  [(nca - 1) x pca + e0] x tp = ";
        strV1 = new string[] { "nca", "pca", "e0", "tp" };
        V1 = new float[] { nca, pca, e0, tp };
        V2 = new int[] { 0, 0, 1, 0 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 4);

        thiscom.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " [(n@ca@ - 1).p@ca@ + e] . t@p@  = ", strF0, thiscom.Format0(Agv,1), " mm^2^");



        // Example: dca = 100, gca = 60, dh = 22, tp = 10 give (100 - 60 - 11 + 20)·10 = 490 mm^2.
        float A1 = (dca - gca - dh / 2f + 20) * tp;
        strV = " (dca - gca - dh/ 2 + 20) x tp =";
        strV1 = new string[] { "dh", "tp", "gca", "dca" };
        V1 = new float[] { dh, tp, gca, dca};
        V2 = new int[] { 0,1,0,1};

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 4);
        thiscom.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (d@ca@ - g@ca@ - d@h@/2 + 20) . t@p@ = ", strF0, thiscom.Format0(A1, 1), " mm^2^");


        float R0 = 0.75f * (1f * A1 * Fup + 0.6f * Agv * (Fyp + Fup) / 2f) / 1000f;

        strV = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        strV1 = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        V1 = new float[] { A1, Fup, Agv, Fyp };
        V2 = new int[] { 1, 0, 1, 0 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 4);
        thiscom.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", strF0, thiscom.Format0(R0, 1), " kN");



        // b1·t1/A0 is the flange's fraction of the bracing area; the 2 splits that share between
        // the two claw angles.
        float UR0 = Mathf.Abs(Pf) * b1 * t1 / A0 / 2f / R0;

        strV = "  |Pf| x b1 x t1 / (2 x A0 x Vr) =";
        strV1 = new string[] { "Pf", "Vr", "A0","b1","t1" };
        V1 = new float[] { Pf, R0, A0,b1,t1};
        V2 = new int[] { 0, 0,1,0,1 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 5);
        thiscom.FormStr0(ref n3, str3, " P@f@ . b@1@. t@1@ / (2 A@0@. V@r@) = ", strF0, thiscom.Format0(UR0, 2));

        if (UR0 > Res0)
        {
            Res0 = UR0;
        }

        thiscom = null;
    }

    /// <summary>
    /// Welded claw-angle check. It sizes a balanced weld on an equal-leg angle, spreads the force
    /// over four weld lengths, and compares it with the smallest of three resistances per mm. The
    /// caller passes the claw weld size as Dca, the weld strength as Xu, the claw weld length as
    /// Lca, and the gusset strengths as Fya and Fua. The ratio raises Res0 when larger.
    /// </summary>
    public void CAWeldTension(float dca, float tca, float Dca, float Xu, float Lca, float Pf,float Fya, float Fua)
    {
        float UR0;
       
        Commons thiscom = GameObject.Find("Main Camera").GetComponent<Commons>();

        string strV, strF0;

        // Centroid distance from the heel of an equal-leg angle. Example: dca = 100, tca = 10 give
        // (10000 + 900)/2/190 = 28.7 mm.
        float y = (dca * dca + (dca - tca) * tca) / 2 / (dca + dca - tca);

        thiscom.FormStr0(ref n3, str3, "-");
        thiscom.FormStr0(ref n3, str3, " * Welding between Claw Angles and Bracing or Gusset Plate*");

        // The tip weld is sized so that the two welds balance about the centroid. Example: Lca =
        // 150 and y = 28.7 give 150·28.7/71.3 = 60.4 mm, for a total of 210.4 mm.
        float Lca2 = Lca * y / (dca - y);

        string[] strV1;
        float[] V1;
        int[] V2;

        strV = " Lca x y1 / (dca - y1) =";
        strV1 = new string[] { "Lca", "dca", "y1" };
        V1 = new float[] { Lca, dca, y };
        V2 = new int[] { 0, 0, 0 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 3);

        thiscom.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@ca2@ = ", " L@ca@ . y@1@ / (d@ca@ - y@1@) = ", strF0, thiscom.Format0(Lca2, 1), " mm");



        float Lwca = Lca + Lca2;
        strV = " Lca + Lca2 =";
        strV1 = new string[] { "Lca2", "Lca" };
        V1 = new float[] { Lca2, Lca };
        V2 = new int[2] { 0, 0 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 2);
        thiscom.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dca@ + L@Dca2@) = ", strF0, thiscom.Format0(Lwca, 1), " mm");



        // The force in N is shared by four weld lines of length Lwca. Example: Pf = 200 kN gives
        // 200000/4/210.4 = 237.6 N/mm.
        float Vf = Mathf.Abs(Pf) * 1000f / 4f / Lwca;
        strV = " |Pf| x 1000 / (4 x Lwca) =";
        strV1 = new string[] { "Lwca", "Pf" };
        V1 = new float[] { Lwca, Pf };
        V2 = new int[] { 0, 1 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 2);
        thiscom.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f@ / (4 L@wca@) = ", strF0, thiscom.Format0(Vf, 1), " N/mm");

        // Example: Dca = 8 and Fua = 450 give 0.4489·8·450 = 1616 N/mm. The 0.707 factor in the
        // next resistance converts leg size to throat, giving 1244 N/mm with Xu = 490.
        float Vr = 0.67f * 0.67f * Dca * Fua;
        strV = " 0.67 x 0.67 x Dca x Fua =";
        strV1 = new string[] { "Dca", "Fua" };
        V1 = new float[] { Dca, Fua };
        V2 = new int[2] { 0, 0 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 2);
        thiscom.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. D@ca@. F@ua@ = ", strF0, thiscom.Format0(Vr, 1), " N/mm, *Cl. 13.13.2.2* ");


        float Vr1 = 0.67f * 0.67f * 0.707f * Dca * Xu;

        strV = " 0.67 x 0.67 x (0.707 x Dca) x Xu =";
        strV1 = new string[] { "Dca", "Xu" };
        V1 = new float[] { Dca, Xu };
        V2 = new int[2] { 0, 0 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 2);
        thiscom.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 D@ca@).X@u@ = ", strF0, thiscom.Format0(Vr1, 1), " N/mm, *Cl. 13.13.2.2* ");


        // Shear rupture of the angle leg uses the mean of yield and tensile strengths. Example:
        // tca = 10 and a mean of 400 MPa give 0.45·10·400 = 1800 N/mm.
        float Vr2 = 0.75f * 0.6f * tca * (Fya + Fua) / 2f;

        strV = " 0.75 x 0.6 x tca x (Fya + Fua) / 2 =";
        strV1 = new string[] { "tca", "Fua", "Fya" };
        V1 = new float[] { tca, Fua, Fya };
        V2 = new int[3] { 0, 0, 0 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 3);
        thiscom.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@ca@. (F@ya@ + F@ua@)/ 2 = ", strF0, thiscom.Format0(Vr2, 1), " N/mm, *Cl. 13.11* ");


        // Vr3 ends as the minimum of the three resistances, 1244 N/mm in the example, which gives
        // a ratio of 237.6/1244 = 0.19.
        float Vr3 = Vr;
        if (Vr1 < Vr3)
        {
            Vr3 = Vr1;
        }

        if (Vr2 < Vr3)
        {
            Vr3 = Vr2;
        }

        strV = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        strV1 = new string[] { "Vr1", "Vr2", "Vr3" };
        // The report labels Vr1, Vr2 and Vr3 carry the code's Vr, Vr1 and Vr2; the code's Vr3 is
        // their minimum.
        V1 = new float[] { Vr, Vr1, Vr2 };
        V2 = new int[] { 1, 1, 1 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 3);
        thiscom.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", strF0, thiscom.Format0(Vr3, 2), " N/mm");

        UR0 = Vf / Vr3;

        strV = " Vf / Vr =";
        strV1 = new string[] { "Vf", "Vr" };
        V1 = new float[] { Vf, Vr3 };
        V2 = new int[] { 1, 1 };

        strF0 = thiscom.StrFormu(strV, strV1, V1, V2, 2);
        thiscom.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", strF0, thiscom.Format0(UR0, 2));

        if (UR0 > Res0)
        {
            Res0 = UR0;
        }

        thiscom = null;
    }
}
