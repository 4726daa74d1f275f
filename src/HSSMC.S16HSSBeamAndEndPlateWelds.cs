/*
 * Checks the welds of a rectangular hollow section connection at three joints (HSS beam to HSS
 * column, end plate to HSS column, HSS beam to end plate) and writes each step of the check to a
 * report. Each method treats the weld outline as a rectangle of lines. It turns axial load and two
 * moments into a tension per unit length, and two shears into a shear per unit length. It combines
 * these into a resultant and its angle, then compares that resultant with the least of four weld
 * resistances. Report lines go through the Commons component on the Main Camera object, using the
 * shared fields n3 and str3, and each ratio is folded into the shared field Res1 as a running
 * maximum.
 */
using UnityEngine;

public partial class HSSMC : MonoBehaviour
{
    /// <summary>
    /// Checks the weld of an HSS beam of depth d1 and width b1 placed straight onto an HSS column.
    /// The weld outline is the beam perimeter, and the base-metal limits use the weld size w0, the
    /// beam wall tb and the column wall tc. The method returns nothing: its output is the report
    /// lines and, possibly, a larger Res1.
    /// </summary>
    void HSSWeldHSS(float w0, float d1, float b1, float tb, float tc,
                    float Xu, float Nfb, float Vfb, float Vfbo, float Mfb, float Mfbo)
    {
        // GameObject.Find searches the scene by name on every call. If the scene has no object
        // named Main Camera, Find returns null and this line throws before any report line is
        // written.
        Commons Comm = GameObject.Find("Main Camera").GetComponent<Commons>();
        // n3 is passed by reference, so each FormStr0 call can move the shared counter, and later
        // calls, including those in the other two methods, see the updated value.
        Comm.FormStr0(ref n3, str3, "-");
        Comm.FormStr0(ref n3, str3, "# Weld Capacity between HSS Beam and HSS Column #");
        Comm.FormStr0(ref n3, str3, "-");

        // These three scratch arrays are reused by every step. Each step overwrites slots from
        // index 0 and passes StrFormu the count of slots it just filled. Slots past that count
        // still hold values from earlier steps.
        string[] strTxt = new string[10]; float[] val = new float[10]; int[] dig = new int[10];
        string Fomu, strA;

        // This is the section modulus of a rectangular weld outline treated as lines, for bending
        // about the axis parallel to b1. For d1 = 200 and b1 = 100: 40000 / 3 + 20000 = 33333.3
        // mm^2. Sy on the next step swaps the roles: 10000 / 3 + 20000 = 23333.3 mm^2.
        float Sx = d1 * d1 / 3 + b1 * d1; Fomu = " d1^2^ / 3 + b1 x d1 ="; strTxt[0] = "d1"; val[0] = d1; dig[0] = 0; strTxt[1] = "b1"; val[1] = b1; dig[1] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " Section modulus for X axis: S@x@ = ", " d@1@^2^ / 3 + b@1@. d@1@ = ", strA, Comm.Format0(Sx, 1), " mm^2^");

