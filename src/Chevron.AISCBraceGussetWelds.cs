/*
 * Checks the weld between a gusset plate and each bracing member and writes every step of the
 * check as a formula line into a shared report. The steps are: the effective weld length, the
 * demand per inch Vr = |Pu| / Lw, the unit resistance Vc as the smaller of a plate value and a
 * weld value, and the ratio r = Vr / Vc. USWeldTension1 and USWeldTension2 choose the weld length
 * from the section type string found through T.MemID, T.MSection and T.SType, while the HSS
 * variants always use 2 × LDw. All four methods share the class fields n3, str3 and Res0. n3 is
 * passed by reference into every Commons.FormStr0 call, and Res0 is only ever raised, to the
 * largest ratio seen so far.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Chevron : MonoBehaviour
{

    /// <summary>
    /// Runs the weld check for bracing 1. Lengths are reported in inches and loads in kips, so the
    /// inputs are expected in those units.
    /// </summary>
    public void USWeldTension1(bool optLRFD, int mid1, float d1, float b1, float w1, int cPlate1, float wc1, string strNormal1, float x1, float y1, float Dw1, float Fexx, float LDw1, float Pu1,
        float tp, float Fyp, float Fup)
    {
        float Vr, Vc, r;
        float Lw = 0, Vc1, Vc2;
        // View and Commons are fetched by name on each call; if no object named "Main Camera"
        // exists, Find returns null and GetComponent throws.
        View T = GameObject.Find("Main Camera").GetComponent<View>();
        Commons view = GameObject.Find("Main Camera").GetComponent<Commons>();

        // i is the position of mid1 in T.MemID. The section lookups below use T.MSection[i] - 1,
        // which treats the stored section number as 1-based.
        int i = T.MemID.IndexOf(mid1);

        // A "-" line is written before the heading so this block is set off from the previous
        // output in the report.
        view.FormStr0(ref n3, str3, "-");
        view.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing - 1*");

        // The section type is compared as an exact string. "W" and "WT" get their own length
        // rules, "2L" gets its own rule, and any other value falls through to the single-line rule
        // further down.
        if (T.SType[T.MSection[i]-1] == "W")
        {
            if (cPlate1 > 0)
            {
                // With a plate count above zero, wc1 replaces d1 as the cross-wise length. For
                // example, LDw1 = 6 and wc1 = 4 give Lw = 16 in.
                Lw = 2 * LDw1 + wc1;
                string sf0 = " 2 x LDw1 + wc1 =";
                string[] sv = { "LDw1", "wc1" };
                float[] fv = { LDw1, wc1 };
                int[] ifv = { 2, 2 };
                // StrFormu takes the template text plus parallel arrays of names, values and
                // integer settings; in every call here the last argument equals the number of
                // names passed.
                string s0 = view.StrFormu(sf0, sv, fv, ifv, 2);

                view.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw1@ + w@c1@ = ", s0, view.Format0(Lw, 2), " in.");
            }
            else
            {
                // Without a plate, the member depth d1 is added to the two lines of length LDw1.
                // For example, LDw1 = 6 and d1 = 10 give Lw = 22 in.
                Lw = 2 * LDw1 + d1;
                string sf0 = " 2 x LDw1 + d1 =";
                string[] sv = { "LDw1", "d1" };
                float[] fv = { LDw1, d1 };
                int[] ifv = { 2, 2 };
                string s0 = view.StrFormu(sf0, sv, fv, ifv, 2);

                view.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw1@ + d@1@ = ", s0, view.Format0(Lw, 2), " in.");
            }
        }
        else if (T.SType[T.MSection[i]-1] == "WT")
        {
            // For WT, the width b1 is the cross-wise length. For example, LDw1 = 5 and b1 = 8 give
            // Lw = 18 in.
            Lw = 2 * LDw1 + b1;
            string sf0 = " 2 x LDw1 + b1 =";
            string[] sv = { "LDw1", "b1" };
            float[] fv = { LDw1, b1 };
            int[] ifv = { 2, 2 };
            string s0 = view.StrFormu(sf0, sv, fv, ifv, 2);

            view.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw1@ + b@1@ = ", s0, view.Format0(Lw, 2), " in.");
        }
        else
        {
            float LDw3 = 0;
            if (T.SType[T.MSection[i]-1] == "2L")
            {
                // LDw1 is scaled by the ratio y1 / (d1 - y1). For example, LDw1 = 6, y1 = 1 and d1
                // = 4 give LDw3 = 6 × 1 / 3 = 2 in. If y1 equals d1, the float division yields
                // infinity.
                LDw3 = LDw1 * y1 / (d1 - y1);
                string sf0 = " LDw1 x y1 / (d1 - y1) =";
                string[] sv = { "LDw1", "d1", "y1" };
                float[] fv = { LDw1, d1, y1 };
                int[] ifv = { 2, 2, 2 };
                string s0 = view.StrFormu(sf0, sv, fv, ifv, 3);

                view.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw1@ . y@1@ / (d@1@ - y@1@) = ", s0, view.Format0(LDw3, 2), " in.");

                // For 2L, both lengths are doubled. With the numbers above, Lw = 2 × (6 + 2) = 16
                // in.
                Lw = 2 * (LDw1 + LDw3);
                sf0 = " 2 x (LDw1 + LDw3) =";
                sv = new string[] { "LDw1", "LDw3" };
                fv = new float[] { LDw1, LDw3 };
                ifv = new int[] { 2, 2 };
                s0 = view.StrFormu(sf0, sv, fv, ifv, 2);

                view.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " 2 (L@Dw1@ + L@Dw3@) = ", s0, view.Format0(Lw, 2), " in.");
            }
            else
            {
                // Only the exact string "Y" selects the x1 / b1 ratio; any other value, including
                // null, uses y1 / d1.
                if (strNormal1 == "Y")
                {
                    // For example, LDw1 = 6, x1 = 1 and b1 = 4 give LDw3 = 2 in.
                    LDw3 = LDw1 * x1 / (b1 - x1);
                    string sf0 = " LDw1 x x1 / (b1 - x1) =";
                    string[] sv = { "LDw1", "b1", "x1" };
                    float[] fv = { LDw1, b1, x1 };
                    int[] ifv = { 2, 2, 2 };
                    string s0 = view.StrFormu(sf0, sv, fv, ifv, 3);

                    view.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw1@ . x@1@ / (b@1@ - x@1@) = ", s0, view.Format0(LDw3, 2), " in.");
                }
                else
                {
                    LDw3 = LDw1 * y1 / (d1 - y1);
                    string sf0 = " LDw1 x y1 / (d1 - y1) =";
                    string[] sv = { "LDw1", "d1", "y1" };
                    float[] fv = { LDw1, d1, y1 };
                    int[] ifv = { 2, 2, 2 };
                    string s0 = view.StrFormu(sf0, sv, fv, ifv, 3);

                    view.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw1@ . y@1@ / (d@1@ - y@1@) = ", s0, view.Format0(LDw3, 2), " in.");
                }

                // Here the two lengths are added once, not doubled. LDw1 = 6 and LDw3 = 2 give Lw
                // = 8 in.
                Lw = LDw1 + LDw3;
                {
                string sf0 = " LDw1 + LDw3 =";
                string[] sv = { "LDw1", "LDw3" };
                float[] fv = { LDw1, LDw3 };
                int[] ifv = { 2, 2 };
                string s0 = view.StrFormu(sf0, sv, fv, ifv, 2);

                view.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dw1@ + L@Dw3@ = ", s0, view.Format0(Lw, 2), " in.");
                }
            }

        }

        // Mathf.Abs makes a positive and a negative Pu1 give the same demand. For example, Pu1 =
        // -40 and Lw = 16 give Vr = 2.5 kips/in. If Lw is 0, Vr becomes infinity.
        Vr = Mathf.Abs(Pu1) / Lw;
        string sf = " |Pu1| / Lw =";
        string[] s_ = { "Lw", "Pu1" };
        float[] f_ = { Lw, Pu1 };
        int[] i_ = { 2, 1 };
        string s = view.StrFormu(sf, s_, f_, i_, 2);

        view.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@u1@ / L@w@ = ", s, view.Format0(Vr, 2), " kips/in.");

        // The LRFD branch multiplies by 0.75, which the report shows as phi. The other branch
        // divides by 2, which the report shows as Omega.
        if (optLRFD == true)
        {
            // For example, tp = 0.5 and Fup = 58 give Vc1 = 0.45 × 0.5 × 58 = 13.05. Dw1 = 0.25
            // and Fexx = 70 give Vc2 = 0.45 × 0.707 × 0.25 × 70 ≈ 5.57.
            Vc1 = (float)0.6 * 0.75f * tp * Fup;
            Vc2 = (float)0.6 * 0.75f * 0.707f * Dw1 * Fexx;

            sf = " Min. [0.6 x 0.75 x tp x Fup, 0.6 x 0.75 x (0.707 x Dw1) x Fexx]  = Min. [ Vc1, Vc2] =";
            string[] _s = { "Dw1", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            float[] _f = { Dw1, Fup, Fexx, Vc1, Vc2, tp };
            int[] _if = { 2, 0, 0, 1, 1, 3 };
            s = view.StrFormu(sf, _s, _f, _if, 6);

            // The smaller value governs, so Vc ≈ 5.57 in the example above. On a tie Vc2 is taken,
            // which has the same value.
            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            view.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 0.6 !f!. (0.707 D@w1@). F@exx@] = ", s, view.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            // With the same inputs, Vc1 = 0.6 × 0.5 × 58 / 2 = 8.7 and Vc2 = 0.707 × 0.6 × 0.25 ×
            // 70 / 2 ≈ 3.71, so Vc ≈ 3.71.
            Vc1 = (float)0.6 * tp * Fup / 2f;
            Vc2 = 0.707f * 0.6f * Dw1 * Fexx / 2f;

            sf = " Min. [0.6 x tp x Fup / 2.0, 0.6 x (0.707 x Dw1) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
            string[] _s = { "Dw1", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            float[] _f = { Dw1, Fup, Fexx, Vc1, Vc2, tp };
            int[] _if = { 2, 0, 0, 1, 1, 3 };
            s = view.StrFormu(sf, _s, _f, _if, 6);

            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            view.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. F@up@/&Omega; , 0.6 (0.707 D@w1@). F@exx@ /&Omega;] = ", s, view.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
        }

        // With Vr = 2.5 and the LRFD Vc ≈ 5.57, r ≈ 0.45. A ratio above 1 means the demand exceeds
        // the resistance.
        r = Vr / Vc;
        sf = " Vr / Vc =";
        string[] s1 = { "Vr", "Vc" };
        float[] f1 = { Vr, Vc };
        int[] i1 = { 2, 2 };
        s = view.StrFormu(sf, s1, f1, i1, 2);
        view.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", s, view.Format0(r, 2));

        // Res0 only ever increases here, so after all checks run it holds the governing ratio.
        // Nothing in these methods resets it.
        if (r > Res0) Res0 = r;


    }

    /// <summary>
    /// HSS form of the bracing 1 check: the weld length does not depend on the section type, and
    /// the weld side of Vc is doubled.
    /// </summary>
    public void USWeldTensionHSS1(bool optLRFD, int mid1, float t1, float Dw1, float Fexx, float LDw1, float Pu1,
       float tp, float Fyp, float Fup)
    {
        float Vr, Vc, r;
        float Lw = 0, Vc1, Vc2;
        View T = GameObject.Find("Main Camera").GetComponent<View>();
        Commons view = GameObject.Find("Main Camera").GetComponent<Commons>();
        int i = T.MemID.IndexOf(mid1);

        view.FormStr0(ref n3, str3, "-");
        view.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing - 1*");

        // For example, LDw1 = 8 gives Lw = 16 in.
        Lw = 2 * LDw1;
        string sf0 = " 2 x LDw1 =";
        string[] sv = { "LDw1" };
        float[] fv = { LDw1 };
        int[] ifv = { 2 };
        string s0 = view.StrFormu(sf0, sv, fv, ifv, 1);

        view.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw1@ = ", s0, view.Format0(Lw, 2), " in.");

        // Same demand rule as the other variants. Pu1 = -40 over Lw = 16 gives 2.5 kips/in.
        Vr = Mathf.Abs(Pu1) / Lw;
        string sf = " |Pu1| / Lw =";
        string[] s_ = { "Lw", "Pu1" };
        float[] f_ = { Lw, Pu1 };
        int[] i_ = { 2, 1 };
        string s = view.StrFormu(sf, s_, f_, i_, 2);

        view.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@u1@ / L@w@ = ", s, view.Format0(Vr, 2), " kips/in.");

        if (optLRFD == true)
        {
            Vc1 = (float)0.6 * 0.75f * tp * Fup;
            // The factor 2 doubles the weld term. With Dw1 = 0.25 and Fexx = 70, Vc2 ≈ 11.14
            // instead of 5.57, so the plate term 13.05 (tp = 0.5, Fup = 58) is more likely to be
            // close to governing.
            Vc2 = 2 * 0.6f * 0.75f * 0.707f * Dw1 * Fexx;

            sf = " Min. [0.6 x 0.75 x tp x Fup, 2 x0.6 x 0.75 x (0.707 x Dw1) x Fexx]  = Min. [ Vc1, Vc2] =";
            string[] _s = { "Dw1", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            float[] _f = { Dw1, Fup, Fexx, Vc1, Vc2, tp };
            int[] _if = { 2, 0, 0, 1, 1, 3 };
            s = view.StrFormu(sf, _s, _f, _if, 6);

            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            view.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 2 (0.6) !f!. (0.707 D@w1@). F@exx@] = ", s, view.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            Vc1 = (float)0.6 * tp * Fup / 2f;
            // The ASD weld term is doubled the same way. The same inputs give Vc2 ≈ 7.42 against
            // Vc1 = 8.7.
            Vc2 = 2 * 0.707f * 0.6f * Dw1 * Fexx / 2f;

            sf = " Min. [0.6 x tp x Fup / 2.0, 2 x 0.6 x (0.707 x Dw1) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
            string[] _s = { "Dw1", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            float[] _f = { Dw1, Fup, Fexx, Vc1, Vc2, tp };
            int[] _if = { 2, 0, 0, 1, 1, 3 };
            s = view.StrFormu(sf, _s, _f, _if, 6);

            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            view.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. F@up@/&Omega; , 2 (0.6) (0.707 D@w1@). F@exx@ /&Omega;] = ", s, view.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
        }

        r = Vr / Vc;
        sf = " Vr / Vc =";
        string[] s1 = { "Vr", "Vc" };
        float[] f1 = { Vr, Vc };
        int[] i1 = { 2, 2 };
        s = view.StrFormu(sf, s1, f1, i1, 2);
        view.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", s, view.Format0(r, 2));

        // The ratio feeds the same Res0 maximum as the other checks, so the HSS and non-HSS
        // results compete for the governing value.
        if (r > Res0) Res0 = r;


  

    }

    /// <summary>
    /// Same procedure as USWeldTension1, applied to bracing 2 with its own geometry and load. Its
    /// report heading ends in "- 2".
    /// </summary>
    public void USWeldTension2(bool optLRFD, int mid2, float d2, float b2, float w2, int cPlate2, float wc2, string strNormal2, float x2, float y2, float Dw2, float Fexx, float LDw2, float Pu2,
        float tp, float Fyp, float Fup)
    {
        float Vr, Vc, r;
        float Lw = 0, Vc1, Vc2;
        View T = GameObject.Find("Main Camera").GetComponent<View>();
        Commons view = GameObject.Find("Main Camera").GetComponent<Commons>();
        int i = T.MemID.IndexOf(mid2);

        view.FormStr0(ref n3, str3, "-");
        view.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing - 2*");

        // The section type for bracing 2 is looked up through mid2, using the same 1-based
        // T.MSection convention.
        if (T.SType[T.MSection[i]-1] == "W")
        {
            if (cPlate2 > 0)
            {
                Lw = 2 * LDw2 + wc2;
                string sf0 = " 2 x LDw2 + wc2 =";
                string[] sv = { "LDw2", "wc2" };
                float[] fv = { LDw2, wc2 };
                int[] ifv = { 2, 2 };
                string s0 = view.StrFormu(sf0, sv, fv, ifv, 2);

                view.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw2@ + w@c2@ = ", s0, view.Format0(Lw, 2), " in.");
            }
            else
            {
                Lw = 2 * LDw2 + d2;
                string sf0 = " 2 x LDw2 + d2 =";
                string[] sv = { "LDw2", "d2" };
                float[] fv = { LDw2, d2 };
                int[] ifv = { 2, 2 };
                string s0 = view.StrFormu(sf0, sv, fv, ifv, 2);

                view.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw2@ + d@2@ = ", s0, view.Format0(Lw, 2), " in.");
            }
        }
        else if (T.SType[T.MSection[i]-1] == "WT")
        {
            Lw = 2 * LDw2 + b2;
            string sf0 = " 2 x LDw2 + b2 =";
            string[] sv = { "LDw2", "b2" };
            float[] fv = { LDw2, b2 };
            int[] ifv = { 2, 2 };
            string s0 = view.StrFormu(sf0, sv, fv, ifv, 2);

            view.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw2@ + b@2@ = ", s0, view.Format0(Lw, 2), " in.");
        }
        else
        {
            float LDw3 = 0;
            if (T.SType[T.MSection[i]-1] == "2L")
            {
                // The same ratio rule applies. For example, LDw2 = 6, y2 = 1 and d2 = 4 give LDw3
                // = 2 and then Lw = 16 in.
                LDw3 = LDw2 * y2 / (d2 - y2);
                string sf0 = " LDw2 x y2 / (d2 - y2) =";
                string[] sv = { "LDw2", "d2", "y2" };
                float[] fv = { LDw2, d2, y2 };
                int[] ifv = { 2, 2, 2 };
                string s0 = view.StrFormu(sf0, sv, fv, ifv, 3);

                view.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw2@ . y@2@ / (d@2@ - y@2@) = ", s0, view.Format0(LDw3, 2), " in.");

                Lw = 2 * (LDw2 + LDw3);
                sf0 = " 2 x (LDw2 + LDw3) =";
                sv = new string[] { "LDw2", "LDw3" };
                fv = new float[] { LDw2, LDw3 };
                ifv = new int[] { 2, 2 };
                s0 = view.StrFormu(sf0, sv, fv, ifv, 2);

                view.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " 2 (L@Dw2@ + L@Dw3@) = ", s0, view.Format0(Lw, 2), " in.");
            }
            else
            {
                // Only the exact string "Y" in strNormal2 selects the x2 / b2 ratio.
                if (strNormal2 == "Y")
                {
                    LDw3 = LDw2 * x2 / (b2 - x2);
                    string sf0 = " LDw2 x x2 / (b2 - x2) =";
                    string[] sv = { "LDw2", "b2", "x2" };
                    float[] fv = { LDw2, b2, x2 };
                    int[] ifv = { 2, 2, 2 };
                    string s0 = view.StrFormu(sf0, sv, fv, ifv, 3);

                    view.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw2@ . x@2@ / (b@2@ - x@2@) = ", s0, view.Format0(LDw3, 2), " in.");
                }
                else
                {
                    LDw3 = LDw2 * y2 / (d2 - y2);
                    string sf0 = " LDw2 x y2 / (d2 - y2) =";
                    string[] sv = { "LDw2", "d2", "y2" };
                    float[] fv = { LDw2, d2, y2 };
                    int[] ifv = { 2, 2, 2 };
                    string s0 = view.StrFormu(sf0, sv, fv, ifv, 3);

                    view.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw2@ . y@2@ / (d@2@ - y@2@) = ", s0, view.Format0(LDw3, 2), " in.");
                }

                Lw = LDw2 + LDw3;
                {
                string sf0 = " LDw2 + LDw3 =";
                string[] sv = { "LDw2", "LDw3" };
                float[] fv = { LDw2, LDw3 };
                int[] ifv = { 2, 2 };
                string s0 = view.StrFormu(sf0, sv, fv, ifv, 2);

                view.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dw2@ + L@Dw3@ = ", s0, view.Format0(Lw, 2), " in.");
                }
            }

        }

        // The sign of Pu2 is dropped, and Lw = 0 would give an infinite demand.
        Vr = Mathf.Abs(Pu2) / Lw;
        string sf = " |Pu2| / Lw =";
        string[] s_ = { "Lw", "Pu2" };
        float[] f_ = { Lw, Pu2 };
        int[] i_ = { 2, 1 };
        string s = view.StrFormu(sf, s_, f_, i_, 2);

        view.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@u2@ / L@w@ = ", s, view.Format0(Vr, 2), " kips/in.");

        if (optLRFD == true)
        {
            Vc1 = (float)0.6 * 0.75f * tp * Fup;
            Vc2 = (float)0.6 * 0.75f * 0.707f * Dw2 * Fexx;

            sf = " Min. [0.6 x 0.75 x tp x Fup, 0.6 x 0.75 x (0.707 x Dw2) x Fexx]  = Min. [ Vc1, Vc2] =";
            string[] _s = { "Dw2", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            float[] _f = { Dw2, Fup, Fexx, Vc1, Vc2, tp };
            int[] _if = { 2, 0, 0, 1, 1, 3 };
            s = view.StrFormu(sf, _s, _f, _if, 6);

            // The smaller of the plate and weld values governs, as for bracing 1.
            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            view.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 0.6 !f!. (0.707 D@w2@). F@exx@] = ", s, view.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            Vc1 = (float)0.6 * tp * Fup / 2f;
            Vc2 = 0.707f * 0.6f * Dw2 * Fexx / 2f;

            sf = " Min. [0.6 x tp x Fup / 2.0, 0.6 x (0.707 x Dw2) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
            string[] _s = { "Dw2", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            float[] _f = { Dw2, Fup, Fexx, Vc1, Vc2, tp };
            int[] _if = { 2, 0, 0, 1, 1, 3 };
            s = view.StrFormu(sf, _s, _f, _if, 6);

            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            view.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. F@up@/&Omega; , 0.6 (0.707 D@w2@). F@exx@ /&Omega;] = ", s, view.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
        }

        r = Vr / Vc;
        sf = " Vr / Vc =";
        string[] s1 = { "Vr", "Vc" };
        float[] f1 = { Vr, Vc };
        int[] i1 = { 2, 2 };
        s = view.StrFormu(sf, s1, f1, i1, 2);
        view.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", s, view.Format0(r, 2));

        // This competes with bracing 1's ratio in Res0, so the larger of the two ratios is kept
        // whichever method runs first.
        if (r > Res0) Res0 = r;

    }

    /// <summary>
    /// HSS form for bracing 2: Lw = 2 × LDw2, and the weld side of Vc is doubled in both branches.
    /// </summary>
    public void USWeldTensionHSS2(bool optLRFD, int mid2, float t2, float Dw2, float Fexx, float LDw2, float Pu2,
       float tp, float Fyp, float Fup)
    {
        float Vr, Vc, r;
        float Lw = 0, Vc1, Vc2;
        View T = GameObject.Find("Main Camera").GetComponent<View>();
        Commons view = GameObject.Find("Main Camera").GetComponent<Commons>();
        int i = T.MemID.IndexOf(mid2);

        view.FormStr0(ref n3, str3, "-");
        view.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing - 2*");

        Lw = 2 * LDw2;
        string sf0 = " 2 x LDw2 =";
        string[] sv = { "LDw2" };
        float[] fv = { LDw2 };
        int[] ifv = { 2 };
        string s0 = view.StrFormu(sf0, sv, fv, ifv, 1);

        view.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw2@ = ", s0, view.Format0(Lw, 2), " in.");

        Vr = Mathf.Abs(Pu2) / Lw;
        string sf = " |Pu2| / Lw =";
        string[] s_ = { "Lw", "Pu2" };
        float[] f_ = { Lw, Pu2 };
        int[] i_ = { 2, 1 };
        string s = view.StrFormu(sf, s_, f_, i_, 2);

        view.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@u2@ / L@w@ = ", s, view.Format0(Vr, 2), " kips/in.");

        if (optLRFD == true)
        {
            Vc1 = (float)0.6 * 0.75f * tp * Fup;
            // For example, Dw2 = 0.25 and Fexx = 70 give Vc2 ≈ 11.14, compared with Vc1 = 13.05
            // for tp = 0.5 and Fup = 58.
            Vc2 = 2 * 0.6f * 0.75f * 0.707f * Dw2 * Fexx;

            sf = " Min. [0.6 x 0.75 x tp x Fup, 2 x 0.6 x 0.75 x (0.707 x Dw2) x Fexx]  = Min. [ Vc1, Vc2] =";
            string[] _s = { "Dw2", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            float[] _f = { Dw2, Fup, Fexx, Vc1, Vc2, tp };
            int[] _if = { 2, 0, 0, 1, 1, 3 };
            s = view.StrFormu(sf, _s, _f, _if, 6);

            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            view.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 2 (0.6) !f!. (0.707 D@w2@). F@exx@] = ", s, view.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            Vc1 = (float)0.6 * tp * Fup / 2f;
            // Under ASD the same inputs give Vc2 ≈ 7.42, compared with Vc1 = 8.7.
            Vc2 = 2 * 0.707f * 0.6f * Dw2 * Fexx / 2f;

            sf = " Min. [0.6 x tp x Fup / 2.0, 2 x 0.6 x (0.707 x Dw2) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
            string[] _s = { "Dw2", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            float[] _f = { Dw2, Fup, Fexx, Vc1, Vc2, tp };
            int[] _if = { 2, 0, 0, 1, 1, 3 };
            s = view.StrFormu(sf, _s, _f, _if, 6);

            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            view.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. F@up@/&Omega; , 2 (0.6) (0.707 D@w2@). F@exx@ /&Omega;] = ", s, view.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
        }

        r = Vr / Vc;
        sf = " Vr / Vc =";
        string[] s1 = { "Vr", "Vc" };
        float[] f1 = { Vr, Vc };
        int[] i1 = { 2, 2 };
        s = view.StrFormu(sf, s1, f1, i1, 2);
        view.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", s, view.Format0(r, 2));

        // As in every check here, Res0 is raised only when this ratio is larger than the current
        // value.
        if (r > Res0) Res0 = r;

    }



}
