/*
 * Checks the welds of two HSS web bracings. Each method works out an effective weld length from
 * the bracing size and angle, turns the bracing force into a demand per millimetre, and takes the
 * smallest of four per-millimetre resistances. It writes every step to the report in str3.
 * WeldBracing1 and WeldBracing2 run the same computation, differing only in the bracing parameters
 * they read and the labels they print. Each one raises the shared field Res1 to its
 * demand-to-resistance ratio when that ratio is larger, so Res1 keeps the largest ratio seen.
 */
using UnityEngine;

public partial class HSSKN : MonoBehaviour
{
	/// <summary>
	/// d1 and b1 set the weld length. w1, tb1 and tc each set one resistance, and Xu enters only
	/// the weld-metal one. Nfb1 is used only through its absolute value.
	/// </summary>
	void WeldBracing1(string strType, float Ov, float Ang1, float Nfb1, float w1, float Xu, float d1, float b1, float tb1, float tc)
    {
		// The method needs a GameObject named "Main Camera" carrying Commons; GameObject.Find
		// returns null otherwise, and the GetComponent call then throws.
		Commons scrCom = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Every FormStr0 call passes n3 by ref together with str3, so reordering these calls
        // changes the order of writes into the report.
        scrCom.FormStr0(ref n3, str3, "-");
		scrCom.FormStr0(ref n3, str3, "# Weld Capacity for HSS Web Bracing - 1 #");
		scrCom.FormStr0(ref n3, str3, "-");

		float Lw, Rf, Vr1, Vr2, Vr3, Vr4, VR, Ratio;
		string[] strV;
		float[] V;
		int[] nP;
		string strS; string strD;

		// "GAP" with any Ov, or any other type with Ov below 0.5, uses the angle-dependent length.
		// Other types with Ov of 0.5 or more take the else branch, which ignores the angle
		// thresholds.
		if ((strType == "GAP")
			|| ((strType != "GAP") && (Ov < 0.5f)))
		{
			// Ang1 is in degrees and is converted to radians inside each Sin call. For example,
			// with Ang1 = 45 and d1 = b1 = 100, Lw = 200 / 0.707 + 200 ≈ 483 mm.
			if (Ang1 <= 50)
			{
				Lw = 2 * d1 / Mathf.Sin(Ang1 * Mathf.PI / 180) + 2 * b1;
				strS = " 2 x d1 / sin(Ang1) + 2 x b1 =";
				// strV, V and nP are matched by position, and the last StrFormu argument equals
				// their length; adding a variable means growing all three arrays and the count
				// together.
				strV = new string[] { "d1", "b1", "Ang1" }; V = new float[] { d1, b1, Ang1 }; nP = new int[] { 0, 0, 1 };
				strD = scrCom.StrFormu(strS, strV, V, nP, 3);
				scrCom.FormStr0(ref n3, str3, " effective weld length (!j! <= 50): L@w@ = ", " 2 d@1@ / sin(!j!@1@) + 2 b@1@ = ", strD, scrCom.Format0(Lw, 0), " mm");
			}
			else if (Ang1 >= 60)
			{
				// Only one b1 is counted from 60 degrees up. With Ang1 = 60 and d1 = b1 = 100, Lw
				// = 200 / 0.866 + 100 ≈ 331 mm; at 90 degrees the first term is just 2 d1.
				Lw = 2 * d1 / Mathf.Sin(Ang1 * Mathf.PI / 180) + b1;
				strS = " 2 x d1 / sin(Ang1) + b1 =";
				strV = new string[] { "d1", "Ang1", "b1" }; V = new float[] { d1, Ang1, b1 }; nP = new int[] { 0, 1, 0 };
				strD = scrCom.StrFormu(strS, strV, V, nP, 3);
				scrCom.FormStr0(ref n3, str3, " effective weld length (!j! >= 60): L@w@ = ", " 2 d@1@ / sin(!j!@1@) + b@1@ = ", strD, scrCom.Format0(Lw, 0), " mm");
			}
			else
			{
				// This interpolates linearly between the two outer cases, so Lw is continuous at
				// 50 and 60 degrees. For example, with d1 = 100, b1 = 100 and Ang1 = 55, Lw = 200
				// / 0.819 + 200 - 50 ≈ 394 mm.
				Lw = 2 * d1 / Mathf.Sin(Ang1 * Mathf.PI / 180) + 2 * b1 - b1 * (Ang1 - 50) / (10);
				strS = " 2 x d1 / sin(Ang1) + 2 x b1 - b1 x (Ang1 - 50) / 10 =";
				strV = new string[] { "d1", "b1", "Ang1" }; V = new float[] { d1, b1, Ang1 }; nP = new int[] { 0, 0, 1 };
				strD = scrCom.StrFormu(strS, strV, V, nP, 3);
				scrCom.FormStr0(ref n3, str3, " effective weld length(50 < !j! < 60): L@w@ = ", " 2 d@1@ / sin(!j!@1@) + 2 b@1@ - b@1@ (!j!@1@ - 50) / (60 - 50) = ", strD, scrCom.Format0(Lw, 0), " mm");
			}
		}
		else
		{ 
			// This is the same formula as the up-to-50-degree case, applied here at every angle.
			Lw = 2 * d1 / Mathf.Sin(Ang1 * Mathf.PI / 180) + 2 * b1;
			strS = " 2 x d1 / sin(Ang1) + 2 x b1 =";
			strV = new string[] { "d1", "b1", "Ang1" }; V = new float[] { d1, b1, Ang1 }; nP = new int[] { 0, 0, 1 };
			strD = scrCom.StrFormu(strS, strV, V, nP, 3);
			scrCom.FormStr0(ref n3, str3, " effective weld length: L@w@ = ", " 2 d@1@ / sin(!j!@1@) + 2 b@1@ = ", strD, scrCom.Format0(Lw, 0), " mm");
		}

		// Taking Abs makes tension and compression give the same demand. With Nfb1 = -400 and Lw =
		// 483, Rf ≈ 0.83 kN/mm.
		Rf = Mathf.Abs(Nfb1) / Lw;
		strS = " |Nfb1| / Lw ="; strV = new string[] { "Nfb1", "Lw" }; V = new float[] { Nfb1, Lw }; nP = new int[] { 1, 0 };
		strD = scrCom.StrFormu(strS, strV, V, nP, 2);
		scrCom.FormStr0(ref n3, str3, " R@f@ = ", " |N@fb1@| / L@w@ = ", strD, scrCom.Format0(Rf, 2), " kN/mm");

		scrCom.FormStr0(ref n3, str3, "-");
		scrCom.FormStr0(ref n3, str3, " * Welding Capacity* ");

		// With w1 = 6 and Xu = 490, Vr1 = 0.4489 × 0.707 × 6 × 490 / 1000 ≈ 0.93 kN/mm; the
		// division by 1000 gives the kN/mm printed beside it.
		Vr1 = 0.67f * 0.67f * 0.707f * w1 * Xu / 1000.0f;
		// new int[2] is zero-filled, so both entries of nP are 0.
		strS = " 0.67 x 0.67 x (0.707 x w1) x Xu / 1,000 = "; strV = new string[] { "Xu", "w1" }; V = new float[] { Xu, w1 }; nP = new int[2];
		strD = scrCom.StrFormu(strS, strV, V, nP, 2);
		scrCom.FormStr0(ref n3, str3, "  Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@1@). X@u@ = ", strD, scrCom.Format0(Vr1, 2), " kN/mm, *Cl. 13.13.2.2*");

		// The 450 is fixed and printed as Fu, so only w1 changes this value. With w1 = 6, Vr2 ≈
		// 1.21 kN/mm.
		Vr2 = 0.67f * 0.67f * w1 * 450 / 1000.0f;
		strS = " 0.67 x 0.67 x w1 x 450 / 1,000 = "; strV = new string[] { "w1" }; V = new float[] { w1 }; nP = new int[1];
		strD = scrCom.StrFormu(strS, strV, V, nP, 1);
		scrCom.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = ", " 0.67 !f!@w@. w@1@. F@u@ = ", strD, scrCom.Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");

