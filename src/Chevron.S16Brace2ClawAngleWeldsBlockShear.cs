/*
 * Checks the claw-angle connection of a chevron brace and writes each step of the working into a
 * shared calculation report. Every method works the same way. It looks up the Commons component,
 * computes a design value, and builds a formula string with StrFormu from parallel name, value and
 * integer arrays. It then appends a labelled line to str3 through FormStr0, passing n3 by
 * reference so the call can change it. Each check ends in a demand-to-resistance ratio that
 * replaces the shared field Res0 only when it is larger, so Res0 holds the largest ratio of all
 * checks run so far. ClawAngle2 covers the brace-2 angles in tension or compression and in block
 * shear, the CAWeldTension methods cover the welds, and the BlockShear methods cover the brace web
 * and flange.
 */
using UnityEngine;

public partial class Chevron: MonoBehaviour 
{
            //  *************************
            //  *             Claw-Angle Checks for Chevron Brace        *
            //  *************************
	private void ClawAngle2(float dca2, float tca2, float g2c,  float p2c,  float e2,  int n2c, float dh, 
		float Fya,  float Fua,  float b2,  float t2,  float A2, string strNormal2, float Pf2, int bolt2)     
	{
		// Reports the capacity of the brace-2 claw angles. If Pf2 > 0 it takes the tension branch;
		// zero and negative forces take the compression branch. After either branch, the
		// block-shear check runs whenever bolt2 > 0, whatever the sign of Pf2. Each of the two or
		// three ratios it produces can raise Res0.
		string[] strArray;
		float[] fArray;
		int[] fInt;
		string strTemp, Outtext;
		// The Commons component is looked up again on every call. If no object is named "Main
		// Camera", Find returns null and the GetComponent call throws.
		Commons local6 = GameObject.Find("Main Camera").GetComponent<Commons>();
		// Ag is the area of an equal-leg angle: two legs of dca2 by tca2, minus the doubly counted
		// corner square. For dca2 = 100 and tca2 = 10 this gives 2000 - 100 = 1900 mm². ry comes
		// from ry0_Angle, with dca2 passed for both legs.
		float Slend, Ag = (2.0f*dca2*tca2) - (tca2*tca2), ry = local6.ry0_Angle(dca2, dca2, tca2);
			if(Pf2 > 0) 
			{
		local6.FormStr0(ref n3, str3, "-");
		local6.FormStr0(ref n3, str3, "  # Claw Angle for Bracing -2 Tension Capacity:# *Cl. 13.2* ");
                    
		strTemp = " 2 x dca2 x tca2 - tca2 x tca2 =";
		strArray = new string[2]{"tca2", "dca"};
		fArray = new float[2]{tca2, dca2};
		fInt = new int[2]{2, 0};
		// In every call here, the count passed last equals the length of the three arrays. Adding
		// a symbol to strTemp means growing strArray, fArray and fInt together and raising that
		// count.
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, " gross area:  A@ca@ = ", 
		" 2 d@ca2@ .t@ca2@ - t@ca2@. t@ca2@ = ", Outtext, local6.Format0(Ag, 0), " mm^2^");
                    
		// Deducts one hole of diameter dh through the thickness, then takes 60 percent. For Ag =
		// 1900, tca2 = 10 and dh = 22: 0.6 × (1900 - 220) = 1008 mm².
		float An = 0.6f*(Ag - (tca2*dh));
		strTemp = " 0.6 x (Aca - tca2 x dh) =";
		strArray = new string[3]{"tca2", "Aca", "dh"};
		fArray = new float[3]{tca2, Ag, dh};
		fInt = new int[3]{2, 0, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 3);
		local6.FormStr0(ref n3, str3, " Effective net area:  A@e@ = ", 
		" 0.6 (A@ca@ -  t@ca2@ . d@h@) = ", Outtext, local6.Format0(An, 0), " mm^2^");
                    
		// Dividing by 1000 turns N into kN. For Ag = 1900 and Fya = 350: 0.9 × 1900 × 350 / 1000 =
		// 598.5 kN.
		float Trx = 0.9f*Ag*Fya/1000.0f;
		strTemp = " 0.9 x Aca x Fya / 1,000 =";
		strArray = new string[2]{"Aca", "Fya"};
		fArray = new float[2]{Ag, Fya};
		fInt = new int[2]{0, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, " Yielding strength:  T@r1@ = ", 
		" !f! . A@ca@ . F@ya@ = ", Outtext, local6.Format0(Trx, 0), " kN");
                    
		// For An = 1008 and Fua = 450: 0.75 × 1008 × 450 / 1000 = 340.2 kN.
		float Try = 0.75f*An*Fua/1000.0f;
		strTemp = " 0.75 x Ae x Fua / 1,000 =";
		strArray = new string[2]{"Ae", "Fua"};
		fArray = new float[2]{An, Fua};
		fInt = new int[2]{0, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", 
		" !f!@u@ . A@e@ . F@ua@ = ", Outtext, local6.Format0(Try, 0), " kN");
                    
		// X is the smaller of the yielding and fracture strengths (340.2 kN in the example). On a
		// tie, Trx is kept, which gives the same value.
		float X = Trx;
                    if(Try < Trx) {
                        X = Try;	
                    } 
		strTemp = " Min. [ Tr1,  Tr2] =";
		strArray = new string[2]{"Tr1", "Tr2"};
		fArray = new float[2]{Trx, Try};
		fInt = new int[2]{0, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ", 
		" Min. [ T@r1@,  T@r2@] = ", Outtext, local6.Format0(X, 0), " kN");
                    
		float Res;
                    // The comparison is exact and case-sensitive. Only "X" takes the flange-share
                    // formula; any other string, including null, uses the quarter split.
                    if(strNormal2 == "X") 
                    {
		// Scales |Pf2| by the share b2·t2/A2, halves it and divides by Tr. If X is zero, float
		// division gives infinity rather than throwing, and Res0 then becomes infinity.
		Res = Mathf.Abs(Pf2)*b2*t2/A2/2.0f/X;
		strTemp = " |Pf2| x b2 x t2 / (2 x A2 x Tr) =";
		strArray = new string[5]{"Pf2", "Tr", "A2", "b2", "t2"};
		fArray = new float[5]{Pf2, X, A2, b2, t2};
		fInt = new int[5]{1, 1, 1, 1, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 5);
		local6.FormStr0(ref n3, str3, "  P@f2@ . b@2@. t@2@ / (2 A@2@. T@r@) = ", 
		Outtext, local6.Format0(Res, 2));
	              } 
                    else 
		{
		// Divides the force magnitude into four equal parts per capacity. For Pf2 = 800 and X =
		// 340.2: 800 / 4 / 340.2 ≈ 0.59.
		Res = Mathf.Abs(Pf2)/4.0f/X;
		strTemp = " |Pf2| / (4 x Tr) =";
		strArray = new string[2]{"Pf2", "Tr"};
		fArray = new float[2]{Pf2, X};
		fInt = new int[2]{1, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, "  P@f2@ / (4 T@r@) = ", 
		Outtext, local6.Format0(Res, 2));					
	}
                    
                    // Keeps only the worst ratio. A smaller result leaves Res0 unchanged, so a
                    // check that passes never hides an earlier failure.
                    if(Res > Res0) {Res0 = Res;}
                
} else 
{
         //  ************ For Compression 
		local6.FormStr0(ref n3, str3, "-");
		local6.FormStr0(ref n3, str3, "  # Claw Angle for bracing -2 Compressive Capacity:#");
                     
		// Length grows with the bolt rows. For n2c = 3 and p2c = 75: 10 + 2 × 2 × 75 = 310 mm. For
		// n2c = 1 only the constant 10 mm remains.
		float La = 10.0f + (2*(n2c-1)*p2c);
		strTemp = " 10 + 2 x (n2c - 1) x p2c = ";
		strArray = new string[2]{"n2c", "p2c"};
		fArray = new float[2]{n2c, p2c};
		fInt = new int[2]{0, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, " Effective length for compression: L@a2@ = ", 
		" 10 + 2 (n@2c@ - 1). p@2c@ = ", Outtext, local6.Format0(La, 0), " mm");
                    
		Slend = 0.75f*La/ry;
		strTemp = " 0.75 x La2 / rca2 = ";
		strArray = new string[2]{"La2", "rca2"};
		fArray = new float[2]{La, ry};
		fInt = new int[2]{0, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, " !r! = ", 
		" k . L@a2@ / r@ca2@ = ", Outtext, local6.Format0(Slend, 1), "  ,   Assume:  k = 0.75 ");
                            
		float Es0 = 200000.0f;
		// Pow0 is called with exponent 1/2, with E fixed at 200000 MPa. Esta scales the
		// slenderness by the yield-to-Euler stress factor.
		float Esta =Slend*Pow0(Fya/(3.141592654f*3.141592654f*Es0), 1.0f/2.0f);
		strTemp = " Slend x [Fya / (3.14^2^ x Es0)]^0.5^ =";
		strArray = new string[3]{"Slend", "Fya", "Es0"};
		fArray = new float[3]{Slend, Fya, Es0};
		fInt = new int[3]{1, 0, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 3);
		local6.FormStr0(ref n3, str3, " !l! = ", 
		" !r!. [F@ya@ / (!p!^2^.E) ]^0.5^ = ", Outtext, local6.Format0(Esta, 2));
                    
		float n = 1.34f;
		// The exponent n = 1.34 sets the shape of the column curve. For Esta = 1 and Fya = 350:
		// 350 × 2^(-1/1.34) ≈ 350 × 0.596 ≈ 208.7 MPa. Larger Esta lowers Cn toward zero.
		float Cn = Fya*Pow0(1.0f + Pow0(Esta, 2.0f*n), -1.0f/n);
		strTemp = " Fya x [1 + la0^(2 x 1.34)^ ]^(-1/1.34)^ =";
		strArray = new string[2]{"Fya", "la0"};
		fArray = new float[2]{Fya, Esta};
		fInt = new int[2]{0, 2};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, " f@s@ = ", 
		" F@ya@. [ 1 + !l!^2n^ ]^-1/n^ = ", Outtext, local6.Format0(Cn, 1), " MPa");
                    
