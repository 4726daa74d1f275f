/*
 * Builds an LRFD design report for a K or N joint between rectangular hollow sections, starting
 * from the connection picked in the HKN lists. HKNAISC reads that connection's bracing, chord,
 * weld and overlap settings by one shared index. It pulls the member sections, materials and end
 * forces from the View component and converts them to inches, kips and ksi. Joint geometry (which
 * ends meet, angles, gap or overlap, eccentricity) comes from CkBCInter and ModifyObject. Givens,
 * loads, validity checks and section properties are written through Commons into n3/str3, then
 * USBracingChord, USWeldBracing1 and USWeldBracing2 run, and the tail publishes Res1 and
 * strReport0.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class HSSKN : MonoBehaviour
{

	/// <summary>
	/// Runs the whole design for the selected connection. It returns with no report when nothing is
	/// selected or when either bracing does not meet the chord. Otherwise it always reaches the L1
	/// tail, which fills the result box and the report, even when an early validity check skips the
	/// design calls.
	/// </summary>
	public void HKNAISC()
	{


		View op = GameObject.Find("Main Camera").GetComponent<View>();

		
		int SelMem = ReadInfoSelHKN();

		// SelSel is the position of the selected id in HKNID, and it indexes every HKN* list read
		// below (HKNw1, HKNBracing1, HKNOverLap, HKNMatWeld, ...). Those lists must therefore stay
		// parallel to HKNID.
		int SelSel = HKNID.IndexOf(SelMem);
		// A selection value of zero or less counts as no selection: only the message is set, and
		// the report and result box keep their previous contents.
		if (SelMem <= 0)
		{
			txtMessage.text = "please select HSS K & N connection first..";
			op = null;
			return;
		}
		Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
		string[] AStr0; float[] AVal0; int[] Ani0;
		string strpara, strvalue;
	
		float FyC, Fyb1, Fyb2, tw, twh, sw, Mu;
		float dc, bc, tC, db1, bb1, tb1, db2, bb2, tb2, d, b, d1, b1, d2, b2;
		int SMem, WMem1, WMem2, LMem1, LMem2;
		// Weld leg sizes are stored in millimetres; dividing by 25.4 gives the inches the report
		// prints, e.g. 6.35 becomes 0.25 in.
		tw = HKNw1[SelSel] ;   // get from  HKNw1
		tw = tw / 25.4f;
		twh = HKNw2[SelSel] ;  // get from  HKNw2
		twh = twh / 25.4f;
		sw = HKNRRatio[SelSel];
		 // The roles are fixed here: HKNBracing1 is bracing-1 (SMem), HKNBracing2 is bracing-2
		 // (WMem1) and HKNChord is the chord (WMem2). The report and all later calls keep these
		 // names.
		 SMem = HKNBracing1[SelSel];
		 WMem1 = HKNBracing2[SelSel];
		 WMem2 = HKNChord[SelSel];
		 LMem1 = HKNEnd1[SelSel];
		LMem2 = HKNEnd2[SelSel];
		int IndexSMem, IndexWMem1, IndexChord;
		// These positions in op.MemID index all of op's per-member arrays used below (MSection,
		// MAxial1/2, MMx1/2, MMy1/2).
		IndexSMem = op.MemID.IndexOf(SMem);
		IndexWMem1 = op.MemID.IndexOf(WMem1);
		IndexChord = op.MemID.IndexOf(WMem2);
		int ChordFace;
		string Type1, Type2;
		// CkBCInter must succeed for both bracings against the chord. Its out values overwrite the
		// LMem1/LMem2 read from HKNEnd1/HKNEnd2 and set which bracing end touches the chord and
		// the type letter. ChordFace is written by both calls, so the second call's value is the
		// one used.
		bool Ok1 = CkBCInter(SMem, WMem2, out LMem1, out ChordFace, out Type1);
		bool Ok2 = CkBCInter(WMem1, WMem2, out LMem2, out ChordFace, out Type2);
		// If either bracing fails the check, the method leaves before writing any report line, so
		// n3/str3 and the result box are untouched.
		if (!Ok1 || !Ok2)
		{
			AStr0 = null;
			AVal0 = null;
			Ani0 = null;
			cm = null;
			op = null;
			return;
		}
		float FyWeld;
		int OverLap;
		// Es, in ksi, only enters the bracing slenderness limits 1.25 or 1.1 times sqrt(Es/Fy)
		// further down.
		float Es = 29000;
	
	
		// MSection holds 1-based section numbers, hence the -1. Section dimensions are divided by
		// 25.4 to get inches, e.g. a 203.2 depth gives dc = 8.
		dc = op.ds[op.MSection[IndexChord] - 1].Value / 25.4f;
		bc = op.bs[op.MSection[IndexChord] - 1].Value / 25.4f;
		tC = op.ts[op.MSection[IndexChord] - 1].Value / 25.4f;
		db1 = op.ds[op.MSection[IndexSMem] - 1].Value / 25.4f;
		bb1 = op.bs[op.MSection[IndexSMem] - 1].Value / 25.4f;
		tb1 = op.ts[op.MSection[IndexSMem] - 1].Value / 25.4f;
		db2= op.ds[op.MSection[IndexWMem1] - 1].Value / 25.4f;
		bb2= op.bs[op.MSection[IndexWMem1] - 1].Value / 25.4f;
		tb2 = op.ts[op.MSection[IndexWMem1] - 1].Value / 25.4f;
		float Xpara, Ypara, Mpara;
		// Mu is the signed smaller of the two chord end axial forces, times 0.225 to give kips, so
		// compression wins over tension. For example, ends of -100 and 50 give -22.5 versus 11.25,
		// and Mu = -22.5.
		Mu = op.MAxial1[IndexChord] * 0.225f;
		if (op.MAxial2[IndexChord] * 0.225f < Mu)
			Mu = op.MAxial2[IndexChord] * 0.225f;

		// ChordFace 0 or 1 takes the chord's x-moments and any other face its y-moments, matching
		// the choice of Sc later. The larger absolute end value is scaled by 0.738 × 12 to
		// in·kips, e.g. 10 becomes 88.56.
		if (ChordFace < 2)
		{
			Mpara = Mathf.Abs(op.MMx1[IndexChord]) * 0.738f * 12;
			if (Mathf.Abs(op.MMx2[IndexChord]) * 0.738f * 12 > Mpara)
				Mpara = Mathf.Abs(op.MMx2[IndexChord]) * 0.738f * 12;
		}
		else
		{
			Mpara = Mathf.Abs(op.MMy1[IndexChord]) * 0.738f * 12;
			if (Mathf.Abs(op.MMy2[IndexChord]) * 0.738f * 12 > Mpara)
				Mpara = Mathf.Abs(op.MMy2[IndexChord]) * 0.738f * 12;
		}

		// Each bracing's axial force is read at the end CkBCInter reported as touching the chord;
		// 1 picks MAxial1 and any other value MAxial2.
		if (LMem1 == 1)
		{

			Xpara = op.MAxial1[IndexSMem] * 0.225f;
		}
		else
		{

			Xpara = op.MAxial2[IndexSMem] * 0.225f;
		}

		if (LMem2 == 1)
		{
		
			Ypara = op.MAxial1[IndexWMem1] * 0.225f;
		}
		else
		{
		
			Ypara = op.MAxial2[IndexWMem1] * 0.225f;
		}
		// formula
		cm.FormStr0(ref n3, str3, "# Design for K & N HSS Connection (LRFD)#");
		// n3 (passed by ref) and str3 carry the report through every FormStr0 call and are handed
		// to ReportString0 at the end.
		cm.FormStr0(ref n3, str3, "  * Reference: Hollow Structural Section Connections and Trusses, by J.A. Packer, J.E. Henderson* ");
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "#Given:#");
		cm.FormStr0(ref n3, str3, "-");
		

		// Yield stress is reached through the section's material type; both numbers are 1-based.
		// The factor 0.145 gives the ksi the report prints, e.g. 345 gives 50.025, shown as 50.
		FyC = op.Fy[op.MatType[op.MSection[IndexChord] - 1] - 1]*00.145f;
		Fyb1 = op.Fy[op.MatType[op.MSection[IndexSMem] - 1] - 1] * 00.145f;
		Fyb2= op.Fy[op.MatType[op.MSection[IndexWMem1] - 1] - 1] * 00.145f;

		// The weld has its own 1-based material entry from HKNMatWeld and does not depend on
		// either connected member.
		FyWeld =  op.Fy[(HKNMatWeld[SelSel]-1)]* 00.145f;
		OverLap = HKNOverLap[SelSel];



		cm.FormStr0(ref n3, str3, "  *Chord:* M-" + WMem2.ToString() + " " + op.SShape[op.MSection[IndexChord]-1]);
		cm.FormStr0(ref n3, str3, "  Height:   d@c@ = ", cm.Format0(dc) , " in.");
		cm.FormStr0(ref n3, str3, "  Width:   b@c@ = ", cm.Format0(bc) , " in.");
		cm.FormStr0(ref n3, str3, "  Thickness:  t@c@ = ", cm.Format0(tC, 3) , " in.");
		cm.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yc@ = " , cm.Format0(FyC, 0) , " ksi");
		// When the bracings sit on face 2 or above, the chord's depth and width trade places for
		// design. For example, an 8 × 4 chord then gives d0 = 4 and b0 = 8, and every ratio
		// against b0 and d0 below uses the swapped pair.
		if (ChordFace < 2)
		{
			d = dc;

			cm.FormStr0(ref n3, str3, "  height for design:   d@0@ = d@c@ = " , cm.Format0(d) , " in.");
			b = bc;
		
			cm.FormStr0(ref n3, str3, "  width for design:   b@0@ = b@c@ = " , cm.Format0(b) , " in.");
		}
		else
		{
			d = bc;
	
			cm.FormStr0(ref n3, str3, " height for design:   d@0@ = b@c@ = " , cm.Format0(d) , " in.");
			b = dc;
		
			cm.FormStr0(ref n3, str3, " width for design:   b@0@ = d@c@ = " , cm.Format0(b) , " in.");
		}



		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "  *Bracing - 1:* M-" + SMem.ToString() + " " + op.SShape[op.MSection[IndexSMem] - 1]);
		cm.FormStr0(ref n3, str3, "  Height:   d@b1@ = " , cm.Format0(db1) , " in.");
		cm.FormStr0(ref n3, str3, "  Width:   b@b1@ = " , cm.Format0(bb1) , " in.");
		cm.FormStr0(ref n3, str3, "  Thickness:  t@b1@ = ", cm.Format0(tb1, 3) , " in.");
		cm.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb1@ = ", cm.Format0(Fyb1, 0) , " ksi");


		// Type "X" keeps the bracing's own width and height. Any other type letter swaps them, so
		// b1 is then the section depth. The same rule is applied to bracing-2 below.
		if (Type1 == "X")
		{
			b1 = bb1;
			cm.FormStr0(ref n3, str3, " width for design:   b@1@ = b@b1@ = ", cm.Format0(b1) , " in.");
			d1 = db1;
			cm.FormStr0(ref n3, str3, " height for design:   d@1@ = d@b1@ = ", cm.Format0(d1) , " in.");
		}
		else
		{
			b1 = db1;
			cm.FormStr0(ref n3, str3, " width for design:   b@1@ = d@b1@ = ", cm.Format0(b1) , " in.");
			d1 = bb1;
			cm.FormStr0(ref n3, str3, " height for design:   d@1@ = b@b1@ = ", cm.Format0(d1) , " in.");
		}
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "  *Bracing - 2:* M-" + WMem1.ToString() + " " + op.SShape[op.MSection[IndexWMem1] - 1]);
		cm.FormStr0(ref n3, str3, "  Height:   d@b2@ = " , cm.Format0(db2) , " in.");
		cm.FormStr0(ref n3, str3, "  Width:   b@b2@ = " , cm.Format0(bb2) , " in.");
		cm.FormStr0(ref n3, str3, "  Thickness:  t@b2@ = " , cm.Format0(tb2, 3) , " in.");
		cm.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb2@ = " , cm.Format0(Fyb2, 0) , " ksi");
		if (Type2 == "X")
		{
			b2 = bb2;
			cm.FormStr0(ref n3, str3, " width for design:   b@2@ = b@b2@ = " , cm.Format0(b2) , " in.");
			d2 = db2;
			cm.FormStr0(ref n3, str3, " height for design:   d@2@ = d@b2@ = " , cm.Format0(d2) , " in.");
		}
		else
		{
			b2 = db2;
			cm.FormStr0(ref n3, str3, " width for design:   b@2@ = d@b2@ = " ,cm.Format0(b2) , " in.");
			d2 = bb2;
			cm.FormStr0(ref n3, str3, " height for design:   d@2@ = b@b2@ = " , cm.Format0(d2) , " in.");
		}
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "-");

		cm.FormStr0(ref n3, str3, "  leg size of weld for bracing - 1:   w@1@ = " , cm.Format0(tw, 3) , " in.");
		cm.FormStr0(ref n3, str3, "  leg size of weld for bracing - 2:   w@2@ = " , cm.Format0(twh, 3) , " in.");
		cm.FormStr0(ref n3, str3, "  ratio of outside corner to thickness for HSS:   !f!@r@ = ", cm.Format0(sw));
		// The ModifyObject component on the camera supplies the bracing-to-chord angles in
		// degrees, the gap layout and the eccentricity.
		ModifyObject tmp = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
		float Angle1, Angle2;
		Angle1 = tmp.WebtoChordAngle(SMem, WMem2);
		cm.FormStr0(ref n3, str3, "  angle between bracing-1 and chord:   !j!@1@ = " , cm.Format0(Angle1, 1));
		Angle2 = tmp.WebtoChordAngle(WMem1, WMem2);
		cm.FormStr0(ref n3, str3, "  angle between bracing-2 and chord:   !j!@2@ = " , cm.Format0(Angle2, 1));

		Vector3 P01, P02, P11, P12, P21, P22, PC1, PC2, PC3, PC4, PC1b, PC2b;
		float Gap = 0;
		string GapOver = "";
		float Oval=0;
		// GapOver classifies the layout: "GAP", "LAP", or anything else, which is reported as full
		// overlap with Oval = 1. Gap is returned in millimetres and converted two lines below. The
		// point outputs are not used later in this method.
		Gap=tmp.GetHSSGap(SMem, WMem1, WMem2, LMem1, LMem2, Type1, Type2, ChordFace, out GapOver , out P01, out P02, out P11, out P12, out P21,  out P22, out PC1,out  PC2,  out PC3,  out PC4, out PC1b, out PC2b);
		float PE0 = tmp.GetHSSEccen(SMem, WMem1, WMem2, ChordFace)/25.4f;
		Gap = Gap / 25.4f;
		cm.FormStr0(ref n3, str3, "-");
		// OverLap below 2 makes bracing-1 the overlapping member and any other value makes it
		// bracing-2. This choice also picks whose depth and angle form p, and which thickness and
		// width rules apply in the overlap checks.
		if(OverLap < 2)
{
cm.FormStr0(ref n3, str3, "* bracing-1 is overlapping member, bracing-2 is overlapped member *");
}
else
{
cm.FormStr0(ref n3, str3, "* bracing-2 is overlapping member, bracing-1 is overlapped member *");
}
		

		if (GapOver == "GAP")
			cm.FormStr0(ref n3, str3, " from member layout, the gap: g = "  , cm.Format0(Gap , 2) , " in.");
		else if (GapOver == "LAP")
			cm.FormStr0(ref n3, str3, " from member layout, the overlap:  g = " , cm.Format0(Gap , 2) , " in.");
		else
		{
			Oval = 1;
			cm.FormStr0(ref n3, str3, " from member layout, Full overlap,  O@v@ = 1.0");
		}
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "from member layout, eccentricity from center line of chord:  e@0@ ="  , cm.Format0(PE0 , 2) , " in.");
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, " *Loading:*");
		// When op.blLicense is false, the chord force, moment and both bracing forces are replaced
		// by fixed values before they are printed. Every later check and design call uses these
		// replacements.
		if (op.blLicense == false)
		{
			Mu = -20f;
			Mpara = 10.0f;
			Xpara = 20.0f;
			Ypara = 20.0f;
			txtMessage.text = "for demo version, some loadings are default, Please purchase the license...";
		}
		cm.FormStr0(ref n3, str3, " axial force in chord (min. of two ends):   N@uc@ = " , cm.Format0(Mu, 1) , " kips");
		cm.FormStr0(ref n3, str3, " design moment in chord (max. of two ends):   M@uc@ = " , cm.Format0(Mpara, 1) , " in.kips");
		cm.FormStr0(ref n3, str3, " axial force at the end of bracing - 1:   N@ub1@ = " , cm.Format0(Xpara, 1) , " kips");
		cm.FormStr0(ref n3, str3, " axial force at the end of bracing - 2:   N@ub2@ = " , cm.Format0(Ypara, 1) , " kips");
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "#Results:#");
		cm.FormStr0(ref n3, str3, "-");
		cm.FormStr0(ref n3, str3, "   * Check Range of Validity * ");

		cm.FormStr0(ref n3, str3, " *Check Eccentricity * ");
		// Each check follows one pattern: StrFormu gets a text template, the symbol names, their
		// values, one integer per symbol, and a count that matches the array lengths in every call
		// here. Its text is printed between the symbolic formula and the result.
		strpara = " (e0) / d0 =";
		AStr0 = new string[] { "d0", "e0" };
		AVal0 = new float[] { d, PE0 };
		Ani0 = new int[] { 2, 2};
		strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
		cm.FormStr0(ref n3, str3, " e@0@ / d@0@ = " , strvalue , cm.Format0(PE0 / d));
		// e0/d0 must lie in -0.55..0.25. Outside that range all remaining checks and the design
		// calls are skipped and only the L1 tail runs. For example, e0 = -2 with d0 = 8 gives
		// -0.25, which passes.
		if ((PE0 / d) < -0.55f || (PE0 / d) > 0.25f)
		{
			cm.FormStr0(ref n3, str3, " e@0@/d@0@ < -0.55 or  e@0@/d@0@ > 0.25 ,  No");
		}
		else
		{
			cm.FormStr0(ref n3, str3, "  -0.55 <= e@0@/d@0@ <= 0.25,  OK");

			// In the report, p is shown as q (the overlap length) and oo as p (the projected
			// bracing depth). oo starts at 1 so the name is always assigned.
			float oo, p;
			p = 0;
			oo = 1;
			if (GapOver == "GAP")
			{
				// For a gap joint, g/b0 must reach half of (1 - sum of the four bracing dimensions
				// / 4b0). With b0 = 8 and all bracing dimensions 4, the bound is 0.5 × (1 - 0.5) =
				// 0.25, so g must be at least 2 in.; a smaller gap jumps to L1.
				if (Gap / b < 0.5f * (1 - (b1 + b2 + d1 + d2) / 4 / b))
				{
					cm.FormStr0(ref n3, str3, " g / b@0@ < [1 - (b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@)]/2.0 ,  No ");
					goto L1;
				}
				else
				{
					cm.FormStr0(ref n3, str3, " g / b@0@ >= [1 - (b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@)]/2.0 ,  OK ");
				}
			}
			else if (GapOver == "LAP")
			{
				// For an overlap, q = -g and p = d/sin(θ) of the overlapping bracing, with the
				// angle turned from degrees to radians, and Ov = q/p. For example, d1 = 4 at 45°
				// gives p = 5.657, and q = 2 gives Ov = 0.354.
				p = -Gap;
				strpara = " - (g0) =";
				AStr0 = new string[] { "g0" };
				AVal0  = new float[] { Gap };
				Ani0 = new int[] { 2 };
				strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 1);
				cm.FormStr0(ref n3, str3, " q = " , " - g = " , strvalue , cm.Format0(p, 2));
				if (OverLap < 2)
				{
					oo = d1 / Mathf.Sin(Angle1 * 3.1415926f / 180f);
					strpara = " d1 / sin(Ang1) =";
					AStr0 = new string[] { "d1","Ang1" };
					AVal0  = new float[] { d1,Angle1 };
					Ani0 = new int[] { 2,1 };
					strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
					cm.FormStr0(ref n3, str3, " p = " , " d@1@ / sin(!j!@1@) = " , strvalue , cm.Format0(oo, 2));
				}
				else
				{
					oo = d2 / Mathf.Sin(Angle2 * 3.1415926f / 180);
					strpara = " d2 / sin(Ang2) =";
					AStr0 = new string[] { "d2","Ang2" };
					AVal0  = new float[] { d2,Angle2 };
					Ani0 = new int[] { 2,1 };
				strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
					cm.FormStr0(ref n3, str3, " p = " , " d@2@ / sin(!j!@2@) = " , strvalue , cm.Format0(oo, 2));
				}
				Oval = p / oo;
				strpara = " q / p  =";
				AStr0 = new string[] {"q" , "p" };
				AVal0  = new float[] { p, oo};
				Ani0 = new int[] { 2,2 };
				strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
				cm.FormStr0(ref n3, str3, " O@v@ = " , " q / p = " , strvalue , cm.Format0(Oval, 2));
				// An overlap below 25% stops the design at L1. A full overlap never reaches this
				// test, because its Oval is preset to 1 and the "LAP" branch is skipped.
				if (Oval < 0.25f)
				{
					cm.FormStr0(ref n3, str3, " O@v@ < 25% ,  No");
					goto L1;
				}
				else
				{
                    cm.FormStr0(ref n3, str3, " O@v@ >= 25%,  OK");
                }
				// The overlapping bracing may be no thicker than the overlapped one, and its width
				// must be at least 0.75 of the overlapped width. For example, an overlapped b2 = 4
				// requires b1 ≥ 3; failing either test jumps to L1.
				if (OverLap < 2)
				{
					if (tb1 > tb2)
					{
						cm.FormStr0(ref n3, str3, " t@b2@ > t@b1@ ,  No");
						goto L1;
                    }
                    else
					{
                        cm.FormStr0(ref n3, str3, " t@b1@ <= t@b2@ ,  OK");
					}
					if (b1 < 0.75f * b2)
					{
						cm.FormStr0(ref n3, str3, " b@1@ < 0.75 b@2@ ,  No");
						goto L1;
                    }
                    else
					{
                        cm.FormStr0(ref n3, str3, " b@1@ >= 0.75 b@2@ ,  OK");
					}
				}
				else
				{
					if (tb2 > tb1)
					{
						cm.FormStr0(ref n3, str3, " t@b2@ > t@b1@ ,  No");
						goto L1;
                    }
                    else
					{
                        cm.FormStr0(ref n3, str3, " t@b2@ <= t@b1@ ,  OK");
					}
					if (b2 < 0.75f * b1)
					{
						cm.FormStr0(ref n3, str3, " b@2@ < 0.75 b@1@ ,  No");
						goto L1;
                    }
                    else
					{
                        cm.FormStr0(ref n3, str3, " b@2@ >= 0.75 b@1@ ,  OK");
					}
				}
			}//(GapOver=="LAP")
			// A gap joint needs d1/b0 in 0.35..1 and also at least 0.1 + 0.01 b0/tc; overlap and
			// full-overlap joints need only 0.25..1. For example, b0 = 8 and tc = 0.25 give a
			// minimum of 0.42, so d1 = 4 (0.5) passes.
			if (GapOver == "GAP")
			{
				if (d1 / b < 0.35f || d1 / b > 1f)
				{
					cm.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.35 or d@1@/b@0@ > 1.0,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, "  0.35 <= d@1@/b@0@ <= 1.0,  OK");
				}
				if (d1 / b < 0.1f + (0.01f * b) / tC)
				{
					cm.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.1 + 0.01 b@0@/t@c@,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, " d@1@/b@0@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
				}
			}//(GapOver=="GAP")
			else
			{
				if (d1 / b < 0.25f || d1 / b > 1f)
				{
					cm.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.25 or d@1@/b@0@ > 1.0,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, "  0.25 <= d@1@/b@0@ <= 1.0,  OK");
				}
			}
			if (GapOver == "GAP")
			{
				if (d2 / b < 0.35f || d2 / b > 1f)
				{
					cm.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.35 or d@2@/b@0@ > 1.0,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, "  0.35 <= d@2@/b@0@ <= 1.0,  OK");
				}
				if (d2 / b < 0.1f + (0.01f * b) / tC)
				{
					cm.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.1 + 0.01 b@0@/t@c@,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, " d@2@/b@0@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
				}
			}//(GapOver=="GAP")
			else
			{
				if (d2 / b < 0.25f || d2 / b > 1f)
				{
					cm.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.25 or d@2@/b@0@> 1.0,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, "  0.25 <= d@2@/b@0@ <= 1.0,  OK");
				}
			}
			float  I9, L09, K09;
			I9 = 0;
			L09 = 0;
			// K09 is the effective width ratio shown as βeff, used later by USBracingChord. With
			// b0 = 8 and all bracing dimensions 4, it is 16/32 = 0.5.
			K09 = (d1 + b1 + d2 + b2) / (4 * b);
			strpara = " (d1 + b1 + d2 + b2) / (4 x b0) =";
			AStr0 = new string[] { "b0","b1", "d1","b2","d2" };
			AVal0  = new float[] { b , b1,d1, b2, d2};
			Ani0 = new int[] { 2,2, 2,2,2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 5);
			cm.FormStr0(ref n3, str3, " !b!@eff@ = " , " (d@1@ + b@1@ + d@2@ + b@2@) / (4 b@0@) = " , strvalue , cm.Format0(K09 , 2));
			I9 = b1 / b;
			strpara = " b1 / b0 =";
			AStr0 = new string[] { "b1","b0" };
			AVal0  = new float[] { b1,b};
			Ani0 = new int[] { 2,2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " !b!@1@ = " , " b@1@ / b@0@ = " , strvalue , cm.Format0(I9 , 2));
			// β1 and β2 face the same gap and overlap limits as d1/b0 and d2/b0 above, and any
			// failure jumps to L1.
			if (GapOver == "GAP")
			{
				if (I9 < 0.35f || I9 > 1f)
				{
					cm.FormStr0(ref n3, str3, " !b!@1@ < 0.35 or !b!@1@ > 1.0,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, "  0.35 <= !b!@1@ <= 1.0,  OK");
				}
				if (I9 < 0.1f + (0.01f * b) / tC)
				{
					cm.FormStr0(ref n3, str3, " !b!@1@ < 0.1 + 0.01 b@0@/t@c@,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, "  !b!@1@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
				}
			}//(GapOver=="GAP")
			else
			{
				if (I9 < 0.25f || I9 > 1f)
				{
					cm.FormStr0(ref n3, str3, " !b!@1@ < 0.25 or !b!@1@ > 1.0,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, "  0.25 <= !b!@1@ <= 1.0,  OK");
				}
			}//(GapOver=="GAP")
			L09 = b2 / b;
			strpara = " b2 / b0 =";
			AStr0 = new string[] { "b2", "b0" };
			AVal0 = new float[] { b2, b };
			Ani0 = new int[] { 2, 2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " !b!@2@ = " , " b@2@ / b@0@ = " , strvalue , cm.Format0(L09 , 2));
			if (GapOver == "GAP")
			{
				if (L09 < 0.35f || L09 > 1f)
				{
					cm.FormStr0(ref n3, str3, " !b!@2@ < 0.35 or !b!@2@ > 1.0,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, "  0.35 <= !b!@2@ <= 1.0,  OK");
				}
				if (L09 < 0.1f + (0.01f * b) / tC)
				{
					cm.FormStr0(ref n3, str3, " !b!@2@ < 0.1 + 0.01 b@0@/t@c@,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, "  !b!@2@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
				}
			}//(GapOver=="GAP")
			else
			{
				if (L09 < 0.25f || L09 > 1f)
				{
					cm.FormStr0(ref n3, str3, " !b!@2@ < 0.25 or !b!@2@ > 1.0,  No");
					goto L1;
                }
                else
				{
                    cm.FormStr0(ref n3, str3, "  0.25 <= !b!@2@ <= 1.0,  OK");
				}
			}//(GapOver=="GAP")

			// From here on, the validity checks only write OK or No. None of them jumps to L1, so
			// the section properties and design calls still run after a "No".
			float DDOT0, GammaC;
			DDOT0 = 0;


			// γc takes the design width b0, the chord face the bracings land on.
			GammaC = b / 2 / tC;
			strpara = " b0 / ( 2 x tc) =";
			AStr0 = new string[] { "b0","tc" };
			AVal0  = new float[] { b,tC };
			Ani0 = new int[] { 2,3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, "  !g!@c@ = b@0@ / (2 t@c@) = " , strvalue , cm.Format0(GammaC , 2));
			// γc may reach 17.5 for a gap joint and 20 otherwise. For example, b0 = 8 and tc =
			// 0.25 give γc = 16, which passes both.
			if (GapOver == "GAP")
			{
				if (GammaC > 17.5f)
				{
					cm.FormStr0(ref n3, str3, " !g!@c@ > 17.5 , No");
                }
                else
				{
                    cm.FormStr0(ref n3, str3, " !g!@c@ <= 17.5,  OK");
				}
			}//(GapOver=="GAP")

			else
			{
				if (GammaC > 20)
				{
					cm.FormStr0(ref n3, str3, " !g!@c@ > 20 , No");
                }
                else
				{
                    cm.FormStr0(ref n3, str3, " !g!@c@ <= 20,  OK");
				}
			}

			strpara = " d0 / tc =";
			AStr0 = new string[] { "d0","tc" };
			AVal0  = new float[] { d,tC };
			Ani0 = new int[] { 2,3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " d@0@ / t@c@ = " , strvalue , cm.Format0(d / tC , 2));
			if (GapOver == "GAP")
			{
				if (d / tC > 35f)
				{
					cm.FormStr0(ref n3, str3, " d@0@/t@c@ > 35 , No");
                }
                else
				{
                    cm.FormStr0(ref n3, str3, " d@0@/t@c@ <= 35,  OK");
				}
			}//(GapOver=="GAP")

			else
			{
				if (d / tC > 40f)
				{
					cm.FormStr0(ref n3, str3, " d@0@/t@c@ > 40 , No");
                }
                else
				{
                    cm.FormStr0(ref n3, str3, " d@0@/t@c@ <= 40,  OK");
				}
			}
			// Each bracing wall ratio is checked twice: against a flat 35, then against 1.25
			// sqrt(Es/Fy) for gaps or 1.1 sqrt(Es/Fy) for overlaps.
			strpara = " db1 / tb1 =";
			AStr0 = new string[] { "db1","tb1" };
			AVal0  = new float[] { db1, tb1};
			Ani0 = new int[] { 2 ,3};
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " d@b1@ / t@b1@ = " , strvalue , cm.Format0(db1 / tb1 , 2));
			if (db1 / tb1 > 35f)
			{
				cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 35 , No");
            }
            else
			{
                cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 35,  OK");
			}

			if (GapOver == "GAP")
			{
				// The slenderness limit scales with sqrt(E/Fy). For Fy = 50 ksi, 1.25 x sqrt(580)
				// ≈ 30.1.
				DDOT0 = 1.25f * Pow0((Es / Fyb1), 0.5f);
                strpara = " 1.25 x (29000 / Fyb1)^0.5^ =";
				AStr0 = new string[] { "Fyb1" };
				AVal0 = new float[] { Fyb1 };
				Ani0 = new int[] { 0 };
				strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 1);
				cm.FormStr0(ref n3, str3, " 1.25 (E@s@ / F@yb1@)^0.5^ = " , strvalue , cm.Format0(DDOT0, 2));
                if (db1 / tb1 <= DDOT0)
				{
					cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 1.25 (E@s@ / F@yb1@)^0.5^ ,  OK");
                }
                else
				{
					cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 1.25 (E@s@ / F@yb1@)^0.5^ ,  No");
				}
			}//(GapOver=="GAP")
			else
			{
				// The overlap limit uses 1.1, e.g. Fyb1 = 50 gives 1.1 × 24.08 = 26.5, tighter
				// than the 30.1 used for gaps.
				DDOT0 = 1.1f * Pow0((Es / Fyb1), 0.5f);
                strpara = " 1.1 x (29000 / Fyb1)^0.5^ =";
				AStr0 = new string[] { "Fyb1" };
				AVal0 = new float[] { Fyb1 };
				Ani0 = new int[] { 0 };
				strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 1);
				cm.FormStr0(ref n3, str3, " 1.1 (E@s@ / F@yb1@)^0.5^ = " , strvalue , cm.Format0(DDOT0 , 2));
                if (db1 / tb1 <= DDOT0)
				{
					cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 1.1 (E@s@ / F@yb1@)^0.5^ ,  OK");
                }
                else
				{
					cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 1.1 (E@s@ / F@yb1@)^0.5^ ,  No");
				}
			}
			strpara = " db2 / tb2 =";
			AStr0 = new string[] { "db2","tb2" };
			AVal0  = new float[] { db2,tb2 };
			Ani0 = new int[] { 2,3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " d@b2@ / t@b2@ = " , strvalue, cm.Format0(db2 / tb2 , 2));
			if (db2 / tb2 > 35f)
			{
				cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ > 35 , No");
            }
            else
			{
                cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ <= 35,  OK");
			}
			//(GapOver=="GAP")
			if (GapOver == "GAP")
			{
				DDOT0 = 1.25f * Pow0(Es / Fyb2, 0.5f);
                strpara = " 1.25 x (29000 / Fyb2)^0.5^ =";
				AStr0 = new string[] { "Fyb2" };
				AVal0 = new float[] { Fyb2 };
				Ani0 = new int[] { 0 };
				strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 1);
				cm.FormStr0(ref n3, str3, " 1.25 (E@s@ / F@yb2@)^0.5^ = " , strvalue , cm.Format0(DDOT0 , 2));
                if (db2 / tb2 <= DDOT0)
				{
					cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ <=  1.25 (E@s@ / F@yb2@)^0.5^ ,  OK");
                }
                else
				{
					cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ >  1.25 (E@s@ / F@yb2@)^0.5^ ,  No");
				}
			}//(GapOver=="GAP")
			else
			{
				DDOT0 = 1.1f * Pow0(Es / Fyb2, 0.5f);
                strpara = " 1.1 x (29000 / Fyb2)^0.5^ =";
				AStr0 = new string[] { "Fyb2" };
				AVal0 = new float[] { Fyb2 };
				Ani0 = new int[] { 0 };
				strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 1);
				cm.FormStr0(ref n3, str3, " 1.1 (E@s@ / F@yb2@)^0.5^ = " , strvalue , cm.Format0(DDOT0 , 2));
                if (db2 / tb2 <= DDOT0)
				{
					cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ <=  1.1 (E@s@ / F@yb2@)^0.5^,  OK");
                }
                else
				{
					cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ >  1.1 (E@s@ / F@yb2@)^0.5^ ,  No");
				}
			}
			strpara = " bb1 / tb1 =";
			AStr0 = new string[] { "bb1","tb1" };
			AVal0  = new float[] { bb1,tb1 };
			Ani0 = new int[] { 2,3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " b@b1@ / t@b1@ = " , strvalue , cm.Format0(bb1 / tb1 , 2));
			if (bb1 / tb1 > 35f)
			{
				cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ > 35 , No");
            }
            else
			{
                cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ <= 35,  OK");
			}

			// The width ratios reuse the same limit values as the depth ratios but print only the
			// symbolic comparison, without the substituted-number line.
			if (GapOver == "GAP")
			{
				DDOT0 = 1.25f * Pow0(Es / Fyb1, 0.5f);
                if (bb1 / tb1 <= DDOT0)
				{
					cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ <=  1.25 (E@s@ / F@yb1@)^0.5^ ,  OK");
                }
                else
				{
					cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ >  1.25 (E@s@ / F@yb1@)^0.5^ ,  No");
				}
			}//(GapOver=="GAP")
			else
			{
				DDOT0 = 1.1f * Pow0(Es / Fyb1, 0.5f);
                if (bb1 / tb1 <= DDOT0)
				{
					cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ <=  1.1 (E@s@ / F@yb1@)^0.5^ ,  OK");
                }
                else
				{
					cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ >  1.1 (E@s@ / F@yb1@)^0.5^ ,  No");
				}
			}
			strpara = " bb2 / tb2 =";
			AStr0 = new string[] { "bb2","tb2" };
			AVal0  = new float[] { bb2,tb2 };
			Ani0 = new int[] { 2,3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " b@b2@ / t@b2@ = " , strvalue , cm.Format0(bb2 / tb2 , 2));
			if (bb2 / tb2 > 35f)
			{
				cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 35 , No");
            }
            else
			{
                cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 35,  OK");
			}

			if (GapOver == "GAP")
			{
				DDOT0 = 1.25f * Pow0(Es / Fyb2, 0.5f);
                if (bb2 / tb2 <= DDOT0)
				{
					cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 1.25 (E@s@ / F@yb2@)^0.5^ ,  OK");
                }
                else
				{
					cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 1.25 (E@s@ / F@yb2@)^0.5^ ,  No");
				}
			}//(GapOver=="GAP")
			else
			{
				DDOT0 = 1.1f * Pow0(Es / Fyb2, 0.5f);
                if (bb2 / tb2 <= DDOT0)
				{
					cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 1.1 (E@s@ / F@yb2@)^0.5^ ,  OK");
                }
                else
				{
					cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 1.1 (E@s@ / F@yb2@)^0.5^ ,  No");
				}
			}

			cm.FormStr0(ref n3, str3, "-");

			// Each bracing's depth-to-width ratio must lie in 0.5..2; the result is printed and
			// does not stop the design.
			strpara = " db1 / bb1 =";
			AStr0 = new string[] { "db1","bb1" };
			AVal0  = new float[] { db1,bb1 };
			Ani0 = new int[] { 2,2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " d@b1@ / b@b1@ = " , cm.Format0(db1 / bb1) );
			if (db1 / bb1 < 0.5f || db1 / bb1 > 2f)
			{
				cm.FormStr0(ref n3, str3, "  d@b1@/b@b1@ < 0.5 or d@b1@/b@b1@ > 2,  No");
            }
            else
			{
                cm.FormStr0(ref n3, str3, "  0.5 <= d@b1@/b@b1@ <= 2 ,  OK");
			}


			strpara = " db2 / bb2 =";
			AStr0 = new string[] { "db2","bb2" };
			AVal0  = new float[] { db2,bb2 };
			Ani0 = new int[] { 2,2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " d@b2@ / b@b2@ = " , cm.Format0(db2 / bb2) );
			if (db2 / bb2 < 0.5f || db2 / bb2 > 2f)
			{
				cm.FormStr0(ref n3, str3, "  d@b2@/b@b2@ < 0.5 or d@b2@/b@b2@ > 2,  No");
            }
            else
			{
                cm.FormStr0(ref n3, str3, "  0.5 <= d@b2@/b@b2@ <= 2 ,  OK");
			}
			cm.FormStr0(ref n3, str3, "-");
			cm.FormStr0(ref n3, str3, " * Section Properties for Column *");
			// The chord properties use a rounded-corner model with flats a and b and corner arcs
			// u. These variables are reused for each bracing below, so only mc, mScc, T1it and
			// T2it survive to the design calls.
			float BWMy, mr, mAA, mu, ma, mb, mIcx, mScx, mc, mIcy, mScy;
			mAA = dc;
			cm.FormStr0(ref n3, str3, " A' = d@c@ =" , cm.Format0(mAA) );
			BWMy = bc;
			cm.FormStr0(ref n3, str3, " B' = b@c@ =" , cm.Format0(BWMy) );
			// The corner radius at mid-wall is sw·t - t/2. For example, A' = 8, B' = 4, t = 0.5
			// and sw = 2 give r = 0.75, a = 6, b = 2 and u = 1.1775.
			mr = sw * tC - tC / 2;
			cm.FormStr0(ref n3, str3, " r = !f!@r@. t@c@ - t@c@/2 = ", cm.Format0(mr) , " in.");
			ma = mAA - (2 * mr + tC);
			strpara = "  mAA - (2 x mr + tc) =";
			AStr0 = new string[] { "mAA","mr", "tc" };
			AVal0 = new float[] { mAA , mr, tC};
			Ani0 = new int[] { 2, 2, 3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 3);
			cm.FormStr0(ref n3, str3, " a = " , " A' - (2r + t@c@) = " , strvalue , cm.Format0(ma), " in.");
			mb = BWMy - (2 * mr + tC);
			strpara = "  mBB - (2 x mr + tc) =";
			AStr0 = new string[] { "mBB","mr", "tc" };
			AVal0  = new float[] { BWMy,mr, tC };
			Ani0 = new int[] { 2, 2, 3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 3);
			cm.FormStr0(ref n3, str3, " b = " , " B' - (2r + t@c@) = " , strvalue , cm.Format0(mb), " in.");
			mu = 1.57f * mr;
			strpara = "  1.57 x mr =";
			AStr0 = new string[] { "mr"};
			AVal0  = new float[] { mr };
			Ani0 = new int[] { 2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 1);
			cm.FormStr0(ref n3, str3, " u = " , " 1.57 r = " , strvalue , cm.Format0(mu), " in.");
			// The area is wall thickness times the mid-wall perimeter (two flats of each length
			// plus four quarter arcs). Continuing the example: 0.5 × (12 + 4 + 4.71) = 10.355 in².
			mc = tC * (2 * ma + 2 * mb + 4 * mu);
			strpara = "  tc x (2 x a + 2 x b + 4 x u) =";
			AStr0 = new string[] { "a","u", "tc","b"};
			AVal0  = new float[] { ma, mu, tC,mb };
			Ani0 = new int[] { 2, 2, 3,2};
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 4);
			cm.FormStr0(ref n3, str3, "  Area of cross section:  A@c@ = " , " t@c@ . (2a + 2b + 4u) = " , strvalue , cm.Format0(mc), " in.^2^");
			// Icx adds four corner arcs, the two b flats at distance r + a/2 from the axis, and
			// the two a flats as thin plates (a³t/12 each). Icy below is the same expression with
			// a and b exchanged.
			mIcx = (4 * tC) * (0.149f * Pow0(mr, 3) + 1.57f * mr * Pow0(0.637f * mr + ma / 2, 2))+ 2 * mb * tC * Pow0(mr + ma / 2, 2) + Pow0(ma, 3) * tC / 6;
			strpara = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + a / 2)^2^] + 2 x b x tc x (mr + a / 2)^2^ + a^3^ x tc / 6.0 =";
			AStr0 = new string[] { "mr", "tc", "a","b" };
			AVal0 = new float[] { mr, tC, ma,mb};
			Ani0 = new int[] { 2,3, 2,2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 4);
			cm.FormStr0(ref n3, str3, " Moment of inertia about strong axis: I@cx@ = " , " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + a/2)^2^] + 2 b .t@c@ .(r + a/2)^2^ + a^3^ .t@c@ / 6.0 = " , strvalue , cm.Format0(mIcx), " in.^4^");
			mScx = 2 * mIcx / mAA;
			strpara = " 2 x Icx / mAA  =";
			AStr0 = new string[] { "Icx", "mAA" };
			AVal0  = new float[] { mIcx, mAA};
			Ani0 = new int[] { 2,2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " Elastic Section Modulus about strong axis: S@cx@ = " , " 2 I@cx@ / A' = " , strvalue , cm.Format0(mScx), " in.^3^");
			mIcy = (4 * tC) * (0.149f * Pow0(mr, 3) + 1.57f * mr * Pow0(0.637f * mr + mb / 2, 2)) + 2 * ma * tC * Pow0(mr + mb / 2, 2)
				+ Pow0(mb, 3) * tC / 6;
			strpara = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + b / 2)^2^] + 2 x a x tc x (mr + b / 2)^2^ + b^3^ x tc / 6.0 =";
			AStr0 = new string[] { "mr", "tc", "a","b" };
			AVal0  = new float[] { mr, tC, ma, mb};
			Ani0 = new int[] { 2, 3, 2,2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 4);
			cm.FormStr0(ref n3, str3, " Moment of inertia about weak axis: I@cy@ = " , " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + b/2)^2^] + 2 a .t@c@ .(r + b/2)^2^ + b^3^ .t@c@ / 6.0 = " , strvalue , cm.Format0(mIcy), " in.^4^");
			// The weak-axis modulus divides by half the width B'.
			mScy = 2 * mIcy / BWMy;
			strpara = " 2 x Icy / mBB  =";
				AStr0 = new string[] { "Icy" , "mBB" };
			AVal0  = new float[] { mIcy, BWMy};
			Ani0 = new int[] { 2,2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 2);
			cm.FormStr0(ref n3, str3, " Elastic Section Modulus about weak axis: S@cy@ = " , " 2 I@cy@ / B' = " , strvalue , cm.Format0(mScy), " in.^3^");
			float mScc;
			// Sc takes the strong-axis modulus for faces 0–1 and the weak-axis modulus otherwise,
			// matching how the chord moment was chosen after the loads were read.
			if (ChordFace < 2)
			{
				mScc = mScx;
				cm.FormStr0(ref n3, str3, "chord strong axis connect to bracing");
				cm.FormStr0(ref n3, str3, "S@c@ = S@cx@");
			}
			else
			{
				mScc = mScy;
				cm.FormStr0(ref n3, str3, "chord weak axis connect to bracing");
				cm.FormStr0(ref n3, str3, "S@c@ = S@cy@");
			}
			cm.FormStr0(ref n3, str3, "-");
			cm.FormStr0(ref n3, str3, " * Section Properties for Bracing-1 *");
			// The bracing-1 block repeats the chord formulas with b1, d1 and tb1 in the same
			// variables. Only the area T1it is kept, and the bracing-2 block does the same for
			// T2it.
			mAA = d1;
			cm.FormStr0(ref n3, str3, " A' = d@1@ =", cm.Format0(mAA) );
			BWMy = b1;
			cm.FormStr0(ref n3, str3, " B' = b@1@ =", cm.Format0(BWMy) );
			mr = sw * tb1 - tb1 / 2;
			cm.FormStr0(ref n3, str3, " r = !f!@r@. t@b1@ - t@b1@/2 = ", cm.Format0(mr) , " in.");
			ma = mAA - (2 * mr + tb1);
			strpara = "  mAA - (2 x mr + tb1) =";
			AStr0 = new string[] { "mAA", "mr","tb1" };
			AVal0  = new float[] { mAA, mr, tb1};
			Ani0 = new int[] { 2, 2, 3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 3);
			cm.FormStr0(ref n3, str3, " a = " , " A' - (2r + t@b1@) = " , strvalue , cm.Format0(ma), " in.");
			mb = BWMy - (2 * mr + tb1);
			strpara = "  mBB - (2 x mr + tb1) =";
			AStr0 = new string[] { "mBB","mr", "tb1" };
			AVal0  = new float[] { BWMy,mr, tb1 };
			Ani0 = new int[] { 2, 2, 3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 3);
			cm.FormStr0(ref n3, str3, " b = " , " B' - (2r + t@b1@) = " , strvalue , cm.Format0(mb), " in.");
			mu = 1.57f * mr;
			strpara = "  1.57 x mr =";
			AStr0 = new string[] { "mr" };
			AVal0  = new float[] { mr };
			Ani0 = new int[] { 2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 1);
			cm.FormStr0(ref n3, str3, " u = " , " 1.57 r = " , strvalue , cm.Format0(mu), " in.");
			float T1it;
			T1it = tb1 * (2 * ma + 2 * mb + 4 * mu);
			
			strpara = "  tb1 x (2 x a + 2 x b + 4 x u) =";
			AStr0 = new string[] { "a","u", "tb1","b" };
			AVal0  = new float[] { ma, mu, tb1, mb};
			Ani0 = new int[] { 2, 2, 3,2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 4);
			cm.FormStr0(ref n3, str3, "  Area of cross section:  A@b1@ = " , " t@b1@ . (2a + 2b + 4u) = " , strvalue , cm.Format0(T1it), " in.^2^");
			cm.FormStr0(ref n3, str3, "-");
			cm.FormStr0(ref n3, str3, " * Section Properties for Bracing-2 *");
			mAA = d2;
			cm.FormStr0(ref n3, str3, " A' = d@2@ =" , cm.Format0(mAA) );
			BWMy = b2;
			cm.FormStr0(ref n3, str3, " B' = b@2@ =" , cm.Format0(BWMy) );
			mr = sw * tb2 - tb2 / 2;
			cm.FormStr0(ref n3, str3, " r = !f!@r@. t@b2@ - t@b2@/2 = ", cm.Format0(mr) , " in.");
			ma = mAA - (2 * mr + tb2);
			strpara = "  mAA - (2 x mr + tb2) =";
			AStr0 = new string[] { "mAA","mr", "tb2" };
			AVal0  = new float[] { mAA , mr, tb2};
			Ani0 = new int[] { 2, 2, 3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 3);
			cm.FormStr0(ref n3, str3, " a = " , " A' - (2r + t@b2@) = " , strvalue , cm.Format0(ma), " in.");
			mb = BWMy - (2 * mr + tb2);
			strpara = "  mBB - (2 x mr + tb2) =";
			AStr0 = new string[] { "mBB","mr", "tb2" };
			AVal0 = new float[] { BWMy, mr, tb2 };
			Ani0 = new int[] { 2, 2, 3 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 3);
			cm.FormStr0(ref n3, str3, " b = " , " B' - (2r + t@b2@) = " , strvalue , cm.Format0(mb), " in.");
			mu = 1.57f * mr;
			strpara = "  1.57 x mr =";
			AStr0 = new string[] { "mr" };
			AVal0  = new float[] { mr };
			Ani0 = new int[] { 2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 1);
			cm.FormStr0(ref n3, str3, " u = " , " 1.57 r = " , strvalue , cm.Format0(mu), " in.");
			float T2it;
			T2it = tb2 * (2 * ma + 2 * mb + 4 * mu);
			strpara = "  tb2 x (2 x a + 2 x b + 4 x u) =";
			AStr0 = new string[] { "a","u", "tb2","b" };
			AVal0  = new float[] { ma, mu, tb2,mb };
			Ani0 = new int[] { 2, 2, 3,2 };
			strvalue = cm.StrFormu(strpara, AStr0, AVal0, Ani0, 4);
			cm.FormStr0(ref n3, str3, "  Area of cross section:  A@b2@ = " , " t@b2@ . (2a + 2b + 4u) = " , strvalue , cm.Format0(T2it), " in.^2^");
			
			// The design calls are reached only when every check that jumps to L1 has passed. The
			// chord or bracing resistance is computed first, then each bracing weld, with its leg
			// size, angle and axial force passed separately.
			USBracingChord(Mu,Mpara,Xpara ,Ypara ,GapOver , OverLap,K09,I9,L09,GammaC,Gap, Oval,d,b,tC,mc , mScc, FyC,d1,b1,tb1,T1it,Fyb1,Angle1,d2,b2,tb2,T2it,Fyb2,Angle2);
			USWeldBracing1( GapOver, Oval,  Angle1, Xpara,tw,  FyWeld,  d1,  b1, tb1, tC);
			USWeldBracing2( GapOver, Oval, Angle2, Ypara,  twh, FyWeld,   d2, b2, tb2, tC);
		}
		// Res1 is not assigned in this method, so after a jump here the box shows whatever value
		// Res1 already holds. strReport0 is rebuilt from n3/str3 on every path that gets this far.
		L1:
		inHSSKNUR.text = (cm.Format0(Res1, 2)).ToString();
		strReport0 = cm.ReportString0(n3, str3);

		// Clearing the locals only drops the references; none of the report state kept in fields
		// is reset here.
		AStr0 = null;
		AVal0 = null;
		Ani0 = null;

		op = null;
		cm = null;
	}

	
}
