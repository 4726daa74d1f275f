/*
 * Computes the capacity checks for a brace connection and writes each formula with its numbers
 * into a text report: connection plate tension or compression plus block shear, bolt shear against
 * the lowest bearing and tear-out resistance, and gusset plate buckling. Each method builds a
 * resistance from plate and bolt sizes and prints it through Commons.StrFormu and FormStr0 into
 * the shared str3 buffer, passing n3 by reference. It then divides the factored force Pf by that
 * resistance. Every ratio is folded into Res0, which only rises, so Res0 keeps the governing ratio
 * across all calls. Lengths are in mm, stresses in MPa and forces in kN; the /1000 turns mm²·MPa
 * (N) into kN.
 */
using UnityEngine;
using System;

public partial class VBracing1 : MonoBehaviour {


/// <summary>
/// Checks the connection plate of thickness tc and width wc in tension (Pf &gt; 0) or compression,
/// then in block shear when bolted. Each check adds a ratio to Res0; dh is the hole size and n0,
/// p0, e0 and g0 set the bolt pattern.
/// </summary>
public void ConPlate(int bolt1, int claw2, float Pf, float tc, float wc, float dh, float Fyp, float Fup, int n0, float g0,
    float p0, float e0, float w1, float t1, float d1, float A0)
{
    float Lc, Agv, Apc, Sl0, Tr1, Vr, fsc, Rnsc;
    string sfor0; string[] sv = new string[10];
    float[] fv = new float[10];
    int[] iv = new int[10];
    // Needs a "Main Camera" object carrying a Commons component; the lookup repeats on every call.
    Commons cmm = GameObject.Find("Main Camera").GetComponent<Commons>();
    // Elastic modulus in MPa, the E of the printed slenderness formula.
    float Es0 = 200000.0f;

    // Connection Plates Tension
    if (Pf > 0.0f)
    {
        // Only a strictly positive Pf takes this tension path; zero and negative forces go to the
        // compression check.
        cmm.FormStr0(ref n3, str3, "-");
        cmm.FormStr0(ref n3, str3, "  # Connection Plates Tension Capacity:# *Cl. 13.2* ");

        // Lc is reused as the gross area Ag; for example tc = 10 and wc = 200 give 2000 mm².
        Lc = tc * wc;

        sfor0 = " tc x wc =";
        sv[0] = "tc"; sv[1] = "wc";
        fv[0] = tc; fv[1] = wc;
        iv[0] = 0; iv[1] = 0; iv[2] = 0;
        // The last argument says how many leading slots of the parallel sv, fv and iv arrays
        // belong to this formula; later slots keep stale values from earlier formulas.
        string sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
        cmm.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c@ . w@c@ = ", sresu,
            cmm.Format0(Lc, 0), " mm^2^");

        // Yield capacity, for example 0.9 × 2000 × 350 / 1000 = 630 kN with Fyp = 350.
        Tr1 = 0.9f * Lc * Fyp / 1000.0f;

        sfor0 = " 0.9 x Ag x Fyp / 1,000 =";
        sv[0] = "Ag"; sv[1] = "Fyp";
        fv[0] = Lc; fv[1] = Fyp;
        iv[0] = 0; iv[1] = 0;
        sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
        cmm.FormStr0(ref n3, str3, "  Yielding strength:  T@r1@ = ", " !f! . A@g@ . F@yp@ = ", sresu,
            cmm.Format0(Tr1, 0), " kN");

        float sres;
        // With bolts, two holes of size dh are deducted across the width; without bolts only
        // yielding is checked.
        if (bolt1 > 0)
        {
            // Net area, for example 2000 − 2 × 10 × 22 = 1560 mm² with dh = 22.
            sres = Lc - tc * dh * 2.0f;

            sfor0 = " Ag - 2 x tc x dh =";
            sv[0] = "tc"; sv[1] = "Ag"; sv[2] = "dh";
            fv[0] = tc; fv[1] = Lc; fv[2] = dh;
            iv[0] = 0; iv[1] = 0; iv[2] = 0;
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 3);
            cmm.FormStr0(ref n3, str3, " Net area:  A@e@ = ", " A@g@ - 2 t@c@ . d@h@ = ", sresu,
                cmm.Format0(sres, 0), " mm^2^");


            // Apc is reused here as the fracture capacity Tr2, for example 0.75 × 1560 × 450 /
            // 1000 = 526.5 kN with Fup = 450.
            Apc = 0.75f * sres * Fup / 1000.0f;

            sfor0 = " 0.75 x Ae x Fup / 1,000 =";
            sv[0] = "Ae"; sv[1] = "Fup";
            fv[0] = sres; fv[1] = Fup;
            iv[0] = 0; iv[1] = 0;
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
            cmm.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@up@ = ", sresu,
                cmm.Format0(Apc, 0), " kN");

            // sres now becomes Tr, the smaller of yield and fracture; in the example that is 526.5
            // kN.
            sres = Tr1;
            if (Apc < sres) sres = Apc;