		Ag = (2.0f*dca2*tca2) - (tca2*tca2);
		// For Ag = 1900 and Cn = 208.7: 0.9 × 1900 × 208.7 / 1000 ≈ 356.9 kN.
		float Cr0 = (0.9f*Ag*Cn/1000.0f);
		strTemp = " 0.9 x Aca x fs /1,000 =";
		strArray = new string[2]{"Aca", "fs"};
		fArray = new float[2]{Ag, Cn};
		fInt = new int[2]{0, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, " C@r@ = ", 
		" !f! . A@ca@ .f@s@ = ", Outtext, local6.Format0(Cr0, 1), " kN, *Cl. 13.3.1* ");
                    
		float Res;
                    if(strNormal2 == "X") 
                    {
		// Uses the same force split as the tension branch, with Cr0 as the divisor, so the two
		// branch ratios can be compared directly.
		Res = Mathf.Abs(Pf2)*b2*t2/A2/2.0f/Cr0;
		strTemp = " |Pf2| x b2 x t2 / (2 x A2 x Cr) =";
		strArray = new string[5]{"Pf2", "Cr", "A2", "b2", "t2"};
		fArray = new float[5]{Pf2, Cr0, A2, b2, t2};
		fInt = new int[5]{1, 1, 1, 1, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 5);
		local6.FormStr0(ref n3, str3, "  P@f2@ . b@2@. t@2@ / (2 A@2@. C@r@) = ", 
		Outtext, local6.Format0(Res, 2));
                 	} 
                    else 
		{
		Res = Mathf.Abs(Pf2)/4.0f/Cr0;
		strTemp = " |Pf2| / (4 x Cr) =";
		strArray = new string[2]{"Pf2", "Cr"};
		fArray = new float[2]{Pf2, Cr0};
		fInt = new int[2]{1, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, "  P@f2@ / (4 C@r@) = ", 
		Outtext, local6.Format0(Res, 2));			
	}
                    
