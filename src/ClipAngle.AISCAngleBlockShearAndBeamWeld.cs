/*
 * Runs two capacity checks for a clip-angle connection and writes every step as a formula line to
 * a report: block shear of the bolted angle leg, and the weld between angle and beam treated as a
 * weld group under shear, torsion and axial load. Each check builds areas or weld forces per inch,
 * takes the smaller of two capacities (LRFD multiplies by 0.75, ASD divides by 2.0), and divides
 * the demand per angle by that capacity. Report lines go through a Commons component found on the
 * Main Camera object into the shared str3 text, with n3 passed by ref to FormStr0. These methods
 * only ever raise the shared Res1 field, so it keeps the largest unity ratio they produce.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class ClipAngle : MonoBehaviour {

    /// <summary>
    /// Block shear of one angle leg for the shear Vuy; i selects the tension edge distance, and
    /// when i is 1 a second block tensile rupture check under the axial load Pu follows. Lengths
    /// are in inches, stresses in ksi and forces in kips, matching the printed units, and ns is the
    /// count of angles sharing each load.
    /// </summary>
    private void BSAngle2(int ns, bool optLRFD, int i, float Lev, float tp, int n, float s, float d0, float Fyp, float Fup, float Vuy, float hb0, float g2, float hg0, float g1, float Pu)   // i=1: beam web, otherwise: column web
    {
        float a, b, c, d, e, f, g;
        // A GameObject named "Main Camera" carrying a Commons component must exist; otherwise
        // GameObject.Find returns null and the GetComponent call throws.
        Commons mm = GameObject.Find("Main Camera").GetComponent<Commons>();
        string[] sStr; float[] e0; int[] e1; string sFormu, strTemp;
        // Hole diameter is the bolt diameter plus 1/16 in.; a 0.75 in. bolt gives dh = 0.8125.
        float dh = d0 + 0.0625f;


        // The shear plane runs from the end edge through all n bolts, so its length is Lev +
        // (n-1)s; with Lev = 1.25, s = 3, n = 3 and tp = 0.375, Agv = 0.46875 + 2.25 = 2.71875
        // in.^2.
        a = Lev * tp + (n - 1) * s * tp;
        sFormu = "  Lev x tp + (n-1) x s x tp = "; sStr = new string[4] { "Lev", "tp", "n", "s" }; e0 = new float[4] { Lev, tp, n, s }; e1 = new int[4] { 2, 3, 0, 2 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
        mm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@p@ + (n-1) . s . t@p@ = ", strTemp, mm.Format0(a, 2), " in.^2^");

        // The plane crosses n-1 full holes plus half of the last one; continuing the example, Anv
        // = 2.71875 - 0.8125 x 2.5 x 0.375 = 1.957 in.^2.
        c = a - dh * ((float)n - 0.5f) * tp;
        sFormu = " Agv - dh x (n - 0.5) x tp ="; sStr = new string[4] { "Agv", "dh", "tp", "n" }; e0 = new float[4] { a, dh, tp, n }; e1 = new int[4] { 2, 3, 3, 0 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
        mm.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . (n - 0.5) . t@p@ = ", strTemp, mm.Format0(c, 2), " in.^2^");
        // The tension plane runs from the bolt line to the leg edge, beam side hb0 - g2 when i is
        // 1 and hg0 - g1 otherwise, and ends at a hole centre, so only half a hole is deducted.
        if (i == 1) {
            b = (hb0 - g2) * tp - dh * tp / 2.0f;
            sFormu = " (hb0 - g2) x tp - dh x tp / 2 ="; sStr = new string[4] { "hb0", "dh", "tp", "g2" }; e0 = new float[4] { hb0, dh, tp, g2 }; e1 = new int[4] { 2, 3, 3, 2 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
            mm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (h@b0@ - g@2@) . t@p@ - d@h@ . t@p@ / 2 = ", strTemp, mm.Format0(b, 2), " in.^2^");
        } else {
            b = (hg0 - g1) * tp - dh * tp / 2.0f;
            sFormu = " (hg0 - g1) x tp - dh x tp / 2 ="; sStr = new string[4] { "hg0", "dh", "tp", "g1" }; e0 = new float[4] { hg0, dh, tp, g1 }; e1 = new int[4] { 2, 3, 3, 2 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
            mm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (h@g0@ - g@1@) . t@p@ - d@h@ . t@p@ / 2 = ", strTemp, mm.Format0(b, 2), " in.^2^");
        }
        // Vc1 pairs net tension rupture with gross shear yielding (Fyp on Agv), while Vc2 pairs it
        // with net shear rupture (Fup on Anv). The tension term Ant x Fup carries no extra
        // reduction factor.
        if (optLRFD) {
            d = 0.75f * (b * Fup + 0.60f * a * Fyp);
            sFormu = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) ="; sStr = new string[4] { "Ant", "Fyp", "Agv", "Fup" }; e0 = new float[4] { b, Fyp, a, Fup }; e1 = new int[4] { 2, 0, 2, 0 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
            mm.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", strTemp, mm.Format0(d, 1), " kips, *J4-5*  ");

            e = 0.75f * (b * Fup + 0.60f * c * Fup);
            sFormu = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) ="; sStr = new string[3] { "Ant", "Fup", "Anv" }; e0 = new float[3] { b, Fup, c }; e1 = new int[3] { 2, 0, 2 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 3);
            mm.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", strTemp, mm.Format0(e, 1), " kips, *J4-5* ");
        } else {
            d = (b * Fup + 0.60f * a * Fyp) / 2.0f;
            sFormu = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 ="; sStr = new string[4] { "Ant", "Fyp", "Agv", "Fup" }; e0 = new float[4] { b, Fyp, a, Fup }; e1 = new int[4] { 2, 0, 2, 0 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
            mm.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", strTemp, mm.Format0(d, 1), " kips, *J4-5*  ");

            e = (b * Fup + 0.60f * c * Fup) / 2.0f;
            sFormu = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 ="; sStr = new string[3] { "Ant", "Fup", "Anv" }; e0 = new float[3] { b, Fup, c }; e1 = new int[3] { 2, 0, 2 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 3);
            mm.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", strTemp, mm.Format0(e, 1), " kips, *J4-5* ");
        }
        // The smaller of the two block shear capacities governs.
        g = d;
        if (g > e) g = e;
        sFormu = " Min. [ Vc1,  Vc2] ="; sStr = new string[2] { "Vc1", "Vc2" }; e0 = new float[2] { d, e }; e1 = new int[2] { 1, 1 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
        mm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", strTemp, mm.Format0(g, 1), " kips");

        // Demand per angle is Vuy / ns; a ratio above 1 means the capacity is exceeded. Float
        // division by zero ns or Vc gives Infinity, not an exception.
        f = Vuy / ((float)ns) / g;
        sFormu = "  Vuy / (ns x Vc) ="; sStr = new string[3] { "Vuy", "Vc", "ns" }; e0 = new float[3] { Vuy, g, ns }; e1 = new int[3] { 1, 1, 0 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 3);
        // Only the printed symbol changes between LRFD and ASD; the value used is Vuy in both
        // cases.
        if (optLRFD) {
            mm.FormStr0(ref n3, str3, "   V@uy@ / (n@s@. V@c@) = ", strTemp, mm.Format0(f, 2));
        } else {
            mm.FormStr0(ref n3, str3, "   V@ay@ / (n@s@. V@c@) = ", strTemp, mm.Format0(f, 2));
        }
        // Res1 is only raised here, never lowered, so an earlier larger ratio survives.
        if (f > this.Res1) this.Res1 = f;
        // The beam-side leg also gets a block pulled out along the bolt line by the axial load,
        // with tension across the bolts and shear along two edges.
        if (i == 1) {
            mm.FormStr0(ref n3, str3, "- ");
            mm.FormStr0(ref n3, str3, "  # Block Tensile Rupture Unity Check (Angle Leg bolted with Beam) :#");

            // Two shear planes, each running from the bolt line to the leg edge (hb0 - g2), and
            // each ends at a hole centre, so together they lose one full hole, dh x tp.
            a = 2.0f * (hb0 - g2) * tp;
            sFormu = "  2 x (hb0 - g2) x tp = "; sStr = new string[3] { "hb0", "tp", "g2" }; e0 = new float[3] { hb0, tp, g2 }; e1 = new int[3] { 2, 3, 2 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 3);
            mm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2 (h@b0@ - g@2@). t@p@ = ", strTemp, mm.Format0(a, 2), " in.^2^");

            c = a - dh * tp;
            sFormu = " Agv - dh x tp ="; sStr = new string[3] { "Agv", "dh", "tp" }; e0 = new float[3] { a, dh, tp }; e1 = new int[3] { 2, 3, 3 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 3);
            mm.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@. t@p@ = ", strTemp, mm.Format0(c, 2), " in.^2^");

            // The tension plane runs along the bolt line between the outer bolts: n-1 spaces, each
            // net of one hole. With n = 3, s = 3, dh = 0.8125 and tp = 0.375, Ant = 2 x 2.1875 x
            // 0.375 = 1.64 in.^2.
            b = (float)(n - 1) * (s - dh) * tp;
            sFormu = " (n - 1) x (s - dh) x tp ="; sStr = new string[4] { "s", "dh", "tp", "n" }; e0 = new float[4] { s, dh, tp, n }; e1 = new int[4] { 2, 3, 3, 0 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
            mm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (n - 1).(s - d@h@) . t@p@ = ", strTemp, mm.Format0(b, 2), " in.^2^");
            if (optLRFD) {
                d = 0.75f * (b * Fup + 0.60f * a * Fyp);
                sFormu = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) ="; sStr = new string[4] { "Ant", "Fyp", "Agv", "Fup" }; e0 = new float[4] { b, Fyp, a, Fup }; e1 = new int[4] { 2, 0, 2, 0 };
                strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
                mm.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", strTemp, mm.Format0(d, 1), " kips, *J4-5*  ");

                e = 0.75f * (b * Fup + 0.60f * c * Fup);
                sFormu = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) ="; sStr = new string[3] { "Ant", "Fup", "Anv" }; e0 = new float[3] { b, Fup, c }; e1 = new int[3] { 2, 0, 2 };
                strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 3);
                mm.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", strTemp, mm.Format0(e, 1), " kips, *J4-5* ");
            } else {
                d = (b * Fup + 0.60f * a * Fyp) / 2.0f;
                sFormu = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 ="; sStr = new string[4] { "Ant", "Fyp", "Agv", "Fup" }; e0 = new float[4] { b, Fyp, a, Fup }; e1 = new int[4] { 2, 0, 2, 0 };
                strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
                mm.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", strTemp, mm.Format0(d, 1), " kips, *J4-5*  ");

                e = (b * Fup + 0.60f * c * Fup) / 2.0f;
                sFormu = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 ="; sStr = new string[3] { "Ant", "Fup", "Anv" }; e0 = new float[3] { b, Fup, c }; e1 = new int[3] { 2, 0, 2 };
                strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 3);
                mm.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", strTemp, mm.Format0(e, 1), " kips, *J4-5* ");
            }
            g = d;
            if (g > e) g = e;
            sFormu = " Min. [ Vc1,  Vc2] ="; sStr = new string[2] { "Vc1", "Vc2" }; e0 = new float[2] { d, e }; e1 = new int[2] { 1, 1 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
            mm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", strTemp, mm.Format0(g, 1), " kips");

            // The sign of Pu is dropped by Abs, so tension and compression give the same ratio,
            // while the report formula is handed the raw Pu.
            f = Mathf.Abs(Pu) / ((float)ns) / g;
            sFormu = " |Pu| / (ns x Vc) ="; sStr = new string[3] { "Pu", "Vc", "ns" }; e0 = new float[3] { Pu, g, ns }; e1 = new int[3] { 1, 1, 0 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 3);
            if (optLRFD) {
                mm.FormStr0(ref n3, str3, "  P@u@ / (n@s@. V@c@) = ", strTemp, mm.Format0(f, 2));
            } else {
                mm.FormStr0(ref n3, str3, "  P@a@ / (n@s@. V@c@) = ", strTemp, mm.Format0(f, 2));
            }
            if (f > this.Res1) this.Res1 = f;
        }

        sStr = null; e0 = null; e1 = null; mm = null;
    }

    /// <summary>
    /// Weld check for a C-shaped weld group per angle: two horizontal legs Lx and one vertical leg
    /// Ly, loaded by Vuy at an eccentricity and by the axial load Pu. side1 equal to 3 means angles
    /// on both sides.
    /// </summary>
    private void AngleWeld2(int side1, bool optLRFD, float hb0, float Lp, float tp, float Pu, float Vuy, float Fup, float w0, float Fexx)     // side1: 3: angles on both sides, otherwise one side
    {
        float a, b, c, d, e, f;
        Commons mm = GameObject.Find("Main Camera").GetComponent<Commons>();
        string[] sStr; float[] e0; int[] e1; string sFormu, strTemp;
        int ns = 1;

        // With two angles every load term below is halved through ns.
        if (side1 == 3) {
            ns = 2;
            mm.FormStr0(ref n3, str3, "both sides with angles:  n@s@ = 2");
        } else
            mm.FormStr0(ref n3, str3, "one side with angle:  n@s@ = 1");

        mm.FormStr0(ref n3, str3, "-");
        mm.FormStr0(ref n3, str3, "  # Welding Between Angle and Beam :#");

        // L0 = hb0 is taken as the distance from the vertical weld leg to the line of shear, and
        // it is used for the eccentricity below.
        d = hb0;
        c = Lp;
        mm.FormStr0(ref n3, str3, " L@0@ = h@b0@ = ", mm.Format0(d, 2), " in.");
        mm.FormStr0(ref n3, str3, " L@y@ = L@p@ = ", mm.Format0(Lp, 2), " in.");

        // The horizontal legs stop short of hb0 by the angle thickness.
        b = hb0 - tp;
        sFormu = " hb0 - tp ="; sStr = new string[2] { "hb0", "tp" }; e0 = new float[2] { hb0, tp }; e1 = new int[2] { 2, 3 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
        mm.FormStr0(ref n3, str3, " L@x@= ", " h@b0@ - t@p@ = ", strTemp, mm.Format0(b, 2), " in.");


        // Centroid of the line group measured from the vertical leg: the two Lx legs each
        // contribute Lx x Lx/2 over total length 2Lx + Ly. With Lx = 3 and Ly = 8.5, x0 = 9/14.5 =
        // 0.621, and with hb0 = 3.375, xe = 2.754 in.
        float x00 = b * b / (2.0f * b + c);
        float xe = d - x00;
        sFormu = " Lx x Lx / (2 x Lx + Ly) ="; sStr = new string[2] { "Lx", "Ly" }; e0 = new float[2] { b, c }; e1 = new int[2] { 2, 2 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
        mm.FormStr0(ref n3, str3, " x@0@ = ", " L@x@ . L@x@ / (2 L@x@ + L@y@) = ", strTemp, mm.Format0(x00, 2), " in.");
        sFormu = " L0 - x0 ="; sStr = new string[2] { "L0", "x0" }; e0 = new float[2] { d, x00 }; e1 = new int[2] { 2, 2 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
        mm.FormStr0(ref n3, str3, " x@e@ = ", " L@0@ - x@0@ = ", strTemp, mm.Format0(xe, 2), " in.");


        // Direct shear is spread evenly over the whole weld length of one angle, giving kips per
        // inch.
        float rv = Vuy / (2.0f * b + c) / ((float)ns);
        sFormu = " Vuy / [ns x (2 x Lx + Ly)] ="; sStr = new string[4] { "Vuy", "Lx", "Ly", "ns" }; e0 = new float[4] { Vuy, b, c, ns }; e1 = new int[4] { 1, 2, 2, 0 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
        if (optLRFD) {
            mm.FormStr0(ref n3, str3, " R@v@ = ", " V@uy@ / [n@s@. (2 L@x@ + L@y@)] = ", strTemp, mm.Format0(rv, 2), " kips/in.");
        } else {
            mm.FormStr0(ref n3, str3, " R@v@ = ", " V@ay@ / [n@s@. (2 L@x@ + L@y@)] = ", strTemp, mm.Format0(rv, 2), " kips/in.");
        }

        // The eccentric shear per angle creates this twisting moment about the weld centroid.
        float Tw = Vuy * xe / ((float)ns);
        sFormu = " Vuy x Xe / ns ="; sStr = new string[3] { "Vuy", "Xe", "ns" }; e0 = new float[3] { Vuy, xe, ns }; e1 = new int[3] { 1, 2, 0 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 3);
        if (optLRFD) {
            mm.FormStr0(ref n3, str3, " Torsion: T@w@ = ", " V@uy@ . x@e@/n@s@ = ", strTemp, mm.Format0(Tw, 2), " kips-in.");
        } else {
            mm.FormStr0(ref n3, str3, " Torsion: T@w@ = ", " V@ay@ . x@e@/n@s@ = ", strTemp, mm.Format0(Tw, 2), " kips-in.");
        }

        // Polar moment of the C-shaped line weld about its centroid, per unit throat, so the unit
        // is in.^3. For Lx = 3 and Ly = 8.5: 2130.625/12 - 81/14.5 = 171.97.
        float Ip0 = (8 * Pow0(b, 3f) + 6 * b * Pow0(c, 2f) + Pow0(c, 3f)) / 12.0f - Pow0(b, 4f) / (2.0f * b + c);
        sFormu = " (8 x Lx^3^ + 6 x Lx x Ly^2^ + Ly^3^) / 12 - Lx^4^ / (2 x Lx + Ly) ="; sStr = new string[2] { "Lx", "Ly" }; e0 = new float[2] { b, c }; e1 = new int[2] { 2, 2 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
        mm.FormStr0(ref n3, str3, " I@p@ = ", " (8 L@x@^3^ + 6 L@x@ .L@y@^2^ + L@y@^3^)/12 - L@x@^4^ / (2 L@x@ + L@y@) = ", strTemp, mm.Format0(Ip0, 2), " in.^3^");

        // The x component at the farthest corner is the torsion term at distance Ly/2 plus the
        // axial load shared by the ns angles and spread evenly over the whole weld length. Pu uses
        // its absolute value so that tension and compression count the same.
        float rx = Tw * (c / 2.0f) / Ip0 + Mathf.Abs(Pu) / (2.0f * b + c) / ((float)ns);
        sFormu = " Tw x (Ly / 2) / Ip0 + |Pu| / [ns x (2 x Lx + Ly)] ="; sStr = new string[6] { "Tw", "Ly", "Ip0", "Lx", "Pu", "ns" }; e0 = new float[6] { Tw, c, Ip0, b, Pu, ns }; e1 = new int[6] { 1, 2, 1, 2, 1, 0 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 6);
        mm.FormStr0(ref n3, str3, " R@x@ = ", " T@w@ .(L@y@/2) / I@p@ + |P@u@| /[n@s@. (2 L@x@ + L@y@)] = ", strTemp, mm.Format0(rx, 2), " kips/in.");

        // At the farthest corner the horizontal lever arm from the centroid is Lx - x0, which
        // gives the vertical torsion component.
        float ry = Tw * (b - x00) / Ip0;
        sFormu = " Tw x (Lx - x0) / Ip0 ="; sStr = new string[4] { "Tw", "Lx", "Ip0", "x0" }; e0 = new float[4] { Tw, b, Ip0, x00 }; e1 = new int[4] { 2, 2, 2, 2 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 4);
        mm.FormStr0(ref n3, str3, " R@y@ = ", " T@w@ .(L@x@ - x@0@) / I@p@ = ", strTemp, mm.Format0(ry, 2), " kips/in.");
        mm.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");

        // The vertical torsion component and the direct shear act in the same direction at that
        // corner, so they add before combining with rx.
        float R0 = Pow0(Pow0(rx, 2.0f) + Pow0(ry + rv, 2.0f), 0.5f);
        sFormu = " [Rfx^2^ + (Rfy + Rv)^2^]^0.5^ ="; sStr = new string[3] { "Rfx", "Rfy", "Rv" }; e0 = new float[3] { rx, ry, rv }; e1 = new int[3] { 2, 2, 2 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 3);
        mm.FormStr0(ref n3, str3, " R@0@ = ", " [R@x@^2^ + (R@y@ + R@v@)^2^]^0.5^ = ", strTemp, mm.Format0(R0, 2), " kips/in.");
        mm.FormStr0(ref n3, str3, "-");
        mm.FormStr0(ref n3, str3, " * Welding Capacity* ");
        // Capacities are per inch of weld: shear rupture of the base metal over thickness tp, and
        // weld metal over the fillet throat 0.707 w0. In ASD the factors become 0.3 and 0.2121
        // after dividing by 2.0.
        if (optLRFD) {
            e = 0.45000002f * tp * Fup;        // 0.6 x 0.75
            sFormu = " 0.75 x 0.6 x tp x Fup ="; sStr = new string[2] { "tp", "Fup" }; e0 = new float[2] { tp, Fup }; e1 = new int[2] { 2, 1 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
            mm.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:  V@c1@ = ", " !f! (0.6) t@p@. F@up@  = ", strTemp, mm.Format0(e, 2), " kips/in., *J4-4*");
            f = 0.31815f * w0 * Fexx;       // 0.6 x 0.75 x 0.707
            sFormu = " 0.75 x 0.6 x (0.707 x w0) x Fexx ="; sStr = new string[2] { "w0", "Fexx" }; e0 = new float[2] { w0, Fexx }; e1 = new int[2] { 2, 1 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
            mm.FormStr0(ref n3, str3, " Resistance of welding metal:  V@c2@ = ", " !f! (0.6) (0.707 w@0@). F@Exx@  = ", strTemp, mm.Format0(f, 2), " kips/in., *J2-4, J2-5*");
        } else {
            e = 0.6f * tp * Fup / 2.0f;        // 0.6 / 2.0
            sFormu = " 0.6 x tp x Fup / 2.0 ="; sStr = new string[2] { "tp", "Fup" }; e0 = new float[2] { tp, Fup }; e1 = new int[2] { 2, 1 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
            mm.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:  V@c1@ = ", " (0.6) t@p@. F@up@ / &Omega;  = ", strTemp, mm.Format0(e, 2), " kips/in., *J4-4*");
            f = 0.42420003f * w0 * Fexx / 2.0f;  // 0.6 x 0.707 / 2.0
            sFormu = " 0.6 x (0.707 x w0) x Fexx / 2.0 ="; sStr = new string[2] { "w0", "Fexx" }; e0 = new float[2] { w0, Fexx }; e1 = new int[2] { 2, 1 };
            strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
            mm.FormStr0(ref n3, str3, " Resistance of welding metal:  V@c2@ = ", " 0.6 (0.707 w@0@). F@Exx@ / &Omega; = ", strTemp, mm.Format0(f, 2), " kips/in., *J2-4, J2-5*");
        }
        // The weaker of base metal and weld metal governs; a zero tp or w0 makes Vc zero, and the
        // ratio becomes Infinity.
        float Vc = e;
        if (f < Vc) Vc = f;
        sFormu = " Min. [ Vc1,  Vc2 ] = "; sStr = new string[2] { "Vc1", "Vc2" }; e0 = new float[2] { e, f }; e1 = new int[2] { 2, 2 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
        mm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", strTemp, mm.Format0(Vc, 2), " kips/in.");

        a = R0 / Vc;
        sFormu = "R0 / Vc ="; sStr = new string[2] { "R0", "Vc" }; e0 = new float[2] { R0, Vc }; e1 = new int[2] { 2, 2 };
        strTemp = mm.StrFormu(sFormu, sStr, e0, e1, decimalPoints: 2);
        mm.FormStr0(ref n3, str3, " R@0@ / V@c@ = ", strTemp, mm.Format0(a, 2));
        // Like the block shear checks, this only raises Res1.
        if (a > this.Res1) this.Res1 = a;

        sStr = null; e0 = null; e1 = null;
        mm = null;
    }


}
