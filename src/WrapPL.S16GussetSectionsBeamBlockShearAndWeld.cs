/*
 * Checks a gusset plate and its beam connections, and writes each step into a formula report
 * through the Commons component on the Main Camera. Section22 and Section11 check the two
 * cantilever parts of the gusset for combined shear and bending stress and for lateral torsional
 * buckling. BlockShearBeam2 and BlockShearBeam1 check block shear of the bolted angles, and
 * WeldBeam2 checks the weld group for Beam-2. The axial force |Pf| is split by the angle a in
 * degrees: the sine part goes to Beam-2 and Section 2-2, and the cosine part goes to Beam-1 and
 * Section 1-1. Each method only raises the shared field Res0, so it keeps the largest
 * demand-to-capacity ratio. Report lines pass the shared n3 by reference, so the order of calls
 * sets the order of the report.
 */
using UnityEngine;


public partial class WrapPL : MonoBehaviour
{
    //#2#### Road level       
	public void Section22(float Pf, float a, float tp, float L1, float L11, float L22, float Fyp)
    {
		// The Commons component is looked up on every call, and all report formatting below goes
		// through it. This check covers the gusset part beside Beam-2: the sine component of Pf
		// acts at lever arm L1 over a section of depth L22 and thickness tp.
		Commons comm = GameObject.Find("Main Camera").GetComponent<Commons>();

		// Es and Gs are steel moduli in MPa and are used only in the buckling resistance. Forces
		// are in kN, lengths in mm, moments in kN·mm and stresses in MPa.
		float V1=0, M1=0, S1=0, R22=0, Ratio0=0, Es=200000, Gs=77000;
		// Symb0, Val0 and Deg0 are scratch arrays shared by every formula line. Each step
		// overwrites the first few entries and passes StrFormu how many it filled. Entries left
		// over from an earlier step are not cleared.
		string[] Symb0 = new string[6];
		float[] Val0 = new float[6];
		int[] Deg0 = new int[6];
		string TextB0, TextB1; //Beam

		comm.FormStr0(ref n3, str3, "-");
		comm.FormStr0(ref n3, str3, "  # Check Stress at Section 2-2  (gusset plate cantilver part with Beam-2)#");
		comm.FormStr0(ref n3, str3, "    *Assume: load factor = 1.25 *");
		
		// Degrees become radians with 3.14 rather than Mathf.PI, and the division by 1.25 removes
		// the load factor named in the line above. Example: Pf = -300 kN and a = 45 give
		// sin(0.785) ≈ 0.7068, so V ≈ 300 × 0.7068 / 1.25 ≈ 169.6 kN. The sign of Pf is dropped
		// here and matters only in the buckling branch.
		V1=Mathf.Abs(Pf) * Mathf.Sin(a*3.14f/180) / 1.25f; //Vu at face of col.[kN]
		M1=V1 * L1; //Mu at face of col. [kNmm]
		// Elastic section modulus of the tp by L22 rectangle. With tp = 10 and L22 = 300 it is
		// 150,000 mm³, and the area is 3,000 mm².
		S1 = tp * L22 * L22 / 6; // tp* L22*L22/6 [mm3], Section modulus of base plate under biaxial forces
		// The 1000 factor turns kN into N so the stresses come out in MPa. Continuing with L1 =
		// 200: M ≈ 33,925 kN·mm, the shear stress is ≈ 56.5 MPa and the bending stress is ≈ 226.2
		// MPa. The result is (3 × 56.5² + 226.2²)^0.5 ≈ 246 MPa.
		R22 = Pow0(3 * Pow0(V1*1000/(L22*tp), 2) + Pow0(M1*1000/S1, 2), 0.5f); //3f(f2) = [3(V/(B1 x ta))^2 + (M/S)^2]^0.5[MPa]
		
		TextB1 = " |Pf| x sin(a) / 1.25 = "; 
		Symb0[0]="Pf"; Symb0[1]="a";
		Val0[0]=Pf; Val0[1]= a;
		Deg0[0]=0; Deg0[1]=0;
		TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
		comm.FormStr0(ref n3, str3, "    Shear on section 2-2:   V = ", " P@f@ . sin(!a!) / 1.25 = ", TextB0, comm.Format0(V1, 0)," kN");
		TextB1 = " V x L1 = "; 
		Symb0[0]="V"; Symb0[1]="L1"; 
		Val0[0]=V1; Val0[1]=L1;
		Deg0[0]=0; Deg0[1]=0;
		TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
		comm.FormStr0(ref n3, str3, "    Bending moment on section 2-2:   M = ", " V . L@1@ = ", TextB0, comm.Format0(M1, 0), " kN.mm");
		TextB1 = " tp x L22 = "; 
		Symb0[0]="tp"; Symb0[1]="L22"; 
		Val0[0]=tp; Val0[1]=L22; 
		Deg0[0]=1; Deg0[1]=0;
		TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
		// The printed area and modulus are recomputed from L22*tp here rather than taken from S1,
		// so these expressions must match the ones used in the calculation.
		comm.FormStr0(ref n3, str3, "    Area of section 2-2:   A@22@ = ", " t@p@ . L@22@ = ", TextB0 , comm.Format0(L22*tp, 0), " mm^2^");
		TextB1 = " tp x L22^2^/6 = "; 
		Symb0[0]="tp"; Symb0[1]="L22"; 
		Val0[0]=tp; Val0[1]=L22; 
		Deg0[0]=1; Deg0[1]=0;
		TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
		comm.FormStr0(ref n3, str3, "    Section modulus of section 2-2:   S@22@ = ", " t@p@ . L@22@^2^/6 = ", TextB0 , comm.Format0(L22*L22*tp/6, 0), " mm^3^");
		TextB1 = " [3 x (V x 1,000 / A22)^2^ + (M x 1,000 / S22)^2^]^0.5^ = "; 
		Symb0[0]="V"; Symb0[1]="A22"; Symb0[2]="M"; Symb0[3]="S22"; 
		Val0[0]=V1; Val0[1]=L22*tp; Val0[2]=M1; Val0[3]=L22*L22*tp/6; 
		Deg0[0]=1; Deg0[1]=0; Deg0[2]=0; Deg0[3]=0;
		TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 4);
		comm.FormStr0(ref n3, str3, "   Maximum stress of section 2-2:   !s! = ", " [3(V  / A@22@)^2^ + (M / S@22@)^2^]^0.5^ = ", TextB0, comm.Format0(R22, 0), " MPa");
		
