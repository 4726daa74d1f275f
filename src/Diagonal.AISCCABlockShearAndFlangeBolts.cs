/*
 * Writes steel bracing connection checks for a diagonal brace as step-by-step report lines: block
 * shear of a bracing flange, block shear of a bracing web, and the bolts joining bracing flanges
 * to claw angles. Each method computes areas and capacities in float. For each step it builds a
 * formula with the numbers filled in through Commons.StrFormu and appends it to the report through
 * Commons.FormStr0, passing the shared n3 by reference and str3. optLRFD picks a 0.75 resistance
 * factor; otherwise capacities are divided by 2. Each method ends with a demand-to-capacity ratio
 * and raises the shared Res0 when that ratio is larger, so Res0 holds the worst ratio of all
 * checks run, whatever their order.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal : MonoBehaviour
{
    /// <summary>
    /// Block shear along the bracing flange of thickness t0, with nca bolts per line at pitch pca,
    /// end distance eb and hole size dh. Pu is the whole member force; only the part carried by the
    /// flange area b0 x t0 out of A0 is compared with the capacity.
    /// </summary>
    private void USCAFlangeBlockShear(bool optLRFD, int nca, float gca, float pca, float tp, float eb, float b0, float t0, float dh, float A0, float Fy, float Fu, float Pu)
    {

        // Looks up the Commons helper on each call. Unity's GameObject.Find returns null when no
        // object is named "Main Camera", and the GetComponent call then throws.
        Commons s0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        // The "-" line and the heading that follows start a new section of str3.
        s0.FormStr0(ref n3, str3, "-");
        s0.FormStr0(ref n3, str3, "  # Bracing Flange Block Shear:#  ");

        // Two shear planes, each running from the end of the member past nca - 1 pitches. Example:
        // nca = 3, pca = 3, eb = 1.5, t0 = 0.5 gives 2 x (6 + 1.5) x 0.5 = 7.5 in.^2.
        float Agv = 2 * ((nca - 1) * pca + eb) * t0;
        string StrFormu = "  2 x [(nca - 1) x pca + eb] x t0 = ";
        // Var, Reff and Deci are parallel arrays: entry i pairs a symbol with its value and the
        // decimal places shown. Counts and strengths get 0 decimals. The last argument of StrFormu
        // is their common length.
        string[] Var = new string[4] { "nca", "pca", "eb", "t0" };
        float[] Reff = new float[4] { nca, pca, eb, t0 };
        int[] Deci = new int[4] { 0, 2, 2, 3 };
        string Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);


        s0.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@ca@ - 1). p@ca@ + e@b@] . t@0@  = ", Formu, s0.Format0(Agv, 2), " in.^2^");

        // Each shear plane loses nca - 0.5 holes, because the last hole is only half cut by the
        // plane. With the numbers above and dh = 0.875: 7.5 - 2 x 0.875 x 2.5 x 0.5 = 5.3125
        // in.^2.
        float Anv = Agv - (2 * (dh * (nca - 0.5f) * t0));
        StrFormu = " Agv - 2 x dh x (nca - 0.5) x t0 =";
        Var = new string[4] { "Agv", "dh", "t0", "nca" };
        Reff = new float[4] { Agv, dh, t0, nca };
        Deci = new int[4] { 2, 3, 3, 0 };
        Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
        s0.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@ca@ - 0.5) . t@0@ = ", Formu, s0.Format0(Anv, 2), " in.^2^");

        // Tension path across the flange, between the two bolt lines, after taking off tp, two
        // gauges and one hole. Example: b0 = 10, tp = 0.5, gca = 2.5, dh = 0.875 gives (10 - 0.5 -
        // 5 - 0.875) x 0.5 = 1.8125 in.^2. If b0 - tp - 2 gca < dh, this value is negative and is
        // used as is.
        float Ant = (b0 - tp - 2 * gca - dh) * t0;
        StrFormu = " (b0 - tp - 2 x gca - dh) x t0 =";
        Var = new string[5] { "dh", "t0", "gca", "b0", "tp" };
        Reff = new float[5] { dh, t0, gca, b0, tp };
        Deci = new int[5] { 3, 3, 2, 2, 2 };
        Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 5);
        s0.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (b@0@ - t@p@ - 2 g@ca@ - d@h@). t@0@ = ", Formu, s0.Format0(Ant, 2), " in.^2^");

        float Vc1;
        float Vc2;
        // Vc1 pairs tension rupture with gross shear yielding; Vc2 pairs it with net shear
        // rupture. Both are worked out so that the smaller can govern below.
        if (optLRFD)
        {
            // Example with Fu = 65 and Fy = 50: 0.75 x (117.8 + 225) = 257.1 kips. Vc2 for the
            // same input is 0.75 x (117.8 + 207.2) = 243.8 kips.
            Vc1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            StrFormu = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            Var = new string[4] { "Ant", "Fy", "Agv", "Fu" };
            Reff = new float[4] { Ant, Fy, Agv, Fu };
            Deci = new int[4] { 2, 0, 2, 0 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
            s0.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", Formu, s0.Format0(Vc1, 1), " kips, *J4-5* ");

            Vc2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            StrFormu = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            Var = new string[3] { "Ant", "Fu", "Anv" };
            Reff = new float[3] { Ant, Fu, Anv };
            Deci = new int[3] { 2, 0, 2 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 3);
            s0.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", Formu, s0.Format0(Vc2, 1), " kips, *J4-5*  ");
        }
        else
        {
            // The ASD branch uses the same sums as LRFD but divides by 2 instead of multiplying by
            // 0.75. The printed text shows this divisor as Omega.
            Vc1 = (Ant * Fu + 0.6f * Agv * Fy) / 2;
            StrFormu = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            Var = new string[4] { "Ant", "Fy", "Agv", "Fu" };
            Reff = new float[4] { Ant, Fy, Agv, Fu };
            Deci = new int[4] { 2, 0, 2, 0 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
            s0.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", Formu, s0.Format0(Vc1, 1), " kips, *J4-5* ");

            Vc2 = (Ant * Fu + 0.6f * Anv * Fu) / 2;
            StrFormu = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            Var = new string[3] { "Ant", "Fu", "Anv" };
            Reff = new float[3] { Ant, Fu, Anv };
            Deci = new int[3] { 2, 0, 2 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 3);
            s0.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", Formu, s0.Format0(Vc2, 1), " kips, *J4-5*  ");
        }

        // Takes the smaller of Vc1 and Vc2. On a tie Vc1 is kept, which gives the same value.
        float Vc = Vc1;
        if (Vc > Vc2)
        {
            Vc = Vc2;
        }
        string[] Var2 = new string[2] { "Vc1", "Vc2" };
        float[] Reff2 = new float[2] { Vc1, Vc2 };
        int[] Deci2 = new int[2] { 1, 1 };
        Formu = s0.StrFormu(" Min. [ Vc1,  Vc2] =", Var2, Reff2, Deci2, 2);
        s0.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", Formu, s0.Format0(Vc, 1), " kips");

        // Abs makes tension and compression give the same ratio. b0 x t0 / A0 is the flange's
        // share of the force. Example: Pu = 100, b0 = 6, t0 = 0.5, A0 = 10 gives 30 kips on the
        // flange; with Vc = 60 the ratio is 0.5. If Vc is 0, float division gives infinity and
        // raises Res0.
        float Res = Mathf.Abs(Pu) * b0 * t0 / A0 / Vc;
        Var = new string[5] { "Pu", "Vc", "b0", "t0", "A0" };
        Reff = new float[5] { Pu, Vc, b0, t0, A0 };
        Deci = new int[5] { 1, 1, 1, 1, 0 };
        Formu = s0.StrFormu("  |Pu| x b0 x t0 / ( A0 x Vc) =", Var, Reff, Deci, 5);

        // Only the printed label changes, Pu for LRFD and Pa for ASD. The ratio is the same.
        if (optLRFD)
        {
            s0.FormStr0(ref n3, str3, "   P@u@ . b@0@. t@0@ / (A@0@ . V@c@) = ", Formu, s0.Format0(Res, 2));
        }
        else
        {
            s0.FormStr0(ref n3, str3, "   P@a@ . b@0@. t@0@ / (A@0@. V@c@) = ", Formu, s0.Format0(Res, 2));
        }

        // Res0 is only ever raised here, so it must be reset outside these methods before a new
        // design run.
        if (Res > Res0)
        {
            Res0 = Res;
        }

        Var = null;
        Reff = null;
        Deci = null;
        s0 = null;
    }

    /// <summary>
    /// Block shear of the bracing web of thickness w0, with the same bolt layout as the flange
    /// check. Unlike the flange check, the whole |Pu| is set against the web capacity, with no
    /// share by area.
    /// </summary>
    private void USCAWebBlockShear(bool optLRFD, int nca, float gca, float pca, float tp, float eb, float b0, float w0, float dh, float Fy, float Fu, float Pu)
    {

        Commons s0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        s0.FormStr0(ref n3, str3, "-");
        s0.FormStr0(ref n3, str3, "  # Bracing Web Block Shear:#  ");

        // The same two-plane gross shear as the flange check, with w0 in place of t0.
        float Agv = 2 * ((nca - 1) * pca + eb) * w0;
        string StrFormu = "  2 x [(nca - 1) x pca + eb] x w0 = ";
        string[] Var = new string[4] { "nca", "pca", "eb", "w0" };
        float[] Reff = new float[4] { nca, pca, eb, w0 };
        int[] Deci = new int[4] { 0, 2, 2, 3 };
        string Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);

        s0.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@ca@ - 1). p@ca@ + e@b@] . w@0@  = ", Formu, s0.Format0(Agv, 2), " in.^2^");

        // Takes off nca - 0.5 holes on each of the two planes, as in the flange check.
        float Anv = Agv - (2 * dh * (nca - 0.5f) * w0);
        StrFormu = " Agv - 2 x dh x (nca - 0.5) x w0 =";
        Var = new string[4] { "Agv", "dh", "w0", "nca" };
        Reff = new float[4] { Agv, dh, w0, nca };
        Deci = new int[4] { 2, 3, 3, 0 };
        Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
        s0.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@ca@ - 0.5) . w@0@ = ", Formu, s0.Format0(Anv, 2), " in.^2^");

        // The tension width spans the plate thickness and two gauges, minus one hole. Example: tp
        // = 0.5, gca = 2.5, dh = 0.875 gives 4.625 x w0.
        float Ant = (tp + 2 * gca - dh) * w0;
        StrFormu = " (tp +  2 x gca - dh) x w0 =";
        Var = new string[4] { "dh", "w0", "gca", "tp" };
        Reff = new float[4] { dh, w0, gca, tp };
        Deci = new int[4] { 3, 3, 2, 3 };
        Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
        s0.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (t@p@ + 2g@ca@ - d@h@). w@0@ = ", Formu, s0.Format0(Ant, 2), " in.^2^");

        float Vc1;
        float Vc2;
        // Same LRFD/ASD split and capacity pair as the flange check, here based on web areas.
        if (optLRFD)
        {
            Vc1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            StrFormu = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            Var = new string[4] { "Ant", "Fy", "Agv", "Fu" };
            Reff = new float[4] { Ant, Fy, Agv, Fu };
            Deci = new int[4] { 2, 0, 2, 0 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
            s0.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", Formu, s0.Format0(Vc1, 1), " kips, *J4-5* ");

            Vc2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            StrFormu = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            Var = new string[3] { "Ant", "Fu", "Anv" };
            Reff = new float[3] { Ant, Fu, Anv };
            Deci = new int[3] { 2, 0, 2 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 3);
            s0.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", Formu, s0.Format0(Vc2, 1), " kips, *J4-5*  ");
        }
        else
        {
            Vc1 = (Ant * Fu + 0.6f * Agv * Fy) / 2;
            StrFormu = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            Var = new string[4] { "Ant", "Fy", "Agv", "Fu" };
            Reff = new float[4] { Ant, Fy, Agv, Fu };
            Deci = new int[4] { 2, 0, 2, 0 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
            s0.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", Formu, s0.Format0(Vc1, 1), " kips, *J4-5* ");

            Vc2 = (Ant * Fu + 0.6f * Anv * Fu) / 2;
            StrFormu = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            Var = new string[3] { "Ant", "Fu", "Anv" };
            Reff = new float[3] { Ant, Fu, Anv };
            Deci = new int[3] { 2, 0, 2 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 3);
            s0.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", Formu, s0.Format0(Vc2, 1), " kips, *J4-5*  ");
        }

        // Vc1 is kept unless Vc2 is strictly smaller.
        float Vc = Vc1;
        if (Vc > Vc2)
        {
            Vc = Vc2;
        }
        string[] Var2 = new string[2] { "Vc1", "Vc2" };
        float[] Reff2 = new float[2] { Vc1, Vc2 };
        int[] Deci2 = new int[2] { 1, 1 };
        Formu = s0.StrFormu(" Min. [ Vc1,  Vc2] =", Var2, Reff2, Deci2, 2);
        s0.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", Formu, s0.Format0(Vc, 1), " kips");

        // The full member force goes against the web block shear capacity. Example: Pu = -120, Vc
        // = 240 gives 0.5.
        float Res = Mathf.Abs(Pu) / Vc;
        Var = new string[2] { "Pu", "Vc" };
        Reff = new float[2] { Pu, Vc};
        Deci = new int[2] { 1, 1 };
        Formu = s0.StrFormu("  |Pu| / Vc =", Var, Reff, Deci, 2);

        if (optLRFD)
        {
            s0.FormStr0(ref n3, str3, "   P@u@ / V@c@ = ", Formu, s0.Format0(Res, 2));
        }
        else
        {
            s0.FormStr0(ref n3, str3, "   P@a@ / V@c@ = ", Formu, s0.Format0(Res, 2));
        }

        // Feeds the same running maximum as the other two checks.
        if (Res > Res0)
        {
            Res0 = Res;
        }

        Var = null;
        Reff = null;
        Deci = null;
        s0 = null;
    }

    /// <summary>
    /// Finds the force per bolt on a flange with claw angles and compares it with the smallest of
    /// seven per-bolt limits: bolt shear, bearing on the angle, bracing and gusset, and tear-out at
    /// the angle, bracing and gusset edges. The same end distance ea is used for all three tear-out
    /// edges.
    /// </summary>
    private void USCAFlangeBolt(bool optLRFD, float tca, float ea, float t0, int nca, float db, float b0, float A0, float Fy, float Fu, float Fya, float Fua, float tp, float Fup, float Fub, float Pu)
    {
        Commons s0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        s0.FormStr0(ref n3, str3, "-");
        s0.FormStr0(ref n3, str3, "  #Check Bolt for Bracing Flanges with Claw Angles:#");

        // The flange share of |Pu| is split over nca bolts and then halved. Example: Pu = 100, b0
        // = 6, t0 = 0.5, A0 = 10, nca = 3 gives 30 / 3 / 2 = 5 kips. nca = 0 gives an infinite
        // float result.
        float Prb = Mathf.Abs(Pu) * b0 * t0 / A0 / nca / 2;
        string StrFormu = " |Pu| x b0 x t0 / (2 x A0 x nca) = ";
        string[] Var = new string[5] { "Pu", "nca", "A0", "b0", "t0" };
        float[] Reff = new float[5] { Pu, nca, A0, b0, t0 };
        int[] Deci = new int[5] { 1, 0, 2, 2, 3 };
        string Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 5);
        if (optLRFD)
        {
            s0.FormStr0(ref n3, str3, " P@rb@ = ", " P@u@ . b@0@. t@0@ / (2 A@0@. n@ca@) = ", Formu, s0.Format0(Prb, 1), " kips");
        }
        else
        {
            s0.FormStr0(ref n3, str3, " P@rb@ = ", " P@a@ . b@0@. t@0@ / (2 A@0@. n@ca@) = ", Formu, s0.Format0(Prb, 1), " kips");
        }

        // The hole diameter is taken as the bolt diameter plus 1/8. It is used only in the
        // tear-out terms and is printed there under the name dh. Example: db = 0.75 gives 0.875.
        float Db = db + 0.125f;
        
        s0.FormStr0(ref n3, str3, "-");
        s0.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        float Vcb1;
        if (optLRFD)
        {
            // 0.3 is 0.4 x 0.75, as the formula text spells out. Example: Fub = 120, db = 0.75
            // gives area 0.4418 in.^2 and 0.3 x 120 x 0.4418 = 15.9 kips.
            Vcb1 = 0.3f * Fub * 3.1415927f * db * db / 4f;
            StrFormu = " 0.4 x 0.75 x 1 x Fub x 3.14 x db^2^ / 4 =";
            Var = new string[2] { "Fub", "db" };
            Reff = new float[2] { Fub, db};
            Deci = new int[2] { 0, 3 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 2);
            s0.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! (1) F@ub@.!p!.d@b@^2^ / 4 = ", Formu, s0.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }
        else
        {
            // The ASD form divides the 0.4 term by 2. With the same input this gives 10.6 kips.
            Vcb1 = 0.4f * Fub * 3.1415927f * db * db / 4f / 2f;
            StrFormu = " 0.4 x 1 x Fub x 3.14 x db^2^ / (4 x 2) =";
            Var = new string[2] { "Fub", "db" };
            Reff = new float[2] { Fub, db};
            Deci = new int[2] { 0, 3 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 2);
            s0.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) F@ub@.!p!.d@b@^2^ / (4 &Omega;) = ", Formu, s0.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }

        s0.FormStr0(ref n3, str3, "-");
        s0.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        float Vcb2;
        if (optLRFD)
        {
            // Bearing on the claw angle of thickness tca uses 2.4 x 0.75 = 1.8 for LRFD. Example:
            // tca = 0.375, db = 0.75, Fua = 58 gives 29.4 kips.
            Vcb2 = 2.4f * Fua * tca * db * 0.75f;
            StrFormu = " 2.4 x 0.75 x tca x db x Fua = ";
            Var = new string[3] { "tca", "db", "Fua" };
            Reff = new float[3] { tca, db, Fua };
            Deci = new int[3] { 3, 3, 0 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 3);
            s0.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@ca@. d@b@. F@ua@  = ", Formu, s0.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb2 = 2.4f * tca * db * Fua / 2f;
            StrFormu = " 2.4 x tca x db x Fua / 2.0 = ";
            Var = new string[3] { "tca", "db", "Fua" };
            Reff = new float[3] { tca, db, Fua };
            Deci = new int[3] { 3, 3, 0 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 3);
            s0.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@ca@. d@b@. F@ua@ / &Omega;  = ", Formu, s0.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }

        s0.FormStr0(ref n3, str3, "-");
        s0.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        float Vcb3;
        if (optLRFD)
        {
            // Bearing on the bracing flange uses the flange thickness t0 and strength Fu.
            Vcb3 = 2.4f * Fu * t0 * db * 0.75f;
            StrFormu = " 2.4 x 0.75 x t0 x db x Fu = ";
            Var = new string[3] { "t0", "db", "Fu" };
            Reff = new float[3] { t0, db, Fu };
            Deci = new int[3] { 3, 3, 0 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 3);
            s0.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@0@. d@b@. F@u@  = ", Formu, s0.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb3 = 2.4f * t0 * db * Fu / 2f;
            StrFormu = " 2.4 x t0 x db x Fu / 2.0 = ";
            Var = new string[3] { "t0", "db", "Fu" };
            Reff = new float[3] { t0, db, Fu };
            Deci = new int[3] { 3, 3, 0 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 3);
            s0.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@0@. d@b@. F@u@ / &Omega;  = ", Formu, s0.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }

        s0.FormStr0(ref n3, str3, "-");
        s0.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        float Vcb4;
        if (optLRFD)
        {
            // 0.9 is 2 x 0.6 x 0.75. The clear edge distance is ea minus half of Db. Example: ea =
            // 1.5, Db = 0.875 gives 1.0625. If ea < Db / 2 the result is negative and becomes the
            // minimum below.
            Vcb4 = 0.9f * (ea - Db / 2) * tca * Fua;
            StrFormu = " 2 x 0.6 x 0.75 [ea - dh / 2] x tca x Fua = ";
            Var = new string[4] { "tca", "dh", "Fua", "ea" };
            Reff = new float[4] { tca, Db, Fua, ea };
            Deci = new int[4] { 3, 3, 0, 2 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
            s0.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@ca@. F@ua@ = ", Formu, s0.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            // The ASD form uses 1.2 / 2, so it is 2/3 of the LRFD value for the same input.
            Vcb4 = (1.2f * (ea - Db / 2)) * tca * Fua / 2f;
            StrFormu = " 2 x 0.6 x [ea - dh / 2] x tca x Fua / 2.0 = ";
            Var = new string[4] { "tca", "dh", "Fua", "ea" };
            Reff = new float[4] { tca, Db, Fua, ea };
            Deci = new int[4] { 3, 3, 0, 2 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
            s0.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@ca@. F@ua@ / &Omega; = ", Formu, s0.Format0(Vcb4, 1), " kips, *J4-5* ");
        }

        s0.FormStr0(ref n3, str3, "-");
        s0.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        float Vcb5;
        if (optLRFD)
        {
            // The same tear-out term as for the angle, with the bracing thickness t0 and strength
            // Fu.
            Vcb5 = 0.9f * (ea - Db / 2) * t0 * Fu;
            StrFormu = " 2 x 0.6 x 0.75 [ea - dh / 2] x t0 x Fu = ";
            Var = new string[4] { "t0", "dh", "Fu", "ea" };
            Reff = new float[4] { t0, Db, Fu, ea };
            Deci = new int[4] { 3, 3, 0, 2 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
            s0.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@0@. F@u@ = ", Formu, s0.Format0(Vcb5, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb5 = (1.2f * (ea - Db / 2)) * t0 * Fu / 2f;
            StrFormu = " 2 x 0.6 x [ea - dh / 2] x t0 x Fu / 2.0 = ";
            Var = new string[4] { "t0", "dh", "Fu", "ea" };
            Reff = new float[4] { t0, Db, Fu, ea };
            Deci = new int[4] { 3, 3, 0, 2 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
            s0.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@0@. F@u@ / &Omega; = ", Formu, s0.Format0(Vcb5, 1), " kips, *J4-5* ");
        }

        s0.FormStr0(ref n3, str3, "-");
        s0.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
        float Vcb6;
        if (optLRFD)
        {
            // Bearing on the gusset plate uses its thickness tp and strength Fup.
            Vcb6 = 2.4f * Fup * tp * db * 0.75f;
            StrFormu = " 2.4 x 0.75 x tp x db x Fup = ";
            Var = new string[3] { "tp", "db", "Fup" };
            Reff = new float[3] { tp, db, Fup };
            Deci = new int[3] { 3, 3, 0 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 3);
            s0.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 !f! .t@p@. d@b@. F@up@  = ", Formu, s0.Format0(Vcb6, 1), " kips, *J3-6a* ");

        }
        else
        {
            Vcb6 = 2.4f * tp * db * Fup / 2f;
            StrFormu = " 2.4 x tp x db x Fup / 2.0 = ";
            Var = new string[3] { "tp", "db", "Fup" };
            Reff = new float[3] { tp, db, Fup };
            Deci = new int[3] { 3, 3, 0 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 3);
            s0.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 t@p@. d@b@. F@up@ / &Omega;  = ", Formu, s0.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }

        s0.FormStr0(ref n3, str3, "-");
        s0.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        float Vcb7;
        if (optLRFD)
        {
            // Tear-out at the gusset edge also uses the angle end distance ea.
            Vcb7 = 0.9f * (ea - Db / 2) * tp * Fup;
            StrFormu = " 2 x 0.6 x 0.75 [ea - dh / 2] x tp x Fup = ";
            Var = new string[4] { "tp", "dh", "Fup", "ea" };
            Reff = new float[4] { tp, Db, Fup, ea };
            Deci = new int[4] { 3, 3, 0, 2 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
            s0.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@p@. F@up@ = ", Formu, s0.Format0(Vcb7, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb7 = (1.2f * (ea - Db / 2)) * tp * Fup / 2f;
            StrFormu = " 2 x 0.6 x [ea - dh / 2] x tp x Fup / 2.0 = ";
            Var = new string[4] { "tp", "dh", "Fup", "ea" };
            Reff = new float[4] { tp, Db, Fup, ea };
            Deci = new int[4] { 3, 3, 0, 2 };
            Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 4);
            s0.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", Formu, s0.Format0(Vcb7, 1), " kips, *J4-5* ");
        }
        // A running minimum over the seven limits in order. Each comparison is strict, so on a tie
        // the earlier limit is kept.
        float Vcb = Vcb1;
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
        if (Vcb6 < Vcb)
        {
            Vcb = Vcb6;
        }
        if (Vcb7 < Vcb)
        {
            Vcb = Vcb7;
        }

        // All seven values are printed whether or not they govern, so the report shows which limit
        // controls.
        StrFormu = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
        Var = new string[7] { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7" };
        Reff = new float[7] { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7 };
        Deci = new int[7] { 1, 1, 1, 1, 1, 1, 1 };
        Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 7);
        s0.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@, V@cb7@ ] = ", Formu, s0.Format0(Vcb, 1), " kips");

        s0.FormStr0(ref n3, str3, "-");
        // Force per bolt over the governing per-bolt capacity. Example: 5 / 10.6 gives 0.47 under
        // ASD.
        float Res = Prb / Vcb;
        StrFormu = "  Prb / Vcb =";
        Var = new string[2] { "Prb", "Vcb" };
        Reff = new float[2] { Prb, Vcb };
        Deci = new int[2] { 1, 1 };
        Formu = s0.StrFormu(StrFormu, Var, Reff, Deci, 2);
        s0.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", Formu, s0.Format0(Res, 2));

        // Raises the shared worst ratio, as the block shear checks do.
        if (Res > Res0)
        {
            Res0 = Res;
        }
        Var = null;
        Reff = null;
        Deci = null;
        s0 = null;
    }
}
