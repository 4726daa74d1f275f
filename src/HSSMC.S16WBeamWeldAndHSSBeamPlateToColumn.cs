/*
 * Two steel connection checks, each written out step by step as a calculation report. WWeldPlate
 * checks the weld between a beam and an end plate; HSSPlateHSS checks the axial and bending
 * capacity of a beam-and-plate joint to a column. Every step computes a value, fills a text
 * template through StrFormu and passes the label, symbolic formula, substituted formula and
 * Format0 result to FormStr0 on the Commons component of the Main Camera object, along with str3
 * and the shared n3 by reference. Each method ends by raising the shared Res1 field to its ratio
 * when that ratio is larger.
 */
using UnityEngine;

public partial class HSSMC : MonoBehaviour
{
    /// <summary>
    /// The weld group's properties (Ixx, Sx, Lb) turn Nfb and Mfb into a line tension Rt, and the
    /// two shears become a line shear Rv. These combine into a resultant Rf and an angle, and Rf is
    /// then divided by the smallest of four weld resistances. Steps are reported in that same
    /// order. Nothing is returned; apart from the report, the only lasting effect is on Res1.
    /// </summary>
    void WWeldPlate(float w0, float db, float bb, float tb, float wb, float tp, float Xu, float Nfb, float Vfb, float Vfbo, float Mfb)
    {
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "# Weld Capacity between W Beam and End Plate #");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");

        // local declaration
        string[] stra;
        // stra, numa and numb are rebuilt for every step as parallel arrays: position i pairs a
        // symbol name in strc with its value and an integer, and the last StrFormu argument is
        // always the array length.
        float[] numa;
        int[] numb;
        string strc;
        string strd;

        // Section modulus, inertia
        float Ixx = Pow0((db - 2f * tb), 3f) / 6f + bb * db * db / 2f + 2f * (bb - wb) * Pow0((db / 2f - tb), 2f);
        // Ixx, computed just above, sums the two web lines as (db - 2tb)^3/6, the two outer flange
        // lines at db/2 as bb·db²/2, and the inner lines of length bb - wb at db/2 - tb. Example
        // db = 300, bb = 150, tb = 10, wb = 10: 3,658,667 + 6,750,000 + 5,488,000 ≈ 15,896,667.
        strc = " (db - 2 x tb)^3^ / 6 + bb x db^2^/2 + 2 x (bb - wb) x (db/2 - tb)^2^ =";
        stra = new string[] { "db", "bb", "tb", "wb" };
        numa = new float[] { db, bb, tb, wb };
        numb = new int[] { 0, 0, 1, 1 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 4);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " moment inertia for X axis: I@x@ = ", " (d@b@ -2t@b@)^3^/6 + b@b@. d@b@^2^/2 + 2(b@b@ - w@b@).(d@b@/2 - t@b@)^2^ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Ixx, 1), " mm^3^");

