/*
 * Builds step-by-step design-check reports for end-plate connections. One method finds the minimum
 * end-plate thickness under bolt tension and compares it with the supplied thickness. The other
 * checks a beam with a top cope for flexural rupture and for web buckling of the coped section.
 * Each step renders its formula with substituted values through StrFormu, then appends the result
 * to the shared report fields n3 and str3 through FormStr0, so report lines appear in the order
 * the calls run. The optLRFD flag switches every resistance between a resistance-factor form and a
 * safety-factor form. Only the cope check feeds its unity ratios into the shared Res1.
 */
using UnityEngine;

public partial class EndPL : MonoBehaviour
{
    /// <summary>
    /// Appends the column-flange thickness check to the report and ends with an OK or No line; it
    /// returns nothing and never touches Res1. Lengths are in inches, forces in kips and stresses
    /// in ksi, as the printed units show.
    /// </summary>
    void USColumnFlange(float g, float w1, float d0, float b1, float Pu, int n, float s, float Fub, float Fu, float t1, bool optLRFD) {
        // Looks up the Commons component on the object named "Main Camera" at every call, so that
        // object must exist when this runs.
        Commons Common = GameObject.Find("Main Camera").GetComponent<Commons>();

        Common.FormStr0(ref n3, str3, "-");
        Common.FormStr0(ref n3, str3, " # Check Column Flange #  ");
        // Half the difference between g and w1; for example g = 5.5 and w1 = 0.5 give z = 2.5.
        float z = (g - w1) / 2;
        string str = " (g - w1) / 2 =";
        string[] str1 = { "g", "w1" };
        float[] inp = { g, w1 };
        int[] d1 = { 2, 3 };
        // The last argument equals the number of names and values passed, and each entry of d1
        // pairs with the value at the same index.
        string str2 = Common.StrFormu(str, str1, inp, d1, 2);
        Common.FormStr0(ref n3, str3, " z =", " (g - w@1@) / 2 = ", str2, Common.Format0(z, 2), " in.");
        // Subtracts half of d0 from z; with z = 2.5 and d0 = 0.75, z1 = 2.125. This z1 later
        // scales both Beta and the thickness formula.
        float z1 = z - d0 / 2;
        str = " z - d0 / 2 =";
        string[] str1_ = { "z", "d0" };
        float[] inp_ = { z, d0 };
        int[] d1_ = { 2, 3 };
        string str2_ = Common.StrFormu(str, str1_, inp_, d1_, 2);
        Common.FormStr0(ref n3, str3, " z@1@ = ", " z - d@0@ / 2 = ", str2_, Common.Format0(z1, 2), " in.");
        // Takes the smaller of the edge distance and 1.25 z; with b1 = 9, g = 5.5 and z = 2.5, (9
        // - 5.5)/2 = 1.75 is below 3.125, so a = 1.75.
        float z2 = (b1 - g) / 2;
        if (z2 > 1.25f * z)
        {
            z2 = 1.25f * z;
        }
        str = "  Min. [ (b1 - g)/2,  1.25 x z] =";
        string[] str2_1 = { "b1", "z", "g" };
        float[] inp_1 = { b1, z, g };
        int[] d1_1 = { 2, 2, 2 };
        string str2_2 = Common.StrFormu(str, str2_1, inp_1, d1_1, 3);
        Common.FormStr0(ref n3, str3, " a = ", " Min. [ (b@1@ - g)/2,  1.25 z] = ", str2_2, Common.Format0(z2, 2), " in.");
        float z3 = z2 + d0 / 2;
        str = "  a + d0 / 2 =";
        string[] str2_3 = { "a", "d0" };
        float[] inp_2 = { z2, d0 };
        int[] d1_2 = { 2, 3 };
        string str2_4 = Common.StrFormu(str, str2_3, inp_2, d1_2, 2);
        Common.FormStr0(ref n3, str3, " a@1@ = ", " a + d@0@ / 2 = ", str2_4, Common.Format0(z3, 2), " in.");

        // Adds 0.06 in. to d0, printed as 1/16; with d0 = 0.75 the value is 0.81.
        float z4 = d0 + 0.06f;
        Common.FormStr0(ref n3, str3, " d@h@ = ", " d@0@ + 1/16 = ", Common.Format0(z4, 2), " in.");
        // Pu is divided by n first, and then by 2, with n widened from int to float; for example
        // Pu = 48 and n = 4 give 6 kips per bolt.
        float z5 = Pu / n / 2;
        str = "  Pu / (2 x n) =";
        string[] str3_ = { "Pu", "n" };
        float[] inp_3 = { Pu, n };
        int[] d1_3 = { 1, 0 };
        string str2_5 = Common.StrFormu(str, str3_, inp_3, d1_3, 2);
        if (optLRFD)
        {
            Common.FormStr0(ref n3, str3, " Required tensile load per bolt:  P@rb@ = ", " P@u@ / (2 n) = ", str2_5, Common.Format0(z5, 1), " kips");
        }
        else
        {
            Common.FormStr0(ref n3, str3, " Required tensile load per bolt:  P@rb@ = ", " P@a@ / (2 n) = ", str2_5, Common.Format0(z5, 1), " kips");
        }
        // Fa is the net fraction of the spacing s left after the hole; with dh = 0.81 and s = 3,
        // Fa = 0.73.
        float Fa = 1 - z4 / s;
        str = " 1 - dh / s =";
        string[] str1_3 = { "dh", "s" };
        float[] inp_4 = { z4, s };
        int[] d1_4 = { 3, 2 };
        string str2_6 = Common.StrFormu(str, str1_3, inp_4, d1_4, 2);
        Common.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / s = ", str2_6, Common.Format0(Fa, 2));
        // With Fub = 120, Fnt = 90.
        float Fnt = 0.75f * Fub;
        str = "  0.75 x Fub =";
        string[] str4 = { "Fub" };
        float[] inp_5 = { Fub };
        int[] d1_5 = { 0 };
        string str2_7 = Common.StrFormu(str, str4, inp_5, d1_5, 1);
        Common.FormStr0(ref n3, str3, "  Nominal tensile stress of one bolt:  F@nt@ = ", " 0.75 F@ub@ = ", str2_7, Common.Format0(Fnt, 1), " ksi ");
        float z6;
        if (optLRFD)
        {
            // The LRFD branch multiplies by 0.9, while the ASD branch divides by 1.67; with Fnt =
            // 90 and d0 = 0.75, LRFD gives about 35.8 kips.
            z6 = 0.9f * Fnt * 3.1415927f * Pow0(d0, 2f) / 4;
            str = "  0.9 x Fnt x 3.14 x d0^2^ / 4 =";
            string[] str5 = { "Fnt", "d0" };
            float[] inp_6 = { Fnt, d0 };
            int[] d1_6 = { 0, 3 };
            string str2_8 = Common.StrFormu(str, str5, inp_6, d1_6, 2);
            Common.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " !f!. F@nt@. !p!. d@0@^2^ / 4 = ", str2_8, Common.Format0(z6, 1), " kips, *J3-1* ");
        }
        else
        {
            z6 = Fnt * 3.1415927f * Pow0(d0, 2f) / 4 / 1.67f;
            str = " Fnt x 3.14 x d0^2^ / (4 x 1.67) =";
            string[] str5 = { "Fnt", "d0" };
            float[] inp_6 = { Fnt, d0 };
            int[] d1_6 = { 0, 3 };
            string str2_8 = Common.StrFormu(str, str5, inp_6, d1_6, 2);
            Common.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " F@nt@. !p!. d@0@^2^ / (4 &Omega;) = ", str2_8, Common.Format0(z6, 1), " kips, *J3-1* ");
        }
        // Compares bolt capacity z6 with demand z5, scaled by a1/z1. With a1 = z1 = 2.125, z6 =
        // 35.8 and z5 = 6, Beta is about 4.96, so Alfa1 becomes 1.
        float Beta = z3 / z1 * (z6 / z5 - 1);
        str = " (a1 / z1) x (Tcb / Prb - 1) =";
        string[] strz5_ = { "Tcb", "Prb", "a1", "z1" };
        float[] inpz5_ = { z6, z5, z3, z1 };
        int[] d1z5_ = { 1, 1, 2, 2 };
        string str2z5_ = Common.StrFormu(str, strz5_, inpz5_, d1z5_, 4);
        Common.FormStr0(ref n3, str3, " !b! = ", " (a@1@ / z@1@) . (B / P@rb@ - 1) = ", str2z5_, Common.Format0(Beta, 2));
        float Alfa1;
        // When Beta is 1 or more, Alfa1 is set to 1 without evaluating the ratio. Otherwise the
        // ratio is computed and capped at 1.
        if (Beta >= 1)
        {
            Common.FormStr0(ref n3, str3, " !b! &ge; 1.0 ");
            Alfa1 = 1;
            Common.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
        }
        else
        {
            Common.FormStr0(ref n3, str3, " !b! &lt; 1.0 ");
            // With Fa = 0.73, Beta = 0.3 gives about 0.59, which is kept. Beta = 0.5 gives about
            // 1.37, which the next test replaces with 1.
            float Alfa_1 = Beta / Fa / (1 - Beta);
            str = " Beta / [ Fa x (1 - Beta)] =";
            string[] strz5_1 = { "Beta", "Fa" };
            float[] inpz5_1 = { Beta, Fa };
            int[] d1z5_1 = { 2, 2 };
            string str2z5_1 = Common.StrFormu(str, strz5_1, inpz5_1, d1z5_1, 2);
            Common.FormStr0(ref n3, str3, " !b! / [ !j! .(1 - !b!)] = ", str2z5_1, Common.Format0(Alfa_1, 2));
            if (Alfa_1 < 1)
            {
                Alfa1 = Alfa_1;
                Common.FormStr0(ref n3, str3, " !a!@1@ = ", Common.Format0(Alfa_1, 2));
            }
            else
            {
                Alfa1 = 1;
                Common.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
            }
        }

        float tp_min;
        if (optLRFD)
        {
            // Raises the ratio to 0.5, matching the ^0.5^ in the printed formula. With z5 = 6, z1
            // = 2.125, s = 3, Fu = 65, Fa = 0.73 and Alfa1 = 1, 51 / 303.6 gives about 0.41 in.
            tp_min = Pow0(4 * z5 * z1 / (0.9f * s * Fu * (1 + Fa * Alfa1)), 0.5f);
            str = " {4 x Prb x z1 / [0.9 x s x Fu x (1 + Fa x Alfa1)]}^0.5^ =";
            string[] str6 = { "Fu", "Prb", "z1", "Fa", "Alfa1", "s" };
            float[] inp_7 = { Fu, z5, z1, Fa, Alfa1, s };
            int[] d1_7 = { 0, 1, 3, 2, 2, 2 };
            string str2_9 = Common.StrFormu(str, str6, inp_7, d1_7, 6);
            Common.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@1@] = ", " {4 P@rb@ . z@1@ / [!f!. s . F@u@ .(1 + !j! . !a!@1@)]}^0.5^ = ", str2_9, Common.Format0(tp_min, 3), " in. ");
        }
        else
        {
            // The 6.68 is 4 times the 1.67 safety factor, so the ASD form differs from the LRFD
            // one only by dropping 0.9 and folding in 1.67.
            tp_min = Pow0(6.68f * z5 * z1 / (s * Fu * (1 + Fa * Alfa1)), 0.5f);
            str = " {4 x 1.67 x Prb x z1 / [s x Fu x (1 + Fa x Alfa1)]}^0.5^ =";
            string[] str6 = { "Fu", "Prb", "z1", "Fa", "Alfa1", "s" };
            float[] inp_7 = { Fu, z5, z1, Fa, Alfa1, s };
            int[] d1_7 = { 0, 1, 3, 2, 2, 2 };
            string str2_9 = Common.StrFormu(str, str6, inp_7, d1_7, 6);
            Common.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@1@] = ", " {4 &Omega; .P@rb@ . z@1@ / [s . F@u@ .(1 + !j! . !a!@1@)]}^0.5^ = ", str2_9, Common.Format0(tp_min, 3), " in. ");
        }
        // A required thickness exactly equal to t1 still reports OK.
        if (tp_min <= t1)
        {
            Common.FormStr0(ref n3, str3, "    [t@1@] &le; t@1@ ,  <b>OK</b> ");
        }
        else
        {
            Common.FormStr0(ref n3, str3, "    [t@1@] &gt; t@1@ ,  <b>No</b> ");
        }
    }

    /// <summary>
    /// Appends two checks for a beam with a top cope and no bottom cope: flexural rupture, then web
    /// buckling with the critical stress capped at Fy. Each check produces a unity ratio that may
    /// raise Res1.
    /// </summary>
    void USTopCope(float Lc1, float dc1, float d2, float t2, float w2, float b2, float Vuy, float Fu, float Fy, bool optLRFD) {
        Commons Common = GameObject.Find("Main Camera").GetComponent<Commons>();
        Common.FormStr0(ref n3, str3, "-");
        Common.FormStr0(ref n3, str3, " #Beam With Top Cope Web Buckling Unity Check (No Bottom Cope):  AISC 14th Edition, P9-7  #");

        // The cope length Lc1 is used as the moment arm c and as the length in the buckling
        // factors.
        float c = Lc1;
        Common.FormStr0(ref n3, str3, " Unsupported length if coped web: c = L@c1@ = ", Common.Format0(c, 2), " in.");
        // Depth of web that remains below the cope, excluding the bottom flange thickness t2.
        float h2 = d2 - dc1 - t2;

        string str = "  d2 - dc1 - t2 =";
        string[] strh2 = { "dc1", "d2", "t2" };
        float[] inph2 = { dc1, d2, t2 };
        int[] d1h2 = { 2, 2, 3 };
        string str2h2 = Common.StrFormu(str, strh2, inph2, d1h2, 3);
        Common.FormStr0(ref n3, str3, " Length of the web:  h@2@ = ", " d@2@ - d@c1@ - t@2@ = ", str2h2, Common.Format0(h2, 2), " in.");

        // The remaining section is treated as a web rectangle plus a bottom-flange rectangle. Aw,
        // Af and their sum Ag feed the neutral-axis position.
        float Aw = h2 * w2;
        str = "  h2 x w2 =";
        string[] strAw = { "h2", "w2" };
        float[] inpAw = { h2, w2 };
        int[] d1Aw = { 2, 3 };
        string str2Aw = Common.StrFormu(str, strAw, inpAw, d1Aw, 2);
        Common.FormStr0(ref n3, str3, " Web area:  A@w@ = ", " h@2@ . w@2@ = ", str2Aw, Common.Format0(Aw, 2), " in.^2^");

        float Af = b2 * t2;
        str = "  b2 x t2 =";
        string[] strAf = { "b2", "t2" };
        float[] inpAf = { b2, t2 };
        int[] d1Af = { 2, 3 };
        string str2Af = Common.StrFormu(str, strAf, inpAf, d1Af, 2);
        Common.FormStr0(ref n3, str3, " Flange area:  A@f@ = ", " b@2@ . t@2@ = ", str2Af, Common.Format0(Af, 2), " in.^2^");

        float Ag = Aw + Af;
        str = "  Aw + Af =";
        string[] strAg = { "Aw", "Af" };
        float[] inpAg = { Aw, Af };
        int[] d1Ag = { 2, 2 };
        string str2Ag = Common.StrFormu(str, strAg, inpAg, d1Ag, 2);
        Common.FormStr0(ref n3, str3, " Total area:  A@g@ = ", " A@w@ + A@f@ = ", str2Ag, Common.Format0(Ag, 2), " in.^2^");

        // Takes area-weighted centroids measured down from the cope. The web centroid is at h2/2
        // and the flange centroid is at h2 + t2/2, so h1 is the distance from the cut edge to the
        // neutral axis.
        float h1 = (Aw * h2 / 2 + Af * (h2 + t2 / 2)) / Ag;
        str = " [Aw x h2 / 2 + Af x (h2 + t2 / 2)] / Ag =";
        string[] strh1 = { "Aw", "Af", "Ag", "h2", "t2" };
        float[] inph1 = { Aw, Af, Ag, h2, t2 };
        int[] d1h1 = { 2, 2, 2, 2, 3 };
        string str2h1 = Common.StrFormu(str, strh1, inph1, d1h1, 5);
        Common.FormStr0(ref n3, str3, " Neutral axis from the top:  h@1@ = ", " [A@w@ . h@2@ / 2 + A@f@ . (h@2@ + t@2@ / 2)] / A@g@ = ", str2h1, Common.Format0(h1, 2), " in.");

        // Sums the web's two parts about the neutral axis, the flange's own term, and the flange's
        // parallel-axis term. Dividing by h1 gives the modulus at the coped edge.
        float Sx = (w2 * Pow0(h1, 3f) / 3 + w2 * Pow0(h2 - h1, 3f) / 3 + b2 * Pow0(t2, 3f) / 12 + Af * Pow0(h2 - h1 + t2 / 2, 2f)) / h1;
        str = " [w2 x h1^3^ / 3 + w2 x (h2 - h1)^3^ / 3 + b2 x t2^3^ / 12 + Af x (h2 - h1 + t2 / 2)^2^] / h1 =";
        string[] strSx = { "w2", "h1", "h2", "b2", "t2", "Af" };
        float[] inpSx = { w2, h1, h2, b2, t2, Af };
        int[] d1Sx = { 3, 2, 2, 2, 3, 2 };
        string str2Sx = Common.StrFormu(str, strSx, inpSx, d1Sx, 6);
        Common.FormStr0(ref n3, str3, " S@x@ = ", " [w@2@ . h@1@^3^ / 3 + w@2@ . (h@2@ - h@1@)^3^ / 3 + b@2@ . t@2@^3^ / 12 + A@f@ . (h@2@ - h@1@ + t@2@ / 2)^2^]/ h@1@ = ", str2Sx, Common.Format0(Sx, 2), " in.^4^");

        // The moment is shear times cope length; the same product serves both design methods, and
        // only the printed symbol changes.
        float Mr = Vuy * c;
        str = " Vuy x c  =";
        string[] strMr = { "Vuy", "c" };
        float[] inpMr = { Vuy, c };
        int[] d1Mr = { 1, 2 };
        string str2Mr = Common.StrFormu(str, strMr, inpMr, d1Mr, 2);
        if (optLRFD)
        {
            Common.FormStr0(ref n3, str3, " M@r@ = ", " V@uy@ . c = ", str2Mr, Common.Format0(Mr, 1), " kips-in.");
        }
        else
        {
            Common.FormStr0(ref n3, str3, " M@r@ = ", " V@ay@ . c = ", str2Mr, Common.Format0(Mr, 1), " kips-in.");
        }
        Common.FormStr0(ref n3, str3, "-");
        Common.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");

        // The rupture capacity uses Fu, while the buckling check further down uses Fcr.
        float Mn_rupture = Fu * Sx;
        str = " Fu x Sx =";
        string[] str1 = { "Fu", "Sx" };
        float[] inp = { Fu, Sx };
        int[] d1 = { 0, 2 };
        string str2 = Common.StrFormu(str, str1, inp, d1, 2);
        Common.FormStr0(ref n3, str3, " M@n@ =", " F@u@ . S@x@ = ", str2, Common.Format0(Mn_rupture, 1), " kips-in.");

        float Res;
        if (optLRFD)
        {
            // LRFD divides by 0.75 Mn, while the ASD branch multiplies Mr by 2 before dividing.
            Res = Mr / (0.75f * Mn_rupture);
            str = "  Mr / (0.75 x Mn) =";
            string[] strMr_Mn = { "Mr", "Mn" };
            float[] inpMr_Mn = { Mr, Mn_rupture };
            int[] d1Mr_Mn = { 1, 1 };
            string str2Mr_Mn = Common.StrFormu(str, strMr_Mn, inpMr_Mn, d1Mr_Mn, 2);
            Common.FormStr0(ref n3, str3, " M@r@ / (!f!. M@n@) = ", str2Mr_Mn, Common.Format0(Res, 2));
        }
        else
        {
            Res = 2 * Mr / Mn_rupture;
            str = "  2 x Mr / Mn =";
            string[] strMr_Mn = { "Mr", "Mn" };
            float[] inpMr_Mn = { Mr, Mn_rupture };
            int[] d1Mr_Mn = { 1, 1 };
            string str2Mr_Mn = Common.StrFormu(str, strMr_Mn, inpMr_Mn, d1Mr_Mn, 2);
            Common.FormStr0(ref n3, str3, " &Omega; . M@r@ / M@n@ = ", str2Mr_Mn, Common.Format0(Res, 2));
        }
        // Res1 is only ever raised here, so it keeps the largest ratio among the checks that
        // update it.
        if (Res > Res1)
        {
            Res1 = Res;
        }

        Common.FormStr0(ref n3, str3, "-");
        Common.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");
        // The web height here includes the bottom flange, unlike h2, and it is used only in k and
        // Fcr.
        float h0 = d2 - dc1;
        str = "  d2 - dc1 =";
        string[] strh0 = { "dc1", "d2" };
        float[] inph0 = { dc1, d2 };
        int[] d1h0 = { 2, 2 };
        string str2h0 = Common.StrFormu(str, strh0, inph0, d1h0, 2);
        Common.FormStr0(ref n3, str3, " Height of the web:  h@0@ = ", " d@2@ - d@c1@ = ", str2h0, Common.Format0(h0, 2), " in.");

        float f;
        // For example, c = 4 and d2 = 16 give c/d2 = 0.25, so f = 0.5. A ratio above 1 switches to
        // 1 + c/d2.
        if (c / d2 <= 1)
        {
            f = 2 * c / d2;
            str = " 2 x c / d2 =";
            string[] strf = { "c", "d2" };
            float[] inpf = { c, d2 };
            int[] d1f = { 2, 2 };
            string str2f = Common.StrFormu(str, strf, inpf, d1f, 2);
            Common.FormStr0(ref n3, str3, "  c / d@2@ &le; 1:     f = ", " 2 c / d@2@ = ", str2f, Common.Format0(f, 2));
        }
        else
        {
            f = 1 + c / d2;
            str = " 1 + c / d2 =";
            string[] strf = { "c", "d2" };
            float[] inpf = { c, d2 };
            int[] d1f = { 2, 2 };
            string str2f = Common.StrFormu(str, strf, inpf, d1f, 2);
            Common.FormStr0(ref n3, str3, "  c / d@2@ &gt; 1:     f = ", " 1 + c / d@2@ = ", str2f, Common.Format0(f, 2));
        }
        float k;
        // With h0 = 14.5 and c = 4, c/h0 is about 0.28, so k = 2.2 × 3.625^1.65, which is about
        // 18.4.
        if (c / h0 <= 1)
        {
            k = 2.2f * Pow0(h0 / c, 1.65f);
            str = " 2.2 x (h0 / c)^1.65^ =";
            string[] strk = { "c", "h0" };
            float[] inpk = { c, h0 };
            int[] d1k = { 2, 2 };
            string str2k = Common.StrFormu(str, strk, inpk, d1k, 2);
            Common.FormStr0(ref n3, str3, " c / h@0@ &le; 1:    k = ", " 2.2(h@0@ / c)^1.65^ = ", str2k, Common.Format0(k, 2));
        }
        else
        {
            k = 2.2f * h0 / c;
            str = " 2.2 x h0 / c =";
            string[] strk = { "c", "h0" };
            float[] inpk = { c, h0 };
            int[] d1k = { 2, 2 };
            string str2k = Common.StrFormu(str, strk, inpk, d1k, 2);
            Common.FormStr0(ref n3, str3, " c / h@0@ &gt; 1:    k = ", " 2.2 h@0@ / c = ", str2k, Common.Format0(k, 2));
        }

        // With w2 = 0.3, h0 = 14.5, f = 0.5 and k = 18.4, Fcr is about 103 ksi, which the next
        // test caps at Fy.
        float Fcr = 26210f * Pow0(w2 / h0, 2f) * f * k;
        str = "  26,210 x (w2 / h0)^2^ x f x k =";
        string[] strFcr = { "w2", "k", "h0", "f" };
        float[] inpFcr = { w2, k, h0, f };
        int[] d1Fcr = { 3, 2, 2, 2 };
        string str2Fcr = Common.StrFormu(str, strFcr, inpFcr, d1Fcr, 4);
        Common.FormStr0(ref n3, str3, " F@cr@ =", " 26,210 (w@2@ / h@0@)^2^ . f . k = ", str2Fcr, Common.Format0(Fcr, 1), " ksi");
        // The cap replaces Fcr before Mn is recomputed, so the capped value drives the buckling
        // ratio.
        if (Fcr > Fy)
        {
            Fcr = Fy;
            Common.FormStr0(ref n3, str3, " F@cr@ &gt; F@y@, F@cr@ = F@y@ = ", Common.Format0(Fy, 0), " ksi");
        }
        // Mn_rupture is overwritten here, so the rupture capacity is no longer available after
        // this line.
        Mn_rupture = Fcr * Sx;
        str = " Fcr x Sx =";
        string[] str1_mcr = { "Fcr", "Sx" };
        float[] inp_mcr = { Fcr, Sx };
        int[] d1_mcr = { 1, 2 };
        string str2_mcr = Common.StrFormu(str, str1_mcr, inp_mcr, d1_mcr, 2);
        Common.FormStr0(ref n3, str3, " M@n@ =", " F@cr@ . S@x@ = ", str2_mcr, Common.Format0(Mn_rupture, 1), " kips-in.");

        // The buckling ratio uses 0.9 for LRFD, while the ASD branch uses 1.67, both with the
        // updated Mn.
        if (optLRFD)
        {
            Res = Mr / (0.9f * Mn_rupture);
            str = "  Mr / (0.9 x Mn) =";
            string[] strMr_Mn = { "Mr", "Mn" };
            float[] inpMr_Mn = { Mr, Mn_rupture };
            int[] d1Mr_Mn = { 1, 1 };
            string str2Mr_Mn = Common.StrFormu(str, strMr_Mn, inpMr_Mn, d1Mr_Mn, 2);
            Common.FormStr0(ref n3, str3, " M@r@ / (!f!. M@n@) = ", str2Mr_Mn, Common.Format0(Res, 2));
        }
        else
        {
            Res = 1.67f * Mr / Mn_rupture;
            str = " 1.67 x Mr / Mn =";
            string[] strMr_Mn = { "Mr", "Mn" };
            float[] inpMr_Mn = { Mr, Mn_rupture };
            int[] d1Mr_Mn = { 1, 1 };
            string str2Mr_Mn = Common.StrFormu(str, strMr_Mn, inpMr_Mn, d1Mr_Mn, 2);
            Common.FormStr0(ref n3, str3, " &Omega; . M@r@ / M@n@ = ", str2Mr_Mn, Common.Format0(Res, 2));
        }
        // The buckling ratio is merged into Res1 in the same way as the rupture ratio, so Res1
        // ends with the larger of the two if it began lower.
        if (Res > Res1)
        {
            Res1 = Res;
        }
    }
}
