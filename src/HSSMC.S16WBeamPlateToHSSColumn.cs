/*
 * Checks a welded plate connection that carries a beam's flange forces into a hollow-section
 * column, and writes each step to a report. It first finds the column side-wall stress Fk, reduced
 * for slenderness when the column force Nfc is compressive. From Fk it gets the axial resistance
 * Nr. It then computes four moment resistances and takes the smallest as Mr. These give the
 * interaction ratio |Nfb|/Nr + Mfb/Mr. The shared field Res1 keeps the largest ratio over all
 * calls, so it must be reset outside this method before a new set of checks.
 */
using UnityEngine;

public partial class HSSMC : MonoBehaviour
{
 // Class for Plate-HSS Moment Connections

  //########################################
  // # Function for Plate-HSS Moment Connection 
  //########################################

  private void WPlateHSS(float Fyc, float d0, float b0, float tc, float Fyb, float d1, float b1, float tb, float Fyp, float tp, float wp, float Lp, float Nfc, float Nfb, float Mfb)
   // Fyc: Yield Stress of Column
   // d0, b0, tc: Column dimensions 
   // Fyb: Yield Stress of Beam 
   // d1: Beam Depth
   // tb: Beam Flange thickness
   // Fyp: Yield Stress of Plate
   // tp: Side Plate Thickness
  {
      // GameObject.Find returns null when no object is named "Main Camera", and GetComponent then
      // throws, so the report helper must exist in the scene.
      Commons Cmns = GameObject.Find("Main Camera").GetComponent<Commons>();

      // n3 is passed by reference on every report call, so the helper can update it between lines.
      // Moving these calls changes the report but not the computed values.
      Cmns.FormStr0(ref n3, str3, "-");
      Cmns.FormStr0(ref n3, str3, "# Axial Capacity of Beam #");
      Cmns.FormStr0(ref n3, str3, "-");
      //*************************************************************** 

      Cmns.FormStr0(ref n3, str3, " * Column Side WAll Failure * ");
      //*************************************************************** 

      string Formu;
      string Number;
      float Fk;
      // A zero column force counts as tension, so Fk stays at the full yield stress.
      if (Nfc >= 0.0f) //tension
      {
          Fk = Fyc;
          Cmns.FormStr0(ref n3, str3, " F@k@ = F@yc@ = ", Fyc.ToString());

      }
      else //Compression
      {
          // sin(PI/2) is 1, so krL reduces to 3.46(d0/tc - 2). For example, d0 = 200 and tc = 10
          // give 3.46 x 18 = 62.28.
          float krL = 3.46f * (d0 / tc - 2f) / Pow0(Mathf.Sin(Mathf.PI / 2f), 0.5f);
          Formu = " 3.46 x (d0 / tc - 2) / sin^0.5^(90) =";
          string[] goo = { "tc", "d0"};
          float[] foo = { tc, d0 };
          int[] boo = { 1, 0 };
          // The names, values and int array are matched by index, and the last argument equals
          // their length; keep all four in step when editing a formula.
          Number = Cmns.StrFormu(Formu, goo, foo, boo, 2);
          Cmns.FormStr0(ref n3, str3, " K@rL@ = ", " 3.46 (d@0@/t@c@ - 2) / sin^0.5^(90) = ", Number, Cmns.Format0(krL, 2), " , Table 3.3");

          float Es = 200000f;
          // Continuing the example with Fyc = 350: 62.28/3.1416 = 19.82, and sqrt(350/200000) =
          // 0.0418, so lambda is about 0.83.
          float lambda = krL / (float)Mathf.PI * Pow0(Fyc / Es, 0.5f);

          Formu = " (krL / 3.14) x (Fyc / 2x10^5^)^0.5^ =";
          string[] foo1 = { "krL", "Fyc" };
          float[] goo1 = { krL, Fyc };
          int[] boo1 = { 2, 0 };
          Number = Cmns.StrFormu(Formu, foo1, goo1, boo1, 2);
          Cmns.FormStr0(ref n3, str3, " !l! = ", " (K@rL@ / !p!) .(F@yc@ / E@s@)^0.5^ = ", Number, Cmns.Format0(lambda, 2), " , S16.1, Cl. 13.3.1");

          // The exponent -0.74626863 is -1/1.34. With lambda = 0.83, lambda^2.68 is about 0.605,
          // and 1.605^-0.746 is about 0.70, so Fk is about 246 MPa.
          Fk = Fyc * Pow0(1f + Pow0(lambda, 2.68f), -0.74626863f);
          Formu = " Fyc x [1 + Lamda^2.68^]^(-1/1.34)^ =";
          string[] sss1 = { "Lamda", "Fyc" };
          float[] foo2 = { lambda, Fyc };
          int[] boo2 = { 2, 0 };
          Number = Cmns.StrFormu(Formu, sss1, foo2, boo2, 2);
          Cmns.FormStr0(ref n3, str3, " F@k@ = ", " F@yc@ . [1 + !l!^2.68^]^(-1/1.34)^ = ", Number, Cmns.Format0(Fk, 0), " MPa, S16.1, Cl. 13.3.1, Table 3.3");
      }
      // Divides by 1000 to turn N into kN. With Fk = 246, tc = 10, tb = 15 and tp = 20, the length
      // is 15 + 50 + 100 = 165 mm, and Nr is about 812 kN.
      float Nr = 2.0f * Fk * tc * (tb + 5f * tc + 5f * tp) / 1000.0f;
      Formu = " 2 x Fk  x tc x (tb + 5 x tc + 5 x tp) / 1000 =";
      string[] foo3 = { "Fk", "tc", "tb", "tp" };
      float[] goo4 = { Fk, tc, tb, tp };
      int[] boo3 = { 0, 1, 1, 1 };
      Number = Cmns.StrFormu(Formu, foo3, goo4, boo3, 4);
      Cmns.FormStr0(ref n3, str3, " N@r@ = ", " 2 F@k@ .t@c@ .(t@b@ + 5 t@c@ + 5 t@p@) = ", Number, Cmns.Format0(Nr, 0), " kN, Eq. 9.14");

      Cmns.FormStr0(ref n3, str3, "-");
      Cmns.FormStr0(ref n3, str3, "# Bending Moment #");
      Cmns.FormStr0(ref n3, str3, "-");
      Cmns.FormStr0(ref n3, str3, "-");
      //*************************************************************** 
      Cmns.FormStr0(ref n3, str3, " * Effective Width for Rupture of the Beam Tension Flange * ");

      // For example, wp = 200, tp = 20, Fyp = Fyb = 350, tb = 15 and b1 = 200 give 1 x 1.333 x 200
      // = 267 mm. The next line caps this at b1 = 200.
      float be = 10.0f / (wp / tp) * (Fyp * tp) / (Fyb * tb) * b1;
      Formu = " 10 / (wp / tp) x (Fyp x tp) / (Fyb x tb) x b1 =";
      string[] goo51 = { "wp", "tp", "tb", "b1", "Fyp" , "Fyb" };
      float[] foo51 = { wp, tp, tb, b1, Fyp , Fyb };
      int[] boo51 = { 0, 1, 1, 0, 0, 0 };
      Number = Cmns.StrFormu(Formu, goo51, foo51, boo51, 6);
      Cmns.FormStr0(ref n3, str3, " b@e@ = ", " 10 / (w@p@/t@p@) .(F@yp@ .t@p@) / (F@yb@ .t@b@) .b@1@ = ", Number, Cmns.Format0(be, 0), " mm, Eq. 9.9");
      if (be > b1) {be = b1; Cmns.FormStr0(ref n3, str3, " b@e@ <= b@1@,  then, b@e@ = b@1@ ");}

      // (d1 - tb) is the lever arm between the flange mid-thicknesses. Dividing by 10^6 turns N.mm
      // into kN.m.
      float Mr1 = (d1 - tb) * Fyb * tb * be / 1000000.0f;
      Formu = " (d1 - tb) x Fyb x tb x be / 10^6^ =";
      string[] foo61 = { "Fyb", "d1", "tb", "be" };
      float[] goo61 = { Fyb, d1, tb, be };
      int[] boo61 = { 0, 0, 1, 0 };
      Number = Cmns.StrFormu(Formu, foo61, goo61, boo61, 4);
      Cmns.FormStr0(ref n3, str3, "   M@r1@ = ", " (d@1@ - t@b@) .F@yb@ .t@b@ . b@e@  = ", Number, Cmns.Format0(Mr1, 0), " kN.m, Eq. 9.10");
      Cmns.FormStr0(ref n3, str3, "-");

      //************
      Cmns.FormStr0(ref n3, str3, " * Punching Shear Failure of the Plate at the Beam Tension Flange * ");
      // Same width rule as be but without the strength ratio, and it is also capped at the beam
      // flange width.
      float bep = 10.0f / (wp / tp) * b1;
      Formu = " 10 / (wp / tp) x b1 =";
      string[] foo62 = { "wp", "tp", "b1" };
      float[] goo62 = { wp, tp, b1 };
      int[] boo62 = { 0, 1, 0 };
      Number = Cmns.StrFormu(Formu, foo62, goo62, boo62, 3);
      Cmns.FormStr0(ref n3, str3, " b@ep@ = ", " 10 / (w@p@/t@p@) .b@1@ = ", Number, Cmns.Format0(bep, 0), " mm, Eq. 9.11");
      if (bep > b1) {bep = b1; Cmns.FormStr0(ref n3, str3, " b@ep@ <= b@1@,  then, b@ep@ = b@1@ ");}


      // Dividing by sqrt(3) turns the plate's tensile yield stress into a shear yield stress.
      float Mr2 = 2f * (d1 - tb) * Fyp * tp * bep / Pow0(3f, 0.5f) / 1000000.0f;
      Formu = " 2 x (d1 - tb) x Fyp x tp x bep / [3^0.5^ x 10^6^] =";
      string[] foo63 = { "Fyp", "d1", "tb", "bep", "tp" };
      float[] goo63 = { Fyp, d1, tb, bep, tp };
      int[] boo63 = { 0, 0, 1, 0, 1 };
      Number = Cmns.StrFormu(Formu, foo63, goo63, boo63, 5);
      Cmns.FormStr0(ref n3, str3, "   M@r2@ = ", " 2(d@1@ - t@b@) .F@yp@ .t@p@ . b@ep@/3^0.5^ = ", Number, Cmns.Format0(Mr2, 0), " kN.m, Eq. 9.12");
      Cmns.FormStr0(ref n3, str3, "-");

      //************
      Cmns.FormStr0(ref n3, str3, " * Column Side Wall Crippling * ");
      // Uses the same bearing expression as Nr, so Mr3 always equals Nr x (d1 - tb)/1000 in kN.m.
      float Mr3 = 2f * Fk * tc * (tb + 5f * tc + 5f * tp) * (d1 - tb) / 1000000.0f;
      Formu = " 2 x Fk x tc x (tb + 5 x tc + 5 x tp) x (d1 - tb) / 10^6^ =";
      string[] foo64 = { "Fk", "tc", "tb", "tp", "d1" };
      float[] goo64 = { Fk, tc, tb, tp, d1 };
      int[] boo64 = { 0, 1, 1, 1, 0 };
      Number = Cmns.StrFormu(Formu, foo64, goo64, boo64, 5);
      Cmns.FormStr0(ref n3, str3, "   M@r3@ = ", " 2 F@k@ . t@c@. (t@b@ + 5 t@c@ + 5 t@p@).(d@1@ - t@b@) = ", Number, Cmns.Format0(Mr3, 0), " kN.m, Eq. 9.15");
      Cmns.FormStr0(ref n3, str3, "-");

      //*********
      Cmns.FormStr0(ref n3, str3, " * Punching Shear of the Column Face along the Edge of the Plate * ");
      // Depends only on the column and the plate footprint Lp x wp, not on the beam.
      float Mr4 = 0.25f * Fyc * tc * (Lp * Lp + 2f * Lp * wp) / Pow0(3f, 0.5f) / 1000000.0f;
      Formu = " 0.25 x Fyc x tc x (Lp^2^ + 2 x Lp x wp) / [3^0.5^ x 10^6^] =";
      string[] foo65 = { "Fyc", "Lp", "tc", "wp" };
      float[] goo65 = { Fyc, Lp, tc, wp };
      int[] boo65 = { 0, 0, 1, 0 };
      Number = Cmns.StrFormu(Formu, foo65, goo65, boo65, 4);
      Cmns.FormStr0(ref n3, str3, "   M@r4@ = ", " 0.25 F@yc@ . t@c@ (L@p@^2^ + 2 L@p@ . w@p@)/3^0.5^ = ", Number, Cmns.Format0(Mr4, 0), " kN.m, Eq. 9.16");

      // Runs the minimum in order; on equal values the earlier term stays.
      float Mr = Mr1;
      if (Mr > Mr2) { Mr = Mr2; }
      if (Mr > Mr3) { Mr = Mr3; }
      if (Mr > Mr4) { Mr = Mr4; }

      Formu = " Min.[Mr1, Mr2, Mr3, Mr4] =";
      string[] foo66 = { "Mr1", "Mr2", "Mr3", "Mr4" };
      float[] goo66 = { Mr1, Mr2, Mr3, Mr4 };
      int[] boo66 = { 0, 0, 0, 0 };
      Number = Cmns.StrFormu(Formu, foo66, goo66, boo66, 4);
      Cmns.FormStr0(ref n3, str3, " M@r@ = ", " Min.[M@r1@, M@r2@ , M@r3@ , M@r4@] = ", Number, Cmns.Format0(Mr, 0), " kN.m");
      Cmns.FormStr0(ref n3, str3, "-");

      //******* 
      float ZZ = Mathf.Abs(Nfb) / Nr + Mfb / Mr;
      // The ratio drops the sign of the beam axial force through the absolute value, while Mfb
      // enters as given. Nr or Mr equal to zero makes the float division infinite.
      Formu = " |Nfb| / Nr + Mfb / Mr =";
      string[] foo67 = { "Nfb", "Mfb", "Nr", "Mr" };
      float[] goo67 = { Nfb, Mfb, Nr, Mr };
      int[] boo67 = { 0, 0, 0, 0 };
      Number = Cmns.StrFormu(Formu, foo67, goo67, boo67, 4);
      Cmns.FormStr0(ref n3, str3, " |N@fb@| / N@r@ + M@fb@ / M@r@ = ", Number, Cmns.Format0(ZZ, 2), " ,  Eq. 9.1");

      //***************************************************************************_
      //***** Output *****
      //**** all maximum value of ZZ *****
      if (ZZ > Res1)
      {
          // Res1 only ever rises here, so it holds the governing ratio over every call since it
          // was last set.
          Res1 = ZZ;
      }
  } // end of  private void WPlateHSS()
}// end