            sfor0 = " Min. [ Tr1,  Tr2] =";
            sv[0] = "Tr1"; sv[1] = "Tr2";
            fv[0] = Tr1; fv[1] = Apc;
            iv[0] = 0; iv[1] = 0;
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
            cmm.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ", " Min. [ T@r1@,  T@r2@] = ",
                sresu,
                cmm.Format0(sres, 0), " kN");
        }
        else
        {
            // Unbolted plate: Tr is simply the yield capacity Tr1.
            sres = Tr1;
            cmm.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ", "T@r1@ = ", 
                cmm.Format0(sres, 0), " kN");

        }

        if (claw2 > 0)
        {
            // When claw2 is set, |Pf| is scaled by (d1 − 2·t1)·w1 / A0 before halving; for example
            // 300, 15, 8 and 6000 give 270 × 8 / 6000 = 0.36.
            Sl0 = Mathf.Abs(Pf) * (d1 - 2.0f * t1) * w1 / A0 / 2.0f / sres;

            sfor0 = " |Pf| x (d1 - 2 x t1) x w1 / (2 x A0 x Tr) =";
            sv[0] = "Pf"; sv[1] = "Tr"; sv[2] = "A0"; sv[3] = "d1"; sv[4] = "t1"; sv[5] = "w1";
            fv[0] = Pf; fv[1] = sres; fv[2] = A0; fv[3] = d1; fv[4] = t1; fv[5] = w1;
            iv[0] = 0; iv[1] = 1; iv[2] = 0; iv[3] = 1; iv[4] = 1; iv[5] = 1; 
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 6);
            cmm.FormStr0(ref n3, str3, " P@f@. (d@1@ - 2 t@1@) . w@1@ / (2 A@0@. T@r@) = ", sresu,
                cmm.Format0(Sl0, 2));
        }
        else
        {
            // Half the force goes to this plate, for example 500 / 2 / 526.5 = 0.47.
            Sl0 = Mathf.Abs(Pf) / 2.0f / sres;

            sfor0 = " |Pf| / (2 x Tr) =";
            sv[0] = "Pf"; sv[1] = "Tr";
            fv[0] = Pf; fv[1] = sres; 
            iv[0] = 0; iv[1] = 1;
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
            cmm.FormStr0(ref n3, str3, " P@f@ / (2T@r@) = ", sresu,
                cmm.Format0(Sl0, 2));
        }

        // Res0 only moves upward, so an earlier larger ratio survives this check.
        if (Sl0 > Res0) Res0 = Sl0;
    }
    else
    {
        // Connection Plates Compression
        cmm.FormStr0(ref n3, str3, "-");
        // Compression uses the same gross area but a buckling stress in place of yield.
        cmm.FormStr0(ref n3, str3, "  # Connection Plates Compressive Capacity:#");

        Lc = tc * wc;

        sfor0 = " tc x wc =";
        sv[0] = "tc"; sv[1] = "wc";
        fv[0] = tc; fv[1] = wc;
        iv[0] = 0; iv[1] = 0; iv[2] = 0;
        string sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
        cmm.FormStr0(ref n3, str3, "    Gross area:  A@g@ = ", " t@c@ . w@c@ = ", sresu,
            cmm.Format0(Lc, 0), " mm^2^");

        // Agv is reused as the weak-axis radius of gyration of a solid plate, tc/√12; tc = 10
        // gives 2.887 mm.
        Agv = tc / 3.464f;

        sfor0 = " tc / 3.464 = ";
        sv[0] = "tc";
        fv[0] = tc;
        iv[0] = 0;
        sresu = cmm.StrFormu(sfor0, sv, fv, iv, 1);
        cmm.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@yc@ = ", 
            " t@c@ / (12)^0.5^ = ", sresu, cmm.Format0(Agv, 1), " mm");

        // Apc is reused as slenderness: 1.2 × 100 as printed, divided by ryc; for example 120 /
        // 2.887 = 41.6.
        Apc = 120.00001f;
        Apc = Apc / Agv;

        sfor0 = " 1.2 x 100 / ryc = ";
        sv[0] = "ryc";
        fv[0] = Agv;
        iv[0] = 1;
        sresu = cmm.StrFormu(sfor0, sv, fv, iv, 1);
        cmm.FormStr0(ref n3, str3, " !r! = ", " k . L / r@yc@ = ", sresu, cmm.Format0(Apc, 1),
            "  ,   Assume:  k = 1.2 ");

        // λ = ρ·√(Fyp/(π²E)); with ρ = 41.6 and Fyp = 350 this gives about 0.55.
        Sl0 = Apc * Pow0(Fyp / (9.869605f * Es0),0.5f);

        float ei = 1.34f;
        // Column curve with exponent n = 1.34; for λ = 0.55 this gives fs ≈ 350 × 0.87 ≈ 305 MPa,
        // and fs tends to Fyp as λ tends to 0.
        fsc = Fyp * Pow0(1.0f + Pow0(Sl0, 2.0f * ei), -1.0f/ei);

        sfor0 = " Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =";
        sv[0] = "Slend"; sv[1] = "Fyp"; sv[2] = "Es0";
        fv[0] = Apc; fv[1] = Fyp; fv[2] = Es0;
        iv[0] = 1; iv[1] = 0; iv[2] = 0;
        sresu = cmm.StrFormu(sfor0, sv, fv, iv, 3);
        cmm.FormStr0(ref n3, str3, "  !l! = ", 
            " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ", sresu, cmm.Format0(Sl0, 2)
            );

        sfor0 = " Fyp x [1 + la^(2 x n)^ ]^(-1/n)^ =";
        sv[0] = "Fyp"; sv[1] = "la"; sv[2] = "n";
        fv[0] = Fyp; fv[1] = Sl0; fv[2] = ei;
        iv[0] = 0; iv[1] = 2; iv[2] = 2;
        sresu = cmm.StrFormu(sfor0, sv, fv, iv, 3);
        cmm.FormStr0(ref n3, str3, " f@s@ = ", " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ", sresu, 
            cmm.Format0(fsc, 1), " MPa");

        // Cr = 0.9·Ag·fs/1000; for example 0.9 × 2000 × 305 / 1000 ≈ 549 kN.
        Rnsc = 0.9f * Lc * fsc / 1000.0f;

        sfor0 = " 0.9 x Ag x fs /1,000 =";
        sv[0] = "Ag"; sv[1] = "fs";
        fv[0] = Lc; fv[1] = fsc;
        iv[0] = 0; iv[1] = 1;
        sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
        cmm.FormStr0(ref n3, str3, "  C@r@ = ", " !f! . A@g@.f@s@ = ", sresu, 
            cmm.Format0(Rnsc, 1), " kN, *Cl. 13.3.1* ");
        
        if (claw2 > 0)
        {
            // Same claw2 force scaling as the tension branch, now divided by Cr.
            Sl0 = Mathf.Abs(Pf) * (d1 - 2.0f * t1) * w1 / A0 / 2.0f / Rnsc;

            sfor0 = " |Pf| x (d1 - 2 x t1) x w1 / (2 x A0 x Cr) =";
            sv[0] = "Pf"; sv[1] = "Cr"; sv[2] = "A0"; sv[3] = "d1"; sv[4] = "t1"; sv[5] = "w1";
            fv[0] = Pf; fv[1] = Rnsc; fv[2] = A0; fv[3] = d1; fv[4] = t1; fv[5] = w1;
            iv[0] = 0; iv[1] = 1; iv[2] = 0; iv[3] = 1; iv[4] = 1; iv[5] = 1;
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 6);
            cmm.FormStr0(ref n3, str3, " P@f@. (d@1@ - 2 t@1@) . w@1@ / (2 A@0@. C@r@) = ", sresu,
                cmm.Format0(Sl0, 2));
        }
        else
        {
            Sl0 = Mathf.Abs(Pf) / 2.0f / Rnsc;

            sfor0 = " |Pf| / (2 x Cr) =";
            sv[0] = "Pf"; sv[1] = "Cr";
            fv[0] = Pf; fv[1] = Rnsc;
            iv[0] = 0; iv[1] = 1;
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
            cmm.FormStr0(ref n3, str3, " P@f@ / (2C@r@) = ", sresu,
                cmm.Format0(Sl0, 2));
        }

        if (Sl0 > Res0) Res0 = Sl0;
    }

    // Block shear runs after either branch whenever the plate is bolted, whatever the sign of Pf.
    if (bolt1 > 0)
    {
        // Connection Plates Block Shear
        cmm.FormStr0(ref n3, str3, "-");
        cmm.FormStr0(ref n3, str3, "  # Connection Plates Block Shear:# *Cl. 13.11(a)* ");

        // Shear planes run along both bolt lines, hence the factor 2; n0 = 3, p0 = 75, e0 = 40 and
        // tc = 10 give ((2 × 75) + 40) × 10 × 2 = 3800 mm².
        Agv = ((n0 - 1) * p0 + e0) * tc * 2.0f;

        sfor0 = " 2 x [(n0 - 1) x p0 + e0] x tc = ";
        sv[0] = "n0"; sv[1] = "p0"; sv[2] = "e0"; sv[3] = "tc"; 
        fv[0] = n0; fv[1] = p0; fv[2] = e0; fv[3] = tc; 
        iv[0] = 0; iv[1] = 0; iv[2] = 1; iv[3] = 0; 
        string sresu = cmm.StrFormu(sfor0, sv, fv, iv, 4);
        cmm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
            " 2[(n@0@ - 1).p@0@ + e] . t@c@  = ", sresu, cmm.Format0(Agv, 1), " mm^2^");

        // The tension path takes the narrower strip beside the bolt line; wc = 200 and g0 = 120
        // give 80 < 120, so Ant = (80 − 22) × 10 = 580 mm².
        if (g0 > wc - g0)
        {
            Apc = (wc - g0 - dh) * tc;

            sfor0 = " (wc - g0 - dh) x tc =";
            sv[0] = "wc"; sv[1] = "dh"; sv[2] = "tc"; sv[3] = "g0";
            fv[0] = wc; fv[1] = dh; fv[2] = tc; fv[3] = g0; 
            iv[0] = 0; iv[1] = 0; iv[2] = 1; iv[3] = 0; 
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 4);
            cmm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
                " (w@c@ - g@0@ - d@h@) . t@c@ = ", sresu,
                cmm.Format0(Apc, 1), " mm^2^");
        }
        else
        {
            Apc = (g0 - dh) * tc;

            sfor0 = " (g0 - dh) x tc =";
            sv[0] = "dh"; sv[1] = "tc"; sv[2] = "g0"; 
            fv[0] = dh; fv[1] = tc; fv[2] = g0; 
            iv[0] = 0; iv[1] = 1; iv[2] = 0; 
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 3);
            cmm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
                " (g@0@ - d@h@) . t@c@ = ", sresu,
                cmm.Format0(Apc, 1), " mm^2^");
        }

        // For example 0.75 × (580 × 450 + 0.6 × 3800 × 400) / 1000 ≈ 880 kN; the shear term uses
        // the mean of Fyp and Fup.
        Vr = 0.75f * 
            (1.0f * Apc * Fup + 0.6f * Agv * (Fyp + Fup) / 2.0f)
            / 1000.0f;

        sfor0 = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        sv[0] = "Ant"; sv[1] = "Fup"; sv[2] = "Agv"; sv[3] = "Fyp";
        fv[0] = Apc; fv[1] = Fup; fv[2] = Agv; fv[3] = Fyp;
        iv[0] = 1; iv[1] = 0; iv[2] = 1; iv[3] = 0;
        sresu = cmm.StrFormu(sfor0, sv, fv, iv, 4);
        cmm.FormStr0(ref n3, str3, " V@r@ = ", 
            " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 . A@gv@ . (F@yp@ + F@up@)/2 ] = ", sresu,
            cmm.Format0(Vr, 1), " kN");

        // The ratio uses the same force split as the plate checks above, divided here by Vr.
        if (claw2 > 0)
        {
            Sl0 = Mathf.Abs(Pf) * (d1 - 2.0f * t1) * w1 / A0 / 2.0f / Vr;

            sfor0 = " |Pf| x (d1 - 2 x t1) x w1 / (2 x A0 x Vr) =";
            sv[0] = "Pf"; sv[1] = "Vr"; sv[2] = "A0"; sv[3] = "d1"; sv[4] = "t1"; sv[5] = "w1";
            fv[0] = Pf; fv[1] = Vr; fv[2] = A0; fv[3] = d1; fv[4] = t1; fv[5] = w1;
            iv[0] = 0; iv[1] = 1; iv[2] = 0; iv[3] = 1; iv[4] = 1; iv[5] = 1;
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 6);
            cmm.FormStr0(ref n3, str3, " P@f@. (d@1@ - 2 t@1@) . w@1@ / (2 A@0@. V@r@) = ", sresu,
                cmm.Format0(Sl0, 2));
        }
        else
        {
            Sl0 = Mathf.Abs(Pf) / 2.0f / Vr;

            sfor0 = " |Pf| / (2 x Vr) =";
            sv[0] = "Pf"; sv[1] = "Vr";
            fv[0] = Pf; fv[1] = Vr;
            iv[0] = 0; iv[1] = 1;
            sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
            cmm.FormStr0(ref n3, str3, " P@f@ / (2V@r@) = ", sresu,
                cmm.Format0(Sl0, 2));
        }

        if (Sl0 > Res0) Res0 = Sl0;
    }
    // Dropping the references has no effect beyond the end of the method.
    sv = null;
    iv = null;
    fv = null;
    cmm = null;

    return;
}

