/*
 * Runs the connection checks for a chevron bracing joint: block shear in the brace-2 member,
 * buckling of the gusset plate under each brace, and tensile yielding, rupture and block shear of
 * the gusset plate under brace 1. Each check computes a design strength, takes the
 * demand-to-capacity ratio, and appends its lines to the shared report through Commons.FormStr0 on
 * the fields n3 and str3. Each line pairs a symbolic formula with the same formula filled in by
 * Commons.StrFormu. optLRFD picks resistance factors (true) or safety-factor division (false).
 * Every ratio is compared against the field Res0, which only ever rises, so after all calls it
 * holds the governing ratio.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// Computes the brace-2 block shear capacity from gross shear, net shear and net tension areas,
    /// then the ratio of |Pu2| to it. Which area formulas apply depends on the member's section
    /// type string: "WT", "W", "L" or "2L". The inputs are the bolt count n2, pitch p2, end
    /// distance e2, gage g2, hole size dh and the section dimensions.
    /// </summary>
    public void USBlockShear2(Boolean optLRFD, int mid2, string strNormal2, int n2, float g2, float p2, float e2, float d2
        , float b2, float t2, float w2, float Fy, float Fu, float dh, float Pu2, float A2, int claw2)
    {
        // Both components are fetched from the camera object on every call, so the method depends
        // on that object existing with View and Commons attached.
        View View = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        // Each area starts at 1. If the section type matches none of the branches below, the
        // strength formulas run on these 1.0 values rather than on real areas.
        float Anv0 = 1, Ant0 = 1, Agv = 1;
        string F, FS;
        string[] VarNames;
        float[] VarValues;
        int[] Digits;
        // The "-" line and the heading go into the report before any numbers. Every FormStr0 call
        // passes n3 by ref so the report's line counter moves forward.
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  # Bracing-2 Block Shear:#");
        float Rc2, Rc21, Rc22, Anv1;
        // MSection holds a 1-based section number for the member, so each SType lookup below
        // subtracts one.
        int mid2Id = View.MemID.IndexOf(mid2);
        if (View.SType[View.MSection[mid2Id] - 1] == "WT")
        {
            // For WT, two shear planes run along the bolt line, each ((n2 - 1)·p2 + e2) long and
            // t2 thick. Example: n2 = 3, p2 = 3, e2 = 1.5, t2 = 0.5 gives 7.5 × 0.5 × 2 = 7.5
            // in.².
            Agv = ((n2 - 1) * p2 + e2) * t2 * 2;
            F = " 2 x [(n2 - 1) x p2 + e2] x t2 = ";
            VarNames = new string[] { "n2", "p2", "e2", "t2" };
            VarValues = new float[] { n2, p2, e2, t2 };
            Digits = new int[] { 0, 2, 2, 3 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
            Commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@2@ - 1).p@2@ + e@2@] . t@2@  = ", FS, Commons.Format0(Agv, 2), " in.^2^");
            // Each shear plane loses n2 - 0.5 hole widths. Continuing the example with dh = 0.875:
            // 7.5 − 0.875 × 2.5 × 0.5 × 2 = 5.31 in.².
            Anv0 = Agv - dh * (n2 - 0.5f) * t2 * 2;
            F = " Agv - 2 x dh x (n2 - 0.5) x t2 =";
            VarNames = new string[] { "Agv", "dh", "t2", "n2" };
            VarValues = new float[] { Agv, dh, t2, n2 };
            Digits = new int[] { 2, 3, 3, 0 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
            Commons.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@2@ - 0.5) . t@2@ = ", FS, Commons.Format0(Anv0, 2), " in.^2^");
            // The tension plane is the width b2 − g2 less one full hole, all times t2. With b2 = 5
            // and g2 = 3: 2 × 0.5 − 0.4375 = 0.56 in.².
            Ant0 = (b2 - g2) * t2 - dh * t2;
            F = " (b2 - g2) x t2 - dh x t2 =";
            VarNames = new string[] { "b2", "dh", "t2", "g2" };
            VarValues = new float[] { b2, dh, t2, g2 };
            Digits = new int[] { 2, 3, 3, 2 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
            Commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (b@2@ - g@2@) . t@2@ - d@h@ . t@2@ = ", FS, Commons.Format0(Ant0, 2), " in.^2^");
        };
        if (View.SType[View.MSection[mid2Id] - 1] == "W")
        {
            // For W the same two-plane geometry is measured in the web thickness w2 instead of t2.
            Agv = ((n2 - 1) * p2 + e2) * w2 * 2;
            F = "  2 x [(n2 - 1) x p2 + e2] x w2 = ";
            VarNames = new string[] { "n2", "p2", "e2", "w2" };
            VarValues = new float[] { n2, p2, e2, w2 };
            Digits = new int[] { 0, 2, 2, 3 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
            Commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@2@ - 1).p@2@ + e@2@] . w@2@  = ", FS, Commons.Format0(Agv, 2), " in.^2^");
            Anv0 = Agv - dh * (n2 - 0.5f) * w2 * 2;
            F = " Agv - 2 x dh x (n2 - 0.5) x w2 =";
            VarNames = new string[] { "Agv", "dh", "w2", "n2" };
            VarValues = new float[] { Agv, dh, w2, n2 };
            Digits = new int[] { 2, 3, 3, 0 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
            Commons.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@2@ - 0.5) . w@2@ = ", FS, Commons.Format0(Anv0, 2), " in.^2^");
            // For W the tension plane spans the gage g2 less a single hole, in web thickness.
            Ant0 = (g2 - dh) * w2;
            F = " (g2 - dh) x w2 =";
            VarNames = new string[] { "dh", "w2", "g2", };
            VarValues = new float[] { dh, w2, g2, };
            Digits = new int[] { 3, 3, 2, };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 3);
            Commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@2@ - d@h@). w@2@ = ", FS, Commons.Format0(Ant0, 2), " in.^2^");
        };
        if (View.SType[View.MSection[mid2Id] - 1] == "L" || View.SType[View.MSection[mid2Id] - 1] == "2L")
        {
            // DA counts the angles: 1 for "L", 2 for "2L". It multiplies every area in this
            // branch, so a double angle gets twice the single-angle capacity.
            float DA = 1;
            if (View.SType[View.MSection[mid2Id] - 1] == "2L") { DA = 2; };
            Agv = ((n2 - 1) * p2 + e2) * t2 * DA;
            F = " DA x [(n2 - 1) x p2 + e2] x t2 = ";
            VarNames = new string[] { "n2", "p2", "e2", "t2", "DA" };
            VarValues = new float[] { n2, p2, e2, t2, DA };
            Digits = new int[] { 0, 2, 2, 3, 0 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 5);
            Commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " k.[(n@2@ - 1).p@2@ + e@2@] . t@2@  = ", FS, Commons.Format0(Agv, 2), " in.^2^");
            Anv0 = Agv - dh * (n2 - 0.5f) * t2 * DA;
            F = " Agv - DA x dh x (n2 - 0.5) x t2 =";
            VarNames = new string[] { "Agv", "dh", "t2", "n2", "DA" };
            VarValues = new float[] { Agv, dh, t2, n2, DA };
            Digits = new int[] { 2, 3, 3, 0, 0 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 5);
            Commons.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - k . d@h@ . (n@2@ - 0.5) . t@2@ = ", FS, Commons.Format0(Anv0, 2), " in.^2^");

            // strNormal2 chooses which leg dimension bounds the tension plane: d2 when it is "X",
            // otherwise b2. Only half a hole is deducted, because the plane runs from the bolt
            // line to the leg edge.
            if (strNormal2 == "X")
            {
                Ant0 = DA * ((d2 - g2) * t2 - dh * t2 / 2);
                F = " DA x [(d2 - g2) x t2 - dh x t2 / 2 ] =";
                VarNames = new string[] { "d2", "dh", "t2", "g2", "DA" };
                VarValues = new float[] { d2, dh, t2, g2, DA };
                Digits = new int[] { 2, 3, 3, 2, 0 };
                FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 5);
                Commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(d@2@ - g@2@) . t@2@ - d@h@ . t@2@ / 2] = ", FS, Commons.Format0(Ant0, 2), " in.^2^");
            }
            else
            {
                Ant0 = DA * ((b2 - g2) * t2 - dh * t2 / 2);
                F = " DA x [(b2 - g2) x t2 - dh x t2 / 2] =";
                VarNames = new string[] { "b2", "dh", "t2", "g2", "DA" };
                VarValues = new float[] { b2, dh, t2, g2, DA };
                Digits = new int[] { 2, 3, 3, 2, 0 };
                FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 5);
                Commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(b@2@ - g@2@) . t@2@ - d@h@ . t@2@ / 2] = ", FS, Commons.Format0(Ant0, 2), " in.^2^");
            };
        };
        // Both branches compute two candidates: Vc1 combines net tension rupture with gross shear
        // yielding on Fy, and Vc2 combines it with net shear rupture on Fu. LRFD multiplies by
        // 0.75; ASD divides by 2.
        if (optLRFD == true)
        {
            // Example with Fy = 50 and Fu = 65: 0.75 × (0.56 × 65 + 0.6 × 7.5 × 50) = 0.75 × 261.6
            // ≈ 196.2 kips.
            Rc2 = 0.75f * (Ant0 * Fu + 0.6f * Agv * Fy);
            F = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            VarNames = new string[] { "Ant", "Fy", "Agv", "Fu" };
            VarValues = new float[] { Ant0, Fy, Agv, Fu };
            Digits = new int[] { 2, 0, 2, 0 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
            Commons.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", FS, Commons.Format0(Rc2, 1), " kips, *J4-5* ");
            // Same example: 0.75 × (36.6 + 0.6 × 5.31 × 65) ≈ 0.75 × 243.8 ≈ 182.8 kips.
            Rc21 = 0.75f * (Ant0 * Fu + 0.6f * Anv0 * Fu);
            F = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            VarNames = new string[] { "Ant", "Fu", "Anv" };
            VarValues = new float[] { Ant0, Fu, Anv0 };
            Digits = new int[] { 2, 0, 2 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 3);
            Commons.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", FS, Commons.Format0(Rc21, 1), " kips, *J4-5*  ");
        }
        else
        {
            // The ASD values equal the LRFD sums divided by 2.0 instead of multiplied by 0.75, so
            // the labels in the report show Ω.
            Rc2 = (Ant0 * Fu + 0.6f * Agv * Fy) / 2;
            F = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            VarNames = new string[] { "Ant", "Fy", "Agv", "Fu" };
            VarValues = new float[] { Ant0, Fy, Agv, Fu };
            Digits = new int[] { 2, 0, 2, 0 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
            Commons.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", FS, Commons.Format0(Rc2, 1), " kips, *J4-5* ");
            Rc21 = (Ant0 * Fu + 0.6f * Anv0 * Fu) / 2;
            F = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            VarNames = new string[] { "Ant", "Fu", "Anv" };
            VarValues = new float[] { Ant0, Fu, Anv0 };
            Digits = new int[] { 2, 0, 2 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 3);
            Commons.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", FS, Commons.Format0(Rc21, 1), " kips, *J4-5*  ");
        };
        // The smaller candidate governs. In the example Vc = min(196.2, 182.8) = 182.8 kips.
        Rc22 = Rc2;
        if (Rc22 > Rc21) Rc22 = Rc21;
        F = " Min. [ Vc1,  Vc2] =";
        VarNames = new string[] { "Vc1", "Vc2" };
        VarValues = new float[] { Rc2, Rc21 };
        Digits = new int[] { 1, 1 };
        FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
        Commons.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", FS, Commons.Format0(Rc22, 1), " kips");
        // When claw2 is positive and the member is a W, only part of the load is checked against
        // Vc.
        if (claw2 > 0 && View.SType[View.MSection[mid2Id] - 1] == "W")
        {
            // |Pu2| is scaled by (d2 − 2·t2)·w2 / A2 before dividing by Vc. The absolute value
            // makes tension and compression load give the same ratio.
            Anv1 = Mathf.Abs(Pu2) * (d2 - 2 * t2) * w2 / A2 / Rc22;
            F = "  |Pu2| x (d2 - 2 x t2) x w2 / (A2 x Vc) =";
            VarNames = new string[] { "Pu2", "Vc", "d2", "A2", "w2", "t2" };
            VarValues = new float[] { Pu2, Rc22, d2, A2, w2, t2 };
            Digits = new int[] { 1, 1, 2, 2, 3, 3 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 6);
            if (optLRFD == true)
            {
                Commons.FormStr0(ref n3, str3, " P@u2@. (d@2@ - 2 t@2@). w@2@ / (A@2@. V@c@) = ", FS, Commons.Format0(Anv1, 2));
            }
            else
            {
                Commons.FormStr0(ref n3, str3, " P@a2@. (d@2@ - 2 t@2@). w@2@ / (A@2@. V@c@) = ", FS, Commons.Format0(Anv1, 2));
            }
        }
        else
        {
            // Otherwise the full |Pu2| is used. Example: 100 / 182.8 ≈ 0.55. A Vc of zero gives an
            // infinite float ratio rather than an exception.
            Anv1 = Mathf.Abs(Pu2) / Rc22;
            F = " |Pu2| / Vc =";
            VarNames = new string[] { "Pu2", "Vc" };
            VarValues = new float[] { Pu2, Rc22 };
            Digits = new int[] { 1, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            if (optLRFD == true)
            {
                Commons.FormStr0(ref n3, str3, "   P@u2@ / V@c@ = ", FS, Commons.Format0(Anv1, 2));
            }
            else
            {
                Commons.FormStr0(ref n3, str3, "   P@a2@ / V@c@ = ", FS, Commons.Format0(Anv1, 2));
            }
        }
        // Res0 only rises here, so it keeps the largest ratio reported by any check.
        if (Anv1 > Res0) Res0 = Anv1;
    }
    /// <summary>
    /// Checks the brace-1 gusset plate as a compression member over the Whitmore section. It finds
    /// the elastic buckling stress from L0 and ry1, picks the inelastic or elastic critical stress,
    /// multiplies by Apc1 for the strength, and reports |Pu1| divided by that strength.
    /// </summary>
    public void USGPlateCom1(Boolean optLRFD, float L0, float ry1, float Fyp, float Apc1, float Pu1)
    {
        Commons Commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        float Rn3, Fe01, Fcr01, Anv01;
        // Elastic modulus in ksi, which keeps Fe in the same units as Fyp.
        float Es = 29000;
        string F, FS;
        string[] VarNames;
        float[] VarValues;
        int[] Digits;
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  # Gusset Plate for Bracing-1 in Compression:#");
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, " the effective length of the Whitmore section:  L@0@ = ", Commons.Format0(L0, 2), " in.");
        // Fe = π²E over the slenderness 1.2·L0/ry1 raised to the power 2 by Pow0. Example: L0 = 10
        // and ry1 = 0.144 give a slenderness of 83.3, so Fe ≈ 286,200 / 6,944 ≈ 41.2 ksi.
        Fe01 = (float)Math.PI * (float)Math.PI * Es / Pow0(1.2f * L0 / ry1, 2);
        F = " 3.14^2^ x Es0 / (1.2 x L0 / ry1)^2^ =";
        VarNames = new string[] { "ry1", "Es0", "L0" };
        VarValues = new float[] { ry1, Es, L0 };
        Digits = new int[] { 3, 0, 2 };
        FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 3);
        Commons.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (1.2 L@0@ / r@y1@)^2^ = ", FS, Commons.Format0(Fe01, 1), " ksi, *E3-4* ");
        // The threshold 0.44·Fyp separates inelastic from elastic buckling. With Fyp = 36 it is
        // 15.84, so Fe = 41.2 takes this branch: Fcr = 36 × 0.658^(0.874) ≈ 25.0 ksi.
        if (Fe01 >= 0.44f * Fyp)
        {
            Fcr01 = Fyp * Pow0(0.658f, Fyp / Fe01);
            Commons.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@yp@,  ");
            F = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] =";
            VarNames = new string[] { "Fyp", "Fe" };
            VarValues = new float[] { Fyp, Fe01 };
            Digits = new int[] { 0, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", FS, Commons.Format0(Fcr01, 1), " ksi,  *E3-2* ");
        }
        else
        {
            // Elastic buckling: for a slender plate, Fcr is simply 87.7 % of Fe, with no
            // dependence on Fyp.
            Fcr01 = 0.877f * Fe01;
            Commons.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@yp@,  ");
            F = " 0.877 x Fe =";
            VarNames = new string[] { "Fe" };
            VarValues = new float[] { Fe01 };
            Digits = new int[] { 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 1);
            Commons.FormStr0(ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", FS, Commons.Format0(Fcr01, 1), " ksi, *E3-3* ");
        };
        // LRFD uses φ = 0.9 and ASD uses Ω = 1.67. Example: 0.9 × 5 × 25.0 ≈ 112 kips for Apc1 =
        // 5.
        if (optLRFD == true)
        {
            Rn3 = 0.9f * Apc1 * Fcr01;
            F = " 0.9 x Apc1 x Fcr =";
            VarNames = new string[] { "Apc1", "Fcr" };
            VarValues = new float[] { Apc1, Fcr01 };
            Digits = new int[] { 2, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " P@c@ = ", " !f! . A@pc1@. F@cr@ = ", FS, Commons.Format0(Rn3, 1), " kips, *E2-1* ");
        }
        else
        {
            Rn3 = Apc1 * Fcr01 / 1.67f;
            F = " Apc1 x Fcr / 1.67 =";
            VarNames = new string[] { "Apc1", "Fcr" };
            VarValues = new float[] { Apc1, Fcr01 };
            Digits = new int[] { 2, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " P@c@ = ", " A@pc1@. F@cr@ / &Omega; = ", FS, Commons.Format0(Rn3, 1), " kips, *E2-1* ");
        };
        // The absolute value lets a load of either sign be checked against the compression
        // strength.
        Anv01 = Mathf.Abs(Pu1) / Rn3;
        F = " |Pu1| / Pc =";
        VarNames = new string[] { "Pu1", "Pc" };
        VarValues = new float[] { Pu1, Rn3 };
        Digits = new int[] { 1, 1 };
        FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
        if (optLRFD == true)
        {
            Commons.FormStr0(ref n3, str3, " P@u1@ / P@c@ = ", FS, Commons.Format0(Anv01, 2));
        }
        else
        {
            Commons.FormStr0(ref n3, str3, " P@a1@ / P@c@ = ", FS, Commons.Format0(Anv01, 2));
        };
        // Feeds the same running maximum as the block-shear check.
        if (Anv01 > Res0) Res0 = Anv01;
    }
    /// <summary>
    /// Same buckling check as USGPlateCom1, applied to the brace-2 side with ry2, Apc2 and Pu2. Any
    /// change to one formula should be made in both methods so the two sides stay consistent.
    /// </summary>
    public void USGPlateCom2(Boolean optLRFD, float L0, float ry2, float Fyp, float Apc2, float Pu2)
    {
        Commons Commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        float Rn4, Fe02, Fcr02, Anv02, Es = 29000;
        string F, FS;
        string[] VarNames;
        float[] VarValues;
        int[] Digits;
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  # Gusset Plate for Bracing-2 in Compression:#");
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, " the effective length of the Whitmore section:  L@0@ = ", Commons.Format0(L0, 2), " in.");
        // The 1.2 factor and the use of ry2 follow the brace-1 version exactly.
        Fe02 = (float)Math.PI * (float)Math.PI * Es / Pow0(1.2f * L0 / ry2, 2);
        F = " 3.14^2^ x Es0 / (1.2 x L0 / ry2)^2^ =";
        VarNames = new string[] { "ry2", "Es0", "L0" };
        VarValues = new float[] { ry2, Es, L0 };
        Digits = new int[] { 3, 0, 2 };
        FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 3);
        Commons.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (1.2 L@0@ / r@y2@)^2^ = ", FS, Commons.Format0(Fe02, 1), " ksi, *E3-4* ");
        if (Fe02 >= 0.44f * Fyp)
        {
            Fcr02 = Fyp * Pow0(0.658f, Fyp / Fe02);
            Commons.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@yp@,  ");
            F = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] =";
            VarNames = new string[] { "Fyp", "Fe" };
            VarValues = new float[] { Fyp, Fe02 };
            Digits = new int[] { 0, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", FS, Commons.Format0(Fcr02, 1), " ksi,  *E3-2* ");
        }
        else
        {
            Fcr02 = 0.877f * Fe02;
            Commons.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@yp@,  ");
            F = " 0.877 x Fe =";
            VarNames = new string[] { "Fe" };
            VarValues = new float[] { Fe02 };
            Digits = new int[] { 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 1);
            Commons.FormStr0(ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", FS, Commons.Format0(Fcr02, 1), " ksi, *E3-3* ");
        };
        if (optLRFD == true)
        {
            Rn4 = 0.9f * Apc2 * Fcr02;
            F = " 0.9 x Apc2 x Fcr =";
            VarNames = new string[] { "Apc2", "Fcr" };
            VarValues = new float[] { Apc2, Fcr02 };
            Digits = new int[] { 2, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " P@c@ = ", " !f! . A@pc2@. F@cr@ = ", FS, Commons.Format0(Rn4, 1), " kips, *E2-1* ");
        }
        else
        {
            Rn4 = Apc2 * Fcr02 / 1.67f;
            F = " Apc2 x Fcr / 1.67 =";
            VarNames = new string[] { "Apc2", "Fcr" };
            VarValues = new float[] { Apc2, Fcr02 };
            Digits = new int[] { 2, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " P@c@ = ", " A@pc2@. F@cr@ / &Omega; = ", FS, Commons.Format0(Rn4, 1), " kips, *E2-1* ");
        };
        // The ratio again uses |Pu2|, so it does not matter which sign of brace force reaches this
        // method.
        Anv02 = Mathf.Abs(Pu2) / Rn4;
        F = " |Pu2| / Pc =";
        VarNames = new string[] { "Pu2", "Pc" };
        VarValues = new float[] { Pu2, Rn4 };
        Digits = new int[] { 1, 1 };
        FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
        if (optLRFD == true)
        {
            Commons.FormStr0(ref n3, str3, " P@u2@ / P@c@ = ", FS, Commons.Format0(Anv02, 2));
        }
        else
        {
            Commons.FormStr0(ref n3, str3, " P@a2@ / P@c@ = ", FS, Commons.Format0(Anv02, 2));
        };
        // Updates the shared governing ratio.
        if (Anv02 > Res0) Res0 = Anv02;
    }
    /// <summary>
    /// Checks the brace-1 gusset plate in tension: yielding and rupture on Apc1, then block shear
    /// when the brace is bolted and the section is a W, a WT, or a 2L with strNormal1 equal to "Y".
    /// Every sub-check that runs reports its own ratio and updates Res0.
    /// </summary>
    public void USGPlateTen1(int bolt1, Boolean optLRFD, int mid1, string strNormal1, float tp, float Apc1, float Fyp, float Fup, float Pu1
        , int n1, float p1, float e1, float g1, float dh)
    {
        float Rt0, Rc1, Rc11, Rc12, Anv0, Ant0, Agv1;
        string F, FS;
        string[] VarNames;
        float[] VarValues;
        int[] Digits;
        View View = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        // mid1Id is only read in the block-shear condition below.
        int mid1Id = View.MemID.IndexOf(mid1);
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  # Gusset Plate for Bracing-1 Tensile Yielding#");
        if (optLRFD == true)
        {
            // Yielding uses Fyp on Apc1 with φ = 0.9, or Ω = 1.67 for ASD.
            Rt0 = 0.9f * Apc1 * Fyp;
            F = " 0.9 x Apc1 x Fyp =";
            VarNames = new string[] { "Apc1", "Fyp" };
            VarValues = new float[] { Apc1, Fyp };
            Digits = new int[] { 2, 0 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " T@c@ = ", " !f!. A@pc1@. F@yp@ = ", FS, Commons.Format0(Rt0, 1), " kips, *D2-1* ");
            // Unlike the compression checks, Pu1 is not made absolute here, so a negative force
            // gives a negative ratio that raises Res0 only if Res0 is lower still.
            Rc1 = Pu1 / Rt0;
            F = " Pu1 / Tc0 =";
            VarNames = new string[] { "Pu1", "Tc0" };
            VarValues = new float[] { Pu1, Rt0 };
            Digits = new int[] { 1, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " P@u1@ / T@c@ = ", FS, Commons.Format0(Rc1, 2));
        }
        else
        {
            Rt0 = Apc1 * Fyp / 1.67f;
            F = " Apc1 x Fyp / 1.67 =";
            VarNames = new string[] { "Apc1", "Fyp" };
            VarValues = new float[] { Apc1, Fyp };
            Digits = new int[] { 2, 0 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " T@c@ = ", " A@pc1@. F@yp@ / &Omega; = ", FS, Commons.Format0(Rt0, 1), " kips, *D2-1* ");
            Rc1 = Pu1 / Rt0;
            F = " Pu1 / Tc0 =";
            VarNames = new string[] { "Pu1", "Tc0" };
            VarValues = new float[] { Pu1, Rt0 };
            Digits = new int[] { 1, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " P@a1@ / T@c@ = ", FS, Commons.Format0(Rc1, 2));
        };
        // Yielding is compared with Res0 before Rt0 and Rc1 are reused for rupture, so its ratio
        // is not lost.
        if (Rc1 > Res0) Res0 = Rc1;
        Commons.FormStr0(ref n3, str3, "-");
        Commons.FormStr0(ref n3, str3, "  # Gusset Plate Tensile Rupture#");
        if (optLRFD == true)
        {
            // Rupture uses Fup on the same area Apc1, with φ = 0.75, or Ω = 2.0 for ASD.
            Rt0 = 0.75f * Apc1 * Fup;
            F = " 0.75 x Apc1 x Fup =";
            VarNames = new string[] { "Apc1", "Fup" };
            VarValues = new float[] { Apc1, Fup };
            Digits = new int[] { 2, 0 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " T@c@ = ", " !f!. A@pc1@. F@up@ = ", FS, Commons.Format0(Rt0, 1), " kips, *D2-2* ");
            Rc1 = Pu1 / Rt0;
            F = " Pu1 / Tc0 =";
            VarNames = new string[] { "Pu1", "Tc0" };
            VarValues = new float[] { Pu1, Rt0 };
            Digits = new int[] { 1, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " P@u1@ / T@c@ = ", FS, Commons.Format0(Rc1, 2));
        }
        else
        {
            Rt0 = Apc1 * Fup / 2;
            F = " Apc1 x Fup / 2.0 =";
            VarNames = new string[] { "Apc1", "Fup" };
            VarValues = new float[] { Apc1, Fup };
            Digits = new int[] { 2, 0 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " T@c@ = ", " A@pc1@. F@up@ / &Omega; = ", FS, Commons.Format0(Rt0, 1), " kips, *D2-2* ");
            Rc1 = Pu1 / Rt0;
            F = " Pu1 / Tc0 =";
            VarNames = new string[] { "Pu1", "Tc0" };
            VarValues = new float[] { Pu1, Rt0 };
            Digits = new int[] { 1, 1 };
            FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
            Commons.FormStr0(ref n3, str3, " P@a1@ / T@c@ = ", FS, Commons.Format0(Rc1, 2));
        };
        if (Rc1 > Res0) Res0 = Rc1;
        // Block shear runs only when bolt1 is positive. The type test lets through W, WT, or a 2L
        // oriented "Y"; other sections skip it entirely.
        if (bolt1 > 0)
        {
            if (View.SType[View.MSection[mid1Id] - 1] == "W"
                || View.SType[View.MSection[mid1Id] - 1] == "WT"
                || (View.SType[View.MSection[mid1Id] - 1] == "2L" && strNormal1 == "Y"))
            {
                Commons.FormStr0(ref n3, str3, "-");
                Commons.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear:#");
                // There are two shear planes through the plate thickness tp. Example: n1 = 3, p1 =
                // 3, e1 = 1.5, tp = 0.5 gives 2 × 7.5 × 0.5 = 7.5 in.².
                Agv1 = 2 * ((n1 - 1) * p1 + e1) * tp;
                F = " 2 x [(n1 - 1) x p1 + e1] x tp = ";
                VarNames = new string[] { "n1", "p1", "e1", "tp" };
                VarValues = new float[] { n1, p1, e1, tp };
                Digits = new int[] { 0, 2, 2, 2 };
                FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
                Commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@1@ - 1).p@1@ + e@1@] . t@p@  = ", FS, Commons.Format0(Agv1, 2), " in.^2^");
                // Each plane loses n1 − 0.5 holes, the same deduction as in the brace-2 block
                // shear.
                Anv0 = Agv1 - dh * (n1 - 0.5f) * tp * 2;
                F = " Agv - 2 x dh x (n1 - 0.5) x tp =";
                VarNames = new string[] { "Agv", "dh", "tp", "n1" };
                VarValues = new float[] { Agv1, dh, tp, n1 };
                Digits = new int[] { 2, 3, 2, 0 };
                FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
                Commons.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@1@ - 0.5) . t@p@ = ", FS, Commons.Format0(Anv0, 2), " in.^2^");
                // The tension plane spans the gage g1 less one full hole.
                Ant0 = (g1 - dh) * tp;
                F = " (g1 - dh) x tp =";
                VarNames = new string[] { "dh", "tp", "g1" };
                VarValues = new float[] { dh, tp, g1 };
                Digits = new int[] { 3, 2, 2 };
                FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 3);
                Commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@1@ - d@h@) . t@p@ = ", FS, Commons.Format0(Ant0, 2), " in.^2^");
                if (optLRFD == true)
                {
                    // These are the same two candidates as in the member block shear, but they use
                    // the plate's Fyp and Fup.
                    Rc1 = 0.75f * (Ant0 * Fup + 0.6f * Agv1 * Fyp);
                    F = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
                    VarNames = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                    VarValues = new float[] { Ant0, Fyp, Agv1, Fup };
                    Digits = new int[] { 2, 0, 2, 0 };
                    FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
                    Commons.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", FS, Commons.Format0(Rc1, 1), " kips, *J4-5*  ");
                    Rc11 = 0.75f * (Ant0 * Fup + 0.6f * Anv0 * Fup);
                    F = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
                    VarNames = new string[] { "Ant", "Fup", "Anv" };
                    VarValues = new float[] { Ant0, Fup, Anv0 };
                    Digits = new int[] { 2, 0, 2 };
                    FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 3);
                    Commons.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", FS, Commons.Format0(Rc11, 1), " kips, *J4-5*  ");
                }
                else
                {
                    Rc1 = (Ant0 * Fup + 0.6f * Agv1 * Fyp) / 2;
                    F = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
                    VarNames = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                    VarValues = new float[] { Ant0, Fyp, Agv1, Fup };
                    Digits = new int[] { 2, 0, 2, 0 };
                    FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 4);
                    Commons.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", FS, Commons.Format0(Rc1, 1), " kips, *J4-5*  ");
                    Rc11 = (Ant0 * Fup + 0.6f * Anv0 * Fup) / 2;
                    F = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
                    VarNames = new string[] { "Ant", "Fup", "Anv" };
                    VarValues = new float[] { Ant0, Fup, Anv0 };
                    Digits = new int[] { 2, 0, 2 };
                    FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 3);
                    Commons.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", FS, Commons.Format0(Rc11, 1), " kips, *J4-5*  ");
                };
                // The smaller of Vc1 and Vc2 governs, exactly as in USBlockShear2.
                Rc12 = Rc1;
                if (Rc12 > Rc11) Rc12 = Rc11;
                F = " Min. [ Vc1,  Vc2] =";
                VarNames = new string[] { "Vc1", "Vc2" };
                VarValues = new float[] { Rc1, Rc11 };
                Digits = new int[] { 1, 1 };
                FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
                Commons.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", FS, Commons.Format0(Rc12, 1), " kips");
                // Rc1 is overwritten with the block-shear ratio. Pu1 is used without an absolute
                // value, as in the yielding and rupture ratios.
                Rc1 = Pu1 / Rc12;
                F = "  Pu1 / Vc =";
                VarNames = new string[] { "Pu1", "Vc" };
                VarValues = new float[] { Pu1, Rc12 };
                Digits = new int[] { 1, 1 };
                FS = Commons.StrFormu(F, VarNames, VarValues, Digits, 2);
                if (optLRFD == true)
                {
                    Commons.FormStr0(ref n3, str3, "   P@u1@ / V@c@ = ", FS, Commons.Format0(Rc1, 2));
                }
                else
                {
                    Commons.FormStr0(ref n3, str3, "   P@a1@ / V@c@ = ", FS, Commons.Format0(Rc1, 2));
                }
                // This is the last update to Res0 made in this file.
                if (Rc1 > Res0) Res0 = Rc1;
            }
        }
    }
}
