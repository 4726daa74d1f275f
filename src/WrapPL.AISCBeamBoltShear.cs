/*
 * Checks a group of bolts through a connecting angle and beam web, once for the part of force Pu
 * given by sin(a) and once for the part given by cos(a). Each public method splits |Pu| into a
 * per-bolt force, computes four per-bolt resistances under the LRFD or ASD branch, takes their
 * minimum and reports the ratio of force to resistance. Every report line goes through the Commons
 * component on the "Main Camera" object, with the class fields n3 (passed by reference) and str3,
 * so lines appear in call order. Both methods raise the shared field Res0 when their ratio is
 * larger, so Res0 holds the largest ratio seen since it was last set. USBoltBeam2 uses sin(a), n2,
 * wh and e2, and USBoltBeam1 uses cos(a), n1, wv and e1; otherwise their steps match.
 */
using global::System;

using global::System.Collections;

using global::System.Collections.Generic;

using global::System.IO;

using global::UnityEngine;

using global::UnityEngine.UI;

using global::System.IO;

using global::System.Diagnostics;





public partial class WrapPL : MonoBehaviour

{


	//'*********** USBoltBeam2  

	public void USBoltBeam2(bool optLRFD, float Pu, int n2, float d0, float Fub, float a, float Fyp, float Fup, float Fu, float ta, float wh, float e2)

	{

		// VcbX, VcbY, VcbZ and VcbQ are the four per-bolt resistances (bolt shear, angle bearing,
		// web bearing, tear-out); Prb is the per-bolt force and r is Prb over their minimum.
		float VcbX, VcbY, VcbZ, VcbQ, VcbMin, Prb, r;

		// Nm, Vl and Dg are parallel arrays of names, values and integers passed to StrFormu
		// together with swk2. In every call here the last argument equals their length.
		string[] Nm;

		float[] Vl;

		int[] Dg;

		string swk2, SvrbL;

		// Looked up by name on each call. If no "Main Camera" object is found, or it has no
		// Commons component, the next line throws before anything is written.
		Commons C0 = GameObject.Find("Main Camera").GetComponent<Commons>();
		C0.FormStr0(ref n3, str3, "-");
		C0.FormStr0(ref n3, str3, "  # Bolt Shear for Beam-2:#");

		// Converts degrees with 3.14 in place of pi and divides the sine share of |Pu| evenly over
		// n2 bolts. Example: Pu = -100, a = 30, n2 = 4 gives sin about 0.5, so Prb is about 12.5
		// kips. With n2 = 0, the float division gives infinity.
		Prb = Mathf.Abs(Pu) * Mathf.Sin(a * 3.14f / 180) / n2;
		swk2 = " |Pu| x sin(a) / n2 = ";
		Nm = new string[] { "Pu", "n2", "a" };
		Vl = new float[] { Pu, n2, a };
		Dg = new int[] { 1, 0, 0 };
		SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 3);

		// Only the label differs between branches, Pu for LRFD and Pa for ASD. The same |Pu| value
		// is used either way.
		if (optLRFD == true)
			C0.FormStr0(ref n3, str3, "     P@rb@ = ", " P@u@ . sin(!a!) / n@2@ = ", SvrbL, C0.Format0(Prb, 1), " kips");
		else
			C0.FormStr0(ref n3, str3, "     P@rb@ = ", " P@a@ . sin(!a!) / n@2@ = ", SvrbL, C0.Format0(Prb, 1), " kips");

