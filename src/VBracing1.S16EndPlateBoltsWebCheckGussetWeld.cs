/*
 * Writes a steel connection design report for a bracing member in three parts: a bolted end plate,
 * the supporting web, and the fillet weld between the gusset and the supporting member. Each step
 * computes a value, builds a formula string with the inputs substituted through Commons.StrFormu,
 * and appends the result through Commons.FormStr0 to the shared report fields n3 and str3.
 * PlateBolt and WeldShear raise the shared field Res0 to the largest demand/capacity ratio they
 * see, so it ends up holding the governing ratio. WebCheck only prints its ratio and advice. Each
 * method fetches Commons from the "Main Camera" object, so that object must exist when they run.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class VBracing1 : MonoBehaviour
{
    /// <summary>
    /// Checks the end plate bolt group for prying in tension, combined bolt shear and tension, line
    /// shear and block shear, printing every step. The results come from sin(ang) and cos(ang)
    /// components of |Pf|. Lengths are in mm, stresses in MPa and forces in kN, with /1000
    /// converting N to kN.
    /// </summary>
    void PlateBolt(int n1, float g1, float p1, float d0, float Fub, float Fyp, float Fup, float te, float we, float Le, float t2, float w2, float Fu, float tp, float ang, string strNormal1, float Pf)
    {
        // GameObject.Find returns null when no object has that name, and then GetComponent throws,
        // so this needs the camera object in the scene.
        Commons CS = GameObject.Find("Main Camera").GetComponent<Commons>();

        CS.FormStr0(ref n3, str3, "-");

        CS.FormStr0(ref n3, str3, "  # Bolt Prying Action for End Plate in Tension#  ");

        // The single-letter locals are reused for different quantities later in the method: k
        // holds Fa and later the interaction sum, t holds two different alpha values, e holds two
        // different Vr values, and b holds z1 and later UD1. Each calculation must read a variable
        // before the next reassignment of it.
        float a, b, c, d, e, f, g, i, j, k, n, p, s, t, u, v, w, x, y, z, vrb, ax, tes, ces;
        // Leh is the horizontal edge distance from the bolt line to the plate edge, for example
        // (150 - 90) / 2 = 30 mm.
        float ceh = (we - g1) / 2.0f;
        string strFormu = " (we - g1) / 2 =";
        string[] strS = new string[2] { "g1", "we" };
        float[] fFInput = new float[2] { g1, we };
        int[] nChg = new int[2] { 0, 1 };
        string strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " L@eh@ =", " (w@e@ - g@1@) / 2 = ", strForm_u, CS.Format0(ceh, 0), " mm");

        // Lev is the vertical end distance left once the n1 bolts at pitch p1 are centred on
        // length Le, for example (200 - 2 x 70) / 2 = 30 mm with n1 = 3. n1 = 1 gives Le / 2.
        ces = (Le - (n1 - 1) * p1) / 2.0f;
        strFormu = " [Le - (n1 - 1) x p1] / 2 =";
        strS = new string[3] { "p1", "Le", "n1" };
        fFInput = new float[3] { p1, Le, (float)n1 };
        nChg = new int[3] { 0, 1, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " L@ev@ =", "  [L@e@ - (n@1@ - 1) x p@1@] / 2 = ", strForm_u, CS.Format0(ces, 0), " mm");

        // z runs from the face of a plate of thickness tp to the bolt line, for example (90 - 10)
        // / 2 = 40 mm. z1 below subtracts half the bolt diameter.
        a = (g1 - tp) / 2.0f;
        strFormu = " (g1 - tp) / 2 =";
        strS = new string[2] { "g1", "tp" };
        fFInput = new float[2] { g1, tp };
        nChg = new int[2] { 0, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " z =", " (g@1@ - t@p@) / 2 = ", strForm_u, CS.Format0(a, 0), " mm");

        b = a - d0 / 2.0f;
        strFormu = " z - d0 / 2 =";
        strS = new string[2] { "z", "d0" };
        fFInput = new float[2] { a, d0 };
        nChg = new int[2] { 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " z@1@ = ", " z - d@0@ / 2 = ", strForm_u, CS.Format0(b, 0), " mm");

        c = ceh;

        // a is the smaller of Leh and 1.25 z. With Leh = 30 and z = 40, the cap 50 is not reached
        // and a stays 30. With Leh = 60, a would drop to 50.
        if (c > 1.25f * a)
        {
            c = 1.25f * a;
        }

        strFormu = "  Min. [ Leh,  1.25 x z] =";
        strS = new string[2] { "Leh", "z" };
        fFInput = new float[2] { ceh, a };
        nChg = new int[2] { 1, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " a = ", " Min. [ L@eh@,  1.25 z] = ", strForm_u, CS.Format0(c, 1), " mm");


        // a1 adds half the bolt diameter to a, for example 30 + 20 / 2 = 40 mm. It is the lever
        // arm that the alpha and Tfb formulas below use.
        d = c + d0 / 2.0f;
        strFormu = "  a + d0 / 2 =";
        strS = new string[2] { "a", "d0" };
        fFInput = new float[2] { c, d0 };
        nChg = new int[2] { 1, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " a@1@ = ", " a + d@0@ / 2 = ", strForm_u, CS.Format0(d, 0), " mm");

        // The hole diameter is taken as the bolt diameter plus 2 mm. It only enters the formulas
        // through Fa and the net tension area Ant.
        i = d0 + 2;
        CS.FormStr0(ref n3, str3, " d@h@ = ", " d@0@ +2 = ", CS.Format0(i, 0), " mm");

        // The angle is in degrees and is converted with a rounded pi. The tension component is
        // shared over 2 n1 bolts, for example 500 x sin(30) / 6 = 41.7 kN for n1 = 3. Taking |Pf|
        // makes a compressive force give the same per-bolt load.
        j = Mathf.Abs(Pf) * Mathf.Sin(ang * 3.14159f / 180.0f) / (float)n1 / 2.0f;
        strFormu = " |Pf| . sin(ang) / (2 x n1) =";
        strS = new string[3] { "Pf", "n1", "ang" };
        fFInput = new float[3] { Pf, (float)n1, ang };
        nChg = new int[3] { 1, 0, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " Applied factored tensile load per bolt:  P@fb@ = ", " P@f@. sin(!a!) / (2 n@1@) = ", strForm_u, CS.Format0(j, 1), " kN");

        // Fa is the net-to-gross ratio along the bolt line, for example 1 - 22 / 70 = 0.686. It
        // must stay above -1, or the square root in the next step has a negative argument.
        k = 1 - i / p1;
        strFormu = " 1 - dh / p1 =";
        strS = new string[2] { "dh", "p1" };
        fFInput = new float[2] { i, p1 };
        nChg = new int[2] { 0, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / p@1@ = ", strForm_u, CS.Format0(k, 2));


        // The printed formula shows this as a square root. The factor 1E+3 converts Pfb from kN to
        // N, so the result is in mm and can be compared directly with te.
        n = Pow0(4.0f * j * 1E+3f * b / (0.9f * Fyp * p1 * (1 + k)), 0.5f);
        strFormu = " {4 x Pfb x 1,000 x z1 / [0.9 x Fyp x p1 x (1 + Fa)] }^0.5^  =";
        strS = new string[5] { "Pfb", "z1", "Fyp", "p1", "Fa" };
        fFInput = new float[5] { j, b, Fyp, p1, k };
        nChg = new int[5] { 1, 1, 0, 1, 2 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 5);
        CS.FormStr0(ref n3, str3, " Required thickness of end plate:   [t@e@] = ", " { 4 P@fb@. z@1@ / [!f!. F@yp@. p@1@ .(1 + !j!)] }^0.5^ = ", strForm_u, CS.Format0(n, 0), " mm, *Cl. 13.5* ");

        // The OK/No text only reports the result. The ratio itself is what Res0 collects.
        if (n / te <= 1)
        {
            CS.FormStr0(ref n3, str3, " [t@e@] / t@e@ =  &le; 1,    <b>OK</b> ");
        }
        else
        {
            CS.FormStr0(ref n3, str3, " [t@e@] / t@e@ =  &gt; 1,     <b>No</b> ");
        }

        // Res0 is only ever raised here and at the later checks, never reset, so it keeps the
        // maximum ratio across every call that touches it.
        if (n / te > Res0)
        {
            Res0 = n / te;
        }

        CS.FormStr0(ref n3, str3, "-");

        CS.FormStr0(ref n3, str3, " # Bolt Prying Action for Connection Capacity #  ");
        // k is the prying stiffness term. It uses z1 rather than z and is reused in both prying
        // checks below.
        p = 4.0f * b * 1E+3f / (0.9f * p1 * Fyp);
        strFormu = " 4 x z1 x 1,000 / (0.9 x p1 x Fyp) =";
        strS = new string[3] { "z1", "p1", "Fyp" };
        fFInput = new float[3] { b, p1, Fyp };
        nChg = new int[3] { 1, 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " k = ", " 4 z@1@.(1,000) / (!f!. p@1@ .F@yp@) = ", strForm_u, CS.Format0(p, 2));
        CS.FormStr0(ref n3, str3, "-");

        // Dividing by 4000 combines the /4 of the circle area with the N to kN conversion. For
        // example Fub = 830 and d0 = 20 give 0.6 x 830 x 314.16 / 1000 = 156.5 kN.
        s = 0.75f * 0.8f * Fub * Mathf.PI * Pow0(d0, 2) / 4000.0f;
        strFormu = "  0.75 x 0.8 x Fub x 3.14 x d0^2^ / 4,000 =";
        strS = new string[2] { "Fub", "d0" };
        fFInput = new float[2] { Fub, d0 };
        nChg = new int[2] { 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " Factored bolt tensile resistance:  T@rb@ = ", " 0.75!f!@b@.F@ub@.!p!.d@0@^2^ / 4 = ", strForm_u, CS.Format0(s, 1), " kN, *Cl. 13.12.1.3* ");

        // This alpha uses the bolt resistance Trb, giving the plate capacity when the bolts are
        // fully loaded. It uses a1 (d) and z1 (b) as computed above, so neither may be overwritten
        // before this line.
        t = (p * s / Pow0(te, 2) - 1) * d / (d + b) / k;
        strFormu = " (k x Trb / te^2^ - 1) x a1 / [(a1 + z1) x Fa] =";
        strS = new string[6] { "k", "Trb", "te", "a1", "z1", "Fa" };
        fFInput = new float[6] { p, s, te, d, b, k };
        nChg = new int[6] { 2, 1, 0, 1, 1, 2 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 6);
        CS.FormStr0(ref n3, str3, " !a! = ", " (k.T@rb@ / t@e@^2^ - 1).a@1@ / [(a@1@ + z@1@).!j!] = ", strForm_u, CS.Format0(t, 2));

        // Alpha is clamped to 0..1 for the capacity check. A negative raw value means no prying
        // and a value above 1 is capped, and only the clamped value feeds Fr.
        if (t < 0)
        {
            t = 0;
        }
        if (t > 1)
        {
            t = 1;
        }
        CS.FormStr0(ref n3, str3, " !a!  = ", CS.Format0(t, 2), " (0 &le; !a! &le;1) ");

        // Fr is the connection capacity per bolt in kN. The te^2 / k part carries the N to kN
        // conversion that is folded into k.
        u = te * te / p * (1 + k * t);
        strFormu = " (te^2^ / k) x (1 + Fa x alf) =";
        strS = new string[4] { "k", "Fa", "alf", "te" };
        fFInput = new float[4] { p, k, t, te };
        nChg = new int[4] { 2, 2, 2, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 4);
        CS.FormStr0(ref n3, str3, " F@r@ = ", " (t@e@^2^ / k).(1 + !j!.!a!) = ", strForm_u, CS.Format0(u, 1), " kN");

        if (j / u <= 1)
        {
            CS.FormStr0(ref n3, str3, " P@fb@ / F@r@ = " + CS.Format0(j / u, 1) + " &le; 1,   Connection Capacity  <b>OK</b> ");
        }
        else
        {
            CS.FormStr0(ref n3, str3, " P@fb@ / F@r@ = " + CS.Format0(j / u, 1) + " &gt; 1,    Connection Capacity  <b>No</b> ");
        }

        if (j / u > Res0)
        {
            Res0 = j / u;
        }

        CS.FormStr0(ref n3, str3, "-");

        CS.FormStr0(ref n3, str3, "  # Bolt Prying Action for Bolt Strength # ");
        // The second alpha uses the applied load Pfb instead of Trb and is only bounded below by
        // 0. Values above 1 pass through to Tfb.
        t = (p * j / Pow0(te, 2) - 1) / k;
        strFormu = " (k x Pfb / te^2^ - 1) / Fa =";
        strS = new string[4] { "k", "Pfb", "te", "Fa" };
        fFInput = new float[4] { p, j, te, k };
        nChg = new int[4] { 2, 1, 1, 2 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 4);
        CS.FormStr0(ref n3, str3, " !a! = ", " (k.P@fb@ / t@e@^2^ - 1) / !j! = ", strForm_u, CS.Format0(t, 2));

        if (t < 0)
        {
            t = 0;
        }
        CS.FormStr0(ref n3, str3, " !a!  = ", CS.Format0(t, 2), " (!a! &ge; 0) ");

        // Tfb raises Pfb by the prying ratio, for example Pfb x (1 + 0.25) when z1 Fa alpha / [a1
        // (1 + Fa alpha)] = 0.25. With alpha = 0 it equals Pfb.
        v = j * (1 + b * k * t / d / (1 + k * t));
        strFormu = " Pfb x {1 + z1 x Fa x alf / [a1 x (1 + Fa x alf)] } =";
        strS = new string[5] { "Pfb", "a1", "z1", "Fa", "alf" };
        fFInput = new float[5] { j, d, b, k, t };
        nChg = new int[5] { 1, 1, 1, 2, 2 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 5);
        CS.FormStr0(ref n3, str3, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + z@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", strForm_u, CS.Format0(v, 1), " kN");

        CS.FormStr0(ref n3, str3, "- ");

        // This is the shear component per bolt, the cos(ang) counterpart of Pfb. It shares the
        // same 2 n1 divisor.
        w = Mathf.Abs(Pf) * Mathf.Cos(ang * 3.14159f / 180.0f) / (float)n1 / 2.0f;
        strFormu = " |Pf|.cos(ang) / (2 x n1) =";
        strS = new string[3] { "Pf", "n1", "ang" };
        fFInput = new float[3] { Pf, (float)n1, ang };
        nChg = new int[3] { 1, 0, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " Applied factored shear load per bolt:  V@fb@ = ", " P@f@. cos(!a!) / (2 n@1@) = ", strForm_u, CS.Format0(w, 1), " kN");


        CS.FormStr0(ref n3, str3, "- ");


        CS.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
        // The factor 0.7 and the /4000 give the per-bolt shear resistance in kN. The printed
        // formula spells out the same factors.
        x = 0.6f * 0.8f * 1.0f * 0.7f * Fub * Mathf.PI * Pow0(d0, 2) / 4000.0f;
        strFormu = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
        strS = new string[2] { "Fub", "d0" };
        fFInput = new float[2] { Fub, d0 };
        nChg = new int[2] { 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ = ", " 0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", strForm_u, CS.Format0(x, 1), " kN, *Cl. 13.12.1.2* ");
        CS.FormStr0(ref n3, str3, "-");

        CS.FormStr0(ref n3, str3, "  * Plate Bearing Resistance * ");
        y = 3.0f * 0.8f * te * d0 * Fup / 1000.0f;
        strFormu = " 3 x 0.8 x te x d0 x Fup /1,000 = ";
        strS = new string[3] { "te", "d0", "Fup" };
        fFInput = new float[3] { te, d0, Fup };
        nChg = new int[3] { 1, 1, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " V@rb2@ = ", " 3!f!@br@. t@e@. d@0@. F@up@  = ", strForm_u, CS.Format0(y, 1), " kN, *Cl. 13.12.1.2* ");
        CS.FormStr0(ref n3, str3, "-");

        // Only the exact string "X" selects flange bearing with thickness t2. Any other value,
        // null included, uses the web thickness w2.
        if (strNormal1 == "X")
        {
            CS.FormStr0(ref n3, str3, "  * Member Flange Bearing Resistance * ");
            z = 3.0f * 0.8f * t2 * d0 * Fu / 1000.0f;
            strFormu = " 3 x 0.8 x t2 x d0 x Fu /1,000 = ";
            strS = new string[3] { "t2", "d0", "Fu" };
            fFInput = new float[3] { t2, d0, Fu };
            nChg = new int[3] { 1, 1, 0 };
            strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
            CS.FormStr0(ref n3, str3, " V@rb3@ = ", " 3 !f!@br@. t@2@. d@0@. F@u@  = ", strForm_u, CS.Format0(z, 1), " kN, *Cl.13.12.1.2* ");
        }
        else
        {
            CS.FormStr0(ref n3, str3, "  * Member Web Bearing Resistance * ");
            z = 3.0f * 0.8f * w2 * d0 * Fu / 1000.0f;
            strFormu = " 3 x 0.8 x w2 x d0 x Fu /1,000 = ";
            strS = new string[3] { "w2", "d0", "Fu" };
            fFInput = new float[3] { w2, d0, Fu };
            nChg = new int[3] { 1, 1, 0 };
            strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
            CS.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. w@2@. d@0@. F@u@  = ", strForm_u, CS.Format0(z, 1), " kN, *Cl.13.12.1.2* ");
        }
        CS.FormStr0(ref n3, str3, "-");

        CS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Plate Edge * ");
        // Tear-out uses Lev as the shear length on two planes, each with the average of Fyp and
        // Fup. The /2000 is the /2 of that average times the kN conversion.
        ax = 2 * 0.6f * 0.75f * ces * te * (Fyp + Fup) / 2000.0f;
        strFormu = " 2 x 0.6 x 0.75 x Lev x te x (Fyp + Fup) / 2,000 = ";
        strS = new string[4] { "te", "Fyp", "Fup", "Lev" };
        fFInput = new float[4] { te, Fyp, Fup, ces };
        nChg = new int[4] { 1, 0, 0, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 4);
        CS.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6). !f!@u@ . L@ev@ .t@e@. (F@yp@ + F@up@) / 2 = ", strForm_u, CS.Format0(ax, 1), " kN, *Cl. 13.11* ");
        // Vrb is the smallest of the four shear-related resistances, so the weakest of bolt, plate
        // bearing, member bearing and tear-out governs.
        vrb = x;
        if (y < vrb)
        {
            vrb = y;
        }
        if (z < vrb)
        {
            vrb = z;
        }
        if (ax < vrb)
        {
            vrb = ax;
        }

        strFormu = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4] =";
        strS = new string[4] { "Vrb1", "Vrb2", "Vrb3", "Vrb4" };
        fFInput = new float[4] { x, y, z, ax };
        nChg = new int[4] { 1, 1, 1, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 4);
        CS.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@] = ", strForm_u, CS.Format0(vrb, 1), " kN");
        CS.FormStr0(ref n3, str3, "-");

        // k is overwritten here, so Fa is no longer available after this line. The sum is the
        // squared interaction of shear and prying tension against their separate resistances.
        k = Pow0(w / vrb, 2) + Pow0(v / s, 2);
        strFormu = " (Vfb / Vrb)^2^ + (Tfb / Trb)^2^ =";
        strS = new string[4] { "Vfb", "Vrb", "Tfb", "Trb" };
        fFInput = new float[4] { w, vrb, v, s };
        nChg = new int[4] { 1, 1, 1, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 4);
        CS.FormStr0(ref n3, str3, " -", "  (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^ = ", strForm_u, CS.Format0(k, 2));

        if (k <= 1)
        {
            CS.FormStr0(ref n3, str3, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  =  &le; 1,  <b>OK</b> ");
        }
        else
        {
            CS.FormStr0(ref n3, str3, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  =  &gt; 1,  <b>No</b> ");
        }

        if (k > Res0)
        {
            Res0 = k;
        }

        CS.FormStr0(ref n3, str3, "-");

        CS.FormStr0(ref n3, str3, "  # End Plate Line Shear #  ");
        // Line shear runs along the full plate length Le on two planes. e is reused below for the
        // block shear resistance.
        e = 2 * 0.6f * 0.75f * te * Le * (Fyp + Fup) / 2000.0f;
        strFormu = " 2 x 0.6 x 0.75 x te x Le x (Fyp + Fup) / 2,000 =";
        strS = new string[4] { "te", "Le", "Fyp", "Fup" };
        fFInput = new float[4] { te, Le, Fyp, Fup };
        nChg = new int[4] { 0, 0, 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 4);
        CS.FormStr0(ref n3, str3, " V@r@ = ", " 2(0.6).!f!@u@ .t@e@ . L@e@ . (F@yp@ + F@up@)/2 = ", strForm_u, CS.Format0(e, 1), " kN, *Cl. 13.11* ");

        // 2 n1 w rebuilds the full shear component |Pf| cos(ang), which is compared with the line
        // shear resistance of the plate.
        tes = 2 * n1 * w;

        if (tes / e <= 1)
        {
            CS.FormStr0(ref n3, str3, " P@f@ . cos(a) / V@r@  = " + CS.Format0(tes / e, 2) + " &le; 1,  <b> OK</b> ");
        }
        else
        {
            CS.FormStr0(ref n3, str3, " P@f@ . cos(a) / V@r@  = " + CS.Format0(tes / e, 2) + " &gt; 1,  <b>No</b> ");
        }

        if (tes / e > Res0)
        {
            Res0 = tes / e;
        }
        CS.FormStr0(ref n3, str3, "-");

        CS.FormStr0(ref n3, str3, "  #End Plate Block Shear Rupture Unity Check:#  *Cl. 13.11* ");

        // The shear planes run from the end distance Lev through the (n1 - 1) pitches, all through
        // the plate thickness te.
        f = ces * te + (n1 - 1) * p1 * te;
        strFormu = "  Lev x te + (n1 - 1) x p1 x te = ";
        strS = new string[4] { "Lev", "te", "n1", "p1" };
        fFInput = new float[4] { ces, te, n1, p1 };
        nChg = new int[4] { 1, 0, 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 4);
        CS.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@e@ + (n@1@ - 1) . p@1@ . t@e@ = ", strForm_u, CS.Format0(f, 1), " mm^2^");

        // Only half a hole is deducted from the tension area because the tension path runs from
        // the bolt line to the edge through one side of the hole.
        g = ceh * te - i * te / 2.0f;
        strFormu = " Leh x te - dh x te / 2 =";
        strS = new string[3] { "Leh", "dh", "te" };
        fFInput = new float[3] { ceh, i, te };
        nChg = new int[3] { 1, 1, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@e@ - d@h@ . t@e@ / 2 = ", strForm_u, CS.Format0(g, 1), " mm^2^");

        // The factor 1.0 in front of Ant is the Ut shown in the printed formula. This overwrites
        // the line shear value held in e.
        e = 0.75f * (1.0f * g * Fup + 0.6f * f * (Fyp + Fup) / 2.0f) / 1000.0f;
        strFormu = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        strS = new string[4] { "Ant", "Fup", "Agv", "Fyp" };
        fFInput = new float[4] { g, Fup, f, Fyp };
        nChg = new int[4] { 1, 0, 1, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 4);
        CS.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@ .A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", strForm_u, CS.Format0(e, 1), " kN");

        // b no longer holds z1. It now holds UD1, which compares half the shear component with the
        // block resistance, so each block is taken to carry half the force.
        b = Mathf.Abs(Pf) * Mathf.Cos(ang * 3.14159f / 180.0f) / 2 / e;
        strFormu = " |Pf| x cos(ang) / (2 x Vr) =";
        strS = new string[3] { "Pf", "Vr", "ang" };
        fFInput = new float[3] { Pf, e, ang };
        nChg = new int[3] { 1, 1, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " U@D1@ = ", " P@f@ cos(!a!) / (2 V@r@) = ", strForm_u, CS.Format0(b, 2));
        if (b > Res0)
        {
            Res0 = b;
        }
    }

    /// <summary>
    /// Checks the supporting member web against the out-of-plane force from the gusset with a
    /// yield-line resistance, and prints advice when it is exceeded. Unlike the other two methods
    /// it never changes Res0.
    /// </summary>
    public void WebCheck(float Fy2, float tp, float w2, float h2, float L1, float L2, float Pf)
    {

        Commons CS = GameObject.Find("Main Camera").GetComponent<Commons>();

        CS.FormStr0(ref n3, str3, "-");

        CS.FormStr0(ref n3, str3, "  #Supporting Web Check for Web Welded with Gusset Plate (Just for reference):#");
        CS.FormStr0(ref n3, str3, "  * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
        CS.FormStr0(ref n3, str3, " *the bending failure in the web is due to the out-of-plane force from the gusset. *");
        CS.FormStr0(ref n3, str3, "   L@1@ + L@2@ is the length of gusset plate.");

        // The yield-line dimension is half the clear depth h2 left after the plate thickness. h2
        // equal to tp makes it zero, and the float divisions below then give infinity or NaN
        // instead of throwing.
        float a = (h2 - tp) / 2;
        // Pr is computed before its formula is printed because the first printout only needs a.
        // For example Fy2 = 350, w2 = 8, L1 + L2 = 400, a = 145 and tp = 10 give about 0.9 x 350 x
        // 64 x (2.76 + 4.14) / 1000 = 139 kN.
        float b = 0.9f * Fy2 * w2 * w2 * ((L1 + L2) / a + 4 * Pow0((1 + tp / 2 / a), 0.5f)) / 1000.0f;
        string strFormu = " (h2 - tp) / 2 =";
        string[] strS = new string[2] { "h2", "tp" };
        float[] fFInput = new float[2] { h2, tp };
        int[] nChg = new int[2] { 1, 0 };
        string strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " Yielding line dimension:  b = ", " (h@2@ - t@p@) / 2 = ", strForm_u, CS.Format0(a, 0), " mm");

        strFormu = " 0.9 x Fy2 x w2^2^ x {(L1 + L2) / b + 4 x [1 + tp / (2 x b)]^0.5^ } / 1,000 =";
        strS = new string[6] { "Fy2", "tp", "w2", "L1", "L2", "b" };
        fFInput = new float[6] { Fy2, tp, w2, L1, L2, a };
        nChg = new int[6] { 0, 0, 1, 0, 0, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 6);
        CS.FormStr0(ref n3, str3, "   Web resistance:  P@r@ = ", " !f! . F@y2@ . w@2@^2^{(L@1@ + L@2@) / b + 4[1 + t@p@ / (2b)]^0.5^ } = ", strForm_u, CS.Format0(b, 0), " kN");

        // The ratio takes |Pf|, so tension and compression in the brace are checked alike.
        float c = Mathf.Abs(Pf) / b;
        strFormu = " |Pf| / Pr =";
        strS = new string[2] { "Pf", "Pr" };
        fFInput = new float[2] { Pf, b };
        nChg = new int[2] { 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, "   P@f@ / P@r@ = ", strForm_u, CS.Format0(c, 2));

        // Only an exceeded ratio adds a line. When the web is adequate nothing beyond the ratio is
        // printed.
        if (c > 1)
        {
            CS.FormStr0(ref n3, str3, " P@f@ &gt; P@r@,  # Add stiffener plates to the web of the supporting member or increase the length of gusset plate #  ");
        }
    }

    /// <summary>
    /// Checks the fillet weld along the gusset edge under the eccentric brace force, with a in
    /// degrees, w0 the weld size and Xu the electrode strength. It compares the resultant unit
    /// force with the smallest of three resistances and raises Res0 with that ratio.
    /// </summary>
    public void WeldShear(float a, float w0, float Xu, float L1, float L2, float Pf, float tp, float Fyp, float Fup)
    {
        Commons CS = GameObject.Find("Main Camera").GetComponent<Commons>();
        CS.FormStr0(ref n3, str3, "-");

        CS.FormStr0(ref n3, str3, " * Fillet Weld between Gusset Plate and Supporting Member (End Plate)*");

        float b, c, d, e, f, g, i, j, k, n, p;
        // c is a in radians. It is used only for the load components, while the result angle b is
        // worked out in degrees.
        c = a * Mathf.PI / 180.0f;
        // The eccentricity equals half the difference of L2 and L1. For example L1 = 200 and L2 =
        // 300 give |250 - 200| = 50 mm, and equal lengths give zero.
        d = Mathf.Abs((L2 + L1) / 2.0f - L1);
        // Effective length removes one weld size at each end, for example 500 - 2 x 8 = 484 mm. A
        // non-positive length would make every unit force below meaningless.
        g = L2 + L1 - 2 * w0;

        string strFormu = " |(L2 + L1) / 2 - L1| =";
        string[] strS = new string[2] { "L2", "L1" };
        float[] fFInput = new float[2] { L2, L1 };
        int[] nChg = new int[2] { 0, 0 };
        string strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, "  From the sketch, the weld eccentricity: e@w@ = ", " |(L@2@ + L@1@) / 2 - L@1@| = ", strForm_u, CS.Format0(d, 0), " mm");

        strFormu = " L1 + L2 - 2 x w0 =";
        strS = new string[3] { "L1", "L2", "w0" };
        fFInput = new float[3] { L1, L2, w0 };
        nChg = new int[3] { 0, 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, "  Effective weld length:  L@w@ = ", " L@1@ + L@2@ - 2 w@0@ = ", strForm_u, CS.Format0(g, 1), " mm");

        // The tension component gives a uniform part over two lines, 0.5 / Lw, plus an elastic
        // moment part 3 e / Lw^2. The 1000 turns kN into N, so the result is in N/mm. For example
        // Pf = 500, a = 30, Lw = 484 and ew = 50 give about 418 N/mm.
        e = 1000.0f * Mathf.Abs(Pf) * Mathf.Sin(c) * (0.5f / g + 3 * d / g / g);
        strFormu = " |Pf| x 1,000 x Sin(a) x [1 / (2 x Lw) + 3 x ew / Lw^2^] =";
        strS = new string[4] { "Pf", "Lw", "ew", "a" };
        fFInput = new float[4] { Pf, g, d, a };
        nChg = new int[4] { 1, 1, 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 4);
        CS.FormStr0(ref n3, str3, "  Weld unit force due to strong axis moment:  F@a@ =  ", " P@f@ . Sin(!a!).[1 / (2 L@w@) + 3 e@w@ / L@w@^2^] = ", strForm_u, CS.Format0(e, 1), " N/mm");

        // The shear component is split evenly over two weld lines. The same example gives 500 x
        // 0.866 x 1000 / 968 = 447 N/mm.
        f = Mathf.Abs(Pf) * Mathf.Cos(c) * 1000 / (2 * g);
        strFormu = " |Pf| x 1,000 x cos(a) / (2 x Lw) =";
        strS = new string[3] { "Pf", "Lw", "a" };
        fFInput = new float[3] { Pf, g, a };
        nChg = new int[3] { 1, 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " Weld unit force due to strong axis shear:  F@v@ = ", " P@f@. cos(!a!) / (2 L@w@) = ", strForm_u, CS.Format0(f, 1), " N/mm");

        // The resultant of the two perpendicular unit forces is about 612 N/mm in the example
        // above, and this is what Vf / Vr compares.
        k = Pow0((e * e + f * f), 0.5f);
        strFormu = " [Fa1^2^ + Fv^2^]^0.5^ =";
        strS = new string[2] { "Fa1", "Fv" };
        fFInput = new float[2] { e, f };
        nChg = new int[2] { 1, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " Resultant weld unit force:  V@f@ = ", " [F@a@^2^ + F@v@^2^]^0.5^ = ", strForm_u, CS.Format0(k, 1), " N/mm");

        // Atan of |Fa / Fv| gives the angle; when Fv = 0 (ang = 90) the division gives infinity and
        // Atan returns 90 degrees. The conversion uses 3.14, so the angle is slightly larger than
        // an exact value.
        b = Mathf.Atan(Mathf.Abs(e / f)) * 180.0f / 3.14f;
        strFormu = " tan^-1^[Fa1 / Fv] =";
        strS = new string[2] { "Fa1", "Fv" };
        fFInput = new float[2] { e, f };
        nChg = new int[2] { 1, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[F@a@ / F@v@] = ", strForm_u, CS.Format0(b, 0), " ^o^");

        // The fusion face resistance uses the leg size w0 directly, without the 0.707 throat
        // factor applied to the weld metal below.
        i = 0.67f * 0.67f * w0 * Fup;
        strFormu = " 0.67 x 0.67 x w0 x Fup =";
        strS = new string[2] { "w0", "Fup" };
        fFInput = new float[2] { w0, Fup };
        nChg = new int[2] { 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. w@0@. F@up@ = ", strForm_u, CS.Format0(i, 1), " N/mm, *Cl. 13.13.2.2* ");

        // b is converted back to radians for the sine. An angle of 0 gives the base throat
        // resistance, and 90 degrees raises it by 1.5 times.
        j = 0.67f * 0.67f * 0.707f * w0 * Xu * (1 + 0.5f * Pow0(Mathf.Sin(b * Mathf.PI / 180.0f), 1.5f));
        strFormu = " 0.67 x 0.67 x (0.707 x w0) x Xu x [1 + 0.5 x sin^1.5^(z1)] =";
        strS = new string[3] { "w0", "Xu", "z1" };
        fFInput = new float[3] { w0, Xu, b };
        nChg = new int[3] { 0, 0, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 w@0@).X@u@.(1 + 0.5 sin^1.5^!q!) = ", strForm_u, CS.Format0(j, 1), " N/mm, *Cl. 13.13.2.2* ");

        // Base metal rupture uses the gusset thickness tp. The /4 is the (Fyp + Fup) / 2 average
        // split across two sides.
        p = 0.75f * 0.6f * tp * (Fyp + Fup) / 4;
        strFormu = " 0.75 x 0.6 x tp x (Fyp + Fup) / (2 x 2) =";
        strS = new string[3] { "tp", "Fup", "Fyp" };
        fFInput = new float[3] { tp, Fup, Fyp };
        nChg = new int[3] { 0, 0, 0 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ (2 x 2) = ", strForm_u, CS.Format0(p, 1), " N/mm, *Cl. 13.11* ");

        // The smallest of the three unit resistances governs, so the weld check fails on whichever
        // of fusion face, weld metal or base metal is weakest.
        n = i;
        if (j < n)
        {
            n = j;
        }
        if (p < n)
        {
            n = p;
        }

        strFormu = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        strS = new string[3] { "Vr1", "Vr2", "Vr3" };
        fFInput = new float[3] { i, j, p };
        nChg = new int[3] { 1, 1, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 3);
        CS.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", strForm_u, CS.Format0(n, 2), " N/mm");

        // b is reused a third time, now for the weld utilisation ratio.
        b = k / n;
        strFormu = " Vf / Vr =";
        strS = new string[2] { "Vf", "Vr" };
        fFInput = new float[2] { k, n };
        nChg = new int[2] { 1, 1 };
        strForm_u = CS.StrFormu(strFormu, strS, fFInput, nChg, 2);
        CS.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", strForm_u, CS.Format0(b, 2));
        // As in PlateBolt, Res0 only grows, so this ratio replaces it only when it exceeds every
        // ratio recorded before.
        if (b > Res0)
        {
            Res0 = b;
        }
    }
}
