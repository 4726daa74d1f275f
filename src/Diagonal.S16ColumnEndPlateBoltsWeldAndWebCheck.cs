/*
 * Runs the design checks for a bolted column end plate, the fillet weld that joins the gusset to
 * it, and the supporting column web. Each check writes a report line for every intermediate value
 * through the Commons helper, using the shared n3 and str3 fields. PlateBolt1 runs in a fixed
 * order: plate thickness under prying, connection capacity, bolt tension with prying, bolt shear
 * and bearing, combined interaction, line shear, then block shear. WeldShear1 and PlateBolt1 raise
 * the shared Res0 field whenever a ratio is larger than it, so Res0 holds the largest ratio seen.
 * WebCheck1 only reports its ratio.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public partial class Diagonal : MonoBehaviour {

    /// <summary>
    /// Loads arrive as Hfcn, Vfcn and Mfcn, and are shared over 2·n1 bolts in n1 rows at pitch p1.
    /// Geometry names used below: g1 is the bolt gauge, we1 the plate width, Le the plate length,
    /// tp the gusset thickness and te1 the plate thickness. Several locals are reused with new
    /// meanings later: delta, vr and vrb3 are each recomputed. Their earlier values are no longer
    /// needed when that happens.
    /// </summary>
    void PlateBolt1(int n1, float g1, float p1, float db, float Fub, float Fyp, float Fup, float te1, float we1, float Le, float t1, float w1, float Fu, float tp, string strNormal1, float Hfcn, float Vfcn, float Mfcn) {

        float z, z1, a, a1, vr, agv, ant, dh, pfb, delta, teReq, k, trb, alpha, fr, tfb, vfb, vrb1, vrb2, vrb3, vrb, vrb4;

        string[] names;
        float[] values;
        int[] digits;
        string formula, formulaText;

        // Needs an active object named "Main Camera" that carries a Commons component. Without it,
        // commons is null and the first FormStr0 call throws.
        Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();

        // n3 is passed by reference so that FormStr0 can update it as lines are added to str3.
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  # Bolt Prying Action for Column End Plate in Tension#  ");

        // Horizontal edge distance from the bolt line to the plate edge. For example, we1 200 and
        // g1 140 give (200 − 140) / 2 = 30 mm.
        float leh = (we1 - g1) / 2;
        formula = " (we1 - g1) / 2 =";
        names = new string[] { "g1", "we1" };
        values = new float[] { g1, we1 };
        digits = new int[] { 0, 1 };
        // The names, values and digits arrays are parallel, and the last argument is their length.
        // Keep all four in step when a term is added.
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " L@eh@ =", " (w@e1@ - g@1@) / 2 = ", formulaText, commons.Format0(leh, 0), " mm");

        // Vertical edge distance above and below the bolt group. For example, Le 300, n1 3 and p1
        // 80 give (300 − 160) / 2 = 70 mm. A negative result means the bolt group is longer than
        // the plate.
        float lev = (Le - (n1 - 1) * p1) / 2;
        formula = " [Le - (n1 - 1) x p1] / 2 =";
        names = new string[] { "p1", "Le", "n1" };
        values = new float[] { p1, Le, n1 };
        digits = new int[] { 0, 1, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 3);
        commons.FormStr0(ref n3, str3, " L@ev@ =", "  [L@e@ - (n@1@ - 1) x p@1@] / 2 = ", formulaText, commons.Format0(lev, 0), " mm");


        // Distance from the gusset face to the bolt centreline. For example, g1 140 and tp 10 give
        // 65 mm.
        z = (g1 - tp) / 2;
        formula = " (g1 - tp) / 2 =";
        names = new string[] { "g1", "tp" };
        values = new float[] { g1, tp };
        digits = new int[] { 0, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " z =", " (g@1@ - t@p@) / 2 = ", formulaText, commons.Format0(z, 0), " mm");

        // Measured to the bolt edge instead of its centre. For example, 65 − 20 / 2 = 55 mm.
        z1 = z - db / 2;
        formula = " z - db / 2 =";
        names = new string[] { "z", "db" };
        values = new float[] { z, db };
        digits = new int[] { 0, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " z@1@ = ", " z - d@b@ / 2 = ", formulaText, commons.Format0(z1, 0), " mm");

        // Takes the smaller of the edge distance and 1.25·z. With leh 30 and z 65, 1.25·z is
        // 81.25, so a stays 30.
        a = leh;
        if (a > 1.25f * z) {
            a = 1.25f * z;
        }
        formula = "  Min. [ Leh,  1.25 x z] =";
        names = new string[] { "Leh", "z" };
        values = new float[] { leh, z };
        digits = new int[] { 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " a = ", " Min. [ L@eh@,  1.25 z] = ", formulaText, commons.Format0(a, 1), " mm");


        a1 = a + db / 2;
        formula = "  a + db / 2 =";
        names = new string[] { "a", "db" };
        values = new float[] { a, db };
        digits = new int[] { 1, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " a@1@ = ", " a + d@b@ / 2 = ", formulaText, commons.Format0(a1, 0), " mm");

        // Hole diameter is the bolt diameter plus 2 mm. For example, db 20 gives 22.
        dh = db + 2;
        commons.FormStr0(ref n3, str3, " d@h@ = ", " d@b@ +2 = ", commons.Format0(dh, 0), " mm");


        // Distance from the centre of the bolt group to its outermost row. For example, (3 − 1)·80
        // / 2 = 80 mm.
        float ym = (n1 - 1) * p1 / 2;
        formula = "  (n1 - 1) x p1 / 2 =";
        names = new string[] { "n1", "p1" };
        values = new float[] { n1, p1 };
        digits = new int[] { 0, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " y@m@ = ", " (n@1@ - 1) . p@1@ / 2 = ", formulaText, commons.Format0(ym, 1), " mm");

        float sumYi2 = 0;
        // BoltGroup returns the sum of squared row distances through sumYi2. That sum is the
        // moment denominator below, so a zero sum turns pfb into Infinity or NaN.
        BoltGroup(n1, p1, out sumYi2);

        // The axial share is Hfcn / (2·n1), and the moment share is Mfcn·1000·ym / sumYi2. For
        // example, Hfcn 200 and n1 3 give 33.3 kN from the axial part alone. The ·1000 makes Mfcn
        // agree with the mm lever arm.
        pfb = Hfcn / n1 / 2 + Mfcn * 1000 * ym / sumYi2;
        formula = " Hfcn / (2 x n1) + Mfcn x 1000 x ym / yi2 =";
        names = new string[] { "Hfcn", "n1", "yi2", "Mfcn", "ym" };
        values = new float[] { Hfcn, n1, sumYi2, Mfcn, ym };
        digits = new int[] { 1, 0, 1, 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 5);
        commons.FormStr0(ref n3, str3, " Applied factored tensile load per bolt:  P@fb@ = ", " H@fcn@ / (2 n@1@) + M@fcn@ . y@m@/Sum[y@i@^2^] = ", formulaText, commons.Format0(pfb, 1), " kN");


        // Ratio of net to gross plate width along a bolt row. For example, 1 − 22 / 80 = 0.725.
        // This value feeds teReq, k, both alpha values and tfb.
        delta = 1 - dh / p1;
        formula = " 1 - dh / p1 =";
        names = new string[] { "dh", "p1" };
        values = new float[] { dh, p1 };
        digits = new int[] { 0, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / p@1@ = ", formulaText, commons.Format0(delta, 2));


        // Plate thickness needed to carry pfb in bending without prying. For example, pfb 40, z1
        // 55, Fyp 300, p1 80 and delta 0.725 give √(8.8e6 / 37260) ≈ 15.4 mm.
        teReq = Pow0(4 * pfb * 1000 * z1 / (0.9f * Fyp * p1 * (1 + delta)), 0.5f);
        formula = " {4 x Pfb x 1,000 x z1 / [0.9 x Fyp x p1 x (1 + Fa)] }^0.5^  =";
        names = new string[] { "Pfb", "z1", "Fyp", "p1", "Fa" };
        values = new float[] { pfb, z1, Fyp, p1, delta };
        digits = new int[] { 1, 1, 0, 1, 2 };
        formulaText = commons.StrFormu(formula, names, values, digits, 5);
        commons.FormStr0(ref n3, str3, " Required thickness of end plate:   [t@e@] = ", " { 4 P@fb@. z@1@ / [!f!. F@yp@. p@1@ .(1 + !j!)] }^0.5^ = ", formulaText, commons.Format0(teReq, 0), " mm, *Cl. 13.5* ");

        // te1 is the provided plate thickness, so a ratio above 1 means the plate is thinner than
        // required.
        if (teReq / te1 <= 1) {
            commons.FormStr0(ref n3, str3, " [t@e@] / t@e1@ =  &le; 1,    <b>OK</b> ");
        } else {
            commons.FormStr0(ref n3, str3, " [t@e@] / t@e1@ =  &gt; 1,     <b>No</b> ");
        }

        // Res0 is only ever raised. It keeps the largest ratio from this and the other checks that
        // feed it.
        if (teReq / te1 > Res0) {
            Res0 = teReq / te1;
        }

        commons.FormStr0(ref n3, str3, "-");


        commons.FormStr0(ref n3, str3, " # Bolt Prying Action for Connection Capacity #  ");

        // Plate flexibility constant, reused by both prying checks below. For example, 4·55·1000 /
        // (0.9·80·300) ≈ 10.19.
        k = 4 * z1 * 1000 / (0.9f * p1 * Fyp);
        formula = " 4 x z1 x 1,000 / (0.9 x p1 x Fyp) =";
        names = new string[] { "z1", "p1", "Fyp" };
        values = new float[] { z1, p1, Fyp };
        digits = new int[] { 1, 0, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 3);
        commons.FormStr0(ref n3, str3, " k = ", " 4 z@1@.(1,000) / (!f!. p@1@ .F@yp@) = ", formulaText, commons.Format0(k, 2));

        commons.FormStr0(ref n3, str3, "-");


        // The 0.6 factor multiplies Fub and the gross bolt area πdb²/4. Dividing by 4000 covers
        // the /4 and the N-to-kN step together. For example, Fub 830 and db 20 give about 156.4
        // kN.
        trb = 0.6f * Fub * 3.1415927f * Pow0(db, 2) / 4000;
        formula = "  0.75 x 0.8 x Fub x 3.14 x db^2^ / 4,000 =";
        names = new string[] { "Fub", "db" };
        values = new float[] { Fub, db };
        digits = new int[] { 0, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " Factored bolt tensile resistance:  T@rb@ = ", " 0.75!f!@b@. F@ub@. !p!. d@b@^2^ / 4 = ", formulaText, commons.Format0(trb, 1), " kN, *Cl. 13.12.1.3* ");

        // Prying ratio at which the bolts reach trb. It is scaled by a1 / (a1 + z1) and divided by
        // delta, and is clamped below before it is used.
        alpha = (k * trb / Pow0(te1, 2) - 1) * a1 / (a1 + z1) / delta;
        formula = " (k x Trb / te1^2^ - 1) x a1 / [(a1 + z1) x Fa] =";
        names = new string[] { "k", "Trb", "te1", "a1", "z1", "Fa" };
        values = new float[] { k, trb, te1, a1, z1, delta };
        digits = new int[] { 2, 1, 0, 1, 1, 2 };
        formulaText = commons.StrFormu(formula, names, values, digits, 6);
        commons.FormStr0(ref n3, str3, " !a! = ", " (k.T@rb@ / t@e1@^2^ - 1).a@1@ / [(a@1@ + z@1@).!j!] = ", formulaText, commons.Format0(alpha, 2));

        // Only values between 0 and 1 are kept. Below 0 the plate governs without prying. Above 1
        // the full prying factor is taken.
        if (alpha < 0) {
            alpha = 0;
        }
        if (alpha > 1) {
            alpha = 1;
        }
        commons.FormStr0(ref n3, str3, " !a!  = ", commons.Format0(alpha, 2), " (0 &le; !a! &le;1) ");

        // Tensile capacity per bolt that the plate allows once the clamped alpha is applied. It is
        // compared directly with pfb.
        fr = te1 * te1 / k * (1 + delta * alpha);
        formula = " (te1^2^ / k) x (1 + Fa x alf) =";
        names = new string[] { "k", "Fa", "alf", "te1" };
        values = new float[] { k, delta, alpha, te1 };
        digits = new int[] { 2, 2, 2, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 4);
        commons.FormStr0(ref n3, str3, " F@r@ = ", " (t@e1@^2^ / k).(1 + !j!.!a!) = ", formulaText, commons.Format0(fr, 1), " kN");

        // Both branches print the ratio rounded to one decimal. The pass or fail decision uses the
        // unrounded value.
        if (pfb / fr <= 1) {
            commons.FormStr0(ref n3, str3, " P@fb@ / F@r@ = " + commons.Format0(pfb / fr, 1) + " &le; 1,   Connection Capacity  <b>OK</b> ");
        } else {
            commons.FormStr0(ref n3, str3, " P@fb@ / F@r@ = " + commons.Format0(pfb / fr, 1) + " &gt; 1,    Connection Capacity  <b>No</b> ");

        }

        if (pfb / fr > Res0) {
            Res0 = pfb / fr;
        }

        commons.FormStr0(ref n3, str3, "-");


        commons.FormStr0(ref n3, str3, "  # Bolt Prying Action for Bolt Strength # ");

        // Recomputed from the applied pfb instead of trb, and without the a1 / (a1 + z1) factor.
        // Only negative values are clamped, so alpha can exceed 1 here.
        alpha = (k * pfb / Pow0(te1, 2) - 1) / delta;
        formula = " (k x Pfb / te1^2^ - 1) / Fa =";
        names = new string[] { "k", "Pfb", "te1", "Fa" };
        values = new float[] { k, pfb, te1, delta };
        digits = new int[] { 2, 1, 1, 2 };
        formulaText = commons.StrFormu(formula, names, values, digits, 4);
        commons.FormStr0(ref n3, str3, " !a! = ", " (k.P@fb@ / t@e1@^2^ - 1) / !j! = ", formulaText, commons.Format0(alpha, 2));

        if (alpha < 0) {
            alpha = 0;
        }
        commons.FormStr0(ref n3, str3, " !a!  = ", commons.Format0(alpha, 2), " (!a! &ge; 0) ");

        // Adds the prying force to pfb to get the bolt tension. With alpha 0 this reduces to tfb =
        // pfb. The term grows as z1 / a1 grows.
        tfb = pfb * (1 + z1 * delta * alpha / a1 / (1 + delta * alpha));
        formula = " Pfb x {1 + z1 x Fa x alf / [a1 x (1 + Fa x alf)] } =";
        names = new string[] { "Pfb", "a1", "z1", "Fa", "alf" };
        values = new float[] { pfb, a1, z1, delta, alpha };
        digits = new int[] { 1, 1, 1, 2, 2 };
        formulaText = commons.StrFormu(formula, names, values, digits, 5);
        commons.FormStr0(ref n3, str3, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + z@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", formulaText, commons.Format0(tfb, 1), " kN");

        commons.FormStr0(ref n3, str3, "- ");

        // Shear per bolt, shared over the same 2·n1 bolts as the tension.
        vfb = Vfcn / n1 / 2;
        formula = " Vfcn / (2 x n1) =";
        names = new string[] { "Vfcn", "n1" };
        values = new float[] { Vfcn, n1 };
        digits = new int[] { 1, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " Applied factored shear load per bolt:  V@fb@ = ", " V@fcn@ / (2 n@1@) = ", formulaText, commons.Format0(vfb, 1), " kN");


        commons.FormStr0(ref n3, str3, "- ");
        commons.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");


        // 0.336 is the product 0.6·0.8·1·0.7 shown in the report formula. The same /4000 turns mm²
        // and MPa into kN.
        vrb1 = 0.336f * Fub * 3.1415927f * Pow0(db, 2) / 4000;
        formula = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x db^2^ / 4 x 0.001 =";
        names = new string[] { "Fub", "db" };
        values = new float[] { Fub, db };
        digits = new int[] { 0, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ = ", " 0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@b@^2^ / 4 = ", formulaText, commons.Format0(vrb1, 1), " kN, *Cl. 13.12.1.2* ");

        commons.FormStr0(ref n3, str3, "-");

        commons.FormStr0(ref n3, str3, "  * Plate Bearing Resistance * ");
        // 2.4 is 3·0.8, applied to the end plate thickness te1 and its ultimate strength Fup.
        vrb2 = 2.4f * te1 * db * Fup / 1000;
        formula = " 3 x 0.8 x te1 x db x Fup /1,000 = ";
        names = new string[] { "te1", "db", "Fup" };
        values = new float[] { te1, db, Fup };
        digits = new int[] { 1, 1, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 3);
        commons.FormStr0(ref n3, str3, " V@rb2@ = ", " 3 !f!@br@. t@e1@. d@b@. F@up@  = ", formulaText, commons.Format0(vrb2, 1), " kN, *Cl. 13.12.1.2* ");

        commons.FormStr0(ref n3, str3, "-");

        // Only an exact "X" selects bearing on the member flange thickness t1. Any other value,
        // including null, uses the web thickness w1.
        if (strNormal1 == "X") {
            commons.FormStr0(ref n3, str3, "  * Member Flange Bearing Resistance * ");
            vrb3 = 2.4f * t1 * db * Fu / 1000;
            formula = " 3 x 0.8 x t1 x db x Fu /1,000 = ";
            names = new string[] { "t1", "db", "Fu" };
            values = new float[] { t1, db, Fu };
            digits = new int[] { 1, 1, 0 };
            formulaText = commons.StrFormu(formula, names, values, digits, 3);
            commons.FormStr0(ref n3, str3, " V@rb3@ = ", " 3 !f!@br@. t@1@. d@b@. F@u@  = ", formulaText, commons.Format0(vrb3, 1), " kN, *Cl.13.12.1.2* ");
        } else {

            commons.FormStr0(ref n3, str3, "  * Member Web Bearing Resistance * ");
            vrb3 = 2.4f * w1 * db * Fu / 1000;
            formula = " 3 x 0.8 x w1 x db x Fu /1,000 = ";
            names = new string[] { "w1", "db", "Fu" };
            values = new float[] { w1, db, Fu };
            digits = new int[] { 1, 1, 0 };
            formulaText = commons.StrFormu(formula, names, values, digits, 3);
            commons.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. w@1@. d@b@. F@u@  = ", formulaText, commons.Format0(vrb3, 1), " kN, *Cl.13.12.1.2* ");
        }
        
        commons.FormStr0(ref n3, str3, "-");

        commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Plate Edge * ");

        // 0.6·1.5 equals the 2·0.6·0.75 shown in the report. Dividing by 2000 averages Fyp and Fup
        // and converts to kN. It uses the vertical edge distance lev.
        vrb4 = 0.6f * 1.5f * lev * te1 * (Fyp + Fup) / 2000;
        formula = " 2 x 0.6 x 0.75 x Lev x te1 x (Fyp + Fup) / 2,000 = ";
        names = new string[] { "te1", "Fyp", "Fup", "Lev" };
        values = new float[] { te1, Fyp, Fup, lev };
        digits = new int[] { 1, 0, 0, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 4);
        commons.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6). !f!@u@ . L@ev@ .t@e1@. (F@yp@ + F@up@) / 2 = ", formulaText, commons.Format0(vrb4, 1), " kN, *Cl. 13.11* ");

        // The governing shear resistance per bolt is the smallest of the four values.
        vrb = vrb1;
        if (vrb2 < vrb) {
            vrb = vrb2;
        }
        if (vrb3 < vrb) {
            vrb = vrb3;
        }
        if (vrb4 < vrb) {
            vrb = vrb4;
        }
        formula = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4] =";
        names = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4" };
        values = new float[] { vrb1, vrb2, vrb3, vrb4 };
        digits = new int[] { 1, 1, 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 4);
        commons.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@] = ", formulaText, commons.Format0(vrb, 1), " kN");

        commons.FormStr0(ref n3, str3, "-");


        // delta now holds the combined shear and tension interaction. The prying ratio it held
        // before is not used past this point. For example, 0.6² + 0.7² = 0.85, which passes.
        delta = Pow0(vfb / vrb, 2) + Pow0(tfb / trb, 2);
        formula = " (Vfb / Vrb)^2^ + (Tfb / Trb)^2^ =";
        names = new string[] { "Vfb", "Vrb", "Tfb", "Trb" };
        values = new float[] { vfb, vrb, tfb, trb };
        digits = new int[] { 1, 1, 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 4);
        commons.FormStr0(ref n3, str3, " -", "  (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^ = ", formulaText, commons.Format0(delta, 2));

        if (delta <= 1) {
            commons.FormStr0(ref n3, str3, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  =  &le; 1,  <b>OK</b> ");
        } else {
            commons.FormStr0(ref n3, str3, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  =  &gt; 1,  <b>No</b> ");
        }

        if (delta > Res0) {
            Res0 = delta;
        }

        commons.FormStr0(ref n3, str3, "-");

        commons.FormStr0(ref n3, str3, "  # End Plate Line Shear #  ");
        // Line shear along the full plate length Le. It is checked against the whole Vfcn, not the
        // per-bolt share.
        vr = 0.6f * 1.5f * te1 * Le * (Fyp + Fup) / 2000;
        formula = " 2 x 0.6 x 0.75 x te1 x Le x (Fyp + Fup) / 2,000 =";
        names = new string[] { "te1", "Le", "Fyp", "Fup" };
        values = new float[] { te1, Le, Fyp, Fup };
        digits = new int[] { 0, 0, 0, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 4);
        commons.FormStr0(ref n3, str3, " V@r@ = ", " 2(0.6).!f!@u@ .t@e1@ . L@e@ . (F@yp@ + F@up@)/2 = ", formulaText, commons.Format0(vr, 1), " kN, *Cl. 13.11* ");

        if (Vfcn / vr <= 1) {
            commons.FormStr0(ref n3, str3, " V@fcn@ / V@r@  = " + commons.Format0(Vfcn / vr, 2) + " &le; 1,  <b> OK</b> ");
        } else {
            commons.FormStr0(ref n3, str3, " V@fcn@ / V@r@  = " + commons.Format0(Vfcn / vr, 2) + " &gt; 1,  <b>No</b> ");
        }

        if (Vfcn / vr > Res0) {
            Res0 = Vfcn / vr;
        }

        commons.FormStr0(ref n3, str3, "-");


        commons.FormStr0(ref n3, str3, "  #End Plate Block Shear Rupture Unity Check:#  *Cl. 13.11* ");
        // Gross shear path through the plate thickness: from the plate edge (lev) down through the
        // bolt rows ((n1 − 1)·p1).
        agv = lev * te1 + (n1 - 1) * p1 * te1;
        formula = "  Lev x te1 + (n1 - 1) x p1 x te1 = ";
        names = new string[] { "Lev", "te1", "n1", "p1" };
        values = new float[] { lev, te1, n1, p1 };
        digits = new int[] { 1, 0, 0, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 4);
        commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@e1@ + (n@1@ - 1) . p@1@ . t@e1@ = ", formulaText, commons.Format0(agv, 1), " mm^2^");


        // Net tension path from the bolt line to the side edge, less half a hole.
        ant = leh * te1 - dh * te1 / 2;
        formula = " Leh x te1 - dh x te1 / 2 =";
        names = new string[] { "Leh", "dh", "te1" };
        values = new float[] { leh, dh, te1 };
        digits = new int[] { 1, 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 3);
        commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@e1@ - d@h@ . t@e1@ / 2 = ", formulaText, commons.Format0(ant, 1), " mm^2^");

        // The tension part uses Fup. The shear part uses 0.6 times the average of Fyp and Fup, and
        // dividing by 1000 gives kN.
        vr = 0.75f * (1.0f * ant * Fup + 0.6f * agv * (Fyp + Fup) / 2) / 1000;
        formula = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        names = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        values = new float[] { ant, Fup, agv, Fyp };
        digits = new int[] { 1, 0, 1, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 4);
        commons.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@ .A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", formulaText, commons.Format0(vr, 1), " kN");

        // vrb3 is reused to hold the block shear ratio. Half of Vfcn is taken per block, so Vfcn
        // 200 against vr 250 gives 0.40.
        vrb3 = Vfcn / 2 / vr;
        formula = " Vfcn / (2 x Vr) =";
        names = new string[] { "Vfcn", "Vr" };
        values = new float[] { Vfcn, vr };
        digits = new int[] { 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " U@D1@ = ", " V@fcn@ / (2 V@r@) = ", formulaText, commons.Format0(vrb3, 2));

        if (vrb3 > Res0) {
            Res0 = vrb3;
        }

        // Clearing these locals only drops the references. The Commons component and the report
        // are unaffected.
        names = null;
        values = null;
        digits = null;
        commons = null;
    } // End of void


    /// <summary>
    /// Checks the two fillet welds of leg size w0c along length L1 under Hfcn, Vfcn and Mfcn. Each
    /// weld carries half the load, and the result is expressed as force per unit length. endPL1
    /// changes only the heading text. The ratio of the resultant to the smallest of three
    /// resistances is fed into Res0.
    /// </summary>
    public void WeldShear1(int endPL1, float w0c, float Xu, float L1, float Hfcn, float Vfcn, float Mfcn, float tp, float Fyp, float Fup) {

        float fa, fv, theta, lw, vf, vr1, vr2, vr3, vr;

        string[] names;
        float[] values;
        int[] digits;
        string formula, formulaText;

        Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();


        commons.FormStr0(ref n3, str3, "-");

        if (endPL1 > 0) {
            commons.FormStr0(ref n3, str3, " * Fillet Weld Between Gusset Plate and Column*");
        } else {
            commons.FormStr0(ref n3, str3, " * Fillet Weld Between Gusset Plate and End Plate for Column*");
        }

        // One weld size is deducted at each end. For example, L1 300 and w0c 8 give 284 mm. Zero
        // or negative lengths make the unit forces below infinite or meaningless.
        lw = L1 - 2 * w0c;
        formula = " L1 - 2 x w0c =";
        names = new string[] { "L1", "w0c" };
        values = new float[] { L1, w0c };
        digits = new int[] { 0, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, "  Effective weld length:  L@w@ = ", " L@1@  - 2 w@0c@ = ", formulaText, commons.Format0(lw, 1), " mm");


        // The axial part is 1000·Hfcn / (2·lw). The moment part is 6M / L² per weld, with Mfcn
        // multiplied by 1e6 to give N·mm. For example, Hfcn 200, Mfcn 10 and lw 284 give 352.1 +
        // 372.0 = 724.1 N/mm.
        fa = 1000 * Hfcn / 2 / lw + 6 * Mfcn * 1000000 / (2 * lw * lw);
        formula = "Hfcn / (2 x Lw) + 6 x Mfcn / ( 2 x Lw^2^) =";
        names = new string[] { "Hfcn", "Lw", "Mfcn" };
        values = new float[] { Hfcn, lw, Mfcn };
        digits = new int[] { 1, 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 3);
        commons.FormStr0(ref n3, str3, "  Weld unit force due to Tension:  F@a@ =  ", " H@fcn@ / (2 L@w@) + 6 M@fcn@ / (2 L@w@^2^) = ", formulaText, commons.Format0(fa, 1), " N/mm");


        // Shear per unit length for each of the two welds. For example, Vfcn 100 and lw 284 give
        // 176.1 N/mm.
        fv = Vfcn * 1000 / (2 * lw);
        formula = " Vfcn x 1,000 / (2 x Lw) =";
        names = new string[] { "Vfcn", "Lw" };
        values = new float[] { Vfcn, lw };
        digits = new int[] { 1, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " Weld unit force due to shear:  F@v@ = ", " V@fcn@ / (2 L@w@) = ", formulaText, commons.Format0(fv, 1), " N/mm");

        // Vector sum of the two unit forces. With the values above it gives about 745 N/mm.
        vf = Pow0(fa * fa + fv * fv, .5f);
        formula = " [Fa1^2^ + Fv^2^]^0.5^ =";
        names = new string[] { "Fa1", "Fv" };
        values = new float[] { fa, fv };
        digits = new int[] { 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " Resultant weld unit force:  V@f@ = ", " [F@a@^2^ + F@v@^2^]^0.5^ = ", formulaText, commons.Format0(vf, 1), " N/mm");


        // The angle is in degrees, measured from the weld axis. Atan keeps it between −90 and 90.
        // The values above give about 76°.
        theta = Mathf.Atan(fa / fv) * 180 / 3.14f;
        formula = " tan^-1^[Fa1 / Fv] =";
        names = new string[] { "Fa1", "Fv" };
        values = new float[] { fa, fv };
        digits = new int[] { 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[F@a@ / F@v@] = ", formulaText, commons.Format0(theta, 0), " ^o^");

        // Resistance of the base metal at the fusion face, which scales with leg size and the
        // plate's Fup.
        vr1 = .67f * .67f * w0c * Fup;
        formula = " 0.67 x 0.67 x w0c x Fup =";
        names = new string[] { "w0c", "Fup" };
        values = new float[] { w0c, Fup };
        digits = new int[] { 0, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. w@0c@. F@up@ = ", formulaText, commons.Format0(vr1, 1), " N/mm, *Cl. 13.13.2.2* ");

        // 0.707·w0c is the throat. The sine term raises the resistance by up to 50% as theta
        // approaches 90°, with theta converted back to radians here.
        vr2 = 0.67f * 0.707f * .67f * w0c * Xu * (1 + 0.5f * Pow0(Mathf.Sin(theta * 3.1415927f / 180), 1.5f));
        formula = " 0.67 x 0.67 x (0.707 x w0c) x Xu x [1 + 0.5 x sin^1.5^(z1)] =";
        names = new string[] { "w0c", "Xu", "z1" };
        values = new float[] { w0c, Xu, theta };
        digits = new int[] { 0, 0, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 3);
        commons.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 w@0c@).X@u@.(1 + 0.5 sin^1.5^!q!) = ", formulaText, commons.Format0(vr2, 1), " N/mm, *Cl. 13.13.2.2* ");

        // Shear rupture of the gusset thickness tp at the average of Fyp and Fup. The division by
        // 4 halves that average and shares it between the two welds.
        vr3 = .75f * .6f * tp * (Fyp + Fup) / 4;
        formula = " 0.75 x 0.6 x tp x (Fyp + Fup) / (2 x 2) =";
        names = new string[] { "tp", "Fup", "Fyp" };
        values = new float[] { tp, Fup, Fyp };
        digits = new int[] { 0, 0, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 3);
        commons.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ (2 x 2) = ", formulaText, commons.Format0(vr3, 1), " N/mm, *Cl. 13.11* ");

        // The governing resistance is the smallest of the three.
        vr = vr1;
        if (vr2 < vr) {
            vr = vr2;
        }
        if (vr3 < vr) {
            vr = vr3;
        }
        formula = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        names = new string[] { "Vr1", "Vr2", "Vr3" };
        values = new float[] { vr1, vr2, vr3 };
        digits = new int[] { 1, 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 3);
        commons.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", formulaText, commons.Format0(vr, 2), " N/mm");


        // theta is reused to hold the utilisation ratio. The angle is no longer needed at this
        // point.
        theta = vf / vr;
        formula = " Vf / Vr =";
        names = new string[] { "Vf", "Vr" };
        values = new float[] { vf, vr };
        digits = new int[] { 1, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", formulaText, commons.Format0(theta, 2));

        if (theta > Res0) {
            Res0 = theta;
        }

        names = null;
        values = null;
        digits = null;
        commons = null;

    } // End of void



    /// <summary>
    /// Estimates how much out-of-plane force from the gusset the supporting column web can resist,
    /// using yield lines. The web is taken as restrained by the flanges. Hfcn / pr is reported, and
    /// a stiffener note is added when it exceeds 1. Res0 is never touched, so this check does not
    /// feed the governing ratio.
    /// </summary>
    public void WebCheck1(float Fy1, float tp, float w1, float h1, float L1, float Hfcn) {

        float b, pr, ratio;

        string[] names;
        float[] values;
        int[] digits;
        string formula, formulaText;

        Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
	
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  #Supporting column Web Check (Just for reference):#");
        commons.FormStr0(ref n3, str3, "  * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
        commons.FormStr0(ref n3, str3, "  *  the bending failure in the web is due to the out-of-plane force from the gusset. *");
        commons.FormStr0(ref n3, str3, "   L@1@ is end plate length.");

        // Yield-line width from the gusset face to the web edge, with h1 as the depth between
        // flanges. For example, h1 300 and tp 10 give 145 mm.
        b = (h1 - tp) / 2;
        // w1 is the web thickness and L1 the end plate length. For example, Fy1 350, w1 8, L1 300
        // and b 145 give 20160·(2.069 + 4.068) / 1000 ≈ 123.7 kN. A b of zero makes pr infinite.
        pr = .9f * Fy1 * w1 * w1 * (L1 / b + 4 * Pow0(1 + tp / 2 / b, .5f)) / 1000;
        formula = " (h1 - tp) / 2 =";
        names = new string[] { "h1", "tp" };
        values = new float[] { h1, tp };
        digits = new int[] { 1, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, " Yielding line dimension:  b = ", " (h@1@ - t@p@) / 2 = ", formulaText, commons.Format0(b, 0), " mm");

        formula = " 0.9 x Fy1 x w1^2^ x {L1 / b + 4 x [1 + tp / (2 x b)]^0.5^ } / 1,000 =";
        names = new string[] { "Fy1", "tp", "w1", "L1", "b" };
        values = new float[] { Fy1, tp, w1, L1, b };
        digits = new int[] { 0, 0, 1, 0, 1 };
        formulaText = commons.StrFormu(formula, names, values, digits, 5);
        commons.FormStr0(ref n3, str3, "   Web resistance:  P@r@ = ", " !f! . F@y1@ . w@2@^2^{L@1@ / b + 4[1 + t@p@ / (2b)]^0.5^ } = ", formulaText, commons.Format0(pr, 0), " kN");

        ratio = Hfcn / pr;
        formula = " Hfcn / Pr =";
        names = new string[] { "Hfcn", "Pr" };
        values = new float[] { Hfcn, pr };
        digits = new int[] { 0, 0 };
        formulaText = commons.StrFormu(formula, names, values, digits, 2);
        commons.FormStr0(ref n3, str3, "   H@fcn@ / P@r@ = ", formulaText, commons.Format0(ratio, 2));

        // A ratio of exactly 1 adds no warning. Nothing is printed when the web passes.
        if (ratio > 1) {
            commons.FormStr0(ref n3, str3, " H@fcn@ &gt; P@r@,  # Add stiffener plates to the web of the supporting member #  ");
        }

        names = null;
        values = null;
        digits = null;
        commons = null;

    } // End of void

}
