/*
 * Checks the weld on each of three HSS web bracing members against its axial force, and writes
 * every step of the check as report lines. Each WeldBracing method picks an effective weld length
 * from the joint type, the overlap and the bracing angle. It divides the absolute bracing force by
 * that length and compares the result with the smallest of four weld and base-metal resistances.
 * Output goes through a Commons component found on the object named "Main Camera", with the class
 * fields n3 and str3 passed to every FormStr0 call. Each ratio is folded into the field Res1 as a
 * running maximum, so the three methods give the same Res1 in any order.
 */
using UnityEngine;

public partial class HSSKT : MonoBehaviour {

	/// <summary>
	/// Runs the weld check for bracing 1 from its joint settings strType1 and Ov1, its angle Ang1
	/// in degrees and its force Nfb1. Ang1 must lie strictly between 0 and 180 so that its sine is
	/// positive. w1, tb1, tc and Xu should be positive, because the smallest resistance built from
	/// them becomes a divisor.
	/// </summary>
	void WeldBracing1 (string strType1,
		                 float Ov1, float Ang1, float Nfb1,
		                 float w1, float Xu,
		                 float d1, float b1, float tb1, float tc)
	{
		// GameObject.Find returns null when no object has that name, and the chained GetComponent
		// call then throws, so an object named "Main Camera" carrying Commons must exist before
		// this runs.
		Commons cms = GameObject.Find ("Main Camera").GetComponent<Commons> ();
			
		// n3 goes by ref, so each FormStr0 call can change it and the next call sees the new
		// value; these three lines head the section before any result lines.
		cms.FormStr0 (ref n3, str3, "-");
		cms.FormStr0 (ref n3, str3, "# Weld Capacity for HSS Web Bracing - 1 #");
		cms.FormStr0 (ref n3, str3, "-");

		// arr1, arr2 and arr3 are parallel arrays with one entry per symbol in str1, and in every
		// call here the count passed to StrFormu equals their length.
		string[] arr1;
		float[] arr2;
		int[] arr3;
		string str1;
		string str4;

		float L;
		// The second test repeats the negation of the first, so the condition reduces to a gap
		// joint or an overlap below 0.5; only an overlap of 0.5 or more reaches the else branch.
		if(strType1 == "GAP"
			 || (strType1 != "GAP" && Ov1 < 0.5f))
		{
			// Exactly 50 degrees falls here and exactly 60 falls in the next branch, so the
			// interpolated form only sees angles strictly between them.
			if(Ang1 <= 50) {
				// Example: d1 = 100, b1 = 100 and Ang1 = 45 give sin 0.707, 200 / 0.707 = 282.8,
				// plus 200, so L = 483 mm.
				L = (2 * d1) / Mathf.Sin(Ang1 * Mathf.PI / 180) + 2 * b1;
				str1 = " 2 x d1 / sin(Ang1) + 2 x b1 =";
				arr1 = new string[]{"d1", "b1", "Ang1"};
				arr2 = new float[]{d1, b1, Ang1};
				arr3 = new int[]{0, 0, 1};
				str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
				cms.FormStr0 (ref n3, str3, " effective weld length (!j!@1@ <= 50): L@w@ = ",
					" 2 d@1@ / sin(!j!@1@) + 2 b@1@ = ", str4, cms.Format0(L, 0), " mm");
			}
			else if(Ang1 >= 60) {
				// Only one b1 is added here; d1 = 100, b1 = 100 and Ang1 = 60 give sin 0.866, 200
				// / 0.866 = 230.9, plus 100, so L = 331 mm.
				L = (2 * d1) / Mathf.Sin(Ang1 * Mathf.PI / 180) + b1;
				str1 = " 2 x d1 / sin(Ang1) + b1 =";
				arr1 = new string[]{"d1", "Ang1", "b1"};
				arr2 = new float[]{d1, Ang1, b1};
				arr3 = new int[]{0, 1, 0};
				str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
				cms.FormStr0 (ref n3, str3, " effective weld length (!j!@1@ >= 60): L@w@ = ",
					" 2 d@1@ / sin(!j!@1@) + b@1@ = ", str4, cms.Format0(L, 0), " mm");
			}
			else {
				// Between 50 and 60 degrees the b1 term shrinks linearly with the angle. With d1 =
				// 100, b1 = 100 and Ang1 = 55, sin is 0.819, so 200 / 0.819 = 244.1, plus 200 - 50
				// = 150, gives L = 394 mm.
				L = (2 * d1) / Mathf.Sin(Ang1 * Mathf.PI / 180) 
					+ 2 * b1 - b1 * (Ang1 - 50) / 10;
				// The subtracted term is zero at 50 degrees and equals b1 at 60, so the length
				// joins the two neighbouring formulas without a jump.
				str1 = " 2 x d1 / sin(Ang1) + 2 x b1 - b1 x (Ang1 - 50) / 10 =";
				arr1 = new string[]{"d1", "b1", "Ang1"};
				arr2 = new float[]{d1, b1, Ang1};
				arr3 = new int[]{0, 0, 1};
				str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
				cms.FormStr0 (ref n3, str3, " effective weld length(50 < !j!@1@ < 60): L@w@ = ",
					" 2 d@1@ / sin(!j!@1@) + 2 b@1@ - b@1@ (!j!@1@ - 50) / (60 - 50) = ",
					str4, cms.Format0(L, 0), " mm");
			}
		}
		else {
			// An overlap of 0.5 or more keeps both b1 terms at every angle, which is the same
			// expression as the case of 50 degrees or less.
			L = (2 * d1) / Mathf.Sin(Ang1 * Mathf.PI / 180) + 2 * b1;
			str1 = " 2 x d1 / sin(Ang1) + 2 x b1 =";
			arr1 = new string[]{"d1", "b1", "Ang1"};
			arr2 = new float[]{d1, b1, Ang1};
			arr3 = new int[]{0, 0, 1};
			str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
			cms.FormStr0 (ref n3, str3, " effective weld length: L@w@ = ",
				" 2 d@1@ / sin(!j!@1@) + 2 b@1@ = ", str4, cms.Format0(L, 0), " mm");
		}
			
		// Mathf.Abs makes a tension and a compression force of equal size give the same demand;
		// Nfb1 = -300 kN with L = 483 mm gives Rf = 0.62 kN/mm.
		float Rf = Mathf.Abs(Nfb1) / L;
		str1 = " |Nfb1| / Lw =";
		arr1 = new string[]{"Nfb1", "Lw"};
		arr2 = new float[]{Nfb1, L};
		arr3 = new int[]{1, 0};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 2);
		cms.FormStr0 (ref n3, str3,
			" R@f@ = ", " |N@fb1@| / L@w@ = ", str4, cms.Format0(Rf, 2), " kN/mm");
			
