/*
 * Adds to Chevron a set of capacity checks for bolted bracing connections: block shear of a
 * bracing-1 flange, block shear of the web for bracing 1 and for bracing 2, and a per-bolt check
 * for bracing-2 flanges joined with claw angles. Each method computes its areas and resistances in
 * two branches, an LRFD branch that multiplies by 0.75 and an ASD branch that divides by 2.0. It
 * writes every step as a formatted report line through the Commons component found on the Main
 * Camera object, passing the shared n3 by reference along with str3. Each method ends by dividing
 * the demand by the governing resistance and raising the shared Res0 when that ratio is larger.
 * Across a run of these calls, Res0 therefore holds the largest ratio seen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.InteropServices;

public partial class Chevron : MonoBehaviour {

	
	/// <summary>
	/// Checks block shear on one bracing-1 flange of thickness t1 and width b1, with n1c bolts at
	/// pitch p1c and end distance e1. The worked numbers used below are n1c=3, p1c=3, e1=1.5,
	/// t1=0.5, dh=0.875, b1=10, tp=0.5, g1c=2.5, Fy=50 and Fu=65.
	/// </summary>
	private void USCAFlangeBlockShear1(bool optLRFD, int n1c, float g1c, float p1c, float tp, float e1,
        float b1, float t1, float dh, float A1,
		float Fy, float Fu, float Pu1) {
		// GameObject.Find returns null when no object named Main Camera exists, and GetComponent
		// then throws. Every method here repeats this lookup on each call.
		Commons funcComm = GameObject.Find ("Main Camera").GetComponent<Commons> ();
		// The "-" line and the heading open this check's block in the report. FormStr0 takes n3 by
		// reference, so it can update the shared value with every line it writes.
		funcComm.FormStr0 (ref n3, str3, "-");
        funcComm.FormStr0(ref n3, str3, "  # Bracing-1 Flange Block Shear:#  ");
        // Two shear planes, one on each side of the bolt line, each running (n1c - 1) pitches plus
        // the end distance. Example: 2*(2*3+1.5)*0.5 = 7.5.
        float Agv= 2 * ((n1c - 1) * p1c + e1)*t1;
        string d = "  2 x [(n1c - 1) x p1c + e1] x t1 = ";
        // a, b and c are parallel arrays matched by index, not by the order the names appear in
        // the formula string d. The count passed to StrFormu equals their length in every call, so
        // adding a term means extending all three arrays and the count.
        string[] a = { "n1c", "p1c", "e1", "t1" };
        float[] b = { n1c, p1c, e1, t1 };
        int[] c = { 0, 2, 2, 3 };
        string e = funcComm.StrFormu(d, a, b, c, 4);
        funcComm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
            " 2[(n@1c@ - 1). p@1c@ + e@1@] . t@1@  = ", e, funcComm.Format0(Agv, 2), " in.^2^");
        // Removes n1c - 0.5 hole widths from each of the two shear planes. Example: 7.5 -
        // 2*0.875*2.5*0.5 = 5.3125.
        float Anv = Agv - 2 * dh * (n1c - 0.5f) * t1;
        d = " Agv - 2 x dh x (n1c - 0.5) x t1 =";
        a = new string[]{ "Agv", "dh", "t1", "n1c" };
        b = new float[]{ Agv, dh, t1, n1c };
        c = new int[]{ 2, 3, 3, 0 };
        e = funcComm.StrFormu(d, a, b, c, 4);
        funcComm.FormStr0(ref n3, str3,  " Net area in shear for block failure:  A@nv@ = ",
            " A@gv@ - 2 d@h@ . (n@1c@ - 0.5) . t@1@ = ", e, funcComm.Format0(Anv, 2), " in.^2^");
        // The tension path across the flange is width b1 less tp, less two gauges g1c, less one
        // hole. Example: (10-0.5-5-0.875)*0.5 = 1.8125.
        float Ant = ((b1 - tp - 2 * g1c - dh) * t1);
        d = " (b1 - tp - 2 x g1c - dh) x t1 =";
        a = new string[]{ "dh", "t1", "g1c", "b1", "tp" };
        b = new float[]{ dh, t1, g1c, b1, tp };
        c = new int[]{ 3, 3, 2, 2, 2 };
        e = funcComm.StrFormu(d, a, b, c, 5);
        funcComm.FormStr0(ref n3, str3,  " Net area in tension for block failure:  A@nt@ = ",
            " (b@1@ - t@p@ - 2 g@1c@ - d@h@). t@1@ = ", e, funcComm.Format0(Ant, 2), " in.^2^");
		float Rn1, Rn2;
		if (optLRFD) {
			// Rn1 pairs tension rupture on Ant with yielding on the gross shear area (0.6 Agv Fy).
			// Example: 0.75*(1.8125*65 + 0.6*7.5*50) = 0.75*342.8125 = 257.1 kips.
			Rn1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            // The numeric factors live only in the code, while d and the display string repeat
            // them as text (the LRFD display labels 0.75 as !f!, the ASD one labels 2.0 as
            // &Omega;). Changing a factor needs both strings edited to match.
            d = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            a = new string[]{ "Ant", "Fy", "Agv", "Fu" };
            b = new float[]{ Ant, Fy, Agv, Fu };
            c = new int[]{ 2, 0, 2, 0 };
            e = funcComm.StrFormu(d, a, b, c, 4);
			funcComm.FormStr0 (ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", e, funcComm.Format0 (Rn1, 1), " kips, *J4-5* ");
			// Rn2 uses rupture on the net shear area instead. Example: 0.75*(117.8125 +
			// 0.6*5.3125*65) = 0.75*325 = 243.75 kips.
			Rn2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            d = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            a = new string[]{ "Ant", "Fu", "Anv" };
            b = new float[]{ Ant, Fu, Anv };
            c = new int[]{ 2, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 3);
            funcComm.FormStr0 (ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", e, funcComm.Format0 (Rn2, 1), " kips, *J4-5*  ");
		} else {
            // The ASD branch divides the same two sums by 2.0 instead of multiplying by 0.75.
            Rn1 = (Ant * Fu + 0.6f * Agv * Fy) / 2.0f;
            d = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            a = new string[]{ "Ant", "Fy", "Agv", "Fu" };
            b = new float[]{ Ant, Fy, Agv, Fu };
            c = new int[]{ 2, 0, 2, 0 };
            e = funcComm.StrFormu(d, a, b, c, 4);
            funcComm.FormStr0 (ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", e, funcComm.Format0 (Rn1, 1), " kips, *J4-5* ");
            Rn2 = (Ant * Fu + 0.6f * Anv * Fu) / 2.0f;
            d = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            a = new string[]{ "Ant", "Fu", "Anv" };
            b = new float[]{ Ant, Fu, Anv };
            c = new int[]{ 2, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 3);
            funcComm.FormStr0 (ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", e, funcComm.Format0 (Rn2, 1), " kips, *J4-5*  ");
		}
		// The lower of the two resistances governs; with the traced numbers Rn = 243.75. A zero Rn
		// gives float infinity in the ratio below rather than an exception.
		float Rn = Rn1;
		if (Rn > Rn2) Rn = Rn2;
        d = " Min. [ Vc1,  Vc2] =";
        a = new string[]{ "Vc1", "Vc2" };
        b = new float[]{ Rn1, Rn2 };
        c = new int[]{ 1, 1 };
        e = funcComm.StrFormu(d, a, b, c, 2);
        funcComm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", e, funcComm.Format0(Rn, 1), " kips");
        // Scales the total bracing force to this flange by its area share b1*t1/A1. Abs makes
        // tension and compression count alike. Example: 200*10*0.5/15 = 66.67, and 66.67/243.75 =
        // 0.27. The b array holds the signed Pu1, so the printed substitution can show a sign that
        // the result drops.
        float res1 = Mathf.Abs(Pu1) * b1 * t1 / A1 / Rn;
        d = "  |Pu1| x b1 x t1 / ( A1 x Vc) =";
        a = new string[]{ "Pu1", "Vc", "b1", "t1", "A1" };
        b = new float[]{ Pu1, Rn, b1, t1, A1 };
        c = new int[]{ 1, 1, 1, 1, 0 };
        e = funcComm.StrFormu(d, a, b, c, 5);
		// Only the label differs between the branches, Pu for LRFD and Pa for ASD; the ratio is
		// the same value.
		if (optLRFD) {
            funcComm.FormStr0(ref n3, str3, "   P@u1@ . b@1@. t@1@ / (A@1@ . V@c@) = ", e, funcComm.Format0(res1, 2));
        } else {
            funcComm.FormStr0(ref n3, str3, "   P@a1@ . b@1@. t@1@ / (A@1@. V@c@) = ", e, funcComm.Format0(res1, 2));
        }
		// Res0 is never lowered in these methods, so it keeps the largest ratio from every check
		// run since it was last reset.
		if (res1 > Res0) Res0 = res1;
	}

	/// <summary>
	/// Follows the same block-shear sequence as the flange check, but through the web of thickness
	/// w1. The full Pu1 is the demand here rather than a flange share.
	/// </summary>
	private void USCAWebBlockShear1(bool optLRFD, int n1c, float g1c, float p1c, float tp, float e1,
	    float b1, float w1, float dh,
		float Fy, float Fu, float Pu1) {

		Commons funcComm = GameObject.Find ("Main Camera").GetComponent<Commons> ();

		funcComm.FormStr0(ref n3, str3, "-");
        funcComm.FormStr0(ref n3, str3, "  # Bracing-1 Web Block Shear:#  ");
        // Same two-plane gross shear length as the flange, times w1. Example: with w1=0.3,
        // 2*7.5*0.3 = 4.5.
        float Agv = 2 * ((n1c - 1) * p1c + e1) * w1;
        string d = "  2 x [(n1c - 1) x p1c + e1] x w1 = ";
        string[] a = {"n1c", "p1c", "e1", "w1" };
        float[] b = {n1c, p1c, e1, w1 };
        int[] c = {0, 2, 2, 3 };
        string e = funcComm.StrFormu(d, a, b, c, 4);
		funcComm.FormStr0 (ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
			" 2[(n@1c@ - 1). p@1c@ + e@1@] . w@1@  = ", e, funcComm.Format0 (Agv, 2), " in.^2^");
        float Anv = Agv - 2 * dh * (n1c - 0.5f) * w1;
        d = " Agv - 2 x dh x (n1c - 0.5) x w1 =";
        a = new string[] { "Agv", "dh", "w1", "n1c" };
        b = new float[] { Agv, dh, w1, n1c };
        c = new int[] { 2, 3, 3, 0 };
        e = funcComm.StrFormu(d, a, b, c, 4);
        funcComm.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ",
            " A@gv@ - 2 d@h@ . (n@1c@ - 0.5) . w@1@ = ", e, funcComm.Format0(Anv, 2), " in.^2^");
        // The tension path here adds tp to two gauges and removes one hole. Example:
        // (0.5+5-0.875)*w1 = 4.625*w1.
        float Ant = ((tp + 2 * g1c - dh) * w1);
        d = " (tp +  2 x g1c - dh) x w1 =";
        a = new string[] { "dh", "w1", "g1c", "tp" };
        b = new float[] { dh, w1, g1c, tp };
        c = new int[] { 3, 3, 2, 3 };
        e = funcComm.StrFormu(d, a, b, c, 4);
        funcComm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
            " (t@p@ + 2g@1c@ - d@h@). w@1@ = ", e, funcComm.Format0(Ant, 2), " in.^2^");
        float Rn1, Rn2;
        if (optLRFD) {
            Rn1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            d = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            a = new string[] { "Ant", "Fy", "Agv", "Fu" };
            b = new float[] { Ant, Fy, Agv, Fu };
            c = new int[] { 2, 0, 2, 0 };
            e = funcComm.StrFormu(d, a, b, c, 4);
            funcComm.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", e, funcComm.Format0(Rn1, 1), " kips, *J4-5* ");
            Rn2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            d = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            a = new string[] { "Ant", "Fu", "Anv" };
            b = new float[] { Ant, Fu, Anv };
            c = new int[] { 2, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 3);
            funcComm.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", e, funcComm.Format0(Rn2, 1), " kips, *J4-5*  ");
        } else {
            Rn1 = (Ant * Fu + 0.6f * Agv * Fy) / 2.0f;
            d = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            a = new string[] { "Ant", "Fy", "Agv", "Fu" };
            b = new float[] { Ant, Fy, Agv, Fu };
            c = new int[] { 2, 0, 2, 0 };
            e = funcComm.StrFormu(d, a, b, c, 4);
            funcComm.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", e, funcComm.Format0(Rn1, 1), " kips, *J4-5* ");
            Rn2 = (Ant * Fu + 0.6f * Anv * Fu) / 2.0f;
            d = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            a = new string[] { "Ant", "Fu", "Anv" };
            b = new float[] { Ant, Fu, Anv };
            c = new int[] { 2, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 3);
            funcComm.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", e, funcComm.Format0(Rn2, 1), " kips, *J4-5*  ");
        }
        // As in the flange check, the smaller of the gross-yield and net-rupture sums governs.
        float Rn = Rn1;
        if (Rn > Rn2) Rn = Rn2;
        d = " Min. [ Vc1,  Vc2] =";
        a = new string[] { "Vc1", "Vc2" };
        b = new float[] { Rn1, Rn2 };
        c = new int[] { 1, 1 };
        e = funcComm.StrFormu(d, a, b, c, 2);
        funcComm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", e, funcComm.Format0(Rn, 1), " kips");
        // No area scaling is applied: the whole |Pu1| is compared against Vc.
        float res1 = Mathf.Abs(Pu1) / Rn;
        d = "  |Pu1| / Vc =";
        a = new string[] { "Pu1", "Vc" };
        b = new float[] { Pu1, Rn };
        c = new int[] { 1, 1 };
        e = funcComm.StrFormu(d, a, b, c, 2);
        if (optLRFD) {
            funcComm.FormStr0(ref n3, str3, "   P@u1@ / V@c@ = ", e, funcComm.Format0(res1, 2));
        } else {
            funcComm.FormStr0(ref n3, str3, "   P@a1@ / V@c@ = ", e, funcComm.Format0(res1, 2));
        }
        if (res1 > Res0) Res0 = res1;
	}

	/// <summary>
	/// Repeats the web block-shear steps for bracing 2, using n2c, g2c, p2c, e2, w2 and Pu2 in
	/// place of the bracing-1 inputs.
	/// </summary>
	private void USCAWebBlockShear2(bool optLRFD, int n2c, float g2c, float p2c, float tp, 
	    float e2, float b2, float w2, float dh, float Fy, float Fu, float Pu2
	) {

		Commons funcComm = GameObject.Find ("Main Camera").GetComponent<Commons> ();

		funcComm.FormStr0(ref n3, str3, "-");
        funcComm.FormStr0(ref n3, str3, "  # Bracing-2 Web Block Shear:#  ");
        float Agv = 2 * ((n2c - 1) * p2c + e2) * w2;
        string d = "  2 x [(n2c - 1) x p2c + e2] x w2 = ";
        string[] a = { "n2c", "p2c", "e2", "w2" };
        float[] b = { n2c, p2c, e2, w2};
        int[] c = {0, 2, 2, 3 };
        string e = funcComm.StrFormu(d, a, b, c, 4);
        funcComm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ",
            " 2[(n@2c@ - 1). p@2c@ + e@2@] . w@2@  = ", e, funcComm.Format0(Agv, 2), " in.^2^");
        float Anv = Agv - 2 * dh * (n2c - 0.5f) * w2;
        d = " Agv - 2 x dh x (n2c - 0.5) x w2 =";
        a = new string[] { "Agv", "dh", "w2", "n2c" };
        b = new float[] { Agv, dh, w2, n2c };
        c = new int[] { 2, 3, 3, 0 };
        e = funcComm.StrFormu(d, a, b, c, 4);
        funcComm.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ",
            " A@gv@ - 2 d@h@ . (n@2c@ - 0.5) . w@2@ = ", e, funcComm.Format0(Anv, 2), " in.^2^");
        // Same tension-path form as bracing 1: tp plus two gauges g2c, less one hole, times w2.
        float Ant = ((tp + 2 * g2c - dh) * w2);
        d = " (tp +  2 x g2c - dh) x w2 =";
        a = new string[] { "dh", "w2", "g2c", "tp" };
        b = new float[] { dh, w2, g2c, tp };
        c = new int[] { 3, 3, 2, 3 };
        e = funcComm.StrFormu(d, a, b, c, 4);
        funcComm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ",
            " (t@p@ + 2g@2c@ - d@h@). w@2@ = ", e, funcComm.Format0(Ant, 2), " in.^2^");
        float Rn1, Rn2;
        if (optLRFD) {
            Rn1 = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);
            d = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            a = new string[] { "Ant", "Fy", "Agv", "Fu" };
            b = new float[] { Ant, Fy, Agv, Fu };
            c = new int[] { 2, 0, 2, 0 };
            e = funcComm.StrFormu(d, a, b, c, 4);
            funcComm.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", e, funcComm.Format0(Rn1, 1), " kips, *J4-5* ");
            Rn2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            d = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            a = new string[] { "Ant", "Fu", "Anv" };
            b = new float[] { Ant, Fu, Anv };
            c = new int[] { 2, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 3);
            funcComm.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", e, funcComm.Format0(Rn2, 1), " kips, *J4-5*  ");
        } else {
            Rn1 = (Ant * Fu + 0.6f * Agv * Fy) / 2.0f;
            d = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            a = new string[] { "Ant", "Fy", "Agv", "Fu" };
            b = new float[] { Ant, Fy, Agv, Fu };
            c = new int[] { 2, 0, 2, 0 };
            e = funcComm.StrFormu(d, a, b, c, 4);
            funcComm.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", e, funcComm.Format0(Rn1, 1), " kips, *J4-5* ");
            Rn2 = (Ant * Fu + 0.6f * Anv * Fu) / 2.0f;
            d = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            a = new string[] { "Ant", "Fu", "Anv" };
            b = new float[] { Ant, Fu, Anv };
            c = new int[] { 2, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 3);
            funcComm.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", e, funcComm.Format0(Rn2, 1), " kips, *J4-5*  ");
        }
        float Rn = Rn1;
        if (Rn > Rn2) Rn = Rn2;
        d = " Min. [ Vc1,  Vc2] =";
        a = new string[] { "Vc1", "Vc2" };
        b = new float[] { Rn1, Rn2 };
        c = new int[] { 1, 1 };
        e = funcComm.StrFormu(d, a, b, c, 2);
        funcComm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", e, funcComm.Format0(Rn, 1), " kips");
        // res2 feeds the same shared Res0 as the bracing-1 checks, so the report's overall ratio
        // covers both braces.
        float res2 = Mathf.Abs(Pu2) / Rn;
        d = "  |Pu2| / Vc =";
        a = new string[] { "Pu2", "Vc" };
        b = new float[] { Pu2, Rn };
        c = new int[] { 1, 1 };
        e = funcComm.StrFormu(d, a, b, c, 2);
        if (optLRFD) {
            funcComm.FormStr0(ref n3, str3, "   P@u2@ / V@c@ = ", e, funcComm.Format0(res2, 2));
        } else {
            funcComm.FormStr0(ref n3, str3, "   P@a2@ / V@c@ = ", e, funcComm.Format0(res2, 2));
        }
        if (res2 > Res0) Res0 = res2;

	}

	/// <summary>
	/// Checks one bolt of a bracing-2 flange joined through claw angles. It computes the force per
	/// bolt, then seven candidate resistances covering bolt shear, bearing and edge tear-out in the
	/// angle, the bracing and the gusset plate. Finally it compares that force against the smallest
	/// candidate.
	/// </summary>
	private void USCAFlangeBolt2(bool optLRFD, float tca2, float e2, float t2, int n2c, float d0,
	    float b2, float A2, float Fy, float Fu, float Fya, float Fua, float tp,
		float Fup, float Fub, float Pu2

	) {

		Commons funcComm = GameObject.Find ("Main Camera").GetComponent<Commons> ();

        funcComm.FormStr0(ref n3, str3, "-");
		funcComm.FormStr0 (ref n3, str3, "  #Check Bolt for Bracing-2 Flanges with Claw Angles:#");

		// The force per bolt is the flange's area share of |Pu2|, split over n2c bolts and halved.
		// Example: 200*10*0.5/15 = 66.67, /3 = 22.22, /2 = 11.11 kips. n2c is converted to float
		// in this division, so n2c = 0 yields infinity, not an exception.
		float Rnt = Mathf.Abs(Pu2)*b2*t2/A2/n2c/2;

        string d = " |Pu2| x b2 x t2 / (2 x A2 x n2c) = ";
        string[] a = { "Pu2", "n2c", "A2", "b2", "t2" };
        // n2c * 1.0f converts the integer count for the float array.
        float[] b = { Pu2, n2c * 1.0f, A2, b2, t2 };
        int[] c = { 1, 0, 2, 2, 3 };
        string e = funcComm.StrFormu(d, a, b, c, 5);
        if (optLRFD) {
		    funcComm.FormStr0 (ref n3, str3, " P@rb@ = ",
			    " P@u2@ . b@2@. t@2@ / (2 A@2@. n@2c@) = ", e,
                funcComm.Format0 (Rnt, 1), " kips");
        } else {
            funcComm.FormStr0(ref n3, str3, " P@rb@ = ",
                " P@a2@ . b@2@. t@2@ / (2 A@2@. n@2c@) = ", e,
                funcComm.Format0(Rnt, 1), " kips");
        }
		// Each of these is assigned in both branches of its if, so all seven are set before the
		// minimum is taken.
		float RnBolt, RnCA, RnBr, Rnt1, Rnt2, RnGP, Rnt3;

		funcComm.FormStr0 (ref n3, str3, "-"); 
		funcComm.FormStr0 (ref n3, str3, "  * Bolt Shear Resistance * "); 
		// The hole diameter is the bolt diameter plus 1/8, so d0=0.75 gives dh=0.875. Only the
		// tear-out terms use dh; bolt shear and bearing use d0.
		float dh = d0 + 1.0f / 8.0f;

        if (optLRFD) {
		    // 0.3 is the product 0.4*0.75 shown in the report string. Example: with Fub=120 and
		    // d0=0.75, pi*0.5625/4 = 0.4418, so RnBolt = 36*0.4418 = 15.9 kips.
		    RnBolt = 0.3f* Fub *3.1415927f*d0*d0/4f;
            d = " 0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
            a = new string[] { "Fub", "d0"}; 
            b = new float[] { Fub, d0  };
            c = new int[] { 0, 3 };
            e = funcComm.StrFormu(d, a, b, c, 2);
            funcComm.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", 
                " 0.4 !f! (1) F@ub@.!p!.d@0@^2^ / 4 = ", 
                e, funcComm.Format0 (RnBolt, 1), " kips, *J3-6a* ");
        } else {
            // The ASD branch uses 0.4 and divides by 2.0. For the same bolt, 48*0.4418/2 = 10.6
            // kips.
            RnBolt = 0.4f * Fub * 3.1415927f * d0 * d0 / 4f/2.0f;
            d = " 0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
            a = new string[] { "Fub", "d0" };
            b = new float[] { Fub, d0 };
            c = new int[] { 0, 3 };
            e = funcComm.StrFormu(d, a, b, c, 2);
            funcComm.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ",
                " 0.4 (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ",
                e, funcComm.Format0(RnBolt, 1), " kips, *J3-6a* ");
        }

		funcComm.FormStr0 (ref n3, str3, "-"); 
		funcComm.FormStr0 (ref n3, str3, "  * Angle Bearing Resistance * "); 
		if (optLRFD) {
			// Bearing on the claw angle, using thickness tca2 and strength Fua. 1.5*1.2 equals
			// 1.8, the same as the 2.4*0.75 printed beside it.
			RnCA = 1.5f*1.2f*tca2* d0*Fua;
            d = " 2.4 x 0.75 x tca2 x d0 x Fua = ";
            a = new string[] { "tca2", "d0" , "Fua" };
            b = new float[] {tca2, d0, Fua };
            c = new int[] { 3, 3, 0 };
            e = funcComm.StrFormu(d, a, b, c, 3);
			funcComm.FormStr0 (ref n3, str3, " V@cb2@ = ", 
				" 2.4 !f! .t@ca2@. d@0@. F@ua@  = ",
				e, funcComm.Format0 (RnCA, 1), " kips, *J3-6a* ");
		} else {
			RnCA = 2.40f* tca2 * d0 * Fua/2;
            d = " 2.4 x tca2 x d0 x Fua / 2.0 = ";
            a = new string[] { "tca2", "d0", "Fua" };
            b = new float[] { tca2, d0, Fua };
            c = new int[] { 3, 3, 0 };
            e = funcComm.StrFormu(d, a, b, c, 3);
			funcComm.FormStr0 (ref n3, str3, " V@cb2@ = ", 
				" 2.4 t@ca2@. d@0@. F@ua@ / &Omega;  = ",
				e, funcComm.Format0 (RnCA, 1), " kips, *J3-6a* ");
		}

		funcComm.FormStr0 (ref n3, str3, "-"); 
		funcComm.FormStr0 (ref n3, str3, "  * Bracing Bearing Resistance * "); 
		if (optLRFD) {
			// Same bearing form on the bracing flange, using t2 and the bracing Fu.
			RnBr = 1.5f*1.20f* t2* d0*Fu;
            d = " 2.4 x 0.75 x t2 x d0 x Fu = ";
            a = new string[] { "t2", "d0", "Fu" };
            b = new float[] { t2, d0, Fu};
            c = new int[] { 3, 3, 0 };
            e = funcComm.StrFormu(d, a, b, c, 3);
			funcComm.FormStr0 (ref n3, str3, " V@cb3@ = ", 
				" 2.4 !f! .t@2@. d@0@. F@u@  = ",
				e, funcComm.Format0 (RnBr, 1), " kips, *J3-6a* ");
		} else {
			RnBr = 2.40f* t2 * d0 * Fu/2;
            d = " 2.4 x t2 x d0 x Fu / 2.0 = ";
            a = new string[] { "t2", "d0", "Fu" };
            b = new float[] { t2, d0, Fu };
            c = new int[] { 3, 3, 0 };
            e = funcComm.StrFormu(d, a, b, c, 3);
			funcComm.FormStr0 (ref n3, str3, " V@cb3@ = ", 
				" 2.4 t@2@. d@0@. F@u@ / &Omega;  = ",
				e, funcComm.Format0 (RnBr, 1), " kips, *J3-6a* ");
		}

		funcComm.FormStr0 (ref n3, str3, "-"); 
		funcComm.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Angle Edge * "); 
		if (optLRFD) {
			// Tear-out along two lines of length e2 - dh/2 from the hole to the angle edge, with
			// 2*0.6*0.75 = 0.9. Example: e2=1.5 gives 1.0625, and with tca2=0.375 and Fua=58, Rnt1
			// = 0.9*1.0625*0.375*58 = 20.8 kips.
			Rnt1 = 2.0f*0.6f*0.75f* (e2-dh/2.0f)*tca2*Fua;
            d = " 2 x 0.6 x 0.75 [e2 - dh / 2] x tca2 x Fua = ";
            a = new string[] { "tca2", "dh", "Fua", "e2" };
            b = new float[] { tca2, dh, Fua, e2 };
            c = new int[] { 3, 3, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 4);
			funcComm.FormStr0 (ref n3, str3, " V@cb4@ = ", 
				" 2 (0.6). !f!. [e@2@ - d@h@/2]. t@ca2@. F@ua@ = ",
				e, funcComm.Format0 (Rnt1, 1), " kips, *J4-5* ");
		} else {
            // In the ASD branch, 1.2 is 2*0.6, and the result is then divided by 2.0.
            Rnt1 = 1.2f * (e2 - dh / 2.0f) * tca2 * Fua / 2.0f;
            d = " 2 x 0.6 x [e2 - dh / 2] x tca2 x Fua / 2.0 = ";
            a = new string[] { "tca2", "dh", "Fua", "e2" };
            b = new float[] { tca2, dh, Fua, e2 };
            c = new int[] { 3, 3, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 4);
			funcComm.FormStr0 (ref n3, str3, " V@cb4@ = ", 
				" 2 (0.6) [e@2@ - d@h@/2]. t@ca2@. F@ua@ / &Omega; = ",
				e, funcComm.Format0 (Rnt1, 1), " kips, *J4-5* ");
		}

		funcComm.FormStr0 (ref n3, str3, "-"); 
		funcComm.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Bracing Edge * "); 
		if (optLRFD) {
			// Same tear-out form using the bracing thickness t2 and Fu.
			Rnt2 = 2.0f*0.6f*0.75f*(e2-dh/2.0f)*t2*Fu;
            d = " 2 x 0.6 x 0.75 [e2 - dh / 2] x t2 x Fu = ";
            a = new string[] { "t2", "dh", "Fu", "e2" };
            b = new float[] { t2, dh, Fu, e2 };
            c = new int[] { 3, 3, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 4);
			funcComm.FormStr0 (ref n3, str3, " V@cb5@ = ", 
				" 2 (0.6). !f!. [e@2@ - d@h@/2]. t@2@. F@u@ = ",
				e, funcComm.Format0 (Rnt2, 1), " kips, *J4-5* ");
		} else {
            Rnt2 = 1.2f * (e2 - dh / 2.0f) * t2 * Fu / 2.0f;
            d = " 2 x 0.6 x [e2 - dh / 2] x t2 x Fu / 2.0 = ";
            a = new string[] { "t2", "dh", "Fu", "e2" };
            b = new float[] { t2, dh, Fu, e2 };
            c = new int[] { 3, 3, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 4);
			funcComm.FormStr0 (ref n3, str3, " V@cb5@ = ", 
				" 2 (0.6) [e@2@ - d@h@/2]. t@2@. F@u@ / &Omega; = ",
				e, funcComm.Format0 (Rnt2, 1), " kips, *J4-5* ");
		}

		funcComm.FormStr0 (ref n3, str3, "-"); 
		funcComm.FormStr0 (ref n3, str3, "  * Gusset Plate Bearing Resistance * "); 
		if (optLRFD) {
			// Bearing on the gusset plate, using thickness tp and strength Fup.
			RnGP = 1.5f*1.2f* tp*d0*Fup;
            d = " 2.4 x 0.75 x tp x d0 x Fup = ";
            a = new string[] { "tp", "d0", "Fup" };
            b = new float[] {tp, d0, Fup};
            c = new int[] { 3, 3, 0 };
            e = funcComm.StrFormu(d, a, b, c, 3);
			funcComm.FormStr0 (ref n3, str3, " V@cb6@ = ", 
				" 2.4 !f! .t@p@. d@0@. F@up@  = ",
				e, funcComm.Format0 (RnGP, 1), " kips, *J3-6a* ");
		} else {
			RnGP = 2.40f* tp*d0*Fup/2;
            d = " 2.4 x tp x d0 x Fup / 2.0 = ";
            a = new string[] { "tp", "d0", "Fup" };
            b = new float[] { tp, d0, Fup };
            c = new int[] { 3, 3, 0 };
            e = funcComm.StrFormu(d, a, b, c, 3);
			funcComm.FormStr0 (ref n3, str3, " V@cb6@ = ", 
				" 2.4 t@p@. d@0@. F@up@ / &Omega;  = ",
				e, funcComm.Format0 (RnGP, 1), " kips, *J3-6a* ");
		}

		funcComm.FormStr0 (ref n3, str3, "-"); 
		funcComm.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * "); 
		if (optLRFD) {
			// Tear-out toward the gusset plate edge, also using e2 as the edge distance.
			Rnt3 = 2.0f*0.6f*0.75f*(e2-dh/2.0f)*tp*Fup;
            d = " 2 x 0.6 x 0.75 [e2 - dh / 2] x tp x Fup = ";
            a = new string[] { "tp", "dh", "Fup", "e2" };
            b = new float[] { tp, dh, Fup, e2 };
            c = new int[] { 3, 3, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 4);
			funcComm.FormStr0 (ref n3, str3, " V@cb7@ = ", 
				" 2 (0.6). !f!. [e@2@ - d@h@/2]. t@p@. F@up@ = ",
				e, funcComm.Format0 (Rnt3, 1), " kips, *J4-5* ");
		} else {
			Rnt3 = 1.2f* (e2-dh/2.0f)*tp*Fup/2.0f;
            d = " 2 x 0.6 x [e2 - dh / 2] x tp x Fup / 2.0 = ";
            a = new string[] { "tp", "dh", "Fup", "e2" };
            b = new float[] { tp, dh, Fup, e2 };
            c = new int[] { 3, 3, 0, 2 };
            e = funcComm.StrFormu(d, a, b, c, 4);
			funcComm.FormStr0 (ref n3, str3, " V@cb7@ = ", 
				" 2 (0.6) [e@2@ - d@h@/2]. t@p@. F@up@ / &Omega; = ",
				e, funcComm.Format0 (Rnt3, 1), " kips, *J4-5* ");
		}
		
		// Vn starts at the bolt shear and is lowered by each later candidate that is smaller. The
		// b array below lists the candidates in the same order as the Vcb1 to Vcb7 labels.
		float Vn = RnBolt;
		if (RnCA < Vn) Vn = RnCA;
		if (RnBr < Vn) Vn = RnBr;
		if (Rnt1 < Vn) Vn = Rnt1;
		if (Rnt2 < Vn) Vn = Rnt2;
		if (RnGP < Vn) Vn = RnGP;
		if (Rnt3 < Vn) Vn = Rnt3;
        d = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
        a = new string[] { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7" };
        b = new float[] { RnBolt, RnCA, RnBr, Rnt1, Rnt2, RnGP, Rnt3 };
        c = new int[] { 1, 1, 1, 1, 1, 1, 1 };
        e = funcComm.StrFormu(d, a, b, c, 7);
        funcComm.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ",
            " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@, V@cb7@ ] = ",
            e, funcComm.Format0(Vn, 1), " kips");

		funcComm.FormStr0 (ref n3, str3, "-"); 
		// Demand over governing capacity per bolt. Example: if the traced LRFD bolt shear governs,
		// 11.11/15.9 = 0.70. Unlike the other checks, this step prints one label for both LRFD and
		// ASD.
		float res41 = Rnt / Vn;
        d = "  Prb / Vcb =";
        a = new string[] { "Prb", "Vcb" };
        b = new float[] { Rnt, Vn };
        c = new int[] { 1, 1 };
        e = funcComm.StrFormu(d, a, b, c, 2);
        funcComm.FormStr0 (ref n3, str3, " P@rb@ / V@cb@ = ", e, funcComm.Format0 (res41, 2));
		// This ratio feeds the same Res0 maximum as the block-shear checks.
		if (res41 > Res0) Res0 = res41;
		
	}

}
