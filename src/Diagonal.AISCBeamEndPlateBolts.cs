/*
 * Runs bolt and end-plate strength checks for a beam end plate connection and writes each step to
 * a report as a substituted formula with its result. One method takes the plate and bolt geometry,
 * the material strengths and the member forces. It works through prying on the plate, bolt tension
 * with prying, bolt shear and bearing, combined shear and tension, line shear and block shear.
 * Each value is computed first, then passed to Commons.StrFormu to build the formula text, and
 * appended through Commons.FormStr0 using the class fields n3 and str3. optLRFD chooses between
 * multiplying by a resistance factor and dividing by a safety factor at every step, and the larger
 * ratios raise the class field Res0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal : MonoBehaviour
{
	/// <summary>
	/// Lengths are in inches, forces in kips and stresses in ksi, as the report labels show; n2 is
	/// the bolt count per line at pitch p2 and gage g2. The order of steps matters: Leh, Lev, z1,
	/// a1, dh, Fa and Prb feed the prying section, whose Tcb and Trb feed the combined check, and
	/// Lev, Leh and dh are reused in tear-out and block shear. Nothing is returned; results go only
	/// to the report and to Res0.
	/// </summary>
	void USPlateBolt2(bool optLRFD, int n2, float g2, float p2, float db, float Fub, float Fyp, float Fup, float te2, float we2, float Le, float t2, float w2, float Fu, float tp, string strNormal2, float Hubm, float Vubm, float Mubm)
	{
		// Bolt Prying Action for Beam End Plate in Tension
		// End Plate Bending
		Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

		// Every report line goes through FormStr0 with the class field n3 passed by reference and
		// the class field str3.
		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  # Bolt Prying Action for Beam End Plate in Tension#  ");
		// Leh is half the plate width left over beyond the gage; we2 = 6 and g2 = 4 give Leh = 1.0
		// in.
		float Leh = (we2 - g2) / 2;
		string str1 = " (we2 - g2) / 2 =";
		string[] symbol = { "g2", "we2" };
		float[] num1 = { g2, we2 };
		int[] num2 = { 2, 2 };
		// symbol, num1 and num2 are parallel arrays, and the last argument equals their length in
		// every StrFormu call in this method.
		string str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		cs.FormStr0(ref n3, str3, " L@eh@ =", " (w@e2@ - g@2@) / 2 = ", str2, cs.Format0(Leh, 2), " in.");

		// Lev splits evenly between top and bottom whatever part of Le the bolt run of (n2 - 1)
		// pitches does not cover; Le = 9, n2 = 3 and p2 = 3 give (9 - 6) / 2 = 1.5 in.
		float Lev = (Le - (n2 - 1) * p2) / 2;
		str1 = " [Le - (n2 - 1) x p2] / 2 =";
		symbol = new string[] { "p2", "Le", "n2" };
		num1 = new float[] { p2, Le, n2 };
		num2 = new int[] { 2, 2, 0 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
		cs.FormStr0(ref n3, str3, " L@ev@ =", "  [L@e@ - (n@2@ - 1) x p@2@] / 2 = ", str2, cs.Format0(Lev, 2), " in.");

		// With g2 = 4 and tp = 0.5, z = 1.75 in.; z1 then takes off half of db, so db = 0.75 gives
		// z1 = 1.375 in.
		float z = (g2 - tp) / 2;
		str1 = " (g2 - tp) / 2 =";
		symbol = new string[] { "g2", "tp" };
		num1 = new float[] { g2, tp };
		num2 = new int[] { 2, 3 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		cs.FormStr0(ref n3, str3, " z =", " (g@2@ - t@p@) / 2 = ", str2, cs.Format0(z, 2), " in.");
		float z1 = z - db / 2;
		str1 = " z - db / 2 =";
		symbol = new string[] { "z", "db" };
		num1 = new float[] { z, db };
		num2 = new int[] { 2, 3 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		cs.FormStr0(ref n3, str3, " z@1@ = ", " z - d@b@ / 2 = ", str2, cs.Format0(z1, 2), " in.");
		float a = Leh;
		// a is capped at 1.25 z, so a wide plate does not lengthen a without limit; Leh = 1.0
		// against a cap of 2.19 leaves a = 1.0, and a1 becomes 1.375.
		if (a > 1.25f * z)
		{
			a = 1.25f * z;
		}
		str1 = "  Min. [ Leh,  1.25 x z] =";
		symbol = new string[] { "Leh", "z" };
		num1 = new float[] { Leh, z };
		num2 = new int[] { 2, 2 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		cs.FormStr0(ref n3, str3, " a = ", " Min. [ L@eh@,  1.25 z] = ", str2, cs.Format0(a, 2), " in.");
		float a1 = a + db / 2;
		str1 = "  a + db / 2 =";
		symbol = new string[] { "a", "db" };
		num1 = new float[] { a, db };
		num2 = new int[] { 2, 3 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		cs.FormStr0(ref n3, str3, " a@1@ = ", " a + d@b@ / 2 = ", str2, cs.Format0(a1, 2), " in.");

		// dh is used again for Fa, the net shear and tension areas and block shear; db = 0.75
		// gives 0.81.
		float dh = db + 0.06f;
		cs.FormStr0(ref n3, str3, " d@h@ = ", " d@b@ + 1/16 = ", cs.Format0(dh, 3), " in.");

		// Ym is half the length of the bolt run and is the lever of the moment term in Prb; n2 = 3
		// and p2 = 3 give 3.0 in.
		float Ym = (n2 - 1) * p2 / 2;
		str1 = "  (n2 - 1) x p2 / 2 =";
		symbol = new string[] { "n2", "p2" };
		num1 = new float[] { n2, p2 };
		num2 = new int[] { 0, 2 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		cs.FormStr0(ref n3, str3, " y@m@ = ", " (n@2@ - 1) . p@2@ / 2 = ", str2, cs.Format0(Ym, 2), " in.");

		float yi2 = 0;
		// BoltGroup fills yi2 from n2 and p2, and the next line uses it as the divisor of the
		// moment term, shown as Sum[yi^2] in the report.
		BoltGroup(n2, p2, out yi2);
		// Prb spreads Hubm evenly over 2 x n2 bolts and adds the moment share Mubm x Ym / yi2;
		// Hubm = 60 and n2 = 3 give 10 kips before the moment share is added.
		float Prb = Hubm / n2 / 2 + Mubm * Ym / yi2;
		str1 = " Hubm / (2 x n2) + Mubm x ym / yi2 =";
		symbol = new string[] { "Hubm", "n2", "yi2", "Mubm", "ym" };
		num1 = new float[] { Hubm, n2, yi2, Mubm, Ym };
		num2 = new int[] { 1, 0, 2, 1, 2};
		str2 = cs.StrFormu(str1, symbol, num1, num2, 5);
		cs.FormStr0(ref n3, str3, " Applied factored tensile load per bolt:  P@rb@ = ", " H@ubm@ / (2 n@2@) + M@ubm@ . y@m@/Sum[y@i@^2^] = ", str2, cs.Format0(Prb, 1), " kips");
		float alfa1;
		// Fa equals (p2 - dh) / p2, the part of each pitch left after the hole; dh = 0.81 and p2 =
		// 3 give 0.73. It later scales tpmin, alfa1 and q.
		float Fa = 1.0f - dh / p2;
		str1 = " 1 - dh / p2 =";
		symbol = new string[] { "dh", "p2" };
		num1 = new float[] { dh, p2 };
		num2 = new int[] { 3, 2 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		cs.FormStr0(ref n3, str3, " !j! = ", " 1 - d@h@ / p2 = ", str2, cs.Format0(Fa, 2));

		// Fub = 120 ksi gives Fnt = 90 ksi.
		float Fnt = 0.75f * Fub;
		str1 = "  0.75 x Fub =";
		symbol = new string[] { "Fub" };
		num1 = new float[] { Fub };
		num2 = new int[] { 0 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 1);
		cs.FormStr0(ref n3, str3, "  Nominal tensile stress of one bolt:  F@nt@ = ", " 0.75 F@ub@ = ", str2, cs.Format0(Fnt, 1), " ksi ");
		float Tcb;
		// With Fnt = 90 and db = 0.75, the bolt area is 0.442, so LRFD gives 0.9 x 90 x 0.442 =
		// 35.8 kips and ASD gives 90 x 0.442 / 1.67 = 23.8 kips. tc and q below read this value,
		// and Tcb is overwritten with other factors later.
		if (optLRFD)
		{
			Tcb = 0.9f * Fnt * Mathf.PI * Pow0(db, 2) / 4;
			str1 = "  0.9 x Fnt x 3.14 x db^2^ / 4 =";
			symbol = new string[] { "Fnt", "db" };
			num1 = new float[] { Fnt, db };
			num2 = new int[] { 0, 3 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
			cs.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " !f!. F@nt@. !p!. d@b@^2^ / 4 = ", str2, cs.Format0(Tcb, 1), " kips, *J3-1* ");
		}
		else
		{
			Tcb = Fnt * Mathf.PI * Pow0(db, 2) / 4 / 1.67f;
			str1 = " Fnt x 3.14 x db^2^ / (4 x 1.67) =";
			symbol = new string[] { "Fnt", "db" };
			num1 = new float[] { Fnt, db };
			num2 = new int[] { 0, 3 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
			cs.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  B = ", " F@nt@. !p!. d@b@^2^ / (4 &Omega;) = ", str2, cs.Format0(Tcb, 1), " kips, *J3-1* ");
		}
		// Beta, held in Alfa, measures spare bolt capacity; Tcb = 35.8 and Prb = 20 with a1 = z1
		// give 0.79. When Tcb is below Prb, beta is negative.
		float Alfa = a1 / z1 * (Tcb / Prb - 1.0f);
		str1 = " (a1 / z1) x (Tcb / Prb - 1) =";
		symbol = new string[] { "Tcb", "Prb", "a1", "z1" };
		num1 = new float[] { Tcb, Prb, a1, z1 };
		num2 = new int[] { 1, 1, 2, 2 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
		cs.FormStr0(ref n3, str3, "  !b! = ", " (a@1@ / z@1@) . (B / P@rb@ - 1) = ", str2, cs.Format0(Alfa, 2));
		// When beta is at least 1, alfa1 is set to 1; otherwise it is beta / [Fa (1 - beta)] with
		// an upper cap of 1.
		if (Alfa >= 1)
		{
			cs.FormStr0(ref n3, str3, " !b! &ge; 1.0 ");
			alfa1 = 1.0f;
			cs.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
		}
		else
		{
			cs.FormStr0(ref n3, str3, " !b! &lt; 1.0 ");
			// 1 - Alfa is positive in this branch. With beta = 0.79 and Fa = 0.73, AA = 0.79 /
			// (0.73 x 0.21) = 5.15, so alfa1 becomes 1. A negative beta gives a negative AA, and
			// that value is kept as alfa1.
			float AA = Alfa / Fa / (1 - Alfa);
			str1 = " Beta / [ Fa x (1 - Beta)] =";
			symbol = new string[] { "Beta", "Fa" };
			num1 = new float[] { Alfa, Fa };
			num2 = new int[] { 2, 2 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
			cs.FormStr0(ref n3, str3, " !b! / [ !j! .(1 - !b!)] = ", str2, cs.Format0(AA, 2));
			if (AA < 1)
			{
				alfa1 = AA;
				cs.FormStr0(ref n3, str3, " !a!@1@ = ", cs.Format0(AA, 2));
			}
			else
			{
				alfa1 = 1;
				cs.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
			}
		}
		float tpmin;
		if (optLRFD)
		{
			// tpmin is the plate thickness that carries Prb with this alfa1. It is compared only
			// with te2 and does not enter Res0.
			tpmin = Pow0(4 * Prb * z1 / (0.9f * p2 * Fup * (1 + Fa * alfa1)), 0.5f);
			str1 = " {4 x Prb x z1 / [0.9 x p2 x Fup x (1 + Fa x Alfa1)]}^0.5^ =";
			symbol = new string[] { "Fup", "Prb", "z1", "Fa", "Alfa1", "p2" };
			num1 = new float[] { Fup, Prb, z1, Fa, alfa1, p2 };
			num2 = new int[] { 0, 1, 3, 2, 2, 2 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 6);
			cs.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@e@] = ", " {4 P@rb@ . z@1@ / [!f!. p@2@ . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", str2, cs.Format0(tpmin, 3), " in. ");
		}
		else
		{
			tpmin = Pow0(1.67f * 4 * Prb * z1 / (p2 * Fup * (1 + Fa * alfa1)), 0.5f);
			str1 = " {4 x 1.67 x Prb x z1 / [p2 x Fup x (1 + Fa x Alfa1)]}^0.5^ =";
			symbol = new string[] { "Fup", "Prb", "z1", "Fa", "Alfa1", "p2" };
			num1 = new float[] { Fup, Prb, z1, Fa, alfa1, p2 };
			num2 = new int[] { 0, 1, 3, 2, 2, 2 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 6);
			cs.FormStr0(ref n3, str3, " Minimum thickness of end plate: [t@e@] = ", " {4 &Omega; .P@rb@ . z@1@ / [p@2@ . F@up@ .(1 + !j! . !a!@1@)]}^0.5^ = ", str2, cs.Format0(tpmin, 3), " in. ");
		}
		// This check writes OK or No and changes no value used later.
		if (tpmin <= te2)
		{
			cs.FormStr0(ref n3, str3, " [t@e@] &le; t@e2@ ,  <b>OK</b> ");
		}
		else
		{
			cs.FormStr0(ref n3, str3, " [t@e@] &gt; t@e2@ ,  <b>No</b> ");
		}
		cs.FormStr0(ref n3, str3, "-");

		// Bolt Prying Action for Bolt Strength
		cs.FormStr0(ref n3, str3, " # Bolt Prying Action for Bolt Strength # ");
		float tc;
		if (optLRFD)
		{
			// tc reads the Tcb set above with the 0.9 or 1.67 factor, so it must run before Tcb is
			// reassigned in the combined-check section.
			tc = Pow0(4 * Tcb * z1 / (0.9f * p2 * Fup), 0.5f);
			str1 = " [4 x Tcb x z1 / (0.9 x p2 x Fup)]^0.5^ =";
			symbol = new string[] { "Fup", "Tcb", "z1", "p2" };
			num1 = new float[] { Fup, Tcb, z1, p2 };
			num2 = new int[] { 0, 1, 2, 2 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
			cs.FormStr0(ref n3, str3, " t@c@ = ", " [4 B . z@1@ / (!f!. p@2@ . F@up@)]^0.5^ = ", str2, cs.Format0(tc, 3), " in. ");
		}
		else
		{
			tc = Pow0(1.67f * 4 * Tcb * z1 / (p2 * Fup), 0.5f);
			str1 = " [4 x 1.67 x Tcb x z1 / (p2 x Fup)]^0.5^ =";
			symbol = new string[] { "Fup", "Tcb", "z1", "p2" };
			num1 = new float[] { Fup, Tcb, z1, p2 };
			num2 = new int[] { 0, 1, 2, 2 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
			cs.FormStr0(ref n3, str3, " t@c@ = ", " [4 &Omega; .B . z@1@ / (p@2@ . F@up@)]^0.5^ = ", str2, cs.Format0(tc, 3), " in. ");
		}

		// alpha1 is reused here for the bolt-strength prying check and overwrites the alpha' used
		// for tpmin. The tpmin result was already written to the report above, so this order must
		// be kept. tc is the plate thickness needing no prying at full bolt capacity, and the
		// check uses the end plate thickness te2.
		alfa1 = (Prb / Tcb * Pow0(tc / te2, 2) - 1) / Fa;
		str1 = " [(Prb / Tcb) x (tc / te2)^2^ - 1] / Fa =";
		symbol = new string[] { "tc", "te2", "Fa", "Prb", "Tcb" };
		num1 = new float[] { tc, te2, Fa, Prb, Tcb };
		num2 = new int[] { 3, 3, 2, 1, 1 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 5);
		cs.FormStr0(ref n3, str3, "  !a!@1@ = ", " [(P@rb@ / B) . (t@c@ / t@e2@)^2^ - 1] / !j! = ", str2, cs.Format0(alfa1, 2));
		// A negative alpha1 means no prying force, so it is clamped to 0 to keep q from going
		// negative; above 1 it is limited to 1.
		if (alfa1 < 0)
		{
			alfa1 = 0;
			cs.FormStr0(ref n3, str3, " !a!@1@ = 0 ");
		}
		else if (alfa1 > 1)
		{
			alfa1 = 1;
			cs.FormStr0(ref n3, str3, " !a!@1@ = 1.0 ");
		}
		// alfa1 = 0 gives q = 0 and so Trb = Prb. A thinner te2 than tc lowers q through the
		// factor (te2 / tc)^2.
		float q = Tcb * Fa * alfa1 * (z1 / a1) * Pow0(te2 / tc, 2);
		str1 = " Tcb x Fa x alfa1 x (z1 / a1) x (te2 / tc)^2^ =";
		symbol = new string[] { "Tcb", "te2", "Fa", "tc", "alfa1", "z1", "a1" };
		num1 = new float[] { Tcb, te2, Fa, tc, alfa1, z1, a1 };
		num2 = new int[] { 1, 3, 2, 3, 2, 2, 2 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 7);
		cs.FormStr0(ref n3, str3, " q = ", " B . !j! . !a!@1@ . (z@1@ / a@1@) .(t@e2@ / t@c@)^2^ = ", str2, cs.Format0(q, 1), " kips");
		// Trb is the tension per bolt that the combined check compares with Tcb.
		float Trb = Prb + q;
		str1 = " Prb + q =";
		symbol = new string[] { "Prb", "q" };
		num1 = new float[] { Prb, q };
		num2 = new int[] { 1, 1 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		cs.FormStr0(ref n3, str3, " Tension per bolt including prying:  T@rb@ = ", " P@rb@ + q = ", str2, cs.Format0(Trb, 1), " kips");
		cs.FormStr0(ref n3, str3, "- ");

		// Vrb spreads Vubm over the same 2 x n2 bolts as Prb; Vubm = 30 and n2 = 3 give 5 kips.
		// Both branches below write the same line.
		float Vrb = Vubm / n2 / 2;
		str1 = " Vubm / (2 x n2) =";
		symbol = new string[] { "Vubm", "n2" };
		num1 = new float[] { Vubm, n2 };
		num2 = new int[] { 1, 0 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		if (optLRFD)
		{
			cs.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ", " V@ubm@ / (2 n@2@) = ", str2, cs.Format0(Vrb, 1), " kips");
		}
		else
		{
			cs.FormStr0(ref n3, str3, " Shear load per bolt:  V@rb@ = ", " V@ubm@ / (2 n@2@) = ", str2, cs.Format0(Vrb, 1), " kips");
		}
		cs.FormStr0(ref n3, str3, "- ");
		// Bolt Shear Resistance	
		cs.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
		float Vcb1;
		if (optLRFD)
		{
			// Vcb1 takes 0.4 Fub over the bolt area, times 0.75 for LRFD or divided by 2 for ASD;
			// Fub = 120 and db = 0.75 give 0.3 x 120 x 0.442 = 15.9 kips LRFD.
			Vcb1 = 0.4f * 0.75f * Fub * Mathf.PI * Pow0(db, 2) / 4;
			str1 = "  0.4 x 0.75 x 1 x Fub x 3.14 x db^2^ / 4 =";
			symbol = new string[] { "Fub", "db" };
			num1 = new float[] { Fub, db };
			num2 = new int[] { 0, 3 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
			cs.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! .(1) .F@ub@. !p!. d@b@^2^ / 4 = ", str2, cs.Format0(Vcb1, 1), " kips, *J3-1* ");
		}
		else
		{
			Vcb1 = 0.4f * 1 * Fub * Mathf.PI * Pow0(db, 2) / 4 / (2 * 1);
			str1 = "  0.4 x 1 x Fub x 3.14 x db^2^ / (4 x 2) =";
			symbol = new string[] { "Fub", "db" };
			num1 = new float[] { Fub, db };
			num2 = new int[] { 0, 3 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
			cs.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) .F@ub@. !p!. d@b@^2^ / (4 &Omega;) = ", str2, cs.Format0(Vcb1, 1), " kips, *J3-1* ");
		}
		cs.FormStr0(ref n3, str3, "-");

		// Plate Bearing Resistance
		cs.FormStr0(ref n3, str3, " * Plate Bearing Resistance * ");
		float Vcb2;
		if (optLRFD)
		{
			// Vcb2 is bearing on the plate using te2 and Fup. Vcb3 below uses the same form with
			// the member thickness and Fu.
			Vcb2 = 2.4f * 0.75f * te2 * db * Fup;
			str1 = " 2.4 x 0.75 x te2 x db x Fup = ";
			symbol = new string[] { "te2", "db", "Fup" };
			num1 = new float[] { te2, db, Fup };
			num2 = new int[] { 3, 3, 0 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
			cs.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@e2@ .d@b@ .F@up@  = ", str2, cs.Format0(Vcb2, 1), " kips, *J3-6a* ");
		}
		else
		{
			Vcb2 = 2.4f * te2 * db * Fup / 2;
			str1 = " 2.4 x te2 x db x Fup / 2.0 = ";
			symbol = new string[] { "te2", "db", "Fup" };
			num1 = new float[] { te2, db, Fup };
			num2 = new int[] { 3, 3, 0 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
			cs.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@e2@ .d@b@ .F@up@ / &Omega;  = ", str2, cs.Format0(Vcb2, 1), " kips, *J3-6a* ");
		}
		cs.FormStr0(ref n3, str3, "-");

		// Beam Bearing Resistance
		float Vcb3;
		// A strNormal2 value of exactly "X" selects t2 and the flange label. Any other value,
		// including null, selects w2 and the web label.
		if (strNormal2 == "X")
		{
			cs.FormStr0(ref n3, str3, "  * Member Flange Bearing Resistance * ");
			if (optLRFD)
			{
				Vcb3 = 2.4f * 0.75f * t2 * db * Fu;
				str1 = " 2.4 x 0.75 x t2 x db x Fu = ";
				symbol = new string[] { "t2", "db", "Fu" };
				num1 = new float[] { t2, db, Fu };
				num2 = new int[] { 3, 3, 0 };
				str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
				cs.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@2@ .d@b@ .F@u@  = ", str2, cs.Format0(Vcb3, 1), " kips, *J3-6a* ");
			}
			else
			{
				Vcb3 = 2.4f * t2 * db * Fu / 2;
				str1 = " 2.4 x t2 x db x Fu / 2.0 = ";
				symbol = new string[] { "t2", "db", "Fu" };
				num1 = new float[] { t2, db, Fu };
				num2 = new int[] { 2, 2, 0 };
				str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
				cs.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 t@2@ .d@b@ .F@u@ / &Omega;  = ", str2, cs.Format0(Vcb3, 1), " kips, *J3-6a* ");
			}
		}
		else
		{
			cs.FormStr0(ref n3, str3, "  * Member Web Bearing Resistance * ");
			if (optLRFD)
			{
				Vcb3 = 2.4f * 0.75f * w2 * db * Fu;
				str1 = " 2.4 x 0.75 x w2 x db x Fu = ";
				symbol = new string[] { "w2", "db", "Fu" };
				num1 = new float[] { w2, db, Fu };
				num2 = new int[] { 3, 3, 0 };
				str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
				cs.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@2@ .d@b@ .F@u@  = ", str2, cs.Format0(Vcb3, 1), " kips, *J3-6a* ");
			}
			else
			{
				Vcb3 = 2.4f * w2 * db * Fu / 2;
				str1 = " 2.4 x w2 x db x Fu / 2.0 = ";
				symbol = new string[] { "w2", "db", "Fu" };
				num1 = new float[] { w2, db, Fu };
				num2 = new int[] { 2, 2, 0 };
				str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
				cs.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@2@ .d@b@ .F@u@ / &Omega;  = ", str2, cs.Format0(Vcb3, 1), " kips, *J3-6a* ");
			}
		}
		cs.FormStr0(ref n3, str3, "-");

		// Bolt Tear Out Resistance
		cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Plate Edge * ");
		float Vcb4;
		if (optLRFD)
		{
			// Tear-out uses Lev less half a hole. If Lev is smaller than (db + 0.06) / 2, Vcb4
			// comes out negative and becomes the minimum below.
			Vcb4 = 1.2f * 0.75f * (Lev - (db + 0.06f) / 2) * te2 * Fup;
			str1 = " 1.2 x 0.75 [Lev - (db + 0.06)/2] x te2 x Fup = ";
			symbol = new string[] { "te2", "db", "Fup", "Lev" };
			num1 = new float[] { te2, db, Fup, Lev };
			num2 = new int[] { 3, 3, 0, 2 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
			cs.FormStr0(ref n3, str3, " V@cb4@ = ", " 1.2 !f!.[L@ev@ - (d@b@ + 1/16)/2]. t@e2@. F@up@ = ", str2, cs.Format0(Vcb4, 1), " kips, *J4-4* ");
		}
		else
		{
			Vcb4 = 1.2f * (Lev - (db + 0.06f) / 2) * te2 * Fup / 2;
			str1 = " 1.2 x [Lev - (db + 0.06)/2] x te2 x Fup / 2.0 = ";
			symbol = new string[] { "te2", "db", "Fup", "Lev" };
			num1 = new float[] { te2, db, Fup, Lev };
			num2 = new int[] { 3, 3, 0, 2 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
			cs.FormStr0(ref n3, str3, " V@cb4@ = ", " 1.2 [L@ev@ - (d@b@ + 1/16)/2]. t@e2@. F@up@ / &Omega; = ", str2, cs.Format0(Vcb4, 1), " kips, *J4-4* ");
		}
		// Vcb is the smallest of the four per-bolt values, so the weakest mode governs the
		// combined check.
		float Vcb = Vcb1;
		if (Vcb2 < Vcb)
		{
			Vcb = Vcb2;
		}
		if (Vcb3 < Vcb)
		{
			Vcb = Vcb3;
		}
		if (Vcb4 < Vcb)
		{
			Vcb = Vcb4;
		}

		str1 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4] =";
		symbol = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4" };
		num1 = new float[] { Vcb1, Vcb2, Vcb3, Vcb4 };
		num2 = new int[] { 1, 1, 1, 1 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
		cs.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@] = ", str2, cs.Format0(Vcb, 1), " kips");
		cs.FormStr0(ref n3, str3, "-");

		// Tcb is replaced here with a 0.75 factor for LRFD or division by 2 for ASD. tc, alfa1, q
		// and Trb have already read the earlier value, so this step must stay after them; only the
		// combined check reads the new one.
		if (optLRFD)
		{
			Tcb = 0.75f * Fnt * Mathf.PI * Pow0(db, 2) / 4;
			str1 = "  0.75 x Fnt x 3.14 x db^2^ / 4 =";
			symbol = new string[] { "Fnt", "db" };
			num1 = new float[] { Fnt, db };
			num2 = new int[] { 0, 3 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
			cs.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " !f!. F@nt@. !p!. d@b@^2^ / 4 = ", str2, cs.Format0(Tcb, 1), " kips, *J3-1* ");
		}
		else
		{
			Tcb = Fnt * Mathf.PI * Pow0(db, 2) / 4 / 2;
			str1 = " Fnt x 3.14 x db^2^ / (4 x 2) =";
			symbol = new string[] { "Fnt", "db" };
			num1 = new float[] { Fnt, db };
			num2 = new int[] { 0, 3 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
			cs.FormStr0(ref n3, str3, " Tensile resistance of one bolt:  T@cb@ = ", " F@nt@. !p!. d@b@^2^ / (4 &Omega;) = ", str2, cs.Format0(Tcb, 1), " kips, *J3-1* ");
		}
		cs.FormStr0(ref n3, str3, "-");

		// Combined Shear and Tension in Bolt
		float cmbrt = Vrb / Vcb + Trb / Tcb;
		// cmbrt adds the shear and tension ratios. For example, Vrb = 5, Vcb = 15.9, Trb = 25 and
		// LRFD Tcb = 29.8 give 0.31 + 0.84 = 1.15, which is within the 1.3 limit.
		str1 = " (Vrb / Vcb) + (Trb / Tcb) =";
		symbol = new string[] { "Vrb", "Vcb", "Trb", "Tcb" };
		num1 = new float[] { Vrb, Vcb, Trb, Tcb };
		num2 = new int[] { 1, 1, 1, 1 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
		cs.FormStr0(ref n3, str3, " (V@rb@ / V@cb@) + (T@rb@ / T@cb@) = ", str2, cs.Format0(cmbrt, 2));
		if (cmbrt <= 1.3f)
		{
			cs.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  =  &le; 1.3,    <b>OK</b> ");
		}
		else
		{
			cs.FormStr0(ref n3, str3, "    (V@rb@ / V@cb@) + (T@rb@ / T@cb@)  =  &gt; 1.3,     <b>No</b> ");
		}
		// Res0 stores the raw sum, not the sum divided by 1.3. This method only raises Res0 and
		// never lowers it, so the value carries over between calls.
		if (cmbrt > Res0)
		{
			Res0 = cmbrt;
		}
		cs.FormStr0(ref n3, str3, "-");

		// End Plate Line Shear
		cs.FormStr0(ref n3, str3, "  # End Plate Line Shear #  ");
		float Vc1;
		if (optLRFD)
		{
			// Vc1 is gross shear yielding, 1.2 te2 Le Fyp, with the 2 x 0.6 written out in the
			// label; ASD divides by 1.5 instead of using the LRFD factor 1.0.
			Vc1 = 1.2f * te2 * Le * Fyp;
			str1 = " 2 x 0.6 x 1.0 x te2 x Le x Fyp =";
			symbol = new string[] { "te2", "Le", "Fyp" };
			num1 = new float[] { te2, Le, Fyp };
			num2 = new int[] { 3, 2, 0 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
			cs.FormStr0(ref n3, str3, " V@c1@ = ", " 2(0.6).!f!. t@e2@ . L@e@ . F@yp@ = ", str2, cs.Format0(Vc1, 1), " kips, *J4-3* ");
		}
		else
		{
			Vc1 = 1.2f * te2 * Le * Fyp / 1.5f;
			str1 = " 2 x 0.6 x te2 x Le x Fyp / 1.5 =";
			symbol = new string[] { "te2", "Le", "Fyp" };
			num1 = new float[] { te2, Le, Fyp };
			num2 = new int[] { 3, 2, 0 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
			cs.FormStr0(ref n3, str3, " V@c1@ = ", " 2(0.6) t@e2@ . L@e@ . F@yp@ / &Omega; = ", str2, cs.Format0(Vc1, 1), " kips, *J4-3* ");
		}
		float Vc2;
		if (optLRFD)
		{
			// Vc2 removes n2 holes of db + 0.06 from Le before applying 0.6 Fup; Le = 9, n2 = 3
			// and db = 0.75 leave 9 - 2.43 = 6.57 in.
			Vc2 = 2 * 0.6f * 0.75f * te2 * (Le - n2 * (db + 0.06f)) * Fup;
			str1 = " 2 x 0.6 x 0.75 x te2 x [Le - n2 x (db + 0.06)] x Fup =";
			symbol = new string[] { "te2", "Le", "Fup", "db", "n2" };
			num1 = new float[] { te2, Le, Fup, db, n2 };
			num2 = new int[] { 3, 2, 0, 3, 0 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 5);
			cs.FormStr0(ref n3, str3, " V@c2@ = ", " 2(0.6).!f!. t@e2@ . [L@e@ - n@2@ .(d@b@ + 1/16)] .F@up@ = ", str2, cs.Format0(Vc2, 1), " kips, *J4-4* ");
		}
		else
		{
			Vc2 = 1.2f * te2 * (Le - n2 * (db + 0.06f)) * Fup / 2;
			str1 = " 2 x 0.6 x te2 x [Le - n2 x (db + 0.06)] x Fup / 2.0 =";
			symbol = new string[] { "te2", "Le", "Fup", "db", "n2" };
			num1 = new float[] { te2, Le, Fup, db, n2 };
			num2 = new int[] { 3, 2, 0, 3, 0 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 5);
			cs.FormStr0(ref n3, str3, " V@c2@ = ", " 2(0.6) t@e2@ . [L@e@ - n@2@. (d@b@ + 1/16)] .F@up@ / &Omega; = ", str2, cs.Format0(Vc2, 1), " kips, *J4-4* ");
		}
		// The smaller of gross yielding and net rupture governs line shear.
		float Vc = Vc1;
		if (Vc2 < Vc)
		{
			Vc = Vc2;
		}
		str1 = " Min. [ Vc1,   Vc2] =";
		symbol = new string[] { "Vc1", "Vc2" };
		num1 = new float[] { Vc1, Vc2 };
		num2 = new int[] { 1, 1 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		cs.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,   V@c2@] = ", str2, cs.Format0(Vc, 1), " kips");
		if (optLRFD)
		{
			// Both branches write the same line. The ratio Vubm / Vc is computed again for the
			// Res0 update below.
			if (Vubm / Vc <= 1)
			{
				cs.FormStr0(ref n3, str3, " V@ubm@ / V@c@  = " + cs.Format0(Vubm / Vc, 2) + " &le; 1,   <b> OK</b> ");
			}
			else
			{
				cs.FormStr0(ref n3, str3, " V@ubm@ / V@c@  = " + cs.Format0(Vubm / Vc, 2) + " &gt; 1,   <b>No</b> ");
			}
		}
		else
		{
			if (Vubm / Vc <= 1)
			{
				cs.FormStr0(ref n3, str3, " V@ubm@ / V@c@  = " + cs.Format0(Vubm / Vc, 2) + " &le; 1,   <b> OK</b> ");
			}
			else
			{
				cs.FormStr0(ref n3, str3, " V@ubm@ / V@c@  = " + cs.Format0(Vubm / Vc, 2) + " &gt; 1,   <b>No</b> ");
			}
		}
		if (Vubm / Vc > Res0)
		{
			Res0 = Vubm / Vc;
		}

		cs.FormStr0(ref n3, str3, "-");

		// END PLATE BLOCK SHEAR RUPTURE UNITY CHECK */
		cs.FormStr0(ref n3, str3, " #End Plate Block Shear Rupture Unity Check:#");
		// End plate	
		float Agv = Lev * te2 + (n2 - 1) * p2 * te2;
		// Agv, computed just above, equals te2 x [Lev + (n2 - 1) p2]; Lev = 1.5, n2 = 3, p2 = 3
		// and te2 = 0.75 give 5.63 in^2.
		str1 = "  Lev x te2 + (n2-1) x p2 x te2 = ";
		symbol = new string[] { "Lev", "te2", "n2", "p2" };
		num1 = new float[] { Lev, te2, n2, p2 };
		num2 = new int[] { 2, 3, 0, 2 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
		cs.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@e2@ + (n@2@-1) . p@2@ . t@e2@ = ", str2, cs.Format0(Agv, 2), " in.^2^");
		// Anv takes n2 - 0.5 holes off Agv; dh = 0.81 leaves 5.63 - 0.81 x 2.5 x 0.75 = 4.11 in^2.
		float Nnv = Agv - dh * (n2 - 0.5f) * te2;
		str1 = " Agv - dh x (n2 - 0.5) x te2 =";
		symbol = new string[] { "Agv", "dh", "te2", "n2" };
		num1 = new float[] { Agv, dh, te2, n2 };
		num2 = new int[] { 2, 3, 3, 0 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
		cs.FormStr0(ref n3, str3, "  Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . (n@2@ - 0.5) . t@e2@ = ", str2, cs.Format0(Nnv, 2), " in.^2^");
		// Ant takes half a hole off the Leh strip; Leh = 1.0 and te2 = 0.75 give 0.75 - 0.30 =
		// 0.45 in^2.
		float Nnt = Leh * te2 - dh * te2 / 2;
		// Net area in tension for end plate	
		str1 = " Leh x te2 - dh x te2 / 2 =";
		symbol = new string[] { "Leh", "dh", "te2" };
		num1 = new float[] { Leh, dh, te2 };
		num2 = new int[] { 2, 3, 3 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
		cs.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@e2@ - d@h@ . t@e2@ / 2 = ", str2, cs.Format0(Nnt, 2), " in.^2^");
		// Nominal strength
		if (optLRFD)
		{
			// Vc1 and Vc2 are reused from the line shear section, whose values are no longer
			// needed. Here Vc1 pairs tension rupture with gross shear yielding, and Vc2 pairs it
			// with net shear rupture.
			Vc1 = 0.75f * (Nnt * Fup + 0.6f * Agv * Fyp);
			str1 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
			symbol = new string[] { "Ant", "Fyp", "Agv", "Fup" };
			num1 = new float[] { Nnt, Fyp, Agv, Fup };
			num2 = new int[] { 2, 0, 2, 0 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
			cs.FormStr0(ref n3, str3, "  V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", str2, cs.Format0(Vc1, 1), " kips, *J4-5* ");
			Vc2 = 0.75f * (Nnt * Fup + 0.6f * Nnv * Fup);
			str1 = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
			symbol = new string[] { "Ant", "Fup", "Anv" };
			num1 = new float[] { Nnt, Fup, Nnv };
			num2 = new int[] { 2, 0, 2 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
			cs.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", str2, cs.Format0(Vc2, 1), " kips, *J4-5* ");
		}
		else
		{
			Vc1 = (Nnt * Fup + 0.6f * Agv * Fyp) / 2;
			str1 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
			symbol = new string[] { "Ant", "Fyp", "Agv", "Fup" };
			num1 = new float[] { Nnt, Fyp, Agv, Fup };
			num2 = new int[] { 2, 0, 2, 0 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 4);
			cs.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", str2, cs.Format0(Vc1, 1), " kips, *J4-5* ");
			Vc2 = (Nnt * Fup + 0.6f * Nnv * Fup) / 2;
			str1 = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
			symbol = new string[] { "Ant", "Fup", "Anv" };
			num1 = new float[] { Nnt, Fup, Nnv };
			num2 = new int[] { 2, 0, 2 };
			str2 = cs.StrFormu(str1, symbol, num1, num2, 3);
			cs.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", str2, cs.Format0(Vc2, 1), " kips, *J4-5* ");
		}
		// As in the line shear section, the smaller of the two block values governs.
		Vc = Vc1;
		if (Vc > Vc2)
		{
			Vc = Vc2;
		}
		str1 = " Min. [ Vc1,  Vc2] =";
		symbol = new string[] { "Vc1", "Vc2" };
		num1 = new float[] { Vc1, Vc2 };
		num2 = new int[] { 1, 1 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		cs.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", str2, cs.Format0(Vc, 1), " kips");
		// BT1 halves Vubm, the same factor of 2 used in Prb and Vrb, before dividing by the block
		// strength Vc. The result raises Res0 like the other ratios.
		float BT1 = Vubm / 2 / Vc;
		str1 = " Vubm / (2 x Vc) =";
		symbol = new string[] { "Vubm", "Vc" };
		num1 = new float[] { Vubm, Vc };
		num2 = new int[] { 1, 1 };
		str2 = cs.StrFormu(str1, symbol, num1, num2, 2);
		if (optLRFD)
		{
			cs.FormStr0(ref n3, str3, " V@ubm@ / (2 V@c@) = ", str2, cs.Format0(BT1, 2));
		}
		else
		{
			cs.FormStr0(ref n3, str3, " v@ubm@ / (2 V@c@) = ", str2, cs.Format0(BT1, 2));
		}
		if (BT1 > Res0)
		{
			Res0 = BT1;
		}
	}
}
