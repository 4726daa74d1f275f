/*
 * Runs the same sequence as ConPlate1, but for the second brace's plate, using the inputs suffixed
 * 2 and the shared hole size dh and plate stresses Fyp and Fup. The sign of Pf2 selects a tension
 * check (yield, plus net-section fracture when bolt2 > 0) or a compression check. Bolted plates
 * then add block shear. Each check turns into a ratio against the plate capacity and can only lift
 * the class field Res0. Because both methods append to the same n3, str3 report and compare
 * against the same Res0, calling them one after the other gives one combined report and one
 * governing ratio.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour
{ 
     //Connection Plate of Brace-2
    public void ConPlate2(int bolt2, int claw2, float Pf2, float tc2, float wc2, float dh, float Fyp, float Fup, int n2, float g2, float p2, float e2, float w2, float t2, float d2, float A2)
    {
        // Local results in mm, mm², MPa and kN, assigned only on the path that needs them.
        float Tr1, Tr2, Tr, Slend, fs, A, Ae, r,  Cr, la, Agv, Ant, Vr, Res;
        string[] names;
        float[] vals;
        int[] decs;
        string expr, line;
        // Modulus in MPa, used only for λ in the compression branch.
        float Es0 = 200000f;

        // Found by name on each call, so the scene must contain a Main Camera object with a
        // Commons component, or the first formu call throws.
        Commons formu = GameObject.Find("Main Camera").GetComponent<Commons>(); 
        
        // Any positive Pf2 is tension. Zero and negative Pf2 take the compression branch.
        if (Pf2 > 0) //Connection Plate2 - Tension Capacity
        {
            // The separator and heading go through FormStr0, which advances n3 by reference while
            // str3 is passed along.
            formu.FormStr0(ref n3, str3, "-");
            formu.FormStr0(ref n3, str3, "  # Connection Plates for Bracing-2 Tension Capacity:# *Cl. 13.2* ");

            // Gross area; for example, tc2 = 12 mm and wc2 = 250 mm give 3,000 mm².
            A = tc2 * wc2;
            expr = " tc2 x wc2 =";
            names = new string[] { "tc2", "wc2" };
            vals = new float[] { tc2, wc2 };
            // Every entry of decs defaults to zero. The final StrFormu argument equals the shared
            // array length in each call.
            decs = new int[2];
            line = formu.StrFormu(expr, names, vals, decs, 2);
            formu.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c2@ . w@c2@ = ", line, formu.Format0(A, 0), " mm^2^");

            // With Fyp = 300 MPa: 0.9 × 3000 × 300 / 1000 = 810 kN.
            Tr1 = 0.9f * A * Fyp / 1000f;
            expr = " 0.9 x Ag x Fyp / 1,000 =";
            names = new string[] { "Ag", "Fyp" };
            vals = new float[] { A, Fyp };
            decs = new int[2];
            line = formu.StrFormu(expr, names, vals, decs, 2);
            formu.FormStr0(ref n3, str3, "  Yielding strength:  T@r1@ = ", " !f! . A@g@ . F@yp@ = ", line, formu.Format0(Tr1, 0), " kN");

            // Only bolt2 > 0 adds the fracture check. Otherwise Tr is Tr1.
            if (bolt2 > 0)
            {
                // With dh = 24 mm: 3000 − 2 × 12 × 24 = 2,424 mm².
                Ae = A - tc2 * dh * 2f;
                expr = " Ag - 2 x tc2 x dh =";
                names = new string[] { "tc2", "Ag", "dh" };
                vals = new float[] { tc2, A, dh };
                decs = new int[3];
                line = formu.StrFormu(expr, names, vals, decs, 3);
                formu.FormStr0(ref n3, str3, " Net area:  A@e@ = ", " A@g@ - 2 t@c2@ . d@h@ = ", line, formu.Format0(Ae, 0), " mm^2^");

                // With Fup = 450 MPa: 0.75 × 2424 × 450 / 1000 ≈ 818 kN.
                Tr2 = 0.75f * Ae * Fup / 1000f;
                expr = " 0.75 x Ae x Fup / 1,000 =";
                names = new string[] { "Ae", "Fup" };
                vals = new float[] { Ae, Fup };
                decs = new int[2];
                line = formu.StrFormu(expr, names, vals, decs, 2);
                formu.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@up@ = ", line, formu.Format0(Tr2, 0), " kN");

                // Here yield governs, since Tr = 810 kN is less than 818 kN.
                Tr = Tr1; if (Tr2 < Tr) { Tr = Tr2; }
                expr = " Min. [ Tr1,  Tr2] =";
                names = new string[] { "Tr1", "Tr2" };
                vals = new float[] { Tr1, Tr2 };
                decs = new int[2];
                line = formu.StrFormu(expr, names, vals, decs, 2);
                formu.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ", " Min. [ T@r1@,  T@r2@] = ", line, formu.Format0(Tr, 0), " kN");
            }
            else
            {
                // A plate with no bolts keeps the yield value.
                Tr = Tr1;
                formu.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = T@r1@ = ", formu.Format0(Tr, 0), " kN");
            }

            // Scaling by (d2 − 2·t2)·w2 / A2. For example, d2 = 250, t2 = 12, w2 = 8 and A2 = 5000
            // give 1808 / 5000 ≈ 0.36.
            if (claw2 > 0)
            {
                Res = Mathf.Abs(Pf2) * (d2 - 2f * t2) * w2 / A2 / 2f / Tr;
                expr = " |Pf2| x (d2 - 2 x t2) x w2 / (2 x A2 x Tr) =";
                names = new string[] { "Pf2", "Tr", "A2", "d2", "t2", "w2" };
                vals = new float[] { Pf2, Tr, A2, d2, t2, w2 };
                decs = new int[] { 0, 1, 0, 1, 1, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 6);
                formu.FormStr0(ref n3, str3, " P@f2@. (d@2@ - 2 t@2@) . w@2@ / (2 A@2@. T@r@) = ", line, formu.Format0(Res, 2));
            }
            else
            {
                // The whole force is set against two capacities. Pf2 = 500 kN gives 500 / 1620 ≈
                // 0.31.
                Res = Mathf.Abs(Pf2) / 2f / Tr;
                expr = " |Pf2| / (2 x Tr) =";
                names = new string[] { "Pf2", "Tr" };
                vals = new float[] { Pf2, Tr };
                decs = new int[] { 0, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 2);
                formu.FormStr0(ref n3, str3, " P@f2@ / (2T@r@) = ", line, formu.Format0(Res, 2));
            }
            // Res0 holds the larger of its prior value and this ratio.
            if (Res > Res0) { Res0 = Res; }
        }
        else //Connection Plate2 - Compressive Capacity
        {
            formu.FormStr0(ref n3, str3, "-");
            formu.FormStr0(ref n3, str3, "  # Connection Plates for Bracing-2 Compressive Capacity:#");

            // Gross area again, because the tension branch's A is not reached on this path.
            A = tc2 * wc2;
            expr = " tc2 x wc2 =";
            names = new string[] { "tc2", "wc2" };
            vals = new float[] { tc2, wc2 };
            decs = new int[2];
            line = formu.StrFormu(expr, names, vals, decs, 2);
            formu.FormStr0(ref n3, str3, "    Gross area:  A@g@ = ", " t@c2@ . w@c2@ = ", line, formu.Format0(A, 0), " mm^2^");

            // tc2 / √12; for a 12 mm plate this gives about 3.46 mm.
            r = tc2/3.464f;
            expr = " tc2 / 3.464 = ";
            names = new string[] { "tc2" };
            vals = new float[] { tc2 };
            decs = new int[1];
            line = formu.StrFormu(expr, names, vals, decs, 1);
            formu.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@yc@ = ", " t@c2@ / (12)^0.5^ = ", line, formu.Format0(r, 1), " mm");

            // Fixed k·L of 120, shown as 1.2 × 100. A 12 mm plate gives 120 / 3.464 ≈ 34.6.
            Slend = 120.00001f / r;
            expr = " 1.2 x 100 / ryc = ";
            names = new string[] { "ryc" };
            vals = new float[] { r };
            decs = new int[] { 1 };
            line = formu.StrFormu(expr, names, vals, decs, 1);
            formu.FormStr0(ref n3, str3, " !r! = ", " k . L / r@yc@ = ", line, formu.Format0(Slend, 1), "  ,   Assume:  k = 1.2 ");

            // With Fyp = 300: λ = 34.6 × √(300 / (π² × 200000)) ≈ 0.43.
            la = Slend * Pow0(Fyp / (9.869605f * Es0), 0.5f);
            // Curve exponent. Both 2 × n = 2.68 and -1 / n ≈ −0.746 are float results.
            float n = 1.34f;
            // For λ ≈ 0.43, λ^2.68 ≈ 0.10 and 1.10^−0.746 ≈ 0.93, so fs ≈ 279 MPa.
            fs = Fyp * Pow0(1 + Pow0(la, 2 * n), -1 / n);
            expr = " Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =";
            names = new string[] { "Slend", "Fyp", "Es0" };
            vals = new float[] { Slend, Fyp, Es0 };
            decs = new int[] { 1, 0, 0 };
            line = formu.StrFormu(expr, names, vals, decs, 3);
            formu.FormStr0(ref n3, str3, "  !l! = ", " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ", line, formu.Format0(la, 2));
            expr = " Fyp x [1 + la^(2 x n)^ ]^(-1/n)^ =";
            names = new string[] { "Fyp", "la", "n" };
            vals = new float[] { Fyp, la, n };
            decs = new int[] { 0, 2, 2 };
            line = formu.StrFormu(expr, names, vals, decs, 3);
            formu.FormStr0(ref n3, str3, " f@s@ = ", " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ", line, formu.Format0(fs, 1), " MPa");

            // 0.9 × 3000 × 279 / 1000 ≈ 753 kN.
            Cr = 0.9f * A * fs / 1000f;
            expr = " 0.9 x Ag x fs /1,000 =";
            names = new string[] { "Ag", "fs" };
            vals = new float[] { A, fs };
            decs = new int[] { 0, 1 };
            line = formu.StrFormu(expr, names, vals, decs, 2);
            formu.FormStr0(ref n3, str3, "  C@r@ = ", " !f! . A@g@.f@s@ = ", line, formu.Format0(Cr, 1), " kN, *Cl. 13.3.1* ");

            // With Pf2 = −500 kN and the scale factor 0.36 from the example above: 500 × 0.36 / (2
            // × 753) ≈ 0.12.
            if (claw2 > 0)
            {
                Res = Mathf.Abs(Pf2) * (d2 - 2f * t2) * w2 / A2 / 2f / Cr;
                expr = " |Pf2| x (d2 - 2 x t2) x w2 / (2 x A2 x Cr) =";
                names = new string[] { "Pf2", "Cr", "A2", "d2", "t2", "w2" };
                vals = new float[] { Pf2, Cr, A2, d2, t2, w2 };
                decs = new int[] { 0, 1, 0, 1, 1, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 6);
                formu.FormStr0(ref n3, str3, " P@f2@. (d@2@ - 2 t@2@) . w@2@ / (2 A@2@. C@r@) = ", line, formu.Format0(Res, 2));
            }
            else
            {
                // With Pf2 = −500 kN: 500 / (2 × 753) ≈ 0.33, since Mathf.Abs removes the sign.
                Res = Mathf.Abs(Pf2) / 2f / Cr;
                expr = " |Pf2| / (2 x Cr) =";
                names = new string[] { "Pf2", "Cr" };
                vals = new float[] { Pf2, Cr };
                decs = new int[] { 0, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 2);
                formu.FormStr0(ref n3, str3, " P@f2@ / (2C@r@) = ", line, formu.Format0(Res, 2));
            }
            // Compression ratios raise Res0 in the same way as tension ratios.
            if (Res > Res0) { Res0 = Res; }
        }        
        
        // Runs for any sign of Pf2 whenever bolt2 > 0, so a bolted plate gets two ratios.
        if (bolt2 > 0) //Connection Plate2 - Block Shear
        {
            
            formu.FormStr0(ref n3, str3, "-");
            formu.FormStr0(ref n3, str3, "  # Connection Plates for Bracing-2 Block Shear:# *Cl. 13.11(a)* ");
            // n2 = 4 bolts at p2 = 70, e2 = 40 and tc2 = 12 give 2 × (210 + 40) × 12 = 6,000 mm².
            Agv = (((n2 - 1) * p2) + e2) * tc2 * 2f;
            expr = " 2 x [(n2 - 1) x p2 + e2] x tc2 = ";
            names = new string[] { "n2", "p2", "e2", "tc2" };
            vals = new float[] { n2, p2, e2, tc2 };
            decs = new int[] { 0, 0, 1, 0 };
            line = formu.StrFormu(expr, names, vals, decs, 4);
            formu.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@2@ - 1).p@2@ + e@2@] . t@c2@  = ", line, formu.Format0(Agv, 1), " mm^2^");

            // With wc2 = 250 and g2 = 160, the far strip of 90 mm is the narrower one, so Ant =
            // (250 − 160 − 24) × 12 = 792 mm².
            if (g2 > wc2 - g2)
            {
                Ant = (wc2 - g2 - dh) * tc2;
                expr = " (wc2 - g2 - dh) x tc2 =";
                names = new string[] { "wc2", "dh", "tc2", "g2" };
                vals = new float[] { wc2, dh, tc2, g2 };
                decs = new int[] { 0, 0, 1, 0 };
                line = formu.StrFormu(expr, names, vals, decs, 4);
                formu.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (w@c2@ - g@2@ - d@h@) . t@c2@ = ", line, formu.Format0(Ant, 1), " mm^2^");
            }
            else
            {
                Ant = (g2 - dh) * tc2;
                expr = " (g2 - dh) x tc2 =";
                names = new string[] { "dh", "tc2", "g2" };
                vals = new float[] { dh, tc2, g2 };
                decs = new int[] { 0, 1, 0 };
                line = formu.StrFormu(expr, names, vals, decs, 3);
                formu.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@2@ - d@h@) . t@c2@ = ", line, formu.Format0(Ant, 1), " mm^2^");
            }
            // 0.75 × (792 × 450 + 0.6 × 6000 × 375) / 1000 ≈ 1,280 kN.
            Vr = 0.75f * ((1f * Ant * Fup) + (0.6f * Agv * (Fyp + Fup) / 2f)) / 1000f;
            expr = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
            names = new string[] { "Ant", "Fup", "Agv", "Fyp" };
            vals = new float[] { Ant, Fup, Agv, Fyp };
            decs = new int[] { 1, 0, 1, 0 };
            line = formu.StrFormu(expr, names, vals, decs, 4);
            formu.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 . A@gv@ . (F@yp@ + F@up@)/2 ] = ", line, formu.Format0(Vr, 1), " kN");

            // The two ratio forms as above, now with Vr as the capacity.
            if (claw2 > 0)
            {
                Res = Mathf.Abs(Pf2) * (d2 - 2f * t2) * w2 / A2 / 2f / Vr;
                expr = " |Pf2| x (d2 - 2 x t2) x w2 / (2 x A2 x Vr) =";
                names = new string[] { "Pf2", "Vr", "A2", "d2", "t2", "w2" };
                vals = new float[] { Pf2, Vr, A2, d2, t2, w2 };
                decs = new int[] { 0, 1, 0, 1, 1, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 6);
                formu.FormStr0(ref n3, str3, " P@f2@. (d@2@ - 2 t@2@) . w@2@ / (2 A@2@. V@r@) = ", line, formu.Format0(Res, 2));
            }
            else
            {
                // With Pf2 = −500 kN: 500 / (2 × 1280) ≈ 0.20.
                Res = Mathf.Abs(Pf2) / 2f / Vr;
                expr = " |Pf2| / (2 x Vr) =";
                names = new string[] { "Pf2", "Vr" };
                vals = new float[] { Pf2, Vr };
                decs = new int[] { 0, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 2);
                formu.FormStr0(ref n3, str3, " P@f2@ / (2V@r@) = ", line, formu.Format0(Res, 2));
            }
            // The block-shear ratio may still exceed the compression ratio and become the new
            // Res0.
            if (Res > Res0) { Res0 = Res; }
        }
        // Only n3, str3 and Res0 carry results out of this method.
        names = null;
        vals = null;
        decs = null;
        formu = null;
    }
}
