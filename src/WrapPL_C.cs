/*
 * Runs limit-state checks on a bracing connection: the connection plate in tension or compression,
 * block shear of the bolted plate, the gusset plate in tension, and the per-bolt shear, bearing
 * and tear-out resistances. Each method computes a resistance in kN from sizes in mm and strengths
 * in MPa (dividing N by 1000), then forms a demand-to-resistance ratio. Every step is handed to
 * Commons twice: StrFormu fills the printed formula with values, and FormStr0 takes that text
 * together with the class members n3 and str3. Each ratio can only raise the shared member Res0,
 * so Res0 holds the largest ratio found by any check.
 */
using System;

using UnityEngine;
using System.Runtime.InteropServices;

//////////////////////////////////////////
//  Design with Limit State Method 
//
//  < PART: C >   Bracing and Connection Checking
// 
//////////////////////////////////////////



public partial class WrapPL : MonoBehaviour
{


/////////////////////////////////////////////  ConPlate

    public void ConPlate(int bolt0, int claw3,float Pf, float tc, float wc, float dh, float Fyp, float Fup, float e0, float p0, float g0, int n0, float w1, float t1, float d1, float A0)
    {
        // ConPlate takes one of two branches depending on the sign of Pf, each producing a plate
        // capacity and a ratio. When bolt0 > 0 it then adds a block-shear check, whichever branch
        // was taken.
        float Ag, Lb, Ae, Br, Brc, Ant, Trc, Agv, Vrc;
        float Fs, Cr, Tr, Vr, Ag2, RES0;
        // Es0 is the modulus E in the compression slenderness formula, in MPa like Fyp.
        float Es0 = 200000;
        string str0, str1;
        // These three arrays are reused by every StrFormu call: slot i pairs a symbol with its
        // value and an integer. The last StrFormu argument matches how many slots were just
        // filled, so stale entries left in higher slots are not read.
        string[] V = new string[6];
        float[] V0 = new float[6];
        int[] VN = new int[6];

        // Needs a GameObject named "Main Camera" with a Commons component; otherwise Find or
        // GetComponent yields null and the first cs call throws.
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();
        
        // con. plate subjected to tension
        if (Pf > 0)
        {
            // Only a strictly positive Pf is treated as tension. Zero and negative forces both
            // take the compression branch below.
            cs.FormStr0(ref n3, str3, "-");
            cs.FormStr0(ref n3, str3, "  # Connection Plates Tension Capacity:# *Cl. 13.2* ");

            // Gross plate area, for example tc = 10 mm, wc = 200 mm gives Ag = 2000 mm².
            Ag = tc * wc;
            str0 = " tc x wc =";
            V[0] = "tc"; V0[0] = tc; VN[0] = 0;
            V[1] = "wc"; V0[1] = wc; VN[1] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 2);

            cs.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c@ . w@c@ = ", str1, cs.Format0(Ag, 0), " mm^2^");

            // Yield resistance with factor 0.9: Ag = 2000, Fyp = 350 gives 0.9 × 2000 × 350 / 1000
            // = 630 kN.
            Br = 0.9f * Ag * Fyp / 1000;
            str0 = " 0.9 x Ag x Fyp / 1,000 =";
            V[0] = "Ag"; V0[0] = Ag; VN[0] = 0;
            V[1] = "Fyp"; V0[1] = Fyp; VN[1] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 2);
            cs.FormStr0(ref n3, str3, " Yielding strength:  T@r1@ = ", " !f! . A@g@ . F@yp@ = ", str1, cs.Format0(Br, 0), " kN");
             

            // Only a bolted plate loses area to holes, so the fracture check exists only in this
            // branch.
            if (bolt0 > 0)
            {
                // Two hole diameters are deducted across the width: 2000 − 2 × 10 × 22 = 1560 mm²
                // for dh = 22.
                Ae = Ag - tc * dh * 2;
                str0 = " Ag - 2 x tc x dh =";
                V[0] = "tc"; V0[0] = tc; VN[0] = 0;
                V[1] = "Ag"; V0[1] = Ag; VN[1] = 0;
                V[2] = "dh"; V0[2] = dh; VN[2] = 0;
                str1 = cs.StrFormu(str0, V, V0, VN, 3);
                cs.FormStr0(ref n3, str3, " Net area:  A@e@ = ", " A@g@ - 2 t@c@ . d@h@ = ", str1, cs.Format0(Ae, 0), " mm^2^");


                // Fracture resistance with factor 0.75: 0.75 × 1560 × 450 / 1000 = 526.5 kN for
                // Fup = 450.
                Trc = 0.75f * Ae * Fup / 1000;
                str0 = " 0.75 x Ae x Fup / 1,000 =";
                V[0] = "Ae"; V0[0] = Ae; VN[0] = 0;
                V[1] = "Fup"; V0[1] = Fup; VN[1] = 0;
                str1 = cs.StrFormu(str0, V, V0, VN, 2);
                cs.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@up@ = ", str1, cs.Format0(Trc, 0), " kN");


                // The governing tensile resistance is the smaller of yield and fracture: min(630,
                // 526.5) = 526.5 kN.
                RES0 = Br;
                if (Trc < RES0)
                    RES0 = Trc;
                Tr = RES0;
                str0 = " Min. [ Tr1,  Tr2] =";
                V[0] = "Tr1"; V0[0] = Br; VN[0] = 0;
                V[1] = "Tr2"; V0[1] = Trc; VN[1] = 0;
                str1 = cs.StrFormu(str0, V, V0, VN, 2);
                cs.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ", " Min. [ T@r1@,  T@r2@] = ", str1, cs.Format0(Tr, 0), " kN");

            }
            else
            {
                // Without bolts there is no net section, so yield alone sets Tr.
                RES0 = Br;
                Tr = RES0;
                cs.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = T@r1@ = ", cs.Format0(Tr, 0), " kN");
            }