                    // Either branch feeds Res0 the same way. Only one of the two branches runs per
                    // call.
                    if(Res > Res0) {Res0 = Res;}
             }
               
               //  ************************************ "*Cl. 13.11(a)*" CHECK BLOCK SHEAR OF CLAW ANGLES
                if(bolt2 > 0) 
                {
			// Block shear is reported for tension and compression alike. With bolt2 zero or
			// negative the section is skipped and Res0 keeps its earlier value.
			local6.FormStr0(ref n3, str3, "-");
                    local6.FormStr0(ref n3, str3, "  # Claw Angle for Bracing -2 Block Shear # *Cl. 13.11(a)* ");
        
                    // Shear length runs from the last hole back to the end distance. For n2c = 3,
                    // p2c = 75, e2 = 35 and tca2 = 10: (150 + 35) × 10 = 1850 mm².
                    float Agv = ((n2c-1)*p2c+e2)*tca2;
		strTemp = " [(n2c - 1) x p2c + e2] x tca2 = ";
		strArray = new string[4]{"n2c", "p2c", "e2", "tca2"};
		fArray = new float[4]{n2c, p2c, e2, tca2};
		fInt = new int[4]{0, 0, 1, 2};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
		" [(n@2c@ - 1). p@2c@ + e@2@] . t@ca2@  = ", Outtext, local6.Format0(Agv, 1), " mm^2^");
                    
                    // Tension path from the gauge line to the leg edge, less half a hole. For dca2
                    // = 100, g2c = 55 and dh = 22: (100 - 55 - 11) × 10 = 340 mm².
                    float Ant = (dca2-g2c-dh/2.0f)*tca2;
		strTemp = " (dca2 - g2c - dh/2) x tca2 =";
		strArray = new string[4]{"dca2", "dh", "tca2", "g2c"};
		fArray = new float[4]{dca2, dh, tca2, g2c};
		fInt = new int[4]{0, 1, 2, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
		" (d@ca2@ - g@2c@ - d@h@/2) . t@ca2@ = ", Outtext, local6.Format0(Ant, 1), " mm^2^");
                    
                    // The tension term uses 0.6 here, against 1.0 in the web and flange checks.
                    // For Ant = 340, Agv = 1850, Fya = 350 and Fua = 450: 0.75 × (91800 + 444000)
                    // / 1000 ≈ 401.9 kN.
                    float Vr = 0.75f*(0.6f*Ant*Fua + 0.6f*Agv*(Fya+Fua)/2.0f)/1000.0f;
		strTemp = " 0.75 x [0.6 x Ant x Fua + 0.6 x Agv x (Fya + Fua)/2 ] / 1,000 =";
		strArray = new string[4]{"Ant", "Fua", "Agv", "Fya"};
		fArray = new float[4]{Ant, Fua, Agv, Fya};
		fInt = new int[4]{1, 0, 1, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " V@r@ = ", 
		" !f!@u@. [U@t@. A@nt@ . F@ua@ + 0.6 A@gv@ . (F@ya@ + F@ua)/2 ] = ", Outtext, local6.Format0(Vr, 1), " kN");
                    
                    	float Res;
                    	if(strNormal2 == "X") 
                    	{
			// The same b2·t2/A2 share and halving as the tension and compression ratios, now
			// against Vr.
			Res = Mathf.Abs(Pf2)*b2*t2/A2/2.0f/Vr;
		strTemp = " |Pf2| x b2 x t2 / (2 x A2 x Vr) =";
		strArray = new string[5]{"Pf2", "Vr", "A2", "b2", "t2"};
		fArray = new float[5]{Pf2, Vr, A2, b2, t2 };
		fInt = new int[5]{1, 1, 1, 1, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 5);
		local6.FormStr0(ref n3, str3, "  P@f2@ . b@2@. t@2@ / (2 A@2@. V@r@) = ", 
		Outtext, local6.Format0(Res, 2));
                 	} 
                    	else 
			{
			Res = Mathf.Abs(Pf2)/4.0f/Vr;
		strTemp = " |Pf2| / (4 x Vr) =";
		strArray = new string[2]{"Pf2", "Vr"};
		fArray = new float[2]{Pf2, Vr};
		fInt = new int[2]{1, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, "  P@f2@ / (4 V@r@) = ", 
		Outtext, local6.Format0(Res, 2));				
		}
                    
                    // The third and last update to Res0 from this method.
                    if(Res > Res0) {Res0 = Res;}
                
	}
        
} // **** END ClawAngle2;

