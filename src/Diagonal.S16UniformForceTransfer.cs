/*
 * Computes the forces and moments that a diagonal brace's axial force puts on a gusset plate's
 * beam and column connections, and writes each step as a report line. The method first sets the
 * eccentricities, then checks whether the given centroid distances already satisfy the uniform
 * force constraint. If they do, it uses them directly and both moments are zero. Otherwise it
 * picks corrected distances according to the end-plate flags, and the difference between the given
 * and corrected values produces a connection moment. Every report line goes through Com0.FormStr0
 * with the class's n3 (by reference) and str3.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal: MonoBehaviour{

	/// <summary>
	/// Lengths are in mm and forces in kN, as the labels show; phi (a) is in degrees. All six
	/// outputs are set on every path, and the forces are built from |Pf|, so they are magnitudes
	/// whatever the sign of Pf.
	/// </summary>
	void Transfer(int endPL1, int endPL2, int mid2, float Pf,
		float d2, float d1, float w1, string strNormal1,
		float a, float Alfa1,float Beta1,
		out float Vfbm, out float Hfbm,out float Mfbm, 
		out float Vfcn, out float Hfcn, out float Mfcn){

		float eb,phi,ec,r,alfa=0f,beta=0f;

		// Outputs start at zero so that each out parameter is assigned before any branch runs.
		Mfbm=0f;Mfcn=0f;Vfbm=0f;Hfbm=0f;Vfcn=0f;Hfcn=0f;
		// This needs a GameObject named "Main Camera" carrying a Commons component; the formatting
		// helpers used below all belong to it.
		Commons Com0 = GameObject.Find ("Main Camera").GetComponent<Commons> ();

		Com0.FormStr0(ref n3,str3,"-"); 
		Com0.FormStr0(ref n3,str3," #Force Components on Connections for Column and Beam # " +
			"*(Reference: AISC 13th Edition, P13-4 Uniform Force Method)*");

		// eb is half of d2, and ec (below) is half of w1 when strNormal1 is exactly "Y", otherwise
		// half of d1.
		eb=d2/2f;
		string strFormu = " d2 / 2 = ";
		string[] strVar = {"d2"}; 
		float[] strVal= {d2}; 
		int[] strDec= {1};
		string strSrt = Com0.StrFormu(strFormu,strVar,strVal,strDec,1);
		Com0.FormStr0(ref n3,str3, " e@b@ = d@2@ / 2 =",strSrt, Com0.Format0(eb,1)," mm"); 

		if(strNormal1=="Y"){
			ec=w1/2f;
			strFormu = " w1 / 2 = ";
			strVar = new string[] {"w1"}; 
			strVal = new float[]{w1}; 
			strDec = new int[]{1}; 
			strSrt = Com0.StrFormu(strFormu,strVar,strVal,strDec,1);
			Com0.FormStr0(ref n3,str3, " e@c@ = w@1@ / 2 =",strSrt, Com0.Format0(ec,1),
				" mm");
		}
		else{
			ec=d1/2f;
			strFormu = " d1 / 2 = ";
			strVar = new string[] {"d1"}; 
			strVal = new float[]{d1}; 
			strDec = new int[]{1}; 
			strSrt =	Com0.StrFormu(strFormu,strVar,strVal,strDec,1);
			Com0.FormStr0(ref n3,str3, " e@c@ = d@1@ / 2 =",strSrt, Com0.Format0(ec,1)," mm"); 
		}

		phi=a;
		Com0.FormStr0(ref n3,str3, " Angle between bracing and column: !f! = !a! =", Com0.Format0(phi,1)); 
		Com0.FormStr0(ref n3,str3, " !a!@1@ =",Com0.Format0(Alfa1,1)," mm"); 
		Com0.FormStr0(ref n3,str3, " !b!@1@ =",Com0.Format0(Beta1,1)," mm");

		// D1 is the left side and R1 the right side of the constraint alfa − beta·tan(phi) =
		// eb·tan(phi) − ec, both evaluated with the given Alfa1 and Beta1. The angle is converted
		// from degrees to radians.
		float D1= Alfa1 - Beta1 * Mathf.Tan (phi * 3.14159f/180f);
		float R1= eb * Mathf.Tan (phi * 3.14159f/180f)- ec;

		// A mismatch under 5 mm counts as satisfied. Example: eb=200, ec=150, phi=45°, Alfa1=250,
		// Beta1=200 give R1=50 and D1=50, so this branch runs.
		if (Mathf.Abs(D1-R1) < 5.0){
			Com0.FormStr0(ref n3,str3, " !a!@1@ - !b!@1@ . tan(!f!) " +
				" = e@b@ . tan(!f!) - e@c@");
			// r follows the printed formula [(Alfa1+ec)² + (Beta1+eb)²]^0.5. For the example
			// above, that is (400² + 400²)^0.5 ≈ 565.7 mm.
			r=Pow0(Pow0(Alfa1+ec,2f)+Pow0(Beta1+eb,2f),0.5f);
			strFormu = " [(Alfa1 + ec)^2^ + (Beta1 + eb)^2^]^0.5^ = ";
			strVar = new string[] {"Alfa1","ec","Beta1","eb"}; 
			strVal = new float[]{Alfa1,ec,Beta1,eb}; 
			strDec = new int[]{1,1,1,1}; 
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,4);
			Com0.FormStr0(ref n3,str3, " r = [(!a!@1@ + e@c@)^2^ + " +
				"(!b!@1@ + e@b@)^2^]^0.5^ " +" =",strSrt, Com0.Format0(r,1), " mm"); 

			// Each force is |Pf| times its lever term divided by r. With Pf=100 in the example,
			// Vfbm = 200·100/565.7 ≈ 35.4 kN and Hfbm = 250·100/565.7 ≈ 44.2 kN.
			Vfbm=eb* Mathf.Abs(Pf)/r;
			Hfbm=Alfa1 * Mathf.Abs(Pf)/r;
			strFormu = " eb x |Pf| / r = ";
			strVar = new string[] {"eb","r","Pf"}; 
			strVal = new float[]{eb,r,Pf}; 
			strDec = new int[]{2,2,1};
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
			Com0.FormStr0(ref n3,str3," Shear force on connection for gusset plate with beam: V@fbm@ = e@b@ . P@f@/ r ="
				,strSrt, Com0.Format0(Vfbm,1)," kN");
			strFormu = " Alfa1 x |Pf| / r = ";
			strVar = new string[] {"Alfa1","r","Pf"}; 
			strVal = new float[]{Alfa1,r,Pf}; 
			strDec = new int[]{2,2,1}; 
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
			Com0.FormStr0(ref n3,str3," Tensile force on connection for gusset plate with beam: H@fbm@ = !a!@1@"+
				" . P@f@/ r =" ,strSrt, Com0.Format0(Hfbm,1),"kN");
			// With the given distances already consistent, there is no eccentric moment at the
			// beam interface.
			Mfbm=0;
			Com0.FormStr0(ref n3,str3," Moment on connection for gusset plate with beam: M@fbm@ = 0");
			// Example: Vfcn = 200·100/565.7 ≈ 35.4 kN and Hfcn = 150·100/565.7 ≈ 26.5 kN.
			Vfcn=Beta1 * Mathf.Abs(Pf)/r;
			Hfcn=ec * Mathf.Abs(Pf)/r;
			strFormu = " |Pf| x Beta1 / r = ";
			strVar = new string[] {"Beta1","r","Pf"}; 
			strVal = new float[]{Beta1,r,Pf}; 
			strDec = new int[]{2,2,1}; 
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
			Com0.FormStr0(ref n3,str3," Shear force on connection for gusset plate with column: V@fcn@ = P@f@ . !b!@1@"+
				" / r =", strSrt, Com0.Format0(Vfcn,1)," kN");
			strFormu = " |Pf| x ec / r = ";
			strVar = new string[] {"ec","r","Pf"}; 
			strVal = new float[]{ec,r,Pf}; 
			strDec = new int[]{2,2,1}; 
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
			Com0.FormStr0(ref n3,str3,"Tensile force on connction for gusset plate with column: H@fcn@ = P@f@ . e@c@"+
				" / r =",strSrt, Com0.Format0(Hfcn,1)," kN");
			Mfcn=0;
			Com0.FormStr0(ref n3,str3," Moment on connection for gusset plate with column: M@fcn@ = 0");
		}
		else{
			Com0.FormStr0(ref n3,str3," !a!@1@ - !b!@1@ . tan(!f!)  /" +
				"= e@b@ . tan(!f!) - e@c@");
			// K is the right-hand side of the constraint, eb·tan(phi) − ec. Each of the three
			// branches below chooses alfa and beta so that alfa − beta·tan(phi) = K.
			float K=eb * Mathf.Tan (phi * 3.14f/180f)- ec;
			strFormu = " eb x tan(f1) - ec = ";
			strVar = new string[] {"eb","f1","ec"}; 
			strVal = new float[]{eb,phi,ec}; 
			strDec = new int[]{1,1,1}; 
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
			Com0.FormStr0(ref n3,str3," K = e@b@. tan(!f!) - e@c@ ="
				,strSrt,Com0.Format0(K,1)," mm");
			// When endPL1 > 0 and either mid2 < 0 or endPL2 < 1, beta is held at Beta1 and only
			// alfa moves. The same condition later picks the beam-only moment case.
			if (endPL1>0 && (mid2 <0 || endPL2 <1)){
				alfa=Beta1 * Mathf.Tan (phi * 3.14f/180f)+K;
				strFormu = " Beta1 x tan(f1) + K = ";
				strVar = new string[] {"Beta1","K","f1"}; 
				strVal = new float[]{Beta1,K,phi}; 
				strDec = new int[]{1,1,1}; 
				strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
				Com0.FormStr0(ref n3,str3," !a! = !b!@1@ . tan(!f!) + K ="
					,strSrt,Com0.Format0(alfa,1)," mm");
				beta=Beta1;
				Com0.FormStr0(ref n3,str3," !b! = !b!@1@ ="
					,Com0.Format0(beta,1), " mm");
			}
			else if (endPL1<1 && mid2 >0 && endPL2 >0){
				// Here alfa is held at Alfa1 and beta is solved from the constraint, which divides
				// by tan(phi).
				beta=(Alfa1-K )/ Mathf.Tan (phi * 3.14f/180f);
				strFormu = " [Alfa1 - K] / tan(f1) = ";
				strVar = new string[] {"Alfa1","K","f1"}; 
				strVal = new float[]{Alfa1,K,phi}; 
				strDec = new int[]{1,1,1}; 
				strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
				Com0.FormStr0(ref n3,str3," !b! = [!a!@1@ - K] " +
					"/tan(!f!) =",strSrt,Com0.Format0(beta,1), " mm");
				alfa=Alfa1;
				Com0.FormStr0(ref n3,str3," !a! = !a!@1@ =",
					Com0.Format0(alfa,1), " mm");
			}
			else{
				// In the remaining case both distances change. K1 and D are the intermediate terms
				// of the solution, and both divide by Beta1.
				float K1=Alfa1*(Mathf.Tan (phi * 3.14f/180f)+Alfa1/Beta1);
				strFormu = " Alfa1 x (tan(f1) + Alfa1 / Beta1) = ";
				strVar = new string[] {"Alfa1","f1","Beta1"}; 
				strVal = new float[]{Alfa1,phi,Beta1}; 
				strDec = new int[]{1,1,1}; 
				strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
				Com0.FormStr0(ref n3,str3," K@1@ = !a!@1@ . (tan(!f!) + !a!@1@ / !b!@1@) ="
					,strSrt,Com0.Format0(K1,1), " mm");
				float D=Mathf.Tan (phi * 3.14f/180f)*Mathf.Tan (phi * 3.14f/180f)+Alfa1*Alfa1
					/Beta1/Beta1;
				strFormu = " tan(f1)^2^ + Alfa1^2^ / Beta1^2^ = ";
				strVar = new string[] {"Alfa1","f1","Beta1"}; 
				strVal = new float[]{Alfa1,phi,Beta1}; 
				strDec = new int[]{1,1,1}; 
				strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
				Com0.FormStr0(ref n3,str3,
					" D = tan^2^(!f!) + !a!@1@^2^ / !b!@1@^2^ =",strSrt,Com0.Format0(D,1));
				// Substituting shows alfa − beta·tan(phi) reduces to K·D/D = K, so this pair meets
				// the constraint.
				alfa=(K1*Mathf.Tan (phi * 3.14f/180f)+K*Alfa1*Alfa1/Beta1/Beta1)/D;
				strFormu = " [K1 x tan(f1) + K x (Alfa1 / Beta1)^2^] / D = ";
				strVar = new string[] {"Alfa1","f1","Beta1","K1","K","D"}; 
				strVal = new float[]{Alfa1,phi,Beta1,K1,K,D}; 
				strDec = new int[]{1,1,1,1,1,1}; 
				strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,6);
				Com0.FormStr0(ref n3,str3," !a! = [K@1@ . tan(!f!) + K . (!a!@1@ / !b!@1@)^2^] / D =",strSrt,
					Com0.Format0(alfa,1), " mm");
				beta=(K1-K*Mathf.Tan (phi * 3.14f/180f))/D;
				strFormu = " [K1 - K x tan(f1) ] / D = ";
				strVar = new string[] {"f1","K1","K","D"}; 
				strVal = new float[]{phi,K1,K,D}; 
				strDec = new int[]{1,1,1,1};
				strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,4);
				Com0.FormStr0(ref n3,str3,
					" !b! = [K@1@ - K . tan(!f!)] / D =",strSrt, Com0.Format0(beta,1), " mm");	
			}


			// r is recomputed with the corrected alfa and beta, so every force below uses these
			// rather than Alfa1 and Beta1.
			r=Pow0(Pow0(alfa+ec,2f)+Pow0(beta+eb,2f),0.5f);
			strFormu = " [(Alfa + ec)^2^ + (Beta + eb)^2^]^0.5^ = ";
			strVar = new string[] {"Alfa","ec","Beta","eb"}; 
			strVal = new float[]{alfa,ec,beta,eb}; 
			strDec = new int[]{1,1,1,1}; 
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,4);
			Com0.FormStr0(ref n3,str3,
				" r = [(!a! + e@c@)^2^ + (!b! + e@b@)^2^]^0.5^ " +" =",strSrt, Com0.Format0(r,1)
				," mm"); 
			// Same force formulas as the consistent case, except that alfa replaces Alfa1 for
			// Hfbm.
			Vfbm=eb* Mathf.Abs(Pf)/r;
			Hfbm=alfa * Mathf.Abs(Pf)/r;
			strFormu = " eb x |Pf| / r = ";
			strVar = new string[] {"eb","r","Pf"}; 
			strVal = new float[]{eb,r,Pf}; 
			strDec = new int[]{1,1,1}; 
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
			Com0.FormStr0(ref n3,str3,
				" Shear force on connection for gusset plate with beam: V@fbm@ = e@b@ . P@f@/ r =",strSrt,
				Com0.Format0(Vfbm,1)," kN");
			strFormu = " Alfa x |Pf| / r = ";
			strVar = new string[] {"Alfa","r","Pf"}; 
			strVal = new float[]{alfa,r,Pf}; 
			strDec = new int[]{1,1,1}; 
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
			Com0.FormStr0(ref n3,str3,
				" Tensile force on connection for gusset plate with beam: H@fbm@ = !a! . P@f@/ r =",strSrt,
				Com0.Format0(Hfbm,1),"kN");

			// Vfcn uses the corrected beta, while Hfcn still depends only on ec.
			Vfcn=beta * Mathf.Abs(Pf)/r;
			Hfcn=ec * Mathf.Abs(Pf)/r;
			strFormu = " |Pf| x Beta / r = ";
			strVar = new string[] {"Beta","r","Pf"}; 
			strVal = new float[]{beta,r,Pf}; 
			strDec = new int[]{1,1,1}; 
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
			Com0.FormStr0(ref n3,str3,
				" Shear force on connection for gusset plate with column: V@fcn@ = P@f@ . !b! / r =",strSrt,
				Com0.Format0(Vfcn,1)," kN");
			strFormu = " |Pf| x ec / r = ";
			strVar = new string[] {"ec","r","Pf"}; 
			strVal = new float[]{ec,r,Pf}; 
			strDec = new int[]{1,1,1};
			strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
			Com0.FormStr0(ref n3,str3,
				"Tensile force on connction for gusset plate with column: H@fcn@ = P@f@ . e@c@ / r =",strSrt,
				Com0.Format0(Hfcn,1)," kN");

			// Moments come from how far each corrected distance moved from its given value. This
			// repeats the branch test used for alfa and beta, so the moment case matches the
			// distance case.
			if (endPL1 > 0 && (mid2 < 0 || endPL2 < 1)) {
				// The moment arm is in mm and the force in kN; dividing by 1000 gives kN·m.
				// Example: Alfa1=250, alfa=200, Vfbm=40 gives 50·40/1000 = 2.0 kN·m.
				Mfbm=Mathf.Abs(Alfa1-alfa)*Vfbm/1000;
				strFormu = " |Alfa1 - Alfa| x (Vfbm) / 1000 = ";
				strVar = new string[] {"Alfa1","Alfa","Vfbm"}; 
				strVal = new float[]{Alfa1,alfa,Vfbm}; 
				strDec = new int[]{1,1,1}; 
				strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
				Com0.FormStr0(ref n3,str3,
					" Moment on connection for gusset plate with beam: M@fbm@ = |!a!@1@ - !a!| . V@fbm@ =",strSrt,
					Com0.Format0(Mfbm,1), " kN.m");
				Mfcn=0;
				Com0.FormStr0(ref n3,str3," Moment on connection for gusset plate with column: M@fcn@ = 0");
			} else if (endPL1 < 1 && mid2 > 0 && endPL2 > 0) {
				// Alfa was held at Alfa1 in this case, so the beam-side offset is zero and only
				// the column moment remains.
				Mfbm=0;
				Com0.FormStr0(ref n3,str3,
					" Moment on connection for gusset plate with beam: M@fbm@ = 0f");
				Mfcn=Mathf.Abs(Beta1-beta)*Hfcn/1000;
				strFormu = " |Beta1 - Beta| x Hfcn / 1000 = ";
				strVar = new string[] {"Beta1","Beta","Hfcn"}; 
				strVal = new float[]{Beta1,beta,Hfcn}; 
				strDec = new int[]{2,2,1};
				strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
				Com0.FormStr0(ref n3,str3," Moment on connection for gusset plate with column: M@fcn@ = |!b!@1@ - !b!| . H@fcn@ =",strSrt,
					Com0.Format0(Mfcn,1), " kN.m");
			} else {
				// Both distances moved in the general case, so both connections carry a moment.
				Mfbm=Mathf.Abs(Alfa1-alfa)*Vfbm/1000;
				strFormu = " |Alfa1 - Alfa| x (Vfbm) / 1000 = ";
				strVar = new string[] {"Alfa1","Alfa","Vfbm"}; 
				strVal = new float[]{Alfa1,alfa,Vfbm}; 
				strDec = new int[]{2,2,1}; 
				strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
				Com0.FormStr0(ref n3,str3,
					" Moment on connection for gusset plate with beam: M@fbm@ = |!a!@1@ - !a!| . V@fbm@ =",strSrt,
					Com0.Format0(Mfbm,1), " kN.m");
				Mfcn=Mathf.Abs(Beta1-beta)*Hfcn/1000;
				strFormu = " |Beta1 - Beta| x Hfcn / 1000 = ";
				strVar = new string[] {"Beta1","Beta","Hfcn"}; 
				strVal = new float[]{Beta1,beta,Hfcn}; 
				strDec = new int[]{2,2,1}; 
				strSrt =Com0.StrFormu(strFormu,strVar,strVal,strDec,3);
				Com0.FormStr0(ref n3,str3,
					" Moment on connection for gusset plate with column: M@fcn@ = |!b!@1@ - !b!| . H@fcn@ =",strSrt,
					Com0.Format0(Mfcn,1), " kN.m");
			}

		}
		// The local references are cleared once the report lines and all outputs have been
		// produced.
		Com0 = null;
		strVar=null;strVal=null; strDec=null;
	}
}
