/*
 * Builds a step-by-step text report of the bolt checks for a clip-angle connection and records the
 * worst unity ratio in Res1. One method works through a fixed sequence: prying on the angle leg,
 * prying with the supporting member, per-bolt shear and tension with an interaction check, an
 * optional bolts-through-beam shear check, line shear of the angle leg, and block shear through
 * BSAngle2. Each step computes a value, then passes a label, parallel arrays of names, values and
 * ints, and the array length to cdF.StrFormu. It appends that text and the formatted value through
 * cdF.FormStr0, which takes n3 by ref. Single-letter locals are reused across steps, so v, z, a, x
 * and the ba to bw group mean different things in later sections. The section type looked up for
 * mi2 decides whether member bearing and the supporting-leg block shear are included.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class ClipAngle : MonoBehaviour
{
    /// <summary>
    /// Writes the bolt group check for a clip-angle connection into the report buffer (str3, n3)
    /// and raises Res1 to the largest utilisation found. optLRFD selects strength design with phi
    /// factors; otherwise allowable-stress design divides by Omega. n must be nonzero, because
    /// every per-bolt value divides by it.
    /// </summary>
    private void AngleBolt2(bool optLRFD, int mi2, int side1, float g1, float tp, float hg0, float d0, int n, float Pu, float s, float Fub, float Fup, int type, int bw1, float Vuy, float t1, float Fu, float w1, float Lp, float Fyp, float w2, float hb0, float g2)
    {
        // In the prying steps i holds b, b holds a, p holds a1, a holds z1, t holds Prb, k holds
        // rho, u holds Fnt, v holds B, w holds beta, z holds alpha1, as_ holds tc, y holds q and
        // ax holds Trb, while az holds the per-bolt shear. Later sections overwrite a, v, z, x, az
        // and ba through bw with new meanings, so read each one by the nearest assignment above
        // it.
        float a, b, c, d, e, f, g, i, j, k, p, t, u, v, w, x, y, z, as_, ax, az, ba, bb, bs, bw, by;
        // Both components are looked up on the Main Camera each time this is called. Neither may
        // be missing.
        View view_ = GameObject.Find("Main Camera").GetComponent<View>();
        // Every report line below goes through cdF. view_ is read only for the support section
        // type, at the HSS tests.
        Commons cdF = GameObject.Find("Main Camera").GetComponent<Commons>();
        // fs, ft and fv are rebuilt as parallel arrays before each StrFormu call, holding a name,
        // its value and an int for the same position. The count passed last to StrFormu equals
        // their length in every call, so adding a term means growing all three arrays and the
        // count together.
        string[] fs;
        float[] ft;
        int[] fv;
        string fw, fx1;
        // ns is the number of angles sharing the load. Any side1 other than 3 leaves it at 1.
        int ns = 1;
        // side1 value 3 means angles on both sides. ns divides every per-bolt load and line-shear
        // demand.
        if (side1 == 3)
        {
            ns = 2;
            // FormStr0 is called with ref n3, so each call can move n3 forward, and every later
            // write depends on that running position.
            cdF.FormStr0(ref n3, str3, "both sides with angles:  n@s@ = 2");
        }
        else
        {
            cdF.FormStr0(ref n3, str3, "one side with angle:  n@s@ = 1");
        }
        // A lone "-" entry is written between sections throughout. Lines reach str3 in the order
        // they are computed, so moving a step also moves its lines in the report.
        cdF.FormStr0(ref n3, str3, "-");
        cdF.FormStr0(ref n3, str3, "  # Bolt Prying Action for Angle Leg in Tension #  ");
        // Example: g1 = 2.5 and tp = 0.5 give b = 2.25 in. The local i holds this b, while the
        // local named b holds a on the next step.
        i = g1 - tp / 2f;
        fw = "  g1 - tp / 2 =";
        fs = new string[2] { "g1", "tp" }; ;
        ft = new float[2] { g1, tp };
        fv = new int[2] { 2, 3 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
        cdF.FormStr0(ref n3, str3, " b = ", " g@1@ - t@p@/2 = ", fx1, cdF.Format0(i, 2), " in.");
        // Example: hg0 = 4.0 with g1 = 2.5 gives a = 1.5 in. If hg0 is below g1 the value goes
        // negative and carries into a1 and beta.
        b = hg0 - g1;
        fw = " hg0 - g1 =";
        fs = new string[2] { "hg0", "g1" }; ;
        ft = new float[2] { hg0, g1 };
        fv = new int[2] { 2, 2 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
        cdF.FormStr0(ref n3, str3, " a = ", " h@g0@ - g@1@ = ", fx1, cdF.Format0(b, 2), " in.");
        // Example: a = 1.5 and d0 = 0.75 give a1 = 1.875 in.
        p = b + d0 / 2f;
        fw = "  a + d0 / 2 =";
        fs = new string[2] { "a", "d0" }; ;
        ft = new float[2] { b, d0 };
        fv = new int[2] { 2, 3 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
        cdF.FormStr0(ref n3, str3, " a@1@ = ", " a + d@0@ / 2 = ", fx1, cdF.Format0(p, 2), " in.");
        // Example: b = 2.25 and d0 = 0.75 give z1 = 1.875 in. z1 is a divisor in beta, so b equal
        // to d0 / 2 divides by zero there.
        a = i - d0 / 2f;
        fw = " b - d0 / 2 =";
        fs = new string[2] { "b", "d0" }; ;
        ft = new float[2] { i, d0 };
        fv = new int[2] { 2, 3 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
        cdF.FormStr0(ref n3, str3, " z@1@ = ", " b - d@0@ / 2 = ", fx1, cdF.Format0(a, 2), " in.");
        // The tension per bolt uses |Pu|, so compression load is checked as tension. Example: Pu =
        // -40 with n = 4 and ns = 2 gives 5 kips per bolt.
        t = Mathf.Abs(Pu) / n / ns;
        fw = " |Pu| / (ns x n) =";
        fs = new string[3] { "Pu", "ns", "n" }; ;
        ft = new float[3] { Pu, ns, n };
        fv = new int[3] { 1, 0, 0 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
        // Both branches report the same t, and only the load symbol in the label changes between
        // strength and allowable design. The same pattern repeats for every load line below.
        if (optLRFD)
        {
            cdF.FormStr0(ref n3, str3, " Required tensile load per bolt:  P@rb@ = ", " P@u@ / (n@s@. n) = ", fx1, cdF.Format0(t, 1), " kips");
        }
        else
        {
            cdF.FormStr0(ref n3, str3, " Required tensile load per bolt:  P@rb@ = ", " P@a@ / (n@s@. n) = ", fx1, cdF.Format0(t, 1), " kips");
        }
        // The hole diameter is taken as the bolt diameter plus 1/16 in. Example: d0 = 0.75 gives
        // dh = 0.8125; with s = 3, rho = 1 - 0.8125 / 3 = 0.729.
        float dh = d0 + 0.0625F;
        k = 1f - dh / s;
        fw = " 1 - dh / s =";
        fs = new string[2] { "dh", "s" }; ;
        ft = new float[2] { dh, s };
        fv = new int[2] { 3, 2 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
        cdF.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / s = ", fx1, cdF.Format0(k, 2));
        // Example: Fub = 120 ksi gives Fnt = 90 ksi. u keeps this value to the end and feeds both
        // B here and Tcb later.
        u = 0.75f * Fub;
        fw = "  0.75 x Fub =";
        fs = new string[1] { "Fub" }; ;
        ft = new float[1] { Fub };
        fv = new int[1] { 0 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 1);
        cdF.FormStr0(ref n3, str3, "  Nominal tensile stress of one bolt:  F@nt@ = ", " 0.75 F@ub@ = ", fx1, cdF.Format0(u, 1), " ksi ");
        // Example: Fnt = 90 and d0 = 0.75 give a gross area of 0.442 in.^2. That makes B = 0.9 x
        // 90 x 0.442 = 35.8 kips in LRFD, or 39.8 / 1.67 = 23.8 kips in ASD.
        if (optLRFD)
        {
            v = 0.9f * u * 3.1415926535f * d0 * d0 / 4f;
            fw = "  0.9 x Fnt x 3.14 x d0^2^ / 4 =";
            fs = new string[2] { "Fnt", "d0" }; ;
            ft = new float[2] { u, d0 };
            fv = new int[2] { 0, 3 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
            cdF.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " !f!. F@nt@. !p!. d@0@^2^ / 4 = ", fx1, cdF.Format0(v, 1), " kips, *J3-1* ");
        }
        else
        {
            v = u * 3.1415926535f * d0 * d0 / 4f / 1.67f;
            fw = " Fnt x 3.14 x d0^2^ / (4 x 1.67) =";
            fs = new string[2] { "Fnt", "d0" }; ;
            ft = new float[2] { u, d0 };
            fv = new int[2] { 0, 3 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
            cdF.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " F@nt@. !p!. d@0@^2^ / (4 &Omega;) = ", fx1, cdF.Format0(v, 1), " kips, *J3-1* ");
        }
        // Prying ratio beta = (a1 / z1) x (B / Prb - 1). Example: a1 = 1.5, z1 = 1.0, B = 30, Prb
        // = 10 gives beta = 1.5 x 2 = 3.0, which is at least 1, so alpha1 becomes 1.0. When Prb is
        // zero the result is infinite, and the same branch then sets alpha1 to 1.
        w = p / a * (v / t - 1f);
        fw = " (a1 / z1) x (Tcb / Prb - 1) =";
        fs = new string[4] { "Tcb", "Prb", "a1", "z1" }; ;
        ft = new float[4] { v, t, p, a };
        fv = new int[4] { 1, 1, 2, 2 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 4);
        cdF.FormStr0(ref n3, str3, "  !b! = ", " (a@1@ / z@1@) . (B / P@rb@ - 1) = ", fx1, cdF.Format0(w, 2));
        // Exactly 1.0 takes this branch, so the (1 - beta) divisor in the other branch is never
        // zero.
        if (w >= 1F)
        {
            cdF.FormStr0(ref n3, str3, " !b! &ge; 1.0 ");
            // Alpha1 of 1.0 gives the largest (1 + rho x alpha1) term, and so the thinnest
            // required plate in the next step.
            z = 1f;
            cdF.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
        }
        else
        {
            cdF.FormStr0(ref n3, str3, " !b! &lt; 1.0 ");
            // Example: beta = 0.3 and rho = 0.729 give 0.3 / 0.729 / 0.7 = 0.588, while beta = 0.5
            // gives 1.37, which the test below holds at 1. A negative beta, from B below Prb,
            // gives a negative ratio that stays below 1 and is used as it is.
            x = w / (k) / (1f - w);
            fw = " Beta / [ Fa x (1 - Beta)] =";
            fs = new string[2] { "Beta", "Fa" }; ;
            ft = new float[2] { w, k };
            fv = new int[2] { 2, 2 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
            cdF.FormStr0(ref n3, str3, " !b! / [ !j! .(1 - !b!)] = ", fx1, cdF.Format0(x, 2));
            // Alpha1 is capped at 1.0. Beta below 1 keeps the denominator (1 - beta) positive. The
            // rho term k must stay above zero, which needs dh < s.
            if (x < 1f)
            {
                z = x;
                cdF.FormStr0(ref n3, str3, " !a!@1@ = ", cdF.Format0(x, 2));
            }
            else
            {
                z = 1f;
                cdF.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
            }
        }
        // The required plate thickness uses alpha1 from the branch above. Example: Prb = 10, z1 =
        // 1.875, s = 3, Fup = 58, rho = 0.729 and alpha1 = 1 give 75 / 270.8 = 0.277, so the
        // required thickness is 0.526 in. in LRFD.
        if (optLRFD)
        {
            // 4 x Prb x z1 / (phi x s x Fup x ...) with phi = 0.9. The ASD branch uses 6.68 = 4 x
            // 1.67 in its place.
            j = Pow0(4f * t * a / (0.9f * s * Fup * (1f + k * z)), 0.5f);
            fw = " {4 x Prb x z1 / [0.9 x s x Fup x (1 + Fa x Alfa1)]}^0.5^ =";
            fs = new string[6] { "Fup", "Prb", "z1", "Fa", "Alfa1", "s" }; ;
            ft = new float[6] { Fup, t, a, k, z, s };
            fv = new int[6] { 0, 1, 3, 2, 2, 2 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 6);
            cdF.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@p@] = ", " {4 P@rb@ . z@1@ / [!f!. s . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", fx1, cdF.Format0(j, 3), " in. ");
        }
        else
        {
            j = Pow0(6.68f * t * a / (s * Fup * (1f + k * z)), 0.5f);
            fw = " {4 x 1.67 x Prb x z1 / [s x Fup x (1 + Fa x Alfa1)]}^0.5^ =";
            fs = new string[6] { "Fup", "Prb", "z1", "Fa", "Alfa1", "s" }; ;
            ft = new float[6] { Fup, t, a, k, z, s };
            fv = new int[6] { 0, 1, 3, 2, 2, 2 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 6);
            cdF.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@p@] = ", " {4 &Omega; .P@rb@ . z@1@ / [s . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", fx1, cdF.Format0(j, 3), " in. ");
        }
        // This comparison only writes OK or No, and j does not enter Res1.
        if (j <= tp)
        {
            cdF.FormStr0(ref n3, str3, "    [t@p@] &le; t@p@ ,  <b>OK</b> ");
        }
        else
        {
            cdF.FormStr0(ref n3, str3, "    [t@p@] &gt; t@p@ ,  <b>No</b> ");
        }
        cdF.FormStr0(ref n3, str3, "-");
        cdF.FormStr0(ref n3, str3, "  # Bolt Prying Action for Bolts with Supporting Member #  ");
        // tc uses the same form as the plate thickness above, with B in place of Prb and without
        // the (1 + rho x alpha1) term. Example: B = 35.8, z1 = 1.875, s = 3 and Fup = 58 give
        // 268.5 / 156.6 = 1.71, so tc = 1.31 in. in LRFD.
        if (optLRFD)
        {
            as_ = Pow0(4f * v * a / (0.9f * s * Fup), 0.5f);
            fw = " [4 x Tcb x z1 / (0.9 x s x Fup)]^0.5^ =";
            fs = new string[4] { "Fup", "Tcb", "z1", "s" }; ;
            ft = new float[4] { Fup, v, a, s };
            fv = new int[4] { 0, 1, 2, 2 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 4);
            cdF.FormStr0(ref n3, str3, " t@c@ = ", " [4 B . z@1@ / (!f!. s . F@up@)]^0.5^ = ", fx1, cdF.Format0(as_, 3), " in. ");
        }
        else
        {
            as_ = Pow0(6.68f * v * a / (s * Fup), 0.5f);
            fw = " [4 x 1.67 x Tcb x z1 / (s x Fup)]^0.5^ =";
            fs = new string[4] { "Fup", "Tcb", "z1", "s" }; ;
            ft = new float[4] { Fup, v, a, s };
            fv = new int[4] { 0, 1, 2, 2 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 4);
            cdF.FormStr0(ref n3, str3, " t@c@ = ", " [4 &Omega; .B . z@1@ / (s . F@up@)]^0.5^ = ", fx1, cdF.Format0(as_, 3), " in. ");
        }
        // This reuses z, the alpha1 from the plate step, for the member-side alpha1. From here on
        // z only holds this new value.
        z = (t / v * Pow0(as_ / tp, 2f) - 1f) / (k);
        // Example: Prb = 10, B = 35.8, tc = 1.31, tp = 0.5 and rho = 0.729 give (0.279 x 6.85 - 1)
        // / 0.729 = 1.25, which the clamp below brings to 1.
        fw = " [(Prb / Tcb) x (tc / tp)^2^ - 1] / Fa =";
        fs = new string[5] { "tc", "tp", "Fa", "Prb", "Tcb" }; ;
        ft = new float[5] { as_, tp, k, t, v };
        fv = new int[5] { 3, 3, 2, 1, 1 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 5);
        cdF.FormStr0(ref n3, str3, "  !a!@1@ = ", " [(P@rb@ / B) . (t@c@ / t@p@)^2^ - 1] / !j! = ", fx1, cdF.Format0(z, 2));
        // A negative alpha1 means no prying force develops, so it is clamped to 0 and q becomes 0.
        // Above 1 it is held at 1, as in the plate step.
        if (z < 0F)
        {
            z = 0f;
            cdF.FormStr0(ref n3, str3, " !a!@1@ = 0 ");
        }
        else if (z > 1f)
        {
            z = 1f;
            cdF.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
        }
        // The prying force q uses the alpha1 from this second step, not from the plate-thickness
        // step. With alpha1 = 0, Trb equals Prb.
        y = (v) * k * z * (a / p) * Pow0(tp / (as_), 2f);
        fw = " Tcb x Fa x alfa1 x (z1 / a1) x (tp / tc)^2^ =";
        fs = new string[7] { "Tcb", "tp", "Fa", "tc", "alfa1", "z1", "a1" }; ;
        ft = new float[7] { v, tp, k, as_, z, a, p };
        fv = new int[7] { 1, 3, 2, 3, 2, 2, 2 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 7);
        cdF.FormStr0(ref n3, str3, " q = ", " B . !j! . !a!@1@ . (z@1@ / a@1@) .(t@p@ / t@c@)^2^ = ", fx1, cdF.Format0(y, 1), " kips");
        // Example: B = 35.8, rho = 0.729, alpha1 = 1, z1 = a1 = 1.875, tp = 0.5 and tc = 1.31 give
        // q = 26.1 x 0.146 = 3.8 kips, so Prb = 10 becomes Trb = 13.8 kips. ax carries this into
        // the interaction check.
        ax = t + y;
        fw = " Prb + q =";
        fs = new string[2] { "Prb", "q" }; ;
        ft = new float[2] { t, y };
        fv = new int[2] { 1, 1 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
        cdF.FormStr0(ref n3, str3, " Tension per bolt including prying:  T@rb@ = ", " P@rb@ + q = ", fx1, cdF.Format0(ax, 1), " kips");
        cdF.FormStr0(ref n3, str3, "-");
        // Unlike Prb, the shear share keeps the sign of Vuy. Example: Vuy = 40 with n = 4 and ns =
        // 2 gives 5 kips.
        az = Vuy / n / ns;
        fw = " Vuy / (ns x n) =";
        fs = new string[3] { "Vuy", "ns", "n" }; ;
        ft = new float[3] { Vuy, ns, n };
        fv = new int[3] { 1, 0, 0 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
        if (optLRFD)
        {
            cdF.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ", " V@uy@ / (n@s@. n) = ", fx1, cdF.Format0(az, 1), " kips");
        }
        else
        {
            cdF.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ", " V@ay@ / (n@s@. n) = ", fx1, cdF.Format0(az, 1), " kips");
        }
        cdF.FormStr0(ref n3, str3, "-");
        cdF.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
        // Example: Fub = 120 and d0 = 0.75 give Vcb1 = 0.3 x 120 x 0.442 = 15.9 kips in LRFD and
        // 0.4 x 120 x 0.442 / 2 = 10.6 kips in ASD.
        if (optLRFD)
        {
            // 0.3 = 0.4 x 0.75, for a single shear plane with phi folded in. The ASD branch uses
            // 0.4 / 2.0.
            ba = 0.3f * Fub * 3.1415926535f * d0 * d0 / 4f;
            fw = "  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
            fs = new string[2] { "Fub", "d0" }; ;
            ft = new float[2] { Fub, d0 };
            fv = new int[2] { 0, 3 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
            cdF.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! (1) F@ub@. !p! .d@0@^2^ / 4 = ", fx1, cdF.Format0(ba, 1), " kips, *J3-1* ");
        }
        else
        {
            ba = 0.4f * Fub * 3.1415926535f * d0 * d0 / 4f / 2f;
            fw = "  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
            fs = new string[2] { "Fub", "d0" }; ;
            ft = new float[2] { Fub, d0 };
            fv = new int[2] { 0, 3 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
            cdF.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) F@ub@. !p!. d@0@^2^ / (4 &Omega;) = ", fx1, cdF.Format0(ba, 1), " kips, *J3-1* ");
        }
        cdF.FormStr0(ref n3, str3, "-");
        cdF.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        // Angle bearing uses the angle thickness tp and the angle Fup. Example: tp = 0.5, d0 =
        // 0.75 and Fup = 58 give 2.4 x 0.75 x 0.5 x 0.75 x 58 = 39.2 kips in LRFD and 26.1 kips in
        // ASD.
        if (optLRFD)
        {
            bb = 2.4F * 0.75F * tp * d0 * Fup;
            fw = " 2.4 x 0.75 x tp x d0 x Fup = ";
            fs = new string[3] { "tp", "d0", "Fup" }; ;
            ft = new float[3] { tp, d0, Fup };
            fv = new int[3] { 3, 3, 0 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
            cdF.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", fx1, cdF.Format0(bb, 1), " kips, *J3-6a* ");
        }
        else
        {
            bb = 2.4f * tp * d0 * Fup / 2f;
            fw = " 2.4 x tp x d0 x Fup / 2.0 = ";
            fs = new string[3] { "tp", "d0", "Fup" }; ;
            ft = new float[3] { tp, d0, Fup };
            fv = new int[3] { 3, 3, 0 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
            cdF.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega; = ", fx1, cdF.Format0(bb, 1), " kips, *J3-6a* ");
        }
        // The HSS test below reads SType at MSection[mi2] - 1, so MSection holds 1-based entries.
        // The same test is repeated before the shear minimum and before the supporting-leg block
        // shear, and all three must agree.
        cdF.FormStr0(ref n3, str3, "-");
        // Member-side bearing is skipped for HSS supports. There bs is set to 0 and left out of
        // the minimum, since a zero would otherwise govern.
        if (view_.SType[view_.MSection[mi2] - 1] != "HSS")
        {
            // For type 1 the bearing plate is the column flange (t1). Any other type uses the
            // supporting web thickness w1.
            if (type == 1)
            {
                cdF.FormStr0(ref n3, str3, "  * Column Flange Bearing Resistance * ");
                if (optLRFD)
                {
                    // Member bearing uses the member Fu, not the angle Fup. t1 and w1 are the only
                    // inputs that differ between the flange and web branches.
                    bs = 2.4F * 0.75F * t1 * d0 * Fu;
                    fw = " 2.4 x 0.75 x t1 x d0 x Fu = ";
                    fs = new string[3] { "t1", "d0", "Fu" }; ;
                    ft = new float[3] { t1, d0, Fu };
                    fv = new int[3] { 2, 2, 0 };
                    fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
                    cdF.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@1@. d@0@ .F@u@  = ", fx1, cdF.Format0(bs, 1), " kips, *J3-6a* ");
                }
                else
                {
                    bs = 2.4f * t1 * d0 * Fu / 2f;
                    fw = " 2.4 x t1 x d0 x Fu / 2.0 = ";
                    fs = new string[3] { "t1", "d0", "Fu" }; ;
                    ft = new float[3] { t1, d0, Fu };
                    fv = new int[3] { 3, 3, 0 };
                    fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
                    cdF.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@1@. d@0@ .F@u@ / &Omega;  = ", fx1, cdF.Format0(bs, 1), " kips, *J3-6a* ");
                }
            }
            else
            {
                cdF.FormStr0(ref n3, str3, "  * Supporting Member Web Bearing Resistance * ");
                if (optLRFD)
                {
                    bs = 2.4F * 0.75F * w1 * d0 * Fu;
                    fw = " 2.4 x 0.75 x w1 x d0 x Fu = ";
                    fs = new string[3] { "w1", "d0", "Fu" }; ;
                    ft = new float[3] { w1, d0, Fu };
                    fv = new int[3] { 2, 2, 0 };
                    fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
                    cdF.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@1@. d@0@ .F@u@  = ", fx1, cdF.Format0(bs, 1), " kips, *J3-6a* ");
                }
                else
                {
                    bs = 2.4f * w1 * d0 * Fu / 2f;
                    fw = " 2.4 x w1 x d0 x Fu / 2.0 = ";
                    fs = new string[3] { "w1", "d0", "Fu" }; ;
                    ft = new float[3] { w1, d0, Fu };
                    fv = new int[3] { 3, 3, 0 };
                    fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
                    cdF.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@1@. d@0@ .F@u@ / &Omega;  = ", fx1, cdF.Format0(bs, 1), " kips, *J3-6a* ");
                }
            }
        }
        else
        {
            bs = 0F;
        }
        // ds is computed once here and reused by the bolts-through-beam tear-out and by both
        // BSAngle2 calls.
        cdF.FormStr0(ref n3, str3, "-");
        cdF.FormStr0(ref n3, str3, "  * Bolt Tear Out of angle Edge * ");
        // The end distance assumes the n bolts at pitch s are centred on the angle length Lp.
        // Example: Lp = 8.5, n = 3, s = 3 gives (8.5 - 6) / 2 = 1.25 in.
        float ds = (Lp - (n - 1f) * s) / 2f;
        fw = " [Lp - (n - 1) x s] / 2 = ";
        fs = new string[3] { "Lp", "n", "s" }; ;
        ft = new float[3] { Lp, n, s };
        fv = new int[3] { 2, 0, 3 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
        cdF.FormStr0(ref n3, str3, " L@ev@ = ", " [L@p@ - (n - 1) . s] / 2  = ", fx1, cdF.Format0(ds, 2), " in.");
        // Tear-out uses the clear distance Lev - (d0 + 0.06)/2. The 0.06 is the 1/16 in. hole
        // allowance rounded. A short Lev can make this value negative, and it would then govern
        // the minimum.
        if (optLRFD)
        {
            by = 1.2f * 0.75f * (ds - (d0 + 0.06f) / 2f) * tp * Fup;
            // Example: Lev = 1.25, d0 = 0.75, tp = 0.5 and Fup = 58 give a clear distance of 0.845
            // in. and Vcb4 = 0.9 x 0.845 x 0.5 x 58 = 22.1 kips.
            fw = " 1.2 x 0.75 [Lev - (d0 + 0.06)/2] x tp x Fup = ";
            fs = new string[4] { "tp", "d0", "Fup", "Lev" }; ;
            ft = new float[4] { tp, d0, Fup, ds };
            fv = new int[4] { 3, 3, 0, 2 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 4);
            cdF.FormStr0(ref n3, str3, " V@cb4@ = ", " 1.2 !f!.[L@ev@ - (d@0@ + 1/16)/2]. t@p@. F@up@ = ", fx1, cdF.Format0(by, 1), " kips, *J4-4* ");
        }
        else
        {
            by = 1.2f * (ds - (d0 + 0.06f) / 2f) * tp * Fup / 2f;
            fw = " 1.2 x [Lev - (d0 + 0.06)/2] x tp x Fup / 2.0 = ";
            fs = new string[4] { "tp", "d0", "Fup", "Lev" }; ;
            ft = new float[4] { tp, d0, Fup, ds };
            fv = new int[4] { 3, 3, 0, 2 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 4);
            cdF.FormStr0(ref n3, str3, " V@cb4@ = ", " 1.2 [L@ev@ - (d@0@ + 1/16)/2]. t@p@. F@up@ / &Omega; = ", fx1, cdF.Format0(by, 1), " kips, *J4-4* ");
        }
        if (view_.SType[view_.MSection[mi2] - 1] != "HSS")
        {
            // The governing shear per bolt is the smallest of bolt shear, angle bearing, member
            // bearing and tear-out. The order of the comparisons does not matter.
            bw = ba;
            if (bb < bw)
            {
                bw = bb;
            }
            if (bs < bw)
            {
                bw = bs;
            }
            if (by < bw)
            {
                bw = by;
            }
            // The report lists all four inputs next to the chosen minimum. bw is the only one
            // carried forward, into the interaction check.
            fw = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4] =";
            fs = new string[4] { "Vcb1", "Vcb2", "Vcb3", "Vcb4" }; ;
            ft = new float[4] { ba, bb, bs, by };
            fv = new int[4] { 1, 1, 1, 1 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 4);
            cdF.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@] = ", fx1, cdF.Format0(bw, 1), " kips");
        }
        else
        {
            // For HSS supports the minimum covers bolt shear, angle bearing and tear-out only.
            bw = ba;
            if (bb < bw)
            {
                bw = bb;
            }
            if (by < bw)
            {
                bw = by;
            }
            fw = " Min. [ Vcb1,  Vcb2, Vcb4] =";
            fs = new string[3] { "Vcb1", "Vcb2", "Vcb4" }; ;
            ft = new float[3] { ba, bb, by };
            fv = new int[3] { 1, 1, 1 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
            cdF.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@, V@cb4@] = ", fx1, cdF.Format0(bw, 1), " kips");
        }
        cdF.FormStr0(ref n3, str3, "-");
        // Here v is reassigned. Prying above used B with phi 0.9 / Omega 1.67. The interaction
        // check below uses Tcb with phi 0.75 / Omega 2.0, so this must come after q is computed.
        if (optLRFD)
        {
            // Example: Fnt = 90 and d0 = 0.75 give Tcb = 0.75 x 39.8 = 29.8 kips in LRFD and 39.8
            // / 2 = 19.9 kips in ASD.
            v = 0.75f * u * 3.1415926535f * d0 * d0 / 4f;
            fw = "  0.75 x Fnt x 3.14 x d0^2^ / 4 =";
            fs = new string[2] { "Fnt", "d0" }; ;
            ft = new float[2] { u, d0 };
            fv = new int[2] { 0, 3 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
            cdF.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " !f!. F@nt@. !p!. d@0@^2^ / 4 = ", fx1, cdF.Format0(v, 1), " kips, *J3-1* ");
        }
        else
        {
            v = u * 3.1415926535f * d0 * d0 / 4f / 2f;
            fw = " Fnt x 3.14 x d0^2^ / (4 x 2.0) =";
            fs = new string[2] { "Fnt", "d0" }; ;
            ft = new float[2] { u, d0 };
            fv = new int[2] { 0, 3 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
            cdF.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " F@nt@. !p!. d@0@^2^ / (4 &Omega;) = ", fx1, cdF.Format0(v, 1), " kips, *J3-1* ");
        }
        cdF.FormStr0(ref n3, str3, "-");
        // This is a linear shear-tension interaction with a limit of 1.3. The ratio feeds Res1
        // whether it passes or not.
        x = az / bw + ax / v;
        fw = " (Vrb / Vcb) + (Trb / Tcb) =";
        fs = new string[4] { "Vrb", "Vcb", "Trb", "Tcb" }; ;
        ft = new float[4] { az, bw, ax, v };
        fv = new int[4] { 1, 1, 1, 1 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 4);
        cdF.FormStr0(ref n3, str3, " (V@rb@ / V@cb@) + (T@rb@ / T@cb@) = ", fx1, cdF.Format0(x, 2));
        // Example: Vrb = 5, Vcb = 15.9, Trb = 13.8 and Tcb = 29.8 give 0.31 + 0.46 = 0.78, which
        // passes. A sum of exactly 1.3 also passes.
        if (x <= 1.3f)
        {
            cdF.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  = ", " &le; 1.3,    <b>OK</b> ");
        }
        else
        {
            cdF.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  = ", " &gt; 1.3,     <b>No</b> ");
        }
        // Res1 is only raised in this method, so afterwards it holds the largest of its incoming
        // value and the ratios computed here. A passing interaction sum between 1.0 and 1.3 still
        // lifts it above 1.
        if (x > Res1)
        {
            Res1 = x;
        }
        // This check runs only when bw1 is 1. It covers bolts through the beam web, where the
        // angles on each side shear the bolt on two planes.
        if (bw1 == 1)
        {
            // This section overwrites az with the resultant shear, and ba, bb, bs, by and bw with
            // the double-shear values. The single-shear values above are already reported and used
            // by this point.
            cdF.FormStr0(ref n3, str3, "-");
            cdF.FormStr0(ref n3, str3, "  # Bolts with Beam Shear Check #  ");
            // Both branches compute the same f and g, and only the load symbols in the labels
            // differ.
            if (optLRFD)
            {
                // Per-bolt loads here divide by n only, not ns, because each bolt passes through
                // both angles and the web.
                f = Mathf.Abs(Pu) / n;
                fw = " |Pu| / n =";
                fs = new string[2] { "Pu", "n" }; ;
                ft = new float[2] { Pu, n };
                fv = new int[2] { 1, 0 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
                cdF.FormStr0(ref n3, str3, " Horizontal shear load per bolt:  V@rb1@ = ", "  P@u@ / n = ", fx1, cdF.Format0(f, 1), " kips");
                g = Vuy / n;
                fw = " Vuy / n =";
                fs = new string[2] { "Vuy", "n" }; ;
                ft = new float[2] { Vuy, n };
                fv = new int[2] { 1, 0 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
                cdF.FormStr0(ref n3, str3, " Vertical shear load per bolt:  V@rb2@ = ", " V@uy@ / n = ", fx1, cdF.Format0(g, 1), " kips");
            }
            else
            {
                f = Mathf.Abs(Pu) / n;
                fw = " |Pu| / n =";
                fs = new string[2] { "Pu", "n" }; ;
                ft = new float[2] { Pu, n };
                fv = new int[2] { 1, 0 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
                cdF.FormStr0(ref n3, str3, " Horizontal shear load per bolt:  V@rb1@ = ", "  P@a@ / n = ", fx1, cdF.Format0(f, 1), " kips");
                g = Vuy / n;
                fw = " Vuy / n =";
                fs = new string[2] { "Vuy", "n" }; ;
                ft = new float[2] { Vuy, n };
                fv = new int[2] { 1, 0 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
                cdF.FormStr0(ref n3, str3, " Vertical shear load per bolt:  V@rb2@ = ", " V@ay@ / n = ", fx1, cdF.Format0(g, 1), " kips");
            }
            // The resultant of horizontal and vertical shear. Example: 8 and 6 kips give 10 kips.
            az = Pow0(f * f + g * g, 0.5f);
            fw = " [Vrb1^2^ + Vrb2^2^]^0.5^ =";
            fs = new string[2] { "Vrb1", "Vrb2" }; ;
            ft = new float[2] { f, g };
            fv = new int[2] { 1, 1 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
            cdF.FormStr0(ref n3, str3, " Total shear load per bolt:  V@rb@ = ", " [V@rb1@^2^ + V@rb2@^2^]^0.5^ = ", fx1, cdF.Format0(az, 1), " kips");
            if (optLRFD)
            {
                cdF.FormStr0(ref n3, str3, "-");
                cdF.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
                // 0.6 = 0.4 x 0.75 x 2 shear planes. The ASD branch uses 0.8 / 2.0 in the same
                // way.
                ba = 0.6f * Fub * 3.1415926535f * d0 * d0 / 4f;
                fw = "  0.4 x 0.75 x 2 x Fub x 3.14 x d0^2^ / 4 =";
                fs = new string[2] { "Fub", "d0" }; ;
                ft = new float[2] { Fub, d0 };
                fv = new int[2] { 0, 3 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
                cdF.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! .(2). F@ub@. !p!. d@0@^2^ / 4 = ", fx1, cdF.Format0(ba, 1), " kips, *J3-1* ");
                cdF.FormStr0(ref n3, str3, "-");
                cdF.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
                // Angle bearing and tear-out are scaled by ns, since each bolt bears on the angles
                // on both sides.
                bb = ns * (2.4f * 0.75f * tp * d0 * Fup);
                // Example: one-angle bearing of 39.2 kips with ns = 2 gives 78.3 kips.
                fw = " ns x [2.4 x 0.75 x tp x d0 x Fup] = ";
                fs = new string[4] { "tp", "d0", "Fup", "ns" }; ;
                ft = new float[4] { tp, d0, Fup, ns };
                fv = new int[4] { 3, 3, 0, 0 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 4);
                cdF.FormStr0(ref n3, str3, " Two angles:  V@cb2@ = ", " n@s@. [2.4 !f! .t@p@. d@0@ .F@up@] = ", fx1, cdF.Format0(bb, 1), " kips, *J3-6a* ");
                cdF.FormStr0(ref n3, str3, "-");
                cdF.FormStr0(ref n3, str3, "  * Beam Web Bearing Resistance * ");
                // Beam web bearing uses w2 and the member Fu, and it is not scaled by ns.
                bs = 2.4f * 0.75f * w2 * d0 * Fu;
                fw = " 2.4 x 0.75 x w2 x d0 x Fu = ";
                fs = new string[3] { "w2", "d0", "Fu" }; ;
                ft = new float[3] { w2, d0, Fu };
                fv = new int[3] { 3, 3, 0 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
                cdF.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@2@ .d@0@. F@u@  = ", fx1, cdF.Format0(bs, 1), " kips, *J3-6a* ");
                cdF.FormStr0(ref n3, str3, "-");
                cdF.FormStr0(ref n3, str3, "  * Bolt Tear Out of angle Edge * ");
                by = ns * (1.2f * 0.75f * (ds - (d0 + 0.06f) / 2f) * tp * Fup);
                fw = " ns x {1.2 x 0.75 [Lev - (d0 + 0.06)/2] x tp x Fup} = ";
                fs = new string[5] { "tp", "d0", "Fup", "Lev", "ns" }; ;
                ft = new float[5] { tp, d0, Fup, ds, ns };
                fv = new int[5] { 3, 3, 0, 2, 0 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 5);
                cdF.FormStr0(ref n3, str3, " Two angles:  V@cb4@ = ", " n@s@. {1.2 !f!. [L@ev@ - (d@0@ + 1/16)/2]. t@p@. F@up@} = ", fx1, cdF.Format0(by, 1), " kips, *J4-4* ");
            }
            else
            {
                cdF.FormStr0(ref n3, str3, "-");
                cdF.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
                ba = 0.8f * Fub * 3.1415926535f * d0 * d0 / 4f / 2f;
                fw = "  0.4 x 2 x Fub x 3.14 x d0^2^ /(4 x 2) =";
                fs = new string[2] { "Fub", "d0" }; ;
                ft = new float[2] { Fub, d0 };
                fv = new int[2] { 0, 3 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
                cdF.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (2).F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", fx1, cdF.Format0(ba, 1), " kips, *J3-1* ");
                cdF.FormStr0(ref n3, str3, "-");
                cdF.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
                bb = ns * (2.4f * tp * d0 * Fup) / 2f;
                fw = " ns x [2.4 x tp x d0 x Fup] / 2.0 = ";
                fs = new string[4] { "tp", "d0", "Fup", "ns" }; ;
                ft = new float[4] { tp, d0, Fup, ns };
                fv = new int[4] { 3, 3, 0, 0 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 4);
                cdF.FormStr0(ref n3, str3, " Two angles:  V@cb2@ = ", " n@s@. [2.4 t@p@. d@0@ .F@up@] / &Omega; = ", fx1, cdF.Format0(bb, 1), " kips, *J3-6a* ");
                cdF.FormStr0(ref n3, str3, "-");
                cdF.FormStr0(ref n3, str3, "  * Beam Web Bearing Resistance * ");
                bs = 2.4f * w2 * d0 * Fu / 2f;
                fw = " 2.4 x w2 x d0 x Fu / 2.0 = ";
                fs = new string[3] { "w2", "d0", "Fu" }; ;
                ft = new float[3] { w2, d0, Fu };
                fv = new int[3] { 3, 3, 0 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
                cdF.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@2@ .d@0@. F@u@ / &Omega; = ", fx1, cdF.Format0(bs, 1), " kips, *J3-6a* ");
                cdF.FormStr0(ref n3, str3, "-");
                cdF.FormStr0(ref n3, str3, "  * Bolt Tear Out of angle Edge * ");
                by = ns * (1.2f * (ds - (d0 + 0.06f) / 2f) * tp * Fup) / 2f;
                fw = " ns x {1.2 x [Lev - (d0 + 0.06)/2] x tp x Fup} / 2.0 = ";
                fs = new string[5] { "tp", "d0", "Fup", "Lev", "ns" }; ;
                ft = new float[5] { tp, d0, Fup, ds, ns };
                fv = new int[5] { 3, 3, 0, 2, 0 };
                fx1 = cdF.StrFormu(fw, fs, ft, fv, 5);
                cdF.FormStr0(ref n3, str3, " Two angle:  V@cb4@ = ", " n@s@. {1.2 [L@ev@ - (d@0@ + 1/16)/2]. t@p@. F@up@} / &Omega; = ", fx1, cdF.Format0(by, 1), " kips, *J4-4* ");
            }
            // No HSS test applies here, so all four terms, including beam web bearing, enter the
            // minimum.
            bw = ba;
            if (bb < bw)
            {
                bw = bb;
            }
            if (bs < bw)
            {
                bw = bs;
            }
            if (by < bw)
            {
                bw = by;
            }
            fw = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4] =";
            fs = new string[4] { "Vcb1", "Vcb2", "Vcb3", "Vcb4" }; ;
            ft = new float[4] { ba, bb, bs, by };
            fv = new int[4] { 1, 1, 1, 1 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 4);
            cdF.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@] = ", fx1, cdF.Format0(bw, 1), " kips");
            // Here a is reused for the beam-side shear ratio; the prying z1 is no longer needed.
            // Only shear is checked here, with no tension interaction.
            a = az / bw;
            fw = "  Vrb / Vcb =";
            fs = new string[2] { "Vrb", "Vcb" }; ;
            ft = new float[2] { az, bw };
            fv = new int[2] { 1, 1 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
            cdF.FormStr0(ref n3, str3, " V@rb@ / V@cb@ = ", fx1, cdF.Format0(a, 2));
            // Example: Vrb = 10 and Vcb = 31.8 give 0.31. This is the only ratio from the
            // beam-side check that enters Res1.
            if (a > Res1)
            {
                Res1 = a;
            }
        }
        cdF.FormStr0(ref n3, str3, "-");
        cdF.FormStr0(ref n3, str3, "  # Angle leg Line Shear #  ");
        if (optLRFD)
        {
            // The gross line shear is 2 x 0.6 x phi 1.0 x tp x Lp x Fyp. The factor 1.2 already
            // contains the 2 x 0.6.
            c = 1.2f * tp * Lp * Fyp;
            // The net line shear removes n holes of (d0 + 1/16). This is 2 x 0.6 x 0.75 on the net
            // area.
            d = 0.75f * tp * (Lp - n * (d0 + 0.06f)) * Fup * 2f * 0.6f;
            fw = " 2 x 0.6 x 1.0 x tp x Lp x Fyp =";
            fs = new string[3] { "tp", "Lp", "Fyp" }; ;
            ft = new float[3] { tp, Lp, Fyp };
            fv = new int[3] { 3, 2, 0 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
            cdF.FormStr0(ref n3, str3, " V@c1@ = ", " 2(0.6) !f!.t@p@ . L@p@ . F@yp@ = ", fx1, cdF.Format0(c, 1), " kips, *J4-3* ");
            fw = " 2 x 0.6 x 0.75 x tp x [Lp - n x (d0 + 0.06)] x Fup =";
            fs = new string[5] { "tp", "Lp", "Fup", "d0", "n" }; ;
            ft = new float[5] { tp, Lp, Fup, d0, n };
            fv = new int[5] { 3, 2, 0, 3, 0 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 5);
            cdF.FormStr0(ref n3, str3, " V@c2@ = ", " 2(0.6) !f!.t@p@ . [L@p@ - n(d@0@ + 1/16)].F@up@ = ", fx1, cdF.Format0(d, 1), " kips, *J4-4* ");
        }
        else
        {
            // In ASD the same 1.2 is divided by 1.5 for the gross term and by 2.0 for the net
            // term.
            c = 1.2f * tp * Lp * Fyp / 1.5f;
            d = 1.2f * tp * (Lp - n * (d0 + 0.06f)) * Fup / 2f;
            fw = " 2 x 0.6 x tp x Lp x Fyp / 1.5 =";
            fs = new string[3] { "tp", "Lp", "Fyp" }; ;
            ft = new float[3] { tp, Lp, Fyp };
            fv = new int[3] { 3, 2, 0 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
            cdF.FormStr0(ref n3, str3, " V@c1@ = ", " 2(0.6) t@p@ . L@p@ . F@yp@ / &Omega; = ", fx1, cdF.Format0(c, 1), " kips, *J4-3* ");
            fw = " 2 x 0.6 x tp x [Lp - n x (d0 + 0.06)] x Fup / 2.0 =";
            fs = new string[5] { "tp", "Lp", "Fup", "d0", "n" }; ;
            ft = new float[5] { tp, Lp, Fup, d0, n };
            fv = new int[5] { 3, 2, 0, 3, 0 };
            fx1 = cdF.StrFormu(fw, fs, ft, fv, 5);
            cdF.FormStr0(ref n3, str3, " V@c2@ = ", " 2(0.6) t@p@ . [L@p@ - n(d@0@ + 1/16)].F@up@ / &Omega; = ", fx1, cdF.Format0(d, 1), " kips, *J4-4* ");
        }
        // Example: tp = 0.5, Lp = 8.5, n = 3, d0 = 0.75, Fyp = 36 and Fup = 58 give Vc1 = 183.6
        // and Vc2 = 0.9 x 0.5 x 6.07 x 58 = 158.4 in LRFD, so rupture governs at 158.4 kips.
        e = c;
        if (d < e)
        {
            e = d;
        }
        fw = " Min. [ Vc1,   Vc2] =";
        fs = new string[2] { "Vc1", "Vc2" }; ;
        ft = new float[2] { c, d };
        fv = new int[2] { 1, 1 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 2);
        cdF.FormStr0(ref n3, str3, "     V@c@ = ", " Min. [ V@c1@,   V@c2@] = ", fx1, cdF.Format0(e, 1), " kips");
        // The line shear ratio divides by ns, because Vuy is shared by ns angles. Vc must be
        // nonzero, and a net length of zero or less makes it zero or negative.
        a = Vuy / e / ns;
        fw = "  Vuy / (ns x Vc) =";
        fs = new string[3] { "Vuy", "Vc", "ns" }; ;
        ft = new float[3] { Vuy, e, ns };
        fv = new int[3] { 1, 1, 0 };
        fx1 = cdF.StrFormu(fw, fs, ft, fv, 3);
        if (optLRFD)
        {
            cdF.FormStr0(ref n3, str3, " V@uy@ / (n@s@. V@c@) = ", fx1, cdF.Format0(a, 2));
        }
        else
        {
            cdF.FormStr0(ref n3, str3, " V@ay@ / (n@s@. V@c@) = ", fx1, cdF.Format0(a, 2));
        }
        // Example: Vuy = 40, Vc = 158.4 and ns = 2 give 0.126.
        if (a > Res1)
        {
            Res1 = a;
        }
        // This repeats the bw1 test from the beam check, so block shear on the beam leg appears
        // only together with that section.
        if (bw1 == 1)
        {
            cdF.FormStr0(ref n3, str3, "- ");
            cdF.FormStr0(ref n3, str3, "  # Block Shear Rupture Unity Check (Angle Leg with Beam) :#");
            // Block shear on the beam leg, mode 1, runs only in the bolts-through-beam case.
            BSAngle2(ns, optLRFD, 1, ds, tp, n, s, d0, Fyp, Fup, Vuy, hb0, g2, hg0, g1, Pu);
        }
        // Both BSAngle2 calls pass the same arguments apart from the mode number, and each follows
        // its own heading line.
        if (view_.SType[view_.MSection[mi2] - 1] != "HSS")
        {
            cdF.FormStr0(ref n3, str3, "-");
            cdF.FormStr0(ref n3, str3, "  #Block Shear Rupture Unity Check (Angle Leg with Supporting Member):#");
            // Block shear on the supporting leg, mode 2, is skipped for HSS supports, just like
            // member bearing.
            BSAngle2(ns, optLRFD, 2, ds, tp, n, s, d0, Fyp, Fup, Vuy, hb0, g2, hg0, g1, Pu);
        }
        // Clearing these locals and the component references at the end does not change the
        // report. The next call looks both components up again.
        fs = null;
        ft = null;
        fv = null;
        view_ = null;
        cdF = null;
    }
}