//  **************************  Welding Check *****************************
public void CAWeldTension2(float dca2, float tca2, float D2c, float Xu,
                   float L2c, float Pf2, float Fya, float Fua)  
{
	// Compares the weld force per unit length with the least of three resistances for the brace-2
	// claw angles and records Vf/Vr in Res0. It runs unconditionally, and it uses the magnitude of
	// Pf2, so tension and compression are treated alike.
	string[] strArray;
	float[] fArray;
	int[] fInt;
	string strTemp, Outtext;
	Commons local6 = GameObject.Find("Main Camera").GetComponent<Commons>();
	// y1 is the centroid distance of an equal-leg angle from the back of a leg. It is the first
	// moment of both leg rectangles divided by twice the total area. For dca2 = 100 and tca2 = 10:
	// (10000 + 900) / 380 ≈ 28.68 mm.
	float Res, y1 = (dca2*dca2 + (dca2-tca2)*tca2)/(2.0f*(dca2+dca2-tca2));
	local6.FormStr0(ref n3, str3, "-");
	local6.FormStr0(ref n3, str3, " * Welding between Claw Angles and Bracing-2 or Gusset Plate*");
         
	// Chosen so that L2c·y1 = Lca2·(dca2 - y1), which balances the two weld lines about the
	// angle's centroid. For L2c = 150: 150 × 28.68 / 71.32 ≈ 60.3 mm. Since y1 < dca2 for positive
	// sizes, the divisor stays positive.
	float Lca2 = L2c*y1/(dca2-y1);
	strTemp = " L2c x y1 / (dca2 - y1) =";
	strArray = new string[3]{"L2c", "dca2", "y1"};
	fArray = new float[3]{L2c, dca2, y1};
	fInt = new int[3]{0, 0, 0};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 3);
	local6.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@ca2@ = ", 
	" L@2c@ . y@1@ / (d@ca2@ - y@1@) = ", Outtext, local6.Format0(Lca2, 1), " mm");
             
	// The heel and tip lengths added together (150 + 60.3 = 210.3 mm in the example).
	float Lw = L2c + Lca2;
	strTemp = " L2c + Lca2 =";
	strArray = new string[2]{"Lca2", "L2c"};
	fArray = new float[2]{Lca2, L2c};
	fInt = new int[2]{0, 0};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
	local6.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", 
	" L@2c@ + L@Dca2@) = ", Outtext, local6.Format0(Lw, 1), " mm");
             
	// Multiplying by 1000 turns kN into N, and the force is then split over four weld groups. For
	// Pf2 = 800: 800000 / 4 / 210.3 ≈ 951 N/mm.
	float Vf = Mathf.Abs(Pf2)*1000.0f/4.0f/Lw;
	strTemp = " |Pf2| x 1000 / (4 x Lwca) =";
	strArray = new string[2]{"Lwca", "Pf2"};
	fArray = new float[2]{Lw, Pf2};
	fInt = new int[2]{0, 1};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
	local6.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", 
	" P@f2@ / (4 L@wca@) = ", Outtext, local6.Format0(Vf, 1), " N/mm");
             
	// For D2c = 8 and Fua = 450: 0.4489 × 8 × 450 ≈ 1616 N/mm.
	float Vr1 = 0.67f*0.67f*D2c*Fua;
	strTemp = " 0.67 x 0.67 x D2c x Fua =";
	strArray = new string[2]{"D2c", "Fua"};
	fArray = new float[2]{D2c, Fua};
	fInt = new int[2]{0, 0};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
	local6.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", 
	" 0.67 !f!@w@. D@2c@. F@ua@ = ", Outtext, local6.Format0(Vr1, 1), " N/mm, *Cl. 13.13.2.2* ");
             
	// The 0.707 factor takes the leg size to the throat of the fillet weld. For D2c = 8 and Xu =
	// 490: 0.4489 × 0.707 × 8 × 490 ≈ 1244 N/mm.
	float Vr2 = 0.67f*0.67f*0.707f*D2c*Xu;
	strTemp = " 0.67 x 0.67 x (0.707 x D2c) x Xu =";
	strArray = new string[2]{"D2c", "Xu"};
	fArray = new float[2]{D2c, Xu};
	fInt = new int[2]{0, 0};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
	local6.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", 
	" 0.67 !f!@w@ .(0.707 D@2c@).X@u@ = ", Outtext, local6.Format0(Vr2, 1), " N/mm, *Cl. 13.13.2.2* ");
             
	// Base-metal shear on the angle thickness, using the mean of yield and ultimate. For tca2 =
	// 10: 0.45 × 10 × 400 = 1800 N/mm.
	float Vr3 = 0.75f*0.6f*tca2*(Fya+Fua)/2.0f;
	strTemp = " 0.75 x 0.6 x tca2 x (Fya + Fua) / 2 =";
	strArray = new string[3]{"tca2", "Fua", "Fya"};
	fArray = new float[3]{tca2, Fua, Fya};
	fInt = new int[3]{0, 0, 0};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 3);
	local6.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", 
	" !f!@u@ (0.6). t@ca2@. (F@ya@ + F@ua@)/ 2 = ", Outtext, local6.Format0(Vr3, 1), " N/mm, *Cl. 13.11* ");
             
	// A running minimum over the three resistances. In the example weld metal governs, so Vr =
	// 1244 N/mm.
	float Vr = Vr1;
             if(Vr2 < Vr) {Vr = Vr2;}
             if(Vr3 < Vr) {Vr = Vr3;}
	strTemp = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
	strArray = new string[3]{"Vr1", "Vr2", "Vr3"};
	fArray = new float[3]{Vr1, Vr2, Vr3};
	fInt = new int[3]{1, 1, 1};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 3);
	local6.FormStr0(ref n3, str3, " V@r@ = ", 
	" Min. [ V@r1@,  V@r2@,  V@r3@] = ", Outtext, local6.Format0(Vr, 2), " N/mm");
             
	// With the example values, 951 / 1244 ≈ 0.76. The ratio is already per unit length, so no
	// further force split is needed.
	Res = Vf/Vr;
	strTemp = " Vf / Vr =";
	strArray = new string[2]{"Vf", "Vr"};
	fArray = new float[2]{Vf, Vr};
	fInt = new int[2]{1, 1};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
	local6.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", 
	Outtext, local6.Format0(Res, 2));
             
	if(Res > Res0) {Res0 = Res;}
             
} // *** END CAWeldTension2;
    