        float Sx = 2f * Ixx / db;
        // Sx divides Ixx by the half depth db/2; with the example above, 2·15,896,667/300 ≈
        // 105,978. db must be non-zero.
        strc = " 2 x Ix / db =";
        stra = new string[] { "db", "Ix" };
        numa = new float[] { db, Ixx };
        numb = new int[] { 0, 1 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " Section modulus about X axis:  S@x@ = ", " 2 I@x@ / d@b@ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Sx, 1), " mm^2^");

        // Total Length Lb
        float Lb = 2f * bb + 2f * (bb - wb) + 2f * (db - 2f * tb);
        // Lb, computed just above, is the total weld length: two outer flange lines, two inner
        // lines of bb - wb and two web lines of db - 2tb. The example values give 300 + 280 + 560
        // = 1,140. It divides the axial part of Rt, so a zero Lb makes Rt infinite.
        strc = " 2 x bb + 2 x (bb - wb) + 2 x (db - 2 x tb) =";
        stra = new string[] { "db", "bb", "tb", "wb" };
        numa = new float[] { db, bb, tb, wb };
        numb = new int[] { 0, 0, 1, 1 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 4);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " Total length: L = ", " 2 b@b@ + 2 (b@b@ - w@b@) + 2 (d@b@ - 2t@b@) = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Lb, 0), " mm");

        // Linear tension
        float Rt = Mathf.Abs(Nfb) / Lb + Mfb * 1000f / Sx;
        // Rt adds the axial share, taken as an absolute value so either sign of Nfb adds tension,
        // to the bending share. Mfb is scaled by 1,000 before dividing by Sx and enters with its
        // sign. Example: Nfb = -114 over Lb = 1,140 gives 0.1, and Mfb = 50 over Sx = 500,000
        // gives 0.1, so Rt = 0.2.
        strc = " |Nfb| / L + Mfb x 1,000 / Sx =";
        stra = new string[] { "Mfb", "Sx", "Nfb", "L" };
        numa = new float[] { Mfb, Sx, Nfb, Lb };
        numb = new int[] { 1, 1, 1, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 4);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " Linear tension: R@t@ = ", " |N@f@| / L + M@fb@ / S@x@ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Rt, 2), " kN/mm");

        float Rv = Pow0(Pow0((Vfbo / (4f * bb - 2f * wb)), 2f) + Pow0((Vfb / (2f * db - 4f * tb)), 2f), 0.5f);
        strc = "{[Vfbo / (4 x bb - 2 x wb)]^2^ + [Vfb / (2 x db - 4 x tb)]^2^}^0.5^  =";
        stra = new string[] { "Vfbo", "Vfb", "db", "bb", "tb", "wb" };
        numa = new float[] { Vfbo, Vfb, db, bb, tb, wb };
        numb = new int[] { 1, 1, 0, 0, 1, 1 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 6);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " Linear shear:  R@v@ = ", " {[V@fbo@ / (4b@b@ - 2w@b@)]^2^ + [V@fb@ / (2d@b@ - 4t@b@)]^2^}^0.5^ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Rv, 2), " kN/mm");

        // Resultant force
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
        // Rf is the vector sum of the perpendicular tension and shear per unit length; Rt = 0.3
        // and Rv = 0.4 give Rf = 0.5.
        float Rf = Pow0(Rt * Rt + Rv * Rv, 0.5f);
        strc = "(Rt^2^ + Rv^2^)^0.5^ =";
        stra = new string[] { "Rt", "Rv" };
        numa = new float[] { Rt, Rv };
        numb = new int[] { 2, 2 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " R@f@ = ", " (R@t@^2^ + R@v@^2^)^0.5^ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Rf, 2), " kN/mm");

        // ang stays in radians because Vr1 takes its sine; deg is only for the report. Rt = 0.3
        // and Rv = 0.4 give atan(0.75) ≈ 0.6435 rad ≈ 36.9°. If Rv = 0 and Rt > 0, the float
        // division gives +Infinity and Atan returns π/2, i.e. 90°; if both are zero the result is
        // NaN.
        float ang = Mathf.Atan(Rt / Rv);
        float deg = ang * 180f / 3.14159f;
        strc = " tan^-1^(Rt / Rv) =";
        stra = new string[] { "Rt", "Rv" };
        numa = new float[] { Rt, Rv };
        numb = new int[] { 2, 2 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "  !a! = ", " tan^-1^(R@t@ / R@v@) = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(deg, 1));

        //'' Weld Capacity
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " * Welding Capacity* ");

        // Vr1 takes 0.707·w0 as the throat with Xu and a directional factor 1 + 0.5·sin^1.5(ang).
        // That factor runs from 1 when Rt is zero (ang = 0) to 1.5 when Rv is zero (90°). Example
        // w0 = 8, Xu = 490: 0.4489·5.656·490/1000 ≈ 1.244, rising to ≈ 1.866 at 90°. The report
        // gets deg, not ang, for the ang symbol.
        float Vr1 = 0.67f * 0.67f * (0.707f * w0) * Xu * (1f + 0.5f * Pow0(Mathf.Sin(ang), 1.5f)) / 1000f;
        strc = " 0.67 x 0.67 x (0.707 x w0) x Xu [1 + 0.5 x Sin^1.5^(ang)] / 1,000 = ";
        stra = new string[] { "Xu", "w0", "ang" };
        numa = new float[] { Xu, w0, deg };
        numb = new int[] { 0, 0, 1 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 3);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "  Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@0@). X@u@ [1 + 0.5Sin^1.5^(!a!)] = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Vr1, 2), " kN/mm, *Cl. 13.13.2.2*");

        // Vr2, Vr3 and Vr4 apply the same 0.67·0.67 product and the fixed 450, which the report
        // lines label F@u@, to w0, half of tb and tp respectively. Example w0 = 8, tb = 10, tp =
        // 20: Vr2 ≈ 1.616, Vr3 ≈ 1.010, Vr4 ≈ 4.040.
        float Vr2 = 0.67f * 0.67f * w0 * 450f / 1000f;
        strc = " 0.67 x 0.67 x w0 x 450 / 1,000 = ";
        stra = new string[] { "w0" };
        numa = new float[] { w0 };
        numb = new int[] { 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 1);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = ", " 0.67 !f!@w@. w@0@. F@u@ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");

        float Vr3 = 0.67f * 0.67f * tb / 2f * 450f / 1000f;
        strc = " 0.67 x 0.67 x tb/2 x 450 / 1,000 = ";
        stra = new string[] { "tb" };
        numa = new float[] { tb };
        numb = new int[] { 1 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 1);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r3@ = ", " 0.67 !f!@w@. t@b@/2. F@u@ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Vr3, 2), " kN/mm, *Cl. 13.13.2.2*");
        float Vr4 = 0.67f * 0.67f * tp * 450f / 1000f;
        strc = " 0.67 x 0.67 x tp x 450 / 1,000 = ";
        stra = new string[] { "tp" };
        numa = new float[] { tp };
        numb = new int[] { 1 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 1);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r4@ = ", " 0.67 !f!@w@. t@p@. F@u@ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Vr4, 2), " kN/mm, *Cl. 13.13.2.2*");

        // Vr becomes the least of the four through successive comparisons. With the values above,
        // Vr1 = 1.244 survives Vr2 = 1.616, is replaced by Vr3 = 1.010, and Vr4 = 4.040 does not
        // change it, so Vr = 1.010.
        float Vr = Vr1;
        if (Vr > Vr2)
        {
            Vr = Vr2;
        }

        if (Vr > Vr3)
        {
            Vr = Vr3;
        }

        if (Vr > Vr4)
        {
            Vr = Vr4;
        }

        strc = " Min. [ Vr1,  Vr2 , Vr3, Vr4] = ";
        stra = new string[] { "Vr1", "Vr2", "Vr3", "Vr4" };
        numa = new float[] { Vr1, Vr2, Vr3, Vr4 };
        numb = new int[] { 2, 2, 2, 2 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 4);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@, V@r3@, V@r4@ ] = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Vr, 2), " kN/mm");

        // Ratio Rf / Vr
        float Ratio = Rf / Vr;
        // Ratio compares the demand Rf with the governing resistance Vr; Rf = 0.5 over Vr = 1.010
        // gives ≈ 0.50. A zero Vr, which comes from a zero w0, Xu, tb or tp, makes the ratio
        // infinite.
        strc = "Rf / Vr =";
        stra = new string[] { "Rf", "Vr" };
        numa = new float[] { Rf, Vr };
        numb = new int[] { 2, 2 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " R@f@ / V@r@ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Ratio, 2));

        // Res1 is only ever raised here, so after several calls it holds the largest ratio. A NaN
        // ratio fails the comparison and leaves Res1 unchanged.
        if (Ratio > Res1)
        {
            Res1 = Ratio;
        }
    }

    /// <summary>
    /// The axial resistance Nr is the least of three values: a column wall value, a beam yield
    /// value over an effective width, and a plate yield-line value. The in-plane bound Mrin and the
    /// out-of-plane bound Mrout are each the lesser of a 0.9·Z·Fyb value and a column wall value.
    /// All three feed one interaction ratio. Fk is fixed first because both Nr1 and Mro2 depend on
    /// it.
    /// </summary>
    void HSSPlateHSS(float Fyc, float d0, float b0, float tc, float Fyb, float d1, float b1, float tb, float Fyp, float tp, float wp, float Zx, float Zy, float Nfc, float Nfb, float Mfb, float Mfbo)
    {
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "# Axial Capacity of Beam #");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");

        // local declaration
        string[] stra;
        float[] numa;
        int[] numb;
        string strc;
        string strd;
        float Fk;
        float Mrin, Mry, Mrx, Mro1, Mrout;
        //'local variables
        float Es = 200000f;

        // Es, set to 200,000 just above, is used only in the slenderness Lamda, and the report
        // prints it as 2x10^5.
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " * Column Side WAll Failure * ");
        ///' G.11, S16.1 Cl. 13.3.1
        if (Nfc >= 0)
        {
            // Fk is the wall stress used later by Nr1 and Mro2. A non-negative Nfc keeps the full
            // Fyc; a negative Nfc takes the reduced value from the else branch.
            Fk = Fyc;
            UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " F@k@ = F@yc@ = ", UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Fyc, 0));
        }
        else
        {
            // ''  Table 3.3, Column Side wall Failure of Plate
            float Kr = 3.46f * (d0 / tc - 2f) / Pow0(Mathf.Sin(Mathf.PI / 2f), 0.5f);
            // sin(π/2) is 1, so Kr, computed just above, reduces to 3.46·(d0/tc - 2). The 90° term
            // is still written out in both the formula and the report. Example d0 = 200, tc = 10:
            // 3.46·18 = 62.28.
            strc = " 3.46 x (d0 / tc - 2) / sin^0.5^(90) =";
            stra = new string[] { "tc", "d0" };
            numa = new float[] { tc, d0 };
            numb = new int[] { 1, 0 };
            strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
            UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " K@rL@ = ", " 3.46 (d@0@/t@c@ - 2) / sin^0.5^(90) = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Kr, 2), " , Table 3.3");

            // Lamda = Kr/π·sqrt(Fyc/Es); with Kr = 62.28 and Fyc = 350 this is 19.82·0.04183 ≈
            // 0.829.
            float Lamda = Kr / Mathf.PI * Pow0(Fyc / Es, 0.5f);
            strc = " (krL / 3.14) x (Fyc / 2x10^5^)^0.5^ =";
            stra = new string[] { "krL", "Fyc" };
            numa = new float[] { Kr, Fyc };
            numb = new int[] { 2, 0 };
            strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
            UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " !l! = ", " (K@rL@ / !p!) .(F@yc@ / E@s@)^0.5^ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Lamda, 2), " , S16.1, Cl. 13.3.1");

            // The exponent -0.746268656716418 is -1/1.34, as the report text shows. Continuing the
            // example, 0.829^2.68 ≈ 0.606 and 1.606^-0.746 ≈ 0.702, so Fk ≈ 246. A Lamda of 0
            // would give Fk = Fyc.
            Fk = Fyc * Pow0(1f + Pow0(Lamda, 2.68f), -0.746268656716418f);
            strc = " Fyc x [1 + Lamda^2.68^]^(-1/1.34)^ =";
            stra = new string[] { "Lamda", "Fyc" };
            numa = new float[] { Lamda, Fyc };
            numb = new int[] { 2, 0 };
            strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
            UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " F@k@ = ", " F@yc@ . [1 + !l!^2.68^]^(-1/1.34)^ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Fk, 0), " MPa, S16.1, Cl. 13.3.1, Table 3.3");
        }

        // Capacity
        //'  Table 3.3, Column Side wall Failure of Plate
        float Nr1 = 2f * Fk * tc * (d1 / Mathf.Sin(Mathf.PI / 2f) + 5f * tc) / Mathf.Sin(Mathf.PI / 2f) / 1000f;
        // Nr1, computed just above, again divides by sin(π/2) = 1, so it equals 2·Fk·tc·(d1 +
        // 5tc)/1000. Example Fk = 246, tc = 10, d1 = 200: 2·246·10·250/1000 = 1,230.
        strc = " 2 x Fk  x tc x [d1 / sin(90) + 5 x tc] / [ sin(90) x 1000] =";
        stra = new string[] { "Fk", "tc", "d1" };
        numa = new float[] { Fk, tc, d1 };
        numb = new int[] { 0, 1, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 3);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " N@r1@ = ", " 2 F@k@ .t@c@ .[d@1@ / sin(90) + 5 t@c@] / sin(90) = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Nr1, 0), " kN, Table 3.3");

        //'' Effective Width
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " * Basis:  Effective Width of Beam * ");
        // be scales b1 by 10/(b0/tc) and by the ratio of Fyc·tc to Fyb·tb; the int 10 is promoted
        // to float in the division. Example b0 = 200, tc = 10, Fyc = Fyb = 350, tb = 8, b1 = 150:
        // 0.5·1.25·150 = 93.75, which is below b1, so the cap is not applied.
        float be = 10 / (b0 / tc) * (Fyc * tc) / (Fyb * tb) * b1;
        strc = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb x tb) x b1 =";
        stra = new string[] { "b0", "tc", "tb", "b1", "Fyc", "Fyb" };
        numa = new float[] { b0, tc, tb, b1, Fyc, Fyb };
        numb = new int[] { 0, 1, 1, 0, 0, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 6);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " b@e@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb@ .t@b@) .b@1@ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(be, 0), " mm,Table 3.3");

        // The cap keeps be from exceeding the full width b1, and the report notes it only when it
        // applies.
        if (be > b1)
        {
            be = b1;
            UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " b@e@ <= b@1@,  then, b@e@ = b@1@ ");
        }

        // Section Ab = Fyb Ab
        //'  Table 3.3, Tension Yield Failure of beam Flange
        float Nr2 = Fyb * tb * (2f * d1 - (4f * tb) + 2f * be) / 1000f;
        // Nr2, computed just above, takes Fyb·tb over a length of 2d1 - 4tb + 2be, using be after
        // the cap. With d1 = 200, tb = 8 and be = 93.75: 350·8·555.5/1000 ≈ 1,555.
        strc = " Fyb x tb x [2 x d1 - 4 x tb + 2 x be] / 1000 =";
        stra = new string[] { "Fyb", "tb", "d1", "be" };
        numa = new float[] { Fyb, tb, d1, be };
        numb = new int[] { 0, 1, 0, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 4);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "N@r2@ = ", " F@yb@. t@b@ .[2 d@1@ - 4 t@b@ + 2 b@e@] = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Nr2, 0), " kN, Table 3.3");

        // Table 3.11, Yield Line theory for Tension on plate
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " * Yield Line Theory for Tension on Plate * ");
        // ap and bp express d1 and b1 as fractions of wp; both are needed by Nr3, and wp must be
        // non-zero.
        float ap = d1 / wp;
        strc = " d1 / wp =";
        stra = new string[] { "d1", "wp" };
        numa = new float[] { d1, wp };
        numb = new int[] { 0, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "!h!@p@ = d@1@ / w@p@  = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(ap, 2));

        float bp = b1 / wp;
        strc = " b1 / wp =";
        stra = new string[] { "b1", "wp" };
        numa = new float[] { b1, wp };
        numb = new int[] { 0, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "!b!@p@ = b@1@ / w@p@  = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(bp, 2));

        // sin(90·3.14159/180) uses a rounded pi but still equals 1 to float precision, so Nr3 =
        // Fyp·tp²·(2ap + 4·sqrt(1 - bp))/(1 - bp)/1000. This needs bp < 1, i.e. b1 < wp; at bp = 1
        // the divisor is zero. Example wp = 250, d1 = 200, b1 = 150, Fyp = 350, tp = 20: ap = 0.8,
        // bp = 0.6, (1.6 + 2.53)/0.4 ≈ 10.32, so Nr3 ≈ 1,445.
        float Nr3 = Fyp * tp * tp * (2f * ap / Mathf.Sin(90 * 3.14159f / 180) + 4 * Pow0(1f - bp, 0.5f)) / Mathf.Sin(90 * 3.14159f / 180) / (1f - bp) / 1000f;
        strc = " Fyp  x tp^2^ x [2 x np / sin(90) + 4 x (1 - bp)^0.5^] / [ sin(90) x (1- bp) x 1000] =";
        stra = new string[] { "Fyp", "tp", "np", "bp" };
        numa = new float[] { Fyp, tp, ap, bp };
        numb = new int[] { 0, 1, 2, 2 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 4);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " N@r3@ = ", " F@yp@ .t@p@^2^ .[2 !h!@p@ / sin(90) + 4(1 - !b!@p@)^0.5^] / [ sin(90) .(1- !b!@p@)] = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Nr3, 0), " kN, Table 3.11");

        /// '  Minimum of the values, Nr1, Nr2, Nr3
        float Nr = Nr1;
        // Nr, set to Nr1 just above, drops to any smaller value. With the example's 1,230, 1,555
        // and 1,445, the column wall value Nr1 governs.
        if (Nr > Nr2)
        {
            Nr = Nr2;
        }

        if (Nr > Nr3)
        {
            Nr = Nr3;
        }

        strc = " Min.[Nr1, Nr2, Nr3] =";
        stra = new string[] { "Nr1", "Nr2", "Nr3" };
        numa = new float[] { Nr1, Nr2, Nr3 };
        numb = new int[] { 0, 0, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 3);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " N@r@ = ", " Min.[N@r1@, N@r2@, N@r3@] = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Nr, 0), " kN");

        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "# In-Plane Bending Moment #");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");

        // Mrx = 0.9·Zx·Fyb/10^6, reported in kN.m, is copied into Mro1 as the first in-plane
        // candidate.
        Mrx = 0.9f * Zx * Fyb / 1000000f;
        strc = " 0.9 x Zx x Fyb /10^6^ =";
        stra = new string[] { "Zx", "Fyb" };
        numa = new float[] { Zx, Fyb };
        numb = new int[] { 0, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " M@rx@ = ", " 0.9 Z@x@ .F@yb@ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Mrx, 0), " kN.m");

        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " * Column Face Yielding * ");

        Mro1 = Mrx;
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " M@r1@ = M@rx@ = ", UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Mro1, 0), " kN.m");

        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " * Column Side Wall Buckling * ");

        // Mro2b uses the full Fyc, not Fk, so the Nfc branch has no effect on the in-plane bound;
        // the width d1 + 5tc + 5tp is squared. Example Fyc = 350, tc = 10, d1 = 200, tp = 20: the
        // width is 350, and 0.5·350·10·122,500/10^6 ≈ 214.
        float Mro2b = 0.5f * Fyc * tc * Pow0((d1 + 5f * tc + 5f * tp), 2f) / 1000000f;
        strc = " 0.5 x Fyc x tc x (d1 + 5 x tc + 5 x tp)^2^ / 10^6^ =";
        stra = new string[] { "Fyc", "tc", "d1", "tp" };
        numa = new float[] { Fyc, tc, d1, tp };
        numb = new int[] { 0, 1, 0, 1 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 4);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " M@r2@ = ", " 0.5 F@yc@ . t@c@. (d@1@ + 5 t@c@ + 5 t@p@)^2^ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Mro2b, 0), " kN.m, Eq. 9.5");

        /// ' Minimum of Mro1, Mro2
        Mrin = Mro1;
        // Mrin holds the smaller of Mro1 and Mro2b. It is taken before Mro1 is reused below, so
        // the in-plane result is kept.
        if (Mrin > Mro2b)
        {
            Mrin = Mro2b;
        }

        strc = " Min.[Mr1, Mr2] =";
        stra = new string[] { "Mr1", "Mr2" };
        numa = new float[] { Mro1, Mro2b };
        numb = new int[] { 0, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " M@rin@ = ", " Min.[M@r1@, M@r2@] = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Mrin, 0), " kN.m");

        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "# Out-of-Plane Bending Moment #");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");

        Mry = 0.9f * Zy * Fyb / 1000000f;
        strc = " 0.9 x Zy x Fyb /10^6^ =";
        stra = new string[] { "Zy", "Fyb" };
        numa = new float[] { Zy, Fyb };
        numb = new int[] { 0, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " M@ry@ = ", " 0.9 Z@y@ .F@yb@ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Mry, 0), " kN.m");

        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " * Column Face Yielding * ");

        // Mro1 is reused for the out-of-plane candidate Mry; the in-plane value already sits in
        // Mrin, and the report labels this one M@ro1@.
        Mro1 = Mry;
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " M@ro1@ = M@ry@ = ", UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Mro1, 0), " kN.m");

        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " * Column Side Wall Buckling * ");

        // Mro2 uses Fk, so a negative Nfc lowers this bound through the reduced wall stress, and
        // it grows with the lever b0 - tc. Example Fk = 246, tc = 10, width 350, b0 = 200:
        // 246·10·350·190/10^6 ≈ 164.
        float Mro2 = Fk * tc * (d1 + 5f * tc + 5f * tp) * (b0 - tc) / 1000000f;
        strc = " Fk x tc x (d1 + 5 x tc + 5 x tp) x (b0 - tc) / 10^6^ =";
        stra = new string[] { "Fk", "tc", "d1", "b0", "tp" };
        numa = new float[] { Fk, tc, d1, b0, tp };
        numb = new int[] { 0, 1, 0, 0, 1 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 5);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "   M@ro2@ = ", " F@k@ . t@c@. (d@1@ + 5 t@c@ + 5 t@p@) (b@0@ - t@c@) = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Mro2, 0), " kN.m, Eq. 6.21");

        // Mrout is the lesser of Mro1 and Mro2, found with the same comparison pattern as Mrin.
        Mrout = Mro1;
        if (Mrout > Mro2)
        {
            Mrout = Mro2;
        }

        strc = " Min.[Mro1, Mro2] =";
        stra = new string[] { "Mro1", "Mro2" };
        numa = new float[] { Mro1, Mro2 };
        numb = new int[] { 0, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 2);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " M@rout@ = ", " Min.[M@ro1@, M@ro2@] = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Mrout, 0), " kN.m");
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, "-");

        // Unity check
        float Ratio = Mathf.Abs(Nfb) / Nr + Pow0(Mfb / Mrin, 2f) + Mfbo / Mrout;
        // The interaction adds three terms: the axial ratio on |Nfb|, the square of the in-plane
        // ratio, which drops the sign of Mfb, and the linear out-of-plane ratio. Example |Nfb| =
        // 615, Nr = 1,230, Mfb = 107, Mrin = 214, Mfbo = 0: 0.5 + 0.25 + 0 = 0.75. A zero Nr, Mrin
        // or Mrout makes a term infinite or NaN.
        strc = " |Nfb| / Nr + (Mfb / Mrin)^2^ + Mfbo / Mrout =";
        stra = new string[] { "Nfb", "Mfbo", "Mfb", "Nr", "Mrin", "Mrout" };
        numa = new float[] { Nfb, Mfbo, Mfb, Nr, Mrin, Mrout };
        numb = new int[] { 0, 0, 0, 0, 0, 0 };
        strd = UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().StrFormu(strc, stra, numa, numb, 6);
        UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().FormStr0(ref n3, str3, " |N@fb@| / N@r@ + (M@fb@ / M@rin@)^2^ + M@fbo@ / M@rout@ = ", strd, UnityEngine.GameObject.Find("Main Camera").GetComponent<Commons>().Format0(Ratio, 2), " ,  Eq. 6.24");

        // As in WWeldPlate, Res1 is only raised, so a run over several connections leaves the
        // largest ratio in it.
        if (Ratio > Res1)
        {
            Res1 = Ratio;
        }
    }
}