/// <summary>
/// Finds the force per bolt Pfb from Pf and the bolt count n0. It then takes Vrb as the lowest of
/// the bolt shear, bearing and tear-out resistances, and records Pfb/Vrb in Res0; the brace section
/// type read through View picks which terms and thicknesses apply.
/// </summary>
public void BoltShear(int mid0, int cplate1, int n0, float Pf, float d0, float e0, float Fub, float tp, float Fyp,
     float Fup, float Fy, float Fu, float t1, float w1, float tc, float d1, float A0, int claw2)
{
    // shp1 and sre7 start at 1.0 so they are definitely assigned. They enter the minimum below
    // only for a W brace with connection plates, the one branch that sets them.
    float sRv, sRp, shp1 = 1.0f, sre2, sRrep3, sRrep4, sre6, sre7 = 1.0f, Rnsc;
    float ei;
    string sfor0; string[] sv = new string[10];
    float[] fv = new float[10];
    int[] iv = new int[10];
    // Section data comes from a View component on the same "Main Camera" object.
    View vew = GameObject.Find("Main Camera").GetComponent<View>();
    Commons cmm = GameObject.Find("Main Camera").GetComponent<Commons>();
    cmm.FormStr0(ref n3, str3, "-");
    cmm.FormStr0(ref n3, str3, "  # Bolt Shear:#");

    // mid0 must appear in MemID; MSection holds a 1-based index into SType, hence the − 1.
    int k0 = vew.MemID.IndexOf(mid0);
    // WT, W and 2L braces split the force over 2·n0 bolts; any other type, such as L, divides by
    // n0 alone.
    if (vew.SType[vew.MSection[k0] - 1] == "WT" || vew.SType[vew.MSection[k0] - 1] == "W" || vew.SType[vew.MSection[k0] - 1] == "2L")
    {
        if (claw2 > 0 && vew.SType[vew.MSection[k0] - 1] == "W")
        {
            // Only a W brace with claw2 set takes the web-area scaling; for example 500 × 0.36 / 3
            // / 2 = 30 kN with n0 = 3.
            sre2 = Mathf.Abs(Pf) * (d1 - 2.0f * t1) * w1 / A0 / ((float)n0) / 2.0f;

            sfor0 = " |Pf| x (d1 - 2 x t1) x w1 / (2 x A0 x n0) =";
            sv[0] = "Pf"; sv[1] = "n0"; sv[2] = "A0"; sv[3] = "d1"; sv[4] = "t1"; sv[5] = "w1";
            fv[0] = Pf; fv[1] = n0; fv[2] = A0; fv[3] = d1; fv[4] = t1; fv[5] = w1;
            iv[0] = 0; iv[1] = 1; iv[2] = 0; iv[3] = 1; iv[4] = 1; iv[5] = 1;
            string sresu = cmm.StrFormu(sfor0, sv, fv, iv, 6);
            cmm.FormStr0(ref n3, str3, " P@fb@ = P@f@. (d@1@ - 2 t@1@) . w@1@ / (2 A@0@. n@0@) = ",
                sresu, cmm.Format0(sre2, 1), " kN");
        }
        else
        {
            // For example |Pf| = 500 and n0 = 3 give 500 / 6 ≈ 83 kN per bolt; because this is
            // float division, n0 = 0 gives infinity rather than an exception.
            sre2 = Mathf.Abs(Pf) / ((float)n0) / 2.0f;

            sfor0 = " |Pf| / (2 x n0) = ";
            sv[0] = "Pf"; sv[1] = "n0";
            fv[0] = Pf; fv[1] = n0;
            iv[0] = 1; iv[1] = 0;
            string sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
            cmm.FormStr0(ref n3, str3, " P@fb@ = ", " P@f@ / (2 n@0@) = ", sresu, cmm.Format0(sre2, 0), " kN");
        }
    }
    else
    {
        sre2 = Mathf.Abs(Pf) / ((float)n0);

        sfor0 = " |Pf| / n0 = ";
        sv[0] = "Pf"; sv[1] = "n0";
        fv[0] = Pf; fv[1] = n0;
        iv[0] = 1; iv[1] = 0;
        string sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
        cmm.FormStr0(ref n3, str3, " P@fb@ = ", " P@f@ / n@0@ = ", sresu, cmm.Format0(sre2, 0), " kN");
    }

    cmm.FormStr0(ref n3, str3, "-");
    cmm.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
    // A W brace with connection plates counts two shear planes per bolt; every other case counts
    // one.
    if (vew.SType[vew.MSection[k0] - 1] == "W" && cplate1 > 0)
    {
        // For example Fub = 825 and d0 = 20: 0.336 × 825 × 314.16 / 1000 ≈ 87 kN per plane, so
        // about 174 kN for two.
        sRv = 0.6f * 0.8f * 2.0f * 0.7f * Fub * 3.1415927f * d0 * d0 / 4000.0f;

        sfor0 = "  0.6 x 0.8 x 2 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
        sv[0] = "Fub"; sv[1] = "d0";
        fv[0] = Fub; fv[1] = d0;
        iv[0] = 0; iv[1] = 0;
        string sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
        cmm.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ =",
            "  0.6 !f!@b@.(2).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", sresu, cmm.Format0(sRv, 0), " kN, *Cl. 13.12.1.2* ");
    }
    else
    {
        sRv = 0.6f * 0.8f * 1.0f * 0.7f * Fub * 3.1415927f * d0 * d0 / 4000.0f;

        sfor0 = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
        sv[0] = "Fub"; sv[1] = "d0";
        fv[0] = Fub; fv[1] = d0;
        iv[0] = 0; iv[1] = 0;
        string sresu = cmm.StrFormu(sfor0, sv, fv, iv, 2);
        cmm.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ =",
            "  0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", sresu, cmm.Format0(sRv, 0), " kN, *Cl. 13.12.1.2* ");
    }

    cmm.FormStr0(ref n3, str3, "-");
    cmm.FormStr0(ref n3, str3, "  * Gusset plate Bearing Resistance * ");
    // 2.4 is the printed 3 × 0.8; tp = 10, d0 = 20 and Fup = 450 give 216 kN.
    sRp = 2.4f * tp * d0 * Fup / 1000.0f;

    sfor0 = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
    sv[0] = "tp"; sv[1] = "d0"; sv[2] = "Fup";
    fv[0] = tp; fv[1] = d0; fv[2] = Fup;
    iv[0] = 1; iv[1] = 1; iv[2] = 0;
    string sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 3);
    cmm.FormStr0(ref n3, str3, "     V@rb2@ = ",
        " 3!f!@br@. t@p@.d@0@.F@up@  = ", sresu1, cmm.Format0(sRp, 0), " kN, *Cl. 13.12.1.2* ");

    cmm.FormStr0(ref n3, str3, "-");
    cmm.FormStr0(ref n3, str3, " * Bracing Bearing Resistance * ");
    // A W brace bears on w1; all other types bear on t1.
    if (vew.SType[vew.MSection[k0] - 1] == "W")
    {
        sre6 = 2.4f * w1 * d0 * Fu / 1000.0f;

        sfor0 = " 3 x 0.8 x w1 x d0 x Fu /1,000 = ";
        sv[0] = "w1"; sv[1] = "d0"; sv[2] = "Fu";
        fv[0] = w1; fv[1] = d0; fv[2] = Fu;
        iv[0] = 1; iv[1] = 1; iv[2] = 0;
        sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 3);
        cmm.FormStr0(ref n3, str3, "  V@rb3@ = ",
            " !f!@br@. w@1@. d@0@.F@u@ = ", sresu1, cmm.Format0(sre6, 0), " kN, *Cl. 13.12.1.2* ");
    }
    else
    {
        sre6 = 2.4f * t1 * d0 * Fu / 1000.0f;

        sfor0 = " 3 x 0.8 x t1 x d0 x Fu /1,000 = ";
        sv[0] = "t1"; sv[1] = "d0"; sv[2] = "Fu";
        fv[0] = t1; fv[1] = d0; fv[2] = Fu;
        iv[0] = 1; iv[1] = 1; iv[2] = 0;
        sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 3);
        cmm.FormStr0(ref n3, str3, " V@rb3@ = ",
            " 3!f!@br@. t@1@. d@0@. F@u@  = ", sresu1, cmm.Format0(sre6, 0), " kN, *Cl. 13.12.1.2* ");
    }

    cmm.FormStr0(ref n3, str3, "-");
    cmm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
    // ei is reused here as a thickness, tp now and 2·tc further down.
    ei = tp;
    // Tear-out along two planes with the mean of yield and ultimate stress; e0 = 40, tp = 10 and
    // 350 + 450 give 0.9 × 40 × 10 × 800 / 2000 = 144 kN.
    sRrep4 = 2.0f * 0.6f * 0.75f * e0 * ei * (Fyp + Fup) / 2000.0f;

    sfor0 = " 2 x 0.6 x 0.75 x e0 x tp x (Fyp + Fup) / 2,000 = ";
    sv[0] = "tp"; sv[1] = "Fyp"; sv[2] = "Fup";  sv[3] = "e0";
    fv[0] = tp; fv[1] = Fyp; fv[2] = Fup; fv[3] = e0;
    iv[0] = 1; iv[1] = 0; iv[2] = 0; iv[3] = 1;
    sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 4);
    cmm.FormStr0(ref n3, str3, " V@rb4@ = ",
        " 2 (0.6)!f!@u@ . e . t@p@. (F@yp@ + F@up@)/2 = ", sresu1, cmm.Format0(sRrep4, 0), " kN, *Cl. 13.11* ");

    cmm.FormStr0(ref n3, str3, "-");
    cmm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
    // WT, L and 2L tear out through t1; any other type, W included, uses w1.
    if (vew.SType[vew.MSection[k0] - 1] == "WT" || vew.SType[vew.MSection[k0] - 1] == "L" || vew.SType[vew.MSection[k0] - 1] == "2L")
    {
        sRrep3 = 2.0f * 0.6f * 0.75f * e0 * t1 * (Fy + Fu) / 2000.0f;

        sfor0 = " 2 x 0.6 x 0.75 x e0 x t1 x (Fy + Fu) / 2,000 = ";
        sv[0] = "t1"; sv[1] = "Fy"; sv[2] = "Fu"; sv[3] = "e0";
        fv[0] = t1; fv[1] = Fy; fv[2] = Fu; fv[3] = e0;
        iv[0] = 1; iv[1] = 0; iv[2] = 0; iv[3] = 1;
        sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 4);
        cmm.FormStr0(ref n3, str3, "  V@rb5@ = ",
            " 2(0.6). !f!@u@ . e .t@1@. (F@y@ + F@u@)/2 = ", sresu1, cmm.Format0(sRrep3, 0), " kN, *Cl. 13.11* ");
    }
    else
    {
        sRrep3 = 2.0f * 0.6f * 0.75f * e0 * w1 * (Fy + Fu) / 2000.0f;

        sfor0 = " 2 x 0.6 x 0.75 x e0 x w1 x (Fy + Fu) / 2,000 = ";
        sv[0] = "w1"; sv[1] = "Fy"; sv[2] = "Fu"; sv[3] = "e0";
        fv[0] = w1; fv[1] = Fy; fv[2] = Fu; fv[3] = e0;
        iv[0] = 1; iv[1] = 0; iv[2] = 0; iv[3] = 1;
        sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 4);
        cmm.FormStr0(ref n3, str3, " V@rb5@ = ",
            " 2(0.6).!f!@u@ . e .w@1@. (F@y@ + F@u@)/2 = ", sresu1, cmm.Format0(sRrep3, 0), " kN, *Cl. 13.11*");
    }

    // The two connection plate terms apply only to a W brace with plates, matching the
    // double-shear case above.
    if (cplate1 > 0 && vew.SType[vew.MSection[k0] - 1] == "W")
    {
        cmm.FormStr0(ref n3, str3, "-");
        cmm.FormStr0(ref n3, str3, "  * Connection plate Bearing Resistance * ");
        // Bearing on both plates: twice 2.4·tc·d0·Fup, for example 4.8 × 10 × 20 × 450 / 1000 =
        // 432 kN.
        shp1 = 4.8f * tc * d0 * Fup / 1000.0f;

        sfor0 = " 2 x 3 x 0.8 x tc x d0 x Fup /1,000 = ";
        sv[0] = "tc"; sv[1] = "d0"; sv[2] = "Fup";
        fv[0] = tc; fv[1] = d0; fv[2] = Fup;
        iv[0] = 1; iv[1] = 1; iv[2] = 0;
        sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 3);
        cmm.FormStr0(ref n3, str3, " V@rb6@ = ",
            " 2[3!f!@br@. t@c@. d@0@. F@up@] = ", sresu1, cmm.Format0(shp1, 0), " kN, *Cl. 13.11* ");

        cmm.FormStr0(ref n3, str3, "-");
        cmm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");
        // Two plates of thickness tc, so the tear-out thickness is 2·tc.
        ei = 2.0f * tc;
        sre7 = 2.0f * 0.6f * 0.75f * e0 * ei * (Fyp + Fup) / 2000.0f;

        sfor0 = " 2 x 2 x 0.6 x 0.75 x e0 x tc x (Fyp + Fup) / 2,000 = ";
        sv[0] = "tc"; sv[1] = "Fyp"; sv[2] = "Fup"; sv[3] = "e0";
        fv[0] = tc; fv[1] = Fyp; fv[2] = Fup; fv[3] = e0;
        iv[0] = 1; iv[1] = 0; iv[2] = 0; iv[3] = 0;
        sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 4);
        cmm.FormStr0(ref n3, str3, " V@rb7@ = ",
            " 2[2(0.6).!f!@u@ .e@0@ .t@c@. (F@yp@ + F@up@)/2]= ", sresu1, cmm.Format0(sre7, 0), " kN, *Cl. 13.11* ");
    }

    cmm.FormStr0(ref n3, str3, "-");
    // Vrb is the smallest term; shp1 and sre7 join only in the branch that computed them.
    Rnsc = sRv;
    if (sRp < Rnsc) Rnsc = sRp;
    if (sre6 < Rnsc) Rnsc = sre6;
    if (sRrep4 < Rnsc) Rnsc = sRrep4;
    if (sRrep3 < Rnsc) Rnsc = sRrep3;
    if (cplate1 > 0 && vew.SType[vew.MSection[k0] - 1] == "W")
    {
        if (shp1 < Rnsc) Rnsc = shp1;
        if (sre7 < Rnsc) Rnsc = sre7;

        sfor0 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
        sv[0] = "Vrb1"; sv[1] = "Vrb2";
        sv[2] = "Vrb3"; sv[3] = "Vrb4"; sv[4] = "Vrb5";
        sv[5] = "Vrb6"; sv[6] = "Vrb7";
        fv[0] = sRv;
        fv[1] = sRp; fv[2] = sre6; fv[3] = sRrep4;
        fv[4] = sRrep3; fv[5] = shp1; fv[6] = sre7;
        iv[0] = 0; iv[1] = 0; iv[2] = 0; iv[3] = 0;
        iv[4] = 0; iv[5] = 0; iv[6] = 0;
        sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 7);
        cmm.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", 
            " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@,  V@rb6@,  V@rb7@] = ", 
            sresu1, cmm.Format0(Rnsc, 1), " kN");
    }
    else
    {
        sfor0 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5] =";
        sv[0] = "Vrb1"; sv[1] = "Vrb2";
        sv[2] = "Vrb3"; sv[3] = "Vrb4"; sv[4] = "Vrb5";
        fv[0] = sRv;
        fv[1] = sRp; fv[2] = sre6; fv[3] = sRrep4;
        fv[4] = sRrep3;
        iv[0] = 0; iv[1] = 0; iv[2] = 0; iv[3] = 0;
        iv[4] = 0;
        sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 5);
        cmm.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ",
            " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@] = ", sresu1, cmm.Format0(Rnsc, 1), " kN");
    }

    cmm.FormStr0(ref n3, str3, "-");
    // shp1 is free to reuse once the minimum is taken; here it becomes the utilisation Pfb/Vrb,
    // for example 83 / 144 = 0.58.
    shp1 = sre2 / Rnsc;

    sfor0 = "  Pfb / Vrb =";
    sv[0] = "Pfb"; sv[1] = "Vrb";
    fv[0] = sre2; fv[1] = Rnsc;
    iv[0] = 0; iv[1] = 0;
    sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 2);
    cmm.FormStr0(ref n3, str3, "  P@fb@ / V@rb@ = ", sresu1, cmm.Format0(shp1, 2));
    if (shp1 > Res0) Res0 = shp1;

    sv = null;
    iv = null;
    fv = null;
    cmm = null;
    vew = null;
    return;
}