public void CAWeldTension1(float dca1, float tca1, float D1c, float Xu,
                        float L1c, float Pf1, float Fya, float Fua)  
{
 	// The same weld check as CAWeldTension2, driven by the brace-1 inputs. It writes its ratio
 	// into the same Res0, so the two welds compete for the maximum. The tip-length local keeps the
 	// name Lca2.
 	string[] strArray;
	float[] fArray;
	int[] fInt;
	string strTemp, Outtext;
	Commons local6 = GameObject.Find("Main Camera").GetComponent<Commons>();
	float Res, y1 = (dca1*dca1 + (dca1-tca1)*tca1)/(2.0f*(dca1+dca1-tca1));
	local6.FormStr0(ref n3, str3, "-");
	local6.FormStr0(ref n3, str3, " * Welding between Claw Angles and Bracing-1 or Gusset Plate*");
                    
	float Lca2 = L1c*y1/(dca1-y1);
	strTemp = " L1c x y1 / (dca1 - y1) =";
	strArray = new string[3]{"L1c", "dca1", "y1"};
	fArray = new float[3]{L1c, dca1, y1};
	fInt = new int[3]{0, 0, 0};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 3);
	local6.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@ca2@ = ", 
	" L@1c@ . y@1@ / (d@ca1@ - y@1@) = ", Outtext, local6.Format0(Lca2, 1), " mm");
             
	float Lw = L1c + Lca2;
	strTemp = " L1c + Lca2 =";
	strArray = new string[2]{"Lca2", "L1c"};
	fArray = new float[2]{Lca2, L1c};
	fInt = new int[2]{0, 0};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
	local6.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", 
	" L@D1c@ + L@Dca2@) = ", Outtext, local6.Format0(Lw, 1), " mm");
             
	// Turns kN into N and divides by the four weld groups, over the brace-1 total length.
	float Vf = Mathf.Abs(Pf1)*1000.0f/4.0f/Lw;
	strTemp = " |Pf1| x 1000 / (4 x Lwca) =";
	strArray = new string[2]{"Lwca", "Pf1"};
	fArray = new float[2]{Lw, Pf1};
	fInt = new int[2]{0, 1};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
	local6.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", 
	" P@f1@ / (4 L@wca@) = ", Outtext, local6.Format0(Vf, 1), " N/mm");
             
	float Vr1 = 0.67f*0.67f*D1c*Fua;
	strTemp = " 0.67 x 0.67 x D1c x Fua =";
	strArray = new string[2]{"D1c", "Fua"};
	fArray = new float[2]{D1c, Fua};
	fInt = new int[2]{0, 0};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
	local6.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", 
	" 0.67 !f!@w@. D@1c@. F@ua@ = ", Outtext, local6.Format0(Vr1, 1), " N/mm, *Cl. 13.13.2.2* ");
             
	float Vr2 = 0.67f*0.67f*0.707f*D1c*Xu;
	strTemp = " 0.67 x 0.67 x (0.707 x D1c) x Xu =";
	strArray = new string[2]{"D1c", "Xu"};
	fArray = new float[2]{D1c, Xu};
	fInt = new int[2]{0, 0};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
	local6.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", 
	" 0.67 !f!@w@ .(0.707 D@1c@).X@u@ = ", Outtext, local6.Format0(Vr2, 1), " N/mm, *Cl. 13.13.2.2* ");
             
	float Vr3 = 0.75f*0.6f*tca1*(Fya+Fua)/2.0f;
	strTemp = " 0.75 x 0.6 x tca1 x (Fya + Fua) / 2 =";
	strArray = new string[3]{"tca1", "Fua", "Fya"};
	fArray = new float[3]{tca1, Fua, Fya};
	fInt = new int[3]{0, 0, 0};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 3);
	local6.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", 
	" !f!@u@ (0.6). t@ca1@. (F@ya@ + F@ua@)/ 2 = ", Outtext, local6.Format0(Vr3, 1), " N/mm, *Cl. 13.11* ");
             
	float Vr = Vr1;
             if(Vr2 < Vr) {Vr = Vr2;}
             if(Vr3 < Vr) {Vr = Vr3;}
	strTemp = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
	strArray = new string[3]{"Vr1", "Vr2", "Vr3"};
	fArray = new float[3]{Vr1, Vr2, Vr3};
	fInt = new int[3]{1, 1, 1};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 3);
	local6.FormStr0(ref n3, str3, " V@r@ = ", 
	" Min. [ V@r1@,  V@r2@,  V@r3@] = ", Outtext, local6.Format0(Vr, 2), " N/mm");
                    
	// The ratio is compared with Res0 below, after every check that ran before this one.
	Res = Vf/Vr;
	strTemp = " Vf / Vr =";
	strArray = new string[2]{"Vf", "Vr"};
	fArray = new float[2]{Vf, Vr};
	fInt = new int[2]{1, 1};
	Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
	local6.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", Outtext, local6.Format0(Res, 2));
             
	if(Res > Res0) {Res0 = Res;}
             
} // **** END CAWeldTension1;

