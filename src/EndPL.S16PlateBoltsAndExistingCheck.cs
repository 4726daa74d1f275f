/*
 * Runs an end-plate connection check and records each step as a formula, its substituted values
 * and its result in the report rows of str3, with n3 as the running row counter. PlateBolt works
 * through five stages in a fixed order: plate thickness under prying, connection capacity, bolt
 * tension and shear with their interaction, line shear, and block shear. Every ratio it computes
 * is compared against Res1, so Res1 ends up holding the largest ratio from this and any earlier
 * checks. CheckExisitingEndPL searches the first NEndPLs beam and column entries for a matching
 * pair. The per-plate lists are read index by index.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class EndPL : MonoBehaviour {
   
    //*******A.End Plate**********//


    public List<int> EndPLID = new List<int>();
    /// <summary>
    /// These lists run in step by index. CheckExisitingEndPL reads EndPLBeam[i] and EndPLColumn[i]
    /// together, so appending to one list without the other breaks that pairing.
    /// </summary>
    public List<int> EndPLMatBolt = new List<int>();
    public List<int> EndPLMatPL = new List<int>();
    public List<int> EndPLMatWeld = new List<int>();
    public List<float> EndPLdb = new List<float>();
    public List<float> EndPLg = new List<float>();
    public List<float> EndPLp = new List<float>();
    public List<int> EndPLn = new List<int>();
    public List<float> EndPLXe = new List<float>();
    public List<float> EndPLZe = new List<float>();
    public List<float> EndPLte = new List<float>();
    public List<float> EndPLev = new List<float>();
    public List<float> EndPLw1 = new List<float>();
    public List<float> Ended = new List<float>();
    public List<int> EndPLBeam = new List<int>();
    public List<int> EndPLColumn = new List<int>();
    public List<int> EndPLEnd = new List<int>();
    public List<int> EndPLBolted = new List<int>();

    /// <summary>
    /// Report table with 900 rows and 5 columns. It is passed together with n3 to every FormStr0
    /// call, so its size caps how many rows a report can hold.
    /// </summary>
    string[,] str3=new string[900,5];

    /// <summary>
    /// Values are in mm for lengths, MPa for strengths and kN for the forces Pf and Vfy, as the
    /// /1000 and /4000 divisors turn N into kN. type selects the supporting-member bearing case: 1
    /// uses the column flange t1, 3 the girder web w1, and any other value the column web w1.
    /// </summary>
    private void PlateBolt(float g, float w2, float d0, float Leh, float Pf, float s,
                            float Fyp, float tp, float Fub, float Vfy, float Fup, int type, 
                            float t1, float Fu, float w1, float Lev, float Lp, 
                            int n)
    {
        // The Commons helper is looked up on the "Main Camera" object on every call. If no such
        // object or component exists, the first FormStr0 call fails.
        Commons m_Comm = GameObject.Find("Main Camera").GetComponent<Commons>();

        // A "-" row marks a separator between report sections, here and throughout the method.
        m_Comm.FormStr0(ref n3, str3, "-");
        m_Comm.FormStr0(ref n3, str3, "  # Bolt Prying Action for End Plate in Tension#  ");

        //2.20 Plate Bolt Tension 
        //2.20.1 Plate under Tension  

        //Distance of Bolt Line

        float z = (g - w2) / 2;
        // Each step builds the same set of inputs: a plain formula text, the symbol names in it,
        // their values in the same order, an int array aligned with those values, and the count.
        // StrFormu turns these into the substituted text shown after the symbolic formula in the
        // row.
        string aa = " (g - w2) / 2 =";
        string[] aa1 = { "g", "w2" };
        float[] aa2 = { g, w2 };
        int[] aa3 = { 0, 1 };
        string aa4 = m_Comm.StrFormu(aa, aa1, aa2, aa3, 2);
        m_Comm.FormStr0(ref n3, str3, " z =", " (g - w@2@) / 2 = ", aa4, m_Comm.Format0(z, 0), " mm");

        // z1 is the bolt-line distance less half the bolt diameter. For example, g=140 and w2=10
        // give z=65, and with d0=20 this gives z1=55.
        float z1 = z - d0 / 2;
        string ab = " z - d0 / 2 =";
        string[] ab1 = { "z", "d0" };
        float[] ab2 = { z, d0 };
        int[] ab3 = new int[2];
        string ab4 = m_Comm.StrFormu(ab, ab1, ab2, ab3, 2);
        m_Comm.FormStr0(ref n3, str3, " z@1@ = ", " z - d@0@ / 2 = ", ab4, m_Comm.Format0(z1, 0), " mm");
        
        //distance of toe of fillet weld to center line of bolt
        float a = Leh;
        // a is capped at 1.25 z. For example, Leh=90 with z=65 gives a cap of 81.25, so a=81.25. A
        // Leh of 60 stays at 60.
        if (a > 1.25f * z)
        {
             a = 1.25f * z;
        }

        string ac = "  Min. [ Leh,  1.25 x z] =";
        string[] ac1 = { "Leh", "z" };
        float[] ac2 = { Leh, z };
        int[] ac3 = { 1, 1 };
        string ac4 = m_Comm.StrFormu(ac, ac1, ac2, ac3, 2);
        m_Comm.FormStr0(ref n3, str3, " a = ", " Min. [ L@eh@,  1.25 z] = ", ac4, m_Comm.Format0(a, 1), " mm");

        // a1 adds half the bolt diameter back to a. It is used as the lever arm in both prying
        // formulas below.
        float a1 = a + d0 / 2;
        string ad = "  a + d0 / 2 =";
        string[] ad1 = { "a", "d0" };
        float[] ad2 = { a, d0 };
        int[] ad3 = { 1, 0 };
        string ad4 = m_Comm.StrFormu(ad, ad1, ad2, ad3, 2);
        m_Comm.FormStr0(ref n3, str3, " a@1@ = ", " a + d@0@ / 2 = ", ad4, m_Comm.Format0(a1, 0), " mm");

        //Bolt hole diameter
        float dh = d0 + 2;
        // The hole diameter is always the bolt diameter plus 2 mm, so d0=20 gives dh=22.
        m_Comm.FormStr0(ref n3, str3, " d@h@ = ", " d@0@ +2 = ", m_Comm.Format0(dh, 0), " mm");
        
        //  Factored bolt tensile force
        float Tf = Pf / n / 2;
        // The factored tension Pf is shared over 2n bolts. For example, Pf=300 and n=3 give 50 kN
        // per bolt. With n=0 the division yields infinity rather than throwing, because both
        // operands are float.
        string ae = "  Pf / (2 x n) =";
        string[] ae1 = { "Pf", "n" };
        float[] ae2 = { Pf, n };
        int[] ae3 = { 1, 0 };
        string ae4 = m_Comm.StrFormu(ae, ae1, ae2, ae3, 2);
        m_Comm.FormStr0(ref n3, str3, " Applied factored tensile load per bolt:  P@fb@ = ", " P@f@ / (2 n) = ", ae4, m_Comm.Format0(Tf, 1), " kN");
        
        // Prying Action Force Coefficient
        float alf = 1 - dh / s;
        // alf is the hole-reduction ratio along the pitch. For example, dh=22 with s=100 gives
        // 0.78. It scales every prying term that follows.
        string af = " 1 - dh / s =";
        string[] af1 = { "dh", "s" };
        float[] af2 = { dh, s };
        int[] af3 = { 0, 1 };
        string af4 = m_Comm.StrFormu(af, af1, af2, af3, 2);
        m_Comm.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / s = ", af4, m_Comm.Format0(alf, 2));
        
        // Required plate thickness based on yielding
        float tpt = Pow0(4 * Tf * 1000 * z1 / (0.9f * Fyp * s * (1 + alf)), 0.5f);
        // The factor of 1000 turns Tf from kN to N so it matches Fyp in MPa and lengths in mm,
        // giving tpt in mm.
        string ag = " {4 x Pfb x 1,000 x z1 / [0.9 x Fyp x s x (1 + Fa)] }^0.5^  =";
        string[] ag1 = { "Pfb", "z1", "Fyp", "s", "Fa"};
        float[] ag2 = { Tf, z1, Fyp, s, alf };
        int[] ag3 = { 1, 1,0, 1, 2 };
        string ag4 = m_Comm.StrFormu(ag, ag1, ag2, ag3, 5);
        m_Comm.FormStr0(ref n3, str3, " Required thickness of end plate:   [t@p@] = ", " { 4 P@fb@.z@1@ / [!f!.F@yp@.s.(1 + !j!)] }^0.5^ = ", ag4, m_Comm.Format0(tpt, 0), " mm, *Cl. 13.5* ");
        
        // This branch only writes the OK or No row. The check result is carried separately through
        // Res1 below.
        if (tpt / tp <= 1)
        {
            m_Comm.FormStr0(ref n3, str3, " [t@p@] / t@p@ =  &le; 1,    <b>OK</b> ");
        }
        else
        {
            m_Comm.FormStr0(ref n3, str3, " [t@p@] / t@p@ =  &gt; 1,     <b>No</b> ");
        }

        // Res1 keeps only the largest ratio. The same compare-and-raise pattern follows every
        // unity check in this method.
        if (tpt / tp > Res1)
        {
            Res1 = tpt / tp;
        }

        m_Comm.FormStr0(ref n3, str3, "-");
        //2.20.2 Connection
        m_Comm.FormStr0(ref n3, str3, " # Bolt Prying Action for Connection Capacity #  ");

        // Determine Bending Stress Coeffecient
        float k = 4 * z1 * 1000 / ( 0.9f * s * Fyp);
        // k collects the bending terms that are shared by the capacity formula and the bolt-force
        // formula. It is computed once here and later reused for the interaction sum.
        string ah = " 4 x z1 x 1,000 / (0.9 x s x Fyp) =";
        string[] ah1 = { "z1", "s", "Fyp" };
        float[] ah2 = { z1, s, Fyp };
        int[] ah3 = { 1,0,0 };
        string ah4 = m_Comm.StrFormu(ah, ah1, ah2, ah3, 3);
        m_Comm.FormStr0(ref n3, str3, " k = ", " 4 z@1@.(1,000) / (!f!.s.F@yp@) = ", ah4, m_Comm.Format0(k, 2));
        
        m_Comm.FormStr0(ref n3, str3, "-");
        // 0.6 is 0.75 × 0.8 from the displayed text, and /4000 is the /4 of the circle area
        // combined with N-to-kN. For example, Fub=830 and d0=20 give 0.6 × 830 × π × 400 / 4000 ≈
        // 156.5 kN.
        float bb0 = 0.6f * Fub * 3.1415927f * Pow0(d0, 2) / 4000;
        string ai = "  0.75 x 0.8 x Fub x 3.14 x d0^2^ / 4,000 =";
        string[] ai1 = { "Fub", "d0" };
        float[] ai2 = { Fub, d0 };
        int[] ai3 = new int[2];
        string ai4 = m_Comm.StrFormu(ai, ai1, ai2, ai3, 2);
        m_Comm.FormStr0(ref n3, str3, " Factored bolt tensile resistance:  T@rb@ = ", " 0.75!f!@b@.F@ub@.!p!.d@0@^2^ / 4 = ", ai4, m_Comm.Format0(bb0, 1), " kN, *Cl. 13.12.1.3* ");
        
        //  Prying Action Force Coefficient for connection
        float aj = (k * bb0 / Pow0(tp, 2) - 1) * a1 / (a1 + z1) / alf;
        string ak = " (k x Trb / tp^2^ - 1) x a1 / [(a1 + z1) x Fa] =";
        string[] ak1 = { "k", "Trb", "tp", "a1", "z1","Fa" };
        float[] ak2 = { k, bb0, tp, a1, z1, alf };
        int[] ak3 = { 2, 1, 0, 1, 1, 2 };
        string ak4 = m_Comm.StrFormu(ak, ak1, ak2, ak3, 6);
        m_Comm.FormStr0(ref n3, str3, " !a! = ", " (k.T@rb@ / t@p@^2^ - 1).a@1@ / [(a@1@ + z@1@).!j!] = ", ak4, m_Comm.Format0(aj, 2));
        
        // The coefficient is clamped to the range 0 to 1 before it is used in F0. A negative raw
        // value becomes 0 and one above 1 becomes 1.
        if (aj < 0)
        {
            aj = 0;
        }
        if (aj > 1)
        {
            aj = 1;
        }
        m_Comm.FormStr0(ref n3, str3, " !a!  = ", m_Comm.Format0(aj, 2), " (0 &le; !a! &le;1) ");

        //  Connection Strength including prying
        float F0 = tp * tp / k * (1 + alf * aj);
        string al = " (tp^2^ / k) x (1 + Fa x alf) =";
        string[] al1 = { "k", "Fa", "alf", "tp" };
        float[] al2 = { k, alf, aj, tp };
        int[] al3 = { 2, 2, 2, 1 };
        string al4 = m_Comm.StrFormu(al, al1, al2, al3, 4);
        m_Comm.FormStr0(ref n3, str3, " F@r@ = ", " (t@p@^2^ / k).(1 + !j!.!a!) = ", al4, m_Comm.Format0(F0, 1), " kN");
        // This ratio compares the per-bolt load with the plate-limited capacity F0 computed just
        // above.
        if (Tf / F0 <= 1)
        {
            m_Comm.FormStr0(ref n3, str3, " P@fb@ / F@r@ = " + m_Comm.Format0(Tf / F0, 1) + " &le; 1,   Connection Capacity  <b>OK</b> ");
        }
        else
        {
            m_Comm.FormStr0(ref n3, str3, " P@fb@ / F@r@ = " + m_Comm.Format0(Tf / F0, 1) + " &gt; 1,    Connection Capacity  <b>No</b> ");
        }

        if (Tf / F0 > Res1)
        {
            Res1 = Tf / F0;
        }
        //2.20.3 Bolt        
        m_Comm.FormStr0(ref n3, str3, "-");
        m_Comm.FormStr0(ref n3, str3, "  # Bolt Prying Action for Bolt Strength # ");


        //Prying Action Force Coefficient for bolt check
        aj = (k * Tf / Pow0(tp, 2) - 1) / alf;
        string am = " (k x Pfb / tp^2^ - 1) / Fa =";
        string[] am1 = { "k", "Pfb", "tp", "Fa" };
        float[] am2 = { k, Tf, tp, alf };
        int[] am3 = { 2, 1, 1, 2 };
        string am4 = m_Comm.StrFormu(am, am1, am2, am3, 4);
        m_Comm.FormStr0(ref n3, str3, " !a! = ", " (k.P@fb@ / t@p@^2^ - 1) / !j! = ", am4, m_Comm.Format0(aj, 2));

        if (aj < 0)
        {
            aj = 0;
        }
        m_Comm.FormStr0(ref n3, str3, " !a!  = ", m_Comm.Format0(aj, 2), " (!a! &ge; 0) ");

        //factored bolt tension including prying
        float Tb = Tf * (1 + z1 * alf * aj / a1 / (1 + alf * aj));
        string an = " Pfb x {1 + z1 x Fa x alf / [a1 x (1 + Fa x alf)] } =";
        string[] an1 = { "Pfb", "a1",  "z1","Fa", "alf"  };
        float[] an2 = {Tf, a1, z1, alf, aj };
        int[] an3 = { 1, 1, 1,2,2 };
        string an4 = m_Comm.StrFormu(an, an1, an2, an3, 5);
        m_Comm.FormStr0(ref n3, str3, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + z@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", an4, m_Comm.Format0(Tb, 1), " kN");
        m_Comm.FormStr0(ref n3, str3, "- ");

        // Vfy is split over 2n bolts in the same way as Pf, so Vfy=120 with n=3 gives 20 kN.
        float Vf = Vfy / n / 2;
        string ao = " Vfy / (2 x n) =";
        string[] ao1 = { "Vfy", "n"};
        float[] ao2 = { Vfy, n };
        int[] ao3 = { 1, 0 };
        string ao4 = m_Comm.StrFormu(ao, ao1, ao2, ao3, 2);
        m_Comm.FormStr0(ref n3, str3, " Factored shear load per bolt:  V@fb@ = ", " V@fy@ / (2 n) = ", ao4, m_Comm.Format0(Vf, 1), " kN");

        m_Comm.FormStr0(ref n3, str3, "- ");
        //2.20.3.2 Bolt shear Resistance
        m_Comm.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
        // 0.336 is the product 0.6 × 0.8 × 1 × 0.7 written in the displayed formula text.
        float bkb = 0.336f * Fub * 3.1415927f * Pow0(d0, 2) / 4000;
        string ap = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
        string[] ap1 = { "Fub", "d0" };
        float[] ap2 = { Fub, d0 };
        int[] ap3 = new int[2];
        string ap4 = m_Comm.StrFormu(ap, ap1, ap2, ap3, 2);
        m_Comm.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ = ", " 0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", ap4, m_Comm.Format0(bkb, 1), " kN, *Cl. 13.12.1.2* ");
        m_Comm.FormStr0(ref n3, str3, "-");

        //Bolt bearing on plate
        m_Comm.FormStr0(ref n3, str3, "  * Plate Bearing Resistance * ");
        // 2.4 is 3 × 0.8, and /1000 gives kN. For example, tp=20, d0=20 and Fup=450 give 432 kN.
        float bpb = 2.4f * tp * d0 * Fup / 1000;
        string aq = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
        string[] aq1 = { "tp", "d0", "Fup" };
        float[] aq2 = { tp, d0, Fup };
        int[] aq3 = {1, 1, 0 };
        string aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 3);
        m_Comm.FormStr0(ref n3, str3, " V@rb2@ = ", " 3!f!@br@. t@p@. d@0@. F@up@  = ", aq4, m_Comm.Format0(bpb, 1), " kN, *Cl. 13.12.1.2* ");
        m_Comm.FormStr0(ref n3, str3, "-");

        //Bolt bearing on supporting member
        float bwb;
        // Only the thickness term changes between the three cases: t1 for type 1, w1 otherwise.
        // The printed heading tells the cases apart. bwb is assigned in every branch before the
        // minimum below.
        if (type == 1)
        {
            m_Comm.FormStr0(ref n3, str3, "  * Column Flange Bearing Resistance * ");
            bwb = 2.4f * t1 * d0 * Fu / 1000;
            aq = " 3 x 0.8 x t1 x d0 x Fu /1,000 = ";
            aq1 = new string[]{ "t1", "d0", "Fu" };
            aq2 = new float[]{ t1, d0, Fu };
            aq3 = new int[] { 1, 1, 0 };
            aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 3);
            m_Comm.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. t@1@. d@0@. F@u@  = ", aq4, m_Comm.Format0(bwb, 1), " kN, *Cl.13.12.1.2* ");
        }
        else if (type == 3)
        {
            m_Comm.FormStr0(ref n3, str3, "  * Girder Web Bearing Resistance * ");
            bwb = 2.4f * w1 * d0 * Fu / 1000;
            aq = " 3 x 0.8 x w1 x d0 x Fu /1,000 = ";
            aq1 = new string[]{ "w1", "d0", "Fu" };
            aq2 = new float[]{ w1, d0, Fu };
            aq3 = new int[] { 1, 1, 0 };
            aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 3);
            m_Comm.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. w@1@. d@0@. F@u@  = ", aq4, m_Comm.Format0(bwb, 1), " kN, *Cl.13.12.1.2* ");
        }
        else
        {
            m_Comm.FormStr0(ref n3, str3, "  * Column Web Bearing Resistance * ");
            bwb = 2.4f * w1 * d0 * Fu / 1000;
            aq = " 3 x 0.8 x w1 x d0 x Fu /1,000 = ";
            aq1 = new string[] { "w1", "d0", "Fu" };
            aq2 = new float[] { w1, d0, Fu };
            aq3 = new int[] { 1, 1, 0 };
            aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 3);
            m_Comm.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. w@1@. d@0@. F@u@  = ", aq4, m_Comm.Format0(bwb, 1), " kN, *Cl.13.12.1.2* ");
        }
        m_Comm.FormStr0(ref n3, str3, "-");

        //Bolt tear out of plate edge
        m_Comm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Plate Edge * ");
        // 2 × 0.6 × 0.75 / 2000 applies the 0.9 factor to the mean of Fyp and Fup and converts to
        // kN.
        float bt = 2 * 0.6f * 0.75f * Lev * tp * (Fyp + Fup) / 2000;
        aq = " 2 x 0.6 x 0.75 x Lev x tp x (Fyp + Fup) / 2,000 = ";
        aq1 = new string[] { "tp", "Fyp", "Fup", "Lev" };
        aq2 = new float[] { tp, Fyp, Fup ,Lev};
        aq3 = new int[] { 1,0,0,1};
        aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 4);
        m_Comm.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6). !f!@u@ . L@ev@ .t@p@. (F@yp@ + F@up@) / 2 = ", aq4, m_Comm.Format0(bt, 1), " kN, *Cl. 13.11* ");

        // Minimum Bolt Shear Resistance
        float Vfk = bkb;
        // Vfk starts at bkb and drops to any smaller value among bearing on the plate, bearing on
        // the supporting member, and tear-out. The smallest of the four governs.
        if (bpb < Vfk)
        {
            Vfk = bpb;
        }
        if (bwb < Vfk)
        {
            Vfk = bwb;
        }
        if (bt < Vfk)
        {
            Vfk = bt;
        }
        aq = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4] =";
        aq1 = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4" };
        aq2 = new float[] { bkb, bpb, bwb, bt };
        aq3 = new int[] { 1,1,1,1 };
        aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 4);
        m_Comm.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@] = ", aq4, m_Comm.Format0(Vfk, 1), " kN");
        m_Comm.FormStr0(ref n3, str3, "-");

        // 2.2.3.4	Unity Check for Bolt Combined Shear and Tension:
        k = Pow0(Vf / Vfk, 2) + Pow0(Tb / bb0, 2);
        // k now holds the squared-ratio interaction sum computed just above. It no longer holds
        // the bending coefficient, which is no longer needed at this point.
        aq = " (Vfb / Vrb)^2^ + (Tfb / Trb)^2^ =";
        aq1 = new string[] { "Vfb", "Vrb", "Tfb", "Trb" };
        aq2 = new float[] { Vf, Vfk, Tb, bb0 };
        aq3 = new int[] { 1, 1, 1, 1 };
        aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 4);
        m_Comm.FormStr0(ref n3, str3, " -", "  (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^ = ", aq4, m_Comm.Format0(k, 2));

        // The interaction passes when the sum is at most 1. For example, Vf/Vfk = 0.5 and Tb/bb0 =
        // 0.8 give 0.25 + 0.64 = 0.89.
        if (k <= 1)
        {
            m_Comm.FormStr0(ref n3, str3, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  =  &le; 1,  <b>OK</b> ");
        }
        else
        {
            m_Comm.FormStr0(ref n3, str3, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  =  &gt; 1,  <b>No</b> ");
        }

        if (k > Res1)
        {
            Res1 = k;
        }

        //2.20.4 End Plate Design
        m_Comm.FormStr0(ref n3, str3, "-");
        m_Comm.FormStr0(ref n3, str3, "  # End Plate Line Shear #  ");

        // Line Shear Check
        float bgv = 2 * 0.6f * 0.75f * tp * Lp * (Fyp + Fup) / 2000;
        // The line shear resistance uses the full plate length Lp and the same mean-strength
        // factor as tear-out.
        aq = " 2 x 0.6 x 0.75 x tp x Lp x (Fyp + Fup) / 2,000 =";
        aq1 = new string[] { "tp", "Lp", "Fyp", "Fup" };
        aq2 = new float[] { tp, Lp, Fyp, Fup };
        aq3 = new int[4];
        aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 4);
        m_Comm.FormStr0(ref n3, str3, " V@r@ = ", " 2(0.6).!f!@u@ .t@p@ . L@p@ . (F@yp@ + F@up@)/2 = ", aq4, m_Comm.Format0(bgv, 1), " kN, *Cl. 13.11* ");

        // The whole vertical shear Vfy is checked against one line of shear here. The block shear
        // below uses half of it instead.
        if (Vfy / bgv <= 1)
        {
            m_Comm.FormStr0(ref n3, str3, "  V@fy@ / V@r@  = " + m_Comm.Format0(Vfy / bgv, 2) + " &le; 1,  <b> OK</b> ");
        }
        else
        {
            m_Comm.FormStr0(ref n3, str3, " V@fy@ / V@r@  = " + m_Comm.Format0(Vfy / bgv, 2) + " &gt; 1,  <b>No</b> ");
        }

        if (Vfy / bgv > Res1)
        {
            Res1 = Vfy / bgv;
        }

        m_Comm.FormStr0(ref n3, str3, "-");
        m_Comm.FormStr0(ref n3, str3, "  #End Plate Block Shear Rupture Unity Check:#  *Cl. 13.11* ");

        // The gross shear area is the end distance plus (n-1) pitches, times the plate thickness.
        // For example, Lev=40, tp=20, n=3 and s=80 give 800 + 3200 = 4000 mm².
        float Ag = Lev * tp + (n - 1) * s * tp;

        aq = "  Lev x tp + (n-1) x s x tp = ";
        aq1 = new string[] { "Lev", "tp", "n", "s" };
        aq2 = new float[] { Lev, tp, n, s };
        aq3 = new int[] { 1, 0,0,0 };
        aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 4);
        m_Comm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@p@ + (n-1) . s . t@p@ = ", aq4, m_Comm.Format0(Ag, 1), " mm^2^");

        // Only half a hole is deducted from the tension leg. For example, Leh=40, dh=22 and tp=20
        // give 800 - 220 = 580 mm².
        float ann = Leh * tp - dh * tp / 2;
        aq = " Leh x tp - dh x tp / 2 =";
        aq1 = new string[] { "Leh", "dh", "tp" };
        aq2 = new float[] { Leh, dh, tp };
        aq3 = new int[] { 1,1,1 };
        aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 3);
        m_Comm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@p@ - d@h@ . t@p@ / 2 = ", aq4, m_Comm.Format0(ann, 1), " mm^2^");

        // bgv is overwritten with the block shear resistance. The line shear value is no longer
        // needed at this point.
        bgv = 0.75f * (1.0f * ann * Fup + 0.6f * Ag * (Fyp + Fup) / 2) / 1000;
        aq = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        aq1 = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        aq2 = new float[] { ann, Fup, Ag, Fyp };
        aq3 = new int[] { 1,0,1,0 };
        aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 4);
        m_Comm.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@ .A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", aq4, m_Comm.Format0(bgv, 1), " kN");

        // aj is reused for the block shear ratio, which takes half of Vfy against one block.
        aj = (Vfy / 2) / bgv;
        aq = "  Vfy / (2 x Vr) =";
        aq1 = new string[] { "Vfy", "Vr" };
        aq2 = new float[] { Vfy, bgv };
        aq3 = new int[] { 1, 1 };
        aq4 = m_Comm.StrFormu(aq, aq1, aq2, aq3, 2);
        m_Comm.FormStr0(ref n3, str3, " U@D1@ = ", " V@fy@ / (2 V@r@) = ", aq4, m_Comm.Format0(aj, 2));

        if (aj > Res1)
        {
            Res1 = aj;
        }
        // Setting the local to null only clears this method's reference. The Commons component
        // itself is unaffected.
        m_Comm = null;
    }

    /// <summary>
    /// A thin float wrapper over Mathf.Pow that is used for squares and square roots throughout
    /// PlateBolt.
    /// </summary>
    float Pow0(float x, float n)
    {
        return Mathf.Pow(x, n);
    }  
         
    /// <summary>
    /// Returns true at the first index where mid1 matches EndPLBeam and mid2 matches EndPLColumn.
    /// Swapping the arguments therefore changes the result. If NEndPLs is zero or less, the method
    /// returns false without reading the lists. Otherwise both lists must hold at least NEndPLs
    /// entries.
    /// </summary>
    bool CheckExisitingEndPL(int mid1, int mid2)
    {
        if (NEndPLs > 0)
        {
            for (int i = 0; i < NEndPLs; i++)
            {
                if (mid1 == EndPLBeam[i] && mid2== EndPLColumn[i])
                {
                    return true;
                }
            }
        }

        return false;
    }
}
