/*
 * Checks a bolted beam end plate and the fillet weld at a gusset plate, writing each formula, its
 * substituted values and its result as report lines through a Commons component. PlateBolt2 runs
 * in a fixed order: plate geometry, tension per bolt from the horizontal force and moment, end
 * plate thickness and prying, bolt tension and shear interaction, then line shear and block shear
 * of the plate. Later steps reuse values computed by earlier ones. WeldShear2 turns the horizontal
 * force, moment and shear into unit forces along the weld and compares their resultant with the
 * least of three resistances. Both methods share the class fields n3, str3 and Res0; each unity
 * ratio they compute raises Res0 when larger and nothing here lowers it, so afterwards it holds
 * the largest of these ratios or its earlier value.
 */
using UnityEngine;
using System;

public partial class Diagonal : MonoBehaviour
{

    /// <summary>
    /// Results are reported in mm and kN. Mfbm is scaled by 1,000 where it meets mm lever arms, and
    /// Hfbm and Vfbm are halved before being shared over n2, matching the "2 n2" in the printed
    /// formulas.
    /// </summary>
    void PlateBolt2(int n2, float g2, float p2, float db, float Fub, float Fyp, float Fup,
                        float te2, float we2, float Le, float t2, float w2, float Fu, float tp,
                        string strNormal2, float Hfbm, float Vfbm, float Mfbm)
    {
       
        // Single-letter locals are reused for different quantities further down: l is first the
        // hole ratio and later the interaction sum, t holds alpha twice, and f, e and z are
        // overwritten in the shear and block shear checks, so confirm which meaning is current
        // before using one.
        float x2,z,a, b, c, d, e, f, g, i, j, k, l, n, o, s, t, u, v, w, x, y, z1, A;
        string[] V;
        float[] val;
        int[] cd;
        string s2,s3;

        // This needs a GameObject named "Main Camera" carrying a Commons component in the loaded
        // scene; Unity's Find returns null otherwise and the GetComponent call then throws.
        Commons comm = GameObject.Find("Main Camera").GetComponent<Commons>();
       
        comm.FormStr0(ref n3, str3, "-");

        // Every FormStr0 call passes n3 by reference together with str3, so report lines follow
        // the order in which the calls run.
        comm.FormStr0(ref n3, str3, "  # Bolt Prying Action for Beam End Plate in Tension#  ");

        //  /# Dimensions  #/
        a = (we2 - g2) / 2;
        // Each check follows one pattern: s2 is the plain formula, V names its inputs, val holds
        // their values in the same order, cd gives one integer per value, and StrFormu combines
        // these with the value count into s3, which is printed between the symbolic formula and
        // the result.
        s2 = " (we2 - g2) / 2 =";
        V = new string[]{"g2",  "we2"};
        val = new float[] { g2, we2};
        cd = new int[]{0,1 };
        s3 = comm.StrFormu(s2, V, val, cd, 2);

        comm.FormStr0(ref n3, str3, " L@eh@ =", " (w@e2@ - g@2@) / 2 = ", s3, comm.Format0(a, 0), " mm");
        
        // Vertical edge distance is the plate length left after the bolt rows, split between both
        // ends; for example, Le 300, n2 4 and p2 75 give (300 - 225) / 2 = 37.5 mm.
        b = (Le - (n2 - 1) * p2) / 2;
        s2 = " [Le - (n2 - 1) x p2] / 2 =";
        V = new string[]{"p2", "Le", "n2"};
        val = new float[] { p2, Le, n2};
        cd = new int[] {0, 1, 0 };
        s3 = comm.StrFormu(s2, V, val, cd, 3);
        comm.FormStr0(ref n3, str3, " L@ev@ =", "  [L@e@ - (n@2@ - 1) x p@2@] / 2 = ", s3, comm.Format0(b, 0), " mm");
        
        // z is the distance from the plate face to the bolt line; g2 100 and tp 10 give 45 mm, and
        // with db 20 the next step gives z1 = 35 mm.
        z = (g2 - tp) / 2;
        s2 = " (g2 - tp) / 2 =";
        V = new string[] { "g2",  "tp" };
        val = new float[] {g2,tp };
        cd = new int[] {0, 1 };
        s3 = comm.StrFormu(s2, V, val, cd, 2);
        comm.FormStr0(ref n3, str3, " z =", " (g@2@ - t@p@) / 2 = ", s3, comm.Format0(z, 0), " mm");
        
        c = z - db / 2;
        s2 = " z - db / 2 =";
        V = new string[]{"z",  "db" };
        val = new float[]{z,db };
        cd = new int[]{ 0,0 };
        s3 = comm.StrFormu(s2, V, val, cd,2 );
        comm.FormStr0(ref n3, str3, " z@1@ = ", " z - d@b@ / 2 = ", s3, comm.Format0(c, 0), " mm");

        // The edge distance used for prying is capped at 1.25 z; with Leh 60 and z 45 the cap of
        // 56.25 is used. Only this capped value feeds a1, while the block shear net area further
        // down still uses the raw Leh in a.
        x2 = a;
        if (x2 > 1.25f * z)
        {
            x2 = 1.25f * z;
        }
        s2 = "  Min. [ Leh,  1.25 x z] =";
        V = new string[]{ "Leh", "z"  };
        val = new float[]{ a, z};
        cd = new int[]{1,1 };
        s3 = comm.StrFormu(s2, V, val, cd, 2);

        comm.FormStr0(ref n3, str3, " a = ", " Min. [ L@eh@,  1.25 z] = ", s3, comm.Format0(x2, 1), " mm");

        d = x2 + db / 2;
        s2 = "  a + db / 2 =";
        V = new string[]{"a",  "db" };
        val = new float[]{x2,db };
        cd = new int[]{ 1,0};
        s3 = comm.StrFormu(s2, V, val, cd, 2);
        comm.FormStr0(ref n3, str3, " a@1@ = ", " a + d@b@ / 2 = ", s3, comm.Format0(d, 0), " mm");

        // dh is two mm over the bolt diameter and feeds both the ratio Fa and the net tension area
        // of the block shear check.
        i = db + 2;
        comm.FormStr0(ref n3, str3, " d@h@ = ", " d@b@ +2 = ", comm.Format0(i, 0), " mm");

        // ym is the distance from the group centre to the outermost row; n2 4 and p2 75 give 112.5
        // mm.
        j = (n2 - 1) * p2 / 2;
        s2 = "  (n2 - 1) x p2 / 2 =";
        V = new string[]{"n2",  "p2"};
        val = new float[] {n2,p2 };
        cd = new int[] {0,1 };
        s3 = comm.StrFormu(s2, V, val, cd,2 );
        comm.FormStr0(ref n3, str3, " y@m@ = ", " (n@2@ - 1) . p@2@ / 2 = ", s3, comm.Format0(j, 1), " mm");

        float cw = 0;
        // cw comes back from BoltGroup through the out parameter and is printed as the sum of yi
        // squared; if it is zero, the moment term below becomes infinite.
        BoltGroup(n2, p2, out cw);
        // Tension per bolt is Hfbm shared by 2 n2 bolts plus the moment share at ym; Hfbm 200 and
        // n2 4 give 25 kN before the moment term is added.
        k = Hfbm / n2 / 2 + Mfbm * 1000 * j / cw;
        s2 = " Hfbm / (2 x n2) + Mfbm x 1000 x ym / yi2 =";
        V = new string[]{ "Hfbm", "n2",  "yi2", "Mfbm", "ym"};
        val = new float[]{Hfbm, n2,cw, Mfbm, j};
        cd = new int[]{ 1,0,1,1 ,1};
        s3 = comm.StrFormu(s2, V, val, cd, 5);
        comm.FormStr0(ref n3, str3, " Applied factored tensile load per bolt:  P@fb@ = ", " H@fbm@ / (2 n@2@) + M@fbm@ . y@m@/Sum[y@i@^2^] = ", s3, comm.Format0(k, 1), " kN");




        // With dh 22 and p2 75, Fa = 1 - 22/75 = 0.71. It is used by both prying checks until l is
        // overwritten by the interaction sum.
        l = 1 - i / p2;
        s2 = " 1 - dh / p2 =";
        V = new string[]{"dh", "p2" };
        val = new float[] { i, p2 };
        cd = new int[] { 0, 1 };
        s3 = comm.StrFormu(s2, V, val, cd,2 );
        comm.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / p@2@ = ", s3, comm.Format0(l, 2));

        
        // Pfb in kN is multiplied by 1,000 to get N, so with Fyp in MPa and lengths in mm the
        // square root gives the required thickness in mm.
        n = Pow0(4 * k * 1000 * c / (0.9f * Fyp * p2 * (1 + l)), 0.5f);
        s2 = " {4 x Pfb x 1,000 x z1 / [0.9 x Fyp x p2 x (1 + Fa)] }^0.5^  =";
        V = new string[]{"Pfb", "z1","Fyp", "p2", "Fa"};
        val = new float[]{ k, c, Fyp, p2, l};
        cd = new int[]{ 1,1,0,1,2};
        s3 = comm.StrFormu(s2, V, val, cd, 5);
        comm.FormStr0(ref n3, str3, " Required thickness of end plate:   [t@e@] = ", " { 4 P@fb@. z@1@ / [!f!. F@yp@. p@2@ .(1 + !j!)] }^0.5^ = ", s3, comm.Format0(n, 0), " mm, *Cl. 13.5* ");


        
        // The OK or No text reports the ratio, but Res0 below records the ratio in either case.
        if (n / te2 <= 1)
        {
            comm.FormStr0(ref n3, str3, " [t@e@] / t@e2@ =  &le; 1,    <b>OK</b> ");
        }
        else
        {
            comm.FormStr0(ref n3, str3, " [t@e@] / t@e2@ =  &gt; 1,     <b>No</b> ");
        }

        if (n / te2 > Res0)
        {
            Res0 = n / te2;
        }

        comm.FormStr0(ref n3, str3, "-");
       
        comm.FormStr0(ref n3, str3, " # Bolt Prying Action for Connection Capacity #  ");

        // k depends only on geometry and Fyp, and is reused in the capacity alpha, in Fr and in
        // the bolt strength alpha.
        o = 4 * c * 1000 / (0.9f * p2 * Fyp);
        s2 = " 4 x z1 x 1,000 / (0.9 x p2 x Fyp) =";
        V = new string[]{ "z1", "p2", "Fyp" };
        val = new float[] {c, p2, Fyp};
        cd = new int[]{1,0,0 };
        s3 = comm.StrFormu(s2, V, val, cd,3 );
        comm.FormStr0(ref n3, str3, " k = ", " 4 z@1@.(1,000) / (!f!. p@2@ .F@yp@) = ", s3, comm.Format0(o, 2));
        comm.FormStr0(ref n3, str3, "-");

        // The factor 0.6 equals the 0.75 x 0.8 shown in the label. For example, Fub 825 and db 20
        // give 0.6 x 825 x 314.16 / 1,000 = 155.5 kN.
        s = 0.6f * Fub * Mathf.PI * Pow0(db, 2) / 4000;
        s2 = "  0.75 x 0.8 x Fub x 3.14 x db^2^ / 4,000 =";
        V = new string[]{ "Fub", "db"  };
        val = new float[]{Fub, db };
        cd = new int[]{ 0,0 };
        s3 = comm.StrFormu(s2, V, val, cd, 2);
        comm.FormStr0(ref n3, str3, " Factored bolt tensile resistance:  T@rb@ = ", " 0.75!f!@b@. F@ub@. !p! .d@b@^2^ / 4 = ", s3, comm.Format0(s, 1), " kN, *Cl. 13.12.1.3* ");

        // This first alpha uses the bolt resistance Trb. It is clamped to the range 0 to 1 below,
        // so a negative raw value, when k Trb is less than te2 squared, leaves Fr = te2 squared /
        // k.
        t = (o * s / Pow0(te2, 2) - 1) * d / (d + c) / l;

        s2 = " (k x Trb / te2^2^ - 1) x a1 / [(a1 + z1) x Fa] =";
        V = new string[]{"k", "Trb", "te2", "a1", "z1", "Fa"};
        val = new float[]{o, s, te2, d, c, l};
        cd = new int[]{ 2,1,0,1,1,2};
        s3 = comm.StrFormu(s2, V, val, cd, 6);
        comm.FormStr0(ref n3, str3, " !a! = ", " (k.T@rb@ / t@e2@^2^ - 1).a@1@ / [(a@1@ + z@1@).!j!] = ", s3, comm.Format0(t, 2));

        if (t < 0)
        {
            t = 0;
        }
        if (t > 1)
        {
            t = 1;
        }

        comm.FormStr0(ref n3, str3, " !a!  = ", comm.Format0(t, 2), " (0 &le; !a! &le;1) ");
      
        // Fr is the connection capacity per bolt, and the ratio Pfb / Fr below is the capacity
        // check that updates Res0.
        u =  te2 * te2 / o * (1 + l * t);
        s2 = " (te2^2^ / k) x (1 + Fa x alf) =";
        V = new string[]{"k", "Fa", "alf", "te2" };
        val = new float[] {o,l, t, te2 };
        cd = new int[] {2,2,2,1 };
        s3 = comm.StrFormu(s2, V, val, cd, 4);
        comm.FormStr0(ref n3, str3, " F@r@ = ", " (t@e2@^2^ / k).(1 + !j!.!a!) = ", s3, comm.Format0(u, 1), " kN");

        if (k / u <= 1)
        {
            comm.FormStr0(ref n3, str3, " P@fb@ / F@r@ = " + comm.Format0(k / u, 1) + " &le; 1,   Connection Capacity  <b>OK</b> ");
        }
        else
        {
            comm.FormStr0(ref n3, str3, " P@fb@ / F@r@ = " + comm.Format0(k / u, 1) + " &gt; 1,    Connection Capacity  <b>No</b> ");
        }
        if (k / u > Res0)
        {
            Res0 = k / u;
        }

        comm.FormStr0(ref n3, str3, "-");

        comm.FormStr0(ref n3, str3, "  # Bolt Prying Action for Bolt Strength # ");
        // The second alpha uses the applied Pfb instead of Trb and has no a1 / (a1 + z1) factor.
        // It is only clamped below at zero, so it can exceed 1.
        t = (o * k / Pow0(te2, 2) - 1) / l;

        s2 = " (k x Pfb / te2^2^ - 1) / Fa =";
        V = new string[]{"k", "Pfb", "te2", "Fa"};
        val = new float[] {o, k, te2, l};
        cd = new int[]{ 2,1,1,2};
        s3 = comm.StrFormu(s2, V, val, cd, 4);
        comm.FormStr0(ref n3, str3, " !a! = ", " (k.P@fb@ / t@e2@^2^ - 1) / !j! = ", s3, comm.Format0(t, 2));

        if (t < 0)
        {
            t = 0;
        }
        
        comm.FormStr0(ref n3, str3, " !a!  = ", comm.Format0(t, 2), " (!a! &ge; 0) ");

        // With alpha 0 the prying term vanishes and Tfb equals Pfb; otherwise Tfb grows with z1 /
        // a1, and this value feeds the interaction check as the bolt tension.
        v = k * (1 + c * l * t / d / (1 + l * t));

        s2 = " Pfb x {1 + z1 x Fa x alf / [a1 x (1 + Fa x alf)] } =";
        V = new string[]{"Pfb", "a1", "z1", "Fa", "alf"};
        val = new float[] {k, d, c, l, t};
        cd = new int[]{ 1,1,1,2,2};
        s3 = comm.StrFormu(s2, V, val, cd, 5);
        comm.FormStr0(ref n3, str3, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + z@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", s3, comm.Format0(v, 1), " kN" );

        comm.FormStr0(ref n3, str3, "- ");

        // The shear per bolt is found like the tension share, with Vfbm split over 2 n2 bolts.
        w = Vfbm / n2 / 2;
        s2 = " Vfbm / (2 x n2) =";
        V = new string[]{"Vfbm", "n2" };
        val = new float[] { Vfbm, n2};
        cd = new int[] { 1,0 };
        s3 = comm.StrFormu(s2, V, val, cd,2 );

        comm.FormStr0(ref n3, str3, " Applied factored shear load per bolt:  P@fb@ = ", " V@fbm@ / (2 n@2@) = ", s3, comm.Format0(w, 1), " kN");
        comm.FormStr0(ref n3, str3, "- ");

        comm.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
        // 0.336 is the product 0.6 x 0.8 x 1 x 0.7 printed in the label.
        x = 0.336f * Fub * Mathf.PI * Pow0(db, 2) / 4000;
        s2 = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x db^2^ / 4 x 0.001 =";
        V = new string[]{ "Fub", "db"};
        val = new float[] {Fub, db };
        cd = new int[]{ 0,0 };
        s3 = comm.StrFormu(s2, V, val, cd,2 );

        comm.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ = ", " 0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@b@^2^ / 4 = ", s3, comm.Format0(x, 1), " kN, *Cl. 13.12.1.2* ");

        comm.FormStr0(ref n3, str3, "-");

        comm.FormStr0(ref n3, str3, "  * Plate Bearing Resistance * ");
        // 2.4 is 3 x 0.8. This bearing check uses the end plate thickness te2 and Fup, while the
        // next check uses the member flange t2 and Fu.
        y = 2.4f * te2 * db * Fup / 1000;
        s2 = " 3 x 0.8 x te2 x db x Fup /1,000 = ";
        V = new string[] { "te2", "db", "Fup"};
        val = new float[]{te2, db, Fup};
        cd = new int[]{ 1,1,0 };
        s3 = comm.StrFormu(s2, V, val, cd,3 );

        comm.FormStr0(ref n3, str3, " V@rb2@ = ", " 3!f!@br@. t@e2@. d@b@. F@up@  = ", s3, comm.Format0(y, 1), " kN, *Cl. 13.12.1.2* ");


        comm.FormStr0(ref n3, str3, "-");

        comm.FormStr0(ref n3, str3, "  * Member Flange Bearing Resistance * ");

        z1 = 2.4f * t2 * db * Fu / 1000;
        s2 = " 3 x 0.8 x t2 x db x Fu /1,000 = ";
        V = new string[]{ "t2", "db", "Fu" };
        val = new float[]{t2, db, Fu };
        cd = new int[]{ 1,1,0 };
        s3 = comm.StrFormu(s2, V, val, cd,3 );

        comm.FormStr0(ref n3, str3, " V@rb3@ = ", " 3 !f!@br@. t@2@. d@b@. F@u@  = ", s3, comm.Format0(z1, 1), " kN, *Cl.13.12.1.2* ");

        comm.FormStr0(ref n3, str3, "-");

        comm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Plate Edge * ");
        // 0.9 is 2 x 0.6 x 0.75. Dividing by 2,000 averages Fyp and Fup and converts N to kN.
        A = 0.9f * b * te2 * (Fyp + Fup) / 2000;
        s2 = " 2 x 0.6 x 0.75 x Lev x te2 x (Fyp + Fup) / 2,000 = ";
        V = new string[]{ "te2", "Fyp", "Fup", "Lev"};
        val = new float[]{te2, Fyp, Fup,b};
        cd = new int[]{ 1,0,0,1 };
        s3 = comm.StrFormu(s2, V, val, cd,4 );

        comm.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6). !f!@u@ . L@ev@ .t@e2@. (F@yp@ + F@up@) / 2 = ", s3, comm.Format0(A, 1), " kN, *Cl. 13.11* ");

        // f becomes the smallest of the four shear resistances and serves as Vrb in the
        // interaction below; it is overwritten later by Agv.
        f = x;
        if (y < f)
        {
            f = y;
        }
        if (z1 < f)
        {
            f = z1;
        }
        if (A < f)
        {
            f = A;
        }
        s2 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4] =";
        V = new string[]{"Vrb1", "Vrb2", "Vrb3", "Vrb4" };
        val = new float[]{ x, y, z1, A};
        cd = new int[]{ 1,1,1,1 };
        s3 = comm.StrFormu(s2, V, val, cd, 4);
        comm.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@] = ", s3, comm.Format0(f, 1), " kN");
        comm.FormStr0(ref n3, str3, "-");

        // This overwrites l, so Fa is no longer available after this point. The sum combines the
        // shear and tension ratios, and a value up to 1 passes.
        l = Pow0(w / f, 2) + Pow0(v / s, 2);

        s2 = " (Vfb / Vrb)^2^ + (Tfb / Trb)^2^ =";
        V = new string[]{ "Vfb",  "Vrb", "Tfb", "Trb"};
        val = new float[]{w,f, v, s };
        cd = new int[]{ 1,1,1,1 };
        s3 = comm.StrFormu(s2, V, val, cd, 4);

        comm.FormStr0(ref n3, str3, " -", "  (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^ = ", s3, comm.Format0(l, 2));

        if (l <= 1)
        {
            comm.FormStr0(ref n3, str3, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  =  &le; 1,  <b>OK</b> ");
        }
        else
        {
            comm.FormStr0(ref n3, str3, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  =  &gt; 1,  <b>No</b> ");
        }

        if (l > Res0)
        {
            Res0 = l;
        }

        comm.FormStr0(ref n3, str3, "-");

        comm.FormStr0(ref n3, str3, "  # End Plate Line Shear #  ");
        // Line shear uses the full plate length Le and is compared with the whole Vfbm; e is
        // reused later for the block shear resistance.
        e = 0.9f * te2 * Le * (Fyp + Fup) / 2000;

        s2 = " 2 x 0.6 x 0.75 x te2 x Le x (Fyp + Fup) / 2,000 =";
        V = new string[]{ "te2", "Le","Fyp", "Fup"};
        val = new float[]{te2, Le, Fyp, Fup };
        cd = new int[4];
        s3 = comm.StrFormu(s2, V, val, cd, 4);

        comm.FormStr0(ref n3, str3, " V@r@ = ", " 2(0.6).!f!@u@ .t@e2@ . L@e@ . (F@yp@ + F@up@)/2 = ", s3, comm.Format0(e, 1), " kN, *Cl. 13.11* ");
        if (Vfbm / e <= 1)
        {
            comm.FormStr0(ref n3, str3, " V@fbm@ / V@r@  = " + comm.Format0(Vfbm / e, 2) + " &le; 1,  <b> OK</b> ");
        }
        else
        {
            comm.FormStr0(ref n3, str3, " V@fbm@ / V@r@  = " + comm.Format0(Vfbm / e, 2) + " &gt; 1,  <b>No</b> ");
        }
        if (Vfbm / e > Res0)
        {
            Res0 = Vfbm / e;
        }

        comm.FormStr0(ref n3, str3, "-");

        comm.FormStr0(ref n3, str3, "  #End Plate Block Shear Rupture Unity Check:#  *Cl. 13.11* ");

        // The gross shear area runs from the plate edge across every pitch: Lev te2 plus (n2 - 1)
        // p2 te2.
        f = b * te2 + (n2 - 1) * p2 * te2;
        s2 = "  Lev x te2 + (n2 - 1) x p2 x te2 = ";
        V = new string[] { "Lev", "te2", "n2", "p2"};
        val = new float[] {b, te2, n2, p2 };
        cd = new int[] { 1,0,0,0 };
        s3 = comm.StrFormu(s2, V, val, cd, 4);

        comm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@e2@ + (n@2@ - 1) . p@2@ . t@e2@ = ", s3, comm.Format0(f, 1), " mm^2^");

        // The net tension area takes the uncapped Leh in a and removes half a hole.
        g = a * te2 - i * te2 / 2;
        s2 = " Leh x te2 - dh x te2 / 2 =";
        V = new string[] { "Leh", "dh", "te2" };
        val = new float[] {a, i, te2 };
        cd = new int[] { 1,1,1 };
        s3 = comm.StrFormu(s2, V, val, cd, 3);

        comm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@e2@ - d@h@ . t@e2@ / 2 = ", s3, comm.Format0(g, 1), " mm^2^");

        // The tension part uses Fup on the net area, the shear part uses 0.6 times the average of
        // Fyp and Fup on the gross area, and dividing by 1,000 gives kN.
        e = 0.75f * (1 * g * Fup + 0.6f * f * (Fyp + Fup) / 2) / 1000;
        s2 = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        V = new string[] { "Ant", "Fup","Agv", "Fyp"};
        val = new float[] { g, Fup, f, Fyp };
        cd = new int[] { 1,0,1,0 };
        s3 = comm.StrFormu(s2, V, val, cd,4 );
        comm.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@ .A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", s3, comm.Format0(e, 1), " kN");

        // z is reused here for the block shear ratio, which halves Vfbm, unlike the line shear
        // check above.
        z = Vfbm / 2 / e;

        s2 = " Vfbm / (2 x Vr) =";
        V = new string[]{ "Vfbm", "Vr"};
        val = new float[] { Vfbm, e};
        cd = new int[] { 1,1 };
        s3 = comm.StrFormu(s2, V, val, cd,2 );
        comm.FormStr0(ref n3, str3, " U@D1@ = ", " V@fbm@ / (2 V@r@) = ", s3, comm.Format0(z, 2));
        if (z > Res0)
        {
            Res0 = z;
        }
    }
    /// <summary>
    /// mid2 and endPL2 only choose the heading text. w0b is deducted from L2 at both ends and also
    /// appears in the throat term 0.707 w0b.
    /// </summary>
    public void WeldShear2(int mid2, int endPL2, float w0b, float Xu, float L2, float Hfbm, float Vfbm, float Mfbm, float tp ,float Fyp, float Fup)
    {
        float a, b, c, d, e, f, g, i, j;
        string[] V;
        float[] val;
        int[] cd;
        string s2,s3;

        Commons comm = GameObject.Find("Main Camera").GetComponent<Commons>();

        comm.FormStr0(ref n3, str3, "-");
           
        // mid2 > 0 with endPL2 > 0 selects beam, mid2 > 0 with endPL2 ≤ 0 selects end plate, and
        // mid2 ≤ 0 selects misc. plate.
        if (mid2 > 0)
        {
            if (endPL2 > 0)
            {
                comm.FormStr0(ref n3, str3, " * Fillet Weld Between Gusset Plate and Beam*");
            }
            else
            {
                comm.FormStr0(ref n3, str3, " * Fillet Weld Between Gusset Plate and End Plate for Beam*");
            }
        }
        else
        {
            comm.FormStr0(ref n3, str3, " * Fillet Weld Between Gusset Plate and Misc. Plate*");
        }

        // For example, L2 300 and w0b 8 give Lw = 284 mm. When L2 is at most 2 w0b, Lw is zero or
        // negative and the unit forces below become infinite or change sign.
        d = L2 - 2f * w0b;

        s2 = " L2 - 2 x w0b =";
        V = new string[]{ "L2",  "w0b"};
        val = new float[]{L2, w0b};
        cd= new int[2];
        s3 = comm.StrFormu(s2, V, val, cd, 2);

        comm.FormStr0(ref n3, str3, "  Effective weld length:  L@w@ = ", " L@2@  - 2 w@0b@ = ", s3, comm.Format0(d, 1), " mm");

        // Multiplying by 1,000 turns kN into N, and multiplying by 1,000,000 turns the moment into
        // N·mm. Hfbm 100 with Mfbm 0 gives 100,000 / 2 / 284 = 176.1 N/mm.
        b = (1000f * (Hfbm) / 2f / d) + (6 * Mfbm * 1000000 / (2 * d * d));

        s2 = "Hfbm / (2 x Lw) + 6 x Mfbm / ( 2 x Lw^2^) =";
        V = new string[]{"Hfbm", "Lw", "Mfbm" };
        val = new float[] {Hfbm, d, Mfbm};
        cd = new int[]{ 1, 1, 1 };
        s3 = comm.StrFormu(s2, V, val, cd, 3);

        comm.FormStr0(ref n3, str3, "  Weld unit force due to Tension:  F@a@ =  ", " H@fbm@ / (2 L@w@) + 6 M@fbm@ / (2 L@w@^2^) = ", s3, comm.Format0(b, 1), " N/mm");

        // For example, Vfbm 50 with Lw 284 gives 50,000 / 568 = 88.0 N/mm.
        c = Vfbm * 1000f / (2f * d);

        s2 = " Vfbm / (2 x Lw) =";
        V = new string[] { "Vfbm", "Lw" };
        val = new float[] { Vfbm, d };
        cd = new int[] {1,0,0 };
        s3 = comm.StrFormu(s2, V, val, cd,2 );
        comm.FormStr0(ref n3, str3, " Weld unit force due to shear:  F@v@ = ", " V@fbm@ / (2 L@w@) = ", s3, comm.Format0(c, 1), " N/mm");

        // With the numbers above, the resultant is the square root of 176.1 squared plus 88.0
        // squared, which is 196.9 N/mm.
        g = Pow0((b * b + c * c), 0.5f);
        s2 = " [Fa1^2^ + Fv^2^]^0.5^ =";
        V = new string[]{ "Fa1", "Fv" };
        val = new float[] { b,c };
        cd = new int[] { 1, 1 };
        s3 = comm.StrFormu(s2, V, val, cd, 2);

        comm.FormStr0(ref n3, str3, " Resultant weld unit force:  V@f@ = ", " [F@a@^2^ + F@v@^2^]^0.5^ = ", s3, comm.Format0(g, 1), " N/mm");

        // The angle is measured from the weld axis, in degrees. When Fv is zero and Fa is
        // positive, the ratio is infinite and Mathf.Atan returns its limiting value.
        a = Mathf.Atan(b / c) * 180 / 3.14f;
        s2 = " tan^-1^[Fa1 / Fv] =";
        V = new string[] { "Fa1", "Fv"};
        val = new float[] { b,c };
        cd = new int[] { 1,1 };
        s3 = comm.StrFormu(s2, V, val, cd, 2);
        comm.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[F@a@ / F@v@] = ", s3, comm.Format0(a, 0), " ^o^");

        // 0.4489 is the product 0.67 x 0.67 shown in the label.
        e = 0.4489f * w0b * Fup;
        s2 = " 0.67 x 0.67 x w0b x Fup =";
        V = new string[]{ "w0b", "Fup"};
        val = new float[]{ w0b, Fup};
        cd = new int[2];
        s3 = comm.StrFormu(s2, V, val, cd, 2);
        comm.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. w@0b@. F@up@ = ", s3, comm.Format0(e, 1), " N/mm, *Cl. 13.13.2.2* ");

        // 0.31737232 is 0.67 x 0.67 x 0.707. The angle is turned back into radians for Mathf.Sin,
        // and the sine term raises the resistance by up to half as the load turns across the weld.
        f = 0.31737232f * w0b * Xu * (1 + 0.5f * Pow0(Mathf.Sin(a * Mathf.PI / 180), 1.5f));
        s2 = " 0.67 x 0.67 x (0.707 x w0b) x Xu x [1 + 0.5 x sin^1.5^(z1)] =";
        V = new string[]{ "w0b", "Xu", "z1"};
        val = new float[]{ w0b, Xu,a };
        cd = new int[]{ 0,0,1 };
        s3 = comm.StrFormu(s2, V, val, cd, 3);
        comm.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 w@0b@).X@u@.(1 + 0.5 sin^1.5^!q!) = ", s3, comm.Format0(f, 1), " N/mm, *Cl. 13.13.2.2* ");

        

        // 0.45 is 0.75 x 0.6, and dividing by 4 gives the (2 x 2) in the label, so one factor
        // averages Fyp and Fup.
        j = 0.45f * tp * (Fyp + Fup) / 4;
        s2 = " 0.75 x 0.6 x tp x (Fyp + Fup) / (2 x 2) =";
        V = new string[]{"tp", "Fup","Fyp" };
        val = new float[]{ tp,Fup, Fyp};
        cd = new int[3];
        s3 = comm.StrFormu(s2, V, val, cd, 3);
        comm.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@p@. (F@yp@ + F@up@)/ (2 x 2) = ", s3, comm.Format0(j, 1), " N/mm, *Cl. 13.11* " );

        // i becomes the smallest of the three weld resistances.
        i = e;
        if (f < i)
        {
            i = f;
        }
        if (j < i)
        {
            i = j;
        }
        s2 = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
        V = new string[]{"Vr1", "Vr2", "Vr3"};
        val = new float[]{ e,f,j};
        cd = new int[]{1, 1, 1 };
        s3 = comm.StrFormu(s2, V, val, cd, 3);
        comm.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", s3, comm.Format0(i, 2), " N/mm");
        

        // a is reused here: it no longer holds the angle but the weld unity ratio that updates
        // Res0.
        a = g / i;
        s2 = " Vf / Vr =";
        V = new string[]{ "Vf", "Vr"};
        val = new float[]{ g, i};
        cd = new int[] { 1,1 };
        s3 = comm.StrFormu(s2, V, val, cd,2 );
        comm.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", s3, comm.Format0(a, 2));

        if (a > Res0)
        {
            Res0 = a;
        }

    }
}
