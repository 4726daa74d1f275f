/*
 * Checks the web of a beam coped only at the top, treating the remaining web and bottom flange as
 * a tee. It first finds the unsupported length c, the tee's areas, neutral axis, section modulus
 * Sx and the required moment Mr = Vuy·c. It then compares Mr with two capacities, Fu·Sx and a
 * buckling stress Fcr times Sx. Each step is written as a report line through the Commons object
 * on the main camera, with n3 passed by ref on every call. Each ratio raises the shared field Res1
 * when it is larger.
 */
using UnityEngine;

public partial class ClipAngle : MonoBehaviour {
    void TopCope2(bool optLRFD, float Lc1, float g2, float hb0, int bw1, float d2, float t2, float dc1, float w2, float b2, float Vuy, float Fu, float Fy) {
        float a, b, c, d, e, f, g, i, j, k, n, p, s, t;
        Commons h = GameObject.Find("Main Camera").GetComponent<Commons>();

        h.FormStr0(ref n3, str3, "-");
        h.FormStr0(ref n3, str3, "  # Web Buckling Unity Check (Beam With Top Cope without Bottom Cope):  AISC 14th Edition P9-7  #");
        // When bw1 is 1, c is Lc1 - g2 with no absolute value, so it keeps whatever sign that
        // difference has. Any other bw1 takes |Lc1 - hb0|.
        if (bw1 == 1) {
            a = Lc1 - g2;
            string w5 = "  Lc1 - g2 =";
            string[] s5 = { "Lc1", "g2" };
            float[] r5 = { Lc1, g2 };
            int[] q5 = { 2, 2 };
            string t5 = h.StrFormu(w5, s5, r5, q5, 2);
            h.FormStr0(ref n3, str3, "   Unsupported length if coped web: c = ", " L@c1@ - g@2@ = ", h.Format0(a, 2), " in.");
        } else {
            a = Mathf.Abs(Lc1 - hb0);
            string w6 = "  |Lc1 - hb0| =";
            string[] s6 = { "Lc1", "hb0" };
            float[] r6 = { Lc1, hb0 };
            int[] q6 = { 2, 2 };
            string t6 = h.StrFormu(w6, s6, r6, q6, 2);
            h.FormStr0(ref n3, str3, " Unsupported length if coped web: c = ", " |L@c1@ - h@b0@| = ", h.Format0(a, 2), " in.");
        }
        // h2 is the web depth left below the cope, without the bottom flange thickness; flange and
        // web areas are kept apart so the tee centroid can be found.
        i = d2 - dc1 - t2;
        string w7 = "  d2 - dc1 - t2 =";
        string[] s7 = { "dc1", "d2", "t2" };
        float[] r7 = { dc1, d2, t2 };
        int[] q7 = { 2, 2, 3 };
        string t7 = h.StrFormu(w7, s7, r7, q7, 3);
        h.FormStr0(ref n3, str3, " Length of the web:  h@2@ = ", " d@2@ - d@c1@ - t@2@ = ", t7, h.Format0(i, 2), " in.");
        b = i * w2;
        string w8 = "  h2 x w2 =";
        string[] s8 = { "h2", "w2" };
        float[] r8 = { i, w2 };
        int[] q8 = { 2, 3 };
        string t8 = h.StrFormu(w8, s8, r8, q8, 2);
        h.FormStr0(ref n3, str3, "    Web area:  A@w@ = ", " h@2@ . w@2@ = ", t8, h.Format0(b, 2), " in.^2^");
        // Af is the bottom flange only; the top flange was removed by the cope and gets no area
        // here.
        c = b2 * t2;
        string w9 = "  b2 x t2 =";
        string[] s9 = { "b2", "t2" };
        float[] r9 = { b2, t2 };
        int[] q9 = { 2, 3 };
        string t9 = h.StrFormu(w9, s9, r9, q9, 2);
        h.FormStr0(ref n3, str3, "    Flange area:  A@f@ = ", " b@2@ . t@2@ = ", t9, h.Format0(c, 2), " in.^2^");
        d = b + c;
        string w10 = "  Aw + Af =";
        string[] s10 = { "Aw", "Af" };
        float[] r10 = { b, c };
        int[] q10 = { 2, 2 };
        string t10 = h.StrFormu(w10, s10, r10, q10, 2);
        h.FormStr0(ref n3, str3, "    Total area:  A@g@ = ", " A@w@ + A@f@ = ", t10, h.Format0(d, 2), " in.^2^");
        // The neutral axis is measured down from the cope edge by area-weighted centroids. For
        // example h2 = 10, w2 = 0.3, b2 = 6, t2 = 0.5 give Aw = 3, Af = 3, Ag = 6 and h1 = (15 +
        // 30.75) / 6 = 7.625.
        e = (b * i / 2 + c * (i + t2 / 2)) / d;
        string w11 = " [Aw x h2 / 2 + Af x (h2 + t2 / 2)] / Ag =";
        string[] s11 = { "Aw", "Af", "Ag", "h2", "t2" };
        float[] r11 = { b, c, d, i, t2 };
        int[] q11 = { 2, 2, 2, 2, 3 };
        string t11 = h.StrFormu(w11, s11, r11, q11, 5);
        h.FormStr0(ref n3, str3, " Neutral axis from the top:  h@1@ = ", " [A@w@ . h@2@ / 2 + A@f@ . (h@2@ + t@2@ / 2)] / A@g@ = ", t11, h.Format0(e, 2), " in.");
        // The web's two parts above and below the axis contribute w2·y³/3 each, plus the flange's
        // own inertia and its parallel-axis term. Dividing by h1 gives Sx for the top fiber at the
        // cope.
        n = (w2 * Pow0(e, 3) / 3 + w2 * Pow0(i - e, 3) / 3 + b2 * Pow0(t2, 3) / 12 + c * Pow0(i - e + t2 / 2, 2)) / e;
        string w12 = " [w2 x h1^3^ / 3 + w2 x (h2 - h1)^3^ / 3 + b2 x t2^3^ / 12 + Af x (h2 - h1 + t2 / 2)^2^] / h1 =";
        string[] s12 = { "w2", "h1", "h2", "b2", "t2", "Af" };
        float[] r12 = { w2, e, i, b2, t2, c };
        int[] q12 = { 3, 2, 2, 2, 3, 2 };
        string t12 = h.StrFormu(w12, s12, r12, q12, 6);
        h.FormStr0(ref n3, str3, " S@x@ = ", " [w@2@ . h@1@^3^ / 3 + w@2@ . (h@2@ - h@1@)^3^ / 3 + b@2@ . t@2@^3^ / 12 + A@f@ . (h@2@ - h@1@ + t@2@ / 2)^2^]/ h@1@ = ", t12, h.Format0(n, 2), " in.^4^");
        // Mr is the reaction times the cope length. The same value serves both LRFD and ASD; only
        // the printed symbol changes.
        p = Vuy * a;
        string w13 = " Vuy x c  =";
        string[] s13 = { "Vuy", "c" };
        float[] r13 = { Vuy, a };
        int[] q13 = { 1, 2 };
        string t13 = h.StrFormu(w13, s13, r13, q13, 2);
        if (optLRFD) {
            h.FormStr0(ref n3, str3, " M@r@ = ", " V@uy@ . c = ", t13, h.Format0(p, 1), " kips-in.");
        } else {
            h.FormStr0(ref n3, str3, " M@r@ = ", " V@ay@ . c = ", t13, h.Format0(p, 1), " kips-in.");
        }
        h.FormStr0(ref n3, str3, "-");
        
        h.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");
        // The rupture capacity reuses Sx from the tee, so both checks share the same section
        // property.
        s = Fu * n;
        string w14 = " Fu x Sx =";
        string[] s14 = { "Fu", "Sx" };
        float[] r14 = { Fu, n };
        int[] q14 = { 0, 2 };
        string t14 = h.StrFormu(w14, s14, r14, q14, 2);
        h.FormStr0(ref n3, str3, " M@n@ =", " F@u@ . S@x@ = ", t14, h.Format0(s, 1), " kips-in.");
        if (optLRFD) {
            // LRFD applies 0.75 to Mn, printed as φ; ASD uses a factor of 2, printed as Ω.
            k = p / (0.75f * s);
            string w15 = "  Mr / (0.75 x Mn) =";
            string[] s15 = { "Mr", "Mn" };
            float[] r15 = { p, s };
            int[] q15 = { 1, 1 };
            string t15 = h.StrFormu(w15, s15, r15, q15, 2);
            h.FormStr0(ref n3, str3, " M@r@ / (!f!. M@n@) = ", t15, h.Format0(k, 2));
        } else {
            k = 2 * p / s;
            string w16 = "  2 x Mr / Mn =";
            string[] s16 = { "Mr", "Mn" };
            float[] r16 = { p, s };
            int[] q16 = { 1, 1 };
            string t16 = h.StrFormu(w16, s16, r16, q16, 2);
            h.FormStr0(ref n3, str3, " &Omega; . M@r@ / M@n@ = ", t16, h.Format0(k, 2));
        }
        // Res1 is only raised here, never lowered, so after this method it holds the largest ratio
        // found so far.
        if (k > Res1) {
            Res1 = k;
        }
        
        h.FormStr0(ref n3, str3, "-");
        
        h.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");
        // h0 includes the bottom flange (d2 - dc1), unlike h2 above; the buckling factors use this
        // depth.
        f = d2 - dc1;
        string w17 = "  d2 - dc1 =";
        string[] s17 = { "dc1", "d2" };
        float[] r17 = { dc1, d2 };
        int[] q17 = { 2, 2 };
        string t17 = h.StrFormu(w17, s17, r17, q17, 2);
        h.FormStr0(ref n3, str3, " Height of the web:  h@0@ = ", " d@2@ - d@c1@ = ", t17, h.Format0(f, 2), " in.");
        // The f factor switches form at c/d2 = 1, where both formulas give 2. For example c = 3,
        // d2 = 12 gives f = 0.5, while c = 15, d2 = 12 gives f = 1 + 1.25 = 2.25.
        if (a / d2 <= 1) {
            j = 2 * a / d2;
            string w18 = " 2 x c / d2 =";
            string[] s18 = { "c", "d2" };
            float[] r18 = { a, d2 };
            int[] q18 = { 2, 2 };
            string t18 = h.StrFormu(w18, s18, r18, q18, 2);
            h.FormStr0(ref n3, str3, "   c / d@2@ &le; 1:     f = ", " 2 c / d@2@ = ", t18, h.Format0(j, 2));
        } else {
            j = 1 + a / d2;
            string w20 = " 1 + c / d2 =";
            string[] s20 = { "c", "d2" };
            float[] r20 = { a, d2 };
            int[] q20 = { 2, 2 };
            string t20 = h.StrFormu(w20, s20, r20, q20, 2);
            h.FormStr0(ref n3, str3, "   c / d@2@ &gt; 1:     f = ", " 1 + c / d@2@ = ", t20, h.Format0(j, 2));
        }
        // k switches form at c/h0 = 1, where both branches give 2.2. Shorter copes use the power
        // form, which grows quickly as h0/c rises.
        if (a / f <= 1) {
            g = 2.2f * Pow0(f / a, 1.65f);
            string w21 = " 2.2 x (h0 / c)^1.65^ =";
            string[] s21 = { "c", "h0" };
            float[] r21 = { a, f };
            int[] q21 = { 2, 2 };
            string t21 = h.StrFormu(w21, s21, r21, q21, 2);
            h.FormStr0(ref n3, str3, "   c / h@0@ &le; 1:    k = ", " 2.2(h@0@ / c)^1.65^ = ", t21, h.Format0(g, 2));
        } else {
            g = 2.2f * f / a;
            string w22 = " 2.2 x h0 / c =";
            string[] s22 = { "c", "h0" };
            float[] r22 = { a, f };
            int[] q22 = { 2, 2 };
            string t22 = h.StrFormu(w22, s22, r22, q22, 2);
            h.FormStr0(ref n3, str3, "   c / h@0@ &gt; 1:    k = ", " 2.2 h@0@ / c = ", t22, h.Format0(g, 2));
        }
        // Fcr scales with (w2/h0)², so a thin web or a deep remaining section lowers it sharply
        // before f and k are applied.
        t = 26210f * Pow0(w2 / f, 2) * j * g;
        string w23 = "  26,210 x (w2 / h0)^2^ x f x k =";
        string[] s23 = { "w2", "k", "h0", "f" };
        float[] r23 = { w2, g, f, j };
        int[] q23 = { 3, 2, 2, 2 };
        string t23 = h.StrFormu(w23, s23, r23, q23, 4);
        h.FormStr0(ref n3, str3, " F@cr@ =", " 26,210 (w@2@ / h@0@)^2^ . f . k = ", t23, h.Format0(t, 1), " ksi");
        // Fcr is capped at Fy, so the buckling capacity can never exceed the yield stress times
        // Sx.
        if (t > Fy) {
            t = Fy;
            h.FormStr0(ref n3, str3, " F@cr@ &gt; F@y@, F@cr@ = F@y@ = ", h.Format0(Fy, 0), " ksi");
        }
        // s is overwritten here with the buckling capacity; the rupture Mn is no longer needed
        // once its ratio has been recorded in Res1.
        s = t * n;
        string w24 = " Fcr x Sx =";
        string[] s24 = { "Fcr", "Sx" };
        float[] r24 = { t, n };
        int[] q24 = { 1, 2 };
        string t24 = h.StrFormu(w24, s24, r24, q24, 2);
        h.FormStr0(ref n3, str3, " M@n@ =", " F@cr@ . S@x@ = ", t24, h.Format0(s, 1), " kips-in.");
        if (optLRFD) {
            // LRFD divides by 0.9·Mn for this check, while ASD multiplies Mr/Mn by 1.67.
            k = p / (0.9f * s);
            string w25 = "  Mr / (0.9 x Mn) =";
            string[] s25 = { "Mr", "Mn" };
            float[] r25 = { p, s };
            int[] q25 = { 1, 1 };
            string t25 = h.StrFormu(w25, s25, r25, q25, 2);
            h.FormStr0(ref n3, str3, " M@r@ / (!f!. M@n@) = ", t25, h.Format0(k, 2));
        } else {
            k = 1.67f * p / s;
            string w26 = " 1.67 x Mr / Mn =";
            string[] s26 = { "Mr", "Mn" };
            float[] r26 = { p, s };
            int[] q26 = { 1, 1 };
            string t26 = h.StrFormu(w26, s26, r26, q26, 2);
            h.FormStr0(ref n3, str3, " &Omega; . M@r@ / M@n@ = ", t26, h.Format0(k, 2));
        }
        // The second ratio also updates Res1, so the larger of the two checks is what the report
        // keeps.
        if (k > Res1) {
            Res1 = k;
        }
    }
}
