/*
 * Checks a bracing connection made with claw angles. It covers the fillet welds joining the angles
 * to the bracing or gusset plate, the angles in tension or compression and in block shear, block
 * shear of the bracing web and flanges, and the bolts through the bracing web. Each method
 * computes resistances from geometry and material strengths, takes the governing value and forms a
 * demand-to-resistance ratio. Every step is written out through the Commons component on the "Main
 * Camera" object. StrFormu gets a formula string with parallel name, value and itype arrays, and
 * FormStr0 gets the labelled result with the shared n3 and str3 members. Each check raises the
 * shared Res0 to the largest ratio so far, so call order changes only the order of report lines,
 * not the final Res0.
 */
using UnityEngine;

public partial class Diagonal : MonoBehaviour {

	/// <summary>
	/// Works in mm, N/mm and kN. Pf is scaled from kN to N by 1000, so weld load and resistances
	/// are per millimetre of weld. The load is shared over four weld lines of effective length Lwca
	/// and compared with the smallest of three resistances.
	/// </summary>
	public void CAWeldTension (float dca, float tca, float Dca, float Xu, 
	                            float Lca, float Pf, float Fya, float Fua) {
		// GameObject.Find returns null when no object is named "Main Camera", and GetComponent
		// then throws. Every method here therefore needs that object, with a Commons component, in
		// the scene.
		var main = GameObject.Find("Main Camera").GetComponent<Commons>();

		// y1 is the centroid distance from the heel of an equal-leg angle with leg dca and
		// thickness tca. Example: dca = 100, tca = 10 gives (10000 + 900) / 380 = 28.7 mm.
		var y1 = (dca * dca + (dca - tca) * tca) / (2 * (dca + dca - tca));
		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, " * Welding between Claw Angles and Bracing or Gusset Plate*");

		// Sized so that Lca2 · (dca − y1) equals Lca · y1, which balances the first moments of the
		// two weld lines about the angle centroid. With Lca = 200 and the values above, Lca2 = 200
		// · 28.7 / 71.3 = 80.4 mm. The division needs y1 below dca.
		var Lca2 = Lca * y1 / (dca - y1);
		var strformula1 = " Lca x y1 / (dca - y1) =";
		var strname1 = new string[]{"Lca", "dca", "y1"};
		var fnum = new float[]{Lca, dca, y1};
		int[] itype = new int[3];
		var strnum1 = main.StrFormu (strformula1, strname1, fnum, itype, 3);
		main.FormStr0 (ref n3, str3, " *weld length along angle tip:*  L@ca2@ = ", " L@ca@ . y@1@ / (d@ca@ - y@1@) = ", 
		              strnum1, main.Format0(Lca2, 1), " mm");

		// Effective length per weld group: 200 + 80.4 = 280.4 mm in the example. The sum must be
		// positive, since the next step divides by it.
		var Lwca = Lca + Lca2;
		var strformula2 = " Lca + Lca2 =";
		var strname2 = new string[]{"Lca2", "Lca"};
		fnum = new float[]{Lca2, Lca};
		itype = new int[2];
		var strnum2 = main.StrFormu (strformula2, strname2, fnum, itype, 2);
		main.FormStr0 (ref n3, str3, "  Effective toal weld length:  L@w@ = ", 
		              " L@Dca@ + L@Dca2@) = ", 
		              strnum2, main.Format0(Lwca, 1), " mm");

		// The absolute value makes the check the same for tension and compression. Example: Pf =
		// 300 kN gives 300000 / 4 / 280.4 = 267.5 N/mm.
		var Vf1 = Mathf.Abs(Pf) * 1000 / 4 / Lwca;
		var strformula3 = " |Pf| x 1000 / (4 x Lwca) =";
		var strname3 = new string[]{"Lwca", "Pf"};
		fnum = new float[]{Lwca, Pf};
		itype = new int[]{0, 1};
		var strnum3 = main.StrFormu (strformula3, strname3, fnum, itype, 2);
		main.FormStr0 (ref n3, str3, " loading on welding:   V@f@ = ", 
		              " P@f@ / (4 L@wca@) = ", 
		              strnum3, main.Format0(Vf1, 1), " N/mm");

		// Fusion-face resistance per millimetre of weld, from leg size Dca and the angle's
		// ultimate strength Fua.
		var Vr1 = 0.67f * 0.67f * Dca * Fua;
		var strformula5 = " 0.67 x 0.67 x Dca x Fua =";
		var strname5 = new string[]{"Dca", "Fua"};
		fnum = new float[]{Dca, Fua};
		itype = new int[2];
		var strnum5 = main.StrFormu (strformula5, strname5, fnum, itype, 2);
		main.FormStr0 (ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", 
		              " 0.67 !f!@w@. D@ca@. F@ua@ = ", 
		              strnum5, main.Format0(Vr1, 1), " N/mm, *Cl. 13.13.2.2* ");

