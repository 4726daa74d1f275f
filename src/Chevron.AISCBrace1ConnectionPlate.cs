/*
 * Checks a bracing connection plate for tension or compression and, when bolt1 > 0, for block
 * shear, writing each step of working to the report through Commons.FormStr0 with the shared
 * fields n3 and str3. The sign of Pu1 picks the axial branch: positive runs the tension checks,
 * and zero or negative runs the compression checks on |Pu1|. Each check finds a capacity and
 * divides the force, halved, by it into a ratio. The largest ratio so far is kept in Res0, so Res0
 * must be reset before a new design run. optLRFD picks resistance factors (LRFD) or safety factors
 * (ASD), and it also picks the Pu or Pa label.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour
{
	// Connection plate strength

	public void USConPlate1(int bolt1, int claw1, bool optLRFD, float Pu1, float tc1, float wc1, float dh, float Fyp, float Fup, int n1, float g1, float p1, float e1, float w1, float t1, float d1, float A1)
	{
		string[] a;
		float[] b;
		int[] c;
		string d, e;
		// This lookup runs on every call and needs a scene object named "Main Camera" that carries
		// a Commons component.
		Commons Cmn2 = GameObject.Find("Main Camera").GetComponent<Commons>();

		float wg13, wg14, wg15, wg16, wg17, wg18, wg19, wg20, wg21, wg22, wg23, wg24, wg25, wg26, wg27, wg28;
		// This is the elastic modulus in ksi, which matches the ksi shown for Fe. Only the
		// buckling stress uses it.
		float Es0 = 29000;

		// Pu1 of exactly zero does not take this branch. It goes to compression, where |Pu1| = 0
		// gives a ratio of 0.
		if (Pu1 > 0)
		{
			Cmn2.FormStr0(ref n3, str3, "-");

			Cmn2.FormStr0(ref n3, str3, "  # Connection Plates for Bracing-" + "1" + " Tension Capacity:#");
			wg13 = tc1 * wc1;
			// The net area takes away two hole diameters across the width. Example: tc1 = 0.5, wc1
			// = 8, dh = 0.875 gives Ag = 4.0 and Ae = 4.0 − 0.875 = 3.125.
			wg14 = wg13 - tc1 * dh * 2;
			d = " tc1 x wc1 =";
			a = new string[] { "tc1", "wc1" };
			b = new float[] { tc1, wc1 };
			c = new int[] { 3, 2 };
			// The last argument to StrFormu is always the count of names in a, so a, b and c must
			// stay the same length when a term is added.
			e = Cmn2.StrFormu(d, a, b, c, 2);
			Cmn2.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c1@ . w@c1@ = ", e, Cmn2.Format0(wg13, 2), " in.^2^");

			d = " Ag - 2 x tc1 x dh =";
			a = new string[] { "tc1", "Ag", "dh" };
			b = new float[] { tc1, wg13, dh };
			c = new int[] { 3, 2, 3 };
			e = Cmn2.StrFormu(d, a, b, c, 3);
			Cmn2.FormStr0(ref n3, str3, " Net area:  A@e@ = ", " A@g@ - 2 t@c1@ . d@h@ = ", e, Cmn2.Format0(wg14, 2), " in.^2^");

			if (optLRFD == true)
			{
				// With the areas above and Fyp = 36, Fup = 58, the yield strength is 0.9·4·36 =
				// 129.6 kips and the fracture strength is 0.75·3.125·58 ≈ 135.9 kips.
				wg15 = 0.9f * wg13 * Fyp;
				wg16 = 0.75f * wg14 * Fup;
				d = " 0.9 x Ag x Fyp =";
				a = new string[] { "Ag", "Fyp" };
				b = new float[] { wg13, Fyp };
				c = new int[] { 2, 0 };
				e = Cmn2.StrFormu(d, a, b, c, 2);
				Cmn2.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@g@ . F@yp@ = ", e, Cmn2.Format0(wg15, 1), " kips, *D2-1* ");
				d = " 0.75 x Ae x Fup =";
				a = new string[] { "Ae", "Fup" };
				b = new float[] { wg14, Fup };
				c = new int[] { 2, 0 };
				e = Cmn2.StrFormu(d, a, b, c, 2);
				Cmn2.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@up@ = ", e, Cmn2.Format0(wg16, 1), " kips, *D2-2* ");
			}
			else
			{
				// The ASD branch divides by 1.67 for yielding and 2.0 for fracture instead of
				// using the LRFD factors.
				wg15 = wg13 * Fyp / 1.67f;
				wg16 = wg14 * Fup / 2.0f;

				d = " Ag x Fyp / 1.67 =";
				a = new string[] { "Ag", "Fyp" };
				b = new float[] { wg13, Fyp };
				c = new int[] { 2, 0 };
				e = Cmn2.StrFormu(d, a, b, c, 2);
				Cmn2.FormStr0(ref n3, str3, " Yielding strength:  T@c1@ = ", " A@g@ . F@yp@ / &Omega; = ", e, Cmn2.Format0(wg15, 1), " kips, *D2-1* ");

				d = " Ae x Fup / 2.0 =";
				a = new string[] { "Ae", "Fup" };
				b = new float[] { wg14, Fup };
				c = new int[] { 2, 0 };
				e = Cmn2.StrFormu(d, a, b, c, 2);
				Cmn2.FormStr0(ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@up@ / &Omega; = ", e, Cmn2.Format0(wg16, 1), " kips, *D2-2* ");
			}

			// The governing tensile strength is the smaller of the two. For the example this is
			// yielding, at 129.6 kips.
			wg27 = wg15;
			if (wg16 < wg27) wg27 = wg16;
			d = " Min. [ Tc1,  Tc2] =";
			a = new string[] { "Tc1", "Tc2" };
			b = new float[] { wg15, wg16 };
			c = new int[] { 1, 1 };
			e = Cmn2.StrFormu(d, a, b, c, 2);
			Cmn2.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", e, Cmn2.Format0(wg27, 1), " kips");

			if (claw1 > 0)
			{
				// When claw1 > 0, the force is scaled by (d1 − 2·t1)·w1 / A1 before it is halved.
				// Example: d1 = 10, t1 = 0.5, w1 = 0.3, A1 = 5 gives 9·0.3/5 = 0.54, so Pu1 = 100
				// becomes 27 kips per plate.
				wg28 = Pu1 * (d1 - 2 * t1) * w1 / A1 / 2 / wg27;
				d = "  Pu1 x (d1 - 2 x t1) x w1 / (2 x A1 x Tc0) =";
				a = new string[] { "Pu1", "Tc0", "d1", "A1", "w1", "t1" };
				b = new float[] { Pu1, wg27, d1, A1, w1, t1 };
				c = new int[] { 1, 1, 2, 2, 3, 3 };
				e = Cmn2.StrFormu(d, a, b, c, 6);
				if (optLRFD == true)
				{
					Cmn2.FormStr0(ref n3, str3, " P@u1@. (d@1@ - 2 t@1@). w@1@ / (2 A@1@. T@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
				else
				{
					Cmn2.FormStr0(ref n3, str3, " P@a1@. (d@1@ - 2 t@1@). w@1@ / (2 A@1@. T@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
			}
			else
			{
				// Without claw1, each of the two plates takes half the force. With the example,
				// 100 / 2 / 129.6 ≈ 0.386.
				wg28 = Pu1 / 2 / wg27;
				d = "  Pu1 / (2 x Tc0) =";
				a = new string[] { "Pu1", "Tc0" };
				b = new float[] { Pu1, wg27 };
				c = new int[] { 1, 1 };
				e = Cmn2.StrFormu(d, a, b, c, 2);
				if (optLRFD == true)
				{
					Cmn2.FormStr0(ref n3, str3, " P@u1@ / (2 T@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
				else
				{
					Cmn2.FormStr0(ref n3, str3, " P@a1@ / (2 T@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
			}

			// A zero capacity makes the float division give infinity, which then becomes Res0.
			// NaN, from 0/0, never passes this test.
			if (wg28 > Res0) Res0 = wg28;
		}
		else
		{
			// The report heading here has no bracing number, unlike the tension heading.
			Cmn2.FormStr0(ref n3, str3, "-");
			Cmn2.FormStr0(ref n3, str3, "  # Connection Plates Compressive Capacity:#");
			wg13 = tc1 * wc1;
			d = " tc1 x wc1 =";
			a = new string[] { "tc1", "wc1" };
			b = new float[] { tc1, wc1 };
			c = new int[] { 3, 2 };
			e = Cmn2.StrFormu(d, a, b, c, 2);
			Cmn2.FormStr0(ref n3, str3, " Gross area:  A@g@ = ", " t@c1@ . w@c1@ = ", e, Cmn2.Format0(wg13, 2), " in.^2^");
			// 3.464 is √12, so r = t/√12 for a solid rectangle about its thin axis. Example: tc1 =
			// 0.5 gives r ≈ 0.1443.
			wg17 = tc1 / 3.464f;
			d = " tc1 / 3.464 = ";
			a = new string[] { "tc1" };
			b = new float[] { tc1 };
			c = new int[] { 2 };
			e = Cmn2.StrFormu(d, a, b, c, 1);
			Cmn2.FormStr0(ref n3, str3, " Radius of gyration about weak axis: r@yc@ = ", " t@c1@ / (12)^0.5^ = ", e, Cmn2.Format0(wg17, 2), " in.");
			// The slenderness term 4.8/r is 1.2 times a fixed length of 4, as the label's 1.2 L
			// shows. Example: r = 0.1443 gives 33.26, squared about 1106, so Fe ≈ 9.87·29000/1106
			// ≈ 258.8 ksi.
			wg23 = Mathf.PI * Mathf.PI * Es0 / Pow0(4.8f / wg17, 2f);
			d = " 3.14^2^ x Es0 / (1.2 x 4 / ryc)^2^ =";
			a = new string[] { "ryc", "Es0" };
			b = new float[] { wg17, Es0 };
			c = new int[] { 3, 0 };
			e = Cmn2.StrFormu(d, a, b, c, 2);
			Cmn2.FormStr0(ref n3, str3, " F@e@ = ", " !p!^2^ . E / (1.2 L / r@yc@)^2^ = ", e, Cmn2.Format0(wg23, 1), " ksi, *E3-4* ");
			// The 0.44·Fyp limit chooses the inelastic formula E3-2 or the elastic formula E3-3.
			// With Fyp = 36 the limit is 15.84, so Fe = 258.8 takes E3-2.
			if (wg23 >= 0.44f * Fyp)
			{
				// Example: Fyp/Fe = 36/258.8 ≈ 0.139, and 0.658^0.139 ≈ 0.943, so Fcr ≈ 34.0 ksi.
				wg24 = Fyp * Pow0(0.658f, (Fyp / wg23));
				Cmn2.FormStr0(ref n3, str3, " F@e@ &ge; 0.44 F@yp@,  ");
				d = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] =";
				a = new string[] { "Fyp", "Fe" };
				b = new float[] { Fyp, wg23 };
				c = new int[] { 0, 1 };
				e = Cmn2.StrFormu(d, a, b, c, 2);
				Cmn2.FormStr0(ref n3, str3, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", e, Cmn2.Format0(wg24, 1), " ksi,  *E3-2* ");
			}
			else
			{
				// Fe falls below 0.44·Fyp only for thin plates, where Fcr is 0.877 of the elastic
				// buckling stress.
				wg24 = 0.877f * wg23;
				Cmn2.FormStr0(ref n3, str3, " F@e@ &lt; 0.44 F@yp@,  ");
				d = " 0.877 x Fe =";
				a = new string[] { "Fe" };
				b = new float[] { wg23 };
				c = new int[] { 1 };
				e = Cmn2.StrFormu(d, a, b, c, 1);
				Cmn2.FormStr0(ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", e, Cmn2.Format0(wg24, 1), " ksi, *E3-3* ");
			}
			if (optLRFD == true)
			{
				// The compressive capacity Pc replaces Tc in the ratio that follows. LRFD uses 0.9
				// here, and ASD divides by 1.67.
				wg25 = 0.9f * wg13 * wg24;
				d = " 0.9 x Ag x Fcr =";
				a = new string[] { "Ag", "Fcr" };
				b = new float[] { wg13, wg24 };
				c = new int[] { 2, 1 };
				e = Cmn2.StrFormu(d, a, b, c, 2);
				Cmn2.FormStr0(ref n3, str3, " P@c@ = ", " !f! . A@g@. F@cr@ = ", e, Cmn2.Format0(wg25, 1), " kips, *E3-1* ");
			}
			else
			{
				wg25 = wg13 * wg24 / 1.67f;
				d = " Ag x Fcr / 1.67 =";
				a = new string[] { "Ag", "Fcr" };
				b = new float[] { wg13, wg24 };
				c = new int[] { 2, 1 };
				e = Cmn2.StrFormu(d, a, b, c, 2);
				Cmn2.FormStr0(ref n3, str3, " P@c@ = ", " A@g@. F@cr@ / &Omega; = ", e, Cmn2.Format0(wg25, 1), " kips, *E3-1* ");
			}

			if (claw1 > 0)
			{
				// Compression ratios use |Pu1| because this branch receives a negative force. The
				// report still shows the signed Pu1.
				wg28 = Mathf.Abs(Pu1) * (d1 - 2 * t1) * w1 / A1 / 2 / wg25;
				d = "  |Pu1| x (d1 - 2 x t1) x w1 / (2 x A1 x Pc) =";
				a = new string[] { "Pu1", "Pc", "d1", "A1", "w1", "t1" };
				b = new float[] { Pu1, wg25, d1, A1, w1, t1 };
				c = new int[] { 1, 1, 2, 2, 3, 3 };
				e = Cmn2.StrFormu(d, a, b, c, 6);
				if (optLRFD == true)
				{
					Cmn2.FormStr0(ref n3, str3, " P@u1@. (d@1@ - 2 t@1@). w@1@ / (2 A@1@. P@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
				else
				{
					Cmn2.FormStr0(ref n3, str3, " P@a1@. (d@1@ - 2 t@1@). w@1@ / (2 A@1@. P@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
			}
			else
			{
				// This is the same halving as in tension, with Pc as the divisor.
				wg28 = Mathf.Abs(Pu1) / 2 / wg25;
				d = "  |Pu1| / (2 x Pc) =";
				a = new string[] { "Pu1", "Pc" };
				b = new float[] { Pu1, wg25 };
				c = new int[] { 1, 1 };
				e = Cmn2.StrFormu(d, a, b, c, 2);
				if (optLRFD == true)
				{
					Cmn2.FormStr0(ref n3, str3, " P@u1@ / (2 P@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
				else
				{
					Cmn2.FormStr0(ref n3, str3, " P@a1@ / (2 P@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
			}

			if (wg28 > Res0) Res0 = wg28;
		}
		// Block shear runs after either axial branch, so Res0 can be raised by up to two ratios
		// per call.
		if (bolt1 > 0)
		{
			Cmn2.FormStr0(ref n3, str3, "-");
			Cmn2.FormStr0(ref n3, str3, "  # Connection Plates Block Shear:#");
			// The factor 2 counts the two shear planes along the bolt lines, each (n1 − 1) pitches
			// plus the end distance long. Example: n1 = 3, p1 = 3, e1 = 1.5, tc1 = 0.5 gives
			// 2·7.5·0.5 = 7.5.
			wg18 = 2 * ((n1 - 1) * p1 + e1) * tc1;
			d = " 2 x [(n1 - 1) x p1 + e1] x tc1 = ";
			a = new string[] { "n1", "p1", "e1", "tc1" };
			b = new float[] { n1, p1, e1, tc1 };
			c = new int[] { 0, 2, 2, 2 };
			e = Cmn2.StrFormu(d, a, b, c, 4);
			Cmn2.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@1@ - 1).p@1@ + e@1@] . t@c1@  = ", e, Cmn2.Format0(wg18, 2), " in.^2^");
			// Each of the two lines loses n1 − 0.5 holes, because the end hole is cut by the block
			// boundary. Example: dh = 0.875 gives 7.5 − 0.875·2.5·0.5·2 = 5.3125.
			wg19 = wg18 - dh * (n1 - 0.5f) * tc1 * 2;
			d = " Agv - 2 x dh x (n1 - 0.5) x tc1 =";
			a = new string[] { "Agv", "dh", "tc1", "n1" };
			b = new float[] { wg18, dh, tc1, n1 };
			c = new int[] { 2, 3, 2, 0 };
			e = Cmn2.StrFormu(d, a, b, c, 4);
			Cmn2.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@1@ - 0.5) . t@c1@ = ", e, Cmn2.Format0(wg19, 2), " in.^2^");

			// The tension leg uses the smaller of g1 and wc1 − g1, less one hole. Example: wc1 =
			// 6, g1 = 4 gives 4 > 2, so Ant = (6 − 4 − dh)·tc1.
			if (g1 > wc1 - g1)
			{
				wg20 = (wc1 - g1 - dh) * tc1;
				d = " (wc1 - g1 - dh) x tc1 =";
				a = new string[] { "wc1", "dh", "tc1", "g1" };
				b = new float[] { wc1, dh, tc1, g1 };
				c = new int[] { 2, 3, 2, 2 };
				e = Cmn2.StrFormu(d, a, b, c, 4);
				Cmn2.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (w@c1@ - g@1@ - d@h@) . t@c1@ = ", e, Cmn2.Format0(wg20, 2), " in.^2^");
			}
			else
			{
				wg20 = (g1 - dh) * tc1;
				d = " (g1 - dh) x tc1 =";
				a = new string[] { "dh", "tc1", "g1" };
				b = new float[] { dh, tc1, g1 };
				c = new int[] { 3, 2, 2 };
				e = Cmn2.StrFormu(d, a, b, c, 3);
				Cmn2.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@1@ - d@h@) . t@c1@ = ", e, Cmn2.Format0(wg20, 2), " in.^2^");
			}

			if (optLRFD == true)
			{
				// Vc1 pairs tension rupture with shear yielding on the gross shear area.
				wg21 = 0.75f * (wg20 * Fup + 0.6f * wg18 * Fyp);
				d = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
				a = new string[] { "Ant", "Fyp", "Agv", "Fup" };
				b = new float[] { wg20, Fyp, wg18, Fup };
				c = new int[] { 2, 0, 2, 0 };
				e = Cmn2.StrFormu(d, a, b, c, 4);
				Cmn2.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", e, Cmn2.Format0(wg21, 1), " kips, *J4-5*  ");
				// Vc2 pairs tension rupture with shear rupture on the net shear area. Both use
				// Fup, and the lower of the two governs below.
				wg22 = 0.75f * (wg20 * Fup + 0.6f * wg19 * Fup);
				d = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
				a = new string[] { "Ant", "Fup", "Anv" };
				b = new float[] { wg20, Fup, wg19 };
				c = new int[] { 2, 0, 2 };
				e = Cmn2.StrFormu(d, a, b, c, 3);
				Cmn2.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", e, Cmn2.Format0(wg22, 1), " kips, *J4-5*  ");
			}
			else
			{
				// ASD divides both block-shear sums by 2.0 instead of multiplying by 0.75.
				wg21 = (wg20 * Fup + 0.6f * wg18 * Fyp) / 2.0f;
				d = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
				a = new string[] { "Ant", "Fyp", "Agv", "Fup" };
				b = new float[] { wg20, Fyp, wg18, Fup };
				c = new int[] { 2, 0, 2, 0 };
				e = Cmn2.StrFormu(d, a, b, c, 4);
				Cmn2.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", e, Cmn2.Format0(wg21, 1), " kips, *J4-5*  ");
				wg22 = (wg20 * Fup + 0.6f * wg19 * Fup) / 2.0f;
				d = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
				a = new string[] { "Ant", "Fup", "Anv" };
				b = new float[] { wg20, Fup, wg19 };
				c = new int[] { 2, 0, 2 };
				e = Cmn2.StrFormu(d, a, b, c, 3);
				Cmn2.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", e, Cmn2.Format0(wg22, 1), " kips, *J4-5*  ");
			}

			// The governing block-shear strength is min(Vc1, Vc2). It feeds the same force-ratio
			// formula as the axial checks.
			wg26 = wg21;
			if (wg26 > wg22) wg26 = wg22;
			d = " Min. [ Vc1,  Vc2] =";
			a = new string[] { "Vc1", "Vc2" };
			b = new float[] { wg21, wg22 };
			c = new int[] { 1, 1 };
			e = Cmn2.StrFormu(d, a, b, c, 2);
			Cmn2.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", e, Cmn2.Format0(wg26, 1), " kips");

			if (claw1 > 0)
			{
				wg28 = Mathf.Abs(Pu1) * (d1 - 2 * t1) * w1 / A1 / 2 / wg26;
				d = "  |Pu1| x (d1 - 2 x t1) x w1 / (2 x A1 x Vc) =";
				a = new string[] { "Pu1", "Vc", "d1", "A1", "w1", "t1" };
				b = new float[] { Pu1, wg26, d1, A1, w1, t1 };
				c = new int[] { 1, 1, 2, 2, 3, 3 };
				e = Cmn2.StrFormu(d, a, b, c, 6);
				if (optLRFD == true)
				{
					Cmn2.FormStr0(ref n3, str3, " P@u1@. (d@1@ - 2 t@1@). w@1@ / (2 A@1@. V@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
				else
				{
					Cmn2.FormStr0(ref n3, str3, " P@a1@. (d@1@ - 2 t@1@). w@1@ / (2 A@1@. V@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
			}
			else
			{
				wg28 = Mathf.Abs(Pu1) / 2 / wg26;
				d = "  |Pu1| / (2 x Vc) =";
				a = new string[] { "Pu1", "Vc" };
				b = new float[] { Pu1, wg26 };
				c = new int[] { 1, 1 };
				e = Cmn2.StrFormu(d, a, b, c, 2);
				if (optLRFD == true)
				{
					Cmn2.FormStr0(ref n3, str3, " P@u1@ / (2 V@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
				else
				{
					Cmn2.FormStr0(ref n3, str3, " P@a1@ / (2 V@c@) = ", e, Cmn2.Format0(wg28, 2));
				}
			}

			// This is the last Res0 update. Res0 keeps the largest ratio from any check in this
			// call or in earlier calls.
			if (wg28 > Res0) Res0 = wg28;
		}
		a = null;
		b = null;
		c = null;
		Cmn2 = null;
	}

}
