/*
 * Checks the bolts, the gusset plate and the brace of a bolted diagonal brace connection, and
 * writes each step to a printed design report. Every method resolves the scene components it needs
 * from the "Main Camera" object and computes a factored resistance. For each check it builds a
 * template string and parallel arrays of tags, values and decimal counts, passes them to StrFormu,
 * and appends the result through FormStr0 with n3 passed by reference and str3. BoltShear,
 * GPlateTen, TenFracture and GPlateCom each end with a demand-to-resistance ratio and raise Res0
 * when that ratio is larger. GrossSec supplies the Whitmore area and radius of gyration that
 * GPlateTen and GPlateCom take as arguments.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal : MonoBehaviour {
   
  /// <summary>
  /// Compares the force on one bolt with the smallest of up to seven per-bolt resistances (bolt
  /// shear, bearing and tear-out on the gusset, brace and connection plates). The section type,
  /// found from mid0, decides how the force is split and which thickness enters each check. Forces
  /// are divided by 1000 and labelled kN, so the inputs are taken in N, mm and MPa.
  /// </summary>
  public void BoltShear(int mid0, int cplate1,
    int n0, float Pf, float db, float e0, float Fub,
    float tp, float Fyp, float Fup, float Fy,  float Fu, 
    float t0, float w0, float tc, float d0, float A0, int claw3) {
    
    float Pfb, Vrb1, Vrb2, Vrb3, Vrb4, Vrb;
    // Vrb5 to Vrb7 start at 1 because they are only assigned in some section branches, and the
    // compiler needs a definite value before the minimum search reads them.
    float Vrb5 = 1, Vrb6 = 1, Vrb7 = 1, ratio;
    string z1;
    string[] tag3a; 
    float[] values3a;
    int[] dec3a;
    string strNormal; 

    // Both components are looked up on the same camera object on every call; View holds the member
    // and section tables and Commons holds the report formatting helpers.
    View mainCode = GameObject.Find("Main Camera").GetComponent<View>();
    Commons cmnCode = GameObject.Find("Main Camera").GetComponent<Commons>();
    // n1 is the position of member mid0 in MemID. MSection[n1] is then used minus 1 to index
    // SType, so the section numbers it stores are 1-based.
    int n1 = mainCode.MemID.IndexOf(mid0);

    cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, "  # Bolt Shear:#");
    // WT, W and 2L sections split the force between two shear planes and so halve it; any other
    // section type puts the whole share on a single plane.
    if (mainCode.SType[mainCode.MSection[n1] - 1] == "WT" ||
       mainCode.SType[mainCode.MSection[n1] - 1] == "W" ||
        mainCode.SType[mainCode.MSection[n1] - 1] == "2L") {
      if (claw3 > 0 && mainCode.SType[mainCode.MSection[n1] - 1] == "W") {
        // With claw3 set on a W section, each bolt gets only the part of the force carried by the
        // web. Pf is scaled by the web area (d0 - 2 t0) x w0 over the gross area A0, and then
        // split over n0 bolts and two planes.
        Pfb = Mathf.Abs(Pf) * (d0 - 2 * t0) * w0 / A0 / n0 / 2;
        z1 = " |Pf| x (d0 - 2 x t0) x w0 / (2 x A0 x n0) =";
        tag3a = new string[] { "Pf", "n0", "A0", "d0", "t0", "w0" };
        values3a = new float[] { Pf, n0, A0, d0, t0, w0 };
        dec3a = new int[] { 0, 1, 0, 1, 1, 1};
        strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 6);
        cmnCode.FormStr0(ref n3, str3, " P@fb@ = P@f@. (d@0@ - 2 t@0@) . w@0@ / (2 A@0@. n@0@) = ",
          strNormal, cmnCode.Format0(Pfb, 1), " kN");
      } else {
        // Example: Pf = -400 kN and n0 = 4 give 400 / 4 / 2 = 50 kN per bolt. The sign of Pf is
        // dropped, so a tension or compression force gives the same demand.
        Pfb = Mathf.Abs(Pf) / n0 / 2;
        // Write  calculation procedures
        z1 = " |Pf| / (2 x n0) = ";
        tag3a = new string[] { "Pf", "n0" };
        values3a = new float[] { Pf, n0 };
        dec3a = new int[] { 1, 0 };
        strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 2);
        cmnCode.FormStr0(ref n3, str3, " P@fb@ = ", " P@f@ / (2 n@0@) = ",
          strNormal, cmnCode.Format0(Pfb, 0), " kN");
      }
    } else {
      // Single shear plane: each of the n0 bolts takes |Pf| / n0.
      Pfb = Mathf.Abs(Pf) / n0;
      // Write  calculation procedures
      z1 = " |Pf| / n0 = ";
      tag3a = new string[] { "Pf", "n0" };
      values3a = new float[] { Pf, n0 };
      dec3a = new int[] { 1, 0 };
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 2);
      cmnCode.FormStr0(ref n3, str3, " P@fb@ = ", " P@f@ / n@0@ = ",
        strNormal, cmnCode.Format0(Pfb, 0), " kN");
    }

    cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");

    // A W brace with a connection plate puts each bolt in double shear, so the factor 2 doubles
    // the resistance. Example: Fub = 825 MPa and db = 20 mm give an area of 314.16 mm², and 0.336
    // x 825 x 314.16 / 1000 gives about 174.2 kN.
    if (mainCode.SType[mainCode.MSection[n1] - 1] == "W" && cplate1 > 0) {
      Vrb1 = 0.6F * 0.8F * 2 * 0.7F * Fub * (Mathf.PI * db * db / 4) / 1000;
      z1 = "  0.6 x 0.8 x 2 x 0.7 x Fub x 3.14 x db^2^ / 4 x 0.001 =";
      tag3a = new string[] { "Fub", "db" };
      values3a = new float[] { Fub, db };
      dec3a = new int[] {  0,0 };
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 2);
      cmnCode.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ =",
        "  0.6 !f!@b@.(2).(0.7).F@ub@.!p!.d@b@^2^ / 4 = ", strNormal, cmnCode.Format0(Vrb1, 0), " kN, *Cl. 13.12.1.2* ");
    } else {
      // Single shear gives half the double-shear value; the same 20 mm bolt with Fub = 825 MPa
      // gives about 87.1 kN.
      Vrb1 = 0.6F * 0.8F * 1 * 0.7F * Fub * (Mathf.PI * db * db / 4) / 1000;
      z1 = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x db^2^ / 4 x 0.001 =";
      tag3a = new string[] { "Fub", "db" };
      values3a = new float[] { Fub, db };
      dec3a = new int[] { 0, 0 };
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 2);
      cmnCode.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ =",
        "  0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@b@^2^ / 4 = ", strNormal, cmnCode.Format0(Vrb1, 0), " kN, *Cl. 13.12.1.2* ");
    }

    
    cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, "  * Gusset plate Bearing Resistance * ");
    // Example: tp = 10 mm, db = 20 mm and Fup = 450 MPa give 2.4 x 10 x 20 x 450 / 1000 = 216 kN.
    Vrb2 = 3 * 0.8F * tp * db * Fup / 1000;
    z1 = " 3 x 0.8 x tp x db x Fup /1,000 = ";
    tag3a = new string[] { "tp", "db", "Fup" };
    values3a = new float[] { tp, db, Fup };
    dec3a = new int[] { 1, 1, 0 };
    strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 3);
    cmnCode.FormStr0(ref n3, str3, "     V@rb2@ = ", " 3!f!@br@. t@p@.d@b@.F@up@  = ",
     strNormal, cmnCode.Format0(Vrb2, 0), " kN, *Cl. 13.12.1.2* ");

    cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, " * Bracing Bearing Resistance * ");
    // For a W brace the bolts bear on the web, so the web thickness w0 is used; every other
    // section bears on t0.
    if (mainCode.SType[mainCode.MSection[n1] - 1] == "W") {
      Vrb3 = 3 * 0.8F * w0 * db * Fu / 1000;
      z1 = " 3 x 0.8 x w0 x db x Fu /1,000 = ";
      tag3a = new string[] { "w0", "db", "Fu" };
      values3a = new float[] { w0, db, Fu };
      dec3a = new int[] { 1, 1, 0 };
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 3);
      cmnCode.FormStr0(ref n3, str3, "  V@rb3@ = ",
       " !f!@br@. w@0@. d@b@.F@u@ = ", strNormal, cmnCode.Format0(Vrb3, 0), " kN, *Cl. 13.12.1.2* ");
    } else {
      Vrb3 = 3 * 0.8F * t0 * db * Fu / 1000;
      z1 = " 3 x 0.8 x t0 x db x Fu /1,000 = ";
      tag3a = new string[] { "t0", "db", "Fu" };
      values3a = new float[] { t0, db, Fu };
      dec3a = new int[] { 1, 1, 0 };
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 3);
      cmnCode.FormStr0(ref n3, str3, " V@rb3@ = ",
       " 3!f!@br@. t@0@. d@b@. F@u@  = ", strNormal, cmnCode.Format0(Vrb3, 0), " kN, *Cl. 13.12.1.2* ");
    }

    cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
    // The average of yield and ultimate strength stands in for the shear stress on two tear-out
    // planes of length e0. Example: e0 = 35, tp = 10, Fyp = 350 and Fup = 450 give 0.9 x 35 x 10 x
    // 400 / 1000 = 126 kN.
    Vrb4 = 2 * 0.6F * 0.75F * e0 * tp * (Fyp + Fup) / 2 / 1000;
    z1 = " 2 x 0.6 x 0.75 x e0 x tp x (Fyp + Fup) / 2,000 = ";
    tag3a = new string[] { "tp", "Fyp", "Fup", "e0" };
    values3a = new float[] { tp, Fyp, Fup, e0 };
    dec3a = new int[] { 1, 0, 0, 1 };
    strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 4);
    cmnCode.FormStr0(ref n3, str3, " V@rb4@ = ",
     " 2 (0.6)!f!@u@ . e@0@ . t@p@. (F@yp@ + F@up@)/2 = ",
      strNormal, cmnCode.Format0(Vrb4, 0), " kN, *Cl. 13.11* ");

     cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
    // WT, L and 2L tear out through t0, and W tears out through the web w0. For any other section
    // type Vrb5 keeps its starting value of 1.
    if (mainCode.SType[mainCode.MSection[n1] - 1] == "WT" ||
        mainCode.SType[mainCode.MSection[n1] - 1] == "L" ||
        mainCode.SType[mainCode.MSection[n1] - 1] == "2L") {
      Vrb5 = 2 * 0.6F * 0.75F * e0 * t0 * (Fy + Fu) / 2 / 1000;
      z1 = " 2 x 0.6 x 0.75 x e0 x t0 x (Fy + Fu) / 2,000 = ";
      tag3a = new string[] { "t0", "Fy", "Fu", "e0" };
      values3a = new float[] { t0, Fy, Fu, e0 };
      dec3a = new int[] { 1, 0, 0, 1 };
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 4);
      cmnCode.FormStr0(ref n3, str3, "  V@rb5@ = ",
       " 2(0.6). !f!@u@ . e@0@ .t@0@. (F@y@ + F@u@)/2 = ",
        strNormal, cmnCode.Format0(Vrb5, 0), " kN, *Cl. 13.11* ");
    } else if (mainCode.SType[mainCode.MSection[n1] - 1] == "W") {
      Vrb5 = 2 * 0.6F * 0.75F * e0 * w0 * (Fy + Fu) / 2 / 1000;
      z1 = " 2 x 0.6 x 0.75 x e0 x w0 x (Fy + Fu) / 2,000 = ";
      tag3a = new string[] { "w0", "Fy", "Fu", "e0" };
      values3a = new float[] { w0, Fy, Fu, e0 };
      dec3a = new int[] { 1, 0, 0, 1 };
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 4);
      cmnCode.FormStr0(ref n3, str3, " V@rb5@ = ",
       " 2(0.6).!f!@u@ . e@0@ .w@0@. (F@y@ + F@u@)/2 = ",
        strNormal, cmnCode.Format0(Vrb5, 0), " kN, *Cl. 13.11*");
    }

    // These two extra checks run only for a W brace with a connection plate, which is the same
    // condition later used to decide whether Vrb6 and Vrb7 join the minimum.
    if (cplate1 > 0 && (mainCode.SType[mainCode.MSection[n1] - 1] == "W")) {
      cmnCode.FormStr0(ref n3, str3, "-");
      cmnCode.FormStr0(ref n3, str3, "  * Connection plate Bearing Resistance * ");
      // The leading 2 counts both connection plates, each of thickness tc, on either side of the
      // joint.
      Vrb6 = 2 * 3 * 0.8F * tc * db * Fup / 1000;
       z1 = " 2 x 3 x 0.8 x tc x db x Fup /1,000 = ";
      tag3a = new string[] { "tc", "db", "Fup" };
      values3a = new float[] { tc, db, Fup };
      dec3a = new int[] { 1, 1, 0 };
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 3);
      cmnCode.FormStr0(ref n3, str3, " V@rb6@ = ",
       " 2[3!f!@br@. t@c@. d@b@. F@up@] = ", strNormal, cmnCode.Format0(Vrb6, 0), " kN, *Cl. 13.11* ");
      
      cmnCode.FormStr0(ref n3, str3, "-");
      cmnCode.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");
      // The outer 2 again counts both connection plates, and the inner 2 counts both tear-out
      // planes of each plate.
      Vrb7 = 2 * 2 * 0.6F * 0.75F * e0 * tc * (Fyp + Fup) / 2 / 1000;
      z1 = " 2 x 2 x 0.6 x 0.75 x e0 x tc x (Fyp + Fup) / 2,000 = ";
      tag3a = new string[] { "tc", "Fyp", "Fup", "e0" };
      values3a = new float[] { tc, Fyp, Fup, e0 };
      dec3a = new int[] { 1, 0, 0, 0 };
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 4);
      cmnCode.FormStr0(ref n3, str3, " V@rb7@ = ",
       " 2[2(0.6).!f!@u@ .e@0@ .t@c@. (F@yp@ + F@up@)/2]= ",
        strNormal, cmnCode.Format0(Vrb7, 0), " kN, *Cl. 13.11* ");
    }
    cmnCode.FormStr0(ref n3, str3, "-");
    // Vrb becomes the smallest resistance found so far, starting from bolt shear and then lowered
    // by each later check.
    Vrb = Vrb1;
    if (Vrb2 < Vrb) {
      Vrb = Vrb2;
    }
    if (Vrb3 < Vrb) {
      Vrb = Vrb3;
    }
    if (Vrb4 < Vrb) {
      Vrb = Vrb4;
    }
    if (Vrb5 < Vrb) {
      Vrb = Vrb5;
    }
    // Vrb6 and Vrb7 join the minimum only when they were computed. Without this condition their
    // starting value of 1 would always set the minimum.
    if (cplate1 > 0 && mainCode.SType[mainCode.MSection[n1] - 1] == "W") {
      if (Vrb6 < Vrb) {
        Vrb = Vrb6;
      }
      if (Vrb7 < Vrb) {
        Vrb = Vrb7;
      }
      z1 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
      tag3a = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5",
        "Vrb6", "Vrb7" };
      values3a = new float[] { Vrb1, Vrb2, Vrb3, Vrb4, Vrb5, Vrb6, Vrb7 };
      // A new int array is all zeros, so every listed value is printed with no decimals.
      dec3a = new int[7];
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 7);
      cmnCode.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ",
        " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@,  V@rb6@,  V@rb7@] = ", strNormal, cmnCode.Format0(Vrb, 1), " kN");
    } else {
      z1 = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5] =";
      tag3a = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5" };
      values3a = new float[] { Vrb1, Vrb2, Vrb3, Vrb4, Vrb5  };
       dec3a = new int[5];
      strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 5);
      cmnCode.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ",
        " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@] = ", strNormal, cmnCode.Format0(Vrb, 1), " kN");
    }
    cmnCode.FormStr0(ref n3, str3, "-");
    // A ratio above 1 means the per-bolt demand is greater than the governing resistance.
    ratio = Pfb / Vrb;
    z1 = "  Pfb / Vrb =";
    tag3a = new string[] { "Pfb", "Vrb" };
    values3a = new float[] { Pfb, Vrb };
    dec3a = new int[2];
    strNormal = cmnCode.StrFormu(z1, tag3a, values3a, dec3a, 2);
    cmnCode.FormStr0(ref n3, str3, "  P@fb@ / V@rb@ = ", strNormal, cmnCode.Format0(ratio, 2));
    // Res0 is only raised and never lowered here, so after all the checks it holds the largest
    // ratio from any of them.
    if (ratio > Res0) Res0 = ratio;
  }

  /// <summary>
  /// Works out the Whitmore-section properties of a rectangular plate of thickness tp and width bw
  /// and returns them through out parameters for the tension and compression checks. Example: tp =
  /// 12 mm and bw = 300 mm give Apc = 3600 mm² and ry of about 3.46 mm.
  /// </summary>
  public void GrossSec(float tp, float bw, out float Apc, out float ry) {

    string[] tag3a;
    float[] values3a;
    int[] dec3a;
    string strNormal;

    Commons cmnCode = GameObject.Find("Main Camera").GetComponent<Commons>();
     
    cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, "  #Calculate Gusset Plate Gross Area Properties:#");
    cmnCode.FormStr0(ref n3, str3, "-");

    Apc = tp * bw;
    // 3.464 is a rounded square root of 12, so this is the radius of gyration t / √12 of a
    // rectangle about its thin axis.
    ry = tp / 3.464F;
    strNormal = " tp x Bw = ";
    tag3a = new string[] { "tp", "Bw" };
    values3a = new float[] { tp, bw };
    dec3a = new int[2];
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
    cmnCode.FormStr0(ref n3, str3, "   Gross area of the Whitmore section: A@pc@ = ",
      " t@p@ . B@w@ = ", strNormal, cmnCode.Format0(Apc, 0), " mm^2^");

    strNormal = " tp / 3.464 = ";
    tag3a = new string[] { "tp" };
    values3a = new float[] { tp };
    dec3a = new int[1];
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 1);
    cmnCode.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@y@ = ",
      " t@p@ / (12)^0.5^ = ", strNormal, cmnCode.Format0(ry, 1), " mm");
  }

  /// <summary>
  /// Checks the gusset plate for yielding on the Whitmore area. For bolted joints of qualifying
  /// section types it also checks block shear, and each ratio it computes can raise Res0.
  /// </summary>
  public void GPlateTen(int bolt1, int mid0, string strNormal0,
    float tp, float Apc, float Fyp, float Fup, float Pf, int n0, float p0, float e0,
    float g0, float dh) {

    float Tr, z1, Vr, Agv, Anv;
    string[] tag3a;
    float[] values3a;
    int[] dec3a;
    string strNormal;

    View mainCode = GameObject.Find("Main Camera").GetComponent<View>(); 
    Commons cmnCode = GameObject.Find("Main Camera").GetComponent<Commons>();
    int n1 = mainCode.MemID.IndexOf(mid0);

    cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, "  # Gusset Plate in Tension:#");

    // Example: Apc = 3600 mm² and Fyp = 350 MPa give Tr = 0.9 x 3600 x 350 / 1000 = 1134 kN, so Pf
    // = 500 kN gives a ratio of about 0.44.
    Tr = 0.9F * Apc * Fyp / 1000;
    // Pf is used with its sign here, unlike in BoltShear and GPlateCom, so a negative Pf gives a
    // negative ratio that cannot raise Res0.
    z1 = Pf / Tr;
    strNormal = " 0.9 x Apc x Fyp /1,000  =";
    tag3a = new string[]{"Apc", "Fyp" };
    values3a = new float[] { Apc, Fyp };
    dec3a = new int[2];
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
    cmnCode.FormStr0(ref n3, str3, " T@r@ = ",
      " !f!. A@pc@.F@yp@ = ", strNormal, cmnCode.Format0(Tr, 1), " kN, *Cl. 13.2* ");
    strNormal = " Pf / Tr =";
    tag3a = new string[] { "Pf", "Tr" };
    values3a = new float[] { Pf, Tr };
    dec3a = new int[] { 1,1 };
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
    cmnCode.FormStr0(ref n3, str3, " P@f@ / T@r@ = ",
      strNormal, cmnCode.Format0(z1, 2));
    // The first ratio is recorded before block shear, so the yielding result counts even when
    // block shear is skipped.
    if (z1 > Res0) Res0 = z1;
    if (bolt1 > 0) {
      // In C# && binds tighter than ||, so the test strNormal0 == "Y" applies only to the 2L case;
      // W and WT always go on to the block-shear check when bolted.
      if (mainCode.SType[mainCode.MSection[n1] - 1] == "W" || mainCode.SType[mainCode.MSection[n1] - 1] == "WT" ||
        mainCode.SType[mainCode.MSection[n1] - 1] == "2L" && strNormal0 == "Y") {
        cmnCode.FormStr0(ref n3, str3, "-");
        cmnCode.FormStr0(ref n3, str3, "  # gusset Plate Block Shear:# *Cl. 13.11(a)* ");
        // Two shear planes run along each bolt line, each of length (n0 - 1) p0 + e0. Example: n0
        // = 3, p0 = 75, e0 = 35 and tp = 10 give 2 x 185 x 10 = 3700 mm².
        Agv = ((n0 - 1) * p0 + e0) * tp * 2;
        strNormal = " 2 x [(n0 - 1) x p0 + e0] x tp = ";
        tag3a = new string[] { "n0", "p0", "e0", "tp" };
        values3a = new float[] { n0, p0, e0, tp };
        dec3a = new int[] {0, 0,1,0 };
        strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 4);
        cmnCode.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ",
          " 2[(n@0@ - 1).p@0@ + e@0@] . t@p@  = ", strNormal, cmnCode.Format0(Agv, 1), " mm^2^");

        // The tension area is the gauge minus one hole. Example: g0 = 100, dh = 22 and tp = 10
        // give 780 mm².
        Anv = (g0 - dh) * tp;
        strNormal = " (g0 - dh) x tp =";
        tag3a = new string[] { "dh", "tp", "g0" };
        values3a = new float[] { dh, tp, g0 };
        dec3a = new int[] { 0, 1, 0 };
        strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 3);
        cmnCode.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ",
          " (g@0@ - d@h@) . t@p@ = ",
          strNormal, cmnCode.Format0(Anv, 1), " mm^2^");
        // Tension rupture is added to shear on the averaged strength. With the numbers above and
        // Fyp = 350, Fup = 450, this gives 0.75 x (780 x 450 + 0.6 x 3700 x 400) / 1000 ≈ 929 kN.
        Vr = 0.75F *(1 * Anv * Fup + 0.6F * Agv * (Fyp + Fup) / 2)  / 1000;
        strNormal = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        tag3a = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        values3a = new float[] { Anv, Fup, Agv, Fyp };
        dec3a = new int[] { 1, 0, 1, 0 };
        strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 4);
        cmnCode.FormStr0(ref n3, str3, " V@r@ = ",
          " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ",
          strNormal, cmnCode.Format0(Vr, 1), " kN");

        z1 = Pf / Vr;
       
        strNormal = "  Pf / Vr =";
        tag3a = new string[] { "Pf", "Vr" };
        values3a = new float[] { Pf, Vr  };
        dec3a = new int[2];
        strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
        cmnCode.FormStr0(ref n3, str3, " P@f@ / V@r@ = ", 
          strNormal, cmnCode.Format0(z1, 2));
        if (z1 > Res0) Res0 = z1;
      }
    }
  }

  /// <summary>
  /// Works out the brace's factored tensile resistance as the lesser of gross-section yielding and,
  /// when bolted, net-section fracture. The gross area Ag, the shear-lag factor U and the effective
  /// area Ae are chosen according to the section type found from mid0.
  /// </summary>
  public void TenFracture(int bolt1, int mid0, float x0, float A0,
        int n0, float p0, float d0, float b0, float t0, float w0, float dh, 
         int cplate1, float Fy, float Fu, float Pf) {

    // U, Ae and Ag start at 1 so that they always have a value. A section type that matches none
    // of the branches below therefore leaves Ag at 1.
    float Tr1, Tr2, Tr, U = 1, Ae = 1, Ag = 1, z1;
    string[] tag3a; 
    float[] values3a;
    int[] dec3a;
    string strNormal;

    View mainCode = GameObject.Find("Main Camera").GetComponent<View>();
    Commons cmnCode = GameObject.Find("Main Camera").GetComponent<Commons>();
    int n1 = mainCode.MemID.IndexOf(mid0);

    cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, "  # Bracing Tensile Capacity:# *Cl. 12,  Cl. 13.2* ");

    // The net area of a WT deducts two holes through t0.
    if (mainCode.SType[mainCode.MSection[n1] - 1] == "WT") {

      Ag = A0;
      cmnCode.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@0@ = ", cmnCode.Format0(Ag, 0), " mm^2^");
      if (bolt1 > 0) {
        // This is the shear-lag reduction based on the connection eccentricity x0 over the
        // bolt-group length. Example: x0 = 20, n0 = 3 and p0 = 75 give 1 - 20 / 150 ≈ 0.87.
        z1 = 1 - x0 / (n0 - 1) / p0;
        // For a WT the cap is 0.85 with three or more bolts in line and 0.75 otherwise, and U is
        // the smaller of the cap and z1. The example above therefore gives U = 0.85.
        if (n0 >= 3) { 
          U = 0.85F;
          if (U > z1) U = z1;
          strNormal = " Min. {1 - x0 / [(n0-1) x p0],   0.85} = Min. [ z1,  0.85] =";
          tag3a = new string[] { "x0", "n0", "p0", "z1" };
          values3a = new float[] { x0, n0, p0 , z1};
          dec3a = new int[] { 1,0,0,2 };
          strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 4);
          cmnCode.FormStr0(ref n3, str3, " Reduction coefficient:  U = ",
            " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.85}  = ", strNormal, cmnCode.Format0(U, 2));
        } else {
          U = 0.75F;
          if (U >  z1) U =z1;
          strNormal = " Min. {1 - x0 / [(n0-1) x p0],   0.75} = Min. [ z1,  0.75] =";
          tag3a = new string[] { "x0", "n0", "p0", "z1" };
          values3a = new float[] { x0, n0, p0 , z1};
          dec3a = new int[] { 1,0,0,2 };
          strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 4);
          cmnCode.FormStr0(ref n3, str3, " Reduction coefficient:  U = ",
            " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.75}  = ", strNormal, cmnCode.Format0(U, 2));
        }

        // Example: Ag = 3000, dh = 22, t0 = 10 and U = 0.85 give (3000 - 440) x 0.85 = 2176 mm².
        Ae = (Ag - 2 * dh * t0) * U;
        strNormal = " (Ag - 2 x dh x t0) x U =";
        tag3a = new string[] { "Ag", "dh", "U", "t0" };
        values3a = new float[] { Ag, dh, U, t0 };
        dec3a = new int[] {0,0,2,1 };
        strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 4);
        cmnCode.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
          "(A@g@ - 2 d@h@.t@0@) . U = ",
          strNormal, cmnCode.Format0(Ae, 0), " mm^2^");
      }
    }
    // For a W brace the shear-lag factor is fixed at 0.75, and the net area deducts two holes
    // through the web thickness w0.
    if (mainCode.SType[mainCode.MSection[n1] - 1] == "W") {
      if (cplate1 > 0) {
        cmnCode.FormStr0(ref n3, str3, "    Shear lag factor = 0.75 ");
        Ag = A0;
         cmnCode.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@0@ = ", cmnCode.Format0(A0, 0), " mm^2^");
        if (bolt1 > 0) {
          Ae = (Ag - 2 * dh * w0) * 0.75F;
          strNormal = " 0.75 x [Ag - 2 x dh x w0] =";
          tag3a = new string[] { "Ag", "dh", "w0" };
          values3a = new float[] { Ag, dh, w0 };
          dec3a = new int[] { 0, 0, 1 };
          strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 3);
          cmnCode.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
            " 0.75 [A@g@ - 2 d@h@.w@0@] = ", strNormal, cmnCode.Format0(Ae, 0), " mm^2^");
        }
      } else {
        cmnCode.FormStr0(ref n3, str3, " Shear lag factor for Channel (coped W) = 0.75 ");
        // Without a connection plate, the area t0 x b0 (one flange) is removed from A0 before the
        // holes are deducted.
        Ag = A0 - t0 * b0;
        strNormal = " A0 - t0 x b0 =";
        tag3a = new string[] { "A0", "t0", "b0" };
        values3a = new float[] { A0, t0, b0 };
        dec3a = new int[] { 0,1,1 };
        strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 3);
        cmnCode.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ",
          " A@0@ - t@0@ . b@0@ = ", strNormal, cmnCode.Format0(Ag, 0), " mm^2^");
        if (bolt1 > 0) {
          Ae = (Ag - 2 * dh * w0) * 0.75F;
          strNormal = " 0.75 x [Ag - 2 x dh x w0] =";
          tag3a = new string[] { "Ag", "dh", "w0" };
          values3a = new float[] { Ag, dh, w0 };
          dec3a = new int[] { 0, 0, 1 };
          strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 3);
          cmnCode.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
            " 0.75 [A@g@ - 2 d@h@.w@0@] = ", strNormal, cmnCode.Format0(Ae, 0), " mm^2^");
        }
      }
    }
    // For L and 2L the caps are 0.8 with four or more bolts in line and 0.6 otherwise. With the
    // example z1 of 0.87 and three bolts, U is 0.6.
    if (mainCode.SType[mainCode.MSection[n1] - 1] == "L" || mainCode.SType[mainCode.MSection[n1] - 1] == "2L") {
      Ag = A0;
      cmnCode.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@0@ = ", cmnCode.Format0(Ag, 0), " mm^2^");
      if (bolt1 > 0) {
        z1 = 1 - x0 / (n0 - 1) / p0;
        if (n0 >= 4) {
          U = 0.8F;
          if (U > z1) U = z1;
          strNormal = " Min. {1 - x0 / [(n0-1) x p0],   0.8} = Min [ z1,  0.8] =";
          tag3a = new string[] { "x0", "n0", "p0", "z1" };
          values3a = new float[] { x0, n0, p0, z1 };
          dec3a = new int[] { 1,0,0,2 };
          strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 4);
          cmnCode.FormStr0(ref n3, str3, "Reduction coefficient:  U = ",
            " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.8}  = ", strNormal, cmnCode.Format0(U, 2));
        } else {
          U = 0.6F;
          if (U > z1) U = z1;
          strNormal = " Min. {1 - x0 / [(n0-1) x p0],   0.6} = Min [ z1,  0.6] =";
          tag3a = new string[] { "x0", "n0", "p0", "z1" };
          values3a = new float[] { x0, n0, p0, z1 };
          dec3a = new int[] { 1,0,0,2 };
          strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 4);
          cmnCode.FormStr0(ref n3, str3, "Reduction coefficient:  U = ",
            " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.6}  = ", strNormal, cmnCode.Format0(U, 2));
        }
        // The double angle deducts two holes, and a single angle deducts one.
        if (mainCode.SType[mainCode.MSection[n1] - 1] == "2L") {
          Ae = (Ag - 2 * dh * t0) * U;
          strNormal = " (Ag - 2 x dh x t0) x U =";
          tag3a = new string[] { "Ag", "dh", "U", "t0" };
          values3a = new float[] { Ag, dh, U, t0 };
          dec3a = new int[] {0,0,2,1 };
          strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 4);
          cmnCode.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
            " (A@g@ - 2 d@h@.t@0@). U = ", strNormal, cmnCode.Format0(Ae, 0), " mm^2^");
        } else {
          Ae = (Ag - dh * t0) * U;
          strNormal = " (Ag - dh x t0) x U =";
          tag3a = new string[] { "Ag", "dh", "U", "t0" };
          values3a = new float[] { Ag, dh, U, t0 };
          dec3a = new int[] { 0, 0, 2, 1 };
          strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 4);
          cmnCode.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ",
            " (A@g@ - d@h@.t@0@).U = ",
            strNormal, cmnCode.Format0(Ae, 0), " mm^2^");
        }
      }
    }
   
    // Yielding uses Ag from whichever section branch ran above.
    Tr1 = (0.9F * Ag * Fy) / 1000;
    strNormal = " 0.9 x Ag x Fy / 1,000 =";
    tag3a = new string[] { "Ag", "Fy" };
    values3a = new float[] { Ag, Fy};
    dec3a = new int[2];
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
    cmnCode.FormStr0(ref n3, str3, " Yielding strength:  T@r1@ = ",
      " !f! . A@g@ . F@y@ = ",
      strNormal, cmnCode.Format0(Tr1, 0), " kN");
    // Without bolts there is no net-section fracture check, and yielding alone governs.
    if (bolt1 > 0) {
      Tr2 = 0.75F * Ae * Fu / 1000;
      strNormal = " 0.75 x Ae x Fu / 1,000 =";
      tag3a = new string[] { "Ae", "Fu" };
      values3a = new float[] { Ae, Fu };
      dec3a = new int[2];
      strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
      cmnCode.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ",
        " !f!@u@ . A@e@ . F@u@ = ",
        strNormal, cmnCode.Format0(Tr2, 0), " kN");

      Tr = Tr1;
      if (Tr2 < Tr) Tr = Tr2;
      strNormal = " Min. [ Tr1,  Tr2] =";
      tag3a = new string[] { "Tr1", "Tr2" };
      values3a = new float[] { Tr1, Tr2 };
      dec3a = new int[2];
      strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
      cmnCode.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ",
        " Min. [ T@r1@,  T@r2@] = ", strNormal, cmnCode.Format0(Tr, 0), " kN");
    } else {
      Tr = Tr1;
      cmnCode.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = T@r1@ = ",
        cmnCode.Format0(Tr, 0), " kN");
    }
    // Pf keeps its sign, so only a positive (tensile) Pf can raise Res0 here.
    z1 = Pf / Tr;
    strNormal = "  Pf / Tr =";
    tag3a = new string[] { "Pf", "Tr" };
    values3a = new float[] { Pf, Tr};
    dec3a = new int[2];
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
    cmnCode.FormStr0(ref n3, str3, " P@f@ / T@r@ = ",
      strNormal, cmnCode.Format0(z1, 2));
    if (z1 > Res0) Res0 = z1;
  }

  /// <summary>
  /// Checks the gusset plate as a column over the Whitmore length L0, using ry and Apc from
  /// GrossSec. The magnitude of Pf is compared with the factored compressive resistance, and the
  /// ratio can raise Res0.
  /// </summary>
  public void GPlateCom(float L0, float ry, float Fyp, float Apc, float Pf) {

    float lam, z4, Cr, z1;
    string[] tag3a; 
    float[] values3a;
    int[] dec3a;
    string strNormal;

    Commons cmnCode = GameObject.Find("Main Camera").GetComponent<Commons>();

    // Es0 is the elastic modulus in MPa used in the slenderness parameter, consistent with Fyp in
    // MPa.
    float Es0 = 200000;
    cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, "  # Gusset Plate in Compression:#");
    cmnCode.FormStr0(ref n3, str3, "-");
    cmnCode.FormStr0(ref n3, str3, " effective length of the Whitmore section:  L@0@ = ",
     cmnCode.Format0(L0, 0), " mm");
    // An effective-length factor of 1.2 is assumed. Example: L0 = 150 mm and ry = 3.46 mm give 1.2
    // x 150 / 3.46 ≈ 52.0.
    lam = 1.2F * L0 / ry;
    strNormal = " 1.2 x L0 / ry = ";
    tag3a = new string[] { "L0", "ry" };
    values3a = new float[] { L0, ry };
    dec3a = new int[] { 0, 1 };
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
    cmnCode.FormStr0(ref n3, str3, " !r! = ",
      " k . L@0@ / r@y@ = ", strNormal, cmnCode.Format0(lam, 1),
      "  ,  Assume:  k = 1.2 ");
    // z4 is the non-dimensional slenderness: lam times the square root of Fyp over π²E.
    z4 = lam * Pow0(Fyp / (Mathf.PI * Mathf.PI * Es0), 0.5F);
    float fac = 1.34F;
    // fac is the exponent n that the report prints as Fyp.[1 + λ^2n]^(-1/n). Larger z4 lowers z1,
    // the compressive stress the plate can carry.
    z1 = Fyp * Pow0(1 + Pow0(z4, 2 *fac), -1 / fac);
    strNormal = " Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =";
    tag3a = new string[] { "Slend", "Fyp", "Es0" };
    values3a = new float[] { lam, Fyp, Es0  };
    dec3a = new int[] { 1, 0, 0};
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 3);
    cmnCode.FormStr0(ref n3, str3, " !l! = ",
      " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ",
    strNormal, cmnCode.Format0(z4, 2));
    strNormal = " Fyp x [1 + la^(2xn)^ ]^(-1/n)^ =";
    tag3a = new string[] { "Fyp", "la", "n" };
    values3a = new float[] { Fyp, z4, fac  };
    dec3a = new int[] { 0, 2, 2 } ;
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 3);
    cmnCode.FormStr0(ref n3, str3, " f@s@ = ",
      " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ",
      strNormal, cmnCode.Format0(z1, 1), " MPa");

    // z1 now holds the stress fs and is reused below for the ratio after this line.
    Cr = 0.9F * Apc * z1 / 1000;
    strNormal = " 0.9 x Apc x fs /1,000 =";
    tag3a = new string[] { "Apc", "fs" };
    values3a = new float[] { Apc, z1 };
    dec3a = new int[] { 0, 1 };
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
    cmnCode.FormStr0(ref n3, str3, " C@r@ = ",
      " !f! . A@pc@.f@s@ = ", strNormal, cmnCode.Format0(Cr, 1), " kN, *Cl. 13.3.1* ");

    // Taking the absolute value makes the ratio positive whichever sign the compressive force has.
    z1 = Mathf.Abs(Pf) / Cr;
    strNormal = " |Pf| / Cr =";
    tag3a = new string[] { "Pf", "Cr" };
    values3a = new float[] { Pf, Cr };
    dec3a = new int[] { 1,1 };
    strNormal = cmnCode.StrFormu(strNormal, tag3a, values3a, dec3a, 2);
    cmnCode.FormStr0(ref n3, str3, " P@f@ / C@r@ = ",
      strNormal, cmnCode.Format0(z1, 2));
    if (z1 > Res0) Res0 = z1;
  }
}