		// Weld-metal resistance uses the throat 0.707 · Dca and the weld metal strength Xu, so it
		// equals Vr1 times 0.707 · Xu / Fua.
		var Vr2 = 0.67f * 0.67f * 0.707f * Dca * Xu;
		var strformula6 = " 0.67 x 0.67 x (0.707 x Dca) x Xu =";
		var strname6 = new string[]{"Dca", "Xu"};
		fnum = new float[]{Dca, Xu};
		itype = new int[2];
		var strnum6 = main.StrFormu (strformula6, strname6, fnum, itype, 2);
		main.FormStr0 (ref n3, str3, " Resistance for welding metal:   V@r2@ = ", 
		              " 0.67 !f!@w@ .(0.707 D@ca@).X@u@ = ", 
		              strnum6, main.Format0(Vr2, 1), " N/mm, *Cl. 13.13.2.2* ");

		// Shear rupture of the base metal through the angle thickness uses the mean of Fya and
		// Fua. Example: tca = 10, Fya = 350, Fua = 450 gives 0.45 · 10 · 400 = 1800 N/mm.
		var Vr3 = 0.75f * 0.6f * tca * (Fya + Fua) / 2;
		var strformula7 = " 0.75 x 0.6 x tca x (Fya + Fua) / 2 =";
		var strname7 = new string[]{"tca", "Fua", "Fya"};
		fnum = new float[]{tca, Fua, Fya};
		itype = new int[3];
		var strnum7 = main.StrFormu (strformula7, strname7, fnum, itype, 3);
		main.FormStr0 (ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", 
		              " !f!@u@ (0.6). t@ca@. (F@ya@ + F@ua@)/ 2 = ", 
		              strnum7, main.Format0(Vr3, 1), " N/mm, *Cl. 13.11* ");

		// Keeps the smallest of the three by strict less-than, so on a tie the earlier value
		// stays. A NaN in Vr2 or Vr3 never replaces Vr, but a NaN Vr1 is kept.
		var Vr = Vr1;
		if (Vr2 < Vr) {
			Vr = Vr2;
		}
		if (Vr3 < Vr) {
			Vr = Vr3;
		}
		var strformula = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
		var strname = new string[]{"Vr1", "Vr2", "Vr3"};
		fnum = new float[]{Vr1, Vr2, Vr3};
		itype = new int[]{1, 1, 1};
		var strnum = main.StrFormu (strformula, strname, fnum, itype, 3);
		main.FormStr0 (ref n3, str3, " V@r@ = ", 
		              " Min. [ V@r1@,  V@r2@,  V@r3@] = ", 
		              strnum, main.Format0(Vr, 2), " N/mm");

		// A ratio above 1 means the weld load exceeds the governing resistance; a zero Vr makes it
		// infinite.
		var Res = Vf1 / Vr;
		strformula = " Vf / Vr =";
		strname = new string[]{"Vf", "Vr"};
		fnum = new float[]{Vf1, Vr};
		itype = new int[]{1, 1};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
		main.FormStr0 (ref n3, str3, " V@f@ / V@r@ = ", 
		              strnum, main.Format0(Res, 2));

