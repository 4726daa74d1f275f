/*
 * Builds an LRFD design report for a moment connection between a beam and an HSS column, with the
 * beam either welded directly to the column or joined through a plate. HMCAISC reads the selected
 * connection's stored parameters and the member sections, materials and end forces from the View
 * component. It converts them from SI to US units and writes the given data and loads to the
 * report through repeated Commons.FormStr0 calls. It then runs range-of-validity checks and
 * computes rounded-corner section properties for the column and, for HSS beams, for the beam.
 * Finally it calls limit-state and weld methods chosen by beam type and plate presence. Both
 * normal completion and an early exit on a failed validity check end at label L0, which writes
 * Res1 and assembles strReport0 from n3 and str3.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class HSSMC : MonoBehaviour
{
    /// <summary>
    /// Works in kips, inches and ksi after conversion. Connection arrays are indexed by SMC, the
    /// position of the selected ID in HMCID, and member arrays by rx for the beam and ry for the
    /// column.
    /// </summary>
    public void HMCAISC() // Moment Connection for HSS Column, LRFD
    {


        // GV and form1 are both taken from the "Main Camera" object, so the method relies on that
        // object carrying both the View and the Commons component.
        View GV = GameObject.Find("Main Camera").GetComponent<View>();
        int UI1 = ReadInfoSelHMC();
        // SMC is computed before the UI1 check, but nothing indexes with it until after the early
        // return for UI1 <= 0.
        int SMC = HMCID.IndexOf(UI1);
        // A non-positive selection aborts with a message before any report line is written, so
        // strReport0 and inHSSMCUR keep their previous contents.
        if (UI1 <= 0)
        {
            txtMessage.text = "please select HSS moment connection first..";
            GV = null;
            return;
        }
        Commons form1 = GameObject.Find("Main Camera").GetComponent<Commons>();

        string[] ss;
        float[] aa;
        int[] bb;
        string s, sResult;
        float R, n, t, p, d, v, w;
        int f;
        float Nfc, Mf1, e1, e2, Mfb, rn, Vu;
        float d0, b0, d1, b1;
        float h, h1, h2, s1;
        int mbeam = HMCBeam[SMC];
        int mcol = HMCColumn[SMC];
        // The value read from HMCEnd is overwritten by CkBCInter's out parameter before it is
        // used, so the beam end that supplies the forces comes from that call.
        int endflag = HMCEnd[SMC];
        // rx and ry are positions in GV.MemID, and they index every per-member array below
        // (MSection, MAxial1, MMx1 and so on).
        int rx = GV.MemID.IndexOf(mbeam);
        int ry = GV.MemID.IndexOf(mcol);
        // f acts as the plate flag: f > 0 selects the plate checks and the plate-based limit
        // states, and f < 1 selects the direct beam-to-column path.
        f = HMCEndPL[SMC];
        // Stored dimensions are divided by 25.4 to give inches; for example, 250 becomes 9.84 in.
        w = HMCw0[SMC] / 25.4f;  //leg size of weld
        v = HMCRRatio[SMC];  // ratio of outside corner to thickness for HSS
        t = HMCtp[SMC] / 25.4f;
        n = HMCWp[SMC] / 25.4f;
        d = HMCLp[SMC] / 25.4f;
        int jDir;
        float BeamLA;
        float BeamLB;
        string MajorAxis;
        // CkBCInter also supplies jDir, which picks the column axis, and MajorAxis, which picks
        // the beam axis. When it returns false, nothing is written and the method exits.
        if (!CkBCInter(mbeam, mcol, f, out endflag, out BeamLA, out BeamLB, out jDir, out MajorAxis))
        {
            GV = null;
            return;
        }


        // Section and material IDs are 1-based, hence the -1 on each lookup. Multiplying a yield
        // stress in MPa by 0.145 gives ksi, so 345 MPa becomes 50.0 ksi.
        p = GV.Fy[GV.MatType[GV.MSection[ry] - 1] - 1] * 0.145f; // ksi
        h1 = GV.Fy[GV.MatType[GV.MSection[rx] - 1] - 1] * 0.145f; // ksi
        h2 = GV.Fy[HMCMatPL[SMC] - 1] * 0.145f; // ksi
        float fyw = GV.Fy[HMCMatWeld[SMC] - 1] * 0.145f; // ksi
        float E = 29000f; //ksi
        // All three column dimensions come from the column's section (ry); the beam's dimensions
        // come from rx below.
        float hc = GV.ds[GV.MSection[ry] - 1].Value / 25.4f; // in.
        float bc = GV.bs[GV.MSection[ry] - 1].Value / 25.4f; // in.
        float tc = GV.ts[GV.MSection[ry] - 1].Value / 25.4f; // in.

        float hb = GV.ds[GV.MSection[rx] - 1].Value / 25.4f; // in.
        float bbeam = GV.bs[GV.MSection[rx] - 1].Value / 25.4f; // in.
        float tb = GV.ts[GV.MSection[rx] - 1].Value / 25.4f; // in.
        // WebB stays 0 for any beam whose section type is not "W". It is printed and passed on
        // only for W beams.
        float WebB = 0.0f;
        if (GV.SType[GV.MSection[rx] - 1] == "W")
        { WebB = GV.ws[GV.MSection[rx] - 1].Value / 25.4f; } // in.

        // loading
        Nfc = GV.MAxial1[ry] * 0.225f; // kips
        // Nfc keeps the smaller signed column end force times 0.225 (kN to kips), so the more
        // negative end wins; for example, -400 kN becomes -90 kips.
        if (GV.MAxial2[ry] * 0.225f < Nfc) { Nfc = GV.MAxial2[ry] * 0.225f; }


        // When jDir is below 2 the column moment about x is used, otherwise the moment about y. In
        // both cases Mf1 is the larger absolute end moment. kNm times 0.738 gives kip-ft, and
        // times 12 gives in.-kips, so 100 kNm becomes 885.6 in.-kips.
        if (jDir < 2)
        {
            Mf1 = Mathf.Abs(GV.MMx1[ry]) * 0.738f * 12; // in.kips
            if (Mathf.Abs(GV.MMx2[ry]) * 0.738f * 12 > Mf1) { Mf1 = Mathf.Abs(GV.MMx2[ry]) * 0.738f * 12; }
        }
        else
        {
            Mf1 = Mathf.Abs(GV.MMy1[ry]) * 0.738f * 12; // in.kips
            if (Mathf.Abs(GV.MMy2[ry]) * 0.738f * 12 > Mf1) { Mf1 = Mathf.Abs(GV.MMy2[ry]) * 0.738f * 12; } // in.kips
        }

        // When endflag is 1 the beam forces come from end 1; any other value takes them from end
        // 2. e1 keeps its sign, while the moments and shears are absolute values.
        if (endflag == 1)
        {
            e1 = GV.MAxial1[rx] * 0.225f; // kips
            // When MajorAxis is "X", Mfb and rn take the Mx and Vy components and e2 and Vu take
            // My and Vx. Otherwise the x and y roles swap.
            if (MajorAxis == "X")// Major axis of bending connect to beam
            {
                Mfb = Mathf.Abs(GV.MMx1[rx]) * 0.738f * 12; // convert kNm to in.-kips
                e2 = Mathf.Abs(GV.MMy1[rx]) * 0.738f * 12;
                rn = Mathf.Abs(GV.MVy1[rx]) * 0.225f; // convert kN to kips
                Vu = Mathf.Abs(GV.MVx1[rx]) * 0.225f;
            }
            else
            {
                e2 = Mathf.Abs(GV.MMx1[rx]) * 0.738f * 12; // convert kNm to in.-kips
                Mfb = Mathf.Abs(GV.MMy1[rx]) * 0.738f * 12;
                Vu = Mathf.Abs(GV.MVy1[rx]) * 0.225f; // convert kN to kips
                rn = Mathf.Abs(GV.MVx1[rx]) * 0.225f;
            }
        }
        else
        {
            e1 = GV.MAxial2[rx] * 0.225f; // kips
            if (MajorAxis == "X")// Major axis of bending connect to beam
            {
                Mfb = Mathf.Abs(GV.MMx2[rx]) * 0.738f * 12; // convert kNm to in.-kips
                e2 = Mathf.Abs(GV.MMy2[rx]) * 0.738f * 12;
                rn = Mathf.Abs(GV.MVy2[rx]) * 0.225f; // convert kN to kips
                Vu = Mathf.Abs(GV.MVx2[rx]) * 0.225f;
            }
            else
            {
                e2 = Mathf.Abs(GV.MMx2[rx]) * 0.738f * 12; // convert kNm to in.-kips
                Mfb = Mathf.Abs(GV.MMy2[rx]) * 0.738f * 12;
                Vu = Mathf.Abs(GV.MVy2[rx]) * 0.225f; // convert kN to kips
                rn = Mathf.Abs(GV.MVx2[rx]) * 0.225f;
            }
        }

        // Each FormStr0 call passes n3 by ref together with str3, and ReportString0 turns the pair
        // into strReport0 at L0, so the order of these calls is the order of the report lines.
        form1.FormStr0(ref n3, str3, "# Moment Connection for HSS Column (LRFD)#");
        form1.FormStr0(ref n3, str3, "  * Reference: Hollow Structural Section Connections and Trusses, by J.A. Packer, J.E. Henderson* ");
        form1.FormStr0(ref n3, str3, "-");
        form1.FormStr0(ref n3, str3, "#Given:#");
        form1.FormStr0(ref n3, str3, "-");
        form1.FormStr0(ref n3, str3, "  *Column:* M-" + mcol.ToString() + " " + GV.SShape[GV.MSection[ry] - 1]);
        form1.FormStr0(ref n3, str3, "  Height of column:   d@c@ = ",form1.Format0(hc,2)," in.");
        form1.FormStr0(ref n3, str3, "  Width of column:   b@c@ = ",form1.Format0( bc,2), " in.");
        form1.FormStr0(ref n3, str3, "  Thickness:  t@c@ = ", form1.Format0(tc,3), " in.");
        form1.FormStr0(ref n3, str3, "  Specified minimum yielding strength of column: F@yc@ = ", form1.Format0(p,0), " ksi");
        // d0 and b0 give the column dimensions as the beam sees them: the section depth and width
        // when jDir is below 2, and swapped otherwise. The limit-state calls use d0 and b0, not hc
        // and bc.
        if (jDir < 2)
        {
            d0 = hc;
            form1.FormStr0(ref n3, str3, "  column height for design:   d@0@ = d@c@ = ",form1.Format0(d0,2), " in.");
            b0 = bc;
            form1.FormStr0(ref n3, str3, "  column width for design:   b@0@ = b@c@ = ",form1.Format0( b0,2), " in.");
        }
        else
        {
            d0 = bc;
            form1.FormStr0(ref n3, str3, "  column height for design:   d@0@ = b@c@ = ",form1.Format0( d0,2), " in.");
            b0 = hc;
            form1.FormStr0(ref n3, str3, "  column width for design:   b@0@ = d@c@ = ",form1.Format0( b0,2), " in.");
        }
        // Input Data Section B (Beam)
        form1.FormStr0(ref n3, str3, "-");
        form1.FormStr0(ref n3, str3, "  *Beam:* M-" + mbeam.ToString() + " " + GV.SShape[GV.MSection[rx] - 1]);
        form1.FormStr0(ref n3, str3, "  Height of beam:   d@b@ = ",form1.Format0( hb,2), " in.");
        form1.FormStr0(ref n3, str3, "  Width of beam:   b@b@ = ", form1.Format0(bbeam,2), " in.");
        form1.FormStr0(ref n3, str3, "  Thickness of beam flange:  t@b@ = ",form1.Format0( tb,3), " in.");
        if (GV.SType[GV.MSection[rx] - 1] == "W")
        {
            form1.FormStr0(ref n3, str3, "  Thickness of W beam web:  w@b@ = ",form1.Format0( WebB,3), " in.");
            // For W beams the out-of-plane shear Vu is zeroed, so the weld methods receive it as
            // 0.
            Vu = 0.0f;
        }
        form1.FormStr0(ref n3, str3, "  Specified minimum yielding strength of beam: F@yb@ = ", form1.Format0(h1, 0), " ksi");
        // b1 and d1 orient the beam the same way. With MajorAxis "X" they are the beam width and
        // depth; otherwise they swap, so a beam with bbeam = 4 in. and hb = 8 in. gets b1 = 8 and
        // d1 = 4.
        if (MajorAxis == "X")
        {
            b1 = bbeam;
            form1.FormStr0(ref n3, str3, "  beam width for design:   b@1@ = b@b@ = ",form1.Format0( b1,2), " in.");
            d1 = hb;
            form1.FormStr0(ref n3, str3, "  beam height for design:   d@1@ = d@b@ = ", form1.Format0(d1, 2), " in.");
        }
        else
        {
            b1 = hb;
            form1.FormStr0(ref n3, str3, "  beam width for design:   b@1@ = d@b@ = ",form1.Format0( b1,2), " in.");
            d1 = bbeam;
            form1.FormStr0(ref n3, str3, "  beam height for design:   d@1@ = b@b@ = ",form1.Format0( d1,2), " in.");
        }
        // Input Data Section PL (Plate)
        form1.FormStr0(ref n3, str3, "-");
        // Plate dimensions are printed only when a plate is present; otherwise t, n and d still
        // hold whatever was stored.
        if (f > 0)
        {
            form1.FormStr0(ref n3, str3, "  Thickness of plate:  t@p@ = ",form1.Format0( t,3), " in.");
            form1.FormStr0(ref n3, str3, "  width of plate:  w@p@ = ",form1.Format0( n,2), " in.");
            form1.FormStr0(ref n3, str3, "  length of plate:  L@p@ = ",form1.Format0( d,2), " in.");
            form1.FormStr0(ref n3, str3, "  Specified minimum yielding strength of plate: F@yp@ = ", form1.Format0(h2, 0), " ksi");
        }
        // Input Data Section for Weld
        form1.FormStr0(ref n3, str3, "-");
        form1.FormStr0(ref n3, str3, "  leg size of weld:   w@0@ = ",form1.Format0( w,3), " in.");
        form1.FormStr0(ref n3, str3, "  ratio of outside corner to thickness for HSS:   !f!@r@ = ", form1.Format0(v, 2));
        // loading
        form1.FormStr0(ref n3, str3, "-");
        form1.FormStr0(ref n3, str3, " *Loading:*");

        // Without a license, the extracted loads are replaced by fixed values before printing, so
        // every check below runs on those values instead of the analysis results.
        if (!GV.blLicense)
        {
            Nfc = -100f; // kips
            Mf1 = 100f; // in.kips

            e1 = 100f; // kips
            Mfb = 50.0f; // in.kips
            e2 = 0.0f; // in.kip

            rn = 50f; // kips
            Vu = 0.0f; // kips

            txtMessage.text = "for demo version, some loadings are default, Please purchase the license...";
        }
        // These lines report the loads actually used, after any license override.
        form1.FormStr0(ref n3, str3, " axial force in column (min. of two ends):   N@fc@ = ", form1.Format0(Nfc, 1), " kips");
        form1.FormStr0(ref n3, str3, " design moment in column (max. of two ends):   M@fc@ = ", form1.Format0(Mf1, 1), " in.kips");
        form1.FormStr0(ref n3, str3, " axial force at the end of beam:   N@fb@ = ", form1.Format0(e1, 1), " kips");
        form1.FormStr0(ref n3, str3, " moment for in plane at the end  of beam:   M@fb@ = ", form1.Format0(Mfb, 1), " in.kips");
        form1.FormStr0(ref n3, str3, " moment for out plane at the end of beam:   M@fbo@ = ", form1.Format0(e2, 1), " in.kips");
        form1.FormStr0(ref n3, str3, " Shear for in plane at the end  of beam:   V@fb@ = ", form1.Format0(rn, 1), " kips");
        form1.FormStr0(ref n3, str3, " Shear for out plane at the end of beam:   V@fbo@ = ", form1.Format0(Vu, 1), " kips");

        // Results
        form1.FormStr0(ref n3, str3, "-");
        form1.FormStr0(ref n3, str3, "#Results:#");
        form1.FormStr0(ref n3, str3, "-");
        // Each failed validity check that jumps to L0 skips all remaining checks, section
        // properties and limit states, yet the report built so far is still assembled and shown.
        form1.FormStr0(ref n3, str3, "   * Check Range of Validity * ");
        // beam

        float fn = 0.0f;
        // fn and fb stay 0 unless the beam is HSS, and they reach USHSStoHSS only in that case.
        float fb = 0.0f;

        //Section JHSS
        if (GV.SType[GV.MSection[rx] - 1] == "HSS")
        {
            // fn is the width ratio between beam and column; for b1 = 4 in. and b0 = 10 in. it is
            // 0.40, which passes the 0.25 minimum.
            fn = b1 / b0;
            s = " b1 / b0 =";
            ss = new string[] { "b1", "b0" };
            aa = new float[] { b1, b0 };
            bb = new int[] { 2, 2 };
            // In every StrFormu call the last argument equals the number of names in ss, and aa
            // and bb have the same length, so adding a variable means changing all four together.
            sResult = form1.StrFormu(s, ss, aa, bb, 2);
            form1.FormStr0(ref n3, str3, " !b! = ", " b@1@ / b@0@ = ", sResult, form1.Format0(fn, 2));
            if (fn < 0.25f) { form1.FormStr0(ref n3, str3, " !b! < 0.25,  No"); goto L0; }
            form1.FormStr0(ref n3, str3, "  0.25 <= !b!,  OK");
            // fb is taken from bc and tc, not from b0. For example, bc = 10 in. with tc = 0.25 in.
            // gives 20, which exceeds 17.5 and stops the checks.
            fb = bc / (2 * tc);
            s = " bc / ( 2 x tc) =";
            ss = new string[] { "bc", "tc" };
            aa = new float[] { bc, tc };
            bb = new int[] { 2, 3 };
            sResult = form1.StrFormu(s, ss, aa, bb, 2);
            form1.FormStr0(ref n3, str3, "  !g!@c@ = b@c@ / (2 t@c@) = ", sResult, form1.Format0(fb, 2));
            if (fb > 17.5f) { form1.FormStr0(ref n3, str3, " !g!@c@ > 17.5 , No"); goto L0; }
            else
            {
                form1.FormStr0(ref n3, str3, " !g!@c@ <= 17.5,  OK");
            }
            // Section Type JHSS
            s = " db / tb =";
            ss = new string[] { "db", "tb" };
            aa = new float[] { hb, tb };
            bb = new int[] { 2, 3 };
            sResult = form1.StrFormu(s, ss, aa, bb, 2);
            form1.FormStr0(ref n3, str3, " d@b@ / t@b@ = ", sResult, form1.Format0(hb / tb, 2));
            if (hb / tb > 35.0f) { form1.FormStr0(ref n3, str3, " d@b@/t@b@ > 35 , No"); goto L0; }
            else { form1.FormStr0(ref n3, str3, " d@b@/t@b@ <= 35,  OK"); }
            // R is the slenderness limit printed as 1.25 (E/Fyb)^0.5; with Fyb = 50 ksi it is
            // about 30.1, stricter than the cap of 35 checked just before.
            R = 1.25f * Pow0(E / h1, 0.5f);
            s = " 1.25 x (29,000 / Fyb)^0.5^ =";
            ss = new string[] { "Fyb" };
            aa = new float[] { h1 };
            bb = new int[1];
            sResult = form1.StrFormu(s, ss, aa, bb, 1);
            form1.FormStr0(ref n3, str3, " 1.25 (E / F@yb@)^0.5^ = ", sResult, form1.Format0(R, 2));
            if (hb / tb <= R)
            {
                form1.FormStr0(ref n3, str3, " d@b@/t@b@ <= 1.25 (E / F@yb@)^0.5^ ,  OK");
            }
            else
            {
                form1.FormStr0(ref n3, str3, " d@b@/t@b@ > 1.25 (E / F@yb@)^0.5^ ,  No"); goto L0;
            }
            form1.FormStr0(ref n3, str3, "-");
            s = " db / bb =";
            ss = new string[] { "db", "bb" };
            aa = new float[] { hb, bbeam };
            bb = new int[] { 2, 2 };
            sResult = form1.StrFormu(s, ss, aa, bb, 2);
            form1.FormStr0(ref n3, str3, " d@b@ / b@b@ = ", form1.Format0(hb / bbeam, 2));
            // The depth-to-width ratio is only reported: a value outside 0.5 to 2 prints No but
            // does not jump to L0.
            if (hb / bbeam < 0.5f || hb / bbeam > 2.0f)
            {
                form1.FormStr0(ref n3, str3, "  d@b@/b@b@ < 0.5 or d@b@/b@b@ > 2,  No");
            }
            else
            {
                form1.FormStr0(ref n3, str3, "  0.5 <= d@b@/b@b@ <= 2 ,  OK");
            }
        }
        // check column
        s = " dc / tc =";
        ss = new string[] { "dc", "tc" };
        aa = new float[] { hc, tc };
        bb = new int[] { 2, 3 };
        sResult = form1.StrFormu(s, ss, aa, bb, 2);
        form1.FormStr0(ref n3, str3, " d@c@ / t@c@ = ", sResult, form1.Format0(hc / tc, 2));
        // When dc/tc exceeds 35, No is printed and the whole else block is skipped. No section
        // properties or limit states are computed, but the method still reaches L0.
        if (hc / tc > 35.0f) { form1.FormStr0(ref n3, str3, " d@c@/t@c@ > 35 , No"); }
        else
        {
            form1.FormStr0(ref n3, str3, " d@c@/t@c@ <= 35,  OK");
            // With a plate, the plate must be at least b0 - 4tc wide and at least 2b0 long. For
            // example, b0 = 10 in. and tc = 0.5 in. require wp >= 8 in. and Lp >= 20 in. Failures
            // are printed but do not stop the run.
            if (f > 0)
            {
                // Section Type 2, 3, 4 or 7
                form1.FormStr0(ref n3, str3, "-");
                h = b0 - 4.0f * tc;
                s = " b0 - 4 x tc =";
                ss = new string[] { "b0", "tc" };
                aa = new float[] { b0, tc };
                bb = new int[] { 2, 3 };
                sResult = form1.StrFormu(s, ss, aa, bb, 2);
                form1.FormStr0(ref n3, str3, " b@0@ - 4 t@c@ = ", sResult, form1.Format0(h, 2), " in.");
                if (n >= h) { form1.FormStr0(ref n3, str3, " w@p@ >= b@0@ - 4 t@c@ ,  OK"); }
                else { form1.FormStr0(ref n3, str3, " w@p@ < b@0@ - 4 t@c@ ,  No"); }
                // Section Type 5 or 6

                form1.FormStr0(ref n3, str3, "-");
                h = 2.0f * b0;
                s = " 2 x b0 =";
                ss = new string[] { "b0" };
                aa = new float[] { b0 };
                bb = new int[] { 2 };
                sResult = form1.StrFormu(s, ss, aa, bb, 1);
                form1.FormStr0(ref n3, str3, "  2 b@0@ = ", sResult, form1.Format0(h, 2), " in.");
                if (d >= h) { form1.FormStr0(ref n3, str3, " L@p@ >= 2 b@0@ ,  OK"); }
                else { form1.FormStr0(ref n3, str3, " L@p@ < 2 b@0@ ,  No"); }
            }
            // These plate thickness and length checks apply only to an HSS beam on a plate; like
            // the ones above, they print a result without ending the run.
            if (f > 0 && GV.SType[GV.MSection[rx] - 1] == "HSS")
            {

                form1.FormStr0(ref n3, str3, "-");
                h = 4.0f * tb - tc;
                s = " 4 x tb - tc =";
                ss = new string[] { "tb", "tc" };
                aa = new float[] { tb, tc };
                bb = new int[] { 3, 3 };
                sResult = form1.StrFormu(s, ss, aa, bb, 2);
                form1.FormStr0(ref n3, str3, "  4 t@b@ - t@c@ = ", sResult, form1.Format0(h, 3), " in.");
                if (t >= h) { form1.FormStr0(ref n3, str3, "for full axial capacity: t@p@ >= 4 t@b@ - t@c@ ,  OK"); }
                else { form1.FormStr0(ref n3, str3, " for full axial capacity: t@p@ < 4 t@b@ - t@c@ ,  No"); }

                form1.FormStr0(ref n3, str3, "-");
                // With b1 = 4 in., tb = 0.25 in. and tc = 0.5 in., the required thickness is 0.63
                // x 1.0 - 0.5 = 0.13 in.
                h = 0.63f * Pow0(b1 * tb, 0.5f) - tc;
                s = " 0.63 x (b1 x tb)^0.5^ - tc =";
                ss = new string[] { "tb", "tc", "b1" };
                aa = new float[] { tb, tc, b1 };
                bb = new int[] { 3, 3, 2 };
                sResult = form1.StrFormu(s, ss, aa, bb, 3);
                form1.FormStr0(ref n3, str3, "  0.63 (b@1@ . t@b@)^0.5^ - t@c@ = ", sResult, form1.Format0(h, 3), " in.");
                if (t >= h)
                { form1.FormStr0(ref n3, str3, "for full moment capacity: t@p@ >= 0.63 (b@1@ . t@b@)^0.5^ - t@c@ ,  OK"); }
                else { form1.FormStr0(ref n3, str3, "for full moment capacity: t@p@ < 0.63 (b@1@ . t@b@)^0.5^ - t@c@ ,  No"); }

                form1.FormStr0(ref n3, str3, "-");
                // The value under the root, wp(wp - b1), is negative when wp < b1. With wp = 8 and
                // b1 = 4 the root is about 5.66, so d1 = 8 in. requires Lp >= 13.66 in.
                h = d1 + Pow0(n * (n - b1), 0.5f);
                s = " d1 + [wp x (wp - b1) ]^0.5^ =";
                ss = new string[] { "d1", "wp", "b1" };
                aa = new float[] { d1, n, b1 };
                bb = new int[] { 2, 2, 2 };
                sResult = form1.StrFormu(s, ss, aa, bb, 3);
                form1.FormStr0(ref n3, str3, "  d@1@ + [w@p@ .(w@p@ - b@1@)]^0.5^ = ", sResult, form1.Format0(h, 2), " in.");
                if (d >= h) { form1.FormStr0(ref n3, str3, " L@p@ >= d@1@ + [w@p@ .(w@p@ - b@1@) ]^0.5^ ,  OK"); }
                else { form1.FormStr0(ref n3, str3, " L@p@ < d@1@ + [w@p@ .(w@p@ - b@1@) ]^0.5^ ,  No"); }
            }
            // Check Section Properties for Column

            form1.FormStr0(ref n3, str3, "-");
            form1.FormStr0(ref n3, str3, " * Section Properties for Column *");
            // The column is modelled as four flat sides plus four quarter-circle corners along the
            // wall centreline; sw and sb are its outside depth and width.
            float sw = hc;
            form1.FormStr0(ref n3, str3, " A' = d@c@ =", form1.Format0(sw, 2));
            float sb = bc;
            form1.FormStr0(ref n3, str3, " B' = b@c@ =", form1.Format0(sb, 2));

            // rb is the centreline corner radius: the outside radius v x tc less half the wall.
            // For example, v = 2 and tc = 0.5 in. give 0.75 in.
            float rb = v * tc - tc / 2.0f;
            form1.FormStr0(ref n3, str3, " r = !f!@r@. t@c@ - t@c@/2 = ", form1.Format0(rb, 2), " in.");
            // rw and cw are the flat lengths between corners; with sw = 10 in., rb = 0.75 in. and
            // tc = 0.5 in., rw = 10 - (1.5 + 0.5) = 8 in. The same variables are reused for the
            // beam below.
            float rw = sw - (2 * rb + tc);
            s = "  mAA - (2 x mr + tc) =";
            ss = new string[] { "mAA", "mr", "tc" };
            aa = new float[] { sw, rb, tc };
            bb = new int[] { 2, 2, 3 };
            sResult = form1.StrFormu(s, ss, aa, bb, 3);
            form1.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@c@) = ", sResult, form1.Format0(rw, 2), " in.");
            float cw = sb - (2 * rb + tc);
            s = "  mBB - (2 x mr + tc) =";
            ss = new string[] { "mBB", "mr", "tc" };
            aa = new float[] { sb, rb, tc };
            bb = new int[] { 2, 2, 3 };
            sResult = form1.StrFormu(s, ss, aa, bb, 3);
            form1.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@c@) = ", sResult, form1.Format0(cw, 2), " in.");

            // h now holds the quarter-arc length, 1.57 r (about pi/2 times r); it is overwritten
            // again in the beam block.
            h = 1.57f * rb;
            s = "  1.57 x mr =";
            ss = new string[] { "mr" };
            aa = new float[] { rb };
            bb = new int[] { 2 };
            sResult = form1.StrFormu(s, ss, aa, bb, 1);
            form1.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", sResult, form1.Format0(h, 2), " in.");
            // s1 is the area: wall thickness times the centreline perimeter. With a = b = 8 in., u
            // = 1.18 in. and tc = 0.5 in., it is about 18.4 in.^2.
            s1 = tc * (2 * rw + 2 * cw + 4 * h);
            s = "  tc x (2 x a + 2 x b + 4 x u) =";
            ss = new string[] { "a", "u", "tc", "b" };
            aa = new float[] { rw, h, tc, cw };
            bb = new int[] { 2, 2, 3, 2 };
            sResult = form1.StrFormu(s, ss, aa, bb, 4);
            form1.FormStr0(ref n3, str3, "  Area of cross section:  A@c@ = ", " t@c@ . (2a + 2b + 4u) = ", sResult, form1.Format0(s1, 2), " in.^2^");
            // Icx sums four terms: the four corner arcs, where 0.637 r is the arc centroid offset;
            // the two flats of length b at distance r + a/2 from the axis; and the two flats of
            // length a. Swapping a and b gives Icy below.
            float icx = 4.0f * tc * (0.149f * Pow0(rb, 3) + 1.57f * rb * Pow0(0.637f * rb + rw / 2, 2)) + 2 * cw * tc * Pow0(rb + rw / 2, 2) + Pow0(rw, 3) * tc / 6.0f;
            s = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + a / 2)^2^] + 2 x b x tc x (mr + a / 2)^2^ + a^3^ x tc / 6.0 =";
            ss = new string[] { "mr", "tc", "a", "b" };
            aa = new float[] { rb, tc, rw, cw };
            bb = new int[] { 2, 3, 2, 2 };
            sResult = form1.StrFormu(s, ss, aa, bb, 4);
            form1.FormStr0(ref n3, str3, " Moment of inertia about strong axis: I@cx@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + a/2)^2^] + 2 b .t@c@ .(r + a/2)^2^ + a^3^ .t@c@ / 6.0 = ", sResult, form1.Format0(icx, 2), " in.^4^");
            // The section modulus divides by half the outside dimension, so scx = Icx / (A'/2).
            float scx = 2.0f * icx / sw;
            s = " 2 x Icx / mAA  =";
            ss = new string[] { "Icx", "mAA" };
            aa = new float[] { icx, sw };
            bb = new int[] { 2, 2 };
            sResult = form1.StrFormu(s, ss, aa, bb, 2);
            form1.FormStr0(ref n3, str3, " Elastic Section Modulus about strong axis: S@cx@ = ", " 2 I@cx@ / A' = ", sResult, form1.Format0(scx, 2), " in.^3^");
            float icy = 4.0f * tc * (0.149f * Pow0(rb, 3) + 1.57f * rb * Pow0(0.637f * rb + cw / 2, 2)) + 2 * rw * tc * Pow0(rb + cw / 2, 2) + Pow0(cw, 3) * tc / 6.0f;
            s = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + b / 2)^2^] + 2 x a x tc x (mr + b / 2)^2^ + b^3^ x tc / 6.0 =";
            ss = new string[] { "mr", "tc", "a", "b" };
            aa = new float[] { rb, tc, rw, cw };
            bb = new int[] { 2, 3, 2, 2 };
            sResult = form1.StrFormu(s, ss, aa, bb, 4);
            form1.FormStr0(ref n3, str3, " Moment of inertia about weak axis: I@cy@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + b/2)^2^] + 2 a .t@c@ .(r + b/2)^2^ + b^3^ .t@c@ / 6.0 = ", sResult, form1.Format0(icy, 2), " in.^4^");
            float scy = 2.0f * icy / sb;
            s = " 2 x Icy / mBB  =";
            ss = new string[] { "Icy", "mBB" };
            aa = new float[] { icy, sb };
            bb = new int[] { 2, 2 };
            sResult = form1.StrFormu(s, ss, aa, bb, 2);
            form1.FormStr0(ref n3, str3, " Elastic Section Modulus about weak axis: S@cy@ = ", " 2 I@cy@ / B' = ", sResult, form1.Format0(scy, 2), " in.^3^");

            float zx;
            // zx takes the column modulus about the axis the beam frames into, following the same
            // jDir choice as d0 and b0, and is passed only to USHSStoHSS.
            if (jDir < 2)
            {
                zx = scx;
                form1.FormStr0(ref n3, str3, "column strong axis connect to beam");
                form1.FormStr0(ref n3, str3, "S@c@ = S@cx@");
            }
            else
            {
                zx = scy;
                form1.FormStr0(ref n3, str3, "column weak axis connect to beam");
                form1.FormStr0(ref n3, str3, "S@c@ = S@cy@");
            }

            //Section Type JHSS # BEGIN # Check Section Properties for Beam
            form1.FormStr0(ref n3, str3, "-");
            // ic, id, fx and fy stay 0 for W beams; only the HSS-beam limit states receive fx and
            // fy.
            float ic = 0; // plastic section modulus for this profile.
            float id = 0;
            float fx = 0;
            float fy = 0;

            form1.FormStr0(ref n3, str3, "-");
            if (GV.SType[GV.MSection[rx] - 1] == "HSS")
            {
                form1.FormStr0(ref n3, str3, " * Section Properties for Beam *");

                // The beam block reuses sw, sb, rb, rw, cw and h, so after it these variables hold
                // beam values; any new use of the column values must read them before this point.
                sw = hb;
                form1.FormStr0(ref n3, str3, " A' = d@b@ =", form1.Format0(sw, 2));

                sb = bbeam;
                form1.FormStr0(ref n3, str3, " B' = b@b@ =", form1.Format0(sb, 2));

                // The beam corner uses the same ratio v as the column, applied to tb.
                rb = v * tb - tb / 2;
                form1.FormStr0(ref n3, str3, " r = !f!@r@. t@b@ - t@b@/2 = ", form1.Format0(rb, 2), " in.");

                rw = sw - (2 * rb + tb);
                s = "  mAA - (2 x mr + tb) =";
                ss = new string[] { "mAA", "mr", "tb" };
                aa = new float[] { sw, rb, tb };
                bb = new int[] { 2, 2, 3 };
                sResult = form1.StrFormu(s, ss, aa, bb, 3);
                form1.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@b@) = ", sResult, form1.Format0(rw, 2), " in.");

                cw = sb - (2 * rb + tb);
                s = "  mBB - (2 x mr + tb) =";
                ss = new string[] { "mBB", "mr", "tb" };
                aa = new float[] { sb, rb, tb };
                bb = new int[] { 2, 2, 3 };
                sResult = form1.StrFormu(s, ss, aa, bb, 3);
                form1.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@b@) = ", sResult, form1.Format0(cw, 2), " in.");

                h = 1.57f * rb;
                s = "  1.57 x mr =";
                ss = new string[] { "mr" };
                aa = new float[] { rb };
                bb = new int[] { 2 };
                sResult = form1.StrFormu(s, ss, aa, bb, 1);
                form1.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", sResult, form1.Format0(h, 2), " in.");

                float ab = tb * (2 * rw + 2 * cw + 4 * h);
                s = "  tb x (2 x a + 2 x b + 4 x u) =";
                ss = new string[] { "a", "u", "tb", "b" };
                aa = new float[] { rw, h, tb, cw };
                bb = new int[] { 2, 2, 3, 2 };
                sResult = form1.StrFormu(s, ss, aa, bb, 4);
                form1.FormStr0(ref n3, str3, "  Area of cross section:  A@b@ = ", " t@b@ . (2a + 2b + 4u) = ", sResult, form1.Format0(ab, 2), " in.^2^");

                // ic adds the first moments of area of three parts about the centroid: the two
                // flats of length b, the four half-flats of length a at a/4, and the four corner
                // arcs. The result is the plastic modulus about the strong axis, and id swaps a
                // and b.
                ic = 2.0f * tb * cw * (sw / 2 - tb / 2) + 4.0f * tb * (rw / 2) * (rw / 4) + 4 * h * tb * (0.637f * rb + rw / 2);
                s = "  2 x tb x b x (mAA/2 - tb/2) + 4 x tb x (a/2) x (a/4) + 4 x u x tb x (0.637 x mr + a/2) =";
                ss = new string[] { "mr", "tb", "mAA", "b", "a", "u" };
                aa = new float[] { rb, tb, sw, cw, rw, h };
                bb = new int[] { 2, 3, 2, 2, 2, 2 };
                sResult = form1.StrFormu(s, ss, aa, bb, 6);
                form1.FormStr0(ref n3, str3, " Plastic section modulus about strong axis: Z@bx@ = ", "  2 t@b@. b .(A'/2 - t@b@/2) + 4 t@b@ .(a/2).(a/4) + 4 u .t@b@ .(0.637 r + a/2) = ", sResult, form1.Format0(ic, 2), " in.^3^");

                id = 2.0f * tb * rw * (sb / 2 - tb / 2) + 4.0f * tb * (cw / 2) * (cw / 4) + 4 * h * tb * (0.637f * rb + cw / 2);
                s = "  2 x tb x a x (mBB/2 - tb/2) + 4 x tb x (b/2) x (b/4) + 4 x u x tb x (0.637 x mr + b/2) =";
                ss = new string[] { "mr", "tb", "a", "mBB", "b", "u" };
                aa = new float[] { rb, tb, rw, sb, cw, h };
                bb = new int[] { 2, 3, 2, 2, 2, 2 };
                sResult = form1.StrFormu(s, ss, aa, bb, 6);
                form1.FormStr0(ref n3, str3, " Plastic section modulus about weak axis: Z@by@ = ", "  2 t@b@. a .(B'/2 - t@b@/2) + 4 t@b@ .(b/2).(b/4) + 4 u .t@b@ .(0.637 r + b/2) = ", sResult, form1.Format0(id, 2), " in.^3^");


                // fx and fy follow MajorAxis the same way as b1 and d1, so for a beam that is not
                // "X", fx holds the weak-axis modulus id.
                if (MajorAxis == "X")
                {
                    fx = ic;
                    fy = id;
                    form1.FormStr0(ref n3, str3, "-");
                    form1.FormStr0(ref n3, str3, "Strong axis vertical.");
                    form1.FormStr0(ref n3, str3, "Z@x@ = Z@bx@ ");
                    form1.FormStr0(ref n3, str3, "Z@y@ = Z@by@ ");
                }
                else
                {
                    fx = id;
                    fy = ic;
                    form1.FormStr0(ref n3, str3, "-");
                    form1.FormStr0(ref n3, str3, "Weak axis vertical.");
                    form1.FormStr0(ref n3, str3, "Z@x@ = Z@by@ ");
                    form1.FormStr0(ref n3, str3, "Z@y@ = Z@bx@ ");
                }
                //Section Type JHSS ## END ## Check Section Properties for Beam

            }
            // Limit States for BC Interface
            if (GV.SType[GV.MSection[rx] - 1] == "HSS")
            {
                // For an HSS beam, f > 0 runs USHSSPlateHSS and f < 1 runs USHSStoHSS. Because f
                // is an integer, exactly one of the two runs.
                if (f > 0) USHSSPlateHSS(p, d0, b0, tc, h1, d1, b1, tb, h2, t, n, fx, fy, Nfc, e1, Mfb, e2); //beam-plate-column
                if (f < 1) USHSStoHSS(fn, fb, p, d0, b0, tc, s1, zx, h1, d1, b1, tb, fx, fy, Nfc, Mf1, e1, Mfb, e2); // beam - column
                // beam HSS
            }
            else if (GV.SType[GV.MSection[rx] - 1] == "W")
            { // beam W 
                // A W beam has a limit-state call only when a plate is present; with f < 1 no
                // W-beam limit state is called here.
                if (f > 0) USWPlateHSS(p, d0, b0, tc, h1, d1, b1, tb, h2, t, n, d, Nfc, e1, Mfb); // beam W
            }// beam-column connection cases
            // The weld methods follow the same split: USHSSWeldHSS only for an HSS beam without a
            // plate, USPlateWeldHSS for any plate, and the last two by beam type when there is a
            // plate.
            if (GV.SType[GV.MSection[rx] - 1] == "HSS" && f < 1)
            { USHSSWeldHSS(w, d1, b1, tb, tc, fyw, e1, rn, Vu, Mfb, e2); }
            if (f > 0) { USPlateWeldHSS(w, d, n, t, tc, fyw, e1, rn, Vu, Mfb, e2); }
            if (GV.SType[GV.MSection[rx] - 1] == "HSS" && f > 0) { USHSSWeldPlate(w, d1, b1, tb, t, fyw, e1, rn, Vu, Mfb, e2); }
            // USWWeldPlate receives WebB and the raw beam dimensions hb and bbeam instead of b1
            // and d1, and no out-of-plane moment e2.
            if (GV.SType[GV.MSection[rx] - 1] == "W" && f > 0) { USWWeldPlate(w, hb, bbeam, tb, WebB, t, fyw, e1, rn, Vu, Mfb); }
        }
    // Reached both from every validity failure and on normal completion. It shows Res1 to two
    // decimals in inHSSMCUR and rebuilds strReport0 from everything written so far.
    L0: inHSSMCUR.text = form1.Format0(Res1, 2).ToString();
        strReport0 = form1.ReportString0(n3, str3);
        ss = null;
        aa = null;
        bb = null;
        GV = null;
        form1 = null;
    }

}
