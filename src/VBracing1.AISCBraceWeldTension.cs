/*
 * Checks the weld between a bracing member and its gusset plate under axial force, and writes each
 * step of the calculation to a report through the Commons component on the Main Camera. Both
 * methods follow the same path. They work out an effective weld length and divide |Pu| by it to
 * get a demand per inch. They then take the smaller of the plate and weld unit resistances, for
 * either LRFD or ASD, and form the ratio of demand to resistance. USWeldTension picks its length
 * rule from the member's section type, while USWeldTensionHSS counts two weld lines on one side.
 * Each ratio raises the shared field Res0 when it is larger, so Res0 keeps the highest ratio
 * across calls.
 */
using UnityEngine;
using System;

public partial class VBracing1 : MonoBehaviour
{
	public void USWeldTension(bool optLRFD, int mid0, float d1, float b1, float w1, int cPlate1, float wc, string strNormal0, float x1, float y1, float Dw, float Fexx, float LDw, float Pu, float tp, float Fyp, float Fup)
	{
		float uSWeldTensionRet = 0;
		float LwRequired = 0;
		float vc = 0;
		float vc1 = 0;
		float vc2 = 0;
		float Vr = 0;
		float LDw2 = 0;
		string[] varStr0; float[] varVal0; int[] varDigit0;
		string str0, str1;

		// View and Commons are looked up on the "Main Camera" object on every call, so the scene
		// must hold that object with both components.
		View View0 = GameObject.Find("Main Camera").GetComponent<View>();
		Commons c1 = GameObject.Find("Main Camera").GetComponent<Commons>();

		// mid0 is a member ID, and its position in MemID is the index used to read MSection below.
		int mid0ID = View0.MemID.IndexOf(mid0);
		c1.FormStr0(ref n3, str3, "-");
		c1.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");

		// MSection stores 1-based positions into SType, hence the -1; the section type string
		// decides which edges count toward the weld length.
		if (View0.SType[View0.MSection[mid0ID] - 1] == "W") 
		{
			// For W sections the cross weld uses wc when cPlate1 > 0 and the depth d1 otherwise;
			// e.g. LDw 10 and wc 6 give Lw = 26 in.
			if (cPlate1 > 0) 
			{
				LwRequired = 2 * LDw + wc;
				str0 = " 2 x LDw + wc =";
				varStr0 = new string[] { "LDw", "wc" };
				varVal0 = new float[] { LDw, wc };
				varDigit0 = new int[] { 2, 2 };
				// The last argument of StrFormu equals the number of names in varStr0: 2 here, 3
				// or 6 in other calls.
				str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
				c1.FormStr0(ref  n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + w@c@ = ", str1, c1.Format0(LwRequired, 2), " in.");
			}
			else
			{
				LwRequired = 2 * LDw + d1;
				str0 = " 2 x LDw + d1 =";
				varStr0 = new string[] { "LDw", "d1" };
				varVal0 = new float[] { LDw, d1 };
				varDigit0 = new int[] { 2, 2 };
				str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
				c1.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + d@1@ = ", str1, c1.Format0(LwRequired, 2), " in.");

			}
		} 
		else if (View0.SType[View0.MSection[mid0ID] - 1] == "WT") 
		{
			// A WT member adds its width b1 to the two weld lines of length LDw.
			LwRequired = 2 * LDw + b1;
			str0 = " 2 x LDw + b1 =";
			varStr0 = new string[] { "LDw", "b1" };
			varVal0 = new float[] { LDw, b1 };
			varDigit0 = new int[] { 2, 2 };
			str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
			c1.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + b@1@ = ", str1, c1.Format0(LwRequired, 2), " in.");

		} 
		else
		{
			// For 2L each angle gets a line LDw and a tip line LDw2, and the sum is doubled for
			// the two angles.
			if (View0.SType[View0.MSection[mid0ID] - 1] == "2L")
			{
				// LDw2 is set so that LDw2 / LDw = y1 / (d1 - y1); e.g. LDw 6, d1 4, y1 1.2 give
				// LDw2 = 7.2 / 2.8 = 2.57 in., then Lw = 2 × 8.57 = 17.14 in.
				LDw2 = LDw * y1 / (d1-y1);
				str0 = " LDw x y1 / (d1 - y1) =";
				varStr0 = new string[] { "LDw", "d1", "y1" };
				varVal0 = new float[] { LDw, d1, y1 };
				varDigit0 = new int[] { 2, 2, 2 };
				str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 3);
				c1.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . y@1@ / (d@1@ - y@1@) = ", str1, c1.Format0(LDw2, 2), " in.");
				LwRequired = 2 * (LDw + LDw2);
				str0 = " 2 x (LDw + LDw2) =";
				varStr0 = new string[] { "LDw2", "LDw" };
				varVal0 = new float[] { LDw2, LDw };
				varDigit0 = new int[] { 2, 2 };
				str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
				c1.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " 2 (L@Dw@ + L@Dw2@) = ", str1, c1.Format0(LwRequired, 2), " in.");

			} else {
				// Every other section type uses one set of lines with no doubling; strNormal0 "Y"
				// uses x1 over b1, and any other value uses y1 over d1.
				if (strNormal0 == "Y")
				{
					LDw2 = LDw * x1 / (b1-x1);
					str0 = " LDw x x1 / (b1 - x1) =";
					varStr0 = new string[] { "LDw", "b1", "x1" };
					varVal0 = new float[] { LDw, b1, x1 };
					varDigit0 = new int[] { 2, 2, 2 };
					str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 3);
					c1.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . x@1@ / (b@1@ - x@1@) = ", str1, c1.Format0(LDw2, 2), " in.");
				} else {
					LDw2 = LDw * y1 / (d1-y1);
					str0 = " LDw x y1 / (d1 - y1) =";
					varStr0 = new string[] { "LDw", "d1", "y1" };
					varVal0 = new float[] { LDw, d1, y1 };
					varDigit0 = new int[] { 2, 2, 2 };
					str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 3);
					c1.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . y@1@ / (d@1@ - y@1@) = ", str1, c1.Format0(LDw2, 2), " in.");
				}

