/*
 * Computes the axial resistances Nr1 and Nr2 of two brace members meeting a hollow-section chord,
 * and sends each formula to FormStr0 as report text with its numbers filled in. BracingChord first
 * works out the chord factor f(n) and two effective widths. It then takes one of two paths. In the
 * gap path, one brace's resistance is the least of several limit states. In the overlap path, it
 * comes from an effective-width expression picked by the overlap ratio Ov. overlap1 decides which
 * brace is computed directly; the other brace is scaled from it. The last step compares brace
 * forces with these resistances and may raise the class field Res1.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class HSSKN : MonoBehaviour
{
    /// <summary>
    /// Units follow the printed labels. Forces are in kN and moments in kN·m, which is why the code
    /// multiplies by 1000 and by 10^6. Stresses are in MPa and lengths in mm, and results are
    /// divided by 1000 to give kN. Angles are in degrees. strType must equal "GAP" exactly to take
    /// the gap path; any other string, including a different letter case, takes the overlap path.
    /// overlap1 below 2 makes brace 1 the one computed directly; 2 or more makes it brace 2. The
    /// method returns nothing and reports only through FormStr0 and Res1.
    /// </summary>
    private void BracingChord(float Nfc, float Mfc, float Nfb1, float Nfb2, string strType, int overlap1, float Beta1, float Beta2, float Gama, float g0, float Ov, float d0, float b0, float tc, float Ac, float Sc, float Fyc, float d1, float b1, float tb1, float Ab1, float Fyb1, float Ang1, float d2, float b2, float tb2, float Ab2, float Fyb2, float Ang2)
    {
        // The helper is looked up on every call. If no object named "Main Camera" exists,
        // GameObject.Find returns null and the GetComponent call throws a NullReferenceException
        // before any report line is written.
        Commons Process = GameObject.Find("Main Camera").GetComponent<Commons>();

        // vars, vals and formu are rebuilt for each formula as parallel arrays with one entry per
        // variable. The last argument to StrFormu is that entry count and must match the array
        // lengths.
        string[] vars;
        float[] vals;
        int[] formu;
        string fstrTemp, Step00;

        // The partial resistances start at zero so each minimum below reads a defined value. Only
        // the ones for the directly computed brace are filled in.
        float Nr11 = 0;
        float Nr12 = 0;
        float Nr13 = 0;
        float Nr14 = 0;
        float Nr1 = 0;

        // Brace 2 uses the same layout as brace 1. Nr21 to Nr24 are only set when overlap1 is 2 or
        // more and the joint is a gap joint.
        float Nr21 = 0;
        float Nr22 = 0;
        float Nr23 = 0;
        float Nr24 = 0;
        float Nr2 = 0;

        // mark1 serves two purposes. It first holds f(n). In the overlap path it is overwritten
        // with the effective overlap width, because that path uses f0 and not f(n).
        float ftemp, be, bep, Av, Vp, mark1, Alfa;
        // f0 stays at 1.0, matching the printed note for rectangular sections. It multiplies the
        // overlap-path formulas only.
        float f0 = 1.0f;

        // All report lines go through FormStr0, which receives n3 by reference and str3. Their
        // order here is the order of the report.
        Process.FormStr0(ref n3, str3, "-");
        Process.FormStr0(ref n3, str3, "# Capacity of Truss Connection #");
        Process.FormStr0(ref n3, str3, "-");
        Process.FormStr0(ref n3, str3, " * f(n) for  Chord Plastification * ");
        // Only a negative chord force counts as compression. Zero or a positive force takes the
        // tension branch with f(n) = 1.0.
        if (Nfc < 0.0f)
        {
            Process.FormStr0(ref n3, str3, " Chord in Compression ");
            // n = Nfc·1000/(Ac·Fyc) − Mfc·10^6/(Sc·Fyc). For example, Nfc = −500 kN, Ac = 5000
            // mm², Fyc = 350 MPa and Mfc = 0 give n = −500000/1750000 ≈ −0.286.
            ftemp = Nfc * 1000 / (Ac * Fyc) - Mfc * 1000000 / (Sc * Fyc);
            fstrTemp = " (Nfc) x 1000 / (Ac x Fyc) - Mfc x 10^6^ / (Sc x Fyc) ="; vars = new string[] { "Nfc", "Mfc", "Fyc", "Ac", "Sc" }; vals = new float[] { Nfc, Mfc, Fyc, Ac, Sc }; formu = new int[] { 1, 1, 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 5);
            Process.FormStr0(ref n3, str3, " n = ", " N@fc@ / (A@c@ . F@yc@) - M@fc@ / (S@c@. F@yc@) = ", Step00, Process.Format0(ftemp, 2));
            // The larger of the two width ratios goes in the denominator. When Beta1 equals Beta2,
            // Beta1 is used.
            if (Beta1 >= Beta2)
            {
                mark1 = 1.3f + 0.4f * ftemp / Beta1;
                fstrTemp = " 1.3 + 0.4 x (n) / Beta1 ="; vars = new string[] { "n", "Beta1" }; vals = new float[] { ftemp, Beta1 }; formu = new int[] { 2, 2 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 2);
                Process.FormStr0(ref n3, str3, " f(n) = ", " 1.3 + 0.4 n / !b!@1@ = ", Step00, Process.Format0(mark1, 2), " ,Table 3.3");
            }
            else
            {
                mark1 = 1.3f + 0.4f * ftemp / Beta2;
                fstrTemp = " 1.3 + 0.4 x (n) / Beta2 ="; vars = new string[] { "n", "Beta2" }; vals = new float[] { ftemp, Beta2 }; formu = new int[] { 2, 2 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 2);
                Process.FormStr0(ref n3, str3, " f(n) = ", " 1.3 + 0.4 n / !b!@2@ = ", Step00, Process.Format0(mark1, 2), " ,Table 3.3");
            }
            // The factor is capped at 1.0. For example, n = −0.286 with Beta1 = 0.6 gives 1.3 −
            // 0.19 = 1.11, which is clamped to 1.0. A larger compression such as n = −0.8 with
            // Beta = 0.5 gives 0.66, which is kept. No lower bound is applied.
            if (mark1 > 1.0f)
            {
                mark1 = 1.0f;
                Process.FormStr0(ref n3, str3, " f(n) <= 1.0,  then, f(n)= 1.0 ");
            }
        }
        else
        {
            // Tension takes the full factor, so the plastification resistance is not reduced.
            Process.FormStr0(ref n3, str3, " Chord in Tension, f(n)= 1.0 ");
            mark1 = 1.0f;
        }
        Process.FormStr0(ref n3, str3, "-");
        // Both effective widths are based on the brace that is computed directly: brace 1 here,
        // brace 2 in the else branch. The gap and overlap paths below both reuse be.
        if (overlap1 < 2)
        {
            // be = 10/(b0/tc)·(Fyc·tc)/(Fyb1·tb1)·b1. For example, b0 = 200, tc = 10, Fyc = Fyb1 =
            // 350, tb1 = 8 and b1 = 100 give 0.5·1.25·100 = 62.5 mm.
            be = 10.0f / (b0 / tc) * (Fyc * tc) / (Fyb1 * tb1) * b1;
            fstrTemp = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb1 x tb1) x b1 ="; vars = new string[] { "b0", "tc", "tb1", "Fyb1", "Fyc", "b1" }; vals = new float[] { b0, tc, tb1, Fyb1, Fyc, b1 }; formu = new int[] { 0, 1, 1, 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 6);
            Process.FormStr0(ref n3, str3, " b@e@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb1@ .t@b1@) .b@1@ = ", Step00, Process.Format0(be, 1), " mm,Table 3.3");
            // The effective width may not exceed the brace width, so be lies between zero and b1
            // for positive inputs.
            if (be > b1)
            {
                be = b1;
                Process.FormStr0(ref n3, str3, " b@e@ <= b@1@,  then, b@e@ = b@1@ ");
            }
            // bep leaves out the yield and thickness ratio. With the numbers above it is 0.5·100 =
            // 50 mm, also capped at b1. It is used only in the punching-shear check.
            bep = 10.0f / (b0 / tc) * b1;
            fstrTemp = " 10 / (b0 / tc) x b1 ="; vars = new string[] { "b0", "tc", "b1" }; vals = new float[] { b0, tc, b1 }; formu = new int[] { 0, 1, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 3);
            Process.FormStr0(ref n3, str3, " b@ep@ = ", " 10 / (b@0@ / t@c@) .b@1@ = ", Step00, Process.Format0(bep, 1), " mm,Table 3.3");
            if (bep > b1)
            {
                bep = b1;
                Process.FormStr0(ref n3, str3, " b@ep@ <= b@1@,  then, b@ep@ = b@1@ ");
            }
        }
        else
        {
            // Same as the brace 1 branch, with brace 2's width, thickness and yield stress in
            // place of brace 1's.
            be = 10.0f / (b0 / tc) * (Fyc * tc) / (Fyb2 * tb2) * b2;
            fstrTemp = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb2 x tb2) x b2 ="; vars = new string[] { "b0", "tc", "tb2", "Fyb2", "Fyc", "b2" }; vals = new float[] { b0, tc, tb2, Fyb2, Fyc, b2 }; formu = new int[] { 0, 1, 1, 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 6);
            Process.FormStr0(ref n3, str3, " b@e@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb2@ .t@b2@) .b@2@ = ", Step00, Process.Format0(be, 1), " mm,Table 3.3");
            if (be > b2)
            {
                be = b2;
                Process.FormStr0(ref n3, str3, " b@e@ <= b@2@,  then, b@e@ = b@2@ ");
            }
            bep = 10.0f / (b0 / tc) * b2;
            fstrTemp = " 10 / (b0 / tc) x b2 ="; vars = new string[] { "b0", "tc", "b2" }; vals = new float[] { b0, tc, b2 }; formu = new int[] { 0, 1, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 3);
            Process.FormStr0(ref n3, str3, " b@ep@ = ", " 10 / (b@0@ / t@c@) .b@2@ = ", Step00, Process.Format0(bep, 1), " mm,Table 3.3");
            if (bep > b2)
            {
                bep = b2;
                Process.FormStr0(ref n3, str3, " b@ep@ <= b@2@,  then, b@ep@ = b@2@ ");
            }
        }

        // Gap path. One brace is checked against face plastification, chord shear, effective width
        // and, for small enough Beta, punching shear. Its resistance is the least of these, and
        // the other brace's resistance is derived through the ratio of the brace angle sines.
        if (strType == "GAP")
        {
            Process.FormStr0(ref n3, str3, " * Chord Face Plastification * ");

            if (overlap1 < 2)
            {
                // This resistance includes both braces' widths and depths, scaled by the square
                // root of Gama and by f(n). Dividing by sin(Ang1) converts it to the axis of brace
                // 1, with degrees turned into radians first.
                Nr11 = 8.9f * Fyc * tc * tc * (b1 + b2 + d1 + d2) / (4.0f * b0) * Pow0(Gama, 0.5f) * mark1 / Mathf.Sin(Ang1 * Mathf.PI / 180.0f) / 1000.0f;
                fstrTemp = " 8.9 x Fyc x tc^2^ x (b1 + b2 + d1 + d2)/(4 x b0) x Gama^0.5^ x fn / [sin(Ang1) x 1000.0] ="; vars = new string[] { "Fyc", "tc", "b1", "b2", "b0", "Gama", "fn", "Ang1", "d1", "d2" }; vals = new float[] { Fyc, tc, b1, b2, b0, Gama, mark1, Ang1, d1, d2 }; formu = new int[] { 0, 1, 0, 0, 0, 2, 2, 1, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 10);
                Process.FormStr0(ref n3, str3, "  for Member 1:  N@r11@ = ", " (8.9) F@yc@ .t@c@^2^ .(b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@) .!g!@c@^0.5^ .f@n@ / [sin(!j!@1@)] = ", Step00, Process.Format0(Nr11, 0), " kN, Table 3.3");
            }
            else
            {
                // Same as Nr11, with sin(Ang2), for when brace 2 is computed directly.
                Nr21 = 8.9f * Fyc * tc * tc * (b1 + b2 + d1 + d2) / (4.0f * b0) * Pow0(Gama, 0.5f) * mark1 / Mathf.Sin(Ang2 * Mathf.PI / 180.0f) / 1000.0f;
                fstrTemp = " 8.9 x Fyc x tc^2^ x (b1 + b2 + d1 + d2)/(4 x b0) x Gama^0.5^ x fn / [sin(Ang2) x 1000.0] ="; vars = new string[] { "Fyc", "tc", "b1", "b2", "b0", "Gama", "fn", "Ang2", "d1", "d2" }; vals = new float[] { Fyc, tc, b1, b2, b0, Gama, mark1, Ang2, d1, d2 }; formu = new int[] { 0, 1, 0, 0, 0, 2, 2, 1, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 10);
                Process.FormStr0(ref n3, str3, "  for Member 2:  N@r21@ = ", " (8.9) F@yc@ .t@c@^2^ .(b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@) .!g!@c@^0.5^ .f@n@ / [sin(!j!@2@)] = ", Step00, Process.Format0(Nr21, 0), " kN, Table 3.3");
            }

            Process.FormStr0(ref n3, str3, " * Chord Shear * ");
            // Alfa = sqrt(1/(1 + 4·g0²/(3·tc²))). For example, g0 = 30 and tc = 10 give 4·900/300
            // = 12, so Alfa = sqrt(1/13) ≈ 0.277. A wider gap gives a smaller Alfa.
            Alfa = Pow0(1.0f / (1.0f + 4.0f * g0 * g0 / (3.0f * tc * tc)), 0.5f);
            fstrTemp = " {1 / [1 + 4 x g0^2^ / (3 x tc^2^)]}^0.5^ ="; vars = new string[] { "g0", "tc" }; vals = new float[] { g0, tc }; formu = new int[] { 0, 1 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 2);
            Process.FormStr0(ref n3, str3, "  !a! = ", " {1 / [1 + 4 g^2^ / (3 t@c@^2^)]}^0.5^ = ", Step00, Process.Format0(Alfa, 2), " , Table 3.3");
            // The shear area counts both chord walls in full and Alfa times the chord face. With
            // d0 = b0 = 200, tc = 10 and Alfa = 0.277, Av = (400 + 55.4)·10 ≈ 4554 mm².
            Av = (2.0f * d0 + Alfa * b0) * tc;
            fstrTemp = " (2 x d0 + Alfa x b0) x tc ="; vars = new string[] { "d0", "Alfa", "tc", "b0" }; vals = new float[] { d0, Alfa, tc, b0 }; formu = new int[] { 0, 2, 1, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 4);
            Process.FormStr0(ref n3, str3, "  A@v@ = ", " (2 d@0@ + !a! .b@0@) .t@c@ = ", Step00, Process.Format0(Av, 0), " mm^2^, Table 3.3");
            // Vp is printed for reference only; none of the resistances below reads it. With Fyc =
            // 350 and Av ≈ 4554, Vp ≈ 920 kN.
            Vp = Fyc * Av / Pow0(3.0f, 0.5f) / 1000.0f;
            fstrTemp = " Fyc x Av / [3^0.5^ x 1000] ="; vars = new string[] { "Fyc", "Av" }; vals = new float[] { Fyc, Av }; formu = new int[] { 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 2);
            Process.FormStr0(ref n3, str3, "  V@p@ = ", " F@yc@ .A@v@ / 3^0.5^ = ", Step00, Process.Format0(Vp, 0), " kN, Table 3.3");
            if (overlap1 < 2)
            {
                // This is the chord shear resistance moved to brace 1's axis by dividing by
                // sin(Ang1). It matches Vp/sin(Ang1).
                Nr12 = Fyc * Av / Pow0(3.0f, 0.5f) / Mathf.Sin(Ang1 * Mathf.PI / 180.0f) / 1000.0f;
                fstrTemp = " Fyc x Av / [3^0.5^ x sin(Ang1) x 1000] ="; vars = new string[] { "Fyc", "Av", "Ang1" }; vals = new float[] { Fyc, Av, Ang1 }; formu = new int[] { 0, 0, 1 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 3);
                Process.FormStr0(ref n3, str3, " for Member 1:   N@r12@ = ", " F@yc@ .A@v@ / [(3^0.5^) . sin(!j!@1@)] = ", Step00, Process.Format0(Nr12, 0), " kN, Table 3.3");
                // This chord axial formula appears as text only; nothing in this method evaluates
                // it.
                Process.FormStr0(ref n3, str3, " Axial Capacity of Chord Member (for your reference):  N@rc@ = (A@c@ - A@v@) .F@yc@ + A@v@ . F@yc@ [1 - (V@f@ / V@p@)^2^]^0.5 ");
                Process.FormStr0(ref n3, str3, " * Effective Width * ");
                // The effective width of brace 1 counts both walls (2·d1 − 4·tb1), the full far
                // face b1, and the reduced face be.
                Nr13 = Fyb1 * tb1 * (2.0f * d1 - 4.0f * tb1 + b1 + be) / 1000.0f;
                fstrTemp = " Fyb1 x tb1 x [2 x d1 - 4 x tb1 + b1 + be] / 1000 ="; vars = new string[] { "Fyb1", "tb1", "d1", "be", "b1" }; vals = new float[] { Fyb1, tb1, d1, be, b1 }; formu = new int[] { 0, 1, 0, 1, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 5);
                Process.FormStr0(ref n3, str3, " for Member 1:   N@r13@ = ", " F@yb1@. t@b1@ .[2 d@1@ - 4 t@b1@ + b@1@ + b@e@] = ", Step00, Process.Format0(Nr13, 0), " kN, Table 3.3");

                // Punching shear is checked only when Beta1 ≤ 1 − 1/Gama. For example, Gama = 10
                // allows Beta1 up to 0.9.
                if (Beta1 <= 1.0f - 1.0f / Gama)
                {
                    Process.FormStr0(ref n3, str3, " * Punching Shear * ( !b!@1@ <= 1 - 1/!g!@c@) ");
                    // The punched perimeter is 2·d1/sin(Ang1) + b1 + bep. The shear resistance
                    // along it is then divided by sin(Ang1) once more.
                    Nr14 = Fyc / Pow0(3.0f, 0.5f) * tc * (2.0f * d1 / Mathf.Sin(Ang1 * Mathf.PI / 180.0f) + b1 + bep) / Mathf.Sin(Ang1 * Mathf.PI / 180.0f) / 1000.0f;
                    fstrTemp = " Fyc / 3^0.5^ x tc x [2 x d1 / sin(Ang1) + b1 + bep] / [sin(Ang1) x 1000] ="; vars = new string[] { "Fyc", "tc", "d1", "Ang1", "bep", "b1" }; vals = new float[] { Fyc, tc, d1, Ang1, bep, b1 }; formu = new int[] { 0, 1, 0, 1, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 6);
                    Process.FormStr0(ref n3, str3, " for Member 1: N@r14@ = ", " F@yc@ / 3^0.5^ . t@c@ .[2 d@1@ /sin(!j!@1@) + b@1@ + b@ep@] / sin(!j!@1@) = ", Step00, Process.Format0(Nr14, 0), " kN, Table 3.3");
                }
                else
                {
                    // Nr14 is reset to zero here, but the matching minimum below then has only
                    // three terms, so this zero never becomes Nr1.
                    Nr14 = 0;
                }
                // The condition is the same as above, so Nr14 takes part in the minimum only when
                // it was computed.
                if (Beta1 <= 1.0f - 1.0f / Gama)
                {
                    Nr1 = Nr11;
                    if (Nr1 > Nr12) Nr1 = Nr12;
                    if (Nr1 > Nr13) Nr1 = Nr13;
                    if (Nr1 > Nr14) Nr1 = Nr14;
                    fstrTemp = " Min.[Nr11, Nr12, Nr13, Nr14] ="; vars = new string[] { "Nr11", "Nr12", "Nr13", "Nr14" }; vals = new float[] { Nr11, Nr12, Nr13, Nr14 }; formu = new int[] { 0, 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 4);
                    Process.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ", " Min.[N@r11@, N@r12@, N@r13@,  N@r14@] = ", Step00, Process.Format0(Nr1, 0), " kN");
                }
                else
                {
                    Nr1 = Nr11;
                    if (Nr1 > Nr12) Nr1 = Nr12;
                    if (Nr1 > Nr13) Nr1 = Nr13;
                    fstrTemp = " Min.[Nr11, Nr12, Nr13] ="; vars = new string[] { "Nr11", "Nr12", "Nr13" }; vals = new float[] { Nr11, Nr12, Nr13 }; formu = new int[] { 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 3);
                    Process.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ", " Min.[N@r11@, N@r12@, N@r13@] = ", Step00, Process.Format0(Nr1, 0), " kN");
                }
                // Brace 2 has the same resistance component perpendicular to the chord as brace 1.
                // For example, Nr1 = 300 kN, Ang1 = 45° and Ang2 = 90° give Nr2 ≈ 212 kN.
                Nr2 = Nr1 * Mathf.Sin(Ang1 * Mathf.PI / 180.0f) / Mathf.Sin(Ang2 * Mathf.PI / 180.0f);
                fstrTemp = " Nr1 x sin(Ang1) / sin(Ang2) ="; vars = new string[] { "Nr1", "Ang1", "Ang2" }; vals = new float[] { Nr1, Ang1, Ang2 }; formu = new int[] { 0, 1, 1 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 3);
                Process.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " N@r1@ . sin(!j!@1@) / sin(!j!@2@)  = ", Step00, Process.Format0(Nr2, 0), " kN");

            }
            else
            {
                // This mirrors the brace 1 gap calculation step for step, using brace 2's sizes,
                // yield stress and angle.
                Nr22 = Fyc * Av / Pow0(3.0f, 0.5f) / Mathf.Sin(Ang2 * Mathf.PI / 180.0f) / 1000.0f;
                fstrTemp = " Fyc x Av / [3^0.5^ x sin(Ang2) x 1000] ="; vars = new string[] { "Fyc", "Av", "Ang2" }; vals = new float[] { Fyc, Av, Ang2 }; formu = new int[] { 0, 0, 1 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 3);
                Process.FormStr0(ref n3, str3, " for Member 2:   N@r22@ = ", " F@yc@ .A@v@ / [(3^0.5^) . sin(!j!@2@)] = ", Step00, Process.Format0(Nr22, 0), " kN, Table 3.3");
                Process.FormStr0(ref n3, str3, " Axial Capacity of Chord Member (for your reference):  N@rc@ = (A@c@ - A@v@) .F@yc@ + A@v@ . F@yc@ [1 - (V@f@ / V@p@)^2^]^0.5 ");
                Process.FormStr0(ref n3, str3, " * Effective Width * ");
                // The effective width of brace 2 uses be, which was computed from brace 2 because
                // overlap1 is 2 or more.
                Nr23 = Fyb2 * tb2 * (2.0f * d2 - 4.0f * tb2 + b2 + be) / 1000.0f;
                fstrTemp = " Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + be] / 1000 ="; vars = new string[] { "Fyb2", "tb2", "d2", "be", "b2" }; vals = new float[] { Fyb2, tb2, d2, be, b2 }; formu = new int[] { 0, 1, 0, 1, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 5);
                Process.FormStr0(ref n3, str3, " for Member 2:   N@r23@ = ", " F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@e@] = ", Step00, Process.Format0(Nr23, 0), " kN, Table 3.3");

                // As for brace 1, punching shear applies only when Beta2 ≤ 1 − 1/Gama.
                if (Beta2 <= 1.0f - 1.0f / Gama)
                {
                    Process.FormStr0(ref n3, str3, " * Punching Shear * ( !b!@2@ <= 1 - 1/!g!@c@) ");
                    Nr24 = Fyc / Pow0(3.0f, 0.5f) * tc * (2.0f * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180.0f) + b2 + bep) / Mathf.Sin(Ang2 * Mathf.PI / 180.0f) / 1000.0f;
                    fstrTemp = " Fyc / 3^0.5^ x tc x [2 x d2 / sin(Ang2) + b2 + bep] / [sin(Ang2) x 1000] ="; vars = new string[] { "Fyc", "tc", "d2", "Ang2", "bep", "b2" }; vals = new float[] { Fyc, tc, d2, Ang2, bep, b2 }; formu = new int[] { 0, 1, 0, 1, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 6);
                    Process.FormStr0(ref n3, str3, " for Member 2: N@r24@ = ", " F@yc@ / 3^0.5^ . t@c@ .[2 d@2@ /sin(!j!@2@) + b@2@ + b@ep@] / sin(!j!@2@) = ", Step00, Process.Format0(Nr24, 0), " kN, Table 3.3");
                }
                else
                {
                    Nr24 = 0;
                }
                // When the condition fails, Nr24 is left out of the minimum, so its zero has no
                // effect.
                if (Beta2 <= 1.0f - 1.0f / Gama)
                {
                    Nr2 = Nr21;
                    if (Nr2 > Nr22) Nr2 = Nr22;
                    if (Nr2 > Nr23) Nr2 = Nr23;
                    if (Nr2 > Nr24) Nr2 = Nr24;
                    fstrTemp = " Min.[Nr21, Nr22, Nr23, Nr24] ="; vars = new string[] { "Nr21", "Nr22", "Nr23", "Nr24" }; vals = new float[] { Nr21, Nr22, Nr23, Nr24 }; formu = new int[] { 0, 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 4);
                    Process.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " Min.[N@r21@, N@r22@, N@r23@,  N@r24@] = ", Step00, Process.Format0(Nr2, 0), " kN");

                }
                else
                {
                    Nr2 = Nr21;
                    if (Nr2 > Nr22) Nr2 = Nr22;
                    if (Nr2 > Nr23) Nr2 = Nr23;
                    fstrTemp = " Min.[Nr21, Nr22, Nr23] ="; vars = new string[] { "Nr21", "Nr22", "Nr23" }; vals = new float[] { Nr21, Nr22, Nr23 }; formu = new int[] { 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 3);
                    Process.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " Min.[N@r21@, N@r22@, N@r23@] = ", Step00, Process.Format0(Nr2, 0), " kN");
                }
                // This is the reverse of the sine scaling: brace 1's resistance comes from brace
                // 2's.
                Nr1 = Nr2 * Mathf.Sin(Ang2 * Mathf.PI / 180.0f) / Mathf.Sin(Ang1 * Mathf.PI / 180.0f);
                fstrTemp = " Nr2 x sin(Ang2) / sin(Ang1) ="; vars = new string[] { "Nr2", "Ang1", "Ang2" }; vals = new float[] { Nr2, Ang1, Ang2 }; formu = new int[] { 0, 1, 1 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 3);
                Process.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ", " N@r2@ . sin(!j!@2@) / sin(!j!@1@)  = ", Step00, Process.Format0(Nr1, 0), " kN");
            }
        }
        else
        {
            // Overlap path. f(n) is not used here and f0 takes its place. mark1 is reused as the
            // effective overlap width beov.
            Process.FormStr0(ref n3, str3, " for rectangular HSS: !f!@0@ = 1.0 ");
            if (overlap1 < 2)
            {
                Process.FormStr0(ref n3, str3, " * Basis:  Effective Width * ");
                // beov uses brace 2's slenderness and yield force against brace 1's. It mirrors
                // be, with brace 2 standing in for the chord.
                mark1 = 10.0f / (b2 / tb2) * (Fyb2 * tb2) / (Fyb1 * tb1) * b1;
                fstrTemp = " 10 / (b2 / tb2) x (Fyb2 x tb2) / (Fyb1 x tb1) x b1 ="; vars = new string[] { "tb1", "Fyb1", "tb2", "Fyb2", "b1", "b2" }; vals = new float[] { tb1, Fyb1, tb2, Fyb2, b1, b2 }; formu = new int[] { 0, 1, 1, 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 6);
                Process.FormStr0(ref n3, str3, " b@eov@ = ", " 10 / (b@2@ / t@b2@) .(F@yb2@ .t@b2@) / (F@yb1@ .t@b1@) .b@1@ = ", Step00, Process.Format0(mark1, 1), " mm,Table 3.2");
                // beov is capped at the width of the overlapping brace, b1, just as be was capped.
                if (mark1 > b1)
                {
                    mark1 = b1;
                    Process.FormStr0(ref n3, str3, " b@eov@ <= b@1@,  then, b@eov@ = b@1@ ");
                }

                // Ov is a fraction, not a percent. At 0.5 or below the wall term is scaled by
                // Ov/0.5. For example, Ov = 0.4 counts 80% of (2·d1 − 4·tb1). The printed lower
                // limit of 25% is not checked in code.
                if (Ov <= 0.5)
                {
                    Process.FormStr0(ref n3, str3, " 25% < O@v@ <= 50% ");
                    // The face terms be and beov are added in full whatever the overlap, so only
                    // the wall share grows with Ov.
                    Nr1 = f0 * Fyb1 * tb1 * (Ov / 0.5f * (2 * d1 - 4 * tb1) + be + mark1) / 1000f;
                    fstrTemp = " f0 x Fyb1 x tb1 x [(Ov / 0.5f) x (2 x d1 - 4 x tb1) + be + beov] / 1000 ="; vars = new string[] { "Fyb1", "tb1", "Ov", "d1", "beov", "be", "f0" }; vals = new float[] { Fyb1, tb1, Ov, d1, mark1, be, f0 }; formu = new int[] { 0, 1, 2, 1, 1, 1, 3 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 7);
                    Process.FormStr0(ref n3, str3, "  for Member 1:  N@r1@ = ", " !f!@0@ .F@yb1@. t@b1@ .[(O@v@/0.5).(2 d@1@ - 4 t@b1@) + b@e@ + b@eov@] = ", Step00, Process.Format0(Nr1, 0), " kN, Table 3.2");
                }
                else if (Ov > 0.5f && Ov < 0.8f)
                {
                    Process.FormStr0(ref n3, str3, " 50% < O@v@ < 80% ");
                    // Between 0.5 and 0.8 (both excluded) the walls count in full and be still
                    // covers one face.
                    Nr1 = f0 * Fyb1 * tb1 * (2 * d1 - 4 * tb1 + be + mark1) / 1000f;
                    fstrTemp = " f0 x Fyb1 x tb1 x [2 x d1 - 4 x tb1 + be + beov] / 1000 ="; vars = new string[] { "Fyb1", "tb1", "d1", "beov", "be", "f0" }; vals = new float[] { Fyb1, tb1, d1, mark1, be, f0 }; formu = new int[] { 0, 1, 1, 1, 1, 3 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 6);
                    Process.FormStr0(ref n3, str3, "  for Member 1:  N@r1@ = ", " !f!@0@ .F@yb1@. t@b1@ .[2 d@1@ - 4 t@b1@ + b@e@ + b@eov@] = ", Step00, Process.Format0(Nr1, 0), " kN, Table 3.2");
                }
                else
                {
                    Process.FormStr0(ref n3, str3, " O@v@ >= 80% ");
                    // From 0.8 up, the full brace width b1 replaces be. This branch also catches
                    // any Ov that fails both earlier tests.
                    Nr1 = f0 * Fyb1 * tb1 * (2 * d1 - 4 * tb1 + b1 + mark1) / 1000f;
                    fstrTemp = " f0 x Fyb1 x tb1 x [2 x d1 - 4 x tb1 + b1 + beov] / 1000 ="; vars = new string[] { "Fyb1", "tb1", "b1", "beov", "f0", "d1" }; vals = new float[] { Fyb1, tb1, b1, mark1, f0, d1 }; formu = new int[] { 0, 1, 1, 1, 3, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 6);
                    Process.FormStr0(ref n3, str3, "  for Member 1:  N@r1@ = ", " !f!@0@ .F@yb1@. t@b1@ .[2 d@1@ - 4 t@b1@ + b@1@ + b@eov@] = ", Step00, Process.Format0(Nr1, 0), " kN, Table 3.2");
                }
                // The other brace is scaled by the ratio of yield forces Fy·A and not by angles.
                // For example, equal yield stresses with Ab2 = 0.8·Ab1 give Nr2 = 0.8·Nr1.
                Nr2 = Nr1 * (Fyb2 * Ab2) / (Fyb1 * Ab1);
                fstrTemp = " Nr1 x (Fyb2 x Ab2) / (Fyb1 x Ab1) ="; vars = new string[] { "Nr1", "Ab1", "Ab2", "Fyb1", "Fyb2" }; vals = new float[] { Nr1, Ab1, Ab2, Fyb1, Fyb2 }; formu = new int[] { 0, 0, 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 5);
                Process.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " N@r1@ . (F@yb2@ . A@b2@) / (F@yb1@ . A@b1@)  = ", Step00, Process.Format0(Nr2, 0), " kN");
            }
            else
            {
                Process.FormStr0(ref n3, str3, " * Basis:  Effective Width * ");
                // This mirrors the brace 1 overlap calculation with the roles swapped: brace 1's
                // section sets beov, which is capped at b2.
                mark1 = 10.0f / (b1 / tb1) * (Fyb1 * tb1) / (Fyb2 * tb2) * b2;
                fstrTemp = " 10 / (b1 / tb1) x (Fyb1 x tb1) / (Fyb2 x tb2) x b2 ="; vars = new string[] { "tb1", "Fyb1", "tb2", "Fyb2", "b1", "b2" }; vals = new float[] { tb1, Fyb1, tb2, Fyb2, b1, b2 }; formu = new int[] { 0, 0, 1, 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 6);
                Process.FormStr0(ref n3, str3, " b@eov@ = ", " 10 / (b@1@ / t@1@) .(F@yb1@ .t@b1@) / (F@yb2@ .t@b2@) .b@2@ = ", Step00, Process.Format0(mark1, 1), " mm,Table 3.2");
                if (mark1 > b2)
                {
                    mark1 = b2;
                    Process.FormStr0(ref n3, str3, " b@eov@ <= b@2@,  then, b@eov@ = b@2@ ");
                }

                // The overlap bands are the same as in the brace 1 branch, applied to brace 2's
                // walls and widths.
                if (Ov <= 0.5)
                {
                    Process.FormStr0(ref n3, str3, " 25% < O@v@ <= 50% ");
                    Nr2 = f0 * Fyb2 * tb2 * (Ov / 0.5f * (2 * d2 - 4 * tb2) + be + mark1) / 1000f;
                    fstrTemp = " f0 x Fyb2 x tb2 x [(Ov / 0.5f) x (2 x d2 - 4 x tb2) + be + beov] / 1000 ="; vars = new string[] { "Fyb2", "tb2", "Ov", "d2", "beov", "be", "f0" }; vals = new float[] { Fyb2, tb2, Ov, d2, mark1, be, f0 }; formu = new int[] { 0, 1, 2, 1, 1, 1, 3 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 7);
                    Process.FormStr0(ref n3, str3, "  for Member 2:  N@r2@ = ", " !f!@0@ .F@yb2@. t@b2@ .[(O@v@/0.5).(2 d@2@ - 4 t@b2@) + b@e@ + b@eov@] = ", Step00, Process.Format0(Nr2, 0), " kN, Table 3.2");
                }
                else if (Ov > 0.5f && Ov < 0.8f)
                {
                    Process.FormStr0(ref n3, str3, " 50% < O@v@ < 80% ");
                    Nr2 = f0 * Fyb2 * tb2 * (2 * d2 - 4 * tb2 + be + mark1) / 1000f;
                    fstrTemp = " f0 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + be + beov] / 1000 ="; vars = new string[] { "Fyb2", "tb2", "d2", "beov", "be", "f0" }; vals = new float[] { Fyb2, tb2, d2, mark1, be, f0 }; formu = new int[] { 0, 1, 1, 1, 1, 3 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 6);
                    Process.FormStr0(ref n3, str3, "  for Member 2:  N@r2@ = ", " !f!@0@ .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@e@ + b@eov@] = ", Step00, Process.Format0(Nr2, 0), " kN, Table 3.2");
                }
                else
                {
                    Process.FormStr0(ref n3, str3, " O@v@ >= 80% ");
                    Nr2 = f0 * Fyb2 * tb2 * (2 * d2 - 4 * tb2 + b2 + mark1) / 1000f;
                    fstrTemp = " f0 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + beov] / 1000 ="; vars = new string[] { "Fyb2", "tb2", "b2", "beov", "f0", "d2" }; vals = new float[] { Fyb2, tb2, b2, mark1, f0, d2 }; formu = new int[] { 0, 1, 1, 1, 3, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 6);
                    Process.FormStr0(ref n3, str3, "  for Member 2:  N@r2@ = ", " !f!@0@ .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@eov@] = ", Step00, Process.Format0(Nr2, 0), " kN, Table 3.2");
                }
                // This is the reverse yield-force scaling, giving brace 1 from brace 2.
                Nr1 = Nr2 * (Fyb1 * Ab1) / (Fyb2 * Ab2);
                fstrTemp = " Nr2 x (Fyb1 x Ab1) / (Fyb2 x Ab2) ="; vars = new string[] { "Nr2", "Ab1", "Ab2", "Fyb1", "Fyb2" }; vals = new float[] { Nr2, Ab1, Ab2, Fyb1, Fyb2 }; formu = new int[] { 0, 0, 0, 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 5);
                Process.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ", " N@r2@ . (F@yb1@ . A@b1@) / (F@yb2@ . A@b2@)  = ", Step00, Process.Format0(Nr1, 0), " kN");
            }
        }
        // The absolute value means tension and compression brace forces are checked alike. A ratio
        // above 1.0 means the force exceeds the computed resistance.
        ftemp = Mathf.Abs(Nfb1) / Nr1;
        fstrTemp = "|Nfb1| / Nr1 ="; vars = new string[] { "Nfb1", "Nr1" }; vals = new float[] { Nfb1, Nr1 }; formu = new int[] { 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 2);
        Process.FormStr0(ref n3, str3, " |N@fb1@| / N@r1@ = ", Step00, Process.Format0(ftemp, 2));
        // Res1 can only rise here, never fall, so across several calls it holds the largest ratio
        // found. Any reset has to happen before these calls.
        if (ftemp > Res1) Res1 = ftemp;
        ftemp = Mathf.Abs(Nfb2) / Nr2;
        fstrTemp = "|Nfb2| / Nr2 ="; vars = new string[] { "Nfb2", "Nr2" }; vals = new float[] { Nfb2, Nr2 }; formu = new int[] { 0, 0 }; Step00 = Process.StrFormu(fstrTemp, vars, vals, formu, 2);
        Process.FormStr0(ref n3, str3, " |N@fb2@| / N@r2@ = ", Step00, Process.Format0(ftemp, 2));
        if (ftemp > Res1) Res1 = ftemp;

        // The local references are set to null once the last report line has been written; nothing
        // after this point uses them.
        vars = null;
        vals = null;
        formu = null;
        
        Process = null;
    }
}
