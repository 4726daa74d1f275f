/*
 * Checks the axial capacity of a truss joint built from rectangular hollow sections, where web
 * members 1 and 3 meet member 2 on a chord. It also writes a step-by-step report of each formula
 * and its substituted values. It first derives the chord stress factor f(n) and two effective
 * widths for member 2. Each side (1 and 3) is then run as either a gap joint or an overlap joint,
 * chosen by strType1 and strType3. From these it gets capacities Nr1, Nr2 and Nr3. The largest
 * demand-to-capacity ratio is kept in Res1.
 */
using UnityEngine;

public partial class HSSKT : MonoBehaviour
{
    /// <summary>
    /// Forces arrive in kN and the moment Mfc in kN·m; the *1000 and *10^6 factors scale them to N
    /// and N·mm against mm and MPa inputs. Angles are in degrees. Ov1 and Ov3 are fractions, so 0.5
    /// means 50%. The method returns nothing: all output goes through OB.FormStr0 with n3 and str3,
    /// plus the field Res1.
    /// </summary>
    private void BracingChord(float Nfc, float Mfc, float Nfb1, float Nfb2, float Nfb3, string strType1, string strType3, float Beta1, float Beta2, float Beta3, float Gama, float g1, float Ov1, float g3, float Ov3, float d0, float b0, float tc, float Ac, float Sc, float Fyc, float d1, float b1, float tb1, float Ab1, float Fyb1, float Ang1, float d2, float b2, float tb2, float Ab2, float Fyb2, float Ang2, float d3, float b3, float tb3, float Ab3, float Fyb3, float Ang3)
    {
        // A Commons component on the object named "Main Camera" must exist. GameObject.Find
        // returns null when no such object exists, and GetComponent then throws.
        Commons OB = GameObject.Find("Main Camera").GetComponent<Commons>();
        string[] Term;
        float[] Num;
        int[] Mdf;
        string Str1; string Str2;
        // Every capacity starts at 0, and only the branches taken overwrite them. The final
        // minimum must therefore read only the values that its own branch pair has set.
        float RN1 = 0, RN2 = 0, RN3 = 0, fnknp = 0, NrO1 = 0, NrO2 = 0, NrO3 = 0, NrO4 = 0, NrO = 0, NrIP = 0, NrGAP = 0;
        float Nr21g = 0, Nr23g = 0;
        // fn stays at 1 unless the chord is in compression. f0 is never changed here, so every
        // overlap formula is multiplied by exactly 1.
        float n = 0, bep = 0, bev = 0, bev0 = 0, fn = 1, f0 = 1, alfa = 0, Av = 0, Vp = 0, Nr22 = 0;
        OB.FormStr0(ref n3, str3, "-");
        OB.FormStr0(ref n3, str3, "# Capacity of Truss Connection #");
        OB.FormStr0(ref n3, str3, "-");
        OB.FormStr0(ref n3, str3, " * f(n) for  Chord Plastification * ");
        // Only a strictly negative Nfc counts as compression. Zero or positive chord force takes
        // the tension branch with f(n) = 1.
        if (Nfc < 0)
        {
            OB.FormStr0(ref n3, str3, " Chord in Compression ");
            // Example: Nfc = -500, Ac = 5000, Fyc = 350 gives -0.286. Mfc = 10, Sc = 200000 gives
            // 0.143. So n = -0.429.
            n = Nfc * 1000 / (Ac * Fyc) - Mfc * 1000000 / (Sc * Fyc);
            Str1 = " (Nfc) x 1000 / (Ac x Fyc) - Mfc x 10^6^ / (Sc x Fyc) =";
            Term = new string[] { "Nfc", "Mfc", "Fyc", "Ac", "Sc" };
            Num = new float[] { Nfc, Mfc, Fyc, Ac, Sc };
            Mdf = new int[] { 1, 1, 0, 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 5);
            OB.FormStr0(ref n3, str3, " n = ", " N@fc@ / (A@c@ . F@yc@) - M@fc@ / (S@c@. F@yc@) = ", Str2, OB.Format0(n, 2));
            float Beta0;
            // Beta0 ends as the smallest of the three width ratios. For example, 0.5, 0.6 and 0.7
            // give 0.5.
            Beta0 = Beta1;
            if (Beta2 < Beta0) Beta0 = Beta2;
            if (Beta3 < Beta0) Beta0 = Beta3;
            Str1 = " Max.[Beta1, Beta2, Beta3] =";
            Term = new string[] { "Beta1", "Beta2", "Beta3" };
            Num = new float[] { Beta1, Beta2, Beta3 };
            Mdf = new int[] { 2, 2, 2 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 3);
            OB.FormStr0(ref n3, str3, " !b!@0@ = ", " Max.[!b!@1@, !b!@2@, !b!@3@] = ", Str2, OB.Format0(Beta0, 2));
            // With n = -0.429 and Beta0 = 0.5, fn = 1.3 - 0.343 = 0.957. At n = 0 it would be 1.3,
            // which the next check caps.
            fn = 1.3f + 0.4f * n / Beta0;
            Str1 = " 1.3 + 0.4 x (n) / Beta0 =";
            Term = new string[] { "n", "Beta0" };
            Num = new float[] { n, Beta0 };
            Mdf = new int[] { 2, 2 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
            OB.FormStr0(ref n3, str3, " f(n) = ", " 1.3 + 0.4 n / !b!@0@ = ", Str2, OB.Format0(fn, 2), " ,Table 3.3");
            // f(n) may reduce the chord-face capacity but never raise it above 1.
            if (fn > 1)
            {
                fn = 1; OB.FormStr0(ref n3, str3, " f(n) <= 1.0,  then, f(n)= 1.0 ");
            }
        }
        else
        {
            OB.FormStr0(ref n3, str3, " Chord in Tension, f(n)= 1.0 ");
            fn = 1;
        }
        OB.FormStr0(ref n3, str3, "-");
        // This width depends only on the chord and member 2, so it is computed once and shared by
        // both sides. Example: b0 = 200, tc = 10, Fyc = Fyb2 = 350, tb2 = 6, b2 = 100 gives 0.5 ×
        // 3500/2100 × 100 = 83.3 mm.
        bep = 10 / (b0 / tc) * (Fyc * tc) / (Fyb2 * tb2) * b2;
        Str1 = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb2 x tb2) x b2 =";
        Term = new string[] { "b0", "tc", "tb2", "Fyb2", "Fyc", "b2" };
        Num = new float[] { b0, tc, tb2, Fyb2, Fyc, b2 };
        Mdf = new int[] { 0, 1, 1, 0, 0, 0 };
        Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 6);
        OB.FormStr0(ref n3, str3, " b@e@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb2@ .t@b2@) .b@2@ = ", Str2, OB.Format0(bep, 1), " mm,Table 3.3");
        // Neither effective width may exceed the actual member width b2.
        if (bep > b2)
        {
            bep = b2; OB.FormStr0(ref n3, str3, " b@e@ <= b@2@,  then, b@e@ = b@2@ ");
        }
        // bev0 is the punching-shear width used in Nr24. With the numbers above it is 0.5 × 100 =
        // 50 mm.
        bev0 = 10 / (b0 / tc) * b2;
        Str1 = " 10 / (b0 / tc) x b2 =";
        Term = new string[] { "b0", "tc", "b2" };
        Num = new float[] { b0, tc, b2 };
        Mdf = new int[] { 0, 1, 0 };
        Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 3);
        OB.FormStr0(ref n3, str3, " b@ep@ = ", " 10 / (b@0@ / t@c@) .b@2@ = ", Str2, OB.Format0(bev0, 1), " mm,Table 3.3");
        if (bev0 > b2)
        {
            bev0 = b2; OB.FormStr0(ref n3, str3, " b@ep@ <= b@2@,  then, b@ep@ = b@2@ ");
        }

        // This is the gap joint on the member 1 side. Four limit states are computed for member 2,
        // and the smallest one governs.
        if (strType1 == "GAP")
        {
            OB.FormStr0(ref n3, str3, " * Chord Face Plastification * ");
            // The angle is converted to radians for Mathf.Sin. At 90° the divisor is 1, and
            // smaller angles raise the capacity. Dividing by 1000 gives kN.
            fnknp = 8.9f * Fyc * tc * tc * (b1 + b2 + d1 + d2) / (4 * b0) * Pow0(Gama, 0.5f) * fn / Mathf.Sin(Ang2 * Mathf.PI / 180) / 1000;
            Str1 = " 8.9 x Fyc x tc^2^ x (b1 + b2 + d1 + d2)/(4 x b0) x Gama^0.5^ x fn / [sin(Ang2) x 1000.0] =";
            Term = new string[] { "Fyc", "tc", "b1", "b2", "b0", "Gama", "fn", "Ang2", "d1", "d2" };
            Num = new float[] { Fyc, tc, b1, b2, b0, Gama, fn, Ang2, d1, d2 };
            Mdf = new int[] { 0, 1, 0, 0, 0, 2, 2, 1, 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 10);
            OB.FormStr0(ref n3, str3, "  for Member 2:  N@r21@ = ", " (8.9) F@yc@ .t@c@^2^ .(b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@) .!g!@c@^0.5^ .f@n@ / [sin(!j!@2@)] = ", Str2, OB.Format0(fnknp, 0), " kN, Table 3.3");

            OB.FormStr0(ref n3, str3, " * Chord Shear * ");
            // alfa falls as the gap g1 grows. Example: g1 = 30 and tc = 10 give 4·900/300 = 12, so
            // alfa = (1/13)^0.5 = 0.277. A zero gap gives alfa = 1.
            alfa = Pow0(1 / (1 + 4 * g1 * g1 / (3 * tc * tc)), 0.5f);
            Str1 = " {1 / [1 + 4 x g1^2^ / (3 x tc^2^)]}^0.5^ =";
            Term = new string[] { "g1", "tc" };
            Num = new float[] { g1, tc };
            Mdf = new int[] { 0, 1 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
            OB.FormStr0(ref n3, str3, "  !a! = ", " {1 / [1 + 4 g@1@^2^ / (3 t@c@^2^)]}^0.5^ = ", Str2, OB.Format0(alfa, 2), " , Table 3.3");
            // Av counts both chord side walls fully, plus the part alfa of the top face, all times
            // the wall thickness tc.
            Av = (2 * d0 + alfa * b0) * tc;
            Str1 = " (2 x d0 + Alfa x b0) x tc =";
            Term = new string[] { "d0", "Alfa", "tc", "b0" };
            Num = new float[] { d0, alfa, tc, b0 };
            Mdf = new int[] { 0, 2, 1, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 4);
            OB.FormStr0(ref n3, str3, "  A@v@ = ", " (2 d@0@ + !a! .b@0@) .t@c@ = ", Str2, OB.Format0(Av, 0), " mm^2^, Table 3.3");
            Vp = Fyc * Av / Pow0(3, 0.5f) / 1000;
            Str1 = " Fyc x Av / [3^0.5^ x 1000] =";
            Term = new string[] { "Fyc", "Av" };
            Num = new float[] { Fyc, Av };
            Mdf = new int[] { 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
            OB.FormStr0(ref n3, str3, "  V@p@ = ", " F@yc@ .A@v@ / 3^0.5^ = ", Str2, OB.Format0(Vp, 0), " kN, Table 3.3");
            // Nr22 is Vp divided by sin(Ang2), written out again in full.
            Nr22 = Fyc * Av / Pow0(3, 0.5f) / Mathf.Sin(Ang2 * Mathf.PI / 180) / 1000;
            Str1 = " Fyc x Av / [3^0.5^ x sin(Ang2) x 1000] =";
            Term = new string[] { "Fyc", "Av", "Ang2" };
            Num = new float[] { Fyc, Av, Ang2 };
            Mdf = new int[] { 0, 0, 1 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 3);
            OB.FormStr0(ref n3, str3, " for Member 2:   N@r22@ = ", " F@yc@ .A@v@ / [(3^0.5^) . sin(!j!@2@)] = ", Str2, OB.Format0(Nr22, 0), " kN, Table 3.3");
            // This chord capacity is only printed as a formula for reference. It is not evaluated
            // or compared here.
            OB.FormStr0(ref n3, str3, " Axial Capacity of Chord Member (for your reference):  N@rc@ = (A@c@ - A@v@) .F@yc@ + A@v@ . F@yc@ [1 - (V@f@ / V@p@)^2^]^0.5 ");

            OB.FormStr0(ref n3, str3, " * Effective Width * ");
            // Example: Fyb2 = 350, tb2 = 6, d2 = 100, b2 = 100, be = 83.3 gives 350 × 6 × (200 -
            // 24 + 100 + 83.3)/1000 = 754.6 kN.
            NrIP = Fyb2 * tb2 * (2 * d2 - 4 * tb2 + b2 + bep) / 1000;
            Str1 = " Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + be] / 1000 =";
            Term = new string[] { "Fyb2", "tb2", "d2", "be", "b2" };
            Num = new float[] { Fyb2, tb2, d2, bep, b2 };
            Mdf = new int[] { 0, 1, 0, 1, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 5);
            OB.FormStr0(ref n3, str3, " for Member 2:   N@r23@ = ", " F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@e@] = ", Str2, OB.Format0(NrIP, 0), " kN, Table 3.3");
            // Punching shear is checked only when Beta2 is at most 1 - 1/Gama. For example, Gama =
            // 10 allows Beta2 up to 0.9.
            if (Beta2 <= 1 - 1 / Gama)
            {
                OB.FormStr0(ref n3, str3, " * Punching Shear * ( !b!@2@ <= 1 - 1/!g!@c@) ");
                NrGAP = Fyc / Pow0(3, 0.5f) * tc * (2 * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180) + b2 + bev0) / Mathf.Sin(Ang2 * Mathf.PI / 180) / 1000;
                Str1 = " Fyc / 3^0.5^ x tc x [2 x d2 / sin(Ang2) + b2 + bep] / [sin(Ang2) x 1000] =";
                Term = new string[] { "Fyc", "tc", "d2", "Ang2", "bep", "b2" };
                Num = new float[] { Fyc, tc, d2, Ang2, bev0, b2 };
                Mdf = new int[] { 0, 1, 0, 1, 0, 0 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 6);
                OB.FormStr0(ref n3, str3, " for Member 2: N@r24@ = ", " F@yc@ / 3^0.5^ . t@c@ .[2 d@2@ /sin(!j!@2@) + b@2@ + b@ep@] / sin(!j!@2@) = ", Str2, OB.Format0(NrGAP, 0), " kN, Table 3.3");
            }
            else
            {
                // When the punching check does not apply, NrGAP is zeroed and left out of the
                // minimum below. Including it would force the capacity to 0.
                NrGAP = 0;
            }

            // The same test is repeated so that the minimum takes four terms or three, matching
            // whether Nr24 was computed.
            if (Beta2 <= 1 - 1 / Gama)
            {
                Nr21g = fnknp;
                if (Nr21g > Nr22) Nr21g = Nr22;
                if (Nr21g > NrIP) Nr21g = NrIP;
                if (Nr21g > NrGAP) Nr21g = NrGAP;
                Str1 = " Min.[Nr21, Nr22, Nr23, Nr24] =";
                Term = new string[] { "Nr21", "Nr22", "Nr23", "Nr24" };
                Num = new float[] { fnknp, Nr22, NrIP, NrGAP };
                Mdf = new int[] { 0, 0, 0, 0 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 4);
                OB.FormStr0(ref n3, str3, " for Member 2:  N@r21g@ = ", " Min.[N@r21@, N@r22@, N@r23@,  N@r24@] = ", Str2, OB.Format0(Nr21g, 0), " kN");
            }
            else
            {
                Nr21g = fnknp;
                if (Nr21g > Nr22) Nr21g = Nr22;
                if (Nr21g > NrIP) Nr21g = NrIP;
                Str1 = " Min.[Nr21, Nr22, Nr23] =";
                Term = new string[] { "Nr21", "Nr22", "Nr23" };
                Num = new float[] { fnknp, Nr22, NrIP };
                Mdf = new int[] { 0, 0, 0 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 3);
                OB.FormStr0(ref n3, str3, " for Member 2:  N@r21g@ = ", " Min.[N@r21@, N@r22@, N@r23@] = ", Str2, OB.Format0(Nr21g, 0), " kN");
            }
            // Member 1's capacity is scaled from member 2's by the ratio of sines. Example: Ang2 =
            // 45° and Ang1 = 60° give Nr21g × 0.707/0.866 = 0.816 × Nr21g.
            NrO2 = Nr21g * Mathf.Sin(Ang2 * Mathf.PI / 180) / Mathf.Sin(Ang1 * Mathf.PI / 180);
            Str1 = " Nr21g x sin(Ang2) / sin(Ang1) =";
            Term = new string[] { "Nr21g", "Ang1", "Ang2" };
            Num = new float[] { Nr21g, Ang1, Ang2 };
            Mdf = new int[] { 0, 1, 1 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 3);
            OB.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ", " N@r21g@ . sin(!j!@2@) / sin(!j!@1@)  = ", Str2, OB.Format0(NrO2, 0), " kN");
        }
        else if (strType1 != "GAP")
        {
            OB.FormStr0(ref n3, str3, " for rectangular HSS: !f!@0@ = 1.0 ");
            OB.FormStr0(ref n3, str3, " * Basis:  Effective Width * ");
            // beov uses member 1's slenderness and yield force against member 2's. Like be, it is
            // capped at b2.
            bev = 10 / (b1 / tb1) * (Fyb1 * tb1) / (Fyb2 * tb2) * b2;
            Str1 = " 10 / (b1 / tb1) x (Fyb1 x tb1) / (Fyb2 x tb2) x b2 =";
            Term = new string[] { "Fyb1", "tb1", "tb2", "Fyb2", "b1", "b2" };
            Num = new float[] { Fyb1, tb1, tb2, Fyb2, b1, b2 };
            Mdf = new int[] { 0, 1, 1, 0, 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 6);
            OB.FormStr0(ref n3, str3, " b@eov@ = ", " 10 / (b@1@ / t@1@) .(F@yb1@ .t@b1@) / (F@yb2@ .t@b2@) .b@2@ = ", Str2, OB.Format0(bev, 1), " mm,Table 3.2");
            if (bev > b2)
            {
                bev = b2;
                OB.FormStr0(ref n3, str3, " b@eov@ <= b@2@,  then, b@eov@ = b@2@ ");
            }

            // The overlap ratio picks one of three formulas: up to 0.5, above 0.5 and below 0.8,
            // and 0.8 or more.
            if (Ov1 <= 0.5)
            {
                OB.FormStr0(ref n3, str3, " 25% < O@v1@ <= 50% ");
                // Below 50% overlap, the wall term is scaled down linearly. Ov1 = 0.4 keeps 0.8 of
                // (2 d2 - 4 tb2). At Ov1 = 0.5 this equals the middle formula.
                NrO1 = f0 * Fyb2 * tb2 * (Ov1 / 0.5f * (2 * d2 - 4 * tb2) + bep + bev) / 1000;
                Str1 = " f0 x Fyb2 x tb2 x [(Ov1 / 0.5f) x (2 x d2 - 4 x tb2) + be + beov] / 1000 =";
                Term = new string[] { "Fyb2", "tb2", "Ov1", "d2", "beov", "be", "f0" };
                Num = new float[] { Fyb2, tb2, Ov1, d2, bev, bep, f0 };
                Mdf = new int[] { 0, 1, 2, 1, 1, 1, 3 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 7);
                OB.FormStr0(ref n3, str3, "  for Member 2:  N@r21v@ = ", " !f!@0@ .F@yb2@. t@b2@ .[(O@v1@/0.5).(2 d@2@ - 4 t@b2@) + b@e@ + b@eov@] = ", Str2, OB.Format0(NrO1, 0), " kN, Table 3.2");
            }
            else if (Ov1 > 0.5 && Ov1 < 0.8F)
            {
                OB.FormStr0(ref n3, str3, " 50% < O@v1@ < 80% ");
                // Between 50% and 80% overlap, the full wall term is used with the effective
                // widths be and beov.
                NrO1 = f0 * Fyb2 * tb2 * (2 * d2 - 4 * tb2 + bep + bev) / 1000;
                Str1 = " f0 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + be + beov] / 1000 =";
                Term = new string[] { "Fyb2", "tb2", "d2", "beov", "be", "f0" };
                Num = new float[] { Fyb2, tb2, d2, bev, bep, f0 };
                Mdf = new int[] { 0, 1, 1, 1, 1, 3 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 6);
                OB.FormStr0(ref n3, str3, "  for Member 2:  N@r21v@ = ", " !f!@0@ .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@e@ + b@eov@] = ", Str2, OB.Format0(NrO1, 0), " kN, Table 3.2");
            }
            else
            {
                OB.FormStr0(ref n3, str3, " O@v1@ >= 80% ");
                // At 80% or more overlap, be is replaced by the full width b2, so the result can
                // only be equal or larger.
                NrO1 = f0 * Fyb2 * tb2 * (2 * d2 - 4 * tb2 + b2 + bev) / 1000;
                Str1 = " f0 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + beov] / 1000 =";
                Term = new string[] { "Fyb2", "tb2", "b2", "beov", "f0", "d2" };
                Num = new float[] { Fyb2, tb2, b2, bev, f0, d2 };
                Mdf = new int[] { 0, 1, 1, 1, 3, 0 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 6);
                OB.FormStr0(ref n3, str3, "  for Member 2:  N@r21v@ = ", " !f!@0@ .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@eov@] = ", Str2, OB.Format0(NrO1, 0), " kN, Table 3.2");

            }
            // Member 1's capacity is member 2's, scaled by the ratio of their yield forces Fy·A.
            // Equal members give Nr1 = Nr21v.
            NrO2 = NrO1 * (Fyb1 * Ab1) / (Fyb2 * Ab2);
            Str1 = " Nr21v x (Fyb1 x Ab1) / (Fyb2 x Ab2) =";
            Term = new string[] { "Nr21v", "Ab1", "Ab2", "Fyb1", "Fyb2" };
            Num = new float[] { NrO1, Ab1, Ab2, Fyb1, Fyb2 };
            Mdf = new int[] { 0, 0, 0, 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 5);
            OB.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ", " N@r21v@ . (F@yb1@ . A@b1@) / (F@yb2@ . A@b2@)  = ", Str2, OB.Format0(NrO2, 0), " kN");
        }

        // Side 3 repeats the side 1 steps using b3, d3 and g3. It overwrites fnknp, alfa, Av, Vp,
        // Nr22, NrIP and NrGAP. Side 1 results must already be held in Nr21g, NrO1 or NrO2, and
        // they are.
        if (strType3 == "GAP")
        {
            OB.FormStr0(ref n3, str3, " * Chord Face Plastification * ");
            // The angle term stays sin(Ang2), so this is still a capacity of member 2. Only the
            // widths of member 3 replace those of member 1.
            fnknp = 8.9f * Fyc * tc * tc * (b3 + b2 + d3 + d2) / (4 * b0) * Pow0(Gama, 0.5f) * fn / Mathf.Sin(Ang2 * Mathf.PI / 180) / 1000;
            Str1 = " 8.9 x Fyc x tc^2^ x (b3 + b2 + d3 + d2)/(4 x b0) x Gama^0.5^ x fn / [sin(Ang2) x 1000.0] =";
            Term = new string[] { "Fyc", "tc", "b3", "b2", "b0", "Gama", "fn", "Ang2", "d3", "d2" };
            Num = new float[] { Fyc, tc, b3, b2, b0, Gama, fn, Ang2, d3, d2 };
            Mdf = new int[] { 0, 1, 0, 0, 0, 2, 2, 1, 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 10);
            OB.FormStr0(ref n3, str3, "  for Member 2:  N@r21@ = ", " (8.9) F@yc@ .t@c@^2^ .(b@3@ + b@2@ + d@3@ + d@2@)/(4 b@0@) .!g!@c@^0.5^ .f@n@ / [sin(!j!@2@)] = ", Str2, OB.Format0(fnknp, 0), " kN, Table 3.3");

            OB.FormStr0(ref n3, str3, " * Chord Shear * ");
            // The same alfa rule applies to gap g3. Zero gap gives 1, and larger gaps give smaller
            // values.
            alfa = Pow0(1 / (1 + 4 * g3 * g3 / (3 * tc * tc)), 0.5f);
            Str1 = " {1 / [1 + 4 x g3^2^ / (3 x tc^2^)]}^0.5^ =";
            Term = new string[] { "g3", "tc" };
            Num = new float[] { g3, tc };
            Mdf = new int[] { 0, 1 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
            OB.FormStr0(ref n3, str3, "  !a! = ", " {1 / [1 + 4 g@3@^2^ / (3 t@c@^2^)]}^0.5^ = ", Str2, OB.Format0(alfa, 2), " , Table 3.3");
            Av = (2 * d0 + alfa * b0) * tc;
            Str1 = " (2 x d0 + Alfa x b0) x tc =";
            Term = new string[] { "d0", "Alfa", "tc", "b0" };
            Num = new float[] { d0, alfa, tc, b0 };
            Mdf = new int[] { 0, 2, 1, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 4);
            OB.FormStr0(ref n3, str3, "  A@v@ = ", " (2 d@0@ + !a! .b@0@) .t@c@ = ", Str2, OB.Format0(Av, 0), " mm^2^, Table 3.3");
            Vp = Fyc * Av / Pow0(3, 0.5f) / 1000;
            Str1 = " Fyc x Av / [3^0.5^ x 1000] =";
            Term = new string[] { "Fyc", "Av" };
            Num = new float[] { Fyc, Av };
            Mdf = new int[] { 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
            OB.FormStr0(ref n3, str3, "  V@p@ = ", " F@yc@ .A@v@ / 3^0.5^ = ", Str2, OB.Format0(Vp, 0), " kN, Table 3.3");
            Nr22 = Fyc * Av / Pow0(3, 0.5f) / Mathf.Sin(Ang2 * Mathf.PI / 180) / 1000;
            Str1 = " Fyc x Av / [3^0.5^ x sin(Ang2) x 1000] =";
            Term = new string[] { "Fyc", "Av", "Ang2" };
            Num = new float[] { Fyc, Av, Ang2 };
            Mdf = new int[] { 0, 0, 1 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 3);
            OB.FormStr0(ref n3, str3, " for Member 2:   N@r22@ = ", " F@yc@ .A@v@ / [(3^0.5^) . sin(!j!@2@)] = ", Str2, OB.Format0(Nr22, 0), " kN, Table 3.3");
            OB.FormStr0(ref n3, str3, " Axial Capacity of Chord Member (for your reference):  N@rc@ = (A@c@ - A@v@) .F@yc@ + A@v@ . F@yc@ [1 - (V@f@ / V@p@)^2^]^0.5 ");

            OB.FormStr0(ref n3, str3, " * Effective Width * ");
            NrIP = Fyb2 * tb2 * (2 * d2 - 4 * tb2 + b2 + bep) / 1000;
            Str1 = " Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + be] / 1000 =";
            Term = new string[] { "Fyb2", "tb2", "d2", "be", "b2" };
            Num = new float[] { Fyb2, tb2, d2, bep, b2 };
            Mdf = new int[] { 0, 1, 0, 1, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 5);
            OB.FormStr0(ref n3, str3, " for Member 2:   N@r23@ = ", " F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@e@] = ", Str2, OB.Format0(NrIP, 0), " kN, Table 3.3");

            // The punching-shear condition depends only on Beta2 and Gama, so it gives the same
            // answer as on side 1.
            if (Beta2 <= 1 - 1 / Gama)
            {
                OB.FormStr0(ref n3, str3, " * Punching Shear * ( !b!@2@ <= 1 - 1/!g!@c@) ");
                NrGAP = Fyc / Pow0(3, 0.5f) * tc * (2 * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180) + b2 + bev0) / Mathf.Sin(Ang2 * Mathf.PI / 180) / 1000;
                Str1 = " Fyc / 3^0.5^ x tc x [2 x d2 / sin(Ang2) + b2 + bep] / [sin(Ang2) x 1000] =";
                Term = new string[] { "Fyc", "tc", "d2", "Ang2", "bep", "b2" };
                Num = new float[] { Fyc, tc, d2, Ang2, bev0, b2 };
                Mdf = new int[] { 0, 1, 0, 1, 0, 0 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 6);
                OB.FormStr0(ref n3, str3, " for Member 2: N@r24@ = ", " F@yc@ / 3^0.5^ . t@c@ .[2 d@2@ /sin(!j!@2@) + b@2@ + b@ep@] / sin(!j!@2@) = ", Str2, OB.Format0(NrGAP, 0), " kN, Table 3.3");
            }
            else
            {
                NrGAP = 0;
            }


            // As on side 1, the minimum takes four or three terms depending on whether Nr24
            // applies.
            if (Beta2 <= 1 - 1 / Gama)
            {
                Nr23g = fnknp;
                if (Nr23g > Nr22) Nr23g = Nr22;
                if (Nr23g > NrIP) Nr23g = NrIP;
                if (Nr23g > NrGAP) Nr23g = NrGAP;
                Str1 = " Min.[Nr21, Nr22, Nr23, Nr24] =";
                Term = new string[] { "Nr21", "Nr22", "Nr23", "Nr24" };
                Num = new float[] { fnknp, Nr22, NrIP, NrGAP };
                Mdf = new int[] { 0, 0, 0, 0 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 4);
                OB.FormStr0(ref n3, str3, " for Member 2:  N@r23g@ = ", " Min.[N@r21@, N@r22@, N@r23@,  N@r24@] = ", Str2, OB.Format0(Nr23g, 0), " kN");
            }
            else
            {
                Nr23g = fnknp;
                if (Nr23g > Nr22) Nr23g = Nr22;
                if (Nr23g > NrIP) Nr23g = NrIP;
                Str1 = " Min.[Nr21, Nr22, Nr23] =";
                Term = new string[] { "Nr21", "Nr22", "Nr23" };
                Num = new float[] { fnknp, Nr22, NrIP };
                Mdf = new int[] { 0, 0, 0 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 3);
                OB.FormStr0(ref n3, str3, " for Member 2:  N@r23g@ = ", " Min.[N@r21@, N@r22@, N@r23@] = ", Str2, OB.Format0(Nr23g, 0), " kN");
            }
            // Member 3's capacity is scaled from member 2's by sin(Ang2)/sin(Ang3). Equal angles
            // give Nr3 = Nr23g.
            NrO3 = Nr23g * Mathf.Sin(Ang2 * Mathf.PI / 180) / Mathf.Sin(Ang3 * Mathf.PI / 180);
            Str1 = " Nr23g x sin(Ang2) / sin(Ang3) =";
            Term = new string[] { "Nr23g", "Ang3", "Ang2" };
            Num = new float[] { Nr23g, Ang3, Ang2 };
            Mdf = new int[] { 0, 1, 1 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 3);
            OB.FormStr0(ref n3, str3, " for Member 3:  N@r3@ = ", " N@r23g@ . sin(!j!@2@) / sin(!j!@3@)  = ", Str2, OB.Format0(NrO3, 0), " kN");

        }
        else if (strType3 != "GAP")
        {
            OB.FormStr0(ref n3, str3, " for rectangular HSS: !f!@0@ = 1.0 ");
            OB.FormStr0(ref n3, str3, " * Basis:  Effective Width * ");
            // Example: b3 = 100, tb3 = 6, Fyb3 = Fyb2 = 350, tb2 = 6, b2 = 100 gives 10/16.7 × 1 ×
            // 100 = 60 mm, which is below the b2 cap.
            bev = 10 / (b3 / tb3) * (Fyb3 * tb3) / (Fyb2 * tb2) * b2;
            Str1 = " 10 / (b3 / tb3) x (Fyb3 x tb3) / (Fyb2 x tb2) x b2 =";
            Term = new string[] { "tb3", "Fyb3", "tb2", "Fyb2", "b3", "b2" };
            Num = new float[] { tb3, Fyb3, tb2, Fyb2, b3, b2 };
            Mdf = new int[] { 1, 0, 1, 0, 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 6);
            OB.FormStr0(ref n3, str3, " b@eov@ = ", " 10 / (b@3@ / t@3@) .(F@yb3@ .t@b3@) / (F@yb2@ .t@b2@) .b@2@ = ", Str2, OB.Format0(bev, 1), " mm,Table 3.2");
            if (bev > b2)
            {
                bev = b2;
                OB.FormStr0(ref n3, str3, " b@eov@ <= b@2@,  then, b@eov@ = b@2@ ");
            }

            // The same three overlap ranges apply to Ov3, with the linear scaling below 0.5.
            if (Ov3 <= 0.5)
            {
                OB.FormStr0(ref n3, str3, " 25% < O@v3@ <= 50% ");
                NrO4 = f0 * Fyb2 * tb2 * (Ov3 / 0.5f * (2 * d2 - 4 * tb2) + bep + bev) / 1000;
                Str1 = " f0 x Fyb2 x tb2 x [(Ov3 / 0.5f) x (2 x d2 - 4 x tb2) + be + beov] / 1000 =";
                Term = new string[] { "Fyb2", "tb2", "Ov3", "d2", "beov", "be", "f0" };
                Num = new float[] { Fyb2, tb2, Ov3, d2, bev, bep, f0 };
                Mdf = new int[] { 0, 1, 2, 1, 1, 1, 3 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 7);
                OB.FormStr0(ref n3, str3, "  for Member 2:  N@r23v@ = ", " !f!@0@ .F@yb2@. t@b2@ .[(O@v3@/0.5).(2 d@2@ - 4 t@b2@) + b@e@ + b@eov@] = ", Str2, OB.Format0(NrO4, 0), " kN, Table 3.2");
            }
            else if (Ov3 > 0.5 && Ov3 < 0.8F)
            {
                OB.FormStr0(ref n3, str3, " 50% < O@v3@ < 80% ");
                NrO4 = f0 * Fyb2 * tb2 * (2 * d2 - 4 * tb2 + bep + bev) / 1000;
                Str1 = " f0 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + be + beov] / 1000 =";
                Term = new string[] { "Fyb2", "tb2", "d2", "beov", "be", "f0" };
                Num = new float[] { Fyb2, tb2, d2, bev, bep, f0 };
                Mdf = new int[] { 0, 1, 1, 1, 1, 3 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 6);
                OB.FormStr0(ref n3, str3, "  for Member 2:  N@r23v@ = ", " !f!@0@ .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@e@ + b@eov@] = ", Str2, OB.Format0(NrO4, 0), " kN, Table 3.2");
            }
            else
            {
                OB.FormStr0(ref n3, str3, " O@v3@ >= 80% ");
                // At 80% or more, b2 replaces be, as on side 1.
                NrO4 = f0 * Fyb2 * tb2 * (2 * d2 - 4 * tb2 + b2 + bev) / 1000;
                Str1 = " f0 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + beov] / 1000 =";
                Term = new string[] { "Fyb2", "tb2", "b2", "beov", "f0", "d2" };
                Num = new float[] { Fyb2, tb2, b2, bev, f0, d2 };
                Mdf = new int[] { 0, 1, 1, 1, 3, 0 };
                Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 6);
                OB.FormStr0(ref n3, str3, "  for Member 2:  N@r23v@ = ", " !f!@0@ .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@eov@] = ", Str2, OB.Format0(NrO4, 0), " kN, Table 3.2");

            }
            // Member 3's capacity is NrO4 scaled by Fyb3·Ab3 over Fyb2·Ab2.
            NrO3 = NrO4 * (Fyb3 * Ab3) / (Fyb2 * Ab2);
            Str1 = " Nr23v x (Fyb3 x Ab3) / (Fyb2 x Ab2) =";
            Term = new string[] { "Nr23v", "Ab3", "Ab2", "Fyb3", "Fyb2" };
            Num = new float[] { NrO4, Ab3, Ab2, Fyb3, Fyb2 };
            Mdf = new int[] { 0, 0, 0, 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 5);
            OB.FormStr0(ref n3, str3, " for Member 3:  N@r3@ = ", " N@r23v@ . (F@yb3@ . A@b3@) / (F@yb2@ . A@b2@)  = ", Str2, OB.Format0(NrO3, 0), " kN");

        }

        // Member 2's final capacity is the smaller of its side 1 value and its side 3 value. The
        // four branches pick the gap or overlap variable that was actually set on each side.
        if (strType1 == "GAP" && strType3 != "GAP")
        {
            NrO = Nr21g;
            if (NrO > NrO4) NrO = NrO4;
            Str1 = " MIN. [Nr21g,  Nr23v] =";
            Term = new string[] { "Nr21g", "Nr23v" };
            Num = new float[] { Nr21g, NrO4 };
            Mdf = new int[] { 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
            OB.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " MIN. [ N@r21g@,  N@r23v@ ] = ", Str2, OB.Format0(NrO, 0), " kN");
        }
        else if (strType1 != "GAP" && strType3 == "GAP")
        {
            NrO = NrO1;
            if (NrO > Nr23g) NrO = Nr23g;
            Str1 = " MIN. [Nr21v,  Nr23g] =";
            Term = new string[] { "Nr21v", "Nr23g" };
            Num = new float[] { NrO1, Nr23g };
            Mdf = new int[] { 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
            OB.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " MIN. [ N@r21v@,  N@r23g@ ] = ", Str2, OB.Format0(NrO, 0), " kN");
        }
        else if (strType1 != "GAP" && strType3 != "GAP")
        {
            NrO = NrO1;
            if (NrO > NrO4) NrO = NrO4;
            Str1 = " MIN. [Nr21v,  Nr23v] =";
            Term = new string[] { "Nr21v", "Nr23v" };
            Num = new float[] { NrO1, NrO4 };
            Mdf = new int[] { 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
            OB.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " MIN. [ N@r21v@,  N@r23v@ ] = ", Str2, OB.Format0(NrO, 0), " kN");
        }
        else
        {
            NrO = Nr21g;
            if (NrO > Nr23g) NrO = Nr23g;
            Str1 = " MIN. [Nr21g,  Nr23g] =";
            Term = new string[] { "Nr21g", "Nr23g" };
            Num = new float[] { Nr21g, Nr23g };
            Mdf = new int[] { 0, 0 };
            Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
            OB.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " MIN. [ N@r21g@,  N@r23g@ ] = ", Str2, OB.Format0(NrO, 0), " kN");
        }

        // The sign of Nfb1 is dropped, so tension and compression are checked alike. A zero
        // capacity gives infinity in float arithmetic rather than an exception.
        RN1 = Mathf.Abs(Nfb1) / NrO2;
        Str1 = "|Nfb1| / Nr1 =";
        Term = new string[] { "Nfb1", "Nr1" };
        Num = new float[] { Nfb1, NrO2 };
        Mdf = new int[] { 0, 0 };
        Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
        OB.FormStr0(ref n3, str3, " |N@fb1@| / N@r1@ = ", Str2, OB.Format0(RN1, 2));
        // Res1 is only ever raised here, never reset. It therefore holds the worst ratio across
        // every call made since it was last cleared elsewhere.
        if (RN1 > Res1) Res1 = RN1;

        // Member 2 is compared with NrO, the governing minimum from both sides.
        RN2 = Mathf.Abs(Nfb2) / NrO;
        Str1 = "|Nfb2| / Nr2 =";
        Term = new string[] { "Nfb2", "Nr2" };
        Num = new float[] { Nfb2, NrO };
        Mdf = new int[] { 0, 0 };
        Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
        OB.FormStr0(ref n3, str3, " |N@fb2@| / N@r2@ = ", Str2, OB.Format0(RN2, 2));
        if (RN2 > Res1) Res1 = RN2;

        // Member 3 uses NrO3 from whichever side 3 branch ran.
        RN3 = Mathf.Abs(Nfb3) / NrO3;
        Str1 = "|Nfb3| / Nr3 =";
        Term = new string[] { "Nfb3", "Nr3" };
        Num = new float[] { Nfb3, NrO3 };
        Mdf = new int[] { 0, 0 };
        Str2 = OB.StrFormu(Str1, Term, Num, Mdf, 2);
        OB.FormStr0(ref n3, str3, " |N@fb3@| / N@r3@ = ", Str2, OB.Format0(RN3, 2));
        // After all three checks, Res1 is at least the largest of RN1, RN2 and RN3.
        if (RN3 > Res1) Res1 = RN3;

        Term = null;
        Num = null;
        Mdf = null;
        OB = null;
    }
}
