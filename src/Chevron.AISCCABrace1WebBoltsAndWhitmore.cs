/*
 * Checks the bolted web connection of a brace with claw angles and computes Whitmore widths,
 * writing every step into a formatted report. Each method gets the Commons helper from the Main
 * Camera object; the US variants also get the View model from it. StrFormu builds a formula string
 * by putting named values into it at set decimal places, and FormStr0 appends that line to the
 * shared buffer str3, advancing the line counter n3 by reference. USCAWebBolt1 divides the
 * per-bolt demand by the smallest of seven per-bolt resistances and raises the shared Res0 ratio
 * when the result is larger. The four Whitmore methods return a width in inches to the caller.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// Compares the per-bolt demand on the bracing-1 web against the weakest of bolt shear, bearing
    /// and tear-out in the claw angles, the bracing web and the gusset plate. When optLRFD is true
    /// each resistance carries the 0.75 factor; otherwise it is divided by 2.0, the Omega shown in
    /// the report. Res0 is only raised here, never lowered, so the caller must reset it before a
    /// new design pass.
    /// </summary>
    private void USCAWebBolt1(bool optLRFD, float tca1, float e1, float w1, int n1c, float d0, float Fy, float Fu, float Fya, float Fua, float Fub,
        float tp, float Fup, float Pu1)
    {
        //  Check Web Bolt of Bracing
        string[] strFormu3;
        float[] valArray3;
        int[] valDigit3;
        string strFormu, strTemp8;

        // GameObject.Find returns null when no object has that name, and the chained GetComponent
        // call then throws.
        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Every FormStr0 call appends to str3 and advances n3 by reference, so the order of these
        // calls is the order of the report lines.
        c.FormStr0(ref this.n3, str3, "-");
        c.FormStr0(ref this.n3, str3, "  #Check Bolt for Bracing-1 Web with Claw Angles:#");

        // The absolute value gives tension and compression the same demand, and the load is halved
        // as in the reported Pu1/(2 n1c). Example: Pu1 = -120 and n1c = 4 give 120 / 4 / 2 = 15
        // kips. An n1c of zero makes this float division return infinity.
        float P1 = (Mathf.Abs(Pu1) / (n1c)) / 2;
        strFormu = " |Pu1| / (2 x n1c) = ";
        strFormu3 = new string[] { "Pu1", "n1c"};
        valArray3 = new float[] { Pu1, n1c};
        valDigit3 = new int[] { 1, 0};
        // The last argument is the number of names put into the formula and equals the length of
        // the three arrays.
        strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 2);
        // Only the label changes with the method (P@u1@ or P@a1@); the value P1 is the same.
        if (optLRFD)
            c.FormStr0(ref this.n3, str3, " P@rb@ = ", " P@u1@ / (2 n@1c@) = ", strTemp8, c.Format0(P1, 1), " kips");
        else
            c.FormStr0(ref this.n3, str3, " P@rb@ = ", " P@a1@ / (2 n@1c@) = ", strTemp8, c.Format0(P1, 1), " kips");

        // The hole diameter is the bolt diameter plus 1/8 in., so d0 = 0.75 gives dh = 0.875. It
        // is used only in the clear distances of the tear-out checks.
        float dh = d0 + 1/8f;

        //-------- Section A.5 Bolts in Shear 
        c.FormStr0(ref this.n3, str3, "-"); c.FormStr0(ref this.n3, str3, "  * Bolt Shear Resistance * ");
        float Vcb1;
        if (optLRFD)
        {
            // 0.6 = 2 x 0.4 x 0.75, matching the reported formula. Example: Fub = 120 and d0 =
            // 0.75 give a bolt area of 0.4418 in^2 and Vcb1 = 0.6 x 120 x 0.4418 = 31.8 kips.
            Vcb1 = 0.6f * Fub * 3.1415927f * d0 * d0 / 4;
            strFormu = " 2 x 0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
            strFormu3 = new string[] { "Fub", "d0"};
            valArray3 = new float[] { Fub, d0};
            valDigit3 = new int[] { 0, 3};
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 2);
            c.FormStr0(ref this.n3, str3, " Shear resistance per bolt:  V@cb1@ = ",
            " 2 (0.4) !f! (1) F@ub@.!p!.d@0@^2^ / 4 = ", strTemp8, c.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }
        else
        {
            // 0.8 / 2 equals 2 x 0.4 divided by Omega = 2. The same inputs give 21.2 kips, two
            // thirds of the value in the first branch.
            Vcb1 = 0.8f * Fub * 3.1415927f * d0 * d0 / 4/2;
            strFormu = " 2 x 0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
            strFormu3 = new string[] { "Fub", "d0" };
            valArray3 = new float[] { Fub, d0 };
            valDigit3 = new int[] { 0, 3 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 2);
            c.FormStr0(ref this.n3, str3, " Shear resistance per bolt:  V@cb1@ = ",
            " 2 (0.4) (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", strTemp8, c.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }

        //-------- Section A.7 Bearing In Webs.
        c.FormStr0(ref this.n3, str3, "-"); c.FormStr0(ref this.n3, str3, "  * Angle Bearing Resistance * ");

        float Vcb2;
        if (optLRFD)
        {
            // Two angle thicknesses bear, hence the leading 2. Example: tca1 = 0.375, d0 = 0.75
            // and Fua = 58 give 3.6 x 0.28125 x 58 = 58.7 kips.
            Vcb2 = 2 * 2.4f * 0.75f * tca1 * d0 * Fua;
            strFormu = " 2 x 2.4 x 0.75 x tca1 x d0 x Fua = ";
            strFormu3 = new string[] { "tca1", "d0", "Fua" };
            valArray3 = new float[] { tca1, d0, Fua };
            valDigit3 = new int[] { 3, 3, 0 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
            c.FormStr0(ref this.n3, str3, " V@cb2@ = ", " 2 (2.4) !f! .t@ca1@. d@0@. F@ua@  = ", strTemp8, c.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb2 = 2.4f * 2 * tca1 * d0 * Fua / 2;
            strFormu = " 2 x 2.4 x tca1 x d0 x Fua / 2.0 = ";
            strFormu3 = new string[] { "tca1", "d0", "Fua" };
            valArray3 = new float[] { tca1, d0, Fua };
            valDigit3 = new int[] { 3, 3, 0 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
            c.FormStr0(ref this.n3, str3, " V@cb2@ = ", " 2 (2.4) t@ca1@. d@0@. F@ua@ / &Omega;  = ", strTemp8, c.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }

        c.FormStr0(ref this.n3, str3, "-"); c.FormStr0(ref this.n3, str3, "  * Bracing Bearing Resistance * ");
        float Vcb3;
        if (optLRFD)
        {
            // The bracing web thickness w1 bears as a single ply, so this check has no factor 2.
            Vcb3 = 2.4f * 0.75f * w1 * d0 * Fu;
            strFormu = " 2.4 x 0.75 x w1 x d0 x Fu = ";
            strFormu3 = new string[] { "w1", "d0", "Fu" };
            valArray3 = new float[] { w1, d0, Fu };
            valDigit3 = new int[] { 3, 3, 0 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
            c.FormStr0(ref this.n3, str3, " V@cb3@ = ", " 2.4 !f! .w@1@. d@0@. F@u@  = ", strTemp8, c.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb3 = 2.4f * w1 * d0 * Fu / 2;
            strFormu = " 2.4 x w1 x d0 x Fu / 2.0 = ";
            strFormu3 = new string[] { "w1", "d0", "Fu" };
            valArray3 = new float[] { w1, d0, Fu };
            valDigit3 = new int[] { 3, 3, 0 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
            c.FormStr0(ref this.n3, str3, " V@cb3@ = ", " 2.4 w@1@. d@0@. F@u@ / &Omega;  = ", strTemp8, c.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }

        //-------- Section A.8 Tearouts
        // For web with two angles
        c.FormStr0(ref this.n3, str3, "-"); c.FormStr0(ref this.n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        float Vcb4;
        if (optLRFD)
        {
            // e1 - dh/2 is the clear distance from the hole edge to the end, and 2 x 0.6 = 1.2
            // appears again doubled for the two angles. Example: e1 = 1.5 and dh = 0.875 give
            // 1.0625; with tca1 = 0.375 and Fua = 58, 1.8 x 1.0625 x 0.375 x 58 = 41.6 kips.
            Vcb4 = 2 * 2 * 0.6f * 0.75f * (e1 - dh / 2) * tca1 * Fua;
            strFormu = " 2 x  2 x 0.6 x 0.75 [e1 - dh / 2] x tca1 x Fua = ";
            strFormu3 = new string[] { "tca1", "dh", "Fua", "e1" };
            valArray3 = new float[] { tca1, dh, Fua, e1 };
            valDigit3 = new int[] { 3, 3, 0, 2 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 4);
            c.FormStr0(ref this.n3, str3, " V@cb4@ = ", " 2 (2) (0.6). !f!. [e@1@ - d@h@/2]. t@ca1@. F@ua@ = ", strTemp8, c.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb4 = 2 * 2 * 0.6f * (e1 - dh / 2) * tca1 * Fua / 2;
            strFormu = " 2 x 2 x 0.6 x [e1 - dh / 2] x tca1 x Fua / 2.0 = ";
            strFormu3 = new string[] { "tca1", "dh", "Fua", "e1" };
            valArray3 = new float[] { tca1, dh, Fua, e1 };
            valDigit3 = new int[] { 3, 3, 0, 2 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 4);
            c.FormStr0(ref this.n3, str3, " V@cb4@ = ", " 2 (2) (0.6) [e@1@ - d@h@/2]. t@ca1@. F@ua@ / &Omega; = ", strTemp8, c.Format0(Vcb4, 1), " kips, *J4-5* ");
        }

        c.FormStr0(ref this.n3, str3, "-"); c.FormStr0(ref this.n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        float Vcb5;
        if (optLRFD)
        {
            // Same clear distance, applied once over the bracing web thickness w1 with the
            // bracing's Fu.
            Vcb5 = 2 * 0.6f * 0.75f * (e1 - dh / 2) * w1 * Fu;
            strFormu = " 2 x 0.6 x 0.75 [e1 - dh / 2] x w1 x Fu = ";
            strFormu3 = new string[] { "w1", "dh", "Fu", "e1" };
            valArray3 = new float[] { w1, dh, Fu, e1 };
            valDigit3 = new int[] { 3, 3, 0, 2 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 4);
            c.FormStr0(ref this.n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@1@ - d@h@/2]. w@1@. F@u@ = ", strTemp8, c.Format0(Vcb5, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb5 = 2 * 0.6f * (e1 - dh / 2) * w1 * Fu / 2;
            strFormu = " 2 x 0.6 x [e1 - dh / 2] x w1 x Fu / 2.0 = ";
            strFormu3 = new string[] { "w1", "dh", "Fu", "e1" };
            valArray3 = new float[] { w1, dh, Fu, e1 };
            valDigit3 = new int[] { 3, 3, 0, 2 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 4);
            c.FormStr0(ref this.n3, str3, " V@cb5@ = ", " 2 (0.6) [e@1@ - d@h@/2]. w@1@. F@u@ / &Omega; = ", strTemp8, c.Format0(Vcb5, 1), " kips, *J4-5* ");
        }

        //-------- Section A.11 Bearing at Gusset Plate
        c.FormStr0(ref this.n3, str3, "-"); c.FormStr0(ref this.n3, str3, "  * Gusset Plate Bearing Resistance * ");
        float Vcb6;
        if (optLRFD)
        {
            // Bearing on one gusset plate of thickness tp with its own Fup, so there is no factor
            // 2.
            Vcb6 = 2.4f * 0.75f * tp * d0 * Fup;
            strFormu = " 2.4 x 0.75 x tp x d0 x Fup = ";
            strFormu3 = new string[] { "tp", "d0", "Fup" };
            valArray3 = new float[] { tp, d0, Fup };
            valDigit3 = new int[] { 3, 3, 0 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
            c.FormStr0(ref this.n3, str3, " V@cb6@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", strTemp8, c.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb6 =   2.4f * tp * d0 * Fup / 2;
            strFormu = " 2.4 x tp x d0 x Fup / 2.0 = ";
            strFormu3 = new string[] { "tp", "d0", "Fup" };
            valArray3 = new float[] { tp, d0, Fup };
            valDigit3 = new int[] { 3, 3, 0 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
            c.FormStr0(ref this.n3, str3, " V@cb6@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ", strTemp8, c.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }

        c.FormStr0(ref this.n3, str3, "-"); c.FormStr0(ref this.n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        float Vcb7;
        if (optLRFD)
        {
            // Tear-out of the gusset uses the same edge distance e1 as the angles and bracing.
            Vcb7 = 2 * 0.6f * 0.75f * (e1 - dh / 2) * tp * Fup;
            strFormu = " 2 x 0.6 x 0.75 [e1 - dh / 2] x tp x Fup = ";
            strFormu3 = new string[] { "tp", "dh", "Fup", "e1" };
            valArray3 = new float[] { tp, dh, Fup, e1 };
            valDigit3 = new int[] { 3, 3, 0, 2 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 4);
            c.FormStr0(ref this.n3, str3, " V@cb7@ = ", " 2 (0.6). !f!. [e@1@ - d@h@/2]. t@p@. F@up@ = ", strTemp8, c.Format0(Vcb7, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb7 = 2 * 0.6f * (e1 - dh / 2) * tp * Fup / 2;
            strFormu = " 2 x 0.6 x [e1 - dh / 2] x tp x Fup / 2.0 = ";
            strFormu3 = new string[] { "tp", "dh", "Fup", "e1" };
            valArray3 = new float[] { tp, dh, Fup, e1 };
            valDigit3 = new int[] { 3, 3, 0, 2 };
            strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 4);
            c.FormStr0(ref this.n3, str3, " V@cb7@ = ", " 2 (0.6) [e@1@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", strTemp8, c.Format0(Vcb7, 1), " kips, *J4-5* ");
        }

        // Running minimum seeded with the bolt shear value; when values tie, the earlier one
        // stays. Only the value is kept, so which check controls is seen only from the seven
        // values listed in the report.
        float Vcb = Vcb1;
        if (Vcb2 < Vcb) Vcb = Vcb2; // Bearing @Angle
        if (Vcb3 < Vcb) Vcb = Vcb3; // Bearing @W1
        if (Vcb4 < Vcb) Vcb = Vcb4;
        if (Vcb5 < Vcb) Vcb = Vcb5;
        if (Vcb6 < Vcb) Vcb = Vcb6;
        if (Vcb7 < Vcb) Vcb = Vcb7;

        // Output
        strFormu = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
        strFormu3 = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4","Vcb5", "Vcb6", "Vcb7" };
        valArray3 = new float[] { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7 };
        valDigit3 = new int[] { 1, 1, 1, 1, 1, 1, 1 };
        // The count 7 must match the seven names, values and digit entries.
        strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 7);
        c.FormStr0(ref this.n3, str3, " Shear resistance per bolt:  V@cb@ = ",
        " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@, V@cb7@ ] = ",
        strTemp8, c.Format0(Vcb, 1), " kips");

        c.FormStr0(ref this.n3, str3, "-");
        // The utilization ratio: with the examples above, 15 / 31.8 = 0.47. A Vcb of zero makes
        // the ratio infinite.
        float Rb1 = P1 / Vcb;
        strFormu = "  Prb / Vcb =";
        strFormu3 = new string[] { "Prb", "Vcb" };
        valArray3 = new float[] { P1, Vcb };
        valDigit3 = new int[] { 1, 1 };
        strTemp8 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 2);
        c.FormStr0(ref this.n3, str3, " P@rb@ / V@cb@ = ", strTemp8, c.Format0(Rb1, 2));
        // Res0 is a field shared with the other checks and keeps the largest ratio reached so far.
        if (Rb1 > Res0) Res0 = Rb1;

        // Setting the locals to null only drops their references; it does not affect the Commons
        // component or the report buffer.
        strFormu = null; strFormu3 = null; valArray3 = null; valDigit3 = null;  c = null;
    }

    /// <summary>
    /// Returns the Whitmore width for the side-2 claw-angle connection and writes its formula to
    /// the report. When strNormal2 is "X" the width starts from sca2, otherwise from w2. When bolt2
    /// &gt; 0 the width adds the gauge g2c and a 30 degree spread over the pitches; otherwise p2c
    /// is spread once and dca2 is added a second time.
    /// </summary>
    private float USCAWhitMore2(int bolt2, string strNormal2, float w2, float p2c, float g2c, int n2c,
        float dca2, float sca2, Vector3[] pti2)
    {
        float L2c;
        string[]  strFormu3;   float[] valArray3;   int[] valDigit3; string strFormu;
        string strTemp5;
        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
        if (strNormal2 == "X")
        {
            if (bolt2 > 0)
            {
                // 0.5235988 rad is 30 degrees, whose tangent is about 0.5774. Example: sca2 = 4,
                // dca2 = 0.5, g2c = 3, n2c = 3 and p2c = 3 give 8.25 + 2 x 3 x 0.5774 = 11.71 in.
                L2c = sca2 + dca2 + 0.75f + g2c + (n2c - 1) * p2c * Mathf.Tan(0.5235988f);
                strFormu = " sca2 + dca2 + 0.75 + g2c + (n2c - 1) x p2c x tan(30) =";
                strFormu3 = new string[] { "n2c", "p2c", "sca2", "dca2", "g2c" };
                valArray3 = new float[] { n2c, p2c, sca2, dca2, g2c };
                valDigit3 = new int[] { 0, 2, 2, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 5);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " s@ca2@ + d@ca2@ + 0.75 + g@2c@ + (n@2c@ - 1) . p@2c@ .tan(30) = ", strTemp5, c.Format0(L2c, 2), " in.");
            }
            else
            {
                // With no bolts, dca2 enters twice and p2c is spread once rather than times (n2c -
                // 1); the report labels that term L@2c@.
                L2c = sca2 + dca2 + 0.75f + dca2  + p2c * Mathf.Tan(0.5235988f);
                strFormu = " sca2 + dca2 + 0.75 + dca2 + p2c x tan(30) =";
                strFormu3 = new string[] { "p2c", "sca2","dca2" };
                valArray3 = new float[] { p2c, sca2, dca2};
                valDigit3 = new int[] { 2, 2, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " s@ca2@ + d@ca2@ + 0.75 + d@ca2@ + L@2c@ .tan(30) = ", strTemp5, c.Format0(L2c, 2), " in.");
            }
        }
        else
        {
            if (bolt2 > 0)
            {
                // Same bolted form as the "X" case, but starting from w2 instead of sca2.
                L2c = w2 + dca2 + 0.75f + g2c + (n2c - 1) * p2c * Mathf.Tan(0.5235988f);
                strFormu = " w2 + dca2 + 0.75 + g2c + (n2c - 1) x p2c x tan(30) =";
                strFormu3 = new string[] { "n2c", "p2c", "w2", "dca2", "g2c" };
                valArray3 = new float[] { n2c, p2c, w2, dca2, g2c };
                valDigit3 = new int[] { 0, 2, 2, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 5);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " w@2@ + d@ca2@ + 0.75 + g@2c@ + (n@2c@ - 1) . p@2c@ .tan(30) = ", strTemp5, c.Format0(L2c, 2), " in.");
            }
            else
            {
                L2c = w2 + dca2 + 0.75f + dca2 + p2c * Mathf.Tan(0.5235988f);
                strFormu = " w2 + dca2 + 0.75 + dca2 + p2c x tan(30) =";
                strFormu3 = new string[] { "p2c", "w2", "dca2" };
                valArray3 = new float[] { p2c, w2, dca2 };
                valDigit3 = new int[] { 2, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " w@2@ + d@ca2@ + 0.75 + d@ca2@ + L@2c@ .tan(30) = ", strTemp5, c.Format0(L2c, 2), " in.");
            }
        }
        strFormu = null; strFormu3 = null; valArray3 = null; valDigit3 = null;  c = null;
        return L2c;
    }

    /// <summary>
    /// Same layout as USCAWhitMore2 for side 1 (sca1 or w1, dca1, g1c, p1c, n1c). Every branch
    /// assigns L1c before it is returned.
    /// </summary>
    private float USCAWhitMore1(int bolt1, string strNormal1, float w1, float p1c, float g1c,
        int n1c, float dca1, float sca1, Vector3[] pti1)
    {
        float L1c = 0;
        string[] strFormu3; float[] valArray3; int[] valDigit3; string strFormu;
        string strTemp5;

        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
        if (strNormal1 == "X")
        {
            if (bolt1 > 0)
            {
                // Example: sca1 = 4, dca1 = 0.5, g1c = 3, n1c = 2 and p1c = 3 give 8.25 + 3 x
                // 0.5774 = 9.98 in.
                L1c = sca1 + dca1 + 0.75f + g1c + (n1c - 1) * p1c * Mathf.Tan(0.5235988f);
                strFormu = " sca1 + dca1 + 0.75 + g1c + (n1c - 1) x p1c x tan(30) =";
                strFormu3 = new string[] { "n1c", "p1c", "sca1", "dca1", "g1c" };
                valArray3 = new float[] { n1c, p1c, sca1, dca1, g1c };
                valDigit3 = new int[] { 0, 2, 2, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 5);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " s@ca1@ + d@ca1@ + 0.75 + g@1c@ + (n@1c@ - 1) . p@1c@ .tan(30) = ", strTemp5, c.Format0(L1c, 2), " in.");
            }
            else
            {
                // As on side 2, dca1 is counted twice and p1c is spread once.
                L1c = sca1 + dca1 + 0.75f + dca1 + p1c * Mathf.Tan(0.5235988f);
                strFormu = " sca1 + dca1 + 0.75 + dca1 + p1c x tan(30) =";
                strFormu3 = new string[] { "p1c", "sca1", "dca1" };
                valArray3 = new float[] { p1c, sca1, dca1 };
                valDigit3 = new int[] { 2, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " s@ca1@ + d@ca1@ + 0.75 + d@ca1@ + L@1c@ .tan(30) = ", strTemp5, c.Format0(L1c, 2), " in.");
            }
        }
        else
        {
            if (bolt1 > 0)
            {
                L1c = w1 + dca1 + 0.75f + g1c + (n1c - 1) * p1c * Mathf.Tan(0.5235988f);
                strFormu = " w1 + dca1 + 0.75 + g1c + (n1c - 1) x p1c x tan(30) =";
                strFormu3 = new string[] { "n1c", "p1c", "w1", "dca1", "g1c"  };
                valArray3 = new float[] { n1c, p1c, w1, dca1, g1c };
                valDigit3 = new int[] { 0, 2, 2, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 5);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " w@1@ + d@ca1@ + 0.75 + g@1c@ + (n@1c@ - 1) . p@1c@ .tan(30) = ", strTemp5, c.Format0(L1c, 2), " in.");
            }
            else
            {
                L1c = w1 + dca1 + 0.75f + dca1 + p1c * Mathf.Tan(0.5235988f);
                strFormu = " w1 + dca1 + 0.75 + dca1 + p1c x tan(30) =";
                strFormu3 = new string[] { "p1c", "w1", "dca1" };
                valArray3 = new float[] { p1c, w1, dca1 };
                valDigit3 = new int[] { 2, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " w@1@ + d@ca1@ + 0.75 + d@ca1@ + L@1c@ .tan(30) = ", strTemp5, c.Format0(L1c, 2), " in.");
            }
        }
        strFormu = null; strFormu3 = null; valArray3 = null; valDigit3 = null; c = null;
        return L1c;
    }
    /// <summary>
    /// Whitmore width for member mid1, chosen by its section type from the View model. Bolted
    /// single angles, and double angles when strNormal1 is "X", use only the 30 degree spread over
    /// the pitches; other bolted sections add the gauge g1. Non-bolted connections add the bracing
    /// width w5 to a spread of p1 on both sides.
    /// </summary>
    private float USWhitMore1(int mid1, int bolt1, string strNormal1, float p1, float g1, int n1, float w5)
    {
        float L1 = 0;
        string[] strFormu3; float[] valArray3; int[] valDigit3; string strFormu; string strTemp5;
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
        // IndexOf returns -1 when mid1 is not in MemID, and MSection[-1] then throws, so mid1 must
        // be a listed member id.
        int id = v.MemID.IndexOf(mid1);
        if (bolt1 > 0)
        {
            // MSection holds 1-based section numbers, hence the - 1 when indexing SType.
            if (v.SType[v.MSection[id] - 1] == "L" || (v.SType[v.MSection[id] - 1] == "2L" && strNormal1 == "X"))
            {
                // Example: n1 = 3 and p1 = 3 give 2 x 2 x 3 x 0.5774 = 6.93 in.
                L1 = 2 * (n1 - 1) * p1 * Mathf.Tan(0.5235988f);
                strFormu = " 2 x (n1 - 1) x p1 x tan(30) =";
                strFormu3 = new string[] { "n1", "p1" };
                valArray3 = new float[] { n1, p1 };
                valDigit3 = new int[] { 0, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 2);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                    " 2 (n@1@ - 1) . p@1@ .tan(30) = ", strTemp5, c.Format0(L1, 2), " in.");
            }
            else
            {
                // With the same inputs and g1 = 3 the width is 9.93 in.
                L1 = 2 * (n1 - 1) * p1 * Mathf.Tan(0.5235988f) + g1;
                strFormu = " 2 x (n1 - 1) x p1 x tan(30) + g1 =";
                strFormu3 = new string[] { "n1", "p1", "g1" };
                valArray3 = new float[] { n1, p1, g1 };
                valDigit3 = new int[] { 0, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                    " 2 (n@1@ - 1) . p@1@ .tan(30) + g@1@ = ", strTemp5, c.Format0(L1, 2), " in.");
            }
        }
        else
        {
            // w5 is printed on its own line before the width. The report labels p1 as L@Dw@ here.
            // Example: p1 = 6 and w5 = 4 give 6.93 + 4 = 10.93 in.
            c.FormStr0(ref this.n3, str3, " overall width of bracing w@5@ = ", c.Format0(w5, 2), " in.");
            L1 = 2 * p1 * Mathf.Tan(0.5235988f) + w5;
            strFormu = " 2 x p1 x tan(30) + w5 =";
            strFormu3 = new string[] { "p1", "w5" };
            valArray3 = new float[] { p1, w5 };
            valDigit3 = new int[] { 2, 2 };
            strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 2);
            c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " 2 L@Dw@ .tan(30) + w@5@ = ", strTemp5, c.Format0(L1, 2), " in.");
        }
        // Resetting the locals has no effect outside the method; only L1 is returned.
        strFormu = ""; strFormu3 = null; valArray3 = null; valDigit3 = null; strTemp5 = "";
        c = null; v = null;
        return L1;
    }
    /// <summary>
    /// Mirrors USWhitMore1 for member mid2 with p2, g2 and n2. mid2 must likewise appear in MemID.
    /// </summary>
    private float USWhitMore2(int mid2, int bolt2, string strNormal2, float p2, float g2, int n2, float w5)
    {
        float L2 = 0;
        string[] strFormu3; float[] valArray3; int[] valDigit3; string strFormu; string strTemp5;
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
        int id = v.MemID.IndexOf(mid2);
        if (bolt2 > 0)
        {
            // The same section test as on side 1, taken from the section of member mid2.
            if (v.SType[v.MSection[id] - 1] == "L" || (v.SType[v.MSection[id] - 1] == "2L" && strNormal2 == "X"))
            {
                L2 = 2 * (n2 - 1) * p2 * Mathf.Tan(0.5235988f);
                strFormu = " 2 x (n2 - 1) x p2 x tan(30) =";
                strFormu3 = new string[] { "n2", "p2" };
                valArray3 = new float[] { n2, p2 };
                valDigit3 = new int[] { 0, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 2);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                    " 2 (n@2@ - 1) . p@2@ .tan(30) = ", strTemp5, c.Format0(L2, 2), " in.");
            }
            else
            {
                L2 = 2 * (n2 - 1) * p2 * Mathf.Tan(0.5235988f) + g2;
                strFormu = " 2 x (n2 - 1) x p2 x tan(30) + g2 =";
                strFormu3 = new string[] { "n2", "p2", "g2" };
                valArray3 = new float[] { n2, p2, g2 };
                valDigit3 = new int[] { 0, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                    " 2 (n@2@ - 1) . p@2@ .tan(30) + g@2@ = ", strTemp5, c.Format0(L2, 2), " in.");
            }
        }
        else
        {
            c.FormStr0(ref this.n3, str3, " overall width of bracing w@5@ = ", c.Format0(w5, 2), " in.");
            // Example: p2 = 4 and w5 = 3 give 2 x 4 x 0.5774 + 3 = 7.62 in.
            L2 = 2 * p2 * Mathf.Tan(0.5235988f) + w5;
            strFormu = " 2 x p2 x tan(30) + w5 =";
            strFormu3 = new string[] { "p2", "w5" };
            valArray3 = new float[] { p2, w5 };
            valDigit3 = new int[] { 2, 2 };
            strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 2);
            c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " 2 L@Dw@ .tan(30) + w@5@ = ", strTemp5, c.Format0(L2, 2), " in.");
        }
        strFormu = ""; strFormu3 = null; valArray3 = null; valDigit3 = null; strTemp5 = "";
        c = null; v = null;
        return L2;
    }
}
