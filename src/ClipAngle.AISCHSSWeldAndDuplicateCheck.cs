/*
 * Runs the strength check of the fillet weld between a clip angle and an HSS column wall and keeps
 * the per-angle data lists that the rest of the class indexes by angle number. AngleWeldHSS2
 * treats the weld as a C-shaped line group with two returns of length Lx and a back of length Ly.
 * It finds the eccentricity and torsion, combines the direct shear, torsional shear and axial
 * components per inch of weld, and compares them with the smaller of base-metal and weld-metal
 * capacity. Each step is written as a formatted row into str3 through Commons.FormStr0, and the
 * worst ratio is kept in Res1. CheckExisitingCAngle looks for an existing angle that joins a given
 * beam and column.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public partial class ClipAngle : MonoBehaviour
{
    /// <summary>
    /// Parallel lists: index i in each list describes the same clip angle, so entries must be added
    /// and removed together. CheckExisitingCAngle reads CABeam and CAColumn at the same index.
    /// </summary>
    public List<int> CAID = new List<int>();
    public List<int> CASection = new List<int>();                       // angle
    public List<int> CAMatBolt = new List<int>();
    public List<int> CAMatWeld = new List<int>();
    /// <summary>
    /// In AngleWeldHSS2 the code 3, passed as side1, is the only value that doubles the angle count
    /// ns to 2.
    /// </summary>
    public List<int> CASide = new List<int>();                          // 1--cleat on beam web; 2--cleat on column; 3-- both sides in column web
    public List<int> CABWType = new List<int>();
    public List<int> CALong = new List<int>();

    public List<float> CAdb = new List<float>();
    public List<float> CAg1 = new List<float>();
    public List<float> CAp = new List<float>();
    public List<float> CAg2 = new List<float>();
    public List<int> CAn = new List<int>();

    public List<float> CAZe = new List<float>();
    public List<float> CAev = new List<float>();

    public List<float> CAw0 = new List<float>();
    public List<int> CABeam = new List<int>();
    public List<int> CAColumn = new List<int>();
    public List<int> CAEnd = new List<int>();

    /// <summary>
    /// Report rows, 900 by 5, filled by FormStr0 at the row counter n3, which is passed by ref so
    /// each call can move it on.
    /// </summary>
    private string[,] str3 = new string[900, 5];

    /// <summary>
    /// Writes the full weld-check report for one connection and sets Res1 if this demand/capacity
    /// ratio is the largest so far. Vuy is the shear, Pu the axial load, tp the plate thickness, w0
    /// the weld size and Fup and Fexx the strengths; optLRFD picks LRFD or ASD factors and labels.
    /// </summary>
    private void AngleWeldHSS2(int side1, bool optLRFD, float hg0, float Lp, float tp, float Pu, float Vuy, float Fup, float w0, float Fexx)                
    {
        // Single or double side angles w HSS column
        Commons com = GameObject.Find("Main Camera").GetComponent<Commons>();
        com.FormStr0(ref n3, str3, "-", "");
        com.FormStr0(ref n3, str3, "  # Welding Between Angle and HSS Column :#", "");
        float a, x, Xe, tw, ev, ang, Rx, Ry, Ip0, Vc1, Vc2, Vc, Res, wlen;
        ang = 0;
        int ns = 1;
        // With two angles the shear, torsion and axial load are all divided by ns, so each weld
        // group carries half.
        if (side1 == 3) { ns = 2; com.FormStr0(ref n3, str3, "both sides with angles:  n@s@ = 2", ""); }
        else com.FormStr0(ref n3, str3, "one side with angle:  n@s@ = 1", "");
        ev = hg0;
        wlen = Lp;
        com.FormStr0(ref n3, str3, " L@0@ = h@g0@ = ", com.Format0 (ev, 2), " in.");
        com.FormStr0(ref n3, str3, " L@y@ = L@p@ = ", com.Format0 (Lp, 2), " in.");
        // The return length is the leg minus the thickness, e.g. hg0 = 4, tp = 0.5 gives Lx = 3.5
        // in.
        tw = hg0 - tp;
        string formu0 = " hg0 - tp =";
        string[] atail0 = { "hg0", "tp" };
        float[] aval0 = { hg0, tp };
        int[] format0 = { 2, 3 };
        string strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 2);
        com.FormStr0(ref n3, str3, " L@x@= ", " h@g0@ - t@p@ = ", strformu0, com.Format0 (tw, 2), " in.");
        // Centroid of the C-shape measured from its back line; Lx = 3.5, Ly = 8.5 gives 12.25 /
        // 15.5 = 0.79 in., so with L0 = 4 the eccentricity xe is 3.21 in.
        x = (tw * tw) / (2 * tw + wlen);
        Xe = ev - x;
        formu0 = " Lx x Lx / (2 x Lx + Ly) =";
        atail0 = new string[] { "Lx", "Ly" };
        aval0 = new float[] { tw, wlen };
        format0 = new int[] { 2, 2 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 2);
        com.FormStr0(ref n3, str3, " x@0@ = ", " L@x@ . L@x@ / (2 L@x@ + L@y@) = ", strformu0, com.Format0 (x, 2), " in.");
        formu0 = " L0 - x0 =";
        atail0 = new string[] { "L0", "x0" };
        aval0 = new float[] { ev, x };
        format0 = new int[] { 2, 2 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 2);
        com.FormStr0(ref n3, str3, " x@e@ = ", " L@0@ - x@0@ = ", strformu0, com.Format0 (Xe, 2), " in.");

        //  Vertical Rres Components  Rv
        float Rv = Vuy / (2 * tw + wlen) / ns;
        formu0 = " Vuy / [ns x (2 x Lx + Ly)] =";
        atail0 = new string[] { "Vuy", "Lx", "Ly", "ns" };
        aval0 = new float[] { Vuy, tw, wlen, ns };
        format0 = new int[] { 1, 2, 2, 0 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 4);
        if (optLRFD) com.FormStr0(ref n3, str3, " R@v@ = ", " V@uy@ / [n@s@. (2 L@x@ + L@y@)] = ", strformu0, com.Format0 (Rv, 2), " kips/in.");
        else com.FormStr0(ref n3, str3, " R@v@ = ", " V@ay@ / [n@s@. (2 L@x@ + L@y@)] = ", strformu0, com.Format0 (Rv, 2), " kips/in.");

        //  Torsion Tw
        float Tw = Vuy * Xe / ns;                //  kip-in.
        formu0 = " Vuy x Xe / ns =";
        atail0 = new string[] { "Vuy", "Xe", "ns" };
        aval0 = new float[] { Vuy, Xe, ns };
        format0 = new int[] { 1, 2, 0 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 3);
        if (optLRFD) com.FormStr0(ref n3, str3, " Torsion: T@w@ = ", " V@uy@ . x@e@/n@s@ = ", strformu0, com.Format0 (Tw, 2), " kips-in.");
        else com.FormStr0(ref n3, str3, " Torsion: T@w@ = ", " V@ay@ . x@e@/n@s@ = ", strformu0, com.Format0 (Tw, 2), " kips-in.");

        //  attached bars
        Ip0 = (8 * Pow0(tw, 3f) + 6 * tw * Pow0(wlen, 2f) + Pow0(wlen, 3f)) / 12.0f - Pow0(tw, 4f) / (2f * tw + wlen);
        formu0 = " (8 x Lx^3^ + 6 x Lx x Ly^2^ + Ly^3^) / 12 - Lx^4^ / (2 x Lx + Ly) =";
        atail0 = new string[] { "Lx", "Ly" };
        aval0 = new float[] { tw, wlen };
        format0 = new int[] { 2, 2 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 2);
        com.FormStr0(ref n3, str3, " I@p@ = ", " (8 L@x@^3^ + 6 L@x@ .L@y@^2^ + L@y@^3^)/12 - L@x@^4^ / (2 L@x@ + L@y@) = ", strformu0, com.Format0 (Ip0, 2), " in.^3^");

        // Uses the vertical distance Ly/2 to the far corner, so the value stored in Ry is the
        // horizontal component and is printed as R@x@.
        Ry = Tw * (wlen / 2f) / Ip0;                // kips/in.
        formu0 = " Tw x (Ly / 2) / Ip0 =";
        atail0 = new string[] { "Tw", "Ly", "Ip0" };
        aval0 = new float[] { Tw, wlen, Ip0 };
        format0 = new int[] { 2, 2, 2 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 3);
        com.FormStr0(ref n3, str3, " R@x@ = ", " T@w@ .(L@y@/2) / I@p@ = ", strformu0, com.Format0 (Ry, 2), " kips/in.");

        // Uses the horizontal distance from the centroid to the tip of a return, so this is the
        // vertical torsional component, printed as R@y@ and added to Rv below because both act in
        // the same direction.
        Rx = Tw * (tw - x) / Ip0;                // kips/in.
        formu0 = " Tw x (Lx - x0) / Ip0 =";
        atail0 = new string[] { "Tw", "Lx", "Ip0", "x0" };
        aval0 = new float[] { Tw, tw, Ip0, x };
        format0 = new int[] { 2, 2, 2, 2 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 4);
        com.FormStr0(ref n3, str3, " R@y@ = ", " T@w@ .(L@x@ - x@0@) / I@p@ = ", strformu0, com.Format0 (Rx, 2), " kips/in.");

        // Res holds the sum of squares and R0 its square root, the in-plane resultant per inch at
        // the critical corner.
        Res = Pow0(Ry, 2f) + Pow0(Rx + Rv, 2f);
        float R0 = Pow0(Res, 0.5f);
        com.FormStr0(ref n3, str3, "   * Resultant Force for Welding *", "");
        formu0 = " [Rx^2^ + (Rfy + Rv)^2^]^0.5^ =";
        atail0 = new string[] { "Rx", "Rfy", "Rv" };
        aval0 = new float[] { Ry, Rx, Rv };
        format0 = new int[] { 2, 2, 2 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 3);
        com.FormStr0(ref n3, str3, " R@0@ = ", " [R@x@^2^ + (R@y@ + R@v@)^2^]^0.5^ = ", strformu0, com.Format0 (R0, 2), " kips/in.");

        //  Tensile   T b/w plate elm and connecting elm.
        float T = Mathf.Abs(Pu) / (2 * tw + wlen) / ns;        //  Pu
        formu0 = " !Pu! / [ns x (2 x Lx + Ly)] =";
        atail0 = new string[] { "Pu", "Lx", "Ly", "ns" };
        aval0 = new float[] { Pu, tw, wlen, ns };
        format0 = new int[] { 1, 2, 2, 0 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 4);
        if (optLRFD) com.FormStr0(ref n3, str3, " T@0@ = ", " |P@u@| / [n@s@. (2 L@x@ + L@y@)] = ", strformu0, com.Format0 (T, 2), " kips/in.");
        else com.FormStr0(ref n3, str3, " T@0@ = ", " |P@a@| / [n@s@. (2 L@x@ + L@y@)] = ", strformu0, com.Format0 (T, 2), " kips/in.");

        //  compression due to axial
        float Tc;
        // With no axial load Tc stays 0 radians, so the sin term in Vc2 vanishes and no
        // directional increase is taken. The 90 in ang is only used in the printed rows.
        if (Mathf.Abs(Pu) <= View.zero0)
        {
            Tc = 0f;
            ang = 90f;
            com.FormStr0(ref n3, str3, " !a! = ", " tan^-1^(T@0@ / R@0@) = ", com.Format0 (ang, 1), "", "");
        }
        else
        {
            // Tc is in radians and feeds Mathf.Sin directly; a converts it to degrees for display.
            // T = R0 gives Tc = 0.785 and about 45.0 degrees.
            Tc = Mathf.Atan(T / R0);
            a = Tc * 180.0f / 3.14f;
            ang = a;          // Degrees
            formu0 = " tan^-1^(T0 / R0) =";
            atail0 = new string[] { "T0", "R0" };
            aval0 = new float[] { T, R0 };
            format0 = new int[] { 1, 1 };
            strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 2);
            com.FormStr0(ref n3, str3, " !a! = ", " tan^-1^(T@0@ / R@0@) = ", strformu0, com.Format0 (ang, 1), "", "");
        }

        com.FormStr0(ref n3, str3, "-", "");
        com.FormStr0(ref n3, str3, " * Welding Capacity* ", "");
        if (optLRFD)
        {
            // LRFD applies the 0.75 resistance factor to both base-metal and weld-metal capacity.
            Vc1 = 0.75f * 0.6F * tp * Fup;          // 0.75 for weld
            formu0 = " 0.75 x 0.6 x tp x Fup =";
            atail0 = new string[] { "tp", "Fup" };
            aval0 = new float[] { tp, Fup };
            format0 = new int[] { 2, 1 };
            strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 2);
            com.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:  V@c1@ = ", " !f! (0.6) t@p@. F@up@  = ", strformu0, com.Format0 (Vc1, 2), " kips/in., *J4-4*");
            // Weld capacity per inch uses the throat 0.707 w0 and the factor 1 + 0.5 sin^1.5,
            // which grows with the load angle up to 1.5.
            Vc2 = 0.75f * 0.6f * 0.707f * w0 * 1 * Fexx * (1 + 0.5F * Pow0(Mathf.Sin(Tc), 1.5f));
            formu0 = "0.75 x 0.6 x 0.707 x w0 x 1 x Fexx [1 + 0.5 x (sin(ang))^1.5^] =";
            atail0 = new string[] { "w0", "ang", "Fexx" };
            aval0 = new float[] { w0, ang, Fexx };
            format0 = new int[] { 3, 1, 0 };
            strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 3);
            com.FormStr0(ref n3, str3, " Weld metal:  V@c2@ = ", " !f! (0.6) (0.707) w@0@ (1 inch). F@exx@ [1 + 0.5(sin(!a!))^1.5^]  = ", strformu0, com.Format0 (Vc2, 1), " kips, *J2-4,5* ");
        }
        else
        {
            // The ASD branch divides both capacities by 2 in place of the LRFD factor.
            Vc1 = 0.6f * tp * Fup / 2;          // /2 for one sides
            formu0 = " 0.6 x tp x Fup / 2.0 =";
            atail0 = new string[] { "tp", "Fup" };
            aval0 = new float[] { tp, Fup };
            format0 = new int[] { 2, 1 };
            strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 2);
            com.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:  V@c1@ = ", " (0.6) t@p@. F@up@ / &Omega;  = ", strformu0, com.Format0 (Vc1, 2), " kips/in., *J4-4*");
            Vc2 = 0.6f * 0.707f * w0 * 1 * Fexx * (1 + 0.5f * Pow0(Mathf.Sin(Tc), 1.5f)) / 2;         // one sides
            formu0 = " 0.6 x 0.707 x w0 x 1 x Fexx [1 + 0.5 x (sin(ang))^1.5^] / 2.0 =";
            atail0 = new string[] { "w0", "ang", "Fexx" };
            aval0 = new float[] { w0, ang, Fexx };
            format0 = new int[] { 3, 1, 0 };
            strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 3);
            com.FormStr0(ref n3, str3, " Weld metal:  V@c2@ = ", " 0.6 (0.707) w@0@ (1 inch). F@exx@ [1 + 0.5(sin(!a!))^1.5^] / &Omega; = ", strformu0, com.Format0 (Vc2, 1), " kips, *J2-4,5* ");
        }
        // The lower of the base-metal and weld-metal capacities governs.
        Vc = Vc1;
        if (Vc2 < Vc) Vc = Vc2;
        formu0 = " Min. [ Vc1,  Vc2 ] = ";
        atail0 = new string[] { "Vc1", "Vc2" };
        aval0 = new float[] { Vc1, Vc2 };
        format0 = new int[] { 2, 2 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 2);
        com.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", strformu0, com.Format0 (Vc, 2), " kips/in.");
        // The ratio of total force per inch to capacity; values above 1 mean the weld is
        // overstressed. T = 1, R0 = 2.4 gives 2.6, and with Vc = 3 the ratio is 0.87.
        a = Pow0(Pow0(T, 2f) + Pow0(R0, 2f), 0.5f) / Vc; 

        formu0 = "[T0^2^ + R0^2^]^0.5^ / Vc =";
        atail0 = new string[] { "R0", "Vc", "T0" };
        aval0 = new float[] { R0, Vc, T };
        format0 = new int[] { 2, 2, 2 };
        strformu0 = com.StrFormu(formu0, atail0, aval0, format0, 3);
        com.FormStr0(ref n3, str3, " [T@0@^2^ + R@0@^2^]^0.5^ / V@c@ = ", strformu0, com.Format0 (a, 2));
        // Res1 is only raised, never lowered, so across several checks it ends up holding the
        // worst ratio.
        if (a > Res1) Res1 = a;

        com = null;
    }

    /// <summary>
    /// Scans the first NCAngles entries and returns true on the first angle whose beam is mid1 and
    /// whose column is mid2; the order of the two ids matters. It returns false when NCAngles is 0
    /// or nothing matches, and needs both lists to hold at least NCAngles entries.
    /// </summary>
    private bool CheckExisitingCAngle(int mid1, int mid2)
    {
        if (NCAngles > 0)
        {
            for (int i = 0; i < NCAngles; i++)
            {
                if (mid1 == CABeam[i] && mid2 == CAColumn[i])
                {
                    return true;
                }
            }
        }
        return false;
    }
}