		// Same form with tb1 in place of w1; with tb1 = 8, Vr3 ≈ 1.62 kN/mm.
		Vr3 = 0.67f * 0.67f * tb1 * 450 / 1000.0f;
		strS = " 0.67 x 0.67 x tb1 x 450 / 1,000 = "; strV = new string[] { "tb1" }; V = new float[] { tb1 }; nP = new int[] { 1 };
		strD = scrCom.StrFormu(strS, strV, V, nP, 1);
		scrCom.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r3@ = ", " 0.67 !f!@w@. t@b1@. F@u@ = ", strD, scrCom.Format0(Vr3, 2), " kN/mm, *Cl. 13.13.2.2*");

		// tc is shared by both methods, so Vr4 comes out identical for bracing 1 and 2.
		Vr4 = 0.67f * 0.67f * tc * 450 / 1000.0f;
		strS = " 0.67 x 0.67 x tc x 450 / 1,000 = "; strV = new string[] { "tc" }; V = new float[] { tc }; nP = new int[] { 1 };
		strD = scrCom.StrFormu(strS, strV, V, nP, 1);
		scrCom.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r4@ = ", " 0.67 !f!@w@. t@c@. F@u@ = ", strD, scrCom.Format0(Vr4, 2), " kN/mm, *Cl. 13.13.2.2*");

