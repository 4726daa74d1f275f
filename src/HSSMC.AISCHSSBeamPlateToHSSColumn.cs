/*
 * Works out the capacity of a plate-connected HSS beam framing into an HSS column and appends each
 * step to the report as a label, the formula in symbols, the formula with numbers and the result.
 * It first finds the axial resistance as the least of column-wall, beam effective-width and plate
 * yield-line values. It then finds the in-plane and out-of-plane moment resistances as minima of
 * face-yielding and side-wall checks. It combines all three into one interaction ratio and keeps
 * the largest such ratio in Res1. The column's Fk, set in the axial part, is reused in the
 * out-of-plane side-wall check.
 */
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.Mathf;

public partial class HSSMC : MonoBehaviour
{
    /// <summary>
    /// The parameter names do not state units; the report labels show stresses in ksi, lengths in
    /// inches, forces in kips and moments in in.kips. Each FormStr0 call takes n3 by ref and str3,
    /// so report lines are written in call order.
    /// </summary>
    private void USHSSPlateHSS(float Fyc, float d0, float b0, float tc, float Fyb, float d1, float b1, float tb, float Fyp, float tp,
       float wp, float Zx, float Zy, float Nfc, float Nfb, float Mfb, float Mfbo)
    {
        // Looks up the Commons component on the object named "Main Camera" each time this runs;
        // the string formatting and report writing go through it.
        Commons inf_CM = GameObject.Find("Main Camera").GetComponent<Commons>();
        inf_CM.FormStr0(ref n3, str3, "-");
        inf_CM.FormStr0(ref n3, str3, "# Axial Capacity of Beam #");
        inf_CM.FormStr0(ref n3, str3, "-");
        inf_CM.FormStr0(ref n3, str3, " * Column Side WAll Failure * ");
        string[] vars;
        float[] nums;
        int[] signs;
        string form, txt0;

        float Es = 29000;
        float Fk, Lamda, Kk, NrHSS;

        // A negative Nfc is treated as column compression, which reduces Fk through a slenderness
        // factor; zero or positive Nfc uses Fyc directly.
        if (Nfc < 0)//-Compression
        {
            // Sin(PI / 2) is 1, so the angle terms leave the value unchanged. Example: d0 = 8, tc
            // = 0.5 gives 3.46 x (16 - 2) = 48.44.
            Kk = 3.46f * (d0 / tc - 2) / Pow0(Sin(PI / 2), 0.5f);
            form = " 3.46 x (d0 / tc - 2) / sin^0.5^(90) =";
            vars = new string[] { "tc", "d0", };
            nums = new float[] { tc, d0, };
            signs = new int[] { 3, 2 };
            txt0 = inf_CM.StrFormu(form, vars, nums, signs, 2);
            inf_CM.FormStr0(ref n3, str3, " K@rL@ = ", " 3.46 (d@0@/t@c@ - 2) / sin^0.5^(90) = ", txt0,
                inf_CM.Format0(Kk, 2), " , Table 3.3");

            // Continuing the example with Fyc = 46: 48.44 / PI x (46 / 29000)^0.5 is about 15.42 x
            // 0.0398, or 0.614.
            Lamda = (Kk / PI) * (Pow0(Fyc / Es, 0.5f));
            form = " (krL / 3.14) x (Fyc / 29000)^0.5^ =";
            vars = new string[] { "krL", "Fyc" }; nums = new float[] { Kk, Fyc }; signs = new int[] { 2, 0 };
            txt0 = inf_CM.StrFormu(form, vars, nums, signs, 2);
            inf_CM.FormStr0(ref n3, str3, " !l! = ", " (K@rL@ / !p!) .(F@yc@ / E@s@)^0.5^ = ", txt0,
                inf_CM.Format0(Lamda, 2), " , S16.1, Cl. 13.3.1");

            // With Lamda = 0.614, Lamda^2.68 is about 0.271, and 1.271^(-1/1.34) is about 0.836,
            // so Fk is about 38.5 ksi.
            Fk = Fyc * Pow0(1 + Pow0(Lamda, 2.68f), -1 / 1.34f);
            form = " Fyc x [1 + Lamda^2.68^]^(-1/1.34)^ =";
            vars = new string[] { "Lamda", "Fyc" }; nums = new float[] { Lamda, Fyc }; signs = new int[] { 2, 0 };
            txt0 = inf_CM.StrFormu(form, vars, nums, signs, 2);
            inf_CM.FormStr0(ref n3, str3, " F@k@ = ", " F@yc@ . [1 + !l!^2.68^]^(-1/1.34)^ = ", txt0,
                inf_CM.Format0(Fk, 0), " ksi, S16.1, Cl. 13.3.1, Table 3.3");
        }
        else//-Tension
        {
            Fk = Fyc;
            inf_CM.FormStr0(ref n3, str3, " F@k@ = F@yc@ = ", inf_CM.Format0(Fyc, 0));
        }

        // Both sine factors equal 1, so this is 2 x Fk x tc x (d1 + 5 tc).
        NrHSS = 2 * Fk * tc * (d1 / Sin(PI / 2) + 5 * tc) / Sin(PI / 2);
        form = " 2 x Fk  x tc x [d1 / sin(90) + 5 x tc] / [ sin(90)] =";
        vars = new string[] { "Fk", "tc", "d1" }; nums = new float[] { Fk, tc, d1 }; signs = new int[] { 0, 3, 2 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 3);
        inf_CM.FormStr0(ref n3, str3, " N@r1@ = ", " 2 F@k@ .t@c@ .[d@1@ / sin(90) + 5 t@c@] / sin(90) = ", txt0, inf_CM.Format0(NrHSS, 1), " kips, Table 3.3");

        inf_CM.FormStr0(ref n3, str3, " * Basis:  Effective Width of Beam * ");

        // Example: b0 = 8, tc = 0.5, Fyc = 46, Fyb = 50, tb = 0.5, b1 = 6 gives 0.625 x 23 / 25 x
        // 6, about 3.45 in.
        float be = 10 / (b0 / tc) * (Fyc * tc) / (Fyb * tb) * b1;
        form = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb x tb) x b1 =";
        vars = new string[] { "b0", "tc", "tb", "b1", "Fyc", "Fyb" };
        nums = new float[] { b0, tc, tb, b1, Fyc, Fyb };
        signs = new int[] { 2, 3, 3, 2, 0, 0 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 6);
        inf_CM.FormStr0(ref n3, str3, " b@e@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb@ .t@b@) .b@1@ = ", txt0, inf_CM.Format0(be, 2), " in.,Table 3.3");


