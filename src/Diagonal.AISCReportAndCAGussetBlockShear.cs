/*
 * Builds an AISC design report for the selected diagonal brace connection. DiagAISC reads that
 * connection's settings from the parallel Diag* lists, using the position of the selected ID. It
 * looks up the brace, column and beam (or misc plate) sections on the View component and converts
 * them from mm and MPa to inches and ksi. After CkBCBInter confirms the geometry, it writes the
 * "Given" data and then runs a chain of US* checks, one of which is USCAGussetBlockShear2. Every
 * writer appends to str3 through FormStr0, advancing n3, and each check raises the shared Res0 to
 * its ratio; Res0 is never lowered here, so its value on entry carries into the displayed ratio.
 */
using UnityEngine;

public partial class Diagonal : MonoBehaviour
{ 
    /// <summary>
    /// Writes the full report in LRFD form when optLRFD is true and in ASD form otherwise. It
    /// leaves inDiagUR and strReport0 untouched when it returns early on a selection, section-type
    /// or geometry error.
    /// </summary>
    private void DiagAISC(bool optLRFD)
    {
        View GeoScript = GameObject.Find("Main Camera").GetComponent<View>();
        int seldiag = ReadInfoSelDiag();
        // index addresses every Diag* list read below. All of them must stay aligned with DiagID
        // for this lookup to pick the right connection.
        int index = DiagID.IndexOf(seldiag);
        if (seldiag <= 0)
        {
            txtMessage.text = "please select diagonal bracing connection first..";
            GeoScript = null;
            return;
        }
        int diagM = DiagBracing[index];
        int option0 = DiagEnd0[index];
        int col = DiagColumn[index];
        int beam = DiagBeam[index];
        int option1 = DiagEnd2[index];
        int colendPL = DiagColEndPL[index];
        int bmendPL = DiagBmEndPL[index];
        int conplate = DiagConPL[index];
        int fulldep1 = DiagFullL1[index];
        int fulldep2 = DiagFullL2[index];
        int bolted = DiagBolted[index];
        int ClawAngle = DiagClaw[index];
        int ClawSection = DiagClawSection[index];
        // The 1.0 defaults only matter when there are no claw angles. Section tables hold mm, so
        // dividing by 25.4 gives inches, and section numbers are 1-based, hence ClawSection - 1.
        float ClawDS = 1.0f;
        float ClawTs = 1.0f;
        if(ClawAngle>0)
        {
            ClawDS = GeoScript.ds[ClawSection - 1].Value / 25.4f;
            ClawTs = GeoScript.ts[ClawSection - 1].Value / 25.4f;
        }

        int k = GeoScript.MemID.IndexOf(diagM);
        int n = GeoScript.MemID.IndexOf(col);
        int m;
        // A positive beam value is a member ID. A non-positive one is the negated misc-plate ID,
        // so m then indexes the misc-plate list, not the member list.
        if (beam > 0)
            m = GeoScript.MemID.IndexOf(beam);
        else
            m = GeoScript.MPID.IndexOf(-beam);
        // Section numbers in MSection are 1-based, so every table lookup subtracts 1.
        if (GeoScript.SType[GeoScript.MSection[n] - 1] != "W" && GeoScript.SType[GeoScript.MSection[n] - 1] != "C")
        {
            txtMessage.text = "column must be W or C section..";
            GeoScript = null;
            return;
        }
        if (beam > 0 && GeoScript.SType[GeoScript.MSection[m] - 1] != "W" && GeoScript.SType[GeoScript.MSection[m] - 1] != "C")
        {
            txtMessage.text = "beam must be W or C section..";
            GeoScript = null;
            return;
        }
        // A bolted HSS brace is rejected before any report text is written.
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "HSS" && bolted > 0)
        {
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            GeoScript = null;
            return;
        
        }

