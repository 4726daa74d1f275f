/*
 * Works out the end plate thickness needed for bolts pulling on a column flange, in mm, kN and
 * N/mm² units, from the gauge, bolt and plate sizes. The bolt edge distances z, z1 and a feed into
 * a per-bolt load and a hole-reduction factor, and these give a required thickness that is
 * compared with t1. The ratio of required to actual thickness is reported as OK or No and raises
 * the shared Res1 when it is larger.
 */
using UnityEngine;

/// <summary>
/// 端板接头柱翼缘计算
/// </summary>
public partial class EndPL : MonoBehaviour {
  // Methods
  private void ColumnFlange(float g, 
    float w1, 
    float d0, 
    float b1, 
    float Pf, 
    int n, 
    float s, 
    float Fy, 
    float t1)
  {
    // The formatting component is looked up on the camera object on each call, as in the other
    // checks, and the report uses the same n3 and str3 fields.
    Commons commonsInst = GameObject.Find("Main Camera").GetComponent<Commons>();

    commonsInst.FormStr0(ref n3, str3, "-");
    commonsInst.FormStr0(ref n3, str3, " # Check Column Flange #  ");

    // z = (g - w1)/2.0
    float z = (g - w1) / 2.0f;
    // z is half the gauge left after w1, for example (100 - 10) / 2 = 45 mm.
    string fmu = " (g - w1) / 2 =";
    string[] varNames = new string[] { "g", "w1" };
    float[] varVals = new float[] { g, w1 };
    int[] varFlags = new int[] { 0, 1 };
    string vx = commonsInst.StrFormu(fmu, varNames, varVals, varFlags, 2);
    commonsInst.FormStr0(ref n3, str3, " z =", " (g - w@1@) / 2 = ", vx, commonsInst.Format0(z, 0), " mm");

    // z1 = z - d0/2.0
    float z1 = z - (d0 / 2.0f);
    // z1 takes half the bolt size off z, for example 45 - 20 / 2 = 35 mm.
    fmu = " z - d0 / 2 =";
    varNames = new string[] { "z", "d0" };
    varVals = new float[] { z, d0 };
    varFlags = new int[] { 0, 0 };
    vx = commonsInst.StrFormu(fmu, varNames, varVals, varFlags, 2);
    commonsInst.FormStr0(ref n3, str3, " z@1@ = ", " z - d@0@ / 2 = ", vx, commonsInst.Format0(z1, 0), " mm");

    // a = (b1 - g)/2.0; if a > 1.25*z then a = 1.25*z
    float a = (b1 - g) / 2.0f;
    // a is capped at 1.25 z; with b1 = 200 and g = 100, a = 50, which is below 1.25 x 45 = 56.25,
    // so it stays at 50.
    if (a > 1.25f * z) {
      a = 1.25f * z;
    }
    fmu = "  Min. [ (b1 - g)/2,  1.25 x z] =";
    varNames = new string[] { "b1", "z", "g" };
    varVals = new float[] { b1, z, g };
    varFlags = new int[] { 0, 1, 0 };
    vx = commonsInst.StrFormu(fmu, varNames, varVals, varFlags, 3);
    commonsInst.FormStr0(ref n3, str3, " a = ", " Min. [ (b@1@ - g)/2,  1.25 z] = ", vx, commonsInst.Format0(a, 1), " mm");

    // a1 = a + d0/2
    float a1 = a + (d0 / 2.0f);
    fmu = "  a + d0 / 2 =";
    varNames = new string[] { "a", "d0" };
    varVals = new float[] { a, d0 };
    varFlags = new int[] { 1, 0 };
    vx = commonsInst.StrFormu(fmu, varNames, varVals, varFlags, 2);
    commonsInst.FormStr0(ref n3, str3, " a@1@ = ", " a + d@0@ / 2 = ", vx, commonsInst.Format0(a1, 0), " mm");

    // dh = d0 + 2
    float dh = d0 + 2.0f;
    // The hole size is always the bolt size d0 plus 2 mm.
    commonsInst.FormStr0(ref n3, str3, " d@h@ = ", " d@0@ +2 = ", commonsInst.Format0(dh, 0), " mm");

    // Pfb = Pf / n / 2  (n is an int so cast to float)
    float Pfb = Pf / (float)n / 2.0f;
    // The load is split over 2n bolts, for example Pf = 400 kN with n = 2 gives 100 kN per bolt.
    fmu = "  Pf / (2 x n) =";
    varNames = new string[] { "Pf", "n" };
    varVals = new float[] { Pf, (float)n };
    varFlags = new int[] { 1, 0 };
    vx = commonsInst.StrFormu(fmu, varNames, varVals, varFlags, 2);
    commonsInst.FormStr0(ref n3, str3, " Applied tensile load per bolt:  P@fb@ = ", " P@f@ / (2 n) = ", vx, commonsInst.Format0(Pfb, 1), " kN");

    // alpha = 1 - dh / s
    float alpha = 1.0f - (dh / s);
    // For example, dh = 22 and s = 80 give 1 - 0.275 = 0.725; s must exceed dh for the factor to
    // stay positive.
    fmu = " 1 - dh / s =";
    varNames = new string[] { "dh", "s" };
    varVals = new float[] { dh, s };
    varFlags = new int[] { 0, 1 };
    vx = commonsInst.StrFormu(fmu, varNames, varVals, varFlags, 2);
    commonsInst.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / s = ", vx, commonsInst.Format0(alpha, 2));

    // tb1 = ((4 * Pfb * 1000 * z1) / (0.9 * Fy * s * (1 + alpha))) ^ 0.5
    float tb1 = Pow0((4.0f * Pfb * 1000.0f * z1) / (0.9f * Fy * s * (1.0f + alpha)), 0.5f);
    // The factor 1,000 turns kN into N, so with Fy in N/mm² and lengths in mm the square root
    // gives a thickness in mm; 0.9 is the resistance factor.
    fmu = " {4 x Pfb x 1,000 x z1 / [0.9 x Fy x s x (1 + Fa)] }^0.5^  =";
    varNames = new string[] { "Pfb", "z1", "Fy", "s", "Fa" };
    varVals = new float[] { Pfb, z1, Fy, s, alpha };
    varFlags = new int[] { 1, 1, 0, 1, 2 };
    vx = commonsInst.StrFormu(fmu, varNames, varVals, varFlags, 5);
    commonsInst.FormStr0(ref n3, str3, " Required thickness of end plate:   [t@1@] = ", " { 4 P@fb@.z@1@ / [!f!.F@y@ .s.(1 + !j!)] }^0.5^ = ", vx, commonsInst.Format0(tb1, 0), " mm, *Cl. 13.5* ");

    // A ratio of 1 or less means the given plate thickness t1 is enough.
    if ((tb1 / t1) <= 1f) {
      commonsInst.FormStr0(ref n3, str3, " [t@1@] / t@1@ =  &le; 1,    <b>OK</b> ");
    } else {
      commonsInst.FormStr0(ref n3, str3, " [t@1@] / t@1@ =  &gt; 1,     <b>No</b> ");
    }

    // The thickness ratio enters the same running maximum Res1 as the other checks.
    if ((tb1 / t1) > Res1) {
      Res1 = (tb1 / t1);
    }
  }
}