		// The strict < keeps the earlier value on ties. With 0.93, 1.21, 1.62 and 2.02, VR = 0.93
		// (Vr1).
		VR =  Vr1;
		if (Vr2 < VR) { VR = Vr2;}
		if (Vr3 < VR) { VR = Vr3;}
		if (Vr4 < VR) { VR = Vr4;}
		strS = " Min. [ Vr1,  Vr2 , Vr3, Vr4] = "; strV = new string[] { "Vr1", "Vr2", "Vr3", "Vr4" }; V = new float[] { Vr1, Vr2, Vr3, Vr4 }; nP = new int[] { 2, 2, 2, 2 };
		strD = scrCom.StrFormu(strS, strV, V, nP, 4);
		scrCom.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@, V@r2@, V@r3@, V@r4@ ] = ", strD, scrCom.Format0(VR, 2), " kN/mm");

		// Continuing the example, Ratio = 0.83 / 0.93 ≈ 0.89; a value above 1 means Rf exceeds Vr.
		Ratio = Rf / VR;
		strS = "Rf / Vr ="; strV = new string[] { "Rf", "Vr" }; V = new float[] { Rf, VR }; nP = new int[] { 2, 2 };
		strD = scrCom.StrFormu(strS, strV, V, nP, 2);
		scrCom.FormStr0(ref n3, str3, " R@f@ / V@r@ = ", strD, scrCom.Format0(Ratio, 2));

		// Res1 is only ever raised here, never lowered, so it also keeps any larger value it held
		// before this call.
		if (Ratio > Res1) { Res1 = Ratio; }

        strV = null; V = null; nP = null; //arrays
        scrCom = null;
	}

	/// <summary>
	/// This mirrors WeldBracing1 for bracing 2, reading d2, b2, w2, tb2, Ang2 and Nfb2 while
	/// sharing Xu and tc.
	/// </summary>
	void WeldBracing2(string strType, float Ov, float Ang2, float Nfb2, float w2, float Xu, float d2, float b2, float tb2, float tc)
	{
		Commons scrCom = GameObject.Find("Main Camera").GetComponent<Commons>();

		scrCom.FormStr0(ref n3, str3, "-");
		scrCom.FormStr0(ref n3, str3, "# Weld Capacity for HSS Web Bracing - 2 #");
		scrCom.FormStr0(ref n3, str3, "-");

		float Lw, Rf, Vr1, Vr2, Vr3, Vr4, VR, Ratio;
		string[] strV;
		float[] V;
		int[] nP;
		string strS; string strD;

		// The same selection as for bracing 1: "GAP", or Ov below 0.5, picks the angle-dependent
		// rule.
		if ((strType == "GAP")
			|| ((strType != "GAP") && (Ov < 0.5f)))
		{
			if (Ang2 <= 50)
			{
				Lw = 2 * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180) + 2 * b2;
				strS = " 2 x d2 / sin(Ang2) + 2 x b2 =";
				strV = new string[] { "d2", "b2", "Ang2" }; V = new float[] { d2, b2, Ang2 }; nP = new int[] { 0, 0, 1 };
				strD = scrCom.StrFormu(strS, strV, V, nP, 3);
				scrCom.FormStr0(ref n3, str3, " effective weld length (!j! <= 50): L@w@ = ", " 2 d@2@ / sin(!j!@2@) + 2 b@2@ = ", strD, scrCom.Format0(Lw, 0), " mm");
			}
			else if (Ang2 >= 60)
			{
				Lw = 2 * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180) + b2;
				strS = " 2 x d2 / sin(Ang2) + b2 =";
				strV = new string[] { "d2", "Ang2", "b2" }; V = new float[] { d2, Ang2, b2 }; nP = new int[] { 0, 1, 0 };
				strD = scrCom.StrFormu(strS, strV, V, nP, 3);
				scrCom.FormStr0(ref n3, str3, " effective weld length (!j! >= 60): L@w@ = ", " 2 d@2@ / sin(!j!@2@) + b@2@ = ", strD, scrCom.Format0(Lw, 0), " mm");
			}
			else
			{
				// Linear blend between the two outer rules. With Ang2 = 52, d2 = 100 and b2 = 80,
				// Lw = 200 / 0.788 + 160 - 16 ≈ 398 mm.
				Lw = 2 * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180) + 2 * b2 - b2 * (Ang2 - 50) / (10);
				strS = " 2 x d2 / sin(Ang2) + 2 x b2 - b2 x (Ang2 - 50) / 10 =";
				strV = new string[] { "d2", "b2", "Ang2" }; V = new float[] { d2, b2, Ang2 }; nP = new int[] { 0, 0, 1 };
				strD = scrCom.StrFormu(strS, strV, V, nP, 3);
				scrCom.FormStr0(ref n3, str3, " effective weld length(50 < !j! < 60): L@w@ = ", " 2 d@2@ / sin(!j!@2@) + 2 b@2@ - b@2@ (!j!@2@ - 50) / (60 - 50) = ", strD, scrCom.Format0(Lw, 0), " mm");
			}
		}
		else
		{
			Lw = 2 * d2 / Mathf.Sin(Ang2 * Mathf.PI / 180) + 2 * b2;
			strS = " 2 x d2 / sin(Ang2) + 2 x b2 =";
			strV = new string[] { "d2", "b2", "Ang2" }; V = new float[] { d2, b2, Ang2 }; nP = new int[] { 0, 0, 1 };
			strD = scrCom.StrFormu(strS, strV, V, nP, 3);
			scrCom.FormStr0(ref n3, str3, " effective weld length: L@w@ = ", " 2 d@2@ / sin(!j!@2@) + 2 b@2@ = ", strD, scrCom.Format0(Lw, 0), " mm");
		}

		// If Lw were zero, this division would give infinity rather than throw, since these are
		// floats.
		Rf = Mathf.Abs(Nfb2) / Lw;
		strS = " |Nfb2| / Lw ="; strV = new string[] { "Nfb2", "Lw" }; V = new float[] { Nfb2, Lw }; nP = new int[] { 1, 0 };
		strD = scrCom.StrFormu(strS, strV, V, nP, 2);
		scrCom.FormStr0(ref n3, str3, " R@f@ = ", " |N@fb2@| / L@w@ = ", strD, scrCom.Format0(Rf, 2), " kN/mm");

		scrCom.FormStr0(ref n3, str3, "-");
		scrCom.FormStr0(ref n3, str3, " * Welding Capacity* ");

		Vr1 = 0.67f * 0.67f * 0.707f * w2 * Xu / 1000.0f;
		strS = " 0.67 x 0.67 x (0.707 x w2) x Xu / 1,000 = "; strV = new string[] { "Xu", "w2" }; V = new float[] { Xu, w2 }; nP = new int[2];
		strD = scrCom.StrFormu(strS, strV, V, nP, 2);
		scrCom.FormStr0(ref n3, str3, "  Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@2@). X@u@ = ", strD, scrCom.Format0(Vr1, 2), " kN/mm, *Cl. 13.13.2.2*");

		Vr2 = 0.67f * 0.67f * w2 * 450 / 1000.0f;
		strS = " 0.67 x 0.67 x w2 x 450 / 1,000 = "; strV = new string[] { "w2" }; V = new float[] { w2 }; nP = new int[1];
		strD = scrCom.StrFormu(strS, strV, V, nP, 1);
		scrCom.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = ", " 0.67 !f!@w@. w@2@. F@u@ = ", strD, scrCom.Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");

		Vr3 = 0.67f * 0.67f * tb2 * 450 / 1000.0f;
		strS = " 0.67 x 0.67 x tb2 x 450 / 1,000 = "; strV = new string[] { "tb2" }; V = new float[] { tb2 }; nP = new int[] { 1 };
		strD = scrCom.StrFormu(strS, strV, V, nP, 1);
		scrCom.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r3@ = ", " 0.67 !f!@w@. t@b2@. F@u@ = ", strD, scrCom.Format0(Vr3, 2), " kN/mm, *Cl. 13.13.2.2*");

		Vr4 = 0.67f * 0.67f * tc * 450 / 1000.0f;
		strS = " 0.67 x 0.67 x tc x 450 / 1,000 = "; strV = new string[] { "tc" }; V = new float[] { tc }; nP = new int[] { 1 };
		strD = scrCom.StrFormu(strS, strV, V, nP, 1);
		scrCom.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r4@ = ", " 0.67 !f!@w@. t@c@. F@u@ = ", strD, scrCom.Format0(Vr4, 2), " kN/mm, *Cl. 13.13.2.2*");

		// The smallest of the four resistances governs bracing 2, with ties again resolved toward
		// the earlier value.
		VR = Vr1;
		if (Vr2 < VR) { VR = Vr2; }
		if (Vr3 < VR) { VR = Vr3; }
		if (Vr4 < VR) { VR = Vr4; }
		strS = " Min. [ Vr1,  Vr2 , Vr3, Vr4] = "; strV = new string[] { "Vr1", "Vr2", "Vr3", "Vr4" }; V = new float[] { Vr1, Vr2, Vr3, Vr4 }; nP = new int[] { 2, 2, 2, 2 };
		strD = scrCom.StrFormu(strS, strV, V, nP, 4);
		scrCom.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@, V@r2@, V@r3@, V@r4@ ] = ", strD, scrCom.Format0(VR, 2), " kN/mm");

		Ratio = Rf / VR;
		strS = "Rf / Vr ="; strV = new string[] { "Rf", "Vr" }; V = new float[] { Rf, VR }; nP = new int[] { 2, 2 };
		strD = scrCom.StrFormu(strS, strV, V, nP, 2);
		scrCom.FormStr0(ref n3, str3, " R@f@ / V@r@ = ", strD, scrCom.Format0(Ratio, 2));

		// Both methods write to the same Res1, so after both run it holds the worse of the two
		// bracing ratios, or any larger earlier value.
		if (Ratio > Res1) { Res1 = Ratio; }

		strV = null; V = null; nP = null; //arrays
		scrCom = null;
	}
}