/// <summary>
/// Checks the gusset in compression over the Whitmore length L0 with radius of gyration ry and area
/// Apc. It uses the same buckling curve as the plate check and puts |Pf|/Cr into Res0 without
/// halving the force.
/// </summary>
public void GPlateCom(float L0, float ry, float Fyp, float Apc, float Pf)
{
    float Sl0, fsc, Rnsc, Slend;
    string sfor0; string[] sv = new string[10];
    float[] fv = new float[10];
    int[] iv = new int[10];
    Commons cmm = GameObject.Find("Main Camera").GetComponent<Commons>();
    float Es0 = 200000.0f;

    cmm.FormStr0(ref n3, str3, "-");
    cmm.FormStr0(ref n3, str3, "  # Gusset Plate in Compression:#");

    cmm.FormStr0(ref n3, str3, "-");
    cmm.FormStr0(ref n3, str3, " the effective length of the Whitmore section:  L@0@ = ", 
        cmm.Format0(L0, 0), " mm");

    // k = 1.2 is fixed; L0 = 200 and ry = 2.887 give ρ ≈ 83.1.
    Slend = 1.2f * L0 / ry;

    sfor0 = " 1.2 x L0 / ry = ";
    sv[0] = "L0"; sv[1] = "ry";
    fv[0] = L0; fv[1] = ry;
    iv[0] = 0; iv[1] = 1;
    string sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 2);
    cmm.FormStr0(ref n3, str3, " !r! = ", 
        " k . L@0@ / r@y@ = ", sresu1, cmm.Format0(Slend, 1),
        "  ,  Assume:  k = 1.2 ");

    Sl0 = Slend * Pow0(Fyp / (9.869605f * Es0), 0.5f);
    float ei = 1.34f;
    // Same n = 1.34 curve; ρ = 83.1 with Fyp = 350 gives λ ≈ 1.11 and fs ≈ 350 × 0.54 ≈ 188 MPa.
    fsc = Fyp * Pow0(1.0f + Pow0(Sl0, 2.0f * ei), -1.0f / ei);

    sfor0 = " Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =";
    sv[0] = "Slend"; sv[1] = "Fyp"; sv[2] = "Es0";
    fv[0] = Slend; fv[1] = Fyp; fv[2] = Es0;
    iv[0] = 1; iv[1] = 0; iv[2] = 0;
    sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 3);
    cmm.FormStr0(ref n3, str3, " !l! = ",
        " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ", sresu1, cmm.Format0(Sl0, 2));

    sfor0 = " Fyp x [1 + la^(2xn)^ ]^(-1/n)^ =";
    sv[0] = "Fyp"; sv[1] = "la"; sv[2] = "n";
    fv[0] = Fyp; fv[1] = Sl0; fv[2] = ei;
    iv[0] = 0; iv[1] = 2; iv[2] = 2;
    sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 3);
    cmm.FormStr0(ref n3, str3, " f@s@ = ", 
        " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ", sresu1, cmm.Format0(fsc, 1), " MPa");

    // For example Apc = 3000 mm² gives 0.9 × 3000 × 188 / 1000 ≈ 508 kN.
    Rnsc = 0.9f * Apc * fsc / 1000.0f;

    sfor0 = " 0.9 x Apc x fs /1,000 =";
    sv[0] = "Apc"; sv[1] = "fs";
    fv[0] = Apc; fv[1] = fsc;
    iv[0] = 0; iv[1] = 1;
    sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 2);
    cmm.FormStr0(ref n3, str3, " C@r@ = ", " !f! . A@pc@.f@s@ = ", sresu1, cmm.Format0(Rnsc, 1), " kN, *Cl. 13.3.1* ");

    // The whole of |Pf| is carried here; Pf = 500 gives about 0.98.
    float sresi = Mathf.Abs(Pf) / Rnsc;

    sfor0 = " |Pf| / Cr =";
    sv[0] = "Pf"; sv[1] = "Cr";
    fv[0] = Pf; fv[1] = Rnsc;
    iv[0] = 1; iv[1] = 1;
    sresu1 = cmm.StrFormu(sfor0, sv, fv, iv, 2);
    cmm.FormStr0(ref n3, str3, " P@f@ / C@r@ = ", sresu1, cmm.Format0(sresi, 2));

    if (sresi > Res0) Res0 = sresi;

    sv = null;
    iv = null;
    fv = null;
    cmm = null;
}
}