		// Res0 only grows, so it ends as the worst ratio over all checks run.
		if(Res > Res0){
			Res0 = Res;
		}
	}

	/// <summary>
	/// Picks tension or compression on the sign of Pf: Pf &gt; 0 runs the tension checks, while
	/// zero and negative values run the compression path. When bolt1 &gt; 0 it also adds a
	/// block-shear check of the angle, whichever branch ran. In every check the force is split by
	/// strNormal0: for "X" the share |Pf| · b0 · t0 / A0 goes over two angles, otherwise |Pf| goes
	/// over four.
	/// </summary>
	private void ClawAngle (float dca, float tca, float gca, float pca, float ea, int nca, float dh,
	                        float Fya, float Fua, float b0, float t0, float A0, string strNormal0, float Pf, int bolt1) {
		var main = GameObject.Find("Main Camera").GetComponent<Commons>();

		float Res;
		// Gross area of one equal-leg angle is two legs of dca · tca minus the doubly counted
		// corner. Example: dca = 100, tca = 10 gives 1900 mm².
		float Aca = 2 * dca * tca - tca * tca;

		// rca comes from Commons with dca passed for both legs; only the slenderness in the
		// compression branch uses it.
		var rca = main.ry0_Angle (dca, dca, tca);
		if (Pf > 0) {
			main.FormStr0 (ref n3, str3, "-");
			main.FormStr0 (ref n3, str3, "  # Claw Angle Tension Capacity:# *Cl. 13.2* ");
			var strformula1 = " 2 x dca x tca - tca x tca =";
			var strname1 = new string[]{"tca", "dca"};
			var fnum1 = new float[]{tca, dca};
			var itype = new int[]{2, 0};
			var strnum = main.StrFormu (strformula1, strname1, fnum1, itype, 2);
			main.FormStr0 (ref n3, str3, " gross area:  A@ca@ = ", 
			              " 2 d@ca@ .t@ca@ - t@ca@. t@ca@ = ", 
			              strnum, main.Format0(Aca, 0), " mm^2^");

			// The net area removes one hole of diameter dh through tca, then scales by 0.6. With
			// dh = 22, Ae = 0.6 · (1900 − 220) = 1008 mm².
			var Ae = 0.6f * (Aca - tca * dh);
			var strformula2 = " 0.6 x (Aca - tca x dh) =";
			var strname2 = new string[]{"tca", "Aca", "dh"};
			var fnum2 = new float[]{tca, Aca, dh};
			itype = new int[]{2, 0, 1};
			var strnum2 = main.StrFormu (strformula2, strname2, fnum2, itype, 3);
			main.FormStr0 (ref n3, str3, " Effective net area:  A@e@ = ", 
			              " 0.6 (A@ca@ -  t@ca@ . d@h@) = ", 
			              strnum2, main.Format0(Ae, 0), " mm^2^");

			// mm² times MPa gives N, and dividing by 1000 gives kN. Example: 0.9 · 1900 · 350 /
			// 1000 = 598.5 kN.
			var Tr1 = 0.9f * Aca * Fya / 1000;
			var strformula3 = " 0.9 x Aca x Fya / 1,000 =";
			var strname3 = new string[]{"Aca", "Fya"};
			var fnum3 = new float[]{Aca, Fya};
			itype = new int[2];
			var strnum3 = main.StrFormu (strformula3, strname3, fnum3, itype, 2);
			main.FormStr0 (ref n3, str3, " Yielding strength:  T@r1@ = ", " !f! . A@ca@ . F@ya@ = ", 
			              strnum3, main.Format0(Tr1, 0), " kN");

			// With Fua = 450: 0.75 · 1008 · 450 / 1000 = 340.2 kN, so fracture governs in this
			// example.
			var Tr2 = 0.75f * Ae * Fua / 1000;
			var strformula4 = " 0.75 x Ae x Fua / 1,000 =";
			var strname4 = new string[]{"Ae", "Fua"};
			var fnum4 = new float[]{Ae, Fua};
			itype = new int[2];
			var strnum4 = main.StrFormu (strformula4, strname4, fnum4, itype, 2);
			main.FormStr0 (ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@ua@ = ", 
			              strnum4, main.Format0(Tr2, 0), " kN");
		

			var Tr = Tr1;
			if (Tr2 < Tr) {
				Tr = Tr2;
			}
			strformula4 = " Min. [ Tr1,  Tr2] =";
			strname4 = new string[]{"Tr1", "Tr2"};
			fnum4 = new float[]{Tr1, Tr2};
			itype = new int[2];
			strnum4 = main.StrFormu (strformula4, strname4, fnum4, itype, 2);
			main.FormStr0 (ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ", 
			              " Min. [ T@r1@,  T@r2@] = ", strnum4, main.Format0(Tr, 0), " kN");

			// The string comparison is exact and case-sensitive; any other value, null included,
			// takes the four-angle split. For "X" the force fraction b0 · t0 / A0 is shared by two
			// angles.
			if (strNormal0 == "X") {
				Res = Mathf.Abs (Pf) * b0 * t0 / A0 / 2 / Tr;
				strformula4 = " |Pf| x b0 x t0 / (2 x A0 x Tr) =";
				strname4 = new string[]{"Pf", "Tr", "A0", "b0", "t0"};
				fnum4 = new float[]{Pf, Tr, A0, b0, t0};
				itype = new int[]{1, 1, 1, 1, 1};
				strnum4 = main.StrFormu (strformula4, strname4, fnum4, itype, 5);
				main.FormStr0 (ref n3, str3, "  P@f@ . b@0@. t@0@ / (2 A@0@. T@r@) = ", 
				              strnum4, main.Format0(Res, 2));
			} else {
				// Each of four angles takes a quarter of |Pf|. Pf = 300 with Tr = 340.2 gives
				// 0.22.
				Res = Mathf.Abs (Pf) / 4 / Tr;
				strformula4 = " |Pf| / (4 x Tr) =";
				strname4 = new string[]{"Pf", "Tr"};
				fnum4 = new float[]{Pf, Tr};
				itype = new int[]{1, 1};
				strnum4 = main.StrFormu (strformula4, strname4, fnum4, itype, 2);
				main.FormStr0 (ref n3, str3, "  P@f@ / (4 T@r@) = ", strnum4, main.Format0(Res, 2));
			}
			if(Res > Res0){
				Res0 = Res;
			}
		} else {

			main.FormStr0 (ref n3, str3, "-");
			main.FormStr0 (ref n3, str3, "  # Claw Angle Compressive Capacity:#");

			// Effective length grows by 2 · pca per extra bolt row, plus 10 mm. Example: nca = 3,
			// pca = 75 gives 310 mm; nca = 1 gives 10 mm.
			var La = 10 + 2 * (nca - 1) * pca;
			var strformula = " 10 + 2 x (nca - 1) x pca = ";
			var strname = new string[]{"nca", "pca"};
			var fnum = new float[]{nca, pca};
			var itype = new int[2];
			var strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
			main.FormStr0 (ref n3, str3, " Effective length for compression: L@a@ = ", 
			              " 10 + 2 (n@ca@ - 1). p@ca@ = ", strnum, main.Format0(La, 0), " mm");

			// The effective length factor 0.75 matches the "Assume: k = 0.75" note in the report.
			// rca must be nonzero.
			var Slend = 0.75f * La / rca;
			strformula = " 0.75 x La / rca = ";
			strname = new string[]{"La", "rca"};
			fnum = new float[]{La, rca};
			itype = new int[]{0, 1};
			strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
			main.FormStr0 (ref n3, str3, " !r! = ", " k . L@a@ / r@ca@ = ", strnum,
			              main.Format0(Slend, 1), "  ,   Assume:  k = 0.75 ");

			// Es0 is the elastic modulus in MPa, and 9.869605 is π².
			var Es0 = 200000f;
			var la0 = Slend * Pow0 (Fya / (9.869605f * Es0), 0.5f);
			strformula = " Slend x [Fya / (3.14^2^ x Es0)]^0.5^ =";
			strname = new string[]{"Slend", "Fya", "Es0"};
			fnum = new float[]{Slend, Fya, Es0};
			itype = new int[]{1, 0, 0};
			strnum = main.StrFormu (strformula, strname, fnum, itype, 3);
			main.FormStr0 (ref n3, str3, " !l! = ", " !r!. [F@ya@ / (!p!^2^.E) ]^0.5^ = ", 
			              strnum, main.Format0(la0, 2));

			// The exponent 1.34 appears twice in this expression and again in the report string,
			// so all three must change together.
			var fs = Fya * Pow0 (1 + Pow0 (la0, 2 * 1.34f), -1 / 1.34f);
			strformula = " Fya x [1 + la0^(2 x 1.34)^ ]^(-1/1.34)^ =";
			strname = new string[]{"Fya", "la0"};
			fnum = new float[]{Fya, la0};
			itype = new int[]{0, 2};
			strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
			main.FormStr0 (ref n3, str3, " f@s@ = ", " F@ya@. [ 1 + !l!^2n^ ]^-1/n^ = ", 
			              strnum, main.Format0(fs, 1), " MPa");

			// As with Tr1, mm² times MPa divided by 1000 gives kN.
			var Cr = 0.9f * Aca * fs / 1000;
			strformula = " 0.9 x Aca x fs /1,000 =";
			strname = new string[]{"Aca", "fs"};
			fnum = new float[]{Aca, fs};
			itype = new int[]{0, 1};
			strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
			main.FormStr0 (ref n3, str3, " C@r@ = ", " !f! . A@ca@ .f@s@ = ", 
			              strnum, main.Format0(Cr, 1), " kN, *Cl. 13.3.1* ");

			// Same force split as in the tension branch, but divided by Cr.
			if (strNormal0 == "X") {
				Res = Mathf.Abs (Pf) * b0 * t0 / A0 / 2 / Cr;
				strformula = " |Pf| x b0 x t0 / (2 x A0 x Cr) =";
				strname = new string[]{"Pf", "Cr", "A0", "b0", "t0"};
				fnum = new float[]{Pf, Cr, A0, b0, t0};
				itype = new int[]{1, 1, 1, 1, 1};
				strnum = main.StrFormu (strformula, strname, fnum, itype, 5);
				main.FormStr0 (ref n3, str3, "  P@f@ . b@0@. t@0@ / (2 A@0@. C@r@) = ", 
				              strnum, main.Format0(Res, 2));
			} else {
				Res = Mathf.Abs (Pf) / 4 / Cr;
				strformula = " |Pf| / (4 x Cr) =";
				strname = new string[]{"Pf", "Cr"};
				fnum = new float[]{Pf, Cr};
				itype = new int[]{1, 1};
				strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
				main.FormStr0 (ref n3, str3, "  P@f@ / (4 C@r@) = ", 
				              strnum, main.Format0(Res, 2));
			}
			if(Res > Res0){
				Res0 = Res;
			}
		}
		// Only whether bolt1 is positive matters here; its value is not otherwise used.
		if(bolt1 > 0){
			main.FormStr0 (ref n3, str3, "-");
			main.FormStr0 (ref n3, str3, "  # Claw Angle Block Shear # *Cl. 13.11(a)* ");

			// Shear area runs along the bolt line: (nca − 1) pitches plus end distance ea, times
			// tca. Example: nca = 3, pca = 75, ea = 40, tca = 10 gives 1900 mm².
			var Agv0 = ((nca - 1) * pca + ea) * tca;
			var strformula = " [(nca - 1) x pca + ea] x tca = ";
			var strname = new string[]{"nca", "pca", "ea", "tca"};
			var fnum = new float[]{nca, pca, ea, tca};
			var itype = new int[]{0, 0, 1, 2};
			var strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
			main.FormStr0 (ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
			              " [(n@ca@ - 1). p@ca@ + e@a@] . t@ca@  = ", 
			              strnum, main.Format0(Agv0, 1), " mm^2^");

			// Tension area runs from the bolt gauge line to the leg edge, less half a hole.
			// Example: dca = 100, gca = 55, dh = 22 gives (100 − 55 − 11) · 10 = 340 mm².
			var Ant0 = (dca - gca - dh / 2.0f) * tca;
			strformula = " (dca - gca - dh/2) x tca =";
			strname = new string[]{"dca", "dh", "tca", "gca"};
			fnum = new float[]{dca, dh, tca, gca};
			itype = new int[]{0, 1, 2, 0};
			strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
			main.FormStr0 (ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
			              " (d@ca@ - g@ca@ - d@h@/2) . t@ca@ = ", 
			              strnum, main.Format0(Ant0, 1), " mm^2^");		

			// The tension term uses 0.6 · Ant · Fua, and the shear term uses the mean of Fya and
			// Fua. The example gives 0.75 · (91800 + 456000) / 1000 = 410.9 kN.
			var Blockshear = 0.75f * (0.6f * Ant0 * Fua + 0.6f * Agv0 * (Fya + Fua) / 2) / 1000;
			strformula = " 0.75 x [0.6 x Ant x Fua + 0.6 x Agv x (Fya + Fua)/2 ] / 1,000 =";
			strname = new string[]{"Ant", "Fua", "Agv", "Fya"};
			fnum = new float[]{Ant0, Fua, Agv0, Fya};
			itype = new int[]{1, 0, 1, 0};
			strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
			main.FormStr0 (ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@ua@ + 0.6 A@gv@ . (F@ya@ + F@ua)/2 ] = ", 
			              strnum, main.Format0(Blockshear, 1), " kN");

			// Uses the same strNormal0 force split as the capacity checks above.
			if (strNormal0 == "X") {
				Res = Mathf.Abs (Pf) * b0 * t0 / A0 / 2 / Blockshear;
				strformula = " |Pf| x b0 x t0 / (2 x A0 x Vr) =";
				strname = new string[]{"Pf", "Vr", "A0", "b0", "t0"};
				fnum = new float[]{Pf, Blockshear, A0, b0, t0};
				itype = new int[]{1, 1, 1, 1, 1};
				strnum = main.StrFormu (strformula, strname, fnum, itype, 5);
				main.FormStr0 (ref n3, str3, "  P@f@ . b@0@. t@0@ / (2 A@0@. V@r@) = ", 
				              strnum, main.Format0(Res, 2));
			} else {
				Res = Mathf.Abs (Pf) / 4 / Blockshear;
				strformula = " |Pf| / (4 x Vr) =";
				strname = new string[]{"Pf", "Vr"};
				fnum = new float[]{Pf, Blockshear};
				itype = new int[]{1, 1};
				strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
				main.FormStr0 (ref n3, str3, "  P@f@ / (4 V@r@) = ", 
				              strnum, main.Format0(Res, 2));
			}
			if(Res > Res0){
				Res0 = Res;
			}
		}
	}

	/// <summary>
	/// Checks block shear of the bracing web: two shear planes of thickness w0 plus one tension
	/// area. The whole |Pf| is compared, not a share.
	/// </summary>
	private void CAWebBlockShear (int nca, float gca, float pca, float tp, float eb, float b0,
	                              float w0, float dh, float Fy, float Fu, float Pf) {
		var main = GameObject.Find("Main Camera").GetComponent<Commons>();

		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "  # Block Shear for Bracing Web with Claw Angles:#  *Cl. 13.11* ");
		// Two shear planes, each (nca − 1) pitches plus eb long. Example: nca = 3, pca = 75, eb =
		// 40, w0 = 8 gives 2 · 190 · 8 = 3040 mm².
		var Agv0 = 2 * ((nca - 1) * pca + eb) * w0;
		var strformula = "  2 x [(nca - 1) x pca + eb] x w0 = ";
		var strname = new string[]{"nca", "pca", "eb", "w0"};
		var fnum = new float[]{nca, pca, eb, w0};
		var itype = new int[]{0, 0, 0, 1};
		var strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
		main.FormStr0 (ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
		              " 2[(n@ca@ - 1). p@ca@ + e@b@] . w@0@  = ", 
		              strnum, main.Format0(Agv0, 1), " mm^2^");

		// The tension width is tp plus two gauges, less one hole diameter. Example: tp = 12, gca =
		// 55, dh = 22, w0 = 8 gives 800 mm².
		var Ant0 = (tp + 2 * gca - dh) * w0;
		strformula = " (tp + 2 x gca - dh) x w0 =";
		strname = new string[]{"dh", "w0", "gca", "tp"};
		fnum = new float[]{dh, w0, gca, tp};
		itype = new int[]{1, 1, 0, 0};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
		main.FormStr0 (ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
		              " (t@p@ + 2g@ca@ - d@h@). w@0@ = ", 
		              strnum, main.Format0(Ant0, 1), " mm^2^");	

		// The tension term here uses factor 1.0, where the claw angle check uses 0.6. With Fy =
		// 350, Fu = 450 the example gives 0.75 · (360000 + 729600) / 1000 = 817.2 kN.
		var Vr = 0.75f * (1.0f * Ant0 * Fu + 0.6f * Agv0 * (Fy + Fu) / 2) / 1000;
		strformula = " 0.75 x [1.0 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
		strname = new string[]{"Ant", "Fu", "Agv", "Fy"};
		fnum = new float[]{Ant0, Fu, Agv0, Fy};
		itype = new int[]{1, 0, 1, 0};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
		main.FormStr0 (ref n3, str3, " V@r@ = ", 
		              " !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", 
		              strnum, main.Format0(Vr, 1), " kN");

		// A Vr of zero or below, for instance when Ant0 turns negative, makes the ratio infinite
		// or negative.
		var Res = Mathf.Abs (Pf) / Vr;
		strformula = " |Pf| / Vr =";
		strname = new string[]{"Pf", "Vr"};
		fnum = new float[]{Pf, Vr};
		itype = new int[]{1, 1};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
		main.FormStr0 (ref n3, str3, " P@f@ / V@r@ = ", 
		              strnum, main.Format0(Res, 2));
		if(Res > Res0){
			Res0 = Res;
		}
	}
	/// <summary>
	/// Same block-shear pattern for the flanges, with t0 in place of w0 and the tension width taken
	/// from b0. The force is the share |Pf| · b0 · t0 / A0, not halved.
	/// </summary>
	private void CAFlangeBlockShear (int nca, float gca, float pca, float tp, float eb, float b0, float t0, 
	                              float dh, float Fy, float Fu, float A0, float Pf) {
		var main = GameObject.Find("Main Camera").GetComponent<Commons>();

		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "  # Block Shear for Bracing Flanges with Claw Angles:#  *Cl. 13.11* ");
		var Agv0 = 2 * ((nca - 1) * pca + eb) * t0;
		var strformula = "  2 x [(nca - 1) x pca + eb] x t0 = ";
		var strname = new string[]{"nca", "pca", "eb", "t0"};
		var fnum = new float[]{nca, pca, eb, t0};
		var itype = new int[]{0, 0, 0, 1};
		var strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
		main.FormStr0 (ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", 
		              " 2[(n@ca@ - 1). p@ca@ + e@b@] . t@0@  = ", 
		              strnum, main.Format0(Agv0, 1), " mm^2^");


		// Width b0 minus plate thickness, two gauges and one hole. Example: b0 = 200, tp = 12, gca
		// = 55, dh = 22, t0 = 12 gives 56 · 12 = 672 mm². A negative result lowers Vr.
		var Ant0 = (b0 - tp - 2 * gca - dh) * t0;
		strformula = " (b0 - tp - 2 x gca - dh) x t0 =";
		strname = new string[]{"dh", "t0", "gca", "b0", "tp"};
		fnum = new float[]{dh, t0, gca, b0, tp};
		itype = new int[]{1, 1, 0, 0, 1};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 5);
		main.FormStr0 (ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", 
		              " (b@0@ - t@p@ -2g@ca@ - d@h@). t@0@ = ", 
		              strnum, main.Format0(Ant0, 1), " mm^2^");	

		var Vr = 0.75f * (1.0f * Ant0 * Fu + 0.6f * Agv0 * (Fy + Fu) / 2) / 1000;
		strformula = " 0.75 x [1.0 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
		strname = new string[]{"Ant", "Fu", "Agv", "Fy"};
		fnum = new float[]{Ant0, Fu, Agv0, Fy};
		itype = new int[]{1, 0, 1, 0};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
		main.FormStr0 (ref n3, str3, " V@r@ = ", 
		              " !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", 
		              strnum, main.Format0(Vr, 1), " kN");

		// A0 must be nonzero; b0 · t0 / A0 is the part of A0 taken by the b0 · t0 area.
		var Res = Mathf.Abs (Pf) * b0 * t0 / A0 / Vr;
		strformula = " |Pf| x b0 x t0 / (A0 x Vr) =";
		strname = new string[]{"Pf", "Vr", "A0", "b0", "t0"};
		fnum = new float[]{Pf, Vr, A0, b0, t0};
		itype = new int[]{1, 1, 1, 1, 1};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 5);
		main.FormStr0 (ref n3, str3, " P@f@. b@0@ .t@0@ / (A@0@ . V@r@) = ", 
		              strnum, main.Format0(Res, 2));
		if(Res > Res0){
			Res0 = Res;
		}
	}
	/// <summary>
	/// Checks one bolt, all in kN. The demand per bolt is set against the smallest of seven
	/// resistances: bolt shear, bearing on the angle, bracing web and gusset plate, and tear-out
	/// from their edges.
	/// </summary>
	private void CAWebBolt (float tca, float ea, float w0, int nca, float db, float tp, float Fyp, float Fup,
		float Fy, float Fu, float Fya, float Fua, float Fub, float Pf){
		var main = GameObject.Find("Main Camera").GetComponent<Commons>();

		float Res;

		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "  # Check Bolts between Claw Angles and Bracing Web#");

		// |Pf| is spread over nca bolts and halved. Example: Pf = 300, nca = 3 gives 50 kN; nca =
		// 0 divides by zero.
		var Vfb = Mathf.Abs (Pf) / nca / 2;

		var strformula = " |Pf| / (2 x nca) = ";
		var strname = new string[]{"Pf", "nca"};
		var fnum = new float[]{Pf, nca};
		var itype = new int[]{1, 0};
		var strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
		main.FormStr0 (ref n3, str3, " V@fb@ = ", " P@f@ / (2 n@ca@) = ", 
		              strnum, main.Format0(Vfb, 1), " kN");

		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "  * Bolt Shear Resistance * ");
		// The constant 4000 folds the area's /4 into the N-to-kN /1000. Example: Fub = 825, db =
		// 20 gives 0.672 · 825 · 314.2 / 1000 = 174.2 kN.
		var Vrb1 = 2 * 0.6f * 0.8f * 1 * 0.7f * Fub * 3.1415927f * db * db / 4000;

		strformula = " 2 x 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x db^2^ / 4 x 0.001 =";
		strname = new string[]{"Fub", "db"};
		fnum = new float[]{Fub, db};
		itype = new int[]{0, 1};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
		main.FormStr0 (ref n3, str3, " V@rb1@ = ", 
		              " 2 (0.6) !f!@b@ (1)(0.7) F@ub@.!p!.d@b@^2^ / 4 = ", 
		              strnum, main.Format0(Vrb1, 0), " kN, *Cl. 13.12.1.2* ");

		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "  * Angle Bearing Resistance * ");
		// Example: tca = 10, db = 20, Fua = 450 gives 4.8 · 10 · 20 · 450 / 1000 = 432 kN.
		var Vrb2 = 2 * 3 * 0.8f * tca * db * Fua / 1000;

		strformula = " 2 x 3  x 0.8 x tca x db x Fua /1,000 = ";
		strname = new string[]{"tca", "db", "Fua"};
		fnum = new float[]{tca, db, Fua};
		itype = new int[]{2, 1, 0};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 3);
		main.FormStr0 (ref n3, str3, " V@rb2@ = ", 
		              " 2 (3) !f!@br@. t@ca@. d@b@. F@ua@  = ", 
		              strnum, main.Format0(Vrb2, 0), " kN, *Cl. 13.12.1.2* ");

		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "  * Bracing Bearing Resistance * ");
		// Bracing web bearing has no leading factor 2. Example: w0 = 8, Fu = 450 gives 172.8 kN.
		var Vrb3 = 3 * 0.8f * w0 * db * Fu / 1000;

		strformula = " 3 x 0.8 x w0 x db x Fu /1,000 = ";
		strname = new string[]{"w0", "db", "Fu"};
		fnum = new float[]{w0, db, Fu};
		itype = new int[]{1, 1, 0};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 3);
		main.FormStr0 (ref n3, str3, " V@rb3@ = ", 
		              " 3!f!@br@. w@0@. d@b@. F@u@  = ", 
		              strnum, main.Format0(Vrb3, 0), " kN, *Cl. 13.12.1.2* ");

		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
		// 2000 combines averaging Fya and Fua with the N-to-kN step. Example: ea = 40 gives 1.8 ·
		// 40 · 10 · 800 / 2000 = 288 kN.
		var Vrb4 = 2 * 2 * 0.6f * 0.75f * ea * tca * (Fya + Fua) / 2000;

		strformula = " 2 x 2 x 0.6 x 0.75 x ea x tca x (Fya + Fua) / 2,000 = ";
		strname = new string[]{"tca", "Fya", "Fua", "ea"};
		fnum = new float[]{tca, Fya, Fua, ea};
		itype = new int[]{2, 0, 0, 1};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
		main.FormStr0 (ref n3, str3, " V@rb4@ = ", 
		              " 2 (2) (0.6)!f!@u@ . e@a@ . t@ca@. (F@ya@ + F@ua@)/2 = ", 
		              strnum, main.Format0(Vrb4, 0), " kN, *Cl. 13.11* ");

		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
		// Example: ea = 40, w0 = 8, Fy + Fu = 800 gives 0.9 · 40 · 8 · 800 / 2000 = 115.2 kN.
		var Vrb5 = 2 * 0.6f * 0.75f * ea * w0 * (Fy + Fu) / 2000;

		strformula = " 2 x 0.6 x 0.75 x ea x w0 x (Fy + Fu) / 2,000 = ";
		strname = new string[]{"w0", "Fy", "Fu", "ea"};
		fnum = new float[]{w0, Fy, Fu, ea};
		itype = new int[]{1, 0, 0, 1};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
		main.FormStr0 (ref n3, str3, " V@rb5@ = ", 
		              " 2(0.6).!f!@u@. e@a@ . w@0@. (F@y@ + F@u@)/2 = ", 
		              strnum, main.Format0(Vrb5, 0), " kN, *Cl. 13.11*");

		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "  * Gusset Plate Bearing Resistance * ");

		// Example: tp = 12, db = 20, Fup = 450 gives 259.2 kN.
		var Vrb6 = 3 * 0.8f * tp * db * Fup / 1000;

		strformula = " 3 x 0.8 x tp x db x Fup /1,000 = ";
		strname = new string[]{"tp", "db", "Fup"};
		fnum = new float[]{tp, db, Fup};
		itype = new int[]{1, 1, 0};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 3);
		main.FormStr0 (ref n3, str3, " V@rb6@ = ", 
		              " 3!f!@br@. t@p@. d@b@. F@up@  = ", 
		              strnum, main.Format0(Vrb6, 0), " kN, *Cl. 13.12.1.2* ");

		main.FormStr0 (ref n3, str3, "-");
		main.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");

		// Example: Fyp = 350 gives 0.9 · 40 · 12 · 800 / 2000 = 172.8 kN.
		var Vrb7 = 2 * 0.6f * 0.75f * ea * tp * (Fyp + Fup) / 2000;

		strformula = " 2 x 0.6 x 0.75 x ea x tp x (Fyp + Fup) / 2,000 = ";
		strname = new string[]{"tp", "Fyp", "Fup", "ea"};
		fnum = new float[]{tp, Fyp, Fup, ea};
		itype = new int[]{1, 0, 0, 1};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 4);
		main.FormStr0 (ref n3, str3, " V@rb7@ = ", 
		              " 2(0.6).!f!@u@. e@a@ . t@p@. (F@yp@ + F@up@)/2 = ", 
		              strnum, main.Format0(Vrb7, 0), " kN, *Cl. 13.11*");
		main.FormStr0 (ref n3, str3, "-");

		// A running minimum with strict less-than, so the first of equal values wins. In the
		// example, web tear-out Vrb5 = 115.2 kN governs.
		var Vrb = Vrb1;
		if (Vrb2 < Vrb) {
			Vrb = Vrb2;
		}
		if (Vrb3 < Vrb) {
			Vrb = Vrb3;
		}
		if (Vrb4 < Vrb) {
			Vrb = Vrb4;
		}
		if (Vrb5 < Vrb) {
			Vrb = Vrb5;
		}
		if (Vrb6 < Vrb) {
			Vrb = Vrb6;
		}
		if (Vrb7 < Vrb) {
			Vrb = Vrb7;
		}
		strformula = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
		strname = new string[]{"Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5", "Vrb6", "Vrb7"};
		fnum = new float[]{Vrb1, Vrb2, Vrb3, Vrb4, Vrb5, Vrb6, Vrb7};
		itype = new int[]{0, 0, 0, 0, 0, 0, 0};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 7);
		main.FormStr0 (ref n3, str3, " Shear resistance for one bolt:  V@rb@ = ", 
		              " Min. [V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@,  V@rb6@, V@rb7@ ] = ", 
		              strnum, main.Format0(Vrb, 1), " kN");

		main.FormStr0 (ref n3, str3, "-");

		// Example: 50 / 115.2 gives 0.43, which feeds Res0 like the other checks.
		Res = Vfb / Vrb;

		strformula = " Vfb / Vrb =";
		strname = new string[]{"Vfb", "Vrb"};
		fnum = new float[]{Vfb, Vrb};
		itype = new int[]{1, 1};
		strnum = main.StrFormu (strformula, strname, fnum, itype, 2);
		main.FormStr0 (ref n3, str3, " C@fb@ / V@rb@ = ", strnum, main.Format0(Res, 2));
		if(Res > Res0){
			Res0 = Res;
		}
	}
}
