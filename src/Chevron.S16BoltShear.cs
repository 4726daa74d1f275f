/*
 * Checks the bolted connection between each of two braces and a chevron gusset. BoltShear1 handles
 * the first brace and BoltShear2 the second, with the same steps on separate parameters. Each
 * method finds the member's section type through the View component on the Main Camera and
 * computes the design load per bolt. It then computes up to seven per-bolt resistances, keeps the
 * smallest and divides the load by it. Every step is also written out through Commons.StrFormu and
 * FormStr0, which share the fields n3 (passed by reference) and str3, in the same order as the
 * arithmetic. Each ratio can only raise the shared Res0, so after both calls Res0 is at least the
 * larger of the two ratios.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Conduct chevron connection design for Bracing diminsion change case - BoltShear(), BoltBearing(), BlockShear()  
public partial class Chevron : MonoBehaviour
{
    // Determine factored shear resistance and bearing resistance per bolt for Bracing-1
    // *Cl. 13.11, 13.12.1.2 S16-14 (R2016), BoltShear1()  
    // P_fb1 = P_f1 / (2 * n1);  P_f1 : Max. axial force of bracing-1;  P_fb1 : Design load per bolt;  V_rb1min :  Factored shear resistance per bolt
    // w_1 : width of bracing leg connecting to chevron;  t_1 : bracing thickness;  d_1 : Length of bracing leg connecting to chevron;  A1 : Area of bracing
    public void BoltShear1(int mid1, int cplate1, int n1, float Pf1, float d0, float e1, float Fub, float tp, float Fyp, float Fup, float Fy, float Fu, float t1, float w1, float tc1, float d1, float A1, int claw1)
    {
        // Resistances 1 to 4 are assigned on every path before the minimum is taken, so they need
        // no initial value.
        float V_rb1_1, V_rb1_2, V_rb1_3, V_rb1_4, V_rb1min, R1, Pfb1;
        // These three are assigned only inside conditional branches, so C# definite assignment
        // needs a starting value before the minimum chain reads them.
        float V_rb1_5 = 1.0f, V_rb1_6 = 1.0f, V_rb1_7 = 1.0f;
        string[] snam;
        float[] paras;
        int[] index;
        string str1, Serr;
        // Both components are looked up on the object named "Main Camera" on each call; Find needs
        // that object to exist in the scene, or GetComponent is called on null.
        View Viewobj = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Commonobj = GameObject.Find("Main Camera").GetComponent<Commons>();
        // mid1 must be present in MemID; a missing ID gives -1, and MSection[-1] then fails.
        // MSection holds one-based section numbers, so every SType lookup below subtracts 1.
        int i = Viewobj.MemID.IndexOf(mid1);

        //* Factored Bolt Shear *
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, "  # Bolt Shear (for Bracing-1):#");
        // WT, W and 2L sections divide the bolt load over two, and all other section types use the
        // full share per bolt.
        if (Viewobj.SType[Viewobj.MSection[i] - 1] == "WT" || Viewobj.SType[Viewobj.MSection[i] - 1] == "W" || Viewobj.SType[Viewobj.MSection[i] - 1] == "2L")
        {
            // The claw1 option applies only to W sections and takes a share of the axial force by
            // area.
            if ((claw1 > 0) && (Viewobj.SType[Viewobj.MSection[i] - 1] == "W"))
            {
                // The force is scaled by the area (d1 - 2 t1) x w1 over A1 and then split over 2 x
                // n1. Example: |Pf1| = 800, d1 = 300, t1 = 15, w1 = 10, A1 = 10000, n1 = 4 gives
                // 800 x 2700 / 10000 / 4 / 2 = 27 kN.
                Pfb1 = Mathf.Abs(Pf1) * (d1 - 2.0f * t1) * w1 / A1 / (float)n1 / 2.0f;
                str1 = " |Pf1| x (d1 - 2 x t1) x w1 / (2 x A1 x n1) =";
                snam = new string[] { "Pf1", "n1", "A1", "d1", "t1", "w1" };
                paras = new float[] { Pf1, n1, A1, d1, t1, w1 };
                // snam, paras and index are parallel arrays with one entry per value. The last
                // StrFormu argument is their length, so the three arrays and the count must change
                // together.
                index = new int[] { 0, 0, 0, 1, 1, 1 };
                Serr = Commonobj.StrFormu(str1, snam, paras, index, 6);
                Commonobj.FormStr0(ref n3, str3, " P@fb@ = P@f1@. (d@1@ - 2 t@1@) . w@1@ / (2 A@1@. n@1@) = ", Serr, Commonobj.Format0(Pfb1, 0), " kN");
            }
            else
            {
                // The sign of Pf1 is dropped, so tension and compression give the same per-bolt
                // load. Example: |Pf1| = 800, n1 = 4 gives 800 / 4 / 2 = 100 kN. An n1 of 0 makes
                // the float division infinite, so n1 must be positive.
                Pfb1 = Mathf.Abs(Pf1) / (float)n1 / 2.0f;
                str1 = " |Pf1| / (2 x n1) = ";
                snam = new string[] { "Pf1", "n1" };
                paras = new float[] { Pf1, n1 };
                index = new int[] { 1, 0 };
                Serr = Commonobj.StrFormu(str1, snam, paras, index, 2);
                Commonobj.FormStr0(ref n3, str3, " P@fb@ = ", " P@f1@ / (2 n@1@) = ", Serr, Commonobj.Format0(Pfb1, 0), " kN");
            }
        }
        else
        {
            // Section types outside WT, W and 2L carry the whole share per bolt: 800 / 4 = 200 kN
            // for the same input.
            Pfb1 = Mathf.Abs(Pf1) / (float)n1;
            str1 = " |Pf1| / n1 = ";
            snam = new string[] { "Pf1", "n1" };
            paras = new float[] { Pf1, n1 };
            index = new int[] { 1, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 2);
            Commonobj.FormStr0(ref n3, str3, " P@fb@ = ", " P@f1@ / n@1@ = ", Serr, Commonobj.Format0(Pfb1, 0), " kN");
        }
   
        //5.1 Bolt shear Resistance
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
        // The doubled factor 0.672 applies only to a W section with a connection plate. The label
        // shows (2) where the other branch shows (1).
        if (Viewobj.SType[Viewobj.MSection[i] - 1] == "W" && cplate1 > 0)
        {
            // 0.672 is 0.6 x 0.8 x 2 x 0.7. The division by 4000 folds together the /4 of the bolt
            // area and the N to kN step. Example: Fub = 825, d0 = 20 gives 0.672 x 825 x 1256.6 /
            // 4000 ≈ 174.2 kN.
            V_rb1_1 = 0.672f * Fub * Mathf.PI * d0 * d0 / 4000.0f;
            str1 = "  0.6 x 0.8 x 2 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
            snam = new string[] { "Fub", "d0"};
            paras = new float[] { Fub, d0 };
            index = new int[] { 0, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 2);
            Commonobj.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ =", "  0.6 !f!@b@.(2).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", Serr, Commonobj.Format0(V_rb1_1, 0), " kN, *Cl. 13.12.1.2* ");
        }
        else
        {
            // 0.336 is 0.6 x 0.8 x 0.7 and is half the other branch. The same Fub = 825, d0 = 20
            // gives ≈ 87.1 kN.
            V_rb1_1 = 0.336f * Fub * Mathf.PI * d0 * d0 / 4000.0f;
            str1 = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
            snam = new string[] { "Fub", "d0" };
            paras = new float[] { Fub, d0 };
            index = new int[] { 0, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 2);
            Commonobj.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ =", "  0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", Serr, Commonobj.Format0(V_rb1_1, 0), " kN, *Cl. 13.12.1.2* ");
        }

        //5.2 Gusset plate Bearing Resistance
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, "  * Gusset plate Bearing Resistance * ");
        // Gusset bearing depends on tp, d0 and Fup only, so it is the same for every section type.
        // Example: tp = 10, d0 = 20, Fup = 450 gives 2.4 x 10 x 20 x 450 / 1000 = 216 kN.
        V_rb1_2 = 3.0f * 0.8f * tp * d0 * Fup / 1000.0f;
        str1 = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
        snam = new string[] { "tp", "d0", "Fup" };
        paras = new float[] { tp, d0, Fup};
        index = new int[] { 1, 1, 0 };
        Serr = Commonobj.StrFormu(str1, snam, paras, index, 3);
        Commonobj.FormStr0(ref n3, str3, "     V@rb2@ = ", " 3!f!@br@. t@p@.d@0@.F@up@  = ", Serr, Commonobj.Format0(V_rb1_2, 0), " kN, *Cl. 13.12.1.2* ");

        //5.3 Bracing Bearing Resistance
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, " * Bracing Bearing Resistance * ");
        // For a W section the bearing thickness is the width w1. All other types use the thickness
        // t1.
        if (Viewobj.SType[Viewobj.MSection[i] - 1] == "W")
        {
            V_rb1_3 = 3.0f * 0.8f * w1 * d0 * Fu / 1000.0f;
            str1 = " 3 x 0.8 x w1 x d0 x Fu /1,000 = ";
            snam = new string[] { "w1", "d0", "Fu" };
            paras = new float[] { w1, d0, Fu };
            index = new int[] { 1, 1, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 3);
            Commonobj.FormStr0(ref n3, str3, "  V@rb3@ = ", " !f!@br@. w@1@. d@0@.F@u@ = ", Serr, Commonobj.Format0(V_rb1_3, 0), " kN, *Cl. 13.12.1.2* ");
        }
        else
        {
            V_rb1_3 = 3.0f * 0.8f * t1 * d0 * Fu / 1000.0f;
            str1 = " 3 x 0.8 x t1 x d0 x Fu /1,000 = ";
            snam = new string[] { "t1", "d0", "Fu" };
            paras = new float[] { t1, d0, Fu };
            index = new int[] { 1, 1, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 3);
            Commonobj.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. t@1@. d@0@. F@u@  = ", Serr, Commonobj.Format0(V_rb1_3, 0), " kN, *Cl. 13.12.1.2* ");
        }

        //5.4 Bolt Tear Out of Gusset Plate Edge
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        // The division by 2000 averages Fyp and Fup (/2) and converts N to kN (/1000). Example: e1
        // = 35, tp = 10, Fyp = 350, Fup = 450 gives 0.9 x 35 x 10 x 800 / 2000 = 126 kN.
        V_rb1_4 = 2.0f * 0.6f * 0.75f * e1 * tp * (Fyp + Fup) / 2000.0f;
        str1 = " 2 x 0.6 x 0.75 x e1 x tp x (Fyp + Fup) / 2,000 = ";
        snam = new string[] { "tp", "Fyp", "Fup", "e1" };
        paras = new float[] { tp, Fyp, Fup, e1 };
        index = new int[] { 1, 0, 0, 1 };
        Serr = Commonobj.StrFormu(str1, snam, paras, index, 4);
        Commonobj.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6)!f!@u@ . e@1@ . t@p@. (F@yp@ + F@up@)/2 = ", Serr, Commonobj.Format0(V_rb1_4, 0), " kN, *Cl. 13.11* ");

        //5.5 Bolt Tear Out of Bracing Edge
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        // Bracing tear-out uses t1 for WT, L and 2L and w1 for W. For any other type V_rb1_5 keeps
        // its starting value of 1.0, which still enters the minimum below.
        if (Viewobj.SType[Viewobj.MSection[i] - 1] == "WT" || Viewobj.SType[Viewobj.MSection[i] - 1] == "L" || Viewobj.SType[Viewobj.MSection[i] - 1] == "2L")
        {
            // Bracing tear-out uses the bracing's own Fy and Fu and the same end distance e1 as
            // the gusset check.
            V_rb1_5 = 2.0f * 0.6f * 0.75f * e1 * t1 * (Fy + Fu) / 2000.0f;
            str1 = " 2 x 0.6 x 0.75 x e1 x t1 x (Fy + Fu) / 2,000 = ";
            snam = new string[] { "t1", "Fy", "Fu", "e1" };
            paras = new float[] { t1, Fy, Fu, e1 };
            index = new int[] { 1, 0, 0, 1 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 4);
            Commonobj.FormStr0(ref n3, str3, "  V@rb5@ = ", " 2(0.6). !f!@u@ . e@1@ .t@1@. (F@y@ + F@u@)/2 = ", Serr, Commonobj.Format0(V_rb1_5, 0), " kN, *Cl. 13.11* ");
        }
        else if (Viewobj.SType[Viewobj.MSection[i] - 1] == "W")
        {
            V_rb1_5 = 2.0f * 0.6f * 0.75f * e1 * w1 * (Fy + Fu) / 2000.0f;
            str1 = " 2 x 0.6 x 0.75 x e1 x w1 x (Fy + Fu) / 2,000 = ";
            snam = new string[] { "w1", "Fy", "Fu", "e1" };
            paras = new float[] { w1, Fy, Fu, e1 };
            index = new int[] { 1, 0, 0, 1 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 4);
            Commonobj.FormStr0(ref n3, str3, " V@rb5@ = ", " 2(0.6).!f!@u@ . e@1@ .w@1@. (F@y@ + F@u@)/2 = ", Serr, Commonobj.Format0(V_rb1_5, 0), " kN, *Cl. 13.11*");
        }

        //5.6 Bearing Resistance of Connection Plate
        if ((cplate1 > 0) && Viewobj.SType[Viewobj.MSection[i] - 1] == "W")
        {
            Commonobj.FormStr0(ref n3, str3, "-");
            Commonobj.FormStr0(ref n3, str3, "  * Connection plate Bearing Resistance * ");
            // This is twice the gusset bearing formula, with tc1 in place of tp. The plate
            // strength is still taken from Fup.
            V_rb1_6 = 2.0f * 3.0f * 0.8f * tc1 * d0 * Fup / 1000.0f;
            str1 = " 2 x 3 x 0.8 x tc1 x d0 x Fup /1,000 = ";
            snam = new string[] { "tc1", "d0", "Fup" };
            paras = new float[] { tc1, d0, Fup };
            index = new int[] { 1, 1, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 3);
            Commonobj.FormStr0(ref n3, str3, " V@rb6@ = ", " 2[3!f!@br@. t@c1@. d@0@. F@up@] = ", Serr, Commonobj.Format0(V_rb1_6, 0), " kN, *Cl. 13.11* ");

            Commonobj.FormStr0(ref n3, str3, "-");
            Commonobj.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");
            // This is twice the gusset tear-out formula, with tc1 in place of tp and the same Fyp
            // and Fup.
            V_rb1_7 = 2.0f * 2.0f * 0.6f * 0.75f * e1 * tc1 * (Fyp + Fup) / 2000.0f;
            str1 = " 2 x 2 x 0.6 x 0.75 x e1 x tc1 x (Fyp + Fup) / 2,000 = ";
            snam = new string[] { "tc1", "Fyp", "Fup", "e1" };
            paras = new float[] { tc1, Fyp, Fup, e1 };
            index = new int[] { 1, 0, 0, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 4);
            Commonobj.FormStr0(ref n3, str3, " V@rb7@ = ", " 2[2(0.6).!f!@u@ .e@1@ .t@c1@. (F@yp@ + F@up@)/2]= ", Serr, Commonobj.Format0(V_rb1_7, 0), " kN, *Cl. 13.11* ");
        }

        // Determine factored shear resistance and bearing resistance per bolt
        Commonobj.FormStr0(ref n3, str3, "-");
        // The running minimum starts at bolt shear, and each later check replaces it only when
        // strictly smaller, so ties keep the earlier value.
        V_rb1min = V_rb1_1;
        if (V_rb1_2 < V_rb1min)
            V_rb1min = V_rb1_2; //Gusset plate bearing
        if (V_rb1_3 < V_rb1min)
            V_rb1min = V_rb1_3; //Bracing bearing
        if (V_rb1_4 < V_rb1min)
            V_rb1min = V_rb1_4; //Bolt tear out of gusset plate edge
        if (V_rb1_5 < V_rb1min)
            V_rb1min = V_rb1_5; //Bolt tear out of bracing edge
        // This repeats the condition at 157, so V_rb1_6 and V_rb1_7 join the minimum only when
        // they were computed. Their 1.0 defaults never reach it.
        if ((cplate1 > 0) && Viewobj.SType[Viewobj.MSection[i] - 1] == "W")
        {
            if (V_rb1_6 < V_rb1min)
                V_rb1min = V_rb1_6; //Bearing Resistance of Connection Plate
            if (V_rb1_7 < V_rb1min)
                V_rb1min = V_rb1_7; //Bolt Tear Out of Connection Plate Edge
            str1 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
            snam = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7" };
            paras = new float[] { V_rb1_1, V_rb1_2, V_rb1_3, V_rb1_4, V_rb1_5, V_rb1_6, V_rb1_7 };
            index = new int[] { 0, 0, 0, 0, 0, 0, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 7);
            // The seven-term line lists every resistance with the chosen minimum, so the report
            // shows which check governs.
            Commonobj.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@,  V@rb6@,  V@rb7@] = ", Serr, Commonobj.Format0(V_rb1min, 1), " kN");
        }
        else
        {
            // Without a connection plate only the first five resistances appear, matching the five
            // compared above.
            str1 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5] =";
            snam = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5" };
            paras = new float[] { V_rb1_1, V_rb1_2, V_rb1_3, V_rb1_4, V_rb1_5 };
            index = new int[] { 0, 0, 0, 0, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 5);
            Commonobj.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@] = ", Serr, Commonobj.Format0(V_rb1min, 1), " kN");
        }

        Commonobj.FormStr0(ref n3, str3, "-");
        // This is the utilization ratio, load per bolt over governing resistance. Example: 27 /
        // 87.1 ≈ 0.31. A zero minimum, from e1, tp or d0 of 0, makes this infinite or NaN.
        R1 = Pfb1 / V_rb1min;
        str1 = "  Pfb / Vrb =";
        snam = new string[] { "Pfb", "Vrb" };
        paras = new float[] { Pfb1, V_rb1min };
        index = new int[] { 0, 0 };
        Serr = Commonobj.StrFormu(str1, snam, paras, index, 2);
        Commonobj.FormStr0(ref n3, str3, "  P@fb@ / V@rb@ = ", Serr, Commonobj.Format0(R1, 2));

        // Res0 is only raised here, never lowered, so it keeps the largest ratio seen since it was
        // last set. A NaN ratio fails the comparison and leaves it unchanged.
        if (R1 > Res0)
            Res0 = R1;

        // These locals go out of scope on return anyway, so clearing them does not change any
        // result.
        snam = null;
        paras = null;
        index = null;
        Commonobj = null;
        Viewobj = null;
    }

    // Determine factored shear resistance and bearing resistance per bolt for Bracing-2
    // *Cl. 13.11, 13.12.1.2 S16-14 (R2016), BoltShear2()  
    // P_fb2 = P_f2 / (2 * n2);  P_f2 : Max. axial force of bracing-2;  P_fb2 : Design load per bolt;  V_rb2min :  Factored shear resistance per bolt
    // w_2 : width of bracing leg connecting to chevron;  t_2 : bracing thickness;  d_2 : Length of bracing leg connecting to chevron;  A2 : Area of bracing
    public void BoltShear2(int mid2, int cplate2, int n2, float Pf2, float d0, float e2, float Fub, float tp, float Fyp, float Fup, float Fy, float Fu, float t2, float w2, float tc2, float d2, float A2, int claw2)
    {
        // Same layout as BoltShear1. Resistances 1 to 4 are set on every path, and 5 to 7 start at
        // 1.0 for definite assignment.
        float V_rb2_1, V_rb2_2, V_rb2_3, V_rb2_4, V_rb2min, R2, Pfb2;
        float V_rb2_5 = 1.0f, V_rb2_6 = 1.0f, V_rb2_7 = 1.0f;
        string[] snam;
        float[] paras;
        int[] index;
        string str1, Serr;
        // The same "Main Camera" lookups are repeated here, and both components must be present
        // for the method to run.
        View Viewobj = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Commonobj = GameObject.Find("Main Camera").GetComponent<Commons>();
        // mid2 must be listed in MemID for the section lookups below to be valid.
        int i = Viewobj.MemID.IndexOf(mid2);

        //* Factored Bolt Shear *
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, "  # Bolt Shear (for Bracing-2):#");
        // The split over 2 for WT, W and 2L uses the second brace's own section type, which may
        // differ from the first brace's.
        if (Viewobj.SType[Viewobj.MSection[i] - 1] == "WT" || Viewobj.SType[Viewobj.MSection[i] - 1] == "W" || Viewobj.SType[Viewobj.MSection[i] - 1] == "2L")
        {
            if ((claw2 > 0) && (Viewobj.SType[Viewobj.MSection[i] - 1] == "W"))
            {
                // Same area-share rule as bracing-1, driven by claw2 and the d2, t2, w2, A2
                // dimensions of the second brace.
                Pfb2 = Mathf.Abs(Pf2) * (d2 - 2.0f * t2) * w2 / A2 / (float)n2 / 2.0f;
                str1 = " |Pf2| x (d2 - 2 x t2) x w2 / (2 x A2 x n2) =";
                snam = new string[] { "Pf2", "n2", "A2", "d2", "t2", "w2" };
                paras = new float[] { Pf2, n2, A2, d2, t2, w2 };
                index = new int[] { 0, 0, 0, 1, 1, 1 };
                Serr = Commonobj.StrFormu(str1, snam, paras, index, 6);
                // The factor of 2 in the divisor makes this half of the force carried by the
                // w2-wide strip, per bolt.
                Commonobj.FormStr0(ref n3, str3, " P@fb@ = P@f2@. (d@2@ - 2 t@2@) . w@2@ / (2 A@0@. n@2@) = ", Serr, Commonobj.Format0(Pfb2, 0), " kN");
            }
            else
            {
                // |Pf2| is split evenly over 2 x n2 bolts, and n2 must be positive to avoid an
                // infinite load.
                Pfb2 = Mathf.Abs(Pf2) / (float)n2 / 2.0f;
                str1 = " |Pf2| / (2 x n2) = ";
                snam = new string[] { "Pf2", "n2" };
                paras = new float[] { Pf2, n2 };
                index = new int[] { 1, 0 };
                Serr = Commonobj.StrFormu(str1, snam, paras, index, 2);
                Commonobj.FormStr0(ref n3, str3, " P@fb@ = ", " P@f2@ / (2 n@2@) = ", Serr, Commonobj.Format0(Pfb2, 0), " kN");
            }
        }
        else
        {
            // Other section types place |Pf2| / n2 on each bolt, twice the split-branch value for
            // the same input.
            Pfb2 = Mathf.Abs(Pf2) / (float)n2;
            str1 = " |Pf2| / n2 = ";
            snam = new string[] { "Pf2", "n2" };
            paras = new float[] { Pf2, n2 };
            index = new int[] { 1, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 2);
            Commonobj.FormStr0(ref n3, str3, " P@fb@ = ", " P@f2@ / n@2@ = ", Serr, Commonobj.Format0(Pfb2, 0), " kN");
        }

        //5.1 Bolt shear Resistance
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
        // The doubled shear resistance depends on cplate2 and this brace's section, independent of
        // what BoltShear1 chose.
        if (Viewobj.SType[Viewobj.MSection[i] - 1] == "W" && cplate2 > 0)
        {
            V_rb2_1 = 0.672f * Fub * Mathf.PI * d0 * d0 / 4000.0f;
            str1 = "  0.6 x 0.8 x 2 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
            snam = new string[] { "Fub", "d0" };
            paras = new float[] { Fub, d0 };
            index = new int[] { 0, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 2);
            Commonobj.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ =", "  0.6 !f!@b@.(2).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", Serr, Commonobj.Format0(V_rb2_1, 0), " kN, *Cl. 13.12.1.2* ");
        }
        else
        {
            // 0.336 x Fub x pi x d0^2 / 4000 gives the single-factor resistance in kN.
            V_rb2_1 = 0.336f * Fub * Mathf.PI * d0 * d0 / 4000.0f;
            str1 = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
            snam = new string[] { "Fub", "d0" };
            paras = new float[] { Fub, d0 };
            index = new int[] { 0, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 2);
            Commonobj.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ =", "  0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", Serr, Commonobj.Format0(V_rb2_1, 0), " kN, *Cl. 13.12.1.2* ");
        }

        //5.2 Gusset plate Bearing Resistance
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, "  * Gusset plate Bearing Resistance * ");
        // d0, tp, Fub, Fyp and Fup are passed separately to each method, so the two braces can be
        // checked with different bolts or plate values.
        V_rb2_2 = 3.0f * 0.8f * tp * d0 * Fup / 1000.0f;
        str1 = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
        snam = new string[] { "tp", "d0", "Fup" };
        paras = new float[] { tp, d0, Fup };
        index = new int[] { 1, 1, 0 };
        Serr = Commonobj.StrFormu(str1, snam, paras, index, 3);
        Commonobj.FormStr0(ref n3, str3, "     V@rb2@ = ", " 3!f!@br@. t@p@.d@0@.F@up@  = ", Serr, Commonobj.Format0(V_rb2_2, 0), " kN, *Cl. 13.12.1.2* ");

        //5.3 Bracing Bearing Resistance
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, " * Bracing Bearing Resistance * ");
        // The W case bears on w2 and other types on t2, as in the first brace.
        if (Viewobj.SType[Viewobj.MSection[i] - 1] == "W")
        {
            V_rb2_3 = 3.0f * 0.8f * w2 * d0 * Fu / 1000.0f;
            str1 = " 3 x 0.8 x w2 x d0 x Fu /1,000 = ";
            snam = new string[] { "w2", "d0", "Fu" };
            paras = new float[] { w2, d0, Fu };
            index = new int[] { 1, 1, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 3);
            Commonobj.FormStr0(ref n3, str3, "  V@rb3@ = ", " !f!@br@. w@2@. d@0@.F@u@ = ", Serr, Commonobj.Format0(V_rb2_3, 0), " kN, *Cl. 13.12.1.2* ");
        }
        else
        {
            V_rb2_3 = 3.0f * 0.8f * t2 * d0 * Fu / 1000.0f;
            str1 = " 3 x 0.8 x t2 x d0 x Fu /1,000 = ";
            snam = new string[] { "t2", "d0", "Fu" };
            paras = new float[] { t2, d0, Fu };
            index = new int[] { 1, 1, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 3);
            Commonobj.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. t@2@. d@0@. F@u@  = ", Serr, Commonobj.Format0(V_rb2_3, 0), " kN, *Cl. 13.12.1.2* ");
        }

        //5.4 Bolt Tear Out of Gusset Plate Edge
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        // Gusset tear-out for this brace uses its own end distance e2 and the shared plate values
        // tp, Fyp and Fup.
        V_rb2_4 = 2.0f * 0.6f * 0.75f * e2 * tp * (Fyp + Fup) / 2000.0f;
        str1 = " 2 x 0.6 x 0.75 x e2 x tp x (Fyp + Fup) / 2,000 = ";
        snam = new string[] { "tp", "Fyp", "Fup", "e2" };
        paras = new float[] { tp, Fyp, Fup, e2 };
        index = new int[] { 1, 0, 0, 1 };
        Serr = Commonobj.StrFormu(str1, snam, paras, index, 4);
        Commonobj.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6)!f!@u@ . e@2@ . t@p@. (F@yp@ + F@up@)/2 = ", Serr, Commonobj.Format0(V_rb2_4, 0), " kN, *Cl. 13.11* ");

        //5.5 Bolt Tear Out of Bracing Edge
        Commonobj.FormStr0(ref n3, str3, "-");
        Commonobj.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        // As for bracing-1, a section type outside WT, L, 2L and W leaves V_rb2_5 at 1.0 when the
        // minimum is taken.
        if (Viewobj.SType[Viewobj.MSection[i] - 1] == "WT" || Viewobj.SType[Viewobj.MSection[i] - 1] == "L" || Viewobj.SType[Viewobj.MSection[i] - 1] == "2L")
        {
            V_rb2_5 = 2.0f * 0.6f * 0.75f * e2 * t2 * (Fy + Fu) / 2000.0f;
            str1 = " 2 x 0.6 x 0.75 x e2 x t2 x (Fy + Fu) / 2,000 = ";
            snam = new string[] { "t2", "Fy", "Fu", "e2" };
            paras = new float[] { t2, Fy, Fu, e2 };
            index = new int[] { 1, 0, 0, 1 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 4);
            Commonobj.FormStr0(ref n3, str3, "  V@rb5@ = ", " 2(0.6). !f!@u@ . e@2@ .t@2@. (F@y@ + F@u@)/2 = ", Serr, Commonobj.Format0(V_rb2_5, 0), " kN, *Cl. 13.11* ");
        }
        else if (Viewobj.SType[Viewobj.MSection[i] - 1] == "W")
        {
            // The W branch swaps the thickness t2 for the width w2 in the tear-out area.
            V_rb2_5 = 2.0f * 0.6f * 0.75f * e2 * w2 * (Fy + Fu) / 2000.0f;
            str1 = " 2 x 0.6 x 0.75 x e2 x w2 x (Fy + Fu) / 2,000 = ";
            snam = new string[] { "w2", "Fy", "Fu", "e2" };
            paras = new float[] { w2, Fy, Fu, e2 };
            index = new int[] { 1, 0, 0, 1 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 4);
            Commonobj.FormStr0(ref n3, str3, " V@rb5@ = ", " 2(0.6).!f!@u@ . e@2@ .w@2@. (F@y@ + F@u@)/2 = ", Serr, Commonobj.Format0(V_rb2_5, 0), " kN, *Cl. 13.11*");
        }

        //5.6 Bearing Resistance of Connection Plate
        if ((cplate2 > 0) && Viewobj.SType[Viewobj.MSection[i] - 1] == "W")
        {
            Commonobj.FormStr0(ref n3, str3, "-");
            Commonobj.FormStr0(ref n3, str3, "  * Connection plate Bearing Resistance * ");
            // Example: tc2 = 10, d0 = 20, Fup = 450 gives 2 x 3 x 0.8 x 10 x 20 x 450 / 1000 = 432
            // kN, twice the matching gusset bearing.
            V_rb2_6 = 2.0f * 3.0f * 0.8f * tc2 * d0 * Fup / 1000.0f;
            str1 = " 2 x 3 x 0.8 x tc2 x d0 x Fup /1,000 = ";
            snam = new string[] { "tc2", "d0", "Fup" };
            paras = new float[] { tc2, d0, Fup };
            index = new int[] { 1, 1, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 3);
            Commonobj.FormStr0(ref n3, str3, " V@rb6@ = ", " 2[3!f!@br@. t@c2@. d@0@. F@up@] = ", Serr, Commonobj.Format0(V_rb2_6, 0), " kN, *Cl. 13.11* ");

            Commonobj.FormStr0(ref n3, str3, "-");
            Commonobj.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");
            // Example: e2 = 35, tc2 = 10, Fyp = 350, Fup = 450 gives 4 x 0.6 x 0.75 x 35 x 10 x
            // 800 / 2000 = 252 kN.
            V_rb2_7 = 2.0f * 2.0f * 0.6f * 0.75f * e2 * tc2 * (Fyp + Fup) / 2000.0f;
            str1 = " 2 x 2 x 0.6 x 0.75 x e2 x tc2 x (Fyp + Fup) / 2,000 = ";
            snam = new string[] { "tc2", "Fyp", "Fup", "e2" };
            paras = new float[] { tc2, Fyp, Fup, e2 };
            index = new int[] { 1, 0, 0, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 4);
            Commonobj.FormStr0(ref n3, str3, " V@rb7@ = ", " 2[2(0.6).!f!@u@ .e@2@ .t@c2@. (F@yp@ + F@up@)/2]= ", Serr, Commonobj.Format0(V_rb2_7, 0), " kN, *Cl. 13.11* ");
        }

        // Determine factored shear resistance and bearing resistance per bolt
        Commonobj.FormStr0(ref n3, str3, "-");
        // The minimum runs in the same order as for bracing-1, and ties keep the earlier check.
        V_rb2min = V_rb2_1;
        if (V_rb2_2 < V_rb2min)
            V_rb2min = V_rb2_2; //Gusset plate bearing
        if (V_rb2_3 < V_rb2min)
            V_rb2min = V_rb2_3; //Bracing bearing
        if (V_rb2_4 < V_rb2min)
            V_rb2min = V_rb2_4; //Bolt tear out of gusset plate edge
        if (V_rb2_5 < V_rb2min)
            V_rb2min = V_rb2_5; //Bolt tear out of bracing edge
        // The repeated condition keeps the unset defaults of V_rb2_6 and V_rb2_7 out of the
        // minimum.
        if ((cplate2 > 0) && Viewobj.SType[Viewobj.MSection[i] - 1] == "W")
        {
            if (V_rb2_6 < V_rb2min)
                V_rb2min = V_rb2_6; //Bearing Resistance of Connection Plate
            if (V_rb2_7 < V_rb2min)
                V_rb2min = V_rb2_7; //Bolt Tear Out of Connection Plate Edge
            str1 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
            snam = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7" };
            paras = new float[] { V_rb2_1, V_rb2_2, V_rb2_3, V_rb2_4, V_rb2_5, V_rb2_6, V_rb2_7 };
            index = new int[] { 0, 0, 0, 0, 0, 0, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 7);
            Commonobj.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@,  V@rb6@,  V@rb7@] = ", Serr, Commonobj.Format0(V_rb2min, 1), " kN");
        }
        else
        {
            str1 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5] =";
            snam = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5" };
            paras = new float[] { V_rb2_1, V_rb2_2, V_rb2_3, V_rb2_4, V_rb2_5 };
            index = new int[] { 0, 0, 0, 0, 0 };
            Serr = Commonobj.StrFormu(str1, snam, paras, index, 5);
            Commonobj.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@] = ", Serr, Commonobj.Format0(V_rb2min, 1), " kN");
        }

        Commonobj.FormStr0(ref n3, str3, "-");
        // R2 is the second brace's utilization, and a value above 1 means the load per bolt
        // exceeds the governing resistance.
        R2 = Pfb2 / V_rb2min;
        str1 = "  Pfb / Vrb =";
        snam = new string[] { "Pfb", "Vrb" };
        paras = new float[] { Pfb2, V_rb2min };
        index = new int[] { 0, 0 };
        Serr = Commonobj.StrFormu(str1, snam, paras, index, 2);
        Commonobj.FormStr0(ref n3, str3, "  P@fb@ / V@rb@ = ", Serr, Commonobj.Format0(R2, 2));
        // Comparing against the same Res0 as BoltShear1 makes the call order irrelevant to the
        // final maximum.
        if (R2 > Res0)
            Res0 = R2;

        snam = null;
        paras = null;
        index = null;
        Commonobj = null;
        Viewobj = null;
    }
}
