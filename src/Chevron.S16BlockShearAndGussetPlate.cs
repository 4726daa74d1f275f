/*
 * Checks bolted bracing connections and their gusset plates for block shear, compression and
 * tension, writing each calculation step to a report and keeping the largest demand-to-capacity
 * ratio. Every method gets the Commons component from the Main Camera object, and the methods that
 * depend on section type also get its View component. Each formula is built as a template string
 * plus parallel name, value and pow arrays for StrFormu, and the result is passed with the shared
 * n3 and str3 to FormStr0. Forces come out in N from MPa times mm² and are divided by 1000 to give
 * kN. Every check except GrossSec1 raises the shared Res0 field when its ratio is larger, so Res0
 * holds the governing ratio of whichever checks have run.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// Block shear of bracing 1 at its bolted end. It picks gross shear area b, net tension area c
    /// and factor e by the member's section type, forms the resistance d, then divides the factored
    /// force by it. The inputs n1, p1 and e1 set the length of each shear plane. t1 or w1 is the
    /// thickness taken for each plane. g1, b1 or d1 set the tension width, and dh is the hole
    /// allowance taken off it.
    /// </summary>
    public void BlockShear1(int mid1, string strNormal1, int n1, float g1, float p1, float e1, float d1, float b1, float t1, float w1, float Fy, float Fu, float dh, float Pf1
        , float A1, int claw1)
    {
        var a = Single.PositiveInfinity;
        // For any section type other than WT, W, L or 2L, b and c stay at 1.0 and e stays at 1.0,
        // so the resistance is computed from these placeholder areas.
        float b = 1.0f, c = 1.0f;
        float d, e;
        string[] strName;
        float[] num;
        int[] pow;
        string strMath1, strMath2;

        View View0 = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Common0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        // s is the member's position in MemID. MSection[s] is used minus one to index SType, so
        // section numbers there start at 1.
        int s = View0.MemID.IndexOf(mid1);

        // The "-" line goes out first, before the heading, and each later FormStr0 call adds to
        // the same report through n3 and str3 in call order.
        Common0.FormStr0(ref n3, str3, "-");
        Common0.FormStr0(ref n3, str3, "  # Bracing-1 Block Shear:#  *Cl. 13.11* ");

        // e is the tension factor shown as Ut in the resistance formula. It is 1.0 except for
        // single or double angles, which set it to 0.6 below.
        e = 1.0f;
        if (View0.SType[View0.MSection[s] - 1] == "WT")
        {
            // Two shear planes, each running along the bolt line through t1. For example, n1 = 3,
            // p1 = 75, e1 = 40 and t1 = 10 give 2 × (2 × 75 + 40) × 10 = 3800 mm².
            b = ((n1 - 1) * p1 + e1) * t1 * 2.0f;
            strMath1 = " 2 x [(n1 - 1) x p1 + e1] x t1 = ";
            strName = new string[] { "n1", "p1", "e1", "t1" };
            num = new float[] { n1, p1, e1, t1 };
            pow = new int[] { 0, 0, 1, 1 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
            Common0.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@1@ - 1).p@1@ + e@1@] . t@1@  = ", strMath2, Common0.Format0(b, 1), " mm^2^");

            // Tension width is b1 − g1 through t1, less one hole dh × t1.
            c = (b1 - g1) * t1 - dh * t1;
            strMath1 = " (b1 - g1) x t1 - dh x t1 =";
            strName = new string[] { "b1", "dh", "t1", "g1" };
            num = new float[] { b1, dh, t1, g1 };
            pow = new int[] { 1, 1, 1, 0 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
            Common0.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (b@1@ - g@1@) . t@1@ - d@h@ . t@1@ = ", strMath2, Common0.Format0(c, 1), " mm^2^");
        }
        if (View0.SType[View0.MSection[s] - 1] == "W")
        {
            // Same two-plane shear length as the WT case, but taken through w1 instead of t1.
            b = ((n1 - 1) * p1 + e1) * w1 * 2.0f;
            strMath1 = "  2 x [(n1 - 1) x p1 + e1] x w1 = ";
            strName = new string[] { "n1", "p1", "e1", "w1" };
            num = new float[] { n1, p1, e1, w1 };
            pow = new int[] { 0, 0, 1, 1 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
            Common0.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@1@ - 1).p@1@ + e@1@] . w@1@  = ", strMath2, Common0.Format0(b, 1), " mm^2^");

            // Tension area across the W case is the gauge minus one hole, times w1.
            c = (g1 - dh) * w1;
            strMath1 = " (g1 - dh) x w1 =";
            strName = new string[] { "dh", "w1", "g1" };
            num = new float[] { dh, w1, g1 };
            pow = new int[] { 1, 1, 0 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 3);
            Common0.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@1@ - d@h@). w@1@ = ", strMath2, Common0.Format0(c, 1), " mm^2^");
        }
        if (View0.SType[View0.MSection[s] - 1] == "L" || View0.SType[View0.MSection[s] - 1] == "2L")
        {
            // Angles use Ut = 0.6 in the resistance below instead of 1.0.
            e = 0.6f;
            // f is the angle count, printed as DA or k: 1 for L and 2 for 2L. It multiplies both
            // areas.
            float f = 1.0f;
            if (View0.SType[View0.MSection[s] - 1] == "2L")
                f = 2.0f;
            // Only one shear plane per angle, unlike the two planes in the WT and W cases.
            b = ((n1 - 1) * p1 + e1) * t1 * f;
            strMath1 = " DA x [(n1 - 1) x p1 + e1] x t1 = ";
            strName = new string[] { "n1", "p1", "e1", "t1", "DA" };
            num = new float[] { n1, p1, e1, t1, f };
            pow = new int[] { 0, 0, 1, 1, 0 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 5);
            Common0.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " k.[(n@1@ - 1).p@1@ + e@1@] . t@1@  = ", strMath2, Common0.Format0(b, 1), " mm^2^");
            // strNormal1 equal to "Y" takes the tension width from b1; any other value takes it
            // from d1. Either way only half a hole is deducted.
            if (strNormal1 == "Y")
            {
                c = f * ((b1 - g1) * t1 - dh * t1 / 2);
                strMath1 = " DA x [(b1 - g1) x t1 - dh x t1 / 2] =";
                strName = new string[] { "b1", "dh", "t1", "g1", "DA" };
                num = new float[] { b1, dh, t1, g1, f };
                pow = new int[] { 1, 1, 1, 0, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 5);
                Common0.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(b@1@ - g@1@) . t@1@ - d@h@ . t@1@ / 2] = ", strMath2, Common0.Format0(c, 1), " mm^2^");
            }
            else
            {
                c = f * ((d1 - g1) * t1 - dh * t1 / 2);
                strMath1 = " DA x [(d1 - g1) x t1 - dh x t1 / 2 ] =";
                strName = new string[] { "d1", "dh", "t1", "g1", "DA" };
                num = new float[] { d1, dh, t1, g1, f };
                pow = new int[] { 1, 1, 1, 0, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 5);
                Common0.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(d@1@ - g@1@) . t@1@ - d@h@ . t@1@ / 2] = ", strMath2, Common0.Format0(c, 1), " mm^2^");
            }
        }
        // The resistance is 0.75 × [e·Ant·Fu + 0.6·Agv·(Fy + Fu)/2] / 1000 in kN. For example,
        // with e = 1, c = 1000, b = 3800, Fy = 350 and Fu = 450: 0.75 × (450000 + 0.6 × 3800 ×
        // 400) / 1000 = 0.75 × 1362000 / 1000 = 1021.5 kN.
        d = 0.75f * (e * c * Fu + 0.6f * b * (Fy + Fu) / 2) / 1000;
        strMath1 = " 0.75 x [Ut x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
        strName = new string[] { "Ant", "Fu", "Agv", "Fy" };
        num = new float[] { c, Fu, b, Fy };
        pow = new int[] { 1, 0, 1, 0 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
        Common0.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@ . [U@t@ .A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", strMath2, Common0.Format0(d, 1), " kN");

        // When claw1 is positive and the section is W, only the web's share of the force is
        // checked: |Pf1| × web area (d1 − 2t1) × w1 over A1. For example, Pf1 = 500, d1 = 300, t1
        // = 15, w1 = 10 and A1 = 9000 give 500 × 2700 / 9000 = 150 kN, which is then divided by
        // Vr.
        if (claw1 > 0 && View0.SType[View0.MSection[s] - 1] == "W")
        {
            a = Mathf.Abs(Pf1) * (d1 - 2 * t1) * w1 / A1 / d;
            strMath1 = " |Pf1| x (d1 - 2 x t1) x w1 / (A1 x Vr) =";
            strName = new string[] { "Pf1", "Vr", "A1", "d1", "t1", "w1" };
            num = new float[] { Pf1, d, A1, d1, t1, w1 };
            pow = new int[] { 0, 1, 0, 1, 1, 1 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 6);
            Common0.FormStr0(ref n3, str3, " P@f1@. (d@1@ - 2 t@1@) . w@1@ / (A@1@. V@r@) = ", strMath2, Common0.Format0(a, 2));
        }
        else
        {
            // Otherwise the whole force magnitude is compared with Vr, so a compressive (negative)
            // Pf1 is treated the same as tension.
            a = Mathf.Abs(Pf1) / d;
            strMath1 = " |Pf1| / Vr =";
            strName = new string[] { "Pf1", "Vr" };
            num = new float[] { Pf1, d };
            pow = new int[] { 0, 1 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
            Common0.FormStr0(ref n3, str3, " P@f1@ / V@r@ = ", strMath2, Common0.Format0(a, 2));
        }
        // Res0 only ever grows here, so calling the checks in any order leaves the same maximum.
        if (a > Res0)
            Res0 = a;

        strName = null; num = null; pow = null;
        Common0 = null; View0 = null;
    }

    /// <summary>
    /// Same block shear check as BlockShear1, applied to bracing 2 with its own geometry, force and
    /// member id. Its section cases, factors and Res0 update are identical.
    /// </summary>
    public void BlockShear2(int mid2, string strNormal2, int n2, float g2, float p2, float  e2, float d2, float b2, float t2, float w2, float Fy, float Fu, float dh, float Pf2
        , float A2, int claw2)
    {
        var a = float.PositiveInfinity;
        float b = 1.0f, c = 1.0f;
        float d, e;
        string[] strName;
        float[] num;
        int[] pow;
        string strMath1, strMath2;

        View View0 = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Common0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        int s = View0.MemID.IndexOf(mid2);

        Common0.FormStr0(ref n3, str3, "-");
        Common0.FormStr0(ref n3, str3, "  # Bracing-2 Block Shear:#  *Cl. 13.11* ");

        e = 1.0f;
        if (View0.SType[View0.MSection[s] - 1] == "WT")
        {
            b = ((n2 - 1) * p2 + e2) * t2 * 2.0f;
            strMath1 = " 2 x [(n2 - 1) x p2 + e2] x t2 = ";
            strName = new string[] { "n2", "p2", "e2", "t2" };
            num = new float[] { n2, p2, e2, t2 };
            pow = new int[] { 0, 0, 1, 1 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
            Common0.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@2@ - 1).p@2@ + e@2@] . t@2@  = ", strMath2, Common0.Format0(b, 1), " mm^2^");

            c = (b2 - g2) * t2 - dh * t2;
            strMath1 = " (b2 - g2) x t2 - dh x t2 =";
            strName = new string[] { "b2", "dh", "t2", "g2" };
            num = new float[] { b2, dh, t2, g2 };
            pow = new int[] { 1, 1, 1, 0 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
            Common0.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (b@2@ - g@2@) . t@2@ - d@h@ . t@2@ = ", strMath2, Common0.Format0(c, 1), " mm^2^");
        }
        if (View0.SType[View0.MSection[s] - 1] == "W")
        {
            b = ((n2 - 1) * p2 + e2) * w2 * 2.0f;
            strMath1 = "  2 x [(n2 - 1) x p2 + e2] x w2 = ";
            strName = new string[] { "n2", "p2", "e2", "w2" };
            num = new float[] { n2, p2, e2, w2 };
            pow = new int[] { 0, 0, 1, 1 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
            Common0.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@2@ - 1).p@2@ + e@2@] . w@2@  = ", strMath2, Common0.Format0(b, 1), " mm^2^");

            c = (g2 - dh) * w2;
            strMath1 = " (g2 - dh) x w2 =";
            strName = new string[] { "dh", "w2", "g2" };
            num = new float[] { dh, w2, g2 };
            pow = new int[] { 1, 1, 0 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 3);
            Common0.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@2@ - d@h@). w@2@ = ", strMath2, Common0.Format0(c, 1), " mm^2^");
        }
        if (View0.SType[View0.MSection[s] - 1] == "L" || View0.SType[View0.MSection[s] - 1] == "2L")
        {
            e = 0.6f;
            float f = 1.0f;
            if (View0.SType[View0.MSection[s] - 1] == "2L")
                f = 2.0f;
            b = ((n2 - 1) * p2 + e2) * t2 * f;
            strMath1 = " DA x [(n2 - 1) x p2 + e2] x t2 = ";
            strName = new string[] { "n2", "p2", "e2", "t2", "DA" };
            num = new float[] { n2, p2, e2, t2, f };
            pow = new int[] { 0, 0, 1, 1, 0 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 5);
            Common0.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " k.[(n@2@ - 1).p@2@ + e@2@] . t@2@  = ", strMath2, Common0.Format0(b, 1), " mm^2^");
            if (strNormal2 == "Y")
            {
                c = f * ((b2 - g2) * t2 - dh * t2 / 2);
                strMath1 = " DA x [(b2 - g2) x t2 - dh x t2 / 2] =";
                strName = new string[] { "b2", "dh", "t2", "g2", "DA" };
                num = new float[] { b2, dh, t2, g2, f };
                pow = new int[] { 1, 1, 1, 0, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 5);
                Common0.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(b@2@ - g@2@) . t@2@ - d@h@ . t@2@ / 2] = ", strMath2, Common0.Format0(c, 1), " mm^2^");
            }
            else
            {
                c = f * ((d2 - g2) * t2 - dh * t2 / 2);
                strMath1 = " DA x [(d2 - g2) x t2 - dh x t2 / 2 ] =";
                strName = new string[] { "d2", "dh", "t2", "g2", "DA" };
                num = new float[] { d2, dh, t2, g2, f };
                pow = new int[] { 1, 1, 1, 0, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 5);
                Common0.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(d@2@ - g@2@) . t@2@ - d@h@ . t@2@ / 2] = ", strMath2, Common0.Format0(c, 1), " mm^2^");
            }
        }
        d = 0.75f * (e * c * Fu + 0.6f * b * (Fy + Fu) / 2) / 1000;
        strMath1 = " 0.75 x [Ut x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
        strName = new string[] { "Ant", "Fu", "Agv", "Fy" };
        num = new float[] { c, Fu, b, Fy };
        pow = new int[] { 1, 0, 1, 0 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
        Common0.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@ . [U@t@ .A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", strMath2, Common0.Format0(d, 1), " kN");

        // As in BlockShear1, the web-share force applies only when claw2 is positive and the
        // section is W.
        if (claw2 > 0 && View0.SType[View0.MSection[s] - 1] == "W")
        {
            a = Mathf.Abs(Pf2) * (d2 - 2 * t2) * w2 / A2 / d;
            strMath1 = " |Pf2| x (d2 - 2 x t2) x w2 / (A2 x Vr) =";
            strName = new string[] { "Pf2", "Vr", "A2", "d2", "t2", "w2" };
            num = new float[] { Pf2, d, A2, d2, t2, w2 };
            pow = new int[] { 0, 1, 0, 1, 1, 1 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 6);
            Common0.FormStr0(ref n3, str3, " P@f2@. (d@2@ - 2 t@2@) . w@2@ / (A@0@. V@r@) = ", strMath2, Common0.Format0(a, 2));
        }
        else
        {
            a = Mathf.Abs(Pf2) / d;
            strMath1 = " |Pf2| / Vr =";
            strName = new string[] { "Pf2", "Vr" };
            num = new float[] { Pf2, d };
            pow = new int[] { 0, 0 };
            strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
            Common0.FormStr0(ref n3, str3, " P@f2@ / V@r@ = ", strMath2, Common0.Format0(a, 2));
        }
        if (a > Res0)
            Res0 = a;

        strName = null; num = null; pow = null;
        Common0 = null; View0 = null;
    }

    /// <summary>
    /// Compression check of the gusset's Whitmore section for bracing 1. It takes effective length
    /// L01 and radius ry1, finds slenderness and then the reduced stress fs. It multiplies fs by
    /// area Apc1 for the resistance Cr and compares |Pf1| with it.
    /// </summary>
    public void GPlateCom1(float L01, float ry1, float Fyp, float Apc1, float Pf1)
    {
        float a, b, c, d, e;
        string[] strName;
        float[] num;
        int[] pow;
        string strMath1, strMath2;

        Commons Common0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Es0 is the steel elastic modulus in MPa, used only in the slenderness parameter.
        var Es0 = 200000f;

        Common0.FormStr0(ref n3, str3, "-");
        Common0.FormStr0(ref n3, str3, "  # Gusset Plate for Bracing-1 in Compression:#");
        Common0.FormStr0(ref n3, str3, "-");
        Common0.FormStr0(ref n3, str3, " the effective length of the Whitmore section:  L@0@ = ", Common0.Format0(L01, 0), " mm");

        // Slenderness with an assumed effective length factor of 1.2. For example, L01 = 300 and
        // ry1 = 5.774 give 1.2 × 300 / 5.774 ≈ 62.35.
        c = 1.2f * L01 / ry1;
        strMath1 = " 1.2 x L01 / ry1 = ";
        strName = new string[] { "L01", "ry1" };
        num = new float[] { L01, ry1 };
        pow = new int[] { 0, 1 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, " !r! = ", " k . L@0@ / r@y1@ = ", strMath2, Common0.Format0(c, 1), "  ,  Assume:  k = 1.2 ");

        // Non-dimensional slenderness c × √(Fyp / (π²·Es0)), following the printed formula that
        // reads Pow0(x, y) as x to the power y. With c = 62.35 and Fyp = 350 this is about 0.83.
        d = c * Pow0(Fyp / (Mathf.PI * Mathf.PI * Es0), 0.5f);
        var n = 1.34f;
        // fs = Fyp × (1 + λ^(2n))^(−1/n) with n = 1.34. The n is a float, so −1 / n is fractional
        // (about −0.746) rather than integer division. With λ = 0.83 and Fyp = 350, fs ≈ 350 ×
        // 1.607^−0.746 ≈ 246 MPa.
        e = Fyp * Pow0(1 + Pow0(d, 2 * n), -1 / n);

        strMath1 = " Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =";
        strName = new string[] { "Slend", "Fyp", "Es0" };
        num = new float[] { c, Fyp, Es0 };
        pow = new int[] { 1, 0, 0 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 3);
        Common0.FormStr0(ref n3, str3, " !l! = ", " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ", strMath2, Common0.Format0(d, 2));

        strMath1 = " Fyp x [1 + la^(2xn)^ ]^(-1/n)^ =";
        strName = new string[] { "Fyp", "la", "n" };
        num = new float[] { Fyp, d, n };
        pow = new int[] { 0, 2, 2 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 3);
        Common0.FormStr0(ref n3, str3, " f@s@ = ", " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ", strMath2, Common0.Format0(e, 1), " MPa");

        // Cr in kN uses resistance factor 0.9. The /1000 converts MPa × mm², which gives N, into
        // kN.
        b = 0.9f * Apc1 * e / 1000;
        strMath1 = " 0.9 x Apc1 x fs /1,000 =";
        strName = new string[] { "Apc1", "fs" };
        num = new float[] { Apc1, e };
        pow = new int[] { 0, 1 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, " C@r@ = ", " !f! . A@pc1@.f@s@ = ", strMath2, Common0.Format0(b, 1), " kN, *Cl. 13.3.1* ");

        // The force's magnitude is used, so the sign of Pf1 does not change the ratio.
        a = Mathf.Abs(Pf1) / b;
        strMath1 = " |Pf1| / Cr =";
        strName = new string[] { "Pf1", "Cr" };
        num = new float[] { Pf1, b };
        pow = new int[] { 1, 1 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, " P@f1@ / C@r@ = ", strMath2, Common0.Format0(a, 2));

        if (a > Res0)
            Res0 = a;
        strName = null; num = null; pow = null;
        Common0 = null;
    }

    /// <summary>
    /// Same compression check as GPlateCom1, for bracing 2 with L02, ry2, Apc2 and Pf2.
    /// </summary>
    public void GPlateCom2(float L02, float ry2, float Fyp, float Apc2, float Pf2)
    {
        float a, b, c, d, e;
        string[] strName;
        float[] num;
        int[] pow;
        string strMath1, strMath2;

        Commons Common0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        var Es0 = 200000f;

        Common0.FormStr0(ref n3, str3, "-");
        Common0.FormStr0(ref n3, str3, "  # Gusset Plate for Bracing-2 in Compression:#");
        Common0.FormStr0(ref n3, str3, "-");
        Common0.FormStr0(ref n3, str3, " the effective length of the Whitmore section:  L@0@ = ", Common0.Format0(L02, 0), " mm");

        c = 1.2f * L02 / ry2;
        strMath1 = " 1.2 x L02 / ry2 = ";
        strName = new string[] { "L02", "ry2" };
        num = new float[] { L02, ry2 };
        pow = new int[] { 0, 1 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, " !r! = ", " k . L@0@ / r@y2@ = ", strMath2, Common0.Format0(c, 1), "  ,  Assume:  k = 1.2 ");

        d = c * Pow0(Fyp / (Mathf.PI * Mathf.PI * Es0), 0.5f);
        var n = 1.34f;
        e = Fyp * Pow0(1 + Pow0(d, 2 * n), -1 / n);

        strMath1 = " Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =";
        strName = new string[] { "Slend", "Fyp", "Es0" };
        num = new float[] { c, Fyp, Es0 };
        pow = new int[] { 1, 0, 0 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 3);
        Common0.FormStr0(ref n3, str3, " !l! = ", " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ", strMath2, Common0.Format0(d, 2));

        strMath1 = " Fyp x [1 + la^(2xn)^ ]^(-1/n)^ =";
        strName = new string[] { "Fyp", "la", "n" };
        num = new float[] { Fyp, d, n };
        pow = new int[] { 0, 2, 2 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 3);
        Common0.FormStr0(ref n3, str3, " f@s@ = ", " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ", strMath2, Common0.Format0(e, 1), " MPa");

        b = 0.9f * Apc2 * e / 1000;
        strMath1 = " 0.9 x Apc2 x fs /1,000 =";
        strName = new string[] { "Apc2", "fs" };
        num = new float[] { Apc2, e };
        pow = new int[] { 0, 1 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, " C@r@ = ", " !f! . A@pc2@.f@s@ = ", strMath2, Common0.Format0(b, 1), " kN, *Cl. 13.3.1* ");

        a = Mathf.Abs(Pf2) / b;
        strMath1 = " |Pf2| / Cr =";
        strName = new string[] { "Pf2", "Cr" };
        num = new float[] { Pf2, b };
        pow = new int[] { 1, 1 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, " P@f2@ / C@r@ = ", strMath2, Common0.Format0(a, 2));

        if (a > Res0)
            Res0 = a;
        strName = null; num = null; pow = null;
        Common0 = null;
    }

    /// <summary>
    /// Tension check of the gusset plate for bracing 1. It first checks yielding of the Whitmore
    /// area. For bolted W, WT, or 2L members with strNormal1 equal to "Y", it adds a gusset block
    /// shear check.
    /// </summary>
    public void GPlateTen1(int bolt1, int mid1, string strNormal1, float tp, float Apc1, float Fyp, float Fup, float Pf1, int n1, float p1, float e1, float g1, float dh)
    {
        float a, b, c, d, e;
        string[] strName;
        float[] num;
        int[] pow;
        string strMath1, strMath2;

        View View0 = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Common0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        int s = View0.MemID.IndexOf(mid1);

        Common0.FormStr0(ref n3, str3, "-");
        Common0.FormStr0(ref n3, str3, "  # Gusset Plate for Bracing-1 in Tension:#");

        // Tr = 0.9 × Apc1 × Fyp / 1000 in kN. For example, Apc1 = 5000 and Fyp = 350 give 1575 kN.
        b = 0.9f * Apc1 * Fyp / 1000;
        // Unlike the compression checks, Pf1 is not made absolute here, so the ratio carries the
        // sign of the force.
        a = Pf1 / b;
        strMath1 = " 0.9 x Apc1 x Fyp /1,000  =";
        strName = new string[] { "Apc1", "Fyp" };
        num = new float[] { Apc1, Fyp };
        pow = new int[] { 0, 0 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, " T@r@ = ", " !f!. A@pc1@.F@yp@ = ", strMath2, Common0.Format0(b, 1), " kN, *Cl. 13.2* ");

        strMath1 = " Pf1 / Tr =";
        strName = new string[] { "Pf1", "Tr" };
        num = new float[] { Pf1, b };
        pow = new int[] { 1, 1 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, " P@f1@ / T@r@ = ", strMath2, Common0.Format0(a, 2));

        if (a > Res0)
            Res0 = a;

        // && binds tighter than ||, so the strNormal1 == "Y" test applies only to 2L. Any W or WT
        // section enters whatever strNormal1 holds.
        if (View0.SType[View0.MSection[s] - 1] == "W" || View0.SType[View0.MSection[s] - 1] == "WT" || View0.SType[View0.MSection[s] - 1] == "2L" && strNormal1 == "Y")
        {
            // Block shear of the plate is checked only when bolt1 is positive.
            if (bolt1 > 0)
            {
                Common0.FormStr0(ref n3, str3, "-");
                Common0.FormStr0(ref n3, str3, "  # gusset Plate Block Shear:# *Cl. 13.11(a)* ");
                // Two shear planes through the plate thickness tp, with the same length as the
                // member block shear.
                c = ((n1 - 1) * p1 + e1) * tp * 2;
                strMath1 = " 2 x [(n1 - 1) x p1 + e1] x tp = ";
                strName = new string[] { "n1", "p1", "e1", "tp" };
                num = new float[] { n1, p1, e1, tp };
                pow = new int[] { 0, 0, 1, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
                Common0.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " 2[(n@1@ - 1).p@1@ + e@1@] . t@p@  = ", strMath2, Common0.Format0(c, 1), " mm^2^");

                // Plate tension area is the gauge minus one hole, times tp.
                d = (g1 - dh) * tp;
                strMath1 = " (g1 - dh) x tp =";
                strName = new string[] { "dh", "tp", "g1" };
                num = new float[] { dh, tp, g1 };
                pow = new int[] { 0, 1, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 3);
                Common0.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (g@1@ - d@h@) . t@p@ = ", strMath2, Common0.Format0(d, 1), " mm^2^");

                // Same resistance form as the member block shear, with Ut fixed at 1.0 and the
                // plate's Fyp and Fup.
                e = 0.75f * (1.0f * d * Fup + 0.6f * c * (Fyp + Fup) / 2) / 1000;
                strMath1 = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
                strName = new string[] { "Ant", "Fup", "Agv", "Fyp" };
                num = new float[] { d, Fup, c, Fyp };
                pow = new int[] { 1, 0, 1, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
                Common0.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", strMath2, Common0.Format0(e, 1), " kN");

                // This ratio also uses the signed Pf1 and can raise Res0 independently of the
                // yield ratio above.
                a = Pf1 / e;
                strMath1 = "  Pf1 / Vr =";
                strName = new string[] { "Pf1", "Vr" };
                num = new float[] { Pf1, e };
                pow = new int[] { 0, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
                Common0.FormStr0(ref n3, str3, " P@f1@ / V@r@ = ", strMath2, Common0.Format0(a, 2));

                if (a > Res0)
                    Res0 = a;
            }
        }
        strName = null; num = null; pow = null;
        Common0 = null; View0 = null;
    }

     /// <summary>
     /// Same tension and block shear check as GPlateTen1, for bracing 2, including the same
     /// &amp;&amp; and || grouping on strNormal2.
     /// </summary>
     public void GPlateTen2(int bolt2, int mid2, string strNormal2, float tp, float Apc2, float Fyp, float Fup, float Pf2, int n2, float p2, float e2, float g2, float dh)
    {
        float a, b, c, d, e;
        string[] strName;
        float[] num;
        int[] pow;
        string strMath1, strMath2;

        View View0 = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Common0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        int s = View0.MemID.IndexOf(mid2);

        Common0.FormStr0(ref n3, str3, "-");
        Common0.FormStr0(ref n3, str3, "  # Gusset Plate for Bracing-2 in Tension:#");

        b = 0.9f * Apc2 * Fyp / 1000;
        a = Pf2 / b;
        strMath1 = " 0.9 x Apc2 x Fyp /1,000  =";
        strName = new string[] { "Apc2", "Fyp" };
        num = new float[] { Apc2, Fyp };
        pow = new int[] { 0, 0 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, " T@r@ = ", " !f!. A@pc2@.F@yp@ = ", strMath2, Common0.Format0(b, 1), " kN, *Cl. 13.2* ");

        strMath1 = " Pf2 / Tr =";
        strName = new string[] { "Pf2", "Tr" };
        num = new float[] { Pf2, b };
        pow = new int[] { 1, 1 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, " P@f2@ / T@r@ = ", strMath2, Common0.Format0(a, 2));
        if (a > Res0)
            Res0 = a;

        if (View0.SType[View0.MSection[s] - 1] == "W" || View0.SType[View0.MSection[s] - 1] == "WT" || View0.SType[View0.MSection[s] - 1] == "2L" && strNormal2 == "Y")
        {
            if (bolt2 > 0)
            {
                Common0.FormStr0(ref n3, str3, "-");
                Common0.FormStr0(ref n3, str3, "  # gusset Plate Block Shear:# *Cl. 13.11(a)* ");
                c = ((n2 - 1) * p2 + e2) * tp * 2;
                strMath1 = " 2 x [(n2 - 1) x p2 + e2] x tp = ";
                strName = new string[] { "n2", "p2", "e2", "tp" };
                num = new float[] { n2, p2, e2, tp };
                pow = new int[] { 0, 0, 1, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
                Common0.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " 2[(n@2@ - 1).p@2@ + e@2@] . t@p@  = ", strMath2, Common0.Format0(c, 1), " mm^2^");

                d = (g2 - dh) * tp;
                strMath1 = " (g2 - dh) x tp =";
                strName = new string[] { "dh", "tp", "g2" };
                num = new float[] { dh, tp, g2 };
                pow = new int[] { 0, 1, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 3);
                Common0.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (g@2@ - d@h@) . t@p@ = ", strMath2, Common0.Format0(d, 1), " mm^2^");

                e = 0.75f * (1.0f * d * Fup + 0.6f * c * (Fyp + Fup) / 2) / 1000;
                strMath1 = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
                strName = new string[] { "Ant", "Fup", "Agv", "Fyp" };
                num = new float[] { d, Fup, c, Fyp };
                pow = new int[] { 1, 0, 1, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 4);
                Common0.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", strMath2, Common0.Format0(e, 1), " kN");

                a = Pf2 / e;
                strMath1 = "  Pf2 / Vr =";
                strName = new string[] { "Pf2", "Vr" };
                num = new float[] { Pf2, e };
                pow = new int[] { 0, 0 };
                strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
                Common0.FormStr0(ref n3, str3, " P@f2@ / V@r@ = ", strMath2, Common0.Format0(a, 2));
                if (a > Res0)
                    Res0 = a;
            }
        }
        strName = null; num = null; pow = null;
        Common0 = null; View0 = null;
    }

    /// <summary>
    /// Computes the Whitmore section properties for bracing 1's gusset and returns them through out
    /// parameters. Apc1 and ry1 are what GPlateCom1 and GPlateTen1 take as area and radius of
    /// gyration.
    /// </summary>
    public void GrossSec1(float tp, float bw1, out float Apc1, out float ry1)
    {
        string[] strName;
        float[] num;
        int[] pow;
        string strMath1, strMath2;
        Commons Common0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        Common0.FormStr0(ref n3, str3, "-");
        Common0.FormStr0(ref n3, str3, "  #Calculate Gusset Plate (for Bracing-1) Gross Area Properties:#");
        Common0.FormStr0(ref n3, str3, "-");
        // Gross area is plate thickness times Whitmore width. For example, tp = 20 and bw1 = 250
        // give 5000 mm².
        Apc1 = (tp * bw1);
        // 3.464 is about √12, so this is the radius of gyration of a rectangle about its thin
        // axis, t/√12. tp = 20 gives about 5.77 mm.
        ry1 = tp / 3.464f;

        strMath1 = " tp x Bw1 = ";
        strName = new string[] { "tp", "Bw1" };
        num = new float[] { tp, bw1 };
        pow = new int[] { 0, 0 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 2);
        Common0.FormStr0(ref n3, str3, "   Gross area of the Whitmore section: A@pc1@ = ", " t@p@ . B@w1@ = ", strMath2, Common0.Format0(Apc1, 0), " mm^2^");

        strMath1 = " tp / 3.464 = ";
        strName = new string[] { "tp" };
        num = new float[] { tp };
        pow = new int[] { 0 };
        strMath2 = Common0.StrFormu(strMath1, strName, num, pow, 1);
        Common0.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@y1@ = ", " t@p@ / (12)^0.5^ = ", strMath2, Common0.Format0(ry1, 1), " mm");
        strName = null; num = null; pow = null;
        Common0 = null;

    }
}
