/*
 * Runs AISC strength checks on a diagonal brace connection and writes each step into the shared
 * report table str3. USGrossSec computes the Whitmore gross area Apc and the plate ry, and these
 * outputs match the Apc and ry parameters of USGPlateCom and USGPlateTen. Those two check the
 * gusset plate in compression, then in tension yielding, rupture and block shear, and
 * USTenFracture checks the brace member itself. Every check divides its demand by its available
 * strength and raises the field Res0 when the ratio is larger, so Res0 holds the largest ratio
 * seen. Each method looks up the Commons and View components on the object named "Main Camera" at
 * every call, and the small helpers at the end handle bolt-group geometry, vector alignment and
 * duplicate detection.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public partial class Diagonal : MonoBehaviour
{
/////////////////Gusset Plate//////////////
    public void USGPlateCom(bool optLRFD, float L0, float ry, float Fyp, float Apc, float Pu)
    {
        // Commons is found again on every call rather than cached. Its FormStr0 appends report
        // rows, and StrFormu receives a formula text together with index-aligned arrays of names,
        // values and VarGp integers.
        Commons SupportScript = GameObject.Find("Main Camera").GetComponent<Commons>();

        // fPr1 ends up as the available compressive strength: φ·Pn under LRFD or Pn/Ω under ASD.
        // The demand Pu is divided by it at the end of the method.
        float fPr1;
        // Elastic modulus in ksi used in the Euler stress. The report prints it as E.
        float Es0 = 29000;

        // The "-" rows and the #-wrapped titles mark section breaks in the report. n3 is passed by
        // reference, so FormStr0 can move the shared row position used by every check.
        SupportScript.FormStr0(ref n3, this.str3, "-");
        SupportScript.FormStr0(ref n3, this.str3, "  # Gusset Plate in Compression:#");
        SupportScript.FormStr0(ref n3, this.str3, "-");
        SupportScript.FormStr0(ref n3, this.str3, " effective length of the Whitmore section:" + "  " + "L@0@ = ", SupportScript.Format0(L0, 2), " in.");

        // Elastic buckling stress with an effective length of 1.2·L0. Example: L0 = 10 in and ry =
        // 0.1443 in (a 0.5 in plate) give a slenderness of 83.2, and Fe = π²·29000 / 6920 ≈ 41.4
        // ksi.
        float Fe = Mathf.PI * Mathf.PI * Es0 / Pow0(1.2f * L0 / ry, 2);
        string formusgpnominalC = " 3.14^2^ x Es0 / (1.2 x L0 / ry)^2^ =";
        string[] VarNames = { "ry", "Es0", "L0" };
        float[] VarValue = { ry, Es0, L0 };
        // The name, value and VarGp arrays are index-aligned, and the count passed to StrFormu
        // equals their length in every call here.
        int[] VarGp = { 3, 0, 2 };
        string strformusgpnominalC = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 3);
        SupportScript.FormStr0(ref n3, this.str3, " F@e@ = ", " !p!^2^ . E / (1.2 L@0@ / r@y@)^2^ = ", strformusgpnominalC,
            SupportScript.Format0(Fe, 1), " ksi, *E3-4* ");

        float Fcr;

        // The 0.44·Fyp threshold chooses between the inelastic curve (E3-2) and the elastic one
        // (E3-3). Continuing the example with Fyp = 36 ksi: 41.4 ≥ 15.84, so Fcr = 36·0.658^0.869
        // ≈ 25.0 ksi.
        if (Fe >= 0.44f * Fyp)
        {
            Fcr = Fyp * Pow0(0.658f, (Fyp / Fe)); //AISC E3-2
            SupportScript.FormStr0(ref n3, this.str3, " F@e@ &ge; 0.44 F@yp@" + ",  ");
            formusgpnominalC = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] =";
            VarNames = new string[] { "Fyp", "Fe" }; VarValue = new float[] { Fyp, Fe }; VarGp = new int[] { 0, 1 };
            strformusgpnominalC = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", strformusgpnominalC,
                SupportScript.Format0(Fcr, 1), " ksi,  *E3-2* ");
        }
        else
        {
            // Elastic branch. Example: Fe = 12 ksi gives Fcr = 10.5 ksi, which no longer depends
            // on Fyp.
            Fcr = 0.877f * Fe;    //AISC E3-3
            SupportScript.FormStr0(ref n3, this.str3, " F@e@ &lt; 0.44 F@yp@" + ",  ");
            formusgpnominalC = " 0.877 x Fe =";
            VarNames = new string[] { "Fe" }; VarValue = new float[] { Fe }; VarGp = new int[] { 1 };
            strformusgpnominalC = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 1);
            SupportScript.FormStr0(ref n3, this.str3, " F@cr@ = ", " 0.877 F@e@ = ", strformusgpnominalC,
                SupportScript.Format0(Fcr, 1), " ksi, *E3-3* ");
        }

        // Both branches use the same nominal Apc·Fcr. LRFD multiplies it by 0.9 and ASD divides it
        // by 1.67. Example: Apc = 6 in² and Fcr = 25 ksi give 135 kips under LRFD and 89.8 kips
        // under ASD.
        if (optLRFD)
        {
            fPr1 = 0.9f * Apc * Fcr;
            formusgpnominalC = " 0.9 x Apc x Fcr =";
            VarNames = new string[] { "Apc", "Fcr" }; VarValue = new float[] { Apc, Fcr }; VarGp = new int[] { 2, 1 };
            strformusgpnominalC = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " P@c@ = ", " !f! . A@pc@. F@cr@ = ", strformusgpnominalC,
                SupportScript.Format0(fPr1, 1), " kips, *E2-1* ");
        }
        else
        {
            fPr1 = Apc * Fcr / 1.67f;
            formusgpnominalC = " Apc x Fcr / 1.67 =";
            VarNames = new string[] { "Apc", "Fcr" }; VarValue = new float[] { Apc, Fcr }; VarGp = new int[] { 2, 1 };
            strformusgpnominalC = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " P@c@ = ", " A@pc@. F@cr@ / &Omega; = ",
                strformusgpnominalC, SupportScript.Format0(fPr1, 1), " kips, *E2-1* ");
        }

        // The absolute value keeps the ratio positive whatever the sign of Pu. Example: Pu = 100
        // and Pc = 135 give 0.74.
        float strt1 = Mathf.Abs(Pu) / fPr1;
        formusgpnominalC = " |Pu| / Pc =";
        VarNames = new string[] { "Pu", "Pc" }; VarValue = new float[] { Pu, fPr1 }; VarGp = new int[] { 1, 1 };
        strformusgpnominalC = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);

        // Only the printed label changes between P@u@ and P@a@. The ratio is identical in both
        // branches.
        if (optLRFD)
        {
            SupportScript.FormStr0(ref n3, this.str3, " P@u@ / P@c@ = ", strformusgpnominalC, SupportScript.Format0(strt1, 2));
        }
        else
        {
            SupportScript.FormStr0(ref n3, this.str3, " P@a@ / P@c@ = ", strformusgpnominalC, SupportScript.Format0(strt1, 2));
        }

        // Res0 is a running maximum shared by all checks on this Diagonal. Nothing here lowers it,
        // so it keeps the worst ratio across every method that runs.
        if (strt1 > this.Res0)
        {
            this.Res0 = strt1;
        }



    }

    /// <summary>
    /// Runs up to three gusset checks in a fixed order: yielding on Apc, rupture on Apc, then block
    /// shear. Block shear runs only when bolted and the member is W, WT, or 2L with strNormal0
    /// equal to "Y". The bolt layout arguments n0, p0, e0, g0 and dh are used only by block shear.
    /// </summary>
    public void USGPlateTen(int bolt1, bool optLRFD, int mid0, string strNormal0, float tp, float Apc,
      float Fyp, float Fup, float Pu, int n0, float p0, float e0, float g0, float dh)
    {
        float strt1, fPr1, Ant, Anv, Agv;
        string[] VarNames;
        float[] VarValue;
        int[] VarGp;
        string formusgpnominalC, Strformusgpnominal;

        // MemID.IndexOf turns the member id into a list position. The -1 applied to MSection
        // before indexing SType implies that MSection stores one-based section numbers.
        View Mview = GameObject.Find("Main Camera").GetComponent<View>();
        Commons SupportScript = GameObject.Find("Main Camera").GetComponent<Commons>();
        int id0 = Mview.MemID.IndexOf(mid0);

        SupportScript.FormStr0(ref n3, this.str3, "-");
        SupportScript.FormStr0(ref n3, this.str3, "  # Gusset Plate Tensile Yielding#");

        if (optLRFD)
        {
            // Tensile yielding on the Whitmore gross area, with φ = 0.9 (D2-1). Example: 0.9·6·36
            // = 194.4 kips.
            fPr1 = 0.9f * Apc * Fyp;
            formusgpnominalC = " 0.9 x Apc x Fyp =";
            VarNames = new string[] { "Apc", "Fyp" }; VarValue = new float[] { Apc, Fyp }; VarGp = new int[] { 2, 0 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " T@c@ = ", " !f!. A@pc@. F@yp@ = ",
                Strformusgpnominal, SupportScript.Format0(fPr1, 1), " kips, *D2-1* ");

            // tensile yield strength ratio 
            strt1 = Pu / fPr1;
            // Unlike the compression check, Pu is used with its sign here. A negative Pu gives a
            // negative ratio, which cannot raise Res0 once Res0 is zero or more.
            formusgpnominalC = " Pu / Tc0 =";
            VarNames = new string[] { "Pu", "Tc0" }; VarValue = new float[] { Pu, fPr1 }; VarGp = new int[] { 1, 1 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " P@u@ / T@c@ = ", Strformusgpnominal, SupportScript.Format0(strt1, 2));

        }
        else
        {
            // ASD yielding uses Ω = 1.67, so the same example gives 6·36/1.67 = 129.3 kips.
            fPr1 = Apc * Fyp / 1.67f;
            formusgpnominalC = " Apc x Fyp / 1.67 =";
            VarNames = new string[] { "Apc", "Fyp" }; VarValue = new float[] { Apc, Fyp }; VarGp = new int[] { 2, 0 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " T@c@ = ", " A@pc@. F@yp@ / &Omega; = ",
                Strformusgpnominal, SupportScript.Format0(fPr1, 1), " kips, *D2-1* ");

            // tensile yield strength ratio 
            strt1 = Pu / fPr1;
            formusgpnominalC = " Pu / Tc0 =";
            VarNames = new string[] { "Pu", "Tc0" }; VarValue = new float[] { Pu, fPr1 }; VarGp = new int[] { 1, 1 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " P@a@ / T@c@ = ", Strformusgpnominal, SupportScript.Format0(strt1, 2));


        }

        // This comparison must come before the rupture block, because rupture overwrites both fPr1
        // and strt1. Moving it later would lose the yield ratio.
        if (strt1 > this.Res0)
        {
            this.Res0 = strt1;
        }

        SupportScript.FormStr0(ref n3, this.str3, "-");
        SupportScript.FormStr0(ref n3, this.str3, "  # Gusset Plate Tensile Rupture#");

        if (optLRFD)
        {
            // Rupture uses Fup on the same area Apc, with no hole deduction, and φ = 0.75 (D2-2).
            // Example: 0.75·6·58 = 261 kips.
            fPr1 = 0.75f * Apc * Fup;
            formusgpnominalC = " 0.75 x Apc x Fup =";
            VarNames = new string[] { "Apc", "Fup" }; VarValue = new float[] { Apc, Fup }; VarGp = new int[] { 2, 0 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " T@c@ = ", " !f!. A@pc@. F@up@ = ",
                Strformusgpnominal, SupportScript.Format0(fPr1, 1), " kips, *D2-2* ");

            // tensile rupture strength ratio 
            strt1 = Pu / fPr1;
            formusgpnominalC = " Pu / Tc0 =";
            VarNames = new string[] { "Pu", "Tc0" }; VarValue = new float[] { Pu, fPr1 }; VarGp = new int[] { 1, 1 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " P@u@ / T@c@ = ", Strformusgpnominal, SupportScript.Format0(strt1, 2));

        }
        else
        {
            // ASD rupture uses Ω = 2.0, so 6·58/2 = 174 kips.
            fPr1 = Apc * Fup / 2f;
            formusgpnominalC = " Apc x Fup / 2.0 =";
            VarNames = new string[] { "Apc", "Fup" }; VarValue = new float[] { Apc, Fup }; VarGp = new int[] { 2, 0 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " T@c@ = ", " A@pc@. F@up@ / &Omega; = ",
                Strformusgpnominal, SupportScript.Format0(fPr1, 1), " kips, *D2-2* ");

            // tensile rupture strength ratio 
            strt1 = Pu / fPr1;
            formusgpnominalC = " Pu / Tc0 =";
            VarNames = new string[] { "Pu", "Tc0" }; VarValue = new float[] { Pu, fPr1 }; VarGp = new int[] { 1, 1 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " P@a@ / T@c@ = ", Strformusgpnominal, SupportScript.Format0(strt1, 2));
        }

        // Raises Res0 with the rupture ratio before the optional block shear check reuses strt1.
        if (strt1 > this.Res0)
        {
            this.Res0 = strt1;
        }


        // Block shear is skipped for welded connections (bolt1 ≤ 0) and for section types outside
        // the listed ones. In those cases only yielding and rupture feed Res0.
        if (bolt1 > 0)
        {
            if (Mview.SType[Mview.MSection[id0] - 1] == "W" || Mview.SType[Mview.MSection[id0] - 1] == "WT" ||
                (Mview.SType[Mview.MSection[id0] - 1] == "2L" && strNormal0 == "Y"))
            {
                SupportScript.FormStr0(ref n3, this.str3, "-");
                SupportScript.FormStr0(ref n3, this.str3, "  # Gusset Plate Block Shear:#");

                // Gross shear area of two planes along the bolt line, each (n0−1)·p0 + e0 long.
                // Example: n0 = 3, p0 = 3, e0 = 1.5 and tp = 0.5 give 2·7.5·0.5 = 7.5 in².
                Agv = 2f * ((n0 - 1) * p0 + e0) * tp;
                formusgpnominalC = " 2 x [(n0 - 1) x p0 + e0] x tp = ";
                VarNames = new string[] { "n0", "p0", "e0", "tp" };
                VarValue = new float[] { n0, p0, e0, tp };
                VarGp = new int[] { 0, 2, 2, 2 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 4);
                SupportScript.FormStr0(ref n3, this.str3, " Gross area in shear for block failure" + ":   " + "A@gv@ = ",
                    " 2[(n@0@ - 1).p@0@ + e@0@] . t@p@  = ", Strformusgpnominal, SupportScript.Format0(Agv, 2), " in.^2^");

                // Each plane loses n0 − 0.5 hole diameters, so the end hole counts as half. With
                // dh = 0.875: 7.5 − 2·0.875·2.5·0.5 = 5.31 in².
                Anv = Agv - dh * (n0 - 0.5f) * tp * 2;
                formusgpnominalC = " Agv - 2 x dh x (n0 - 0.5) x tp =";
                VarNames = new string[] { "Agv", "dh", "tp", "n0" };
                VarValue = new float[] { Agv, dh, tp, n0 };
                VarGp = new int[] { 2, 3, 2, 0 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 4);
                SupportScript.FormStr0(ref n3, this.str3, " Net area in shear for block failure" + ":  " + "A@nv@ = ",
                    " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . t@p@ = ", Strformusgpnominal, SupportScript.Format0(Anv, 2), " in.^2^");

                // Tension area of one gauge width less one hole. Example: (3 − 0.875)·0.5 = 1.06
                // in².
                Ant = (g0 - dh) * tp;
                formusgpnominalC = " (g0 - dh) x tp =";
                VarNames = new string[] { "dh", "tp", "g0" };
                VarValue = new float[] { dh, tp, g0 };
                VarGp = new int[] { 3, 2, 2 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 3);
                SupportScript.FormStr0(ref n3, this.str3, " Net area in tension for block failure" + ":  " + "A@nt@ = ",
                    " (g@0@ - d@h@) . t@p@ = ", Strformusgpnominal, SupportScript.Format0(Ant, 2), " in.^2^");

                float Vc1;
                float Vc2;
                // Vc1 pairs tension rupture with shear yielding on Agv, and Vc2 pairs it with
                // shear rupture on Anv. Example, LRFD with Fyp = 36 and Fup = 58: Vc1 = 0.75·(61.6
                // + 162) ≈ 167.7 and Vc2 = 0.75·(61.6 + 184.9) ≈ 184.9.
                if (optLRFD)
                {
                    Vc1 = 0.75f * (Ant * Fup + 0.6f * Agv * Fyp);
                    formusgpnominalC = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
                    VarNames = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                    VarValue = new float[] { Ant, Fyp, Agv, Fup };
                    VarGp = new int[] { 2, 0, 2, 0 };
                    Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 4);
                    SupportScript.FormStr0(ref n3, this.str3, " V@c1@ = ",
                        " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", Strformusgpnominal, SupportScript.Format0(Vc1, 1), " kips, *J4-5*  ");

                    Vc2 = 0.75f * (Ant * Fup + 0.6f * Anv * Fup);
                    formusgpnominalC = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
                    VarNames = new string[] { "Ant", "Fup", "Anv" };
                    VarValue = new float[] { Ant, Fup, Anv };
                    VarGp = new int[] { 2, 0, 2 };
                    Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 3);
                    SupportScript.FormStr0(ref n3, this.str3, " V@c2@ = ",
                        " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", Strformusgpnominal, SupportScript.Format0(Vc2, 1), " kips, *J4-5*  ");
                }
                else
                {
                    // The ASD versions divide the same sums by 2.0 instead of multiplying by 0.75.
                    Vc1 = (Ant * Fup + 0.6f * Agv * Fyp) / 2f;
                    formusgpnominalC = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
                    VarNames = new string[] { "Ant", "Fyp", "Agv", "Fup" };
                    VarValue = new float[] { Ant, Fyp, Agv, Fup };
                    VarGp = new int[] { 2, 0, 2, 0 };
                    Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 4);
                    SupportScript.FormStr0(ref n3, this.str3, " V@c1@ = ",
                        " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", Strformusgpnominal, SupportScript.Format0(Vc1, 1), " kips, *J4-5*  ");

                    Vc2 = (Ant * Fup + 0.6f * Anv * Fup) / 2f;
                    formusgpnominalC = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
                    VarNames = new string[] { "Ant", "Fup", "Anv" };
                    VarValue = new float[] { Ant, Fup, Anv };
                    VarGp = new int[] { 2, 0, 2 };
                    Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 3);
                    SupportScript.FormStr0(ref n3, this.str3, " V@c2@ = ",
                        " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", Strformusgpnominal, SupportScript.Format0(Vc2, 1), " kips, *J4-5*  ");
                }


                // The smaller of the two governs. In the example Vc1 ≈ 167.7 kips is kept.
                float strv = Vc1;

                if (strv > Vc2)
                {
                    strv = Vc2;
                }

                formusgpnominalC = " Min. [ Vc1,  Vc2] =";
                VarNames = new string[] { "Vc1", "Vc2" }; VarValue = new float[] { Vc1, Vc2 }; VarGp = new int[] { 1, 1 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
                SupportScript.FormStr0(ref n3, this.str3, " V@c@ = ",
                  " Min. [ V@c1@,  V@c2@] = ", Strformusgpnominal, SupportScript.Format0(strv, 1), " kips");

                // checks
                strt1 = Pu / strv;
                // The ratio uses the signed Pu against the governing block shear strength, like
                // the other tension checks.
                formusgpnominalC = "  Pu / Vc =";
                VarNames = new string[] { "Pu", "Vc" }; VarValue = new float[] { Pu, strv }; VarGp = new int[] { 1, 1 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
                if (optLRFD)
                {
                    SupportScript.FormStr0(ref n3, this.str3, "   P@u@ / V@c@ = ", Strformusgpnominal, SupportScript.Format0(strt1, 2));
                }
                else
                {
                    SupportScript.FormStr0(ref n3, this.str3, "   P@a@ / V@c@ = ", Strformusgpnominal, SupportScript.Format0(strt1, 2));
                }

                if (strt1 > this.Res0)
                {
                    this.Res0 = strt1;
                }


            }
        }
    }


    /// <summary>
    /// Checks the brace member in tension. It finds the gross area Agt and effective net area Ae1
    /// from the section type in View.SType, then computes yielding (always) and fracture (only when
    /// bolt1 &gt; 0). The smaller strength is compared with Pu.
    /// </summary>
    public void USTenFracture(int bolt1, bool optLRFD, int mid0, float x0, float A0, int n0, float p0,
      float d0, float b0, float t0, float w0, float dh, int cplate1, float Fy, float Fu, float Pu)
    {

        // Both start at 1, so they hold a value when no section branch assigns them. Ae1 is read
        // only on the bolted path.
        float Agt = 1f, Ae1 = 1f;

        // Ts2 stays 0 unless a bolted branch sets it, and it is only read when bolt1 > 0.
        float U, Ts1, Ts2 = 0f;

        float fPr1, strt1;

        string[] VarNames;
        float[] VarValue;
        int[] VarGp;
        string formusgpnominalC, Strformusgpnominal;

        View Mview = GameObject.Find("Main Camera").GetComponent<View>();
        Commons SupportScript = GameObject.Find("Main Camera").GetComponent<Commons>();
        int id0 = Mview.MemID.IndexOf(mid0);

        SupportScript.FormStr0(ref n3, this.str3, "-");
        SupportScript.FormStr0(ref n3, this.str3, "  # Bracing Tensile Capacity:#");

        // The W, WT, L and 2L tests are separate ifs on distinct strings, so at most one of them
        // sets the areas.
        if (Mview.SType[Mview.MSection[id0] - 1] == "WT")
        {
            Agt = A0;
            SupportScript.FormStr0(ref n3, this.str3, "    Gross section area:" + "  " + "A@g@ = ", " A@0@ = ",
                SupportScript.Format0(Agt, 2), " in.^2^");

            if (bolt1 > 0)
            {
                // Shear lag U = 1 − x0/L with connection length L = (n0−1)·p0, capped at 0.9.
                // Example: x0 = 1, n0 = 3 and p0 = 3 give 0.833. With x0 = 0.5 the result is
                // 0.917, which is capped to 0.9.
                float Ux0 = 1f - x0 / (n0 - 1) / p0;
                if (Ux0 > 0.9f)
                {
                    U = 0.9f;
                }
                else
                {
                    U = Ux0;
                }
                formusgpnominalC = " Min. {1 - x0 / [(n0-1) x p0],   0.9} = Min [ z1,  0.9] =";
                VarNames = new string[] { "x0", "n0", "p0", "z1" };
                VarValue = new float[] { x0, n0, p0, Ux0 };
                VarGp = new int[] { 2, 0, 2, 2 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 4);
                SupportScript.FormStr0(ref n3, this.str3, " Reduction coefficient:" + "  " + "U = ",
                    " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.9}  = ", Strformusgpnominal, SupportScript.Format0(U, 2));

                // For WT, two holes through thickness t0 are deducted before U is applied.
                Ae1 = (Agt - 2f * dh * t0) * U;
                formusgpnominalC = " (Ag - 2 x dh x t0) x U =";
                VarNames = new string[] { "Ag", "dh", "U", "t0" };
                VarValue = new float[] { Agt, dh, U, t0 };
                VarGp = new int[] { 2, 3, 2, 3 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 4);
                SupportScript.FormStr0(ref n3, this.str3, " Effective net section area:" + "  " + "A@e@ = ", "(A@g@ - 2 d@h@. t@0@) . U = ",
                    Strformusgpnominal, SupportScript.Format0(Ae1, 2), " in.^2^");
            }
        }

        if (Mview.SType[Mview.MSection[id0] - 1] == "W")
        {
            // With cplate1 > 0 the full W area A0 is used. Otherwise the coped W is treated as a
            // channel and loses t0·b0. Both paths use a fixed U of 0.75.
            if (cplate1 > 0)
            {
                SupportScript.FormStr0(ref n3, this.str3, "    Shear lag factor = 0.75 ");
                Agt = A0;
                SupportScript.FormStr0(ref n3, this.str3, "    Gross section area:" + "  " + "A@g@ = ",
                    " A@0@ = ", SupportScript.Format0(A0, 2), " in.^2^");
                if (bolt1 > 0)
                {
                    // Holes are deducted through w0 rather than t0, and x0 is not used on this
                    // path.
                    Ae1 = (Agt - 2f * dh * w0) * 0.75f;
                    formusgpnominalC = " 0.75 x [Ag - 2 x dh x w0] =";
                    VarNames = new string[] { "Ag", "dh", "w0" };
                    VarValue = new float[] { Agt, dh, w0 };
                    VarGp = new int[] { 2, 3, 3 };
                    Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 3);
                    SupportScript.FormStr0(ref n3, this.str3, " Effective net section area:" + "  " + "A@e@ = ",
                      " 0.75 [A@g@ - 2 d@h@. w@0@] = ", Strformusgpnominal, SupportScript.Format0(Ae1, 2), " in.^2^");
                }
            }
            else
            {
                SupportScript.FormStr0(ref n3, this.str3, " Shear lag factor for Channel (coped W) = 0.75 ");
                // Gross area of the coped section. Example: A0 = 10, t0 = 0.5 and b0 = 8 give 6
                // in².
                Agt = A0 - t0 * b0;
                formusgpnominalC = " A0 - t0 x b0 =";
                VarNames = new string[] { "A0", "t0", "b0" };
                VarValue = new float[] { A0, t0, b0 };
                VarGp = new int[] { 2, 3, 2 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 3);
                SupportScript.FormStr0(ref n3, this.str3, " Gross section area:" + "  " + "A@g@ = ",
                    " A@0@ - t@0@ . b@0@ = ", Strformusgpnominal, SupportScript.Format0(Agt, 2), " in.^2^");

                if (bolt1 > 0)
                {
                    Ae1 = (Agt - 2f * dh * w0) * 0.75f;
                    formusgpnominalC = " 0.75 x [Ag - 2 x dh x w0] =";
                    VarNames = new string[] { "Ag", "dh", "w0" };
                    VarValue = new float[] { Agt, dh, w0 };
                    VarGp = new int[] { 2, 3, 3 };
                    Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 3);
                    SupportScript.FormStr0(ref n3, this.str3, " Effective net section area:" + "  " + "A@e@ = ",
                      " 0.75 [A@g@ - 2 d@h@ .w@0@] = ", Strformusgpnominal, SupportScript.Format0(Ae1, 2), " in.^2^");
                }
            }
        }

        if (Mview.SType[Mview.MSection[id0] - 1] == "L" || Mview.SType[Mview.MSection[id0] - 1] == "2L")
        {
            Agt = A0;
            SupportScript.FormStr0(ref n3, this.str3, " Gross section area:" + "  " + "A@g@ = ",
                " A@0@ = ", SupportScript.Format0(Agt, 2), " in.^2^");

            if (bolt1 > 0)
            {

                // Same shear lag formula and 0.9 cap as the WT branch.
                float Ux0 = 1f - x0 / (n0 - 1) / p0;
                if (Ux0 > 0.9f)
                {
                    U = 0.9f;
                }
                else
                {
                    U = Ux0;
                }
                formusgpnominalC = " Min. {1 - x0 / [(n0-1) x p0],   0.9} = Min. [ z1,  0.9] =";
                VarNames = new string[] { "x0", "n0", "p0", "z1" };
                VarValue = new float[] { x0, n0, p0, Ux0 };
                VarGp = new int[] { 2, 0, 2, 2 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 4);
                SupportScript.FormStr0(ref n3, this.str3, " Reduction coefficient:" + "  " + "U = ",
                    " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.9}  = ", Strformusgpnominal, SupportScript.Format0(U, 2));

                // A double angle loses two holes and a single angle one. Example: Agt = 3.75, dh =
                // 0.875, t0 = 0.375 and U = 0.833 give 2.58 in² for 2L and 2.85 in² for L.
                if (Mview.SType[Mview.MSection[id0] - 1] == "2L")
                {
                    Ae1 = (Agt - 2f * dh * t0) * U;
                    formusgpnominalC = " (Ag - 2 x dh x t0) x U =";
                    VarNames = new string[] { "Ag", "dh", "U", "t0" };
                    VarValue = new float[] { Agt, dh, U, t0 };
                    VarGp = new int[] { 2, 3, 2, 3 };
                    Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 4);
                    SupportScript.FormStr0(ref n3, this.str3, " Effective net section area:" + "  " + "A@e@ = ",
                        " (A@g@ - 2 x d@h@. t@0@). U = ", Strformusgpnominal, SupportScript.Format0(Ae1, 2), " in.^2^");
                }
                else
                {
                    Ae1 = (Agt - dh * t0) * U;
                    formusgpnominalC = " (Ag - dh x t0) x U =";
                    VarNames = new string[] { "Ag", "dh", "U", "t0" };
                    VarValue = new float[] { Agt, dh, U, t0 };
                    VarGp = new int[] { 2, 3, 2, 3 };
                    Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 4);
                    SupportScript.FormStr0(ref n3, this.str3, " Effective net section area:" + "  " + "A@e@ = ",
                        " (A@g@ - d@h@ .t@0@).U = ", Strformusgpnominal, SupportScript.Format0(Ae1, 2), " in.^2^");
                }
            }
        }

        // Yielding uses the gross area (D2-1) and fracture uses the effective net area (D2-2).
        // LRFD applies φ of 0.9 and 0.75, and ASD applies Ω of 1.67 and 2.0.
        if (optLRFD)
        {
            Ts1 = 0.9f * Agt * Fy;
            formusgpnominalC = " 0.9 x Ag x Fy =";
            VarNames = new string[] { "Ag", "Fy" }; VarValue = new float[] { Agt, Fy }; VarGp = new int[] { 2, 0 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " Yielding strength:  T@c1@ = ", " !f! . A@g@ . F@y@ = ",
                Strformusgpnominal, SupportScript.Format0(Ts1, 1), " kips, *D2-1* ");
            if (bolt1 > 0)
            {
                Ts2 = 0.75f * Ae1 * Fu;
                formusgpnominalC = " 0.75 x Ae x Fu =";
                VarNames = new string[] { "Ae", "Fu" }; VarValue = new float[] { Ae1, Fu }; VarGp = new int[] { 2, 0 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
                SupportScript.FormStr0(ref n3, this.str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@u@ = ",
                    Strformusgpnominal, SupportScript.Format0(Ts2, 1), " kips, *D2-2* ");
            }
        }
        else
        {
            Ts1 = Agt * Fy / 1.67f;
            formusgpnominalC = " Ag x Fy / 1.67 =";
            VarNames = new string[] { "Ag", "Fy" }; VarValue = new float[] { Agt, Fy }; VarGp = new int[] { 2, 0 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " Yielding strength:  T@c1@ = ", " A@g@ . F@y@ / &Omega; = ",
                Strformusgpnominal, SupportScript.Format0(Ts1, 1), " kips, *D2-1* ");

            if (bolt1 > 0)
            {
                Ts2 = Ae1 * Fu / 2f;
                formusgpnominalC = " Ae x Fu / 2.0 =";
                VarNames = new string[] { "Ae", "Fu" }; VarValue = new float[] { Ae1, Fu }; VarGp = new int[] { 2, 0 };
                Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
                SupportScript.FormStr0(ref n3, this.str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@u@ / &Omega; = ",
                    Strformusgpnominal, SupportScript.Format0(Ts2, 1), " kips, *D2-2* ");
            }
        }


        // Bolted: the smaller of yielding and fracture governs. Welded: only yielding applies, and
        // the report row reuses the formula string left by the yielding step above.
        if (bolt1 > 0)
        {
            fPr1 = Ts1;
            if (Ts2 < fPr1)
            {
                fPr1 = Ts2;
            }
            formusgpnominalC = " Min. [ Tc1,  Tc2] =";
            VarNames = new string[] { "Tc1", "Tc2" }; VarValue = new float[] { Ts1, Ts2 }; VarGp = new int[] { 1, 1 };
            Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
            SupportScript.FormStr0(ref n3, this.str3, " Tensile strength of bracing:  T@c@ = ",
              " Min. [ T@c1@,  T@c2@] = ", Strformusgpnominal, SupportScript.Format0(fPr1, 1), " kips");
        }
        else
        {
            fPr1 = Ts1;
            SupportScript.FormStr0(ref n3, this.str3, " Tensile strength of bracing:  T@c@ = T@c1@ = ",
            Strformusgpnominal, SupportScript.Format0(fPr1, 1), " kips");
        }

        //   Strength and design loads

        // tensile yield strength ratio 
        strt1 = Pu / fPr1;
        // Signed Pu over the governing brace strength. Res0 is raised the same way as in the plate
        // checks.
        formusgpnominalC = " Pu / Tc0 =";
        VarNames = new string[] { "Pu", "Tc0" }; VarValue = new float[] { Pu, fPr1 }; VarGp = new int[] { 1, 1 };
        Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
        if (optLRFD)
        {
            SupportScript.FormStr0(ref n3, this.str3, " P@u@ / T@c@ = ", Strformusgpnominal, SupportScript.Format0(strt1, 2));
        }
        else
        {
            SupportScript.FormStr0(ref n3, this.str3, " P@a@ / T@c@ = ", Strformusgpnominal, SupportScript.Format0(strt1, 2));
        }

        if (strt1 > this.Res0)
        {
            this.Res0 = strt1;
        }
    }

    /// <summary>
    /// Returns the Whitmore gross area and the plate's weak-axis radius of gyration through out
    /// parameters, and writes both into the report. Example: tp = 0.5 and bw = 12 give Apc = 6 in²
    /// and ry = 0.1443 in.
    /// </summary>
    public void USGrossSec(float tp, float bw, out float Apc, out float ry)
    {
        string formusgpnominalC, Strformusgpnominal;

        string[] VarNames;
        float[] VarValue;
        int[] VarGp;

        Commons SupportScript = GameObject.Find("Main Camera").GetComponent<Commons>();

        SupportScript.FormStr0(ref n3, this.str3, "-");
        SupportScript.FormStr0(ref n3, this.str3, "  #Calculate Gusset Plate Gross Area Properties:#");
        SupportScript.FormStr0(ref n3, this.str3, "-");

        Apc = tp * bw;
        // 3.464 is √12, as the printed formula shows. For a solid rectangle bending about its thin
        // direction, r = t/√12, independent of width.
        ry = tp / 3.464f;

        formusgpnominalC = " tp x Bw = ";
        VarNames = new string[] { "tp", "Bw" }; VarValue = new float[] { tp, bw }; VarGp = new int[] { 3, 2 };
        Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 2);
        SupportScript.FormStr0(ref n3, this.str3, "   Gross area of the Whitmore section:" + " "
              + "A@pc@ = ", " t@p@ . B@w@ = ", Strformusgpnominal, SupportScript.Format0(Apc, 2), " in.^2^");

        formusgpnominalC = " tp / 3.464 = ";
        VarNames = new string[] { "tp" }; VarValue = new float[] { tp }; VarGp = new int[] { 3 };
        Strformusgpnominal = SupportScript.StrFormu(formusgpnominalC, VarNames, VarValue, VarGp, 1);
        SupportScript.FormStr0(ref n3, this.str3, "   Radius of gyration about weak axis:" + " " + "r@y@ = ",
          " t@p@ / (12)^0.5^ = ", Strformusgpnominal, SupportScript.Format0(ry, 3), " in.");



    }

    // Sum of squared deviation of bolt group
    void BoltGroup(int n2, float p2, out float yi2)
    {
        // Y1 is the distance from the first bolt to the group centroid, and each Yi is a bolt's
        // offset from that centroid. Example: n2 = 3 and p2 = 3 give Y1 = 3, offsets −3, 0 and 3,
        // and yi2 = 18. When n2 ≤ 1 the result is 0.
        yi2 = 0f;
        float Yi;
        float Y1 = (n2 - 1) * p2 / 2f;
        for (int i = 1; i <= n2; i++)
        {
            Yi = (i - 1) * p2 - Y1;
            yi2 = yi2 + Yi * Yi;
        }
    }

    /// <summary>
    /// Public per-connection lists. CheckExisitingDiag reads DiagBracing, DiagColumn and DiagBeam
    /// with one shared index, so those three must stay aligned and hold at least NDiags entries.
    /// </summary>
    public System.Collections.Generic.List<int> DiagID = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagMatBolt = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagMatPL = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagMatWeld = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<float> Diagtp = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagdb = new System.Collections.Generic.List<float>();

    public System.Collections.Generic.List<float> Diagg0 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagp0 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diage0 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<int> Diagn0 = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagColEndPL = new System.Collections.Generic.List<int>();

    public System.Collections.Generic.List<float> Diagw0c = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagte1 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagwe1 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagg1 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagp1 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<int> Diagn1 = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagBmEndPL = new System.Collections.Generic.List<int>();

    public System.Collections.Generic.List<float> Diagw0b = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagte2 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagwe2 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagg2 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagp2 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<int> Diagn2 = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagConPL = new System.Collections.Generic.List<int>();

    public System.Collections.Generic.List<float> Diagtc = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagwc = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<int> DiagClaw = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagClawSection = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<float> Diagg3 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> Diagp3 = new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<int> Diagn3 = new System.Collections.Generic.List<int>();

    public System.Collections.Generic.List<int> DiagBracing = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagEnd0 = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagColumn = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagBeam = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagEnd2 = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagFullL1 = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DiagFullL2 = new System.Collections.Generic.List<int>();

    public System.Collections.Generic.List<int> DiagBolted = new System.Collections.Generic.List<int>();

    /////////////////Report//////////////
    private string[,] str3 = new string[1200, 5];

    public void DiagReport() // Reporting...
    {
        // Hands strReport0 to HTMLReport, then sets the View status message telling the user to
        // open the generated HTML report in the project folder.
        Commons SupportScript = GameObject.Find("Main Camera").GetComponent<Commons>();
        SupportScript.HTMLReport(strReport0);

        View Mview = GameObject.Find("Main Camera").GetComponent<View>();
        Mview.message0.text = "review report file (Structur3D_Data_Report.html) in project folder ";
    }

    static float Pow0(float x, float n)
    {
        // Thin static wrapper over Mathf.Pow. It is used both for squaring the slenderness and for
        // the 0.658 power.
        return Mathf.Pow(x, n);
    }

    bool TwoVectorii(Vector3 v1, Vector3 v2)  //2 vectors are the same or opposite
    {
        // The absolute value of the dot product of the unit vectors is 1 for parallel or opposite
        // directions. Example: (1,0,0) and (−2,0,0) give |−1| = 1, which is true. A zero vector
        // normalizes to zero, so its dot product is 0 and the result is false.
        bool itis = false;

        if (Mathf.Abs(Mathf.Abs(Vector3.Dot(v1.normalized, v2.normalized)) - 1) < View.zero0) itis = true;

        return itis;
    }

    private bool CheckExisitingDiag(int mid1, int mid2, int mid3)
    {
        // Returns true on the first entry whose bracing, column and beam ids all match. It returns
        // false when NDiags is zero or negative, or when no entry matches.
        if (NDiags > 0)
        {
            for (int i = 0; i < NDiags; i++)
            {
                if (mid1 == this.DiagBracing[i] && mid2 == this.DiagColumn[i] && mid3 == this.DiagBeam[i])
                {
                    return true;
                }
            }
        }
        return false;
    }
}
