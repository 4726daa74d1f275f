/*
 * Checks a fillet weld that joins a beam, a beam end plate or a miscellaneous plate to a gusset
 * plate, and appends each step of the check to the report held in n3 and str3 through the Commons
 * FormStr0 helper. The calculation runs in a fixed order: effective length, then unit forces from
 * tension and shear, then their resultant and its angle to the weld, then the smaller of plate
 * rupture and weld strength, and last the demand/capacity ratio. The method never lowers Res0 and
 * only raises it when the new ratio is larger, so Res0 holds the worst ratio of every weld checked
 * since it was last set.
 */
using UnityEngine;

public partial class Diagonal : MonoBehaviour
{
    public void USWeldShear2(bool optLRFD, int mid2, int endPL2, float w0b, float Fexx, float L2, float Hubm, float Vubm, float Mubm, float tp, float Fyp, float Fup)
    {
        string[] Vars;
        float[] Vals;
        int[] Decis;
        string expr;
        string sExpr;
        // Commons is found through the GameObject named "Main Camera"; every formula string and
        // report line below goes through it.
        Commons myComs = GameObject.Find("Main Camera").GetComponent<Commons>();

        myComs.FormStr0(ref n3, str3, "-");
        // Only the heading depends on mid2 and endPL2, and the weld arithmetic is the same in all
        // three cases.
        if (mid2 > 0)
        {
            if (endPL2 > 0)
            {
                myComs.FormStr0(ref n3, str3, " * Fillet Weld for Beam End Plate with Gussert Plate*");
            }
            else
            {
                myComs.FormStr0(ref n3, str3, " * Fillet Weld for Beam with Gussert Plate*");
            }
        }
        else
        {
            myComs.FormStr0(ref n3, str3, " * Fillet Weld Check for Misc. Plate with Gussert Plate*");
        }

        //Effective weld length
        float Lw = L2 - 2f * w0b;
        // One weld size is deducted at each end, so L2 = 10 and w0b = 0.25 give Lw = 9.5; Lw must
        // stay positive because every unit force below divides by it.
        expr = " L2 - 2 x w0b =";
        Vars = new string[] { "L2", "w0b" };
        Vals = new float[] { L2, w0b };
        Decis = new int[] { 1, 2 };
        // StrFormu fills each named variable in expr with its value, rounded to the matching entry
        // of Decis; the last argument is how many names there are.
        sExpr = myComs.StrFormu(expr, Vars, Vals, Decis, 2);
        myComs.FormStr0(ref n3, str3, " Effective weld length:  L@w@ = ", " L@2@ - 2 w@0b@ = ", sExpr, myComs.Format0(Lw, 2), " in.");

        //weld unit force
        float Fa1, Fv1;
        if (optLRFD == true)
        {
            // The weld is treated as two lines of length Lw: the horizontal force is split between
            // them, and the moment acts on the pair's section modulus, 2 Lw^2 / 6; with Hubm = 20,
            // Mubm = 50 and Lw = 10 this gives 1 + 1.5 = 2.5 kips/in.
            Fa1 = Hubm / 2f / Lw + 6f * Mubm / (2f * Lw * Lw);
            expr = " Hubm / (2 x Lw) + 6 x Mubm / ( 2 x Lw^2^) =";
            Vars = new string[] { "Hubm", "Lw", "Mubm" };
            Vals = new float[] { Hubm, Lw, Mubm };
            Decis = new int[] { 1, 2, 1 };
            sExpr = myComs.StrFormu(expr, Vars, Vals, Decis, 3);
            myComs.FormStr0(ref n3, str3, " Weld unit force due to tension:  F@a@ =  ",
                " H@ubm@ / (2 L@w@) + 6 M@ubm@ /(2 L@w@^2^)  = ",
                sExpr, myComs.Format0(Fa1, 1), " kips/in.");

            // Shear is shared equally by the two lines, so Vubm = 30 over Lw = 10 gives 1.5
            // kips/in.
            Fv1 = Vubm / (2f * Lw);
            expr = " Vubm / (2 x Lw) =";
            Vars = new string[] { "Vum", "Lw" };
            Vals = new float[] { Vubm, Lw };
            Decis = new int[] { 1, 2 };
            sExpr = myComs.StrFormu(expr, Vars, Vals, Decis, 2);
            myComs.FormStr0(ref n3, str3,
                " Weld unit force due to shear:  F@v@ = ", " V@ubm@ / (2 L@w@) = ",
                sExpr, myComs.Format0(Fv1, 1), " kips/in.");
        }
        else
        {
            // The formulas match the LRFD branch, and only the report labels differ; the safety
            // factor is applied later, to capacity.
            Fa1 = Hubm / (2f * Lw) + 6f * Mubm / (2f * Lw * Lw);
            expr = " Hubm / (2 x Lw) + 6 x Mubm / (2 x Lw^2^) =";
            Vars = new string[] { "Hubm", "Lw", "Mubm" };
            Vals = new float[] { Hubm, Lw, Mubm };
            Decis = new int[] { 1, 2, 1 };
            sExpr = myComs.StrFormu(expr, Vars, Vals, Decis, 3);
            myComs.FormStr0(ref n3, str3,
                " Weld unit force due to tension:  F@a@ =  ", " H@ubm@ / (2 L@w@) + 6 M@ubm@ / (2 L@w@^2^) = ",
                sExpr, myComs.Format0(Fa1, 1), " kips/in.");

            Fv1 = Vubm / (2f * Lw);
            expr = " Vubm / (2 x Lw) =";
            Vars = new string[] { "Vubm", "Lw" };
            Vals = new float[] { Vubm, Lw };
            Decis = new int[] { 1, 2 };
            sExpr = myComs.StrFormu(expr, Vars, Vals, Decis, 2);
            myComs.FormStr0(ref n3, str3,
                " Weld unit force due to strong axis shear:  F@v@ = ", " V@ubm@ / (2 L@w@) = ",
                sExpr, myComs.Format0(Fv1, 1), " kips/in.");
        }

        //Resultant weld unit force and angle
        float Fr = Pow0(Fa1 * Fa1 + Fv1 * Fv1, 0.5f);
        expr = " [Fa1^2^ + Fv^2^]^0.5^ =";
        Vars = new string[] { "Fa1", "Fv" };
        Vals = new float[] { Fa1, Fv1 };
        Decis = new int[] { 1, 1 };
        sExpr = myComs.StrFormu(expr, Vars, Vals, Decis, 2);
        myComs.FormStr0(ref n3, str3, " Resultant weld unit force:  V@r@ = ", " [F@a@^2^ + F@v@^2^]^0.5^ = ",
            sExpr, myComs.Format0(Fr, 1), " kips/in.");

        //The angle of the resultant force relative to the axis of weld, q
        float q = Mathf.Atan(Fa1 / Fv1) * 180f / 3.14f;
        // q is 0 when the load runs along the weld and nears 90 degrees as tension dominates; Fa1
        // = 2.5 and Fv1 = 1.5 give about 59 degrees.
        expr = " tan^-1^[Fa1 / Fv] =";
        Vars = new string[] { "Fa1", "Fv" };
        Vals = new float[] { Fa1, Fv1 };
        Decis = new int[] { 1, 1 };
        sExpr = myComs.StrFormu(expr, Vars, Vals, Decis, 2);
        myComs.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ",
            " tan^-1^[F@a@ / F@v@] = ",
            sExpr, myComs.Format0(q, 0), " ^o^");

