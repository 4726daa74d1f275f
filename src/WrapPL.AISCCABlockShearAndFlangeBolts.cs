/*
 * Checks a double-angle bracing connection for block shear in the bracing flange and web, and for
 * bolt limits at the flange, writing each arithmetic step into a formatted report. Each method
 * gets the Commons helper from the Main Camera object and builds a formula template with matching
 * name, value and integer arrays for StrFormu. It passes the result to FormStr0 with the shared n3
 * and str3. optLRFD chooses between a 0.75 factor and division by 2.0 throughout. Each method ends
 * with a demand-to-capacity ratio and raises the shared Res0 to it if larger, so Res0 holds the
 * worst ratio of the calls made.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WrapPL : MonoBehaviour
{
    /// <summary>
    /// Block shear of the bracing flange. The flange carries the share b1·t1/A0 of |Pu|, and its
    /// capacity is the smaller of two tension-plus-shear combinations over nca bolts spaced pca
    /// apart. The report labels give areas in in.² and results in kips.
    /// </summary>
    void USCAFlangeBlockShear(bool optLRFD, int nca, float gca, float pca, float tp, float eb, float b1, float t1, float dh,
        float A0, float Fy, float Fu, float Pu)
    {
        // Flange Block Shear for Double Angles
        string[] V;
        // V, D and N are parallel arrays: the i-th name in V goes with the i-th value in D and the
        // i-th integer in N. In every call the count passed to StrFormu matches their length.
        float[] D;
        int[] N;
        string strCalc, strFinal;
        float Vc1, Vc2;

        //--Call the object with Main as reference
        Commons Main = GameObject.Find("Main Camera").GetComponent<Commons>();

        // GameObject.Find returns null when no object is named Main Camera, and GetComponent would
        // then throw, so the scene must hold that object with a Commons component. The "-" line
        // and the heading open this section of the report.
        Main.FormStr0(ref n3, str3, "-");
        Main.FormStr0(ref n3, str3, "  # Bracing Flange Block Shear:#  ");

        // Shear length is the bolt spacings plus eb, counted on two planes. For example, nca = 3,
        // pca = 3, eb = 1.5 and t1 = 0.5 give 2·(2·3 + 1.5)·0.5 = 7.5.
        float Agv = 2 * ((nca - 1) * pca + eb) * t1;
        strCalc = "  2 x [(nca - 1) x pca + eb] x t1 = ";
        V = new string[] { "nca", "pca", "eb", "t1" };
        D = new float[] { nca, pca, eb, t1 };
        N = new int[] { 0, 2, 2, 3 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 4);
        Main.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
            " 2[(n@ca@ - 1). p@ca@ + e@b@] . t@1@  = ", strFinal, Main.Format0(Agv, 2), " in.^2^");

        // Deducts nca - 0.5 holes of width dh per plane: a full hole for each bolt but one, and
        // half a hole for the remaining bolt. With dh = 0.875 the example loses 2·0.875·2.5·0.5 =
        // 2.1875, leaving Anv = 5.3125.
        float Anv = Agv - 2f * dh * (nca - 0.5f) * t1;
        strCalc = " Agv - 2 x dh x (nca - 0.5) x t1 =";
        V = new string[] { "Agv", "dh", "t1", "nca" };
        D = new float[] { Agv, dh, t1, nca};
        N = new int[] { 2, 3, 3, 0 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 4);
        Main.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ",
            " A@gv@ - 2 d@h@ . (n@ca@ - 0.5) . t@1@ = ", strFinal, Main.Format0(Anv, 2), " in.^2^");

        // Tension width is b1 less tp, twice gca and one hole. With b1 = 8, tp = 0.5 and gca = 2
        // this gives (8 - 0.5 - 4 - 0.875)·0.5 = 1.3125. A negative width is not rejected and
        // flows straight into Vc1 and Vc2.
        float Ant = (b1 - tp - 2 * gca - dh) * t1;
        strCalc = " (b1 - tp - 2 x gca - dh) x t1 =";
        V = new string[] { "dh", "t1", "gca", "b1", "tp" };
        D = new float[] { dh, t1, gca, b1, tp };
        N = new int[] { 3, 3, 2, 2, 2 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 5);
        Main.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
            " (b@1@ - t@p@ - 2 g@ca@ - d@h@). t@1@ = ", strFinal, Main.Format0(Ant, 2), " in.^2^");


        // LRFD multiplies both combinations by 0.75, and the else branch divides them by 2.0. Vc1
        // pairs the gross shear area with Fy, and Vc2 pairs the net shear area with Fu.
        if (optLRFD)
        {
            // With Fu = 65 and Fy = 50, Vc1 = 0.75·(1.3125·65 + 0.6·7.5·50) = 232.7 and Vc2 =
            // 0.75·(85.3 + 0.6·5.3125·65) = 219.4.
            Vc1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            strCalc = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            V = new string[] { "Ant", "Fy", "Agv", "Fu"};
            D = new float[] {Ant, Fy, Agv, Fu};
            N = new int[] {2, 0, 2, 0};
            strFinal = Main.StrFormu(strCalc, V, D, N, 4);
            Main.FormStr0(ref n3, str3, " V@c1@ = ",
                " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", strFinal, Main.Format0(Vc1, 1), " kips, *J4-5* ");

            Vc2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            strCalc = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            V = new string[] { "Ant", "Fu", "Anv" };
            D = new float[] { Ant, Fu, Anv };
            N = new int[] { 2, 0, 2 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 3);
            Main.FormStr0(ref n3, str3, " V@c2@ = ",
                " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", strFinal, Main.Format0(Vc2, 1), " kips, *J4-5*  ");
        }
        else
        {
            // The same nominal sums divided by 2.0 give Vc1 = 155.2 and Vc2 = 146.3 for the
            // example inputs.
            Vc1 = (Ant * Fu + 0.6f * Agv * Fy) / 2f;
            strCalc = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            V = new string[] { "Ant", "Fy", "Agv", "Fu" };
            D = new float[] { Ant, Fy, Agv, Fu };
            N = new int[] { 2, 0, 2, 0 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 4);
            Main.FormStr0(ref n3, str3, " V@c1@ = ",
                " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", strFinal, Main.Format0(Vc1, 1), " kips, *J4-5* ");

            Vc2 = (Ant * Fu + 0.6f * Anv * Fu) / 2f;
            strCalc = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            V = new string[] { "Ant", "Fu", "Anv" };
            D = new float[] { Ant, Fu, Anv };
            N = new int[] { 2, 0, 2 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 3);
            Main.FormStr0(ref n3, str3, " V@c2@ = ",
                " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", strFinal, Main.Format0(Vc2, 1), " kips, *J4-5*  ");

        }//end if

        // Keeps the smaller combination, and Vc1 stays on a tie. In the LRFD example Vc = 219.4.
        float Vc = Vc1;
        if (Vc > Vc2) { Vc = Vc2; }
        strCalc = " Min. [ Vc1,  Vc2] =";
        V = new string[] { "Vc1", "Vc2" };
        D = new float[] { Vc1, Vc2 };
        N = new int[] { 1, 1 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 2);
        Main.FormStr0(ref n3, str3, " V@c@ = ",
            " Min. [ V@c1@,  V@c2@ ] = ", strFinal, Main.Format0(Vc, 1), " kips");

        // Demand is |Pu| scaled by the flange share b1·t1/A0. With Pu = 200 and A0 = 12 that is
        // 66.7 kips, and 66.7 / 219.4 = 0.30. Dropping the sign checks tension and compression
        // alike. A zero Vc gives an infinite float ratio, not an exception.
        float orc = Mathf.Abs(Pu) * b1 * t1 / A0 / Vc;
        strCalc = "  |Pu| x b1 x t1 / ( A0 x Vc) =";
        V = new string[] { "Pu", "Vc", "b1", "t1", "A0" };
        D = new float[] { Pu, Vc, b1, t1, A0 };
        N = new int[] { 1, 1, 1, 1, 0};
        strFinal = Main.StrFormu(strCalc, V, D, N, 5);
        // Only the label changes, Pu for LRFD and Pa otherwise; the ratio is the same arithmetic.
        if (optLRFD)
        {
            Main.FormStr0(ref n3, str3, "   P@u@ . b@1@. t@1@ / (A@0@ . V@c@) = ", strFinal, Main.Format0(orc, 2));
        }//end if
        else
        {
            Main.FormStr0(ref n3, str3, "   P@a@ . b@1@. t@1@ / (A@0@. V@c@) = ", strFinal, Main.Format0(orc, 2));
        }//end if

        // Res0 only rises here. A NaN ratio fails the comparison and leaves Res0 unchanged.
        if (orc > Res0)
        {
            Res0 = orc;
        }//Endif

        //----Release memory and terminate the routine
        V = null;
        D = null;
        N = null;
        Main = null;

    }//End of Sub USCAFlangeBlockShear


    /// <summary>
    /// Follows the flange check step for step but uses the web thickness w1 and a tension width of
    /// tp + 2·gca - dh. It takes the whole |Pu| as demand rather than a flange share.
    /// </summary>
    void USCAWebBlockShear(bool optLRFD, int nca, float gca, float pca, float tp, float eb, float b1, float w1, float dh,
        float Fy, float Fu, float Pu)
    {
        // Web Block Shear for Double Angles
        string[] V;
        float[] D;
        int[] N;
        string strCalc, strFinal;
        float Vc1, Vc2;

        //--Call the object with Main as reference
        Commons Main = GameObject.Find("Main Camera").GetComponent<Commons>();

        Main.FormStr0(ref n3, str3, "-");
        Main.FormStr0(ref n3, str3, "  # Bracing Web Block Shear:#  ");

        // Example: nca = 3, pca = 3, eb = 1.5 and w1 = 0.4 give 2·7.5·0.4 = 6.0.
        float Agv = 2f * ((nca - 1) * pca + eb) * w1;
        strCalc = "  2 x [(nca - 1) x pca + eb] x w1 = ";
        V = new string[] { "nca", "pca", "eb", "w1" };
        D = new float[] { nca, pca, eb, w1 };
        N = new int[] { 0, 2, 2, 3 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 4);
        Main.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
            " 2[(n@ca@ - 1). p@ca@ + e@b@] . w@1@  = ", strFinal, Main.Format0(Agv, 2), " in.^2^");

        // With dh = 0.875, Anv = 6.0 - 2·0.875·2.5·0.4 = 4.25.
        float Anv = Agv - 2f * dh * (nca - 0.5f) * w1;
        strCalc = " Agv - 2 x dh x (nca - 0.5) x w1 =";
        V = new string[] { "Agv", "dh", "w1", "nca" };
        D = new float[] { Agv, dh, w1, nca };
        N = new int[] { 2, 3, 3, 0 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 4);
        Main.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ",
            " A@gv@ - 2 d@h@ . (n@ca@ - 0.5) . w@1@ = ", strFinal, Main.Format0(Anv, 2), " in.^2^");

        // Unlike the flange, tp is added here. With tp = 0.5 and gca = 2 this gives (0.5 + 4 -
        // 0.875)·0.4 = 1.45.
        float Ant = (tp + 2 * gca - dh) * w1;
        strCalc = " (tp +  2 x gca - dh) x w1 =";
        V = new string[] { "dh", "w1", "gca", "tp" };
        D = new float[] { dh, w1, gca, tp };
        N = new int[] { 3, 3, 2, 3 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 4);
        Main.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
            " (t@p@ + 2g@ca@ - d@h@). w@1@ = ", strFinal, Main.Format0(Ant, 2), " in.^2^");

        // Factoring matches the flange check: 0.75 for LRFD and division by 2.0 otherwise.
        if (optLRFD)
        {
            Vc1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            strCalc = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            V = new string[] { "Ant", "Fy", "Agv", "Fu" };
            D = new float[] { Ant, Fy, Agv, Fu };
            N = new int[] { 2, 0, 2, 0 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 4);
            Main.FormStr0(ref n3, str3, " V@c1@ = ",
                " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", strFinal, Main.Format0(Vc1, 1), " kips, *J4-5* ");

            Vc2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            strCalc = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            V = new string[] { "Ant", "Fu", "Anv" };
            D = new float[] { Ant, Fu, Anv };
            N = new int[] { 2, 0, 2 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 3);
            Main.FormStr0(ref n3, str3, " V@c2@ = ",
                " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", strFinal, Main.Format0(Vc2, 1), " kips, *J4-5*  ");
        }
        else
        {
            Vc1 = (Ant * Fu + 0.6f * Agv * Fy) / 2f;
            strCalc = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            V = new string[] { "Ant", "Fy", "Agv", "Fu" };
            D = new float[] { Ant, Fy, Agv, Fu };
            N = new int[] { 2, 0, 2, 0 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 4);
            Main.FormStr0(ref n3, str3, " V@c1@ = ",
                " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", strFinal, Main.Format0(Vc1, 1), " kips, *J4-5* ");

            Vc2 = (Ant * Fu + 0.6f * Anv * Fu) / 2f;
            strCalc = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            V = new string[] { "Ant", "Fu", "Anv" };
            D = new float[] { Ant, Fu, Anv };
            N = new int[] { 2, 0, 2 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 3);
            Main.FormStr0(ref n3, str3, " V@c2@ = ",
                " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", strFinal, Main.Format0(Vc2, 1), " kips, *J4-5*  ");
        }//end if

        // Takes the smaller of the two, and Vc1 stays on a tie.
        float Vc = Vc1;
        if (Vc > Vc2) { Vc = Vc2; }
        strCalc = " Min. [ Vc1,  Vc2] =";
        V = new string[] { "Vc1", "Vc2" };
        D = new float[] { Vc1, Vc2 };
        N = new int[] { 1, 1 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 2);
        Main.FormStr0(ref n3, str3, " V@c@ = ",
            " Min. [ V@c1@,  V@c2@ ] = ", strFinal, Main.Format0(Vc, 1), " kips");

        // The web takes the full |Pu| with no b1·t1/A0 share, so its ratio is larger than a flange
        // ratio would be for the same Vc.
        float orc = Mathf.Abs(Pu) / Vc;
        strCalc = "  |Pu| / Vc =";
        V = new string[] { "Pu", "Vc" };
        D = new float[] { Pu, Vc};
        N = new int[] { 1, 1};
        strFinal = Main.StrFormu(strCalc, V, D, N, 2);
        if (optLRFD)
        {
            Main.FormStr0(ref n3, str3, "   P@u@ / V@c@ = ", strFinal, Main.Format0(orc, 2));
        }//end if
        else
        {
            Main.FormStr0(ref n3, str3, "   P@a@ / V@c@ = ", strFinal, Main.Format0(orc, 2));
        }//end if

        // Raises Res0 only when the web ratio exceeds the worst ratio so far.
        if (orc > Res0)
        {
            Res0 = orc;
        }//Endif

        //----Release memory and terminate the routine
        V = null;
        D = null;
        N = null;
        Main = null;

    }//End of Sub USCAWebBlockShear


    /// <summary>
    /// Checks one bolt of the flange-to-claw-angle joint. The flange share of |Pu| is spread over
    /// the bolts, and capacity is the least of seven per-bolt limits. These cover bolt shear,
    /// bearing on the angle, bracing and gusset plate, and tear-out at edge distance ea in each of
    /// those three parts.
    /// </summary>
    void USCAFlangeBolt(bool optLRFD, float tca, float ea, float t1, int nca, float d0, float b1, float A0, float Fy, float Fu,
    float Fya, float Fua, float tp, float Fup, float Fub, float Pu)
    {
        // Load per bolt
        string[] V;
        float[] D;
        int[] N;
        string strCalc, strFinal;

        //--Call the object with Main as reference
        Commons Main = GameObject.Find("Main Camera").GetComponent<Commons>();

        Main.FormStr0(ref n3, str3, "-");
        Main.FormStr0(ref n3, str3, "  #Check Bolt for Bracing Flanges with Claw Angles:#");
        // Divides the flange share by nca and by 2. With Pu = 200, b1 = 8, t1 = 0.5, A0 = 12 and
        // nca = 3, Prb = 66.7 / 6 = 11.1 kips.
        float  Prb = Mathf.Abs(Pu) * b1 * t1 / A0 / nca / 2f;
        strCalc = " |Pu| x b1 x t1 / (2 x A0 x nca) = ";
        V = new string[] { "Pu", "nca", "A0", "b1", "t1" };
        D = new float[] { Pu, nca, A0, b1, t1 };
        N = new int[] { 1, 0, 2, 2, 3 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 5);
        if (optLRFD)
        {
            Main.FormStr0(ref n3, str3, " P@rb@ = ", " P@u@ . b@1@. t@1@ / (2 A@0@. n@ca@) = ", strFinal, Main.Format0( Prb, 1), " kips");
        }//end if
        else
        {
            Main.FormStr0(ref n3, str3, " P@rb@ = ", " P@a@ . b@1@. t@1@ / (2 A@0@. n@ca@) = ", strFinal, Main.Format0(Prb, 1), " kips");
        }//end if

        //--Bolt shear strength check

        float Vcb, Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7;
        float orc;

        // Hole width is the bolt diameter plus 0.125, so d0 = 0.75 gives dh = 0.875. Only the
        // tear-out limits use dh; the bearing limits use d0.
        float dh = d0 + 0.125f;

        Main.FormStr0(ref n3, str3, "-");
        Main.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        if (optLRFD)
        {
            // Bolt area is π·d0²/4 using Mathf.PI, while the report text shows 3.14. With d0 =
            // 0.75 the area is 0.4418, and Fub = 120 gives 0.3·120·0.4418 = 15.9.
            Vcb1 = 0.4f * 0.75f * Fub * Mathf.PI * d0 * d0 / 4f;
            strCalc = " 0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
            V = new string[] { "Fub", "d0" };
            D = new float[] { Fub, d0 };
            N = new int[] { 0, 3 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 2);
            Main.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ",
                " 0.4 !f! (1) F@ub@.!p!.d@0@^2^ / 4 = ", strFinal, Main.Format0(Vcb1, 1), " kips, *J3-6a* ");

        }
        else
        {
            // The ASD form divides by 2 after the /4, so the same inputs give 10.6.
            Vcb1 = 0.4f * Fub * Mathf.PI * d0 * d0 / 4f / 2f;
            strCalc = " 0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
            V = new string[] { "Fub", "d0" };
            D = new float[] { Fub, d0 };
            N = new int[] { 0, 3 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 2);
            Main.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ",
                " 0.4 (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", strFinal, Main.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }//end if

        Main.FormStr0(ref n3, str3, "-");
        Main.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        if (optLRFD)
        {
            // Bearing on the claw angle uses tca and Fua. With tca = 0.5, d0 = 0.75 and Fua = 58:
            // 2.4·0.75·0.5·0.75·58 = 39.2.
            Vcb2 = 2.4f * 0.75f * tca * d0 * Fua;
            strCalc = " 2.4 x 0.75 x tca x d0 x Fua = ";
            V = new string[] { "tca", "d0", "Fua" };
            D = new float[] { tca, d0, Fua };
            N = new int[] { 3, 3, 0 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 3);
            Main.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@ca@. d@0@. F@ua@  = ",
                strFinal, Main.Format0(Vcb2, 1), " kips, *J3-6a* ");

        }//end if
        else
        {
            Vcb2 = 2.4f * tca * d0 * Fua / 2f;
            strCalc = " 2.4 x tca x d0 x Fua / 2.0 = ";
            V = new string[] { "tca", "d0", "Fua" };
            D = new float[] { tca, d0, Fua };
            N = new int[] { 3, 3, 0 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 3);
            Main.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@ca@. d@0@. F@ua@ / &Omega;  = ",
                strFinal, Main.Format0(Vcb2, 1), " kips, *J3-6a* ");

        }//end if

        Main.FormStr0(ref n3, str3, "-");
        Main.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        if (optLRFD)
        {
            // Uses the same bearing form on the bracing thickness t1 with the bracing Fu.
            Vcb3 = 2.4f * 0.75f * t1 * d0 * Fu;
            strCalc = " 2.4 x 0.75 x t1 x d0 x Fu = ";
            V = new string[] { "t1", "d0", "Fu" };
            D = new float[] { t1, d0, Fu };
            N = new int[] { 3, 3, 0 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 3);
            Main.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@1@. d@0@. F@u@  = ",
                strFinal, Main.Format0(Vcb3, 1), " kips, *J3-6a* ");

        }//end if
        else
        {
            Vcb3 = 2.4f * t1 * d0 * Fu / 2f;
            strCalc = " 2.4 x t1 x d0 x Fu / 2.0 = ";
            V = new string[] { "t1", "d0", "Fu" };
            D = new float[] { t1, d0, Fu };
            N = new int[] { 3, 3, 0 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 3);
            Main.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@1@. d@0@. F@u@ / &Omega;  = ",
                strFinal, Main.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }//end if

        Main.FormStr0(ref n3, str3, "-");
        Main.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        if (optLRFD)
        {
            // Clear distance is ea less half a hole, and the leading 2 doubles the 0.6 term. With
            // ea = 1.25 and dh = 0.875 the distance is 0.8125; with tca = 0.5 and Fua = 58,
            // 2·0.6·0.75·0.8125·0.5·58 = 21.2. An ea below dh/2 makes this negative.
            Vcb4 = 2 * 0.6f * 0.75f * (ea - dh / 2f) * tca * Fua;
            strCalc = " 2 x 0.6 x 0.75 [ea - dh / 2] x tca x Fua = ";
            V = new string[] { "tca", "dh", "Fua", "ea" };
            D = new float[] { tca, dh, Fua, ea };
            N = new int[] { 3, 3, 0, 2 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 4);
            Main.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@ca@. F@ua@ = ",
                strFinal, Main.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb4 = 2 * 0.6f * (ea - dh / 2f) * tca * Fua / 2f;
            strCalc = " 2 x 0.6 x [ea - dh / 2] x tca x Fua / 2.0 = ";
            V = new string[] { "tca", "dh", "Fua", "ea" };
            D = new float[] { tca, dh, Fua, ea };
            N = new int[] { 3, 3, 0, 2 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 4);
            Main.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@ca@. F@ua@ / &Omega; = ",
                strFinal, Main.Format0(Vcb4, 1), " kips, *J4-5* ");
        }//end if

        Main.FormStr0(ref n3, str3, "-");
        Main.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        if (optLRFD)
        {
            // Uses the same tear-out form with the bracing's t1 and Fu and the same ea.
            Vcb5 = 2 * 0.6f * 0.75f * (ea - dh / 2f) * t1 * Fu;
            strCalc = " 2 x 0.6 x 0.75 [ea - dh / 2] x t1 x Fu = ";
            V = new string[] { "t1", "dh", "Fu", "ea" };
            D = new float[] { t1, dh, Fu, ea };
            N = new int[] { 3, 3, 0, 2 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 4);
            Main.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@1@. F@u@ = ",
                strFinal, Main.Format0(Vcb5, 1), " kips, *J4-5* ");

        }
        else
        {
            Vcb5 = 2 * 0.6f * (ea - dh / 2f) * t1 * Fu / 2f;
            strCalc = " 2 x 0.6 x [ea - dh / 2] x t1 x Fu / 2.0 = ";
            V = new string[] { "t1", "dh", "Fu", "ea" };
            D = new float[] { t1, dh, Fu, ea };
            N = new int[] { 3, 3, 0, 2 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 4);
            Main.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@1@. F@u@ / &Omega; = ",
                strFinal, Main.Format0(Vcb5, 1), " kips, *J4-5* ");
        }//end if

        Main.FormStr0(ref n3, str3, "-");
        Main.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
        if (optLRFD)
        {
            // Gusset plate bearing uses tp and Fup in the same 2.4·t·d0·F form.
            Vcb6 = 2.4f * 0.75f * tp * d0 * Fup;
            strCalc = " 2.4 x 0.75 x tp x d0 x Fup = ";
            V = new string[] { "tp", "d0", "Fup" };
            D = new float[] { tp, d0, Fup };
            N = new int[] { 3, 3, 0 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 3);
            Main.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ",
                strFinal, Main.Format0(Vcb6, 1), " kips, *J3-6a* ");

        }//end if
        else
        {
            Vcb6 = 2.4f * tp * d0 * Fup / 2f;
            strCalc = " 2.4 x tp x d0 x Fup / 2.0 = ";
            V = new string[] { "tp", "d0", "Fup" };
            D = new float[] { tp, d0, Fup };
            N = new int[] { 3, 3, 0 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 3);
            Main.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ",
                strFinal, Main.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }//end if

        Main.FormStr0(ref n3, str3, "-");
        Main.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        if (optLRFD)
        {
            // Gusset tear-out reuses ea, so one edge distance governs the angle, bracing and plate
            // alike.
            Vcb7 = 2 * 0.6f * 0.75f * (ea - dh / 2f) * tp * Fup;
            strCalc = " 2 x 0.6 x 0.75 [ea - dh / 2] x tp x Fup = ";
            V = new string[] { "tp", "dh", "Fup", "ea" };
            D = new float[] { tp, dh, Fup, ea };
            N = new int[] { 3, 3, 0, 2 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 4);
            Main.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@p@. F@up@ = ",
                strFinal, Main.Format0(Vcb7, 1), " kips, *J4-5* ");
        }//end if
        else
        {
            Vcb7 = 2 * 0.6f * (ea - dh / 2f) * tp * Fup / 2f;
            strCalc = " 2 x 0.6 x [ea - dh / 2] x tp x Fup / 2.0 = ";
            V = new string[] { "tp", "dh", "Fup", "ea" };
            D = new float[] { tp, dh, Fup, ea };
            N = new int[] { 3, 3, 0, 2 };
            strFinal = Main.StrFormu(strCalc, V, D, N, 4);
            Main.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@p@. F@up@ / &Omega; = ",
                strFinal, Main.Format0(Vcb7, 1), " kips, *J4-5* ");
        }//end if

        // Running minimum over the seven limits. A later limit replaces Vcb only when strictly
        // smaller, so ties keep the earlier one. A negative tear-out value would be selected.
        Vcb = Vcb1;
        if (Vcb2 < Vcb) { Vcb = Vcb2; }
        if (Vcb3 < Vcb) { Vcb = Vcb3; }
        if (Vcb4 < Vcb) { Vcb = Vcb4; }
        if (Vcb5 < Vcb) { Vcb = Vcb5; }
        if (Vcb6 < Vcb) { Vcb = Vcb6; }
        if (Vcb7 < Vcb) { Vcb = Vcb7; }

        strCalc = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
        V = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7" };
        D = new float[] { Vcb1, Vcb2,  Vcb3, Vcb4,  Vcb5, Vcb6, Vcb7  };
        N = new int[] { 1, 1, 1, 1, 1, 1, 1 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 7);
        Main.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ",
            " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@, V@cb7@ ] = ", strFinal, Main.Format0(Vcb, 1), " kips");

        Main.FormStr0(ref n3, str3, "-");
        //----Compare required strength against available strength
        orc = Prb / Vcb;
        // Per-bolt ratio: Prb = 11.1 against Vcb = 15.9 gives 0.70. Unlike the block shear checks,
        // this report line has no Pu/Pa label switch.
        strCalc = "  Prb / Vcb =";
        V = new string[] { "Prb", "Vcb" };
        D = new float[] { Prb, Vcb, };
        N = new int[] { 1, 1 };
        strFinal = Main.StrFormu(strCalc, V, D, N, 2);
        Main.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", strFinal, Main.Format0(orc, 2));

        // Raises Res0 only if this bolt ratio exceeds the worst ratio so far.
        if (orc > Res0)
        {
            Res0 = orc;
        }//Endif

        //----Release memory and terminate the routine
        V = null;
        D = null;
        N = null;
        Main = null;

    }//End of Sub USCAFlangeBolt
}
