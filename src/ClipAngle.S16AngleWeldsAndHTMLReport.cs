/*
 * Checks the fillet welds that join a clip angle to a beam or to an HSS column, and writes each
 * step of the check as report text. Each check treats the weld as a C-shaped line: two legs of
 * length Lx and one leg of length Ly. From that shape it finds the centroid and the polar moment,
 * turns the shear Vfy (and the axial force Pf) into force per unit length at the most stressed
 * corner, and compares the result with the smaller of two weld resistances. Both checks write
 * through Commons.FormStr0 using the class fields n3 and str3. Both only ever raise the field Res1
 * to the largest ratio seen. Table328 separately interpolates a coefficient from a grid over two
 * ratios, and ClipAngleReport hands strReport0 to Commons.HTMLReport.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ClipAngle : MonoBehaviour
{
    //side1, case 1: single side, caes 3: doudle sided 
    void AngleWeld0(int side1, float hb0, float tp, float Lp, float Pf, float Vfy, float Xu, float w0, float Fup)
    {
        // Beam-side weld check. A side1 of 3 shares shear, torsion and axial force between two
        // angles (ns = 2); any other value means one angle. Worked case: hb0 = 100, tp = 10, Lp =
        // 200, Vfy = 100, Pf = 0. This gives Lx = 90, Ly = 200, x0 = 8100 / 380 ≈ 21.3, xe ≈ 78.7,
        // Rfv ≈ 0.263, Tw ≈ 7868, Ip ≈ 2.78e6, Rfx ≈ 0.283, Rfy ≈ 0.194 and Rf ≈ 0.538. With w0 =
        // 6, Xu = 490 and Fup = 450, Vr1 ≈ 0.933, Vr2 ≈ 1.21 and the ratio is ≈ 0.58.
        float xe, xe0, L;
        float Lx, Ly, lamda;
        float Rfv, Rfx, Rfy, Rf, Vr1, Vr2, Vr, Eff;

        string[] variable;
        float[] value;
        int[] iPrec;
        string strFormu, strValue;

        // Commons is looked up by name on every call. If no active object is named "Main Camera",
        // Find returns null and the GetComponent call throws before any text is written.
        Commons com0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        //###  out put 
        com0.FormStr0(ref n3, str3, "-");
        // n3 is passed by reference, so each FormStr0 call may update it. The order of these calls
        // is the order of the lines in the report.
        com0.FormStr0(ref n3, str3, "  # Welding Between Angle and Beam :#");

        //***  calculate  10/07/2023

        int ns = 1;

        // Only the exact value 3 selects two angles. Every force per unit length below is divided
        // by ns, so two angles halve Rfv, Tw, the Pf term and therefore Rf.
        if (side1 == 3)
        {
            ns = 2;
            com0.FormStr0(ref n3, str3, "both sides with angles:  n@s@ = 2");
        }
        else
        {
            com0.FormStr0(ref n3, str3, "one side with angle:  n@s@ = 1");
        }

        // The centroid offset x0 below is measured from the Ly leg. L = L0 - x0 is therefore the
        // lever arm of Vfy about the weld centroid, which is why L0 is set before x0 is
        // subtracted.
        xe0 = hb0; // distance to the cg of welding group
        Lx = hb0 - tp; //width of angle
        Ly = Lp;

        com0.FormStr0(ref n3, str3, " L@0@ = h@b0@ = ", com0.Format0(xe0, 0), " mm");
        com0.FormStr0(ref n3, str3, " L@y@ = L@p@ = ", com0.Format0(Lp, 0), " mm");

        // Each printed step follows one pattern. A plain formula, the names appearing in it, their
        // values, one precision entry per value and the count go to StrFormu. Its string is
        // printed between the symbolic formula and the formatted result. The count equals the
        // array length in every call here.
        strFormu = " hb0 - tp =";
        variable = new string[] { "hb0", "tp" };
        value = new float[] { hb0, tp };
        iPrec = new int[] { 0, 1 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " L@x@= ", " h@b0@ - t@p@ = ", strValue, com0.Format0(Lx, 0), " mm");

        lamda = Lx / Ly;
        // Each Lx leg has its midpoint at Lx/2 from the Ly leg. The first moment is 2 · Lx · Lx/2
        // = Lx², and dividing by the total length 2Lx + Ly gives the centroid offset. With Lx = 90
        // and Ly = 200: 8100 / 380 ≈ 21.3.
        xe = Lx * Lx / (2 * Lx + Ly);
        L = xe0 - xe;
        //out0 
        strFormu = " Lx x Lx / (2 x Lx + Ly) =";
        variable = new string[] { "Lx", "Ly" };
        value = new float[] { Lx, Ly };
        // new int[2] leaves both precision entries at zero.
        iPrec = new int[2];
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " x@0@ = ", " L@x@ . L@x@ / (2 L@x@ + L@y@) = ", strValue, com0.Format0(xe, 0), " mm");

        strFormu = " L0 - x0 =";
        variable = new string[] { "L0", "x0" };
        value = new float[] { xe0, xe };
        iPrec = new int[2];
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " x@e@ = ", " L@0@ - x@0@ = ", strValue, com0.Format0(L, 0), " mm");
        //***  resultant  
        Rfv = Vfy / (2 * Lx + Ly) / ns;

        //out0 
        strFormu = " Vfy / [ns x (2 x Lx + Ly)] =";
        variable = new string[] { "Vfy", "Lx", "Ly", "ns" };
        value = new float[] { Vfy, Lx, Ly, ns };
        iPrec = new int[] { 1, 0, 0, 0 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 4);

        com0.FormStr0(ref n3, str3, " R@fv@ = ", " V@fy@ / [n@s@. (2 L@x@ + L@y@)] = ", strValue, com0.Format0(Rfv, 2), " kN/mm");
        //twisting 
        float Tw = Vfy * L / ns;

        //out0 
        strFormu = " Vfy x Xe / ns =";
        variable = new string[] { "Vfy", "Xe", "ns" };
        value = new float[] { Vfy, L, ns };
        iPrec = new int[] { 1, 0, 0 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 3);

        com0.FormStr0(ref n3, str3, " Torsion: T@w@ = ", " V@fy@ . x@e@ / n@s@ = ", strValue, com0.Format0(Tw, 1), " kN.mm");

        //*** unite stress 
        float Ip = (8 * Pow0(Lx, 3) + 6 * Lx * Ly * Ly + Pow0(Ly, 3)) / 12 - Pow0(Lx, 4) / (2 * Lx + Ly);

        //out0 
        strFormu = " (8 x Lx^3^ + 6 x Lx x Ly^2^ + Ly^3^) / 12 - Lx^4^ / (2 x Lx + Ly) =";
        variable = new string[] { "Lx", "Ly" };
        value = new float[] { Lx, Ly };
        iPrec = new int[2];
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " I@p@ = ", " (8 L@x@^3^ + 6 L@x@ .L@y@^2^ + L@y@^3^)/12 - L@x@^4^ / (2 L@x@ + L@y@) = ", strValue, com0.Format0(Ip, 1), " mm^3^");

        // Horizontal component at the far corner: torsion at a lever of Ly / 2 plus the axial
        // force Pf shared by the ns angles over the weld length. Abs makes tension and compression
        // add the same way.
        Rfx = (Tw * (Ly / 2)) / Ip + Mathf.Abs(Pf) / (2 * Lx + Ly) / ns;

        //***out0 
        strFormu = " Tw x (Ly / 2) / Ip0 + |Pf| / [ns x (2 x Lx + Ly)] =";
        variable = new string[] { "Tw", "Ly", "Ip0", "Lx", "Pf", "ns" };
        value = new float[] { Tw, Ly, Ip, Lx, Pf, ns };
        iPrec = new int[] { 1, 0, 1, 0, 1, 0 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 6);

        com0.FormStr0(ref n3, str3, " R@fx@ = ", " T@w@ .(L@y@/2) / I@p@ + P@f@ /[n@s@. (2 L@x@ + L@y@)] = ", strValue, com0.Format0(Rfx, 2), " kN/mm");

        // The vertical torsional component at the same corner uses the horizontal distance from
        // the centroid to the leg tips, Lx - x0. For the worked case that is 90 - 21.3 ≈ 68.7.
        Rfy = Tw * (Lx - xe) / Ip;

        //***out0 
        strFormu = " Tw x (Lx - x0) / Ip0 =";
        variable = new string[] { "Tw", "Lx", "Ip0", "x0" };
        value = new float[] { Tw, Lx, Ip, xe };
        iPrec = new int[] { 1, 0, 1, 0 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 4);

        com0.FormStr0(ref n3, str3, " R@fy@ = ", " T@w@ .(L@x@ - x@0@) / I@p@ = ", strValue, com0.Format0(Rfy, 2), " kN/mm");

        // action on welding 13/10/2020 

        //***out0 
        com0.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
        // Rfy and Rfv both act vertically at the checked corner, so they are added before
        // squaring. Rfx is perpendicular to them. Because the exponent 0.5 applies to a sum of
        // squares, Pow never gets a negative base here.
        Rf = Pow0((Pow0(Rfx, 2) + Pow0(Rfy + Rfv, 2)), 0.5f);

        //***out0 
        strFormu = " [Rfx^2^ + (Rfy + Rfv)^2^]^0.5^ =";
        variable = new string[] { "Rfx", "Rfy", "Rfv" };
        value = new float[] { Rfx, Rfy, Rfv };
        iPrec = new int[] { 2, 2, 2 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 3);

        com0.FormStr0(ref n3, str3, " R@f@ = ", " [R@fx@^2^ + (R@fy@ + R@fv@)^2^]^0.5^ = ", strValue, com0.Format0(Rf, 2), " kN/mm");



        //resistance
        //***1 for welding metal 
        com0.FormStr0(ref n3, str3, "-");
        com0.FormStr0(ref n3, str3, " * Welding Capacity* ");

        // The constant is the product of the factors shown in the formula string beside it.
        // Dividing by 1000 matches the kN/mm unit printed with the result.
        Vr1 = 0.31737232f * w0 * Xu / 1000;
        //out0 
        strFormu = " 0.67 x 0.67 x (0.707 x w0) x Xu / 1,000 = ";
        variable = new string[] { "w0", "Xu" };
        value = new float[] { w0, Xu };
        iPrec = new int[2];
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, "  Resistance for welding metal:  V@r1@ = ", " 0.67 !f!@w@. (0.707 w@0@). X@u@ = ", strValue, com0.Format0(Vr1, 2), " kN/mm, *Cl. 13.13.2.2*");

        //***2
        Vr2 = 0.4489f * w0 * Fup / 1000;
        //out0 
        strFormu = " 0.67 x 0.67 x w0 x Fup / 1,000 = ";
        variable = new string[] { "Fup", "w0" };
        value = new float[] { Fup, w0 };
        iPrec = new int[] { 0, 0 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = ", " 0.67 !f!@w@. w@0@. F@up@ = ", strValue, com0.Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");

        //***3
        Vr = Vr1;
        // The smaller resistance governs. When Vr1 and Vr2 are equal, Vr1 is kept.
        if (Vr2 < Vr)
            Vr = Vr2;
        //out0 
        strFormu = " Min. [ Vr1,  Vr2 ] = ";
        variable = new string[] { "Vr1", "Vr2" };
        value = new float[] { Vr1, Vr2 };
        iPrec = new int[] { 2, 2 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@ ] = ", strValue, com0.Format0(Vr, 2), " kN/mm");

        //get result
        Eff = Rf / Vr;
        //out0 
        strFormu = "Rf / Vr =";
        variable = new string[] { "Rf", "Vr" };
        value = new float[] { Rf, Vr };
        iPrec = new int[] { 2, 2 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " R@f@ / V@r@ = ", strValue, com0.Format0(Eff, 2));

        // Res1 only ever increases here. It therefore holds the largest ratio from all checks run
        // since it was last set elsewhere.
        if (Eff > Res1)
            Res1 = Eff;

        com0=null;
        variable=null;
        value=null;
        iPrec=null;
    }

    /// <summary>
    /// HSS-column weld check. Geometry, direct shear, torsion, Ip, Rfx, Rfy and Rf follow
    /// AngleWeld0 with hg0 in place of hb0, except that Pf is left out of Rfx. The axial force
    /// becomes a separate per-length force Tf. The angle between Tf and Rf raises the weld-metal
    /// resistance through 1 + 0.5 sin^1.5, and the ratio uses the vector sum of Tf and Rf.
    /// </summary>
    void AngleWeldHSS0(int side1, float hg0, float tp, float Lp, float Pf, float Vfy, float Xu, float w0, float Fup)
    {
        float L;
        float Lx, Ly, lamda;
        float Rfv, Rfx, Rfy, Rf, Vr1, Vr2, Vr, Eff, xe;
        float Tf, Tw, ang, ang0;
        float Ry;

        string[] variable;
        float[] value;
        int[] iPrec;
        string strFormu, strValue;

        Commons com0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        //***   out put 
        com0.FormStr0(ref n3, str3, "-");
        com0.FormStr0(ref n3, str3, "  # Welding Between Angle and HSS column :#");

        //***  calculate

        int ns = 1;

        if (side1 == 3)
        {
            ns = 2;
            com0.FormStr0(ref n3, str3, "both sides with angles:  n@s@ = 2");

        }
        else
        {
            com0.FormStr0(ref n3, str3, "one side with angle:  n@s@ = 1");
        }

        // As in the beam check, x0 is measured from the Ly leg, so Ry - x0 is the lever of Vfy
        // about the weld centroid.
        Ry = hg0; // distance to the cg of welding group
        Lx = hg0 - tp; //width of angle
        Ly = Lp;

        com0.FormStr0(ref n3, str3, " L@0@ = h@g0@ = ", com0.Format0(Ry, 0), " mm");
        com0.FormStr0(ref n3, str3, " L@y@ = L@p@ = ", com0.Format0(Lp, 0), " mm");

        strFormu = " hg0 - tp =";
        variable = new string[] { "hg0", "tp" };
        value = new float[] { hg0, tp };
        iPrec = new int[] { 0, 1 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " L@x@= ", " h@g0@ - t@p@ = ", strValue, com0.Format0(Lx, 0), " mm");

        lamda = Lx / Ly;
        xe = Lx * Lx / (2 * Lx + Ly);
        L = Ry - xe;
        //out0 
        strFormu = " Lx x Lx / (2 x Lx + Ly) =";
        variable = new string[] { "Lx", "Ly" };
        value = new float[] { Lx, Ly };
        iPrec = new int[2];
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " x@0@ = ", " L@x@ . L@x@ / (2 L@x@ + L@y@) = ", strValue, com0.Format0(xe, 0), " mm");

        strFormu = " L0 - x0 =";
        variable = new string[] { "L0", "x0" };
        value = new float[] { Ry, xe };
        iPrec = new int[2];
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " x@e@ = ", " L@0@ - x@0@ = ", strValue, com0.Format0(L, 0), " mm");
        //***  resultant
        Rfv = Vfy / (2 * Lx + Ly) / ns;

        //out0 
        strFormu = " Vfy / [ns x (2 x Lx + Ly)] =";
        variable = new string[] { "Vfy", "Lx", "Ly", "ns" };
        value = new float[] { Vfy, Lx, Ly, ns };
        iPrec = new int[] { 1, 0, 0, 0 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 4);

        com0.FormStr0(ref n3, str3, " R@fv@ = ", " V@fy@ / [n@s@. (2 L@x@ + L@y@)] = ", strValue, com0.Format0(Rfv, 2), " kN/mm");
        //twisting 
        Tw = Vfy * L / ns;

        //out0 
        strFormu = " Vfy x Xe / ns =";
        variable = new string[] { "Vfy", "Xe", "ns" };
        value = new float[] { Vfy, L, ns };
        iPrec = new int[] { 1, 0, 0 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 3);

        com0.FormStr0(ref n3, str3, " Torsion: T@w@ = ", " V@fy@ . x@e@ / n@s@ = ", strValue, com0.Format0(Tw, 1), " kN.mm");

        //*** unite stress 
        float Ip = (8 * Pow0(Lx, 3) + 6 * Lx * Ly * Ly + Pow0(Ly, 3)) / 12 - Pow0(Lx, 4) / (2 * Lx + Ly);

        //out0 
        strFormu = " (8 x Lx^3^ + 6 x Lx x Ly^2^ + Ly^3^) / 12 - Lx^4^ / (2 x Lx + Ly) =";
        variable = new string[] { "Lx", "Ly" };
        value = new float[] { Lx, Ly };
        iPrec = new int[2];
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " I@p@ = ", " (8 L@x@^3^ + 6 L@x@ .L@y@^2^ + L@y@^3^)/12 - L@x@^4^ / (2 L@x@ + L@y@) = ", strValue, com0.Format0(Ip, 1), " mm^3^");

        // Only torsion contributes here; the axial force is handled separately as Tf further down.
        Rfx = (Tw * (Ly / 2)) / Ip;

        //***out0 
        strFormu = " Tw x (Ly / 2) / Ip0 =";
        variable = new string[] { "Tw", "Ly", "Ip0" };
        value = new float[] { Tw, Ly, Ip };
        iPrec = new int[] { 1, 0, 1 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 3);

        com0.FormStr0(ref n3, str3, " R@fx@ = ", " T@w@ .(L@y@/2) / I@p@ = ", strValue, com0.Format0(Rfx, 2), " kN/mm");

        // The same corner and lever as the beam check: Lx - x0 horizontally from the centroid.
        Rfy = Tw * (Lx - xe) / Ip;

        //***out0 
        strFormu = " Tw x (Lx - x0) / Ip0 =";
        variable = new string[] { "Tw", "Lx", "Ip0", "x0" };
        value = new float[] { Tw, Lx, Ip, xe };
        iPrec = new int[] { 1, 0, 1, 0 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 4);

        com0.FormStr0(ref n3, str3, " R@fy@ = ", " T@w@ .(L@x@ - x@0@) / I@p@ = ", strValue, com0.Format0(Rfy, 2), " kN/mm");

        // action on welding 13/10/2020 

        //out0 
        com0.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
        // The in-plane resultant from shear and torsion only.
        Rf = Pow0((Pow0(Rfx, 2) + Pow0(Rfy + Rfv, 2)), 0.5f);

        //***out0 
        strFormu = " [Rfx^2^ + (Rfy + Rfv)^2^]^0.5^ =";
        variable = new string[] { "Rfx", "Rfy", "Rfv" };
        value = new float[] { Rfx, Rfy, Rfv };
        iPrec = new int[] { 2, 2, 2 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 3);

        com0.FormStr0(ref n3, str3, " R@f@ = ", " [R@fx@^2^ + (R@fy@ + R@fv@)^2^]^0.5^ = ", strValue, com0.Format0(Rf, 2), " kN/mm");

        //confict between the angle and clips
        Tf = Mathf.Abs(Pf) / (2 * Lx + Ly) / ns;

        //***out0
        strFormu = " |Pf| / [ns x (2 x Lx + Ly)] =";
        variable = new string[] { "Vfy", "Lx", "Ly", "ns", "Pf" };
        value = new float[] { Vfy, Lx, Ly, ns, Pf };
        iPrec = new int[] { 1, 0, 0, 0, 1 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 5);

        com0.FormStr0(ref n3, str3, " T@f@ = ", " |P@f@| / [n@s@. (2 L@x@ + L@y@)] = ", strValue, com0.Format0(Tf, 2), " kN/mm");

        // end for confict
        ang0 = 0; ang = 0;
        // An axial force no larger than the threshold View.zero0 leaves ang at 0. The sine term in
        // Vr1 then adds nothing and the strength factor is 1.
        if (Mathf.Abs(Pf) <= View.zero0)
        {
            ang = 0;
            ang0 = 90;

            com0.FormStr0(ref n3, str3, "  !a! = ", " tan^-1^(T@f@ / R@f@) = ", com0.Format0(ang0, 1));
        }
        else
        {
            // Tf and Rf are both non-negative, so ang lies between 0 and π/2. If Rf is 0 while Tf
            // is positive, the division gives infinity and Atan returns π/2.
            ang = Mathf.Atan(Tf / Rf);
            // ang0 is in degrees, used only for display. The Sin call below uses ang in radians.
            ang0 = ang * 180 / 3.14f;

            //***out0 
            strFormu = " tan^-1^(Tf / Rf) =";
            variable = new string[] { "Tf", "Rf" };
            value = new float[] { Tf, Rf };
            iPrec = new int[] { 1, 1 };
            strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

            com0.FormStr0(ref n3, str3, "  !a! = ", " tan^-1^(T@f@ / R@f@) = ", strValue, com0.Format0(ang0, 1));
        }
        com0.FormStr0(ref n3, str3, "-");
        com0.FormStr0(ref n3, str3, " * Welding Capacity* ");

        //resistance
        Vr1 = 0.31737232f * w0 * 1f * Xu * (1 + 0.5f * Pow0(Mathf.Sin(ang), 1.5f)) / 1000;

        strFormu = "0.67 x 0.67 x 0.707 x w0 x 1 x Xu [1 + 0.5 x Sin^1.5^(ang)] / 1,000 =";
        variable = new string[] { "w0",  "ang", "Xu" };
        value = new float[] { w0, ang0, Xu };
        iPrec = new int[] { 1, 1, 0 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 3);

        com0.FormStr0(ref n3, str3, "  Resistance for welding: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@0@) (1 mm).X@u@ [1 + 0.5Sin^1.5^(!a!)]  = ", strValue, com0.Format0(Vr1, 1), " kN, *Cl. 13.13.2.2* ");

        // The fusion-face resistance gets no angle factor; only the weld-metal value Vr1 grows
        // with ang.
        Vr2 = 0.4489f * w0 * Fup / 1000;
        //out0 
        strFormu = " 0.67 x 0.67 x w0 x Fup / 1,000 = ";
        variable = new string[] { "Fup", "w0" };
        value = new float[] { Fup, w0 };
        iPrec = new int[] { 0, 0 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = ", " 0.67 !f!@w@. w@0@. F@up@ = ", strValue, com0.Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");
        //get min for design resistance 
        Vr = Vr1;
        if (Vr2 < Vr)
            Vr = Vr2;

        //out0 
        strFormu = " Min. [ Vr1,  Vr2 ] = ";
        variable = new string[] { "Vr1", "Vr2" };
        value = new float[] { Vr1, Vr2 };
        iPrec = new int[] { 2, 2 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);


        com0.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@ ] = ", strValue, com0.Format0(Vr, 2), " kN/mm");
        //compare the resultant
        if (Vr1 < Vr2) Vr = Vr1; else Vr = Vr2;
        // Tf is treated as perpendicular to Rf, so their vector sum is compared with Vr. Example:
        // Tf = 0.3 and Rf = 0.4 give 0.5 / Vr.
        Eff = Pow0(Pow0(Tf, 2) + Pow0(Rf, 2), 0.5f) / Vr;

        //out0 
        strFormu = "[Tf^2^ + Rf^2^]^0.5^ / Vr =";
        variable = new string[] { "Rf", "Vr", "Tf" };
        value = new float[] { Rf, Vr, Tf };
        iPrec = new int[] { 2, 2, 2 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 3);

        com0.FormStr0(ref n3, str3, " [T@f@^2^ + R@f@^2^]^0.5^ / V@r@ = ", strValue, com0.Format0(Eff, 2));

        // The same running maximum as in the beam check, shared through Res1.
        if (Eff > Res1)
            Res1 = Eff;

        com0=null;
        variable=null;
        value=null;
        iPrec=null;
    }

    //tables X.X 
    public float Table328(float L, float Lx, float Ly)
    {
        // Normalises the weld geometry into k = Lx / Ly and a = L / Ly - x, where x is the
        // centroid offset divided by Ly, and writes all three to the report. It then returns a
        // coefficient interpolated bilinearly from a 26 x 16 grid. Rows follow a0 (0 to 3) and
        // columns follow k0 (0 to 2). Example: Lx = 90, Ly = 200, L = 100 give k = 0.45, x ≈ 0.107
        // and a ≈ 0.393.
        Commons com0 = GameObject.Find("Main Camera").GetComponent<Commons>();
        float k, a, xe, X1, B;
        float[] a0 = new float[26];
        float[] k0 = new float[16];
        float[] xe0 = new float[16];
        float[,] BB = new float[26, 16];
        float Ba1, Ba2, Ba, Bb1, Bb2, Bb3, Bb, Bc;
        int i, j;
        float a1, a2, k1, k2, ar;

        string[] variable;
        float[] value;
        int[] iPrec;
        string strFormu, strValue;

        i = 0; j = 0; a1 = 0; a2 = 0; k1 = 0; k2 = 0;
        a0 = new float[] {0.0F, 0.05F, 0.1F, 0.15F, 0.2F, 0.25F, 0.3F, 0.35F,
        0.4F, 0.45F, 0.5F, 0.6F, 0.7F, 0.8F, 0.9F, 1.0F, 1.2F, 1.4F,
        1.6F, 1.8F, 2.0F, 2.2F, 2.4F, 2.6F, 2.8F, 3.0F };
        k0 = new float[] {0.0F, 0.1F, 0.2F, 0.3F, 0.4F, 0.5F, 0.6F, 0.7F,
        0.8F, 0.9F, 1.0F, 1.2F, 1.4F, 1.6F, 1.8F, 2.0F };

        // Ly = 0 makes these float divisions give infinity or NaN rather than throwing.
        k = Lx / Ly;
        xe = Lx * Lx / (2 * Lx + Ly) / Ly;
        a = L / Ly - xe;
        //***
        //out0 
        strFormu = " Lx / Ly =";
        variable = new string[] { "Lx", "Ly" };
        value = new float[] { Lx, Ly };
        iPrec = new int[] { 1, 1 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);

        com0.FormStr0(ref n3, str3, " k = ", " L@x@ / L@y@ = ", strValue, com0.Format0(k, 2));

        //out0 
        strFormu = " Lx x Lx / [(2 x Lx + Ly) x Ly] =";
        variable = new string[] { "Lx", "Ly" };
        value = new float[] { Lx, Ly };
        iPrec = new int[] { 1, 1 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 2);
        com0.FormStr0(ref n3, str3, "  x = ", "  L@x@ . L@x@ / [(2 L@x@ + L@y@) . L@y@] = ", strValue, com0.Format0(xe, 2));

        //out0 
        strFormu = " L / Ly - x0 =";
        variable = new string[] { "x0", "Ly", "L" };
        value = new float[] { xe, Ly,L };
        iPrec = new int[] { 2, 1,1 };
        strValue = com0.StrFormu(strFormu, variable, value, iPrec, 3);

        com0.FormStr0(ref n3, str3, " a = ", " L / L@y@ - x = ", strValue, com0.Format0(a, 2));

        // The lookup only covers k in [0, 2] and a in [0, 3]. Outside that range the method sets
        // txtMessage and returns 0 instead of a coefficient. The k, x and a lines have already
        // been written by then.
        if (k < 0 || k > 2 || a < 0 || a > 3)
        {
            txtMessage.text = "Please use the elastic vector method !";
            com0=null;
            return 0;
        }
        // Each grid row is first built in the reused xe0 array and then copied into BB. Row r
        // corresponds to a0[r] and column c to k0[c].
        xe0 = new float[] { 0.156F, 0.173F, 0.213F, 0.253F, 0.294F, 0.334F,
        0.375F, 0.415F, 0.455F, 0.496F, 0.536F, 0.617F, 0.698F, 0.779F, 0.859F, 0.94F
        };
        for (int r = 0; r <= 15; r++)
            BB[0, r] = xe0[r];
        xe0 = new float[] { 0.156F, 0.173F, 0.213F, 0.253F, 0.294F, 0.334F,
        0.375F, 0.415F, 0.455F, 0.496F, 0.536F, 0.617F, 0.698F, 0.779F, 0.859F, 0.94F
        };
        for (int r = 0; r <= 15; r++)
            BB[1, r] = xe0[r];
        xe0 = new float[] { 0.156F, 0.173F, 0.213F, 0.253F, 0.294F, 0.334F,
        0.375F, 0.415F, 0.455F, 0.496F, 0.536F, 0.617F, 0.698F, 0.779F, 0.859F, 0.94F
        };
        for (int r = 0; r <= 15; r++)
            BB[2, r] = xe0[r];
        xe0 = new float[] {0.155f, 0.173F, 0.213F, 0.253F, 0.294F, 0.334F, 0.375F,
        0.415F, 0.455F, 0.496F, 0.536F, 0.617F, 0.698F, 0.779F, 0.859F, 0.940F
        };
        for (int r = 0; r <= 15; r++)
            BB[3, r] = xe0[r];
        xe0 = new float[] {0.148f, 0.173F, 0.213F, 0.253F, 0.294F, 0.334F, 0.375F,
        0.415F, 0.455F, 0.496F, 0.536F, 0.617F, 0.698F, 0.779F, 0.859F, 0.940F
        };
        for (int r = 0; r <= 15; r++)
            BB[4, r] = xe0[r];
        xe0 = new float[] {0.139f, 0.173F, 0.210F, 0.248F, 0.287F, 0.327F, 0.366F,
        0.407F, 0.447F, 0.488F, 0.529F, 0.611F, 0.694F, 0.778F, 0.859F, 0.940F
        };
        for (int r = 0; r <= 15; r++)
            BB[5, r] = xe0[r];
        xe0 = new float[] {0.129f, 0.162F, 0.196F, 0.232F, 0.269F, 0.306F, 0.344F,
        0.383F, 0.421F, 0.460F, 0.500F, 0.580F, 0.660F, 0.743F, 0.825F, 0.909F
        };
        for (int r = 0; r <= 15; r++)
            BB[6, r] = xe0[r];
        xe0 = new float[] {0.120f, 0.150F, 0.182F, 0.216F, 0.251F, 0.286F, 0.322F,
        0.359F, 0.396F, 0.433F, 0.472F, 0.549F, 0.628F, 0.708F, 0.790F, 0.872F
        };
        for (int r = 0; r <= 15; r++)
            BB[7, r] = xe0[r];
        xe0 = new float[] {0.111f, 0.139F, 0.170F, 0.201F, 0.234F, 0.267F, 0.301F,
        0.336F, 0.372F, 0.408F, 0.445F, 0.521F, 0.598F, 0.676F, 0.755F, 0.836F
        };
        for (int r = 0; r <= 15; r++)
            BB[8, r] = xe0[r];
        xe0 = new float[] {0.103f, 0.130F, 0.158F, 0.187F, 0.218F, 0.249F, 0.282F,
        0.316F, 0.350F, 0.385F, 0.420F, 0.493F, 0.569F, 0.646F, 0.724F, 0.804F
        };
        for (int r = 0; r <= 15; r++)
            BB[9, r] = xe0[r];
        xe0 = new float[] {0.095f, 0.121F, 0.147F, 0.175F, 0.204F, 0.234F, 0.264F,
        0.297F, 0.330F, 0.363F, 0.398F, 0.468F, 0.542F, 0.617F, 0.693F, 0.773F
        };
        for (int r = 0; r <= 15; r++)
            BB[10, r] = xe0[r];
        xe0 = new float[] {0.083f, 0.105F, 0.128F, 0.153F, 0.179F, 0.206F, 0.234F,
        0.263F, 0.293F, 0.324F, 0.356F, 0.424F, 0.492F, 0.566F, 0.639F, 0.716F
        };
        for (int r = 0; r <= 15; r++)
            BB[11, r] = xe0[r];
        xe0 = new float[] {0.073f, 0.093F, 0.113F, 0.136F, 0.159F, 0.183F, 0.209F,
        0.235F, 0.264F, 0.292F, 0.323F, 0.386F, 0.452F, 0.521F, 0.591F, 0.665F
        };
        for (int r = 0; r <= 15; r++)
            BB[12, r] = xe0[r];
        xe0 = new float[] {0.065f, 0.083F, 0.101F, 0.121F, 0.142F, 0.165F, 0.188F,
        0.213F, 0.238F, 0.265F, 0.293F, 0.352F, 0.416F, 0.482F, 0.550F, 0.620F
        };
        for (int r = 0; r <= 15; r++)
            BB[13, r] = xe0[r];
        xe0 = new float[] {0.058f, 0.074F, 0.091F, 0.109F, 0.129F, 0.149F, 0.171F,
        0.194F, 0.217F, 0.243F, 0.269F, 0.325F, 0.384F, 0.446F, 0.514F, 0.581F
        };
        for (int r = 0; r <= 15; r++)
            BB[14, r] = xe0[r];
        xe0 = new float[] {0.053f, 0.067F, 0.083F, 0.100F, 0.117F, 0.136F, 0.156F,
        0.177F, 0.200F, 0.223F, 0.248F, 0.301F, 0.358F, 0.416F, 0.478F, 0.544F
        };
        for (int r = 0; r <= 15; r++)
            BB[15, r] = xe0[r];
        xe0 = new float[] {0.044f, 0.057F, 0.070F, 0.084F, 0.099F, 0.115F, 0.133F,
        0.152F, 0.171F, 0.192F, 0.214F, 0.262F, 0.312F, 0.365F, 0.422F, 0.482F
        };
        for (int r = 0; r <= 15; r++)
            BB[16, r] = xe0[r];
        xe0 = new float[] {0.038f, 0.049F, 0.060F, 0.073F, 0.086F, 0.101F, 0.116F,
        0.133F, 0.150F, 0.169F, 0.189F, 0.230F, 0.276F, 0.324F, 0.375F, 0.431F
        };
        for (int r = 0; r <= 15; r++)
            BB[17, r] = xe0[r];
        xe0 = new float[] {0.034f, 0.043F, 0.053F, 0.064F, 0.076F, 0.089F, 0.103F,
        0.117F, 0.133F, 0.150F, 0.168F, 0.205F, 0.247F, 0.291F, 0.338F, 0.387F
        };
        for (int r = 0; r <= 15; r++)
            BB[18, r] = xe0[r];
        xe0 = new float[] {0.030f, 0.038F, 0.048F, 0.057F, 0.068F, 0.079F, 0.092F,
        0.105F, 0.119F, 0.134F, 0.151F, 0.185F, 0.223F, 0.263F, 0.306F, 0.353F
        };
        for (int r = 0; r <= 15; r++)
            BB[19, r] = xe0[r];
        xe0 = new float[] {0.027f, 0.035F, 0.043F, 0.052F, 0.062F, 0.072F, 0.083F,
        0.095F, 0.108F, 0.122F, 0.137F, 0.168F, 0.202F, 0.240F, 0.280F, 0.323F
        };
        for (int r = 0; r <= 15; r++)
            BB[20, r] = xe0[r];
        xe0 = new float[] {0.025f, 0.032F, 0.039F, 0.047F, 0.056F, 0.066F, 0.076F,
        0.087F, 0.099F, 0.112F, 0.125F, 0.154F, 0.185F, 0.221F, 0.257F, 0.297F
        };
        for (int r = 0; r <= 15; r++)
            BB[21, r] = xe0[r];
        xe0 = new float[] {0.022f, 0.029F, 0.036F, 0.043F, 0.052F, 0.060F, 0.070F,
        0.080F, 0.091F, 0.103F, 0.116F, 0.142F, 0.172F, 0.203F, 0.238F, 0.275F
        };
        for (int r = 0; r <= 15; r++)
            BB[22, r] = xe0[r];
        xe0 = new float[] {0.021f, 0.027F, 0.033F, 0.040F, 0.047F, 0.056F, 0.065F,
        0.074F, 0.084F, 0.095F, 0.107F, 0.132F, 0.159F, 0.189F, 0.221F, 0.256F
        };
        for (int r = 0; r <= 15; r++)
            BB[23, r] = xe0[r];
        xe0 = new float[] {0.019f, 0.025F, 0.031F, 0.037F, 0.044F, 0.052F, 0.060F,
        0.069F, 0.079F, 0.089F, 0.099F, 0.123F, 0.148F, 0.176F, 0.207F, 0.239F
        };
        for (int r = 0; r <= 15; r++)
            BB[24, r] = xe0[r];
        xe0 = new float[] {0.018f, 0.023F, 0.029F, 0.035F, 0.042F, 0.048F, 0.056F,
        0.065F, 0.074F, 0.083F, 0.093F, 0.115F, 0.139F, 0.166F, 0.194F, 0.225F
        };
        for (int r = 0; r <= 15; r++)
            BB[25, r] = xe0[r];

        //get Ba
        float a2y = 0, a2z = 0;
        // The search below uses half-open intervals, so a at the top value 3 would match none of
        // them. Within 0.001 of 3, the last interval (i = 24) is used instead. Otherwise the loop
        // finds a0[ww] ≤ a < a0[ww + 1]; for a ≈ 0.393 that is ww = 7.
        if (Mathf.Abs(a - a0[25]) <= 0.001f)
        {
            a2y = a0[24];
            a2z = a0[25];
            i = 24;
        }
        else
            for (int ww = 0; ww <= 24; ww++)
                if (a >= a0[ww] && a < a0[ww + 1])
                {
                    a2y = a0[ww];
                    a2z = a0[ww + 1];
                    i = ww;
                    break;
                }

        float k2w = 0, k2x = 0;
        // The same top-edge handling applies to k: within 0.001 of 2 it takes j = 14. For k = 0.45
        // the loop stops at j = 4 (0.4 to 0.5).
        if (Mathf.Abs(k - k0[15]) <= 0.001f)
        {
            k2w = k0[14];
            k2x = k0[15];
            j = 14;
        }
        else
        {
            for (int ww = 0; ww <= 14; ww++)
                if (k >= k0[ww] && k < k0[ww + 1])
                {
                    k2w = k0[ww];
                    k2x = k0[ww + 1];
                    j = ww;
                    break;
                }
        }
        // The four grid corners surround (a, k). Bb3 interpolates down column j along a, Bb does
        // the same in column j + 1, and Bc interpolates between them along k. For the example, the
        // a fraction is (0.393 - 0.35) / 0.05 ≈ 0.87 and the k fraction is (0.45 - 0.4) / 0.1 =
        // 0.5.
        Ba1 = BB[i, j];
        Ba2 = BB[i + 1, j];
        Bb1 = BB[i, j + 1];
        Bb2 = BB[i + 1, j + 1];
        Bb3 = Ba1 + (Ba2 - Ba1) * (a - a2y) / (a2z - a2y);
        Bb = Bb1 + (Bb2 - Bb1) * (a - a2y) / (a2z - a2y);
        Bc = Bb3 + (Bb - Bb3) * (k - k2w) / (k2x - k2w);

        com0=null;
        a0=null;
        k0=null;
        xe0=null;
        BB=null;

        return Bc;
    }

    float Pow0(float x, float n)
    {
        // A thin wrapper over Mathf.Pow. A negative base with a fractional exponent would give
        // NaN, but the calls here use 0.5 only on sums of squares and 1.5 only on a non-negative
        // sine.
        return Mathf.Pow(x, n);
    }

    //clip angle report 05/02/2020 
    public void ClipAngleReport()
    {
        // Passes the accumulated report field strReport0 to Commons.HTMLReport, then sets the View
        // message telling the user where to find the report file. Each line repeats the "Main
        // Camera" lookup, so both throw if that object or its component is missing.
        GameObject.Find("Main Camera").GetComponent<Commons>().HTMLReport(strReport0);
        GameObject.Find("Main Camera").GetComponent<View>().message0.text = "review report file (Structur3D_Data_Report.html) in project folder ";
    }
}
