/*
 * Rates the connection plate of the first brace against its factored force Pf1 and writes every
 * step of the working to a shared report. A positive Pf1 runs the tension check: yield on the
 * gross area and, with bolts, fracture on the net area. Zero or negative Pf1 runs a compression
 * check with a fixed effective length. Bolted plates then also get a block-shear check. Each check
 * gives a utilisation ratio Res that can only raise the class field Res0. Every printed line goes
 * through the Commons component's StrFormu and FormStr0, together with n3 and str3, which the
 * partial class shares.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour
{ 
    //Connection Plate of Brace-1
    public void ConPlate1(int bolt1, int claw1, float Pf1, float tc1, float wc1, float dh, float Fyp, float Fup, int n1, float g1, float p1, float e1, float w1, float t1, float d1, float A1)
    {
        // Intermediate results in mm, mm², MPa and kN. Each branch assigns only the values it
        // uses, so all of them are declared unassigned up front.
        float Tr1, Tr2, Tr, Slend, fs, A, Ae, r,  Cr, la, Agv, Ant, Vr, Res;
        string[] names;
        float[] vals;
        int[] decs;
        string expr, line;
        // Elastic modulus in MPa, used only by the compression branch for the non-dimensional
        // slenderness.
        float Es0 = 200000f;

        // Looked up by object name on every call, so the scene must hold an object named Main
        // Camera with a Commons component. Otherwise Find returns null and the first formu call
        // throws.
        Commons formu = GameObject.Find("Main Camera").GetComponent<Commons>();

        // The sign of Pf1 picks the check: any positive value means tension, while zero and
        // negative forces fall to the compression branch. Block shear further down is decided by
        // bolt1 alone.
        if (Pf1 > 0) //Connection Plate1 - Tension Capacity
        {
            // Each block opens with a separator and a heading written through FormStr0, which
            // receives n3 by reference along with str3, the report state held by this partial
            // class.
            formu.FormStr0(ref n3, str3, "-");
            formu.FormStr0(ref n3, str3, "  # Connection Plates for Bracing-1 Tension Capacity:# *Cl. 13.2* ");

            // Gross plate area; for example, tc1 = 10 mm and wc1 = 200 mm give 2,000 mm².
            A = tc1 * wc1;
            expr = " tc1 x wc1 =";
            names = new string[] { "tc1", "wc1" };
            vals = new float[] { tc1, wc1 };
            // Every StrFormu call passes parallel names, vals and decs arrays plus their shared
            // length. A bare new int[n] leaves every decs entry at zero.
            decs = new int[2];
            line = formu.StrFormu(expr, names, vals, decs, 2);
            formu.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c1@ . w@c1@ = ", line, formu.Format0(A, 0), " mm^2^");

            // Yield resistance with factor 0.9, where /1000 turns N into kN. With the 2,000 mm²
            // example and Fyp = 350 MPa: 0.9 × 2000 × 350 / 1000 = 630 kN.
            Tr1 = 0.9f * A * Fyp / 1000f;
            expr = " 0.9 x Ag x Fyp / 1,000 =";
            names = new string[] { "Ag", "Fyp" };
            vals = new float[] { A, Fyp };
            decs = new int[2];
            line = formu.StrFormu(expr, names, vals, decs, 2);
            formu.FormStr0(ref n3, str3, "  Yielding strength:  T@r1@ = ", " !f! . A@g@ . F@yp@ = ", line, formu.Format0(Tr1, 0), " kN");

            // Only a bolted plate loses area to holes. Plates with bolt1 ≤ 0 skip net-section
            // fracture and take Tr = Tr1.
            if (bolt1 > 0)
            {
                // Two hole diameters are removed across the width. With dh = 22 mm the example
                // gives 2000 − 2 × 10 × 22 = 1,560 mm².
                Ae = A - tc1 * dh * 2f;
                expr = " Ag - 2 x tc1 x dh =";
                names = new string[] { "tc1", "Ag", "dh" };
                vals = new float[] { tc1, A, dh };
                decs = new int[3];
                line = formu.StrFormu(expr, names, vals, decs, 3);
                formu.FormStr0(ref n3, str3, " Net area:  A@e@ = ", " A@g@ - 2 t@c1@ . d@h@ = ", line, formu.Format0(Ae, 0), " mm^2^");

                // Fracture uses factor 0.75 and the ultimate stress. Fup = 450 MPa gives 0.75 ×
                // 1560 × 450 / 1000 = 526.5 kN.
                Tr2 = 0.75f * Ae * Fup / 1000f;
                expr = " 0.75 x Ae x Fup / 1,000 =";
                names = new string[] { "Ae", "Fup" };
                vals = new float[] { Ae, Fup };
                decs = new int[2];
                line = formu.StrFormu(expr, names, vals, decs, 2);
                formu.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@up@ = ", line, formu.Format0(Tr2, 0), " kN");

                // The smaller value governs, so here 526.5 kN is taken over 630 kN.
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
                Tr = Tr1;
                formu.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = T@r1@ = ", formu.Format0(Tr, 0), " kN");
            }

            // With claw1 > 0 the force is scaled by (d1 − 2·t1)·w1 / A1 before being divided by
            // 2·Tr. For example, d1 = 200, t1 = 10, w1 = 6 and A1 = 3000 give 0.36, and Pf1 = 400
            // kN with Tr = 526.5 kN yields 400 × 0.36 / 1053 ≈ 0.14.
            if (claw1 > 0)
            {
                Res = Mathf.Abs(Pf1) * (d1 - 2f * t1) * w1 / A1 / 2f / Tr;
                expr = " |Pf1| x (d1 - 2 x t1) x w1 / (2 x A1 x Tr) =";
                names = new string[] { "Pf1", "Tr", "A1", "d1", "t1", "w1" };
                vals = new float[] { Pf1, Tr, A1, d1, t1, w1 };
                decs = new int[] { 0, 1, 0, 1, 1, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 6);
                formu.FormStr0(ref n3, str3, " P@f1@. (d@1@ - 2 t@1@) . w@1@ / (2 A@1@. T@r@) = ", line, formu.Format0(Res, 2));
            }
            else
            {
                // Without claw1 the whole force is set against twice the capacity: 400 / (2 ×
                // 526.5) ≈ 0.38.
                Res = Mathf.Abs(Pf1) / 2f / Tr;
                expr = " |Pf1| / (2 x Tr) =";
                names = new string[] { "Pf1", "Tr" };
                vals = new float[] { Pf1, Tr };
                decs = new int[] { 0, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 2);
                formu.FormStr0(ref n3, str3, " P@f1@ / (2T@r@) = ", line, formu.Format0(Res, 2));
            }
            // This method only raises Res0 and never resets it. Res0 therefore keeps the highest
            // ratio of every check run since it was last set elsewhere.
            if (Res > Res0) { Res0 = Res; }
        }
        else //Connection Plate1 - Compressive Capacity
        {
            formu.FormStr0(ref n3, str3, "-");
            formu.FormStr0(ref n3, str3, "  # Connection Plates for Bracing-1 Compressive Capacity:#");

            // The gross area is recomputed here because A is otherwise assigned only inside the
            // tension branch.
            A = tc1 * wc1;
            expr = " tc1 x wc1 =";
            names = new string[] { "tc1", "wc1" };
            vals = new float[] { tc1, wc1 };
            decs = new int[2];
            line = formu.StrFormu(expr, names, vals, decs, 2);
            formu.FormStr0(ref n3, str3, "    Gross area:  A@g@ = ", " t@c1@ . w@c1@ = ", line, formu.Format0(A, 0), " mm^2^");

            // 3.464 approximates √12, which gives the radius of gyration of a rectangle about its
            // thin direction. A 10 mm plate gives about 2.89 mm.
            r = tc1/3.464f;
            expr = " tc1 / 3.464 = ";
            names = new string[] { "tc1" };
            vals = new float[] { tc1 };
            decs = new int[1];
            line = formu.StrFormu(expr, names, vals, decs, 1);
            formu.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@yc@ = ", " t@c1@ / (12)^0.5^ = ", line, formu.Format0(r, 1), " mm");

            // The numerator 120 is the k·L product that the printed expression shows as 1.2 × 100,
            // so slenderness depends on tc1 alone: 120 / 2.887 ≈ 41.6 for a 10 mm plate.
            Slend = 120.00001f / r;
            expr = " 1.2 x 100 / ryc = ";
            names = new string[] { "ryc" };
            vals = new float[] { r };
            decs = new int[] { 1 };
            line = formu.StrFormu(expr, names, vals, decs, 1);
            formu.FormStr0(ref n3, str3, " !r! = ", " k . L / r@yc@ = ", line, formu.Format0(Slend, 1), "  ,   Assume:  k = 1.2 ");

            // 9.869605 approximates π². The example gives λ = 41.6 × √(350 / (π² × 200000)) ≈
            // 0.55.
            la = Slend * Pow0(Fyp / (9.869605f * Es0), 0.5f);
            // Exponent of the column curve. Because n is a float, -1 / n is float division and
            // evaluates to about −0.746.
            float n = 1.34f;
            // For λ ≈ 0.55, λ^2.68 ≈ 0.205 and 1.205^−0.746 ≈ 0.87, so fs ≈ 304 MPa. fs approaches
            // Fyp as λ shrinks toward zero.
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

            // Compressive resistance with the same 0.9 factor: 0.9 × 2000 × 304 / 1000 ≈ 548 kN.
            Cr = 0.9f * A * fs / 1000f;
            expr = " 0.9 x Ag x fs /1,000 =";
            names = new string[] { "Ag", "fs" };
            vals = new float[] { A, fs };
            decs = new int[] { 0, 1 };
            line = formu.StrFormu(expr, names, vals, decs, 2);
            formu.FormStr0(ref n3, str3, "  C@r@ = ", " !f! . A@g@.f@s@ = ", line, formu.Format0(Cr, 1), " kN, *Cl. 13.3.1* ");

            // The ratio steps mirror the tension branch, with Cr as the capacity. A zero Pf1 lands
            // here and gives Res = 0, which leaves any non-negative Res0 unchanged.
            if (claw1 > 0)
            {
                Res = Mathf.Abs(Pf1) * (d1 - 2f * t1) * w1 / A1 / 2f / Cr;
                expr = " |Pf1| x (d1 - 2 x t1) x w1 / (2 x A1 x Cr) =";
                names = new string[] { "Pf1", "Cr", "A1", "d1", "t1", "w1" };
                vals = new float[] { Pf1, Cr, A1, d1, t1, w1 };
                decs = new int[] { 0, 1, 0, 1, 1, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 6);
                formu.FormStr0(ref n3, str3, " P@f1@. (d@1@ - 2 t@1@) . w@1@ / (2 A@1@. C@r@) = ", line, formu.Format0(Res, 2));
            }
            else
            {
                Res = Mathf.Abs(Pf1) / 2f / Cr;
                expr = " |Pf1| / (2 x Cr) =";
                names = new string[] { "Pf1", "Cr" };
                vals = new float[] { Pf1, Cr };
                decs = new int[] { 0, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 2);
                formu.FormStr0(ref n3, str3, " P@f1@ / (2C@r@) = ", line, formu.Format0(Res, 2));
            }
            if (Res > Res0) { Res0 = Res; }
        }
        
        // Block shear runs after either branch whenever bolt1 > 0. A bolted plate in compression
        // therefore gets both checks, and both may raise Res0.
        if (bolt1 > 0) //Connection Plate1 - Block Shear
        {
            formu.FormStr0(ref n3, str3, "-");
            formu.FormStr0(ref n3, str3, "  # Connection Plates for Bracing-1 Block Shear:# *Cl. 13.11(a)* ");
            // Two shear planes run along the bolt line to the end of the plate. n1 = 3 bolts at p1
            // = 75 with e1 = 35 and tc1 = 10 give 2 × (150 + 35) × 10 = 3,700 mm².
            Agv = (((n1 - 1) * p1) + e1) * tc1 * 2f;
            expr = " 2 x [(n1 - 1) x p1 + e1] x tc1 = ";
            names = new string[] { "n1", "p1", "e1", "tc1" };
            vals = new float[] { n1, p1, e1, tc1 };
            decs = new int[] { 0, 0, 1, 0 };
            line = formu.StrFormu(expr, names, vals, decs, 4);
            formu.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@1@ - 1).p@1@ + e@1@] . t@c1@  = ", line, formu.Format0(Agv, 1), " mm^2^");

            // The test takes the narrower of the two strips, g1 or wc1 − g1, and deducts one hole
            // from it. With wc1 = 200 and g1 = 60, the test 60 > 140 fails, so Ant = (60 − 22) ×
            // 10 = 380 mm².
            if (g1 > wc1 - g1)
            {
                Ant = (wc1 - g1 - dh) * tc1;
                expr = " (wc1 - g1 - dh) x tc1 =";
                names = new string[] { "wc1", "dh", "tc1", "g1" };
                vals = new float[] { wc1, dh, tc1, g1 };
                decs = new int[] { 0, 0, 1, 0 };
                line = formu.StrFormu(expr, names, vals, decs, 4);
                formu.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (w@c1@ - g@1@ - d@h@) . t@c1@ = ", line, formu.Format0(Ant, 1), " mm^2^");
            }
            else
            {
                Ant = (g1 - dh) * tc1;
                expr = " (g1 - dh) x tc1 =";
                names = new string[] { "dh", "tc1", "g1" };
                vals = new float[] { dh, tc1, g1 };
                decs = new int[] { 0, 1, 0 };
                line = formu.StrFormu(expr, names, vals, decs, 3);
                formu.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@1@ - d@h@) . t@c1@ = ", line, formu.Format0(Ant, 1), " mm^2^");
            }
            // The tension term uses Ut = 1.0, and the shear term uses the mean of Fyp and Fup. The
            // example gives 0.75 × (380 × 450 + 0.6 × 3700 × 400) / 1000 ≈ 794 kN.
            Vr = 0.75f * ((1f * Ant * Fup) + (0.6f * Agv * (Fyp + Fup) / 2f)) / 1000f;
            expr = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
            names = new string[] { "Ant", "Fup", "Agv", "Fyp" };
            vals = new float[] { Ant, Fup, Agv, Fyp };
            decs = new int[] { 1, 0, 1, 0 };
            line = formu.StrFormu(expr, names, vals, decs, 4);
            formu.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 . A@gv@ . (F@yp@ + F@up@)/2 ] = ", line, formu.Format0(Vr, 1), " kN");
            
            // The same two ratio forms as before, now against Vr. Without claw1 the example gives
            // 400 / (2 × 794) ≈ 0.25.
            if (claw1 > 0)
            {
                Res = Mathf.Abs(Pf1) * (d1 - 2f * t1) * w1 / A1 / 2f / Vr;
                expr = " |Pf1| x (d1 - 2 x t1) x w1 / (2 x A1 x Vr) =";
                names = new string[] { "Pf1", "Vr", "A1", "d1", "t1", "w1" };
                vals = new float[] { Pf1, Vr, A1, d1, t1, w1 };
                decs = new int[] { 0, 1, 0, 1, 1, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 6);
                formu.FormStr0(ref n3, str3, " P@f1@. (d@1@ - 2 t@1@) . w@1@ / (2 A@1@. V@r@) = ", line, formu.Format0(Res, 2));
            }
            else
            {
                Res = Mathf.Abs(Pf1) / 2f / Vr;
                expr = " |Pf1| / (2 x Vr) =";
                names = new string[] { "Pf1", "Vr" };
                vals = new float[] { Pf1, Vr };
                decs = new int[] { 0, 1 };
                line = formu.StrFormu(expr, names, vals, decs, 2);
                formu.FormStr0(ref n3, str3, " P@f1@ / (2V@r@) = ", line, formu.Format0(Res, 2));
            }
            if (Res > Res0) { Res0 = Res; }
        }
        // Clearing these locals changes nothing outside the method; results leave only through n3,
        // str3 and Res0.
        names = null;
        vals = null;
        decs = null;
        formu = null;
    }
}    
