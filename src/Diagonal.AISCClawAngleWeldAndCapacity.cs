/*
 * Computes and prints design checks for a brace's claw-angle connection. The checks cover block
 * shear of the gusset plate at the angle bolts, the fillet weld between the angles and the gusset
 * or brace, and the angles' own tension or compression capacity followed by their block shear.
 * Each method fetches the Commons component from the "Main Camera" object, builds a numeric
 * formula line with StrFormu, and appends labelled report lines through FormStr0 into the shared
 * n3 and str3 fields. Every check ends in a demand-to-capacity ratio, and the shared Res0 field is
 * raised to that ratio when it is larger, so Res0 holds the largest ratio these methods have
 * produced. When optLRFD is true the methods multiply by resistance factors (0.75, 0.9); otherwise
 * they divide by safety factors (2.0, 1.67).
 */
using UnityEngine;

public partial class Diagonal : MonoBehaviour
{
	/// <summary>
	/// Gusset-plate block shear. It derives gross shear, net shear and net tension areas from the
	/// bolt row, takes the smaller of the two rupture expressions as Vc, and reports
	/// |Pu|·b0·t0/(2·A0·Vc). Only the magnitude of Pu enters the ratio, so tension and compression
	/// give the same result.
	/// </summary>
	public void USCAGussetBlockShear1( bool optLRFD, 
		float dh, float gca, float pca,
		int nca, float dca, float tp, float e0, 
		float b0, float t0, float A0,
		float Fyp, float Fup, float Pu
	){
		// GameObject.Find looks the camera up by name on every call. If no object named "Main
		// Camera" exists, calling GetComponent on the null result throws before anything is
		// printed.
		Commons Columns = GameObject.Find("Main Camera").GetComponent<Commons>();
		float Vc;
		float Vc1;
		float Vc2;
		string strC;
		string[] strVars;
		float[] strValues;
		int[] strDecimals;

		// The "-" line followed by a heading opens every check section in these methods. n3 is
		// passed by ref so that each FormStr0 call can move the report position on.
		Columns.FormStr0( ref n3, str3, "-");
		Columns.FormStr0( ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts:#");

		// The shear length covers nca-1 pitches plus the end distance e0. For example, nca=3,
		// pca=3, e0=1.5 and tp=0.5 give (2·3+1.5)·0.5 = 3.75 in.^2.
		float Agv = ((nca-1)*pca+e0)*tp;
		strC = " [(nca - 1) x pca + e0] x tp = ";
		strVars = new string[]{ "nca", "pca", "e0", "tp" };
		strValues = new float[]{nca, pca, e0, tp};
		strDecimals = new int[]{ 0, 2, 2, 2 };
		// In every StrFormu call in these methods, the count passed as the last argument equals
		// the length of the three parallel arrays.
		strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 4 );
		Columns.FormStr0( ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
			" [(n@ca@ - 1).p@ca@ + e] . t@p@  = ", strC, Columns.Format0( Agv, 2), " in.^2^" );

		// Subtracts nca-0.5 hole widths, so one hole counts as half. Continuing the example with
		// dh=0.8125: 3.75 - 0.8125·2.5·0.5 ≈ 2.73 in.^2.
		float Anv = Agv - dh * (nca-0.5f) * tp;
		strC = " Agv - dh x (nca - 0.5) x tp =";
 		strVars = new string[]{ "Agv", "dh", "tp", "nca" };
		strValues = new float[]{ Agv, dh, tp, nca};
		strDecimals = new int[]{2, 3, 2, 0 };
		strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 4 );
		Columns.FormStr0( ref n3, str3, " Net area in shear for block failure:  A@nv@ = ",
			" A@gv@ - d@h@ . (n@ca@ - 0.5) . t@p@ = ", strC, Columns.Format0( Anv, 2),
			" in.^2^" );

