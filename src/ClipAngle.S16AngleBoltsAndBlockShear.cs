/*
 * Builds a step-by-step check of bolted clip angles. Each formula, its substituted values and its
 * result are passed to Commons.StrFormu and Commons.FormStr0, with n3 and str3. AngleBolt0 checks,
 * in order: prying of the angle leg, combined shear and prying tension on the bolts into the
 * supporting member, an optional bolt check on the beam side, and line shear of the leg. It then
 * calls BSAngle0 for block shear on the beam leg and, for non-HSS supports, on the supporting leg.
 * Every unity ratio raises the shared field Res1 when larger; nothing here lowers Res1.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class ClipAngle : MonoBehaviour {

	/// <summary>
	/// Runs the whole clip-angle check. side1 == 3 means angles on both sides and sets ns = 2; any
	/// other value means one angle. bw1 == 1 adds the beam-side bolt and block checks. type == 1
	/// takes the support bearing thickness from t1; any other value takes it from w1. Intermediate
	/// values use the units printed beside them: mm, N.mm and kN.
	/// </summary>
	void AngleBolt0 (int mi2, int side1, float g1, float tp, float hg0, int n, float s, float dh, float Fyp, float Pf, float Fub, float d0, float Vfy, float Fup, int type, 
		float Fu, float t1, float w1, float Lp, int bw1, float w2, float hb0, float g2) {
		float Agn, Ts, Vs, Bs, Cs, Bear, Tfb, Tear, EdgeV, shear, Tshear, g, b; string[] strF; float[] Fn; int[] F1;
		// Both components are looked up by object name on every call, so a scene without a "Main
		// Camera" object holding Commons and View makes these lines throw.
		Commons cm = GameObject.Find ("Main Camera").GetComponent<Commons>();
		View vi = GameObject.Find ("Main Camera").GetComponent<View>();

		// ns counts the angles sharing the load. Below it either divides the load or multiplies
		// the resistance, never both.
		int ns = 1;
		if (side1 == 3) {ns = 2; cm.FormStr0 (ref n3, str3, "both sides with angles:  n@s@ = 2");} else {cm.FormStr0 (ref n3, str3, "one side with angle:  n@s@ = 1");}

		cm.FormStr0 (ref n3, str3, "-"); cm.FormStr0 (ref n3, str3, "  # Bolt Prying Action for Angle Leg in Tension #  ");
		// The locals are swapped relative to the printed labels: g holds the distance reported as
		// b, and b holds the one reported as a. With g1 = 55, tp = 10 and hg0 = 90, g = 45 and b =
		// 35.
		g = g1 - tp;
		strF = new string[]{"g1", "tp"}; Fn = new float[]{g1, tp}; F1 = new int[]{0, 1}; string strV0 = cm.StrFormu ("  g1 - tp =", strF, Fn, F1, 2);
		cm.FormStr0 (ref n3, str3, " b = ", " g@1@ - t@p@ = ", strV0, g.ToString (), " mm");
		b = hg0 - g1; 
		strF = new string[]{"hg0", "g1"}; Fn = new float[]{hg0, g1}; F1 = new int[]{1, 0}; strV0 = cm.StrFormu ("   hg0 - g1 =", strF, Fn, F1, 2);
		cm.FormStr0 (ref n3, str3, " a = ", " h@g0@ - g@1@ = ", strV0, b.ToString (), " mm");

		// Ts is the moment resistance of the leg along the bolt line, net of holes. Vs divides it
		// by the lever arm g + tp/2 and by 1000 to get kN. With n = 3, Fyp = 300, s = 75, dh = 22
		// and tp = 10: Ts = 1,073,250 N.mm and Vs = 1,073,250 / 50 / 1000 ≈ 21.5 kN.
		Ts = n * 0.9f * Fyp * (s - dh) * tp * tp / 4f; Vs = (Ts / (g + tp / 2f)) / 1000f; 
		strF = new string[]{"n", "Fyp", "s", "dh", "tp"}; Fn = new float[]{n, Fyp, s, dh, tp}; F1 = new int[]{0, 0, 0, 1, 1}; strV0 = cm.StrFormu (" n x 0.9 x Fyp x (s - dh) x tp^2^ / 4 =", strF, Fn, F1, 5);
		cm.FormStr0 (ref n3, str3, " M@r@ = ", " n.!f! . F@yp@.(s - d@h@).t@p@^2^ / 4 = ", strV0, cm.Format0 (Ts, 2), " N.mm, *Cl. 13.5* ");
		strF = new string[]{"Mrx", "b", "tp"}; Fn = new float[]{Ts, g, tp}; F1 = new int[]{1, 0, 1}; strV0 = cm.StrFormu (" Mrx / (b + tp / 2) x 0.001 =", strF, Fn, F1, 3);
		cm.FormStr0 (ref n3, str3, " One leg: P@r@ = ", " M@rx@ / (b + t@p@/2) = ", strV0, cm.Format0 (Vs, 1), " kN");

		// Abs makes tension and compression in Pf give the same ratio. Pf = 30 and ns = 2 give 30
		// / 21.5 / 2 ≈ 0.70.
		Bs = Mathf.Abs (Pf) / Vs / ns; 
		strF = new string[]{"Pf", "Pr", "ns"}; Fn = new float[]{Pf, Vs, ns}; F1 = new int[]{1, 1, 0}; strV0 = cm.StrFormu ("  |Pf| / (ns x Pr) =", strF, Fn, F1, 3);
		cm.FormStr0 (ref n3, str3, " P@f@ / (n@s@ . P@r@) = ", strV0, cm.Format0 (Bs, 2));
		if (Bs > Res1) {Res1 = Bs;}

		cm.FormStr0 (ref n3, str3, "-"); cm.FormStr0 (ref n3, str3, "  # Bolt Prying Action for Bolts with Supporting Member #  ");
		// The 0.6 factor equals the 0.75 x 0.8 shown in the label. With Fub = 825 and d0 = 20, Cs
		// ≈ 155.5 kN.
		Cs = 0.6f * Fub * 3.1415927f * d0 * d0 / 4000f; 
		strF = new string[]{"Fub", "d0"}; Fn = new float[]{Fub, d0}; F1 = new int[]{0, 0}; strV0 = cm.StrFormu (" 0.75 x 0.8 x Fub x 3.14 x d0^2^ / 4,000 =", strF, Fn, F1, 2);
		cm.FormStr0 (ref n3, str3, " Tensile capacity for one bolt: T@rb@ = ", " 0.75!f!@b@.F@ub@.!p!.d@0@^2^/4 = ", strV0, cm.Format0 (Cs, 1), " kN, *Cl. 13.12.1.3* ");

		// Bolt tension grows by the prying lever ratio (a + b + tp/2) / a. Pf stays signed here,
		// but Tfb is only used squared at the interaction step. With Pf = 30, ns = 2, n = 3, a =
		// 35, b = 45 and tp = 10: 5 x 85 / 35 ≈ 12.1 kN. In float arithmetic, a = 0 gives
		// infinity, not an exception.
		Tfb = Pf / (ns * n) * (b + g + tp / 2f) / b; 
		strF = new string[]{"Pf", "ns", "a", "b", "tp", "n"}; Fn = new float[]{Pf, ns, b, g, tp, n}; F1 = new int[]{1, 0, 1, 1, 1, 0}; strV0 = cm.StrFormu (" Pf / (ns x n) x (a + b + tp / 2) / a =", strF, Fn, F1, 6);
		cm.FormStr0 (ref n3, str3, " Factored tension for one bolt:  T@fb@ = ", " P@f@ / (n@s@. n) .(a + b + t@p@/2) / a = ", strV0, cm.Format0 (Tfb, 1), " kN");
		cm.FormStr0 (ref n3, str3, "-");

		// With Vfy = 120, n = 3 and ns = 2, each bolt takes 20 kN.
		Bear = Vfy / n / ns; 
		strF = new string[]{"Vfy", "ns", "ns"}; Fn = new float[]{Vfy, ns, n}; F1 = new int[]{1, 0, 0}; strV0 = cm.StrFormu (" Vfy / (ns x n) =", strF, Fn, F1, 3);
		cm.FormStr0 (ref n3, str3, " Factored shear load per bolt:  V@fb@ = ", " V@fy@ / (n@s@.  n) = ", strV0, cm.Format0 (Bear, 1), " kN");
		cm.FormStr0 (ref n3, str3, "-");
		cm.FormStr0 (ref n3, str3, " * Bolt shear Resistance * ");

		// 0.336 is the product 0.6 x 0.8 x 0.7 from the label. Fub = 825 and d0 = 20 give ≈ 87.1
		// kN.
		Tear = 0.336f * Fub * 3.1415927f * d0 * d0 / 4000f; 
		strF = new string[]{"Fub", "d0"}; Fn = new float[]{Fub, d0}; F1 = new int[]{0, 0}; strV0 = cm.StrFormu ("  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =", strF, Fn, F1, 2);
		cm.FormStr0 (ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ = ", " 0.6 !f!@b@ (1)(0.7)F@ub@.!p!. d@0@^2^ / 4 = ", strV0, cm.Format0 (Tear, 1), " kN, *Cl. 13.12.1.2* ");
		cm.FormStr0 (ref n3, str3, "-");
		cm.FormStr0 (ref n3, str3, "  * Angle Bearing Resistance * ");

		// 2.4 is 3 x 0.8. tp = 10, d0 = 20 and Fup = 450 give 216 kN.
		EdgeV = 2.4f * tp * d0 * Fup / 1000f; 
		strF = new string[]{"tp", "d0", "Fup"}; Fn = new float[]{tp, d0, Fup}; F1 = new int[]{1, 1, 0}; strV0 = cm.StrFormu (" 3 x 0.8 x tp x d0 x Fup /1,000 = ", strF, Fn, F1, 3);
		cm.FormStr0 (ref n3, str3, " V@rb2@ = ", " 3!f!@br@ .t@p@. d@0@. F@up@  = ", strV0, cm.Format0 (EdgeV, 1), " kN");

		// MSection[mi2] is used as a 1-based index into SType. For HSS sections shear is set to 0
		// only so it is assigned; the HSS branch of the minimum below leaves it out.
		if (vi.SType[vi.MSection[mi2] - 1] != "HSS") {
			if (type == 1) {
				cm.FormStr0 (ref n3, str3, "-"); cm.FormStr0 (ref n3, str3, "  * Column Flange Bearing Resistance * ");
				shear = 2.4f * t1 * d0 * Fu / 1000f; 
				strF = new string[]{"t1", "d0", "Fu"}; Fn = new float[]{t1, d0, Fu}; F1 = new int[]{1, 1, 0}; strV0 = cm.StrFormu (" 3 x 0.8 x t1 x d0 x Fu /1,000 = ", strF, Fn, F1, 3);
				cm.FormStr0 (ref n3, str3, " V@rb3@ = ", " 3 !f!@br@. t@1@. d@0@. F@u@  = ", strV0, cm.Format0 (shear, 1), " kN, *Cl. 13.12.1.2* ");
			} else {
				cm.FormStr0 (ref n3, str3, "-"); cm.FormStr0 (ref n3, str3, "  * Supporting Web Bearing Resistance * ");
				shear = 2.4f * w1 * d0 * Fu / 1000f; 
				strF = new string[]{"w1", "d0", "Fu"}; Fn = new float[]{w1, d0, Fu}; F1 = new int[]{1, 1, 0}; strV0 = cm.StrFormu (" 3 x 0.8 x w1 x d0 x Fu /1,000 = ", strF, Fn, F1, 3);
				cm.FormStr0 (ref n3, str3, " V@rb3@ = ", " 3 !f!@br@. w@1@. d@0@. F@u@  = ", strV0, cm.Format0 (shear, 1), " kN, *Cl. 13.12.1.2* ");
			}
		} else {shear = 0;}

		cm.FormStr0 (ref n3, str3, "-"); cm.FormStr0 (ref n3, str3, "  * Bolt Tear Out of angle Edge * ");
		// End distance assumes the n bolts at pitch s are centred on the length Lp. Lp = 200, n =
		// 3 and s = 75 give 25 mm; n = 1 gives Lp / 2. Lev is reused by the beam-side block and by
		// both BSAngle0 calls.
		float Lev = (Lp - (n - 1) * s) / 2f;
		strF = new string[]{"Lp", "n", "s"}; Fn = new float[]{Lp, n, s}; F1 = new int[]{0, 0, 1}; strV0 = cm.StrFormu (" [Lp - (n - 1) x s] / 2 = ", strF, Fn, F1, 3);
		cm.FormStr0 (ref n3, str3, " L@ev@ = ", " [L@p@ - (n - 1) . s] / 2  = ", strV0, cm.Format0 (Lev, 1), " mm");

		// The factors 2 x 0.6 x 0.75 multiply the mean of Fyp and Fup. Lev = 25, tp = 10, Fyp =
		// 300 and Fup = 450 give ≈ 84.4 kN.
		Tshear = 2f * 0.6f * 0.75f * Lev * tp * (Fyp + Fup) / 2000f; 
		strF = new string[]{"tp", "Fyp", "Fup", "Lev"}; Fn = new float[]{tp, Fyp, Fup, Lev}; F1 = new int[]{1, 0, 0, 1}; strV0 = cm.StrFormu (" 2 x 0.6 x 0.75 x Lev x tp x (Fyp + Fup) / 2,000 = ", strF, Fn, F1, 4);
		cm.FormStr0 (ref n3, str3, " V@rb4@ = ", " 2 (0.6). !f!@u@ . L@ev@ . t@p@. (F@yp@ + F@up@)/2 = ", strV0, cm.Format0 (Tshear, 1), " kN, *Cl. 13.11* ");

		// Agn is the governing (smallest) resistance per bolt. With the figures above, tear-out at
		// 84.4 kN governs unless Vrb3 is lower.
		if (vi.SType[vi.MSection[mi2] - 1] != "HSS") {
			Agn = Tear;
			if (EdgeV < Agn) {Agn = EdgeV;}
			if (shear < Agn) {Agn = shear;}
			if (Tshear < Agn) {Agn = Tshear;}
			strF = new string[]{"Vrb1", "Vrb2", "Vrb3", "Vrb4"}; Fn = new float[]{Tear, EdgeV, shear, Tshear}; F1 = new int[]{1, 1, 1, 1}; strV0 = cm.StrFormu (" Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4] =", strF, Fn, F1, 4);
			cm.FormStr0 (ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@] = ", strV0, cm.Format0 (Agn, 1), " kN");
		} else {
			Agn = Tear;
			if (EdgeV < Agn) {Agn = EdgeV;}
			if (Tshear < Agn) {Agn = Tshear;}
			strF = new string[]{"Vrb1", "Vrb2", "Vrb4"}; Fn = new float[]{Tear, EdgeV, Tshear}; F1 = new int[]{1, 1, 1}; strV0 = cm.StrFormu (" Min. [ Vrb1,  Vrb2, Vrb4] =", strF, Fn, F1, 3);
			cm.FormStr0 (ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@, V@rb4@] = ", strV0, cm.Format0 (Agn, 1), " kN");
		}

		cm.FormStr0 (ref n3, str3, "-");
		// Sums the squared shear and tension ratios. (20 / 84.4)^2 + (12.1 / 155.5)^2 ≈ 0.056 +
		// 0.006 ≈ 0.062.
		Bs = Pow0 (Bear / Agn, 2f) + Pow0 (Tfb / Cs, 2f); 
		strF = new string[]{"Vfb", "Vrb", "Tfb", "Trb"}; Fn = new float[]{Bear, Agn, Tfb, Cs}; F1 = new int[]{1, 1, 1, 1}; strV0 = cm.StrFormu (" (Vfb / Vrb)^2^ + (Tfb / Trb)^2^ =", strF, Fn, F1, 4);
		cm.FormStr0 (ref n3, str3, " -", "    (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^ = ", strV0, cm.Format0 (Bs, 2));
		if (Bs > Res1) {Res1 = Bs;}

		// Beam-side check. The per-bolt load uses n only, not ns, because the resistances below
		// are multiplied by ns instead. Pow0 with exponent 0.5 combines the parts as the label's
		// root-sum-square. Pf = 30, Vfy = 120 and n = 3 give components of 10 and 40 kN.
		if (bw1 == 1) {
			cm.FormStr0 (ref n3, str3, "-"); cm.FormStr0 (ref n3, str3, "  # Bolts with Beam Shear Check #  ");
			float bs = Mathf.Abs (Pf) / n;
			float bw = Vfy / n;
			Bear = Pow0 (bs * bs + bw * bw, 0.5f);
			strF = new string[]{"Pf", "n"}; Fn = new float[]{Pf, n}; F1 = new int[]{1, 0}; strV0 = cm.StrFormu (" Pf / n =", strF, Fn, F1, 2);
			cm.FormStr0 (ref n3, str3, " Horizontal factored shear load per bolt:  V@fb1@ = ", "  P@f@ / n = ", strV0, cm.Format0 (bs, 1), " kN");
			strF = new string[]{"Vfy", "n"}; Fn = new float[]{Vfy, n}; F1 = new int[]{1, 0}; strV0 = cm.StrFormu (" Vfy / n =", strF, Fn, F1, 2);
			cm.FormStr0 (ref n3, str3, " Vertical factored shear load per bolt:  V@fb2@ = ", " V@fy@ / n = ", strV0, cm.Format0 (bw, 1), " kN");
			strF = new string[]{"Vfb1", "Vfb2"}; Fn = new float[]{bs, bw}; F1 = new int[]{1, 1}; strV0 = cm.StrFormu (" [Vfb1^2^ + Vfb2^2^]^0.5^ =", strF, Fn, F1, 2);
			cm.FormStr0 (ref n3, str3, " Total factored shear load per bolt:  V@fb@ = ", " [V@fb1@^2^ + V@fb2@^2^]^0.5^ = ", strV0, cm.Format0 (Bear, 1), " kN");
			cm.FormStr0 (ref n3, str3, "-"); cm.FormStr0 (ref n3, str3, "  * Bolt shear Resistance * ");

			// This block overwrites Tear, EdgeV, shear, Tshear and Agn. The supporting-side values
			// are no longer read after the interaction step.
			Tear = 0.8f * 0.6f * ns * 0.7f * Fub * 3.1415927f * d0 * d0 / 4000f;
			strF = new string[]{"Fub", "d0", "ns"}; Fn = new float[]{Fub, d0, ns}; F1 = new int[]{0, 0, 0}; strV0 = cm.StrFormu ("  0.6 x 0.8 x ns x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =", strF, Fn, F1, 3);
			cm.FormStr0 (ref n3, str3, " Factored shear resistance per bolt:  V@rb1@ = ", " 0.6 !f!@b@. n@s@ .(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", strV0, cm.Format0 (Tear, 1), " kN, *Cl. 13.12.1.2* ");
			cm.FormStr0 (ref n3, str3, "-");
			cm.FormStr0 (ref n3, str3, "  * Angle Bearing Resistance * ");

			EdgeV = ns * (2.4f * tp * d0 * Fup / 1000f);
			strF = new string[]{"tp", "d0", "Fup", "ns"}; Fn = new float[]{tp, d0, Fup, ns}; F1 = new int[]{1, 1, 0, 0}; strV0 = cm.StrFormu (" ns x [3 x 0.8 x tp x d0 x Fup /1,000] = ", strF, Fn, F1, 4);
			cm.FormStr0 (ref n3, str3, " Two angle:  V@rb2@ = ", " n@s@. [3 !f!@br@ .t@p@.d@0@.F@up@] = ", strV0, cm.Format0 (EdgeV, 1), " kN, *Cl. 13.12.1.2* ");
			cm.FormStr0 (ref n3, str3, "-");
			cm.FormStr0 (ref n3, str3, "  * Beam Web Bearing Resistance * ");

			// Beam web bearing is not scaled by ns, because the angles on both sides bear on the
			// one web of thickness w2.
			shear = 2.4f * w2 * d0 * Fu / 1000f; 
			strF = new string[]{"w2", "d0", "Fu"}; Fn = new float[]{w2, d0, Fu}; F1 = new int[]{1, 1, 0}; strV0 = cm.StrFormu (" 3 x 0.8 x w2 x d0 x Fu /1,000 = ", strF, Fn, F1, 3);
			cm.FormStr0 (ref n3, str3, " V@rb3@ = ", " 3 !f!@br@ .w@2@.d@0@.F@u@  = ", strV0, cm.Format0 (shear, 1), " kN, *Cl. 13.12.1.2* ");
			cm.FormStr0 (ref n3, str3, "-"); cm.FormStr0 (ref n3, str3, "  * Bolt Tear Out of angle Edge * ");

			Tshear = ns * (2f * 0.6f * 0.75f * Lev * tp * (Fyp + Fup) / 2000f);
			strF = new string[]{"tp", "Fyp", "Fup", "Lev", "ns"}; Fn = new float[]{tp, Fyp, Fup, Lev, ns}; F1 = new int[]{1, 0, 0, 1, 0}; strV0 = cm.StrFormu (" ns x [2 x 0.6 x 0.75 x Lev x tp x (Fyp + Fup)/2 ] / 1,000 = ", strF, Fn, F1, 5);
			cm.FormStr0 (ref n3, str3, "Two angle:  V@rb4@ = ", " n@s@ . [2 (0.6) !f!@u@ . L@ev@ . t@p@. (F@yp@ + F@up@)/2 ] = ", strV0, cm.Format0 (Tshear, 1), " kN, *Cl. 13.11* ");
			Agn = Tear;
			if (EdgeV < Agn) {Agn = EdgeV;}
			if (shear < Agn) {Agn = shear;}
			if (Tshear < Agn) {Agn = Tshear;}
			strF = new string[]{"Vrb1", "Vrb2", "Vrb3", "Vrb4"}; Fn = new float[]{Tear, EdgeV, shear, Tshear}; F1 = new int[]{1, 1, 1, 1}; strV0 = cm.StrFormu (" Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4] =", strF, Fn, F1, 4);
			cm.FormStr0 (ref n3, str3, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@] = ", strV0, cm.Format0 (Agn, 1), " kN");
			// No ns divisor appears here, since ns is already inside Tear, EdgeV and Tshear.
			Bs = Bear / Agn;
			strF = new string[]{"Vfb", "Vrb"}; Fn = new float[]{Bear, Agn}; F1 = new int[]{1, 1}; strV0 = cm.StrFormu ("  Vfb / Vrb =", strF, Fn, F1, 2);
			cm.FormStr0 (ref n3, str3, " V@fb@ / V@rb@ = ", strV0, cm.Format0 (Bs, 2));
			if (Bs > Res1) {Res1 = Bs;}
		}

		cm.FormStr0 (ref n3, str3, "-"); cm.FormStr0 (ref n3, str3, "  # Angle leg Line Shear #  ");
		// Line shear acts over the full leg length Lp. tp = 10, Lp = 200, Fyp = 300 and Fup = 450
		// give 675 kN. With Vfy = 120 and ns = 2, the ratio is ≈ 0.089.
		EdgeV = 2f * 0.6f * 0.75f * tp * Lp * (Fyp + Fup) / 2000f; 
		strF = new string[]{"tp", "Lp", "Fyp", "Fup"}; Fn = new float[]{tp, Lp, Fyp, Fup}; F1 = new int[]{0, 1, 0, 0}; strV0 = cm.StrFormu (" 2 x 0.6 x 0.75 x tp x Lp x (Fyp + Fup) / 2,000 =", strF, Fn, F1, 4);
		cm.FormStr0 (ref n3, str3, " V@r@ = ", " 2(0.6).!f!@u@. t@p@ . L@p@ . (F@yp@ + F@yp@)/2 = ", strV0, cm.Format0 (EdgeV, 1), " kN, *Cl. 13.11* ");

		Bs = Vfy / EdgeV / ns; 
		strF = new string[]{"Vfy", "Vr", "ns"}; Fn = new float[]{Vfy, EdgeV, ns}; F1 = new int[]{1, 1, 0}; strV0 = cm.StrFormu ("  Vfy / (ns x Vr) =", strF, Fn, F1, 3);
		cm.FormStr0 (ref n3, str3, " V@fy@ / (n@s@ . V@r@) = ", strV0, cm.Format0 (Bs, 2));
		if (Bs > Res1) {Res1 = Bs;}

		// The beam-leg block check (i = 1) runs only when bw1 is 1. The supporting-leg check (i =
		// 2) runs only for non-HSS supports.
		if (bw1 == 1) {
			cm.FormStr0 (ref n3, str3, "- "); cm.FormStr0 (ref n3, str3, "  # Block Shear Rupture Unity Check (Angle Leg with Beam) :#");
			BSAngle0 (ns, 1, Lev, tp, n, s, Vfy, hb0, g2, hg0, g1, dh, Fyp, Fup, Pf);
		}

		if (vi.SType[vi.MSection[mi2] - 1] != "HSS") {
			cm.FormStr0 (ref n3, str3, "-"); cm.FormStr0 (ref n3, str3, "  #Block Shear Rupture Unity Check (Angle Leg with Supporting Member):#");
			BSAngle0 (ns, 2, Lev, tp, n, s, Vfy, hb0, g2, hg0, g1, dh, Fyp, Fup, Pf);
		}

		strF = null; Fn = null; F1 = null; vi = null; cm = null;
	}

	/// <summary>
	/// Block shear of one angle leg, sharing Res1 with AngleBolt0. i == 1 takes the tension strip
	/// from hb0 and g2 and adds a tensile rupture check. Any other i uses hg0 and g1.
	/// </summary>
	void BSAngle0 (int ns, int i, float Lev, float tp, int n, float s, float Vfy, float hb0, float g2, float hg0, float g1, float dh, float Fyp, float Fup, float Pf) {
		float Agv, Ant, Ta, Vs, Bs;
		Commons cm = GameObject.Find ("Main Camera").GetComponent<Commons>();

		// The gross shear plane runs from the end distance through the n - 1 pitches. Lev = 25, tp
		// = 10, n = 3 and s = 75 give 1750 mm^2.
		Agv = Lev * tp + (n - 1) * s * tp;
		string[] strF = new string[]{"Lev", "tp", "n", "s"}; float[] Fn = new float[]{Lev, tp, n, s}; int[] F1 = new int[]{1, 1, 0, 0}; string strV0 = cm.StrFormu ("  Lev x tp + (n-1) x s x tp = ", strF, Fn, F1, 4);
		cm.FormStr0 (ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " L@ev@ . t@p@ + (n-1) . s . t@p@ = ", strV0, cm.Format0 (Agv, 1), " mm^2^");
		if (i == 1) {
			Ant = (hb0 - g2) * tp - dh * tp / 2f;
			strF = new string[]{"hb0", "dh", "tp", "g2"}; Fn = new float[]{hb0, dh, tp, g2}; F1 = new int[]{1, 1, 1, 0}; strV0 = cm.StrFormu (" (hb0 - g2) x tp - dh x tp / 2 =", strF, Fn, F1, 4);
			cm.FormStr0 (ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (h@b0@ - g@2@) . t@p@ - d@h@ . t@p@ / 2 = ", strV0, cm.Format0 (Ant, 1), " mm^2^");
		} else {
			// The tension strip outside the bolt line loses half a hole. hg0 = 90, g1 = 55, dh =
			// 22 and tp = 10 give 350 - 110 = 240 mm^2.
			Ant = (hg0 - g1) * tp - dh * tp / 2f;
			strF = new string[]{"hg0", "dh", "tp", "g1"}; Fn = new float[]{hg0, dh, tp, g1}; F1 = new int[]{1, 1, 1, 0}; strV0 = cm.StrFormu (" (hg0 - g1) x tp - dh x tp / 2 =", strF, Fn, F1, 4);
			cm.FormStr0 (ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (h@g0@ - g@1@) . t@p@ - d@h@ . t@p@ / 2 = ", strV0, cm.Format0 (Ant, 1), " mm^2^");
		}
		// Net tension on Fup plus gross shear on the mean of Fyp and Fup, times 0.75, then /1000
		// to kN. With the figures above: 0.75 x (64,800 + 393,750) / 1000 ≈ 343.9 kN.
		Vs = 0.75f * (0.6f * Ant * Fup + 0.6f * Agv * (Fyp + Fup)/2f) / 1000f; 
		strF = new string[]{"Ant", "Fup", "Agv", "Fyp"}; Fn = new float[]{Ant, Fup, Agv, Fyp}; F1 = new int[]{1, 0, 1, 0}; strV0 = cm.StrFormu (" 0.75 x [0.6 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =", strF, Fn, F1, 4);
		cm.FormStr0 (ref n3, str3, " V@r@ = ", " !f!@u@ . [U@t@ .A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", strV0, cm.Format0 (Vs, 1), " kN, *Cl. 13.11* ");

		// Vfy = 120 and ns = 2 give 120 / 2 / 343.9 ≈ 0.17.
		Bs = Vfy / ns / Vs; 
		strF = new string[]{"Vfy", "Vr", "ns"}; Fn = new float[]{Vfy, Vs, ns}; F1 = new int[]{1, 1, 0}; strV0 = cm.StrFormu ("  Vfy / (ns x Vr) =", strF, Fn, F1, 3);
		cm.FormStr0 (ref n3, str3, " V@fy@ / (n@s@.  V@r@) = ", strV0, cm.Format0 (Bs, 2));
		if (Bs > Res1) {Res1 = Bs;}
		// Beam leg only. Agv is now two strips of width hb0 - g2, and Ant is the material between
		// bolts, so n = 1 gives Ant = 0. The ratio uses |Pf| as in the prying check.
		if (i == 1) {
			cm.FormStr0 (ref n3, str3, "- "); cm.FormStr0 (ref n3, str3, "  # Tensile Rupture Unity Check (Angle Leg bolted with Beam) :#");

			Agv = 2f * (hb0 - g2) * tp;
			strF = new string[]{"hb0", "tp", "g2"}; Fn = new float[]{hb0, tp, g2}; F1 = new int[]{1, 1, 1}; strV0 = cm.StrFormu ("  2 x (hb0 - g2) x tp = ", strF, Fn, F1, 3);
			cm.FormStr0 (ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2 (h@b0@ - g@2@).  t@p@ = ", strV0, cm.Format0 (Agv, 1), " mm^2^");
			Ant = (n - 1) * (s - dh) * tp; 
			strF = new string[]{"s", "dh", "tp", "n"}; Fn = new float[]{s, dh, tp, n}; F1 = new int[]{1, 1, 1, 0}; strV0 = cm.StrFormu (" (n - 1) x (s - dh) x tp =", strF, Fn, F1, 4);
			cm.FormStr0 (ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (n - 1) (s - d@h@) . t@p@ = ", strV0, cm.Format0 (Ant, 1), " mm^2^");
			Ta = 0.75f * (0.6f * Ant * Fup + 0.6f * Agv * (Fyp + Fup)/2f) / 1000f; 
			strF = new string[]{"Ant", "Fup", "Agv", "Fyp"}; Fn = new float[]{Ant, Fup, Agv, Fyp}; F1 = new int[]{1, 0, 1, 0}; strV0 = cm.StrFormu (" 0.75 x [0.6 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =", strF, Fn, F1, 4);
			cm.FormStr0 (ref n3, str3, " V@r@ = ", " !f!@u@ . [U@t@ .A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", strV0, cm.Format0 (Ta, 1), " kN, *Cl. 13.11* ");

			Bs = Mathf.Abs (Pf) / ns / Ta; 
			strF = new string[]{"Pf", "Tr", "ns"}; Fn = new float[]{Pf, Ta, ns}; F1 = new int[]{1, 1, 0}; strV0 = cm.StrFormu ("  |Pf| / (ns x Tr) =", strF, Fn, F1, 3);
			cm.FormStr0 (ref n3, str3, " P@f@ / (n@s@.  T@r@) = ", strV0, cm.Format0 (Bs, 2));
			if (Bs > Res1) {Res1 = Bs;}
		}

		strF = null; Fn = null; F1 = null; cm = null;
	}
}
