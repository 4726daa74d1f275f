/*
 * Runs steel strength checks for a braced connection: buckling and yielding of the gusset plate's
 * Whitmore section, gusset tension rupture and block shear, and tensile yielding and fracture of
 * the brace member, in both LRFD and ASD. USGrossSec supplies the Whitmore area Apc and radius of
 * gyration ry that USGPlateCom takes as inputs. Each method writes a step-by-step report by
 * passing the class's n3 counter by ref and its str3 table to Commons.FormStr0. Each check divides
 * the load by a capacity and raises the shared Res0 to that ratio when it is larger, so Res0 ends
 * as the governing ratio. Res0 is never lowered here.
 */
using UnityEngine;

public partial class VBracing1 : MonoBehaviour {


  /// <summary>
  /// Buckling check of the Whitmore section, using the printed form fE = π²E / (1.2 L0 / ry)². Pu
  /// is taken as an absolute value, so a compressive load may arrive with either sign.
  /// </summary>
  public void USGPlateCom(bool optLRFD, float L0, float ry, float Fyp, float Apc, float Pu) {
    // Gusset Plate Compression ###########################
    // Inputs:
    // optLRFD: LRFD/ASD design
    // L0: Length for Whitmore section, in.
    // ry: radius of gyration of U-shape Whitmore section, in.
    // Fyp: Yield strength of gusset plate, ksi
    // Apc: Gross area for Whitmore section, in.^2
    // Outputs:
    // Pc:  Design compressive strength, kips
    // Res0: Capacity Ratio
    // Globals modified: n3, str3[,], Res0
    
    string[] As2;
    // As2, Af2 and Ai2 are parallel arrays: token names, their values, and one integer per token
    // (0 for counts and strengths, 2 or 3 for lengths and thicknesses). They go to StrFormu with
    // their count as the last argument.
    float[] Af2;
    int[] Ai2;
    string Sf2, Sf3;
    // The component is looked up by object name on every call, so the scene must contain an object
    // named "Main Camera" that carries Commons.
    Commons Sc00 = GameObject.Find("Main Camera").GetComponent<Commons>();
    
    float Fcr, Pc, fE, Pa, E;
    // Elastic modulus in ksi, matching the ksi stresses and inches used throughout.
    E = 2.9E+4f;
    Sc00.FormStr0(ref n3, str3, "-");
    Sc00.FormStr0(ref n3, str3, "  # Gusset Plate in Compression:#");
    Sc00.FormStr0(ref n3, str3, "-");
    Sc00.FormStr0(ref n3, str3, " From the sketch, the effective length of the Whitmore section:  L@0@ = ", Sc00.Format0(L0, 2), " in.");

    // Elastic Buckling:
    fE = Mathf.PI * Mathf.PI * E / Pow0(1.2f * L0 / ry, 2);
    // Worked example of the fE just computed: L0 = 10 and ry = 0.144 give 1.2 x 10 / 0.144 ≈ 83.1.
    // Then fE = 9.87 x 29000 / 6910 ≈ 41.4 ksi.
    Sf2 = " 3.14^2^ x Es0 / (1.2 x L0 / ry)^2^ =";
    As2 = new string[] {"ry", "Es0", "L0"};
    Af2 = new float[] {ry, E, L0};
    Ai2 = new int[] {3, 0, 2};
    Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 3);
    Sc00.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (1.2 L@0@ / r@y@)^2^ = ", Sf3,
                  Sc00.Format0(fE, 1), " ksi, *E3-4* ");
    // Fcr--Critical Stress:
    if (fE >= 0.44f * Fyp) {
      // Inelastic branch, taken when fE ≥ 0.44 Fyp. With Fyp = 36 and fE = 41.4, the exponent is
      // 36/41.4 ≈ 0.87 and 0.658^0.87 ≈ 0.695, so Fcr ≈ 25.0 ksi.
      Fcr = Fyp * Pow0(0.658f, (Fyp/fE));
      Sc00.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@yp@,  ");
      Sf2 = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] =";
      As2 = new string[] {"Fyp", "Fe"};
      Af2 = new float[] {Fyp, fE};
      Ai2 = new int[] {0, 1};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", Sf3,
                   Sc00.Format0(Fcr, 1), " ksi,  *E3-2* ");
    } else {
      // Elastic branch, used when the section is slender enough that fE < 0.44 Fyp. Fcr then
      // depends only on fE, not on Fyp.
      Fcr = 0.877f * fE;
      Sc00.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@yp@,  ");
      Sf2 = " 0.877 x Fe =";
      As2 = new string[] {"Fe"};
      Af2 = new float[] {fE};
      Ai2 = new int[] {1};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 1);
      Sc00.FormStr0(ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", Sf3,
                      Sc00.Format0(Fcr, 1), " ksi, *E3-3* ");
    }
    // Pc--Critical Load:
    if (optLRFD) {
        // LRFD applies φ = 0.9. Example: Apc = 6 in.² and Fcr = 25 give 135 kips. The ASD branch
        // below divides by Ω = 1.67 instead.
        Pc = 0.9f * Apc * Fcr; // E2-1 (LRFD)
      
        Sf2=" 0.9 x Apc x Fcr =";
      As2 = new string[] {"Apc", "Fcr"};
      Af2 = new float[] {Apc, Fcr};
      Ai2 = new int[] {2, 1};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " P@c@ = ", " !f! . A@pc@. F@cr@ = ",
                    Sf3, Sc00.Format0(Pc, 1), " kips, *E2-1* ");
   } else {
        Pc = Apc * Fcr / 1.67f; // E2-1 (ASD)
        
        Sf2 = " Apc x Fcr / 1.67 =";
      As2 = new string[] {"Apc", "Fcr"};
      Af2 = new float[] {Apc,Fcr};
      Ai2 = new int[] {2, 1};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " P@c@ = "," A@pc@. F@cr@ / &Omega; = ",
                   Sf3, Sc00.Format0(Pc, 1), " kips, *E2-1* ");
   }

    //Capacity Ratio
    Pa = Mathf.Abs(Pu)/Pc;
    // Pa here is a ratio, not a force. With Pu = -100 and Pc = 135, it is 0.74. Only the label
    // differs between LRFD and ASD, not the value.
    Sf2 = " |Pu| / Pc =";
    As2 = new string[] {"Pu", "Pc"};
    Af2 = new float[] {Pu, Pc};
    Ai2 = new int[] {1, 1};
    Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
    if (optLRFD) {
      Sc00.FormStr0(ref n3, str3, " P@u@ / P@c@ = ", Sf3, Sc00.Format0(Pa, 2));
    } else {
      Sc00.FormStr0(ref n3, str3, " P@a@ / P@c@ = ", Sf3, Sc00.Format0(Pa, 2));
   }
 
    // Res0 keeps the largest ratio seen so far. This check can only raise it.
    if(Pa> Res0) Res0=Pa;
    As2 = null;
    Af2 = null;
    Ai2 = null;
    Sc00 = null;
  }


  /// <summary>
  /// Runs up to three gusset plate tension checks in order: yielding and rupture on the Whitmore
  /// area Apc, then block shear around the bolt group. Each raises Res0 when its Pu/capacity ratio
  /// is larger. Pu is used with its sign here, so a negative load gives negative ratios.
  /// </summary>
  public void USGPlateTen(int bolt1, bool optLRFD, int mid0, string strNormal0, float tp, float Apc, float Fyp, float Fup, float Pu, int n0,float p0, float e0, float g0, float dh) {
    // Gusset Plate Tensile Yielding:
    // Inputs:
    // optLRFD: LRFD/ASD design
    // mid0: member id of the earliest selected part
    // strNormal0: Reverse normals of start and end points before performing the
    // geometric calculation (N for normal, R for reversed)
    // tp: gusset plate thickness, in.
    // Apc: Gross area for Whitmore section, in.^2
    // Fyp: Yield strength of gusset plate, ksi
    // Fup: Tensile strength of gusset plate, ksi
    // Pu: Axial force,kips
    // n0 : number of fasteners in one line in tension
    // p0 : pitch for fasteners in one line in tension, in.
    // e0 : end distance, in.
    // g0 : gage distance, in.
    // dh : effective hole diameter, in.
    // Pc : Design strength, kips
    // Globals modified: n3, str3[,],Res0
    
    float Pa, Pc, Ft, Pc1, Pn1, Pc2, Pn2;
    float Vn1, Vc1, Vn2, Vc2, Vc, Ant;
    float Anv, Res00, Ag, Fy;
    string[] As2;
    float[] Af2;
    int[] Ai2;
    string Sf2, Sf3;
    // View supplies the member tables MemID, MSection and SType. Only the block shear test reads
    // them.
    View Sc3 = GameObject.Find("Main Camera").GetComponent<View>();
    Commons Sc00 = GameObject.Find("Main Camera").GetComponent<Commons>();
    // Position of member mid0 in View's tables. Its MSection entry is a 1-based section number,
    // which is why the SType lookups subtract 1.
    int index = Sc3.MemID.IndexOf(mid0);
    //Yielding:
    Sc00.FormStr0(ref n3, str3, "-");
    Sc00.FormStr0(ref n3, str3, "  # Gusset Plate Tensile Yielding#");
    // Yield capacity on the gross Whitmore area. φ = 0.9 for LRFD, Ω = 1.67 for ASD. Example: Apc
    // = 6 and Fyp = 36 give 194.4 kips (LRFD).
    if (optLRFD) {
      Pc = 0.9f * Apc * Fyp;  //D2-1 (LRFD)

      Sf2=" 0.9 x Apc x Fyp =";
      As2 = new string[] {"Apc", "Fyp"};
      Af2 = new float[] {Apc, Fyp};
      Ai2 = new int[] {2, 0};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " T@c@ = ", " !f!. A@pc@. F@yp@ = ",Sf3, Sc00.Format0(Pc,1), " kips, *D2-1* ");

      // Pc is reused for each check, so Ft must be formed and compared with Res0 before Pc is
      // overwritten by the rupture capacity.
      Ft = Pu / Pc;
      Sf2= " Pu / Tc0 =";
      As2 = new string[] {"Pu", "Tc0"};
      Af2 = new float[] {Pu, Pc};
      Ai2 = new int[] {1, 1};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " P@u@ / T@c@ = ", Sf3, Sc00.Format0(Ft, 2));
    } else {
      Pc = Apc * Fyp / 1.67f;	// D2-1 (ASD)

      Sf2=" Apc x Fyp / 1.67 =";
      As2 = new string[] {"Apc", "Fyp"};
      Af2 = new float[] {Apc, Fyp};
      Ai2 = new int[] {2, 0};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " T@c@ = ", " A@pc@. F@yp@ / &Omega; = ",Sf3, Sc00.Format0(Pc,1), " kips, *D2-1* ");

      Ft = Pu / Pc;
      Sf2= " Pu / Tc0 =";
      As2 = new string[] {"Pu", "Tc0"};
      Af2 = new float[] {Pu, Pc};
      Ai2 = new int[] {1, 1};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " P@a@ / T@c@ = ", Sf3, Sc00.Format0(Ft, 2));
    }
    if (Ft > Res0) Res0 = Ft;

    //Rupture:
    Sc00.FormStr0(ref n3, str3, "-");
    Sc00.FormStr0(ref n3, str3, "  # Gusset Plate Tensile Rupture#");
    // Rupture uses Fup on the same Whitmore area Apc, with φ = 0.75 or Ω = 2.0. No hole deduction
    // is made here.
    if (optLRFD) {
      Pc = 0.75f * Apc * Fup;   // D2-2 (LRFD)

      Sf2=" 0.75 x Apc x Fup =";
      As2 = new string[] {"Apc", "Fup"};
      Af2 = new float[] {Apc, Fup};
      Ai2 = new int[] {2, 0};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " T@c@ = ", " !f!. A@pc@. F@up@ = ",Sf3, Sc00.Format0(Pc,1), " kips, *D2-2* ");

      Ft = Pu / Pc;
      Sf2=" Pu / Tc0 =";
      As2 = new string[] {"Pu", "Tc0"};
      Af2 = new float[] {Pu, Pc};
      Ai2 = new int[] {1, 1};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " P@u@ / T@c@ = ", Sf3, Sc00.Format0(Ft, 2));
    } else {
      Pc = Apc * Fup / 2.0f;    // D2-2 (ASD)

      Sf2=" Apc x Fup / 2.0 =";
      As2 = new string[] {"Apc", "Fup"};
      Af2 = new float[] {Apc, Fup};
      Ai2 = new int[] {2, 0};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " T@c@ = ", " A@pc@. F@up@ / &Omega; = ",Sf3, Sc00.Format0(Pc,1), " kips, *D2-2* ");

      Ft = Pu / Pc;
      Sf2= " Pu / Tc0 =";
      As2 = new string[] {"Pu", "Tc0"};
      Af2 = new float[] {Pu, Pc};
      Ai2 = new int[] {1, 1};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " P@a@ / T@c@ = ", Sf3, Sc00.Format0(Ft, 2));
    }
    if (Ft > Res0) Res0 = Ft;

    //Block Shear:
    if (bolt1 > 0) {
      // Block shear is checked only for bolted connections, and only when the member section type
      // is W, WT, or 2L with strNormal0 equal to "Y". For other cases this part writes nothing and
      // leaves Res0 unchanged.
      if ((Sc3.SType[Sc3.MSection[index] - 1] == "W") || (Sc3.SType[Sc3.MSection[index] - 1] == "WT") ||
          (Sc3.SType[Sc3.MSection[index] - 1] == "2L" && strNormal0 == "Y")) {
        // block shear strength of hole to end (Tension face and Shear face at different direction)
        Sc00.FormStr0(ref n3, str3, "-");
        Sc00.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear:#");
        // Res00 is the gross shear area Agv on two planes, each running from the end edge past n0
        // bolts. Example: n0 = 3, p0 = 3, e0 = 1.5 and tp = 0.5 give 2 x 7.5 x 0.5 = 7.5 in.².
        Res00 = 2f * ((n0 - 1f) * p0 + e0) * tp;
        Sf2=" 2 x [(n0 - 1) x p0 + e0] x tp = ";
        As2 = new string[] {"n0", "p0", "e0","tp"};
        Af2 = new float[] {n0, p0, e0,tp};
        Ai2 = new int[] {0,2,2,2};
        Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 4);
        Sc00.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . t@p@  = ", Sf3, Sc00.Format0(Res00, 2), " in.^2^");
        // Ant holds the value printed as the net shear area. It deducts (n0 - 0.5) holes per
        // plane, because the last bolt's hole is cut by the end. Example with dh = 0.875: 7.5 - 2
        // x 0.875 x 2.5 x 0.5 ≈ 5.31 in.².
        Ant = Res00 - dh * (n0 - 0.5f) * tp * 2f;
        Sf2=" Agv - 2 x dh x (n0 - 0.5) x tp =";
        As2 = new string[] {"Agv", "dh", "tp","n0"};
        Af2 = new float[] {Res00, dh, tp,n0};
        Ai2 = new int[] {2,3,2,0};
        Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 4);
        Sc00.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . t@p@ = ",
                      Sf3, Sc00.Format0(Ant, 2), " in.^2^");
        
        // Anv holds the value printed as the net tension area A_nt: the gage width between the two
        // lines minus one hole. With g0 = 5.5, it is (5.5 - 0.875) x 0.5 ≈ 2.31 in.².
        Anv = (g0 - dh) * tp;
        Sf2= " (g0 - dh) x tp =";
        As2 = new string[] {"dh", "tp","g0"};
        Af2 = new float[] {dh, tp,g0};
        Ai2 = new int[] {3,2,2};
        Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 3);
        Sc00.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@0@ - d@h@) . t@p@ = ", Sf3, Sc00.Format0(Anv, 2), " in.^2^");
        
        if (optLRFD) {
          // First term: shear yielding on the gross area plus tension rupture. Example (LRFD):
          // 0.75 x (2.31 x 65 + 0.6 x 7.5 x 36) = 0.75 x 312.3 ≈ 234.2 kips.
          Vn1 = 0.75f * (Anv * Fup + 0.6f * Res00 * Fyp);
          Sf2= " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
          As2 = new string[] {"Ant", "Fyp", "Agv", "Fup"};
          Af2 = new float[] {Anv, Fyp, Res00, Fup};
          Ai2 = new int[] {2, 0, 2, 0};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 4);
          Sc00.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", Sf3, Sc00.Format0(Vn1, 1), " kips, *J4-5*  ");
          // Second term: shear rupture on the net shear area (the value in Ant) plus tension
          // rupture. With the same numbers: 0.75 x (150.3 + 0.6 x 5.31 x 65) ≈ 268.1 kips.
          Vn2 = 0.75f * (Anv * Fup + 0.6f * Ant * Fup);
          Sf2= " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
          As2 = new string[] {"Ant", "Fup", "Anv"};
          Af2 = new float[] {Anv, Fup, Ant};
          Ai2 = new int[] {2, 0, 2};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 3);
          Sc00.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", Sf3, Sc00.Format0(Vn2, 1), " kips, *J4-5*  ");
          // The smaller of the two terms governs. In the example, Vc = 234.2 kips.
          Vc = Vn1;
          if (Vc > Vn2) Vc = Vn2;

          Sf2= " Min. [ Vc1,  Vc2] =";
          As2 = new string[] {"Vc1", "Vc2"};
          Af2 = new float[] {Vn1, Vn2};
          Ai2 = new int[] {1, 1};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
          Sc00.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", Sf3, Sc00.Format0(Vc, 1), " kips");

          Ft = Pu / Vc;
          Sf2= "  Pu / Vc =";
          As2 = new string[] {"Pu", "Vc"};
          Af2 = new float[] {Pu, Vc};
          Ai2 = new int[] {1, 1};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
          Sc00.FormStr0(ref n3, str3, "   P@u@ / V@c@ = ", Sf3, Sc00.Format0(Ft, 2));
        } else {
          // ASD repeats the same two terms divided by Ω = 2.0 in place of the 0.75 factor.
          Vn1 = (Anv * Fup + 0.6f * Res00 * Fyp) / 2.0f;
          Sf2= " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
          As2 = new string[] {"Ant", "Fyp", "Agv", "Fup"};
          Af2 = new float[] {Anv, Fyp, Res00, Fup};
          Ai2 = new int[] {2, 0, 2, 0};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 4);
          Sc00.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", Sf3, Sc00.Format0(Vn1, 1), " kips, *J4-5*  ");
          Vn2 = (Anv * Fup + 0.6f * Ant * Fup) / 2.0f;
          Sf2= " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
          As2 = new string[] {"Ant", "Fup", "Anv"};
          Af2 = new float[] {Anv, Fup, Ant};
          Ai2 = new int[] {2, 0, 2};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 3);
          Sc00.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", Sf3, Sc00.Format0(Vn2, 1), " kips, *J4-5*  ");
          Vc = Vn1;
          if (Vc > Vn2) Vc = Vn2;
          Sf2= " Min. [ Vc1,  Vc2] =";
          As2 = new string[] {"Vc1", "Vc2"};
          Af2 = new float[] {Vn1, Vn2};
          Ai2 = new int[] {1, 1};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
          Sc00.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", Sf3, Sc00.Format0(Vc, 1), " kips");
          Ft = Pu / Vc;
          Sf2= "  Pu / Vc =";
          As2 = new string[] {"Pu", "Vc"};
          Af2 = new float[] {Pu, Vc};
          Ai2 = new int[] {1, 1};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
          Sc00.FormStr0(ref n3, str3, "   P@a@ / V@c@ = ", Sf3, Sc00.Format0(Ft, 2));
        }
        // Block shear's ratio competes with the yielding and rupture ratios for Res0.
        if (Ft > Res0) Res0 = Ft;
      }
    }
    As2 = null;
    Af2 = null;
    Ai2 = null;
    Sc00 = null;
    Sc3 = null;
  }


  /// <summary>
  /// Brace tension capacity. It works out the gross area Ag and, for bolted members, the effective
  /// net area Ae according to the section type. It then takes yielding on Ag and, when bolted,
  /// fracture on Ae, and sets Res0 from Pu over the smaller capacity.
  /// </summary>
  public void USTenFracture(int bolt1, bool optLRFD, int mid0, float x0, float A0, int n0, float p0, float d1, float b1,
                     float t1, float w1, float dh, int cplate1, float Fy, float Fu, float Pu) {
    // These defaults survive when no branch below sets them. For a section type other than WT, W,
    // L or 2L, Ag stays 1. Pn2 starts at 0 but is only read when bolt1 > 0, the case in which it
    // is always assigned.
    float U = 1.0f, Ae = 1f;
    float Ag = 1f;
    float Pn1,Pn2 = 0f;
    float Pn;
    float Pc1,Pc2,Pc;
    float Pa;

    string[] As2;
    float[] Af2;
    int[] Ai2;
    string Sf2, Sf3;
    View Sc3 = GameObject.Find("Main Camera").GetComponent<View>();
    Commons Sc00 = GameObject.Find("Main Camera").GetComponent<Commons>();
    Sc00.FormStr0(ref n3, str3, "-");
    Sc00.FormStr0(ref n3, str3, "  # Bracing Tensile Capacity:#");
    // The section type string from SType selects which of the blocks below runs. WT, W and L/2L
    // are mutually exclusive.
    int index = Sc3.MemID.IndexOf(mid0);
    //Tension:
    //Gross Section area:
    if (Sc3.SType[Sc3.MSection[index] - 1] == "WT") {
      // WT: the full area A0 is gross. With bolts, two holes of diameter dh through thickness t1
      // are deducted before applying U. Example: Ag = 5, dh = 0.875, t1 = 0.5 and U ≈ 0.83 give Ae
      // ≈ 4.125 x 0.83 ≈ 3.44 in.².
      Sc00.FormStr0(ref n3, str3, "    x@0@ = ", Sc00.Format0(x0, 2), " in.");
      Ag = A0;
      Sc00.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@0@ = ", Sc00.Format0(Ag, 2), " in.^2^");
      // Shear lag factor from the connection length (n0 - 1) x p0, capped at 0.9. Example: x0 = 1,
      // n0 = 3 and p0 = 3 give 1 - 1/6 ≈ 0.83. n0 = 1 divides by zero and a large x0 makes the
      // term zero or negative; U is then taken as 0.
      float Ut = (1f - x0 / (n0 - 1f) / p0);
      // U is clamped to the range 0 to 0.9. The !(Ut > 0) test also catches a NaN Ut and sets U to
      // 0.
      if(Ut>0.9f) U = 0.9f; else if(!(Ut>0f)) U = 0f; else U = Ut;
      Sf2=" Min. {1 - x0 / [(n0-1) x p0],   0.9} = Min [ z1,  0.9] =";
      As2 = new string[] {"x0", "n0", "p0", "z1"};
      Af2 = new float[] {x0, n0, p0, Ut};
      Ai2 = new int[] {2,0,2,2};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 4);
      Sc00.FormStr0(ref n3, str3, " Reduction coefficient:  U = ",
                    " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.9}  = ", Sf3, Sc00.Format0(U, 2));
      if (bolt1 > 0) {
        Ae = (Ag - 2.0f * dh * t1) * U;
        Sf2= " (Ag - 2 x dh x t1) x U =";
        As2 = new string[] {"Ag", "dh","U","t1"};
        Af2 = new float[] {Ag, dh,U,t1};
        Ai2 = new int[] {2,3,2,3};
        Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 4);
        Sc00.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", "(A@g@ - 2 d@h@. t@1@) . U = ",
                    Sf3, Sc00.Format0(Ae, 2), " in.^2^");
      }
    }
    if (Sc3.SType[Sc3.MSection[index] - 1] == "W") {
      // W sections with cplate1 > 0 keep the full area and use a fixed shear lag of 0.75. Two
      // holes of width w1 are deducted. Example: Ag = 10, dh = 0.875 and w1 = 0.5 give 0.75 x
      // 9.125 ≈ 6.84 in.².
      if (cplate1 > 0) {
        // Staggered case
        Sc00.FormStr0(ref n3, str3, "    Shear lag factor = 0.75 ");
        Ag = A0;
        Sc00.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@0@ = ", Sc00.Format0(A0, 2), " in.^2^");
        if (bolt1 > 0) {
          Ae = (Ag - 2.0f * dh * w1) * 0.75f;
          Sf2= " 0.75 x [Ag - 2 x dh x w1] =";
          As2 = new string[] {"Ag", "dh","w1"};
          Af2 = new float[] {Ag, dh,w1};
          Ai2 = new int[] {2,3,3};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 3);
          Sc00.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " 0.75 [A@g@ - 2 d@h@.w@1@] = ",
                    Sf3, Sc00.Format0(Ae, 2), " in.^2^");
        }
      } else {
        //Channel
        Sc00.FormStr0(ref n3, str3, " Shear lag factor for Channel (coped W) = 0.75 ");
        // Otherwise the W is treated as a channel, and a t1 x b1 rectangle is removed from the
        // gross area. Example: A0 = 10, t1 = 0.5 and b1 = 4 give Ag = 8 in.². The same 0.75 factor
        // and two-hole deduction follow.
        Ag = A0 - t1 * b1;
        Sf2= " A0 - t1 x b1 =";
        As2 = new string[] {"A0", "t1","b1"};
        Af2 = new float[] {A0, t1,b1};
        Ai2 = new int[] {2,3,2};
        Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 3);
        Sc00.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@0@ - t@1@ . b@1@ = ", Sf3, Sc00.Format0(Ag, 2), " in.^2^");
        if (bolt1 > 0) {
          Ae = (Ag - 2.0f * dh * w1) * 0.75f;
          Sf2= " 0.75 x [Ag - 2 x dh x w1] =";
          As2 = new string[] {"Ag", "dh","w1"};
          Af2 = new float[] {Ag, dh,w1};
          Ai2 = new int[] {2,3,3};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 3);
          Sc00.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " 0.75 [A@g@ - 2 d@h@.w@1@] = ",
                     Sf3, Sc00.Format0(Ae, 2), " in.^2^");
        }
      }
    }
    // Angles: gross area is A0 in either case. U is computed only for bolted members, because only
    // the fracture check uses Ae.
    if (Sc3.SType[Sc3.MSection[index] - 1] == "L" || Sc3.SType[Sc3.MSection[index] - 1] == "2L") {
      Sc00.FormStr0(ref n3, str3, " x@0@ = ", x0.ToString(), " in.");
      Ag = A0;
      Sc00.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@0@ = ", Sc00.Format0(Ag, 2), " in.^2^");

      if (bolt1 > 0) {
        // Same clamped shear lag as the WT case. For example, x0 = 1.2, n0 = 4 and p0 = 3 give 1 -
        // 1.2/9 ≈ 0.87.
        float Ut = (1f - x0 / (n0 - 1f) / p0);
        
        if(Ut>0.9f) U = 0.9f; else if(!(Ut>0f)) U = 0f; else U = Ut;

        Sf2=" Min. {1 - x0 / [(n0-1) x p0],   0.9} = Min. [ z1,  0.9] =";
        As2 = new string[] {"x0", "n0", "p0", "z1"};
        Af2 = new float[] {x0, n0, p0, Ut};
        Ai2 = new int[] {2,0,2,2};
        Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 4);
        Sc00.FormStr0(ref n3, str3, " Reduction coefficient:  U = ",
                    " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.9}  = ", Sf3, Sc00.Format0(U, 2));
      
        // A double angle deducts two holes (one per angle). A single angle deducts one, giving Ae
        // = (Ag - dh x t1) x U.
        if (Sc3.SType[Sc3.MSection[index] - 1] == "2L") {
          Ae = (Ag - 2.0f * dh * t1) * U;
          Sf2= " (Ag - 2 x dh x t1) x U =";
          As2 = new string[] {"Ag", "dh","U","t1"};
          Af2 = new float[] {Ag, dh,U,t1};
          Ai2 = new int[] {2,3,2,3};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 4);
          Sc00.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " (A@g@ - 2 x d@h@.t@1@). U = ",
                    Sf3, Sc00.Format0(Ae, 2), " in.^2^");
         
        } else {
          // singel angle
          Ae = (Ag - dh * t1) * U;
          Sf2= " (Ag - dh x t1) x U =";
          As2 = new string[] {"Ag", "dh","U","t1"};
          Af2 = new float[] {Ag, dh,U,t1};
          Ai2 = new int[] {2,3,2,3};
          Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 4);
          Sc00.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " (A@g@ - d@h@.t@1@).U = ",
                    Sf3, Sc00.Format0(Ae, 2), " in.^2^");
        }
      }
    }
    
    
    // Yielding on Ag always applies. Fracture on Ae applies only when bolted. Factors are φ = 0.9
    // / 0.75 for LRFD and Ω = 1.67 / 2.0 for ASD.
    if (optLRFD) {
      Pn1 = 0.9f * Ag * Fy; // Yielding (LRFD) D2-1
      
      Sf2=" 0.9 x Ag x Fy =";
      As2 = new string[] {"Ag", "Fy"};
      Af2 = new float[] {Ag, Fy};
      Ai2 = new int[] {2,0};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@g@ . F@y@ = ", Sf3, Sc00.Format0(Pn1, 1), " kips, *D2-1* ");
      if (bolt1 > 0) {
        // Example (LRFD): Ae = 3.44 and Fu = 65 give 0.75 x 3.44 x 65 ≈ 167.7 kips. This is below
        // the yield value of 0.9 x 5 x 50 = 225 kips.
        Pn2 = 0.75f * Ae * Fu; // Rupture (LRFD) D2-2
        
        Sf2=" 0.75 x Ae x Fu =";
        As2 = new string[] {"Ae", "Fu"};
        Af2 = new float[] {Ae, Fu};
        Ai2 = new int[] {2,0};
        Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
        Sc00.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@u@ = ", Sf3, Sc00.Format0(Pn2, 1), " kips, *D2-2* ");
      }
    } else {
      Pn1 = Ag * Fy / 1.67f; // Yielding (ASD) D2-1
      
      Sf2=" Ag x Fy / 1.67 =";
      As2 = new string[] {"Ag", "Fy"};
      Af2 = new float[] {Ag, Fy};
      Ai2 = new int[] {2,0};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " A@g@ . F@y@ / &Omega; = ", Sf3, Sc00.Format0(Pn1, 1), " kips, *D2-1* ");
      if (bolt1 > 0) {
        Pn2 = Ae * Fu / 2.0f; // Rupture (ASD) D2-2
        
        Sf2=" Ae x Fu / 2.0 =";
        As2 = new string[] {"Ae", "Fu"};
        Af2 = new float[] {Ae, Fu};
        Ai2 = new int[] {2,0};
        Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
        Sc00.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@u@ / &Omega; = ", Sf3, Sc00.Format0(Pn2, 1), " kips, *D2-2* ");
      }
    }
    // With bolts, the lower of yielding and fracture governs: 167.7 kips in the example. Without
    // bolts, yielding alone sets the capacity.
    if (bolt1 > 0) {
      Pn = Pn1;
      if (Pn2 < Pn) Pn = Pn2;
      
      Sf2= " Min. [ Tc1,  Tc2] =";
      As2 = new string[] {"Tc1", "Tc2"};
      Af2 = new float[] {Pn1, Pn2};
      Ai2 = new int[] {1,1};
      Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
      Sc00.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", Sf3, Sc00.Format0(Pn, 1), " kips");
    } else {
      Pn = Pn1;
      Sc00.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " T@c1@ = ", Sc00.Format0(Pn, 1), " kips");
    }
    // Example: Pu = 120 over Pn = 167.7 gives 0.72. Pu keeps its sign, so a compressive load
    // yields a negative ratio.
    Pa = Pu/Pn;
    
    Sf2= " Pu / Tc0 =";
    As2 = new string[] {"Pu", "Tc0"};
    Af2 = new float[] {Pu, Pn};
    Ai2 = new int[] {1,1};
    Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
    if (optLRFD) {
      Sc00.FormStr0(ref n3, str3, " P@u@ / T@c@ = ", Sf3, Sc00.Format0(Pa,2));
    } else {
      Sc00.FormStr0(ref n3, str3, " P@a@ / T@c@ = ", Sf3, Sc00.Format0(Pa,2));
    }
    if(Pa> Res0) Res0=Pa;
    As2 = null;
    Af2 = null;
    Ai2 = null;
    Sc00 = null;
    Sc3 = null;
  }


  /// <summary>
  /// Whitmore section properties for a rectangular plate of thickness tp and width bw. The outputs
  /// feed the compression check's Apc and ry.
  /// </summary>
  public void USGrossSec(float tp, float bw, out float Apc, out float ry) {
    // Calculate the Whitmore Prop
    // tp: gusset plate thickness, in.
    // bw: Whitmore width, in.
    // Apc: Gross area for Whitmore section, in.^2
    // ry: radius of gyration of U-shape Whitmore section, in.
    
    string[] As2;
    float[] Af2;
    int[] Ai2;
    string Sf2, Sf3;
    Commons Sc00 = GameObject.Find("Main Camera").GetComponent<Commons>();
    Sc00.FormStr0(ref n3, str3, "-");
    Sc00.FormStr0(ref n3, str3, "  #Calculate Gusset Plate Gross Area Properties:#");
    Sc00.FormStr0(ref n3, str3, "-");
    // Gross area of the Whitmore strip, used as Apc for both compression and tension checks.
    // Example: tp = 0.5 and bw = 12 give 6 in.².
    Apc = tp * bw; // Compression
    // 3.464 is √12, so ry = tp/√12 is the radius of gyration of a rectangle about its thin
    // direction. Example: tp = 0.5 gives ry ≈ 0.144 in.
    ry = tp / 3.464f;
    
    Sf2= " tp x Bw = ";
    As2 = new string[] {"tp", "Bw"};
    Af2 = new float[] {tp, bw};
    Ai2 = new int[] {3,2};
    Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 2);
    Sc00.FormStr0(ref n3, str3, "   Gross area of the Whitmore section: A@pc@ = ", " t@p@ . B@w@ = ",
                  Sf3, Sc00.Format0(Apc, 2), " in.^2^");
    Sf2= " tp / 3.464 = ";
    As2 = new string[] {"tp"};
    Af2 = new float[] {tp};
    Ai2 = new int[] {3};
    Sf3 = Sc00.StrFormu(Sf2, As2, Af2, Ai2, 1);
    Sc00.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@y@ = ", " t@p@ / (12)^0.5^ = ",
                  Sf3, Sc00.Format0(ry, 3), " in.");
    As2 = null;
    Af2 = null;
    Ai2 = null;
    Sc00 = null;
  }
}
