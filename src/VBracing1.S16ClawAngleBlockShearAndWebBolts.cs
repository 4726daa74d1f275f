/*
 * Checks a claw-angle bracing connection and writes each step to the report through
 * Commons.FormStr0 on the shared n3 and str3. The checks are the angles' tension or compression
 * capacity, block shear of the angles, the bracing web and the flanges, and the web bolts' shear,
 * bearing and tear-out. Each method finds the Commons component on the object named "Main Camera".
 * It computes a resistance, builds a numeric version of the formula with StrFormu, and prints the
 * symbolic and substituted forms. Every check ends by raising the shared Res0 to its
 * demand/capacity ratio if that is larger, and nothing here lowers or resets Res0.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class VBracing1 : MonoBehaviour
{
   /// <summary>
   /// Sizes the claw angle for the sign of Pf: positive Pf gets the tension check, and zero or
   /// negative Pf gets the compression check. When bolt1 is positive, it then adds the angle's
   /// block-shear check. Each ratio uses the same load split, chosen by strNormal0.
   /// </summary>
   void ClawAngle(float dca, float tca, float gca, float pca, float ea, int nca,
  float dh, float Fya, float Fua, float b1, float t1, float A0, string strNormal0, float Pf, int bolt1)
  {
    Commons aa = GameObject.Find("Main Camera").GetComponent<Commons>();
    float ratio0 = 0;
    // Gross area of an equal-leg angle: two legs of length dca and thickness tca, less the corner
    // square counted twice. For example, dca = 100 and tca = 10 gives 2000 - 100 = 1900 mm².
    float Aca = 2 * dca * tca - tca * tca;
    // Result of aa.ry0_Angle for this section; it is used only as the divisor in the slenderness
    // below.
    float rca = aa.ry0_Angle(dca, dca, tca);
    string s1;
    string[] sv1;
    float[] fv1;
    int[] iv1;
    string ss;

    if (Pf > 0)
    {
      aa.FormStr0(ref n3, str3, "-");
      aa.FormStr0(ref n3, str3, "  # Claw Angle Tension Capacity:# *Cl. 13.2* ");

      s1 = " 2 x dca x tca - tca x tca =";
      sv1 = new string[] { "tca", "dca" };
      fv1 = new float[] { tca, dca };
      iv1 = new int[] { 2, 0 };
      // StrFormu takes parallel arrays of names, values and integers plus their count; the count
      // and the three arrays must agree in length.
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
      aa.FormStr0(ref n3, str3, " gross area:  A@ca@ = ", " 2 d@ca@ .t@ca@ - t@ca@. t@ca@ = ", ss,
          aa.Format0(Aca, 0), " mm^2^");

      // Removes one hole of diameter dh through the thickness, then takes 0.6 of the remainder.
      // With Aca = 1900, tca = 10 and dh = 22: 0.6 × (1900 - 220) = 1008 mm².
      float Ae = 0.6f * (Aca - tca * dh);
      s1 = " 0.6 x (Aca - tca x dh) =";
      sv1 = new string[] { "tca", "Aca", "dh" };
      fv1 = new float[] { tca, Aca, dh };
      iv1 = new int[] { 2, 0, 1 };
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 3);
      aa.FormStr0(ref n3, str3, " Effective net area:  A@e@ = ", " 0.6 (A@ca@ -  t@ca@ . d@h@) = ", ss,
          aa.Format0(Ae, 0), " mm^2^");

      // mm² times MPa gives N, so dividing by 1000 gives the kN shown. With Fya = 300: 0.9 × 1900
      // × 300 / 1000 = 513 kN. The 0.9 is the factor printed as !f!.
      float Tr1 = 0.9f * Aca * Fya / 1000;
      s1 = " 0.9 x Aca x Fya / 1,000 =";
      sv1 = new string[] { "Aca", "Fya" };
      fv1 = new float[] { Aca, Fya };
      iv1 = new int[2];
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
      aa.FormStr0(ref n3, str3, " Yielding strength:  T@r1@ = ", " !f! . A@ca@ . F@ya@ = ", ss,
          aa.Format0(Tr1, 0), " kN");

      // With Fua = 450: 0.75 × 1008 × 450 / 1000 ≈ 340.2 kN.
      float Tr2 = 0.75f * Ae * Fua / 1000;
      s1 = " 0.75 x Ae x Fua / 1,000 =";
      sv1 = new string[] { "Ae", "Fua" };
      fv1 = new float[] { Ae, Fua };
      iv1 = new int[2];
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
      aa.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@ua@ = ", ss,
          aa.Format0(Tr2, 0), " kN");

      // The governing tension resistance is the smaller of yielding and fracture; in the example,
      // fracture governs at 340.2 kN.
      float Tr = Tr1;
      if (Tr2 < Tr)
      {
        Tr = Tr2;
      }
      s1 = " Min. [ Tr1,  Tr2] =";
      sv1 = new string[] { "Tr1", "Tr2" };
      fv1 = new float[] { Tr1, Tr2 };
      iv1 = new int[2];
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
      aa.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ",
          " Min. [ T@r1@,  T@r2@] = ", ss, aa.Format0(Tr, 0), " kN");


      // With strNormal0 "X", the angle pair carries the share of Pf in proportion b1·t1/A0, split
      // between two angles. For example, Pf = 400, b1 = 200, t1 = 15 and A0 = 9000 give 400 × 3000
      // / 9000 / 2 / 340.2 ≈ 0.20. Otherwise |Pf| is split evenly four ways, giving 400 / 4 /
      // 340.2 ≈ 0.29.
      if (strNormal0 == "X")
      {
        ratio0 = Mathf.Abs(Pf) * b1 * t1 / A0 / 2 / Tr;
        s1 = " |Pf| x b1 x t1 / (2 x A0 x Tr) =";
        sv1 = new string[] { "Pf", "Tr", "A0", "b1", "t1" };
        fv1 = new float[] { Pf, Tr, A0, b1, t1 };
        iv1 = new int[] { 1, 1, 1, 1, 1 };
        ss = aa.StrFormu(s1, sv1, fv1, iv1, 5);
        aa.FormStr0(ref n3, str3, "  P@f@ . b@1@. t@1@ / (2 A@0@. T@r@) = ", ss, aa.Format0(ratio0, 2));
      }
      else
      {
        ratio0 = Mathf.Abs(Pf) / 4 / Tr;
        s1 = " |Pf| / (4 x Tr) =";
        sv1 = new string[] { "Pf", "Tr" };
        fv1 = new float[] { Pf, Tr };
        iv1 = new int[] { 1, 1 };
        ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
        aa.FormStr0(ref n3, str3, "  P@f@ / (4 T@r@) = ", ss, aa.Format0(ratio0, 2));
      }
      // Res0 keeps the largest ratio from any check, so a passing check never lowers an earlier
      // failing one.
      if (ratio0 > Res0)
      {
        Res0 = ratio0;
      }
    }
    else
    {
      aa.FormStr0(ref n3, str3, "-");
      aa.FormStr0(ref n3, str3, "  # Claw Angle Compressive Capacity:#");
      // Effective length is 10 mm plus twice the spread of the bolt group. With nca = 3 and pca =
      // 75: 10 + 2 × 2 × 75 = 310 mm.
      float La = 10 + 2 * (nca - 1) * pca;
      s1 = " 10 + 2 x (nca - 1) x pca = ";
      sv1 = new string[] { "nca", "pca" };
      fv1 = new float[] { nca, pca };
      iv1 = new int[2];
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
      aa.FormStr0(ref n3, str3, " Effective length for compression: L@a@ = ", " 10 + 2 (n@ca@ - 1). p@ca@ = ", ss,
          aa.Format0(La, 0), " mm");

      // Uses effective length factor k = 0.75, as the report line states.
      float Slend = 0.75f * La / rca;
      s1 = " 0.75 x La / rca = ";
      sv1 = new string[] { "La", "rca" };
      fv1 = new float[] { La, rca };
      iv1 = new int[] { 0, 1 };
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
      aa.FormStr0(ref n3, str3, " !r! = ", " k . L@a@ / r@ca@ = ", ss,
            aa.Format0(Slend, 1), "  ,   Assume:  k = 0.75 ");

      // Elastic modulus in MPa, printed as E in the formula.
      float Es0 = 200000;

      // Nondimensional slenderness λ, printed as !l!: the slenderness ratio times the square root
      // of Fya / (π²E).
      float fy0 = Slend * Pow0(Fya / (Mathf.PI * Mathf.PI * Es0), 0.5f);
      s1 = " Slend x [Fya / (3.14^2^ x Es0)]^0.5^ =";
      sv1 = new string[] { "Slend", "Fya", "Es0" };
      fv1 = new float[] { Slend, Fya, Es0 };
      iv1 = new int[] { 1, 0, 0 };
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 3);
      aa.FormStr0(ref n3, str3, " !l! = ", " !r!. [F@ya@ / (!p!^2^.E) ]^0.5^ = ", ss,
            aa.Format0(fy0, 2));

      // Uses the exponent n = 1.34. At λ = 0 the bracket is 1 and fs equals Fya, and fs falls as λ
      // grows.
      float fs = Fya * Pow0(1 + Pow0(fy0, 2 * 1.34f), -1 / 1.34f);
      s1 = " Fya x [1 + la0^(2 x 1.34)^ ]^(-1/1.34)^ =";
      sv1 = new string[] { "Fya", "la0" };
      fv1 = new float[] { Fya, fy0 };
      iv1 = new int[] { 0, 2 };
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
      aa.FormStr0(ref n3, str3, " f@s@ = ", " F@ya@. [ 1 + !l!^2n^ ]^-1/n^ = ", ss,
            aa.Format0(fs, 1), " MPa");

      // Same 0.9 factor and N-to-kN scaling as the tension yield check, applied to the reduced
      // stress fs.
      float Cr = 0.9f * Aca * fs / 1000;
      s1 = " 0.9 x Aca x fs /1,000 =";
      sv1 = new string[] { "Aca", "fs" };
      fv1 = new float[] { Aca, fs };
      iv1 = new int[] { 0, 1 };
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
      aa.FormStr0(ref n3, str3, " C@r@ = ", " !f! . A@ca@ .f@s@ = ", ss,
            aa.Format0(Cr, 1), " kN, *Cl. 13.3.1* ");



      if (strNormal0 == "X")
      {
        ratio0 = Mathf.Abs(Pf) * b1 * t1 / A0 / 2 / Cr;
        s1 = " |Pf| x b1 x t1 / (2 x A0 x Cr) =";
        sv1 = new string[] { "Pf", "Cr", "A0", "b1", "t1" };
        fv1 = new float[] { Pf, Cr, A0, b1, t1 };
        iv1 = new int[] { 1, 1, 1, 1, 1 };
        ss = aa.StrFormu(s1, sv1, fv1, iv1, 5);
        aa.FormStr0(ref n3, str3, "  P@f@ . b@1@. t@1@ / (2 A@0@. C@r@) = ", ss, aa.Format0(ratio0, 2));
      }
      else
      {
        ratio0 = Mathf.Abs(Pf) / 4 / Cr;
        s1 = " |Pf| / (4 x Cr) =";
        sv1 = new string[] { "Pf", "Cr" };
        fv1 = new float[] { Pf, Cr };
        iv1 = new int[] { 1, 1 };
        ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
        aa.FormStr0(ref n3, str3, "  P@f@ / (4 C@r@) = ", ss, aa.Format0(ratio0, 2));
      }

      if (ratio0 > Res0)
      {
        Res0 = ratio0;
      }
    }

    // Runs for either sign of Pf. It is controlled only by bolt1 and is reported after the tension
    // or compression result.
    if (bolt1 > 0)
    {
      aa.FormStr0(ref n3, str3, "-");
      aa.FormStr0(ref n3, str3, "  # Claw Angle Block Shear # *Cl. 13.11(a)* ");

      // Shear path along the bolt line: the bolt spread plus the end distance ea, through tca.
      // With nca = 3, pca = 75, ea = 35 and tca = 10: (150 + 35) × 10 = 1850 mm².
      float Agv = ((nca - 1) * pca + ea) * tca;
      s1 = " [(nca - 1) x pca + ea] x tca = ";
      sv1 = new string[] { "nca", "pca", "ea", "tca" };
      fv1 = new float[] { nca, pca, ea, tca };
      iv1 = new int[] { 0, 0, 1, 2 };
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
      aa.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
          " [(n@ca@ - 1). p@ca@ + e@a@] . t@ca@  = ", ss, aa.Format0(Agv, 1), " mm^2^");
      // Tension path from the gauge line to the angle edge, less half a hole. With dca = 100, gca
      // = 55 and dh = 22: (100 - 55 - 11) × 10 = 340 mm².
      float Ant = (dca - gca - dh / 2) * tca;
      s1 = " (dca - gca - dh/2) x tca =";
      sv1 = new string[] { "dca", "dh", "tca", "gca" };
      fv1 = new float[] { dca, dh, tca, gca };
      iv1 = new int[] { 0, 1, 2, 0 };
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
      aa.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
          " (d@ca@ - g@ca@ - d@h@/2) . t@ca@ = ", ss, aa.Format0(Ant, 1), " mm^2^");
      // Using the numbers above with Fya = 300 and Fua = 450: 0.75 × (0.6 × 340 × 450 + 0.6 × 1850
      // × 375) / 1000 = 0.75 × 508050 / 1000 ≈ 381 kN.
      float Vr7 = 0.75f * (0.6f * Ant * Fua + 0.6f * Agv * (Fya + Fua) / 2) / 1000;
      s1 = " 0.75 x [0.6 x Ant x Fua + 0.6 x Agv x (Fya + Fua)/2 ] / 1,000 =";
      sv1 = new string[] { "Ant", "Fua", "Agv", "Fya" };
      fv1 = new float[] { Ant, Fua, Agv, Fya };
      iv1 = new int[] { 1, 0, 1, 0 };
      ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
      aa.FormStr0(ref n3, str3, " V@r@ = ",
          " !f!@u@. [U@t@. A@nt@ . F@ua@ + 0.6 A@gv@ . (F@ya@ + F@ua)/2 ] = ", ss,
          aa.Format0(Vr7, 1), " kN");

      // Uses the same load split as the tension and compression ratios above, so all three ratios
      // share a basis.
      if (strNormal0 == "X")
      {
        ratio0 = Mathf.Abs(Pf) * b1 * t1 / A0 / 2 / Vr7;
        s1 = " |Pf| x b1 x t1 / (2 x A0 x Vr) =";
        sv1 = new string[] { "Pf", "Vr", "A0", "b1", "t1" };
        fv1 = new float[] { Pf, Vr7, A0, b1, t1 };
        iv1 = new int[] { 1, 1, 1, 1, 1 };
        ss = aa.StrFormu(s1, sv1, fv1, iv1, 5);
        aa.FormStr0(ref n3, str3, "  P@f@ . b@1@. t@1@ / (2 A@0@. V@r@) = ", ss, aa.Format0(ratio0, 2));
      }
      else
      {
        ratio0 = Mathf.Abs(Pf) / 4 / Vr7;
        s1 = " |Pf| / (4 x Vr) =";
        sv1 = new string[] { "Pf", "Vr" };
        fv1 = new float[] { Pf, Vr7 };
        iv1 = new int[] { 1, 1 };
        ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
        aa.FormStr0(ref n3, str3, "  P@f@ / (4 V@r@) = ", ss, aa.Format0(ratio0, 2));
      }

      if (ratio0 > Res0)
      {
        Res0 = ratio0;
      }
    }

  }

  /// <summary>
  /// Block shear of the bracing web of thickness w1 gripped by claw angles. There are two shear
  /// planes along the bolt lines and one tension path across. The full |Pf| is compared with the
  /// resistance, with no split.
  /// </summary>
  void CAWebBlockShear(int nca, float gca, float pca, float tp, float eb, float b1, float w1, float dh, float Fy, float Fu, float Pf)
  {
    Commons aa = GameObject.Find("Main Camera").GetComponent<Commons>();
    float ratio0 = 0;

    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "  # Block Shear for Bracing Web with Claw Angles:#  *Cl. 13.11* ");

    // The factor 2 counts the two shear planes. With nca = 3, pca = 75, eb = 40 and w1 = 10: 2 ×
    // (150 + 40) × 10 = 3800 mm².
    float Agv = 2 * ((nca - 1) * pca + eb) * w1;
    string s1 = "  2 x [(nca - 1) x pca + eb] x w1 = ";
    string[] sv1 = new string[] { "nca", "pca", "eb", "w1" };
    float[] fv1 = new float[] { nca, pca, eb, w1 };
    int[] iv1 = new int[] { 0, 0, 0, 1 };
    string ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
    aa.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
        " 2[(n@ca@ - 1). p@ca@ + e@b@] . w@1@  = ", ss, aa.Format0(Agv, 1), " mm^2^");

    // Tension width spans tp plus a gauge gca on each side, less one hole diameter dh. With tp =
    // 12, gca = 55 and dh = 22: (12 + 110 - 22) × 10 = 1000 mm².
    float Ant = (tp + 2 * gca - dh) * w1;
    s1 = " (tp + 2 x gca - dh) x w1 =";
    sv1 = new string[] { "dh", "w1", "gca", "tp" };
    fv1 = new float[] { dh, w1, gca, tp };
    iv1 = new int[] { 1, 1, 0, 0 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
    aa.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
        " (t@p@ + 2g@ca@ - d@h@). w@1@ = ", ss, aa.Format0(Ant, 1), " mm^2^");

    // Unlike the angle check, the tension term uses the factor 1.0 instead of 0.6. The outer 0.75
    // and the /1000 give kN as before.
    float Vr6 = 0.75f * (1f * Ant * Fu + 0.6f * Agv * (Fy + Fu) / 2) / 1000;
    s1 = " 0.75 x [1.0 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
    sv1 = new string[] { "Ant", "Fu", "Agv", "Fy" };
    fv1 = new float[] { Ant, Fu, Agv, Fy };
    iv1 = new int[] { 1, 0, 1, 0 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
    aa.FormStr0(ref n3, str3, " V@r@ = ",
        " !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", ss,
        aa.Format0(Vr6, 1), " kN");


    // The whole |Pf| acts on this block. Vr6 must be nonzero for a finite ratio.
    ratio0 = Mathf.Abs(Pf) / Vr6;
    s1 = " |Pf| / Vr =";
    sv1 = new string[] { "Pf", "Vr" };
    fv1 = new float[] { Pf, Vr6 };
    iv1 = new int[] { 1, 1 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
    aa.FormStr0(ref n3, str3, " P@f@ / V@r@ = ", ss, aa.Format0(ratio0, 2));

    if (ratio0 > Res0)
    {
      Res0 = ratio0;
    }

  }

  /// <summary>
  /// Block shear of the bracing flanges, of thickness t1. It follows the same shear-plane layout as
  /// the web check, but the tension width is the flange width minus the gusset, the gauges and a
  /// hole.
  /// </summary>
  void CAFlangeBlockShear(int nca, float gca, float pca, float tp, float eb,
      float b1, float t1, float dh, float Fy, float Fu, float A0, float Pf)
  {
    Commons aa = GameObject.Find("Main Camera").GetComponent<Commons>();
    float ratio0 = 0;

    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "  # Block Shear for Bracing Flanges with Claw Angles:#  *Cl. 13.11* ");

    float Agv = 2 * ((nca - 1) * pca + eb) * t1;
    string s1 = "  2 x [(nca - 1) x pca + eb] x t1 = ";
    string[] sv1 = new string[] { "nca", "pca", "eb", "t1" };
    float[] fv1 = new float[] { nca, pca, eb, t1 };
    int[] iv1 = new int[] { 0, 0, 0, 1 };
    string ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
    aa.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
        " 2[(n@ca@ - 1). p@ca@ + e@b@] . t@1@  = ", ss, aa.Format0(Agv, 1), " mm^2^");

    // With b1 = 200, tp = 12, gca = 55, dh = 22 and t1 = 15: (200 - 12 - 110 - 22) × 15 = 840 mm².
    float Ant = (b1 - tp - 2 * gca - dh) * t1;
    s1 = " (b1 - tp - 2 x gca - dh) x t1 =";
    sv1 = new string[] { "dh", "t1", "gca", "b1", "tp" };
    fv1 = new float[] { dh, t1, gca, b1, tp };
    iv1 = new int[] { 1, 1, 0, 0, 1 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 5);
    aa.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
        " (b@1@ - t@p@@ -2g@ca@ - d@h@). t@1@ = ", ss, aa.Format0(Ant, 1), " mm^2^");

    float Vr6 = 0.75f * (1f * Ant * Fu + 0.6f * Agv * (Fy + Fu) / 2) / 1000;
    s1 = " 0.75 x [1.0 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
    sv1 = new string[] { "Ant", "Fu", "Agv", "Fy" };
    fv1 = new float[] { Ant, Fu, Agv, Fy };
    iv1 = new int[] { 1, 0, 1, 0 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
    aa.FormStr0(ref n3, str3, " V@r@ = ",
        " !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", ss,
        aa.Format0(Vr6, 1), " kN");



    // Only the flange's share of Pf, b1·t1/A0, is applied here, without the extra halving used for
    // the angle checks.
    ratio0 = Mathf.Abs(Pf) * b1 * t1 / A0 / Vr6;
    s1 = " |Pf| x b1 x t1 / (A0 x Vr) =";
    sv1 = new string[] { "Pf", "Vr", "A0", "b1", "t1" };
    fv1 = new float[] { Pf, Vr6, A0, b1, t1 };
    iv1 = new int[] { 1, 1, 1, 1, 1 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 5);
    aa.FormStr0(ref n3, str3, " P@f@. b@1@ .t@1@ / (A@0@ . V@r@) = ", ss, aa.Format0(ratio0, 2));
    if (ratio0 > Res0)
    {
      Res0 = ratio0;
    }

  }

  /// <summary>
  /// Finds the governing per-bolt resistance among seven modes for the bolts through the claw
  /// angles and bracing web, then compares it with the per-bolt force. Each mode is printed with
  /// its own formula.
  /// </summary>
  void CAWebBolt(float tca, float ea, float w1, int nca, float d0,
  float tp, float Fyp, float Fup, float Fy, float Fu, float Fya, float Fua, float Fub, float Pf)
  {
    Commons aa = GameObject.Find("Main Camera").GetComponent<Commons>();
    float ratio0;

    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "  # Check Bolts between Claw Angles and Bracing Web#");

    // Pf is shared by two groups of nca bolts. With Pf = 400 and nca = 3: 400 / 6 ≈ 66.7 kN per
    // bolt.
    float Vfb = Mathf.Abs(Pf) / nca / 2;

    string s1 = " |Pf| / (2 x nca) = ";
    string[] sv1 = new string[] { "Pf", "nca" };
    float[] fv1 = new float[] { Pf, nca };
    int[] iv1 = new int[] { 1, 0 };
    string ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
    aa.FormStr0(ref n3, str3, " V@fb@ = ", " P@f@ / (2 n@ca@) = ", ss,
        aa.Format0(Vfb, 1), " kN");

    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");

    // The leading 2 counts two shear planes, and /4000 folds together the /4 of the circle area
    // and the N-to-kN /1000. With d0 = 20 and Fub = 825: 0.672 × 825 × 314.16 / 1000 ≈ 174 kN. The
    // printed string's extra "x 1" does not change the value.
    float Vrb1 = 2 * 0.6f * 0.8f * 0.7f * Fub * Mathf.PI * d0 * d0 / 4000;
    s1 = " 2 x 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
    sv1 = new string[] { "Fub", "d0" };
    fv1 = new float[] { Fub, d0 };
    iv1 = new int[] { 0, 1 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
    aa.FormStr0(ref n3, str3, " V@rb1@ = ",
        " 2 (0.6) !f!@b@ (1)(0.7) F@ub@.!p!.d@0@^2^ / 4 = ", ss,
        aa.Format0(Vrb1, 0), " kN, *Cl. 13.12.1.2* ");

    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");

    // Bearing on both angles, hence the 2, each of thickness tca.
    float Vrb2 = 2 * 3 * 0.8f * tca * d0 * Fua / 1000;
    s1 = " 2 x 3  x 0.8 x tca x d0 x Fua /1,000 = ";
    sv1 = new string[] { "tca", "d0", "Fua" };
    fv1 = new float[] { tca, d0, Fua };
    iv1 = new int[] { 2, 1, 0 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 3);
    aa.FormStr0(ref n3, str3, " V@rb2@ = ", " 2 (3) !f!@br@. t@ca@. d@0@. F@ua@  = ", ss,
        aa.Format0(Vrb2, 0), " kN, *Cl. 13.12.1.2* ");

    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");

    // Bearing on the single web thickness w1, so there is no factor 2.
    float Vrb3 = 3 * 0.8f * w1 * d0 * Fu / 1000;
    s1 = " 3 x 0.8 x w1 x d0 x Fu /1,000 = ";
    sv1 = new string[] { "w1", "d0", "Fu" };
    fv1 = new float[] { w1, d0, Fu };
    iv1 = new int[] { 1, 1, 0 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 3);
    aa.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. w@1@. d@0@. F@u@  = ", ss,
        aa.Format0(Vrb3, 0), " kN, *Cl. 13.12.1.2* ");

    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");

    // Two angles with two tear-out planes each give 2 × 2. Dividing by 2000 averages Fya and Fua
    // and converts to kN in one step.
    float Vrb4 = 2 * 2 * 0.6f * 0.75f * ea * tca * (Fya + Fua) / 2000;
    s1 = " 2 x 2 x 0.6 x 0.75 x ea x tca x (Fya + Fua) / 2,000 = ";
    sv1 = new string[] { "tca", "Fya", "Fua", "ea" };
    fv1 = new float[] { tca, Fya, Fua, ea };
    iv1 = new int[] { 2, 0, 0, 1 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
    aa.FormStr0(ref n3, str3, " V@rb4@ = ",
        " 2 (2) (0.6)!f!@u@ . e@a@ . t@ca@. (F@ya@ + F@ua@)/2 = ", ss,
        aa.Format0(Vrb4, 0), " kN, *Cl. 13.11* ");

    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");

    // The web has one thickness with two tear-out planes. It uses the same /2000 averaging and
    // scaling as the angle tear-out.
    float Vrb5 = 2 * 0.6f * 0.75f * ea * w1 * (Fy + Fu) / 2000;
    s1 = " 2 x 0.6 x 0.75 x ea x w1 x (Fy + Fu) / 2,000 = ";
    sv1 = new string[] { "w1", "Fy", "Fu", "ea" };
    fv1 = new float[] { w1, Fy, Fu, ea };
    iv1 = new int[] { 1, 0, 0, 1 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
    aa.FormStr0(ref n3, str3, " V@rb5@ = ",
        " 2(0.6).!f!@u@. e@a@ . w@1@. (F@y@ + F@u@)/2 = ", ss,
        aa.Format0(Vrb5, 0), " kN, *Cl. 13.11*");

    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");

    // Bearing on the gusset plate of thickness tp, using the plate's Fup.
    float Vrb6 = 3 * 0.8f * tp * d0 * Fup / 1000;
    s1 = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
    sv1 = new string[] { "tp", "d0", "Fup" };
    fv1 = new float[] { tp, d0, Fup };
    iv1 = new int[] { 1, 1, 0 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 3);
    aa.FormStr0(ref n3, str3, " V@rb6@ = ", " 3!f!@br@. t@p@. d@0@. F@up@  = ", ss,
        aa.Format0(Vrb6, 0), " kN, *Cl. 13.12.1.2* ");


    aa.FormStr0(ref n3, str3, "-");
    aa.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");

    // Gusset tear-out uses the plate's own Fyp and Fup averaged, with the same end distance ea as
    // the other tear-out checks.
    float Vrb7 = 2 * 0.6f * 0.75f * ea * tp * (Fyp + Fup) / 2000;
    s1 = " 2 x 0.6 x 0.75 x ea x tp x (Fyp + Fup) / 2,000 = ";
    sv1 = new string[] { "tp", "Fyp", "Fup", "ea" };
    fv1 = new float[] { tp, Fyp, Fup, ea };
    iv1 = new int[] { 1, 0, 0, 1 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 4);
    aa.FormStr0(ref n3, str3, " V@rb7@ = ",
        " 2(0.6).!f!@u@. e@a@ . t@p@. (F@yp@ + F@up@)/2 = ", ss,
        aa.Format0(Vrb7, 0), " kN, *Cl. 13.11*");

    aa.FormStr0(ref n3, str3, "-");

    // Starts from Vrb1 and keeps the smallest of the seven modes. Any new mode must be added here
    // and to the printed arrays below, with the count passed to StrFormu updated to match.
    float Vrb = Vrb1;
    if (Vrb2 < Vrb)
    {
      Vrb = Vrb2;
    }
    if (Vrb3 < Vrb)
    {
      Vrb = Vrb3;
    }
    if (Vrb4 < Vrb)
    {
      Vrb = Vrb4;
    }
    if (Vrb5 < Vrb)
    {
      Vrb = Vrb5;
    }
    if (Vrb6 < Vrb)
    {
      Vrb = Vrb6;
    }
    if (Vrb7 < Vrb)
    {
      Vrb = Vrb7;
    }

    s1 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
    sv1 = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7" };
    fv1 = new float[] { Vrb1, Vrb2, Vrb3, Vrb4, Vrb5, Vrb6, Vrb7 };
    iv1 = new int[7];
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 7);
    aa.FormStr0(ref n3, str3, " Shear resistance for one bolt:  V@rb@ = ",
        " Min. [V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@,  V@rb6@, V@rb7@ ] = ",
        ss, aa.Format0(Vrb, 1), " kN");


    aa.FormStr0(ref n3, str3, "-");
    // Per-bolt demand over the governing per-bolt resistance. In the example, 66.7 / 174 ≈ 0.38 if
    // bolt shear governs.
    ratio0 = Vfb / Vrb;
    s1 = " Vfb / Vrb =";
    sv1 = new string[] { "Vfb", "Vrb" };
    fv1 = new float[] { Vfb, Vrb };
    iv1 = new int[] { 1, 1 };
    ss = aa.StrFormu(s1, sv1, fv1, iv1, 2);
    aa.FormStr0(ref n3, str3, " C@fb@ / V@rb@ = ", ss, aa.Format0(ratio0, 2));

    if (ratio0 > Res0)
    {
      Res0 = ratio0;
    }

  }
}