        // The limit is 0.6 Fyp. With Fyp = 350 the example gives 246 / 210 ≈ 1.17.
        Ratio0 = R22 / (0.6f * Fyp);  //f2/(0.6Fyp)=[3(V/A)^2+(M/S)^2]^0.5/(0.6Fyp)
        TextB1 = "  S0 / (0.6 x Fyp) ="; 
        Symb0[0]="S0"; Symb0[1]="Fyp"; 
        Val0[0]=R22; Val0[1]=Fyp; 
        Deg0[0]=0; Deg0[1]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, "  !s! / (0.6 F@yp@)= ", TextB0, comm.Format0(Ratio0, 2));
        // Res0 is raised to this ratio only if the ratio is larger, so an earlier, larger result
        // is kept.
        if (Ratio0 > Res0) {Res0 = Ratio0;}
		
		comm.FormStr0(ref n3, str3, "-");
        comm.FormStr0(ref n3, str3, "  *Lateral Torsional Buckling, Reference:  Dowswell, B. (2004), Engineering Journal, AISC, 3rd Quarter,  pp. 135-147* ");
        // Multiplying by 1.25 undoes the earlier reduction, so Mf equals |Pf| sin(a) × L1. In the
        // example Mf ≈ 1.25 × 169.6 × 200 ≈ 42,400 kN·mm.
        M1 = 1.25f * V1 * L1; //kNmm
        TextB1 = " 1.25 x V x L1 = "; 
        Symb0[0]="V"; Symb0[1]="L1"; 
        Val0[0]=V1; Val0[1]=L1;
        Deg0[0]=0; Deg0[1]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, " Factored Bending moment on section 2-2:   M@f@ = ", " 1.25 V . L@1@ = ", TextB0 , comm.Format0(M1, 0), " kN.mm");
        // Positive Pf uses L1 alone as the length. Zero or negative Pf uses the longer L1 + L11/2,
        // which lowers the resistance.
        if (Pf > 0){
            // R22 now holds the resistance Mr and replaces the stress. sqrt(Es·Gs) ≈ 124,097, and
            // multiplying by 0.9 × 0.94 gives ≈ 104,986. With L22 = 300, tp = 10 and L1 = 200, Mr
            // ≈ 157,479 kN·mm after dividing N·mm by 1000.
            R22=0.9f*0.94f*Pow0(Es*Gs,0.5f)*L22*Pow0(tp,3)/L1/1000; //tension on p.c. of gusset
            TextB1 = " 0.9 x 0.94 x (Es0 x Gs0)^0.5^ x L22 x tp^3^ / L1 = "; 
            Symb0[0]="Es0"; Symb0[1]="Gs0"; Symb0[2]="L22"; Symb0[3]="tp"; Symb0[4]="L1"; 
            Val0[0]=Es; Val0[1]=Gs; Val0[2]=L22; Val0[3]=tp; Val0[4]=L1;
            Deg0[0]=0; Deg0[1]=0; Deg0[2]=1; Deg0[3]=1; Deg0[4]=1;
            TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 5);
            comm.FormStr0(ref n3, str3, "   M@r@ = !f! 0.94 (E . G)^0.5^ .L@22@ .t@p@^3^ / L@1@ = ", TextB0 , comm.Format0(R22, 0), " kN.mm");

        }else{
            // With L11 = 200 the divisor becomes 300 instead of 200, so the example resistance
            // drops to about 104,986 kN·mm.
            R22 = 0.9f*0.94f*Pow0(Es*Gs,0.5f)*L22*Pow0(tp,3)/(L1+L11/2)/1000; //comp. on p.c. of gusset
            TextB1 = " 0.9 x 0.94 x (Es0 x Gs0)^0.5^ x L22 x tp^3^ / (L1 + L11/2) = "; 
            Symb0[0]="Es0"; Symb0[1]="Gs0"; Symb0[2]="L11";Symb0[3]="tp"; Symb0[4]="L22"; Symb0[5]="L1"; 
            Val0[0]=Es; Val0[1]=Gs; Val0[2]=L11; Val0[3]=tp; Val0[4]=L22; Val0[5]=L1;
            Deg0[0]=0; Deg0[1]=0; Deg0[2]=1; Deg0[3]=1; Deg0[4]=1; Deg0[5]=1;
            TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 6);
            comm.FormStr0(ref n3, str3, "   M@r@ = !f! 0.94 (E . G)^0.5^ .L@22@ .t@p@^3^ / (L@1@ + L@11@/2) = ", TextB0 , comm.Format0(R22, 0), " kN.mm");
        }
        // For the example with Pf = -300: 42,400 / 104,986 ≈ 0.40.
        Ratio0 = M1 / R22; //kNmm
        TextB1 = "  M / Mr ="; 
        Symb0[0]="Mr"; Symb0[1]="M"; 
        Val0[0]=R22; Val0[1]=M1; 
        Deg0[0]=0; Deg0[1]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, " M@f@ / M@r@ = ", TextB0, comm.Format0(Ratio0, 2));

        if (Ratio0 > Res0) {Res0 = Ratio0;}
    }
    //#2#### End - road level         

    //#1#### beam level, gusset angle
    public void Section11(float Pf, float a, float tp, float L2, float L11, float L22, float Fyp)
    {
        // Mirrors Section22 for the gusset part beside Beam-1. The cosine component of Pf acts at
        // lever L2 over a section of depth L11, and the buckling branch adds L22/2 where Section22
        // added L11/2.
        Commons comm = GameObject.Find("Main Camera").GetComponent<Commons>();

        float V1=0, M1=0, S1=0, R11=0, Ratio0=0, Es=200000, Gs=77000;
        string[] Symb0 = new string[6];
        float[] Val0 = new float[6];
        int[] Deg0 = new int[6];
        string TextB0, TextB1; //Beam

        comm.FormStr0(ref n3, str3, "-");
        comm.FormStr0(ref n3, str3, "  # Check Stress at Section 1-1 (gusset plate cantilver part with Beam-1) #");
        comm.FormStr0(ref n3, str3, "    *Assume: load factor =1.25 *");
        // Same 1.25 reduction as in Section22, but with cos(a). At a = 45, a gusset with L2 = L1
        // and L11 = L22 reports the same stresses and ratios in both sections.
        V1 = Mathf.Abs(Pf) * Mathf.Cos(a*3.14f/180) / 1.25f; //Vu[kN]
        M1 = V1 * L2; //Mu[kNmm]
        S1 = tp * L11 * L11 / 6; // tpL11*L11/6[mm3]
        // Uses the same combination as Section22: the squared shear stress is weighted by 3 and
        // added to the squared bending stress, with kN converted to N.
        R11 = Pow0(3 * Pow0(V1*1000 /(L11*tp), 2) + Pow0(M1*1000/S1, 2), 0.5f); //3f(f1) = [3(V/(B1 x ta))^2 + (M/S)^2]^0.5 [MPa]

        TextB1 = " |Pf| x cos(a) / 1.25 = "; 
        Symb0[0]="Pf"; Symb0[1]="a"; 
        Val0[0]=Pf; Val0[1]=a; 
        Deg0[0]=0; Deg0[1]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, " Shear on section 1-1:   V = ", " P@f@ . cos(!a!) / 1.25 = ", TextB0, comm.Format0(V1, 0)," kN");
        TextB1 = " V x L2 = "; 
        Symb0[0]="V"; Symb0[1]="L2";
        Val0[0]=V1; Val0[1]=L2; 
        Deg0[0]=0; Deg0[1]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, "    Bending moment on section 1-1:   M = ", " V . L@2@ = ", TextB0 , comm.Format0(M1, 0), " kN.mm");
        TextB1 = " tp x L11 = "; 
        Symb0[0]="tp"; Symb0[1]="L11"; 
        Val0[0]=tp; Val0[1]=L11; 
        Deg0[0]=1; Deg0[1]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, "    Area of section 1-1:   A@11@ = ", " t@p@ . L@11@ = ", TextB0 , comm.Format0(L11*tp, 0), " mm^2^");
        TextB1 = " tp x L11^2^/6 = "; 
        Symb0[0]="tp"; Symb0[1]="L11"; 
        Val0[0]=tp; Val0[1]=L11; 
        Deg0[0]=1; Deg0[1]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, " Section modulus of section 1-1:   S@11@ = ", " t@p@ . L@11@^2^/6 = ", TextB0 , comm.Format0(L11*L11*tp/6, 0), " mm^3^");
        TextB1 = " [3 x (V x 1,000 / A11)^2^ + (M x 1,000 / S11)^2^]^0.5^ = "; 
        Symb0[0]="V"; Symb0[1]="A11"; 
        Symb0[2]="M"; Symb0[3]="S11"; 
        Val0[0]=V1; Val0[1]=L11*tp; 
        Val0[2]=M1; Val0[3]=L11*L11*tp/6; 
        Deg0[0]=1; Deg0[1]=0; 
        Deg0[2]=0; Deg0[3]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 4);
        comm.FormStr0(ref n3, str3, "  Maximum stress of section 1-1:   !s! = ", " [3(V  / A@11@)^2^ + (M / S@11@)^2^]^0.5^ = ", TextB0, comm.Format0(R11, 0), " MPa");
        // The limit is again 0.6 Fyp, and the ratio feeds the same running maximum.
        Ratio0 = R11 / (0.6f * Fyp);  //f1/(0.6Fyp)
        TextB1 = "  S0 / (0.6 x Fyp) ="; 
        Symb0[0]="S0"; Symb0[1]="Fyp"; 
        Val0[0]=R11; Val0[1]=Fyp; 
        Deg0[0]=0; Deg0[1]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, "  !s! / (0.6 F@yp@)= ", TextB0, comm.Format0(Ratio0, 2));
        if (Ratio0 > Res0) {Res0 = Ratio0;}

		comm.FormStr0(ref n3, str3, "-");
        comm.FormStr0(ref n3, str3, "  *Lateral Torsional Buckling, Reference:  Dowswell, B. (2004), Engineering Journal, AISC, 3rd Quarter,  pp. 135-147* ");
        // As in Section22, this equals |Pf| cos(a) × L2.
        M1=1.25f*V1*L2; //kNmm
        TextB1 = " 1.25 x V x L2 = "; 
        Symb0[0]="V"; Symb0[1]="L2"; 
        Val0[0]=V1; Val0[1]=L2; 
        Deg0[0]=0; Deg0[1]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, "    Factored Bending moment on section 1-1:   M@f@ = ", " 1.25 V . L@2@ = ", TextB0 , comm.Format0(M1, 0), " kN.mm");
        // Positive Pf divides by L2 only. Zero or negative Pf divides by L2 + L22/2, which gives a
        // lower Mr for the same plate.
        if (Pf > 0){
            R11=0.9f*0.94f*Pow0(Es*Gs,0.5f)*L11*Pow0(tp,3)/L2/1000; //comp.
            TextB1 = " 0.9 x 0.94 x (Es0 x Gs0)^0.5^ x L11 x tp^3^ / L2 = "; 
            Symb0[0]="Es0"; Symb0[1]="Gs0"; Symb0[2]="L11";Symb0[3]="tp"; Symb0[4]="L2"; 
            Val0[0]=Es; Val0[1]=Gs; Val0[2]=L11; Val0[3]=tp; Val0[4]=L2;
            Deg0[0]=0; Deg0[1]=0; Deg0[2]=1; Deg0[3]=1; Deg0[4]=1;
            TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 5);
            comm.FormStr0(ref n3, str3, "   M@r@ = !f! 0.94 (E . G)^0.5^ .L@11@ .t@p@^3^ / L@2@ = ", TextB0 , comm.Format0(R11, 0), " kN.mm");
        }else{
            // R11 is reused to hold Mr. The symbol lists in the two branches are ordered
            // differently, but each name is paired with its own value.
            R11=0.9f*0.94f*Pow0(Es*Gs,0.5f)*L11*Pow0(tp,3)/(L2+L22/2)/1000; //tension
            TextB1 = " 0.9 x 0.94 x (Es0 x Gs0)^0.5^ x L11 x tp^3^ / (L2 + L22/2) = "; 
            Symb0[0]="Es0"; Symb0[1]="Gs0"; Symb0[2]="L22"; Symb0[3]="tp"; Symb0[4]="L11"; Symb0[5]="L2";
            Val0[0]=Es; Val0[1]=Gs; Val0[2]=L22; Val0[3]=tp; Val0[4]=L11; Val0[5]=L2; 
            Deg0[0]=0; Deg0[1]=0; Deg0[2]=1; Deg0[3]=1; Deg0[4]=1; Deg0[5]=1;
            TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 6);
            comm.FormStr0(ref n3, str3, " M@r@ = !f! 0.94 (E . G)^0.5^ .L@11@ .t@p@^3^ / (L@2@ + L@22@ / 2) = ", TextB0 , comm.Format0(R11, 0), " kN.mm");
        }
        // Mf over Mr. Both are in kN·mm, so the ratio has no units.
        Ratio0 = M1 / R11; //kNmm
        TextB1 = "  M / Mr ="; 
        Symb0[0]="Mr"; Symb0[1]="M"; 
        Val0[0]=R11; Val0[1]=M1; 
        Deg0[0]=0; Deg0[1]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, " M@f@ / M@r@ = ", TextB0, comm.Format0(Ratio0, 2));
        if (Ratio0 > Res0) {Res0 = Ratio0;}

    }
    //#1#### End, beam level + gusset plate angle for L22

    //#1#### Beam level, bolt    
    public void BlockShearBeam2(int n2, float p2, float g2, float e2, float ta, float La, float Fy, float Fu, float Pf, float a, float d0)
    {
        // Computes block shear resistance of the angle bolted to Beam-2 from n2 bolts at pitch p2,
        // end distance e2 and gauge g2, and compares it with the sine component of Pf.
        Commons comm = GameObject.Find("Main Camera").GetComponent<Commons>();

        float Agv=0, Ant=0, Rn=0, Ratio0=0; //Gross area, Net area for angle
        string[] Symb0 = new string[5];
        float[] Val0 = new float[5];
        int[] Deg0 = new int[5];
        string TextB0, TextB1; //Beam

        comm.FormStr0(ref n3, str3, "-");
        comm.FormStr0(ref n3, str3, "  # Block Shear of Angle for Beam - 2#  *Cl. 13.11* ");
        //for beam     
        Agv = ((n2 - 1) * p2 + e2) * ta; //Agv for beam
        TextB1 = " [(n2 - 1) x p2 + e2] x ta = "; 
        Symb0[0]="n2"; Symb0[1]="p2"; Symb0[2]="e2"; Symb0[3]="ta"; 
        Val0[0]=n2; Val0[1]=p2; Val0[2]=e2; Val0[3]=ta; 
        Deg0[0]=0; Deg0[1]=0; Deg0[2]=1; Deg0[3]=1;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 4);
        comm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " [(n@2@ - 1) . p@2@ + e@2@] . t@a@  = ", TextB0, comm.Format0(Agv, 1), " mm^2^");
        // The tension plane runs from the bolt line to the angle edge (La − g2), less half of a
        // hole of diameter d0 + 2. With La = 100, g2 = 55 and d0 = 22 it is 450 − 120 = 330 mm².
        Ant = (La - g2) * ta - (d0 + 2f) / 2f * ta; //Ant for Beam
        TextB1 = " (La - g2) x ta - (d0 + 2) x ta / 2 ="; 
        Symb0[0]="d0"; Symb0[1]="La"; Symb0[2]="ta"; Symb0[3]="g2"; 
        Val0[0]=d0; Val0[1]=La; Val0[2]=ta; Val0[3]=g2; 
        Deg0[0]=0; Deg0[1]=0; Deg0[2]=1; Deg0[3]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 4);
        comm.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (L@a@ - g@2@) . t@a@ - (d@0@ + 2). t@a@ /2 = ", TextB0, comm.Format0(Ant, 1), " mm^2^");
        // Applies 0.75 overall, 0.6 on the tension term and the mean of Fy and Fu on the shear
        // term, then converts N to kN. Example with Fy = 300 and Fu = 450: 0.75 × (89,100 +
        // 416,250) / 1000 ≈ 379.0 kN.
        Rn = 0.75f * (0.6f * Ant * Fu + 0.6f * Agv * (Fy + Fu) / 2f) / 1000f; // Rn[kN]
        TextB1 = " 0.75 x [0.6 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 ="; 
        Symb0[0]="Ant"; Symb0[1]="Fu"; Symb0[2]="Agv"; Symb0[3]="Fy"; 
        Val0[0]=Ant; Val0[1]=Fu; Val0[2]=Agv; Val0[3]=Fy; 
        Deg0[0]=1; Deg0[1]=0; Deg0[2]=1; Deg0[3]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 4);
        comm.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", TextB0, comm.Format0(Rn, 1), " kN");
        // Converts degrees with 3.14159 and applies no 1.25 reduction. Pf = 300 at 45° gives 212.1
        // / 379.0 ≈ 0.56.
        Ratio0 = Mathf.Abs(Pf) * Mathf.Sin(a * 3.14159f / 180) / Rn;
        TextB1 = "  |Pf|. sin(a) / Vr ="; 
        Symb0[0]="Pf"; Symb0[1]="Vr"; Symb0[2]="a";
        Val0[0]=Pf; Val0[1]=Rn; Val0[2]=a; 
        Deg0[0]=0; Deg0[1]=0; Deg0[2]=1;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 3);
        comm.FormStr0(ref n3, str3, " P@f@. sin(!a!) / V@r@ = ", TextB0, comm.Format0(Ratio0, 2));
        if (Ratio0 > Res0) {Res0 = Ratio0;}
    }
    //#1#### End - Beam level, bolt    

    //#1#### Beam level, bolt    
    public void BlockShearBeam1(int n1, float p1, float g1, float e1, float ta, float La, float Fy, float Fu, float Pf, float a, float d0)
    {
        // Same block shear check for the Beam-1 angle, using n1, p1, e1 and g1 and loaded by the
        // cosine component of Pf.
        Commons comm = GameObject.Find("Main Camera").GetComponent<Commons>();
        float Agv=0, Ant=0, Rn=0, Ratio0=0; //Gross area, Net area for angle
        string[] Symb0 = new string[5];
        float[] Val0 = new float[5];
        int[] Deg0 = new int[5];
        string TextB0, TextB1; 

        comm.FormStr0(ref n3, str3, "-");
        comm.FormStr0(ref n3, str3, "  # Block Shear of Angle for Beam - 1 #  *Cl. 13.11* ");
        // With n1 = 1 the shear length is just e1.
        Agv = ((n1 - 1) * p1 + e1) * ta; //Agv for beam-1
        TextB1 = " [(n1 - 1) x p1 + e1] x ta = "; 
        Symb0[0]="n1"; Symb0[1]="p1"; Symb0[2]="e1"; Symb0[3]="ta"; 
        Val0[0]=n1; Val0[1]=p1; Val0[2]=e1; Val0[3]=ta; 
        Deg0[0]=0; Deg0[1]=0; Deg0[2]=1; Deg0[3]=1;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 4);
        comm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " [(n@1@ - 1) . p@1@ + e@1@] . t@a@  = ", TextB0, comm.Format0(Agv, 1), " mm^2^");
        // Deducts half of one hole of diameter d0 + 2 across the thickness ta, the same as for
        // Beam-2.
        Ant = (La - g1) * ta - (d0 + 2f) / 2f * ta; //for beam-1
        TextB1 = " (La - g1) x ta - (d0 + 2) x ta / 2 ="; 
        Symb0[0]="d0"; Symb0[1]="La"; Symb0[2]="ta"; Symb0[3]="g1"; 
        Val0[0]=d0; Val0[1]=La; Val0[2]=ta; Val0[3]=g1; 
        Deg0[0]=0; Deg0[1]=0; Deg0[2]=1; Deg0[3]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 4);
        comm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (L@a@ - g@1@) . t@a@ - (d@0@ + 2). t@a@ /2 = ", TextB0, comm.Format0(Ant, 1), " mm^2^");
 
        // Uses the same factors as the Beam-2 check, so equal geometry gives an equal Rn.
        Rn = 0.75f * (0.6f * Ant * Fu + 0.6f * Agv * (Fy + Fu) / 2f) / 1000f; // Rn[kN]
        TextB1 = " 0.75 x [0.6 x Ant x Fu + 0.6 x Agv x (Fy+ Fu)/2 ] / 1,000 ="; 
        Symb0[0]="Ant"; Symb0[1]="Fu"; Symb0[2]="Agv"; Symb0[3]="Fy"; 
        Val0[0]= Ant; Val0[1]=Fu; Val0[2]=Agv; Val0[3]=Fy; 
        Deg0[0]=1; Deg0[1]=0; Deg0[2]=1; Deg0[3]=0;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 4);
        comm.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [ U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", TextB0, comm.Format0(Rn, 1), " kN");
         // Takes the cosine share of Pf. With a = 0, all of |Pf| goes to Beam-1 and the Beam-2
         // ratio is zero.
         Ratio0 = Mathf.Abs(Pf) * Mathf.Cos(a * 3.14159f / 180) / Rn;
        TextB1 = "  |Pf|. cos(a) / Vr ="; 
        Symb0[0]="Pf"; Symb0[1]="Vr"; Symb0[2]="a";
        Val0[0]=Pf; Val0[1]=Rn; Val0[2]=a; 
        Deg0[0]=0; Deg0[1]=0; Deg0[2]=1;
        TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 3);
        comm.FormStr0(ref n3, str3, "   P@f@ . cos(!a!) / V@r@ = ", TextB0, comm.Format0(Ratio0, 2));
        if (Ratio0 > Res0) {Res0 = Ratio0;}
    }
    //#1#### End - Beam level, bolt   

    //#1#### Beam level, weld    
    public void WeldBeam2(float Pf, float a, float e4, float wa, float wh, float e2, float p2, int n2, float Fup, float w0, float Xu)
    {          
        // Checks the Beam-2 weld against the unreduced sine component of Pf. From the total length
        // 2Lx + Ly in the formulas, the group has two legs of length Lx and one of length Ly.
        Commons comm = GameObject.Find("Main Camera").GetComponent<Commons>();
        float Ratio0=0, Rdfrb0=0, Ruset=0,  Rult0=0, Simin, x0, xe, Pf0, Ss, S1, S11, T0;
        float Lw1, Lw22, Lu;
        string[] Symb0 = new string[10];
        float[] Val0 = new float[10];
        int[] Deg0 = new int[10];
        string TextB0, TextB1; //Beam

        comm.FormStr0(ref n3, str3, "-");
        comm.FormStr0(ref n3, str3, "  # Welding Strength for Beam -2 :#");
		// Unlike the section checks, this load is not divided by 1.25.
		Pf0 = Mathf.Abs(Pf) * Mathf.Sin(a*3.14f/180f);
		TextB1 = " |Pf| x sin(a) ="; 
		Symb0[0]="a"; Symb0[1]="Pf"; 
		Val0[0]=a; Val0[1]=Pf; 
		Deg0[0]=0; Deg0[1]=0;
		TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
		comm.FormStr0(ref n3, str3, " Loading on welding: P@f0@= ", " P@f@ . sin(!a!) = ", TextB0, comm.Format0(Pf0, 0), " kN");
        
		// Ly spans the bolt group plus one end distance on each side. Lp is the full width wa,
		// from which the eccentricity is measured.
		Lw1 = wa - e4; // Lx
        Lw22 = 2 * e2 + (n2 - 1) * p2; // Ly = 2e2+(n2-1)p2
        Lu = wa;  // Lp
        TextB1 = " wa - e4 ="; 
		Symb0[0]="wa"; Symb0[1]="e4"; 
		Val0[0]=wa; Val0[1]=e4; 
		Deg0[0]=0; Deg0[1]=0;
		TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
        comm.FormStr0(ref n3, str3, "    L@x@= ",  " w@a@ - e@4@ = ", TextB0, comm.Format0(Lw1, 0), " mm");
		TextB1 = " 2 x e2 + (n2 - 1) x p2 ="; 
		Symb0[0]="n2"; Symb0[1]="e2"; Symb0[2]="p2"; 
		Val0[0]=n2; Val0[1]=e2; Val0[2]=p2; 
		Deg0[0]=0; Deg0[1]=0; Deg0[2]=0;
		TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 3);
        comm.FormStr0(ref n3, str3, " L@y@= ", " 2 e@2@ + (n@2@ - 1) . p@2@ = ", TextB0, comm.Format0(Lw22, 0), " mm");
        comm.FormStr0(ref n3, str3, " L@p@= ", " w@a@ = ", comm.Format0(Lu, 0), " mm");
        
        // Gives the centroid distance from the Ly leg, since each Lx leg contributes Lx²/2 of
        // first moment. Example: wa = 100, e4 = 10, n2 = 3, e2 = 35 and p2 = 75 give Lx = 90, Ly =
        // 220, x0 = 8,100 / 400 = 20.25 mm and xe = 79.75 mm.
        x0 = Lw1 * Lw1 / ( 2 * Lw1 + Lw22); //x0 <- Lx^2/(2Lx+Ly)
        xe = Lu - x0;
        // The table branch runs only when Lx/Ly lies in 0 to 2 and xe/Ly lies in 0.2 to 3, bounds
        // included. The example gives 0.41 and 0.36, so it goes to the table. With n2 = 1 and e2 =
        // 20, Ly = 40 and Lx/Ly = 2.25, so this vector branch runs with x0 ≈ 36.82 and xe ≈ 63.18.
        if((Lw1/Lw22<0.0f)||(Lw1/Lw22>2.0f)||(xe/Lw22<0.2f)||(xe/Lw22>3f)){ //rectangular method
            TextB1 = " Lx x Lx / (2 x Lx + Ly) ="; 
			Symb0[0]="Lx"; Symb0[1]="Ly"; 
			Val0[0]=Lw1; Val0[1]=Lw22; 
			Deg0[0]=0; Deg0[1]=0;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
            comm.FormStr0(ref n3, str3, " x@0@ = ", " L@x@ . L@x@ / (2 L@x@ + L@y@) = ", TextB0, comm.Format0(x0, 0), " mm");
			TextB1 = " Lp - x0 ="; 
			Symb0[0]="Lp"; Symb0[1]="x0"; 
			Val0[0]=Lu; Val0[1]=x0; 
			Deg0[0]=0; Deg0[1]=0;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
            comm.FormStr0(ref n3, str3, " x@e@ = ", " L@p@ - x@0@ = ", TextB0, comm.Format0(xe, 0), " mm");
            
            // Direct shear per mm of weld. With Ly = 40 and Pf0 = 100 kN: 100 / 220 ≈ 0.455 kN/mm.
            Ss = Pf0 / (2 * Lw1 + Lw22); // Rfv
			TextB1 = " Pf0 / (2 x Lx + Ly) ="; 
			Symb0[0]="Pf0"; Symb0[1]="Lx";  Symb0[2]="Ly"; 
			Val0[0]=Pf0; Val0[1]=Lw1; Val0[2]=Lw22; 
			Deg0[0]=1; Deg0[1]=0;  Deg0[2]=0;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 3);
            comm.FormStr0(ref n3, str3, " R@fv@ = ", " P@f0@ / (2 L@x@ + L@y@) = ", TextB0, comm.Format0(Ss,2), " kN/mm");
					
            // Moment of the load about the weld centroid: 100 × 63.18 ≈ 6,318 kN·mm.
            T0 = Pf0 * xe;
			TextB1 = " Pf0 x Xe ="; 
			Symb0[0]="Pf0"; Symb0[1]="Xe"; 
			Val0[0]=Pf0; Val0[1]=xe; 
			Deg0[0]=1; Deg0[1]=0;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
            comm.FormStr0(ref n3, str3, " Torsion: T@w@ = ", " P@f0@ . x@e@ = ", TextB0, comm.Format0(T0, 1), " kN.mm");
            
			// Polar moment of the weld treated as lines. The subtracted term shifts the axis from
			// the Ly leg to the centroid. Example: 6,760,000 / 12 − 65,610,000 / 220 ≈ 265,106
			// mm³.
			S1 = (8 * Pow0(Lw1, 3) + 6 * Lw1 * Lw22 * Lw22 + Pow0(Lw22, 3)) / 12 - Pow0(Lw1, 4) / (2 * Lw1 + Lw22);
			TextB1 = " (8 x Lx^3^ + 6 x Lx x Ly^2^ + Ly^3^) / 12 - Lx^4^ / (2 x Lx + Ly) ="; 
			Symb0[0]="Lx"; Symb0[1]="Ly"; 
			Val0[0]=Lw1; Val0[1]=Lw22; 
			Deg0[0]=0; Deg0[1]=0;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
            comm.FormStr0(ref n3, str3, " I@p@ = ", " (8 L@x@^3^ + 6 L@x@ .L@y@^2^ + L@y@^3^)/12 - L@x@^4^ / (2 L@x@ + L@y@) = ", TextB0, comm.Format0(S1, 1), " mm^3^");
            
            // Horizontal torsion component at a corner, which sits Ly/2 from the centroid: 6,318 ×
            // 20 / 265,106 ≈ 0.477 kN/mm.
            S11 = T0 * (Lw22 / 2) / S1;
			TextB1 = " Tw x (Ly / 2) / Ip0 ="; 
			Symb0[0]="Tw"; Symb0[1]="Ly"; Symb0[2]="Ip0"; 
			Val0[0]=T0; Val0[1]=Lw22; Val0[2]=S1; 
			Deg0[0]=1; Deg0[1]=0; Deg0[2]=1;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 3);
            comm.FormStr0(ref n3, str3, " R@fx@ = ", " T@w@ .(L@y@/2) / I@p@ = ", TextB0, comm.Format0(S11, 2), " kN/mm");
		    
            // Vertical torsion component at the free end of an Lx leg, Lx − x0 ≈ 53.18 mm from the
            // centroid, ≈ 1.267 kN/mm. Here S11 and Simin hold forces per mm.
            Simin = T0 * (Lw1 - x0) / S1;
			TextB1 = " Tw x (Lx - x0) / Ip0 ="; 
			Symb0[0]="Tw"; Symb0[1]="Lx"; Symb0[2]="Ip0"; Symb0[3]="x0"; 
			Val0[0]=T0; Val0[1]=Lw1; Val0[2]=S1; Val0[3]=x0; 
			Deg0[0]=1; Deg0[1]=0; Deg0[2]=1; Deg0[3]=0;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 4);
            comm.FormStr0(ref n3, str3, " R@fy@ = ", " T@w@ .(L@x@ - x@0@) / I@p@ = ", TextB0, comm.Format0(Simin, 2), " kN/mm");
			comm.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
			
            // The vertical torsion part adds directly to the direct shear before it is combined
            // with the horizontal part: (0.477² + 1.722²)^0.5 ≈ 1.79 kN/mm.
            Rult0 = Pow0(Pow0(S11, 2) + Pow0(Simin + Ss, 2), 0.5f);
			TextB1 = " [Rfx^2^ + (Rfy + Rfv)^2^]^0.5^ ="; 
			Symb0[0]="Rfx"; Symb0[1]="Rfy"; Symb0[2]="Rfv"; 
			Val0[0]=S11; Val0[1]=Simin; Val0[2]=Ss; 
			Deg0[0]=2; Deg0[1]=2; Deg0[2]=2;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 3);
            comm.FormStr0(ref n3, str3, " R@f@ = ", " [R@fx@^2^ + (R@fy@ + R@fv@)^2^]^0.5^ = ", TextB0, comm.Format0(Rult0, 2), " kN/mm");

			comm.FormStr0(ref n3, str3, "-");
			comm.FormStr0(ref n3, str3, " * Welding Capacity* ");

            // 0.31737232 is 0.67 × 0.67 × 0.707 folded into one constant. w0 = 8 and Xu = 490 give
            // ≈ 1.244 kN/mm.
            Rdfrb0 = 0.31737232f * w0 * Xu / 1000; // (0.67*0.67 * 0.707*w0) * Xu, Xu <- Fexx
			TextB1 = " 0.67 x 0.67 x (0.707 x w0) x Xu / 1,000 = "; 
			Symb0[0]="w0"; Symb0[1]="Xu"; 
			Val0[0]=w0; Val0[1]=Xu; 
			Deg0[0]=0; Deg0[1]=0;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
            comm.FormStr0(ref n3, str3, "  V@r1@ = ", " 0.67 !f!@w@. (0.707 w@0@). X@u@ = ", TextB0, comm.Format0(Rdfrb0, 2), " kN/mm, *Cl. 13.13.2.2*");
			
            // 0.4489 is 0.67 × 0.67. Fup = 450 and w0 = 8 give ≈ 1.616 kN/mm.
            Ruset = 0.4489f * w0 * Fup / 1000; // (0.67*0.67 * w0) * Fup
			TextB1 = " 0.67 x 0.67 x w0 x Fup / 1,000 = "; 
			Symb0[0]="Fup"; Symb0[1]="w0"; 
			Val0[0]=Fup; Val0[1]=w0; 
			Deg0[0]=0; Deg0[1]=0;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
            comm.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = ", " 0.67 !f!@w@. w@0@. F@up@ = ", TextB0, comm.Format0(Ruset, 2), " kN/mm, *Cl. 13.13.2.2*");
			
            // The smaller of the weld-metal and base-metal resistances governs, and a tie keeps
            // Vr1.
            float RuwM =Rdfrb0;
            if (Ruset < RuwM){RuwM=Ruset;}
			TextB1 = " Min. [ Vr1,  Vr2 ] = "; 
			Symb0[0]="Vr1"; Symb0[1]="Vr2"; 
			Val0[0]=Rdfrb0; Val0[1]=Ruset; 
			Deg0[0]=2; Deg0[1]=2;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
            comm.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@ ] = ", TextB0, comm.Format0(RuwM, 2), " kN/mm");
            
            // Example: 1.79 / 1.244 ≈ 1.44.
            Ratio0 = Rult0 / RuwM;
			TextB1 = "Rf / Vr ="; 
			Symb0[0]="Rf"; Symb0[1]="Vr"; 
			Val0[0]=Rult0; Val0[1]=RuwM; 
			Deg0[0]=2; Deg0[1]=2;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
            comm.FormStr0(ref n3, str3, " R@f@ / V@r@ = ", TextB0, comm.Format0(Ratio0, 2));
        }
        else
        {	// elastic method using weld group table
            float c0;
            // Table328 on the ClipAngle component is given Lp, Lx and Ly. Its result is printed as
            // the weld group factor c0 and scales w0 × Ly into a capacity.
            c0 = GameObject.Find("Main Camera").GetComponent<ClipAngle>().Table328(Lu, Lw1, Lw22);
            comm.FormStr0(ref n3, str3, "  welding group factor: c@0@ = ", comm.Format0(c0, 2), " , from CISC Handbook Table 3-28");
            // xe is reused here to hold the group capacity in kN, no longer an eccentricity.
            xe = c0 * w0 * Lw22; //L<-Ly
            TextB1 = " c0 x w0 x Ly ="; 
			Symb0[0]="c0"; Symb0[1]="w0"; Symb0[2]="Ly";
			Val0[0]=c0; Val0[1]=w0; Val0[2]=Lw22; 
			Deg0[0]=2; Deg0[1]=0; Deg0[2]=0;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 3);
            comm.FormStr0(ref n3, str3, " Welding group capacity: V@r@= ", " c@0@ . w@0@ . L@y@ = ", TextB0, comm.Format0(xe, 0), " kN");
            // Both branches use the same unreduced load Pf0.
            Ratio0 = Pf0 / xe;
			TextB1 = " Pf0 / Vr ="; 
			Symb0[0]="Pf0"; Symb0[1]="Vr"; 
			Val0[0]=Pf0; Val0[1]=xe; 
			Deg0[0]=1; Deg0[1]=1;
			TextB0 = comm.StrFormu(TextB1, Symb0, Val0, Deg0, 2);
            comm.FormStr0(ref n3, str3, " P@f0@ / V@r@ = ", TextB0, comm.Format0(Ratio0, 2));
        }

        // One update of Res0 serves both branches, since each of them sets Ratio0.
        if (Ratio0 > Res0) {Res0 = Ratio0;}
    }
    //#1#### End, Beam level, weld        
}