        // The effective width is capped at the full beam width b1, so N@r2@ never uses more than
        // the real flange.
        if (be > b1)
        {
            be = b1;
            inf_CM.FormStr0(ref n3, str3, " b@e@ <= b@1@,  then, b@e@ = b@1@ ");
        }

        // Uses be after the cap above, so moving this line earlier would let be exceed b1.
        float NrPl = Fyb * tb * (2 * d1 - 4 * tb + 2 * be);
        form = " Fyb x tb x [2 x d1 - 4 x tb + 2 x be] =";
        vars = new string[] { "Fyb", "tb", "d1", "be" };
        nums = new float[] { Fyb, tb, d1, be };
        signs = new int[] { 0, 3, 2, 2 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 4);
        inf_CM.FormStr0(ref n3, str3, "N@r2@ = ", " F@yb@. t@b@ .[2 d@1@ - 4 t@b@ + 2 b@e@] = ", txt0, inf_CM.Format0(NrPl, 1), " kips, Table 3.3");

        inf_CM.FormStr0(ref n3, str3, " * Yield Line Theory for Tension on Plate * ");

        // np and bp are the beam depth and width as ratios to the plate width wp; they feed the
        // yield-line formula below.
        float np = d1 / wp;
        form = " d1 / wp =";
        vars = new string[] { "d1", "wp" }; nums = new float[] { d1, wp }; signs = new int[] { 2, 2 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 2);
        inf_CM.FormStr0(ref n3, str3, "!h!@p@ = d@1@ / w@p@  = ", txt0, inf_CM.Format0(np, 2));

        float bp = b1 / wp;
        form = " b1 / wp =";
        vars = new string[] { "b1", "wp" }; nums = new float[] { b1, wp }; signs = new int[] { 2, 2 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 2);
        inf_CM.FormStr0(ref n3, str3, "!b!@p@ = b@1@ / w@p@  = ", txt0, inf_CM.Format0(bp, 2));

