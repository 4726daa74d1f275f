/*
 * Computes and reports three steel bracing connection checks: block shear at the brace end,
 * tensile yield and fracture of the brace, and the gross Whitmore-section properties of the gusset
 * plate. BlockShear and TenFracture find the member's section type through the View component on
 * the "Main Camera" object, branch on WT, W, L or 2L, and build each area from the caller's
 * geometry. Each intermediate value becomes a formula line through Commons.StrFormu and is passed
 * to Commons.FormStr0 with str3 and n3, which it receives by reference. Both checks divide Pf by
 * their resistance and raise Res0 when that ratio is larger. GrossSec returns its results through
 * out parameters.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class WrapPL : MonoBehaviour
{

    //'*****************************************

    public void BlockShear(int mid0, int n0, float g0, float p0, float e0, float d1, float b1, float t1, float w1, float dh, string strNormal, 
        float Fy, float Fu, float Pf, float A0, int claw3)
    {
        float x;
        float agv = 1;
        // Ut scales the tension term Ut·A_nt·Fu in Rn. It is 1 for WT and W and is lowered to 0.6
        // only in the L/2L branch.
        float Ut = 1;
        float Rn;
        // Both components are looked up by object name on each call. View supplies the member and
        // section tables, and Commons supplies the formatting helpers.
        var commons = GameObject.Find("Main Camera").GetComponent<Commons>();  //Calling Global Methods
        var data = GameObject.Find("Main Camera").GetComponent<View>();        //Calling Global Data

        // ty0 is the member's position in MemID. MSection[ty0] is reduced by one before indexing
        // SType, so section numbers are stored one-based.
        int ty0 = data.MemID.IndexOf(mid0);
        // Every report call passes n3 by reference together with str3, so the counter carries over
        // between BlockShear, TenFracture and GrossSec in the order they are called.
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  # Bracing Block Shear:# *Cl. 13.11* ");

        // x is the net tension area A_nt. When the section type is none of WT, W, L or 2L, x, agv
        // and Ut all stay at 1, so Rn below is still computed from unit areas.
        x = 1;
        if (data.SType[data.MSection[ty0] - 1] == "WT")
        {
            // Gross shear area counts two shear planes along the bolt line, each (n0 - 1)·p0 + e0
            // long and t1 thick. Example: n0 = 3, p0 = 75, e0 = 40, t1 = 10 gives (150 + 40)·10·2
            // = 3800.
            agv = (((n0 - 1) * p0) + e0) * t1 * 2;
            string s0 = " 2 x [(n0 - 1) x p0 + e0] x t1 = ";
            string[] p0Nam = new string[] { "n0", "p0", "e0", "t1" }; float[] p0Val = new float[] { n0, p0, e0, t1 }; int[] p0Sym = new int[] { 0, 0, 1, 1 };
            string res = commons.StrFormu(s0, p0Nam, p0Val, p0Sym, 4);
            commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . t@1@  = ", res, commons.Format0(agv, 1), " mm^2^");

            // Net tension area is the width b1 - g0 times t1, less one full hole dh·t1. Example:
            // b1 = 100, g0 = 50, dh = 22, t1 = 10 gives 500 - 220 = 280.
            x = ((b1 - g0) * t1) - (dh * t1);
            string s1 = " (b1 - g0) x t1 - dh x t1 =";
            string[] p1Nam = new string[] { "b1", "dh", "t1", "g0" }; float[] p1Val = new float[] { b1, dh, t1, g0 }; int[] p1Sym = new int[] { 1, 1, 1, 0 };
            res = commons.StrFormu(s1, p1Nam, p1Val, p1Sym, 4);
            commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (b@1@ - g@0@) . t@1@ - d@h@ . t@1@ = ", res, commons.Format0(x, 1), " mm^2^");
        }
        if (data.SType[data.MSection[ty0] - 1] == "W")
        {
            // For W sections the two shear planes use thickness w1 in place of t1.
            agv = ((n0 - 1) * p0 + e0) * w1 * 2;
            string s4 = "  2 x [(n0 - 1) x p0 + e0] x w1 = ";
            string[] p4Nam = new string[] { "n0", "p0", "e0", "w1" }; float[] p4Val = new float[] { n0, p0, e0, w1 }; int[] p4Sym = new int[] { 0, 0, 1, 1 };
            string res = commons.StrFormu(s4, p4Nam, p4Val, p4Sym, 4);
            commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . w@1@  = ", res, commons.Format0(agv, 1), " mm^2^");

            // Net tension area is the span g0 less one hole dh, times w1. For example, g0 = 100,
            // dh = 22, w1 = 8 gives 624.
            x = (g0 - dh) * w1;
            string s5 = " (g0 - dh) x w1 =";
            string[] p5Nam = new string[] { "dh", "w1", "g0" }; float[] p5Val = new float[] { dh, w1, g0 }; int[] p5Sym = new int[] { 1, 1, 0 };
            res = commons.StrFormu(s5, p5Nam, p5Val, p5Sym, 3);
            commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@0@ - d@h@). w@1@ = ", res, commons.Format0(x, 1), " mm^2^");
        }
        if (data.SType[data.MSection[ty0] - 1] == "L" || data.SType[data.MSection[ty0] - 1] == "2L")
        {
            // m doubles both the shear and tension areas for 2L, counting both angles; a single L
            // keeps m = 1.
            float m = 1;
            if (data.SType[data.MSection[ty0] - 1] == "2L")
            {
                m = 2;
            }
            Ut = 0.6f;
            agv = (((n0 - 1) * p0) + e0) * t1 * m;
            string s6 = " DA x [(n0 - 1) x p0 + e0] x t1 = ";
            string[] p6Nam = new string[] { "n0", "p0", "e0", "t1", "DA" }; float[] p6Val = new float[] { n0, p0, e0, t1, m }; int[] p6Sym = new int[] { 0, 0, 1, 1, 0 };
            string res = commons.StrFormu(s6, p6Nam, p6Val, p6Sym, 5);
            commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " k.[(n - 1).p + e] . t@1@  = ", res, commons.Format0(agv, 1), " mm^2^");
            // strNormal selects the width of the tension path: b1 when it is "Y", otherwise d1. In
            // both cases the hole is deducted at half, as dh·t1/2.
            if (strNormal == "Y")
            {
                // Example for 2L: m = 2, b1 = 100, g0 = 50, t1 = 10, dh = 22 gives 2·(500 - 110) =
                // 780.
                x = m * (((b1 - g0) * t1) - (dh * t1 / 2));
                string s7 = " DA x [(b1 - g0) x t1 - dh x t1 / 2 ] =";
                string[] p7Nam = new string[] { "b1", "dh", "t1", "g0", "DA" }; float[] p7Val = new float[] { b1, dh, t1, g0, m }; int[] p7Sym = new int[] { 1, 1, 1, 0, 0 };
                res = commons.StrFormu(s7, p7Nam, p7Val, p7Sym, 5);
                commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(b@1@ - g@0@) . t@1@ - d@h@ . t@1@ / 2] = ", res, commons.Format0(x, 1), " mm^2^");
            }
            else
            {
                x = m * (((d1 - g0) * t1) - (dh * t1 / 2));
                string s8 = " DA x [(d1 - g0) x t1 - dh x t1 / 2] =";
                string[] p8Nam = new string[] { "d1", "dh", "t1", "g0", "DA" }; float[] p8Val = new float[] { d1, dh, t1, g0, m }; int[] p8Sym = new int[] { 1, 1, 1, 0, 0 };
                res = commons.StrFormu(s8, p8Nam, p8Val, p8Sym, 5);
                commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(d@1@ - g@0@) . t@1@ - d@h@ . t@1@ / 2 ] = ", res, commons.Format0(x, 1), " mm^2^");
            }
        }
        // The division by 1000 turns the product of mm^2 areas and stresses into the kN shown in
        // the report. Worked WT case: A_nt = 280, A_gv = 3800, Fy = 350, Fu = 450, Ut = 1 gives
        // 0.75·(126000 + 912000)/1000 = 778.5.
        Rn = 0.75f * ((Ut * x * Fu) + (0.6f * agv * (Fy + Fu) / 2)) / 1000;
        string s9 = " 0.75 x [Ut x Ant x Fu + 0.6 x Agv x (Fy + Fp)/2] / 1,000 =";
        string[] p9Nam = new string[] { "Ant", "Fu", "Agv", "Fy", "Ut" }; float[] p9Val = new float[] { x, Fu, agv, Fy, Ut }; int[] p9Sym = new int[] { 1, 0, 1, 0, 1 };
        string res1 = commons.StrFormu(s9, p9Nam, p9Val, p9Sym, 5);
        commons.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@ [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2] = ", res1, commons.Format0(Rn, 1), " kN");
        float res2;
        // With claw3 > 0 on a W section, |Pf| is first scaled by (d1 - 2·t1)·w1 / A0, then divided
        // by Rn. Example: d1 = 300, t1 = 15, w1 = 8, A0 = 6000 gives 2160/6000 = 0.36, so |Pf| =
        // 1000 with Rn = 500 yields 0.72.
        if (claw3 > 0 && data.SType[data.MSection[ty0] - 1] == "W")
        {
            res2 = (Math.Abs(Pf) * (d1 - 2 * t1) * w1) / A0 / Rn;
            string s10 = " |Pf| x (d1 - 2 x t1) x w1 / (A0 x Vr) =";
            string[] p10Nam = new string[] { "Pf", "Vr", "A0", "d1", "t1", "w1" }; float[] p10Val = new float[] { Pf, Rn, A0, d1, t1, w1 }; int[] p10Sym = new int[] { 0, 1, 0, 1, 1, 1 };
            string res = commons.StrFormu(s10, p10Nam, p10Val, p10Sym, 6);
            commons.FormStr0(ref n3, str3, " P@f@. (d@1@ - 2 t@1@) . w@1@ / (A@0@. V@r@) = ", res, commons.Format0(res2, 2));
        }
        else
        {
            // Otherwise the ratio is the full |Pf| over Rn, and the absolute value lets a load of
            // either sign count.
            res2 = (Math.Abs(Pf)) / Rn;
            string s3 = " |Pf| / Vr =";
            string[] p3Nam = new string[] { "Pf", "Vr" }; float[] p3Val = new float[] { Pf, Rn }; int[] p3Sym = new int[] { 0, 1 };
            string res = commons.StrFormu(s3, p3Nam, p3Val, p3Sym, 2);
            commons.FormStr0(ref n3, str3, " P@f@ / V@r@ = ", res, commons.Format0(res2, 2));
        }
        // Res0 is only raised here, never lowered, so after several checks it holds the largest
        // ratio among them.
        if (res2 > Res0)
        {
            Res0 = res2;
        }
    }

    //'***************************************

    public void TenFracture(int bolt0, int mid0, float xx1, float yy1, int n0, float A0, float p0, float b1, float t1, float w1, float dh, int cplate1, string strNormal, 
        float Fy, float Fu, float Pf)
    {
        float x0, u;
        // Ag and Ae start at 1 so they are assigned even for an unmatched section type. When bolt0
        // <= 0, Ae is never read.
        float Ag = 1;
        // phiY factors gross-section yielding, and phiFR factors net-section fracture.
        float phiY = 0.9f, phiFR = 0.75f;
        float Ae = 1;
        float Tr;

        var commons = GameObject.Find("Main Camera").GetComponent<Commons>();  //Calling Global Methods
        var data = GameObject.Find("Main Camera").GetComponent<View>();        //Calling Global Data

        int ty0 = data.MemID.IndexOf(mid0);
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  # Bracing Tensile Capacity:# *Cl. 12, Cl. 13.2* ");

        if (data.SType[data.MSection[ty0] - 1] == "WT")
        {
            // For WT, x0 comes from yy1 whatever strNormal is.
            x0 = yy1;
            commons.FormStr0(ref n3, str3, " x@0@ = ", " y@1@ = ", yy1.ToString(), " mm");
            Ag = A0;
            commons.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@0@ = ", commons.Format0(Ag, 0), " mm^2^");
            if (bolt0 > 0)
            {
                // Example: x0 = 30, n0 = 3, p0 = 75 gives z1 = 1 - 30/150 = 0.8.
                float z1 = 1 - (x0 / (n0 - 1) / p0);
                // n0 = 1 or a large x0 makes the term infinite, zero or negative; U is then 0.
                if (!(z1 > 0))
                {
                    z1 = 0;
                }
                // Three or more bolts cap U at 0.85, and fewer cap it at 0.75. U is the smaller of
                // the cap and z1, so the example above gives 0.8.
                if (n0 >= 3)
                {
                    u = 0.85f;
                    if (u > z1)
                    {
                        u = z1;
                    }
                    string s2 = " Min. {1 - x0 / [(n0-1) x p0],   0.85} = Min. [ z1,  0.85] =";
                    string[] p2Nam = new string[] { "x0", "n0", "p0", "z1" }; float[] p2Val = new float[] { x0, n0, p0, z1 }; int[] p2Sym = new int[] { 1, 0, 0, 2 };
                    string res = commons.StrFormu(s2, p2Nam, p2Val, p2Sym, 4);
                    commons.FormStr0(ref n3, str3, " Reduction coefficient:  U = ", " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.85}  = ", res, commons.Format0(u, 2));
                }
                else
                {
                    u = 0.75f;
                    if (u > z1)
                    {
                        u = z1;
                    }
                    string s3 = " Min. {1 - x0 / [(n0-1) x p0],   0.75} = Min. [ z1,  0.75] =";
                    string[] p3Nam = new string[] { "x0", "n0", "p0", "z1" }; float[] p3Val = new float[] { x0, n0, p0, z1 }; int[] p3Sym = new int[] { 1, 0, 0, 2 };
                    string res = commons.StrFormu(s3, p3Nam, p3Val, p3Sym, 4);
                    commons.FormStr0(ref n3, str3, " Reduction coefficient:  U = ", " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.75}  = ", res, commons.Format0(u, 2));
                }
                // Two holes are deducted before U is applied. Example: Ag = 5000, dh = 22, t1 =
                // 10, U = 0.8 gives (5000 - 440)·0.8 = 3648.
                Ae = (Ag - 2 * dh * t1) * u;
                string s4 = " (Ag - 2 x dh x t1) x U =";
                string[] p4Nam = new string[] { "Ag", "dh", "U", "t1" }; float[] p4Val = new float[] { Ag, dh, u, t1 }; int[] p4Sym = new int[] { 0, 0, 2, 1 };
                string res4 = commons.StrFormu(s4, p4Nam, p4Val, p4Sym, 4);
                commons.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", "(A@g@ - 2 d@h@.t@1@) . U = ", res4, commons.Format0(Ae, 0), " mm^2^");
            }
        }

        if (data.SType[data.MSection[ty0] - 1] == "W")
        {
            // When cplate1 == 1, the whole A0 is the gross area; any other value first removes a
            // t1·b1 strip from it.
            if (cplate1 == 1)
            {
                u = 0.75f;
                commons.FormStr0(ref n3, str3, " Shear lag factor = 0.75 ");
                Ag = A0;
                commons.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@0@ = ", commons.Format0(A0, 0), " mm^2^");
                if (bolt0 > 0)
                {
                    // Two holes of width dh through w1 come off Ag before the fixed 0.75 factor is
                    // applied.
                    Ae = (Ag - 2 * dh * w1) * u;
                    string s4 = " 0.75 x [Ag - 2 x dh x w1] =";
                    string[] p4Nam = new string[] { "Ag", "dh", "w1" }; float[] p4Val = new float[] { Ag, dh, w1 }; int[] p4Sym = new int[] { 0, 0, 1 };
                    string res4 = commons.StrFormu(s4, p4Nam, p4Val, p4Sym, 3);
                    commons.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " 0.75 [A@g@ - 2 d@h@.w@1@] = ", res4, commons.Format0(Ae, 0), " mm^2^");
                }
            }
            else
            {
                commons.FormStr0(ref n3, str3, " Shear lag factor for Channel (coped W) = 0.75 ");
                u = 0.75f;
                // Example: A0 = 6000, t1 = 12, b1 = 150 leaves 6000 - 1800 = 4200.
                Ag = A0 - (t1 * b1);
                string s4 = " A0 - t1 x b1 =";
                string[] p4Nam = new string[] { "A0", "t1", "b1" }; float[] p4Val = new float[] { A0, t1, b1 }; int[] p4Sym = new int[] { 0, 1, 1 };
                string res4 = commons.StrFormu(s4, p4Nam, p4Val, p4Sym, 3);
                commons.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@0@ - t@1@ . b@1@ = ", res4, commons.Format0(Ag, 0), " mm^2^");
                if (bolt0 > 0)
                {
                    Ae = (Ag - 2 * dh * w1) * u;
                    string s5 = " 0.75 x [Ag - 2 x dh x w1] =";
                    string[] p5Nam = new string[] { "Ag", "dh", "w1" }; float[] p5Val = new float[] { Ag, dh, w1 }; int[] p5Sym = new int[] { 0, 0, 1 };
                    string res5 = commons.StrFormu(s5, p5Nam, p5Val, p5Sym, 3);
                    commons.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " 0.75 [A@g@ - 2 d@h@.w@1@] = ", res5, commons.Format0(Ae, 0), " mm^2^");
                }
            }
        }
        if (data.SType[data.MSection[ty0] - 1] == "L" || data.SType[data.MSection[ty0] - 1] == "2L")
        {
            // When strNormal is "Y", x0 is taken from yy1; any other value takes it from xx1.
            if (strNormal == "Y")
            {
                x0 = yy1;
                commons.FormStr0(ref n3, str3, "    x@0@ = ", " y@1@ = ", yy1.ToString(), " mm");
            }
            else
            {
                x0 = xx1;
                commons.FormStr0(ref n3, str3, "    x@0@ =", "  x@1@ = ", xx1.ToString(), " mm");
            }
            Ag = A0;
            commons.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@0@ = ", commons.Format0(Ag, 0), " mm^2^");
            if (bolt0 > 0)
            {
                // This is the same ratio as in the WT branch. The negated test also catches NaN,
                // which x0 = 0 with n0 = 1 produces as 0/0, and sets z0 to 0.
                float z0 = 1 - (x0 / (n0 - 1) / p0);
                if (!(z0 > 0))
                {
                    z0 = 0;
                }
                // Angles need four or more bolts for the 0.8 cap; with fewer bolts the cap is 0.6.
                if (n0 >= 4)
                {
                    u = 0.8f;
                    if (u > z0)
                    {
                        u = z0;
                    }
                    string s5 = " Min. {1 - x0 / [(n0-1) x p0],   0.8} = Min [ z1,  0.8] =";
                    string[] p5Nam = new string[] { "x0", "n0", "p0", "z1" }; float[] p5Val = new float[] { x0, n0, p0, z0 }; int[] p5Sym = new int[] { 1, 0, 0, 2 };
                    string res5 = commons.StrFormu(s5, p5Nam, p5Val, p5Sym, 4);
                    commons.FormStr0(ref n3, str3, "Reduction coefficient:  U = ", " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.8}  = ", res5, commons.Format0(u, 2));
                }
                else
                {
                    u = 0.6f;
                    if (u > z0)
                    {
                        u = z0;
                    }
                    string s5 = " Min. {1 - x0 / [(n0-1) x p0],   0.6} = Min [ z1,  0.6] =";
                    string[] p5Nam = new string[] { "x0", "n0", "p0", "z1" }; float[] p5Val = new float[] { x0, n0, p0, z0 }; int[] p5Sym = new int[] { 1, 0, 0, 2 };
                    string res5 = commons.StrFormu(s5, p5Nam, p5Val, p5Sym, 4);
                    commons.FormStr0(ref n3, str3, "Reduction coefficient:  U = ", " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.6}  = ", res5, commons.Format0(u, 2));
                }
                // 2L deducts two holes of dh·t1 and a single L only one, before multiplying by U.
                if (data.SType[data.MSection[ty0] - 1] == "2L")
                {
                    Ae = (Ag - (2 * dh * t1)) * u;
                    string s6 = " (Ag - 2 x dh x t1) x U =";
                    string[] p6Nam = new string[] { "Ag", "dh", "U", "t1" }; float[] p6Val = new float[] { Ag, dh, u, t1 }; int[] p6Sym = new int[] { 0, 0, 2, 1 };
                    string res6 = commons.StrFormu(s6, p6Nam, p6Val, p6Sym, 4);
                    commons.FormStr0(ref n3, str3, "    Effective net section area:  A@e@ = ", " (A@g@ - 2 d@h@.t@1@). U = ", res6, commons.Format0(Ae, 0), " mm^2^");
                }
                else
                {
                    Ae = (Ag - (dh * t1)) * u;
                    string s6 = " (Ag - dh x t1) x U =";
                    string[] p6Nam = new string[] { "Ag", "dh", "U", "t1" }; float[] p6Val = new float[] { Ag, dh, u, t1 }; int[] p6Sym = new int[] { 0, 0, 2, 1 };
                    string res6 = commons.StrFormu(s6, p6Nam, p6Val, p6Sym, 4);
                    commons.FormStr0(ref n3, str3, "    Effective net section area:  A@e@ = ", " (A@g@ - d@h@.t@1@).U = ", res6, commons.Format0(Ae, 0), " mm^2^");
                }
            }
        }
        // Example: Ag = 5000, Fy = 350 gives 0.9·5000·350/1000 = 1575.
        float Tr11 = phiY * Ag * Fy / 1000;
        string s0 = " 0.9 x Ag x Fy / 1,000 =";
        string[] p4Nam1 = new string[] { "Ag", "Fy" }; float[] p4Val1 = new float[] { Ag, Fy }; int[] p4Sym1 = new int[2];
        string res0 = commons.StrFormu(s0, p4Nam1, p4Val1, p4Sym1, 2);
        commons.FormStr0(ref n3, str3, " Yielding strength:  T@r1@ = ", " !f! . A@g@ . F@y@ = ", res0, commons.Format0(Tr11, 0), " kN");
        // Fracture is checked only when bolt0 > 0, and Tr takes the smaller of the two strengths.
        // For example, Tr2 = 0.75·3648·450/1000 = 1231.2 against Tr1 = 1575 gives Tr = 1231.2.
        if (bolt0 > 0)
        {
            float Tr22 = phiFR * Ae * Fu / 1000;
            string s5 = " 0.75 x Ae x Fu / 1,000 =";
            string[] p5Nam2 = new string[] { "Ae", "Fu" }; float[] p5Val2 = new float[] { Ae, Fu }; int[] p5Sym2 = new int[2];
            string res5 = commons.StrFormu(s5, p5Nam2, p5Val2, p5Sym2, 2);
            commons.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@u@ = ", res5, commons.Format0(Tr22, 0), " kN");
            Tr = Tr11;
            if (Tr22 < Tr)
            {
                Tr = Tr22;
            }
            string s6 = " Min. [ Tr1,  Tr2] =";
            string[] p6Nam2 = new string[] { "Tr1", "Tr2" }; float[] p6Val2 = new float[] { Tr11, Tr22 }; int[] p6Sym2 = new int[2];
            string res6 = commons.StrFormu(s6, p6Nam2, p6Val2, p6Sym2, 2);
            commons.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ", " Min. [ T@r1@,  T@r2@] = ", res6, commons.Format0(Tr, 0), " kN");
        }
        else
        {
            Tr = Tr11;
            commons.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = T@r1@ = ", commons.Format0(Tr, 0), " kN");
        }
        // Unlike the |Pf| in BlockShear, Pf keeps its sign here, so a negative Pf gives a negative
        // ratio that cannot raise Res0.
        float x2 = Pf / Tr;
        string s7 = "  Pf / Tr =";
        string[] p7Nam2 = new string[] { "Pf", "Tr" }; float[] p7Val2 = new float[] { Pf, Tr }; int[] p7Sym2 = new int[2];
        string res7 = commons.StrFormu(s7, p7Nam2, p7Val2, p7Sym2, 2);
        commons.FormStr0(ref n3, str3, "    P@f@ / T@r@ = ", res7, commons.Format0(x2, 2));
        if (x2 > Res0)
        {
            Res0 = x2;
        }
    }

    //'****************************************

    public void GrossSec(float bw, float tp, out float Apc, out float ry)
    {
        //'----- Calculate Gross Area Properties
        var commons = GameObject.Find("Main Camera").GetComponent<Commons>();  //Calling Global Methods
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  #Calculate Gusset Plate Gross Area Properties:#");
        commons.FormStr0(ref n3, str3, "-");
        // Apc is the Whitmore width times the plate thickness. Example: bw = 300, tp = 12 gives
        // 3600.
        Apc = tp * bw;
        // 3.464 approximates the square root of 12, so ry = tp/√12 is the radius of gyration of a
        // solid rectangle of thickness tp about its weak axis. Example: tp = 12 gives about 3.46.
        ry = (tp / 3.464f);
        string s0 = " tp x Bw = ";
        string[] p0Nam = new string[] { "tp", "Bw" }; float[] p0Val = new float[] { tp, bw }; int[] p0Sym = new int[2];
        string res = commons.StrFormu(s0, p0Nam, p0Val, p0Sym, 2);
        commons.FormStr0(ref n3, str3, "   Gross area of the Whitmore section: A@pc@ = ", " t@p@ . B@w@ = ", res, commons.Format0(Apc, 0), " mm^2^");
        s0 = " tp / 3.464 = ";
        string[] p0Nam2 = new string[] { "tp" }; float[] p0Val2 = new float[] { tp }; int[] p0Sym2 = new int[1];
        string res2 = commons.StrFormu(s0, p0Nam2, p0Val2, p0Sym2, 1);
        commons.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@y@ = ", " t@p@ / (12)^0.5^ = ", res2, commons.Format0(ry, 1), " mm");
    }
}
