/*
 * Checks a bolted end plate under combined tension and shear and writes every step of the work as
 * formatted report lines through a Commons helper. The steps run in a fixed order: the plate
 * thickness needed against prying, the prying force added to each bolt, the bolt shear and bearing
 * resistances and their combined check with tension, then the gross and net line shear and the
 * block shear rupture of the plate. Each step writes its result through CS.FormStr0 with the class
 * members n3 (by ref) and str3. optLRFD chooses between φ-factored and Ω-divided resistances.
 * Every unity ratio the method computes may raise the class member Res1, which only ever increases
 * here.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class EndPL : MonoBehaviour {
    /// <summary>
    /// Tension Pu and shear Vuy are shared by 2n bolts. type selects which supporting part's
    /// bearing is checked: 1 uses thickness t1, 3 and every other value use w1. The output labels
    /// give lengths in inches, forces in kips and stresses in ksi.
    /// </summary>
    void USPlateBolt(float g, float w2, float d0, float Leh, float Pu,
        int n, float s, float Fub, float Fup, float tp, float Vuy, int type,
        float t1, float w1, float Fu, float Lp, float Fyp, float Lev, bool optLRFD) {
        // Several locals are reused for unrelated quantities as the method goes on: az is first
        // the β ratio and then t_c, x is first B and then T_cb, v is first the hole factor and
        // then the interaction sum, and b is first z1 and then the block shear ratio.
        float a, b, c, d, e, f, i, j, k, p, t, u, v, w, x, y, z, alfa1,
          az, ba, bb, bs, bw, by, cb, cg, ci;
        string[] stra;
        float[] x1;
        int[] n1;
        string str, str2;
        // Every output line goes through this Commons instance, so the scene must have an active
        // object named Main Camera that carries that component when the method runs.
        Commons CS = GameObject.Find("Main Camera").GetComponent<Commons>();
        CS.FormStr0(ref n3, str3, "-");
        CS.FormStr0(ref n3, str3, "  # Bolt Prying Action for End Plate in Tension#  ");
        // Each step follows the same pattern: compute the value, then pass StrFormu the plain
        // formula in str, the symbol names in stra, their values in x1, an integer per value in n1
        // and the count. The first label shows the same formula with @ and ^ markers for display.
        // With g = 5.5 and w2 = 0.5, z = 2.5.
        a = (g - w2) / 2; str = " (g - w2) / 2 ="; stra = new string[2] { "g", "w2" };
        x1 = new float[2] { g, w2 }; n1 = new int[2] { 2, 3 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        CS.FormStr0(ref n3, str3, " z =", " (g - w@2@) / 2 = ", str2, CS.Format0(a, 2), " in.");
        // z1 measures z from the edge of the bolt hole; with d0 = 0.75 it gives 2.5 − 0.375 =
        // 2.125.
        b = a - d0 / 2; str = " z - d0 / 2 ="; stra = new string[2] { "z", "d0" };
        x1 = new float[2] { a, d0 }; n1 = new int[2] { 2, 3 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        CS.FormStr0(ref n3, str3, " z@1@ = ", " z - d@0@ / 2 = ", str2, CS.Format0(b, 2), " in.");
        c = Leh;
        // a is Leh capped at 1.25z; with Leh = 1.5 and z = 2.5 the cap is 3.125, so a stays 1.5.
        if (c > 1.25f * a) {
            c = 1.25f * a;
        }
        str = "  Min. [ Leh,  1.25 x z] ="; stra = new string[2] { "Leh", "z" };
        x1 = new float[2] { Leh, a }; n1 = new int[2] { 2, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        CS.FormStr0(ref n3, str3, " a = ", " Min. [ L@eh@,  1.25 z] = ", str2, CS.Format0(c, 2), " in.");
        // a1 = 1.5 + 0.375 = 1.875, used later as the a1/z1 ratio in β and in the prying force q.
        d = c + d0 / 2; str = "  a + d0 / 2 ="; stra = new string[2] { "a", "d0" };
        x1 = new float[2] { c, d0 }; n1 = new int[2] { 2, 3 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        CS.FormStr0(ref n3, str3, " a@1@ = ", " a + d@0@ / 2 = ", str2, CS.Format0(d, 2), " in.");
        // The hole diameter j feeds the hole factor v below and the net areas of both shear
        // checks, so all of them use this one allowance over d0.
        j = d0 + 0.06f;
        CS.FormStr0(ref n3, str3, " d@h@ = ", " d@0@ + 1/16 = ", CS.Format0(j, 3), " in.");
        // The load is split evenly over 2n bolts; Pu = 40 with n = 4 gives 5 kips per bolt. The
        // optLRFD branch changes only the label, P_u or P_a.
        u = Pu / n / 2; str = "  Pu / (2 x n) ="; stra = new string[2] { "Pu", "n" };
        x1 = new float[2] { Pu, n }; n1 = new int[2] { 1, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        if (optLRFD) {
            CS.FormStr0(ref n3, str3, " Required tensile load per bolt:  P@rb@ = ", " P@u@ / (2 n) = ", str2, CS.Format0(u, 1), " kips");
        } else {
            CS.FormStr0(ref n3, str3, " Required tensile load per bolt:  P@rb@ = ", " P@a@ / (2 n) = ", str2, CS.Format0(u, 1), " kips");
        }
        // The hole factor is the fraction of pitch left after the hole: s = 3 with j = 0.81 gives
        // 1 − 0.27 = 0.73.
        v = 1 - j / s; str = " 1 - dh / s ="; stra = new string[2] { "dh", "s" };
        x1 = new float[2] { j, s }; n1 = new int[2] { 3, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        CS.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / s = ", str2, CS.Format0(v, 2));
        // Fub = 120 gives F_nt = 90 ksi, which is reused later for T_cb.
        y = 0.75f * Fub; str = "  0.75 x Fub ="; stra = new string[1] { "Fub" };
        x1 = new float[1] { Fub }; n1 = new int[1] { 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 1);
        CS.FormStr0(ref n3, str3, "  Nominal tensile stress of one bolt:  F@nt@ = ", " 0.75 F@ub@ = ", str2, CS.Format0(y, 1), " ksi ");
        // With F_nt = 90 and d0 = 0.75 the bolt area is 0.4418 in², so LRFD gives B = 0.9 × 90 ×
        // 0.4418 ≈ 35.8 kips; ASD divides by 1.67 instead and gives ≈ 23.8.
        if (optLRFD) {
            x = 0.9f * y * Mathf.PI * Pow0(d0, 2) / 4; str = "  0.9 x Fnt x 3.14 x d0^2^ / 4 ="; stra = new string[2] { "Fnt", "d0" };
            x1 = new float[2] { y, d0 }; n1 = new int[2] { 0, 3 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
            CS.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " !f!. F@nt@. !p!. d@0@^2^ / 4 = ", str2, CS.Format0(x, 1), " kips, *J3-1* ");
        } else {
            x = y * Mathf.PI * Pow0(d0, 2) / 4 / 1.67f; str = " Fnt x 3.14 x d0^2^ / (4 x 1.67) ="; stra = new string[2] { "Fnt", "d0" };
            x1 = new float[2] { y, d0 }; n1 = new int[2] { 0, 3 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
            CS.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " F@nt@. !p!. d@0@^2^ / (4 &Omega;) = ", str2, CS.Format0(x, 1), " kips, *J3-1* ");
        }
        // β compares spare bolt capacity with the a1/z1 lever ratio: (1.875 / 2.125) × (35.8 / 5 −
        // 1) ≈ 5.43.
        z = d / b * (x / u - 1); str = " (a1 / z1) x (Tcb / Prb - 1) ="; stra = new string[4] { "Tcb", "Prb", "a1", "z1" };
        x1 = new float[4] { x, u, d, b }; n1 = new int[4] { 1, 1, 2, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
        CS.FormStr0(ref n3, str3, "  !b! = ", " (a@1@ / z@1@) . (B / P@rb@ - 1) = ", str2, CS.Format0(z, 2));
        // When β reaches 1, α1 is fixed at 1. Otherwise α1 is β / [v(1 − β)], limited to 1. The
        // factor 1 − β is positive in that branch, and any az below 1 is used as is.
        if (z >= 1) {
            CS.FormStr0(ref n3, str3, " !b! &ge; 1.0 ");
            alfa1 = 1;
            CS.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
        } else {
            CS.FormStr0(ref n3, str3, " !b! &lt; 1.0 ");
            // For example, β = 0.3 and v = 0.73 give 0.3 / 0.73 / 0.7 ≈ 0.587, so α1 = 0.587. β =
            // 0.5 gives about 1.37, which falls back to 1.
            az = z / v / (1 - z); str = " Beta / [ Fa x (1 - Beta)] ="; stra = new string[2] { "Beta", "Fa" };
            x1 = new float[2] { z, v }; n1 = new int[2] { 2, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
            CS.FormStr0(ref n3, str3, " !b! / [ !j! .(1 - !b!)] = ", str2, CS.Format0(az, 2));
            if (az < 1) {
                alfa1 = az;
                CS.FormStr0(ref n3, str3, " !a!@1@ = ", CS.Format0(az, 2));
            } else {
                alfa1 = 1;
                CS.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
            }
        }
        if (optLRFD) {
            // With u = 5, z1 = 2.125, s = 3, Fup = 58, v = 0.73 and α1 = 1, this gives √(42.5 /
            // 270.9) ≈ 0.396 in. In the ASD branch the constant 6.68 is 4 × 1.67, the same Ω used
            // for B.
            w = Pow0(4 * u * b / (0.9f * s * Fup * (1 + v * alfa1)), 0.5f); str = " {4 x Prb x z1 / [0.9 x s x Fup x (1 + Fa x Alfa1)]}^0.5^ =";
            stra = new string[6] { "Fup", "Prb", "z1", "Fa", "Alfa1", "s" };
            x1 = new float[6] { Fup, u, b, v, alfa1, s }; n1 = new int[6] { 0, 1, 3, 2, 2, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 6);
            CS.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@p@] = ", " {4 P@rb@ . z@1@ / [!f!. s . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", str2, CS.Format0(w, 3), " in. ");
        } else {
            w = Pow0(6.68f * u * b / (s * Fup * (1 + v * alfa1)), 0.5f); str = " {4 x 1.67 x Prb x z1 / [s x Fup x (1 + Fa x Alfa1)]}^0.5^ =";
            stra = new string[6] { "Fup", "Prb", "z1", "Fa", "Alfa1", "s" };
            x1 = new float[6] { Fup, u, b, v, alfa1, s }; n1 = new int[6] { 0, 1, 3, 2, 2, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 6);
            CS.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@p@] = ", " {4 &Omega; .P@rb@ . z@1@ / [s . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", str2, CS.Format0(w, 3), " in. ");
        }
        // Here the thickness check is only reported. It does not change Res1, and the calculation
        // goes on either way.
        if (w <= tp) {
            CS.FormStr0(ref n3, str3, " [t@p@] &le; t@p@ ,  <b>OK</b> ");
        } else {
            CS.FormStr0(ref n3, str3, " [t@p@] &gt; t@p@ ,  <b>No</b> ");
        }
        CS.FormStr0(ref n3, str3, "-");
        CS.FormStr0(ref n3, str3, " # Bolt Prying Action for Bolt Strength # ");
        if (optLRFD) {
            // t_c is the plate thickness at which the full bolt capacity B is reached without
            // prying. For the numbers above, √(4 × 35.8 × 2.125 / 156.6) ≈ 1.39 in.
            az = Pow0(4 * x * b / (0.9f * s * Fup), 0.5f); str = " [4 x Tcb x z1 / (0.9 x s x Fup)]^0.5^ =";
            stra = new string[4] { "Fup", "Tcb", "z1", "s" };
            x1 = new float[4] { Fup, x, b, s }; n1 = new int[4] { 0, 1, 2, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
            CS.FormStr0(ref n3, str3, " t@c@ = ", " [4 B . z@1@ / (!f!. s . F@up@)]^0.5^ = ", str2, CS.Format0(az, 3), " in. ");
        } else {
            az = Pow0(6.68f * x * b / (s * Fup), 0.5f); str = " [4 x 1.67 x Tcb x z1 / (s x Fup)]^0.5^ =";
            stra = new string[4] { "Fup", "Tcb", "z1", "s" };
            x1 = new float[4] { Fup, x, b, s }; n1 = new int[4] { 0, 1, 2, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
            CS.FormStr0(ref n3, str3, " t@c@ = ", " [4 &Omega; .B . z@1@ / (s . F@up@)]^0.5^ = ", str2, CS.Format0(az, 3), " in. ");
        }
        // α1 is recomputed for the actual tp, and this value replaces the one found in the
        // thickness check. With tp = 0.5 it gives ((5 / 35.8) × 2.79² − 1) / 0.73 ≈ 0.118.
        alfa1 = (u / x * Pow0(az / tp, 2) - 1) / v; str = " [(Prb / Tcb) x (tc / tp)^2^ - 1] / Fa =";
        stra = new string[5] { "tc", "tp", "Fa", "Prb", "Tcb" };
        x1 = new float[5] { az, tp, v, u, x }; n1 = new int[5] { 3, 3, 2, 1, 1 }; str2 = CS.StrFormu(str, stra, x1, n1, 5);
        CS.FormStr0(ref n3, str3, "  !a!@1@ = ", " [(P@rb@ / B) . (t@c@ / t@p@)^2^ - 1] / !j! = ", str2, CS.Format0(alfa1, 2));
        // α1 is kept in [0, 1]. A plate thick enough to give a negative value yields α1 = 0, so
        // the prying force q becomes 0.
        if (alfa1 < 0) {
            alfa1 = 0;
            CS.FormStr0(ref n3, str3, " !a!@1@ = 0 ");
        } else if (alfa1 > 1) {
            alfa1 = 1;
            CS.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
        }
        // Continuing the example, q = 35.8 × 0.73 × 0.118 × (2.125 / 1.875) × (0.5 / 1.39)² ≈ 0.45
        // kips, so T_rb ≈ 5.45 kips.
        ba = x * v * alfa1 * (b / d) * Pow0(tp / az, 2); str = " Tcb x Fa x alfa1 x (z1 / a1) x (tp / tc)^2^ ="; stra = new string[7] { "Tcb", "tp", "Fa", "tc", "alfa1", "z1", "a1" };
        x1 = new float[7] { x, tp, v, az, alfa1, b, d }; n1 = new int[7] { 1, 3, 2, 3, 2, 2, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 7);
        CS.FormStr0(ref n3, str3, " q = ", " B . !j! . !a!@1@ . (z@1@ / a@1@) .(t@p@ / t@c@)^2^ = ", str2, CS.Format0(ba, 1), " kips");
        bb = u + ba; str = " Prb + q ="; stra = new string[2] { "Prb", "q" };
        x1 = new float[2] { u, ba }; n1 = new int[2] { 1, 1 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        CS.FormStr0(ref n3, str3, " Tension per bolt including prying:  T@rb@ = ", " P@rb@ + q = ", str2, CS.Format0(bb, 1), " kips");
        CS.FormStr0(ref n3, str3, "- ");
        // Shear is split over the same 2n bolts as the tension; only the label depends on optLRFD.
        bs = Vuy / n / 2; str = " Vuy / (2 x n) ="; stra = new string[2] { "Vuy", "n" };
        x1 = new float[2] { Vuy, n }; n1 = new int[2] { 1, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        if (optLRFD) {
            CS.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ", " V@uy@ / (2 n) = ", str2, CS.Format0(bs, 1), " kips");
        } else {
            CS.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ", " V@ay@ / (2 n) = ", str2, CS.Format0(bs, 1), " kips");
        }
        CS.FormStr0(ref n3, str3, "- ");
        CS.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        if (optLRFD) {
            // The LRFD factor 0.3 is 0.4 × φ 0.75, giving 0.3 × 120 × 0.4418 ≈ 15.9 kips. ASD uses
            // 0.4 with Ω = 2 instead.
            bw = 0.3f * Fub * Mathf.PI * Pow0(d0, 2) / 4; str = "  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 ="; stra = new string[2] { "Fub", "d0" };
            x1 = new float[2] { Fub, d0 }; n1 = new int[2] { 0, 3 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
            CS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! .(1) .F@ub@. !p!. d@0@^2^ / 4 = ", str2, CS.Format0(bw, 1), " kips, *J3-1* ");
        } else {
            bw = 0.4f * Fub * Mathf.PI * Pow0(d0, 2) / 4 / 2; str = "  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
            stra = new string[2] { "Fub", "d0" };
            x1 = new float[2] { Fub, d0 }; n1 = new int[2] { 0, 3 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
            CS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) .F@ub@. !p!. d@0@^2^ / (4 &Omega;) = ", str2, CS.Format0(bw, 1), " kips, *J3-1* ");
        }
        CS.FormStr0(ref n3, str3, "-");
        CS.FormStr0(ref n3, str3, " * Plate Bearing Resistance * ");
        if (optLRFD) {
            by = 2.4f * 0.75f * tp * d0 * Fup; str = " 2.4 x 0.75 x tp x d0 x Fup = ";
            stra = new string[3] { "tp", "d0", "Fup" };
            x1 = new float[3] { tp, d0, Fup }; n1 = new int[3] { 3, 3, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
            CS.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@p@ .d@0@ .F@up@  = ", str2, CS.Format0(by, 1), " kips, *J3-6a* ");
        } else {
            by = 2.4f * tp * d0 * Fup / 2; str = " 2.4 x tp x d0 x Fup / 2.0 = ";
            stra = new string[3] { "tp", "d0", "Fup" };
            x1 = new float[3] { tp, d0, Fup }; n1 = new int[3] { 3, 3, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
            CS.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@p@ .d@0@ .F@up@ / &Omega;  = ", str2, CS.Format0(by, 1), " kips, *J3-6a* ");
        }
        CS.FormStr0(ref n3, str3, "-");
        // Only type 1 uses t1 and only type 3 is labelled girder web. Every other type value, not
        // just 2, falls to the column web branch with w1. All three use the strength Fu.
        if (type == 1) {
            CS.FormStr0(ref n3, str3, "  * Column Flange Bearing Resistance * ");
            if (optLRFD) {
                cb = 2.4f * 0.75f * t1 * d0 * Fu; str = " 2.4 x 0.75 x t1 x d0 x Fu = ";
                stra = new string[3] { "t1", "d0", "Fu" };
                x1 = new float[3] { t1, d0, Fu }; n1 = new int[3] { 3, 3, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
                CS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@1@ .d@0@ .F@u@  = ", str2, CS.Format0(cb, 1), " kips, *J3-6a* ");
            } else {
                cb = 2.4f * t1 * d0 * Fu / 2; str = " 2.4 x t1 x d0 x Fu / 2.0 = ";
                stra = new string[3] { "t1", "d0", "Fu" };
                x1 = new float[3] { t1, d0, Fu }; n1 = new int[3] { 3, 3, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
                CS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@1@ .d@0@ .F@u@ / &Omega;  = ", str2, CS.Format0(cb, 1), " kips, *J3-6a* ");
            }
        } else if (type == 3) {
            CS.FormStr0(ref n3, str3, "  * Girder Web Bearing Resistance * ");
            if (optLRFD) {
                cb = 2.4f * 0.75f * w1 * d0 * Fu; str = " 2.4 x 0.75 x w1 x d0 x Fu = ";
                stra = new string[3] { "w1", "d0", "Fu" };
                x1 = new float[3] { w1, d0, Fu }; n1 = new int[3] { 3, 3, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
                CS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@1@ .d@0@ .F@u@  = ", str2, CS.Format0(cb, 1), " kips, *J3-6a* ");
            } else {
                cb = 2.4f * w1 * d0 * Fu / 2; str = " 2.4 x w1 x d0 x Fu / 2.0 = ";
                stra = new string[3] { "w1", "d0", "Fu" };
                x1 = new float[3] { w1, d0, Fu }; n1 = new int[3] { 2, 2, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
                CS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@1@ .d@0@ .F@u@ / &Omega;  = ", str2, CS.Format0(cb, 1), " kips, *J3-6a* ");
            }
        } else {
            CS.FormStr0(ref n3, str3, "  * Column Web Bearing Resistance * ");
            if (optLRFD) {
                cb = 2.4f * 0.75f * w1 * d0 * Fu; str = " 2.4 x 0.75 x w1 x d0 x Fu = ";
                stra = new string[3] { "w1", "d0", "Fu" };
                x1 = new float[3] { w1, d0, Fu }; n1 = new int[3] { 3, 3, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
                CS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@1@ .d@0@ .F@u@  = ", str2, CS.Format0(cb, 1), " kips, *J3-6a* ");
            } else {
                cb = 2.4f * w1 * d0 * Fu / 2; str = " 2.4 x w1 x d0 x Fu / 2.0 = ";
                stra = new string[3] { "w1", "d0", "Fu" };
                x1 = new float[3] { w1, d0, Fu }; n1 = new int[3] { 2, 2, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
                CS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@1@ .d@0@ .F@u@ / &Omega;  = ", str2, CS.Format0(cb, 1), " kips, *J3-6a* ");
            }
        }
        CS.FormStr0(ref n3, str3, "-");
        CS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Plate Edge * ");
        if (optLRFD) {
            // The clear edge distance is Lev minus half the hole. With Lev = 1.25 it is 1.25 −
            // 0.405 = 0.845 in, giving 0.9 × 0.845 × 0.5 × 58 ≈ 22.1 kips in LRFD.
            cg = 1.2f * 0.75f * (Lev - (d0 + 0.06f) / 2) * tp * Fup; str = " 1.2 x 0.75 [Lev - (d0 + 0.06)/2] x tp x Fup = ";
            stra = new string[4] { "tp", "d0", "Fup", "Lev" };
            x1 = new float[4] { tp, d0, Fup, Lev }; n1 = new int[4] { 3, 3, 0, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
            CS.FormStr0(ref n3, str3, " V@cb4@ = ", " 1.2 !f!.[L@ev@ - (d@0@ + 1/16)/2]. t@p@. F@up@ = ", str2, CS.Format0(cg, 1), " kips, *J4-4* ");
        } else {
            cg = 1.2f * (Lev - (d0 + 0.06f) / 2) * tp * Fup / 2; str = " 1.2 x [Lev - (d0 + 0.06)/2] x tp x Fup / 2.0 = ";
            stra = new string[4] { "tp", "d0", "Fup", "Lev" };
            x1 = new float[4] { tp, d0, Fup, Lev }; n1 = new int[4] { 3, 3, 0, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
            CS.FormStr0(ref n3, str3, " V@cb4@ = ", " 1.2 [L@ev@ - (d@0@ + 1/16)/2]. t@p@. F@up@ / &Omega; = ", str2, CS.Format0(cg, 1), " kips, *J4-4* ");
        }
        // The governing shear resistance per bolt is the smallest of the four values. In the
        // example these are 15.9, 39.2, the support bearing and 22.1, so the bolt shear value of
        // 15.9 governs unless the support bearing is lower.
        ci = bw; if (by < ci) { ci = by; }
        if (cb < ci) { ci = cb; }
        if (cg < ci) { ci = cg; }
        str = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4] ="; stra = new string[4] { "Vcb1", "Vcb2", "Vcb3", "Vcb4" };
        x1 = new float[4] { bw, by, cb, cg }; n1 = new int[4] { 1, 1, 1, 1 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
        CS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@] = ", str2, CS.Format0(ci, 1), " kips");
        CS.FormStr0(ref n3, str3, "-");
        if (optLRFD) {
            // x is overwritten here with φ = 0.75 (Ω = 2 in ASD), so the interaction below uses
            // this T_cb. The earlier B with 0.9 or 1.67 serves only the prying steps.
            x = 0.75f * y * Mathf.PI * Pow0(d0, 2) / 4; str = "  0.75 x Fnt x 3.14 x d0^2^ / 4 ="; stra = new string[2] { "Fnt", "d0" };
            x1 = new float[2] { y, d0 }; n1 = new int[2] { 0, 3 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
            CS.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " !f!. F@nt@. !p!. d@0@^2^ / 4 = ", str2, CS.Format0(x, 1), " kips, *J3-1* ");
        } else {
            x = y * Mathf.PI * Pow0(d0, 2) / 4 / 2; str = " Fnt x 3.14 x d0^2^ / (4 x 2) ="; stra = new string[2] { "Fnt", "d0" };
            x1 = new float[2] { y, d0 }; n1 = new int[2] { 0, 3 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
            CS.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " F@nt@. !p!. d@0@^2^ / (4 &Omega;) = ", str2, CS.Format0(x, 1), " kips, *J3-1* ");
        }
        CS.FormStr0(ref n3, str3, "-");
        // v now holds the interaction sum and no longer the hole factor. For example, V_rb = 2,
        // V_cb = 15.9 and T_rb = 5.45 with T_cb = 29.8 give 0.126 + 0.183 ≈ 0.31, which is checked
        // against 1.3.
        v = bs / ci + bb / x; str = " (Vrb / Vcb) + (Trb / Tcb) ="; stra = new string[4] { "Vrb", "Vcb", "Trb", "Tcb" };
        x1 = new float[4] { bs, ci, bb, x }; n1 = new int[4] { 1, 1, 1, 1 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
        CS.FormStr0(ref n3, str3, " (V@rb@ / V@cb@) + (T@rb@ / T@cb@) = ", str2, CS.Format0(v, 2));
        if (v <= 1.3f) {
            CS.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  =  &le; 1.3,    <b>OK</b> ");
        } else {
            CS.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  =  &gt; 1.3,     <b>No</b> ");
        }
        // Res1 takes the raw interaction sum, even though this check passes up to 1.3 and not 1.0.
        if (v > Res1) {
            Res1 = v;
        }
        CS.FormStr0(ref n3, str3, "-");
        CS.FormStr0(ref n3, str3, "  # End Plate Line Shear #  ");
        if (optLRFD) {
            // The factor 1.2 is two shear planes × 0.6, with φ = 1.0 in LRFD. For example, tp =
            // 0.5, Lp = 11.5 and Fyp = 36 give 248.4 kips.
            p = 1.2f * tp * Lp * Fyp; str = " 2 x 0.6 x 1.0 x tp x Lp x Fyp =";
            stra = new string[3] { "tp", "Lp", "Fyp" };
            x1 = new float[3] { tp, Lp, Fyp }; n1 = new int[3] { 3, 2, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
            CS.FormStr0(ref n3, str3, " V@c1@ = ", " 2(0.6).!f!. t@p@ . L@p@ . F@yp@ = ", str2, CS.Format0(p, 1), " kips, *J4-3* ");
            // The net length removes n holes of j; with n = 4 it is 11.5 − 3.24 = 8.26, giving 0.9
            // × 0.5 × 8.26 × 58 ≈ 215.6 kips.
            t = 1.2f * 0.75f * tp * (Lp - n * (d0 + 0.06f)) * Fup; str = " 2 x 0.6 x 0.75 x tp x [Lp - n x (d0 + 0.06)] x Fup =";
            stra = new string[5] { "tp", "Lp", "Fup", "d0", "n" };
            x1 = new float[5] { tp, Lp, Fup, d0, n }; n1 = new int[5] { 3, 2, 0, 3, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 5);
            CS.FormStr0(ref n3, str3, " V@c2@ = ", " 2(0.6).!f!. t@p@ . [L@p@ - n(d@0@ + 1/16)] .F@up@ = ", str2, CS.Format0(t, 1), " kips, *J4-4* ");
        } else {
            p = 1.2f * tp * Lp * Fyp / 1.5f; str = " 2 x 0.6 x tp x Lp x Fyp / 1.5 =";
            stra = new string[3] { "tp", "Lp", "Fyp" };
            x1 = new float[3] { tp, Lp, Fyp }; n1 = new int[3] { 3, 2, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
            CS.FormStr0(ref n3, str3, " V@c1@ = ", " 2(0.6) t@p@ . L@p@ . F@yp@ / &Omega; = ", str2, CS.Format0(p, 1), " kips, *J4-3* ");
            t = 1.2f * tp * (Lp - n * (d0 + 0.06f)) * Fup / 2; str = " 2 x 0.6 x tp x [Lp - n x (d0 + 0.06)] x Fup / 2.0 =";
            stra = new string[5] { "tp", "Lp", "Fup", "d0", "n" };
            x1 = new float[5] { tp, Lp, Fup, d0, n }; n1 = new int[5] { 3, 2, 0, 3, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 5);
            CS.FormStr0(ref n3, str3, " V@c2@ = ", " 2(0.6) t@p@ . [L@p@ - n(d@0@ + 1/16)] .F@up@ / &Omega; = ", str2, CS.Format0(t, 1), " kips, *J4-4* ");
        }
        // V_c is the smaller of gross yielding and net rupture, 215.6 kips in the example.
        k = p;
        if (t < p) {
            k = t;
        }
        str = " Min. [ Vc1,   Vc2] ="; stra = new string[2] { "Vc1", "Vc2" };
        x1 = new float[2] { p, t }; n1 = new int[2] { 1, 1 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        CS.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,   V@c2@] = ", str2, CS.Format0(k, 1), " kips");
        if (optLRFD) {
            // This ratio uses the full Vuy against V_c for both planes, unlike the block shear
            // ratio below, which halves Vuy.
            if (Vuy / k <= 1) {
                CS.FormStr0(ref n3, str3, " V@uy@ / V@c@  = " + CS.Format0(Vuy / k, 2) +
                  " &le; 1,   <b> OK</b> ");
            } else {
                CS.FormStr0(ref n3, str3, " V@uy@ / V@c@  = " + CS.Format0(Vuy / k, 2) +
                  " &gt; 1,   <b>No</b> ");
            }
        } else {
            if (Vuy / k <= 1) {
                CS.FormStr0(ref n3, str3, " V@ay@ / V@c@  = " + CS.Format0(Vuy / k, 2) +
                  " &le; 1,   <b> OK</b> ");
            } else {
                CS.FormStr0(ref n3, str3, " V@ay@ / V@c@  = " + CS.Format0(Vuy / k, 2) +
                  " &gt; 1,   <b>No</b> ");
            }
        }
        // Res1 takes the line shear ratio whether or not it exceeds 1.
        if (Vuy / k > Res1) {
            Res1 = Vuy / k;
        }
        CS.FormStr0(ref n3, str3, "-");
        CS.FormStr0(ref n3, str3, " #End Plate Block Shear Rupture Unity Check:#");
        // The gross shear area runs from the end edge through all n bolts along one line. For
        // example, Lev = 1.25, n = 4, s = 3 and tp = 0.5 give 0.625 + 4.5 = 5.125 in².
        e = Lev * tp + (n - 1) * s * tp; str = "  Lev x tp + (n-1) x s x tp = ";
        stra = new string[4] { "Lev", "tp", "n", "s" };
        x1 = new float[4] { Lev, tp, n, s }; n1 = new int[4] { 2, 3, 0, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
        CS.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@p@ + (n-1) . s . t@p@ = ", str2, CS.Format0(e, 2), " in.^2^");
        // n − 0.5 holes are removed because the end hole is cut by the block edge: 5.125 − 0.81 ×
        // 3.5 × 0.5 ≈ 3.71 in².
        f = e - j * (n - 0.5f) * tp; str = " Agv - dh x (n - 0.5) x tp =";
        stra = new string[4] { "Agv", "dh", "tp", "n" };
        x1 = new float[4] { e, j, tp, n }; n1 = new int[4] { 2, 3, 3, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
        CS.FormStr0(ref n3, str3, "  Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . (n - 0.5) . t@p@ = ", str2, CS.Format0(f, 2), " in.^2^");
        // The tension leg runs from the bolt line to the side edge, less half a hole: 1.5 × 0.5 −
        // 0.81 × 0.25 ≈ 0.548 in².
        i = Leh * tp - j * tp / 2; str = " Leh x tp - dh x tp / 2 ="; stra = new string[3] { "Leh", "dh", "tp" };
        x1 = new float[3] { Leh, j, tp }; n1 = new int[3] { 2, 3, 3 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
        CS.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@p@ - d@h@ . t@p@ / 2 = ", str2, CS.Format0(i, 2), " in.^2^");
        if (optLRFD) {
            // Both block shear forms share the same tension rupture term. p uses yielding on the
            // gross shear area with Fyp, and t uses rupture on the net area with Fup. The smaller
            // of the two governs.
            p = 0.75f * (i * Fup + 0.6f * e * Fyp); str = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
            stra = new string[4] { "Ant", "Fyp", "Agv", "Fup" };
            x1 = new float[4] { i, Fyp, e, Fup }; n1 = new int[4] { 2, 0, 2, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
            CS.FormStr0(ref n3, str3, "  V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", str2, CS.Format0(p, 1), " kips, *J4-5* ");
            t = 0.75f * (i * Fup + 0.6f * f * Fup); str = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
            stra = new string[3] { "Ant", "Fup", "Anv" };
            x1 = new float[3] { i, Fup, f }; n1 = new int[3] { 2, 0, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
            CS.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", str2, CS.Format0(t, 1), " kips, *J4-5* ");
        } else {
            p = (i * Fup + 0.6f * e * Fyp) / 2; str = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
            stra = new string[4] { "Ant", "Fyp", "Agv", "Fup" };
            x1 = new float[4] { i, Fyp, e, Fup }; n1 = new int[4] { 2, 0, 2, 0 }; str2 = CS.StrFormu(str, stra, x1, n1, 4);
            CS.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", str2, CS.Format0(p, 1), " kips, *J4-5* ");
            t = (i * Fup + 0.6f * f * Fup) / 2; str = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
            stra = new string[3] { "Ant", "Fup", "Anv" };
            x1 = new float[3] { i, Fup, f }; n1 = new int[3] { 2, 0, 2 }; str2 = CS.StrFormu(str, stra, x1, n1, 3);
            CS.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", str2, CS.Format0(t, 1), " kips, *J4-5* ");
        }
        k = p;
        if (k > t) {
            k = t;
        }
        str = " Min. [ Vc1,  Vc2] ="; stra = new string[2] { "Vc1", "Vc2" };
        x1 = new float[2] { p, t }; n1 = new int[2] { 1, 1 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        CS.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", str2, CS.Format0(k, 1), " kips");
        // b is reused here as the block shear ratio. Vuy is halved, so each block takes half the
        // shear.
        b = Vuy / 2 / k; str = "  Vuy / (2 x Vc) ="; stra = new string[2] { "Vuy", "Vc" };
        x1 = new float[2] { Vuy, k }; n1 = new int[2] { 1, 1 }; str2 = CS.StrFormu(str, stra, x1, n1, 2);
        if (optLRFD) {
            CS.FormStr0(ref n3, str3, " V@uy@ / (2 V@c@) = ", str2, CS.Format0(b, 2));
        } else {
            CS.FormStr0(ref n3, str3, " V@ay@ / (2 V@c@) = ", str2, CS.Format0(b, 2));
        }
        // Res1 ends the method as the largest of its earlier value, the interaction sum, the line
        // shear ratio and this block shear ratio.
        if (b > Res1) {
            Res1 = b;
        }
        stra = null; x1 = null; n1 = null; CS = null;
    }
}
