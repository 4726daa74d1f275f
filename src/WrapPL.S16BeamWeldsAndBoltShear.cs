/*
 * Checks the welds and bolts of a two-beam connection against a factored load and writes a
 * step-by-step calculation report. Each public method takes the part of Pf its beam carries
 * (cos(a) for Beam-1, sin(a) for Beam-2) and computes the demand and several resistances. It keeps
 * the smallest resistance and prints demand divided by resistance. Every report line is passed to
 * Commons.FormStr0 together with the class fields n3 (by reference) and str3, so the order of the
 * calls sets the order of the lines. Each method then raises the shared field Res0 to its ratio
 * when the ratio is larger, so over a series of checks Res0 keeps the largest ratio.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WrapPL : MonoBehaviour
{
    /// <summary>
    /// Checks the Beam-2 weld as a line load in N/mm: the sin(a) part of Pf spread over the weld
    /// length LDw2, against the smallest of fusion-face, weld-metal and base-metal shear rupture
    /// resistances.
    /// </summary>
    public void WeldBeam2(float Pf, float a, float Dw2, float LDw2, float Xu, float tp, float Fyp, float Fup)
    {
        float f3, f4, f5, f6, f7, f8, f9;
        string[] s1; float[] f1; int[] n1; string s2, s3;

        // The Commons helper is looked up by object name on every call rather than cached, so an
        // object named "Main Camera" carrying Commons must exist whenever this runs.
        Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();

        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  # Welding Strength for Beam -2:#");


        // Degrees are turned into radians with 3.14 rather than Math.PI. For example, Pf = 100 and
        // a = 30 give sin(0.5233), about 0.4998, so f4 is about 49.98 kN.
        f4 = Mathf.Abs(Pf) * Mathf.Sin(a * 3.14f / 180.0f);
        s2 = " |Pf| x sin(a) =";
        s1 = new string[2] { "a", "Pf" };
        f1 = new float[2] { a, Pf };
        n1 = new int[2];
        // The last argument to StrFormu is the shared length of the name, value and int arrays (2
        // here), so the count must change with the arrays whenever a term is added.
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " Loading on welding: P@f2@= ", " P@f@ . sin(!a!) = ", s3, commons.Format0(f4, 0), " kN");

        // Multiplying by 1000 turns kN into N, so the demand is in N per mm of weld: 49.98 kN over
        // LDw2 = 200 mm gives 249.9 N/mm. LDw2 = 0 gives float infinity, not an exception.
        f9 = Mathf.Abs(f4) * 1000.0f / LDw2;
        s2 = " |Pf2| x 1000 / LDw2 =";
        s1 = new string[2] { "LDw2", "Pf2" };
        f1 = new float[2] { LDw2, f4 };
        n1 = new int[2] { 0, 1 };
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f2@ / L@Dw2@ = ", s3, commons.Format0(f9, 1), " N/mm");

        // 0.8978 is the product 2 x 0.67 x 0.67 shown in the printed formula. Dw2 = 6 and Fup =
        // 450 give 0.8978 x 6 x 450, about 2424 N/mm.
        f5 = 0.8978f * Dw2 * Fup;
        s2 = " 2 x 0.67 x 0.67 x Dw2 x Fup =";
        s1 = new string[2] { "Dw2", "Fup" };
        f1 = new float[2] { Dw2, Fup };
        n1 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 2 (0.67) !f!@w@. Dw@2@. F@up@ = ", s3, commons.Format0(f5, 1), " N/mm, *Cl. 13.13.2.2* ");

        // 0.63474464 is 0.8978 x 0.707, the fusion-face factor applied to the 0.707 Dw2 throat.
        // Dw2 = 6 and Xu = 490 give about 1866 N/mm.
        f6 = 0.63474464f * Dw2 * Xu;
        s2 = " 2 x 0.67 x 0.67 x (0.707 x Dw2) x Xu =";
        s1 = new string[2] { "Dw2", "Xu" };
        f1 = new float[2] { Dw2, Xu };
        n1 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 2 (0.67) !f!@w@ .(0.707 D@w2@).X@u@ = ", s3, commons.Format0(f6, 1), " N/mm, *Cl. 13.13.2.2* ");

        // Uses the mean of Fyp and Fup. tp = 10, Fyp = 350 and Fup = 450 give 0.45 x 10 x 400 =
        // 1800 N/mm.
        f7 = 0.75f * 0.6f * tp * (Fyp + Fup) / 2.0f;
        s2 = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 =";
        s1 = new string[3] { "tp", "Fup", "Fyp" };
        f1 = new float[3] { tp, Fup, Fyp };
        n1 = new int[3];
        s3 = commons.StrFormu(s2, s1, f1, n1, 3);
        commons.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ", s3, commons.Format0(f7, 1), " N/mm, *Cl. 13.11* ");

        // Keeps the smallest of the three resistances. With the numbers above, 1800 (base metal)
        // governs over 1866 and 2424.
        f8 = f5;
        if (f6 < f8) { f8 = f6; }
        if (f7 < f8) { f8 = f7; }

        s2 = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        s1 = new string[3] { "Vr1", "Vr2", "Vr3" };
        f1 = new float[3] { f5, f6, f7 };
        n1 = new int[3] { 1, 1, 1 };
        s3 = commons.StrFormu(s2, s1, f1, n1, 3);
        commons.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", s3, commons.Format0(f8, 2), " N/mm");


        // Demand over resistance, where a value above 1 means the demand exceeds the resistance.
        // The example gives 249.9 / 1800, about 0.14.
        f3 = f9 / f8;
        s2 = " Vf / Vr =";
        s1 = new string[2] { "Vf", "Vr" };
        f1 = new float[2] { f9, f8 };
        n1 = new int[2] { 1, 1 };
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", s3, commons.Format0(f3, 2));

        // A NaN ratio (for example 0/0) fails this comparison, so it never changes Res0, while an
        // infinite ratio does.
        if (f3 > Res0) { Res0 = f3; }
        commons = null;

        s1 = null; f1 = null; n1 = null;
    }

    /// <summary>
    /// Checks the Beam-1 weld group as a C-shaped group loaded eccentrically by the cos(a) part of
    /// Pf. Depending on the group's proportions it uses either a lookup factor or an elastic
    /// resultant-force calculation. The int array is called n4 here because n1 is the bolt-count
    /// parameter.
    /// </summary>
    public void WeldBeam1(float Pf, float a, float e4, float wa, float wv, float e1, float p1, int n1, float Fup, float w0, float Xu)
    {
        float f3, f4, f5, f6, f7, f8, f9;
        string[] s1; float[] f1; int[] n4; string s2, s3;

        Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  # Welding Strength for Beam -1:#");

        // f5 (Pf0) is the load carried by the whole group in kN, and it is used by both branches
        // below.
        f5 = Mathf.Abs(Pf) * Mathf.Cos(a * 3.14f / 180.0f);
        s2 = " |Pf| x cos(a) =";
        s1 = new string[2] { "a", "Pf" };
        f1 = new float[2] { a, Pf };
        n4 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n4, 2);
        commons.FormStr0(ref n3, str3, " Loading on welding: P@f0@= ", " P@f@ . cos(!a!) = ", s3, commons.Format0(f5, 0), " kN");


        // Lx = wa - e4 is the length of each horizontal leg, Ly = 2 e1 + (n1 - 1) p1 is the
        // vertical length over the bolt rows, and Lp = wa. For example, wa = 150, e4 = 0, n1 = 1
        // and e1 = 30 give Lx = 150 and Ly = 60.
        f4 = wa - e4;
        f6 = 2 * e1 + (n1 - 1) * p1;
        f7 = wa;

        s2 = " wa - e4 =";
        s1 = new string[2] { "wa", "e4" };
        f1 = new float[2] { wa, e4 };
        n4 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n4, 2);
        commons.FormStr0(ref n3, str3, " L@x@= ", " w@a@ - e@4@ = ", s3, commons.Format0(f4, 0), " mm");

        s2 = " 2 x e1 + (n1 - 1) x p1 =";
        s1 = new string[3] { "n1", "e1", "p1" };
        f1 = new float[3] { n1, e1, p1 };
        n4 = new int[3];
        s3 = commons.StrFormu(s2, s1, f1, n4, 3);
        commons.FormStr0(ref n3, str3, " L@y@= ", " 2 e@1@ + (n@1@ - 1) . p@1@ = ", s3, commons.Format0(f6, 0), " mm");

        commons.FormStr0(ref n3, str3, " L@p@= ", " w@a@ = ", commons.Format0(f7, 0), " mm");

        // x0 = Lx^2 / (2 Lx + Ly) is the centroid distance used, and xe = Lp - x0 is the load
        // eccentricity. With Lx = 150 and Ly = 60: sx = 2.5, x0 = 22500 / 360 = 62.5 and xe =
        // 87.5.
        float sx = f4 / f6;
        float x0 = f4 * f4 / (2 * f4 + f6);
        float xe = f7 - x0;

        // The elastic method runs when Lx/Ly is outside 0 to 2 or xe/Ly is outside 0.2 to 3;
        // otherwise the table factor is used. In the example sx = 2.5 is above 2, so the elastic
        // branch runs. wa = 100, e4 = 30, n1 = 3, e1 = 35 and p1 = 75 give Lx = 70 and Ly = 220,
        // with sx about 0.32 and xe/Ly about 0.39, so they take the table branch.
        if (sx < 0 || sx > 2 || (xe / f6) < 0.2f || (xe / f6) > 3.0f)
        {
            s2 = " Lx x Lx / (2 x Lx + Ly) =";
            s1 = new string[2] { "Lx", "Ly" };
            f1 = new float[2] { f4, f6 };
            n4 = new int[2];
            s3 = commons.StrFormu(s2, s1, f1, n4, 2);
            commons.FormStr0(ref n3, str3, " x@0@ = ", " L@x@ . L@x@ / (2 L@x@ + L@y@) = ", s3, commons.Format0(x0, 0), " mm");

            s2 = " Lp - x0 =";
            s1 = new string[2] { "Lp", "x0" };
            f1 = new float[2] { f7, x0 };
            n4 = new int[2];
            s3 = commons.StrFormu(s2, s1, f1, n4, 2);
            commons.FormStr0(ref n3, str3, " x@e@ = ", " L@p@ - x@0@ = ", s3, commons.Format0(xe, 0), " mm");

            // The direct load is shared equally over the total weld length 2 Lx + Ly. Pf0 = 100 kN
            // (a = 0) gives 100 / 360, about 0.278 kN/mm.
            float rfv = f5 / (2 * f4 + f6);
            s2 = " Pf0 / (2 x Lx + Ly) =";
            s1 = new string[3] { "Pf0", "Lx", "Ly" };
            f1 = new float[3] { f5, f4, f6 };
            n4 = new int[3] { 1, 0, 0 };
            s3 = commons.StrFormu(s2, s1, f1, n4, 3);
            commons.FormStr0(ref n3, str3, " R@fv@ = ", " P@f0@ / (2 L@x@ + L@y@) = ", s3, commons.Format0(rfv, 2), " kN/mm");


            // Torsion about the centroid is Pf0 times xe: 100 x 87.5 = 8750 kN.mm.
            float tw = f5 * xe;
            s2 = " Pf0 x Xe =";
            s1 = new string[2] { "Pf0", "Xe" };
            f1 = new float[2] { f5, xe };
            n4 = new int[2] { 1, 0 };
            s3 = commons.StrFormu(s2, s1, f1, n4, 2);
            commons.FormStr0(ref n3, str3, " Torsion: T@w@ = ", " P@f0@ . x@e@ = ", s3, commons.Format0(tw, 1), " kN.mm");

            // Polar term of the group. With Lx = 150 and Ly = 60: (27,000,000 + 3,240,000 +
            // 216,000) / 12 = 2,538,000, minus 506,250,000 / 360 = 1,406,250, gives 1,131,750.
            float ip0 = (8 * Pow0(f4, 3.0f) + 6 * f4 * f6 * f6 + Pow0(f6, 3.0f)) / 12.0f - Pow0(f4, 4.0f) / (2 * f4 + f6);
            s2 = " (8 x Lx^3^ + 6 x Lx x Ly^2^ + Ly^3^) / 12 - Lx^4^ / (2 x Lx + Ly) =";
            s1 = new string[2] { "Lx", "Ly" };
            f1 = new float[2] { f4, f6 };
            n4 = new int[2];
            s3 = commons.StrFormu(s2, s1, f1, n4, 2);
            commons.FormStr0(ref n3, str3, " I@p@ = ", " (8 L@x@^3^ + 6 L@x@ .L@y@^2^ + L@y@^3^)/12 - L@x@^4^ / (2 L@x@ + L@y@) = ", s3, commons.Format0(ip0, 1), " mm^3^");

            // The horizontal torsional component at the far vertical end uses lever arm Ly/2: 8750
            // x 30 / 1,131,750 is about 0.232 kN/mm.
            float rfx = tw * (f6 / 2) / ip0;
            s2 = " Tw x (Ly / 2) / Ip0 =";
            s1 = new string[3] { "Tw", "Ly", "Ip0" };
            f1 = new float[3] { tw, f6, ip0 };
            n4 = new int[3] { 1, 0, 1 };
            s3 = commons.StrFormu(s2, s1, f1, n4, 3);
            commons.FormStr0(ref n3, str3, " R@fx@ = ", " T@w@ .(L@y@/2) / I@p@ = ", s3, commons.Format0(rfx, 2), " kN/mm");

            // The vertical torsional component uses lever arm Lx - x0: 8750 x 87.5 / 1,131,750 is
            // about 0.677 kN/mm.
            float rfy = tw * (f4 - x0) / ip0;
            s2 = " Tw x (Lx - x0) / Ip0 =";
            s1 = new string[4] { "Tw", "Lx", "Ip0", "x0" };
            f1 = new float[4] { tw, f4, ip0, x0 };
            n4 = new int[4] { 1, 0, 1, 0 };
            s3 = commons.StrFormu(s2, s1, f1, n4, 4);
            commons.FormStr0(ref n3, str3, " R@fy@ = ", " T@w@ .(L@x@ - x@0@) / I@p@ = ", s3, commons.Format0(rfy, 2), " kN/mm");

            commons.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
            // Rfv is added to Rfy because both act vertically, and Pow0 with exponent 0.5 takes
            // the square root. The example gives sqrt(0.232^2 + 0.954^2), about 0.982 kN/mm.
            float rf = Pow0(Pow0(rfx, 2.0f) + Pow0(rfy + rfv, 2.0f), 0.5f);

            s2 = " [Rfx^2^ + (Rfy + Rfv)^2^]^0.5^ =";
            s1 = new string[3] { "Rfx", "Rfy", "Rfv" };
            f1 = new float[3] { rfx, rfy, rfv };
            n4 = new int[3] { 2, 2, 2 };
            s3 = commons.StrFormu(s2, s1, f1, n4, 3);
            commons.FormStr0(ref n3, str3, " R@f@ = ", " [R@fx@^2^ + (R@fy@ + R@fv@)^2^]^0.5^ = ", s3, commons.Format0(rf, 2), " kN/mm");


            commons.FormStr0(ref n3, str3, "-");
            commons.FormStr0(ref n3, str3, " * Welding Capacity* ");
            // f3 is reused here for the weld-metal resistance. The division by 1000 gives kN/mm:
            // w0 = 6 and Xu = 490 give about 0.933.
            f3 = 0.67f * 0.707f * 0.67f * w0 * Xu / 1000;
            s2 = " 0.67 x 0.67 x (0.707 x w0) x Xu / 1,000 = ";
            s1 = new string[2] { "w0", "Xu" };
            f1 = new float[2] { w0, Xu };
            n4 = new int[2];
            s3 = commons.StrFormu(s2, s1, f1, n4, 2);
            commons.FormStr0(ref n3, str3, " Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@0@). X@u@ = ", s3, commons.Format0(f3, 2), " kN/mm, *Cl. 13.13.2.2*");

            // f4 stops holding Lx at this point and now holds the fusion-face resistance. Every
            // quantity based on Lx has already been computed, so any new use of Lx must come
            // before this line. Fup = 450 gives about 1.212 kN/mm.
            f4 = 0.67f * 0.67f * w0 * Fup / 1000;
            s2 = " 0.67 x 0.67 x w0 x Fup / 1,000 = ";
            s1 = new string[2] { "Fup", "w0" };
            f1 = new float[2] { Fup, w0 };
            n4 = new int[2];
            s3 = commons.StrFormu(s2, s1, f1, n4, 2);
            commons.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = ", " 0.67 !f!@w@. w@0@. F@up@ = ", s3, commons.Format0(f4, 2), " kN/mm, *Cl. 13.13.2.2*");


            // Only two resistances are compared in this branch. With the example numbers, 0.933
            // governs.
            f8 = f3;
            if (f4 < f8) { f8 = f4; }
            s2 = " Min. [ Vr1,  Vr2 ] = ";
            s1 = new string[2] { "Vr1", "Vr2" };
            f1 = new float[2] { f3, f4 };
            n4 = new int[2] { 2, 2 };
            s3 = commons.StrFormu(s2, s1, f1, n4, 2);
            commons.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@ ] = ", s3, commons.Format0(f8, 2), " kN/mm");

            // f3 is overwritten again, now with the ratio: 0.982 / 0.933 is about 1.05, so the
            // demand exceeds the resistance.
            f3 = rf / f8;
            s2 = "Rf / Vr =";
            s1 = new string[2] { "Rf", "Vr" };
            f1 = new float[2] { rf, f8 };
            n4 = new int[2] { 2, 2 };
            s3 = commons.StrFormu(s2, s1, f1, n4, 2);
            commons.FormStr0(ref n3, str3, " R@f@ / V@r@ = ", s3, commons.Format0(f3, 2));

        }
        else
        {
            // The ClipAngle component is fetched from the same named object and given Lp, Lx and
            // Ly in that order. The returned factor c0 is used directly as the group capacity per
            // unit of w0 and Ly.
            f9 = GameObject.Find("Main Camera").GetComponent<ClipAngle>().Table328(f7, f4, f6);
            // Here Vr is a total group capacity in kN, not a value per mm, so the ratio below
            // compares Pf0 in kN directly.
            f8 = f9 * w0 * f6;

            commons.FormStr0(ref n3, str3, "  welding group factor: c@0@ = ", commons.Format0(f9, 2), " , from CISC Handbook Table 3-28");

            s2 = " c0 x w0 x Ly =";
            s1 = new string[3] { "c0", "w0", "Ly" };
            f1 = new float[3] { f9, w0, f6 };
            n4 = new int[3] { 2, 0, 0 };
            s3 = commons.StrFormu(s2, s1, f1, n4, 3);
            commons.FormStr0(ref n3, str3, " Welding group capacity: V@r@= ", " c@0@ . w@0@ . L@y@ = ", s3, commons.Format0(f8, 0), " kN");

            // Dividing the whole-group load by the whole-group capacity gives a ratio on the same
            // basis as Rf / Vr in the other branch.
            f3 = f5 / f8;
            s2 = " Pf0 / Vr =";
            s1 = new string[2] { "Pf0", "Vr" };
            f1 = new float[2] { f5, f8 };
            n4 = new int[2] { 1, 1 };
            s3 = commons.StrFormu(s2, s1, f1, n4, 2);
            commons.FormStr0(ref n3, str3, " P@f0@ / V@r@ = ", s3, commons.Format0(f3, 2));
        }

        // f3 is set on both branches before this point, so Res0 receives whichever ratio the
        // chosen method produced.
        if (f3 > Res0) { Res0 = f3; }
        s1 = null; f1 = null; n4 = null;
        commons = null;
    }

    /// <summary>
    /// Checks the Beam-1 weld the same way WeldBeam2 checks Beam-2, but with the cos(a) part of Pf
    /// and the Dw1 size and LDw1 length.
    /// </summary>
    public void WeldBeam1(float Pf, float a, float Dw1, float LDw1, float Xu, float tp, float Fyp, float Fup)
    {
        float f3, f4, f5, f6, f7, f8, f9;
        string[] s1; float[] f1; int[] n1; string s2, s3;

        Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  # Welding Strength for Beam -1:#");


        // The cos component gives the full Pf when a = 0, while the Beam-2 checks get zero at that
        // angle.
        f4 = Mathf.Abs(Pf) * Mathf.Cos(a * 3.14f / 180.0f);
        s2 = " |Pf| x cos(a) =";
        s1 = new string[2] { "a", "Pf" };
        f1 = new float[2] { a, Pf };
        n1 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " Loading on welding: P@f1@= ", " P@f@ . cos(!a!) = ", s3, commons.Format0(f4, 0), " kN");

        // As in WeldBeam2, the 1000 factor gives N/mm, and the result depends on LDw1 being the
        // weld length in mm.
        f9 = Mathf.Abs(f4) * 1000.0f / LDw1;
        s2 = " |Pf1| x 1000 / LDw1 =";
        s1 = new string[2] { "LDw1", "Pf1" };
        f1 = new float[2] { LDw1, f4 };
        n1 = new int[2] { 0, 1 };
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f1@ / L@Dw1@ = ", s3, commons.Format0(f9, 1), " N/mm");

        // Same 2 x 0.67 x 0.67 product as WeldBeam2, here applied to Dw1.
        f5 = 0.8978f * Dw1 * Fup;
        s2 = " 2 x 0.67 x 0.67 x Dw1 x Fup =";
        s1 = new string[2] { "Dw1", "Fup" };
        f1 = new float[2] { Dw1, Fup };
        n1 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 2 (0.67) !f!@w@. Dw@1@. F@up@ = ", s3, commons.Format0(f5, 1), " N/mm, *Cl. 13.13.2.2* ");

        // Same factor as in WeldBeam2, including the 0.707 throat term, applied to Dw1.
        f6 = 0.63474464f * Dw1 * Xu;
        s2 = " 2 x 0.67 x 0.67 x (0.707 x Dw1) x Xu =";
        s1 = new string[2] { "Dw1", "Xu" };
        f1 = new float[2] { Dw1, Xu };
        n1 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 2 (0.67) !f!@w@ .(0.707 D@w1@).X@u@ = ", s3, commons.Format0(f6, 1), " N/mm, *Cl. 13.13.2.2* ");

        f7 = 0.75f * 0.6f * tp * (Fyp + Fup) / 2.0f;
        s2 = " 0.75 x 0.6 x tp x (Fyp + Fup) / 2 =";
        s1 = new string[3] { "tp", "Fup", "Fyp" };
        f1 = new float[3] { tp, Fup, Fyp };
        n1 = new int[3];
        s3 = commons.StrFormu(s2, s1, f1, n1, 3);
        commons.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ 2 = ", s3, commons.Format0(f7, 1), " N/mm, *Cl. 13.11* ");

        // The smallest of the three resistances governs, in the same order and with the same units
        // as WeldBeam2.
        f8 = f5;
        if (f6 < f8) { f8 = f6; }
        if (f7 < f8) { f8 = f7; }

        s2 = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        s1 = new string[3] { "Vr1", "Vr2", "Vr3" };
        f1 = new float[3] { f5, f6, f7 };
        n1 = new int[3] { 1, 1, 1 };
        s3 = commons.StrFormu(s2, s1, f1, n1, 3);
        commons.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", s3, commons.Format0(f8, 2), " N/mm");


        f3 = f9 / f8;
        s2 = " Vf / Vr =";
        s1 = new string[2] { "Vf", "Vr" };
        f1 = new float[2] { f9, f8 };
        n1 = new int[2] { 1, 1 };
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", s3, commons.Format0(f3, 2));

        if (f3 > Res0) { Res0 = f3; }
        commons = null;

        s1 = null; f1 = null; n1 = null;
    }


    /// <summary>
    /// Checks one bolt on Beam-2 along the X axis: the sin(a) part of Pf shared equally over n2
    /// bolts, against the smallest of bolt shear, angle bearing, beam bearing and angle tear-out,
    /// all in kN.
    /// </summary>
    public void BoltBeam2(float Pf, int n2, float d0, float Fub, float a, float Fyp, float Fup, float Fu, float ta, float wh, float e2)
    {
        float f3, f4, f5, f6, f7, f8, f9;
        string[] s1; float[] f1; int[] n1; string s2, s3;
        Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  # Bolt Shear for Beam-2 (X axis):#");

        // n2 is an int, so n2 = 0 gives a float infinity or NaN rather than an exception. Pf =
        // 100, a = 30 and n2 = 4 give about 12.5 kN per bolt.
        f9 = Mathf.Abs(Pf) * Mathf.Sin(a * 3.14f / 180.0f) / n2;
        s2 = " |Pf| x sin(a) / n2 = ";
        s1 = new string[3] { "Pf", "n2", "a" };
        f1 = new float[3] { Pf, n2, a };
        n1 = new int[3] { 1, 0, 0 };
        s3 = commons.StrFormu(s2, s1, f1, n1, 3);
        commons.FormStr0(ref n3, str3, " P@fb@ = ", " P@f@ . sin(!a!) / n@2@ = ", s3, commons.Format0(f9, 0), " kN");
        commons.FormStr0(ref n3, str3, "-");



        commons.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
        // 4000 combines the /4 of the circle area with the /1000 from N to kN. d0 = 20 and Fub =
        // 825 give 0.336 x 825 x 314.16 / 1000, about 87.1 kN.
        f4 = 0.6f * 0.8f * 1 * 0.7f * Fub * 3.141592654f * d0 * d0 / 4000;
        s2 = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
        s1 = new string[2] { "Fub", "d0" };
        f1 = new float[2] { Fub, d0 };
        n1 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, "  Factored shear resistance per bolt:  V@rb1@ =", "  0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", s3, commons.Format0(f4, 0), " kN, *Cl. 13.12.1.2* ");
        commons.FormStr0(ref n3, str3, "-");



        commons.FormStr0(ref n3, str3, "  * connecting angle Bearing Resistance * ");
        // Bearing on the connecting angle: ta = 10, d0 = 20 and Fup = 450 give 3 x 0.8 x 10 x 20 x
        // 450 / 1000 = 216 kN.
        f5 = 3 * 0.8f * ta * d0 * Fup / 1000;
        s2 = " 3 x 0.8 x ta x d0 x Fup /1,000 = ";
        s1 = new string[3] { "d0", "Fup", "ta" };
        f1 = new float[3] { d0, Fup, ta };
        n1 = new int[3] { 1, 0, 1 };
        s3 = commons.StrFormu(s2, s1, f1, n1, 3);
        commons.FormStr0(ref n3, str3, " V@rb2@ = ", " 3!f!@br@ .t@a@. d@0@. F@up@  = ", s3, commons.Format0(f5, 0), " kN, *Cl. 13.12.1.2* ");
        commons.FormStr0(ref n3, str3, "-");



        commons.FormStr0(ref n3, str3, "  * Beam Web Bearing Resistance * ");
        // Same bearing formula, but with wh in place of ta and Fu in place of Fup.
        f6 = 3 * 0.8f * wh * d0 * Fu / 1000;
        s2 = " 3 x 0.8 x wh x d0 x Fu /1,000 = ";
        s1 = new string[3] { "wh", "d0", "Fu" };
        f1 = new float[3] { wh, d0, Fu };
        n1 = new int[3] { 1, 1, 0 };
        s3 = commons.StrFormu(s2, s1, f1, n1, 3);
        commons.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@ .w@h@ .d@0@. F@u@  = ", s3, commons.Format0(f6, 0), " kN, *Cl. 13.12.1.2* ");
        commons.FormStr0(ref n3, str3, "-");



        commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connecting Angle * ");
        // 2000 combines averaging Fyp and Fup with the /1000 from N to kN. e2 = 35, ta = 10, Fyp =
        // 350 and Fup = 450 give 0.9 x 35 x 10 x 800 / 2000 = 126 kN.
        f7 = 2 * 0.6f * 0.75f * e2 * ta * (Fyp + Fup) / 2000;
        s2 = " 2 x 0.6 x 0.75 x e2 x ta x (Fyp + Fup) / 2,000 = ";
        s1 = new string[4] { "ta", "Fyp", "Fup", "e2" };
        f1 = new float[4] { ta, Fyp, Fup, e2 };
        n1 = new int[4] { 1, 0, 0, 1 };
        s3 = commons.StrFormu(s2, s1, f1, n1, 4);
        commons.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6). !f!@u@ . e@2@ .t@a@. (F@yp@ + F@up@)/2 = ", s3, commons.Format0(f7, 0), " kN, *Cl. 13.11* ");
        commons.FormStr0(ref n3, str3, "-");


        // Keeps the smallest of the four per-bolt resistances. With the numbers above, bolt shear
        // at about 87.1 kN governs unless web bearing is lower.
        f8 = f4;
        if (f5 < f8) { f8 = f5; }
        if (f6 < f8) { f8 = f6; }
        if (f7 < f8) { f8 = f7; }
        s2 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4] =";
        s1 = new string[4] { "Vrb1", "Vrb2", "Vrb3", "Vrb4" };
        f1 = new float[4] { f4, f5, f6, f7 };
        n1 = new int[4];
        s3 = commons.StrFormu(s2, s1, f1, n1, 4);
        commons.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@] = ", s3, commons.Format0(f8, 1), " kN");
        commons.FormStr0(ref n3, str3, "-");

        // Per-bolt demand over per-bolt resistance: 12.5 / 87.1 is about 0.14.
        f3 = f9 / f8;
        s2 = "  Pfb / Vrb =";
        s1 = new string[2] { "Pfb", "Vrb" };
        f1 = new float[2] { f9, f8 };
        n1 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n1, 2);
        commons.FormStr0(ref n3, str3, " P@fb@ / V@rb@ = ", s3, commons.Format0(f3, 2));
        if (f3 > Res0) { Res0 = f3; }

        s1 = null; f1 = null; n1 = null; commons = null;
    }

    /// <summary>
    /// The same per-bolt check for Beam-1, using the cos(a) part of Pf, n1 bolts, wv for web
    /// bearing and e1 for tear-out. The int array is called n2 because n1 is the bolt-count
    /// parameter.
    /// </summary>
    public void BoltBeam1(float Pf, int n1, float d0, float Fub, float a, float Fyp, float Fup, float Fu, float ta, float wv, float e1)
    {
        float f3, f4, f5, f6, f7, f8, f9;
        string[] s1; float[] f1; int[] n2; string s2, s3;

        Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  # Bolt Shear for Beam-1 :#");

        // a = 0 puts the whole of Pf on these bolts. A zero n1 gives infinity or NaN, as in
        // BoltBeam2.
        f9 = Mathf.Abs(Pf) * Mathf.Cos(a * 3.14f / 180.0f) / n1;
        s2 = " |Pf| x cos(a) / n1 = ";
        s1 = new string[3] { "Pf", "n1", "a" };
        f1 = new float[3] { Pf, n1, a };
        n2 = new int[3] { 1, 0, 0 };
        s3 = commons.StrFormu(s2, s1, f1, n2, 3);
        commons.FormStr0(ref n3, str3, " P@fb@ = ", " P@f@ . cos(!a!) / n@1@ = ", s3, commons.Format0(f9, 0), " kN");
        commons.FormStr0(ref n3, str3, "-");

        commons.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
        f4 = 0.6f * 0.8f * 1 * 0.7f * Fub * 3.141592654f * d0 * d0 / 4000;
        s2 = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
        s1 = new string[2] { "Fub", "d0" };
        f1 = new float[2] { Fub, d0 };
        n2 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n2, 2);
        commons.FormStr0(ref n3, str3, "  Factored shear resistance per bolt:  V@rb1@ =", "  0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", s3, commons.Format0(f4, 0), " kN, *Cl. 13.12.1.2* ");
        commons.FormStr0(ref n3, str3, "-");


        commons.FormStr0(ref n3, str3, "  * connecting angle Bearing Resistance * ");
        f5 = 3 * 0.8f * ta * d0 * Fup / 1000;
        s2 = " 3 x 0.8 x ta x d0 x Fup /1,000 = ";
        s1 = new string[3] { "d0", "Fup", "ta" };
        f1 = new float[3] { d0, Fup, ta };
        n2 = new int[3] { 1, 0, 1 };
        s3 = commons.StrFormu(s2, s1, f1, n2, 3);
        commons.FormStr0(ref n3, str3, " V@rb2@ = ", " 3!f!@br@ .t@a@. d@0@. F@up@  = ", s3, commons.Format0(f5, 0), " kN, *Cl. 13.12.1.2* ");
        commons.FormStr0(ref n3, str3, "-");


        commons.FormStr0(ref n3, str3, "  * Beam Web Bearing Resistance * ");
        // Web bearing uses wv here, where BoltBeam2 uses wh.
        f6 = 3 * 0.8f * wv * d0 * Fu / 1000;
        s2 = " 3 x 0.8 x wv x d0 x Fu /1,000 = ";
        s1 = new string[3] { "wv", "d0", "Fu" };
        f1 = new float[3] { wv, d0, Fu };
        n2 = new int[3] { 1, 1, 0 };
        s3 = commons.StrFormu(s2, s1, f1, n2, 3);
        commons.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@ .w@v@. d@0@. F@u@  = ", s3, commons.Format0(f6, 0), " kN, *Cl. 13.12.1.2* ");
        commons.FormStr0(ref n3, str3, "-");


        commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connecting Angle * ");
        // Tear-out uses e1 as the edge distance, where BoltBeam2 uses e2.
        f7 = 2 * 0.6f * 0.75f * e1 * ta * (Fyp + Fup) / 2000;
        s2 = " 2 x 0.6 x 0.75 x e1 x ta x (Fyp + Fup) / 2,000 = ";
        s1 = new string[4] { "ta", "Fyp", "Fup", "e1" };
        f1 = new float[4] { ta, Fyp, Fup, e1 };
        n2 = new int[4] { 1, 0, 0, 1 };
        s3 = commons.StrFormu(s2, s1, f1, n2, 4);
        commons.FormStr0(ref n3, str3, " V@rb4@ = ", " 2(0.6). !f!@u@ . e@1@ .t@a@. (F@yp@ + F@up@)/2 = ", s3, commons.Format0(f7, 0), " kN, *Cl. 13.11* ");


        commons.FormStr0(ref n3, str3, "-");

        // The minimum is taken over the same four resistances, in the same order as in BoltBeam2.
        f8 = f4;
        if (f5 < f8) { f8 = f5; }
        if (f6 < f8) { f8 = f6; }
        if (f7 < f8) { f8 = f7; }
        s2 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4] =";
        s1 = new string[4] { "Vrb1", "Vrb2", "Vrb3", "Vrb4" };
        f1 = new float[4] { f4, f5, f6, f7 };
        n2 = new int[4];
        s3 = commons.StrFormu(s2, s1, f1, n2, 4);
        commons.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@] = ", s3, commons.Format0(f8, 1), " kN");


        commons.FormStr0(ref n3, str3, "-");

        // The ratio is on a per-bolt basis, so it is directly comparable with the ratios from
        // BoltBeam2.
        f3 = f9 / f8;
        s2 = "  Pfb / Vrb =";
        s1 = new string[2] { "Pfb", "Vrb" };
        f1 = new float[2] { f9, f8 };
        n2 = new int[2];
        s3 = commons.StrFormu(s2, s1, f1, n2, 2);
        commons.FormStr0(ref n3, str3, " P@fb@ / V@rb@ = ", s3, commons.Format0(f3, 2));
        // Raises Res0 when this ratio is larger, as every check in this class does.
        if (f3 > Res0) { Res0 = f3; }

        s1 = null; f1 = null; n2 = null; commons = null;
    }
}
