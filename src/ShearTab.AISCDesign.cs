/*
 * Runs one design check of the selected shear tab connection between a beam and its supporting
 * column or girder, in LRFD or ASD form, and builds a step-by-step calculation report. STabAISC
 * reads the tab's stored geometry from the per-connection STab lists, and reads section sizes,
 * materials and member end forces from the View component on the main camera, converting mm, MPa
 * and kN into inches, ksi and kips. It then works through the checks in a fixed order: bolt group,
 * plate flexure and buckling, block and line rupture, welds, supporting web, beam web and
 * stiffener. Each formula line is appended to the StrP table through the Commons helper, and the
 * running maximum unity ratio maxuk is raised as each check finishes. At the end maxuk is shown in
 * inSTabUR and the assembled rows go to strReport0. Invalid selections stop early with a message
 * in txtMessage or the alert panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//ShearTab.cs includes subroutine solving shear tab connection based on AISC LRFD and ASD 

public partial class ShearTab : MonoBehaviour {

	//subroutine to calculate Shear Tab Connection for Beam, optLRFD true LRFD, false ASD
	public void STabAISC (bool optLRFD) {
		//find mainview
		View mainview = GameObject.Find("Main Camera").GetComponent<View>();
		//find connection ID
		int cID = ReadInfoSelSTab();
		// STabID holds connection IDs in the same order as the other STab lists, so iSTab indexes
		// every one of them. A cID of zero or less means nothing is selected, and the method
		// reports that and returns before any STab list is read with that index.
		int iSTab = STabID.IndexOf(cID);
		if (cID <= 0) {
			txtMessage.text = "please select shear tab connection first..";
			mainview = null;
			return;
		}
		//find beam and column ID at iSTab
		int Beam_ID, Support_ID, End_ID, Side_ID, CPlate0;
		// These per-connection lists are parallel arrays indexed by iSTab. The beam and support
		// IDs are member IDs, and they are turned into array positions just below. End_ID picks
		// which end's forces are read, Side_ID gives the number of tabs, and CPlate0 > 0 marks the
		// cover plate variant.
		Beam_ID = STabBeam[iSTab];
		Support_ID = STabColumn[iSTab];
		End_ID = STabEnd[iSTab];
		Side_ID = STabSide[iSTab];
		CPlate0 = STabCPlate[iSTab];
		// MemID maps a member ID to its position in the View member arrays. MSection holds 1-based
		// section numbers, which is why every section table lookup below subtracts 1.
		int iBeam = mainview.MemID.IndexOf(Beam_ID);
		int iCol = mainview.MemID.IndexOf(Support_ID);
		// Bolted > 0 selects the bolted tab-to-beam path. Otherwise the tab is welded to the beam,
		// and several bolt-only checks are skipped further down.
		int Bolted = STabBolted[iSTab];
		//check section types
		if (mainview.SType[mainview.MSection[iBeam]-1] != "W"&& mainview.SType[mainview.MSection[iBeam]-1] != "C"){
			txtMessage.text = "Beam must be W or C section";
			mainview = null;
			return;
		}
		// The support may also be HSS. For HSS the web thickness and k stay zero, and every
		// support-web check later tests the section type again so that it skips HSS.
		if (mainview.SType[mainview.MSection[iCol]-1] != "W" && mainview.SType[mainview.MSection[iCol]-1] != "C" && mainview.SType[mainview.MSection[iCol]-1] != "HSS"){
			txtMessage.text = "Column or girder must be W, C, HSS";
			mainview = null;
			return ;
		}
		
		// FunCom formats numbers and assembles report rows. Every FormStr0 call passes the row
		// counter i by ref together with StrP, so the rows stay in call order and i ends as the
		// row count handed to ReportString0.
		Commons FunCom = GameObject.Find("Main Camera").GetComponent<Commons>();
		string fLine2;
		int i = 0;
		// The report table has 1200 rows and 5 columns. A single run appends one row per FormStr0
		// call, so any added checks count against this limit.
		string[,] StrP = new string[1200, 5];
		// maxuk collects the largest unity ratio of all checks. Checks only raise it, except for
		// the first bolt ratio, which sets it outright.
		float maxuk = 0;
		float tMax, eBolt = 0, eps, epw, ew, Ag, ry, Sx, Sy;
		float An = 0;
		float Snx = 0;
		float Sny = 0;
		float xm, ym, sumXY, Rx, Ry, Rh, ratio, Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb, Vrb;
		float Agv, Anv, Ant, Vr, Vc, Vc1, Vc2, UD1, UD2, UD3;
		// The E-series ratios start at zero so that they hold a value on the paths where their
		// check is skipped. For example, UE5 adds UE1 and UE3, and both are only assigned inside
		// conditional blocks.
		float UE1 = 0;
		float UE2 = 0;
		float UE3 = 0;
		float UE4 = 0;
		float UE5 = 0;
		float C1, Fnv, Mmax, Lw, Fa1, Fa2, Fa3, Fsx, Fsy, theta, Pc;
		float Mrx, Mry, Mcx1, Mcx2, Mcx, Mcy, Fcr, lambda, Q, r1, Fe, Pn;
		int nLine = 0;
		int nSide;
		// dHole and Leh2 stay zero for welded tabs. Only bolted checks read them as real values.
		float dHole = 0;
		float Leh2 = 0;
		float aDist;

		//geometries and material property
		float Fy = mainview.Fy[mainview.MatType[mainview.MSection[iBeam]-1]-1] * 0.145f;//ksi
		float Fu = 65f;

		// STabMatPL, STabMatBolt and STabMatWeld are 1-based indices into the same Fy table. Plate
		// yield, bolt strength and electrode strength therefore all come from that one table.
		float Fyp = mainview.Fy[STabMatPL[iSTab]- 1] * 0.145f; //plate material Fy yield stress, ksi
		float Fup = 65f; //plate material Fu tensile ultimate stress, ksi

		float Fub = mainview.Fy[STabMatBolt[iSTab]-1] * 0.145f;//ksi

		float Fexx = mainview.Fy[STabMatWeld[iSTab]-1] * 0.145f;//ksi
		// Es appears only in the elastic buckling stress of the compressed plate.
		float Es = 29000f; //steel modulus, ksi

		// Section dimensions are stored in millimetres and divided by 25.4 to give inches. Later,
		// d1, w1 and k1 set the clear web height used in the support web checks.
		float d1 = mainview.ds[mainview.MSection[iCol] - 1].Value / 25.4f; //support depth, in
		float b1 = mainview.bs[mainview.MSection[iCol] - 1].Value / 25.4f; //support flange width, in
		float t1 = mainview.ts[mainview.MSection[iCol] - 1].Value / 25.4f; //support flange thickness, in
		float w1 = 0;
		float k1 = 0;
		// For an HSS support w1 and k1 remain 0. This is safe only because every formula that uses
		// them is guarded by the same HSS test.
		if (mainview.SType[mainview.MSection[iCol] - 1] != "HSS") { 
			w1 = mainview.ws[mainview.MSection[iCol] - 1].Value / 25.4f; //support web thickness, in
			k1 = mainview.Ks[mainview.MSection[iCol] - 1] / 25.4f; //support k design, in
		}

		float d2 = mainview.ds[mainview.MSection[iBeam] - 1].Value / 25.4f; //beam depth, in
		float b2 = mainview.bs[mainview.MSection[iBeam] - 1].Value / 25.4f; //beam flange width, in
		float t2 = mainview.ts[mainview.MSection[iBeam] - 1].Value / 25.4f; //beam flange thickness, in
		float w2 = mainview.ws[mainview.MSection[iBeam] - 1].Value / 25.4f; //beam web thickness, in
		float k2 = mainview.Ks[mainview.MSection[iBeam] - 1] / 25.4f; //beam k design, in

		// All tab geometry is stored in millimetres and converted to inches here. From this point
		// on every length in the method is in inches.
		float tp = STabte[iSTab] / 25.4f; //shear tab thickness
		float wp = STabXe[iSTab] / 25.4f; //shear tab width
		float Lp = STabZe[iSTab] / 25.4f; //shear tab length
		float w0 = STabw0[iSTab] / 25.4f; //weld size, tab to support
		float a0 = STaba[iSTab] / 25.4f; //support edge distance,tab weld line to bolt line, in
		float d0 = STabdb[iSTab] / 25.4f;//bolt diameter
		float gauge = STabg[iSTab] / 25.4f;//bolt gauge gap of two bolt lines
		float pitch = STabp[iSTab] / 25.4f;//bolt pitch, in
		float ts = STabts[iSTab] / 25.4f;//stiffener size, in

		// nBolt counts the bolts in one vertical line. For two lines, nLine set below doubles the
		// bolt count used for load sharing.
		int nBolt = STabn[iSTab]; //one line has bolts n number
		// The bolt group is centred on the plate length. For example, Lp = 12, nBolt = 4 and pitch
		// = 3 give Lev = (12 - 9) / 2 = 1.5 in.
		float Lev = (Lp - (nBolt - 1) * pitch) / 2f;//vertical edge distance 
		float Leh;
		// With a cover plate, the horizontal edge distance is a stored input. Otherwise the width
		// left after a0 and the gauge is split evenly, so wp = 4.5, a0 = 2.5 and gauge = 0 give
		// Leh = 1.0 in.
		if (CPlate0 > 0) { //cover plate
			Leh = STabLeh[iSTab] / 25.4f; //cover plate horizontal edge distance
		} else {
			Leh = (wp - a0 - gauge) / 2f; //calculated horizontal edge distance
		}
		
		//end pos 1 or 2, negative axial force is tension
		float Vux, Vuy, Pu;
		// Forces are stored in kN and multiplied by 0.225 to give kips. Shears are taken as
		// absolute values, but the sign of Pu is kept: later, Pu < 0 takes the buckling branch and
		// Pu > 0 enables the tension checks. Vux is not given a default value.
		if (End_ID == 1) {
			Vux = Mathf.Abs(mainview.MVx1[iBeam]) * 0.225f;
			Vuy = Mathf.Abs(mainview.MVy1[iBeam]) * 0.225f;
			Pu = mainview.MAxial1[iBeam] * 0.225f; //kip
			
		} else {
			Vux = Mathf.Abs(mainview.MVx2[iBeam]) * 0.225f;
			Vuy = Mathf.Abs(mainview.MVy2[iBeam]) * 0.225f;
			Pu = mainview.MAxial2[iBeam] * 0.225f;
		}
		//default force values
		if (Mathf.Abs(Pu) < View.zero0) {
			Pu = 2;
		}
		if (Mathf.Abs(Vuy) < View.zero0) {
			Vuy = 2;
		}
		int connType = 0;
		int shearFlag = 1;
		int axisFlag = 1;
		float SideDist, BeamDist;
		int endType;
		string connMsg;
		//conection type checking, and shear force and axis checking
		if (!CkBCInter(Beam_ID, Support_ID, CPlate0, out End_ID, out SideDist, out BeamDist, out endType, out shearFlag, out axisFlag, out connType, out connMsg)) {
			mainview = null;
			return;
		}
		//if column and cover plate
		if (connType < 3 && CPlate0 > 0) {
			mainview.txtAlert.text = "Cover plate only for Beam to Beam Shear Tab Connection";
			mainview.AlertPanel.SetActive(true);
			mainview = null;
			return;
		}
		// Only the heading differs between the two methods. The design method itself is chosen by
		// optLRFD inside each check below.
		if (optLRFD) {
		    FunCom.FormStr0(ref i, StrP, "#Shear Tab Connection (LRFD)#  * Reference: AISC 14th Edition * ");
		} else {
			FunCom.FormStr0(ref i, StrP, "#Shear Tab Connection (ASD)#  * Reference: AISC 14th Edition * ");
		}
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "#Given:#");
		FunCom.FormStr0(ref i, StrP, "-");

		// The support is printed as a girder or a column. For columns, the attached face is
		// printed from connType: 2 is the web, and anything else is the flange.
		if (connType == 3) {
		    FunCom.FormStr0(ref i, StrP, "  *Girder:*  M -" + Support_ID.ToString() + "  ", mainview.SShape[mainview.MSection[iCol] - 1]);
		} else {
			FunCom.FormStr0(ref i, StrP, "  *Column:*  M-" + Support_ID.ToString() + "  ", mainview.SShape[mainview.MSection[iCol] - 1]);
			if (connType == 2) {
				FunCom.FormStr0(ref i, StrP, " Shear tab welded to Web of Column");
			} else {
				FunCom.FormStr0(ref i, StrP, " Shear tab welded to Flange of Column");
			}
		}
		FunCom.FormStr0(ref i, StrP, "     Height:   d@1@ = ", FunCom.Format0(d1, 2), " in.");
		FunCom.FormStr0(ref i, StrP, "     Width of flange:   b@1@ = ", FunCom.Format0(b1, 2), " in.");
		FunCom.FormStr0(ref i, StrP, "     Thick. of flange:   t@1@ = ", FunCom.Format0(t1, 3), " in.");
		// Web thickness and k are printed only for non-HSS supports, which matches the zero values
		// set above.
		if (mainview.SType[mainview.MSection[iCol] - 1] != "HSS") { 
			FunCom.FormStr0(ref i, StrP, "     Thick. of web:   w@1@ = ", FunCom.Format0(w1, 3), " in.");
			FunCom.FormStr0(ref i, StrP, "     k@1@ = ", FunCom.Format0(k1, 2), " in.");
		}
		FunCom.FormStr0(ref i, StrP, "- ");
		FunCom.FormStr0(ref i, StrP, "  *Beam:*  M-" + Beam_ID.ToString() + "  ", mainview.SShape[mainview.MSection[iBeam] - 1]);
		FunCom.FormStr0(ref i, StrP, "     Height:   d@2@ = ", FunCom.Format0(d2, 2), " in.");
		FunCom.FormStr0(ref i, StrP, "     Width of flange:   b@2@ = ", FunCom.Format0(b2, 2), " in.");
		FunCom.FormStr0(ref i, StrP, "     Thick. of web:   w@2@ = ", FunCom.Format0(w2, 3), " in.");
		FunCom.FormStr0(ref i, StrP, "     Thick. of flange:   t@2@ = ", FunCom.Format0(t2, 3), " in.");
		FunCom.FormStr0(ref i, StrP, "    k@2@ = ", FunCom.Format0(k2, 2), " in.");
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "  *Strength of Girder, Column, and Beam:*  ");
		FunCom.FormStr0(ref i, StrP, "     Specified minimum yield strength:   F@y@ = ", FunCom.Format0(Fy, 1), " ksi");
		FunCom.FormStr0(ref i, StrP, "     Tensile strength:   F@u@ = ", FunCom.Format0(Fu, 1), " ksi");
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "  *Welding:*  ");
		FunCom.FormStr0(ref i, StrP, "  Weld size between shear tab and supporting member:   w@0@ = ", FunCom.Format0(w0, 3), " in.");

		// A positive gauge means two bolt lines; otherwise there is one line. nLine stays 0 for
		// welded tabs, and that is harmless because every formula that divides by nLine is inside
		// a bolted block.
		if (Bolted > 0) {
			FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  *Bolts:*  ");
		    FunCom.FormStr0(ref i, StrP, "     Diameter:   d@0@ = ", FunCom.Format0(d0, 3), " in.");
		    FunCom.FormStr0(ref i, StrP, "     Pitch:      s = ", FunCom.Format0(pitch, 2), " in.");
		    FunCom.FormStr0(ref i, StrP, "     Number bolts of one line:   n = ", nBolt.ToString());
			if (gauge > 0) {
				FunCom.FormStr0(ref i, StrP, " Gauge (two lines of bolts):      g = ", FunCom.Format0(gauge, 2), " in.");
			}
			if (gauge > 0) {
				nLine = 2;
			} else {
				nLine = 1;
			}
			FunCom.FormStr0(ref i, StrP, "   No. of vertical lines of bolts:  c@b@ = ", nLine.ToString());
			FunCom.FormStr0(ref i, StrP, " Tensile strength: F@ub@ = ", FunCom.Format0(Fub, 1), " ksi");
		} else {
			// For a welded tab, d0 is printed as the weld size between tab and beam. The
			// welded-tab checks near the end use d0 in that sense.
			FunCom.FormStr0(ref i, StrP, " weld size between shear tab and supported member:   D@w@ = ", FunCom.Format0(d0, 3), " in.");
		}
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "  *Shear Tab Plate:*  ");
		// Side_ID 3 means a tab on both sides of the web. nSide = 2 then divides the moments,
		// stresses and ratios of the plate and weld checks, and it multiplies the bolt shear and
		// plate strengths, which assumes the two tabs share the load equally.
		if (Side_ID == 3) {
			nSide = 2;
			FunCom.FormStr0(ref i, StrP, "Shear Tabs at two sides of beam web, n@s@ = 2");
		} else {
			nSide = 1;
			FunCom.FormStr0(ref i, StrP, "Shear Tab at one side of beam web, n@s@ = 1");
		}
		FunCom.FormStr0(ref i, StrP, "     Thickness:   t@p@ = ", FunCom.Format0(tp, 3), " in.");
		FunCom.FormStr0(ref i, StrP, "     Length:   L = ", FunCom.Format0(Lp, 3), " in.");
		// The vertical edge distance is shown only for bolted tabs. StrFormu receives the formula
		// text, the variable names, their values, one decimal count per value and the number of
		// variables.
		if (Bolted > 0) {
			//show vertical edge distance
			fLine2 = FunCom.StrFormu(" [L - (n - 1) x s] / 2 = ", new string[]{"L", "n", "s"}, new float[]{Lp, nBolt, pitch}, new int[]{2, 0, 2}, 3);
		    FunCom.FormStr0(ref i, StrP, " Vertical bolt edge distance of plate:  L@ev@ = ", " [L - (n - 1).s] / 2 = ", fLine2, FunCom.Format0(Lev, 2), " in.");
			// In the cover plate case, Leh2 is a0 less 3/8 in., and a is the plate width left
			// after the gauge and both edge distances. For example, wp = 9, gauge = 3 and Leh =
			// 1.5 give a = 3 in.
			if (CPlate0 > 0) {
		        FunCom.FormStr0(ref i, StrP, " Horizontal bolt edge distance of plate:   L@eh@ = ", FunCom.Format0(Leh, 2), " in.");
		        Leh2 = a0 - 3.0f / 8f;
		        FunCom.FormStr0(ref i, StrP, " Horizontal bolt edge distance for beam:   L@eh2@ = a@0@ - 3/8 = ", FunCom.Format0(Leh2, 2), " 2");
		        FunCom.FormStr0(ref i, StrP, " Distance between edge of girder and first line of bolts:   a@0@ = ", FunCom.Format0(a0, 2), " in.");
		        aDist = wp - gauge - 2 * Leh;
		        FunCom.FormStr0(ref i, StrP, " Distance between stiffener bolts and first line of bolts:   a = w@p@ - g - 2 L@eh@ = ", FunCom.Format0(aDist, 2), " in.");
			} else {
				FunCom.FormStr0(ref i, StrP, " Distance between edge of column/girder and first line of bolts:   a@0@ = ", FunCom.Format0(a0, 2), " in.");
			    // For a girder, a is measured from the girder web weld, so half the flange width
			    // less half the web thickness is added to a0. For example, a0 = 2.5, b1 = 6 and w1
			    // = 0.3 give a = 5.35 in.
			    if (connType == 3) {
				    aDist = a0 + b1 / 2 - w1 / 2;
				    FunCom.FormStr0(ref i, StrP, "Distance between welds and first line of bolts:   a = a@0@ + b@1@ / 2 - w@1@ / 2 = ", FunCom.Format0(aDist, 2), " in.");
			    } else {
				    aDist = a0;
				    FunCom.FormStr0(ref i, StrP, "Distance between welds and first line of bolts:   a = a@0@ = ", FunCom.Format0(aDist, 2), " in.");
			    }

				// Leh2 is the horizontal edge distance on the beam web used by the beam tear-out
				// and beam block checks. It is always a0 - 3/8, so a0 = 2.5 gives 2.125 in.
				Leh2 = a0 - 3.0f / 8f;
				FunCom.FormStr0(ref i, StrP, " Horizontal bolt edge distance for beam:   L@eh2@ = a@0@ - 3/8 ", FunCom.Format0(Leh2, 2), " in.");
				FunCom.FormStr0(ref i, StrP, " Horizontal bolt edge distance of plate:   L@eh@ = (w@p@ - a - g) / 2 = ", FunCom.Format0(Leh, 2), " in.");
			}
	    } else {
			// A welded tab has no bolt line, so a is taken as a fixed 0.4 in. For web supports
			// (connType 2 or 3), the distance from the web to the flange edge is added, so b1 = 6
			// and w1 = 0.3 give a = 3.25 in.
			if (connType == 3 || connType == 2) {
				aDist = b1 / 2 - w1 / 2 + 0.40f;
				FunCom.FormStr0(ref i, StrP, "Distance between welds and end of beam:   a = b@1@ / 2 - w@1@ / 2 + 0.4 = ", FunCom.Format0(aDist, 2), " in.");
			} else {
				aDist = 0.40f;
				FunCom.FormStr0(ref i, StrP, "Distance between welds and end of beam:   a = ", FunCom.Format0(aDist, 2), " in.");
			}
	    }
		FunCom.FormStr0(ref i, StrP, "  Specified minimum yield strength of plates and stiffener:   F@yp@ = ", FunCom.Format0(Fyp, 1), " ksi");
		FunCom.FormStr0(ref i, StrP, "  Tensile strength of platrs and stiffener:   F@up@ = ", FunCom.Format0(Fup, 1), " ksi");
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "  *Loading:*");
		//set default loading 
		if (!mainview.blLicense) {
			Vuy = 20;
			Pu = 10;
			mainview.txtAlert.text = "for demo version, some loadings are default, Please purchase the license...";
			mainview.AlertPanel.SetActive(true);
		}

		// LRFD and ASD show the same force values under different subscripts. Factors are applied
		// inside each check, not to the loads.
		if (optLRFD) {
		    FunCom.FormStr0(ref i, StrP, "  Required horizontal shear force (in weak axis):   V@ux@ = ", FunCom.Format0(Vux, 1), " kips");
		    FunCom.FormStr0(ref i, StrP, "  Required vertical shear force (in strong axis):   V@uy@ = ", FunCom.Format0(Vuy, 1), " kips");
		    FunCom.FormStr0(ref i, StrP, "  Required axis force(compression +):   P@u@ = ", FunCom.Format0(Pu, 1), " kips");
		} else {
			FunCom.FormStr0(ref i, StrP, "  Required horizontal shear force (in weak axis):   V@ax@ = ", FunCom.Format0(Vux, 1), " kips");
		    FunCom.FormStr0(ref i, StrP, "  Required vertical shear force (in strong axis):   V@ay@ = ", FunCom.Format0(Vuy, 1), " kips");
		    FunCom.FormStr0(ref i, StrP, "  Required axis force(compression +):   P@a@ = ", FunCom.Format0(Pu, 1), " kips");
		}
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "#Results:#");
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "  #Connection Plate Dimension:#");
		// The nominal bolt shear stress is 0.45 Fub. GetC1 supplies C′ from the line count, gauge,
		// bolt count and pitch, and the report row prints its formula.
		if (Bolted > 0) {
			Fnv = 0.45f * Fub;
			fLine2 = FunCom.StrFormu("  0.45 x Fub =", new string[]{"Fub"}, new float[]{Fub}, new int[]{0}, 1);
			FunCom.FormStr0(ref i, StrP, " Nominal shear stress:  F@nv@ = ", " 0.45 F@ub@ = ", fLine2, FunCom.Format0(Fnv, 1), " ksi ");
		    C1 = GetC1(nLine, gauge, nBolt, pitch);
		    FunCom.FormStr0(ref i, StrP, " C' = &Sigma; {l@i@[1 - e<sup>(-10 l@i@ (0.34)/l@max@)</sup> ]^0.55^} =", FunCom.Format0(C1, 2), " in., * P7-19*");
		    // Mmax scales the bolt group moment capacity by 1.25 / 0.9. For example, Fnv = 40.5,
		    // d0 = 0.75 and C′ = 10 give 1.25 × 40.5 × 0.4416 × 10 / 0.9 ≈ 248 kip-in.
		    Mmax = 1.25f * Fnv * (3.14f * d0 * d0 / 4) * C1 / 0.90f;
			fLine2 = FunCom.StrFormu(" 1.25x Fnv x (3.14 x d0^2^ / 4) x C1 / 0.9 =", new string[]{"Fnv", "d0", "C1"}, new float[]{Fnv, d0, C1}, new int[]{1, 3, 2}, 3);
		    FunCom.FormStr0(ref i, StrP, " M@max@ = ", " 1.25 F@nv@ .(!p! . d@0@^2^/4). C' / 0.9 = ", fLine2, FunCom.Format0(Mmax, 1), " kips-in. *P10-104* ");
		    // tMax is the plate thickness at which plate flexural yield across L equals Mmax. With
		    // Mmax = 248, Fyp = 36 and L = 12 it is 6 × 248 / (36 × 144) ≈ 0.29 in. It is only
		    // reported and does not enter maxuk.
		    tMax = 6 * Mmax / (Fyp * Pow0(Lp, 2f));
			fLine2 = FunCom.StrFormu(" 6 x Mm / (Fyp x L^2^) =", new string[]{"Mm", "L", "Fyp"}, new float[]{Mmax, Lp, Fyp}, new int[]{1, 2, 0}, 3);
		    FunCom.FormStr0(ref i, StrP, " Maximum thickness of plate: t@max@ = ", " 6 M@max@ / (F@yp@ . L^2^) = ", fLine2, FunCom.Format0(tMax, 3), " in.");
		}
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "  #Calculate Eccentricities:#");
		if (Bolted > 0) {
			// With two bolt lines the bolt group centre lies half a gauge past the first line. For
			// example, a = 3 and g = 3 give e_b = 4.5 in.
			if (gauge > 0) {
		        eBolt = aDist + gauge / 2;
				fLine2 = FunCom.StrFormu(" a + g / 2 = ", new string[]{"a", "g"}, new float[]{aDist, gauge}, new int[]{2, 2}, 2);
		        FunCom.FormStr0(ref i, StrP, " Flexible support bolt group eccentricity (two lines of bolts): e@b@ = ", " a + g/2 = ", fLine2, FunCom.Format0(eBolt, 2), " in.");

			} else {
				eBolt = aDist;
		        FunCom.FormStr0(ref i, StrP, " Flexible support bolt group eccentricity: e@b@ = a = ", FunCom.Format0(eBolt, 2), " in.");
			}
		} 
		// The plate strong-axis and weld eccentricities both equal a, the distance from the weld
		// to the first bolt line or to the beam end.
		eps = aDist;
		FunCom.FormStr0(ref i, StrP, "   Connection plate strong axis eccentricity: e@ps@ = a = ", FunCom.Format0(eps, 2), " in.");
		ew = aDist;
		FunCom.FormStr0(ref i, StrP, "   Fillet weld eccentricity: e@w@ = a = ", FunCom.Format0(ew, 2), " in.");
		// The weak-axis eccentricity is zero when the listSide dropdown value is 2. Otherwise the
		// axial force acts half the web plus half the tab thickness off the plate, so w2 = 0.3 and
		// tp = 0.375 give about 0.34 in.
		if (listSide.value == 2) {
			epw = 0;
		    FunCom.FormStr0(ref i, StrP, "   Connection plate weak axis eccentricity: e@pw@  = 0");
		} else {
			epw = (w2 + tp) / 2;
			fLine2 = FunCom.StrFormu(" (w2 + tp) / 2 = ", new string[]{"w2", "tp"}, new float[]{w2, tp}, new int[]{3, 3}, 2);
		    FunCom.FormStr0(ref i, StrP, "   Connection plate weak axis eccentricity: e@pw@ = ", " (w@2@ + t@p@) / 2 = ", fLine2, FunCom.Format0(epw, 2), " in.");
	    }
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "  #Calculate Connection Plate Gross Area Properties:#");
		// Gross properties of the rectangular tab section: ry is tp / √12. For example, tp = 0.375
		// and L = 12 give Ag = 4.5 in², Sx = 9.0 in³ and Sy ≈ 0.28 in³.
		Ag = tp * Lp;
		ry = tp / 3.464f;
		fLine2 = FunCom.StrFormu(" tp x L = ", new string[]{"tp", "L"}, new float[]{tp, Lp}, new int[]{3, 2}, 2);
		FunCom.FormStr0(ref i, StrP, " Gross area: A@g@ = ", " t@p@ . L = ", fLine2, FunCom.Format0(Ag, 2), " in.^2^");
		fLine2 = FunCom.StrFormu(" tp / 3.464 = ", new string[]{"tp"}, new float[]{tp}, new int[]{3}, 1);
		FunCom.FormStr0(ref i, StrP, " Radius of gyration about weak axis: r@y@ = ", " t@p@ / (12)^0.5^ = ", fLine2, FunCom.Format0(ry, 3), " in.");
		Sx = tp * Lp * Lp / 6;
		Sy = Lp * tp * tp / 6;
		fLine2 = FunCom.StrFormu(" tp x L^2^ / 6 = ", new string[]{"tp", "L"}, new float[]{tp, Lp}, new int[]{3, 2}, 2);
		FunCom.FormStr0(ref i, StrP, "   Strong axis section modulus: S@x@ = ", " t@p@ . L^2^ / 6 = ", fLine2, FunCom.Format0(Sx, 2), " in.^3^");
		fLine2 = FunCom.StrFormu(" L x tp^2^ / 6 = ", new string[]{"tp", "L"}, new float[]{tp, Lp}, new int[]{3, 2}, 2);
		FunCom.FormStr0(ref i, StrP, "   Weak axis section modulus: S@y@ = ", " L . t@p@^2^ / 6 = ", fLine2, FunCom.Format0(Sy, 2), " in.^3^");
		if (Bolted > 0) {
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  #Calculate Connection Plate Net Area Properties:#");
		    // The effective hole adds 0.06 in., which the report labels as 1/16. The net area
		    // removes one hole per bolt in a line, so tp = 0.375, L = 12, n = 4 and d0 = 0.75 give
		    // An = 0.375 × (12 - 3.24) ≈ 3.29 in².
		    dHole = d0 + 0.06f;
		    An = tp * (Lp - nBolt * dHole);
			fLine2 = FunCom.StrFormu(" d0 + 0.06 = ", new string[]{"d0"}, new float[]{d0}, new int[]{3}, 1);
		    FunCom.FormStr0(ref i, StrP, "   Effective bolt hole diameter: d@h@ = ", " d@0@ + 1/16 = ", fLine2, FunCom.Format0(dHole, 3), " in.");
			fLine2 = FunCom.StrFormu(" tp x (L - n x dh) = ", new string[]{"tp", "L", "n", "dh"}, new float[]{tp, Lp, nBolt, dHole}, new int[]{3, 2, 0, 3}, 4);
		    FunCom.FormStr0(ref i, StrP, "   Net area: A@n@ =  ", " t@p@ . (L - n. d@h@) = ", fLine2, FunCom.Format0(An, 2), " in.^2^");
			
			// The net strong-axis modulus subtracts the holes' moment of inertia. With tp = 0.375,
			// L = 12, s = 3, n = 4 and dh = 0.81: 0.375 × (1728 - 9 × 4 × 15 × 0.81) / 72 ≈ 6.72
			// in³, against a gross Sx of 9.0.
			Snx = tp * (Pow0(Lp, 3f) - Pow0(pitch, 2f) * nBolt * (Pow0(nBolt, 2f) - 1) * dHole) / 6 / Lp;
			Sny = (Lp - nBolt * dHole) * Pow0(tp, 2f) / 6;
			
			fLine2 = FunCom.StrFormu(" tp x [L^3^ - s^2^ x n x (n^2^-1) x dh] / (6 x L) = ", new string[]{"tp", "L", "n", "dh", "s"}, new float[]{tp, Lp, nBolt, dHole, pitch}, new int[]{3, 2, 0, 3, 2}, 5);
		    FunCom.FormStr0(ref i, StrP, "   Strong axis net section modulus: S@nx@ = ", " t@p@ . [L^3^ - s^2^.n.(n^2^-1).d@h@] / (6 L) = ", fLine2, FunCom.Format0(Snx, 2), " in.^3^");
			fLine2 = FunCom.StrFormu(" (L - n x dh) x tp^2^ / 6 = ", new string[]{"tp", "L", "n", "dh"}, new float[]{tp, Lp, nBolt, dHole}, new int[]{3, 2, 0, 3}, 4);
		    FunCom.FormStr0(ref i, StrP, " Weak axis net section modulus: S@ny@ = ", " (L - n . d@h@). t@p@^2^ / 6 = ", fLine2, FunCom.Format0(Sny, 2), " in.^3^");
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  #Bolt Group Shear Unity Check:#");
			// xm and ym are the distances from the group centroid to the farthest bolt. One line
			// of 4 bolts at 3 in. gives xm = 0 and ym = 4.5. SumBolt returns the Σ(x² + y²) used
			// as the polar term.
			xm = (nLine - 1) * gauge / 2;
			fLine2 = FunCom.StrFormu(" (cb - 1) x g / 2 = ", new string[]{"cb", "g"}, new float[]{nLine, gauge}, new int[]{0, 2}, 2);
		    FunCom.FormStr0(ref i, StrP, " x@m@ = ", " (c@b@ - 1) . g / 2 = ", fLine2, FunCom.Format0(xm, 2), " in.");
			ym = (nBolt - 1) * pitch / 2;
			fLine2 = FunCom.StrFormu(" (n - 1) x s / 2 = ", new string[]{"n", "s"}, new float[]{nBolt, pitch}, new int[]{0, 2}, 2);
		    FunCom.FormStr0(ref i, StrP, " y@m@ = ", " (n - 1). s / 2 = ", fLine2, FunCom.Format0(ym, 2), " in.");
			sumXY = SumBolt(nLine, gauge, nBolt, pitch);
			FunCom.FormStr0(ref i, StrP, " Sum(x^2^+y^2^) = ", FunCom.Format0(sumXY, 2), " in.^2^");
			// Elastic method: the moment Vuy × e_b sends the farthest bolt a horizontal part Rx,
			// proportional to ym, and a vertical part, proportional to xm. Ry then adds the direct
			// share, Vuy divided by the total bolt count.
			Rx = Vuy * eBolt * ym / sumXY;
			fLine2 = FunCom.StrFormu(" (Vuy x eb) x ym / Sumxy = ", new string[]{"Vuy", "ym", "Sumxy", "eb"}, new float[]{Vuy, ym, sumXY, eBolt}, new int[]{1, 2, 2, 2}, 4);
			if (optLRFD) {
			    FunCom.FormStr0(ref i, StrP, " R@x@ = ", " (V@uy@ . e@b@). y@m@ / Sum(x^2^ + y^2^) = ", fLine2, FunCom.Format0(Rx, 1), " kips");
			} else {
				FunCom.FormStr0(ref i, StrP, " R@x@ = ", " (V@ay@ . e@b@). y@m@ / Sum(x^2^ + y^2^) = ", fLine2, FunCom.Format0(Rx, 1), " kips");
			}

			Ry = Vuy * eBolt * xm / sumXY + Vuy / (nLine * nBolt);
			fLine2 = FunCom.StrFormu(" (Vuy x eb) x xm / Sumxy + Vuy / (cb x n) = ", new string[]{"Vuy", "xm", "Sumxy", "eb", "cb", "n"}, new float[]{Vuy, xm, sumXY, eBolt, nLine, nBolt}, new int[]{1, 2, 2, 2, 0, 0}, 6);
			if (optLRFD) {
			    FunCom.FormStr0(ref i, StrP, " R@y@ = ", " (V@uy@ . e@b@). x@m@ / Sum(x^2^ + y^2^) + V@uy@ / (c@b@ . n) = ", fLine2, FunCom.Format0(Ry, 1), " kips");
			} else {
				FunCom.FormStr0(ref i, StrP, " R@y@ = ", " (V@ay@ . e@b@). x@m@ / Sum(x^2^ + y^2^) + V@ay@ / (c@b@. n) = ", fLine2, FunCom.Format0(Ry, 1), " kips");
			}
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  * Horizontal axial force on one bolt * ");
		    // The axial force is shared equally by all bolts and added to Rx before the resultant
		    // is taken, which assumes the worst case where both point the same way.
		    Rh = Mathf.Abs(Pu) / (nLine * nBolt);
			fLine2 = FunCom.StrFormu(" |Pu| / (cb x n) = ", new string[]{"Pu", "cb", "n"}, new float[]{Pu, nLine, nBolt}, new int[]{1, 0, 0}, 3);
			if (optLRFD) {
			    FunCom.FormStr0(ref i, StrP, " R@h@ = ", " P@u@ / (c@b@ . n) = ", fLine2, FunCom.Format0(Rh, 1), " kips");
			} else {
				FunCom.FormStr0(ref i, StrP, " R@h@ = ", " P@a@ / (c@b@ . n) = ", fLine2, FunCom.Format0(Rh, 1), " kips");
			}
		    FunCom.FormStr0(ref i, StrP, "-");
			// Vrb is the largest bolt resultant, combining horizontal moment plus axial parts with
			// the vertical part. It is compared below with the weakest per-bolt resistance.
			Vrb = Pow0(Pow0(Rx + Rh, 2f) + Pow0(Ry, 2f), 0.5f);
			fLine2 = FunCom.StrFormu(" [(Rux + Rh)^2^ + Ruy^2^ ]^0.5^ = ", new string[]{"Rux", "Rh", "Ruy"}, new float[]{Rx, Rh, Ry}, new int[]{1, 1, 1}, 3);
		    FunCom.FormStr0(ref i, StrP, " V@rb@ = ", " [(R@x@ + R@h@)^2^ + R@y@^2^ ]^0.5^  = ", fLine2, FunCom.Format0(Vrb, 1), " kips");
		    // LRFD applies φ = 0.75 to each bolt limit state. The ASD branch divides the same
		    // nominal values by Ω = 2, so each V_cb is 0.75 × 2 = 1.5 times larger in LRFD.
		    if (optLRFD) {
		        FunCom.FormStr0(ref i, StrP, "-");
			    FunCom.FormStr0(ref i, StrP, " * Bolt shear Resistance * ");
				// Bolt shear uses 0.4 Fub on the gross bolt area, times nSide for the two shear
				// planes when there are two tabs. For example, nSide = 1, Fub = 90 and d0 = 0.75
				// give 0.3 × 90 × 0.4418 ≈ 11.9 kips.
				Vcb1 = nSide * 0.4f * 0.75f * 1.0f * Fub * Mathf.PI * d0 * d0 / 4;
				fLine2 = FunCom.StrFormu(" ns x 0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =", new string[]{"Fub", "d0", "ns"}, new float[]{Fub, d0, nSide}, new int[]{0, 3, 0}, 3);
			    FunCom.FormStr0(ref i, StrP, " Shear resistance per bolt:  V@cb1@ = ", " n@s@ (0.4) !f!.(1).F@ub@.!p!.d@0@^2^ / 4 = ", fLine2, FunCom.Format0(Vcb1, 1), " kips, *J3-1* ");
			    FunCom.FormStr0(ref i, StrP, "-");
			    FunCom.FormStr0(ref i, StrP, "  * Plate bearing Resistance * ");
				Vcb2 = nSide * 2.4f * 0.75f * tp * d0 * Fup;
				fLine2 = FunCom.StrFormu(" ns x 2.4 x 0.75 x tp x d0 x Fup = ", new string[]{"tp", "d0", "Fup", "ns"}, new float[]{tp, d0, Fup, nSide}, new int[]{3, 3, 0, 0}, 4);
			    FunCom.FormStr0(ref i, StrP, " V@cb2@ = ", " n@s (2.4) !f! .t@p@. d@0@. F@up@  = ", fLine2, FunCom.Format0(Vcb2, 1), " kips, *J3-6a* ");
			    FunCom.FormStr0(ref i, StrP, "-");
			    FunCom.FormStr0(ref i, StrP, "  * Beam web bearing Resistance * ");
				// Beam web bearing is not multiplied by nSide. One web thickness bears against
				// each bolt however many tabs there are.
				Vcb3 = 2.4f * 0.75f * w2 * d0 * Fu;
				fLine2 = FunCom.StrFormu(" 2.4 x 0.75 x w2 x d0 x Fu = ", new string[]{"w2", "d0", "Fu"}, new float[]{w2, d0, Fu}, new int[]{3, 3, 0}, 3);
			    FunCom.FormStr0(ref i, StrP, " V@cb3@ = ", " 2.4 !f! .w@2@ .d@0@ .F@u@  = ", fLine2, FunCom.Format0(Vcb3, 1), " kips, *J3-6a* ");
			    FunCom.FormStr0(ref i, StrP, "-");
			    FunCom.FormStr0(ref i, StrP, "  * Bolt Tear Out of Plate Edge * ");
				// Tear-out uses the clear distance from the plate edge to the hole edge, Lev less
				// half the effective hole. Lev = 1.5 and d0 = 0.75 give 1.5 - 0.405 = 1.095 in.
				Vcb4 = nSide * 1.2f * 0.75f * (Lev - (d0 + 0.06f) / 2) * tp * Fup;
				fLine2 = FunCom.StrFormu(" ns x 1.2 x 0.75 x [Lev - (d0 + 0.06)/2] x tp x Fup = ", new string[]{"tp", "d0", "Fup", "Lev", "ns"}, new float[]{tp, d0, Fup, Lev, nSide}, new int[]{3, 3, 0, 2, 0}, 5);
			    FunCom.FormStr0(ref i, StrP, " V@cb4@ = ", " n@s@ (1.2) !f! [L@ev@ - (d@0@ + 1/16)/2]. t@p@. F@up@ = ", fLine2, FunCom.Format0(Vcb4, 1), " kips, *J4-4* ");
		    } else {
		        FunCom.FormStr0(ref i, StrP, "-");
			    FunCom.FormStr0(ref i, StrP, "  * Bolt shear Resistance * ");
				Vcb1 = nSide * 0.4f * 1.0f * Fub * Mathf.PI * d0 * d0 / 4 / 2;
				fLine2 = FunCom.StrFormu(" ns x 0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =", new string[]{"Fub", "d0", "ns"}, new float[]{Fub, d0, nSide}, new int[]{0, 3, 0}, 3);
			    FunCom.FormStr0(ref i, StrP, " Shear resistance per bolt:  V@cb1@ = ", " n@s@ (0.4) (1).F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", fLine2, FunCom.Format0(Vcb1, 1), " kips, *J3-1* ");
			    FunCom.FormStr0(ref i, StrP, "-");
			    FunCom.FormStr0(ref i, StrP, "  * Plate bearing Resistance * ");
				Vcb2 = nSide * 2.4f * tp * d0 * Fup / 2;
				fLine2 = FunCom.StrFormu(" ns x 2.4 x tp x d0 x Fup / 2.0 = ", new string[]{"tp", "d0", "Fup", "ns"}, new float[]{tp, d0, Fup, nSide}, new int[]{3, 3, 0, 0}, 4);
			    FunCom.FormStr0(ref i, StrP, " V@cb2@ = ", " n@s@ (2.4) t@p@. d@0@. F@up@ / &Omega; = ", fLine2, FunCom.Format0(Vcb2, 1), " kips, *J3-6a* ");
			    FunCom.FormStr0(ref i, StrP, "-");
			    FunCom.FormStr0(ref i, StrP, "  * Beam web bearing Resistance * ");
				Vcb3 = 2.4f * w2 * d0 * Fu / 2;
				fLine2 = FunCom.StrFormu(" 2.4 x w2 x d0 x Fu / 2.0 = ", new string[]{"w2", "d0", "Fu"}, new float[]{w2, d0, Fu}, new int[]{3, 3, 0}, 3);
			    FunCom.FormStr0(ref i, StrP, " V@cb3@ = ", " 2.4 w@2@ .d@0@ .F@u@ / &Omega; = ", fLine2, FunCom.Format0(Vcb3, 1), " kips, *J3-6a* ");
			    FunCom.FormStr0(ref i, StrP, "-");
			    FunCom.FormStr0(ref i, StrP, "  * Bolt Tear Out of Plate Edge * ");
				Vcb4 = nSide * 1.2f * (Lev - (d0 + 0.06f) / 2) * tp * Fup / 2;
				fLine2 = FunCom.StrFormu(" ns x 1.2 x [Lev - (d0 + 0.06)/2] x tp x Fup / 2.0 = ", new string[]{"tp", "d0", "Fup", "Lev", "ns"}, new float[]{tp, d0, Fup, Lev, nSide}, new int[]{3, 3, 0, 2, 0}, 5);
			    FunCom.FormStr0(ref i, StrP, " V@cb4@ = ", " n@s@ (1.2) [L@ev@ - (d@0@ + 1/16)/2]. t@p@. F@up@ / &Omega; = ", fLine2, FunCom.Format0(Vcb4, 1), " kips, *J4-4* ");
		    }
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  * Bolt Tear Out of beam flange Edge * ");
		    if (optLRFD) {
				// Beam web tear-out uses the horizontal distance Leh2 from the beam end. Leh2 =
				// 2.125 and d0 = 0.75 give a clear distance of 1.72 in.
				Vcb5 = 1.2f * 0.75f * (Leh2 - (d0 + 0.06f) / 2) * w2 * Fu;
				fLine2 = FunCom.StrFormu(" 1.2 x 0.75 x [Leh2 - (d0 + 0.06)/2] x w2 x Fu = ", new string[]{"w2", "d0", "Fu", "Leh2"}, new float[]{w2, d0, Fu, Leh2}, new int[]{3, 3, 0, 2}, 4);
			    FunCom.FormStr0(ref i, StrP, " V@cb5@ = ", " 1.2 !f![L@eh2@ - (d@0@ + 1/16)/2]. w@2@. F@u@ = ", fLine2, FunCom.Format0(Vcb5, 1), " kips, *J4-4* ");
		    } else {
				Vcb5 = 1.2f * (Leh2 - (d0 + 0.06f) / 2) * w2 * Fu / 2; 
				fLine2 = FunCom.StrFormu(" 1.2 x [Leh2 - (d0 + 0.06)/2] x w2 x Fu / 2.0 = ", new string[]{"w2", "d0", "Fu", "Leh2"}, new float[]{w2, d0, Fu, Leh2}, new int[]{3, 3, 0, 2}, 4);
			    FunCom.FormStr0(ref i, StrP, " V@cb5@ = ", " 1.2 [L@eh2@ - (d@0@ + 1/16)/2]. w@2@. F@u@ / &Omega; = ", fLine2, FunCom.Format0(Vcb5, 1), " kips, *J4-4* ");
		    }
			
		    FunCom.FormStr0(ref i, StrP, "-");
			// The governing per-bolt resistance is the smallest of the five limit states. This
			// same V_cb1 to V_cb5 set is partly reused in the cover plate check below.
			Vcb = Vcb1;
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
			fLine2 = FunCom.StrFormu(" Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4, Vcb5] =", new string[]{"Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5"}, new float[]{Vcb1, Vcb2, Vcb3, Vcb4, Vcb5}, new int[]{1, 1, 1, 1, 1}, 5);
		    FunCom.FormStr0(ref i, StrP, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@] = ", fLine2, FunCom.Format0(Vcb, 1), " kips");
			// As the first ratio in the sequence, this assigns maxuk directly instead of comparing
			// with it.
			ratio = Vrb / Vcb;
			fLine2 = FunCom.StrFormu(" Vrb / Vcb =", new string[]{"Vrb", "Vcb"}, new float[]{Vrb, Vcb}, new int[]{1, 1}, 2);
		    FunCom.FormStr0(ref i, StrP, " V@rb@ / V@cb@ = ", fLine2, FunCom.Format0(ratio, 2), "   ( &le; 1.0)");
			maxuk = ratio;
		    // The stiffener bolts form one line that takes the axial force and shear evenly, with
		    // no eccentric moment. For example, Pu = 10, Vuy = 20 and n = 4 give Rh = 2.5, Rv = 5
		    // and Vrb ≈ 5.6 kips.
		    if (CPlate0 > 0) {
		        FunCom.FormStr0(ref i, StrP, "-");
		        FunCom.FormStr0(ref i, StrP, "  #Bolt with Stiffener Shear Unity Check:#");
		        Rh = Mathf.Abs(Pu) / nBolt;
				fLine2 = FunCom.StrFormu(" |Pu| / n = ", new string[]{"Pu", "n"}, new float[]{Pu, nBolt}, new int[]{1, 0}, 2);
				if (optLRFD) {
				    FunCom.FormStr0(ref i, StrP, " R@h@ = ", " P@u@ / n = ", fLine2, FunCom.Format0(Rh, 1), " kips");
				} else {
					FunCom.FormStr0(ref i, StrP, " R@h@ = ", " P@a@ / n = ", fLine2, FunCom.Format0(Rh, 1), " kips");
				}
		        float Rv = Vuy / nBolt;
				fLine2 = FunCom.StrFormu(" Vuy / n = ", new string[]{"Vuy", "n"}, new float[]{Vuy, nBolt}, new int[]{1, 0}, 2);
				if (optLRFD) {
				    FunCom.FormStr0(ref i, StrP, " R@v@ = ", " P@uy@ / n = ", fLine2, FunCom.Format0(Rv, 1), " kips");
				} else {
					FunCom.FormStr0(ref i, StrP, " R@v@ = ", " V@ay@ / n = ", fLine2, FunCom.Format0(Rv, 1), " kips");
				}
		        FunCom.FormStr0(ref i, StrP, "-");
				Vrb = Pow0(Pow0(Rh, 2f) + Pow0(Rv, 2f), 0.5f);
				fLine2 = FunCom.StrFormu(" [(Rh^2^ + Rv^2^ ]^0.5^ = ", new string[]{"Rv", "Rh"}, new float[]{Rv, Rh}, new int[]{1, 1}, 2);
				FunCom.FormStr0(ref i, StrP, " V@rb@ = ", " [R@h@^2^ + R@v@^2^]^0.5^  = ", fLine2, FunCom.Format0(Vrb, 1), " kips");
				if (optLRFD) {
		            FunCom.FormStr0(ref i, StrP, "-");
		            FunCom.FormStr0(ref i, StrP, "  * stiffener bearing Resistance * ");
					// Only V_cb3 and V_cb5 are recomputed here, for stiffener bearing and tear-out
					// with thickness ts. V_cb1, V_cb2 and V_cb4 keep their values from the plate
					// bolt check above.
					Vcb3 = 2.4f * 0.75f * ts * d0 * Fu;
					fLine2 = FunCom.StrFormu(" 2.4 x 0.75 x ts x d0 x Fu = ", new string[]{"ts", "d0", "Fu"}, new float[]{ts, d0, Fu}, new int[]{3, 3, 0}, 3);
					FunCom.FormStr0(ref i, StrP, " V@cb3@ = ", " 2.4 !f! .t@s@ .d@0@ .F@u@  = ", fLine2, FunCom.Format0(Vcb3, 1), " kips, *J3-6a* ");
				} else {
		            FunCom.FormStr0(ref i, StrP, "-");
		            FunCom.FormStr0(ref i, StrP, "  * stiffener bearing Resistance * ");
					Vcb3 = 2.4f * ts * d0 * Fu / 2;
					fLine2 = FunCom.StrFormu(" 2.4 x ts x d0 x Fu / 2.0 = ", new string[]{"ts", "d0", "Fu"}, new float[]{ts, d0, Fu}, new int[]{3, 3, 0}, 3);
					FunCom.FormStr0(ref i, StrP, " V@cb3@ = ", " 2.4 t@s@ .d@0@ .F@u@ / &Omega; = ", fLine2, FunCom.Format0(Vcb3, 1), " kips, *J3-6a* ");
				}
		        FunCom.FormStr0(ref i, StrP, "-");
		        FunCom.FormStr0(ref i, StrP, "  * Bolt Tear Out of stiffener Edge * ");
				if (optLRFD) {
		            // The stiffener edge distance is the tab width left after both plate edge
		            // distances, the gauge and a0, less half a hole. For example, wp = 9, Leh =
		            // 1.5, g = 3, a0 = 1.5 and d0 = 0.75 give 1.595 in.
		            Vcb5 = 1.2f * 0.75f * (wp - 2 * Leh - gauge - a0 - (d0 + 0.06f) / 2) * ts * Fu;
					fLine2 = FunCom.StrFormu(" 1.2 x 0.75 x [wp - 2 x Leh - g - a8 - (d0 + 0.06)/2] x ts x Fu = ", new string[]{"ts", "d0", "Fu", "Leh", "g", "a8", "wp"}, new float[]{ts, d0, Fu, Leh, gauge, a0, wp}, new int[]{3, 3, 0, 2, 2, 2, 2}, 7);
					FunCom.FormStr0(ref i, StrP, " V@cb5@ = ", " 1.2 !f![w@p@ - 2L@eh@ - g - a@0@ - (d@0@ + 1/16)/2]. t@s@. F@u@ = ", fLine2, FunCom.Format0(Vcb5, 1), " kips, *J4-4* ");
				} else {
		            Vcb5 = 1.2f * (wp - 2 * Leh - gauge - a0 - (d0 + 0.06f) / 2) * ts * Fu / 2; 
					fLine2 = FunCom.StrFormu(" 1.2 x [wp - 2 x Leh - g - a8 - (d0 + 0.06)/2] x ts x Fu / 2.0 = ", new string[]{"ts", "d0", "Fu", "Leh", "g", "a8", "wp"}, new float[]{ts, d0, Fu, Leh, gauge, a0, wp}, new int[]{3, 3, 0, 2, 2, 2, 2}, 7);
					FunCom.FormStr0(ref i, StrP, " V@cb5@ = ", " 1.2 [w@p@ - 2L@eh@ - g - a@0@ - (d@0@ + 1/16)/2]. t@s@. F@u@ / &Omega; = ", fLine2, FunCom.Format0(Vcb5, 1), " kips, *J4-4* ");
				}
		        FunCom.FormStr0(ref i, StrP, "-");
				Vcb = Vcb1;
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
				fLine2 = FunCom.StrFormu(" Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4, Vcb5] =", new string[]{"Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5"}, new float[]{Vcb1, Vcb2, Vcb3, Vcb4, Vcb5}, new int[]{1, 1, 1, 1, 1}, 5);
				FunCom.FormStr0(ref i, StrP, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@] = ", fLine2, FunCom.Format0(Vcb, 1), " kips");
				ratio = Vrb / Vcb;
				fLine2 = FunCom.StrFormu(" Vrb / Vcb =", new string[]{"Vrb", "Vcb"}, new float[]{Vrb, Vcb}, new int[]{1, 1}, 2);
				FunCom.FormStr0(ref i, StrP, " V@rb@ / V@cb@ = ", fLine2, FunCom.Format0(ratio, 2), "   ( &le; 1.0)");
				if (maxuk < ratio) {
					maxuk = ratio; 
				}
			}
		} else {
			// Welded tabs have no bolt ratios, so the maximum starts from zero here.
			maxuk = 0;
		}

		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "  #Connection Plate Gross Section Unity Check:#");
		if (optLRFD) {
			// Both methods use the same required moments; only the labels differ. The weak-axis
			// moment combines Vux × a with the axial force times e_pw, per tab, and halves the
			// sum, as the printed fixed-ended note states.
			Mrx = Vuy * eps / nSide;
			Mry = (Vux * aDist / nSide + Mathf.Abs(Pu) / nSide * epw) / 2;
			fLine2 = FunCom.StrFormu(" Vuy x eps / ns =", new string[]{"Vuy", "eps", "ns"}, new float[]{Vuy, eps, nSide}, new int[]{1, 2, 0}, 3);
		    FunCom.FormStr0(ref i, StrP, " M@rx@ = ", " V@uy@ . e@ps@ / n@s@ = ", fLine2, FunCom.Format0(Mrx, 1), " kips-in.");
			fLine2 = FunCom.StrFormu("  (Vux x a/ns + |Pu| / ns x epw) / 2 =", new string[]{"Vux", "epw", "a", "Pu", "ns"}, new float[]{Vux, epw, aDist, Pu, nSide}, new int[]{1, 2, 2, 1, 0}, 5);
		    FunCom.FormStr0(ref i, StrP, " M@ry@ = ", " (V@ux@ . a / n@s@ + P@u@/n@s@ . e@pw@) / 2 = ", fLine2, FunCom.Format0(Mry, 1), " kips-in.");
		    FunCom.FormStr0(ref i, StrP, " Note:  the connection plate is assumed fixed at both ends but free to translate.");
		} else {
			Mrx = Vuy * eps / nSide;
			Mry = (Vux * aDist / nSide + Mathf.Abs(Pu) / nSide * epw) / 2;
			fLine2 = FunCom.StrFormu(" Vuy x eps/ns =", new string[]{"Vuy", "eps", "ns"}, new float[]{Vuy, eps, nSide}, new int[]{1, 2, 0}, 3);
		    FunCom.FormStr0(ref i, StrP, " M@rx@ = ", " V@ay@ . e@ps@ / n@s@ = ", fLine2, FunCom.Format0(Mrx, 1), " kips-in.");
			fLine2 = FunCom.StrFormu(" (Vux x a/ns + |Pu| / ns x epw) / 2 =", new string[]{"Vux", "epw", "a", "Pu", "ns"}, new float[]{Vux, epw, aDist, Pu, nSide}, new int[]{1, 2, 2, 1, 0}, 5);
		    FunCom.FormStr0(ref i, StrP, " M@ry@ = ", " (V@ax@ . a/n@s@ + P@a@/n@s@ . e@pw@) / 2 = ", fLine2, FunCom.Format0(Mry, 1), " kips-in.");
		    FunCom.FormStr0(ref i, StrP, " Note:  the connection plate is assumed fixed at both ends but free to translate.");
		}

		// Weak-axis capacity is yield on the gross Sy. Strong-axis flexural rupture uses Fup on
		// the gross Sx, with φ = 0.75 in LRFD or Ω = 2 in ASD.
		if (optLRFD) {
			Mcy = 0.9f * Fyp * Sy;
			fLine2 = FunCom.StrFormu(" 0.9 x Fyp x Sy =", new string[]{"Fyp", "Sy"}, new float[]{Fyp, Sy}, new int[]{0, 2}, 2);
		    FunCom.FormStr0(ref i, StrP, " M@cy@ =  ", " !f!. F@yp@ . S@y@ = ", fLine2, FunCom.Format0(Mcy, 1), " kips-in.");
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, " *Flexural Rupture Strength* ");
		    Mcx1 = 0.75f * Fup * Sx;
			fLine2 = FunCom.StrFormu(" 0.75 x Fup x Sx =", new string[]{"Fup", "Sx"}, new float[]{Fup, Sx}, new int[]{0, 2}, 2);
		    FunCom.FormStr0(ref i, StrP, " M@cx1@ = ", " !f!. F@up@ . S@x@ = ", fLine2, FunCom.Format0(Mcx1, 1), " kips-in.");
		} else {
			Mcy = Fyp * Sy / 1.67f;
			fLine2 = FunCom.StrFormu(" Fyp x Sy / 1.67 =", new string[]{"Fyp", "Sy"}, new float[]{Fyp, Sy}, new int[]{0, 2}, 2);
		    FunCom.FormStr0(ref i, StrP, " M@cy@ =  ", " F@yp@ . S@y@ / &Omega; = ", fLine2, FunCom.Format0(Mcy, 1), " kips-in.");
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, " *Flexural Rupture Strength* ");
		    Mcx1 = Fup * Sx / 2;
			fLine2 = FunCom.StrFormu(" Fup x Sx / 2.0 =", new string[]{"Fup", "Sx"}, new float[]{Fup, Sx}, new int[]{0, 2}, 2);
		    FunCom.FormStr0(ref i, StrP, " M@cx1@ = ", " F@up@ . S@x@ / &Omega; = ", fLine2, FunCom.Format0(Mcx1, 1), " kips-in.");
		}
		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, " *Flexural Local Buckling* ");
		// λ is the slenderness of the plate's flexural local buckling. For example, L = 12, Fyp =
		// 36, tp = 0.375 and a = 2.5 give 72 / (3.75 × √6926) ≈ 0.23. a must be positive, which
		// holds for every value assigned above.
		lambda = Lp * Pow0(Fyp, 0.5f) / (10 * tp * Pow0(475.0f + 280 * Pow0(Lp / aDist, 2f), 0.5f));
		fLine2 = FunCom.StrFormu(" L x Fyp^0.5^ / {10 x tp x [475 + 280 x (L / a)^2^]^0.5^} =", new string[]{"L", "Fyp", "tp", "a"}, new float[]{Lp, Fyp, tp, aDist}, new int[]{2, 0, 3, 2}, 4);
		FunCom.FormStr0(ref i, StrP, " !l! =", " L .F@yp@^0.5^ / {10 t@p@ [475 + 280 (L / a)^2^]^0.5^} = ", fLine2, FunCom.Format0(lambda, 2));
		// Q reduces the yield stress in three ranges. λ ≤ 0.7 gives 1.0, λ = 1.0 gives 1.34 -
		// 0.486 = 0.854, and λ = 2.0 gives 1.3 / 4 = 0.325.
		if (lambda <= 0.7f) {
			Q = 1.0f;
			FunCom.FormStr0(ref i, StrP, " !l! &le; 0.7,  Q = 1.0");
		} else if (lambda > 0.7f && lambda <= 1.41f) {
			FunCom.FormStr0(ref i, StrP, " 0.7 &lt; !l! &le; 1.41 ");
			Q = 1.34f - 0.486f * lambda;
			fLine2 = FunCom.StrFormu(" 1.34 - 0.486 x lam =", new string[]{"lam"}, new float[]{lambda}, new int[]{2}, 1);
			FunCom.FormStr0(ref i, StrP, " Q =", " 1.34 - 0.486 !l! = ", fLine2, FunCom.Format0(Q, 2));
		} else {
			FunCom.FormStr0(ref i, StrP, " !l! &gt; 1.41 ");
			Q = 1.30f / Pow0(lambda, 2f);
			fLine2 = FunCom.StrFormu(" 1.3 / lam^2^ =", new string[]{"lam"}, new float[]{lambda}, new int[]{2}, 1);
			FunCom.FormStr0(ref i, StrP, " Q =", " 1.3 / !l!^2^ = ", fLine2, FunCom.Format0(Q, 2));
		}
		Fcr = Fyp * Q;
		fLine2 = FunCom.StrFormu(" Fyp x Q =", new string[]{"Fyp", "Q"}, new float[]{Fyp, Q}, new int[]{0, 2}, 2);
		FunCom.FormStr0(ref i, StrP, " F@cr@ =", " F@yp@ . Q = ", fLine2, FunCom.Format0(Fcr, 1), " ksi");
		if (optLRFD) {
			Mcx2 = 0.9f * Fcr * Sx;
			fLine2 = FunCom.StrFormu(" 0.9 x Fcr x Sx =", new string[]{"Fcr", "Sx"}, new float[]{Fcr, Sx}, new int[]{1, 2}, 2);
			FunCom.FormStr0(ref i, StrP, " M@cx2@ =", " !f!. F@cr@ . S@x@ = ", fLine2, FunCom.Format0(Mcx2, 1), " kips-in.");
		} else {
			Mcx2 = Fcr * Sx / 1.67f;
			fLine2 = FunCom.StrFormu(" Fcr x Sx / 1.67 =", new string[]{"Fcr", "Sx"}, new float[]{Fcr, Sx}, new int[]{1, 2}, 2);
			FunCom.FormStr0(ref i, StrP, " M@cx2@ =", " F@cr@ . S@x@ / &Omega; = ", fLine2, FunCom.Format0(Mcx2, 1), " kips-in.");
		}
		// The strong-axis capacity is the smaller of rupture and local buckling.
		Mcx = Mcx1;
		if (Mcx2 < Mcx) {
			Mcx = Mcx2;
		}
		fLine2 = FunCom.StrFormu(" Min. [ Mcx1, Mcx2] =", new string[]{"Mcx1", "Mcx2"}, new float[]{Mcx1, Mcx2}, new int[]{1, 1}, 2);
		FunCom.FormStr0(ref i, StrP, " M@cx@ =", " Min. [M@cx1@, M@cx2@] = ", fLine2, FunCom.Format0(Mcx, 1), " kips-in.");
		// Negative Pu takes the compression path, where the plate is treated as a column of length
		// 1.2 a with r = tp / √12. For example, tp = 0.375 and a = 2.5 give KL/r ≈ 27.7 and Fe ≈
		// 373 ksi.
		if (Pu < 0) {
		    FunCom.FormStr0(ref i, StrP, "-");
		    r1 = tp / Pow0(12f, 0.5f);
			fLine2 = FunCom.StrFormu(" tp / 12^0.5^ =", new string[]{"tp"}, new float[]{tp}, new int[]{3}, 1);
			FunCom.FormStr0(ref i, StrP, " r@1@ = ", " t@p@ / 12^0.5^ = ", fLine2, FunCom.Format0(r1, 3), " in.");
		    Fe = Pow0(Mathf.PI, 2f) * Es / Pow0(1.20f * aDist / r1, 2f);
			fLine2 = FunCom.StrFormu(" 3.14^2^ x Es0 / (1.2 x a / r1)^2^ =", new string[]{"r1", "Es0", "a"}, new float[]{r1, Es, aDist}, new int[]{3, 0, 2}, 3);
			FunCom.FormStr0(ref i, StrP, " F@e@ = ", " !p!^2^ . E / (1.2 a / r@1@)^2^ = ", fLine2, FunCom.Format0(Fe, 1), " ksi, *E3-4* ");
			// For Fe ≥ 0.44 Fyp the inelastic curve applies: Fe = 373 and Fyp = 36 give Fcr = 36 ×
			// 0.658^0.0965 ≈ 34.6 ksi. Below that limit, Fcr is 0.877 Fe.
			if (Fe >= 0.44f * Fyp) {
				Fcr = Fyp * Pow0(0.658f, Fyp / Fe);
				FunCom.FormStr0(ref i, StrP, " F@e@ &ge; 0.44 F@yp@,  ");
				fLine2 = FunCom.StrFormu(" Fyp x [0.658<sup>(Fyp / Fe)</sup>] =", new string[]{"Fyp", "Fe"}, new float[]{Fyp, Fe}, new int[]{0, 1}, 2);
				FunCom.FormStr0(ref i, StrP, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", fLine2, FunCom.Format0(Fcr, 1), " ksi,  *E3-2* ");
			} else {
				Fcr = 0.877f * Fe;
				FunCom.FormStr0(ref i, StrP, " F@e@ &lt; 0.44 F@yp@,  ");
				fLine2 = FunCom.StrFormu(" 0.877 x Fe =", new string[]{"Fe"}, new float[]{Fe}, new int[]{1}, 1);
				FunCom.FormStr0(ref i, StrP, " F@cr@ = ", " 0.877 F@e@ = ", fLine2, FunCom.Format0(Fcr, 1), " ksi, *E3-3* ");
			}
			// Compressive strength is taken over the full plate section. Fcr = 34.6 on a 0.375 ×
			// 12 plate gives Pn ≈ 156 kips.
			Pn = tp * Lp * Fcr;
			fLine2 = FunCom.StrFormu("  tp x L x Fcr =", new string[]{"tp", "L", "Fcr"}, new float[]{tp, Lp, Fcr}, new int[]{3, 2, 0}, 3);
			FunCom.FormStr0(ref i, StrP, " Compressive resistance:  P@n@ = ", " t@p@. L. F@cr@ = ", fLine2, FunCom.Format0(Pn, 1), " kips, *E2-1* ");
            FunCom.FormStr0(ref i, StrP, " -");
			if (optLRFD) {
				// The axial ratio chooses between two interaction equations. At 0.2 or more the
				// moment ratios are weighted by 8/9 (0.8888889); below that, the axial term is
				// halved through the 1.8 divisor and the moments count in full.
				if (Mathf.Abs(Pu) / nSide / 0.90f / Pn >= 0.20f) {
				    FunCom.FormStr0(ref i, StrP, " P@u@ /(!f!@c@ . P@n@) &ge; 0.2 ");
					ratio = Mathf.Abs(Pu) / nSide / 0.90f / Pn + 0.8888889f * (Mrx / Mcx + Mry / Mcy);
					fLine2 = FunCom.StrFormu(" |Pu| / (0.9 x ns x Pn) + (8 / 9) x [Mrx / Mcx + Mry / Mcy] =", new string[]{"Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy", "ns"}, new float[]{Pu, Pn, Mrx, Mcx, Mry, Mcy, nSide}, new int[]{1, 1, 1, 1, 1, 1, 0}, 7);
					FunCom.FormStr0(ref i, StrP, " P@u@ / (!f!@c@ . n@s@ P@n@) + (8 / 9) . [M@rx@ / M@cx@ + M@ry@ / M@cy@] = ", fLine2, FunCom.Format0(ratio, 2), " *H1-1a*  ");
				} else {
				    FunCom.FormStr0(ref i, StrP, " P@u@ /(!f!@c@ . P@n@) &lt; 0.2 ");
			        ratio = Mathf.Abs(Pu) / nSide / 1.8f / Pn + (Mrx / Mcx + Mry / Mcy);
					fLine2 = FunCom.StrFormu(" |Pu| / (2 x 0.9 x ns x Pn) + Mrx / Mcx + Mry / Mcy =", new string[]{"Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy", "ns"}, new float[]{Pu, Pn, Mrx, Mcx, Mry, Mcy, nSide}, new int[]{1, 1, 1, 1, 1, 1, 0}, 7);
					FunCom.FormStr0(ref i, StrP, " P@u@ / (2!f!@c@ . n@s@. P@n@) + M@rx@ / M@cx@ + M@ry@ / M@cy@ = ", fLine2, FunCom.Format0(ratio, 2), " *H1-1b*  ");
				}
			} else {
				if ((1.67f * Mathf.Abs(Pu) / Pn) >= 0.20f) {
				    FunCom.FormStr0(ref i, StrP, " &Omega;@c@. P@a@ /P@n@ &ge; 0.2 ");
			        ratio = 1.67f * Mathf.Abs(Pu) / nSide / Pn + 0.8888889f * (Mrx / Mcx + Mry / Mcy);
					fLine2 = FunCom.StrFormu(" 1.67 x |Pu| / (ns x Pn) + (8 / 9) x [Mrx / Mcx + Mry / Mcy] =", new string[]{"Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy", "ns"}, new float[]{Pu, Pn, Mrx, Mcx, Mry, Mcy, nSide}, new int[]{1, 1, 1, 1, 1, 1, 0}, 7);
					FunCom.FormStr0(ref i, StrP, " &Omega;@c@. P@a@ / (n@s@ .P@n@) + (8 / 9) .[ M@rx@ / M@cx@ + M@ry@ / M@cy@] = ", fLine2, FunCom.Format0(ratio, 2), " *H1-1a*  ");
				} else {
				    FunCom.FormStr0(ref i, StrP, " &Omega;@c@. P@a@ /P@n@ &lt; 0.2 ");
			        ratio = 1.67f * Mathf.Abs(Pu) / nSide / Pn / 2 + (Mrx / Mcx + Mry / Mcy);
					fLine2 = FunCom.StrFormu(" 1.67 x |Pu| / (2 x ns x Pn) + Mrx / Mcx + Mry / Mcy =", new string[]{"Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy", "ns"}, new float[]{Pu, Pn, Mrx, Mcx, Mry, Mcy, nSide}, new int[]{1, 1, 1, 1, 1, 1, 0}, 7);
					FunCom.FormStr0(ref i, StrP, " &Omega;@c@. P@a@ / (2 n@s@. P@n@) + M@rx@ / M@cx@ + M@ry@ / M@cy@ = ", fLine2, FunCom.Format0(ratio, 2), " *H1-1b*  ");
				}
			}
			if (ratio > maxuk) {
				maxuk = ratio;
			}
		} else {
			FunCom.FormStr0(ref i, StrP, "-");
			Pn = Ag * Fyp;
			fLine2 = FunCom.StrFormu(" Ag x Fyp  =", new string[]{"Ag", "Fyp"}, new float[]{Ag, Fyp}, new int[]{2, 0}, 2);
			FunCom.FormStr0(ref i, StrP, " P@n@ = ", " A@g@. F@yp@ = ", fLine2, FunCom.Format0(Pn, 1), " kips, *D2-1*");
			if (optLRFD) {
				if (Mathf.Abs(Pu) / 0.90f / Pn >= 0.20f) {
				    FunCom.FormStr0(ref i, StrP, " P@u@ /(!f!@t@ . P@n@) &ge; 0.2 ");
					ratio = Mathf.Abs(Pu) / nSide / 0.90f / Pn + 0.8888889f * (Mrx / Mcx + Mry / Mcy);
					fLine2 = FunCom.StrFormu(" |Pu| / (0.9 x ns x Pn) + (8 / 9) x [Mrx / Mcx + Mry / Mcy] =", new string[]{"Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy", "ns"}, new float[]{Pu, Pn, Mrx, Mcx, Mry, Mcy, nSide}, new int[]{1, 1, 1, 1, 1, 1, 0}, 7);
					FunCom.FormStr0(ref i, StrP, " P@u@ / (!f!@t@ . n@s@. P@n@) + (8 / 9) . [M@rx@ / M@cx@ + M@ry@ / M@cy@] = ", fLine2, FunCom.Format0(ratio, 2), " *H1-1a*  ");
				} else {
				    FunCom.FormStr0(ref i, StrP, " P@u@ /(!f!@t@ . P@n@) &lt; 0.2 ");
			        ratio = Mathf.Abs(Pu) / nSide / 1.8f / Pn + (Mrx / Mcx + Mry / Mcy);
					fLine2 = FunCom.StrFormu(" |Pu| / (2 x 0.9 x ns x Pn) + Mrx / Mcx + Mry / Mcy =", new string[]{"Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy", "ns"}, new float[]{Pu, Pn, Mrx, Mcx, Mry, Mcy, nSide}, new int[]{1, 1, 1, 1, 1, 1, 0}, 7);
					FunCom.FormStr0(ref i, StrP, " P@u@ / (2!f!@t@ . n@s@ . P@n@) + M@rx@ / M@cx@ + M@ry@ / M@cy@ = ", fLine2, FunCom.Format0(ratio, 2), " *H1-1b*  ");
				}
			} else {
				// Pu cannot be negative in this branch, so the threshold reads it without an
				// absolute value.
				if ((1.67f * Pu / Pn) >= 0.20f) {
				    FunCom.FormStr0(ref i, StrP, " &Omega;@t@. P@a@ /P@n@ &ge; 0.2 ");
			        ratio = 1.67f * Mathf.Abs(Pu) / nSide / Pn + 0.8888889f * (Mrx / Mcx + Mry / Mcy);
					fLine2 = FunCom.StrFormu(" 1.67 x |Pu| / (ns x Pn) + (8 / 9) x [Mrx / Mcx + Mry / Mcy] =", new string[]{"Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy", "ns"}, new float[]{Pu, Pn, Mrx, Mcx, Mry, Mcy, nSide}, new int[]{1, 1, 1, 1, 1, 1, 0}, 7);
					FunCom.FormStr0(ref i, StrP, " &Omega;@t@. P@a@ / (n@s@. P@n@) + (8 / 9) .[ M@rx@ / M@cx@ + M@ry@ / M@cy@] = ", fLine2, FunCom.Format0(ratio, 2), " *H1-1a*  ");
				} else {
				    FunCom.FormStr0(ref i, StrP, " &Omega;@t@. P@a@ /P@n@ &lt; 0.2 ");
			        ratio = 1.67f * Mathf.Abs(Pu) / nSide / Pn / 2 + (Mrx / Mcx + Mry / Mcy);
					fLine2 = FunCom.StrFormu(" 1.67 x |Pu| / (2 x ns x Pn) + Mrx / Mcx + Mry / Mcy =", new string[]{"Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy", "ns"}, new float[]{Pu, Pn, Mrx, Mcx, Mry, Mcy, nSide}, new int[]{1, 1, 1, 1, 1, 1, 0}, 7);
					FunCom.FormStr0(ref i, StrP, " &Omega;@t@. P@a@ / (2 n@s@. P@n@) + M@rx@ / M@cx@ + M@ry@ / M@cy@ = ", fLine2, FunCom.Format0(ratio, 2), " *H1-1b*  ");
				}
			}
			if (ratio > maxuk) 
				maxuk = ratio;
		}

		// Net-section flexure for bolted tabs uses the shear stress fv and the axial stress ft.
		// These reduce the stress left available for bending through the Von Mises expression
		// below.
		if (Bolted > 0) {
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  #Connection Plate Net Section, Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");
			float fv, ft, Mn;
			if (optLRFD) {
		        fv = Vuy / (0.9f * An * nSide);
				fLine2 = FunCom.StrFormu(" Vuy / (0.9 x An x ns) =", new string[]{"Vuy", "An", "ns"}, new float[]{Vuy, An, nSide}, new int[]{1, 2, 0}, 3);
		        FunCom.FormStr0(ref i, StrP, " f@v@ =", " V@uy@ / (!f!. A@n@. n@s@)= ", fLine2, FunCom.Format0(fv, 1), " ksi " );

		        ft = Mathf.Abs(Pu) / (0.9f * nSide * An);
				fLine2 = FunCom.StrFormu(" |Pu| / (0.9 x ns x An) =", new string[]{"Pu", "An", "ns"}, new float[]{Pu, An, nSide}, new int[]{1, 2, 0}, 3);
		        FunCom.FormStr0(ref i, StrP, " f@t@ =", " P@u@ / (!f!. n@s@. A@n@)= ", fLine2, FunCom.Format0(ft, 1), " ksi ");
			} else {
		        fv = 1.67f * Vuy / An / nSide;
				fLine2 = FunCom.StrFormu(" 1.67 x Vuy / (An x ns)=", new string[]{"Vuy", "An", "ns"}, new float[]{Vuy, An, nSide}, new int[]{1, 2, 0}, 3);
		        FunCom.FormStr0(ref i, StrP, " f@v@ =", " &Omega; . V@ay@ / (A@n@ . n@s@) = ", fLine2, FunCom.Format0(fv, 1), " ksi " );

		        ft = 1.67f * Pu / nSide / An;
				fLine2 = FunCom.StrFormu(" 1.67 x Pu / (ns x An) =", new string[]{"Pu", "An", "ns"}, new float[]{Pu, An, nSide}, new int[]{1, 2, 0}, 3);
		        FunCom.FormStr0(ref i, StrP, " f@t@ =", " &Omega; . P@a@ / (n@s . A@n@) = ", fLine2, FunCom.Format0(ft, 1), " ksi " );
			}

			// If shear and axial stress leave no positive root, the ratio is forced to 9999 and
			// the report is closed here. The method returns before inSTabUR is updated, so the
			// displayed unity ratio keeps its earlier value.
			if (Pow0(Fyp - ft, 2f) - 3 * Pow0(fv, 2f) <= 0) {
				ratio = 9999;
				if (ratio > maxuk) 
					maxuk = ratio;
		        FunCom.FormStr0(ref i, StrP, " (F@yp@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# " );
				txtMessage.text = "connection is not enough";
				strReport0 = FunCom.ReportString0(i, StrP); //close pass string
				return;
			}
	        // The reduced stress replaces Fcr. For example, Fyp = 36, ft = 2 and fv = 10 give
	        // √(34² - 300) ≈ 29.3 ksi, and Mn = Fcr × Snx uses the net modulus.
	        Fcr = Pow0(Pow0(Fyp - ft, 2f) - 3 * Pow0(fv, 2f), 0.50f);
			fLine2 = FunCom.StrFormu(" [(Fyp - ft)^2^ - 3 x fv^2^]^0.5^ =", new string[]{"Fyp", "fv", "ft"}, new float[]{Fyp, fv, ft}, new int[]{0, 1, 1}, 3);
	        FunCom.FormStr0(ref i, StrP, " F@cr@ =", " [(F@yp@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ", fLine2, FunCom.Format0(Fcr, 1), " ksi " );
		    Mn = Fcr * Snx;
			fLine2 = FunCom.StrFormu(" Fcr x Snx =", new string[]{"Fcr", "Snx"}, new float[]{Fcr, Snx}, new int[]{1, 2}, 2);
		    FunCom.FormStr0(ref i, StrP, " M@n@ =", " F@cr@ . S@nx@ = ", fLine2, FunCom.Format0(Mn, 1), " kips-in. " );
			if (optLRFD) {
				ratio = Mrx / (0.9f * Mn);
				fLine2 = FunCom.StrFormu("  Mrx / (0.9 x Mn) =", new string[]{"Mrx", "Mn"}, new float[]{Mrx, Mn}, new int[]{1, 1}, 2);
			    FunCom.FormStr0(ref i, StrP, " M@rx@ / (!f!. M@n@) = ", fLine2, FunCom.Format0(ratio, 2) );
			} else {
				ratio = 1.67f * Mrx / Mn;
				fLine2 = FunCom.StrFormu(" 1.67 x Mrx / Mn =", new string[]{"Mrx", "Mn"}, new float[]{Mrx, Mn}, new int[]{1, 1}, 2);
			    FunCom.FormStr0(ref i, StrP, " &Omega; . M@rx@ / M@n@ = ", fLine2, FunCom.Format0(ratio, 2) );
			}
			if (ratio > maxuk) 
				maxuk = ratio;
		} else {
		    // Welded tabs have no holes, so the same reduction runs on gross Ag and gross Sx. It
		    // has the same early exit when the root term is not positive.
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  #Connection Plate, Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");
			float fv, ft, Mn;
			if (optLRFD) {
				fv = Vuy / (0.9f * Ag * nSide);
				fLine2 = FunCom.StrFormu(" Vuy / (0.9 x Ag * ns) =", new string[]{"Vuy", "Ag", "ns"}, new float[]{Vuy, Ag, nSide}, new int[]{1, 2, 0}, 3);
				FunCom.FormStr0(ref i, StrP, " f@v@ =", " V@uy@ / (!f!. A@g@. n@s@)= ", fLine2, FunCom.Format0(fv, 1), " ksi ");
				ft = Mathf.Abs(Pu) / (0.9f * nSide * Ag);
				fLine2 = FunCom.StrFormu(" |Pu| / (0.9 x ns x Ag) =", new string[]{"Pu", "Ag", "ns"}, new float[]{Pu, Ag, nSide}, new int[]{1, 2, 0}, 3);
				FunCom.FormStr0(ref i, StrP, " f@t@ =", " P@u@ / (!f!. n@s@. A@g@)= ", fLine2, FunCom.Format0(ft, 1), " ksi ");
			} else {
				fv = 1.67f * Vuy / Ag / nSide;
				fLine2 = FunCom.StrFormu(" 1.67 x Vuy / (Ag x ns) =", new string[]{"Vuy", "Ag", "ns"}, new float[]{Vuy, Ag, nSide}, new int[]{1, 2, 0}, 3);
				FunCom.FormStr0(ref i, StrP, " f@v@ =", " &Omega; . V@ay@ / (A@g@ . n@s@) = ", fLine2, FunCom.Format0(fv, 1), " ksi ");
				ft = 1.67f * Pu / nSide / Ag;
				fLine2 = FunCom.StrFormu(" 1.67 x Pu / (ns x Ag) =", new string[]{"Pu", "Ag", "ns"}, new float[]{Pu, Ag, nSide}, new int[]{1, 2, 0}, 3);
				FunCom.FormStr0(ref i, StrP, " f@t@ =", " &Omega; . P@a@ / (n@s . A@g@) = ", fLine2, FunCom.Format0(ft, 1), " ksi " );
			}
			
			if (Pow0(Fyp - ft, 2f) - 3 * Pow0(fv, 2f) <= 0) {
				ratio = 9999;
				if (ratio > maxuk) 
					maxuk = ratio;
		        FunCom.FormStr0(ref i, StrP, " (F@yp@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# " );
				txtMessage.text = "connection is not enough";
				//close pass string
				strReport0 = FunCom.ReportString0(i, StrP);
				return;
			}
			Fcr = Pow0(Pow0(Fyp - ft, 2f) - 3 * Pow0(fv, 2f), 0.50f);
			fLine2 = FunCom.StrFormu(" [(Fyp - ft)^2^ - 3 x fv^2^]^0.5^ =", new string[]{"Fyp", "fv", "ft"}, new float[]{Fyp, fv, ft}, new int[]{0, 1, 1}, 3);
			FunCom.FormStr0(ref i, StrP, " F@cr@ =", " [(F@yp@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ", fLine2, FunCom.Format0(Fcr, 1), " ksi " );
		    Mn = Fcr * Sx;
			fLine2 = FunCom.StrFormu(" Fcr x Sx =", new string[]{"Fcr", "Sx"}, new float[]{Fcr, Sx}, new int[]{1, 2}, 2);
			FunCom.FormStr0(ref i, StrP, " M@n@ =", " F@cr@ . S@x@ = ", fLine2, FunCom.Format0(Mn, 1), " kips-in. " );
			if (optLRFD) {
				ratio = Mrx / (0.9f * Mn);
				fLine2 = FunCom.StrFormu("  Mrx / (0.9 x Mn) =", new string[]{"Mrx", "Mn"}, new float[]{Mrx, Mn}, new int[]{1, 1}, 2);
			    FunCom.FormStr0(ref i, StrP, " M@rx@ / (!f!. M@n@) = ", fLine2, FunCom.Format0(ratio, 2) );
			} else {
				ratio = 1.67f * Mrx / Mn;
				fLine2 = FunCom.StrFormu(" 1.67 x Mrx / Mn =", new string[]{"Mrx", "Mn"}, new float[]{Mrx, Mn}, new int[]{1, 1}, 2);
			    FunCom.FormStr0(ref i, StrP, " &Omega; . M@rx@ / M@n@ = ", fLine2, FunCom.Format0(ratio, 2) );
			}
			if (ratio > maxuk) 
				maxuk = ratio;
		}


		// The combined shear check takes the vector sum of both shears against gross shear
		// yielding of one tab, then divides by nSide because the load is shared between the tabs.
		FunCom.FormStr0(ref i, StrP, "-");
        FunCom.FormStr0(ref i, StrP, "  #Connection Plate Combined Shear Unity Check:#");
		if (optLRFD) {
			Vr = Pow0(Vux * Vux + Vuy * Vuy, 0.5f);
			fLine2 = FunCom.StrFormu(" (Vux^2^ + Vuy^2^)^0.5^  =", new string[]{"Vux", "Vuy"}, new float[]{Vux, Vuy}, new int[]{1, 1}, 2);
			FunCom.FormStr0(ref i, StrP, " V@r@ = ", " (V@ux@^2^ + V@uy@^2^)^0.5^ = ", fLine2, FunCom.Format0(Vr, 1), " kips" );
		    Vc = 0.6f * Ag * Fyp;
			fLine2 = FunCom.StrFormu("  0.6 x 1.0 x Ag x Fyp =", new string[]{"Ag", "Fyp"}, new float[]{Ag, Fyp}, new int[]{2, 0}, 2);
		    FunCom.FormStr0(ref i, StrP, " V@c@ = ", " 0.6 !f!. A@g@ . F@yp@ = ", fLine2, FunCom.Format0(Vc, 1), " kips, *J4-3* " );
		} else {
			Vr = Pow0(Vux * Vux + Vuy * Vuy, 0.5f);
			fLine2 = FunCom.StrFormu(" (Vux^2^ + Vuy^2^)^0.5^  =", new string[]{"Vux", "Vuy"}, new float[]{Vux, Vuy}, new int[]{1, 1}, 2);
			FunCom.FormStr0(ref i, StrP, " V@r@ = ", " (V@ax@^2^ + V@ay@^2^)^0.5^ = ", fLine2, FunCom.Format0(Vr, 1), " kips" );
		    Vc = 0.6f * Ag * Fyp / 1.50f;
			fLine2 = FunCom.StrFormu("  0.6 x Ag x Fyp / 1.5 =", new string[]{"Ag", "Fyp"}, new float[]{Ag, Fyp}, new int[]{2, 0}, 2);
		    FunCom.FormStr0(ref i, StrP, " V@c@ = ", " 0.6 A@g@ . F@yp@ / &Omega; = ", fLine2, FunCom.Format0(Vc, 1), " kips, *J4-3* " );
		}
		ratio = Vr / Vc / nSide;
		fLine2 = FunCom.StrFormu("  Vr / (ns x )Vc =", new string[]{"Vr", "Vc", "ns"}, new float[]{Vr, Vc, nSide}, new int[]{1, 1, 0}, 3);
		FunCom.FormStr0(ref i, StrP, " V@r@ / (n@s@ . V@c@) = ", fLine2, FunCom.Format0(ratio, 2) );
		if (ratio > maxuk) 
			maxuk = ratio;
		if (Bolted > 0) {
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  #Connection Plate Block Shear Rupture Unity Check:#");
			// Block shear runs for a single bolt line or a cover plate: a vertical shear plane
			// from the top edge through the bolts, and a tension plane to the side edge. For
			// example, Lev = 1.5, n = 4, s = 3, tp = 0.375 and dh = 0.81 give Agv ≈ 3.94 and Anv ≈
			// 2.87 in².
			if (nLine == 1 || CPlate0 > 0) {
				Agv = Lev * tp + (nBolt - 1) * pitch * tp;
				Anv = Agv - dHole * (nBolt - 0.50f) * tp;
				Ant = Leh * tp - dHole * tp / 2;
				fLine2 = FunCom.StrFormu(" Lev x tp +(n - 1)x s x tp =", new string[]{"Lev", "s", "tp", "n"}, new float[]{Lev, pitch, tp, nBolt}, new int[]{2, 2, 3, 0}, 4);
				FunCom.FormStr0(ref i, StrP, "  Gross area in shear for block failure:  A@gv@ = ", " L@ev@. t@p@ + (n - 1). s. t@p@ = ", fLine2, FunCom.Format0(Agv, 2), " in.^2^");
				fLine2 = FunCom.StrFormu(" Agv - dh x (n - 0.5) x tp =", new string[]{"Agv", "dh", "tp", "n"}, new float[]{Agv, dHole, tp, nBolt}, new int[]{2, 3, 3, 0}, 4);
				FunCom.FormStr0(ref i, StrP, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . (n - 0.5) . t@p@ = ", fLine2, FunCom.Format0(Anv, 2), " in.^2^");
				fLine2 = FunCom.StrFormu(" Leh x tp - dh x tp / 2 =", new string[]{"Leh", "dh", "tp"}, new float[]{Leh, dHole, tp}, new int[]{2, 3, 3}, 3);
				FunCom.FormStr0(ref i, StrP, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@p@ - d@h@ . t@p@ / 2 = ", fLine2, FunCom.Format0(Ant, 2), " in.^2^");
				if (optLRFD) {
					Vc1 = 0.75f * (Ant * Fup + 0.6f * Agv * Fyp);
					fLine2 = FunCom.StrFormu(" 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =", new string[]{"Ant", "Fyp", "Agv", "Fup"}, new float[]{Ant, Fyp, Agv, Fup}, new int[]{2, 0, 2, 0}, 4);
					FunCom.FormStr0(ref i, StrP, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", fLine2, FunCom.Format0(Vc1, 1), " kips, *J4-5* ");
					Vc2 = 0.75f * (Ant * Fup + 0.6f * Anv * Fup);
					fLine2 = FunCom.StrFormu(" 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =", new string[]{"Ant", "Fup", "Anv"}, new float[]{Ant, Fup, Anv}, new int[]{2, 0, 2}, 3);
					FunCom.FormStr0(ref i, StrP, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", fLine2, FunCom.Format0(Vc2, 1), " kips, *J4-5*  ");
				} else {
					Vc1 = (Ant * Fup + 0.6f * Agv * Fyp) / 2;
					fLine2 = FunCom.StrFormu(" (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =", new string[]{"Ant", "Fyp", "Agv", "Fup"}, new float[]{Ant, Fyp, Agv, Fup}, new int[]{2, 0, 2, 0}, 4);
					FunCom.FormStr0(ref i, StrP, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", fLine2, FunCom.Format0(Vc1, 1), " kips, *J4-5* ");
					Vc2 = (Ant * Fup + 0.6f * Anv * Fup) / 2;
					fLine2 = FunCom.StrFormu(" (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =", new string[]{"Ant", "Fup", "Anv"}, new float[]{Ant, Fup, Anv}, new int[]{2, 0, 2}, 3);
					FunCom.FormStr0(ref i, StrP, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", fLine2, FunCom.Format0(Vc2, 1), " kips, *J4-5*  ");
				}
				// The smaller of the yield-on-gross and rupture-on-net shear forms governs. UD1 is
				// then kept for the combined block check below.
				Vc = Vc1;
				if (Vc > Vc2) {
					Vc = Vc2;
				}
				fLine2 = FunCom.StrFormu(" Min. [ Vc1,  Vc2] =", new string[]{"Vc1", "Vc2"}, new float[]{Vc1, Vc2}, new int[]{1, 1}, 2);
				FunCom.FormStr0(ref i, StrP, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", fLine2, FunCom.Format0(Vc, 1), " kips" );
				UD1 = Vuy / Vc / nSide;
				fLine2 = FunCom.StrFormu("  Vuy / (ns x Vc) =", new string[]{"Vuy", "Vc", "ns"}, new float[]{Vuy, Vc, nSide}, new int[]{1, 1, 0}, 3);
				if (optLRFD) {
					FunCom.FormStr0(ref i, StrP, " U@D1@ = ", " V@uy@ / (n@s@ . V@c@) = ", fLine2, FunCom.Format0(UD1, 2) );
				} else {
					FunCom.FormStr0(ref i, StrP, " U@D1@ = ", " V@ay@ / (n@s@ . V@c@) = ", fLine2, FunCom.Format0(UD1, 2) );
				}
				if (UD1 > maxuk) 
					maxuk = UD1;
			} else {
				// With two lines and no cover plate, UD1 is zero, so UD3 below reduces to UD2.
				UD1 = 0;
		        FunCom.FormStr0(ref i, StrP, " no block shear rupture U@d1@ = 0");
			}
			// && binds tighter than ||, so block tension runs for positive Pu with either exactly
			// two bolts in two lines or a single line of any length.
			if (Pu > 0 && nBolt == 2 && nLine == 2 || Pu > 0 && nLine == 1) {
		        FunCom.FormStr0(ref i, StrP, "-");
		        FunCom.FormStr0(ref i, StrP, "  #Connection Plate Block Tension Rupture Unity Check:#");
				if (nLine == 2 && CPlate0 < 1) {
					// With two lines and no cover plate, the two shear planes run along the edge
					// and through the gauge, losing three holes in total. The tension plane
					// crosses the bolt rows, losing n - 1 holes.
					Agv = 2 * (Leh * tp + gauge * tp);
					Anv = Agv - 3 * dHole * tp;
					Ant = (nBolt - 1) * pitch * tp - dHole * (nBolt - 1) * tp;
					fLine2 = FunCom.StrFormu(" 2 x ( Leh x tp + g x tp) =", new string[]{"Leh", "tp", "g"}, new float[]{Leh, tp, gauge}, new int[]{2, 3, 2}, 3);
					FunCom.FormStr0(ref i, StrP, " Gross area in shear for block failure:  A@gv@ = ", " 2 (L@eh@ . t@p@ + g . t@p@) = ", fLine2, FunCom.Format0(Agv, 2), " in.^2^");
					fLine2 = FunCom.StrFormu(" Agv - 3 x dh x tp =", new string[]{"Agv", "dh", "tp"}, new float[]{Agv, dHole, tp}, new int[]{2, 3, 3}, 3);
					FunCom.FormStr0(ref i, StrP, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 3 d@h@ . t@p@ = ", fLine2, FunCom.Format0(Anv, 2), " in.^2^");
					fLine2 = FunCom.StrFormu(" (n - 1) x s x tp - dh x (n - 1) x tp =", new string[]{"dh", "tp", "n", "s"}, new float[]{dHole, tp, nBolt, pitch}, new int[]{3, 3, 0, 2}, 4);
					FunCom.FormStr0(ref i, StrP, " Net area in tension for block failure:  A@nt@ = ", " (n-1). s . t@p@ - d@h@ . (n - 1) . t@p@ = ", fLine2, FunCom.Format0(Ant, 2), " in.^2^");
				} else {
					Agv = 2 * Leh * tp;
					Anv = Agv - dHole * tp;
					Ant = (nBolt - 1) * pitch * tp - dHole * (nBolt - 1) * tp;
					fLine2 = FunCom.StrFormu(" 2 x Leh x tp =", new string[]{"Leh", "tp"}, new float[]{Leh, tp}, new int[]{2, 3}, 2);
					FunCom.FormStr0(ref i, StrP, " Gross area in shear for block failure:  A@gv@ = ", " 2 x L@eh@ . t@p@ = ", fLine2, FunCom.Format0(Agv, 2), " in.^2^");
					fLine2 = FunCom.StrFormu(" Agv - dh x tp =", new string[]{"Agv", "dh", "tp"}, new float[]{Agv, dHole, tp}, new int[]{2, 3, 3}, 3);
					FunCom.FormStr0(ref i, StrP, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . t@p@ = ", fLine2, FunCom.Format0(Anv, 2), " in.^2^");
					fLine2 = FunCom.StrFormu(" (n - 1) x s x tp - dh x (n - 1) x tp =", new string[]{"dh", "tp", "n", "s"}, new float[]{dHole, tp, nBolt, pitch}, new int[]{3, 3, 0, 2}, 4);
					FunCom.FormStr0(ref i, StrP, " Net area in tension for block failure:  A@nt@ = ", " (n-1). s . t@p@ - d@h@ . (n - 1) . t@p@ = ", fLine2, FunCom.Format0(Ant, 2), " in.^2^");
				}
				if (optLRFD) {
					Vc1 = 0.75f * (Ant * Fup + 0.6f * Agv * Fyp);
					fLine2 = FunCom.StrFormu(" 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =", new string[]{"Ant", "Fyp", "Agv", "Fup"}, new float[]{Ant, Fyp, Agv, Fup}, new int[]{2, 0, 2, 0}, 4);
					FunCom.FormStr0(ref i, StrP, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", fLine2, FunCom.Format0(Vc1, 1), " kips, *J4-5* ");
					Vc2 = 0.75f * (Ant * Fup + 0.6f * Anv * Fup);
					fLine2 = FunCom.StrFormu(" 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =", new string[]{"Ant", "Fup", "Anv"}, new float[]{Ant, Fup, Anv}, new int[]{2, 0, 2}, 3);
					FunCom.FormStr0(ref i, StrP, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", fLine2, FunCom.Format0(Vc2, 1), " kips, *J4-5*  ");
				} else {
					Vc1 = (Ant * Fup + 0.6f * Agv * Fyp) / 2;
					fLine2 = FunCom.StrFormu(" (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =", new string[]{"Ant", "Fyp", "Agv", "Fup"}, new float[]{Ant, Fyp, Agv, Fup}, new int[]{2, 0, 2, 0}, 4);
					FunCom.FormStr0(ref i, StrP, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", fLine2, FunCom.Format0(Vc1, 1), " kips, *J4-5* ");
					Vc2 = (Ant * Fup + 0.6f * Anv * Fup) / 2;
					fLine2 = FunCom.StrFormu(" (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =", new string[]{"Ant", "Fup", "Anv"}, new float[]{Ant, Fup, Anv}, new int[]{2, 0, 2}, 3);
					FunCom.FormStr0(ref i, StrP, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", fLine2, FunCom.Format0(Vc2, 1), " kips, *J4-5*  ");
				}
				Vc = Vc1;
				if (Vc > Vc2) {
					Vc = Vc2;
				}
				fLine2 = FunCom.StrFormu(" Min. [ Vc1,  Vc2] =", new string[]{"Vc1", "Vc2"}, new float[]{Vc1, Vc2}, new int[]{1, 1}, 2);
				FunCom.FormStr0(ref i, StrP, "     V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", fLine2, FunCom.Format0(Vc, 1), " kips" );
				// Block tension is compared against tension per tab. UD3 then adds the block shear
				// and block tension ratios as a linear interaction.
				UD2 = Mathf.Abs(Pu) / nSide / Vc;
				fLine2 = FunCom.StrFormu("  |Pu| / (Vc x ns) =", new string[]{"Pu", "Vc", "ns"}, new float[]{Pu, Vc, nSide}, new int[]{1, 1, 0}, 3);
				if (optLRFD) {
					FunCom.FormStr0(ref i, StrP, " U@D2@ = ", " P@u@ / (V@c@ . n@s@) = ", fLine2, FunCom.Format0(UD2, 2) );
				} else {
					FunCom.FormStr0(ref i, StrP, " U@D2@ = ", " P@a@ / (V@c@ . n@s@) = ", fLine2, FunCom.Format0(UD2, 2) );
				}
				if (UD2 > maxuk) 
					maxuk = UD2;
		        FunCom.FormStr0(ref i, StrP, "-");
		        FunCom.FormStr0(ref i, StrP, "  #Connection Plate Block Shear and Tension Combined Rupture Unity Check:#");
				UD3 = UD1 + UD2;
				fLine2 = FunCom.StrFormu("  Ud1 + Ud2 =", new string[]{"Ud1", "Ud2"}, new float[]{UD1, UD2}, new int[]{2, 2}, 2);
				FunCom.FormStr0(ref i, StrP, "    U@D3@ = ", " U@D1@ + U@D2@ = ", fLine2, FunCom.Format0(UD3, 2) );
				if (UD3 > maxuk) 
					maxuk = UD3;
			}
		}
		// Line shear rupture is checked on the net area for bolted tabs only. UE1 is also reused
		// by the combined ratio UE5 further down.
		if (Bolted > 0) {
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  #Connection Plate Line Shear Rupture Unity Check:#");
			if (optLRFD) {
				Vc = 0.6f * 0.75f * An * Fup;
				fLine2 = FunCom.StrFormu(" 0.6 x 0.75 x An x Fup =", new string[]{"Fup", "An"}, new float[]{Fup, An}, new int[]{0, 2}, 2);
				FunCom.FormStr0(ref i, StrP, " V@c@ = ", " 0.6 !f! . A@n@ . F@up@ = ", fLine2, FunCom.Format0(Vc, 1), " kips, *J4-4*  " );
		        UE1 = Vuy / Vc / nSide;
				fLine2 = FunCom.StrFormu("  Vuy / (ns x Vc) =", new string[]{"Vuy", "Vc", "ns"}, new float[]{Vuy, Vc, nSide}, new int[]{1, 1, 0}, 3);
				FunCom.FormStr0(ref i, StrP, " U@E1@ = ", " V@uy@ / (n@s@ . V@c@) = ", fLine2, FunCom.Format0(UE1, 2) );
			} else {
				Vc = 0.6f * An * Fup / 2;
				fLine2 = FunCom.StrFormu(" 0.6 x An x Fup / 2.0 =", new string[]{"Fup", "An"}, new float[]{Fup, An}, new int[]{0, 2}, 2);
				FunCom.FormStr0(ref i, StrP, " V@c@ = ", " 0.6 A@n@ . F@up@ / &Omega; = ", fLine2, FunCom.Format0(Vc, 1), " kips, *J4-4*  " );
		        UE1 = Vuy / Vc / nSide;
				fLine2 = FunCom.StrFormu("  Vuy / (ns x Vc) =", new string[]{"Vuy", "Vc", "ns"}, new float[]{Vuy, Vc, nSide}, new int[]{1, 1, 0}, 3);
				FunCom.FormStr0(ref i, StrP, " U@E1@ = ", " V@ay@ / (n@s@ . V@c@) = ", fLine2, FunCom.Format0(UE1, 2) );
			}
			if (UE1 > maxuk) 
				maxuk = UE1;
		}
		// Gross shear yielding runs for both bolted and welded tabs. It only uses Vuy, whereas the
		// combined check above also used Vux.
		FunCom.FormStr0(ref i, StrP, "-");
        FunCom.FormStr0(ref i, StrP, " #Connection Plate Line Shear Yielding Unity Check:#");
		if (optLRFD) {
			Vc = 0.60f * Ag * Fyp;
			fLine2 = FunCom.StrFormu(" 0.6 x 1.0 x Ag x Fyp =", new string[]{"Fyp", "Ag"}, new float[]{Fyp, Ag}, new int[]{0, 2}, 2);
			FunCom.FormStr0(ref i, StrP, " V@c@ = ", " 0.6 !f! . A@g@ . F@yp@ = ", fLine2, FunCom.Format0(Vc, 1), " kips, *J4-3*  " );
		    UE2 = Vuy / Vc / nSide;
			fLine2 = FunCom.StrFormu("  Vuy / (ns x Vc) =", new string[]{"Vuy", "Vc", "ns"}, new float[]{Vuy, Vc, nSide}, new int[]{1, 1, 0}, 3);
			FunCom.FormStr0(ref i, StrP, " U@E2@ = ", " V@uy@ / (n@s@ . V@c@) = ", fLine2, FunCom.Format0(UE2, 2) );
		} else {
			Vc = 0.6f * Ag * Fyp / 1.50f;
			fLine2 = FunCom.StrFormu(" 0.6 x Ag x Fyp / 1.5 =", new string[]{"Fyp", "Ag"}, new float[]{Fyp, Ag}, new int[]{0, 2}, 2);
			FunCom.FormStr0(ref i, StrP, " V@c@ = ", " 0.6 A@g@ . F@yp@ / &Omega; = ", fLine2, FunCom.Format0(Vc, 1), " kips, *J4-3*  " );
		    UE2 = Vuy / Vc / nSide;
			fLine2 = FunCom.StrFormu("  Vuy / (ns x Vc) =", new string[]{"Vuy", "Vc", "ns"}, new float[]{Vuy, Vc, nSide}, new int[]{1, 1, 0}, 3);
			FunCom.FormStr0(ref i, StrP, " U@E2@ = ", " V@ay@ / (n@s@ . V@c@) = ", fLine2, FunCom.Format0(UE2, 2) );
		}

		if (UE2 > maxuk) 
			maxuk = UE2;
		// The tension rupture and yield checks, and their combination with line shear, run only
		// for positive Pu. Negative axial force is covered by the compression interaction above.
		if (Pu > 0) {
			if (Bolted > 0) {
		        FunCom.FormStr0(ref i, StrP, "-");
		        FunCom.FormStr0(ref i, StrP, " #Connection Plate Line Tension Rupture Unity Check:#");
				if (optLRFD) {
					Vc = 0.750f * An * Fup;
					fLine2 = FunCom.StrFormu(" 0.75 x An x Fup =", new string[]{"Fup", "An"}, new float[]{Fup, An}, new int[]{0, 2}, 2);
					FunCom.FormStr0(ref i, StrP, " V@c@ = ", " !f! . A@n@ . F@up@ = ", fLine2, FunCom.Format0(Vc, 1), " kips, *D2-2* " );
					UE3 = Pu / Vc / nSide;
					fLine2 = FunCom.StrFormu("  Pu / (ns x Vc) =", new string[]{"Pu", "Vc", "ns"}, new float[]{Pu, Vc, nSide}, new int[]{1, 1, 0}, 3);
					FunCom.FormStr0(ref i, StrP, " U@E3@ = ", " P@u@ / (n@s@ . V@c@) = ", fLine2, FunCom.Format0(UE3, 2) );
				} else {
					Vc = An * Fup / 2;
					fLine2 = FunCom.StrFormu(" An x Fup / 2.0 =", new string[]{"Fup", "An"}, new float[]{Fup, An}, new int[]{0, 2}, 2);
					FunCom.FormStr0(ref i, StrP, " V@c@ = ", " A@n@ . F@up@ / &Omega; = ", fLine2, FunCom.Format0(Vc, 1), " kips, *D2-2* " );
				    UE3 = Pu / nSide / Vc;
					fLine2 = FunCom.StrFormu("  Pu / (ns x Vc) =", new string[]{"Pu", "Vc", "ns"}, new float[]{Pu, Vc, nSide}, new int[]{1, 1, 0}, 3);
					FunCom.FormStr0(ref i, StrP, " U@E3@ = ", " P@a@ / (n@s . V@c@) = ", fLine2, FunCom.Format0(UE3, 2) );
				}
				if (UE3 > maxuk) 
					maxuk = UE3;
			}
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, " #Connection Plate Line Tension Yielding Unity Check:#");
			if (optLRFD) {
				Vc = 0.90f * Ag * Fyp;
				fLine2 = FunCom.StrFormu(" 0.9 x Ag x Fyp =", new string[]{"Fyp", "Ag"}, new float[]{Fyp, Ag}, new int[]{0, 2}, 2);
				FunCom.FormStr0(ref i, StrP, " V@c@ = ", " !f! . A@g@ . F@yp@ = ", fLine2, FunCom.Format0(Vc, 1), " kips, *D2-1* " );
				UE4 = Pu / nSide / Vc;
				fLine2 = FunCom.StrFormu("  Pu/ (ns x Vc) =", new string[]{"Pu", "Vc", "ns"}, new float[]{Pu, Vc, nSide}, new int[]{1, 1, 0}, 3);
				FunCom.FormStr0(ref i, StrP, " U@E4@ = ", " P@u@ / (n@s@. V@c@) = ", fLine2, FunCom.Format0(UE4, 2) );
			} else {
				Vc = Ag * Fyp / 1.670f;
				fLine2 = FunCom.StrFormu(" Ag x Fyp / 1.67 =", new string[]{"Fyp", "Ag"}, new float[]{Fyp, Ag}, new int[]{0, 2}, 2);
				FunCom.FormStr0(ref i, StrP, " V@c@ = ", " A@g@ . F@yp@ / &Omega; = ", fLine2, FunCom.Format0(Vc, 1), " kips, *D2-1* " );
				UE4 = Pu / nSide / Vc;
				fLine2 = FunCom.StrFormu("  Pu/ (ns x Vc) =", new string[]{"Pu", "Vc", "ns"}, new float[]{Pu, Vc, nSide}, new int[]{1, 1, 0}, 3);
				FunCom.FormStr0(ref i, StrP, " U@E4@ = ", " P@a@ / (n@s@ . V@c@) = ", fLine2, FunCom.Format0(UE4, 2) );
			}

			if (UE4 > maxuk) 
				maxuk = UE4;
			if (Bolted > 0) {
		        FunCom.FormStr0(ref i, StrP, "-");
		        FunCom.FormStr0(ref i, StrP, " #Connection Plate Line Shear and Tension Combined Rupture Unity Check:#");
				// UE5 sums the net shear and net tension rupture ratios. For example, UE1 = 0.4
				// and UE3 = 0.3 give 0.7.
				UE5 = UE1 + UE3;
				fLine2 = FunCom.StrFormu("  Ue1 + Ue3 =", new string[]{"Ue1", "Ue3"}, new float[]{UE1, UE3}, new int[]{2, 2}, 2);
				FunCom.FormStr0(ref i, StrP, "    U@e5@ = ", " U@e1@ + U@e3@ = ", fLine2, FunCom.Format0(UE5, 2) );
				if (UE5 > maxuk) 
					maxuk = UE5;
			}
		}


		FunCom.FormStr0(ref i, StrP, "-");
		FunCom.FormStr0(ref i, StrP, "  #Connection Plate Fillet Weld Unity Check:#");
		// The tab-to-support weld moment uses the weld eccentricity ew = a. The plate moment Mrx
		// from above is replaced here.
		Mrx = Vuy * ew / nSide;
		fLine2 = FunCom.StrFormu(" Vuy x ew / ns =", new string[]{"Vuy", "ew", "ns"}, new float[]{Vuy, ew, nSide}, new int[]{1, 2, 0}, 3);
		if (optLRFD) {
		    FunCom.FormStr0(ref i, StrP, " M@rx@ =  ", " V@uy@ . e@w@ / n@s@ = ", fLine2, FunCom.Format0(Mrx, 1), " kips-in.");
		} else {
			FunCom.FormStr0(ref i, StrP, " M@rx@ =  ", " V@ay@ . e@w@ / n@s@ = ", fLine2, FunCom.Format0(Mrx, 1), " kips-in.");
		}

		// The effective weld length removes one weld size at each end, so Lp = 12 and w0 = 0.25
		// give 11.5 in.
		Lw = Lp - 2 * w0;
		fLine2 = FunCom.StrFormu(" L - 2 x w0 =", new string[]{"L", "w0"}, new float[]{Lp, w0}, new int[]{2, 3}, 2);
		FunCom.FormStr0(ref i, StrP, " effective weld length:  L@w@ = ", " L - 2 w@0@ = ", fLine2, FunCom.Format0(Lw, 2), " in.");
		// The strong-axis moment is taken by the two fillet lines, one on each face of the tab,
		// each with modulus Lw²/6. For example, Mrx = 50 and Lw = 11.5 give 300 / 264.5 ≈ 1.13
		// kips/in.
		Fa1 = 6 * Mrx / (2 * Lw * Lw);
		fLine2 = FunCom.StrFormu(" 6 x Mrx / (2 x Lw^2^) =", new string[]{"Mrx", "Lw"}, new float[]{Mrx, Lw}, new int[]{1, 2}, 2);
		FunCom.FormStr0(ref i, StrP, " unit force due to strong axis moment:  F@a1@ = ", "  6 M@rx@ / (2 L@w@^2^) = ", fLine2, FunCom.Format0(Fa1, 1), " kips/in.");	
		Fa2 = Mathf.Abs(Pu) / (2 * nSide * Lw);
		fLine2 = FunCom.StrFormu(" |Pu| / (2 x ns x Lw) =", new string[]{"Pu", "Lw", "ns"}, new float[]{Pu, Lw, nSide}, new int[]{1, 2, 0}, 3);
		if (optLRFD) {
		    FunCom.FormStr0(ref i, StrP, " unit force due to axial force:  F@a2@ = ", " P@u@ / (2 n@s@. L@w@) = ", fLine2, FunCom.Format0(Fa2, 1), " kips/in.");
		} else {
		    FunCom.FormStr0(ref i, StrP, " unit force due to axial force:  F@a2@ = ", " P@a@ / (2 n@s@. L@w@) = ", fLine2, FunCom.Format0(Fa2, 1), " kips/in.");
		}
		// The weak-axis moment becomes a force couple between the welds on the two faces, with arm
		// tp + w0/2. The punching check below replaces Fa3 with a different arm.
		Fa3 = Mry / (tp + w0 / 2) / Lw;
		fLine2 = FunCom.StrFormu(" Mry / [(tp + w0 / 2) x Lw] =", new string[]{"Mry", "Lw", "tp", "w0"}, new float[]{Mry, Lw, tp, w0}, new int[]{1, 2, 3, 3}, 4);
		FunCom.FormStr0(ref i, StrP, " unit force due to weak axis moment:  F@a3@ = ", " M@ry@ / [(t@p@ + w@0@ / 2). L@w@] = ", fLine2, FunCom.Format0(Fa3, 1), " kisp/in.");
		FunCom.FormStr0(ref i, StrP, "  Note:  the weak axis moment is considered to act through a moment arm between welds of (t@p@ + w@0@/2).");

		// Both shears are spread over two weld lines per tab and over nSide tabs.
		Fsx = Vux / (2 * Lw * nSide);
		fLine2 = FunCom.StrFormu(" Vux / (2 x Lw x ns) =", new string[]{"Vux", "Lw", "ns"}, new float[]{Vux, Lw, nSide}, new int[]{1, 1, 0}, 3);
		if (optLRFD) {
		    FunCom.FormStr0(ref i, StrP, " unit force due to weak axis shear:  F@sx@ = ", " V@ux@ / (2 L@w@. n@s@) = ", fLine2, FunCom.Format0(Fsx, 1), " kips/in.");
		} else {
		    FunCom.FormStr0(ref i, StrP, " unit force due to weak axis shear:  F@sx@ = ", " V@ax@ / (2 L@w@. n@s@) = ", fLine2, FunCom.Format0(Fsx, 1), " kips/in.");
		}
		Fsy = Vuy / (2 * Lw * nSide);
		fLine2 = FunCom.StrFormu(" Vuy / (2 x Lw x ns) =", new string[]{"Vuy", "Lw", "ns"}, new float[]{Vuy, Lw, nSide}, new int[]{1, 1, 0}, 3);
		if (optLRFD) {
		    FunCom.FormStr0(ref i, StrP, " unit force due to strong axis shear:  F@sy@ =  V@uy@ / (2 L@w@. n@s@) = ", fLine2, FunCom.Format0(Fsy, 1), " kips/in.");
		} else {
		    FunCom.FormStr0(ref i, StrP, " unit force due to strong axis shear:  F@sy@ =  V@ay@ / (2 L@w@. n@s@) = ", fLine2, FunCom.Format0(Fsy, 1), " kips/in.");
		}
		// The three normal components add directly, then combine with both shear components into
		// one resultant per inch of weld.
		Vr = Pow0(Pow0(Fa1 + Fa2 + Fa3, 2f) + Pow0(Fsx, 2f) + Pow0(Fsy, 2f), 0.50f);
		fLine2 = FunCom.StrFormu(" [(Fa1 + Fa2 + Fa3)^2^ + Fsx^2^ + Fsy^2^]^0.5^ =", new string[]{"Fa1", "Fa2", "Fa3", "Fsy", "Fsx"}, new float[]{Fa1, Fa2, Fa3, Fsy, Fsx}, new int[]{1, 1, 1, 1, 1}, 5);
		FunCom.FormStr0(ref i, StrP, " Resultant unit force:  V@r@ = ", " [(F@a1@ + F@a2@ + F@a3@)^2^ + F@sx@^2^ + F@sy@^2^]^0.5^ = ", fLine2, FunCom.Format0(Vr, 1), " kips/in.");
		// θ is the angle between the resultant and the weld axis, in degrees, measured from the
		// strong-axis shear. Fsy is positive because Vuy was defaulted or overwritten away from
		// zero above.
		theta = Mathf.Atan((Fa1 + Fa2 + Fa3) / Fsy) * 180f / 3.14f;
		fLine2 = FunCom.StrFormu(" tan^-1^[(Fa1 + Fa2 + Fa3) / Fsy] =", new string[]{"Fa1", "Fa2", "Fa3", "Fsy"}, new float[]{Fa1, Fa2, Fa3, Fsy}, new int[]{1, 1, 1, 1}, 4);
		FunCom.FormStr0(ref i, StrP, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[(F@a1@ + F@a2@ + F@a3@) / F@sy@] = ", fLine2, FunCom.Format0(theta, 1), " ^o^");
		if (optLRFD) {
			// Vc1 is shear rupture of the tab metal along the weld. Vc2 is weld metal strength,
			// where 0.31815 = 0.6 × 0.75 × 0.707, raised by the directional factor. For example, θ
			// = 30° gives 1 + 0.5 × 0.5^1.5 ≈ 1.18.
			Vc1 = 0.6f * 0.75f * tp * Fup;
			Vc2 = 0.31815f * w0 * Fexx * (1 + 0.5f * Pow0(Mathf.Sin(theta * Mathf.PI / 180f), 1.50f));
			fLine2 = FunCom.StrFormu(" Min. [0.6 x 0.75 x tp x Fup,    0.6 x 0.75 x (0.707 x w0) x Fexx x (1 + 0.5 x sin^1.5^(z1)]  = Min [ Vc1, Vc2] =", new string[]{"w0", "Fup", "Fexx", "z1", "Vc1", "Vc2", "tp"}, new float[]{w0, Fup, Fexx, theta, Vc1, Vc2, tp}, new int[]{3, 0, 0, 1, 1, 1, 3}, 7);
			if (Vc1 < Vc2) 
				Vc = Vc1;
			else
				Vc = Vc2;
			FunCom.FormStr0(ref i, StrP, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6!f! . t@p@. F@up@, 0.6 !f!@w@ (0.707 w@0@).F@exx@.(1 + 0.5 sin^1.5^!q!)] = ", fLine2, FunCom.Format0(Vc, 1), " kips/in. *J4-4, J2-4,5* " );
		} else {
			Vc1 = 0.6f * tp * Fup / 2;
			Vc2 = 0.6f * 0.707f * w0 * Fexx * (1 + 0.5f * Pow0(Mathf.Sin(theta * Mathf.PI / 180f), 1.50f)) / 2;
			fLine2 = FunCom.StrFormu(" Min. [0.6 x tp x Fup / 2.0 ,    0.6 x (0.707 x w0) x Fexx x (1 + 0.5 x sin^1.5^(z1) / 2.0 ]  = Min [ Vc1, Vc2] =", new string[]{"w0", "Fup", "Fexx", "z1", "Vc1", "Vc2", "tp"}, new float[]{w0, Fup, Fexx, theta, Vc1, Vc2, tp}, new int[]{3, 0, 0, 1, 1, 1, 3}, 7);
			if (Vc1 < Vc2) 
				Vc = Vc1;
			else
				Vc = Vc2;
			FunCom.FormStr0(ref i, StrP, " Weld unit resistance:  V@c@ = ", " Min. [ 0.6 t@p@. F@up@ / &Omega;, 0.6 (0.707 w@0@).F@exx@.(1 + 0.5 sin^1.5^!q!) / &Omega;] = ", fLine2, FunCom.Format0(Vc, 1), " kips/in. *J4-4, J2-4,5* " );
		}
		ratio = Vr / Vc;
		fLine2 = FunCom.StrFormu(" Vr / Vc =", new string[]{"Vr", "Vc"}, new float[]{Vr, Vc}, new int[]{1, 1}, 2);
		FunCom.FormStr0(ref i, StrP, " V@r@ / V@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
		if (ratio > maxuk) 
			maxuk = ratio;
		// Web punching, web bending and shear eccentricity checks apply only without a cover
		// plate, to a support web that is not a column flange (connType ≠ 1) and not HSS.
		if (CPlate0 < 1) {
			if (connType != 1 && mainview.SType[mainview.MSection[iCol] - 1] != "HSS") {
		        FunCom.FormStr0(ref i, StrP, "-");
		        FunCom.FormStr0(ref i, StrP, "  #Supporting Member Web Punching Shear Rupture Unity Check:#");
		        FunCom.FormStr0(ref i, StrP, " Unit punching shear due to strong axis moment:  v@1@ = ", " F@a1@ = ", FunCom.Format0(Fa1, 1), " kips/in.");
		        FunCom.FormStr0(ref i, StrP, " Unit punching shear due to axis force:  v@2@ = ", " F@a2@ = ", FunCom.Format0(Fa2, 1), " kips/in.");
				// For punching, the weak-axis couple arm is tp + 2 w0 instead of the weld arm used
				// above. This overwrites Fa3, which is not read again afterwards.
				Fa3 = Mry / (tp + 2 * w0) / Lw;
				fLine2 = FunCom.StrFormu(" Mry / [(tp + 2 x w0) x Lw] =", new string[]{"Mry", "Lw", "tp", "w0"}, new float[]{Mry, Lw, tp, w0}, new int[]{1, 2, 3, 3}, 4);
		        FunCom.FormStr0(ref i, StrP, " Unit punching shear due to weak axis moment:  v@3@ = ", " M@ry@ / [(t@p@ + 2 w@0@). L@w@] = ", fLine2, FunCom.Format0(Fa3, 1), " kips/in.");
		        FunCom.FormStr0(ref i, StrP, " Note:  the weak axis moment is considered to act through a moment arm between welds of (t@p@ + 2 w@0@).");
				Vr = Fa1 + Fa2 + Fa3;
				fLine2 = FunCom.StrFormu(" Fa1 + Fa2 + Fa3 =", new string[]{"Fa1", "Fa2", "Fa3"}, new float[]{Fa1, Fa2, Fa3}, new int[]{1, 1, 1}, 3);
		        FunCom.FormStr0(ref i, StrP, " v@r@ = ", " v@1@ + v@2@ + v@3@ = ", fLine2, FunCom.Format0(Vr, 1), " kips/in.");
				if (optLRFD) {
					// Punching capacity is shear rupture of the support web per inch, using w1 and
					// the fixed Fu. For example, w1 = 0.3 gives 0.45 × 65 × 0.3 ≈ 8.8 kips/in in
					// LRFD.
					Vc = 0.6f * 0.75f * Fu * w1;
					fLine2 = FunCom.StrFormu(" 0.6 x 0.75 x Fu x w1 =", new string[]{"Fu", "w1"}, new float[]{Fu, w1}, new int[]{0, 3}, 2);
		            FunCom.FormStr0(ref i, StrP, " Unit punching shear capacity of girder :  v@c@ =  ", " 0.6 !f!. F@u@ . w@1@ = ", fLine2, FunCom.Format0(Vc, 1), " kips/in. *J4-4*  " );
				} else {
					Vc = 0.6f * Fu * w1 / 2;
					fLine2 = FunCom.StrFormu(" 0.6 x Fu x w1 / 2.0 =", new string[]{"Fu", "w1"}, new float[]{Fu, w1}, new int[]{0, 3}, 2);
		            FunCom.FormStr0(ref i, StrP, " Unit punching shear capacity of girder :  v@c@ =  ", " 0.6 F@u@ . w@1@ / &Omega; = ", fLine2, FunCom.Format0(Vc, 1), " kips/in. *J4-4*  ");
				}
				ratio = Vr / Vc;
				fLine2 = FunCom.StrFormu(" Vr / Vc =", new string[]{"Vr", "Vc"}, new float[]{Vr, Vc}, new int[]{1, 1}, 2);
		        FunCom.FormStr0(ref i, StrP, " v@r@ / v@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
				if (ratio > maxuk) 
					maxuk = ratio;
			}
			if (connType != 1 && mainview.SType[mainview.MSection[iCol] - 1] != "HSS") {
		        FunCom.FormStr0(ref i, StrP, "-");
		        FunCom.FormStr0(ref i, StrP, "  #Supporting Member Web Bending Check: #");
		        FunCom.FormStr0(ref i, StrP, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
		        FunCom.FormStr0(ref i, StrP, " *     the bending failure in the web is due to the out-of-plane force from the shear tab. *");
				float cLen, L0;
				// For a girder the loaded length c runs along the tab (c = L) and L0 is the tab
				// thickness. For a column web the two are swapped, which matches how the tab sits
				// on each kind of web.
				if (connType == 3) {
					//tab plate to girder web
					cLen = Lp;
					L0 = nSide * tp;
		            FunCom.FormStr0(ref i, StrP, "   c = L = ", FunCom.Format0(Lp, 2), " in.");
		            FunCom.FormStr0(ref i, StrP, "   L@0@ = n@s@. t@p@ = ", FunCom.Format0(L0, 2), " in.");
				} else {
					//tab plate to column web
					L0 = Lp;
					cLen = nSide * tp;
		            FunCom.FormStr0(ref i, StrP, "   L@0@ = L = ", FunCom.Format0(Lp, 2), " in.");
		            FunCom.FormStr0(ref i, StrP, "   c = n@s@. t@p@ = ", FunCom.Format0(cLen, 2), " in.");
				}
				// b is half the clear web height left beside the loaded length. For example, d1 =
				// 14, k1 = 1.0 and c = 0.375 give (12 - 0.375) / 2 ≈ 5.81 in. Fy here is the value
				// read from the beam's material.
				float bYield = (d1 - 2 * k1 - cLen) / 2;
				fLine2 = FunCom.StrFormu(" [(d1 - 2 x k1) - c] / 2 =", new string[]{"d1", "k1", "c"}, new float[]{d1, k1, cLen}, new int[]{2, 3, 2}, 3);
		        FunCom.FormStr0(ref i, StrP, " Yielding line dimension:  b = ", " [(d@1@ - 2 k@1@) - c] / 2 = ", fLine2, FunCom.Format0(bYield, 2), " in.");
				if (optLRFD) {
					// The yield-line capacity grows with w1². Doubling the web thickness
					// quadruples Pc, so a thin support web governs quickly under axial force.
					Pc = 0.9f * Fy * w1 * w1 * (L0 / bYield + 4 * Pow0(1 + cLen / 2 / bYield, 0.50f));
					fLine2 = FunCom.StrFormu(" 0.9 x Fy x w1^2^ x {L0 / b + 4 x [1 + c / (2 x b)]^0.5^} =", new string[]{"Fy", "c", "w1", "L0", "b"}, new float[]{Fy, cLen, w1, L0, bYield}, new int[]{0, 2, 3, 1, 2}, 5);
		            FunCom.FormStr0(ref i, StrP, " Web resistance:  P@c@ = ", " !f! . F@y@ . w@1@^2^{L@0@ / b + 4[1 + c / (2b)]^0.5^ } = ", fLine2, FunCom.Format0(Pc, 1), " kips");
				} else {
					Pc = Fy * w1 * w1 * (L0 / bYield + 4 * Pow0(1 + cLen / 2 / bYield, 0.50f)) / 1.67f;
					fLine2 = FunCom.StrFormu(" Fy x w1^2^ x {L0 / b + 4 x [1 + c / (2 x b)]^0.5^} / 1.67 =", new string[]{"Fy", "c", "w1", "L0", "b"}, new float[]{Fy, cLen, w1, L0, bYield}, new int[]{0, 2, 3, 1, 2}, 5);
		            FunCom.FormStr0(ref i, StrP, "   Web resistance:  P@c@ = ", " F@y@ . w@1@^2^{L@0@ / b + 4[1 + c / (2b)]^0.5^ } / &Omega; = ", fLine2, FunCom.Format0(Pc, 1), " kips");
				}
				// When the axial ratio exceeds 1, the report recommends stiffening the support
				// web. The ratio also enters maxuk.
				ratio = Mathf.Abs(Pu) / Pc;
				fLine2 = FunCom.StrFormu(" |Pu| / Pc =", new string[]{"Pu", "Pc"}, new float[]{Pu, Pc}, new int[]{1, 1}, 2);
				if (optLRFD) {
		            FunCom.FormStr0(ref i, StrP, "   P@u@ / P@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
		            if (ratio > 1) {
		            	FunCom.FormStr0(ref i, StrP, " P@u@ &gt; P@r@,  * Add stiffener plates to the web of the supporting member*  " );
		            }
				} else {
		            FunCom.FormStr0(ref i, StrP, "   P@a@ / P@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
		            if (ratio > 1) {
		            	FunCom.FormStr0(ref i, StrP, " P@a@ &gt; P@r@,  * Add stiffener plates to the web of the supporting member*  " );
		            }
				}
				if (ratio > maxuk) 
					maxuk = ratio;
			}
			if (connType != 1 && mainview.SType[mainview.MSection[iCol] - 1] != "HSS") {
		        FunCom.FormStr0(ref i, StrP, "-");
		        FunCom.FormStr0(ref i, StrP, " #Supporting Member Web Check from Shear Eccentricity:#");
		        FunCom.FormStr0(ref i, StrP, " * The following criteria from Bending Under seated Connections by Abolitz A.L.(AISC Engineering Journal, January 1965) assumes the sides of the web are restrained by the flanges, * ");
		        FunCom.FormStr0(ref i, StrP, " *     the bending failure in the web is due to shear eccentricity. *");
				float kWeb, vWeb;
				// The second web criterion uses the clear web height v and a loaded width c =
				// nSide × tp. It needs v > c for the square root and the divisions to stay real
				// and positive.
				float cWeb = nSide * tp;
		        FunCom.FormStr0(ref i, StrP, "   c = n@s@. t@p@ = ", FunCom.Format0(cWeb, 2), " in.");
				vWeb = d1 - 2 * k1;
				fLine2 = FunCom.StrFormu(" d1 - 2 x k1 =", new string[]{"d1", "k1"}, new float[]{d1, k1}, new int[]{2, 3}, 2);
		        FunCom.FormStr0(ref i, StrP, "   v = ", " d@1@ - 2 k@1@ = ", fLine2, FunCom.Format0(vWeb, 2), " in.");
				// k is a stiffness coefficient that grows as L approaches v - c. Pc then scales k
				// × Fy × w1² × L by the inverse of 4 ew, so a longer eccentricity lowers the web
				// resistance.
				kWeb = 2 * vWeb / Lp + 2 * Lp / (vWeb - cWeb) + 2 * Pow0((7 * vWeb + cWeb) / (vWeb - cWeb), 0.50f);
				fLine2 = FunCom.StrFormu(" 2 x v / L + 2 x L / (v - c) + 2 x [(7 x v + c) / (v - c)]^0.5^ =", new string[]{"L", "v", "c"}, new float[]{Lp, vWeb, cWeb}, new int[]{1, 2, 2}, 3);
		        FunCom.FormStr0(ref i, StrP, " k = ", " 2 v / L + 2 L / (v - c) + 2 [(7v + c)/(v - c)]^0.5^ = ", fLine2, FunCom.Format0(kWeb, 2));
				if (optLRFD) {  
					Pc = 0.9f * kWeb * Fy * w1 * w1 * Lp / 4 / ew;
					fLine2 = FunCom.StrFormu(" 0.9 x k x Fy x w1^2^ x L /(4 x ew) =", new string[]{"Fy", "k", "w1", "L", "ew"}, new float[]{Fy, kWeb, w1, Lp, ew}, new int[]{0, 2, 3, 1, 2}, 5);
		            FunCom.FormStr0(ref i, StrP, "   Web resistance:  P@c@ = ", " !f!. k .F@y@ . w@1@^2^ . L / (4 e@w@) = ", fLine2, FunCom.Format0(Pc, 0), " kips");
					ratio = Mathf.Abs(Pu) / Pc;
					fLine2 = FunCom.StrFormu(" |Pu| / Pc =", new string[]{"Pu", "Pc"}, new float[]{Pu, Pc}, new int[]{0, 0}, 2);
		            FunCom.FormStr0(ref i, StrP, " P@u@ / P@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
		            if (ratio > 1) {
		            	FunCom.FormStr0(ref i, StrP, " P@u@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  " );
		            }
				} else {
					Pc = kWeb * Fy * w1 * w1 * Lp / 4 / ew / 1.670f;
					fLine2 = FunCom.StrFormu(" k x Fy x w1^2^ x L /(4 x ew x 1.67) =", new string[]{"Fy", "k", "w1", "L", "ew"}, new float[]{Fy, kWeb, w1, Lp, ew}, new int[]{0, 2, 3, 1, 2}, 5);
		            FunCom.FormStr0(ref i, StrP, " Web resistance:  P@c@ = ", " k .F@y@ . w@1@^2^ . L / (4 e@w@. &Omega;) = ", fLine2, FunCom.Format0(Pc, 0), " kips");
					ratio = Mathf.Abs(Pu) / Pc;
					fLine2 = FunCom.StrFormu(" |Pu| / Pc =", new string[]{"Pu", "Pc"}, new float[]{Pu, Pc}, new int[]{0, 0}, 2);
		            FunCom.FormStr0(ref i, StrP, "   P@a@ / P@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
		            if (ratio > 1) {
		            	FunCom.FormStr0(ref i, StrP, " P@a@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  " );
						if (ratio > maxuk) 
							maxuk = ratio;
		            }
				}
				if (ratio > maxuk) 
					maxuk = ratio;
			}
		}
		if (Bolted > 0) {
			// Beam web block tension uses the same bolt-layout condition as the plate block
			// tension. It is not divided by nSide because only the single beam web carries it.
			if (Pu > 0 && nBolt == 2 && nLine == 2 || Pu > 0 && nLine == 1) {
			    FunCom.FormStr0(ref i, StrP, "-");
			    FunCom.FormStr0(ref i, StrP, "  #Beam web Block Tension Rupture Unity Check:#");
				// Two shear planes run from the beam end along Leh2, plus the gauge. Two lines
				// remove three holes from the shear planes, and one line removes one.
				Agv = 2 * (Leh2 * w2 + gauge * w2);
				fLine2 = FunCom.StrFormu(" 2 x (Leh2 x w2 + g x w2) =", new string[]{"Leh2", "w2", "g"}, new float[]{Leh2, w2, gauge}, new int[]{2, 3, 2}, 3);
				FunCom.FormStr0(ref i, StrP, " Gross area in shear for block failure:  A@gv@ = ", " 2(L@eh2@ . w@2@ + g . w@2@) = ", fLine2, FunCom.Format0(Agv, 2), " in.^2^");
				if (gauge > 0) {
					Anv = Agv - 3 * dHole * w2;
					fLine2 = FunCom.StrFormu(" Agv - 3 x dh x w2 =", new string[]{"Agv", "dh", "w2"}, new float[]{Agv, dHole, w2}, new int[]{2, 3, 3}, 3);
					FunCom.FormStr0(ref i, StrP, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 3 d@h@ . w@2@ = ", fLine2, FunCom.Format0(Anv, 2), " in.^2^");
				} else {
					Anv = Agv - dHole * w2;
					fLine2 = FunCom.StrFormu(" Agv - dh x w2 =", new string[]{"Agv", "dh", "w2"}, new float[]{Agv, dHole, w2}, new int[]{2, 3, 3}, 3);
					FunCom.FormStr0(ref i, StrP, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . w@2@ = ", fLine2, FunCom.Format0(Anv, 2), " in.^2^");
				}
				Ant = (nBolt - 1) * pitch * w2 - (nBolt - 1) * dHole * w2;
				fLine2 = FunCom.StrFormu(" (n-1) x s x w2 - (n - 1) x dh x w2 =", new string[]{"s", "dh", "w2", "n"}, new float[]{pitch, dHole, w2, nBolt}, new int[]{2, 3, 3, 0}, 4);
				FunCom.FormStr0(ref i, StrP, " Net area in tension for block failure:  A@nt@ = ", " (n-1). s. w@2@ - (n-1). d@h@ . w@2@ = ", fLine2, FunCom.Format0(Ant, 2), " in.^2^");
				if (optLRFD) {
					Vc1 = 0.750f * (Ant * Fu + 0.6f * Agv * Fy);
					fLine2 = FunCom.StrFormu(" 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =", new string[]{"Ant", "Fy", "Agv", "Fu"}, new float[]{Ant, Fy, Agv, Fu}, new int[]{2, 0, 2, 0}, 4);
					FunCom.FormStr0(ref i, StrP, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", fLine2, FunCom.Format0(Vc1, 1), " kips, *J4-5*  " );
					Vc2 = 0.750f * (Ant * Fu + 0.6f * Anv * Fu);
					fLine2 = FunCom.StrFormu(" 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =", new string[]{"Ant", "Fu", "Anv"}, new float[]{Ant, Fu, Anv}, new int[]{2, 0, 2}, 3);
					FunCom.FormStr0(ref i, StrP, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", fLine2, FunCom.Format0(Vc2, 1), " kips, *J4-5*  " );
				} else {
					Vc1 = (Ant * Fu + 0.6f * Agv * Fy) / 2;
					fLine2 = FunCom.StrFormu(" (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =", new string[]{"Ant", "Fy", "Agv", "Fu"}, new float[]{Ant, Fy, Agv, Fu}, new int[]{2, 0, 2, 0}, 4);
					FunCom.FormStr0(ref i, StrP, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", fLine2, FunCom.Format0(Vc1, 1), " kips, *J4-5*  " );
					Vc2 = (Ant * Fu + 0.6f * Anv * Fu) / 2;
					fLine2 = FunCom.StrFormu(" (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =", new string[]{"Ant", "Fu", "Anv"}, new float[]{Ant, Fu, Anv}, new int[]{2, 0, 2}, 3);
					FunCom.FormStr0(ref i, StrP, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", fLine2, FunCom.Format0(Vc2, 1), " kips, *J4-5*  " );
				}
				Vc = Vc1;
				if (Vc > Vc2) {
					Vc = Vc2;
				}
				fLine2 = FunCom.StrFormu(" Min. [ Vc1,  Vc2] =", new string[]{"Vc1", "Vc2"}, new float[]{Vc1, Vc2}, new int[]{1, 1}, 2);
				FunCom.FormStr0(ref i, StrP, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", fLine2, FunCom.Format0(Vc, 1), " kips" );
				ratio = Mathf.Abs(Pu) / Vc;
				fLine2 = FunCom.StrFormu(" |Pu| / Vc =", new string[]{"Pu", "Vc"}, new float[]{Pu, Vc}, new int[]{1, 1}, 2);
				if (optLRFD) {
					FunCom.FormStr0(ref i, StrP, " P@u@ / V@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
				} else {
					FunCom.FormStr0(ref i, StrP, " P@a@ / V@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
				}
				if (ratio > maxuk) 
					maxuk = ratio;
			}
		}

		// Cover plate stiffener checks: shear yielding over the clear web height d1 - 2 t1 with
		// thickness ts, then block tension through the stiffener bolts.
		if (CPlate0 > 0) {
		    FunCom.FormStr0(ref i, StrP, "-");
			FunCom.FormStr0(ref i, StrP, " #Stiffener Line Shear Yielding Unity Check:#");
			if (optLRFD) {
				Vc = 0.60f * (d1 - 2 * t1) * ts * Fyp;
				fLine2 = FunCom.StrFormu(" 0.6 x 1.0 x (d1 - 2 x t1) x ts x Fyp =", new string[]{"Fyp", "ts", "t1", "d1"}, new float[]{Fyp, ts, t1, d1}, new int[]{0, 3, 3, 2}, 4);
				FunCom.FormStr0(ref i, StrP, " V@c@ = ", " 0.6 !f! . (d@1@ - 2 t@1@ ) . t@s@ . F@yp@ = ", fLine2, FunCom.Format0(Vc, 1), " kips, *J4-3*  " );
				ratio = Vuy / Vc;
				fLine2 = FunCom.StrFormu("  Vuy / Vc =", new string[]{"Vuy", "Vc"}, new float[]{Vuy, Vc}, new int[]{1, 1}, 2);
				FunCom.FormStr0(ref i, StrP, " V@uy@ / V@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
			} else {
				Vc = 0.6f * (d1 - 2 * t1) * ts * Fyp / 1.50f;
				fLine2 = FunCom.StrFormu(" 0.6 x (d1 - 2 x t1) x ts x Fyp / 1.5 =", new string[]{"Fyp", "ts", "t1", "d1"}, new float[]{Fyp, ts, t1, d1}, new int[]{0, 3, 3, 2}, 4);
				FunCom.FormStr0(ref i, StrP, " V@c@ = ", " 0.6. (d@1@ - 2 t@1@ ) . t@s@ . F@yp@ / &Omega; = ", fLine2, FunCom.Format0(Vc, 1), " kips, *J4-3*  " );
				ratio = Vuy / Vc;
				fLine2 = FunCom.StrFormu("  Vuy / Vc =", new string[]{"Vuy", "Vc"}, new float[]{Vuy, Vc}, new int[]{1, 1}, 2);
				FunCom.FormStr0(ref i, StrP, " V@ay@ / V@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
			}
			if (ratio > maxuk) 
				maxuk = ratio;
	
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  #Stiffener Block Tension Rupture Unity Check:#");
			// The stiffener block uses the bolt line's distance within the tab width, wp - 2 Leh -
			// a0 - g. For example, 9 - 3 - 1.5 - 3 = 1.5 in. is taken per plane, for two planes.
			Agv = 2 * (wp - 2 * Leh - a0 - gauge) * ts;
			fLine2 = FunCom.StrFormu(" 2 x (wp - 2 x Leh - a8 - g) x ts =", new string[]{"Leh", "wp", "g", "a8", "ts"}, new float[]{Leh, wp, gauge, a0, ts}, new int[]{2, 2, 2, 2, 3}, 5);
			FunCom.FormStr0(ref i, StrP, " Gross area in shear for block failure:  A@gv@ = ", " 2(w@p@ - 2L@eh@ - a@0@ - g). t@s@ = ", fLine2, FunCom.Format0(Agv, 2), " in.^2^");
			Anv = Agv - dHole * ts;
			fLine2 = FunCom.StrFormu(" Agv - dh x ts =", new string[]{"Agv", "dh", "ts"}, new float[]{Agv, dHole, ts}, new int[]{2, 3, 3}, 3);
			FunCom.FormStr0(ref i, StrP, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . t@s@ = ", fLine2, FunCom.Format0(Anv, 2), " in.^2^");
			Ant = (nBolt - 1) * pitch * ts - (nBolt - 1) * dHole * ts;
			fLine2 = FunCom.StrFormu(" (n-1) x s x ts - (n - 1) x dh x ts =", new string[]{"s", "dh", "ts", "n"}, new float[]{pitch, dHole, ts, nBolt}, new int[]{2, 3, 3, 0}, 4);
			FunCom.FormStr0(ref i, StrP, " Net area in tension for block failure:  A@nt@ = ", " (n-1). s. t@s@ - (n-1). d@h@ . t@s@ = ", fLine2, FunCom.Format0(Ant, 2), " in.^2^");
			if (optLRFD) {
				Vc1 = 0.750f * (Ant * Fu + 0.6f * Agv * Fy);
				fLine2 = FunCom.StrFormu(" 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =", new string[]{"Ant", "Fy", "Agv", "Fu"}, new float[]{Ant, Fy, Agv, Fu}, new int[]{2, 0, 2, 0}, 4);
				FunCom.FormStr0(ref i, StrP, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", fLine2, FunCom.Format0(Vc1, 1), " kips, *J4-5*  " );
				Vc2 = 0.750f * (Ant * Fu + 0.6f * Anv * Fu);
				fLine2 = FunCom.StrFormu(" 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =", new string[]{"Ant", "Fu", "Anv"}, new float[]{Ant, Fu, Anv}, new int[]{2, 0, 2}, 3);
				FunCom.FormStr0(ref i, StrP, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", fLine2, FunCom.Format0(Vc2, 1), " kips, *J4-5*  " );
			} else {
				Vc1 = (Ant * Fu + 0.6f * Agv * Fy) / 2;
				fLine2 = FunCom.StrFormu(" (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =", new string[]{"Ant", "Fy", "Agv", "Fu"}, new float[]{Ant, Fy, Agv, Fu}, new int[]{2, 0, 2, 0}, 4);
				FunCom.FormStr0(ref i, StrP, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", fLine2, FunCom.Format0(Vc1, 1), " kips, *J4-5*  " );
				Vc2 = (Ant * Fu + 0.6f * Anv * Fu) / 2;
				fLine2 = FunCom.StrFormu(" (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =", new string[]{"Ant", "Fu", "Anv"}, new float[]{Ant, Fu, Anv}, new int[]{2, 0, 2}, 3);
				FunCom.FormStr0(ref i, StrP, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", fLine2, FunCom.Format0(Vc2, 1), " kips, *J4-5*  " );
			}
			Vc = Vc1;
			if (Vc > Vc2) {
				Vc = Vc2;
			}
			fLine2 = FunCom.StrFormu(" Min. [ Vc1,  Vc2] =", new string[]{"Vc1", "Vc2"}, new float[]{Vc1, Vc2}, new int[]{1, 1}, 2);
			FunCom.FormStr0(ref i, StrP, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", fLine2, FunCom.Format0(Vc, 1), " kips" );
			ratio = Mathf.Abs(Pu) / Vc;
			fLine2 = FunCom.StrFormu(" |Pu| / Vc =", new string[]{"Pu", "Vc"}, new float[]{Pu, Vc}, new int[]{1, 1}, 2);
			if (optLRFD) {
				FunCom.FormStr0(ref i, StrP, " P@u@ / V@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
			} else {
				FunCom.FormStr0(ref i, StrP, " P@a@ / V@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
			}
			if (ratio > maxuk) 
				maxuk = ratio;
		    
		}
		// Welded tab with no cover plate: the tab-to-beam weld is treated as a C-shaped line (two
		// horizontal legs of length wp and one vertical of length L) and analysed elastically for
		// torsion about its centroid.
		if (Bolted < 1 && CPlate0 < 1) {
		    FunCom.FormStr0(ref i, StrP, "-");
		    FunCom.FormStr0(ref i, StrP, "  # Welding between Shear Tab and Beam:#");
			// x0 is the distance from the vertical leg to the weld centroid, and xe is the load
			// eccentricity from that centroid. For example, wp = 4, L = 12 and a = 0.4 give x0 =
			// 0.8 and xe = 3.6 in.
			float x0 = wp * wp / (2 * wp + Lp);
			float xe = aDist + wp - x0;
			fLine2 = FunCom.StrFormu(" wp x wp / (2 x wp + L) =", new string[]{"wp", "L"}, new float[]{wp, Lp}, new int[]{2, 2}, 2);
			FunCom.FormStr0(ref i, StrP, " x@0@ = ", " w@p@ . w@p@ / (2 w@p@ + L) = ", fLine2, FunCom.Format0(x0, 2), " in.");
			fLine2 = FunCom.StrFormu(" a + wp - x0 =", new string[]{"wp", "x0", "a"}, new float[]{wp, x0, aDist}, new int[]{2, 2, 2}, 3);
			FunCom.FormStr0(ref i, StrP, " x@e@ = ", " a + w@p@ - x@0@ = ", fLine2, FunCom.Format0(xe, 2), " in.");
			float Tw;
			float Ruv = Vuy / (2 * wp + Lp);
			fLine2 = FunCom.StrFormu(" Vuy / (2 x wp + L) =", new string[]{"Vuy", "wp", "L"}, new float[]{Vuy, wp, Lp}, new int[]{1, 2, 2}, 3);
			FunCom.FormStr0(ref i, StrP, " R@uv@ = ", " V@uy@ / (2 w@p@ + L) = ", fLine2, FunCom.Format0(Ruv, 2), " kips/in.");
			Tw = Vuy * xe;
			fLine2 = FunCom.StrFormu(" Vuy x Xe =", new string[]{"Vuy", "Xe"}, new float[]{Vuy, xe}, new int[]{1, 2}, 2);
			FunCom.FormStr0(ref i, StrP, " Torsion: T@w@ = ", " V@uy@ . x@e@ = ", fLine2, FunCom.Format0(Tw, 1), " kips.in.");
			// Ip is the polar moment per unit weld thickness of the C shape about its centroid.
			// For wp = 4 and L = 12 it is 5696 / 12 - 256 / 20 ≈ 461.9.
			float Ip = (8 * Pow0(wp, 3f) + 6 * wp * Lp * Lp + Pow0(Lp, 3f)) / 12 - Pow0(wp, 4f) / (2 * wp + Lp);
			fLine2 = FunCom.StrFormu(" (8 x wp^3^ + 6 x wp x L^2^ + L^3^) / 12 - wp^4^ / (2 x wp + L) =", new string[]{"wp", "L"}, new float[]{wp, Lp}, new int[]{2, 2}, 2);
			FunCom.FormStr0(ref i, StrP, " I@p@ = ", " (8 w@p@^3^ + 6 w@p@ .L^2^ + L^3^)/12 - w@p@^4^ / (2 w@p@ + L) = ", fLine2, FunCom.Format0(Ip, 1), " in.^3^");
			// Torsion adds a horizontal part at the top corner, at L/2, and a vertical part at wp
			// - x0. The axial force and the direct shear are spread over the total weld length 2wp
			// + L.
			Rx = Tw * (Lp / 2) / Ip + Mathf.Abs(Pu) / (2 * wp + Lp);
			fLine2 = FunCom.StrFormu(" Tw x (L / 2) / Ip0 + |Pu| / (2 x wp + L) =", new string[]{"Tw", "L", "Ip0", "wp", "Pu"}, new float[]{Tw, Lp, Ip, wp, Pu}, new int[]{1, 2, 1, 2, 1}, 5);
			FunCom.FormStr0(ref i, StrP, " R@ux@ = ", " T@w@ .(L/2) / I@p@ + P@u@ /(2 w@p@ + L) = ", fLine2, FunCom.Format0(Rx, 2), " kips/in.");
			
			Ry = Tw * (wp - x0) / Ip;
			fLine2 = FunCom.StrFormu(" Tw x (wp - x0) / Ip0 =", new string[]{"Tw", "wp", "Ip0", "x0"}, new float[]{Tw, wp, Ip, x0}, new int[]{1, 2, 1, 2}, 4);
			FunCom.FormStr0(ref i, StrP, " R@uy@ = ", " T@w@ .(w@p@ - x@0@) / I@p@ = ", fLine2, FunCom.Format0(Ry, 2), " kips/in.");
			FunCom.FormStr0(ref i, StrP, "   * Resultant Force for Welding *");
			// Continuing the example with Vuy = 20 and Pu = 10: Rux ≈ 0.94 + 0.5 = 1.44, Ruy ≈
			// 0.50 and Ruv = 1.0, so R0 ≈ 2.08 kips/in.
			float R0 = Pow0(Pow0(Rx, 2f) + Pow0(Ry + Ruv, 2f), 0.50f);
			fLine2 = FunCom.StrFormu(" [Rux^2^ + (Ruy + Ruv)^2^]^0.5^ =", new string[]{"Rux", "Ruy", "Ruv"}, new float[]{Rx, Ry, Ruv}, new int[]{2, 2, 2}, 3);
			FunCom.FormStr0(ref i, StrP, " R@0@ = ", " [R@ux@^2^ + (R@uy@ + R@uv@)^2^]^0.5^ = ", fLine2, FunCom.Format0(R0, 2), " kips/in.");

		    FunCom.FormStr0(ref i, StrP, "-");
			FunCom.FormStr0(ref i, StrP, " * Welding Capacity* ");
			if (optLRFD) {
				// Base metal rupture uses the weld size d0 per tab while nSide × d0 is less than
				// the beam web w2. Otherwise it uses the web itself with Fu.
				if (nSide * d0 < w2) {
					Vc1 = nSide * 0.750f * 0.60f * d0 * Fup;
					fLine2 = FunCom.StrFormu(" ns x 0.75 x 0.6 x d0 x Fup =", new string[]{"d0", "Fup", "ns"}, new float[]{d0, Fup, nSide}, new int[]{2, 1, 0}, 3);
					FunCom.FormStr0(ref i, StrP, " Resistance for shear rupture of base metal:  V@c1@ = ", " n@s@. !f! (0.6) D@w@. F@up@  = ", fLine2, FunCom.Format0(Vc1, 2), " kips/in., *J4-4*" );
				} else {
					Vc1 = 0.6f * 0.75f * w2 * Fu;
					fLine2 = FunCom.StrFormu(" 0.75 x 0.6 x w2 x Fu =", new string[]{"w2", "Fu"}, new float[]{w2, Fu}, new int[]{2, 1}, 2);
					FunCom.FormStr0(ref i, StrP, " Resistance for shear rupture of base metal:  V@c1@ = ", " !f! (0.6) w@2@. F@u@  = ", fLine2, FunCom.Format0(Vc1, 2), " kips/in., *J4-4*" );
				}
				// Weld metal strength uses the throat 0.707 d0 with no directional increase, for
				// nSide welds. The smaller of base and weld metal governs the ratio R0 / Vc.
				Vc2 = nSide * 0.750f * 0.60f * 0.707f * d0 * Fexx;
				fLine2 = FunCom.StrFormu(" ns x 0.75 x 0.6 x (0.707 x d0) x Fexx =", new string[]{"d0", "Fexx", "ns"}, new float[]{d0, Fexx, nSide}, new int[]{2, 1, 0}, 3);
				FunCom.FormStr0(ref i, StrP, " Resistance of welding metal: V@c2@ = ", " n@s@. !f! (0.6) (0.707 D@w@). F@Exx@  = ", fLine2, FunCom.Format0(Vc2, 2), " kips/in., *J2-4, J2-5*" );
			} else {
				if (nSide * d0 < w2) {
					Vc1 = nSide * 0.600f * d0 * Fup / 2;
					fLine2 = FunCom.StrFormu(" ns x 0.6 x d0 x Fup / 2.0 =", new string[]{"d0", "Fup", "ns"}, new float[]{d0, Fup, nSide}, new int[]{2, 1, 0}, 3);
					FunCom.FormStr0(ref i, StrP, " Resistance for shear rupture of base metal:  V@c1@ = ", " n@s@. (0.6) D@w@. F@up@ / &Omega;  = ", fLine2, FunCom.Format0(Vc1, 2), " kips/in., *J4-4*" );
				} else {
					Vc1 = 0.600f * w2 * Fu / 2;
					fLine2 = FunCom.StrFormu(" 0.6 x w2 x Fu / 2.0 =", new string[]{"w2", "Fu"}, new float[]{w2, Fu}, new int[]{2, 1}, 2);
					FunCom.FormStr0(ref i, StrP, " Resistance for shear rupture of base metal:  V@c1@ = ", " (0.6) w@2@. F@u@ / &Omega;  = ", fLine2, FunCom.Format0(Vc1, 2), " kips/in., *J4-4*" );
				}
				Vc2 = nSide * 0.600f * 0.707f * d0 * Fexx / 2;
				fLine2 = FunCom.StrFormu(" ns x 0.6 x (0.707 x d0) x Fexx / 2.0 =", new string[]{"d0", "Fexx", "ns"}, new float[]{d0, Fexx, nSide}, new int[]{2, 1, 0}, 3);
				FunCom.FormStr0(ref i, StrP, " Resistance of welding metal: V@c2@ = ", " n@s@. (0.6) (0.707 D@w@). F@Exx@ / &Omega; = ", fLine2, FunCom.Format0(Vc2, 2), " kips/in., *J2-4, J2-5*" );
			}
			Vc = Vc1;
			if (Vc2 < Vc) {
				Vc = Vc2;
			}
			fLine2 = FunCom.StrFormu(" Min. [ Vc1,  Vc2 ] = ", new string[]{"Vc1", "Vc2"}, new float[]{Vc1, Vc2}, new int[]{2, 2}, 2);
			FunCom.FormStr0(ref i, StrP, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", fLine2, FunCom.Format0(Vc, 2), " kips/in." );
			ratio = R0 / Vc;
			fLine2 = FunCom.StrFormu("R0 / Vc =", new string[]{"R0", "Vc"}, new float[]{R0, Vc}, new int[]{2, 2}, 2);
			FunCom.FormStr0(ref i, StrP, " R@0@ / V@c@ = ", fLine2, FunCom.Format0(ratio, 2) );
			if (ratio > maxuk) 
				maxuk = ratio;
		}

		// HSS support walls are not checked in this method. Only a note line is added to the
		// report.
		if (mainview.SType[mainview.MSection[iCol] - 1] == "HSS") {
		    FunCom.FormStr0(ref i, StrP, "# for HSS wall thickness checking, please go to: www.steeltools.example/USPlateRectHSS.aspx and www.steeltools.example/USShearPlateHSS.aspx#");
		}
		//show report string for the Unity Check Ratio
		inSTabUR.text = FunCom.Format0(maxuk, 2).ToString();
		strReport0 = FunCom.ReportString0(i, StrP); //close pass string
		mainview = null;
		FunCom = null;
	}	

}
