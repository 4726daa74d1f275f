/*
 * Runs the weld and supporting-web checks for a gusset-plate brace connection and appends each
 * step to a running calculation report. Every step follows one pattern: compute a value, pass a
 * text template with parallel name, value and integer-flag arrays plus a count to
 * Commons.StrFormu, then write a labelled line through FormStr0, passing the shared n3 by
 * reference along with str3. The weld methods take the smallest of several resistances per unit
 * length as Vr and compare the applied force per unit length Vf against it. Those methods only
 * ever raise the shared Res0 to the largest Vf/Vr ratio, so any reset of Res0 happens outside
 * them. WebCheck reports its ratio without touching Res0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// Weld check for brace 1 of a hollow section, with two fillet welds of length LDw1 and leg
    /// Dw1. Vf is the absolute brace force in N spread over both welds. Vr is the minimum of two
    /// weld resistances (fusion face and weld metal), gusset shear rupture using tp, Fyp and Fup,
    /// and brace-wall shear rupture using t1, Fy and Fu.
    /// </summary>
    public void WeldTensionHSS1(int mid1, float t1, float Dw1, float Xu, float LDw1, float Pf1, float tp, float Fyp, float Fup, float Fy, float Fu)
    {
        float Res, LenW, Vf, VW1, VW2, VW3, VW4, VW;
        LenW = 0; VW1 = 0; VW2 = 0; VW3 = 0; VW4 = 0; Vf = 0;
        View dd = GameObject.Find("Main Camera").GetComponent<View>();

        Commons cc = GameObject.Find("Main Camera").GetComponent<Commons>();

        int MID = dd.MemID.IndexOf(mid1);

        cc.FormStr0(ref n3, str3, "-"); 
        cc.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing - 1*");
        // Two weld lines, each LDw1 long; for example, LDw1 = 150 mm gives Lw = 300 mm.
        LenW = 2f * LDw1;
        string a1 = " 2 x LDw1 =";
        // new int[1] holds a single zero flag, the same value the later explicit { 0, 0 } arrays
        // pass.
        String[] v1 = new string[] { "LDw1" }; float[] v2 = new float[] { LDw1 }; int[] v3 = new int[1];
        String st = cc.StrFormu(a1, v1, v2, v3, 1);

        cc.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw1@ = ", st, cc.Format0(LenW, 1), " mm");

        // Multiplying by 1000 turns the force into newtons, so the result is in N/mm. For example,
        // Pf1 = -200 and Lw = 300 give 200000 / 300 = 666.7 N/mm. The absolute value makes tension
        // and compression load the weld alike. Lw = 0 makes Vf infinite.
        Vf = Mathf.Abs(Pf1) * 1000f / LenW;

        a1 = " |Pf1| x 1000 / Lw ="; v1 = new string[] { "Lw", "Pf1" }; v2 = new float[] { LenW, Pf1 }; v3 = new int[] { 0, 1 };
        st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f1@ / L@w@ = ", st, cc.Format0(Vf, 1), " N/mm");

        // 0.8978 is 2 x 0.67 x 0.67, the form printed in the label. For example, Dw1 = 8 and Fup =
        // 450 give 3232.1 N/mm.
        VW1 = 0.8978f * Dw1 * Fup;
        a1 = " 2 x 0.67 x 0.67 x Dw1 x Fup ="; v1 = new string[] { "Dw1", "Fup" }; v2 = new float[] { Dw1, Fup }; v3 = new int[] { 0, 0 };
        st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 2 (0.67) !f!@w@. D@w1@. F@up@ = ", st, cc.Format0(VW1, 1), " N/mm, *Cl. 13.13.2.2* ");

        // The weld leg times 0.707 gives the throat. For example, Dw1 = 8 and Xu = 490 give 0.6347
        // x 8 x 490 ≈ 2488.2 N/mm.
        VW2 = 2f * 0.67f * 0.67f * 0.707f * Dw1 * Xu;
        a1 = " 2 x 0.67 x 0.67 x (0.707 x Dw1) x Xu ="; v1 = new string[] { "Dw1", "Xu" }; v2 = new float[] { Dw1, Xu }; v3 = new int[] { 0, 0 };
        st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 2 (0.67) !f!@w@ .(0.707 D@w1@).X@u@ = ", st, cc.Format0(VW2, 1), " N/mm, *Cl. 13.13.2.2* ");
        
        // Gusset shear rupture uses the mean of Fyp and Fup. For example, tp = 10, Fyp = 350 and
        // Fup = 450 give 0.45 x 10 x 400 = 1800 N/mm.
        VW3 = 0.75f * 0.6f * tp * (Fyp + Fup) / 2f;
        a1 = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 ="; v1 = new string[] { "tp", "Fup", "Fyp" }; v2 = new float[] { tp, Fup, Fyp }; v3 = new int[] { 0, 0, 0 };
        st = cc.StrFormu(a1, v1, v2, v3, 3);
        cc.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ", st, cc.Format0(VW3, 1), " N/mm, *Cl. 13.11* ");
        
        // Same rupture form as Vr3, doubled as in its label, but using the brace thickness t1 with
        // the brace Fy and Fu instead of the plate values.
        VW4 = 2f * 0.75f * 0.6f * t1 * (Fy + Fu) / 2f;
        a1 = " 2 x 0.75 x 0.6 x t1 x (Fy + Fu) / 2 ="; v1 = new string[] { "t1", "Fu", "Fy" }; v2 = new float[] { t1, Fu, Fy }; v3 = new int[] { 0, 0, 0 };
        st = cc.StrFormu(a1, v1, v2, v3, 3);
        cc.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r4@ = ", " 2 !f!@u@ (0.6). t@1@. (F@y@ + F@u@)/ 2 = ", st, cc.Format0(VW4, 1), " N/mm, *Cl. 13.11* ");
        
        // Sequential strict comparisons give the minimum; on a tie the earlier resistance is kept,
        // which does not change the value.
        VW = VW1;
        if (VW2 < VW) { VW = VW2; }
        if (VW3 < VW) { VW = VW3; }
        if (VW4 < VW) { VW = VW4; }
        a1 = " Min. [ Vr1,  Vr2,  Vr3, Vr4 ] = ";
        String[] n1 = new string[] { "Vr1", "Vr2", "Vr3", "Vr4" }; float[] n2 = new float[] { VW1, VW2, VW3, VW4 }; int[] n3c = new int[] { 1, 1, 1, 1 };
        st = cc.StrFormu(a1, n1, n2, n3c, 4);
        cc.FormStr0(ref n3, str3, " V@r@ = ", " Min.[ V@r1@,  V@r2@,  V@r3@, V@r4@] = ", st, cc.Format0(VW, 2), " N/mm");

        // A ratio above 1 means the weld force per unit length exceeds the governing resistance.
        // VW = 0 makes the ratio infinite.
        Res = Vf / VW;
        a1 = " Vf / Vr ="; n1 = new string[] { "Vf", "Vr" }; n2 = new float[] { Vf, VW }; n3c = new int[] { 1, 1 };
        st = cc.StrFormu(a1, n1, n2, n3c, 2);
        cc.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", st, cc.Format0(Res, 2));
        // Keeps the worst ratio across all checks, so a later passing check cannot lower an
        // earlier failing one.
        if (Res > Res0) { Res0 = Res; }
        cc = null;
    }

    /// <summary>
    /// The same calculation as WeldTensionHSS1, applied to brace 2 with t2, Dw2, LDw2 and Pf2. The
    /// report heading and symbols use the suffix 2.
    /// </summary>
    public void WeldTensionHSS2(int mid2, float t2, float Dw2, float Xu, float LDw2, float Pf2, float tp, float Fyp, float Fup, float Fy, float Fu)
    {
        float Res, LenW, Vf, VW1, VW2, VW3, VW4, VW;
        LenW = 0; VW1 = 0; VW2 = 0; VW3 = 0; VW4 = 0; Vf = 0;
        View dd = GameObject.Find("Main Camera").GetComponent<View>();

        Commons cc = GameObject.Find("Main Camera").GetComponent<Commons>();

        int MID = dd.MemID.IndexOf(mid2);

        cc.FormStr0(ref n3, str3, "-"); 
        cc.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing - 2*");
        LenW = 2f * LDw2;

        string a1 = " 2 x LDw2 =";
        String[] v1 = new string[] { "LDw2" }; float[] v2 = new float[] { LDw2 }; int[] v3 = new int[1];
        String st = cc.StrFormu(a1, v1, v2, v3, 1);
        cc.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw2@ = ", st, cc.Format0(LenW, 1), " mm");
  
        Vf = Mathf.Abs(Pf2) * 1000f / LenW;

        a1 = " |Pf2| x 1000 / Lw ="; v1 = new string[] { "Lw", "Pf2" }; v2 = new float[] { LenW, Pf2 }; v3 = new int[] { 0, 1 };
        st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f2@ / L@w@ = ", st, cc.Format0(Vf, 1), " N/mm");

        VW1 = 0.8978f * Dw2 * Fup;
        a1 = " 2 x 0.67 x 0.67 x Dw2 x Fup ="; v1 = new string[] { "Dw2", "Fup" }; v2 = new float[] { Dw2, Fup }; v3 = new int[] { 0, 0 };
        st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 2 (0.67) !f!@w@. D@w2@. F@up@ = ", st, cc.Format0(VW1, 1), " N/mm, *Cl. 13.13.2.2* ");

        VW2 = 2f * 0.67f * 0.67f * 0.707f * Dw2 * Xu;
        a1 = " 2 x 0.67 x 0.67 x (0.707 x Dw2) x Xu ="; v1 = new string[] { "Dw2", "Xu" }; v2 = new float[] { Dw2, Xu }; v3 = new int[] { 0, 0 };
        st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 2 (0.67) !f!@w@ .(0.707 D@w2@).X@u@ = ", st, cc.Format0(VW2, 1), " N/mm, *Cl. 13.13.2.2* ");

        VW3 = 0.75f * 0.6f * tp * (Fyp + Fup) / 2f;
        a1 = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 ="; v1 = new string[] { "tp", "Fup", "Fyp" }; v2 = new float[] { tp, Fup, Fyp }; v3 = new int[] { 0, 0, 0 };
        st = cc.StrFormu(a1, v1, v2, v3, 3);
        cc.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ", st, cc.Format0(VW3, 1), " N/mm, *Cl. 13.11* ");
 
        VW4 = 2f * 0.75f * 0.6f * t2 * (Fy + Fu) / 2f;
        a1 = " 2 x 0.75 x 0.6 x t2 x (Fy + Fu) / 2 ="; v1 = new string[] { "t2", "Fu", "Fy" }; v2 = new float[] { t2, Fu, Fy }; v3 = new int[] { 0, 0, 0 };
        st = cc.StrFormu(a1, v1, v2, v3, 3);
        cc.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r4@ = ", " 2 !f!@u@ (0.6). t@2@. (F@y@ + F@u@)/ 2 = ", st, cc.Format0(VW4, 1), " N/mm, *Cl. 13.11* ");
        
        VW = VW1;
        if (VW2 < VW) { VW = VW2; }
        if (VW3 < VW) { VW = VW3; }
        if (VW4 < VW) { VW = VW4; }

        a1 = " Min. [ Vr1,  Vr2,  Vr3, Vr4 ] = ";
        String[] n1 = new string[] { "Vr1", "Vr2", "Vr3", "Vr4" }; float[] n2 = new float[] { VW1, VW2, VW3, VW4 }; int[] n3c = new int[] { 1, 1, 1, 1 };
        st = cc.StrFormu(a1, n1, n2, n3c, 4);
        cc.FormStr0(ref n3, str3, " V@r@ = ", " Min.[ V@r1@,  V@r2@,  V@r3@, V@r4@] = ", st, cc.Format0(VW, 2), " N/mm");

        Res = Vf / VW;
        a1 = " Vf / Vr ="; n1 = new string[] { "Vf", "Vr" }; n2 = new float[] { Vf, VW }; n3c = new int[] { 1, 1 };
        st = cc.StrFormu(a1, n1, n2, n3c, 2);
        cc.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", st, cc.Format0(Res, 2));
        if (Res > Res0) { Res0 = Res; }
        cc = null;
    }

    /// <summary>
    /// Weld check for brace 2 when it is a W, WT or angle section. The section type, looked up
    /// through the member's section, decides which weld lines make up Lw. After that, the force and
    /// resistance steps match the HSS methods, except that each resistance covers a single weld
    /// line and there is no brace-wall rupture term, so Vr is the minimum of three values.
    /// </summary>
    public void WeldTension2(int mid2, float d2, float b2, float w2, int cPlate2, float wc2, string strNormal2, float x2, float y2, float Dw2, float Xu, float LDw2, float Pf2, float tp, float Fyp, float Fup)
    {
        float Res, LenW, Vf, VW1, VW2, VW3, VW;
        LenW = 0; VW1 = 0; VW2 = 0; VW3 = 0; Vf = 0;
        View dd = GameObject.Find("Main Camera").GetComponent<View>();

        Commons cc = GameObject.Find("Main Camera").GetComponent<Commons>();

        // MemID is searched for the member id mid2. The resulting position indexes MSection, whose
        // entry minus 1 indexes SType, so MSection stores one-based section numbers.
        int MID = dd.MemID.IndexOf(mid2);

        cc.FormStr0(ref n3, str3, "-"); 
        cc.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing - 2*");
        
        // For W sections, two longitudinal welds of length LDw2 are joined by one transverse weld
        // across the member.
        if (dd.SType[dd.MSection[MID] - 1] == "W")
        {
            // With cPlate2 above zero, the transverse weld length is wc2; otherwise it is the
            // depth d2. For example, LDw2 = 100 and d2 = 250 give Lw = 450 mm.
            if (cPlate2 > 0)
            {
                LenW = 2f * LDw2 + wc2;
                string a1 = " 2 x LDw2 + wc2 ="; String[] v1 = new string[] { "LDw2", "wc2" }; float[] v2 = new float[] { LDw2, wc2 }; int[] v3 = new int[2];
                String st = cc.StrFormu(a1, v1, v2, v3, 2);
                cc.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw2@ + w@c1@ = ", st, cc.Format0(LenW, 1), " mm");

            }
            else
            {
                LenW = 2f * LDw2 + d2;
                string a1 = " 2 x LDw2 + d2 ="; String[] v1 = new string[] { "LDw2", "d2" }; float[] v2 = new float[] { LDw2, d2 }; int[] v3 = new int[2];
                String st = cc.StrFormu(a1, v1, v2, v3, 2);
                cc.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw2@ + d@2@ = ", st, cc.Format0(LenW, 1), " mm");
            }
        }
        else if (dd.SType[dd.MSection[MID] - 1] == "WT")
        {
            // For WT sections, the transverse weld runs across the width b2 instead.
            LenW = 2f * LDw2 + b2;
            string a1 = " 2 x LDw2 + b2 ="; String[] v1 = new string[] { "LDw2", "b2" }; float[] v2 = new float[] { LDw2, b2 }; int[] v3 = new int[2];
            String st = cc.StrFormu(a1, v1, v2, v3, 2);
            cc.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw2@ + b@2@ = ", st, cc.Format0(LenW, 1), " mm");

        }
        else //L section
        {
            float LDw3 = 0;
            // For double angles, the tip weld is sized in the ratio of the centroid distances, so
            // that the weld group lines up with the angle centroid. For example, LDw2 = 100, y2 =
            // 20 and d2 = 100 give LDw3 = 100 x 20 / 80 = 25 mm and Lw = 2 x 125 = 250 mm. A y2
            // equal to d2 makes the divisor zero.
            if (dd.SType[dd.MSection[MID] - 1] == "2L")
            {
                LDw3 = LDw2 * y2 / (d2 - y2);
                string a1 = " LDw2 x y2 / (d2 - y2) ="; String[] v1 = new string[] { "LDw2", "d2", "y2" }; float[] v2 = new float[] { LDw2, d2, y2 }; int[] v3 = new int[3];
                String st = cc.StrFormu(a1, v1, v2, v3, 3);
                cc.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw2@ . y@2@ / (d@2@ - y@2@) = ", st, cc.Format0(LDw3, 1), " mm");

                LenW = 2f * (LDw2 + LDw3);
                a1 = " 2 x (LDw2 + LDw3) ="; v1 = new string[] { "LDw2", "LDw3" }; v2 = new float[] { LDw2, LDw3 }; v3 = new int[2];
                st = cc.StrFormu(a1, v1, v2, v3, 2);
                cc.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " 2 (L@Dw2@ + L@Dw3@) = ", st, cc.Format0(LenW, 1), " mm");

            }
            else
            {

                // For a single angle, strNormal2 equal to "Y" selects the x2 / b2 leg; any other
                // value, including null, falls back to the y2 / d2 leg used for double angles.
                if (strNormal2 == "Y")
                {
                    LDw3 = LDw2 * x2 / (b2 - x2);
                    string a1 = " LDw2 x x2 / (b2 - x2) ="; String[] v1 = new string[] { "LDw2", "b2", "x2" }; float[] v2 = new float[] { LDw2, b2, x2 }; int[] v3 = new int[3];
                    String st = cc.StrFormu(a1, v1, v2, v3, 3);
                    cc.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw2@ . x@2@ / (b@2@ - x@2@) = ", st, cc.Format0(LDw3, 1), " mm");

                }
                else
                {
                    LDw3 = LDw2 * y2 / (d2 - y2);
                    string a1 = " LDw2 x y2 / (d2 - y2) ="; String[] v1 = new string[] { "LDw2", "d2", "y2" }; float[] v2 = new float[] { LDw2, d2, y2 }; int[] v3 = new int[3];
                    String st = cc.StrFormu(a1, v1, v2, v3, 3);
                    cc.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w3@ = ", " L@Dw2@ . y@2@ / (d@2@ - y@2@) = ", st, cc.Format0(LDw3, 1), " mm");

                }

                // A single angle has only one heel weld and one tip weld, so there is no factor 2
                // here, unlike the double-angle case.
                LenW = LDw2 + LDw3;
                string a2 = " LDw2 + LDw3 ="; String[] v4 = new string[] { "LDw2", "LDw3" }; float[] v5 = new float[] { LDw2, LDw3 }; int[] v6 = new int[2];
                String st2 = cc.StrFormu(a2, v4, v5, v6, 2);
                
                cc.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dw2@ + L@Dw3@ = ", st2, cc.Format0(LenW, 1), " mm");
  
            }
 
        }
        // Every section branch above assigns LenW, so the initial zero is always replaced before
        // this division.
        Vf = Mathf.Abs(Pf2) * 1000f / LenW;

        string a3 = " |Pf2| x 1000 / Lw ="; String[] v7 = new string[] { "Lw", "Pf2" }; float[] v8 = new float[] { LenW, Pf2 }; int[] v9 = new int[] { 0, 1 };
        String st3 = cc.StrFormu(a3, v7, v8, v9, 2);
        cc.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f2@ / L@w@ = ", st3, cc.Format0(Vf, 1), " N/mm");



        // 0.4489 is 0.67 x 0.67. This is the single-line form of the 0.8978 factor in the HSS
        // methods, matching a length Lw that already counts every weld line.
        VW1 = 0.4489f * Dw2 * Fup;
        string a4 = " 0.67 x 0.67 x Dw2 x Fup ="; String[] v10 = new string[] { "Dw2", "Fup" }; float[] v11 = new float[] { Dw2, Fup }; int[] v12 = new int[2];
        String st4 = cc.StrFormu(a4, v10, v11, v12, 2);
        cc.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. D@w2@. F@up@ = ", st4, cc.Format0(VW1, 1), " N/mm, *Cl. 13.13.2.2* ");

        VW2 = 0.67f * 0.67f * 0.707f * Dw2 * Xu;
        string a5 = " 0.67 x 0.67 x (0.707 x Dw2) x Xu ="; String[] v13 = new string[] { "Dw2", "Xu" }; float[] v14 = new float[] { Dw2, Xu }; int[] v15 = new int[2];
        String st5 = cc.StrFormu(a5, v13, v14, v15, 2);
        cc.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 D@w2@).X@u@ = ", st5, cc.Format0(VW2, 1), " N/mm, *Cl. 13.13.2.2* ");

        VW3 = 0.75f * 0.6f * tp * (Fyp + Fup) / 2f;
        string a6 = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 ="; String[] v16 = new string[] { "tp", "Fup", "Fyp" }; float[] v17 = new float[] { tp, Fup, Fyp }; int[] v18 = new int[3];
        String st6 = cc.StrFormu(a6, v16, v17, v18, 3);
        cc.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ", st6, cc.Format0(VW3, 1), " N/mm, *Cl. 13.11* ");
   
        // Only three resistances compete here, because no brace-wall rupture term is computed for
        // these open sections.
        VW = VW1;
        if (VW2 < VW) { VW = VW2; }
        if (VW3 < VW) { VW = VW3; }

        string a7 = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        String[] v19 = new string[] { "Vr1", "Vr2", "Vr3" }; float[] v20 = new float[] { VW1, VW2, VW3 }; int[] v21 = new int[] { 1, 1, 1 };
        String st7 = cc.StrFormu(a7, v19, v20, v21, 3);
        cc.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", st7, cc.Format0(VW, 2), " N/mm");

        Res = Vf / VW;
        string a8 = " Vf / Vr ="; String[] v22 = new string[] { "Vf", "Vr" }; float[] v23 = new float[] { Vf, VW }; int[] v24 = new int[] { 1, 1 };
        String st8 = cc.StrFormu(a8, v22, v23, v24, 2);
        cc.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", st8, cc.Format0(Res, 2));
        if (Res > Res0) { Res0 = Res; }
        cc = null;
    }

    /// <summary>
    /// Checks the fillet weld that joins the gusset to the supporting member under both brace
    /// forces together. Each force is split into a component along sin(ang) and one along cos(ang);
    /// the summed components are shared by two weld lines and combined into a resultant. The
    /// weld-metal resistance is raised by a factor that depends on the angle of that resultant. The
    /// local LenW is reused in turn for the weld length, the resultant angle in degrees and the
    /// final ratio.
    /// </summary>
    public void WeldShear( float ang1, float ang2,  float w0, float Xu, float Le, float Pf1, float Pf2, float tp, float Fyp, float Fup)
    {
        
        float Rr, LenW, Rf, VW1, VW2, VW3, VW;
        float r1, r2, b1, b2;
        string a1;
        String st;
        String[] v1;
        float[] v2;
        int[] v3;
         
        Commons cc = GameObject.Find("Main Camera").GetComponent<Commons>();
        cc.FormStr0(ref n3, str3, "-");
        cc.FormStr0(ref n3, str3, " * Fillet Weld between Gusset Plate and Supporting Member (or End Plate)*");
        // The angles arrive in degrees and are converted to radians for Mathf.Sin and Mathf.Cos.
        r1 = ang1 * 3.1415927f / 180f; r2 = ang2 * 3.1415927f / 180f;
        
        // A length equal to the weld size w0 is taken off each end. For example, Le = 400 and w0 =
        // 8 give Lw = 384 mm.
        LenW = Le - 2f * w0;
        string a100 = " Le - 2 x w0 =";
        String[] v100 = new string[] { "Le", "w0" }; float[] v200 = new float[] { Le, w0 }; int[] v300 = new int[2];
        string st100 = cc.StrFormu(a100, v100, v200, v300, 2);
        cc.FormStr0(ref n3, str3, "  Effective weld length:  L@w@ = ", " L@e@ - 2 w@0@ = ", st100, cc.Format0(LenW, 1), " mm");

        // The brace components are added before the absolute value is taken, so opposing
        // components cancel. The divisor 2 shares the force between two weld lines. For example,
        // Pf1 = 300, ang1 = 30, Pf2 = -300 and ang2 = 150 give sin components of 150 and -150, so
        // Fa = 0.
        b1 = 1000f * Mathf.Abs(Pf1 * Mathf.Sin(r1) + Pf2 * Mathf.Sin(r2)) / 2f / LenW;
        a1 = " 1000 x |Pf1 x sin(ang1) + Pf2 x Sin(ang2)| x / (2 x Lw) ="; v1 = new string[] { "Pf1", "Lw", "Pf2", "ang1","ang2" }; v2 = new float[] { Pf1, LenW, Pf2, ang1, ang2 }; v3 = new int[] { 1, 1, 0, 0, 0 };
        st = cc.StrFormu(a1, v1, v2, v3, 5);
        cc.FormStr0(ref n3, str3, "  Weld unit force due to strong axis moment:  F@a@ =  ", " [P@f1@ . sin(!a!@1@) + P@f2@ . sin(!a!@2@)] / (2 L@w@) = ", st, cc.Format0(b1, 1), " N/mm");

        // Fv uses the same sharing as Fa. In the example above, the cos components are 259.8 and
        // 259.8, so Fv = 519.6 x 1000 / 768 = 676.6 N/mm.
        b2 = Mathf.Abs(Pf1 * Mathf.Cos(r1) + Pf2 * Mathf.Cos(r2)) * 1000f / (2f * LenW);
        a1 = " 1000 x |Pf1 x cos(ang1) + Pf2 x cos(ang2) | / (2 x Lw) ="; v1 = new string[] { "Pf1", "Lw", "ang1", "Pf2", "ang2" }; v2 = new float[] { Pf1, LenW, ang1, Pf2, ang2 }; v3 = new int[] { 1, 0, 0, 1, 0 };
        st = cc.StrFormu(a1, v1, v2, v3, 5);
        cc.FormStr0(ref n3, str3, " Weld unit force due to strong axis shear:  F@v@ = ", " [P@f1@. cos(!a!@1@) + P@f2@. cos(!a!@2@)] / (2 L@w@) = ", st, cc.Format0(b2, 1), " N/mm");

        // Pow0 with exponent 0.5 forms the resultant of Fa and Fv, as the report line shows.
        Rr = Pow0(b1 * b1 + b2 * b2, 0.5f);
        a1 = " [Fa1^2^ + Fv^2^]^0.5^ ="; v1 = new string[] { "Fa1", "Fv" }; v2 = new float[] { b1, b2 }; v3 = new int[] { 1, 1 };
        st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " Resultant weld unit force:  V@f@ = ", " [F@a@^2^ + F@v@^2^]^0.5^ = ", st, cc.Format0(Rr, 1), " N/mm");

        // Fa and Fv are both non-negative, so θ falls between 0 and 90 degrees. Fv = 0 with Fa > 0
        // gives atan of infinity, which is 90 degrees; both zero give NaN.
        LenW = Mathf.Atan(b1 / b2) * 180f / 3.14f;
        a1 = " tan^-1^[Fa1 / Fv] ="; v1 = new string[] { "Fa1", "Fv" }; v2 = new float[] { b1, b2 }; v3 = new int[] { 1, 1 };
        st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[F@a@ / F@v@] = ", st, cc.Format0(LenW, 0), " ^o^");

        VW1 = 0.4489f * w0 * Fup;
        a1 = " 0.67 x 0.67 x w0 x Fup ="; v1 = new string[] { "w0", "Fup" }; v2 = new float[] { w0, Fup }; v3 = new int[2];
        st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. w@0@. F@up@ = ", st, cc.Format0(VW1, 1), " N/mm, *Cl. 13.13.2.2* ");

        // θ is converted back to radians. The factor 1 + 0.5 sin^1.5 θ runs from 1.0 when θ = 0
        // (load along the weld) to 1.5 when θ = 90. For example, θ = 30 gives 1 + 0.5 x 0.354 =
        // 1.177.
        VW2 = 0.67f * 0.67f * 0.707f * w0 * Xu * (1f + 0.5f * Pow0(Mathf.Sin(LenW * 3.1415927f / 180f), 1.5f));
        a1 = " 0.67 x 0.67 x (0.707 x w0) x Xu x [1 + 0.5 x sin^1.5^(z1)] ="; v1 = new string[] { "w0", "Xu", "z1" }; v2 = new float[] { w0, Xu, LenW }; v3 = new int[] { 0, 0, 1 };
        st = cc.StrFormu(a1, v1, v2, v3, 3);
        cc.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 w@0@).X@u@.(1 + 0.5 sin^1.5^!q!) = ", st, cc.Format0(VW2, 1), " N/mm, *Cl. 13.13.2.2* ");

        // The divisor is 4 rather than the 2 used in the tension methods, written (2 x 2) in the
        // label, so the gusset rupture resistance per unit length is halved relative to those
        // checks.
        VW3 = 0.75f * 0.6f * tp * (Fyp + Fup) / 4f;
        a1 = " 0.75 x 0.6 x tp x (Fyp + Fup) / (2 x 2) ="; v1 = new string[] { "tp", "Fup", "Fyp" }; v2 = new float[] { tp, Fup, Fyp }; v3 = new int[3];
        st = cc.StrFormu(a1, v1, v2, v3, 3);
        cc.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ (2 x 2) = ", st, cc.Format0(VW3, 1), " N/mm, *Cl. 13.11* ");

        VW = VW1;
        if (VW2 < VW) { VW = VW2; }
        if (VW3 < VW) { VW = VW3; }

        a1 = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        v1 = new string[] { "Vr1", "Vr2", "Vr3" }; v2 = new float[] { VW1, VW2, VW3 }; v3 = new int[] { 1, 1, 1 };
        st = cc.StrFormu(a1, v1, v2, v3, 3);
        cc.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", st, cc.Format0(VW, 2), " N/mm");

        // LenW now holds Vf / Vr. Like Res in the other weld methods, it feeds the running maximum
        // in Res0.
        LenW = Rr / VW;
        a1 = " Vf / Vr ="; v1 = new string[] { "Vf", "Vr" }; v2 = new float[] { Rr, VW }; v3 = new int[] { 1, 1 };
        st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", st, cc.Format0(LenW, 2));
        if (LenW > Res0) { Res0 = LenW; }
        cc = null;
    }

    /// <summary>
    /// Yield-line estimate of the strength of the supporting member's web against the out-of-plane
    /// push from the gusset. The result Pr is in kN and is compared with the summed sine components
    /// of the brace forces. The outcome is only reported, and an advisory line is added when the
    /// ratio exceeds 1.
    /// </summary>
    public void WebCheck(float Fy3, float tp, float w3, float h3, float Le, float Pf1, float Pf2, float ang1, float ang2 )
    {
          float Pr, b, Res;

        Commons cc = GameObject.Find("Main Camera").GetComponent<Commons>();
        cc.FormStr0(ref n3, str3, "-");
        cc.FormStr0(ref n3, str3, "  #Supporting Web Check for Web Welded with Gusset Plate (Just for reference):#");
        cc.FormStr0(ref n3, str3, "  * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
        cc.FormStr0(ref n3, str3, " *the bending failure in the web is due to the out-of-plane force from the gusset. *");
        cc.FormStr0(ref n3, str3, "  length of gusset plate. L@e@ = ", cc.Format0(Le, 0), " mm");

        // b is half the web depth h3 left after removing the gusset thickness tp, that is, the
        // distance from the gusset face to the restrained edge. For example, h3 = 300 and tp = 10
        // give b = 145 mm.
        b = (h3 - tp) / 2f;
        // Using b = 145, Le = 300, w3 = 8 and Fy3 = 350: Le/b = 2.069, and 4 x sqrt(1 + 10/290) =
        // 4.068, so the bracket is 6.137. Then 0.9 x 350 x 64 x 6.137 / 1000 ≈ 123.7 kN. h3 equal
        // to tp makes b zero and Pr infinite or NaN.
        Pr = 0.9f * Fy3 * w3 * w3 * (Le / b + 4f * Pow0(1f + tp / 2f / b, 0.5f)) / 1000f;
        string a1 = " (h3 - tp) / 2 ="; String[] v1 = new string[] { "h3", "tp" }; float[] v2 = new float[] { h3, tp }; int[] v3 = new int[] { 1, 0 };
        String st = cc.StrFormu(a1, v1, v2, v3, 2);
        cc.FormStr0(ref n3, str3, " Yielding line dimension:  b = ", " (h@3@ - t@p@) / 2 = ", st, cc.Format0(b, 0), " mm");

        a1 = " 0.9 x Fy3 x w3^2^ x {L@e@ / b + 4 x [1 + tp / (2 x b)]^0.5^ } / 1,000 ="; v1 = new string[] { "Fy3", "tp", "w3", "Le", "b" }; v2 = new float[] { Fy3, tp, w3, Le, b }; v3 = new int[] { 0, 0, 1, 0, 1 };
        st = cc.StrFormu(a1, v1, v2, v3, 5);
        cc.FormStr0(ref n3, str3, "   Web resistance:  P@r@ = ", " !f! . F@y3@ . w@3@^2^{L@e@ / b + 4[1 + t@p@ / (2b)]^0.5^ } = ", st, cc.Format0(Pr, 0), " kN");

        // Only the sine components push the web out of plane. Pf is used without the factor 1000,
        // so it is compared with Pr in the same kN units. The angles here are converted with 3.14
        // rather than the 3.1415927 used in WeldShear.
        Res = Mathf.Abs(Pf1 * Mathf.Sin(ang1 * 3.14f / 180f) + Pf2 * Mathf.Sin(ang2 * 3.14f / 180f)) / Pr;
        a1 = " |Pf1 x sin(ang1) + Pf2 x sin(ang2)| / Pr ="; v1 = new string[] { "Pf1", "Pr", "Pf2", "ang1", "ang2" }; v2 = new float[] { Pf1, Pr, Pf2, ang1, ang2 }; v3 = new int[] { 0, 0, 0, 1, 1 };
        st = cc.StrFormu(a1, v1, v2, v3, 3);
        cc.FormStr0(ref n3, str3, "   [P@f1@ .sin(!a!@1@ + P@f2@ .sin(!a!@2@] / P@r@ = ", st, cc.Format0(Res, 2));
        // An exceeded resistance adds a recommendation line to the report; Res0 is left unchanged
        // in both cases.
        if (Res > 1f)
        {
            cc.FormStr0(ref n3, str3, " P@f@ &gt; P@r@,  # Add stiffener plates to the web of the supporting member or increase the length of gusset plate #  ");
        }
        cc = null;
    }


}
