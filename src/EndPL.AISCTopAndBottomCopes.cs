/*
 * Checks a beam web cut back at both top and bottom against the shear Vuy, axial force Pu and the
 * moment the shear makes over the cut length, writing each formula and value into the report. It
 * runs five checks in a fixed order: line shear rupture, line shear yielding, flexural rupture,
 * flexural buckling of the reduced web, and flexure with a shear and axial stress reduction. Each
 * check works out a demand-to-capacity ratio and raises the shared field Res1 when the new ratio
 * is larger, so Res1 leaves holding the worst ratio so far. optLRFD picks resistance factors or
 * safety divisors, and for the shear and moment ratios it also changes the printed labels. Every
 * report line goes through FormStr0 with the fields n3 (passed by reference) and str3, so the
 * order of calls is the order of the report.
 */
using UnityEngine;

/// <summary>
/// 端板接头计算类。
/// </summary>
public partial class EndPL : MonoBehaviour {
  // Methods
  private void USTBCopes(float dc1, 
    float dc2, 
    float d2, 
    float w2, 
    float Fu, 
    float Vuy, 
    float Fy, 
    float Lc1, 
    float t2, 
    float Pu, 
    bool optLRFD)
  {
      // The Commons component is looked up by the camera object's name on every call, and all
      // formatting goes through it, so that object must exist before this method runs.
      Commons commonsInst = GameObject.Find("Main Camera").GetComponent<Commons>();
      // E is in ksi, matching the kips and inch units printed below, and is used only by the
      // buckling formula for shallow top cuts.
      float E = 29000f;

      // Introductory separator
      commonsInst.FormStr0(ref n3, str3, "-");
      commonsInst.FormStr0(ref n3, str3, " #Beam Web Line Shear Rupture Unity Check:#");

      // Compute An (net area of web) and display
      float An = (d2 - dc1 - dc2) * w2;
      string fmu = " (d2 - dc1 - dc2) x w2 =";
      string[] varNames1 = new string[] { "d2", "dc1", "dc2", "w2" };
      float[] varVals1 = new float[] { d2, dc1, dc2, w2 };
      // The name, value and flag arrays are matched by position, and the last StrFormu argument
      // always equals their length; keep all three in step when editing any formula.
      int[] varFlags1 = new int[] { 2, 2, 2, 3 };
      string vx1 = commonsInst.StrFormu(fmu, varNames1, varVals1, varFlags1, 4);
      commonsInst.FormStr0(ref n3, str3, " A@n@ = ", " (d@2@ - d@c1@ - d@c2@) . w@2@ = ", vx1, commonsInst.Format0(An, 2), " in.^2^");

      // Compute Vc
      float Vc;
      // LRFD multiplies by 0.6 and the 0.75 factor, and ASD divides 0.6 An Fu by 2.0; with An =
      // 4.97 and Fu = 65 this gives 145.4 kips against 96.9 kips.
      if (optLRFD == true) {
          Vc = 0.6f * 0.75f * An * Fu;
          fmu = " 0.6 x 0.75 x An x Fu =";
          string[] varNames2 = new string[] { "Fu", "An" };
          float[] varVals2 = new float[] { Fu, An };
          int[] varFlags2 = new int[] { 0, 2 };
          string vx2 = commonsInst.StrFormu(fmu, varNames2, varVals2, varFlags2, 2);
          commonsInst.FormStr0(ref n3, str3, "  V@c@ = ", " 0.6 !f! . A@n@ . F@u@ = ", vx2, commonsInst.Format0(Vc, 1), " kips, *J4-4* ");
      } else {
          Vc = (0.6f * An * Fu) / 2f;
          fmu = " 0.6 x An x Fu / 2.0 =";
          string[] varNames2 = new string[] { "Fu", "An" };
          float[] varVals2 = new float[] { Fu, An };
          int[] varFlags2 = new int[] { 0, 2 };
          string vx2 = commonsInst.StrFormu(fmu, varNames2, varVals2, varFlags2, 2);
          commonsInst.FormStr0(ref n3, str3, " V@c@ = ", " 0.6 A@n@ . F@u@ / &Omega; = ", vx2, commonsInst.Format0(Vc, 1), " kips, *J4-4* ");
      }

      // Unity check
      float unity1 = Vuy / Vc;
      fmu = "  Vuy / Vc =";
      string[] varNames3 = new string[] { "Vuy", "Vc" };
      float[] varVals3 = new float[] { Vuy, Vc };
      int[] varFlags3 = new int[] { 1, 1 };
      string vx3 = commonsInst.StrFormu(fmu, varNames3, varVals3, varFlags3, 2);
      // Only the printed label differs between methods; the ratio is the same Vuy / Vc in both, so
      // Vuy must already be the factored or the service shear to suit optLRFD.
      if (optLRFD == true) {
          commonsInst.FormStr0(ref n3, str3, "    V@uy@ / V@c@ = ", vx3, commonsInst.Format0(unity1, 2));
      } else {
          commonsInst.FormStr0(ref n3, str3, "    V@ay@ / V@c@ = ", vx3, commonsInst.Format0(unity1, 2));
      }

      // Res1 is only ever raised here, never reset, so it keeps the largest ratio across every
      // check in this run.
      if (unity1 > Res1) {
          Res1 = unity1;
      }

      // Second Shear Yielding Unity Check
      commonsInst.FormStr0(ref n3, str3, "-");
      commonsInst.FormStr0(ref n3, str3, " #Beam Web Line Shear Yielding Unity Check:#");

      // With no holes taken out, the gross shear area uses the same expression as An, so for the
      // same inputs Agv equals An.
      float Agv = (d2 - dc1 - dc2) * w2;
      fmu = " (d2 - dc1 - dc2) x w2 =";
      varNames1 = new string[] { "d2", "dc1", "dc2", "w2" };
      varVals1 = new float[] { d2, dc1, dc2, w2 };
      varFlags1 = new int[] { 2, 2, 2, 3 };
      vx1 = commonsInst.StrFormu(fmu, varNames1, varVals1, varFlags1, 4);
      commonsInst.FormStr0(ref n3, str3, " A@gv@ = ", " (d@2@ - d@c1@ - d@c2@) . w@2@ = ", vx1, commonsInst.Format0(Agv, 2), " in.^2^ ");

      float Vc2;
      if (optLRFD == true) {
          // LRFD yielding uses a factor of 1.0, shown only in the formula text, and ASD divides by
          // 1.5; with Agv = 4.97 and Fy = 50 this gives 149.1 kips against 99.4 kips.
          Vc2 = 0.6f * Agv * Fy;
          fmu = " 0.6 x 1.0 x Agv x Fy =";
          string[] varNames2 = new string[] { "Fy", "Agv" };
          float[] varVals2 = new float[] { Fy, Agv };
          int[] varFlags2 = new int[] { 0, 2 };
          string vx2 = commonsInst.StrFormu(fmu, varNames2, varVals2, varFlags2, 2);
          commonsInst.FormStr0(ref n3, str3, " V@c@ = ", " 0.6 !f! . A@gv@ . F@y@ = ", vx2, commonsInst.Format0(Vc2, 1), " kips, *J4-3* ");
      } else {
          Vc2 = (0.6f * Agv * Fy) / 1.5f;
          fmu = " 0.6 x Agv x Fy / 1.5 =";
          string[] varNames2 = new string[] { "Fy", "Agv" };
          float[] varVals2 = new float[] { Fy, Agv };
          int[] varFlags2 = new int[] { 0, 2 };
          string vx2 = commonsInst.StrFormu(fmu, varNames2, varVals2, varFlags2, 2);
          commonsInst.FormStr0(ref n3, str3, " V@c@ = ", " 0.6 A@gv@ . F@y@ / &Omega; = ", vx2, commonsInst.Format0(Vc2, 1), " kips, *J4-3* ");
      }

      float unity2 = Vuy / Vc2;
      fmu = "  Vuy / Vc =";
      varNames3 = new string[] { "Vuy", "Vc" };
      varVals3 = new float[] { Vuy, Vc2 };
      varFlags3 = new int[] { 1, 1 };
      vx3 = commonsInst.StrFormu(fmu, varNames3, varVals3, varFlags3, 2);
      if (optLRFD == true) {
          commonsInst.FormStr0(ref n3, str3, " V@uy@ / V@c@ = ", vx3, commonsInst.Format0(unity2, 2));
      } else {
          commonsInst.FormStr0(ref n3, str3, " V@ay@ / V@c@ = ", vx3, commonsInst.Format0(unity2, 2));
      }

      // The yield ratio joins the running maximum in the same way as the rupture ratio.
      if (unity2 > Res1) {
          Res1 = unity2;
      }

      // Web Buckling Check
      commonsInst.FormStr0(ref n3, str3, "-");
      commonsInst.FormStr0(ref n3, str3, "  #Beam With Top and Bottom Copes Web Buckling Unity Check:  AISC 14th Edition P9-8  #");

      // The unsupported length c is taken directly as Lc1; it is also the lever arm for Mr and a
      // divisor in both buckling branches.
      float c = Lc1;
      commonsInst.FormStr0(ref n3, str3, " Unsupported length for coped web: c = L@c1@ = ", commonsInst.Format0(c, 2), " in.");

      // h0 is the same remaining depth used for An and Agv, and all section properties below rest
      // on it.
      float h0 = d2 - dc1 - dc2;
      fmu = "  d2 - dc1 - dc2 =";
      string[] varNames4 = new string[] { "dc1", "d2", "dc2" };
      float[] varVals4 = new float[] { dc1, d2, dc2 };
      int[] varFlags4 = new int[] { 2, 2, 2 };
      string vx4 = commonsInst.StrFormu(fmu, varNames4, varVals4, varFlags4, 3);
      commonsInst.FormStr0(ref n3, str3, " Height of the web:  h@0@ = ", " d@2@ - d@c1@ - d@c2@ = ", vx4, commonsInst.Format0(h0, 2), " in.");

      // Sx is the elastic section modulus of the rectangular web strip, for example 0.5 x 12^2 / 6
      // = 12 in.^3.
      float Sx = (w2 * Pow0(h0, 2f)) / 6f;
      fmu = " w2 x h0^2^ / 6 =";
      string[] varNames5 = new string[] { "w2", "h0" };
      float[] varVals5 = new float[] { w2, h0 };
      int[] varFlags5 = new int[] { 3, 2 };
      string vx5 = commonsInst.StrFormu(fmu, varNames5, varVals5, varFlags5, 2);
      commonsInst.FormStr0(ref n3, str3, " S@x@ =", " w@2@ . h@0@^2^ / 6 = ", vx5, commonsInst.Format0(Sx, 2), " in.^3^");

      // The required moment is the shear times the cut length, for example 50 kips x 4 in. = 200
      // kips-in.
      float Mr = Vuy * c;
      fmu = " Vuy x c  =";
      varNames4 = new string[] { "Vuy", "c" };
      varVals4 = new float[] { Vuy, c };
      varFlags4 = new int[] { 1, 2 };
      vx4 = commonsInst.StrFormu(fmu, varNames4, varVals4, varFlags4, 2);
      if (optLRFD == true) {
          commonsInst.FormStr0(ref n3, str3, " M@r@ = ", " V@uy@ . c = ", vx4, commonsInst.Format0(Mr, 1), " kips-in.");
      } else {
          commonsInst.FormStr0(ref n3, str3, " M@r@ = ", " V@ay@ . c = ", vx4, commonsInst.Format0(Mr, 1), " kips-in.");
      }

      commonsInst.FormStr0(ref n3, str3, "-");
      commonsInst.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");

      // Rupture uses Fu over the elastic modulus. ASD writes the divisor 2.0 as 2 Mr / Mn, which
      // equals Mr / (Mn / 2).
      float Mn = Fu * Sx;
      fmu = " Fu x Sx =";
      string[] varNames5b = new string[] { "Fu", "Sx" };
      float[] varVals5b = new float[] { Fu, Sx };
      int[] varFlags5b = new int[] { 0, 2 };
      string vx5b = commonsInst.StrFormu(fmu, varNames5b, varVals5b, varFlags5b, 2);
      commonsInst.FormStr0(ref n3, str3, " M@n@ =", " F@u@ . S@x@ = ", vx5b, commonsInst.Format0(Mn, 1), " kips-in.");

      if (optLRFD == true) {
          unity1 = Mr / (0.75f * Mn);
          fmu = "  Mr / (0.75 x Mn) =";
          string[] varNames6 = new string[] { "Mr", "Mn" };
          float[] varVals6 = new float[] { Mr, Mn };
          int[] varFlags6 = new int[] { 1, 1 };
          string vx6 = commonsInst.StrFormu(fmu, varNames6, varVals6, varFlags6, 2);
          commonsInst.FormStr0(ref n3, str3, " M@r@ / (!f!. M@n@) = ", vx6, commonsInst.Format0(unity1, 2));
      } else {
          unity1 = (2f * Mr) / Mn;
          fmu = "  2 x Mr / Mn =";
          string[] varNames6 = new string[] { "Mr", "Mn" };
          float[] varVals6 = new float[] { Mr, Mn };
          int[] varFlags6 = new int[] { 1, 1 };
          string vx6 = commonsInst.StrFormu(fmu, varNames6, varVals6, varFlags6, 2);
          commonsInst.FormStr0(ref n3, str3, " &Omega; . M@r@ / M@n@ = ", vx6, commonsInst.Format0(unity1, 2));
      }

      // The rupture ratio reuses unity1, so its earlier shear value is already stored in Res1
      // before it is overwritten.
      if (unity1 > Res1) {
          Res1 = unity1;
      }

      commonsInst.FormStr0(ref n3, str3, "-");
      commonsInst.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");

      // Compute Fcr (Flexural buckling) conditionally based on dc1
      float Fcr;
      float Q = 0f;
      float Lam = 0f;

      // A top cut deeper than one fifth of d2 takes the slenderness and Q path, otherwise the fd
      // path; with d2 = 18 the limit is 3.6, so dc1 = 4 takes the Q path and dc1 = 2 takes the fd
      // path.
      if (dc1 > 0.2f * d2) {
          // Compute lambda (Lam)
          Lam = h0 * Pow0(Fy, 0.5f) / (10f * w2 * Pow0(475f + 280f * Pow0(h0 / c, 2f), 0.5f));
          fmu = " h0 x Fy^0.5^ / {10 x w2 x [475 + 280 x (h0 / c)^2^]^0.5^} =";
          string[] varNames7 = new string[] { "h0", "Fy", "w2", "c" };
          float[] varVals7 = new float[] { h0, Fy, w2, c };
          int[] varFlags7 = new int[] { 2, 0, 3, 2 };
          string vx7 = commonsInst.StrFormu(fmu, varNames7, varVals7, varFlags7, 4);
          commonsInst.FormStr0(ref n3, str3, " !l! =", " h@0@ .F@y@^0.5^ / {10 w@2@ [475 + 280 (h@0@ / c)^2^]^0.5^} = ", vx7, commonsInst.Format0(Lam, 2));

          // The three ranges of lambda join up: at 0.7 the middle line gives 1.34 - 0.34 = 1.0,
          // and at 1.41 it gives about 0.655 against 1.3 / 1.41^2 of about 0.654.
          if (Lam <= 0.7f) {
              Q = 1.0f;
              commonsInst.FormStr0(ref n3, str3, " !l! &le; 0.7,  Q = 1.0");
          } else if (Lam > 0.7f && Lam <= 1.41f) {
              commonsInst.FormStr0(ref n3, str3, " 0.7 &lt; !l! &le; 1.41 ");
              // For example, lambda = 1.0 gives Q = 1.34 - 0.486 = 0.854.
              Q = 1.34f - 0.486f * Lam;
              fmu = " 1.34 - 0.486 x lam =";
              string[] varNames8 = new string[] { "lam" };
              float[] varVals8 = new float[] { Lam };
              int[] varFlags8 = new int[] { 2 };
              string vx8 = commonsInst.StrFormu(fmu, varNames8, varVals8, varFlags8, 1);
              commonsInst.FormStr0(ref n3, str3, " Q =", " 1.34 - 0.486 !l! = ", vx8, commonsInst.Format0(Q, 2));
          } else {
              commonsInst.FormStr0(ref n3, str3, " !l! &gt; 1.41 ");
              // For example, lambda = 2.0 gives Q = 1.3 / 4 = 0.325.
              Q = 1.3f / Pow0(Lam, 2f);
              fmu = " 1.3 / lam^2^ =";
              string[] varNames8 = new string[] { "lam" };
              float[] varVals8 = new float[] { Lam };
              int[] varFlags8 = new int[] { 2 };
              string vx8 = commonsInst.StrFormu(fmu, varNames8, varVals8, varFlags8, 1);
              commonsInst.FormStr0(ref n3, str3, " Q =", " 1.3 / !l!^2^ = ", vx8, commonsInst.Format0(Q, 2));
          }

          // Q is 1.0 at most, so Fcr never exceeds Fy on this path.
          Fcr = Fy * Q;
          fmu = " Fy x Q =";
          string[] varNames9 = new string[] { "Fy", "Q" };
          float[] varVals9 = new float[] { Fy, Q };
          int[] varFlags9 = new int[] { 0, 2 };
          string vx9 = commonsInst.StrFormu(fmu, varNames9, varVals9, varFlags9, 2);
          commonsInst.FormStr0(ref n3, str3, " F@cr@ =", " F@y@ . Q = ", vx9, commonsInst.Format0(Fcr, 1), " ksi");
      } else {
          // For example, dc1 = 2 and d2 = 18 give fd = 3.5 - 7.5 x 0.111 = 2.67.
          float fd = 3.5f - 7.5f * dc1 / d2;
          fmu = " 3.5 - 7.5 x dc1 / d2  =";
          string[] varNames10 = new string[] { "dc1", "d2" };
          float[] varVals10 = new float[] { dc1, d2 };
          int[] varFlags10 = new int[] { 2, 2 };
          string vx10 = commonsInst.StrFormu(fmu, varNames10, varVals10, varFlags10, 2);
          commonsInst.FormStr0(ref n3, str3, " f@d@ = ", " 3.5 - 7.5 d@c1@ / d@2@ = ", vx10, commonsInst.Format0(fd, 2));

          // This stress grows with the square of the web thickness and falls with c times h0, so
          // short, thick webs can give values far above Fy.
          Fcr = (0.62f * Mathf.PI * E * Pow0(w2, 2f) * fd) / (c * h0);
          fmu = " 0.62 x 3.14 x 29,000 x w2^2^ x fd / (c x h0) =";
          string[] varNames11 = new string[] { "w2", "fd", "h0", "c" };
          float[] varVals11 = new float[] { w2, fd, h0, c };
          int[] varFlags11 = new int[] { 3, 2, 2, 2 };
          string vx11 = commonsInst.StrFormu(fmu, varNames11, varVals11, varFlags11, 4);
          commonsInst.FormStr0(ref n3, str3, " F@cr@ =", " 0.62 !p!. E . w@2@^2^ .f@d@ / (c . h@0@) = ", vx11, commonsInst.Format0(Fcr, 1), " ksi");

          // Capping at Fy keeps both branches at or below yield.
          if (Fcr > Fy) {
              Fcr = Fy;
              commonsInst.FormStr0(ref n3, str3, " F@cr@ &gt; F@y@, F@cr@ = F@y@ = ", commonsInst.Format0(Fy, 0), " ksi");
          }
      }

      // Mn is overwritten with the buckling capacity; the rupture Mn is no longer needed past this
      // point.
      Mn = Fcr * Sx;
      fmu = " Fcr x Sx =";
      string[] varNames11b = new string[] { "Fcr", "Sx" };
      float[] varVals11b = new float[] { Fcr, Sx };
      int[] varFlags11b = new int[] { 1, 2 };
      string vx11b = commonsInst.StrFormu(fmu, varNames11b, varVals11b, varFlags11b, 2);
      commonsInst.FormStr0(ref n3, str3, " M@n@ =", " F@cr@ . S@x@ = ", vx11b, commonsInst.Format0(Mn, 1), " kips-in.");

      if (optLRFD == true) {
          // Buckling uses 0.9 under LRFD and the 1.67 multiplier under ASD, both on the same Mr.
          unity1 = Mr / (0.9f * Mn);
          fmu = "  Mr / (0.9 x Mn) =";
          string[] varNames12 = new string[] { "Mr", "Mn" };
          float[] varVals12 = new float[] { Mr, Mn };
          int[] varFlags12 = new int[] { 1, 1 };
          string vx12 = commonsInst.StrFormu(fmu, varNames12, varVals12, varFlags12, 2);
          commonsInst.FormStr0(ref n3, str3, " M@r@ / (!f!. M@n@) = ", vx12, commonsInst.Format0(unity1, 2));
      } else {
          unity1 = (1.67f * Mr) / Mn;
          fmu = " 1.67 x Mr / Mn =";
          string[] varNames12 = new string[] { "Mr", "Mn" };
          float[] varVals12 = new float[] { Mr, Mn };
          int[] varFlags12 = new int[] { 1, 1 };
          string vx12 = commonsInst.StrFormu(fmu, varNames12, varVals12, varFlags12, 2);
          commonsInst.FormStr0(ref n3, str3, " &Omega; . M@r@ / M@n@ = ", vx12, commonsInst.Format0(unity1, 2));
      }

      // The buckling ratio again reuses unity1 and then updates the running maximum.
      if (unity1 > Res1) {
          Res1 = unity1;
      }

      commonsInst.FormStr0(ref n3, str3, "-");

      // Von-Mises combined stress check
      commonsInst.FormStr0(ref n3, str3, "  #Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");

      float fv, ft;
      // fv and ft are average stresses over the web strip h0 x w2. LRFD divides the loads by 0.9
      // and ASD multiplies them by 1.67, so both stresses carry the design margin before the
      // reduction below.
      if (optLRFD == true) {
          fv = Vuy / (0.9f * h0 * w2);
          fmu = " Vuy / (0.9 x h0 x w2) =";
          string[] varNames13 = new string[] { "Vuy", "h0", "w2" };
          float[] varVals13 = new float[] { Vuy, h0, w2 };
          int[] varFlags13 = new int[] { 1, 2, 3 };
          string vx13 = commonsInst.StrFormu(fmu, varNames13, varVals13, varFlags13, 3);
          commonsInst.FormStr0(ref n3, str3, " f@v@ =", " V@uy@ / (!f!. h@0@ . w@2@)= ", vx13, commonsInst.Format0(fv, 1), " ksi ");

          ft = Pu / (0.9f * h0 * w2);
          fmu = " Pu / (0.9 x h0 x w2) =";
          string[] varNames13b = new string[] { "Pu", "h0", "w2" };
          float[] varVals13b = new float[] { Pu, h0, w2 };
          int[] varFlags13b = new int[] { 1, 2, 3 };
          string vx13b = commonsInst.StrFormu(fmu, varNames13b, varVals13b, varFlags13b, 3);
          commonsInst.FormStr0(ref n3, str3, " f@t@ =", " P@u@ / (!f!. h@0@ . w@2@)= ", vx13b, commonsInst.Format0(ft, 1), " ksi ");
      } else {
          fv = (1.67f * Vuy) / (h0 * w2);
          fmu = " 1.67 x Vuy / (h0 x w2) =";
          string[] varNames13 = new string[] { "Vuy", "h0", "w2" };
          float[] varVals13 = new float[] { Vuy, h0, w2 };
          int[] varFlags13 = new int[] { 1, 2, 3 };
          string vx13 = commonsInst.StrFormu(fmu, varNames13, varVals13, varFlags13, 3);
          commonsInst.FormStr0(ref n3, str3, " f@v@ =", " &Omega; . V@ay@ / (h@0@ . w@2@)= ", vx13, commonsInst.Format0(fv, 1), " ksi ");

          ft = (1.67f * Pu) / (h0 * w2);
          fmu = " 1.67 x Pu / (h0 x w2) =";
          string[] varNames13b = new string[] { "Pu", "h0", "w2" };
          float[] varVals13b = new float[] { Pu, h0, w2 };
          int[] varFlags13b = new int[] { 1, 2, 3 };
          string vx13b = commonsInst.StrFormu(fmu, varNames13b, varVals13b, varFlags13b, 3);
          commonsInst.FormStr0(ref n3, str3, " f@t@ =", " &Omega; . P@a@ / (h@0@ . w@2@)= ", vx13b, commonsInst.Format0(ft, 1), " ksi ");
      }

      // Compute the Von-Mises term and handle the nonpositive case
      float FcrExpr = Pow0(Fy - ft, 2f) - 3f * Pow0(fv, 2f);

      // When (Fy - ft)^2 is no more than 3 fv^2 there is no real reduced stress, for example Fy =
      // 50, ft = 10, fv = 25 gives 1600 - 1875 < 0. The ratio is then set to 9999, Res1 is raised
      // to it, and the method returns before the last capacity is built.
      if (FcrExpr <= 0f) {
          unity2 = 9999f;
          if (unity2 > Res1) {
              Res1 = unity2;
          }
          commonsInst.FormStr0(ref n3, str3, " (F@y@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# ");
          return;
      }

      // For example, Fy = 50, ft = 5 and fv = 10 give the square root of 2025 - 300, which is
      // about 41.5 ksi.
      float FcrVonMises = Pow0(FcrExpr, 0.5f);
      fmu = " [(Fy - ft)^2^ - 3 x fv^2^]^0.5^ =";
      string[] varNames14 = new string[] { "Fy", "fv", "ft" };
      float[] varVals14 = new float[] { Fy, fv, ft };
      int[] varFlags14 = new int[] { 0, 1, 1 };
      string vx14 = commonsInst.StrFormu(fmu, varNames14, varVals14, varFlags14, 3);
      commonsInst.FormStr0(ref n3, str3, " F@cr@ =", " [(F@y@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ", vx14, commonsInst.Format0(FcrVonMises, 1), " ksi ");

      // w2 h0^2 / 4 is the plastic modulus of the web strip, 1.5 times Sx; for w2 = 0.5 and h0 =
      // 12 it is 18 in.^3.
      Mn = FcrVonMises * ((w2 * Pow0(h0, 2f)) / 4f);
      fmu = " Fcr x (w2 x h0^2^ / 4) =";
      string[] varNames15 = new string[] { "Fcr", "h0", "w2" };
      float[] varVals15 = new float[] { FcrVonMises, h0, w2 };
      int[] varFlags15 = new int[] { 1, 2, 3 };
      string vx15 = commonsInst.StrFormu(fmu, varNames15, varVals15, varFlags15, 3);
      commonsInst.FormStr0(ref n3, str3, " M@n@ =", " F@cr@ . (w@2@ . h@0@^2^ / 4) = ", vx15, commonsInst.Format0(Mn, 1), " kips-in. ");

      // The same 0.9 and 1.67 pair as the buckling check is applied against the reduced capacity.
      if (optLRFD == true) {
          unity1 = Mr / (0.9f * Mn);
          fmu = "  Mr / (0.9 x Mn) =";
          string[] varNames16 = new string[] { "Mr", "Mn" };
          float[] varVals16 = new float[] { Mr, Mn };
          int[] varFlags16 = new int[] { 1, 1 };
          string vx16 = commonsInst.StrFormu(fmu, varNames16, varVals16, varFlags16, 2);
          commonsInst.FormStr0(ref n3, str3, " M@r@ / (!f!. M@n@) = ", vx16, commonsInst.Format0(unity1, 2));
      } else {
          unity1 = (1.67f * Mr) / Mn;
          fmu = " 1.67 x Mr / Mn =";
          string[] varNames16 = new string[] { "Mr", "Mn" };
          float[] varVals16 = new float[] { Mr, Mn };
          int[] varFlags16 = new int[] { 1, 1 };
          string vx16 = commonsInst.StrFormu(fmu, varNames16, varVals16, varFlags16, 2);
          commonsInst.FormStr0(ref n3, str3, " &Omega; . M@r@ / M@n@ = ", vx16, commonsInst.Format0(unity1, 2));
      }

      // This is the final update of Res1 on the path without an early return.
      if (unity1 > Res1) {
          Res1 = unity1;
      }
  }
}
