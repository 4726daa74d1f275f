/*
 * Works out the axial capacity of two branch members that meet on a chord in a truss joint, and
 * writes each step to a report as a formula, its substituted values and a result, tagged with AISC
 * chapter K equation numbers. The chord's stress state sets a factor Qf, and then effective widths
 * are found for the branch that overlap1 selects. A gap joint takes the least of several limit
 * states, and an overlap joint uses an overlap-ratio formula. The other branch's capacity follows
 * from the first. Report lines go through the shared fields n3 and str3, and the worst
 * demand-to-capacity ratio is folded into Res1.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class HSSKN : MonoBehaviour
{
    /// <summary>
    /// Ang1 and Ang2 are in degrees and are turned into radians with PI/180 at each use. Nuc is
    /// negative when the chord is in compression. The report labels lengths in inches and forces in
    /// kips, so every input must use those units. overlap1 picks which branch the limit states are
    /// computed for, and strType picks the gap or overlap path. Nub1 and Nub2 are the branch
    /// demands, checked against the capacities at the end.
    /// </summary>
    private void USBracingChord(float Nuc, float Muc, float Nub1, float Nub2, string strType, int overlap1,
        float Betaeff, float Beta1, float Beta2, float Gama, float g0, float Ov,
        float d0, float b0, float tc, float Ac, float Sc, float Fyc,
        float d1, float b1, float tb1, float Ab1, float Fyb1, float Ang1,
        float d2, float b2, float tb2, float Ab2, float Fyb2, float Ang2)
    {
        // GameObject.Find returns null when no active object has this exact name, and calling
        // GetComponent on that null throws. The scene must hold an active "Main Camera" with a
        // Commons component before this runs.
        Commons ss = GameObject.Find("Main Camera").GetComponent<Commons>();
        // str, val and dec are parallel arrays that are rebuilt for every report step: a symbol
        // name, its value and its decimal count. In every StrFormu call here the last argument
        // equals their length.
        string[] str = new string[0];
        float[] val = new float[0];
        int[] dec = new int[0];
        string strF = "";
        string strS = "";
        // Nr1 and Nr2 are the final capacities. Nr11 to Nr14 are member 1's limit states and Nr21
        // to Nr24 are member 2's. Only the set chosen by overlap1 on the gap path is filled, and
        // the rest stay 0.
        float Nr1 = 0;
        float Nr2 = 0;
        float Nr11 = 0;
        float Nr12 = 0;
        float Nr13 = 0;
        float Nr14 = 0;
        float Nr21 = 0;
        float Nr22 = 0;
        float Nr23 = 0;
        float Nr24 = 0;
        // beoi and beop come from the branch chosen by overlap1. beov is set only on the overlap
        // path.
        float beoi = 0;
        float beop = 0;
        float beov = 0;
        float Qf = 0;
        float R1 = 0;

        // n3 is passed by ref, so FormStr0 can change it and later report lines see the new value.
        ss.FormStr0(ref n3, str3, "-");
        ss.FormStr0(ref n3, str3, "# Capacity of Truss Connection #");
        ss.FormStr0(ref n3, str3, "-");
        ss.FormStr0(ref n3, str3, " * Qf for  Chord Plastification * ");
        // Only a strictly negative Nuc counts as compression. Zero and positive forces take the
        // tension branch with Qf = 1.
        if (Nuc < 0)
        {
            ss.FormStr0(ref n3, str3, " Chord in Compression ");
            // U adds axial and bending utilisation of the chord. Example: |Nuc| = 100, Ac = 10,
            // Fyc = 50 gives 0.2, and Muc = 150, Sc = 10 adds 0.3, so U = 0.5.
            float U = Mathf.Abs(Nuc) / (Ac * Fyc) + Muc / (Sc * Fyc);
            strF = " | Nuc| / (Ac x Fyc) + Muc / (Sc x Fyc) =";
            str = new[] { "Nuc", "Muc", "Fyc", "Ac", "Sc" };
            val = new[] { Nuc, Muc, Fyc, Ac, Sc };
            dec = new[] { 1, 1, 0, 2, 2 };
            strS = ss.StrFormu(strF, str, val, dec, 5);
            ss.FormStr0(ref n3, str3, " U = ", " | N@uc@| / (A@c@ . F@yc@) + M@uc@ / (S@c@. F@yc@)  = ", strS,
                ss.Format0(U, 2), " ,AISC K1-6");
            // Example: U = 0.5 with Betaeff = 0.8 gives 1.3 - 0.25 = 1.05, which the cap below
            // cuts to 1.0. U = 1.0 with Betaeff = 0.5 gives 0.5, which is kept because there is no
            // lower bound. A Betaeff of zero would make the division non-finite.
            Qf = 1.3f - 0.4f * U / Betaeff;
            strF = " 1.3 - 0.4 x UU / Betaeff =";
            str = new[] { "UU", "Betaeff" };
            val = new[] { U, Betaeff };
            dec = new[] { 2, 2 };
            strS = ss.StrFormu(strF, str, val, dec, 2);
            ss.FormStr0(ref n3, str3, " Q@f@ = ", " 1.3 - 0.4 U/!b!@eff@  = ", strS, ss.Format0(Qf, 2), " , K1-23");
            if (Qf > 1)
            {
                Qf = 1;
                ss.FormStr0(ref n3, str3, " Q@f@ <= 1.0,  then, Q@f@ = 1.0 ");
            }
        }
        else
        {
            ss.FormStr0(ref n3, str3, " Chord in Tension, Q@f@ = 1.0 ");
            Qf = 1.0f;
        }

        ss.FormStr0(ref n3, str3, "-");
        // overlap1 below 2, including zero and negative values, works on member 1, and 2 or more
        // works on member 2. The same test repeats on both later paths, so the effective widths
        // found here always belong to the member handled there.
        if (overlap1 < 2)
        {
            // The division runs left to right: 10/(b0/tc), then times Fyc·tc, over Fyb1·tb1, times
            // b1. Example: b0 = 8, tc = 0.5, Fyc = Fyb1 = 46, tb1 = 0.25, b1 = 4 gives 0.625 × 2 ×
            // 4 = 5.0, which the cap then cuts to b1 = 4.
            beoi = 10 / (b0 / tc) * (Fyc * tc) / (Fyb1 * tb1) * b1;
            strF = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb1 x tb1) x b1 =";
            str = new[] { "b0", "tc", "tb1", "b1", "Fyc", "Fyb1" };
            val = new[] { b0, tc, tb1, b1, Fyc, Fyb1 };
            dec = new[] { 2, 3, 3, 2, 0, 0 };
            strS = ss.StrFormu(strF, str, val, dec, 6);
            ss.FormStr0(ref n3, str3, " b@eoi@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb1@ .t@b1@) .b@1@ = ",
                strS, ss.Format0(beoi, 2), " in., K2-13");
            if (beoi > b1)
            {
                beoi = b1;
                ss.FormStr0(ref n3, str3, " b@eoi@ <= b@1@,  then, b@eoi@ = b@1@ ");
            }

            // Example: Beta1 = 0.5 and Gama = 8 give 5 × 0.5 / 8 = 0.3125, which is below Beta1
            // and so is kept.
            beop = 5 * Beta1 / Gama;
            strF = " 5 x Beta1 / Gama =";
            str = new[] { "Beta1", "Gama" };
            val = new[] { Beta1, Gama };
            dec = new[] { 2, 2 };
            strS = ss.StrFormu(strF, str, val, dec, 2);
            ss.FormStr0(ref n3, str3, " !b!@eop@ = ", " 5 !b!@1@ / !g!@c@ = ", strS, ss.Format0(beop, 2), " , K2-25");
            if (beop > Beta1)
            {
                beop = Beta1;
                ss.FormStr0(ref n3, str3, " !b!@eop@ <= !b!@1@,  then, !b!@eop@ = !b!@1@ ");
            }
        }
        else
        {
            // Mirrors the member 1 block with b2, tb2 and Fyb2. The arrays list the symbols in a
            // different order, but each name still sits with its own value and decimal count.
            beoi = 10 / (b0 / tc) * (Fyc * tc) / (Fyb2 * tb2) * b2;
            strF = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb2 x tb2) x b2 =";
            str = new[] { "b0", "tc", "tb2", "Fyb2", "Fyc", "b2" };
            val = new[] { b0, tc, tb2, Fyb2, Fyc, b2 };
            dec = new[] { 2, 3, 3, 0, 0, 2 };
            strS = ss.StrFormu(strF, str, val, dec, 6);
            ss.FormStr0(ref n3, str3, " b@eoi@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb2@ .t@b2@) .b@2@ = ",
                strS, ss.Format0(beoi, 2), " in., K2-13");
            if (beoi > b2)
            {
                beoi = b2;
                ss.FormStr0(ref n3, str3, " b@eoi@ <= b@2@,  then, b@eoi@ = b@2@ ");
            }

            beop = 5 * Beta2 / Gama;
            strF = " 5 x Beta2 / Gama =";
            str = new[] { "Beta2", "Gama" };
            val = new[] { Beta2, Gama };
            dec = new[] { 2, 2 };
            strS = ss.StrFormu(strF, str, val, dec, 2);
            ss.FormStr0(ref n3, str3, " !b!@eop@ = ", " 5 !b!@2@ / !g!@c@ = ", strS, ss.Format0(beop, 2), " , K2-25");
            if (beop > Beta2)
            {
                beop = Beta2;
                ss.FormStr0(ref n3, str3, " !b!@eop@ <= !b!@2@,  then, !b!@eop@ = !b!@2@ ");
            }
        }

        ss.FormStr0(ref n3, str3, "-");
        // The match is exact and case-sensitive. Any other string, null included, takes the
        // overlap path below.
        if (strType == "GAP")
        {
            if (overlap1 < 2)
            {
                ss.FormStr0(ref n3, str3, " * Chord Face Plastification * ");
                // 8.82 is the 0.9 × 9.8 shown in the report. Example: Fyc = 46, tc = 0.5, Betaeff
                // = 0.5, Gama = 8, Qf = 1, Ang1 = 45 gives 101.43 × 0.5 × 2.828 / 0.7071 ≈ 202.9
                // kips.
                Nr11 = 8.82f * Fyc * tc * tc * Betaeff * Pow0(Gama, 0.5f) * Qf / Mathf.Sin(Ang1 * Mathf.PI / 180);
                strF = " 0.9 x 9.8 x Fyc x tc^2^ x Betaeff x Gama^0.5^ x Qf / sin(Ang1) =";
                str = new[] { "Fyc", "tc", "Betaeff", "Gama", "Qf", "Ang1" };
                val = new[] { Fyc, tc, Betaeff, Gama, Qf, Ang1 };
                dec = new[] { 0, 3, 2, 2, 2, 1 };
                strS = ss.StrFormu(strF, str, val, dec, 6);
                ss.FormStr0(ref n3, str3, "  for Member 1:  N@r11@ = ",
                    " !f! (9.8) F@yc@ .t@c@^2^ .!f!@eff@ .!g!@c@^0.5^ .Q@f@ / sin(!j!@1@) = ", strS,
                    ss.Format0(Nr11, 1), " kips, K2-14");
                // Punching shear applies only when the branch is narrower than the chord face less
                // two wall thicknesses. Example: b0 = 8 and tc = 0.5 give 7, so b1 = 4 qualifies.
                if (b1 < b0 - 2 * tc)
                {
                    // Lb is the branch depth projected onto the chord. Example: d1 = 4 at 45
                    // degrees gives 5.657, and with b0 = 8 the ratio on the next step is 0.707.
                    float Lb1 = d1 / Mathf.Sin(Ang1 * Mathf.PI / 180);
                    strF = " d1 / sin(Ang1) =";
                    str = new[] { "Ang1", "d1" };
                    val = new[] { Ang1, d1 };
                    dec = new[] { 1, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 2);
                    ss.FormStr0(ref n3, str3, " L@b@ = ", " d@1@ / sin(!j!@1@) = ", strS, ss.Format0(Lb1, 2), " in.");
                    float wratio1 = Lb1 / b0;
                    strF = " Lb / b0 =";
                    str = new[] { "b0", "Lb" };
                    val = new[] { b0, Lb1 };
                    dec = new[] { 2, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 2);
                    ss.FormStr0(ref n3, str3, " !h! = ", " L@b@ / b@0@ = ", strS, ss.Format0(wratio1, 2));
                    ss.FormStr0(ref n3, str3, " * Punching Shear * ( b@1@ < b@0@ - 2 t@c@) ");
                    // 0.57 is the 0.95 × 0.6 in the report text. Example: Fyc = 46, tc = 0.5, b0 =
                    // 8, ratio 0.707, Beta1 = 0.5, beop = 0.3125, 45 degrees gives 104.88 × 2.227
                    // / 0.7071 ≈ 330 kips.
                    Nr12 = 0.57f * Fyc * tc * b0 * (2 * wratio1 + Beta1 + beop) /
                           Mathf.Sin(Ang1 * Mathf.PI / 180);
                    strF =
                        " 0.95 x 0.6 x Fyc x tc x b0 x [2 x Ata + Beta1 + Beop] / sin(Ang1) =";
                    str = new[] { "Fyc", "tc", "b0", "Ang1", "Beop", "Beta1" };
                    val = new[] { Fyc, tc, b0, Ang1, beop, Beta1 };
                    dec = new[] { 0, 3, 2, 1, 2, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 6);
                    ss.FormStr0(ref n3, str3, " for Member 1: N@r12@ = ",
                        " !f! (0.6) F@yc@. t@c@ .b@0@ [2 !h! + !b!@1@ + !b!@eop@] / sin(!j!@1@) = ", strS,
                        ss.Format0(Nr12, 1), " kips, K2-15");
                }
                else
                {
                    // Zero marks the limit state as not applicable. The minimum below leaves Nr12
                    // out under the same width test, so this zero never becomes the governing
                    // value.
                    Nr12 = 0;
                }
            }
            else
            {
                ss.FormStr0(ref n3, str3, " * Chord Face Plastification * ");
                // Same formula as Nr11 but at member 2's angle. Betaeff and Qf are shared by both
                // members.
                Nr21 = 8.82f * Fyc * tc * tc * Betaeff * Pow0(Gama, 0.5f) * Qf / Mathf.Sin(Ang2 * Mathf.PI / 180);
                strF = " 0.9 x 9.8 x Fyc x tc^2^ x Betaeff x Gama^0.5^ x Qf / sin(Ang2) =";
                str = new[] { "Fyc", "tc", "Betaeff", "Gama", "Qf", "Ang2" };
                val = new[] { Fyc, tc, Betaeff, Gama, Qf, Ang2 };
                dec = new[] { 0, 3, 2, 2, 2, 1 };
                strS = ss.StrFormu(strF, str, val, dec, 6);
                ss.FormStr0(ref n3, str3, "  for Member 2:  N@r21@ = ",
                    " !f! (9.8) F@yc@ .t@c@^2^ .!f!@eff@ .!g!@c@^0.5^ .Q@f@ / sin(!j!@2@) = ", strS,
                    ss.Format0(Nr21, 1), " kips, K2-14");
                // Same width test as for member 1, applied to b2. When it fails, Nr22 stays 0 and
                // is skipped in member 2's minimum.
                if (b2 < b0 - 2 * tc)
                {
                    float Lb2 = d2 / Mathf.Sin(Ang2 * Mathf.PI / 180);
                    strF = " d2 / sin(Ang2) =";
                    str = new[] { "Ang2", "d2" };
                    val = new[] { Ang2, d2 };
                    dec = new[] { 1, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 2);
                    ss.FormStr0(ref n3, str3, " L@b@ = ", " d@2@ / sin(!j!@2@) = ", strS, ss.Format0(Lb2, 2), " in.");
                    float wratio2 = Lb2 / b0;
                    strF = " Lb / b0 =";
                    str = new[] { "b0", "Lb" };
                    val = new[] { b0, Lb2 };
                    dec = new[] { 2, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 2);
                    ss.FormStr0(ref n3, str3, " !h! = ", " L@b@ / b@0@ = ", strS, ss.Format0(wratio2, 2));
                    ss.FormStr0(ref n3, str3, " * Punching Shear * ( b@2@ < b@0@ - 2 t@c@) ");
                    Nr22 = 0.57f * Fyc * tc * b0 * (2 * wratio2 + Beta2 + beop) /
                           Mathf.Sin(Ang2 * Mathf.PI / 180);
                    strF =
                        " 0.95 x 0.6 x Fyc x tc x b0 x [2 x Ata + Beta2 + Beop] / sin(Ang2) =";
                    str = new[] { "Fyc", "tc", "b0", "Ang2", "Beop", "Beta2" };
                    val = new[] { Fyc, tc, b0, Ang2, beop, Beta2 };
                    dec = new[] { 0, 3, 2, 1, 2, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 6);
                    ss.FormStr0(ref n3, str3, " for Member 2: N@r22@ = ",
                        " !f! (0.6) F@yc@. t@c@ .b@0@ [2 !h! + !b!@2@ + !b!@eop@] / sin(!j!@2@) = ", strS,
                        ss.Format0(Nr22, 1), " kips, K2-15");
                }
                else
                {
                    Nr22 = 0;
                }
            }

            ss.FormStr0(ref n3, str3, " * Chord Shear * ");
            // Alfa depends only on the chord gap and wall, so it and Av are computed once before
            // the member split. Example: g0 = 1, tc = 0.5 gives 4/0.75 = 5.333, then 1/6.333 =
            // 0.158, and the square root is about 0.397. A zero gap gives 1.
            float Alfa = Pow0(1 / (1 + 4 * g0 * g0 / (3 * tc * tc)), 0.5f);
            strF = " {1 / [1 + 4 x g0^2^ / (3 x tc^2^)]}^0.5^ =";
            str = new[] { "g0", "tc" };
            val = new[] { g0, tc };
            dec = new[] { 2, 3 };
            strS = ss.StrFormu(strF, str, val, dec, 2);
            ss.FormStr0(ref n3, str3, "  !a! = ", " {1 / [1 + 4 g^2^ / (3 t@c@^2^)]}^0.5^ = ", strS, ss.Format0(Alfa, 2),
                " , Ref-1, Table 3.3");
            // Example: d0 = 8, b0 = 8, Alfa = 0.397, tc = 0.5 gives (16 + 3.18) × 0.5 ≈ 9.59
            // square inches.
            float Av = (2 * d0 + Alfa * b0) * tc;
            strF = " (2 x d0 + Alfa x b0) x tc =";
            str = new[] { "d0", "Alfa", "tc", "b0" };
            val = new[] { d0, Alfa, tc, b0 };
            dec = new[] { 2, 2, 3, 2 };
            strS = ss.StrFormu(strF, str, val, dec, 4);
            ss.FormStr0(ref n3, str3, "  A@v@ = ", " (2 d@0@ + !a! .b@0@) .t@c@ = ", strS, ss.Format0(Av, 2), " in.^2^, Ref-1, Table 3.3");
            // V_p is only reported here. Nr13 and Nr23 recompute the same quotient instead of
            // reusing it. Example: 46 × 9.59 / 1.732 ≈ 254.7 kips.
            float V_p = Fyc * Av / Pow0(3, 0.5f);
            strF = " Fyc x Av / 3^0.5^ =";
            str = new[] { "Fyc", "Av" };
            val = new[] { Fyc, Av };
            dec = new[] { 0, 2 };
            strS = ss.StrFormu(strF, str, val, dec, 2);
            ss.FormStr0(ref n3, str3, "  V@p@ = ", " F@yc@ .A@v@ / 3^0.5^ = ", strS, ss.Format0(V_p, 1), " kips, Ref-1, Table 3.3");

            if (overlap1 < 2)
            {
                // The chord shear strength is divided by the branch sine to get the branch force
                // that produces it. At 45 degrees, 254.7 becomes about 360 kips.
                Nr13 = (Fyc * Av / Pow0(3, 0.5f)) / Mathf.Sin(Ang1 * Mathf.PI / 180);
                strF = " Fyc x Av / [3^0.5^ x sin(Ang1)] =";
                str = new[] { "Fyc", "Av", "Ang1" };
                val = new[] { Fyc, Av, Ang1 };
                dec = new[] { 2, 2, 1 };
                strS = ss.StrFormu(strF, str, val, dec, 3);
                ss.FormStr0(ref n3, str3, " for Member 1:   N@r13@ = ",
                    " F@yc@ .A@v@ / [(3^0.5^) . sin(!j!@1@)] = ", strS, ss.Format0(Nr13, 1), " kips, Ref-1, Table 3.3");
                // This line is reference text only. Nrc is not computed anywhere in the method.
                ss.FormStr0(ref n3, str3,
                    " Axial Capacity of Chord Member (for your reference):  N@rc@ = (A@c@ - A@v@) .F@yc@ + A@v@ . F@yc@ [1 - (V@f@ / V@p@)^2^]^0.5 ");

                ss.FormStr0(ref n3, str3,
                    " * Local Yielding of Branch due to Uneven Load Distribution * ");
                // Uses beoi from the overlap1 block above, which for this branch was built from
                // member 1. Example: Fyb1 = 46, tb1 = 0.25, d1 = 4, b1 = 4, beoi = 4 gives 10.925
                // × 15 ≈ 163.9 kips.
                Nr14 = 0.95f * Fyb1 * tb1 * (2 * d1 - 4 * tb1 + b1 + beoi);
                strF = " 0.95 x Fyb1 x tb1 x [2 x d1 - 4 x tb1 + b1 + beoi] =";
                str = new[] { "Fyb1", "tb1", "d1", "beoi", "b1" };
                val = new[] { Fyb1, tb1, d1, beoi, b1 };
                dec = new[] { 0, 3, 2, 2, 2 };
                strS = ss.StrFormu(strF, str, val, dec, 5);
                ss.FormStr0(ref n3, str3, " for Member 1:   N@r14@ = ",
                    " !f!. F@yb1@. t@b1@ .[2 d@1@ - 4 t@b1@ + b@1@ + b@eoi@] = ", strS, ss.Format0(Nr14, 1), " kips, K2-16");

                // Nr12 joins the minimum only under the same test that computed it. Otherwise its
                // zero would always govern.
                if (b1 < b0 - 2 * tc)
                {
                    Nr1 = Nr11;
                    if (Nr1 > Nr12) Nr1 = Nr12;
                    if (Nr1 > Nr13) Nr1 = Nr13;
                    if (Nr1 > Nr14) Nr1 = Nr14;
                    strF = " Min.[Nr11, Nr12, Nr13, Nr14] =";
                    str = new[] { "Nr11", "Nr12", "Nr13", "Nr14" };
                    val = new[] { Nr11, Nr12, Nr13, Nr14 };
                    dec = new[] { 1, 1, 1, 1 };
                    strS = ss.StrFormu(strF, str, val, dec, 4);
                    ss.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ",
                        " Min.[N@r11@, N@r12@, N@r13@,  N@r14@] = ", strS, ss.Format0(Nr1, 1), " kips");
                }
                else
                {
                    Nr1 = Nr11;
                    if (Nr1 > Nr13) Nr1 = Nr13;
                    if (Nr1 > Nr14) Nr1 = Nr14;
                    strF = " Min.[Nr11, Nr13, Nr14] =";
                    str = new[] { "Nr11", "Nr14", "Nr13" };
                    val = new[] { Nr11, Nr14, Nr13 };
                    dec = new[] { 1, 1, 1 };
                    strS = ss.StrFormu(strF, str, val, dec, 3);
                    ss.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ",
                        " Min.[N@r11@, N@r13@, N@r14@] = ", strS, ss.Format0(Nr1, 1), " kips");
                }

                // Setting Nr2 = Nr1·sin(Ang1)/sin(Ang2) makes both branch force components normal
                // to the chord equal. Example: Nr1 = 100, Ang1 = 45, Ang2 = 60 gives 100 × 0.7071
                // / 0.8660 ≈ 81.6 kips.
                Nr2 = Nr1 * Mathf.Sin(Ang1 * Mathf.PI / 180) / Mathf.Sin(Ang2 * Mathf.PI / 180);
                strF = " Nr1 x sin(Ang1) / sin(Ang2) =";
                str = new[] { "Nr1", "Ang1", "Ang2" };
                val = new[] { Nr1, Ang1, Ang2 };
                dec = new[] { 1, 1, 1 };
                strS = ss.StrFormu(strF, str, val, dec, 3);
                ss.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ",
                    " N@r1@ . sin(!j!@1@) / sin(!j!@2@)  = ", strS, ss.Format0(Nr2, 1), " kips");
            }
            else
            {
                // Member 2's version of the chord shear limit, divided by sin(Ang2) instead.
                Nr23 = Fyc * Av / Pow0(3, 0.5f) / Mathf.Sin(Ang2 * Mathf.PI / 180);
                strF = " Fyc x Av / [3^0.5^ x sin(Ang2)] =";
                str = new[] { "Fyc", "Av", "Ang2" };
                val = new[] { Fyc, Av, Ang2 };
                dec = new[] { 2, 2, 1 };
                strS = ss.StrFormu(strF, str, val, dec, 3);
                ss.FormStr0(ref n3, str3, " for Member 2:   N@r23@ = ",
                    " F@yc@ .A@v@ / [(3^0.5^) . sin(!j!@2@)] = ", strS, ss.Format0(Nr23, 1), " kips, Ref-1, Table 3.3");
                ss.FormStr0(ref n3, str3,
                    " Axial Capacity of Chord Member (for your reference):  N@rc@ = (A@c@ - A@v@) .F@yc@ + A@v@ . F@yc@ [1 - (V@f@ / V@p@)^2^]^0.5 ");

                ss.FormStr0(ref n3, str3,
                    " * Local Yielding of Branch due to Uneven Load Distribution * ");
                // beoi here was built from member 2's width, thickness and yield stress, because
                // the same overlap1 test chose it above.
                Nr24 = 0.95f * Fyb2 * tb2 * (2 * d2 - 4 * tb2 + b2 + beoi);
                strF = " 0.95 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + beoi] =";
                str = new[] { "Fyb2", "tb2", "d2", "beoi", "b2" };
                val = new[] { Fyb2, tb2, d2, beoi, b2 };
                dec = new[] { 0, 3, 2, 2, 2 };
                strS = ss.StrFormu(strF, str, val, dec, 5);
                ss.FormStr0(ref n3, str3, " for Member 2:   N@r24@ = ",
                    " !f!. F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@eoi@] = ", strS, ss.Format0(Nr24, 1), " kips, K2-16");

                // Nr22 is included only when member 2 passed the punching-shear width test.
                if (b2 < b0 - 2 * tc)
                {
                    Nr2 = Nr21;
                    if (Nr2 > Nr22) Nr2 = Nr22;
                    if (Nr2 > Nr23) Nr2 = Nr23;
                    if (Nr2 > Nr24) Nr2 = Nr24;
                    strF = " Min.[Nr21, Nr22, Nr23, Nr24] =";
                    str = new[] { "Nr21", "Nr22", "Nr23", "Nr24" };
                    val = new[] { Nr21, Nr22, Nr23, Nr24 };
                    dec = new[] { 1, 1, 1, 1 };
                    strS = ss.StrFormu(strF, str, val, dec, 4);
                    ss.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ",
                        " Min.[N@r21@, N@r22@, N@r23@,  N@r24@] = ", strS, ss.Format0(Nr2, 1), " kips");
                }
                else
                {
                    Nr2 = Nr21;
                    if (Nr2 > Nr23) Nr2 = Nr23;
                    if (Nr2 > Nr24) Nr2 = Nr24;
                    strF = " Min.[Nr21, Nr23, Nr24] =";
                    str = new[] { "Nr21", "Nr24", "Nr23" };
                    val = new[] { Nr21, Nr24, Nr23 };
                    dec = new[] { 1, 1, 1 };
                    strS = ss.StrFormu(strF, str, val, dec, 3);
                    ss.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ",
                        " Min.[N@r21@, N@r23@, N@r24@] = ", strS, ss.Format0(Nr2, 1), " kips");
                }

                // Reverses the sine transfer, so the normal components of Nr1 and Nr2 still match.
                Nr1 = Nr2 * Mathf.Sin(Ang2 * Mathf.PI / 180) / Mathf.Sin(Ang1 * Mathf.PI / 180);
                strF = " Nr2 x sin(Ang2) / sin(Ang1) =";
                str = new[] { "Nr2", "Ang1", "Ang2" };
                val = new[] { Nr2, Ang1, Ang2 };
                dec = new[] { 1, 1, 1 };
                strS = ss.StrFormu(strF, str, val, dec, 3);
                ss.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ",
                    " N@r2@ . sin(!j!@2@) / sin(!j!@1@)  = ", strS, ss.Format0(Nr1, 1), " kips");
            }
        }
        else
        {
            // Only the chord's effective width beoi carries over from above. Nr11 to Nr24 stay 0
            // on this path.
            if (overlap1 < 2)
            {
                ss.FormStr0(ref n3, str3, " * Local Yielding of Branch due to Uneven Load Distribution * ");
                beov = 10 / (b2 / tb2) * (Fyb2 * tb2) / (Fyb1 * tb1) * b1;
                strF = " 10 / (b2 / tb2) x (Fyb2 x tb2) / (Fyb1 x tb1) x b1 =";
                str = new[] { "tb1", "Fyb1", "tb2", "Fyb2", "b1", "b2" };
                val = new[] { tb1, Fyb1, tb2, Fyb2, b1, b2 };
                dec = new[] { 3, 0, 3, 0, 2, 2 };
                strS = ss.StrFormu(strF, str, val, dec, 6);
                ss.FormStr0(ref n3, str3, " b@eov@ = ",
                    " 10 / (b@1@ / t@b2@) .(F@yb2@ .t@b2@) / (F@yb1@ .t@b1@) .b@1@ = ", strS, ss.Format0(beov, 1), " in., K2-21");
                if (beov > b1)
                {
                    beov = b1;
                    ss.FormStr0(ref n3, str3, " b@eov@ <= b@1@,  then, b@eov@ = b@1@ ");
                }

                // Only the upper limit of Ov is tested. Any Ov up to and including 0.5 takes this
                // formula, whatever the label says about its lower end.
                if (Ov <= 0.5)
                {
                    ss.FormStr0(ref n3, str3, " 25% < O@v@ <= 50% ");
                    // The wall term is scaled by Ov/0.5. Example: Ov = 0.4, d1 = 4, tb1 = 0.25
                    // gives 0.8 × 7 = 5.6, which is added to beoi and beov before the
                    // 0.95·Fyb1·tb1 factor.
                    Nr1 = 0.95f * Fyb1 * tb1 * (Ov / 0.5f * (2 * d1 - 4 * tb1) + beoi + beov);
                    strF = " 0.95 x Fyb1 x tb1 x [(Ov / 0.5) x (2 x d1 - 4 x tb1) + beoi + beov] =";
                    str = new[] { "Fyb1", "tb1", "Ov", "d1", "beov", "beoi" };
                    val = new[] { Fyb1, tb1, Ov, d1, beov, beoi };
                    dec = new[] { 0, 3, 2, 2, 2, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 6);
                    ss.FormStr0(ref n3, str3, "  for Member 1:  N@r1@ = ",
                        " !f!.F@yb1@. t@b1@ .[(O@v@/0.5).(2 d@1@ - 4 t@b1@) + b@eoi@ + b@eov@] = ", strS,
                        ss.Format0(Nr1, 1), " kips, K2-17");
                }
                else if (Ov > 0.5 && Ov < 0.8)
                {
                    // Both ends are open, so 0.5 falls to the branch above and 0.8 to the branch
                    // below.
                    ss.FormStr0(ref n3, str3, " 50% < O@v@ < 80% ");
                    Nr1 = 0.95f * Fyb1 * tb1 * (2 * d1 - 4 * tb1 + beoi + beov);
                    strF = " 0.95 x Fyb1 x tb1 x [2 x d1 - 4 x tb1 + beoi + beov] =";
                    str = new[] { "Fyb1", "tb1", "d1", "beov", "beoi" };
                    val = new[] { Fyb1, tb1, d1, beov, beoi };
                    dec = new[] { 0, 3, 2, 2, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 5);
                    ss.FormStr0(ref n3, str3, "  for Member 1:  N@r1@ = ",
                        " !f! .F@yb1@. t@b1@ .[2 d@1@ - 4 t@b1@ + b@e@ + b@eov@] = ", strS, ss.Format0(Nr1, 1), " kips, K2-18");
                }
                else
                {
                    // Takes every Ov of 0.8 or more, and also NaN, since both earlier comparisons
                    // are false for it.
                    ss.FormStr0(ref n3, str3, " O@v@ >= 80% ");
                    Nr1 = 0.95f * Fyb1 * tb1 * (2 * d1 - 4 * tb1 + b1 + beov);
                    strF = " 0.95 x Fyb1 x tb1 x [2 x d1 - 4 x tb1 + b1 + beov] =";
                    str = new[] { "Fyb1", "tb1", "b1", "beov", "d1" };
                    val = new[] { Fyb1, tb1, b1, beov, d1 };
                    dec = new[] { 0, 3, 2, 2, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 5);
                    ss.FormStr0(ref n3, str3, "  for Member 1:  N@r1@ = ",
                        " !f! .F@yb1@. t@b1@ .[2 d@1@ - 4 t@b1@ + b@1@ + b@eov@] = ", strS, ss.Format0(Nr1, 1), " kips,  K2-19");
                }
                // Scales by the ratio of branch yield forces. Example: Nr1 = 100, equal yield
                // stresses, Ab2 = 3, Ab1 = 4 gives Nr2 = 75 kips.
                Nr2 = Nr1 * (Fyb2 * Ab2) / (Fyb1 * Ab1);
                strF = " Nr1 x (Fyb2 x Ab2) / (Fyb1 x Ab1) =";
                str = new[] { "Nr1", "Ab1", "Ab2", "Fyb1", "Fyb2" };
                val = new[] { Nr1, Ab1, Ab2, Fyb1, Fyb2 };
                dec = new[] { 1, 2, 2, 0, 0 };
                strS = ss.StrFormu(strF, str, val, dec, 5);
                ss.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ",
                    " N@r1@ . (F@yb2@ . A@b2@) / (F@yb1@ . A@b1@)  = ", strS, ss.Format0(Nr2, 1), " kips");
            }
            else
            {
                ss.FormStr0(ref n3, str3, " * Local Yielding of Branch due to Uneven Load Distribution * ");
                beov = 10 / (b1 / tb1) * (Fyb1 * tb1) / (Fyb2 * tb2) * b2;
                strF = " 10 / (b1 / tb1) x (Fyb1 x tb1) / (Fyb2 x tb2) x b2 =";
                str = new[] { "tb1", "Fyb1", "tb2", "Fyb2", "b1", "b2" };
                val = new[] { tb1, Fyb1, tb2, Fyb2, b1, b2 };
                dec = new[] { 3, 0, 3, 0, 2, 2 };
                strS = ss.StrFormu(strF, str, val, dec, 6);
                ss.FormStr0(ref n3, str3, " b@eov@ = ",
                    " 10 / (b@1@ / t@b1@) .(F@yb1@ .t@b1@) / (F@yb2@ .t@b2@) .b@2@ = ", strS, ss.Format0(beov, 1), " in., K2-21");
                if (beov > b2)
                {
                    beov = b2;
                    ss.FormStr0(ref n3, str3, " b@eov@ <= b@2@,  then, b@eov@ = b@2@ ");
                }

                // The same three Ov ranges as for member 1, with the same open and closed ends.
                if (Ov <= 0.5)
                {
                    ss.FormStr0(ref n3, str3, " 25% < O@v@ <= 50% ");
                    Nr2 = 0.95f * Fyb2 * tb2 * (Ov / 0.5f * (2 * d2 - 4 * tb2) + beoi + beov);
                    strF = " 0.95 x Fyb2 x tb2 x [(Ov / 0.5) x (2 x d2 - 4 x tb2) + beoi + beov] =";
                    str = new[] { "Fyb2", "tb2", "Ov", "d2", "beov", "beoi" };
                    val = new[] { Fyb2, tb2, Ov, d2, beov, beoi };
                    dec = new[] { 0, 3, 2, 2, 2, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 6);
                    ss.FormStr0(ref n3, str3, "  for Member 2:  N@r2@ = ",
                        " !f!.F@yb2@. t@b2@ .[(O@v@/0.5).(2 d@2@ - 4 t@b2@) + b@eoi@ + b@eov@] = ", strS,
                        ss.Format0(Nr2, 1), " kips, K2-17");
                }
                else if (Ov > 0.5 && Ov < 0.8)
                {
                    ss.FormStr0(ref n3, str3, " 50% < O@v@ < 80% ");
                    Nr2 = 0.95f * Fyb2 * tb2 * (2 * d2 - 4 * tb2 + beoi + beov);
                    strF = " 0.95 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + beoi + beov] =";
                    str = new[] { "Fyb2", "tb2", "d2", "beov", "beoi" };
                    val = new[] { Fyb2, tb2, d2, beov, beoi };
                    dec = new[] { 2, 3, 2, 2, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 5);
                    ss.FormStr0(ref n3, str3, "  for Member 2:  N@r2@ = ",
                        " !f! .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@e@ + b@eov@] = ", strS, ss.Format0(Nr2, 1), " kips, K2-18");
                }
                else
                {
                    ss.FormStr0(ref n3, str3, " O@v@ >= 80% ");
                    Nr2 = 0.95f * Fyb2 * tb2 * (2 * d2 - 4 * tb2 + b2 + beov);
                    strF = " 0.95 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + beov] =";
                    str = new[] { "Fyb2", "tb2", "b2", "beov", "d2" };
                    val = new[] { Fyb2, tb2, b2, beov, d2 };
                    dec = new[] { 0, 3, 2, 2, 2 };
                    strS = ss.StrFormu(strF, str, val, dec, 5);
                    ss.FormStr0(ref n3, str3, "  for Member 2:  N@r2@ = ",
                        " !f! .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@eov@] = ", strS, ss.Format0(Nr2, 1), " kips,  K2-19");
                }
                Nr1 = Nr2 * (Fyb1 * Ab1) / (Fyb2 * Ab2);
                strF = " Nr2 x (Fyb1 x Ab1) / (Fyb2 x Ab2) =";
                str = new[] { "Nr2", "Ab1", "Ab2", "Fyb1", "Fyb2" };
                val = new[] { Nr2, Ab1, Ab2, Fyb1, Fyb2 };
                dec = new[] { 1, 2, 2, 0, 0 };
                strS = ss.StrFormu(strF, str, val, dec, 5);
                ss.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ",
                    " N@r2@ . (F@yb1@ . A@b1@) / (F@yb2@ . A@b2@)  = ", strS, ss.Format0(Nr1, 1), " kips");
            }
        }

        // With float division, an Nr1 of zero gives infinity, which then wins the comparison
        // below. Zero over zero gives NaN, which fails the comparison and leaves Res1 unchanged.
        R1 = Mathf.Abs(Nub1) / Nr1;
        strF = "|Nub1| / Nr1 =";
        str = new[] { "Nub1", "Nr1" };
        val = new[] { Nub1, Nr1 };
        dec = new[] { 0, 0 };
        strS = ss.StrFormu(strF, str, val, dec, 2);
        ss.FormStr0(ref n3, str3, " |N@ub1@| / N@r1@ = ", strS, ss.Format0(R1, 2));
        // Res1 is a shared field that is only ever raised here. It keeps the largest ratio seen
        // across both branches and across every call.
        if (R1 > Res1) Res1 = R1;
        // Same check for member 2, folded into the same running maximum.
        R1 = Mathf.Abs(Nub2) / Nr2;
        strF = "|Nub2| / Nr2 =";
        str = new[] { "Nub2", "Nr2" };
        val = new[] { Nub2, Nr2 };
        dec = new[] { 0, 0 };
        strS = ss.StrFormu(strF, str, val, dec, 2);
        ss.FormStr0(ref n3, str3, " |N@ub2@| / N@r2@ = ", strS, ss.Format0(R1, 2));
        if (R1 > Res1) Res1 = R1;
    }
}
