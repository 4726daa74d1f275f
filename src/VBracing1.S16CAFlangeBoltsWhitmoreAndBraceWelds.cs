/*
 * Writes a bracing connection's design checks into a running report and computes the quantities
 * those checks need. The checks cover bolts between claw angles and bracing flanges, Whitmore
 * lengths, and welds between the gusset plate and the bracing. Each formula is rendered by
 * Commons.StrFormu and appended through FormStr0 with ref n3 and str3, so report lines appear in
 * call order. The bolt and weld methods divide a demand by the lowest of several resistances and
 * raise the shared field Res0 when that ratio is larger, so Res0 ends as the largest ratio of all
 * checks run. The two Whitmore methods return a length to the caller instead.
 */
using UnityEngine;
public partial class VBracing1 : MonoBehaviour
{
    /// <summary>
    /// Checks one bolt of the claw-angle-to-flange joint by comparing its demand with the lowest of
    /// seven resistances. Lengths are in mm and stresses in the units the report prints, so each
    /// product divided by 1000 comes out in kN. The method prints every step, including each
    /// resistance, before it updates Res0.
    /// </summary>
    void CAFlangeBolt(float tca, float ea, float t1, int nca, float d0, float tp, float Fyp, float Fup, float b1, float A0, float Fy, float Fu, float Fya, float Fua, float Fub, float Pf)
    {
        // Needs a GameObject named "Main Camera" that carries a Commons component. The lookup runs
        // on every call.
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "  # Check Bolts between Claw Angles and Bracing Flanges#");
        // Takes the flange's share of the force, b1·t1/A0, and splits it over nca bolts and two
        // shear planes. Example: |Pf|=500, b1=200, t1=10, A0=5000, nca=4 gives 500·0.4/4/2 = 25
        // kN.
        float strNormal0 = Mathf.Abs(Pf) * b1 * t1 / A0 / nca / 2;
        string str4 = " |Pf| x b1 x t1 / (2 x A0 x nca) = ";
        string[] strVar4 = { "Pf", "nca", "A0", "b1", "t1" };
        float[] varNum4 = { Pf, nca, A0, b1, t1 };
        int[] num4 = { 1, 0, 1, 1, 1 };
        string strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 5);
        cm.FormStr0(ref n3, str3, " V@fb@ = ", " P@f@. b@1@. t@1@ / (2 A@0@. n@ca@) = ", strX0,
                cm.Format0(strNormal0, 1), " kN");
        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        // Applies the factors 0.6·0.8·0.7 = 0.336 to Fub times the bolt area π·d0²/4. Example:
        // Fub=825, d0=20 gives 0.336·825·314.16/1000 ≈ 87.1 kN.
        float V1 = 0.6f * 0.8f * 1 * 0.7f * Fub * Mathf.PI * d0 * d0 / 1000.0f / 4;
        str4 = " 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
        strVar4 = new string[] { "Fub", "d0" };
        varNum4 = new float[] { Fub, d0 };
        num4 = new int[] { 0, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, " V@rb1@ = ", " 0.6 !f!@b@ (1)(0.7) F@ub@.!p!.d@0@^2^ / 4 = ", strX0,
                    cm.Format0(V1, 0), " kN, *Cl. 13.12.1.2* ");
        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        // The 2.4 is the product 3 × 0.8 that the printed text shows. Example: tca=10, d0=20,
        // Fua=450 gives 2.4·200·450/1000 = 216 kN.
        float V2 = 2.4f * tca * d0 * Fua / 1000;
        str4 = " 3 x 0.8 x tca x d0 x Fua /1,000 = ";
        strVar4 = new string[] { "tca", "d0", "Fua" };
        varNum4 = new float[] { tca, d0, Fua };
        num4 = new int[] { 2, 1, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
        cm.FormStr0(ref n3, str3, " V@rb2@ = ", " 3 !f!@br@. t@ca@. d@0@. F@ua@  = ", strX0,
                    cm.Format0(V2, 0), " kN, *Cl. 13.12.1.2* ");

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        // Uses the same bearing formula as the angle, but with the bracing thickness t1 and its
        // strength Fu.
        float V3 = 2.4f * t1 * d0 * Fu / 1000;
        str4 = " 3 x 0.8 x t1 x d0 x Fu /1,000 = ";
        strVar4 = new string[] { "t1", "d0", "Fu" };
        varNum4 = new float[] { t1, d0, Fu };
        num4 = new int[] { 1, 1, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
        cm.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. t@1@. d@0@. F@u@  = ", strX0,
                    cm.Format0(V3, 0), " kN, *Cl. 13.12.1.2* ");

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        // The divisor 2000 does two jobs: it averages Fya and Fua (÷2) and converts to kN (÷1000).
        // Example: ea=35, tca=10, Fya=300, Fua=450 gives 0.9·35·10·750/2000 ≈ 118.1 kN.
        float V4 = 2 * 0.6f * 0.75f * ea * tca * (Fya + Fua) / 2000;
        str4 = " 2 x 0.6 x 0.75 x ea x tca x (Fya + Fua) / 2,000 = ";
        strVar4 = new string[] { "tca", "Fya", "Fua", "ea" };
        varNum4 = new float[] { tca, Fya, Fua, ea };
        num4 = new int[] { 2, 0, 0, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 4);
        cm.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6)!f!@u@ . e@a@ . t@ca@. (F@ya@ + F@ua@)/2 = ", strX0,
                    cm.Format0(V4, 0), " kN, *Cl. 13.11* ");

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        // Computes tear-out for the bracing edge in the same form as V4, with t1, Fy and Fu in
        // place of the angle values.
        float V5 = 2 * 0.6f * 0.75f * ea * t1 * (Fy + Fu) / 2000;
        str4 = " 2 x 0.6 x 0.75 x ea x t1 x (Fy + Fu) / 2,000 = ";
        strVar4 = new string[] { "t1", "Fy", "Fu", "ea" };
        varNum4 = new float[] { t1, Fy, Fu, ea };
        num4 = new int[] { 1, 0, 0, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 4);
        cm.FormStr0(ref n3, str3, " V@rb5@ = ", " 2(0.6).!f!@u@. e@a@ . t@1@. (F@y@ + F@u@)/2 = ", strX0,
                    cm.Format0(V5, 0), " kN, *Cl. 13.11*");

        cm.FormStr0(ref n3, str3, "-");



        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
        // Computes gusset bearing with the gusset thickness tp and its strength Fup, using the
        // same 2.4 factor as the other bearing checks.
        float V6 = 2.4f * tp * d0 * Fup / 1000;
        str4 = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
        strVar4 = new string[] { "tp", "d0", "Fup" };
        varNum4 = new float[] { tp, d0, Fup };
        num4 = new int[] { 1, 1, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
        cm.FormStr0(ref n3, str3, " V@rb6@ = ", " 3!f!@br@. t@1@. d@0@. F@up@  = ", strX0,
                    cm.Format0(V6, 0), " kN, *Cl. 13.12.1.2* ");

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        // Computes gusset tear-out in the same form as V4, averaging Fyp and Fup.
        float V7 = 2 * 0.6f * 0.75f * ea * tp * (Fyp + Fup) / 2000;
        str4 = " 2 x 0.6 x 0.75 x ea x tp x (Fyp + Fup) / 2,000 = ";
        strVar4 = new string[] { "tp", "Fyp", "Fup", "ea" };
        varNum4 = new float[] { tp, Fyp, Fup, ea };
        num4 = new int[] { 1, 0, 0, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 4);
        cm.FormStr0(ref n3, str3, " V@rb7@ = ", " 2(0.6).!f!@u@. e@a@ . t@p@. (F@yp@ + F@up@)/2 = ", strX0,
                    cm.Format0(V7, 0), " kN, *Cl. 13.11*");
        cm.FormStr0(ref n3, str3, "-");
        // Scans for the minimum starting from V1. Strict less-than keeps the earlier value on a
        // tie, and the printed list shows all seven values.
        float V = V1;
        if (V2 < V) V = V2;
        if (V3 < V) V = V3;
        if (V4 < V) V = V4;
        if (V5 < V) V = V5;
        if (V6 < V) V = V6;
        if (V7 < V) V = V7;
        str4 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
        strVar4 = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7" };
        varNum4 = new float[] { V1, V2, V3, V4, V5, V6, V7 };
        num4 = new int[] { 0, 0, 0, 0, 0, 0, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 7);
        cm.FormStr0(ref n3, str3, " Shear resistance for one bolt:  V@rb@ = ", " Min. [V@rb1@,  V@rb2@,  V@rb3@, V@rb4@, V@rb5@, V@rb6@, V@rb7@] = ", strX0,
                    cm.Format0(V, 1), " kN");
        cm.FormStr0(ref n3, str3, "-");
        // Gives the ratio of demand to capacity. Example: 25 / 87.1 ≈ 0.29. If every resistance is
        // zero, float division yields Infinity or NaN and does not throw.
        float ValueR = strNormal0 / V;
        str4 = " Vfb / Vrb =";
        strVar4 = new string[] { "Vfb", "Vrb" };
        varNum4 = new float[] { strNormal0, V };
        num4 = new int[] { 1, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, " C@fb@ / V@rb@ = ", strX0, cm.Format0(ValueR, 2));
        // Res0 only grows here, so it keeps the worst ratio across every check that writes to it.
        if (ValueR > Res0) Res0 = ValueR;
        return;
    }

    /// <summary>
    /// Returns a Whitmore length in mm for the claw-angle path and prints the formula. strNormal0
    /// "X" starts from sca, and any other value starts from w1. bolt1 &gt; 0 selects the multi-bolt
    /// form.
    /// </summary>
    float CAWhitMore(int bolt1, string strNormal0, float w1, float pca, float gca, int nca, float dca, float sca, Vector3[] pti)
    {//caluculate Whitmore Length
        float B1_1;
        string str4;
        string[] strVar4;
        float[] varNum4;
        int[] num4;
        string strX0;

        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        // Only the exact string "X" selects the sca base. Every other value, including null, falls
        // to the w1 branches.
        if (strNormal0 == "X")
        {
            if (bolt1 > 0)
            {
                // Spreads the bolt group at 30° through tan(π/6) ≈ 0.5774. Example: sca=50,
                // dca=30, gca=60, nca=3, pca=75 gives 160 + 2·75·0.5774 ≈ 246.6 mm. nca = 1 drops
                // the spread term.
                B1_1 = sca + dca + 20 + gca + (nca - 1) * pca * Mathf.Tan(Mathf.PI / 6);
                str4 = " sca + dca + 20 + gca + (nca - 1) x pca x tan(30) =";
                strVar4 = new string[] { "nca", "pca", "sca", "dca", "gca" };
                varNum4 = new float[] { nca, pca, sca, dca, gca };
                num4 = new int[] { 0, 1, 1, 1, 1 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 5);
                cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca@ + d@ca@ + 20 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", strX0, cm.Format0(B1_1, 0), " mm");
            }
            else
            {
                // With bolt1 ≤ 0, this branch adds dca a second time in place of gca and takes a
                // single pca length for the spread.
                B1_1 = sca + dca + 20 + dca + pca * Mathf.Tan(Mathf.PI / 6);
                str4 = " sca + dca + 20 + dca + pca x tan(30) =";
                strVar4 = new string[] { "pca", "sca", "dca" };
                varNum4 = new float[] { pca, sca, dca };
                num4 = new int[] { 1, 1, 1 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
                cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca@ + d@ca@ + 20 + d@ca@ + L@ca@ .tan(30) = ", strX0, cm.Format0(B1_1, 0), " mm");
            }
        }
        else
        {
            if (bolt1 > 0)
            {
                B1_1 = w1 + dca + 20 + gca + (nca - 1) * pca * Mathf.Tan(Mathf.PI / 6);
                str4 = " w1 + dca + 20 + gca + (nca - 1) x pca x tan(30) =";
                strVar4 = new string[] { "nca", "pca", "w1", "dca", "gca" };
                varNum4 = new float[] { nca, pca, w1, dca, gca };
                num4 = new int[] { 0, 1, 1, 1, 1 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 5);
                cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@1@ + d@ca@ + 20 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", strX0, cm.Format0(B1_1, 0), " mm");
            }
            else
            {
                B1_1 = w1 + dca + 20 + dca + pca * Mathf.Tan(Mathf.PI / 6);
                str4 = " w1 + dca + 20 + dca + pca x tan(30) =";
                strVar4 = new string[] { "pca", "w1", "dca" };
                varNum4 = new float[] { pca, w1, dca };
                num4 = new int[] { 1, 1, 1 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
                cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@1@ + d@ca@ + 20 + d@ca@ + L@ca@ .tan(30) = ", strX0, cm.Format0(B1_1, 0), " mm");
            }
        }
        return B1_1;
    }

    /// <summary>
    /// Returns the gusset Whitmore length in mm after averaging it with the gusset width measured
    /// between pti[2] and pti[3]. pti must therefore hold at least four points.
    /// </summary>
    float WhitMore(int mid0, int bolt1, string strNormal0, float p0, float g0, int n0, Vector3[] pti, float w5)
    {//caluculate Whitmore Length
        float B1_1;
        string str4;
        string[] strVar4;
        float[] varNum4;
        int[] num4;
        string strX0;

        View vw = GameObject.Find("Main Camera").GetComponent<View>();
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        // mid0 must be present in vw.MemID. IndexOf returns -1 otherwise, and the indexing into
        // MSection that follows then fails.
        int ii = vw.MemID.IndexOf(mid0);

        if (bolt1 > 0)
        {
            // MSection stores section numbers starting at 1, hence the -1 when indexing SType. An
            // "L" section, or a "2L" section when strNormal0 is "X", leaves out g0.
            if (vw.SType[vw.MSection[ii] - 1] == "L" || (vw.SType[vw.MSection[ii] - 1] == "2L" && strNormal0 == "X"))
            {
                // Example: n0=3, p0=75 gives 2·2·75·0.5774 ≈ 173.2 mm. n0 = 1 yields zero.
                B1_1 = 2 * (n0 - 1) * p0 * Mathf.Tan(Mathf.PI / 6);
                str4 = " 2 x (n0 - 1) x p0 x tan(30) =";
                strVar4 = new string[] { "n0", "p0" };
                varNum4 = new float[] { n0, p0 };
                num4 = new int[] { 0, 0 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
                cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@0@ - 1) . p@0@ .tan(30) = ", strX0, cm.Format0(B1_1, 0), " mm");
            }
            else
            {
                // Uses the same spread as above plus the gauge g0. Example: 173.2 + 60 = 233.2 mm.
                B1_1 = 2 * (n0 - 1) * p0 * Mathf.Tan(Mathf.PI / 6) + g0;
                str4 = " 2 x (n0 - 1) x p0 x tan(30) + g0 =";
                strVar4 = new string[] { "n0", "p0", "g0" };
                varNum4 = new float[] { n0, p0, g0 };
                num4 = new int[] { 0, 0, 0 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
                cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@0@ - 1) . p@0@ .tan(30) + g@0@ = ", strX0, cm.Format0(B1_1, 0), " mm");
            }
        }
        else
        {
            cm.FormStr0(ref n3, str3, " overall width of bracing w@5@ = ", cm.Format0(w5, 0), " mm");
            // Without bolts, spreads a single length p0 at 30° on both sides of the bracing width
            // w5. The printed label calls this length LDw.
            B1_1 = 2 * p0 * Mathf.Tan(Mathf.PI / 6) + w5;
            str4 = " 2 x p0 x tan(30) + w5 =";
            strVar4 = new string[] { "n0", "p0", "w5" };
            varNum4 = new float[] { n0, p0, w5 };
            num4 = new int[] { 0, 0, 0 };
            strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
            cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 L@Dw@ .tan(30) + w@5@ = ", strX0, cm.Format0(B1_1, 0), " mm");
        }

        // Measures the gusset width as the straight distance between the third and fourth points
        // of pti.
        float B2 = Vector3.Distance(pti[2], pti[3]);
        cm.FormStr0(ref n3, str3, " minimum width of gusset plate d@23@ = ", cm.Format0(B2, 0), " mm");
        float B1_2 = B1_1;
        // The returned length is the mean of the spread length and the gusset width. Example:
        // 233.2 and 300 give 266.6 mm.
        B1_1 = B1_2 / 2 + B2 / 2;
        str4 = " bw1 /2 + d23 / 2 =";
        strVar4 = new string[] { "bw1", "d23" };
        varNum4 = new float[] { B1_2, B2 };
        num4 = new int[] { 0, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, "  Adjusted Whitmore length:  B@w@ = ", " B@w@ / 2 + d@23@ / 2 = ", strX0, cm.Format0(B1_1, 0), " mm");
        return B1_1;
    }

    /// <summary>
    /// Checks the fillet weld between the gusset and the bracing per unit length. It chooses the
    /// total weld length by section type, divides the force by it, and compares the result with the
    /// lowest of three resistances before updating Res0.
    /// </summary>
    public void WeldTension(int mid0, float d1, float b1, float w1, int cPlate1, float wc, string strNormal0, float x1, float y1, float Dw,
            float Xu, float LDw, float Pf, float tp, float Fyp, float Fup)
    {
        float Lu;
        float Fu1;
        float Fu2;
        string str4;
        string[] strVar4;
        float[] varNum4;
        int[] num4;
        string strX0;

        View vw = GameObject.Find("Main Camera").GetComponent<View>();
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        // Needs mid0 in vw.MemID for the same reason as in WhitMore.
        int ii = vw.MemID.IndexOf(mid0);

        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");
        // A "W" section welds both sides over LDw plus a cross weld: wc when cPlate1 > 0,
        // otherwise d1.
        if (vw.SType[vw.MSection[ii] - 1] == "W")
        {
            if (cPlate1 > 0)
            {
                // Example: LDw=150, wc=200 gives Lw = 500 mm.
                Lu = 2 * LDw + wc;
                str4 = " 2 x LDw + wc =";
                strVar4 = new string[] { "LDw", "wc" };
                varNum4 = new float[] { LDw, wc };
                num4 = new int[] { 0, 0 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
                cm.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + w@c@ = ", strX0, cm.Format0(Lu, 1), " mm");
            }
            else
            {
                Lu = 2 * LDw + d1;
                str4 = " 2 x LDw + d1 =";
                strVar4 = new string[] { "LDw", "d1" };
                varNum4 = new float[] { LDw, d1 };
                num4 = new int[] { 0, 0 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
                cm.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + d@1@ = ", strX0, cm.Format0(Lu, 1), " mm");
            }
        }
        else if (vw.SType[vw.MSection[ii] - 1] == "WT")
        {
            // A "WT" section uses two side welds of LDw plus the width b1.
            Lu = 2 * LDw + b1;
            str4 = " 2 x LDw + b1 =";
            strVar4 = new string[] { "LDw", "b1" };
            varNum4 = new float[] { LDw, b1 };
            num4 = new int[] { 0, 0 };
            strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
            cm.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + b@1@ = ", strX0, cm.Format0(Lu, 1), " mm");
        }
        else
        {
            float Lu0 = 0;
            if (vw.SType[vw.MSection[ii] - 1] == "2L")
            {
                // Sizes the tip weld so that LDw·y1 = Lw2·(d1 − y1). Example: LDw=150, y1=30,
                // d1=100 gives 150·30/70 ≈ 64.3 mm. y1 must stay below d1, since y1 = d1 divides
                // by zero.
                Lu0 = LDw * y1 / (d1 - y1);
                str4 = " LDw x y1 / (d1 - y1) =";
                strVar4 = new string[] { "LDw", "d1", "y1" };
                varNum4 = new float[] { LDw, d1, y1 };
                num4 = new int[] { 0, 0, 0 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
                cm.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . y@1@ / (d@1@ - y@1@) = ", strX0, cm.Format0(Lu0, 1), " mm");

                // The two angles double the pair. Example: 2·(150 + 64.3) ≈ 428.6 mm.
                Lu = 2 * (LDw + Lu0);
                str4 = " 2 x (LDw + LDw2) =";
                strVar4 = new string[] { "LDw2", "LDw" };
                varNum4 = new float[] { Lu0, LDw };
                num4 = new int[] { 0, 0 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
                cm.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " 2 (L@Dw@ + L@Dw2@) = ", strX0, cm.Format0(Lu, 1), " mm");
            }
            else
            {
                if (strNormal0 == "Y")
                {
                    // When strNormal0 is "Y", the ratio uses x1 and b1 in place of y1 and d1,
                    // keeping the same balance with x1 < b1.
                    Lu0 = LDw * x1 / (b1 - x1);
                    str4 = " LDw x x1 / (b1 - x1) =";
                    strVar4 = new string[] { "LDw", "b1", "x1" };
                    varNum4 = new float[] { LDw, b1, x1 };
                    num4 = new int[] { 0, 0, 0 };
                    strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
                    cm.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . x@1@ / (b@1@ - x@1@) = ", strX0, cm.Format0(Lu0, 1), " mm");
                }
                else
                {
                    Lu0 = LDw * y1 / (d1 - y1);
                    str4 = " LDw x y1 / (d1 - y1) =";
                    strVar4 = new string[] { "LDw", "d1", "y1" };
                    varNum4 = new float[] { LDw, d1, y1 };
                    num4 = new int[] { 0, 0, 0 };
                    strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
                    cm.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . y@1@ / (d@1@ - y@1@) = ", strX0, cm.Format0(Lu0, 1), " mm");
                }
                // Counts a single angle's weld pair once, with no doubling.
                Lu = LDw + Lu0;
                str4 = " LDw + LDw2 =";
                strVar4 = new string[] { "LDw2", "LDw" };
                varNum4 = new float[] { Lu0, LDw };
                num4 = new int[] { 0, 0 };
                strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
                cm.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dw2@ + L@Dw@ = ", strX0, cm.Format0(Lu, 1), " mm");
            }
        }
        // Converts the force to N and spreads it over the weld length. Example: |Pf|=500, Lw=428.6
        // gives ≈ 1166.6 N/mm.
        Fu1 = Mathf.Abs(Pf) * 1000 / Lu;
        str4 = " |Pf| x 1000 / Lw =";
        strVar4 = new string[] { "Lw", "Pf" };
        varNum4 = new float[] { Lu, Pf };
        num4 = new int[] { 0, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f@ / L@w@ = ", strX0, cm.Format0(Fu1, 1), " N/mm");


        // 0.67·0.67 = 0.4489. Example: Dw=8, Fup=450 gives ≈ 1616.0 N/mm.
        Fu2 = 0.67f * 0.67f * Dw * Fup;
        str4 = " 0.67 x 0.67 x Dw x Fup =";
        strVar4 = new string[] { "Dw", "Fup" };
        varNum4 = new float[] { Dw, Fup };
        num4 = new int[] { 0, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. D@w@. F@up@ = ", strX0, cm.Format0(Fu2, 1), " N/mm, *Cl. 13.13.2.2* ");

        // Uses the 0.707·Dw throat. Example: Dw=8, Xu=490 gives 0.4489·0.707·8·490 ≈ 1244.1 N/mm.
        float Fu3 = 0.67f * 0.67f * 0.707f * Dw * Xu;
        str4 = " 0.67 x 0.67 x (0.707 x Dw) x Xu =";
        strVar4 = new string[] { "Dw", "Xu" };
        varNum4 = new float[] { Dw, Xu };
        num4 = new int[] { 0, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 D@w@).X@u@ = ", strX0, cm.Format0(Fu3, 1), " N/mm, *Cl. 13.13.2.2* ");
        // Shear rupture of the gusset per mm of weld, using the mean of Fyp and Fup. Example:
        // tp=12, Fyp=350, Fup=450 gives 0.45·12·400 = 2160 N/mm.
        float Fu4 = 0.75f * 0.6f * tp * (Fyp + Fup) / 2;
        str4 = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 =";
        strVar4 = new string[] { "tp", "Fup", "Fyp" };
        varNum4 = new float[] { tp, Fup, Fyp };
        num4 = new int[] { 0, 0, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
        cm.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ", strX0, cm.Format0(Fu4, 1), " N/mm, *Cl. 13.11* ");

        // Takes the minimum, keeping the earlier value on a tie. With the example values the
        // result is 1244.1 N/mm.
        float Fu = Fu2;
        if (Fu3 < Fu) Fu = Fu3;
        if (Fu4 < Fu) Fu = Fu4;
        str4 = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        strVar4 = new string[] { "Vr1", "Vr2", "Vr3" };
        varNum4 = new float[] { Fu2, Fu3, Fu4 };
        num4 = new int[] { 1, 1, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
        cm.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", strX0, cm.Format0(Fu, 2), " N/mm");

        // Example: 1166.6 / 1244.1 ≈ 0.94. A zero resistance gives Infinity or NaN rather than an
        // exception.
        float ValueR = Fu1 / Fu;
        str4 = " Vf / Vr =";
        strVar4 = new string[] { "Vf", "Vr" };
        varNum4 = new float[] { Fu1, Fu };
        num4 = new int[] { 1, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", strX0, cm.Format0(ValueR, 2));
        // Raises Res0 only when this ratio is larger than its current value.
        if (ValueR > Res0) Res0 = ValueR;
        return;
    }

    /// <summary>
    /// Weld check for one side of the joint using two welds of length LDw. The resistances are
    /// doubled for two weld faces and include a fourth value for rupture of the bracing wall of
    /// thickness t1.
    /// </summary>
    public void WeldTensionHSS(int mid0, float t1, float w0, float Xu, float LDw, float Pf,
            float tp, float Fyp, float Fup, float Fy, float Fu)
    {
        float Lu;
        float Fu1;
        float Fu2;
        View vw = GameObject.Find("Main Camera").GetComponent<View>();
        string str4;
        string[] strVar4;
        float[] varNum4;
        int[] num4;
        string strX0;

        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        int ii = vw.MemID.IndexOf(mid0);

        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");
        // Example: LDw=150 gives Lw = 300 mm for one side.
        Lu = 2 * LDw;
        str4 = " 2 x LDw =";
        strVar4 = new string[] { "LDw" };
        varNum4 = new float[] { LDw };
        num4 = new int[] { 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 1);
        cm.FormStr0(ref n3, str3, "  Effective weld length at one side:  L@w@ = ", " 2L@Dw@ = ", strX0, cm.Format0(Lu, 1), " mm");
        // Divides the whole |Pf| by the one-side length Lw. Example: 500 kN over 300 mm ≈ 1666.7
        // N/mm.
        Fu1 = Mathf.Abs(Pf) * 1000 / Lu;
        str4 = " |Pf| x 1000 / Lw =";
        strVar4 = new string[] { "Lw", "Pf" };
        varNum4 = new float[] { Lu, Pf };
        num4 = new int[] { 0, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, " loading on welding at one side:   V@f@ = ", " P@f@ / L@w@ = ", strX0, cm.Format0(Fu1, 1), " N/mm");

        // The factor 2 counts two weld faces of leg w0. Example: w0=8, Fup=450 gives
        // 2·0.4489·8·450 ≈ 3232.1 N/mm.
        Fu2 = 2 * 0.67f * 0.67f * w0 * Fup;
        str4 = " 2 x 0.67 x 0.67 x w0 x Fup =";
        strVar4 = new string[] { "w0", "Fup" };
        varNum4 = new float[] { w0, Fup };
        num4 = new int[] { 0, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 2 (0.67) !f!@w@. w@0@. F@up@ = ", strX0, cm.Format0(Fu2, 1), " N/mm, *Cl. 13.13.2.2* ");

        // Doubles the throat-based weld metal resistance in the same way as V@r1@.
        float Fu3 = 2 * 0.67f * 0.67f * 0.707f * w0 * Xu;
        str4 = " 2 x 0.67 x 0.67 x (0.707 x w0) x Xu =";
        strVar4 = new string[] { "w0", "Xu" };
        varNum4 = new float[] { w0, Xu };
        num4 = new int[] { 0, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 2 (0.67) !f!@w@ .(0.707 w@0@).X@u@ = ", strX0, cm.Format0(Fu3, 1), " N/mm, *Cl. 13.13.2.2* ");
        float Fu4 = 0.75f * 0.6f * tp * (Fyp + Fup) / 2;
        str4 = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 =";
        strVar4 = new string[] { "tp", "Fup", "Fyp" };
        varNum4 = new float[] { tp, Fup, Fyp };
        num4 = new int[] { 0, 0, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
        cm.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ", strX0, cm.Format0(Fu4, 1), " N/mm, *Cl. 13.11* ");

        // Bracing wall rupture with two planes of thickness t1, using the mean of Fy and Fu.
        // Example: t1=8, Fy=350, Fu=450 gives 2·0.45·8·400 = 2880 N/mm.
        float Fu5 = 2 * 0.75f * 0.6f * t1 * (Fy + Fu) / 2;
        str4 = " 2 x 0.75 x 0.6 x t1 x (Fy + Fu) / 2 =";
        strVar4 = new string[] { "t1", "Fu", "Fy" };
        varNum4 = new float[] { t1, Fu, Fy };
        num4 = new int[] { 0, 0, 0 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 3);
        cm.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r4@ = ", " 2 !f!@u@ (0.6). t@1@. (F@y@ + F@u@)/ 2 = ", strX0, cm.Format0(Fu5, 1), " N/mm, *Cl. 13.11* ");

        // Takes the minimum of the four resistances, keeping the earlier value on a tie.
        float FuMin = Fu2;
        if (Fu3 < FuMin) FuMin = Fu3;
        if (Fu4 < FuMin) FuMin = Fu4;
        if (Fu5 < FuMin) FuMin = Fu5;

        str4 = " Min. [ Vr1,  Vr2,  Vr3, Vr4 ] = ";
        strVar4 = new string[] { "Vr1", "Vr2", "Vr3", "Vr4" };
        varNum4 = new float[] { Fu2, Fu3, Fu4, Fu5 };
        num4 = new int[] { 1, 1, 1, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 4);
        cm.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@, V@r4@] = ", strX0, cm.Format0(FuMin, 2), " N/mm");
        // Compares the one-side demand with the governing resistance, then raises Res0 if this
        // ratio is larger.
        float ValueR = Fu1 / FuMin;
        str4 = " Vf / Vr =";
        strVar4 = new string[] { "Vf", "Vr" };
        varNum4 = new float[] { Fu1, FuMin };
        num4 = new int[] { 1, 1 };
        strX0 = cm.StrFormu(str4, strVar4, varNum4, num4, 2);
        cm.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", strX0, cm.Format0(ValueR, 2));
        if (ValueR > Res0) Res0 = ValueR;
        return;
    }
}
