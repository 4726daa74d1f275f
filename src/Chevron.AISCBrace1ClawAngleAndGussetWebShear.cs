/*
 * Checks claw angles and gusset plates at chevron brace bolts against the AISC formulas for
 * tension, compression and block shear. Each step is written as report text through
 * Commons.FormStr0 into the shared str3 buffer, and n3 is passed by ref each time. Each check
 * turns its capacity into a demand/capacity ratio and raises the shared Res0 when that ratio is
 * larger, so Res0 keeps the worst ratio of all checks run. USClawAngle1 picks tension or
 * compression from the sign of Pu1 and then adds angle block shear when bolt1 > 0. The two gusset
 * methods run the same block-shear steps for bracing 1 and bracing 2. optLRFD chooses resistance
 * factors (phi) or ASD safety factors (Omega) throughout.
 */
using UnityEngine;
public partial class Chevron : MonoBehaviour
{
	/*+++++++ US Claw  Angle-1 ++++++++ */
	void USClawAngle1(bool optLRFD, float dca1, float tca1, float g1c, float p1c, float e1, 
		int n1c, float dh, float Fya, float Fua, float b1, float t1, float w1, float A1,
		string strNormal1, float Pu1, int bolt1)

	{
		// Commons is looked up by the "Main Camera" object on every call, so that object must
		// exist with a Commons component, or GetComponent is called on null.
		Commons com=GameObject.Find("Main Camera").GetComponent<Commons>(); 
		// Elastic modulus in ksi; it is used only for the buckling stress Fe.
		float E = 29000;
		// Gross area of an equal-leg angle: two legs of dca1 by tca1, less the corner square
		// counted twice. Example: dca1 = 4, tca1 = 0.5 gives 4 - 0.25 = 3.75 in.^2.
		float Aca = 2 * dca1 * tca1 - tca1 * tca1;
		// Radius of gyration from Commons, taken for equal legs of dca1. It is used only as the
		// slenderness divisor in the compression branch.
		float rca1 = com.ry0_Angle(dca1, dca1, tca1);
		float la, Fe, Fcr;
		float Pc, Tc1, Tc2, Tc0;
		string stringUS;
		string[] sa3;
		float[] a3;
		int[] ai3;
		string ee;
		float Vc, Vc1, Vc2, Agv, Anv, Ant;

		/* *************************************** */
		if (Pu1 > 0) //---------------- Tension
		{ com.FormStr0(ref n3, str3, "-");
			com.FormStr0(ref n3, str3, "  # Claw Angle with Bracing -1 Tension Capacity:# ");

			stringUS = " 2 x dca1 x tca1 - tca1 x tca1 =";
			sa3 = new string[]{ "tca1","dca1" };
			a3 = new float[]{ tca1,  dca1 };
			ai3 = new int[]{ 3,2 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
			com.FormStr0(ref n3, str3, " gross area:  A@ca@ = ", " 2 d@ca1@ .t@ca1@ - t@ca1@. t@ca1@ = ",
				ee, com.Format0(Aca, 2), " in.^2^");
			
			// The net area (one hole of diameter dh removed through tca1) is cut to 60%. With the
			// 3.75 in.^2 example and dh = 0.9375, Ae = 0.6 x 3.28 = 1.97 in.^2.
			float Ae = 0.6f * (Aca - tca1 * dh);
			stringUS = " 0.6 x (Aca - tca1 x dh) =";
			sa3 = new string[]{ "tca1","Aca","dh" };
			a3 = new float[]{ tca1,Aca,dh };
			ai3 = new int[]{ 3,2,3 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 3);
			com.FormStr0(ref n3, str3, " Effective net area:  A@e@ = ", " 0.6 (A@ca@ -  t@ca1@ . d@h@) = ",
				ee, com.Format0(Ae, 2), " in.^2^");

			//-------------------   AISC 525 LRFD
			if (optLRFD) {
				// LRFD uses phi = 0.9 for yielding on the gross area and 0.75 for fracture on Ae.
				Tc1 = 0.9f * Aca * Fya;
				Tc2 = 0.75f * Ae * Fua;

				stringUS = " 0.9 x Aca x Fya =";
				sa3 = new string[]{ "Aca","Fya" };
				a3 = new float[]{ Aca,Fya };
				ai3 = new int[]{ 2,0 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
				com.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@ca@ . F@ya@ = ",
					ee, com.Format0(Tc1, 1), " kips, *D2-1* ");

				stringUS = " 0.75 x Ae x Fua =";
				sa3 = new string[]{ "Ae","Fua" };
				a3 = new float[]{ Ae,Fua };
				ai3 = new int[]{ 2,0 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
				com.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@ua@ = ",
					ee, com.Format0(Tc2, 1), " kips, *D2-2* ");
				

			}
			
			
			//---------------------------------- AISC  ASD
			else {		//ASD
				// ASD divides by Omega = 1.67 for yielding and 2.00 for fracture instead of
				// multiplying by phi.
				Tc1 = Aca * Fya/1.67f;
				Tc2 = Ae * Fua/2.00f;

				stringUS = " Aca x Fya / 1.67 =";
				sa3 = new string[]{ "Aca","Fya" };
				a3 = new float[]{ Aca,Fya };
				ai3 = new int[]{ 2,0 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
				com.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " A@ca@ . F@ya@ / &Omega; = ",
					ee, com.Format0(Tc1, 1), " kips, *D2-1* ");

				stringUS = " Ae x Fua / 2.0 =";
				sa3 = new string[]{ "Ae","Fua" };
				a3 = new float[]{ Ae,Fua };
				ai3 = new int[]{ 2,0 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
				com.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@ua@ / &Omega; = ",
					ee, com.Format0(Tc2, 1), " kips, *D2-2* ");
				
			}
			
			// The governing tensile capacity is the smaller of yielding and fracture. It is the
			// divisor of the ratio below, so a zero capacity gives an infinite float ratio.
			Tc0 = Tc1;
			if(Tc2 < Tc0) Tc0 = Tc2;

			stringUS = " Min. [ Tc1,  Tc2] =";
			sa3 = new string[]{ "Tc1","Tc2" };
			a3 = new float[]{ Tc1,Tc2 };
			ai3 = new int[]{ 1,1 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
			com.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ",
				ee, com.Format0(Tc0, 1), " kips");
			
			
			float Qun1;
			// With strNormal1 "X", the force is scaled by b1*t1/A1 and halved. Example: Pu1 = 100,
			// b1 = 6, t1 = 0.5, A1 = 10, Tc0 = 50 gives 100 x 3 / 10 / 2 / 50 = 0.30.
			if(strNormal1=="X") {
				Qun1 = Pu1 * b1 * t1 / A1 / 2.0f/Tc0;

				stringUS = "  Pu1 x b1 x t1 / (2 x A1 x Tc0) =";
				sa3 = new string[]{ "Pu1","Tc0","A1","b1","t1" };
				a3 = new float[]{ Pu1,Tc0,A1,b1,t1 };
				ai3 = new int[]{ 1,1,2,2,3 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 5);
				if(optLRFD) {
					com.FormStr0(ref n3, str3, " P@u1@ . b@1@ . t@1@ / (2 A@1@. T@c@) = ",
						ee, com.Format0(Qun1, 2));
				}
				else {
					com.FormStr0(ref n3, str3, " P@a1@ . b@1@ . t@1@ / (2 A@1@. T@c@) = ",
						ee, com.Format0(Qun1, 2));
				}
			}
			else {
				// Any other strNormal1 value gives each angle a quarter of Pu1. Example: Pu1 =
				// 100, Tc0 = 50 gives 0.50.
				Qun1 = Pu1 / 4.0f / Tc0;

				stringUS = "  Pu1 / (4 x Tc0) =";
				sa3 = new string[]{ "Pu1","Tc0" };
				a3 = new float[]{ Pu1,Tc0 };
				ai3 = new int[]{ 1,1 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
				if(optLRFD) {
					
					com.FormStr0(ref n3, str3, " P@u1@ / (4 T@c@) = ", ee, com.Format0(Qun1, 2));
				}
				else {
					
					com.FormStr0(ref n3, str3, " P@a1@ / (4 T@c@) = ", ee, com.Format0(Qun1, 2));
				}
			}
			// Res0 is only raised here, so it keeps the largest ratio from all checks run before
			// and after.
			if(Qun1 > Res0) Res0 = Qun1;
		}
		else {		//------------------- Compression
			
			com.FormStr0(ref n3, str3, "-");
			com.FormStr0(ref n3, str3, "  # Claw Angle with Bracing - 1 Compressive Capacity:#");

			// The unbraced length is 0.4 plus twice the bolt-group length (n1c - 1) x p1c.
			// Example: n1c = 3, p1c = 3 gives 0.4 + 12 = 12.4 in. With n1c = 1 it falls to 0.4.
			la = 0.4f + 2 * (n1c - 1) * p1c;

			stringUS = " 0.4 + 2 x (n1c - 1) x p1c = ";
			sa3 = new string[]{ "n1c","p1c" };
			a3 = new float[]{ n1c,p1c };
			ai3 = new int[]{ 0,2 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
			com.FormStr0(ref n3, str3, " Effective length for compression: L@a@ = ", 
				" 0.4 + 2 (n@1c@ - 1). p@1c@ = ", ee, com.Format0(la, 2), " in.");

			// The constant is pi squared and the effective length factor is 0.75. Example: la =
			// 12.4, rca1 = 0.78 gives a slenderness of 11.92 and Fe of about 2013 ksi.
			Fe = 9.8696044f * E / Pow0(0.75f * la / rca1, 2f);

			stringUS = " 3.14^2^ x Es0 / (0.75 x la / rca1)^2^ =";
			sa3 = new string[]{ "rca1","Es0","la" };
			a3 = new float[]{ rca1,E,la };
			ai3 = new int[]{ 3,0,2 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 3);
			com.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (0.75 L@a@ / r@ca1@)^2^ = ",
				ee, com.Format0(Fe, 1),
				" ksi, *E3-4* ");

			//---
			if (Fe >= 0.44f * Fya) {
				// Inelastic range, when Fe is at least 0.44 Fya. With Fya = 36 and Fe = 2013, the
				// exponent 36/2013 = 0.018 gives Fcr of about 35.7 ksi.
				Fcr = Fya * Pow0(0.658f, Fya/Fe);
				com.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@ya@,  ");

				stringUS = " Fya x [0.658<sup>(Fya / Fe)</sup>] =";
				sa3 = new string[]{ "Fya","Fe" };
				a3 = new float[]{ Fya,Fe };
				ai3 = new int[]{ 0,1 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
				com.FormStr0(ref n3, str3, " F@cr@ = ", " F@ya@ . [0.658<sup>(F@ya@/F@e@)</sup>] = ",
					ee, com.Format0(Fcr, 1), " ksi,  *E3-2* ");
			}
			else {
				// Elastic range: the critical stress is 0.877 of the Euler stress.
				Fcr = 0.877f * Fe;
				com.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@ya@,  ");

				stringUS = " 0.877 x Fe =";
				sa3 = new string[]{ "Fe" };
				a3 = new float[]{ Fe };
				ai3 = new int[]{ 1 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 1);
				com.FormStr0(ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ",
					ee, com.Format0(Fcr, 1), " ksi, *E3-3* ");
			}

			//------------------------ AISC 525 LRFD
			if (optLRFD) {
				// Compressive capacity uses the full gross area Aca with phi = 0.9. No hole
				// deduction is applied, unlike the tension branch.
				Pc = 0.9f * Aca * Fcr;

				stringUS = " 0.9 x Aca x Fcr =";
				sa3 = new string[]{ "Aca","Fcr" };
				a3 = new float[]{ Aca,Fcr };
				ai3 = new int[]{ 2,1 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
				com.FormStr0(ref n3, str3, " P@c@ = ", " !f! . A@ca@. F@cr@ = ",
					ee, com.Format0(Pc, 1), " kips, *E3-1* ");
			}
			
			//------------------------ AISC 325 ASD

			else {		//ASD ---------------------------
				// ASD compressive capacity divides by Omega = 1.67.
				Pc = Aca * Fcr / 1.67f;

				stringUS = " Aca x Fcr / 1.67 =";
				sa3 = new string[]{ "Aca","Fcr" };
				a3 = new float[]{ Aca,Fcr };
				ai3 = new int[]{ 2,1 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
				com.FormStr0(ref n3, str3, " P@c@ = ", " A@ca@. F@cr@ / &Omega; = ",
					ee, com.Format0(Pc, 1), " kips, *E3-1* ");
			}


			float Qun1;
			if(strNormal1=="X") {
				// Mathf.Abs makes the ratio positive, because Pu1 is zero or negative in this
				// branch. The report still passes the signed Pu1 into the formula string.
				Qun1 = Mathf.Abs(Pu1) * b1 * t1 / A1 / 2.0f/Pc;

				stringUS = "  |Pu1| x b1 x t1 / (2 x A1 x Pc) =";
				sa3 = new string[]{ "Pu1","Pc","A1","b1","t1" };
				a3 = new float[]{ Pu1,Pc,A1,b1,t1 };
				ai3 = new int[]{ 1,1,2,2,3 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 5);
				if(optLRFD) {
					com.FormStr0(ref n3, str3, " P@u1@ . b@1@ . t@1@ / (2 A@1@. P@c@) = ", ee, com.Format0(Qun1, 2));
				}
				else {
					com.FormStr0(ref n3, str3, " P@a1@ . b@1@ . t@1@ / (2 A@1@. P@c@) = ", ee, com.Format0(Qun1, 2));
				}
			}
			else {
				// This is the quarter-share case with the absolute force. A zero Pu1 gives a ratio
				// of 0, which leaves Res0 unchanged.
				Qun1 = Mathf.Abs(Pu1) / 4.0f / Pc;

				stringUS = "  |Pu1| / (4 x Pc) =";
				sa3 = new string[]{ "Pu1","Pc" };
				a3 = new float[]{ Pu1,Pc };
				ai3 = new int[]{ 1,1 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
				if(optLRFD) {
					com.FormStr0(ref n3, str3, " P@u1@ / (4 P@c@) = ", ee, com.Format0(Qun1, 2));
				}
				else {
					com.FormStr0(ref n3, str3, " P@a1@ / (4 P@c@) = ", ee, com.Format0(Qun1, 2));
				}
			}
			// Both branches update Res0 the same way, so block shear below is added on top of
			// whichever check ran.
			if(Qun1 > Res0) Res0 = Qun1;
		} // ********************tension vs. compression

// ======================================================================block shear-2
		if (bolt1 > 0) {
			com.FormStr0(ref n3, str3, "-");
			com.FormStr0(ref n3, str3, "  # Claw Angle with Bracing -1 Block Shear# ");

			// Shear length runs from the first to the last bolt, plus end distance e1, on one
			// shear plane. Example: n1c = 3, p1c = 3, e1 = 1.5, tca1 = 0.5 gives 7.5 x 0.5 = 3.75
			// in.^2.
			Agv = ((n1c-1) * p1c + e1) * tca1;

			stringUS = " [(n1c - 1) x p1c + e1] x tca1 = ";
			sa3 = new string[]{ "n1c","p1c","e1","tca1" };
			a3 = new float[]{ n1c,p1c,e1,tca1 };
			ai3 = new int[]{ 0,2,3,3 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
			com.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
				" [(n@1c@ - 1). p@1c@ + e@1@] . t@ca1@  = ",
				ee, com.Format0(Agv, 2), " in.^2^");


			// Removes n1c - 0.5 hole diameters, that is the full holes plus half of the end hole.
			// Continuing the example with dh = 0.9375, Anv = 3.75 - 1.17 = 2.58 in.^2.
			Anv = Agv - (n1c-0.5f) * dh * tca1;

			stringUS = " Agv - (n1c - 0.5) x dh  x tca1 =";
			sa3 = new string[]{ "Agv","dh","tca1","n1c" };
			a3 = new float[]{ Agv,dh,tca1,n1c };
			ai3 = new int[]{ 2,3,3,0 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
			com.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", 
				" A@gv@ - (n@1c@ - 0.5) d@h@ . t@ca1@ = ",
				ee, com.Format0(Anv, 2), " in.^2^");


			// The tension path runs from the gauge line g1c to the leg edge, less half a hole.
			// Example: dca1 = 4, g1c = 2.5 gives (4 - 2.5 - 0.47) x 0.5 = 0.52 in.^2.
			Ant = (dca1 - g1c - dh / 2) * tca1;

			stringUS = " (dca1 - g1c - dh/2) x tca1 =";
			sa3 = new string[]{ "dca1","dh","tca1","g1c" };
			a3 = new float[]{ dca1,dh,tca1,g1c };
			ai3 = new int[]{ 2,3,3,2 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
			com.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
				" (d@ca1@ - g@1c@ - d@h@/2) . t@ca1@ = ",
				ee, com.Format0(Ant, 2), " in.^2^");

			float Qvc;
			if(optLRFD) {		//---------------AISC 360 LRFD-------
				// This is the shear-yield form of the block shear equation, using gross shear area
				// with Fya, with phi = 0.75.
				Vc1 = 0.75f*(Ant * Fua + 0.6f * Agv * Fya);

				stringUS = " 0.75 x (Ant x Fua + 0.6 x Agv x Fya) =";
				sa3 = new string[]{ "Ant","Fya","Agv","Fua" };
				a3 = new float[]{ Ant,Fya,Agv,Fua };
				ai3 = new int[]{ 2,0,2,0 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
				com.FormStr0(ref n3, str3, " V@c1@ = ", 
					" !f!. (A@nt@ . F@ua@ + 0.6 A@gv@ . F@ya@) = ",
					ee, com.Format0(Vc1, 1), " kips, *J4-5*  ");


				// This is the shear-rupture form, using net shear area with Fua. The two forms are
				// compared below.
				Vc2 = 0.75f*(Ant * Fua + 0.6f * Anv * Fua);

				stringUS = " 0.75 x (Ant x Fua + 0.6 x Anv x Fua) =";
				sa3 = new string[]{ "Ant","Fua","Anv" };
				a3 = new float[]{ Ant,Fua,Anv };
				ai3 = new int[]{ 2,0,2 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 3);
				com.FormStr0(ref n3, str3, " V@c2@ = ", 
					" !f!. (A@nt@ . F@ua@ + 0.6 A@nv@ . F@ua@) = ",
					ee, com.Format0(Vc2, 1), " kips, *J4-5*  ");

			}
			else {		//---------------AISC 360 ASD---------
				// ASD versions of the same two block-shear forms, each divided by Omega = 2.0.
				Vc1 = (Ant * Fua + 0.6f * Agv * Fya) / 2.0f;

				stringUS = " (Ant x Fua + 0.6 x Agv x Fya) / 2.0 =";
				sa3 = new string[]{ "Ant","Fya","Agv","Fua" };
				a3 = new float[]{ Ant,Fya,Agv,Fua };
				ai3 = new int[]{ 2,0,2,0 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
				com.FormStr0(ref n3, str3, " V@c1@ = ", 
					" (A@nt@ . F@ua@ + 0.6 A@gv@ . F@ya@) / &Omega; = ",
					ee, com.Format0(Vc1, 1), " kips, *J4-5*  ");

				Vc2 = (Ant * Fua + 0.6f * Anv * Fua) / 2.0f;

				stringUS = " (Ant x Fua + 0.6 x Anv x Fua) / 2.0 =";
				sa3 = new string[]{ "Ant","Fua","Anv" };
				a3 = new float[]{ Ant,Fua,Anv };
				ai3 = new int[]{ 2,0,2 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 3);
				com.FormStr0(ref n3, str3, " V@c2@ = ", 
					" (A@nt@ . F@ua@ + 0.6 A@nv@ . F@ua@) / &Omega; = ",
					ee, com.Format0(Vc2, 1), " kips, *J4-5*  ");
			}

			// Block-shear capacity is the lower of the yield and rupture forms.
			Vc = Vc1;
			if(Vc > Vc2) Vc = Vc2;

			stringUS = " Min. [ Vc1,  Vc2] =";
			sa3 = new string[]{ "Vc1","Vc2" };
			a3 = new float[]{ Vc1,Vc2 };
			ai3 = new int[]{ 1,1 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
			com.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ",
				ee, com.Format0(Vc, 1), " kips");


			if(strNormal1=="X") {
				// The force share matches the tension and compression checks: b1*t1/A1 halved for
				// "X", a quarter otherwise, always with the absolute force.
				Qvc = Mathf.Abs(Pu1) * b1 * t1 / A1 / 2.0f/Vc;

				stringUS = "  |Pu1| x b1 x t1 / (2 x A1 x Vc) =";
				sa3 = new string[]{ "Pu1","Vc","A1","b1","t1" };
				a3 = new float[]{ Pu1,Vc,A1,b1,t1 };
				ai3 = new int[]{ 1,1,2,2,3 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 5);
				if(optLRFD) {
					com.FormStr0(ref n3, str3, " P@u1@ . b@1@ . t@1@ / (2 A@1@. V@c@) = ",
						ee, com.Format0(Qvc, 2));
				}
				else {
					com.FormStr0(ref n3, str3, " P@a1@ . b@1@ . t@1@ / (2 A@1@. V@c@) = ",
						ee, com.Format0(Qvc, 2));
				}
			}
			else {
				// Quarter-share ratio against block shear. Example: |Pu1| = 100, Vc = 40 gives
				// 0.625.
				Qvc = Mathf.Abs(Pu1) / 4.0f / Vc;

				stringUS = "  |Pu1| / (4 x Vc) =";
				sa3 = new string[]{ "Pu1","Vc" };
				a3 = new float[]{ Pu1,Vc };
				ai3 = new int[]{ 1,1 };
				ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
				if(optLRFD) {
					com.FormStr0(ref n3, str3, " P@u1@ / (4 V@c@) = ", ee, com.Format0(Qvc, 2));
				}
				else {
					com.FormStr0(ref n3, str3, " P@a1@ / (4 V@c@) = ", ee, com.Format0(Qvc, 2));
				}
			}
			// Block shear raises Res0 only when bolt1 > 0. Otherwise the angle contributes just
			// the axial ratio.
			if(Qvc > Res0) Res0 = Qvc;
		}

	}

	//+++++++++++++US Claw Angles w/gusset & Bracing-2 Block Shear 
	//--------------- Gusset Block Shear  for 2 Wide Claw Angle ---------

	public void USCAGussetBlockShear2w(bool optLRFD, float dh, float g2c, float p2c, int n2c,
		float tp, float e2, float w2, float Fyp, float Fup, float Pu2)
	{
		// Same Commons lookup rule as in USClawAngle1. This method writes to the same str3 report
		// and raises the same Res0.
		Commons com=GameObject.Find("Main Camera").GetComponent<Commons>(); 
		float Vc;
		float Vc1,Vc2;

		//--------------------- Gusset Plate Shear -2 ---------------
		float Agv, Anv, Ant;
		
		com.FormStr0(ref n3, str3, "-");
		com.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts with Bracing - 2:#");

		// Gross shear area counts two shear planes, one per claw angle bolt line, each (n2c - 1) x
		// p2c + e2 long. Example: n2c = 3, p2c = 3, e2 = 1.5, tp = 0.5 gives 2 x 7.5 x 0.5 = 7.5
		// in.^2.
		Agv = 2.0f * ((n2c - 1) * p2c + e2) * tp;

		string stringUS = " 2 x [(n2c - 1) x p2c + e2] x tp = ";
		string[] sa3 = new string[]{ "n2c","p2c","e2","tp" };
		float[] a3 = new float[]{ n2c,p2c,e2,tp };
		int[] ai3 = new int[]{ 0,2,2,2 };
		string ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
		com.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
			" 2[(n@2c@ - 1).p@2c@ + e@2@] . t@p@  = ",
			ee, com.Format0(Agv, 2), " in.^2^");


		// Each of the two planes loses n2c - 0.5 holes. With dh = 0.9375 in the example, Anv = 7.5
		// - 2.34 = 5.16 in.^2.
		Anv = Agv - (float)2.0 * dh * (n2c - 0.5f) * tp;

		stringUS = " Agv - 2 x dh x (n2c - 0.5) x tp =";
		sa3 = new string[]{ "Agv","dh","tp","n2c" };
		a3 = new float[]{ Agv,dh,tp,n2c };
		ai3 = new int[]{ 2,3,2,0 };
		ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
		com.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", 
			" A@gv@ - 2 x d@h@ . (n@2c@ - 0.5) . t@p@ = ",
			ee, com.Format0(Anv, 2), " in.^2^");


		// The tension face spans both gauges plus w2, less one full hole, made of two half holes
		// at its ends. Example: g2c = 2.5, w2 = 1 gives (5 + 1 - 0.94) x 0.5 = 2.53 in.^2.
		Ant = (2 * g2c + w2 - dh) * tp;

		stringUS = " (2 x g2c + w2 - dh) x tp =";
		sa3 = new string[]{ "dh","tp","g2c","w2" };
		a3 = new float[]{ dh,tp,g2c,w2 };
		ai3 = new int[]{ 3,2,2,2 };
		ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
		com.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (2 g@2c@ + w@2@ - d@h@) . t@p@ = ", ee, com.Format0(Ant, 2), " in.^2^");

		if(optLRFD) {	//AISC 360 LFRD
			// Gusset block shear uses the plate strengths Fyp and Fup, with phi = 0.75 on both
			// forms.
			Vc1 = 0.75f*(Ant * Fup + 0.6f * Agv * Fyp);

			stringUS = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
			sa3 = new string[]{ "Ant","Fyp","Agv","Fup" };
			a3 = new float[]{ Ant,Fyp,Agv,Fup };
			ai3 = new int[]{ 2,0,2,0 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
			com.FormStr0(ref n3, str3, " V@c1@ = ", 
				" !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ",
				ee, com.Format0(Vc1, 1), " kips, *J4-5*  ");


			Vc2 = 0.75f*(Ant * Fup + 0.6f * Anv * Fup);

			stringUS = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
			sa3 = new string[]{ "Ant","Fup","Anv" };
			a3 = new float[]{ Ant,Fup,Anv };
			ai3 = new int[]{ 2,0,2 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 3);
			com.FormStr0(ref n3, str3, " V@c2@ = ", 
				" !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ",
				ee, com.Format0(Vc2, 1), " kips, *J4-5*  ");

		}
		else {	//------------------------ of LRFD/ASD
			// ASD forms divide by Omega = 2.0.
			Vc1 = (Ant * Fup + 0.6f * Agv * Fyp) / 2.0f;

			stringUS = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
			sa3 = new string[]{ "Ant","Fyp","Agv","Fup" };
			a3 = new float[]{ Ant,Fyp,Agv,Fup };
			ai3 = new int[]{ 2,0,2,0 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
			com.FormStr0(ref n3, str3, " V@c1@ = ", 
				" (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ",
				ee, com.Format0(Vc1, 1), " kips, *J4-5*  ");
			
			Vc2 = (Ant * Fup + 0.6f * Anv * Fup) / 2.0f;

			stringUS = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
			sa3 = new string[]{ "Ant","Fup","Anv" };
			a3 = new float[]{ Ant,Fup,Anv };
			ai3 = new int[]{ 2,0,2 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 3);
			com.FormStr0(ref n3, str3, " V@c2@ = ", 
				" (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ",
				ee, com.Format0(Vc2, 1), " kips, *J4-5*  ");
		}

		// Governing gusset block-shear capacity is the smaller form.
		Vc = Vc1;
		if(Vc > Vc2) Vc = Vc2;

		stringUS = " Min. [ Vc1,  Vc2] =";
		sa3 = new string[]{ "Vc1","Vc2" };
		a3 = new float[]{ Vc1,Vc2 };
		ai3 = new int[]{ 1,1 };
		ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
		com.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ",
			ee, com.Format0(Vc, 1), " kips");


		// The whole absolute force is checked against the gusset, with no quarter or area share.
		// Example: |Pu2| = 100, Vc = 80 gives 1.25.
		float Qva =Mathf.Abs(Pu2) /Vc;

		stringUS = "  |Pu2| / Vc =";
		sa3 = new string[]{ "Pu2","Vc" };
		a3 = new float[]{ Pu2,Vc };
		ai3 = new int[]{ 1,1 };
		ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
		if(optLRFD) {
			com.FormStr0(ref n3, str3, "   P@u2@ / V@c@ = ", ee, com.Format0(Qva, 2));
		}
		else {
			com.FormStr0(ref n3, str3, "   P@a2@ / V@c@ = ", ee, com.Format0(Qva, 2));
		}
		// Raises the shared Res0 like the angle checks, so a ratio above 1 here governs over lower
		// angle ratios.
		if(Qva > Res0) Res0 = Qva;
	}

	/* ++++  US Claw Angles w/gusset & Bracing-1 Block Shear */

	public void USCAGussetBlockShear1w(bool optLRFD, float dh, float g1c, float p1c,int n1c, 
		float tp, float e1, float w1, float Fyp, float Fup, float Pu1)
	{
		// Mirrors USCAGussetBlockShear2w with the bracing-1 bolt data. Only the inputs and labels
		// differ.
		Commons com=GameObject.Find("Main Camera").GetComponent<Commons>(); 
		float Vc, Vc1, Vc2;

		//--------------------- Gusset Plate Shear -1 ---------------
		float Agv, Anv, Ant;
		com.FormStr0(ref n3, str3, "-");
		com.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts with Bracing - 1:#");

		// Two shear planes, as for bracing 2. Example: n1c = 2, p1c = 3, e1 = 1.5, tp = 0.5 gives
		// 2 x 4.5 x 0.5 = 4.5 in.^2.
		Agv = 2.0f * ((n1c-1) * p1c + e1) * tp;

		string stringUS = " 2 x [(n1c - 1) x p1c + e1] x tp = ";
		string[] sa3 = new string[]{ "n1c","p1c","e1","tp" };
		float[] a3 = new float[]{ n1c,p1c,e1,tp };
		int[] ai3 = new int[]{ 0,2,2,2 };
		string ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
		com.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
			" 2[(n@1c@ - 1).p@1c@ + e@1@] . t@p@  = ",
			ee, com.Format0(Agv, 2), " in.^2^");

		// Deducts n1c - 0.5 holes on each of two planes. With n1c = 2 and dh = 0.9375, Anv = 4.5 -
		// 1.41 = 3.09 in.^2.
		Anv = Agv - (float)2.0 * dh * (n1c - 0.5f) * tp;

		stringUS = " Agv - 2 x dh x (n1c - 0.5) x tp =";
		sa3 = new string[]{ "Agv","dh","tp","n1c" };
		a3 = new float[]{ Agv,dh,tp,n1c };
		ai3 = new int[]{ 2,3,2,0 };
		ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
		com.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", 
			" A@gv@ - 2 x d@h@ . (n@1c@ - 0.5) . t@p@ = ",
			ee, com.Format0(Anv, 2), " in.^2^");


		// Tension face across both gauges plus w1, less one hole diameter.
		Ant = (2 * g1c + w1 - dh) * tp;

		stringUS = " (2 x g1c + w1 - dh) x tp =";
		sa3 = new string[]{ "dh","tp","g1c","w1" };
		a3 = new float[]{ dh,tp,g1c,w1 };
		ai3 = new int[]{ 3,2,2,2 };
		ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
		com.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (2 g@1c@ + w@1@ - d@h@) . t@p@ = ", ee, com.Format0(Ant, 2), " in.^2^");


		if(optLRFD) {	//AISC 360 LFRD
			Vc1 = 0.75f*(Ant * Fup + 0.6f * Agv * Fyp);

			stringUS = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
			sa3 = new string[]{ "Ant","Fyp","Agv","Fup" };
			a3 = new float[]{ Ant,Fyp,Agv,Fup };
			ai3 = new int[]{ 2,0,2,0 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
			com.FormStr0(ref n3, str3, " V@c1@ = ", 
				" !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ",
				ee, com.Format0(Vc1, 1), " kips, *J4-5*  ");


			Vc2 = 0.75f*(Ant * Fup + 0.6f * Anv * Fup);

			stringUS = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
			sa3 = new string[]{ "Ant","Fup","Anv" };
			a3 = new float[]{ Ant,Fup,Anv };
			ai3 = new int[]{ 2,0,2 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 3);
			com.FormStr0(ref n3, str3, " V@c2@ = ", 
				" !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ",
				ee, com.Format0(Vc2, 1), " kips, *J4-5*  ");

		}
		else {	//------------------------ AISC 360 ASD

			// Multiplying by 0.5 is the same division by Omega = 2.0 that the report string shows.
			Vc1 = (Ant * Fup + 0.6f * Agv * Fyp) * 0.5f;

			stringUS = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
			sa3 = new string[]{ "Ant","Fyp","Agv","Fup" };
			a3 = new float[]{ Ant,Fyp,Agv,Fup };
			ai3 = new int[]{ 2,0,2,0 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 4);
			com.FormStr0(ref n3, str3, " V@c1@ = ", 
				" (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ",
				ee, com.Format0(Vc1, 1), " kips, *J4-5*  ");

			Vc2 = (Ant * Fup + 0.6f * Anv * Fup) * 0.5f;

			stringUS = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
			sa3 = new string[]{ "Ant","Fup","Anv" };
			a3 = new float[]{ Ant,Fup,Anv };
			ai3 = new int[]{ 2,0,2 };
			ee = com.StrFormu(stringUS, sa3, a3, ai3, 3);
			com.FormStr0(ref n3, str3, " V@c2@ = ", 
				" (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ",
				ee, com.Format0(Vc2, 1), " kips, *J4-5*  ");
		}


		// Smaller of the shear-yield and shear-rupture forms governs.
		Vc = Vc1;
		if(Vc > Vc2) Vc = Vc2;

		stringUS = " Min. [ Vc1,  Vc2] =";
		sa3 = new string[]{ "Vc1","Vc2" };
		a3 = new float[]{ Vc1,Vc2 };
		ai3 = new int[]{ 1,1 };
		ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
		com.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ",
			ee, com.Format0(Vc, 1), " kips");


		// The full absolute bracing-1 force against gusset block shear. If Vc is zero, float
		// division gives infinity, which then becomes Res0.
		float Qva =Mathf.Abs(Pu1) /Vc;
		stringUS = "  |Pu1| / Vc =";
		sa3 = new string[]{ "Pu1","Vc" };
		a3 = new float[]{ Pu1,Vc };
		ai3 = new int[]{ 1,1 };
		ee = com.StrFormu(stringUS, sa3, a3, ai3, 2);
		if(optLRFD) {
			com.FormStr0(ref n3, str3, "   P@u1@ / V@c@ = ", ee, com.Format0(Qva, 2));
		}
		else {
			com.FormStr0(ref n3, str3, "   P@a1@ / V@c@ = ", ee, com.Format0(Qva, 2));
		}
		// Last check of this method, and Res0 keeps the maximum ratio across every method here.
		if(Qva > Res0) Res0 = Qva;
	}

}
