/*
 * Checks a gusset plate connection and writes each step to a report. The checks cover the
 * supporting web under the gusset's out-of-plane force, the fillet weld between gusset and
 * support, and the connection plate in tension or compression plus block shear. Each method
 * fetches the Commons component, computes one quantity at a time, and passes a formula template,
 * variable names, values and per-variable format codes to StrFormu. It then hands the returned
 * text and its labels to FormStr0 together with n3 and str3. optLRFD switches between
 * resistance-factor forms (0.9, 0.75) and allowable forms (divide by 1.67 or 2.0). USWeldShear and
 * USConPlate raise the shared field Res0 to any ratio above its current value, while USWebCheck
 * only prints advice.
 */
using UnityEngine;
using System.Collections.Generic;     // List<string> etc.
using System;  // Array

public partial class VBracing1 : MonoBehaviour {

    /// <summary>
    /// Computes the yield-line dimension b from the web depth h2 and plate thickness tp, then the
    /// web capacity Pc, then |Pu| / Pc. The result is reported but never written to Res0, so a
    /// failing ratio shows up only as the printed advice.
    /// </summary>
    public void USWebCheck(bool optLRFD, float Fy2, float tp, float w2, float h2, float L1, float L2, float Pu) {
        float b, Pc, Ra;

        // GameObject.Find returns null when no object named "Main Camera" exists, and GetComponent
        // then throws. The scene must therefore hold that object with a Commons component before
        // any of these methods runs. The lookup is repeated on every call.
        Commons Com2 = GameObject.Find("Main Camera").GetComponent<Commons>();


        // n3 is passed by ref on every FormStr0 call, so each call may change it for the next one;
        // keep these calls in the order written.
        Com2.FormStr0(ref n3, str3, "-");
        Com2.FormStr0(ref n3, str3, "  #Supporting Web Check for Web Welded with Gusset Plate (Just for reference):#");
        Com2.FormStr0(ref n3, str3, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974)" +
            "assumes the sides of the web are restrained by the flanges, * ");
        Com2.FormStr0(ref n3, str3, " * the bending failure in the web is due to the out-of-plane force from the gusset. *");
        Com2.FormStr0(ref n3, str3, " L@1@ + L@2@ is the length of gusset plate.");