		// The LRFD branch folds the 0.75 factor into its constants: 0.3 = 0.4 x 0.75, 1.8 = 2.4 x
		// 0.75 and 0.9 = 2 x 0.75 x 0.6. The ASD branch instead divides the unfactored expression
		// by 2.
		if (optLRFD == true)  //*** LRFD
		{
			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
			// Shear on one bolt's circular area. Example: Fub = 60, d0 = 0.75 gives an area of
			// 0.4418, so VcbX = 0.3 x 60 x 0.4418 = 7.95 kips.
			VcbX = 0.3f * Fub * 3.1415927f * d0 * d0 / 4;
			swk2 = "  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
			Nm = new string[] { "Fub", "d0" };
			Vl = new float[] { Fub, d0 };
			Dg = new int[] { 0, 3 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 2);
			C0.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ =", "  0.4 !f! (1) F@ub@. !p! . d@0@^2^ / 4 = ", SvrbL, C0.Format0(VcbX, 1), " kips, *J3-1* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * connecting angle Bearing Resistance * ");
			// Bearing on the angle, from thickness times diameter times Fup. Example: ta = 0.375,
			// d0 = 0.75, Fup = 58 gives 1.8 x 0.375 x 0.75 x 58 = 29.4 kips.
			VcbY = 1.8f * ta * d0 * Fup;
			swk2 = " 2.4 x 0.75 x ta x d0 x Fup = ";
			Nm = new string[] { "d0", "Fup", "ta" };
			Vl = new float[] { d0, Fup, ta };
			Dg = new int[] { 3, 0, 3 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 3);
			C0.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@a@. d@0@ F@up@  = ", SvrbL, C0.Format0(VcbY, 1), " kips, *J3-6a* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Beam Web Bearing Resistance * ");
			// Same bearing form as VcbY, but with wh and Fu in place of ta and Fup.
			VcbZ = 1.8f * wh * d0 * Fu;
			swk2 = " 2.4 x 0.75 x wh x d0 x Fu = ";
			Nm = new string[] { "wh", "d0", "Fu" };
			Vl = new float[] { wh, d0, Fu };
			Dg = new int[] { 3, 3, 0 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 3);
			C0.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@h@. d@0@. F@u@  = ", SvrbL, C0.Format0(VcbZ, 1), " kips, *J3-6a* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connecting Angle * ");
			// Clear edge distance is e2 minus half of (d0 + 0.06). Example: e2 = 1.25, d0 = 0.75
			// gives 1.25 - 0.405 = 0.845, and with ta = 0.375, Fup = 58, VcbQ = 0.9 x 0.845 x
			// 0.375 x 58 = 16.5 kips. If e2 < (d0 + 0.06)/2, the value is negative.
			VcbQ = 0.9f * (e2 - (d0 + 0.06f) / 2) * ta * Fup;
			swk2 = " 2 x 0.75 x 0.6 [e2 - (d0 + 0.06) / 2] x ta x Fup = ";
			Nm = new string[] { "ta", "d0", "Fup", "e2" };
			Vl = new float[] { ta, d0, Fup, e2 };
			Dg = new int[] { 3, 3, 0, 2 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 4);
			C0.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 !f! (0.6)[e@2@ - d@h@/2]. t@a@. F@up@ = ", SvrbL, C0.Format0(VcbQ, 1), " kips, *J4-5* ");
		}
		else //'*** ASD
		{
			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
			// The ASD bolt shear divides by 4 for the area and by 2 as the safety factor. With Fub
			// = 60, d0 = 0.75, VcbX = 0.4 x 60 x 0.4418 / 2 = 5.30 kips.
			VcbX = 0.4f * Fub * 3.1415927f * d0 * d0 / 4 / 2;
			swk2 = "  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
			Nm = new string[] { "Fub", "d0" };
			Vl = new float[] { Fub, d0 };
			Dg = new int[] { 0, 3 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 2);
			C0.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ =", "  0.4 (1) F@ub@. !p! . d@0@^2^ / (4 &Omega;) = ", SvrbL, C0.Format0(VcbX, 1), " kips, *J3-1* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * connecting angle Bearing Resistance * ");
			// The ASD bearing is 2.4 x ... / 2, so the same example inputs give 1.2 x 0.375 x 0.75
			// x 58 = 19.6 kips.
			VcbY = 2.4f * ta * d0 * Fup / 2;
			swk2 = " 2.4 x ta x d0 x Fup / 2.0 = ";
			Nm = new string[] { "d0", "Fup", "ta" };
			Vl = new float[] { d0, Fup, ta };
			Dg = new int[] { 3, 0, 3 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 3);
			C0.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@a@. d@0@. F@up@ / &Omega; = ", SvrbL, C0.Format0(VcbY, 1), " kips, *J3-6a* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Beam Web Bearing Resistance * ");
			VcbZ = 2.4f * wh * d0 * Fu / 2;
			swk2 = " 2.4 x wh x d0 x Fu / 2.0 = ";
			Nm = new string[] { "wh", "d0", "Fu" };
			Vl = new float[] { wh, d0, Fu };
			Dg = new int[] { 3, 3, 0 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 3);
			C0.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@h@. d@0@. F@u@ / &Omega; = ", SvrbL, C0.Format0(VcbZ, 1), " kips, *J3-6a* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connecting Angle * ");
			// ASD tear-out is 1.2 x clear distance x ta x Fup / 2. With the same inputs it gives
			// 0.6 x 0.845 x 0.375 x 58 = 11.0 kips.
			VcbQ = 1.2f * (e2 - (d0 + 0.06f) / 2) * ta * Fup / 2;
			swk2 = " 2 x 0.6 x [e2 - (d0 + 0.06) / 2] x ta x Fup / 2.0 = ";
			Nm = new string[] { "ta", "d0", "Fup", "e2" };
			Vl = new float[] { ta, d0, Fup, e2 };
			Dg = new int[] { 3, 3, 0, 2 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 4);
			C0.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6)[e@2@ - d@h@/2]. t@a@. F@up@ / &Omega; = ", SvrbL, C0.Format0(VcbQ, 1), " kips, *J4-5* ");
		}

		C0.FormStr0(ref n3, str3, "-");
		// The minimum is taken in the order X, Y, Z, Q with strict less-than, so a tie keeps the
		// earlier value. A negative tear-out value always wins here.
		VcbMin = VcbX;
		if (VcbY < VcbMin) VcbMin = VcbY;
		if (VcbZ < VcbMin) VcbMin = VcbZ;
		if (VcbQ < VcbMin) VcbMin = VcbQ;

		swk2 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4] =";
		Nm = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4" };
		Vl = new float[] { VcbX, VcbY, VcbZ, VcbQ };
		Dg = new int[] { 1, 1, 1, 1 };
		SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 4);
		C0.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@] = ", SvrbL,
			C0.Format0(VcbMin, 1), " kips");

		C0.FormStr0(ref n3, str3, "-");
		// If VcbMin is zero the ratio is infinite, and if it is negative r is negative. Example:
		// Prb = 12.5 and VcbMin = 7.95 give r = 1.57.
		r = Prb / VcbMin;
		swk2 = "  Prb / Vcb =";
		Nm = new string[] { "Prb", "Vcb" };
		Vl = new float[] { Prb, VcbMin };
		Dg = new int[] { 1, 1 };
		SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 2);
		C0.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", SvrbL, C0.Format0(r, 2));
		// Res0 is only ever raised here, never lowered, so it must be reset before a new check run
		// for it to reflect just that run. A NaN or negative r leaves it unchanged.
		if (r > Res0) Res0 = r;

		Nm = null; Vl = null; Dg = null; C0 = null;
	}

	//'*********** USBoltBeam1

	public void USBoltBeam1(bool optLRFD, float Pu, int n1, float d0, float Fub, float a, float Fyp, float Fup, float Fu, float ta, float wv, float e1)

	{

		float VcbX, VcbY, VcbZ, VcbQ, VcbMin, Prb, r;

		string[] Nm;

		float[] Vl;

		int[] Dg;

		string swk2, SvrbL;

		Commons C0 = GameObject.Find("Main Camera").GetComponent<Commons>();
		C0.FormStr0(ref n3, str3, "-");
		C0.FormStr0(ref n3, str3, "  # Bolt Shear for Beam-1 :#");

		// Uses the cosine share over n1 bolts, the counterpart of the sine share in USBoltBeam2.
		// Example: Pu = 100, a = 30, n1 = 4 gives about 0.866 x 100 / 4 = 21.7 kips.
		Prb = Mathf.Abs(Pu) * Mathf.Cos(a * 3.14f / 180) / n1;
		swk2 = " |Pu| x cos(a) / n1 = ";
		Nm = new string[] { "Pu", "n1", "a" };
		Vl = new float[] { Pu, n1, a };
		Dg = new int[] { 1, 0, 0 };
		SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 3);

		if (optLRFD == true)
			C0.FormStr0(ref n3, str3, " P@rb@ = ", " P@u@ . cos(!a!) / n@1@ = ", SvrbL, C0.Format0(Prb, 1), " kips");
		else
			C0.FormStr0(ref n3, str3, " P@rb@ = ", " P@a@ . cos(!a!) / n@1@ = ", SvrbL, C0.Format0(Prb, 1), " kips");


		// The constants match USBoltBeam2. Only the web thickness wv and the edge distance e1
		// differ.
		if (optLRFD == true)  //*** LRFD
		{
			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
			VcbX = 0.3f * Fub * 3.1415927f * d0 * d0 / 4;
			swk2 = "  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
			Nm = new string[] { "Fub", "d0" };
			Vl = new float[] { Fub, d0 };
			Dg = new int[] { 0, 3 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 2);
			C0.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ =", "  0.4 !f!.(1).F@ub@. !p!. d@0@^2^ / 4 = ", SvrbL, C0.Format0(VcbX, 1), " kips, *J3-1* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * connecting angle Bearing Resistance * ");
			VcbY = 1.8f * ta * d0 * Fup;
			swk2 = " 2.4 x 0.75 x ta x d0 x Fup = ";
			Nm = new string[] { "d0", "Fup", "ta" };
			Vl = new float[] { d0, Fup, ta };
			Dg = new int[] { 3, 0, 3 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 3);
			C0.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@a@. d@0@. F@up@  = ", SvrbL, C0.Format0(VcbY, 1), " kips, *J3-6a* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Beam Web Bearing Resistance * ");
			// Web bearing uses wv here. Example: wv = 0.3, d0 = 0.75, Fu = 65 gives 1.8 x 0.3 x
			// 0.75 x 65 = 26.3 kips.
			VcbZ = 1.8f * wv * d0 * Fu;
			swk2 = " 2.4 x 0.75 x wv x d0 x Fu = ";
			Nm = new string[] { "wv", "d0", "Fu" };
			Vl = new float[] { wv, d0, Fu };
			Dg = new int[] { 3, 3, 0 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 3);
			C0.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@v@ .d@0@ .F@u@  = ", SvrbL, C0.Format0(VcbZ, 1), " kips, *J3-6a* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connecting Angle * ");
			// Tear-out depends on e1. Example: e1 = 1.5, d0 = 0.75 gives a clear distance of
			// 1.095, so with ta = 0.375, Fup = 58, VcbQ = 0.9 x 1.095 x 0.375 x 58 = 21.4 kips.
			VcbQ = 0.9f * (e1 - (d0 + 0.06f) / 2) * ta * Fup;
			swk2 = " 2 x 0.75 x 0.6 [e1 - (d0 + 0.06) / 2] x ta x Fup = ";
			Nm = new string[] { "ta", "d0", "Fup", "e1" };
			Vl = new float[] { ta, d0, Fup, e1 };
			Dg = new int[] { 3, 3, 0, 2 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 4);
			C0.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 !f!. (0.6). [e@1@ - d@h@/2]. t@a@. F@up@ = ", SvrbL, C0.Format0(VcbQ, 1), " kips, *J4-5*  ");
		}
		else  //'*** ASD
		{
			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
			VcbX = 0.4f * Fub * 3.1415927f * d0 * d0 / 4 / 2;
			swk2 = "  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
			Nm = new string[] { "Fub", "d0" };
			Vl = new float[] { Fub, d0 };
			Dg = new int[] { 0, 3 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 2);
			C0.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ =", "  0.4(1) F@ub@. !p!. d@0@^2^ / (4 &Omega;) = ", SvrbL, C0.Format0(VcbX, 1), " kips, *J3-1* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * connecting angle Bearing Resistance * ");
			VcbY = 2.4f * ta * d0 * Fup / 2;
			swk2 = " 2.4 x ta x d0 x Fup / 2.0 = ";
			Nm = new string[] { "d0", "Fup", "ta" };
			Vl = new float[] { d0, Fup, ta };
			Dg = new int[] { 3, 0, 3 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 3);
			C0.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 t@a@. d@0@. F@up@ / &Omega;  = ", SvrbL, C0.Format0(VcbY, 1), " kips, *J3-6a* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Beam Web Bearing Resistance * ");
			VcbZ = 2.4f * wv * d0 * Fu / 2;
			swk2 = " 2.4 x wv x d0 x Fu / 2.0 = ";
			Nm = new string[] { "wv", "d0", "Fu" };
			Vl = new float[] { wv, d0, Fu };
			Dg = new int[] { 3, 3, 0 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 3);
			C0.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@v@ .d@0@ .F@u@ / &Omega;  = ", SvrbL, C0.Format0(VcbZ, 1), " kips, *J3-6a* ");

			C0.FormStr0(ref n3, str3, "-");
			C0.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connecting Angle * ");
			VcbQ = 1.2f * (e1 - (d0 + 0.06f) / 2) * ta * Fup / 2;
			swk2 = " 2 x 0.6 x [e1 - (d0 + 0.06) / 2] x ta x Fup / 2.0 = ";
			Nm = new string[] { "ta", "d0", "Fup", "e1" };
			Vl = new float[] { ta, d0, Fup, e1 };
			Dg = new int[] { 3, 3, 0, 2 };
			SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 4);
			C0.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (0.6)[e@1@ - d@h@/2]. t@a@. F@up@ / &Omega; = ", SvrbL, C0.Format0(VcbQ, 1), " kips, *J4-5*  ");
		}

		C0.FormStr0(ref n3, str3, "-");

		// The same ordered minimum as in USBoltBeam2; ties keep the earlier resistance.
		VcbMin = VcbX;
		if (VcbY < VcbMin) VcbMin = VcbY;
		if (VcbZ < VcbMin) VcbMin = VcbZ;
		if (VcbQ < VcbMin) VcbMin = VcbQ;

		swk2 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4] =";
		Nm = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4" };
		Vl = new float[] { VcbX, VcbY, VcbZ, VcbQ };
		Dg = new int[] { 1, 1, 1, 1 };
		SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 4);
		C0.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@] = ", SvrbL,
			C0.Format0(VcbMin, 1), " kips");

		C0.FormStr0(ref n3, str3, "-");
		// This ratio and the one from USBoltBeam2 feed the same Res0. Calling both methods leaves
		// Res0 at no less than the larger of the two ratios.
		r = Prb / VcbMin;
		swk2 = "  Prb / Vcb =";
		Nm = new string[] { "Prb", "Vcb" };
		Vl = new float[] { Prb, VcbMin };
		Dg = new int[] { 1, 1 };
		SvrbL = C0.StrFormu(swk2, Nm, Vl, Dg, 2);
		C0.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", SvrbL, C0.Format0(r, 2));
		if (r > Res0) Res0 = r;

		Nm = null; Vl = null; Dg = null; C0 = null;
	}

} //*** class