        // 1.570795 is about PI / 2, matching the sin(90) in the report text, so the sine factors
        // are near 1. Example: d1 = 6, b1 = 4, wp = 8 gives np = 0.75, bp = 0.5; with Fyp = 50, tp
        // = 0.5 this is 12.5 x (1.5 + 2.83) / 0.5, about 108 kips. When bp equals 1 the divisor (1
        // - bp) is zero.
        float Npl = Fyp * tp * tp * (2 * np / Sin(1.570795f) + 4 * Pow0((1 - bp), 0.5f)) / Sin(1.570795f) / (1 - bp);
        form = " Fyp  x tp^2^ x [2 x np / sin(90) + 4 x (1 - bp)^0.5^] / [ sin(90) x (1- bp)] =";
        vars = new string[] { "Fyp", "tp", "np", "bp", };
        nums = new float[] { Fyp, tp, np, bp, };
        signs = new int[] { 0, 3, 2, 2 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 4);
        inf_CM.FormStr0(ref n3, str3, " N@r3@ = ", " F@yp@ .t@p@^2^ .[2 !h!@p@ / sin(90) + 4(1 - !b!@p@)^0.5^] / [ sin(90) .(1- !b!@p@)] = ", txt0, inf_CM.Format0(Npl, 1), " kips, Table 3.11");

        // Keeps the smallest of the three axial resistances by two comparisons; the ratio below
        // divides by it.
        float Nrls = NrHSS; if (Nrls > NrPl) { Nrls = NrPl; } if (Nrls > Npl) { Nrls = Npl; }
        form = " Min.[Nr1, Nr2, Nr3] =";
        vars = new string[] { "Nr1", "Nr2", "Nr3" }; nums = new float[] { NrHSS, NrPl, Npl }; signs = new int[] { 1, 1, 1 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 3);
        inf_CM.FormStr0(ref n3, str3, " N@r@ = ", " Min.[N@r1@, N@r2@, N@r3@] = ", txt0, inf_CM.Format0(Nrls, 1), " kips");

        inf_CM.FormStr0(ref n3, str3, "-");
        inf_CM.FormStr0(ref n3, str3, "# In-Plane Bending Moment #");
        inf_CM.FormStr0(ref n3, str3, "-");

        // 0.9 scales the plastic moment Zx x Fyb; the face-yielding check just reuses this value
        // as Mr1.
        float Mrx = 0.9f * Zx * Fyb;
        form = " 0.9 x Zx x Fyb =";
        vars = new string[] { "Zx", "Fyb" }; nums = new float[] { Zx, Fyb }; signs = new int[] { 1, 0 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 2);
        inf_CM.FormStr0(ref n3, str3, " M@rx@ = ", " 0.9 Z@x@ .F@yb@ = ", txt0, inf_CM.Format0(Mrx, 1), " in.kips");

        inf_CM.FormStr0(ref n3, str3, " * Column Face Yielding * ");
        float Mr1 = Mrx;
        inf_CM.FormStr0(ref n3, str3, " M@r1@ = M@rx@ = ", inf_CM.Format0(Mr1, 1), " in.kips");

        inf_CM.FormStr0(ref n3, str3, "-");
        inf_CM.FormStr0(ref n3, str3, " * Column Side Wall Buckling * ");

        // Uses the column yield stress Fyc, not Fk, so this in-plane value does not change with
        // the compression branch above.
        float Mr2 = 0.5f * Fyc * tc * Pow0(d1 + 5 * tc + 5 * tp, 2);
        form = " 0.5 x Fyc x tc x (d1 + 5 x tc + 5 x tp)^2^ =";
        vars = new string[] { "Fyc", "tc", "d1", "tp" }; nums = new float[] { Fyc, tc, d1, tp }; signs = new int[] { 0, 3, 2, 3 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 4);
        inf_CM.FormStr0(ref n3, str3, " M@r2@ = ", " 0.5 F@yc@ . t@c@. (d@1@ + 5 t@c@ + 5 t@p@)^2^ = ", txt0, inf_CM.Format0(Mr2, 1), " in.kips, Eq. 9.5");