            if (claw3 > 0)
            {
                // With claw3 set, only the share (d1 − 2·t1)·w1 / A0 of |Pf| is applied, and it is
                // halved between two plates. Mathf.Abs makes the ratio positive for either sign of
                // Pf. A zero Tr gives an infinite float rather than an exception.
                RES0 = Mathf.Abs(Pf) * (d1 - 2 * t1) * w1 / A0 / 2 / Tr;
                        
                str0 = " |Pf| x (d1 - 2 x t1) x w1 / (2 x A0 x Tr) =";
                V[0] = "Pf"; V0[0] = Pf; VN[0] = 0;
                V[1] = "Tr"; V0[1] = Tr; VN[1] = 1;
                V[2] = "A0"; V0[2] = A0; VN[2] = 0;                
                V[3] = "d1"; V0[3] = d1; VN[3] = 1;
                V[4] = "t1"; V0[4] = t1; VN[4] = 1;
                V[5] = "w1"; V0[5] = w1; VN[5] = 1;
                str1 = cs.StrFormu(str0, V, V0, VN, 6);
                cs.FormStr0(ref n3, str3, " P@f@. (d@1@ - 2 t@1@) . w@1@ / (2 A@0@. T@r@) = ", str1, cs.Format0(RES0, 2));

            }
            else
            {
                // Without claw3, the whole |Pf| is split over two plates: |Pf| = 300, Tr = 526.5
                // gives 300 / 2 / 526.5 ≈ 0.28.
                RES0 = Mathf.Abs(Pf) / 2 / Tr;

                str0 = " |Pf| / (2 x Tr) =";
                V[0] = "Pf"; V0[0] = Pf; VN[0] = 0;
                V[1] = "Tr"; V0[1] = Tr; VN[1] = 1;
                str1 = cs.StrFormu(str0, V, V0, VN, 2);
                cs.FormStr0(ref n3, str3, " P@f@ / (2T@r@) = ", str1, cs.Format0(RES0, 2));
            }                       
            // Res0 is only ever raised, never lowered, so it keeps the worst ratio across checks.
            if (RES0 > Res0)
                Res0 = RES0;
        }
        


        // con. plate subjected to compression
        else 
        {
            
            cs.FormStr0(ref n3, str3, "-");
            cs.FormStr0(ref n3, str3, " # Connection Plates Compressive Capacity:# *Cl. 13.3.1*");

            Ag = tc * wc;
            str0 = " tc x wc =";
            V[0] = "tc"; V0[0] = tc; VN[0] = 0;
            V[1] = "wc"; V0[1] = wc; VN[1] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 2);
            cs.FormStr0(ref n3, str3, "    Gross area:  A@g@ = ", " t@c@ . w@c@ = ", str1,cs.Format0(Ag, 0), " mm^2^");

            // 3.464 is √12, so r = t/√12 for a rectangle about its thin axis: tc = 10 gives r ≈
            // 2.887 mm.
            Br = tc / 3.464f;
            str0 = " tc / 3.464 = ";
            V[0] = "tc"; V0[0] = tc; VN[0] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 1);
            cs.FormStr0(ref n3, str3, " Radius of gyration about weak axis: r@yc@ = ", " t@c@ / (12)^0.5^ = ", str1, cs.Format0(Br, 1), " mm");

            // The slenderness uses a fixed unbraced length of 100 mm with k = 1.2. For r = 2.887
            // this gives 120 / 2.887 ≈ 41.6.
            Lb = 1.2f * 100 / Br;
            str0 = " 1.2 x 100 / ryc = ";
            V[0] = "ryc"; V0[0] = Br; VN[0] = 1;
            str1 = cs.StrFormu(str0, V, V0, VN, 1);
            cs.FormStr0(ref n3, str3, " !r! = ", " k . L / r@yc@ = ", str1, cs.Format0(Lb, 1), "  ,   Assume:  k = 1.2 ");

            // Non-dimensional slenderness per the printed formula: 41.6 × √(350 / (π² × 200000)) ≈
            // 0.55 for Fyp = 350.
            Ae = Lb * Pow0(Fyp / (Mathf.PI * Mathf.PI * Es0), 0.5f);
            str0 = " Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =";
            V[0] = "Slend"; V0[0] = Lb; VN[0] = 1;
            V[1] = "Fyp"; V0[1] = Fyp; VN[1] = 0;
            V[2] = "Es0"; V0[2] = Es0; VN[2] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 3);
            cs.FormStr0(ref n3, str3, " !l! = ", " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ", str1, cs.Format0(Ae, 2));

            // n is a float, so -1 / n is float division (≈ −0.746), not integer division yielding
            // zero.
            float n = 1.34f;
            // Compressive stress fs = Fyp·(1 + λ^2n)^(−1/n). For λ ≈ 0.55, λ^2.68 ≈ 0.205, and
            // 1.205^−0.746 ≈ 0.870, so fs ≈ 304.5 MPa.
            Fs = Fyp * Pow0(1 + Pow0(Ae, 2 * n), -1 / n);
            
            str0 = " Fyp x [1 + la^(2 x n)^ ]^(-1/n)^ =";
            V[0] = "Fyp"; V0[0] = Fyp; VN[0] = 0;
            V[1] = "la"; V0[1] = Ae; VN[1] = 2;
            V[2] = "n"; V0[2] = n; VN[2] = 2;
            str1 = cs.StrFormu(str0, V, V0, VN, 3);
            cs.FormStr0(ref n3, str3, " f@s@ = ", " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ", str1, cs.Format0(Fs, 1), " MPa");

            // Factored compressive resistance with 0.9: 0.9 × 2000 × 304.5 / 1000 ≈ 548 kN.
            Cr = 0.9f * Ag * Fs / 1000;
            str0 = " 0.9 x Ag x fs /1,000 =";
            V[0] = "Ag"; V0[0] = Ag; VN[0] = 0;
            V[1] = "fs"; V0[1] = Fs; VN[1] = 1;
            str1 = cs.StrFormu(str0, V, V0, VN, 2);
            cs.FormStr0(ref n3, str3, " C@r@ = ", " !f! . A@g@.f@s@ = ", str1, cs.Format0(Cr, 1), " kN");
            

            // Same demand share as the tension branch, with Cr in place of Tr as the divisor.
            if (claw3 > 0)
            {
                RES0 = Mathf.Abs(Pf) * (d1 - 2 * t1) * w1 / A0 / 2 / Cr;

                str0 = " |Pf| x (d1 - 2 x t1) x w1 / (2 x A0 x Cr) =";
                V[0] = "Pf"; V0[0] = Pf; VN[0] = 0;
                V[1] = "Cr"; V0[1] = Cr; VN[1] = 1;
                V[2] = "A0"; V0[2] = A0; VN[2] = 0;
                V[3] = "d1"; V0[3] = d1; VN[3] = 1;
                V[4] = "t1"; V0[4] = t1; VN[4] = 1;
                V[5] = "w1"; V0[5] = w1; VN[5] = 1;
                str1 = cs.StrFormu(str0, V, V0, VN, 6);
                cs.FormStr0(ref n3,str3, " P@f@. (d@1@ - 2 t@1@) . w@1@ / (2 A@0@. C@r@) = ", str1, cs.Format0(RES0, 2));

            }
            else
            {
                RES0 = Mathf.Abs(Pf) / 2 / Cr;

                str0 = " |Pf| / (2 x Cr) =";
                V[0] = "Pf"; V0[0] = Pf; VN[0] = 0;
                V[1] = "Cr"; V0[1] = Cr; VN[1] = 1;
                str1 = cs.StrFormu(str0, V, V0, VN, 2);
                cs.FormStr0(ref n3, str3, " P@f@ / (2C@r@) = ", str1, cs.Format0(RES0, 2));
            }
            if (RES0 > Res0)
            {
                Res0 = RES0;
            }
        }
        

        //----------------------------------------------------

        // For bolted con


        if (bolt0 > 0)
        {
            // Block shear is checked for bolted plates whichever way Pf acts, after the tension or
            // compression result has already updated Res0.
            cs.FormStr0(ref n3, str3, "-");
            cs.FormStr0(ref n3, str3, "  # Connection Plates Block Shear:# *Cl. 13.11* ");

            // Two shear planes run along the bolt line, (n0 − 1)·p0 + e0 long: n0 = 3, p0 = 75, e0
            // = 35, tc = 10 gives 2 × 185 × 10 = 3700 mm².
            Agv = 2 * ((n0 - 1) * p0 + e0) * tc;
            str0 = " 2 x [(n0 - 1) x p0 + e0] x tc = ";
            V[0] = "n0"; V0[0] = n0; VN[0] = 0;
            V[1] = "p0"; V0[1] = p0; VN[1] = 0;
            V[2] = "e0"; V0[2] = e0; VN[2] = 1;
            V[3] = "tc"; V0[3] = tc; VN[3] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 4);
            cs.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . t@c@  = ", str1, cs.Format0(Agv, 1), " mm^2^");
             
            // The tension face is taken on the narrower side of the gauge line, less one hole. For
            // g0 = 80, wc = 200, 80 < 120 gives (80 − 22) × 10 = 580 mm². When g0 is exactly half
            // of wc, the else branch runs and gives the same value.
            if (g0 < (wc - g0))
            {
                Ant = (g0 - dh) * tc;
                str0 = " (g0 - dh) x tc =";
                V[0] = "dh"; V0[0] = dh; VN[0] = 0;
                V[1] = "tc"; V0[1] = tc; VN[1] = 1;
                V[2] = "g0"; V0[2] = g0; VN[2] = 0;
                str1 = cs.StrFormu(str0, V, V0, VN, 3);
                cs.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@0@ - d@h@) . t@c@ = ", str1, cs.Format0(Ant, 1), " mm^2^");
            }
            else
            {
                Ant = (wc - g0 - dh) * tc;
                str0 = " (wc - g0 - dh) x tc =";
                V[0] = "wc"; V0[0] = wc; VN[0] = 0;
                V[1] = "dh"; V0[1] = dh; VN[1] = 0;
                V[2] = "tc"; V0[2] = tc; VN[2] = 1;
                V[3] = "g0"; V0[3] = g0; VN[3] = 0;
                str1 = cs.StrFormu(str0, V, V0, VN, 4);
                cs.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (w@c@ - g@0@ - d@h@) . t@c@ = ", str1, cs.Format0(Ant, 1), " mm^2^");

            }
            // Block-shear resistance with factor 0.75 and the mean of Fyp and Fup on the shear
            // area: 0.75 × (580 × 450 + 0.6 × 3700 × 400) / 1000 ≈ 862 kN.
            Vrc = 0.75f * (1.0f * Ant * Fup + 0.6f * Agv * (Fyp + Fup) / 2) / 1000;
            str0 = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2] / 1,000 =";
            V[0] = "Ant"; V0[0] = Ant; VN[0] = 1;
            V[1] = "Fup"; V0[1] = Fup; VN[1] = 0;
            V[2] = "Agv"; V0[2] = Agv; VN[2] = 1;
            V[3] = "Fyp"; V0[3] = Fyp; VN[3] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 4);
            cs.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", str1, cs.Format0(Vrc, 1), " kN");


            // The same demand share as above, now divided by the block-shear resistance Vrc.
            if (claw3 > 0)
            {
                RES0 = Mathf.Abs(Pf) * (d1 - 2 * t1) * w1 / A0 / 2 / Vrc;

                str0 = " |Pf| x (d1 - 2 x t1) x w1 / (2 x A0 x Vr) =";
                V[0] = "Pf"; V0[0] = Pf; VN[0] = 0;
                V[1] = "Vr"; V0[1] = Vrc; VN[1] = 1;
                V[2] = "A0"; V0[2] = A0; VN[2] = 0;
                V[3] = "d1"; V0[3] = d1; VN[3] = 1;
                V[4] = "t1"; V0[4] = t1; VN[4] = 1;
                V[5] = "w1"; V0[5] = w1; VN[5] = 1;
                str1 = cs.StrFormu(str0, V, V0, VN, 6);
                cs.FormStr0(ref n3,str3, " P@f@. (d@1@ - 2 t@1@) . w@1@ / (2 A@0@. V@r@) = ", str1, cs.Format0(RES0, 2));

            }
            else
            {
                RES0 = Mathf.Abs(Pf) / 2 / Vrc;

                str0 = " |Pf| / (2 x Vr) =";
                V[0] = "Pf"; V0[0] = Pf; VN[0] = 0;
                V[1] = "Vr"; V0[1] = Vrc; VN[1] = 1;
                str1 = cs.StrFormu(str0, V, V0, VN, 2);
                cs.FormStr0(ref n3, str3, " P@f@ / (2V@r@) = ", str1, cs.Format0(RES0, 2));
            }
            if (RES0 > Res0)
                Res0 = RES0;
        }


        V = null; V0 = null; VN = null;
        cs = null;
    }
    


    // Gusset plate subjected to tension     
    public void GPlateTen ( float Fyp,float Apc,float Pf)	
    {
        float Tr, Trc;
        string str0, str1;
        string[] V = new string[6];
        float[] V0 = new float[6];
        int[] VN = new int[6];

        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Gusset Plate in Tension:# *Cl. 13.2* ");

        // Trc holds the gusset resistance and Tr holds the ratio, the reverse of how ConPlate uses
        // Tr. Apc = 2000, Fyp = 350 gives Trc = 630 kN, and Pf = 315 gives 0.5. Pf is not passed
        // through Mathf.Abs, so a negative Pf gives a negative ratio.
        Trc = 0.9f * Apc * Fyp / 1000;
        Tr = Pf / Trc;

        str0 = " 0.9 x Apc x Fyp /1,000  =";
        V[0] = "Apc"; V0[0] = Apc; VN[0] = 0;
        V[1] = "Fyp"; V0[1] = Fyp; VN[1] = 0;
        str1 = cs.StrFormu(str0, V, V0, VN, 2);
        cs.FormStr0(ref n3, str3, " T@r@ = ", " !f!. A@pc@.F@yp@ = ", str1, cs.Format0(Trc, 1), " kN");

        str0 = " Pf / Tr =";
        V[0] = "Pf"; V0[0] = Pf; VN[0] = 1;
        V[1] = "Tr"; V0[1] = Trc; VN[1] = 1;
        str1 = cs.StrFormu(str0, V, V0, VN, 2);
        cs.FormStr0(ref n3, str3, " P@f@ / T@r@ = ", str1, cs.Format0(Tr, 2));

        // Raises the shared maximum only when this ratio is larger.
        if (Tr > Res0)
            Res0 = Tr;

        V = null; V0 = null; VN = null;
        cs = null;
    }
        

    
    //==============================================

    
       
    // Rudimentary check of bolt shear capacity
    public void BoltShear (int mid0,int cplate1, int n0, float Pf, float d0, float Fub, float tc, float wc, float tp, float Fyp, float Fup, float Fy, float Fu, float t1, float w1, float g0, float e0, float d1, float A0,int claw3)
    {
        // Computes the force per bolt (Tr), then up to seven resistances per bolt, Vrb1 to Vrb7.
        // Their minimum divided into Tr gives the ratio.
        float Vrb1, Vrb2, Vrb3, Vrb4, Tr;
        float RES0;
        // Vrb5 to Vrb7 start at 1.0 so they are definitely assigned. Vrb6 and Vrb7 enter the
        // minimum only under the same condition that computes them, so the 1.0 never governs.
        float Vrb5 = 1.0f;
        float Vrb6 = 1.0f;
        float Vrb7 = 1.0f;
        string str0, str1;
        string[] V = new string[7];
        float[] V0 = new float[7];
        int[] VN = new int[7];
                
        Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();
        // Member and section tables come from the View component on the same "Main Camera" object.
        View vi = GameObject.Find("Main Camera").GetComponent<View>();

        // mid0 must be present in MemID; its position m0 indexes MSection, and every section-type
        // test below depends on it.
        int m0 = vi.MemID.IndexOf(mid0);


        //---------------------------------------------------
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Bracing Bolt Shear:#");


        // MSection values are 1-based, hence the −1 into SType. For W, WT and 2L sections, the
        // bolt force is halved as if shared by two connection sides.
        if (vi.SType[vi.MSection[m0] - 1] == "W" || vi.SType[vi.MSection[m0] - 1] == "WT" || vi.SType[vi.MSection[m0] - 1] == "2L")
        {
            if (claw3 > 0 && vi.SType[vi.MSection[m0] - 1] == "W")
            {
                // A W section with claw3 set uses only the (d1 − 2·t1)·w1 / A0 share of |Pf|,
                // again halved and spread over n0 bolts.
                Tr = Mathf.Abs(Pf) * (d1 - 2 * t1) * w1 / A0 / n0 / 2;

                str0 = " |Pf| x (d1 - 2 x t1) x w1 / (2 x A0 x n0) =";
                V[0] = "Pf"; V0[0] = Pf; VN[0] = 0;
                V[1] = "n0"; V0[1] = n0; VN[1] = 1;
                V[2] = "A0"; V0[2] = A0; VN[2] = 0;
                V[3] = "d1"; V0[3] = d1; VN[3] = 1;
                V[4] = "t1"; V0[4] = t1; VN[4] = 1;
                V[5] = "w1"; V0[5] = w1; VN[5] = 1;                
                str1 = cs.StrFormu(str0, V, V0, VN, 6);
                cs.FormStr0(ref n3, str3, " P@fb@ = P@f@. (d@1@ - 2 t@1@) . w@1@ / (2 A@0@. n@0@) = ", str1, cs.Format0(Tr, 0), " kN");
            }
            else
            {
                // For example |Pf| = 400 kN, n0 = 4 gives 400 / 4 / 2 = 50 kN per bolt. Division
                // by an int n0 is float division here; n0 = 0 gives infinity.
                Tr = Mathf.Abs(Pf) / n0 / 2;

                str0 = " |Pf| / (2 x n0) = ";
                V[0] = "Pf"; V0[0] = Pf; VN[0] = 1;
                V[1] = "n0"; V0[1] = n0; VN[1] = 0;
                str1 = cs.StrFormu(str0, V, V0, VN, 2);
                cs.FormStr0(ref n3, str3, " P@fb@ = ", " P@f@ / (2 n@0@) = ", str1, cs.Format0(Tr, 0), " kN");
            }
        }
        else
        {
            // Other section types carry the full |Pf| on n0 bolts: 400 / 4 = 100 kN.
            Tr = Mathf.Abs(Pf) / n0;

            str0 = " |Pf| / n0 = ";
            V[0] = "Pf"; V0[0] = Pf; VN[0] = 1;
            V[1] = "n0"; V0[1] = n0; VN[1] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 2);
            cs.FormStr0(ref n3, str3, "     P@fb@ = ", " P@f@ / n@0@ = ", str1, cs.Format0(Tr, 0), " kN");
        }
        //---------------------------------------------------
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");

        // A W section with a connection plate doubles the bolt shear resistance, consistent with
        // two shear planes.
        if (cplate1 > 0 && vi.SType[vi.MSection[m0] - 1] == "W")
        {
            // Fub = 825, d0 = 20 gives 0.336 × 825 × 314.16 / 1000 ≈ 87 kN, and about 174 kN when
            // doubled.
            Vrb1 = 2 * 0.6f * 0.8f * 1.0f * 0.7f * Fub * Mathf.PI * d0 * d0 / 4 / 1000;
            str0 = " 2[0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001] =";
            V[0] = "Fub"; V0[0] = Fub; VN[0] = 0;
            V[1] = "d0"; V0[1] = d0; VN[1] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 2);
            cs.FormStr0(ref n3,str3, " Factored shear resistance per bolt:  V@rb1@ = ", " 2[0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4] = ", str1, cs.Format0(Vrb1, 0), " kN, *Cl. 13.12.1.2* ");
        }
        else
        {
            Vrb1 = 0.6f * 0.8f * 1.0f * 0.7f * Fub * Mathf.PI * d0 * d0 / 4 / 1000;
            str0 = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
            V[0] = "Fub"; V0[0] = Fub; VN[0] = 0;
            V[1] = "d0"; V0[1] = d0; VN[1] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 2);
            cs.FormStr0(ref n3,str3, "  Factored shear resistance per bolt:  V@rb1@ = ", " 0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", str1, cs.Format0(Vrb1, 0), " kN, *Cl. 13.12.1.2*");
        }


        //---------------------------------------------------
        cs.FormStr0(ref n3,str3, "-");
        cs.FormStr0(ref n3, str3, "  * Gusset plate Bearing Resistance * ");

        // 2.4 is the 3 × 0.8 shown in the printed formula: tp = 10, d0 = 20, Fup = 450 gives 216
        // kN.
        Vrb2 = 2.4f * tp * d0 * Fup / 1000;

        str0 = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
        V[0] = "tp"; V0[0] = tp; VN[0] = 1;
        V[1] = "d0"; V0[1] = d0; VN[1] = 1;
        V[2] = "Fup"; V0[2] = Fup; VN[2] = 0;
        str1 = cs.StrFormu(str0, V, V0, VN, 3);
        cs.FormStr0(ref n3,str3, " V@rb2@ = ", " 3!f!@br@. t@p@. d@0@. F@up@  = ", str1, cs.Format0(Vrb2, 0), " kN, *Cl. 13.12.1.2* ");
        


        //---------------------------------------------------
        cs.FormStr0(ref n3,str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");

        // A W section bears on thickness w1; every other type bears on t1.
        if (vi.SType[vi.MSection[m0] - 1] == "W")
        {
            Vrb3 = 2.4f * w1 * d0 * Fu / 1000;
            str0 = " 3 x 0.8 x w1 x d0 x Fu /1,000 = ";
            V[0] = "w1"; V0[0] = w1; VN[0] = 1;
            V[1] = "d0"; V0[1] = d0; VN[1] = 1;
            V[2] = "Fu"; V0[2] = Fu; VN[2] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 3);
            cs.FormStr0(ref n3,str3, "  V@rb3@ = ", " 3!f!@br@. w@1@. d@0@. F@u@ = ", str1, cs.Format0(Vrb3, 0), " kN, *Cl. 13.12.1.2*");
        }
        else
        {
            Vrb3 = 2.4f * t1 * d0 * Fu / 1000;
            str0 = " 3 x 0.8 x t1 x d0 x Fu /1,000 = ";
            V[0] = "t1"; V0[0] = t1; VN[0] = 1;
            V[1] = "d0"; V0[1] = d0; VN[1] = 1;
            V[2] = "Fu"; V0[2] = Fu; VN[2] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 3);
            cs.FormStr0(ref n3,str3, " V@rb3@ = ", " 3!f!@br@.t@1@.d@0@.F@u@  = ", str1, cs.Format0(Vrb3, 0), " kN, *Cl. 13.12.1.2*");
        }



        //---------------------------------------------------        
        cs.FormStr0(ref n3,str3, "-");
        cs.FormStr0(ref n3,str3, "  * Bolt Tear Out of Gusset Plate Edge * ");

        // Tear-out along two edge strips of length e0: e0 = 35, tp = 10, (Fyp + Fup) / 2 = 400
        // gives 0.9 × 35 × 10 × 400 / 1000 = 126 kN.
        Vrb4 = 2 * 0.6f * 0.75f * e0 * tp * (Fyp + Fup) / 2 / 1000;
        str0 = " 2 x 0.6 x 0.75 x e0 x tp x (Fyp + Fup) / 2,000 = ";
        V[0] = "tp"; V0[0] = tp; VN[0] = 1;
        V[1] = "Fyp"; V0[1] = Fyp; VN[1] = 0;
        V[2] = "Fup"; V0[2] = Fup; VN[2] = 0;
        V[3] = "e0"; V0[3] = e0; VN[3] = 1;
        str1 = cs.StrFormu(str0, V, V0, VN, 4);
        cs.FormStr0(ref n3, str3, " V@rb4@ = ", " 2(0.6). !f!@u@ .e .t@p@. (F@yp@ + F@up@)/2 = ", str1, cs.Format0(Vrb4,0), " kN, *Cl. 13.11* ");


        //---------------------------------------------------        

        cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");

        // L, 2L and WT bracings tear out through t1; any other type, including W, uses w1.
        if (vi.SType[vi.MSection[m0] - 1] == "L" || vi.SType[vi.MSection[m0] - 1] == "2L" || vi.SType[vi.MSection[m0] - 1] == "WT")
        {
            Vrb5 = 2 * 0.6f * 0.75f * e0 * t1 * (Fy + Fu) / 2 / 1000;
            str0 = " 2 x 0.6 x 0.75 x e0 x t1 x (Fy + Fu) / 2,000 = ";
            V[0] = "t1"; V0[0] = t1; VN[0] = 1;
            V[1] = "Fy"; V0[1] = Fy; VN[1] = 0;
            V[2] = "Fu"; V0[2] = Fu; VN[2] = 0;
            V[3] = "e0"; V0[3] = e0; VN[3] = 1;
            str1 = cs.StrFormu(str0, V, V0, VN, 4);
            cs.FormStr0(ref n3, str3, " V@rb5@ = ", " 2 (0.6). !f!@u@ . e .t@1@ .(F@yp@ + F@u@)/2 = ", str1, cs.Format0(Vrb5, 0), " kN, *Cl. 13.11* ");
        }
        else
        {
            Vrb5 = 2 * 0.6f * 0.75f * e0 * w1 * (Fy + Fu) / 2 / 1000;
            str0 = " 2 x 0.6 x 0.75 x e0 x w1 x (Fy + Fu) / 2,000 = ";
            V[0] = "w1"; V0[0] = w1; VN[0] = 1;
            V[1] = "Fy"; V0[1] = Fy; VN[1] = 0;
            V[2] = "Fu"; V0[2] = Fu; VN[2] = 0;
            V[3] = "e0"; V0[3] = e0; VN[3] = 1;
            str1 = cs.StrFormu(str0, V, V0, VN, 4);
            cs.FormStr0(ref n3, str3, " V@rb5@ = ", " 2 (0.6). !f!@u@ . e .w@1@. (F@y@ + F@u@)/2 = ", str1, cs.Format0(Vrb5, 0), " kN, *Cl. 13.11* ");
        }


        //---------------------------------------------------
        if (cplate1 > 0 && vi.SType[vi.MSection[m0] - 1] == "W")
        {
            cs.FormStr0(ref n3, str3, "-");
            cs.FormStr0(ref n3, str3, "  * Connection plate Bearing Resistance * ");
                
            // Plate bearing is doubled for the two plates: 2 × 2.4 × 10 × 20 × 450 / 1000 = 432
            // kN.
            Vrb6 = 2*2.4f * tc * d0 * Fup / 1000;
            str0 = " 2 x 3 x 0.8 x tc x d0 x Fup /1,000 = ";
            V[0] = "tc"; V0[0] = tc; VN[0] = 1;
            V[1] = "d0"; V0[1] = d0; VN[1] = 1;
            V[2] = "Fup"; V0[2] = Fup; VN[2] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 3);
            cs.FormStr0(ref n3, str3, " V@rb6@ = ", " 2[3!f!@br@ .t@c@ .d@0@. F@up@] = ", str1, cs.Format0(Vrb6, 0), " kN, *Cl. 13.12.1.2* ");

            //---------------------------------------------------
            cs.FormStr0(ref n3,str3, "-");
            cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");


            // Tear-out uses half the plate width beyond the gauge line, doubled for two plates. wc
            // = 200, g0 = 80, tc = 10 gives 1.8 × 60 × 10 × 400 / 1000 = 432 kN.
            Vrb7 = 2 * 2 * 0.6f * 0.75f * (wc - g0) / 2 * tc * (Fyp + Fup) / 2 / 1000;

            str0 = " 2 x 2 x 0.6 x 0.75 x (wc - g0) / 2 x tc x (Fyp + Fup) / 2,000 = ";
            V[0] = "tc"; V0[0] = tc; VN[0] = 1;
            V[1] = "Fyp"; V0[1] = Fyp; VN[1] = 0;
            V[2] = "Fup"; V0[2] = Fup; VN[2] = 0;
            V[3] = "wc"; V0[3] = wc; VN[3] = 0;
            V[4] = "g0"; V0[4] = g0; VN[4] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 5);
            cs.FormStr0(ref n3, str3, " V@rb7@ = ", " 2[2(0.6). !f!@u@ .(w@c@ - g@0@) / 2. t@p@. (F@yp@ + F@up@)/2]= ", str1, cs.Format0(Vrb7, 0), " kN, *Cl. 13.11* ");

        }


        cs.FormStr0(ref n3, str3, "-");

        // The governing resistance per bolt is the running minimum of Vrb1 to Vrb5. With the
        // example values it is min(87, 216, Vrb3, 126, Vrb5).
        RES0 = Vrb1;
        if (Vrb2 < RES0)
            RES0 = Vrb2;
        if (Vrb3 < RES0)
            RES0 = Vrb3;
        if (Vrb4 < RES0)
            RES0 = Vrb4;
        if (Vrb5 < RES0)
            RES0 = Vrb5;
        // The two connection-plate resistances join the minimum only when they were computed
        // above.
        if (cplate1 > 0 && vi.SType[vi.MSection[m0] - 1] == "W")
        {
            if (Vrb6 < RES0)
                RES0 = Vrb6;
            if (Vrb7 < RES0)
                RES0 = Vrb7;
            str0 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
            V[0] = "Vrb1"; V0[0] = Vrb1; VN[0] = 0;
            V[1] = "Vrb2"; V0[1] = Vrb2; VN[1] = 0;
            V[2] = "Vrb3"; V0[2] = Vrb3; VN[2] = 0;
            V[3] = "Vrb4"; V0[3] = Vrb4; VN[3] = 0;
            V[4] = "Vrb5"; V0[4] = Vrb5; VN[4] = 0;
            V[5] = "Vrb6"; V0[5] = Vrb6; VN[5] = 0;
            V[6] = "Vrb7"; V0[6] = Vrb7; VN[6] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 7);
            cs.FormStr0(ref n3,str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@,  V@rb6@,  V@rb7@] = ", str1, cs.Format0(RES0, 1), " kN");
        }
        else
        {
            str0 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5] =";
            V[0] = "Vrb1"; V0[0] = Vrb1; VN[0] = 0;
            V[1] = "Vrb2"; V0[1] = Vrb2; VN[1] = 0;
            V[2] = "Vrb3"; V0[2] = Vrb3; VN[2] = 0;
            V[3] = "Vrb4"; V0[3] = Vrb4; VN[3] = 0;
            V[4] = "Vrb5"; V0[4] = Vrb5; VN[4] = 0;
            str1 = cs.StrFormu(str0, V, V0, VN, 5);
            cs.FormStr0(ref n3,str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@] = ", str1, cs.Format0(RES0, 1), " kN");
        }

        
        cs.FormStr0(ref n3,str3, "-");
        // Vrb1 and Vrb2 are reused to hold the bolt demand and the governing resistance for the
        // final ratio; their earlier values are no longer needed.
        Vrb1 = Tr;
        Vrb2 = RES0;


        // For example 50 kN on a governing 87 kN gives about 0.57.
        RES0 = Vrb1 / Vrb2;

        str0 = "  Pfb / Vrb =";
        V[0] = "Pfb"; V0[0] = Vrb1; VN[0] = 0;
        V[1] = "Vrb"; V0[1] = Vrb2; VN[1] = 0;
        str1 = cs.StrFormu(str0, V, V0, VN, 2);
        cs.FormStr0(ref n3,str3, "    P@fb@ / V@rb@ = ", str1, cs.Format0(RES0, 2));

        // Like the other checks, the bolt ratio only raises Res0.
        if (RES0 > Res0)
        {
            Res0 = RES0;
        }

        V = null; V0 = null; VN = null;
        cs = null;
        vi = null;

    }


}
