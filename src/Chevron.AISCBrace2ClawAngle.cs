/*
 * Checks a claw angle at a brace for one member force and writes every step of the calculation to
 * a report. USClawAngle2 takes the tension path when Pu2 is positive and the compression path
 * otherwise (zero included), then adds a block shear check when bolt2 is positive. Each check
 * turns its capacity into a chord-force ratio and raises the class field Res0 to that ratio if it
 * is larger, so Res0 holds the greatest ratio seen across calls. Report lines are appended through
 * FormStr0 with the shared n3 and str3 passed by reference, so they appear in the order the checks
 * run.
 */
using UnityEngine;

public partial class Chevron : MonoBehaviour {

    // At Claw Angle with Bracing

    void USClawAngle2(bool optLRFD,
                      float dca2, float tca2, float g2c, float p2c, float e2, int n2c, 
                      float dh, float Fya, float Fua, float b2, float t2, float w2, float A2, string strNormal2, float Pu2, int bolt2) {
    
        // Scratch arrays reused by each formula printout: names, values and per-value digits,
        // rebuilt before every StrFormu call.
        string[] aC; float[] aV; int[] aD;
        string s72, stri;

        Commons C0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Elastic modulus in ksi, used only in the compression branch's Fe.
        float E=29000;

        // Gross area of an equal-leg angle: two legs of dca2 by tca2, minus the tca2 by tca2
        // square they share. For dca2 = 4 and tca2 = 0.5 this gives 4 - 0.25 = 3.75 in.^2.
        float Aca=2*dca2*tca2-tca2*tca2;

        // The result divides the effective length in the slenderness term of Fe.
        float rca2=C0.ry0_Angle(dca2, dca2, tca2);

        if (Pu2 > 0) {
        
        // B. For Blocks under Tension Loads, see Table J4.5, items 8b & 9 
        
        C0.FormStr0(ref n3,str3, "-");
        // Each section starts with a "-" line followed by its heading, and later sections follow
        // the same pattern.
        C0.FormStr0(ref n3,str3,"  # Claw Angle with Bracing -2 Tension Capacity:# ");
        
        s72=" 2 x dca2 x tca2 - tca2 x tca2 ="; 
        // The last StrFormu argument equals the number of names and values passed, here two.
        aC= new string[] { "tca2", "dca2" }; aV= new float[] {tca2, dca2}; aD= new int[] {3, 2 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
        
        C0.FormStr0(ref n3,str3," gross area:  A@ca@ = "," 2 d@ca2@ .t@ca2@ - t@ca2@. t@ca2@ = ", stri,C0.Format0(Aca,2)," in.^2^");

        // One bolt hole of width dh is taken out of the gross area, then a 0.6 factor is applied.
        // With Aca = 3.75, tca2 = 0.5 and dh = 0.875: 0.6 x (3.75 - 0.4375) = 1.99 in.^2.
        float Ae=0.6f * (Aca - tca2 * dh);
        s72=" 0.6 x (Aca - tca2 x dh) ="; 
        aC= new string[] { "tca2", "Aca", "dh" }; aV= new float[] {tca2, Aca, dh}; aD= new int[] {3, 2, 3}; stri= C0.StrFormu(s72, aC, aV, aD, 3);
        C0.FormStr0(ref n3, str3, " Effective net area:  A@e@ = "," 0.6 (A@ca@ -  t@ca2@ . d@h@) = ", stri,C0.Format0(Ae,2)," in.^2^");

        
        float Tc1, Tc2;
        // LRFD multiplies by resistance factors (0.9 yield, 0.75 fracture). ASD divides by safety
        // factors (1.67 yield, 2.0 fracture). Only the printed symbols differ otherwise.
        if (optLRFD) {
        Tc1=0.9f * Aca * Fya;
        Tc2=0.75f * Ae * Fua;

        s72=" 0.9 x Aca x Fya ="; aC= new string[] { "Aca", "Fya" }; aV= new float[] {Aca, Fya }; aD= new int[] {2, 0 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
        C0.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = "," !f! . A@ca@ . F@ya@ = ", stri,C0.Format0(Tc1,1)," kips, *D2-1* ");

        s72=" 0.75 x Ae x Fua ="; aC= new string[] { "Ae", "Fua" }; aV= new float[] {Ae, Fua }; aD= new int[] {2, 0 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
        C0.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = "," !f! . A@e@ . F@ua@ = ", stri,C0.Format0(Tc2,1)," kips, *D2-2* ");
        } else {
        Tc1=Aca * Fya/1.67f;
        Tc2=Ae * Fua/2.0f;
        s72=" Aca x Fya / 1.67 ="; aC= new string[] { "Aca", "Fya" }; aV= new float[] {Aca, Fya }; aD= new int[] {2, 0 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
        C0.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = "," A@ca@ . F@ya@ / &Omega; = ", stri,C0.Format0(Tc1,1)," kips, *D2-1* ");

        s72=" Ae x Fua / 2.0 ="; aC= new string[] { "Ae", "Fua" }; aV= new float[] {Ae, Fua }; aD= new int[] {2, 0 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
        C0.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = "," A@e@ . F@ua@ / &Omega; = ", stri,C0.Format0(Tc2,1)," kips, *D2-2* ");
        }

        // The smaller of yielding and fracture governs the tension capacity used in the ratio
        // below.
        float Tc0=Tc1;
        if (Tc2 < Tc0) Tc0=Tc2;

        
        s72=" Min. [ Tc1,  Tc2] ="; aC= new string[] { "Tc1", "Tc2" }; aV= new float[] {Tc1, Tc2 }; aD= new int[] {1, 1 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
        C0.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", stri,C0.Format0(Tc0,1)," kips");

        // Chord Forces, Compute    Eq. 5-1 & 5-2 
        float Ru2;

        // Only an exact "X" takes the proportional formula: the share b2 x t2 / A2 of the force,
        // halved, over capacity. Any other value uses a quarter of the force. For Pu2 = 100, b2 x
        // t2 / A2 = 0.3 and Tc0 = 60 the result is 100 x 0.3 / 2 / 60 = 0.25.
        if (strNormal2 == "X") {
        	Ru2 = Pu2 * b2 * t2 / A2 / 2f / Tc0;
            
            s72= "  Pu2 x b2 x t2 / (2 x A2 x Tc0) ="; aC= new string[] { "Pu2", "Tc0", "A2", "b2", "t2" };
        	aV= new float[] { Pu2, Tc0, A2, b2, t2 }; aD= new int[] { 1, 1, 2, 2, 3 };
        	stri = C0.StrFormu(s72, aC, aV, aD, 5);
            if (optLRFD) {
	            // The LRFD and ASD lines differ only in the printed force label, Pu2 or Pa2. The
	            // value is the same.
	            C0.FormStr0(ref n3, str3, " P@u2@ . b@2@ . t@2@ / (2 A@2@. T@c@) = ", stri, C0.Format0(Ru2,2));
            } else {
	            C0.FormStr0(ref n3, str3, " P@a2@ . b@2@ . t@2@ / (2 A@2@. T@c@) = ", stri, C0.Format0(Ru2,2));
        	}
        } else {
        	Ru2 = Pu2 / 4.0f / Tc0;
        	s72= "  Pu2 / (4 x Tc0) ="; aC= new string[] { "Pu2", "Tc0" };
			aV= new float[] { Pu2, Tc0 }; aD= new int[] { 1, 1 };
        	stri= C0.StrFormu(s72, aC, aV, aD, 2);
            if (optLRFD) {
            	C0.FormStr0(ref n3, str3, " P@u2@ / (4 T@c@) = ", stri, C0.Format0(Ru2,2));
         	} else {
            	C0.FormStr0(ref n3, str3, " P@a2@ / (4 T@c@) = ", stri, C0.Format0(Ru2,2));
         	}
        }
        	// Res0 is only ever raised here, never reset, so it keeps the governing ratio from
        	// every check made on it.
        	if (Ru2 > Res0) {
            Res0 = Ru2;
        }
        
        
} else {

        C0.FormStr0(ref n3, str3, "-");
        C0.FormStr0(ref n3, str3, "  # Claw Angle with Bracing - 2 Compressive Capacity:#");


	// The effective length grows with the bolt pitch. For n2c = 3 and p2c = 3: 0.4 + 2 x 2 x 3 =
	// 12.4 in.
	float lca2 = 0.4f + 2 * (n2c - 1) * p2c;
	s72=" 0.4 + 2 x (n2c - 1) x p2c = "; aC= new string[] { "n2c", "p2c" }; aV= new float[] {n2c, p2c }; aD= new int[] {0, 2 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
        C0.FormStr0(ref n3, str3, " Effective length for compression: L@a@ = "," 0.4 + 2 (n@2c@ - 1). p@2c@ = ", stri,C0.Format0(lca2,2)," in.");

        // Euler buckling stress, using an effective length factor of 0.75 in the slenderness term.
        float Fe=Mathf.PI * Mathf.PI * E / Pow0(0.75f * lca2 / rca2, 2);

  	    s72=" 3.14^2^ x Es0 / (0.75 x la / rca2)^2^ ="; aC= new string[] { "rca2", "Es0", "la" }; aV= new float[] {rca2, E, lca2 }; aD= new int[] {3, 0, 2 }; stri= C0.StrFormu(s72, aC, aV, aD, 3);
        C0.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (0.75 L@a@ / r@ca2@)^2^ = ", stri,C0.Format0(Fe,1)," ksi, *E3-4* ");

  	float Fcr;
  	// The 0.44 Fya limit picks the curve: inelastic (E3-2) when Fe is at or above it, elastic
  	// (E3-3) below it. For Fya = 36 the switch is at Fe = 15.84 ksi.
  	if (Fe >= 0.44f * Fya) {
    	Fcr=Fya * Pow0(0.658f, Fya / Fe);
    	C0.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@ya@,  ");
    	s72=" Fya x [0.658<sup>(Fya / Fe)</sup>] =";aC= new string[] { "Fya", "Fe" }; aV= new float[] {Fya, Fe }; aD= new int[] {0, 1 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
    	C0.FormStr0(ref n3, str3, " F@cr@ = "," F@ya@ . [0.658<sup>(F@ya@/F@e@)</sup>] = ", stri,C0.Format0(Fcr,1)," ksi,  *E3-2* ");
  	} else {
    	Fcr=0.877f * Fe;
    	C0.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@ya@,  ");
    	s72=" 0.877 x Fe ="; aC= new string[] { "Fe" }; aV= new float[] {Fe }; aD= new int[] {1 }; stri= C0.StrFormu(s72, aC, aV, aD, 1);
    	C0.FormStr0(ref n3, str3, " F@cr@ = "," 0.877 F@e@ = ", stri,C0.Format0(Fcr,1)," ksi, *E3-3* ");
  	}

  	float Pc;
  	// Same factors as the yield check above: 0.9 for LRFD, 1.67 for ASD.
  	if (optLRFD) {
    	Pc=0.9f * Aca * Fcr;
    	s72=" 0.9 x Aca x Fcr ="; aC= new string[] { "Aca", "Fcr" }; aV= new float[] {Aca, Fcr }; aD= new int[] {2, 1 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
    	C0.FormStr0(ref n3, str3, " P@c@ = "," !f! . A@ca@. F@cr@ = ", stri,C0.Format0(Pc,1)," kips, *E3-1* ");
  	} else {
    	Pc=Aca * Fcr/1.67f;
    	s72=" Aca x Fcr / 1.67 ="; aC= new string[] { "Aca", "Fcr" }; aV= new float[] {Aca, Fcr }; aD= new int[] {2, 1 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
    	C0.FormStr0(ref n3, str3, " P@c@ = "," A@ca@. F@cr@ / &Omega; = ", stri,C0.Format0(Pc,1)," kips, *E3-1* ");
  	}

  	
  	// Chord Forces, Compute    Eq. 5-1 & 5-2 
  	float Ru2;

  	if (strNormal2 == "X") {
  		// Pu2 is zero or negative on this path, so Mathf.Abs keeps the ratio non-negative. The
  		// printout still shows the signed Pu2.
  		Ru2 = Mathf.Abs(Pu2) * b2 * t2 / A2 / 2f / Pc;
        	s72= "  |Pu2| x b2 x t2 / (2 x A2 x Pc) ="; aC= new string[] { "Pu2", "Pc", "A2", "b2", "t2"};
        	aV= new float[] { Pu2, Pc, A2, b2, t2 }; aD= new int[] { 1, 1, 2, 2, 3 }; stri= C0.StrFormu(s72, aC, aV, aD, 5);
        	if (optLRFD) {
            	C0.FormStr0(ref n3, str3, " P@u2@ . b@2@ . t@2@ / (2 A@2@. P@c@) = ", stri, C0.Format0(Ru2,2));
        	} else {
            	C0.FormStr0(ref n3, str3, " P@a2@ . b@2@ . t@2@ / (2 A@2@. P@c@) = ", stri, C0.Format0(Ru2,2));
        	}
    	} else {
        	Ru2 = Mathf.Abs(Pu2) / 4f / Pc;
        	s72= "  |Pu2| / (4 x Pc) ="; aC= new string[] { "Pu2", "Pc" };
        	aV= new float[] { Pu2, Pc }; aD= new int[] { 1, 1 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
        	if (optLRFD) {
        		C0.FormStr0(ref n3, str3, " P@u2@ / (4 P@c@) = ", stri, C0.Format0(Ru2,2));
        	} else {
            	C0.FormStr0(ref n3, str3, " P@a2@ / (4 P@c@) = ", stri, C0.Format0(Ru2,2));
       	}
    	}	

    	if (Ru2 > Res0) {
    		Res0 = Ru2;
    	}
    }

    



        // Block Shear in each Claw Angle line 14-dec-2014
    if (bolt2 > 0) {
        
        // Runs after either the tension or the compression check, whatever the sign of Pu2.
        C0.FormStr0(ref n3, str3, "-");
        C0.FormStr0(ref n3, str3, "  # Claw Angle with Bracing -2 Block Shear# ");
        
        // The shear length runs from the end edge e2 through n2c - 1 pitches. For n2c = 3, p2c =
        // 3, e2 = 1.5 and tca2 = 0.5: (6 + 1.5) x 0.5 = 3.75 in.^2.
        float Agv = ((n2c - 1) * p2c + e2) * tca2;
        s72=" [(n2c - 1) x p2c + e2] x tca2 = "; aC= new string[] { "n2c", "p2c" ,"e2","tca2"}; aV= new float[] {n2c, p2c, e2, tca2 }; aD= new int[] {0, 2, 3, 3 }; stri= C0.StrFormu(s72, aC, aV, aD, 4);
        C0.FormStr0(ref n3, str3," Gross area in shear for block failure:   A@gv@ = "," [(n@2c@ - 1). p@2c@ + e@2@] . t@ca2@  = ", stri,C0.Format0(Agv,2)," in.^2^");

        // Takes out n2c - 0.5 holes, since the end hole is cut in half by the block boundary. With
        // dh = 0.875 and the numbers above: 3.75 - 2.5 x 0.875 x 0.5 = 2.66 in.^2.
        float Anv = Agv - (n2c - 0.5f) * dh * tca2;
        s72=" Agv - (n2c - 0.5) x dh  x tca2 ="; aC= new string[] { "Agv", "dh" ,"tca2","n2c"}; aV= new float[] {Agv, dh, tca2, n2c }; aD= new int[] {2, 3,3, 0}; stri= C0.StrFormu(s72, aC, aV, aD, 4);
        C0.FormStr0(ref n3, str3," Net area in shear for block failure:  A@nv@ = "," A@gv@ - (n@2c@ - 0.5) d@h@ . t@ca2@ = ", stri,C0.Format0(Anv,2)," in.^2^");

        // The tension face runs from the bolt gage line to the angle's leg end, less half a hole.
        float Ant = (dca2 - g2c - dh/2f) * tca2;
        s72=" (dca2 - g2c - dh/2) x tca2 ="; aC= new string[] { "dca2", "dh" ,"tca2","g2c"}; aV= new float[] {dca2, dh, tca2, g2c }; aD= new int[] {2, 3,3, 2}; stri= C0.StrFormu(s72, aC, aV, aD, 4);
        C0.FormStr0(ref n3, str3," Net area in tension for block failure:  A@nt@ = "," (d@ca2@ - g@2c@ - d@h@/2) . t@ca2@ = ", stri,C0.Format0(Ant,2)," in.^2^");

        float tmp1, tmp2;
        if (optLRFD) {
            // tmp1 pairs net tension rupture with gross shear yielding. tmp2 pairs it with net
            // shear rupture. The smaller of the two is kept as Vc.
            tmp1=0.75f * (Ant * Fua + 0.6f * Agv * Fya);
            s72=" 0.75 x (Ant x Fua + 0.6 x Agv x Fya) ="; aC= new string[] { "Ant", "Fya", "Agv", "Fua" }; aV= new float[] { Ant, Fya, Agv, Fua }; aD= new int[] {2, 0, 2, 0 }; stri= C0.StrFormu(s72, aC, aV, aD, 4);
            C0.FormStr0(ref n3, str3, " V@c1@ = "," !f!. (A@nt@ . F@ua@ + 0.6 A@gv@ . F@ya@) = ", stri,C0.Format0(tmp1,1)," kips, *J4-5*  ");
            
            tmp2=0.75f * (Ant * Fua + 0.6f * Anv * Fua);
            s72=" 0.75 x (Ant x Fua + 0.6 x Anv x Fua) ="; aC= new string[] { "Ant", "Fua", "Anv" }; aV= new float[] { Ant, Fua, Anv }; aD= new int[] {2, 0, 2 }; stri= C0.StrFormu(s72, aC, aV, aD, 3);
            C0.FormStr0(ref n3, str3, " V@c2@ = "," !f!. (A@nt@ . F@ua@ + 0.6 A@nv@ . F@ua@) = ", stri,C0.Format0(tmp2,1)," kips, *J4-5*  ");
            
        } else {
            // Dividing by 2 is the ASD counterpart of the 0.75 factor.
            tmp1=(Ant * Fua + 0.6f * Agv * Fya) / 2;
            s72=" (Ant x Fua + 0.6 x Agv x Fya) / 2.0 ="; aC= new string[] { "Ant", "Fya", "Agv", "Fua" }; aV= new float[] { Ant, Fya, Agv, Fua }; aD= new int[] {2, 0, 2, 0 }; stri= C0.StrFormu(s72, aC, aV, aD, 4);
            C0.FormStr0(ref n3, str3, " V@c1@ = "," (A@nt@ . F@ua@ + 0.6 A@gv@ . F@ya@) / &Omega; = ", stri,C0.Format0(tmp1,1)," kips, *J4-5*  ");
            
            tmp2=(Ant * Fua + 0.6f * Anv * Fua) / 2;
            s72=" (Ant x Fua + 0.6 x Anv x Fua) / 2.0 ="; aC= new string[] { "Ant", "Fua", "Anv" }; aV= new float[] { Ant, Fua, Anv }; aD= new int[] {2, 0, 2 }; stri= C0.StrFormu(s72, aC, aV, aD, 3);
            C0.FormStr0(ref n3, str3, " V@c2@ = "," (A@nt@ . F@ua@ + 0.6 A@nv@ . F@ua@) / &Omega; = ", stri,C0.Format0(tmp2,1)," kips, *J4-5*  ");
        }

        float Vc=tmp1;
        if (Vc > tmp2) Vc= tmp2;

        s72=" Min. [ Vc1,  Vc2] ="; aC= new string[] { "Vc1", "Vc2" }; aV= new float[] {tmp1, tmp2 }; aD= new int[] {1, 1 }; stri= C0.StrFormu(s72, aC, aV, aD, 2);
        C0.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", stri,C0.Format0(Vc,1)," kips");

        // Chord Forces, Compute    Eq. 5-1 & 5-2 
        float Ru2;

        if (strNormal2 == "X") {
        	// Mathf.Abs is needed here because this check runs for both signs of Pu2.
        	Ru2 = Mathf.Abs(Pu2) * b2 * t2 / A2 / 2f / Vc;
            
            s72= "  |Pu2| x b2 x t2 / (2 x A2 x Vc) ="; aC= new string[] { "Pu2", "Vc", "A2", "b2", "t2" };
        	aV= new float[] { Pu2, Vc, A2, b2, t2 }; aD= new int[] { 1, 1, 2, 2, 3 };
        	stri = C0.StrFormu(s72, aC, aV, aD, 5);
            if (optLRFD) {
	            C0.FormStr0(ref n3, str3, " P@u2@ . b@2@ . t@2@ / (2 A@2@. V@c@) = ", stri, C0.Format0(Ru2,2));
            } else {
	            C0.FormStr0(ref n3, str3, " P@a2@ . b@2@ . t@2@ / (2 A@2@. V@c@) = ", stri, C0.Format0(Ru2,2));
        	}
        } else {
        	Ru2 = Mathf.Abs(Pu2) / 4f / Vc;
        	s72= "  |Pu2| / (4 x Vc) ="; aC= new string[] { "Pu2", "Vc" };
			aV= new float[] { Pu2, Vc }; aD= new int[] { 1, 1 };
        	stri= C0.StrFormu(s72, aC, aV, aD, 2);
            if (optLRFD) {
            	C0.FormStr0(ref n3, str3, " P@u2@ / (4 V@c@) = ", stri, C0.Format0(Ru2,2));
         	} else {
            	C0.FormStr0(ref n3, str3, " P@a2@ / (4 V@c@) = ", stri, C0.Format0(Ru2,2));
         	}
        }
        	// This is the last chance to raise Res0 in this call. If bolt2 is zero or less, only
        	// the tension or compression ratio can affect it.
        	if (Ru2 > Res0) {
            Res0 = Ru2;
        }
    }





    }
}
