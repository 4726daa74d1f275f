/*
 * Writes the connection part of a bracing design report: the bolts between the claw angles and the
 * bracing flanges, the Whitmore effective width, and the welds between the gusset plate and the
 * bracing. Each method computes a demand and several resistances from closed-form formulas, with
 * lengths in mm, stresses in MPa and forces in kN. It prints each formula with its values filled
 * in, using Commons.StrFormu. It then appends the lines to the report through FormStr0, passing
 * the shared n3/str3 pair. The check methods divide demand by the least resistance and raise the
 * shared Res0 when their ratio is larger, so Res0 holds a running maximum across calls. The two
 * Whitmore methods return a length in mm instead.
 */
using UnityEngine;

public partial class Diagonal : MonoBehaviour
{
    /// <summary>
    /// Computes one bolt's share of the flange force (in kN) and seven per-bolt resistances: bolt
    /// shear, bearing on the angle, bracing and gusset, and edge tear-out of each of those three.
    /// The least of the seven governs. The demand/resistance ratio is printed and folded into Res0.
    /// </summary>
    private void CAFlangeBolt(float tca, float ea, float t0, int nca, float db, float tp, float Fyp, float Fup,
        float b0, float A0, float Fy, float Fu, float Fya, float Fua, float Fub, float Pf)
    {
        // The "Main Camera" object is looked up by name on every call. If no such object exists,
        // Find returns null and the GetComponent call throws.
        var View = GameObject.Find("Main Camera").GetComponent<Commons>();

        // n3 is passed by ref, so each FormStr0 call may advance it. The calls must therefore stay
        // in the order the report should read.
        View.FormStr0(ref n3, str3, "-");

        View.FormStr0(ref n3, str3, "  # Check Bolts between Claw Angles and Bracing Flanges#");

        // Example: Pf = -500 kN, b0 = 200, t0 = 10, A0 = 4000, nca = 4 gives 500 × 2000 / 4000 / 4
        // / 2 = 31.25 kN. The sign of Pf is dropped, so tension and compression give the same
        // demand.
        var tca0 = Mathf.Abs(Pf) * b0 * t0 / A0 / nca / 2;
        string t1 = " |Pf| x b0 x t0 / (2 x A0 x nca) = ";
        string[] t2 = { "Pf", "nca", "A0", "b0", "t0" };
        float[] t3 = { Pf, nca, A0, b0, t0 };
        int[] t4 = { 1, 0, 1, 1, 1 };
        // StrFormu receives the printed template, parallel arrays of symbol names, values and
        // per-value integers, and the entry count. When editing, keep the three arrays aligned and
        // the count equal to their length.
        var tca1 = View.StrFormu(t1, t2, t3, t4, 5);
        View.FormStr0(ref n3, str3, " V@fb@ = ", " P@f@. b@0@. t@0@ / (2 A@0@. n@ca@) = ", tca1, View.Format0(tca0, 1),
            " kN");

        View.FormStr0(ref n3, str3, "-");

        View.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");

        // Example: Fub = 825, db = 20 gives 0.336 × 825 × 314.16 / 1000 ≈ 87.1 kN. The "x 1" in
        // the printed text has no counterpart in the code, since multiplying by 1 changes nothing.
        var tca2 = 0.6f * 0.8f * 0.7f * Fub * Mathf.PI * db * db / 4 / 1000;
        string tca3 = " 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x db^2^ / 4 x 0.001 =";
        string[] tca4 = { "Fub", "db" };
        float[] tca5 = { Fub, db };
        int[] tca6 = { 0, 1 };
        var tca7 = View.StrFormu(tca3, tca4, tca5, tca6, 2);
        View.FormStr0(ref n3, str3, " V@rb1@ = ", " 0.6 !f!@b@ (1)(0.7) F@ub@.!p!.d@b@^2^ / 4 = ", tca7,
            View.Format0(tca2, 0), " kN, *Cl. 13.12.1.2* ");

        View.FormStr0(ref n3, str3, "-");

        View.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");

        // mm × mm × MPa yields N, and dividing by 1000 gives kN. Example: tca = 10, db = 20, Fua =
        // 450 gives 2.4 × 10 × 20 × 450 / 1000 = 216 kN.
        var tca8 = 3 * 0.8f * tca * db * Fua / 1000;
        string tca9 = " 3 x 0.8 x tca x db x Fua /1,000 = ";
        string[] tca10 = { "tca", "db", "Fua" };
        float[] tca11 = { tca, db, Fua };
        int[] tca12 = { 2, 1, 0 };
        var tca13 = View.StrFormu(tca9, tca10, tca11, tca12, 3);
        View.FormStr0(ref n3, str3, " V@rb2@ = ", " 3 !f!@br@. t@ca@. d@b@. F@ua@  = ", tca13, View.Format0(tca8, 0),
            " kN, *Cl. 13.12.1.2* ");

        View.FormStr0(ref n3, str3, "-");

        View.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");

        var tca14 = 3 * 0.8f * t0 * db * Fu / 1000;
        string tca15 = " 3 x 0.8 x t0 x db x Fu /1,000 = ";
        string[] tca16 = { "t0", "db", "Fu" };
        float[] tca17 = { t0, db, Fu };
        int[] tca18 = { 1, 1, 0 };
        var tca19 = View.StrFormu(tca15, tca16, tca17, tca18, 3);
        View.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. t@0@. d@b@. F@u@  = ", tca19, View.Format0(tca14, 0),
            " kN, *Cl. 13.12.1.2* ");