		cms.FormStr0 (ref n3, str3, "-");
		cms.FormStr0 (ref n3, str3, " * Welding Capacity* ");
		// Example: w1 = 6 and Xu = 490 give 0.4489 x 4.242 x 490 / 1000 = 0.93 kN/mm.
		float Vr1 = 0.67f * 0.67f * (0.707f * w1) * Xu / 1000;
		str1 = " 0.67 x 0.67 x (0.707 x w1) x Xu / 1,000 = ";
		arr1 = new string[]{"Xu", "w1"};
		arr2 = new float[]{Xu, w1};
		// new int[2] is zero-filled, so both symbols get the entry 0.
		arr3 = new int[2];
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 2);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@1@). X@u@ = ",
			str4, cms.Format0(Vr1, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		// Unlike Vr1, this uses w1 without the 0.707 factor and a fixed 450 in place of Xu; w1 = 6
		// gives 0.4489 x 6 x 450 / 1000 = 1.21 kN/mm.
		float Vr2 = 0.67f * 0.67f * w1 * 450 / 1000;
		str1 = " 0.67 x 0.67 x w1 x 450 / 1,000 = ";
		arr1 = new string[]{"w1"};
		arr2 = new float[]{w1};
		arr3 = new int[]{0};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 1);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for fusion face of base metal: V@r2@ = ",
			" 0.67 !f!@w@. w@1@. F@u@ = ", str4, cms.Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		// Same form as Vr2 but with tb1; tb1 = 8 gives 1.62 kN/mm.
		float Vr3 = 0.67f * 0.67f * tb1 * 450 / 1000;
		str1 = " 0.67 x 0.67 x tb1 x 450 / 1,000 = ";
		arr1 = new string[]{"tb1"};
		arr2 = new float[]{tb1};
		arr3 = new int[]{1};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 1);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for fusion face of base metal: V@r3@ = ",
			" 0.67 !f!@w@. t@b1@. F@u@ = ", str4, cms.Format0(Vr3, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		// tc is passed unchanged to all three methods, so for one set of inputs Vr4 comes out the
		// same for every bracing.
		float Vr4 = 0.67f * 0.67f * tc * 450 / 1000;
		str1 = " 0.67 x 0.67 x tc x 450 / 1,000 = ";
		arr1 = new string[]{"tc"};
		arr2 = new float[]{tc};
		arr3 = new int[]{1};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 1);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for fusion face of base metal: V@r4@ = ",
			" 0.67 !f!@w@. t@c@. F@u@ = ", str4, cms.Format0(Vr4, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		// Successive comparisons keep the smallest of the four. With the example values above and
		// tc of 5 or more, Vr1 = 0.93 is the minimum.
		float Vr = Vr1;
		if(Vr2 < Vr) Vr = Vr2;
		if(Vr3 < Vr) Vr = Vr3;
		if(Vr4 < Vr) Vr = Vr4;
		str1 = " Min. [ Vr1,  Vr2 , Vr3, Vr4] = ";
		arr1 = new string[]{"Vr1", "Vr2", "Vr3", "Vr4"};
		arr2 = new float[]{Vr1, Vr2, Vr3, Vr4};
		arr3 = new int[]{2, 2, 2, 2};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3,4);
		cms.FormStr0 (ref n3, str3,
			" V@r@ = ", " Min. [ V@r1@, V@r2@, V@r3@, V@r4@ ] = ", str4, cms.Format0(Vr, 2), " kN/mm");
			
		// A ratio above 1 means Rf exceeds Vr; the examples give 0.62 / 0.93 = 0.67.
		float Res = Rf / Vr;
		str1 = "Rf / Vr =";
		arr1 = new string[]{"Rf", "Vr"};
		arr2 = new float[]{Rf, Vr};
		arr3 = new int[]{2, 2};
		str4 =  cms.StrFormu(str1, arr1, arr2, arr3, 2);
		cms.FormStr0 (ref n3, str3,
			" R@f@ / V@r@ = ", str4, cms.Format0(Res, 2));
		// Res1 only grows in these methods, so after all three run it holds the largest of their
		// ratios, or any larger value it held before.
		if(Res > Res1) Res1 = Res;
	}
		
	/// <summary>
	/// Runs the same check for bracing 2, but takes two sets of joint settings, strType1/Ov1 and
	/// strType3/Ov3; the other parameters mirror WeldBracing1 with suffix 2.
	/// </summary>
	void WeldBracing2 (string strType1, string strType3,
		                 float Ov1, float Ov3, float Ang2, float Nfb2,
		                 float w2, float Xu,
		                 float d2, float b2, float tb2, float tc)
	{
		// The same "Main Camera" and Commons requirement holds here, since the component is looked
		// up again on every call.
		Commons cms = GameObject.Find ("Main Camera").GetComponent<Commons> ();
		cms.FormStr0 (ref n3, str3, "-");
		cms.FormStr0 (ref n3, str3, "# Weld Capacity for HSS Web Bracing - 2 #");
		cms.FormStr0 (ref n3, str3, "-");

		string[] arr1;
		float[] arr2;
		int[] arr3;
		string str1;
		string str4;

		float L;
		// The angle-dependent length applies when either joint is a gap or an overlap below 0.5;
		// the else branch runs only when both are overlaps of 0.5 or more. For example, strType1 =
		// "GAP" with Ov3 = 0.8 still takes this branch.
		if(strType1 == "GAP"
			 || (strType1 != "GAP" && Ov1 < 0.5f)
			 || strType3 == "GAP"
			 || (strType3 != "GAP" && Ov3 < 0.5f))
		{
			if(Ang2 <= 50) {
				// Example: Ang2 = 30, d2 = 80 and b2 = 80 give sin 0.5, so L = 160 / 0.5 + 160 =
				// 480 mm.
				L = (2 * d2) / Mathf.Sin(Ang2 * Mathf.PI / 180) + 2 * b2;
				str1 = " 2 x d2 / sin(Ang2) + 2 x b2 =";
				arr1 = new string[]{"d2", "b2", "Ang2"};
				arr2 = new float[]{d2, b2, Ang2};
				arr3 = new int[]{0, 0, 1};
				str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
				cms.FormStr0 (ref n3, str3, " effective weld length (!j!@2@ <= 50): L@w@ = ",
					" 2 d@2@ / sin(!j!@2@) + 2 b@2@ = ", str4, cms.Format0(L, 0), " mm");
			}
			else if(Ang2 >= 60) {
				L = (2 * d2) / Mathf.Sin(Ang2 * Mathf.PI / 180) + b2;
				str1 = " 2 x d2 / sin(Ang2) + b2 =";
				arr1 = new string[]{"d2", "Ang2", "b2"};
				arr2 = new float[]{d2, Ang2, b2};
				arr3 = new int[]{0, 1, 0};
				str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
				cms.FormStr0 (ref n3, str3, " effective weld length (!j!@2@ >= 60): L@w@ = ",
					" 2 d@2@ / sin(!j!@2@) + b@2@ = ", str4, cms.Format0(L, 0), " mm");
			}
			else {
				// Example: Ang2 = 58 and d2 = b2 = 100 give sin 0.848, 200 / 0.848 = 235.8, plus
				// 200 - 80 = 120, so L = 356 mm.
				L = (2 * d2) / Mathf.Sin(Ang2 * Mathf.PI / 180) 
					+ 2 * b2 - b2 * (Ang2 - 50) / 10;
				str1 = " 2 x d2 / sin(Ang2) + 2 x b2 - b2 x (Ang2 - 50) / 10 =";
				arr1 = new string[]{"d2", "b2", "Ang2"};
				arr2 = new float[]{d2, b2, Ang2};
				arr3 = new int[]{0, 0, 1};
				str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
				cms.FormStr0 (ref n3, str3, " effective weld length(50 < !j!@2@ < 60): L@w@ = ",
					" 2 d@2@ / sin(!j!@2@) + 2 b@2@ - b@2@ (!j!@2@ - 50) / (60 - 50) = ", str4, cms.Format0(L, 0), " mm");
			}
		}
		else {
			// Reached only when both joints are overlaps of 0.5 or more.
			L = (2 * d2) / Mathf.Sin(Ang2 * Mathf.PI / 180) + 2 * b2;
			str1 = " 2 x d2 / sin(Ang2) + 2 x b2 =";
			arr1 = new string[]{"d2", "b2", "Ang2"};
			arr2 = new float[]{d2, b2, Ang2};
			arr3 = new int[]{0, 0, 1};
			str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
			cms.FormStr0 (ref n3, str3, " effective weld length: L@w@ = ",
				" 2 d@2@ / sin(!j!@2@) + 2 b@2@ = ", str4, cms.Format0(L, 0), " mm");
		}
			
		// A zero Nfb2 gives Rf2 = 0 and a ratio of 0, which cannot raise a non-negative Res1.
		float Rf2 = Mathf.Abs(Nfb2) / L;
		str1 = " |Nfb2| / Lw =";
		arr1 = new string[]{"Nfb2", "Lw"};
		arr2 = new float[]{Nfb2, L};
		arr3 = new int[]{1, 0};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 2);
		cms.FormStr0 (ref n3, str3,
			" R@f@ = ", " |N@fb2@| / L@w@ = ", str4, cms.Format0(Rf2, 2), " kN/mm");
			
		cms.FormStr0 (ref n3, str3, "-");
		cms.FormStr0 (ref n3, str3, " * Welding Capacity* ");
		// The four resistances repeat those of bracing 1 with w2 and tb2; only w2, tb2 and Xu make
		// Vr differ between bracings, because tc and 450 are shared.
		float Vr1 = 0.67f * 0.67f * (0.707f * w2) * Xu / 1000;
		str1 = " 0.67 x 0.67 x (0.707 x w2) x Xu / 1,000 = ";
		arr1 = new string[]{"Xu", "w2"};
		arr2 = new float[]{Xu, w2};
		arr3 = new int[2];
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 2);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@2@). X@u@ = ",
			str4, cms.Format0(Vr1, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		float Vr2 = 0.67f * 0.67f * w2 * 450 / 1000;
		str1 = " 0.67 x 0.67 x w2 x 450 / 1,000 = ";
		arr1 = new string[]{"w2"};
		arr2 = new float[]{w2};
		arr3 = new int[]{0};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 1);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for fusion face of base metal: V@r2@ = ",
			" 0.67 !f!@w@. w@2@. F@u@ = ", str4, cms.Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		float Vr3 = 0.67f * 0.67f * tb2 * 450 / 1000;
		str1 = " 0.67 x 0.67 x tb2 x 450 / 1,000 = ";
		arr1 = new string[]{"tb2"};
		arr2 = new float[]{tb2};
		arr3 = new int[]{1};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 1);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for fusion face of base metal: V@r3@ = ",
			" 0.67 !f!@w@. t@b2@. F@u@ = ", str4, cms.Format0(Vr3, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		float Vr4 = 0.67f * 0.67f * tc * 450 / 1000;
		str1 = " 0.67 x 0.67 x tc x 450 / 1,000 = ";
		arr1 = new string[]{"tc"};
		arr2 = new float[]{tc};
		arr3 = new int[]{1};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 1);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for fusion face of base metal: V@r4@ = ",
			" 0.67 !f!@w@. t@c@. F@u@ = ", str4, cms.Format0(Vr4, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		float Vr = Vr1;
		if(Vr2 < Vr) Vr = Vr2;
		if(Vr3 < Vr) Vr = Vr3;
		if(Vr4 < Vr) Vr = Vr4;
		str1 = " Min. [ Vr1,  Vr2 , Vr3, Vr4] = ";
		arr1 = new string[]{"Vr1", "Vr2", "Vr3", "Vr4"};
		arr2 = new float[]{Vr1, Vr2, Vr3, Vr4};
		arr3 = new int[]{2, 2, 2, 2};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3,4);
		cms.FormStr0 (ref n3, str3,
			" V@r@ = ", " Min. [ V@r1@, V@r2@, V@r3@, V@r4@ ] = ", str4, cms.Format0(Vr, 2), " kN/mm");
			
		// Example: Nfb2 = 500 kN over L = 480 mm gives Rf2 = 1.04, and with Vr = 0.93 the ratio is
		// 1.12, above 1.
		float Res = Rf2 / Vr;
		str1 = "Rf / Vr =";
		arr1 = new string[]{"Rf", "Vr"};
		arr2 = new float[]{Rf2, Vr};
		arr3 = new int[]{2, 2};
		str4 =  cms.StrFormu(str1, arr1, arr2, arr3, 2);
		cms.FormStr0 (ref n3, str3,
			" R@f@ / V@r@ = ", str4, cms.Format0(Res, 2));
		// Bracing 2's ratio enters the same running maximum as bracing 1's.
		if(Res > Res1) Res1 = Res;
	}
		
	/// <summary>
	/// Runs the same check for bracing 3, using only its own joint settings strType3 and Ov3; the
	/// other parameters mirror WeldBracing1 with suffix 3.
	/// </summary>
	void WeldBracing3 (string strType3,
		                 float Ov3, float Ang3, float Nfb3,
		                 float w3, float Xu,
		                 float d3, float b3, float tb3, float tc)
	{
		Commons cms = GameObject.Find ("Main Camera").GetComponent<Commons> ();
		cms.FormStr0 (ref n3, str3, "-");
		cms.FormStr0 (ref n3, str3, "# Weld Capacity for HSS Web Bracing - 3 #");
		cms.FormStr0 (ref n3, str3, "-");

		string[] arr1;
		float[] arr2;
		int[] arr3;
		string str1;
		string str4;

		float L;
		// strType3 and Ov3 are also inputs to WeldBracing2, so one setting can change the length
		// formula in both methods.
		if(strType3 == "GAP"
			 || (strType3 != "GAP" && Ov3 < 0.5f))
		{
			if(Ang3 <= 50) {
				L = (2 * d3) / Mathf.Sin(Ang3 * Mathf.PI / 180) + 2 * b3;
				str1 = " 2 x d3 / sin(Ang3) + 2 x b3 =";
				arr1 = new string[]{"d3", "b3", "Ang3"};
				arr2 = new float[]{d3, b3, Ang3};
				arr3 = new int[]{0, 0, 1};
				str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
				cms.FormStr0 (ref n3, str3, " effective weld length (!j!@3@ <= 50): L@w@ = ",
					" 2 d@3@ / sin(!j!@3@) + 2 b@3@ = ", str4, cms.Format0(L, 0), " mm");
			}
			else if(Ang3 >= 60) {
				// At Ang3 = 90 the sine is 1, so d3 = 100 and b3 = 100 give 200 + 100 = 300 mm.
				L = (2 * d3) / Mathf.Sin(Ang3 * Mathf.PI / 180) + b3;
				str1 = " 2 x d3 / sin(Ang3) + b3 =";
				arr1 = new string[]{"d3", "Ang3", "b3"};
				arr2 = new float[]{d3, Ang3, b3};
				arr3 = new int[]{0, 1, 0};
				str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
				cms.FormStr0 (ref n3, str3, " effective weld length (!j!@3@ >= 60): L@w@ = ",
					" 2 d@3@ / sin(!j!@3@) + b@3@ = ", str4, cms.Format0(L, 0), " mm");
			}
			else {
				// Example: Ang3 = 52 with d3 = b3 = 100 gives sin 0.788, 200 / 0.788 = 253.8, plus
				// 200 - 20 = 180, so L = 434 mm.
				L = (2 * d3) / Mathf.Sin(Ang3 * Mathf.PI / 180) 
					+ 2 * b3 - b3 * (Ang3 - 50) / 10;
				str1 = " 2 x d3 / sin(Ang3) + 2 x b3 - b3 x (Ang3 - 50) / 10 =";
				arr1 = new string[]{"d3", "b3", "Ang3"};
				arr2 = new float[]{d3, b3, Ang3};
				arr3 = new int[]{0, 0, 1};
				str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
				cms.FormStr0 (ref n3, str3, " effective weld length(50 < !j!@3@ < 60): L@w@ = ",
					" 2 d@3@ / sin(!j!@3@) + 2 b@3@ - b@3@ (!j!@3@ - 50) / (60 - 50) = ", str4, cms.Format0(L, 0), " mm");
			}
		}
		else {
			// An overlap of 0.5 or more at joint 3 keeps both b3 terms at every angle.
			L = (2 * d3) / Mathf.Sin(Ang3 * Mathf.PI / 180) + 2 * b3;
			str1 = " 2 x d3 / sin(Ang3) + 2 x b3 =";
			arr1 = new string[]{"d3", "b3", "Ang3"};
			arr2 = new float[]{d3, b3, Ang3};
			arr3 = new int[]{0, 0, 1};
			str4 = cms.StrFormu(str1, arr1, arr2, arr3, 3);
			cms.FormStr0 (ref n3, str3, " effective weld length: L@w@ = ",
				" 2 d@3@ / sin(!j!@3@) + 2 b@3@ = ", str4, cms.Format0(L, 0), " mm");
		}
			
		float Rf3 = Mathf.Abs(Nfb3) / L;
		str1 = " |Nfb3| / Lw =";
		arr1 = new string[]{"Nfb3", "Lw"};
		arr2 = new float[]{Nfb3, L};
		arr3 = new int[]{1, 0};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 2);
		cms.FormStr0 (ref n3, str3,
			" R@f@ = ", " |N@fb3@| / L@w@ = ", str4, cms.Format0(Rf3, 2), " kN/mm");
			
		cms.FormStr0 (ref n3, str3, "-");
		cms.FormStr0 (ref n3, str3, " * Welding Capacity* ");
		// Doubling w3 doubles Vr1 and Vr2 but leaves Vr3 and Vr4 unchanged, since those depend
		// only on tb3 and tc.
		float Vr1 = 0.67f * 0.67f * (0.707f * w3) * Xu / 1000;
		str1 = " 0.67 x 0.67 x (0.707 x w3) x Xu / 1,000 = ";
		arr1 = new string[]{"Xu", "w3"};
		arr2 = new float[]{Xu, w3};
		arr3 = new int[2];
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 2);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@3@). X@u@ = ",
			str4, cms.Format0(Vr1, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		float Vr2 = 0.67f * 0.67f * w3 * 450 / 1000;
		str1 = " 0.67 x 0.67 x w3 x 450 / 1,000 = ";
		arr1 = new string[]{"w3"};
		arr2 = new float[]{w3};
		arr3 = new int[]{0};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 1);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for fusion face of base metal: V@r2@ = ",
			" 0.67 !f!@w@. w@3@. F@u@ = ", str4, cms.Format0(Vr2, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		float Vr3 = 0.67f * 0.67f * tb3 * 450 / 1000;
		str1 = " 0.67 x 0.67 x tb3 x 450 / 1,000 = ";
		arr1 = new string[]{"tb3"};
		arr2 = new float[]{tb3};
		arr3 = new int[]{1};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 1);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for fusion face of base metal: V@r3@ = ",
			" 0.67 !f!@w@. t@b3@. F@u@ = ", str4, cms.Format0(Vr3, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		float Vr4 = 0.67f * 0.67f * tc * 450 / 1000;
		str1 = " 0.67 x 0.67 x tc x 450 / 1,000 = ";
		arr1 = new string[]{"tc"};
		arr2 = new float[]{tc};
		arr3 = new int[]{1};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3, 1);
		cms.FormStr0 (ref n3, str3,
			"  Resistance for fusion face of base metal: V@r4@ = ",
			" 0.67 !f!@w@. t@c@. F@u@ = ", str4, cms.Format0(Vr4, 2), " kN/mm, *Cl. 13.13.2.2*");
			
		// A thin wall can govern instead of the weld: tb3 = 4 gives Vr3 = 0.81, below the 0.93 of
		// Vr1 with w3 = 6 and Xu = 490.
		float Vr = Vr1;
		if(Vr2 < Vr) Vr = Vr2;
		if(Vr3 < Vr) Vr = Vr3;
		if(Vr4 < Vr) Vr = Vr4;
		str1 = " Min. [ Vr1,  Vr2 , Vr3, Vr4] = ";
		arr1 = new string[]{"Vr1", "Vr2", "Vr3", "Vr4"};
		arr2 = new float[]{Vr1, Vr2, Vr3, Vr4};
		arr3 = new int[]{2, 2, 2, 2};
		str4 = cms.StrFormu(str1, arr1, arr2, arr3,4);
		cms.FormStr0 (ref n3, str3,
			" V@r@ = ", " Min. [ V@r1@, V@r2@, V@r3@, V@r4@ ] = ", str4, cms.Format0(Vr, 2), " kN/mm");
			
		// Res has no unit, since both Rf3 and Vr are in kN/mm.
		float Res = Rf3 / Vr;
		str1 = "Rf / Vr =";
		arr1 = new string[]{"Rf", "Vr"};
		arr2 = new float[]{Rf3, Vr};
		arr3 = new int[]{2, 2};
		str4 =  cms.StrFormu(str1, arr1, arr2, arr3, 2);
		cms.FormStr0 (ref n3, str3,
			" R@f@ / V@r@ = ", str4, cms.Format0(Res, 2));
		// Whichever of the three methods yields the largest ratio leaves it in Res1, unless Res1
		// already held a higher value.
		if(Res > Res1) Res1 = Res;
	}
}
