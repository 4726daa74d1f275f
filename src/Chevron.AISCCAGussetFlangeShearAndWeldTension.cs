/*
 * Checks a chevron brace connection for block shear in the gusset plate and the brace flange, and
 * for the strength of the claw-angle welds, and writes each step of the working into a report.
 * Every method fetches the Commons component from the object named "Main Camera" and appends lines
 * through FormStr0. Each call passes the shared counter n3 by ref along with the shared str3, so
 * successive calls add to the same output. Each step computes a value, builds a
 * substituted-formula string with StrFormu from parallel name, value and integer arrays, and
 * prints it with Format0. The optLRFD flag selects either a 0.75 factor or a division by 2.0. Each
 * method then raises the shared Res0 if its demand-to-capacity ratio is larger, so Res0 holds the
 * largest ratio across the calls.
 */
using UnityEngine;

public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// Computes the block-shear capacity of the gusset plate at the claw-angle bolts for bracing 2,
    /// then the demand ratio against it. Worked case used below: n2c=3, p2c=3, e2=1.5, tp=0.5,
    /// dh=0.875, dca2=4, g2c=2.5, Fup=58, Fyp=36, LRFD.
    /// </summary>
    public void USCAGussetBlockShear2f(bool optLRFD, float dh, float g2c, float p2c,
        int n2c, float dca2, float tp, float e2, float b2, float t2, float A2, float Fyp, float Fup, float Pu2)
    {
        // If no active object is named "Main Camera", GameObject.Find returns null and the chained
        // GetComponent call throws before anything is written.
        Commons common = GameObject.Find("Main Camera").GetComponent<Commons>();

        // The "-" line comes first, then the heading, so the numbers that follow appear under this
        // heading in the report.
        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts with Bracing - 2:#");

        // The shear path runs along the bolt line: (n2c−1) pitches plus the end distance e2, times
        // the plate thickness. Worked case: (2×3 + 1.5)×0.5 = 3.75.
        float Agv = (((n2c - 1) * p2c + e2) * tp);
        string V21 = " [(n2c - 1) x p2c + e2] x tp = ";
        // V22, V23 and V24 are parallel, so entry i of each belongs to the same symbol. The last
        // StrFormu argument equals their length, and the symbol order need not follow the order in
        // the V21 text.
        string[] V22 = { "n2c", "p2c", "e2", "tp" };
        float[] V23 = { n2c, p2c, e2, tp };
        int[] V24 = { 0, 2, 2, 2 };
        string Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
        common.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
             " [(n@2c@ - 1).p@2c@ + e@2@] . t@p@  = ", Fm18, common.Format0(Agv, 2), " in.^2^");

        // Removes n2c−0.5 hole diameters from the shear plane, counting the end hole as half.
        // Worked case: 3.75 − 0.875×2.5×0.5 ≈ 2.66.
        float Anv = (Agv - dh * (n2c - 0.5f) * tp);
        V21 = " Agv - dh x (n2c - 0.5) x tp =";
        V22 = new string[] { "Agv", "dh", "tp", "n2c" };
        V23 = new float[] { Agv, dh, tp, n2c };
        V24 = new int[] { 2, 3, 2, 0 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
        common.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ",
            " A@gv@ - d@h@ . (n@2c@ - 0.5) . t@p@ = ", Fm18, common.Format0(Anv, 2), " in.^2^");

        // The tension width is dca2 minus g2c, less half a hole, plus a fixed 0.75. Worked case:
        // (4 − 2.5 − 0.4375 + 0.75)×0.5 ≈ 0.91.
        float Ant = (dca2 - g2c - dh / 2.0f + .75f) * tp;
        V21 = " (dca2 - g2c - dh / 2 + 0.75) x tp =";
        V22 = new string[] { "dh", "tp", "g2c", "dca2" };
        V23 = new float[] { dh, tp, g2c, dca2, };
        V24 = new int[] { 3, 2, 2, 2 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
        common.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
            " (d@ca2@ - g@2c@ - d@h@/2 + 0.75) . t@p@ = ", Fm18, common.Format0(Ant, 2), " in.^2^");

        // V takes the gross-shear form with Fyp and om takes the net-shear form with Fup; both
        // include the same Ant·Fup tension term.
        float V, om;
        // The two branches compute the same sums. LRFD multiplies them by 0.75, the other branch
        // divides by 2.0, and the printed labels differ to match.
        if (optLRFD)
        {
            // Worked case: 0.75×(0.906×58 + 0.6×3.75×36) = 0.75×(52.56 + 81) ≈ 100.2 kips.
            V = 0.75f * (Ant * Fup + 0.6f * Agv * Fyp);
            V21 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
            V22 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            V23 = new float[] { Ant, Fyp, Agv, Fup };
            V24 = new int[] { 2, 0, 2, 0 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
            common.FormStr0(ref n3, str3, " V@c1@ = ",
                " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", Fm18, common.Format0(V, 1), " kips, *J4-5*  ");

            // Worked case: 0.75×(52.56 + 0.6×2.656×58) ≈ 108.8 kips, so here the gross-shear form
            // governs.
            om = 0.75f * (Ant * Fup + 0.6f * Anv * Fup);
            V21 = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
            V22 = new string[] { "Ant", "Fup", "Anv" };
            V23 = new float[] { Ant, Fup, Anv };
            V24 = new int[] { 2, 0, 2 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 3);
            common.FormStr0(ref n3, str3, " V@c2@ = ",
                " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", Fm18, common.Format0(om, 1), " kips, *J4-5*  ");
        }
        else
        {
            V = (Ant * Fup + 0.6f * Agv * Fyp) / 2.0f;
            V21 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
            V22 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            V23 = new float[] { Ant, Fyp, Agv, Fup };
            V24 = new int[] { 2, 0, 2, 0 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
            common.FormStr0(ref n3, str3, " V@c1@ = ",
            " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", Fm18, common.Format0(V, 1), " kips, *J4-5*  ");

            om = (Ant * Fup + 0.6f * Anv * Fup) / 2.0f;
            V21 = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
            V22 = new string[] { "Ant", "Fup", "Anv" };
            V23 = new float[] { Ant, Fup, Anv };
            V24 = new int[] { 2, 0, 2 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 3);
            common.FormStr0(ref n3, str3, " V@c2@ = ",
            " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", Fm18, common.Format0(om, 1), " kips, *J4-5*  ");
        }

        // Keeps the smaller candidate; when the two are equal V is kept, which is the same number.
        float Vc = V;
        if (Vc > om)
            Vc = om;

        V21 = " Min. [ Vc1,  Vc2] =";
        V22 = new string[] { "Vc1", "Vc2" };
        V23 = new float[] { V, om };
        V24 = new int[] { 1, 1 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 2);
        common.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", Fm18, common.Format0(Vc, 1), " kips");

        // Scales |Pu2| by b2·t2/A2, halves it and divides by Vc, so the sign of the force does not
        // matter. Example: Pu2=−100, b2=6, t2=0.5, A2=5, Vc=100.2 give 300/1002 ≈ 0.30. A Vc of
        // zero gives float Infinity, not an exception.
        float Re2 = (Mathf.Abs(Pu2) * b2 * t2) / (A2 * 2f * Vc);
        V21 = "  |Pu2| x b2 x t2 / (2 x A2 x Vc) =";
        V22 = new string[] { "Pu2", "Vc", "A2", "b2", "t2" };
        V23 = new float[] { Pu2, Vc, A2, b2, t2 };
        V24 = new int[] { 1, 1, 2, 2, 3 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 5);

        // The same Pu2 value feeds both modes and only the printed symbol changes, so the load
        // passed in has to match the chosen design method.
        if (optLRFD)
            common.FormStr0(ref n3, str3, "   P@u2@ . b@2@ . t@2@ / (2 A@2@. V@c@) = ", Fm18, common.Format0(Re2, 2));
        else
            common.FormStr0(ref n3, str3, "   P@a2@ . b@2@ . t@2@ / (2 A@2@. V@c@) = ", Fm18, common.Format0(Re2, 2));

        // Res0 is only ever raised here, never lowered, so it keeps the largest ratio seen.
        if (Re2 > Res0)
            Res0 = Re2;

    }


    /// <summary>
    /// Bracing-1 counterpart of USCAGussetBlockShear2f, with identical formulas applied to the -1
    /// inputs. A change to one formula needs the same change in the other for both braces to be
    /// checked alike.
    /// </summary>
    public void USCAGussetBlockShear1f(bool optLRFD, float dh, float g1c, float p1c,
       int n1c, float dca1, float tp, float e1, float b1, float t1, float A1, float Fyp, float Fup, float Pu1)
    {
        Commons common = GameObject.Find("Main Camera").GetComponent<Commons>();

        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts with Bracing - 1:#");

        // Bolt-line shear length (n1c−1)·p1c + e1 times tp; n1c=1 leaves only the end distance.
        float Agv = (((n1c - 1) * p1c + e1) * tp);
            string V21 = " [(n1c - 1) x p1c + e1] x tp = ";
            string[] V22 = { "n1c", "p1c", "e1", "tp" };
            float[] V23 = { n1c, p1c, e1, tp };
            int[] V24 = { 0, 2, 2, 2 };
            string Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
            common.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
                 " [(n@1c@ - 1).p@1c@ + e@1@] . t@p@  = ", Fm18, common.Format0(Agv, 2), " in.^2^");

            // Half a hole is deducted for the end bolt, so n1c−0.5 holes are removed in total.
            float Anv = (Agv - dh * (n1c - 0.5f) * tp);
            V21 = " Agv - dh x (n1c - 0.5) x tp =";
            V22 = new string[] { "Agv", "dh", "tp", "n1c" };
            V23 = new float[] { Agv, dh, tp, n1c };
            V24 = new int[] { 2, 3, 2, 0 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
            common.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ",
                " A@gv@ - d@h@ . (n@1c@ - 0.5) . t@p@ = ", Fm18, common.Format0(Anv, 2), " in.^2^");

            // The fixed 0.75 is added to the tension width after half a hole is taken off the dca1
            // − g1c distance.
            float Ant = (dca1 - g1c - dh / 2.0f + .75f) * tp;
            V21 = " (dca1 - g1c - dh / 2 + 0.75) x tp =";
            V22 = new string[] { "dh", "tp", "g1c", "dca1" };
            V23 = new float[] { dh, tp, g1c, dca1, };
            V24 = new int[] { 3, 2, 2, 2 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
            common.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
                " (d@ca1@ - g@1c@ - d@h@/2 + 0.75) . t@p@ = ", Fm18, common.Format0(Ant, 2), " in.^2^");

            float V, om;
            if (optLRFD)
            {
                V = 0.75f * (Ant * Fup + 0.6f * Agv * Fyp);
                V21 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
                V22 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                V23 = new float[] { Ant, Fyp, Agv, Fup };
                V24 = new int[] { 2, 0, 2, 0 };
                Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
                common.FormStr0(ref n3, str3, " V@c1@ = ",
                    " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", Fm18, common.Format0(V, 1), " kips, *J4-5*  ");

                om = 0.75f * (Ant * Fup + 0.6f * Anv * Fup);
                V21 = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
                V22 = new string[] { "Ant", "Fup", "Anv" };
                V23 = new float[] { Ant, Fup, Anv };
                V24 = new int[] { 2, 0, 2 };
                Fm18 = common.StrFormu(V21, V22, V23, V24, 3);
                common.FormStr0(ref n3, str3, " V@c2@ = ",
                    " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", Fm18, common.Format0(om, 1), " kips, *J4-5*  ");
            }
            else
            {
                V = (Ant * Fup + 0.6f * Agv * Fyp) / 2.0f;
                V21 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
                V22 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                V23 = new float[] { Ant, Fyp, Agv, Fup };
                V24 = new int[] { 2, 0, 2, 0 };
                Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
                common.FormStr0(ref n3, str3, " V@c1@ = ",
                " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", Fm18, common.Format0(V, 1), " kips, *J4-5*  ");

                om = (Ant * Fup + 0.6f * Anv * Fup) / 2.0f;
                V21 = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
                V22 = new string[] { "Ant", "Fup", "Anv" };
                V23 = new float[] { Ant, Fup, Anv };
                V24 = new int[] { 2, 0, 2 };
                Fm18 = common.StrFormu(V21, V22, V23, V24, 3);
                common.FormStr0(ref n3, str3, " V@c2@ = ",
                " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", Fm18, common.Format0(om, 1), " kips, *J4-5*  ");
            }

            // Vc is the governing of the two candidates and is the only capacity used in the ratio
            // below.
            float Vc = V;
            if (Vc > om)
                Vc = om;

            V21 = " Min. [ Vc1,  Vc2] =";
            V22 = new string[] { "Vc1", "Vc2" };
            V23 = new float[] { V, om };
            V24 = new int[] { 1, 1 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 2);
            common.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", Fm18, common.Format0(Vc, 1), " kips");

            // Same ratio as for bracing 2, including the factor 2 in the denominator, which
            // USCAFlangeBlockShear2 does not have.
            float Re1 = (Mathf.Abs(Pu1) * b1 * t1) / (A1 * 2f * Vc);
            V21 = "  |Pu1| x b1 x t1 / (2 x A1 x Vc) =";
            V22 = new string[] { "Pu1", "Vc", "A1", "b1", "t1" };
            V23 = new float[] { Pu1, Vc, A1, b1, t1 };
            V24 = new int[] { 1, 1, 2, 2, 3 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 5);

            if (optLRFD)
                common.FormStr0(ref n3, str3, "   P@u1@ . b@1@ . t@1@ / (2 A@1@. V@c@) = ", Fm18, common.Format0(Re1, 2));
            else
                common.FormStr0(ref n3, str3, "   P@a1@ . b@1@ . t@1@ / (2 A@1@. V@c@) = ", Fm18, common.Format0(Re1, 2));

            // Updating Res0 is the only lasting effect of this method apart from the report lines.
            if (Re1 > Res0)
                Res0 = Re1;
        }


    /// <summary>
    /// Checks the fillet welds joining the bracing-2 claw angle to the plate. It finds a balanced
    /// tip weld length, spreads the force over the total length per inch, and compares that with
    /// the smaller of the base-metal and weld-throat capacities. Worked case: dca2=4, tca2=0.5,
    /// L2c=6, Pu2=100, Fua=58, D2c=0.3125, Fexx=70, LRFD.
    /// </summary>
    public void USCAWeldTension2(bool optLRFD, float dca2, float tca2, float D2c,
       float Fexx, float L2c, float Pu2, float Fya, float Fua)
    {
        Commons common = GameObject.Find("Main Camera").GetComponent<Commons>();

        // y1 is the centroid distance of an equal-leg angle with leg dca2 and thickness tca2,
        // measured from the back of a leg. It comes from leg areas dca2·tca2 and (dca2−tca2)·tca2
        // acting at arms dca2/2 and tca2/2. Worked case: 17.75/15 ≈ 1.18.
        float y1 = (((dca2 * dca2) + ((dca2 - tca2) * tca2)) / (2f * (dca2 + dca2 - tca2)));

        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, " * Welding between Claw Angles and Gusset Plate or Bracing-2*");
        // Sizes the tip weld so its moment about the centroid balances that of L2c: L2c·y1 =
        // Lca·(dca2−y1). Worked case: 6×1.18/2.82 ≈ 2.52. y1 stays below dca2 whenever tca2 <
        // 2·dca2, so this divisor is then positive.
        float Lca = L2c * y1 / (dca2 - y1);

        string V21 = " L2c x y1 / (dca2 - y1) =";
        string[] V22 = { "L2c", "dca2", "y1" };
        float[] V23 = { L2c, dca2, y1 };
        int[] V24 = { 2, 2, 2 };
        string Fm18 = common.StrFormu(V21, V22, V23, V24, 3);
        common.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", 
            " L@2c@ . y@1@ / (d@ca2@ - y@1@) = ", Fm18, common.Format0(Lca, 2), " in.");
       
        // Worked case: 6 + 2.52 = 8.52 in.
        float Lwca = L2c + Lca;
        V21 = " L2c + Lca2 =";
        V22 = new string[] {"Lca2", "L2c" };
        V23 = new float[] {Lca, L2c };
        V24 = new int[] {2, 2 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 2);
        common.FormStr0(ref n3, str3, "  Effective total weld length:  L@wca@ = ", " L@2c@ + L@ca2@ = ", Fm18, common.Format0(Lwca, 2), " in.");

        // Spreads |Pu2| over four times Lwca. Worked case: 100/(4×8.52) ≈ 2.93 kips/in.
        float Vr = Mathf.Abs(Pu2) / (4 * Lwca);
        V21 = " |Pu2| / (4 x Lwca) =";
        V22 = new string[] { "Lwca", "Pu2"};
        V23 = new float[] { Lwca, Pu2 };
        V24 = new int[] { 2, 1 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 2);
        common.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@u2@ / (4 L@wca@) = ", Fm18, common.Format0(Vr, 2), " kips/in.");

        float weldunitProv1, weldunitProv2, Vc;
        if (optLRFD)
        {
            // The base-metal term uses the angle thickness and Fua; the weld term uses the throat
            // 0.707·D2c and Fexx. Worked case: 13.05 against ≈6.96, so the weld governs.
            weldunitProv1 = .6f * 0.75f * tca2 * Fua;
            weldunitProv2 = .6f * 0.75f * (.707f * D2c) * Fexx;
            V21 = " Min. [0.6 x 0.75 x tca2 x Fua, 0.6 x 0.75 x (0.707 x D2c) x Fexx]  = " +
                "Min. [ Vc1, Vc2] =";
            V22 = new string[] { "D2c", "Fua", "Fexx", "Vc1", "Vc2", "tca2" };
            V23 = new float[] { D2c, Fua, Fexx, weldunitProv1, weldunitProv2, tca2 };
            V24 = new int[] { 2, 0, 0, 1, 1, 3 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 6);
            // On a tie weldunitProv2 is taken, which holds the same value.
            if (weldunitProv1 < weldunitProv2)
                Vc = weldunitProv1;
            else
                Vc = weldunitProv2;
            common.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", 
                " Min. [ 0.6 !f!. t@ca1@. F@ua@ , 0.6 !f!. (0.707 D@1c@). F@exx@] = ", Fm18, common.Format0(Vc, 2),
                " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            // The same two terms divided by 2.0 instead of multiplied by 0.75; the smaller is then
            // taken as before.
            weldunitProv1 = .6f * tca2 * Fua/2.0f;
            weldunitProv2 = .6f * (.707f * D2c) * Fexx/2.0f;
            V21 = " Min. [0.6 x tca2 x Fua / 2.0, 0.6 x (0.707 x D2c) x Fexx / 2.0]  = " +
                "Min. [ Vc1, Vc2] =";
            V22 = new string[] { "D2c", "Fua", "Fexx", "Vc1", "Vc2", "tca2" };
            V23 = new float[] { D2c, Fua, Fexx, weldunitProv1, weldunitProv2, tca2 };
            V24 = new int[] { 2, 0, 0, 1, 1, 3 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 6);
            if (weldunitProv1 < weldunitProv2)
                Vc = weldunitProv1;
            else
                Vc = weldunitProv2;
            common.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ",
                " Min. [ 0.6 t@ca1@. F@ua@/&Omega; , 0.6 (0.707 D@1c@). F@exx@ /&Omega;] = ", Fm18, common.Format0(Vc, 2),
                " kips/in. *J4-3, J2-4,5*");
        }

        // Worked case: 2.93/6.96 ≈ 0.42. A zero Vc gives Infinity or NaN rather than an exception.
        // NaN never passes the Res0 comparison, but Infinity does.
        float Re2 = Vr / Vc;
        V21 = " Vr / Vc =";
        V22 = new string[] { "Vr", "Vc" };
        V23 = new float[] { Vr, Vc };
        V24 = new int[] { 2, 2 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 2);
        common.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", Fm18, common.Format0(Re2, 2));

        if (Re2 > Res0)
            Res0 = Re2;
    }

    /// <summary>
    /// Bracing-1 counterpart of USCAWeldTension2, with the same formulas applied to dca1, tca1, D1c
    /// and L1c.
    /// </summary>
    public void USCAWeldTension1(bool optLRFD, float dca1, float tca1, float D1c,
      float Fexx, float L1c, float Pu1, float Fya, float Fua)
    {
        Commons common = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Same equal-leg angle centroid expression as for bracing 2, so y1 < dca1 keeps the next
        // divisor positive.
        float y1 = (((dca1 * dca1) + ((dca1 - tca1) * tca1)) / (2f * (dca1 + dca1 - tca1)));

        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, " * Welding between Claw Angles and Gusset Plate or Bracing-1*");
        float Lca = L1c * y1 / (dca1 - y1);

        string V21 = " L1c x y1 / (dca1 - y1) =";
        string[] V22 = { "L1c", "dca1", "y1" };
        float[] V23 = { L1c, dca1, y1 };
        int[] V24 = { 2, 2, 2 };
        string Fm18 = common.StrFormu(V21, V22, V23, V24, 3);
        common.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ",
            " L@1c@ . y@1@ / (d@ca1@ - y@1@) = ", Fm18, common.Format0(Lca, 2), " in.");

        float Lwca = L1c + Lca;
        V21 = " L1c + Lca2 =";
        V22 = new string[] { "Lca2", "L1c" };
        V23 = new float[] { Lca, L1c };
        V24 = new int[] { 2, 2 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 2);
        common.FormStr0(ref n3, str3, "  Effective total weld length:  L@wca@ = ", " L@1c@ + L@ca2@ = ", Fm18, common.Format0(Lwca, 2), " in.");

        // The weld line load is per inch over four effective lengths, as for bracing 2.
        float Vr = Mathf.Abs(Pu1) / (4 * Lwca);
        V21 = " |Pu1| / (4 x Lwca) =";
        V22 = new string[] { "Lwca", "Pu1" };
        V23 = new float[] { Lwca, Pu1 };
        V24 = new int[] { 2, 1 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 2);
        common.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@u1@ / (4 L@wca@) = ", Fm18, common.Format0(Vr, 2), " kips/in.");

        float weldunitProv1, weldunitProv2, Vc;
        if (optLRFD)
        {
            // LRFD capacities per inch: 0.45 times the base-metal product, or 0.45 times the
            // throat product.
            weldunitProv1 = .6f * 0.75f * tca1 * Fua;
            weldunitProv2 = .6f * 0.75f * (.707f * D1c) * Fexx;
            V21 = " Min. [0.6 x 0.75 x tca1 x Fua, 0.6 x 0.75 x (0.707 x D1c) x Fexx]  = " +
                "Min. [ Vc1, Vc2] =";
            V22 = new string[] { "D1c", "Fua", "Fexx", "Vc1", "Vc2", "tca1" };
            V23 = new float[] { D1c, Fua, Fexx, weldunitProv1, weldunitProv2, tca1 };
            V24 = new int[] { 2, 0, 0, 1, 1, 3 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 6);
            if (weldunitProv1 < weldunitProv2)
                Vc = weldunitProv1;
            else
                Vc = weldunitProv2;
            common.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ",
                " Min. [ 0.6 !f!. t@ca1@. F@ua@ , 0.6 !f!. (0.707 D@1c@). F@exx@] = ", Fm18, common.Format0(Vc, 2),
                " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            // The ASD branch divides both products by 2.0; the comparison below picks the smaller.
            weldunitProv1 = .6f * tca1 * Fua / 2.0f;
            weldunitProv2 = .6f * (.707f * D1c) * Fexx / 2.0f;
            V21 = " Min. [0.6 x tca1 x Fua / 2.0, 0.6 x (0.707 x D1c) x Fexx / 2.0]  = " +
                "Min. [ Vc1, Vc2] =";
            V22 = new string[] { "D1c", "Fua", "Fexx", "Vc1", "Vc2", "tca1" };
            V23 = new float[] { D1c, Fua, Fexx, weldunitProv1, weldunitProv2, tca1 };
            V24 = new int[] { 2, 0, 0, 1, 1, 3 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 6);
            if (weldunitProv1 < weldunitProv2)
                Vc = weldunitProv1;
            else
                Vc = weldunitProv2;
            common.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ",
                " Min. [ 0.6 t@ca1@. F@ua@/&Omega; , 0.6 (0.707 D@1c@). F@exx@ /&Omega;] = ", Fm18, common.Format0(Vc, 2),
                " kips/in. *J4-3, J2-4,5*");
        }

        // A ratio above 1 means the line load exceeds the governing unit resistance.
        float Re1 = Vr / Vc;
        V21 = " Vr / Vc =";
        V22 = new string[] { "Vr", "Vc" };
        V23 = new float[] { Vr, Vc };
        V24 = new int[] { 2, 2 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 2);
        common.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", Fm18, common.Format0(Re1, 2));

        // Res0 only grows, in line with the other checks.
        if (Re1 > Res0)
            Res0 = Re1;
    }
    /// <summary>
    /// Block shear in the flange of bracing 2 itself, with the shear area doubled for two planes
    /// and the full |Pu2|·b2·t2/A2 taken as demand. Worked case: n2c=3, p2c=3, e2=1.5, t2=0.5,
    /// dh=0.875, b2=8, tp=0.5, g2c=2, Fu=65, Fy=50, A2=5, Pu2=100, LRFD.
    /// </summary>
    private void USCAFlangeBlockShear2(bool optLRFD, int n2c, float g2c, float p2c,
        float tp, float e2, float b2, float t2, float dh, float A2, float Fy, float Fu, float Pu2)
    {
        Commons common = GameObject.Find("Main Camera").GetComponent<Commons>();

        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, "  # Bracing-2 Flange Block Shear:#  ");

        // Worked case: 2×(2×3 + 1.5)×0.5 = 7.5.
        float Agv = 2.0f * ((n2c - 1) * p2c + e2) * t2;
        string V21 = "  2 x [(n2c - 1) x p2c + e2] x t2 = ";
        string[] V22 = { "n2c", "p2c", "e2", "t2" };
        float[] V23 = { n2c, p2c, e2, t2 };
        int[] V24 = { 0, 2, 2, 3 };
        string Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
        common.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
            " 2[(n@2c@ - 1). p@2c@ + e@2@] . t@2@  = ", Fm18, common.Format0(Agv, 2), " in.^2^");

        // Two rows of n2c−0.5 holes are deducted. Worked case: 7.5 − 2×0.875×2.5×0.5 = 5.3125.
        float Anv = Agv - 2.0f * dh * (n2c - 0.5f) * t2;
        V21 = " Agv - 2 x dh x (n2c - 0.5) x t2 =";
        V22 = new string[] { "Agv", "dh", "t2", "n2c" };
        V23 = new float[] { Agv, dh, t2, n2c };
        V24 = new int[] { 2, 3, 3, 0 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
        common.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ",
            " A@gv@ - 2 d@h@ . (n@2c@ - 0.5) . t@2@ = ", Fm18, common.Format0(Anv, 2), " in.^2^");

        // The tension width is the flange width less tp, two gages and one full hole. Worked case:
        // (8 − 0.5 − 4 − 0.875)×0.5 ≈ 1.31.
        float Ant = (b2 - tp - 2.0f * g2c - dh) * t2;
        V21 = " (b2 - tp - 2 x g2c - dh) x t2 =";
        V22 = new string[] { "dh", "t2", "g2c", "b2", "tp" };
        V23 = new float[] { dh, t2, g2c, b2,tp };
        V24 = new int[] { 3, 3, 2, 2, 2 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 5);
        common.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
            " (b@2@ - t@p@ - 2 g@2c@ - d@h@). t@2@ = ", Fm18, common.Format0(Ant, 2), " in.^2^");

        // Vom holds the net-shear rupture candidate, not a safety factor.
        float V, Vom;
        if (optLRFD)
        {
            // Worked case: 0.75×(1.3125×65 + 0.6×7.5×50) ≈ 232.7 kips.
            V = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            V21 = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            V22 = new string[] { "Ant", "Fy", "Agv", "Fu" };
            V23 = new float[] { Ant, Fy, Agv, Fu };
            V24 = new int[] { 2, 0, 2, 0 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
            common.FormStr0(ref n3, str3, " V@c1@ = ",
                " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", Fm18, common.Format0(V, 1), " kips, *J4-5* ");

            // Worked case: 0.75×(85.31 + 0.6×5.3125×65) ≈ 219.4 kips, so here the net-shear form
            // governs.
            Vom = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            V21 = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            V22 = new string[] { "Ant", "Fu", "Anv" };
            V23 = new float[] { Ant, Fu, Anv };
            V24 = new int[] { 2, 0, 2 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 3);
            common.FormStr0(ref n3, str3, " V@c2@ = ",
                " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", Fm18, common.Format0(Vom, 1), " kips, *J4-5*  ");
        }
        else
        {
            V = (Ant * Fu + 0.6f * Agv * Fy) / 2.0f;
            V21 = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            V22 = new string[] { "Ant", "Fy", "Agv", "Fu" };
            V23 = new float[] { Ant, Fy, Agv, Fu };
            V24 = new int[] { 2, 0, 2, 0 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 4);
            common.FormStr0(ref n3, str3, " V@c1@ = ",
                " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", Fm18, common.Format0(V, 1), " kips, *J4-5* ");

            Vom = (Ant * Fu + 0.6f * Anv * Fu) / 2.0f;
            V21 = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            V22 = new string[] { "Ant", "Fu", "Anv" };
            V23 = new float[] { Ant, Fu, Anv };
            V24 = new int[] { 2, 0, 2 };
            Fm18 = common.StrFormu(V21, V22, V23, V24, 3);
            common.FormStr0(ref n3, str3, " V@c2@ = ",
                " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", Fm18, common.Format0(Vom, 1), " kips, *J4-5*  ");
        }

        // Vc is the smaller of V and Vom.
        float Vc = V;
        if (Vc > Vom)
            Vc = Vom;

        V21 = " Min. [ Vc1,  Vc2] =";
        V22 = new string[] { "Vc1", "Vc2" };
        V23 = new float[] { V, Vom };
        V24 = new int[] { 1, 1 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 2);
        common.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", Fm18, common.Format0(Vc, 1), " kips");

        // Unlike the gusset checks, there is no factor 2 in the denominator. Worked case:
        // 100×8×0.5/(5×219.4) ≈ 0.36.
        float Re2 = (Mathf.Abs(Pu2) * b2 * t2) / (A2 * Vc);
        V21 = "  |Pu2| x b2 x t2 / ( A2 x Vc) =";
        V22 = new string[] { "Pu2", "Vc", "b2", "t2", "A2" };
        V23 = new float[] { Pu2, Vc, b2, t2, A2};
        V24 = new int[] { 1, 1, 1, 1, 0 };
        Fm18 = common.StrFormu(V21, V22, V23, V24, 5);

        // As in the gusset checks, only the printed symbol depends on optLRFD; the value is the
        // same Pu2.
        if (optLRFD)
            common.FormStr0(ref n3, str3, "   P@u2@ . b@2@. t@2@ / (A@2@ . V@c@) = ", Fm18, common.Format0(Re2, 2));
        else
            common.FormStr0(ref n3, str3, "   P@a2@ . b@2@. t@2@ / (A@2@. V@c@) = ", Fm18, common.Format0(Re2, 2));

        // Res0 is raised only when this ratio exceeds it.
        if (Re2 > Res0)
            Res0 = Re2;
    }
}
