/*
 * Checks the welds for two beams against one component each of a force Pu applied at angle a. Beam
 * 2 takes the sine component and Beam 1 the cosine component. Every step is written as a formatted
 * report line, and the class field Res0 keeps the largest demand-to-capacity ratio. Each beam has
 * two overloads: one checks a weld group built from bolt-line geometry, and one checks a single
 * weld of given size and length. The group overloads choose between an elastic torsion analysis
 * and a coefficient from ClipAngle.Table328. All methods share n3 and str3 in every report call,
 * and optLRFD switches between a 0.75 factor and division by 2.0.
 */
using UnityEngine;

public partial class WrapPL : MonoBehaviour
{

    /// <summary>
    /// Checks the Beam 2 weld group, whose total length is taken as 2 Lx + Ly. Lx comes from wa and
    /// e4, and Ly from e2, n2 and p2. The ratio found is pushed into Res0 when it exceeds the
    /// current value.
    /// </summary>
    public void USWeldBeam2(bool optLRFD, float Pu, float a, float e4, float wa, float ta, float wh, float e2, float p2, int n2, float Fup, float w0, float Fexx)
    {
        float Resh, Pr2, Lx, Ly, Lp;
        string[] n;
        float[] f;
        int[] d;
        string S1, S2;
        // GameObject.Find returns null when no object is named "Main Camera", and the chained
        // GetComponent call then throws, so every check here needs that object with a Commons
        // component on it.
        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
        c.FormStr0(ref n3, str3, "-");
        c.FormStr0(ref n3, str3, "  # Welding Strength for Beam -2 :#");
        // The angle a is in degrees and is converted with 3.14/180. With a = 30 and Pu = -40, Pr2
        // is 40 x sin(0.5233), about 20.0 kips; the sign of Pu is dropped by Mathf.Abs.
        Pr2 = Mathf.Abs(Pu) * Mathf.Sin(a * 3.14f / 180f);
        S1 = " |Pu| x sin(a) =";
        // n, f and d are parallel arrays of symbol names, values and per-value integers handed to
        // StrFormu with their count. Every call in this file passes a count equal to the array
        // length, so editing one array means editing all three and the count.
        n = new string[2] { "a", "Pu" };
        f = new float[2] { a, Pu };
        d = new int[2] { 0, 1 };
        S2 = c.StrFormu(S1, n, f, d, 2);
        // Only the load symbol in the report text depends on optLRFD; Pr2 itself is computed the
        // same way for both methods.
        if (optLRFD)
        {
            c.FormStr0(ref n3, str3, "    Loading on welding: P@r0@= ", " P@u@ . sin(!a!) = ", S2, c.Format0(Pr2, 1), " kips");
        }
        else
        {
            c.FormStr0(ref n3, str3, "    Loading on welding: P@r0@= ", " P@a@ . sin(!a!) = ", S2, c.Format0(Pr2, 1), " kips");
        }
        // Ly covers n2 - 1 pitches plus e2 at both ends. With e2 = 1.25, n2 = 3 and p2 = 3, Ly =
        // 2.5 + 6 = 8.5 in.
        Lx = wa - e4;
        Ly = 2 * e2 + (n2 - 1) * p2;
        // Lp is the distance from which the centroid offset x0 is subtracted to get the
        // eccentricity xe.
        Lp = wa;
        S1 = " wa - e4 =";
        n = new string[2] { "wa", "e4" };
        f = new float[2] { wa, e4 };
        d = new int[2] { 2, 2 };
        S2 = c.StrFormu(S1, n, f, d, 2);
        c.FormStr0(ref n3, str3, "    L@x@= ", " w@a@ - e@4@ = ", S2, c.Format0(Lx, 2), " in.");
        S1 = " 2 x e2 + (n2 - 1) x p2 =";
        n = new string[3] { "n2", "e2", "p2" };
        f = new float[3] { n2, e2, p2 };
        d = new int[3] { 2, 2, 2 };
        S2 = c.StrFormu(S1, n, f, d, 3);
        c.FormStr0(ref n3, str3, "    L@y@= ", " 2 e@2@ + (n@2@ - 1) . p@2@ = ", S2, c.Format0(Ly, 2), " in.");
        c.FormStr0(ref n3, str3, "    L@p@= ", " w@a@ = ", c.Format0(Lp, 2), " in.");
        // Ly must be nonzero, because both this ratio and xe / Ly divide by it. With wa = 4 and e4
        // = 0.5, Lx = 3.5, x0 = 12.25 / 15.5 ≈ 0.79 and xe ≈ 3.21 in.
        float eccentricityRatio = Lx / Ly;
        float x0 = Lx * Lx / (2 * Lx + Ly);
        float xe = Lp - x0;
        // The elastic analysis runs only when Lx / Ly lies outside 0 to 2, or xe / Ly lies outside
        // 0.2 to 3; inside both ranges the table branch is used. With the example, the ratios are
        // 0.41 and 0.38, so the table is used. A negative Lx, when e4 exceeds wa, forces the
        // elastic branch.
        if (eccentricityRatio < 0 || eccentricityRatio > 2 || xe / Ly < 0.2f || xe / Ly > 3)
        {
            S1 = " Lx x Lx / (2 x Lx + Ly) =";
            n = new string[2] { "Lx", "Ly" };
            f = new float[2] { Lx, Ly };
            d = new int[2] { 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " x@0@ = ", " L@x@ . L@x@ / (2 L@x@ + L@y@) = ", S2, c.Format0(x0, 2), " in.");
            S1 = " Lp - x0 =";
            n = new string[2] { "Lp", "x0" };
            f = new float[2] { Lp, x0 };
            d = new int[2] { 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " x@e@ = ", " L@p@ - x@0@ = ", S2, c.Format0(xe, 2), " in.");
            // Rv spreads Pr2 evenly over the whole length 2 Lx + Ly. With Pr2 = 20 and the lengths
            // above, Rv = 20 / 15.5 ≈ 1.29 kips/in.
            float Rv = Pr2 / (2 * Lx + Ly);
            S1 = " Pr0 / (2 x Lx + Ly) =";
            n = new string[3] { "Pr0", "Lx", "Ly" };
            f = new float[3] { Pr2, Lx, Ly };
            d = new int[3] { 1, 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 3);
            c.FormStr0(ref n3, str3, " R@v@ = ", " P@r0@ / (2 L@x@ + L@y@) = ", S2, c.Format0(Rv, 2), " kips/in.");
            // The torque Pr2 x xe drives both Rx and Ry below; in the example it is 20 x 3.21 ≈
            // 64.2 kips-in.
            float tw = Pr2 * xe;
            S1 = " Pr0 x Xe =";
            n = new string[2] { "Pr0", "Xe" };
            f = new float[2] { Pr2, xe };
            d = new int[2] { 1, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " Torsion: T@w@ = ", " P@r0@ . x@e@ = ", S2, c.Format0(tw, 2), " kips-in.");
            // Ip0 is the sum of the terms about the Ly line minus the shift Lx^4 / (2 Lx + Ly).
            // For Lx = 3.5 and Ly = 8.5 this is 2474.4 / 12 - 9.68 ≈ 196.5. Ip0 depends only on
            // geometry, not on the load.
            float Ip0 = (8 * Pow0(Lx, 3) + 6 * Lx * Pow0(Ly, 2) + Pow0(Ly, 3)) / 12 - Pow0(Lx, 4) / (2 * Lx + Ly);
            S1 = " (8 x Lx^3^ + 6 x Lx x Ly^2^ + Ly^3^) / 12 - Lx^4^ / (2 x Lx + Ly) =";
            n = new string[2] { "Lx", "Ly" };
            f = new float[2] { Lx, Ly };
            d = new int[2] { 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " I@p@ = ", " (8 L@x@^3^ + 6 L@x@ .L@y@^2^ + L@y@^3^)/12 - L@x@^4^ / (2 L@x@ + L@y@) = ", S2, c.Format0(Ip0, 2), " in.^3^");
            // Rx uses half of Ly as its lever arm, giving 64.2 x 4.25 / 196.5 ≈ 1.39 kips/in. in
            // the example.
            float Rx = tw * (Ly / 2) / Ip0;
            S1 = " Tw x (Ly / 2) / Ip0 =";
            n = new string[3] { "Tw", "Ly", "Ip0" };
            f = new float[3] { tw, Ly, Ip0 };
            d = new int[3] { 2, 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 3);
            c.FormStr0(ref n3, str3, " R@x@ = ", " T@w@ .(L@y@/2) / I@p@ = ", S2, c.Format0(Rx, 2), " kips/in.");
            // Ry uses Lx - x0 as its lever arm: 64.2 x 2.71 / 196.5 ≈ 0.89 kips/in.
            float Ry = tw * (Lx - x0) / Ip0;
            S1 = " Tw x (Lx - x0) / Ip0 =";
            n = new string[4] { "Tw", "Lx", "Ip0", "x0" };
            f = new float[4] { tw, Lx, Ip0, x0 };
            d = new int[4] { 2, 2, 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 4);
            c.FormStr0(ref n3, str3, " R@y@ = ", " T@w@ .(L@x@ - x@0@) / I@p@ = ", S2, c.Format0(Ry, 2), " kips/in.");

            c.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
            // Ry and Rv are added before squaring, so they are combined as acting in the same
            // direction. In the example R0 = sqrt(1.39^2 + 2.18^2) ≈ 2.58 kips/in.
            float R0 = Pow0(Pow0(Rx, 2) + Pow0((Ry + Rv), 2), 0.5f);
            S1 = " [Rx^2^ + (Rfy + Rv)^2^]^0.5^ =";
            n = new string[3] { "Rx", "Rfy", "Rv" };
            f = new float[3] { Rx, Ry, Rv };
            d = new int[3] { 2, 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 3);
            c.FormStr0(ref n3, str3, " R@0@ = ", " [R@x@^2^ + (R@y@ + R@v@)^2^]^0.5^ = ", S2, c.Format0(R0, 2), " kips/in.");


            c.FormStr0(ref n3, str3, "-");
            c.FormStr0(ref n3, str3, " * Welding Capacity* ");
            float Vc1, Vc2, Vc;
            // Both capacities are per inch of weld. Vc1 covers base-metal shear rupture over
            // thickness ta, and Vc2 covers the weld metal over the throat 0.707 w0.
            if (optLRFD)
            {
                // With ta = 0.25 and Fup = 58, Vc1 = 0.45 x 14.5 = 6.53 kips/in. With w0 = 0.25
                // and Fexx = 70, Vc2 = 0.45 x 0.707 x 17.5 ≈ 5.57, so the weld metal governs.
                Vc1 = 0.75f * 0.6f * ta * Fup;
                S1 = " 0.75 x 0.6 x ta x Fup =";
                n = new string[2] { "ta", "Fup" };
                f = new float[2] { ta, Fup };
                d = new int[2] { 2, 1 };
                S2 = c.StrFormu(S1, n, f, d, 2);
                c.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:  V@c1@ = ", " !f! (0.6) t@a@. F@up@  = ", S2, c.Format0(Vc1, 2), " kips/in., *J4-4*");

                Vc2 = (float)0.75 * 0.6f * (float)0.707 * w0 * Fexx;
                S1 = " 0.75 x 0.6 x (0.707 x w0) x Fexx =";
                n = new string[2] { "w0", "Fexx" };
                f = new float[2] { w0, Fexx };
                d = new int[2] { 2, 1 };
                S2 = c.StrFormu(S1, n, f, d, 2);
                c.FormStr0(ref n3, str3, " Resistance for welding metal:  V@c2@ = ", " !f! (0.6) (0.707 w@0@). F@Exx@  = ", S2, c.Format0(Vc2, 2), " kips/in., *J2-4, J2-5*");

            }
            else
            {
                // Under ASD the same inputs give 4.35 and about 3.71 kips/in., exactly the LRFD
                // values divided by 1.5.
                Vc1 = 0.6f * ta * Fup / 2.0f;
                S1 = " 0.6 x ta x Fup / 2.0 =";
                n = new string[2] { "ta", "Fup" };
                f = new float[2] { ta, Fup };
                d = new int[2] { 2, 1 };
                S2 = c.StrFormu(S1, n, f, d, 2);
                c.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:  V@c1@ = ", " (0.6) t@a@. F@up@ / &Omega;  = ", S2, c.Format0(Vc1, 2), " kips/in., *J4-4*");
                Vc2 = 0.6f * (float)0.707 * w0 * Fexx / 2f;
                S1 = " 0.6 x (0.707 x w0) x Fexx / 2.0 =";
                n = new string[2] { "w0", "Fexx" };
                f = new float[2] { w0, Fexx };
                d = new int[2] { 2, 1 };
                S2 = c.StrFormu(S1, n, f, d, 2);
                c.FormStr0(ref n3, str3, " Resistance for welding metal: V@c2@ = ", " 0.6 (0.707 w@0@). F@Exx@ / &Omega; = ", S2, c.Format0(Vc2, 2), " kips/in., *J2-4, J2-5*");
            }
            // Vc is the smaller of the two values, and a tie keeps Vc1. Vc must be nonzero for the
            // ratio that follows.
            Vc = Vc1;
            if (Vc2 < Vc)
                Vc = Vc2;
            S1 = " Min. [ Vc1,  Vc2 ] = ";
            n = new string[2] { "Vc1", "Vc2" };
            f = new float[2] { Vc1, Vc2 };
            d = new int[2] { 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", S2, c.Format0(Vc, 2), " kips/in.");
            // The peak force per inch is compared with the per-inch capacity: 2.58 / 5.57 ≈ 0.46
            // with the example numbers. A value above 1 means demand exceeds capacity.
            Resh = R0 / Vc;
            S1 = "R0 / Vc =";
            n = new string[2] { "R0", "Vc" };
            f = new float[2] { R0, Vc };
            d = new int[2] { 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " R@0@ / V@c@ = ", S2, c.Format0(Resh, 2));
        }
        else
        {
            // Table328 takes Lp, Lx and Ly and returns the coefficient reported as c0. It is
            // looked up on the same camera object, so a missing ClipAngle component fails there.
            float wde = GameObject.Find("Main Camera").GetComponent<ClipAngle>().Table328(Lp, Lx, Ly);
            c.FormStr0(ref n3, str3, "  welding group factor: c@0@ = ", c.Format0(wde, 2), " , from Table 8-8 AISC 14th Edition ");

            float Vc;
            if (optLRFD)
            {
                // Unlike the elastic branch, this capacity is a total force for the whole group.
                // With c0 = 1.2, w0 = 0.25 and Ly = 8.5, 0.75 x 1.2 x 0.25 x 16 x 8.5 = 30.6 kips,
                // and the ASD form gives 20.4 kips.
                Vc = 0.75f * wde * w0 * 16 * Ly;
                S1 = " 0.75 x c0 x w0 x 16.0 x Ly =";
                n = new string[3] { "c0", "w0", "Ly" };
                f = new float[3] { wde, w0, Ly };
                d = new int[3] { 2, 3, 2 };
                S2 = c.StrFormu(S1, n, f, d, 3);
                c.FormStr0(ref n3, str3, "    Welding group capacity: V@c@= ", " !f!. c@0@ . w@0@ .(16). L@y@ = ", S2, c.Format0(Vc, 1), " kips");
            }
            else
            {
                Vc = wde * w0 * 16 * Ly / 2f;
                S1 = " c0 x w0 x 16.0 x Ly / 2.0 =";
                n = new string[3] { "c0", "w0", "Ly" };
                f = new float[3] { wde, w0, Ly };
                d = new int[3] { 2, 3, 2 };
                S2 = c.StrFormu(S1, n, f, d, 3);
                c.FormStr0(ref n3, str3, "    Welding group capacity: V@c@= ", " c@0@ . w@0@ .(16). L@y@ / &Omega; = ", S2, c.Format0(Vc, 1), " kips");
            }
            // Because Vc is a total here, the whole load Pr2 is divided rather than a per-inch
            // force: 20 / 30.6 ≈ 0.65.
            Resh = Pr2 / Vc;
            S1 = " Pr0 / Vc =";
            n = new string[2] { "Pr0", "Vc" };
            f = new float[2] { Pr2, Vc };
            d = new int[2] { 1, 1 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " P@r0@ / V@c@ = ", S2, c.Format0(Resh, 2));
        }
        // Nothing in this file lowers Res0, so it holds the worst ratio of every check run since
        // it was last set.
        if (Resh > Res0) Res0 = Resh;

        n = null;
        f = null;
        d = null;
        c = null;
        return;
    }
    /// <summary>
    /// This overload checks a weld of given size Dw2 and length LDw2 as a uniform shear per inch,
    /// with no eccentricity. Like the first USWeldBeam2 overload, it uses the sine component of
    /// the load.
    /// </summary>
    public void USWeldBeam2
        (bool optLRFD, float Pu, float a, float Dw2, float LDw2, float Fexx, float tp, float Fyp, float Fup)
    {
        float Vr, Vc1, Vc2, Vc, Resh;
        string[] n;
        float[] f;
        int[] d;
        string S1, S2;


        // The same Commons lookup applies, with the same need for the camera object.
        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
        c.FormStr0(ref n3, str3, "-");
        c.FormStr0(ref n3, str3, "  # Welding Strength for Beam -2:#");
        float Pr2;
        Pr2 = Mathf.Abs(Pu) * Mathf.Sin(a * 3.14f / 180f);
        S1 = " |Pu| x sin(a) =";
        n = new string[2] { "a", "Pu" };
        f = new float[2] { a, Pu };
        d = new int[2] { 0, 1 };
        S2 = c.StrFormu(S1, n, f, d, 2);

        if (optLRFD)
        {
            c.FormStr0(ref n3, str3, "    Loading on welding: P@r2@= ", " P@u@ . sin(!a!) = ", S2, c.Format0(Pr2, 1), " kips");
        }
        else
        {
            c.FormStr0(ref n3, str3, "    Loading on welding: P@r2@= ", " P@a@ . sin(!a!) = ", S2, c.Format0(Pr2, 1), " kips");
        }
        // Vr spreads the load evenly over LDw2, which must be nonzero. Taking the absolute value
        // keeps Vr non-negative when sin(a) is negative. With Pr2 = 20 and LDw2 = 10, Vr = 2
        // kips/in.
        Vr = Mathf.Abs(Pr2) / LDw2;
        S1 = " |Pr2| / LDw2 =";
        n = new string[2] { "LDw2", "Pr2" };
        f = new float[2] { LDw2, Pr2 };
        d = new int[2] { 2, 1 };
        S2 = c.StrFormu(S1, n, f, d, 2);
        c.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@r2@ / L@Dw2@ = ", S2, c.Format0(Vr, 2), " kips/in.");

        // Vc2 here is twice the single-line weld term of the group check, and the base-metal term
        // uses tp. With tp = 0.5, Fup = 58, Dw2 = 0.25 and Fexx = 70, Vc1 = 13.05 and Vc2 ≈ 11.14
        // kips/in.
        if (optLRFD)
        {
            Vc1 = 0.75f * 0.6f * tp * Fup;
            Vc2 = 2 * (float)(0.75) * 0.6f * (float)0.707 * Dw2 * Fexx;
            S1 = " Min. [0.6 x 0.75 x tp x Fup, 2 x 0.6 x 0.75 x (0.707 x Dw2) x Fexx]  = Min. [ Vc1, Vc2] =";
            // The arrays include the computed Vc1 and Vc2 as well as the inputs, so both must be
            // computed before StrFormu is called.
            n = new string[6] { "Dw2", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            f = new float[6] { Dw2, Fup, Fexx, Vc1, Vc2, tp };
            d = new int[6] { 2, 0, 0, 1, 1, 3 };
            S2 = c.StrFormu(S1, n, f, d, 6);
            // A tie picks Vc2 here, while the group check keeps Vc1 on a tie; the value is the
            // same either way.
            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            c.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 2 (0.6) !f!. (0.707 D@w2@). F@exx@] = ", S2, c.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            // ASD halves both terms, giving 8.70 and about 7.42 kips/in. for the same inputs.
            Vc1 = 0.6f * tp * Fup / 2.0f;
            Vc2 = 2 * 0.6f * (float)0.707 * Dw2 * Fexx / 2f;
            S1 = " Min. [0.6 x tp x Fup / 2.0, 2 x 0.6 x (0.707 x Dw2) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
            n = new string[6] { "Dw2", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            f = new float[6] { Dw2, Fup, Fexx, Vc1, Vc2, tp };
            d = new int[6] { 2, 0, 0, 1, 1, 3 };
            S2 = c.StrFormu(S1, n, f, d, 6);
            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            c.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. F@up@/&Omega; , 2 (0.6) (0.707 D@w2@). F@exx@ /&Omega;] = ", S2, c.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");

        }
        // The example gives 2 / 11.14 ≈ 0.18, and Res0 takes it only if it is larger.
        Resh = Vr / Vc;
        S1 = " Vr / Vc =";
        n = new string[2] { "Vr", "Vc" };
        f = new float[2] { Vr, Vc };
        d = new int[2] { 2, 2 };
        S2 = c.StrFormu(S1, n, f, d, 2);
        c.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", S2, c.Format0(Resh, 2));
        if (Resh > Res0) Res0 = Resh;

        n = null;
        f = null;
        d = null;
        c = null;
        return;

    }
    /// <summary>
    /// Mirrors the Beam 2 group check, but uses the cosine component of Pu and the inputs e1, n1
    /// and p1. The ratio lands in Resv and then in Res0.
    /// </summary>
    public void USWeldBeam1(bool optLRFD, float Pu, float a, float e4, float wa, float ta, float wv, float e1, float p1, int n1, float Fup, float w0, float Fexx)
    {
        float Resv, Pr1, Lx, Ly, Lp;
        string[] n;
        float[] f;
        int[] d;
        string S1, S2;
        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
        c.FormStr0(ref n3, str3, "-");
        c.FormStr0(ref n3, str3, "  # Welding Strength for Beam -1:#");
        // At a = 30 the cosine share of 40 kips is about 34.6 kips. At a = 0 all of |Pu| goes here
        // and none goes to Beam 2.
        Pr1 = Mathf.Abs(Pu) * Mathf.Cos(a * 3.14f / 180f);
        S1 = " |Pu| x cos(a) =";
        n = new string[2] { "a", "Pu" };
        f = new float[2] { a, Pu };
        d = new int[2] { 0, 1 };
        S2 = c.StrFormu(S1, n, f, d, 2);
        if (optLRFD)
        {
            c.FormStr0(ref n3, str3, "    Loading on welding: P@r0@= ", " P@u@ . cos(!a!) = ", S2, c.Format0(Pr1, 1), " kips");
        }
        else
        {
            c.FormStr0(ref n3, str3, "    Loading on welding: P@r0@= ", " P@a@ . cos(!a!) = ", S2, c.Format0(Pr1, 1), " kips");
        }
        Lx = wa - e4;
        // With n1 = 1 the pitch term vanishes, and Ly is just the two edge distances 2 e1.
        Ly = 2 * e1 + (n1 - 1) * p1;
        Lp = wa;
        S1 = " wa - e4 =";
        n = new string[2] { "wa", "e4" };
        f = new float[2] { wa, e4 };
        d = new int[2] { 2, 2 };
        S2 = c.StrFormu(S1, n, f, d, 2);
        c.FormStr0(ref n3, str3, "    L@x@= ", " w@a@ - e@4@ = ", S2, c.Format0(Lx, 2), " in.");
        S1 = " 2 x e1 + (n1 - 1) x p1 =";
        n = new string[3] { "n1", "e1", "p1" };
        f = new float[3] { n1, e1, p1 };
        d = new int[3] { 0, 2, 2 };
        S2 = c.StrFormu(S1, n, f, d, 3);
        c.FormStr0(ref n3, str3, "    L@y@= ", " 2 e@1@ + (n@1@ - 1) . p@1@ = ", S2, c.Format0(Ly, 2), " in.");
        c.FormStr0(ref n3, str3, "    L@p@= ", " w@a@ = ", c.Format0(Lp, 2), " in.");
        // The thresholds match the Beam 2 check, so equal geometry sends both beams down the same
        // branch.
        float eccentricityRatio = Lx / Ly;
        float x0 = Lx * Lx / (2 * Lx + Ly);
        float xe = Lp - x0;
        if (eccentricityRatio < 0 || eccentricityRatio > 2 || xe / Ly < 0.2f || xe / Ly > 3)
        {
            S1 = " Lx x Lx / (2 x Lx + Ly) =";
            n = new string[2] { "Lx", "Ly" };
            f = new float[2] { Lx, Ly };
            d = new int[2] { 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " x@0@ = ", " L@x@ . L@x@ / (2 L@x@ + L@y@) = ", S2, c.Format0(x0, 2), " in.");
            S1 = " Lp - x0 =";
            n = new string[2] { "Lp", "x0" };
            f = new float[2] { Lp, x0 };
            d = new int[2] { 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " x@e@ = ", " L@p@ - x@0@ = ", S2, c.Format0(xe, 2), " in.");
            // Every force term here scales linearly with Pr1, so doubling the load doubles Rv, Rx,
            // Ry, R0 and the final ratio.
            float Rv = Pr1 / (2 * Lx + Ly);
            S1 = " Pr0 / (2 x Lx + Ly) =";
            n = new string[3] { "Pr0", "Lx", "Ly" };
            f = new float[3] { Pr1, Lx, Ly };
            d = new int[3] { 1, 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 3);
            c.FormStr0(ref n3, str3, " R@v@ = ", " P@r0@ / (2 L@x@ + L@y@) = ", S2, c.Format0(Rv, 2), " kips/in.");
            float tw = Pr1 * xe;
            S1 = " Pr0 x Xe =";
            n = new string[2] { "Pr0", "Xe" };
            f = new float[2] { Pr1, xe };
            d = new int[2] { 1, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " Torsion: T@w@ = ", " P@r0@ . x@e@ = ", S2, c.Format0(tw, 2), " kips-in.");
            float Ip0 = (8 * Pow0(Lx, 3) + 6 * Lx * Pow0(Ly, 2) + Pow0(Ly, 3)) / 12 - Pow0(Lx, 4) / (2 * Lx + Ly);
            S1 = " (8 x Lx^3^ + 6 x Lx x Ly^2^ + Ly^3^) / 12 - Lx^4^ / (2 x Lx + Ly) =";
            n = new string[2] { "Lx", "Ly" };
            f = new float[2] { Lx, Ly };
            d = new int[2] { 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " I@p@ = ", " (8 L@x@^3^ + 6 L@x@ .L@y@^2^ + L@y@^3^)/12 - L@x@^4^ / (2 L@x@ + L@y@) = ", S2, c.Format0(Ip0, 2), " in.^3^");
            float Rx = tw * (Ly / 2) / Ip0;
            S1 = " Tw x (Ly / 2) / Ip0 =";
            n = new string[3] { "Tw", "Ly", "Ip0" };
            f = new float[3] { tw, Ly, Ip0 };
            d = new int[3] { 2, 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 3);
            c.FormStr0(ref n3, str3, " R@x@ = ", " T@w@ .(L@y@/2) / I@p@ = ", S2, c.Format0(Rx, 2), " kips/in.");
            float Ry = tw * (Lx - x0) / Ip0;
            S1 = " Tw x (Lx - x0) / Ip0 =";
            n = new string[4] { "Tw", "Lx", "Ip0", "x0" };
            f = new float[4] { tw, Lx, Ip0, x0 };
            d = new int[4] { 2, 2, 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 4);
            c.FormStr0(ref n3, str3, " R@y@ = ", " T@w@ .(L@x@ - x@0@) / I@p@ = ", S2, c.Format0(Ry, 2), " kips/in.");

            c.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
            // R0 is a per-inch resultant, and it is compared below with per-inch capacities.
            float R0 = Pow0(Pow0(Rx, 2) + Pow0((Ry + Rv), 2), 0.5f);
            S1 = " [Rx^2^ + (Rfy + Rv)^2^]^0.5^ =";
            n = new string[3] { "Rx", "Rfy", "Rv" };
            f = new float[3] { Rx, Ry, Rv };
            d = new int[3] { 2, 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 3);
            c.FormStr0(ref n3, str3, " R@0@ = ", " [R@x@^2^ + (R@y@ + R@v@)^2^]^0.5^ = ", S2, c.Format0(R0, 2), " kips/in.");


            c.FormStr0(ref n3, str3, "-");
            c.FormStr0(ref n3, str3, " * Welding Capacity* ");
            float Vc1, Vc2, Vc;
            if (optLRFD)
            {
                // The base-metal and weld-metal capacities use ta and w0 exactly as the Beam 2
                // group check does.
                Vc1 = 0.75f * 0.6f * ta * Fup;
                S1 = " 0.75 x 0.6 x ta x Fup =";
                n = new string[2] { "ta", "Fup" };
                f = new float[2] { ta, Fup };
                d = new int[2] { 2, 1 };
                S2 = c.StrFormu(S1, n, f, d, 2);
                c.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:  V@c1@ = ", " !f! (0.6) t@a@. F@up@  = ", S2, c.Format0(Vc1, 2), " kips/in., *J4-4*");

                Vc2 = (float)0.75 * 0.6f * (float)0.707 * w0 * Fexx;
                S1 = " 0.75 x 0.6 x (0.707 x w0) x Fexx =";
                n = new string[2] { "w0", "Fexx" };
                f = new float[2] { w0, Fexx };
                d = new int[2] { 2, 1 };
                S2 = c.StrFormu(S1, n, f, d, 2);
                c.FormStr0(ref n3, str3, " Resistance of welding metal: V@c2@ = ", " !f! (0.6) (0.707 w@0@). F@Exx@  = ", S2, c.Format0(Vc2, 2), " kips/in., *J2-4, J2-5*");

            }
            else
            {
                Vc1 = 0.6f * ta * Fup / 2.0f;
                S1 = " 0.6 x ta x Fup / 2.0 =";
                n = new string[2] { "ta", "Fup" };
                f = new float[2] { ta, Fup };
                d = new int[2] { 2, 1 };
                S2 = c.StrFormu(S1, n, f, d, 2);
                c.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:  V@c1@ = ", " (0.6) t@a@. F@up@ / &Omega;  = ", S2, c.Format0(Vc1, 2), " kips/in., *J4-4*");
                Vc2 = 0.6f * (float)0.707 * w0 * Fexx / 2f;
                S1 = " 0.6 x (0.707 x w0) x Fexx / 2.0 =";
                n = new string[2] { "w0", "Fexx" };
                f = new float[2] { w0, Fexx };
                d = new int[2] { 2, 1 };
                S2 = c.StrFormu(S1, n, f, d, 2);
                c.FormStr0(ref n3, str3, " Resistance of welding metal: V@c2@ = ", " 0.6 (0.707 w@0@). F@Exx@ / &Omega; = ", S2, c.Format0(Vc2, 2), " kips/in., *J2-4, J2-5*");
            }
            Vc = Vc1;
            if (Vc2 < Vc)
                Vc = Vc2;
            S1 = " Min. [ Vc1,  Vc2 ] = ";
            n = new string[2] { "Vc1", "Vc2" };
            f = new float[2] { Vc1, Vc2 };
            d = new int[2] { 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", S2, c.Format0(Vc, 2), " kips/in.");
            // Vc must be nonzero here. Resv counts for Beam 1 only until it is merged into Res0.
            Resv = R0 / Vc;
            S1 = "R0 / Vc =";
            n = new string[2] { "R0", "Vc" };
            f = new float[2] { R0, Vc };
            d = new int[2] { 2, 2 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " R@0@ / V@c@ = ", S2, c.Format0(Resv, 2));
        }
        else
        {
            // The table coefficient gets the same Lp, Lx and Ly arguments as in the Beam 2 check.
            float wde = GameObject.Find("Main Camera").GetComponent<ClipAngle>().Table328(Lp, Lx, Ly);
            c.FormStr0(ref n3, str3, "  welding group factor: c@0@ = ", c.Format0(wde, 2), " , from Table 8-8 AISC 14th Edition ");

            float Vc;
            if (optLRFD)
            {
                Vc = 0.75f * wde * w0 * 16 * Ly;
                S1 = " 0.75 x c0 x w0 x 16.0 x Ly =";
                n = new string[3] { "c0", "w0", "Ly" };
                f = new float[3] { wde, w0, Ly };
                d = new int[3] { 2, 3, 2 };
                S2 = c.StrFormu(S1, n, f, d, 3);
                c.FormStr0(ref n3, str3, " Welding group capacity: V@c@= ", " !f!. c@0@ . w@0@ (16) L@y@ = ", S2, c.Format0(Vc, 1), " kips");
            }
            else
            {
                Vc = wde * w0 * 16 * Ly / 2f;
                S1 = " c0 x w0 x 16.0 x Ly / 2.0 =";
                n = new string[3] { "c0", "w0", "Ly" };
                f = new float[3] { wde, w0, Ly };
                d = new int[3] { 2, 3, 2 };
                S2 = c.StrFormu(S1, n, f, d, 3);
                c.FormStr0(ref n3, str3, " Welding group capacity: V@c@= ", " c@0@ . w@0@ (16) L@y@ / &Omega; = ", S2, c.Format0(Vc, 1), " kips");
            }
            // Resv divides the whole load Pr1 by the total group capacity, matching the units of
            // this branch.
            Resv = Pr1 / Vc;
            S1 = " Pr0 / Vc =";
            n = new string[2] { "Pr0", "Vc" };
            f = new float[2] { Pr1, Vc };
            d = new int[2] { 1, 1 };
            S2 = c.StrFormu(S1, n, f, d, 2);
            c.FormStr0(ref n3, str3, " P@r0@ / V@c@ = ", S2, c.Format0(Resv, 2));
        }
        // This comparison is the only way the Beam 1 group check affects shared state.
        if (Resv > Res0) Res0 = Resv;

        n = null;
        f = null;
        d = null;
        c = null;
        return;
    }
    /// <summary>
    /// Mirrors the Beam 2 single-weld check using the cosine component. The weld is given by its
    /// size Dw1 and length LDw1.
    /// </summary>
    public void USWeldBeam1(bool optLRFD, float Pu, float a, float Dw1, float LDw1, float Fexx, float tp, float Fyp, float Fup)
    {
        float Vr, Vc1, Vc2, Vc, Resv;
        string[] n;
        float[] f;
        int[] d;
        string S1, S2;


        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
        c.FormStr0(ref n3, str3, "-");
        c.FormStr0(ref n3, str3, "  # Welding Strength for Beam -1:#");
        float Pr1;
        Pr1 = Mathf.Abs(Pu) * Mathf.Cos(a * 3.14f / 180f);
        S1 = " |Pu| x cos(a) =";
        n = new string[2] { "a", "Pu" };
        f = new float[2] { a, Pu };
        d = new int[2] { 0, 1 };
        S2 = c.StrFormu(S1, n, f, d, 2);

        if (optLRFD)
        {
            c.FormStr0(ref n3, str3, "    Loading on welding: P@r1@= ", " P@u@ . cos(!a!) = ", S2, c.Format0(Pr1, 1), " kips");
        }
        else
        {
            c.FormStr0(ref n3, str3, "    Loading on welding: P@r1@= ", " P@a@ . cos(!a!) = ", S2, c.Format0(Pr1, 1), " kips");
        }
        // LDw1 must be nonzero. With Pr1 = 34.6 and LDw1 = 10, Vr ≈ 3.46 kips/in.
        Vr = Mathf.Abs(Pr1) / LDw1;
        S1 = " |Pr1| / LDw1 =";
        n = new string[2] { "LDw1", "Pr1" };
        f = new float[2] { LDw1, Pr1 };
        d = new int[2] { 2, 1 };
        S2 = c.StrFormu(S1, n, f, d, 2);
        c.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@r1@ / L@Dw1@ = ", S2, c.Format0(Vr, 2), " kips/in.");

        if (optLRFD)
        {
            // The formulas match the Beam 2 single-weld check, with Dw1 in place of Dw2.
            Vc1 = 0.75f * 0.6f * tp * Fup; 
            Vc2 = 2 * (float)(0.75) * 0.6f * (float)0.707 * Dw1 * Fexx;
            S1 = " Min. [0.6 x 0.75 x tp x Fup, 2 x 0.6 x 0.75 x (0.707 x Dw1) x Fexx]  = Min. [ Vc1, Vc2] =";
            n = new string[6] { "Dw1", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            f = new float[6] { Dw1, Fup, Fexx, Vc1, Vc2, tp };
            d = new int[6] { 2, 0, 0, 1, 1, 3 };
            S2 = c.StrFormu(S1, n, f, d, 6);
            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            c.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 2 (0.6) !f!. (0.707 D@w1@). F@exx@] = ", S2, c.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            Vc1 = 0.6f * tp * Fup / 2.0f;
            Vc2 = 2 * 0.6f * (float)0.707 * Dw1 * Fexx / 2f;            
            S1 = " Min. [0.6 x tp x Fup / 2.0, 2 x 0.6 x (0.707 x Dw1) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
            n = new string[6] { "Dw1", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
            f = new float[6] { Dw1, Fup, Fexx, Vc1, Vc2, tp };
            d = new int[6] { 2, 0, 0, 1, 1, 3 };
            S2 = c.StrFormu(S1, n, f, d, 6);
            if (Vc1 < Vc2) Vc = Vc1; else Vc = Vc2;
            c.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. F@up@/&Omega; , 2 (0.6) (0.707 D@w1@). F@exx@ /&Omega;] = ", S2, c.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");

        }
        // With the example Vc of 11.14, the ratio is 3.46 / 11.14 ≈ 0.31. Res0 is raised only if
        // this value is higher.
        Resv = Vr / Vc;
        S1 = " Vr / Vc =";
        n = new string[2] { "Vr", "Vc" };
        f = new float[2] { Vr, Vc };
        d = new int[2] { 2, 2 };
        S2 = c.StrFormu(S1, n, f, d, 2);
        c.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", S2, c.Format0(Resv, 2));
        if (Resv > Res0) Res0 = Resv;

        n = null;
        f = null;
        d = null;
        c = null;
        return;

    }

}
