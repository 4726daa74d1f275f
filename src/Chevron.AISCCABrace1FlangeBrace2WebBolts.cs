/*
 * Two methods check one bolt group each, in a chevron brace connection with claw angles, and write
 * a step-by-step calculation report. The first handles the bracing-1 flange bolts and the second
 * the bracing-2 web bolts. Each method computes the required force per bolt and seven per-bolt
 * resistances: bolt shear, bearing in the angle, brace and gusset plate, and tear-out at each of
 * those three edges. It then takes the smallest resistance, prints the demand-to-capacity ratio
 * and raises the shared field Res0 if that ratio is larger. optLRFD selects the factored form
 * (0.75 factor) or the allowable form (divided by 2) in every check.
 */
using UnityEngine;

public partial class Chevron : MonoBehaviour
{
    /// CHECK BOLTS IN BRACING-1 FLANGE CLAW ANGLES
   
    void USCAFlangeBolt1(bool optLRFD, float tca1, float e1, float t1, int n1c, float d0, float b1, float A1, float Fy, float Fu, float Fya, float Fua, float tp, float Fup, float Fub, float Pu1)
    {

        // This looks up the camera object by name on each call. If no object named Main Camera
        // exists, Find returns null and the GetComponent call throws, so the check cannot run
        // without that object in the scene.
        var Commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        /// Required Strength
        Commons.FormStr0(ref n3, str3, "-");
        // n3 is passed by reference to every FormStr0 call together with str3, so report lines
        // come out in exactly the order these calls run; moving a block reorders the printed
        // calculation.
        Commons.FormStr0(ref n3, str3, "  #Check Bolt for Bracing-1 Flanges with Claw Angles:#");

        // The absolute brace force is scaled by b1·t1/A1, divided over n1c bolts and halved.
        // Example: Pu1 = -200, b1 = 8, t1 = 0.5, A1 = 10, n1c = 4 gives 200·8·0.5/10 = 80, then
        // 80/4 = 20, then 20/2 = 10 kips. Abs treats tension and compression alike. A zero n1c or
        // A1 yields an infinite or NaN float rather than an exception, because the division is
        // floating point.
        float Prb = Mathf.Abs(Pu1) * b1 * t1 / A1 / n1c / 2;

        // Form Equation
        string str0 = " |Pu1| x b1 x t1 / (2 x A1 x n1c) = ";
        // StrFormu pairs names, values and decimal counts by position, and its last argument
        // equals the array length. The three arrays and that count must change together, and the
        // names should match those written in str0.
        string[] str11 = new string[] { "Pu1", "n1c", "A1", "b1", "t1" };
        float[] var11 = new float[] { Pu1, n1c, A1, b1, t1 };
        int[] dec11 = new int[] { 1, 0, 2, 2, 3 };
        string str10 = Commons.StrFormu(str0, str11, var11, dec11, 5);

        // Prb is computed the same way in both branches; only the printed symbol differs, Pu1
        // under LRFD and Pa1 under ASD.
        if (optLRFD)
        {
            Commons.FormStr0(ref n3, str3, " P@rb@ = ", " P@u1@ . b@1@. t@1@ / (2 A@1@. n@1c@) = ", str10, Commons.Format0(Prb, 1), " kips");
        }
        else
        {
            Commons.FormStr0(ref n3, str3, " P@rb@ = ", " P@a1@ . b@1@. t@1@ / (2 A@1@. n@1c@) = ", str10, Commons.Format0(Prb, 1), " kips"); // P@rb@ = Max. Req. Strength Bolt Bracing-1 Flange Claw Angle (kips)
        }


        /// LRFD  AISC J3-6a (J3.6)  AISC Eq. J3-1
        float d_h = d0 + 0.125f;
        // d_h, set just above, is the bolt diameter plus 0.125 (for example d0 = 0.75 gives
        // 0.875). Only the tear-out checks use d_h; the bearing and shear checks use d0.
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        float Vcb1;
        // Single-shear bolt strength: LRFD uses 0.3 = 0.4 × 0.75 and ASD uses 0.4 then divides by
        // 2. With Fub = 60 and d0 = 0.75 the bolt area is 0.4418, giving 7.95 kips under LRFD or
        // 5.30 kips under ASD.
        if (optLRFD)
        {
            Vcb1 = 0.3f * Fub * Mathf.PI * d0 * d0 / 4;

            // Form Equation
            str0 = " 0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
            str11 = new string[] { "Fub", "d0" };
            var11 = new float[] { Fub, d0 };
            dec11 = new int[] { 0, 3 };
            // str0 is the plain form given to StrFormu, while the FormStr0 call below prints a
            // marked-up form of the same formula. If the expression above changes, both strings
            // must change with it, or the report will disagree with the number.
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 2);

            // Output
            Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! (1) F@ub@.!p!.d@0@^2^ / 4 = ", str10, Commons.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb1 = 0.4f * Fub * Mathf.PI * d0 * d0 / 4 / 2;

            // Form Equation
            str0 = " 0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
            str11 = new string[] { "Fub", "d0" };
            var11 = new float[] { Fub, d0 };
            dec11 = new int[] { 0, 3 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 2);

            // Output
            Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", str10, Commons.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }


        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        float Vcb2;
        if (optLRFD)
        {
            // Bearing on the claw angle uses its thickness tca1, the bolt diameter d0 and the
            // angle strength Fua. The ASD branch divides the same 2.4 product by 2 instead of
            // applying 0.75.
            Vcb2 = 2.4f * 0.75f * tca1 * d0 * Fua;

            // Form Equation
            str0 = " 2.4 x 0.75 x tca1 x d0 x Fua = ";
            str11 = new string[] { "tca1", "d0", "Fua" };
            var11 = new float[] { tca1, d0, Fua };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@ca1@. d@0@. F@ua@  = ", str10, Commons.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb2 = 2.4f * tca1* d0 * Fua / 2;

            // Form Equation
            str0 = " 2.4 x tca1 x d0 x Fua / 2.0 = ";
            str11 = new string[] { "tca1", "d0", "Fua" };
            var11 = new float[] { tca1, d0, Fua };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@ca1@. d@0@. F@ua@ / &Omega;  = ", str10, Commons.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }


        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        float Vcb3;
        if (optLRFD)
        {
            // This is the same bearing form as Vcb2, applied to the brace flange thickness t1 and
            // the brace strength Fu.
            Vcb3 = 2.4f * 0.75f * t1* d0 * Fu;

            // Form Equation
            str0 = " 2.4 x 0.75 x t1 x d0 x Fu = ";
            str11 = new string[] { "t1", "d0", "Fu" };
            var11 = new float[] { t1, d0, Fu };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@1@. d@0@. F@u@  = ", str10, Commons.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb3 = 2.4f * t1* d0 * Fu / 2;

            // Form Equation
            str0 = " 2.4 x t1 x d0 x Fu / 2.0 = ";
            str11 = new string[] { "t1", "d0", "Fu" };
            var11 = new float[] { t1, d0, Fu };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@1@. d@0@. F@u@ / &Omega;  = ", str10, Commons.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }


        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        float Vcb4;
        if (optLRFD)
        {
            // Tear-out uses the clear edge distance e1 - d_h/2 over a length factor of 2. Example:
            // e1 = 1.5 and d_h = 0.875 leave 1.0625; with tca1 = 0.5 and Fua = 58 this gives
            // 0.9·1.0625·0.5·58 = 27.7 kips. If e1 is below d_h/2 the value turns negative and
            // becomes the minimum below.
            Vcb4 = 2 * 0.6f * 0.75f * (e1 - d_h / 2) * tca1 * Fua;

            // Form Equation
            str0 = " 2 x 0.6 x 0.75 [e1 - dh / 2] x tca1 x Fua = ";
            str11 = new string[] { "tca1", "dh", "Fua", "e1" };
            var11 = new float[] { tca1, d_h, Fua, e1 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6). !f!. [e@1@ - d@h@/2]. t@ca1@. F@ua@ = ", str10, Commons.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            // 1.2 here equals 2 × 0.6. With the same numbers, ASD gives 1.2·1.0625·0.5·58/2 = 18.5
            // kips.
            Vcb4 = 1.2f * (e1 - d_h / 2) * tca1 * Fua / 2;

            // Form Equation
            str0 = " 2 x 0.6 x [e1 - dh / 2] x tca1 x Fua / 2.0 = ";
            str11 = new string[] { "tca1", "dh", "Fua", "e1" };
            var11 = new float[] { tca1, d_h, Fua, e1 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6) [e@1@ - d@h@/2]. t@ca1@. F@ua@ / &Omega; = ", str10, Commons.Format0(Vcb4, 1), " kips, *J4-5* ");
        }


        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        float Vcb5;
        if (optLRFD)
        {
            // This is the same tear-out form with the same edge distance e1, now over the brace
            // flange thickness t1 and strength Fu.
            Vcb5 = 2 * 0.6f * 0.75f * (e1 - d_h / 2) * t1* Fu;

            // Form Equation
            str0 = " 2 x 0.6 x 0.75 [e1 - dh / 2] x t1 x Fu = ";
            str11 = new string[] { "t1", "dh", "Fu", "e1" };
            var11 = new float[] { t1, d_h, Fu, e1 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@1@ - d@h@/2]. t@1@. F@u@ = ", str10, Commons.Format0(Vcb5, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb5 = 1.2f * (e1 - d_h / 2) * t1* Fu / 2;

            // Form Equation
            str0 = " 2 x 0.6 x [e1 - dh / 2] x t1 x Fu / 2.0 = ";
            str11 = new string[] { "t1", "dh", "Fu", "e1" };
            var11 = new float[] { t1, d_h, Fu, e1 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@1@ - d@h@/2]. t@1@. F@u@ / &Omega; = ", str10, Commons.Format0(Vcb5, 1), " kips, *J4-5* ");
        }


        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
        float Vcb6;
        if (optLRFD)
        {
            // Gusset bearing uses the plate thickness tp and strength Fup, in the same 2.4 form as
            // the other bearing checks.
            Vcb6 = 2.4f * 0.75f * tp * d0 * Fup;

            // Form Equation
            str0 = " 2.4 x 0.75 x tp x d0 x Fup = ";
            str11 = new string[] { "tp", "d0", "Fup" };
            var11 = new float[] { tp, d0, Fup };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", str10, Commons.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb6 = 2.4f * tp * d0 * Fup / 2;

            // Form Equation
            str0 = " 2.4 x tp x d0 x Fup / 2.0 = ";
            str11 = new string[] { "tp", "d0", "Fup" };
            var11 = new float[] { tp, d0, Fup };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ", str10, Commons.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }


        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");

        float Vcb7;
        if (optLRFD)
        {
            // Gusset tear-out shares e1 with the angle and brace tear-out checks, so a single edge
            // distance governs all three edges.
            Vcb7 = 2 * 0.6f * 0.75f * (e1 - (d_h / 2)) * tp * Fup;

            // Form Equation
            str0 = " 2 x 0.6 x 0.75 [e1 - dh / 2] x tp x Fup = ";
            str11 = new string[] { "tp", "dh", "Fup", "e1" };
            var11 = new float[] { tp, d_h, Fup, e1 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6). !f!. [e@1@ - d@h@/2]. t@p@. F@up@ = ", str10, Commons.Format0(Vcb7, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb7 = 1.2f * (e1 - (d_h / 2)) * tp * Fup / 2;

            // Form Equation
            str0 = " 2 x 0.6 x [e1 - dh / 2] x tp x Fup / 2.0 = ";
            str11 = new string[] { "tp", "dh", "Fup", "e1" };
            var11 = new float[] { tp, d_h, Fup, e1 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6) [e@1@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", str10, Commons.Format0(Vcb7, 1), " kips, *J4-5* ");

        }



        // This picks the governing per-bolt resistance by successive comparison. Strict less-than
        // keeps the earlier value on ties, which gives the same number either way. Example: Vcb1 =
        // 7.95 against Vcb4 = 27.7 and larger bearing values leaves Vcb = 7.95, so bolt shear
        // governs.
        float Vcb = Vcb1;
        if (Vcb2 < Vcb) { Vcb = Vcb2; }
        if (Vcb3 < Vcb) { Vcb = Vcb3; }
        if (Vcb4 < Vcb) { Vcb = Vcb4; }
        if (Vcb5 < Vcb) { Vcb = Vcb5; }
        if (Vcb6 < Vcb) { Vcb = Vcb6; }
        if (Vcb7 < Vcb) { Vcb = Vcb7; }

        str0 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
        string[] str77 = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7" };
        float[] var77 = new float[] { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7 };
        int[] dec77 = new int[] { 1, 1, 1, 1, 1, 1, 1 };
        // All seven resistances are printed at one decimal, so the names and values arrays must
        // stay in the same Vcb1 to Vcb7 order as the min expression in str0.
        str10 = Commons.StrFormu(str0, str77, var77, dec77, 7);

        Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@, V@cb7@ ] = ", str10, Commons.Format0(Vcb, 1), " kips"); // V@cb@ =  (kips/bolt)


        //6. Check   PRB <=  VCB
        Commons.FormStr0(ref n3, str3, "-");
        // A ratio above 1 means the required force exceeds the governing resistance. Example: Prb
        // = 10 and Vcb = 7.95 give 1.26. A Vcb of zero makes the ratio infinite, and a negative
        // Vcb from a short edge distance makes it negative.
        float Ratio = Prb / Vcb;
        str0 = "  Prb / Vcb =";
        string[] str79 = new string[] { "Prb", "Vcb" };
        float[] var79 = new float[] { Prb, Vcb };
        int[] dec79 = new int[] { 1, 1 };
        str10 = Commons.StrFormu(str0, str79, var79, dec79, 2);

        Commons.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", str10, Commons.Format0(Ratio, 2));
        // Res0 is a field of Chevron shared with other checks. This code only ever raises it, so
        // after several checks it holds the largest ratio reached since it was last set elsewhere.
        if (Ratio > Res0)
        {
            Res0 = Ratio;
        }
    }


   
    /// <summary>
    /// This runs the same sequence as USCAFlangeBolt1 for the bracing-2 web bolts. The whole
    /// absolute force is used with no area fraction, bolt shear and angle checks carry an extra
    /// factor of 2, and w2 takes the thickness role that t1 has in the flange check.
    /// </summary>
    void USCAWebBolt2(bool optLRFD, float tca2, float e2, float w2, int n2c, float d0, float Fy, float Fu, float Fya, float Fua, float Fub, float tp, float Fup, float Pu2)
    {


        var Commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        /// Required Strength
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  #Check Bolt for Bracing-2 Web with Claw Angles:#");
        // Example: Pu2 = -120 and n2c = 3 give 120/3 = 40, then 40/2 = 20 kips per bolt. A zero
        // n2c gives an infinite float rather than an exception.
        float Prb = Mathf.Abs(Pu2) / n2c / 2;

        // Form Equation
        string str0 = " |Pu2| / (2 x n2c) = ";
        string[] str11 = new string[] { "Pu2", "n2c" };
        float[] var11 = new float[] { Pu2, n2c };
        int[] dec11 = new int[] { 1, 0 };
        string str10 = Commons.StrFormu(str0, str11, var11, dec11, 2);

        if (optLRFD)
        {
            Commons.FormStr0(ref n3, str3, " P@rb@ = ", " P@u2@ / (2 n@2c@) = ", str10, Commons.Format0(Prb, 1), " kips");
        }
        else
        {
            Commons.FormStr0(ref n3, str3, " P@rb@ = ", " P@a2@ / (2 n@2c@) = ", str10, Commons.Format0(Prb, 1), " kips"); // P@rb@ = Max. Req. Strength Bolt Bracing-2 Web
        }


        /// LRFD   AISC J3-6a (J3.6)    AISC Eq. J3-1
        float d_h = d0 + 0.125f; //  unit inch from console
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        float Vcb1;
        if (optLRFD)
        {
            // 0.6 is 2 × 0.3, the single-shear value doubled to match the leading 2 in the printed
            // formula; the ASD branch uses 0.8 = 2 × 0.4. With Fub = 60 and d0 = 0.75 the result
            // is 15.9 kips under LRFD or 10.6 kips under ASD.
            Vcb1 = 0.6f * Fub * Mathf.PI * d0 * d0 / 4;

            // Form Equation
            str0 = " 2 x 0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
            str11 = new string[] { "Fub", "d0" };
            var11 = new float[] { Fub, d0 };
            dec11 = new int[] { 0, 3 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 2);

            // Output
            Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 2 (0.4) !f! (1) F@ub@.!p!.d@0@^2^ / 4 = ", str10, Commons.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb1 = 0.8f * Fub * Mathf.PI * d0 * d0 / 4 / 2;

            // Form Equation
            str0 = " 2 x 0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
            str11 = new string[] { "Fub", "d0" };
            var11 = new float[] { Fub, d0 };
            dec11 = new int[] { 0, 3 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 2);

            // Output
            Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 2 (0.4) (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", str10, Commons.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }


        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        float Vcb2;
        if (optLRFD)
        {
            // Angle bearing is also doubled against the flange check; in the ASD branch, 4.8 is 2
            // × 2.4 before the division by 2.
            Vcb2 = 2 * 2.4f * 0.75f * tca2 * d0 * Fua;

            // Form Equation
            str0 = " 2 x 2.4 x 0.75 x tca2 x d0 x Fua = ";
            str11 = new string[] { "tca2", "d0", "Fua" };
            var11 = new float[] { tca2, d0, Fua };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb2@ = ", " 2 (2.4) !f! .t@ca2@. d@0@. F@ua@  = ", str10, Commons.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb2 = 4.8f * tca2 * d0 * Fua / 2;

            // Form Equation
            str0 = " 2 x 2.4 x tca2 x d0 x Fua / 2.0 = ";
            str11 = new string[] { "tca2", "d0", "Fua" };
            var11 = new float[] { tca2, d0, Fua };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb2@ = ", " 2 (2.4) t@ca2@. d@0@. F@ua@ / &Omega;  = ", str10, Commons.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }


        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        float Vcb3;
        if (optLRFD)
        {
            // Brace bearing is not doubled and uses w2 where the flange check uses t1.
            Vcb3 = 2.4f * 0.75f * w2 * d0 * Fu;

            // Form Equation
            str0 = " 2.4 x 0.75 x w2 x d0 x Fu = ";
            str11 = new string[] { "w2", "d0", "Fu" };
            var11 = new float[] { w2, d0, Fu };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@2@. d@0@. F@u@  = ", str10, Commons.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb3 = 2.4f * w2 * d0 * Fu / 2;

            // Form Equation
            str0 = " 2.4 x w2 x d0 x Fu / 2.0 = ";
            str11 = new string[] { "w2", "d0", "Fu" };
            var11 = new float[] { w2, d0, Fu };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@2@. d@0@. F@u@ / &Omega;  = ", str10, Commons.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }


        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        float Vcb4;
        if (optLRFD)
        {
            // Angle tear-out is doubled as well: under LRFD, 2·2·0.6·0.75 = 1.8; under ASD, 2.4 =
            // 2·2·0.6 before the division by 2. Example: e2 = 1.25 and d_h = 0.875 leave 0.8125;
            // with tca2 = 0.375 and Fua = 58 the results are 1.8·0.8125·0.375·58 = 31.8 kips
            // (LRFD) and 21.2 kips (ASD).
            Vcb4 = 2 * 2 * 0.6f * 0.75f * (e2 - d_h / 2) * tca2 * Fua;

            // Form Equation
            str0 = " 2 x  2 x 0.6 x 0.75 [e2 - dh / 2] x tca2 x Fua = ";
            str11 = new string[] { "tca2", "dh", "Fua", "e2" };
            var11 = new float[] { tca2, d_h, Fua, e2 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (2) (0.6). !f!. [e@2@ - d@h@/2]. t@ca2@. F@ua@ = ", str10, Commons.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb4 = 2.4f * (e2- d_h / 2) * tca2 * Fua / 2;

            // Form Equation
            str0 = " 2 x 2 x 0.6 x [e2 - dh / 2] x tca2 x Fua / 2.0 = ";
            str11 = new string[] { "tca2", "dh", "Fua", "e2" };
            var11 = new float[] { tca2, d_h, Fua, e2 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (2) (0.6) [e@2@ - d@h@/2]. t@ca2@. F@ua@ / &Omega; = ", str10, Commons.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        

        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        float Vcb5;
        if (optLRFD)
        {
            // Brace edge tear-out keeps the single factor of 2 and uses w2 as the thickness, with
            // the same clear distance e2 - d_h/2.
            Vcb5 = 2 * 0.6f * 0.75f * (e2 - d_h / 2) * w2 * Fu;

            // Form Equation
            str0 = " 2 x 0.6 x 0.75 [e2 - dh / 2] x w2 x Fu = ";
            str11 = new string[] { "w2", "dh", "Fu", "e2" };
            var11 = new float[] { w2, d_h, Fu, e2 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@2@ - d@h@/2]. w@2@. F@u@ = ", str10, Commons.Format0(Vcb5, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb5 = 1.2f * (e2 - d_h / 2) * w2 * Fu / 2;

            // Form Equation
            str0 = " 2 x 0.6 x [e2 - dh / 2] x w2 x Fu / 2.0 = ";
            str11 = new string[] { "w2", "dh", "Fu", "e2" };
            var11 = new float[] { w2, d_h, Fu, e2 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@2@ - d@h@/2]. w@2@. F@u@ / &Omega; = ", str10, Commons.Format0(Vcb5, 1), " kips, *J4-5* ");
        }
        

        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
        float Vcb6;
        if (optLRFD)
        {
            // Gusset bearing is the same expression as in the flange method, so both bolt groups
            // share the tp and Fup inputs.
            Vcb6 = 2.4f * 0.75f * tp * d0 * Fup;

            // Form Equation
            str0 = " 2.4 x 0.75 x tp x d0 x Fup = ";
            str11 = new string[] { "tp", "d0", "Fup" };
            var11 = new float[] { tp, d0, Fup };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", str10, Commons.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb6 = 2.4f * tp * d0 * Fup / 2;

            // Form Equation
            str0 = " 2.4 x tp x d0 x Fup / 2.0 = ";
            str11 = new string[] { "tp", "d0", "Fup" };
            var11 = new float[] { tp, d0, Fup };
            dec11 = new int[] { 3, 3, 0 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 3);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ", str10, Commons.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }
        

        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");

        float Vcb7;
        if (optLRFD)
        {
            // Gusset tear-out uses e2 in place of e1; otherwise it matches the flange method's
            // Vcb7.
            Vcb7 = 2 * 0.6f * 0.75f * (e2 - d_h / 2) * tp * Fup;

            // Form Equation
            str0 = " 2 x 0.6 x 0.75 [e2 - dh / 2] x tp x Fup = ";
            str11 = new string[] { "tp", "dh", "Fup", "e2" };
            var11 = new float[] { tp, d_h, Fup, e2 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6). !f!. [e@2@ - d@h@/2]. t@p@. F@up@ = ", str10, Commons.Format0(Vcb7, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb7 = 1.2f * (e2 - d_h / 2) * tp * Fup / 2;

            // Form Equation
            str0 = " 2 x 0.6 x [e2 - dh / 2] x tp x Fup / 2.0 = ";
            str11 = new string[] { "tp", "dh", "Fup", "e2" };
            var11 = new float[] { tp, d_h, Fup, e2 };
            dec11 = new int[] { 3, 3, 0, 2 };
            str10 = Commons.StrFormu(str0, str11, var11, dec11, 4);

            // Output
            Commons.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6) [e@2@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", str10, Commons.Format0(Vcb7, 1), " kips, *J4-5* ");
        }
        

        // The governing resistance is found the same way as in the flange method, with ties
        // keeping the earlier value.
        float Vcb = Vcb1;
        if (Vcb2 < Vcb) { Vcb = Vcb2; }
        if (Vcb3 < Vcb) { Vcb = Vcb3; }
        if (Vcb4 < Vcb) { Vcb = Vcb4; }
        if (Vcb5 < Vcb) { Vcb = Vcb5; }
        if (Vcb6 < Vcb) { Vcb = Vcb6; }
        if (Vcb7 < Vcb) { Vcb = Vcb7; }

        str0 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
        string[] str77 = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7" };
        float[] var77 = new float[] { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7 };
        int[] dec77 = new int[] { 1, 1, 1, 1, 1, 1, 1 };
        str10 = Commons.StrFormu(str0, str77, var77, dec77, 7);

        Commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@, V@cb7@ ] = ", str10, Commons.Format0(Vcb, 1), " kips"); // V@cb@ =  (kips/bolt)

        //6. Check   PRB <=  VCB
        Commons.FormStr0(ref n3, str3, "-");
        // Example: Prb = 20 and Vcb = 15.9 give a ratio of 1.26 under LRFD. The same
        // demand-to-capacity rule as the flange check applies.
        float Ratio = Prb / Vcb;
        str0 = "  Prb / Vcb =";
        string[] str79 = new string[] { "Prb", "Vcb" };
        float[] var79 = new float[] { Prb, Vcb };
        int[] dec79 = new int[] { 1, 1 };
        str10 = Commons.StrFormu(str0, str79, var79, dec79, 2);

        Commons.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", str10, Commons.Format0(Ratio, 2));
        // This raises the shared Res0 field in the same way as the flange check, so the order in
        // which the two methods run does not change its final value.
        if (Ratio > Res0)
        {
            Res0 = Ratio;
        }
    }

}
