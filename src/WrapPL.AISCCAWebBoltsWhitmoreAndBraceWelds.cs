/*
 * Computes steel brace-connection quantities and writes each step into the report as a formatted
 * equation. The quantities are Whitmore widths, weld demand-to-resistance ratios and a bolt
 * demand-to-resistance ratio. Each method builds three parallel arrays (names, values, digit
 * codes) for Commons.StrFormu, which turns a text formula into its numeric form. It then passes
 * that string to Commons.FormStr0, which appends a line through the shared n3 (by ref) and str3
 * fields, so report lines appear in call order. The two Whitmore methods return their width. The
 * three checks return nothing and instead raise the shared Res0 when their ratio is larger. LRFD
 * paths apply a 0.75 factor, and ASD paths divide by 2.
 */
using UnityEngine;

// AISC checks of WrapAISC, taken over from VBracing1 (USCAWhitMore, USWeldTension,
// USWeldTensionHSS, USCAWebBolt) and Chevron (USWhitMore1); they write into WrapPL's n3/str3/Res0.
public partial class WrapPL : MonoBehaviour
{
    /// <summary>
    /// Returns the Whitmore width Bw in inches and reports it. strNormal0 equal to "X" starts the
    /// width from sca, and any other value starts from w1. bolt1 above zero uses the bolt-line
    /// form, spreading (nca - 1) pitches at 30 degrees and adding gca. Zero or below uses the form
    /// that adds dca twice and spreads a single pca.
    /// </summary>
    private float USCAWhitMore(int bolt1, string strNormal0, float w1, float pca, float gca, int nca, float dca, float sca, Vector3[] pti)
    {
        string[] aryVar;
        float[] aryVal;
        int[] aryOpt;
        string strEq;
        //Following order is very important, it is corresponding to call process.
        Commons comS = GameObject.Find("Main Camera").GetComponent<Commons>();

        float Bw;
        if (strNormal0 == "X")
        {
            if (bolt1 > 0)
            {
                // Example: sca=1, dca=0.75, gca=3, nca=3, pca=3 gives 1+0.75+0.75+3 = 5.5, plus
                // 2×3×0.5774 = 3.46, so Bw = 8.96 in. With nca=1 the spread term is zero.
                Bw = sca + dca+ 0.75f + gca + (nca - 1) * pca * Mathf.Tan(30 * Mathf.PI / 180);
                strEq = " sca + dca + 0.75 + gca + (nca - 1) x pca x tan(30) =";
                aryVar = new string[]{"nca", "pca", "sca", "dca", "gca"};
                aryVal = new float[]{nca, pca, sca, dca, gca};
                // In every call in this file, the last StrFormu argument equals the number of
                // entries in the three parallel arrays: 5 here and 3 in the forms without gca and
                // nca.
                aryOpt = new int[]{0,2,2,2,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
                string strEq2 = comS.StrFormu(strEq,aryVar,aryVal, aryOpt, 5);
                // The line is built from the label, the symbolic form, the numeric form from
                // StrFormu, Bw rounded by Format0 to 2 decimals, and the unit.
                comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca@ + d@ca@ + 0.75 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", strEq2, comS.Format0(Bw, 2), " in.");
            }
            else
            {
                // Example: sca=1, dca=0.75, pca=6 gives 1+0.75+0.75+0.75 = 3.25, plus 6×0.5774 =
                // 3.46, so Bw = 6.71 in.
                Bw = sca + dca + 0.75f + dca + pca * Mathf.Tan(30 * Mathf.PI / 180);
                strEq = " sca + dca + 0.75 + dca + pca x tan(30) =";
                aryVar = new string[]{"pca", "sca", "dca"};
                aryVal = new float[]{pca, sca, dca};
                aryOpt = new int[]{2,2,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
                string strEq2 = comS.StrFormu(strEq,aryVar,aryVal, aryOpt, 3);
                comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca@ + d@ca@ + 0.75 + d@ca@ + L@ca@ .tan(30) = ", strEq2, comS.Format0(Bw, 2), " in.");
            }

            return Bw;
        }
        else
        {
            if (bolt1 > 0)
            {
                // Same bolt-line form as the "X" case, with w1 in place of sca as the base width.
                Bw = w1 + dca + 0.75f + gca + (nca - 1) * pca * Mathf.Tan(30 * Mathf.PI / 180);
                strEq = " w1 + dca + 0.75 + gca + (nca - 1) x pca x tan(30) =";
                aryVar = new string[]{"nca", "pca", "w1", "dca", "gca"};
                aryVal = new float[]{nca, pca, w1, dca, gca};
                aryOpt = new int[]{0,2,2,2,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
                string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 5);
                comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@1@ + d@ca@ + 0.75 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", strEq2, comS.Format0(Bw, 2), " in.");
            }
            else
            {
                // Same single-spread form as the "X" case, with w1 in place of sca.
                Bw = w1 + dca + 0.75f + dca + pca * Mathf.Tan(30 * Mathf.PI / 180);
                strEq = " w1 + dca + 0.75 + dca + pca x tan(30) =";
                aryVar = new string[]{"pca", "w1", "dca"};
                aryVal = new float[]{pca, w1, dca};
                aryOpt = new int[]{2,2,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
                string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
                comS.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@1@ + d@ca@ + 0.75 + d@ca@ + L@ca@ .tan(30) = ", strEq2, comS.Format0(Bw, 2), " in.");
            }

            return Bw;
        }
    }

	/// <summary>
	/// Reports the weld between gusset and brace and raises Res0 to the weld ratio Vr/Vc. The
	/// brace's section type picks how the effective length Lw is built from LDw. The absolute load
	/// spread over Lw gives the demand per inch. The lesser of the plate and weld resistances per
	/// inch gives Vc.
	/// </summary>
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

		View View0 = GameObject.Find("Main Camera").GetComponent<View>();
		Commons c1 = GameObject.Find("Main Camera").GetComponent<Commons>();

		// The position of mid0 in MemID indexes the per-member lists. SType is read at
		// MSection[...] - 1, so MSection holds 1-based section numbers.
		int mid0ID = View0.MemID.IndexOf(mid0);
		c1.FormStr0(ref n3, str3, "-");
		c1.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");

		if (View0.SType[View0.MSection[mid0ID] - 1] == "W") 
		{
			if (cPlate1 > 0) 
			{
				// W section with cPlate1 above zero: wc replaces d1 as the end weld length added
				// to the two side welds.
				LwRequired = 2 * LDw + wc;
				str0 = " 2 x LDw + wc =";
				varStr0 = new string[] { "LDw", "wc" };
				varVal0 = new float[] { LDw, wc };
				varDigit0 = new int[] { 2, 2 };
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
			if (View0.SType[View0.MSection[mid0ID] - 1] == "2L")
			{
				// Double angle: the tip weld LDw2 scales LDw by y1/(d1 - y1). Example: LDw=6,
				// y1=1, d1=4 gives 6×1/3 = 2 in. If y1 equals d1 the divisor is zero.
				LDw2 = LDw * y1 / (d1-y1);
				str0 = " LDw x y1 / (d1 - y1) =";
				varStr0 = new string[] { "LDw", "d1", "y1" };
				varVal0 = new float[] { LDw, d1, y1 };
				varDigit0 = new int[] { 2, 2, 2 };
				str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 3);
				c1.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . y@1@ / (d@1@ - y@1@) = ", str1, c1.Format0(LDw2, 2), " in.");
				// Both angles are welded, so the pair of lengths is doubled. With the example
				// above, Lw = 2×(6+2) = 16 in.
				LwRequired = 2 * (LDw + LDw2);
				str0 = " 2 x (LDw + LDw2) =";
				varStr0 = new string[] { "LDw2", "LDw" };
				varVal0 = new float[] { LDw2, LDw };
				varDigit0 = new int[] { 2, 2 };
				str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
				c1.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " 2 (L@Dw@ + L@Dw2@) = ", str1, c1.Format0(LwRequired, 2), " in.");

			} else {
				// Any section type other than W, WT and 2L lands here. strNormal0 equal to "Y"
				// uses x1 over (b1 - x1); any other value uses y1 over (d1 - y1).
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

				// One angle only, so Lw is not doubled. With LDw=6 and LDw2=2, Lw = 8 in.
				LwRequired = LDw + LDw2;
				str0 = " LDw + LDw2 =";
				varStr0 = new string[] { "LDw2", "LDw" };
				varVal0 = new float[] { LDw2, LDw };
				varDigit0 = new int[] { 2, 2 };
				str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
				c1.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dw2@ + L@Dw@ = ", str1, c1.Format0(LwRequired, 2), " in.");
			}
		}

		// The sign of Pu is dropped, so tension and compression give the same demand. Example:
		// Pu=-48 over Lw=16 gives Vr = 3 kips/in.
		Vr = Mathf.Abs(Pu) / LwRequired;
		str0 = " |Pu| / Lw =";
		varStr0 = new string[] { "Lw", "Pu" };
		varVal0 = new float[] { LwRequired, Pu };
		varDigit0 = new int[] { 2, 1 };
		str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
		c1.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@u@ / L@w@ = ", str1, c1.Format0(Vr, 2), " kips/in.");

		if (optLRFD) {
			// 0.45 is 0.6×0.75 and 0.31815 is 0.6×0.75×0.707. Example: tp=0.5, Fup=58 gives vc1 =
			// 13.05. Dw=0.25, Fexx=70 gives vc2 = 5.57, so vc = 5.57.
			vc1 = 0.45000002F * tp * Fup;
			vc2 = 0.318150F * Dw * Fexx;
			str0 = " Min. [0.6 x 0.75 x tp x Fup, 0.6 x 0.75 x (0.707 x Dw) x Fexx]  = Min. [ Vc1, Vc2] =";
			varStr0 = new string[] { "Dw", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
			varVal0 = new float[] { Dw, Fup, Fexx, vc1, vc2, tp };
			varDigit0 = new int[] { 2, 0, 0, 1, 1, 3 };
			str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 6);
			// On a tie vc2 is taken, which is the same value.
			if (vc1 < vc2) {
				vc = vc1;
			} else {
				vc = vc2;
			}
			c1.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 0.6 !f!. (0.707 D@w@). F@exx@] = ", str1, c1.Format0(vc, 2), " kips/in. *J4-3, J2-4,5*");

		} else {
			// ASD form: 0.4242 is 0.6×0.707, and both terms are divided by 2, shown as Omega in
			// the report line.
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

		// Example: Vr=3 and vc=5.57 give 0.54. Values above 1 mean the demand exceeds the weld
		// unit resistance.
		uSWeldTensionRet= Vr / vc;
		str0 = " Vr / Vc =";
		varStr0 = new string[] { "Vr", "Vc" };
		varVal0 = new float[] { Vr, vc };
		varDigit0 = new int[] { 2, 2 };
		str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
		c1.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", str1, c1.Format0(uSWeldTensionRet, 2));

		// Res0 is only ever raised here, never lowered, so it keeps the largest ratio of the
		// checks run since it was last set.
		if (uSWeldTensionRet > Res0) Res0 = uSWeldTensionRet;

	}

	/// <summary>
	/// Reports the gusset-to-HSS weld per side and raises Res0 to its ratio. Lw is the two LDw
	/// welds on one side, with no section lookup. The weld term in vc2 is doubled and uses w0 as
	/// the weld size.
	/// </summary>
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

		// Example: LDw=5 gives Lw = 10 in. Pu=40 then gives Vr = 4 kips/in.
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

		if (optLRFD) {
			// 0.6363 is 2×0.6×0.75×0.707. The plate term vc1 keeps the single 0.45 factor used by
			// the W/WT/angle weld check.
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
			vc1 = 0.6F * tp * Fup / 2F;
			// 0.8484 is 2×0.6×0.707. It is divided by 2 like the plate term.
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

		// The ratio is formed the same way as in the other weld check, so the two Res0 updates
		// compare on the same basis.
		uSWeldTensionHSSRet= Vr / vc;
		str0 = " Vr / Vc =";
		varStr0 = new string[] { "Vr", "Vc" };
		varVal0 = new float[] { Vr, vc };
		varDigit0 = new int[] { 2, 2 };
		str1 = c1.StrFormu(str0, varStr0, varVal0, varDigit0, 2);
		c1.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", str1, c1.Format0(uSWeldTensionHSSRet, 2));

		if (uSWeldTensionHSSRet > Res0) Res0 = uSWeldTensionHSSRet;

	}

    /// <summary>
    /// Checks the bolts joining the brace web to claw angles. It finds the force per bolt Prb and
    /// seven per-bolt resistances: bolt shear, bearing in angle, brace and gusset, and edge
    /// tear-out in each. The smallest resistance sets Vcb, and Res0 is raised to Prb/Vcb.
    /// </summary>
    private void USCAWebBolt(bool optLRFD, float tca, float ea, float w1, int nca, float d0, float Fy, float Fu, float Fya, float Fua, float Fub, float tp, float Fup, float Pu)
    {
        string[] aryVar;
        float[] aryVal;
        int[] aryOpt;
        string strEq;
        //Following order is very important, it is corresponding to call process.
        Commons comS = GameObject.Find("Main Camera").GetComponent<Commons>();

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  #Check Bolt for Bracing Web with Claw Angles:#");

        // The load is split over nca bolts and then halved. Example: Pu=100, nca=4 gives 12.5
        // kips.
        float Pru1 = Mathf.Abs(Pu) / nca / 2;
        strEq = " |Pu| / (2 x nca) = ";
        aryVar = new string[]{"Pu", "nca"};
        aryVal = new float[]{Pu, nca};
        aryOpt = new int[]{1,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
        string strEq1 = comS.StrFormu(strEq,aryVar,aryVal, aryOpt, 2);
        // Only the printed symbol (Pu or Pa) changes with optLRFD. The value is the same.
        if (optLRFD == true)
        {
            comS.FormStr0(ref n3, str3, " P@rb@ = ", " P@u@ / (2 n@ca@) = ", strEq1, comS.Format0(Pru1, 1), " kips");
        }
        else
        {
            comS.FormStr0(ref n3, str3, " P@rb@ = ", " P@a@ / (2 n@ca@) = ", strEq1, comS.Format0(Pru1, 1), " kips");
        }

        // dh is d0 plus 1/8 in. It is used only in the tear-out terms Vcb4, Vcb5 and Vcb7.
        float dh = d0 + 0.125f;

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
        //@1 Bolt Shear Resistance
        float Vcb1;
        if (optLRFD == true)
        {
            // 0.6 is 2×0.4×0.75. Example: Fub=120, d0=0.75 gives an area of 0.4418, so Vcb1 = 31.8
            // kips.
            Vcb1 = 0.6f * Fub * Mathf.PI * d0 * d0 / 4;
            strEq = " 2 x 0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 ="; //"Rn, V, T and M" groups that's "x, !f!, (1), and ."
            aryVar = new string[]{"Fub", "d0"};
            aryVal = new float[]{Fub, d0};
            aryOpt = new int[]{0,3}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 2);
            comS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 2 (0.4) !f! (1) F@ub@.!p!.d@0@^2^ / 4 = ", strEq2, comS.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }
        else
        {
            // 0.8 is 2×0.4. The extra division by 2 is the ASD factor, so the same bolt gives 21.2
            // kips.
            Vcb1 = 0.8f * Fub * Mathf.PI * d0 * d0 / 4 / 2;
            strEq = " 2 x 0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) ="; //"Rn, V, T and M" groups that's "x, !f!, (1), and ."
            aryVar = new string[]{"Fub", "d0"};
            aryVal = new float[]{Fub, d0};
            aryOpt = new int[]{0,3}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 2);
            comS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 2 (0.4) (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", strEq2, comS.Format0(Vcb1, 1), " kips, *J3-6a* ");
        }
            
        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
        //@2 Angle Bearing Resistance
        float Vcb2;
        if (optLRFD == true)
        {
            // The leading 2 covers both angles, so the factor is 3.6 in LRFD. The ASD branch uses
            // 4.8/2 = 2.4.
            Vcb2 = 2 * 2.4f * 0.75f * tca * d0 * Fua;
            strEq = " 2 x 2.4 x 0.75 x tca x d0 x Fua = ";
            aryVar = new string[]{"tca", "d0", "Fua"};
            aryVal = new float[]{tca, d0, Fua};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb2@ = ", " 2 (2.4) !f! .t@ca@. d@0@. F@ua@  = ", strEq2, comS.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb2 = 4.8f * tca * d0 * Fua / 2;
            strEq = " 2 x 2.4 x tca x d0 x Fua / 2.0 = ";
            aryVar = new string[]{"tca", "d0", "Fua"};
            aryVal = new float[]{tca, d0, Fua};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb2@ = ", " 2 (2.4) t@ca@. d@0@. F@ua@ / &Omega;  = ", strEq2, comS.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        //@3 Bracing Bearing Resistance
        float Vcb3;
        if (optLRFD == true)
        {
            // w1 takes the place that tca and tp take in the other bearing terms, with no leading
            // 2.
            Vcb3 = 2.4f * 0.75f * w1 * d0 * Fu;
            strEq = " 2.4 x 0.75 x w1 x d0 x Fu = ";
            aryVar = new string[]{"w1", "d0", "Fu"};
            aryVal = new float[]{w1, d0, Fu};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@1@. d@0@. F@u@  = ", strEq2, comS.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb3 = 2.4f * w1 * d0 * Fu / 2;
            strEq = " 2.4 x w1 x d0 x Fu / 2.0 = ";
            aryVar = new string[]{"w1", "d0", "Fu"};
            aryVal = new float[]{w1, d0, Fu};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@1@. d@0@. F@u@ / &Omega;  = ", strEq2, comS.Format0(Vcb3, 1), " kips, *J3-6a* ");
        }
            
        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
        //@4 Bolt Tear Out of Angle Edge
        float Vcb4;
        if (optLRFD == true)
        {
            // Example: ea=1.5 and d0=0.75 give dh=0.875, so ea - dh/2 = 1.0625. With tca=0.5 and
            // Fua=58, Vcb4 = 1.8×1.0625×0.5×58 = 55.5 kips.
            Vcb4 = 2 * 2 * 0.6f * 0.75f * (ea - dh / 2) * tca * Fua;
            strEq = " 2 x  2 x 0.6 x 0.75 [ea - dh / 2] x tca x Fua = ";
            aryVar = new string[]{"tca", "dh", "Fua", "ea"};
            aryVal = new float[]{tca, dh, Fua, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (2) (0.6). !f!. [e@a@ - d@h@/2]. t@ca@. F@ua@ = ", strEq2, comS.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb4 = 2 * 2 * 0.6f * (ea - dh / 2) * tca * Fua / 2;
            strEq = " 2 x 2 x 0.6 x [ea - dh / 2] x tca x Fua / 2.0 = ";
            aryVar = new string[]{"tca", "dh", "Fua", "ea"};
            aryVal = new float[]{tca, dh, Fua, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (2) (0.6) [e@a@ - d@h@/2]. t@ca@. F@ua@ / &Omega; = ", strEq2, comS.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
            
        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        //@5 Bolt Tear Out of Bracing Edge
        float Vcb5;
        if (optLRFD == true)
        {
            // Half the angle's leading factor (2 instead of 2×2), with w1 and Fu in place of tca
            // and Fua.
            Vcb5 = 2 * 0.6f * 0.75f * (ea - dh / 2) * w1 * Fu;
            strEq = " 2 x 0.6 x 0.75 [ea - dh / 2] x w1 x Fu = ";
            aryVar = new string[]{"w1", "dh", "Fu", "ea"};
            aryVal = new float[]{w1, dh, Fu, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. w@1@. F@u@ = ", strEq2, comS.Format0(Vcb5, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb5 = 2 * 0.6f * (ea - dh / 2) * w1 * Fu / 2;
            strEq = " 2 x 0.6 x [ea - dh / 2] x w1 x Fu / 2.0 = ";
            aryVar = new string[]{"w1", "dh", "Fu", "ea"};
            aryVal = new float[]{w1, dh, Fu, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@a@ - d@h@/2]. w@1@. F@u@ / &Omega; = ", strEq2, comS.Format0(Vcb5, 1), " kips, *J4-5* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
        //@6 Gusset Plate Bearing Resistance
        float Vcb6;
        if (optLRFD == true)
        {
            // Same form as the brace bearing term, using the gusset's tp and Fup.
            Vcb6 = 2.4f * 0.75f * tp * d0 * Fup;
            strEq = " 2.4 x 0.75 x tp x d0 x Fup = ";
            aryVar = new string[]{"tp", "d0", "Fup"};
            aryVal = new float[]{tp, d0, Fup};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", strEq2, comS.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb6 = 2.4f * tp * d0 * Fup / 2;
            strEq = " 2.4 x tp x d0 x Fup / 2.0 = ";
            aryVar = new string[]{"tp", "d0", "Fup"};
            aryVal = new float[]{tp, d0, Fup};
            aryOpt = new int[]{3,3,0}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 3);
            comS.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ", strEq2, comS.Format0(Vcb6, 1), " kips, *J3-6a* ");
        }

        comS.FormStr0(ref n3, str3, "-");
        comS.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        //@7 Bolt Tear Out of Gusset Plate Edge
        float Vcb7;
        if (optLRFD == true)
        {
            // Same form as the brace tear-out term, using the gusset's tp and Fup.
            Vcb7 = 2 * 0.6f * 0.75f * (ea - dh / 2) * tp * Fup;
            strEq = " 2 x 0.6 x 0.75 [ea - dh / 2] x tp x Fup = ";
            aryVar = new string[]{"tp", "dh", "Fup", "ea"};
            aryVal = new float[]{tp, dh, Fup, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@p@. F@up@ = ", strEq2, comS.Format0(Vcb7, 1), " kips, *J4-5* ");
        }
        else
        {
            Vcb7 = 2 * 0.6f * (ea - dh / 2) * tp * Fup / 2;
            strEq = " 2 x 0.6 x [ea - dh / 2] x tp x Fup / 2.0 = ";
            aryVar = new string[]{"tp", "dh", "Fup", "ea"};
            aryVal = new float[]{tp, dh, Fup, ea};
            aryOpt = new int[]{3,3,0,2}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
            string strEq2 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 4);
            comS.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", strEq2, comS.Format0(Vcb7, 1), " kips, *J4-5* ");
        }

        // A strict less-than keeps the earlier term on ties, which does not change the value.
        float Vcb = Vcb1; //Min value
        if (Vcb2 < Vcb) Vcb = Vcb2; //Min value
        if (Vcb3 < Vcb) Vcb = Vcb3; //Min value
        if (Vcb4 < Vcb) Vcb = Vcb4; //Min value
        if (Vcb5 < Vcb) Vcb = Vcb5; //Min value
        if (Vcb6 < Vcb) Vcb = Vcb6; //Min value
        if (Vcb7 < Vcb) Vcb = Vcb7; //Min value  //The minimum shear resistance per bolt
        strEq = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
        aryVar = new string[]{"Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7"};
        aryVal = new float[]{Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7};
        aryOpt = new int[]{1,1,1,1,1,1,1}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
        string strEq7 = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 7);
        comS.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@, V@cb7@ ] = ", strEq7, comS.Format0(Vcb, 1), " kips");

        comS.FormStr0(ref n3, str3, "-");
        // Example: Prb=12.5 and Vcb=25 give 0.50. Res0 is raised only if this is larger than its
        // current value.
        float Strb6a = Pru1 / Vcb; //6-a
        strEq = "  Prb / Vcb =";
        aryVar = new string[]{"Prb", "Vcb"};
        aryVal = new float[]{Pru1, Vcb};
        aryOpt = new int[]{1,1}; //If there are some decimals with variable,: 0-decimalvalue=3, 1-decimalvalue=2, 2-decimalvalue=1, 3-decimalvalue=0 
        string strEq6a = comS.StrFormu(strEq,aryVar,aryVal,aryOpt, 2);
        comS.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", strEq6a, comS.Format0(Strb6a, 2));
        if (Strb6a > Res0) Res0 = Strb6a;
    }

    /// <summary>
    /// Returns the Whitmore width L1 for member mid1 and reports it. With bolts, the width is the
    /// 30-degree spread over (n1 - 1) pitches, plus g1 for every section type except L and 2L with
    /// strNormal1 "X". Without bolts, the width is one spread of p1 plus the brace width w5.
    /// </summary>
    private float USWhitMore(int mid1, int bolt1, string strNormal1, float p1, float g1, int n1, float w5)
    {
        float L1 = 0;
        string[] strFormu3; float[] valArray3; int[] valDigit3; string strFormu; string strTemp5;
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
        int id = v.MemID.IndexOf(mid1);
        if (bolt1 > 0)
        {
            // Single angles, and double angles with strNormal1 "X", drop the gauge g1. All other
            // section types add it.
            if (v.SType[v.MSection[id] - 1] == "L" || (v.SType[v.MSection[id] - 1] == "2L" && strNormal1 == "X"))
            {
                // 0.5235988 rad is the 30 degrees in the printed formula, with a tangent near
                // 0.5774. Example: n1=3, p1=3 gives 2×2×3×0.5774 = 6.93 in.
                L1 = 2 * (n1 - 1) * p1 * Mathf.Tan(0.5235988f);
                strFormu = " 2 x (n0 - 1) x p0 x tan(30) =";
                strFormu3 = new string[] { "n0", "p0" };
                valArray3 = new float[] { n1, p1 };
                valDigit3 = new int[] { 0, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 2);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                    " 2 (n@0@ - 1) . p@0@ .tan(30) = ", strTemp5, c.Format0(L1, 2), " in.");
            }
            else
            {
                // Same spread plus g1. Example: with g1=5.5, L1 = 6.93 + 5.5 = 12.43 in.
                L1 = 2 * (n1 - 1) * p1 * Mathf.Tan(0.5235988f) + g1;
                strFormu = " 2 x (n0 - 1) x p0 x tan(30) + g0 =";
                strFormu3 = new string[] { "n0", "p0", "g0" };
                valArray3 = new float[] { n1, p1, g1 };
                valDigit3 = new int[] { 0, 2, 2 };
                strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 3);
                c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                    " 2 (n@0@ - 1) . p@0@ .tan(30) + g@0@ = ", strTemp5, c.Format0(L1, 2), " in.");
            }
        }
        else
        {
            // The brace width is reported on its own line before the width formula.
            c.FormStr0(ref this.n3, str3, " overall width of bracing w@5@ = ", c.Format0(w5, 2), " in.");
            // Example: p1=6 and w5=4 give 2×6×0.5774 + 4 = 10.93 in.
            L1 = 2 * p1 * Mathf.Tan(0.5235988f) + w5;
            strFormu = " 2 x p0 x tan(30) + w5 =";
            strFormu3 = new string[] { "p0", "w5" };
            valArray3 = new float[] { p1, w5 };
            valDigit3 = new int[] { 2, 2 };
            strTemp5 = c.StrFormu(strFormu, strFormu3, valArray3, valDigit3, 2);
            c.FormStr0(ref this.n3, str3, "  Whitmore length:  B@w@ = ",
                " 2 L@Dw@ .tan(30) + w@5@ = ", strTemp5, c.Format0(L1, 2), " in.");
        }
        strFormu = ""; strFormu3 = null; valArray3 = null; valDigit3 = null; strTemp5 = "";
        c = null; v = null;
        return L1;
    }
}
