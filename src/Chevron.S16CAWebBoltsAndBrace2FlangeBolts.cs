/*
 * Checks the bolted claw-angle connection between the bracing members and the gusset plate, and
 * writes each step into a running calculation report. It covers block shear of the bracing-1
 * flanges, the web bolts of bracing 1 and bracing 2, and the flange bolts of bracing 2. Each check
 * works out a demand and a capacity in kN, prints the formula, its values and the result through
 * the Commons component, then forms a ratio. The report is built by appending through FormStr0
 * with the shared n3 and str3, so the order of calls is the order of the printed lines. Every
 * check can only raise the shared Res0, which ends up holding the largest ratio found so far.
 */
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable IDE1006

public partial class Chevron : MonoBehaviour
{

	/// <summary>
	/// Block shear of one bracing-1 flange: a gross shear area along the bolt lines plus a net
	/// tension area across the flange. Worked example: n1c=3, p1c=75, eb=40, t1=12 gives Agv =
	/// 2*(2*75+40)*12 = 4560 mm2. With b1=200, tp=12, g1c=50, dh=22, Ant = (200-12-100-22)*12 = 792
	/// mm2.
	/// </summary>
	void CAFlangeBlockShear1(int n1c, float g1c, float p1c, float tp, float eb, float b1, float t1,  float dh, float Fy, float Fu, float A2, float Pf1)
	{
		// Local buffers are reused for every printed step. a holds the symbol names, b their
		// values in the same order, and c one int per name. The last argument to StrFormu equals
		// the array length in each call.
		string[] a; float[] b; int[] c; string d; string e;//<Tooltip001>
		// The Commons component is looked up on the object named "Main Camera" on each call. If
		// that object or component is absent, Coon is null and the first FormStr0 call fails.
		Commons Coon = GameObject.Find("Main Camera").GetComponent<Commons>();
		Coon.FormStr0(ref n3, str3, "-");
		Coon.FormStr0(ref n3, str3, "  # Block Shear for Bracing -1 Flanges with Claw Angles:# "
			+ " *Cl. 13.11* ");//<Tooltip!-- End -->
		// n1c-1 gives the number of pitches between bolts in a line; eb adds the end distance. The
		// factor 2 counts both shear planes of the block.
		float Agv = 2f * ((n1c - 1) * p1c + eb) * t1;//<Tooltip002>
		d = "  2 x [(n1c - 1) x p1c + eb] x t1 = ";
		a = new string[] { "n1c", "p1c", "eb", "t1" };
		b = new float[] { n1c, p1c, eb, t1 };
		c = new int[] { 0, 0, 0, 1};
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
			" 2[(n@1c@ - 1). p@1c@ + e@b@] . t@1@  = ", e, Coon.Format0(Agv, 1), " mm^2^");//<Tooltip!-- End -->
		// Flange width less the plate thickness, two gauges and one hole diameter, times
		// thickness. A wide gauge can make this zero or negative, and nothing here guards against
		// that.
		float Ant = (b1 - tp - 2f * g1c - dh) * t1;//<Tooltip003>
		d = " (b1 - tp - 2 x g1c - dh) x t1 =";
		a = new string[] { "dh", "t1", "g1c", "b1", "tp" };
		b = new float[] { dh, t1, g1c, b1, tp };
		c = new int[] { 1, 1, 0, 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 5);
		Coon.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
			" (b@1@ - t@p@ -2g@1c@ - d@h@). t@1@ = ", e, Coon.Format0(Ant, 1), " mm^2^");//<Tooltip!-- End -->
		// Resistance with 0.75 resistance factor, a tension factor of 1.0 and the shear path using
		// the mean of Fy and Fu. The division by 1000 turns N into kN. Example continued with
		// Fy=350, Fu=450: 0.75*(792*450 + 0.6*4560*400)/1000 = 0.75*(356400+1094400)/1000 = 1088.1
		// kN.
		float Vr1 = 0.75f * (1f * Ant * Fu + 0.6f * Agv * (Fy + Fu) / 2f) / 1000f;//<Tooltip004>
		d = " 0.75 x [1.0 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
		a = new string[] { "Ant", "Fu", "Agv", "Fy" };
		b = new float[] { Ant, Fu, Agv, Fy };
		c = new int[] {1, 0, 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " V@r@ = ",
			" !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", e, Coon.Format0(Vr1, 1), " kN");//<Tooltip!-- End -->
		// The flange's share of the axial force is |Pf1| scaled by the area ratio b1*t1/A2, then
		// divided by the capacity. For example, Pf1=-1000, b1*t1=2400 and A2=8000 give 300/1088.1
		// = 0.28. Abs makes tension and compression give the same ratio. A2=0 or Vr1=0 yields
		// infinity or NaN under float rules.
		float R5 = Mathf.Abs(Pf1) * b1 * t1 / A2 / Vr1;//<Tooltip005>
		d = " |Pf1| x b1 x t1 / (A2 x Vr) =";
		a = new string[] { "Pf1", "Vr", "A2", "b1", "t1" };
		b = new float[] { Pf1, Vr1, A2, b1, t1 };
		c = new int[] { 1, 1, 1, 1, 1 };
		e = Coon.StrFormu(d, a, b, c, 5);
		Coon.FormStr0(ref n3, str3, " P@f1@. b@1@ .t@1@ / (A@2@ . V@r@) = ", e, Coon.Format0(R5, 2));//<Tooltip!-- End -->
		// Res0 is only ever raised here, never reset, so a smaller ratio leaves the earlier
		// maximum in place.
		if (R5 > Res0) { Res0 = R5; }
	}

	/// <summary>
	/// Web bolts between claw angles and bracing 2. Each bolt works in double shear through two
	/// angles, so the bolt and angle terms carry a factor of 2. The bracing and gusset bearing
	/// terms do not carry it.
	/// </summary>
	void CAWebBolt2(float tca2, float e2, float w2, int n2c, float d0, float tp, float Fyp, float Fup, float Fy, float Fu, float Fya, float Fua, float Fub, float Pf2)
	{
		string[] a; float[] b; int[] c; string d; string e;

		// Web

		Commons Coon = GameObject.Find("Main Camera").GetComponent<Commons>();
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip006>
		Coon.FormStr0(ref n3, str3, "  # Check Bolts between Claw Angles and Bracing - 2 Web#");//<Tooltip!-- End -->
		// Force per bolt and per shear plane: |Pf2| split over n2c bolts and two planes. For
		// example, Pf2=600 and n2c=3 give 100 kN. n2c=0 gives infinity through float division.
		float Vfb = Mathf.Abs(Pf2) / n2c / 2f;//<Tooltip007>
		d = " |Pf2| / (2 x n2c) = ";
		a = new string[] { "Pf2", "n2c" };
		b = new float[] { Pf2, n2c };
		c = new int[] { 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 2);
		Coon.FormStr0(ref n3, str3, " V@fb@ = ", " P@f2@ / (2 n@2c@) = ", e, Coon.Format0(Vfb, 1), " kN");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");
		Coon.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
		// 0.672 = 2*0.6*0.8*0.7, which is the factors printed in the next line multiplied out.
		// Dividing by 4000 combines the /4 of the circle area with /1000 to kN. Example: Fub=825,
		// d0=20 gives 0.672*825*3.1416*400/4000 = 174.2 kN.
		float R1 = 0.672f * Fub * Mathf.PI * d0 * d0 / 4000;//<Tooltip008>
		d = " 2 x 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
		a = new string[] { "Fub", "d0" }; b = new float[] { Fub, d0 };
		c = new int[] { 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 2);
		Coon.FormStr0(ref n3, str3, " V@rb1@ = ", " 2 (0.6) !f!@b@ (1)(0.7) F@ub@.!p!.d@0@^2^ / 4 = ",
			e, Coon.Format0(R1, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");
		Coon.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
		// 4.8 = 2*3*0.8, for bearing on both angle legs. Example: tca2=10, d0=20, Fua=450 gives
		// 432 kN.
		float R2 = 4.8f * tca2 * d0 * Fua / 1000f;
		d = " 2 x 3  x 0.8 x tca2 x d0 x Fua /1,000 = ";
		a = new string[] { "tca2", "d0", "Fua" };
		b = new float[] { tca2, d0, Fua };
		c = new int[] { 2, 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 3);
		Coon.FormStr0(ref n3, str3, " V@rb2@ = ", " 2 (3) !f!@br@. t@ca2@. d@0@. F@ua@  = ", e, Coon.Format0(R2, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip011>
		Coon.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
		// Bearing on the single bracing web of thickness w2, so 3*0.8 = 2.4 without the factor 2.
		float R3 = 2.4f * w2 * d0 * Fu / 1000f;
		d = " 3 x 0.8 x w2 x d0 x Fu /1,000 = ";
		a = new string[] { "w2", "d0", "Fu" };
		b = new float[] { w2, d0, Fu };
		c = new int[] { 1, 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 3);
		Coon.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. w@2@. d@0@. F@u@  = ", e, Coon.Format0(R3, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip013>
		Coon.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
		// 1.8 = 2*2*0.6*0.75, covering two tear-out planes in each of two angles. Dividing by 2000
		// averages Fya and Fua and converts to kN. Example: e2=40, tca2=10, Fya=350, Fua=450 gives
		// 1.8*40*10*800/2000 = 288 kN.
		float R4 = 1.8f * e2 * tca2 * (Fya + Fua) / 2000f;
		d = " 2 x 2 x 0.6 x 0.75 x e2 x tca2 x (Fya + Fua) / 2,000 = ";
		a = new string[] { "tca2", "Fya", "Fua", "e2" };
		b = new float[] { tca2, Fya, Fua, e2 };
		c = new int[] { 2, 0, 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (2) (0.6)!f!@u@ . e@2@ . t@ca2@. (F@ya@ + F@ua@)/2 = ",
			e, Coon.Format0(R4, 0), " kN, *Cl. 13.11* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip015>
		Coon.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
		// 0.9 = 2*0.6*0.75, covering two planes in the single web. The same /2000 averaging and kN
		// conversion applies as in the angle tear-out.
		float R4a = 0.9f * e2 * w2 * (Fy + Fu) / 2000f;
		d = " 2 x 0.6 x 0.75 x e2 x w2 x (Fy + Fu) / 2,000 = ";
		a = new string[] { "w2", "Fy", "Fu", "e2" };
		b = new float[] { w2, Fy, Fu, e2 };
		c = new int[] { 1, 0, 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " V@rb5@ = ", " 2(0.6).!f!@u@. e@2@ . w@2@. (F@y@ + F@u@)/2 = ",
			e, Coon.Format0(R4a, 0), " kN, *Cl. 13.11*");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip017>
		Coon.FormStr0(ref n3, str3, "-");
		Coon.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
		// Gusset plate bearing uses the plate's own ultimate strength Fup and thickness tp.
		float R3a = 2.4f * tp * d0 * Fup / 1000f;
		d = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
		a = new string[] { "tp", "d0", "Fup" };
		b = new float[] { tp, d0, Fup };
		c = new int[] {  1, 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 3);
		Coon.FormStr0(ref n3, str3, " V@rb6@ = ", " 3!f!@br@. t@p@. d@0@. F@up@  = ", e, Coon.Format0(R3a, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip019>
		Coon.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
		// Tear-out of the gusset plate edge, built like the bracing tear-out but with plate
		// properties Fyp and Fup.
		float R4b = 0.9f * e2 * tp * (Fyp + Fup) / 2000f;
		d = " 2 x 0.6 x 0.75 x e2 x tp x (Fyp + Fup) / 2,000 = ";
		a = new string[] { "tp", "Fyp", "Fup", "e2" };
		b = new float[] { tp, Fyp, Fup, e2 };
		c = new int[] { 1, 0, 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " V@rb7@ = ", " 2(0.6).!f!@u@. e@2@ . t@p@. (F@yp@ + F@up@)/2 = ", e, Coon.Format0(R4b, 0), " kN, *Cl. 13.11*");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip021>
		// The governing bolt capacity is the smallest of the seven resistances. The order of the
		// checks does not change the result. A NaN in any R after R1 fails every comparison and is
		// skipped.
		float Vrb = R1;
		if (R2 < Vrb) { Vrb = R2; }
		if (R3 < Vrb) { Vrb = R3; }
		if (R4 < Vrb) { Vrb = R4; }
		if (R4a < Vrb) { Vrb = R4a; }
		if (R3a < Vrb) { Vrb = R3a; }
		if (R4b < Vrb) { Vrb = R4b; }

		// Here e first holds the template and is then overwritten with the filled-in string. The b
		// order (R1, R2, R3, R4, R4a, R3a, R4b) follows the printed labels Vrb1 to Vrb7.
		e = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
		a = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7" };
		b = new float[] { R1, R2, R3, R4, R4a, R3a, R4b };
		c = new int[] { 0, 0, 0, 0, 0, 0, 0 };
		e = Coon.StrFormu(e, a, b, c, 7);
		Coon.FormStr0(ref n3, str3, " Shear resistance for one bolt:  V@rb@ = ",
			" Min. [V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@,  V@rb6@, V@rb7@ ] = ",
			e, Coon.Format0(Vrb, 1), " kN");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip023>
		// Demand over capacity: a value above 1 means the bolt group is overstressed. Vrb=0, for
		// example from d0=0, makes this infinity.
		float RA = Vfb / Vrb;
		e = " Vfb / Vrb =";
		a = new string[] { "Vfb", "Vrb" };
		b = new float[] { Vfb, Vrb };
		c = new int[] { 1,1 };
		e = Coon.StrFormu(e, a, b, c, 2);
		Coon.FormStr0(ref n3, str3, " C@fb@ / V@rb@ = ", e,
			Coon.Format0(RA, 2));//<Tooltip!-- End -->
		if (RA > Res0) { Res0 = RA; }
	}

	/// <summary>
	/// Same sequence of checks as the bracing-2 web method, applied to bracing 1 with tca1, e1, w1,
	/// n1c and Pf1. The two methods must be kept in step when formulas change.
	/// </summary>
	void CAWebBolt1(float tca1, float e1, float w1, int n1c, float d0, float tp, float Fyp, float Fup, float Fy, float Fu, float Fya, float Fua, float Fub, float Pf1)
	{
		string[] a; float[] b; int[] c; string d; string e;

		// Web

		Commons Coon = GameObject.Find("Main Camera").GetComponent<Commons>();
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip006>
		Coon.FormStr0(ref n3, str3, "  # Check Bolts between Claw Angles and Bracing - 1 Web#");//<Tooltip!-- End -->
		// |Pf1| is shared over n1c bolts and two shear planes. n1c=0 gives infinity.
		float Vfb = Mathf.Abs(Pf1) / n1c / 2f;//<Tooltip007>
		d = " |Pf1| / (2 x n1c) = ";
		a = new string[] { "Pf1", "n1c" };
		b = new float[] { Pf1, n1c };
		c = new int[] { 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 2);
		Coon.FormStr0(ref n3, str3, " V@fb@ = ", " P@f1@ / (2 n@1c@) = ", e, Coon.Format0(Vfb, 1), " kN");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");
		Coon.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
		// Double-shear bolt resistance, 0.672 = 2*0.6*0.8*0.7, with /4000 for the circle area and
		// the kN conversion.
		float R1 = 0.672f * Fub * Mathf.PI * d0 * d0 / 4000;//<Tooltip008>
		d = " 2 x 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
		a = new string[] { "Fub", "d0" }; b = new float[] { Fub, d0 };
		c = new int[] { 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 2);
		Coon.FormStr0(ref n3, str3, " V@rb1@ = ", " 2 (0.6) !f!@b@ (1)(0.7) F@ub@.!p!.d@0@^2^ / 4 = ",
			e, Coon.Format0(R1, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");
		Coon.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
		// 4.8 = 2*3*0.8 for bearing on both claw angles of thickness tca1.
		float R2 = 4.8f * tca1 * d0 * Fua / 1000f;
		d = " 2 x 3  x 0.8 x tca1 x d0 x Fua /1,000 = ";
		a = new string[] { "tca1", "d0", "Fua" };
		b = new float[] { tca1, d0, Fua };
		c = new int[] { 2, 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 3);
		Coon.FormStr0(ref n3, str3, " V@rb2@ = ", " 2 (3) !f!@br@. t@ca1@. d@0@. F@ua@  = ", e, Coon.Format0(R2, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip011>
		Coon.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
		float R3 = 2.4f * w1 * d0 * Fu / 1000f;
		d = " 3 x 0.8 x w1 x d0 x Fu /1,000 = ";
		a = new string[] { "w1", "d0", "Fu" };
		b = new float[] { w1, d0, Fu };
		c = new int[] { 1, 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 3);
		Coon.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. w@1@. d@0@. F@u@  = ", e, Coon.Format0(R3, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip013>
		Coon.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
		// 1.8 = 2*2*0.6*0.75, covering two tear-out planes in each of two angles, with /2000 for
		// the strength average and kN.
		float R4 = 1.8f * e1 * tca1 * (Fya + Fua) / 2000f;
		d = " 2 x 2 x 0.6 x 0.75 x e1 x tca1 x (Fya + Fua) / 2,000 = ";
		a = new string[] { "tca1", "Fya", "Fua", "e1" };
		b = new float[] { tca1, Fya, Fua, e1 };
		c = new int[] { 2, 0, 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (2) (0.6)!f!@u@ . e@1@ . t@ca1@. (F@ya@ + F@ua@)/2 = ",
			e, Coon.Format0(R4, 0), " kN, *Cl. 13.11* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip015>
		Coon.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
		// Tear-out of the bracing-1 web, using two planes in one thickness w1.
		float R4a = 0.9f * e1 * w1 * (Fy + Fu) / 2000f;
		d = " 2 x 0.6 x 0.75 x e1 x w1 x (Fy + Fu) / 2,000 = ";
		a = new string[] { "w1", "Fy", "Fu", "e1" };
		b = new float[] { w1, Fy, Fu, e1 };
		c = new int[] { 1, 0, 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " V@rb5@ = ", " 2(0.6).!f!@u@. e@1@ . w@1@. (F@y@ + F@u@)/2 = ",
			e, Coon.Format0(R4a, 0), " kN, *Cl. 13.11*");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip017>
		Coon.FormStr0(ref n3, str3, "-");
		Coon.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
		float R3a = 2.4f * tp * d0 * Fup / 1000f;
		d = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
		a = new string[] { "tp", "d0", "Fup" };
		b = new float[] { tp, d0, Fup };
		c = new int[] {  1, 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 3);
		Coon.FormStr0(ref n3, str3, " V@rb6@ = ", " 3!f!@br@. t@p@. d@0@. F@up@  = ", e, Coon.Format0(R3a, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip019>
		Coon.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
		float R4b = 0.9f * e1 * tp * (Fyp + Fup) / 2000f;
		d = " 2 x 0.6 x 0.75 x e1 x tp x (Fyp + Fup) / 2,000 = ";
		a = new string[] { "tp", "Fyp", "Fup", "e1" };
		b = new float[] { tp, Fyp, Fup, e1 };
		c = new int[] { 1, 0, 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " V@rb7@ = ", " 2(0.6).!f!@u@. e@1@ . t@p@. (F@yp@ + F@up@)/2 = ",
			e, Coon.Format0(R4b, 0), " kN, *Cl. 13.11*");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip021>
		// The governing resistance is the minimum of the seven values, in the same order as the
		// bracing-2 web method.
		float Vrb = R1;
		if (R2 < Vrb) { Vrb = R2; }
		if (R3 < Vrb) { Vrb = R3; }
		if (R4 < Vrb) { Vrb = R4; }
		if (R4a < Vrb) { Vrb = R4a; }
		if (R3a < Vrb) { Vrb = R3a; }
		if (R4b < Vrb) { Vrb = R4b; }

		e = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
		a = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7" };
		b = new float[] { R1, R2, R3, R4, R4a, R3a, R4b };
		c = new int[] { 0, 0, 0, 0, 0, 0, 0 };
		e = Coon.StrFormu(e, a, b, c, 7);
		Coon.FormStr0(ref n3, str3, " Shear resistance for one bolt:  V@rb@ = ",
			" Min. [V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@,  V@rb6@, V@rb7@ ] = ",
			e, Coon.Format0(Vrb, 1), " kN");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip023>
		// Ratio of per-bolt demand to governing resistance. It feeds the shared Res0 maximum
		// below.
		float RA = Vfb / Vrb;
		e = " Vfb / Vrb =";
		a = new string[] { "Vfb", "Vrb" };
		b = new float[] { Vfb, Vrb };
		c = new int[] { 1,1 };
		e = Coon.StrFormu(e, a, b, c, 2);
		Coon.FormStr0(ref n3, str3, " C@fb@ / V@rb@ = ", e,
			Coon.Format0(RA, 2));//<Tooltip!-- End -->
		if (RA > Res0) { Res0 = RA; }
	}

	/// <summary>
	/// Flange bolts between claw angles and bracing 2. Each bolt here is taken in single shear, so
	/// the bolt term is half the web value. Only the flange's area share of the axial force is
	/// applied.
	/// </summary>
	void CAFlangeBolt2(float tca2, float e2, float t2, int n2c, float d0, float tp, float Fyp, float Fup, float b2, float A2, float Fy, float Fu, float Fya, float Fua, float Fub, float Pf2)
	{
		string[] a; float[] b; int[] c; string d; string e;

		// Flanges

		Commons Coon = GameObject.Find("Main Camera").GetComponent<Commons>();
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip100>
		Coon.FormStr0(ref n3, str3, "  # Check Bolts between Claw Angles and Bracing-2 Flanges#");//<Tooltip!-- End -->
		// The flange force |Pf2|*b2*t2/A2 is shared over n2c bolts and halved once more. Example:
		// Pf2=600, b2*t2=2400, A2=8000, n2c=3 gives 180/3/2 = 30 kN.
		float Vfb = Mathf.Abs(Pf2) * b2 * t2 / A2 / n2c / 2f;//<Tooltip101>
		d = " |Pf2| x b2 x t2 / (2 x A2 x n2c) = ";
		a = new string[] { "Pf2", "n2c", "A2", "b2", "t2" };
		b = new float[] { Pf2, n2c, A2, b2, t2 };
		c = new int[] { 1, 0, 1, 1, 1 };
		e = Coon.StrFormu(d, a, b, c, 5);
		Coon.FormStr0(ref n3, str3, " V@fb@ = ", " P@f2@. b@2@. t@2@ / (2 A@2@. n@2c@) = ", e, Coon.Format0(Vfb, 1), " kN");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");
		Coon.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
		// 0.336 = 0.6*0.8*0.7, one shear plane. Example: Fub=825, d0=20 gives about 87.1 kN, half
		// the double-shear value.
		float R1 = 0.336f * Fub * Mathf.PI * d0 * d0 / 4000;//<Tooltip102>
		d = " 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
		a = new string[] { "Fub", "d0" }; b = new float[] { Fub, d0 };
		c = new int[] { 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 2);
		Coon.FormStr0(ref n3, str3, " V@rb1@ = ", " 0.6 !f!@b@ (1)(0.7) F@ub@.!p!.d@0@^2^ / 4 = ",
			e, Coon.Format0(R1, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");
		Coon.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
		// Bearing on one angle: 3*0.8 = 2.4, with no factor 2 as in the web methods.
		float R2 = 2.4f * tca2 * d0 * Fua / 1000f;//<Tooltip103>
		d = " 3 x 0.8 x tca2 x d0 x Fua /1,000 = ";
		a = new string[] { "tca2", "d0", "Fua" };
		b = new float[] { tca2, d0, Fua };
		c = new int[] { 2, 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 3);
		Coon.FormStr0(ref n3, str3, " V@rb2@ = ", " 3 !f!@br@. t@ca2@. d@0@. F@ua@  = ", e, Coon.Format0(R2, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip105>
		Coon.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
		// Bearing on the bracing flange uses its thickness t2 in place of a web thickness.
		float R3 = 2.4f * t2 * d0 * Fu / 1000f;
		d = " 3 x 0.8 x t2 x d0 x Fu /1,000 = ";
		a = new string[] { "t2", "d0", "Fu" };
		b = new float[] { t2, d0, Fu };
		c = new int[] { 1, 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 3);
		Coon.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. t@2@. d@0@. F@u@  = ", e, Coon.Format0(R3, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip107>
		Coon.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
		// Factor 0.9 here, against 1.8 for the angle edge in the web methods. Example: e2=40,
		// tca2=10, Fya=350, Fua=450 gives 144 kN.
		float R4 = 0.9f * e2 * tca2 * (Fya + Fua) / 2000f;
		d = " 2 x 0.6 x 0.75 x e2 x tca2 x (Fya + Fua) / 2,000 = ";
		a = new string[] { "tca2", "Fya", "Fua", "e2" };
		b = new float[] { tca2, Fya, Fua, e2 };
		c = new int[] { 2, 0, 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (0.6)!f!@u@ . e@2@ . t@ca2@. (F@ya@ + F@ua@)/2 = ",
			e, Coon.Format0(R4, 0), " kN, *Cl. 13.11* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip109>
		Coon.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
		// Tear-out of the bracing-2 flange edge, with two planes in thickness t2.
		float R4a = 0.9f * e2 * t2 * (Fy + Fu) / 2000f;
		d = " 2 x 0.6 x 0.75 x e2 x t2 x (Fy + Fu) / 2,000 = ";
		a = new string[] { "t2", "Fy", "Fu", "e2" };
		b = new float[] { t2, Fy, Fu, e2 };
		c = new int[] { 1, 0, 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " V@rb5@ = ", " 2(0.6).!f!@u@. e@2@ . t@2@. (F@y@ + F@u@)/2 = ",
			e, Coon.Format0(R4a, 0), " kN, *Cl. 13.11*");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip111>
		Coon.FormStr0(ref n3, str3, "-");
		Coon.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
		// Gusset plate bearing, the same expression as in the web methods.
		float R3a = 2.4f * tp * d0 * Fup / 1000f;
		d = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
		a = new string[] { "tp", "d0", "Fup" };
		b = new float[] { tp, d0, Fup };
		c = new int[] {  1, 1, 0 };
		e = Coon.StrFormu(d, a, b, c, 3);
		Coon.FormStr0(ref n3, str3, " V@rb6@ = ", " 3!f!@br@. t@p@. d@0@. F@up@  = ", e, Coon.Format0(R3a, 0), " kN, *Cl. 13.12.1.2* ");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip113>
		Coon.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
		// Gusset plate edge tear-out, the same expression as in the web methods.
		float R4b = 0.9f * e2 * tp * (Fyp + Fup) / 2000f;
		d = " 2 x 0.6 x 0.75 x e2 x tp x (Fyp + Fup) / 2,000 = ";
		a = new string[] { "tp", "Fyp", "Fup", "e2" };
		b = new float[] { tp, Fyp, Fup, e2 };
		c = new int[] { 1, 0, 0, 1 };
		e = Coon.StrFormu(d, a, b, c, 4);
		Coon.FormStr0(ref n3, str3, " V@rb7@ = ", " 2(0.6).!f!@u@. e@2@ . t@p@. (F@yp@ + F@up@)/2 = ",
			e, Coon.Format0(R4b, 0), " kN, *Cl. 13.11*");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip115>
		// The minimum of the seven flange resistances governs the bolt.
		float Vrb = R1;
		if (R2 < Vrb) { Vrb = R2; }
		if (R3 < Vrb) { Vrb = R3; }
		if (R4 < Vrb) { Vrb = R4; }
		if (R4a < Vrb) { Vrb = R4a; }
		if (R3a < Vrb) { Vrb = R3a; }
		if (R4b < Vrb) { Vrb = R4b; }

		e = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
		a = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7" };
		b = new float[] { R1, R2, R3, R4, R4a, R3a, R4b };
		c = new int[] { 0, 0, 0, 0, 0, 0, 0 };
		e = Coon.StrFormu(e, a, b, c, 7);
		Coon.FormStr0(ref n3, str3, " Shear resistance for one bolt:  V@rb@ = ",
			" Min. [V@rb1@,  V@rb2@,  V@rb3@, V@rb4@, V@rb5@, V@rb6@, V@rb7@] = ",
			e, Coon.Format0(Vrb, 1), " kN");//<Tooltip!-- End -->
		Coon.FormStr0(ref n3, str3, "-");//<Tooltip117>
		// Ratio of flange bolt demand to capacity. It raises Res0 only when it exceeds the current
		// value.
		float RA = Vfb / Vrb;
		e = " Vfb / Vrb =";
		a = new string[] { "Vfb", "Vrb" };
		b = new float[] { Vfb, Vrb };
		c = new int[] { 1, 1 };
		e = Coon.StrFormu(e, a, b, c, 2);
		Coon.FormStr0(ref n3, str3, " C@fb@ / V@rb@ = ", e,
			Coon.Format0(RA, 2));//<Tooltip!-- End -->
		if (RA > Res0) { Res0 = RA; }
	}

}
