using System;
using UnityEngine;

public partial class Diagonal : MonoBehaviour
{

    /// <summary>
    /// Computes the per-bolt demand Prb and the per-bolt capacity Vcb (the smallest limit-state
    /// value), prints every step, and raises Res0 to Prb / Vcb. The same Pu value is used under
    /// both methods; optLRFD changes only the φ or Ω factor and whether the report labels it Pu or
    /// Pa. The section type of member mid0 chooses the demand split and whether bearing and
    /// tear-out use t0 or w0. cplate1 &gt; 0 on a W brace adds double-shear bolts and two
    /// connection-plate checks.
    /// </summary>
    public void USBoltShear(bool optLRFD, int mid0, int cplate1, int n0, float Pu, float db, float e0, float Fub, float tp, float Fyp, float Fup, float Fy, float Fu, float t0, float w0, float tc, float d0, float A0, int claw3)
    {
        // vstr, vtxt and vpr are rebuilt before each StrFormu call as parallel arrays: the symbols
        // named in the formula text, their values, and one int per value. The last StrFormu
        // argument is the shared array length.
        string[] vstr;
        float[] vtxt;
        int[] vpr;
        string strText;
        string strText0;
        // GameObject.Find returns null when no object has that name, so a scene without "Main
        // Camera" makes these lines throw. The lookup runs again on every call.
        View d_cV =GameObject.Find("Main Camera").GetComponent<View>();
        Commons d_cC =GameObject.Find("Main Camera").GetComponent<Commons>();

        // Vcb5, Vcb6 and Vcb7 start at 1. Vcb5 is overwritten on every path. Vcb6 and Vcb7 are
        // set, and joined to the minimum, only under the same W-with-cplate1 condition, so their
        // starting value never reaches Vcb.
        float Vcb1, Vcb2, Vcb3, Vcb4, Vcb5 = 1f, Vcb6 = 1f, Vcb7 = 1f;
        float Rat = 1f;
        float Vcb = 1f;
        float Prb;

        // The hole diameter is the bolt diameter plus 1/16 in. For example, db = 0.75 gives dh =
        // 0.8125. The tear-out checks use this value.
        float dh = db + 1 / 16f;

        d_cC.FormStr0(ref n3, str3, "-");
        d_cC.FormStr0(ref n3, str3, "  # Bolt Shear:#");

        // mid0 must be present in MemID. Otherwise IndexOf returns -1 and the MSection lookup
        // fails. MSection holds 1-based section numbers, which is why each SType index subtracts
        // 1.
        int i6 = d_cV.MemID.IndexOf(mid0);
        // WT, W and 2L braces take the demand split over twice n0 bolts. Every other type falls to
        // the single split at the bottom of this if.
        if (d_cV.SType[d_cV.MSection[i6] - 1] == "WT" || d_cV.SType[d_cV.MSection[i6] - 1] == "W" || d_cV.SType[d_cV.MSection[i6] - 1] == "2L")
        {
            // With claw3 > 0 on a W brace, only the share of |Pu| given by (d0 - 2 t0)·w0 over A0
            // is carried to the bolts.
            if (claw3 > 0 && d_cV.SType[d_cV.MSection[i6] - 1] == "W")
            {
                // Example: Pu = 100, d0 = 10, t0 = 0.5, w0 = 0.3, A0 = 6 and n0 = 3. Then (10 -
                // 1)·0.3 = 2.7, 100·2.7/6 = 45, and 45/3/2 = 7.5 kips per bolt.
                Prb = Mathf.Abs(Pu) * (d0 - 2 * t0) * w0 / (A0) / n0 / 2;

                strText= "  |Pu| x (d0 - 2 x t0) x w0 / (2 x A0 x n0) =";
                vstr = new string[] { "Pu", "n0", "d0", "A0", "w0", "t0" };
                vtxt = new float[] { Pu, n0, d0, A0, w0, t0 };
                vpr = new int[] { 1, 1, 2, 2, 3, 3 };
                // In this branch strText holds the template and strText0 receives the substituted
                // result. Everywhere else in both methods the roles are swapped, so keep the
                // variable that feeds FormStr0 consistent when editing.
                strText0 = d_cC.StrFormu(strText, vstr, vtxt, vpr, 6);

                if (optLRFD) {
                    d_cC.FormStr0(ref n3, str3, " P@rb@ = P@u@. (d@0@ - 2 t@0@). w@0@ / (2 A@0@. n@0@) = ", strText0, d_cC.Format0(Prb, 1), " kips");
                }
                else
                {
                    d_cC.FormStr0(ref n3, str3, " P@rb@ = P@a@. (d@0@ - 2 t@0@). w@0@ / (2 A@0@. n@0@) = ", strText0, d_cC.Format0(Prb, 1), " kips");
                }
            }
            else
            {
                // Example: Pu = -120 and n0 = 4 give 120/4/2 = 15 kips, because the absolute value
                // is taken first.
                Prb = Mathf.Abs(Pu) / n0 / 2;

                strText0 = "  Pu / ( 2 n0) =";
                vstr = new string[] { "Pu", "n0" };
                vtxt = new float[] { Pu, n0 };
                vpr = new int[] { 1, 1 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 2);

                if (optLRFD)
                {
                    d_cC.FormStr0(ref n3, str3, " P@rb@ = P@u@ / (2 n@0@) = ", strText, d_cC.Format0(Prb, 1), " kips");
                }
                else
                {
                    d_cC.FormStr0(ref n3, str3, " P@rb@ = P@a@ / (2 n@0@) = ", strText, d_cC.Format0(Prb, 1), "kips");
                }
            }
        }
        else
        {
            // A brace type outside WT, W and 2L (for example L) spreads |Pu| over n0 bolts alone.
            // Pu = 60 and n0 = 4 give 15 kips. n0 = 0 yields an infinite float rather than an
            // exception.
            Prb = Mathf.Abs(Pu) / n0;

            strText0 = " |Pu| / n0 = ";
            vstr = new string[] { "Pu", "n0" };
            vtxt = new float[] { Pu, n0 };
            vpr = new int[] { 1, 0 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 2);

            if (optLRFD)
            {
                d_cC.FormStr0(ref n3, str3, " P@rb@ = ", " P@u@ / n@0@ = ", strText, d_cC.Format0(Prb, 1), " kips");
            }
            else
            {
                d_cC.FormStr0(ref n3, str3, " P@rb@ = ", " P@a@ / n@0@ = ", strText, d_cC.Format0(Prb, 1), " kips");
            }
        }

        d_cC.FormStr0(ref n3, str3, "-");
        d_cC.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");

        // A W brace with cplate1 > 0 puts the bolts in double shear, so the single-bolt value is
        // multiplied by 2. All other cases use one shear plane.
        if (d_cV.SType[d_cV.MSection[i6] - 1] == "W" && cplate1 > 0)
        {
            if (optLRFD)
            {
                // The bolt area is π·db²/4, taken with Mathf.PI. Example: Fub = 120 and db = 0.75
                // give an area of 0.4418 and 0.4·120·0.4418 = 21.2. Applying ×0.75 gives 15.9, and
                // ×2 planes gives 31.8 kips.
                Vcb1 = .4f * 2f * 0.75f * Fub * Mathf.PI * db * db / 4;

                strText0 = "  0.4 x 0.75 x 2 x Fub x 3.14 x db^2^ / 4 =";
                vstr = new string[] { "Fub", "db" };
                vtxt = new float[] { Fub, db };
                vpr = new int[] { 0, 3 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 2);

                d_cC.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ =", "  0.4 !f!.(2) F@ub@. !p!. d@b@^2^ / 4 = ", strText, d_cC.Format0(Vcb1, 1), " kips, *J3-1* ");
            }
            else
            {
                // ASD divides by Ω = 2 in place of multiplying by 0.75. The same inputs give
                // 21.2·2/2 = 21.2 kips for two planes.
                Vcb1 = .4f * 2f * Fub * Mathf.PI * db * db / 4 / 2;

                strText0 = "  0.4 x 2 x Fub x 3.14 x db^2^ / (4 x 2) =";
                vstr = new string[] { "Fub", "db" };
                vtxt = new float[] { Fub, db };
                vpr = new int[] { 0, 3 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 2);

                d_cC.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ =", "  0.4 (2) F@ub@. !p!. d@b@^2^ / (4 &Omega;) = ", strText, d_cC.Format0(Vcb1, 1), " kips, *J3-1* ");
            }
        }
        else
        {
            if (optLRFD)
            {
                // Single shear plane. With Fub = 120 and db = 0.75 this gives 21.2·0.75 = 15.9
                // kips.
                Vcb1 = .4f * 1f * 0.75f * Fub * Mathf.PI * db * db / 4;

                strText0 = "  0.4 x 0.75 x 1 x Fub x 3.14 x db^2^ / 4 =";
                vstr = new string[] { "Fub", "db" };
                vtxt = new float[] { Fub, db };
                vpr = new int[] { 0, 3 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 2);

                d_cC.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! .(1).F@ub@. !p!. d@b@^2^ / 4 = ", strText, d_cC.Format0(Vcb1, 1), " kips, *J3-6a* ");
            }
            else
            {
                // Single-plane ASD value. With the same inputs this gives 21.2/2 = 10.6 kips.
                Vcb1 = .4f * Fub * Mathf.PI * db * db / 4 / 2;

                strText0 = "  0.4 x 1 x Fub x 3.14 x db^2^ / (4 x 2) =";
                vstr = new string[] { "Fub", "db" };
                vtxt = new float[] { Fub, db };
                vpr = new int[] { 0, 3 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 2);

                d_cC.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) F@ub@. !p!. d@b@^2^ / (4 &Omega;) = ", strText, d_cC.Format0(Vcb1, 1), " kips, *J3-6a* ");
            }
        }

