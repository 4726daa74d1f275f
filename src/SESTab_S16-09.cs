/*
 * Runs a CSA S16-09 design check of a stiffened extended shear tab that joins a beam to a column's
 * weak axis, while a second beam frames into the column's strong axis through a bolted (BoltMC) or
 * welded (WeldMC) connection record. SESTabS16 reads the selected tab's geometry and materials
 * from the SESTab arrays at one shared index. It reads section sizes and end forces from the View
 * component, then appends labelled rows to a report table through Commons.FormStr0 and StrFormu.
 * Each check gives a demand-to-resistance ratio. The running maximum goes to inSESTabUR and the
 * rows become strReport0. A missing selection or a wrong beam shape stops the run early with a
 * message in txtMessage.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class SESTab : MonoBehaviour
{
	/// <summary>
	/// Needs a tab already selected, since it starts from ReadInfoSelSESTab. Early exits write only
	/// txtMessage. A run that fails the Von Mises test stores a partial strReport0 and leaves
	/// inSESTabUR unchanged. A full run writes both.
	/// </summary>
	public void SESTabS16()
	{
		// Member data comes from the View component on the object named Main Camera. The same
		// object is also searched for BoltMC, WeldMC and Commons below.
		View view0 = GameObject.Find("Main Camera").GetComponent<View>();
		// A result of zero or less means no tab is selected. A positive result is a tab id, which
		// is then looked up in SESTID.
		int iSESTabID = ReadInfoSelSESTab();
		if (iSESTabID <= 0)
		{
			txtMessage.text = "please select stiffenered shear tab connection first..";
			view0 = null;
			return;
		}
		// iCHosted is the tab's position in SESTID. It indexes every parallel SESTab array below
		// (type, number, beam, end, side, bolting, dimensions and materials), so those lists must
		// stay aligned entry for entry.
		int iCHosted = SESTID.IndexOf(iSESTabID);
		int iSESTabMCType = SESTabMCType[iCHosted];
		int iSESTabMCNum = SESTabMCNum[iCHosted];
		// Holds the index into whichever connection list is chosen below. Despite its name, that
		// list is the weld records when the connection type is not 1.
		int iBoltMCNum = 0;
		int iMemBeam = SESTabBeam[iCHosted];
		int iEnd = SESTabEnd[iCHosted];
		int iSide = SESTabSide[iCHosted];
		// A positive SESTabBolted value selects the bolted-tab checks. Zero or less switches every
		// later block to its welded-tab variant.
		int iBoltNum = SESTabBolted[iCHosted];
		// i1, i2 and i3 are positions in view0.MemID for the tab beam, the column and the
		// strong-axis beam. They index MSection and the per-member force arrays throughout.
		int i1 = view0.MemID.IndexOf(iMemBeam);
		int iMemColumn, iMemBeam0;
		int i2, i3;
		float fBMts, fBMtd, fMMx, fAf0;
		// Type 1 reads the BoltMC record and any other value reads WeldMC. Both branches fill the
		// same locals: column id, strong-axis beam id, stiffener thickness ts and doubler
		// thickness td.
		if (iSESTabMCType == 1)
		{
			BoltMC BM0 = GameObject.Find("Main Camera").GetComponent<BoltMC>();
			iBoltMCNum = BM0.BMCID.IndexOf(iSESTabMCNum);
			iMemColumn = BM0.BMCColumn[iBoltMCNum];
			iMemBeam0 = BM0.BMCBeam[iBoltMCNum];
			fBMts = BM0.BMCts[iBoltMCNum];
			fBMtd = BM0.BMCtd[iBoltMCNum];
			i2 = view0.MemID.IndexOf(iMemColumn);
			i3 = view0.MemID.IndexOf(iMemBeam0);
			// End flag 1 takes the strong-axis beam forces at its first end (MMx1, MAxial1) and
			// any other value the second end. The moment is kept as a magnitude, while the axial
			// force keeps its sign (tension positive, as the report states).
			if (BM0.BMCEnd[iBoltMCNum] == 1)
			{
				fMMx = Mathf.Abs(view0.MMx1[i3]);
				fAf0 = view0.MAxial1[i3];
			}
			else
			{
				fMMx = Mathf.Abs(view0.MMx2[i3]);
				fAf0 = view0.MAxial2[i3];
			}
		}
		else
		{
			WeldMC WM0 = GameObject.Find("Main Camera").GetComponent<WeldMC>();
			iBoltMCNum = WM0.WMCID.IndexOf(iSESTabMCNum);
			iMemColumn = WM0.WMCColumn[iBoltMCNum];
			iMemBeam0 = WM0.WMCBeam[iBoltMCNum];
			fBMts = WM0.WMCts[iBoltMCNum];
			fBMtd = WM0.WMCtd[iBoltMCNum];
			i2 = view0.MemID.IndexOf(iMemColumn);
			i3 = view0.MemID.IndexOf(iMemBeam0);
			if (WM0.WMCEnd[iBoltMCNum] == 1)
			{
				fMMx = Mathf.Abs(view0.MMx1[i3]);
				fAf0 = view0.MAxial1[i3];
			}
			else
			{
				fMMx = Mathf.Abs(view0.MMx2[i3]);
				fAf0 = view0.MAxial2[i3];
			}
		}
		// MSection holds 1-based section numbers, hence the -1 before indexing SType and every
		// other section table below. Only W and C tab beams continue.
		if (view0.SType[view0.MSection[i1] - 1] != "W" && view0.SType[view0.MSection[i1] - 1] != "C")
		{
			txtMessage.text = "beam must be W or C section";
			view0 = null;
			return;
		}
		Commons C = GameObject.Find("Main Camera").GetComponent<Commons>();
		int k1 = 0;
		// Report table: k1 counts filled rows. Each FormStr0 call appends one row of up to five
		// text cells and advances k1 through the ref parameter. 1200 rows is the table's capacity.
		string[,] sStrSummary = new string[1200, 5];
		// fUR0 keeps the largest unity ratio found so far. Each check compares its ratio with it
		// and raises it, so the final value is the governing ratio.
		float fUR0 = 0f;
		float fXCi0 = 0f;
		float fSnx0 = 0f;
		float fNt0 = 0f;
		float fAn0 = 0f;
		float fe0 = 0f;
		float fz47 = 0f;
		float fz431 = 0f;
		// Line-rupture ratios are declared here, outside their blocks, so the combined
		// shear-plus-tension rupture check later can add them. They stay 0 when their checks are
		// skipped.
		float fe5100000_0 = 0f;
		float fe3100000_0 = 0f;
		int iBolts0 = 0;
		float fUno0, fVr0, fRu0, fT0, fMl0, fABgv0, fAnt0, fon10, fMrx0;
		// Steel modulus in MPa. Lengths are in mm, forces in kN and stresses in MPa; the /1000 and
		// /1,000,000 factors below convert N to kN and N·mm to kN·m.
		float E0 = 200000f;

		// Beam yield strength comes from the material of the tab beam's section. The tensile
		// strengths Fy13 (members) and Fy16 (plate) are fixed at 450 MPa rather than read from a
		// table.
		float Fy12 = view0.Fy[view0.MatType[view0.MSection[i1] - 1] - 1];
		float Fy13 = 450f;
		// Plate, bolt and weld strengths all come from the same view0.Fy table, indexed by the
		// tab's 1-based material ids.
		float Fyp0 = view0.Fy[SESTabMatPL[iCHosted] - 1];
		float Fy16 = 450f;
		float Fub0 = view0.Fy[SESTabMatBolt[iCHosted] - 1];
		float fXu0 = view0.Fy[SESTabMatWeld[iCHosted] - 1];
		// This group reads the column section (i2). The next two groups repeat the same reads for
		// the tab beam (i1) and the strong-axis beam (i3); the report labels them with subscripts
		// 1, 2 and 3 in that order.
		float fz42 = view0.ds[view0.MSection[i2] - 1].Value;
		float fb12 = view0.bs[view0.MSection[i2] - 1].Value;
		float fz32 = view0.ts[view0.MSection[i2] - 1].Value;
		float fz2 = view0.ws[view0.MSection[i2] - 1].Value;
		float fz7 = view0.Ks[view0.MSection[i2] - 1];
		float fz422 = view0.ds[view0.MSection[i1] - 1].Value;
		float fb122 = view0.bs[view0.MSection[i1] - 1].Value;
		float fz32_0 = view0.ts[view0.MSection[i1] - 1].Value;
		float fz222 = view0.ws[view0.MSection[i1] - 1].Value;
		float fz72 = view0.Ks[view0.MSection[i1] - 1];
		float fz423 = view0.ds[view0.MSection[i3] - 1].Value;
		float fb123 = view0.bs[view0.MSection[i3] - 1].Value;
		float fz32_2 = view0.ts[view0.MSection[i3] - 1].Value;
		float fz223 = view0.ws[view0.MSection[i3] - 1].Value;
		float fz73 = view0.Ks[view0.MSection[i3] - 1];
		// Tab plate data from the SESTab arrays at iCHosted. The report prints these as tp, wp, L,
		// w0, a, d0, g and s, and iBoltRows0 as n.
		float fz5 = SESTabte[iCHosted];
		float fz6 = SESTabXe[iCHosted];
		float fz41 = SESTabZe[iCHosted];
		float fz8 = SESTabw0[iCHosted];
		float fz10 = SESTabev[iCHosted];
		float fa0 = SESTaba[iCHosted];
		float fz11 = SESTabdb[iCHosted];
		float fz44 = SESTabg[iCHosted];
		float fg20 = SESTabp[iCHosted];
		int iBoltRows0 = SESTabn[iCHosted];
		float fz13, fV10, fAf00;
		// Tab beam end forces: fz13 is the weak-axis shear Vfx and fV10 the strong-axis shear Vfy,
		// both as magnitudes. fAf00 is the signed axial force Pf. End 1 selects the first-end
		// arrays.
		if (SESTabEnd[iCHosted] == 1)
		{
			fz13 = Mathf.Abs(view0.MVx1[i1]);
			fV10 = Mathf.Abs(view0.MVy1[i1]);
			fAf00 = view0.MAxial1[i1];
		}
		else
		{
			fz13 = Mathf.Abs(view0.MVx2[i1]);
			fV10 = Mathf.Abs(view0.MVy2[i1]);
			fAf00 = view0.MAxial2[i1];
		}
		// A near-zero axial force or Vfy is replaced by 10 kN. An axial value replaced this way
		// becomes +10, so every later sign test treats it as tension. fz13 gets no such floor.
		if (Mathf.Abs(fAf00) < View.zero0)
		{
			fAf00 = 10f;
		}
		if (fV10 < View.zero0)
		{
			fV10 = 10f;
		}
		// The same 10 kN floor applies to the strong-axis beam's axial force, which then counts as
		// tension in the thrust split further down.
		if (Mathf.Abs(fAf0) < View.zero0)
		{
			fAf0 = 10f;
		}
		// From here on, rows are appended in report order, so moving a FormStr0 call moves the
		// printed line.
		C.FormStr0(ref k1, sStrSummary, "#stiffened Extended Shear Tab Connection#  *Reference: CSA S16-09* ");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "#Given:#");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  *Column:*  M-" + iMemColumn.ToString() + "  ", view0.SShape[view0.MSection[i2] - 1]);
		C.FormStr0(ref k1, sStrSummary, "     Height:   d@1@ = ", fz42.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "     Width of flange:   b@1@ = ", fb12.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "     Thick. of web:   w@1@ = ", fz2.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "     Thick. of flange:   t@1@ = ", fz32.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "  k@1@ = ", fz7.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "- ");
		C.FormStr0(ref k1, sStrSummary, "  *Beam in Column Weak Axis:*  M-" + iMemBeam.ToString() + "  ", view0.SShape[view0.MSection[i1] - 1]);
		C.FormStr0(ref k1, sStrSummary, "     Height:   d@2@ = ", fz422.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "     Width of flange:   b@2@ = ", fb122.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "     Thick. of web:   w@2@ = ", fz222.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "     Thick. of flange:   t@2@ = ", fz32_0.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "  k@2@ = ", fz72.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "- ");
		C.FormStr0(ref k1, sStrSummary, "  *Beam in Column Strong Axis:*  M-" + iMemBeam0.ToString() + "  ", view0.SShape[view0.MSection[i3] - 1]);
		C.FormStr0(ref k1, sStrSummary, "     Height:   d@3@ = ", fz423.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "     Width of flange:   b@3@ = ", fb123.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "     Thick. of web:   w@3@ = ", fz223.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "     Thick. of flange:   t@3@ = ", fz32_2.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "  k@3@ = ", fz73.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  *Properties of Column and Beams:*  ");
		C.FormStr0(ref k1, sStrSummary, "     Specified minimum yield strength:   F@y@ = ", Fy12.ToString(), " MPa");
		C.FormStr0(ref k1, sStrSummary, "     Tensile strength:   F@u@ = ", Fy13.ToString(), " MPa");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  *Stiffener Plates:*  ");
		C.FormStr0(ref k1, sStrSummary, "  Thickness:   t@s@ = ", fBMts.ToString(), " mm");
		// Stiffener height hs = d1 - 2 t1. For example, d1 = 310 and t1 = 15 give 280 mm. fy3 is
		// reused for the web weld length, the web crippling term and the stiffener bending checks.
		float fy3 = fz42 - 2f * fz32;
		C.FormStr0(ref k1, sStrSummary, "  Height of stiffeners: h@s@ = ", "  d@1@ - 2 t@1@ = ", C.StrFormu("  d1 - 2 x t1 = ",
		new string[]{"d1", "t1"},
		new float[]{fz42, fz32},
		new int[]{0, 1}, 2), C.Format0(fy3, 0), " mm");
		// Stiffener width ws = (b1 - w1)/2. For example, (300 - 10)/2 = 145 mm. fy2 feeds the
		// stiffener weld, tension, compression, shear and bending checks.
		float fy2 = (fb12 - fz2) / 2f;
		C.FormStr0(ref k1, sStrSummary, "  Width of stiffeners: w@s@ = ", "  (b@1@ - w@1@)/ 2 = ", C.StrFormu("  (b1 - w1) / 2 = ",
		new string[]{"b1", "w1"},
		new float[]{fb12, fz2},
		new int[]{0, 1}, 2), C.Format0(fy2, 0), " mm");
		float ffh0, fY20;
		// FindDPlate decides from the column and connection whether a doubler plate is present.
		// Only a return of 1 turns on the doubler rows here and the doubler checks later.
		int iDPlate0 = FindDPlate(iMemColumn, iSESTabMCType, iSESTabMCNum);
		if (iDPlate0 == 1)
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  *Doubler Plate:*  ");
			C.FormStr0(ref k1, sStrSummary, "  Thickness:   t@d@ = ", fBMtd.ToString(), " mm");
			C.FormStr0(ref k1, sStrSummary, " Assume: the gap between doubler plate and stiffeners = 10 mm");
			// With a doubler, the height is hd = d3 - 2 ts - 20, leaving the two 10 mm gaps stated
			// above. For example, d3 = 400 and ts = 12 give 356 mm.
			ffh0 = fz423 - 2f * fBMts - 20f;
			C.FormStr0(ref k1, sStrSummary, "  Height of doubler plate: h@d@ = ", "  d@3@ - 2 t@s@ - 20 = ", C.StrFormu("  d3 - 2 x ts - 20 = ",
			new string[]{"d3", "ts"},
			new float[]{fz423, fBMts},
			new int[]{0, 1}, 2), C.Format0(ffh0, 0), " mm");
			fY20 = fz42 - 2f * fz32;
			C.FormStr0(ref k1, sStrSummary, "  Width of doubler plate: w@d@ = ", "  d@1@ - 2 t@1@ = ", C.StrFormu("  d1 - 2 x t1 = ",
			new string[]{"d1", "t1"},
			new float[]{fz42, fz32},
			new int[]{0, 1}, 2), C.Format0(fY20, 0), " mm");
		}
		else
		{
			// Without a doubler, ffh0 still holds d3 - 2 ts because the tab-to-column-web weld
			// check uses it as the weld length. fY20 is set to 0 but is read only inside the later
			// doubler block.
			ffh0 = fz423 - 2f * fBMts;
			C.FormStr0(ref k1, sStrSummary, "  Height of doubler plate: h@d@ = ", "  d@3@ - 2 t@s@ = ", C.StrFormu("  d3 - 2 x ts = ",
			new string[]{"d3", "ts"},
			new float[]{fz423, fBMts},
			new int[]{0, 1}, 2), C.Format0(ffh0, 0), " mm");
			fY20 = 0f;
		}
		if (iBoltNum > 0)
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  *Bolts:*  ");
			C.FormStr0(ref k1, sStrSummary, "     Diameter:   d@0@ = ", fz11.ToString(), " mm");
			C.FormStr0(ref k1, sStrSummary, "     Pitch:      s = ", fg20.ToString(), " mm");
			C.FormStr0(ref k1, sStrSummary, " Rows of  bolts:   n = ", iBoltRows0.ToString());
			if (fz44 > 0f)
			{
				C.FormStr0(ref k1, sStrSummary, " Gauge (two lines of bolts): g = ", fz44.ToString(), " mm");
			}
			else
			{
				C.FormStr0(ref k1, sStrSummary, "  Gauge of bolts:   g = 0");
			}

			// A positive gauge means two vertical bolt lines, otherwise one. iBolts0 (cb) divides
			// the bolt loads and chooses the block-shear and block-tension variants.
			if (fz44 > 0f)
			{
				iBolts0 = 2;
			}
			else
			{
				iBolts0 = 1;
			}
			C.FormStr0(ref k1, sStrSummary, "   No. of vertical lines of bolts:  c@b@ = ", iBolts0.ToString());
			C.FormStr0(ref k1, sStrSummary, "  Tensile strength:      F@ub@ = ", Fub0.ToString(), " MPa");
		}
		else
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  *Welding:*  ");
			C.FormStr0(ref k1, sStrSummary, " weld size between tab and supported member:   w@0@ = ", fz8.ToString(), " mm");
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  *Shear Tab Plate:*  ");
		C.FormStr0(ref k1, sStrSummary, " Thickness:   t@p@ = ", fz5.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, " length in vertical:   L = ", fz41.ToString(), " mm");
		C.FormStr0(ref k1, sStrSummary, " length in width:   w@p@ = ", fz6.ToString(), " mm");
		if (iBoltNum > 0)
		{
			C.FormStr0(ref k1, sStrSummary, "  Distance between column edge and first line of bolts:   a = ", fa0.ToString(), " mm");
			// Vertical edge distance e0 = [L - (n - 1)s]/2. With L = 300, n = 3 and s = 75 it is
			// 75 mm. e0 is used again for tear-out and block rupture.
			fz47 = (fz41 - (iBoltRows0 - 1) * fg20) / 2f;
			C.FormStr0(ref k1, sStrSummary, " bolt vertical edge distance: e@0@ = ", " [L - (n - 1) . s] / 2 = ", C.StrFormu(" [L - (n - 1) x s] / 2 = ",
			new string[]{"n", "s", "L"},
			new float[]{iBoltRows0, fg20, fz41},
			new int[3], 3), C.Format0(fz47, 0), " mm");
			// Horizontal edge distance Leh = (wp - 10 - g)/2. For example, wp = 200 and g = 80
			// give 55 mm. Leh sets the tension and shear lengths of the tab block checks.
			fz431 = (fz6 - 10f - fz44) / 2f;
			C.FormStr0(ref k1, sStrSummary, " bolt horizontal edge distance: L@eh@ = ", " [w@p - g - 10] / 2 = ", C.StrFormu(" [wp - g - 10] / 2 = ",
			new string[]{"wp", "g"},
			new float[]{fz6, fz44},
			new int[2], 2), C.Format0(fz431, 0), " mm");
		}
		else
		{
			// Welded tabs take a = 0. Every later product with a (Mfx, the stiffener shear term
			// Vfy·a, the block lengths) then loses that term in this path.
			fa0 = 0f;
			C.FormStr0(ref k1, sStrSummary, "  Distance between column edge and end of beam:   a = ", fa0.ToString(), " mm");
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  *Plate Properties:*  ");
		C.FormStr0(ref k1, sStrSummary, "     Specified minimum yield strength:   F@yp@ = ", Fyp0.ToString(), " MPa");
		C.FormStr0(ref k1, sStrSummary, "     Tensile strength:   F@up@ = ", Fy16.ToString(), " MPa");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  *Loading for Connection between Beam in column weak axis and Shear Tab:*");
		// When view0.blLicense is false, Vfy and Pf are overwritten with 80 and 50 kN and an alert
		// panel is shown. This happens after the 10 kN floors, so these values win. The 50 kN
		// axial value always takes the tension branches.
		if (!view0.blLicense)
		{
			fV10 = 80f;
			fAf00 = 50f;
			view0.txtAlert.text = "for demo version, some loadings are default, Please purchase the license...";
			view0.AlertPanel.SetActive(true);
		}
		C.FormStr0(ref k1, sStrSummary, "  Factored horizontal shear force (weak shear axis of beam):   V@fx@ = ", C.Format0(fz13, 1), " kN");
		C.FormStr0(ref k1, sStrSummary, "  Factored vertical shear force (strong shear axis of beam):   V@fy@ = ", C.Format0(fV10, 1), " kN");
		C.FormStr0(ref k1, sStrSummary, "  Factored axis force (Tension +, compression -):   P@f@ = ", C.Format0(fAf00, 1), " kN");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  *Loading in Column Strong Axis:*");
		C.FormStr0(ref k1, sStrSummary, "  Factored moment:   M@f@ = ", C.Format0(fMMx, 1), " kN.m");
		C.FormStr0(ref k1, sStrSummary, "  Factored axis force (Tension +, compression -):   P@f0@ = ", C.Format0(fAf0, 1), " kN");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "#Results:#");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Calculate Eccentricities:#");
		if (iBoltNum > 0)
		{
			// Bolt group eccentricity eb = a + g/2. For example, a = 100 and g = 80 give 140 mm.
			// It stays 0 for welded tabs.
			fXCi0 = fa0 + fz44 / 2f;
			C.FormStr0(ref k1, sStrSummary, "   Flexible support bolt group eccentricity: e@b@ = ", " a + g/2 = ", C.StrFormu(" a + g / 2 = ",
			new string[]{"a", "g"},
			new float[]{fa0, fz44},
			new int[2], 2), C.Format0(fXCi0, 0), " mm");
		}
		// epw = (w2 + tp)/2 is half the summed beam web and tab thicknesses. For example, (8 +
		// 10)/2 = 9 mm. It multiplies |Pf| in the weak-axis moment Mfy.
		float fXe0 = (fz222 + fz5) / 2f;
		C.FormStr0(ref k1, sStrSummary, "   Shear tab weak axis eccentricity: e@pw@ = ", " (w@2@ + t@p@) / 2 = ", C.StrFormu(" (w2 + tp) / 2 = ",
		new string[]{"w2", "tp"},
		new float[]{fz222, fz5},
		new int[]{1, 1}, 2), C.Format0(fXe0, 1), " mm");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Calculate Shear Tab Gross Area Properties:#");
		// Gross area Ag = tp·L. For example, 10 × 300 = 3000 mm². fPCThr0 is reused for
		// compression, tension, shear yielding and the welded-path Von Mises stresses.
		float fPCThr0 = fz5 * fz41;
		C.FormStr0(ref k1, sStrSummary, "   Gross area: A@g@ = ", " t@p@ . L = ", C.StrFormu(" tp x L = ",
		new string[]{"tp", "L"},
		new float[]{fz5, fz41},
		new int[2], 2), C.Format0(fPCThr0, 1), " mm^2^");
		// ry = tp/√12, with √12 written as 3.464. It sets the slenderness a/ry in both column-type
		// checks.
		float fdh0 = fz5 / 3.464f;
		C.FormStr0(ref k1, sStrSummary, "   Radius of gyration about weak axis: r@y@ = ", " t@p@ / (12)^0.5^ = ", C.StrFormu(" tp / 3.464 = ",
		new string[]{"tp"},
		new float[]{fz5},
		new int[1], 1), C.Format0(fdh0, 1), " mm");
		// J uses the thin-rectangle expression printed next. For tp = 10 and L = 300, the bracket
		// is about 16/3 - 0.112 = 5.221, so J ≈ 18,750 × 5.221 ≈ 97,900 mm⁴. J feeds only Mu.
		float fQ0 = fz41 * Pow0(fz5, 3f) / 16f * (16f / 3f - 3.36f * fz5 / fz41 * (1f - Pow0(fz5, 4f) / 12f / Pow0(fz41, 4f)));
		C.FormStr0(ref k1, sStrSummary, " Torsional constant: J = ", " L . t@p@^3^/16 .{16/3 - 3.36 (t@p@ / L).[1 - t@p@^4^ / (12 L^4^)]} = ", C.StrFormu(" L x tp^3^/16 x {16/3 - 3.36 (tp / L) x [1 - tp^4^ / (12 x L^4^)]} = ",
		new string[]{"tp", "L"},
		new float[]{fz5, fz41},
		new int[2], 2), C.Format0(fQ0, 2), " mm^4^");
		// fe00 and fj0 are the strong and weak moments of inertia. fIxx0 and fO0 hold the section
		// moduli tp·L²/6 and L·tp²/6; for tp = 10 and L = 300 these are 150,000 and 15,000 mm³.
		float fe00 = fz5 * Pow0(fz41, 3f) / 12f;
		float fj0 = fz41 * Pow0(fz5, 3f) / 12f;
		float fIxx0 = fz5 * Pow0(fz41, 2f) / 6f;
		float fO0 = fz41 * Pow0(fz5, 2f) / 6f;
		C.FormStr0(ref k1, sStrSummary, " Moment inertia of strong axis: I@x@ = ", " t@p@ . L^3^ / 12 = ", C.StrFormu(" tp x L^3^ / 12 = ",
		new string[]{"tp", "L"},
		new float[]{fz5, fz41},
		new int[2], 2), C.Format0(fe00, 1), " mm^4^");
		C.FormStr0(ref k1, sStrSummary, " Moment inertia of weak axis: I@y@ = ", " L . t@p@^3^ / 12 = ", C.StrFormu(" L x tp^3^ / 12 = ",
		new string[]{"tp", "L"},
		new float[]{fz5, fz41},
		new int[2], 2), C.Format0(fj0, 1), " mm^4^");
		C.FormStr0(ref k1, sStrSummary, " Strong axis section modulus: S@x@ = ", " t@p@ . L^2^ / 6 = ", C.StrFormu(" tp x L^2^ / 6 = ",
		new string[]{"tp", "L"},
		new float[]{fz5, fz41},
		new int[2], 2), C.Format0(fIxx0, 1), " mm^3^");
		C.FormStr0(ref k1, sStrSummary, "   Weak axis section modulus: S@y@ = ", " L . t@p@^2^ / 6 = ", C.StrFormu(" L x tp^2^ / 6 = ",
		new string[]{"tp", "L"},
		new float[]{fz5, fz41},
		new int[2], 2), C.Format0(fO0, 1), " mm^3^");
		if (iBoltNum > 0)
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #Calculate Shear Tab Net Area Properties Through Bolt Holes:#");
			// Hole diameter dh = d0 + 2. For example, d0 = 20 gives 22 mm. The net area is An =
			// tp(L - n·dh), so n = 3 gives 10 × (300 - 66) = 2340 mm².
			fe0 = fz11 + 2f;
			fAn0 = fz5 * (fz41 - iBoltRows0 * fe0);
			// Net strong-axis modulus removes n holes spaced s apart. With tp = 10, L = 300, s =
			// 75, n = 3 and dh = 22: (27,000,000 - 5625·3·8·22) × 10 / 6 / 300 = 133,500 mm³. It
			// sets Mn in the bolted Von Mises check.
			fSnx0 = fz5 * (Pow0(fz41, 3f) - Pow0(fg20, 2f) * iBoltRows0 * (Pow0(iBoltRows0, 2f) - 1f) * fe0) / 6f / fz41;
			// Net weak-axis modulus (L - n·dh)·tp²/6, for example 234 × 100 / 6 = 3900 mm³. It is
			// printed but not used in any ratio.
			fNt0 = (fz41 - iBoltRows0 * fe0) * Pow0(fz5, 2f) / 6f;
			C.FormStr0(ref k1, sStrSummary, "  Effective bolt hole diameter: d@h@ = ", " d@0@ + 2 = ", C.StrFormu(" d0 + 2 = ",
			new string[]{"d0"},
			new float[]{fz11},
			new int[1], 1), C.Format0(fe0, 1), " mm");
			C.FormStr0(ref k1, sStrSummary, "  Net area: A@n@ =  ", " t@p@ . (L - n.d@h@) = ", C.StrFormu(" tp x (L - n x dh) = ",
			new string[]{"tp", "L", "n", "dh"},
			new float[]{fz5, fz41, iBoltRows0, fe0},
			new int[]{0, 0, 0, 1}, 4), C.Format0(fAn0, 1), " mm^2^");
			C.FormStr0(ref k1, sStrSummary, "  Strong axis net section modulus: S@nx@ = ", " t@p@ . [L^3^ - s^2^.n.(n^2^-1).d@h@] / (6 L) = ", C.StrFormu(" tp x [L^3^ - s^2^ x n x (n^2^-1) x dh] / (6 x L) = ",
			new string[]{"tp", "L", "n", "dh", "s"},
			new float[]{fz5, fz41, iBoltRows0, fe0, fg20},
			new int[]{0, 0, 0, 1, 0}, 5), C.Format0(fSnx0, 1), " mm^3^");
			C.FormStr0(ref k1, sStrSummary, " Weak axis net section modulus: S@ny@ = ", " (L - n . d@h@). t@p@^2^ / 6 = ", C.StrFormu(" (L - n x dh) x tp^2^ / 6 = ",
			new string[]{"tp", "L", "n", "dh"},
			new float[]{fz5, fz41, iBoltRows0, fe0},
			new int[]{0, 0, 0, 1}, 4), C.Format0(fNt0, 1), " mm^3^");
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Check Shear Tab Thickness:#");
		float fon0 = fz6;
		C.FormStr0(ref k1, sStrSummary, "   Width of shear tab: b@0@ = w@p@ = ", fon0.ToString(), " mm");
		// The width limit b0 ≤ 200 tp/√Fyp is a pass/fail line only. For example, tp = 10 and Fyp
		// = 350 allow about 107 mm. fUR0 is not changed.
		if (fon0 > 200f * fz5 / Pow0(Fyp0, 0.5f))
		{
			C.FormStr0(ref k1, sStrSummary, " b@0@ &gt; 200 t@p@ / f@yp@^0.5^, the shear tab thickness is NOT enough.");
		}
		else
		{
			C.FormStr0(ref k1, sStrSummary, " b@0@ &le; 200 t@p@ / f@yp@^0.5^, the shear tab thickness is enough.");
		}
		if (iBoltNum > 0)
		{
			// Bolt nominal shear stress 0.45·Fub. It feeds only the Mmax and tmax estimate that
			// follows.
			float fFnv0 = 0.45f * Fub0;
			C.FormStr0(ref k1, sStrSummary, "  Nominal shear stress:  F@nv@ = ", " 0.45 F@ub@ = ", C.StrFormu("  0.45 x Fub =",
			new string[]{"Fub"},
			new float[]{Fub0},
			new int[1], 1), C.Format0(fFnv0, 1), " MPa ");
			// GetC1 receives the bolt lines, gauge, rows and pitch; its result is printed as the
			// coefficient C'.
			float fABpt1_00 = GetC1(iBolts0, fz44, iBoltRows0, fg20);
			C.FormStr0(ref k1, sStrSummary, " C' = &Sigma; {l@i@[1 - e<sup>(-10 l@i@ (0.34)/l@max@)</sup> ]^0.55^} =", C.Format0(fABpt1_00, 1), " mm, * AISC 14th Edition,P7-19*");
			// Mmax = Fnv·(π·d0²/4)·C'/0.9 is in N·mm. tmax = 6 Mmax/(Fyp·L²) is derived from it.
			// Both are printed for comparison and neither enters fUR0.
			float fmax0 = fFnv0 * (3.14f * fz11 * fz11 / 4f) * fABpt1_00 / 0.9f;
			C.FormStr0(ref k1, sStrSummary, " M@max@ = ", " 1.25 F@nv@ .(!p! . d@0@^2^/4). C' / 0.9 = ", C.StrFormu(" Fnv x (3.14 x d0^2^ / 4) x C1 / 0.9 =",
			new string[]{"Fnv", "d0", "C1"},
			new float[]{fFnv0, fz11, fABpt1_00},
			new int[]{1, 1, 1}, 3), C.Format0(fmax0, 1), " N.mm *AISC 13th Edition, P10-104* ");
			float fABf_pl00 = 6f * fmax0 / (Fyp0 * fz41 * fz41);
			C.FormStr0(ref k1, sStrSummary, " Maximum thickness of plate: t@max@ = ", " 6 M@max@ / (F@yp@ . L^2^) = ", C.StrFormu(" 6 x Mm / (Fyp x L^2^) =",
			new string[]{"Mm", "L", "Fyp"},
			new float[]{fmax0, fz41, Fyp0},
			new int[]{1, 2, 0}, 3), C.Format0(fABf_pl00, 1), " mm");
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #Bolt Group Shear Unity Check:#");
			// xm and ym are the farthest-bolt offsets from the group centre. For example, cb = 2
			// and g = 80 give xm = 40; n = 3 and s = 75 give ym = 75.
			float px0 = (iBolts0 - 1) * fz44 / 2f;
			C.FormStr0(ref k1, sStrSummary, "     x@m@ = ", " (c@b@ - 1) . g / 2 = ", C.StrFormu(" (cb - 1) x g / 2 = ",
			new string[]{"cb", "g"},
			new float[]{iBolts0, fz44},
			new int[2], 2), C.Format0(px0, 1), " mm");
			float py0 = (iBoltRows0 - 1) * fg20 / 2f;
			C.FormStr0(ref k1, sStrSummary, " y@m@ = ", " (n - 1). s / 2 = ", C.StrFormu(" (n - 1) x s / 2 = ",
			new string[]{"n", "s"},
			new float[]{iBoltRows0, fg20},
			new int[2], 2), C.Format0(py0, 1), " mm");
			// SumBolt receives the same four layout values; its result is printed as Σ(x²+y²) and
			// divides both torsional components below.
			float fI0_0 = SumBolt(iBolts0, fz44, iBoltRows0, fg20);
			C.FormStr0(ref k1, sStrSummary, " Sum(x^2^+y^2^) = ", C.Format0(fI0_0, 1), " mm^2^");
			// Elastic bolt-group method. The moment Vfy·eb gives Rfx = Vfy·eb·ym/Σ, and Rfy adds
			// the direct share Vfy/(n·cb). With Vfy = 100, eb = 140, ym = 75, xm = 40 and Σ =
			// 32,100 mm²: Rfx ≈ 32.7 kN and Rfy ≈ 17.4 + 16.7 = 34.1 kN.
			float ry0 = fV10 * fXCi0 * py0 / fI0_0;
			C.FormStr0(ref k1, sStrSummary, " R@fx@ = ", " (V@fy@ . e@b@) .y@m@ / Sum(x^2^+y^2^) = ", C.StrFormu(" (Vfy x eb) x ym / Sumxy = ",
			new string[]{"Vfy", "ym", "Sumxy", "eb"},
			new float[]{fV10, py0, fI0_0, fXCi0},
			new int[]{1, 1, 1, 1}, 4), C.Format0(ry0, 1), " kN");
			float fry_max0 = fV10 * fXCi0 * px0 / fI0_0 + fV10 / (iBoltRows0 * iBolts0);
			C.FormStr0(ref k1, sStrSummary, " R@fy@ = ", " (V@fy@ . e@b@). x@m@ / Sum(x^2^+y^2^) + V@fy@ / (n . c@b@) = ", C.StrFormu(" (Vfy x eb) x xm / Sumxy + Vfy / (n x cb) = ",
			new string[]{"Vfy", "xm", "Sumxy", "eb", "n", "cb"},
			new float[]{fV10, px0, fI0_0, fXCi0, iBoltRows0, iBolts0},
			new int[]{1, 1, 1, 1, 0, 0}, 6), C.Format0(fry_max0, 1), " kN");
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  * Horizontal axial force on one bolt * ");
			// The axial force is shared equally by all n·cb bolts as a magnitude, whatever its
			// sign. For example, 60 kN over 6 bolts is 10 kN, added to Rfx below.
			float fRHBolt0 = Mathf.Abs(fAf00) / (iBolts0 * iBoltRows0);
			C.FormStr0(ref k1, sStrSummary, " R@h@ = ", " P@f@ / (c@b@ . n) = ", C.StrFormu(" |Pf| / (cb x n) = ",
			new string[]{"Pf", "cb", "n"},
			new float[]{fAf00, iBolts0, iBoltRows0},
			new int[]{1, 0, 0}, 3), C.Format0(fRHBolt0, 1), " kN");
			C.FormStr0(ref k1, sStrSummary, "-");
			// Vfb = √((Rfx + Rh)² + Rfy²). Continuing the example, √(42.7² + 34.1²) ≈ 54.6 kN per
			// critical bolt.
			float fR0 = Pow0(Pow0(ry0 + fRHBolt0, 2f) + Pow0(fry_max0, 2f), 0.5f);
			C.FormStr0(ref k1, sStrSummary, " V@fb@ = ", " [(R@fx@ + R@h@)^2^ + R@fy@^2^ ]^0.5^  = ", C.StrFormu(" [(Rfx + RH)^2^ + Rfy^2^ ]^0.5^ = ",
			new string[]{"Rfx", "RH", "Rfy"},
			new float[]{ry0, fRHBolt0, fry_max0},
			new int[]{1, 1, 1}, 3), C.Format0(fR0, 1), " kN");
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  * Bolt shear Resistance * ");
			// Bolt shear resistance in kN per bolt; 0.336 is the product 0.6·0.8·0.7 shown in the
			// printed formula.
			float fV30_0 = 0.336f * Fub0 * 3.1415927f * fz11 * fz11 / 4000f;
			C.FormStr0(ref k1, sStrSummary, " Factored shear resistance per bolt:  V@rb1@ = ", " 0.6 !f!@b@.(1).(0.7).F@ub@.!p!.d@0@^2^ / 4 = ", C.StrFormu("  0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =",
			new string[]{"Fub", "d0"},
			new float[]{Fub0, fz11},
			new int[2], 2), C.Format0(fV30_0, 1), " kN, *Cl. 13.12.1.2* ");
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  * Shear tab bearing Resistance * ");
			// Bearing on the tab and on the beam web both use 2.4 = 3·0.8, with the fixed tensile
			// strengths Fy16 and Fy13.
			float fV31_0 = 2.4f * fz5 * fz11 * Fy16 / 1000f;
			C.FormStr0(ref k1, sStrSummary, " V@rb2@ = ", " 3 !f!@br@ .t@p@. d@0@. F@up@  = ", C.StrFormu(" 3 x 0.8 x tp x d0 x Fup /1,000 = ",
			new string[]{"tp", "d0", "Fup"},
			new float[]{fz5, fz11, Fy16},
			new int[]{1, 1, 0}, 3), C.Format0(fV31_0, 1), " kN, *Cl. 13.12.1.2* ");
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  * Beam web bearing resistance * ");
			float fV32_0 = 2.4f * fz222 * fz11 * Fy13 / 1000f;
			C.FormStr0(ref k1, sStrSummary, "  V@rb3@ = ", " 3!f!@br@ .w@2@.d@0@.F@u@  = ", C.StrFormu(" 3 x 0.8 x w2 x d0 x Fu /1,000 = ",
			new string[]{"w2", "d0", "Fu"},
			new float[]{fz222, fz11, Fy13},
			new int[]{1, 1, 0}, 3), C.Format0(fV32_0, 1), " kN, *Cl. 13.12.1.2* ");
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  * Bolt Tear Out of shear tab edge * ");
			// Tear-out uses 0.9 = 2·0.6·0.75 and the mean of yield and tensile strengths. The tab
			// uses edge e0; the beam web uses a - 10.
			float fV33_0 = 0.90000004f * fz47 * fz5 * (Fyp0 + Fy16) / 2000f;
			C.FormStr0(ref k1, sStrSummary, " V@rb4@ = ", " 2 (0.6) !f!@u@ . e@0@ .t@p@. (F@yp@ + F@up@)/2 = ", C.StrFormu(" 2 x 0.6 x 0.75 x e0 x tp x (Fyp + Fup) / 2,000 = ",
			new string[]{"tp", "Fyp", "Fup", "e0"},
			new float[]{fz5, Fyp0, Fy16, fz47},
			new int[]{1, 0, 0, 0}, 4), C.Format0(fV33_0, 1), " kN, *Cl. 13.11* ");
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  * Bolt Tear Out of beam web edge * ");
			float fV34_0 = 0.90000004f * (fa0 - 10f) * fz222 * (Fy12 + Fy13) / 2000f;
			C.FormStr0(ref k1, sStrSummary, "     V@rb5@ = ", " 2(0.6).!f!@u@ .(a - 10) .w@2@. (F@y@ + F@u@)/2 = ", C.StrFormu(" 2 x 0.6 x 0.75 x (a - 10) x w2 x (Fy + Fu) / 2,000 = ",
			new string[]{"w2", "Fy", "Fu", "a"},
			new float[]{fz222, Fy12, Fy13, fa0},
			new int[]{1, 0, 0, 0}, 4), C.Format0(fV34_0, 1), " kN, *Cl. 13.11* ");
			C.FormStr0(ref k1, sStrSummary, "-");
			// Vrb is the least of the five per-bolt resistances, taken by successive comparisons.
			// Vfb/Vrb is the first ratio stored in fUR0.
			float fV3_00 = fV30_0;
			if (fV31_0 < fV3_00)
			{
				fV3_00 = fV31_0;
			}
			if (fV32_0 < fV3_00)
			{
				fV3_00 = fV32_0;
			}
			if (fV33_0 < fV3_00)
			{
				fV3_00 = fV33_0;
			}
			if (fV34_0 < fV3_00)
			{
				fV3_00 = fV34_0;
			}
			C.FormStr0(ref k1, sStrSummary, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@] = ", C.StrFormu(" Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4, Vrb5] =",
			new string[]{"Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5"},
			new float[]{fV30_0, fV31_0, fV32_0, fV33_0, fV34_0},
			new int[]{1, 1, 1, 1, 1}, 5), C.Format0(fV3_00, 1), " kN");
			fUno0 = fR0 / fV3_00;
			C.FormStr0(ref k1, sStrSummary, " V@fb@ / V@rb@ = ", C.StrFormu(" Vfb / Vrb =",
			new string[]{"Vfb", "Vrb"},
			new float[]{fR0, fV3_00},
			new int[]{1, 1}, 2), C.Format0(fUno0, 2), "   ( &le; 1.0)");
			fUR0 = fUno0;
		}
		else
		{
			// With no bolts, fUR0 starts at 0, because the bolt group check did not run.
			fUR0 = 0f;
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Shear Tab Gross Section Unity Check:#");
		// Tab moments in kN·m: Mfx = Vfy·a/1000 and Mfy = (Vfx·a + |Pf|·epw)/2000. The extra
		// halving matches the fixed-at-both-ends note. For example, Vfy = 100 and a = 100 give Mfx
		// = 10 kN·m.
		float fV5 = fV10 * fa0 / 1000f;
		float fV26 = (fz13 * fa0 + Mathf.Abs(fAf00) * fXe0) / 2000f;
		// Gross moment resistances 0.9·Fyp·S scaled by 10⁻⁶ to kN·m. Mry uses fO0 (Sy) and Mrx
		// uses fIxx0 (Sx).
		float fplate_gross_My00 = 0.9f * Fyp0 * fO0 / 1000000f;
		float fplate_gross_Mx00 = 0.9f * Fyp0 * fIxx0 / 1000000f;
		C.FormStr0(ref k1, sStrSummary, " M@fx@ = ", " V@fy@ . a = ", C.StrFormu(" Vfy x a /1,000 =",
		new string[]{"Vfy", "a"},
		new float[]{fV10, fa0},
		new int[]{1, 0}, 2), C.Format0(fV5, 1), " kN.m");
		C.FormStr0(ref k1, sStrSummary, " M@fy@ = ", " (V@fx@ . a + P@f@ . e@pw@) / 2 = ", C.StrFormu("  (Vfx x a + |Pf| x epw)/ 2,000 =",
		new string[]{"Vfx", "epw", "a", "Pf"},
		new float[]{fz13, fXe0, fa0, fAf00},
		new int[]{1, 1, 0, 1}, 4), C.Format0(fV26, 1), " kN.m");
		C.FormStr0(ref k1, sStrSummary, " Note:  the shear tab is assumed fixed at both ends but free to translate.");
		C.FormStr0(ref k1, sStrSummary, " M@ry@ =  ", " !f!. F@yp@ . S@y@ = ", C.StrFormu(" 0.9 x Fyp x Sy x 10^-6^ =",
		new string[]{"Fyp", "Sy"},
		new float[]{Fyp0, fO0},
		new int[]{0, 1}, 2), C.Format0(fplate_gross_My00, 1), " kN.m, *Cl. 13.5* ");
		C.FormStr0(ref k1, sStrSummary, " M@rx@ = ", " !f!. F@yp@ . S@x@ = ", C.StrFormu(" 0.9 x Fyp x Sx x 10^-6^ =",
		new string[]{"Fyp", "Sx"},
		new float[]{Fyp0, fIxx0},
		new int[]{0, 1}, 2), C.Format0(fplate_gross_Mx00, 1), " kN.m, *Cl. 13.5* ");
		C.FormStr0(ref k1, sStrSummary, "-");
		// Mpy = Fyp·Sx has no φ. It is the reference both for choosing the Mrx0 formula and for
		// capping Mrx0. For example, 350 × 150,000 / 10⁶ = 52.5 kN·m.
		float fMpx0 = Fyp0 * fIxx0 / 1000000f;
		C.FormStr0(ref k1, sStrSummary, " M@py@ = ", " F@yp@ . S@x@ = ", C.StrFormu(" Fyp x Sx x 10^-6^ =",
		new string[]{"Fyp", "Sx"},
		new float[]{Fyp0, fIxx0},
		new int[]{0, 1}, 2), C.Format0(fMpx0, 1), " kN.m, *Cl. 13.5* ");
		C.FormStr0(ref k1, sStrSummary, " M@u@ = !w!@2@.!p!/a .[E@s@ . I@y@ . G . J + (!p! . E@s@ / L)^2^ . I@y@ . C@w@]^0.5^ , Second term is negligible.  *Cl. 13.6* ");
		// Mu keeps only the St-Venant term π/a·√(E·Iy·G·J) with G = 77,000 MPa, scaled to kN·m. It
		// grows as a shrinks.
		float fMu0 = 3.1415927f / fa0 * Pow0(E0 * fj0 * 77000f * fQ0, 0.5f) / 1000000f;
		C.FormStr0(ref k1, sStrSummary, "  M@u@ = ", " !w!@2@.!p!/a [ E@s@.I@y@.G.J]^0.5^ = ", C.StrFormu(" 1 x 3.14 / a x [ Es0 x Iy x 77,000 x J]^0.5^ x 10^-6^ =",
		new string[]{"a", "Es0", "Iy", "J"},
		new float[]{fa0, E0, fj0, fQ0},
		new int[]{0, 0, 1, 1}, 4), C.Format0(fMu0, 1), " kN.m");
		// Above 0.67 Mpy, Mrx0 = 1.035·Mpy(1 - 0.28 Mpy/Mu), where 1.035 = 1.15·0.9. For example,
		// Mpy = 52.5 and Mu = 200 give about 50.3 kN·m, which then exceeds 0.9 Mpy = 47.3 and is
		// capped.
		if (fMu0 > 0.67f * fMpx0)
		{
			fMrx0 = 1.035f * fMpx0 * (1f - 0.28f * fMpx0 / fMu0);
			C.FormStr0(ref k1, sStrSummary, " M@u@ &gt; 0.67 M@py@ ,   M@rx0@ = ", " 1.15 !f!.M@py@.[1 - 0.28 M@py@ / M@u@] = ", C.StrFormu(" 1.15 x 0.9 x Mpy x [1 - 0.28 x Mpy / Mu] =",
			new string[]{"Mpy", "Mu"},
			new float[]{fMpx0, fMu0},
			new int[]{1, 1}, 2), C.Format0(fMrx0, 1), " kN.m");
		}
		else
		{
			// For Mu at or below 0.67 Mpy, the elastic value 0.9 Mu is used.
			fMrx0 = 0.9f * fMu0;
			C.FormStr0(ref k1, sStrSummary, " M@u@ &le; 0.67 M@py@ ,   M@rx0@ = ", " 0.9 M@u@ = ", C.Format0(fMrx0, 1), " kN.m");
		}
		// Whichever formula applied, Mrx0 is capped at 0.9 Mpy, so it never exceeds the gross Mrx.
		if (fMrx0 > 0.9f * fMpx0)
		{
			fMrx0 = 0.9f * fMpx0;
			C.FormStr0(ref k1, sStrSummary, " M@rx0@ &gt; !f! . M@py@ ,   M@rx0@ = ", " 0.9 M@py@ = ", C.Format0(fMrx0, 1), " kN.m");
		}
		else
		{
			C.FormStr0(ref k1, sStrSummary, " M@rx0@ &le; !f! . M@py@ ");
		}
		// Negative Pf (compression) runs three interaction checks: cross section, overall member
		// and lateral torsional buckling. Tension or a floored zero runs the single tension
		// interaction in the else branch.
		if (fAf00 < 0f)
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  * Cross Section Strength *");
			// Cross-section check: Cr = 0.9·Ag·Fyp in kN, with no slenderness reduction.
			float fCr0 = 0.9f * fPCThr0 * Fyp0 / 1000f;
			C.FormStr0(ref k1, sStrSummary, " C@r@ = ", " !f!. A@g@. F@yp@ = ", C.StrFormu(" 0.9 x Ag x Fyp / 1,000 =",
			new string[]{"Ag", "Fyp"},
			new float[]{fPCThr0, Fyp0},
			new int[2], 2), C.Format0(fCr0, 0), " kN, *Cl. 13.3* ");
			// Euler loads over length a in kN: Cex uses Ix and Cey uses Iy.
			float fex0 = Pow0(3.1415927f, 2f) * E0 * fe00 / Pow0(fa0, 2f) / 1000f;
			float fey0 = Pow0(3.1415927f, 2f) * E0 * fj0 / Pow0(fa0, 2f) / 1000f;
			C.FormStr0(ref k1, sStrSummary, "                    ");
			C.FormStr0(ref k1, sStrSummary, "     C@ex@ = ", " !p!^2^.E.I@x@ / a^2^ = ", C.StrFormu(" 3.14^2^ x Es0 x Ix / (a^2^ x 1,000) =",
			new string[]{"Es0", "Ix", "a"},
			new float[]{E0, fe00, fa0},
			new int[]{0, 1, 0}, 3), C.Format0(fex0, 0), " kN");
			C.FormStr0(ref k1, sStrSummary, "     C@ey@ = ", " !p!^2^.E.I@y@ / a^2^ = ", C.StrFormu(" 3.14^2^ x Es0 x Iy / (a^2^ x 1,000) =",
			new string[]{"Es0", "Iy", "a"},
			new float[]{E0, fj0, fa0},
			new int[]{0, 1, 0}, 3), C.Format0(fey0, 0), " kN");
			// Amplification factors U1 = ω/(1 - |Pf|/Ce), with ω 0.6 about x and 0.4 about y.
			float fUxx0 = 0.6f / (1f - Mathf.Abs(fAf00) / fex0);
			float fUuu0 = 0.4f / (1f - Mathf.Abs(fAf00) / fey0);
			C.FormStr0(ref k1, sStrSummary, "     U@1x@ = ", " !w!@1x@ / (1 - P@f@ / C@ex@) = ", C.StrFormu(" 0.6 / (1 - |Pf| / Cex) =",
			new string[]{"Pf", "Cex"},
			new float[]{fAf00, fex0},
			new int[]{1, 1}, 2), C.Format0(fUxx0, 2));
			C.FormStr0(ref k1, sStrSummary, "     U@1y@ = ", " !w!@1y@ / (1 - P@f@ / C@ey@) = ", C.StrFormu(" 0.4 / (1 - |Pf| / Cey) =",
			new string[]{"Pf", "Cey"},
			new float[]{fAf00, fey0},
			new int[]{1, 1}, 2), C.Format0(fUuu0, 2));
			// For the cross-section check only, each factor is raised to at least 1.0.
			if (fUxx0 < 1f)
			{
				fUxx0 = 1f;
				C.FormStr0(ref k1, sStrSummary, "     U@1x@ = 1.0 ");
			}
			if (fUuu0 < 1f)
			{
				fUuu0 = 1f;
				C.FormStr0(ref k1, sStrSummary, "     U@1y@ = 1.0 ");
			}
			// Cross-section interaction |Pf|/Cr + U1x·Mfx/Mrx + U1y·Mfy/Mry. Each U1 multiplies
			// its own axis term.
			fUno0 = Mathf.Abs(fAf00) / fCr0 + fUxx0 * fV5 / fplate_gross_Mx00 + fUuu0 * fV26 / fplate_gross_My00;
			C.FormStr0(ref k1, sStrSummary, "   - ", " P@f@ / C@r@ + U@1x@.M@fx@ / M@rx@ + U@1y@.M@fy@ / M@ry@ = ", C.StrFormu(" |Pf| / Cr + U1x x Mfx / Mrx + U1y x Mfy / Mry =",
			new string[]{"Pf", "Cr", "U1x", "Mfx", "Mrx", "U1y", "Mfy", "Mry"},
			new float[]{fAf00, fCr0, fUxx0, fV5, fplate_gross_Mx00, fUuu0, fV26, fplate_gross_My00},
			new int[]{1, 1, 1, 1, 1, 1, 1, 1}, 8), C.Format0(fUno0, 2), " *Cl. 13.8.2(a)* ");
			if (fUno0 > fUR0)
			{
				fUR0 = fUno0;
			}
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "   * Overall Member Strength *  ");
			// The factors are recomputed without the 1.0 floor, so the overall member and buckling
			// checks use the raw values, which can be below 1.
			fUxx0 = 0.6f / (1f - Mathf.Abs(fAf00) / fex0);
			fUuu0 = 0.4f / (1f - Mathf.Abs(fAf00) / fey0);
			C.FormStr0(ref k1, sStrSummary, "     U@1x@ = ", " !w!@1x@ / (1 - P@f@ / C@ex@) = ", C.StrFormu(" 0.6 / (1 - |Pf| / Cex) =",
			new string[]{"Pf", "Cex"},
			new float[]{fAf00, fex0},
			new int[]{1, 1}, 2), C.Format0(fUxx0, 2));
			C.FormStr0(ref k1, sStrSummary, "     U@1y@ = ", " !w!@1y@ / (1 - P@f@ / C@ey@) = ", C.StrFormu(" 0.4 / (1 - |Pf| / Cey) =",
			new string[]{"Pf", "Cey"},
			new float[]{fAf00, fey0},
			new int[]{1, 1}, 2), C.Format0(fUuu0, 2));
			// Overall member check: slenderness a/ry with k = 1, λ = (a/ry)·√(Fyp/(π²E)), and fs =
			// Fyp(1 + λ^2n)^(-1/n) with n = 1.34. For example, a = 100, ry = 2.89 and Fyp = 350
			// give a/ry = 34.6, λ ≈ 0.46 and fs ≈ 320 MPa.
			float fSlend0 = 1f * fa0 / fdh0;
			C.FormStr0(ref k1, sStrSummary, " !r! = ", " k . a / r@y@ = ", C.StrFormu(" 1.0 x a / ry = ",
			new string[]{"a", "ry"},
			new float[]{fa0, fdh0},
			new int[]{0, 1}, 2), C.Format0(fSlend0, 1), "  ,   Assume:  k = 1.0 ");
			float fRhmax = fSlend0 * Pow0(Fyp0 / (9.869605f * E0), 0.5f);
			float fn0 = 1.34f;
			float fePI0 = Fyp0 * Pow0(1f + Pow0(fRhmax, 2f * fn0), -1f / fn0);
			C.FormStr0(ref k1, sStrSummary, " !l! = ", " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ", C.StrFormu(" Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =",
			new string[]{"Slend", "Fyp", "Es0"},
			new float[]{fSlend0, Fyp0, E0},
			new int[]{1, 0, 0}, 3), C.Format0(fRhmax, 2));
			C.FormStr0(ref k1, sStrSummary, " f@s@ = ", " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ", C.StrFormu(" Fyp x [1 + la^(2 x n0)^ ]^(-1/n0)^ =",
			new string[]{"Fyp", "la", "n0"},
			new float[]{Fyp0, fRhmax, fn0},
			new int[]{0, 2, 2}, 3), C.Format0(fePI0, 1), " MPa");
			// Cr is overwritten with the reduced 0.9·Ag·fs, replacing the cross-section value.
			fCr0 = 0.9f * fPCThr0 * fePI0 / 1000f;
			C.FormStr0(ref k1, sStrSummary, " C@r@ = ", " !f! . A@g@. f@s@ = ", C.StrFormu(" 0.9 x Ag x Fs /1,000 =",
			new string[]{"Ag", "Fs"},
			new float[]{fPCThr0, fePI0},
			new int[]{0, 1}, 2), C.Format0(fCr0, 1), " kN, *Cl. 13.3.1* ");
			fUno0 = Mathf.Abs(fAf00) / fCr0 + fUxx0 * fV5 / fplate_gross_Mx00 + fUuu0 * fV26 / fplate_gross_My00;
			C.FormStr0(ref k1, sStrSummary, " -", "  P@f@ / C@r@ + U@1x@. M@fx@ / M@rx@ + U@1y@. M@fy@ / M@ry@ = ", C.StrFormu(" |Pf| / Cr + U1x x Mfx / Mrx + U1y x Mfy / Mry =",
			new string[]{"Pf", "Cr", "U1x", "Mfx", "Mrx", "U1y", "Mfy", "Mry"},
			new float[]{fAf00, fCr0, fUxx0, fV5, fplate_gross_Mx00, fUuu0, fV26, fplate_gross_My00},
			new int[]{1, 1, 1, 1, 1, 1, 1, 1}, 8), C.Format0(fUno0, 2), " *Cl. 13.8.2(b)*");
			if (fUno0 > fUR0)
			{
				fUR0 = fUno0;
			}
			C.FormStr0(ref k1, sStrSummary, " -");
			C.FormStr0(ref k1, sStrSummary, "   * Lateral Torsional Buckling Strength *  ");
			C.FormStr0(ref k1, sStrSummary, "-");
			// The buckling check raises k to 1.2, recomputes λ, fs and Cr, and divides Mfx by the
			// capped Mrx0 instead of the gross Mrx.
			fSlend0 = 1.2f * fa0 / fdh0;
			C.FormStr0(ref k1, sStrSummary, " !r! = ", " k . a / r@y@ = ", C.StrFormu(" 1.2 x a / ry = ",
			new string[]{"a", "ry"},
			new float[]{fa0, fdh0},
			new int[]{0, 1}, 2), C.Format0(fSlend0, 1));
			fRhmax = fSlend0 * Pow0(Fyp0 / (9.869605f * E0), 0.5f);
			fePI0 = Fyp0 * Pow0(1f + Pow0(fRhmax, 2f * fn0), -1f / fn0);
			C.FormStr0(ref k1, sStrSummary, " !l! = ", " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ", C.StrFormu(" Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =",
			new string[]{"Slend", "Fyp", "Es0"},
			new float[]{fSlend0, Fyp0, E0},
			new int[]{1, 0, 0}, 3), C.Format0(fRhmax, 2));
			C.FormStr0(ref k1, sStrSummary, "  f@s@ = ", " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ", C.StrFormu(" Fyp x [1 + la^(2 x n0)^ ]^(-1/n0)^ =",
			new string[]{"Fyp", "la", "n0"},
			new float[]{Fyp0, fRhmax, fn0},
			new int[]{0, 1, 2}, 3), C.Format0(fePI0, 1), " MPa");
			fCr0 = 0.9f * fPCThr0 * fePI0 / 1000f;
			C.FormStr0(ref k1, sStrSummary, " C@r@ = ", "  !f! . A@g@. f@s@ = ", C.StrFormu(" 0.9 x Ag x Fs /1,000 =",
			new string[]{"Ag", "Fs"},
			new float[]{fPCThr0, fePI0},
			new int[]{0, 1}, 2), C.Format0(fCr0, 1), " kN, *Cl. 13.3.1* ");
			fUno0 = Mathf.Abs(fAf00) / fCr0 + fUxx0 * fV5 / fMrx0 + fUuu0 * fV26 / fplate_gross_My00;
			C.FormStr0(ref k1, sStrSummary, "-", " P@f@ / C@r@ + U@1x@.M@fx@ / M@rx0@ + U@1y@.M@fy@ / M@ry@ = ", C.StrFormu(" |Pf| / Cr + U1x x Mfx / Mrx0 + U1y x Mfy / Mry =",
			new string[]{"Pf", "Cr", "U1x", "Mfx", "Mrx0", "U1y", "Mfy", "Mry"},
			new float[]{fAf00, fCr0, fUxx0, fV5, fMrx0, fUuu0, fV26, fplate_gross_My00},
			new int[]{1, 1, 1, 1, 1, 1, 1, 1}, 8), C.Format0(fUno0, 2), " *Cl. 13.8.2(c)* ");
			if (fUno0 > fUR0)
			{
				fUR0 = fUno0;
			}
		}
		else
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			// Tension branch: Tr = 0.9·Ag·Fyp and a plain linear sum with no amplification. Pf is
			// used with its sign here, so a floored +10 kN still adds a small term.
			fT0 = 0.9f * fPCThr0 * Fyp0 / 1000f;
			fUno0 = fAf00 / fT0 + fV5 / fplate_gross_Mx00 + fV26 / fplate_gross_My00;
			C.FormStr0(ref k1, sStrSummary, " T@r@ = ", " !f!. A@g@.F@yp@ = ", C.StrFormu(" 0.9 x Ag x Fyp /1,000  =",
			new string[]{"Ag", "Fyp"},
			new float[]{fPCThr0, Fyp0},
			new int[2], 2), C.Format0(fT0, 1), " kN, *Cl. 13.2* ");
			C.FormStr0(ref k1, sStrSummary, " -", "  P@f@ / T@r@ + M@fx@ / M@rx@ + M@fy@ / M@ry@ = ", C.StrFormu(" Pf / Tr + Mfx / Mrx + Mfy / Mry  =",
			new string[]{"Pf", "Tr", "Mfx", "Mrx", "Mfy", "Mry"},
			new float[]{fAf00, fT0, fV5, fplate_gross_Mx00, fV26, fplate_gross_My00},
			new int[]{1, 1, 1, 1, 1, 1}, 6), C.Format0(fUno0, 2), " *Cl. 13.9* ");
			if (fUno0 > fUR0)
			{
				fUR0 = fUno0;
			}
		}
		// Von Mises shear reduction: bolted tabs use the net area An and net modulus Snx; the
		// welded branch below uses Ag and Sx.
		if (iBoltNum > 0)
		{
			float fMn00;
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #Connection Plate Net Section, Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");
			// Stresses in MPa on the φ-reduced area (kN × 1000 / mm²). For example, Vfy = 100 on
			// An = 2340 gives fv = 100,000/2106 ≈ 47.5 MPa. ft uses |Pf| in the same way.
			float fv_p0 = fV10 * 1000f / (0.9f * fAn0);
			C.FormStr0(ref k1, sStrSummary, " f@v@ =", " V@fy@ / (!f!. A@n@)= ", C.StrFormu(" Vfy x 1,000 / (0.9 x An) =",
			new string[]{"Vfy", "An"},
			new float[]{fV10, fAn0},
			new int[]{1, 1}, 2), C.Format0(fv_p0, 1), " MPa ");
			float ft_p0 = Mathf.Abs(fAf00) * 1000f / (0.9f * fAn0);
			C.FormStr0(ref k1, sStrSummary, " f@t@ =", " P@f@ / (!f!. A@n@)= ", C.StrFormu(" |Pf| x 1,000 / (0.9 x An) =",
			new string[]{"Pf", "An"},
			new float[]{fAf00, fAn0},
			new int[]{1, 1}, 2), C.Format0(ft_p0, 1), " MPa ");
			// If (Fyp - ft)² ≤ 3fv², no reduced stress exists. The ratio becomes 9999 and the
			// partial report is saved to strReport0. The method then returns, skipping every later
			// check and the inSESTabUR update.
			if (Pow0(Fyp0 - ft_p0, 2f) - 3f * Pow0(fv_p0, 2f) <= 0f)
			{
				fUno0 = 9999f;
				if (fUno0 > fUR0)
				{
					fUR0 = fUno0;
				}
				C.FormStr0(ref k1, sStrSummary, " (F@yp@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# ");
				txtMessage.text = "connection is not enough";
				strReport0 = C.ReportString0(k1, sStrSummary);
				return;
			}
			// Fcr = √((Fyp - ft)² - 3fv²). For example, Fyp = 350, ft = 20 and fv = 47.5 give
			// √(108,900 - 6,769) ≈ 319.6 MPa.
			float fpy0 = Pow0(Pow0(Fyp0 - ft_p0, 2f) - 3f * fv_p0 * fv_p0, 0.5f);
			C.FormStr0(ref k1, sStrSummary, " F@cr@ =", " [(F@yp@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ", C.StrFormu(" [(Fyp - ft)^2^ - 3 x fv^2^]^0.5^ =",
			new string[]{"Fyp", "fv", "ft"},
			new float[]{Fyp0, fv_p0, ft_p0},
			new int[]{0, 1, 1}, 3), C.Format0(fpy0, 1), " MPa ");
			fMn00 = fpy0 * fSnx0 / 1000000f;
			C.FormStr0(ref k1, sStrSummary, " M@n@ =", " F@cr@ . S@nx@ = ", C.StrFormu(" Fcr x Snx x 10^-6^ =",
			new string[]{"Fcr", "Snx"},
			new float[]{fpy0, fSnx0},
			new int[]{1, 1}, 2), C.Format0(fMn00, 1), " kN.m ");
			// Flexure ratio Mfx/(0.9·Mn), where Mn = Fcr·Snx scaled to kN·m.
			fUno0 = fV5 / (0.9f * fMn00);
			C.FormStr0(ref k1, sStrSummary, " M@fx@ / (!f!. M@n@) = ", C.StrFormu("  Mfx / (0.9 x Mn) =",
			new string[]{"Mfx", "Mn"},
			new float[]{fV5, fMn00},
			new int[]{1, 1}, 2), C.Format0(fUno0, 2));
			if (fUno0 > fUR0)
			{
				fUR0 = fUno0;
			}
		}
		else
		{
			float fMn00;
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #Connection Plate Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");
			float fv_p0 = fV10 * 1000f / (0.9f * fPCThr0);
			C.FormStr0(ref k1, sStrSummary, " f@v@ =", " V@fy@ / (!f!. A@g@)= ", C.StrFormu(" Vfy x 1,000 / (0.9 x Ag) =",
			new string[]{"Vfy", "Ag"},
			new float[]{fV10, fPCThr0},
			new int[]{1, 1}, 2), C.Format0(fv_p0, 1), " MPa ");
			float ft_p0 = Mathf.Abs(fAf00) * 1000f / (0.9f * fPCThr0);
			C.FormStr0(ref k1, sStrSummary, " f@t@ =", " P@f@ / (!f!. A@g@)= ", C.StrFormu(" |Pf| x 1,000 / (0.9 x Ag) =",
			new string[]{"Pf", "Ag"},
			new float[]{fAf00, fPCThr0},
			new int[]{1, 1}, 2), C.Format0(ft_p0, 1), " MPa ");
			// Same early exit as the bolted branch when the radicand is not positive: a 9999
			// ratio, the partial report, and return.
			if (Pow0(Fyp0 - ft_p0, 2f) - 3f * Pow0(fv_p0, 2f) <= 0f)
			{
				fUno0 = 9999f;
				if (fUno0 > fUR0)
				{
					fUR0 = fUno0;
				}
				C.FormStr0(ref k1, sStrSummary, " (F@yp@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# ");
				txtMessage.text = "connection is not enough";
				strReport0 = C.ReportString0(k1, sStrSummary);
				return;
			}
			float fpy0 = Pow0(Pow0(Fyp0 - ft_p0, 2f) - 3f * fv_p0 * fv_p0, 0.5f);
			C.FormStr0(ref k1, sStrSummary, " F@cr@ =", " [(F@yp@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ", C.StrFormu(" [(Fyp - ft)^2^ - 3 x fv^2^]^0.5^ =",
			new string[]{"Fyp", "fv", "ft"},
			new float[]{Fyp0, fv_p0, ft_p0},
			new int[]{0, 1, 1}, 3), C.Format0(fpy0, 1), " MPa ");
			// The welded branch takes Mn from the gross Sx in place of the net modulus.
			fMn00 = fpy0 * fIxx0 / 1000000f;
			C.FormStr0(ref k1, sStrSummary, " M@n@ =", " F@cr@ . S@x@ = ", C.StrFormu(" Fcr x Sx x 10^-6^ =",
			new string[]{"Fcr", "Sx"},
			new float[]{fpy0, fIxx0},
			new int[]{1, 1}, 2), C.Format0(fMn00, 1), " kN.m ");
			fUno0 = fV5 / (0.9f * fMn00);
			C.FormStr0(ref k1, sStrSummary, " M@fx@ / (!f!. M@n@) = ", C.StrFormu("  Mfx / (0.9 x Mn) =",
			new string[]{"Mfx", "Mn"},
			new float[]{fV5, fMn00},
			new int[]{1, 1}, 2), C.Format0(fUno0, 2));
			if (fUno0 > fUR0)
			{
				fUR0 = fUno0;
			}
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Shear Tab Combined Shear Unity Check:#");
		// Resultant shear Vf = √(Vfx² + Vfy²), checked against 0.66·0.9·Ag·Fyp (0.594). For
		// example, Vfx = 30 and Vfy = 100 give 104.4 kN.
		fRu0 = Pow0(fz13 * fz13 + fV10 * fV10, 0.5f);
		fVr0 = 0.594f * fPCThr0 * Fyp0 / 1000f;
		C.FormStr0(ref k1, sStrSummary, " V@f@ = ", " (V@fx@^2^ + V@fy@^2^)^0.5^ = ", C.StrFormu(" (Vfx^2^ + Vfy^2^)^0.5^  =",
		new string[]{"Vfx", "Vfy"},
		new float[]{fz13, fV10},
		new int[]{1, 1}, 2), C.Format0(fRu0, 1), " kN");
		C.FormStr0(ref k1, sStrSummary, " V@r@ = ", " 0.66 !f!. A@g@ . F@yp@ = ", C.StrFormu("  0.66 x 0.9 x Ag x Fyp /1,000 =",
		new string[]{"Ag", "Fyp"},
		new float[]{fPCThr0, Fyp0},
		new int[]{1, 0}, 2), C.Format0(fVr0, 1), " kN, *Cl. 13.4.1.1* ");
		fUno0 = fRu0 / fVr0;
		C.FormStr0(ref k1, sStrSummary, "     V@f@ / V@r@ = ", C.StrFormu("  Vf / Vr =",
		new string[]{"Vf", "Vr"},
		new float[]{fRu0, fVr0},
		new int[]{1, 1}, 2), C.Format0(fUno0, 1));
		if (fUno0 > fUR0)
		{
			fUR0 = fUno0;
		}
		// Ut is 0.3 with a positive gauge and 0.9 otherwise. The block shear check below runs only
		// for a single bolt line, so it always sees 0.9.
		if (fz44 > 0f)
		{
			fMl0 = 0.3f;
		}
		else
		{
			fMl0 = 0.9f;
		}
		if (iBolts0 == 1 && iBoltNum > 0)
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #Shear Tab Block Shear Rupture Unity Check:# *Cl. 13.11* ");
			// Tab block shear for one bolt line: Agv = e0·tp + (n - 1)·s·tp along the bolts, and
			// Ant = Leh·tp - dh·tp/2 across them.
			fABgv0 = fz47 * fz5 + (iBoltRows0 - 1) * fg20 * fz5;
			C.FormStr0(ref k1, sStrSummary, " Gross area in shear for block failure:  A@gv@ = ", " e@0@.t@p@ + (n - 1).s. t@p@ = ", C.StrFormu(" e0 x tp +(n - 1)x s x tp =",
			new string[]{"e0", "s", "tp", "n"},
			new float[]{fz47, fg20, fz5, iBoltRows0},
			new int[]{0, 1, 1, 0}, 4), C.Format0(fABgv0, 1), " mm^2^");
			fAnt0 = fz431 * fz5 - fe0 * fz5 / 2f;
			C.FormStr0(ref k1, sStrSummary, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@p@  - d@h@ . t@p@ / 2 = ", C.StrFormu(" Leh x tp - dh x tp / 2 =",
			new string[]{"dh", "tp", "Leh"},
			new float[]{fe0, fz5, fz431},
			new int[]{1, 1, 1}, 3), C.Format0(fAnt0, 1), " mm^2^");
			// Block resistance 0.75·[Ut·Ant·Fup + 0.6·Agv·(Fyp + Fup)/2]/1000 in kN. The ratio
			// fon10 is kept for the combined block check.
			fVr0 = 0.75f * (fMl0 * fAnt0 * Fy16 + 0.6f * fABgv0 * (Fyp0 + Fy16) / 2f) / 1000f;
			C.FormStr0(ref k1, sStrSummary, " V@r@ = ", " !f!@u@ . [U@t@ .A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", C.StrFormu(" 0.75 x [Ut x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =",
			new string[]{"Ant", "Fup", "Agv", "Fyp", "Ut"},
			new float[]{fAnt0, Fy16, fABgv0, Fyp0, fMl0},
			new int[]{1, 0, 1, 0, 1}, 5), C.Format0(fVr0, 1), " kN");
			fon10 = fV10 / fVr0;
			C.FormStr0(ref k1, sStrSummary, " U@D1@ = ", " V@fy@ / V@r@ = ", C.StrFormu("  Vfy / Vr =",
			new string[]{"Vfy", "Vr"},
			new float[]{fV10, fVr0},
			new int[]{1, 1}, 2), C.Format0(fon10, 2));
			if (fon10 > fUR0)
			{
				fUR0 = fon10;
			}
		}
		else
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  # No Shear Tab Block Shear Rupture Unity Check:#  U@d1@ = 0 ");
			// When block shear is skipped, fon10 is 0, so the combined block ratio later equals
			// the tension ratio alone.
			fon10 = 0f;
		}
		// Block tension runs only for bolted tabs in tension, and only with one bolt line or with
		// exactly two rows on two lines.
		if ((fAf00 > 0f && iBoltRows0 == 2 && iBolts0 == 2 && iBoltNum > 0) || (fAf00 > 0f && iBolts0 == 1 && iBoltNum > 0))
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #Shear Tab Block Tension Rupture Unity Check:# *Cl. 13.11* ");
			if (fz44 > 0f)
			{
				fMl0 = 0.3f;
			}
			else
			{
				fMl0 = 0.9f;
			}
			// One bolt line: Agv = Leh·tp and Ant spans the pitch gaps plus the end distance. Two
			// lines: Agv = 2·Leh·tp + g·tp and Ant spans only the pitch gaps.
			if (iBolts0 == 1)
			{
				fABgv0 = fz431 * fz5;
				C.FormStr0(ref k1, sStrSummary, "  Gross area in shear for block failure:  A@gv@ = ", " L@eh@ . t@p@ = ", C.StrFormu(" Leh x tp =",
				new string[]{"Leh", "tp"},
				new float[]{fz431, fz5},
				new int[]{0, 1}, 2), C.Format0(fABgv0, 1), " mm^2^");
				fAnt0 = (iBoltRows0 - 1) * (fg20 - fe0) * fz5 + (fz47 - fe0 / 2f) * fz5;
				C.FormStr0(ref k1, sStrSummary, " Net area in tension for block failure:  A@nt@ = ", " (n- 1). (s - d@h@). t@p@ + (e@0@ - d@h@/2) .t@p@ = ", C.StrFormu(" (n - 1) x (s - dh) x tp + (e0 - dh / 2) x tp =",
				new string[]{"n", "dh", "tp", "s", "e0"},
				new float[]{iBoltRows0, fe0, fz5, fg20, fz47},
				new int[]{0, 1, 1, 1, 1}, 5), C.Format0(fAnt0, 1), " mm^2^");
			}
			else
			{
				fABgv0 = 2f * fz431 * fz5 + fz44 * fz5;
				C.FormStr0(ref k1, sStrSummary, "  Gross area in shear for block failure:  A@gv@ = ", " 2 L@eh@ . t@p@ + g .t@p@ = ", C.StrFormu(" 2 x Leh x tp + g x tp =",
				new string[]{"Leh", "tp", "g"},
				new float[]{fz431, fz5, fz44},
				new int[]{0, 1, 0}, 3), C.Format0(fABgv0, 1), " mm^2^");
				fAnt0 = (iBoltRows0 - 1) * (fg20 - fe0) * fz5;
				C.FormStr0(ref k1, sStrSummary, " Net area in tension for block failure:  A@nt@ = ", " (n- 1). (s - d@h@). t@p@ = ", C.StrFormu(" (n - 1) x (s - dh) x tp =",
				new string[]{"n", "dh", "tp", "s"},
				new float[]{iBoltRows0, fe0, fz5, fg20},
				new int[]{0, 1, 1, 1}, 4), C.Format0(fAnt0, 1), " mm^2^");
			}
			fVr0 = 0.75f * (fMl0 * fAnt0 * Fy16 + 0.6f * fABgv0 * (Fyp0 + Fy16) / 2f) / 1000f;
			C.FormStr0(ref k1, sStrSummary, " V@r@ = ", " !f!@u@ . A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", C.StrFormu(" 0.75 x [Ut x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =",
			new string[]{"Ant", "Fup", "Agv", "Fyp", "Ut"},
			new float[]{fAnt0, Fy16, fABgv0, Fyp0, fMl0},
			new int[]{1, 0, 1, 0, 1}, 5), C.Format0(fVr0, 1), " kN");
			// UD2 = Pf/Vr uses the signed Pf, which is positive inside this block.
			float fon20 = fAf00 / fVr0;
			C.FormStr0(ref k1, sStrSummary, " U@D2@ = ", " P@f@ / V@r@ = ", C.StrFormu("  Pf / Vr =",
			new string[]{"Pf", "Vr"},
			new float[]{fAf00, fVr0},
			new int[]{1, 1}, 2), C.Format0(fon20, 2));
			if (fon20 > fUR0)
			{
				fUR0 = fon20;
			}
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #Shear Block Shear and Tension Combined Rupture Unity Check:#");
			// UD3 adds the block shear and block tension ratios as a linear interaction.
			float fonuo0 = fon10 + fon20;
			C.FormStr0(ref k1, sStrSummary, " U@D3@ = ", " U@D1@ + U@D2@ = ", C.StrFormu("  Ud1 + Ud2 =",
			new string[]{"Ud1", "Ud2"},
			new float[]{fon10, fon20},
			new int[]{2, 2}, 2), C.Format0(fonuo0, 2));
			if (fonuo0 > fUR0)
			{
				fUR0 = fonuo0;
			}
		}
		if (iBoltNum > 0)
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #Shear Tab Line Shear Rupture Unity Check:#");
			// Line shear rupture on the net area: 0.45 = 0.6·0.75 times the mean of Fyp and Fup,
			// in kN. Ue1 is kept in fe5100000_0 for the combined rupture check.
			fVr0 = 0.45000002f * fAn0 * (Fyp0 + Fy16) / 2000f;
			C.FormStr0(ref k1, sStrSummary, " V@r@ = ", " 0.6 !f!@u@ . A@n@ . (F@yp@ + F@up@)/2 = ", C.StrFormu(" 0.6 x 0.75 x An x (Fyp + Fup) / 2,000 =",
			new string[]{"Fup", "An", "Fyp"},
			new float[]{Fy16, fAn0, Fyp0},
			new int[]{0, 1, 0}, 3), C.Format0(fVr0, 1), " kN, *Cl. 13.11* ");
			fe5100000_0 = fV10 / fVr0;
			C.FormStr0(ref k1, sStrSummary, " U@E1@ = ", " V@fy@ / V@r@ = ", C.StrFormu("  Vfy / Vr =",
			new string[]{"Vfy", "Vr"},
			new float[]{fV10, fVr0},
			new int[]{1, 1}, 2), C.Format0(fe5100000_0, 2));
			if (fe5100000_0 > fUR0)
			{
				fUR0 = fe5100000_0;
			}
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Shear Tab Line Shear Yielding Unity Check:# *Reference: Design of Extended Shear Tab by Sherman D. and Ghorbanpoor A. Oct. 2002, reduced shear capacity considers torsion shear stress*");
		// Line shear yielding uses the reduced factor 0.297 = 0.33·0.9 on Ag, per the printed
		// note. It runs for both bolted and welded tabs.
		fVr0 = 0.297f * fPCThr0 * Fyp0 / 1000f;
		C.FormStr0(ref k1, sStrSummary, " V@r@ = ", " 0.33 !f! . A@g@ . F@yp@ = ", C.StrFormu(" 0.33 x 0.9 x Ag x Fyp / 1,000 =",
		new string[]{"Fyp", "Ag"},
		new float[]{Fyp0, fPCThr0},
		new int[]{0, 1}, 2), C.Format0(fVr0, 1), " kN, *Cl. 13.4.1.1* ");
		float fon30 = fV10 / fVr0;
		C.FormStr0(ref k1, sStrSummary, " U@E2@ = ", " V@fy@ / V@r@ = ", C.StrFormu("  Vfy / Vr =",
		new string[]{"Vfy", "Vr"},
		new float[]{fV10, fVr0},
		new int[]{1, 1}, 2), C.Format0(fon30, 2));
		if (fon30 > fUR0)
		{
			fUR0 = fon30;
		}
		// Tension-only checks: net rupture (bolted), gross yielding (both) and, for bolted tabs,
		// the sum of the shear and tension rupture ratios.
		if (fAf00 > 0f)
		{
			if (iBoltNum > 0)
			{
				C.FormStr0(ref k1, sStrSummary, "-");
				C.FormStr0(ref k1, sStrSummary, "  #Shear Tab Line Tension Rupture Unity Check:#");
				// Net tension rupture: 0.75·An·Fup in kN. Ue3 is kept in fe3100000_0.
				fVr0 = 0.75f * fAn0 * Fy16 / 1000f;
				C.FormStr0(ref k1, sStrSummary, " V@r@ = ", " !f!@u@  . A@n@ . F@up@ = ", C.StrFormu(" 0.75 x An x Fup / 1,000 =",
				new string[]{"Fup", "An"},
				new float[]{Fy16, fAn0},
				new int[]{0, 1}, 2), C.Format0(fVr0, 1), " kN, *Cl. 13.2* ");
				fe3100000_0 = fAf00 / fVr0;
				C.FormStr0(ref k1, sStrSummary, " U@E3@ = ", " P@f@ / V@r@ = ", C.StrFormu("  Pf / Vr =",
				new string[]{"Pf", "Vr"},
				new float[]{fAf00, fVr0},
				new int[]{1, 1}, 2), C.Format0(fe3100000_0, 2));
				if (fe3100000_0 > fUR0)
				{
					fUR0 = fe3100000_0;
				}
			}
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #Shear Tab Line Tension Yielding Unity Check:#");
			fVr0 = 0.9f * fPCThr0 * Fyp0 / 1000f;
			C.FormStr0(ref k1, sStrSummary, " V@r@ = ", " !f! . A@g@ . F@yp@ = ", C.StrFormu(" 0.9 x Ag x Fyp / 1,000 =",
			new string[]{"Fyp", "Ag"},
			new float[]{Fyp0, fPCThr0},
			new int[]{0, 1}, 2), C.Format0(fVr0, 1), " kN, *Cl. 13.2* ");
			float fe4100000_0 = fAf00 / fVr0;
			C.FormStr0(ref k1, sStrSummary, " U@E4@ = ", " P@f@ / V@r@ = ", C.StrFormu("  Pf / Vr =",
			new string[]{"Pf", "Vr"},
			new float[]{fAf00, fVr0},
			new int[]{1, 1}, 2), C.Format0(fe4100000_0, 2));
			if (fe4100000_0 > fUR0)
			{
				fUR0 = fe4100000_0;
			}
			if (iBoltNum > 0)
			{
				C.FormStr0(ref k1, sStrSummary, "-");
				C.FormStr0(ref k1, sStrSummary, " #Shear Tab Line Shear and Tension Combined Rupture Unity Check:#");
				// Ue5 = Ue1 + Ue3 is a linear shear-plus-tension rupture interaction on the net
				// line.
				float fe5100000_1_0 = fe5100000_0 + fe3100000_0;
				C.FormStr0(ref k1, sStrSummary, " U@e5@ = ", " U@e1@ + U@e3@ = ", C.StrFormu("  Ue1 + Ue3 =",
				new string[]{"Ue1", "Ue3"},
				new float[]{fe5100000_0, fe3100000_0},
				new int[]{2, 2}, 2), C.Format0(fe5100000_1_0, 2));
				if (fe5100000_1_0 > fUR0)
				{
					fUR0 = fe5100000_1_0;
				}
			}
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Fillet Welds for Shear Tab with Column Web#  *Assume: Only shear force applies to welds, no tension to welds* ");
		// Weld resistance per mm of leg, in N/mm: 0.63474464 = 0.67·0.67·0.707·2, times the length
		// hd and Xu. For example, hd = 376 and Xu = 490 give about 116,950 N/mm.
		fVr0 = 0.63474464f * ffh0 * fXu0;
		C.FormStr0(ref k1, sStrSummary, " Resistance for 1mm leg size weld:   V@r@ = ", " 0.67(!f!@w@)(0.707)(1mm)(2). h@d@ . X@u@ = ", C.StrFormu(" 0.67 x 0.67 x (0.707 x 1) x 2 x hd x Xu =",
		new string[]{"Xu", "hd"},
		new float[]{fXu0, ffh0},
		new int[2], 2), C.Format0(fVr0, 1), " N/mm, *Cl. 13.13.2.2* ");
		// Required leg = Vfy·1000/Vr in mm; with Vfy = 100 kN and the figure above, about 0.86 mm.
		// Leg sizes are printed only and never enter fUR0.
		float fleg1_00 = fV10 * 1000f / fVr0;
		C.FormStr0(ref k1, sStrSummary, " Required leg size of welding: V@fy@ / V@r@ = ", C.StrFormu(" Vfy x 1,000 / Vr =",
		new string[]{"Vfy", "Vr"},
		new float[]{fV10, fVr0},
		new int[]{1, 1}, 2), C.Format0(fleg1_00, 1), " mm");
		if (iDPlate0 == 1)
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #doubler Plate Shear Strength Check:#");
			// Doubler slenderness hd ≤ 670·td/√Fyp is a printed verdict only.
			if (ffh0 > 670f * fBMtd / Pow0(Fyp0, 0.5f))
			{
				C.FormStr0(ref k1, sStrSummary, "   h@d@ &gt; 670 t@d@/f@yp@^0.5^, the doubler plate thickness is NOT enough.");
			}
			else
			{
				C.FormStr0(ref k1, sStrSummary, "   h@d@ &le; 670 t@d@/f@yp@^0.5^, the doubler plate thickness is enough.");
			}
			C.FormStr0(ref k1, sStrSummary, "  Shear force from loading in column strong axis = M@f@/d@3@ + P@f0@/2 ");
			C.FormStr0(ref k1, sStrSummary, "  Shear resistance of the column web = 0.66 !f!.d@1@.w@1@.F@y@");
			// H is the strong-axis panel shear Mf·1000/d3 + Pf0/2 minus the column web's
			// 0.594·d1·w1·Fy/1000. Both sides are in kN.
			float fH0_00 = fMMx * 1000f / fz423 + fAf0 / 2f - 0.594f * fz42 * fz2 * Fy12 / 1000f;
			C.FormStr0(ref k1, sStrSummary, " Shear force on doubler plate from loading of strong axis: H = ", " M@f@ / d@3@ + P@f0@ / 2 - 0.66 !f!. d@1@ . w@1@ . F@y@ = ", C.StrFormu(" Mf x 1,000 / d3 + Pf0 / 2 - 0.66 x 0.9 x d1 x w1 x Fy / 1,000 =",
			new string[]{"Fy", "d1", "w1", "Mf", "d3", "Pf0"},
			new float[]{Fy12, fz42, fz2, fMMx, fz423, fAf0},
			new int[]{0, 0, 1, 0, 0, 0}, 6), C.Format0(fH0_00, 0), " kN, *Cl. 13.4.1.1* ");
			// A positive H is carried to the doubler scaled by hd/wd, plus half of Vfy. Otherwise
			// the web alone resists the panel shear, and only Vfy/2 loads the doubler.
			if (fH0_00 > 0f)
			{
				fRu0 = fH0_00 * ffh0 / fY20 + fV10 / 2f;
				C.FormStr0(ref k1, sStrSummary, "Total shear force on doubler plate:  V@f@ = ", " H . h@d@ / w@d@ + V@fy@/2 = ", C.StrFormu(" H x hd / wd + Vfy / 2 =",
				new string[]{"hd", "wd", "Vfy", "H"},
				new float[]{ffh0, fY20, fV10, fH0_00},
				new int[4], 4), C.Format0(fRu0, 1), " kN, * Handbook of Structural Steel Connection Design and Details by Akbar R.T.* ");
			}
			else
			{
				fRu0 = fV10 / 2f;
				C.FormStr0(ref k1, sStrSummary, "Total shear force on doubler plate:  V@f@ = ", "V@fy@/2 = ", C.StrFormu(" Vfy / 2 =",
				new string[]{"Vfy"},
				new float[]{fV10},
				new int[1], 1), C.Format0(fRu0, 1), " kN ");
			}
			// Doubler shear capacity 0.594·hd·td·Fyp/1000 in kN. The ratio joins fUR0.
			fVr0 = 0.594f * ffh0 * fBMtd * Fyp0 / 1000f;
			C.FormStr0(ref k1, sStrSummary, " Shear Capacity of doubler plate:  V@r@ = ", " 0.66 !f!. h@d@ . t@d@ . F@yp@ = ", C.StrFormu(" 0.66 x 0.9 x hd x td x Fyp /1,000 =",
			new string[]{"hd", "td", "Fyp"},
			new float[]{ffh0, fBMtd, Fyp0},
			new int[3], 3), C.Format0(fVr0, 1), " kN, * Cl. 13.4.1.1* ");
			fUno0 = fRu0 / fVr0;
			C.FormStr0(ref k1, sStrSummary, " V@f@ / V@r@ = ", C.StrFormu(" Vf / Vr =",
			new string[]{"Vf", "Vr"},
			new float[]{fRu0, fVr0},
			new int[]{1, 1}, 2), C.Format0(fUno0, 2));
			if (fUno0 > fUR0)
			{
				fUR0 = fUno0;
			}
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, " Square weld around doubler plate inside column flanges and the stiffeners. ");
			// The plug weld note only changes the root size: 13 for a column deeper than 400 mm,
			// 10 otherwise.
			if (fz42 > 400f)
			{
				C.FormStr0(ref k1, sStrSummary, "    Plug weld (diameter 13 convex) with root 13 at the center of plate is needed ");
			}
			else
			{
				C.FormStr0(ref k1, sStrSummary, "    Plug weld (diameter 13 convex) with root 10 at the center of plate is needed ");
			}
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Fillet Welds for Shear Tab with Stiffeners# ");
		// Tab-to-stiffener welds use length ws. The demand Vfy·a/(d3 - 2ts) + |Pf|/2 turns the
		// moment Vfy·a into a force across the stiffener spacing. The result is printed as a
		// required leg size, not a ratio.
		fVr0 = 0.63474464f * fy2 * fXu0;
		C.FormStr0(ref k1, sStrSummary, " Resistance for 1mm leg size weld:   V@r@ = ", " 0.67(!f!@w@)(0.707)(1mm)(2). w@s@ . X@u@ = ", C.StrFormu(" 0.67 x 0.67 x 0.707 x 1 x 2 x ws x Xu =",
		new string[]{"Xu", "ws"},
		new float[]{fXu0, fy2},
		new int[2], 2), C.Format0(fVr0, 1), " N/mm, *Cl. 13.13.2.2* ");
		fRu0 = fV10 * fa0 / (fz423 - 2f * fBMts) + Mathf.Abs(fAf00) / 2f;
		C.FormStr0(ref k1, sStrSummary, " Total shear force on welds:   V@f@ = ", " V@fy@ . a/ (d@3@ - 2 t@s@) + P@f@ / 2 = ", C.StrFormu(" Vfy x a / (d3 - 2 x ts) + |Pf| / 2 =",
		new string[]{"Vfy", "Pf", "d3", "a", "ts"},
		new float[]{fV10, fAf00, fz423, fa0, fBMts},
		new int[5], 5), C.Format0(fRu0, 1), " kN ");
		fUno0 = fRu0 * 1000f / fVr0;
		C.FormStr0(ref k1, sStrSummary, " Required leg size of welding (both sides of shear tab): V@f@ / V@r@ = ", C.StrFormu(" Vf x 1,000 / Vr =",
		new string[]{"Vf", "Vr"},
		new float[]{fRu0, fVr0},
		new int[]{1, 1}, 2), C.Format0(fUno0, 1), " mm");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Stiffeners under Axial Load in column Strong Axis# ");
		// Column flange tension resistance 0.9·7·t1²·Fy in kN (6.2999997 is 6.3). For example, t1
		// = 15 and Fy = 350 give about 496 kN.
		fT0 = 6.2999997f * fz32 * fz32 * Fy12 / 1000f;
		C.FormStr0(ref k1, sStrSummary, " Factored resistance for the column tension flange: T@r@ = ", " !f!.(7). t@1@^2^.F@y@ = ", C.StrFormu(" 0.9 x 7 x t1^2^ x fy / 1,000 =",
		new string[]{"t1", "fy"},
		new float[]{fz32, Fy12},
		new int[]{1, 0}, 2), C.Format0(fT0, 1), "  kN");
		C.FormStr0(ref k1, sStrSummary, " * Assume: interior connection * ");
		C.FormStr0(ref k1, sStrSummary, "-");
		// Web yielding 0.8·w1·(t3 + 10 t1)·Fy. For example, w1 = 10, t3 = 12, t1 = 15 and Fy = 350
		// give 453.6 kN.
		float fMf00 = 0.8f * fz2 * (fz32_2 + 10f * fz32) * Fy12 / 1000f;
		C.FormStr0(ref k1, sStrSummary, " Column web yielding:  B@r1@ = ", " !f!@bi@.w@1@.(t@3@ + 10 t@1@).F@y@ = ", C.StrFormu(" 0.8 x w1 x (t3 + 10 x t1) x Fy / 1,000 =",
		new string[]{"w1", "t3", "t1", "Fy"},
		new float[]{fz2, fz32_2, fz32, Fy12},
		new int[]{1, 1, 1, 0}, 4), C.Format0(fMf00, 1), " kN");
		// Web buckling uses 1.16 = 1.45·0.8. With w1 = 10 it is about 970 kN.
		float fJ0_0 = 1.1600001f * fz2 * fz2 * Pow0(Fy12 * E0, 0.5f) / 1000f;
		C.FormStr0(ref k1, sStrSummary, " Column web buckling:  B@r2@ = ", " (1.45). !f!@bi@ . w@1@^2^ . (F@y@ . E)^0.5^  = ", C.StrFormu(" 1.45 x 0.8 x w1^2^ x (Fy x Es0)^0.5^ /1,000 =",
		new string[]{"w1", "Es0", "Fy"},
		new float[]{fz2, E0, Fy12},
		new int[]{1, 0, 0}, 3), C.Format0(fJ0_0, 1), " kN");
		// 512 = 640,000·0.8/1000, divided by the squared web slenderness hs/w1. With hs = 280 this
		// is about 1058 kN.
		float fIxx0_0 = 512f * fz2 * (fz32_2 + 10f * fz32) / Pow0(fy3 / fz2, 2f);
		C.FormStr0(ref k1, sStrSummary, " web yielding:  B@r3@ = ", " 640,000 !f!@bi@.w@1@.(t@3@ + 10 t@1@)/(h@s@/w@1@)^2^ = ", C.StrFormu(" 640,000 x 0.8 x w1 x (t3 + 10 x t1) /[1,000 x (hs / w1)^2^] =",
		new string[]{"w1", "t3", "t1", "hs"},
		new float[]{fz2, fz32_2, fz32, fy3},
		new int[]{1, 1, 1, 0}, 4), C.Format0(fIxx0_0, 1), " kN");
		float fje0_0;
		// Br is the least of the three web resistances, 453.6 kN in the example.
		if (fJ0_0 < fMf00)
		{
			fje0_0 = fJ0_0;
		}
		else
		{
			fje0_0 = fMf00;
		}
		if (fIxx0_0 < fje0_0)
		{
			fje0_0 = fIxx0_0;
		}
		C.FormStr0(ref k1, sStrSummary, " The column web compressive resistance:  B@r@ = ", " Min. [ B@r1@,  B@r2@, B@r3@] = ", C.StrFormu(" Min. [ Br1,  Br2, Br3] =",
		new string[]{"Br1", "Br2", "Br3"},
		new float[]{fMf00, fJ0_0, fIxx0_0},
		new int[]{1, 1, 1}, 3), C.Format0(fje0_0, 1), " kN");
		C.FormStr0(ref k1, sStrSummary, "-");
		float fK0_00, fk10, fl10;
		// Flange force from the strong-axis moment F = Mf·1000/(d3 - t3). Tension Pf0 adds half to
		// the top stiffener's thrust; compression adds |Pf0|/2 to the bottom stiffener's thrust
		// instead.
		if (fAf0 > 0f)
		{
			fK0_00 = fMMx * 1000f / (fz423 - fz32_2) + fAf0 / 2f;
			C.FormStr0(ref k1, sStrSummary, " The Thrust: F = ", " M@f@ / (d@3@ - t@3@) + P@f0@ / 2 = ", C.StrFormu("  Mf x 1,000 / (d3 - t3) + Pf0 / 2 =",
			new string[]{"Mf", "d3", "Pf0", "t3"},
			new float[]{fMMx, fz423, fAf0, fz32_2},
			new int[]{1, 0, 1, 1}, 4), C.Format0(fK0_00, 1), " kN");
			// Top stiffener tension Tf = F - Tr, floored at 0. For example, F = 400 and Tr = 496
			// give 0.
			fk10 = fK0_00 - fT0;
			if (fk10 < 0f)
			{
				fk10 = 0f;
			}
			C.FormStr0(ref k1, sStrSummary, " Axial tension on top stiffener(&ge; 0): T@f@ = ", " F - T@r@ = ", C.StrFormu("  F - Tr =",
			new string[]{"F", "Tr"},
			new float[]{fK0_00, fT0},
			new int[]{1, 1}, 2), C.Format0(fk10, 1), " kN");
			fK0_00 = fMMx * 1000f / (fz423 - fz32_2);
			C.FormStr0(ref k1, sStrSummary, " The Thrust: F = ", " M@f@ / (d@3@ - t@3@) = ", C.StrFormu("  Mf x 1,000 / (d3 - t3)=",
			new string[]{"Mf", "d3", "t3"},
			new float[]{fMMx, fz423, fz32_2},
			new int[]{1, 0, 1}, 3), C.Format0(fK0_00, 1), " kN");
			// Bottom stiffener compression Cf = F - Br, also floored at 0.
			fl10 = fK0_00 - fje0_0;
			if (fl10 < 0f)
			{
				fl10 = 0f;
			}
			C.FormStr0(ref k1, sStrSummary, " Axial compression on bottom stiffener (&ge; 0): C@f@ = ", " F - B@r@ = ", C.StrFormu("  F - Br =",
			new string[]{"F", "Br"},
			new float[]{fK0_00, fje0_0},
			new int[]{1, 1}, 2), C.Format0(fl10, 1), " kN");
		}
		else
		{
			fK0_00 = fMMx * 1000f / (fz423 - fz32_2);
			C.FormStr0(ref k1, sStrSummary, " The Thrust: F = ", " M@f@ / (d@3@ - t@3@) = ", C.StrFormu("  Mf x 1,000 / (d3 - t3)=",
			new string[]{"Mf", "d3", "t3"},
			new float[]{fMMx, fz423, fz32_2},
			new int[]{1, 0, 1}, 3), C.Format0(fK0_00, 1), " kN");
			fk10 = fK0_00 - fT0;
			if (fk10 < 0f)
			{
				fk10 = 0f;
			}
			C.FormStr0(ref k1, sStrSummary, " Axial tension on top stiffener(&ge; 0): T@f@ = ", " F - T@r@ = ", C.StrFormu("  F - Tr =",
			new string[]{"F", "Tr"},
			new float[]{fK0_00, fT0},
			new int[]{1, 1}, 2), C.Format0(fk10, 1), " kN");
			fK0_00 = fMMx * 1000f / (fz423 - fz32_2) + Mathf.Abs(fAf0) / 2f;
			C.FormStr0(ref k1, sStrSummary, " The Thrust: F = ", " M@f@ / (d@3@ - t@3@) + P@f0@ / 2 = ", C.StrFormu("  Mf x 1,000 / (d3 - t3) + |Pf0| / 2 =",
			new string[]{"Mf", "d3", "Pf0", "t3"},
			new float[]{fMMx, fz423, fAf0, fz32_2},
			new int[]{1, 0, 1, 1}, 4), C.Format0(fK0_00, 1), " kN");
			fl10 = fK0_00 - fje0_0;
			if (fl10 < 0f)
			{
				fl10 = 0f;
			}
			C.FormStr0(ref k1, sStrSummary, "  Axial compression on bottom stiffener(&ge; 0): C@f@ = ", " F - B@r@ = ", C.StrFormu("  F - Br =",
			new string[]{"F", "Br"},
			new float[]{fK0_00, fje0_0},
			new int[]{1, 1}, 2), C.Format0(fl10, 1), " kN");
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		// A zero Tf prints OK and skips the stiffener tension ratio.
		if (fk10 <= 0f)
		{
			C.FormStr0(ref k1, sStrSummary, " F &le; T@r@, no axial force on top stiffener, OK");
		}
		else
		{
			// Top stiffener tension capacity 0.9·ws·ts·Fy in kN, using the column's Fy.
			float fQ3_0 = 0.9f * fy2 * fBMts * Fy12 / 1000f;
			C.FormStr0(ref k1, sStrSummary, " Top stiffener tensile capacity: T@rs@ = ", " !f! . w@s@ . t@s@ . F@y@ = ", C.StrFormu("  0.9 x ws x ts x Fy / 1,000 =",
			new string[]{"ws", "ts", "Fy"},
			new float[]{fy2, fBMts, Fy12},
			new int[]{1, 1, 0}, 3), C.Format0(fQ3_0, 1), " kN");
			fUno0 = fk10 / fQ3_0;
			C.FormStr0(ref k1, sStrSummary, " T@f@ / T@rs@ = ", C.StrFormu(" Tf / Trs =",
			new string[]{"Tf", "Trs"},
			new float[]{fk10, fQ3_0},
			new int[]{1, 1}, 2), C.Format0(fUno0, 2));
			if (fUno0 > fUR0)
			{
				fUR0 = fUno0;
			}
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		if (fl10 <= 0f)
		{
			C.FormStr0(ref k1, sStrSummary, "    F &le; B@r@, no axial force on bottom stiffener, OK");
		}
		else
		{
			// Bottom stiffener as a column: r = ts/√12 and KL/r = 0.75·hs/r. λ and the (1 +
			// λ^2.68)^(-1/1.34) curve follow, with π² as 9.869605 and -0.74626863 = -1/1.34.
			float fne0 = fBMts / Pow0(12f, 0.5f);
			float flambda900_0 = 0.75f * fy3 / fne0;
			C.FormStr0(ref k1, sStrSummary, " !g! = ", " t@s@ / (12)^0.5^ = ", C.StrFormu(" ts / (12)^0.5^ =",
			new string[]{"ts"},
			new float[]{fBMts},
			new int[]{1}, 1), C.Format0(fne0, 1), " mm");
			C.FormStr0(ref k1, sStrSummary, " !r! = ", " 0.75 h@s@ / !g! = ", C.StrFormu(" 0.75 x hs / r =",
			new string[]{"hs", "r"},
			new float[]{fy3, fne0},
			new int[]{0, 1}, 2), C.Format0(flambda900_0, 1));
			float flambda10_00 = flambda900_0 * Pow0(Fyp0 / (9.869605f * E0), 0.5f);
			float fZe0 = 0.9f * fy2 * fBMts * Fyp0 / 1000f * Pow0(1f + Pow0(flambda10_00, 2.68f), -0.74626863f);
			C.FormStr0(ref k1, sStrSummary, " !l! = ", " !r!.[F@yp@ / (!p!^2^.E)]^0.5^ = ", C.StrFormu(" lam x [Fyp / (3.14^2^ x Es0)]^0.5^ =",
			new string[]{"lam", "Fyp", "Es0"},
			new float[]{flambda900_0, Fyp0, E0},
			new int[]{1, 0, 0}, 3), C.Format0(flambda10_00, 2));
			C.FormStr0(ref k1, sStrSummary, "  Compressive resistance of bottom stiffeners:  C@rs@ = ", " !f!. w@s@. t@s@. F@yp@.(1 + !l!^2.68^)^-1/1.34^ = ", C.StrFormu(" 0.9 x ws x ts x Fyp x [1 + lam1^2.68^ ]^-1/1.34^ / 1,000 =",
			new string[]{"lam1", "Fyp", "ws", "ts"},
			new float[]{flambda10_00, Fyp0, fy2, fBMts},
			new int[]{2, 0, 0, 1}, 4), C.Format0(fZe0, 1), " kN, *Cl. 13.3.1* ");
			fUno0 = fl10 / fZe0;
			C.FormStr0(ref k1, sStrSummary, " C@f@ / C@rs@ = ", C.StrFormu(" Cf / Crs =",
			new string[]{"Cf", "Crs"},
			new float[]{fl10, fZe0},
			new int[]{1, 1}, 2), C.Format0(fUno0, 2));
			if (fUno0 > fUR0)
			{
				fUR0 = fUno0;
			}
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Stiffeners under Shear Load in column Weak Axis# ");
		// Each stiffener takes half of Vfy·a/(d3 - ts) + |Pf|/2. It is checked in shear over ws·ts
		// with 0.594 = 0.66·0.9.
		fRu0 = (fV10 * fa0 / (fz423 - fBMts) + Mathf.Abs(fAf00) / 2f) / 2f;
		C.FormStr0(ref k1, sStrSummary, " Shear force on stiffener:   V@f@ = ", " [V@fy@ . a / (d@3@ - t@s@) + P@f@ / 2] / 2 = ", C.StrFormu(" [Vfy x a / (d3 - ts) + |Pf| / 2] / 2 =",
		new string[]{"Vfy", "Pf", "ts", "d3", "a"},
		new float[]{fV10, fAf00, fBMts, fz423, fa0},
		new int[]{0, 0, 1, 0, 0}, 5), C.Format0(fRu0, 1), " kN ");
		fVr0 = 0.594f * fy2 * fBMts * Fyp0 / 1000f;
		C.FormStr0(ref k1, sStrSummary, " V@r@ = ", " 0.66 !f! . w@s@. t@s@. F@yp@ = ", C.StrFormu(" 0.66 x 0.9 x ws x ts x Fyp / 1,000 =",
		new string[]{"Fyp", "ws", "ts"},
		new float[]{Fyp0, fy2, fBMts},
		new int[]{0, 0, 1}, 3), C.Format0(fVr0, 1), " kN, *Cl. 13.4.1.1* ");
		fUno0 = fRu0 / fVr0;
		C.FormStr0(ref k1, sStrSummary, " V@f@ / V@r@ = ", C.StrFormu(" Vf / Vr =",
		new string[]{"Vf", "Vr"},
		new float[]{fRu0, fVr0},
		new int[]{1, 1}, 2), C.Format0(fUno0, 2));
		if (fUno0 > fUR0)
		{
			fUR0 = fUno0;
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Stiffeners In-Plane Bending Unit Check: # * Assume: welding supports as fixed* ");
		// In-plane bending uses the full force over hs/8, for fixed supports. For example, Vf =
		// 100 and hs = 280 give 3.5 kN·m.
		fRu0 = fV10 * fa0 / (fz423 - fBMts) + Mathf.Abs(fAf00) / 2f;
		C.FormStr0(ref k1, sStrSummary, " Shear force on stiffener:   V@f@ = ", " V@fy@ . a / (d@3@ - t@s@) + P@f@ / 2 = ", C.StrFormu(" Vfy x a / (d3 - ts) + |Pf} / 2 =",
		new string[]{"Vfy", "Pf", "ts", "d3", "a"},
		new float[]{fV10, fAf00, fBMts, fz423, fa0},
		new int[]{0, 0, 1, 0, 0}, 5), C.Format0(fRu0, 1), " kN ");
		float fplate_gross_Mx90_0 = fRu0 * fy3 * 0.001f / 8f;
		C.FormStr0(ref k1, sStrSummary, " Factored moment: M@fs@ = ", " V@f@ . h@s@ / 8 = ", C.StrFormu("  Vf x hs x 0.001 / 8 =",
		new string[]{"Vf", "hs"},
		new float[]{fRu0, fy3},
		new int[]{1, 0}, 2), C.Format0(fplate_gross_Mx90_0, 1), " kN.m");
		// In-plane resistance uses depth 2ws + w1. For example, ts = 12, ws = 145 and w1 = 10 give
		// 0.9·350·12·300²/6/10⁶ = 56.7 kN·m.
		float fMrs0 = 0.9f * Fyp0 * fBMts * Pow0(2f * fy2 + fz2, 2f) / 6f / 1000000f;
		C.FormStr0(ref k1, sStrSummary, " Moment resistance: M@rs@ = ", " !f!. F@yp@ . t@s@ . (2w@s@ + w@1@)^2^ / 6 = ", C.StrFormu(" 0.9 x Fyp x ts x (2 x ws + w1)^2^ / (6 x 10^6^) =",
		new string[]{"ts", "Fyp", "ws", "w1"},
		new float[]{fBMts, Fyp0, fy2, fz2},
		new int[]{1, 0, 0, 1}, 4), C.Format0(fMrs0, 1), " kN.m");
		fUno0 = fplate_gross_Mx90_0 / fMrs0;
		C.FormStr0(ref k1, sStrSummary, " M@fs@ / M@rs@ = ", C.StrFormu(" Mfs / Mrs =",
		new string[]{"Mfs", "Mrs"},
		new float[]{fplate_gross_Mx90_0, fMrs0},
		new int[]{1, 1}, 2), C.Format0(fUno0, 2));
		if (fUno0 > fUR0)
		{
			fUR0 = fUno0;
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Stiffeners Out-Plane Bending Unit Check: # * Assume: welding supports as fixed* ");
		// Out-of-plane bending takes half of Vfy over hs/8 in kN·m. For example, Vfy = 100 and hs
		// = 280 give 1.75 kN·m.
		fplate_gross_Mx90_0 = 0.5f * fV10 * fy3 / 8000f;
		C.FormStr0(ref k1, sStrSummary, " Factored moment: M@fs@ = ", " (0.5 V@fy@) . h@s@ / 8 = ", C.StrFormu("  (0.5 x Vfy) x hs / (8x 1,000) =",
		new string[]{"Vfy", "hs"},
		new float[]{fV10, fy3},
		new int[]{1, 0}, 2), C.Format0(fplate_gross_Mx90_0, 2), " kN.m");
		// Out-of-plane resistance uses ws·ts²/6. For example, ws = 145 and ts = 12 give about 1.10
		// kN·m.
		fMrs0 = 0.9f * Fyp0 * (fy2 * fBMts * fBMts / 6f) * 0.000001f;
		C.FormStr0(ref k1, sStrSummary, " Moment resistance: M@rs@ = ", " !f!. F@yp@ . (w@s@ . t@s@^2^ / 6) = ", C.StrFormu(" 0.9 x Fyp x (ws x ts^2^ / 6) x 10^-6^ =",
		new string[]{"ts", "Fyp", "ws"},
		new float[]{fBMts, Fyp0, fy2},
		new int[]{1, 0, 0}, 3), C.Format0(fMrs0, 2), " kN.m");
		fUno0 = fplate_gross_Mx90_0 / fMrs0;
		C.FormStr0(ref k1, sStrSummary, " M@fs@ / M@rs@ = ", C.StrFormu(" Mfs / Mrs =",
		new string[]{"Mfs", "Mrs"},
		new float[]{fplate_gross_Mx90_0, fMrs0},
		new int[]{2, 2}, 2), C.Format0(fUno0, 2));
		if (fUno0 > fUR0)
		{
			fUR0 = fUno0;
		}
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Welding between Stiffener and Column Flange: # ");
		// fRu0 is reset to the per-stiffener shear. Both stiffener weld checks below use it with
		// the clamped Tf.
		fRu0 = (fV10 * fa0 / (fz423 - fBMts) + Mathf.Abs(fAf00) / 2f) / 2f;
		C.FormStr0(ref k1, sStrSummary, "   Shear force on stiffener:   V@f@ = ", " [V@fy@ . a / (d@3@ - t@s@) + P@f@ / 2] / 2 = ", C.StrFormu(" [Vfy x a / (d3 - ts) + |Pf| / 2] / 2 =",
		new string[]{"Vfy", "Pf", "ts", "d3", "a"},
		new float[]{fV10, fAf00, fBMts, fz423, fa0},
		new int[]{0, 0, 1, 0, 0}, 5), C.Format0(fRu0, 1), " kN ");
		C.FormStr0(ref k1, sStrSummary, " Loading perpendicular to welding:  T@f@ ");
		C.FormStr0(ref k1, sStrSummary, " Loading parallel to welding: V@f@/4 ");
		// Flange weld: Tf acts across the weld and Vf/4 along it. The resultant is √(Tf² +
		// (Vf/4)²).
		float flambda5_0 = Pow0(Pow0(fk10, 2f) + Pow0(fRu0 / 4f, 2f), 0.5f);
		C.FormStr0(ref k1, sStrSummary, " Resultant weld unit force:  V@fs@ = ", " [T@f@^2^ + (V@f@ / 4)^2^]^0.5^ = ", C.StrFormu(" [Tf^2^ + (Vf / 4)^2^]^0.5^ =",
		new string[]{"Tf", "Vf"},
		new float[]{fk10, fRu0},
		new int[]{1, 1}, 2), C.Format0(flambda5_0, 1), " kN");
		// fUno0 temporarily holds θ = atan(4Tf/Vf) in degrees, converted with 3.14. With Tf = 0, θ
		// = 0.
		fUno0 = Mathf.Atan(4f * fk10 / fRu0) * 180f / 3.14f;
		C.FormStr0(ref k1, sStrSummary, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[4 T@f@ / V@f@] = ", C.StrFormu(" tan^-1^[4 x Tf / Vf] =",
		new string[]{"Tf", "Vf"},
		new float[]{fk10, fRu0},
		new int[]{1, 1}, 2), C.Format0(fUno0, 1), " ^o^");
		// Weld length ws - 20. The directional factor 1 + 0.5·sin^1.5 θ converts θ back with π and
		// lies between 1 and 1.5.
		fVr0 = 0.63474464f * (fy2 - 20f) * fXu0 * (1f + 0.5f * Pow0(Mathf.Sin(fUno0 * 3.1415927f / 180f), 1.5f));
		C.FormStr0(ref k1, sStrSummary, " Weld unit resistance:   V@r@ = ", " 0.67 !f!@w@ .(0.707).(1mm) (2). (w@s@ - 20). X@u@.(1 + 0.5 sin^1.5^!q!) = ", C.StrFormu(" 0.67 x 0.67 x 0.707 x 1 x 2 x (ws - 20) x Xu x [1 + 0.5 x sin^1.5^(z1)] =",
		new string[]{"Fup", "Xu", "z1", "ws"},
		new float[]{Fy16, fXu0, fUno0, fy2},
		new int[]{0, 0, 1, 0}, 4), C.Format0(fVr0, 1), " N/mm, *Cl. 13.13.2.2* ");
		fUno0 = flambda5_0 * 1000f / fVr0;
		C.FormStr0(ref k1, sStrSummary, "  Required leg size of welding (both sides of stiffeners): V@fs@ / V@r@ = ", C.StrFormu(" Vfs x 1,000 / Vr =",
		new string[]{"Vfs", "Vr"},
		new float[]{flambda5_0, fVr0},
		new int[]{1, 1}, 2), C.Format0(fUno0, 1), " mm");
		C.FormStr0(ref k1, sStrSummary, "-");
		C.FormStr0(ref k1, sStrSummary, "  #Welding between Stiffener and Column Web: # ");
		C.FormStr0(ref k1, sStrSummary, "    Loading perpendicular to welding:  V@f@/2 ");
		C.FormStr0(ref k1, sStrSummary, "    Loading parallel to welding: T@f@ ");
		// Web weld: Tf acts along the weld and Vf/2 across it, over length hs - 20.
		flambda5_0 = Pow0(Pow0(fk10, 2f) + Pow0(fRu0 / 2f, 2f), 0.5f);
		C.FormStr0(ref k1, sStrSummary, " Resultant weld unit force:  V@fs@ = ", " [T@f@^2^ + (V@f@ / 2)^2^]^0.5^ = ", C.StrFormu(" [Tf^2^ + (Vf / 2)^2^]^0.5^ =",
		new string[]{"Tf", "Vf"},
		new float[]{fk10, fRu0},
		new int[]{1, 1}, 2), C.Format0(flambda5_0, 1), " kN");
		// θ = atan(0.5·Vf/Tf). When Tf is 0, the float division gives infinity and Atan returns
		// π/2, so θ is about 90° and the factor is about 1.5.
		fUno0 = Mathf.Atan(0.5f * fRu0 / fk10) * 180f / 3.14f;
		C.FormStr0(ref k1, sStrSummary, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[0.5 V@f@ / T@f@] = ", C.StrFormu(" tan^-1^[0.5 x Vf / Tf] =",
		new string[]{"Tf", "Vf"},
		new float[]{fk10, fRu0},
		new int[]{1, 1}, 2), C.Format0(fUno0, 1), " ^o^");
		fVr0 = 0.63474464f * (fy3 - 20f) * fXu0 * (1f + 0.5f * Pow0(Mathf.Sin(fUno0 * 3.1415927f / 180f), 1.5f));
		C.FormStr0(ref k1, sStrSummary, " Weld unit resistance:   V@r@ = ", " 0.67 !f!@w@ .(0.707).(1mm) (2).(h@s@ - 20). X@u@.(1 + 0.5 sin^1.5^!q!) = ", C.StrFormu(" 0.67 x 0.67 x 0.707 x 1 x 2 x (hs - 20) x Xu x [1 + 0.5 x sin^1.5^(z1)] =",
		new string[]{"Fup", "Xu", "z1", "hs"},
		new float[]{Fy16, fXu0, fUno0, fy3},
		new int[]{0, 0, 1, 0}, 4), C.Format0(fVr0, 1), " N/mm, *Cl. 13.13.2.2* ");
		fUno0 = flambda5_0 * 1000f / fVr0;
		C.FormStr0(ref k1, sStrSummary, " Required leg size of welding (both sides of stiffeners): V@fs@ / V@r@ = ", C.StrFormu(" Vfs x 1,000 / Vr =",
		new string[]{"Vfs", "Vr"},
		new float[]{flambda5_0, fVr0},
		new int[]{1, 1}, 2), C.Format0(fUno0, 1), " mm");
		// Same gate as the tab block tension. Here the block lies in the beam web w2, uses the
		// beam's Fy and Fu, and has shear planes (g + a - 10) long on two sides.
		if ((fAf00 > 0f && iBoltRows0 == 2 && iBolts0 == 2 && iBoltNum > 0) || (fAf00 > 0f && iBolts0 == 1 && iBoltNum > 0))
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  #Beam Web Block Tension Rupture for Pf Unity Check:# *Cl. 13.11* ");
			if (fz44 > 0f)
			{
				fMl0 = 0.3f;
			}
			else
			{
				fMl0 = 0.9f;
			}
			fABgv0 = 2f * (fz44 + fa0 - 10f) * fz222;
			C.FormStr0(ref k1, sStrSummary, " Gross area in shear for block failure:  A@gv@ = ", " 2 (g + a - 10) . w@2@ = ", C.StrFormu(" 2 x (g + a - 10) x w2 =",
			new string[]{"g", "a", "w2"},
			new float[]{fz44, fa0, fz222},
			new int[]{0, 0, 1}, 3), C.Format0(fABgv0, 1), " mm^2^");
			fAnt0 = (iBoltRows0 - 1) * (fg20 - fe0) * fz222;
			C.FormStr0(ref k1, sStrSummary, " Net area in tension for block failure:  A@nt@ = ", " (n- 1). (s  - d@h@) . w@2@ = ", C.StrFormu(" (n-  1) x (s - dh) x w2 =",
			new string[]{"s", "dh", "w2", "n"},
			new float[]{fg20, fe0, fz222, iBoltRows0},
			new int[]{0, 1, 1, 0}, 4), C.Format0(fAnt0, 1), " mm^2^");
			// Beam web block resistance uses Ut as set just above; its ratio UG1 = Pf/Vr joins
			// fUR0.
			fVr0 = 0.75f * (fMl0 * fAnt0 * Fy13 + 0.6f * fABgv0 * (Fy12 + Fy13) / 2f) / 1000f;
			C.FormStr0(ref k1, sStrSummary, " V@r@ = ", " !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", C.StrFormu(" 0.75 x [Ut x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =",
			new string[]{"Ant", "Fu", "Agv", "Fy", "Ut"},
			new float[]{fAnt0, Fy13, fABgv0, Fy12, fMl0},
			new int[]{1, 0, 1, 0, 1}, 5), C.Format0(fVr0, 1), " kN");
			float fon110 = fAf00 / fVr0;
			C.FormStr0(ref k1, sStrSummary, " U@G1@ = ", " P@f@ / V@r@ = ", C.StrFormu("  Pf / Vr =",
			new string[]{"Pf", "Vr"},
			new float[]{fAf00, fVr0},
			new int[]{1, 1}, 2), C.Format0(fon110, 2));
			if (fon110 > fUR0)
			{
				fUR0 = fon110;
			}
		}
		// Welded tab only. The three-sided weld (two lengths wp and one L) is treated as a line
		// group with centroid offset x0 = wp²/(2wp + L). For example, wp = 200 and L = 300 give
		// about 57 mm, so xe = a + wp - x0 ≈ 143 mm with a = 0.
		if (iBoltNum < 1)
		{
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, "  # Welding between Shear Tab and Beam:#");
			float fPCThr24 = fz6 * fz6 / (2f * fz6 + fz41);
			float fma_2 = fa0 + fz6 - fPCThr24;
			C.FormStr0(ref k1, sStrSummary, " x@0@ = ", " w@p@ . w@p@ / (2 w@p@ + L) = ", C.StrFormu(" wp x wp / (2 x wp + L) =",
			new string[]{"wp", "L"},
			new float[]{fz6, fz41},
			new int[2], 2), C.Format0(fPCThr24, 0), " mm");
			C.FormStr0(ref k1, sStrSummary, " x@e@ = ", " a + w@p@ - x@0@ = ", C.StrFormu(" a + wp - x0 =",
			new string[]{"wp", "x0", "a"},
			new float[]{fz6, fPCThr24, fa0},
			new int[3], 3), C.Format0(fma_2, 0), " mm");
			// Direct shear per mm of weld Rfv = Vfy/(2wp + L), in kN/mm. The torsion is Tw =
			// Vfy·xe in kN·mm.
			float fo10 = fV10 / (2f * fz6 + fz41);
			C.FormStr0(ref k1, sStrSummary, " R@fv@ = ", " V@fy@ / (2 w@p@ + L) = ", C.StrFormu(" Vfy / (2 x wp + L) =",
			new string[]{"Vfy", "wp", "L"},
			new float[]{fV10, fz6, fz41},
			new int[]{1, 0, 0}, 3), C.Format0(fo10, 2), " kN/mm");
			float fma_00 = fV10 * fma_2;
			C.FormStr0(ref k1, sStrSummary, " Torsion: T@w@ = ", " V@fy@ . x@e@ = ", C.StrFormu(" Vfy x Xe =",
			new string[]{"Vfy", "Xe"},
			new float[]{fV10, fma_2},
			new int[]{1, 0}, 2), C.Format0(fma_00, 1), " kN.mm");
			// Ip is the polar moment of the weld lines taken as unit width, hence the mm³ label.
			float fplate_gross_Mx100 = (8f * Pow0(fz6, 3f) + 6f * fz6 * fz41 * fz41 + Pow0(fz41, 3f)) / 12f - Pow0(fz6, 4f) / (2f * fz6 + fz41);
			C.FormStr0(ref k1, sStrSummary, " I@p@ = ", " (8 w@p@^3^ + 6 w@p@ .L^2^ + L^3^)/12 - w@p@^4^ / (2 w@p@ + L) = ", C.StrFormu(" (8 x wp^3^ + 6 x wp x L^2^ + L^3^) / 12 - wp^4^ / (2 x wp + L) =",
			new string[]{"wp", "L"},
			new float[]{fz6, fz41},
			new int[2], 2), C.Format0(fplate_gross_Mx100, 1), " mm^3^");
			// At the far corner, Rfx uses the L/2 lever plus |Pf| spread over the total weld
			// length, and Rfy uses the wp - x0 lever.
			float fPCThr8 = fma_00 * (fz41 / 2f) / fplate_gross_Mx100 + Mathf.Abs(fAf00) / (2f * fz6 + fz41);
			C.FormStr0(ref k1, sStrSummary, " R@fx@ = ", " T@w@ .(L/2) / I@p@ + P@f@ /(2 w@p@ + L) = ", C.StrFormu(" Tw x (L / 2) / Ip0 + |Pf| / (2 x wp + L) =",
			new string[]{"Tw", "L", "Ip0", "wp", "Pf"},
			new float[]{fma_00, fz41, fplate_gross_Mx100, fz6, fAf00},
			new int[]{1, 0, 1, 0, 1}, 5), C.Format0(fPCThr8, 2), " kN/mm");
			float fPCThr7 = fma_00 * (fz6 - fPCThr24) / fplate_gross_Mx100;
			C.FormStr0(ref k1, sStrSummary, " R@fy@ = ", " T@w@ .(w@p@ - x@0@) / I@p@ = ", C.StrFormu(" Tw x (wp - x0) / Ip0 =",
			new string[]{"Tw", "wp", "Ip0", "x0"},
			new float[]{fma_00, fz6, fplate_gross_Mx100, fPCThr24},
			new int[]{1, 0, 1, 0}, 4), C.Format0(fPCThr7, 2), " kN/mm");
			C.FormStr0(ref k1, sStrSummary, "   * Resultant Force for Welding *");
			// Rfy and Rfv act on the same axis, so they are added before combining with Rfx.
			float fon120 = Pow0(Pow0(fPCThr8, 2f) + Pow0(fPCThr7 + fo10, 2f), 0.5f);
			C.FormStr0(ref k1, sStrSummary, " R@f@ = ", " [R@fx@^2^ + (R@fy@ + R@fv@)^2^]^0.5^ = ", C.StrFormu(" [Rfx^2^ + (Rfy + Rfv)^2^]^0.5^ =",
			new string[]{"Rfx", "Rfy", "Rfv"},
			new float[]{fPCThr8, fPCThr7, fo10},
			new int[]{2, 2, 2}, 3), C.Format0(fon120, 2), " kN/mm");
			C.FormStr0(ref k1, sStrSummary, "-");
			C.FormStr0(ref k1, sStrSummary, " * Welding Capacity* ");
			// Weld metal resistance per mm 0.67·0.67·0.707·w0·Xu/1000 (0.31737232).
			float flambda1_00 = 0.31737232f * fz8 * fXu0 / 1000f;
			C.FormStr0(ref k1, sStrSummary, " Resistance for welding metal: V@r1@ = ", " (0.67) !f!@w@. (0.707 w@0@). X@u@ = ", C.StrFormu(" 0.67 x 0.67 x (0.707 x w0) x Xu / 1,000 = ",
			new string[]{"w0", "Xu"},
			new float[]{fz8, fXu0},
			new int[2], 2), C.Format0(flambda1_00, 2), " kN/mm, *Cl. 13.13.2.2*");
			float flambda2_00;
			// Base metal uses 0.4489 = 0.67·0.67: with w0 and Fup when the weld is smaller than
			// the beam web w2, otherwise with w2 and Fu.
			if (fz8 < fz222)
			{
				flambda2_00 = 0.4489f * fz8 * Fy16 / 1000f;
				C.FormStr0(ref k1, sStrSummary, "  Resistance for fusion face of base metal: V@r2@ = ", " (0.67) !f!@w@. w@0@. F@up@ = ", C.StrFormu(" 0.67 x 0.67 x w0 x Fup / 1,000 = ",
				new string[]{"Fup", "w0"},
				new float[]{Fy16, fz8},
				new int[2], 2), C.Format0(flambda2_00, 2), " kN/mm, *Cl. 13.13.2.2*");
			}
			else
			{
				flambda2_00 = 0.4489f * fz222 * Fy13 / 1000f;
				C.FormStr0(ref k1, sStrSummary, "  Resistance for fusion face of base metal: V@r2@ = ", " (0.67) !f!@w@. w@2@. F@u@ = ", C.StrFormu(" 0.67 x 0.67 x w2 x Fu / 1,000 = ",
				new string[]{"Fu", "w2"},
				new float[]{Fy13, fz222},
				new int[2], 2), C.Format0(flambda2_00, 2), " kN/mm, *Cl. 13.13.2.2*");
			}
			// Vr is the smaller of the weld metal and base metal values, and Rf/Vr joins fUR0.
			fVr0 = flambda1_00;
			if (flambda2_00 < fVr0)
			{
				fVr0 = flambda2_00;
			}
			C.FormStr0(ref k1, sStrSummary, " V@r@ = ", " Min. [ V@r1@,  V@r2@ ] = ", C.StrFormu(" Min. [ Vr1,  Vr2 ] = ",
			new string[]{"Vr1", "Vr2"},
			new float[]{flambda1_00, flambda2_00},
			new int[]{2, 2}, 2), C.Format0(fVr0, 2), " kN/mm");
			fUno0 = fon120 / fVr0;
			C.FormStr0(ref k1, sStrSummary, " R@f@ / V@r@ = ", C.StrFormu("Rf / Vr =",
			new string[]{"Rf", "Vr"},
			new float[]{fon120, fVr0},
			new int[]{2, 2}, 2), C.Format0(fUno0, 2));
			if (fUno0 > fUR0)
			{
				fUR0 = fUno0;
			}
		}
		// Reached only when the Von Mises exits were not taken. The governing ratio goes to
		// inSESTabUR, and Commons.ReportString0 turns the first k1 rows into strReport0.
		inSESTabUR.text = C.Format0(fUR0, 2).ToString();
		strReport0 = C.ReportString0(k1, sStrSummary);
		sStrSummary = null;
		view0 = null;
		C = null;
	}
}