        View.FormStr0(ref n3, str3, "-");

        View.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");

        // Uses the mean of yield and ultimate stress. Example: ea = 35, tca = 10, Fya = 300, Fua =
        // 450 gives 0.9 × 35 × 10 × 375 / 1000 ≈ 118.1 kN.
        var tca20 = 2 * 0.6f * 0.75f * ea * tca * (Fya + Fua) / 2 / 1000;
        string tca21 = " 2 x 0.6 x 0.75 x ea x tca x (Fya + Fua) / 2,000 = ";
        string[] tca22 = { "tca", "Fya", "Fua", "ea" };
        float[] tca23 = { tca, Fya, Fua, ea };
        int[] tca24 = { 2, 0, 0, 1 };
        var tca25 = View.StrFormu(tca21, tca22, tca23, tca24, 4);
        View.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6)!f!@u@ . e@a@ . t@ca@. (F@ya@ + F@ua@)/2 = ", tca25,
            View.Format0(tca20, 0), " kN, *Cl. 13.11* ");

        View.FormStr0(ref n3, str3, "-");

        View.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");

        // Same tear-out formula as the angle check, but with the bracing thickness t0 and the
        // bracing steel's Fy and Fu.
        var tca26 = 2 * 0.6f * 0.75f * ea * t0 * (Fy + Fu) / 2 / 1000;
        string tca27 = " 2 x 0.6 x 0.75 x ea x t0 x (Fy + Fu) / 2,000 = ";
        string[] tca28 = { "t0", "Fy", "Fu", "ea" };
        float[] tca29 = { t0, Fy, Fu, ea };
        int[] tca30 = { 1, 0, 0, 1 };
        var tca31 = View.StrFormu(tca27, tca28, tca29, tca30, 4);
        View.FormStr0(ref n3, str3, " V@rb5@ = ", " 2(0.6).!f!@u@. e@a@ . t@0@. (F@y@ + F@u@)/2 = ", tca31,
            View.Format0(tca26, 0), " kN, *Cl. 13.11*");

        View.FormStr0(ref n3, str3, "-");

        View.FormStr0(ref n3, str3, "-");

        View.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");

        // Same bearing formula with the gusset thickness tp and the gusset's Fup. This value and
        // the next one are included in the minimum below.
        var tca32 = 3 * 0.8f * tp * db * Fup / 1000;
        string tca33 = " 3 x 0.8 x tp x db x Fup /1,000 = ";
        string[] tca34 = { "tp", "db", "Fup" };
        float[] tca35 = { tp, db, Fup };
        int[] tca36 = { 1, 1, 0 };
        var tca37 = View.StrFormu(tca33, tca34, tca35, tca36, 3);
        View.FormStr0(ref n3, str3, " V@rb6@ = ", " 3!f!@br@. t@1@. d@b@. F@up@  = ", tca37, View.Format0(tca32, 0),
            " kN, *Cl. 13.12.1.2* ");

        View.FormStr0(ref n3, str3, "-");

        View.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");

        // Tear-out through the gusset edge uses the same edge distance ea as the angle and the
        // bracing.
        var tca38 = 2 * 0.6f * 0.75f * ea * tp * (Fyp + Fup) / 2 / 1000;
        string tca39 = " 2 x 0.6 x 0.75 x ea x tp x (Fyp + Fup) / 2,000 = ";
        string[] tca40 = { "tp", "Fyp", "Fup", "ea" };
        float[] tca41 = { tp, Fyp, Fup, ea };
        int[] tca42 = { 1, 0, 0, 1 };
        var tca43 = View.StrFormu(tca39, tca40, tca41, tca42, 4);
        View.FormStr0(ref n3, str3, " V@rb7@ = ", " 2(0.6).!f!@u@. e@a@ . t@p@. (F@yp@ + F@up@)/2 = ", tca43,
            View.Format0(tca38, 0), " kN, *Cl. 13.11*");

        View.FormStr0(ref n3, str3, "-");

        // Starts from the bolt shear and lowers the value through the other six resistances.
        // Because the comparisons are strict, a tie keeps the earlier value. With the examples
        // above, 87.1 kN (shear) governs over 216 kN and 118.1 kN.
        var tca51 = tca2;

        if (tca8 < tca51)
        {
            tca51 = tca8;
        }

        if (tca14 < tca51)
        {
            tca51 = tca14;
        }

        if (tca20 < tca51)
        {
            tca51 = tca20;
        }

        if (tca26 < tca51)
        {
            tca51 = tca26;
        }

        if (tca32 < tca51)
        {
            tca51 = tca32;
        }

        if (tca38 < tca51)
        {
            tca51 = tca38;
        }

        string dash1 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
        string[] dash2 = { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7" };
        // The order of the values must match dash2, so that each printed name shows its own value.
        float[] dash3 = { tca2, tca8, tca14, tca20, tca26, tca32, tca38 };
        int[] dash4 = { 0, 0, 0, 0, 0, 0, 0 };
        var dash5 = View.StrFormu(dash1, dash2, dash3, dash4, 7);
        View.FormStr0(ref n3, str3, " Shear resistance for one bolt:  V@rb@ = ",
            " Min. [V@rb1@,  V@rb2@,  V@rb3@, V@rb4@, V@rb5@, V@rb6@, V@rb7@] = ", dash5, View.Format0(tca51, 1),
            " kN");

        View.FormStr0(ref n3, str3, "-");

        // Example: 31.25 / 87.1 ≈ 0.36. A zero resistance makes float division give infinity or
        // NaN instead of throwing. A NaN ratio never passes the comparison below, so Res0 stays
        // unchanged.
        var tca3Res = tca0 / tca51;
        string tca3Res1 = " Vfb / Vrb =";
        string[] tca3Res2 = { "Vfb", "Vrb" };
        float[] tca3Res3 = { tca0, tca51 };
        int[] tca3Res4 = { 1, 1 };
        var tca3Res5 = View.StrFormu(tca3Res1, tca3Res2, tca3Res3, tca3Res4, 2);
        View.FormStr0(ref n3, str3, " C@fb@ / V@rb@ = ", tca3Res5, View.Format0(tca3Res, 2));
        // Res0 is only ever raised here, so it keeps the worst ratio of all checks run into it.
        if (tca3Res > Res0)
        {
            Res0 = tca3Res;
        }
    }

    /// <summary>
    /// Returns the Whitmore length in mm for a claw-angle connection. The starting width is sca
    /// when strNormal0 is exactly "X" (ordinal, case-sensitive), and w0 for any other value,
    /// including null. The spread term depends on whether bolt1 is positive.
    /// </summary>
    private float CAWhitMore(int bolt1, string strNormal0, float w0, float pca, float gca, int nca, float dca,
        float sca, 
        Vector3[] pti)
    {
        float Whit5;
        var View = GameObject.Find("Main Camera").GetComponent<Commons>();

        if (strNormal0 == "X")
        {
            if (bolt1 > 0)
            {
                // tan(30°) ≈ 0.577. Example: sca = 50, dca = 22, gca = 60, nca = 3, pca = 75 gives
                // 50 + 22 + 20 + 60 + 2 × 75 × 0.577 ≈ 238.6 mm. With nca = 1 the spread term
                // vanishes.
                Whit5 = sca + dca + 20 + gca + (nca - 1) * pca * Mathf.Tan(30 * Mathf.PI / 180);
                var tck1 = " sca + dca + 20 + gca + (nca - 1) x pca x tan(30) =";
                string[] tck2 = { "nca", "pca", "sca", "dca", "gca" };
                float[] tck3 = { nca, pca, sca, dca, gca };
                int[] tck4 = { 0, 1, 1, 1, 1 };
                var tck5 = View.StrFormu(tck1, tck2, tck3, tck4, 5);
                View.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ",
                    " s@ca@ + d@ca@ + 20 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", tck5, View.Format0(Whit5, 0),
                    " mm");
            }
            else
            {
                // When bolt1 is not positive, dca is added a second time in place of gca, and pca
                // is spread once without an nca factor. Example: sca = 50, dca = 22, pca = 75
                // gives 50 + 22 + 20 + 22 + 43.3 ≈ 157.3 mm.
                Whit5 = sca + dca + 20 + dca + pca * Mathf.Tan(30 * Mathf.PI / 180);
                var tck1 = " sca + dca + 20 + dca + pca x tan(30) =";
                string[] tck2 = { "pca", "sca", "dca", "gca" };
                float[] tck3 = { pca, sca, dca, gca };
                int[] tck4 = { 1, 1, 1, 1 };
                var tck5 = View.StrFormu(tck1, tck2, tck3, tck4, 4);
                View.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ",
                    " s@ca@ + d@ca@ + 20 + d@ca@ + L@ca@ .tan(30) = ", tck5, View.Format0(Whit5, 0), " mm");
            }
        }
        else
        {
            if (bolt1 > 0)
            {
                // Same as the bolted "X" formula, but starting from w0 instead of sca.
                Whit5 = w0 + dca + 20 + gca + (nca - 1) * pca * Mathf.Tan(30 * Mathf.PI / 180);
                var tck1 = " w0 + dca + 20 + gca + (nca - 1) x pca x tan(30) =";
                string[] tck2 = { "nca", "pca", "w0", "dca", "gca" };
                float[] tck3 = { nca, pca, w0, dca, gca };
                int[] tck4 = { 0, 1, 1, 1, 1 };
                var tck5 = View.StrFormu(tck1, tck2, tck3, tck4, 5);
                View.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ",
                    " w@0@ + d@ca@ + 20 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", tck5, View.Format0(Whit5, 0),
                    " mm");
            }
            else
            {
                Whit5 = w0 + dca + 20 + dca + pca * Mathf.Tan(30 * Mathf.PI / 180);
                var tck1 = " w0 + dca + 20 + dca + pca x tan(30) =";
                string[] tck2 = { "pca", "w0", "dca", "gca" };
                float[] tck3 = { pca, w0, dca, gca };
                int[] tck4 = { 1, 1, 1, 1 };
                var tck5 = View.StrFormu(tck1, tck2, tck3, tck4, 4);
                View.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ",
                    " w@0@ + d@ca@ + 20 + d@ca@ + L@ca@ .tan(30) = ", tck5, View.Format0(Whit5, 0), " mm");
            }
        }

        return Whit5;
    }

    /// <summary>
    /// Returns the Whitmore length in mm for the bracing member mid0. Bolted connections (bolt1
    /// &gt; 0) spread over the bolt rows, while other connections spread a length p0 on both sides
    /// of width w5. When whit is positive, the result is averaged with the gusset width taken from
    /// pti.
    /// </summary>
    private float WhitMore(int mid0, int bolt1, string strNormal0, float p0, float g0, int n0, Vector3[] pti, float w5,
        int whit)
    {
        float Whit4;
        var View1 = GameObject.Find("Main Camera").GetComponent<View>();
        var View = GameObject.Find("Main Camera").GetComponent<Commons>();

        // MSection values are treated as 1-based, hence the subtraction of 1 before indexing
        // SType.
        var i0 = View1.MemID.IndexOf(mid0);

        if (bolt1 > 0)
        {
            // && binds tighter than ||. So an "L" section always takes this branch, while a "2L"
            // section takes it only when strNormal0 is "X". Every other case adds g0.
            if (View1.SType[View1.MSection[i0] - 1] == "L" ||
                View1.SType[View1.MSection[i0] - 1] == "2L" && strNormal0 == "X")
            {
                // Example: n0 = 3, p0 = 75 gives 2 × 2 × 75 × 0.577 ≈ 173.2 mm.
                Whit4 = 2f * (n0 - 1) * p0 * Mathf.Tan(30 * Mathf.PI / 180);
                var tWhit541 = " 2 x (n0 - 1) x p0 x tan(30) =";
                string[] tWhit542 = { "n0", "p0" };
                float[] tWhit543 = { n0, p0 };
                int[] tWhit544 = { 0, 0 };
                var tWhit545 = View.StrFormu(tWhit541, tWhit542, tWhit543, tWhit544, 2);
                View.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@0@ - 1) . p@0@ .tan(30) = ",
                    tWhit545, View.Format0(Whit4, 0), " mm");
            }
            else
            {
                // With g0 = 60, the example above becomes ≈ 233.2 mm.
                Whit4 = 2f * (n0 - 1) * p0 * Mathf.Tan(30 * Mathf.PI / 180) + g0;
                var tWhit541 = " 2 x (n0 - 1) x p0 x tan(30) + g0 =";
                string[] tWhit542 = { "n0", "p0", "g0" };
                float[] tWhit543 = { n0, p0, g0 };
                int[] tWhit544 = { 0, 0, 0 };
                var tWhit545 = View.StrFormu(tWhit541, tWhit542, tWhit543, tWhit544, 3);
                View.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@0@ - 1) . p@0@ .tan(30) + g@0@ = ",
                    tWhit545, View.Format0(Whit4, 0), " mm");
            }
        }
        else
        {
            // In this branch p0 is the spread length (printed as L_Dw), and n0 and g0 do not enter
            // the result. Example: p0 = 200, w5 = 150 gives 2 × 200 × 0.577 + 150 ≈ 380.9 mm.
            View.FormStr0(ref n3, str3, " overall width of bracing w@5@ = ", View.Format0(w5, 0), " mm");

            Whit4 = 2 * p0 * Mathf.Tan(30 * Mathf.PI / 180) + w5;
            var tWhit541 = " 2 x p0 x tan(30) + w5 =";
            string[] tWhit542 = { "n0", "p0", "w5" };
            float[] tWhit543 = { n0, p0, w5 };
            int[] tWhit544 = { 0, 0, 0 };
            var tWhit545 = View.StrFormu(tWhit541, tWhit542, tWhit543, tWhit544, 3);
            View.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 L@Dw@ .tan(30) + w@5@ = ", tWhit545,
                View.Format0(Whit4, 0), " mm");
        }

        // pti must have at least four points, because the distance between points 2 and 3 is used
        // as d23.
        var Whit5 = Vector3.Distance(pti[2], pti[3]);

        if (whit > 0)
        {
            View.FormStr0(ref n3, str3, " minimum width of gusset plate d@23@ = ", View.Format0(Whit5, 0), " mm");

            var Whit401 = Whit4;
            // Example: Bw = 380.9 and d23 = 300 gives 190.5 + 150 ≈ 340.5 mm.
            Whit4 = Whit401 / 2 + Whit5 / 2;
            var tWhit541 = " bw1 /2 + d23 / 2 =";
            string[] tWhit542 = { "bw1", "d23" };
            float[] tWhit543 = { Whit401, Whit5 };
            int[] tWhit544 = { 0, 0 };
            var tWhit545 = View.StrFormu(tWhit541, tWhit542, tWhit543, tWhit544, 2);
            View.FormStr0(ref n3, str3, "  Adjusted Whitmore length:  B@w@ = ", " B@w@ / 2 + d@23@ / 2 = ", tWhit545,
                View.Format0(Whit4, 0), " mm");
        }

        return Whit4;
    }

    /// <summary>
    /// Checks the fillet welds joining the gusset to the bracing. It picks an effective total weld
    /// length from the section type of member mid0, turns Pf into a force per mm, and compares it
    /// with the least of three resistances per mm, updating Res0.
    /// </summary>
    public void WeldTension(int mid0, float d0, float b0, float w0, int cPlate1, float wc, string strNormal0, float x1,
        float y1, float Dw, float Xu, float LDw, float Pf, float tp, float Fyp, float Fup)
    {
        var View1 = GameObject.Find("Main Camera").GetComponent<View>();
        var View = GameObject.Find("Main Camera").GetComponent<Commons>();

        var i0 = View1.MemID.IndexOf(mid0);
        float NLw, fr1, Fr2;
        float Fr5, Res1, Fr3;
        float Lw = 0;

        View.FormStr0(ref n3, str3, "-");
        View.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");

        // "W" sections add the wc width when cPlate1 is positive, and the depth d0 otherwise. Each
        // branch assigns Lw.
        if (View1.SType[View1.MSection[i0] - 1] == "W")
        {
            if (cPlate1 > 0)
            {
                Lw = 2 * LDw + wc;

                var tb31 = " 2 x LDw + wc =";
                string[] tb32 = { "LDw", "wc" };
                float[] tb33 = { LDw, wc };
                int[] tb34 = { 0, 0 };
                var tb38 = View.StrFormu(tb31, tb32, tb33, tb34, 2);
                View.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + w@c@ = ", tb38,
                    View.Format0(Lw, 1), " mm");
            }
            else
            {
                Lw = 2 * LDw + d0;
                var tb31 = " 2 x LDw + d0 =";
                string[] tb32 = { "LDw", "d0" };
                float[] tb33 = { LDw, d0 };
                int[] tb34 = { 0, 0 };
                var tb38 = View.StrFormu(tb31, tb32, tb33, tb34, 2);
                View.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + d@0@ = ", tb38,
                    View.Format0(Lw, 1), " mm");
            }
        }
        else if (View1.SType[View1.MSection[i0] - 1] == "WT")
        {
            // Example for "WT": LDw = 150, b0 = 120 gives Lw = 420 mm.
            Lw = 2 * LDw + b0;

            var tb31 = " 2 x LDw + b0 =";
            string[] tb32 = { "LDw", "b0" };
            float[] tb33 = { LDw, b0 };
            int[] tb34 = { 0, 0 };
            var tb38 = View.StrFormu(tb31, tb32, tb33, tb34, 2);
            View.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + b@0@ = ", tb38,
                View.Format0(Lw, 1), " mm");
        }
        else //不为工字钢或者T型钢时
        {
            var t1 = 0f;

            if (View1.SType[View1.MSection[i0] - 1] == "2L")
            {
                // Requires d0 ≠ y1. If they are equal, float division gives infinity, which makes
                // Lw infinite and the load per mm zero. Example: LDw = 150, y1 = 30, d0 = 100
                // gives 150 × 30 / 70 ≈ 64.3 mm.
                t1 = LDw * y1 / (d0 - y1);
                var tb31 = " LDw x y1 / (d0 - y1) =";
                string[] tb32 = { "LDw", "d0", "y1" };
                float[] tb33 = { LDw, d0, y1 };
                int[] tb34 = { 0, 0, 0 };
                var tb38 = View.StrFormu(tb31, tb32, tb33, tb34, 3);
                View.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . y@1@ / (d@0@ - y@1@) = ",
                    tb38, View.Format0(t1, 1), " mm");
                // On the "2L" path the sum is doubled. The example gives 2 × (150 + 64.3) ≈ 428.6
                // mm.
                Lw = 2 * (LDw + t1);
                var tb41 = " 2 x (LDw + LDw2) =";
                string[] tb42 = { "LDw2", "LDw" };
                float[] tb43 = { t1, LDw };
                int[] tb44 = { 0, 0 };
                var tb45 = View.StrFormu(tb41, tb42, tb43, tb44, 2);
                View.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ",
                    " 2 (L@Dw@ + L@Dw2@) = ", tb45, View.Format0(Lw, 1), " mm");
            }
            else
            {
                // For a single section, strNormal0 "Y" uses x1 with b0. Any other value uses y1
                // with d0.
                if (strNormal0 == "Y")
                {
                    t1 = LDw * x1 / (b0 - x1);
                    var tb31 = " LDw x x1 / (b0 - x1) =";
                    string[] tb32 = { "LDw", "b0", "x1" };
                    float[] tb33 = { LDw, b0, x1 };
                    int[] tb34 = { 0, 0, 0 };
                    string tb38 = View.StrFormu(tb31, tb32, tb33, tb34, 3);
                    View.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ",
                        " L@Dw@ . x@1@ / (b@0@ - x@1@) = ", tb38, View.Format0(t1, 1), " mm");
                }
                else
                {
                    t1 = LDw * y1 / (d0 - y1);
                    var tb31 = " LDw x y1 / (d0 - y1) =";
                    string[] tb32 = { "LDw", "d0", "y1" };
                    float[] tb33 = { LDw, d0, y1 };
                    int[] tb34 = { 0, 0, 0 };
                    var tb38 = View.StrFormu(tb31, tb32, tb33, tb34, 3);
                    View.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ",
                        " L@Dw@ . y@1@ / (d@0@ - y@1@) = ", tb38, View.Format0(t1, 1), " mm");
                }

                // No doubling here. The example values give 214.3 mm.
                Lw = LDw + t1;
                var tb41 = " LDw + LDw2 =";
                string[] tb42 = { "LDw2", "LDw" };
                float[] tb43 = { t1, LDw };
                int[] tb44 = { 0, 0 };
                var tb45 = View.StrFormu(tb41, tb42, tb43, tb44, 2);
                View.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dw2@ + L@Dw@ = ", tb45,
                    View.Format0(Lw, 1), " mm");
            }
        }

        // Converts kN to N, giving N/mm. Example: Pf = 300, Lw = 428.6 gives ≈ 700 N/mm.
        NLw = Mathf.Abs(Pf) * 1000 / Lw;
        var tb311 = " |Pf| x 1000 / Lw =";
        string[] tb312 = { "Lw", "Pf" };
        float[] tb313 = { Lw, Pf };
        int[] tb314 = { 0, 1 };
        var tb315 = View.StrFormu(tb311, tb312, tb313, tb314, 2);
        View.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f@ / L@w@ = ", tb315, View.Format0(NLw, 1),
            " N/mm");
        // 0.4489 is 0.67 × 0.67, as the printed text shows. Example: Dw = 8, Fup = 450 gives ≈
        // 1616 N/mm.
        fr1 = 0.4489f * Dw * Fup;
        string t3 = " 0.67 x 0.67 x Dw x Fup =";
        string[] t4 = { "Dw", "Fup" };
        float[] t5 = { Dw, Fup };
        int[] t6 = { 0, 0 };
        var t7 = View.StrFormu(t3, t4, t5, t6, 2);
        View.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. D@w@. F@up@ = ", t7,
            View.Format0(fr1, 1),
            " N/mm, *Cl. 13.13.2.2* ");
        // 0.31737232 is 0.4489 × 0.707. Example: Dw = 8, Xu = 490 gives ≈ 1244.1 N/mm.
        Fr2 = 0.31737232f * Dw * Xu;
        t3 = " 0.67 x 0.67 x (0.707 x Dw) x Xu =";
        t4 = new[] { "Dw", "Xu" };
        t5 = new[] { Dw, Xu };
        t6 = new[] { 0, 0 };
        t7 = View.StrFormu(t3, t4, t5, t6, 2);
        View.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 D@w@).X@u@ = ", t7,
            View.Format0(Fr2, 1),
            " N/mm, *Cl. 13.13.2.2* ");
        // 0.45000002f is 0.75 × 0.6 rounded in float. Example: tp = 10, Fyp = 350, Fup = 450 gives
        // 0.45 × 10 × 400 = 1800 N/mm.
        Fr5 = 0.45000002f * tp * (Fyp + Fup) / 2;
        t3 = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 =";
        t4 = new[] { "tp", "Fup", "Fyp" };
        t5 = new[] { tp, Fup, Fyp };
        t6 = new[] { 0, 0, 0 };
        t7 = View.StrFormu(t3, t4, t5, t6, 3);
        View.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ",
            t7, View.Format0(Fr5, 1),
            " N/mm, *Cl. 13.11* ");
        // With strict comparisons a tie keeps fr1. In the example the weld metal value of 1244.1
        // governs.
        Fr3 = fr1;
        if (Fr2 < Fr3)
        {
            Fr3 = Fr2;
        }

        if (Fr5 < Fr3)
        {
            Fr3 = Fr5;
        }

        t3 = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        t4 = new[] { "Vr1", "Vr2", "Vr3" };
        t5 = new[] { fr1, Fr2, Fr5 };
        t6 = new[] { 1, 1, 1 };
        t7 = View.StrFormu(t3, t4, t5, t6, 3);
        View.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", t7, View.Format0(Fr3, 2),
            " N/mm");
        // Example: 700 / 1244.1 ≈ 0.56. As in the bolt check, Res0 is raised only when this ratio
        // exceeds it.
        Res1 = NLw / Fr3;
        t3 = " Vf / Vr =";
        t4 = new[] { "Vf", "Vr" };
        t5 = new[] { NLw, Fr3 };
        t6 = new[] { 1, 1 };
        t7 = View.StrFormu(t3, t4, t5, t6, 2);
        View.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", t7, View.Format0(Res1, 2));
        if (Res1 > Res0)
        {
            Res0 = Res1;
        }
    }

    /// <summary>
    /// Weld check for a bracing joined by welds on the gusset. Lw is 2 × LDw, and the demand, w0,
    /// and the two weld resistances are each stated per side. A fourth resistance covers shear
    /// rupture of the bracing wall t0, and the least of the four governs.
    /// </summary>
    public void WeldTensionHSS(int mid0, float t0, float w0, float Xu, float LDw, float Pf, float tp, float Fyp,
        float Fup, float Fy, float Fu)
    {
        var View1 = GameObject.Find("Main Camera").GetComponent<View>();
        var View = GameObject.Find("Main Camera").GetComponent<Commons>();

        var i0 = View1.MemID.IndexOf(mid0);
        float NLw, fr1, Fr2;
        float Fr5, Res1, Fr3;
        float Lw = 0;

        View.FormStr0(ref n3, str3, "-");
        View.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");

        // Example: LDw = 150 gives Lw = 300 mm.
        Lw = 2 * LDw;

        var tb311 = " 2 x LDw =";
        string[] tb312 = { "LDw" };
        float[] tb313 = { LDw };
        int[] tb314 = { 0 };
        var tb315 = View.StrFormu(tb311, tb312, tb313, tb314, 1);
        View.FormStr0(ref n3, str3, "  Effective weld length at one side:  L@w@ = ", " 2L@Dw@ = ", tb315,
            View.Format0(Lw, 1), " mm");
        // Example: Pf = 300 kN over 300 mm gives 1000 N/mm.
        NLw = Mathf.Abs(Pf) * 1000 / Lw;
        var tb311A = " |Pf| x 1000 / Lw =";
        string[] tb312A = { "Lw", "Pf" };
        float[] tb313A = { Lw, Pf };
        int[] tb314A = { 0, 1 };
        var tb315A = View.StrFormu(tb311A, tb312A, tb313A, tb314A, 2);
        View.FormStr0(ref n3, str3, " loading on welding at one side:   V@f@ = ", " P@f@ / L@w@ = ", tb315A,
            View.Format0(NLw, 1), " N/mm");
        // Here w0 takes the place of the weld size Dw, and the factor 2 doubles the single-weld
        // formula. Example: w0 = 6, Fup = 450 gives ≈ 2424.1 N/mm.
        fr1 = 2 * 0.4489f * w0 * Fup;
        string t3 = " 2 x 0.67 x 0.67 x w0 x Fup =";
        string[] t4 = { "w0", "Fup" };
        float[] t5 = { w0, Fup };
        int[] t6 = { 0, 0 };
        var t7 = View.StrFormu(t3, t4, t5, t6, 2);
        View.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 2 (0.67) !f!@w@. w@0@. F@up@ = ", t7,
            View.Format0(fr1, 1),
            " N/mm, *Cl. 13.13.2.2* ");
        // Example: w0 = 6, Xu = 490 gives 2 × 0.31737 × 6 × 490 ≈ 1866.2 N/mm.
        Fr2 = 2 * 0.31737232f * w0 * Xu;
        t3 = " 2 x 0.67 x 0.67 x (0.707 x w0) x Xu =";
        t4 = new[] { "w0", "Xu" };
        t5 = new[] { w0, Xu };
        t6 = new[] { 0, 0 };
        t7 = View.StrFormu(t3, t4, t5, t6, 2);
        View.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 2 (0.67) !f!@w@ .(0.707 w@0@).X@u@ = ", t7,
            View.Format0(Fr2, 1),
            " N/mm, *Cl. 13.13.2.2* ");
        Fr5 = 0.45000002f * tp * (Fyp + Fup) / 2;
        t3 = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 =";
        t4 = new[] { "tp", "Fup", "Fyp" };
        t5 = new[] { tp, Fup, Fyp };
        t6 = new[] { 0, 0, 0 };
        t7 = View.StrFormu(t3, t4, t5, t6, 3);
        View.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ",
            t7, View.Format0(Fr5, 1),
            " N/mm, *Cl. 13.11* ");
        // 0.90000004f is 2 × 0.75 × 0.6 in float. Example: t0 = 8, Fy = 350, Fu = 450 gives 0.9 ×
        // 8 × 400 = 2880 N/mm.
        var t2 = 0.90000004f * t0 * (Fy + Fu) / 2;
        t3 = " 2 x 0.75 x 0.6 x t0 x (Fy + Fu) / 2 =";
        t4 = new[] { "t0", "Fu", "Fy" };
        t5 = new[] { t0, Fu, Fy };
        t6 = new[] { 0, 0, 0 };
        t7 = View.StrFormu(t3, t4, t5, t6, 3);
        View.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r4@ = ", " 2 !f!@u@ (0.6). t@0@. (F@y@ + F@u@)/ 2 = ",
            t7, View.Format0(t2, 1),
            " N/mm, *Cl. 13.11* ");
        // Continuing the examples, the minimum of 2424.1, 1866.2, 1800 and 2880 is 1800 (gusset
        // rupture). The ratio is then 1000 / 1800 ≈ 0.56.
        Fr3 = fr1;
        if (Fr2 < Fr3)
        {
            Fr3 = Fr2;
        }

        if (Fr5 < Fr3)
        {
            Fr3 = Fr5;
        }

        if (t2 < Fr3)
        {
            Fr3 = t2;
        }

        t3 = " Min. [ Vr1,  Vr2,  Vr3, Vr4 ] = ";
        t4 = new[] { "Vr1", "Vr2", "Vr3", "Vr4" };
        t5 = new[] { fr1, Fr2, Fr5, t2 };
        t6 = new[] { 1, 1, 1, 1 };
        t7 = View.StrFormu(t3, t4, t5, t6, 4);
        View.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@, V@r4@] = ", t7, View.Format0(Fr3, 2),
            " N/mm");
        Res1 = NLw / Fr3;
        t3 = " Vf / Vr =";
        t4 = new[] { "Vf", "Vr" };
        t5 = new[] { NLw, Fr3 };
        t6 = new[] { 1, 1 };
        t7 = View.StrFormu(t3, t4, t5, t6, 2);
        View.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", t7, View.Format0(Res1, 2));
        // Res0 keeps the larger of its current value and this weld ratio.
        if (Res1 > Res0)
        {
            Res0 = Res1;
        }
    }
}