		// The tension width is dca - gca less half a hole, plus a fixed 0.75; the claw-angle block
		// shear further down has no such term. With dca=4 and gca=2.5 this gives
		// (4-2.5-0.406+0.75)·0.5 ≈ 0.92 in.^2.
		float Ant = (dca - gca - dh / 2 + 0.75f) * tp;
		strC = " (dca - gca - dh / 2 + 0.75) x tp =";
		strVars = new string[]{ "dh", "tp", "gca", "dca" };
		strValues = new float[]{ dh, tp, gca, dca};
		strDecimals = new int[]{3, 2, 2, 2 };
		strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 4 );
		Columns.FormStr0( ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
			" (d@ca@ - g@ca@ - d@h@/2 + 0.75) . t@p@ = ", strC, Columns.Format0( Ant, 2),
			" in.^2^" );

		// Both branches compute the same pair of expressions: Vc1 uses Fyp on the gross shear
		// area, and Vc2 uses Fup on the net shear area. With Fyp=36, Fup=58 and LRFD: Vc1 =
		// 0.75·(0.92·58 + 0.6·3.75·36) ≈ 100.9, and Vc2 = 0.75·(0.92·58 + 0.6·2.73·58) ≈ 111.5.
		if (optLRFD) {
			Vc1 = 0.75f * (Ant * Fup + 0.6f * Agv * Fyp);
			strC = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
			strVars = new string[]{ "Ant", "Fyp", "Agv", "Fup" };
			strValues = new float[]{ Ant, Fyp, Agv, Fup};
			strDecimals = new int[]{2, 0, 2, 0 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 4 );
			Columns.FormStr0( ref n3, str3, " V@c1@ = ",
				" !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", strC,
				Columns.Format0( Vc1, 1), " kips, *J4-5*  ");

			Vc2 = 0.75f * (Ant * Fup + 0.6f * Anv * Fup);
			strC = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
			strVars = new string[]{ "Ant", "Fup", "Anv" };
			strValues = new float[]{ Ant, Fup, Anv};
			strDecimals = new int[]{2, 0, 2 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 3 );
			Columns.FormStr0( ref n3, str3, " V@c2@ = ",
				" !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", strC,
				Columns.Format0( Vc2, 1), " kips, *J4-5*  ");
		} else {
			// The non-LRFD branch divides the same sums by 2.0 instead of multiplying by 0.75.
			// That makes each capacity about two-thirds of its LRFD value.
			Vc1 = (Ant * Fup + 0.6f * Agv * Fyp)/2f;
			strC = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
			strVars = new string[]{ "Ant", "Fyp", "Agv", "Fup" };
			strValues = new float[]{ Ant, Fyp, Agv, Fup};
			strDecimals = new int[]{2, 0, 2, 0 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 4 );
			Columns.FormStr0( ref n3, str3, " V@c1@ = ",
				" (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", strC,
				Columns.Format0( Vc1, 1), " kips, *J4-5*  ");

			Vc2 = (Ant * Fup + 0.6f * Anv * Fup)/2f;
			strC = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
			strVars = new string[]{ "Ant", "Fup", "Anv" };
			strValues = new float[]{ Ant, Fup, Anv};
			strDecimals = new int[]{2, 0, 2 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 3 );
			Columns.FormStr0( ref n3, str3, " V@c2@ = ",
				" (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", strC,
				Columns.Format0( Vc2, 1), " kips, *J4-5*  ");
		}

		// Keeps the smaller of the two. In the example Vc1 ≈ 100.9 governs.
		Vc = Vc1;
		if( Vc > Vc2 )
			Vc = Vc2;
		strC = " Min. [ Vc1,  Vc2] =";
		strVars = new string[]{ "Vc1", "Vc2" };
		strValues = new float[]{ Vc1, Vc2 };
		strDecimals = new int[]{ 1, 1};
		strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
		Columns.FormStr0( ref n3, str3, " V@c@ = ",
			" Min. [ V@c1@,  V@c2@] = ", strC, Columns.Format0( Vc, 1), " kips");

		// For example, Pu=-100, b0=6, t0=0.5, A0=10 and Vc=100.9 give 100·3/10/2/100.9 ≈ 0.15. The
		// printed Pu keeps its sign even though the ratio uses the magnitude. This is float
		// division, so a zero Vc or A0 gives infinity or NaN rather than an exception.
		float Result = Mathf.Abs(Pu) * b0*t0/A0/2f/Vc;
		strC = "  |Pu| x b0 x t0 / (2 x A0 x Vc) =";
		strVars = new string[]{ "Pu", "Vc", "A0", "b0", "t0" };
		strValues = new float[]{Pu, Vc, A0, b0, t0};
		strDecimals = new int[]{1, 1, 2, 2, 3 };
		strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 5 );
		// Only the label differs between Pu and Pa; the printed number is the same.
		if (optLRFD)
			Columns.FormStr0( ref n3, str3, "   P@u@ . b@0@ . t@0@ / (2 A@0@. V@c@) = ",
				strC, Columns.Format0( Result, 2));
		else
			Columns.FormStr0( ref n3, str3, "   P@a@ . b@0@ . t@0@ / (2 A@0@. V@c@) = ",
				strC, Columns.Format0( Result, 2));
		// Res0 is only ever raised here, so a smaller ratio leaves an earlier, larger one in
		// place.
		if (Result > Res0)
			Res0 = Result;
		strVars = null;
		strValues = null;
		strDecimals = null;
		Columns = null;
	}

	/// <summary>
	/// Weld check. It sizes the effective weld length from the angle's centroid, spreads |Pu| over
	/// four such lengths to get a per-inch demand, and compares that with the smaller of a
	/// plate-based and a weld-based unit resistance.
	/// </summary>
	public void USCAWeldTension(
		bool optLRFD,
		float dca, float tca, float Dca, float Fexx, float Lca,
		float Pu, float Fya, float Fua)
	{
		string[] strVars;
		float[] strValues;
		int[] strDecimals;
		string strC;
		float w2;
		float Lbw;
		float VcA;
		float VcB;
		float VcMin;

		Commons Columns = GameObject.Find( "Main Camera").GetComponent<Commons>();

		// Centroid distance of an equal-leg angle from the back of a leg, found from the two leg
		// rectangles' area moments over their total area. For dca=4 and tca=0.5: (16 +
		// 3.5·0.5)/(2·7.5) ≈ 1.18.
		float y1 = (dca * dca + (dca - tca) * tca) / (2f * (dca + dca - tca));
		Columns.FormStr0(ref n3, str3, "-");
		Columns.FormStr0(ref n3, str3, " * Welding between Claw Angles and Gusset Plate or Bracing*");
		// Chosen so that Lca·y1 equals w2·(dca - y1). With Lca=6 and y1 ≈ 1.18, w2 = 6·1.18/2.82 ≈
		// 2.52 in.
		w2 = (Lca * y1 / (dca - y1));
		strC = " Lca x y1 / (dca - y1) =";
		strVars = new string[]{ "Lca", "dca", "y1"};
		strValues = new float[]{ Lca, dca, y1 };
		strDecimals = new int[]{ 2, 2, 2 };
		strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 3 );
		 Columns.FormStr0( ref n3, str3, " *weld length along angle tip:*  L@w2@ = ",
			" L@ca@ . y@1@ / (d@ca@ - y@1@) = ", strC, Columns.Format0(w2, 2), " in." );
		// The total here is 6 + 2.52 = 8.52 in. Vr then divides |Pu| by four of these lengths:
		// Pu=100 gives 100/4/8.52 ≈ 2.93 kips/in.
		Lbw = Lca + w2;
		strC = " Lca + Lca2 =";
		strVars = new string[]{ "Lca2", "Lca"};
		strValues = new float[]{ w2, Lca };
		strDecimals = new int[]{ 2, 2 };
		strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
		Columns.FormStr0( ref n3, str3, "  Effective total weld length:  L@wca@ = ",
			" L@ca@ + L@ca2@ = ", strC, Columns.Format0( Lbw, 2), " in." );

		// *** Calculation of Tension Capacity of Welding Between Claw Angles and Bracing ***
		float Vr = Mathf.Abs(Pu) / 4f / Lbw;
		strC = " |Pu| / (4 x Lwca) =";
		strVars = new string[]{ "Lwca", "Pu"};
		strValues = new float[]{ Lbw, Pu };
		strDecimals = new int[]{ 2, 1 };
		strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
		Columns.FormStr0( ref n3, str3, " loading on welding:   V@r@ = ",
			" P@u@ / (4 L@wca@) = ", strC, Columns.Format0( Vr, 2), " kips/in." );

		// VcA uses the angle thickness tca with Fua, and VcB uses the throat 0.707·Dca with Fexx.
		// LRFD applies 0.6·0.75 = 0.45, and the other branch applies 0.6/2 = 0.3. For example,
		// tca=0.5, Fua=58, Dca=0.25 and Fexx=70 give VcA = 13.05 and VcB ≈ 5.57, so VcB governs.
		if (optLRFD) {
			VcA =  0.60f * 0.75f * tca * Fua;
			VcB =  0.60f * 0.75f * (0.707f * Dca) * Fexx;
			strC = " Min. [0.6 x 0.75 x tca x Fua, 0.6 x 0.75 x (0.707 x Dca) x Fexx]  = Min. [ Vc1, Vc2] =";
			strVars = new string[]{ "Dca", "Fua", "Fexx", "Vc1", "Vc2", "tca"};
			strValues = new float[]{ Dca, Fua, Fexx, VcA, VcB , tca };
			strDecimals = new int[]{ 2, 0, 0, 1, 1, 3 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 6 );
			// On a tie VcB is taken, which has the same value.
			if (VcA < VcB)
				VcMin = VcA;
			else
				VcMin = VcB;
			Columns.FormStr0( ref n3, str3, " Weld unit resistance:   V@c@ = ",
				" Min. [ 0.6 !f!. t@ca@. F@ua@ , 0.6 !f!. (0.707 D@ca@). F@exx@] = ", strC,
				Columns.Format0( VcMin, 2), " kips/in. *J4-3, J2-4,5*" );
		} else {
			VcA = 0.60f * tca * Fua / 2f;
			VcB = 0.60f * (0.707f * Dca) * Fexx / 2f;
			strC = " Min. [0.6 x tca x Fua / 2.0, 0.6 x (0.707 x Dca) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
			strVars = new string[]{ "Dca", "Fua", "Fexx", "Vc1", "Vc2", "tca"};
			strValues = new float[]{ Dca, Fua, Fexx, VcA, VcB , tca };
			strDecimals = new int[]{ 2, 0, 0, 1, 1, 3 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 6 );
			if (VcA < VcB)
				VcMin = VcA;
			else
				VcMin = VcB;
			Columns.FormStr0( ref n3, str3, " Weld unit resistance:   V@c@ = ",
				" Min. [ 0.6 t@ca@. F@ua@/&Omega; , 0.6 (0.707 D@ca@). F@exx@ /&Omega;] = ",
				strC, Columns.Format0( VcMin, 2), " kips/in. *J4-3, J2-4,5*" );
		}

		// With the figures above, Result = 2.93/5.57 ≈ 0.53.
		float Result = Vr / VcMin;
		strC = " Vr / Vc =";
		strVars = new string[]{ "Vr", "Vc"};
		strValues = new float[]{ Vr, VcMin };
		strDecimals = new int[]{ 2, 2 };
		strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
		Columns.FormStr0( ref n3, str3, " V@r@ / V@c@ = ", strC,
			Columns.Format0( Result, 2));
		if(Result > Res0)
			Res0 = Result;
		strVars = null;
		strValues = null;
		strDecimals = null;
		Columns = null;
	}

	/// <summary>
	/// Angle checks. When Pu is positive the method checks tension yield and fracture; otherwise it
	/// checks buckling over a length set by the bolt row. Then, only when bolt1 is positive, it
	/// checks block shear of the angle leg. A strNormal0 of "X" selects the b0·t0/(2·A0) share of
	/// the force, and any other value divides the force by four. ClawsR carries the intermediate
	/// capacities between steps.
	/// </summary>
	void USClawAngle(	
		bool optLRFD, float dca, float tca, float gca, float pca, float ea,	int nca, float dh,
		float Fya,	float Fua, float b0, float t0, float w1, float A0, string strNormal0,
		float Pu, int bolt1
	){
		string[] strVars;
		float[] strValues;
		int[] strDecimals;
		string strC;
		float[] ClawsR = new float[5];
		float Result;

		Commons Columns = GameObject.Find( "Main Camera").GetComponent<Commons>();

		// Evaluates to 29000 and is used as E in the buckling stress below.
		float Es0 = 29000000f / 1000f;
		// Two legs of dca·tca overlap in a tca-square corner, which is subtracted once. For dca=4
		// and tca=0.5 the area is 4 - 0.25 = 3.75 in.^2.
		float Apc = 2f * dca * tca - tca * tca;
		// ry0_Angle receives dca for both legs, so the angle is treated as equal-leg.
		float ry0 = Columns.ry0_Angle( dca, dca, tca);
		// A Pu of exactly zero takes the compression branch, where |Pu| makes the ratio 0.
		if (Pu > 0) {

			// Calculation of Tension Strength of Claw Angles ***

			Columns.FormStr0( ref n3, str3, "-");
			Columns.FormStr0( ref n3, str3, "  # Claw Angle Tension Capacity:# ");

			strC = " 2 x dca x tca - tca x tca =";
			strVars = new string[]{ "tca", "dca"};
			strValues = new float[]{ tca,  dca };
			strDecimals = new int[]{ 3, 2 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
			Columns.FormStr0( ref n3, str3, " gross area:  A@ca@ = ", " 2 d@ca@ .t@ca@ - t@ca@. t@ca@ = ", strC, Columns.Format0( Apc, 2), " in.^2^" );

			// One hole width is removed from the gross area and the remainder is scaled by 0.6.
			// With dh=0.8125: 0.6·(3.75 - 0.406) ≈ 2.01 in.^2.
			float Ae = 0.6f * (Apc - tca * dh);
			strC = " 0.6 x (Aca - tca x dh) =";
			strVars = new string[]{ "tca", "Aca", "dh" };
			strValues = new float[]{ tca, Apc, dh};
			strDecimals = new int[]{ 3, 2, 3 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 3 );
			Columns.FormStr0( ref n3, str3, " Effective net area:  A@e@ = ",
				" 0.6 (A@ca@ -  t@ca@ . d@h@) = ", strC, Columns.Format0( Ae, 2),
				" in.^2^" );
			// Yield uses the gross area and fracture uses Ae. With Fya=36 and Fua=58 under LRFD
			// these give 0.9·3.75·36 = 121.5 and 0.75·2.01·58 ≈ 87.3, so fracture governs.
			if (optLRFD) {
				ClawsR[0] = 0.9f * Apc * Fya;
				ClawsR[1] = 0.75f * Ae * Fua;
				strC = " 0.9 x Aca x Fya =";
				strVars = new string[]{ "Aca", "Fya" };
				strValues = new float[]{ Apc,  Fya};
				strDecimals = new int[]{ 2, 0 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
				Columns.FormStr0( ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@ca@ . F@ya@ = ",
					strC, Columns.Format0( ClawsR[0], 1), " kips, *D2-1* " );
				strC = " 0.75 x Ae x Fua =";
				strVars = new string[]{ "Ae", "Fua" };
				strValues = new float[]{ Ae,  Fua };
				strDecimals = new int[]{ 2, 0 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
				Columns.FormStr0( ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@ua@ = ",
					strC, Columns.Format0( ClawsR[1], 1), " kips, *D2-2* " );
			} else {
				// The non-LRFD branch uses different divisors for the two limits: 1.67 for yield
				// and 2.0 for fracture.
				ClawsR[0] = Apc * Fya/1.67f;
				ClawsR[1] = Ae * Fua / 2f;
				strC = " Aca x Fya / 1.67 =";
				strVars = new string[]{ "Aca", "Fya" };
				strValues = new float[]{ Apc, Fya };
				strDecimals = new int[]{ 2, 0 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
				Columns.FormStr0( ref n3, str3, " Yielding strength:  T@c1@ = ", " A@ca@ . F@ya@ / &Omega; = ", 
					strC, Columns.Format0( ClawsR[0], 1), " kips, *D2-1* " );
				strC = " Ae x Fua / 2.0 =";
				strVars = new string[]{ "Ae", "Fua" };
				strValues = new float[]{ Ae,  Fua };
				strDecimals = new int[]{ 2, 0 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
				Columns.FormStr0( ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@ua@ / &Omega; = ",
					strC, Columns.Format0( ClawsR[1], 1), " kips, *D2-2* " );
			}
			float Claw = ClawsR[0];
			if (ClawsR[1] < Claw)
				Claw = ClawsR[1];
			strC = " Min. [ Tc1,  Tc2] =";
			strVars = new string[]{ "Tc1",  "Tc2" };
			strValues = new float[]{ ClawsR[0], ClawsR[1] };
			strDecimals = new int[]{ 1, 1 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
			Columns.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ",
				" Min. [ T@c1@,  T@c2@] = ", strC, Columns.Format0( Claw, 1), " kips" );
			// Pu is positive in this branch, so it enters without Mathf.Abs. With b0=6, t0=0.5,
			// A0=10, Pu=100 and Tc=87.3, the "X" case gives 15/87.3 ≈ 0.17, and the other case
			// gives 100/4/87.3 ≈ 0.29.
			if (strNormal0 == "X") {
				Result = Pu*b0*t0/A0/2f/Claw;
				strC = "  Pu x b0 x t0 / (2 x A0 x Tc0) =";
				strVars = new string[]{ "Pu", "Tc0", "A0", "b0", "t0" };
				strValues = new float[]{Pu, Claw, A0, b0, t0};
				strDecimals = new int[]{ 1, 1, 2, 2, 3 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 5 );
				if (optLRFD)
					Columns.FormStr0( ref n3, str3, " P@u@ . b@0@ . t@0@ / (2 A@0@. T@c@) = ",
						strC, Columns.Format0( Result, 2));
				else
					Columns.FormStr0( ref n3, str3, " P@a@ . b@0@ . t@0@ / (2 A@0@. T@c@) = ",
						strC, Columns.Format0( Result, 2));
			} else {
				Result = Pu/4f/Claw;
				strC = "  Pu / (4 x Tc0) =";
				strVars = new string[]{ "Pu", "Tc0" };
				strValues = new float[]{Pu, Claw};
				strDecimals = new int[]{ 1, 1 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
				if (optLRFD)
					Columns.FormStr0( ref n3, str3, " P@u@ / (4 T@c@) = ", strC, Columns.Format0( Result, 2));
				else
					Columns.FormStr0( ref n3, str3, " P@a@ / (4 T@c@) = ", strC, Columns.Format0( Result, 2));
			}
			if (Result > Res0)
				Res0 = Result;
		} else {
			Columns.FormStr0( ref n3, str3, "-");
			Columns.FormStr0( ref n3, str3, "  # Claw Angle Compressive Capacity:#");

			// The length is 0.4 plus twice the bolt-row span. nca=3 and pca=3 give 12.4 in., and
			// nca=1 leaves only 0.4.
			float Lc0 = 0.4f + 2 * (nca - 1) * pca;
			strC = " 0.4 + 2 x (nca - 1) x pca = ";
			strVars = new string[]{ "nca", "pca"};
			strValues = new float[]{ nca, pca };
			strDecimals = new int[]{ 0, 2 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
			Columns.FormStr0( ref n3, str3, " Effective length for compression: L@a@ = ",
				" 0.4 + 2 (n@ca@ - 1). p@ca@ = ", strC, Columns.Format0( Lc0, 2), " in." );
			// A slenderness of 0.75·La/rca is squared, and 9.869605 is π² as the label prints.
			// With an ry0 of 0.78: 0.75·12.4/0.78 ≈ 11.9, so Fe ≈ 29000·9.87/142 ≈ 2010 ksi.
			float PE0 = 9.869605f * Es0 / Pow0(0.75f * Lc0 / ry0, 2f);

			strC = " 3.14^2^ x Es0 / (0.75 x la / rca)^2^ =";
			strVars = new string[]{ "rca", "Es0", "la" };
			strValues = new float[]{ ry0, Es0, Lc0 };
			strDecimals = new int[]{ 3, 0, 2 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 3 );
			Columns.FormStr0( ref n3, str3, " F@e@ = ", " !p!^2^ . E / (0.75 L@a@ / r@ca@)^2^ = ",
				strC,  Columns.Format0( PE0, 1), " ksi, *E3-4* " );

			float Fp0 = 0f;
			// The 0.44·Fya threshold selects the exponential curve. With Fya=36, any Fe of at
			// least 15.84 takes it, so Fe ≈ 2010 gives Fcr = 36·0.658^(36/2010) ≈ 35.7 ksi.
			if (PE0 >= 0.44f * Fya) {
				Fp0 = Fya * Pow0( 0.658f, Fya / PE0);
				Columns.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@ya@,  ");
				strC = " Fya x [0.658<sup>(Fya / Fe)</sup>] =";
				strVars = new string[]{ "Fya",  "Fe" };
				strValues = new float[]{ Fya, PE0 };
				strDecimals = new int[]{ 0, 1 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
				Columns.FormStr0( ref n3, str3, " F@cr@ = ",
					" F@ya@ . [0.658<sup>(F@ya@/F@e@)</sup>] = ", strC, Columns.Format0( Fp0, 1), " ksi,  *E3-2* " );
			} else {
				Fp0 = 0.877f * PE0;
				Columns.FormStr0( ref n3, str3, " F@e@ &lt; 0.44 F@ya@,  ");
				strC = " 0.877 x Fe =";
				strVars = new string[]{ "Fe"};
				strValues = new float[]{ PE0 };
				strDecimals = new int[]{ 1 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 1 );
				Columns.FormStr0( ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", strC,
					Columns.Format0( Fp0, 1), " ksi, *E3-3* " );
			}

			// Continuing the example under LRFD: 0.9·3.75·35.7 ≈ 120.5 kips. The other branch
			// divides by 1.67 instead.
			float Pn0 = 0f;
			if (optLRFD) {
				Pn0 = 0.9f * Apc * Fp0;
				strC = " 0.9 x Aca x Fcr =";
				strVars = new string[]{ "Aca", "Fcr" };
				strValues = new float[]{ Apc, Fp0 };
				strDecimals = new int[]{ 2, 1 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
				Columns.FormStr0( ref n3, str3, " P@c@ = ", " !f! . A@ca@. F@cr@ = ", strC,
					Columns.Format0( Pn0, 1), " kips, *E3-1* " );
			} else {
				Pn0 = Apc * Fp0/1.67f;
				strC = " Aca x Fcr / 1.67 =";
				strVars = new string[]{ "Aca", "Fcr" };
				strValues = new float[]{ Apc, Fp0 };
				strDecimals = new int[]{ 2, 1 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
				Columns.FormStr0( ref n3, str3, " P@c@ = ", " A@ca@. F@cr@ / &Omega; = ", strC,
					Columns.Format0( Pn0, 1), " kips, *E3-1* " );
			}
			// Uses the same share rule as the tension branch, but applies Mathf.Abs because Pu is
			// not positive here.
			if( strNormal0 == "X") {
				Result = Mathf.Abs(Pu)*b0*t0/A0/2f/Pn0;
				strC = "  |Pu| x b0 x t0 / (2 x A0 x Pc) =";
				strVars = new string[]{ "Pu", "Pc", "A0", "b0", "t0" };
				strValues = new float[]{Pu, Pn0, A0, b0, t0};
				strDecimals = new int[]{ 1, 1, 2, 2, 3 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 5 );
				if (optLRFD)
					Columns.FormStr0( ref n3, str3, " P@u@ . b@0@ . t@0@ / (2 A@0@. P@c@) = ", strC,
						Columns.Format0( Result, 2));
				else
					Columns.FormStr0( ref n3, str3, " P@a@ . b@0@ . t@0@ / (2 A@0@. P@c@) = ", strC,
						Columns.Format0( Result, 2));
			} else {
				Result = Mathf.Abs(Pu) / 4f / Pn0;
				strC = "  |Pu| / (4 x Pc) =";
				strVars = new string[]{ "Pu", "Pc"};
				strValues = new float[]{ Pu, Pn0 };
				strDecimals = new int[]{ 1, 1 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
				if (optLRFD)
					Columns.FormStr0( ref n3, str3, " P@u@ / (4 P@c@) = ", strC, Columns.Format0( Result, 2));
				else
					Columns.FormStr0( ref n3, str3, " P@a@ / (4 P@c@) = ", strC, Columns.Format0( Result, 2));
			}
			// Either branch updates Res0 before block shear, so the angle's capacity ratio is kept
			// even if block shear gives less.
			if (Result > Res0)
				Res0 = Result;
		}

		/////////**** Calculation of Claw Angle Block Shear Capacity***** //////////////
		if (bolt1 > 0) {

			// *** Gross area in shear ***
			Columns.FormStr0(ref n3, str3, "-");
			Columns.FormStr0(ref n3, str3, "  # Claw Angle Block Shear# ");
			// Runs for either sign of Pu, but only when bolt1 > 0. It uses ea in place of e0 and
			// the angle thickness tca. nca=3, pca=3, ea=1.5 and tca=0.5 give 3.75 in.^2.
			float Agv = ((nca - 1) * pca + ea) * tca;
			strC = " [(nca - 1) x pca + ea] x tca = ";
			strVars = new string[]{ "nca", "pca", "ea", "tca" };
			strValues = new float[]{nca, pca, ea, tca};
			strDecimals = new int[]{ 0, 2, 3, 3 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 4 );
			Columns.FormStr0( ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
				" [(n@ca@ - 1). p@ca@ + e@a@] . t@ca@  = ", strC, Columns.Format0( Agv, 2), " in.^2^" );

			// 'Net area in shear
			float Anv = Agv - (nca - 0.5f) * dh * tca;
			// Applies the same half-hole rule as the gusset check: 3.75 - 2.5·0.8125·0.5 ≈ 2.73
			// in.^2.
			strC = " Agv - (nca - 0.5) x dh  x tca =";
			strVars = new string[]{ "Agv", "dh", "tca", "nca" };
			strValues = new float[]{ Agv, dh, tca, nca};
			strDecimals = new int[]{2, 3, 3, 0 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 4 );
			Columns.FormStr0( ref n3, str3, " Net area in shear for block failure:  A@nv@ = ",
				" A@gv@ - (n@ca@ - 0.5) d@h@ . t@ca@ = ", strC, Columns.Format0( Anv, 2), " in.^2^" );

			// 'Net area in tension
			float Ant = (dca - gca - dh / 2) * tca; 
			// There is no extra 0.75 term here: (4 - 2.5 - 0.406)·0.5 ≈ 0.55 in.^2.
			strC = " (dca - gca - dh/2) x tca =";
			strVars = new string[]{ "dca", "dh", "tca","gca"};
			strValues = new float[]{ dca, dh, tca, gca};
			strDecimals = new int[]{2, 3, 3, 2 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 4 );
			Columns.FormStr0( ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
				" (d@ca@ - g@ca@ - d@h@/2) . t@ca@ = ", strC, Columns.Format0( Ant, 2), " in.^2^" );

			// The results go into ClawsR[3] and ClawsR[4]. Under LRFD with Fya=36 and Fua=58: Vc1
			// = 0.75·(0.55·58 + 0.6·3.75·36) ≈ 84.5, and Vc2 = 0.75·(0.55·58 + 0.6·2.73·58) ≈
			// 95.2.
			if (optLRFD) {
				ClawsR[3] = 0.75f * (Ant * Fua + 0.6f * Agv * Fya);
				strC = " 0.75 x (Ant x Fua + 0.6 x Agv x Fya) =";
				strVars = new string[]{ "Ant", "Fya", "Agv", "Fua" };
				strValues = new float[]{ Ant, Fya, Agv, Fua};
				strDecimals = new int[]{2, 0, 2, 0 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 4 );
				Columns.FormStr0( ref n3, str3, " V@c1@ = ",
					" !f!. (A@nt@ . F@ua@ + 0.6 A@gv@ . F@ya@) = ", strC,
					Columns.Format0( ClawsR[3], 1), " kips, *J4-5*  ");

				ClawsR[4] = 0.75f * (Ant * Fua + 0.6f * Anv * Fua);
				strC = " 0.75 x (Ant x Fua + 0.6 x Anv x Fua) =";
				strVars = new string[]{ "Ant", "Fua", "Anv" };
				strValues = new float[]{ Ant, Fua, Anv};
				strDecimals = new int[]{2, 0, 2 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 3 );
				Columns.FormStr0( ref n3, str3, " V@c2@ = ",
					" !f!. (A@nt@ . F@ua@ + 0.6 A@nv@ . F@ua@) = ", strC,
					Columns.Format0( ClawsR[4], 1), " kips, *J4-5*  ");
			} else {
				ClawsR[3] = (Ant * Fua + 0.6f * Agv * Fya) / 2f;
				strC = " (Ant x Fua + 0.6 x Agv x Fya) / 2.0 =";
				strVars = new string[]{ "Ant", "Fya", "Agv", "Fua" };
				strValues = new float[]{ Ant, Fya, Agv, Fua};
				strDecimals = new int[]{2, 0, 2, 0 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 4 );
				Columns.FormStr0( ref n3, str3, " V@c1@ = ",
					" (A@nt@ . F@ua@ + 0.6 A@gv@ . F@ya@) / &Omega; = ", strC,
					Columns.Format0( ClawsR[3], 1), " kips, *J4-5*  ");

				ClawsR[4] = (Ant * Fua + 0.6f * Anv * Fua)/2f;
				strC = " (Ant x Fua + 0.6 x Anv x Fua) / 2.0 =";
				strVars = new string[]{ "Ant", "Fua", "Anv" };
				strValues = new float[]{ Ant, Fua, Anv};
				strDecimals = new int[]{2, 0, 2 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 3 );
				Columns.FormStr0( ref n3, str3, " V@c2@ = ",
					" (A@nt@ . F@ua@ + 0.6 A@nv@ . F@ua@) / &Omega; = ", strC,
					Columns.Format0( ClawsR[4], 1), " kips, *J4-5*  ");
			}

			// The smaller value governs, about 84.5 in the example.
			float BSR01 = ClawsR[3];
			if (BSR01 > ClawsR[4]) 
				BSR01 = ClawsR[4];
			strC = " Min. [ Vc1,  Vc2] =";
			strVars = new string[]{ "Vc1",  "Vc2" };
			strValues = new float[]{ ClawsR[3], ClawsR[4] };
			strDecimals = new int[]{ 1, 1 };
			strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
			Columns.FormStr0( ref n3, str3, " V@c@ = ",
				" Min. [ V@c1@,  V@c2@] = ", strC, Columns.Format0( BSR01, 1), " kips" );
			// The block-shear ratio uses |Pu|. With the earlier figures, the "X" case gives
			// 15/84.5 ≈ 0.18, and the other case gives 100/4/84.5 ≈ 0.30.
			if (strNormal0 == "X") {
				Result = Mathf.Abs(Pu) * b0*t0/A0/2f/BSR01;
				strC = "  |Pu| x b0 x t0 / (2 x A0 x Vc) =";
				strVars = new string[]{ "Pu", "Vc", "A0", "b0", "t0" };
				strValues = new float[]{Pu, BSR01, A0, b0, t0};
				strDecimals = new int[]{ 1, 1, 2, 2, 3 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 5 );
				if (optLRFD)
					Columns.FormStr0( ref n3, str3, " P@u@ . b@0@ . t@0@ / (2 A@0@. V@c@) = ",
						strC, Columns.Format0( Result, 2));
				else
					Columns.FormStr0( ref n3, str3, " P@a@ . b@0@ . t@0@ / (2 A@0@. V@c@) = ",
						strC, Columns.Format0( Result, 2));
			} else {
				Result = Mathf.Abs(Pu) / 4f / BSR01;
				strC = "  |Pu| / (4 x Vc) =";
				strVars = new string[]{ "Pu", "Vc"};
				strValues = new float[]{ Pu, BSR01 };
				strDecimals = new int[]{ 1, 1 };
				strC = Columns.StrFormu( strC, strVars, strValues, strDecimals, 2 );
				if (optLRFD)
					Columns.FormStr0( ref n3, str3, " P@u@ / (4 V@c@) = ",
						strC, Columns.Format0( Result, 2));
				else
					Columns.FormStr0( ref n3, str3, " P@a@ / (4 V@c@) = ",
						strC, Columns.Format0( Result, 2));
			}
			// This is the second and last point in the method where Res0 can be raised.
			if (Result > Res0)
				Res0 = Result;
		}
		strVars = null;
		strValues = null;
		strDecimals = null;
		Columns = null;
	}
}