        // b is half of h2 minus tp: h2 = 12 and tp = 0.5 give b = 5.75. A b of 0 makes the float
        // divisions below non-finite instead of throwing.
        b = (h2 - tp) / 2;
        string strInput0 = " (h2 - tp) / 2 =";
        string[] strVarName0 = { "h2", "tp" };
        float[] VarValue0 = { h2, tp };
        int[] nFormat0 = { 2, 3 };
        // In every call in this file, the last StrFormu argument equals the length of the name,
        // value and format arrays. Those three arrays are index-aligned, so adding a variable
        // means extending all four together.
        string strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
        Com2.FormStr0(ref n3, str3, " Yielding line dimension:  b = ", " (h@2@ - t@p@) / 2 = ", strRes,
            Com2.Format0(b, 2), " in.");
        if (optLRFD) {
            // tp / 2f / b evaluates left to right as tp / (2 b). With Fy2 = 50, w2 = 0.5, L1 = L2
            // = 10 and b = 5.75: 20 / 5.75 = 3.478 and 4 x (1.0435)^0.5 = 4.086, summing to 7.564.
            // Times 0.9 x 50 x 0.25 = 11.25 that gives a Pc of about 85.1 kips.
            Pc = 0.9f * Fy2 * w2 * w2 * ((L1 + L2) / b + 4f * Pow0(1f + tp / 2f / b, 0.5f));
            strInput0 = " 0.9 x Fy2 x w2^2^ x {(L1 + L2) / b + 4 x [1 + tp / (2 x b)]^0.5^ } =";
            strVarName0 = new string[] { "Fy2", "tp", "w2", "L1", "L2", "b" };
            VarValue0 = new float[] { Fy2, tp, w2, L1, L2, b };
            nFormat0 = new int[] { 0, 2, 2, 1, 1, 2 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 6);
            Com2.FormStr0(ref n3, str3, "   Web resistance:  P@c@ = ", " !f! . F@y2@ . w@2@^2^{(L@1@ + L@2@) / " +
                "b + 4[1 + t@p@ / (2b)]^0.5^ } = ", strRes, Com2.Format0(Pc, 1), " kips");
            // The absolute value makes the check the same for tension and compression; Pu = -60
            // against Pc = 85.1 gives 0.71.
            Ra = Mathf.Abs(Pu) / Pc;
            strInput0 = " |Pu| / Pc =";
            strVarName0 = new string[] { "Pu", "Pc" };
            VarValue0 = new float[] { Pu, Pc };
            nFormat0 = new int[] { 1, 1 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
            Com2.FormStr0(ref n3, str3, "   P@u@ / P@c@ = ", strRes, Com2.Format0(Ra, 2));
            // Only a ratio strictly above 1 adds the stiffener advice; a ratio of exactly 1 passes
            // without a message.
            if (Ra > 1) {
                Com2.FormStr0(ref n3, str3, " P@u@ &gt; P@c@,  # Add stiffener plates to the web of the " +
                    "supporting member or increase the length of gusset plate #  ");
            }
        } else {
            // Same bracket as the LRFD branch, but divided by 1.67 instead of multiplied by 0.9.
            // The same example gives 50 x 0.25 x 7.564 / 1.67, about 56.6 kips.
            Pc = Fy2 * w2 * w2 * ((L1 + L2) / b + 4f * Pow0(1f + tp / 2f / b, 0.5f)) / 1.67f;
            strInput0 = " Fy2 x w2^2^ x {(L1 + L2) / b + 4 x [1 + tp / (2 x b)]^0.5^ } / 1.67 =";
            strVarName0 = new string[] { "Fy2", "tp", "w2", "L1", "L2", "b" };
            VarValue0 = new float[] { Fy2, tp, w2, L1, L2, b };
            nFormat0 = new int[] { 0, 2, 2, 1, 1, 2 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 6);
            Com2.FormStr0(ref n3, str3, " Web resistance:  P@c@ = ", " F@y2@ . w@2@^2^{(L@1@ + L@2@) / b + " +
                "4[1 + t@p@ / (2b)]^0.5^} / &Omega; = ", strRes, Com2.Format0(Pc, 1), " kips");
            Ra = Mathf.Abs(Pu) / Pc;
            strInput0 = " |Pu| / Pc =";
            strVarName0 = new string[] { "Pu", "Pc" };
            VarValue0 = new float[] { Pu, Pc };
            nFormat0 = new int[] { 1, 1 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
            // Only the label changes to P@a@ here; the ratio is still computed from the Pu
            // argument.
            Com2.FormStr0(ref n3, str3, " P@a@ / P@c@ = ", strRes, Com2.Format0(Ra, 2));
            if (Ra > 1) {
                Com2.FormStr0(ref n3, str3, " P@a@ &gt; P@c@,  # Add stiffener plates to the web of the " +
                    "supporting member or increase the length of gusset plate #  ");
            }
        }
    }

    /// <summary>
    /// Splits the force Pu at angle a into a sine component, spread with an eccentric term, and a
    /// cosine component along the weld of length L1 + L2. These are combined into a resultant per
    /// inch and compared with the smaller of a base-metal and a weld-metal resistance per inch.
    /// </summary>
    public void USWeldShear(bool optLRFD, float a, float w0, float Fexx, float L1, float L2, float Pu, float tp,
        float Fyp, float Fup) {

        string strInput0;
        string[] strVarName0;
        float[] VarValue0;
        int[] nFormat0;
        string strRes;

        Commons Com2 = GameObject.Find("Main Camera").GetComponent<Commons>();
        Com2.FormStr0(ref n3, str3, "-");
        Com2.FormStr0(ref n3, str3, "  # Welding between Gusset Plate and Supporting Member (or End Plate):#");
        Com2.FormStr0(ref n3, str3, "-");
        Com2.FormStr0(ref n3, str3, " * Fillet Weld Check*");


        float Fa1, Fv, Rrr0;

        // a arrives in degrees, and Z1 holds it in radians for Mathf.Sin and Mathf.Cos.
        float Z1 = a * Mathf.PI / 180;
        // ew equals |L2 - L1| / 2: L1 = 8 and L2 = 12 give ew = 2.
        float ew = Mathf.Abs((L2 + L1) / 2 - L1);

        strInput0 = " |(L2 + L1) / 2 - L1 | =";
        strVarName0 = new string[] { "L2", "L1" };
        VarValue0 = new float[] { L2, L1 };
        nFormat0 = new int[] { 1, 1 };
        strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
        Com2.FormStr0(ref n3, str3, " the weld eccentricity: e@w@ = ", " |(L@2@ + L@1@) / 2 - L@1@| = ", strRes, Com2.Format0(ew, 2), " in.");

        // Lw removes one w0 at each end: 8 + 12 - 2 x 0.25 = 19.5. L1 + L2 must exceed 2 w0 for
        // the unit forces below to be positive and finite.
        float Lw = L2 + L1 - 2 * w0;

        strInput0 = " L1 + L2 - 2 x w0 =";
        strVarName0 = new string[] { "L1", "L2", "w0" };
        VarValue0 = new float[] { L1, L2, w0 };
        nFormat0 = new int[] { 1, 1, 2 };
        strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 3);
        Com2.FormStr0(ref n3, str3, " Effective weld length:  L@w@ = ", " L@1@ + L@2@ - 2 w@0@ = ", strRes, Com2.Format0(Lw, 1), " in.");

        // Both branches compute Fa1 and Fv with identical arithmetic; they differ only in whether
        // the printed label reads P@u@ or P@a@.
        if (optLRFD) {
            // The bracket adds a uniform term 1 / (2 Lw) to an eccentric term 3 ew / Lw^2. With Pu
            // = 100, a = 45, Lw = 19.5 and ew = 2: 100 x 0.7071 x (0.02564 + 0.01578) gives an Fa1
            // of about 2.93 kips/in.
            Fa1 = Mathf.Abs(Pu) * Mathf.Sin(Z1) * (0.5f / Lw + 3 * ew / Lw / Lw);
            strInput0 = " |Pu| x Sin(a) x [1 / (2 x Lw) + 3 x ew / Lw^2^] =";
            strVarName0 = new string[] { "Pu", "Lw", "ew", "a" };
            VarValue0 = new float[] { Pu, Lw, ew, a };
            nFormat0 = new int[] { 1, 1, 2, 0 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 4);
            Com2.FormStr0(ref n3, str3, " Weld unit force due to strong axis moment:  F@a@ =  ", " P@u@ . " +
                "Sin(!a!).[1 / (2 L@w@) + 3 e@w@ / L@w@^2^] = ", strRes, Com2.Format0(Fa1, 1), " kips/in.");
            // The cosine component is spread as 1 / (2 Lw): 100 x 0.7071 / 39 gives about 1.81
            // kips/in.
            Fv = Mathf.Abs(Pu) * Mathf.Cos(Z1) / 2 / Lw;
            strInput0 = " |Pu| x cos(a) / (2 x Lw) =";
            strVarName0 = new string[] { "Pu", "Lw", "a" };
            VarValue0 = new float[] { Pu, Lw, a };
            nFormat0 = new int[] { 1, 1, 0 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 3);
            Com2.FormStr0(ref n3, str3, " Weld unit force due to strong axis shear:  F@v@ = ", " P@u@. " +
                "cos(!a!) / (2 L@w@) = ", strRes, Com2.Format0(Fv, 1), " kips/in.");
        } else {
            Fa1 = Mathf.Abs(Pu) * Mathf.Sin(Z1) * (0.5f / Lw + 3f * ew / Lw / Lw);
            strInput0 = " |Pu| x Sin(a) x [1 / (2 x Lw) + 3 x ew / Lw^2^] =";
            strVarName0 = new string[] { "Pu", "Lw", "ew", "a" };
            VarValue0 = new float[] { Pu, Lw, ew, a };
            nFormat0 = new int[] { 1, 1, 2, 0 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 4);
            Com2.FormStr0(ref n3, str3, " Weld unit force due to strong axis moment:  F@a@ =  ", " P@a@ . " +
                "Sin(!a!).[1 / (2 L@w@) + 3 e@w@ / L@w@^2^] = ", strRes, Com2.Format0(Fa1, 1), " kips/in.");
            Fv = Mathf.Abs(Pu) * Mathf.Cos(Z1) / 2f / Lw;
            strInput0 = " |Pu| x cos(a) / (2 x Lw) =";
            strVarName0 = new string[] { "Pu", "Lw", "a" };
            VarValue0 = new float[] { Pu, Lw, a };
            nFormat0 = new int[] { 1, 1, 0 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 3);
            Com2.FormStr0(ref n3, str3, " Weld unit force due to strong axis shear:  F@v@ = ", " P@a@. " +
                "cos(!a!) / (2 L@w@) = ", strRes, Com2.Format0(Fv, 1), " kips/in.");
        }

        float Tu1, Tu2;
        // Vr is the vector sum of the two per-inch components: (2.93^2 + 1.81^2)^0.5 is about 3.44
        // kips/in.
        float Tu0 = Pow0(Fa1 * Fa1 + Fv * Fv, 0.5f);
        strInput0 = " [Fa1^2^ + Fv^2^]^0.5^ =";
        strVarName0 = new string[] { "Fa1", "Fv" };
        VarValue0 = new float[] { Fa1, Fv };
        nFormat0 = new int[] { 1, 1 };
        strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
        Com2.FormStr0(ref n3, str3, " Resultant weld unit force:  V@r@ = ", " [F@a@^2^ + F@v@^2^]^0.5^ = ",
            strRes, Com2.Format0(Tu0, 1), " kips/in.");

        // Taken from the magnitudes, so the angle stays roughly between 0 and 90 degrees; 2.93
        // over 1.81 gives about 58. It feeds the directional factor below, and Tz is later
        // overwritten with the ratio.
        float Tz = Mathf.Atan2(Mathf.Abs(Fa1), Mathf.Abs(Fv)) * 180 / 3.14f;
        strInput0 = " tan^-1^[Fa1 / Fv] =";
        strVarName0 = new string[] { "Fa1", "Fv" };
        VarValue0 = new float[] { Fa1, Fv };
        nFormat0 = new int[] { 1, 1 };
        strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
        Com2.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[F@a@ / " +
            "F@v@] = ", strRes, Com2.Format0(Tz, 0), " ^o^");
        float Tu;

        // Tu1 and Tu2 are the two per-inch resistances, and Tu takes the smaller; on a tie Tu2 is
        // chosen, which gives the same value.
        if (optLRFD) {
            // With tp = 0.5 and Fup = 58: 0.6 x 0.5 x 58 x 0.75 = 13.05 kips/in.
            Tu1 = 0.60f * tp * Fup * 0.75f;
            // The throat is 0.707 w0. The factor 1 + 0.5 sin^1.5 rises from 1 at 0 degrees to 1.5
            // at 90. With w0 = 0.25, Fexx = 70 and Tz = 58 the result is about 7.75 kips/in, which
            // governs here.
            Tu2 = 0.707f * w0 * 0.60f * Fexx * (1f + 0.5f * Pow0(Mathf.Sin(Tz * Mathf.PI / 180), 1.5f)) * 0.75f;
            strInput0 = " Min. [0.6 x 0.75 x tp x Fup, 0.6 x 0.75 x (0.707 x w0) x Fexx x (1 + 0.5 x sin^1.5^(z1)]" +
                "  = Min. [ Vc1, Vc2] =";
            strVarName0 = new string[] { "w0", "Fup", "Fexx", "z1", "Vc1", "Vc2", "tp" };
            VarValue0 = new float[] { w0, Fup, Fexx, Tz, Tu1, Tu2, tp };
            nFormat0 = new int[] { 2, 0, 0, 1, 1, 1, 3 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 7);
            if (Tu1 < Tu2) {
                Tu = Tu1;
            } else {
                Tu = Tu2;
            }
            Com2.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , " +
                "0.6 !f!. (0.707 w@0@). F@exx@.(1 + 0.5 sin^1.5^!q!)] = ", strRes, Com2.Format0(Tu, 1), " kips/in." +
                " *J4-3, J2-4,5*");
        } else {
            // Both resistances are divided by 2.0 instead of multiplied by 0.75, so the same
            // inputs give 8.7 and about 5.17 kips/in.
            Tu1 = 0.60f * tp * Fup / 2.0f;
            Tu2 = 0.707f * w0 * 0.60f * Fexx * (1f + 0.5f * Pow0(Mathf.Sin(Tz * Mathf.PI / 180), 1.5f)) / 2.0f;
            strInput0 = " Min. [0.6 x tp x Fup / 2.0, 0.6 x (0.707 x w0) x Fexx x (1 + 0.5 x sin^1.5^(z1) / 2.0]" +
                "  = Min. [ Vc1, Vc2] =";
            strVarName0 = new string[] { "w0", "Fup", "Fexx", "z1", "Vc1", "Vc2", "tp" };
            VarValue0 = new float[] { w0, Fup, Fexx, Tz, Tu1, Tu2, tp };
            nFormat0 = new int[] { 2, 0, 0, 1, 1, 1, 3 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 7);
            if (Tu1 < Tu2) {
                Tu = Tu1;
            } else {
                Tu = Tu2;
            }
            Com2.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. " +
                "F@up@/&Omega; , 0.6 (0.707 w@0@). F@exx@.(1 + 0.5 sin^1.5^!q!)/&Omega;] = ", strRes, Com2.Format0(Tu, 1), " kips/in." +
                " *J4-3, J2-4,5*");
        }
        // Tz is reused to hold Vr / Vc: 3.44 / 7.75 is about 0.44.
        Tz = Tu0 / Tu;
        strInput0 = " Vr / Vc =";
        strVarName0 = new string[] { "Vr", "Vc" };
        VarValue0 = new float[] { Tu0, Tu };
        nFormat0 = new int[] { 1, 1 };
        strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
        Com2.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", strRes, Com2.Format0(Tz, 2));

        // Res0 only rises in these methods, so it keeps the largest ratio reported by the checks
        // that update it.
        if (Tz > Res0) {
            Res0 = Tz;
        }
    }

    /// <summary>
    /// The plate has thickness tc and width wc. Pu &gt; 0 checks tension by gross yielding and,
    /// when bolt1 &gt; 0, net fracture; any other Pu checks compression through a buckling stress.
    /// A bolted plate then also gets block shear whatever the sign of Pu. When claw2 &gt; 0, each
    /// ratio scales the load by (d1 - 2 t1) w1 / A0 before halving.
    /// </summary>
    public void USConPlate(int bolt1, int claw2, bool optLRFD, float Pu, float tc, float wc, float dh, float Fyp, float Fup,
        int n0, float g0, float p0, float e0, float w1, float t1, float d1, float A0) {
        string[] strVarName0;
        float[] VarValue0;
        int[] nFormat0;
        string strInput0, strRes;

        Commons Com2 = GameObject.Find("Main Camera").GetComponent<Commons>();

        float Tu0, Tu1, Tu2, Tu, Bs1, Bs2, E;
        // An stays 0 unless bolt1 > 0, and it is only read on that path.
        float An = 0;
        // The effective length is fixed at 1.2 x 4 = 4.8 whatever the inputs; the report prints it
        // as 1.2 L.
        float KL = 1.2f * 4f;
        // Fe, Fcr and Pc start at 1 and are assigned only on the compression path.
        float Fe = 1;
        float Fcr = 1;
        float Pc = 1;
        float E0 = 29000f;// Plate General Material in USA is A36 with modulus of elasticity= 29000


        // Strictly positive Pu takes the tension path; zero or negative Pu goes to compression.
        if (Pu > 0) {

            Com2.FormStr0(ref n3, str3, "-");
            Com2.FormStr0(ref n3, str3, "  # Connection Plates Tension Capacity:#");

            // Tu0 holds the gross area Ag here, not a force.
            Tu0 = tc * wc;
            strInput0 = " tc x wc =";
            strVarName0 = new string[] { "tc", "wc" };
            VarValue0 = new float[] { tc, wc };
            nFormat0 = new int[] { 3, 2 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
            Com2.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c@ . w@c@ = ", strRes, Com2.Format0(Tu0, 2), " in.^2^");
            if (bolt1 > 0) {
                // Two hole diameters are removed across the width: tc = 0.5, wc = 6 and dh =
                // 0.8125 give Ag = 3 and Ae of about 2.19 in.^2.
                An = Tu0 - tc * dh * 2;
                strInput0 = " Ag - 2 x tc x dh =";
                strVarName0 = new string[] { "tc", "Ag", "dh" };
                VarValue0 = new float[] { tc, Tu0, dh };
                nFormat0 = new int[] { 3, 2, 3 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 3);
                Com2.FormStr0(ref n3, str3, " Net area:  A@e@ = ", " A@g@ - 2 t@c@ . d@h@ = ", strRes, Com2.Format0(An, 2), " in.^2^");
            }
            if (optLRFD) {
                // With Fyp = 36 this is 0.9 x 3 x 36 = 97.2 kips.
                Tu1 = 0.9f * Tu0 * Fyp;
                strInput0 = " 0.9 x Ag x Fyp =";
                strVarName0 = new string[] { "Ag", "Fyp" };
                VarValue0 = new float[] { Tu0, Fyp };
                nFormat0 = new int[] { 2, 0 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                Com2.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@g@ . F@yp@ = ", strRes,
                    Com2.Format0(Tu1, 1), " kips, *D2-1* ");

                if (bolt1 > 0) {
                    // With Fup = 58 this is 0.75 x 2.19 x 58, about 95.2 kips, so fracture governs
                    // in the example.
                    Tu2 = 0.75f * An * Fup;
                    strInput0 = " 0.75 x Ae x Fup =";
                    strVarName0 = new string[] { "Ae", "Fup" };
                    VarValue0 = new float[] { An, Fup };
                    nFormat0 = new int[] { 2, 0 };
                    strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                    Com2.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@up@ = ", strRes,
                        Com2.Format0(Tu2, 1), " kips, *D2-2* ");
                } else {
                    // The minimum below is taken only when bolt1 > 0, so this 0 never becomes Tc.
                    Tu2 = 0;
                }

            } else {
                Tu1 = Tu0 * Fyp / 1.67f;
                strInput0 = " Ag x Fyp / 1.67 =";
                strVarName0 = new string[] { "Ag", "Fyp" };
                VarValue0 = new float[] { Tu0, Fyp };
                nFormat0 = new int[] { 2, 0 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                Com2.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " A@g@ . F@yp@ / &Omega; = ",
                    strRes, Com2.Format0(Tu1, 1), " kips, *D2-1* ");

                if (bolt1 > 0) {
                    Tu2 = An * Fup / 2.0f;
                    strInput0 = " Ae x Fup / 2.0 =";
                    strVarName0 = new string[] { "Ae", "Fup" };
                    VarValue0 = new float[] { An, Fup };
                    nFormat0 = new int[] { 2, 0 };
                    strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                    Com2.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@up@ / &Omega; = ", strRes,
                        Com2.Format0(Tu2, 1), " kips, *D2-2* ");
                } else {
                    Tu2 = 0;
                }
            }

            if (bolt1 > 0) {
                Tu = Tu1;
                if (Tu2 < Tu) Tu = Tu2;
                strInput0 = " Min. [ Tc1,  Tc2] =";
                strVarName0 = new string[] { "Tc1", "Tc2" };
                VarValue0 = new float[] { Tu1, Tu2 };
                nFormat0 = new int[] { 1, 1 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                Com2.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ",
                    strRes, Com2.Format0(Tu, 1), " kips");
            } else {
                Tu = Tu1;
                Com2.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " T@c1@ = ",
                    strRes, Com2.Format0(Tu, 1), " kips");
            }

            if (claw2 > 0) {
                // The fraction (d1 - 2 t1) w1 / A0 scales the force before halving. d1 = 8, t1 =
                // 0.4, w1 = 0.25 and A0 = 4 give 0.45, so Pu = 80 against Tc = 95.2 gives 80 x
                // 0.45 / 2 / 95.2, about 0.19.
                Bs1 = Pu * (d1 - 2 * t1) * w1 / A0 / 2 / Tu;
                strInput0 = "  Pu x (d1 - 2 x t1) x w1 / (2 x A0 x Tc0) =";
                strVarName0 = new string[] { "Pu", "Tc0", "d1", "A0", "w1", "t1" };
                VarValue0 = new float[] { Pu, Tu, d1, A0, w1, t1 };
                nFormat0 = new int[] { 1, 1, 2, 2, 3, 3 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 6);
                if (optLRFD) {
                    Com2.FormStr0(ref n3, str3, " P@u@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. T@c@) = ", strRes,
                    Com2.Format0(Bs1, 2));
                } else {
                    Com2.FormStr0(ref n3, str3, " P@a@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. T@c@) = ", strRes,
                    Com2.Format0(Bs1, 2));
                }
            } else {
                // Without claw2 the ratio uses half the force: 80 / 2 / 95.2 is about 0.42. Pu is
                // positive on this path, so no absolute value is taken.
                Bs1 = Pu / 2.0f / Tu;
                strInput0 = "  Pu / (2 x Tc0) =";
                strVarName0 = new string[] { "Pu", "Tc0" };
                VarValue0 = new float[] { Pu, Tu };
                nFormat0 = new int[] { 1, 1 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                if (optLRFD) {
                    Com2.FormStr0(ref n3, str3, " P@u@ / (2 T@c@) = ", strRes,
                    Com2.Format0(Bs1, 2));
                } else {
                    Com2.FormStr0(ref n3, str3, " P@a@ / (2 T@c@) = ", strRes,
                    Com2.Format0(Bs1, 2));
                }

            }
            if (Bs1 > Res0)
                Res0 = Bs1;
        } else {

            Com2.FormStr0(ref n3, str3, "-");
            Com2.FormStr0(ref n3, str3, "  # Connection Plates Compressive Capacity:#");

            // As on the tension path, Tu0 holds the gross area.
            Tu0 = tc * wc;
            strInput0 = " tc x wc =";
            strVarName0 = new string[] { "tc", "wc" };
            VarValue0 = new float[] { tc, wc };
            nFormat0 = new int[] { 3, 2 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
            Com2.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c@ . w@c@ = ", strRes, Com2.Format0(Tu0, 2), " in.^2^");


            // E3-4
            float rx = tc / 3.464f;
            strInput0 = " tc / 3.464 = ";
            strVarName0 = new string[] { "tc" };
            VarValue0 = new float[] { tc };
            nFormat0 = new int[] { 2 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 1);
            Com2.FormStr0(ref n3, str3, " Radius of gyration about weak axis: r@yc@ = ", " t@c@ / (12)^0.5^ = ", strRes,
                Com2.Format0(rx, 2), " in.");

            // rx is tc / 3.464, that is tc over the square root of 12; tc = 0.5 gives 0.144. That
            // makes KL / rx about 33.3 and Fe = pi^2 x 29000 / 1106, about 259 ksi.
            Fe = Mathf.PI * Mathf.PI * E0 / Pow0(KL / rx, 2f);


            strInput0 = " 3.14^2^ x Es0 / (1.2 x 4 / ryc)^2^ =";
            strVarName0 = new string[] { "ryc", "Es0" };
            VarValue0 = new float[] { rx, E0 };
            nFormat0 = new int[] { 3, 0 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
            Com2.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (1.2 L / r@yc@)^2^ = ", strRes, Com2.Format0(Fe, 1),
                " ksi, *E3-4* ");

            // With Fyp = 36 the limit 0.44 Fyp is 15.84, so Fe = 259 takes this branch and gives
            // Fcr = 36 x 0.658^0.139, about 34.0 ksi.
            if (Fe >= 0.44f * Fyp) {
                Fcr = Fyp * Pow0(0.658f, Fyp / Fe);
                Com2.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@yp@,  ");
                strInput0 = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] =";
                strVarName0 = new string[] { "Fyp", "Fe" };
                VarValue0 = new float[] { Fyp, Fe };
                nFormat0 = new int[] { 0, 1 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                Com2.FormStr0(ref n3, str3, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ",
                    strRes, Com2.Format0(Fcr, 1), " ksi,  *E3-2* ");
            } else {
                // Reached only when Fe < 0.44 Fyp, which with KL fixed at 4.8 means a thin tc.
                Fcr = 0.877f * Fe;
                Com2.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@yp@,  ");
                strInput0 = " 0.877 x Fe =";
                strVarName0 = new string[] { "Fe" };
                VarValue0 = new float[] { Fe };
                nFormat0 = new int[] { 1 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 1);
                Com2.FormStr0(ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", strRes,
                    Com2.Format0(Fcr, 1), " ksi, *E3-3* ");
            }

            if (optLRFD) {
                // 0.9 x 3 x 34.0 gives a Pc of about 91.7 kips; the allowable branch instead
                // divides Ag Fcr by 1.67, about 61 kips.
                Pc = 0.9f * Tu0 * Fcr;
                strInput0 = " 0.9 x Ag x Fcr =";
                strVarName0 = new string[] { "Ag", "Fcr" };
                VarValue0 = new float[] { Tu0, Fcr };
                nFormat0 = new int[] { 2, 1 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                Com2.FormStr0(ref n3, str3, " P@c@ = ", " !f! . A@g@. F@cr@ = ", strRes,
                    Com2.Format0(Pc, 1), " kips, *E3-1* ");
            } else {
                Pc = Tu0 * Fcr / 1.67f;
                strInput0 = " Ag x Fcr / 1.67 =";
                strVarName0 = new string[] { "Ag", "Fcr" };
                VarValue0 = new float[] { Tu0, Fcr };
                nFormat0 = new int[] { 2, 1 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                Com2.FormStr0(ref n3, str3, " P@c@ = ", " A@g@. F@cr@ / &Omega; = ", strRes,
                    Com2.Format0(Pc, 1), " kips, *E3-1* ");
            }

            if (claw2 > 0) {
                // Pu is zero or negative on this path, so its absolute value is taken before
                // forming the ratio.
                Bs1 = Mathf.Abs(Pu) * (d1 - 2 * t1) * w1 / A0 / 2 / Pc;

                strInput0 = "  |Pu| x (d1 - 2 x t1) x w1 / (2 x A0 x Pc) =";
                strVarName0 = new string[] { "Pu", "Pc", "d1", "A0", "w1", "t1" };
                VarValue0 = new float[] { Pu, Pc, d1, A0, w1, t1 };
                nFormat0 = new int[] { 1, 1, 2, 2, 3, 3 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 6);
                if (optLRFD) {
                    Com2.FormStr0(ref n3, str3, " P@u@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. P@c@) = ", strRes,
                    Com2.Format0(Bs1, 2));
                } else {
                    Com2.FormStr0(ref n3, str3, " P@a@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. P@c@) = ", strRes,
                    Com2.Format0(Bs1, 2));
                }

            } else {
                // Pu = -80 against Pc = 91.7 gives 80 / 2 / 91.7, about 0.44.
                Bs1 = Mathf.Abs(Pu) / 2f / Pc;
                strInput0 = "  |Pu| / (2 x Pc) =";
                strVarName0 = new string[] { "Pu", "Pc" };
                VarValue0 = new float[] { Pu, Pc };
                nFormat0 = new int[] { 1, 1 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                if (optLRFD) {
                    Com2.FormStr0(ref n3, str3, " P@u@ / (2 P@c@) = ", strRes, Com2.Format0(Bs1, 2));
                } else {
                    Com2.FormStr0(ref n3, str3, " P@a@ / (2 P@c@) = ", strRes, Com2.Format0(Bs1, 2));
                }
            }

            if (Bs1 > Res0)
                Res0 = (float)Bs1;
        }


        // Runs for any bolted plate after either the tension or the compression check, and its
        // ratio competes for Res0 the same way.
        if (bolt1 > 0) {
            //5. Block Shear Failure
            //The appropriate formula and resitance factor for are specified in Part 9 of AISC.
            Com2.FormStr0(ref n3, str3, "-");
            Com2.FormStr0(ref n3, str3, "  # Connection Plates Block Shear:#");
            // Counts two shear planes, each (n0 - 1) pitches plus e0 long. n0 = 3, p0 = 3, e0 =
            // 1.5 and tc = 0.5 give 2 x 7.5 x 0.5 = 7.5 in.^2.
            float Agv = 2f * ((n0 - 1) * p0 + e0) * tc;
            strInput0 = " 2 x [(n0 - 1) x p0 + e0] x tc = ";
            strVarName0 = new string[] { "n0", "p0", "e0", "tc" };
            VarValue0 = new float[] { n0, p0, e0, tc };
            nFormat0 = new int[] { 0, 2, 2, 2 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 4);
            Com2.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . t@c@  = ",
                strRes, Com2.Format0(Agv, 2), " in.^2^");

            // Each plane loses n0 - 0.5 hole diameters: 7.5 - 2 x 0.8125 x 2.5 x 0.5 gives about
            // 5.47 in.^2, held in Bs2.
            Bs2 = Agv - dh * (n0 - 0.5f) * tc * 2f;
            strInput0 = " Agv - 2 x dh x (n0 - 0.5) x tc =";
            strVarName0 = new string[] { "Agv", "dh", "tc", "n0" };
            VarValue0 = new float[] { Agv, dh, tc, n0 };
            nFormat0 = new int[] { 2, 3, 2, 0 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 4);
            Com2.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . t@c@ = ",
                strRes, Com2.Format0(Bs2, 2), " in.^2^");

            // The tension strip is the narrower of g0 and wc - g0, minus one hole. g0 = 2 and wc =
            // 6 take the else branch and give (2 - 0.8125) x 0.5, about 0.59 in.^2. Bs1 holds this
            // area until it is reused for the ratio.
            if (g0 > wc - g0) {
                Bs1 = (wc - g0 - dh) * tc;
                strInput0 = " (wc - g0 - dh) x tc =";
                strVarName0 = new string[] { "wc", "dh", "tc", "g0" };
                VarValue0 = new float[] { wc, dh, tc, g0 };
                nFormat0 = new int[] { 2, 3, 2, 2 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 4);
                Com2.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (w@c@ - g@0@ - d@h@) . t@c@ = ",
                    strRes, Com2.Format0(Bs1, 2), " in.^2^");
            } else {
                Bs1 = (g0 - dh) * tc;
                strInput0 = " (g0 - dh) x tc =";
                strVarName0 = new string[] { "dh", "tc", "g0" };
                VarValue0 = new float[] { dh, tc, g0 };
                nFormat0 = new int[] { 3, 2, 2 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 3);
                Com2.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@0@ - d@h@) . t@c@ = ",
                    strRes, Com2.Format0(Bs1, 2), " in.^2^");

            }

            if (optLRFD) {
                // E holds the gross-shear form Vc1: 0.75 x (0.59 x 58 + 0.6 x 7.5 x 36), about 147
                // kips.
                E = 0.75f * (Bs1 * Fup + 0.60f * Agv * Fyp);
                strInput0 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
                strVarName0 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                VarValue0 = new float[] { Bs1, Fyp, Agv, Fup };
                nFormat0 = new int[] { 2, 0, 2, 0 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 4);
                Com2.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ",
                    strRes, Com2.Format0(E, 1), " kips, *J4-5*  ");

                // Tu2 is reused for the net-shear form Vc2: 0.75 x (0.59 x 58 + 0.6 x 5.47 x 58),
                // about 169 kips.
                Tu2 = 0.75f * (Bs1 * Fup + 0.60f * Bs2 * Fup);
                strInput0 = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
                strVarName0 = new string[] { "Ant", "Fup", "Anv" };
                VarValue0 = new float[] { Bs1, Fup, Bs2 };
                nFormat0 = new int[] { 2, 0, 2 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 3);
                Com2.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ",
                    strRes, Com2.Format0(Tu2, 1), " kips, *J4-5*  ");
            } else {
                // Each sum is divided by 2.0 in place of the 0.75 factor.
                E = (Bs1 * Fup + 0.60f * Agv * Fyp) / 2.0f;
                strInput0 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
                strVarName0 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                VarValue0 = new float[] { Bs1, Fyp, Agv, Fup };
                nFormat0 = new int[] { 2, 0, 2, 0 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 4);
                Com2.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ",
                    strRes, Com2.Format0(E, 1), " kips, *J4-5*  ");

                Tu2 = (Bs1 * Fup + 0.60f * Bs2 * Fup) / 2.0f;
                strInput0 = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
                strVarName0 = new string[] { "Ant", "Fup", "Anv" };
                VarValue0 = new float[] { Bs1, Fup, Bs2 };
                nFormat0 = new int[] { 2, 0, 2 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 3);
                Com2.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ",
                    strRes, Com2.Format0(Tu2, 1), " kips, *J4-5*  ");
            }
            // Vc keeps the smaller form, which is Vc1 in the example at about 147 kips.
            float Vc = E;
            if (Vc > Tu2) {
                Vc = Tu2;
            }
            strInput0 = " Min. [ Vc1,  Vc2] =";
            strVarName0 = new string[] { "Vc1", "Vc2" };
            VarValue0 = new float[] { E, Tu2 };
            nFormat0 = new int[] { 1, 1 };
            strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
            Com2.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ",
                strRes, Com2.Format0(Vc, 1), " kips");

            if (claw2 > 0) {
                // Bs1 changes here from the tension area to the ratio; the claw2 scaling matches
                // the plate checks.
                Bs1 = Mathf.Abs(Pu) * (d1 - 2 * t1) * w1 / A0 / 2 / Vc;
                strInput0 = "  |Pu| x (d1 - 2 x t1) x w1 / (2 x A0 x Vc) =";
                strVarName0 = new string[] { "Pu", "Vc", "d1", "A0", "w1", "t1" };
                VarValue0 = new float[] { Pu, Vc, d1, A0, w1, t1 };
                nFormat0 = new int[] { 1, 1, 2, 2, 3, 3 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 6);
                if (optLRFD) {
                    Com2.FormStr0(ref n3, str3, " P@u@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. V@c@) = ", strRes,
                    Com2.Format0(Bs1, 2));
                } else {
                    Com2.FormStr0(ref n3, str3, " P@a@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. V@c@) = ", strRes,
                    Com2.Format0(Bs1, 2));
                }
            } else {
                // 80 / 2 / 147 is about 0.27.
                Bs1 = (Mathf.Abs(Pu)) / 2.0f / Vc;
                strInput0 = "  Pu / (2 x Vc) =";
                strVarName0 = new string[] { "Pu", "Vc" };
                VarValue0 = new float[] { Pu, Vc };
                nFormat0 = new int[] { 1, 1 };
                strRes = Com2.StrFormu(strInput0, strVarName0, VarValue0, nFormat0, 2);
                if (optLRFD) {
                    Com2.FormStr0(ref n3, str3, " P@u@ / (2 V@c@) = ", strRes, Com2.Format0(Bs1, 2));
                } else {
                    Com2.FormStr0(ref n3, str3, " P@a@ / (2 V@c@) = ", strRes, Com2.Format0(Bs1, 2));
                }

            }


            // A ratio replaces Res0 only when it is larger, so block shear never lowers a ratio
            // already stored by an earlier check.
            if (Bs1 > Res0)
                Res0 = Bs1;
        }
    }
}
