/*
 * Writes a step-by-step bolt and end plate check for a column end plate into the shared report,
 * choosing the LRFD or the ASD branch at every resistance. Each step computes a value, builds a
 * display formula with its numbers filled in through the Commons component's StrFormu, and appends
 * a line with FormStr0 to the report held in n3 and str3. The steps run in a fixed order: prying
 * action and the required plate thickness, bolt shear and bearing resistances, combined shear and
 * tension per bolt, line shear of the plate, then block shear. The ratios from the last three
 * checks raise the shared Res0 field, which this code never lowers, so the caller resets it when a
 * new design starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal : MonoBehaviour
{
    /// <summary>
    /// Lengths print as in., forces as kips and stresses as ksi. n1 is the bolt count per line, so
    /// the force terms divide by 2 × n1 bolts. optLRFD multiplies each nominal value by a
    /// resistance factor, and otherwise divides it by a safety factor. strNormal1 equal to "X"
    /// selects t1 rather than w1 for member bearing.
    /// </summary>
    void USPlateBolt1(bool optLRFD, int n1, float g1, float p1, float db, float Fub, float Fyp, float Fup, float te1, float we1, float Le,
        float t1, float w1, float Fu, float tp, string strNormal1, float Hucn, float Vucn, float Mucn)
    {
        // The Commons component is looked up by object name on every call. If no object named Main
        // Camera exists, Find returns null and the GetComponent call throws.
        Commons ptr = GameObject.Find("Main Camera").GetComponent<Commons>();

        float z, z1, Leh, Lev, a, a1, dHole, ym, sumYi2, Prb, delta, Fnt, Tcb;
        string formula;
        string[] symbols;
        float[] values;
        int[] decimals;
        string substituted;
        float beta, alpha1, alphaPrime, teMin, tc, q, Trb, Vrb, Vcb1, Vcb2, Vcb3, Vcb4;
        float minResistance;
        float interaction;
        float Vc1;
        float Vc2;
        float Agv;
        float Anv;
        float Ant;

        // n3 goes by ref so FormStr0 can update it as lines are appended to str3; every report
        // line in this method goes through the same pair.
        ptr.FormStr0(ref n3, str3, "-");
        ptr.FormStr0(ref n3, str3, "  # Bolt Prying Action for Column End Plate in Tension#  ");
        // The plate width left outside gauge g1 is split equally between the two sides: for we1 =
        // 8 and g1 = 5.5, Leh = 1.25 in.
        Leh = (we1 - g1) / 2;
        formula = " (we1 - g1) / 2 =";
        symbols = new string[] { "g1", "we1" };
        values = new float[] { g1, we1 };
        decimals = new int[] { 2, 2 };
        // The formula string is display text only and is not evaluated, so any change to the
        // computed expression must be copied into it by hand. In every StrFormu call here the last
        // argument equals the length of the symbols array.
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        ptr.FormStr0(ref n3, str3, " L@eh@ =", " (w@e1@ - g@1@) / 2 = ", substituted, ptr.Format0(Leh, 2), " in.");
        // The length left after the n1 - 1 pitches is split between the two ends: Le = 12, n1 = 4,
        // p1 = 3 gives (12 - 9) / 2 = 1.5 in. The int n1 is promoted to float before the multiply.
        Lev = (Le - (n1 - 1) * p1) / 2;
        formula = " [Le - (n1 - 1) x p1] / 2 =";
        symbols = new string[] { "p1", "Le", "n1" };
        values = new float[] { p1, Le, n1 };
        decimals = new int[] { 2, 2, 0 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
        ptr.FormStr0(ref n3, str3, " L@ev@ =", "  [L@e@ - (n@1@ - 1) x p@1@] / 2 = ", substituted, ptr.Format0(Lev, 2), " in.");
        // With g1 = 5.5 and tp = 0.5, z = 2.5 in. The next step takes half the bolt diameter off
        // it, so db = 0.875 gives z1 = 2.0625 in.
        z = (g1 - tp) / 2;
        formula = " (g1 - tp) / 2 =";
        symbols = new string[] { "g1", "tp" };
        values = new float[] { g1, tp };
        decimals = new int[] { 2, 3 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        ptr.FormStr0(ref n3, str3, " z =", " (g@1@ - t@p@) / 2 = ", substituted, ptr.Format0(z, 2), " in.");
        z1 = z - db / 2;
        formula = " z - db / 2 =";
        symbols = new string[] { "z", "db" };
        values = new float[] { z, db };
        decimals = new int[] { 2, 3 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        ptr.FormStr0(ref n3, str3, " z@1@ = ", " z - d@b@ / 2 = ", substituted, ptr.Format0(z1, 2), " in.");
        // a is Leh capped at 1.25 z: min(1.25, 3.125) = 1.25 in the running example, and a1 then
        // adds half a bolt diameter to give 1.6875.
        a = Leh;
        if (a > 1.25f * z) a = 1.25f * z;
        formula = "  Min. [ Leh,  1.25 x z] =";
        symbols = new string[] { "Leh", "z" };
        values = new float[] { Leh, z };
        decimals = new int[] { 2, 2 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        ptr.FormStr0(ref n3, str3, " a = ", " Min. [ L@eh@,  1.25 z] = ", substituted, ptr.Format0(a, 2), " in.");
        a1 = a + db / 2;
        formula = "  a + db / 2 =";
        symbols = new string[] { "a", "db" };
        values = new float[] { a, db };
        decimals = new int[] { 2, 3 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        ptr.FormStr0(ref n3, str3, " a@1@ = ", " a + d@b@ / 2 = ", substituted, ptr.Format0(a1, 2), " in.");
        // The hole adds 0.06 to db, so 0.875 becomes 0.935. The tear-out and line-shear formulas
        // below repeat db + 0.06 inline instead of reading dHole, so all of these must change
        // together.
        dHole = db + 0.06f;
        ptr.FormStr0(ref n3, str3, " d@h@ = ", " d@b@ + 1/16 = ", ptr.Format0(dHole, 3), " in.");
        // ym is the distance from the centre of the bolt line to the outermost bolt: n1 = 4, p1 =
        // 3 gives 4.5 in, and a single bolt gives 0.
        ym = (n1 - 1) * p1 / 2;
        formula = "  (n1 - 1) x p1 / 2 =";
        symbols = new string[] { "n1", "p1" };
        values = new float[] { n1, p1 };
        decimals = new int[] { 0, 2 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals,2);
        ptr.FormStr0(ref n3, str3, " y@m@ = ", " (n@1@ - 1) . p@1@ / 2 = ", substituted, ptr.Format0(ym, 2), " in.");
        sumYi2 = 0;
        // BoltGroup fills sumYi2 from n1 and p1 through its out parameter. Prb divides by that
        // value, so it must be nonzero.
        BoltGroup(n1, p1, out sumYi2);
        // Horizontal load is spread evenly over 2 × n1 bolts, and the moment adds the share of the
        // bolt farthest out at ym. For Hucn = 100 and n1 = 4 the first term is 12.5 kips. This
        // value drives the whole prying calculation.
        Prb = Hucn / n1 / 2 + Mucn * ym / sumYi2;
        formula = " Hucn / (2 x n1) + Mucn x ym / yi2 =";
        symbols = new string[] { "Hucn", "n1", "yi2", "Mucn", "ym" };
        values = new float[] { Hucn, n1, sumYi2, Mucn, ym };
        decimals = new int[] { 1, 0, 2, 1, 2 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 5);
        ptr.FormStr0(ref n3, str3, " Applied factored tensile load per bolt:  P@rb@ = ", " H@ucn@ / (2 n@2@) + M@ucn@ . y@m@/Sum[y@i@^2^] = ", substituted, ptr.Format0(Prb, 1), " kips");
        // The ratio of plate left between holes along the pitch: 1 - 0.935 / 3 ≈ 0.688. The
        // displayed formulas call this value Fa.
        delta = 1 - dHole / p1;
        formula = " 1 - dh / p1 =";
        symbols = new string[] { "dh", "p1" };
        values = new float[] { dHole, p1 };
        decimals = new int[] { 3, 2 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        ptr.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / p1 = ", substituted, ptr.Format0(delta, 2));
        // Fub = 120 gives Fnt = 90 ksi, and this value is reused when the bolt tension resistance
        // is computed again further down.
        Fnt = 0.75f * Fub;
        formula = "  0.75 x Fub =";
        symbols = new string[] { "Fub" };
        values = new float[] { Fub };
        decimals = new int[] { 0 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 1);
        ptr.FormStr0(ref n3, str3, "  Nominal tensile stress of one bolt:  F@nt@ = ", " 0.75 F@ub@ = ", substituted, ptr.Format0(Fnt, 1), " ksi ");
        // B is the tension capacity used only for prying. For db = 0.875 the bolt area is about
        // 0.601 in², so the LRFD value is 0.9 × 90 × 0.601 ≈ 48.7 kips. Tcb is overwritten with a
        // different factor before the interaction check.
        if (optLRFD)
        {
            Tcb = 0.9f * Fnt * 3.1415926f * Pow0(db, 2) / 4;
            formula = "  0.9 x Fnt x 3.14 x db^2^ / 4 =";
            symbols = new string[] { "Fnt", "db" };
            values = new float[] { Fnt, db };
            decimals = new int[] { 0, 3 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
            ptr.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " !f!. F@nt@. !p!. d@b@^2^ / 4 = ", substituted, ptr.Format0(Tcb, 1), " kips, *J3-1* ");
        }
        else
        {
            Tcb = Fnt * 3.1415926f * Pow0(db, 2) / 4 / 1.67f;
            formula = " Fnt x 3.14 x db^2^ / (4 x 1.67) =";
            symbols = new string[] { "Fnt", "db" };
            values = new float[] { Fnt, db };
            decimals = new int[] { 0, 3 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
            ptr.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " F@nt@. !p!. d@b@^2^ / (4 &Omega;) = ", substituted, ptr.Format0(Tcb, 1), " kips, *J3-1* ");
        }
        // Trace with B = 48.7 and Prb = 40: (1.6875 / 2.0625) × (48.7 / 40 - 1) ≈ 0.818 × 0.2175 ≈
        // 0.178. With Prb = 20 it would be about 1.17. Prb of zero makes the ratio infinite.
        beta = a1 / z1 * (Tcb / Prb - 1);
        formula = " (a1 / z1) x (Tcb / Prb - 1) =";
        symbols = new string[] { "Tcb", "Prb", "a1", "z1" };
        values = new float[] { Tcb, Prb, a1, z1 };
        decimals = new int[] { 1, 1, 2, 2 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
        ptr.FormStr0(ref n3, str3, "  !b! = ", " (a@1@ / z@1@) . (B / P@rb@ - 1) = ", substituted, ptr.Format0(beta, 2));
        // From beta of 1 upward, alpha1 is fixed at 1. Below 1, beta / (delta (1 - beta)) is used
        // but capped at 1. For beta = 0.178 and delta = 0.688: 0.178 / (0.688 × 0.822) ≈ 0.315.
        if (beta >= 1)
        {
            ptr.FormStr0(ref n3, str3, " !b! &ge; 1.0 ");
            alpha1 = 1;
            ptr.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
        }
        else
        {
            ptr.FormStr0(ref n3, str3, " !b! &lt; 1.0 ");
            // Close to beta = 1 the denominator approaches zero and alphaPrime grows without
            // bound, which the cap below absorbs.
            alphaPrime = beta / delta / (1 - beta);
            formula = " Beta / [ Fa x (1 - Beta)] =";
            symbols = new string[] { "Beta", "Fa" };
            values = new float[] { beta, delta };
            decimals = new int[] { 2, 2 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
            ptr.FormStr0(ref n3, str3, " !b! / [ !j! .(1 - !b!)] = ", substituted, ptr.Format0(alphaPrime, 2));
            if (alphaPrime < 1)
            {
                alpha1 = alphaPrime;
                ptr.FormStr0(ref n3, str3, " !a!@1@ = ", ptr.Format0(alphaPrime, 2));
            }
            else
            {
                alpha1 = 1;
                ptr.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
            }
        }
        // The exponent 0.5 in the displayed formula makes this a square root. The ASD constant
        // 6.68 is 4 × 1.67, as the formula text shows. Trace with Prb = 40, z1 = 2.0625, p1 = 3,
        // Fup = 58 and alpha1 = 0.315: 330 / (156.6 × 1.217) ≈ 1.73, which gives teMin ≈ 1.32 in.
        if (optLRFD)
        {
            teMin = Pow0(4 * Prb * z1 / (0.9f * p1 * Fup * (1 + delta * alpha1)), 0.5f);
            formula = " {4 x Prb x z1 / [0.9 x p1 x Fup x (1 + Fa x Alfa1)]}^0.5^ =";
            symbols = new string[] { "Fup", "Prb", "z1", "Fa", "Alfa1", "p1" };
            values = new float[] { Fup, Prb, z1, delta, alpha1, p1 };
            decimals = new int[] { 0, 1, 3, 2, 2, 2 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 6);
            ptr.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@e@] = ", " {4 P@rb@ . z@1@ / [!f!. p@1@ . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", substituted, ptr.Format0(teMin, 3), " in. ");
        }
        else
        {
            teMin = Pow0(6.68f * Prb * z1 / (p1 * Fup * (1 + delta * alpha1)), 0.5f);
            formula = " {4 x 1.67 x Prb x z1 / [p1 x Fup x (1 + Fa x Alfa1)]}^0.5^ =";
            symbols = new string[] { "Fup", "Prb", "z1", "Fa", "Alfa1", "p1" };
            values = new float[] { Fup, Prb, z1, delta, alpha1, p1 };
            decimals = new int[] { 0, 1, 3, 2, 2, 2 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 6);
            ptr.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@e@] = ", " {4 &Omega; .P@rb@ . z@1@ / [p@1@ . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", substituted, ptr.Format0(teMin, 3), " in. ");
        }
        // This thickness check only prints OK or No and does not feed Res0.
        if (teMin <= te1)
            ptr.FormStr0(ref n3, str3, " [t@e@] &le; t@e1@ ,  <b>OK</b> ");
        else
            ptr.FormStr0(ref n3, str3, " [t@e@] &gt; t@e1@ ,  <b>No</b> ");
        ptr.FormStr0(ref n3, str3, "-");
        ptr.FormStr0(ref n3, str3, " # Bolt Prying Action for Bolt Strength # ");
        // tc applies the same thickness expression as teMin, with B in place of Prb and no alpha
        // term. In the running example, sqrt(4 × 48.7 × 2.0625 / 156.6) ≈ 1.60 in.
        if (optLRFD)
        {
            tc = Pow0(4 * Tcb * z1 / (0.9f * p1 * Fup), 0.5f);
            formula = " [4 x Tcb x z1 / (0.9 x p1 x Fup)]^0.5^ =";
            symbols = new string[] { "Fup", "Tcb", "z1", "p1" };
            values = new float[] { Fup, Tcb, z1, p1 };
            decimals = new int[] { 0, 1, 2, 2 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
            ptr.FormStr0(ref n3, str3, " t@c@ = ", " [4 B . z@1@ / (!f!. p@1@ . F@up@)]^0.5^ = ", substituted, ptr.Format0(tc, 3), " in. ");
        }
        else
        {
            tc = Pow0(6.68f * Tcb * z1 / (p1 * Fup), 0.5f);
            formula = " [4 x 1.67 x Tcb x z1 / (p1 x Fup)]^0.5^ =";
            symbols = new string[] { "Fup", "Tcb", "z1", "p1" };
            values = new float[] { Fup, Tcb, z1, p1 };
            decimals = new int[] { 0, 1, 2, 2 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
            ptr.FormStr0(ref n3, str3, " t@c@ = ", " [4 &Omega; .B . z@1@ / (p@1@ . F@up@)]^0.5^ = ", substituted, ptr.Format0(tc, 3), " in. ");
        }
        // alpha1 is recomputed from the actual thickness te1, which replaces the earlier value.
        // With te1 = 1.0: (40 / 48.7 × 2.566 - 1) / 0.688 ≈ 1.61, and this is then clamped into
        // the range 0 to 1.
        alpha1 = (Prb / Tcb * Pow0(tc / te1, 2) - 1) / delta;
        formula = " [(Prb / Tcb) x (tc / te1)^2^ - 1] / Fa =";
        symbols = new string[] { "tc", "te1", "Fa", "Prb", "Tcb" };
        values = new float[] { tc, te1, delta, Prb, Tcb };
        decimals = new int[] { 3, 3, 2, 1, 1 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 5);
        ptr.FormStr0(ref n3, str3, "  !a!@1@ = ", " [(P@rb@ / B) . (t@c@ / t@e1@)^2^ - 1] / !j! = ", substituted, ptr.Format0(alpha1, 2));
        if (alpha1 < 0)
        {
            alpha1 = 0;
            ptr.FormStr0(ref n3, str3, " !a!@1@ = 0 ");
        }
        else if (alpha1 > 1)
        {
            alpha1 = 1;
            ptr.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
        }
        // Prying force on one bolt. With alpha1 = 1: 48.7 × 0.688 × (2.0625 / 1.6875) × (1 /
        // 1.60)² ≈ 16.0 kips. A zero tc makes q infinite.
        q = Tcb * delta * alpha1 * (z1 / a1) * Pow0(te1 / tc, 2);
        formula = " Tcb x Fa x alfa1 x (z1 / a1) x (te1 / tc)^2^ =";
        symbols = new string[] { "Tcb", "te1", "Fa", "tc", "alfa1", "z1", "a1" };
        values = new float[] { Tcb, te1, delta, tc, alpha1, z1, a1 };
        decimals = new int[] { 1, 3, 2, 3, 2, 2, 2 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 7);
        ptr.FormStr0(ref n3, str3, " q = ", " B . !j! . !a!@1@ . (z@1@ / a@1@) .(t@e1@ / t@c@)^2^ = ", substituted, ptr.Format0(q, 1), " kips");
        // Running example: 40 + 16.0 = 56.0 kips, which is the tension term in the interaction
        // check.
        Trb = Prb + q;
        formula = " Prb + q =";
        symbols = new string[] { "Prb", "q" };
        values = new float[] { Prb, q };
        decimals = new int[] { 1, 1 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        ptr.FormStr0(ref n3, str3, " Tension per bolt including prying:  T@rb@ = ", " P@rb@ + q = ", substituted, ptr.Format0(Trb, 1), " kips");
        ptr.FormStr0(ref n3, str3, "- ");
        // Shear is shared over the same 2 × n1 bolts as Hucn: Vucn = 80 with n1 = 4 gives 10 kips
        // per bolt.
        Vrb = Vucn / n1 / 2;
        formula = " Vucn / (2 x n1) =";
        symbols = new string[] { "Vucn", "n1" };
        values = new float[] { Vucn, n1 };
        decimals = new int[] { 1, 0 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        if (optLRFD)
        {
            ptr.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ", " V@ucn@ / (2 n@1@) = ", substituted, ptr.Format0(Vrb, 1), " kips");
        }
        else
        {
            ptr.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ", " V@ucn@ / (2 n@1@) = ", substituted, ptr.Format0(Vrb, 1), " kips");
        }
        ptr.FormStr0(ref n3, str3, "- ");
        ptr.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        if (optLRFD)
        {
            // The LRFD value takes 0.4 × 0.75 of Fub times the bolt area, and ASD divides 0.4 Fub
            // times the area by 2. Fub = 120 and db = 0.875 give about 0.3 × 120 × 0.601 ≈ 21.6
            // kips.
            Vcb1 = 0.4f * 0.75f * 1 * Fub * 3.1415926f * Pow0(db, 2) / 4;
            formula = "  0.4 x 0.75 x 1 x Fub x 3.14 x db^2^ / 4 =";
            symbols = new string[] { "Fub", "db" };
            values = new float[] { Fub, db };
            decimals = new int[] { 0, 3 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
            ptr.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! .(1) .F@ub@. !p!. d@b@^2^ / 4 = ", substituted, ptr.Format0(Vcb1, 1), " kips, *J3-1* ");
        }
        else
        {
            Vcb1 = 0.4f * 1 * Fub * 3.1415926f * Pow0(db, 2) / 4 / 2;
            formula = "  0.4 x 1 x Fub x 3.14 x db^2^ / (4 x 2) =";
            symbols = new string[] { "Fub", "db" };
            values = new float[] { Fub, db };
            decimals = new int[] { 0, 3 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
            ptr.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) .F@ub@. !p!. d@b@^2^ / (4 &Omega;) = ", substituted, ptr.Format0(Vcb1, 1), " kips, *J3-1* ");
        }
        ptr.FormStr0(ref n3, str3, "-");
        ptr.FormStr0(ref n3, str3, " * Plate Bearing Resistance * ");
        if (optLRFD)
        {
            // Plate bearing uses te1 and Fup: 1.8 × 1.0 × 0.875 × 58 ≈ 91.4 kips in LRFD.
            Vcb2 = 2.4f * 0.75f * te1 * db * Fup;
            formula = " 2.4 x 0.75 x te1 x db x Fup = ";
            symbols = new string[] { "te1", "db", "Fup" };
            values = new float[] { te1, db, Fup };
            decimals = new int[] { 3, 3, 0 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
            ptr.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@e1@ .d@b@ .F@up@  = ", substituted, ptr.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb2 = 2.4f * te1 * db * Fup / 2;
            formula = " 2.4 x te1 x db x Fup / 2.0 = ";
            symbols = new string[] { "te1", "db", "Fup" };
            values = new float[] { te1, db, Fup };
            decimals = new int[] { 3, 3, 0 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
            ptr.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@e1@ .d@b@ .F@up@ / &Omega;  = ", substituted, ptr.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        ptr.FormStr0(ref n3, str3, "-");
        // This is an exact, case-sensitive match. Any other value, null included, takes the web
        // branch without throwing.
        if (strNormal1 == "X")
        {
            ptr.FormStr0(ref n3, str3, "  * Member Flange Bearing Resistance * ");
            if (optLRFD)
            {
                Vcb3 = 2.4f * 0.75f * t1 * db * Fu;
                formula = " 2.4 x 0.75 x t1 x db x Fu = ";
                symbols = new string[] { "t1", "db", "Fu" };
                values = new float[] { t1, db, Fu };
                decimals = new int[] { 3, 3, 0 };
                substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
                ptr.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@1@ .d@b@ .F@u@  = ", substituted, ptr.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
            else
            {
                Vcb3 = 2.4f * t1 * db * Fu / 2;
                formula = " 2.4 x t1 x db x Fu / 2.0 = ";
                symbols = new string[] { "t1", "db", "Fu" };
                values = new float[] { t1, db, Fu };
                decimals = new int[] { 2, 2, 0 };
                substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
                ptr.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@1@ .d@b@ .F@u@ / &Omega;  = ", substituted, ptr.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
        }
        else
        {
            ptr.FormStr0(ref n3, str3, "  * Member Web Bearing Resistance * ");
            if (optLRFD)
            {
                Vcb3 = 2.4f * 0.75f * w1 * db * Fu;
                formula = " 2.4 x 0.75 x w1 x db x Fu = ";
                symbols = new string[] { "w1", "db", "Fu" };
                values = new float[] { w1, db, Fu };
                decimals = new int[] { 3, 3, 0 };
                substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
                ptr.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@1@ .d@b@ .F@u@  = ", substituted, ptr.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
            else
            {
                Vcb3 = 2.4f * w1 * db * Fu / 2;
                formula = " 2.4 x w1 x db x Fu / 2.0 = ";
                symbols = new string[] { "w1", "db", "Fu" };
                values = new float[] { w1, db, Fu };
                decimals = new int[] { 2, 2, 0 };
                substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
                ptr.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@1@ .d@b@ .F@u@ / &Omega;  = ", substituted, ptr.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
        }
        ptr.FormStr0(ref n3, str3, "-");
        ptr.FormStr0(ref n3, str3, "  * Bolt Tear Out of Plate Edge * ");
        if (optLRFD)
        {
            // The edge distance is reduced by half the hole. Lev = 1.5 gives 1.5 - 0.4675 =
            // 1.0325, and then 0.9 × 1.0325 × 1.0 × 58 ≈ 53.9 kips. If Lev is under half the hole
            // the result goes negative and becomes the minimum.
            Vcb4 = 1.2f * 0.75f * (Lev - (db + 0.06f) / 2) * te1 * Fup;
            formula = " 1.2 x 0.75 [Lev - (db + 0.06)/2] x te1 x Fup = ";
            symbols = new string[] { "te1", "db", "Fup", "Lev" };
            values = new float[] { te1, db, Fup, Lev };
            decimals = new int[] { 3, 3, 0, 2 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
            ptr.FormStr0(ref n3, str3, " V@cb4@ = ", " 1.2 !f!.[L@ev@ - (d@b@ + 1/16)/2]. t@e1@. F@up@ = ", substituted, ptr.Format0(Vcb4, 1), " kips, *J4-4* ");
        }
        else
        {
            Vcb4 = 1.2f * (Lev - (db + 0.06f) / 2) * te1 * Fup / 2;
            formula = " 1.2 x [Lev - (db + 0.06)/2] x te1 x Fup / 2.0 = ";
            symbols = new string[] { "te1", "db", "Fup", "Lev" };
            values = new float[] { te1, db, Fup, Lev };
            decimals = new int[] { 3, 3, 0, 2 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
            ptr.FormStr0(ref n3, str3, " V@cb4@ = ", " 1.2 [L@ev@ - (d@b@ + 1/16)/2]. t@e1@. F@up@ / &Omega; = ", substituted, ptr.Format0(Vcb4, 1), " kips, *J4-4* ");
        }
        // The smallest of the four governs. With 21.6, 91.4, 53.9 and a larger Vcb3, bolt shear at
        // 21.6 kips controls.
        minResistance = Vcb1;
        if (Vcb2 < minResistance) minResistance = Vcb2;
        if (Vcb3 < minResistance) minResistance = Vcb3;
        if (Vcb4 < minResistance) minResistance = Vcb4;
        formula = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4] =";
        symbols = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4" };
        values = new float[] { Vcb1, Vcb2, Vcb3, Vcb4 };
        decimals = new int[] { 1, 1, 1, 1 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
        ptr.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@] = ", substituted, ptr.Format0(minResistance, 1), " kips");
        ptr.FormStr0(ref n3, str3, "-");
        // Tcb is overwritten here with 0.75 rather than 0.9, and ASD divides by 2. The running
        // example gives 0.75 × 90 × 0.601 ≈ 40.6 kips. After this line the prying capacity B no
        // longer exists, so anything that needs it must come before.
        if (optLRFD)
        {
            Tcb = 0.75f * Fnt * 3.1415926f * Pow0(db, 2) / 4;
            formula = "  0.75 x Fnt x 3.14 x db^2^ / 4 =";
            symbols = new string[] { "Fnt", "db" };
            values = new float[] { Fnt, db };
            decimals = new int[] { 0, 3 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
            ptr.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " !f!. F@nt@. !p!. d@b@^2^ / 4 = ", substituted, ptr.Format0(Tcb, 1), " kips, *J3-1* ");
        }
        else
        {
            Tcb = Fnt * 3.1415926f * Pow0(db, 2) / 4 / 2;
            formula = " Fnt x 3.14 x db^2^ / (4 x 2) =";
            symbols = new string[] { "Fnt", "db" };
            values = new float[] { Fnt, db };
            decimals = new int[] { 0, 3 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
            ptr.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " F@nt@. !p!. d@b@^2^ / (4 &Omega;) = ", substituted, ptr.Format0(Tcb, 1), " kips, *J3-1* ");
        }
        ptr.FormStr0(ref n3, str3, "-");
        // Running example: 10 / 21.6 + 56.0 / 40.6 ≈ 0.46 + 1.38 = 1.84, which is above 1.3 and
        // prints No.
        interaction = Vrb / minResistance + Trb / Tcb;
        formula = " (Vrb / Vcb) + (Trb / Tcb) =";
        symbols = new string[] { "Vrb", "Vcb", "Trb", "Tcb" };
        values = new float[] { Vrb, minResistance, Trb, Tcb };
        decimals = new int[] { 1, 1, 1, 1 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
        ptr.FormStr0(ref n3, str3, " (V@rb@ / V@cb@) + (T@rb@ / T@cb@) = ", substituted, ptr.Format0(interaction, 2));
        if (interaction <= 1.3f)
            ptr.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  =  &le; 1.3,    <b>OK</b> ");
        else
            ptr.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  =  &gt; 1.3,     <b>No</b> ");
        // Res0 takes the sum itself, which is judged here against 1.3 rather than 1.
        if (interaction > Res0) Res0 = interaction;
        ptr.FormStr0(ref n3, str3, "-");
        ptr.FormStr0(ref n3, str3, "  # End Plate Line Shear #  ");
        if (optLRFD)
        {
            // The leading 2 doubles the single-plane value. Gross: 2 × 0.6 × 1.0 × 12 × 36 ≈ 518
            // kips. Net takes n1 holes off Le: 12 - 4 × 0.935 = 8.26, which gives 0.9 × 8.26 × 58
            // ≈ 431 kips.
            Vc1 = 2 * 0.6f * 1 * te1 * Le * Fyp;
            formula = " 2 x 0.6 x 1.0 x te1 x Le x Fyp =";
            symbols = new string[] { "te1", "Le", "Fyp" };
            values = new float[] { te1, Le, Fyp };
            decimals = new int[] { 3, 2, 0 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
            ptr.FormStr0(ref n3, str3, " V@c1@ = ", " 2(0.6).!f!. t@e1@ . L@e@ . F@yp@ = ", substituted, ptr.Format0(Vc1, 1), " kips, *J4-3* ");
            Vc2 = 2 * 0.6f * 0.75f * 1 * te1 * (Le - n1 * (db + 0.06f)) * Fup;
            formula = " 2 x 0.6 x 0.75 x te1 x [Le - n1 x (db + 0.06)] x Fup =";
            symbols = new string[] { "te1", "Le", "Fup", "db", "n1" };
            values = new float[] { te1, Le, Fup, db, n1 };
            decimals = new int[] { 3, 2, 0, 3, 0 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 5);
            ptr.FormStr0(ref n3, str3, " V@c2@ = ", " 2(0.6).!f!. t@e1@ . [L@e@ - n@1@ .(d@b@ + 1/16)] .F@up@ = ", substituted, ptr.Format0(Vc2, 1), " kips, *J4-4* ");
        }
        else
        {
            Vc1 = 2 * 0.6f * te1 * Le * Fyp / 1.5f;
            formula = " 2 x 0.6 x te1 x Le x Fyp / 1.5 =";
            symbols = new string[] { "te1", "Le", "Fyp" };
            values = new float[] { te1, Le, Fyp };
            decimals = new int[] { 3, 2, 0 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
            ptr.FormStr0(ref n3, str3, " V@c1@ = ", " 2(0.6) t@e1@ . L@e@ . F@yp@ / &Omega; = ", substituted, ptr.Format0(Vc1, 1), " kips, *J4-3* ");
            Vc2 = 2 * 0.6f * te1 * (Le - n1 * (db + 0.06f)) * Fup / 2;
            formula = " 2 x 0.6 x te1 x [Le - n1 x (db + 0.06)] x Fup / 2.0 =";
            symbols = new string[] { "te1", "Le", "Fup", "db", "n1" };
            values = new float[] { te1, Le, Fup, db, n1 };
            decimals = new int[] { 3, 2, 0, 3, 0 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 5);
            ptr.FormStr0(ref n3, str3, " V@c2@ = ", " 2(0.6) t@e1@ . [L@e@ - n@1@. (d@b@ + 1/16)] .F@up@ / &Omega; = ", substituted, ptr.Format0(Vc2, 1), " kips, *J4-4* ");
        }
        // Only the smaller of the gross and net line shear values is kept and compared against the
        // full Vucn.
        minResistance = Vc1;
        if (Vc2 < Vc1) minResistance = Vc2;
        formula = " Min. [ Vc1,   Vc2] =";
        symbols = new string[] { "Vc1", "Vc2" };
        values = new float[] { Vc1, Vc2 };
        decimals = new int[] { 1, 1 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        ptr.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,   V@c2@] = ", substituted, ptr.Format0(minResistance, 1), " kips");
        if (optLRFD)
        {
            // A zero minimum makes the ratio infinite, which still lands in the No branch and in
            // Res0.
            if (Vucn / minResistance <= 1)
                ptr.FormStr0(ref n3, str3, " V@ucn@ / V@c@  = " + ptr.Format0(Vucn / minResistance, 2) + " &le; 1,   <b> OK</b> ");
            else
                ptr.FormStr0(ref n3, str3, " V@ucn@ / V@c@  = " + ptr.Format0(Vucn / minResistance, 2) + " &gt; 1,   <b>No</b> ");
        }
        else
        {
            if (Vucn / minResistance <= 1)
                ptr.FormStr0(ref n3, str3, " V@ucn@ / V@c@  = " + ptr.Format0(Vucn / minResistance, 2) + " &le; 1,   <b> OK</b> ");
            else
                ptr.FormStr0(ref n3, str3, " V@ucn@ / V@c@  = " + ptr.Format0(Vucn / minResistance, 2) + " &gt; 1,   <b>No</b> ");
        }
        if (Vucn / minResistance > Res0) Res0 = Vucn / minResistance;
        ptr.FormStr0(ref n3, str3, "-");
        ptr.FormStr0(ref n3, str3, " #End Plate Block Shear Rupture Unity Check:#");
        // The shear path runs from the end edge past all n1 - 1 pitches: (1.5 + 3 × 3) × 1.0 =
        // 10.5 in².
        Agv = Lev * te1 + (n1 - 1) * p1 * te1;
        formula = "  Lev x te1 + (n1-1) x p1 x te1 = ";
        symbols = new string[] { "Lev", "te1", "n1", "p1" };
        values = new float[] { Lev, te1, n1, p1 };
        decimals = new int[] { 2, 3, 0, 2 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
        ptr.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@e1@ + (n@1@-1) . p@1@ . t@e1@ = ", substituted, ptr.Format0(Agv, 2), " in.^2^");
        // n1 - 0.5 holes are taken off, counting half a hole for the end one: 10.5 - 0.935 × 3.5 ≈
        // 7.23 in².
        Anv = Agv - dHole * (n1 - 0.5f) * te1;
        formula = " Agv - dh x (n1 - 0.5) x te1 =";
        symbols = new string[] { "Agv", "dh", "te1", "n1" };
        values = new float[] { Agv, dHole, te1, n1 };
        decimals = new int[] { 2, 3, 3, 0 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
        ptr.FormStr0(ref n3, str3, "  Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . (n@1@ - 0.5) . t@e1@ = ", substituted, ptr.Format0(Anv, 2), " in.^2^");
        // The tension face loses half a hole: (1.25 - 0.4675) × 1.0 ≈ 0.78 in².
        Ant = Leh * te1 - dHole * te1 / 2;
        formula = " Leh x te1 - dh x te1 / 2 =";
        symbols = new string[] { "Leh", "dh", "te1" };
        values = new float[] { Leh, dHole, te1 };
        decimals = new int[] { 2, 3, 3 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
        ptr.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@e1@ - d@h@ . t@e1@ / 2 = ", substituted, ptr.Format0(Ant, 2), " in.^2^");
        if (optLRFD)
        {
            // Both values share the tension term. Vc1 adds gross shear at Fyp, and Vc2 adds net
            // shear at Fup. LRFD trace: 0.75 × (45.4 + 226.8) ≈ 204 kips and 0.75 × (45.4 + 251.6)
            // ≈ 223 kips.
            Vc1 = 0.75f * (Ant * Fup + 0.6f * Agv * Fyp);
            formula = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
            symbols = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            values = new float[] { Ant, Fyp, Agv, Fup };
            decimals = new int[] { 2, 0, 2, 0 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
            ptr.FormStr0(ref n3, str3, "  V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", substituted, ptr.Format0(Vc1, 1), " kips, *J4-5* ");
            Vc2 = 0.75f * (Ant * Fup + 0.6f * Anv * Fup);
            formula = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
            symbols = new string[] { "Ant", "Fup", "Anv" };
            values = new float[] { Ant, Fup, Anv };
            decimals = new int[] { 2, 0, 2 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
            ptr.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", substituted, ptr.Format0(Vc2, 1), " kips, *J4-5* ");
        }
        else
        {
            Vc1 = (Ant * Fup + 0.6f * Agv * Fyp) / 2;
            formula = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
            symbols = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            values = new float[] { Ant, Fyp, Agv, Fup };
            decimals = new int[] { 2, 0, 2, 0 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 4);
            ptr.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", substituted, ptr.Format0(Vc1, 1), " kips, *J4-5* ");
            Vc2 = (Ant * Fup + 0.6f * Anv * Fup) / 2;
            formula = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
            symbols = new string[] { "Ant", "Fup", "Anv" };
            values = new float[] { Ant, Fup, Anv };
            decimals = new int[] { 2, 0, 2 };
            substituted = ptr.StrFormu(formula, symbols, values, decimals, 3);
            ptr.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", substituted, ptr.Format0(Vc2, 1), " kips, *J4-5* ");
        }
        // The smaller block shear value governs, and it is compared against half of Vucn.
        minResistance = Vc1;
        if (minResistance > Vc2) minResistance = Vc2;
        formula = " Min. [ Vc1,  Vc2] =";
        symbols = new string[] { "Vc1", "Vc2" };
        values = new float[] { Vc1, Vc2 };
        decimals = new int[] { 1, 1 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        ptr.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", substituted, ptr.Format0(minResistance, 1), " kips");
        // alpha1 is reused here to hold the block shear ratio. Running example: 80 / 2 / 204 ≈
        // 0.20.
        alpha1 = Vucn / 2 / minResistance;
        formula = " Vucn / (2 x Vc) =";
        symbols = new string[] { "Vucn", "Vc" };
        values = new float[] { Vucn, minResistance };
        decimals = new int[] { 1, 1 };
        substituted = ptr.StrFormu(formula, symbols, values, decimals, 2);
        if (optLRFD)
        {
            ptr.FormStr0(ref n3, str3, " V@ucn@ / (2 V@c@) = ", substituted, ptr.Format0(alpha1, 2));
        }
        else
        {
            ptr.FormStr0(ref n3, str3, " v@ucn@ / (2 V@c@) = ", substituted, ptr.Format0(alpha1, 2));
        }
        if (alpha1 > Res0) Res0 = alpha1;
        symbols = null;
        values = null;
        decimals = null;
        ptr = null;
    }
}
