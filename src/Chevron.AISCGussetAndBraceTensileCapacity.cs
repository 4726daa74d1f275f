/*
 * Runs the tension checks for the two braces of a chevron connection and writes each step into a
 * calculation report: gusset plate yielding, rupture and block shear for bracing-2; yielding and
 * fracture of the bracing-1 and bracing-2 members; and the gross area and radius of gyration of
 * the bracing-1 Whitmore section. Each check first finds the design strength, multiplying by a
 * resistance factor when optLRFD is true or dividing by a safety factor when it is false. It then
 * divides the brace force by that strength. Every method reads the camera's View and Commons
 * components and passes the shared fields n3 and str3 to FormStr0. The tension checks only ever
 * raise Res0, so after a run it holds the largest demand-to-capacity ratio found. USGrossSec1
 * returns Apc1 and ry1 through out parameters, and the gusset check takes a plate area of that
 * kind as Apc2.
 */
using UnityEngine;

public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// GUSSET PLATE TENSILE YIELDING, TENSILE RUPTURE AND BLOCK SHEAR FOR BRACING-2
    /// </summary>
    public void USGPlateTen2(int bolt2, bool optLRFD, int mid2, string strNormal2, float tp, float Apc2, float Fyp,
        float Fup, float Pu2, int n2, float p2, float e2, float g2, float dh)
    {
        // -------- Declaration of local variables ----------------
        float k0, b0, k1, k2, k3, e0, k4, k5;
        // Each StrFormu call takes a label string, parallel arrays of variable names, values and
        // digit counts, and a final count that equals the number of names in that call.
        string[] vars0;
        float[] exprs0;
        int[] digits0;
        string expr0, rep0;
        // -------------------------------------------------------

        //local variable
        View cView = GameObject.Find("Main Camera").GetComponent<View>();
        Commons comObj = GameObject.Find("Main Camera").GetComponent<Commons>();
        // p0 is the position of mid2 in MemID. MSection[p0] is used as a one-based index, so the
        // section type is read from SType at MSection[p0] - 1.
        int p0 = cView.MemID.IndexOf(mid2);

        comObj.FormStr0(ref n3, str3, "-");
        comObj.FormStr0(ref n3, str3, "  # Gusset Plate for Bracing-2 Tensile Yielding#");
		if(optLRFD)
        {
            // LRFD yielding strength is 0.9·Apc2·Fyp. For example, Apc2 = 5 and Fyp = 36 give 162
            // kips.
            b0 = 0.9f*Apc2*Fyp;
            expr0 = " 0.9 x Apc2 x Fyp =";
            vars0 = new string[] { "Apc2", "Fyp" };
            exprs0 = new float[] { Apc2, Fyp };
            digits0 = new int[] { 2, 0 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
            comObj.FormStr0(ref n3, str3, " T@c@ = ", " !f!. A@pc2@. F@yp@ = ", rep0, comObj.Format0(b0, 1), " kips, *D2-1* ");
            // The ratio of force to strength. If b0 is zero, float division gives infinity rather
            // than throwing, and that infinity would then become Res0.
            k0 = Pu2 / b0;
            expr0 = " Pu2 / Tc0 =";
            vars0 = new string[] { "Pu2", "Tc0" };
            exprs0 = new float[] { Pu2, b0 };
            digits0 = new int[] { 1, 1 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 2);
            comObj.FormStr0(ref n3, str3, " P@u2@ / T@c@ = ", rep0, comObj.Format0(k0, 2));
        }
        else
        {
            // ASD divides by 1.67 instead of multiplying by 0.9. With the same Apc2 = 5 and Fyp =
            // 36 the strength is about 107.8 kips.
            b0 = Apc2*Fyp/1.67f;
            expr0 = " Apc2 x Fyp / 1.67 =";
            vars0 = new string[] { "Apc2", "Fyp" };
            exprs0 = new float[] { Apc2, Fyp };
            digits0 = new int[] { 2, 0 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 2);
            comObj.FormStr0(ref n3, str3, " T@c@ = ", " A@pc2@. F@yp@ / &Omega; = ", rep0, comObj.Format0(b0, 1), " kips, *D2-1* ");
            k0 = Pu2/b0;
            expr0 = " Pu2 / Tc0 =";
            vars0 = new string[] { "Pu2", "Tc0" };
            exprs0 = new float[] { Pu2, b0 };
            digits0 = new int[] { 1, 1 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 2);
            comObj.FormStr0(ref n3, str3, " P@a2@ / T@c@ = ", rep0, comObj.Format0(k0, 2));
        }
        // Res0 is raised only when this ratio is larger, so the field keeps the worst ratio over
        // all checks run so far.
        if (k0 > Res0) Res0= k0;

        comObj.FormStr0(ref n3, str3, "-");
        comObj.FormStr0(ref n3, str3, "  # Gusset Plate Tensile Rupture#");
		if(optLRFD)
        {
            // Rupture uses Fup and a factor of 0.75 on the same area, and it reuses b0 and k0
            // after the yielding result has already been recorded in Res0.
            b0 = 0.75f*Apc2*Fup;
            expr0 = " 0.75 x Apc2 x Fup =";
            vars0 = new string[] { "Apc2", "Fup" };
            exprs0 = new float[] { Apc2, Fup };
            digits0 = new int[] { 2, 0 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
            comObj.FormStr0(ref n3, str3, " T@c@ = ", " !f!. A@pc2@. F@up@ = ", rep0, comObj.Format0(b0, 1), " kips, *D2-2* ");
            k0 = Pu2 / b0;
            expr0 = " Pu2 / Tc0 =";
            vars0 = new string[] { "Pu2", "Tc0" };
            exprs0 = new float[] { Pu2, b0 };
            digits0 = new int[] { 1, 1 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 2);
            comObj.FormStr0(ref n3, str3, " P@u2@ / T@c@ = ", rep0, comObj.Format0(k0, 2));
        }
        else
        {
            // The ASD rupture strength divides by 2 rather than 1.67.
            b0 = Apc2*Fup/2f;
            expr0 = " Apc2 x Fup / 2.0 =";
            vars0 = new string[] { "Apc2", "Fup" };
            exprs0 = new float[] { Apc2, Fup };
            digits0 = new int[] { 2, 0 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
            comObj.FormStr0(ref n3, str3, " T@c@ = ", " A@pc2@. F@up@ / &Omega; = ", rep0, comObj.Format0(b0, 1), " kips, *D2-2* ");
            k0 = Pu2 / b0;
            expr0 = " Pu2 / Tc0 =";
            vars0 = new string[] { "Pu2", "Tc0" };
            exprs0 = new float[] { Pu2, b0 };
            digits0 = new int[] { 1, 1 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 2);
            comObj.FormStr0(ref n3, str3, " P@a2@ / T@c@ = ", rep0, comObj.Format0(k0, 2));
        }
        if (k0 > Res0) Res0= k0;

		// Block shear is checked only for a bolted connection, and only for W or WT sections, or
		// for 2L sections when strNormal2 is "Y". In every other case Res0 keeps the larger of the
		// two plate ratios above.
		if(bolt2>0)
		{
			if(cView.SType[cView.MSection[p0]-1]=="W" || cView.SType[cView.MSection[p0]-1]=="WT" || (cView.SType[cView.MSection[p0]-1]=="2L" && strNormal2=="Y"))
			{
				comObj.FormStr0(ref n3, str3, "-");
				comObj.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear:#");
                // Agv = 2·((n2 − 1)·p2 + e2)·tp. For n2 = 3, p2 = 3, e2 = 1.5 and tp = 0.5 this
                // gives 2·7.5·0.5 = 7.5 in².
                k1 = 2f*((n2-1)*p2+e2)*tp;
                expr0 = " 2 x [(n2 - 1) x p2 + e2] x tp = ";
                vars0 = new string[] { "n2", "p2", "e2", "tp" };
                exprs0 = new float[] { n2, p2, e2, tp };
                digits0 = new int[] { 0, 2, 2, 2 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 4);
                comObj.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
                    " 2[(n@2@ - 1).p@2@ + e@2@] . t@p@  = ", rep0, comObj.Format0(k1, 2), " in.^2^");
                // The net shear area removes (n2 − 0.5) hole diameters per path, with the factor
                // of 2 applied again. Continuing the example with dh = 0.875: 7.5 −
                // 0.875·2.5·0.5·2 = 5.31 in².
                k2 = k1 - dh*(n2-0.5f)*tp*2f;
                expr0 = " Agv - 2 x dh x (n2 - 0.5) x tp =";
                vars0 = new string[] { "Agv", "dh", "tp", "n2" };
                exprs0 = new float[] { k1, dh, tp, n2 };
                digits0 = new int[] { 2, 3, 2, 0 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                comObj.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ",
                    " A@gv@ - 2 d@h@ . (n@2@ - 0.5) . t@p@ = ", rep0, comObj.Format0(k2, 2), " in.^2^");

				// The net tension area is the gauge minus one hole, times the plate thickness. For
				// g2 = 3 this gives (3 − 0.875)·0.5 = 1.06 in².
				k3 = (g2 - dh) * tp;
                expr0 = " (g2 - dh) x tp =";
                vars0 = new string[] { "dh", "tp", "g2" };
                exprs0 = new float[] { dh, tp, g2 };
                digits0 = new int[] { 3, 2, 2 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 3);
                comObj.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
                    " (g@2@ - d@h@) . t@p@ = ", rep0, comObj.Format0(k3, 2), " in.^2^");

                if (optLRFD)
                {
                    // Vc1 pairs Ant·Fup with 0.6·Agv·Fyp. Note that exprs0 below lists the values
                    // in the same order as vars0, which is not the order they appear in expr0.
                    e0 = 0.75f*(k3*Fup+0.6f*k1*Fyp);
                    expr0 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
                    vars0 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                    exprs0 = new float[] { k3, Fyp, k1, Fup };
                    digits0 = new int[] { 2, 0, 2, 0 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                    comObj.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", rep0, comObj.Format0(e0, 1), " kips, *J4-5*  ");

                    // Vc2 pairs Ant·Fup with 0.6·Anv·Fup. The smaller of Vc1 and Vc2 governs.
                    k4 = 0.75f*(k3*Fup+0.6f*k2*Fup);
                    expr0 = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
                    vars0 = new string[] { "Ant", "Fup", "Anv" };
                    exprs0 = new float[] { k3, Fup, k2 };
                    digits0 = new int[] { 2, 0, 2 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 3);
                    comObj.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", rep0, comObj.Format0(k4, 1), " kips, *J4-5*  ");
                }
                else
                {
                    // ASD versions of the same two strengths, each divided by 2.
                    e0 = (k3*Fup+0.6f*k1*Fyp)/2f;
                    expr0 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
                    vars0 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                    exprs0 = new float[] { k3, Fyp, k1, Fup };
                    digits0 = new int[] { 2, 0, 2, 0 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                    comObj.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", rep0, comObj.Format0(e0, 1), " kips, *J4-5*  ");
                    
                    k4 = (k3*Fup+0.6f*k2*Fup)/2f;
                    expr0 = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
                    vars0 = new string[] { "Ant", "Fup", "Anv" };
                    exprs0 = new float[] { k3, Fup, k2 };
                    digits0 = new int[] { 2, 0, 2 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 3);
                    comObj.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", rep0, comObj.Format0(k4, 1), " kips, *J4-5*  ");
				}
                // k5 is set to the smaller of Vc1 and Vc2. Both values are still shown in the
                // report line.
                k5 = e0;

                if(k5>k4)
                	k5 = k4;
                expr0 = " Min. [ Vc1,  Vc2] =";
                vars0 = new string[] { "Vc1", "Vc2" };
                exprs0 = new float[] { e0, k4 };
                digits0 = new int[] { 1, 1 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
                comObj.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", rep0, comObj.Format0(k5, 1), " kips");
                
                // The block shear ratio uses the governing k5. The label switches between Pu2 and
                // Pa2 according to optLRFD, but the arithmetic is the same.
                k0 = Pu2/k5;
                expr0 = "  Pu2 / Vc =";
                vars0 = new string[] { "Pu2", "Vc" };
                exprs0 = new float[] { Pu2, k5 };
                digits0 = new int[] { 1, 1 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
                if(optLRFD)
                	comObj.FormStr0(ref n3, str3, "   P@u2@ / V@c@ = ", rep0, comObj.Format0(k0, 2));
                else
                	comObj.FormStr0(ref n3, str3, "   P@a2@ / V@c@ = ", rep0, comObj.Format0(k0, 2));
                // The third and last chance in this method to raise Res0.
                if(k0>Res0) Res0= k0;
			}
		}

        //Dispose variables at the end
        vars0 = null;
        exprs0 = null;
        digits0 = null;
        comObj = null;
        cView = null;
    }


    /// <summary>
    /// TENSILE YIELDING AND FRACTURE CAPACITY OF BRACING-1
    /// </summary>
    public void USTenFracture1(int bolt1, bool optLRFD, int mid1, float x01, float A1, int n1, float p1, float d1,
        float b1, float t1, float w1, float dh, int cplate1, float Fy, float Fu, float Pu1)
    {
        //------------- local variables ----------
        float k0 = 1f, b0 = 1f;
        // k0 and b0 start at 1. If the section type is none of WT, W, L or 2L, Ag and Ae stay at 1
        // for the strength formulas below.
        float k1, k2;
        // r0 starts at 0 so it is definitely assigned before the bolted-only minimum below reads
        // it.
        float r0 = 0f;
        float val0;
        string[] vars0;
        float[] exprs0;
        int[] digits0;
        string expr0, rep0;
        //-------------------------------------------

        View cView = GameObject.Find("Main Camera").GetComponent<View>();
        Commons comObj = GameObject.Find("Main Camera").GetComponent<Commons>();
        // Same member lookup as in the gusset check, keyed by mid1.
        int p0 = cView.MemID.IndexOf(mid1);

        comObj.FormStr0(ref n3, str3, "-");
        comObj.FormStr0(ref n3, str3, "  # Bracing-1 Tensile Capacity:#");
		// For WT, Ag is A1. When bolted, the shear lag factor U and then Ae are derived from it.
		if(cView.SType[cView.MSection[p0]-1]=="WT")
        {
            k0 = A1;
            comObj.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@1@ = ", comObj.Format0(k0, 2), " min.^2^");
            if (bolt1 > 0)
            {
                // U = 1 − x01 / ((n1 − 1)·p1), capped at 0.9. For example, x01 = 1, n1 = 3 and p1
                // = 3 give 0.83. With n1 = 1 the divisor is zero, so U becomes infinite or NaN
                // rather than throwing.
                k1 = 1-x01/(n1-1)/p1;
                if(k1>0.9f)
                    k2 = 0.9f;
                else
                    k2 = k1;
                expr0 = " Min. {1 - x01 / [(n1-1) x p1],   0.9} = Min [ z1,  0.9] =";
                vars0 = new string[] { "x01", "n1", "p1", "z1" };
                exprs0 = new float[] { x01, n1, p1, k1 };
                digits0 = new int[] { 2, 0, 2, 2 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                comObj.FormStr0(ref n3, str3, " Reduction coefficient:  U = ", " Min. {1 - x@01@ / [(n@1@-1) . p@1@],   0.9}  = ", rep0, comObj.Format0(k2, 2));
                // The WT net area takes off two holes of diameter dh through thickness t1, then
                // applies U.
                b0 = (k0-2f*dh*t1)*k2;
                expr0 = " (Ag - 2 x dh x t1) x U =";
                vars0 = new string[] { "Ag", "dh", "U", "t1" };
                exprs0 = new float[] { k0, dh, k2, t1 };
				digits0 = new int[]{2, 3, 2, 3};
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                comObj.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
                    "(A@g@ - 2 d@h@. t@1@) . U = ", rep0, comObj.Format0(b0, 2), " in.^2^");
            }
        }

        // The W branch uses a fixed shear lag factor of 0.75 instead of the U computed for WT and
        // angles.
        if (cView.SType[cView.MSection[p0]-1]=="W")
        {
            // With cplate1 > 0, the full A1 is the gross area.
            if (cplate1 > 0)
            {
                comObj.FormStr0(ref n3, str3, "    Shear lag factor = 0.75 ");
                k0 = A1;
                comObj.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@1@ = ", comObj.Format0(A1, 2), " in.^2^");
                if (bolt1 > 0)
                {
                    // Two holes through w1 are removed before applying 0.75. For example, Ag = 10,
                    // dh = 0.875 and w1 = 0.3 give 0.75·(10 − 0.525) = 7.11 in².
                    b0 = (k0 - 2f*dh*w1)*0.75f;
                    expr0 = " 0.75 x [Ag - 2 x dh x w1] =";
                    vars0 = new string[] { "Ag", "dh", "w1" };
                    exprs0 = new float[] { k0, dh, w1 };
                    digits0 = new int[] { 2, 3, 3 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 3);
                    comObj.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
                        " 0.75 [A@g@ - 2 d@h@.w@1@] = ", rep0, comObj.Format0(b0, 2), " in.^2^");
                }
            }
            else
            {
                comObj.FormStr0(ref n3, str3, " Shear lag factor for Channel (coped W) = 0.75 ");
                // Without cplate1, one t1 by b1 rectangle is removed from A1. For example, A1 =
                // 10, t1 = 0.5 and b1 = 6 give Ag = 7.
                k0 = A1-t1*b1;
                expr0 = " A1 - t1 x b1 =";
                vars0 = new string[] { "A1", "t1", "b1" };
                exprs0 = new float[] { A1, t1, b1 };
                digits0 = new int[] { 2, 3, 2 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 3);
                comObj.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@1@ - t@1@ . b@1@ = ", rep0, comObj.Format0(k0, 2), " in.^2^");
                if (bolt1 > 0)
                {
                    b0 = (k0-2f*dh*w1)*0.75f;
                    expr0 = " 0.75 x [Ag - 2 x dh x w1] =";
                    vars0 = new string[] { "Ag", "dh", "w1" };
                    exprs0 = new float[] { k0, dh, w1 };
                    digits0 = new int[] { 2, 3, 3 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 3);
                    comObj.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
                        " 0.75 [A@g@ - 2 d@h@.w@1@] = ", rep0, comObj.Format0(b0, 2), " in.^2^");
                }
            }
        }

        // Single and double angles both start from Ag = A1 and compute U the same way. Only the
        // number of holes taken out differs.
        if (cView.SType[cView.MSection[p0]-1]=="L" || cView.SType[cView.MSection[p0]-1]=="2L")
        {
            k0 = A1;
            comObj.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@1@ = ", comObj.Format0(k0, 0), " mm^2^");
            if (bolt1 > 0)
            {
                // This is the same capped U formula as in the WT branch, with the same
                // zero-divisor case when n1 is 1.
                k1 = 1f-x01/(n1-1)/p1;
                if(k1>0.9f)
                    k2 = 0.9f;
                else
                    k2 = k1;
                expr0 = " Min. {1 - x01 / [(n1-1) x p1],   0.9} = Min. [ z1,  0.9] =";
                vars0 = new string[] { "x01", "n1", "p1", "z1" };
                exprs0 = new float[] { x01, n1, p1, k1 };
                digits0 = new int[] { 2, 0, 2, 2 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                comObj.FormStr0(ref n3, str3, " Reduction coefficient:  U = ",
                    " Min. {1 - x@01@ / [(n@1@-1) . p@1@],   0.9}  = ", rep0, comObj.Format0(k2, 2));
                // A double angle removes two hole areas (2·dh·t1).
                if (cView.SType[cView.MSection[p0]-1]=="2L")
                {
                    b0 = (k0 - 2f*dh*t1)*k2;
                    expr0 = " (Ag - 2 x dh x t1) x U =";
                    vars0 = new string[] { "Ag", "dh", "U", "t1" };
                    exprs0 = new float[] { k0, dh, k2, t1 };
                    digits0 = new int[] { 2, 3, 2, 3 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                    comObj.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
                        " (A@g@ - 2 x d@h@.t@1@). U = ", rep0, comObj.Format0(b0, 2), " in.^2^");
                }
				else
				{
					// A single angle removes one hole area (dh·t1) before applying U.
					b0 = (k0-dh*t1)*k2;
                    expr0 = " (Ag - dh x t1) x U =";
                    vars0 = new string[] { "Ag", "dh", "U", "t1" };
                    exprs0 = new float[] { k0, dh, k2, t1 };
                    digits0 = new int[] { 2, 3, 2, 3 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                    comObj.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
                        " (A@g@ - d@h@.t@1@).U = ", rep0, comObj.Format0(b0, 2), " in.^2^");
			    }
            }
        }
        // Yielding always uses the gross area k0. Fracture is added only for bolted members and
        // uses the effective area b0 from the branch above.
        if(optLRFD)
        {
            // For example, Ag = 7 and Fy = 50 give 0.9·7·50 = 315 kips.
            k1 = 0.90f*k0*Fy;
            expr0 = " 0.9 x Ag x Fy =";
            vars0 = new string[] { "Ag", "Fy" };
            exprs0 = new float[] { k0, Fy };
            digits0 = new int[] { 2, 0 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 2);
            comObj.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@g@ . F@y@ = ", rep0, comObj.Format0(k1, 1), " kips, *D2-1* ");
            if (bolt1 > 0)
            {
                // Continuing the coped W example, Ae = 4.86 and Fu = 65 give 0.75·4.86·65 ≈ 236.7
                // kips, which is lower than yielding.
                r0 = 0.75f*b0*Fu;
                expr0 = " 0.75 x Ae x Fu =";
                vars0 = new string[] { "Ae", "Fu" };
                exprs0 = new float[] { b0, Fu };
                digits0 = new int[] { 2, 0 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 2);
                comObj.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@u@ = ", rep0, comObj.Format0(r0, 1), " kips, *D2-2* ");
            }
        }
        else
        {
            // The ASD yielding strength divides by 1.67.
            k1 = k0*Fy/1.67f;
            expr0 = " Ag x Fy / 1.67 =";
            vars0 = new string[] { "Ag", "Fy" };
            exprs0 = new float[] { k0, Fy };
            digits0 = new int[] { 2, 0 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 2);
            comObj.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " A@g@ . F@y@ / &Omega; = ", rep0, comObj.Format0(k1, 1), " kips, *D2-1* ");
            if (bolt1 > 0)
            {
               // The ASD fracture strength divides by 2.
               r0 = b0*Fu/2f;
                expr0 = " Ae x Fu / 2.0 =";
                vars0 = new string[] { "Ae", "Fu" };
                exprs0 = new float[] { b0, Fu };
                digits0 = new int[] { 2, 0 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 2);
                comObj.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@u@ / &Omega; = ", rep0, comObj.Format0(r0, 1), " kips, *D2-2* ");
            }
        }
        // For bolted members Tc is the smaller of Tc1 and Tc2. With 315 and 236.7, Tc is 236.7
        // kips.
        if(bolt1>0)
        {
	        val0 = k1;
	        if(r0<val0)
	        {
	        	val0 = r0;
	        }
            expr0 = " Min. [ Tc1,  Tc2] =";
            vars0 = new string[] { "Tc1", "Tc2" };
            exprs0 = new float[] { k1, r0 };
            digits0 = new int[] { 1, 1 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
            comObj.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", rep0, comObj.Format0(val0, 1), " kips");
        }
        else
        {
	        // For unbolted members no fracture strength is computed, so yielding alone sets Tc.
	        val0 = k1;
            comObj.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = T@c1@ = ", comObj.Format0(val0, 1), " kips");
        }
        // k2 is reused here for the ratio. For example, Pu1 = 150 against Tc = 236.7 gives 0.63.
        k2 = Pu1/val0;
        expr0 = " Pu1 / Tc0 =";
        vars0 = new string[] { "Pu1", "Tc0" };
        exprs0 = new float[] { Pu1, val0 };
        digits0 = new int[] { 1, 1 };
        rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
        if (optLRFD)
            comObj.FormStr0(ref n3, str3, " P@u1@ / T@c@ = ", rep0, comObj.Format0(k2, 2));
        else
            comObj.FormStr0(ref n3, str3, " P@a1@ / T@c@ = ", rep0, comObj.Format0(k2, 2));
        // Only a larger ratio replaces Res0.
        if (k2 > Res0) Res0 = k2;

        vars0 = null;
        exprs0 = null;
        digits0 = null;
        comObj = null;
        cView = null;
    }

    /// <summary>
    /// TENSILE YIELDING AND FRACTURE CAPACITY OF BRACING-2
    /// </summary>
	public void USTenFracture2(int bolt2, bool optLRFD, int mid2, float x02, float A2, int n2, float p2, float d2,
        float b2, float t2, float w2, float dh, int cplate2, float Fy, float Fu, float Pu2)
	{
        //------------- local variables ----------
        float k0 = 1f, b0 = 1f;
		// USTenFracture2 repeats USTenFracture1 step for step, using the bracing-2 inputs, the
		// labels for bracing 2, and the Pu2/Pa2 labels.
		float k1, k2;
        float r0 = 0f;
        float val0;
        string[] vars0;
        float[] exprs0;
        int[] digits0;
        string expr0, rep0;
        //-------------------------------------------

        View cView = GameObject.Find("Main Camera").GetComponent<View>();
        Commons comObj = GameObject.Find("Main Camera").GetComponent<Commons>();
        // The bracing-2 member is found by mid2. A missing id would make p0 negative before the
        // MSection lookup.
        int p0 = cView.MemID.IndexOf(mid2);

        comObj.FormStr0(ref n3, str3, "-");
        comObj.FormStr0(ref n3, str3, "  # Bracing-2 Tensile Capacity:#");
		// For WT, Ag is A2, and when bolted U and Ae are derived the same way as for bracing 1.
		if(cView.SType[cView.MSection[p0]-1]=="WT")
        {
            k0 = A2;
            comObj.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@2@ = ", comObj.Format0(k0, 2), " min.^2^");
            if (bolt2 > 0)
            {
                // U = 1 − x02 / ((n2 − 1)·p2), capped at 0.9. For example, x02 = 0.6, n2 = 4 and
                // p2 = 3 give 0.93, so U = 0.9.
                k1 = 1f-x02/(n2-1)/p2;
                if(k1>0.9f) 
                    k2 = 0.9f;
                else
                    k2 = k1;
                expr0 = " Min. {1 - x02 / [(n2-1) x p2],   0.9} = Min [ z1,  0.9] =";
                vars0 = new string[] { "x02", "n2", "p2", "z1" };
                exprs0 = new float[] { x02, n2, p2, k1 };
                digits0 = new int[] { 2, 0, 2, 2 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                comObj.FormStr0(ref n3, str3, " Reduction coefficient:  U = ",
                    " Min. {1 - x@02@ / [(n@2@-1) . p@2@],   0.9}  = ", rep0, comObj.Format0(k2, 2));
                b0 = (k0 - 2f*dh*t2)*k2;
                expr0 = " (Ag - 2 x dh x t2) x U =";
                vars0 = new string[] { "Ag", "dh", "U", "t2" };
                exprs0 = new float[] { k0, dh, k2, t2 };
                digits0 = new int[] { 2, 3, 2, 3 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                comObj.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
                    "(A@g@ - 2 d@h@. t@2@) . U = ", rep0, comObj.Format0(b0, 2), " in.^2^");
            }
        }

        // For W sections the factor 0.75 is fixed, and cplate2 decides whether the full A2 or A2 −
        // t2·b2 is the gross area.
        if (cView.SType[cView.MSection[p0]-1]=="W")
        {
            if (cplate2 > 0)
            {
                comObj.FormStr0(ref n3, str3, "    Shear lag factor = 0.75 ");
                k0 = A2;
                comObj.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@2@ = ", comObj.Format0(A2, 2), " in.^2^");
                if (bolt2 > 0)
                {
                    b0 = (k0 - 2f*dh*w2)*0.75f;
                    expr0 = " 0.75 x [Ag - 2 x dh x w2] =";
                    vars0 = new string[] { "Ag", "dh", "w2" };
                    exprs0 = new float[] { k0, dh, w2 };
                    digits0 = new int[] { 2, 3, 3 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 3);
                    comObj.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
                        " 0.75 [A@g@ - 2 d@h@.w@2@] = ", rep0, comObj.Format0(b0, 2), " in.^2^");
                }
            }
            else
            {
                comObj.FormStr0(ref n3, str3, " Shear lag factor for Channel (coped W) = 0.75 ");
                // For example, A2 = 12, t2 = 0.4 and b2 = 8 give Ag = 8.8 in².
                k0 = A2 - t2*b2;
                expr0 = " A2 - t2 x b2 =";
                vars0 = new string[] { "A2", "t2", "b2" };
                exprs0 = new float[] { A2, t2, b2 };
                digits0 = new int[] { 2, 3, 2 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 3);
                comObj.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@2@ - t@2@ . b@2@ = ", rep0, comObj.Format0(k0, 2), " in.^2^");
                if (bolt2 > 0)
                {
                    b0 = (k0 - 2f*dh*w2)*0.75f;
                    expr0 = " 0.75 x [Ag - 2 x dh x w2] =";
                    vars0 = new string[] { "Ag", "dh", "w2" };
                    exprs0 = new float[] { k0, dh, w2 };
                    digits0 = new int[] { 2, 3, 3 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 3);
                    comObj.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
                        " 0.75 [A@g@ - 2 d@h@.w@2@] = ", rep0, comObj.Format0(b0, 2), " in.^2^");
                }
            }
        }

        // For angles, 2L removes two holes and L removes one, each before U is applied.
        if (cView.SType[cView.MSection[p0]-1]=="L" || cView.SType[cView.MSection[p0]-1]=="2L")
        {
            k0 = A2;
            comObj.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@2@ = ", comObj.Format0(k0, 0), " mm^2^");
            if (bolt2 > 0)
            {
                k1 = 1.0f-x02/(n2-1)/p2;
                if(k1>0.9f)
                    k2 = 0.9f;
                else
                    k2 = k1;
                expr0 = " Min. {1 - x02 / [(n2-1) x p2],   0.9} = Min. [ z1,  0.9] =";
                vars0 = new string[] { "x02", "n2", "p2", "z1" };
                exprs0 = new float[] { x02, n2, p2, k1 };
                digits0 = new int[] { 2, 0, 2, 2 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                comObj.FormStr0(ref n3, str3, " Reduction coefficient:  U = ", " Min. {1 - x@02@ / [(n@2@-1) . p@2@],   0.9}  = ", rep0, comObj.Format0(k2, 2));
                // The double-angle test reads SType again through the same index.
                if (cView.SType[cView.MSection[p0] - 1] == "2L")
                {
                    b0 = (k0-2f*dh*t2)*k2;
                    expr0 = " (Ag - 2 x dh x t2) x U =";
                    vars0 = new string[] { "Ag", "dh", "U", "t2" };
                    exprs0 = new float[] { k0, dh, k2, t2 };
                    digits0 = new int[] { 2, 3, 2, 3 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                    comObj.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " (A@g@ - 2 x d@h@.t@2@). U = ", rep0, comObj.Format0(b0, 2), " in.^2^");
                }
				else
				{
					b0 = (k0-dh*t2)*k2;
                    expr0 = " (Ag - dh x t2) x U =";
                    vars0 = new string[] { "Ag", "dh", "U", "t2" };
                    exprs0 = new float[] { k0, dh, k2, t2 };
                    digits0 = new int[] { 2, 3, 2, 3 };
                    rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 4);
                    comObj.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
                        " (A@g@ - d@h@.t@2@).U = ", rep0, comObj.Format0(b0, 2), " in.^2^");
			    }
            }
        }
        // Yielding and bolted-only fracture strengths, with the same factors as for bracing 1.
        if(optLRFD)
        {
            k1 = 0.90f*k0*Fy;
            expr0 = " 0.9 x Ag x Fy =";
            vars0 = new string[] { "Ag", "Fy" };
            exprs0 = new float[] { k0, Fy };
            digits0 = new int[] { 2, 0 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
            comObj.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@g@ . F@y@ = ", rep0, comObj.Format0(k1, 1), " kips, *D2-1* ");
            if (bolt2 > 0)
            {
                r0 = 0.75f*b0*Fu;
                expr0 = " 0.75 x Ae x Fu =";
                vars0 = new string[] { "Ae", "Fu" };
                exprs0 = new float[] { b0, Fu };
                digits0 = new int[] { 2, 0 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
                comObj.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@u@ = ", rep0, comObj.Format0(r0, 1), " kips, *D2-2* ");
            }
        }
        else
        {
            k1 = k0*Fy/1.67f;
            expr0 = " Ag x Fy / 1.67 =";
            vars0 = new string[] { "Ag", "Fy" };
            exprs0 = new float[] { k0, Fy };
            digits0 = new int[] { 2, 0 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
            comObj.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " A@g@ . F@y@ / &Omega; = ", rep0, comObj.Format0(k1, 1), " kips, *D2-1* ");
            if (bolt2 > 0)
            {
                // For example, Ae = 5 and Fu = 58 give an ASD fracture strength of 5·58/2 = 145
                // kips.
                r0 = b0*Fu/2f;
                expr0 = " Ae x Fu / 2.0 =";
                vars0 = new string[] { "Ae", "Fu" };
                exprs0 = new float[] { b0, Fu };
                digits0 = new int[] { 2, 0 };
                rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
                comObj.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@u@ / &Omega; = ", rep0, comObj.Format0(r0, 1), " kips, *D2-2* ");
            }
        }
        // The governing tensile strength is the smaller of the two, or yielding alone when bolt2
        // is 0.
        if(bolt2>0)
        {
	        val0 = k1;
	        if(r0<val0)
	        {
	        	val0 = r0;
	        }
            expr0 = " Min. [ Tc1,  Tc2] =";
            vars0 = new string[] { "Tc1", "Tc2" };
            exprs0 = new float[] { k1, r0 };
            digits0 = new int[] { 1, 1 };
            rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
            comObj.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", rep0, comObj.Format0(val0, 1), " kips");
        }
        else
        {
	        val0 = k1;
            comObj.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = T@c1@ = ", comObj.Format0(val0, 1), " kips");
        }
        // The bracing-2 ratio is checked against Res0 in the same way as for bracing 1.
        k2 = Pu2/val0;
        expr0 = " Pu2 / Tc0 =";
        vars0 = new string[] { "Pu2", "Tc0" };
        exprs0 = new float[] { Pu2, val0 };
        digits0 = new int[] { 1, 1 };
        rep0 = comObj.StrFormu(expr0, vars0, exprs0,digits0, 2);
        if (optLRFD)
            comObj.FormStr0(ref n3, str3, " P@u2@ / T@c@ = ", rep0, comObj.Format0(k2, 2));
        else
            comObj.FormStr0(ref n3, str3, " P@a2@ / T@c@ = ", rep0, comObj.Format0(k2, 2));
        // After USGPlateTen2 and both member checks, Res0 holds the largest of all ratios they
        // produced.
        if(k2>Res0) Res0 = k2;

        vars0 = null;
        exprs0 = null;
        digits0 = null;
        comObj = null;
        cView = null;
    }

    /// <summary>
    /// GROSS AREA PROPERTIES OF THE GUSSET PLATE FOR BRACING-1 WHITMORE SECTION
    /// </summary>
    public void USGrossSec1(float tp, float bw1, out float Apc1, out float ry1)
    {
        //local variables
        string[] vars0;
        float[] exprs0;
        int[] digits0;
        string expr0, rep0;
        // This method reads only Commons. It does not look up a member and does not touch Res0.
        Commons comObj = GameObject.Find("Main Camera").GetComponent<Commons>();
        
        comObj.FormStr0(ref n3, str3, "-");
        comObj.FormStr0(ref n3, str3, "  #Calculate Gusset Plate for Bracing-1 Gross Area Properties:#");
        comObj.FormStr0(ref n3, str3, "-");
        // The Whitmore gross area is plate thickness times width. For example, tp = 0.5 and bw1 =
        // 10 give Apc1 = 5 in².
        Apc1 = tp*bw1;
        // The radius of gyration of a solid rectangle about its thin axis is t/√12, and 3.464 is
        // √12 to three decimals. For example, tp = 0.5 gives ry1 = 0.144 in.
        ry1 = tp/3.464f;
        expr0 = " tp x Bw1 = ";
        vars0 = new string[] { "tp", "Bw1" };
        exprs0 = new float[] { tp, bw1 };
        digits0 = new int[] { 3, 2 };
        // Both out values are assigned before any report text is built, so the caller receives
        // them whatever the formatting does.
        rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 2);
        comObj.FormStr0(ref n3, str3, "   Gross area of the Whitmore section: A@pc1@ = ", " t@p@ . B@w1@ = ", rep0, comObj.Format0(Apc1, 2), " in.^2^");
        expr0 = " tp / 3.464 = ";
        vars0 = new string[] { "tp" };
        exprs0 = new float[] { tp };
        digits0 = new int[] { 3 };
        rep0 = comObj.StrFormu(expr0, vars0, exprs0, digits0, 1);
        comObj.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@y1@ = ", " t@p@ / (12)^0.5^ = ", rep0, comObj.Format0(ry1, 3), " in.");

        //Dispose variables at the end
        vars0 = null;
        exprs0 = null;
        digits0 = null;
        comObj = null;
    }
}
