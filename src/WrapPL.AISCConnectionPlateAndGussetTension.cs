/*
 * Checks steel connection plates and a gusset plate against the strength formulas that the report
 * text labels D2, E3 and J4, and writes each step into a formatted report. USConPlate handles the
 * plates: it takes the tension path when Pu is positive and the compression path otherwise, then
 * adds a block shear check when bolt0 is positive. USGrossSec derives the Whitmore-section area
 * Apc and radius ry as out values, and USGPlateTen checks yielding and rupture for a given Apc.
 * Every method looks up Commons on the object named "Main Camera" and writes through the shared
 * fields n3 and str3, so report order follows call order. Each check can raise the shared ratio
 * Res0 but never lowers it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WrapPL : MonoBehaviour {

    /// <summary>
    /// Pu's sign selects the axial check, so Pu == 0 goes to compression. bolt0 &gt; 0 turns on the
    /// net-area fracture check and the block shear check, and claw3 &gt; 0 switches the ratio
    /// formulas to the scaled (d1 - 2 t1) w1 / (2 A0) form. optLRFD selects the phi multipliers
    /// (0.9, 0.75) instead of the Omega divisors (1.67, 2.0).
    /// </summary>
    public void USConPlate(int bolt0, int claw3, bool optLRFD,
          float Pu, float tc, float wc, float dh,
          float Fyp, float Fup, float e0, float p0,
          float g0, int n0, float w1, float t1, float d1, float A0) {
        // Tp2 starts at 0 because it is assigned only when bolts are present, yet it is still
        // listed in the tension section.
        float Tp1, Tp2 = 0, Tc, Vc1, Vc2, Vc;
        float Apg_v, Apn_v, Apn_t;
        float Ag = 0, Ae = 0, Ryp = 0, RatLPC = 0;
        float Fe, Fcr, Pc1;
        string txt1, txt2; string[] namX; float[] valX; int[] ndeX;
        // The lookup needs a GameObject named "Main Camera" carrying Commons. If GameObject.Find
        // returns null, GetComponent throws before any output is written.
        Commons WOBC5 = GameObject.Find("Main Camera").GetComponent<Commons>();
        // Modulus used in the buckling stress Fe, in the ksi units the report prints.
        float Es0 = 29000;
        if (Pu > 0) {
            WOBC5.FormStr0(ref n3, str3, "-");
            WOBC5.FormStr0(ref n3, str3, "  # Connection Plates Tension Capacity:#");
            Ag = tc * wc;
            // namX, valX and ndeX are parallel arrays with one entry per name. The final StrFormu
            // argument equals their length in every call in this file, so edit all four together
            // when a formula changes.
            txt1 = " tc x wc ="; namX = new string[] { "tc", "wc" }; valX = new float[] { tc, wc }; ndeX = new int[] { 3, 2 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, "    Gross area:  A@g@ = ", " t@c@ . w@c@ = ", txt2, WOBC5.Format0(Ag, 2), " in.^2^");
            if (bolt0 > 0) {
                // Deducts two holes of diameter dh across the width. Example: tc = 0.5, wc = 6, dh
                // = 0.875 gives Ag = 3.0 and Ae = 3.0 - 0.875 = 2.125.
                Ae = Ag - tc * dh * 2.0f;
                txt1 = " Ag - 2 x tc x dh ="; namX = new string[] { "tc", "Ag", "dh" }; valX = new float[] { tc, Ag, dh }; ndeX = new int[] { 3, 2, 3 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 3);
                WOBC5.FormStr0(ref n3, str3, "    Net area:  A@e@ = ", " A@g@ - 2 t@c@ . d@h@ = ", txt2, WOBC5.Format0(Ae, 2), " in.^2^");
            }

            // LRFD example with Ag = 3.0, Ae = 2.125, Fyp = 36 and Fup = 58: Tp1 = 0.9 x 3 x 36 =
            // 97.2 and Tp2 = 0.75 x 2.125 x 58 = 92.4.
            if (optLRFD) {
                Tp1 = 0.9f * Ag * Fyp;
                txt1 = " 0.9 x Ag x Fyp ="; namX = new string[] { "Ag", "Fyp" }; valX = new float[] { Ag, Fyp }; ndeX = new int[] { 2, 0 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                WOBC5.FormStr0(ref n3, str3, "    Yielding strength:  T@c1@ = ", " !f! . A@g@ . F@yp@ = ", txt2, WOBC5.Format0(Tp1, 1), " kips, *D2-1* ");
                if (bolt0 > 0) {
                    Tp2 = 0.75f * Ae * Fup;
                    txt1 = " 0.75 x Ae x Fup ="; namX = new string[] { "Ae", "Fup" }; valX = new float[] { Ae, Fup }; ndeX = new int[] { 2, 0 };
                    txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                    WOBC5.FormStr0(ref n3, str3, "    Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@up@ = ", txt2, WOBC5.Format0(Tp2, 1), " kips, *D2-2* ");
                }
            } else {
                // ASD uses the same formulas with the factor applied as a divisor instead:
                // yielding divides by 1.67 and fracture divides by 2.0.
                Tp1 = Ag * Fyp / 1.67f;
                txt1 = " Ag x Fyp / 1.67 ="; namX = new string[] { "Ag", "Fyp" }; valX = new float[] { Ag, Fyp }; ndeX = new int[] { 2, 0 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                WOBC5.FormStr0(ref n3, str3, "    Yielding strength:  T@c1@ = ", " A@g@ . F@yp@ / &Omega; = ", txt2, WOBC5.Format0(Tp1, 1), " kips, *D2-1* ");
                if (bolt0 > 0) {
                    Tp2 = Ae * Fup / 2.0f;
                    txt1 = " Ae x Fup / 2.0 ="; namX = new string[] { "Ae", "Fup" }; valX = new float[] { Ae, Fup }; ndeX = new int[] { 2, 0 };
                    txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                    WOBC5.FormStr0(ref n3, str3, "    Fracture strength:  T@c2@ = ", " A@e@ . F@up@ / &Omega; = ", txt2, WOBC5.Format0(Tp2, 1), " kips, *D2-2* ");
                }
            }
            if (bolt0 > 0) {
                // Tc is the smaller of yielding and fracture. With the numbers above, Tc = 92.4,
                // so fracture governs.
                Tc = Tp1;
                if (Tp2 < Tc) { Tc = Tp2; }
                txt1 = " Min. [ Tc1,  Tc2] ="; namX = new string[] { "Tc1", "Tc2" }; valX = new float[] { Tp1, Tp2 }; ndeX = new int[] { 1, 1 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                WOBC5.FormStr0(ref n3, str3, "    Factored tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", txt2, WOBC5.Format0(Tc, 1), " kips");
            } else {
                // Without bolts only yielding applies, and the zero Tp2 is never read.
                Tc = Tp1;
                WOBC5.FormStr0(ref n3, str3, "    Factored tensile strength of bracing:  T@c@ = T@c1@ = ", WOBC5.Format0(Tc, 1), " kips");
            }
            if (claw3 > 0) {
                // Scales Pu by (d1 - 2 t1) w1 / A0 before dividing by twice Tc. Example: d1 = 10,
                // t1 = 0.5, w1 = 0.3, A0 = 5 gives 9 x 0.3 / 10 = 0.27, so Pu = 100 and Tc = 92.4
                // give 0.15.
                RatLPC = Pu * (d1 - 2.0f * t1) * w1 / (A0 * 2.0f) / Tc;
                txt1 = "  Pu x (d1 - 2 x t1) x w1 / (2 x A0 x Tc0) ="; namX = new string[] { "Pu", "Tc0", "d1", "A0", "w1", "t1" };
                valX = new float[] { Pu, Tc, d1, A0, w1, t1 }; ndeX = new int[] { 1, 1, 2, 2, 3, 3 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 6);
                if (optLRFD) {
                    WOBC5.FormStr0(ref n3, str3, " P@u@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. T@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                } else {
                    WOBC5.FormStr0(ref n3, str3, " P@a@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. T@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                }
            } else {
                // Plain case: Pu = 100 with Tc = 92.4 gives 100 / 184.8 = 0.54.
                RatLPC = Pu / (2.0f * Tc);
                txt1 = "  Pu / (2 x Tc0) ="; namX = new string[] { "Pu", "Tc0" }; valX = new float[] { Pu, Tc }; ndeX = new int[] { 1, 1 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                if (optLRFD) {
                    WOBC5.FormStr0(ref n3, str3, " P@u@ / (2 T@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                } else {
                    WOBC5.FormStr0(ref n3, str3, " P@a@ / (2 T@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                }
            }
            // Res0 keeps the largest ratio seen so far, across this and the other checks.
            if (RatLPC > Res0) { Res0 = RatLPC; }
        }    //     Tension
        else {
            // Compression path. It is reached for Pu <= 0, so the ratios below use Mathf.Abs(Pu).
            WOBC5.FormStr0(ref n3, str3, "-");
            WOBC5.FormStr0(ref n3, str3, "  # Connection Plates Compressive Capacity:#");
            Ag = tc * wc;
            txt1 = " tc x wc ="; namX = new string[] { "tc", "wc" }; valX = new float[] { tc, wc }; ndeX = new int[] { 3, 2 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, "    Gross area:  A@g@ = ", " t@c@ . w@c@ = ", txt2, WOBC5.Format0(Ag, 2), " in.^2^");
            // 3.464 is the square root of 12, as the printed formula shows, so this is the radius
            // of a solid rectangle about its thin side. Example: tc = 0.5 gives 0.144.
            Ryp = tc / 3.464f;
            txt1 = " tc / 3.464 = "; namX = new string[] { "tc" }; valX = new float[] { tc }; ndeX = new int[] { 3 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 1);
            WOBC5.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@yc@ = ", " t@c@ / (12)^0.5^ = ", txt2, WOBC5.Format0(Ryp, 2), " in.");
            // 4.8 is the 1.2 x 4 effective length shown in the report text. With Ryp = 0.144, the
            // slenderness is about 33.3, so Fe = pi^2 x 29000 / 1106, which is about 259 ksi.
            Fe = Mathf.PI * Mathf.PI * Es0 / Pow0((4.8f / Ryp), 2f);
            txt1 = " 3.14^2^ x Es0 / (1.2 x 4 / ryc)^2^ ="; namX = new string[] { "ryc", "Es0" }; valX = new float[] { Ryp, Es0 }; ndeX = new int[] { 3, 0 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (1.2 L / r@yc@)^2^ = ", txt2, WOBC5.Format0(Fe, 1), " ksi, *E3-4* ");

            // Chooses between the two Fcr formulas at Fe = 0.44 Fyp. Example: Fyp = 36 gives a
            // limit of 15.84, so Fe = 259 takes the 0.658 power branch, giving Fcr = 36 x
            // 0.658^0.139, which is about 34.0.
            if (Fe >= 0.44f * Fyp) {
                Fcr = Fyp * Pow0(0.658f, Fyp / Fe);
                WOBC5.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@yp@,  ");
                txt1 = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] ="; namX = new string[] { "Fyp", "Fe" }; valX = new float[] { Fyp, Fe }; ndeX = new int[] { 0, 1 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                WOBC5.FormStr0(ref n3, str3, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", txt2, WOBC5.Format0(Fcr, 1), " ksi,  *E3-2* ");
            } else {
                // Branch for elastic buckling when Fe falls below 0.44 Fyp.
                Fcr = 0.877f * Fe;
                WOBC5.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@yp@,  ");
                txt1 = " 0.877 x Fe ="; namX = new string[] { "Fe" }; valX = new float[] { Fe }; ndeX = new int[] { 1 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 1);
                WOBC5.FormStr0(ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", txt2, WOBC5.Format0(Fcr, 1), " ksi, *E3-3* ");
            }
            if (optLRFD) {
                // Example: 0.9 x 3.0 x 34.0 gives about 91.7 kips.
                Pc1 = 0.9f * Ag * Fcr;
                txt1 = " 0.9 x Ag x Fcr ="; namX = new string[] { "Ag", "Fcr" }; valX = new float[] { Ag, Fcr }; ndeX = new int[] { 2, 1 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                WOBC5.FormStr0(ref n3, str3, " P@c@ = ", " !f! . A@g@. F@cr@ = ", txt2, WOBC5.Format0(Pc1, 1), " kips, *E3-1* ");
            } else {
                Pc1 = Ag * Fcr / 1.67f;
                txt1 = " Ag x Fcr / 1.67 ="; namX = new string[] { "Ag", "Fcr" }; valX = new float[] { Ag, Fcr }; ndeX = new int[] { 2, 1 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                WOBC5.FormStr0(ref n3, str3, " P@c@ = ", " A@g@. F@cr@ / &Omega; = ", txt2, WOBC5.Format0(Pc1, 1), " kips, *E3-1* ");
            }
            if (claw3 > 0) {
                // Same scaled ratio as the tension case, but divided by the buckling capacity Pc1
                // and using the magnitude of Pu.
                RatLPC = Mathf.Abs(Pu) * (d1 - 2.0f * t1) * w1 / (A0 * 2.0f) / Pc1;
                txt1 = "  |Pu| x (d1 - 2 x t1) x w1 / (2 x A0 x Pc) ="; namX = new string[] { "Pu", "Pc", "d1", "A0", "w1", "t1" };
                valX = new float[] { Pu, Pc1, d1, A0, w1, t1 }; ndeX = new int[] { 1, 1, 2, 2, 3, 3 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 6);
                if (optLRFD) {
                    WOBC5.FormStr0(ref n3, str3, " P@u@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. P@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                } else {
                    WOBC5.FormStr0(ref n3, str3, " P@a@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. P@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                }
            } else {
                // Example: Pu = -100 with Pc1 = 91.7 gives 100 / 183.4 = 0.55.
                RatLPC = Mathf.Abs(Pu) / (2.0f * Pc1);
                txt1 = "  |Pu| / (2 x Pc) ="; namX = new string[] { "Pu", "Pc" }; valX = new float[] { Pu, Pc1 }; ndeX = new int[] { 1, 1 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                if (optLRFD) {
                    WOBC5.FormStr0(ref n3, str3, " P@u@ / (2 P@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                } else {
                    WOBC5.FormStr0(ref n3, str3, " P@a@ / (2 P@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                }
            }
            // The compression ratio feeds the same running maximum as the tension ratio.
            if (RatLPC > Res0) { Res0 = RatLPC; }
        }    //      compression

        // Block shear runs after either axial path whenever bolts are present, so a bolted plate
        // always gets two ratios compared into Res0.
        if (bolt0 > 0) {
            WOBC5.FormStr0(ref n3, str3, "-");
            WOBC5.FormStr0(ref n3, str3, "  # Connection Plates Block Shear:#");
            // Two shear planes, each running (n0 - 1) pitches plus the end distance. Example: n0 =
            // 3, p0 = 3, e0 = 1.5, tc = 0.5 gives (6 + 1.5) x 0.5 x 2 = 7.5.
            Apg_v = ((n0 - 1) * p0 + e0) * tc * 2.0f;
            txt1 = " 2 x [(n0 - 1) x p0 + e0] x tc = "; namX = new string[] { "n0", "p0", "e0", "tc" }; valX = new float[] { n0, p0, e0, tc }; ndeX = new int[] { 0, 2, 2, 3 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 4);
            WOBC5.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . t@c@  = ", txt2, WOBC5.Format0(Apg_v, 2), " in.^2^");
            // Removes n0 - 0.5 holes per plane, because the last hole counts as half. Example: 7.5
            // - 0.875 x 2.5 x 0.5 x 2 = 5.31.
            Apn_v = Apg_v - dh * (n0 - 0.5f) * tc * 2.0f;
            txt1 = " Agv - 2 x dh x (n0 - 0.5) x tc ="; namX = new string[] { "Agv", "dh", "tc", "n0" }; valX = new float[] { Apg_v, dh, tc, n0 }; ndeX = new int[] { 2, 3, 3, 0 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 4);
            WOBC5.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . t@c@ = ", txt2, WOBC5.Format0(Apn_v, 2), " in.^2^");
            // The tension plane uses the smaller of g0 and wc - g0. When they are equal, the else
            // branch gives the same value. Example: wc = 6, g0 = 2 gives (2 - 0.875) x 0.5 =
            // 0.5625.
            if (g0 < wc - g0) {
                Apn_t = (g0 - dh) * tc;
                txt1 = " (g0 - dh) x tc ="; namX = new string[] { "dh", "tc", "g0" }; valX = new float[] { dh, tc, g0 }; ndeX = new int[] { 3, 3, 2 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 3);
                WOBC5.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@0@ - d@h@) . t@c@ = ", txt2, WOBC5.Format0(Apn_t, 2), " in.^2^");
            } else {
                // Here the far edge distance wc - g0 is the shorter one, and a single half-hole
                // width dh is deducted.
                Apn_t = (wc - g0 - dh) * tc;
                txt1 = " (wc - g0 - dh) x tc ="; namX = new string[] { "wc", "dh", "tc", "g0" }; valX = new float[] { wc, dh, tc, g0 }; ndeX = new int[] { 2, 3, 3, 2 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 4);
                WOBC5.FormStr0(ref n3, str3, "     Net area in tension for block failure:  A@nt@ = ", " (w@c@ - g@0@ - d@h@) . t@c@ = ", txt2, WOBC5.Format0(Apn_t, 2), " in.^2^");
            }

            if (optLRFD) {
                // Gross-shear yielding form. Example: 0.75 x (0.5625 x 58 + 0.6 x 7.5 x 36) = 0.75
                // x 194.6, which is about 146.0 kips.
                Vc1 = 0.75f * (Apn_t * Fup + 0.6f * Apg_v * Fyp);
                txt1 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) ="; namX = new string[] { "Ant", "Fyp", "Agv", "Fup" }; valX = new float[] { Apn_t, Fyp, Apg_v, Fup }; ndeX = new int[] { 2, 0, 2, 0 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 4);
                WOBC5.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", txt2, WOBC5.Format0(Vc1, 1), " kips, *J4-5*  ");
                // Net-shear rupture form. Example: 0.75 x (32.6 + 0.6 x 5.31 x 58) = 0.75 x 217.5,
                // which is about 163.1 kips.
                Vc2 = 0.75f * (Apn_t * Fup + 0.6f * Apn_v * Fup);
                txt1 = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) ="; namX = new string[] { "Ant", "Fup", "Anv" }; valX = new float[] { Apn_t, Fup, Apn_v }; ndeX = new int[] { 2, 0, 2 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 3);
                WOBC5.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", txt2, WOBC5.Format0(Vc2, 1), " kips, *J4-5* ");
            } else {
                // ASD versions of the same two sums, each divided by 2.0.
                Vc1 = (Apn_t * Fup + 0.6f * Apg_v * Fyp) / 2.0f;
                txt1 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 ="; namX = new string[] { "Ant", "Fyp", "Agv", "Fup" }; valX = new float[] { Apn_t, Fyp, Apg_v, Fup }; ndeX = new int[] { 2, 0, 2, 0 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 4);
                WOBC5.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", txt2, WOBC5.Format0(Vc1, 1), " kips, *J4-5*  ");
                Vc2 = (Apn_t * Fup + 0.6f * Apn_v * Fup) / 2.0f;
                txt1 = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 ="; namX = new string[] { "Ant", "Fup", "Anv" }; valX = new float[] { Apn_t, Fup, Apn_v }; ndeX = new int[] { 2, 0, 2 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 3);
                WOBC5.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", txt2, WOBC5.Format0(Vc2, 1), " kips, *J4-5* ");
            }
            // The lower of the two forms governs. In the example, Vc = 146.0, from the gross-shear
            // form.
            Vc = Vc1; if (Vc > Vc2) { Vc = Vc2; }
            txt1 = " Min. [ Vc1,  Vc2] ="; namX = new string[] { "Vc1", "Vc2" }; valX = new float[] { Vc1, Vc2 }; ndeX = new int[] { 1, 1 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", txt2, WOBC5.Format0(Vc, 1), " kips");
            if (claw3 > 0) {
                // Uses the same scaling as the axial ratios, with the magnitude of Pu, so it
                // covers both the tension and the compression paths.
                RatLPC = Mathf.Abs(Pu) * (d1 - 2.0f * t1) * w1 / (A0 * 2.0f) / Vc;
                txt1 = "  |Pu| x (d1 - 2 x t1) x w1 / (2 x A0 x Vc) ="; namX = new string[] { "Pu", "Vc", "d1", "A0", "w1", "t1" };
                valX = new float[] { Pu, Vc, d1, A0, w1, t1 }; ndeX = new int[] { 1, 1, 2, 2, 3, 3 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 6);
                if (optLRFD) {
                    WOBC5.FormStr0(ref n3, str3, " P@u@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. V@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                } else {
                    WOBC5.FormStr0(ref n3, str3, " P@a@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. V@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                }
            } else {
                // The plain ratio also uses the magnitude of Pu, although the printed template
                // names it Pu.
                RatLPC = Mathf.Abs(Pu) / (2.0f * Vc);
                txt1 = "  Pu / (2 x Vc) ="; namX = new string[] { "Pu", "Vc" }; valX = new float[] { Pu, Vc }; ndeX = new int[] { 1, 1 };
                txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
                if (optLRFD) {
                    WOBC5.FormStr0(ref n3, str3, " P@u@ / (2 V@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                } else {
                    WOBC5.FormStr0(ref n3, str3, " P@a@ / (2 V@c@) = ", txt2, WOBC5.Format0(RatLPC, 2));
                }
            }

            // The block shear ratio can replace the axial ratio in Res0 only if it is larger.
            if (RatLPC > Res0) { Res0 = RatLPC; }
        }    //      bolt
    }

    /// <summary>
    /// Runs two independent checks on the same area Apc, yielding with Fyp and rupture with Fup,
    /// and compares each ratio into Res0. Pu is used as given, so a negative Pu yields negative
    /// ratios that never raise Res0. Apc is expected in the tp x Bw form that USGrossSec returns.
    /// </summary>
    public void USGPlateTen(bool optLRFD, float Fyp, float Fup, float Apc, float Pu) {
        float Tn1, Tn2, Res1;
        string txt1, txt2; string[] namX; float[] valX; int[] ndeX;
        Commons WOBC5 = GameObject.Find("Main Camera").GetComponent<Commons>();
        WOBC5.FormStr0(ref n3, str3, "-");
        WOBC5.FormStr0(ref n3, str3, "  # Gusset Plate tensile Yielding :#");
        if (optLRFD) {
            // Example: Apc = 5 and Fyp = 36 give 162 kips, so Pu = 100 gives a ratio of 0.62.
            Tn1 = 0.9f * Apc * Fyp;
            txt1 = " 0.9 x Apc x Fyp ="; namX = new string[] { "Apc", "Fyp" }; valX = new float[] { Apc, Fyp }; ndeX = new int[] { 2, 0 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, " T@c@ = ", " !f!. A@pc@. F@yp@ = ", txt2, WOBC5.Format0(Tn1, 1), " kips, *D2-1* ");
            Res1 = Pu / Tn1;
            txt1 = " Pu / Tc0 ="; namX = new string[] { "Pu", "Tc0" }; valX = new float[] { Pu, Tn1 }; ndeX = new int[] { 1, 1 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, " P@u@ / T@c@ = ", txt2, WOBC5.Format0(Res1, 2));
        } else {
            Tn1 = Apc * Fyp / 1.67f;
            txt1 = " Apc x Fyp / 1.67 ="; namX = new string[] { "Apc", "Fyp" }; valX = new float[] { Apc, Fyp }; ndeX = new int[] { 2, 0 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, " T@c@ = ", " A@pc@. F@yp@ / &Omega; = ", txt2, WOBC5.Format0(Tn1, 1), " kips, *D2-1* ");
            Res1 = Pu / Tn1;
            txt1 = " Pu / Tc0 ="; namX = new string[] { "Pu", "Tc0" }; valX = new float[] { Pu, Tn1 }; ndeX = new int[] { 1, 1 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, " P@a@ / T@c@ = ", txt2, WOBC5.Format0(Res1, 2));
        }
        // The check runs before Res1 is reused for rupture, so the yielding ratio is not lost.
        if (Res1 > Res0) { Res0 = Res1; }
        WOBC5.FormStr0(ref n3, str3, "-");
        WOBC5.FormStr0(ref n3, str3, "  # Gusset Plate Tensile Rupture#");
        if (optLRFD) {
            // Rupture uses the same gross Apc with Fup. Example: 0.75 x 5 x 58 = 217.5 kips, so Pu
            // = 100 gives 0.46, which leaves Res0 at 0.62 from yielding.
            Tn2 = 0.75f * Apc * Fup;
            txt1 = " 0.75 x Apc x Fup ="; namX = new string[] { "Apc", "Fup" }; valX = new float[] { Apc, Fup }; ndeX = new int[] { 2, 0 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, " T@c@ = ", " !f!. A@pc@. F@up@ = ", txt2, WOBC5.Format0(Tn2, 1), " kips, *D2-2* ");
            Res1 = Pu / Tn2;
            txt1 = " Pu / Tc0 ="; namX = new string[] { "Pu", "Tc0" }; valX = new float[] { Pu, Tn2 }; ndeX = new int[] { 1, 1 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, " P@u@ / T@c@ = ", txt2, WOBC5.Format0(Res1, 2));
        } else {
            // ASD rupture divides by 2.0, against 1.67 for yielding.
            Tn2 = Apc * Fup / 2.0f;
            txt1 = " Apc x Fup / 2.0 ="; namX = new string[] { "Apc", "Fup" }; valX = new float[] { Apc, Fup }; ndeX = new int[] { 2, 0 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, " T@c@ = ", " A@pc@. F@up@ / &Omega; = ", txt2, WOBC5.Format0(Tn2, 1), " kips, *D2-2* ");
            Res1 = Pu / Tn2;
            txt1 = " Pu / Tc0 ="; namX = new string[] { "Pu", "Tc0" }; valX = new float[] { Pu, Tn2 }; ndeX = new int[] { 1, 1 };
            txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
            WOBC5.FormStr0(ref n3, str3, " P@a@ / T@c@ = ", txt2, WOBC5.Format0(Res1, 2));
        }
        // After both checks, Res0 holds the larger of its earlier value and the two gusset ratios.
        if (Res1 > Res0) { Res0 = Res1; }
    }

    /// <summary>
    /// Prints the supplied Whitmore length bw, then returns Apc and ry through out parameters. Both
    /// are assigned before any formatting call that could throw, so they are always set when the
    /// method returns normally.
    /// </summary>
    public void USGrossSec(float bw, float tp, out float Apc, out float ry) {
        string txt1, txt2; string[] namX; float[] valX; int[] ndeX;
        Commons WOBC5 = GameObject.Find("Main Camera").GetComponent<Commons>();
        WOBC5.FormStr0(ref n3, str3, "-");
        WOBC5.FormStr0(ref n3, str3, "  #Calculate Gusset Plate Gross Area Properties:#");

        WOBC5.FormStr0(ref n3, str3, "-");
        WOBC5.FormStr0(ref n3, str3, " Whitmore length:  B@w@ = ", WOBC5.Format0(bw, 2), " in.");
        WOBC5.FormStr0(ref n3, str3, "-");
        // Example: tp = 0.5 and bw = 10 give Apc = 5.0.
        Apc = tp * bw;
        // Uses the same square-root-of-12 rectangle radius as the connection plate. Example: tp =
        // 0.5 gives 0.144.
        ry = tp / 3.464f;
        txt1 = " tp x Bw = "; namX = new string[] { "tp", "Bw" }; valX = new float[] { tp, bw }; ndeX = new int[] { 3, 2 };
        txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 2);
        WOBC5.FormStr0(ref n3, str3, "   Gross area of the Whitmore section: A@pc@ = ", " t@p@ . B@w@ = ", txt2, WOBC5.Format0(Apc, 2), " in.^2^");
        txt1 = " tp / 3.464 = "; namX = new string[] { "tp" }; valX = new float[] { tp }; ndeX = new int[] { 3 };
        txt2 = WOBC5.StrFormu(txt1, namX, valX, ndeX, 1);
        WOBC5.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@y@ = ", " t@p@ / (12)^0.5^ = ", txt2, WOBC5.Format0(ry, 2), " in.");
    }
}
