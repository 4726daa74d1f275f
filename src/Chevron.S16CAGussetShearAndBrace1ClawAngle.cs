/*
 * Reports steel bracing-connection checks for a chevron brace: each method computes a block-shear,
 * tension or compression resistance from geometry and material strengths, writes each formula, its
 * substituted values and the result as report lines through the Commons helper, and then divides
 * the absolute factored force by that resistance. All report lines go through FormStr0 into the
 * shared n3 and str3 fields. Every computed ratio is compared with the shared Res0 field, which
 * these methods only ever raise, so Res0 holds the largest ratio seen. Each method looks up
 * Commons on the object named "Main Camera" itself, so that object must exist before any of them
 * is called.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// Checks block shear of the gusset plate around bracing-2's claw-angle bolts with two shear
    /// planes. Agv is twice the bolt-line length times tp, Ant is the width 2·g2c + w2 less one
    /// hole dh, and Vr = 0.75·(Ant·Fup + 0.6·Agv·(Fyp+Fup)/2)/1000. Example: n2c=3, p2c=75, e2=35
    /// and tp=10 give Agv=3700 mm²; g2c=30, w2=60 and dh=22 give Ant=980 mm²; with Fyp=350 and
    /// Fup=450, Vr=996.75 kN, so Pf2=-500 gives a ratio of about 0.50.
    /// </summary>
    public void CAGussetBlockShear2w(float g2c, float p2c, int n2c, float dh, float tp, float Fyp, float Fup, float e2, float w2, float Pf2)
    {
        string[] varName;  //Name of variables
        float[] varValue;   //Value of variables
        int[] varUnit;    //Needed in units changing

        string str, str1;   //Hold sentences to write out

        // GameObject.Find returns null when no object has this name, and the GetComponent call
        // would then throw; the lookup is repeated on every call rather than kept.
        Commons func = GameObject.Find("Main Camera").GetComponent<Commons>();

        // A lone dash line opens each check section; n3 is passed by reference so FormStr0 can
        // advance it as lines are added to str3.
        func.FormStr0(ref n3, str3, "-");
        func.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts with bracing - 2:# *Cl. 13.11(a)* ");

        //Gross Shear Area
        float Agv = 2 * ((n2c - 1) * p2c + e2) * tp;

        str = "  2 x [(n2c - 1) x p2c + e2] x tp = ";
        varName = new string[] { "n2c", "p2c", "e2", "tp" };
        varValue = new float[] { n2c, p2c, e2, tp };
        varUnit = new int[] { 0, 0, 1, 0 };
        // The three arrays are matched by index and the last argument equals the number of names,
        // so adding a variable means growing varName, varValue, varUnit and the count together.
        str1 = func.StrFormu(str, varName, varValue, varUnit, 4);

        func.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " 2 [(n@2c@ - 1).p@2c@ + e@2@] . t@p@  = ", str1, func.Format0(Agv, 1), " mm^2^");

        //Net Tensile Area
        float Ant = (2 * g2c + w2 - dh) * tp;

        str = " (2 x g2c + w2 - dh) x tp =";
        varName = new string[] { "dh", "w2", "g2c" };
        varValue = new float[] { dh, w2, g2c };
        varUnit = new int[] { 0, 1, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 3);

        func.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (2 g@2c@ + w@2@ - d@h@) . t@p@ = ", str1, func.Format0(Ant, 1), " mm^2^");

        // The tension term uses a factor of 1.0 on Ant·Fup, and the shear term uses the mean of
        // yield and ultimate strength; mm² times MPa gives N, and the division by 1000 gives kN to
        // match Pf2.
        float Vr = 0.75f * (1.0f *Ant * Fup +  0.6f* Agv*  (Fyp+ Fup) / 2) / 1000;

        str = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        varName = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        varValue = new float[] { Ant, Fup, Agv, Fyp };
        varUnit = new int[] { 1, 0, 1, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 4);

        func.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", str1, func.Format0(Vr, 1), " kN");


        // Mathf.Abs makes the ratio the same whether Pf2 is tension or compression. If Vr is zero,
        // float division gives infinity, or NaN when Pf2 is also zero; NaN fails the comparison
        // below, so Res0 would keep its value.
        float Res = Mathf.Abs(Pf2) / Vr;

        str = "  |Pf2| / Vr =";
        varName = new string[] { "Pf2", "Vr" };
        varValue = new float[] { Pf2, Vr };
        varUnit = new int[] { 0, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 2);

        func.FormStr0(ref n3, str3, " P@f2@ / V@r@ = ", str1, func.Format0(Res, 2));

        // Res0 is only raised here, never lowered, so across calls it keeps the largest ratio; any
        // reset has to happen before the checks run.
        if (Res > Res0)
        {
            Res0 = Res;
        }

        varName = null;
        varValue = null;
        varUnit = null;
        func = null;
    }

    /// <summary>
    /// Same two-plane calculation as CAGussetBlockShear2w, applied to bracing-1's claw-angle bolts
    /// with g1c, p1c, n1c, e1, w1 and Pf1; the two methods differ only in these inputs and the
    /// labels they print.
    /// </summary>
    public void CAGussetBlockShear1w(float g1c, float p1c, int n1c, float dh, float tp, float Fyp, float Fup, float e1, float w1, float Pf1)
    {
        string[] varName;  //Name of variables
        float[] varValue;   //Value of variables
        int[] varUnit;    //Needed in units changing

        string str, str1;   //Hold sentences to write out

        Commons func = GameObject.Find("Main Camera").GetComponent<Commons>();

        func.FormStr0(ref n3, str3, "-");
        func.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts with bracing - 1:# *Cl. 13.11(a)* ");

        //Gross Shear Area
        float Agv = 2 * ((n1c - 1) * p1c + e1) * tp;

        str = "  2 x [(n1c - 1) x p1c + e1] x tp = ";
        varName = new string[] { "n1c", "p1c", "e1", "tp" };
        varValue = new float[] { n1c, p1c, e1, tp };
        varUnit = new int[] { 0, 0, 1, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 4);

        func.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " 2 [(n@1c@ - 1).p@1c@ + e@1@] . t@p@  = ", str1, func.Format0(Agv, 1), " mm^2^");

        //Net Tensile Area
        float Ant = (2 * g1c + w1 - dh) * tp;

        str = " (2 x g1c + w1 - dh) x tp =";
        varName = new string[] { "dh", "w1", "g1c" };
        varValue = new float[] { dh, w1, g1c };
        varUnit = new int[] { 0, 1, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 3);

        func.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (2 g@1c@ + w@1@ - d@h@) . t@p@ = ", str1, func.Format0(Ant, 1), " mm^2^");

        float Vr = 0.75f * (1.0f * Ant * Fup + 0.6f * Agv * (Fyp + Fup) / 2) / 1000;

        str = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        varName = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        varValue = new float[] { Ant, Fup, Agv, Fyp };
        varUnit = new int[] { 1, 0, 1, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 4);

        func.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", str1, func.Format0(Vr, 1), " kN");

        float Res = Mathf.Abs(Pf1) / Vr;

        str = "  |Pf1| / Vr =";
        varName = new string[] { "Pf1", "Vr" };
        varValue = new float[] { Pf1, Vr };
        varUnit = new int[] { 0, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 2);

        func.FormStr0(ref n3, str3, " P@f1@ / V@r@ = ", str1, func.Format0(Res, 2));

        if (Res > Res0)
        {
            Res0 = Res;
        }

        varName = null;
        varValue = null;
        varUnit = null;
        func = null;
    }

    /// <summary>
    /// Checks gusset block shear for bracing-2 with a single shear plane: Agv is ((n2c-1)·p2c +
    /// e2)·tp without the factor 2, and Ant takes dca2 - g2c less half a hole plus a fixed 20, all
    /// times tp. The force is scaled by b2·t2/A2 and halved before dividing by Vr. Example:
    /// dca2=100, g2c=50, dh=22 and tp=10 give Ant=(100-50-11+20)·10=590 mm²; b2=100, t2=10 and
    /// A2=2000 make the share 0.25·|Pf2|.
    /// </summary>
    public void CAGussetBlockShear2f(float g2c, float p2c, int n2c, float dca2, float dh, float tp, float Fyp, float Fup, float e2, float b2, float t2, float A2, float Pf2)
    {
        string[] varName;  //Name of variables
        float[] varValue;   //Value of variables
        int[] varUnit;    //Needed in units changing

        string str, str1;   //Hold sentences to write out

        Commons func = GameObject.Find("Main Camera").GetComponent<Commons>();

        func.FormStr0(ref n3, str3, "-");
        func.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts with bracing -2:# *Cl. 13.11(a)* ");

        //Gross Shear Area
        float Agv = ((n2c - 1) * p2c + e2) * tp;

        str = "  [(n2c - 1) x p2c + e2] x tp = ";
        varName = new string[] { "n2c", "p2c", "e2", "tp" };
        varValue = new float[] { n2c, p2c, e2, tp };
        varUnit = new int[] { 0, 0, 1, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 4);

        func.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " [(n@2c@ - 1).p@2c@ + e@2@] . t@p@  = ", str1, func.Format0(Agv, 1), " mm^2^");

        //Net Tensile Area
        float Ant = (dca2 - g2c - dh / 2 + 20) * tp;

        str = " (dca2 - g2c - dh/ 2 + 20) x tp =";
        varName = new string[] { "dh", "tp", "g2c", "dca2" };
        varValue = new float[] { dh, tp, g2c, dca2 };
        varUnit = new int[] { 0, 1, 0, 1 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 4);

        func.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (d@ca2@ - g@2c@ - d@h@/2 + 20) . t@p@ = ", str1, func.Format0(Ant, 1), " mm^2^");

        float Vr = 0.75f * (1.0f * Ant * Fup + 0.6f * Agv * (Fyp + Fup) / 2) / 1000;

        str = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        varName = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        varValue = new float[] { Ant, Fup, Agv, Fyp };
        varUnit = new int[] { 1, 0, 1, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 4);

        func.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", str1, func.Format0(Vr, 1), " kN");


        // Dividing by A2, then by 2, then by Vr equals |Pf2|·b2·t2/(2·A2·Vr), as the report string
        // shows; an A2 of zero gives infinity or NaN.
        float Res = Mathf.Abs(Pf2) * b2 * t2 / A2 / 2 / Vr;

        str = "  |Pf2| x b2 x t2 / (2 x A2 x Vr) =";
        varName = new string[] { "Pf2", "Vr", "A2", "b2", "t2" };
        varValue = new float[] { Pf2, Vr, A2, b2, t2 };
        varUnit = new int[] { 0, 0, 1, 0, 1 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 5);

        func.FormStr0(ref n3, str3, " P@f2@ . b@2@. t@2@ / (2 A@2@. V@r@) = ", str1, func.Format0(Res, 2));

        if (Res > Res0)
        {
            Res0 = Res;
        }

        varName = null;
        varValue = null;
        varUnit = null;
        func = null;
    }

    /// <summary>
    /// Same single-plane gusset check as CAGussetBlockShear2f, for bracing-1 with dca1, g1c, p1c,
    /// n1c, e1 and the b1·t1/A1 share of Pf1.
    /// </summary>
    public void CAGussetBlockShear1f(float g1c, float p1c, int n1c, float dca1, float dh, float tp, float Fyp, float Fup, float e1, float b1, float t1, float A1, float Pf1)
    {
        string[] varName;  //Name of variables
        float[] varValue;   //Value of variables
        int[] varUnit;    //Needed in units changing

        string str, str1;   //Hold sentences to write out

        Commons func = GameObject.Find("Main Camera").GetComponent<Commons>();

        func.FormStr0(ref n3, str3, "-");
        func.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts with bracing -1:# *Cl. 13.11(a)* ");

        //Gross Shear Area
        float Agv = ((n1c - 1) * p1c + e1) * tp;

        str = "  [(n1c - 1) x p1c + e1] x tp = ";
        varName = new string[] { "n1c", "p1c", "e1", "tp" };
        varValue = new float[] { n1c, p1c, e1, tp };
        varUnit = new int[] { 0, 0, 1, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 4);

        func.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " [(n@1c@ - 1).p@1c@ + e@1@] . t@p@  = ", str1, func.Format0(Agv, 1), " mm^2^");

        //Net Tensile Area
        float Ant = (dca1 - g1c - dh / 2 + 20) * tp;

        str = " (dca1 - g1c - dh/ 2 + 20) x tp =";
        varName = new string[] { "dh", "tp", "g1c", "dca1" };
        varValue = new float[] { dh, tp, g1c, dca1 };
        varUnit = new int[] { 0, 1, 0, 1 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 4);

        func.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (d@ca1@ - g@1c@ - d@h@/2 + 20) . t@p@ = ", str1, func.Format0(Ant, 1), " mm^2^");

        float Vr = 0.75f * (1.0f * Ant * Fup + 0.6f * Agv * (Fyp + Fup) / 2) / 1000;

        str = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        varName = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        varValue = new float[] { Ant, Fup, Agv, Fyp };
        varUnit = new int[] { 1, 0, 1, 0 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 4);

        func.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", str1, func.Format0(Vr, 1), " kN");


        // As in the bracing-2 version, the b1·t1/A1 share of |Pf1| is halved before it is compared
        // with Vr.
        float Res = Mathf.Abs(Pf1) * b1 * t1 / A1 / 2 / Vr;

        str = "  |Pf1| x b1 x t1 / (2 x A1 x Vr) =";
        varName = new string[] { "Pf1", "Vr", "A1", "b1", "t1" };
        varValue = new float[] { Pf1, Vr, A1, b1, t1 };
        varUnit = new int[] { 0, 0, 1, 0, 1 };
        str1 = func.StrFormu(str, varName, varValue, varUnit, 5);

        func.FormStr0(ref n3, str3, " P@f1@ . b@1@. t@1@ / (2 A@1@. V@r@) = ", str1, func.Format0(Res, 2));

        if (Res > Res0)
        {
            Res0 = Res;
        }

        varName = null;
        varValue = null;
        varUnit = null;
        func = null;
    }

    /// <summary>
    /// Checks claw angle 1 of a bracing member. A positive Pf1 runs the tension check (yield and
    /// fracture), and a zero or negative Pf1 runs the compression check. When bolt1 is positive, a
    /// block-shear check of the angle follows whatever the sign. strNormal1 equal to "X" scales the
    /// force by b1·t1/(2·A1); any other value, including null, divides it by 4 instead. Each branch
    /// writes its ratio into msRes and raises Res0 if larger, so one call can raise Res0 twice.
    /// </summary>
    private void ClawAngle1(float dca1, float tca1, float g1c, float p1c, float e1, int n1c, float dh, float Fya, float Fua, float b1, float t1, float A1, string strNormal1, float Pf1, int bolt1)
    {
        //--------------------------------------------------------------------------------
        //USED
        //1. T1 claw angles in each leg, Check Tensile Capacity
        //2. T1 claw angles in each leg, Check Compressive Capacity
        //3. T1 claw angles in each leg, Check Block Shear Capacity
        // Claw Angle 1 of bracing
        //--------------------------------------------------------------------------------

        string[] varName;  //Name of variables
        float[] varValue;   //Value of variables
        int[] varUnit;    //Needed in units changing

        string str, str1;   //Hold sentences to write out

        Commons func = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Reused by the load check and the block-shear check; each branch assigns it before Res0
        // is compared, so it is never compared unset.
        float msRes;//Hold residue for yield, rupture and compression

        //Assume calculted area ant last
        float Agcn = 2 * dca1 * tca1 - tca1 * tca1;

        //Calculate radius of gyration for double equal angle

        float rca1 = func.ry0_Angle(dca1, dca1, tca1);


        // The sign of Pf1 picks the check: positive is tension, and a Pf1 of exactly zero falls to
        // the compression branch.
        if (Pf1 > 0)
        {
            func.FormStr0(ref n3, str3, "-");
            func.FormStr0(ref n3, str3, "  # Claw Angle for Bracing -1 Tension Capacity:# *Cl. 13.2* ");


            // Agcn is the area of an equal-leg angle: two legs of dca1·tca1 less the overlapping
            // square tca1²; dca1=100 and tca1=10 give 2000 - 100 = 1900 mm².
            string strEq4 = " 2 x dca1 x tca1 - tca1 x tca1 =";
            varName = new string[] { "tca1", "dca1" };
            varValue = new float[] { tca1, dca1 };
            varUnit = new int[] { 2, 0 };
            string strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

            func.FormStr0(ref n3, str3, " gross area:  A@ca@ = ", " 2 d@ca1@ .t@ca1@ - t@ca1@. t@ca1@ = ", strSes4, func.Format0(Agcn, 0), " mm^2^");

            //Net Area
            // Connection at the end so no reduction factor 
            // Consider only no 5, ASS3001-2018
            float Aen = 0.6f * (Agcn - tca1 * dh);

            // Aen takes one bolt hole of width dh through thickness tca1 off the gross area and
            // then applies 0.6; continuing the example with dh=22, Ae = 0.6·(1900 - 220) = 1008
            // mm².
            strEq4 = " 0.6 x (Aca - tca1 x dh) =";
            varName = new string[] { "tca1", "Aca", "dh" };
            varValue = new float[] { tca1, Agcn, dh };
            varUnit = new int[] { 2, 0, 1 };
            strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 3);

            func.FormStr0(ref n3, str3, " Effective net area:  A@e@ = ", " 0.6 (A@ca@ -  t@ca1@ . d@h@) = ", strSes4, func.Format0(Aen, 0), " mm^2^");

            //Design for Member Strength in Tension, Tr
            // Factored tensile strength, Tr = Ag . Fya =0.9 . Agcn . Fya

            float Tr1 = 0.9f * Agcn * Fya / 1000;

            // Tr1 example with Fya=350: 0.9·1900·350/1000 = 598.5 kN.
            strEq4 = " 0.9 x Aca x Fya / 1,000 =";
            varName = new string[] { "Aca", "Fya" };
            varValue = new float[] { Agcn, Fya };
            varUnit = new int[] { 0, 0 };
            strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

            func.FormStr0(ref n3, str3, " Yielding strength:  T@r1@ = ", " !f! . A@ca@ . F@ya@ = ", strSes4, func.Format0(Tr1, 0), " kN");


            //Based on Fracture, Tr=An.Fu, for 2 angles in a leg
            float Tr2 = 0.75f * Aen * Fua / 1000;

            // Tr2 example with Fua=450: 0.75·1008·450/1000 = 340.2 kN, which is below Tr1 and so
            // governs.
            strEq4 = " 0.75 x Ae x Fua / 1,000 =";
            varName = new string[] { "Ae", "Fua" };
            varValue = new float[] { Aen, Fua };
            varUnit = new int[] { 0, 0 };
            strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

            func.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@ua@ = ", strSes4, func.Format0(Tr2, 0), " kN");

            //Factored tensile strength 

            float @as = Tr1; // Inital assume for Tr1 governs
            // Keeps the smaller of yielding and fracture strength in @as, the Tr that both ratio
            // formulas below divide by.
            if (Tr2 < @as) { @as = Tr2; }

            strEq4 = " Min. [ Tr1,  Tr2] =";
            varName = new string[] { "Tr1", "Tr2" };
            varValue = new float[] { Tr1, Tr2 };
            varUnit = new int[] { 0, 0 };
            strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

            func.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ", " Min. [ T@r1@,  T@r2@] = ", strSes4, func.Format0(@as, 0), " kN");

            // Only the exact string "X" selects this branch; the comparison is case-sensitive.
            if (strNormal1 == "X")
            {
                //Check Capacity
                //Cl. 13.2.1.2 (b) & (c)

                msRes = Mathf.Abs(Pf1) * b1 * t1 / A1 / 2 / @as;

                strEq4 = " |Pf1| x b1 x t1 / (2 x A1 x Tr) =";
                varName = new string[] { "Pf1", "Tr", "A1", "b1", "t1" };
                varValue = new float[] { Pf1, @as, A1, b1, t1 };
                varUnit = new int[] { 1, 1, 1, 1, 1 };
                strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 5);

                func.FormStr0(ref n3, str3, "  P@f1@ . b@1@. t@1@ / (2 A@1@. T@r@) = ", strSes4, func.Format0(msRes, 2));



            }
            else
            {
                //Check Capacity
                //Cl. 13.2.1.3 (b)

                msRes = Mathf.Abs(Pf1) / 4 / @as;  //Four moment connections

                // Here a quarter of |Pf1| is compared with Tr; with Pf1=680 and Tr=340.2 the ratio
                // is 680/4/340.2 ≈ 0.50.
                strEq4 = " |Pf1| / (4 x Tr) =";
                varName = new string[] { "Pf1", "Tr" };
                varValue = new float[] { Pf1, @as };
                varUnit = new int[] { 1, 1 };
                strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

                func.FormStr0(ref n3, str3, "  P@f1@ / (4 T@r@) = ", strSes4, func.Format0(msRes, 2));

            }

            //Find maxima 

            if (msRes > Res0)
            {
                Res0 = msRes;
            }

        }
        else
        {
            //--------------------------
            // T1, compressive resistance

            //----------------------------
            func.FormStr0(ref n3, str3, "-");
            func.FormStr0(ref n3, str3, "  # Claw Angle for bracing -1 Compressive Capacity:#");

            //Effective length of braing = 10 + 2(n-1).pga
            float Laa = (10) + 2 * (n1c - 1) * p1c;

            // Laa is 10 plus twice the bolt-group length (n1c-1)·p1c; n1c=3 and p1c=75 give 10 +
            // 300 = 310 mm. With n1c of 1, only the constant 10 remains.
            string strEq4 = " 10 + 2 x (n1c - 1) x p1c = ";
            varName = new string[] { "n1c", "p1c" };
            varValue = new float[] { n1c, p1c };
            varUnit = new int[] { 0, 0 };
            string strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

            func.FormStr0(ref n3, str3, " Effective length for compression: L@a1@ = ", " 10 + 2 (n@1c@ - 1). p@1c@ = ", strSes4, func.Format0(Laa, 0), " mm");






            //Slenderness ratio of braing
            float Slend = 0.75f * Laa / rca1;  //k=0.65 for acticion= 0.7 for non-eq, =0.75 for other conditions	


            // Slenderness uses k = 0.75 and rca1 from Commons.ry0_Angle; with Laa=310 and rca1=20
            // it is 0.75·310/20 = 11.6. An rca1 of zero makes it infinite.
            strEq4 = " 0.75 x La1 / rca1 = ";
            varName = new string[] { "La1", "rca1" };
            varValue = new float[] { Laa, rca1 };
            varUnit = new int[] { 0, 1 };
            strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

            func.FormStr0(ref n3, str3, " !r! = ", " k . L@a1@ / r@ca1@ = ", strSes4, func.Format0(Slend, 1), "  ,   Assume:  k = 0.75 ");

            // Slenderness: lambda_o =  (L/pi/r0) . (fy/E )^0.5
            float Es0 = 200000; //Elenctic capability= 200GPa


            // L2r0 is Slend times the square root of Fya/(π²·Es0), as the report string shows,
            // with Es0 set to 200000 MPa.
            float L2r0 = Slend * Pow0(Fya / (Mathf.PI * Mathf.PI * Es0), 0.5f);

            strEq4 = " Slend x [Fya / (3.14^2^ x Es0)]^0.5^ =";
            varName = new string[] { "Slend", "Fya", "Es0" };
            varValue = new float[] { Slend, Fya, Es0 };
            varUnit = new int[] { 1, 0, 0 };
            strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 3);

            func.FormStr0(ref n3, str3, " !l! = ", " !r!. [F@ya@ / (!p!^2^.E) ]^0.5^ = ", strSes4, func.Format0(L2r0, 2));


            //Cl. 12.2
            //Nominal member compressive strength

            //Nominal member compressive strength

            float fsc = Fya * Pow0(1 + Pow0(L2r0, 2.68f), -0.74626863f);

            // The exponents follow from n = 1.34 in the report string: 2.68 is 2n and -0.74626863
            // is -1/n, so changing n means changing both numbers together.
            strEq4 = " Fya x [1 + la0^(2 x 1.34)^ ]^(-1/1.34)^ =";
            varName = new string[] { "Fya", "la0" };
            varValue = new float[] { Fya, L2r0 };
            varUnit = new int[] { 0, 2 };
            strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

            func.FormStr0(ref n3, str3, " f@s@ = ", " F@ya@. [ 1 + !l!^2n^ ]^-1/n^ = ", strSes4, func.Format0(fsc, 1), " MPa");


            //Design capacity
            float Cr = 0.9f * Agcn * fsc / 1000; //Nominal member compressive strenght = Ac . fs

            // Cr uses the gross angle area with no hole deduction and a factor of 0.9, converted
            // from N to kN.
            strEq4 = " 0.9 x Aca x fs /1,000 =";
            varName = new string[] { "Aca", "fs" };
            varValue = new float[] { Agcn, fsc };
            varUnit = new int[] { 0, 1 };
            strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

            func.FormStr0(ref n3, str3, " C@r@ = ", " !f! . A@ca@ .f@s@ = ", strSes4, func.Format0(Cr, 1), " kN, *Cl. 13.3.1* ");

            //----------------------
            //Check Check Capacity

            if (strNormal1 == "X")
            {
                //Check Capacity
                //Cl. 13.2.1.2 (b) & (c)

                msRes = Mathf.Abs(Pf1) * b1 * t1 / A1 / 2 / Cr;

                // Same force scaling as the tension branch, now divided by Cr; Mathf.Abs matters
                // here because Pf1 is zero or negative on this path.
                strEq4 = " |Pf1| x b1 x t1 / (2 x A1 x Cr) =";
                varName = new string[] { "Pf1", "Cr", "A1", "b1", "t1" };
                varValue = new float[] { Pf1, Cr, A1, b1, t1 };
                varUnit = new int[] { 1, 1, 1, 1, 1 };
                strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 5);

                func.FormStr0(ref n3, str3, "  P@f1@ . b@1@. t@1@ / (2 A@1@. C@r@) = ", strSes4, func.Format0(msRes, 2));



            }
            else
            {
                //Check Capacity
                //Cl. 13.2.1.3 (b)

                msRes = Mathf.Abs(Pf1) / 4 / Cr;  //Four moment connections

                // A negative Pf1 becomes positive through Mathf.Abs, so the ratio is never
                // negative.
                strEq4 = " |Pf1| / (4 x Cr) =";
                varName = new string[] { "Pf1", "Cr" };
                varValue = new float[] { Pf1, Cr };
                varUnit = new int[] { 1, 1 };
                strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

                func.FormStr0(ref n3, str3, "  P@f1@ / (4 C@r@) = ", strSes4, func.Format0(msRes, 2));

            }

            //Find maxima
            if (msRes > Res0)
            {
                Res0 = msRes;
            }

        }

        // Block shear of the angle itself runs whenever bolt1 is positive, after either the
        // tension or the compression check, using the angle thickness tca1 in place of a plate
        // thickness.
        if (bolt1 > 0)
        {
            //---------------------------
            //Claw Nagle Block shear
            //---------------------------
            func.FormStr0(ref n3, str3, "-");
            func.FormStr0(ref n3, str3, "  # Claw Angle for Bracing -1 Block Shear # *Cl. 13.11(a)* ");

            //Gross Shear Area
            float Agv = ((n1c - 1) * p1c + e1) * tca1;

            // Single shear plane along the bolt line; with n1c=3, p1c=75, e1=35 and tca1=10, Agv =
            // 1850 mm².
            string strEq4 = " [(n1c - 1) x p1c + e1] x tca1 = ";
            varName = new string[] { "n1c", "p1c", "e1", "tca1" };
            varValue = new float[] { n1c, p1c, e1, tca1 };
            varUnit = new int[] { 0, 0, 1, 2 };
            string strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 4);

            func.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " [(n@1c@ - 1). p@1c@ + e@1@] . t@ca1@  = ", strSes4, func.Format0(Agv, 1), " mm^2^");

            //Net Tensile Area
            float Ant = (dca1 - g1c - dh / 2) * tca1;

            // The tension width is the edge dca1 - g1c less half a hole, with no added constant,
            // unlike the single-plane gusset check; dca1=100, g1c=50, dh=22 and tca1=10 give 390
            // mm².
            strEq4 = " (dca1 - g1c - dh/2) x tca1 =";
            varName = new string[] { "dca1", "dh", "tca1", "g1c" };
            varValue = new float[] { dca1, dh, tca1, g1c };
            varUnit = new int[] { 0, 1, 2, 0 };
            strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 4);

            func.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (d@ca1@ - g@1c@ - d@h@/2) . t@ca1@ = ", strSes4, func.Format0(Ant, 1), " mm^2^");

            // This resistance applies 0.6 to the Ant·Fua term, where the gusset methods use 1.0.
            // Example: 0.75·(0.6·390·450 + 0.6·1850·400)/1000 = 0.75·(105300 + 444000)/1000 ≈ 412
            // kN.
            var Vr = 0.75f * (0.6f * Ant * Fua + 0.6f * Agv * (Fya + Fua) / 2) / 1000;

            strEq4 = " 0.75 x [0.6 x Ant x Fua + 0.6 x Agv x (Fya + Fua)/2 ] / 1,000 =";
            varName = new string[] { "Ant", "Fua", "Agv", "Fya" };
            varValue = new float[] { Ant, Fua, Agv, Fya };
            varUnit = new int[] { 1, 0, 1, 0 };
            strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 4);

            func.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@ua@ + 0.6 A@gv@ . (F@ya@ + F@ua)/2 ] = ", strSes4, func.Format0(Vr, 1), " kN");


            //Cl. 13.2.9, 
            //Check capacity

            if (strNormal1 == "X")
            {
                //Check Capacity
                //Cl. 13.2.1.2 (b) & (c)

                msRes = Mathf.Abs(Pf1) * b1 * t1 / A1 / 2 / Vr;

                // Third use of the same strNormal1 rule, now against Vr.
                strEq4 = " |Pf1| x b1 x t1 / (2 x A1 x Vr) =";
                varName = new string[] { "Pf1", "Vr", "A1", "b1", "t1" };
                varValue = new float[] { Pf1, Vr, A1, b1, t1 };
                varUnit = new int[] { 1, 1, 1, 1, 1 };
                strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 5);

                func.FormStr0(ref n3, str3, "  P@f1@ . b@1@. t@1@ / (2 A@1@. V@r@) = ", strSes4, func.Format0(msRes, 2));



            }
            else
            {
                //Check Capacity
                //Cl. 13.2.1.3 (b)

                msRes = Mathf.Abs(Pf1) / 4 / Vr;  //Four moment connections

                strEq4 = " |Pf1| / (4 x Vr) =";
                varName = new string[] { "Pf1", "Vr" };
                varValue = new float[] { Pf1, Vr };
                varUnit = new int[] { 1, 1 };
                strSes4 = func.StrFormu(strEq4, varName, varValue, varUnit, 2);

                func.FormStr0(ref n3, str3, "  P@f1@ / (4 V@r@) = ", strSes4, func.Format0(msRes, 2));

            }

            // Compared separately from the load check above, so the larger of the two ratios
            // remains in Res0.
            if (msRes > Res0)
            {
                Res0 = msRes;
            }
        }

        varName = null;
        varValue = null;
        varUnit = null;
        func = null;
    } //Claw Angle1
}
