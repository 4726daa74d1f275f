/*
 * Checks the bolted end plate of a vertical brace under the axial load Pu by splitting it with the
 * angle ang into a tension part (sine) and a shear part (cosine), each shared among 2 x n1 bolts.
 * USPlateBolt runs one fixed sequence: plate thickness against prying, bolt tension with prying,
 * bolt shear against the weakest of shear, bearing and tear-out, a tension-shear interaction, end
 * plate line shear and block shear. Each step computes a value and writes its symbol, formula and
 * result through the Commons component on the "Main Camera" object, using str3 and the counter n3
 * passed by ref. optLRFD chooses a resistance factor or an Omega divisor in each strength, and the
 * unity ratios can raise the class member Res0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

// Vertical Bracing 1 calculations

public partial class VBracing1 : MonoBehaviour
{
    /// <summary>
    /// Units follow the report text: inches, kips and ksi, with ang in degrees. Nothing is
    /// returned; results go only to the report and to Res0. Several locals are reused for unrelated
    /// quantities partway through, so a variable's meaning depends on the step that last set it;
    /// for example Cgb holds two different bolt tensile resistances, and rs11 holds z1 and later
    /// Agv.
    /// </summary>
    void USPlateBolt(bool optLRFD,
        int n1, float g1, float p1, float d0, float Fub, float Fyp, float Fup,
        float te, float we, float Le, float t2, float w2, float Fu, float tp,
        float ang, string strNormal1, float Pu)
    {
        // Every scratch value starts at zero and is assigned before it is first read in the blocks
        // below.
        float Bma = 0, Frta = 0, qa = 0, Ccb = 0, Csb = 0, Cdb = 0, Cgb = 0, rs11 = 0,
        b1 = 0, b2 = 0, b3 = 0, b4 = 0, b5 = 0, b6 = 0, b7 = 0, b8 = 0, b9 = 0, b10 = 0,
        bg1 = 0, bg2 = 0, bg3 = 0, bg4 = 0, bg5 = 0, cdb = 0, d3 = 0, alfa1 = 0, Ant = 0;
        // The name, value and integer arrays are rebuilt for each formula, and their length always
        // equals StrFormu's last argument.
        string[] sArr1;
        float[] fArr1;
        int[] iArr1;
        string ss, ss2;

        // End Plate and Bolt Design:

        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();

        // A "-" entry is written between sections of the report.
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "  # Bolt Prying Action for End Plate in Tension#  ");

        // Le_h:
        b1 = (we - g1) / 2.0F;
        // Leh, just stored in b1, is half of the plate width we left on each side of the gauge g1;
        // for example, we = 8 and g1 = 5.5 give 1.25 in.
        ss = " (we - g1) / 2 ="; sArr1 = new string[] { "g1", "we" };
        fArr1 = new float[] { g1, we }; iArr1 = new int[] { 2, 2 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
        cm.FormStr0(ref n3, str3, " L@eh@ =", " (w@e@ - g@1@) / 2 = ", ss2, cm.Format0(b1, 2), " in.");

        // Le_v:
        b2 = (Le - (n1 - 1) * p1) / 2.0F;
        // Lev in b2 is half of Le left after the n1 - 1 pitches; for example, Le = 12, n1 = 4 and
        // p1 = 3 give (12 - 9) / 2 = 1.5 in. It turns negative when the pitches exceed Le, and it
        // feeds tear-out and block shear later.
        ss = " [Le - (n1 - 1) x p1] / 2 ="; sArr1 = new string[] { "p1", "Le", "n1" };
        fArr1 = new float[] { p1, Le, n1 }; iArr1 = new int[] { 2, 2, 0 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
        cm.FormStr0(ref n3, str3, " L@ev@ =", "  [L@e@ - (n@1@ - 1) x p@1@] / 2 = ", ss2, cm.Format0(b2, 2), " in.");

        // z:
        b3 = (g1 - tp) / 2.0F;
        // z in b3 is half of what remains of the gauge after tp; for example, g1 = 5.5 and tp =
        // 0.5 give 2.5 in.
        ss = " (g1 - tp) / 2 ="; sArr1 = new string[] { "g1", "tp" };
        fArr1 = new float[] { g1, tp }; iArr1 = new int[] { 2, 3 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
        cm.FormStr0(ref n3, str3, " z =", " (g@1@ - t@p@) / 2 = ", ss2, cm.Format0(b3, 2), " in.");

        // z1:
        rs11 = b3 - d0 / 2.0F;
        // z1 in rs11 is z reduced by half the bolt diameter; z = 2.5 and d0 = 0.75 give 2.125 in.
        // Beta divides by z1, so a z1 near zero makes Beta very large or infinite.
        ss = " z - d0 / 2 ="; sArr1 = new string[] { "z", "d0" };
        fArr1 = new float[] { b3, d0 }; iArr1 = new int[] { 2, 3 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
        cm.FormStr0(ref n3, str3, " z@1@ = ", " z - d@0@ / 2 = ", ss2, cm.Format0(rs11, 2), " in.");

        // a:
        b4 = b1;
        // a is Leh capped at 1.25 z; with Leh = 1.25 and z = 2.5 the cap is 3.125, so a stays
        // 1.25.
        if (b4 > 1.25F * b3) { b4 = 1.25F * b3; }
        ss = "  Min. [ Leh,  1.25 x z] ="; sArr1 = new string[] { "Leh", "z" };
        fArr1 = new float[] { b1, b3 }; iArr1 = new int[] { 2, 2 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
        cm.FormStr0(ref n3, str3, " a = ", " Min. [ L@eh@,  1.25 z] = ", ss2, cm.Format0(b4, 2), " in.");

        // a1:
        Bma = b4 + d0 / 2.0F;
        // a1 in Bma adds half the bolt diameter to a, for example 1.25 + 0.375 = 1.625 in. Bma is
        // reused as the block shear unity ratio at the end.
        ss = "  a + d0 / 2 ="; sArr1 = new string[] { "a", "d0" };
        fArr1 = new float[] { b4, d0 }; iArr1 = new int[] { 2, 3 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
        cm.FormStr0(ref n3, str3, " a@1@ = ", " a + d@0@ / 2 = ", ss2, cm.Format0(Bma, 2), " in.");

        // dh:
        Ccb = d0 + 0.06F;
        // dh in Ccb is d0 plus 0.06, printed as 1/16, and every later hole deduction uses it.
        cm.FormStr0(ref n3, str3, " d@h@ = ", " d@0@ + 1/16 = ", cm.Format0(Ccb, 3), " in.");

        // Required tensile load per bolt:
        Csb = Mathf.Abs(Pu) * Mathf.Sin(ang * 3.14159F / 180.0F) / (float)n1 / 2.0F;
        // Prb in Csb is the sine part of |Pu| divided over 2 x n1 bolts, so the sign of Pu never
        // matters; for example, Pu = 100, ang = 45 and n1 = 4 give 100 x 0.7071 / 8 = 8.84 kips.
        // With ang = 0, Prb is zero. The value is the same under both options; only the printed
        // load symbol differs.
        ss = " |Pu| . sin(ang) / (2 x n1) ="; sArr1 = new string[] { "Pu", "n1", "ang" };
        fArr1 = new float[] { Pu, (float)n1, ang }; iArr1 = new int[] { 1, 0, 1 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
        if (optLRFD)
        { cm.FormStr0(ref n3, str3, " Required tensile load per bolt:  P@rb@ = ", " P@u@. sin(!a!) / (2 n) = ", ss2, cm.Format0(Csb, 1), " kips"); }
        else
        { cm.FormStr0(ref n3, str3, " Required tensile load per bolt:  P@rb@ = ", " P@a@. sin(!a!) / (2 n) = ", ss2, cm.Format0(Csb, 1), " kips"); }

        // j:
        cdb = (1 - Ccb / p1);
        // j in cdb is the fraction of the pitch left after one hole; dh = 0.81 and p1 = 3 give 1 -
        // 0.27 = 0.73. cdb is later overwritten by the interaction sum.
        ss = " 1 - dh / p1 ="; sArr1 = new string[] { "dh", "p1" };
        fArr1 = new float[] { Ccb, p1 }; iArr1 = new int[] { 3, 2 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
        cm.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / p1 = ", ss2, cm.Format0(cdb, 2));

        // Nominal tensile stress F'nt:
        b5 = 0.75F * Fub;
        // Fnt in b5 is 0.75 Fub, so Fub = 120 gives 90 ksi. The integer array here holds a single
        // zero.
        ss = "  0.75 x Fub ="; sArr1 = new string[] { "Fub" };
        fArr1 = new float[] { Fub }; iArr1 = new int[1];
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 1);
        cm.FormStr0(ref n3, str3, "  Nominal tensile stress of one bolt:  F@nt@ = ", " 0.75 F@ub@ = ", ss2, cm.Format0(b5, 1), " ksi ");

        // Tensile resistance of one bolt:
        if (optLRFD)
        {
            // B in Cgb applies 0.9 to Fnt times the gross bolt area; Fnt = 90 and d0 = 0.75 give
            // 0.9 x 90 x 0.442 = 35.8 kips. This B serves only the prying steps, and Cgb is
            // recomputed with other factors before the interaction check.
            Cgb = 0.9F * b5 * 3.1415927F * Pow0(d0, 2) / 4.0F;
            ss = "  0.9 x Fnt x 3.14 x d0^2^ / 4 ="; sArr1 = new string[] { "Fnt", "d0" };
            fArr1 = new float[] { b5, d0 }; iArr1 = new int[] { 0, 3 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
            cm.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " !f!. F@nt@. !p!. d@0@^2^ / 4 = ", ss2, cm.Format0(Cgb, 1), " kips, *J3-1* ");
        }
        else
        {
            // Under this option the same product is divided by 1.67 instead of multiplied by 0.9.
            Cgb = b5 * 3.1415927F * Pow0(d0, 2) / 4.0F / 1.67F;
            ss = " Fnt x 3.14 x d0^2^ / (4 x 1.67) ="; sArr1 = new string[] { "Fnt", "d0" };
            fArr1 = new float[] { b5, d0 }; iArr1 = new int[] { 0, 3 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
            cm.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " F@nt@. !p!. d@0@^2^ / (4 &Omega;) = ", ss2, cm.Format0(Cgb, 1), " kips, *J3-1* ");
        }

        // Beta:
        b6 = Bma / rs11 * (Cgb / Csb - 1.0F);
        // Beta in b6 multiplies the spare bolt capacity B / Prb - 1 by a1 / z1; with the numbers
        // above it is (1.625 / 2.125) x (35.8 / 8.84 - 1) = 2.33. When Prb is zero, the float
        // division yields positive infinity, which takes the Beta ≥ 1 branch.
        ss = " (a1 / z1) x (Tcb / Prb - 1) ="; sArr1 = new string[] { "Tcb", "Prb", "a1", "z1" };
        fArr1 = new float[] { Cgb, Csb, Bma, rs11 }; iArr1 = new int[] { 1, 1, 2, 2 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
        cm.FormStr0(ref n3, str3, "  !b! = ", " (a@1@ / z@1@) . (B / P@rb@ - 1) = ", ss2, cm.Format0(b6, 2));

        // Alfa1:
        if (b6 >= 1)
        {
            // A Beta of 1 or more sets alfa1 to exactly 1.
            cm.FormStr0(ref n3, str3, " !b! &ge; 1.0 ");
            alfa1 = 1.0F;
            cm.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
        }
        else
        {
            // For Beta below 1, alfa1 is Beta / [j (1 - Beta)], capped at 1; Beta = 0.3 with j =
            // 0.73 gives 0.3 / 0.73 / 0.7 = 0.59, while Beta = 0.5 gives 1.37 and is capped. A
            // negative Beta, from B below Prb, yields a negative value.
            cm.FormStr0(ref n3, str3, " !b! &lt; 1.0 ");
            bg1 = b6 / cdb / (1.0F - b6);
            ss = " Beta / [ Fa x (1 - Beta)] ="; sArr1 = new string[] { "Beta", "Fa" };
            fArr1 = new float[] { b6, cdb }; iArr1 = new int[] { 2, 2 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
            cm.FormStr0(ref n3, str3, " !b! / [ !j! .(1 - !b!)] = ", ss2, cm.Format0(bg1, 2));

            // Only results under 1 are used as they stand; anything else becomes 1.
            if (bg1 < 1.0F)
            { alfa1 = bg1; cm.FormStr0(ref n3, str3, " !a!@1@ = ", cm.Format0(bg1, 2)); }
            else
            { alfa1 = 1.0F; cm.FormStr0(ref n3, str3, " !a!@1@ = 1.0 "); }
        }

        // Minimum thickness of end plate:
        if (optLRFD)
        {
            // The minimum thickness in Cdb is the bracket raised to 0.5 through Pow0, as the
            // printed formula shows. A larger alfa1 enlarges the divisor 1 + j alfa1 and so lowers
            // the required thickness; e.g. with alfa1 = 1 and j = 0.73 the divisor factor is 1.73.
            Cdb = Pow0(4.0F * Csb * rs11 / (0.9F * p1 * Fup * (1.0F + cdb * alfa1)), 0.5F);
            ss = " {4 x Prb x z1 / [0.9 x p1 x Fup x (1 + Fa x Alfa1)]}^0.5^ ="; sArr1 = new string[] { "Fup", "Prb", "z1", "Fa", "Alfa1", "p1" };
            fArr1 = new float[] { Fup, Csb, rs11, cdb, alfa1, p1 }; iArr1 = new int[] { 0, 1, 3, 2, 2, 2 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 6);
            cm.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@e@] = ", " {4 P@rb@ . z@1@ / [!f!. p@1@ . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", ss2, cm.Format0(Cdb, 3), " in. ");
        }
        else
        {
            // 6.68 is 4 x 1.67 from the printed formula, standing in for the division by 0.9.
            Cdb = Pow0(6.68F * Csb * rs11 / (p1 * Fup * (1.0F + cdb * alfa1)), 0.5F);
            ss = " {4 x 1.67 x Prb x z1 / [p1 x Fup x (1 + Fa x Alfa1)]}^0.5^ ="; sArr1 = new string[] { "Fup", "Prb", "z1", "Fa", "Alfa1", "p1" };
            fArr1 = new float[] { Fup, Csb, rs11, cdb, alfa1, p1 }; iArr1 = new int[] { 0, 1, 3, 2, 2, 2 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 6);
            cm.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@e@] = ", " {4 &Omega; .P@rb@ . z@1@ / [p@1@ . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", ss2, cm.Format0(Cdb, 3), " in. ");
        }

        // This only writes OK or No; a failing plate neither stops the later checks nor changes
        // Res0.
        if (Cdb <= te)
        { cm.FormStr0(ref n3, str3, " [t@e@] &le; t@e@ ,  <b>OK</b> "); }
        else
        { cm.FormStr0(ref n3, str3, " [t@e@] &gt; t@e@ ,  <b>No</b> "); }

        // Bolt prying action for bolt strength:
        cm.FormStr0(ref n3, str3, "-");
        // This part no longer solves for a thickness; it recomputes alfa1 and the prying force
        // from the actual te.
        cm.FormStr0(ref n3, str3, " # Bolt Prying Action for Bolt Strength # ");

        // tc:
        if (optLRFD)
        {
            // tc in b8 has the same form as the minimum thickness, with Prb replaced by B and the
            // 1 + j alfa1 term dropped.
            b8 = Pow0(4.0F * Cgb * rs11 / (0.9F * p1 * Fup), 0.5F);
            ss = " [4 x Tcb x z1 / (0.9 x p1 x Fup)]^0.5^ ="; sArr1 = new string[] { "Fup", "Tcb", "z1", "p1" };
            fArr1 = new float[] { Fup, Cgb, rs11, p1 }; iArr1 = new int[] { 0, 1, 2, 2 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
            cm.FormStr0(ref n3, str3, " t@c@ = ", " [4 B . z@1@ / (!f!. p@1@ . F@up@)]^0.5^ = ", ss2, cm.Format0(b8, 3), " in. ");
        }
        else
        {
            // As above, 6.68 stands in for the 0.9 factor under this option.
            b8 = Pow0(6.68F * Cgb * rs11 / (p1 * Fup), 0.5F);
            ss = " [4 x 1.67 x Tcb x z1 / (p1 x Fup)]^0.5^ ="; sArr1 = new string[] { "Fup", "Tcb", "z1", "p1" };
            fArr1 = new float[] { Fup, Cgb, rs11, p1 }; iArr1 = new int[] { 0, 1, 2, 2 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
            cm.FormStr0(ref n3, str3, " t@c@ = ", " [4 &Omega; .B . z@1@ / (p@1@ . F@up@)]^0.5^ = ", ss2, cm.Format0(b8, 3), " in. ");
        }

        // Alfa1:
        alfa1 = (Csb / Cgb * Pow0(b8 / te, 2.0F) - 1.0F) / cdb;
        // alfa1 is recomputed from te; for example, Prb / B = 0.25 and tc / te = 1.6 give (0.25 x
        // 2.56 - 1) / 0.73 = -0.49, which the clamp below turns into 0.
        ss = " [(Prb / Tcb) x (tc / te)^2^ - 1] / Fa ="; sArr1 = new string[] { "tc", "te", "Fa", "Prb", "Tcb" };
        fArr1 = new float[] { b8, te, cdb, Csb, Cgb }; iArr1 = new int[] { 3, 3, 2, 1, 1 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 5);
        cm.FormStr0(ref n3, str3, "  !a!@1@ = ", " [(P@rb@ / B) . (t@c@ / t@e@)^2^ - 1] / !j! = ", ss2, cm.Format0(alfa1, 2));
        // alfa1 is clamped to the range 0 to 1, and a message is written only when the clamp acts.
        // With Prb zero, alfa1 is -1 / j and becomes 0.
        if (alfa1 < 0)
        {
            alfa1 = 0;
            cm.FormStr0(ref n3, str3, " !a!@1@ = 0 ");
        }
        else if (alfa1 > 1.0F)
        {
            alfa1 = 1.0F;
            cm.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
        }

        // Prying Force
        qa = Cgb * cdb * alfa1 * (rs11 / Bma) * Pow0(te / b8, 2.0F);
        // q in qa is the prying force per bolt; alfa1 = 0 makes q zero, and otherwise q grows with
        // (te / tc) squared.
        ss = " Tcb x Fa x alfa1 x (z1 / a1) x (te / tc)^2^ ="; sArr1 = new string[] { "Tcb", "te", "Fa", "tc", "alfa1", "z1", "a1" };
        fArr1 = new float[] { Cgb, te, cdb, b8, alfa1, rs11, Bma }; iArr1 = new int[] { 1, 3, 2, 3, 2, 2, 2 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 7);
        cm.FormStr0(ref n3, str3, " q = ", " B . !j! . !a!@1@ . (z@1@ / a@1@) .(t@e@ / t@c@)^2^ = ", ss2, cm.Format0(qa, 1), " kips");

        // Tension Per Bolt Including Prying
        b7 = Csb + qa;
        // Trb in b7 is the bolt tension including prying, and it is the tension demand in the
        // interaction check.
        ss = " Prb + q ="; sArr1 = new string[] { "Prb", "q" };
        fArr1 = new float[] { Csb, qa }; iArr1 = new int[] { 1, 1 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
        cm.FormStr0(ref n3, str3, " Tension per bolt including prying:  T@rb@ = ", " P@rb@ + q = ", ss2, cm.Format0(b7, 1), " kips");

        // Shear on Bolts
        cm.FormStr0(ref n3, str3, "- ");

        // Vrb in bg2 is the cosine part of |Pu| over the same 2 x n1 bolts; Pu = 100, ang = 45 and
        // n1 = 4 give 8.84 kips.
        bg2 = Mathf.Abs(Pu) * Mathf.Cos(ang * 3.14159F / 180.0F) / (float)n1 / 2.0F;
        ss = " |Pu|. cos(ang) / (2 x n1) ="; sArr1 = new string[] { "Pu", "n1", "ang" };
        fArr1 = new float[] { Pu, (float)n1, ang }; iArr1 = new int[] { 1, 0, 1 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
        if (optLRFD)
        { cm.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ", " P@u@. cos(!a!) / (2 n) = ", ss2, cm.Format0(bg2, 1), " kips"); }
        else
        { cm.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ", " P@a@ . cos(!a!) / (2 n) = ", ss2, cm.Format0(bg2, 1), " kips"); }

        cm.FormStr0(ref n3, str3, "- ");

        // Nominal Strength for Bolts in Shear:
        cm.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        // The LRFD factor 0.3 is 0.4 x 0.75, as the label spells out.
        if (optLRFD)
        {
            bg3 = 0.3F * Fub * 3.1415927F * Pow0(d0, 2.0F) / 4.0F;
            ss = "  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 ="; sArr1 = new string[] { "Fub", "d0" };
            fArr1 = new float[] { Fub, d0 }; iArr1 = new int[] { 0, 3 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
            cm.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! .(1) .F@ub@. !p!. d@0@^2^ / 4 = ", ss2, cm.Format0(bg3, 1), " kips, *J3-1* ");
        }
        else
        {
            // Under the other option, 0.4 Fub times the bolt area is halved.
            bg3 = 0.4F * Fub * 3.1415927F * Pow0(d0, 2.0F) / 4.0F / 2.0F;
            ss = "  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) ="; sArr1 = new string[] { "Fub", "d0" };
            fArr1 = new float[] { Fub, d0 }; iArr1 = new int[] { 0, 3 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
            cm.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) .F@ub@. !p!. d@0@^2^ / (4 &Omega;) = ", ss2, cm.Format0(bg3, 1), " kips, *J3-1* ");
        }

        // Bearing Resistance on End Plate;
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " * Plate Bearing Resistance * ");
        if (optLRFD)
        {
            // Vcb2 is bearing on the end plate from te, d0 and Fup; b9 is reused for Anv later.
            b9 = 0.75F * 2.4F * te * d0 * Fup;
            ss = " 2.4 x 0.75 x te x d0 x Fup = "; sArr1 = new string[] { "te", "d0", "Fup" };
            fArr1 = new float[] { te, d0, Fup }; iArr1 = new int[] { 3, 3, 0 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
            cm.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@e@ .d@0@ .F@up@  = ", ss2, cm.Format0(b9, 1), " kips, *J3-6a* ");
        }
        else
        {
            b9 = 0.5F * 2.4F * te * d0 * Fup;
            ss = " 2.4 x te x d0 x Fup / 2.0 = "; sArr1 = new string[] { "te", "d0", "Fup" };
            fArr1 = new float[] { te, d0, Fup }; iArr1 = new int[] { 3, 3, 0 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
            cm.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@e@ .d@0@ .F@up@ / &Omega;  = ", ss2, cm.Format0(b9, 1), " kips, *J3-6a* ");
        }
        cm.FormStr0(ref n3, str3, "-");

        // Bearing resistance of member flange or web:
        if (strNormal1 == "X")
        {
            // When strNormal1 equals "X", the member flange of thickness t2 is checked; any other
            // value, null included, checks the web with w2. Both use the member Fu.
            cm.FormStr0(ref n3, str3, "  * Member Flange Bearing Resistance * ");
            if (optLRFD)
            {
                bg4 = 0.75F * 2.4F * t2 * d0 * Fu;
                ss = " 2.4 x 0.75 x t2 x d0 x Fu = "; sArr1 = new string[] { "t2", "d0", "Fu" };
                fArr1 = new float[] { t2, d0, Fu }; iArr1 = new int[] { 3, 3, 0 };
                ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
                cm.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@2@ .d@0@ .F@u@  = ", ss2, cm.Format0(bg4, 1), " kips, *J3-6a* ");
            }
            else
            {
                bg4 = 0.5F * 2.4F * t2 * d0 * Fu;
                ss = " 2.4 x t2 x d0 x Fu / 2.0 = "; sArr1 = new string[] { "t2", "d0", "Fu" };
                fArr1 = new float[] { t2, d0, Fu }; iArr1 = new int[] { 2, 2, 0 };
                ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
                cm.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@2@ .d@0@ .F@u@ / &Omega;  = ", ss2, cm.Format0(bg4, 1), " kips, *J3-6a* ");
            }
        }
        else
        {
            cm.FormStr0(ref n3, str3, "  * Member Web Bearing Resistance * ");
            if (optLRFD)
            {
                bg4 = 0.75F * 2.4F * w2 * d0 * Fu;
                ss = " 2.4 x 0.75 x w2 x d0 x Fu = "; sArr1 = new string[] { "w2", "d0", "Fu" };
                fArr1 = new float[] { w2, d0, Fu }; iArr1 = new int[] { 3, 3, 0 };
                ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
                cm.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@2@ .d@0@ .F@u@  = ", ss2, cm.Format0(bg4, 1), " kips, *J3-6a* ");
            }
            else
            {
                bg4 = 0.5F * 2.4F * w2 * d0 * Fu;
                ss = " 2.4 x w2 x d0 x Fu / 2.0 = "; sArr1 = new string[] { "w2", "d0", "Fu" };
                fArr1 = new float[] { w2, d0, Fu }; iArr1 = new int[] { 2, 2, 0 };
                ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
                cm.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@2@ .d@0@ .F@u@ / &Omega;  = ", ss2, cm.Format0(bg4, 1), " kips, *J3-6a* ");
            }
        }

        // Tear Out of Plate Edge:
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Plate Edge * ");
        if (optLRFD)
        {
            // Vcb4 uses Lev minus half a hole as the clear edge distance; Lev = 1.5 and a hole of
            // 0.81 leave 1.095 in. A Lev under half a hole gives a negative value.
            bg5 = 0.75F * 1.2F * (b2 - (d0 + 0.06F) / 2) * te * Fup;
            ss = " 1.2 x 0.75 [Lev - (d0 + 0.06)/2] x te x Fup = "; sArr1 = new string[] { "te", "d0", "Fup", "Lev" };
            fArr1 = new float[] { te, d0, Fup, b2 }; iArr1 = new int[] { 3, 3, 0, 2 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
            cm.FormStr0(ref n3, str3, " V@cb4@ = ", " 1.2 !f!.[L@ev@ - (d@0@ + 1/16)/2]. t@e@. F@up@ = ", ss2, cm.Format0(bg5, 1), " kips, *J4-4* ");
        }
        else
        {
            bg5 = 0.5F * 1.2F * (b2 - (d0 + 0.06F) / 2) * te * Fup;
            ss = " 1.2 x [Lev - (d0 + 0.06)/2] x te x Fup / 2.0 = "; sArr1 = new string[] { "te", "d0", "Fup", "Lev" };
            fArr1 = new float[] { te, d0, Fup, b2 }; iArr1 = new int[] { 3, 3, 0, 2 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
            cm.FormStr0(ref n3, str3, " V@cb4@ = ", " 1.2 [L@ev@ - (d@0@ + 1/16)/2]. t@e@. F@up@ / &Omega; = ", ss2, cm.Format0(bg5, 1), " kips, *J4-4* ");
        }

        // Controlling shear resistance per bolt:
        d3 = bg3;
        // Vcb in d3 is the least of the four per-bolt shear limits: bolt shear, plate bearing,
        // member bearing and tear-out.
        if (b9 < d3) { d3 = b9; }
        if (bg4 < d3) { d3 = bg4; }
        if (bg5 < d3) { d3 = bg5; }
        ss = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4] ="; sArr1 = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4" };
        fArr1 = new float[] { bg3, b9, bg4, bg5 }; iArr1 = new int[] { 1, 1, 1, 1 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
        cm.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@] = ", ss2, cm.Format0(d3, 1), " kips");
        cm.FormStr0(ref n3, str3, "-");

        // Tensile resistance of one bolt:
        if (optLRFD)
        {
            // Cgb is replaced by the interaction tensile resistance, 0.75 instead of 0.9 here and
            // an Omega of 2 instead of 1.67 below; the prying steps have already used the earlier
            // B.
            Cgb = 0.75F * b5 * 3.1415927F * Pow0(d0, 2) / 4.0F;
            ss = "  0.75 x Fnt x 3.14 x d0^2^ / 4 ="; sArr1 = new string[] { "Fnt", "d0" };
            fArr1 = new float[] { b5, d0 }; iArr1 = new int[] { 0, 3 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
            cm.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " !f!. F@nt@. !p!. d@0@^2^ / 4 = ", ss2, cm.Format0(Cgb, 1), " kips, *J3-1* ");
        }
        else
        {
            Cgb = b5 * 3.1415927F * Pow0(d0, 2) / 4.0F / 2.0F;
            ss = " Fnt x 3.14 x d0^2^ / (4 x 2) ="; sArr1 = new string[] { "Fnt", "d0" };
            fArr1 = new float[] { b5, d0 }; iArr1 = new int[] { 0, 3 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
            cm.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " F@nt@. !p!. d@0@^2^ / (4 &Omega;) = ", ss2, cm.Format0(Cgb, 1), " kips, *J3-1* ");
        }

        // Interaction Check:
        cm.FormStr0(ref n3, str3, "-");
        // cdb, no longer needed as j, now holds the sum of the shear and tension demand ratios;
        // for example, 8.84 / 15 + 12 / 30 = 0.99. The check passes at 1.3 or less.
        cdb = bg2 / d3 + b7 / Cgb;
        ss = " (Vrb / Vcb) + (Trb / Tcb) ="; sArr1 = new string[] { "Vrb", "Vcb", "Trb", "Tcb" };
        fArr1 = new float[] { bg2, d3, b7, Cgb }; iArr1 = new int[] { 1, 1, 1, 1 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
        cm.FormStr0(ref n3, str3, " (V@rb@ / V@cb@) + (T@rb@ / T@cb@) = ", ss2, cm.Format0(cdb, 2));
        if (cdb <= 1.3F)
        { cm.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  =  &le; 1.3,    <b>OK</b> "); }
        else
        { cm.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  =  &gt; 1.3,     <b>No</b> "); }
        // Res0 keeps the largest ratio. It is not reset in this method, so it also keeps values
        // from earlier calls.
        if (cdb > Res0) { Res0 = cdb; }

        // End Plate Line Shear:
        cm.FormStr0(ref n3, str3, "-");
        // The line and block shear checks below reuse Csb, Frta, b10, rs11, b9 and Bma, whose
        // earlier values are no longer read.
        cm.FormStr0(ref n3, str3, "  # End Plate Line Shear #  ");

        // Gross Shear:
        if (optLRFD)
        {
            // Vc1 in Csb is gross shear yield; 1.2 is 2 x 0.6 across two lines of length Le, with
            // the factor 1.0.
            Csb = 1.2F * te * Le * Fyp;
            ss = " 2 x 0.6 x 1.0 x te x Le x Fyp ="; sArr1 = new string[] { "te", "Le", "Fyp" };
            fArr1 = new float[] { te, Le, Fyp }; iArr1 = new int[] { 3, 2, 0 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
            cm.FormStr0(ref n3, str3, " V@c1@ = ", " 2(0.6).!f!. t@e@ . L@e@ . F@yp@ = ", ss2, cm.Format0(Csb, 1), " kips, *J4-3* ");

            // Vc2 in Frta is net shear rupture on the same two lines after deducting n1 holes of
            // d0 + 0.06 from each.
            Frta = 0.75F * 1.2F * te * (Le - n1 * (d0 + 0.06F)) * Fup;
            ss = " 2 x 0.6 x 0.75 x te x [Le - n1 x (d0 + 0.06)] x Fup ="; sArr1 = new string[] { "te", "Le", "Fup", "d0", "n1" };
            fArr1 = new float[] { te, Le, Fup, d0, (float)n1 }; iArr1 = new int[] { 3, 2, 0, 3, 0 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 5);
            cm.FormStr0(ref n3, str3, " V@c2@ = ", " 2(0.6).!f!. t@e@ . [L@e@ - n@1@ .(d@0@ + 1/16)] .F@up@ = ", ss2, cm.Format0(Frta, 1), " kips, *J4-4* ");
        }
        else
        {
            // This option divides yield by 1.5 and rupture by 2.0 instead of applying factors.
            Csb = 1.2F * te * Le * Fyp / 1.5F;
            ss = " 2 x 0.6 x te x Le x Fyp / 1.5 ="; sArr1 = new string[] { "te", "Le", "Fyp" };
            fArr1 = new float[] { te, Le, Fyp }; iArr1 = new int[] { 3, 2, 0 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
            cm.FormStr0(ref n3, str3, " V@c1@ = ", " 2(0.6) t@e@ . L@e@ . F@yp@ / &Omega; = ", ss2, cm.Format0(Csb, 1), " kips, *J4-3* ");

            Frta = 0.5F * 1.2F * te * (Le - n1 * (d0 + 0.06F)) * Fup;
            ss = " 2 x 0.6 x te x [Le - n1 x (d0 + 0.06)] x Fup / 2.0 ="; sArr1 = new string[] { "te", "Le", "Fup", "d0", "n1" };
            fArr1 = new float[] { te, Le, Fup, d0, (float)n1 }; iArr1 = new int[] { 3, 2, 0, 3, 0 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 5);
            cm.FormStr0(ref n3, str3, " V@c2@ = ", " 2(0.6) t@e@ . [L@e@ - n@1@. (d@0@ + 1/16)] .F@up@ / &Omega; = ", ss2, cm.Format0(Frta, 1), " kips, *J4-4* ");
        }

        // Controlling line shear resistance:
        b10 = Csb;
        // The smaller of the two line strengths governs and is kept in b10.
        if (Frta < Csb) { b10 = Frta; }
        ss = " Min. [ Vc1,   Vc2] ="; sArr1 = new string[] { "Vc1", "Vc2" };
        fArr1 = new float[] { Csb, Frta }; iArr1 = new int[] { 1, 1 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
        cm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,   V@c2@] = ", ss2, cm.Format0(b10, 1), " kips");

        // Bba restores the full cosine part |Pu| cos(ang) from the per-bolt shear; for example,
        // 8.84 x 8 = 70.7 kips, compared with Vc.
        float Bba = bg2 * 2 * n1;
        if (optLRFD)
        {
            // The two options share the ratio and the limit of 1; only the printed load symbol
            // differs.
            if (Bba / b10 <= 1)
            { cm.FormStr0(ref n3, str3, " P@u@ . cos(a) / V@c@  = " + cm.Format0(Bba / b10, 2) + " &le; 1,   <b> OK</b> "); }
            else
            { cm.FormStr0(ref n3, str3, " P@u@ . cos(a) / V@c@  = " + cm.Format0(Bba / b10, 2) + " &gt; 1,   <b>No</b> "); }
        }
        else
        {
            if (Bba / b10 <= 1)
            { cm.FormStr0(ref n3, str3, " P@a@ . cos(a) / V@c@  = " + cm.Format0(Bba / b10, 2) + " &le; 1,   <b> OK</b> "); }
            else
            { cm.FormStr0(ref n3, str3, " P@a@ . cos(a) / V@c@  = " + cm.Format0(Bba / b10, 2) + " &gt; 1,   <b>No</b> "); }
        }
        // As with the interaction sum, the line shear ratio can raise Res0.
        if (Bba / b10 > Res0) { Res0 = Bba / b10; }

        // Block Shear Rupture Strength:
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " #End Plate Block Shear Rupture Unity Check:#");

        // Gross area in shear:
        rs11 = b2 * te + (n1 - 1) * p1 * te;
        // Agv in rs11 runs from the edge through all n1 - 1 pitches; Lev = 1.5, n1 = 4, p1 = 3 and
        // te = 0.5 give 0.75 + 4.5 = 5.25 sq. in.
        ss = "  Lev x te + (n1-1) x p1 x te = ";
        sArr1 = new string[] { "Lev", "te", "n1", "p1" };
        fArr1 = new float[] { b2, te, n1, p1 }; iArr1 = new int[] { 2, 3, 0, 2 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
        cm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@e@ + (n@1@-1) . p@1@ . t@e@ = ", ss2, cm.Format0(rs11, 2), " in.^2^");

        // Net Area
        b9 = rs11 - Ccb * (n1 - 0.5F) * te;
        // Anv in b9 deducts n1 - 0.5 holes, counting the last one at half; with dh = 0.81 this
        // gives 5.25 - 0.81 x 3.5 x 0.5 = 3.83 sq. in.
        ss = " Agv - dh x (n1 - 0.5) x te ="; sArr1 = new string[] { "Agv", "dh", "te", "n1" };
        fArr1 = new float[] { rs11, Ccb, te, n1 }; iArr1 = new int[] { 2, 3, 3, 0 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
        cm.FormStr0(ref n3, str3, "  Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . (n@1@ - 0.5) . t@e@ = ", ss2, cm.Format0(b9, 2), " in.^2^");

        // Net Area in Tension:
        Ant = b1 * te - Ccb * te / 2.0F;
        // Ant deducts half a hole from the Leh strip; Leh = 1.25 gives 0.625 - 0.2025 = 0.42 sq.
        // in.
        ss = " Leh x te - dh x te / 2 ="; sArr1 = new string[] { "Leh", "dh", "te" };
        fArr1 = new float[] { b1, Ccb, te }; iArr1 = new int[] { 2, 3, 3 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
        cm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@e@ - d@h@ . t@e@ / 2 = ", ss2, cm.Format0(Ant, 2), " in.^2^");

        // Block shear resistance:
        if (optLRFD)
        {
            // The two block shear forms differ only in the shear term: 0.6 Agv Fyp in Vc1 and 0.6
            // Anv Fup in Vc2. The smaller governs.
            b10 = 0.75F * (Ant * Fup + 0.6F * rs11 * Fyp);
            ss = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) ="; sArr1 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            fArr1 = new float[] { Ant, Fyp, rs11, Fup }; iArr1 = new int[] { 2, 0, 2, 0 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
            cm.FormStr0(ref n3, str3, "  V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", ss2, cm.Format0(b10, 1), " kips, *J4-5* ");

            Frta = 0.75F * (Ant * Fup + 0.6F * b9 * Fup);
            ss = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) ="; sArr1 = new string[] { "Ant", "Fup", "Anv" };
            fArr1 = new float[] { Ant, Fup, b9 }; iArr1 = new int[] { 2, 0, 2 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
            cm.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", ss2, cm.Format0(Frta, 1), " kips, *J4-5* ");
        }
        else
        {
            // Both forms are divided by 2.0 under this option.
            b10 = (Ant * Fup + 0.6F * rs11 * Fyp) / 2.0F;
            ss = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 ="; sArr1 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            fArr1 = new float[] { Ant, Fyp, rs11, Fup }; iArr1 = new int[] { 2, 0, 2, 0 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 4);
            cm.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", ss2, cm.Format0(b10, 1), " kips, *J4-5* ");

            Frta = (Ant * Fup + 0.6F * b9 * Fup) / 2.0F;
            ss = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 ="; sArr1 = new string[] { "Ant", "Fup", "Anv" };
            fArr1 = new float[] { Ant, Fup, b9 }; iArr1 = new int[] { 2, 0, 2 };
            ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
            cm.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", ss2, cm.Format0(Frta, 1), " kips, *J4-5* ");
        }

        // Controlling Strength
        d3 = b10;
        // d3 becomes the smaller of the two block shear strengths.
        if (d3 > Frta) { d3 = Frta; }
        ss = " Min. [ Vc1,  Vc2] ="; sArr1 = new string[] { "Vc1", "Vc2" };
        fArr1 = new float[] { b10, Frta }; iArr1 = new int[] { 1, 1 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 2);
        cm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", ss2, cm.Format0(d3, 1), " kips");

        // Unity Check;
        Bma = Mathf.Abs(Pu) * Mathf.Cos(ang * 3.14159F / 180.0F) / 2.0F / d3;
        // Bma now holds the block shear ratio, half the cosine part of |Pu| over Vc; for example,
        // 70.7 / 2 / 60 = 0.59. It is written without an OK or No message and feeds Res0.
        ss = " |Pu| x cos(ang) / (2 x Vc) ="; sArr1 = new string[] { "Pu", "Vc", "ang" };
        fArr1 = new float[] { Pu, d3, ang }; iArr1 = new int[] { 1, 1, 1 };
        ss2 = cm.StrFormu(ss, sArr1, fArr1, iArr1, 3);
        if (optLRFD)
        { cm.FormStr0(ref n3, str3, " P@u@ . cos(!a!) / (2 V@c@) = ", ss2, cm.Format0(Bma, 2)); }
        else
        { cm.FormStr0(ref n3, str3, " P@a@ . cos(!a!) / (2 V@c@) = ", ss2, cm.Format0(Bma, 2)); }

        // The block shear ratio is the last value that can raise Res0.
        if (Bma > Res0) { Res0 = Bma; }
        sArr1 = null; fArr1 = null; iArr1 = null;
        cm = null;

    }
    // End USPlateBolt
}
