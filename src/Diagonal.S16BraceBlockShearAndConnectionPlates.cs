/*
 * Checks brace block shear and connection plates for a diagonal member and writes each step of the
 * work into a formatted report. For each check it computes a factored resistance, prints the
 * formula with its symbols, then prints it again with numbers filled in through Commons.StrFormu
 * and FormStr0. BlockShear picks its shear and tension areas from the member's section type.
 * ConPlate checks plate tension or compression by the sign of Pf, then plate block shear when
 * bolt1 is positive. Every check divides the demand by the resistance and raises the shared Res0
 * to the largest ratio seen, so Res0 holds the governing ratio across all calls.
 */
using System;
using UnityEngine;

public partial class Diagonal : MonoBehaviour
{
    /******************************* BlockShear *************************************************/

    public void BlockShear(int mid0, string strNormal0, int n0, float g0, float p0, float e0, float d0, float b0,
        float t0, float w0, float Fy, float Fu, float dh, float Pf, float A0, int claw3)
    {
        float resQ;
        // Ae holds the gross shear area and Vr the net tension area. Both start at 1 and Ut starts
        // at 1, so a section type that matches none of the branches below still gives a finite
        // resistance built from these values.
        float Ae = 1, Vr = 1;
        float Tr, Ut = 1;
        int i;
        string[] varS;
        float[] varU;
        int[] varN;
        string strV, strN;


        var v = GameObject.Find("Main Camera").GetComponent<View>();
        var y = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Position of the member in MemID; MSection at that index is 1-based, hence the "- 1" when
        // it is used to index SType.
        i = v.MemID.IndexOf(mid0);

        // Each report line goes through FormStr0 with n3 and str3 passed by reference, so lines
        // are appended in the order these calls are made.
        y.FormStr0(ref n3, str3, "-");
        y.FormStr0(ref n3, str3, "  # Bracing Block Shear:#  *Cl. 13.11* ");

        Ut = 1;
        if (v.SType[v.MSection[i] - 1] == "WT")
        {
            // WT: two shear planes along the bolt line, each (n0 - 1) spaces of p0 plus end
            // distance e0, through thickness t0.
            Ae = ((n0 - 1) * p0 + e0) * t0 * 2;
            strV = " 2 x [(n0 - 1) x p0 + e0] x t0 = ";
            varS = new string[] { "n0", "p0", "e0", "t0" };
            varU = new float[] { n0, p0, e0, t0 };
            varN = new int[] { 0, 0, 1, 1 };
            // The final argument to StrFormu matches the number of entries in varS, varU and varN;
            // these must stay in step if a symbol is added or removed.
            strN = y.StrFormu(strV, varS, varU, varN, 4);
            y.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
                " 2[(n@0@ - 1).p@0@ + e@0@] . t@0@  = ", strN, y.Format0(Ae, 1), " mm^2^");

            // WT net tension area deducts one full hole, dh x t0, from the strip (b0 - g0) x t0.
            Vr = (b0 - g0) * t0 - dh * t0;
            strV = " (b0 - g0) x t0 - dh x t0 =";
            varS = new string[] { "b0", "dh", "t0", "g0" };
            varU = new float[] { b0, dh, t0, g0 };
            varN = new int[] { 1, 1, 1, 0 };
            strN = y.StrFormu(strV, varS, varU, varN, 4);
            y.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
                " (b@0@ - g@0@) . t@0@ - d@h@ . t@0@ = ", strN, y.Format0(Vr, 1), " mm^2^");
        }

        if (v.SType[v.MSection[i] - 1] == "W")
        {
            // W: same two-plane shear length as WT, but through w0. Example: n0 = 3, p0 = 75, e0 =
            // 40, w0 = 10 gives (2 x 75 + 40) x 10 x 2 = 3800 mm^2.
            Ae = ((n0 - 1) * p0 + e0) * w0 * 2;
            strV = "  2 x [(n0 - 1) x p0 + e0] x w0 = ";
            varS = new string[] { "n0", "p0", "e0", "w0" };
            varU = new float[] { n0, p0, e0, w0 };
            varN = new int[] { 0, 0, 1, 1 };
            strN = y.StrFormu(strV, varS, varU, varN, 4);
            y.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
                " 2[(n@0@ - 1).p@0@ + e@0@] . w@0@  = ", strN, y.Format0(Ae, 1), " mm^2^");

            // W net tension is the gauge less one hole, through w0. Example: g0 = 100, dh = 22, w0
            // = 10 gives 78 x 10 = 780 mm^2.
            Vr = (g0 - dh) * w0;
            strV = " (g0 - dh) x w0 =";
            varS = new string[] { "dh", "w0", "g0" };
            varU = new float[] { dh, w0, g0 };
            varN = new int[] { 1, 1, 0 };
            strN = y.StrFormu(strV, varS, varU, varN, 3);
            y.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
                " (g@0@ - d@h@). w@0@ = ", strN, y.Format0(Vr, 1), " mm^2^");
        }

        if (v.SType[v.MSection[i] - 1] == "L" || v.SType[v.MSection[i] - 1] == "2L")
        {
            // Angles use Ut = 0.60 in the resistance below, where WT and W keep Ut = 1.
            Ut = 0.60f;
            float DA0 = 1f;
            // DA0 doubles both areas for a double angle; a single angle keeps 1.
            if (v.SType[v.MSection[i] - 1] == "2L")
                DA0 = 2f;

            Ae = ((n0 - 1) * p0 + e0) * t0 * DA0;
            strV = " DA x [(n0 - 1) x p0 + e0] x t0 = ";
            varS = new string[] { "n0", "p0", "e0", "t0", "DA" };
            varU = new float[] { n0, p0, e0, t0, DA0 };
            varN = new int[] { 0, 0, 1, 1, 0 };
            strN = y.StrFormu(strV, varS, varU, varN, 5);
            y.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
                " k.[(n@0@ - 1).p@0@ + e@0@] . t@0@  = ", strN, y.Format0(Ae, 1), " mm^2^");

            // strNormal0 equal to "Y" takes the tension strip from b0; any other value, including
            // null, takes it from d0.
            if (strNormal0 == "Y")
            {
                // Only half a hole is deducted on angles, dh x t0 / 2, before scaling by DA0.
                Vr = DA0 * ((b0 - g0) * t0 - dh * t0 / 2f);
                strV = " DA x [(b0 - g0) x t0 - dh x t0 / 2] =";
                varS = new string[] { "b0", "dh", "t0", "g0", "DA" };
                varU = new float[] { b0, dh, t0, g0, DA0 };
                varN = new int[] { 1, 1, 1, 0, 0 };
                strN = y.StrFormu(strV, varS, varU, varN, 5);
                y.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
                    " k.[(b@0@ - g@0@) . t@0@ - d@h@ . t@0@ / 2] = ", strN, y.Format0(Vr, 1), " mm^2^");
            }
            else
            {
                Vr = DA0 * ((d0 - g0) * t0 - dh * t0 / 2f);
                strV = " DA x [(d0 - g0) x t0 - dh x t0 / 2 ] =";
                varS = new string[] { "d0", "dh", "t0", "g0", "DA" };
                varU = new float[] { d0, dh, t0, g0, DA0 };
                varN = new int[] { 1, 1, 1, 0, 0 };
                strN = y.StrFormu(strV, varS, varU, varN, 5);
                y.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
                    " k.[(d@0@ - g@0@) . t@0@ - d@h@ . t@0@ / 2] = ", strN, y.Format0(Vr, 1), " mm^2^");
            }
        }

        // Resistance in kN from areas in mm^2 and stresses in MPa, hence the division by 1000.
        // With the W example above, Ut = 1, Fy = 350, Fu = 450: 0.75 x (780 x 450 + 0.6 x 3800 x
        // 400) / 1000 = 947.25 kN.
        resQ = 0.75f * (Ut * Vr * Fu + 0.6f * Ae * (Fy + Fu) / 2f) / 1000;
        strV = " 0.75 x [Ut x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
        varS = new string[] { "Ant", "Fu", "Agv", "Fy" };
        varU = new float[] { Vr, Fu, Ae, Fy };
        varN = new int[] { 1, 0, 1, 0 };
        strN = y.StrFormu(strV, varS, varU, varN, 4);
        y.FormStr0(ref n3, str3, " V@r@ = ",
            " !f!@u@ . [U@t@ .A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", strN, y.Format0(resQ, 1), " kN");

        // Only a W section with claw3 positive scales |Pf| by (d0 - 2 x t0) x w0 / A0 before
        // dividing by the resistance; all other cases use |Pf| directly.
        if (claw3 > 0 && v.SType[v.MSection[i] - 1] == "W")
        {
            Tr = Mathf.Abs(Pf) * (d0 - 2 * t0) * w0 / A0 / resQ;
            strV = " |Pf| x (d0 - 2 x t0) x w0 / (A0 x Vr) =";
            varS = new string[] { "Pf", "Vr", "A0", "d0", "t0", "w0" };
            varU = new float[] { Pf, resQ, A0, d0, t0, w0 };
            varN = new int[] { 0, 1, 0, 1, 1, 1 };
            strN = y.StrFormu(strV, varS, varU, varN, 6);
            y.FormStr0(ref n3, str3, " P@f@. (d@0@ - 2 t@0@) . w@0@ / (A@0@. V@r@) = ", strN, y.Format0(Tr, 2));
        }
        else
        {
            Tr = Mathf.Abs(Pf) / resQ;
            strV = " |Pf| / Vr =";
            varS = new string[] { "Pf", "Vr" };
            varU = new float[] { Pf, resQ };
            varN = new int[] { 0, 1 };
            strN = y.StrFormu(strV, varS, varU, varN, 2);
            y.FormStr0(ref n3, str3, " P@f@ / V@r@ = ", strN, y.Format0(Tr, 2));
        }
        // Res0 keeps the largest ratio over all checks, so the order of calls does not change its
        // final value.
        if (Tr > Res0)
            Res0 = Tr;

        varU = null;
        y = null;
        v = null;
    }

    /// <summary>
    /// Checks the connection plates: tension when Pf is positive, compression when Pf is zero or
    /// negative, and, when bolt1 is positive, plate block shear. Each check's demand is half of
    /// |Pf|, optionally scaled, and its ratio can raise Res0.
    /// </summary>
    public void ConPlate(int bolt1, int claw3, float Pf, float tc, float wc, float dh, float Fyp, float Fup,
        int n0, float g0, float p0, float e0, float w0, float t0, float d0, float A0)
    {
        float resQ;
        float A, Ar;
        float Tr1, Tr2, Tr = 1;
        float A1, A2, A3, A4, P, rx, M;
        // Elastic modulus in MPa, used only in the compression slenderness term.
        float Es = 200000f;
        string[] varS;
        float[] varU;
        int[] varN;
        string strV, strN;

        var y = GameObject.Find("Main Camera").GetComponent<Commons>();

        if (Pf > 0)
        {
            y.FormStr0(ref n3, str3, "-");
            y.FormStr0(ref n3, str3, "  # Connection Plates Tension Capacity:# *Cl. 13.2* ");

            // Gross plate area, plate thickness times plate width. Example: tc = 20, wc = 200
            // gives 4000 mm^2.
            A = tc * wc;
            strV = " tc x wc =";
            varS = new string[] { "tc", "wc" };
            varU = new float[] { tc, wc };
            varN = new int[] { 0, 0 };
            strN = y.StrFormu(strV, varS, varU, varN, 2);
            y.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c@ . w@c@ = ", strN, y.Format0(A, 0), " mm^2^");

            // Yield resistance in kN. With Ag = 4000 and Fyp = 350: 0.9 x 4000 x 350 / 1000 = 1260
            // kN.
            Tr1 = 0.9f * A * Fyp / 1000;
            strV = " 0.9 x Ag x Fyp / 1,000 =";
            varS = new string[] { "Ag", "Fyp" };
            varU = new float[] { A, Fyp };
            varN = new int[] { 0, 0 };
            strN = y.StrFormu(strV, varS, varU, varN, 2);
            y.FormStr0(ref n3, str3, "  Yielding strength:  T@r1@ = ", " !f! . A@g@ . F@yp@ = ", strN,
                y.Format0(Tr1, 0), " kN");

            if (bolt1 > 0)
            {
                // Net area deducts two holes of diameter dh through tc. Example: 4000 - 2 x 20 x
                // 22 = 3120 mm^2.
                Ar = A - tc * dh * 2f;
                strV = " Ag - 2 x tc x dh =";
                varS = new string[] { "tc", "Ag", "dh" };
                varU = new float[] { tc, A, dh };
                varN = new int[] { 0, 0, 0 };
                strN = y.StrFormu(strV, varS, varU, varN, 3);
                y.FormStr0(ref n3, str3, " Net area:  A@e@ = ", " A@g@ - 2 t@c@ . d@h@ = ", strN,
                    y.Format0(Ar, 0), " mm^2^");

                // Fracture resistance on the net area. With Ar = 3120 and Fup = 450: 0.75 x 3120 x
                // 450 / 1000 = 1053 kN, which governs over 1260 kN.
                Tr2 = 0.75f * Ar * Fup / 1000f;
                strV = " 0.75 x Ae x Fup / 1,000 =";
                varS = new string[] { "Ae", "Fup" };
                varU = new float[] { Ar, Fup };
                varN = new int[] { 0, 0 };
                strN = y.StrFormu(strV, varS, varU, varN, 2);
                y.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@up@ = ", strN,
                    y.Format0(Tr2, 0), " kN");

                Tr = Tr1;
                if (Tr2 < Tr)
                    Tr = Tr2;
                strV = " Min. [ Tr1,  Tr2] =";
                varS = new string[] { "Tr1", "Tr2" };
                varU = new float[] { Tr1, Tr2 };
                varN = new int[] { 0, 0 };
                strN = y.StrFormu(strV, varS, varU, varN, 2);
                y.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ",
                    " Min. [ T@r1@,  T@r2@] = ", strN, y.Format0(Tr, 0), " kN");
            }
            else
            {
                // Without bolts there is no net area check, so yield alone sets Tr.
                Tr = Tr1;
                y.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = T@r1@ = ",
                    y.Format0(Tr, 0), " kN");
            }

            if (claw3 > 0)
            {
                // Demand is halved before dividing by Tr; with claw3 positive it is also scaled by
                // (d0 - 2 x t0) x w0 / A0, the same factor used in BlockShear.
                resQ = Mathf.Abs(Pf) * (d0 - 2f * t0) * w0 / A0 / 2f / Tr;
                strV = " |Pf| x (d0 - 2 x t0) x w0 / (2 x A0 x Tr) =";
                varS = new string[] { "Pf", "Tr", "A0", "d0", "t0", "w0" };
                varU = new float[] { Pf, Tr, A0, d0, t0, w0 };
                varN = new int[] { 0, 1, 0, 1, 1, 1 };
                strN = y.StrFormu(strV, varS, varU, varN, 6);
                y.FormStr0(ref n3, str3, " P@f@. (d@0@ - 2 t@0@) . w@0@ / (2 A@0@. T@r@) = ", strN,
                    y.Format0(resQ, 2));
            }
            else
            {
                resQ = Mathf.Abs(Pf) / 2f / Tr;
                strV = " |Pf| / (2 x Tr) =";
                varS = new string[] { "Pf", "Tr" };
                varU = new float[] { Pf, Tr };
                varN = new int[] { 0, 1 };
                strN = y.StrFormu(strV, varS, varU, varN, 2);
                y.FormStr0(ref n3, str3, " P@f@ / (2T@r@) = ", strN, y.Format0(resQ, 2));
            }

            if (resQ > Res0)
                Res0 = resQ;
        }
        else
        {
            y.FormStr0(ref n3, str3, "-");
            y.FormStr0(ref n3, str3, "  # Connection Plates Compressive Capacity:#");

            A = tc * wc;
            strV = " tc x wc =";
            varS = new string[] { "tc", "wc" };
            varU = new float[] { tc, wc };
            varN = new int[] { 0, 0 };
            strN = y.StrFormu(strV, varS, varU, varN, 2);
            y.FormStr0(ref n3, str3, "    Gross area:  A@g@ = ", " t@c@ . w@c@ = ", strN, y.Format0(A, 0),
                " mm^2^");

            // Radius of gyration of a rectangular plate about its thin axis, tc divided by the
            // square root of 12. Example: tc = 20 gives about 5.77 mm.
            Ar = tc / 3.464f;
            strV = " tc / 3.464 = ";
            varS = new string[] { "tc" };
            varU = new float[] { tc };
            varN = new int[] { 0 };
            strN = y.StrFormu(strV, varS, varU, varN, 1);
            y.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@yc@ = ", " t@c@ / (12)^0.5^ = ",
                strN, y.Format0(Ar, 1), " mm");

            // Slenderness k x L / r; the printed line gives the numerator as 1.2 x 100. With r =
            // 5.77 this is about 20.8.
            rx = 120.00001f / Ar;
            strV = " 1.2 x 100 / ryc = ";
            varS = new string[] { "ryc" };
            varU = new float[] { Ar };
            varN = new int[] { 1 };
            strN = y.StrFormu(strV, varS, varU, varN, 1);
            y.FormStr0(ref n3, str3, " !r! = ", " k . L / r@yc@ = ", strN, y.Format0(rx, 1),
                "  ,   Assume:  k = 1.2 ");

            // Nondimensional slenderness, the slenderness times the root of Fyp / (pi^2 x Es).
            // With 20.8 and Fyp = 350 this is about 0.277.
            P = rx * Pow0(Fyp / (9.869605f * Es), 0.50f);
            float n = 1.34f;
            // Compressive stress fs = Fyp x (1 + lambda^(2n))^(-1/n) with n = 1.34. Example:
            // lambda = 0.277 gives lambda^2.68 of about 0.032, so fs is about 350 x 0.977, or 342
            // MPa.
            M = Fyp * Pow0(1f + Pow0(P, 2f * n), -1f / n);
            strV = " Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =";
            varS = new string[] { "Slend", "Fyp", "Es0" };
            varU = new float[] { rx, Fyp, Es };
            varN = new int[] { 1, 0, 0 };
            strN = y.StrFormu(strV, varS, varU, varN, 3);
            y.FormStr0(ref n3, str3, "  !l! = ", " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ", strN, y.Format0(P, 2));
            strV = " Fyp x [1 + la^(2 x n)^ ]^(-1/n)^ =";
            varS = new string[] { "Fyp", "la", "n" };
            varU = new float[] { Fyp, P, n };
            varN = new int[] { 0, 2, 2 };
            strN = y.StrFormu(strV, varS, varU, varN, 3);
            y.FormStr0(ref n3, str3, " f@s@ = ", " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ", strN, y.Format0(M, 1),
                " MPa");

            // Compressive resistance in kN from gross area and fs.
            A1 = 0.9f * A * M / 1000f;
            strV = " 0.9 x Ag x fs /1,000 =";
            varS = new string[] { "Ag", "fs" };
            varU = new float[] { A, M };
            varN = new int[] { 0, 1 };
            strN = y.StrFormu(strV, varS, varU, varN, 2);
            y.FormStr0(ref n3, str3, "  C@r@ = ", " !f! . A@g@.f@s@ = ", strN, y.Format0(A1, 1),
                " kN, *Cl. 13.3.1* ");

            if (claw3 > 0)
            {
                // Same halving and optional claw3 scaling as the tension branch, with Cr as the
                // divisor.
                resQ = Mathf.Abs(Pf) * (d0 - 2f * t0) * w0 / A0 / 2f / A1;
                strV = " |Pf| x (d0 - 2 x t0) x w0 / (2 x A0 x Cr) =";
                varS = new string[] { "Pf", "Cr", "A0", "d0", "t0", "w0" };
                varU = new float[] { Pf, A1, A0, d0, t0, w0 };
                varN = new int[] { 0, 1, 0, 1, 1, 1 };
                strN = y.StrFormu(strV, varS, varU, varN, 6);
                y.FormStr0(ref n3, str3, " P@f@. (d@0@ - 2 t@0@) . w@0@ / (2 A@0@. C@r@) = ", strN,
                    y.Format0(resQ, 2));
            }
            else
            {
                resQ = Mathf.Abs(Pf) / 2f / A1;
                strV = " |Pf| / (2 x Cr) =";
                varS = new string[] { "Pf", "Cr" };
                varU = new float[] { Pf, A1 };
                varN = new int[] { 0, 1 };
                strN = y.StrFormu(strV, varS, varU, varN, 2);
                y.FormStr0(ref n3, str3, " P@f@ / (2C@r@) = ", strN, y.Format0(resQ, 2));
            }

            if (resQ > Res0)
                Res0 = resQ;
        }

        // Plate block shear runs whenever bolt1 is positive, in both the tension and the
        // compression branch.
        if (bolt1 > 0)
        {
            y.FormStr0(ref n3, str3, "-");
            y.FormStr0(ref n3, str3, "  # Connection Plates Block Shear:# *Cl. 13.11(a)* ");

            // Two shear planes along the bolt line through the plate thickness tc.
            A2 = ((n0 - 1) * p0 + e0) * tc * 2f;
            strV = " 2 x [(n0 - 1) x p0 + e0] x tc = ";
            varS = new string[] { "n0", "p0", "e0", "tc" };
            varU = new float[] { n0, p0, e0, tc };
            varN = new int[] { 0, 0, 1, 0 };
            strN = y.StrFormu(strV, varS, varU, varN, 4);
            y.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
                " 2[(n@0@ - 1).p@0@ + e@0@] . t@c@  = ", strN, y.Format0(A2, 1), " mm^2^");

            // The net tension strip uses the smaller of the two edge distances, g0 or wc - g0; a
            // tie takes g0. Example: wc = 200, g0 = 120 uses 80 - dh.
            if (g0 > wc - g0)
            {
                A3 = (wc - g0 - dh) * tc;
                strV = " (wc - g0 - dh) x tc =";
                varS = new string[] { "wc", "dh", "tc", "g0" };
                varU = new float[] { wc, dh, tc, g0 };
                varN = new int[] { 0, 0, 1, 0 };
                strN = y.StrFormu(strV, varS, varU, varN, 4);
                y.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
                    " (w@c@ - g@0@ - d@h@) . t@c@ = ", strN, y.Format0(A3, 1), " mm^2^");
            }
            else
            {
                A3 = (g0 - dh) * tc;
                strV = " (g0 - dh) x tc =";
                varS = new string[] { "dh", "tc", "g0" };
                varU = new float[] { dh, tc, g0 };
                varN = new int[] { 0, 1, 0 };
                strN = y.StrFormu(strV, varS, varU, varN, 3);
                y.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
                    " (g@0@ - d@h@) . t@c@ = ", strN, y.Format0(A3, 1), " mm^2^");
            }

            // Same block shear form as BlockShear with Ut fixed at 1 and plate strengths Fyp and
            // Fup.
            A4 = 0.75f * (1f * A3 * Fup + 0.6f * A2 * (Fyp + Fup) / 2f) / 1000;
            strV = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
            varS = new string[] { "Ant", "Fup", "Agv", "Fyp" };
            varU = new float[] { A3, Fup, A2, Fyp };
            varN = new int[] { 1, 0, 1, 0 };
            strN = y.StrFormu(strV, varS, varU, varN, 4);
            y.FormStr0(ref n3, str3, " V@r@ = ",
                " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 . A@gv@ . (F@yp@ + F@up@)/2 ] = ", strN, y.Format0(A4, 1),
                " kN");

            if (claw3 > 0)
            {
                // Block shear demand is halved and optionally scaled by claw3 in the same way as
                // the other plate checks, then divided by Vr.
                resQ = Mathf.Abs(Pf) * (d0 - 2f * t0) * w0 / A0 / 2f / A4;
                strV = " |Pf| x (d0 - 2 x t0) x w0 / (2 x A0 x Vr) =";
                varS = new string[] { "Pf", "Vr", "A0", "d0", "t0", "w0" };
                varU = new float[] { Pf, A4, A0, d0, t0, w0 };
                varN = new int[] { 0, 1, 0, 1, 1, 1 };
                strN = y.StrFormu(strV, varS, varU, varN, 6);
                y.FormStr0(ref n3, str3, " P@f@. (d@0@ - 2 t@0@) . w@0@ / (2 A@0@. V@r@) = ", strN,
                    y.Format0(resQ, 2));
            }
            else
            {
                resQ = Mathf.Abs(Pf) / 2 / A4;
                strV = " |Pf| / (2 x Vr) =";
                varS = new string[] { "Pf", "Vr" };
                varU = new float[] { Pf, A4 };
                varN = new int[] { 0, 1 };
                strN = y.StrFormu(strV, varS, varU, varN, 2);
                y.FormStr0(ref n3, str3, " P@f@ / (2V@r@) = ", strN, y.Format0(resQ, 2));
            }

            // Raises Res0 only if this block shear ratio exceeds every ratio already recorded.
            if (resQ > Res0)
                Res0 = resQ;
        }

        varU = null;
        y = null;
    }
}
