/*
 * Works out a bolted end-plate connection for two inclined member forces and produces a
 * step-by-step check line for every quantity. The sine parts of the forces become bolt tension and
 * the cosine parts become bolt shear. Edge distances and lever arms lead to the prying thickness
 * check, then the bolt tension including prying, then a shear–tension interaction sum, then
 * end-plate line shear and block shear. Each step computes a value, builds a substituted formula
 * with commons.StrFormu and hands the labelled result to commons.FormStr0. optLRFD chooses between
 * resistance factors and safety divisors throughout. The interaction sum and both shear ratios can
 * raise the running maximum held in Res0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Bolts USPlateBolt    26-Feb-20, 15-Oct-22 ///

public partial class Chevron : MonoBehaviour
{
	/// <summary>
	/// Loads Pu1 and Pu2 act at ang1 and ang2, given in degrees. Every per-bolt load is divided by
	/// 2 × n33, so n33 must be positive; zero gives float infinities rather than an exception. The
	/// method returns nothing: its results are the lines passed to FormStr0 and any increase of
	/// Res0.
	/// </summary>
	private void USPlateBolt(bool optLRFD, int n33, float g3, float p3, float d0, float Fub, float Fyp,
					float Fup, float te, float we, float Le, float t3, float w3, float Fu, float tp, float ang1, float ang2, 
					string strNormal3, float Pu1, float Pu2 )    // 1/9/15 updated to use commons 29/1/14

	{
	// Several of these scratch floats change meaning partway through, so check which stage a read
	// belongs to before editing. s is first δ and later the interaction sum. u is first B and
	// later Tcb. x is α' and then α1. b is z1 until the final block-shear ratio replaces it. k, n
	// and j are reused between line shear and block shear.
	float a, b, c, d, e, f, g, i, j, k, n, p, s, t, u, v, w, x, y, z, As, ax, az, ba, bb, bs, bw, by;
	string S99;
	// These arrays are replaced at every step. In each call here, names, values and digits have
	// equal lengths, and the last StrFormu argument equals that length; keep all four in step when
	// adding a term.
	string[] names= new string[] {}; 
	float[] values= new float[] {}; 
	int[] digits= new int[] {}; 

		// This needs a scene object named "Main Camera" that carries a Commons component;
		// otherwise commons is null and the first FormStr0 call throws.
		Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();

		// n3 goes by reference on every call, so FormStr0 can change it and later calls see the
		// new value. Do not copy it into a local.
		commons.FormStr0(ref n3, str3, "-" );
		commons.FormStr0(ref n3, str3,"  # Bolt Prying Action for End Plate in Tension#  " );
		// Horizontal edge distance to the gage line, for example we = 6 and g3 = 3.5 give 1.25 in.
		// It later caps a and forms the tension area of the block-shear check.
		float dh = (we - g3) / 2;      //  Edge dist to gage line
		S99 = " (we - g3) / 2 =";
		names= new string[] {"g3", "we"}; values= new float[]{ g3, we}; digits = new int[]{2, 2} ;
		string formula = commons.StrFormu(S99, names, values, digits, 2);
		commons.FormStr0(ref n3,str3," L@eh@ =", " (w@e@ - g@3@) / 2 = ", formula, commons.Format0(dh, 2), " in.");

		// Vertical edge distance left after the bolt pitches, for example Le = 8.5, n33 = 3 and p3
		// = 3 give (8.5 − 6)/2 = 1.25 in. With n33 = 1 it is simply Le/2. It feeds tear-out and
		// the block-shear gross area.
		float dm = (Le - (n33 - 1) * p3) / 2;     // Edge dist to bolt hole
		S99 = " [Le - (n3 - 1) x p3] / 2 =";
		names= new string[] {"p3", "Le", "n3"}; values= new float[]{ p3, Le, n33}; digits = new int[]{2, 2, 0} ;
		formula = commons.StrFormu(S99, names, values, digits, 3);
		commons.FormStr0(ref n3,str3,	" L@ev@ =",		   "  [L@e@ - (n@3@ - 1) x p@3@] / 2 = ", formula, commons.Format0(dm, 2), " in.");

		// Lever arm from the plate face to the bolt line, for example g3 = 5.5 and tp = 0.5 give
		// 2.5. The formula text calls this z, although it is stored in a.
		a = (g3 - tp) / 2 ;
		S99 = " (g3 - tp) / 2 =";
		names= new string[] {"g3", "tp"}; values= new float[]{g3, tp}; digits = new int[]{2, 3} ;
		formula = commons.StrFormu(S99, names, values, digits, 2);
		commons.FormStr0(ref n3,str3," z =",	" (g@3@ - t@p@) / 2 = ", formula, commons.Format0(a, 2), " in.");

		// z1 is reduced by half the bolt diameter: 2.5 − 0.75/2 = 2.125. It is the lever arm used
		// in β, the thicknesses and q. If it reaches zero, β divides by zero.
		b = a - d0 / 2;
		S99 = " z - d0 / 2 =";
		names= new string[] {"z", "d0"}; values= new float[]{ a, d0}; digits = new int[]{2, 3} ;
		formula = commons.StrFormu(S99, names, values, digits, 2);
		commons.FormStr0(ref n3,str3," z@1@ = ", " z - d@0@ / 2 = ", formula, commons.Format0(b, 2), " in.");

		c = dh;
		// a is capped at 1.25 z. With Leh = 1.25 and z = 2.5, the cap is 3.125, so a stays at 1.25
		// and a1 becomes 1.625.
		if (c> 1.25f * a) {    c = 1.25f * a;   }   // OK both 7/4
		S99 = "  Min. [ Leh,  1.25 x z] =";
		names= new string[] {"Leh", "z"}; values= new float[]{ dh, a}; digits = new int[]{2, 2} ;
		formula = commons.StrFormu(S99, names, values, digits, 2);
		commons.FormStr0(ref n3,str3," a = ", " Min. [ L@eh@,  1.25 z] = ", formula, commons.Format0(c, 2), " in.");

		d = c + d0 / 2;
		S99 = "  a + d0 / 2 =";
		names= new string[] {"a", "d0"}; values= new float[]{c, d0}; digits = new int[]{2, 3} ;
		formula = commons.StrFormu(S99, names, values, digits, 2);
		commons.FormStr0(ref n3,str3," a@1@ = ", " a + d@0@ / 2 = ", formula, commons.Format0(d, 2), " in.");

		// The hole diameter adds 0.06 where the text shows 1/16, so d0 = 0.75 gives 0.81. This
		// value i, not the edge distance dh, is what every later "dh" token in the formulas refers
		// to.
		i = d0 + 0.06f;
		commons.FormStr0(ref n3,str3," d@h@ = ", " d@0@ + 1/16 = ", commons.Format0(i, 3), " in.");

		// Angles are converted to radians, and the absolute value keeps Prb non-negative whatever
		// the sign of the loads. For example, Pu1 = 100 at 45°, Pu2 = 0 and n33 = 3 give 70.71/6 =
		// 11.79 kips.
		p = Mathf.Abs(Pu1 * Mathf.Sin(ang1 * 3.14159f / 180) + Pu2 * Mathf.Sin(ang2 * 3.14159f / 180)) / n33 / 2;  //3/11/20
		S99 = " |Pu1 . sin(ang1) + Pu2 . sin(ang2)| / (2 x n3) =";
		names= new string[] {"Pu1", "n3", "ang1", "ang2", "Pu2"}; values= new float[]{ Pu1, n33, ang1, ang2, Pu2}; digits = new int[]{1, 0, 1, 1, 1} ;
		formula = commons.StrFormu(S99, names, values, digits, 5);
		if (optLRFD) {
		commons.FormStr0(ref n3, str3," Required tensile load per bolt:  P@rb@ = ", " [P@u1@. sin(!a!@1@) + P@u2@. sin(!a!@2@)]  / (2 n@3@) = ", 
					formula, commons.Format0(p, 1), " kips");
		} else {
			commons.FormStr0(ref n3, str3, " Required tensile load per bolt:  P@rb@ = ", " [P@a1@. sin(!a!@1@) + P@a2@. sin(!a!@2@)] / (2 n@3@) = ",
				formula,	commons.Format0(p, 1), " kips");
		}

		// δ is the net-to-gross ratio along the pitch, for example 1 − 0.81/3 = 0.73. The "dh"
		// token passed here carries i, the hole diameter.
		s = 1.0f - i / p3;
		S99 = " 1 - dh / p3 =";    //  3/11/20
		names= new string[] {"dh", "p3"}; values= new float[]{ i, p3}; digits = new int[]{3, 2} ;
		formula = commons.StrFormu(S99, names, values, digits, 2);
		commons.FormStr0(ref n3, str3," !j! = ",  " 1 - d@h@ / p@3@ = ", formula, commons.Format0(s, 2));

		// The nominal tensile stress is three quarters of Fub, for example Fub = 120 gives 90 ksi.
		// v is reused later when Tcb is recomputed.
		v = 0.75f * Fub;
		S99 = "  0.75 x Fub =";
		names= new string[] {"Fub"}; values= new float[]{ Fub}; digits = new int[] {0} ;
		formula = commons.StrFormu(S99, names, values, digits, 1);
		commons.FormStr0(ref n3, str3, "  Nominal tensile stress of one bolt:  F@nt@ = ", " 0.75 F@ub@ = ", formula, commons.Format0(v, 1), " ksi ");

		if (optLRFD) {      //  LRFD *J3-1*
			// B is the factored area capacity of one bolt: 0.9 × 90 × π × 0.75² / 4 ≈ 35.8 kips. u
			// holds it only until the Tcb step overwrites u.
			u = 0.9f * v * Mathf.PI * Pow0(d0, 2) / 4;
			S99 = "  0.9 x Fnt x 3.14 x d0^2^ / 4 =";
			names= new string[] {"Fnt", "d0"}; values= new float[]{ v, d0}; digits = new int[]{0, 3} ;
			formula = commons.StrFormu(S99, names, values, digits, 2);
			commons.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = " , " !f!. F@nt@. !p!. d@0@^2^ / 4 = ",
							formula, commons.Format0(u, 1), " kips, *J3-1* ");
		} else {            //  ASD  *J3-1*
			// The ASD form of B divides by 1.67 here, and the formula text shows that divisor as
			// Ω.
			u = v * Mathf.PI * Pow0(d0, 2) / 4 / 1.67f;
			S99 = " Fnt x 3.14 x d0^2^ / (4 x 1.67) =";
			names= new string[] {"Fnt", "d0"}; values= new float[]{ v, d0}; digits = new int[]{0, 3} ;
			formula = commons.StrFormu(S99, names, values, digits, 2);
			commons.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = " , " F@nt@. !p!. d@0@^2^ / (4 &Omega;) = ",
							formula, commons.Format0(u, 1), " kips, *J3-1* ");
		}

		// β compares bolt capacity with demand. With a1 = 1.625, z1 = 2.125, B = 35.8 and Prb =
		// 11.79, it gives 0.765 × (3.04 − 1) ≈ 1.56. If Prb is zero, β becomes +infinity and takes
		// the ≥ 1 branch.
		w = d / b * (u / p - 1f);
		S99 = " (a1 / z1) x (Tcb / Prb - 1) =";
		names= new string[] {"Tcb", "Prb", "a1", "z1"}; values= new float[]{ u, p, d, b}; digits = new int[]{1, 1, 2, 2} ;
		formula = commons.StrFormu(S99, names, values, digits, 4);
		commons.FormStr0(ref n3, str3, "  !b! = " ,  " (a@1@ / z@1@) . (B / P@rb@ - 1) = ", formula, commons.Format0(w, 2));

		// When β ≥ 1, α' is set straight to 1 without evaluating the ratio, which would otherwise
		// divide by zero at β = 1.
		if (w >= 1.0f) {                       // Eq. 14-22
			commons.FormStr0(ref n3, str3, " !b! &ge; 1.0 ");  x = 1.0f;
			commons.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
		} else {
			commons.FormStr0(ref n3, str3, " !b! &lt; 1.0 ");

			// For example, β = 0.3 and δ = 0.73 give 0.3/(0.73 × 0.7) ≈ 0.59, while β = 0.5 gives
			// 1.37, which is then limited to 1. A negative β, reached when B < Prb, gives a
			// negative α' that passes through uncapped.
			y = w / s / (1.0f - w); //  Eq. 14-21
			S99 = " Beta / [ Fa x (1 - Beta)] =";
			names= new string[] {"Beta", "Fa"}; values= new float[]{ w, s}; digits = new int[]{2, 2} ;
			formula = commons.StrFormu(S99, names, values, digits, 2);
			commons.FormStr0(ref n3, str3, " !b! / [ !j! .(1 - !b!)] = ", formula, commons.Format0(y, 2));

			if (y < 1.0f) {
				x = y;
				commons.FormStr0(ref n3, str3, " !a!@1@ = ", commons.Format0(y, 2));
			} else {
				x = 1.0f;  commons.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
			}
		}

		if (optLRFD) {           //  Eq. 14-19
			// The required plate thickness comes from Prb, z1 and the pitch strip. With Fup = 65,
			// it is √(4 × 11.79 × 2.125 / (0.9 × 3 × 65 × 1.73)) ≈ 0.575 in.
			t = Pow0(4.0f * p * b / (0.9f * p3 * Fup * (1.0f + s * x)), 0.5f);
			S99 = " {4 x Prb x z1 / [0.9 x p3 x Fup x (1 + Fa x Alfa1)]}^0.5^ =";
			names= new string[] {"Fup", "Prb", "z1", "Fa", "Alfa1", "p3"}; 
			values= new float[]{ Fup, p, b, s, x, p3}; digits = new int[]{0, 1, 3, 2, 2, 2} ;
			formula = commons.StrFormu(S99, names, values, digits, 6);
			commons.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@e@] = ",
			" {4 P@rb@ . z@1@ / [!f!. p@3@ . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", formula, commons.Format0(t, 3), " in. ");
		} else {// See Eq. 14-28
			// 6.68 is 4 × 1.67, matching the "4 x 1.67" shown in S99.
			t = Pow0(6.68f * p * b / (p3 * Fup * (1.0f + s * x)), 0.5f);
			S99 = " {4 x 1.67 x Prb x z1 / [p3 x Fup x (1 + Fa x Alfa1)]}^0.5^ =";
			names= new string[] {"Fup", "Prb", "z1", "Fa", "Alfa1", "p3"}; 
			values= new float[]{ Fup, p, b, s, x, p3}; digits = new int[]{0, 1, 3, 2, 2, 2} ;
			formula = commons.StrFormu(S99, names, values, digits, 6);
			commons.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@e@] = ",
			" {4 &Omega; .P@rb@ . z@1@ / [p@3@ . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", formula, commons.Format0(t, 3), " in. ");
		}
		// Only this textual OK/No reports the thickness check; it does not touch Res0.
		if (t <= te) {
			commons.FormStr0(ref n3, str3, " [t@e@] &le; t@e@ ,  <b>OK</b> ");
		} else {
			commons.FormStr0(ref n3, str3, " [t@e@] &gt; t@e@ ,  <b>No</b> ");
		}

		commons.FormStr0(ref n3, str3, "-");
		commons.FormStr0(ref n3, str3, " # Bolt Prying Action for Bolt Strength # ");
		if (optLRFD) {           //  Eq. 14-28
			// tc is the thickness at which prying is not needed, built from B rather than Prb.
			// With the same numbers, √(4 × 35.8 × 2.125 / (0.9 × 3 × 65)) ≈ 1.32 in.
			z = Pow0(4.0f * u * b / (0.9f * p3 * Fup), 0.5f);
			S99 = " [4 x Tcb x z1 / (0.9 x p3 x Fup)]^0.5^ =";
			names= new string[] {"Fup", "Tcb", "z1", "p3"}; values= new float[]{ Fup, u, b, p3}; digits = new int[]{0, 1, 2, 2} ;
			formula = commons.StrFormu(S99, names, values, digits, 4);
			commons.FormStr0(ref n3, str3, " t@c@ = ", 
							" [4 B . z@1@ / (!f!. p@3@ . F@up@)]^0.5^ = ", formula, commons.Format0(z, 3), " in. ");
		} else {// See Eq. 14-30
			z = Pow0(6.68f * u * b / ( p3 * Fup), 0.5f);
			S99 = " [4 x 1.67 x Tcb x z1 / (p3 x Fup)]^0.5^ =";
			names= new string[] {"Fup", "Tcb", "z1", "p3"}; values= new float[]{ Fup, u, b, p3}; digits = new int[]{0, 1, 2, 2} ;
			formula = commons.StrFormu(S99, names, values, digits, 4);
			commons.FormStr0(ref n3, str3, " t@c@ = ", 
					" [4 &Omega; .B . z@1@ / (p@3@ . F@up@)]^0.5^ = ", formula, commons.Format0(z, 3), " in. ");
		}

		// x now holds alpha1 for the prying force; the earlier alpha prime was only used for the
		// thickness check. Note that te is the thickness in this ratio. A negative result
		// means no prying, so it is clamped to zero below and q becomes zero; above 1 it is
		// limited to 1.
		x = (p / u * Pow0(z / te, 2) - 1f) / s;          // Eq. 14-31
		S99 = " [(Prb / Tcb) x (tc / te)^2^ - 1] / Fa =";
		names= new string[] {"tc", "te", "Fa", "Prb", "Tcb"}; values= new float[]{ z, te, s, p, u}; digits = new int[]{3, 3, 2, 1, 1} ;
		formula = commons.StrFormu(S99, names, values, digits, 5);
		commons.FormStr0(ref n3, str3,"  !a!@1@ = ", 
						" [(P@rb@ / B) . (t@c@ / t@e@)^2^ - 1] / !j! = ", formula, commons.Format0(x, 2));
		if (x < 0f) { 
			x = 0;  commons.FormStr0(ref n3, str3, " !a!@1@ = 0 ");
		} else if (x > 1f) {
			x = 1.0f;  commons.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
		}

		// q is the prying force per bolt and is zero whenever α1 was clamped to 0. Each factor
		// comes from an earlier step: u is B, s is δ, b is z1 and d is a1.
		As = u * s * x * (b / d) * Pow0(te / z, 2);                        // Eq. 14-32
		S99 = " Tcb x Fa x alfa1 x (z1 / a1) x (te / tc)^2^ =";
		names= new string[] {"Tcb", "te", "Fa", "tc", "alfa1", "z1", "a1"}; 
		values= new float[]{ u, te, s, z, x, b, d}; digits = new int[]{1, 3, 2, 3, 2, 2, 2} ;
		formula = commons.StrFormu(S99, names, values, digits, 7);
		commons.FormStr0(ref n3, str3, " q = ",
		" B . !j! . !a!@1@ . (z@1@ / a@1@) .(t@e@ / t@c@)^2^ = ", formula, commons.Format0(As, 1), " kips");

		// Trb adds the prying force to the direct tension, for example 11.79 + 0.2 ≈ 12.0 kips. It
		// is the tension term of the interaction sum.
		ax = p + As;
		S99 = " Prb + q =";
		names= new string[] {"Prb", "q"}; values= new float[]{ p, As}; digits = new int[]{1, 1} ;
		formula = commons.StrFormu(S99, names, values, digits, 2);
		commons.FormStr0(ref n3, str3, " Tension per bolt including prying:  T@rb@ = ", 
						" P@rb@ + q = ", formula, commons.Format0(ax, 1), " kips"); 
		commons.FormStr0(ref n3, str3, "- ");

		// This is the cosine counterpart of Prb, with the same degree conversion, absolute value
		// and 2 × n33 split. It becomes the shear term Vrb.
		az = Mathf.Abs(
				Pu1 * Mathf.Cos(ang1 * 3.14159f / 180) + Pu2 * Mathf.Cos(ang2 * 3.14159f / 180)) / n33 / 2;  // 3/11/20
		S99 = " |Pu1. cos(ang1) + Pu2. cos(ang2)| / (2 x n3) =";
		names= new string[] {"Pu1", "n3", "ang1", "ang2", "Pu2"}; values= new float[]{ Pu1, n33, ang1, ang2, Pu2}; digits = new int[]{1, 0, 1, 1, 1} ;
		formula = commons.StrFormu(S99, names, values, digits, 5);
		if (optLRFD) {
		commons.FormStr0(ref n3, str3, 
					" Shear load per bolt:  V@rb@ = ", " [P@u1@. cos(!a!@1@) + P@u2@. cos(!a!@2@)]/ (2 n@3@) = ", formula,
					commons.Format0(az, 1), " kips"); 
		} else {
			commons.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ",
				" [P@a1@ . cos(!a!@1@) + P@a2@. cos(!a!@2@)]/ (2 n@3@) = ", formula, commons.Format0(az, 1), " kips");

		}

		commons.FormStr0(ref n3, str3, "- ");
		commons.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
		if (optLRFD) {       // Eq. J3-1
			// 0.3 is 0.4 × 0.75 combined into one factor, as the S99 text spells out.
			ba = 0.3f * Fub * Mathf.PI * Pow0(d0, 2) / 4; //  LRFD  0.4 x 0.75
			S99 = "  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
			names= new string[] {"Fub", "d0"}; values= new float[]{ Fub, d0}; digits = new int[]{0, 3} ;
			formula = commons.StrFormu(S99, names, values, digits, 2);
			commons.FormStr0(ref n3, str3, 
						" Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! .(1) .F@ub@. !p!. d@0@^2^ / 4 = ", 
						formula, commons.Format0(ba, 1), " kips, *J3-1* ");

		} else {              // Eq. J3-1   ASD
			// In ASD, the bolt shear strength divides by 2, which the text shows as Ω.
			ba = 0.4f * Fub * Mathf.PI * Pow0(d0, 2) / 4/2f;  //  Fnv = 0.40Fub 16-1  1/16-1
			S99 = "  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
			names= new string[] {"Fub", "d0"}; values= new float[]{ Fub, d0}; digits = new int[]{0, 3} ;
			formula = commons.StrFormu(S99, names, values, digits, 2);
			commons.FormStr0(ref n3, str3,
					" Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) .F@ub@. !p!. d@0@^2^ / (4 &Omega;) = ", formula,
					commons.Format0(ba, 1), " kips, *J3-1* "); 
		}

		commons.FormStr0(ref n3, str3, "-");                             // Eq. J3-6a LRFD/ASD
		commons.FormStr0(ref n3, str3, " * Plate Bearing Resistance * ");

		if (optLRFD) {      // Eq. J3-6a
			// Bearing on the end plate uses its thickness te and Fup. All four shear candidates
			// are per bolt, so they can be compared directly.
			bb = 2.4f * 0.75f * te * d0 * Fup;        // LRFD
			S99 = " 2.4 x 0.75 x te x d0 x Fup = ";
			names= new string[] {"te", "d0", "Fup"}; values= new float[]{ te, d0, Fup}; digits = new int[]{3, 3, 0} ;
			formula = commons.StrFormu(S99, names, values, digits, 3);
			commons.FormStr0(ref n3, str3, " V@cb2@ = " , 
					" 2.4 !f! .t@e@ .d@0@ .F@up@  = ", formula, commons.Format0(bb, 1), " kips, *J3-6a* ");
		} else {      //   ASD
		 	bb = 2.4f * te * d0 * Fup / 2f ;
			S99 = " 2.4 x te x d0 x Fup / 2.0 = ";
			names= new string[] {"te", "d0", "Fup"}; values= new float[]{ te, d0, Fup}; digits = new int[]{3, 3, 0} ;
			formula = commons.StrFormu(S99, names, values, digits, 3);
			commons.FormStr0(ref n3, str3, " V@cb2@ = " ,
					" 2.4 t@e@ .d@0@ .F@up@ / &Omega;  = ", formula, commons.Format0(bb, 1), " kips, *J3-6a* ");
		}
		commons.FormStr0(ref n3, str3, "-");                                 // Eq. J3-6a

		// Only the exact string "X" selects flange bearing with t3. Any other value, including
		// null, uses web bearing with w3. Both branches then use the member strength Fu.
		if (strNormal3 == "X") {
			commons.FormStr0(ref n3, str3, "  * Member Flange Bearing Resistance * ");               // Eq. J3-6a
			if (optLRFD) {
				bs = 2.4f * 0.75f * t3 * d0 * Fu;                  // LRFD
				S99 = " 2.4 x 0.75 x t3 x d0 x Fu = ";
				names= new string[] {"t3", "d0", "Fu"}; values= new float[]{ t3, d0, Fu}; digits = new int[]{3, 3, 0} ;
				formula = commons.StrFormu(S99, names, values, digits, 3);
				commons.FormStr0(ref n3, str3, " V@cb3@ = " , 
							" 2.4 !f! .t@3@ .d@0@ .F@u@  = ", formula, commons.Format0(bs, 1), " kips, *J3-6a* ");
			} else {         // ASD
				bs = 2.4f * t3 * d0 * Fu / 2f;
				S99 = " 2.4 x t3 x d0 x Fu / 2.0 = ";
				names= new string[] {"t3", "d0", "Fu"}; values= new float[]{ t3, d0, Fu}; digits = new int[]{2, 2, 0} ;
				formula = commons.StrFormu(S99, names, values, digits, 3);
				commons.FormStr0(ref n3, str3, " V@cb3@ = " , 
							" 2.4 t@3@ .d@0@ .F@u@ / &Omega;  = ", formula, commons.Format0(bs, 1), " kips, *J3-6a* ");
			}

		} else {                                            // Eq. J3-6a
			commons.FormStr0(ref n3, str3, "  * Member Web Bearing Resistance * ");
			if (optLRFD) {
				bs = 2.4f * 0.75f * w3 * d0 * Fu;           //  LRFD
				S99 = " 2.4 x 0.75 x w3 x d0 x Fu = ";
				names= new string[] {"w3", "d0", "Fu"}; values= new float[]{ w3, d0, Fu}; digits = new int[]{3, 3, 0} ;
				formula = commons.StrFormu(S99, names, values, digits, 3);
				commons.FormStr0(ref n3, str3, " V@cb3@ = " , 
							" 2.4 !f! .w@3@ .d@0@ .F@u@  = ", formula, commons.Format0(bs, 1), " kips, *J3-6a* ");
			} else {         // ASD
				bs = 2.4f * w3 * d0 * Fu / 2f;
				S99 = " 2.4 x w3 x d0 x Fu / 2.0 = ";
				names= new string[] {"w3", "d0", "Fu"}; values= new float[]{ w3, d0, Fu}; digits = new int[]{2, 2, 0} ;
				formula = commons.StrFormu(S99, names, values, digits, 3);
				commons.FormStr0(ref n3, str3, " V@cb3@ = " , 
							" 2.4 w@3@ .d@0@ .F@u@ / &Omega;  = ", formula, commons.Format0(bs, 1), " kips, *J3-6a* ");
			}
		}

		commons.FormStr0(ref n3, str3, "-");
		commons.FormStr0(ref n3, str3, "  * Bolt Tear Out of Plate Edge * ");
		if (optLRFD) {     // Eq. J3-6c
			// The clear distance is Lev less half the hole, for example 1.25 − 0.81/2 ≈ 0.85 in.
			// The output line labels this J4-4, while the code comment says J3-6c.
			bw = 1.2f * 0.75f * (dm - (d0 + 0.06f) / 2) * te * Fup;
			S99 = " 1.2 x 0.75 [Lev - (d0 + 0.06)/2] x te x Fup = ";
			names= new string[] {"te", "d0", "Fup", "Lev"}; values= new float[]{ te, d0, Fup, dm}; digits = new int[]{3, 3, 0, 2} ;
			formula = commons.StrFormu(S99, names, values, digits, 4);
			commons.FormStr0(ref n3, str3, " V@cb4@ = ", 
						" 1.2 !f!.[L@ev@ - (d@0@ + 1/16)/2]. t@e@. F@up@ = ", formula, commons.Format0(bw, 1), " kips, *J4-4* ");
		} else {
			bw = 1.2f * (dm - (d0 + 0.06f) / 2) * te * Fup / 2f;
			S99 = " 1.2 x [Lev - (d0 + 0.06)/2] x te x Fup / 2.0 = ";
			names= new string[] {"te", "d0", "Fup", "Lev"}; values= new float[]{ te, d0, Fup, dm}; digits = new int[]{3, 3, 0, 2} ;
			formula = commons.StrFormu(S99, names, values, digits, 4);
			commons.FormStr0(ref n3, str3, " V@cb4@ = ", 
						" 1.2 [L@ev@ - (d@0@ + 1/16)/2]. t@e@. F@up@ / &Omega; = ", formula, commons.Format0(bw, 1), " kips, *J4-4* ");
		}

		by = ba;                                //  Min. Vcb1,2,3,4
		// Vcb is the smallest of the four per-bolt shear resistances. It starts at bolt shear, and
		// each later candidate replaces it only if smaller.
		if (bb < by) { by = bb; }
		if (bs < by) { by = bs; }
		if (bw < by) { by = bw; }
		S99 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4] =";
		names= new string[] {"Vcb1", "Vcb2", "Vcb3", "Vcb4"}; values= new float[]{ ba, bb, bs, bw}; digits = new int[]{1, 1, 1, 1} ;
		formula = commons.StrFormu(S99, names, values, digits, 4);
		commons.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ",
					 " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@] = ", formula, commons.Format0(by, 1), " kips");
		commons.FormStr0(ref n3, str3, "-");
		
		if (optLRFD) {  // *J3-1* bolt tension
			// This overwrites u, so the interaction below uses this Tcb, not the B from the prying
			// section. The LRFD factor here is 0.75, against 0.9 in B.
			u = 0.75f * v * Mathf.PI * Pow0(d0, 2) / 4;  
			S99 = "  0.75 x Fnt x 3.14 x d0^2^ / 4 =";
			names= new string[] {"Fnt", "d0"}; values= new float[]{ v, d0}; digits = new int[]{0, 3} ;
			formula = commons.StrFormu(S99, names, values, digits, 2);
			commons.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " !f!. F@nt@. !p!. d@0@^2^ / 4 = ",
					formula, commons.Format0(u, 1), " kips, *J3-1* ");
			} else {  // *J3-1*  ASD
				// The ASD Tcb divides by 2, where the prying-section B divides by 1.67.
				u = v * Mathf.PI * Pow0(d0, 2) / 4/2f;  
				S99 = " Fnt x 3.14 x d0^2^ / (4 x 2) =";
				names= new string[] {"Fnt", "d0"}; values= new float[]{ v, d0}; digits = new int[]{0, 3} ;
				formula = commons.StrFormu(S99, names, values, digits, 2);
				commons.FormStr0(ref n3, str3, 
						" Tensile resistance of one bolt:  T@cb@ = ", " F@nt@. !p!. d@0@^2^ / (4 &Omega;) = ", 
						formula, commons.Format0(u, 1), " kips, *J3-1* ");
			}

		commons.FormStr0(ref n3, str3, "-");

		// s now stops meaning δ. For example, Vrb = 11.8, Vcb = 20, Trb = 12 and Tcb = 29.8 give
		// 0.59 + 0.40 = 0.99.
		s = az / by + ax / u;              // Eq. J3-3b
		S99 = " (Vrb / Vcb) + (Trb / Tcb) =";
		names= new string[] {"Vrb", "Vcb", "Trb", "Tcb"}; values= new float[]{ az, by, ax, u}; digits = new int[]{1, 1, 1, 1} ;
		formula = commons.StrFormu(S99, names, values, digits, 4);
		commons.FormStr0(ref n3, str3, " (V@rb@ / V@cb@) + (T@rb@ / T@cb@) = ", formula, commons.Format0(s, 2));

		// The sum is accepted up to 1.3, not 1.0, and the output line states the 1.3 limit.
		if (s <= 1.3f) {  // not 1.0
			commons.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  =  &le; 1.3,    <b>OK</b> ");
		} else {
			commons.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  =  &gt; 1.3,     <b>No</b> ");
		}

		// Res0 is only ever raised here and at the two later ratios, so it keeps the largest ratio
		// seen rather than the last one.
		if (s > Res0) { Res0 = s; }
		commons.FormStr0(ref n3, str3, "-");

		commons.FormStr0(ref n3, str3, "  # End Plate Line Shear #  ");

		if (optLRFD) {
			// Gross line-shear yield over the full plate length Le, doubled as the "2(0.6)" term
			// shows.
			k = 2 * 0.6f * 1.0f * te * Le * Fyp;                                        //  LRFD J4-3
			S99 = " 2 x 0.6 x 1.0 x te x Le x Fyp =";
			names= new string[] {"te", "Le", "Fyp"}; values= new float[]{ te, Le, Fyp}; digits = new int[]{3, 2, 0} ;
			formula = commons.StrFormu(S99, names, values, digits, 3);
			commons.FormStr0(ref n3, str3, 
						" V@c1@ = ", " 2(0.6).!f!. t@e@ . L@e@ . F@yp@ = ", formula, commons.Format0(k, 1), " kips, *J4-3* ");
		} else {
			k = 2 * 0.6f * te * Le * Fyp / 1.5f;                                        //  ASD J4-3
			S99 = " 2 x 0.6 x te x Le x Fyp / 1.5 =";
			names= new string[] {"te", "Le", "Fyp"}; values= new float[]{ te, Le, Fyp}; digits = new int[]{3, 2, 0} ;
			formula = commons.StrFormu(S99, names, values, digits, 3);
			commons.FormStr0(ref n3, str3, " V@c1@ = ", 
							" 2(0.6) t@e@ . L@e@ . F@yp@ / &Omega; = ", formula, commons.Format0(k, 1), " kips, *J4-3* ");
		}

		if (optLRFD) {
			// The net length removes n33 holes of d0 + 0.06, for example 8.5 − 3 × 0.81 = 6.07 in.
			// This capacity goes negative if the holes exceed Le.
			n = 2 * 0.6f * 0.75f * te * (Le - n33 * (d0 + 0.06f)) * Fup;                     //   LRFD J4-4
			S99 = " 2 x 0.6 x 0.75 x te x [Le - n33 x (d0 + 0.06)] x Fup =";
			names= new string[] {"te", "Le", "Fup", "d0", "n33"}; 
			values= new float[]{ te, Le, Fup, d0, n33}; digits = new int[]{3, 2, 0, 3, 0} ;
			formula = commons.StrFormu(S99, names, values, digits, 5);
		commons.FormStr0(ref n3, str3, " V@c2@ = ", 
			" 2(0.6).!f!. t@e@ . [L@e@ - n@3@ .(d@0@ + 1/16)] .F@up@ = ", formula, commons.Format0(n, 1), " kips, *J4-4* ");
		} else {
			n = 2 * 0.6f * te * (Le - n33 * (d0 + 0.06f)) * Fup / 2f;                     //   ASD J4-4
			S99= " 2 x 0.6 x te x [Le - n33 x (d0 + 0.06)] x Fup / 2.0 =";
			names= new string[] {"te", "Le", "Fup", "d0", "n33"}; 
			values= new float[]{ te, Le, Fup, d0, n33}; digits = new int[]{3, 2, 0, 3, 0} ;
			formula = commons.StrFormu(S99, names, values, digits, 5);
			commons.FormStr0(ref n3, str3, " V@c2@ = ", 
						" 2(0.6) t@e@ . [L@e@ - n@3@. (d@0@ + 1/16)] .F@up@ / &Omega; = ", formula, commons.Format0(n, 1), " kips, *J4-4* ");
		}
		j = k;
		// Vc is the smaller of the yield and rupture values, and it becomes the divisor of the
		// line-shear ratio.
		if (n < k) { j = n; }
		S99 = " Min. [ Vc1,   Vc2] =";
		names= new string[] {"Vc1", "Vc2"}; values= new float[]{ k, n}; digits = new int[]{1, 1} ;
		formula = commons.StrFormu(S99, names, values, digits, 2);
		commons.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,   V@c2@] = ", formula, commons.Format0(j, 1), " kips");

		// Multiplying the per-bolt shear back by 2 × n33 recovers the full |ΣP·cos| total, for
		// example 11.79 × 6 = 70.7 kips.
		float Dc = az * 2f * n33;         // added 5/1/16
		if (optLRFD) {
			if ((Dc) / j <= 1) {
				commons.FormStr0(ref n3,str3," P@u@ . cos(a) / V@c@  = " + commons.Format0((Dc) / j, 2) + " &le; 1,   <b> OK</b> ");
			} else {
				commons.FormStr0(ref n3,str3," P@u@ . cos(a) / V@c@  = " + commons.Format0((Dc) / j, 2) + " &gt; 1,   <b>No</b> ");
			}
		} else {
			if ((Dc) / j <= 1) {
				commons.FormStr0(ref n3, str3, " P@a@ . cos(a) / V@c@  = " + commons.Format0((Dc) / j, 2) + " &le; 1,   <b> OK</b> ");
			} else {
				commons.FormStr0(ref n3, str3, " P@a@ . cos(a) / V@c@  = " + commons.Format0((Dc) / j, 2) + " &gt; 1,   <b>No</b> ");
			}
		}
		// The line-shear ratio competes for Res0 even when it was printed as OK.
		if (Dc / j > Res0) { Res0 = Dc / j; }

		commons.FormStr0(ref n3, str3, "-");
		commons.FormStr0(ref n3, str3," #End Plate Block Shear Rupture Unity Check:#");

		
		// The shear path runs from the end edge through all pitches, for example (1.25 + 2 × 3) ×
		// te = 7.25 te.
		e = dm * te + (n33 - 1) * p3 * te;                                                  // Eq. J4-5
		S99 = "  Lev x te + (n33-1) x p3 x te = ";
		names= new string[] {"Lev", "te", "n33", "p3"}; values= new float[]{ dm, te, n33, p3}; digits = new int[]{2, 3, 0, 2} ;
		formula = commons.StrFormu(S99, names, values, digits, 4);
		commons.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
						" L@ev@ . t@e@ + (n@3@-1) . p@3@ . t@e@ = ", formula, commons.Format0(e, 2), " in.^2^");

		// The net area removes n33 − 0.5 holes, so the half hole at the end edge counts: 3 bolts
		// give 2.5 × 0.81 ≈ 2.03 te off Agv.
		f = e - i * (n33 - 0.5f) * te;
		S99= " Agv - dh x (n33 - 0.5) x te =";
		names= new string[] {"Agv", "dh", "te", "n33"}; 
		values= new float[]{ e, i, te, n33}; digits = new int[]{2, 3, 3, 0} ;
		formula = commons.StrFormu(S99, names, values, digits, 4);
		commons.FormStr0(ref n3, str3, "  Net area in shear for block failure:  A@nv@ = ", 
						" A@gv@ - d@h@ . (n@3@ - 0.5) . t@e@ = ", formula, commons.Format0(f, 2), " in.^2^");

		// The tension path is the horizontal edge distance less half a hole. The "dh" token is i,
		// while "Leh" is the variable dh.
		g = dh * te - i * te / 2;          // Eq. J4-5
		S99 = " Leh x te - dh x te / 2 =";
		names= new string[] {"Leh", "dh", "te"}; values= new float[]{ dh, i, te}; digits = new int[]{2, 3, 3} ;
		formula = commons.StrFormu(S99, names, values, digits, 3);
		commons.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
						" L@eh@ . t@e@ - d@h@ . t@e@ / 2 = ", formula, commons.Format0(g, 2), " in.^2^");

		if (optLRFD) {
			// k and n now hold block-shear capacities, one using gross shear yield and one using
			// net shear rupture, both with the same Ant × Fup tension part. The line-shear values
			// they held before are discarded.
			k = (g * Fup + 0.6f * e * Fyp) * 0.75f;               //  LRFD
			S99 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
			names= new string[] {"Ant", "Fyp", "Agv", "Fup"}; values= new float[]{ g, Fyp, e, Fup}; digits = new int[]{2, 0, 2, 0} ;
			formula = commons.StrFormu(S99, names, values, digits, 4);
			commons.FormStr0(ref n3, str3, "  V@c1@ = ",
						" !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", formula, commons.Format0(k, 1), " kips, *J4-5* ");

			n = (g * Fup + 0.6f * f * Fup) * 0.75f;                         // bug fix removed "* " 17/9/15
			S99= " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
			names= new string[] {"Ant", "Fup", "Anv"}; values= new float[]{ g, Fup, f}; digits = new int[]{2, 0, 2} ;
			formula = commons.StrFormu(S99, names, values, digits, 3);
			commons.FormStr0(ref n3, str3, " V@c2@ = ", 
							" !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", formula, commons.Format0(n, 1), " kips, *J4-5* ");

		} else {    // ASD
			k = (g * Fup + 0.6f * e * Fyp) / 2f;               //  ASD
			S99 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
			names= new string[] {"Ant", "Fyp", "Agv", "Fup"}; values= new float[]{ g, Fyp, e, Fup}; digits = new int[]{2, 0, 2, 0} ;
			formula = commons.StrFormu(S99, names, values, digits, 4);
			commons.FormStr0(ref n3, str3, " V@c1@ = ", 
					" (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", formula, commons.Format0(k, 1), " kips, *J4-5* ");
			n = (g * Fup + 0.6f * f * Fup) / 2f;                         // bug fix removed "* " 17/9/15
			S99= " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
			names= new string[] {"Ant", "Fup", "Anv"}; values= new float[]{ g, Fup, f}; digits = new int[]{2, 0, 2} ;
			formula = commons.StrFormu(S99, names, values, digits, 3);
			commons.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ",
							formula, commons.Format0(n, 1), " kips, *J4-5* ");
		}

		// Vc is the smaller of the two block-shear forms.
		j = k;
		if (j > n) {
			j = n;
		}
		S99 = " Min. [ Vc1,  Vc2] =";
		names= new string[] {"Vc1", "Vc2"}; values= new float[]{ k, n}; digits = new int[]{1, 1} ;
		formula = commons.StrFormu(S99, names, values, digits, 2);
		commons.FormStr0(ref n3, str3," V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", formula, commons.Format0(j, 1), " kips");

		// b loses its z1 meaning here. The ratio is half the total |ΣP·cos| shear over Vc, for
		// example 70.7/2/50 ≈ 0.71, whereas the line-shear ratio used the full total.
		b = Mathf.Abs(Pu1 * Mathf.Cos(ang1 * 3.14159f / 180) + Pu2 * Mathf.Cos(ang2 * 3.14159f / 180)) / 2 / j;  //3/11/20 
		S99 = " |Pu1 x cos(ang1) + Pu2 x cos(ang2)|/ (2 x Vc) =";
		names= new string[] {"Pu1", "Vc", "ang1", "ang2", "Pu2"}; values= new float[]{ Pu1, j, ang1, ang2, Pu2}; digits = new int[]{1, 1, 1, 1, 1} ;
		formula = commons.StrFormu(S99, names, values, digits, 5);
		if (optLRFD) {
			commons.FormStr0(
					ref n3, str3, " [P@u1@ . cos(!a!@1@) + P@u2@ . cos(!a!@2@)] / (2 V@c@) = ", formula,
					commons.Format0(b, 2));
		} else {
			commons.FormStr0(ref n3, str3, " [P@a1@ . cos(!a!@1@) + P@a2@ . cos(!a!@2@)] / (2 V@c@) = ", formula, commons.Format0(b, 2));
		}
		// This is the last Res0 update. The printed block-shear ratio has no OK/No verdict and
		// only counts through Res0.
		if (b > Res0) { Res0 = b; }
	}	// End USPlateBolt

}	// End chevron