//  ************************************ CHECK BLOCK SHEAR OF CLAW ANGLES WEB *****************************

        	private void CAWebBlockShear2(int n2c, float g2c, float p2c, float tp, float eb, float b2, float w2, float dh, 
                                         float Fy, float Fu, float Pf2)
	{
		// Block shear of the brace-2 web between the claw angles, checked against the full brace
		// force. It runs unconditionally and updates Res0.
		string[] strArray;
		float[] fArray;
		int[] fInt;
		string strTemp, Outtext;
		Commons local6 = GameObject.Find("Main Camera").GetComponent<Commons>();
		local6.FormStr0(ref n3, str3, "-");
		local6.FormStr0(ref n3, str3, "  # Block Shear for Bracing -2 Web with Claw Angles:#  *Cl. 13.11* ");
                    
                    // The factor 2 counts two shear planes, one along each line of bolts, through
                    // web thickness w2. For n2c = 3, p2c = 75, eb = 40 and w2 = 8: 2 × 190 × 8 =
                    // 3040 mm².
                    float Agv = 2.0f*((n2c-1)*p2c+eb)*w2;
		strTemp = "  2 x [(n2c - 1) x p2c + eb] x w2 = ";
		strArray = new string[4]{"n2c", "p2c", "eb", "w2"};
		fArray = new float[4]{n2c, p2c, eb, w2};
		fInt = new int[4]{0, 0, 0, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
		" 2[(n@2c@ - 1). p@2c@ + e@b@] . w@2@  = ", Outtext, local6.Format0(Agv, 1), " mm^2^");
		// The tension width spans tp plus two gauges, less one hole. For tp = 12, g2c = 55 and dh
		// = 22: (12 + 110 - 22) × 8 = 800 mm².
		float Ant = (tp+2.0f*g2c-dh)*w2;
		strTemp = " (tp + 2 x g2c - dh) x w2 =";
		strArray = new string[4]{"dh", "w2", "g2c", "tp"};
		fArray = new float[4]{dh, w2, g2c, tp};
		fInt = new int[4]{1, 1, 0, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
		" (t@p@ + 2g@2c@ - d@h@). w@2@ = ", Outtext, local6.Format0(Ant, 1), " mm^2^");
                    
                    // The tension term takes the full net area, with factor 1.0. For Fu = 450 and
                    // Fy = 350: 0.75 × (360000 + 729600) / 1000 ≈ 817.2 kN.
                    float Vr = 0.75f*(1.0f*Ant*Fu + 0.6f*Agv*(Fy + Fu)/2.0f)/1000.0f;
		strTemp = " 0.75 x [1.0 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
		strArray = new string[4]{"Ant", "Fu", "Agv", "Fy"};
		fArray = new float[4]{Ant, Fu, Agv, Fy};
		fInt = new int[4]{1, 0, 1, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " V@r@ = ", 
		" !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", Outtext, local6.Format0(Vr, 1), " kN");
                    
                    // The whole |Pf2| is applied, with no share or split. For Pf2 = 800 this gives
                    // 800 / 817.2 ≈ 0.98.
                    float Res = Mathf.Abs(Pf2)/Vr;
		strTemp = " |Pf2| / Vr =";
		strArray = new string[2]{"Pf2", "Vr"};
		fArray = new float[2]{Pf2, Vr};
		fInt = new int[2]{1, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, " P@f2@ / V@r@ = ", Outtext, local6.Format0(Res, 2));
                    
                    if(Res > Res0) {Res0 = Res;}
                
	} // *** END CAWebBlockShear2;
      
         private void CAWebBlockShear1(int n1c, float g1c, float p1c, float tp, float eb, float b1, float w1, float dh, 
                                         float Fy, float Fu, float Pf1)
	{
		// The same web block-shear check, using the brace-1 bolt layout, web thickness w1 and
		// force Pf1, and updating the same Res0.
		string[] strArray;
		float[] fArray;
		int[] fInt;
		string strTemp, Outtext;
		Commons local6 = GameObject.Find("Main Camera").GetComponent<Commons>();
		local6.FormStr0(ref n3, str3, "-");
		local6.FormStr0(ref n3, str3, "  # Block Shear for Bracing -1 Web with Claw Angles:#  *Cl. 13.11* ");
                    
                    // Two shear planes, with pitch, rows and edge distance taken from the brace-1
                    // values.
                    float Agv = 2.0f*((n1c-1)*p1c+eb)*w1;
		strTemp = "  2 x [(n1c - 1) x p1c + eb] x w1 = ";
		strArray = new string[4]{"n1c", "p1c", "eb", "w1"};
		fArray = new float[4]{n1c, p1c, eb, w1};
		fInt = new int[4]{0, 0, 0, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
		" 2[(n@1c@ - 1). p@1c@ + e@b@] . w@1@  = ", Outtext, local6.Format0(Agv, 1), " mm^2^");
		float Ant = (tp+2.0f*g1c-dh)*w1;
		strTemp = " (tp + 2 x g1c - dh) x w1 =";
		strArray = new string[4]{"dh", "w1", "g1c", "tp"};
		fArray = new float[4]{dh, w1, g1c, tp};
		fInt = new int[4]{1, 1, 0, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
		" (t@p@ + 2g@1c@ - d@h@). w@1@ = ", Outtext, local6.Format0(Ant, 1), " mm^2^");
                    
                    float Vr = 0.75f*(1.0f*Ant*Fu + 0.6f*Agv*(Fy + Fu)/2.0f)/1000.0f;
		strTemp = " 0.75 x [1.0 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
		strArray = new string[4]{"Ant", "Fu", "Agv", "Fy"};
		fArray = new float[4]{Ant, Fu, Agv, Fy};
		fInt = new int[4]{1, 0, 1, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " V@r@ = ", 
		" !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", Outtext, local6.Format0(Vr, 1), " kN");
                    
                    // The full brace-1 force magnitude is taken over the web resistance.
                    float Res = Mathf.Abs(Pf1)/Vr;
		strTemp = " |Pf1| / Vr =";
		strArray = new string[2]{"Pf1", "Vr"};
		fArray = new float[2]{Pf1, Vr};
		fInt = new int[2]{1, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 2);
		local6.FormStr0(ref n3, str3, " P@f1@ / V@r@ = ", Outtext, local6.Format0(Res, 2));
                    
                    if(Res > Res0) {Res0 = Res;}
		
	} // *** END CAWebBlockShear1;