        Commons ComScript = GameObject.Find("Main Camera").GetComponent<Commons>();
        float theta, x, y, x1, y1;
        x = 0.0f;
        y = 0.0f;
        x1 = 0.0f;
        float Ag, Fye0, Fue0, Fyep, Fuep, Ks1, Pu;
        // 0.145 converts MPa to ksi: 345 MPa × 0.145 ≈ 50.0 ksi. The tensile strengths Fue0 and
        // Fuep are fixed at 65 ksi whatever the material.
        Fye0 = GeoScript.Fy[GeoScript.MatType[GeoScript.MSection[k] - 1] - 1] * 0.145f;
        Fue0 = 65.0f;
        Fyep = GeoScript.Fy[DiagMatPL[index] - 1] * 0.145f;
        Fuep = 65.0f;
        // Both the bolt strength and the weld strength are read from the Fy table entry of their
        // chosen material.
        float Fby = GeoScript.Fy[DiagMatBolt[index] - 1] * 0.145f;
        float Fuw = GeoScript.Fy[DiagMatWeld[index] - 1] * 0.145f;
        float d0, b0, t0, w0;
        d0 = GeoScript.ds[GeoScript.MSection[k] - 1].Value / 25.4f;
        b0 = GeoScript.bs[GeoScript.MSection[k] - 1].Value / 25.4f;
        t0 = GeoScript.ts[GeoScript.MSection[k] - 1].Value / 25.4f;
        w0 = GeoScript.ws[GeoScript.MSection[k] - 1].Value / 25.4f;
        string stype = GeoScript.SType[GeoScript.MSection[k] - 1];
        // A double angle is looked up as a single L using the shape name minus its first
        // character; its area is doubled just below.
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "2L")
            stype = "L";
        string sname = GeoScript.SShape[GeoScript.MSection[k] - 1];
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "2L")
            sname = sname.Substring(1, sname.Length - 1);
        // Both GetArea overloads assign Ag through out, so this 20.0 is always overwritten.
        Ag = 20.0f;

        if (GeoScript.SNation[GeoScript.MSection[k] - 1] != "S")
            ComScript.GetArea(stype, GeoScript.SNation[GeoScript.MSection[k] - 1], sname, out Ag);
        else
            ComScript.GetArea(stype, d0, b0, t0, w0, out Ag);
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "2L")
            Ag = 2.0f * Ag;

        // For "A" and "C" tables, x and y are read only for L, 2L and WT shapes and stay 0 for
        // every other shape. Other nations derive them from the inch dimensions.
        if(GeoScript.SNation[GeoScript.MSection[k] - 1] == "A" || GeoScript.SNation[GeoScript.MSection[k] - 1] == "C")
        {
            if(GeoScript.SType[GeoScript.MSection[k] - 1] == "2L" || GeoScript.SType[GeoScript.MSection[k] - 1] == "L" 
                || GeoScript.SType[GeoScript.MSection[k] - 1] == "WT")
            {
                ComScript.GetX(stype, GeoScript.SNation[GeoScript.MSection[k] - 1], sname, out x);
                ComScript.GetY(stype, GeoScript.SNation[GeoScript.MSection[k] - 1], sname, out y);
            }
        }
        else
        {
            ComScript.GetX(stype, d0, b0, t0, w0, out x);//unit: in.
            ComScript.GetY(stype, d0, b0, t0, w0, out y);
        }

        if(GeoScript.SNation[GeoScript.MSection[k] - 1] != "A" && GeoScript.SNation[GeoScript.MSection[k] - 1] != "S")
        {
            // Only "A" section tables are already in inches. The "C" and "H" tables give mm, so area
            // divides by 25.4 squared: 1290 mm² becomes 1290 / 645.16 ≈ 2.00 in.². The "S" area is
            // computed from dimensions already in inches.
            Ag = Ag / 25.4f / 25.4f;
        }
        if(GeoScript.SNation[GeoScript.MSection[k] - 1] == "C")
        {
            // Only "C" table distances are in mm; the "H" and "S" ones come from the inch dimensions.
            x = x / 25.4f;
            y = y / 25.4f;
        }
       
        float d1, b1, t1, w1;
        d1 = GeoScript.ds[GeoScript.MSection[n] - 1].Value / 25.4f;
        b1 = GeoScript.bs[GeoScript.MSection[n] - 1].Value / 25.4f;
        t1 = GeoScript.ts[GeoScript.MSection[n] - 1].Value / 25.4f;
        w1 = GeoScript.ws[GeoScript.MSection[n] - 1].Value / 25.4f;
        // Ks1 is the column k distance in inches. It is used below for the clear web height d1 -
        // 2k.
        Ks1 = GeoScript.Ks[GeoScript.MSection[n] - 1] / 25.4f;
        float Fy1c = GeoScript.Fy[GeoScript.MatType[GeoScript.MSection[n] - 1] - 1] * 0.145f;
        float d2, b2, t2, w2;
        if (beam > 0)
        {
            d2 = GeoScript.ds[GeoScript.MSection[m] - 1].Value / 25.4f;
            b2 = GeoScript.bs[GeoScript.MSection[m] - 1].Value / 25.4f;
            t2 = GeoScript.ts[GeoScript.MSection[m] - 1].Value / 25.4f;
            w2 = GeoScript.ws[GeoScript.MSection[m] - 1].Value / 25.4f;
        }
        else
        {
            // With a misc plate in place of a beam, d2 carries the plate thickness in inches and
            // the flange and web values are zero.
            d2 = GeoScript.MiscPt[GeoScript.MiscPLType[m] - 1] / 25.4f;
            b2 = 0.0f;
            t2 = 0.0f;
            w2 = 0.0f;
        }
        // option0 picks which end's axial force is used. 0.225 converts kN to kips, so 100 kN
        // becomes 22.5 kips. CkBCBInter later reassigns option0 through out.
        if (option0 == 1)
            Pu = GeoScript.MAxial1[k] * 0.225f;
        else
            Pu = GeoScript.MAxial2[k] * 0.225f;
        // A zero force becomes 10 kips, so the checks have a non-zero demand.
        if (Mathf.Abs(Pu) < View.zero0)
            Pu = 10.0f;

        // tp, g0, p0, e0, te1, te2, p1, p2, gca and pca stay in mm here because CkBCBInter
        // receives them unconverted. They are divided by 25.4 only after it returns, so moving
        // that conversion earlier would change the geometry check.
        float tp = Diagtp[index];
        float db = Diagdb[index] / 25.4f;
        float g0 = Diagg0[index];
        float p0 = Diagp0[index];
        float e0 = Diage0[index];
        int n0 = Diagn0[index];
        float w0c = Diagw0c[index] / 25.4f;
        float te1 = Diagte1[index];
        float we1 = Diagwe1[index] / 25.4f;
        float g1 = Diagg1[index] / 25.4f;
        float p1 = Diagp1[index];
        int n1 = Diagn1[index];
        float w0b = Diagw0b[index] / 25.4f;
        float te2 = Diagte2[index];
        float we2 = Diagwe2[index] / 25.4f;
        float g2 = Diagg2[index] / 25.4f;
        float p2 = Diagp2[index];
        int n2 = Diagn2[index];
        // For welded claw angles, gca and pca are printed as weld size and weld length rather than
        // gauge and pitch.
        float gca = Diagg3[index];
        float pca = Diagp3[index];
        int nca = Diagn3[index];
        float tc = Diagtc[index] / 25.4f;
        float wc = Diagwc[index] / 25.4f;

        Vector3 pt0, pt1, pt2, pt3;
        int typeBR, typeLG, typeLR, grule0, grule1, grule2;
        float L, FLh0, FLw0, BLh0, ELd1, ELd2, len1, len2, len3, len4, len5, len6, len7, len8;
        float ADend0 = 0.0f;
        string wecase0, whpart1, whpart2;

        int plpart0 = 0;
        int plpart1 = 0;

        // pt receives 17 geometry points in mm from CkBCBInter. The code below uses points 0, 7,
        // 8, 13, 14, 15 and 16 for Whitmore, compression and interface lengths.
        Vector3[] pt = new Vector3[17];

        // When CkBCBInter fails, nothing has been appended to str3 yet, so the report is left as
        // it was.
        if (!CkBCBInter(diagM, col, beam, colendPL, bmendPL, conplate, fulldep1, fulldep2, bolted, tp,
g0, p0, e0, n0, te1, te2, p1, n1, p2, n2, ClawAngle, ClawSection, gca, pca, nca,
out pt0, out option0, out theta, out wecase0, out L, out ADend0, out pt,
out typeBR, out typeLG, out typeLR, out whpart1, out grule0, out grule1, out FLh0, out FLw0,
out option1, out whpart2, out grule2, out BLh0, out len1, out len2, out len3, out len4,
out len5, out len6, out len7, out len8, out ELd1, out ELd2,
out plpart0, out plpart1, out pt1, out pt2, out pt3))
        {
            GeoScript = null;
            return;
        }

        tp = tp / 25.4f;
        g0 = g0 / 25.4f;
        p0 = p0 / 25.4f;
        e0 = e0 / 25.4f;
        te1 = te1 / 25.4f;
        p1 = p1 / 25.4f;
        te2 = te2 / 25.4f;
        p2 = p2 / 25.4f;
        gca = gca / 25.4f;
        pca = pca / 25.4f;

        // Each FormStr0 call appends one report line to str3 and advances n3. Later calls depend
        // on that running count.
        if(optLRFD)
            ComScript.FormStr0(ref n3, str3, "#Daigonal Bracing Connection Design (LRFD)#  *Reference: AISC 14th Edition* ");
        else
            ComScript.FormStr0(ref n3, str3, "#Diagonal Bracing Connection Design (ASD)#  *Reference: AISC 14th Edition* ");
        ComScript.FormStr0(ref n3, str3, "-");
        ComScript.FormStr0(ref n3, str3, "#Given:#");
        ComScript.FormStr0(ref n3, str3, "-");
        ComScript.FormStr0(ref n3, str3, "  *Bracing Member:*  M-" + diagM.ToString() + " , ", GeoScript.SShape[GeoScript.MSection[k] - 1]);
        // For double angles, Imax records whether d0 is the longer leg; it selects which
        // eccentricity becomes x1 below.
        int Imax = 0;
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "2L")
            if (d0 > b0)
            {
                Imax = 1;
                ComScript.FormStr0(ref n3, str3, "     long leg B2B:   d@0@ = ", ComScript.Format0(d0, 2), " in.");
                ComScript.FormStr0(ref n3, str3, "     another leg:   b@0@ = ", ComScript.Format0(b0, 2), " in.");
            }
            else
            {
                ComScript.FormStr0(ref n3, str3, "     short leg B2B:   d@0@ = ", ComScript.Format0(d0, 2), " in.");
                ComScript.FormStr0(ref n3, str3, "     another leg:   b@0@ = ", ComScript.Format0(b0, 2), " in.");
            }
        else if (GeoScript.SType[GeoScript.MSection[k] - 1] == "L")
        {
            ComScript.FormStr0(ref n3, str3, "     long leg:   d@0@ = ", ComScript.Format0(d0, 2), " in.");
            ComScript.FormStr0(ref n3, str3, "     short leg:   b@0@ = ", ComScript.Format0(b0, 2), " in.");
        }
        else
        {
            ComScript.FormStr0(ref n3, str3, "     Height:   d@0@ = ", ComScript.Format0(d0, 2), " in.");
            ComScript.FormStr0(ref n3, str3, "     Width of flange:   b@0@ = ", ComScript.Format0(b0, 2), " in.");
        }
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "W" || GeoScript.SType[GeoScript.MSection[k] - 1] == "WT")
        {
            ComScript.FormStr0(ref n3, str3, "     Thick. of web:   w@0@ = ", ComScript.Format0(w0, 3), " in.");
            ComScript.FormStr0(ref n3, str3, "     Thick. of flange:   t@0@ = ", ComScript.Format0(t0, 3), " in.");
        }
        else
            ComScript.FormStr0(ref n3, str3, "     thick.:   t@0@ = ", ComScript.Format0(t0, 3), " in.");
 
        // x1 is the eccentricity passed to USTenFracture. For a 2L with d0 ≤ b0, x and y are
        // swapped so the printed values follow the legs: x = 1.2 and y = 0.8 end as x1 = 1.2, x =
        // 0.8 and y = 1.2. For a 2L with Imax = 1, x1 = y and x and y stay as read.
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "2L")
        {
            if (Imax > 0) 
                x1 = y;
            else
            { 
                x1 = x; 
                x = y;
                y = x1;
            }
        }
        // For a single angle, wecase0 "Y" takes y as the eccentricity and any other value takes x.
        // For shapes other than L and 2L, x1 stays 0.
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "L")
        {
            if(wecase0 == "Y")
                x1 = y;
            else
                x1 = x;
        }
        ComScript.FormStr0(ref n3, str3, "     Eccentricity:   x@1@ = ", ComScript.Format0(x, 2), " in.");
        ComScript.FormStr0(ref n3, str3, "     Eccentricity:   y@1@ = ", ComScript.Format0(y, 2), " in.");
        ComScript.FormStr0(ref n3, str3, "     Cross section area:   A@0@ = ", ComScript.Format0(Ag, 2), " in.^2^");
        ComScript.FormStr0(ref n3, str3, "     Minimum specified yield strength:   F@y@ = ", ComScript.Format0(Fye0, 1), " ksi");
        ComScript.FormStr0(ref n3, str3, "     Minimum tensile strength:   F@u@ = ", ComScript.Format0(Fue0, 1), " ksi");
        ComScript.FormStr0(ref n3, str3, "     angle between column and bracing:   !a! = ", ComScript.Format0(theta, 1), "^o^ ");
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "L")
            if (wecase0 == "X")
                ComScript.FormStr0(ref n3, str3, " *Angle long leg Parallel Gusset Plate* ");
            else
                ComScript.FormStr0(ref n3, str3, " *Angle short leg Parallel Gusset Plate* ");
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "2L")
            ComScript.FormStr0(ref n3, str3, " *Double Angles* ");

        ComScript.FormStr0(ref n3, str3, "-");
        ComScript.FormStr0(ref n3, str3, "  *Gusset Plate:*  ");
        ComScript.FormStr0(ref n3, str3, "  Thickness:   t@p@ = ", ComScript.Format0(tp, 3), " in.");
        ComScript.FormStr0(ref n3, str3, "  Minimum specified yield strength:   F@yp@ = ", ComScript.Format0(Fyep, 1), " ksi");
        ComScript.FormStr0(ref n3, str3, " Minimum tensile strength:   F@up@ = ", ComScript.Format0(Fuep, 1), " ksi");

        if (conplate > 0 && GeoScript.SType[GeoScript.MSection[k] - 1] == "W")
        {
            ComScript.FormStr0(ref n3, str3, "-");
            ComScript.FormStr0(ref n3, str3, "  *Double Connection Plates:*  ");
            ComScript.FormStr0(ref n3, str3, "  Width of plate:   w@c@ = ", ComScript.Format0(wc, 2), " in.");
            ComScript.FormStr0(ref n3, str3, "  Thickness of plate:   t@c@ = ", ComScript.Format0(tc, 3), " in.");
        }

        ComScript.FormStr0(ref n3, str3, "-");
        ComScript.FormStr0(ref n3, str3, "  *Bolts for Bracing:*  ");
        ComScript.FormStr0(ref n3, str3, " Diameter:   d@b@ = ", ComScript.Format0(db, 2), " in.");

        // The hole is the bolt diameter plus 1/16 in., so a 0.75 in. bolt gives 0.8125 in.
        float dh = db + 0.0625f;

        ComScript.FormStr0(ref n3, str3, "  Hole diameter of bolt:   d@h@ = ", " d@b@ + 1/16 =", ComScript.Format0(dh, 2), " in.");
        ComScript.FormStr0(ref n3, str3, "  Rows of bolts:   n@0@ = ", n0.ToString());
        ComScript.FormStr0(ref n3, str3, "  Gauge:   g@0@ = ", ComScript.Format0(g0, 2), " in");
        ComScript.FormStr0(ref n3, str3, "  Pitch:   p@0@ = ", ComScript.Format0(p0, 2), " in.");
        ComScript.FormStr0(ref n3, str3, "  Bolt edge distance:   e@0@ = ", ComScript.Format0(e0, 2), " in.");
        ComScript.FormStr0(ref n3, str3, "  Minimum tensile strength:   F@ub@ = ", ComScript.Format0(Fby, 1), " ksi");

        ComScript.FormStr0(ref n3, str3, "-");
        ComScript.FormStr0(ref n3, str3, "  *Column:* M-" + col.ToString() + ",  ", GeoScript.SShape[GeoScript.MSection[n] - 1]);
        ComScript.FormStr0(ref n3, str3, " height:   d@1@ = ", ComScript.Format0(d1, 2), " in.");
        ComScript.FormStr0(ref n3, str3, " Thickness of flange: t@1@ = ", ComScript.Format0(t1, 3), " in.");
        ComScript.FormStr0(ref n3, str3, " width of flange:   b@1@ = ", ComScript.Format0(b1, 2), " in.");
        ComScript.FormStr0(ref n3, str3, " Web thickness:   w@1@ = ", ComScript.Format0(w1, 3), " in.");
        ComScript.FormStr0(ref n3, str3, "  k@1@ = ", ComScript.Format0(Ks1, 2), " in.");
        // y1 is reused here as the clear web height h = d1 - 2k, which is passed to USWebCheck1.
        y1 = d1 - 2.0f * Ks1;
        ComScript.FormStr0(ref n3, str3, "  Web length between flanges (d - 2k) :   h@1@ = ", ComScript.Format0(y1, 2), " in.");
        ComScript.FormStr0(ref n3, str3, "  Minimum specified yield strength:   F@y1@ = ", ComScript.Format0(Fy1c, 1), " ksi");

        ComScript.FormStr0(ref n3, str3, "-");
        ComScript.FormStr0(ref n3, str3, "  *Welds between Gusset Plate and Column or Its End Plate:*  ");
        ComScript.FormStr0(ref n3, str3, "  Leg size:   w@0c@ = ", ComScript.Format0(w0c, 3), " in.");

        if (colendPL > 0)
        {
            ComScript.FormStr0(ref n3, str3, "-");
            ComScript.FormStr0(ref n3, str3, "  *Column End Plate:*  ");
            ComScript.FormStr0(ref n3, str3, "  Width of plate:   w@e1@ = ", ComScript.Format0(we1, 2), " in.");
            ComScript.FormStr0(ref n3, str3, "  Thickness of plate:   t@e1@ = ", ComScript.Format0(te1, 3), " in.");
            ComScript.FormStr0(ref n3, str3, "  Rows of bolts:   n@1@ = ", n1.ToString());
            ComScript.FormStr0(ref n3, str3, "  Gauge:   g@1@ = ", ComScript.Format0(g1, 2), " in.");
            ComScript.FormStr0(ref n3, str3, "  Pitch:   p@1@ = ", ComScript.Format0(p1, 2), " in.");
        }
        ComScript.FormStr0(ref n3, str3, "-");

        if (beam > 0)
        {
            ComScript.FormStr0(ref n3, str3, "  *Beam:* M-" + beam.ToString() + " , ", GeoScript.SShape[GeoScript.MSection[m] - 1]);
            ComScript.FormStr0(ref n3, str3, " height:   d@2@ = ", ComScript.Format0(d2, 2), " in.");
            ComScript.FormStr0(ref n3, str3, " Thickness of flange: t@2@ = ", ComScript.Format0(t2, 3), " in.");
            ComScript.FormStr0(ref n3, str3, " width of flange:   b@2@ = ", ComScript.Format0(b2, 2), " in.");
            ComScript.FormStr0(ref n3, str3, " Web thickness:   w@2@ = ", ComScript.Format0(w2, 3), " in.");

            ComScript.FormStr0(ref n3, str3, "-");
            ComScript.FormStr0(ref n3, str3, "  *Welds between Gusset Plate and Beam or Its End Plate:*  ");
            ComScript.FormStr0(ref n3, str3, "  Leg size:   w@0b@ = ", ComScript.Format0(w0b, 2), " in.");

            if (bmendPL > 0)
            {
                ComScript.FormStr0(ref n3, str3, "-");
                ComScript.FormStr0(ref n3, str3, "  *Beam End Plate:*  ");
                ComScript.FormStr0(ref n3, str3, "  Width of plate:   w@e2@ = ", ComScript.Format0(we2, 2), " in.");
                ComScript.FormStr0(ref n3, str3, "  Thickness of plate:   t@e2@ = ", ComScript.Format0(te2, 3), " in.");
                ComScript.FormStr0(ref n3, str3, "  Rows of bolts:   n@2@ = ", n2.ToString());
                ComScript.FormStr0(ref n3, str3, "  Gauge:   g@2@ = ", ComScript.Format0(g2, 2), " in.");
                ComScript.FormStr0(ref n3, str3, "  Pitch:   p@2@ = ", ComScript.Format0(p2, 2), " in.");

            }
        }
        else
        {
            ComScript.FormStr0(ref n3, str3, "  *Misc. Plate:* MP- " + (-beam).ToString() + " , ", GeoScript.MiscTag[GeoScript.MiscPLType[m] - 1]);
            ComScript.FormStr0(ref n3, str3, "  *Welds between Gusset Plate and Misc. Plate:*  ");
            ComScript.FormStr0(ref n3, str3, "  Leg size:   w@0b@ = ", ComScript.Format0(w0b, 2), " in.");
        }

        if (bolted < 1)
        {
            ComScript.FormStr0(ref n3, str3, "-");
            ComScript.FormStr0(ref n3, str3, "  *Welding between Gusset Plate and Bracing:*  ");
            // In the welded case, g0 and p0 hold the brace weld size and weld length, not gauge
            // and pitch.
            ComScript.FormStr0(ref n3, str3, " weld size:   D@w@ = ", ComScript.Format0(g0, 2), " in.");
            ComScript.FormStr0(ref n3, str3, " Weld length:   L@Dw@ = ", ComScript.Format0(p0, 2), " in.");
        }

        if(ClawAngle>0 && GeoScript.SType[GeoScript.MSection[k] - 1] == "W")
        {
            ComScript.FormStr0(ref n3, str3, "-");
            ComScript.FormStr0(ref n3, str3, "  *Claw Angles:*  ");
            ComScript.FormStr0(ref n3, str3, "     leg size:   d@ca@ = ", ClawDS.ToString(), " in.");
            ComScript.FormStr0(ref n3, str3, "     leg thickness:   t@ca@ = ", ClawTs.ToString(), " in.");
            if(bolted>0)
            {
                ComScript.FormStr0(ref n3, str3, "  Rows of bolts:   n@ca@ = ", nca.ToString());
                ComScript.FormStr0(ref n3, str3, "  Gauge:   g@ca@ = ", gca.ToString(), " in.");
                ComScript.FormStr0(ref n3, str3, "  Pitch:   p@ca@ = ", pca.ToString(), " in.");
            }
            else
            {
                ComScript.FormStr0(ref n3, str3, "  weld size:   D@ca@ = ", gca.ToString(), " in.");
                ComScript.FormStr0(ref n3, str3, "  weld length:   L@ca@ = ", pca.ToString(), " in.");
            }
        }

        ComScript.FormStr0(ref n3, str3, "- ");
        ComScript.FormStr0(ref n3, str3, "  *Forces:*  ");
        // Without a license, Pu is forced to 10 kips after the Given section but before the force
        // line, so every check below uses 10 kips.
        if (!GeoScript.blLicense)
        {
            Pu = 10.0f;
            GeoScript.txtAlert.text = "for demo version, loading is default. Please purchase the license...";
            GeoScript.AlertPanel.SetActive(true);
        }
        if (optLRFD)
            ComScript.FormStr0(ref n3, str3, "     Bracing Required axial force (+ tension, - compression):   P@u@ = ", ComScript.Format0(Pu, 1), " kips");
        else
            ComScript.FormStr0(ref n3, str3, "     Bracing Required axial force (+ tension, - compression):   P@a@ = ", ComScript.Format0(Pu, 1), " kips");

        ComScript.FormStr0(ref n3, str3, "-");
        ComScript.FormStr0(ref n3, str3, "#Results:#");

        ComScript.FormStr0(ref n3, str3, "-");
        // Wgv is the width of the connected part that USWhitMore uses. It is the connection-plate
        // width for a W with plates, b0 for a WT, d0 or 2·b0 for a double angle, and d0 or b0
        // otherwise, depending on wecase0.
        float Wgv = d0;
        float wcall = 0.0f;
        // wcall is the clear distance between the pt[15] and pt[16] points, converted from mm, less
        // two claw-angle legs, already in inches. It is used only in the claw-angle Whitmore width.
        if (ClawAngle > 0)
            wcall = Vector3.Distance(pt[15], pt[16]) / 25.4f - 2.0f * ClawDS;
        if (GeoScript.SType[GeoScript.MSection[k] - 1] == "W" && conplate > 0)
            Wgv = wc;
        else if (GeoScript.SType[GeoScript.MSection[k] - 1] == "WT")
            Wgv = b0;
        else if (GeoScript.SType[GeoScript.MSection[k] - 1] == "2L")
        {
            if (wecase0 == "X")
                Wgv = d0;
            else
                Wgv = 2.0f * b0;
        }
        else
        {
            if (wecase0 == "X")
                Wgv = d0;
            else
                Wgv = b0;
        }
        float WAgg;
        // A W brace with claw angles gets its Whitmore width from the claw-angle layout; every
        // other case uses the brace layout.
        if (ClawAngle > 0 && GeoScript.SType[GeoScript.MSection[k] - 1] == "W")
            WAgg = USCAWhitMore(bolted, wecase0, w0, pca, gca, nca, ClawDS, wcall, pt);
        else
            WAgg = USWhitMore(diagM, bolted, wecase0, p0, g0, n0, pt, Wgv, plpart1);

        // Lnv is the plate length passed to USGPlateCom: e0 plus the pt[0]–pt[7] distance when
        // bolted, and only that distance when welded.
        float Lnv = e0 + Vector3.Distance(pt[0], pt[7]) / 25.4f;
        if (bolted < 1)
            Lnv = Vector3.Distance(pt[0], pt[7]) / 25.4f;

        float Agv, Ant;
        // USGrossSec derives the gross and net plate areas Agv and Ant from tp and the Whitmore
        // width. The compression check below reads them.
        USGrossSec(tp, WAgg, out Agv, out Ant);
        // The sign of Pu chooses the tension checks or the compression check. The brace tension
        // fracture check is skipped for HSS.
        if (Pu > 0.0f)
        {
            if (GeoScript.SType[GeoScript.MSection[k] - 1] != "HSS")
                USTenFracture(bolted, optLRFD, diagM, x1, 
            Ag, n0, p0, d0, b0, t0, w0, dh, conplate, Fye0, Fue0, Pu);
            USGPlateTen(bolted, optLRFD, diagM, wecase0, tp, Agv, Fyep, Fuep, Pu, n0, p0, e0, g0, dh);
        }
        else
        {
            USGPlateCom(optLRFD, Lnv, Ant, Fyep, Agv, Pu);

        }
        // Block shear and bolt shear apply only when the brace is bolted to the gusset.
        if (bolted > 0)
            USBlockShear(optLRFD, diagM, wecase0, n0, g0, p0, e0, d0, b0, t0, w0, Fye0, Fue0, dh, Pu, Ag, ClawAngle);
        if (bolted > 0)
            USBoltShear(optLRFD, diagM, conplate, n0, Pu, db, e0, Fby, tp, Fyep, Fuep, Fye0, Fue0, t0, w0, tc, d0, Ag, ClawAngle);
        if (conplate > 0 && GeoScript.SType[GeoScript.MSection[k] - 1] == "W")
            USConPlate(bolted, ClawAngle, optLRFD, Pu, tc, wc, dh, Fyep, Fuep, n0, g0, p0, e0, w0, t0, d0, Ag);
        // bLm1 and bLm2 are the gusset interface lengths at the column and beam. Each is the ELd
        // length from CkBCBInter in mm, converted, plus the matching pt[8] distance.
        float ADend1 = Vector3.Distance(pt[8], pt[13]) / 25.4f;
        float ADend2 = Vector3.Distance(pt[8], pt[14]) / 25.4f;
        float bLm1, bLm2; //m: member.
        bLm2 = ELd2 / 25.4f + ADend2;
        bLm1 = ELd1 / 25.4f + ADend1;
        float a1, L0, WAggm2, Agvm, Antm, WAggm1;//m: member.
        // USTransfer must run before the interface checks because a1, L0, Agvm, Antm and the WAggm
        // values it returns feed all of them.
        USTransfer(colendPL, bmendPL, beam, Pu, d2, d1, w1, whpart1, theta, ADend2, ADend1, out a1, out L0, out WAggm2, out Agvm, out Antm, out WAggm1);
        // The column web check runs only when whpart1 is "Y" and there is no column end plate.
        if (whpart1 == "Y" && colendPL < 1)
            USWebCheck1(optLRFD, Fy1c, tp, w1, y1, bLm1, Antm);
        USWeldShear1(optLRFD, colendPL, w0c, Fuw, bLm1, Antm, Agvm, WAggm1, tp, Fyep, Fuep);
        if (colendPL > 0)
            USPlateBolt1(optLRFD, n1, g1, p1, db, Fby, Fyep, Fuep, te1, we1, bLm1, t1, w1, Fue0, tp, whpart1, Antm, Agvm, WAggm1);
        USWeldShear2(optLRFD, beam, bmendPL, w0b, Fuw, bLm2, L0, a1, WAggm2, tp, Fyep, Fuep);
        if (bmendPL > 0 && beam > 0)
            USPlateBolt2(optLRFD, n2, g2, p2, db, Fby, Fyep, Fuep, te2, we2, bLm2, t2, w2, Fue0, tp, whpart2, L0, a1, WAggm2);
        if (bolted < 1)
        {
            if (GeoScript.SType[GeoScript.MSection[k] - 1] != "HSS")
                USWeldTension(optLRFD, diagM, d0, b0, w0, conplate, wc, wecase0, x, 
                    y, g0, Fuw, p0, Pu, tp, Fyep, Fuep);
            else
                USWeldTensionHSS(optLRFD, diagM, t0, g0, Fuw, p0, Pu, tp, Fuep);
        }
        // For a W brace with claw angles, wecase0 "X" selects the flange-side block shear and bolt
        // checks, and any other value selects the web-side ones. A welded claw angle gets only the
        // weld tension check.
        if(GeoScript.SType[GeoScript.MSection[k] - 1] == "W" && ClawAngle > 0)
        {
            USClawAngle(optLRFD, ClawDS, ClawTs, gca, pca, e0, nca, dh, Fyep, Fuep, b0, t0, w0, Ag, wecase0, Pu, bolted);
            if(bolted > 0)
            {
                if (wecase0 == "X")
                {
                    USCAGussetBlockShear1(optLRFD, dh, gca, pca, nca, ClawDS, tp, e0, b0, t0, Ag, Fyep, Fuep, Pu);
                    USCAFlangeBlockShear(optLRFD, nca, gca, pca, tp, e0, b0, t0, dh, Ag, Fye0, Fue0, Pu);
                    USCAFlangeBolt(optLRFD, ClawTs, e0, t0, nca, db, b0, Ag, Fye0, Fue0, Fyep, Fuep, tp, Fuep, Fby, Pu);
                }
                else
                {
                    USCAGussetBlockShear2(optLRFD, dh, gca, pca, nca, tp, e0, w0, Fyep, Fuep, Pu);
                    USCAWebBlockShear(optLRFD, nca, gca, pca, tp, e0, b0, w0, dh, Fye0, Fue0, Pu);
                    USCAWebBolt(optLRFD, ClawTs, e0, w0, nca, db, Fye0, Fue0, Fyep, Fuep, Fby, tp, Fuep, Pu);
                }
            }
            else
                USCAWeldTension(optLRFD, ClawDS, ClawTs, gca, Fuw, pca, Pu, Fyep, Fuep);
        }
        // Res0 holds the largest ratio raised by the checks. It is shown with two decimals, and
        // strReport0 is built from the n3 lines gathered in str3.
        inDiagUR.text = ComScript.Format0(Res0, 2);
        strReport0 = ComScript.ReportString0(n3, str3);

        GeoScript = null;
        ComScript = null;
    }

    /// <summary>
    /// Checks gusset block shear around the claw-angle bolts in the web-side case. It assumes two
    /// shear planes of length (nca - 1)·pca + e0 and a tension plane spanning 2·gca + w0. The
    /// result is printed, and its ratio |Pu| / Vc raises Res0 if larger.
    /// </summary>
    public void USCAGussetBlockShear2(bool optLRFD, float dh, float gca, float pca, int nca, float tp, float e0, float w0, float Fyp, float Fup, float Pu)
    {
        float Vc1, Vc2;
        string[] chedata;
        float[] udata;
        int[] iround;
        string mu, nu;
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts:#");
        // With nca = 3, pca = 3, e0 = 1.5 and tp = 0.5, Agv = 2 × (2 × 3 + 1.5) × 0.5 = 7.5 in.².
        float Agv = 2.0f * ((nca - 1) * pca + e0) * tp;
        mu = " 2 x [(nca - 1) x pca + e0] x tp = ";
        chedata = new string[] { "nca", "pca", "e0", "tp" };
        udata = new float[] { nca, pca, e0, tp };
        iround = new int[] { 0, 2, 2, 2 };
        // nu is the substituted formula text that StrFormu builds from mu and the listed names,
        // values and rounding digits. It only feeds the printed line.
        nu = cs.StrFormu(mu, chedata, udata, iround, 4);
        cs.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@ca@ - 1).p@ca@ + e] . t@p@  = ", nu, cs.Format0(Agv, 2), " in.^2^");
        // Each shear plane loses nca - 0.5 holes. With dh = 0.875, the example gives 7.5 - 2 ×
        // 0.875 × 2.5 × 0.5 ≈ 5.31 in.².
        float Anv = Agv - 2.0f * dh * (nca - 0.5f) * tp;
        mu = " Agv - 2 x dh x (nca - 0.5) x tp =";
        chedata = new string[] { "Agv", "dh", "tp", "nca" };
        udata = new float[] { Agv, dh, tp, nca };
        iround = new int[] { 2, 3, 2, 0 };
        nu = cs.StrFormu(mu, chedata, udata, iround, 4);
        cs.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 x d@h@ . (n@ca@ - 0.5) . t@p@ = ", nu, cs.Format0(Anv, 2), " in.^2^");
        // Half a hole is deducted at each end of the tension span, so one hole in total. With gca
        // = 2.5 and w0 = 0.5, (5 + 0.5 - 0.875) × 0.5 ≈ 2.31 in.².
        float Ant = (2.0f * gca + w0 - dh) * tp;
        mu = " (2 x gca + w0 - dh) x tp =";
        chedata = new string[] { "dh", "tp", "gca", "w0" };
        udata = new float[] { dh, tp, gca, w0 };
        iround = new int[] { 3, 2, 2, 2 };
        nu = cs.StrFormu(mu, chedata, udata, iround, 4);
        cs.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (2 g@ca@ + w@0@ - d@h@) . t@p@ = ", nu, cs.Format0(Ant, 2), " in.^2^");

        if (optLRFD)
        {
            // Vc1 uses shear yield on the gross area and Vc2 uses shear rupture on the net area.
            // With Fup = 65 and Fyp = 36, the example gives Vc1 ≈ 0.75 × 312.3 ≈ 234.2 kips and
            // Vc2 ≈ 0.75 × 357.5 ≈ 268.1 kips.
            Vc1 = 0.75f * (Ant * Fup + 0.6f * Agv * Fyp);
            mu = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
            chedata = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            udata = new float[] { Ant, Fyp, Agv, Fup };
            iround = new int[] { 2, 0, 2, 0 };
            nu = cs.StrFormu(mu, chedata, udata, iround, 4);
            cs.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", nu, cs.Format0(Vc1, 1), " kips, *J4-5*  ");
            Vc2 = 0.75f * (Ant * Fup + 0.6f * Anv * Fup);
            mu = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
            chedata = new string[] { "Ant", "Fup", "Anv" };
            udata = new float[] { Ant, Fup, Anv };
            iround = new int[] { 2, 0, 2 };
            nu = cs.StrFormu(mu, chedata, udata, iround, 3);
            cs.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", nu, cs.Format0(Vc2, 1), " kips, *J4-5*  ");
        }
        else
        {
            // ASD divides the same nominal strengths by 2.0, the Ω printed in the line.
            Vc1 = (Ant * Fup + 0.6f * Agv * Fyp) / 2.0f;
            mu = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
            chedata = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            udata = new float[] { Ant, Fyp, Agv, Fup };
            iround = new int[] { 2, 0, 2, 0 };
            nu = cs.StrFormu(mu, chedata, udata, iround, 4);
            cs.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", nu, cs.Format0(Vc1, 1), " kips, *J4-5*  ");
            Vc2 = (Ant * Fup + 0.6f * Anv * Fup) / 2.0f;
            mu = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
            chedata = new string[] { "Ant", "Fup", "Anv" };
            udata = new float[] { Ant, Fup, Anv };
            iround = new int[] { 2, 0, 2 };
            nu = cs.StrFormu(mu, chedata, udata, iround, 3);
            cs.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", nu, cs.Format0(Vc2, 1), " kips, *J4-5*  ");
        }
        // The smaller of the two strengths governs; in the example it is Vc1 ≈ 234.2 kips.
        float Vc = Vc1;
        if (Vc > Vc2)
            Vc = Vc2;
        mu = " Min. [ Vc1,  Vc2] =";
        chedata = new string[] { "Vc1", "Vc2" };
        udata = new float[] { Vc1, Vc2 };
        iround = new int[] { 1, 1 };
        nu = cs.StrFormu(mu, chedata, udata, iround, 2);
        cs.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", nu, cs.Format0(Vc, 1), " kips");

        // The absolute value lets compression and tension forces give the same ratio; for example,
        // Pu = 100 kips gives 100 / 234.2 ≈ 0.43.
        float Rn = Mathf.Abs(Pu) / Vc;
        mu = "  |Pu| / Vc =";
        chedata = new string[] { "Pu", "Vc" };
        udata = new float[] { Pu, Vc };
        iround = new int[] { 1, 1 };
        nu = cs.StrFormu(mu, chedata, udata, iround, 2);

        if (optLRFD)
            cs.FormStr0(ref n3, str3, "   P@u@ / V@c@ = ", nu, cs.Format0(Rn, 2));
        else
            cs.FormStr0(ref n3, str3, "   P@a@ / V@c@ = ", nu, cs.Format0(Rn, 2));
        // Res0 is only ever raised here, so after all the checks it holds the largest ratio.
        if (Rn > Res0)
            Res0 = Rn;
        chedata = null;
        udata = null;
        iround = null;
        cs = null;
    }
}
