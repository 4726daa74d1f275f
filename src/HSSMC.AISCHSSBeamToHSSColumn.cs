/*
 * Checks a beam-to-column moment connection between hollow sections, using the limit-state
 * formulas the report text cites from Table 3.3 and Eqs. 6-1a to 6-24, and writes each step as a
 * formatted report line. The method runs three stages in order: the beam's axial resistance N_r,
 * then the in-plane moment resistance M_rin, then the out-of-plane moment resistance M_rout. Each
 * resistance is the smallest of several failure-mode values, and which modes apply is chosen by
 * the width ratio Beta. The three resistances are then combined with the beam forces Nfb, Mfb and
 * Mfbo into one interaction ratio. Every report line goes through Commons.FormStr0 with n3 by ref
 * and str3, so the report follows the order of the calls, and the ratio is stored in Res1 only
 * when it exceeds Res1's current value.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class HSSMC : MonoBehaviour
{
    /// <summary>
    /// Units follow the printed report: stresses in ksi, lengths in inches, forces in kips and
    /// moments in in.kips, and a negative Nfc means the column is in compression. Beta and Gama are
    /// used as divisors (n / Beta, 1 / Gama), so both must be nonzero. Beta below 1 keeps the (1 -
    /// Beta) divisors in the Beta &lt;= 0.85 branches finite.
    /// </summary>
    private void USHSStoHSS(float Beta, float Gama, float Fyc, float d0, float b0, float tc, float Ac, float Sc, float Fyb, float d1, float b1, float tb,
        float Zx, float Zy, float Nfc, float Mfc, float Nfb, float Mfb, float Mfbo)
    {
        // GameObject.Find searches the scene on every call and returns null when no active object
        // named Main Camera exists. The method therefore needs that object, carrying a Commons
        // component, before any report line can be written.
        Commons Common = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Every FormStr0 call receives n3 by reference along with str3, so the report's line order
        // is exactly the order of these calls.
        Common.FormStr0(ref n3, str3, "-");
        Common.FormStr0(ref n3, str3, "# Axial Capacity of Beam #");
        Common.FormStr0(ref n3, str3, "-");
        Common.FormStr0(ref n3, str3, " *  Factor of Forces in Column: f(n) * ");
        // ss, ff and ns are rebuilt for each printed formula: entry i of each array belongs to the
        // same variable. The last argument to StrFormu equals the array length, so adding a
        // variable means growing all three arrays and that count together.
        string[] ss;
        float[] ff;
        int[] ns;
        string str0, str2;
        // (Chapter 3)
        // I. n value: (Table 3.3)
        float temp1, temp2, temp3, temp4, temp5, temp6, temp7;
        float temp8, temp9, temp10, temp13, temp14;
        float temp15, temp16, temp17, temp18, temp19, temp20, temp21;
        float temp22, temp23, temp24, temp25, temp26, temp28;

        // Nfc equal to zero takes the tension branch here, in the side wall check and in the
        // in-plane check, so zero axial force gives f(n) = 1 and F_k = Fyc.
        if (Nfc < 0)
        {
            /* In Compression */
            Common.FormStr0(ref n3, str3, " Column in Compression ");

            // Both terms use Fyc, and Nfc is negative in this branch. Example: Nfc = -200, Ac =
            // 10, Fyc = 50 gives -0.4; Mfc = 500, Sc = 20 gives 0.5; so n = -0.9.
            temp1 = Nfc / (Ac * Fyc) - Mfc / (Sc * Fyc);
            str0 = " Nfc / (Ac x Fyc) - Mfc / (Sc x Fyc) =";
            ss = new string[5] { "Nfc", "Mfc", "Fyc", "Ac", "Sc" };
            ff = new float[5] { Nfc, Mfc, Fyc, Ac, Sc };
            ns = new int[5] { 1, 1, 0, 1, 1 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 5);
            Common.FormStr0(ref n3, str3, " n = ", " N@fc@ / (A@c@ . F@yc@) - M@fc@ / (S@c@. F@yc@) = ", str2, Common.Format0(temp1, 2), " ,Table 3.3");

            // With n = -0.9 and Beta = 0.6, f(n) = 1.3 + 0.4 x (-0.9) / 0.6 = 1.3 - 0.6 = 0.7. A
            // small or positive n can push it above 1, which the next step caps.
            temp2 = 1.3f + 0.4f * temp1 / Beta;
            str0 = " 1.3 + 0.4 x (n) / Beta =";
            ss = new string[2] { "n", "Beta" };
            ff = new float[2] { temp1, Beta };
            ns = new int[2] { 2, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 2);
            Common.FormStr0(ref n3, str3, " f(n) = ", " 1.3 + 0.4 n / !b! = ", str2, Common.Format0(temp2, 2), " ,Table 3.3");

            // f(n) is capped at 1.0 so the factor can only reduce N_r11, never raise it.
            if (temp2 > 1)
            {
                temp2 = 1; Common.FormStr0(ref n3, str3, " f(n) <= 1.0,  then, f(n)= 1.0 ");
            }
        }
        else
        {
            /* In Tension */
            Common.FormStr0(ref n3, str3, " Column in Tension, f(n)= 1.0 ");
            temp2 = 1;
        }
        Common.FormStr0(ref n3, str3, "-");

        // temp4 (eta = d1 / b0) is reused by both N_r11 branches. Example: d1 = 6.4, b0 = 8 gives
        // 0.8.
        temp4 = d1 / b0;

        str0 = " d1 / b0 =";
        ss = new string[2] { "d1", "b0" };
        ff = new float[2] { d1, b0 };
        ns = new int[2] { 2, 2 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 2);
        Common.FormStr0(ref n3, str3, " !h! = ", " d@1@ / b@0@ = ", str2, Common.Format0(temp4, 2));

        // (S16.1-06 ;Table 3.3)
        if (Beta <= 0.85f)
        {
            // Beta <= 0.85  
            Common.FormStr0(ref n3, str3, " * Column Face Yielding * (!b!<= 0.85) ");

            // Mathf.Sin(Mathf.PI / 2) evaluates to 1 in float, so the sin(90) divisions leave the
            // value as it is. Example: Fyc = 50, tc = 0.5, eta = 0.8, Beta = 0.5: 2 x 0.8 + 4 x
            // 0.707 = 4.43, times 50 x 0.25 = 55.4, divided by 0.5 gives 110.7 kips, then times
            // f(n).
            temp3 = Fyc * tc * tc * (2 * temp4 / Mathf.Sin(Mathf.PI / 2) + 4 * Pow0(1 - Beta, 0.5f)) * temp2 / Mathf.Sin(Mathf.PI / 2) / (1 - Beta);   // kips

            str0 = " Fyc  x tc^2^ x [2 x Ata / sin(90) + 4 x (1 - Beta)^0.5^] x fn / [ sin(90) x (1- Beta)] =";
            ss = new string[5] { "Fyc", "tc", "Beta", "fn", "Ata" };
            ff = new float[5] { Fyc, tc, Beta, temp2, temp4 };
            ns = new int[5] { 0, 3, 2, 2, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 5);
            Common.FormStr0(ref n3, str3, " N@r11@ = ", " F@yc@ .t@c@^2^ .[2!h! / sin(90) + 4(1 - !b!)^0.5^] . f(n) / [ sin(90) .(1- !b!)] = ", str2, Common.Format0(temp3, 1), " kips, Table 3.3");
        }
        else
        {
            // Beta > 0.85
            Common.FormStr0(ref n3, str3, " * Column Face Yielding * (!b! > 0.85) ");

            // For Beta > 0.85 the constant 0.85 replaces Beta, so the divisor is fixed at 0.15 and
            // 4 x sqrt(0.15) is about 1.55. This keeps 1 - Beta from approaching zero as Beta
            // nears 1.
            temp3 = Fyc * tc * tc * (2 * temp4 / Mathf.Sin(Mathf.PI / 2) + 4 * Pow0(1 - 0.85f, 0.5f)) * temp2 / Mathf.Sin(Mathf.PI / 2) / (1 - 0.85f);   // kips

            str0 = " Fyc  x tc^2^ x [2 x Ata / sin(90) + 4 x (1 - 0.85)^0.5^] x fn / [ sin(90) x (1- 0.85)] =";
            ss = new string[4] { "Fyc", "tc", "fn", "Ata" };
            ff = new float[4] { Fyc, tc, temp2, temp4 };
            ns = new int[4] { 0, 3, 2, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 4);
            Common.FormStr0(ref n3, str3, " N@r11@ = ", " F@yc@ .t@c@^2^ .[2!h! / sin(90) + 4(1 - !b!)^0.5^] . f(n) / [ sin(90) .(1- !b!)] = ", str2, Common.Format0(temp3, 1), " kips, Table 3.3");
        }

        // (S16.1-06:Table 3.3)
        Common.FormStr0(ref n3, str3, " * Column Side WAll Failure * ");
        float Es = 29000;
        // F_k carries into both N_r12 and the out-of-plane side wall moment M_ro3. It is set in
        // both branches, so it is always defined below.
        if (Nfc >= 0)
        {
            // In Tension
            temp14 = Fyc;
            Common.FormStr0(ref n3, str3, " F@k@ = F@yc@ = ", Fyc.ToString());
        }
        else
        {
            // In Compression 
            temp8 = 3.46f * (d0 / tc - 2) / Pow0(Mathf.Sin(Mathf.PI / 2), 0.5f);
            str0 = " 3.46 x (d0 / tc - 2) / sin^0.5^(90) =";
            ss = new string[2] { "tc", "d0" };
            ff = new float[2] { tc, d0 };
            ns = new int[2] { 3, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 2);
            Common.FormStr0(ref n3, str3, " K@rL@ = ", " 3.46 (d@0@/t@c@ - 2) / sin^0.5^(90) = ", str2, Common.Format0(temp8, 2), " , Table 3.3");

            // Es is the fixed 29000 set above. Continuing the example: 48.4 / pi = 15.4, times
            // sqrt(50 / 29000) = 0.0415, gives lambda of about 0.64.
            temp9 = temp8 / Mathf.PI * Pow0(Fyc / Es, 0.5f);
            str0 = " (krL / 3.14) x (Fyc / 29000)^0.5^ =";
            ss = new string[2] { "krL", "Fyc" };
            ff = new float[2] { temp8, Fyc };
            ns = new int[2] { 2, 0 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 2);
            Common.FormStr0(ref n3, str3, " !l! = ", " (K@rL@ / !p!) .(F@yc@ / E@s@)^0.5^ = ", str2, Common.Format0(temp9, 2), " , S16.1, Cl. 13.3.1");

            // -1 / 1.34f is float division, about -0.746. With lambda = 0.64: 0.64^2.68 is about
            // 0.30, and 1.30^-0.746 is about 0.82, so F_k is about 41 ksi for Fyc = 50.
            temp14 = Fyc * Pow0(1 + Pow0(temp9, 2.68f), -1 / 1.34f);
            str0 = " Fyc x [1 + Lamda^2.68^]^(-1/1.34)^ =";
            ss = new string[2] { "Lamda", "Fyc" };
            ff = new float[2] { temp9, Fyc };
            ns = new int[2] { 2, 0 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 2);
            Common.FormStr0(ref n3, str3, " F@k@ = ", " F@yc@ . [1 + !l!^2.68^]^(-1/1.34)^ = ", str2, Common.Format0(temp14, 0), " ksi, S16.1, Cl. 13.3.1, Table 3.3");
        }

        // N_r12
        temp5 = 2 * temp14 * tc * (d1 / Mathf.Sin(Mathf.PI / 2) + 5 * tc) / Mathf.Sin(Mathf.PI / 2);
        str0 = " 2 x Fk  x tc x [d1 / sin(90) + 5 x tc] / [ sin(90)] =";
        ss = new string[3] { "Fk", "tc", "d1" };
        ff = new float[3] { temp14, tc, d1 };
        ns = new int[3] { 0, 3, 2 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 3);
        Common.FormStr0(ref n3, str3, " N@r12@ = ", " 2 F@k@ .t@c@ .[d@1@ / sin(90) + 4 t@c@] / sin(90) = ", str2, Common.Format0(temp5, 1), " kips, Table 3.3");

        // N_r1 is N_r11 up to Beta = 0.85 and N_r12 from Beta = 1, with linear interpolation
        // between. Example: Beta = 0.91 gives (0.91 - 0.85) / 0.15 = 0.4, so N_r1 = N_r11 + 0.4 x
        // (N_r12 - N_r11).
        if (Beta <= 0.85f)
        {
            /* (Table 3.3) */
            temp6 = temp3; Common.FormStr0(ref n3, str3, " !b!<= 0.85:  N@r1@ = ", " N@r11@ = ", Common.Format0(temp6, 1), " kips");
        }
        else if (Beta >= 1)
        {
            /* (Table 3.3) */
            temp6 = temp5; Common.FormStr0(ref n3, str3, " !b! >= 1:  N@r1@ = ", " N@r12@ = ", Common.Format0(temp6, 1), " kips");
        }
        else
        {
            /* (Table 3.3) */
            temp6 = temp3 + (temp5 - temp3) * (Beta - 0.85f) / (1 - 0.85f);
            str0 = " Nr11 + (Nr12 - Nr11) x (Beta - 0.85) / (1 - 0.85) =";
            ss = new string[3] { "Nr11", "Nr12", "Beta" };
            ff = new float[3] { temp3, temp5, Beta };
            ns = new int[3] { 1, 1, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 3);
            Common.FormStr0(ref n3, str3, " 0.85 < !b! < 1:  N@r1@ = ", " N@r11@ + (N@r12@ - N@r11@).(!b! - 0.85) / (1 - 0.85) = ", str2, Common.Format0(temp6, 1), " kips");
        }

        // (S16.1-06:(3.2)+Table 3.4) Gama <= Gama_cr
        if (Beta > 0.85f)
        {
            Common.FormStr0(ref n3, str3, " * Basis:  Effective Width *  (!b! > 0.85) ");

            // Example: b0 = 8, tc = 0.5 gives 10 / 16 = 0.625; Fyc tc = 25 and Fyb tb = 50 x 0.375
            // = 18.75 give a ratio of 1.333; with b1 = 6, b_e = 5.0 in.
            temp7 = 10 / (b0 / tc) * (Fyc * tc) / (Fyb * tb) * b1;
            str0 = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb x tb) x b1 =";
            ss = new string[6] { "b0", "tc", "tb", "b1", "Fyc", "Fyb" };
            ff = new float[6] { b0, tc, tb, b1, Fyc, Fyb };
            ns = new int[6] { 2, 3, 3, 2, 0, 0 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 6);
            Common.FormStr0(ref n3, str3, " b@e@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb@ .t@b@) .b@1@ = ", str2, Common.Format0(temp7, 2), " in.,Table 3.3");
            // The cap keeps the effective width from exceeding the real beam width b1.
            if (temp7 > b1)
            {
                temp7 = b1; Common.FormStr0(ref n3, str3, " b@e@ <= b@1@,  then, b@e@ = b@1@ ");
            }

            // N_r2 uses the beam's yield stress and its effective width b_e, so this check depends
            // on the beam wall rather than the column.
            temp8 = Fyb * tb * (2 * d1 - 4 * tb + 2 * temp7);
            str0 = " Fyb x tb x [2 x d1 - 4 x tb + 2 x be] =";
            ss = new string[4] { "Fyb", "tb", "d1", "be" };
            ff = new float[4] { Fyb, tb, d1, temp7 };
            ns = new int[4] { 0, 3, 2, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 4);
            Common.FormStr0(ref n3, str3, "   N@r2@ = ", " F@yb@. t@b@ .[2 d@1@ - 4 t@b@ + 2 b@e@] = ", str2, Common.Format0(temp8, 1), " kips, Table 3.3");
        }
        else
        {
            // Beta <= 0.85
            temp8 = 0;
        }

        // (S16.1-06:(3.1)+Table 3.3) 
        if ((Beta <= (1 - 1 / Gama)) && (Beta > 0.85f))
        {
            // Punching Shear 
            Common.FormStr0(ref n3, str3, " * Punching Shear * ( 0.85 < !b! <= 1 - 1/!g!@c@) ");

            // This block runs only when 0.85 < Beta <= 1 - 1/Gama. For Gama = 10 that window is
            // 0.85 < Beta <= 0.9. For Gama <= 1 / 0.15 (about 6.67) the window is empty and N_r3
            // is never computed.
            temp10 = 10 / (b0 / tc) * b1;
            str0 = " 10 / (b0 / tc) x b1 =";
            ss = new string[3] { "b0", "tc", "b1" };
            ff = new float[3] { b0, tc, b1 };
            ns = new int[3] { 2, 3, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 3);
            Common.FormStr0(ref n3, str3, " b@ep@ = ", " 10 / (b@0@ / t@c@) .b@1@ = ", str2, Common.Format0(temp10, 2), " in.,Table 3.3");

            if (temp10 > b1)
            {
                temp10 = b1; Common.FormStr0(ref n3, str3, " b@ep@ <= b@1@,  then, b@ep@ = b@1@ ");
            }

            // N_r3 uses Fyc / sqrt(3) as the shear yield stress, and the perimeter is the two beam
            // depths plus twice the capped b_ep. Both sin(90) divisors equal 1.
            temp9 = Fyc / Pow0(3, 0.5f) * tc * (2 * d1 / Mathf.Sin(Mathf.PI / 2) + 2 * temp10) / Mathf.Sin(Mathf.PI / 2);
            str0 = " Fyc / 3^0.5^ x tc x [2 x d1 / sin(90) + 2 x bep] / [sin(90)] =";
            ss = new string[4] { "Fyc", "tc", "d1", "bep" };
            ff = new float[4] { Fyc, tc, d1, temp10 };
            ns = new int[4] { 0, 3, 2, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 4);
            Common.FormStr0(ref n3, str3, " N@r3@ = ", " F@yc@ / 3^0.5^ . t@c@ .[2 d@1@ /sin(90) + 2 b@ep@] / sin(90) = ", str2, Common.Format0(temp9, 1), " kips, Table 3.3");
        }
        else
        {
            // The zero given to temp9 here, and the zero given to temp8 when Beta <= 0.85, never
            // enter a minimum. The N_r selection below uses N_r2 only when Beta > 0.85 and N_r3
            // only inside the same Beta window as the punching check.
            temp9 = 0;
        }

        // The branches mirror the checks above: Beta <= 0.85 uses N_r1 alone, Beta within the
        // punching window takes the minimum of three, and a larger Beta takes the minimum of N_r1
        // and N_r2.
        if (Beta <= 0.85f)
        {
            temp13 = temp6;
            Common.FormStr0(ref n3, str3, " N@r@ = ", " N@r1@ = ", Common.Format0(temp13, 1), " kips");
        }
        else if (Beta <= (1 - 1 / Gama))
        {
            // Beta <= 1 - 1/gama
            temp13 = temp6;
            // The minimum is built by lowering temp13 step by step. If N_r1 = 150, N_r2 = 120 and
            // N_r3 = 135, temp13 ends at 120.
            if (temp13 > temp8) temp13 = temp8;
            if (temp13 > temp9) temp13 = temp9;

            str0 = " Min.[Nr1, Nr2, Nr3] =";
            ss = new string[3] { "Nr1", "Nr2", "Nr3" };
            ff = new float[3] { temp6, temp8, temp9 };
            ns = new int[3] { 1, 1, 1 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 3);
            Common.FormStr0(ref n3, str3, " N@r@ = ", " Min.[N@r1@, N@r2@, N@r3@] = ", str2, Common.Format0(temp13, 1), " kips");
        }
        else
        {
            // Beta > 1 - 1/Gama_cr
            temp13 = temp6;
            // N_r3 is left out here because Beta is above 1 - 1/Gama, where the punching check did
            // not run.
            if (temp13 > temp8) temp13 = temp8;

            str0 = " Min.[Nr1, Nr2] =";
            ss = new string[2] { "Nr1", "Nr2" };
            ff = new float[2] { temp6, temp8 };
            ns = new int[2] { 1, 1 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 2);
            Common.FormStr0(ref n3, str3, " N@r@ = ", " Min.[N@r1@, N@r2@] = ", str2, Common.Format0(temp13, 1), " kips");
        }

        // II. In-Plane Bending Moment  
        Common.FormStr0(ref n3, str3, "-");
        Common.FormStr0(ref n3, str3, "# In-Plane Bending Moment #");
        Common.FormStr0(ref n3, str3, "-");
        Common.FormStr0(ref n3, str3, " *  Factor of Forces in Column: f<sub>2</sub>(n) * ");

        // n value: (Eq. 6-1a)
        if (Nfc < 0)
        {
            /* In Compression */
            Common.FormStr0(ref n3, str3, " Column in Compression ");

            // Unlike the axial-capacity n, this one has no column moment term. Example: Nfc =
            // -200, Ac = 10, Fyc = 50 gives -0.4.
            temp15 = Nfc / (Ac * Fyc);
            str0 = " Nfc / (Ac x Fyc) =";
            ss = new string[3] { "Nfc", "Fyc", "Ac" };
            ff = new float[3] { Nfc, Fyc, Ac };
            ns = new int[3] { 1, 0, 1 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 3);
            Common.FormStr0(ref n3, str3, " n = ", " N@fc@ / (A@c@ . F@yc@) = ", str2, Common.Format0(temp15, 2));

            // With n = -0.4 and Beta = 0.6, f2(n) = 1.2 - 0.333 = 0.867. It is capped at 1 just
            // below.
            temp16 = 1.2f + 0.5f * temp15 / Beta;
            str0 = " 1.2 + 0.5 x (n) / Beta =";
            ss = new string[2] { "n", "Beta" };
            ff = new float[2] { temp15, Beta };
            ns = new int[2] { 2, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 2);
            Common.FormStr0(ref n3, str3, " f@2@(n) = ", " 1.2 + 0.5 n / !b! = ", str2, Common.Format0(temp16, 2), " ,Eq 6-1a");

            if (temp16 > 1)
            {
                temp16 = 1; Common.FormStr0(ref n3, str3, " f@2@(n) <= 1.0,  then, f@2@(n)= 1.0 ");
            }
        }
        else
        {
            /* In Tension */
            Common.FormStr0(ref n3, str3, " Column in Tension, f@2@(n)= 1.0 ");
            temp16 = 1;
        }
        Common.FormStr0(ref n3, str3, "-");

        //' {Basis: Beam Failure}
        temp17 = 0.9f * Zx * Fyb;
        // M_rx is the beam's plastic moment times 0.9. It is also used as M_r1 when Beta > 0.85.
        str0 = " 0.9 x Zx x Fyb =";
        ss = new string[2] { "Zx", "Fyb" };
        ff = new float[2] { Zx, Fyb };
        ns = new int[2] { 1, 0 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 2);
        Common.FormStr0(ref n3, str3, " M@rx@ = ", " 0.9 Z@x@ .F@yb@ = ", str2, Common.Format0(temp17, 1), " in.kips");

        // Basis: Scope
        if (Beta <= 0.85f)
        {
            Common.FormStr0(ref n3, str3, " * Column Face Yielding * (!b!<= 0.85) ");

            // (d1 / b0) here is the same ratio held in temp4. The result scales with f2(n), so
            // column compression lowers M_r1 only in this branch.
            temp18 = Fyc * tc * tc * d1 * (b0 / (2 * d1) + 2 / Pow0(1 - Beta, 0.5f) + (d1 / b0) / (1 - Beta)) * temp16; // Eq. 6.2
            str0 = " Fyc x tc^2^ x d1 x [b0/(2 x d1) + 2 / (1 - Beta)^0.5^ + (d1/b0) / (1 - Beta)] x f2n =";
            ss = new string[6] { "Fyc", "tc", "Beta", "f2n", "d1", "b0" };
            ff = new float[6] { Fyc, tc, Beta, temp16, d1, b0 };
            ns = new int[6] { 0, 3, 2, 2, 2, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 6);
            Common.FormStr0(ref n3, str3, " M@r1@ = ", " F@yc@ .t@c@^2^ .d@1@ .[b@0@/(2 d@1@) + 2/(1 - !b!)^0.5^ + (d@1@/b@0@)/(1 - !b!)]. f@2@(n)  = ", str2, Common.Format0(temp18, 1), " in.kips, Eq. 6-2");
        }
        else
        {
            Common.FormStr0(ref n3, str3, " * Column Face Yielding * (!b!> 0.85) ");

            // For Beta > 0.85 column face yielding does not govern separately, so M_r1 falls back
            // to the beam limit M_rx.
            temp18 = temp17;
            Common.FormStr0(ref n3, str3, " M@r1@ = M@rx@ = ", Common.Format0(temp18, 1), " in.kips");
        }
        Common.FormStr0(ref n3, str3, "-");

        Common.FormStr0(ref n3, str3, " * Basis:  Effective Width of Beam * ");

        // b_e is recomputed so that temp7 is set for every Beta, because the earlier assignment
        // ran only when Beta > 0.85. When both run, the value is the same.
        temp7 = 10 / (b0 / tc) * (Fyc * tc) / (Fyb * tb) * b1;
        str0 = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb x tb) x b1 =";
        ss = new string[6] { "b0", "tc", "tb", "b1", "Fyc", "Fyb" };
        ff = new float[6] { b0, tc, tb, b1, Fyc, Fyb };
        ns = new int[6] { 2, 3, 3, 2, 0, 0 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 6);
        Common.FormStr0(ref n3, str3, " b@e@ = ", " 10 / (b@0@/t@c@) .(F@yc@ .t@c@) / (F@yb@ .t@b@) .b@1@ = ", str2, Common.Format0(temp7, 2), " in., Eq. 6-4");
        if (temp7 > b1)
        {
            temp7 = b1; Common.FormStr0(ref n3, str3, " b@e@ <= b@1@,  then, b@e@ = b@1@ ");
        }

        // The deduction removes the flange width the column face cannot engage. Example: b_e = 5,
        // b1 = 6, tb = 0.375, d1 = 8: (1/6) x 6 x 0.375 x 7.625 = 2.86. With Zx = 20 and Fyb = 50,
        // M_r2 = 857 in.kips. When b_e = b1 the deduction is zero and M_r2 = Fyb Zx.
        temp19 = Fyb * (Zx - (1 - temp7 / b1) * b1 * tb * (d1 - tb));
        str0 = "  Fyb x [ Zx - (1 - be/b1) x b1 x tb x (d1 - tb) ] =";
        ss = new string[6] { "Fyb", "tb", "be", "b1", "Zx", "d1" };
        ff = new float[6] { Fyb, tb, temp7, b1, Zx, d1 };
        ns = new int[6] { 0, 3, 2, 2, 1, 2 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 6);
        Common.FormStr0(ref n3, str3, " M@r2@ = ", " F@yb@.[ Z@x@ - (1 - b@e@/b@1@). b@1@. t@b@ .(d@1@ - t@b@) ]  = ", str2, Common.Format0(temp19, 1), " in.kips, Eq. 6-3");

        //' {Basis: Buckling of Side Wall}
        Common.FormStr0(ref n3, str3, "-");
        Common.FormStr0(ref n3, str3, " * Column Side Wall Buckling * ");

        // This in-plane side wall moment uses Fyc directly, while the out-of-plane side wall
        // moment below uses F_k from the axial check.
        temp20 = 0.5f * Fyc * tc * Pow0(d1 + 5 * tc, 2);
        str0 = " 0.5 x Fyc x tc x (d1 + 5 x tc)^2^ =";
        ss = new string[3] { "Fyc", "tc", "d1" };
        ff = new float[3] { Fyc, tc, d1 };
        ns = new int[3] { 0, 3, 2 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 3);
        Common.FormStr0(ref n3, str3, "   M@r3@ = ", " 0.5 F@yc@ . t@c@. (d@1@ + 5 t@c@)^2^ = ", str2, Common.Format0(temp20, 1), " in.kips, Eq. 6.5");

        // interaction of Bending + Axial 
        temp21 = temp18;
        // M_rin is the smallest of the three in-plane resistances, found by the same step-by-step
        // lowering as N_r.
        if (temp21 > temp19) temp21 = temp19;
        if (temp21 > temp20) temp21 = temp20;
        str0 = " Min.[Mr1, Mr2, Mr3] =";
        ss = new string[3] { "Mr1", "Mr2", "Mr3" };
        ff = new float[3] { temp18, temp19, temp20 };
        ns = new int[3] { 1, 1, 1 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 3);
        Common.FormStr0(ref n3, str3, " M@rin@ = ", " Min.[M@r1@, M@r2@, M@r3@] = ", str2, Common.Format0(temp21, 1), " in.kips");
        Common.FormStr0(ref n3, str3, "-");

        // III. Out-of-Plane Bending Moment  
        Common.FormStr0(ref n3, str3, "# Out-of-Plane Bending Moment #");
        Common.FormStr0(ref n3, str3, "-");
        // M_ry is the beam's out-of-plane limit and replaces M_ro1 when Beta > 0.85.
        temp22 = 0.9f * Zy * Fyb;
        str0 = " 0.9 x Zy x Fyb =";
        ss = new string[2] { "Zy", "Fyb" };
        ff = new float[2] { Zy, Fyb };
        ns = new int[2] { 1, 0 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 2);
        Common.FormStr0(ref n3, str3, " M@ry@ = ", " 0.9 Z@y@ .F@yb@ = ", str2, Common.Format0(temp22, 1), " in.kips");

        if (Beta <= 0.85f)
        {
            Common.FormStr0(ref n3, str3, " * Column Face Yielding * (!b!<= 0.85) ");

            // This is valid only for Beta <= 0.85, where (1 - Beta) is at least 0.15. Both terms
            // grow with (1 + Beta) / (1 - Beta), which is 3 at Beta = 0.5, and the result is
            // scaled by the same f2(n) as M_r1.
            temp23 = Fyc * tc * tc * (0.5f * d1 * (1 + Beta) / (1 - Beta) + Pow0(2 * b0 * b1 * (1 + Beta) / (1 - Beta), 0.5f)) * temp16;
            str0 = " Fyc x tc^2^ x {0.5 x d1 x (1 + Beta) / (1 - Beta) + [2 x b0 x b1 x (1 + Beta) / (1 - Beta) ]^0.5^} x f2n =";
            ss = new string[7] { "Fyc", "tc", "Beta", "f2n", "d1", "b0", "b1" };
            ff = new float[7] { Fyc, tc, Beta, temp16, d1, b0, b1 };
            ns = new int[7] { 0, 3, 2, 2, 2, 2, 2 };
            str2 = Common.StrFormu(str0, ss, ff, ns, 7);
            Common.FormStr0(ref n3, str3, " M@ro1@ = ", " F@yc@ .t@c@^2^ . {0.5 d@1@ .(1 + !b!)/(1 - !b!) + [2 b@0@ .b@1@ .(1 + !b!)/(1 - !b!) ]^0.5^}. f@2n@  = ", str2, Common.Format0(temp23, 1), " in.kips, Eq. 6-19");
        }
        else
        {
            Common.FormStr0(ref n3, str3, " * Column Face Yielding * (!b!> 0.85) ");

            temp23 = temp22;
            Common.FormStr0(ref n3, str3, " M@ro1@ = M@ry@ = ", Common.Format0(temp23, 1), " in.kips");
        }
        Common.FormStr0(ref n3, str3, "-");

        Common.FormStr0(ref n3, str3, " * Basis:  Effective Width of Beam * ");

        // This uses the b_e computed before the in-plane checks. When b_e = b1 the squared term
        // vanishes and M_ro2 = Fyb Zy.
        temp24 = Fyb * (Zy - 0.5f * tb * Pow0(b1 - temp7, 2));
        str0 = "  Fyb x [ Zy - 0.5 x tb x (b1 - be)^2^ ] =";
        ss = new string[5] { "Fyb", "tb", "be", "b1", "Zy" };
        ff = new float[5] { Fyb, tb, temp7, b1, Zy };
        ns = new int[5] { 0, 3, 2, 2, 1 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 5);
        Common.FormStr0(ref n3, str3, " M@ro2@ = ", " F@yb@.[ Z@y@ - 0.5 t@b@ .(b@1@ - b@e@)^2^ ]  = ", str2, Common.Format0(temp24, 1), " in.kips, Eq. 6-20");
        Common.FormStr0(ref n3, str3, "-");

        //' {Basis: Buckling of Side Wall}
        Common.FormStr0(ref n3, str3, " * Column Side Wall Buckling * ");

        // temp14 is F_k, which equals Fyc when the column is in tension and the buckling-reduced
        // stress when it is in compression.
        temp25 = temp14 * tc * (d1 + 5 * tc) * (b0 - tc);
        str0 = " Fk x tc x (d1 + 5 x tc) x (b0 - tc) =";
        ss = new string[4] { "Fk", "tc", "d1", "b0" };
        ff = new float[4] { temp14, tc, d1, b0 };
        ns = new int[4] { 0, 3, 2, 2 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 4);
        Common.FormStr0(ref n3, str3, "   M@ro3@ = ", " F@k@ . t@c@. (d@1@ + 5 t@c@) (b@0@ - t@c@) = ", str2, Common.Format0(temp25, 1), " in.kips, Eq. 6.21");

        // interaction of OutPlane Bending
        temp26 = temp23;
        // M_rout is the smallest of M_ro1, M_ro2 and M_ro3.
        if (temp26 > temp24) temp26 = temp24;
        if (temp26 > temp25) temp26 = temp25;
        str0 = " Min.[Mro1, Mro2, Mro3] =";
        ss = new string[3] { "Mro1", "Mro2", "Mro3" };
        ff = new float[3] { temp23, temp24, temp25 };
        ns = new int[3] { 1, 1, 1 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 3);
        Common.FormStr0(ref n3, str3, " M@rout@ = ", " Min.[M@ro1@, M@ro2@, M@ro3@] = ", str2, Common.Format0(temp26, 1), " in.kips");
        Common.FormStr0(ref n3, str3, "-");

        // Only Nfb is taken as an absolute value; Mfb is squared and Mfbo keeps its sign. Example:
        // Nfb = -30, N_r = 150 gives 0.2; Mfb = 300, M_rin = 600 gives 0.25; Mfbo = 50, M_rout =
        // 500 gives 0.1; the total is 0.55.
        temp28 = Mathf.Abs(Nfb) / temp13 + Pow0(Mfb / temp21, 2) + Mfbo / temp26;
        str0 = " |Nfb| / Nr + (Mfb / Mrin)^2^ + Mfbo / Mrout =";
        ss = new string[6] { "Nfb", "Mfbo", "Mfb", "Nr", "Mrin", "Mrout" };
        ff = new float[6] { Nfb, Mfbo, Mfb, temp13, temp21, temp26 };
        ns = new int[6] { 1, 1, 1, 1, 1, 1 };
        str2 = Common.StrFormu(str0, ss, ff, ns, 6);
        Common.FormStr0(ref n3, str3, " |N@fb@| / N@r@ + (M@fb@ / M@rin@)^2^ + M@fbo@ / M@rout@ = ", str2, Common.Format0(temp28, 2), " ,  Eq. 6.24");
        // Res1 is only raised here, never lowered, so across several calls it keeps the largest
        // interaction ratio produced.
        if (temp28 > Res1)
        {
            Res1 = temp28;
        }
        ss = null;
        ff = null;
        ns = null;
        Common = null;
    }
}