//  ************************************ CHECK BLOCK SHEAR OF CLAW ANGLES Flange *****************************
	        	private void CAFlangeBlockShear2(int n2c, float g2c, float p2c, float tp, float eb, float b2, float t2, float dh, 
                                         float Fy, float Fu, float A2, float Pf2)
	{
		// Block shear of the brace-2 flanges beside the claw angles. Each flange's portion of the
		// force is checked against its own resistance, and the result updates Res0.
		string[] strArray;
		float[] fArray;
		int[] fInt;
		string strTemp, Outtext;
		Commons local6 = GameObject.Find("Main Camera").GetComponent<Commons>();
		local6.FormStr0(ref n3, str3, "-");
		local6.FormStr0(ref n3, str3, "  # Block Shear for Bracing -2 Flanges with Claw Angles:#  *Cl. 13.11* ");
                    
                    // The same two-plane shear length as the web check, but through flange
                    // thickness t2.
                    float Agv = 2.0f*((n2c-1)*p2c+eb)*t2;
		strTemp = "  2 x [(n2c - 1) x p2c + eb] x t2 = ";
		strArray = new string[4]{"n2c", "p2c", "eb", "t2"};
		fArray = new float[4]{n2c, p2c, eb, t2};
		fInt = new int[4]{0, 0, 0, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
		" 2[(n@2c@ - 1). p@2c@ + e@b@] . t@2@  = ", Outtext, local6.Format0(Agv, 1), " mm^2^");
		// The width is what remains of b2 after tp, two gauges and one hole. Nothing clamps it, so
		// if b2 < tp + 2·g2c + dh then Ant is negative and lowers Vr.
		float Ant = (b2-tp-2.0f*g2c-dh)*t2;
		strTemp = " (b2 - tp - 2 x g2c - dh) x t2 =";
		strArray = new string[5]{"dh", "t2", "g2c", "b2", "tp"};
		fArray = new float[5]{dh, t2, g2c, b2, tp};
		fInt = new int[5]{1, 1, 0, 0, 1};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 5);
		local6.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
		" (b@2@ - t@p@ -2g@2c@ - d@h@). t@2@ = ", Outtext, local6.Format0(Ant, 1), " mm^2^");
                    
                    float Vr = 0.75f*(1.0f*Ant*Fu + 0.6f*Agv*(Fy + Fu)/2.0f)/1000.0f;
		strTemp = " 0.75 x [1.0 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
		strArray = new string[4]{"Ant", "Fu", "Agv", "Fy"};
		fArray = new float[4]{Ant, Fu, Agv, Fy};
		fInt = new int[4]{1, 0, 1, 0};
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 4);
		local6.FormStr0(ref n3, str3, " V@r@ = ", 
		" !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", Outtext, local6.Format0(Vr, 1), " kN");
                    
                    // Takes the flange share b2·t2/A2 of |Pf2| without the halving used in
                    // ClawAngle2, so this ratio is twice the matching claw-angle form for the same
                    // resistance.
                    float Res = Mathf.Abs(Pf2)*b2*t2/A2/Vr;
		strTemp = " |Pf2| x b2 x t2 / (A2 x Vr) =";
		strArray = new string[5]{"Pf2", "Vr", "A2", "b2", "t2"};
		fArray = new float[5]{Pf2, Vr, A2, b2, t2};
		fInt = new int[5]{1, 1, 1, 1, 1 };
		Outtext = local6.StrFormu(strTemp, strArray, fArray, fInt, 5);
		local6.FormStr0(ref n3, str3, " P@f2@. b@2@ .t@2@ / (A@2@ . V@r@) = ", 
		Outtext, local6.Format0(Res, 2));
                    
                    // The last possible update to Res0 from these checks. The largest ratio
                    // recorded so far wins.
                    if(Res > Res0) {Res0 = Res;}
		
	} // *** END CAFlangeBlockShear2;
}
          
//----- EOF
