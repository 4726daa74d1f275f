/*
 * Produces the written design checks for a brace end connection and adds them to a running report,
 * under either a factored (optLRFD true) or an allowable-stress branch. Every check follows the
 * same pattern: compute a value, build parallel name/value/integer arrays for cm.StrFormu to
 * render the numeric formula, then pass the lines to cm.FormStr0 together with the shared str3
 * buffer and its counter n3, which goes by ref. The three checks that give a demand-to-capacity
 * ratio raise the shared field Res0 when their ratio is larger, so Res0 holds the worst ratio seen
 * across calls. The two Whitmore methods only return a width in inches and do not touch Res0.
 * Commons and View are looked up on the "Main Camera" object on every call, so that object must
 * carry both components.
 */
using UnityEngine;
using System;

public partial class Diagonal : MonoBehaviour {

	//------------------ Diagonal Design Code 20190426 ----------- Start
	private void USCAWebBolt (bool optLRFD, float tca, float ea, float w0, int nca, float db, float Fy, float Fu, float Fya, float Fua, float Fub, float tp, float Fup, float Pu) { //OK
		// Checks the bolts joining the brace web to claw angles. It takes the load per bolt, finds
		// seven per-bolt capacities (bolt shear, three bearings and three tear-outs), keeps the
		// smallest, and reports their ratio. In each allowable branch the factored value's
		// resistance factor is replaced by a division by 2, used as Omega.
		string strFormu;
		string[] strVar;
		float[] varV;
		int[] var3;
		Commons cm = GameObject.Find ("Main Camera").GetComponent<Commons>();

		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "  #Check Bolt for Bracing Web with Claw Angles:#");
		// The absolute value makes tension and compression give the same demand. The 2 divides the
		// load over the two claw angles, and nca counts bolts on one side. For example, Pu = -40
		// and nca = 4 give 40 / 4 / 2 = 5 kips. nca = 0 would give an infinite float result, not
		// an exception.
		float Prb = Mathf.Abs (Pu) / nca / 2; // nca = # of bolts @ one side of claw angle
		strFormu = " |Pu| / (2 x nca) = ";
		strVar = new string[2] { "Pu", "nca" };
		varV = new float[2] { Pu, nca };
		var3 = new int[2] { 1, 0 };
		string strPrb = cm.StrFormu (strFormu, strVar, varV, var3, 2);
		if (optLRFD){
			cm.FormStr0(ref n3, str3, " P@rb@ = ", " P@u@ / (2 n@ca@) = ",  strPrb,  cm.Format0(Prb, 1)," kips");
		}else{
			cm.FormStr0(ref n3, str3, " P@rb@ = ", " P@a@ / (2 n@ca@) = ", strPrb, cm.Format0(Prb, 1)," kips");
		}
		// check bolt