        float Sy = b1 * b1 / 3 + d1 * b1; Fomu = " b1^2^ / 3 + d1 x b1 ="; strTxt[0] = "d1"; val[0] = d1; dig[0] = 0; strTxt[1] = "b1"; val[1] = b1; dig[1] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " Section modulus for Y axis: S@y@ = ", " b@1@^2^ / 3 +  d@1@. b@1@ = ", strA, Comm.Format0(Sy, 1), " mm^2^");

        // The whole perimeter counts as weld length, so the axial force is spread evenly over it.
        // With the sizes above, L = 2 x (100 + 200) = 600 mm.
        float L = 2 * (b1 + d1); Fomu = " 2 x (b1 + d1) ="; strTxt[0] = "d1"; val[0] = d1; dig[0] = 0; strTxt[1] = "b1"; val[1] = b1; dig[1] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " Total length: L = ", " 2(b@1@ + d@1@) = ", strA, Comm.Format0(L, 0), " mm");

        // Sums the tension per unit length from the axial force and both moments. The factor 1000
        // turns a moment in kN·m into kN·mm, so dividing by a modulus in mm^2 gives kN/mm, like
        // Nfb / L. Only the axial force is made absolute: a negative moment lowers RT. Example:
        // Nfb = 60, Mfb = 10, Mfbo = 0 gives 60 / 600 + 10000 / 33333.3 = 0.1 + 0.3 = 0.4 kN/mm.
        float RT = Mathf.Abs(Nfb) / L + Mfb * 1000 / Sx + Mfbo * 1000 / Sy;
        // Where one name begins with another, the longer name is listed first (Mfbo before Mfb).
        // The shear step does the same with Vfbo and Vfb. Keep this order when adding terms.
        Fomu = " |Nfb| / L + Mfb x 1,000 / Sx + Mfbo x 1,000 / Sy ="; strTxt[0] = "Mfbo"; val[0] = Mfbo; dig[0] = 1; strTxt[1] = "Mfb"; val[1] = Mfb; dig[1] = 1; strTxt[2] = "Sx"; val[2] = Sx; dig[2] = 1; strTxt[3] = "Sy"; val[3] = Sy; dig[3] = 1; strTxt[4] = "Nfb"; val[4] = Nfb; dig[4] = 1; strTxt[5] = "L"; val[5] = L; dig[5] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 6);
        Comm.FormStr0(ref n3, str3, " Linear tension: R@t@ = ", " |N@fb@| / L + M@fb@ / S@x@ + M@fbo@ / S@y@ = ", strA, Comm.Format0(RT, 2), " kN/mm");

        // Vfbo is shared by the two sides of length b1, and Vfb by the two sides of length d1. The
        // two shears per unit length are at right angles, so they are combined as a vector.
        // Example: Vfb = 80, Vfbo = 0 gives 80 / 400 = 0.2 kN/mm.
        float RV = (Pow0(Pow0(Vfbo / (2 * b1), 2) + Pow0(Vfb / (2 * d1), 2), 0.5f));
        Fomu = "{[Vfbo/(2 x b1)]^2^ + [Vfb/(2 x d1)]^2^} ^0.5^ ="; strTxt[0] = "Vfbo"; val[0] = Vfbo; dig[0] = 1; strTxt[1] = "Vfb"; val[1] = Vfb; dig[1] = 1; strTxt[2] = "d1"; val[2] = d1; dig[2] = 0; strTxt[3] = "b1"; val[3] = b1; dig[3] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 4);
        Comm.FormStr0(ref n3, str3, " Linear shear:  R@v@ = ", " {[V@fbo@/(2 b@1@)]^2^ + [V@fb@/(2 d@1@)]^2^} ^0.5^ = ", strA, Comm.Format0(RV, 2), " kN/mm");

        Comm.FormStr0(ref n3, str3, "-");
        Comm.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
        // Tension and shear per unit length are also combined as a vector. For RT = 0.4 and RV =
        // 0.2: Rf = (0.16 + 0.04)^0.5 = 0.447 kN/mm.
        float Rf = Pow0(RT * RT + RV * RV, 0.5f); Fomu = "(Rt^2^ + Rv^2^)^0.5^ ="; strTxt[0] = "Rt"; val[0] = RT; dig[0] = 2; strTxt[1] = "Rv"; val[1] = RV; dig[1] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " R@f@ = ", " (R@t@^2^ + R@v@^2^)^0.5^ = ", strA, Comm.Format0(Rf, 2), " kN/mm");
        // angc stays in radians because it feeds the sine below; ang in degrees is only printed.
        // If RV is 0 and RT is positive, the float division gives infinity and Atan returns pi/2
        // (90 degrees). If both are 0, the result is NaN. For the example, atan(0.4 / 0.2) = 63.4
        // degrees.
        float angc = Mathf.Atan(RT / RV); float ang = angc * 180 / 3.14159f;
        Fomu = " tan^-1^(Rt / Rv) ="; strTxt[0] = "Rt"; val[0] = RT; dig[0] = 2; strTxt[1] = "Rv"; val[1] = RV; dig[1] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, "  !a! = ", " tan^-1^(R@t@ / R@v@) = ", strA, Comm.Format0(ang, 1));
        Comm.FormStr0(ref n3, str3, "-");

        Comm.FormStr0(ref n3, str3, " * Welding Capacity* ");
        // The factor in brackets rises from 1 when the resultant is pure shear toward 1.5 as it
        // turns fully into tension. Dividing by 1000 gives the kN/mm in the label. Example: w0 =
        // 8, Xu = 490, angle 63.4 degrees: sin = 0.894, its 1.5 power = 0.846, the factor = 1.423,
        // so Vr1 = 0.3174 x 8 x 490 x 1.423 / 1000 = 1.77 kN/mm.
        float Vr1 = 0.707f * 0.67f * 0.67f * w0 * Xu * (1 + 0.5f * Pow0(Mathf.Sin(angc), 1.5f)) / 1000f;
        Fomu = " 0.67 x 0.67 x (0.707 x w0) x Xu [1 + 0.5 x Sin^1.5^(ang)] / 1,000 = "; strTxt[0] = "Xu"; val[0] = Xu; dig[0] = 0; strTxt[1] = "w0"; val[1] = w0; dig[1] = 0; strTxt[2] = "ang"; val[2] = ang; dig[2] = 1; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 3);
        Comm.FormStr0(ref n3, str3, "  Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@0@). X@u@ [1 + 0.5Sin^1.5^(!a!)] = ", strA, Comm.Format0(Vr1, 2), " kN/mm, *Cl. 13.13.2.2*");

        // Vr2, Vr3 and Vr4 share the form 0.67 x 0.67 x thickness x 450 / 1000 and differ only in
        // the thickness used: weld size, beam wall, column wall. Example: w0 = 8 gives 1.62, tb =
        // 6 gives 1.21 and tc = 10 gives 2.02 kN/mm.
        float Vr2 = 0.67f * 0.67f * w0 * 450 / 1000f;
        Fomu = " 0.67 x 0.67 x w0 x 450 / 1,000 = "; strTxt[0] = "w0"; val[0] = w0; dig[0] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 1);
        Comm.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = ", " 0.67 !f!@w@. w@0@. F@u@ = ", strA, Comm.Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");

        float Vr3 = 0.67f * 0.67f * tb * 450 / 1000f;
        Fomu = " 0.67 x 0.67 x tb x 450 / 1,000 = "; strTxt[0] = "tb"; val[0] = tb; dig[0] = 1; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 1);
        Comm.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r3@ = ", " 0.67 !f!@w@. t@b@. F@u@ = ", strA, Comm.Format0(Vr3, 2), " kN/mm, *Cl. 13.13.2.2*");

        float Vr4 = 0.67f * 0.67f * tc * 450 / 1000f;
        Fomu = " 0.67 x 0.67 x tc x 450 / 1,000 = "; strTxt[0] = "tc"; val[0] = tc; dig[0] = 1; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 1);
        Comm.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r4@ = ", " 0.67 !f!@w@. t@c@. F@u@ = ", strA, Comm.Format0(Vr4, 2), " kN/mm, *Cl. 13.13.2.2*");

        // Takes the smallest of the four, so the weakest path governs; in the example Vr = 1.21
        // from the beam wall. If Vr1 is NaN, every less-than test is false, and Vr stays NaN.
        float Vr = Vr1;
        if (Vr2 < Vr) { Vr = Vr2; }
        if (Vr3 < Vr) { Vr = Vr3; }
        if (Vr4 < Vr) { Vr = Vr4; }

        Fomu = " Min. [ Vr1,  Vr2 , Vr3, Vr4] = "; strTxt[0] = "Vr1"; val[0] = Vr1; dig[0] = 2; strTxt[1] = "Vr2"; val[1] = Vr2; dig[1] = 2; strTxt[2] = "Vr3"; val[2] = Vr3; dig[2] = 2; strTxt[3] = "Vr4"; val[3] = Vr4; dig[3] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 4);
        Comm.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@, V@r3@, V@r4@ ] = ", strA, Comm.Format0(Vr, 2), " kN/mm");

        // This is the demand-to-resistance ratio, and a value above 1 means Rf exceeds Vr.
        // Example: 0.447 / 1.21 = 0.37. A zero weld size or wall thickness makes Vr 0, and the
        // ratio is then infinite or NaN.
        float RES = Rf / Vr;
        Fomu = "Rf / Vr ="; strTxt[0] = "Rf"; val[0] = Rf; dig[0] = 2; strTxt[1] = "Vr"; val[1] = Vr; dig[1] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " R@f@ / V@r@ = ", strA, Comm.Format0(RES, 2));

        // Res1 is only raised here, never lowered, so it keeps the largest ratio from every check
        // run since it was last set outside these methods. A NaN ratio fails the comparison and
        // leaves Res1 unchanged.
        if (RES > Res1) { Res1 = RES; }
    }

    /// <summary>
    /// Checks the weld of an end plate of dimensions Lp and wp onto an HSS column. The steps match
    /// the beam-to-column check, but the outline comes from the plate (Lp in the place of d1, wp in
    /// the place of b1). The base-metal limits use the column wall tc for Vr3 and the plate
    /// thickness tp for Vr4.
    /// </summary>
    void PlateWeldHSS(float w0, float Lp, float wp, float tp, float tc,
                    float Xu, float Nfb, float Vfb, float Vfbo, float Mfb, float Mfbo)
    {
        Commons Comm = GameObject.Find("Main Camera").GetComponent<Commons>();
        Comm.FormStr0(ref n3, str3, "-");
        Comm.FormStr0(ref n3, str3, "# Weld Capacity between End Plate and HSS Column#");
        Comm.FormStr0(ref n3, str3, "-");

        string[] strTxt = new string[10]; float[] val = new float[10]; int[] dig = new int[10];
        string Fomu, strA;

        // Same outline modulus as for the beam, taken over the plate edges. For Lp = 300 and wp =
        // 200: 90000 / 3 + 60000 = 90000 mm^2.
        float Sx = Lp * Lp / 3 + wp * Lp; Fomu = " Lp^2^ / 3 + wp x Lp ="; strTxt[0] = "Lp"; val[0] = Lp; dig[0] = 0; strTxt[1] = "wp"; val[1] = wp; dig[1] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " Section modulus for X axis: S@x@ = ", " L@p@^2^ / 3 + w@w@. L@p@ = ", strA, Comm.Format0(Sx, 1), " mm^2^");

        float Sy = wp * wp / 3 + Lp * wp; Fomu = " wp^2^ / 3 + Lp x wp ="; strTxt[0] = "Lp"; val[0] = Lp; dig[0] = 0; strTxt[1] = "wp"; val[1] = wp; dig[1] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " Section modulus for Y axis: S@y@ = ", " w@p@^2^ / 3 +  L@p@. w@p@ = ", strA, Comm.Format0(Sy, 1), " mm^2^");

        float L = 2 * (wp + Lp); Fomu = " 2 x (wp + Lp) ="; strTxt[0] = "Lp"; val[0] = Lp; dig[0] = 0; strTxt[1] = "wp"; val[1] = wp; dig[1] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " Total length: L = ", " 2(w@p@ + L@p@) = ", strA, Comm.Format0(L, 0), " mm");

        float RT = Mathf.Abs(Nfb) / L + Mfb * 1000 / Sx + Mfbo * 1000 / Sy;
        Fomu = " |Nfb| / L + Mfb x 1,000 / Sx + Mfbo x 1,000 / Sy ="; strTxt[0] = "Mfbo"; val[0] = Mfbo; dig[0] = 1; strTxt[1] = "Mfb"; val[1] = Mfb; dig[1] = 1; strTxt[2] = "Sx"; val[2] = Sx; dig[2] = 1; strTxt[3] = "Sy"; val[3] = Sy; dig[3] = 1; strTxt[4] = "Nfb"; val[4] = Nfb; dig[4] = 1; strTxt[5] = "L"; val[5] = L; dig[5] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 6);
        Comm.FormStr0(ref n3, str3, " Linear tension: R@t@ = ", " |N@fb@| / L + M@fb@ / S@x@ + M@fbo@ / S@y@ = ", strA, Comm.Format0(RT, 2), " kN/mm");

        // Vfbo is spread over the two wp edges and Vfb over the two Lp edges, mirroring the beam
        // case.
        float RV = (Pow0(Pow0(Vfbo / (2 * wp), 2) + Pow0(Vfb / (2 * Lp), 2), 0.5f));
        Fomu = "{[Vfbo/(2 x wp)]^2^ + [Vfb/(2 x Lp)]^2^} ^0.5^ ="; strTxt[0] = "Vfbo"; val[0] = Vfbo; dig[0] = 1; strTxt[1] = "Vfb"; val[1] = Vfb; dig[1] = 1; strTxt[2] = "Lp"; val[2] = Lp; dig[2] = 0; strTxt[3] = "wp"; val[3] = wp; dig[3] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 4);
        Comm.FormStr0(ref n3, str3, " Linear shear:  R@v@ = ", " {[V@fbo@/(2 w@p@)]^2^ + [V@fb@/(2 L@p@)]^2^} ^0.5^ = ", strA, Comm.Format0(RV, 2), " kN/mm");

        Comm.FormStr0(ref n3, str3, "-");
        Comm.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
        float Rf = Pow0(RT * RT + RV * RV, 0.5f); Fomu = "(Rt^2^ + Rv^2^)^0.5^ ="; strTxt[0] = "Rt"; val[0] = RT; dig[0] = 2; strTxt[1] = "Rv"; val[1] = RV; dig[1] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " R@f@ = ", " (R@t@^2^ + R@v@^2^)^0.5^ = ", strA, Comm.Format0(Rf, 2), " kN/mm");
        float angc = Mathf.Atan(RT / RV); float ang = angc * 180 / 3.14159f;
        Fomu = " tan^-1^(Rt / Rv) ="; strTxt[0] = "Rt"; val[0] = RT; dig[0] = 2; strTxt[1] = "Rv"; val[1] = RV; dig[1] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, "  !a! = ", " tan^-1^(R@t@ / R@v@) = ", strA, Comm.Format0(ang, 1));
        Comm.FormStr0(ref n3, str3, "-");

        Comm.FormStr0(ref n3, str3, " * Welding Capacity* ");
        // As in the other checks, angc in radians drives the sine, and the printed ang is only for
        // the report.
        float Vr1 = 0.707f * 0.67f * 0.67f * w0 * Xu * (1 + 0.5f * Pow0(Mathf.Sin(angc), 1.5f)) / 1000f;
        Fomu = " 0.67 x 0.67 x (0.707 x w0) x Xu [1 + 0.5 x Sin^1.5^(ang)] / 1,000 = "; strTxt[0] = "Xu"; val[0] = Xu; dig[0] = 0; strTxt[1] = "w0"; val[1] = w0; dig[1] = 0; strTxt[2] = "ang"; val[2] = ang; dig[2] = 1; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 3);
        Comm.FormStr0(ref n3, str3, "  Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@0@). X@u@ [1 + 0.5Sin^1.5^(!a!)] = ", strA, Comm.Format0(Vr1, 2), " kN/mm, *Cl. 13.13.2.2*");

        float Vr2 = 0.67f * 0.67f * w0 * 450 / 1000f;
        Fomu = " 0.67 x 0.67 x w0 x 450 / 1,000 = "; strTxt[0] = "w0"; val[0] = w0; dig[0] = 1; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 1);
        Comm.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = ", " 0.67 !f!@w@. w@0@. F@u@ = ", strA, Comm.Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");

        // Here Vr3 is limited by the column wall, while in the beam-to-column check it is limited
        // by the beam wall.
        float Vr3 = 0.67f * 0.67f * tc * 450 / 1000f;
        Fomu = " 0.67 x 0.67 x tc x 450 / 1,000 = "; strTxt[0] = "tc"; val[0] = tc; dig[0] = 1; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 1);
        Comm.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r3@ = ", " 0.67 !f!@w@. t@c@. F@u@ = ", strA, Comm.Format0(Vr3, 2), " kN/mm, *Cl. 13.13.2.2*");

        // Vr4 is limited by the end plate thickness tp.
        float Vr4 = 0.67f * 0.67f * tp * 450 / 1000f;
        Fomu = " 0.67 x 0.67 x tp x 450 / 1,000 = "; strTxt[0] = "tp"; val[0] = tp; dig[0] = 1; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 1);
        Comm.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r4@ = ", " 0.67 !f!@w@. t@p@. F@u@ = ", strA, Comm.Format0(Vr4, 2), " kN/mm, *Cl. 13.13.2.2*");

        float Vr = Vr1;
        if (Vr2 < Vr) { Vr = Vr2; }
        if (Vr3 < Vr) { Vr = Vr3; }
        if (Vr4 < Vr) { Vr = Vr4; }

        Fomu = " Min. [ Vr1,  Vr2 , Vr3, Vr4] = "; strTxt[0] = "Vr1"; val[0] = Vr1; dig[0] = 2; strTxt[1] = "Vr2"; val[1] = Vr2; dig[1] = 2; strTxt[2] = "Vr3"; val[2] = Vr3; dig[2] = 2; strTxt[3] = "Vr4"; val[3] = Vr4; dig[3] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 4);
        Comm.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@, V@r3@, V@r4@ ] = ", strA, Comm.Format0(Vr, 2), " kN/mm");

        // The same ratio feeds the same Res1 as the other two checks, so the largest ratio from
        // all three joints survives.
        float RES = Rf / Vr;
        Fomu = "Rf / Vr ="; strTxt[0] = "Rf"; val[0] = Rf; dig[0] = 2; strTxt[1] = "Vr"; val[1] = Vr; dig[1] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " R@f@ / V@r@ = ", strA, Comm.Format0(RES, 2));

        if (RES > Res1) { Res1 = RES; }
    }

    /// <summary>
    /// Checks the weld of an HSS beam onto an end plate. The outline and forces are handled exactly
    /// as in the beam-to-column check, and only Vr4 changes: it uses the plate thickness tp where
    /// that check uses the column wall tc.
    /// </summary>
    void HSSWeldPlate(float w0, float d1, float b1, float tb, float tp,
                    float Xu, float Nfb, float Vfb, float Vfbo, float Mfb, float Mfbo)
    {
        Commons Comm = GameObject.Find("Main Camera").GetComponent<Commons>();
        Comm.FormStr0(ref n3, str3, "-");
        Comm.FormStr0(ref n3, str3, "# Weld Capacity between HSS Beam and End Plate #");
        Comm.FormStr0(ref n3, str3, "-");

        string[] strTxt = new string[10]; float[] val = new float[10]; int[] dig = new int[10];
        string Fomu, strA;

        // The outline is again the beam perimeter, so Sx, Sy and L match the beam-to-column check
        // for the same d1 and b1.
        float Sx = d1 * d1 / 3 + b1 * d1; Fomu = " d1^2^ / 3 + b1 x d1 ="; strTxt[0] = "d1"; val[0] = d1; dig[0] = 0; strTxt[1] = "b1"; val[1] = b1; dig[1] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " Section modulus for X axis: S@x@ = ", " d@1@^2^ / 3 + b@1@. d@1@ = ", strA, Comm.Format0(Sx, 1), " mm^2^");

        float Sy = b1 * b1 / 3 + d1 * b1; Fomu = " b1^2^ / 3 + d1 x b1 ="; strTxt[0] = "d1"; val[0] = d1; dig[0] = 0; strTxt[1] = "b1"; val[1] = b1; dig[1] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " Section modulus for Y axis: S@y@ = ", " b@1@^2^ / 3 +  d@1@. b@1@ = ", strA, Comm.Format0(Sy, 1), " mm^2^");

        float L = 2 * (b1 + d1); Fomu = " 2 x (b1 + d1) ="; strTxt[0] = "d1"; val[0] = d1; dig[0] = 0; strTxt[1] = "b1"; val[1] = b1; dig[1] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " Total length: L = ", " 2(b@1@ + d@1@) = ", strA, Comm.Format0(L, 0), " mm");

        float RT = Mathf.Abs(Nfb) / L + Mfb * 1000 / Sx + Mfbo * 1000 / Sy;
        Fomu = " |Nfb| / L + Mfb x 1,000 / Sx + Mfbo x 1,000 / Sy ="; strTxt[0] = "Mfbo"; val[0] = Mfbo; dig[0] = 1; strTxt[1] = "Mfb"; val[1] = Mfb; dig[1] = 1; strTxt[2] = "Sx"; val[2] = Sx; dig[2] = 1; strTxt[3] = "Sy"; val[3] = Sy; dig[3] = 1; strTxt[4] = "Nfb"; val[4] = Nfb; dig[4] = 1; strTxt[5] = "L"; val[5] = L; dig[5] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 6);
        Comm.FormStr0(ref n3, str3, " Linear tension: R@t@ = ", " |N@fb@| / L + M@fb@ / S@x@ + M@fbo@ / S@y@ = ", strA, Comm.Format0(RT, 2), " kN/mm");

        float RV = (Pow0(Pow0(Vfbo / (2 * b1), 2) + Pow0(Vfb / (2 * d1), 2), 0.5f));
        Fomu = "{[Vfbo/(2 x b1)]^2^ + [Vfb/(2 x d1)]^2^} ^0.5^ ="; strTxt[0] = "Vfbo"; val[0] = Vfbo; dig[0] = 1; strTxt[1] = "Vfb"; val[1] = Vfb; dig[1] = 1; strTxt[2] = "d1"; val[2] = d1; dig[2] = 0; strTxt[3] = "b1"; val[3] = b1; dig[3] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 4);
        Comm.FormStr0(ref n3, str3, " Linear shear:  R@v@ = ", " {[V@fbo@/(2 b@1@)]^2^ + [V@fb@/(2 d@1@)]^2^} ^0.5^ = ", strA, Comm.Format0(RV, 2), " kN/mm");

        Comm.FormStr0(ref n3, str3, "-");
        Comm.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
        float Rf = Pow0(RT * RT + RV * RV, 0.5f); Fomu = "(Rt^2^ + Rv^2^)^0.5^ ="; strTxt[0] = "Rt"; val[0] = RT; dig[0] = 2; strTxt[1] = "Rv"; val[1] = RV; dig[1] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " R@f@ = ", " (R@t@^2^ + R@v@^2^)^0.5^ = ", strA, Comm.Format0(Rf, 2), " kN/mm");
        // When RT and RV are both zero, angc is NaN, which carries into Vr1, the minimum and the
        // ratio below.
        float angc = Mathf.Atan(RT / RV); float ang = angc * 180 / 3.14159f;
        Fomu = " tan^-1^(Rt / Rv) ="; strTxt[0] = "Rt"; val[0] = RT; dig[0] = 2; strTxt[1] = "Rv"; val[1] = RV; dig[1] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, "  !a! = ", " tan^-1^(R@t@ / R@v@) = ", strA, Comm.Format0(ang, 1));
        Comm.FormStr0(ref n3, str3, "-");

        Comm.FormStr0(ref n3, str3, " * Welding Capacity* ");
        float Vr1 = 0.707f * 0.67f * 0.67f * w0 * Xu * (1 + 0.5f * Pow0(Mathf.Sin(angc), 1.5f)) / 1000f;
        Fomu = " 0.67 x 0.67 x (0.707 x w0) x Xu [1 + 0.5 x Sin^1.5^(ang)] / 1,000 = "; strTxt[0] = "Xu"; val[0] = Xu; dig[0] = 0; strTxt[1] = "w0"; val[1] = w0; dig[1] = 0; strTxt[2] = "ang"; val[2] = ang; dig[2] = 1; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 3);
        Comm.FormStr0(ref n3, str3, "  Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@0@). X@u@ [1 + 0.5Sin^1.5^(!a!)] = ", strA, Comm.Format0(Vr1, 2), " kN/mm, *Cl. 13.13.2.2*");

        float Vr2 = 0.67f * 0.67f * w0 * 450 / 1000f;
        Fomu = " 0.67 x 0.67 x w0 x 450 / 1,000 = "; strTxt[0] = "w0"; val[0] = w0; dig[0] = 0; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 1);
        Comm.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = ", " 0.67 !f!@w@. w@0@. F@u@ = ", strA, Comm.Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");

        // Vr3 stays limited by the beam wall tb, as in the beam-to-column check.
        float Vr3 = 0.67f * 0.67f * tb * 450 / 1000f;
        Fomu = " 0.67 x 0.67 x tb x 450 / 1,000 = "; strTxt[0] = "tb"; val[0] = tb; dig[0] = 1; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 1);
        Comm.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r3@ = ", " 0.67 !f!@w@. t@b@. F@u@ = ", strA, Comm.Format0(Vr3, 2), " kN/mm, *Cl. 13.13.2.2*");

        // The end plate thickness takes the place of the column wall in this check.
        float Vr4 = 0.67f * 0.67f * tp * 450 / 1000f;
        Fomu = " 0.67 x 0.67 x tp x 450 / 1,000 = "; strTxt[0] = "tp"; val[0] = tp; dig[0] = 1; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 1);
        Comm.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r4@ = ", " 0.67 !f!@w@. t@p@. F@u@ = ", strA, Comm.Format0(Vr4, 2), " kN/mm, *Cl. 13.13.2.2*");

        float Vr = Vr1;
        if (Vr2 < Vr) { Vr = Vr2; }
        if (Vr3 < Vr) { Vr = Vr3; }
        if (Vr4 < Vr) { Vr = Vr4; }

        Fomu = " Min. [ Vr1,  Vr2 , Vr3, Vr4] = "; strTxt[0] = "Vr1"; val[0] = Vr1; dig[0] = 2; strTxt[1] = "Vr2"; val[1] = Vr2; dig[1] = 2; strTxt[2] = "Vr3"; val[2] = Vr3; dig[2] = 2; strTxt[3] = "Vr4"; val[3] = Vr4; dig[3] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 4);
        Comm.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@, V@r3@, V@r4@ ] = ", strA, Comm.Format0(Vr, 2), " kN/mm");

        // A zero tb, tp or w0 makes Vr zero here, and the ratio is then infinite or NaN.
        float RES = Rf / Vr;
        Fomu = "Rf / Vr ="; strTxt[0] = "Rf"; val[0] = Rf; dig[0] = 2; strTxt[1] = "Vr"; val[1] = Vr; dig[1] = 2; strA = Comm.StrFormu(Fomu, strTxt, val, dig, 2);
        Comm.FormStr0(ref n3, str3, " R@f@ / V@r@ = ", strA, Comm.Format0(RES, 2));

        // Only a larger ratio replaces Res1, so the order in which the three checks run does not
        // change the maximum kept.
        if (RES > Res1) { Res1 = RES; }
    }
}
