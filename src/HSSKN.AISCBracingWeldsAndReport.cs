/*
 * Checks the welds joining each of two HSS web bracings to the chord and writes every step of the
 * working into a report table. For one bracing, each check method picks an effective weld length
 * from the joint type, the overlap and the brace angle. It divides the absolute axial force by
 * that length to get a demand per inch, then takes the smallest of four capacities per inch and
 * forms the demand-to-capacity ratio. Both methods write into str3 through the shared counter n3,
 * so their rows follow each other in call order, and both raise Res1 to the largest ratio seen.
 * HKNReport then hands strReport0 to the HTML report writer.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public partial class HSSKN : MonoBehaviour
{
    /// <summary>
    /// Unity serializes these public lists on the MonoBehaviour and shows them in the Inspector;
    /// the weld checks below neither read nor write them.
    /// </summary>
    public List<int> HKNID = new List<int>();
    public List<int> HKNMatWeld = new List<int>();
    public List<int> HKNOverLap = new List<int>();
    public List<float> HKNRRatio = new List<float>();
    public List<float> HKNw1 = new List<float>();
    public List<float> HKNw2 = new List<float>();
    public List<int> HKNBracing1 = new List<int>();
    public List<int> HKNBracing2 = new List<int>();
    public List<int> HKNChord = new List<int>();
    public List<int> HKNEnd1 = new List<int>();
    public List<int> HKNEnd2 = new List<int>();

    /// <summary>
    /// Report table of 800 rows by 5 columns that every FormStr0 call in both checks fills, with n3
    /// passed by ref as the shared row position.
    /// </summary>
    string[,] str3 = new string[800, 5];
    /// <summary>
    /// Weld check for the first bracing: Ang1 is in degrees, Nub1 is the axial force whose sign is
    /// ignored, w1 is the weld size, and d1, b1, tb1 and tc are section dimensions used in the
    /// length and capacity formulas.
    /// </summary>
    void USWeldBracing1(string strType, float Ov, float Ang1, float Nub1, float w1, float Fexx, float d1, float b1, float tb1, float tc)
    {
        // Looks up the object named "Main Camera" on every call and takes its Commons component,
        // which supplies all the formatting and row-writing helpers used here.
        Commons Comp0 = GameObject.Find("Main Camera").GetComponent<Commons>();
        // Separator rows put around the heading mark where this bracing's block starts in the
        // report.
        Comp0.FormStr0(ref n3, str3, "-");
        Comp0.FormStr0(ref n3, str3, "# Weld Capacity for HSS Web Bracing - 1 #");
        Comp0.FormStr0(ref n3, str3, "-");

        //      Effective Weld Length
        string[] strVar; float[] Var1; int[] Digit1; string Str1, Str2; float Lw, R, Req, Ncap1, Ncap2, Ncap3, Ncap4, Ncap;
        // This branch is taken when the type is "GAP", or when it is not "GAP" and Ov is below
        // 0.5. Any other type with Ov of 0.5 or more uses the fixed formula in the else branch at
        // every angle.
        if (strType == "GAP" || (strType != "GAP" && Ov < 0.5f))
        {
            if (Ang1 <= 50)
            {
                // Example: d1 = 6, b1 = 4, Ang1 = 45 gives 12 / 0.7071 + 8 = 24.97.
                Lw = (2 * d1 / Mathf.Sin(Ang1 * Mathf.PI / 180) + 2 * b1);
                Str1 = " 2 x d1 / sin(Ang1) + 2 x b1 =";
                strVar = new string[3] { "d1", "b1", "Ang1" };
                Var1 = new float[3] { d1, b1, Ang1 };
                Digit1 = new int[3] { 2, 2, 1 };
                // strVar, Var1 and Digit1 are parallel arrays that give name, value and digit
                // count for each variable, and the final argument is their common length.
                Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 3);

                Comp0.FormStr0(ref n3, str3, " effective weld length (!j! <= 50) : L@w@ = ",
                    " 2 d@1@ / sin(!j!@1@) + 2 b@1@ = ",
                    Str2, Comp0.Format0(Lw, 2), " in.");
            }
            else if (Ang1 >= 60)
            {
                // Only one b1 counts at steep angles; for example d1 = 6, b1 = 4, Ang1 = 90 gives
                // 12 / 1 + 4 = 16.
                Lw = (2 * d1 / Mathf.Sin(Ang1 * Mathf.PI / 180) + b1);
                Str1 = " 2 x d1 / sin(Ang1) + b1 =";
                strVar = new string[3] { "d1", "Ang1", "b1" };
                Var1 = new float[3] { d1, Ang1, b1 };
                Digit1 = new int[3] { 2, 1, 2 };
                Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 3);

                Comp0.FormStr0(ref n3, str3, " effective weld length (!j! >= 60): L@w@ = ",
                    " 2 d@1@ / sin(!j!@1@) + b@1@ = ",
                    Str2, Comp0.Format0(Lw, 2), " in.");
            }
            else
            {
                // Covers angles strictly between 50 and 60. The b1 term goes linearly from 2 b1
                // down to b1, so Lw meets both outer cases; at 55 degrees 1.5 b1 is added.
                Lw = (2 * d1 / Mathf.Sin(Ang1 * Mathf.PI / 180) + 2 * b1 - b1* (Ang1 - 50) / 10);
                Str1 = " 2 x d1 / sin(Ang1) + 2 x b1 - b1 x (Ang1 - 50) / 10 =";
                strVar = new string[3] { "d1", "b1", "Ang1" };
                Var1 = new float[3] { d1, b1, Ang1 };
                Digit1 = new int[3] { 2, 2, 1 };
                Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 3);

                Comp0.FormStr0(ref n3, str3, " effective weld length (50 < !j! < 60): L@w@ = ",
                    " 2 d@1@ / sin(!j!@1@) + 2 b@1@ - b@1@ (!j!@1@ - 50) / (60 - 50) = ",
                    Str2, Comp0.Format0(Lw, 2), " in.");
            }
        }
        else
        {
            // Overlapped joints use 2 d1 / sin(Ang1) + 2 b1 whatever the angle, so the 50 and 60
            // degree limits do not apply here.
            Lw = (2 * d1 / Mathf.Sin(Ang1 * Mathf.PI / 180) + 2 * b1);
            Str1 = " 2 x d1 / sin(Ang1) + 2 x b1 =";
            strVar = new string[3] { "d1", "b1", "Ang1" };
            Var1 = new float[3] { d1, b1, Ang1 };
            Digit1 = new int[3] { 2, 2, 1 };
            Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 3);

            Comp0.FormStr0(ref n3, str3, " effective weld length: L@w@ = ", " 2 d@1@ / sin(!j!@1@) + 2 b@1@ = ", Str2, Comp0.Format0(Lw, 2), " in.");
        }


        //      Required Strength 
        R = (Mathf.Abs(Nub1) / Lw);
        // R above is the demand per inch of weld: with Nub1 = -50 and Lw = 24.97 it is 2.00, the
        // same as for +50, because the absolute value is taken. An Ang1 of zero makes the sine
        // zero, so Lw becomes infinite in float and R drops to 0.
        Str1 = " |Nub1| / Lw =";
        strVar = new string[2] { "Nub1", "Lw"};
        Var1 = new float[2] { Nub1, Lw};
        Digit1 = new int[2] { 1, 2 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 2);
        Comp0.FormStr0(ref n3, str3, " R@0@ = ", " |N@ub1@| / L@w@ = ", Str2, Comp0.Format0(R, 2), " kips/in.");


        //      Capacity 

        Ncap1 = (3.181500e-001f * w1 * Fexx);
        // The constant 3.181500e-001 is the product 0.75 x 0.6 x 0.707 written out in this text;
        // for w1 = 0.25 and Fexx = 70 it gives Vc1 = 5.57.
        Str1 = " 0.75 x 0.6 x (0.707 x w1) x Fexx =";
        strVar = new string[2] { "Fexx", "w1" };
        Var1 = new float[2] { Fexx, w1 };
        Digit1 = new int[2] { 1, 3 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 2);
        Comp0.FormStr0(ref n3, str3, " V@c1@ = ", " !f! (0.6) (0.707 w@1@). F@exx@  = ",
            Str2, Comp0.Format0(Ncap1, 2), " kips/in., *J2-4, J2-5*");

        // Vc2, Vc3 and Vc4 share the factor 0.45 x 65 and differ only in the thickness used: w1,
        // tb1 or tc. For example, w1 = 0.25 gives 7.31, tb1 = 0.375 gives 10.97 and tc = 0.5 gives
        // 14.63.
        Ncap2 = (0.75f * 0.6f * w1 * 65);
        Str1 = " 0.75 x 0.6 x w1 x 65 =";
        strVar = new string[1] { "w1" };
        Var1 = new float[1] { w1 };
        Digit1 = new int[1] { 3 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 1);
        Comp0.FormStr0(ref n3, str3, " V@c2@ = ", " !f! (0.6) w@1@. F@u@  = ",
            Str2, Comp0.Format0(Ncap2, 2), " kips/in., *J2-2*");

        Ncap3 = (0.75f * 0.6f * tb1 * 65);
        Str1 = " 0.75 x 0.6 x tb1 x 65 =";
        strVar = new string[1] { "tb1" };
        Var1 = new float[1] { tb1 };
        Digit1 = new int[1] { 3 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 1);
        Comp0.FormStr0(ref n3, str3, " V@c3@ = ", " !f! (0.6) t@b1@. F@u@  = ",
            Str2, Comp0.Format0(Ncap3, 2), " kips/in., *J2-2*");

        Ncap4 = (0.75f * 0.6f * tc * 65);
        Str1 = " 0.75 x 0.6 x tc x 65 =";
        strVar = new string[1] { "tc" };
        Var1 = new float[1] { tc };
        Digit1 = new int[1] { 3 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 1);
        Comp0.FormStr0(ref n3, str3, " V@c4@ = ", " !f! (0.6) t@c@. F@u@  = ",
            Str2, Comp0.Format0(Ncap4, 2), " kips/in., *J2-2*");

        // Running minimum with strict comparisons, so on a tie the earlier capacity is kept; with
        // the example values Vc = Vc1 = 5.57.
        Ncap = Ncap1;
        if (Ncap2 < Ncap) Ncap = Ncap2;
        if (Ncap3 < Ncap) Ncap = Ncap3;
        if (Ncap4 < Ncap) Ncap = Ncap4;
        Str1 = " Min. [ Vc1,  Vc2, Vc3, Vc4 ] = ";
        strVar = new string[4] { "Vc1", "Vc2", "Vc3", "Vc4"};
        Var1 = new float[4] { Ncap1, Ncap2, Ncap3, Ncap4 };
        Digit1 = new int[4] { 2, 2, 2, 2 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 4);
        Comp0.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@, V@c2@, V@c3@, V@c4@ ] = ",
            Str2, Comp0.Format0(Ncap, 2), " kips/in.");

        Comp0.FormStr0(ref n3, str3, "-");


        //  Capacity Ratio :

        Req = (R / Ncap);
        // Req above is the utilization: 2.00 / 5.57 = 0.36. A zero weld size or thickness makes
        // Ncap zero and the ratio infinite, or NaN when R is also zero.
        Str1 = " R0 / Vc =";
        strVar = new string[2] { "R0", "Vc"};
        Var1 = new float[2] { R, Ncap};
        Digit1 = new int[2] { 2, 2 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 2);
        Comp0.FormStr0(ref n3, str3, " R@0@ / V@c@ = ", Str2, Comp0.Format0(Req, 2));

        // Res1 only grows, so after both checks it holds the largest ratio; it must be reset
        // before a new joint if it is read per joint.
        if (Req > Res1) Res1 = Req;
    }

    /// <summary>
    /// Same check as for the first bracing, applied to the second bracing's angle, force, weld size
    /// and dimensions and writing its own block below the first one's rows.
    /// </summary>
    void USWeldBracing2(string strType, float Ov, float Ang2, float Nub2, float w2, float Fexx, float d2, float b2, float tb2, float tc)
    {
        Commons Comp0 = GameObject.Find("Main Camera").GetComponent<Commons>();
        Comp0.FormStr0(ref n3, str3, "-");
        Comp0.FormStr0(ref n3, str3, "# Weld Capacity for HSS Web Bracing - 2 #");
        Comp0.FormStr0(ref n3, str3, "-");

        //      Effective Weld Length
        string[] strVar; float[] Var1; int[] Digit1; string Str1, Str2; float Lw, R, Req, Ncap1, Ncap2, Ncap3, Ncap4, Ncap;
        // Same choice as for the first bracing: "GAP", or Ov below 0.5, selects the angle-based
        // length; otherwise 2 d2 / sin(Ang2) + 2 b2 is used.
        if (strType == "GAP" || (strType != "GAP" && Ov < 0.5f))
        {
            if (Ang2 <= 50)
            {
                Lw = (2 * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180) + 2 * b2);
                Str1 = " 2 x d2 / sin(Ang2) + 2 x b2 =";
                strVar = new string[3] { "d2", "b2", "Ang2" };
                Var1 = new float[3] { d2, b2, Ang2 };
                Digit1 = new int[3] { 2, 2, 1 };
                Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 3);

                Comp0.FormStr0(ref n3, str3, " effective weld length (!j! <= 50) : L@w@ = ",
                    " 2 d@2@ / sin(!j!@2@) + 2 b@2@ = ",
                    Str2, Comp0.Format0(Lw, 2), " in.");
            }
            else if (Ang2 >= 60)
            {
                Lw = (2 * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180) + b2);
                Str1 = " 2 x d2 / sin(Ang2) + b2 =";
                strVar = new string[3] { "d2", "Ang2", "b2" };
                Var1 = new float[3] { d2, Ang2, b2 };
                Digit1 = new int[3] { 2, 1, 2 };
                Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 3);

                Comp0.FormStr0(ref n3, str3, " effective weld length (!j! >= 60): L@w@ = ",
                    " 2 d@2@ / sin(!j!@2@) + b@2@ = ",
                    Str2, Comp0.Format0(Lw, 2), " in.");
            }
            else
            {
                // For angles strictly between 50 and 60, the b2 term falls linearly from 2 b2 to
                // b2, so at 58 degrees it adds 1.2 b2.
                Lw = (2 * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180) + 2 * b2 - b2 * (Ang2 - 50) / 10);
                Str1 = " 2 x d2 / sin(Ang2) + 2 x b2 - b2 x (Ang2 - 50) / 10 =";
                strVar = new string[3] { "d2", "b2", "Ang2" };
                Var1 = new float[3] { d2, b2, Ang2 };
                Digit1 = new int[3] { 2, 2, 1 };
                Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 3);

                Comp0.FormStr0(ref n3, str3, " effective weld length (50 < !j! < 60): L@w@ = ",
                    " 2 d@2@ / sin(!j!@2@) + 2 b@2@ - b@2@ (!j!@2@ - 50) / (60 - 50) = ",
                    Str2, Comp0.Format0(Lw, 2), " in.");
            }
        }
        else
        {
            Lw = (2 * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180) + 2 * b2);
            Str1 = " 2 x d2 / sin(Ang2) + 2 x b2 =";
            strVar = new string[3] { "d2", "b2", "Ang2" };
            Var1 = new float[3] { d2, b2, Ang2 };
            Digit1 = new int[3] { 2, 2, 1 };
            Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 3);

            Comp0.FormStr0(ref n3, str3, " effective weld length: L@w@ = ", " 2 d@2@ / sin(!j!@2@) + 2 b@2@ = ", Str2, Comp0.Format0(Lw, 2), " in.");
        }


        //      Required Strength 
        R = (Mathf.Abs(Nub2) / Lw);
        Str1 = " |Nub2| / Lw =";
        strVar = new string[2] { "Nub2", "Lw"};
        Var1 = new float[2] { Nub2, Lw};
        Digit1 = new int[2] { 1, 2 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 2);
        Comp0.FormStr0(ref n3, str3, " R@0@ = ", " |N@ub2@| / L@w@ = ", Str2, Comp0.Format0(R, 2), " kips/in.");


        //      Capacity 

        Ncap1 = (3.181500e-001f * w2 * Fexx);
        Str1 = " 0.75 x 0.6 x (0.707 x w2) x Fexx =";
        strVar = new string[2] { "Fexx", "w2" };
        Var1 = new float[2] { Fexx, w2 };
        Digit1 = new int[2] { 1, 3 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 2);
        Comp0.FormStr0(ref n3, str3, " V@c1@ = ", " !f! (0.6) (0.707 w@2@). F@exx@  = ",
            Str2, Comp0.Format0(Ncap1, 2), " kips/in., *J2-4, J2-5*");

        Ncap2 = (0.75f * 0.6f * w2 * 65);
        Str1 = " 0.75 x 0.6 x w2 x 65 =";
        strVar = new string[1] { "w2" };
        Var1 = new float[1] { w2 };
        Digit1 = new int[1] { 3 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 1);
        Comp0.FormStr0(ref n3, str3, " V@c2@ = ", " !f! (0.6) w@2@. F@u@  = ",
            Str2, Comp0.Format0(Ncap2, 2), " kips/in., *J2-2*");

        Ncap3 = (0.75f * 0.6f * tb2 * 65);
        Str1 = " 0.75 x 0.6 x tb2 x 65 =";
        strVar = new string[1] { "tb2" };
        Var1 = new float[1] { tb2 };
        Digit1 = new int[1] { 3 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 1);
        Comp0.FormStr0(ref n3, str3, " V@c3@ = ", " !f! (0.6) t@b2@. F@u@  = ",
            Str2, Comp0.Format0(Ncap3, 2), " kips/in., *J2-2*");

        Ncap4 = (0.75f * 0.6f * tc * 65);
        Str1 = " 0.75 x 0.6 x tc x 65 =";
        strVar = new string[1] { "tc" };
        Var1 = new float[1] { tc };
        Digit1 = new int[1] { 3 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 1);
        Comp0.FormStr0(ref n3, str3, " V@c4@ = ", " !f! (0.6) t@c@. F@u@  = ",
            Str2, Comp0.Format0(Ncap4, 2), " kips/in., *J2-2*");

        Ncap = Ncap1;
        if (Ncap2 < Ncap) Ncap = Ncap2;
        if (Ncap3 < Ncap) Ncap = Ncap3;
        if (Ncap4 < Ncap) Ncap = Ncap4;
        Str1 = " Min. [ Vc1,  Vc2, Vc3, Vc4 ] = ";
        strVar = new string[4] { "Vc1", "Vc2", "Vc3", "Vc4" };
        Var1 = new float[4] { Ncap1, Ncap2, Ncap3, Ncap4 };
        Digit1 = new int[4] { 2, 2, 2, 2 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 4);
        Comp0.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@, V@c2@, V@c3@, V@c4@ ] = ",
            Str2, Comp0.Format0(Ncap, 2), " kips/in.");

        Comp0.FormStr0(ref n3, str3, "-");


        //  Capacity Ratio :

        Req = (R / Ncap);
        Str1 = " R0 / Vc =";
        strVar = new string[2] { "R0", "Vc" };
        Var1 = new float[2] { R, Ncap };
        Digit1 = new int[2] { 2, 2 };
        Str2 = Comp0.StrFormu(Str1, strVar, Var1, Digit1, 2);
        Comp0.FormStr0(ref n3, str3, " R@0@ / V@c@ = ", Str2, Comp0.Format0(Req, 2));

        // Shares Res1 with the first bracing's check, so the order of the two calls does not
        // change the final maximum.
        if (Req > Res1) Res1 = Req;
    }

    /// <summary>
    /// Passes strReport0 to the Commons HTML report writer and then tells the user where to find
    /// the file, looking up "Main Camera" separately for each component.
    /// </summary>
    public void HKNReport()
    {
        GameObject.Find("Main Camera").GetComponent<Commons>().HTMLReport(strReport0);
        // The message names the output file as an HTML report in the project folder; the name here
        // must be kept in step with the file that HTMLReport writes.
        GameObject.Find("Main Camera").GetComponent<View>().message0.text = "review report file (Structur3D_Data_Report.html) in project folder ";
    }
}
