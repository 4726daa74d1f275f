/*
 * Writes one part of a brace-to-gusset connection design report, one calculation step per report
 * line. Every step follows the same pattern: compute a value, build a plain-text formula naming
 * its inputs, have cs.StrFormu substitute the numbers, then pass a marked-up label, that
 * substituted text and the formatted result to cs.FormStr0, which appends to the shared str3
 * buffer and counter n3. CAFlangeBolt, WeldTension, WeldTensionHSS and Section33 compare a demand
 * against the smallest of several resistances or an allowed stress. Each then raises the shared
 * Res0 to its ratio when the ratio is larger, so Res0 ends up holding the highest ratio across all
 * calls. CAWhitMore and WhitMore only print and return a Whitmore width in mm for the caller to
 * use. Each method looks up its helper components on the object named "Main Camera", so that
 * object must carry Commons and, where used, View.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class WrapPL : MonoBehaviour
{
    /// <summary>
    /// 连接处角钢、垫板螺栓的验算
    /// </summary>
    private void CAFlangeBolt(float tca, float ea, float t1, int nca, float d0, float tp, float Fyp, float Fup, float b1,
        float A0, float Fy, float Fu, float Fya, float Fua, float Fub, float Pf)
    {

        // Vfb is the shear demand on one bolt. Vrb1 to Vrb7 are the seven per-bolt resistances,
        // and the smallest of them governs. All are printed in kN.
        float Vfb, Vrb1, Vrb2, Vrb3, Vrb4, Vrb5, Vrb6, Vrb7;
        // Commons is fetched again on every call. n3 is passed by ref, so FormStr0 can update the
        // shared counter as lines are added to str3.
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Check Bolts between Claw Angles and Bracing Flanges#");

        // The share b1·t1/A0 of |Pf| is spread over nca bolts and then halved. Example: Pf = -200,
        // b1 = 100, t1 = 10, A0 = 2000, nca = 2 gives 200·100·10/2000/2/2 = 25 kN. With nca or A0
        // equal to zero, the float division gives infinity rather than an exception.
        Vfb = Mathf.Abs(Pf) * b1 * t1 / A0 / nca / 2;
        string strF = " |Pf| x b1 x t1 / (2 x A0 x nca) = ";
        // strVar, dpara and xpara are parallel arrays, and the last argument to StrFormu is their
        // shared length. Adding a variable to a formula means extending all three arrays and the
        // count together.
        string[] strVar = new string[5] { "Pf", "nca", "A0", "b1", "t1" };
        float[] dpara = new float[5] { Pf, nca, A0, b1, t1 };
        int[] xpara = new int[5] { 1, 0, 1, 1, 1 };
        string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 5);
        cs.FormStr0(ref n3, str3, " V@fb@ = ", " P@f@. b@1@. t@1@ / (2 A@0@. n@ca@) = ", strF0r,
            cs.Format0(Vfb, 1), " kN");
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        // The factor 0.336 is 0.6·0.8·0.7, as spelled out in the printed formula, applied to the
        // bolt area π·d0²/4. Example: Fub = 825, d0 = 20 gives 0.336·825·1256.6/1000/4 ≈ 87.1 kN.
        Vrb1 = 0.336f * Fub * Mathf.PI * d0 * d0 / 1000 / 4;
        strF = " 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
        strVar = new string[2] { "Fub", "d0" };
        dpara = new float[2] { Fub, d0 };
        xpara = new int[2] { 0, 1 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
        cs.FormStr0(ref n3, str3, " V@rb1@ = ", " 0.6 !f!@b@ (1)(0.7) F@ub@.!p!.d@0@^2^ / 4 = ", strF0r,
            cs.Format0(Vrb1, 0), " kN, *Cl. 13.12.1.2* ");

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        // The factor 2.4 is 3·0.8. Example: tca = 10, d0 = 20, Fua = 450 gives 2.4·10·20·450/1000
        // = 216 kN.
        Vrb2 = 2.4f * tca * d0 * Fua / 1000;
        strF = " 3 x 0.8 x tca x d0 x Fua /1,000 = ";
        strVar = new string[3] { "tca", "d0", "Fua" };
        dpara = new float[3] { tca, d0, Fua };
        xpara = new int[3] { 2, 1, 0 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 3);
        cs.FormStr0(ref n3, str3, " V@rb2@ = ", " 3 !f!@br@. t@ca@. d@0@. F@ua@  = ", strF0r,
            cs.Format0(Vrb2, 0), " kN, *Cl. 13.12.1.2* ");

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        // This is the same bearing formula as the angle check, using the bracing thickness t1 and
        // the bracing ultimate strength Fu instead.
        Vrb3 = 2.4f * t1 * d0 * Fu / 1000;
        strF = " 3 x 0.8 x t1 x d0 x Fu /1,000 = ";
        strVar = new string[3] { "t1", "d0", "Fu" };
        dpara = new float[3] { t1, d0, Fu };
        xpara = new int[3] { 1, 1, 0 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 3);
        cs.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. t@1@. d@0@. F@u@  = ", strF0r,
            cs.Format0(Vrb3, 0), " kN, *Cl. 13.12.1.2* ");

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        // 2·0.6·0.75 gives 0.9, applied to the mean of yield and ultimate strength. Example: ea =
        // 40, tca = 10, Fya = 350, Fua = 450 gives 0.9·40·10·400/1000 = 144 kN.
        Vrb4 = 2 * 0.6f * 0.75f * ea * tca * (Fya + Fua) / 2 / 1000;
        strF = " 2 x 0.6 x 0.75 x ea x tca x (Fya + Fua) / 2,000 = ";
        strVar = new string[4] { "tca", "Fya", "Fua", "ea" };
        dpara = new float[4] { tca, Fya, Fua, ea };
        xpara = new int[4] { 2, 0, 0, 1 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 4);
        cs.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6)!f!@u@ . e@a@ . t@ca@. (F@ya@ + F@ua@)/2 = ", strF0r,
            cs.Format0(Vrb4, 0), " kN, *Cl. 13.11* ");

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        // This mirrors Vrb4 for the bracing edge, using t1, Fy and Fu in place of the angle
        // values.
        Vrb5 = 2 * 0.6f * 0.75f * ea * t1 * (Fy + Fu) / 2 / 1000;
        strF = " 2 x 0.6 x 0.75 x ea x t1 x (Fy + Fu) / 2,000 = ";
        strVar = new string[4] { "t1", "Fy", "Fu", "ea" };
        dpara = new float[4] { t1, Fy, Fu, ea };
        xpara = new int[4] { 1, 0, 0, 1 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 4);
        cs.FormStr0(ref n3, str3, " V@rb5@ = ", " 2(0.6).!f!@u@. e@a@ . t@1@. (F@y@ + F@u@)/2 = ", strF0r,
            cs.Format0(Vrb5, 0), " kN, *Cl. 13.11*");

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
        // The bearing formula again, this time with the gusset thickness tp and its ultimate
        // strength Fup.
        Vrb6 = 2.4f * tp * d0 * Fup / 1000;
        strF = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
        strVar = new string[3] { "tp", "d0", "Fup" };
        dpara = new float[3] { tp, d0, Fup };
        xpara = new int[3] { 1, 1, 0 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 3);
        cs.FormStr0(ref n3, str3, " V@rb6@ = ", " 3!f!@br@. t@1@. d@0@. F@up@  = ", strF0r,
            cs.Format0(Vrb6, 0), " kN, *Cl. 13.12.1.2* ");


        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        // The tear-out formula again, this time for the gusset plate with tp, Fyp and Fup.
        Vrb7 = 2 * 0.6f * 0.75f * ea * tp * (Fyp + Fup) / 2 / 1000;
        strF = " 2 x 0.6 x 0.75 x ea x tp x (Fyp + Fup) / 2,000 = ";
        strVar = new string[4] { "tp", "Fyp", "Fup", "ea" };
        dpara = new float[4] { tp, Fyp, Fup, ea };
        xpara = new int[4] { 1, 0, 0, 1 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 4);
        cs.FormStr0(ref n3, str3, " V@rb7@ = ", " 2(0.6).!f!@u@. e@a@ . t@p@. (F@yp@ + F@up@)/2 = ", strF0r,
            cs.Format0(Vrb7, 0), " kN, *Cl. 13.11*");
        cs.FormStr0(ref n3, str3, "-");

        // Rmin starts at Vrb1 and is replaced only by a strictly smaller value, so on a tie the
        // earlier resistance is kept. A NaN later in the list never wins, because the comparison
        // is false.
        float Rmin = Vrb1;
        if (Vrb2 < Rmin) { Rmin = Vrb2; }
        if (Vrb3 < Rmin) { Rmin = Vrb3; }
        if (Vrb4 < Rmin) { Rmin = Vrb4; }
        if (Vrb5 < Rmin) { Rmin = Vrb5; }
        if (Vrb6 < Rmin) { Rmin = Vrb6; }
        if (Vrb7 < Rmin) { Rmin = Vrb7; }
        strF = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
        strVar = new string[7] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7" };
        dpara = new float[7] { Vrb1, Vrb2, Vrb3, Vrb4, Vrb5, Vrb6, Vrb7 };
        // xpara here is a fresh int array, so every entry is zero.
        xpara = new int[7];
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 7);
        cs.FormStr0(ref n3, str3, " Shear resistance for one bolt:  V@rb@ = ",
            " Min. [V@rb1@,  V@rb2@,  V@rb3@, V@rb4@, V@rb5@, V@rb6@, V@rb7@] = ", strF0r,
            cs.Format0(Rmin, 1), " kN");
        cs.FormStr0(ref n3, str3, "-");

        // A ratio above 1 means the per-bolt demand exceeds the weakest resistance. If Rmin is
        // zero, the ratio becomes infinity.
        float ratio = Vfb / Rmin;
        strF = " Vfb / Vrb ="; strVar = new string[2] { "Vfb", "Vrb" }; dpara = new float[2] { Vfb, Rmin }; xpara = new int[2] { 1, 1 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
        cs.FormStr0(ref n3, str3, " C@fb@ / V@rb@ = ", strF0r,
            cs.Format0(ratio, 2));
        // Res0 only ever grows here. It is shared with the other checks, so it keeps the worst
        // ratio seen until code elsewhere resets it.
        if (ratio > Res0) { Res0 = ratio; }

    }

    /// <summary>
    /// Returns a Whitmore width in mm for the claw-angle connection. Four branches are chosen by
    /// whether strNormal0 equals "X" and whether bolt1 is positive. Any value other than "X" takes
    /// the w1 branches.
    /// </summary>
    private float CAWhitMore(int bolt1, string strNormal0, float w1, float pca, float gca, int nca, float dca, float sca,
        Vector3[] pti)
    {
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

        float Bw;
        if (strNormal0 == "X")
        {
            if (bolt1 > 0)
            {
                // The bolt group spreads at 30° over (nca − 1) pitches on top of the fixed widths.
                // Example: sca = 30, dca = 40, gca = 60, nca = 3, pca = 75 gives 30 + 40 + 20 + 60
                // + 2·75·0.577 ≈ 236.6 mm.
                Bw = sca + dca + 20 + gca + (nca - 1) * pca * Mathf.Tan(30 * Mathf.PI / 180);
                string strF = " sca + dca + 20 + gca + (nca - 1) x pca x tan(30) =";
                string[] strVar = new string[5] { "nca", "pca", "sca", "dca", "gca" };
                float[] dpara = new float[5] { nca, pca, sca, dca, gca };
                int[] xpara = new int[5] { 0, 1, 1, 1, 1 };
                string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 5);
                cs.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca@ + d@ca@ + 20 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", strF0r,
                    cs.Format0(Bw, 0), " mm");
            }
            else
            {
                // When bolt1 ≤ 0, there is no nca term: dca is counted twice, and a single pca is
                // spread at tan 30°. Example: sca = 30, dca = 40, pca = 100 gives 30 + 40 + 20 +
                // 40 + 57.7 ≈ 187.7 mm.
                Bw = sca + dca + 20 + dca + pca * Mathf.Tan(30 * Mathf.PI / 180);
                string strF = " sca + dca + 20 + dca + pca x tan(30) =";
                string[] strVar = new string[4] { "pca", "sca", "dca", "gca" };
                float[] dpara = new float[4] { pca, sca, dca, gca };
                int[] xpara = new int[4] { 1, 1, 1, 1 };
                string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 4);
                cs.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca@ + d@ca@ + 20 + d@ca@ + L@ca@ .tan(30) = ", strF0r,
                    cs.Format0(Bw, 0), " mm");
            }

        }
        else
        {
            if (bolt1 > 0)
            {
                // This is the same as the bolted "X" case, but starts from w1 instead of sca.
                Bw = w1 + dca + 20 + gca + (nca - 1) * pca * Mathf.Tan(30 * Mathf.PI / 180);
                string strF = " w1 + dca + 20 + gca + (nca - 1) x pca x tan(30) =";
                string[] strVar = new string[5] { "nca", "pca", "w1", "dca", "gca" };
                float[] dpara = new float[5] { nca, pca, w1, dca, gca };
                int[] xpara = new int[5] { 0, 1, 1, 1, 1 };
                string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 5);
                cs.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@1@ + d@ca@ + 20 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", strF0r,
                    cs.Format0(Bw, 0), " mm");
            }
            else
            {
                // This is the same as the unbolted "X" case, but starts from w1 instead of sca.
                Bw = w1 + dca + 20 + dca + pca * Mathf.Tan(30 * Mathf.PI / 180);
                string strF = " w1 + dca + 20 + dca + pca x tan(30) =";
                string[] strVar = new string[4] { "pca", "w1", "dca", "gca" };
                float[] dpara = new float[4] { pca, w1, dca, gca };
                int[] xpara = new int[4] { 1, 1, 1, 1 };
                string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 4);
                cs.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@1@ + d@ca@ + 20 + d@ca@ + L@ca@ .tan(30) = ", strF0r,
                    cs.Format0(Bw, 0), " mm");
            }

        }

        // Bw has been assigned on every branch, so the value returned matches the one just
        // printed.
        return Bw;
    }

    /// <summary>
    /// Whitmore section on bracing
    /// </summary>
    private float WhitMore(int mid0, int bolt0, string strNormal1, float p0, float g0, int n0, float w5)
    {
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();
        // View supplies the member table: MemID, MSection and SType.
        View vw = GameObject.Find("Main Camera").GetComponent<View>();

        float Bw;
        // mo is the position of mid0 in MemID. MSection[mo] − 1 turns the stored section number
        // into an index into SType, so section numbers are treated as starting at 1.
        int mo = vw.MemID.IndexOf(mid0);

        if (bolt0 > 0)
        {
            // && binds tighter than ||, so this test is true for any "L" section, or for "2L" when
            // strNormal1 is "X".
            if (vw.SType[vw.MSection[mo] - 1] == "L" || vw.SType[vw.MSection[mo] - 1] == "2L" && strNormal1 == "X")
            {
                // Both edges of the bolt line spread at 30° over (n0 − 1) pitches. Example: n0 =
                // 3, p0 = 75 gives 2·2·75·0.577 ≈ 173.2 mm.
                Bw = 2 * (n0 - 1) * p0 * Mathf.Tan(30 * Mathf.PI / 180);
                string strF = " 2 x (n0 - 1) x p0 x tan(30) =";
                string[] strVar = new string[2] { "n0", "p0" };
                float[] dpara = new float[2] { n0, p0 };
                int[] xpara = new int[2];
                string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
                cs.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@0@ - 1) . p@0@ .tan(30) = ", strF0r,
                    cs.Format0(Bw, 0), " mm");
            }
            else
            {
                // The gauge g0 is added to the spread. With the same inputs and g0 = 60, this
                // gives ≈ 233.2 mm. With n0 = 1, only g0 remains.
                Bw = 2 * (n0 - 1) * p0 * Mathf.Tan(30 * Mathf.PI / 180) + g0;
                string strF = " 2 x (n0 - 1) x p0 x tan(30) + g0 =";
                string[] strVar = new string[3] { "n0", "p0", "g0" };
                float[] dpara = new float[3] { n0, p0, g0 };
                int[] xpara = new int[3];
                string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 3);
                cs.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@0@ - 1) . p@0@ .tan(30) + g@0@ = ", strF0r,
                       cs.Format0(Bw, 0), " mm");
            }
        }
        else
        {
            // When bolt0 ≤ 0, the width starts from the overall bracing width w5. In this formula,
            // p0 acts as the weld length printed as L@Dw@.
            cs.FormStr0(ref n3, str3, " overall width of bracing w@5@ = ", cs.Format0(w5, 0), " mm");
            // Example: p0 = 200, w5 = 100 gives 2·200·0.577 + 100 ≈ 331 mm.
            Bw = 2 * p0 * Mathf.Tan(30 * Mathf.PI / 180) + w5;
            string strF = " 2 x p0 x tan(30) + w5 =";
            string[] strVar = new string[3] { "n0", "p0", "w5" };
            float[] dpara = new float[3] { n0, p0, w5 };
            int[] xpara = new int[3];
            string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 3);
            cs.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 L@Dw@ .tan(30) + w@5@ = ", strF0r,
                   cs.Format0(Bw, 0), " mm");
        }

        return Bw;
    }

    /// <summary>
    /// 支撑与柔性焊接连接时，焊缝验算, assume balanced at Xc, Yc
    /// assuming that bracing member in truss is O, I, or C form, Pf=-Pf, shear direction +X
    /// </summary>
    public void WeldTension(int mid0, float d1, float b1,//bracing steels
        float w1, int cPlate1, float wc,//gusset plates
        string strNormal0, float x1, float y1, float w0, float Xu, float LDw, float Pf, float tp, float Fyp, float Fup)
    {
        View vw = GameObject.Find("Main Camera").GetComponent<View>();
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();
        // mo picks the member's section type below, in the same way as in WhitMore.
        int mo = vw.MemID.IndexOf(mid0);


        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");
        // Lw starts at zero, and every branch of the section-type test below assigns it before it
        // is used as a divisor.
        float Lw = 0, Vf;
        // The branch is chosen by the section-type string: "W", "WT" and "2L" each have their own
        // rule, and any other type falls into the last branch.
        if (vw.SType[vw.MSection[mo] - 1] == "W")
        {
            if (cPlate1 > 0)
            {
                // A positive cPlate1 makes the plate width wc the transverse weld instead of the
                // section depth d1.
                Lw = 2 * LDw + wc; //ignoring inclined line
                string strF = " 2 x LDw + wc =";
                string[] strVar = new string[2] { "LDw", "wc" };
                float[] dpara = new float[2] { LDw, wc };
                int[] xpara = new int[2];
                string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
                cs.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + w@c@ = ", strF0r,
                    cs.Format0(Lw, 1), " mm");
            }
            else
            {
                // Example: LDw = 200, d1 = 300 gives Lw = 700 mm.
                Lw = 2 * LDw + d1;
                string strF = " 2 x LDw + d1 =";
                string[] strVar = new string[2] { "LDw", "d1" };
                float[] dpara = new float[2] { LDw, d1 };
                int[] xpara = new int[2];
                string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
                cs.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + d@1@ = ", strF0r,
                    cs.Format0(Lw, 1), " mm");
            }
        }
        else if (vw.SType[vw.MSection[mo] - 1] == "WT")
        {
            // Example: LDw = 200, b1 = 150 gives Lw = 550 mm.
            Lw = 2 * LDw + b1;
            string strF = " 2 x LDw + b1 =";
            string[] strVar = new string[2] { "LDw", "b1" };
            float[] dpara = new float[2] { LDw, b1 };
            int[] xpara = new int[2];
            string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
            cs.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2 L@Dw@ + b@1@ = ", strF0r,
                cs.Format0(Lw, 1), " mm");
        }
        else
        {
            float LDw2 = 0;

            if (vw.SType[vw.MSection[mo] - 1] == "2L")
            {
                if (strNormal0 == "X")
                {
                    // The tip weld is sized in proportion to the distances either side of y1.
                    // Example: LDw = 200, y1 = 30, d1 = 100 gives 200·30/70 ≈ 85.7 mm. If y1
                    // equals d1, the division gives infinity.
                    LDw2 = LDw * y1 / (d1 - y1);
                    string strF = " LDw x y1 / (d1 - y1) =";
                    string[] strVar = new string[3] { "LDw", "d1", "y1" };
                    float[] dpara = new float[3] { LDw, d1, y1 };
                    int[] xpara = new int[3] { 0, 0, 0 };
                    string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 3);
                    cs.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . y@1@ / (d@1@ - y@1@) = ", strF0r,
                        cs.Format0(LDw2, 1), " mm");
                    // The total is doubled for the two angles. With the values above, 2·(200 +
                    // 85.7) ≈ 571.4 mm.
                    Lw = 2f * (LDw + LDw2);
                    strF = " 2 x (LDw + LDw2) =";
                    strVar = new string[2] { "LDw2", "LDw" };
                    dpara = new float[2] { LDw2, LDw };
                    xpara = new int[2];
                    strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
                    cs.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " 2 (L@Dw@ + L@Dw2@) = ", strF0r,
                        cs.Format0(Lw, 1), " mm");
                }
                else
                {
                    // For any strNormal0 other than "X", both angles contribute LDw plus the leg
                    // b1.
                    Lw = 2f * LDw + 2 * b1;//suppposed back to back equal angle, 
                    string strF = " 2 x LDw + 2 x b1 =";
                    string[] strVar = new string[2] { "LDw", "b1" };
                    float[] dpara = new float[2] { LDw, b1 };
                    int[] xpara = new int[2];
                    string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
                    cs.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + 2b@1@ = ", strF0r,
                        cs.Format0(Lw, 1), " mm");
                }
            }
            else
            {//here not considering ###__###__####__ inclined lines!!!
                // "Y" measures the split with x1 across b1. Any other value uses y1 across d1.
                if (strNormal0 == "Y")
                {
                    LDw2 = LDw * x1 / (b1 - x1);
                    string strF = " LDw x x1 / (b1 - x1) =";
                    string[] strVar = new string[3] { "LDw", "b1", "x1" };
                    float[] dpara = new float[3] { LDw, b1, x1 };
                    int[] xpara = new int[3] { 0, 0, 0 };
                    string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 3);
                    cs.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . x@1@ / (b@1@ - x@1@) = ", strF0r,
                        cs.Format0(LDw2, 1), " mm");
                }
                else
                {
                    LDw2 = LDw * y1 / (d1 - y1);
                    string strF = " LDw x y1 / (d1 - y1) =";
                    string[] strVar = new string[3] { "LDw", "d1", "y1" };
                    float[] dpara = new float[3] { LDw, d1, y1 };
                    int[] xpara = new int[3] { 0, 0, 0 };
                    string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 3);
                    cs.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . y@1@ / (d@1@ - y@1@) = ", strF0r,
                        cs.Format0(LDw2, 1), " mm");
                }


                // Here the total is not doubled: one heel weld plus one tip weld. With LDw = 200
                // and LDw2 = 85.7, that is about 285.7 mm.
                Lw = LDw + LDw2;
                string strF2 = " LDw + LDw2 =";
                string[] strVar2 = new string[2] { "LDw2", "LDw" };
                float[] dpara2 = new float[2] { LDw2, LDw };
                int[] xpara2 = new int[2] { 0, 0 };
                string strF0r2 = cs.StrFormu(strF2, strVar2, dpara2, xpara2, 2);
                cs.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dw2@ + L@Dw@ = ", strF0r2,
                    cs.Format0(Lw, 1), " mm");
            }
        }

        // Pf in kN times 1000 gives N, so Vf is in N/mm. Example: Pf = -300, Lw = 571.4 gives ≈
        // 525 N/mm. An Lw of zero yields infinity.
        Vf = Mathf.Abs(Pf) * 1000 / Lw;
        string strF1 = " |Pf| x 1000 / Lw =";
        string[] strVar1 = new string[2] { "Lw", "Pf" };
        float[] dpara1 = new float[2] { Lw, Pf };
        int[] xpara1 = new int[2] { 0, 1 };
        string strF0r1 = cs.StrFormu(strF1, strVar1, dpara1, xpara1, 2);
        cs.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f@ / L@w@ = ", strF0r1,
            cs.Format0(Vf, 1), " N/mm");

        float Rw1, Rw2, Rw3;
        // 0.4489 is 0.67·0.67, as printed. Example: w0 = 8, Fup = 450 gives ≈ 1616 N/mm.
        Rw1 = 0.4489f * w0 * Fup;
        string strF3 = " 0.67 x 0.67 x w0 x Fup =";
        string[] strVar3 = new string[2] { "w0", "Fup" };
        float[] dpara3 = new float[2] { w0, Fup };
        int[] xpara3 = new int[2];
        string strF0r3 = cs.StrFormu(strF3, strVar3, dpara3, xpara3, 2);
        cs.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. w@0@. F@up@ = ", strF0r3,
            cs.Format0(Rw1, 1), " N/mm, *Cl. 13.13.2.2* ");

        // 0.707·w0 is the throat of the weld. Example: w0 = 8, Xu = 490 gives
        // 0.67·0.67·0.707·8·490 ≈ 1244 N/mm.
        Rw2 = 0.67f * 0.67f * 0.707f * w0 * Xu;
        strF3 = " 0.67 x 0.67 x (0.707 x w0) x Xu =";
        strVar3 = new string[2] { "w0", "Xu" };
        dpara3 = new float[2] { w0, Xu };
        xpara3 = new int[2];
        strF0r3 = cs.StrFormu(strF3, strVar3, dpara3, xpara3, 2);
        cs.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 w@0@).X@u@ = ", strF0r3,
            cs.Format0(Rw2, 1), " N/mm, *Cl. 13.13.2.2* ");

        // Example: tp = 10, Fyp = 350, Fup = 450 gives 0.45·10·400 = 1800 N/mm.
        Rw3 = 0.75f * 0.6f * tp * (Fyp + Fup) / 2;
        strF3 = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 =";
        strVar3 = new string[3] { "tp", "Fup", "Fyp" };
        dpara3 = new float[3] { tp, Fup, Fyp };
        xpara3 = new int[3] { 0, 0, 0 };
        strF0r3 = cs.StrFormu(strF3, strVar3, dpara3, xpara3, 3);
        cs.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ", strF0r3,
            cs.Format0(Rw3, 1), " N/mm, *Cl. 13.11* ");

        // The smallest of the three governs. With the examples above, Rw ≈ 1244 and the ratio is
        // 525/1244 ≈ 0.42.
        float Rw = Rw1;
        if (Rw2 < Rw) { Rw = Rw2; }
        if (Rw3 < Rw) { Rw = Rw3; }
        strF3 = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        strVar3 = new string[3] { "Vr1", "Vr2", "Vr3" };
        dpara3 = new float[3] { Rw1, Rw2, Rw3 };
        xpara3 = new int[3] { 1, 1, 1 };
        strF0r3 = cs.StrFormu(strF3, strVar3, dpara3, xpara3, 3);
        cs.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", strF0r3,
            cs.Format0(Rw, 2), " N/mm");

        float ratio = Vf / Rw;
        strF3 = " Vf / Vr ="; strVar3 = new string[2] { "Vf", "Vr" }; dpara3 = new float[2] { Vf, Rw }; xpara3 = new int[2] { 1, 1 };
        strF0r3 = cs.StrFormu(strF3, strVar3, dpara3, xpara3, 2);
        cs.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", strF0r3,
            cs.Format0(ratio, 2));
        // Res0 is raised only when this weld ratio exceeds the worst ratio recorded so far.
        if (ratio > Res0) { Res0 = ratio; }

    }

    /// <summary>
    /// 支撑与柔性焊接连接时，焊缝验算, assume balanced at Xc, Yc
    /// assuming that bracing member in truss is O, I, or C form, Pf=-Pf, shear direction +X
    /// </summary>
    public void WeldTensionHSS(int mid0, float t1, float w0, float Xu, float LDw, float Pf, float tp, float Fyp, float Fup,
        float Fy, float Fu)
    {
        View vw = GameObject.Find("Main Camera").GetComponent<View>();
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();
        int mo = vw.MemID.IndexOf(mid0);


        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");
        float Lw = 0, Vf;
        // The label reports this as the weld length on one side, so the resistances below carry
        // factors of 2 where they are doubled. Example: LDw = 150 gives Lw = 300 mm.
        Lw = 2 * LDw;
        string strF0 = " 2 x LDw =";
        string[] strVar0 = new string[1] { "LDw" };
        float[] dpara0 = new float[1] { LDw };
        int[] xpara0 = new int[1] { 0 };
        string strF0r0 = cs.StrFormu(strF0, strVar0, dpara0, xpara0, 1);
        cs.FormStr0(ref n3, str3, "  Effective weld length at one side:  L@w@ = ", " 2L@Dw@ = ", strF0r0,
                cs.Format0(Lw, 1), " mm");

        // Example: Pf = -300 with Lw = 300 gives 1000 N/mm.
        Vf = Mathf.Abs(Pf) * 1000 / Lw;
        string strF1 = " |Pf| x 1000 / Lw =";
        string[] strVar1 = new string[2] { "Lw", "Pf" };
        float[] dpara1 = new float[2] { Lw, Pf };
        int[] xpara1 = new int[2] { 0, 1 };
        string strF0r1 = cs.StrFormu(strF1, strVar1, dpara1, xpara1, 2);
        cs.FormStr0(ref n3, str3, " loading on welding at one side:   V@f@ = ", " P@f@ / L@w@ = ", strF0r1,
            cs.Format0(Vf, 1), " N/mm");

        float Rw1, Rw2, Rw3, Rw4;
        // This is twice the fusion-face value used in WeldTension. Example: w0 = 8, Fup = 450
        // gives ≈ 3232 N/mm.
        Rw1 = 2 * 0.67f * 0.67f * w0 * Fup;
        string strF = " 2 x 0.67 x 0.67 x w0 x Fup =";
        string[] strVar = new string[2] { "w0", "Fup" };
        float[] dpara = new float[2] { w0, Fup };
        int[] xpara = new int[2];
        string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
        cs.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 2 (0.67) !f!@w@. w@0@. F@up@ = ", strF0r,
            cs.Format0(Rw1, 1), " N/mm, *Cl. 13.13.2.2* ");

        // This is twice the weld-metal value used in WeldTension. Example: w0 = 8, Xu = 490 gives
        // ≈ 2488 N/mm.
        Rw2 = 2 * 0.67f * 0.67f * 0.707f * w0 * Xu;
        strF = " 2 x 0.67 x 0.67 x (0.707 x w0) x Xu =";
        strVar = new string[2] { "w0", "Xu" };
        dpara = new float[2] { w0, Xu };
        xpara = new int[2];
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
        cs.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 2 (0.67) !f!@w@ .(0.707 w@0@).X@u@ = ", strF0r,
            cs.Format0(Rw2, 1), " N/mm, *Cl. 13.13.2.2* ");

        // Unlike Rw1, Rw2 and Rw4, this gusset rupture value carries no factor of 2.
        Rw3 = 0.75f * 0.6f * tp * (Fyp + Fup) / 2;
        strF = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 =";
        strVar = new string[3] { "tp", "Fup", "Fyp" };
        dpara = new float[3] { tp, Fup, Fyp };
        xpara = new int[3] { 0, 0, 0 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 3);
        cs.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ", strF0r,
            cs.Format0(Rw3, 1), " N/mm, *Cl. 13.11* ");


        // This is rupture of the bracing wall, using its thickness t1, doubled. Example: t1 = 6,
        // Fy = 350, Fu = 450 gives 0.9·6·400 = 2160 N/mm.
        Rw4 = 2f * 0.75f * 0.6f * t1 * (Fy + Fu) / 2;
        strF = " 2 x 0.75 x 0.6 x t1 x (Fy + Fu) / 2 =";
        strVar = new string[3] { "t1", "Fu", "Fy" };
        dpara = new float[3] { t1, Fu, Fy };
        xpara = new int[3] { 0, 0, 0 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 3);
        cs.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r4@ = ", " 2 !f!@u@ (0.6). t@1@. (F@y@ + F@u@)/ 2 = ", strF0r,
            cs.Format0(Rw4, 1), " N/mm, *Cl. 13.11* ");

        // The smallest of the four resistances governs. With the examples above and tp = 10, Fyp =
        // 350, Rw3 = 1800 controls, giving a ratio of 1000/1800 ≈ 0.56.
        float Rw = Rw1;
        if (Rw2 < Rw) { Rw = Rw2; }
        if (Rw3 < Rw) { Rw = Rw3; }
        if (Rw4 < Rw) { Rw = Rw4; }
        strF = " Min. [ Vr1,  Vr2,  Vr3, Vr4 ] = ";
        strVar = new string[4] { "Vr1", "Vr2", "Vr3", "Vr4" };
        dpara = new float[4] { Rw1, Rw2, Rw3, Rw4 };
        xpara = new int[4] { 1, 1, 1, 1 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 4);
        cs.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@, V@r4@] = ", strF0r,
            cs.Format0(Rw, 2), " N/mm");

        float ratio = Vf / Rw;
        strF = " Vf / Vr ="; strVar = new string[2] { "Vf", "Vr" }; dpara = new float[2] { Vf, Rw }; xpara = new int[2] { 1, 1 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
        cs.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", strF0r,
            cs.Format0(ratio, 2));
        // This check feeds the same running maximum Res0 as the other checks.
        if (ratio > Res0) { Res0 = ratio; }

    }


    /// <summary>
    /// 最小截面上的正应力校验
    /// </summary>
    public void Section33(float Pf, float a, float L2, float L33,
                //plate
                float tp, float Fyp)
    {

        // V, N and M are the shear, axial force and moment on section 3-3, A33 and S33 are its
        // area and section modulus, and Tg33 is the combined stress checked against the limit.
        float ratio, Vg33, Ng33, Mg33, A33, S33, Tg33;
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Check Stress at Section 3-3  (Inclined line) #");
        cs.FormStr0(ref n3, str3, "    *Assume: load factor =1.25 *");

        // |Pf| is divided by the printed load factor 1.25. The angle a is converted from degrees
        // using 3.14/180. Example: Pf = -500, a = 45 gives 500·0.5/1.25 = 200 kN.
        Vg33 = Mathf.Abs(Pf) * Pow0(Mathf.Cos(a * 3.14f / 180), 2) / 1.25f;
        string strF = " |Pf| x [cos(a)]^2^ / 1.25 = ";
        string[] strVar = new string[2] { "Pf", "a" };
        float[] dpara = new float[2] { Pf, a };
        int[] xpara = new int[2];
        string strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
        cs.FormStr0(ref n3, str3, " Shear on section 3-3:   V = ", " P@f@ . [cos(!a!)]^2^ / 1.25 = ", strF0r,
            cs.Format0(Vg33, 0), " kN");


        // The axial part uses cos·sin of the same angle. With Pf = -500, a = 45, this also gives
        // 200 kN.
        Ng33 = Mathf.Abs(Pf) * Mathf.Cos(a * 3.14f / 180) * Mathf.Sin(a * 3.14f / 180) / 1.25f;
        strF = " Pf x cos(a) x sin(a) /1.25 = ";
        strVar = new string[2] { "Pf", "a" };
        dpara = new float[2] { Pf, a };
        xpara = new int[2];
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
        cs.FormStr0(ref n3, str3, " Axial force on section 3-3:   N@0@ = ", " P@f@ . cos(!a!) . sin(!a!)/1.25 = ", strF0r,
            cs.Format0(Ng33, 0), " kN");


        // The lever arm is L2 plus half of L33 projected by sin a. Example: V = 200, L2 = 50, L33
        // = 300, a = 45 gives 200·(50 + 106.1) ≈ 31,220 kN·mm.
        Mg33 = Vg33 * (L2 + L33 * Mathf.Sin(a * 3.14f / 180) / 2);
        strF = " V x [L2 + L33 x sin(a) / 2 ] = ";
        strVar = new string[4] { "V", "L2", "L33", "a" };
        dpara = new float[4] { Vg33, L2, L33, a };
        xpara = new int[4] { 0, 0, 0, 0 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 4);
        cs.FormStr0(ref n3, str3, " Bending moment on section 3-3:   M = ", " V . [ L@2@ + L@33@ . sin(!a!) / 2 ] = ", strF0r,
            cs.Format0(Mg33, 0), " kN.mm");


        // These are the properties of a rectangular plate strip of length L33 and thickness tp.
        // Example: tp = 10, L33 = 300 gives A33 = 3000 mm² and S33 = 150,000 mm³.
        A33 = L33 * tp;
        S33 = tp * L33 * L33 / 6;
        // The factors of 1000 turn kN and kN·mm into N and N·mm, so every term is in MPa. Using
        // the printed formula with the values above: 3·66.7² + (208.1 + 66.7)² ≈ 88,848, and its
        // square root is about 298 MPa.
        Tg33 = Pow0(3 * Pow0(Vg33 * 1000 / A33, 2) + Pow0(Mg33 * 1000 / S33 + Ng33 * 1000 / A33, 2), 0.5f);
        strF = " tp x L33 = ";
        strVar = new string[2] { "tp", "L33" };
        dpara = new float[2] { tp, L33 };
        xpara = new int[2] { 1, 0 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
        cs.FormStr0(ref n3, str3, " Area of section 3-3:   A@33@ = ", " t@p@ . L@33@ = ", strF0r,
           cs.Format0(A33, 0), " mm^2^");

        strF = " tp x L33^2^/6 = ";
        strVar = new string[2] { "tp", "L33" };
        dpara = new float[2] { tp, L33 };
        xpara = new int[2] { 1, 0 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
        cs.FormStr0(ref n3, str3, " Section modulus of section 3-3:   S@33@ = ", " t@p@ . L@33@^2^/6 = ", strF0r,
           cs.Format0(S33, 0), " mm^3^");

        strF = " [3 x (V x 1,000 / A33)^2^ + (M x 1,000 / S33 + N0 x 1,000 / A33)^2^]^0.5^ = ";
        strVar = new string[5] { "V", "A33", "M", "S33", "N0" };
        dpara = new float[5] { Vg33, A33, Mg33, S33, Ng33 };
        xpara = new int[5] { 1, 0, 0, 0, 0 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 5);
        cs.FormStr0(ref n3, str3, " Maximum stress of section 3-3:   !s! = ", " [3(V  / A@33@)^2^ + (M / S@3@ + N@0@ / A@33@)^2^]^0.5^ = ", strF0r,
           cs.Format0(Tg33, 0), " MPa");

        // The limit is 0.6·Fyp. With Fyp = 350, that is 210 MPa, so the example ratio is 298/210 ≈
        // 1.42.
        ratio = Tg33 / (0.6f * Fyp);
        strF = "  S0 / (0.6 x Fyp) ="; strVar = new string[2] { "S0", "Fyp" }; dpara = new float[2] { Tg33, Fyp }; xpara = new int[2] { 0, 0 };
        strF0r = cs.StrFormu(strF, strVar, dpara, xpara, 2);
        cs.FormStr0(ref n3, str3, " !s! / (0.6 F@yp@)= ", strF0r,
            cs.Format0(ratio, 2));
        // As in the other checks, Res0 keeps the highest ratio reached.
        if (ratio > Res0) { Res0 = ratio; }

    }

}
