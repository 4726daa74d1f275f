/*
 * Checks the second brace's connection plates against a signed axial force Pu2 and writes a
 * step-by-step calculation report. A positive Pu2 runs tension yielding and fracture checks; zero
 * or negative Pu2 runs a plate buckling check instead; when bolt2 is positive, a block shear check
 * follows either one. Each check builds a capacity, takes the governing value, divides a demand by
 * it and raises the shared Res0 if the new ratio is larger. optLRFD switches every capacity
 * between resistance-factor and safety-factor forms. Every printed line goes through the Commons
 * component, with n3 passed by reference and str3 as the target, so report order equals call
 * order.
 */
using UnityEngine;

public partial class Chevron : MonoBehaviour {

	/// <summary>
	/// Units follow the printed text: lengths in inches, stresses in ksi, forces in kips. In the
	/// formulas, tc2·wc2 is the plate area and dh is deducted once per hole. n2, p2 and e2 build
	/// the shear length (n2 − 1)·p2 + e2, and g2 splits wc2 for the tension area. d2, t2, w2 and A2
	/// only enter the demand when claw2 is positive.
	/// </summary>
	public void USConPlate2(int bolt2, int claw2, bool optLRFD, float Pu2, float tc2, float wc2, float dh, float Fyp, float Fup, int n2, float g2, float p2, float e2, float w2, float t2, float d2, float A2) {
		string[] FixAry0;
		float[] ValAry0;
		int[] DigAry0;
		string StrZ0, StrZ1;
		// The scene must contain an object named Main Camera carrying a Commons component;
		// otherwise this line throws before anything is written.
		Commons CompCommons = GameObject.Find ("Main Camera").GetComponent<Commons> ();

		float Ag2, An2, L32, S42, T42, T44, Ant2, Anv2, Agv2, V42, V44, Vc2, Res2, Pc2, Ep2;
		// Elastic modulus in ksi, used only by the compression buckling stress Fe.
		Ep2 = 29000;

		// TENSION
		if (Pu2 > 0) {

			// Only strictly positive Pu2 reaches this branch; Pu2 of exactly zero is reported as
			// compression. Each section opens with a lone "-" line followed by its heading.
			CompCommons.FormStr0 (ref n3, str3, "-");
			CompCommons.FormStr0 (ref n3, str3, "  # Connection Plates for Bracing-2 Tension Capacity:#");

			// Gross Area ##########################################################
			Ag2 = tc2 * wc2;

			StrZ0 = " tc2 x wc2 =";
			// For every StrFormu call, FixAry0, ValAry0 and DigAry0 pair up by index, and the
			// final argument equals their length. Keep all four in step when adding or removing a
			// term.
			FixAry0 = new string[] { "tc2", "wc2" };
			ValAry0 = new float[] { tc2, wc2 };
			DigAry0 = new int[] { 3, 2 };
			StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
			// Example: tc2 = 0.5 and wc2 = 8 give Ag = 4.00 in.².
			CompCommons.FormStr0 (ref n3, str3, " Gross area:  A@g@ = ", " t@c2@ . w@c2@ = ", StrZ1, CompCommons.Format0 (Ag2, 2), " in.^2^");

			// Net Area ############################################################
			An2 = Ag2 - tc2 * dh * 2;

			// Two holes of size dh are deducted through the thickness. Example: with Ag = 4.0, tc2
			// = 0.5 and dh = 0.875, this gives An = 4.0 − 0.875 = 3.125.
			StrZ0 = " Ag - 2 x tc2 x dh =";
			FixAry0 = new string[] { "tc2", "Ag", "dh" };
			ValAry0 = new float[] { tc2, Ag2, dh };
			DigAry0 = new int[] { 3, 2, 3 };
			StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 3);
			CompCommons.FormStr0 (ref n3, str3, " Net area:  A@e@ = ", " A@g@ - 2 t@c2@ . d@h@ = ", StrZ1, CompCommons.Format0 (An2, 2), " in.^2^");

			// Tn0  ######  LRFD  #################################################
			if (optLRFD) {					
				// LRFD applies φ = 0.90 to yielding on Ag and φ = 0.75 to fracture on An. Example:
				// Fyp = 36 gives 0.9·4·36 = 129.6 kips, and Fup = 58 gives 0.75·3.125·58 ≈ 135.9
				// kips.
				T42 = 0.90f * Ag2 * Fyp;
				T44 = 0.75f * An2 * Fup;

				StrZ0 = " 0.9 x Ag x Fyp =";
				FixAry0 = new string[] { "Ag", "Fyp" };
				ValAry0 = new float[] { Ag2, Fyp };
				DigAry0 = new int[] { 2, 0 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
				CompCommons.FormStr0 (ref n3, str3, " Yielding strength:  T@c1@ = ", " !f! . A@g@ . F@yp@ = ", StrZ1, CompCommons.Format0 (T42, 1), " kips, *D2-1* ");

				StrZ0 = " 0.75 x Ae x Fup =";
				FixAry0 = new string[] { "Ae", "Fup" };
				ValAry0 = new float[] { An2, Fup };
				DigAry0 = new int[] { 2, 0 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
				CompCommons.FormStr0 (ref n3, str3, " Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@up@ = ", StrZ1, CompCommons.Format0 (T44, 1), " kips, *D2-2* ");
				// Tn0  ######  ASD  #################################################
			} else {					
				// ASD divides yielding by 1.67 and fracture by 2.0 instead of multiplying by φ.
				// The printed labels still call these Tc1 and Tc2.
				T42 = Ag2 * Fyp / 1.67f;
				T44 = An2 * Fup / 2;

				StrZ0 = " Ag x Fyp / 1.67 =";
				FixAry0 = new string[] { "Ag", "Fyp" };
				ValAry0 = new float[] { Ag2, Fyp };
				DigAry0 = new int[] { 2, 0 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
				CompCommons.FormStr0 (ref n3, str3, " Yielding strength:  T@c1@ = ", " A@g@ . F@yp@ / &Omega; = ", StrZ1, CompCommons.Format0 (T42, 1), " kips, *D2-1* ");

				StrZ0 = " Ae x Fup / 2.0 =";
				FixAry0 = new string[] { "Ae", "Fup" };
				ValAry0 = new float[] { An2, Fup };
				DigAry0 = new int[] { 2, 0 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
				CompCommons.FormStr0 (ref n3, str3, " Fracture strength:  T@c2@ = ", " A@e@ . F@up@ / &Omega; = ", StrZ1, CompCommons.Format0 (T44, 1), " kips, *D2-2* ");

			}

			// Select Minimum One ################################################
			Vc2 = T42;
			// The smaller of the two strengths governs. In the LRFD example, yielding at 129.6 is
			// below fracture at 135.9, so Vc2 = 129.6.
			if (T44 < Vc2) {
				Vc2 = T44;
			}

			StrZ0 = " Min. [ Tc1,  Tc2] =";
			FixAry0 = new string[] { "Tc1", "Tc2" };
			ValAry0 = new float[] { T42, T44 };
			DigAry0 = new int[] { 1, 1 };
			StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
			CompCommons.FormStr0 (ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", StrZ1, CompCommons.Format0 (Vc2, 1), " kips");

			// Demand & Capacity   ###############################################
			if (claw2 > 0) {// Open-Hole
				// With claw2 positive, only the part (d2 − 2·t2)·w2 / A2 of the force is taken,
				// then halved. Example: Pu2 = 100, d2 = 10, t2 = 0.5, w2 = 0.3, A2 = 5 gives
				// 100·9·0.3/5/2 = 27 kips, which is then divided by Vc2.
				Res2 = (Mathf.Abs (Pu2) * (d2 - 2 * t2) * w2 / A2 / 2) / Vc2;

				StrZ0 = "  Pu2 x (d2 - 2 x t2) x w2 / (2 x A2 x Tc0) =";
				FixAry0 = new string[] { "Pu2", "Tc0", "d2", "A2", "w2", "t2" };
				ValAry0 = new float[] { Pu2, Vc2, d2, A2, w2, t2 };
				DigAry0 = new int[] { 1, 1, 2, 2, 3, 3 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 6);

				if (optLRFD) {
					// Only the printed symbol changes between LRFD (Pu2) and ASD (Pa2); the ratio
					// is computed the same way.
					CompCommons.FormStr0 (ref n3, str3, " P@u2@. (d@2@ - 2 t@2@). w@2@ / (2 A@2@. T@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				} else {
					CompCommons.FormStr0 (ref n3, str3, " P@a2@. (d@2@ - 2 t@2@). w@2@ / (2 A@2@. T@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				}
			} else {// Complete Net area
				// The whole force is halved before comparison. Example: 100/2/129.6 ≈ 0.39.
				Res2 = (Mathf.Abs (Pu2) / 2) / Vc2;

				StrZ0 = "  Pu2 / (2 x Tc0) =";
				FixAry0 = new string[] { "Pu2", "Tc0" };
				ValAry0 = new float[] { Pu2, Vc2 };
				DigAry0 = new int[] { 1, 1 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);

				if (optLRFD) {
					CompCommons.FormStr0 (ref n3, str3, " P@u2@ / (2 T@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				} else {
					CompCommons.FormStr0 (ref n3, str3, " P@a2@ / (2 T@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				}

			}

			// Res0 holds the largest ratio across all checks. This method only raises it and never
			// resets it, so a caller must clear it before a fresh design run.
			if (Res2 > Res0) {
				Res0 = Res2;
			}

			// COMPRESSION
		} else {

			CompCommons.FormStr0 (ref n3, str3, "-");
			CompCommons.FormStr0 (ref n3, str3, "  # Connection Plates Compressive Capacity:#");

			// Area ################################################################
			Ag2 = tc2 * wc2;

			StrZ0 = " tc2 x wc2 =";
			FixAry0 = new string[] { "tc2", "wc2" };
			ValAry0 = new float[] { tc2, wc2 };
			DigAry0 = new int[] { 3, 2 };
			StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
			CompCommons.FormStr0 (ref n3, str3, " Gross area:  A@g@ = ", " t@c2@ . w@c2@ = ", StrZ1, CompCommons.Format0 (Ag2, 2), " in.^2^");


			// ryc #############################################################
			L32 = tc2 / 3.464f;

			// Radius of gyration of a solid rectangle about its thin axis is t/√12, with 3.464 ≈
			// √12. Example: tc2 = 0.5 gives ryc ≈ 0.144 in.
			StrZ0 = " tc2 / 3.464 = ";
			FixAry0 = new string[] { "tc2" };
			ValAry0 = new float[] { tc2 };
			DigAry0 = new int[] { 2 };
			StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 1);
			CompCommons.FormStr0 (ref n3, str3, " Radius of gyration about weak axis: r@yc@ = ", " t@c2@ / (12)^0.5^ = ", StrZ1, CompCommons.Format0 (L32, 2), " in.");

			// Critical Buckling stress ###################################		
			An2 = 9.869605f * Ep2 / Pow0 (4.8f / L32, 2);

			// 9.869605 is π² and 4.8 is the product 1.2 × 4 shown in the printed formula, so the
			// length term is fixed rather than an input. Example: ryc = 0.1443 makes (4.8/0.1443)²
			// ≈ 1106, so Fe ≈ 286,219/1106 ≈ 258.7 ksi.
			StrZ0 = " 3.14^2^ x Es0 / (1.2 x 4 / ryc)^2^ =";
			FixAry0 = new string[] { "ryc", "Es0" };
			ValAry0 = new float[] { L32, Ep2 };
			DigAry0 = new int[] { 3, 0 };
			StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
			CompCommons.FormStr0 (ref n3, str3, " F@e@ = ", " !p!^2^ . E / (1.2 L / r@yc@)^2^ = ", StrZ1, CompCommons.Format0 (An2, 1), " ksi, *E3-4* ");

			// This threshold selects the inelastic or elastic buckling curve. Example: Fyp = 36
			// puts the limit at 15.84 ksi, so Fe = 258.7 takes the first curve, and Fcr =
			// 36·0.658^(36/258.7) ≈ 34.0 ksi.
			if (An2 >= 0.44f * Fyp) {
				S42 = Fyp * Pow0 ((0.658f), (Fyp / An2));
				CompCommons.FormStr0 (ref n3, str3, " F@e@ &ge; 0.44 F@yp@,  ");

				StrZ0 = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] =";
				FixAry0 = new string[] { "Fyp", "Fe" };
				ValAry0 = new float[] { Fyp, An2 };
				DigAry0 = new int[] { 0, 1 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
				CompCommons.FormStr0 (ref n3, str3, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", StrZ1, CompCommons.Format0 (S42, 1), " ksi,  *E3-2* ");

			} else {
				// For slender plates with Fe below 0.44·Fyp, the critical stress is 87.7 % of the
				// elastic value, independent of Fyp.
				S42 = 0.877f * An2;
				CompCommons.FormStr0 (ref n3, str3, " F@e@ &lt; 0.44 F@yp@,  ");

				StrZ0 = " 0.877 x Fe =";
				FixAry0 = new string[] { "Fe" };
				ValAry0 = new float[] { An2 };
				DigAry0 = new int[] { 1 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 1);
				CompCommons.FormStr0 (ref n3, str3, " F@cr@ = ", " 0.877 F@e@ = ", StrZ1, CompCommons.Format0 (S42, 1), " ksi, *E3-3* ");
			}

			// Pnc#		 ######  LRFD  #################################################
			if (optLRFD) {					
				// Example: Ag = 4 and Fcr = 34.0 give Pc2 = 0.9·4·34.0 ≈ 122.4 kips.
				Pc2 = 0.90f * Ag2 * S42;

				StrZ0 = " 0.9 x Ag x Fcr =";
				FixAry0 = new string[] { "Ag", "Fcr" };
				ValAry0 = new float[] { Ag2, S42 };
				DigAry0 = new int[] { 2, 1 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
				CompCommons.FormStr0 (ref n3, str3, " P@c@ = ", " !f! . A@g@. F@cr@ = ", StrZ1, CompCommons.Format0 (Pc2, 1), " kips, *E3-1* ");
				// Pnc#		 ######  ASD  #################################################			
			} else {					
				// ASD uses Ω = 1.67 on the same Ag·Fcr.
				Pc2 = Ag2 * S42 / 1.67f;

				StrZ0 = " Ag x Fcr / 1.67 =";
				FixAry0 = new string[] { "Ag", "Fcr" };
				ValAry0 = new float[] { Ag2, S42 };
				DigAry0 = new int[] { 2, 1 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
				CompCommons.FormStr0 (ref n3, str3, " P@c@ = ", " A@g@. F@cr@ / &Omega; = ", StrZ1, CompCommons.Format0 (Pc2, 1), " kips, *E3-1* ");

			}

			// Demand & Capacity   ###############################################
			if (claw2 > 0) {// Open-Hole
				// Same demand forms as in tension, now divided by the buckling capacity Pc2.
				Res2 = (Mathf.Abs (Pu2) * (d2 - 2 * t2) * w2 / A2 / 2) / Pc2;

				StrZ0 = "  |Pu2| x (d2 - 2 x t2) x w2 / (2 x A2 x Pc) =";
				FixAry0 = new string[] { "Pu2", "Pc", "d2", "A2", "w2", "t2" };
				ValAry0 = new float[] { Pu2, Pc2, d2, A2, w2, t2 };
				DigAry0 = new int[] { 1, 1, 2, 2, 3, 3 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 6);
				if (optLRFD) {
					CompCommons.FormStr0 (ref n3, str3, " P@u2@. (d@2@ - 2 t@2@). w@2@ / (2 A@2@. P@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				} else {
					CompCommons.FormStr0 (ref n3, str3, " P@a2@. (d@2@ - 2 t@2@). w@2@ / (2 A@2@. P@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				}
			} else {// Complete Net area
				Res2 = (Mathf.Abs (Pu2) / 2) / Pc2;

				StrZ0 = "  |Pu2| / (2 x Pc) =";
				FixAry0 = new string[] { "Pu2", "Pc" };
				ValAry0 = new float[] { Pu2, Pc2 };
				DigAry0 = new int[] { 1, 1 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);

				if (optLRFD) {
					CompCommons.FormStr0 (ref n3, str3, " P@u2@ / (2 P@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				} else {
					CompCommons.FormStr0 (ref n3, str3, " P@a2@ / (2 P@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				}

			}

			// Compression results feed the same running maximum as tension, so Res0 reflects
			// whichever check governs.
			if (Res2 > Res0) {
				Res0 = Res2;
			}

		}

		// Block Shear
		if (bolt2 > 0) { //#############################################################################################
			// Block shear runs after either axial branch. With bolt2 zero or negative it is
			// skipped, and Res0 keeps only the axial result.
			CompCommons.FormStr0 (ref n3, str3, "-");
			CompCommons.FormStr0 (ref n3, str3, "  # Connection Plates Block Shear:#");

			// Area in Shear ########################################			
			// Total Area in Shear
			Agv2 = 2 * ((n2 - 1) * p2 + e2) * tc2;

			// The shear length (n2 − 1)·p2 + e2 is doubled. Example: n2 = 3, p2 = 3, e2 = 1.5, tc2
			// = 0.5 give Agv = 2·7.5·0.5 = 7.5 in.².
			StrZ0 = " 2 x [(n2 - 1) x p2 + e2] x tc2 = ";
			FixAry0 = new string[] { "n2", "p2", "e2", "tc2" };
			ValAry0 = new float[] { n2, p2, e2, tc2 };
			DigAry0 = new int[] { 0, 2, 2, 2 };
			StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 4);
			CompCommons.FormStr0 (ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@2@ - 1).p@2@ + e@2@] . t@c2@  = ", StrZ1, CompCommons.Format0 (Agv2, 2), " in.^2^");

			// Net Area in Shear #################			
			Anv2 = Agv2 - dh * (n2 - 0.5f) * tc2 * 2;

			// n2 − 0.5 holes are deducted along each doubled length. Example: 7.5 −
			// 2·0.875·2.5·0.5 = 5.3125 in.².
			StrZ0 = " Agv - 2 x dh x (n2 - 0.5) x tc2 =";
			FixAry0 = new string[] { "Agv", "dh", "tc2", "n2" };
			ValAry0 = new float[] { Agv2, dh, tc2, n2 };
			DigAry0 = new int[] { 2, 3, 2, 0 };
			StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 4);
			CompCommons.FormStr0 (ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@2@ - 0.5) . t@c2@ = ", StrZ1, CompCommons.Format0 (Anv2, 2), " in.^2^");


			// Tension area ######################################
			if (g2 > (wc2 - g2)) {
				// The tension width is the smaller of g2 and wc2 − g2, less one dh. Example: wc2 =
				// 8 and g2 = 3 take the else branch, giving (3 − 0.875)·0.5 = 1.0625 in.².
				Ant2 = (wc2 - g2 - dh) * tc2;

				StrZ0 = " (wc2 - g2 - dh) x tc2 =";
				FixAry0 = new string[] { "wc2", "dh", "tc2", "g2" };
				ValAry0 = new float[] { wc2, dh, tc2, g2 };
				DigAry0 = new int[] { 2, 3, 2, 2 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 4);
				CompCommons.FormStr0 (ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (w@c2@ - g@2@ - d@h@) . t@c2@ = ", StrZ1, CompCommons.Format0 (Ant2, 2), " in.^2^");

			} else {
				Ant2 = (g2 - dh) * tc2;

				StrZ0 = " (g2 - dh) x tc2 =";
				FixAry0 = new string[] { "dh", "tc2", "g2" };
				ValAry0 = new float[] { dh, tc2, g2 };
				DigAry0 = new int[] { 3, 2, 2 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 3);
				CompCommons.FormStr0 (ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@2@ - d@h@) . t@c2@ = ", StrZ1, CompCommons.Format0 (Ant2, 2), " in.^2^");

			}


			// Vn0
			if (optLRFD) {					
				// Two block shear forms are computed: V42 uses gross shear area with Fyp, and V44
				// uses net shear area with Fup. Both add the same Ant2·Fup tension part.
				V42 = 0.75f * (Ant2 * Fup + 0.6f * Agv2 * Fyp);

				StrZ0 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
				FixAry0 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
				ValAry0 = new float[] { Ant2, Fyp, Agv2, Fup };
				DigAry0 = new int[] { 2, 0, 2, 0 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 4);
				CompCommons.FormStr0 (ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", StrZ1, CompCommons.Format0 (V42, 1), " kips, *J4-5*  ");

				V44 = 0.75f * (Ant2 * Fup + 0.6f * Anv2 * Fup);

				StrZ0 = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
				FixAry0 = new string[] { "Ant", "Fup", "Anv" };
				ValAry0 = new float[] { Ant2, Fup, Anv2 };
				DigAry0 = new int[] { 2, 0, 2 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 3);
				CompCommons.FormStr0 (ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", StrZ1, CompCommons.Format0 (V44, 1), " kips, *J4-5*  ");

			} else {
				// ASD divides both block shear forms by 2.0 in place of the 0.75 factor.
				V42 = (Ant2 * Fup + 0.6f * Agv2 * Fyp) / 2;

				StrZ0 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
				FixAry0 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
				ValAry0 = new float[] { Ant2, Fyp, Agv2, Fup };
				DigAry0 = new int[] { 2, 0, 2, 0 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 4);
				CompCommons.FormStr0 (ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", StrZ1, CompCommons.Format0 (V42, 1), " kips, *J4-5*  ");


				V44 = (Ant2 * Fup + 0.6f * Anv2 * Fup) / 2;

				StrZ0 = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
				FixAry0 = new string[] { "Ant", "Fup", "Anv" };
				ValAry0 = new float[] { Ant2, Fup, Anv2 };
				DigAry0 = new int[] { 2, 0, 2 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 3);
				CompCommons.FormStr0 (ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", StrZ1, CompCommons.Format0 (V44, 1), " kips, *J4-5*  ");

			}


			// Vc0
			Vc2 = V42;
			// The lower of V42 and V44 governs block shear.
			if (Vc2 > V44) {
				Vc2 = V44;
			}

			StrZ0 = " Min. [ Vc1,  Vc2] =";
			FixAry0 = new string[] { "Vc1", "Vc2" };
			ValAry0 = new float[] { V42, V44 };
			DigAry0 = new int[] { 1, 1 };
			StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
			CompCommons.FormStr0 (ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", StrZ1, CompCommons.Format0 (Vc2, 1), " kips");


			// Demand & Capacity ###############################
			if (claw2 > 0) {// Open-Hole
				// Same demand forms again, now divided by the block shear capacity Vc2.
				Res2 = (Mathf.Abs (Pu2) * (d2 - 2 * t2) * w2 / A2 / 2) / Vc2;

				StrZ0 = "  |Pu2| x (d2 - 2 x t2) x w2 / (2 x A2 x Vc) =";
				FixAry0 = new string[] { "Pu2", "Vc", "d2", "A2", "w2", "t2" };
				ValAry0 = new float[] { Pu2, Vc2, d2, A2, w2, t2 };
				DigAry0 = new int[] { 1, 1, 2, 2, 3, 3 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 6);
				if (optLRFD) {
					CompCommons.FormStr0 (ref n3, str3, " P@u2@. (d@2@ - 2 t@2@). w@2@ / (2 A@2@. V@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				} else {
					CompCommons.FormStr0 (ref n3, str3, " P@a2@. (d@2@ - 2 t@2@). w@2@ / (2 A@2@. V@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				}
			} else {// Complete Net area
				Res2 = (Mathf.Abs (Pu2) / 2) / Vc2;

				StrZ0 = "  |Pu2| / (2 x Vc) =";
				FixAry0 = new string[] { "Pu2", "Vc" };
				ValAry0 = new float[] { Pu2, Vc2 };
				DigAry0 = new int[] { 1, 1 };
				StrZ1 = CompCommons.StrFormu (StrZ0, FixAry0, ValAry0, DigAry0, 2);
				if (optLRFD) {
					CompCommons.FormStr0 (ref n3, str3, " P@u2@ / (2 V@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				} else {
					CompCommons.FormStr0 (ref n3, str3, " P@a2@ / (2 V@c@) = ", StrZ1, CompCommons.Format0 (Res2, 2));
				}
			}

			// This is the last update of Res0 in this method, so Res0 ends as the largest ratio
			// from the axial check and, if bolts are present, block shear.
			if (Res2 > Res0) {
				Res0 = Res2;
			}

		}

		FixAry0 = null;
		ValAry0 = null;
		DigAry0 = null;
		CompCommons = null;
	}


}
