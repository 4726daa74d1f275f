/*
 * Computes bolt, Whitmore-width and weld checks for a bracing connection and writes every step to
 * a text report. Each method looks up the Commons helper on the object named "Main Camera", and
 * some also look up the View model there. Each step builds a formula string with StrFormu from
 * parallel name, value and digit arrays, then prints it with FormStr0 into the class's str3
 * buffer, passing n3 by reference. The two checks, CAFlangeBolt1 and WeldTension1, divide a demand
 * by the smallest of several resistances and raise the shared Res0 when that ratio is larger. The
 * Whitmore methods only print and return a width in mm for the caller.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Chevron : MonoBehaviour
{

    /// <summary>
    /// Checks the bolts joining the claw angles to one flange of bracing member 1. It takes a
    /// per-bolt shear from that flange's share of Pf1 and compares it with seven resistances: bolt
    /// shear, plus bearing and edge tear-out in the angle, the bracing and the gusset. The smallest
    /// resistance governs. Lengths are in mm, stresses in MPa and forces in kN, as the /1000
    /// factors and the printed units show.
    /// </summary>
    void CAFlangeBolt1(float tca1, float e1, float t1, int n1c, float d0, float tp, float Fyp, float Fup, float b1, float A1, float Fy, float Fu, float Fya, float Fua, float Fub, float Pf1)
    {
        float ratioBruite;
        string strsym;
        string[] strvar;
        float[] numvar;
        int[] dig;
        string strMath;
        // Needs a GameObject named "Main Camera" that carries a Commons component; the lookup is
        // repeated on every call.
        Commons SC = GameObject.Find("Main Camera").GetComponent<Commons>();

        SC.FormStr0(ref n3, str3, "-");
        SC.FormStr0(ref n3, str3, "  # Check Bolts between Claw Angles and Bracing-1 Flanges#");

        // The flange takes the fraction b1·t1/A1 of |Pf1|, spread over n1c bolts and then divided
        // by 2. Abs gives tension and compression the same demand. Example: Pf1 = 500, b1 = 200,
        // t1 = 10, A1 = 8000, n1c = 4 gives 500·2000/8000 = 125, then /4 = 31.25, then /2 ≈ 15.6
        // kN.
        float Vfb = Mathf.Abs(Pf1) * b1 * t1 / A1 / n1c / 2;
        // Each printed step fills parallel arrays: names in strvar, values in numvar and digit
        // settings in dig. The count passed to StrFormu equals the array length. Its result,
        // strsym, is printed after the symbolic formula.
        strMath = " |Pf1| x b1 x t1 / (2 x A1 x n1c) = "; strvar = new string[5] { "Pf1", "n1c", "A1", "b1", "t1" };
        numvar = new float[5] { Pf1, n1c, A1, b1, t1 }; dig = new int[5] { 1, 0, 1, 1, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 5);
        SC.FormStr0(ref n3, str3, " V@fb@ = ", " P@f1@. b@1@. t@1@ / (2 A@1@. n@1c@) = ", strsym, SC.Format0(Vfb, 1), " kN");

        SC.FormStr0(ref n3, str3, "-");
        SC.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        // The factors 0.6·0.8·1·0.7 reduce to 0.336. This multiplies Fub times the area of a
        // circle of diameter d0, and /1000 turns N into kN. With d0 = 20 and Fub = 825:
        // 0.336·825·314.2/1000 ≈ 87.1 kN.
        float Vrb1 = 0.6f * 0.8f * 1 * 0.7f * Fub * Mathf.PI * d0 * d0 / 4 / 1000;
        strMath = " 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 ="; strvar = new string[2] { "Fub", "d0" };
        numvar = new float[2] { Fub, d0 }; dig = new int[2] { 0, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
        SC.FormStr0(ref n3, str3, " V@rb1@ = ", " 0.6 !f!@b@ (1)(0.7) F@ub@.!p!.d@0@^2^ / 4 = ", strsym, SC.Format0(Vrb1, 0), " kN, *Cl. 13.12.1.2* ");

        SC.FormStr0(ref n3, str3, "-");
        SC.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        // Bearing on the angle of thickness tca1 is 2.4·t·d0·Fu/1000. With tca1 = 10, d0 = 20, Fua
        // = 450: 2.4·10·20·450/1000 = 216 kN. The local Vrb3 is printed under the label Vrb2, and
        // the local Vrb2 below is printed under Vrb3.
        float Vrb3 = 3 * 0.8f * tca1 * d0 * Fua / 1000;
        strMath = " 3 x 0.8 x tca1 x d0 x Fua /1,000 = "; strvar = new string[3] { "tca1", "d0", "Fua" };
        numvar = new float[3] { tca1, d0, Fua }; dig = new int[3] { 2, 1, 0 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
        SC.FormStr0(ref n3, str3, " V@rb2@ = ", " 3 !f!@br@. t@ca1@. d@0@. F@ua@  = ", strsym, SC.Format0(Vrb3, 0), " kN, *Cl. 13.12.1.2* ");

        SC.FormStr0(ref n3, str3, "-");
        SC.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        // Same bearing formula, applied to the bracing flange thickness t1 with the bracing's Fu.
        float Vrb2 = 3 * 0.8f * t1 * d0 * Fu / 1000;
        strMath = " 3 x 0.8 x t1 x d0 x Fu /1,000 = "; strvar = new string[3] { "t1", "d0", "Fu" };
        numvar = new float[3] { t1, d0, Fu }; dig = new int[3] { 1, 1, 0 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
        SC.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. t@1@. d@0@. F@u@  = ", strsym, SC.Format0(Vrb2, 0), " kN, *Cl. 13.12.1.2* ");

        SC.FormStr0(ref n3, str3, "-");
        SC.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        // Tear-out uses the mean of Fya and Fua, so dividing by 2000 both averages and converts to
        // kN. With e1 = 35, tca1 = 10, Fya = 300, Fua = 450: 0.9·35·10·750/2000 ≈ 118.1 kN.
        float Vrb4 = 2 * 0.6f * 0.75f * e1 * tca1 * (Fya + Fua) / 2000;
        strMath = " 2 x 0.6 x 0.75 x e1 x tca1 x (Fya + Fua) / 2,000 = "; strvar = new string[4] { "tca1", "Fya", "Fua", "e1" };
        numvar = new float[4] { tca1, Fya, Fua, e1 }; dig = new int[4] { 2, 0, 0, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 4);
        SC.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6)!f!@u@ . e@1@ . t@ca1@. (F@ya@ + F@ua@)/2 = ", strsym, SC.Format0(Vrb4, 0), " kN, *Cl. 13.11* ");

        SC.FormStr0(ref n3, str3, "-");
        SC.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        // Same tear-out formula for the bracing edge, using t1 and the bracing's Fy and Fu.
        float Vrb5 = 2 * 0.6f * 0.75f * e1 * t1 * (Fy + Fu) / 2000;
        strMath = " 2 x 0.6 x 0.75 x e1 x t1 x (Fy + Fu) / 2,000 = "; strvar = new string[4] { "t1", "Fy", "Fu", "e1" };
        numvar = new float[4] { t1, Fy, Fu, e1 }; dig = new int[4] { 1, 0, 0, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 4);
        SC.FormStr0(ref n3, str3, " V@rb5@ = ", " 2(0.6).!f!@u@. e@1@ . t@1@. (F@y@ + F@u@)/2 = ", strsym, SC.Format0(Vrb5, 0), " kN, *Cl. 13.11*");

        SC.FormStr0(ref n3, str3, "-");
        SC.FormStr0(ref n3, str3, "-");
        SC.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
        // Bearing on the gusset plate uses the plate thickness tp and Fup in the same
        // 2.4·t·d0·Fu/1000 form.
        float Vrb6 = 3 * 0.8f * tp * d0 * Fup / 1000;
        strMath = " 3 x 0.8 x tp x d0 x Fup /1,000 = "; strvar = new string[3] { "tp", "d0", "Fup" };
        numvar = new float[3] { tp, d0, Fup }; dig = new int[3] { 1, 1, 0 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
        SC.FormStr0(ref n3, str3, " V@rb6@ = ", " 3!f!@br@. t@1@. d@0@. F@up@  = ", strsym, SC.Format0(Vrb6, 0), " kN, *Cl. 13.12.1.2* ");

        SC.FormStr0(ref n3, str3, "-");
        SC.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        // Tear-out of the gusset edge uses tp and the mean of the plate's Fyp and Fup.
        float Vrb7 = 2 * 0.6f * 0.75f * e1 * tp * (Fyp + Fup) / 2000;
        strMath = " 2 x 0.6 x 0.75 x e1 x tp x (Fyp + Fup) / 2,000 = "; strvar = new string[4] { "tp", "Fyp", "Fup", "e1" };
        numvar = new float[4] { tp, Fyp, Fup, e1 }; dig = new int[4] { 1, 0, 0, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 4);
        SC.FormStr0(ref n3, str3, " V@rb7@ = ", " 2(0.6).!f!@u@. e@1@ . t@p@. (F@yp@ + F@up@)/2 = ", strsym, SC.Format0(Vrb7, 0), " kN, *Cl. 13.11*");

        SC.FormStr0(ref n3, str3, "-");

        // The running minimum starts at the bolt shear value; on a tie the earlier value is kept,
        // which is the same number.
        float Vrb = Vrb1;
        if (Vrb3 < Vrb) { Vrb = Vrb3; }
        if (Vrb2 < Vrb) { Vrb = Vrb2; }
        if (Vrb4 < Vrb) { Vrb = Vrb4; }
        if (Vrb5 < Vrb) { Vrb = Vrb5; }
        if (Vrb6 < Vrb) { Vrb = Vrb6; }
        if (Vrb7 < Vrb) { Vrb = Vrb7; }

        strMath = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] ="; strvar = new string[7] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7" };
        // numvar lists Vrb3 before Vrb2 so that each summary label shows the value printed under
        // that label above: angle bearing as Vrb2, bracing bearing as Vrb3. Reordering it would
        // mislabel the summary.
        numvar = new float[7] { Vrb1, Vrb3, Vrb2, Vrb4, Vrb5, Vrb6, Vrb7 }; dig = new int[7] { 0, 0, 0, 0, 0, 0, 0 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 7);
        SC.FormStr0(ref n3, str3, " Shear resistance for one bolt:  V@rb@ = ", " Min. [V@rb1@,  V@rb2@,  V@rb3@, V@rb4@, V@rb5@, V@rb6@, V@rb7@] = ", strsym, SC.Format0(Vrb, 1), " kN");

        SC.FormStr0(ref n3, str3, "-");

        // Demand over governing resistance for one bolt. With the sample numbers above, the
        // smallest is the 87.1 kN shear, and 15.6/87.1 ≈ 0.18.
        ratioBruite = Vfb / Vrb;
        strMath = " Vfb / Vrb ="; strvar = new string[2] { "Vfb", "Vrb" };
        numvar = new float[2] { Vfb, Vrb }; dig = new int[2] { 1, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
        SC.FormStr0(ref n3, str3, " C@fb@ / V@rb@ = ", strsym, SC.Format0(ratioBruite, 2));
        // Res0 is only ever raised here, never lowered, so earlier larger ratios survive this
        // call.
        if (ratioBruite > Res0) { Res0 = ratioBruite; }

        strvar = null; numvar = null; dig = null;
        SC = null;
    }

    /// <summary>
    /// Returns the Whitmore width in mm for the claw-angle connection of bracing 2 and prints its
    /// derivation. bolt2 &gt; 0 selects the bolted form. Otherwise the other form is used, where
    /// p2c stands for the length printed as L2c.
    /// </summary>
    float CAWhitMore2(int bolt2, string strNormal2, float w2, float p2c, float g2c, int n2c, float dca2, float sca2, Vector3[] pti2)
    {
        float Bw;
        string[] strvar;
        float[] numvar;
        int[] dig;
        string strsym, strMath;
        Commons SC = GameObject.Find("Main Camera").GetComponent<Commons>();

        // The comparison is exact and case-sensitive. Any value other than "X", including null,
        // takes the w2 branch.
        if (strNormal2 == "X")
        {
            if (bolt2 > 0)
            {
                // Only the (n2c - 1)·p2c term is multiplied by tan 30°, because multiplication
                // binds before the additions; one bolt row (n2c = 1) adds nothing. With sca2 = 10,
                // dca2 = 10, g2c = 50, n2c = 3, p2c = 75: 40 + 50 + 150·0.5774 ≈ 176.6 mm.
                Bw = (sca2 + dca2 + 20) + g2c + (n2c - 1) * p2c * Mathf.Tan(30 * Mathf.Deg2Rad);
                strMath = " sca2 + dca2 + 20 + g2c + (n2c - 1) x p2c x tan(30) ="; strvar = new string[5] { "n2c", "p2c", "sca2", "dca2", "g2c" };
                numvar = new float[5] { n2c, p2c, sca2, dca2, g2c }; dig = new int[5] { 0, 1, 1, 1, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 5);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca2@ + d@ca2@ + 20 + g@2c@ + (n@2c@ - 1) . p@2c@ .tan(30) = ", strsym, SC.Format0(Bw, 0), " mm");
            }
            else
            {
                // Without bolts, dca2 is added a second time in place of g2c, and the 30° spread
                // runs over the whole p2c rather than over (n - 1) pitches.
                Bw = (sca2 + dca2 + 20) + dca2 + p2c * Mathf.Tan(30 * Mathf.Deg2Rad);
                strMath = " sca2 + dca2 + 20 + dca2 + p2c x tan(30) ="; strvar = new string[3] { "p2c", "sca2", "dca2" };
                numvar = new float[3] { p2c, sca2, dca2 }; dig = new int[3] { 1, 1, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca2@ + d@ca2@ + 20 + d@ca2@ + L@2c@ .tan(30) = ", strsym, SC.Format0(Bw, 0), " mm");
            }
        }
        else
        {
            if (bolt2 > 0)
            {
                // Same bolted form, with w2 replacing sca2 as the leading term.
                Bw = w2 + dca2 + 20 + g2c + (n2c - 1) * p2c * Mathf.Tan(30 * Mathf.Deg2Rad);
                strMath = " w2 + dca2 + 20 + g2c + (n2c - 1) x p2c x tan(30) ="; strvar = new string[5] { "n2c", "p2c", "w2", "dca2", "g2c" };
                numvar = new float[5] { n2c, p2c, w2, dca2, g2c }; dig = new int[5] { 0, 1, 1, 1, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 5);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@2@ + d@ca2@ + 20 + g@2c@ + (n@2c@ - 1) . p@2c@ .tan(30) = ", strsym, SC.Format0(Bw, 0), " mm");
            }
            else
            {
                Bw = w2 + dca2 + 20 + dca2 + p2c * Mathf.Tan(30 * Mathf.Deg2Rad);
                strMath = " w2 + dca2 + 20 + dca2 + p2c x tan(30) ="; strvar = new string[3] { "p2c", "w2", "dca2" };
                numvar = new float[3] { p2c, w2, dca2 }; dig = new int[3] { 1, 1, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@2@ + d@ca2@ + 20 + d@ca2@ + L@2c@ .tan(30) = ", strsym, SC.Format0(Bw, 0), " mm");
            }
        }
        SC = null;
        strvar = null; numvar = null; dig = null;
        return Bw;
    }

    /// <summary>
    /// Mirror of CAWhitMore2 for bracing 1 with the 1-suffixed inputs. A change to one formula
    /// needs the same change in the other to keep both sides consistent.
    /// </summary>
    float CAWhitMore1(int bolt1, string strNormal1, float w1, float p1c, float g1c, int n1c, float dca1, float sca1, Vector3[] pti1)
    {
        float Bw;
        string[] strvar;
        float[] numvar;
        int[] dig;
        string strsym, strMath;
        Commons SC = GameObject.Find("Main Camera").GetComponent<Commons>();

        if (strNormal1 == "X")
        {
            if (bolt1 > 0)
            {
                // Example: sca1 = 10, dca1 = 10, g1c = 50, n1c = 4, p1c = 60 gives 40 + 50 +
                // 180·0.5774 ≈ 193.9 mm.
                Bw = (sca1 + dca1 + 20) + g1c + (n1c - 1) * p1c * Mathf.Tan(30 * Mathf.Deg2Rad);
                strMath = " sca1 + dca1 + 20 + g1c + (n1c - 1) x p1c x tan(30) ="; strvar = new string[5] { "n1c", "p1c", "sca1", "dca1", "g1c" };
                numvar = new float[5] { n1c, p1c, sca1, dca1, g1c }; dig = new int[5] { 0, 1, 1, 1, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 5);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca1@ + d@ca1@ + 20 + g@1c@ + (n@1c@ - 1) . p@1c@ .tan(30) = ", strsym, SC.Format0(Bw, 0), " mm");
            }
            else
            {
                Bw = (sca1 + dca1 + 20) + dca1 + p1c * Mathf.Tan(30 * Mathf.Deg2Rad);
                strMath = " sca1 + dca1 + 20 + dca1 + p1c x tan(30) ="; strvar = new string[3] { "p1c", "sca1", "dca1" };
                numvar = new float[3] { p1c, sca1, dca1 }; dig = new int[3] { 1, 1, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca1@ + d@ca1@ + 20 + d@ca1@ + L@1c@ .tan(30) = ", strsym, SC.Format0(Bw, 0), " mm");
            }
        }
        else
        {
            if (bolt1 > 0)
            {
                Bw = w1 + dca1 + 20 + g1c + (n1c - 1) * p1c * Mathf.Tan(30 * Mathf.Deg2Rad);
                strMath = " w1 + dca1 + 20 + g1c + (n1c - 1) x p1c x tan(30) ="; strvar = new string[5] { "n1c", "p1c", "w1", "dca1", "g1c" };
                numvar = new float[5] { n1c, p1c, w1, dca1, g1c }; dig = new int[5] { 0, 1, 1, 1, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 5);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@1@ + d@ca1@ + 20 + g@1c@ + (n@1c@ - 1) . p@1c@ .tan(30) = ", strsym, SC.Format0(Bw, 0), " mm");
            }
            else
            {
                Bw = w1 + dca1 + 20 + dca1 + p1c * Mathf.Tan(30 * Mathf.Deg2Rad);
                strMath = " w1 + dca1 + 20 + dca1 + p1c x tan(30) ="; strvar = new string[3] { "p1c", "w1", "dca1" };
                numvar = new float[3] { p1c, w1, dca1 }; dig = new int[3] { 1, 1, 1 }; strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@1@ + d@ca1@ + 20 + d@ca1@ + L@1c@ .tan(30) = ", strsym, SC.Format0(Bw, 0), " mm");
            }

        }
        SC = null;
        strvar = null; numvar = null; dig = null;

        return Bw;
    }

    /// <summary>
    /// Returns and prints the Whitmore width for bracing member mid1, choosing the formula from the
    /// member's section type in the View model. mid1 must appear in SV.MemID, because IndexOf
    /// yields -1 otherwise and indexing MSection with -1 throws. MSection holds 1-based section
    /// numbers, hence the - 1 before indexing SType.
    /// </summary>
    float WhitMore1(int mid1, int bolt1, string strNormal1, float p1, float g1, int n1, float w5)
    {
        float Bw = 0f;
        View SV = GameObject.Find("Main Camera").GetComponent<View>();
        Commons SC = GameObject.Find("Main Camera").GetComponent<Commons>();

        int im = SV.MemID.IndexOf(mid1);
        if (bolt1 > 0)
        {
            // A single angle, or a double angle whose normal is "X", takes no gauge term. Every
            // other section type adds g1.
            if (SV.SType[(SV.MSection[im] - 1)] == "L" || (SV.SType[(SV.MSection[im] - 1)] == "2L" && strNormal1 == "X"))
            {
                // With n1 = 3 and p1 = 75: 2·2·75·0.5774 ≈ 173.2 mm. With n1 = 1 the width is 0.
                Bw = 2 * (n1 - 1) * p1 * Mathf.Tan(30 * Mathf.Deg2Rad);
                string strMath = " 2 x (n1 - 1) x p1 x tan(30) ="; string[] strvar = new string[2] { "n1", "p1" };
                float[] numvar = new float[2] { n1, p1 }; int[] dig = new int[2] { 0, 0 };
                string strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@1@ - 1) . p@1@ .tan(30) = ", strsym, SC.Format0(Bw, 0), " mm");
            }
            else
            {
                Bw = 2 * (n1 - 1) * p1 * Mathf.Tan(30 * Mathf.Deg2Rad) + g1;
                string strMath = " 2 x (n1 - 1) x p1 x tan(30) + g1 ="; string[] strvar = new string[3] { "n1", "p1", "g1" };
                float[] numvar = new float[3] { n1, p1, g1 }; int[] dig = new int[3] { 0, 0, 0 };
                string strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@1@ - 1) . p@1@ .tan(30) + g@1@ = ", strsym, SC.Format0(Bw, 0), " mm");
            }
        }
        else
        {
            // Without bolts, w5 is printed first, then widened by a 30° spread on both sides over
            // p1, printed as LDw. With p1 = 150 and w5 = 100: 2·150·0.5774 + 100 ≈ 273.2 mm.
            SC.FormStr0(ref n3, str3, " overall width of bracing w@5@ = ", SC.Format0(w5, 0), " mm");
            Bw = 2 * p1 * Mathf.Tan(30 * Mathf.Deg2Rad) + w5;
            string strMath = " 2 x p1 x tan(30) + w5 ="; string[] strvar = new string[2] { "p1", "w5" };
            float[] numvar = new float[2] { p1, w5 }; int[] dig = new int[2] { 0, 0 };
            string strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
            SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 L@Dw@ .tan(30) + w@5@ = ", strsym, SC.Format0(Bw, 0), " mm");
        }
        SC = null;
        SV = null;

        return Bw;
    }

    /// <summary>
    /// Same as WhitMore1 for bracing member mid2 with the 2-suffixed inputs. The same MemID and
    /// 1-based MSection preconditions apply.
    /// </summary>
    float WhitMore2(int mid2, int bolt2, string strNormal2, float p2, float g2, int n2, float w5)
    {
        float Bw;

        View SV = GameObject.Find("Main Camera").GetComponent<View>();
        Commons SC = GameObject.Find("Main Camera").GetComponent<Commons>();

        int im = SV.MemID.IndexOf(mid2);
        if (bolt2 > 0)
        {
            // Same section-type rule as WhitMore1: L, or 2L with normal "X", omits g2.
            if (SV.SType[(SV.MSection[im] - 1)] == "L" || (SV.SType[(SV.MSection[im] - 1)] == "2L" && strNormal2 == "X"))
            {
                Bw = 2 * (n2 - 1) * p2 * Mathf.Tan(30 * Mathf.Deg2Rad);
                string strMath = " 2 x (n2 - 1) x p2 x tan(30) ="; string[] strvar = new string[2] { "n2", "p2" };
                float[] numvar = new float[2] { n2, p2 }; int[] dig = new int[2] { 0, 0 };
                string strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@2@ - 1) . p@2@ .tan(30) = ", strsym, SC.Format0(Bw, 0), " mm");
            }
            else
            {
                Bw = 2 * (n2 - 1) * p2 * Mathf.Tan(30 * Mathf.Deg2Rad) + g2;
                string strMath = " 2 x (n2 - 1) x p2 x tan(30) + g2 ="; string[] strvar = new string[3] { "n2", "p2", "g2" };
                float[] numvar = new float[3] { n2, p2, g2 }; int[] dig = new int[3] { 0, 0, 0 };
                string strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
                SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@2@ - 1) . p@2@ .tan(30) + g@2@ = ", strsym, SC.Format0(Bw, 0), " mm");
            }
        }
        else
        {
            SC.FormStr0(ref n3, str3, " overall width of bracing w@5@ = ", SC.Format0(w5, 0), " mm");
            Bw = 2 * p2 * Mathf.Tan(30 * Mathf.Deg2Rad) + w5;
            string strMath = " 2 x p2 x tan(30) + w5 ="; string[] strvar = new string[2] { "p2", "w5" };
            float[] numvar = new float[2] { p2, w5 }; int[] dig = new int[2] { 0, 0 };
            string strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
            SC.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 L@Dw@ .tan(30) + w@5@ = ", strsym, SC.Format0(Bw, 0), " mm");
        }
        SC = null;
        SV = null;

        return Bw;
    }

    /// <summary>
    /// Checks the welds joining the gusset plate to bracing 1. It derives an effective weld length
    /// Lw from the section type and turns |Pf1| into a load per mm of weld. That load is compared
    /// with the smallest of three resistances in N/mm, and the ratio is stored in Res0 when larger.
    /// mid1 must be present in SV.MemID.
    /// </summary>
    public void WeldTension1(int mid1, float d1, float b1, float w1, int cPlate1, float wc1, string strNormal1, float x1, float y1, float Dw1, float Xu, float LDw1, float Pf1, float tp, float Fyp, float Fup)
    {
        float Rat, Lw, Vf, Vr1, Vr2, Vr3, Vr;
        string[] strvar;
        float[] numvar;
        int[] dig;
        string strMath, strsym;
        View SV = GameObject.Find("Main Camera").GetComponent<View>();
        Commons SC = GameObject.Find("Main Camera").GetComponent<Commons>();

        int im = SV.MemID.IndexOf(mid1);
        SC.FormStr0(ref n3, str3, "-");
        SC.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing - 1*");

        // W sections use two welds of LDw1 plus wc1 when cPlate1 > 0, otherwise plus the depth d1.
        if (SV.SType[(SV.MSection[im] - 1)] == "W")
        {
            if (cPlate1 > 0)
            {
                Lw = 2 * LDw1 + wc1;
                strMath = " 2 x LDw1 + wc1 ="; strvar = new string[2] { "LDw1", "wc1" };
                numvar = new float[2] { LDw1, wc1 }; dig = new int[2] { 0, 0 };
                strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
                SC.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw1@ + w@c1@ = ", strsym, SC.Format0(Lw, 1), " mm");
            }
            else
            {
                Lw = 2 * LDw1 + d1;
                strMath = " 2 x LDw1 + d1 ="; strvar = new string[2] { "LDw1", "d1" };
                numvar = new float[2] { LDw1, d1 }; dig = new int[2] { 0, 0 };
                strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
                SC.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw1@ + d@1@ = ", strsym, SC.Format0(Lw, 1), " mm");
            }
        }
        else
        {
            // WT sections add the width b1 to the two LDw1 welds.
            if (SV.SType[(SV.MSection[im] - 1)] == "WT")
            {
                Lw = 2 * LDw1 + b1;
                strMath = " 2 x LDw1 + b1 ="; strvar = new string[2] { "LDw1", "b1" };
                numvar = new float[2] { LDw1, b1 }; dig = new int[2] { 0, 0 };
                strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
                SC.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw1@ + b@1@ = ", strsym, SC.Format0(Lw, 1), " mm");
            }
            else
            {
                // The remaining sections get a second length LDw2 in the proportion LDw2/LDw1 =
                // y1/(d1 - y1), or x1/(b1 - x1) on the other axis. y1 must be below d1, and x1
                // below b1, for a positive finite length.
                float LDw2 = 0;
                if (SV.SType[(SV.MSection[im] - 1)] == "2L")
                {
                    // Double angles example: LDw1 = 150, y1 = 20, d1 = 100 gives LDw2 = 150·20/80
                    // = 37.5. Then Lw = 2·(150 + 37.5) = 375 mm, where the factor 2 counts both
                    // angles.
                    LDw2 = LDw1 * y1 / (d1 - y1);
                    strMath = " LDw1 x y1 / (d1 - y1) ="; strvar = new string[3] { "LDw1", "d1", "y1" };
                    numvar = new float[3] { LDw1, d1, y1 }; dig = new int[3] { 0, 0, 0 };
                    strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
                    SC.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw1@ . y@1@ / (d@1@ - y@1@) = ", strsym, SC.Format0(LDw2, 1), " mm");
                    Lw = 2 * (LDw1 + LDw2);
                    strMath = " 2 x (LDw1 + LDw3) ="; strvar = new string[2] { "LDw1", "LDw3" };
                    numvar = new float[2] { LDw1, LDw2 }; dig = new int[2] { 0, 0 };
                    strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
                    SC.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " 2 (L@Dw1@ + L@Dw3@) = ", strsym, SC.Format0(Lw, 1), " mm");
                }
                else
                {
                    // A normal of "Y" measures with x1 along b1; any other value uses y1 along d1.
                    // This branch sums LDw1 + LDw2 without the factor 2 used for double angles.
                    if (strNormal1 == "Y")
                    {
                        LDw2 = LDw1 * x1 / (b1 - x1);
                        strMath = " LDw1 x x1 / (b1 - x1) ="; strvar = new string[3] { "LDw1", "b1", "x1" };
                        numvar = new float[3] { LDw1, b1, x1 }; dig = new int[3] { 0, 0, 0 };
                        strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
                        SC.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw1@ . x@1@ / (b@1@ - x@1@) = ", strsym, SC.Format0(LDw2, 1), " mm");
                    }
                    else
                    {
                        LDw2 = LDw1 * y1 / (d1 - y1);
                        strMath = " LDw1 x y1 / (d1 - y1) ="; strvar = new string[3] { "LDw1", "d1", "y1" };
                        numvar = new float[3] { LDw1, d1, y1 }; dig = new int[3] { 0, 0, 0 };
                        strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
                        SC.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw1@ . y@1@ / (d@1@ - y@1@) = ", strsym, SC.Format0(LDw2, 1), " mm");
                    }
                    Lw = LDw1 + LDw2;
                    strMath = " LDw1 + LDw3 ="; strvar = new string[2] { "LDw1", "LDw3" };
                    numvar = new float[2] { LDw1, LDw2 }; dig = new int[2] { 0, 0 };
                    strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
                    SC.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dw1@ + L@Dw2@ = ", strsym, SC.Format0(Lw, 1), " mm");
                }
            }
        }

        // The 1000 turns kN into N, so Vf is in N/mm. With |Pf1| = 300 and Lw = 375: 800 N/mm. Pf1
        // is printed with its sign even though Vf uses its magnitude.
        Vf = Mathf.Abs(Pf1) * 1000 / Lw;
        strMath = " |Pf1| x 1000 / Lw ="; strvar = new string[2] { "Lw", "Pf1" };
        numvar = new float[2] { Lw, Pf1 }; dig = new int[2] { 0, 1 };
        strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
        SC.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f1@ / L@w@ = ", strsym, SC.Format0(Vf, 1), " N/mm");

        // The base-metal fusion face resistance is 0.4489·Dw1·Fup. With Dw1 = 8 and Fup = 400: ≈
        // 1436.5 N/mm.
        Vr1 = 0.67f * 0.67f * Dw1 * Fup;
        strMath = " 0.67 x 0.67 x Dw1 x Fup ="; strvar = new string[2] { "Dw1", "Fup" };
        numvar = new float[2] { Dw1, Fup }; dig = new int[2] { 0, 0 };
        strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
        SC.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. D@w1@. F@up@ = ", strsym, SC.Format0(Vr1, 1), " N/mm, *Cl. 13.13.2.2* ");

        // Weld-metal resistance acts on the throat 0.707·Dw1. With Dw1 = 8 and Xu = 490: ≈ 1244.1
        // N/mm.
        Vr2 = 0.67f * 0.67f * 0.707f * Dw1 * Xu;
        strMath = " 0.67 x 0.67 x (0.707 x Dw1) x Xu ="; strvar = new string[2] { "Dw1", "Xu" };
        numvar = new float[2] { Dw1, Xu }; dig = new int[2] { 0, 0 };
        strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
        SC.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 D@w1@).X@u@ = ", strsym, SC.Format0(Vr2, 1), " N/mm, *Cl. 13.13.2.2* ");

        // Shear rupture of the plate over thickness tp uses the mean of Fyp and Fup. With tp = 10,
        // Fyp = 300, Fup = 400: 0.45·10·350 = 1575 N/mm.
        Vr3 = 0.75f * 0.6f * tp * (Fyp + Fup) / 2;
        strMath = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 ="; strvar = new string[3] { "tp", "Fup", "Fyp" };
        numvar = new float[3] { tp, Fup, Fyp }; dig = new int[3] { 0, 0, 0 };
        strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
        SC.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ", strsym, SC.Format0(Vr3, 1), " N/mm, *Cl. 13.11* ");

        // With the numbers above, the weld metal governs: Vr = 1244.1 N/mm.
        Vr = Vr1;
        if (Vr2 < Vr) { Vr = Vr2; }
        if (Vr3 < Vr) { Vr = Vr3; }

        strMath = " Min. [ Vr1,  Vr2,  Vr3 ] = "; strvar = new string[3] { "Vr1", "Vr2", "Vr3" };
        numvar = new float[3] { Vr1, Vr2, Vr3 }; dig = new int[3] { 1, 1, 1 };
        strsym = SC.StrFormu(strMath, strvar, numvar, dig, 3);
        SC.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", strsym, SC.Format0(Vr, 2), " N/mm");

        // Continuing the example: 800/1244.1 ≈ 0.64. Res0 is raised only if this exceeds its
        // current value, the same rule the bolt check uses.
        Rat = Vf / Vr;
        strMath = " Vf / Vr ="; strvar = new string[2] { "Vf", "Vr" };
        numvar = new float[2] { Vf, Vr }; dig = new int[2] { 1, 1 };
        strsym = SC.StrFormu(strMath, strvar, numvar, dig, 2);
        SC.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", strsym, SC.Format0(Rat, 2));
        if (Rat > Res0) { Res0 = Rat; }
        strvar = null; numvar = null; dig = null;
        SV = null; SC = null;
    }
}
