/*
 * Computes and writes out strength checks for a claw-angle bracing connection. These cover block
 * shear of the gusset plate at the claw-angle bolts, the welds joining the claw angles to the
 * gusset or bracing, and the claw angles' own tension or compression capacity and block shear.
 * Each method chooses an LRFD branch (resistance factor) or an ASD branch (division by a safety
 * factor) from optLRFD, and writes every intermediate formula and value through the Commons helper
 * with the shared n3 and str3 fields. Each check ends in a demand-to-capacity ratio that raises
 * the shared Res0 field when larger, so Res0 keeps the worst ratio since the caller last set it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WrapPL : MonoBehaviour
{
    /// <summary>
    /// Gusset-plate block shear at the claw-angle bolt line. It derives gross shear, net shear and
    /// net tension areas from bolt count, pitch, end distance and plate thickness. It then takes
    /// the smaller of two shear-plus-tension resistances and divides the scaled load
    /// |Pu|·b1·t1/(2·A0) by it. Fyp and Fup are the plate's yield and tensile stresses, used with
    /// the areas in square inches.
    /// </summary>
    public void USCAGussetBlockShear1(bool optLRFD, float dh, float gca, float pca, int nca, float dca, float tp, float e0, float b1, float t1, float A0, float Fyp, float Fup, float Pu)
    {
        float a, b, c;
        string[] list3;
        float[] list4;
        int[] list5;
        string str1, str2;
        // GameObject.Find returns null when no object named "Main Camera" exists, and the
        // following GetComponent call would then throw, so the scene must contain that object with
        // a Commons component.
        Commons op = GameObject.Find("Main Camera").GetComponent<Commons>();

        // A lone "-" is written before each check's heading, the same way in every method here.
        op.FormStr0(ref n3, str3, "-");
        op.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts:#");
        // Shear length runs over nca-1 pitches plus the end distance e0. For example, nca=3,
        // pca=3, e0=1.5 and tp=0.5 give (2·3+1.5)·0.5 = 3.75 in².
        float Agv0 = ((nca - 1) * pca + e0) * tp;
        str1 = " [(nca - 1) x pca + e0] x tp = ";
        list3 = new string[] { "nca", "pca", "e0", "tp" };
        list4 = new float[] { nca, pca, e0, tp };
        list5 = new int[] { 0, 2, 2, 2 };
        // list3, list4 and list5 are parallel arrays pairing each symbol in str1 with its value
        // and an integer. The shown calls give 0 to counts and stresses and 2 or 3 to lengths. The
        // final argument always equals the array length, so all four must be kept in step when a
        // term is added.
        str2 = op.StrFormu(str1, list3, list4, list5,4);
        op.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " [(n@ca@ - 1).p@ca@ + e] . t@p@  = ", str2, op.Format0(Agv0, 2), " in.^2^");

        // Deducts nca-0.5 hole diameters along the shear line. With the values above and dh=0.875:
        // 3.75 − 0.875·2.5·0.5 ≈ 2.66 in².
        float Anv0 = Agv0 - dh * (nca - 0.5f) * tp;
        str1 = " Agv - dh x (nca - 0.5) x tp =";
        list3 = new string[] { "Agv", "dh", "tp", "nca"};
        list4 = new float[] { Agv0, dh, tp, nca };
        list5 = new int[] { 2, 3, 2, 0 };
        str2 = op.StrFormu(str1, list3, list4, list5,4);
        op.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . (n@ca@ - 0.5) . t@p@ = ", str2, op.Format0(Anv0, 2), " in.^2^");

        // The tension leg is the leg depth minus gauge minus half a hole, plus a constant 0.75.
        // For example, dca=4, gca=2.5, dh=0.875 and tp=0.5 give (4−2.5−0.4375+0.75)·0.5 ≈ 0.91
        // in².
        float Ant0 = (dca - gca - dh / 2f + 0.75f) * tp;
        str1 = " (dca - gca - dh / 2 + 0.75) x tp =";
        list3 = new string[] { "dh", "tp", "gca", "dca" };
        list4 = new float[] { dh, tp, gca, dca };
        list5 = new int[] { 3, 2, 2, 2 };
        str2 = op.StrFormu(str1, list3, list4, list5, 4);
        op.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (d@ca@ - g@ca@ - d@h@/2 + 0.75) . t@p@ = ", str2, op.Format0(Ant0, 2), " in.^2^");

        if (optLRFD == true)
        {
            // The first resistance pairs net tension rupture with gross-section shear yielding.
            // With Fup=58 and Fyp=36 and the areas above: 0.75·(0.91·58 + 0.6·3.75·36) ≈ 100.2
            // kips.
            a = 0.75f * (Ant0 * Fup + 0.6f * Agv0 * Fyp);
            str1 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
            list3 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            list4 = new float[] { Ant0, Fyp, Agv0, Fup };
            list5 = new int[] { 2, 0, 2, 0 };
            str2 = op.StrFormu(str1, list3, list4, list5,4);
            op.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", str2, op.Format0(a, 1), " kips, *J4-5*  ");

            // The second resistance pairs net tension rupture with net-section shear rupture. With
            // the same inputs: 0.75·(52.6 + 0.6·2.66·58) ≈ 108.7 kips.
            b = 0.75f * (Ant0 * Fup + 0.6f * Anv0 * Fup);
            str1 = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
            list3 = new string[] { "Ant", "Fup", "Anv" };
            list4 = new float[] { Ant0, Fup, Anv0 };
            list5 = new int[] { 2, 0, 2 };
            str2 = op.StrFormu(str1, list3, list4, list5, 3);
            op.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", str2, op.Format0(b, 1), " kips, *J4-5*  ");
        }
        else
        {
            // The ASD branch divides the same sums by 2.0 instead of multiplying by 0.75. The
            // printed label shows Omega, while the code uses the literal 2.
            a = (Ant0 * Fup + 0.6f * Agv0 * Fyp) / 2f;
            str1 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
            list3 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            list4 = new float[] { Ant0, Fyp, Agv0, Fup };
            list5 = new int[] { 2, 0, 2, 0 };
            str2 = op.StrFormu(str1, list3, list4, list5, 4);
            op.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", str2, op.Format0(a, 1), " kips, *J4-5*  ");

            b = (Ant0 * Fup + 0.6f * Anv0 * Fup) / 2f;
            str1 = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
            list3 = new string[] { "Ant", "Fup", "Anv" };
            list4 = new float[] { Ant0, Fup, Anv0 };
            list5 = new int[] { 2, 0, 2 };
            str2 = op.StrFormu(str1, list3, list4, list5, 3);
            op.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", str2, op.Format0(b, 1), " kips, *J4-5*  ");
        }
        // The governing capacity is the smaller of the two. Ties keep a, and in the example it is
        // 100.2 kips.
        c = a;
        if (c > b) c = b;
        str1 = " Min. [ Vc1,  Vc2] =";
        list3 = new string[] { "Vc1", "Vc2"};
        list4 = new float[] { a, b};
        list5 = new int[] { 1, 1};
        str2 = op.StrFormu(str1, list3, list4, list5,2);
        op.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", str2, op.Format0(c, 1), " kips");

        // Demand uses |Pu|, so compression and tension loads give the same ratio. If A0 or c is
        // zero, float division yields Infinity or NaN rather than an exception. NaN fails the
        // comparison below and leaves Res0 unchanged.
        float Result0 = Mathf.Abs(Pu) * b1 * t1 / A0 / 2 / c;
        str1 = "  |Pu| x b1 x t1 / (2 x A0 x Vc) =";
        list3 = new string[] { "Pu", "Vc", "A0", "b1", "t1" };
        list4 = new float[] { Pu, c, A0, b1, t1 };
        list5 = new int[] { 1, 1, 2, 2, 3 };
        str2 = op.StrFormu(str1, list3, list4, list5, 5);
        if (optLRFD)
            op.FormStr0(ref n3, str3, "   P@u@ . b@1@ . t@1@ / (2 A@0@. V@c@) = ", str2, op.Format0(Result0, 2));
        else
            op.FormStr0(ref n3, str3, "   P@a@ . b@1@ . t@1@ / (2 A@0@. V@c@) = ", str2, op.Format0(Result0, 2));
        // Res0 is only ever raised here and in the other checks, never lowered, so the caller must
        // reset it before a new design run.
        if (Result0 > Res0) Res0 = Result0;
        list3 = null; list4 = null; list5 = null;
        op = null;
    }

    /// <summary>
    /// Weld check between claw angles and gusset or bracing. It balances weld lengths about the
    /// angle's centroid and spreads |Pu| over four angle welds. The unit load per inch is compared
    /// with the smaller of base-metal and fillet-weld capacity per inch. Fya and the local c are
    /// not used in the calculation.
    /// </summary>
    public void USCAWeldTension(bool optLRFD, float dca, float tca, float Dca, float Fexx, float Lca, float Pu, float Fya, float Fua)
    {
        string[] list3;
        float[] list4;
        int[] list5;
        string str1, str2;
        float a, b, c, d;
        Commons op = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Centroid distance y1 of an equal-leg angle of leg dca and thickness tca, from leg area
        // moments over total area 2·dca−tca per unit thickness. For dca=4 and tca=0.5: 16/2/7.5 +
        // 3.5·0.5/2/7.5 ≈ 1.07 + 0.12 = 1.18 in.
        float cca = dca * dca / 2 / (dca + dca - tca) + (dca - tca) * tca / 2 / (dca + dca - tca);

        op.FormStr0(ref n3, str3, "-");
        op.FormStr0(ref n3, str3, " * Welding between Claw Angles and Gusset Plate or Bracing*");

        // The tip weld length is set so its moment about the centroid balances the heel weld
        // length Lca: Lca·y1/(dca−y1). For Lca=6 with the centroid above: 6·1.18/2.82 ≈ 2.52 in.
        // If y1 equals dca, this divides by zero.
        float Lca2 = Lca * cca / (dca - cca);
        str1 = " Lca x y1 / (dca - y1) =";
        list3 = new string[] {"Lca", "dca", "y1"};
        list4 = new float[] { Lca, dca, cca };
        list5 = new int[] { 2, 2, 2 };
        str2 = op.StrFormu(str1, list3, list4, list5, 3);
        op.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@ca@ . y@1@ / (d@ca@ - y@1@) = ", str2, op.Format0(Lca2, 2), " in.");

        float Lwca = Lca + Lca2;
        str1 = " Lca + Lca2 =";
        list3 = new string[] {"Lca2", "Lca"};
        list4 = new float[] { Lca2, Lca };
        list5 = new int[] { 2, 2};
        str2 = op.StrFormu(str1, list3, list4, list5, 2);
        op.FormStr0(ref n3, str3, "  Effective total weld length:  L@wca@ = ", " L@ca@ + L@ca2@ = ", str2, op.Format0(Lwca, 2), " in.");

        // Load per inch of weld assumes four equal weld groups share |Pu|. For Pu=100 and
        // Lwca=8.52: 100/4/8.52 ≈ 2.93 kips/in.
        float Vr = Mathf.Abs(Pu) / 4 / Lwca;
        str1 = " |Pu| / (4 x Lwca) =";
        list3 = new string[] { "Lwca", "Pu" };
        list4 = new float[] { Lwca, Pu };
        list5 = new int[] { 2, 1 };
        str2 = op.StrFormu(str1, list3, list4, list5, 2);
        op.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@u@ / (4 L@wca@) = ", str2, op.Format0(Vr, 2), " kips/in.");

        if (optLRFD)
        {
            // The coefficients are folded products shown in str1. 0.45 = 0.6·0.75 for base metal,
            // and 0.31815 = 0.6·0.75·0.707 for the fillet throat. With tca=0.5, Fua=58, Dca=0.25
            // and Fexx=70: a ≈ 13.05, b ≈ 5.57, and the weld governs.
            a = 0.45f * tca * Fua;
            b = 0.31815f * Dca * Fexx;

            str1 = " Min. [0.6 x 0.75 x tca x Fua, 0.6 x 0.75 x (0.707 x Dca) x Fexx]  = Min. [ Vc1, Vc2] =";
            list3 = new string[] {"Dca", "Fua", "Fexx", "Vc1", "Vc2", "tca" };
            list4 = new float[] { Dca, Fua, Fexx, a, b, tca };
            list5 = new int[] { 2, 0, 0, 1, 1, 3 };
            str2 = op.StrFormu(str1, list3, list4, list5, 6);
            // The smaller per-inch capacity governs. On a tie, b is taken, which has the same
            // value.
            if (a < b) d = a; else d = b;
            op.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@ca@. F@ua@ , 0.6 !f!. (0.707 D@ca@). F@exx@] = ", str2, op.Format0(d, 2), " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            // ASD uses 0.6 and 0.4242 = 0.6·0.707, divided by 2.
            a = 0.6f * tca * Fua / 2;
            b = 0.4242f * Dca * Fexx / 2;

            str1 = " Min. [0.6 x tca x Fua / 2.0, 0.6 x (0.707 x Dca) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
            list3 = new string[] { "Dca", "Fua", "Fexx", "Vc1", "Vc2", "tca" };
            list4 = new float[] { Dca, Fua, Fexx, a, b, tca };
            list5 = new int[] { 2, 0, 0, 1, 1, 3 };
            str2 = op.StrFormu(str1, list3, list4, list5, 6);
            if (a < b) d = a; else d = b;
            op.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@ca@. F@ua@/&Omega; , 0.6 (0.707 D@ca@). F@exx@ /&Omega;] = ", str2, op.Format0(d, 2), " kips/in. *J4-3, J2-4,5*");
        }
        // Ratio of weld demand to capacity per inch. In the example, 2.93/5.57 ≈ 0.53.
        float Result0 = Vr / d;
        str1 = " Vr / Vc =";
        list3 = new string[] { "Vr", "Vc" };
        list4 = new float[] { Vr, d };
        list5 = new int[] { 2, 2 };
        str2 = op.StrFormu(str1, list3, list4, list5, 2);
        op.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", str2, op.Format0(Result0, 2));
        if (Result0 > Res0) Res0 = Result0;
        list3 = null; list4 = null; list5 = null;
        op = null;
    }

    /// <summary>
    /// Claw-angle capacity check. Pu &gt; 0 runs tension (yield and net fracture). Any other value,
    /// including zero, runs compression with flexural buckling. When bolt1 &gt; 0, a bolted
    /// block-shear check follows, so up to two ratios can raise Res0. strNormal0 equal to "X"
    /// selects load scaling b1·t1/(2·A0); any other string selects a plain quarter of the load.
    /// </summary>
    private void USClawAngle(bool optLRFD, float dca, float tca, float gca, float pca, float ea, int nca, float dh, float Fya, float Fua, float b1, float t1, float w1, float A0, string strNormal0, float Pu, int bolt1)
    {
        string[] list3;
        float[] list4;
        int[] list5;
        string str1, str2;
        float a, b, c, d, e, f;
        // Elastic modulus in ksi, used only in the buckling stress.
        float Es0 = 29000;

        Commons op = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Gross area of an equal-leg angle, two legs minus the doubled corner square. For dca=4
        // and tca=0.5: 4 − 0.25 = 3.75 in².
        float Aca = 2 * dca * tca - tca * tca;
        // Radius of gyration for the buckling slenderness comes from the Commons helper with both
        // legs set to dca.
        float rca = op.ry0_Angle(dca, dca, tca);

        if (Pu > 0)
        {
            ////////////////////////  Tension  //////////////////////////////
            op.FormStr0(ref n3, str3, "-");
            op.FormStr0(ref n3, str3, "  # Claw Angle Tension Capacity:# ");

            str1 = " 2 x dca x tca - tca x tca =";
            list3 = new string[] { "tca", "dca" };
            list4 = new float[] { tca, dca };
            list5 = new int[] { 3, 2 };
            str2 = op.StrFormu(str1, list3, list4, list5, 2);
            op.FormStr0(ref n3, str3, " gross area:  A@ca@ = ", " 2 d@ca@ .t@ca@ - t@ca@. t@ca@ = ", str2, op.Format0(Aca, 2), " in.^2^");

            // Net area removes one hole through the thickness and then applies a 0.6 reduction.
            // For the angle above with dh=0.875: 0.6·(3.75 − 0.4375) ≈ 1.99 in².
            float Ae = 0.6f * (Aca - tca * dh);
            str1 = " 0.6 x (Aca - tca x dh) =";
            list3 = new string[] { "tca", "Aca", "dh" };
            list4 = new float[] { tca, Aca, dh };
            list5 = new int[] { 3, 2, 3 };
            str2 = op.StrFormu(str1, list3, list4, list5, 3);
            op.FormStr0(ref n3, str3, " Effective net area:  A@e@ = ", " 0.6 (A@ca@ -  t@ca@ . d@h@) = ", str2, op.Format0(Ae, 2), " in.^2^");

            if (optLRFD)
            {
                // For Fya=36 and Fua=58: yielding 0.9·3.75·36 = 121.5 kips, fracture 0.75·1.99·58
                // ≈ 86.5 kips, so fracture governs.
                a = 0.9f * Aca * Fya; //Yielding
                b = 0.75f * Ae * Fua; //Fracture

                str1 = " 0.9 x Aca x Fya =";
                list3 = new string[] { "Aca", "Fya" };
                list4 = new float[] { Aca, Fya };
                list5 = new int[] { 2, 0 };
                str2 = op.StrFormu(str1, list3, list4, list5, 2);
                op.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@ca@ . F@ya@ = ", str2, op.Format0(a, 1), " kips, *D2-1* ");

                str1 = " 0.75 x Ae x Fua =";
                list3 = new string[] { "Ae", "Fua" };
                list4 = new float[] { Ae, Fua };
                list5 = new int[] { 2, 0 };
                str2 = op.StrFormu(str1, list3, list4, list5, 2);
                op.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@ua@ = ", str2, op.Format0(b, 1), " kips, *D2-2* ");
            }
            else
            {
                // ASD uses different divisors for the two limit states: 1.67 for yielding and 2
                // for fracture.
                a = Aca * Fya / 1.67f; //Yielding
                b = Ae * Fua / 2; //Fracture

                str1 = " Aca x Fya / 1.67 =";
                list3 = new string[] { "Aca", "Fya" };
                list4 = new float[] { Aca, Fya };
                list5 = new int[] { 2, 0 };
                str2 = op.StrFormu(str1, list3, list4, list5, 2);
                op.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " A@ca@ . F@ya@ / &Omega; = ", str2, op.Format0(a, 1), " kips, *D2-1* ");

                str1 = " Ae x Fua / 2.0 =";
                list3 = new string[] { "Ae", "Fua" };
                list4 = new float[] { Ae, Fua };
                list5 = new int[] { 2, 0 };
                str2 = op.StrFormu(str1, list3, list4, list5, 2);
                op.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@ua@ / &Omega; = ", str2, op.Format0(b, 1), " kips, *D2-2* ");
            }
            // The lower of yielding and fracture becomes the tension capacity, and a tie keeps the
            // yielding value.
            float Tca = a; //min.
            if (b < Tca) Tca = b;

            str1 = " Min. [ Tc1,  Tc2] =";
            list3 = new string[] {"Tc1", "Tc2" };
            list4 = new float[] { a, b };
            list5 = new int[] { 1, 1 };
            str2 = op.StrFormu(str1, list3, list4, list5, 2);
            op.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", str2, op.Format0(Tca, 1), " kips");
            
            if (strNormal0 == "X")
            {
                // Only positive Pu reaches this branch, so no absolute value is needed, unlike the
                // compression and block-shear ratios.
                float Result0 = Pu * b1 * t1 / A0 / 2 / Tca;
                str1 = "  Pu x b1 x t1 / (2 x A0 x Tc0) =";
                list3 = new string[] {"Pu", "Tc0", "A0", "b1", "t1" };
                list4 = new float[] { Pu, Tca, A0, b1, t1 };
                list5 = new int[] { 1, 1, 2, 2, 3 };
                str2 = op.StrFormu(str1, list3, list4, list5, 5);
                if (optLRFD)
                    op.FormStr0(ref n3, str3, " P@u@ . b@1@ . t@1@ / (2 A@0@. T@c@) = ", str2, op.Format0(Result0, 2));
                else
                    op.FormStr0(ref n3, str3, " P@a@ . b@1@ . t@1@ / (2 A@0@. T@c@) = ", str2, op.Format0(Result0, 2));

                if (Result0 > Res0) Res0 = Result0;
            }
            else
            {
                // Without the "X" scaling, each of four claw angles is taken to carry a quarter of
                // Pu.
                float Result0 = Pu / 4 / Tca;
                str1 = "  Pu / (4 x Tc0) =";
                list3 = new string[] { "Pu", "Tc0" };
                list4 = new float[] { Pu, Tca };
                list5 = new int[] { 1, 1 };
                str2 = op.StrFormu(str1, list3, list4, list5, 2);
                if (optLRFD)
                    op.FormStr0(ref n3, str3, " P@u@ / (4 T@c@) = ", str2, op.Format0(Result0, 2));
                else
                    op.FormStr0(ref n3, str3, " P@a@ / (4 T@c@) = ", str2, op.Format0(Result0, 2));
                if (Result0 > Res0) Res0 = Result0;
            }
        }
        else
        {
            //////////////////////////////  Compression /////////////////////////
            op.FormStr0(ref n3, str3, "-");
            op.FormStr0(ref n3, str3, "  # Claw Angle Compressive Capacity:#");

            // Unbraced length is 0.4 plus twice the bolt-group span. For nca=3 and pca=3: 0.4 +
            // 2·2·3 = 12.4 in.
            float la = 0.4f + 2 * (nca - 1) * pca;
            str1 = " 0.4 + 2 x (nca - 1) x pca = ";
            list3 = new string[] { "nca", "pca" };
            list4 = new float[] { nca, pca };
            list5 = new int[] { 0, 2 };
            str2 = op.StrFormu(str1, list3, list4, list5, 2);
            op.FormStr0(ref n3, str3, " Effective length for compression: L@a@ = ", " 0.4 + 2 (n@ca@ - 1). p@ca@ = ", str2, op.Format0(la, 2), " in.");

            // Euler stress with an effective length factor of 0.75 applied to la over rca. Pow0 is
            // called with exponent 2, matching the squared term in the label. If rca is zero, the
            // slenderness becomes infinite.
            float Fe = Mathf.PI * Mathf.PI * Es0 / Pow0(0.75f * la / rca, 2);
            str1 = " 3.14^2^ x Es0 / (0.75 x la / rca)^2^ =";
            list3 = new string[] {"rca", "Es0", "la" };
            list4 = new float[] { rca, Es0, la };
            list5 = new int[] { 3, 0, 2 };
            str2 = op.StrFormu(str1, list3, list4, list5, 3);
            op.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (0.75 L@a@ / r@ca@)^2^ = ", str2, op.Format0(Fe, 1), " ksi, *E3-4* ");

            float Fcr = 0;
            // The branch splits at Fe = 0.44·Fya, and equality falls into the inelastic formula.
            // For Fya=36 the threshold is 15.84 ksi.
            if (Fe >= 0.44f * Fya)
            {
                // Inelastic buckling raises 0.658 to the ratio Fya/Fe. Stiffer members with large
                // Fe give an exponent near zero and Fcr close to Fya.
                Fcr = Fya * Pow0(0.658f, (Fya / Fe));
                op.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@ya@,  ");
                str1 = " Fya x [0.658<sup>(Fya / Fe)</sup>] =";
                list3 = new string[] { "Fya", "Fe" };
                list4 = new float[] { Fya, Fe };
                list5 = new int[] { 0, 1 };
                str2 = op.StrFormu(str1, list3, list4, list5, 2);
                op.FormStr0(ref n3, str3, " F@cr@ = ", " F@ya@ . [0.658<sup>(F@ya@/F@e@)</sup>] = ", str2, op.Format0(Fcr, 1), " ksi,  *E3-2* ");
            }
            else
            {
                // Elastic buckling takes 0.877 of the Euler stress.
                Fcr = 0.877f * Fe;
                op.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@ya@,  ");
                str1 = " 0.877 x Fe =";
                list3 = new string[] {"Fe" };
                list4 = new float[] { Fe };
                list5 = new int[] { 1 };
                str2 = op.StrFormu(str1, list3, list4, list5, 1);
                op.FormStr0(ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", str2, op.Format0(Fcr, 1), " ksi, *E3-3* ");
            }
            float Pca = 0;

            if (optLRFD)
            {
                // LRFD compressive capacity uses a factor of 0.9 on gross area times critical
                // stress.
                Pca = 0.9f * Aca * Fcr;
                str1 = " 0.9 x Aca x Fcr =";
                list3 = new string[] { "Aca", "Fcr" };
                list4 = new float[] { Aca, Fcr };
                list5 = new int[] { 2, 1 };
                str2 = op.StrFormu(str1, list3, list4, list5, 2);
                op.FormStr0(ref n3, str3, " P@c@ = ", " !f! . A@ca@. F@cr@ = ", str2, op.Format0(Pca, 1), " kips, *E3-1* ");
            }
            else
            {
                // ASD divides the same product by 1.67.
                Pca = Aca * Fcr / 1.67f;
                str1 = " Aca x Fcr / 1.67 =";
                list3 = new string[] { "Aca", "Fcr" };
                list4 = new float[] { Aca, Fcr };
                list5 = new int[] { 2, 1 };
                str2 = op.StrFormu(str1, list3, list4, list5, 2);
                op.FormStr0(ref n3, str3, " P@c@ = ", " A@ca@. F@cr@ / &Omega; = ", str2, op.Format0(Pca, 1), " kips, *E3-1* ");
            }

            if (strNormal0 == "X")
            {
                // |Pu| converts the negative or zero compressive load to a positive demand. Pu = 0
                // gives a ratio of 0, which leaves Res0 unchanged unless Res0 is negative.
                float Result0 = Mathf.Abs(Pu) * b1 * t1 / A0 / 2 / Pca;
                str1 = "  |Pu| x b1 x t1 / (2 x A0 x Pc) =";
                list3 = new string[] { "Pu", "Pc", "A0", "b1", "t1" };
                list4 = new float[] { Pu, Pca, A0, b1, t1 };
                list5 = new int[] { 1, 1, 2, 2, 3 };
                str2 = op.StrFormu(str1, list3, list4, list5, 5);
                if (optLRFD)
                    op.FormStr0(ref n3, str3, " P@u@ . b@1@ . t@1@ / (2 A@0@. P@c@) = ", str2, op.Format0(Result0, 2));
                else
                    op.FormStr0(ref n3, str3, " P@a@ . b@1@ . t@1@ / (2 A@0@. P@c@) = ", str2, op.Format0(Result0, 2));

                if (Result0 > Res0) Res0 = Result0;
            }
            else
            {
                float Result0 = Mathf.Abs(Pu) / 4 / Pca;
                str1 = "  |Pu| / (4 x Pc) =";
                list3 = new string[] { "Pu", "Pc" };
                list4 = new float[] { Pu, Pca };
                list5 = new int[] { 1, 1 };
                str2 = op.StrFormu(str1, list3, list4, list5, 2);
                if (optLRFD)
                    op.FormStr0(ref n3, str3, " P@u@ / (4 P@c@) = ", str2, op.Format0(Result0, 2));
                else
                    op.FormStr0(ref n3, str3, " P@a@ / (4 P@c@) = ", str2, op.Format0(Result0, 2));
                if (Result0 > Res0) Res0 = Result0;
            }
        }
        // Block shear runs regardless of load sign and only when bolt1 is positive. It reuses a,
        // b, c and d only as scratch values from the branches above.
        if (bolt1 > 0)
        {
            ////////////////////////////// Block Shear ///////////////////////////////////
            op.FormStr0(ref n3, str3, "-");
            op.FormStr0(ref n3, str3, "  # Claw Angle Block Shear# ");

            // The same area pattern as the gusset check, with the angle's end distance ea and
            // thickness tca. For nca=3, pca=3, ea=1.5 and tca=0.5: (6+1.5)·0.5 = 3.75 in².
            float Agv = ((nca - 1) * pca + ea) * tca;
            str1 = " [(nca - 1) x pca + ea] x tca = ";
            list3 = new string[] { "nca", "pca", "ea", "tca" };
            list4 = new float[] { nca, pca, ea, tca };
            list5 = new int[] { 0, 2, 3, 3 };
            str2 = op.StrFormu(str1, list3, list4, list5, 4);
            op.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " [(n@ca@ - 1). p@ca@ + e@a@] . t@ca@  = ", str2, op.Format0(Agv, 2), " in.^2^");

            // Deducts nca−0.5 hole diameters from the shear length, as in the gusset check.
            float Anv = Agv - (nca - 0.5f) * dh * tca;
            str1 = " Agv - (nca - 0.5) x dh  x tca =";
            list3 = new string[] { "Agv", "dh", "tca", "nca" };
            list4 = new float[] { Agv, dh, tca, nca };
            list5 = new int[] { 2, 3, 3, 0 };
            str2 = op.StrFormu(str1, list3, list4, list5, 4);
            op.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - (n@ca@ - 0.5) d@h@ . t@ca@ = ", str2, op.Format0(Anv, 2), " in.^2^");

            // The angle's tension leg is the leg minus gauge minus half a hole. Unlike the gusset
            // check, no 0.75 is added. For dca=4, gca=2.5 and dh=0.875: 1.0625·0.5 ≈ 0.53 in².
            float Ant = (dca - gca - dh / 2f) * tca;
            str1 = " (dca - gca - dh/2) x tca =";
            list3 = new string[] { "dca", "dh", "tca", "gca" };
            list4 = new float[] { dca, dh, tca, gca };
            list5 = new int[] { 2, 3, 3, 2 };
            str2 = op.StrFormu(str1, list3, list4, list5, 4);
            op.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (d@ca@ - g@ca@ - d@h@/2) . t@ca@ = ", str2, op.Format0(Ant, 2), " in.^2^");

            // c pairs tension rupture with shear yielding on Agv, and d pairs it with shear
            // rupture on Anv. Both use 0.75 in LRFD or a division by 2 in ASD.
            if (optLRFD)
            {
                c = 0.75f * (Ant * Fua + 0.6f * Agv * Fya);
                str1 = " 0.75 x (Ant x Fua + 0.6 x Agv x Fya) =";
                list3 = new string[] { "Ant", "Fya", "Agv", "Fua" };
                list4 = new float[] { Ant, Fya, Agv, Fua };
                list5 = new int[] { 2, 0, 2, 0 };
                str2 = op.StrFormu(str1, list3, list4, list5, 4);
                op.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@ua@ + 0.6 A@gv@ . F@ya@) = ", str2, op.Format0(c, 1), " kips, *J4-5*  ");

                d = 0.75f * (Ant * Fua + 0.6f * Anv * Fua);
                str1 = " 0.75 x (Ant x Fua + 0.6 x Anv x Fua) =";
                list3 = new string[] { "Ant", "Fua", "Anv" };
                list4 = new float[] { Ant, Fua, Anv };
                list5 = new int[] { 2, 0, 2 };
                str2 = op.StrFormu(str1, list3, list4, list5, 3);
                op.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@ua@ + 0.6 A@nv@ . F@ua@) = ", str2, op.Format0(d, 1), " kips, *J4-5*  ");
            }
            else
            {
                c = (Ant * Fua + 0.6f * Agv * Fya) / 2f;
                str1 = " (Ant x Fua + 0.6 x Agv x Fya) / 2.0 =";
                list3 = new string[] { "Ant", "Fya", "Agv", "Fua" };
                list4 = new float[] { Ant, Fya, Agv, Fua };
                list5 = new int[] { 2, 0, 2, 0 };
                str2 = op.StrFormu(str1, list3, list4, list5, 4);
                op.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@ua@ + 0.6 A@gv@ . F@ya@) / &Omega; = ", str2, op.Format0(c, 1), " kips, *J4-5*  ");

                d = (Ant * Fua + 0.6f * Anv * Fua) / 2f;
                str1 = " (Ant x Fua + 0.6 x Anv x Fua) / 2.0 =";
                list3 = new string[] { "Ant", "Fua", "Anv" };
                list4 = new float[] { Ant, Fua, Anv };
                list5 = new int[] { 2, 0, 2 };
                str2 = op.StrFormu(str1, list3, list4, list5, 3);
                op.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@ua@ + 0.6 A@nv@ . F@ua@) / &Omega; = ", str2, op.Format0(d, 1), " kips, *J4-5*  ");
            }
            // The smaller of c and d governs block shear, and a tie keeps c.
            float VcMin = c;
            if (VcMin > d) VcMin = d;
            str1 = " Min. [ Vc1,  Vc2] =";
            list3 = new string[] {"Vc1", "Vc2"};
            list4 = new float[] { c, d};
            list5 = new int[] { 1, 1};
            str2 = op.StrFormu(str1, list3, list4, list5,2);
            op.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", str2, op.Format0(VcMin, 1), " kips");

            // The ratio uses the same "X" or quarter-load split as the tension and compression
            // checks, applied to |Pu| over the block-shear capacity.
            if (strNormal0 == "X")
            {
                float Result0 = Mathf.Abs(Pu) * b1 * t1 / A0 / 2 / VcMin;
                str1 = "  |Pu| x b1 x t1 / (2 x A0 x Vc) =";
                list3 = new string[] { "Pu", "Vc", "A0", "b1", "t1" };
                list4 = new float[] { Pu, VcMin, A0, b1, t1 };
                list5 = new int[] { 1, 1, 2, 2, 3 };
                str2 = op.StrFormu(str1, list3, list4, list5,5);
                if (optLRFD)
                    op.FormStr0(ref n3, str3, " P@u@ . b@1@ . t@1@ / (2 A@0@. V@c@) = ", str2, op.Format0(Result0, 2));
                else
                    op.FormStr0(ref n3, str3, " P@a@ . b@1@ . t@1@ / (2 A@0@. V@c@) = ", str2, op.Format0(Result0, 2));
                if (Result0 > Res0) Res0 = Result0;
            }
            else
            {
                // Each angle takes a quarter of |Pu|. A zero VcMin gives an infinite ratio, which
                // would raise Res0 to Infinity.
                float Result0 = Mathf.Abs(Pu) / 4 / VcMin;
                str1 = "  |Pu| / (4 x Vc) =";
                list3 = new string[] { "Pu", "Vc" };
                list4 = new float[] { Pu, VcMin };
                list5 = new int[] { 1, 1 };
                str2 = op.StrFormu(str1, list3, list4, list5, 2);
                if (optLRFD)
                    op.FormStr0(ref n3, str3, " P@u@ / (4 V@c@) = ", str2, op.Format0(Result0, 2));
                else
                    op.FormStr0(ref n3, str3, " P@a@ / (4 V@c@) = ", str2, op.Format0(Result0, 2));
                if (Result0 > Res0) Res0 = Result0;
            }
        }
        list3 = null; list4 = null; list5 = null;
        op = null;
    }
}
