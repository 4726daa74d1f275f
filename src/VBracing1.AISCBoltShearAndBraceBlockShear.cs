/*
 * Checks a bolted bracing connection in two steps and writes each formula and its result as report
 * text through the Commons component found on the "Main Camera" object. USBoltShear derives the
 * force on one bolt from Pu. It then works out up to seven per-bolt capacities for bolt shear,
 * bearing and edge tear-out, and keeps their minimum. USBlockShear builds shear and tension areas
 * of the bracing for block failure and keeps the smaller of two capacities. Both pick formulas
 * from the member's section type, looked up in View by member id, and from optLRFD, which chooses
 * a 0.75 factor over a divide-by-2.0 factor; each then raises the shared Res0 field when its ratio
 * is larger.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;			// required to use ArrayList
using System.Collections.Generic;	// required to use Lists

public partial class VBracing1 : MonoBehaviour
{

	//---------------------------------------
	public void USBoltShear(bool optLRFD, int mid0, int cplate1, int n0, float Pu, float d0, float e0, float Fub, float tp, float Fyp, float Fup, float Fy, float Fu, float t1, float w1, float tc,
	                        float d1, float A0, int claw2)
	{
		// Both components are fetched by object name on every call; GameObject.Find returns null
		// when no object is named "Main Camera", and the GetComponent call would then throw. View
		// supplies the member and section tables, and Commons supplies the text helpers.
		View v = GameObject.Find("Main Camera").GetComponent<View>();  
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		// Vcb6 and Vcb7 start at 1.0 so they are assigned on every path. They get real values and
		// enter the minimum only for a W section with cplate1 > 0. Vcb and Vcb1pb are likewise
		// overwritten before they are used.
		float Prb, Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6 = 1.0f, Vcb7 = 1.0f;

		float Vcb = 1.0f;
		float Vcb1pb = 1.0f;
		// Hole diameter is the bolt diameter plus 1/16, so d0 = 0.75 gives dh = 0.8125; every
		// tear-out check below uses dh rather than d0.
		float dh = d0 + (1.0f / 16.0f);
			                               
		// Each FormStr0 call passes n3 by reference and str3, which this class shares with its
		// other checks, so the order of these calls is the order of the written text.
		c.FormStr0(ref n3, str3, "-");
		c.FormStr0(ref n3, str3, "  # Bolt Shear:#");

		// mid0 must be present in v.MemID, because IndexOf returns -1 otherwise and the MSection
		// lookup then fails. MSection holds 1-based section numbers, hence the - 1 when indexing
		// SType.
		int mp = v.MemID.IndexOf (mid0);
		// WT, W and 2L members divide the load by 2 n0, and every other section type divides by n0
		// alone. So Pu = 100 with n0 = 4 gives 12.5 kips on this path and 25 kips on the other.
		if (v.SType [v.MSection [mp] - 1] == "WT" || v.SType [v.MSection [mp] - 1] == "W" || v.SType [v.MSection [mp] - 1] == "2L") {
			if (claw2 > 0 && v.SType [v.MSection [mp] - 1] == "W") {
				// With claw2 > 0 on a W section, the load is first scaled by (d1 - 2 t1) w1 / A0.
				// Example: Pu = 100, d1 = 10, t1 = 0.5, w1 = 0.3, A0 = 6, n0 = 4 gives 100 x 9 x
				// 0.3 / 6 / 4 / 2 = 5.625 kips. Mathf.Abs drops Pu's sign, and n0 of zero makes
				// Prb infinite because float division does not throw.
				Prb = Mathf.Abs (Pu) * (d1 - 2 * t1) * w1 / A0 / n0 / 2;
				string pStr = "  |Pu| x (d1 - 2 x t1) x w1 / (2 x A0 x n0) =";
				string[] pName = { "Pu", "n0", "d1", "A0", "w1", "t1" };
				float[] pVal = { Pu, n0, d1, A0, w1, t1 };
				int[] pPrec = { 1, 1, 2, 2, 3, 3 };
				// pName, pVal and pPrec are parallel arrays: the name, value and decimal count at
				// one index belong together, and the last argument is their length. The returned
				// text goes to FormStr0 along with the symbolic formula and the rounded result.
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 6);
				// Only the printed load symbol differs between the two methods (P@u@ for LRFD,
				// P@a@ otherwise); Prb is computed the same way in both.
				if (optLRFD) {
					c.FormStr0 (ref n3, str3, " P@rb@ = P@u@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. n@0@) = ", strViet, c.Format0 (Prb, 1), " kips");
				} else {
					c.FormStr0 (ref n3, str3, " P@rb@ = P@a@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. n@0@) = ", strViet, c.Format0 (Prb, 1), " kips");
				}
			} else {
				Prb = Mathf.Abs (Pu) / n0 / 2;
				string pStr = " |Pu| / (2 x n0) = ";
				string[] pName = { "Pu", "n0" };
				float[] pVal = { Pu, n0 };
				int[] pPrec = { 1, 0 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 2);
				if (optLRFD) {
					c.FormStr0 (ref n3, str3, " P@rb@ = ", " P@u@ / (2 n@0@) = ", strViet, c.Format0 (Prb, 1), " kips");
				} else {
					c.FormStr0 (ref n3, str3, " P@rb@ = ", " P@a@ / (2 n@0@) = ", strViet, c.Format0 (Prb, 1), " kips");
				}
			}
		} else {
			// Section types outside WT, W and 2L, such as L, arrive here, and claw2 has no effect
			// on this path.
			Prb = Mathf.Abs (Pu) / n0;

				string pStr = " |Pu| / n0 = ";
				string[] pName = { "Pu", "n0" };
				float[] pVal = { Pu, n0 };
				int[] pPrec = { 1, 0 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 2);
				if (optLRFD) {
					c.FormStr0 (ref n3, str3, " P@rb@ = ", " P@u@ / n@0@ = ", strViet, c.Format0 (Prb, 1), " kips");
				} else {
					c.FormStr0 (ref n3, str3, " P@rb@ = ", " P@a@ / n@0@ = ", strViet, c.Format0 (Prb, 1), " kips");
				}

		}
		c.FormStr0(ref n3, str3, "-");
		c.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");

		// A W member with cplate1 > 0 gets a bolt shear value twice the single one, because the
		// 0.8 factor is 0.4 times the (2) shown in the label. All other cases use 0.4 alone.
		if (v.SType [v.MSection [mp] - 1] == "W" && cplate1 > 0) {
			//This is for connection plate....only.
			if (optLRFD) {
				// LRFD multiplies by 0.75 and the other method divides by 2.0, and every capacity
				// below follows this pattern. Bolt area is pi d0^2 / 4 computed with Mathf.PI,
				// while the label prints 3.14.
				Vcb1 = 0.75f * 0.8f * Fub * Mathf.PI * d0 * d0 / 4f;
				string pStr = "  0.4 x 0.75 x 2 x Fub x 3.14 x d0^2^ / 4 =";
				string[] pName = { "Fub", "d0" };
				float[] pVal = { Fub, d0 };
				int[] pPrec = { 0, 3 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 2);
				c.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb1@ =", "  0.4 !f!.(2) F@ub@.!p!.d@0@^2^ / 4 = ",
				          strViet, c.Format0 (Vcb1, 1), " kips, *J3-1* ");
			} else {
				Vcb1 = 0.8f * Fub * Mathf.PI * d0 * d0 / 4f / 2f;
				string pStr = "  0.4 x 2 x Fub x 3.14 x d0^2^ / (4 x 2) =";
				string[] pName = { "Fub", "d0" };
				float[] pVal = { Fub, d0 };
				int[] pPrec = { 0, 3 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 2);
				c.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb1@ =", "  0.4 (2) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", 
			    strViet, c.Format0 (Vcb1, 1), " kips, *J3-1* ");

			}
		} else {
			if (optLRFD) {
				// Example: Fub = 68 and d0 = 0.75 give 0.75 x 0.4 x 68 x 0.4418 = 9.0 kips per
				// bolt.
				Vcb1 = 0.75f * 0.4f * Fub * Mathf.PI * d0 * d0 / 4f;
				string pStr = "  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
				string[] pName = { "Fub", "d0" };
				float[] pVal = { Fub, d0 };
				int[] pPrec = { 0, 3 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 2);
				c.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! .(1).F@ub@.!p!.d@0@^2^ / 4 = ", 
			    strViet, c.Format0 (Vcb1, 1), " kips, *J3-6a* ");

			} else {
				// With the same Fub = 68 and d0 = 0.75, this gives 0.4 x 68 x 0.4418 / 2 = 6.0
				// kips.
				Vcb1 = 0.4f * Fub * Mathf.PI * d0 * d0 / 4f / 2f;
				string pStr = "  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
				string[] pName = { "Fub", "d0" };
				float[] pVal = { Fub, d0 };
				int[] pPrec = { 0, 3 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 2);
				c.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", strViet, c.Format0 (Vcb1, 1), " kips, *J3-6a* ");
			}
		}
		c.FormStr0(ref n3, str3, "-");
		c.FormStr0(ref n3, str3, "  * Gusset plate Bearing Resistance * ");

		if (optLRFD) {
			// Gusset bearing uses the plate thickness tp and strength Fup with the nominal d0, not
			// dh. Example: tp = 0.5, d0 = 0.75 and Fup = 58 give 0.75 x 2.4 x 0.5 x 0.75 x 58 =
			// 39.2 kips.
			Vcb2 = 0.75f * 2.4f * tp * d0 * Fup;

			string pStr = " 2.4 x 0.75 x tp x d0 x Fup = ";
			string[] pName = { "tp", "d0", "Fup" };
			float[] pVal = { tp, d0, Fup };
			int[] pPrec = { 3, 3, 0 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 3);
			c.FormStr0 (ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", 
			          strViet, c.Format0 (Vcb2, 1), " kips, *J3-6a* ");

		} else {
			Vcb2 = 2.4f * tp * d0 * Fup / 2f;

			string pStr = " 2.4 x tp x d0 x Fup / 2.0 = ";
			string[] pName = { "tp", "d0", "Fup" };
			float[] pVal = { tp, d0, Fup };
			int[] pPrec = { 3, 3, 0 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 3);
			c.FormStr0 (ref n3, str3, " V@cb2@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ", 
			          strViet, c.Format0 (Vcb2, 1), " kips, *J3-6a* ");
		}

		c.FormStr0(ref n3, str3, "-");
		c.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
		
		// Bracing bearing uses w1 for a W section and t1 for every other type.
		if (v.SType [v.MSection [mp] - 1] == "W") {
			if (optLRFD) {

				Vcb3 = 0.75f * 2.4f * w1 * d0 * Fu;
				string pStr = " 2.4 x 0.75 x w1 x d0 x Fu = ";
				string[] pName = { "w1", "d0", "Fu" };
				float[] pVal = { w1, d0, Fu };
				int[] pPrec = { 3, 3, 0 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 3);
				c.FormStr0 (ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@1@. d@0@. F@u@  = ", 
				          strViet, c.Format0 (Vcb3, 1), " kips, *J3-6a* ");
			} else {
				Vcb3 = 2.4f * w1 * d0 * Fu / 2f;

				string pStr = " 2.4 x w1 x d0 x Fu / 2.0 = ";
				string[] pName = { "w1", "d0", "Fu" };
				float[] pVal = { w1, d0, Fu };
				int[] pPrec = { 3, 3, 0 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 3);
				c.FormStr0 (ref n3, str3, " V@cb3@ = ", " 2.4 w@1@. d@0@. F@u@ / &Omega;  = ", 
				          strViet, c.Format0 (Vcb3, 1), " kips, *J3-6a* ");
			}
		} else{
			if (optLRFD) {

				Vcb3 = 0.75f * 2.4f * t1 * d0 * Fu;

				string pStr = " 2.4 x 0.75 x t1 x d0 x Fu = ";
				string[] pName = { "t1", "d0", "Fu" };
				float[] pVal = { t1, d0, Fu };
				int[] pPrec = { 3, 3, 0 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 3);
				c.FormStr0 (ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@1@. d@0@. F@u@  = ", 
				          strViet, c.Format0 (Vcb3, 1), " kips, *J3-6a* ");
			} else {
				Vcb3 = 2.4f * t1 * d0 * Fu / 2f;

				string pStr = " 2.4 x t1 x d0 x Fu / 2.0 = ";
				string[] pName = { "t1", "d0", "Fu" };
				float[] pVal = { t1, d0, Fu };
				int[] pPrec = { 3, 3, 0 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 3);
				c.FormStr0 (ref n3, str3, " V@cb3@ = ", " 2.4 t@1@. d@0@. F@u@ / &Omega;  = ", strViet, c.Format0 (Vcb3, 1), " kips, *J3-6a* ");
			}
		}

		c.FormStr0(ref n3, str3, "-");
		c.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");

		if (optLRFD) {
			// Tear-out uses twice the clear edge distance e0 - dh / 2 with 0.6 Fup. Example: e0 =
			// 1.5 and dh = 0.8125 leave 1.09375, so with tp = 0.5 and Fup = 58 the result is 2 x
			// 0.6 x 0.75 x 1.09375 x 0.5 x 58 = 28.5 kips. An e0 below dh / 2 makes the value
			// negative, and it then becomes the minimum.
			Vcb4 = 2 * 0.6f * 0.75f * (e0 - dh / 2) * tp * Fup;

			string pStr = " 2 x 0.6 x 0.75 [e0 - dh / 2] x tp x Fup = ";
			string[] pName = { "tp", "dh", "Fup", "e0" };
			float[] pVal = { tp, dh, Fup, e0 };
			int[] pPrec = { 2, 2, 0, 2 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 4);
			c.FormStr0 (ref n3, str3, " V@cb4@ = ", " 2 (0.6). !f!. [e - d@h@/2]. t@p@. F@up@ = ", 
			          strViet, c.Format0 (Vcb4, 1), " kips, *J4-5* ");
		} else {
			Vcb4 = 2 * 0.6f * (e0 - dh / 2) * tp * Fup / 2f;

			string pStr = " 2 x 0.6 x [e0 - dh / 2] x tp x Fup / 2.0 = ";
			string[] pName = { "tp", "dh", "Fup", "e0" };
			float[] pVal = { tp, dh, Fup, e0 };
			int[] pPrec = { 3, 3, 0, 2 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 4);
			c.FormStr0 (ref n3, str3, " V@cb4@ = ", " 2 (0.6) [e - d@h@/2]. t@p@. F@up@ / &Omega; = ", 
			          strViet, c.Format0 (Vcb4, 1), " kips, *J4-5* ");
		}

		c.FormStr0(ref n3, str3, "-");
		c.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");

		// Bracing tear-out uses t1 for WT, L and 2L and w1 for W and any other type. This grouping
		// differs from bearing above, where only W uses w1.
		if (v.SType [v.MSection [mp] - 1] == "WT" || v.SType [v.MSection [mp] - 1] == "L" || v.SType [v.MSection [mp] - 1] == "2L") {
			if (optLRFD) {
				Vcb5 = 2 * 0.6f * 0.75f * (e0 - dh / 2) * t1 * Fu;

				string pStr = " 2 x 0.6 x 0.75 [e0 - dh / 2] x t1 x Fu = ";
				string[] pName = { "t1", "dh", "Fu", "e0" };
				float[] pVal = { t1, dh, Fu, e0 };
				int[] pPrec = { 3, 3, 0, 2 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 4);
				c.FormStr0 (ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e - d@h@/2]. t@1@. F@u@ = ", 
				          strViet, c.Format0 (Vcb5, 1), " kips, *J4-5* ");
			} else {
				Vcb5 = 2 * 0.6f * (e0 - dh / 2) * t1 * Fu / 2f;

				string pStr = " 2 x 0.6 x [e0 - dh / 2] x t1 x Fu / 2.0 = ";
				string[] pName = { "t1", "dh", "Fu", "e0" };
				float[] pVal = { t1, dh, Fu, e0 };
				int[] pPrec = { 3, 3, 0, 2 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 4);
				c.FormStr0 (ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e - d@h@/2]. t@1@. F@u@ / &Omega; = ", 
				          strViet, c.Format0 (Vcb5, 1), " kips, *J4-5* ");
			}
		} else {
			if (optLRFD) {
				Vcb5 = 2 * 0.6f * 0.75f * (e0 - dh / 2) * w1 * Fu;
				string pStr = " 2 x 0.6 x 0.75 [e0 - dh / 2] x w1 x Fu = ";
				string[] pName = { "w1", "dh", "Fu", "e0" };
				float[] pVal = { w1, dh, Fu, e0 };
				int[] pPrec = { 3, 3, 0, 2 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 4);
				c.FormStr0 (ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e - d@h@/2]. w@1@. F@u@ = ", 
				          strViet, c.Format0 (Vcb5, 1), " kips, *J4-5* ");
			} else {
				Vcb5 = 2 * 0.6f * (e0 - dh / 2) * w1 * Fu / 2f;

				string pStr = " 2 x 0.6 x [e0 - dh / 2] x w1 x Fu / 2.0 = ";
				string[] pName = { "w1", "dh", "Fu", "e0" };
				float[] pVal = { w1, dh, Fu, e0 };
				int[] pPrec = { 3, 3, 0, 2 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 4);
				c.FormStr0 (ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e - d@h@/2]. w@1@. F@u@ / &Omega; = ", 
				          strViet, c.Format0 (Vcb5, 1), " kips, *J4-5* ");
			}
		}


		// These two checks run only for a W member with cplate1 > 0, the same test that later
		// admits Vcb6 and Vcb7 to the minimum. Both carry an extra factor of 2 over the gusset
		// forms.
		if (cplate1 > 0 && v.SType [v.MSection [mp] - 1] == "W") {
			c.FormStr0 (ref n3, str3, "-");
			c.FormStr0 (ref n3, str3, "  * Connection plate Bearing Resistance * ");

			if (optLRFD) {
				Vcb6 = 2 * 0.75f * 2.4f * tc * d0 * Fup;

				string pStr = " 2 x 2.4 x 0.75 x tc x d0 x Fup = ";
				string[] pName = { "tc", "d0", "Fup" };
				float[] pVal = { tc, d0, Fup };
				int[] pPrec = { 3, 3, 0 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 3);
				c.FormStr0 (ref n3, str3, " V@cb6@ = ", " 2[2.4 !f! .t@c@. d@0@. F@up@] = ", 
				          strViet, c.Format0 (Vcb6, 1), " kips, *J3-6a*  ");

				c.FormStr0 (ref n3, str3, "-");
				c.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");

				// Vcb7 is set in both method branches, so it always gets a real value whenever
				// Vcb6 does.
				Vcb7 = 2 * 2 * 0.6f * 0.75f * (e0 - dh / 2) * tc * Fup;

				string pStr0 = " 2 x 2 x 0.6 x 0.75 x (e0 - dh / 2) x tc x Fup = ";
				string[] pName0 = { "tc", "dh", "Fup", "e0" };
				float[] pVal0 = { tc, dh, Fup, e0 };
				int[] pPrec0 = { 3, 3, 0, 2 };
				string strViet0 = c.StrFormu (pStr0, pName0, pVal0, pPrec0, 4);
				c.FormStr0 (ref n3, str3, " V@cb7@ = ", " 2[2 (0.6) !f!. (e@0@ - d@h@)/2). t@c@. F@up@]= ", 
				          strViet0, c.Format0 (Vcb7, 1), " kips, *J4-5* ");
			} else {
				Vcb6 = 2 * 2.4f * tc * d0 * Fup / 2f;

				string pStr = " 2 x 2.4 x tc x d0 x Fup / 2.0 = ";
				string[] pName = { "tc", "d0", "Fup" };
				float[] pVal = { tc, d0, Fup };
				int[] pPrec = { 3, 3, 0 };
				string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 3);
				c.FormStr0 (ref n3, str3, " V@cb6@ = ", " 2[2.4 t@c@. d@0@. F@up@ / &Omega;] = ", 
				          strViet, c.Format0 (Vcb6, 1), " kips, *J3-6a*  ");

				c.FormStr0 (ref n3, str3, "-");
				c.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");

				Vcb7 = 2 * 2 * 0.6f * (e0 - dh / 2) * tc * Fup / 2f;
				string pStr0 = " 2 x 2 x 0.6 x (e0 - dh / 2) x tc x Fup / 2.0 = ";
				string[] pName0 = { "tc", "dh", "Fup", "e0" };
				float[] pVal0 = { tc, dh, Fup, e0 };
				int[] pPrec0 = { 3, 3, 0, 2 };
				string strViet0 = c.StrFormu (pStr0, pName0, pVal0, pPrec0, 4);
				c.FormStr0 (ref n3, str3, " V@cb7@ = ", " 2[2 (0.6)(e@0@ - d@h@)/2). t@c@. F@up@ / &Omega;]= ", 
				          strViet0, c.Format0 (Vcb7, 1), " kips, *J4-5* ");
			}
		}

		c.FormStr0(ref n3, str3, "-");
		//# Algorithm of bolt Shear
		Vcb = Vcb1;
		// Vcb starts as Vcb1, and each comparison keeps the smaller value, so Vcb ends as the
		// least of the capacities computed.
		if (Vcb2 < Vcb) {
			Vcb = Vcb2;
		}
		if (Vcb3 < Vcb) {
			Vcb = Vcb3;
		}
		if (Vcb4 < Vcb) {
			Vcb = Vcb4;
		}
		if (Vcb5 < Vcb) {
			Vcb = Vcb5;
		}
		// Vcb6 and Vcb7 are compared only under the test that computed them; otherwise their 1.0
		// start value would become the minimum whenever every real capacity exceeds 1.0 kip.
		if (cplate1 > 0 && v.SType [v.MSection [mp] - 1] == "W") {

			if (Vcb6 < Vcb) {
				Vcb = Vcb6;
			}
			if (Vcb7 < Vcb) {
				Vcb = Vcb7;
			}
			string pStr = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
			string[] pName = { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7" };
			float[] pVal = { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7 };
			int[] pPrec = { 1, 1, 1, 1, 1, 1, 1 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 7);
			       
			c.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", 
			          " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@,  V@cb7@] = ", 
			          strViet, c.Format0(Vcb, 1), " kips");
		} else {
			string pStr = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5] =";
			string[] pName = { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5" };
			float[] pVal = { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5 };
			int[] pPrec = { 1, 1, 1, 1, 1 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 5);

			c.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", 
			          " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@] = ", 
			          strViet, c.Format0(Vcb, 1), " kips");
		}
		c.FormStr0 (ref n3, str3, "-");
		//# End of the Algorithm.

		Vcb1pb = Prb / Vcb;
		// Example: Prb = 12.5 and Vcb = 9.0 give a ratio of 1.39, written with two decimals. A Vcb
		// of zero or below, possible through negative tear-out values, yields an infinite or
		// negative ratio.
		string pStrpb = "  Prb / Vcb =";
		string[] pNamepb = { "Prb", "Vcb" };
		float[] pValpb = { Prb, Vcb };
		int[] pPrecpb = { 1, 1 };
		string strVietpb = c.StrFormu (pStrpb, pNamepb, pValpb, pPrecpb, 2);
		
		c.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", strVietpb, c.Format0(Vcb1pb, 2));

		// Res0 is only raised here, never lowered, so across checks it keeps the largest ratio any
		// of them produced.
		if (Vcb1pb > this.Res0) {
			this.Res0 = Vcb1pb;
		}

		// Setting c and v to null drops only these local references; the components on the camera
		// object are untouched.
		c = null;
		v = null;
	}
		//---------------------------------------
	public void USBlockShear(bool optLRFD, int mid0, string strNormal0, int n0, float g0, float p0, float e0, float d1, float b1, float t1,
	                             float w1, float Fy, float Fu, float dh, float Pu,
	                             float A0, int claw2)
	{
		
		// Builds the block-shear areas for the member's section type, takes the lesser of two
		// capacities as Vc, and writes |Pu| / Vc, or its scaled W form, as the ratio. Components
		// are found by name as in USBoltShear.
		View v = GameObject.Find("Main Camera").GetComponent<View>();  
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		// Agv, Anv and Ant start at 1.0. A section type other than WT, W, L or 2L leaves them
		// there, so Vc1 and Vc2 are then computed from these start values.
		float Vc1, Prb, Vc2, Vc = 1.0f;
		float Agv = 1.0f;
		float Anv = 1.0f;
		float Ant = 1.0f;

		c.FormStr0(ref n3, str3, "-");
		c.FormStr0(ref n3, str3, "  # Bracing Block Shear:#");

		int mp = v.MemID.IndexOf (mid0);
		if (v.SType [v.MSection [mp] - 1] == "WT") {
			// The shear length along one bolt line is (n0 - 1) p0 + e0, counted twice. Example: n0
			// = 3, p0 = 3, e0 = 1.5 and t1 = 0.5 give 7.5 x 0.5 x 2 = 7.5 in.^2.
			Agv = ((n0 - 1) * p0 + e0) * t1 * 2;
			string pStr = " 2 x [(n0 - 1) x p0 + e0] x t1 = ";
			string[] pName = { "n0", "p0", "e0", "t1" };
			float[] pVal = { n0, p0, e0, t1 };
			int[] pPrec = { 0, 2, 2, 3 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 4);

			c.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
			          " 2[(n@0@ - 1).p@0@ + e] . t@1@  = ", 
			          strViet, c.Format0(Agv, 2), " in.^2^");

			// Net shear removes n0 - 0.5 hole widths per line. Continuing the example: 7.5 -
			// 0.8125 x 2.5 x 0.5 x 2 = 5.47 in.^2.
			Anv = Agv - dh * (n0 - 0.5f) * t1 * 2;
			string pStrb = " Agv - 2 x dh x (n0 - 0.5) x t1 =";
			string[] pNameb = { "Agv", "dh", "t1", "n0" };
			float[] pValb = { Agv, dh, t1, n0 };
			int[] pPrecb = { 2, 3, 3, 0 };
			string strVietb = c.StrFormu (pStrb, pNameb, pValb, pPrecb, 4);

			c.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", 
			          " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . t@1@ = ", 
			          strVietb, c.Format0(Anv, 2), " in.^2^");

			// WT tension area takes the strip b1 - g0 times t1 and removes one full hole width dh.
			Ant = (b1 - g0) * t1 - (dh * t1);
			string pStrc = " (b1 - g0) x t1 - dh x t1 =";
			string[] pNamec = { "b1", "dh", "t1", "g0" };
			float[] pValc = { b1, dh, t1, g0 };
			int[] pPrecc = { 2, 3, 3, 2 };
			string strVietc = c.StrFormu (pStrc, pNamec, pValc, pPrecc, 4);
			
			c.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
			          " (b@1@ - g@0@) . t@1@ - d@h@ . t@1@ = ", 
			          strVietc, c.Format0(Ant, 2), " in.^2^");
		}

		if (v.SType [v.MSection [mp] - 1] == "W") {
			Agv = ((n0 - 1) * p0 + e0) * w1 * 2;
			string pStr = "  2 x [(n0 - 1) x p0 + e0] x w1 = ";
			string[] pName = { "n0", "p0", "e0", "w1" };
			float[] pVal = { n0, p0, e0, w1 };
			int[] pPrec = { 0, 2, 2, 3 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 4);
			 
			c.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
			          " 2[(n@0@ - 1).p@0@ + e] . w@1@  = ", 
			          strViet, c.Format0(Agv, 2), " in.^2^");
			
			Anv = Agv - dh * (n0 - 0.5f) * w1 * 2;
			string pStrb = " Agv - 2 x dh x (n0 - 0.5) x w1 =";
			string[] pNameb = { "Agv", "dh", "w1", "n0" };
			float[] pValb = { Agv, dh, w1, n0 };
			int[] pPrecb = { 2, 3, 3, 0 };
			string strVietb = c.StrFormu (pStrb, pNameb, pValb, pPrecb, 4);

			c.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", 
			          " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . w@1@ = ", 
			          strVietb, c.Format0(Anv, 2), " in.^2^");

			// For W sections the tension area is the gauge g0 less one hole, times w1. Example: g0
			// = 3.5, dh = 0.8125 and w1 = 0.3 give 0.81 in.^2.
			Ant = (g0 - dh) * w1;
			string pStrc = " (g0 - dh) x w1 =";
			string[] pNamec = { "dh", "w1", "g0" };
			float[] pValc = { dh, w1, g0 };
			int[] pPrecc = { 3, 3, 2 };
			string strVietc = c.StrFormu (pStrc, pNamec, pValc, pPrecc, 3);

			c.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
			          " (g@0@ - d@h@). w@1@ = ", 
			          strVietc, c.Format0(Ant, 2), " in.^2^");
		}

		// DA is 1 for L and 2 for 2L, and it multiplies all three areas.
		if (v.SType [v.MSection [mp] - 1] == "L" || v.SType [v.MSection [mp] - 1] == "2L") {
			int DA = 1;

			if (v.SType [v.MSection [mp] - 1] == "2L") {
				DA = 2;
			}

			Agv = ((n0 - 1) * p0 + e0) * t1 * DA;
			
			string pStr = " DA x [(n0 - 1) x p0 + e0] x t1 = ";
			string[] pName = { "n0", "p0", "e0", "t1", "DA" };
			float[] pVal = { n0, p0, e0, t1, DA };
			int[] pPrec = { 0, 2, 2, 3, 0 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 5);

			c.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
			          " k.[(n@0@ - 1).p@0@ + e] . t@1@  = ", 
			          strViet, c.Format0(Agv, 2), " in.^2^");

			Anv = Agv - dh * (n0 - 0.5f) * t1 * DA;
			string pStrb = " Agv - DA x dh x (n0 - 0.5) x t1 =";
			string[] pNameb = { "Agv", "dh", "t1", "n0", "DA" };
			float[] pValb = { Agv, dh, t1, n0, DA };
			int[] pPrecb = { 2, 3, 3, 0, 0 };
			string strVietb = c.StrFormu (pStrb, pNameb, pValb, pPrecb, 5);

			c.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", 
			          " A@gv@ - k . d@h@ . (n@0@ - 0.5) . t@1@ = ", 
			          strVietb, c.Format0(Anv, 2), " in.^2^");

			// When strNormal0 equals "X", the tension strip is measured from d1. Any other value,
			// including null, uses b1. Only half a hole is removed here, unlike the WT case.
			if (strNormal0 == "X") {
				Ant = DA * ((d1 - g0) * t1 - dh * (t1 / 2));
				string pStrc = " DA x [(d1 - g0) x t1 - dh x t1 / 2 ] =";
				string[] pNamec = { "d1", "dh", "t1", "g0", "DA" };
				float[] pValc = { d1, dh, t1, g0, DA };
				int[] pPrecc = { 2, 3, 3, 2, 0 };
				string strVietc = c.StrFormu (pStrc, pNamec, pValc, pPrecc, 5);
				
				c.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
				          " k.[(d@1@ - g@0@) . t@1@ - d@h@ . t@1@ / 2] = ", 
				          strVietc, c.Format0(Ant, 2), " in.^2^");
			} else {
				Ant = DA * ((b1 - g0) * t1 - dh * (t1 / 2));
				string pStrd = " DA x [(b1 - g0) x t1 - dh x t1 / 2] =";
				string[] pNamed = { "b1", "dh", "t1", "g0", "DA" };
				float[] pVald = { b1, dh, t1, g0, DA };
				int[] pPrecd = { 2, 3, 3, 2, 0 };
				string strVietd = c.StrFormu (pStrd, pNamed, pVald, pPrecd, 5);

				c.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
				          " k.[(b@1@ - g@0@) . t@1@ - d@h@ . t@1@ / 2] = ", 
				          strVietd, c.Format0(Ant, 2), " in.^2^");
			}
		}

		// Vc1 pairs Ant Fu with 0.6 Agv Fy, and Vc2 pairs Ant Fu with 0.6 Anv Fu. Example (LRFD):
		// Ant = 1, Agv = 7.5, Anv = 5.47, Fy = 50 and Fu = 65 give Vc1 = 0.75 x (65 + 225) = 217.5
		// and Vc2 = 0.75 x (65 + 213.3) = 208.7 kips.
		if (optLRFD) {
			Vc1 = 0.75f * (Ant * Fu + (0.6f * Agv * Fy));
			string pStr = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
			string[] pName = { "Ant", "Fy", "Agv", "Fu" };
			float[] pVal = { Ant, Fy, Agv, Fu };
			int[] pPrec = { 2, 0, 2, 0 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 4);

			c.FormStr0(ref n3, str3, " V@c1@ = ", 
			          " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", 
			          strViet, c.Format0(Vc1, 1), " kips, *J4-5* ");

			Vc2 = 0.75f * (Ant * Fu + (0.6f * Anv * Fu));
			string pStrb = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
			string[] pNameb = { "Ant", "Fu", "Anv" };
			float[] pValb = { Ant, Fu, Anv };
			int[] pPrecb = { 2, 0, 2 };
			string strVietb = c.StrFormu (pStrb, pNameb, pValb, pPrecb, 3);

			c.FormStr0(ref n3, str3, " V@c2@ = ", 
			          " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", 
			          strVietb, c.Format0(Vc2, 1), " kips, *J4-5*  ");
		} else {
			Vc1 = (Ant * Fu + (0.6f * Agv * Fy)) / 2f;
			string pStr = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
			string[] pName = { "Ant", "Fy", "Agv", "Fu" };
			float[] pVal = { Ant, Fy, Agv, Fu };
			int[] pPrec = { 2, 0, 2, 0 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 4);

			c.FormStr0(ref n3, str3, " V@c1@ = ", 
			          " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", 
			          strViet, c.Format0(Vc1, 1), " kips, *J4-5* ");

			Vc2 = (Ant * Fu + (0.6f * Anv * Fu)) / 2f;
			string pStrb = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
			string[] pNameb = { "Ant", "Fu", "Anv" };
			float[] pValb = { Ant, Fu, Anv };
			int[] pPrecb = { 2, 0, 2 };
			string strVietb = c.StrFormu (pStrb, pNameb, pValb, pPrecb, 3);

			c.FormStr0(ref n3, str3, " V@c2@ = ", 
			          " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", 
			          strVietb, c.Format0(Vc2, 1), " kips, *J4-5*  ");
		}

		// Vc keeps the smaller of the two capacities; with the numbers above, Vc2 = 208.7 governs.
		Vc = Vc1;
		if (Vc > Vc2) {
			Vc = Vc2;
		}
		string pStre = " Min. [ Vc1,  Vc2] =";
		string[] pNamee = { "Vc1", "Vc2" };
		float[] pVale = { Vc1, Vc2 };
		int[] pPrece = { 1, 1 };
		string strViete = c.StrFormu (pStre, pNamee, pVale, pPrece, 2);
		
		c.FormStr0(ref n3, str3, " V@c@ = ", 
		          " Min. [ V@c1@,  V@c2@ ] = ", 
		          strViete, c.Format0(Vc, 1), " kips");

		// Unlike in USBoltShear, Prb here is already a ratio: the whole load over Vc, with no
		// division by n0. The W scaling by (d1 - 2 t1) w1 / A0 under claw2 > 0 matches the one
		// used for bolt shear, and a Vc of zero gives an infinite ratio.
		if (claw2 > 0 && v.SType [v.MSection [mp] - 1] == "W") {
			Prb = Mathf.Abs (Pu) * (d1 - 2 * t1) * w1 / A0 / Vc;
			string pStr = "  |Pu| x (d1 - 2 x t1) x w1 / (A0 x Vc) =";
			string[] pName = { "Pu", "Vc", "d1", "A0", "w1", "t1" };
			float[] pVal = { Pu, Vc, d1, A0, w1, t1 };
			int[] pPrec = { 1, 1, 2, 2, 3, 3 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 6);
			if (optLRFD) {
				c.FormStr0 (ref n3, str3, " P@u@. (d@1@ - 2 t@1@). w@1@ / (A@0@. V@c@) = ", 
				          strViet, c.Format0 (Prb, 2));
			} else {
				c.FormStr0 (ref n3, str3, " P@a@. (d@1@ - 2 t@1@). w@1@ / (A@0@. V@c@) = ", 
				          strViet, c.Format0 (Prb, 2));
			}
		} else {
			// Example: Pu = -150 and Vc = 208.7 give 0.72, since Mathf.Abs drops the sign even
			// though the label prints Pu.
			Prb = Mathf.Abs (Pu) / Vc;
			string pStr = "  Pu /  Vc =";
			string[] pName = { "Pu", "Vc" };
			float[] pVal = { Pu, Vc };
			int[] pPrec = { 1, 1 };
			string strViet = c.StrFormu (pStr, pName, pVal, pPrec, 2);
			
			if (optLRFD) {
				c.FormStr0 (ref n3, str3, " P@u@ / V@c@ = ", strViet, c.Format0 (Prb, 2));
			} else {
				c.FormStr0 (ref n3, str3, " P@a@ / V@c@ = ", strViet, c.Format0 (Prb, 2));
			}
		}

		// As in USBoltShear, Res0 takes this ratio only when it is larger than the value already
		// held.
		if (Prb > this.Res0) {
			this.Res0 = Prb;
		}

		c = null;
		v = null;
	}
	//---------------------------------------
}