        d_cC.FormStr0(ref n3, str3, "-");
        d_cC.FormStr0(ref n3, str3, "  * Gusset plate Bearing Resistance * ");

        // Gusset bearing uses 1.2·2 = 2.4 times the bolt diameter, the gusset thickness tp and the
        // gusset strength Fup.
        if (optLRFD)
        {
            // Example: tp = 0.5, db = 0.75 and Fup = 58 give 2.4·0.5·0.75·58 = 52.2, and ×0.75
            // gives 39.15 kips. The ASD branch below gives 52.2/2 = 26.1 kips.
            Vcb2 = 1.2f * 2f * 0.75f * tp * db * Fup;

            strText0 = " 2.4 x 0.75 x tp x db x Fup = ";
            vstr = new string[] { "tp", "db", "Fup" };
            vtxt = new float[] { tp, db, Fup };
            vpr = new int[] { 3, 3, 0 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

            d_cC.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@p@. d@b@. F@up@  = ", strText, d_cC.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb2 = 1.2f * 2f * tp * db * Fup / 2;

            strText0 = " 2.4 x tp x db x Fup / 2.0 = ";
            vstr = new string[] { "tp", "db", "Fup" };
            vtxt = new float[] { tp, db, Fup };
            vpr = new int[] { 3, 3, 0 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

            d_cC.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@p@. d@b@. F@up@ / &Omega;  = ", strText, d_cC.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }

        d_cC.FormStr0(ref n3, str3, "-");
        d_cC.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");

        // Brace bearing uses w0 as the bearing thickness for a W brace and t0 for every other
        // type. The brace strength Fu replaces the gusset Fup.
        if (d_cV.SType[d_cV.MSection[i6] - 1] == "W")
        {
            if (optLRFD)
            {
                // Same 2.4·φ form as the gusset check, with w0 and Fu. w0 = 0.3, db = 0.75 and Fu
                // = 65 give 2.4·0.3·0.75·65·0.75 = 26.3 kips.
                Vcb3 = 1.2f * 2f * 0.75f * w0 * db * Fu;

                strText0 = " 2.4 x 0.75 x w0 x db x Fu = ";
                vstr = new string[] { "w0", "db", "Fu" };
                vtxt = new float[] { w0, db, Fu };
                vpr = new int[] { 3, 3, 0 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

                d_cC.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@0@. d@b@. F@u@  = ", strText, d_cC.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
            else
            {
                Vcb3 = 1.2f * 2f * w0 * db * Fu / 2;

                strText0 = " 2.4 x w0 x db x Fu / 2.0 = ";
                vstr = new string[] { "w0", "db", "Fu" };
                vtxt = new float[] { w0, db, Fu };
                vpr = new int[] { 3, 3, 0 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

                d_cC.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@0@. d@b@. F@u@ / &Omega;  = ", strText, d_cC.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
        }
        else
        {
            if (optLRFD)
            {
                // Non-W braces bear on t0. t0 = 0.5, db = 0.75 and Fu = 65 give
                // 2.4·0.5·0.75·65·0.75 = 43.9 kips.
                Vcb3 = 1.2f * 2f * 0.75f * t0 * db * Fu;

                strText0 = " 2.4 x 0.75 x t0 x db x Fu = ";
                vstr = new string[] { "t0", "db", "Fu" };
                vtxt = new float[] { t0, db, Fu };
                vpr = new int[] { 3, 3, 0 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

                d_cC.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@0@. d@b@. F@u@  = ", strText, d_cC.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
            else
            {
                Vcb3 = 1.2f * 2f * t0 * db * Fu / 2;

                strText0 = " 2.4 x t0 x db x Fu / 2.0 = ";
                vstr = new string[] { "t0", "db", "Fu" };
                vtxt = new float[] { t0, db, Fu };
                vpr = new int[] { 3, 3, 0 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

                d_cC.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@0@. d@b@. F@u@ / &Omega;  = ", strText, d_cC.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
        }

        d_cC.FormStr0(ref n3, str3, "-");
        d_cC.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");

        if (optLRFD)
        {
            // 0.5·2·1.2 reduces to 1.2, matching the printed 2·0.6, and the clear edge distance is
            // e0 minus half a hole. Example: e0 = 1.5, dh = 0.8125, tp = 0.5 and Fup = 58 give
            // 1.09375·0.5·58·1.2 = 38.1, and ×0.75 gives 28.5 kips. If e0 < dh/2 the result goes
            // negative and becomes the minimum.
            Vcb4 = .5f * 2f * 1.2f * .75f * (e0 - dh / 2) * tp * Fup;

            strText0 = " 2 x 0.6 x 0.75 [e0 - dh / 2] x tp x Fup = ";
            vstr = new string[] { "tp", "dh", "Fup", "e0" };
            vtxt = new float[] { tp, dh, Fup, e0 };
            vpr = new int[] { 2, 2, 0, 2 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

            d_cC.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6). !f!. [e@0@ - d@h@/2]. t@p@. F@up@ = ", strText, d_cC.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            // ASD form: the same product divided by 2. The example inputs give 38.1/2 = 19.0 kips.
            Vcb4 = .5f * 2f * 1.2f * (e0 - dh / 2) * tp * Fup / 2;

            strText0 = " 2 x 0.6 x [e0 - dh / 2] x tp x Fup / 2.0 = ";
            vstr = new string[] { "tp", "dh", "Fup", "e0" };
            vtxt = new float[] { tp, dh, Fup, e0 };
            vpr = new int[] { 3, 3, 0, 2 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

            d_cC.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6) [e@0@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", strText, d_cC.Format0(Vcb4, 1), " kips, *J4-5* ");
        }

        d_cC.FormStr0(ref n3, str3, "-");
        d_cC.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");

        // Edge tear-out in the brace uses t0 for WT, L and 2L, and w0 for every other type, W
        // included. This split differs from the bearing check above, which uses t0 for every type
        // except W.
        if (d_cV.SType[d_cV.MSection[i6] - 1] == "WT" || d_cV.SType[d_cV.MSection[i6] - 1] == "L" || d_cV.SType[d_cV.MSection[i6] - 1] == "2L")
        {
            if (optLRFD)
            {
                // Same 1.2·φ·(e0 - dh/2) form as the gusset tear-out, with the brace thickness and
                // Fu.
                Vcb5 = .5f * 2f * 1.2f * .75f * (e0 - dh / 2) * t0 * Fu;

                strText0 = " 2 x 0.6 x 0.75 [e0 - dh / 2] x t0 x Fu = ";
                vstr = new string[] { "t0", "dh", "Fu", "e0" };
                vtxt = new float[] { t0, dh, Fu, e0 };
                vpr = new int[] { 3, 3, 0, 2 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

                d_cC.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@0@ - d@h@/2]. t@0@. F@u@ = ", strText, d_cC.Format0(Vcb5, 1), " kips, *J4-5* ");
            }
            else
            {
                Vcb5 = .5f * 2f * 1.2f * (e0 - dh / 2) * t0 * Fu / 2;

                strText0 = " 2 x 0.6 x [e0 - dh / 2] x t0 x Fu / 2.0 = ";
                vstr = new string[] { "t0", "dh", "Fu", "e0" };
                vtxt = new float[] { t0, dh, Fu, e0 };
                vpr = new int[] { 3, 3, 0, 2 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

                d_cC.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@0@ - d@h@/2]. t@1@. F@u@ / &Omega; = ", strText, d_cC.Format0(Vcb5, 1), " kips, *J4-5* ");
            }
        }
        else
        {
            if (optLRFD)
            {
                // For W and any type not listed above, the tear-out thickness is w0.
                Vcb5 = .5f * 2f * 1.2f * .75f * (e0 - dh / 2) * w0 * Fu;

                strText0 = " 2 x 0.6 x 0.75 [e0 - dh / 2] x w0 x Fu = ";
                vstr = new string[] { "w0", "dh", "Fu", "e0" };
                vtxt = new float[] { w0, dh, Fu, e0 };
                vpr = new int[] { 3, 3, 0, 2 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

                d_cC.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@0@ - d@h@/2]. w@0@. F@u@ = ", strText, d_cC.Format0(Vcb5, 1), " kips, *J4-5* ");
            }
            else
            {
                Vcb5 = .5f * 2f * 1.2f * (e0 - dh / 2) * w0 * Fu / 2;

                strText0 = " 2 x 0.6 x [e0 - dh / 2] x w0 x Fu / 2.0 = ";
                vstr = new string[] { "w0", "dh", "Fu", "e0" };
                vtxt = new float[] { w0, dh, Fu, e0 };
                vpr = new int[] { 3, 3, 0, 2 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

                d_cC.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@0@ - d@h@/2]. w@0@. F@u@ / &Omega; = ", strText, d_cC.Format0(Vcb5, 1), " kips, *J4-5* ");
            }
        }

        // The connection-plate checks run only for a W brace with cplate1 > 0. This is the same
        // condition that makes the bolts double-shear and that later admits Vcb6 and Vcb7 to the
        // minimum.
        if (cplate1 > 0 && d_cV.SType[d_cV.MSection[i6] - 1] == "W")
        {
            d_cC.FormStr0(ref n3, str3, "-");
            d_cC.FormStr0(ref n3, str3, "  * Connection plate Bearing Resistance * ");

            if (optLRFD)
            {
                // The leading 2 doubles the single-plate 2.4·φ·tc·db·Fup value, as the printed
                // 2[...] shows. tc = 0.375, db = 0.75 and Fup = 58 give 2·2.4·0.75·0.375·0.75·58 =
                // 58.7 kips.
                Vcb6 = 1.2f * 2f * 2f * .75f * tc * db * Fup;

                strText0 = " 2 x 2.4 x 0.75 x tc x db x Fup = ";
                vstr = new string[] { "tc", "db", "Fup" };
                vtxt = new float[] { tc, db, Fup };
                vpr = new int[] { 3, 3, 0 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

                d_cC.FormStr0(ref n3, str3, " V@cb6@ = ", " 2[2.4 !f! .t@c@. d@b@. F@up@] = ", strText, d_cC.Format0(Vcb6, 1), " kips, *J3-6a*  ");

                d_cC.FormStr0(ref n3, str3, "-");
                d_cC.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");

                // The factor is 2·2·0.6·0.75 = 1.8 on the clear edge distance. e0 = 1.5, dh =
                // 0.8125, tc = 0.375 and Fup = 58 give 1.8·1.09375·0.375·58 = 42.8 kips.
                Vcb7 = 2f * 2f * .6f * .75f * ((e0 - dh / 2)) * tc * Fup;

                strText0 = " 2 x 2 x 0.6 x 0.75 x (e0 - dh / 2) x tc x Fup = ";
                vstr = new string[] { "tc", "dh", "Fup", "e0" };
                vtxt = new float[] { tc, dh, Fup, e0 };
                vpr = new int[] { 3, 3, 0, 2 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

                d_cC.FormStr0(ref n3, str3, " V@cb7@ = ", " 2[2 (0.6) !f!. (e@0@ - d@h@)/2). t@c@. F@up@]= ", strText, d_cC.Format0(Vcb7, 1), " kips, *J4-5* ");
            }
            else
            {
                // ASD counterpart: 2·2.4/2 = 2.4 times tc·db·Fup.
                Vcb6 = 1.2f * 2f * 2f * tc * db * Fup / 2;

                strText0 = " 2 x 2.4 x tc x db x Fup / 2.0 = ";
                vstr = new string[] { "tc", "db", "Fup" };
                vtxt = new float[] { tc, db, Fup };
                vpr = new int[] { 3, 3, 0 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

                d_cC.FormStr0(ref n3, str3, " V@cb6@ = ", " 2[2.4 t@c@. d@b@. F@up@ / &Omega;] = ", strText, d_cC.Format0(Vcb6, 1), " kips, *J3-6a*  ");

                d_cC.FormStr0(ref n3, str3, "-");
                d_cC.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");

                // 2·1.2/2 reduces to 1.2, which equals the printed 2·2·0.6 divided by Ω = 2. The
                // inputs used for the LRFD example give 1.2·1.09375·0.375·58 = 28.5 kips.
                Vcb7 = 2f * 1.2f * ((e0 - dh / 2)) * tc * Fup / 2;

                strText0 = " 2 x 2 x 0.6 x (e0 - dh / 2) x tc x Fup / 2.0 = ";
                vstr = new string[] { "tc", "dh", "Fup", "e0" };
                vtxt = new float[] { tc, dh, Fup, e0 };
                vpr = new int[] { 3, 3, 0, 2 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

                d_cC.FormStr0(ref n3, str3, " V@cb7@ = ", " 2[2 (0.6)(e@0@ - d@h@)/2). t@c@. F@up@ / &Omega;]= ", strText, d_cC.Format0(Vcb7, 1), " kips, *J4-5* ");
            }
        }

        d_cC.FormStr0(ref n3, str3, "-");

        // Vcb is the smallest of the computed limit states. A tie keeps the earlier value, because
        // each comparison is a strict less-than.
        Vcb = Vcb1;
        if (Vcb2 < Vcb)
        {
            Vcb = Vcb2;
        }
        if (Vcb3 < Vcb)
        {
            Vcb = Vcb3;
        }
        if (Vcb4 < Vcb)
        {
            Vcb = Vcb4;
        }
        if (Vcb5 < Vcb)
        {
            Vcb = Vcb5;
        }

        // The plate values join the minimum only under the same condition that computed them. The
        // printed list then shows seven terms instead of five.
        if (cplate1 > 0 && d_cV.SType[d_cV.MSection[i6] - 1] == "W")
        {
            if (Vcb6 < Vcb)
            {
                Vcb = Vcb6;
            }
            if (Vcb7 < Vcb)
            {
                Vcb = Vcb7;
            }

            strText0 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
            vstr = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7" };
            vtxt = new float[] { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7 };
            vpr = new int[] { 1, 1, 1, 1, 1, 1, 1 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 7);

            d_cC.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@,  V@cb7@] = ", strText, d_cC.Format0(Vcb, 1), " kips");
        }
        else
        {
            strText0 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5] =";
            vstr = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5" };
            vtxt = new float[] { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5 };
            vpr = new int[] { 1, 1, 1, 1, 1 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 5);

            d_cC.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@] = ", strText, d_cC.Format0(Vcb, 1), " kips");
        }

        d_cC.FormStr0(ref n3, str3, "-");

        // The governing ratio is demand over the smallest capacity. A zero Vcb gives an infinite
        // or NaN float. A negative tear-out value makes the ratio negative, so it cannot raise
        // Res0.
        Rat = Prb / Vcb;

        strText0 = "  Prb / Vcb =";
        vstr = new string[] { "Prb", "Vcb" };
        vtxt = new float[] { Prb, Vcb };
        vpr = new int[] { 1, 1 };
        strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 2);

        d_cC.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", strText, d_cC.Format0(Rat, 2));

        // Res0 keeps the largest ratio seen across the checks. It is never lowered here.
        if (Rat > Res0)
        {
            Res0 = Rat;
        }
    }

    /// <summary>
    /// Works out the block-shear areas for member mid0 from its section type, prints them, then
    /// forms the two rupture values and compares the smaller one with the force. The areas are Agv
    /// (A6), Anv (A16) and Ant (A26). n0 bolts at pitch p0 with end distance e0 set the shear
    /// length, and gauge g0, leg or width b0, depth d0 and hole size dh set the tension area.
    /// Unlike the bolt method, dh arrives as a parameter here rather than being derived from a bolt
    /// size.
    /// </summary>
    public void USBlockShear(bool optLRFD, int mid0, string strNormal0, int n0, float g0, float p0, float e0, float d0,
        float b0, float t0, float w0, float Fy, float Fu, float dh, float Pu, float A0, int claw3)
    {
        string[] vstr;
        float[] vtxt;
        int[] vpr;
        string strText;
        string strText0;
        View d_cV = GameObject.Find("Main Camera").GetComponent<View>();
        Commons d_cC = GameObject.Find("Main Camera").GetComponent<Commons>();

        float Vc1, Vc2;
        float ratio;
        float Vc;
        // The areas start at 1. A section type other than WT, W, L or 2L therefore leaves all
        // three at 1 square inch, and the rupture values are then built from those.
        float A6 = 1, A16 = 1, A26 = 1;

        d_cC.FormStr0(ref n3, str3, "-");
        d_cC.FormStr0(ref n3, str3, "  # Bracing Block Shear:#");

        // As in the bolt method, mid0 must be in MemID, and MSection holds 1-based indices into
        // SType.
        int i6 = d_cV.MemID.IndexOf(mid0);

        // A WT has two shear planes, one on each side of the bolt line, through the thickness t0.
        if (d_cV.SType[d_cV.MSection[i6] - 1] == "WT")
        {
            // The shear length is (n0 - 1)·p0 + e0. Example: n0 = 3, p0 = 3, e0 = 1.5 and t0 = 0.5
            // give 2·7.5·0.5 = 7.5 in².
            A6 = 2f * ((n0 - 1) * p0 + e0) * t0;

            strText0 = " 2 x [(n0 - 1) x p0 + e0] x t0 = ";
            vstr = new string[] { "n0", "p0", "e0", "t0" };
            vtxt = new float[] { n0, p0, e0, t0 };
            vpr = new int[] { 0, 2, 2, 3 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

            d_cC.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e@0@] . t@0@  = ", strText, d_cC.Format0(A6, 2), " in.^2^");

            // Each shear line loses n0 - 0.5 holes: the full holes plus half of the end hole.
            // Continuing the example with dh = 0.8125 gives 7.5 - 2·2.5·0.8125·0.5 = 5.47 in².
            A16 = A6 - 2f * (n0 - .5f) * dh * t0;

            strText0 = " Agv - 2 x dh x (n0 - 0.5) x t0 =";
            vstr = new string[] { "Agv", "dh", "t0", "n0" };
            vtxt = new float[] { A6, dh, t0, n0 };
            vpr = new int[] { 2, 3, 3, 0 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

            d_cC.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . t@0@ = ", strText, d_cC.Format0(A16, 2), " in.^2^");

            // Tension runs across the width left beyond the gauge, less one whole hole. b0 = 8 and
            // g0 = 4 give (8 - 4)·0.5 - 0.8125·0.5 = 1.59 in².
            A26 = (b0 - g0) * t0 - dh * t0;

            strText0 = " (b0 - g0) x t0 - dh x t0 =";
            vstr = new string[] { "b0", "dh", "t0", "g0" };
            vtxt = new float[] { b0, dh, t0, g0 };
            vpr = new int[] { 2, 3, 3, 2 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

            d_cC.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (b@0@ - g@0@) . t@0@ - d@h@ . t@0@ = ", strText, d_cC.Format0(A26, 2), " in.^2^");
        }

        // A W brace uses w0 as the plate thickness for both shear lines.
        if (d_cV.SType[d_cV.MSection[i6] - 1] == "W")
        {
            A6 = 2f * ((n0 - 1) * p0 + e0) * w0;

            strText0 = "  2 x [(n0 - 1) x p0 + e0] x w0 = ";
            vstr = new string[] { "n0", "p0", "e0", "w0" };
            vtxt = new float[] { n0, p0, e0, w0 };
            vpr = new int[] { 0, 2, 2, 3 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

            d_cC.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e@0@] . w@0@  = ", strText, d_cC.Format0(A6, 2), " in.^2^");
            // Same hole deduction as the WT case, with w0 in place of t0.
            A16 = A6 - 2f * (n0 - .5f) * dh * w0;

            strText0 = " Agv - 2 x dh x (n0 - 0.5) x w0 =";
            vstr = new string[] { "Agv", "dh", "w0", "n0" };
            vtxt = new float[] { A6, dh, w0, n0 };
            vpr = new int[] { 2, 3, 3, 0 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

            d_cC.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . w@0@ = ", strText, d_cC.Format0(A16, 2), " in.^2^");

            // The tension path for a W lies between the two bolt lines: the gauge g0 less one
            // hole, times w0. g0 = 4, dh = 0.8125 and w0 = 0.3 give 0.96 in².
            A26 = (g0 - dh) * w0;

            strText0 = " (g0 - dh) x w0 =";
            vstr = new string[] { "dh", "w0", "g0" };
            vtxt = new float[] { dh, w0, g0 };
            vpr = new int[] { 3, 3, 2 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

            d_cC.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@0@ - d@h@). w@0@ = ", strText, d_cC.Format0(A26, 2), " in.^2^");
        }

        // L and 2L share one formula scaled by DA: 1 for a single angle, 2 for a double angle.
        if (d_cV.SType[d_cV.MSection[i6] - 1] == "L" || d_cV.SType[d_cV.MSection[i6] - 1] == "2L")
        {
            float DA = 1;
            if (d_cV.SType[d_cV.MSection[i6] - 1] == "2L")
            {
                DA = 2;
            }

            // A single angle has one shear line. A double angle has one per angle, so every area
            // doubles.
            A6 = DA * ((n0 - 1) * p0 + e0) * t0;

            strText0 = " DA x [(n0 - 1) x p0 + e0] x t0 = ";
            vstr = new string[] { "n0", "p0", "e0", "t0", "DA" };
            vtxt = new float[] { n0, p0, e0, t0, DA };
            vpr = new int[] { 0, 2, 2, 3, 0 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 5);

            d_cC.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " k.[(n@0@ - 1).p@0@ + e@0@] . t@0@  = ", strText, d_cC.Format0(A6, 2), " in.^2^");

            A16 = A6 - DA * (n0 - .5f) * dh * t0;

            strText0 = " Agv - DA x dh x (n0 - 0.5) x t0 =";
            vstr = new string[] { "Agv", "dh", "t0", "n0", "DA" };
            vtxt = new float[] { A6, dh, t0, n0, DA };
            vpr = new int[] { 2, 3, 3, 0, 0 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 5);

            d_cC.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - k . d@h@ . (n@0@ - 0.5) . t@0@ = ", strText, d_cC.Format0(A16, 2), " in.^2^");

            // strNormal0 equal to "X" takes the tension width from d0. Any other value, including
            // null, takes it from b0. In both cases half a hole is deducted per angle.
            if (strNormal0 == "X")
            {
                A26 = DA * ((d0 - g0) * t0 - dh * t0 / 2);

                strText0 = " DA x [(d0 - g0) x t0 - dh x t0 / 2 ] =";
                vstr = new string[] { "d0", "dh", "t0", "g0", "DA" };
                vtxt = new float[] { d0, dh, t0, g0, DA };
                vpr = new int[] { 2, 3, 3, 2, 0 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 5);

                d_cC.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(d@0@ - g@0@) . t@0@ - d@h@ . t@0@ / 2] = ", strText, d_cC.Format0(A26, 2), " in.^2^");
            }
            else
            {
                A26 = DA * ((b0 - g0) * t0 - dh * t0 / 2);

                strText0 = " DA x [(b0 - g0) x t0 - dh x t0 / 2] =";
                vstr = new string[] { "b0", "dh", "t0", "g0", "DA" };
                vtxt = new float[] { b0, dh, t0, g0, DA };
                vpr = new int[] { 2, 3, 3, 2, 0 };
                strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 5);

                d_cC.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(b@0@ - g@0@) . t@0@ - d@h@ . t@0@ / 2] = ", strText, d_cC.Format0(A26, 2), " in.^2^");
            }
        }

        if (optLRFD)
        {
            // Vc1 combines net-tension rupture with gross-shear yielding. Example: Ant = 1.59, Fu
            // = 65, Agv = 7.5 and Fy = 50 give 1.59·65 = 103.6 and 0.6·7.5·50 = 225. Their sum is
            // 328.6, and ×0.75 gives 246.4 kips.
            Vc1 = 0.75f * (A26 * Fu + 0.6f * A6 * Fy);

            strText0 = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            vstr = new string[] { "Ant", "Fy", "Agv", "Fu" };
            vtxt = new float[] { A26, Fy, A6, Fu };
            vpr = new int[] { 2, 0, 2, 0 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

            d_cC.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", strText, d_cC.Format0(Vc1, 1), " kips, *J4-5* ");

            // Vc2 uses net-shear rupture instead. With Anv = 5.47 it gives 0.6·5.47·65 = 213.3,
            // plus 103.6 makes 316.9, and ×0.75 gives 237.7 kips.
            Vc2 = 0.75f * (A26 * Fu + 0.6f * A16 * Fu);

            strText0 = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            vstr = new string[] { "Ant", "Fu", "Anv" };
            vtxt = new float[] { A26, Fu, A16 };
            vpr = new int[] { 2, 0, 2 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

            d_cC.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", strText, d_cC.Format0(Vc2, 1), " kips, *J4-5*  ");
        }
        else
        {
            // ASD divides the same sums by Ω = 2. The example values give 328.6/2 = 164.3 kips.
            Vc1 = (A26 * Fu + 0.6f * A6 * Fy) / 2;

            strText0 = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            vstr = new string[] { "Ant", "Fy", "Agv", "Fu" };
            vtxt = new float[] { A26, Fy, A6, Fu };
            vpr = new int[] { 2, 0, 2, 0 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 4);

            d_cC.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", strText, d_cC.Format0(Vc1, 1), " kips, *J4-5* ");

            Vc2 = (A26 * Fu + 0.6f * A16 * Fu) / 2;

            strText0 = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            vstr = new string[] { "Ant", "Fu", "Anv" };
            vtxt = new float[] { A26, Fu, A16 };
            vpr = new int[] { 2, 0, 2 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 3);

            d_cC.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", strText, d_cC.Format0(Vc2, 1), " kips, *J4-5*  ");
        }

        // The smaller value governs. In the LRFD example Vc = 237.7 kips, from Vc2.
        Vc = Vc1;
        if (Vc > Vc2)
        {
            Vc = Vc2;
        }

        strText0 = " Min. [ Vc1,  Vc2] =";
        vstr = new string[] { "Vc1", "Vc2" };
        vtxt = new float[] { Vc1, Vc2 };
        vpr = new int[] { 1, 1 };
        strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 2);

        d_cC.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", strText, d_cC.Format0(Vc, 1), " kips");

        // Mirrors the bolt-demand split: a W brace with claw3 > 0 checks only the web share (d0 -
        // 2 t0)·w0 / A0 of |Pu|. This check uses the whole bolt group, so there is no division by
        // n0.
        if (claw3 > 0 && d_cV.SType[d_cV.MSection[i6] - 1] == "W")
        {
            // Example: Pu = 100, d0 = 10, t0 = 0.5, w0 = 0.3, A0 = 6 and Vc = 237.7 give 45/237.7
            // = 0.19.
            ratio = Mathf.Abs(Pu) * (d0 - 2 * t0) * w0 / A0 / Vc;

            strText0 = "  |Pu| x (d0 - 2 x t0) x w0 / (A0 x Vc) =";
            vstr = new string[] { "Pu", "Vc", "d0", "A0", "w0", "t0" };
            vtxt = new float[] { Pu, Vc, d0, A0, w0, t0 };
            vpr = new int[] { 1, 1, 2, 2, 3, 3 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 6);

            if (optLRFD)
            {
                d_cC.FormStr0(ref n3, str3, " P@u@. (d@0@ - 2 t@0@). w@0@ / (A@0@. V@c@) = ", strText, d_cC.Format0(ratio, 2));
            }
            else
            {
                d_cC.FormStr0(ref n3, str3, " P@a@. (d@0@ - 2 t@0@). w@0@ / (A@0@. V@c@) = ", strText, d_cC.Format0(ratio, 2));
            }
        }
        else
        {
            // In every other case the full |Pu| is compared with Vc. Pu = 100 and Vc = 237.7 give
            // 0.42.
            ratio = Mathf.Abs(Pu) / Vc;

            strText0 = "  Pu / Vc =";
            vstr = new string[] { "Pu", "Vc" };
            vtxt = new float[] { Pu, Vc };
            vpr = new int[] { 1, 1 };
            strText = d_cC.StrFormu(strText0, vstr, vtxt, vpr, 2);

            if (optLRFD)
            {
                d_cC.FormStr0(ref n3, str3, " P@u@ / V@c@ = ", strText, d_cC.Format0(ratio, 2));
            }
            else
            {
                d_cC.FormStr0(ref n3, str3, " P@a@ / V@c@ = ", strText, d_cC.Format0(ratio, 2));
            }
        }

        // As in the bolt method, Res0 only rises, so it ends as the largest ratio across the calls
        // made.
        if (ratio > Res0)
        {
            Res0 = ratio;
        }
    }
}
