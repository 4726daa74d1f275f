/*
 * Checks a claw-angle brace connection against several limit states and writes every step of each
 * calculation as report text. USClawAngle checks the claw angle itself: yielding and fracture in
 * tension when Pu is positive, otherwise buckling in compression, and then block shear when bolt1
 * is positive. USCAFlangeBlockShear and USCAWebBlockShear check block shear in the brace flange
 * and in the brace web. Each method gets the Commons helper from the object named Main Camera and
 * appends lines through cl.FormStr0 using the class members n3 and str3. Each method raises the
 * class-level Res0 whenever its load-to-capacity ratio is larger, so after any sequence of calls
 * Res0 holds the largest ratio seen. None of these methods resets Res0. optLRFD decides, in every
 * method, whether capacities are multiplied by phi or divided by Omega.
 */
using UnityEngine;

public partial class VBracing1 : MonoBehaviour {
    ////////////////////////////////////////////
    //  Manual 13 (2012 - August 17) p1 #27 -
    //  Section 4 - Connections for Imposed Loads
    //4.7-Vertical Bracing brace to Connection Calc-item03
    private void USClawAngle(bool optLRFD, float dca, float tca, float gca, float pca, float ea, int nca, float dh, float Fya, float Fua, float b1, float t1, float w1, float A0, string strNormal0, float Pu, int bolt1)
    {
        // GameObject.Find returns null when no active object has this name, so this line throws
        // before any report text is written if the scene lacks one. The lookup is repeated on
        // every call.
        Commons cl = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Elastic modulus in ksi, printed as E in the Fe line. Only the compression buckling
        // stress uses it.
        float Es0 = 29000f;
        // Gross area of an equal-leg angle is two legs of dca by tca, minus the corner square that
        // would otherwise be counted twice. For example, dca = 4 and tca = 0.5 give 4.0 − 0.25 =
        // 3.75 in.^2.
        float Ag = 2f * dca * tca - tca * tca;
        // Radius of gyration from ry0_Angle, with both legs passed as dca. Only the compression
        // branch reads it.
        float rCa = cl.ry0_Angle(dca, dca, tca);

        // A positive Pu takes the tension checks. Zero or negative Pu falls into the compression
        // branch, which works with Mathf.Abs(Pu).
        if (Pu > 0)
        {
            //tensile
            cl.FormStr0(ref n3, str3, "-");
            cl.FormStr0(ref n3, str3, "  # Claw Angle Tension Capacity:# ");

            // strFo holds the formula text, strV the variable names, vLues their values and vDec
            // the decimals for each value. In every call in this class, the last argument to
            // StrFormu equals the length of these arrays.
            string strFo = " 2 x dca x tca - tca x tca =";
            string[] strV = new string[] { "tca", "dca" };
            float[] vLues = new float[] { tca, dca };
            int[] vDec = new int[] { 3, 2 };

            string strAg = cl.StrFormu(strFo, strV, vLues, vDec, 2);

            cl.FormStr0(ref n3, str3, " gross area:  A@ca@ = ", " 2 d@ca@ .t@ca@ - t@ca@. t@ca@ = ", strAg, cl.Format0(Ag, 2), " in.^2^");

            // One hole of diameter dh is removed through thickness tca, and the result is scaled
            // by 0.6. With Ag = 3.75, tca = 0.5 and dh = 0.8125, Ae = 0.6 × (3.75 − 0.406) ≈ 2.01
            // in.^2.
            float Ae = 0.6f * (Ag - tca * dh);
            strFo = " 0.6 x (Aca - tca x dh) =";
            strV = new string[] { "tca", "Aca", "dh" };
            vLues = new float[] { tca, Ag, dh };
            vDec = new int[] { 3, 2, 3 };
            string strAe = cl.StrFormu(strFo, strV, vLues, vDec, 3);
            cl.FormStr0(ref n3, str3, " Effective net area:  A@e@ = ", " 0.6 (A@ca@ -  t@ca@ . d@h@) = ", strAe, cl.Format0(Ae, 2), " in.^2^");

            float tLoad1;
            float tLoad2;
            if (optLRFD)
            {
                // LRFD applies 0.9 to gross-section yielding and 0.75 to net-section fracture.
                // With Fya = 36 and Fua = 58, the example gives 121.5 kips and about 87.3 kips.
                tLoad1 = 0.9f * Ag * Fya;
                tLoad2 = 0.75f * Ae * Fua;

                strFo = " 0.9 x Aca x Fya =";
                strV = new string[] { "Aca", "Fya" };
                vLues = new float[] { Ag, Fya };
                vDec = new int[] { 2, 0 };
                string strT1 = cl.StrFormu(strFo, strV, vLues, vDec, 2);
                cl.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@ca@ . F@ya@ = ", strT1, cl.Format0(tLoad1, 1), " kips, *D2-1* ");

                strFo = " 0.75 x Ae x Fua =";
                strV = new string[] { "Ae", "Fua" };
                vLues = new float[] { Ae, Fua };
                vDec = new int[] { 2, 0 };
                string strT2 = cl.StrFormu(strFo, strV, vLues, vDec, 2);
                cl.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@ua@ = ", strT2, cl.Format0(tLoad2, 1), " kips, *D2-2* ");
            }
            else
            {
                // ASD divides instead: by 1.67 for yielding and by 2.0 for fracture, matching the
                // Omega in the printed formulas.
                tLoad1 = Ag * Fya / 1.67f;
                tLoad2 = Ae * Fua / 2f;

                strFo = " Aca x Fya / 1.67 =";
                strV = new string[] { "Aca", "Fya" };
                vLues = new float[] { Ag, Fya };
                vDec = new int[] { 2, 0 };
                string strT1 = cl.StrFormu(strFo, strV, vLues, vDec, 2);
                cl.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " A@ca@ . F@ya@ / &Omega; = ", strT1, cl.Format0(tLoad1, 1), " kips, *D2-1* ");


                strFo = " Ae x Fua / 2.0 =";
                strV = new string[] { "Ae", "Fua" };
                vLues = new float[] { Ae, Fua };
                vDec = new int[] { 2, 0 };
                string strT2 = cl.StrFormu(strFo, strV, vLues, vDec, 2);
                cl.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@ua@ / &Omega; = ", strT2, cl.Format0(tLoad2, 1), " kips, *D2-2* ");
            }

            // Capacity is the smaller of the two limit states. In the example, fracture at 87.3
            // kips governs over yielding at 121.5 kips.
            float tCa = tLoad1;
            if (tLoad2 < tCa)
            {
                tCa = tLoad2;
            }

            strFo = " Min. [ Tc1,  Tc2] =";
            strV = new string[] { "Tc1", "Tc2" };
            vLues = new float[] { tLoad1, tLoad2 };
            vDec = new int[] { 1, 1 };
            string strTCa = cl.StrFormu(strFo, strV, vLues, vDec, 2);
            cl.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", strTCa, cl.Format0(tCa, 1), " kips");

            float Res1;
            string ratio3;
            // When strNormal0 is "X", Pu is scaled by b1·t1/A0 and halved. Any other value, null
            // included, divides Pu by four instead. For example, with Pu = 100, b1 = 8, t1 = 0.5,
            // A0 = 10 and Tc = 87.3, "X" gives 100·8·0.5/10/2/87.3 ≈ 0.23, and any other value
            // gives 100/4/87.3 ≈ 0.29.
            if (strNormal0 == "X")
            {
                // These are float divisions, so a zero tCa yields positive Infinity rather than an
                // exception, and that Infinity would then replace Res0.
                Res1 = Pu * b1 * t1 / A0 / 2f / tCa;

                strFo = "  Pu x b1 x t1 / (2 x A0 x Tc0) =";
                strV = new string[] { "Pu", "Tc0", "A0", "b1", "t1" };
                vLues = new float[] { Pu, tCa, A0, b1, t1 };
                vDec = new int[] { 1, 1, 2, 2, 3 };
                ratio3 = cl.StrFormu(strFo, strV, vLues, vDec, 5);

                // The LRFD and ASD lines print the same numbers. Only the load symbol differs, Pu
                // versus Pa.
                if (optLRFD)
                {
                    cl.FormStr0(ref n3, str3, " P@u@ . b@1@ . t@1@ / (2 A@0@. T@c@) = ", ratio3, cl.Format0(Res1, 2) );
                }
                else
                {
                    cl.FormStr0(ref n3, str3, " P@a@ . b@1@ . t@1@ / (2 A@0@. T@c@) = ", ratio3, cl.Format0(Res1, 2));
                }
            }
            else
            {
                Res1 = Pu / 4f / tCa;

                strFo = "  Pu / (4 x Tc0) =";
                strV = new string[] { "Pu", "Tc0" };
                vLues = new float[] { Pu, tCa };
                vDec = new int[] { 1, 1 };
                ratio3 = cl.StrFormu(strFo, strV, vLues, vDec, 2);

                if (optLRFD)
                {
                    cl.FormStr0(ref n3, str3, " P@u@ / (4 T@c@) = ", ratio3, cl.Format0(Res1, 2));
                }
                else
                {
                    cl.FormStr0(ref n3, str3, " P@a@ / (4 T@c@) = ", ratio3, cl.Format0(Res1, 2));
                }
            }

            // Res0 is only ever raised here, so it keeps the largest ratio from all checks made so
            // far.
            if (Res1 > Res0)
            {
                Res0 = Res1;
            }

        }
        else
        {
            //compression
            cl.FormStr0(ref n3, str3, "-");
            cl.FormStr0(ref n3, str3, "  # Claw Angle Compressive Capacity:#");

            // Effective length is 0.4 in. plus twice (nca − 1)·pca. For example, nca = 3 and pca =
            // 3 give 0.4 + 12 = 12.4 in. With nca = 1, only the 0.4 remains.
            float lCa = 0.4f + 2 * (nca - 1) * pca;
            string strFo = " 0.4 + 2 x (nca - 1) x pca = ";
            string[] strV = new string[] { "nca", "pca" };
            float[] vLues = new float[] { nca, pca };
            int[] vDec = new int[] { 0, 2 };
            string strLCa = cl.StrFormu(strFo, strV, vLues, vDec, 2);
            cl.FormStr0(ref n3, str3, " Effective length for compression: L@a@ = ", " 0.4 + 2 (n@ca@ - 1). p@ca@ = ", strLCa, cl.Format0(lCa, 2), " in.");

            // Elastic buckling stress, with a factor of 0.75 applied to lCa. With an illustrative
            // rCa of 0.78, the slenderness is 0.75·12.4/0.78 ≈ 11.9, and Fe ≈ 286,000/142 ≈ 2,010
            // ksi.
            float fe = 3.141592654f * 3.141592654f * Es0 / Pow0(0.75f * lCa / rCa, 2f);
            strFo = " 3.14^2^ x Es0 / (0.75 x la / rca)^2^ =";
            strV = new string[] { "rca", "Es0", "la" };
            vLues = new float[] { rCa, Es0, lCa };
            vDec = new int[] { 3, 0, 2 };
            string strFe = cl.StrFormu(strFo, strV, vLues, vDec, 3);
            cl.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (0.75 L@a@ / r@ca@)^2^ = ", strFe, cl.Format0(fe, 1), " ksi, *E3-4* ");

            float FCa = 0;
            // The threshold 0.44·Fya selects the formula for Fcr. In the example, 2,010 ksi is far
            // above 0.44·36 = 15.8 ksi, so Fcr = 36·0.658^(36/2010) ≈ 35.7 ksi.
            if (fe >= 0.44f * Fya)
            {
                FCa = Fya * Pow0(0.658f, Fya / fe);
                cl.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@ya@,  ");

                strFo = " Fya x [0.658<sup>(Fya / Fe)</sup>] =";
                strV = new string[] { "Fya", "Fe" };
                vLues = new float[] { Fya, fe };
                vDec = new int[] { 0, 1 };
                string strFCa = cl.StrFormu(strFo, strV, vLues, vDec, 2);
                cl.FormStr0(ref n3, str3, " F@cr@ = ", " F@ya@ . [0.658<sup>(F@ya@/F@e@)</sup>] = ", strFCa, cl.Format0(FCa, 1), " ksi,  *E3-2* ");
            }
            else
            {
                // Below the threshold, Fcr is simply 0.877 times Fe and no longer depends on Fya.
                FCa = 0.877f * fe;
                cl.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@ya@,  ");

                strFo = " 0.877 x Fe =";
                strV = new string[] { "Fe" };
                vLues = new float[] { fe };
                vDec = new int[] { 1 };
                string strFCa = cl.StrFormu(strFo, strV, vLues, vDec, 1);
                cl.FormStr0(ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", strFCa, cl.Format0(FCa, 1), " ksi, *E3-3* ");
            }

            //E3-1
            float cLoad = 0;
            // Nominal compression strength is Ag·Fcr. LRFD multiplies it by 0.9, giving
            // 0.9·3.75·35.7 ≈ 120.6 kips in the example. ASD divides it by 1.67, giving about 80.2
            // kips.
            if (optLRFD)
            {
                cLoad = 0.9f * Ag * FCa;

                strFo = " 0.9 x Aca x Fcr =";
                strV = new string[] { "Aca", "Fcr" };
                vLues = new float[] { Ag, FCa };
                vDec = new int[] { 2, 1 };
                string strCa = cl.StrFormu(strFo, strV, vLues, vDec, 2);
                cl.FormStr0(ref n3, str3, " P@c@ = ", " !f! . A@ca@. F@cr@ = ", strCa, cl.Format0(cLoad, 1), " kips, *E3-1* ");
            }
            else
            {
                cLoad = Ag * FCa / 1.67f;

                strFo = " Aca x Fcr / 1.67 =";
                strV = new string[] { "Aca", "Fcr" };
                vLues = new float[] { Ag, FCa };
                vDec = new int[] { 2, 1 };
                string strCa = cl.StrFormu(strFo, strV, vLues, vDec, 2);
                cl.FormStr0(ref n3, str3, " P@c@ = ", " A@ca@. F@cr@ / &Omega; = ", strCa, cl.Format0(cLoad, 1), " kips, *E3-1* ");
            }

            float Res1;
            string ratio3;
            if (strNormal0 == "X")
            {
                // Compression works with the magnitude of Pu, so the ratio stays positive. The
                // split on strNormal0 is the same as in the tension branch. vLues still passes the
                // signed Pu to StrFormu for display.
                Res1 = Mathf.Abs(Pu) * b1 * t1 / A0 / 2f / cLoad;

                strFo = "  |Pu| x b1 x t1 / (2 x A0 x Pc) =";
                strV = new string[] { "Pu", "Pc", "A0", "b1", "t1" };
                vLues = new float[] { Pu, cLoad, A0, b1, t1 };
                vDec = new int[] { 1, 1, 2, 2, 3 };
                ratio3 = cl.StrFormu(strFo, strV, vLues, vDec, 5);

                if (optLRFD)
                {
                    cl.FormStr0(ref n3, str3, " P@u@ . b@1@ . t@1@ / (2 A@0@. P@c@) = ", ratio3, cl.Format0(Res1, 2));

                }
                else
                {
                    cl.FormStr0(ref n3, str3, " P@a@ . b@1@ . t@1@ / (2 A@0@. P@c@) = ", ratio3, cl.Format0(Res1, 2));
                }
            }
            else
            {
                Res1 = Mathf.Abs(Pu) / 4f / cLoad;

                strFo = "  |Pu| / (4 x Pc) =";
                strV = new string[] { "Pu", "Pc" };
                vLues = new float[] { Pu, cLoad };
                vDec = new int[] { 1, 1 };
                ratio3 = cl.StrFormu(strFo, strV, vLues, vDec, 2);

                if (optLRFD)
                {
                    cl.FormStr0(ref n3, str3, " P@u@ / (4 P@c@) = ", ratio3, cl.Format0(Res1, 2));
                }
                else
                {
                    cl.FormStr0(ref n3, str3, " P@a@ / (4 P@c@) = ", ratio3, cl.Format0(Res1, 2));
                }
            }

            if (Res1 > Res0)
            {
                Res0 = Res1;
            }
        }

        //block shear
        if (bolt1 > 0)
        {
            // Block shear runs after either axial branch, but only when bolt1 is positive. It uses
            // |Pu|, so tension and compression loads are checked alike.
            cl.FormStr0(ref n3, str3, "-");
            cl.FormStr0(ref n3, str3, "  # Claw Angle Block Shear# ");
            // The shear length is (nca − 1)·pca plus ea, taken through thickness tca. For example,
            // nca = 3, pca = 3, ea = 1.5 and tca = 0.5 give 7.5·0.5 = 3.75 in.^2.
            float Agv = ((nca - 1) * pca + ea) * tca;
            string strFo = " [(nca - 1) x pca + ea] x tca = ";
            string[] strV = new string[] { "nca", "pca", "ea", "tca" };
            float[] vLues = new float[] { nca, pca, ea, tca };
            int[] vDec = new int[] { 0, 2, 3, 3 };
            string strAgv = cl.StrFormu(strFo, strV, vLues, vDec, 4);
            cl.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " [(n@ca@ - 1). p@ca@ + e@a@] . t@ca@  = ", strAgv, cl.Format0(Agv, 2), " in.^2^");

            // The net shear area removes nca − 0.5 hole diameters from the gross shear area. In
            // the example, 3.75 − 2.5·0.8125·0.5 ≈ 2.73 in.^2.
            float Anv = Agv - (nca - 0.5f) * dh * tca;
            strFo = " Agv - (nca - 0.5) x dh  x tca =";
            strV = new string[] { "Agv", "dh", "tca", "nca" };
            vLues = new float[] { Agv, dh, tca, nca };
            vDec = new int[] { 2, 3, 3, 0 };
            string strAnv = cl.StrFormu(strFo, strV, vLues, vDec, 4);
            cl.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - (n@ca@ - 0.5) d@h@ . t@ca@ = ", strAnv, cl.Format0(Anv, 2), " in.^2^");

            // The tension width is dca − gca minus half a hole. For gca = 2.5, this gives (4 − 2.5
            // − 0.406)·0.5 ≈ 0.55 in.^2. If gca + dh/2 exceeds dca, Ant comes out negative and
            // lowers both block-shear values.
            float Ant = (dca - gca - dh / 2f) * tca;
            strFo = " (dca - gca - dh/2) x tca =";
            strV = new string[] { "dca", "dh", "tca", "gca" };
            vLues = new float[] { dca, dh, tca, gca };
            vDec = new int[] { 2, 3, 3, 2 };
            string strAnt = cl.StrFormu(strFo, strV, vLues, vDec, 4);
            cl.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (d@ca@ - g@ca@ - d@h@/2) . t@ca@ = ", strAnt, cl.Format0(Ant, 2), " in.^2^");

            float vLoad1;
            float vLoad2;
            if (optLRFD)
            {
                // Both forms share the tension term Ant·Fua. Vc1 adds shear yielding on Agv with
                // Fya, and Vc2 adds shear rupture on Anv with Fua. LRFD multiplies by 0.75. In the
                // example, Vc1 = 0.75·(31.7 + 81.0) ≈ 84.5 kips and Vc2 = 0.75·(31.7 + 95.1) ≈
                // 95.2 kips.
                vLoad1 = 0.75f * (Ant * Fua + 0.6f * Agv * Fya);
                strFo = " 0.75 x (Ant x Fua + 0.6 x Agv x Fya) =";
                strV = new string[] { "Ant", "Fya", "Agv", "Fua" };
                vLues = new float[] { Ant, Fya, Agv, Fua };
                vDec = new int[] { 2, 0, 2, 0 };
                string strV1 = cl.StrFormu(strFo, strV, vLues, vDec, 4);
                cl.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@ua@ + 0.6 A@gv@ . F@ya@) = ", strV1, cl.Format0(vLoad1, 1), " kips, *J4-5*  ");

                vLoad2 = 0.75f * (Ant * Fua + 0.6f * Anv * Fua);
                strFo = " 0.75 x (Ant x Fua + 0.6 x Anv x Fua) =";
                strV = new string[] { "Ant", "Fua", "Anv" };
                vLues = new float[] { Ant, Fua, Anv };
                vDec = new int[] { 2, 0, 2 };
                string strV2 = cl.StrFormu(strFo, strV, vLues, vDec, 3);
                cl.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@ua@ + 0.6 A@nv@ . F@ua@) = ", strV2, cl.Format0(vLoad2, 1), " kips, *J4-5*  ");
            }
            else
            {
                // ASD divides the same two sums by 2.0 instead of multiplying by 0.75.
                vLoad1 = (Ant * Fua + 0.6f * Agv * Fya) / 2f;
                strFo = " (Ant x Fua + 0.6 x Agv x Fya) / 2.0 =";
                strV = new string[] { "Ant", "Fya", "Agv", "Fua" };
                vLues = new float[] { Ant, Fya, Agv, Fua };
                vDec = new int[] { 2, 0, 2, 0 };
                string strV1 = cl.StrFormu(strFo, strV, vLues, vDec, 4);
                cl.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@ua@ + 0.6 A@gv@ . F@ya@) / &Omega; = ", strV1, cl.Format0(vLoad1, 1), " kips, *J4-5*  ");

                vLoad2 = (Ant * Fua + 0.6f * Anv * Fua) / 2f;
                strFo = " (Ant x Fua + 0.6 x Anv x Fua) / 2.0 =";
                strV = new string[] { "Ant", "Fua", "Anv" };
                vLues = new float[] { Ant, Fua, Anv };
                vDec = new int[] { 2, 0, 2 };
                string strV2 = cl.StrFormu(strFo, strV, vLues, vDec, 3);
                cl.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@ua@ + 0.6 A@nv@ . F@ua@) / &Omega; = ", strV2, cl.Format0(vLoad2, 1), " kips, *J4-5*  ");
            }

            // The smaller of the two values governs. In the example, Vc1 ≈ 84.5 kips is taken.
            float VCa = vLoad1;
            if (VCa > vLoad2)
            {
                VCa = vLoad2;
            }
            strFo = " Min. [ Vc1,  Vc2] =";
            strV = new string[] { "Vc1", "Vc2" };
            vLues = new float[] { vLoad1, vLoad2 };
            vDec = new int[] { 1, 1 };
            string strVca = cl.StrFormu(strFo, strV, vLues, vDec, 2);
            cl.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", strVca, cl.Format0(VCa, 1), " kips");

            //J4-3
            float Res2;
            string ratio3;
            // The two ratio forms are the same as in the axial checks, with Vc as the capacity.
            // For Pu = 100 with the earlier b1, t1 and A0, "X" gives 20/84.5 ≈ 0.24, and any other
            // value gives 100/4/84.5 ≈ 0.30.
            if (strNormal0 == "X")
            {
                Res2 = Mathf.Abs(Pu) * b1 * t1 / A0 / 2f / VCa;

                strFo = "  |Pu| x b1 x t1 / (2 x A0 x Vc) =";
                strV = new string[] { "Pu", "Vc", "A0", "b1", "t1" };
                vLues = new float[] { Pu, VCa, A0, b1, t1 };
                vDec = new int[] { 1, 1, 2, 2, 3 };
                ratio3 = cl.StrFormu(strFo, strV, vLues, vDec, 5);

                if (optLRFD)
                {
                    cl.FormStr0(ref n3, str3, " P@u@ . b@1@ . t@1@ / (2 A@0@. V@c@) = ", ratio3, cl.Format0(Res2, 2));
                }
                else
                {
                    cl.FormStr0(ref n3, str3, " P@a@ . b@1@ . t@1@ / (2 A@0@. V@c@) = ", ratio3, cl.Format0(Res2, 2));
                }

            }
            else
            {
                Res2 = Mathf.Abs(Pu) / 4f / VCa;

                strFo = "  |Pu| / (4 x Vc) =";
                strV = new string[] { "Pu", "Vc" };
                vLues = new float[] { Pu, VCa };
                vDec = new int[] { 1, 1 };
                ratio3 = cl.StrFormu(strFo, strV, vLues, vDec, 2);

                if (optLRFD)
                {
                    cl.FormStr0(ref n3, str3, " P@u@ / (4 V@c@) = ", ratio3, cl.Format0(Res2, 2));
                }
                else
                {
                    cl.FormStr0(ref n3, str3, " P@a@ / (4 V@c@) = ", ratio3, cl.Format0(Res2, 2));
                }
            }

            // The result is merged into Res0 as the other checks are, so whichever of the tension,
            // compression or block-shear ratios is largest is what Res0 holds.
            if (Res2 > Res0)
            {
                Res0 = Res2;
            }
        }

    }


    //4.7-Vertical Bracing brace to Connection Calc-item04
    private void USCAFlangeBlockShear(bool optLRFD, int nca, float gca, float pca, float tp, float eb,
                                        float b1, float t1, float dh, float A0, float Fy, float Fu, float Pu)
    {
        // Checks block shear in the brace flange and always runs, with no bolt1 or Pu sign test.
        // Its ratio |Pu|·b1·t1/A0 is neither halved nor split on strNormal0, unlike USClawAngle.
        Commons cl = GameObject.Find("Main Camera").GetComponent<Commons>();

        cl.FormStr0(ref n3, str3, "-");
        cl.FormStr0(ref n3, str3, "  # Bracing Flange Block Shear:#  ");
        //Anv
        float Agv = 2f * ((nca - 1) * pca + eb) * t1;

        // The Agv above counts two shear planes (the factor 2), each of length (nca − 1)·pca + eb,
        // in thickness t1. For example, nca = 3, pca = 3, eb = 1.5 and t1 = 0.5 give 2·7.5·0.5 =
        // 7.5 in.^2.
        string strFo = "  2 x [(nca - 1) x pca + eb] x t1 = ";
        string[] strV = new string[] { "nca", "pca", "eb", "t1" };
        float[] vLues = new float[] { nca, pca, eb, t1 };
        int[] vDec = new int[] { 0, 2, 2, 3 };
        string strAgv = cl.StrFormu(strFo, strV, vLues, vDec, 4);
        cl.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@ca@ - 1). p@ca@ + e@b@] . t@1@  = ", strAgv, cl.Format0(Agv, 2), " in.^2^");

        // Each of the two planes loses nca − 0.5 hole diameters. In the example, 7.5 −
        // 2·0.8125·2.5·0.5 ≈ 5.47 in.^2.
        float Anv = Agv - 2f * dh * (nca - 0.5f) * t1;
        strFo = " Agv - 2 x dh x (nca - 0.5) x t1 =";
        strV = new string[] { "Agv", "dh", "t1", "nca" };
        vLues = new float[] { Agv, dh, t1, nca };
        vDec = new int[] { 2, 3, 3, 0 };
        string strAnv = cl.StrFormu(strFo, strV, vLues, vDec, 4);
        cl.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@ca@ - 0.5) . t@1@ = ", strAnv, cl.Format0(Anv, 2), " in.^2^");

        // The tension width is b1 minus tp, minus 2·gca, minus one full hole diameter, times t1.
        // For example, b1 = 8, tp = 0.5, gca = 2.5 and dh = 0.8125 give (8 − 0.5 − 5 − 0.8125)·0.5
        // ≈ 0.84 in.^2. A large gca or tp can make this negative.
        float Ant = (b1 - tp - 2f * gca - dh) * t1;

        strFo = " (b1 - tp - 2 x gca - dh) x t1 =";
        strV = new string[] { "dh", "t1", "gca", "b1", "tp" };
        vLues = new float[] { dh, t1, gca, b1, tp };
        vDec = new int[] { 3, 3, 2, 2, 2 };
        string strAnt = cl.StrFormu(strFo, strV, vLues, vDec, 5);
        cl.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (b@1@ - t@p@ - 2 g@ca@ - d@h@). t@1@ = ", strAnt, cl.Format0(Ant, 2), " in.^2^");

        float vLoad1;
        float vLoad2;
        if (optLRFD)
        {
            // This is the same Vc1/Vc2 pair as in the claw-angle block shear, but with the brace's
            // Fy and Fu. Only the smaller value is used afterwards.
            vLoad1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);

            strFo = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            strV = new string[] { "Ant", "Fy", "Agv", "Fu" };
            vLues = new float[] { Ant, Fy, Agv, Fu };
            vDec = new int[] { 2, 0, 2, 0 };
            string strV1 = cl.StrFormu(strFo, strV, vLues, vDec, 4);
            cl.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", strV1, cl.Format0(vLoad1, 1), " kips, *J4-5* ");

            vLoad2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);

            strFo = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            strV = new string[] { "Ant", "Fu", "Anv" };
            vLues = new float[] { Ant, Fu, Anv };
            vDec = new int[] { 2, 0, 2 };
            string strV2 = cl.StrFormu(strFo, strV, vLues, vDec, 3);
            cl.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", strV2, cl.Format0(vLoad2, 1), " kips, *J4-5*  ");
        }
        else
        {
            vLoad1 = (Ant * Fu + 0.6f * Agv * Fy) / 2f;

            strFo = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            strV = new string[] { "Ant", "Fy", "Agv", "Fu" };
            vLues = new float[] { Ant, Fy, Agv, Fu };
            vDec = new int[] { 2, 0, 2, 0 };
            string strV1 = cl.StrFormu(strFo, strV, vLues, vDec, 4);
            cl.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", strV1, cl.Format0(vLoad1, 1), " kips, *J4-5* ");

            vLoad2 = (Ant * Fu + 0.6f * Anv * Fu) / 2f;

            strFo = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            strV = new string[] { "Ant", "Fu", "Anv" };
            vLues = new float[] { Ant, Fu, Anv };
            vDec = new int[] { 2, 0, 2 };
            string strV2 = cl.StrFormu(strFo, strV, vLues, vDec, 3);
            cl.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", strV2, cl.Format0(vLoad2, 1), " kips, *J4-5*  ");
        }

        // Keeps the smaller of the two values. If both are equal, Vc1 stays.
        float VCa = vLoad1;
        if (VCa > vLoad2)
        {
            VCa = vLoad2;
        }
        strFo = " Min. [ Vc1,  Vc2] =";
        strV = new string[] { "Vc1", "Vc2" };
        vLues = new float[] { vLoad1, vLoad2 };
        vDec = new int[] { 1, 1 };
        string strVca = cl.StrFormu(strFo, strV, vLues, vDec, 2);
        cl.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", strVca, cl.Format0(VCa, 1), " kips");


        //J4-3
        float Res2 = Mathf.Abs(Pu) * b1 * t1 / A0 / VCa;

        // The ratio on the line above uses the full |Pu|·b1·t1/A0, with no factor of 2. With Pu =
        // 100, b1 = 8, t1 = 0.5 and A0 = 10, that is 40/Vc. A zero Vc or A0 produces a float
        // Infinity or NaN rather than an exception.
        strFo = "  |Pu| x b1 x t1 / ( A0 x Vc) =";
        strV = new string[] { "Pu", "Vc", "b1", "t1", "A0" };
        vLues = new float[] { Pu, VCa, b1, t1, A0 };
        vDec = new int[] { 1, 1, 1, 1, 0 };
        string ratio3 = cl.StrFormu(strFo, strV, vLues, vDec, 5);

        if (optLRFD)
        {
            cl.FormStr0(ref n3, str3, "   P@u@ . b@1@. t@1@ / (A@0@ . V@c@) = ", ratio3, cl.Format0(Res2, 2) );
        }
        else
        {
            cl.FormStr0(ref n3, str3, "   P@a@ . b@1@. t@1@ / (A@0@. V@c@) = ", ratio3, cl.Format0(Res2, 2));
        }

        // A NaN ratio fails this comparison and leaves Res0 unchanged. Any larger finite ratio, or
        // Infinity, replaces it.
        if (Res2 > Res0)
        {
            Res0 = Res2;
        }
    }

    //4.7-Vertical Bracing brace to Connection Calc-item04
    private void USCAWebBlockShear(bool optLRFD, int nca, float gca, float pca, float tp, float eb,
                                            float b1, float w1, float dh, float Fy, float Fu, float Pu)
    {
        // Checks block shear in the brace web of thickness w1. It takes no A0 or t1, so the whole
        // of |Pu| is compared with the web capacity.
        Commons cl = GameObject.Find("Main Camera").GetComponent<Commons>();

        cl.FormStr0(ref n3, str3, "-");
        cl.FormStr0(ref n3, str3, "  # Bracing Web Block Shear:#  ");
        // Mirrors the flange calculation with w1 in place of t1: two planes, each (nca − 1)·pca +
        // eb long.
        float Agv = 2f * ((nca - 1) * pca + eb) * w1;

        string strFo = "  2 x [(nca - 1) x pca + eb] x w1 = ";
        string[] strV = new string[] { "nca", "pca", "eb", "w1" };
        float[] vLues = new float[] { nca, pca, eb, w1 };
        int[] vDec = new int[] { 0, 2, 2, 3 };
        string strAgv = cl.StrFormu(strFo, strV, vLues, vDec, 4);
        cl.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@ca@ - 1). p@ca@ + e@b@] . w@1@  = ", strAgv, cl.Format0(Agv, 2), " in.^2^");

        // Each plane loses nca − 0.5 hole diameters, as in the flange check.
        float Anv = Agv - 2f * dh * (nca - 0.5f) * w1;
        strFo = " Agv - 2 x dh x (nca - 0.5) x w1 =";
        strV = new string[] { "Agv", "dh", "w1", "nca" };
        vLues = new float[] { Agv, dh, w1, nca };
        vDec = new int[] { 2, 3, 3, 0 };
        string strAnv = cl.StrFormu(strFo, strV, vLues, vDec, 4);
        cl.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@ca@ - 0.5) . w@1@ = ", strAnv, cl.Format0(Anv, 2), " in.^2^");

        // The tension width is tp + 2·gca − dh. Added to the flange width b1 − tp − 2·gca − dh,
        // the two come to b1 − 2·dh. For example, tp = 0.5, gca = 2.5, dh = 0.8125 and w1 = 0.3
        // give (0.5 + 5 − 0.8125)·0.3 ≈ 1.41 in.^2.
        float Ant = (tp + 2f * gca - dh) * w1;

        strFo = " (tp +  2 x gca - dh) x w1 =";
        strV = new string[] { "dh", "w1", "gca", "tp" };
        vLues = new float[] { dh, w1, gca, tp };
        vDec = new int[] { 3, 3, 2, 3 };
        string strAnt = cl.StrFormu(strFo, strV, vLues, vDec, 4);
        cl.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (t@p@ + 2g@ca@ - d@h@). w@1@ = ", strAnt, cl.Format0(Ant, 2), " in.^2^");

        float vLoad1;
        float vLoad2;
        if (optLRFD)
        {
            // Same two block-shear forms as the flange check, combining tension on Ant with shear
            // yielding on Agv or shear rupture on Anv.
            vLoad1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);

            strFo = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            strV = new string[] { "Ant", "Fy", "Agv", "Fu" };
            vLues = new float[] { Ant, Fy, Agv, Fu };
            vDec = new int[] { 2, 0, 2, 0 };
            string strV1 = cl.StrFormu(strFo, strV, vLues, vDec, 4);
            cl.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", strV1, cl.Format0(vLoad1, 1), " kips, *J4-5*  ");

            vLoad2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);

            strFo = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            strV = new string[] { "Ant", "Fu", "Anv" };
            vLues = new float[] { Ant, Fu, Anv };
            vDec = new int[] { 2, 0, 2 };
            string strV2 = cl.StrFormu(strFo, strV, vLues, vDec, 3);
            cl.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", strV2, cl.Format0(vLoad2, 1), " kips, *J4-5*  ");
        }
        else
        {
            vLoad1 = (Ant * Fu + 0.6f * Agv * Fy) / 2f;

            strFo = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            strV = new string[] { "Ant", "Fy", "Agv", "Fu" };
            vLues = new float[] { Ant, Fy, Agv, Fu };
            vDec = new int[] { 2, 0, 2, 0 };
            string strV1 = cl.StrFormu(strFo, strV, vLues, vDec, 4);
            cl.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", strV1, cl.Format0(vLoad1, 1), " kips, *J4-5* ");

            vLoad2 = (Ant * Fu + 0.6f * Anv * Fu) / 2f;

            strFo = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            strV = new string[] { "Ant", "Fu", "Anv" };
            vLues = new float[] { Ant, Fu, Anv };
            vDec = new int[] { 2, 0, 2 };
            string strV2 = cl.StrFormu(strFo, strV, vLues, vDec, 3);
            cl.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", strV2, cl.Format0(vLoad2, 1), " kips, *J4-5*  ");
        }

        // The smaller capacity governs the web ratio.
        float VCa = vLoad1;
        if (VCa > vLoad2)
        {
            VCa = vLoad2;
        }
        strFo = " Min. [ Vc1,  Vc2] =";
        strV = new string[] { "Vc1", "Vc2" };
        vLues = new float[] { vLoad1, vLoad2 };
        vDec = new int[] { 1, 1 };
        string strVca = cl.StrFormu(strFo, strV, vLues, vDec, 2);
        cl.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", strVca, cl.Format0(VCa, 1), " kips");


        //J4-3
        float Res2 = Mathf.Abs(Pu)  / VCa;

        // The ratio on the line above is |Pu| divided by Vc with no scaling, so for Pu = 100 and
        // Vc = 100 it is exactly 1.0.
        strFo = "  |Pu| / Vc =";
        strV = new string[] { "Pu", "Vc"};
        vLues = new float[] { Pu, VCa};
        vDec = new int[] { 1, 1};
        string ratio3 = cl.StrFormu(strFo, strV, vLues, vDec, 2);

        if (optLRFD)
        {
            cl.FormStr0(ref n3, str3, "   P@u@ / V@c@ = ", ratio3, cl.Format0(Res2, 2));
        }
        else
        {
            cl.FormStr0(ref n3, str3, "   P@a@ / V@c@ = ", ratio3, cl.Format0(Res2, 2));
        }

        // The web result joins the same running maximum in Res0 as every other check in this
        // class.
        if (Res2 > Res0)
        {
            Res0 = Res2;
        }
    }


}
