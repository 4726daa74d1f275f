/*
 * Runs a strength check of a bolted end-plate beam-to-column moment connection and builds a
 * step-by-step calculation report. BMCS16 reads the selected connection's geometry and materials
 * from the BMC* arrays, and section and force data from the View component. It then works through
 * the welds, bolts, end plate, column web, stiffeners and yield-line prying in a fixed order. Each
 * check appends report rows through Commons.FormStr0 into one string table, with kC as the shared
 * row cursor, and folds its unity ratio into maxRatio or pryRatio. At the end it writes a
 * doubler/stiffener message, the governing ratio and the assembled report to the class's UI fields
 * and strReport0.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class BoltMC:MonoBehaviour {

	// Bolted moment connection check to CSA S16
	public void BMCS16() {

		// Both View and Commons are fetched from the object named "Main Camera", so the method
		// needs that object and both components in the scene; GetComponent on a missing object
		// fails before any check runs.
		View aData = GameObject.Find("Main Camera").GetComponent<View>();
		//						Variables
		//
		int tBMC = ReadInfoSelBMC();
		// selBMC is the position of that id in BMCID and indexes every BMC* per-connection array
		// read below; it is computed before the guard but first used after it.
		int selBMC = BMCID.IndexOf(tBMC);
		//
		// If no Moment Connection is selected
		if (tBMC <= 0) {
			// Shows the alert and returns before anything is written to txtMessage, inBMCUR or
			// strReport0, so whatever they held before stays in place.
			aData.txtAlert.text = "please select bolted moment connection first..";
			aData.AlertPanel.SetActive(true);
			aData = null;
			return;
		}
		//
		// Access the script for common variables
		Commons utlty = GameObject.Find("Main Camera").GetComponent<Commons>();
		// kC is the row cursor shared by every FormStr0 call; it is passed by ref so each call can
		// move it on, and its final value is handed to ReportString0 together with aResult.
		int kC = 0;
		// Report table of 700 rows by 5 columns; FormStr0 is called with two to five strings after
		// the table, one call per report line, so the whole report has to fit in these 700 rows.
		string[,] aResult = new string[700, 5];
		// iFormu, iVars, nVars and tVarsN are scratch buffers reused for every formula line: each
		// check sets the template text, the symbol names, their numeric values and one integer per
		// symbol, in matching order, before calling StrFormu.
		string[] iVars;
		float[] nVars;
		int[] tVarsN;
		string iFormu, tFormu;
		//
		int mMawc = BMCBeam[selBMC];
		int mMc = BMCColumn[selBMC];
		int mME = BMCEnd[selBMC];
		// MemID maps a member number to its position in the View member arrays; mB and mC index
		// both the section lookups and the beam force arrays below.
		int mB = aData.MemID.IndexOf(mMawc); // Index of beam
		int mC = aData.MemID.IndexOf(mMc); // Index of column
		// MSection holds 1-based section numbers and MatType 1-based material numbers, hence the
		// two -1 shifts before indexing Fy; the next line repeats the pattern for the beam.
		float fyc = aData.Fy[aData.MatType[aData.MSection[mC]-1]-1]; // specified yield strength of column : Mpa (N/mm2)
		float fs = aData.Fy[aData.MatType[aData.MSection[mB]-1]-1]; // specified yield strength of beam : Mpa (N/mm2)
		// The connection's plate, bolt and weld material ids are also 1-based indexes into the
		// same Fy table, so fumB, fumC and fuw are whatever that table holds for those materials;
		// fumB feeds every plate-yield formula and fys copies it for the stiffeners.
		float fumB = aData.Fy[BMCMatPL[selBMC]-1]; // specified yield strength of connection plates : Mpa (N/mm2)
		float fys = fumB; // specified yield strength of stiffeners
		float fumC = aData.Fy[BMCMatBolt[selBMC]-1]; // tensile strength of bolts
		float fuw = aData.Fy[BMCMatWeld[selBMC]-1]; // tensile strength of weld metal
		// Modulus of elasticity in MPa, used in the web buckling term Br2 and the stiffener
		// slenderness lambda.
		float Es = 200000f;
		// Column section properties in mm: depth, flange width, flange thickness, web thickness
		// and k distance; ds, bs, ts and ws are read through .Value while Ks is read directly.
		float dc = aData.ds[aData.MSection[mC]-1].Value;
		float bc = aData.bs[aData.MSection[mC]-1].Value;
		float tc0 = aData.ts[aData.MSection[mC]-1].Value;
		float wc = aData.ws[aData.MSection[mC]-1].Value;
		float kc = aData.Ks[aData.MSection[mC]-1];
		// Beam section properties in mm; kb comes from K1s and later sets the bolt-to-fillet
		// distance pe in the tension stiffener check.
		float db = aData.ds[aData.MSection[mB]-1].Value;
		float bb = aData.bs[aData.MSection[mB]-1].Value;
		float tb = aData.ts[aData.MSection[mB]-1].Value;
		float wb = aData.ws[aData.MSection[mB]-1].Value;
		float kb = aData.K1s[aData.MSection[mB]-1];
		// g is the beam area shown in the Given block; the seeded 100 is replaced by the out
		// argument of whichever GetArea overload runs.
		float g = 100.0f;
		// Sections whose nation code is not "S" are looked up by type, nation and shape; "S"
		// sections are passed their dimensions instead.
		if (aData.SNation[aData.MSection[mB]-1] != "S") {
			utlty.GetArea (aData.SType[aData.MSection[mB]-1], aData.SNation[aData.MSection[mB]-1], aData.SShape[aData.MSection[mB]-1], out g);
		} else {
			utlty.GetArea (aData.SType[aData.MSection[mB]-1], db, bb, tb, wb, out g);
		}
		// For nation "A" the area is scaled by 25.4 squared (645.16), the square-inch to
		// square-millimetre factor, so it matches the mm^2 unit printed with it.
		if (aData.SNation[aData.MSection[mB]-1] == "A") {
			g = g * 25.4f*25.4f;
		}
		// End-plate thickness te, width be and height he; be and he are copied to plateplatew and
		// plateh below, and those copies carry the values through the checks.
		float fe = BMCte[selBMC];
		float be = BMCXe[selBMC];
		float he = BMCZe[selBMC];
		// Plate tensile strength Fue is fixed at 450 MPa here instead of coming from the material
		// table; it enters the weld base metal, bearing, tear-out, plate shear and block shear
		// formulas.
		float fu = 450f;
		// s2, the distance from the beam flange to the first inner bolt row.
		float plateplates = BMCSi[selBMC];

		// Weld legs w1 (flange) and w2 (web), bolt diameter d0, gage g, doubler thickness tp,
		// stiffener thickness ts, and stiffener weld legs w3 (to the column web) and w4 (to the
		// column flange), all in mm.
		float fe0 = BMCw1[selBMC];
		float fe1 = BMCw2[selBMC];
		float fo = BMCdb[selBMC];
		float gage = BMCg[selBMC];
		float tp = BMCtd[selBMC];
		float stiffs = BMCts[selBMC];
		float stiffw3 = BMCw3[selBMC];
		float stiffw4 = BMCw4[selBMC];
		//
		// forces at the connected end of the beam
		float mep, minv, mef, mes;
		// End value 1 takes the member's first-end results and any other value the second end.
		// Moment, shear and torque are made non-negative with Abs, while mef keeps its sign:
		// positive is tension and negative compression, and several checks branch on mef > 0.
		if (BMCEnd[selBMC] == 1) {
			mep = Mathf.Abs(aData.MMx1[mB]);
			minv = Mathf.Abs(aData.MVy1[mB]);
			mef = aData.MAxial1[mB];
			mes = Mathf.Abs(aData.MTz1[mB]);
		} else {
			mep = Mathf.Abs(aData.MMx2[mB]);
			minv = Mathf.Abs(aData.MVy2[mB]);
			mef = aData.MAxial2[mB];
			mes = Mathf.Abs(aData.MTz2[mB]);
		}
		// column
		utlty.FormStr0(ref kC, aResult, "#Bolted Moment Connection# *References: CSA S16-09, Handbook of Steel Construction * ");
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "#Given:#");
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "  *Column:*  M-" + mMc.ToString() + " " + aData.SShape[aData.MSection[mC]-1]);
		utlty.FormStr0(ref kC, aResult, "  Height of column:   d@c@ = ", dc.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Width of flange:   b@c@ = ", bc.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Thick. of web:   w@c@ = ", wc.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Thick. of flange:   t@c@ = ", tc0.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "                       k@c@ = ", kc.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Specified minimum yielding strength of column:   F@yc@ = ", fyc.ToString(), " MPa");
		utlty.FormStr0(ref kC, aResult, "-");
		// beam
		utlty.FormStr0(ref kC, aResult, "  *Beam:*    M-" + mMawc.ToString() + " " + aData.SShape[aData.MSection[mB]-1]);
		utlty.FormStr0(ref kC, aResult, "  Height of beam:   d@b@ = ", db.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Width of flange:   b@b@ = ", bb.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Thick. of web:   w@b@ = ", wb.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Thick. of flange:   t@b@ = ", tb.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "                       k@b1@ = ", kb.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Area of cross section:   A@b@ = ", g.ToString(), " mm^2^");
		// axialFactor = 0.5 puts half the axial force on one flange; it is reused in the column
		// web shear and in both the tension and compression thrusts.
		float axialFactor = 0.5f; // Assume : half of axial load acts on top flange, half on bottom flange.
		utlty.FormStr0(ref kC, aResult, " * Assume:  only flanges take the axial loading * ");
		utlty.FormStr0(ref kC, aResult, "   Factor of axial loading on one flange:   !a!@f@ = 0.5");
		utlty.FormStr0(ref kC, aResult, "  Specified minimum yielding strength of beam:    F@yb@ = ", fs.ToString(), " MPa");
		utlty.FormStr0(ref kC, aResult, "-");
		// end plate
		utlty.FormStr0(ref kC, aResult, "  *End Plate:*");
		utlty.FormStr0(ref kC, aResult, "  Thick. of plate:   t@e@ = ", fe.ToString(), " mm");
		float plateplatew = be;
		utlty.FormStr0(ref kC, aResult, "  Width of plate:    b@e@ = x@e@ = ", be.ToString(), " mm");
		float plateh = he;
		utlty.FormStr0(ref kC, aResult, "  length of plate:   h@e@ = z@e@ = ", he.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Specified minimum yielding strength of plate:   F@ye@ = ", fumB.ToString(), " MPa");
		utlty.FormStr0(ref kC, aResult, "  Tensile strength of plate:        F@ue@ = ", fu.ToString(), " MPa");
		// s1 is taken from the upper extension when BMCSu is positive, otherwise from the lower
		// one; the same positivity tests on both values set the bolt count below.
		float plateplated;
		if (BMCSu[selBMC] > 0f) {
			plateplated = BMCSu[selBMC]; // Distance between outside bolts and beam flange
			utlty.FormStr0(ref kC, aResult, "  Distance between outside bolts and beam flange:   s@1@ = s@u@ = ",plateplated.ToString(), " mm");
		} else {
			plateplated = BMCSL[selBMC];
			utlty.FormStr0(ref kC, aResult, "  Distance between outside bolts and beam flange:   s@1@ = s@L@ = ",plateplated.ToString(), " mm");
		}
		utlty.FormStr0(ref kC, aResult, "  Distance between first row of bolts and beam flange:   s@2@ = s@i@ = ",plateplates.ToString(), " mm");
		// e_v, the plate edge distance beyond the outer bolt row: for he = 600, db = 400 and s1 =
		// 40 it is (600 - 400)/2 - 40 = 60 mm. It caps a in the end-plate prying and sets the
		// tear-out resistance Vrb3.
		float platehh = (plateh - db) / 2.0f - plateplated;
		iFormu = "(he - db) / 2 - s1 =";
		iVars = new string[]{"he", "db", "s1"};
		nVars = new float[]{plateh, db, plateplated};
		tVarsN = new int[]{1, 1, 1};
		// StrFormu receives the template, the names, their values, the per-name integers and the
		// count (here 3, matching the arrays); its result tFormu is passed as an extra string to
		// the FormStr0 call that follows.
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " e@v@ = "," (h@e@ - d@b@ )/ 2  - s@1@ = ", tFormu, utlty.Format0(platehh, 1), " mm");
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "  *Welding between beam and end plate:*   (Assume fillet weld)");
		utlty.FormStr0(ref kC, aResult, "  Nominal leg size between beam flange and end plate:   w@1@ = ", fe0.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Nominal leg size between beam web and end plate:   w@2@ = ", fe1.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "-");
		// bolts
		utlty.FormStr0(ref kC, aResult, "  *Bolts:* ");
		utlty.FormStr0(ref kC, aResult, "  Diameter of bolts:   d@0@ = ", fo.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Bolt gage:   g = ", gage.ToString(), " mm");

		// ipara = number of bolts
		int ipara;
		// With both extensions present there are 2 ni + 4 bolts, otherwise 2 ni + 2; ni = 2 gives
		// 8 or 6. Tf is shared over all n bolts, and shear over n - 4.
		if (BMCSu[selBMC] > 0f && BMCSL[selBMC] > 0f) {
			ipara = (2 * BMCni[selBMC] + 4);
			utlty.FormStr0(ref kC, aResult, " total number of bolts: n = 2 n@i@ + 4 = ", ipara.ToString());
		} else {
			ipara = (2 * BMCni[selBMC] + 2);
			utlty.FormStr0(ref kC, aResult, "total number of bolts: n = 2 n@i@ + 2 = ", ipara.ToString());
		}
		utlty.FormStr0(ref kC, aResult, "  Tensile strength:   F@ub@ = ", fumC.ToString(), " MPa");
		utlty.FormStr0(ref kC, aResult, "-");
		// Loading
		utlty.FormStr0(ref kC, aResult, "  *Loading:*");
		utlty.FormStr0(ref kC, aResult, "  Factored moment:   M@f@ = ", mep.ToString(), " kN.m");
		utlty.FormStr0(ref kC, aResult, "  Factored shear force:   V@f@ = ", minv.ToString(), " kN");
		utlty.FormStr0(ref kC, aResult, "  Factored axial force(+ tension, - compression):   T@f@ = ", mef.ToString(), " kN");
		utlty.FormStr0(ref kC, aResult, "  Factored torque:   T@qf@ = ", mes.ToString(), " kN.m");
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "#Results:#");
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "-");

		utlty.FormStr0(ref kC, aResult, "  # Check welding # ");
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "   * Flange Welding *  (Assume:  tensile forces from moment apply on the flange welds only) ");
		// Flange weld force is the moment couple Mf x 1000 / (2(db - tb)), plus, in tension only,
		// a share of Tf spread over the weld length shown in the formula. For Mf = 200 kN.m, db =
		// 400 and tb = 20 the moment part is 200000 / 2 / 380 = 263.2 kN.
		float weldsim;
		if (mef > 0.0f) {
			weldsim = mef * bb / (db * 2.0f - tb * 4.0f + (bb * 4.0f - wb * 2.0f)) + mep * 1000.0f / 2f / (db - tb);
			iFormu = "Tf x Bb / [(2 x db - 4 x tb) + (4 x Bb - 2 x Wb)] + Mf x 1,000 / [2(db - tb)] =";
			iVars = new string[]{"Tf", "Bb", "db", "tb", "Wb", "Mf"};
			nVars = new float[]{mef, bb, db, tb, wb, mep};
			tVarsN = new int[]{1, 1, 1, 1, 1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 6);
			utlty.FormStr0(ref kC, aResult, " Tension on the top weld: T@f1@ = ", " T@f@.b@b@ / [(2 d@b@ - 4 t@b@) + (4 b@b@ - 2 w@b@)] + M@f@ / [2(d@b@ - t@b@)] = ", tFormu, utlty.Format0(weldsim, 1), " kN");
		} else {
			weldsim = mep * 1000.0f / 2f / (db - tb);
			iFormu = "Mf x 1,000 / [2(db - tb)] =";
			iVars = new string[]{"db", "tb", "Mf"};
			nVars = new float[]{db, tb, mep};
			tVarsN = new int[]{1, 1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, "   Tension on the top weld: T@f1@ = ", " M@f@ / [2(d@b@ - t@b@)] = ", tFormu, utlty.Format0(weldsim, 1), " kN");
		}
		// Base metal and weld metal resistance of the flange weld over length bb - wb, in kN. For
		// w1 = 8, bb = 200, wb = 10 and Fue = 450: 0.4489 x 8 x 190 x 450 / 1000 = 307.0 kN. The
		// weld metal value adds 0.707 for the throat and 1.5 for the load direction, as in its
		// printed formula.
		float webdoublerba = 0.67f * 0.67f * fe0 * (bb - wb) * fu / 1000f;
		float webdoublerRdP = 0.67f * 0.67f * 0.707f * fe0 * (bb - wb) * fuw * 1.5f / 1000f;

		iFormu = "0.67 x 0.67 x w1 x (bb - wb) x Fue / 1,000 =";
		iVars = new string[]{"w1", "bb", "wb", "Fue"};
		nVars = new float[]{fe0, bb, wb, fu};
		tVarsN = new int[]{1, 1, 1, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " Base metal resistance: V@r1@ = ", " 0.67 !f!@w@. w@1@ . (b@b@ - w@b@) . F@ue@ = ", tFormu, utlty.Format0(webdoublerba, 1), " kN, *Cl. 13.13.2.2* ");

		iFormu = "0.67 x 0.67 x 0.707 x w1 x (Bb - wb) x Xu x 1.5 / 1,000 =";
		iVars = new string[]{"w1", "Bb", "Xu", "wb"};
		nVars = new float[]{fe0, bb, fuw, wb};
		tVarsN = new int[]{1, 1, 0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " Weld metal resistance: V@r2@ = ", " 0.67 !f!@w@. (0.707 w@1@) .(b@b@ - w@b@). X@u@ (1 + 0.5) = ", tFormu, utlty.Format0(webdoublerRdP, 1), " kN, *Cl. 13.13.2.2* ");
		// Vr is the smaller of the two; with the example above and Xu = 490, Vr2 = 354.6 kN, so
		// Vr1 = 307.0 kN governs.
		float webdoublerba3;
		if (webdoublerba < webdoublerRdP) {
			webdoublerba3 = webdoublerba;
		} else {
			webdoublerba3 = webdoublerRdP;
		}
		iFormu = " Min. [ Vr1,  Vr2] =";
		iVars = new string[]{"Vr1", "Vr2"};
		nVars = new float[]{webdoublerba, webdoublerRdP};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, "Weld capacity: V@r@ = ", " Min. [ V@r1@,  V@r2@ ] = ", tFormu, utlty.Format0(webdoublerba3, 1), " kN");

		//flange weld
		float ratio = weldsim / webdoublerba3;
		iFormu = " Tf1 / Vr =";
		iVars = new string[]{"Tf1", "Vr"};
		nVars = new float[]{weldsim, webdoublerba3};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " Flange welding: T@f1@ / V@r@ = ", tFormu, utlty.Format0(ratio, 2));

		// maxRatio starts from the flange weld ratio and is raised by each later unity check that
		// feeds it; its final value is the utilization written to inBMCUR.
		float maxRatio = ratio;

		utlty.FormStr0(ref kC, aResult, "-");
		// web welds
		utlty.FormStr0(ref kC, aResult, " * Web welding (Average for 1mm weld) *   (Assume: shear forces apply on the web welds only ) ");
		// Web weld forces are per 1 mm of weld. Tension per mm is Tf spread over the same total
		// weld length as for the flanges, and is zero unless Tf > 0. Shear per mm is Vf over the
		// two web weld lines of length db - 2 tb.
		float webdoublerTf;
		if (mef > 0) {
			webdoublerTf = mef * 1f / (db * 2f - tb * 4.0f + (bb * 4f - wb * 2f)); // Tension for 1 mm weld
			iFormu = " Tf x 1 / [(2 x db - 4 x tb) + (4 x Bb - 2 x Wb)] =";
			iVars = new string[]{"Tf", "tb", "db", "Bb", "Wb"};
			nVars = new float[]{mef, tb, db, bb, wb};
			tVarsN = new int[]{1, 1, 1, 1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
			utlty.FormStr0(ref kC, aResult, " Tension on 1mm weld: T@f2@ = ", " T@f@. (1 mm) / [(2 d@b@ - 4 t@b@) + (4 b@b@ - 2 w@b@)] = ", tFormu, utlty.Format0(webdoublerTf, 1), " kN");
		} else {
			webdoublerTf = 0.0f;
			utlty.FormStr0(ref kC, aResult, "   Tension on 1mm weld: T@f2@ = 0 ");
		}
		float webdoublerLpb = minv * 1f / (db * 2.0f - tb * 4.0f);
		iFormu = " Vf x 1 / (2 x db - 4 x tb) =";
		iVars = new string[]{"Vf", "db", "tb"};
		nVars = new float[]{minv, db, tb};
		tVarsN = new int[]{1, 1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " Shear on 1mm weld: V@f2@ = ", " V@f@ .(1mm) / (2 d@b@ - 4 t@b@)  = ", tFormu, utlty.Format0(webdoublerLpb, 1), " kN");

		// Resultant per mm of the two orthogonal components; for example Vf2 = 0.3 and Tf2 = 0.4
		// give 0.5 kN.
		float webdoublerbfc = Pow0(Pow0(webdoublerLpb, 2.0f) + Pow0(webdoublerTf, 2.0f), 0.5f);  // Resultant Force in weld
		iFormu = " (Vf2^2^ + Tf2^2^)^0.5^ =";
		iVars = new string[]{"Vf2", "Tf2"};
		nVars = new float[]{webdoublerLpb, webdoublerTf};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " Resultant force on 1mm weld: V@w@ = ", " (V@f2@^2^ + T@f2@^2^)^0.5^  = ", tFormu, utlty.Format0(webdoublerbfc, 1), " kN");

		float webdoublerfac, webdoublerdfc;
		// When the shear per mm is below View.zero0 the tangent would divide by about zero, so the
		// angle is printed as 90 degrees without calling atan. webdoublerfac is set to 0, and that
		// radian value is what the sine term in Vr2 uses.
		if (webdoublerLpb < View.zero0) {
			webdoublerfac = 0f;
			webdoublerdfc = 90.0f;
			utlty.FormStr0(ref kC, aResult, "  !a! = ", " tan^-1^(T@f2@ / V@f2@) = ", utlty.Format0(webdoublerdfc, 1));
		} else {
			// Angle between the resultant and the weld axis, kept in radians for the sine in Vr2
			// and converted to degrees only for the report line.
			webdoublerfac = Mathf.Atan(webdoublerTf / webdoublerLpb);  // angle in radians
			webdoublerdfc = webdoublerfac *180 /3.14f; // angle in degree
			iFormu = " tan^-1^(Tf2 / Vf2) =";
			iVars = new string[]{"Tf2", "Vf2"};
			nVars = new float[]{webdoublerTf, webdoublerLpb};
			tVarsN = new int[]{1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, "  !a! = ", " tan^-1^(T@f2@ / V@f2@) = ", tFormu, utlty.Format0(webdoublerdfc, 1));
		}

		// base metal and weld metal shear on 1 mm
		webdoublerba = 0.67f * 0.67f *  fe1 * 1 * fu / 1000.0f;
		// Same resistance pair as for the flange weld, but for 1 mm of web weld with leg w2. The
		// weld metal term is scaled by 1 + 0.5 sin^1.5 of the angle, so pure shear at angle 0 gets
		// no increase.
		webdoublerRdP = 0.67f * 0.67f * 0.707f * fe1 * 1 * fuw * (1 + 0.5f * Pow0(Mathf.Sin(webdoublerfac), 1.5f)) / 1000.0f;
		if (webdoublerba < webdoublerRdP) {
			webdoublerba3 = webdoublerba;
		} else {
			webdoublerba3 = webdoublerRdP;
		}
		iFormu = "0.67 x 0.67 x w2 x 1 x Fue / 1,000 =";
		iVars = new string[]{"w2", "Fue"};
		nVars = new float[]{fe1, fu};
		tVarsN = new int[]{1, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " Resistance for base metal: V@r1@ = ", " 0.67 !f!@w@. w@2@ (1 mm).  F@ue@ = ", tFormu, utlty.Format0(webdoublerba, 1), " kN, *Cl. 13.13.2.2* ");
		iFormu = "0.67 x 0.67 x 0.707 x w2 x 1 x Xu [1 + 0.5 x Sin^1.5^(ang)] / 1,000 =";
		iVars = new string[]{"w2", "ang", "Xu"};
		nVars = new float[]{fe1, webdoublerdfc, fuw};
		tVarsN = new int[]{1, 1, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, "  Resistance for welding: V@r2@ = ", " 0.67 !f!@w@. (0.707 w@2@) (1 mm).X@u@ [1 + 0.5Sin^1.5^(!a!)]  = ", tFormu, utlty.Format0(webdoublerRdP, 1), " kN, *Cl. 13.13.2.2* ");
		iFormu = " Min. [ Vr1,  Vr2] =";
		iVars = new string[]{"Vr1", "Vr2"};
		nVars = new float[]{webdoublerba, webdoublerRdP};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, "   Weld capacity:  V@r@ = ", " Min. [ V@r1@,  V@r2@ ] = ", tFormu, utlty.Format0(webdoublerba3, 1), " kN");

		// Web weld unity ratio Vw / Vr; both are per 1 mm, so the weld length cancels.
		ratio = webdoublerbfc / webdoublerba3;
		iFormu = " Vw / Vr =";
		iVars = new string[]{"Vw", "Vr"};
		nVars = new float[]{webdoublerbfc, webdoublerba3};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, "  V@w@ / V@r@ = ", tFormu, utlty.Format0(ratio, 2));
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, "-");

		// Bolt Torque
		utlty.FormStr0(ref kC, aResult, "  # Maximum Shear on One Bolt from Torque  (for your information) #  ");
		utlty.FormStr0(ref kC, aResult, " * Assume:  outside bolts take the torque * ");
		// Polar sum over the outside bolts, in mm^2: eight terms at horizontal distance g/2, four
		// at db/2 + s1 and four at db/2 - s2 from the centre.
		float sumXY = 8.0f * Pow0(gage / 2.0f, 2.0f) + 4.0f * Pow0(db / 2.0f + plateplated, 2.0f) + 4.0f * Pow0(db / 2.0f - plateplates, 2.0f);
		iFormu = " 8 x (g/2)^2^ + 4 x (db/2 + s1)^2^ + 4 x (db/2 - s2)^2^ =";
		iVars = new string[]{"g", "db", "s1", "s2"};
		nVars = new float[]{gage, db, plateplated, plateplates};
		tVarsN = new int[]{1, 1, 1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " Sum(x^2^ + y^2^) = ", " 8(g/2)^2^ + 4(d@b@/2 + s@1@)^2^ + 4(d@b@/2 - s@2@)^2^ = ", tFormu, utlty.Format0(sumXY, 1), " mm^2^");

		// Tqf in kN.m times 1000 gives kN.mm. Dividing by the polar sum and multiplying by the
		// lever arm gives a bolt force in kN; Rx uses the vertical arm db/2 + s1.
		float rx = mes * 1000.0f * (db / 2.0f + plateplated) / sumXY;
		iFormu = " Tqf x 1000 x (db/2 + s1) / Sumxy = ";
		iVars = new string[]{"Tqf", "db", "s1", "Sumxy"};
		nVars = new float[]{mes, db, plateplated, sumXY};
		tVarsN = new int[]{1, 1, 1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " Shear in horizontal direction:  R@x@ =  ", " T@qf@ . (d@b@/2 + s@1@) / Sum(x^2^+y^2^) = ", tFormu, utlty.Format0(rx, 1), " kN");

		//Ry
		float ry = mes * 1000.0f * (gage / 2.0f) / sumXY;
		// Ry uses the horizontal arm g/2 with the same polar sum.
		iFormu = " Tqf x 1000 x (g / 2) / Sumxy = ";
		iVars = new string[]{"Tqf", "g", "Sumxy"};
		nVars = new float[]{mes, gage, sumXY};
		tVarsN = new int[]{1, 1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " Shear in horizontal direction: R@y@ =  ", " T@qf@ . (g/2) / Sum(x^2^+y^2^) = ", tFormu, utlty.Format0(ry, 1), " kN");
		utlty.FormStr0(ref kC, aResult, "-");

		// Print Bolt Prying Action for End Plate Bending
		utlty.FormStr0(ref kC, aResult, "  # Bolt Prying Action for End Plate Bending #  ");
		// The prying lever arm b is the larger of s2 - tb and s1, so the farther of the inner and
		// outer bolt rows from the flange governs.
		float bLen;
		if (plateplates - tb > plateplated) {
			bLen = plateplates - tb; // b
			iFormu = " s2 - tb =";
			iVars = new string[]{"s2", "tb"};
			nVars = new float[]{plateplates, tb};
			tVarsN = new int[]{0, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " b = ", " s@2@ - t@b@ = ", tFormu, utlty.Format0(bLen, 0), " mm");
		} else {
			bLen = plateplated;
			utlty.FormStr0(ref kC, aResult, " b = s@1@ = ", utlty.Format0(bLen, 0), " mm");
		}

		// b1 and a1 move b and a by half a bolt diameter toward the bolt line; d1 = d0 + 2 is the
		// hole diameter used in the net-section factor delta.
		float b1 = bLen - fo / 2.0f;
		iFormu = " b - d0 / 2 =";
		iVars = new string[]{"b", "d0"};
		nVars = new float[]{bLen, fo};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " b@1@ = ", " b - d@0@ / 2 = ", tFormu, b1.ToString(), " mm");

		// a is e_v capped at 1.25 b; with e_v = 60 and b = 40, a = min(60, 50) = 50 mm.
		float aLen = platehh;
		if (aLen > 1.25f * bLen) {
			aLen = 1.25f * bLen;
		}
		utlty.FormStr0(ref kC, aResult, " a = Min. [e@v@, 1.25 b] = ", utlty.Format0(aLen, 0), " mm");
		float a1 = aLen + fo / 2.0f;
		iFormu = "  a + d0 / 2 =";
		iVars = new string[]{"a", "d0"};
		nVars = new float[]{aLen, fo};
		tVarsN = new int[]{1, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, "  a@1@ = ", " a + d@0@ / 2 = ", tFormu, utlty.Format0(a1, 1), " mm");
		float d1 = fo + 2f;
		iFormu = " d0 + 2 =";
		iVars = new string[]{"d0"};
		nVars = new float[]{fo};
		tVarsN = new int[]{0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 1);
		utlty.FormStr0(ref kC, aResult, " d@1@ = ", " d@0@ + 2 = ", tFormu, utlty.Format0(d1, 1), " mm");

		// Pfb is the tension per bolt: the flange force Mf x 1000 / (db - tb) split over the four
		// bolts around the tension flange, plus Tf / n when Tf is tensile. For Mf = 200, db = 400
		// and tb = 20 this is 200000 / 380 / 4 = 131.6 kN. pfb is later overwritten with Ft / 4.
		float pfb;
		if (mef > 0f) {
			pfb = mef / ipara + mep * 1000.0f / (db - tb) / 4.0f;
			iFormu = "  Tf / n + Mf x 1,000 / [4(db - tb)] =";
			iVars = new string[]{"Tf", "Mf", "db", "tb", "n"};
			nVars = new float[]{mef, mep, db, tb, ipara};
			tVarsN = new int[]{1, 1, 0, 1, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
			utlty.FormStr0(ref kC, aResult, " Applied factored tensile load per bolt:  P@fb@ = ", " T@f@ / n + M@f@ / [4(d@b@ - t@b@)] = ", tFormu, utlty.Format0(pfb, 1), " kN");
		} else {
			pfb = mep * 1000.0f / (db - tb) / 4.0f;
			iFormu = " Mf x 1,000 / [4(db - tb)] =";
			iVars = new string[]{"Mf", "db", "tb"};
			nVars = new float[]{mep, db, tb};
			tVarsN = new int[]{1, 0, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, " Applied factored tensile load per bolt:  P@fb@ = ", " M@f@ / [4(d@b@ - t@b@)] = ", tFormu, utlty.Format0(pfb, 1), " kN");
		}
		// Tributary width per bolt is P = be / 2, and the net-section factor is delta = 1 - d1 /
		// P; be = 250 and d1 = 24 give P = 125 and delta = 0.808. Both are reassigned in each
		// later prying block.
		float pitch = plateplatew / 2.0f;
		float delta = 1.0f - d1 / pitch;
		// Required plate thickness: with Pfb = 131.6, b1 = 29, Fye = 350, P = 125 and delta =
		// 0.808, the radicand is 15,265,600 / 71,190 = 214.4, giving about 14.6 mm.
		float treq = Pow0(4.0f * pfb * 1000.0f * b1 / (0.9f * fumB * pitch * (1.0f + delta)), 0.5f);
		iFormu = " be / 2 =";
		iVars = new string[]{"be"};
		nVars = new float[]{plateplatew};
		tVarsN = new int[]{1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 1);
		utlty.FormStr0(ref kC, aResult, " P = ", " b@e@ / 2 = ", tFormu, utlty.Format0(pitch, 0), " mm");
		iFormu = " 1 - d1 / P =";
		iVars = new string[]{"d1", "P"};
		nVars = new float[]{d1, pitch};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " !j! = ", " 1 - d@1@ / P = ", tFormu, utlty.Format0(delta, 2));

		iFormu = " {4 x Pfb x 1,000 x b1 / [0.9 x fye x P x (1 + Fa)] }^0.5^  =";
		iVars = new string[]{"Pfb", "b1", "fye", "P", "Fa"};
		nVars = new float[]{pfb, b1, fumB, pitch, delta};
		tVarsN = new int[]{1, 1, 0, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Required thickness of end plate:   [t@e@] = ", " { 4 P@fb@.b@1@ / [!f!.F@ye@.P.(1 + !j!)] }^0.5^ = ", tFormu, utlty.Format0(treq, 0), " mm, *Cl. 13.5* ");
		// pryRatio collects the handbook prying ratios. Unlike maxRatio, it is merged into the
		// final utilization only when no stiffeners are required.
		float pryRatio = treq / fe;
		utlty.FormStr0(ref kC, aResult, "    [t@e@] / t@e@ = ", utlty.Format0(pryRatio, 2));
		if (fe > treq) {
			utlty.FormStr0(ref kC, aResult, " t@e@ &gt; [t@e@],  #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " t@e@ &le; [t@e@],  #No# (if stiffeners are added, this is not applicable, ignore this checking) ");
		}
		utlty.FormStr0(ref kC, aResult, "-");

		// Print Bolt Prying Action for Connection Capacity
		utlty.FormStr0(ref kC, aResult, " # Bolt Prying Action for Connection Capacity #  ");
		// k has units of mm^2 per kN, so k Trb / te^2 is dimensionless; with b1 = 29, P = 125 and
		// Fye = 350, k = 116000 / 39375 = 2.95.
		float kp = 4f * b1 * 1000.0f / (0.9f * pitch * fumB);
		iFormu = " 4 x b1 x 1,000 / (0.9 x P x fye) =";
		iVars = new string[]{"b1", "P", "fye"};
		nVars = new float[]{b1, pitch, fumB};
		tVarsN = new int[]{1, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " k = ", " 4 b@1@ (1,000) / (!f!.P.F@ye@) = ", tFormu, utlty.Format0(kp, 2));
		// Factored bolt tension is 0.75 x 0.8 x Fub x area in kN. For d0 = 22 and Fub = 825 the
		// area is 380.1 mm^2, so Trb = 0.6 x 825 x 380.1 / 1000 = 188.2 kN. Trb is reused by every
		// later bolt tension check.
		float trb = 0.6f * fumC * Mathf.PI * Pow0(fo, 2.0f) / 4000f;
		iFormu = "  0.75 x 0.8 x Fub x 3.14 x d0^2^ / 4,000 =";
		iVars = new string[]{"Fub", "d0"};
		nVars = new float[]{fumC, fo};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, "   Factored bolt tensile resistance:  T@rb@ = ", " 0.75!f!@b@.F@ub@.!p!.d@0@^2^ / 4 = ", tFormu, utlty.Format0(trb, 1), " kN, *Cl. 13.12.1.3* ");
		// A raw alpha below 0 is raised to 0 and one above 1 is lowered to 1 before it enters Fr,
		// so Fr stays between 4 te^2 / k and 4 te^2 (1 + delta) / k.
		float alpha = (kp * trb / Pow0(fe, 2f) - 1.0f) * a1 / (a1 + b1) / delta;
		iFormu = " (k x Trb / te^2^ - 1) x a1 / [(a1 + b1) x Fa] =";
		iVars = new string[]{"k", "Trb", "te", "a1", "b1", "Fa"};
		nVars = new float[]{kp, trb, fe, a1, b1, delta};
		tVarsN = new int[]{2, 1, 1, 1, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 6);
		utlty.FormStr0(ref kC, aResult, " !a! = ", " (k.T@rb@ / t@e@^2^ - 1).a@1@ / [(a@1@ + b@1@).!j!] = ", tFormu, utlty.Format0(alpha, 2));
		if (alpha < 0f) {
			alpha = 0.0f;
		}
		if (alpha > 1.0f) {
			alpha = 1.0f;
		}
		utlty.FormStr0(ref kC, aResult, " !a!  = ", utlty.Format0(alpha, 2), "   (0 &le; !a! &le;1) ");
		// Fr is the capacity of the four bolts around the tension flange including plate bending,
		// compared below with 4 Pfb.
		float fr = Pow0(fe, 2.0f) / kp * (1.0f + delta * alpha) * 4f;
		iFormu = " (te^2^ / k) x (1 + Fa x alf) x 4 =";
		iVars = new string[]{"k", "Fa", "alf", "te"};
		nVars = new float[]{kp, delta, alpha, fe};
		tVarsN = new int[]{2, 2, 2, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " F@r@ = ", " (t@e@^2^ / k).(1 + !j!.!a!).(4) = ", tFormu, utlty.Format0(fr, 1), " kN");
		if (fr > pfb * 4.0f) {
			utlty.FormStr0(ref kC, aResult, " F@r@ &ge; 4 P@fb@ ,   *connection capacity OK*");
		} else {
			utlty.FormStr0(ref kC, aResult, " F@r@ &lt; 4 P@fb@ ,  *connection capacity NOT  enough (if stiffeners are added, this is not applicable,ignore this checking) * ");
		}
		// The ratio 4 Pfb / Fr is kept only in pryRatio, since the report marks this check as not
		// applicable once stiffeners are added.
		ratio = pfb * 4.0f / fr;
		if (ratio <= 1.0f) {
			utlty.FormStr0(ref kC, aResult, " 4 P@fb@ / F@r@ = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " 4 P@fb@ / F@r@ = ", utlty.Format0(ratio, 2), "&gt; 1,     #No# (if stiffeners are added, this is not applicable,ignore this checking)  ");
		}
		if (ratio > pryRatio) {
			pryRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, "-");

		// Print Bolt Prying Action for 4 tensile bolts
		utlty.FormStr0(ref kC, aResult, "  # Bolt Prying Action for 4 tensile bolts # ");
		// Here alpha uses the applied Pfb instead of Trb and is clamped only at zero; Tfb then
		// adds the prying force to Pfb, and with alpha = 0 Tfb equals Pfb.
		alpha = (kp * pfb / Pow0(fe, 2f) - 1.0f) / delta;
		iFormu = " (k x Pfb / te^2^ - 1) / Fa =";
		iVars = new string[]{"k", "Pfb", "te", "Fa"};
		nVars = new float[]{kp, pfb, fe, delta};
		tVarsN = new int[]{2, 1, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " !a! = ", " (k.P@fb@ / t@e@^2^ - 1) / !j! = ", tFormu, utlty.Format0(alpha, 2));
		if (alpha < 0f) {
			alpha = 0.0f;
		}
		utlty.FormStr0(ref kC, aResult, " !a!  = ", utlty.Format0(alpha, 2), " (!a! &ge; 0) ");
		// Tfb = Pfb (1 + b1 delta alpha / (a1 (1 + delta alpha))); its ratio to Trb goes to
		// pryRatio only.
		float tfb = pfb * (1.0f + b1 * delta * alpha / a1 / (1f + delta * alpha));
		iFormu = " Pfb x {1 + b1 x Fa x alf / [a1 x (1 + Fa x alf)] } =";
		iVars = new string[]{"Pfb", "a1", "b1", "Fa", "alf"};
		nVars = new float[]{pfb, a1, b1, delta, alpha};
		tVarsN = new int[]{1, 1, 1, 2, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + b@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", tFormu, utlty.Format0(tfb, 1), " kN");
		ratio = tfb / trb;
		if (ratio <= 1.0f) {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &le; 1,  #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &gt; 1,    #No# (if stiffeners are added, this is not applicable, ignore this checking) ");
		}
		if (ratio > pryRatio) {
			pryRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, "-");

		// except 4 tensile bolts
		utlty.FormStr0(ref kC, aResult, "  # Bolt Strength except 4 tensile bolts # ");
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "  * Bolt shear Resistance * ");
		// Shear resistance per bolt, with 0.336 = 0.6 x 0.8 x 0.7 as printed; Fub = 825 and d0 =
		// 22 give 0.336 x 825 x 380.1 / 1000 = 105.4 kN.
		float vrb1 = 0.336f * fumC * Mathf.PI * Pow0(fo, 2.0f) / 4000f;
		iFormu = "  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
		iVars = new string[]{"Fub", "d0"};
		nVars = new float[]{fumC, fo};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, "Factored shear resistance per bolt:  V@rb1@ = ", " 0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", tFormu, utlty.Format0(vrb1, 1), " kN, *Cl. 13.12.1.2* ");
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "  * Bearing Resistance * ");
		// Bearing on the plate is 3 x 0.8 x te x d0 x Fue; te = 20, d0 = 22 and Fue = 450 give
		// 475.2 kN.
		float vrb2 = 2.4f * fe * fo * fu / 1000f;
		iFormu = " 3 x 0.8 x te x d0 x Fue /1,000 = ";
		iVars = new string[]{"te", "d0", "Fue"};
		nVars = new float[]{fe, fo, fu};
		tVarsN = new int[]{1, 1, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " V@rb2@ = ", " 3 !f!@br@. t@e@. d@0@. F@ue@  = ", tFormu, utlty.Format0(vrb2, 1), " kN, *Cl. 13.12.1.2* ");
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "  * Bolt Tear Out of Plate Edge * ");
		// Tear-out over the edge distance e_v on two planes, using the mean of Fye and Fue. With
		// e_v = 60, te = 20 and Fye = 350: 0.9 x 60 x 20 x 800 / 2000 = 432 kN.
		float vrb3 = 2f * 0.6f * 0.75f * platehh * fe * (fumB + fu) / 2000f;
		iFormu = " 2 x 0.6 x 0.75 x ev x te x (fye + Fue) / 2,000 = ";
		iVars = new string[]{"te", "Fue", "ev", "fye"};
		nVars = new float[]{fe, fu, platehh, fumB};
		tVarsN = new int[]{1, 0, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, "  V@rb3@ = ", " 2 (0.6)!f!@u@. e@v@ . t@e@. (F@y@ + F@ue@/2 = ", tFormu, utlty.Format0(vrb3, 1), " kN, *Cl. 13.11* ");
		// Vrb is the least of the shear, bearing and tear-out values.
		float vrb = vrb1;
		if (vrb2 < vrb) {
			vrb = vrb2;
		}
		if (vrb3 < vrb) {
			vrb = vrb3;
		}
		iFormu = " Min. [ Vrb1,  Vrb2, Vrb3] =";
		iVars = new string[]{"Vrb1", "Vrb2", "Vrb3"};
		nVars = new float[]{vrb1, vrb2, vrb3};
		tVarsN = new int[]{1, 1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@] = ", tFormu, utlty.Format0(vrb, 1), " kN");

		utlty.FormStr0(ref kC, aResult, "-");
		// Only axial tension puts these bolts in tension; compression or zero axial force gives
		// Tfb = 0.
		if (mef > 0f) {
			tfb = mef / ipara;
			iFormu = " Tf / n =";
			iVars = new string[]{"Tf", "n"};
			nVars = new float[]{mef, ipara};
			tVarsN = new int[]{1, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " Factored tensile load per bolt:  T@fb@ =  ", " T@f@ / n = ", tFormu, utlty.Format0(tfb, 1), " kN");
		} else {
			tfb = 0f;
			utlty.FormStr0(ref kC, aResult, " Factored tensile load per bolt:  T@fb@ =  0 ");
		}
		// Shear is shared by the bolts other than the four tension-flange bolts, so with n = 8
		// each takes Vf / 4. With n = 4 the divisor is zero and the float result is infinite, or
		// NaN when Vf is also 0.
		float vfb = minv / (ipara - 4);
		iFormu = "  Vf / (n - 4) =";
		iVars = new string[]{"Vf", "n"};
		nVars = new float[]{minv, ipara};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " Factored shear force per bolt:  V@fb@ = ", " V@f@ / (n - 4) = ", tFormu, utlty.Format0(vfb, 1), " kN");

		// Elliptical interaction of shear and tension per bolt; for example Vfb / Vrb = 0.6 and
		// Tfb / Trb = 0.5 give 0.36 + 0.25 = 0.61.
		ratio = Pow0(vfb / vrb, 2.0f) + Pow0(tfb / trb, 2.0f);
		iFormu = " (Vfb / Vrb)^2^ + (Tfb / Trb)^2^ =";
		iVars = new string[]{"Vfb", "Vrb", "Tfb", "Trb"};
		nVars = new float[]{vfb, vrb, tfb, trb};
		tVarsN = new int[]{1, 1, 1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^ = ", tFormu, utlty.Format0(ratio, 2));
		if (ratio <= 1f) {
			utlty.FormStr0(ref kC, aResult, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " (V@fb@ / V@rb@)^2^ + (T@fb@ / T@rb@)^2^  = ", utlty.Format0(ratio, 2), " &gt; 1,     #No# ");
		}
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}

		utlty.FormStr0(ref kC, aResult, "-");
		// End Plate Shear
		utlty.FormStr0(ref kC, aResult, "  # End Plate Shear #  ");
		// Gross shear yielding over two planes of he x te, with 1.188 = 2 x 0.9 x 0.66, and
		// rupture using the mean of Fye and Fue; the smaller value is the plate's shear
		// resistance.
		float wct = 1.188f * fe * plateh * fumB / 1000f;
		float wcV = 2f * 0.6f * 0.75f * fe * plateh * (fumB + fu) / 2000f;
		float fcx = wct;
		if (wcV < wct) {
			fcx = wcV;
		}
		iFormu = " 2 x 0.9 x te x he x( 0.66 x fye) / 1,000 =";
		iVars = new string[]{"te", "he", "fye"};
		nVars = new float[]{fe, plateh, fumB};
		tVarsN = new int[]{0, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " V@re1@ = ", " 2 !f!. t@e@ . h@e@ . (0.66 F@ye@) = ", tFormu, utlty.Format0(wct, 1), " kN, *Cl. 13.4.1.1* ");
		iFormu = " 2 x 0.6 x 0.75 x te x he x (fye + Fue) / 2,000 =";
		iVars = new string[]{"te", "he", "Fue", "fye"};
		nVars = new float[]{fe, plateh, fu, fumB};
		tVarsN = new int[]{0, 0, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " V@re2@ = ", " 2(0.6).!f!@u@. t@e@ . h@e@ .( F@ye@ + F@ue@)/2 = ", tFormu, utlty.Format0(wcV, 1), " kN, *Cl. 13.11* ");
		iFormu = " Min. [ Vre1,   Vre2] =";
		iVars = new string[]{"Vre1", "Vre2"};
		nVars = new float[]{wct, wcV};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " V@re@ = ", " Min. [ V@re1@,   V@re2@] = ", tFormu, utlty.Format0(fcx, 1), " kN");

		// Vf is checked against the whole plate, and the ratio joins maxRatio.
		ratio = minv / fcx;
		if (ratio <= 1f) {
			utlty.FormStr0(ref kC, aResult, " V@f@ / V@re@  = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " V@f@ / V@re@  = ", utlty.Format0(ratio, 2), " &gt; 1,     #No# ");
		}
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, "-");
		// End Plate Block Shear
		utlty.FormStr0(ref kC, aResult, "  #End Plate Block Shear Rupture Unity Check:# *Cl. 13.11* ");
		// Block shear per half plate: tension on the edge strip (be - g)/2 minus half a hole, and
		// shear on the full height he.
		float wu1 = fo + 2f;
		iFormu = "  d0 + 2 = ";
		iVars = new string[]{"d0"};
		nVars = new float[]{fo};
		tVarsN = new int[]{0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 1);
		utlty.FormStr0(ref kC, aResult, " d@h@ = ", " d@0@ + 2 = ", tFormu, utlty.Format0(wu1, 1), " mm");
		float leh = (plateplatew - gage) / 2.0f;
		iFormu = "  (be - g) / 2 = ";
		iVars = new string[]{"be", "g"};
		nVars = new float[]{plateplatew, gage};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " L@eh@ = ", " (b@e@ - g) / 2 = ", tFormu, utlty.Format0(leh, 1), " mm");
		float agv = plateh * fe;
		iFormu = "  he x te = ";
		iVars = new string[]{"he", "te"};
		nVars = new float[]{plateh, fe};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " Gross area in shear for block failure:   A@gv@ =  ", "h@e@ . t@e@ = ", tFormu, utlty.Format0(agv, 1), " mm^2^");
		float ant = leh * fe - wu1 * fe / 2.0f;
		iFormu = " Leh x te - dh x te / 2 =";
		iVars = new string[]{"Leh", "dh", "te"};
		nVars = new float[]{leh, wu1, fe};
		tVarsN = new int[]{1, 1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@e@ - d@h@ . t@e@ / 2 = ", tFormu, utlty.Format0(ant, 1), " mm^2^");
		// Vr = 0.75 [Ant Fue + 0.6 Agv (Fye + Fue)/2] / 1000 in kN, with Ut taken as 1.0 in the
		// formula.
		webdoublerba3 = 0.75f * (1f * ant * fu + 0.6f * agv * (fumB + fu) / 2.0f) / 1000.0f;
		iFormu = " 0.75 x [1.0 x Ant x Fue + 0.6 x Agv x (fye + Fue)/2 ] / 1,000 =";
		iVars = new string[]{"Ant", "Fue", "Agv", "fye"};
		nVars = new float[]{ant, fu, agv, fumB};
		tVarsN = new int[]{1, 0, 1, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " V@r@ = ", " !f!@u@ . [U@t@. A@nt@ . F@ue@ + 0.6 A@gv@ . (F@ye@ + F@ue@)/2 ] = ", tFormu, utlty.Format0(webdoublerba3, 1), " kN");
		// The check divides Vf by 2 Vr, counting one block on each side, and the ratio is shown to
		// three decimals before it joins maxRatio.
		ratio = minv / webdoublerba3 / 2.0f;
		iFormu = "  Vf / (2 x Vr) =";
		iVars = new string[]{"Vf", "Vr"};
		nVars = new float[]{minv, webdoublerba3};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " V@f@ / (2 V@r@) = ", tFormu, utlty.Format0(ratio, 3));
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, "-");

		// Check column thick of web
		utlty.FormStr0(ref kC, aResult, " #Check the thickness of column web:# ");
		utlty.FormStr0(ref kC, aResult, " Shear on the web = M@f@ / d@b@ + !a!@f@. T@f@ ");
		utlty.FormStr0(ref kC, aResult, "  Shear resistance of the web = !f!. d@c@. w@c@ (0.55) F@yc@ ");
		// Required column web thickness from panel shear. The numerator is the flange force Mf x
		// 1e6 / db in N plus half of Tf in N; Tf keeps its sign, so compression lowers it. The
		// denominator is 0.9 x 0.55 x dc x Fyc. For Mf = 200, Tf = 0, db = 400, dc = 300 and Fyc =
		// 350: 500000 / 51975 = 9.6 mm.
		float webdoublerwbb = (mep * 1000000.0f / db + axialFactor * mef * 1000f) / (0.495f * dc * fyc);
		iFormu = " (Mf x 10^6^ / db + Alfa x Tf x 10^3^) / (0.9 x dc x 0.55 x fyc) = ";
		iVars = new string[]{"Mf", "dc", "db", "fyc", "Alfa", "Tf"};
		nVars = new float[]{mep, dc, db, fyc, axialFactor, mef};
		tVarsN = new int[]{1, 0, 0, 0, 2, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 6);
		utlty.FormStr0(ref kC, aResult, " Column web thickness needed [w@c@] = ", " (M@f@/d@b@ + !a!@f@. T@f@) /[!f!. d@c@ (0.55) F@yc@] = ", tFormu, utlty.Format0(webdoublerwbb, 0), " mm");
		//doubler plate
		int webdoublerat;
		// A web thinner than required flags a doubler plate; webdoublerat records the result for
		// the closing message.
		if (wc < webdoublerwbb) {
			webdoublerat = 1;
			utlty.FormStr0(ref kC, aResult, "-");
			utlty.FormStr0(ref kC, aResult, "  w@c@ &lt; [w@c@], doubler plate (or diagonal stiffeners) is required. ");
			// Doubler dimensions are reported, not checked: the length runs between the beam
			// flanges and the width between the column k-lines.
			float webdoublerEd = db - tb * 2.0f;
			float webdoublerWdM = dc - kc * 2.0f;
			iFormu = " db - 2 x tb = ";
			iVars = new string[]{"db", "tb"};
			nVars = new float[]{db, tb};
			tVarsN = new int[]{1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, "  Length of plate:   L@p@ = ", " d@b@ - 2 t@b@ = ", tFormu, utlty.Format0(webdoublerEd, 1), " mm");
			iFormu = " dc - 2 x kc = ";
			iVars = new string[]{"dc", "kc"};
			nVars = new float[]{dc, kc};
			tVarsN = new int[]{1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, "  Width of the plate:  w@p@ = ", " d@c@ - 2 k@c@ = ", tFormu, utlty.Format0(webdoublerWdM, 1), " mm");
			utlty.FormStr0(ref kC, aResult, "  Thickness of plate:  t@p@ = ", tp.ToString(), " mm");
			utlty.FormStr0(ref kC, aResult, "  Specified minimum yielding strength of plate:   F@yp@ = ", fumB.ToString(), " MPa");
			utlty.FormStr0(ref kC, aResult, "-");
			utlty.FormStr0(ref kC, aResult, " Square weld around doubler plate with column flanges and the stiffeners. ");
			// The printed plug weld root depends only on column depth: 13 when dc exceeds 400 mm,
			// otherwise 10.
			if (dc > 400f) {
				utlty.FormStr0(ref kC, aResult, " Plug weld (diameter 13 convex) with root 13 at the center of plate is needed ");
			} else {
				utlty.FormStr0(ref kC, aResult, " Plug weld (diameter 13 convex) with root 10 at the center of plate is needed ");
			}
			utlty.FormStr0(ref kC, aResult, "-");
			// The doubler passes when its thickness, scaled by Fyp / Fyc, covers the missing web
			// thickness; the verdict is printed but does not enter maxRatio.
			if (tp * fumB / fyc >= webdoublerwbb - wc) {
				utlty.FormStr0(ref kC, aResult, "  t@p@ . F@yp@ / F@yc@ &ge; [w@c@] - w@c@ ,    #OK#");
			} else {
				utlty.FormStr0(ref kC, aResult, "  t@p@ . F@yp@ / F@yc@ &lt; [w@c@] - w@c@ ,     #No#");
			}
		} else {
			webdoublerat = 0;
			utlty.FormStr0(ref kC, aResult, "-");
			utlty.FormStr0(ref kC, aResult, "  w@c@ &ge; [w@c@], No doubler plate (or diagonal stiffeners) is required. ");
		}

		utlty.FormStr0(ref kC, aResult, "-");
		// check stiffeners
		utlty.FormStr0(ref kC, aResult, " #Check the stiffeners:# ");
		utlty.FormStr0(ref kC, aResult, "-");

		// The stiffener length spans the clear depth between the column flanges and its width runs
		// from the web face to the flange tip; Ls also sets the web slenderness in Br3 and the
		// stiffener buckling length.
		float stiffcc = dc - tc0 * 2.0f;
		iFormu = " (dc - 2 x tc) =";
		iVars = new string[]{"dc", "tc"};
		nVars = new float[]{dc, tc0};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, "  Length of stiffener:   L@s@ = ", " d@c@ - 2 t@c@ = ", tFormu, stiffcc.ToString(), " mm");
		float stiffbb = (bc - wc) / 2f;
		iFormu = " (bc - wc)/2 =";
		iVars = new string[]{"bc", "wc"};
		nVars = new float[]{bc, wc};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, "  Width of stiffener:   w@s@ = ", " (b@c@ - w@c@)/2 = ", tFormu, stiffbb.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Thickness of stiffener:  t@s@ = ", stiffs.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Specified minimum yielding strength of stiffener:      F@ys@ = ", fys.ToString(), " MPa");
		utlty.FormStr0(ref kC, aResult, "  Weld size between stiffener and column web:  w@3@ = ", stiffw3.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "  Weld size between stiffener and column flange:  w@4@ = ", stiffw4.ToString(), " mm");
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "  #The weld strength of 1mm leg size# (E480 Electrodes,  !f!@w@ = 0.67) ");
		// Weld metal strength per mm of length for a 1 mm leg, with 0.31737232 = 0.67 x 0.67 x
		// 0.707 as printed; Xu = 490 gives 155.5 N/mm. From here webdoublerba3 holds this value
		// for all stiffener weld checks.
		webdoublerba3 = 0.31737232f * fuw;
		utlty.FormStr0(ref kC, aResult, "  For weld metal:  V@r@ = ", " 0.67 !f!@w@.(1mm)(0.707). X@u@ = 0.67 x 0.67 x (1 x 0.707) x " + fuw.ToString() + " = ", utlty.Format0(webdoublerba3, 1), " N/mm, *Cl. 13.13.2.2* ");
		utlty.FormStr0(ref kC, aResult, "-");

		// The tension flange force Ft is Mf x 1000 / db, plus half of Tf when Tf is tensile; Mf =
		// 200 and db = 400 give 500 kN before the axial part.
		float thrustT;
		if (mef > 0f) {
			thrustT = mep * 1000f / db + axialFactor * mef;
			iFormu = "  Mf x 1,000 / db + Alfa x Tf =";
			iVars = new string[]{"Mf", "db", "Tf", "Alfa"};
			nVars = new float[]{mep, db, mef, axialFactor};
			tVarsN = new int[]{1, 0, 1, 2};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
			utlty.FormStr0(ref kC, aResult, "  The Thrust: F@t@ = ", " M@f@ / d@b@ + !a!@f@. T@f@ = ", tFormu, utlty.Format0(thrustT, 1), " kN");
		} else {
			thrustT = mep * 1000f / db;
			iFormu = "  Mf x 1,000 / db =";
			iVars = new string[]{"Mf", "db"};
			nVars = new float[]{mep, db};
			tVarsN = new int[]{1, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " The Thrust: F@t@ = ", " M@f@ / d@b@ = ", tFormu, utlty.Format0(thrustT, 1), " kN");
		}
		utlty.FormStr0(ref kC, aResult, "-");
		// for the column flange
		utlty.FormStr0(ref kC, aResult, "  # Bolt Prying Action for Column flanges #  ");
		// Column flange prying uses b from the web face to the gage line and a from the gage line
		// to the flange tip, capped at 1.25 b.
		bLen = (gage - wc) / 2f;
		iFormu = " (g - wc)/2 =";
		iVars = new string[]{"g", "wc"};
		nVars = new float[]{gage, wc};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " b = ", " (g - w@c@)/2 = ", tFormu, utlty.Format0(bLen, 0), " mm");
		b1 = bLen - fo / 2.0f;
		iFormu = " b - d0 / 2 =";
		iVars = new string[]{"b", "d0"};
		nVars = new float[]{bLen, fo};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " b@1@ = ", " b - d@0@ / 2 = ", tFormu, b1.ToString(), " mm");
		aLen = (bc - gage) / 2.0f;
		if (aLen > 1.25f * bLen) {
			aLen = 1.25f * bLen;
		}
		iFormu = " Min. [(bc - g)/2, 1.25 x b] =";
		iVars = new string[]{"g", "bc", "b"};
		nVars = new float[]{gage, bc, bLen};
		tVarsN = new int[]{0, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " a = ", " Min. [(b@c@ - g)/2 , 1.25 b] = ", tFormu, utlty.Format0(aLen, 0), " mm");
		a1 = aLen + fo / 2.0f;
		iFormu = "  a + d0 / 2 =";
		iVars = new string[]{"a", "d0"};
		nVars = new float[]{aLen, fo};
		tVarsN = new int[]{1, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, "     a@1@ = ", " a + d@0@ / 2 = ", tFormu, utlty.Format0(a1, 1), " mm");
		d1 = fo + 2f;
		iFormu = " d0 + 2 =";
		iVars = new string[]{"d0"};
		nVars = new float[]{fo};
		tVarsN = new int[]{0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 1);
		utlty.FormStr0(ref kC, aResult, " d@1@ = ", " d@0@ + 2 = ", tFormu, utlty.Format0(d1, 1), " mm");

		// From here pfb is Ft / 4, and that value stays in pfb for all yield-line checks below,
		// including the end-plate ones.
		pfb = thrustT / 4.0f;
		iFormu = "  Ft / 4 =";
		iVars = new string[]{"Ft"};
		nVars = new float[]{thrustT};
		tVarsN = new int[]{1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 1);
		utlty.FormStr0(ref kC, aResult, " Applied factored tensile load per bolt:  P@fb@ = ", " F@t@ / 4 = ", tFormu, utlty.Format0(pfb, 1), " kN");
		// The tributary length for a column flange bolt is s1 + s2, the spacing between the outer
		// and inner rows.
		pitch = plateplated + plateplates;
		delta = 1.0f - d1 / pitch;
		// The tcReq computed here is the value the stiffener decisions compare with tc0; it is
		// reassigned only in the yield-line block, after those decisions.
		float tcReq = Pow0(4.0f * pfb * 1000.0f * b1 / (0.9f * fyc * pitch * (1.0f + delta)), 0.5f);
		iFormu = " s1 + s2 =";
		iVars = new string[]{"s1", "s2"};
		nVars = new float[]{plateplated, plateplates};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " P = ", " s@1@ + s@2@ = ", tFormu, utlty.Format0(pitch, 0), " mm");
		iFormu = " 1 - d1 / P =";
		iVars = new string[]{"d1", "P"};
		nVars = new float[]{d1, pitch};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " !j! = ", " 1 - d@1@ / P = ", tFormu, utlty.Format0(delta, 2));
		iFormu = " {4 x Pfb x 1,000 x b1 / [0.9 x fyc x P x (1 + Fa)] }^0.5^  =";
		iVars = new string[]{"Pfb", "b1", "fyc", "P", "Fa"};
		nVars = new float[]{pfb, b1, fyc, pitch, delta};
		tVarsN = new int[]{1, 1, 0, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Required thickness of column flange:   [t@c@] = ", " { 4 P@fb@.b@1@ / [!f!.F@yc@.P.(1 + !j!)] }^0.5^ = ", tFormu, utlty.Format0(tcReq, 0), " mm, *Cl. 13.5* ");
		// The column flange ratio and the following bolt ratio go to pryRatio only.
		ratio = tcReq / tc0;
		if (ratio > pryRatio) {
			pryRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, " [t@c@] / t@c@ = ", utlty.Format0(ratio, 2));
		if (tc0 > tcReq) {
			utlty.FormStr0(ref kC, aResult, " t@c@ &gt; [t@c@],  #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " t@c@ &le; [t@c@],  #No#, (if stffeners are added, ignore this checking )");
		}
		utlty.FormStr0(ref kC, aResult, "-");

		// for tension bolts
		utlty.FormStr0(ref kC, aResult, "  * Bolt Prying Action for the tensile bolts * ");
		// k and alpha are recomputed with the column values P = s1 + s2, Fyc and tc in place of
		// the plate values.
		kp = 4.0f * b1 * 1000.0f / (0.9f * pitch * fyc);
		iFormu = " 4 x b1 x 1,000 / (0.9 x P x fyc) =";
		iVars = new string[]{"b1", "P", "fyc"};
		nVars = new float[]{b1, pitch, fyc};
		tVarsN = new int[]{1, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " k = ", " 4 b@1@ (1,000) / (!f!.P.F@yc@) = ", tFormu, utlty.Format0(kp, 2));
		// As for the plate, alpha is clamped only at zero; the resulting Tfb is checked against
		// the same Trb.
		alpha = (kp * pfb / Pow0(tc0, 2f) - 1.0f) / delta;
		iFormu = " (k x Pfb / tc^2^ - 1) / Fa =";
		iVars = new string[]{"k", "Pfb", "tc", "Fa"};
		nVars = new float[]{kp, pfb, tc0, delta};
		tVarsN = new int[]{2, 1, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " !a! = ", " (k.P@fb@ / t@c@^2^ - 1) / !j! = ", tFormu, utlty.Format0(alpha, 2));
		if (alpha < 0f) {
			alpha = 0.0f;
		}
		utlty.FormStr0(ref kC, aResult, " !a!  = ", utlty.Format0(alpha, 2), " (!a! &ge; 0) ");
		tfb = pfb * (1.0f + b1 * delta * alpha / a1 / (1f + delta * alpha));
		iFormu = " Pfb x {1 + b1 x Fa x alf / [a1 x (1 + Fa x alf)] }=";
		iVars = new string[]{"Pfb", "a1", "b1", "Fa", "alf"};
		nVars = new float[]{pfb, a1, b1, delta, alpha};
		tVarsN = new int[]{1, 1, 1, 2, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + b@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", tFormu, utlty.Format0(tfb, 1), " kN");
		ratio = tfb / trb;
		if (ratio <= 1.0f) {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &gt; 1,    #No# (if stffeners are added, ignore this checking ) ");
		}
		if (ratio > pryRatio) {
			pryRatio = ratio;
		}

		utlty.FormStr0(ref kC, aResult, "-");

		// column web region effect
		utlty.FormStr0(ref kC, aResult, " #Design the stiffeners under tension :# *Cl. 21.3* ");
		float webdoublerdb = 2.5f * (plateplated * 2f + tb);
		float fLpb = gage / 2.0f - fo / 4.0f - kb;
		float wbb = 1.36f * Pow0(fLpb / fo, 0.25f);
		iFormu = "  2.5 x (2 x s1 + tb) =";
		iVars = new string[]{"s1", "tb"};
		nVars = new float[]{plateplated, tb};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, "  b@s@ = ", " 2.5 (2 s@1@ + t@b@) = ", tFormu, utlty.Format0(webdoublerdb, 0), " mm");
		iFormu = " g / 2 - d0 / 4 - kb1 =";
		iVars = new string[]{"g", "d0", "kb1"};
		nVars = new float[]{gage, fo, kb};
		tVarsN = new int[]{0, 0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, "  p@e@ = ", " g/2 - d@0@ /4 - k@b1@ = ", tFormu, utlty.Format0(fLpb, 0), " mm");
		iFormu = " 1.36 x (pe / d0)^0.25^ =";
		iVars = new string[]{"pe", "d0"};
		nVars = new float[]{fLpb, fo};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " !a!@m@ = ", " 1.36(p@e@ / d@0@)^0.25^ = ", tFormu, utlty.Format0(wbb, 2));
		float webdoublerrr;
		// CheckExterior decides from the beam, column and end numbers. An exterior connection gets
		// half the interior flange resistance, through the 2,000 divisor in place of 1,000.
		if (CheckExterior(mMawc, mMc, mME)) {
			utlty.FormStr0(ref kC, aResult, "  * Exterior Connection and Top Flange of Beam in Tension, Reference:  2.2.9 of AISC Steel Design Guide 13* ");
			webdoublerrr = 0.9f * webdoublerdb / (wbb * fLpb) * Pow0(tc0, 2.0f) * fyc / 2000.0f;
			iFormu = " 0.9 x bs / (am x pe) x tc^2^ x fyc / 2,000 =";
			iVars = new string[]{"tc", "fyc", "bs", "am", "pe"};
			nVars = new float[]{tc0, fyc, webdoublerdb, wbb, fLpb};
			tVarsN = new int[]{1, 0, 0, 2, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
			utlty.FormStr0(ref kC, aResult, " Factored resistance for the column tension flange: T@r@ = ", " !f!. b@s@ / (!a!@m@. p@e@). t@c@^2^.F@yc@/2 = ", tFormu, utlty.Format0(webdoublerrr, 1), "  kN");
		} else {
			utlty.FormStr0(ref kC, aResult, "  * Interior Connection , Reference:  2.2.9 of AISC Steel Design Guide 13 * ");
			webdoublerrr = 0.9f * webdoublerdb / (wbb * fLpb) * Pow0(tc0, 2.0f) * fyc / 1000.0f;
			iFormu = " 0.9 x bs / (am x pe) x tc^2^ x fyc / 1,000 =";
			iVars = new string[]{"tc", "fyc", "bs", "am", "pe"};
			nVars = new float[]{tc0, fyc, webdoublerdb, wbb, fLpb};
			tVarsN = new int[]{1, 0, 0, 2, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
			utlty.FormStr0(ref kC, aResult, " Factored resistance for the column tension flange: T@r@ = ", " !f!. b@s@ / (!a!@m@. p@e@). t@c@^2^.F@yc@ = ", tFormu, utlty.Format0(webdoublerrr, 1), "  kN");
		}

		// Tension stiffeners are designed when the thrust exceeds Tr or the column flange is
		// thinner than tcReq; the same pair of conditions feeds stiffReq below. The three
		// stiffener resistances are the flange weld over 4 ws, stiffener yielding for two plates,
		// and the web weld over 4 Ls.
		if (thrustT > webdoublerrr || tc0 < tcReq) {
			// design stiffeners under tension
			float ts1 = 4f * stiffbb * webdoublerba3 * stiffw4 / 1000.0f;
			iFormu = " 4 x ws x Vr x w4 /1,000 =";
			iVars = new string[]{"w4", "Vr", "ws"};
			nVars = new float[]{stiffw4, webdoublerba3, stiffbb};
			tVarsN = new int[]{0, 1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, "  Weld resistance between top stiffener and column flange: T@s1@ = ", " 4 w@s@. V@r@. w@4@ = ", tFormu, utlty.Format0(ts1, 1), " kN");
			float ts2 = 0.9f * stiffs * stiffbb * fys * 2.0f / 1000f;
			iFormu = "  2(0.9 x ts x ws x fys) / 1,000 =";
			iVars = new string[]{"ts", "ws", "fys"};
			nVars = new float[]{stiffs, stiffbb, fys};
			tVarsN = new int[]{1, 1, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, " Tensile resistance of top stiffener  T@s2@ = ", " 2(!f!. t@s@. w@s@. F@ys@) = ", tFormu, utlty.Format0(ts2, 1), " kN, *Cl. 13.2* ");
			float ts3 = 4f * stiffcc * webdoublerba3 * stiffw3 / 1000.0f;
			iFormu = " 4 x Ls x Vr x w3 /1,000 =";
			iVars = new string[]{"w3", "Vr", "Ls"};
			nVars = new float[]{stiffw3, webdoublerba3, stiffcc};
			tVarsN = new int[]{0, 1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, "  Weld resistance between top stiffener and column web: T@s3@ = ", " 4 L@s@. V@r@. w@3@ = ", tFormu, utlty.Format0(ts3, 1), " kN");
			// The least of Ts1, Ts2 and Ts3 is added to Tr to give the combined resistance.
			float tsMin = ts1;
			if (ts2 < tsMin) {
				tsMin = ts2;
			}
			if (ts3 < tsMin) {
				tsMin = ts3;
			}
			iFormu = " Min. [ Ts1,  Ts2, Ts3] =";
			iVars = new string[]{"Ts1", "Ts2", "Ts3"};
			nVars = new float[]{ts1, ts2, ts3};
			tVarsN = new int[]{1, 1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, " The column web resistance:  T@s@ = ", " Min. [ T@s1@,  T@s2@, T@s3@] = ", tFormu, utlty.Format0(tsMin, 1), " kN");
			// This Ft / (Tr + Ts) ratio is printed, but ratio is overwritten by Ft / Tr0 further
			// down, so that later value is the one that reaches maxRatio.
			ratio = thrustT / (webdoublerrr + tsMin);
			if (ratio <= 1.0f) {
				utlty.FormStr0(ref kC, aResult, " F@t@ / (T@r@ + T@s@)  = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
			} else {
				utlty.FormStr0(ref kC, aResult, " F@t@ / (T@r@ + T@s@)  = ", utlty.Format0(ratio, 2), " &gt; 1,    #NO# ");
			}
			utlty.FormStr0(ref kC, aResult, " tensile stiffeners are required");
			utlty.FormStr0(ref kC, aResult, " -");
			utlty.FormStr0(ref kC, aResult, " *The following from AISC Steel Design Guide 4* ");
			// Design Guide 4 inputs: outer and inner bolt distances, heights h0 = dc + s1 and h1 =
			// dc - s2, and s, half the square root of bc x g.
			float webdoublerVolM = plateplated;
			float webdoublerVolM2 = plateplates;
			utlty.FormStr0(ref kC, aResult, " p@s0@ = s@1@ = ", utlty.Format0(webdoublerVolM, 0), " mm");
			utlty.FormStr0(ref kC, aResult, " p@si@ = s@2@ = ", utlty.Format0(webdoublerVolM2, 0), " mm");
			float webdoublerVolM3 = dc + plateplated;
			iFormu = "  dc + s1 =";
			iVars = new string[]{"dc", "s1"};
			nVars = new float[]{dc, plateplated};
			tVarsN = new int[]{0, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " h@0@ = ", " d@c@ + s@1@ = ", tFormu, utlty.Format0(webdoublerVolM3, 0), " mm");
			float webdoublerVolM4 = dc - plateplates;
			iFormu = "  dc - s2 =";
			iVars = new string[]{"dc", "s2"};
			nVars = new float[]{dc, plateplates};
			tVarsN = new int[]{0, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " h@1@ = ", " d@c@ - s@2@ = ", tFormu, utlty.Format0(webdoublerVolM4, 0), " mm");
			float sHalf = Pow0(bc * gage, 0.5f) / 2.0f;
			iFormu = "  (bc x g)^.5^ /2 =";
			iVars = new string[]{"bc", "g"};
			nVars = new float[]{bc, gage};
			tVarsN = new int[]{0, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " s = ", " (b@c@ . g)^0.5^ / 2 = ", tFormu, utlty.Format0(sHalf, 0), " mm");
			// Yield-line parameter Yc in mm, combining both bolt rows; Tr0 then turns it into a
			// flange capacity 0.9 Fyc tc^2 Yc / (dc - tc), with the 0.001 giving kN.
			float webdoublerL = bc * (webdoublerVolM4 * (1.0f / sHalf + 1.0f / webdoublerVolM2) + webdoublerVolM3 * (1.0f / sHalf + 1.0f / webdoublerVolM)) / 2.0f + 2.0f * (webdoublerVolM4 * (sHalf + webdoublerVolM2) + webdoublerVolM3 * (sHalf + webdoublerVolM)) / gage;
			iFormu = "  bc x [h1 x (1/s + 1/psi) + h0 x (1/s + 1/ps0)]/2 + 2 x [h1 x (s + psi)+ h0 x (s + ps0)]/g =";
			iVars = new string[]{"bc", "h1", "h0", "ps0", "psi", "s", "g"};
			nVars = new float[]{bc, webdoublerVolM4, webdoublerVolM3, webdoublerVolM, webdoublerVolM2, sHalf, gage};
			tVarsN = new int[]{0, 0, 0, 0, 0, 0, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 7);
			utlty.FormStr0(ref kC, aResult, " Y@c@ = ", " b@c@ .[h@1@ .(1/s + 1/p@si@) + h@0@ .(1/s + 1/p@s0@)]/2 + 2[h@1@ .(s + p@si@)+ h@0@ .(s + p@s0@)]/g = ", tFormu, utlty.Format0(webdoublerL, 0), " mm");
			// For example Fyc = 350, tc = 15, Yc = 2000 and dc = 300 give 0.9 x 350 x 225 x 2000 x
			// 0.001 / 285 = 497.4 kN.
			float webdoublerwwfc = 0.9f * fyc * Pow0(tc0, 2.0f) * webdoublerL * 0.001f / (dc - tc0);
			iFormu = "  0.9 x Fyc x tc^2^ x Yc x 0.001 / (dc - tc) =";
			iVars = new string[]{"dc", "Fyc", "tc", "Yc"};
			nVars = new float[]{dc, fyc, tc0, webdoublerL};
			tVarsN = new int[]{0, 0, 0, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
			utlty.FormStr0(ref kC, aResult, " T@r0@ = ", " !f!. F@yc@ . t@c@^2^ . Y@c@ / (d@c@ - t@c@) = ", tFormu, utlty.Format0(webdoublerwwfc, 0), " kN");
			ratio = thrustT / webdoublerwwfc;
			utlty.FormStr0(ref kC, aResult, " F@t@ / T@r0@ = ", utlty.Format0(ratio, 2));
			// The flange verdict here is text only; the ratio Ft / Tr0 is what is tracked.
			if (webdoublerwwfc <= thrustT) {
				utlty.FormStr0(ref kC, aResult, " T@r0@ &le; F@t@, <b> column flange thickness is NOT enough, change column size </b>");
			} else {
				utlty.FormStr0(ref kC, aResult, " T@r0@ &gt; F@t@, <b> column flange thickness is enough</b>");
			}
		} else {
			// In this branch Ft <= Tr, so with positive Tr the ratio is at most 1 and the printed
			// OK agrees with it.
			ratio = thrustT / webdoublerrr;
			utlty.FormStr0(ref kC, aResult, "   F@t@ / T@r@  = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
			utlty.FormStr0(ref kC, aResult, " T@r@ &gt; F@t@, then, tensile stiffeners are not required");
		}
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, "-");
		// design stiffeners under compression
		utlty.FormStr0(ref kC, aResult, " #Design the stiffeners under compression :# *Cl. 21.3* ");
		// The compression thrust mirrors the tension thrust: with tensile Tf only the moment part
		// acts, and with compressive or zero Tf half of |Tf| is added.
		float webdoublerku;
		if (mef > 0.0f) {
			webdoublerku = mep * 1000f / db;
			iFormu = "  Mf x 1,000 / db =";
			iVars = new string[]{"Mf", "db"};
			nVars = new float[]{mep, db};
			tVarsN = new int[]{1, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " The Thrust: F@c@ = ", " M@f@ / d@b@ = ", tFormu, utlty.Format0(webdoublerku, 1), " kN");
		} else {
			webdoublerku = mep * 1000f / db + axialFactor * Mathf.Abs(mef);
			iFormu = "  Mf x 1,000 / db + Alfa x |Tf| =";
			iVars = new string[]{"Mf", "db", "Tf", "Alfa"};
			nVars = new float[]{mep, db, mef, axialFactor};
			tVarsN = new int[]{1, 0, 1, 2};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
			utlty.FormStr0(ref kC, aResult, " The Thrust: F@c@ = ", " M@f@ / d@b@ + !a!@f@. |T@f@| = ", tFormu, utlty.Format0(webdoublerku, 1), " kN");
		}

		// column web buckling
		float webdoublerct, webdoublerqq, webdoublerqc;
		// Exterior bearing length is te + tb + 4 tc with factor 0.75, interior is 2 te + tb + 10
		// tc with 0.8. The constants 0.45000002 and 1.1600001 are the products 0.6 x 0.75 and 1.45
		// x 0.8 printed beside them, and 512 is 640,000 x 0.8 / 1,000.
		if (CheckExterior(mMawc, mMc, mME)) {
			utlty.FormStr0(ref kC, aResult, "  * Exterior Connection and Top Flange of Beam in Compression * ");
			utlty.FormStr0(ref kC, aResult, "-");
			webdoublerct = 0.75f * wc * (2.0f * fe / 2.0f + tb + 4.0f * tc0) * fyc / 1000f;
			iFormu = " 0.75 x wc x (2 x te/2 + tb + 4 x tc) x fyc / 1,000 =";
			iVars = new string[]{"wc", "tb", "tc", "fyc", "te"};
			nVars = new float[]{wc, tb, tc0, fyc, fe};
			tVarsN = new int[]{1, 1, 1, 0, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
			utlty.FormStr0(ref kC, aResult, "  Column web yielding:  B@r1@ = ", " !f!@be@.w@c@.(2t@e@/2 + t@b@ + 4 t@c@).F@yc@ = ", tFormu, utlty.Format0(webdoublerct, 1), " kN");
			// Br2 depends only on the web thickness squared and sqrt(Fyc E), not on bearing
			// length.
			webdoublerqq = 0.45000002f * Pow0(wc, 2.0f) * Pow0(fyc * Es, 0.5f) / 1000f;
			iFormu = " 0.6 x 0.75 x wc^2^ x (fyc x Es0)^0.5^ /1,000 =";
			iVars = new string[]{"wc", "Es0", "fyc"};
			nVars = new float[]{wc, Es, fyc};
			tVarsN = new int[]{1, 0, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, "  Column web buckling:  B@r2@ = ", " (0.6). !f!@be@ . w@c@^2^ . (F@yc@ . E)^0.5^  = ", tFormu, utlty.Format0(webdoublerqq, 1), " kN");
			// Br3 falls with the square of Ls / wc, so doubling the web slenderness quarters this
			// resistance.
			webdoublerqc = 512f * wc * (2.0f * fe / 2.0f + tb + 4.0f * tc0) / Pow0(stiffcc / wc, 2.0f);
			iFormu = " 640,000 x 0.8 x wc x (2 x te/2 + tb + 4 x tc) /[1,000 x (Ls / wc)^2^] =";
			iVars = new string[]{"wc", "tb", "tc", "Ls", "te"};
			nVars = new float[]{wc, tb, tc0, stiffcc, fe};
			tVarsN = new int[]{1, 1, 1, 0, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
			utlty.FormStr0(ref kC, aResult, "  B@r3@ = ", " 640,000 !f!@bi@. w@c@.(2t@e@/2 + t@b@ + 4 t@c@)/(L@s@/w@c@)^2^ = ", tFormu, utlty.Format0(webdoublerqc, 1), " kN");
		} else {
			utlty.FormStr0(ref kC, aResult, " * Interior Connection * ");
			utlty.FormStr0(ref kC, aResult, "-");
			webdoublerct = 0.8f * wc * (2.0f * fe + tb + 10.0f * tc0) * fyc / 1000.0f;
			iFormu = " 0.8 x wc x (2 x te + tb + 10 x tc) x fyc / 1,000 =";
			iVars = new string[]{"wc", "tb", "tc", "fyc", "te"};
			nVars = new float[]{wc, tb, tc0, fyc, fe};
			tVarsN = new int[]{1, 1, 1, 0, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
			utlty.FormStr0(ref kC, aResult, "  Column web yielding:  B@r1@ = ", " !f!@bi@. w@c@.(2t@e@ + t@b@ + 10 t@c@).F@yc@ = ", tFormu, utlty.Format0(webdoublerct, 1), " kN");
			webdoublerqq = 1.1600001f * Pow0(wc, 2.0f) * Pow0(fyc * Es, 0.5f) / 1000f;
			iFormu = " 1.45 x 0.8 x wc^2^ x (fyc x Es0)^0.5^ /1,000 =";
			iVars = new string[]{"wc", "Es0", "fyc"};
			nVars = new float[]{wc, Es, fyc};
			tVarsN = new int[]{1, 0, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, " Column web buckling:  B@r2@ = ", " (1.45). !f!@bi@ . w@c@^2^ . (F@yc@ . E)^0.5^  = ", tFormu, utlty.Format0(webdoublerqq, 1), " kN");
			// The interior Br3 uses the longer interior bearing length, so for the same column it
			// exceeds the exterior value.
			webdoublerqc = 512f * wc * (2.0f * fe + tb + 10.0f * tc0) / Pow0(stiffcc / wc, 2.0f);
			iFormu = " 640,000 x 0.8 x wc x (2 x te + tb + 10 x tc) /[1,000 x (Ls / wc)^2^] =";
			iVars = new string[]{"wc", "tb", "tc", "Ls", "te"};
			nVars = new float[]{wc, tb, tc0, stiffcc, fe};
			tVarsN = new int[]{1, 1, 1, 0, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
			utlty.FormStr0(ref kC, aResult, " B@r3@ = ", " 640,000 !f!@bi@. w@c@.(2t@e@ + t@b@ + 10 t@c@)/(L@s@/w@c@)^2^ = ", tFormu, utlty.Format0(webdoublerqc, 1), " kN");
		}

		// Br is the least of web yielding, crippling and buckling.
		float wu;
		if (webdoublerqq < webdoublerct) {
			wu = webdoublerqq;
		} else {
			wu = webdoublerct;
		}
		if (webdoublerqc < wu) {
			wu = webdoublerqc;
		}
		iFormu = " Min. [ Br1,  Br2, Br3] =";
		iVars = new string[]{"Br1", "Br2", "Br3"};
		nVars = new float[]{webdoublerct, webdoublerqq, webdoublerqc};
		tVarsN = new int[]{1, 1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " The column web resistance:  B@r@ = ", " Min. [ B@r1@,  B@r2@, B@r3@] = ", tFormu, utlty.Format0(wu, 1), " kN");

		utlty.FormStr0(ref kC, aResult, "-");
		// Compression stiffeners are designed only when Fc exceeds Br. Cs1 and Cs2 each add Br to
		// a stiffener contribution, and Cs3 treats the stiffener as a column.
		if (webdoublerku > wu) {
			// Cs1 adds the web weld of the lower stiffener, 4 Ls Vr w3 with Vr the 1 mm-leg
			// strength in N/mm, converted to kN.
			float cs1 = 4f * stiffcc * webdoublerba3 * stiffw3 / 1000.0f + wu;
			iFormu = " 4 x Ls x Vr x w3 /1,000 + Br =";
			iVars = new string[]{"w3", "Vr", "Ls", "Br"};
			nVars = new float[]{stiffw3, webdoublerba3, stiffcc, wu};
			tVarsN = new int[]{0, 1, 1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
			utlty.FormStr0(ref kC, aResult, " Resistance based on weld between lower stiffener and column web: C@s1@ = 4 L@s@.V@r@.w@3@ + B@r@ = ", tFormu, utlty.Format0(cs1, 1), " kN");
			// 2.6999998 is 2 x 0.9 x 1.5, as printed, for bearing of the two stiffener halves.
			float cs2 = 2.6999998f * fys * stiffbb * stiffs / 1000.0f + wu;
			iFormu = " 2 x 0.9 x 1.5 x fys x ws x ts /1,000 + Br =";
			iVars = new string[]{"ws", "fys", "ts", "Br"};
			nVars = new float[]{stiffbb, fys, stiffs, wu};
			tVarsN = new int[]{0, 0, 1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
			utlty.FormStr0(ref kC, aResult, " Resistance based on bearing of stiffeners: C@s2@ = 2 !f! (1.5) f@ys@. w@s@ . t@s@ + B@r@ = ", tFormu, utlty.Format0(cs2, 1), " kN, *Cl. 13.10(a)* ");

			utlty.FormStr0(ref kC, aResult, "-");

			//compression stiff
			float compression;
			// Effective column area is the two stiffeners plus a web strip of 12 wb^2 for exterior
			// or 25 wb^2 for interior connections.
			if (CheckExterior(mMawc, mMc, mME)) {
				compression = 12.0f * Pow0(wb, 2.0f) + stiffs * stiffbb * 2.0f;
				iFormu = " 12 x wb^2^ + 2 x ts x ws =";
				iVars = new string[]{"ts", "ws", "wb"};
				nVars = new float[]{stiffs, stiffbb, wb};
				tVarsN = new int[]{1, 0, 1};
				tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
				utlty.FormStr0(ref kC, aResult, " Effective area:  A@e@ = ", " 12 w@b@^2^ + 2 t@s@.w@s@ = ", tFormu, utlty.Format0(compression, 0), " mm^2^");
			} else {
				compression = 25.0f * Pow0(wb, 2.0f) + stiffs * stiffbb * 2.0f;
				iFormu = " 25 x wb^2^ + 2 x ts x ws =";
				iVars = new string[]{"ts", "ws", "wb"};
				nVars = new float[]{stiffs, stiffbb, wb};
				tVarsN = new int[]{1, 0, 1};
				tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
				utlty.FormStr0(ref kC, aResult, "     Effective area:  A@e@ = ", " 25 w@b@^2^ + 2 t@s@.w@s@ = ", tFormu, utlty.Format0(compression, 0), " mm^2^");
			}

			// Is is taken over the full width 2 ws + wb; r = sqrt(Is / Ae), and KL / r uses K =
			// 0.75 with length Ls.
			float webdoublerfac2 = stiffs * Pow0(stiffbb * 2.0f + wb, 3.0f) / 12.0f; // moment of inertia Is
			float webdoublerwbbr = Pow0(webdoublerfac2 / compression, 0.5f);  //.This is the radius of gyration, r.
			float webdoublerzc = 0.75f * stiffcc / webdoublerwbbr;
			iFormu = " ts x (2 x ws + wb)^3^ / 12 =";
			iVars = new string[]{"ts", "ws", "wb"};
			nVars = new float[]{stiffs, stiffbb, wb};
			tVarsN = new int[]{1, 0, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, " Moment of inertia of effective section:  I@s@ = ", " t@s@.(2 w@s@ + w@b@)^3^ / 12 = ", tFormu, utlty.Format0(webdoublerfac2, 1), " mm^4^");
			iFormu = " (Is0 / Ae)^0.5^ =";
			iVars = new string[]{"Is0", "Ae"};
			nVars = new float[]{webdoublerfac2, compression};
			tVarsN = new int[]{1, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " !g! = ", " (I@s@ / A@e@)^0.5^ = ", tFormu, utlty.Format0(webdoublerwbbr, 0), " mm");
			iFormu = " 0.75 x Ls / r =";
			iVars = new string[]{"Ls", "r"};
			nVars = new float[]{stiffcc, webdoublerwbbr};
			tVarsN = new int[]{1, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " !r! = ", " 0.75 L@s@ / !g! = ", tFormu, utlty.Format0(webdoublerzc, 1));
			// lambda = (KL / r) sqrt(Fys / (pi^2 E)), with 9.869605 as pi^2. Cs3 = 0.9 Ae Fys (1 +
			// lambda^2.68)^(-1/1.34) / 1000, with -0.74626863 = -1/1.34. For lambda = 0.2 the
			// reduction factor is about 0.99.
			float webdoublerlam1 = webdoublerzc * Pow0(fys / (9.869605f * Es), 0.5f);
			float cs3 = 0.9f * compression * fys / 1000f * Pow0(1f + Pow0(webdoublerlam1, 2.68f), -0.74626863f);
			utlty.FormStr0(ref kC, aResult, " - ");
			iFormu = " lam x [fys / (3.14^2^ x Es0)]^0.5^ =";
			iVars = new string[]{"lam", "fys", "Es0"};
			nVars = new float[]{webdoublerzc, fys, Es};
			tVarsN = new int[]{1, 0, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, " !l! = ", " !r!.[F@ys@ / (!p!^2^.E)]^0.5^ = ", tFormu, utlty.Format0(webdoublerlam1, 2));
			iFormu = " 0.9 x Ae x fys x [1 + lam1^2.68^ ]^-1/1.34^ / 1,000 =";
			iVars = new string[]{"lam1", "fys", "Ae"};
			nVars = new float[]{webdoublerlam1, fys, compression};
			tVarsN = new int[]{2, 0, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, " Compressive resistance of lower stiffeners:  C@s3@ = ", " !f!. A@e@. F@ys@.(1 + !l!^2.68^)^-1/1.34^ = ", tFormu, utlty.Format0(cs3, 1), " kN, *Cl. 13.3.1* ");

			float csMin = cs1;
			if (cs2 < csMin) {
				csMin = cs2;
			}
			if (cs3 < csMin) {
				csMin = cs3;
			}
			iFormu = " Min. [ Cs1,  Cs2, Cs3] =";
			iVars = new string[]{"Cs1", "Cs2", "Cs3"};
			nVars = new float[]{cs1, cs2, cs3};
			tVarsN = new int[]{1, 1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
			utlty.FormStr0(ref kC, aResult, " The column web resistance:  C@s@ = ", " Min. [ C@s1@,  C@s2@,  C@s3@] = ", tFormu, utlty.Format0(csMin, 1), " kN");
			// Fc is checked against the least of Cs1, Cs2 and Cs3, and this ratio then joins
			// maxRatio.
			ratio = webdoublerku / csMin;
			if (ratio <= 1.0f) {
				utlty.FormStr0(ref kC, aResult, "   F@c@ / C@s@  = ", utlty.Format0(ratio, 2), " &le; 1,   #OK# ");
			} else {
				utlty.FormStr0(ref kC, aResult, "   F@c@ / C@s@  = ", utlty.Format0(ratio, 2), " &gt; 1,   #No#");
			}
			utlty.FormStr0(ref kC, aResult, "  compression stiffeners are required");
		} else {
			// In this branch Fc <= Br, so the printed OK holds whenever Br is positive.
			ratio = webdoublerku / wu;
			utlty.FormStr0(ref kC, aResult, "   F@c@ / B@r@  = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
			utlty.FormStr0(ref kC, aResult, "  compression stiffeners are not required");
		}
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}

		// stiffener width-to-thickness check
		int stiffReq;
		// stiffReq is set when either stiffener design above ran. It switches the column flange
		// yield-line Pe2 formulas and decides whether pryRatio is merged at the end.
		if (webdoublerku > wu || thrustT > webdoublerrr || tc0 < tcReq) {
			stiffReq = 1;
			utlty.FormStr0(ref kC, aResult, "-");
			// The stiffener width-to-thickness limit is 170 / sqrt(Fys), for example 9.09 for 350
			// MPa; it is reported only and is not in maxRatio.
			float wsLimit = 170.0f / Pow0(fys, 0.5f);
			float wsRatio = stiffbb / stiffs;
			if (wsRatio <= wsLimit) {
				utlty.FormStr0(ref kC, aResult, " w@s@ / t@s@ = ", utlty.Format0(wsRatio, 1) + " &le; 170/F@ys@^0.5^ = " + utlty.Format0(wsLimit, 1) + " #OK#");
			} else {
				utlty.FormStr0(ref kC, aResult, " w@s@ / t@s@ = ", utlty.Format0(wsRatio, 1) + " &gt; 170/F@ys@^0.5^ = " + utlty.Format0(wsLimit, 1) + " #No#");
			}
		} else {
			stiffReq = 0;
		}

		// yield line component method for bolted flange connections
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "  # The Following is from Engineering Journal 2011 by by Bo Dowswell: A Yield Line Component Method for Bolted Flange Connections  #  ");
		// Outside bolt Prying for End plate
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "  <u> Outside Bolt Prying Action for End Plate Bending </u>  ");
		// The yield-line blocks recompute b, a, P and the prying chain for each bolt row, and each
		// ratio goes straight into maxRatio whatever stiffReq is.
		bLen = plateplated;
		utlty.FormStr0(ref kC, aResult, " b = s@1@ = ", utlty.Format0(bLen, 0), " mm");
		b1 = bLen - fo / 2.0f;
		iFormu = " b - d0 / 2 =";
		iVars = new string[]{"b", "d0"};
		nVars = new float[]{bLen, fo};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " b@1@ = ", " b - d@0@ / 2 = ", tFormu, utlty.Format0(b1, 1), " mm");
		aLen = platehh;
		if (aLen > 1.25f * bLen) {
			aLen = 1.25f * bLen;
		}
		utlty.FormStr0(ref kC, aResult, " a = Min. [e@v@, 1.25 b] = ", utlty.Format0(aLen, 0), " mm");
		a1 = aLen + fo / 2.0f;
		iFormu = "  a + d0 / 2 =";
		iVars = new string[]{"a", "d0"};
		nVars = new float[]{aLen, fo};
		tVarsN = new int[]{1, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " a@1@ = ", " a + d@0@ / 2 = ", tFormu, utlty.Format0(a1, 1), " mm");
		d1 = fo + 2f;
		iFormu = " d0 + 2 =";
		iVars = new string[]{"d0"};
		nVars = new float[]{fo};
		tVarsN = new int[]{0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 1);
		utlty.FormStr0(ref kC, aResult, " d@1@ = ", " d@0@ + 2 = ", tFormu, utlty.Format0(d1, 1), " mm");
		// P
		float webdoublerba0, webdoublerba00;
		// The effective width on each side of the outer bolt is 2 sqrt(b (b + a)) unless the space
		// available, g/2 toward the web, is smaller. With b = 40 and a = 50 this is 2 sqrt(3600) =
		// 120 mm, so g = 100 gives Pe1 = 50.
		if (gage / 2f >= 2f * Pow0(bLen * (bLen + aLen), 0.5f)) {
			webdoublerba0 = 2f * Pow0(bLen * (bLen + aLen), 0.5f);
			iFormu = " 2 x [b x (b + a)]^0.5^ =";
			iVars = new string[]{"b", "a"};
			nVars = new float[]{bLen, aLen};
			tVarsN = new int[]{1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " g/2 >= 2 [b .(b + a)]^0.5^:  P@e1@ = ", " 2 [b .(b + a)]^0.5^ = ", tFormu, utlty.Format0(webdoublerba0, 1), " mm");
		} else {
			webdoublerba0 = gage / 2f;
			iFormu = " g / 2 =";
			iVars = new string[]{"g"};
			nVars = new float[]{gage};
			tVarsN = new int[]{0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 1);
			utlty.FormStr0(ref kC, aResult, " g/2 < 2 [b .(b + a)]^0.5^: P@e1@ = ", " g / 2 = ", tFormu, utlty.Format0(webdoublerba0, 1), " mm");
		}
		// Toward the plate edge the space available is (be - g)/2, with the same cap of 2 sqrt(b
		// (b + a)).
		if ((plateplatew - gage) / 2f >= 2f * Pow0(bLen * (bLen + aLen), 0.5f)) {
			webdoublerba00 = 2f * Pow0(bLen * (bLen + aLen), 0.5f);
			iFormu = " 2 x [b x (b + a)]^0.5^ =";
			iVars = new string[]{"b", "a"};
			nVars = new float[]{bLen, aLen};
			tVarsN = new int[]{1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " (b@e@ - g)/2 >= 2 [b .(b + a)]^0.5^:  P@e2@ = ", " 2 [b .(b + a)]^0.5^ = ", tFormu, utlty.Format0(webdoublerba00, 1), " mm");
		} else {
			webdoublerba00 = (plateplatew - gage) / 2f;
			iFormu = " (be - g) / 2 =";
			iVars = new string[]{"be", "g"};
			nVars = new float[]{plateplatew, gage};
			tVarsN = new int[]{1, 0};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " (b@e@ - g)/2 < 2 [b .(b + a)]^0.5^:  P@e2@ = ", " (b@e@ - g) / 2 = ", tFormu, utlty.Format0(webdoublerba00, 1), " mm");
		}
		pitch = webdoublerba0 + webdoublerba00;
		iFormu = " Pe1 + Pe2 =";
		iVars = new string[]{"Pe1", "Pe2"};
		nVars = new float[]{webdoublerba0, webdoublerba00};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " P = ", " P@e1@ + P@e2@ = ", tFormu, utlty.Format0(pitch, 0), " mm");

		// delta here uses the yield-line P, so it differs from the handbook block's be / 2 value.
		delta = 1.0f - d1 / pitch;
		iFormu = " 1 - d1 / P =";
		iVars = new string[]{"d1", "P"};
		nVars = new float[]{d1, pitch};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " !j! = ", " 1 - d@1@ / P = ", tFormu, utlty.Format0(delta, 2));

		// The thickness, k, alpha and Tfb formulas match the handbook prying block, now with the
		// yield-line P and with Pfb = Ft / 4.
		treq = Pow0(4.0f * pfb * 1000.0f * b1 / (0.9f * fumB * pitch * (1.0f + delta)), 0.5f);
		iFormu = " {4 x Pfb x 1,000 x b1 / [0.9 x fye x P x (1 + Fa)] }^0.5^  =";
		iVars = new string[]{"Pfb", "b1", "fye", "P", "Fa"};
		nVars = new float[]{pfb, b1, fumB, pitch, delta};
		tVarsN = new int[]{1, 1, 0, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Required thickness of end plate:   [t@e@] = ", " { 4 P@fb@.b@1@ / [!f!.F@ye@.P.(1 + !j!)] }^0.5^ = ", tFormu, utlty.Format0(treq, 0), " mm, *Cl. 13.5* ");
		// Unlike the handbook end-plate ratio, this one enters maxRatio directly.
		ratio = treq / fe;
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, " [t@e@] / t@e@ = ", utlty.Format0(ratio, 2));
		if (fe > treq) {
			utlty.FormStr0(ref kC, aResult, " t@e@ &gt; [t@e@],  #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " t@e@ &le; [t@e@],  #No# ");
		}
		kp = 4f * b1 * 1000.0f / (0.9f * pitch * fumB);
		iFormu = " 4 x b1 x 1,000 / (0.9 x P x fye) =";
		iVars = new string[]{"b1", "P", "fye"};
		nVars = new float[]{b1, pitch, fumB};
		tVarsN = new int[]{1, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " k = ", " 4 b@1@ (1,000) / (!f!.P.F@ye@) = ", tFormu, utlty.Format0(kp, 2));
		// alpha is clamped only at zero here, as in the four-bolt block.
		alpha = (kp * pfb / Pow0(fe, 2f) - 1.0f) / delta;
		iFormu = " (k x Pfb / te^2^ - 1) / Fa =";
		iVars = new string[]{"k", "Pfb", "te", "Fa"};
		nVars = new float[]{kp, pfb, fe, delta};
		tVarsN = new int[]{2, 1, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " !a! = ", " (k.P@fb@ / t@e@^2^ - 1) / !j! = ", tFormu, utlty.Format0(alpha, 2));
		if (alpha < 0f) {
			alpha = 0.0f;
		}
		utlty.FormStr0(ref kC, aResult, " !a!  = ", utlty.Format0(alpha, 2), "    (!a! &ge; 0) ");
		tfb = pfb * (1.0f + b1 * delta * alpha / a1 / (1f + delta * alpha));
		iFormu = " Pfb x {1 + b1 x Fa x alf / [a1 x (1 + Fa x alf)]} =";
		iVars = new string[]{"Pfb", "a1", "b1", "Fa", "alf"};
		nVars = new float[]{pfb, a1, b1, delta, alpha};
		tVarsN = new int[]{1, 1, 1, 2, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + b@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", tFormu, utlty.Format0(tfb, 1), " kN");
		ratio = tfb / trb;
		if (ratio <= 1.0f) {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &gt; 1,    #No# ");
		}
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}

		utlty.FormStr0(ref kC, aResult, "-");
		// Inside bolt Prying for End plate
		utlty.FormStr0(ref kC, aResult, "  <u> Inside Bolt Prying Action for End Plate Bending </u>  ");
		// For the inner row, b runs from the beam web face to the gage line, and a from the gage
		// line to the plate edge capped at 1.25 b.
		bLen = (gage - wb) / 2f;
		iFormu = " (g - wb) / 2 =";
		iVars = new string[]{"g", "wb"};
		nVars = new float[]{gage, wb};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " b = ", " (g - w@b@) / 2 = ", tFormu, utlty.Format0(bLen, 0), " mm");
		b1 = bLen - fo / 2.0f;
		iFormu = " b - d0 / 2 =";
		iVars = new string[]{"b", "d0"};
		nVars = new float[]{bLen, fo};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " b@1@ = ", " b - d@0@ / 2 = ", tFormu, utlty.Format0(b1, 1), " mm");
		aLen = (plateplatew - gage) / 2f;
		if (aLen > 1.25f * bLen) {
			aLen = 1.25f * bLen;
		}
		utlty.FormStr0(ref kC, aResult, " a = Min. [(b@e@ - g)/2, 1.25 b] = ", utlty.Format0(aLen, 0), " mm");
		a1 = aLen + fo / 2.0f;
		iFormu = " a + d0 / 2 =";
		iVars = new string[]{"a", "d0"};
		nVars = new float[]{aLen, fo};
		tVarsN = new int[]{1, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " a@1@ = ", " a + d@0@ / 2 = ", tFormu, utlty.Format0(a1, 1), " mm");
		// P
		if (plateplates - tb >= Pow0(bLen * (bLen + aLen), 0.5f)) {
			// Pe1 toward the flange is 2 sqrt(b (b + a)) when s2 - tb reaches sqrt(b (b + a));
			// otherwise the next branch applies.
			webdoublerba0 = 2f * Pow0(bLen * (bLen + aLen), 0.5f);
			iFormu = " 2 x [b x (b + a)]^0.5^ =";
			iVars = new string[]{"b", "a"};
			nVars = new float[]{bLen, aLen};
			tVarsN = new int[]{1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
			utlty.FormStr0(ref kC, aResult, " (s@2@ - t@b@) >= [b .(b + a)]^0.5^:  P@e1@ = ", " 2[b .(b + a)]^0.5^ = ", tFormu, utlty.Format0(webdoublerba0, 1), " mm");
		} else {
			// (s2 - tb) + b (b + a) / (s2 - tb) equals 2 sqrt(b (b + a)) when s2 - tb equals
			// sqrt(b (b + a)), so P changes continuously across the switch.
			webdoublerba0 = plateplates - tb + bLen * (bLen + aLen) / (plateplates - tb);
			iFormu = " (s2 - tb) + b x (b + a) / (s2 - tb) =";
			iVars = new string[]{"s2", "tb", "b", "a"};
			nVars = new float[]{plateplates, tb, bLen, aLen};
			tVarsN = new int[]{0, 1, 1, 1};
			tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
			utlty.FormStr0(ref kC, aResult, " (s@2@ - t@b@) < [b .(b + a)]^0.5^:  P@e1@ = ", " (s@2@ - t@b@) + b . (b + a) / (s@2@ - t@b@)  = ", tFormu, utlty.Format0(webdoublerba0, 1), " mm");
		}
		// Pe2 on the web side always takes the full 2 sqrt(b (b + a)).
		webdoublerba00 = 2f * Pow0(bLen * (bLen + aLen), 0.5f);
		iFormu = " 2 x [b x (b + a)]^0.5^ =";
		iVars = new string[]{"b", "a"};
		nVars = new float[]{bLen, aLen};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " P@e2@ = ", " 2 [b .(b + a)]^0.5^ = ", tFormu, utlty.Format0(webdoublerba00, 1), " mm");
		// P for the inner row is the sum of the two sides and replaces the outer row's P in delta,
		// [te], k and alpha.
		pitch = webdoublerba0 + webdoublerba00;
		iFormu = " Pe1 + Pe2 =";
		iVars = new string[]{"Pe1", "Pe2"};
		nVars = new float[]{webdoublerba0, webdoublerba00};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " P = ", " P@e1@ + P@e2@ = ", tFormu, utlty.Format0(pitch, 0), " mm");
		delta = 1.0f - d1 / pitch;
		iFormu = " 1 - d1 / P =";
		iVars = new string[]{"d1", "P"};
		nVars = new float[]{d1, pitch};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " !j! = ", " 1 - d@1@ / P = ", tFormu, utlty.Format0(delta, 2));
		treq = Pow0(4.0f * pfb * 1000.0f * b1 / (0.9f * fumB * pitch * (1.0f + delta)), 0.5f);
		iFormu = " {4 x Pfb x 1,000 x b1 / [0.9 x fye x P x (1 + Fa)] }^0.5^  =";
		iVars = new string[]{"Pfb", "b1", "fye", "P", "Fa"};
		nVars = new float[]{pfb, b1, fumB, pitch, delta};
		tVarsN = new int[]{1, 1, 0, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Required thickness of end plate:   [t@e@] = ", " { 4 P@fb@.b@1@ / [!f!.F@ye@.P.(1 + !j!)] }^0.5^ = ", tFormu, utlty.Format0(treq, 0), " mm, *Cl. 13.5* ");
		ratio = treq / fe;
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, " [t@e@] / t@e@ = ", utlty.Format0(ratio, 2));
		if (fe > treq) {
			utlty.FormStr0(ref kC, aResult, " t@e@ &gt; [t@e@],  #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " t@e@ &le; [t@e@],  #No# ");
		}
		kp = 4f * b1 * 1000.0f / (0.9f * pitch * fumB);
		iFormu = " 4 x b1 x 1,000 / (0.9 x P x fye) =";
		iVars = new string[]{"b1", "P", "fye"};
		nVars = new float[]{b1, pitch, fumB};
		tVarsN = new int[]{1, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " k = ", " 4 b@1@ (1,000) / (!f!.P.F@ye@) = ", tFormu, utlty.Format0(kp, 2));
		alpha = (kp * pfb / Pow0(fe, 2f) - 1.0f) / delta;
		iFormu = " (k x Pfb / te^2^ - 1) / Fa =";
		iVars = new string[]{"k", "Pfb", "te", "Fa"};
		nVars = new float[]{kp, pfb, fe, delta};
		tVarsN = new int[]{2, 1, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " !a! = ", " (k.P@fb@ / t@e@^2^ - 1) / !j! = ", tFormu, utlty.Format0(alpha, 2));
		if (alpha < 0f) {
			alpha = 0.0f;
		}
		utlty.FormStr0(ref kC, aResult, " !a!  = ", utlty.Format0(alpha, 2), " (!a! &ge; 0) ");
		tfb = pfb * (1.0f + b1 * delta * alpha / a1 / (1f + delta * alpha));
		iFormu = " Pfb x {1 + b1 x Fa x alf / [a1 x (1 + Fa x alf)] }=";
		iVars = new string[]{"Pfb", "a1", "b1", "Fa", "alf"};
		nVars = new float[]{pfb, a1, b1, delta, alpha};
		tVarsN = new int[]{1, 1, 1, 2, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + b@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", tFormu, utlty.Format0(tfb, 1), " kN");
		ratio = tfb / trb;
		if (ratio <= 1.0f) {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &gt; 1,    #No# ");
		}
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}

		// Analysis of the column flange as part of the connection.
		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "  * Outside Bolt Prying Action for Column flange Bending *  ");
		// The column flange rows use the column web and flange geometry and Fyc in place of the
		// plate values.
		bLen = (gage - wc) / 2f;
		iFormu = " (g - wc)/2 =";
		iVars = new string[]{"g", "wc"};
		nVars = new float[]{gage, wc};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " b = ", " (g - w@c@)/2 = ", tFormu, utlty.Format0(bLen, 0), " mm");
		b1 = bLen - fo / 2.0f;
		iFormu = " b - d0 / 2 =";
		iVars = new string[]{"b", "d0"};
		nVars = new float[]{bLen, fo};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " b@1@ = ", " b - d@0@ / 2 = ", tFormu, utlty.Format0(b1, 1), " mm");
		aLen = (bc - gage) / 2.0f;
		if (aLen > 1.25f * bLen) {
			aLen = 1.25f * bLen;
		}
		iFormu = " Min. [(bc - g)/2, 1.25 x b] =";
		iVars = new string[]{"g", "bc", "b"};
		nVars = new float[]{gage, bc, bLen};
		tVarsN = new int[]{0, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " a = ", " Min. [(b@c@ - g)/2 , 1.25 b] = ", tFormu, utlty.Format0(aLen, 0), " mm");
		a1 = aLen + fo / 2.0f;
		iFormu = "  a + d0 / 2 =";
		iVars = new string[]{"a", "d0"};
		nVars = new float[]{aLen, fo};
		tVarsN = new int[]{1, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " @1@ = ", " a + d@0@ / 2 = ", tFormu, utlty.Format0(a1, 1), " mm");
		// P
		webdoublerba0 = 2f * Pow0(bLen * (bLen + aLen), 0.5f);
		// Pe1 for the outer column flange row is always the full 2 sqrt(b (b + a)), with no edge
		// limit.
		iFormu = " 2 x [b x (b + a)]^0.5^ =";
		iVars = new string[]{"b", "a"};
		nVars = new float[]{bLen, aLen};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " P@e1@ = ", " 2[b .(b + a)]^0.5^ = ", tFormu, utlty.Format0(webdoublerba0, 1), " mm");
		// With stiffeners, Pe2 is limited by the stiffener distance s1 in the same continuous way
		// as the end-plate inner row; without them, by half the row spacing (s1 + s2)/2.
		if (stiffReq > 0) {
			if (plateplated >= Pow0(bLen * (bLen + aLen), 0.5f)) {
				webdoublerba00 = 2f * Pow0(bLen * (bLen + aLen), 0.5f);
				iFormu = " 2 x [b x (b + a)]^0.5^ =";
				iVars = new string[]{"b", "a"};
				nVars = new float[]{bLen, aLen};
				tVarsN = new int[]{1, 1};
				tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
				utlty.FormStr0(ref kC, aResult, " s@1@ >= [b .(b + a)]^0.5^:  P@e2@ = ", " 2[b .(b + a)]^0.5^ = ", tFormu, utlty.Format0(webdoublerba00, 1), " mm");
			} else {
				webdoublerba00 = plateplated + bLen * (bLen + aLen) / plateplated;
				iFormu = " s1 +  b x (b + a) / s1 =";
				iVars = new string[]{"s1", "b", "a"};
				nVars = new float[]{plateplated, bLen, aLen};
				tVarsN = new int[]{0, 0, 0};
				tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
				utlty.FormStr0(ref kC, aResult, " s@1@ < [b .(b + a)]^0.5^:  P@e2@ = ", " s@1@ +  b .(b + a) / s@1@ = ", tFormu, utlty.Format0(webdoublerba00, 0), " mm");
			}
		} else {
			// Without stiffeners, the smaller of (s1 + s2)/2 and 2 sqrt(b (b + a)) is used.
			if ((plateplated + plateplates) / 2.0f >= 2.0f * Pow0(bLen * (bLen + aLen), 0.5f)) {
				webdoublerba00 = 2f * Pow0(bLen * (bLen + aLen), 0.5f);
				iFormu = " 2 x [b x (b + a)]^0.5^ =";
				iVars = new string[]{"b", "a"};
				nVars = new float[]{bLen, aLen};
				tVarsN = new int[]{1, 1};
				tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
				utlty.FormStr0(ref kC, aResult, " (s@1@ + s@2@)/2 >= 2[b .(b + a)]^0.5^:  P@e2@ = ", " 2[b .(b + a)]^0.5^ = ", tFormu, utlty.Format0(webdoublerba00, 1), " mm");
			} else {
				webdoublerba00 = (plateplated + plateplates) / 2.0f;
				iFormu = " (s1 + s2)/2 =";
				iVars = new string[]{"s1", "s2"};
				nVars = new float[]{plateplated, plateplates};
				tVarsN = new int[]{0, 0};
				tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
				utlty.FormStr0(ref kC, aResult, " (s@1@ + s@2@)/2 < 2[b .(b + a)]^0.5^:  P@e2@ = ", " (s@1@ + s@2@)/2 = ", tFormu, utlty.Format0(webdoublerba00, 0), " mm");
			}
		}
		pitch = webdoublerba0 + webdoublerba00;
		iFormu = " Pe1 + Pe2 =";
		iVars = new string[]{"Pe1", "Pe2"};
		nVars = new float[]{webdoublerba0, webdoublerba00};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " P = ", " P@e1@ + P@e2@ = ", tFormu, utlty.Format0(pitch, 0), " mm");
		// delta and tcReq here use the yield-line P; the stiffener decisions above already used
		// the earlier tcReq, so this reassignment does not change them.
		delta = 1.0f - d1 / pitch;
		tcReq = Pow0(4.0f * pfb * 1000.0f * b1 / (0.9f * fyc * pitch * (1.0f + delta)), 0.5f);
		iFormu = " 1 - d1 / P =";
		iVars = new string[]{"d1", "P"};
		nVars = new float[]{d1, pitch};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " !j! = ", " 1 - d@1@ / P = ", tFormu, utlty.Format0(delta, 2));
		iFormu = " {4 x Pfb x 1,000 x b1 / [0.9 x fyc x P x (1 + Fa)] }^0.5^  =";
		iVars = new string[]{"Pfb", "b1", "fyc", "P", "Fa"};
		nVars = new float[]{pfb, b1, fyc, pitch, delta};
		tVarsN = new int[]{1, 1, 0, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Required thickness of column flange:   [t@c@] = ", " { 4 P@fb@.b@1@ / [!f!.F@yc@.P.(1 + !j!)] }^0.5^ = ", tFormu, utlty.Format0(tcReq, 0), " mm, *Cl. 13.5* ");
		// The column flange ratio joins maxRatio directly, not pryRatio.
		ratio = tcReq / tc0;
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, " [t@c@] / t@c@ = ", utlty.Format0(ratio, 2));
		if (tc0 > tcReq) {
			utlty.FormStr0(ref kC, aResult, " t@c@ &gt; [t@c@],  #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " t@c@ &le; [t@c@],  #No# ");
		}
		kp = 4f * b1 * 1000.0f / (0.9f * pitch * fyc);
		iFormu = " 4 x b1 x 1,000 / (0.9 x P x fyc) =";
		iVars = new string[]{"b1", "P", "fyc"};
		nVars = new float[]{b1, pitch, fyc};
		tVarsN = new int[]{1, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " k = ", " 4 b@1@ (1,000) / (!f!.P.F@yc@) = ", tFormu, utlty.Format0(kp, 2));
		alpha = (kp * pfb / Pow0(tc0, 2f) - 1.0f) / delta;
		iFormu = " (k x Pfb / tc^2^ - 1) / Fa =";
		iVars = new string[]{"k", "Pfb", "tc", "Fa"};
		nVars = new float[]{kp, pfb, tc0, delta};
		tVarsN = new int[]{2, 1, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " !a! = ", " (k.P@fb@ / t@c@^2^ - 1) / !j! = ", tFormu, utlty.Format0(alpha, 2));
		if (alpha < 0f) {
			alpha = 0.0f;
		}
		utlty.FormStr0(ref kC, aResult, " !a!  = ", utlty.Format0(alpha, 2), " (!a! &ge; 0) ");
		tfb = pfb * (1.0f + b1 * delta * alpha / a1 / (1f + delta * alpha));
		iFormu = " Pfb x {1 + b1 x Fa x alf / [a1 x (1 + Fa x alf)] }=";
		iVars = new string[]{"Pfb", "a1", "b1", "Fa", "alf"};
		nVars = new float[]{pfb, a1, b1, delta, alpha};
		tVarsN = new int[]{1, 1, 1, 2, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + b@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", tFormu, utlty.Format0(tfb, 1), " kN");
		ratio = tfb / trb;
		if (ratio <= 1.0f) {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &gt; 1,    #No# ");
		}
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}

		utlty.FormStr0(ref kC, aResult, "-");
		utlty.FormStr0(ref kC, aResult, "  * Inside Bolt Prying Action for Column flange Bending *  ");
		// The inner row reuses bLen, aLen, a1, b1 and d1 from the outer column flange block, since
		// those dimensions do not change between rows.
		webdoublerba0 = 2f * Pow0(bLen * (bLen + aLen), 0.5f);
		iFormu = " 2 x [b x (b + a)]^0.5^ =";
		iVars = new string[]{"b", "a"};
		nVars = new float[]{bLen, aLen};
		tVarsN = new int[]{1, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " P@e1@ = ", " 2[b .(b + a)]^0.5^ = ", tFormu, utlty.Format0(webdoublerba0, 1), " mm");
		if (stiffReq > 0) {
			// With stiffeners the free distance toward the stiffener is s2 - ts; the alternative
			// branch again gives the same value at the switch point.
			if (plateplates - stiffs >= Pow0(bLen * (bLen + aLen), 0.5f)) {
				webdoublerba00 = 2f * Pow0(bLen * (bLen + aLen), 0.5f);
				iFormu = " 2 x [b x (b + a)]^0.5^ =";
				iVars = new string[]{"b", "a"};
				nVars = new float[]{bLen, aLen};
				tVarsN = new int[]{1, 1};
				tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
				utlty.FormStr0(ref kC, aResult, " (s@2@ - t@s@) >= [b .(b + a)]^0.5^:  P@e2@ = ", " 2[b .(b + a)]^0.5^ = ", tFormu, utlty.Format0(webdoublerba00, 1), " mm");
			} else {
				// For example s2 - ts = 30 with b (b + a) = 1800 gives 30 + 60 = 90 mm.
				webdoublerba00 = plateplates - stiffs + bLen * (bLen + aLen) / (plateplates - stiffs);
				iFormu = " (s2 - ts) +  b x (b + a) / (s2 - ts) =";
				iVars = new string[]{"s2", "b", "a", "ts"};
				nVars = new float[]{plateplates, bLen, aLen, stiffs};
				tVarsN = new int[]{0, 0, 0, 1};
				tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
				utlty.FormStr0(ref kC, aResult, " (s@2@ - t@s@) < [b .(b + a)]^0.5^:  P@e2@ = ", " (s@2@  - t@s@) +  b .(b + a) / (s@2@  - t@s@) = ", tFormu, utlty.Format0(webdoublerba00, 0), " mm");
			}
		} else {
			// Without stiffeners the inner row is limited by half the row spacing, as for the
			// outer row.
			if ((plateplated + plateplates) / 2.0f >= 2.0f * Pow0(bLen * (bLen + aLen), 0.5f)) {
				webdoublerba00 = 2f * Pow0(bLen * (bLen + aLen), 0.5f);
				iFormu = " 2 x [b x (b + a)]^0.5^ =";
				iVars = new string[]{"b", "a"};
				nVars = new float[]{bLen, aLen};
				tVarsN = new int[]{1, 1};
				tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
				utlty.FormStr0(ref kC, aResult, " (s@1@ + s@2@)/2 >= 2[b .(b + a)]^0.5^:  P@e2@ = ", " 2[b .(b + a)]^0.5^ = ", tFormu, utlty.Format0(webdoublerba00, 1), " mm");
			} else {
				webdoublerba00 = (plateplated + plateplates) / 2.0f;
				iFormu = " (s1 + s2)/2 =";
				iVars = new string[]{"s1", "s2"};
				nVars = new float[]{plateplated, plateplates};
				tVarsN = new int[]{0, 0};
				tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
				utlty.FormStr0(ref kC, aResult, " (s@1@ + s@2@)/2 < 2[b .(b + a)]^0.5^:  P@e2@ = ", " (s@1@ + s@2@)/2 = ", tFormu, utlty.Format0(webdoublerba00, 0), " mm");
			}
		}
		pitch = webdoublerba0 + webdoublerba00;
		iFormu = " Pe1 + Pe2 =";
		iVars = new string[]{"Pe1", "Pe2"};
		nVars = new float[]{webdoublerba0, webdoublerba00};
		tVarsN = new int[]{0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " P = ", " P@e1@ + P@e2@ = ", tFormu, utlty.Format0(pitch, 0), " mm");
		// The same thickness and prying chain as the outer row, with the inner row's P; the ratios
		// go to maxRatio.
		delta = 1.0f - d1 / pitch;
		tcReq = Pow0(4.0f * pfb * 1000.0f * b1 / (0.9f * fyc * pitch * (1.0f + delta)), 0.5f);
		iFormu = " 1 - d1 / P =";
		iVars = new string[]{"d1", "P"};
		nVars = new float[]{d1, pitch};
		tVarsN = new int[]{0, 1};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 2);
		utlty.FormStr0(ref kC, aResult, " !j! = ", " 1 - d@1@ / P = ", tFormu, utlty.Format0(delta, 2));
		iFormu = " {4 x Pfb x 1,000 x b1 / [0.9 x fyc x P x (1 + Fa)] }^0.5^  =";
		iVars = new string[]{"Pfb", "b1", "fyc", "P", "Fa"};
		nVars = new float[]{pfb, b1, fyc, pitch, delta};
		tVarsN = new int[]{1, 1, 0, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Required thickness of column flange:   [t@c@] = ", " { 4 P@fb@.b@1@ / [!f!.F@yc@.P.(1 + !j!)] }^0.5^ = ", tFormu, utlty.Format0(tcReq, 0), " mm, *Cl. 13.5* ");
		ratio = tcReq / tc0;
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}
		utlty.FormStr0(ref kC, aResult, " [t@c@] / t@c@ = ", utlty.Format0(ratio, 2));
		if (tc0 > tcReq) {
			utlty.FormStr0(ref kC, aResult, " t@c@ &gt; [t@c@],  #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " t@c@ &le; [t@c@],  #No# ");
		}
		kp = 4f * b1 * 1000.0f / (0.9f * pitch * fyc);
		iFormu = " 4 x b1 x 1,000 / (0.9 x P x fyc) =";
		iVars = new string[]{"b1", "P", "fyc"};
		nVars = new float[]{b1, pitch, fyc};
		tVarsN = new int[]{1, 0, 0};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 3);
		utlty.FormStr0(ref kC, aResult, " k = ", " 4 b@1@ (1,000) / (!f!.P.F@yc@) = ", tFormu, utlty.Format0(kp, 2));
		alpha = (kp * pfb / Pow0(tc0, 2f) - 1.0f) / delta;
		iFormu = " (k x Pfb / tc^2^ - 1) / Fa =";
		iVars = new string[]{"k", "Pfb", "tc", "Fa"};
		nVars = new float[]{kp, pfb, tc0, delta};
		tVarsN = new int[]{2, 1, 1, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 4);
		utlty.FormStr0(ref kC, aResult, " !a! = ", " (k.P@fb@ / t@c@^2^ - 1) / !j! = ", tFormu, utlty.Format0(alpha, 2));
		if (alpha < 0f) {
			alpha = 0.0f;
		}
		utlty.FormStr0(ref kC, aResult, " !a!  = ", utlty.Format0(alpha, 2), "  (!a! &ge; 0) ");
		tfb = pfb * (1.0f + b1 * delta * alpha / a1 / (1f + delta * alpha));
		iFormu = " Pfb x {1 + b1 x Fa x alf / [a1 x (1 + Fa x alf)] }=";
		iVars = new string[]{"Pfb", "a1", "b1", "Fa", "alf"};
		nVars = new float[]{pfb, a1, b1, delta, alpha};
		tVarsN = new int[]{1, 1, 1, 2, 2};
		tFormu = utlty.StrFormu(iFormu, iVars, nVars, tVarsN, 5);
		utlty.FormStr0(ref kC, aResult, " Factored load per bolt including prying:  T@fb@ = ", " P@fb@.{1 + b@1@.!j!.!a! / [a@1@.(1 + !j!.!a!)] } = ", tFormu, utlty.Format0(tfb, 1), " kN");
		ratio = tfb / trb;
		if (ratio <= 1.0f) {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &le; 1,    #OK# ");
		} else {
			utlty.FormStr0(ref kC, aResult, " T@fb@ / T@rb@  = ", utlty.Format0(ratio, 2), " &gt; 1,    #No# ");
		}
		if (ratio > maxRatio) {
			maxRatio = ratio;
		}
		// The prying ratios in pryRatio raise the final utilization only when no stiffeners were
		// required, in line with the report notes that those checks do not apply once stiffeners
		// are added.
		if (stiffReq <= 0 && pryRatio > maxRatio) {
			maxRatio = pryRatio;
		}

		//output the message
		string iStr;
		// The closing message combines the doubler flag from the web check and the stiffener flag
		// from stiffReq.
		if (webdoublerat > 0) {
			iStr = "Doubler plate is required. ";
		} else {
			iStr = "Doubler plate is NOT required. ";
		}
		if (stiffReq > 0) {
			iStr += "Stiffeners are required. ";
		} else {
			iStr += "Stiffeners are NOT required. ";
		}
		// txtMessage gets the flags, and inBMCUR, on the next line, gets the governing unity ratio
		// to two decimals.
		this.txtMessage.text = iStr;
		//
		this.inBMCUR.text = utlty.Format0(maxRatio, 2);
		// ReportString0 assembles the kC filled rows of aResult into the report text kept in
		// strReport0.
		strReport0 = utlty.ReportString0(kC, aResult);
		//
		iVars = null;
		nVars = null;
		tVarsN = null;
		aResult = null;
		aData = null;
		utlty = null;
	}
}
