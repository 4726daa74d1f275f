/*
 * Checks one bolted end plate for tension with prying, combined bolt shear and tension, line shear
 * and block shear, and writes each step as a formula line through Commons.FormStr0 using n3 and
 * str3. PlateBolt computes a quantity, has StrFormu build its display formula from a plain formula
 * string and the symbols, values and decimal places in it, then passes a marked-up label, that
 * text and the formatted result to FormStr0. Each unity ratio is compared with Res0, which this
 * method only ever raises. Several single-letter locals are reassigned to different quantities
 * further down, so their meaning depends on position.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour
{
	/// <summary>
	/// Lengths are in mm and loads in kN, as the report labels show. Pf1 and Pf2 are split by ang1
	/// and ang2, in degrees, into normal (sine) and shear (cosine) parts shared over 2 x n33 bolts.
	/// strNormal3 picks whether t3 or w3 is used for member bearing.
	/// </summary>
	void PlateBolt(int n33, float g3, float p3, float d0, float Fub, float Fyp, float Fup, float te, float we, float Le, float t3,
		float w3, float Fu, float tp, float ang1, float ang2, string strNormal3, float Pf1, float Pf2)
	{
		// k, t, b and e are overwritten later with different quantities, so check which assignment
		// is live before reading one.
		float a, b, c, d, e, f, g, i, j, k;
		float n, p, s, t, u, v, w, x, y, z, k0;
		string formula, formulaText;
		string[] symbols;
		float[] values;
		int[] decimals;

		// GameObject.Find returns null when no object named Main Camera exists, and GetComponent
		// then throws NullReferenceException, so the scene needs that object with a Commons
		// component.
		Commons Common3 = GameObject.Find("Main Camera").GetComponent<Commons>();

		// n3 is passed by reference, so FormStr0 can update it as entries are added; the calls
		// must stay in report order.
		Common3.FormStr0(ref n3, str3, "-");
		Common3.FormStr0(ref n3, str3, "  # Bolt Prying Action for End Plate in Tension#  ");

		// Edge distance to end plate          
		float Leh = (we - g3) / 2;
		// Example: we 200 and g3 140 give Leh = 30 mm.
		formula = " (we - g3) / 2 =";
		symbols = new string[] { "g3", "we" };
		values = new float[] { g3, we };
		decimals = new int[] { 0, 1 };
		// Values and decimals are aligned with symbols by index, and the last argument equals the
		// array length, so adding a symbol means growing all three arrays and the count together.
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 2);
		Common3.FormStr0(ref n3, str3, " L@eh@ =", " (w@e@ - g@3@) / 2 = ", formulaText, Common3.Format0(Leh, 0), " mm");

		// Edge distance to end plate         
		float Lev = (Le - (n33 - 1) * p3) / 2;
		// Example: Le 300, n33 3 and p3 100 give Lev = (300 - 200) / 2 = 50 mm. If the bolt rows
		// span more than Le, Lev goes negative and so do the tear-out and block shear values built
		// from it.
		formula = " [Le - (n33 - 1) x p3] / 2 =";
		symbols = new string[] { "p3", "Le", "n33" };
		values = new float[] { p3, Le, n33 };
		decimals = new int[] { 0, 1, 0 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 3);
		Common3.FormStr0(ref n3, str3, " L@ev@ =", "  [L@e@ - (n@3@ - 1) x p@3@] / 2 = ", formulaText, Common3.Format0(Lev, 0), " mm");

		// c holds the distance reported as z. Example: g3 140 and tp 10 give 65 mm.
		c = (g3 - tp) / 2;
		formula = " (g3 - tp) / 2 =";
		symbols = new string[] { "g3", "tp" };
		values = new float[] { g3, tp };
		decimals = new int[] { 0, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 2);
		Common3.FormStr0(ref n3, str3, " z =", " (g@3@ - t@p@) / 2 = ", formulaText, Common3.Format0(c, 0), " mm");

		// Clear edge distance   
		d = c - d0 / 2;
		// With d0 20, z1 = 65 - 10 = 55 mm. z1, held in d, is the lever arm in every prying
		// formula below.
		formula = " z - d0 / 2 =";
		symbols = new string[] { "z", "d0" };
		values = new float[] { c, d0 };
		// A fresh int[2] is all zeros, so both values print with no decimals.
		decimals = new int[2];
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 2);
		Common3.FormStr0(ref n3, str3, " z@1@ = ", " z - d@0@ / 2 = ", formulaText, Common3.Format0(d, 0), " mm");

		// Distance to prying action     a measured from the face of the flange; a’ measured from the bolt centrelin-e 
		a = Leh;
		// a is capped at 1.25 z. With Leh 30 and z 65 the cap of 81.25 does not bite, so a stays
		// 30.
		if (a > 1.25f * c) a = 1.25f * c;
		formula = "  Min. [ Leh,  1.25 x z] =";
		symbols = new string[] { "Leh", "z" };
		values = new float[] { Leh, c };
		decimals = new int[] { 1, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 2);
		Common3.FormStr0(ref n3, str3, " a = ", " Min. [ L@eh@,  1.25 z] = ", formulaText, Common3.Format0(a, 1), " mm");

		// a1 is held in b: 30 + 10 = 40 mm here. b keeps this value until the block shear ratio
		// reuses it.
		b = a + d0 / 2;
		formula = "  a + d0 / 2 =";
		symbols = new string[] { "a", "d0" };
		values = new float[] { a, d0 };
		decimals = new int[] { 1, 0 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 2);
		Common3.FormStr0(ref n3, str3, " a@1@ = ", " a + d@0@ / 2 = ", formulaText, Common3.Format0(b, 0), " mm");

		// dh is d0 plus 2 mm, so 22 mm for d0 20.
		i = d0 + 2;
		Common3.FormStr0(ref n3, str3, " d@h@ = ", " d@0@ +2 = ", Common3.Format0(i, 0), " mm");

		// Factored normal load per bolt
		j = Mathf.Abs(Pf1 * Mathf.Sin(ang1 * 3.14159f / 180) + Pf2 * Mathf.Sin(ang2 * 3.14159f / 180)) / n33 / 2;
		// Angles become radians via 3.14159/180, and the absolute sum is shared over 2 x n33
		// bolts. Pf1 100 kN at 90 degrees with Pf2 0 and n33 3 gives 16.7 kN. If n33 is 0, the
		// float division yields infinity or NaN instead of throwing.
		formula = " |Pf1 . sin(ang1) + Pf2 .sin(ang2)| / (2 x n3) =";
		symbols = new string[] { "Pf1", "n3", "ang1", "Pf2", "ang2" };
		values = new float[] { Pf1, n33, ang1, Pf2, ang2 };
		decimals = new int[] { 1, 0, 1, 1, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 5);
		Common3.FormStr0(ref n3, str3, " Applied factored tensile load per bolt:  P@fb@ = ", " [P@f1@. sin(!a!@1@) + P@f2@. sin(!a!@2@)] / (2 n@3@) = ", formulaText, Common3.Format0(j, 1), " kN");

		// Design coefficent for bolt prying action strength
		k = 1 - i / p3;
		// This is Fa in the formula text. dh 22 and p3 100 give 0.78.
		formula = " 1 - dh / p3 =";
		symbols = new string[] { "dh", "p3" };
		values = new float[] { i, p3 };
		decimals = new int[] { 0, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 2);
		Common3.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / p@3@ = ", formulaText, Common3.Format0(k, 2));

		//  Required thickness of end plate for normal load
		n = Pow0(4 * j * 1000 * d / (0.9f * Fyp * p3 * (1 + k)), 0.5f);
		// The factor 1000 turns Pfb from kN to N, so the root comes out in mm against Fyp.
		// Example: Pfb 16.7, z1 55, Fyp 300, p3 100 and Fa 0.78 give the square root of 3,674,000
		// / 48,060, which is about 8.7 mm.
		formula = " {4 x Pfb x 1,000 x z1 / [0.9 x Fyp x p3 x (1 + Fa)] }^0.5^  =";
		symbols = new string[] { "Pfb", "z1", "Fyp", "p3", "Fa" };
		values = new float[] { j, d, Fyp, p3, k };
		decimals = new int[] { 1, 1, 0, 1, 2 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 5);
		Common3.FormStr0(ref n3, str3, " Required thickness of end plate:   [t@e@] = ", " { 4 P@fb@. z@1@ / [!f!. F@yp@. p@3@ .(1 + !j!)] }^0.5^ = ", formulaText, Common3.Format0(n, 0), " mm, *Cl. 13.5* ");

		// A ratio up to 1 passes. A te of 0 makes the ratio non-finite, and that falls into the No
		// branch.
		if (n / te <= 1) Common3.FormStr0(ref n3, str3, " [t@e@] / t@e@ =  &le; 1,    <b>OK</b> ");
		else Common3.FormStr0(ref n3, str3, " [t@e@] / t@e@ =  &gt; 1,     <b>No</b> ");
		// Res0 only rises, so it keeps the worst ratio among all the checks.
		if (n / te > Res0) Res0 = n / te;

		// Code check end plate
		Common3.FormStr0(ref n3, str3, "-");

		////
		////  Code check connection and bolt
		////

		Common3.FormStr0(ref n3, str3, " # Bolt Prying Action for Connection Capacity #  ");

		// This k is stored in p, separate from the local k above. Example: z1 55, p3 100 and Fyp
		// 300 give 220,000 / 27,000 ≈ 8.15.
		p = 4 * d * 1000 / (0.9f * p3 * Fyp); // Design coefficient
		formula = " 4 x z1 x 1,000 / (0.9 x p3 x Fyp) =";
		symbols = new string[] { "z1", "p3", "Fyp" };
		values = new float[] { d, p3, Fyp };
		decimals = new int[] { 1, 0, 0 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 3);
		Common3.FormStr0(ref n3, str3, " k = ", " 4 z@1@.(1,000) / (!f!. p@3@ .F@yp@) = ", formulaText, Common3.Format0(p, 2));

		// Bolt strength
		Common3.FormStr0(ref n3, str3, "-");
		// Dividing by 4000 combines the /4 of the bolt area with conversion to kN. Fub 825 and d0
		// 20 give 0.6 x 825 x 314.16 / 1000 ≈ 155.5 kN. s stays as Trb through the interaction
		// check.
		s = 0.75f * 0.8f * Fub * Mathf.PI * Pow0(d0, 2) / 4000;
		formula = "  0.75 x 0.8 x Fub x 3.14 x d0^2^ / 4,000 =";
		symbols = new string[] { "Fub", "d0" };
		values = new float[] { Fub, d0 };
		decimals = new int[2];
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 2);
		Common3.FormStr0(ref n3, str3, " Factored bolt tensile resistance:  T@rb@ = ", " 0.75!f!@b@.F@ub@.!p!.d@0@^2^ / 4 = ", formulaText, Common3.Format0(s, 1), " kN, *Cl. 13.12.1.3* ");

		// Bolt prying action factor for best fit connection type
		t = (p * s / Pow0(te, 2) - 1) * b / (b + d) / k;
		// With the numbers above and te 20: (8.15 x 155.5 / 400 - 1) x 40 / 95 / 0.78 ≈ 1.17,
		// which the clamp below cuts to 1.
		formula = " (k x Trb / te^2^ - 1) x a1 / [(a1 + z1) x Fa] =";
		symbols = new string[] { "k", "Trb", "te", "a1", "z1", "Fa" };
		values = new float[] { p, s, te, b, d, k };
		decimals = new int[] { 2, 1, 0, 1, 1, 2 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 6);
		Common3.FormStr0(ref n3, str3, " !a! = ", " (k.T@rb@ / t@e@^2^ - 1).a@1@ / [(a@1@ + z@1@).!j!] = ", formulaText, Common3.Format0(t, 2));
		// Both statements run unconditionally in sequence, so alpha ends in [0, 1] before the
		// capacity uses it.
		if (t < 0) t = 0; if (t > 1) t = 1;
		Common3.FormStr0(ref n3, str3, " !a!  = ", Common3.Format0(t, 2), " (0 &le; !a! &le;1) ");

		// Connection Prying Action Capacity
		u = te * te / p * (1 + k * t);
		// Example: te 20, k 8.15, Fa 0.78 and alpha 1 give 49.1 x 1.78 ≈ 87.4 kN.
		formula = " (te^2^ / k) x (1 + Fa x alf) =";
		symbols = new string[] { "k", "Fa", "alf", "te" };
		values = new float[] { p, k, t, te };
		decimals = new int[] { 2, 2, 2, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 4);
		Common3.FormStr0(ref n3, str3, " F@r@ = ", " (t@e@^2^ / k).(1 + !j!.!a!) = ", formulaText, Common3.Format0(u, 1), " kN");

		// Connection Capacity Unity Check
		if (j / u <= 1) Common3.FormStr0(ref n3, str3, " P@fb@ / F@r@ = " + Common3.Format0(j / u, 1) + " &le; 1,   Connection Capacity  <b>OK</b> ");
		else Common3.FormStr0(ref n3, str3, " P@fb@ / F@r@ = " + Common3.Format0(j / u, 1) + " &gt; 1,    Connection Capacity  <b>No</b> ");
		// With the example values the connection ratio is 16.7 / 87.4 ≈ 0.19.
		if (j / u > Res0) Res0 = j / u;

		// Bolt Prying Action for Bolt Strength

		Common3.FormStr0(ref n3, str3, "-");
		Common3.FormStr0(ref n3, str3, "  # Bolt Prying Action for Bolt Strength # ");


		// t is reused for a second alpha based on the applied load Pfb instead of Trb, and it is
		// clamped only from below. With the example values, (8.15 x 16.7 / 400 - 1) / 0.78 is
		// negative, so alpha becomes 0.
		t = (p * j / Pow0(te, 2) - 1) / k;
		formula = " (k x Pfb / te^2^ - 1) / Fa =";
		symbols = new string[] { "k", "Pfb", "te", "Fa" };
		values = new float[] { p, j, te, k };
		decimals = new int[] { 2, 1, 1, 2 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 4);
		Common3.FormStr0(ref n3, str3, " !a! = ", " (k.P@fb@ / t@e@^2^ - 1) / !j! = ", formulaText, Common3.Format0(t, 2));
		if (t < 0) t = 0;
		Common3.FormStr0(ref n3, str3, " !a!  = ", Common3.Format0(t, 2), " (!a! &ge; 0) ");

		// With alpha 0 the bracket is 1, so Tfb (held in v) equals Pfb. A positive alpha adds the
		// prying share.
		v = j * (1 + d * k * t / b / (1 + k * t));
		formula = " Pfb x {1 + z1 x Fa x alf / [a1 x (1 + Fa x alf)] } =";
		symbols = new string[] { "Pfb", "a1", "z1", "Fa", "alf" };
		values = new float[] { j, b, d, k, t };
		decimals = new int[] { 1, 1, 1, 2, 2 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 5);
		Common3.FormStr0(ref n3, str3, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + z@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", formulaText, Common3.Format0(v, 1), " kN");

		////
		////  Code check bolt shear strength
		////

		// Factored shear load per bolt
		Common3.FormStr0(ref n3, str3, "- ");
		// Cosines give the shear part, split over 2 x n33 bolts the same way as the normal part. w
		// is the Vfb used in the interaction check.
		w = Mathf.Abs(Pf1 * Mathf.Cos(ang1 * 3.14159f / 180) + Pf2 * Mathf.Cos(ang2 * 3.14159f / 180)) / n33 / 2;
		formula = " |Pf1 .cos(ang1) + Pf2 . cos(ang2)| / (2 x n33) =";
		symbols = new string[] { "Pf1", "n33", "ang1", "ang2", "Pf2" };
		values = new float[] { Pf1, n33, ang1, ang2, Pf2 };
		decimals = new int[] { 1, 0, 1, 1, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 5);
		Common3.FormStr0(ref n3, str3, " Applied factored shear load per bolt:  P@fb@ = ", " [P@f1@. cos(!a!@1@) + P@f2@. cos(!a!@2@)] / (2 n@3@) = ", formulaText, Common3.Format0(w, 1), " kN");

		// Factored shear strength per bolt
		Common3.FormStr0(ref n3, str3, "- ");
		Common3.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
		// 0.6 x 0.8 x 1.0 x 0.7 = 0.336, so Fub 825 and d0 20 give about 87.1 kN. Again, /4000
		// folds in both the area and the kN conversion.
		x = 0.6f * 0.8f * 1.0f * 0.7f * Fub * Mathf.PI * Pow0(d0, 2) / 4000;
		formula = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
		symbols = new string[] { "Fub", "d0" };
		values = new float[] { Fub, d0 };
		decimals = new int[2];
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 2);
		Common3.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ = ", " 0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", formulaText, Common3.Format0(x, 1), " kN, *Cl. 13.12.1.2* ");

		// Factored bearing strength attributed to the plate
		Common3.FormStr0(ref n3, str3, "-");
		Common3.FormStr0(ref n3, str3, "  * Plate Bearing Resistance * ");
		// Example: te 20, d0 20 and Fup 450 give 3 x 0.8 x 20 x 20 x 450 / 1000 = 432 kN.
		y = 3 * 0.8f * te * d0 * Fup / 1000;
		formula = " 3 x 0.8 x te x d0 x Fup /1,000 = ";
		symbols = new string[] { "te", "d0", "Fup" };
		values = new float[] { te, d0, Fup };
		decimals = new int[] { 1, 1, 0 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 3);
		Common3.FormStr0(ref n3, str3, " V@rb2@ = ", " 3!f!@br@. t@e@. d@0@. F@up@  = ", formulaText, Common3.Format0(y, 1), " kN, *Cl. 13.12.1.2* ");

		// Factored bearing strength attributed to the member
		Common3.FormStr0(ref n3, str3, "-");
		// Only the exact string X uses flange thickness t3. Any other value, null included, falls
		// to web thickness w3. z is set on both branches, so the minimum below always has it.
		if (strNormal3 == "X") // face plate at X portion
		{
			Common3.FormStr0(ref n3, str3, "  * Member Flange Bearing Resistance * ");
			z = 3 * 0.8f * t3 * d0 * Fu / 1000;
			formula = " 3 x 0.8 x t3 x d0 x Fu /1,000 = ";
			symbols = new string[] { "t3", "d0", "Fu" };
			values = new float[] { t3, d0, Fu };
			decimals = new int[] { 1, 1, 0 };
			formulaText = Common3.StrFormu(formula, symbols, values, decimals, 3);
			Common3.FormStr0(ref n3, str3, " V@rb3@ = ", " 3 !f!@br@. t@3@. d@0@. F@u@  = ", formulaText, Common3.Format0(z, 1), " kN, *Cl.13.12.1.2* ");
		}
		else
		{
			Common3.FormStr0(ref n3, str3, "  * Member Web Bearing Resistance * ");
			z = 3 * 0.8f * w3 * d0 * Fu / 1000;
			formula = " 3 x 0.8 x w3 x d0 x Fu /1,000 = ";
			symbols = new string[] { "w3", "d0", "Fu" };
			values = new float[] { w3, d0, Fu };
			decimals = new int[] { 1, 1, 0 };
			formulaText = Common3.StrFormu(formula, symbols, values, decimals, 3);
			Common3.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. w@3@. d@0@. F@u@  = ", formulaText, Common3.Format0(z, 1), " kN, *Cl.13.12.1.2* ");
		}

		// Factored tear out strength
		Common3.FormStr0(ref n3, str3, "-");
		Common3.FormStr0(ref n3, str3, "  * Bolt Tear Out of Plate Edge * ");
		// Tear-out uses Lev and the mean of Fyp and Fup; /2000 both halves the sum and converts to
		// kN.
		k0 = 2 * 0.6f * 0.75f * Lev * te * (Fyp + Fup) / 2000;
		formula = " 2 x 0.6 x 0.75 x Lev x te x (Fyp + Fup) / 2,000 = ";
		symbols = new string[] { "te", "Fyp", "Fup", "Lev" };
		values = new float[] { te, Fyp, Fup, Lev };
		decimals = new int[] { 1, 0, 0, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 4);
		Common3.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6). !f!@u@ . L@ev@ .t@e@. (F@yp@ + F@up@) / 2 = ", formulaText, Common3.Format0(k0, 1), " kN, *Cl. 13.11* ");

		// Factored shear strength per bolt
		float Vrb = x; if (y < Vrb) Vrb = y;
		// Vrb ends as the smallest of x, y, z and k0, so whichever resistance governs sets the
		// shear capacity.
		if (z < Vrb) Vrb = z;
		if (k0 < Vrb) Vrb = k0;
		formula = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4] =";
		symbols = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4" };
		values = new float[] { x, y, z, k0 };
		decimals = new int[] { 1, 1, 1, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 4);
		Common3.FormStr0(ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@] = ", formulaText, Common3.Format0(Vrb, 1), " kN");

		// Shear and tension interaction
		Common3.FormStr0(ref n3, str3, "-");
		// k is overwritten with the interaction sum, so Fa is no longer available after this line.
		// Example: Vfb/Vrb 0.5 and Tfb/Trb 0.6 give 0.25 + 0.36 = 0.61, which passes.
		k = Pow0(w / Vrb, 2) + Pow0(v / s, 2);
		formula = " (Vfb / Vrb)^2^ + (Tfb / Trb)^2^ =";
		symbols = new string[] { "Vfb", "Vrb", "Tfb", "Trb" };
		values = new float[] { w, Vrb, v, s };
		decimals = new int[] { 1, 1, 1, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 4);
		Common3.FormStr0(ref n3, str3, " -", "  (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^ = ", formulaText, Common3.Format0(k, 2));
		if (k <= 1) Common3.FormStr0(ref n3, str3, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  =  &le; 1,  <b>OK</b> ");
		else Common3.FormStr0(ref n3, str3, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  =  &gt; 1,  <b>No</b> ");
		if (k > Res0) Res0 = k;

		////
		////  Code check for endplate line shear capacity
		////

		// End plate line shear around bolts
		Common3.FormStr0(ref n3, str3, "-");
		Common3.FormStr0(ref n3, str3, "  # End Plate Line Shear #  ");
		// e first holds line shear resistance over the full length Le. It is overwritten by block
		// shear resistance further down.
		e = 2 * 0.6f * 0.75f * te * Le * (Fyp + Fup) / 2000;
		formula = " 2 x 0.6 x 0.75 x te x Le x (Fyp + Fup) / 2,000 =";
		symbols = new string[] { "te", "Le", "Fyp", "Fup" };
		values = new float[] { te, Le, Fyp, Fup };
		decimals = new int[4];
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 4);
		Common3.FormStr0(ref n3, str3, " V@r@ = ", " 2(0.6).!f!@u@ .t@e@ . L@e@ . (F@yp@ + F@up@)/2 = ", formulaText, Common3.Format0(e, 1), " kN, *Cl. 13.11* ");
		// 2 x n33 x w undoes the per-bolt split, giving the total shear |Pf1 cos + Pf2 cos| to set
		// against the line shear resistance.
		float Qypp = 2 * n33 * w;  // For Normal force coming from the end connection
		if (Qypp / e <= 1) Common3.FormStr0(ref n3, str3, " P@f@ . cos(a) / V@r@  = " + Common3.Format0(Qypp / e, 2) + " &le; 1,  <b> OK</b> ");
		else Common3.FormStr0(ref n3, str3, " P@f@ . cos(a) / V@r@  = " + Common3.Format0(Qypp / e, 2) + " &gt; 1,  <b>No</b> ");
		if (Qypp / e > Res0) Res0 = Qypp / e;

		// End plate block shear capacity due to vertical tension
		Common3.FormStr0(ref n3, str3, "-");
		Common3.FormStr0(ref n3, str3, "  #End Plate Block Shear Rupture Unity Check:#  *Cl. 13.11* ");

		// Gross area in shear for block failure
		f = Lev * te + (n33 - 1) * p3 * te;
		// Example: Lev 50, n33 3, p3 100 and te 20 give (50 + 200) x 20 = 5000 mm².
		formula = "  Lev x te + (n3 - 1) x p3 x te = ";
		symbols = new string[] { "Lev", "te", "n3", "p3" };
		values = new float[] { Lev, te, n33, p3 };
		decimals = new int[] { 1, 0, 0, 0 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 4);
		Common3.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@e@ + (n@3@ - 1) . p@3@ . t@e@ = ", formulaText, Common3.Format0(f, 1), " mm^2^");
		// Net area in tension for block failure
		g = Leh * te - i * te / 2;
		// Example: the Leh strip minus half a hole gives (30 - 11) x 20 = 380 mm².
		formula = " Leh x te - dh x te / 2 =";
		symbols = new string[] { "Leh", "dh", "te" };
		values = new float[] { Leh, i, te };
		decimals = new int[] { 1, 1, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 3);
		Common3.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@e@ - d@h@ . t@e@ / 2 = ", formulaText, Common3.Format0(g, 1), " mm^2^");
		// Block shear load factored resistance vertical tension
		e = 0.75f * (1 * g * Fup + 0.6f * f * (Fyp + Fup) / 2) / 1000;
		// Ut is taken as 1 here. Example: 0.75 x (380 x 450 + 0.6 x 5000 x 375) / 1000 ≈ 972 kN.
		formula = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
		symbols = new string[] { "Ant", "Fup", "Agv", "Fyp" };
		values = new float[] { g, Fup, f, Fyp };
		decimals = new int[] { 1, 0, 1, 0 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 4);
		Common3.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@ .A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", formulaText, Common3.Format0(e, 1), " kN");

		// Block shear unity check
		b = Mathf.Abs(Pf1 * Mathf.Cos(ang1 * 3.14159f / 180) + Pf2 * Mathf.Cos(ang2 * 3.14159f / 180)) / 2 / e;
		// b is reused for this ratio. The numerator over 2 equals n33 x w, half of Qypp, divided
		// by the block shear resistance.
		formula = " |Pf1 x cos(ang1) + Pf2 x cos(ang2)| / (2 x Vr) =";
		symbols = new string[] { "Pf1", "Vr", "ang1", "ang2", "Pf2" };
		values = new float[] { Pf1, e, ang1, ang2, Pf2 };
		decimals = new int[] { 1, 1, 1, 1, 1 };
		formulaText = Common3.StrFormu(formula, symbols, values, decimals, 5);
		Common3.FormStr0(ref n3, str3, " U@D1@ = ", " [P@f1@ cos(!a!@1@) + P@f2@ cos(!a!@2@)] / (2 V@r@) = ", formulaText, Common3.Format0(b, 2));
		// The block shear ratio is the last value folded into Res0.
		if (b > Res0) Res0 = b;

		// Release memory
		symbols = null;
		// The method returns nothing, so its results leave only through str3, n3 and Res0.
		values = null;
		decimals = null;
		Common3 = null;
	}
}
