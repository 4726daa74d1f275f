/*
 * Checks a pair of connection plates against the axial brace force Pu and writes a step-by-step
 * calculation report. It also raises the shared Res0 field to the largest demand-to-capacity ratio
 * it finds. A positive Pu takes the tension path: gross yielding, plus net fracture when bolt1 is
 * positive. Zero or negative Pu takes the compression path, which gets a buckling stress from the
 * plate's radius of gyration. When bolt1 is positive, a block shear check follows either path.
 * Each step computes a value, builds a substituted formula string with StrFormu and appends it to
 * the str3 report through FormStr0, which takes n3 by reference; optLRFD chooses between the
 * factored and the divided-by-Omega forms throughout.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal : MonoBehaviour {

    //ConCap
    public void USConPlate(int bolt1, int claw3, bool optLRFD, float Pu, float tc, float wc, float dh, float Fyp,
        float Fup, int n0, float g0, float p0, float e0, float w0, float t0, float d0, float A0)
    {
        // The three arrays are rebuilt before each StrFormu call and are read index by index:
        // arrstr holds names that appear in str0, arrvalue holds the number for each name, and
        // arrplace holds an integer for each entry. The last StrFormu argument always equals the
        // number of entries.
        string[] arrstr;
        float[] arrvalue;
        int[] arrplace;
        string str0, str1;
        // This requires a GameObject named "Main Camera" that carries a Commons component. If Find
        // returns null, GetComponent throws before any report line is written.
        Commons script00 = GameObject.Find("Main Camera").GetComponent<Commons>();

        float Ag;
        float Anv;
        float Ant;
        float Agv;
        float Pnc;
        // Every branch assigns Pc0 before it is compared with Res0, so the starting 0 is never
        // what gets compared.
        float Pc0 = 0f;
        float Pcc;
        // Pnt is set and read only under bolt1 > 0. The compiler cannot prove that, so the
        // definite-assignment rule needs this initial value.
        float Pnt = 0f;
        float Pt0;
        float Vnc;
        float Vny;
        float Vny0;
        float Ry;
        float Fcr;
        float Fe;
        // This is the elastic modulus used only in the Fe expression. With plate dimensions in
        // inches, the report labels Fe in ksi.
        float Es0 = 29000f;

        // Only a strictly positive Pu counts as tension. Pu == 0 falls to the compression branch
        // and gives a ratio of 0 there.
        if (Pu > 0)
        {
            //Tension
            script00.FormStr0(ref n3, str3, "-");
            script00.FormStr0(ref n3, str3, "  # Connection Plates Tension Capacity:#");
            // Example: tc = 0.5 and wc = 6 give Ag = 3.0 in.^2.
            Ag = tc * wc;
            str0 = " tc x wc =";
            arrstr = new string[] { "tc", "wc" };
            arrvalue = new float[] { tc, wc };
            arrplace = new int[] { 3, 2 };
            str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
            script00.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c@ . w@c@ = ", str1, script00.Format0(Ag, 2), " in.^2^");

            Anv = 0;
            // Without bolts, this Anv value is never read. The block shear section later reuses
            // the same local for its shear net area.
            if (bolt1 > 0)
            {
                // Two hole widths are deducted across the plate. Example: 3.0 - 2 × 0.5 × 0.875 =
                // 2.125 in.^2.
                Anv = Ag - (tc * dh * 2);
                str0 = " Ag - 2 x tc x dh =";
                arrstr = new string[] { "tc", "Ag", "dh" };
                arrvalue = new float[] { tc, Ag, dh };
                arrplace = new int[] { 3, 2, 3 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 3);
                script00.FormStr0(ref n3, str3, " Net area:  A@e@ = ", " A@g@ - 2 t@c@ . d@h@ = ", str1, script00.Format0(Anv, 2),
                    " in.^2^");
            }

            if (optLRFD == true)
            {
                // Example: 0.9 × 3.0 × 36 = 97.2 kips.
                Pnc = 0.9f * Ag * Fyp;
                str0 = " 0.9 x Ag x Fyp =";
                arrstr = new string[] { "Ag", "Fyp" };
                arrvalue = new float[] { Ag, Fyp };
                arrplace = new int[] { 2, 0 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                script00.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@g@ . F@yp@ = ", str1, script00.Format0(Pnc, 1),
                    " kips, *D2-1* ");

                if (bolt1 > 0)
                {
                    // Example: 0.75 × 2.125 × 58 = 92.4 kips, which is below the 97.2 yield value,
                    // so fracture governs.
                    Pnt = 0.75f * Anv * Fup;
                    str0 = " 0.75 x Ae x Fup =";
                    arrstr = new string[] { "Ae", "Fup" };
                    arrvalue = new float[] { Anv, Fup };
                    arrplace = new int[] { 2, 0 };
                    str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                    script00.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@up@ = ", str1, script00.Format0(Pnt, 1),
                        " kips, *D2-2* ");
                }
            }
            else
            {
                // This is the safety-factor form, dividing by 1.67 instead of multiplying by 0.9.
                // Example: 3.0 × 36 / 1.67 = 64.7 kips.
                Pnc = Ag * Fyp / 1.67f;
                str0 = " Ag x Fyp / 1.67 =";
                arrstr = new string[] { "Ag", "Fyp" };
                arrvalue = new float[] { Ag, Fyp };
                arrplace = new int[] { 2, 0 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                script00.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " A@g@ . F@yp@ / &Omega; = ", str1,
                    script00.Format0(Pnc, 1), " kips, *D2-1* ");

                if (bolt1 > 0)
                {
                    // The fracture check divides by 2.0 rather than 1.67. Example: 2.125 × 58 / 2
                    // = 61.6 kips.
                    Pnt = Anv * Fup / 2.0f;
                    str0 = " Ae x Fup / 2.0 =";
                    arrstr = new string[] { "Ae", "Fup" };
                    arrvalue = new float[] { Anv, Fup };
                    arrplace = new int[] { 2, 0 };
                    str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                    script00.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@up@ / &Omega; = ", str1,
                        script00.Format0(Pnt, 1), " kips, *D2-2* ");

                }
            }

            // Pt0 is the lower of the two strengths. Both values are also passed to StrFormu so
            // the report shows the comparison.
            if (bolt1 > 0)
            {
                Pt0 = Pnc;
                if (Pnt < Pt0)
                {
                    Pt0 = Pnt;
                }

                str0 = " Min. [ Tc1,  Tc2] =";
                arrstr = new string[] { "Tc1", "Tc2" };
                arrvalue = new float[] { Pnc, Pnt };
                arrplace = new int[] { 1, 1 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                script00.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", str1,
                    script00.Format0(Pt0, 1), " kips");
            }
            else
            {
                // With no bolts there is no net section, so yielding alone sets the capacity.
                Pt0 = Pnc;
                script00.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = T@c1@ = ",
                    script00.Format0(Pt0, 1), " kips");
            }

            // When claw3 is positive, Pu is first scaled by (d0 - 2·t0)·w0 / A0 before being
            // shared between the two plates.
            if (claw3 > 0)
            {
                // Example: Pu = 100, d0 = 10, t0 = 0.5, w0 = 0.3, A0 = 6 and Pt0 = 92.4. The scale
                // is 9 × 0.3 / 6 = 0.45, so the ratio is 100 × 0.45 / 2 / 92.4 = 0.24.
                Pc0 = Pu * (d0 - 2 * t0) * w0 / A0 / 2 / Pt0;
                str0 = "  Pu x (d0 - 2 x t0) x w0 / (2 x A0 x Tc0) =";
                arrstr = new string[] { "Pu", "Tc0", "d0", "A0", "w0", "t0" };
                arrvalue = new float[] { Pu, Pt0, d0, A0, w0, t0 };
                arrplace = new int[] { 1, 1, 2, 2, 3, 3 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 6);
                // The value is the same either way. Only the printed symbol for the force changes
                // with the design method.
                if (optLRFD == true)
                {
                    script00.FormStr0(ref n3, str3, " P@u@. (d@0@ - 2 t@0@). w@0@ / (2 A@0@. T@c@) = ", str1, script00.Format0(Pc0, 2));
                }
                else
                {
                    script00.FormStr0(ref n3, str3, " P@a@. (d@0@ - 2 t@0@). w@0@ / (2 A@0@. T@c@) = ", str1, script00.Format0(Pc0, 2));
                }
            }
            else
            {
                // Example: 100 / 2 / 92.4 = 0.54. If Pt0 is 0, float division gives infinity
                // instead of throwing, and that exceeds any finite Res0.
                Pc0 = Pu / 2 / Pt0;
                str0 = "  Pu / (2 x Tc0) =";
                arrstr = new string[] { "Pu", "Tc0" };
                arrvalue = new float[] { Pu, Pt0 };
                arrplace = new int[] { 1, 1 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                if (optLRFD == true)
                {
                    script00.FormStr0(ref n3, str3, " P@u@ / (2 T@c@) = ", str1, script00.Format0(Pc0, 2));
                }
                else
                {
                    script00.FormStr0(ref n3, str3, " P@a@ / (2 T@c@) = ", str1, script00.Format0(Pc0, 2));
                }
            }

            // Res0 is only ever raised here, never reset. After the call it holds the largest
            // ratio found by this and any earlier calls.
            if (Pc0 > Res0)
            {
                Res0 = Pc0;
            }
        }
        else
        {
            //Compression
            script00.FormStr0(ref n3, str3, "-");
            script00.FormStr0(ref n3, str3, "  # Connection Plates Compressive Capacity:#");
            // Compression uses the same gross area as tension.
            Ag = tc * wc;
            str0 = " tc x wc =";
            arrstr = new string[] { "tc", "wc" };
            arrvalue = new float[] { tc, wc };
            arrplace = new int[] { 3, 2 };
            str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
            script00.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c@ . w@c@ = ", str1, script00.Format0(Ag, 2), " in.^2^");

            // 3.464 approximates the square root of 12, which gives the radius of gyration of a
            // rectangle about its thin direction. Example: 0.5 / 3.464 = 0.144 in.
            Vny0 = tc / 3.464f;
            str0 = " tc / 3.464 = ";
            arrstr = new string[] {"tc" };
            arrvalue = new float[] { tc };
            arrplace = new int[] { 2 };
            str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 1);
            script00.FormStr0(ref n3, str3, " Radius of gyration about weak axis: r@yc@ = ", " t@c@ / (12)^0.5^ = ",
                str1, script00.Format0(Vny0, 2), " in.");

            // The slenderness term is the constant 4.8 over ryc, which the report prints as 1.2 ×
            // 4. Example: 4.8 / 0.144 = 33.3, so Fe = 9.87 × 29000 / 1106 ≈ 259 ksi.
            Fe = Mathf.Pow(Mathf.PI, 2) * Es0 / Pow0(4.8f / Vny0, 2);
            str0 = " 3.14^2^ x Es0 / (1.2 x 4 / ryc)^2^ =";
            arrstr = new string[] { "ryc", "Es0" };
            arrvalue = new float[] { Vny0, Es0 };
            arrplace = new int[] { 3, 0 };
            str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
            script00.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (1.2 L / r@yc@)^2^ = ", str1, script00.Format0(Fe, 1), " ksi, *E3-4* ");

            // The branch switches at 0.44 Fyp. Example: with Fyp = 36 the threshold is 15.8 ksi,
            // so Fe = 259 takes the inelastic formula.
            if (Fe >= (0.44f * Fyp))
            {
                // Example: 36 / 259 = 0.139, and 0.658^0.139 ≈ 0.943, giving Fcr ≈ 34.0 ksi. As Fe
                // grows, Fcr approaches Fyp.
                Fcr = Fyp * Pow0(0.658f, (Fyp / Fe));
                script00.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@yp@,  ");
                str0 = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] =";
                arrstr = new string[] { "Fyp", "Fe" };
                arrvalue = new float[] { Fyp, Fe };
                arrplace = new int[] { 0, 1 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                script00.FormStr0(ref n3, str3, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", str1, script00.Format0(Fcr, 1), " ksi,  *E3-2* ");
            }
            else
            {
                // This elastic branch is reached only for slender plates, where 0.877 Fe falls
                // below the value the other formula would give.
                Fcr = 0.877f * Fe;
                script00.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@yp@,  ");
                str0 = " 0.877 x Fe =";
                arrstr = new string[] { "Fe" };
                arrvalue = new float[] { Fe };
                arrplace = new int[] { 1 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 1);
                script00.FormStr0(ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", str1, script00.Format0(Fcr, 1), " ksi, *E3-3* ");
            }

            if (optLRFD == true)
            {
                // Example: 0.9 × 3.0 × 34.0 ≈ 91.7 kips.
                Pcc = 0.9f * Ag * Fcr;
                str0 = " 0.9 x Ag x Fcr =";
                arrstr = new string[] { "Ag", "Fcr" };
                arrvalue = new float[] { Ag, Fcr };
                arrplace = new int[] { 2, 1 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                script00.FormStr0(ref n3, str3, " P@c@ = ", " !f! . A@g@. F@cr@ = ", str1, script00.Format0(Pcc, 1), " kips, *E3-1* ");
            }
            else
            {
                // This mirrors the tension ASD form, with the same 1.67 divisor.
                Pcc = Ag * Fcr / 1.67f;
                str0 = " Ag x Fcr / 1.67 =";
                arrstr = new string[] { "Ag", "Fcr" };
                arrvalue = new float[] { Ag, Fcr };
                arrplace = new int[] { 2, 1 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                script00.FormStr0(ref n3, str3, " P@c@ = ", " A@g@. F@cr@ / &Omega; = ", str1, script00.Format0(Pcc, 1), " kips, *E3-1* ");
            }

            if (claw3 > 0)
            {
                // Pu is zero or negative on this path, so Mathf.Abs turns it into a positive
                // demand. The raw, signed Pu still goes into arrvalue for the printed formula.
                Pc0 = Mathf.Abs(Pu) * (d0 - 2 * t0) * w0 / A0 / 2 / Pcc;
                str0 = "  |Pu| x (d0 - 2 x t0) x w0 / (2 x A0 x Pc) =";
                arrstr = new string[] { "Pu", "Pc", "d0", "A0", "w0", "t0" };
                arrvalue = new float[] { Pu, Pcc, d0, A0, w0, t0 };
                arrplace = new int[] { 1, 1, 2, 2, 3, 3 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 6);
                if (optLRFD == true)
                {
                    script00.FormStr0(ref n3, str3, " P@u@. (d@0@ - 2 t@0@). w@0@ / (2 A@0@. P@c@) = ", str1, script00.Format0(Pc0, 2));
                }
                else
                {
                    script00.FormStr0(ref n3, str3, " P@a@. (d@0@ - 2 t@0@). w@0@ / (2 A@0@. P@c@) = ", str1, script00.Format0(Pc0, 2));
                }
            }
            else
            {
                // Example: Pu = -100 and Pcc = 91.7 give 100 / 2 / 91.7 = 0.55.
                Pc0 = Mathf.Abs(Pu) / 2 / Pcc;
                str0 = "  |Pu| / (2 x Pc) =";
                arrstr = new string[] { "Pu", "Pc" };
                arrvalue = new float[] { Pu, Pcc };
                arrplace = new int[] { 1, 1 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                if (optLRFD == true)
                {
                    script00.FormStr0(ref n3, str3, " P@u@ / (2 P@c@) = ", str1, script00.Format0(Pc0, 2));
                }
                else
                {
                    script00.FormStr0(ref n3, str3, " P@a@ / (2 P@c@) = ", str1, script00.Format0(Pc0, 2));
                }
            }

            // The compression ratio competes with Res0 in the same way as the tension ratio does.
            if (Pc0 > Res0)
            {
                Res0 = Pc0;
            }
        }
        // This check runs after either the tension or the compression path whenever bolt1 is
        // positive. Its ratio is one more candidate for Res0.
        if (bolt1 > 0)
        {
            //Block Shear
            script00.FormStr0(ref n3, str3, "-");
            script00.FormStr0(ref n3, str3, "  # Connection Plates Block Shear:#");

            // Two shear planes run along the bolt line, each of length (n0 - 1)·p0 + e0. Example:
            // n0 = 3, p0 = 3, e0 = 1.5, tc = 0.5 gives 2 × 7.5 × 0.5 = 7.5 in.^2.
            Agv = 2 * ((n0 - 1) * p0 + e0) * tc;
            str0 = " 2 x [(n0 - 1) x p0 + e0] x tc = ";
            arrstr = new string[] { "n0", "p0", "e0", "tc" };
            arrvalue = new float[] { n0, p0, e0, tc };
            arrplace = new int[] { 0, 2, 2, 2 };
            str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 4);
            script00.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e@0@] . t@c@  = ",
                str1, script00.Format0(Agv, 2), " in.^2^");

            // Each plane loses n0 - 0.5 hole widths. Example: 7.5 - 0.875 × 2.5 × 0.5 × 2 = 5.31
            // in.^2. This overwrites the tension-path Anv.
            Anv = Agv - dh * (n0 - 0.5f) * tc * 2;
            str0 = " Agv - 2 x dh x (n0 - 0.5) x tc =";
            arrstr = new string[] { "Agv", "dh", "tc", "n0" };
            arrvalue = new float[] { Agv, dh, tc, n0 };
            arrplace = new int[] { 2, 3, 2, 0 };
            str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 4);
            script00.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . t@c@ = ",
                str1, script00.Format0(Anv, 2), " in.^2^");

            // The tension width is the smaller of g0 and wc - g0. Example: wc = 6 and g0 = 2.5
            // fail this test (2.5 > 3.5 is false), so g0 is used.
            if (g0 > (wc - g0))
            {
                Ant = (wc - g0 - dh) * tc;
                str0 = " (wc - g0 - dh) x tc =";
                arrstr = new string[] { "wc", "dh", "tc", "g0" };
                arrvalue = new float[] { wc, dh, tc, g0 };
                arrplace = new int[] { 2, 3, 2, 2 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 4);
                script00.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (w@c@ - g@0@ - d@h@) . t@c@ = ",
                    str1, script00.Format0(Ant, 2), " in.^2^");
            }
            else
            {
                // This deducts one hole. Example: (2.5 - 0.875) × 0.5 = 0.81 in.^2.
                Ant = (g0 - dh) * tc;
                str0 = " (g0 - dh) x tc =";
                arrstr = new string[] { "dh", "tc", "g0" };
                arrvalue = new float[] { dh, tc, g0 };
                arrplace = new int[] { 3, 2, 2 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 3);
                script00.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@0@ - d@h@) . t@c@ = ",
                    str1, script00.Format0(Ant, 2), " in.^2^");
            }

            if (optLRFD == true)
            {
                // This is the gross-shear-yield form. Example: 0.75 × (0.81 × 58 + 0.6 × 7.5 × 36)
                // = 0.75 × 209.1 = 156.8 kips.
                Vny = 0.75f * ((Ant * Fup) + (0.6f * Agv * Fyp));
                str0 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
                arrstr = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                arrvalue = new float[] { Ant, Fyp, Agv, Fup };
                arrplace = new int[] { 2, 0, 2, 0 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 4);
                script00.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", str1,
                    script00.Format0(Vny, 1), " kips, *J4-5*  ");

                // This is the net-shear-rupture form. Example: 0.75 × (47.1 + 0.6 × 5.31 × 58) =
                // 0.75 × 232.0 = 174.0 kips.
                Ry = 0.75f * ((Ant * Fup) + (0.6f * Anv * Fup));
                str0 = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
                arrstr = new string[] { "Ant", "Fup", "Anv" };
                arrvalue = new float[] { Ant, Fup, Anv };
                arrplace = new int[] { 2, 0, 2 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 3);
                script00.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", str1,
                    script00.Format0(Ry, 1), " kips, *J4-5*  ");
            }
            else
            {
                // The ASD forms divide both block shear expressions by 2.0 in place of multiplying
                // by 0.75.
                Vny = ((Ant * Fup) + (0.6f * Agv * Fyp)) / 2.0f;
                str0 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
                arrstr = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                arrvalue = new float[] { Ant, Fyp, Agv, Fup };
                arrplace = new int[] { 2, 0, 2, 0 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 4);
                script00.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", str1,
                    script00.Format0(Vny, 1), " kips, *J4-5*  ");

                Ry = ((Ant * Fup) + (0.6f * Anv * Fup)) / 2.0f;
                str0 = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
                arrstr = new string[] { "Ant", "Fup", "Anv" };
                arrvalue = new float[] { Ant, Fup, Anv };
                arrplace = new int[] { 2, 0, 2 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 3);
                script00.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", str1,
                    script00.Format0(Ry, 1), " kips, *J4-5*  ");
            }

            // Vnc takes the smaller of the two block shear values. In the example, 156.8 kips
            // governs.
            Vnc = Vny;
            if (Vnc > Ry)
            {
                Vnc = Ry;
            }

            str0 = " Min. [ Vc1,  Vc2] =";
            arrstr = new string[] { "Vc1", "Vc2" };
            arrvalue = new float[] { Vny, Ry };
            arrplace = new int[] { 1, 1 };
            str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
            script00.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", str1,
                script00.Format0(Vnc, 1), " kips");

            if (claw3 > 0)
            {
                // Mathf.Abs lets the same block shear ratio serve both load directions.
                Pc0 = Mathf.Abs(Pu) * (d0 - 2 * t0) * w0 / A0 / 2 / Vnc;
                str0 = "  |Pu| x (d0 - 2 x t0) x w0 / (2 x A0 x Vc) =";
                arrstr = new string[] { "Pu", "Vc", "d0", "A0", "w0", "t0" };
                arrvalue = new float[] { Pu, Vnc, d0, A0, w0, t0 };
                arrplace = new int[] { 1, 1, 2, 2, 3, 3 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 6);
                if (optLRFD == true)
                {
                    script00.FormStr0(ref n3, str3, " P@u@. (d@0@ - 2 t@0@). w@0@ / (2 A@0@. V@c@) = ", str1, script00.Format0(Pc0, 2));
                }
                else
                {
                    script00.FormStr0(ref n3, str3, " P@a@. (d@0@ - 2 t@0@). w@0@ / (2 A@0@. V@c@) = ", str1, script00.Format0(Pc0, 2));
                }
            }
            else
            {
                // Example: 100 / 2 / 156.8 = 0.32. This is below the 0.54 tension ratio, so Res0
                // would keep the tension result.
                Pc0 = Mathf.Abs(Pu) / 2 / Vnc;
                str0 = "  Pu / (2 x Vc) =";
                arrstr = new string[] { "Pu", "Vc" };
                arrvalue = new float[] { Pu, Vnc };
                arrplace = new int[] { 1, 1 };
                str1 = script00.StrFormu(str0, arrstr, arrvalue, arrplace, 2);
                if (optLRFD == true)
                {
                    script00.FormStr0(ref n3, str3, " P@u@ / (2 V@c@) = ", str1, script00.Format0(Pc0, 2));
                }
                else
                {
                    script00.FormStr0(ref n3, str3, " P@a@ / (2 V@c@) = ", str1, script00.Format0(Pc0, 2));
                }
            }

            if (Pc0 > Res0)
            {
                Res0 = Pc0;
            }
        }

        // These lines only drop the local references at the end of the method. They have no effect
        // on Res0, n3 or str3.
        arrstr = null;
        arrvalue = null;
        arrplace = null;
        script00 = null;
    }
}
