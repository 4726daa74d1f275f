/*
 * Checks a gusset plate and its beam connection angles against a diagonal force, yielding a
 * demand-to-capacity ratio for each check along with a step-by-step report of the calculation.
 * Each public method resolves the force Pu, at angle a in degrees, into the components acting on
 * one plate section or angle, then derives section properties, stresses and a capacity. optLRFD
 * picks the factors: LRFD when true, allowable strength when false. Every report line goes through
 * a Commons component found on the "Main Camera" object, which receives the shared n3 by reference
 * and str3 together with formula text built by its StrFormu method. Res0 is the only result state
 * these methods share, and they only ever raise it to their own ratio, so after any calls in any
 * order it holds the largest ratio seen.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public partial class WrapPL : MonoBehaviour
{
    /// <summary>
    /// Checks inclined section 3-3 for three actions on a rectangular tp by L33 section: shear V =
    /// |Pu| cos²a, axial N0 = |Pu| cos a sin a and moment M = V(L2 + L33 sin a / 2). These are
    /// combined into one equivalent stress and compared with a yield-based limit. Only |Pu| is
    /// used, so tension and compression of the same size give identical results.
    /// </summary>
    public void USSection33(bool optLRFD, float Pu, float a, float L2, float L33, float tp, float Fyp)
    {

        float demand, v3, N0, M3, A33, S33, S3;
        // The three arrays start empty and are replaced before every StrFormu call. Entry i of
        // strVar, fltVal and fltFormat describe the same quantity, each name appears in the Str1
        // template, and the last StrFormu argument equals the array length.
        string[] strVar = new string[] { };
        float[] fltVal = new float[] { };
        int[] fltFormat = new int[] { };
        string Str1, Str2;
        // The lookup runs on every call. If no object named "Main Camera" exists, GameObject.Find
        // returns null and GetComponent throws before any report line is written.
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

        // A "-" line separates this check from whatever was reported before it.
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Check Stress at Section 3-3  (Inclined line) #");

        // Mathf.Cos takes radians, so a is converted with a × 3.14 / 180 first. Pow0(x, 2) is
        // shown in the report as x squared. Example: a = 30 gives cos²a ≈ 0.75, so Pu = -80 gives
        // V ≈ 60 kips.
        v3 = Mathf.Abs(Pu) * Pow0(Mathf.Cos(a * 3.14f / 180), 2);
        Str1 = " |Pu| x [cos(a)]^2^ = ";
        strVar = new string[] { "Pu", "a" };
        fltVal = new float[] { Pu, a };
        fltFormat = new int[] { 1, 0 };
        // StrFormu gets the template, names, values, format codes and count, and its result is
        // printed between the symbolic formula and the final value.
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

        // Only the printed symbol differs between the branches, P@u@ for LRFD and P@a@ for
        // allowable strength; V itself is computed the same way in both cases.
        if (optLRFD == true)
            cs.FormStr0(ref n3, str3, "    Shear on section 3-3:   V = ", " P@u@ . [cos(!a!)]^2^ = ", Str2, cs.Format0(v3, 1), " kips");
        else
            cs.FormStr0(ref n3, str3, "    Shear on section 3-3:   V = ", " P@a@ . [cos(!a!)]^2^ = ", Str2, cs.Format0(v3, 1), " kips");

        // Normal force along the section. Example: Pu = 80 and a = 30 give 80 × 0.866 × 0.5 ≈ 34.6
        // kips.
        N0 = Mathf.Abs(Pu) * Mathf.Cos(a * 3.14f / 180) * Mathf.Sin(a * 3.14f / 180);
        Str1 = " |Pu| x cos(a) x sin(a) = ";
        strVar = new string[] { "Pu", "a" };
        fltVal = new float[] { Pu, a };
        fltFormat = new int[] { 1, 0 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

        if (optLRFD == true)
            cs.FormStr0(ref n3, str3, "    Axial force on section 3-3:   N@0@ = ", " P@u@ . cos(!a!) . sin(!a!) = ", Str2, cs.Format0(N0, 1), " kips");
        else
            cs.FormStr0(ref n3, str3, "    Axial force on section 3-3:   N@0@ = ", " P@a@ . cos(!a!) . sin(!a!) = ", Str2, cs.Format0(N0, 1), " kips");

        // The lever arm is L2 plus half the projection L33 sin a. Example: V = 60, L2 = 6, L33 =
        // 12 and a = 30 give 60 × (6 + 3) = 540 kips-in.
        M3 = v3 * (L2 + L33 * Mathf.Sin(a * 3.14f / 180) / 2);
        Str1 = " V x [L2 + L33 x sin(a) / 2 ] = ";
        strVar = new string[] { "V", "L2", "L33", "a" };
        fltVal = new float[] { v3, L2, L33, a };
        fltFormat = new int[] { 1, 1, 1, 0 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);

        cs.FormStr0(ref n3, str3, "    Bending moment on section 3-3:   M = ", " V . [ L@2@ + L@33@ . sin(!a!) / 2 ] = ", Str2, cs.Format0(M3, 1), " kips-in.");

        // If tp or L33 is zero, A33 and S33 become zero, and the float divisions below yield
        // infinity or NaN rather than throwing.
        A33 = L33 * tp;
        Str1 = " tp x L33 = ";
        strVar = new string[] { "tp", "L33" };
        fltVal = new float[] { tp, L33 };
        fltFormat = new int[] { 3, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
        cs.FormStr0(ref n3, str3, "    Area of section 3-3:   A@33@ = ", " t@p@ . L@33@ = ", Str2, cs.Format0(A33, 2), " in.^2^");


        // Elastic section modulus of a rectangle, tp L²/6. Example: tp = 0.5 and L33 = 12 give S33
        // = 12 in³, with A33 = 6 in².
        S33 = tp * L33 * L33 / 6;
        Str1 = " tp x L33^2^/6 = ";
        strVar = new string[] { "tp", "L33" };
        fltVal = new float[] { tp, L33 };
        fltFormat = new int[] { 3, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
        cs.FormStr0(ref n3, str3, "    Section modulus of section 3-3:   S@33@ = ", " t@p@ . L@33@^2^/6 = ", Str2, cs.Format0(S33, 2), " in.^3^");

        // Shear stress V/A and normal stress M/S + N0/A are combined as the square root of 3τ² +
        // σ². Example: V = 60, A = 6, M = 540, S = 12 and N0 = 34.6 give τ = 10 and σ ≈ 50.8, so
        // the stress is √(300 + 2577) ≈ 53.6 ksi.
        S3 = Pow0(3 * Pow0(v3 / A33, 2) + Pow0(M3 / S33 + N0 / A33, 2), 0.5f);
        Str1 = " [3 x (V / A33)^2^ + (M / S33 + N0 / A33)^2^]^0.5^ = ";
        strVar = new string[] { "V", "A33", "M", "S33", "N0" };
        fltVal = new float[] { v3, A33, M3, S33, N0 };
        fltFormat = new int[] { 1, 2, 1, 2, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 5);

        cs.FormStr0(ref n3, str3, "    Maximum stress of section 3-3:   !s! = ",
                               " [3(V  / A@33@)^2^ + (M / S@3@ + N@0@ / A@33@)^2^]^0.5^ = ", Str2, cs.Format0(S3, 0), " ksi");

        // LRFD divides the stress by 0.9 Fyp and allowable strength by 0.6 Fyp; a ratio above 1
        // means the limit is exceeded. Example: 53.6 ksi with Fyp = 36 gives 53.6 / 32.4 ≈ 1.65
        // under LRFD and 53.6 / 21.6 ≈ 2.48 otherwise.
        if (optLRFD == true)
        {//Load and Resistance Factor Design (LRFD)

            demand = S3 / (0.9f * Fyp);
            Str1 = "  S0 / (0.9 x Fyp) =";
            strVar = new string[] { "S0", "Fyp" };
            fltVal = new float[] { S3, Fyp };
            fltFormat = new int[] { 0, 0 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

            cs.FormStr0(ref n3, str3, "  !s! / (0.9 F@yp@)= ", Str2, cs.Format0(demand, 2));
        }

        else
        {
            //Allowable Strength Design Method, Nonlinear Steel Frame Analysis
            demand = S3 / (0.6f * Fyp);
            Str1 = "  S0 / (0.6 x Fyp) =";
            strVar = new string[] { "S0", "Fyp" };
            fltVal = new float[] { S3, Fyp };
            fltFormat = new int[] { 0, 0 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

            cs.FormStr0(ref n3, str3, "  !s! / (0.6 F@yp@)= ", Str2, cs.Format0(demand, 2));
        }

        // Res0 is only ever raised here. A NaN demand fails the comparison and leaves Res0
        // unchanged, while an infinite demand replaces it.
        if (demand > Res0)
            Res0 = demand;

    }

    /// <summary>
    /// Checks section 2-2, the cantilevered plate edge along Beam-2, in two stages: combined stress
    /// from V = |Pu| sin a and M = V L1 on a tp by L22 section, then lateral-torsional buckling of
    /// that edge. Both stages compare their ratio with Res0, so either one can govern. L11 only
    /// enters the buckling capacity, and only when Pu is not positive.
    /// </summary>
    public void USSection22(bool optLRFD, float Pu, float a, float tp, float L1, float L11, float L22, float Fyp)
    {

        float demand, v3, M3, A22, S22, S2;
        string[] strVar = new string[] { };
        float[] fltVal = new float[] { };
        int[] fltFormat = new int[] { };
        string Str1, Str2;
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Check Stress at Section 2-2 (gusset plate cantilver part with Beam-2)#");

        // V is computed first because the moment depends on it; M is stored now and reported after
        // the shear line. Example: Pu = 100 and a = 30 give V ≈ 50 kips, and L1 = 8 gives M ≈ 400
        // kips-in.
        v3 = Mathf.Abs(Pu) * Mathf.Sin(a * 3.14f / 180);
        M3 = v3 * L1;
        Str1 = " |Pu| x sin(a) = ";
        strVar = new string[] { "Pu", "a" };
        fltVal = new float[] { Pu, a };
        fltFormat = new int[] { 1, 0 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

        if (optLRFD == true)
            cs.FormStr0(ref n3, str3, "    Shear on section 2-2:   V = ", " P@u@ . sin(!a!) = ", Str2, cs.Format0(v3, 1), " kips");
        else
            cs.FormStr0(ref n3, str3, "    Shear on section 2-2:   V = ", " P@a@ . sin(!a!) = ", Str2, cs.Format0(v3, 1), " kips");

        Str1 = " V x L1 = ";
        strVar = new string[] { "V", "L1" };
        fltVal = new float[] { v3, L1 };
        fltFormat = new int[] { 1,1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
        cs.FormStr0(ref n3, str3, "    Bending moment on section 2-2:   M = ", " V . L@1@ = ", Str2, cs.Format0(M3, 1), " kips-in.");

        // Example: tp = 0.5 and L22 = 10 give A22 = 5 in² and, below, S22 = 0.5 × 100 / 6 ≈ 8.33
        // in³.
        A22 = L22 * tp;
        Str1 = " tp x L22 = ";
        strVar = new string[] { "tp", "L22" };
        fltVal = new float[] { tp, L22 };
        fltFormat = new int[] { 3, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
        cs.FormStr0(ref n3, str3, "    Area of section 2-2:   A@22@ = ", " t@p@ . L@22@ = ", Str2, cs.Format0(A22, 2), " in.^2^");



        S22 = tp * L22 * L22 / 6;
        Str1 = " tp x L22^2^/6 = ";
        strVar = new string[] { "tp", "L22" };
        fltVal = new float[] { tp, L22 };
        fltFormat = new int[] { 3, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
        cs.FormStr0(ref n3, str3, "    Section modulus of section 2-2:   S@22@ = ", " t@p@ . L@22@^2^/6 = ", Str2, cs.Format0(S22, 2), " in.^3^");


        // Unlike section 3-3 there is no axial term. Example: τ = 50 / 5 = 10 and σ = 400 / 8.33 ≈
        // 48 give √(300 + 2304) ≈ 51.0 ksi.
        S2 = Pow0(3 * Pow0(v3 / A22, 2) + Pow0(M3 / S22, 2), 0.5f);
        Str1 = " [3 x (V / A22)^2^ + (M / S22)^2^]^0.5^ = ";
        strVar = new string[] { "V", "A22", "M", "S22" };
        fltVal = new float[] { v3, A22, M3, S22 };
        fltFormat = new int[] { 1, 2, 1, 2 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);

        cs.FormStr0(ref n3, str3, "   Maximum stress of section 2-2:   !s! = ",
                               " [3(V  / A@22@)^2^ + (M / S@22@)^2^]^0.5^ = ", Str2, cs.Format0(S2, 0), " ksi");

        // Uses the same 0.9 Fyp and 0.6 Fyp limits as section 3-3, so the stress ratios of the
        // sections are directly comparable in Res0.
        if (optLRFD == true)
        {//Load and Resistance Factor Design (LRFD)

            demand = S2 / (0.9f * Fyp);
            Str1 = "  S0 / (0.9 x Fyp) =";
            strVar = new string[] { "S0", "Fyp" };
            fltVal = new float[] { S2, Fyp };
            fltFormat = new int[] { 0, 0 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

            cs.FormStr0(ref n3, str3, "  !s! / (0.9 F@yp@)= ", Str2, cs.Format0(demand, 2));
        }

        else
        {
            //Allowable Strength Design Method, Nonlinear Steel Frame Analysis
            demand = S2 / (0.6f * Fyp);
            Str1 = "  S0 / (0.6 x Fyp) =";
            strVar = new string[] { "S0", "Fyp" };
            fltVal = new float[] { S2, Fyp };
            fltFormat = new int[] { 0, 0 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

            cs.FormStr0(ref n3, str3, "  !s! / (0.6 F@yp@)= ", Str2, cs.Format0(demand, 2));
        }

        // The stress ratio is recorded before the buckling stage because M3 may be overwritten
        // below, and that change must not reach this check.
        if (demand > Res0)
            Res0 = demand;


        //-------------------------------
        //   Lateral-Torsional Buckling 
        //-------------------------------

        float E, G, Mr;
        // Steel elastic and shear moduli in ksi, consistent with the kips and inches used
        // throughout.
        E = 29000; G = 11200;
        //Dowswell, B. (2004), Engineering Journal, AISC, 3rd Quarter,  pp. 135-147*

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  *Lateral Torsional Buckling, Reference:  Dowswell, B. (2004), Engineering Journal, AISC, 3rd Quarter,  pp. 135-147* ");

        // LRFD keeps M3 = V L1 as the factored moment. The allowable-strength branch scales it by
        // 1.5 so it can be compared with the same φ-based Mr. Example: V = 50 and L1 = 8 give Mf =
        // 400 under LRFD and 600 otherwise.
        if (optLRFD == true)
        {//Load and Resistance Factor Design (LRFD)


            cs.FormStr0(ref n3, str3, " Factored Bending moment on section 2-2:   M@f@ = ", " M = ", cs.Format0(M3, 0), " kips-in.");
        }

        else
        {
            //Allowable Strength Design Method, Nonlinear Steel Frame Analysis
            M3 = 1.5f * v3 * L1;
            Str1 = " 1.5 x V x L1 = ";
            strVar = new string[] { "V", "L1" };
            fltVal = new float[] { v3, L1 };
            fltFormat = new int[] { 1, 1 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
            cs.FormStr0(ref n3, str3, "    Factored Bending moment on section 2-2:   M@f@ = ", " 1.5 V . L@1@ = ", Str2, cs.Format0(M3, 0), " kips-in.");

        }


        // Positive Pu uses the arm L1 alone. Zero or negative Pu uses the longer arm L1 + L11/2,
        // which lowers Mr; Pu = 0 falls into that second branch.
        if (Pu > 0)
        {
            // √(29000 × 11200) ≈ 18022 ksi. With L22 = 10, tp = 0.5 and L1 = 8, Mr ≈ 0.846 × 18022
            // × 10 × 0.125 / 8 ≈ 2382 kips-in. Because tp is cubed, halving it cuts Mr to one
            // eighth.
            Mr = 0.94f * 0.9f * Pow0(E * G, 0.5f) * L22 * Pow0(tp, 3) / L1;
            Str1 = " 0.9 x 0.94 x (Es0 x Gs0)^0.5^ x L22 x tp^3^ / L1 = ";
            strVar = new string[] { "Es0", "Gs0", "L22", "tp", "L1" };
            fltVal = new float[] { E, G, L22, tp, L1 };
            fltFormat = new int[] { 0, 0, 2, 2, 2 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 5);

            cs.FormStr0(ref n3, str3, "   M@r@ = !f! 0.94 (E . G)^0.5^ .L@22@ .t@p@^3^ / L@1@ = ",
                            Str2, cs.Format0(Mr, 0), " kips-in.");
        }
        else
        {
            // Example: with L11 = 6 the divisor becomes 8 + 3 = 11, so the same plate gives Mr ≈
            // 1733 kips-in.
            Mr = 0.94f * 0.9f * Pow0(E * G, 0.5f) * L22 * Pow0(tp, 3) / (L1 + L11 / 2);
            Str1 = " 0.9 x 0.94 x (Es0 x Gs0)^0.5^ x L22 x tp^3^ / (L1 + L11/2) = ";
            strVar = new string[] { "Es0", "Gs0", "L11", "tp", "L22", "L1" };
            fltVal = new float[] { E, G, L11, tp, L22, L1 };
            fltFormat = new int[] { 0, 0, 2, 2, 2, 2 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 6);

            cs.FormStr0(ref n3, str3, "   M@r@ = !f! 0.94 (E . G)^0.5^ .L@22@ .t@p@^3^ / (L@1@ + L@11@ / 2) = ",
                            Str2, cs.Format0(Mr, 0), " kips-in.");
        }
        // Example: 400 / 2382 ≈ 0.17 under LRFD, or 600 / 2382 ≈ 0.25 with the 1.5 factor.
        demand = M3 / Mr;
        Str1 = "  M / Mr =";
        strVar = new string[] { "Mr", "M" };
        fltVal = new float[] { Mr, M3 };
        fltFormat = new int[] { 0, 0 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

        cs.FormStr0(ref n3, str3, " M@f@ / M@r@ = ", Str2, cs.Format0(demand, 2));

        if (demand > Res0)
            Res0 = demand;


    }

    /// <summary>
    /// Mirrors the section 2-2 checks for the Beam-1 side. It uses cos a instead of sin a, the arm
    /// L2, the section length L11, and L22 in the buckling arm when Pu is not positive. The stress
    /// ratio and the buckling ratio each raise Res0.
    /// </summary>
    public void USSection11(bool optLRFD, float Pu, float a, float tp, float L2, float L11, float L22, float Fyp)
    {

        float demand, v3, M3, A11, S11, S1;
        string[] strVar = new string[] { };
        float[] fltVal = new float[] { };
        int[] fltFormat = new int[] { };
        string Str1, Str2;
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Check Stress at Section 1-1 (gusset plate cantilver part with Beam-1) #");

        // Example: Pu = 100 and a = 30 give V ≈ 86.6 kips, and L2 = 6 gives M ≈ 520 kips-in.
        v3 = Mathf.Abs(Pu) * Mathf.Cos(a * 3.14f / 180);
        M3 = v3 * L2;
        Str1 = " |Pu| x cos(a) = ";
        strVar = new string[] { "Pu", "a" };
        fltVal = new float[] { Pu, a };
        fltFormat = new int[] { 1, 0 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

        if (optLRFD == true)
            cs.FormStr0(ref n3, str3, "    Shear on section 1-1:   V = ", " P@u@ . cos(!a!) = ", Str2, cs.Format0(v3, 1), " kips");
        else
            cs.FormStr0(ref n3, str3, "    Shear on section 1-1:   V = ", " P@a@ . cos(!a!) = ", Str2, cs.Format0(v3, 1), " kips");

        Str1 = " V x L2 = ";
        strVar = new string[] { "V", "L2" };
        fltVal = new float[] { v3, L2 };
        fltFormat = new int[] { 1,1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
        cs.FormStr0(ref n3, str3, "    Bending moment on section 1-1:   M = ", " V . L@2@ = ", Str2, cs.Format0(M3, 1), " kips-in.");

        A11 = L11 * tp;
        Str1 = " tp x L11 = ";
        strVar = new string[] { "tp", "L11" };
        fltVal = new float[] { tp, L11 };
        fltFormat = new int[] { 3, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
        cs.FormStr0(ref n3, str3, "    Area of section 1-1:   A@11@ = ", " t@p@ . L@11@ = ", Str2, cs.Format0(A11, 2), " in.^2^");



        // Example: tp = 0.5 and L11 = 12 give A11 = 6 and S11 = 12. Then τ ≈ 14.4 and σ ≈ 43.3, so
        // the stress is √(624 + 1875) ≈ 50 ksi.
        S11 = tp * L11 * L11 / 6;
        Str1 = " tp x L11^2^/6 = ";
        strVar = new string[] { "tp", "L11" };
        fltVal = new float[] { tp, L11 };
        fltFormat = new int[] { 3, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
        cs.FormStr0(ref n3, str3, "    Section modulus of section 1-1:   S@11@ = ", " t@p@ . L@11@^2^/6 = ", Str2, cs.Format0(S11, 2), " in.^3^");


        S1 = Pow0(3 * Pow0(v3 / A11, 2) + Pow0(M3 / S11, 2), 0.5f);
        Str1 = " [3 x (V / A11)^2^ + (M / S11)^2^]^0.5^ = ";
        strVar = new string[] { "V", "A11", "M", "S11" };
        fltVal = new float[] { v3, A11, M3, S11 };
        fltFormat = new int[] { 1, 2, 1, 2 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);

        cs.FormStr0(ref n3, str3, "    Maximum stress of section 1-1:   !s! = ",
                               " [3(V  / A@11@)^2^ + (M / S@11@)^2^]^0.5^ = ", Str2, cs.Format0(S1, 0), " ksi");

        if (optLRFD == true)
        {//Load and Resistance Factor Design (LRFD)

            demand = S1 / (0.9f * Fyp);
            Str1 = "  S0 / (0.9 x Fyp) =";
            strVar = new string[] { "S0", "Fyp" };
            fltVal = new float[] { S1, Fyp };
            fltFormat = new int[] { 0, 0 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

            cs.FormStr0(ref n3, str3, "  !s! / (0.9 F@yp@)= ", Str2, cs.Format0(demand, 2));
        }

        else
        {
            //Allowable Strength Design Method, Nonlinear Steel Frame Analysis
            demand = S1 / (0.6f * Fyp);
            Str1 = "  S0 / (0.6 x Fyp) =";
            strVar = new string[] { "S0", "Fyp" };
            fltVal = new float[] { S1, Fyp };
            fltFormat = new int[] { 0, 0 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

            cs.FormStr0(ref n3, str3, "  !s! / (0.6 F@yp@)= ", Str2, cs.Format0(demand, 2));
        }

        // Recorded before M3 is replaced by the factored moment, so the stress ratio keeps the
        // unscaled moment.
        if (demand > Res0)
            Res0 = demand;


        //-------------------------------
        //   Lateral-Torsional Buckling 
        //-------------------------------

        float E, G, Mr;
        E = 29000; G = 11200;
        //Dowswell, B. (2004), Engineering Journal, AISC, 3rd Quarter,  pp. 135-147*

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  *Lateral Torsional Buckling, Reference:  Dowswell, B. (2004), Engineering Journal, AISC, 3rd Quarter,  pp. 135-147* ");

        // The allowable-strength branch scales the moment by 1.5 as for section 2-2. Example: 86.6
        // × 6 ≈ 520 becomes about 780 kips-in.
        if (optLRFD == true)
        {//Load and Resistance Factor Design (LRFD)


            cs.FormStr0(ref n3, str3, "    Factored Bending moment on section 1-1:   M@f@ = ", " M = ", cs.Format0(M3, 0), " kips-in.");
        }

        else
        {
            //Allowable Strength Design Method, Nonlinear Steel Frame Analysis
            M3 = 1.5f * v3 * L2;
            Str1 = " 1.5 x V x L2 = ";
            strVar = new string[] { "V", "L2" };
            fltVal = new float[] { v3, L2 };
            fltFormat = new int[] { 1, 1 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
            cs.FormStr0(ref n3, str3, " Factored Bending moment on section 1-1:   M@f@ = ", " 1.5 V . L@2@ = ", Str2, cs.Format0(M3, 0), " kips-in.");

        }


        // Same sign rule as section 2-2: the arm is L2 for positive Pu and L2 + L22/2 otherwise.
        if (Pu > 0)
        {
            // Example: L11 = 12, tp = 0.5 and L2 = 6 give Mr ≈ 15247 × 12 × 0.125 / 6 ≈ 3812
            // kips-in.
            Mr = 0.94f * 0.9f * Pow0(E * G, 0.5f) * L11 * Pow0(tp, 3) / L2;
            Str1 = " 0.9 x 0.94 x (Es0 x Gs0)^0.5^ x L11 x tp^3^ / L2 = ";
            strVar = new string[] { "Es0", "Gs0", "L11", "tp", "L2" };
            fltVal = new float[] { E, G, L11, tp, L2 };
            fltFormat = new int[] { 0, 0, 2, 2, 2 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 5);

            cs.FormStr0(ref n3, str3, "   M@r@ = !f! 0.94 (E . G)^0.5^ .L@11@ .t@p@^3^ / L@2@ = ",
                            Str2, cs.Format0(Mr, 0), " kips-in.");
        }
        else
        {
            Mr = 0.94f * 0.9f * Pow0(E * G, 0.5f) * L11 * Pow0(tp, 3) / (L2 + L22 / 2);
            Str1 = " 0.9 x 0.94 x (Es0 x Gs0)^0.5^ x L11 x tp^3^ / (L2 + L22/2) = ";
            strVar = new string[] { "Es0", "Gs0", "L22", "tp", "L11", "L2" };
            fltVal = new float[] { E, G, L22, tp, L11, L2 };
            fltFormat = new int[] { 0, 0, 2, 2, 2, 2 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 6);

            cs.FormStr0(ref n3, str3, "   M@r@ = !f! 0.94 (E . G)^0.5^ .L@11@ .t@p@^3^ / (L@2@ + L@22@ / 2) = ",
                            Str2, cs.Format0(Mr, 0), " kips-in.");
        }
        // Example: 520 / 3812 ≈ 0.14 under LRFD.
        demand = M3 / Mr;
        Str1 = "  M / Mr =";
        strVar = new string[] { "Mr", "M" };
        fltVal = new float[] { Mr, M3 };
        fltFormat = new int[] { 0, 0 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);

        cs.FormStr0(ref n3, str3, " M@f@ / M@r@ = ", Str2, cs.Format0(demand, 2));

        if (demand > Res0)
            Res0 = demand;


    }

    /// <summary>
    /// Checks block shear of the Beam-2 connecting angle. The angle carries a row of n2 bolts at
    /// pitch p2 with end distance e2 and gauge g2, in a leg of length La and thickness ta, with
    /// hole diameter d0. The areas Agv, Anv and Ant feed two capacities, and the smaller one is
    /// compared with the force component |Pu| sin a before the ratio is offered to Res0.
    /// </summary>
    public void USBlockShearBeam2(bool optLRFD, int n2, float p2, float g2, float e2, float ta, float La, float Fy, float Fu, float Pu, float a, float d0)
    {
        //from Guide to Stability Design Criteria for Steel -AISC -Example 92.4 (Page 123)

        float demand, Agv, Anv, Ant, Vc1, Vc2, Vc;
        string[] strVar = new string[] { };
        float[] fltVal = new float[] { };
        int[] fltFormat = new int[] { };
        string Str1, Str2;
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Block Shear of Angle for Beam - 2 #");


        // The gross shear length runs through every bolt spacing plus the end distance. Example:
        // n2 = 3, p2 = 3, e2 = 1.5 and ta = 0.5 give (6 + 1.5) × 0.5 = 3.75 in². With n2 = 1 only
        // the end distance counts.
        Agv = ((n2 - 1) * p2 + e2) * ta;
        Str1 = " [(n2 - 1) x p2 + e2] x ta = ";
        strVar = new string[] { "n2", "p2", "e2", "ta" };
        fltVal = new float[] { n2, p2, e2, ta };
        fltFormat = new int[] { 0, 2, 2, 3 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);
        cs.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " [(n@2@ - 1) . p@2@ + e@2@] . t@a@  = ", Str2, cs.Format0(Agv, 2), " in.^2^");

        ////J4-(12) of AISC 360-13
        Anv = Agv - (d0 + 0.06f) * (n2 - 0.5f) * ta;
        // n2 − 0.5 hole widths of d0 + 0.06 are removed from the gross area. Example: d0 = 0.875
        // gives 3.75 − 0.935 × 2.5 × 0.5 ≈ 2.58 in².
        Str1 = " Agv - (d0 + 0.06) x (n2 - 0.5) x ta =";
        strVar = new string[] { "Agv", "d0", "ta", "n2" };
        fltVal = new float[] { Agv, d0, ta, n2 };
        fltFormat = new int[] { 2, 3, 3, 0 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);
        cs.FormStr0(ref n3, str3, "     Net area in shear for block failure:  A@nv@ = ", " A@gv@ - (d@0@ + 1/16) . (n@2@ - 0.5) . t@a@ = ", Str2, cs.Format0(Anv, 2), " in.^2^");

        ////J4-8
        Ant = (La - g2) * ta - (d0 + 0.06f) / 2 * ta;
        // The net tension path runs from the bolt line to the leg edge, La − g2, less half a hole.
        // Example: La = 4 and g2 = 2.5 give 0.75 − 0.234 ≈ 0.516 in². A g2 larger than La makes
        // Ant negative.
        Str1 = " (La - g2) x ta - (d0 + 0.06) x ta / 2 =";
        strVar = new string[] { "d0", "La", "ta", "g2" };
        fltVal = new float[] { d0, La, ta, g2 };
        fltFormat = new int[] { 3, 2, 3, 2 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);
        cs.FormStr0(ref n3, str3, "     Net area in tension for block failure:  A@nt@ = ", " (L@a@ - g@2@) . t@a@ - (d@0@ + 1/16). t@a@ /2 = ", Str2, cs.Format0(Ant, 2), " in.^2^");

        // Vc1 adds tension rupture to shear yielding on the gross area, and Vc2 adds it to shear
        // rupture on the net area. LRFD multiplies by 0.75; the other branch divides by 2.
        // Example: Fy = 36 and Fu = 58 give Vc1 = 0.75 × (29.9 + 81.0) ≈ 83.2 kips and Vc2 = 0.75
        // × (29.9 + 89.8) ≈ 89.8 kips.
        if (optLRFD == true)
        {
            ////J4-5
            Vc1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            Str1 = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            strVar = new string[] { "Ant", "Fy", "Agv", "Fu" };
            fltVal = new float[] { Ant, Fy, Agv, Fu };
            fltFormat = new int[] { 2, 0, 2, 0 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);
            cs.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", Str2, cs.Format0(Vc1, 1), " kips, *J4-5* ");

            ////J4-5
            Vc2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            Str1 = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            strVar = new string[] { "Ant", "Fu", "Anv" };
            fltVal = new float[] { Ant, Fu, Anv };
            fltFormat = new int[] { 2, 0, 2 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 3);
            cs.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", Str2, cs.Format0(Vc2, 1), " kips, *J4-5* ");
        }

        else
        {
            ////J4-5
            Vc1 = (Ant * Fu + 0.6f * Agv * Fy) / 2;
            Str1 = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            strVar = new string[] { "Ant", "Fy", "Agv", "Fu" };
            fltVal = new float[] { Ant, Fy, Agv, Fu };
            fltFormat = new int[] { 2, 0, 2, 0 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);
            cs.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", Str2, cs.Format0(Vc1, 1), " kips, *J4-5* ");

            ////J4-5
            Vc2 = (Ant * Fu + 0.6f * Anv * Fu) / 2;
            Str1 = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            strVar = new string[] { "Ant", "Fu", "Anv" };
            fltVal = new float[] { Ant, Fu, Anv };
            fltFormat = new int[] { 2, 0, 2 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 3);
            cs.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", Str2, cs.Format0(Vc2, 1), " kips, *J4-5* ");
        }


        // Vc takes the smaller capacity, keeping Vc1 when the two are equal; in the example Vc =
        // 83.2 kips.
        Vc = Vc1;
        if (Vc > Vc2)
            Vc = Vc2;
        Str1 = " Min. [ Vc1,  Vc2] =";
        strVar = new string[] { "Vc1", "Vc2" };
        fltVal = new float[] { Vc1, Vc2 };
        fltFormat = new int[] { 1, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
        cs.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", Str2, cs.Format0(Vc, 1), " kips");

        // Only the sin a component of the force is checked against this angle. Example: Pu = 100
        // and a = 30 give 50 / 83.2 ≈ 0.60. If Vc is zero, a nonzero force gives an infinite
        // ratio, which then becomes Res0.
        demand = Mathf.Abs(Pu) * Mathf.Sin(a * 3.14159f / 180) / Vc;
        Str1 = " |Pu| . sin(a)  / Vc =";
        strVar = new string[] { "Pu", "Vc", "a" };
        fltVal = new float[] { Pu, Vc, a };
        fltFormat = new int[] { 1, 1, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 3);

        if (optLRFD == true)
            cs.FormStr0(ref n3, str3, "  P@u@ . sin(!a!) / V@c@ = ", Str2, cs.Format0(demand, 2));
        else
            cs.FormStr0(ref n3, str3, "  P@a@ . sin(!a!) / V@c@ = ", Str2, cs.Format0(demand, 2));

        if (demand > Res0)
            Res0 = demand;

    }

    /// <summary>
    /// Runs the same block shear check for the Beam-1 angle with n1, p1, g1 and e1, comparing the
    /// capacity with the cos a component of the force.
    /// </summary>
    public void USBlockShearBeam1(bool optLRFD, int n1, float p1, float g1, float e1, float ta, float La, float Fy, float Fu, float Pu, float a, float d0)
    {
        //from Guide to Stability Design Criteria for Steel -AISC -Example 92.4 (Page 123)

        float demand, Agv, Anv, Ant, Vc1, Vc2, Vc;
        string[] strVar = new string[] { };
        float[] fltVal = new float[] { };
        int[] fltFormat = new int[] { };
        string Str1, Str2;
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Block Shear of Angle for Beam - 1 #");


        // Same gross shear length as for Beam-2: (n1 − 1) spacings plus the end distance e1, times
        // ta.
        Agv = ((n1 - 1) * p1 + e1) * ta;
        Str1 = " [(n1 - 1) x p1 + e1] x ta = ";
        strVar = new string[] { "n1", "p1", "e1", "ta" };
        fltVal = new float[] { n1, p1, e1, ta };
        fltFormat = new int[] { 0, 2, 2, 3 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);
        cs.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " [(n@1@ - 1) . p@1@ + e@1@] . t@a@  = ", Str2, cs.Format0(Agv, 2), " in.^2^");

        ////J4-(12) of AISC 360-13
        Anv = Agv - (d0 + 0.06f) * (n1 - 0.5f) * ta;
        Str1 = " Agv - (d0 + 0.06) x (n1 - 0.5) x ta =";
        strVar = new string[] { "Agv", "d0", "ta", "n1" };
        fltVal = new float[] { Agv, d0, ta, n1 };
        fltFormat = new int[] { 2, 3, 3, 0 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);
        cs.FormStr0(ref n3, str3, "     Net area in shear for block failure:  A@nv@ = ", " A@gv@ - (d@0@ + 1/16) . (n@1@ - 0.5) . t@a@ = ", Str2, cs.Format0(Anv, 2), " in.^2^");

        ////J4-8
        Ant = (La - g1) * ta - (d0 + 0.06f) / 2 * ta;
        // Measured from gauge g1 to the edge of the leg length La, less half of one enlarged hole.
        Str1 = " (La - g1) x ta - (d0 + 0.06) x ta / 2 =";
        strVar = new string[] { "d0", "La", "ta", "g1" };
        fltVal = new float[] { d0, La, ta, g1 };
        fltFormat = new int[] { 3, 2, 3, 2 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);
        cs.FormStr0(ref n3, str3, "     Net area in tension for block failure:  A@nt@ = ", " (L@a@ - g@1@) . t@a@ - (d@0@ + 1/16). t@a@ /2 = ", Str2, cs.Format0(Ant, 2), " in.^2^");

        if (optLRFD == true)
        {
            ////J4-5
            Vc1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            Str1 = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            strVar = new string[] { "Ant", "Fy", "Agv", "Fu" };
            fltVal = new float[] { Ant, Fy, Agv, Fu };
            fltFormat = new int[] { 2, 0, 2, 0 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);
            cs.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", Str2, cs.Format0(Vc1, 1), " kips, *J4-5* ");

            ////J4-5
            Vc2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            Str1 = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            strVar = new string[] { "Ant", "Fu", "Anv" };
            fltVal = new float[] { Ant, Fu, Anv };
            fltFormat = new int[] { 2, 0, 2 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 3);
            cs.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", Str2, cs.Format0(Vc2, 1), " kips, *J4-5* ");
        }

        else
        {
            ////J4-5
            Vc1 = (Ant * Fu + 0.6f * Agv * Fy) / 2;
            Str1 = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            strVar = new string[] { "Ant", "Fy", "Agv", "Fu" };
            fltVal = new float[] { Ant, Fy, Agv, Fu };
            fltFormat = new int[] { 2, 0, 2, 0 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 4);
            cs.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", Str2, cs.Format0(Vc1, 1), " kips, *J4-5* ");

            ////J4-5
            Vc2 = (Ant * Fu + 0.6f * Anv * Fu) / 2;
            Str1 = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            strVar = new string[] { "Ant", "Fu", "Anv" };
            fltVal = new float[] { Ant, Fu, Anv };
            fltFormat = new int[] { 2, 0, 2 };
            Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 3);
            cs.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", Str2, cs.Format0(Vc2, 1), " kips, *J4-5* ");
        }


        // The smaller of the two capacities governs, with ties keeping Vc1.
        Vc = Vc1;
        if (Vc > Vc2)
            Vc = Vc2;
        Str1 = " Min. [ Vc1,  Vc2] =";
        strVar = new string[] { "Vc1", "Vc2" };
        fltVal = new float[] { Vc1, Vc2 };
        fltFormat = new int[] { 1, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 2);
        cs.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", Str2, cs.Format0(Vc, 1), " kips");

        // Uses cos a, the complement of the Beam-2 check. Example: Pu = 100 and a = 30 give 86.6 /
        // 83.2 ≈ 1.04, which exceeds 1.
        demand = Mathf.Abs(Pu) * Mathf.Cos(a * 3.14159f / 180) / Vc;
        Str1 = " |Pu| . cos(a) / Vc =";
        strVar = new string[] { "Pu", "Vc", "a" };
        fltVal = new float[] { Pu, Vc, a };
        fltFormat = new int[] { 1, 1, 1 };
        Str2 = cs.StrFormu(Str1, strVar, fltVal, fltFormat, 3);

        if (optLRFD == true)
            cs.FormStr0(ref n3, str3, "  P@u@ . cos(!a!) / V@c@ = ", Str2, cs.Format0(demand, 2));
        else
            cs.FormStr0(ref n3, str3, "  P@a@ . cos(!a!) / V@c@ = ", Str2, cs.Format0(demand, 2));

        // Like every check here, this one only raises Res0, so the overall governing ratio does
        // not depend on the order of calls.
        if (demand > Res0)
            Res0 = demand;

    }

}