				LwRequired = LDw + LDw2;
				str0 = " LDw + LDw2 =";
				varStr0 = new string[] { "LDw2", "LDw" };
				varVal0 = new float[] { LDw2, LDw };
				varDigit0 = new int[] { 2, 2 };
				str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
				c1.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dw2@ + L@Dw@ = ", str1, c1.Format0(LwRequired, 2), " in.");
			}
		}

		// The sign of Pu is dropped, so tension and compression give the same demand; e.g. Pu =
		// -100 kips over Lw 26 in. gives Vr = 3.85 kips/in.
		Vr = Mathf.Abs(Pu) / LwRequired;
		str0 = " |Pu| / Lw =";
		varStr0 = new string[] { "Lw", "Pu" };
		varVal0 = new float[] { LwRequired, Pu };
		varDigit0 = new int[] { 2, 1 };
		str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
		c1.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@u@ / L@w@ = ", str1, c1.Format0(Vr, 2), " kips/in.");

		// LRFD applies 0.6 × 0.75 to tp·Fup and 0.6 × 0.75 × 0.707 to Dw·Fexx, as the formula text
		// below spells out; e.g. tp 0.5, Fup 58 give vc1 = 13.05, and Dw 0.25, Fexx 70 give vc2 =
		// 5.57.
		if (optLRFD) {
			vc1 = 0.45000002F * tp * Fup;
			vc2 = 0.318150F * Dw * Fexx;
			str0 = " Min. [0.6 x 0.75 x tp x Fup, 0.6 x 0.75 x (0.707 x Dw) x Fexx]  = Min. [ Vc1, Vc2] =";
			varStr0 = new string[] { "Dw", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
			varVal0 = new float[] { Dw, Fup, Fexx, vc1, vc2, tp };
			varDigit0 = new int[] { 2, 0, 0, 1, 1, 3 };
			str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 6);
			// The smaller resistance governs, and a tie takes vc2; in the example above vc = 5.57
			// kips/in.
			if (vc1 < vc2) {
				vc = vc1;
			} else {
				vc = vc2;
			}
			c1.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 0.6 !f!. (0.707 D@w@). F@exx@] = ", str1, c1.Format0(vc, 2), " kips/in. *J4-3, J2-4,5*");

		} else {
			// ASD uses the same 0.6 and 0.6 × 0.707 factors without the 0.75, divided by 2, the Ω
			// shown in the report.
			vc1 = 0.6F * tp * Fup / 2F;
			vc2 = 0.42420003F * Dw * Fexx / 2F;
			str0 = " Min. [0.6 x tp x Fup / 2.0, 0.6 x (0.707 x Dw) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
			varStr0 = new string[] { "Dw", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
			varVal0 = new float[] { Dw, Fup, Fexx, vc1, vc2, tp };
			varDigit0 = new int[] { 2, 0, 0, 1, 1, 3 };
			str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 6);
			if (vc1 < vc2) {
				vc = vc1;
			} else {
				vc = vc2;
			}
			c1.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. F@up@/&Omega; , 0.6 (0.707 D@w@). F@exx@ /&Omega;] = ", str1, c1.Format0(vc, 2), " kips/in. *J4-3, J2-4,5*");

		}

		// The ratio compares demand to resistance per inch of weld; the example gives 3.85 / 5.57
		// = 0.69.
		uSWeldTensionRet= Vr / vc;
		str0 = " Vr / Vc =";
		varStr0 = new string[] { "Vr", "Vc" };
		varVal0 = new float[] { Vr, vc };
		varDigit0 = new int[] { 2, 2 };
		str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
		c1.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", str1, c1.Format0(uSWeldTensionRet, 2));

		// Res0 is only raised here and never lowered, so it holds the largest ratio from all
		// checks run since it was last set.
		if (uSWeldTensionRet > Res0) Res0 = uSWeldTensionRet;

	}

	public void USWeldTensionHSS(bool optLRFD, int mid0, float t1, float w0, float Fexx, float LDw, float Pu, float tp, float Fup)
	{
		float uSWeldTensionHSSRet = 0;
		float LwRequired = 0;
		float vc = 0;
		float vc1 = 0;
		float vc2 = 0;
		float Vr = 0;
		View View0 = GameObject.Find("Main Camera").GetComponent<View>();
		string[] varStr0; float[] varVal0; int[] varDigit0;
		string str0, str1;

		Commons c1 = GameObject.Find("Main Camera").GetComponent<Commons>();

		View0.MemID.IndexOf(mid0);
		c1.FormStr0(ref n3, str3, "-");
		c1.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");

		// Only two weld lines of LDw on one side are counted, and the demand below is per that
		// side; e.g. LDw 8 gives Lw = 16 in.
		LwRequired = 2 * LDw;
		str0 = " 2 x LDw =";
		varStr0 = new string[] { "LDw" };
		varVal0 = new float[] { LDw };
		varDigit0 = new int[] { 2 };
		str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 1);
		c1.FormStr0(ref n3, str3, "  Effective total weld length at one side:  L@w@ = ", " 2L@Dw@ = ", str1, c1.Format0(LwRequired, 2), " in.");

		Vr = Mathf.Abs(Pu) / LwRequired;
		str0 = " |Pu| / Lw =";
		varStr0 = new string[] { "Lw", "Pu" };
		varVal0 = new float[] { LwRequired, Pu };
		varDigit0 = new int[] { 2, 1 };
		str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
		c1.FormStr0(ref n3, str3, " loading on welding at one side:   V@r@ = ", " P@u@ / L@w@ = ", str1, c1.Format0(Vr, 2), " kips/in.");

		// vc1 matches the open-section check, but the weld term carries an extra factor of 2
		// (0.6363 = 2 × 0.6 × 0.75 × 0.707) and uses w0 as the weld size.
		if (optLRFD) {
			vc1 = 0.45000002F * tp * Fup;
			vc2 = 0.63630F * w0 * Fexx;
			str0 = " Min. [0.6 x 0.75 x tp x Fup, 2 x 0.6 x 0.75 x (0.707 x w0) x Fexx]  = Min. [ Vc1, Vc2] =";
			varStr0 = new string[] { "w0", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
			varVal0 = new float[] { w0, Fup, Fexx, vc1, vc2, tp };
			varDigit0 = new int[] { 2, 0, 0, 1, 1, 3 };
			str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 6);
			if (vc1 < vc2) {
				vc = vc1;
			} else {
				vc = vc2;
			}
			c1.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 2 (0.6) !f!. (0.707 w@0@). F@exx@] = ", str1, c1.Format0(vc, 2), " kips/in. *J4-3, J2-4,5*");

		} else {
			// In the ASD form the weld factor is 0.8484 = 2 × 0.6 × 0.707, and both terms are
			// divided by Ω = 2.
			vc1 = 0.6F * tp * Fup / 2F;
			vc2 = 0.84840006F * w0 * Fexx / 2F;
			str0 = " Min. [0.6 x tp x Fup / 2.0, 2 x 0.6 x (0.707 x w0) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
			varStr0 = new string[] { "w0", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
			varVal0 = new float[] { w0, Fup, Fexx, vc1, vc2, tp };
			varDigit0 = new int[] { 2, 0, 0, 1, 1, 3 };
			str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 6);
			if (vc1 < vc2) {
				vc = vc1;
			} else {
				vc = vc2;
			}
			c1.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. F@up@/&Omega; , 2 (0.6) (0.707 w@0@). F@exx@ /&Omega;] = ", str1, c1.Format0(vc, 2), " kips/in. *J4-3, J2-4,5*");

		}

		// This ratio feeds Res0 in the same way as USWeldTension, so both checks share one running
		// maximum.
		uSWeldTensionHSSRet= Vr / vc;
		str0 = " Vr / Vc =";
		varStr0 = new string[] { "Vr", "Vc" };
		varVal0 = new float[] { Vr, vc };
		varDigit0 = new int[] { 2, 2 };
		str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
		c1.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", str1, c1.Format0(uSWeldTensionHSSRet, 2));

		if (uSWeldTensionHSSRet > Res0) Res0 = uSWeldTensionHSSRet;

	}

}
