/*
 * Two report routines for the Chevron component. Each works out a bracing connection's capacities,
 * appends a step-by-step calculation to str3 through Commons.FormStr0, and raises the shared field
 * Res0 to its own demand-to-capacity ratio. Both look the member up by ID in View.MemID. They then
 * use View.MSection (stored 1-based, hence the "- 1") to index View.SType, and the section-type
 * string picks the formulas. The View and Commons components are fetched from "Main Camera" on
 * every call. Both methods write into the same str3 report, so the order in which they are called
 * is the order of their blocks in the report. Neither method ever lowers Res0.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Runtime.InteropServices;

public partial class Chevron : MonoBehaviour
{


    /// <summary>
    /// Finds Prb, the force on one bolt of bracing-2, and Vcb, the smallest of several per-bolt
    /// limit values. It reports Prb / Vcb and keeps that ratio in Res0 if it is larger. When
    /// optLRFD is true, each resistance is multiplied by 0.75. Otherwise each is divided by 2.0,
    /// except Vcb1, whose constants are folded together (0.6 × 0.75 ≈ 0.8 / 2 is not used; see the
    /// Vcb1 branches).
    /// </summary>
    public void USBoltShear2(bool optLRFD, int mid2, int cplate2, int n2, float Pu2, float d0, float e2, float Fub, float tp, float Fyp, float Fup, float Fy, float Fu, float t2, float w2, float tc2, float d2, float A2, int claw2)
    {
        int i4;
        float Vcb1, Vcb2, Vcb3, Vcb4, Vcb5 = 1f, Vcb6 = 1f, Vcb7 = 1f, Vcb, Rat;
        float vLn;
        // The hole diameter is the bolt size plus 1/16, used only in the tear-out terms. For
        // example, d0 = 0.75 gives dh = 0.8125.
        float dh = d0 + 1.0f / 16f;
        string s1, s2;
        string[] s3;
        float[] s5;
        int[] s6;
        View View = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        // Every report block opens with a "-" line and then a heading. All later output is
        // appended through the same ref pair (n3, str3), so lines appear in call order.
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  # Bolt Shear for Bracing-2:#");

        i4 = View.MemID.IndexOf(mid2);
        if (View.SType[View.MSection[i4] - 1] == "WT" || View.SType[View.MSection[i4] - 1] == "W" || View.SType[View.MSection[i4] - 1] == "2L")
        {
            // The demand per bolt has three cases. A W member with claw2 > 0 gets the scaled
            // formula. WT, 2L and other W members divide the force by 2·n2. All remaining section
            // types, including "L", divide only by n2.
            if (claw2 > 0 && View.SType[View.MSection[i4] - 1] == "W")
            {
                // The force is scaled by (d2 − 2·t2)·w2 / A2, then shared over n2 bolts and
                // halved. For example, |Pu2| = 100, d2 = 10, t2 = 0.5, w2 = 0.3, A2 = 5 and n2 = 3
                // give 100 × 9 × 0.3 / 5 / 3 / 2 = 9.0 kips.
                vLn = Mathf.Abs(Pu2) * (d2 - 2 * t2) * w2 / A2 / n2 / 2f;
                s2 = "  |Pu2| x (d2 - 2 x t2) x w2 / (2 x A2 x n2) =";
                s3 = new string[] { "Pu2", "n2", "d2", "A2", "w2", "t2" };
                s5 = new float[] { Pu2, n2, d2, A2, w2, t2 }; ;
                s6 = new int[] { 1, 0, 2, 2, 3, 3 };
                // This is the pattern used for every value below. s2 is a plain-text template, s3
                // lists the names in it, s5 holds their values in the same order, and s6 gives one
                // integer per name. The last argument is the count of names. StrFormu returns the
                // substituted text s1, and FormStr0 then appends the label, the symbolic formula,
                // s1 and the rounded result.
                s1 = Commons.StrFormu(s2, s3, s5, s6, 6);
                if (optLRFD)
                {
                    Commons.FormStr0(ref n3, str3, " P@rb@ = P@u2@. (d@2@ - 2 t@2@). w@2@ / (2 A@2@. n@2@) = ", s1, Commons.Format0(vLn, 1), " kips");
                }
                else
                {
                    Commons.FormStr0(ref n3, str3, " P@rb@ = P@a2@. (d@2@ - 2 t@2@). w@2@ / (2 A@2@. n@2@) = ", s1, Commons.Format0(vLn, 1), " kips");
                }
            }
            else
            {
                // For the same |Pu2| = 100 and n2 = 3, this branch gives 100 / 3 / 2 ≈ 16.7 kips.
                vLn = Mathf.Abs(Pu2) / n2 / 2f;
                s2 = " |Pu2| / (2 x n2) = ";
                s3 = new string[] { "Pu2", "n2" };
                s5 = new float[] { Pu2, n2 };
                s6 = new int[] { 1, 0 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 2);
                if (optLRFD)
                {
                    Commons.FormStr0(ref n3, str3, " P@rb@ = ", " P@u2@ / (2 n@2@) = ", s1, Commons.Format0(vLn, 1), " kips");
                }
                else
                {
                    Commons.FormStr0(ref n3, str3, " P@rb@ = ", " P@a2@ / (2 n@2@) = ", s1, Commons.Format0(vLn, 1), " kips");
                }
            }
        }
        else
        {
            // Sections outside WT, W and 2L use the full per-bolt share. For example, 100 / 3 ≈
            // 33.3 kips.
            vLn = Mathf.Abs(Pu2) / n2;
            s2 = " |Pu2| / n2 = ";
            s3 = new string[] { "Pu2", "n2" };
            s5 = new float[] { Pu2, n2 };
            s6 = new int[] { 1, 0 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 2);
            if (optLRFD)
            {
                Commons.FormStr0(ref n3, str3, " P@rb@ = ", " P@u2@ / n@2@ = ", s1, Commons.Format0(vLn, 1), " kips");
            }
            else
            {
                Commons.FormStr0(ref n3, str3, " P@rb@ = ", " P@a2@ / n@2@ = ", s1, Commons.Format0(vLn, 1), " kips");
            }
        }
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
        // A W bracing with a connection plate (cplate2 > 0) gets twice the single-plane value.
        // With Fub = 90 and d0 = 0.75, the area πd0²/4 is about 0.442. That gives about 23.9 kips
        // here, against 11.9 in the LRFD else-branch.
        if (View.SType[View.MSection[i4] - 1] == "W" && cplate2 > 0)
        {
            if (optLRFD)
            {
                // The coefficient 0.6 is 0.4 × 0.75 × 2, as the s2 text spells out.
                Vcb1 = 0.6f * Fub * Mathf.PI * d0 * d0 / 4f;
                s2 = "  0.4 x 0.75 x 2 x Fub x 3.14 x d0^2^ / 4 =";
                s3 = new string[] { "Fub", "d0" };
                s5 = new float[] { Fub, d0 };
                s6 = new int[] { 0, 3 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 2);
                Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ =", "  0.4 !f!.(2) F@ub@.!p!.d@0@^2^ / 4 = ", s1, Commons.Format0(Vcb1, 1), " kips, *J3-1* ");
            }
            else
            {
                // The coefficient 0.8 / 2 is 0.4 × 2 / 2.0. With Fub = 90 and d0 = 0.75, this
                // gives about 15.9 kips.
                Vcb1 = 0.8f * Fub * Mathf.PI * d0 * d0 / 4f / 2f;
                s2 = "  0.4 x 2 x Fub x 3.14 x d0^2^ / (4 x 2) =";
                s3 = new string[] { "Fub", "d0" };
                s5 = new float[] { Fub, d0 };
                s6 = new int[] { 0, 3 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 2);
                Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ =", "  0.4 (2) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", s1, Commons.Format0(Vcb1, 1), " kips, *J3-1* ");
            }
        }
        else
        {
            if (optLRFD)
            {
                // The coefficient 0.3 is 0.4 × 0.75 × 1. With Fub = 90 and d0 = 0.75, this gives
                // 0.3 × 90 × 0.442 ≈ 11.9 kips.
                Vcb1 = 0.3f * Fub * Mathf.PI * d0 * d0 / 4f;
                s2 = "  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
                s3 = new string[] { "Fub", "d0" };
                s5 = new float[] { Fub, d0 };
                s6 = new int[] { 0, 3 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 2);
                Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! .(1).F@ub@.!p!.d@0@^2^ / 4 = ", s1, Commons.Format0(Vcb1, 1), " kips, *J3-6a* ");
            }
            else
            {
                Vcb1 = 0.4f * Fub * Mathf.PI * d0 * d0 / 4f / 2f;
                s2 = "  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
                s3 = new string[] { "Fub", "d0" };
                s5 = new float[] { Fub, d0 };
                s6 = new int[] { 0, 3 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 2);
                Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", s1, Commons.Format0(Vcb1, 1), " kips, *J3-6a* ");
            }
        }


        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Gusset plate Bearing Resistance * ");
        // Gusset plate bearing depends only on tp, d0 and Fup, so it does not vary with section
        // type.
        if (optLRFD)
        {
            Vcb2 = 2.4f * 0.75f * tp * d0 * Fup;
            s2 = " 2.4 x 0.75 x tp x d0 x Fup = ";
            s3 = new string[] { "tp", "d0", "Fup" };
            s5 = new float[] { tp, d0, Fup };
            s6 = new int[] { 3, 3, 0 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
            Commons.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", s1, Commons.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb2 = 2.4f * tp * d0 * Fup / 2.0f;
            s2 = " 2.4 x tp x d0 x Fup / 2.0 = ";
            s3 = new string[] { "tp", "d0", "Fup" };
            s5 = new float[] { tp, d0, Fup };
            s6 = new int[] { 3, 3, 0 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
            Commons.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ", s1, Commons.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        // W bracing bears through its w2 thickness; every other section type uses t2.
        if (View.SType[View.MSection[i4] - 1] == "W")
        {
            if (optLRFD)
            {
                Vcb3 = 2.4f * 0.75f * w2 * d0 * Fu;
                s2 = " 2.4 x 0.75 x w2 x d0 x Fu = ";
                s3 = new string[] { "w2", "d0", "Fu" };
                s5 = new float[] { w2, d0, Fu };
                s6 = new int[] { 3, 3, 0 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
                Commons.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@2@. d@0@. F@u@  = ", s1, Commons.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
            else
            {
                Vcb3 = 2.4f * w2 * d0 * Fu / 2.0f;
                s2 = " 2.4 x w2 x d0 x Fu / 2.0 = ";
                s3 = new string[] { "w2", "d0", "Fu" };
                s5 = new float[] { w2, d0, Fu };
                s6 = new int[] { 3, 3, 0 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
                Commons.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@2@. d@0@. F@u@ / &Omega;  = ", s1, Commons.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
        }
        else
        {
            if (optLRFD)
            {
                Vcb3 = 2.4f * 0.75f * t2 * d0 * Fu;
                s2 = " 2.4 x 0.75 x t2 x d0 x Fu = ";
                s3 = new string[] { "t2", "d0", "Fu" };
                s5 = new float[] { t2, d0, Fu };
                s6 = new int[] { 3, 3, 0 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
                Commons.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@2@. d@0@. F@u@  = ", s1, Commons.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
            else
            {
                Vcb3 = 2.4f * t2 * d0 * Fu / 2.0f;
                s2 = " 2.4 x t2 x d0 x Fu / 2.0 = ";
                s3 = new string[] { "t2", "d0", "Fu" };
                s5 = new float[] { t2, d0, Fu };
                s6 = new int[] { 3, 3, 0 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
                Commons.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@2@. d@0@. F@u@ / &Omega;  = ", s1, Commons.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
        }
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        if (optLRFD)
        {
            // The clear edge distance is e2 minus half a hole. For example, e2 = 1.5 and dh =
            // 0.8125 give 1.094. With tp = 0.5 and Fup = 58, the result is 1.2 × 0.75 × 1.094 ×
            // 0.5 × 58 ≈ 28.5 kips. If e2 is below dh / 2, this value is negative and will be
            // taken as the minimum.
            Vcb4 = 1.2f * 0.75f * (e2 - dh / 2.0f) * tp * Fup;
            s2 = " 2 x 0.6 x 0.75 [e2 - dh / 2] x tp x Fup = ";
            s3 = new string[] { "tp", "dh", "Fup", "e2" };
            s5 = new float[] { tp, dh, Fup, e2 };
            s6 = new int[] { 2, 2, 0, 2 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
            Commons.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6). !f!. [e@2@ - d@h@/2]. t@p@. F@up@ = ", s1, Commons.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb4 = 1.2f * (e2 - dh / 2.0f) * tp * Fup / 2.0f;
            s2 = " 2 x 0.6 x [e2 - dh / 2] x tp x Fup / 2.0 = ";
            s3 = new string[] { "tp", "dh", "Fup", "e2" };
            s5 = new float[] { tp, dh, Fup, e2 };
            s6 = new int[] { 3, 3, 0, 2 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
            Commons.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6) [e@2@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", s1, Commons.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        // Bracing tear-out uses t2 for WT, L and 2L, and w2 for everything else, including W. This
        // grouping differs from the demand and bearing branches above.
        if (View.SType[View.MSection[i4] - 1] == "WT" || View.SType[View.MSection[i4] - 1] == "L" || View.SType[View.MSection[i4] - 1] == "2L")
        {
            if (optLRFD)
            {
                Vcb5 = 1.2f * 0.75f * (e2 - dh / 2.0f) * t2 * Fu;
                s2 = " 2 x 0.6 x 0.75 [e2 - dh / 2] x t2 x Fu = ";
                s3 = new string[] { "t2", "dh", "Fu", "e2" };
                s5 = new float[] { t2, dh, Fu, e2 };
                s6 = new int[] { 3, 3, 0, 2 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
                Commons.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@2@ - d@h@/2]. t@2@. F@u@ = ", s1, Commons.Format0(Vcb5, 1), " kips, *J4-5* ");
            }
            else
            {
                Vcb5 = 1.2f * (e2 - dh / 2.0f) * t2 * Fu / 2.0f;
                s2 = " 2 x 0.6 x [e2 - dh / 2] x t2 x Fu / 2.0 = ";
                s3 = new string[] { "t2", "dh", "Fu", "e2" };
                s5 = new float[] { t2, dh, Fu, e2 };
                s6 = new int[] { 3, 3, 0, 2 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
                Commons.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@2@ - d@h@/2]. t@2@. F@u@ / &Omega; = ", s1, Commons.Format0(Vcb5, 1), " kips, *J4-5* ");
            }

        }
        else
        {
            if (optLRFD)
            {
                Vcb5 = 1.2f * 0.75f * (e2 - dh / 2.0f) * w2 * Fu;
                s2 = " 2 x 0.6 x 0.75 [e2 - dh / 2] x w2 x Fu = ";
                s3 = new string[] { "w2", "dh", "Fu", "e2" };
                s5 = new float[] { w2, dh, Fu, e2 };
                s6 = new int[] { 3, 3, 0, 2 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
                Commons.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@2@ - d@h@/2]. w@2@. F@u@ = ", s1, Commons.Format0(Vcb5, 1), " kips, *J4-5* ");
            }
            else
            {
                Vcb5 = 1.2f * (e2 - dh / 2.0f) * w2 * Fu / 2.0f;
                s2 = " 2 x 0.6 x [e2 - dh / 2] x w2 x Fu / 2.0 = ";
                s3 = new string[] { "w2", "dh", "Fu", "e2" };
                s5 = new float[] { w2, dh, Fu, e2 };
                s6 = new int[] { 3, 3, 0, 2 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
                Commons.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@2@ - d@h@/2]. w@2@. F@u@ / &Omega; = ", s1, Commons.Format0(Vcb5, 1), " kips, *J4-5* ");
            }

        }
        // Vcb6 and Vcb7 are assigned only under this condition. The minimum below checks them only
        // under the same condition, so their initial value of 1 never reaches Vcb.
        if (cplate2 > 0 && View.SType[View.MSection[i4] - 1] == "W")
        {
            Commons.FormStr0(ref n3, str3, "-");
            Commons.FormStr0(ref n3, str3, "  * Connection plate Bearing Resistance * ");
            if (optLRFD)
            {
                // The leading factor 2 counts two connection-plate thicknesses tc2, matching the
                // "2[...]" shown in the report.
                Vcb6 = 2f * 2.4f * 0.75f * tc2 * d0 * Fup;
                s2 = " 2 x 2.4 x 0.75 x tc2 x d0 x Fup = ";
                s3 = new string[] { "tc2", "d0", "Fup" };
                s5 = new float[] { tc2, d0, Fup };
                s6 = new int[] { 3, 3, 0 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
                Commons.FormStr0(ref n3, str3, " V@cb6@ = ", " 2[2.4 !f! .t@c2@. d@0@. F@up@] = ", s1, Commons.Format0(Vcb6, 1), " kips, *J3-6a*  ");
                Commons.FormStr0(ref n3, str3, "-");
                Commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");
                // This is the same tear-out form as the gusset plate, doubled and taken over tc2.
                Vcb7 = 2f * 1.2f * 0.75f * (e2 - dh / 2.0f) * tc2 * Fup;
                s2 = " 2 x 2 x 0.6 x 0.75 x (e2 - dh / 2) x tc2 x Fup = ";
                s3 = new string[] { "tc2", "dh", "Fup", "e2" };
                s5 = new float[] { tc2, dh, Fup, e2 };
                s6 = new int[] { 3, 3, 0, 2 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
                Commons.FormStr0(ref n3, str3, " V@cb7@ = ", " 2[2 (0.6) !f!. (e@2@ - d@h@)/2). t@c2@. F@up@]= ", s1, Commons.Format0(Vcb7, 1), " kips, *J4-5* ");

            }
            else
            {
                Vcb6 = 2f * 2.4f * tc2 * d0 * Fup / 2.0f;
                s2 = " 2 x 2.4 x tc2 x d0 x Fup / 2.0 = ";
                s3 = new string[] { "tc2", "d0", "Fup" };
                s5 = new float[] { tc2, d0, Fup };
                s6 = new int[] { 3, 3, 0 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
                Commons.FormStr0(ref n3, str3, " V@cb6@ = ", " 2[2.4 t@c2@. d@0@. F@up@ / &Omega;] = ", s1, Commons.Format0(Vcb6, 1), " kips, *J3-6a*  ");
                Commons.FormStr0(ref n3, str3, "-");
                Commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");
                Vcb7 = 2f * 1.2f * (e2 - dh / 2.0f) * tc2 * Fup / 2.0f;
                s2 = " 2 x 2 x 0.6 x (e2 - dh / 2) x tc2 x Fup / 2.0 = ";
                s3 = new string[] { "tc2", "dh", "Fup", "e2" };
                s5 = new float[] { tc2, dh, Fup, e2 };
                s6 = new int[] { 3, 3, 0, 2 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
                Commons.FormStr0(ref n3, str3, " V@cb7@ = ", " 2[2 (0.6)(e@2@ - d@h@)/2). t@c2@. F@up@ / &Omega;]= ", s1, Commons.Format0(Vcb7, 1), " kips, *J4-5* ");
            }
        }
        Commons.FormStr0(ref n3, str3, "-");

        // Vcb is the smallest resistance found, taken in the order Vcb1 to Vcb5. Ties keep the
        // earlier value, which is the same number either way.
        Vcb = Vcb1;
        if (Vcb2 < Vcb) { Vcb = Vcb2; }
        if (Vcb3 < Vcb) { Vcb = Vcb3; }
        if (Vcb4 < Vcb) { Vcb = Vcb4; }
        if (Vcb5 < Vcb) { Vcb = Vcb5; }
        // The list printed in the report must match the set compared. Vcb6 and Vcb7 are added only
        // when they were computed.
        if (cplate2 > 0 && View.SType[View.MSection[i4] - 1] == "W")
        {
            if (Vcb6 < Vcb) { Vcb = Vcb6; }
            if (Vcb7 < Vcb) { Vcb = Vcb7; }
            s2 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
            s3 = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7" };
            s5 = new float[] { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7 };
            s6 = new int[] { 1, 1, 1, 1, 1, 1, 1 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 7);
            Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@,  V@cb7@] = ", s1, Commons.Format0(Vcb, 1), " kips");

        }
        else
        {
            s2 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5] =";
            s3 = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5" };
            s5 = new float[] { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5 };
            s6 = new int[] { 1, 1, 1, 1, 1, };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 5);
            Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@] = ", s1, Commons.Format0(Vcb, 1), " kips");

        }
        Commons.FormStr0(ref n3, str3, "-");
        // The ratio divides the Prb shown above by Vcb. For example, Prb = 9 and Vcb = 11.9 give
        // 0.76.
        Rat = vLn / Vcb;
        s2 = "  Prb / Vcb =";
        s3 = new string[] { "Prb", "Vcb" };
        s5 = new float[] { vLn, Vcb };
        s6 = new int[] { 1, 1, };
        s1 = Commons.StrFormu(s2, s3, s5, s6, 2);
        Commons.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", s1, Commons.Format0(Rat, 2));
        // Res0 only moves upward, so after several checks it holds the largest ratio reported.
        if (Rat > Res0)
        { Res0 = Rat; }
        // Clearing these locals has no effect on the report already written.
        s3 = null; s5 = null; s6 = null;
        Commons = null;
        View = null;
    }
    /// <summary>
    /// Checks block shear on bracing-1. It builds the gross shear area Agv, net shear area Anv and
    /// net tension area Ant for the member's section type. It then takes Vc as the smaller of two
    /// combined capacities and records |Pu1| / Vc (scaled for W with claw1 &gt; 0) in Res0 if it is
    /// larger. The argument dh is the hole size itself; unlike USBoltShear2, it is not derived
    /// here.
    /// </summary>
    public void USBlockShear1(bool optLRFD, int mid1, string strNormal1, int n1, float g1, float p1, float e1, float d1, float b1, float t1, float w1, float Fy, float Fu, float dh, float Pu1, float A1, int claw1)
    {
        int i1;
        // The areas start at 1. A section type other than WT, W, L or 2L leaves all three at 1,
        // and the capacity step runs on those values.
        float Anv = 1f, Agv = 1f, Ant = 1f, Pu11;
        float FuA, vFuA, Vc;
        string s1, s2;
        string[] s3;
        float[] s5;
        int[] s6;
        View View = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  # Bracing-1 Block Shear:#");
        i1 = View.MemID.IndexOf(mid1);
        // The WT, W and L/2L checks are separate if-statements rather than else-if. Only one can
        // match a given SType string, so one set of areas is written.
        if (View.SType[View.MSection[i1] - 1] == "WT")
        {
            // The shear length per line is (n1 − 1)·p1 + e1, taken on two planes of thickness t1.
            // For example, n1 = 3, p1 = 3, e1 = 1.5 and t1 = 0.5 give 7.5 × 0.5 × 2 = 7.5.
            Agv = ((float)(n1 - 1f) * p1 + e1) * t1 * 2f;
            s2 = " 2 x [(n1 - 1) x p1 + e1] x t1 = ";
            s3 = new string[] { "n1", "p1", "e1", "t1" };
            s5 = new float[] { n1, p1, e1, t1 };
            s6 = new int[] { 0, 2, 2, 3 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
            Commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@1@ - 1).p@1@ + e@1@] . t@1@  = ", s1, Commons.Format0(Agv, 2), " in.^2^");

            // Each shear line loses n1 − 0.5 holes. In the example, 7.5 − 0.8125 × 2.5 × 0.5 × 2 ≈
            // 5.47.
            Anv = Agv - dh * ((float)(n1) - 0.5f) * t1 * 2f;
            s2 = " Agv - 2 x dh x (n1 - 0.5) x t1 =";
            s3 = new string[] { "Agv", "dh", "t1", "n1" };
            s5 = new float[] { Agv, dh, t1, n1 };
            s6 = new int[] { 2, 3, 3, 0 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
            Commons.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@1@ - 0.5) . t@1@ = ", s1, Commons.Format0(Anv, 2), " in.^2^");


            // For WT, the tension area is the width b1 − g1 less one full hole. For example, b1 =
            // 8 and g1 = 5.5 give 1.25 − 0.406 ≈ 0.84.
            Ant = (b1 - g1) * t1 - dh * t1;
            s2 = " (b1 - g1) x t1 - dh x t1 =";
            s3 = new string[] { "b1", "dh", "t1", "g1" };
            s5 = new float[] { b1, dh, t1, g1 };
            s6 = new int[] { 2, 3, 3, 2 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
            Commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (b@1@ - g@1@) . t@1@ - d@h@ . t@1@ = ", s1, Commons.Format0(Ant, 2), " in.^2^");
        }
        if (View.SType[View.MSection[i1] - 1] == "W")
        {
            Agv = ((n1 - 1f) * p1 + e1) * w1 * 2.0f;
            s2 = "  2 x [(n1 - 1) x p1 + e1] x w1 = ";
            s3 = new string[] { "n1", "p1", "e1", "w1" };
            s5 = new float[] { n1, p1, e1, w1 };
            s6 = new int[] { 0, 2, 2, 3 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
            Commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@1@ - 1).p@1@ + e@1@] . w@1@  = ", s1, Commons.Format0(Agv, 2), " in.^2^");
            Anv = Agv - dh * (n1 - 0.5f) * w1 * 2.0f;
            s2 = " Agv - 2 x dh x (n1 - 0.5) x w1 =";
            s3 = new string[] { "Agv", "dh", "w1", "n1" };
            s5 = new float[] { Agv, dh, w1, n1 };
            s6 = new int[] { 2, 3, 3, 0 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
            Commons.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@1@ - 0.5) . w@1@ = ", s1, Commons.Format0(Anv, 2), " in.^2^");

            // For W, the tension width is g1 less one hole, taken over w1.
            Ant = (g1 - dh) * w1;
            s2 = " (g1 - dh) x w1 =";
            s3 = new string[] { "dh", "w1", "g1" };
            s5 = new float[] { dh, w1, g1 };
            s6 = new int[] { 3, 3, 2 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
            Commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@1@ - d@h@). w@1@ = ", s1, Commons.Format0(Ant, 2), " in.^2^");
        }
        if (View.SType[View.MSection[i1] - 1] == "L" || View.SType[View.MSection[i1] - 1] == "2L")
        {
            // DA multiplies every area: 1 for "L" and 2 for "2L". The report prints it as k.
            float DA = 1f;
            if (View.SType[View.MSection[i1] - 1] == "2L") { DA = 2f; }
            Agv = ((n1 - 1f) * p1 + e1) * t1 * DA;
            s2 = " DA x [(n1 - 1) x p1 + e1] x t1 = ";
            s3 = new string[] { "n1", "p1", "e1", "t1", "DA" };
            s5 = new float[] { n1, p1, e1, t1, DA };
            s6 = new int[] { 0, 2, 2, 3, 0 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 5);
            Commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " k.[(n@1@ - 1).p@1@ + e@1@] . t@1@  = ", s1, Commons.Format0(Agv, 2), " in.^2^");

            Anv = Agv - dh * (n1 - 0.5f) * t1 * DA;
            s2 = " Agv - DA x dh x (n1 - 0.5) x t1 =";
            s3 = new string[] { "Agv", "dh", "t1", "n1", "DA" };
            s5 = new float[] { Agv, dh, t1, n1, DA };
            s6 = new int[] { 2, 3, 3, 0, 0 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 5);
            Commons.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - k . d@h@ . (n@1@ - 0.5) . t@1@ = ", s1, Commons.Format0(Anv, 2), " in.^2^");
            // strNormal1 equal to "X" measures the tension leg from d1. Any other value uses b1.
            // Both subtract only half a hole.
            if (strNormal1 == "X")
            {
                Ant = DA * ((d1 - g1) * t1 - dh * t1 / 2f);
                s2 = " DA x [(d1 - g1) x t1 - dh x t1 / 2 ] =";
                s3 = new string[] { "d1", "dh", "t1", "g1", "DA" };
                s5 = new float[] { d1, dh, t1, g1, DA };
                s6 = new int[] { 2, 3, 3, 2, 0 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 5);
                Commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(d@1@ - g@1@) . t@1@ - d@h@ . t@1@ / 2] = ", s1, Commons.Format0(Ant, 2), " in.^2^");
            }
            else
            {
                Ant = DA * ((b1 - g1) * t1 - dh * t1 / 2f);
                s2 = " DA x [(b1 - g1) x t1 - dh x t1 / 2] =";
                s3 = new string[] { "b1", "dh", "t1", "g1", "DA" };
                s5 = new float[] { b1, dh, t1, g1, DA };
                s6 = new int[] { 2, 3, 3, 2, 0 };
                s1 = Commons.StrFormu(s2, s3, s5, s6, 5);
                Commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(b@1@ - g@1@) . t@1@ - d@h@ . t@1@ / 2] = ", s1, Commons.Format0(Ant, 2), " in.^2^");
            }
        }
        // Vc1 uses gross shear area at Fy, while Vc2 uses net shear area at Fu. Both add the same
        // Ant·Fu tension term.
        if (optLRFD)
        {
            FuA = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            s2 = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            s3 = new string[] { "Ant", "Fy", "Agv", "Fu" };
            s5 = new float[] { Ant, Fy, Agv, Fu };
            s6 = new int[] { 2, 0, 2, 0 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
            Commons.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", s1, Commons.Format0(FuA, 1), " kips, *J4-5* ");


            // With the WT example (Ant ≈ 0.844, Agv = 7.5, Anv ≈ 5.47, Fy = 50, Fu = 65), Vc1 ≈
            // 0.75 × (54.8 + 225) ≈ 209.9. Vc2 ≈ 0.75 × (54.8 + 213.3) ≈ 201.1.
            vFuA = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            s2 = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            s3 = new string[] { "Ant", "Fu", "Anv" };
            s5 = new float[] { Ant, Fu, Anv };
            s6 = new int[] { 2, 0, 2 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
            Commons.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", s1, Commons.Format0(vFuA, 1), " kips, *J4-5*  ");

        }
        else
        {
            FuA = (Ant * Fu + 0.6f * Agv * Fy) / 2f;
            s2 = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            s3 = new string[] { "Ant", "Fy", "Agv", "Fu" };
            s5 = new float[] { Ant, Fy, Agv, Fu };
            s6 = new int[] { 2, 0, 2, 0 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 4);
            Commons.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", s1, Commons.Format0(FuA, 1), " kips, *J4-5* ");


            vFuA = (Ant * Fu + 0.6f * Anv * Fu) / 2f;
            s2 = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            s3 = new string[] { "Ant", "Fu", "Anv" };
            s5 = new float[] { Ant, Fu, Anv };
            s6 = new int[] { 2, 0, 2 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 3);
            Commons.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", s1, Commons.Format0(vFuA, 1), " kips, *J4-5*  ");

        }
        // Vc keeps the smaller of the two. In the example above, that is Vc2 ≈ 201.1 kips.
        Vc = FuA; if (Vc > vFuA) { Vc = vFuA; }
        s2 = " Min. [ Vc1,  Vc2] =";
        s3 = new string[] { "Vc1", "Vc2" };
        s5 = new float[] { FuA, vFuA };
        s6 = new int[] { 1, 1 };
        s1 = Commons.StrFormu(s2, s3, s5, s6, 2);
        Commons.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", s1, Commons.Format0(Vc, 1), " kips");

        // The scaled branch applies only to W sections with claw1 > 0; every other case uses the
        // plain ratio. The result is a ratio, not a force.
        if (claw1 > 0 && View.SType[View.MSection[i1] - 1] == "W")
        {
            // For example, |Pu1| = 100, d1 = 10, t1 = 0.5, w1 = 0.3, A1 = 5 and Vc = 201.1 give
            // 100 × 9 × 0.3 / 5 / 201.1 ≈ 0.27.
            Pu11 = Mathf.Abs(Pu1) * (d1 - 2.0f * t1) * w1 / A1 / Vc;
            s2 = "  |Pu1| x (d1 - 2 x t1) x w1 / (A1 x Vc) =";
            s3 = new string[] { "Pu1", "Vc", "d1", "A1", "w1", "t1" };
            s5 = new float[] { Pu1, Vc, d1, A1, w1, t1 }; ;
            s6 = new int[] { 1, 1, 2, 2, 3, 3 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 6);
            if (optLRFD)
            {
                Commons.FormStr0(ref n3, str3, " P@u1@. (d@1@ - 2 t@1@). w@1@ / (A@1@. V@c@) = ", s1, Commons.Format0(Pu11, 2));
            }
            else
            {
                Commons.FormStr0(ref n3, str3, " P@a1@. (d@1@ - 2 t@1@). w@1@ / (A@1@. V@c@) = ", s1, Commons.Format0(Pu11, 2));
            }
        }
        else
        {
            // For example, |Pu1| = 100 and Vc = 201.1 give 0.50.
            Pu11 = Mathf.Abs(Pu1) / Vc;
            s2 = " |Pu1| / Vc =";
            s3 = new string[] { "Pu1", "Vc" };
            s5 = new float[] { Pu1, Vc };
            s6 = new int[] { 1, 1 };
            s1 = Commons.StrFormu(s2, s3, s5, s6, 2);
            if (optLRFD)
            {
                Commons.FormStr0(ref n3, str3, "   P@u1@ / V@c@ = ", s1, Commons.Format0(Pu11, 2));
            }
            else
            {
                Commons.FormStr0(ref n3, str3, "   P@a1@ / V@c@ = ", s1, Commons.Format0(Pu11, 2));
            }
        }
        // As in USBoltShear2, Res0 is only raised, so it ends up holding the larger of this ratio
        // and any earlier one.
        if (Pu11 > Res0) { Res0 = Pu11; }
        s3 = null; s5 = null; s6 = null;
        Commons = null;
        View = null;
    }
}
