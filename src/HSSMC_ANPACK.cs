/*
 * Checks a beam and plate welded to the side wall of a rectangular HSS column: it works out the
 * axial and bending resistances, takes the smallest bending resistance, and forms the combined
 * axial-plus-bending ratio. Each step's formula, substituted values and result go into the str3
 * table through Commons.FormStr0, with n3 passed by reference to every call. The worst ratio is
 * kept in Res1. The class also holds parallel per-connection lists, a call that starts the HTML
 * report, and a lookup that tells whether a beam/column pair is already recorded.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class HSSMC : MonoBehaviour
{

    /// <summary>
    /// These lists are parallel, so one index is one connection; CheckExisitingHMC reads HMCBeam
    /// and HMCColumn at the same index, so entries must be added to all of them together.
    /// </summary>
    public List<int> HMCID = new List<int>(); public List<int> HMCMatPL = new List<int>(); public List<int> HMCMatWeld = new List<int>(); public List<float> HMCRRatio = new List<float>();
    public List<float> HMCw0 = new List<float>(); public List<float> HMCtp = new List<float>(); public List<float> HMCWp = new List<float>(); public List<float> HMCLp = new List<float>();
    public List<int> HMCBeam = new List<int>(); public List<int> HMCColumn = new List<int>(); public List<int> HMCEnd = new List<int>(); public List<int> HMCEndPL = new List<int>();

    // Rectangle Hollow Structural Section (HSS)
    string[,] str3 = new string[500, 5];
    // USW Plate
    // Beam and Plate Welded to the Side Wall of Column HSS
    void USWPlateHSS(float Fyc, float d0, float b0, float tc, float Fyb, float d1, float b1, float tb, 
     float Fyp, float tp, float wp, float Lp, float Nfc, float Nfb, float Mfb)
    {

        // Looked up by name on every call, so an object named "Main Camera" carrying Commons must
        // exist.
        Commons Cmn = GameObject.Find("Main Camera").GetComponent<Commons>();
        Cmn.FormStr0(ref n3, str3, "-"); Cmn.FormStr0(ref n3, str3, "# Axial Capacity of Beam #"); Cmn.FormStr0(ref n3, str3, "-");

        Cmn.FormStr0(ref n3, str3, " * Column Side WAll Failure * ");
        // Used as the steel modulus E@s@ in ksi in the slenderness formula.
        float n64 = 29000;
        float Fk;
        // A zero or tension column load uses the full yield stress; only compression goes through
        // the slenderness reduction.
        if (Nfc >= 0)
        {
            Fk = Fyc;
            Cmn.FormStr0(ref n3, str3, " F@k@ = F@yc@ = ", Fyc.ToString());
        }
        else
        {
            float kr, Lamda;
            // sin(90°) is 1, so this is 3.46(d0/tc − 2); with d0 = 8 and tc = 0.5 that gives 3.46
            // × 14 = 48.44.
            kr = 3.46f * (d0 / tc - 2) / Pow0(Mathf.Sin(1.5707963f), 0.5f);
            string formulaK = " 3.46 x (d0 / tc - 2) / sin^0.5^(90) ="; string[] svK0 = { "tc", "d0" }; float[] vlK0 = { tc, d0 }; int[] clK0 = { 3, 2 };
            string latexK = Cmn.StrFormu(formulaK, svK0, vlK0, clK0, 2);
            Cmn.FormStr0(ref n3, str3, " K@rL@ = ", " 3.46 (d@0@/t@c@ - 2) / sin^0.5^(90) = ", latexK, Cmn.Format0(kr, 2), " , Table 3.3");
            // Continuing with Fyc = 50: 48.44/π × (50/29000)^0.5 ≈ 15.42 × 0.0415 ≈ 0.640.
            Lamda = kr / 3.1415927f * Pow0(Fyc / n64, 0.5f);
            formulaK = " (krL / 3.14) x (Fyc / 29000)^0.5^ ="; string[] svK1 = { "krL", "Fyc" }; float[] vlK1 = { kr, Fyc }; int[] clK1 = { 2, 0 };
            latexK = Cmn.StrFormu(formulaK, svK1, vlK1, clK1, 2);
            Cmn.FormStr0(ref n3, str3, " !l! = ", " (K@rL@ / !p!) .(F@yc@ / E@s@)^0.5^ = ", latexK, Cmn.Format0(Lamda, 2), " , S16.1, Cl. 13.3.1");
            // The exponent −0.74626863 is −1/1.34; with λ = 0.640, 0.640^2.68 ≈ 0.302, and 50 ×
            // 1.302^−0.746 ≈ 41.1 ksi.
            Fk = Fyc * Pow0(1 + Pow0(Lamda, 2.68f), -(0.74626863f));
            formulaK = " Fyc x [1 + Lamda^2.68^]^(-1/1.34)^ ="; string[] svK2 = { "Lamda", "Fyc" }; float[] vlK2 = { Lamda, Fyc }; int[] clK2 = { 2, 0 };
            latexK = Cmn.StrFormu(formulaK, svK2, vlK2, clK2, 2);
            Cmn.FormStr0(ref n3, str3, " F@k@ = ", " F@yc@ . [1 + !l!^2.68^]^(-1/1.34)^ = ", latexK, Cmn.Format0(Fk, 0), " ksi, S16.1, Cl. 13.3.1, Table 3.3");
        }
        // With Fk = 50 and tb = tc = tp = 0.5, Nr = 2 × 50 × 0.5 × (0.5 + 2.5 + 2.5) = 275 kips.
        float Nr = 2f * Fk * tc * (tb + 5f * tc + 5f * tp);
        string formula0 = " 2 x Fk  x tc x (tb + 5 x tc + 5 x tp) ="; string[] sv0b = { "Fk", "tc", "tb", "tp" }; float[] vl0b = { Fk, tc, tb, tp }; int[] cl0b = { 0, 3, 3, 3 };
        string latex0 = Cmn.StrFormu(formula0, sv0b, vl0b, cl0b, 4);
        Cmn.FormStr0(ref n3, str3, " N@r@ = ", " 2 F@k@ .t@c@ .(t@b@ + 5 t@c@ + 5 t@p@) = ", latex0, Cmn.Format0(Nr, 1),  " kips, Eq. 9.14");

        Cmn.FormStr0(ref n3, str3, "-"); Cmn.FormStr0(ref n3, str3, "# Bending Moment #"); Cmn.FormStr0(ref n3, str3, "-"); Cmn.FormStr0(ref n3, str3, "-");

        Cmn.FormStr0(ref n3, str3, " * Effective Width for Rupture of the Beam Tension Flange * ");
        // With wp/tp = 20 the factor is 0.5, so for equal Fy and thickness in plate and flange, be
        // = 0.5 × b1.
        float be = 10 / (wp / tp) * (Fyp * tp) / (Fyb * tb) * b1;
        string formula = " 10 / (wp / tp) x (Fyp x tp) / (Fyb x tb) x b1 ="; string[] sv0 = { "wp", "tp", "tb", "b1", "Fyp", "Fyb" }; float[] vl0 = { wp, tp, tb, b1, Fyp, Fyb }; int[] cl0 = { 2, 3, 3, 2, 0, 0 };
        string latex = Cmn.StrFormu(formula, sv0, vl0, cl0, 6);
        Cmn.FormStr0(ref n3, str3, " b@e@ = ", " 10 / (w@p@/t@p@) .(F@yp@ .t@p@) / (F@yb@ .t@b@) .b@1@ = ", latex, Cmn.Format0(be,2), " in., Eq. 9.9");
        // The effective width may not exceed the flange width, so larger results are clamped to
        // b1.
        if (be > b1)
        {
            be = b1; Cmn.FormStr0(ref n3, str3, " b@e@ <= b@1@,  then, b@e@ = b@1@ ");
        }
        float Mr1 = (d1 - tb) * Fyb * tb * be;
        formula = " (d1 - tb) x Fyb x tb x be ="; string[] sv1 = { "Fyb", "d1", "tb", "be" }; float[] vl1 = { Fyb, d1, tb, be }; int[] cl1 = { 0, 2, 3, 2 };
        latex = Cmn.StrFormu(formula, sv1, vl1, cl1, 4);
        Cmn.FormStr0(ref n3, str3, "   M@r1@ = ", " (d@1@ - t@b@) .F@yb@ .t@b@ . b@e@  = ", latex, Cmn.Format0(Mr1, 0), " in.kips, Eq. 9.10");

        Cmn.FormStr0(ref n3, str3, "-"); Cmn.FormStr0(ref n3, str3, " * Punching Shear Failure of the Plate at the Beam Tension Flange * ");
        float bep = 10 / (wp / tp) * b1;
        formula = " 10 / (wp / tp) x b1 ="; string[] sv2 = { "wp", "tp", "b1" }; float[] vl2 = { wp, tp, b1 }; int[] cl2 = { 2, 3, 2 };
        latex = Cmn.StrFormu(formula, sv2, vl2, cl2, 3);
        Cmn.FormStr0(ref n3, str3, " b@ep@ = ", " 10 / (w@p@/t@p@) .b@1@ = ", latex, Cmn.Format0(bep, 2), " in., Eq. 9.11");
        if (bep > b1)
        {
            bep = b1; Cmn.FormStr0(ref n3, str3, " b@ep@ <= b@1@,  then, b@ep@ = b@1@ ");
        }
        // Dividing by √3 turns the plate yield stress into a shear yield stress over the punching
        // width bep.
        float Mr2 = 2f * (d1 - tb) * Fyp * tp * bep / Pow0(3, 0.5f);
        formula = " 2 x (d1 - tb) x Fyp x tp x bep / [3^0.5^] ="; string[] sv3 = { "Fyp", "d1", "tb", "bep", "tp" }; float[] vl3 = { Fyp, d1, tb, bep, tp }; int[] cl3 = { 0, 2, 3, 2, 3};
        latex = Cmn.StrFormu(formula, sv3, vl3, cl3, 5);
        Cmn.FormStr0(ref n3, str3, "   M@r2@ = ", " 2(d@1@ - t@b@) .F@yp@ .t@p@ . b@ep@/3^0.5^ = ", latex, Cmn.Format0(Mr2, 1), " in.kips, Eq. 9.12");


        Cmn.FormStr0(ref n3, str3, "-"); Cmn.FormStr0(ref n3, str3, " * Column Side Wall Crippling * ");

        // The same crippling resistance as Nr, multiplied by the lever arm d1 − tb.
        float Mr3 = 2 * Fk * tc * (tb + 5 * tc + 5 * tp) * (d1 - tb);
        formula = " 2 x Fk x tc x (tb + 5 x tc + 5 x tp) x (d1 - tb) ="; string[] sv4 = { "Fk", "tc", "tb", "tp", "d1" }; float[] vl4 = { Fk, tc, tb, tp, d1 }; int[] cl4 = { 0, 3, 3, 3, 2};
        latex = Cmn.StrFormu(formula, sv4, vl4, cl4, 5);
        Cmn.FormStr0(ref n3, str3, "   M@r3@ = ", " 2 F@k@ . t@c@. (t@b@ + 5 t@c@ + 5 t@p@).(d@1@ - t@b@) = ", latex, Cmn.Format0(Mr3, 1), " in.kips, Eq. 9.15");


        Cmn.FormStr0(ref n3, str3, "-"); Cmn.FormStr0(ref n3, str3, " * Punching Shear of the Column Face along the Edge of the Plate * ");

        float Mr4 = 0.25f * Fyc * tc * ((Lp * Lp) + 2 * Lp * wp) / Pow0(3f, 0.5f);
        formula = " 0.25 x Fyc x tc x (Lp^2^ + 2 x Lp x wp) / [3^0.5^] ="; string[] sv5 = { "Fyc", "Lp", "tc", "wp" }; float[] vl5 = { Fyc, Lp, tc, wp }; int[] cl5 = { 0, 2, 3, 2 };
        latex = Cmn.StrFormu(formula, sv5, vl5, cl5, 4);
        Cmn.FormStr0(ref n3, str3, "   M@r4@ = ", " 0.25 F@yc@ . t@c@ (L@p@^2^ + 2 L@p@ . w@p@)/3^0.5^ = ", latex, Cmn.Format0(Mr4, 1), " in.kips, Eq. 9.16");

        // Mr is the smallest of Mr1 to Mr4, found by lowering a running value one comparison at a
        // time.
        float Mr = Mr1;
        if (Mr > Mr2) { Mr = Mr2; }
        if (Mr > Mr3) { Mr = Mr3; }
        if (Mr > Mr4) { Mr = Mr4; }
        formula = " Min.[Mr1, Mr2, Mr3, Mr4] ="; string[] sv6 = { "Mr1", "Mr2", "Mr3", "Mr4" }; float[] vl6 = { Mr1, Mr2, Mr3, Mr4 }; int[] cl6 = { 1,1,1,1 };
        latex = Cmn.StrFormu(formula, sv6, vl6, cl6, 4);
        Cmn.FormStr0(ref n3, str3, " M@r@ = ", " Min.[M@r1@, M@r2@ , M@r3@ , M@r4@] = ", latex, Cmn.Format0(Mr, 1), " in.kips");

        Cmn.FormStr0(ref n3, str3, "-");
        // Only the axial force is taken as an absolute value, so a negative Mfb lowers the ratio.
        float R1 = Mathf.Abs(Nfb) / Nr + Mfb / Mr;
        formula = " |Nfb| / Nr + Mfb / Mr ="; string[] sv7 = { "Nfb", "Mfb", "Nr", "Mr" }; float[] vl7 = { Nfb, Mfb, Nr, Mr }; int[] cl7 = { 1, 1, 1, 1 };
        latex = Cmn.StrFormu(formula, sv7, vl7, cl7, 4);
        Cmn.FormStr0(ref n3, str3, " |N@fb@| / N@r@ + M@fb@ / M@r@ = ", latex, Cmn.Format0(R1, 2), " ,  Eq. 9.1");
        // Res1 only rises here, so it holds the largest ratio among all the calls.
        if (R1 > Res1) { Res1 = R1; }



    } // ' END USW Plate
    /// <summary>
    /// Hands the text in strReport0 to Commons.HTMLReport, then points the user to the report file
    /// through the View message.
    /// </summary>
    public void HMCReport()
    {

        GameObject.Find("Main Camera").GetComponent<Commons>().HTMLReport(strReport0);
        GameObject.Find("Main Camera").GetComponent<View>().message0.text = "review report file (Structur3D_Data_Report.html) in project folder ";
    }
    /// <summary>
    /// Float wrapper over Mathf.Pow that the formulas above use.
    /// </summary>
    float Pow0(float x,float n) { return Mathf.Pow(x, n); }
    /// <summary>
    /// Does a linear scan over the first NHMCs entries for a matching pair; mid1 is compared to the
    /// beam list and mid2 to the column list, so a swapped pair is not a match, and NHMCs of zero
    /// gives false.
    /// </summary>
    bool CheckExisitingHMC(int mid1, int mid2)
    {
        if (NHMCs > 0)
        {
            for (int i0 = 0; i0 < NHMCs; i0++)
            {
                if ((mid1 == HMCBeam[i0]) & (mid2 == HMCColumn[i0]))
                {
                    return true;
                }
            }
        }
        return false;
    }
}