		float dh = db + 0.125f;
		// dh, set just above, is the bolt diameter plus 1/8 in. It is used only in the tear-out
		// checks below. For example, db = 0.75 gives dh = 0.875.
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");
		float Vcb1;
		if (optLRFD){
			// The constant 0.6 is the product 2 x 0.4 x 0.75 shown in the label, with 2 for the
			// two shear planes. For example, Fub = 120 and db = 0.75 give an area of 0.442 and a
			// capacity of 0.6 x 120 x 0.442 = 31.8 kips.
			Vcb1 = 0.6f * Fub * Mathf.PI * db * db / 4f;
			strFormu = " 2 x 0.4 x 0.75 x 1 x Fub x 3.14 x db^2^ / 4 =";
			strVar = new string[2] { "Fub", "db" };
			varV = new float[2] { Fub, db };
			var3 = new int[2] { 0, 3 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 2);
			cm.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 2 (0.4) !f! (1) F@ub@.!p!.d@b@^2^ / 4 = ",  strVcb,  cm.Format0(Vcb1, 1)," kips, *J3-6a* ");
		}else{
			// Here 0.8 is 2 x 0.4 and the final / 2f is the Omega division. The same Fub = 120 and
			// db = 0.75 give 21.2 kips.
			Vcb1 = 0.8f * Fub * Mathf.PI * db * db / 4f / 2f;
			strFormu = " 2 x 0.4 x 1 x Fub x 3.14 x db^2^ / (4 x 2) =";
			strVar = new string[2] { "Fub", "db" };
			varV = new float[2] { Fub, db };
			var3 = new int[2] { 0, 3 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 2);
			cm.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 2 (0.4) (1) F@ub@.!p!.d@b@^2^ / (4 &Omega;) = ", strVcb, cm.Format0(Vcb1, 1)," kips, *J3-6a* ");
		}
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");
		float Vcb2;
		if (optLRFD){
			// 2.4 x 1.5 equals 2 x 2.4 x 0.75, so the bearing of both angle thicknesses is counted
			// at once.
			Vcb2 = 2.4f * 1.5f * tca * db * Fua;
			strFormu = " 2 x 2.4 x 0.75 x tca x db x Fua = ";
			strVar = new string[3] { "tca", "db", "Fua" };
			varV = new float[3] { tca, db, Fua };
			var3 = new int[3] { 3, 3, 0 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 3);
			cm.FormStr0(ref n3, str3, " V@cb2@ = ", " 2 (2.4) !f! .t@ca@. d@b@. F@ua@  = ", strVcb, cm.Format0(Vcb2, 1)," kips, *J3-6a* ");
		}else{
			Vcb2 = 2.4f * 2f * tca * db * Fua / 2f;
			strFormu = " 2 x 2.4 x tca x db x Fua / 2.0 = ";
			strVar = new string[3] { "tca", "db", "Fua" };
			varV = new float[3] { tca, db, Fua };
			var3 = new int[3] { 3, 3, 0 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 3);
			cm.FormStr0(ref n3, str3, " V@cb2@ = ", " 2 (2.4) t@ca@. d@b@. F@ua@ / &Omega;  = ", strVcb, cm.Format0(Vcb2, 1)," kips, *J3-6a* ");
		}
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
		float Vcb3;
		if (optLRFD){
			// The brace web thickness w0 bears only once, so unlike the angle check there is no
			// factor of 2.
			Vcb3 = 2.4f * 0.75f * w0 * db * Fu;
			strFormu = " 2.4 x 0.75 x w0 x db x Fu = ";
			strVar = new string[3] { "w0", "db", "Fu" };
			varV = new float[3] { w0, db, Fu };
			var3 = new int[3] { 3, 3, 0 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 3);
			cm.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@0@. d@b@. F@u@  = ", strVcb, cm.Format0(Vcb3, 1)," kips, *J3-6a* ");
		}else{
			Vcb3 = 2.4f * w0 * db * Fu / 2f;
			strFormu = " 2.4 x w0 x db x Fu / 2.0 = ";
			strVar = new string[3] { "w0", "db", "Fu" };
			varV = new float[3] { w0, db, Fu };
			var3 = new int[3] { 3, 3, 0 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 3);
			cm.FormStr0(ref n3, str3, " V@cb3@ = ", " 2.4 w@0@. d@b@. F@u@ / &Omega;  = ", strVcb, cm.Format0(Vcb3, 1)," kips, *J3-6a* ");
		}
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");
		float Vcb4;
		if (optLRFD){
			// The constant 0.9 is 2 x 0.6 x 0.75, and the outer 2 matches the leading 2 in the
			// displayed formula. The clear edge distance is ea - dh / 2. For example, ea = 1.5 and
			// dh = 0.875 give 1.0625. If ea is below dh / 2, this capacity and the next two go
			// negative and then win the minimum below.
			Vcb4 = 2f * 0.9f * ((ea - dh / 2) * tca * Fua);
			strFormu = " 2 x  2 x 0.6 x 0.75 [ea - dh / 2] x tca x Fua = ";
			strVar = new string[4] { "tca", "dh", "Fua", "ea" };
			varV = new float[4] { tca, dh, Fua, ea };
			var3 = new int[4] { 3, 3, 0, 2 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 4);
			cm.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (2) (0.6). !f!. [e@a@ - d@h@/2]. t@ca@. F@ua@ = ", strVcb, cm.Format0(Vcb4, 1)," kips, *J4-5* ");
		}else{
			// 1.2 is 2 x 0.6, and the inner / 2 is the Omega division. The result is 2.4 x (ea -
			// dh / 2) x tca x Fua / 2.
			Vcb4 = 2f * 1.2f * ((ea - dh / 2) * tca * Fua / 2);
			strFormu = " 2 x 2 x 0.6 x [ea - dh / 2] x tca x Fua / 2.0 = ";
			strVar = new string[4] { "tca", "dh", "Fua", "ea" };
			varV = new float[4] { tca, dh, Fua, ea };
			var3 = new int[4] { 3, 3, 0, 2 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 4);
			cm.FormStr0(ref n3, str3, " V@cb4@ = ", " 2 (2) (0.6) [e@a@ - d@h@/2]. t@ca@. F@ua@ / &Omega; = ", strVcb, cm.Format0(Vcb4, 1)," kips, *J4-5* ");
		}
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
		float Vcb5;
		if (optLRFD){
			// The same tear-out form as for the angle, but with a single web thickness w0 and the
			// brace Fu, so there is one factor of 2, not two.
			Vcb5 = 2f * (0.75f * 0.6f * (ea - dh / 2) * w0 * Fu);
			strFormu = " 2 x 0.6 x 0.75 [ea - dh / 2] x w0 x Fu = ";
			strVar = new string[4] { "w0", "dh", "Fu", "ea" };
			varV = new float[4] { w0, dh, Fu, ea };
			var3 = new int[4] { 3, 3, 0, 2 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 4);
			cm.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. w@0@. F@u@ = ", strVcb, cm.Format0(Vcb5, 1)," kips, *J4-5* ");
		}else{
			Vcb5 = 2f * (0.6f * (ea - dh / 2) * w0 * Fu / 2f);
			strFormu = " 2 x 0.6 x [ea - dh / 2] x w0 x Fu / 2.0 = ";
			strVar = new string[4] { "w0", "dh", "Fu", "ea" };
			varV = new float[4] { w0, dh, Fu, ea };
			var3 = new int[4] { 3, 3, 0, 2 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 4);
			cm.FormStr0(ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e@a@ - d@h@/2]. w@0@. F@u@ / &Omega; = ", strVcb, cm.Format0(Vcb5, 1)," kips, *J4-5* ");
		}

		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");
		//  gp bearing
		float Vcb6;
		if (optLRFD){
			// Bearing on one gusset plate thickness tp, using the plate's ultimate strength Fup.
			Vcb6 = 2.4f * 0.75f * tp * db * Fup;
			strFormu = " 2.4 x 0.75 x tp x db x Fup = ";
			strVar = new string[3] { "tp", "db", "Fup" };
			varV = new float[3] { tp, db, Fup };
			var3 = new int[3] { 3, 3, 0 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 3);
			cm.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 !f! .t@p@. d@b@. F@up@  = ", strVcb, cm.Format0(Vcb6, 1)," kips, *J3-6a* ");
		}else{
			Vcb6 = 2.4f * tp * db * Fup / 2f;
			strFormu = " 2.4 x tp x db x Fup / 2.0 = ";
			strVar = new string[3] { "tp", "db", "Fup" };
			varV = new float[3] { tp, db, Fup };
			var3 = new int[3] { 3, 3, 0 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 3);
			cm.FormStr0(ref n3, str3, " V@cb6@ = ", " 2.4 t@p@. d@b@. F@up@ / &Omega;  = ", strVcb, cm.Format0(Vcb6, 1)," kips, *J3-6a* ");
		}
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
		float Vcb7;
		if (optLRFD){
			// Tear-out of the gusset plate edge. It uses the same ea and dh as the angle and brace
			// checks, so all three share one edge distance.
			Vcb7 = 2f * (0.75f * 0.6f * (ea - dh / 2) * tp * Fup);
			strFormu = " 2 x 0.6 x 0.75 [ea - dh / 2] x tp x Fup = ";
			strVar = new string[4] { "tp", "dh", "Fup", "ea"};
			varV = new float[4] { tp, dh, Fup, ea };
			var3 = new int[4] { 3, 3, 0, 2 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 4);
			cm.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6). !f!. [e@a@ - d@h@/2]. t@p@. F@up@ = ", strVcb, cm.Format0(Vcb7, 1)," kips, *J4-5* ");
		}else{
			Vcb7 = 2f* 0.6f *(ea - dh/2) * tp * Fup / 2f;
			strFormu = " 2 x 0.6 x [ea - dh / 2] x tp x Fup / 2.0 = ";
			strVar = new string[4] { "tp", "dh", "Fup", "ea" };
			varV = new float[4] { tp, dh, Fup, ea };
			var3 = new int[4] { 3, 3, 0, 2 };
			string strVcb = cm.StrFormu (strFormu, strVar, varV, var3, 4);
			cm.FormStr0(ref n3, str3, " V@cb7@ = ", " 2 (0.6) [e@a@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", strVcb, cm.Format0(Vcb7, 1)," kips, *J4-5* ");
		}
		// The governing capacity is the smallest of the seven, found by successive comparisons
		// starting from Vcb1. When values are equal, the earlier one is kept.
		float Vcb = Vcb1;
		if (Vcb2 < Vcb) { Vcb = Vcb2; }
		if (Vcb3 < Vcb) { Vcb = Vcb3; }
		if (Vcb4 < Vcb) { Vcb = Vcb4; }
		if (Vcb5 < Vcb) { Vcb = Vcb5; }
		if (Vcb6 < Vcb) { Vcb = Vcb6; }
		if (Vcb7 < Vcb) { Vcb = Vcb7; }
		strFormu = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
		strVar = new string[7] { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7" };
		varV = new float[7] { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7 };
		var3 = new int[7] { 1, 1, 1, 1, 1, 1, 1 };
		string strVcb0 = cm.StrFormu (strFormu, strVar, varV, var3, 7);
		cm.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@, V@cb7@ ] = ", strVcb0,cm.Format0(Vcb, 1)," kips");
		cm.FormStr0(ref n3, str3, "-");
		// The ratio compares the per-bolt demand with the governing per-bolt capacity. A value
		// above 1 means the bolts are over capacity. If Vcb is 0 the float division gives
		// infinity.
		float Res = Prb / Vcb;
		strFormu = "  Prb / Vcb =";
		strVar = new string[2] { "Prb", "Vcb"};
		varV = new float[2] { Prb, Vcb };
		var3 = new int[2] { 1, 1 };
		string strPrb0 = cm.StrFormu (strFormu, strVar, varV, var3, 2);
		cm.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ",strPrb0, cm.Format0(Res,2));
		// Res0 only ever increases here, so it keeps the maximum ratio of all checks reported so
		// far.
		if (Res > Res0) { Res0 = Res; } // 20160324
		strVar = null;
		varV = null;
		var3 = null;
		cm = null;
	}


	/// <summary>
	/// Returns the Whitmore width, in inches, for a claw-angle connection and writes its derivation
	/// to the report. strNormal0 == "X" starts the width from sca, and any other value starts it
	/// from w0. bolt1 &gt; 0 spreads the bolt group at 30 degrees over (nca - 1) pitches plus the
	/// gage gca. Otherwise the width uses dca twice and a single pca length at 30 degrees. The pti
	/// parameter is not read.
	/// </summary>
	private float USCAWhitMore(int bolt1, string strNormal0, float w0,float pca, float gca, int nca, float dca, float sca, Vector3[] pti) {
		float W;
		string strFormu;
		string[] strVar;
		float[] varV;
		int[] var3;
		Commons cm = GameObject.Find ("Main Camera").GetComponent<Commons>();

		if (strNormal0 == "X") {
			if (bolt1 > 0) {
				// tan(30 degrees) is about 0.5774. For example, nca = 3 and pca = 3 add 2 x 3 x
				// 0.5774 = 3.46 in. to sca + dca + 0.75 + gca.
				W = sca + dca + 0.75f + gca + (nca - 1) * pca * Mathf.Tan(30f * ( Mathf.PI / 180));
				strFormu = " sca + dca + 0.75 + gca + (nca - 1) x pca x tan(30) =";
				strVar = new string[5] { "nca", "pca", "sca", "dca", "gca" };
				varV = new float[5] { nca, pca, sca, dca, gca };
				var3 = new int[5] { 0, 2, 2, 2, 2 };
				string strW0 = cm.StrFormu (strFormu, strVar, varV, var3, 5);
				cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca@ + d@ca@ + 0.75 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", strW0, cm.Format0(W,2)," in.");
			} else {
				// In this branch gca is not part of the width. pca is shown in the label as L@ca@
				// and is spread at 30 degrees once.
				W = sca + dca + 0.75f + dca + pca * Mathf.Tan(30f * ( Mathf.PI / 180));
				strFormu = " sca + dca + 0.75 + dca + pca x tan(30) =";
				strVar = new string[4] { "pca", "sca", "dca", "gca" };
				varV = new float[4] { pca, sca, dca, gca };
				var3 = new int[4] { 2, 2, 2, 2 };
				string strW0 = cm.StrFormu (strFormu, strVar, varV, var3, 4);
				cm.FormStr0 (ref n3, str3, "  Whitmore length:  B@w@ = ", " s@ca@ + d@ca@ + 0.75 + d@ca@ + L@ca@ .tan(30) = ", strW0, cm.Format0(W, 2), " in.");
			}
		} else {
			if (bolt1 > 0) {
				W = w0 + dca + 0.75f + gca + (nca - 1) * pca * Mathf.Tan(30f * ( Mathf.PI / 180));
				strFormu = " w0 + dca + 0.75 + gca + (nca - 1) x pca x tan(30) =";
				strVar = new string[5] { "nca", "pca", "w0", "dca", "gca" };
				varV = new float[5] { nca, pca, w0, dca, gca };
				var3 = new int[5] { 0, 2, 2, 2, 2 };
				string strW0 = cm.StrFormu (strFormu, strVar, varV, var3, 5);
				cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@0@ + d@ca@ + 0.75 + g@ca@ + (n@ca@ - 1) . p@ca@ .tan(30) = ", strW0, cm.Format0(W,2)," in.");
			} else {
				// Same as the non-bolted X branch, but starting from w0 instead of sca.
				W = w0 + dca + 0.75f + dca + pca * Mathf.Tan(30f * ( Mathf.PI / 180));
				strFormu = " w0 + dca + 0.75 + dca + pca x tan(30) =";
				strVar = new string[4] { "pca", "w0", "dca", "gca" };
				varV = new float[4] { pca, w0, dca, gca };
				var3 = new int[4] { 2, 2, 2, 2 };
				string strW0 = cm.StrFormu (strFormu, strVar, varV, var3, 4);
				cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " w@0@ + d@ca@ + 0.75 + d@ca@ + L@ca@ .tan(30) = ", strW0, cm.Format0(W,2)," in.");
			}
		}
		
		cm = null;
		strVar = null;
		varV = null;
		var3 = null;
		return W; //output inch
	}

	/// <summary>
	/// Returns the Whitmore width, in inches, for the brace-to-gusset connection. mid0 must be
	/// present in vi.MemID, because IndexOf returns -1 otherwise and the section lookups would
	/// throw. Section numbers in MSection are 1-based, hence the - 1 when indexing SType. If whit
	/// &gt; 0, the width is then averaged with the gusset width taken from pti[2] and pti[3], so
	/// pti needs at least four points.
	/// </summary>
	private float USWhitMore(int mid0, int bolt1, string strNormal0,float p0, float g0, int n0, Vector3[] pti, float w5, int whit) {
		string strFormu;
		string[] strVar;
		float[] varV;
		int[] var3;
		View vi = GameObject.Find ("Main Camera").GetComponent<View> ();
		Commons cm = GameObject.Find ("Main Camera").GetComponent<Commons>();
		int i = vi.MemID.IndexOf (mid0);

		float W;
		if (bolt1 > 0) {
			// Because && binds tighter than ||, this is true for any "L" section, or for a "2L"
			// section when strNormal0 is "X". Those cases omit the gage g0.
			if (vi.SType [vi.MSection [i] - 1] == "L" || vi.SType [vi.MSection [i] - 1] == "2L" && strNormal0 == "X") {
				// For example, n0 = 3 and p0 = 3 give 2 x 2 x 3 x 0.5774 = 6.93 in. With n0 = 1
				// the width is 0.
				W = 2 * (n0 - 1) * p0 * Mathf.Tan(30f * ( Mathf.PI / 180));
				strFormu = " 2 x (n0 - 1) x p0 x tan(30) =";
				strVar = new string[2] { "n0", "p0" };
				varV = new float[2] { n0, p0 };
				var3 = new int[2] { 0, 2 };
				string strW0 = cm.StrFormu (strFormu, strVar, varV, var3, 2);
				cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@0@ - 1) . p@0@ .tan(30) = ", strW0, cm.Format0(W,2)," in.");
			} else {
				W = 2 * (n0 - 1) * p0 * Mathf.Tan(30f * ( Mathf.PI / 180)) + g0;
				strFormu = " 2 x (n0 - 1) x p0 x tan(30) + g0 =";
				strVar = new string[3] { "n0", "p0",  "g0" };
				varV = new float[3] { n0, p0,  g0 };
				var3 = new int[3] { 0, 2, 2 };
				string strW0 = cm.StrFormu (strFormu, strVar, varV, var3, 3);
				cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 (n@0@ - 1) . p@0@ .tan(30) + g@0@ = ", strW0, cm.Format0(W,2)," in.");
			}
		} else {
			cm.FormStr0(ref n3, str3, " overall width of bracing w@5@ = ", cm.Format0(w5,2), " in.");
			// Welded case: the weld length p0 is spread at 30 degrees on both sides of the brace
			// width w5. n0 is shown in the formula arrays but does not enter W.
			W = 2 * p0 * Mathf.Tan(30f * ( Mathf.PI / 180)) + w5;
			strFormu = " 2 x p0 x tan(30) + w5 =";
			strVar = new string[3] { "n0", "p0", "w5" };
			varV = new float[3] { n0, p0, w5 };
			var3 = new int[3] { 0, 2, 2 };
			string strW0 = cm.StrFormu (strFormu, strVar, varV, var3, 3);
			cm.FormStr0(ref n3, str3, "  Whitmore length:  B@w@ = ", " 2 L@Dw@ .tan(30) + w@5@ = ", strW0, cm.Format0(W,2)," in.");
		}
		// issue amendment: plate is too small
		float d23 = Vector3.Distance(pti[2], pti[3])/25.4f;
		if (whit > 0) {
			cm.FormStr0(ref n3, str3, " minimum width of gusset plate d@23@ = ", cm.Format0(d23,2), " in.");
			float WW = W;
			// The adjusted width is the mean of the Whitmore width and the plate width. For
			// example, W = 6.93 and d23 = 10 give 3.46 + 5 = 8.46 in.
			W = WW / 2 + d23/2;
			strFormu = " bw1 /2 + d23 / 2 =";
			strVar = new string[2] { "bw1", "d23" };
			varV = new float[2] { WW,  d23 };
			var3 = new int[2] { 2, 2 };
			string strW0 = cm.StrFormu (strFormu, strVar, varV, var3, 2);
			cm.FormStr0(ref n3, str3, "  Adjusted Whitmore length:  B@w@ = ", " B@w@ / 2 + d@23@ / 2 = ", strW0, cm.Format0(W,2)," in.");
		}

		cm = null;
		vi = null;
		return W; //output inch
	}

	/// <summary>
	/// Checks the fillet weld between the gusset and the brace in tension. It first builds the
	/// effective weld length from the section type, then divides the load by it, then compares that
	/// with the smaller of the plate-shear and weld-throat capacities per inch. Like the bolt
	/// check, it raises Res0 when its ratio is larger.
	/// </summary>
	public void USWeldTension(bool optLRFD, int mid0, float d0, float b0, float w0, int cPlate1,float wc, string strNormal0,float x1, float y1, float Dw, float Fexx, float LDw, float Pu, float tp, float Fyp,float Fup) {
		string strFormu;
		string[] strVar;
		float[] varV;
		int[] var3;
		View vi = GameObject.Find ("Main Camera").GetComponent<View> ();
		Commons cm = GameObject.Find ("Main Camera").GetComponent<Commons>();

		int i = vi.MemID.IndexOf (mid0);
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");
		float leng = 0;
		// A W section welds two lines of LDw plus a transverse run. That run is wc when cPlate1 >
		// 0, otherwise the depth d0.
		if (vi.SType [vi.MSection [i] - 1] == "W") {
			if (cPlate1 > 0) {
				leng = 2 * LDw + wc;
				strFormu = " 2 x LDw + wc =";
				strVar = new string[2] { "LDw", "wc" };
				varV = new float[2] { LDw, wc };
				var3 = new int[2] { 2, 2 };
				string strleng = cm.StrFormu (strFormu, strVar, varV, var3, 2);
				cm.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + w@c@ = ", strleng, cm.Format0(leng,2)," in.");
			} else {
				leng = 2 * LDw + d0;
				strFormu = " 2 x LDw + d0 =";
				strVar = new string[2] { "LDw", "d0" };
				varV = new float[2] { LDw, d0 };
				var3 = new int[2] { 2, 2 };
				string strleng = cm.StrFormu (strFormu, strVar, varV, var3, 2);
				cm.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + d@0@ = ", strleng, cm.Format0(leng,2)," in.");
			}
		} else if (vi.SType [vi.MSection [i] - 1] == "WT") {
			leng = 2 * LDw + b0;
			strFormu = " 2 x LDw + b0 =";
			strVar = new string[2] { "LDw", "b0" };
			varV = new float[2] { LDw, b0 };
			var3 = new int[2] { 2, 2 };
			string strleng = cm.StrFormu (strFormu, strVar, varV, var3, 2);
			cm.FormStr0(ref n3, str3, "  Effective total weld length:  L@w@ = ", " 2L@Dw@ + b@0@ = ", strleng, cm.Format0(leng,2)," in.");
		} else {
			float LDw2 = 0;
			if (vi.SType [vi.MSection [i] - 1] == "2L") {
				// For double angles, the weld along the tip is sized in proportion to the centroid
				// distances. For example, LDw = 6, y1 = 1 and d0 = 4 give LDw2 = 6 x 1 / 3 = 2 and
				// a total of 2 x (6 + 2) = 16 in. If y1 equals d0 the division gives infinity.
				LDw2 = LDw * y1 / (d0 - y1);
				strFormu = " LDw x y1 / (d0 - y1) =";
				strVar = new string[3] { "LDw", "d0", "y1" };
				varV = new float[3] { LDw, d0, y1 };
				var3 = new int[3] { 2, 2, 2 };
				string strLDw2 = cm.StrFormu (strFormu, strVar, varV, var3, 3);
				cm.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . y@1@ / (d@0@ - y@1@) = ", strLDw2, cm.Format0(LDw2,2)," in.");
				leng = 2 * (LDw + LDw2);
				strFormu = " 2 x (LDw + LDw2) =";
				strVar = new string[2] { "LDw2", "LDw" };
				varV = new float[2] { LDw2, LDw };
				var3 = new int[2] { 2, 2 };
				string strleng = cm.StrFormu (strFormu, strVar, varV, var3, 2);
				cm.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " 2 (L@Dw@ + L@Dw2@) = ", strleng, cm.Format0(leng,2)," in.");
			} else {
				// Every section that is not W, WT or 2L takes this branch. For normal "Y" it
				// balances against the x1 and b0 dimensions. For any other normal it uses y1 and
				// d0, as the 2L case does.
				if (strNormal0 == "Y") {
					LDw2 = LDw * x1 / (b0 - x1);
					strFormu = " LDw x x1 / (b0 - x1) =";
					strVar = new string[3] { "LDw", "b0", "x1" };
					varV = new float[3] { LDw, b0, x1 };
					var3 = new int[3] { 2, 2, 2 };
					string strLDw2 = cm.StrFormu (strFormu, strVar, varV, var3, 3);
					cm.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . x@1@ / (b@0@ - x@1@) = ", strLDw2, cm.Format0(LDw2,2)," in.");
				} else {
					LDw2 = LDw * y1 / (d0 - y1);
					strFormu = " LDw x y1 / (d0 - y1) =";
					strVar = new string[3] { "LDw", "d0", "y1" };
					varV = new float[3] { LDw, d0, y1 };
					var3 = new int[3] { 2, 2, 2 };
					string strLDw2 = cm.StrFormu (strFormu, strVar, varV, var3, 3);
					cm.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@w2@ = ", " L@Dw@ . y@1@ / (d@0@ - y@1@) = ", strLDw2, cm.Format0(LDw2,2)," in.");
				}
				// Only one angle is welded here, so the total is not doubled as it is for 2L.
				leng = LDw + LDw2;
				strFormu = " LDw + LDw2 =";
				strVar = new string[2] { "LDw2", "LDw" };
				varV = new float[2] { LDw2, LDw };
				var3 = new int[2] { 2, 2 };
				string strleng = cm.StrFormu (strFormu, strVar, varV, var3, 2);
				cm.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dw2@ + L@Dw@ = ", strleng, cm.Format0(leng, 2)," in.");
			}
		}
		// This gives the load per inch of weld in kips/in.; Pu's sign is dropped. A total length
		// of 0 gives infinity, not an exception.
		float Vr = Mathf.Abs (Pu) / leng;
		strFormu = " |Pu| / Lw =";
		strVar = new string[2] { "Lw", "Pu" };
		varV = new float[2] { leng,Pu};
		var3 = new int[2] { 2, 1 };
		string strVr = cm.StrFormu (strFormu, strVar, varV, var3, 2);
		cm.FormStr0(ref n3, str3, " loading on welding:   V@r@ = ", " P@u@ / L@w@ = ",  strVr, cm.Format0(Vr,2)," kips/in.");
		float Vc;
		float Vc1;
		float Vc2;
		if (optLRFD){
			// Vc1 is the plate's shear rupture per inch and Vc2 is the fillet weld per inch, with
			// 0.707 x Dw as the effective throat. For example, with Dw = 0.25, Fexx = 70, tp = 0.5
			// and Fup = 58, Vc1 = 13.05 and Vc2 = 5.57, so the weld governs.
			Vc1 = 0.75f * 0.6f * tp * Fup;
			Vc2 = 0.75f * 0.6f * 0.707f * Dw * Fexx;
			strFormu = " Min. [0.6 x 0.75 x tp x Fup, 0.6 x 0.75 x (0.707 x Dw) x Fexx]  = Min. [ Vc1, Vc2] =";
			strVar = new string[6] { "Dw", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
			varV = new float[6] { Dw, Fup, Fexx, Vc1, Vc2, tp };
			var3 = new int[6] { 2, 0, 0, 1, 1, 3 };
			string strVc = cm.StrFormu (strFormu, strVar, varV, var3, 6);
			// Ties go to Vc2. The chosen value is the same either way.
			if (Vc1 < Vc2) {
				Vc = Vc1;
			} else {
				Vc = Vc2;
			}
			cm.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 0.6 !f!. (0.707 D@w@). F@exx@] = ",  strVc, cm.Format0(Vc,2)," kips/in. *J4-3, J2-4,5*");
		}else{
			// Allowable branch: the 0.75 factor is dropped and each capacity is divided by 2 as
			// Omega.
			Vc1 = 0.6f * tp * Fup / 2f;
			Vc2 = 0.6f * 0.707f * Dw * Fexx / 2;
			strFormu = " Min. [0.6 x tp x Fup / 2.0, 0.6 x (0.707 x Dw) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
			strVar = new string[6] { "Dw", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
			varV = new float[6] { Dw, Fup, Fexx, Vc1, Vc2, tp };
			var3 = new int[6] { 2, 0, 0, 1, 1, 3 };
			string strVc = cm.StrFormu (strFormu, strVar, varV, var3, 6);
			if (Vc1 < Vc2) {
				Vc = Vc1;
			} else {
				Vc = Vc2;
			}
			cm.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. F@up@/&Omega; , 0.6 (0.707 D@w@). F@exx@ /&Omega;] = ",  strVc, cm.Format0(Vc,2)," kips/in. *J4-3, J2-4,5*");
		}
		float Res = Vr / Vc;
		strFormu = " Vr / Vc =";
		strVar = new string[2] { "Vr", "Vc"};
		varV = new float[2] { Vr, Vc };
		var3 = new int[2] { 2, 2 };
		string strV = cm.StrFormu (strFormu, strVar, varV, var3, 2);
		cm.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", strV, cm.Format0(Res,2));
		if (Res > Res0) { Res0 = Res; } // 20160324
		strVar = null;
		varV = null;
		var3 = null;
		vi = null;
		cm = null;
	}

	/// <summary>
	/// Weld check for a slotted HSS brace on the gusset. It follows the same demand-over-capacity
	/// path as USWeldTension, but the weld length on one side is always 2 x LDw, and the weld size
	/// is taken from w0. The parameters t0 and mid0 do not affect the result.
	/// </summary>
	public void USWeldTensionHSS(bool optLRFD, int mid0, float t0, float w0, float Fexx, float LDw, float Pu, float tp, float Fup) {
		float Vc1;
		float Vc;
		View vi = GameObject.Find ("Main Camera").GetComponent<View> ();
		Commons cm = GameObject.Find ("Main Camera").GetComponent<Commons>();
		int i = vi.MemID.IndexOf (mid0);
		string strFormu;
		string[] strVar;
		float[] varV;
		int[] var3;
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, " * Welding between Gusset Plate and Bracing*");
		// For example, LDw = 8 gives leng = 16 in. on one side. LDw = 0 makes the following
		// division infinite.
		float leng = 2 * LDw;
		strFormu = " 2 x LDw =";
		strVar = new string[1] { "LDw" };
		varV = new float[1] { LDw };
		var3 = new int[1] { 2 };
		string strleng = cm.StrFormu (strFormu, strVar, varV, var3, 1);
		cm.FormStr0(ref n3, str3, "  Effective total weld length at one side:  L@w@ = ", " 2L@Dw@ = ", strleng, cm.Format0(leng,2)," in.");
		float Vr = Mathf.Abs (Pu) / leng;
		strFormu = " |Pu| / Lw =";
		strVar = new string[2] { "Lw", "Pu" };
		varV = new float[2] { leng, Pu };
		var3 = new int[2] { 2, 1 };
		string strVr = cm.StrFormu (strFormu, strVar, varV, var3, 2);
		cm.FormStr0(ref n3, str3, " loading on welding at one side:   V@r@ = ", " P@u@ / L@w@ = ", strVr, cm.Format0(Vr,2)," kips/in.");
		float Vc2;
		if (optLRFD){
			Vc1 = 0.75f * 0.6f * tp * Fup;
			// Vc2 counts two fillet throats of size w0 per inch of length, against one plate
			// thickness in Vc1. For example, w0 = 0.25 and Fexx = 70 give 2 x 0.45 x 0.177 x 70 =
			// 11.1 kips/in.
			Vc2 = 2f * 0.75f * 0.6f * 0.707f * w0 * Fexx;
			strFormu = " Min. [0.6 x 0.75 x tp x Fup, 2 x 0.6 x 0.75 x (0.707 x w0) x Fexx]  = Min. [ Vc1, Vc2] =";
			strVar = new string[6] { "w0", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
			varV = new float[6] { w0, Fup, Fexx, Vc1, Vc2, tp };
			var3 = new int[6] { 2, 0, 0, 1, 1, 3 };
			string strVc = cm.StrFormu (strFormu, strVar, varV, var3, 6);
			if (Vc1 < Vc2) {
				Vc = Vc1;
			} else {
				Vc = Vc2;
			}
			cm.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f!. t@p@. F@up@ , 2 (0.6) !f!. (0.707 w@0@). F@exx@] = ",  strVc, cm.Format0(Vc,2)," kips/in. *J4-3, J2-4,5*");
		}else{
			Vc1 = 0.6f * tp * Fup / 2f;
			// Allowable form of the same pair, with each value divided by 2 and no 0.75 factor.
			Vc2 = 2f * 0.6f * 0.707f * w0 * Fexx / 2f;
			strFormu = " Min. [0.6 x tp x Fup / 2.0, 2 x 0.6 x (0.707 x w0) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
			strVar = new string[6] { "w0", "Fup", "Fexx", "Vc1", "Vc2", "tp" };
			varV = new float[6] { w0, Fup, Fexx, Vc1, Vc2, tp };
			var3 = new int[6] { 2, 0, 0, 1, 1, 3 };
			string strVc = cm.StrFormu (strFormu, strVar, varV, var3, 6);
			if (Vc1 < Vc2) {
				Vc = Vc1;
			} else {
				Vc = Vc2;
			}
			cm.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 t@p@. F@up@/&Omega; , 2 (0.6) (0.707 w@0@). F@exx@ /&Omega;] = ",  strVc, cm.Format0(Vc,2)," kips/in. *J4-3, J2-4,5*");
		}
		// The demand and the capacity are both per inch on one side, so their ratio can be
		// compared directly with the other checks through Res0.
		float Res = Vr / Vc;
		strFormu = " Vr / Vc =";
		strVar = new string[2] { "Vr", "Vc"};
		varV = new float[2] { Vr, Vc };
		var3 = new int[2] { 2, 2 };
		string strV = cm.StrFormu (strFormu, strVar, varV, var3, 2);
		cm.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", strV, cm.Format0(Res,2));
		if (Res > Res0) { Res0 = Res; } // 20160324
		strVar = null;
		varV = null;
		var3 = null;
		vi = null;
		cm = null;
	}

	//------------------ Diagonal Design Code 20190426 ----------- End

}