        //capacity of one weld
        float Vc1, Vc2, Vc;
        if (optLRFD == true)
        {
            // Vc1 is shear rupture of the plate with a factor of 0.75, and Vc2 is fillet throat
            // strength raised by the directional factor 1 + 0.5 sin^1.5 q, which reaches 1.5 at 90
            // degrees; with w0b = 0.25, Fexx = 70 and q = 90, Vc2 = 0.45 x 0.177 x 70 x 1.5 ≈ 8.35
            // kips/in.
            Vc1 = 0.6f * 0.75f * tp * Fup;
            Vc2 = 0.6f * 0.75f * 0.707f * w0b * Fexx * (1f + 0.5f * Pow0(Mathf.Sin(q * Mathf.PI / 180f), 1.5f));
            expr = " Min. [0.6 x 0.75 x tp x Fup, 0.6 x 0.75 x (0.707 x w0b) x Fexx x (1 + 0.5 x sin^1.5^(z1)]"
                + "  = Min. [ Vc1, Vc2] =";
            Vars = new string[] { "w0b", "Fup", "Fexx", "z1", "Vc1", "Vc2", "tp" };
            Vals = new float[] { w0b, Fup, Fexx, q, Vc1, Vc2, tp };
            Decis = new int[] { 2, 0, 0, 1, 1, 1, 3 };
            sExpr = myComs.StrFormu(expr, Vars, Vals, Decis, 7);
            // The smaller of plate rupture and weld strength governs.
            if (Vc1 < Vc2) { Vc = Vc1; } else { Vc = Vc2; }
            myComs.FormStr0(ref n3, str3,
               " Weld unit resistance:   V@c@ = ",
               " Min. [ 0.6 !f!. t@p@. F@up@ , 0.6 !f!. (0.707 w@0b@). F@exx@.(1 + 0.5 sin^1.5^!q!)] = ",
               sExpr, myComs.Format0(Vc, 1), " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            // The ASD strengths use the same expressions, divided by a safety factor of 2 instead
            // of being multiplied by 0.75.
            Vc1 = 0.6f * tp * Fup / 2f;
            Vc2 = 0.6f * 0.707f * w0b * Fexx * (1f + 0.5f * Pow0(Mathf.Sin(q * Mathf.PI / 180f), 1.5f)) / 2f;
            expr = " Min. [0.6 x tp x Fup / 2.0, 0.6 x (0.707 x w0b) x Fexx x (1 + 0.5 x sin^1.5^(z1) / 2.0]"
                + "  = Min. [ Vc1, Vc2] =";
            Vars = new string[] { "w0b", "Fup", "Fexx", "z1", "Vc1", "Vc2", "tp" };
            Vals = new float[] { w0b, Fup, Fexx, q, Vc1, Vc2, tp };
            Decis = new int[] { 2, 0, 0, 1, 1, 1, 3 };
            sExpr = myComs.StrFormu(expr, Vars, Vals, Decis, 7);
            if (Vc1 < Vc2) { Vc = Vc1; } else { Vc = Vc2; }
            myComs.FormStr0(ref n3, str3,
               " Weld unit resistance:   V@c@ = ",
               " Min. [ 0.6 t@p@. F@up@/&Omega; , 0.6 (0.707 w@0b@). F@exx@.(1 + 0.5 sin^1.5^!q!)/&Omega;] = ",
               sExpr, myComs.Format0(Vc, 1), " kips/in. *J4-3, J2-4,5*");
        }

        //D/C ratio
        float ratio = Fr / Vc;
        expr = " Vr / Vc =";
        Vars = new string[] { "Vr", "Vc" };
        Vals = new float[] { Fr, Vc };
        Decis = new int[] { 1, 1 };
        sExpr = myComs.StrFormu(expr, Vars, Vals, Decis, 2);
        // A ratio above 1 means the resultant unit force exceeds the unit resistance, and it is
        // this printed ratio that feeds Res0.
        myComs.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", sExpr, myComs.Format0(ratio, 2));

        //the controlling D/C ratio from all of welds
        if (ratio > Res0) { Res0 = ratio; }

        Vars = null;
        Vals = null;
        Decis = null;
        myComs = null;
    }
}
