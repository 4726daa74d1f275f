using System;
using UnityEngine;
using UnityEngine.UI;

public partial class VBracing1: MonoBehaviour
{
    // Check Flange Bolt for Claw Angles
    private void USCAFlangeBolt(bool optLRFD, float tca, float ea, float t1, int nca, float d0, float b1, float A0,
                                float Fy, float Fu, float Fya, float Fua, float tp, float Fup, float Fub, float Pu)
    {
        // These working arrays are refilled for each formula. Each one is passed to StrFormu
        // before the next formula overwrites it.
        string[] aryVar;  
        float[] aryVal;
        int[] aryOpt;
        string strEq;
        //Following order is very important, it is corresponding to call process.
        Commons comS = GameObject.Find("Main Camera").GetComponent<Commons>();

        // The "-" line separates blocks in the report. Lines are appended through n3 in the order
        // they are written.
        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  #Check Bolt for Bracing Flanges with Claw Angles:#");

        // The share of the axial load carried by the flange is b1 x t1 / A0. It is split over nca
        // bolts and over the two claw angles. For example, Pu = 100, b1 = 6, t1 = 0.5, A0 = 10 and
        // nca = 2 give 100 x 6 x 0.5 / 10 / 2 / 2 = 7.5 kips per bolt. The sign of Pu is dropped,
        // so tension and compression are checked alike.
        float Pru1 = Mathf.Abs(Pu) * b1 * t1 / A0 / nca / 2;
        strEq = " |Pu| x b1 x t1 / (2 x A0 x nca) = ";
        aryVar = new string[]{"Pu", "nca", "A0", "b1", "t1"};
        aryVal = new float[]{Pu, nca, A0, b1, t1};
        // Each option code lines up by position with aryVar and aryVal, so the three arrays must
        // keep the same order and length. The last argument of StrFormu is that count, here 5.
        aryOpt = new int[]{1, 0, 2, 2, 3}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
        string strEq1 = comS.StrFormu(strEq, aryVar, aryVal, aryOpt, 5);
        // Only the report label changes between LRFD and ASD (Pu or Pa). The computed load per
        // bolt is the same.
        if (optLRFD == true)
        {
            comS.FormStr0(ref n3, str3, " P@rb@ = ", " P@u@ . b@1@. t@1@ / (2 A@0@. n@ca@) = ", strEq1, comS.Format0(Pru1, 1), " kips");
        }
        else
        {
            comS.FormStr0(ref n3, str3, " P@rb@ = ", " P@a@ . b@1@. t@1@ / (2 A@0@. n@ca@) = ", strEq1, comS.Format0(Pru1, 1), " kips");
        }

        // The hole diameter is taken as the bolt diameter plus 1/8 in. For example, d0 = 0.75
        // gives dh = 0.875. Only the tear-out checks use dh; the bearing checks use d0.
        float dh = d0 + 0.125f;

        comS.FormStr0(ref n3, str3, "-");
        // The order of the seven checks below fixes the order of the lines in the report.
        comS.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        //@1 Bolt Shear Resistance
        float Vcb1;
        if (optLRFD == true)
        {
            // LRFD multiplies the nominal value by 0.75. The ASD branch divides it by 2 instead.
            // Every check below follows this pairing, so a change of factor must be made in both
            // branches and in the report strings.
            Vcb1 = 0.4f * 0.75f * Fub * Mathf.PI * d0 * d0 / 4;
            strEq = " 0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 ="; //"Rn, V, T and M" groups that's "x, !f!, (1), and ."
            aryVar = new string[]{"Fub", "d0"};
            aryVal = new float[]{Fub, d0};
            aryOpt = new int[]{0,3}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq, aryVar, aryVal, aryOpt, 2);
            comS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! (1) F@ub@.!p!.d@0@^2^ / 4 = ", strEq2, comS.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb1 = 0.4f * Fub * Mathf.PI * d0 * d0 / 4 / 2;
            strEq = " 0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) ="; //"Rn, V, T and M" groups that's "x, !f!, (1), and ."
            aryVar = new string[]{"Fub", "d0"};
            aryVal = new float[]{Fub, d0};
            aryOpt = new int[]{0,3}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq, aryVar, aryVal, aryOpt, 2);
            comS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", strEq2, comS.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        //@2 Angle Bearing Resistance
        float Vcb2;
        if (optLRFD == true)
        {
            // This check and the other bearing checks use 2.4 d0 t Fu on a single ply. For the
            // angle the ply thickness is tca and the strength is Fua.
            Vcb2 = 2.4f * 0.75f * tca * d0 * Fua;
            strEq = " 2.4 x 0.75 x tca x d0 x Fua = ";
            aryVar = new string[]{"tca", "d0", "Fua"};
            aryVal = new float[]{tca, d0, Fua};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@ca@. d@0@. F@ua@  = ", strEq2, comS.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb2 = 2.4f * tca * d0 * Fua / 2;
            strEq = " 2.4 x tca x d0 x Fua / 2.0 = ";
            aryVar = new string[]{"tca", "d0", "Fua"};
            aryVal = new float[]{tca, d0, Fua};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@ca@. d@0@. F@ua@ / &Omega;  = ", strEq2, comS.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        //@3 Bracing Bearing Resistance
        float Vcb3;
        if (optLRFD == true)
        {
            Vcb3 = 2.4f * 0.75f * t1 * d0 * Fu;
            strEq = " 2.4 x 0.75 x t1 x d0 x Fu = ";
            aryVar = new string[]{"t1", "d0", "Fu"};
            aryVal = new float[]{t1, d0, Fu};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@1@. d@0@. F@u@  = ", strEq2, comS.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb3 = 2.4f * t1 * d0 * Fu / 2;
            strEq = " 2.4 x t1 x d0 x Fu / 2.0 = ";
            aryVar = new string[]{"t1", "d0", "Fu"};
            aryVal = new float[]{t1, d0, Fu};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@1@. d@0@. F@u@ / &Omega;  = ", strEq2, comS.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        //@4 Bolt Tear Out of Angle Edge
        float Vcb4;
        if (optLRFD == true)
        {
            // Tear-out uses the clear edge distance ea - dh / 2. For example, ea = 1.25 and dh =
            // 0.875 give 0.8125 in. If ea is no more than dh / 2, the result is zero or negative.
            // It then becomes the minimum, and the ratio below turns infinite or negative.
            Vcb4 = 2 * 0.6f * 0.75f * (ea - dh / 2) * tca * Fua;
            strEq = " 2 x 0.6 x 0.75 [ea - dh / 2] x tca x Fua = ";
            aryVar = new string[]{"tca", "dh", "Fua", "ea"};
            aryVal = new float[]{tca, dh, Fua, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@ca@. F@ua@ = ", strEq2, comS.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb4 = 2 * 0.6f * (ea - dh / 2) * tca * Fua / 2;
            strEq = " 2 x 0.6 x [ea - dh / 2] x tca x Fua / 2.0 = ";
            aryVar = new string[]{"tca", "dh", "Fua", "ea"};
            aryVal = new float[]{tca, dh, Fua, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@ca@. F@ua@ / &Omega; = ", strEq2, comS.Format0(Vcb4, 1), " kips, *J4-5* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        //@5 Bolt Tear Out of Bracing Edge
        float Vcb5;
        if (optLRFD == true)
        {
            Vcb5 = 2 * 0.6f * 0.75f * (ea - dh / 2) * t1 * Fu;
            strEq = " 2 x 0.6 x 0.75 [ea - dh / 2] x t1 x Fu = ";
            aryVar = new string[]{"t1", "dh", "Fu", "ea"};
            aryVal = new float[]{t1, dh, Fu, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@1@. F@u@ = ", strEq2, comS.Format0(Vcb5, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb5 = 2 * 0.6f * (ea - dh / 2) * t1 * Fu / 2;
            strEq = " 2 x 0.6 x [ea - dh / 2] x t1 x Fu / 2.0 = ";
            aryVar = new string[]{"t1", "dh", "Fu", "ea"};
            aryVal = new float[]{t1, dh, Fu, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@1@. F@u@ / &Omega; = ", strEq2, comS.Format0(Vcb5, 1), " kips, *J4-5* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
        //* Gusset Plate Bearing Resistance * ");
        float Vcb6;
        if (optLRFD == true)
        {
            Vcb6 = 2.4f * 0.75f * tp * d0 * Fup;
            strEq = " 2.4 x 0.75 x tp x d0 x Fup = ";
            aryVar = new string[]{"tp", "d0", "Fup"};
            aryVal = new float[]{tp, d0, Fup};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", strEq2, comS.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb6 = 2.4f * tp * d0 * Fup / 2;
            strEq = " 2.4 x tp x d0 x Fup / 2.0 = ";
            aryVar = new string[]{"tp", "d0", "Fup"};
            aryVal = new float[]{tp, d0, Fup};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ", strEq2, comS.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        //* Bolt Tear Out of Gusset Plate Edge * ");
        float Vcb7;
        if (optLRFD == true)
        {
            Vcb7 = 2 * 0.6f * 0.75f * (ea - dh / 2) * tp * Fup;
            strEq = " 2 x 0.6 x 0.75 [ea - dh / 2] x tp x Fup = ";
            aryVar = new string[]{"tp", "dh", "Fup", "ea"};
            aryVal = new float[]{tp, dh, Fup, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@p@. F@up@ = ", strEq2, comS.Format0(Vcb7, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb7 = 2 * 0.6f * (ea - dh / 2) * tp * Fup / 2;
            strEq = " 2 x 0.6 x [ea - dh / 2] x tp x Fup / 2.0 = ";
            aryVar = new string[]{"tp", "dh", "Fup", "ea"};
            aryVal = new float[]{tp, dh, Fup, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", strEq2, comS.Format0(Vcb7, 1), " kips, *J4-5* ");
        }

        // The governing resistance per bolt is the smallest of the seven checks. Any new limit
        // state has to be added both here and to the report arrays.
        float Vcb = Vcb1; //Min value
        if (Vcb2 < Vcb) Vcb = Vcb2; //Min value
        if (Vcb3 < Vcb) Vcb = Vcb3; //Min value
        if (Vcb4 < Vcb) Vcb = Vcb4; //Min value
        if (Vcb5 < Vcb) Vcb = Vcb5; //Min value
        if (Vcb6 < Vcb) Vcb = Vcb6; //Min value
        if (Vcb7 < Vcb) Vcb = Vcb7; //Min value  //The minimum shear resistance per bolt
        strEq = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
        aryVar = new string[]{"Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7"};
        aryVal = new float[]{Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7};
        aryOpt = new int[]{1,1,1,1,1,1,1}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
        string strEq7 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 7);
        comS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@, V@cb7@ ] = ", strEq7, comS.Format0(Vcb, 1), " kips");

        comS.FormStr0(ref n3, str3, "-");
        // If the load per bolt is zero, the ratio is zero. If Vcb is zero, float division gives
        // infinity, and that value then becomes Res0.
        float Strb6a = Pru1 / Vcb; //6-a
        strEq = "  Prb / Vcb =";
        aryVar = new string[]{"Prb", "Vcb"};
        aryVal = new float[]{Pru1, Vcb};
        aryOpt = new int[]{1,1}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
        string strEq6a = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 2);
        comS.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", strEq6a, comS.Format0(Strb6a, 2));
        // Res0 keeps only the worst ratio across all calls. This method can raise it but never
        // lower it.
        if (Strb6a > Res0) Res0 = Strb6a;
    }
    private void USCAWebBolt(bool optLRFD, float tca, float ea, float w1, int nca, float d0, float Fy, float Fu, float Fya, float Fua, float Fub, float tp, float Fup, float Pu)
    {
        string[] aryVar;
        float[] aryVal;
        int[] aryOpt;
        string strEq;
        //Following order is very important, it is corresponding to call process.
        Commons comS = GameObject.Find("Main Camera").GetComponent<Commons>();

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  #Check Bolt for Bracing Web with Claw Angles:#");

        // For the web, the whole load is split over nca bolts and the two angles, with no area
        // share. For example, Pu = 100 and nca = 4 give 12.5 kips per bolt.
        float Pru1 = Mathf.Abs(Pu) / nca / 2;
        strEq = " |Pu| / (2 x nca) = ";
        aryVar = new string[]{"Pu", "nca"};
        aryVal = new float[]{Pu, nca};
        aryOpt = new int[]{1,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
        string strEq1 = comS.StrFormu(strEq,aryVar,aryVal, aryOpt, 2);
        if (optLRFD == true)
        {
            comS.FormStr0(ref n3, str3, " P@rb@ = ", " P@u@ / (2 n@ca@) = ", strEq1, comS.Format0(Pru1, 1), " kips");
        }
        else
        {
            comS.FormStr0(ref n3, str3, " P@rb@ = ", " P@a@ / (2 n@ca@) = ", strEq1, comS.Format0(Pru1, 1), " kips");
        }

        float dh = d0 + 0.125f;

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        //@1 Bolt Shear Resistance
        float Vcb1;
        if (optLRFD == true)
        {
            // Here the bolt is in double shear. 2 x 0.4 x 0.75 gives 0.6, which matches the
            // printed formula.
            Vcb1 = 0.6f * Fub * Mathf.PI * d0 * d0 / 4;
            strEq = " 2 x 0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 ="; //"Rn, V, T and M" groups that's "x, !f!, (1), and ."
            aryVar = new string[]{"Fub", "d0"};
            aryVal = new float[]{Fub, d0};
            aryOpt = new int[]{0,3}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 2);
            comS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 2 (0.4) !f! (1) F@ub@.!p!.d@0@^2^ / 4 = ", strEq2, comS.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }
        else
        {
            // The double-shear ASD factor 2 x 0.4 is folded into 0.8, and Omega is 2.
            Vcb1 = 0.8f * Fub * Mathf.PI * d0 * d0 / 4 / 2;
            strEq = " 2 x 0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) ="; //"Rn, V, T and M" groups that's "x, !f!, (1), and ."
            aryVar = new string[]{"Fub", "d0"};
            aryVal = new float[]{Fub, d0};
            aryOpt = new int[]{0,3}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 2);
            comS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 2 (0.4) (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", strEq2, comS.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }
            
        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        //@2 Angle Bearing Resistance
        float Vcb2;
        if (optLRFD == true)
        {
            // The factor 2 counts the two claw angles that bear on each web bolt.
            Vcb2 = 2 * 2.4f * 0.75f * tca * d0 * Fua;
            strEq = " 2 x 2.4 x 0.75 x tca x d0 x Fua = ";
            aryVar = new string[]{"tca", "d0", "Fua"};
            aryVal = new float[]{tca, d0, Fua};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb2@ = ", " 2 (2.4) !f! .t@ca@. d@0@. F@ua@  = ", strEq2, comS.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            // 4.8 is 2 x 2.4 for the two angles, divided by an Omega of 2.
            Vcb2 = 4.8f * tca * d0 * Fua / 2;
            strEq = " 2 x 2.4 x tca x d0 x Fua / 2.0 = ";
            aryVar = new string[]{"tca", "d0", "Fua"};
            aryVal = new float[]{tca, d0, Fua};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb2@ = ", " 2 (2.4) t@ca@. d@0@. F@ua@ / &Omega;  = ", strEq2, comS.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        //@3 Bracing Bearing Resistance
        float Vcb3;
        if (optLRFD == true)
        {
            // The web of the bracing is a single ply. Its thickness w1 takes the place of the
            // flange thickness t1.
            Vcb3 = 2.4f * 0.75f * w1 * d0 * Fu;
            strEq = " 2.4 x 0.75 x w1 x d0 x Fu = ";
            aryVar = new string[]{"w1", "d0", "Fu"};
            aryVal = new float[]{w1, d0, Fu};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@1@. d@0@. F@u@  = ", strEq2, comS.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb3 = 2.4f * w1 * d0 * Fu / 2;
            strEq = " 2.4 x w1 x d0 x Fu / 2.0 = ";
            aryVar = new string[]{"w1", "d0", "Fu"};
            aryVal = new float[]{w1, d0, Fu};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@1@. d@0@. F@u@ / &Omega;  = ", strEq2, comS.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }
            
        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        //@4 Bolt Tear Out of Angle Edge
        float Vcb4;
        if (optLRFD == true)
        {
            // The first factor 2 counts the two angles and the second counts the two shear planes
            // of tear-out.
            Vcb4 = 2 * 2 * 0.6f * 0.75f * (ea - dh / 2) * tca * Fua;
            strEq = " 2 x  2 x 0.6 x 0.75 [ea - dh / 2] x tca x Fua = ";
            aryVar = new string[]{"tca", "dh", "Fua", "ea"};
            aryVal = new float[]{tca, dh, Fua, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (2) (0.6). !f!. [e@a@ - d@h@/2]. t@ca@. F@ua@ = ", strEq2, comS.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb4 = 2 * 2 * 0.6f * (ea - dh / 2) * tca * Fua / 2;
            strEq = " 2 x 2 x 0.6 x [ea - dh / 2] x tca x Fua / 2.0 = ";
            aryVar = new string[]{"tca", "dh", "Fua", "ea"};
            aryVal = new float[]{tca, dh, Fua, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (2) (0.6) [e@a@ - d@h@/2]. t@ca@. F@ua@ / &Omega; = ", strEq2, comS.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
            
        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        //@5 Bolt Tear Out of Bracing Edge
        float Vcb5;
        if (optLRFD == true)
        {
            Vcb5 = 2 * 0.6f * 0.75f * (ea - dh / 2) * w1 * Fu;
            strEq = " 2 x 0.6 x 0.75 [ea - dh / 2] x w1 x Fu = ";
            aryVar = new string[]{"w1", "dh", "Fu", "ea"};
            aryVal = new float[]{w1, dh, Fu, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. w@1@. F@u@ = ", strEq2, comS.Format0(Vcb5, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb5 = 2 * 0.6f * (ea - dh / 2) * w1 * Fu / 2;
            strEq = " 2 x 0.6 x [ea - dh / 2] x w1 x Fu / 2.0 = ";
            aryVar = new string[]{"w1", "dh", "Fu", "ea"};
            aryVal = new float[]{w1, dh, Fu, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@a@ - d@h@/2]. w@1@. F@u@ / &Omega; = ", strEq2, comS.Format0(Vcb5, 1), " kips, *J4-5* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
        //@6 Gusset Plate Bearing Resistance
        float Vcb6;
        if (optLRFD == true)
        {
            Vcb6 = 2.4f * 0.75f * tp * d0 * Fup;
            strEq = " 2.4 x 0.75 x tp x d0 x Fup = ";
            aryVar = new string[]{"tp", "d0", "Fup"};
            aryVal = new float[]{tp, d0, Fup};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", strEq2, comS.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb6 = 2.4f * tp * d0 * Fup / 2;
            strEq = " 2.4 x tp x d0 x Fup / 2.0 = ";
            aryVar = new string[]{"tp", "d0", "Fup"};
            aryVal = new float[]{tp, d0, Fup};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ", strEq2, comS.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        //@7 Bolt Tear Out of Gusset Plate Edge
        float Vcb7;
        if (optLRFD == true)
        {
            Vcb7 = 2 * 0.6f * 0.75f * (ea - dh / 2) * tp * Fup;
            strEq = " 2 x 0.6 x 0.75 [ea - dh / 2] x tp x Fup = ";
            aryVar = new string[]{"tp", "dh", "Fup", "ea"};
            aryVal = new float[]{tp, dh, Fup, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@p@. F@up@ = ", strEq2, comS.Format0(Vcb7, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb7 = 2 * 0.6f * (ea - dh / 2) * tp * Fup / 2;
            strEq = " 2 x 0.6 x [ea - dh / 2] x tp x Fup / 2.0 = ";
            aryVar = new string[]{"tp", "dh", "Fup", "ea"};
            aryVal = new float[]{tp, dh, Fup, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", strEq2, comS.Format0(Vcb7, 1), " kips, *J4-5* ");
        }

        // Same minimum as in the flange check. The order of the comparisons does not change the
        // result.
        float Vcb = Vcb1; //Min value
        if (Vcb2 < Vcb) Vcb = Vcb2; //Min value
        if (Vcb3 < Vcb) Vcb = Vcb3; //Min value
        if (Vcb4 < Vcb) Vcb = Vcb4; //Min value
        if (Vcb5 < Vcb) Vcb = Vcb5; //Min value
        if (Vcb6 < Vcb) Vcb = Vcb6; //Min value
        if (Vcb7 < Vcb) Vcb = Vcb7; //Min value  //The minimum shear resistance per bolt
        strEq = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
        aryVar = new string[]{"Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7"};
        aryVal = new float[]{Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7};
        aryOpt = new int[]{1,1,1,1,1,1,1}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
        string strEq7 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 7);
        comS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@, V@cb7@ ] = ", strEq7, comS.Format0(Vcb, 1), " kips");

        comS.FormStr0(ref n3, str3, "-");
        float Strb6a = Pru1 / Vcb; //6-a
        strEq = "  Prb / Vcb =";
        aryVar = new string[]{"Prb", "Vcb"};
        aryVal = new float[]{Pru1, Vcb};
        aryOpt = new int[]{1,1}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
        string strEq6a = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 2);
        comS.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", strEq6a, comS.Format0(Strb6a, 2));
        // This updates the same running maximum as the flange check. Both checks feed one overall
        // ratio.
        if (Strb6a > Res0) Res0 = Strb6a;
    }
    // White More Width for Claw Angles
    private float USCAWhitMore(int bolt1, string strNormal0, float w1, float pca, float gca, int nca, float dca, float sca, Vector3[] pti)
    {
        string[] aryVar;
        float[] aryVal;
        int[] aryOpt;
        string strEq;
        //Following order is very important, it is corresponding to call process.
        Commons comS = GameObject.Find("Main Camera").GetComponent<Commons>();

        float Bw;
        // The branch depends on the exact string "X". Any other value, including null, takes the
        // w1 path.
        if (strNormal0 == "X")
        {
            if (bolt1 > 0)
            {
                // With bolt1 > 0 the width spreads over the (nca - 1) pitches at 30 degrees. Since
                // tan 30 is about 0.577, nca = 3 and pca = 3 add 3.46 in.
                Bw = sca + dca+ 0.75f + gca + (nca - 1) * pca * Mathf.Tan(30 * Mathf.PI / 180);
                strEq = " sca + dca + 0.75 + gca + (nca - 1) x pca x tan(30) =";
                aryVar = new string[]{"nca", "pca", "sca", "dca", "gca"};
                aryVal = new float[]{nca, pca, sca, dca, gca};
                aryOpt = new int[]{0,2,2,2,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
                string strEq2 = comS.StrFormu(strEq,aryVar,aryVal, aryOpt, 5);
                comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca@ + d@ca@ + 0.75 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", strEq2, comS.Format0(Bw, 2), " in.");
            }
            else
            {
                // With bolt1 <= 0, nca and gca are not used. Instead a single pitch spreads and
                // dca is counted twice.
                Bw = sca + dca + 0.75f + dca + pca * Mathf.Tan(30 * Mathf.PI / 180);
                strEq = " sca + dca + 0.75 + dca + pca x tan(30) =";
                aryVar = new string[]{"pca", "sca", "dca"};
                aryVal = new float[]{pca, sca, dca};
                aryOpt = new int[]{2,2,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
                string strEq2 = comS.StrFormu(strEq,aryVar,aryVal, aryOpt, 3);
                comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca@ + d@ca@ + 0.75 + d@ca@ + L@ca@ .tan(30) = ", strEq2, comS.Format0(Bw, 2), " in.");
            }

            return Bw;
        }
        else
        {
            if (bolt1 > 0)
            {
                // This is the same sum as the "X" case, with w1 taking the place of sca.
                Bw = w1 + dca + 0.75f + gca + (nca - 1) * pca * Mathf.Tan(30 * Mathf.PI / 180);
                strEq = " w1 + dca + 0.75 + gca + (nca - 1) x pca x tan(30) =";
                aryVar = new string[]{"nca", "pca", "w1", "dca", "gca"};
                aryVal = new float[]{nca, pca, w1, dca, gca};
                aryOpt = new int[]{0,2,2,2,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
                string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 5);
                comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@1@ + d@ca@ + 0.75 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", strEq2, comS.Format0(Bw, 2), " in.");
            }
            else
            {
                Bw = w1 + dca + 0.75f + dca + pca * Mathf.Tan(30 * Mathf.PI / 180);
                strEq = " w1 + dca + 0.75 + dca + pca x tan(30) =";
                aryVar = new string[]{"pca", "w1", "dca"};
                aryVal = new float[]{pca, w1, dca};
                aryOpt = new int[]{2,2,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
                string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
                comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@1@ + d@ca@ + 0.75 + d@ca@ + L@ca@ .tan(30) = ", strEq2, comS.Format0(Bw, 2), " in.");
            }

            return Bw;
        }
    }
    //Whitmore Width for Single bolt and Shear Lag for Bolts
    private float USWhitMore(int mid0,int bolt1, string strNormal0, float p0, float g0, int n0, Vector3[] pti, float w5)
    {
        string[] aryVar;
        float[] aryVal;
        int[] aryOpt;
        string strEq;
        View comV = GameObject.Find("Main Camera").GetComponent<View>();
        //Following order is very important, it is corresponding to call process.
        Commons comS = GameObject.Find("Main Camera").GetComponent<Commons>();
        
        // IndexOf returns -1 when mid0 is not in MemID. The section lookup below would then index
        // out of range.
        int jj = comV.MemID.IndexOf(mid0); //A structure includes some members.
        
        float Bw;
        if (bolt1 > 0)
        {
            // MSection holds section numbers that start at 1, so 1 is subtracted to index SType. A
            // single angle, or a double angle with normal "X", spreads from the bolt line alone.
            // All other sections add the gauge g0.
            if (comV.SType[comV.MSection[jj] - 1] == "L" || (comV.SType[comV.MSection[jj] - 1] == "2L" && strNormal0 == "X"))
            {
                // Spread goes to both sides at 30 degrees over (n0 - 1) pitches. For example, n0 =
                // 3 and p0 = 3 give 2 x 2 x 3 x 0.577 = 6.93 in.
                Bw = 2 * (n0 - 1) * p0 * Mathf.Tan(30 * Mathf.PI / 180);
                strEq = " 2 x (n0 - 1) x p0 x tan(30) =";
                aryVar = new string[]{"n0", "p0"};
                aryVal = new float[]{n0, p0};
                aryOpt = new int[]{0, 2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
                string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 2);
                comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@0@ - 1) . p@0@ .tan(30) = ", strEq2, comS.Format0(Bw, 2), " in.");
            }
            else
            {
                // The gauge g0 adds the distance between bolt lines to the width. For example,
                // 6.93 + 4 = 10.93 in.
                Bw = 2 * (n0 - 1) * p0 * Mathf.Tan(30 * Mathf.PI / 180) + g0;
                strEq = " 2 x (n0 - 1) x p0 x tan(30) + g0 =";
                aryVar = new string[]{"n0", "p0", "g0"};
                aryVal = new float[]{n0, p0, g0};
                aryOpt = new int[]{0, 2, 2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
                string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
                comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@0@ - 1) . p@0@ .tan(30) + g@0@ = ", strEq2, comS.Format0(Bw, 2), " in.");
            }
        }
        else
        {
            // With bolt1 <= 0, the full width w5 is the base, and one length p0 spreads on each
            // side.
            comS.FormStr0(ref n3, str3, " overall width of bracing w@5@ = ", comS.Format0(w5, 2), " in.");
            // n0 goes into the report arrays, but this formula does not use it.
            Bw = 2 * p0 * Mathf.Tan(30 * Mathf.PI / 180) + w5;
            strEq = " 2 x p0 x tan(30) + w5 =";
            aryVar = new string[]{"n0", "p0", "w5"};
            aryVal = new float[]{n0, p0, w5};
            aryOpt = new int[]{0, 2, 2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 L@Dw@ .tan(30) + w@5@ = ", strEq2, comS.Format0(Bw, 2), " in.");
        }
        // pti holds the points in millimetres, so the distance is divided by 25.4 to get inches.
        // At least four points are needed.
        float d23 = Vector3.Distance(pti[2], pti[3]) / 25.4f; //d23: Distance bolt fo gusset plate
        comS.FormStr0(ref n3, str3, " minimum width of gusset plate d@23@ = ", comS.Format0(d23, 2), " in.");
        float BwOld = Bw;
        // The adjusted width is the mean of the Whitmore width and d23. For example, Bw = 10 and
        // d23 = 6 give 8 in. This step is always taken, whatever the branch above.
        Bw = BwOld / 2 + d23 / 2;
        strEq = " bw1 /2 + d23 / 2 =";
        aryVar = new string[]{"bw1", "d23"};
        aryVal = new float[]{BwOld, d23};
        aryOpt = new int[]{2,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
        string strEq2a = comS.StrFormu(strEq,aryVar,aryVal, aryOpt, 2);
        comS.FormStr0(ref n3, str3, "  Adjusted Whitmore length:  B@w@ = ", " B@w@ / 2 + d@23@ / 2 = ", strEq2a, comS.Format0(Bw, 2), " in.");

        return Bw;
    }
}