        // The lower of the face-yielding and side-wall values becomes the in-plane resistance.
        float Mrin = Mr1; if (Mrin > Mr2) { Mrin = Mr2; }
        form = " Min.[Mr1, Mr2] =";
        vars = new string[] { "Mr1", "Mr2" }; nums = new float[] { Mr1, Mr2 }; signs = new int[] { 0, 0 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 2);
        inf_CM.FormStr0(ref n3, str3, " M@rin@ = ", " Min.[M@r1@, M@r2@] = ", txt0, inf_CM.Format0(Mrin, 1), " in.kips");
        inf_CM.FormStr0(ref n3, str3, "-");
        inf_CM.FormStr0(ref n3, str3, "# Out-of-Plane Bending Moment #");
        inf_CM.FormStr0(ref n3, str3, "-");

        float Mry = 0.9f * Zy * Fyb;
        form = " 0.9 x Zy x Fyb =";
        vars = new string[] { "Zy", "Fyb" }; nums = new float[] { Zy, Fyb }; signs = new int[] { 1, 0 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 2);
        inf_CM.FormStr0(ref n3, str3, " M@ry@ = ", " 0.9 Z@y@ .F@yb@ = ", txt0, inf_CM.Format0(Mry, 1), " in.kips");

        inf_CM.FormStr0(ref n3, str3, " * Column Face Yielding * ");
        float Mro1 = Mry;
        inf_CM.FormStr0(ref n3, str3, " M@ro1@ = M@ry@ = ", inf_CM.Format0(Mro1, 1), " in.kips");

        inf_CM.FormStr0(ref n3, str3, "-");
        inf_CM.FormStr0(ref n3, str3, " * Column Side Wall Buckling * ");

        // Uses Fk, so under column compression this out-of-plane side-wall resistance drops with
        // the slenderness reduction set earlier.
        float Mro2 = Fk * tc * (d1 + 5 * tc + 5 * tp) * (b0 - tc);
        form = " Fk x tc x (d1 + 5 x tc + 5 x tp) x (b0 - tc) =";
        vars = new string[] { "Fk", "tc", "d1", "b0", "tp" }; nums = new float[] { Fk, tc, d1, b0, tp }; signs = new int[] { 0, 3, 2, 2, 3 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 5);
        inf_CM.FormStr0(ref n3, str3, "   M@ro2@ = ", " F@k@ . t@c@. (d@1@ + 5 t@c@ + 5 t@p@) (b@0@ - t@c@) = ", txt0, inf_CM.Format0(Mro2, 1), " in.kips, Eq. 6.21");

        // Keeps the lower out-of-plane resistance, the divisor for Mfbo in the ratio below.
        float Mrout = Mro1; if (Mrout > Mro2) { Mrout = Mro2; }
        form = " Min.[Mro1, Mro2] =";
        vars = new string[] { "Mro1", "Mro2" }; nums = new float[] { Mro1, Mro2 }; signs = new int[] { 0, 0 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 2);
        inf_CM.FormStr0(ref n3, str3, " M@rout@ = ", " Min.[M@ro1@, M@ro2@] = ", txt0, inf_CM.Format0(Mrout, 1), " in.kips");

        inf_CM.FormStr0(ref n3, str3, "-");

        // Only the axial term takes an absolute value, and the in-plane term is squared. Example:
        // Nfb = -50, Nr = 100, Mfb = 300, Mrin = 600, Mfbo = 100, Mrout = 400 gives 0.5 + 0.25 +
        // 0.25 = 1.0.
        float YldR = Abs(Nfb) / Nrls + Pow0((Mfb / Mrin), 2) + Mfbo / Mrout;
        form = " |Nfb| / Nr + (Mfb / Mrin)^2^ + Mfbo / Mrout =";
        vars = new string[] { "Nfb", "Mfbo", "Mfb", "Nr", "Mrin", "Mrout" };
        nums = new float[] { Nfb, Mfbo, Mfb, Nrls, Mrin, Mrout };
        signs = new int[] { 1, 1, 1, 1, 1, 1 };
        txt0 = inf_CM.StrFormu(form, vars, nums, signs, 6);
        inf_CM.FormStr0(ref n3, str3, " |N@fb@| / N@r@ + (M@fb@ / M@rin@)^2^ + M@fbo@ / M@rout@ = ", txt0, inf_CM.Format0(YldR, 2), " ,  Eq. 6.24");

        // Res1 keeps the largest ratio of the checks run so far.
        if (YldR > Res1) { Res1 = YldR; }
    }

}
