/*
 * Checks one shear-tab connection between a beam and its supporting column or girder and writes a
 * step-by-step calculation report. STabS16 reads the selected tab's members, geometry and
 * materials from the per-tab STab* arrays and the View model, and picks the beam end forces. It
 * then runs dimension, eccentricity, section-property, bolt, plate, weld and supporting-member
 * checks in a fixed order. Every printed row is appended through Commons.FormStr0 to one shared
 * buffer using one running row counter. Each unity ratio raises a running maximum, which goes to
 * inSTabUR at the end, and the joined report goes to strReport0.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ShearTab : MonoBehaviour
{
	/// <summary>
	/// Works in one pass and returns nothing; results go to inSTabUR, strReport0, txtMessage or the
	/// alert panel. Lengths are in mm, stresses in MPa and forces in kN. Divisions by 1000 or 10^6
	/// turn N and N·mm into kN and kN·m. Most values are both computed and printed next to each
	/// other, so a change to a formula must be matched in the straa text, the symbol and value
	/// arrays and the printed label, or the report will disagree with the result.
	/// </summary>
	public void STabS16()
	{
		// The View component on the main camera holds the structural model: member ids, section
		// tables, materials and end forces. Every lookup of the form s.X[s.MSection[m] - 1] treats
		// section numbers as 1-based.
		View s = GameObject.Find("Main Camera").GetComponent<View>();

		// ReadInfoSelSTab gives the selected tab id, and i0 is its position in the STab* arrays.
		// Every per-tab value below (beam, support, end, side, cover plate, bolted flag, geometry,
		// materials) is read at that same index.
		int id0 = ReadInfoSelSTab();
		int i0 = STabID.IndexOf(id0);
		// A non-positive id means no tab is selected, so the method stops with a message before
		// any per-tab array is indexed with i0.
		if (id0 <= 0) { txtMessage.text = "please select shear tab connection first.."; s = null; return; }
		// idm and idc are member ids, endj0 picks which beam end carries the tab, unw0 encodes the
		// tab side(s), icp > 0 means a cover plate or stiffener arrangement, and ubolt0 > 0 means
		// the tab is bolted to the beam rather than welded.
		int idm = STabBeam[i0];
		int idc = STabColumn[i0];
		int endj0 = STabEnd[i0];
		int unw0 = STabSide[i0];
		int icp = STabCPlate[i0];
		// msj and mck are the positions of the beam and the supporting member in the model's
		// member list. All section and force lookups below go through these two indices.
		int msj = s.MemID.IndexOf(idm);
		int mck = s.MemID.IndexOf(idc);
		int ubolt0 = STabBolted[i0];
		// Only W or C beams pass. Supports may also be HSS, in which case the web thickness and k
		// values are never read, and the web checks further down are skipped.
		if (s.SType[s.MSection[msj] - 1] != "W" && s.SType[s.MSection[msj] - 1] != "C") { txtMessage.text = "Beam must be W or C section"; s = null; return; }
		if (s.SType[s.MSection[mck] - 1] != "W" && s.SType[s.MSection[mck] - 1] != "C" && s.SType[s.MSection[mck] - 1] != "HSS") { txtMessage.text = "Column or girder must be W, C, HSS"; s = null; return; }

		// Commons supplies the report helpers used throughout. FormStr0 gets the buffer and the
		// row counter by reference for each row. StrFormu turns a formula text into a string with
		// numbers substituted. Format0 rounds a value for display, and ReportString0 joins the
		// rows.
		Commons n = GameObject.Find("Main Camera").GetComponent<Commons>();
		// stemp, xtemp and dectemp are rebuilt before every StrFormu call and hold the symbol
		// names, their values and the decimals to show. Their lengths must equal the count passed
		// as the last argument.
		string[] stemp;
		float[] xtemp;
		int[] dectemp;
		string strformula, straa;

		// iadt is the number of rows written so far. Because every FormStr0 call advances it,
		// report rows appear exactly in call order.
		int iadt = 0;
		// Report buffer of up to 1200 rows by 5 columns. All rows of a full report must fit within
		// it.
		string[,] Formulatemp = new string[1200, 5];
		// urMax holds the largest unity ratio seen so far. Each check compares its ratio against
		// it, and it is the only result published to inSTabUR.
		float urMax = 0f;
		float tMax;
		float eb = 0f;
		float eps, epw, ew, ag, ry, sx, sy;
		float an = 0f;
		float snx = 0f;
		float sny = 0f;
		float mfx, mfy, mrx, mry, mpy, tj, ix, iy, mUlt, cr, u1x, u1y, xm, ym, sumXY, rfx, rfy, rh, ratio;
		float vrb1, vrb2, vrb3, vrb4, vrb5, vrb, vfb, lambda, fs, slend, cex, cey, mrx0, tr, agv, ant, vf, vr, vr1, vr2;
		// The block-shear (ud) and line-rupture (ue) terms start at 0, so the combined sums ud3
		// and ue5 add nothing for a part that was skipped.
		float ud1 = 0f;
		float ud2 = 0f;
		float ud3 = 0f;
		float ue1 = 0f;
		float ue2 = 0f;
		float ue3 = 0f;
		float ue4 = 0f;
		float ue5 = 0f;
		float lenWeld, fa1, fa2, fa3, fsx, fsy;
		float d1, b1, t1, k1, w1, d2, b2, t2, w2, k2, fy, fu, w0;
		// numVline is the count of vertical bolt lines. It stays 0 for welded tabs, where the
		// bolt-group formulas that divide by it are never reached.
		int numVline = 0;
		int nBolt, ns;
		float d0, pitch, gauge, fub, tp, lenPL;
		float lev = 0f;
		float a0 = 0f;
		float aDist = 0f;
		float leh = 0f;
		float ts = 0f;
		float fyp, fup, vfx, vfy, pf;
		// dHole stays 0 for welded tabs, since it is only set inside the bolted net-section step.
		// leh2 is likewise only set for bolted tabs.
		float dHole = 0f;
		float leh2 = 0f;

		// Beam yield strength comes from the material table through the beam section's 1-based
		// material number. Plate, bolt and weld strengths use the tab's own 1-based material
		// indices. Tensile strengths fu and fup are fixed at 450 MPa, and es is the steel modulus
		// in MPa.
		fy = s.Fy[s.MatType[s.MSection[msj] - 1] - 1];
		fu = 450f;
		fyp = s.Fy[STabMatPL[i0] - 1];
		fup = 450f;
		fub = s.Fy[STabMatBolt[i0] - 1];
		float xu = s.Fy[STabMatWeld[i0] - 1];
		float es = 200000f;

		// Supporting-member dimensions carry subscript 1 in the report. For HSS, w1 and k1 stay 0
		// because those section entries are not read.
		d1 = s.ds[s.MSection[mck] - 1].Value;
		b1 = s.bs[s.MSection[mck] - 1].Value;
		t1 = s.ts[s.MSection[mck] - 1].Value;
		k1 = 0f;
		w1 = 0f;
		if (s.SType[s.MSection[mck] - 1] != "HSS")
		{
			w1 = s.ws[s.MSection[mck] - 1].Value;
			k1 = s.Ks[s.MSection[mck] - 1];
		}
		// Beam dimensions carry subscript 2. The web thickness w2 drives beam bearing, tear-out,
		// block rupture and the weak-axis eccentricity.
		d2 = s.ds[s.MSection[msj] - 1].Value;
		b2 = s.bs[s.MSection[msj] - 1].Value;
		t2 = s.ts[s.MSection[msj] - 1].Value;
		w2 = s.ws[s.MSection[msj] - 1].Value;
		k2 = s.Ks[s.MSection[msj] - 1];
		// Tab geometry: tp is the thickness, wp the width, lenPL the length L, w0 the support weld
		// size, and a0 the distance to the first bolt line. d0 is the bolt diameter, or the
		// beam-weld size for welded tabs. Also read here are the gauge, pitch, stiffener thickness
		// ts and bolts per line.
		tp = STabte[i0];
		float wp = STabXe[i0];
		lenPL = STabZe[i0];
		w0 = STabw0[i0];
		a0 = STaba[i0];
		d0 = STabdb[i0];
		gauge = STabg[i0];
		pitch = STabp[i0];
		ts = STabts[i0];
		nBolt = STabn[i0];
		// The plate length left after the bolt pitches is split equally top and bottom. For
		// example, L = 230, n = 3 and s = 75 give (230 - 150) / 2 = 40 mm.
		lev = (lenPL - (nBolt - 1) * pitch) / 2f;
		// With a cover plate the horizontal edge distance is a stored input. Otherwise it is the
		// tab width left after a0 and the gauge, halved. For example, wp = 150, a0 = 60 and g = 0
		// give 45 mm.
		if (icp > 0)
		{
			leh = STabLeh[i0];
		}
		else
		{
			leh = (wp - a0 - gauge) / 2f;
		}
		// Takes the beam end forces at the connected end. Shears become magnitudes, but the axial
		// force keeps its sign, because the sign later selects the compression or tension branch.
		if (endj0 == 1)
		{
			vfx = Mathf.Abs(s.MVx1[msj]);
			vfy = Mathf.Abs(s.MVy1[msj]);
			pf = s.MAxial1[msj];
		}
		else
		{
			vfx = Mathf.Abs(s.MVx2[msj]);
			vfy = Mathf.Abs(s.MVy2[msj]);
			pf = s.MAxial2[msj];
		}
		// Near-zero loads become 10 kN, so the ratios and the weld-angle division by Fsy always
		// have a nonzero load. The replacement axial force is positive, so a connection with no
		// axial force is checked on the tension path.
		if (Mathf.Abs(pf) < View.zero0) { pf = 10f; }
		if (vfy < View.zero0) { vfy = 10f; }
		int actionflag = 0;
		int ibcNote = 1, ibcForce = 1;
		float mum, mvm;
		int mipSW;
		// CkBCInter checks the beam-support pairing and sets actionflag. In the report below, 3
		// means a girder support, 2 a column web and any other value a column flange. It also
		// writes endj0 and straa. A false return ends the method before any report row is written.
		if (!CkBCInter(idm, idc, icp, out endj0, out mum, out mvm, out mipSW, out ibcNote, out ibcForce, out actionflag, out straa)) { s = null; return; }
		// A cover plate is accepted only when the support is a girder (actionflag 3).
		if (actionflag < 3 && icp > 0)
		{
			s.txtAlert.text = "Cover plate only for Beam to Beam Shear Tab Connection";
			s.AlertPanel.SetActive(true);
			s = null; return;
		}

		// The Given section echoes every input. iadt is 0 here, so this title becomes the first
		// report row.
		n.FormStr0(ref iadt, Formulatemp, "#Shear Tab Connection#  *Reference: CSA S16-09* ");
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, "#Given:#");
		n.FormStr0(ref iadt, Formulatemp, "-");
		if (actionflag == 3)
		{
			n.FormStr0(ref iadt, Formulatemp, "  *Girder:*  M-" + idc.ToString() + "  ", s.SShape[s.MSection[mck] - 1]);
		}
		else
		{
			n.FormStr0(ref iadt, Formulatemp, "  *Column:*  M-" + idc.ToString() + "  " + s.SShape[s.MSection[mck] - 1]);
			if (actionflag == 2)
			{
				n.FormStr0(ref iadt, Formulatemp, " Shear tab welded to Web of Column");
			}
			else
			{
				n.FormStr0(ref iadt, Formulatemp, " Shear tab welded to Flange of Column");
			}
		}
		// Section dimensions are printed with ToString rather than Format0, so they appear with
		// whatever digits the stored value has.
		n.FormStr0(ref iadt, Formulatemp, "     Height:   d@1@ = ", d1.ToString(), " mm");
		n.FormStr0(ref iadt, Formulatemp, "     Width of flange:   b@1@ = ", b1.ToString(), " mm");
		n.FormStr0(ref iadt, Formulatemp, "     Thick. of flange:   t@1@ = ", t1.ToString(), " mm");
		if (s.SType[s.MSection[mck] - 1] != "HSS")
		{
			n.FormStr0(ref iadt, Formulatemp, "     Thick. of web:   w@1@ = ", w1.ToString(), " mm");
			n.FormStr0(ref iadt, Formulatemp, "     k@1@ = ", k1.ToString(), " mm");
		}
		n.FormStr0(ref iadt, Formulatemp, "- ");
		n.FormStr0(ref iadt, Formulatemp, "  *Beam:*  M-" + idm.ToString() + " " + s.SShape[s.MSection[msj] - 1]);
		n.FormStr0(ref iadt, Formulatemp, "     Height:   d@2@ = ", d2.ToString(), " mm");
		n.FormStr0(ref iadt, Formulatemp, "     Width of flange:   b@2@ = ", b2.ToString(), " mm");
		n.FormStr0(ref iadt, Formulatemp, "     Thick. of web:   w@2@ = ", w2.ToString(), " mm");
		n.FormStr0(ref iadt, Formulatemp, "     Thick. of flange:   t@2@ = ", t2.ToString(), " mm");
		n.FormStr0(ref iadt, Formulatemp, "     k@2@ = ", k2.ToString(), " mm");
		n.FormStr0(ref iadt, Formulatemp, "-");

		n.FormStr0(ref iadt, Formulatemp, "  *Strength of Girder, Column, and Beam:*  ");
		n.FormStr0(ref iadt, Formulatemp, "     Specified minimum yield strength:   F@y@ = ", fy.ToString(), " MPa");
		n.FormStr0(ref iadt, Formulatemp, "     Tensile strength:   F@u@ = ", fu.ToString(), " MPa");
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, "  *Welding:*  ");
		n.FormStr0(ref iadt, Formulatemp, "     Weld size between shear tab and supporting member:   w@0@ = ", w0.ToString(), " mm");
		n.FormStr0(ref iadt, Formulatemp, "-");
		// For bolted tabs, any positive gauge means two vertical bolt lines and a zero gauge means
		// one. For welded tabs, d0 is reported as the weld size to the beam instead of a bolt
		// diameter.
		if (ubolt0 > 0)
		{
			n.FormStr0(ref iadt, Formulatemp, "  *Bolts:*  ");
			n.FormStr0(ref iadt, Formulatemp, "     Diameter:   d@0@ = ", d0.ToString(), " mm");
			n.FormStr0(ref iadt, Formulatemp, "     Pitch:      s = ", pitch.ToString(), " mm");
			n.FormStr0(ref iadt, Formulatemp, "     Number bolts of one line:   n = ", nBolt.ToString());
			if (gauge > 0f)
			{
				n.FormStr0(ref iadt, Formulatemp, "  Gauge (two lines of bolts):      g = ", gauge.ToString(), " mm");
			}
			if (gauge > 0f) { numVline = 2; } else { numVline = 1; }
			n.FormStr0(ref iadt, Formulatemp, "   No. of vertical lines of bolts:  c@b@ = ", numVline.ToString());
			n.FormStr0(ref iadt, Formulatemp, "   Tensile strength:      F@ub@ = ", fub.ToString(), " MPa");
		}
		else
		{
			n.FormStr0(ref iadt, Formulatemp, "    Weld size between tab and supported member:   D@w@ = ", d0.ToString(), " mm");
		}
		n.FormStr0(ref iadt, Formulatemp, "-");

		n.FormStr0(ref iadt, Formulatemp, "  *Shear Tab Plate:*  ");
		// unw0 == 3 puts tabs on both sides of the beam web. ns = 2 then splits the connection
		// forces between two plates in most checks and doubles per-bolt shear, bearing and
		// tear-out resistances on the tab.
		if (unw0 == 3)
		{
			ns = 2;
			n.FormStr0(ref iadt, Formulatemp, "Shear Tabs at two sides of beam web, n@s@ = 2");
		}
		else
		{
			ns = 1;
			n.FormStr0(ref iadt, Formulatemp, "Shear Tab at one side of beam web, n@s@ = 1");
		}
		n.FormStr0(ref iadt, Formulatemp, "  Thickness:   t@p@ = ", tp.ToString(), " mm");
		n.FormStr0(ref iadt, Formulatemp, "  Length:   L = ", lenPL.ToString(), " mm");
		n.FormStr0(ref iadt, Formulatemp, "  width:   w@p@ = ", wp.ToString(), " mm");
		// Bolted geometry: the distance a from the weld line to the first bolt line sets every
		// eccentricity used below, so each support case must assign aDist.
		if (ubolt0 > 0)
		{
			straa = " [L - (n - 1) x s] / 2 = ";
			stemp = new string[] { "L", "n", "s" };
			xtemp = new float[] { lenPL, nBolt, pitch };
			dectemp = new int[] { 0, 0, 0 };
			// StrFormu fills the symbols named in stemp inside straa with the values in xtemp, at
			// the decimals in dectemp. The final argument is the symbol count and must equal the
			// array lengths.
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " Vertical bolt edge distance of plate: L@ev@ = ", " [L - (n - 1).s] / 2 = ", strformula,
			n.Format0(lev, 1), " mm");
			if (icp > 0)
			{
				n.FormStr0(ref iadt, Formulatemp, " Horizontal bolt edge distance of plate:   L@eh@ = ", n.Format0(leh, 0), " mm");
				// With a cover plate, the beam's horizontal edge distance is the first-bolt
				// distance less 10 mm, so a0 = 60 gives 50 mm. leh2 governs beam-web tear-out and
				// beam block rupture later.
				leh2 = a0 - 10f;
				n.FormStr0(ref iadt, Formulatemp, " Horizontal bolt edge distance for beam:   L@eh2@ = a@0@ - 10 = ", leh2.ToString(), " mm");
				n.FormStr0(ref iadt, Formulatemp, " Distance between edge of girder and first line of bolts:   a@0@ = ", a0.ToString(), " mm");
				// With a cover plate, a is the tab width left after the gauge and both edge
				// distances. For example, wp = 250, g = 75 and Leh = 40 give 95 mm.
				aDist = wp - gauge - 2f * leh;
				n.FormStr0(ref iadt, Formulatemp, " Distance between stiffener bolts and first line of bolts:   a = w@p@ - g - 2 L@eh@ = ",
					aDist.ToString(), " mm");
			}
			else
			{
				n.FormStr0(ref iadt, Formulatemp, " Distance between edge of column/girder and first line of bolts:   a@0@ = ", a0.ToString(), " mm");
				// For a girder the tab weld sits on the girder web, so half the flange width less
				// half the web thickness is added to a0. For example, a0 = 60, b1 = 200 and w1 =
				// 10 give 155 mm.
				if (actionflag == 3)
				{
					aDist = a0 + b1 / 2f - w1 / 2f;
					straa = " a8 + b1 / 2 - w1 / 2 =";
					stemp = new string[] { "a8", "b1", "w1" };
					xtemp = new float[] { a0, b1, w1 };
					dectemp = new int[] { 0, 0, 1 };
					strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
					n.FormStr0(ref iadt, Formulatemp, " Distance between welds and first line of bolts:   a = a@0@ + b@1@ / 2 - w@1@ / 2 = ",
						aDist.ToString(), " mm");
				}
				else
				{
					// For a column support the weld is at the support face, so a equals a0.
					aDist = a0;
					n.FormStr0(ref iadt, Formulatemp, " Distance between welds and first line of bolts:   a = a@0@ = ", aDist.ToString(), " mm");
				}
				// Same 10 mm reduction as in the cover-plate case. Here Leh comes from the width
				// formula shown in the printed row, not from a stored value.
				leh2 = a0 - 10f;
				n.FormStr0(ref iadt, Formulatemp, " Horizontal bolt edge distance for beam:   L@eh2@ = a@0@ - 10 = ", leh2.ToString(), " mm");
				straa = " [wp - a8 - g] / 2 = ";
				stemp = new string[] { "wp", "a8", "g" };
				xtemp = new float[] { wp, a0, gauge };
				dectemp = new int[] { 0, 0, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, " Horizontal bolt edge distance of plate:   L@eh@ = (w@p@ - a@0@ - g) / 2 = ", n.Format0(leh, 0), " mm");
			}
		}
		else if (actionflag == 3 || actionflag == 2)
		{
			// For welded tabs on a girder or a column web, a runs from the weld to the beam end:
			// half the flange width, less half the web, plus a 10 mm gap. For example, b1 = 200
			// and w1 = 10 give 105 mm. Flange supports use only the 10 mm gap.
			aDist = b1 / 2f - w1 / 2f + 10f;
			straa = " b1 / 2 - w1 / 2 + 10 =";
			stemp = new string[] { "b1", "w1" };
			xtemp = new float[] { b1, w1 };
			dectemp = new int[] { 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " Distance between welds and end of beam:   a = b@1@ / 2 - w@1@ / 2 + 10 = ", aDist.ToString(), " mm");
		}
		else
		{
			aDist = 10f;
			n.FormStr0(ref iadt, Formulatemp, " Distance between welds and end of beam:   a = ", aDist.ToString(), " mm");
		}
		// The stiffener thickness is only meaningful, and only printed, for cover-plate tabs.
		if (icp > 0)
		{
			n.FormStr0(ref iadt, Formulatemp, " Stiffener thickness:   t@s@ = ", ts.ToString(), " mm");
		}
		n.FormStr0(ref iadt, Formulatemp, " Specified minimum yield strength of plates and stiffener:   F@yp@ = ", fyp.ToString(), " MPa");
		n.FormStr0(ref iadt, Formulatemp, " Tensile strength of plates and stiffener:   F@up@ = ", fup.ToString(), " MPa");
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, "  *Loading:*");
		// When s.blLicense is false, the vertical shear and axial force are overwritten with 80
		// and 50 kN and an alert is shown. All printed loads and results then use these values,
		// and the positive 50 kN sends the check down the tension path.
		if (!s.blLicense)
		{
			vfy = 80f;
			pf = 50f;
			s.txtAlert.text = "for demo version, some loadings are default, Please purchase the license...";
			s.AlertPanel.SetActive(true);
		}
		n.FormStr0(ref iadt, Formulatemp, "  Factored horizontal shear force (in weak axis):   V@fx@ = ", n.Format0(vfx, 1), " kN");
		n.FormStr0(ref iadt, Formulatemp, "  Factored vertical shear force (in strong axis):   V@fy@ = ", n.Format0(vfy, 1), " kN");
		n.FormStr0(ref iadt, Formulatemp, "  Factored axis force(Tension +):   P@f@ = ", n.Format0(pf, 1), " kN");
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, "#Results:#");
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, " * Assume:  flexible support (conservative approach) *  ");
		float ut, vr3;
		// Bolted tabs only: a plate thickness limit derived from the bolt group's moment capacity
		// is printed for comparison with tp. It does not enter urMax.
		if (ubolt0 > 0)
		{
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Dimension Check:#");
			// mFnv is 0.45 times the bolt strength, in MPa. GetC1 supplies the group coefficient
			// shown as C', from the line count, gauge, bolts per line and pitch.
			float mFnv = 0.45f * fub;
			straa = "  0.45 x Fub =";
			stemp = new string[] { "Fub" };
			xtemp = new float[] { fub };
			dectemp = new int[] { 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 1);
			n.FormStr0(ref iadt, Formulatemp, "  Nominal shear stress:  F@nv@ = ", " 0.45 F@ub@ = ", strformula, n.Format0(mFnv, 0), " MPa ");
			float mMax;
			float cPrime = GetC1(numVline, gauge, nBolt, pitch);
			n.FormStr0(ref iadt, Formulatemp, " C' = &Sigma; {l@i@[1 - e<sup>(-10 l@i@ (0.34)/l@max@)</sup> ]^0.55^ } =",
										  n.Format0(cPrime, 1), " mm, *AISC 14th Edition, P7-19 * ");
			// Mmax, in N·mm, is 1.25 Fnv times one bolt's area times C', divided by 0.9. tmax = 6
			// Mmax / (Fyp L^2) is the thickness whose elastic moment at Fyp just equals Mmax.
			mMax = 1.25f * mFnv * (3.14f * Pow0(d0, 2f) / 4f) * cPrime / 0.9f;
			straa = " 1.25 x Fnv x (3.14 x d0^2^ / 4) x C1 / 0.9 =";
			stemp = new string[] { "Fnv", "d0", "C1" };
			xtemp = new float[] { mFnv, d0, cPrime };
			dectemp = new int[] { 0, 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " M@max@ = ", " 1.25 F@nv@ .(!p! . d@0@^2^/4). C' / 0.9 = ", strformula,
						  n.Format0(mMax, 1), " N.mm, *AISC 13th Edition, P10-104* ");
			tMax = 6f * mMax / (fyp * Pow0(lenPL, 2f));
			straa = " 6 x Mm / (Fyp x L^2^) =";
			stemp = new string[] { "Mm", "L", "Fyp" };
			xtemp = new float[] { mMax, lenPL, fyp };
			dectemp = new int[] { 1, 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " Maximum thickness of plate: t@max@ = ", " 6 M@max@ / (F@yp@ . L^2^) = ",
						  strformula, n.Format0(tMax, 1), " mm");
		}
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, "  #Calculate Eccentricities:#");
		// eb is the bolt-group lever arm and adds half the gauge for two lines, so a = 60 and g =
		// 75 give 97.5 mm. eps is the plate strong-axis arm: a for bolted tabs and a + wp / 2 for
		// welded ones. ew is the support weld arm and is always a.
		if (ubolt0 > 0)
		{
			if (gauge > 0f)
			{
				eb = aDist + gauge / 2f;
				straa = " a + g / 2 = ";
				stemp = new string[] { "a", "g" };
				xtemp = new float[] { aDist, gauge };
				dectemp = new int[] { 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, "   Flexible support bolt group eccentricity (two lines of bolts): e@b@ = ",
							  " a + g/2 = ", strformula, n.Format0(eb, 1), " mm");
			}
			else
			{
				eb = aDist;
				n.FormStr0(ref iadt, Formulatemp, " Flexible support bolt group eccentricity: e@b@ = a = ",
							  n.Format0(eb, 1), " mm");
			}
			eps = aDist;
			n.FormStr0(ref iadt, Formulatemp, " Connection plate strong axis eccentricity: e@ps@ = a = ", n.Format0(eps, 1), " mm");
		}
		else
		{
			eps = aDist + wp / 2f;
			n.FormStr0(ref iadt, Formulatemp, " Connection plate strong axis eccentricity: e@ps@ = a + w@p@ / 2 = ", n.Format0(eps, 1), " mm");
		}
		ew = aDist;
		n.FormStr0(ref iadt, Formulatemp, " Fillet weld eccentricity:  e@w@ = a = ", n.Format0(ew, 1), " mm");
		// epw is the weak-axis lever arm of the axial force. It is zero when the listSide
		// selection is index 2; otherwise it is half of the beam web plus tab thickness, so w2 = 8
		// and tp = 10 give 9 mm.
		if (listSide.value == 2) { epw = 0f; n.FormStr0(ref iadt, Formulatemp, " for double shear tab, connection plate weak axis eccentricity:  e@pw@ = 0"); }
		else
		{
			epw = (w2 + tp) / 2f;
			straa = " (w2 + tp) / 2 = ";
			stemp = new string[] { "w2", "tp" };
			xtemp = new float[] { w2, tp };
			dectemp = new int[] { 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " for one shear tab, connection plate weak axis eccentricity:  e@pw@ = ",
				" (w@2@ + t@p@) / 2 = ", strformula, n.Format0(epw, 1), " mm");
		}
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, "  #Calculate Connection Plate Gross Area Properties:#");
		// Gross plate properties. ry = tp / 3.464 is tp / sqrt(12), the weak-axis radius of
		// gyration of a rectangle; tp = 10 gives about 2.9 mm.
		ag = tp * lenPL;
		ry = tp / 3.464f;
		straa = " tp x L = ";
		stemp = new string[] { "tp", "L" };
		xtemp = new float[] { tp, lenPL };
		dectemp = new int[] { 0, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, "   Gross area: A@g@ = ",
			" t@p@ . L = ", strformula, n.Format0(ag, 1), " mm^2^");
		straa = " tp / 3.464 = ";
		stemp = new string[] { "tp" };
		xtemp = new float[] { tp };
		dectemp = new int[] { 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 1);
		n.FormStr0(ref iadt, Formulatemp, "   Radius of gyration about weak axis: r@y@ = ", " t@p@ / (12)^0.5^ = ", strformula, n.Format0(ry, 1), " mm");
		// J uses the thin-rectangle series L tp^3 / 16 [16/3 - 3.36 (tp/L)(1 - tp^4 / (12 L^4))].
		// Ix and Iy are plain rectangle second moments, all in mm^4. J and Iy feed the
		// lateral-torsional moment Mu.
		tj = lenPL * Pow0(tp, 3f) / 16f * (16f / 3f - 3.36f * tp / lenPL * (1f - Pow0(tp, 4f) / 12f / Pow0(lenPL, 4f)));
		ix = tp * Pow0(lenPL, 3f) / 12f;
		iy = lenPL * Pow0(tp, 3f) / 12f;
		straa = " L x tp^3^/16 x {16/3 - 3.36 (tp / L) x [1 - tp^4^ / (12 x L^4^)]} = ";
		stemp = new string[] { "tp", "L" };
		xtemp = new float[] { tp, lenPL };
		dectemp = new int[] { 0, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, "   Torsional constant: J = ",
			" L . t@p@^3^/16 .{16/3 - 3.36 (t@p@ / L).[1 - t@p@^4^ / (12 L^4^)]} = ", strformula, n.Format0(tj, 2), " mm^4^");
		straa = " tp x L^3^ / 12 = ";
		stemp = new string[] { "tp", "L" };
		xtemp = new float[] { tp, lenPL };
		dectemp = new int[] { 0, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, "   Moment inertia of strong axis: I@x@ = ",
			" t@p@ . L^3^ / 12 = ", strformula, n.Format0(ix, 1), " mm^4^");
		straa = " L x tp^3^ / 12 = ";
		stemp = new string[] { "tp", "L" };
		xtemp = new float[] { tp, lenPL };
		dectemp = new int[] { 0, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, "   Moment inertia of weak axis: I@y@ = ",
			" L . t@p@^3^ / 12 = ", strformula, n.Format0(iy, 1), " mm^4^");

		// Sx = tp L^2 / 6 resists the vertical-shear moment Mfx, and Sy = L tp^2 / 6 resists the
		// weak-axis moment Mfy. For tp = 10 and L = 230 these are 88,167 and 3,833 mm^3.
		sx = tp * Pow0(lenPL, 2f) / 6f;
		sy = lenPL * Pow0(tp, 2f) / 6f;
		straa = " tp x L^2^ / 6 = ";
		stemp = new string[] { "tp", "L" };
		xtemp = new float[] { tp, lenPL };
		dectemp = new int[] { 0, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, "   Strong axis section modulus: S@x@ = ",
			" t@p@ . L^2^ / 6 = ", strformula, n.Format0(sx, 1), " mm^3^");
		straa = " L x tp^2^ / 6 = ";
		stemp = new string[] { "tp", "L" };
		xtemp = new float[] { tp, lenPL };
		dectemp = new int[] { 0, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, "   Weak axis section modulus: S@y@ = ",
			" L . t@p@^2^ / 6 = ", strformula, n.Format0(sy, 1), " mm^3^");

		if (ubolt0 > 0)
		{
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  #Calculate Connection Plate Net Area Properties#");
			// Net section: each hole counts as d0 + 2 mm, so d0 = 20 gives 22 mm. An removes the n
			// holes of one line, so tp = 10, L = 230 and n = 3 give 10 × (230 - 66) = 1640 mm^2.
			dHole = d0 + 2f; // effective hole diameter
			an = tp * (lenPL - nBolt * dHole);
			straa = " d0 + 2 = ";
			stemp = new string[] { "d0" };
			xtemp = new float[] { d0 };
			dectemp = new int[] { 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 1);
			n.FormStr0(ref iadt, Formulatemp, "   Effective bolt hole diameter: d@h@ = ", " d@0@ + 2 = ", strformula, n.Format0(dHole, 1), " mm");
			straa = " tp x (L - n x dh) = ";
			stemp = new string[] { "tp", "L", "n", "dh" };
			xtemp = new float[] { tp, lenPL, nBolt, dHole };
			dectemp = new int[] { 0, 0, 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
			n.FormStr0(ref iadt, Formulatemp, "   Net area: A@n@ =  ", " t@p@ . (L - n.d@h@) = ",
				strformula, n.Format0(an, 1), " mm^2^");
			// The net strong-axis modulus subtracts the holes' second moment, dh s^2 n (n^2 - 1) /
			// 12, and divides by L / 2. With tp = 10, L = 230, s = 75, n = 3 and dh = 22 it is 10
			// × (12,167,000 - 2,970,000) / 1380 ≈ 66,645 mm^3.
			snx = tp * (Pow0(lenPL, 3f) - Pow0(pitch, 2f) * nBolt * (Pow0(nBolt, 2f) - 1f) * dHole) / 6f / lenPL;
			sny = (lenPL - nBolt * dHole) * Pow0(tp, 2f) / 6f;
			straa = " tp x [L^3^ - s^2^ x n x (n^2^-1) x dh] / (6 x L) = ";
			stemp = new string[] { "tp", "L", "n", "dh", "s" };
			xtemp = new float[] { tp, lenPL, nBolt, dHole, pitch };
			dectemp = new int[] { 0, 0, 0, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
			n.FormStr0(ref iadt, Formulatemp, "   Strong axis net section modulus: S@nx@ = ",
				" t@p@ . [L^3^ - s^2^.n.(n^2^-1).d@h@] / (6 L) = ", strformula, n.Format0(snx, 1), " mm^3^");
			straa = " (L - n x dh) x tp^2^ / 6 = ";
			stemp = new string[] { "tp", "L", "n", "dh" };
			xtemp = new float[] { tp, lenPL, nBolt, dHole };
			dectemp = new int[] { 0, 0, 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
			n.FormStr0(ref iadt, Formulatemp, "   Weak axis net section modulus: S@ny@ = ",
				" (L - n . d@h@). t@p@^2^ / 6 = ", strformula, n.Format0(sny, 1), " mm^3^");
		}
		if (ubolt0 > 0)
		{
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  #Bolt Group Shear Unity Check:#");
			// Elastic bolt-group analysis. xm and ym are the distances from the group centroid to
			// the farthest bolt, so one line of three bolts at 75 mm gives xm = 0 and ym = 75.
			// SumBolt provides the polar sum shown as Σ(x^2 + y^2).
			xm = (numVline - 1) * gauge / 2f;
			straa = " (cb - 1) x g / 2 = ";
			stemp = new string[] { "cb", "g" };
			xtemp = new float[] { numVline, gauge };
			dectemp = new int[] { 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " x@m@ = ", " (c@b@ - 1) . g / 2 = ",
						 strformula, n.Format0(xm, 1), " mm");
			ym = (nBolt - 1) * pitch / 2f;
			straa = " (n - 1) x s / 2 = ";
			stemp = new string[] { "n", "s" };
			xtemp = new float[] { nBolt, pitch };
			dectemp = new int[] { 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " y@m@ = ", " (n - 1). s / 2 = ",
						 strformula, n.Format0(ym, 1), " mm");
			sumXY = SumBolt(numVline, gauge, nBolt, pitch);
			n.FormStr0(ref iadt, Formulatemp, " Sum(x^2^+y^2^) = ", n.Format0(sumXY, 1), " mm^2^");
			// The moment Vfy·eb gives the extreme bolt a horizontal share proportional to ym and a
			// vertical share proportional to xm. rfy also adds the direct shear split over all
			// cb·n bolts. For Vfy = 100, eb = 60 and a labelled sum of 11,250 mm^2, rfx = 40 kN
			// and rfy = 33.3 kN.
			rfx = vfy * eb * ym / sumXY;
			straa = " (Vfy x eb) x ym / Sumxy = ";
			stemp = new string[] { "Vfy", "ym", "Sumxy", "eb" };
			xtemp = new float[] { vfy, ym, sumXY, eb };
			dectemp = new int[] { 1, 1, 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
			n.FormStr0(ref iadt, Formulatemp, " R@fx@ = ", " (V@fy@ . e@b@). y@m@ / Sum(x^2^ + y^2^) = ",
			strformula, n.Format0(rfx, 1), " kN");

			rfy = vfy * eb * xm / sumXY + vfy / (numVline * nBolt);
			straa = " (Vfy x eb) x xm / Sumxy + Vfy / (cb x n) = ";
			stemp = new string[] { "Vfy", "xm", "Sumxy", "eb", "cb", "n" };
			xtemp = new float[] { vfy, xm, sumXY, eb, numVline, nBolt };
			dectemp = new int[] { 1, 1, 1, 1, 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 6);
			n.FormStr0(ref iadt, Formulatemp, " R@fy@ = ", " (V@fy@ . e@b@). x@m@ / Sum(x^2^ + y^2^) + V@fy@ / (c@b@ . n) = ",
			strformula, n.Format0(rfy, 1), " kN");

			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  * Horizontal axial force on one bolt * ");
			// The axial force is shared equally by every bolt and added to the horizontal moment
			// share before the resultant is taken. Because |Pf| is used, tension and compression
			// raise the bolt demand alike. Continuing the example with Pf = 10 kN, Rh = 3.3 kN and
			// Vfb ≈ 54.7 kN.
			rh = Mathf.Abs(pf) / (numVline * nBolt);
			straa = " |Pf| / (cb x n) = ";
			stemp = new string[] { "Pf", "cb", "n" };
			xtemp = new float[] { pf, numVline, nBolt };
			dectemp = new int[] { 1, 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " R@h@ = ", " P@f@ / (c@b@ . n) = ",
						 strformula, n.Format0(rh, 1), " kN");
			n.FormStr0(ref iadt, Formulatemp, "-");
			vfb = Pow0(Pow0(rfx + rh, 2f) + Pow0(rfy, 2f), 0.5f);
			straa = " [(Rfx + Rh)^2^ + Rfy^2^ ]^0.5^ = ";
			stemp = new string[] { "Rfx", "Rh", "Rfy" };
			xtemp = new float[] { rfx, rh, rfy };
			dectemp = new int[] { 1, 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " V@fb@ = ", " [(R@fx@ + R@h@)^2^ + R@fy@^2^ ]^0.5^  = ", strformula, n.Format0(vfb, 1), " kN");
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  * Bolt shear Resistance * ");
			// Per-bolt shear resistance in kN is 0.6 · 0.8 · 0.7 = 0.336, times Fub, times the
			// bolt area, times ns shear planes. With Fub = 825, d0 = 20 and ns = 1 this is 0.336 ×
			// 825 × 314.16 / 1000 ≈ 87.1 kN.
			vrb1 = ns * 0.6f * 0.8f * 1.0f * 0.7f * fub * 3.1415927f * Pow0(d0, 2f) / 4000f;
			straa = "  ns x 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
			stemp = new string[] { "Fub", "d0", "ns" };
			xtemp = new float[] { fub, d0, ns };
			dectemp = new int[] { 0, 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " Factored shear resistance per bolt:  V@rb1@ = ", " n@s@ (0.6) !f!@b@.(1) (0.7) F@ub@.!p!.d@0@^2^ / 4 = ",
				strformula, n.Format0(vrb1, 1), " kN, *Cl. 13.12.1.2* ");
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  * Plate bearing Resistance * ");
			// Tab bearing is 3 · 0.8 · tp · d0 · Fup times ns. Beam-web bearing uses the same 2.4
			// factor with w2 and Fu but no ns, because there is only one beam web.
			vrb2 = ns * 3f * 0.8f * tp * d0 * fup / 1000f;
			straa = " ns x 3 x 0.8 x tp x d0 x Fup /1,000 = ";
			stemp = new string[] { "tp", "d0", "Fup", "ns" };
			xtemp = new float[] { tp, d0, fup, ns };
			dectemp = new int[] { 1, 1, 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
			n.FormStr0(ref iadt, Formulatemp, " V@rb2@ = ", " n@s (3) !f!@br@ .t@p@. d@0@. F@up@  = ", strformula, n.Format0(vrb2, 1), " kN, *Cl. 13.12.1.2* ");
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  * Beam web bearing Resistance * ");
			vrb3 = 2.4f * w2 * d0 * fu / 1000f;
			straa = " 3 x 0.8 x w2 x d0 x Fu /1,000 = ";
			stemp = new string[] { "w2", "d0", "Fu" };
			xtemp = new float[] { w2, d0, fu };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " V@rb3@ = ", " 3!f!@br@ .w@2@. d@0@. F@u@  = ", strformula, n.Format0(vrb3, 1), " kN, *Cl. 13.12.1.2* ");
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  * Bolt Tear Out of Plate Edge * ");
			// Tab tear-out uses the vertical end distance Lev and the mean of yield and tensile
			// strength, times ns. Beam-web tear-out uses Leh2 and the beam strengths, again
			// without ns.
			vrb4 = ns * 2f * 0.6f * 0.75f * lev * tp * (fyp + fup) / 2000f;
			straa = " ns x 2 x 0.6 x 0.75 x Lev x tp x (Fyp + Fup) / 2,000 = ";
			stemp = new string[] { "tp", "Fyp", "Fup", "Lev", "ns" };
			xtemp = new float[] { tp, fyp, fup, lev, ns };
			dectemp = new int[] { 1, 0, 0, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
			n.FormStr0(ref iadt, Formulatemp, " V@rb4@ = ", " n@s (2) (0.6) !f!@u@ . L@ev@ . t@p@. (F@yp@ + F@up@)/2 = ",
				strformula, n.Format0(vrb4, 1), " kN, *Cl. 13.11* ");
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  * Bolt Tear Out of beam flange Edge * ");
			vrb5 = 2f * 0.6f * 0.75f * leh2 * w2 * (fy + fu) / 2000f;
			straa = " 2 x 0.6 x 0.75 x Leh2 x w2 x (Fy + Fu) / 2,000 = ";
			stemp = new string[] { "w2", "Fy", "Fu", "Leh2" };
			xtemp = new float[] { w2, fy, fu, leh2 };
			dectemp = new int[] { 1, 0, 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
			n.FormStr0(ref iadt, Formulatemp, " V@rb5@ = ", " 2 (0.6).!f!@u@ . L@eh2@ . w@2@. (F@y@ + F@u@)/2 = ",
			strformula, n.Format0(vrb5, 1), " kN, *Cl. 13.11* ");
			n.FormStr0(ref iadt, Formulatemp, "-");
			// The governing per-bolt resistance is the smallest of the five. Its ratio to the
			// resultant demand Vfb becomes the first value of urMax for bolted tabs.
			vrb = vrb1;
			if (vrb2 < vrb) { vrb = vrb2; }
			if (vrb3 < vrb) { vrb = vrb3; }
			if (vrb4 < vrb) { vrb = vrb4; }
			if (vrb5 < vrb) { vrb = vrb5; }
			straa = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4, Vrb5] =";
			stemp = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5" };
			xtemp = new float[] { vrb1, vrb2, vrb3, vrb4, vrb5 };
			dectemp = new int[] { 1, 1, 1, 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
			n.FormStr0(ref iadt, Formulatemp, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@] = ",
				strformula, n.Format0(vrb, 1), " kN");
			ratio = vfb / vrb;
			straa = " Vfb / Vrb =";
			stemp = new string[] { "Vfb", "Vrb" };
			xtemp = new float[] { vfb, vrb };
			dectemp = new int[] { 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " V@fb@ / V@rb@ = ", strformula, n.Format0(ratio, 2), "   ( &le; 1.0)");
			urMax = ratio;
			// Cover-plate tabs also check the bolts into the stiffener. Each bolt takes an equal
			// share of axial force and vertical shear, with no eccentric moment. Vrb2 and Vrb4 are
			// reused from the tab check above, while bolt shear, stiffener bearing and stiffener
			// tear-out are computed afresh before a new minimum is taken.
			if (icp > 0)
			{
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, "  #Bolt with Stiffener Shear Unity Check:#");
				rh = Mathf.Abs(pf) / nBolt; // axial force on bolt
				straa = " |Pf| / n = ";
				stemp = new string[] { "Pf", "n" };
				xtemp = new float[] { pf, nBolt };
				dectemp = new int[] { 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, " R@h@ = ", " P@f@ / n = ", strformula,
							 n.Format0(rh, 1), " kN");
				float rv = vfy / nBolt; // shear force on bolt
				straa = " Vfy / n = ";
				stemp = new string[] { "Vfy", "n" };
				xtemp = new float[] { vfy, nBolt };
				dectemp = new int[] { 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, " R@v@ = ", " V@fy@ / n = ", strformula,
							 n.Format0(rv, 1), " kN");
				n.FormStr0(ref iadt, Formulatemp, "-");
				vfb = Pow0(Pow0(rh, 2f) + Pow0(rv, 2f), 0.5f);
				straa = " [Rh^2^ + Rv^2^ ]^0.5^ = ";
				stemp = new string[] { "Rh", "Rv" };
				xtemp = new float[] { rh, rv };
				dectemp = new int[] { 1, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, " V@fb@ = ", " [R@h@^2^ + R@v@^2^ ]^0.5^  = ", strformula, n.Format0(vfb, 1), " kN");
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, "  * Bolt shear Resistance * ");
				vrb1 = ns * 0.6f * 0.8f * 1.0f * 0.7f * fub * 3.1415927f * Pow0(d0, 2f) / 4000f;
				straa = "  ns x 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
				stemp = new string[] { "Fub", "d0", "ns" };
				xtemp = new float[] { fub, d0, ns };
				dectemp = new int[] { 0, 0, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, " Factored shear resistance per bolt:  V@rb1@ = ", " n@s@ (0.6) !f!@b@.(1) (0.7) F@ub@.!p!.d@0@^2^ / 4 = ",
					strformula, n.Format0(vrb1, 1), " kN, *Cl. 13.12.1.2* ");
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, "  * stiffener bearing Resistance * ");
				vrb3 = 2.4f * ts * d0 * fu / 1000f;
				straa = " 3 x 0.8 x ts x d0 x Fu /1,000 = ";
				stemp = new string[] { "ts", "d0", "Fu" };
				xtemp = new float[] { ts, d0, fu };
				dectemp = new int[] { 1, 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, " V@rb3@ = ", " 3!f!@br@ .t@s@. d@0@. F@u@  = ", strformula, n.Format0(vrb3, 1), " kN, *Cl. 13.12.1.2* ");
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, "  * Bolt Tear Out of stiffener Edge * ");
				// The stiffener tear-out length is the tab width left after both edge distances,
				// the gauge and a0. It is times ns, ts and the mean of the beam's Fy and Fu.
				vrb5 = ns * 0.6f * 0.75f * (wp - 2f * leh - gauge - a0) * ts * (fy + fu) / 2000f;
				straa = " ns x 0.6 x 0.75 x (wp - 2 x Leh - g - a8) x ts x (Fy + Fu) / 2,000 = ";
				stemp = new string[] { "ts", "Fy", "Fu", "Leh", "ns", "wp", "g", "a8" };
				xtemp = new float[] { ts, fy, fu, leh, ns, wp, gauge, a0 };
				dectemp = new int[] { 1, 0, 0, 0, 0, 1, 1, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 8);
				n.FormStr0(ref iadt, Formulatemp, " V@rb5@ = ",
					" n@s@ (0.6).!f!@u@ . (W@p@ - 2L@eh@ - g- a@0@). t@s@. (F@y@ + F@u@)/2 = ", strformula, n.Format0(vrb5, 1), " kN, *Cl. 13.11* ");
				n.FormStr0(ref iadt, Formulatemp, "-");
				vrb = vrb1;
				if (vrb2 < vrb) { vrb = vrb2; }
				if (vrb3 < vrb) { vrb = vrb3; }
				if (vrb4 < vrb) { vrb = vrb4; }
				if (vrb5 < vrb) { vrb = vrb5; }
				straa = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4, Vrb5] =";
				stemp = new string[] { "Vrb1", "Vrb2", "Vrb3", "Vrb4", "Vrb5" };
				xtemp = new float[] { vrb1, vrb2, vrb3, vrb4, vrb5 };
				dectemp = new int[] { 1, 1, 1, 1, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
				n.FormStr0(ref iadt, Formulatemp, " Factored shear resistance per bolt:  V@rb@ = ", " Min. [ V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@] = ",
				strformula, n.Format0(vrb, 1), " kN");
				ratio = vfb / vrb;
				straa = " Vfb / Vrb =";
				stemp = new string[] { "Vfb", "Vrb" };
				xtemp = new float[] { vfb, vrb };
				dectemp = new int[] { 1, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, " V@fb@ / V@rb@ = ", strformula, n.Format0(ratio, 2), "   ( &le; 1.0)");
				// Only the larger of the tab and stiffener bolt ratios is kept in urMax.
				if (ratio > urMax) { urMax = ratio; }
			}
		}
		else { urMax = 0f; }
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Gross Section Unity Check:#");
		// Mfx, in kN·m, is the vertical shear times eps per plate. Mfy combines the weak-axis
		// shear on a and the axial force on epw, per plate, then divides by 2000: the 2 follows
		// the fixed-both-ends note and the 1000 converts to kN·m. For Vfx = 0, |Pf| = 10, epw = 9
		// and ns = 1, Mfy = 0.045 kN·m.
		mfx = vfy * eps / 1000f / ns;
		mfy = (vfx * aDist / ns + Mathf.Abs(pf) / ns * epw) / 2000f;
		straa = " Vfy x eps /(ns x 1,000) =";
		stemp = new string[] { "Vfy", "eps", "ns" };
		xtemp = new float[] { vfy, eps, ns };
		dectemp = new int[] { 1, 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
		n.FormStr0(ref iadt, Formulatemp, " M@fx@ = ", " V@fy@ . e@ps@ / n@s@ = ", strformula, n.Format0(mfx, 1), " kN.m");
		straa = "  (Vfx x a / ns + |Pf| / ns x epw) / 2,000 =";
		stemp = new string[] { "Vfx", "epw", "a", "Pf", "ns" };
		xtemp = new float[] { vfx, epw, aDist, pf, ns };
		dectemp = new int[] { 1, 1, 1, 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
		n.FormStr0(ref iadt, Formulatemp, " M@fy@ = ", " (V@fx@ . a / n@s@ + P@f@/n@s@ . e@pw@) / 2 = ", strformula, n.Format0(mfy, 1), " kN.m");
		n.FormStr0(ref iadt, Formulatemp, " Note:  the connection plate is assumed fixed at both ends but free to translate.");
		// Factored bending resistances use phi = 0.9 and convert N·mm to kN·m; Sy = 3833 with Fyp
		// = 350 gives Mry ≈ 1.21 kN·m. mpy is the unfactored Fyp · Sx and is the reference for the
		// lateral-torsional reduction.
		mry = 0.9f * fyp * sy / 1000000f;
		straa = " 0.9 x Fyp x Sy x 10^-6^ =";
		stemp = new string[] { "Fyp", "Sy" };
		xtemp = new float[] { fyp, sy };
		dectemp = new int[] { 0, 1 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, " M@ry@ =  ", " !f!.F@yp@ . S@y@ = ", strformula, n.Format0(mry, 1), " kN.m, *Cl. 13.5* ");
		mrx = 0.9f * fyp * sx / 1000000f;
		straa = " 0.9 x Fyp x Sx x 10^-6^ =";
		stemp = new string[] { "Fyp", "Sx" };
		xtemp = new float[] { fyp, sx };
		dectemp = new int[] { 0, 1 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, " M@rx@ = ", " !f!.F@yp@ . S@x@ = ", strformula, n.Format0(mrx, 1), " kN.m, *Cl. 13.5* ");
		n.FormStr0(ref iadt, Formulatemp, "-");
		mpy = fyp * sx / 1000000f;
		straa = " Fyp x Sx x 10^-6^ =";
		stemp = new string[] { "Fyp", "Sx" };
		xtemp = new float[] { fyp, sx };
		dectemp = new int[] { 0, 1 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, " M@py@ = ", " F@yp@ . S@x@ = ", strformula, n.Format0(mpy, 1), " kN.m, *Cl. 13.5* ");
		// Mu is computed just below as pi / a times sqrt(E Iy G J), divided by 10^6 to give kN·m,
		// with G = 77,000 MPa and the warping term dropped as this row states. Its size relative
		// to Mpy selects the formula for the reduced strong-axis resistance Mrx0.
		n.FormStr0(ref iadt, Formulatemp, " M@u@ = !w!@2@.!p!/a .[E@s@ . I@y@ . G . J + (!p! . E@s@ / L)^2^ . I@y@ . C@w@]^0.5^ , Second term is negligible.  *Cl. 13.6* ");
		// E = 200,000 MPa, G = 77,000 MPa
		mUlt = 3.1415927f / aDist * Pow0(es * iy * 77000f * tj, 0.5f) / 1000000f;
		straa = " 1 x 3.14 / a x [ Es0 x Iy x 77,000 x J]^0.5^ x 10^-6^ =";
		stemp = new string[] { "a", "Es0", "Iy", "J" };
		xtemp = new float[] { aDist, es, iy, tj };
		dectemp = new int[] { 1, 0, 1, 2 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
		n.FormStr0(ref iadt, Formulatemp, " M@u@ = ", " !w!@2@.!p!/a [ E@s@.I@y@.G.J]^0.5^ = ", strformula, n.Format0(mUlt, 1), " kN.m");
		// Above 0.67 Mpy the inelastic form 1.035 Mpy (1 - 0.28 Mpy / Mu) applies, where 1.035 is
		// 1.15 × 0.9. Otherwise Mrx0 is 0.9 Mu. Either way it is then capped at 0.9 Mpy.
		if (mUlt > 0.67f * mpy)
		{
			mrx0 = 1.035f * mpy * (1f - 0.28f * mpy / mUlt);
			straa = " 1.15 x 0.9 x Mpy x [1 - 0.28 x Mpy / Mu] =";
			stemp = new string[] { "Mpy", "Mu" };
			xtemp = new float[] { mpy, mUlt };
			dectemp = new int[] { 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " M@u@ &gt; 0.67 M@py@ ,   M@rx0@ = ", " 1.15 !f!.M@py@.[1 - 0.28 M@py@/M@u@] = ",
				strformula, n.Format0(mrx0, 1), " kN.m");
		}
		else
		{
			mrx0 = 0.9f * mUlt;
			straa = " 0.9 x Mu =";
			stemp = new string[] { "Mu" };
			xtemp = new float[] { mUlt };
			dectemp = new int[] { 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 1);
			n.FormStr0(ref iadt, Formulatemp, " M@u@ &le; 0.67 M@py@ ,   M@rx0@ = ", " 0.9 M@u@ = ",
			n.Format0(mrx0, 1), " kN.m");
		}
		if (mrx0 > 0.9f * mpy)
		{
			mrx0 = 0.9f * mpy;
			n.FormStr0(ref iadt, Formulatemp, " M@rx0@ &gt; !f! . M@py@ ,   M@rx0@ = ", " 0.9 M@py@ = ",
				n.Format0(mrx0, 1), " kN.m");
		}
		else { n.FormStr0(ref iadt, Formulatemp, " M@rx0@ &le; !f! . M@py@ "); }
		// A negative axial force means compression. Three interactions follow: cross-section,
		// overall member and lateral-torsional. Each adds |Pf| / (ns Cr) to amplified moment
		// ratios. Zero or positive axial force goes to the single tension interaction in the else
		// branch.
		if (pf < 0f)
		{
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, " * Cross Section Strength *");
			// Cross-section resistance is the yield value 0.9 Ag Fyp in kN; Ag = 2300 and Fyp =
			// 350 give 724.5 kN.
			cr = 0.9f * ag * fyp / 1000f;
			straa = " 0.9 x Ag x Fyp / 1,000 =";
			stemp = new string[] { "Ag", "Fyp" };
			xtemp = new float[] { ag, fyp };
			dectemp = new int[] { 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " C@r@ = ", " !f!. A@g@. F@yp@ = ", strformula, n.Format0(cr, 0), " kN, *Cl. 13.3* ");
			// Euler loads about both axes use a as the buckling length, and dividing by 1000 gives
			// kN. They feed the amplification factors U1.
			cex = Pow0(3.1415927f, 2f) * es * ix / Pow0(aDist, 2f) / 1000f;
			cey = Pow0(3.1415927f, 2f) * es * iy / Pow0(aDist, 2f) / 1000f;
			straa = " 3.14^2^ x Es0 x Ix / (a^2^ x 1,000) =";
			stemp = new string[] { "Es0", "Ix", "a" };
			xtemp = new float[] { es, ix, aDist };
			dectemp = new int[] { 0, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " C@ex@ = ", " !p!^2^.E.I@x@ / a^2^ = ",
					strformula, n.Format0(cex, 0), " kN");
			straa = " 3.14^2^ x Es0 x Iy / (a^2^ x 1,000) =";
			stemp = new string[] { "Es0", "Iy", "a" };
			xtemp = new float[] { es, iy, aDist };
			dectemp = new int[] { 0, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " C@ey@ = ", " !p!^2^.E.I@y@ / a^2^ = ",
					strformula, n.Format0(cey, 0), " kN");
			// U1 = omega / (1 - |Pf| / (ns Ce)), with omega 0.6 about x and 0.4 about y. For
			// example, 0.6 with |Pf| / Cex = 0.1 gives 0.67, which is then raised to 1.0 for the
			// cross-section check.
			u1x = 0.6f / (1f - Mathf.Abs(pf) / ns / cex);
			u1y = 0.4f / (1f - Mathf.Abs(pf) / ns / cey);
			straa = " 0.6 / [1 - |Pf|  / (ns x Cex)] =";
			stemp = new string[] { "Pf", "Cex", "ns" };
			xtemp = new float[] { pf, cex, ns };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " U@1x@ = ", " !w!@1x@ / [1 - P@f@ / (n@s@ . C@ex@] = ",
							 strformula, n.Format0(u1x, 2));
			straa = " 0.4 / [1 - |Pf| / (ns x Cey)] =";
			stemp = new string[] { "Pf", "Cey", "ns" };
			xtemp = new float[] { pf, cey, ns };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " U@1y@ = ", " !w!@1y@ / [1 - P@f@ / (n@s@ .C@ey@)] = ",
							 strformula, n.Format0(u1y, 2));
			if (u1x < 1f) { u1x = 1f; n.FormStr0(ref iadt, Formulatemp, "     U@1x@ = 1.0 "); }
			if (u1y < 1f) { u1y = 1f; n.FormStr0(ref iadt, Formulatemp, "     U@1y@ = 1.0 "); }
			// Cross-section interaction: the axial term plus both amplified moment terms, each
			// divided by its factored resistance.
			ratio = Mathf.Abs(pf) / ns / cr + u1x * mfx / mrx + u1y * mfy / mry;
			straa = " |Pf| / (ns x Cr) + U1x x Mfx / Mrx + U1y x mfy / Mry =";
			stemp = new string[] { "Pf", "Cr", "U1x", "Mfx", "Mrx", "U1y", "mfy", "Mry", "ns" };
			xtemp = new float[] { pf, cr, u1x, mfx, mrx, u1y, mfy, mry, ns };
			dectemp = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 9);
			n.FormStr0(ref iadt, Formulatemp, " P@f@ / (n@s@ . C@r@) + U@1x@.M@fx@ / M@rx@ + U@1y@.M@fy@ / M@ry@ = ",
							 strformula, n.Format0(ratio, 2), " *Cl. 13.8.2(a)* ");
			if (ratio > urMax) { urMax = ratio; }
			// overall capacity for strength and stability
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "   * Overall Member Strength *  ");
			// U1 is recomputed with the same formula for the overall member check.
			u1x = 0.6f / (1f - Mathf.Abs(pf) / ns / cex);
			u1y = 0.4f / (1f - Mathf.Abs(pf) / ns / cey);
			straa = " 0.6 / [1 - |Pf|  / (ns x Cex)] =";
			stemp = new string[] { "Pf", "Cex", "ns" };
			xtemp = new float[] { pf, cex, ns };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " U@1x@ = ", " !w!@1x@ / [1 - P@f@ / (n@s . C@ex@)] = ",
							 strformula, n.Format0(u1x, 2));
			straa = " 0.4 / [1 - Pf / (ns x Cey)] =";
			stemp = new string[] { "Pf", "Cey", "ns" };
			xtemp = new float[] { pf, cey, ns };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " U@1y@ = ", " !w!@1y@ / [1 - P@f@ / (n@s@ . C@ey@)] = ",
							 strformula, n.Format0(u1y, 2));
			// Weak-axis slenderness uses k = 1 over length a. lambda = (kL/r) sqrt(Fyp / (pi^2
			// E)), where 9.869605 is pi^2, and fs = Fyp (1 + lambda^(2n))^(-1/n) with n = 1.34.
			// For example, kL/r = 60 and Fyp = 350 give lambda ≈ 0.80.
			slend = 1f * aDist / ry; // kl/r about weak axis
			straa = " 1.0 x a / ry = ";
			stemp = new string[] { "a", "ry" };
			xtemp = new float[] { aDist, ry };
			dectemp = new int[] { 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " !r! = ", " k . a / r@y@ = ",
							 strformula, n.Format0(slend, 1), "  ,   Assume:  k = 1.0 ");
			lambda = slend * Pow0(fyp / (9.869605f * es), 0.5f);
			float inn1 = 1.34f;
			fs = fyp * Pow0(1f + Pow0(lambda, 2f * inn1), -1f / inn1);
			straa = " Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =";
			stemp = new string[] { "Slend", "Fyp", "Es0" };
			xtemp = new float[] { slend, fyp, es };
			dectemp = new int[] { 1, 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " !l! = ", " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ",
						 strformula, n.Format0(lambda, 2));
			straa = " Fyp x [1 + la^(2 x n0)^ ]^(-1/n0)^ =";
			stemp = new string[] { "Fyp", "la", "n0" };
			xtemp = new float[] { fyp, lambda, inn1 };
			dectemp = new int[] { 0, 2, 2 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " f@s@ = ", " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ",
			strformula, n.Format0(fs, 1), " MPa");
			// Member resistance replaces Fyp with the reduced stress fs in the 0.9 Ag product.
			cr = 0.9f * ag * fs / 1000f;
			straa = " 0.9 x Ag x fs /1,000 =";
			stemp = new string[] { "Ag", "fs" };
			xtemp = new float[] { ag, fs };
			dectemp = new int[] { 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " C@r@ = ", " !f! . A@g@.f@s@ = ", strformula, n.Format0(cr, 1), " kN, *Cl. 13.3.1* ");
			ratio = Mathf.Abs(pf) / ns / cr + u1x * mfx / mrx + u1y * mfy / mry;
			straa = " |Pf| / (ns x Cr) + U1x x Mfx / Mrx + U1y x mfy / Mry =";
			stemp = new string[] { "Pf", "Cr", "U1x", "Mfx", "Mrx", "U1y", "mfy", "Mry", "ns" };
			xtemp = new float[] { pf, cr, u1x, mfx, mrx, u1y, mfy, mry, ns };
			dectemp = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 9);
			n.FormStr0(ref iadt, Formulatemp, " P@f@ / (n@s@ . C@r@) + U@1x@.M@fx@ / M@rx@ + U@1y@.M@fy@ / M@ry@ = ",
							 strformula, n.Format0(ratio, 2), " *Cl. 13.8.2(b)*");
			if (ratio > urMax) { urMax = ratio; }
			n.FormStr0(ref iadt, Formulatemp, " -");
			n.FormStr0(ref iadt, Formulatemp, "   * Lateral Torsional Buckling Strength *  ");
			n.FormStr0(ref iadt, Formulatemp, "-");
			// The lateral-torsional check repeats the column curve with k = 1.2. It also uses the
			// reduced Mrx0 in place of Mrx in the strong-axis moment term.
			slend = 1.2f * aDist / ry;
			straa = " 1.2 x a / ry = ";
			stemp = new string[] { "a", "ry" };
			xtemp = new float[] { aDist, ry };
			dectemp = new int[] { 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " !r! = ", " k . a / r@y@ = ", strformula, n.Format0(slend, 1));
			lambda = slend * Pow0(fyp / (9.869605f * es), 0.5f);
			fs = fyp * Pow0(1f + Pow0(lambda, 2f * inn1), -1f / inn1);
			straa = " Slend x [Fyp / (3.14^2^ x Es0)]^0.5^ =";
			stemp = new string[] { "Slend", "Fyp", "Es0" };
			xtemp = new float[] { slend, fyp, es };
			dectemp = new int[] { 1, 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " !l! = ", " !r!.[F@yp@ / (!p!^2^.E) ]^0.5^ = ",
						 strformula, n.Format0(lambda, 2));
			straa = " Fyp x [1 + la^(2 x n0)^ ]^(-1/n0)^ =";
			stemp = new string[] { "Fyp", "la", "n0" };
			xtemp = new float[] { fyp, lambda, inn1 };
			dectemp = new int[] { 0, 1, 2 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " f@s@ = ", " F@yp@.[ 1 + !l!^2n^ ]^-1/n^ = ",
							 strformula, n.Format0(fs, 1), " MPa");
			cr = 0.9f * ag * fs / 1000f;
			straa = " 0.9 x Ag x fs /1,000 =";
			stemp = new string[] { "Ag", "fs" };
			xtemp = new float[] { ag, fs };
			dectemp = new int[] { 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " C@r@ = ", "  !f! . A@g@.f@s@ = ", strformula, n.Format0(cr, 1), " kN, *Cl. 13.3.1* ");
			// The third compression interaction keeps the U1 values from the member check and
			// divides Mfx by Mrx0.
			ratio = Mathf.Abs(pf) / ns / cr + u1x * mfx / mrx0 + u1y * mfy / mry;
			straa = " |Pf| /(ns x Cr) + U1x x Mfx / Mrx0 + U1y x mfy / Mry =";
			stemp = new string[] { "Pf", "Cr", "U1x", "Mfx", "Mrx0", "U1y", "mfy", "Mry", "ns" };
			xtemp = new float[] { pf, cr, u1x, mfx, mrx0, u1y, mfy, mry, ns };
			dectemp = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 9);
			n.FormStr0(ref iadt, Formulatemp, " P@f@ / (n@s . C@r@) + U@1x@. M@fx@ / M@rx0@ + U@1y@. M@fy@ / M@ry@ = ",
							 strformula, n.Format0(ratio, 2), " *Cl. 13.8.2(c)* ");
			if (ratio > urMax) { urMax = ratio; }
		}
		else // tensile capacity
		{
			n.FormStr0(ref iadt, Formulatemp, "-");
			// Tension path: Tr = 0.9 Ag Fyp, and the moment ratios are added without
			// amplification. Here Pf is used with its sign, which is positive or zero in this
			// branch.
			tr = 0.9f * ag * fyp / 1000f;
			ratio = pf / ns / tr + mfx / mrx + mfy / mry;
			straa = " 0.9 x Ag x Fyp /1,000  =";
			stemp = new string[] { "Ag", "Fyp" };
			xtemp = new float[] { ag, fyp };
			dectemp = new int[] { 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " T@r@ = ", " !f!. A@g@.F@yp@ = ", strformula, n.Format0(tr, 1), " kN, *Cl. 13.2* ");
			straa = " Pf / (ns x Tr) + Mfx / Mrx + Mfy / Mry  =";
			stemp = new string[] { "Pf", "Tr", "Mfx", "Mrx", "Mfy", "Mry", "ns" };
			xtemp = new float[] { pf, tr, mfx, mrx, mfy, mry, ns };
			dectemp = new int[] { 1, 1, 1, 1, 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 7);
			n.FormStr0(ref iadt, Formulatemp, " P@f@ / (n@s@ . T@r@) + M@fx@ / M@rx@ + M@fy@ / M@ry@ = ",
							 strformula, n.Format0(ratio, 2), " *Cl. 13.9* ");
			if (ratio > urMax) { urMax = ratio; }
		}
		//bolted plate
		if (ubolt0 > 0)
		{
			// Net-section flexure reduced for shear. fv and ft are the shear and axial stresses on
			// phi · An per plate, and the available bending stress is Fcr = sqrt((Fyp - ft)^2 - 3
			// fv^2).
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Net Section, Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");
			float mn;
			float fv = vfy * 1000f / (0.9f * an * ns);
			straa = " Vfy x 1,000 / (0.9 x An x ns) =";
			stemp = new string[] { "Vfy", "An", "ns" };
			xtemp = new float[] { vfy, an, ns };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " f@v@ =", " V@fy@ / (!f!. A@n@. n@s@)= ", strformula, n.Format0(fv, 1), " MPa ");
			float ft = Mathf.Abs(pf) * 1000f / ns / (0.9f * an);
			straa = " |Pf| x 1,000 / (0.9 x ns x An) =";
			stemp = new string[] { "Pf", "An", "ns" };
			xtemp = new float[] { pf, an, ns };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " f@t@ =", " P@f@ / (!f!. n@s@. A@n@)= ", strformula, n.Format0(ft, 1), " MPa ");
			// A zero or negative radicand leaves no bending capacity. The report records NO, urMax
			// is set to 9999, and the method returns with strReport0 written, but inSTabUR is not
			// updated on this path.
			if (Pow0(fyp - ft, 2f) - 3f * Pow0(fv, 2f) <= 0f)
			{
				ratio = 9999f;
				if (ratio > urMax) { urMax = ratio; }
				n.FormStr0(ref iadt, Formulatemp, " (F@yp@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# ");
				txtMessage.text = "connection is not enough";
				strReport0 = n.ReportString0(iadt, Formulatemp);
				return;
			}
			float fcr = Pow0(Pow0(fyp - ft, 2f) - 3f * Pow0(fv, 2f), 0.5f);
			straa = " [(Fyp - ft)^2^ - 3 x fv^2^]^0.5^ =";
			stemp = new string[] { "Fyp", "fv", "ft" };
			xtemp = new float[] { fyp, fv, ft };
			dectemp = new int[] { 0, 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " F@cr@ =", " [(F@yp@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ", strformula, n.Format0(fcr, 1), " MPa ");
			// Mn = Fcr · Snx, converted to kN·m. The unity ratio compares Mfx with 0.9 Mn.
			mn = fcr * snx / 1000000f;
			straa = " Fcr x Snx x 10^-6^ =";
			stemp = new string[] { "Fcr", "Snx" };
			xtemp = new float[] { fcr, snx };
			dectemp = new int[] { 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " M@n@ =", " F@cr@ . S@nx@ = ", strformula, n.Format0(mn, 1), " kN.m ");
			// This ratio is printed and also feeds urMax.
			ratio = mfx / (0.9f * mn);
			straa = "  Mfx / (0.9 x Mn) =";
			stemp = new string[] { "Mfx", "Mn" };
			xtemp = new float[] { mfx, mn };
			dectemp = new int[] { 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " M@fx@ / (!f!. M@n@) = ", strformula, n.Format0(ratio, 2));
			if (ratio > urMax) { urMax = ratio; }
		}
		else
		{
			// Welded tabs use the same shear-reduced flexure on gross Ag and Sx, since there are
			// no holes. They have the same early return when the radicand is not positive.
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate, Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");
			float mn;
			float fv = vfy * 1000f / (0.9f * ag * ns);
			straa = " Vfy x 1,000 / (0.9 x Ag x ns) =";
			stemp = new string[] { "Vfy", "Ag", "ns" };
			xtemp = new float[] { vfy, ag, ns };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " f@v@ =", " V@fy@ / (!f!. A@g@. n@s@)= ", strformula, n.Format0(fv, 1), " MPa ");
			float ft = Mathf.Abs(pf) * 1000f / ns / (0.9f * ag);
			straa = " |Pf| x 1,000 / (0.9 x ns x Ag) =";
			stemp = new string[] { "Pf", "Ag", "ns" };
			xtemp = new float[] { pf, ag, ns };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " f@t@ =", " P@f@ / (!f!. n@s@. A@g@)= ", strformula, n.Format0(ft, 1), " MPa ");
			if (Pow0(fyp - ft, 2f) - 3f * Pow0(fv, 2f) <= 0f)
			{
				ratio = 9999f;
				if (ratio > urMax) { urMax = ratio; }
				n.FormStr0(ref iadt, Formulatemp, " (F@yp@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# ");
				txtMessage.text = "connection is not enough";
				strReport0 = n.ReportString0(iadt, Formulatemp);
				return;
			}
			float fcr = Pow0(Pow0(fyp - ft, 2f) - 3f * Pow0(fv, 2f), 0.5f);
			straa = " [(Fyp - ft)^2^ - 3 x fv^2^]^0.5^ =";
			stemp = new string[] { "Fyp", "fv", "ft" };
			xtemp = new float[] { fyp, fv, ft };
			dectemp = new int[] { 0, 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " F@cr@ =", " [(F@yp@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ", strformula, n.Format0(fcr, 1), " MPa ");
			mn = fcr * sx / 1000000f;
			straa = " Fcr x Sx x 10^-6^ =";
			stemp = new string[] { "Fcr", "Sx" };
			xtemp = new float[] { fcr, sx };
			dectemp = new int[] { 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " M@n@ =", " F@cr@ . S@x@ = ", strformula, n.Format0(mn, 1), " kN.m ");
			ratio = mfx / (0.9f * mn);
			straa = "  Mfx / (0.9 x Mn) =";
			stemp = new string[] { "Mfx", "Mn" };
			xtemp = new float[] { mfx, mn };
			dectemp = new int[] { 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " M@fx@ / (!f!. M@n@) = ", strformula, n.Format0(ratio, 2));
			if (ratio > urMax) { urMax = ratio; }
		}
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Combined Shear Unity Check:#");
		// Combined plate shear takes the resultant of both shear components over 0.594 Ag Fyp
		// (0.66 × 0.9) per plate. For Vfy = 100, Vfx = 0, Ag = 2300 and Fyp = 350, Vr ≈ 478.2 kN
		// and the ratio ≈ 0.21.
		vf = Pow0(Pow0(vfx, 2f) + Pow0(vfy, 2f), 0.5f);
		vr = 0.594f * ag * fyp / 1000f;
		straa = " (Vfx^2^ + Vfy^2^)^0.5^  =";
		stemp = new string[] { "Vfx", "Vfy" };
		xtemp = new float[] { vfx, vfy };
		dectemp = new int[] { 1, 1 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, " V@f@ = ", " (V@fx@^2^ + V@fy@^2^)^0.5^ = ", strformula, n.Format0(vf, 1), " kN");
		straa = "  0.66 x 0.9 x Ag x Fyp /1,000 =";
		stemp = new string[] { "Ag", "Fyp" };
		xtemp = new float[] { ag, fyp };
		dectemp = new int[] { 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " 0.66 !f!. A@g@ . F@yp@ = ", strformula, n.Format0(vr, 1), " kN, *Cl. 13.4.1.1* ");
		ratio = vf / vr / ns;
		straa = "  Vf / (ns x Vr) =";
		stemp = new string[] { "Vf", "Vr", "ns" };
		xtemp = new float[] { vf, vr, ns };
		dectemp = new int[] { 1, 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
		n.FormStr0(ref iadt, Formulatemp, "     V@f@ / (n@s@ . V@r@) = ", strformula, n.Format0(ratio, 2));
		if (ratio > urMax) { urMax = ratio; }
		//block shear check
		if (gauge > 0f) { ut = 0.3f; } else { ut = 0.9f; }
		// Ut, set just above, is 0.3 for two bolt lines and 0.9 for one. Shear block failure along
		// the bolt line is checked for one line or for a cover plate. For two lines without a
		// cover plate, ud1 stays 0 and the report says no such failure.
		if (ubolt0 > 0)
		{
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Block Shear Rupture Unity Check:# *Cl. 13.11* ");
			if (numVline == 1 || icp > 0)
			{
				// Agv runs from the plate edge through all the pitches. Ant is the horizontal edge
				// strip less half a hole. With Lev = 40, n = 3, s = 75, tp = 10, Leh = 45 and dh =
				// 22, Agv = 1900 and Ant = 340 mm^2.
				agv = lev * tp + (nBolt - 1) * pitch * tp;
				straa = " Lev x tp + (n - 1) x s x tp =";
				stemp = new string[] { "Lev", "s", "tp", "n" };
				xtemp = new float[] { lev, pitch, tp, nBolt };
				dectemp = new int[] { 1, 1, 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
				n.FormStr0(ref iadt, Formulatemp, " Gross area in shear for block failure:  A@gv@ = ",
				" L@ev@.t@p@ + (n - 1).s. t@p@ = ", strformula, n.Format0(agv, 1), " mm^2^");
				ant = leh * tp - dHole * tp / 2f;
				straa = " Leh x tp - dh x tp / 2 =";
				stemp = new string[] { "Leh", "dh", "tp" };
				xtemp = new float[] { leh, dHole, tp };
				dectemp = new int[] { 1, 1, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, " Net area in tension for block failure:  A@nt@ = ",
				" L@eh@ . t@p@ - d@h@ . t@p@ / 2 = ", strformula, n.Format0(ant, 1), " mm^2^");
				// Block resistance in kN is 0.75 [Ut Ant Fup + 0.6 Agv (Fyp + Fup) / 2]. The
				// example above with Ut = 0.9, Fyp = 350 and Fup = 450 gives 0.75 × (137,700 +
				// 456,000) / 1000 ≈ 445.3 kN.
				vr = 0.75f * (ut * ant * fup + 0.6f * agv * (fyp + fup) / 2f) / 1000f;
				straa = " 0.75 x [Ut x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
				stemp = new string[] { "Ant", "Fup", "Agv", "Fyp", "Ut" };
				xtemp = new float[] { ant, fup, agv, fyp, ut };
				dectemp = new int[] { 1, 0, 1, 0, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
				n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " !f!@u@ . [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", strformula, n.Format0(vr, 1), " kN");
				ud1 = vfy / (ns * vr);
				straa = "  Vfy / (ns x Vr) =";
				stemp = new string[] { "Vfy", "Vr", "ns" };
				xtemp = new float[] { vfy, vr, ns };
				dectemp = new int[] { 1, 1, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, " U@D1@ = ", " V@fy@ / (n@s@ . V@r@) = ", strformula, n.Format0(ud1, 2));
				if (ud1 > urMax) { urMax = ud1; }
			}
			else { ud1 = 0f; n.FormStr0(ref iadt, Formulatemp, " no block shear rupture, U@d1@ = 0 "); }
			// && binds tighter than ||, so tension block rupture is checked when Pf is positive
			// and either there is one bolt line or there are two lines of exactly two bolts each.
			if (pf > 0f && nBolt == 2 && numVline == 2 || pf > 0f && numVline == 1) // tensile rupture
			{
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Block Tension Rupture Unity Check:# *Cl. 13.11* ");
				// Two lines without a cover plate tear out across both edge strips and the gauge
				// in shear, with tension on the net vertical strip between bolts. Otherwise the
				// shear planes are the two horizontal edge strips, and the tension plane runs down
				// the bolt line less (n - 0.5) holes.
				if (numVline == 2 && icp < 1)
				{ // two vertical lines of bolts
					agv = 2f * leh * tp + gauge * tp;
					straa = " 2 x Leh x tp + g x tp =";
					stemp = new string[] { "Leh", "tp", "g" };
					xtemp = new float[] { leh, tp, gauge };
					dectemp = new int[] { 1, 1, 1 };
					strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
					n.FormStr0(ref iadt, Formulatemp, " Gross area in shear for block failure:  A@gv@ = ",
					" L@eh@ . t@p@ + g . t@p@ = ", strformula, n.Format0(agv, 1), " mm^2^");
					ant = (nBolt - 1) * pitch * tp - dHole * (nBolt - 1) * tp;
					straa = " (n - 1) x s x tp - dh x (n - 1) x tp =";
					stemp = new string[] { "dh", "tp", "n", "s" };
					xtemp = new float[] { dHole, tp, nBolt, pitch };
					dectemp = new int[] { 1, 1, 0, 1 };
					strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
					n.FormStr0(ref iadt, Formulatemp, " Net area in tension for block failure:  A@nt@ = ",
					" (n - 1) . s . t@p@  - d@h@ . (n - 1) . t@p@ = ", strformula, n.Format0(ant, 1), " mm^2^");
				}
				else
				{
					agv = 2f * leh * tp;
					straa = "  2 x Leh x tp =";
					stemp = new string[] { "Leh", "tp" };
					xtemp = new float[] { leh, tp };
					dectemp = new int[] { 1, 1 };
					strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
					n.FormStr0(ref iadt, Formulatemp, " Gross area in shear for block failure:  A@gv@ = ",
					" 2 L@eh@ . t@p@ = ", strformula, n.Format0(agv, 1), " mm^2^");
					ant = (lev + (nBolt - 1) * pitch) * tp - dHole * (nBolt - 0.5f) * tp;
					straa = " [Lev + (n - 1) x s] x tp - dh x (n - 0.5) x tp =";
					stemp = new string[] { "Lev", "dh", "tp", "n", "s" };
					xtemp = new float[] { lev, dHole, tp, nBolt, pitch };
					dectemp = new int[] { 1, 1, 1, 0, 1 };
					strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
					n.FormStr0(ref iadt, Formulatemp, " Net area in tension for block failure:  A@nt@ = ",
					" [L@ev@ + (n - 1) . s] . t@p@  - d@h@ . (n - 0.5) . t@p@ = ", strformula, n.Format0(ant, 1), " mm^2^");
				}
				vr = 0.75f * (ut * ant * fup + 0.6f * agv * (fyp + fup) / 2f) / 1000f;
				straa = " 0.75 x [Ut x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
				stemp = new string[] { "Ant", "Fup", "Agv", "Fyp", "Ut" };
				xtemp = new float[] { ant, fup, agv, fyp, ut };
				dectemp = new int[] { 1, 0, 1, 0, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
				n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", strformula, n.Format0(vr, 1), " kN");
				// ud2 uses the signed Pf, which is positive by the branch condition. ud3 adds it
				// to ud1 as a linear shear-tension interaction, so a skipped shear block
				// contributes 0.
				ud2 = pf / ns / vr;
				straa = "  Pf / (ns x Vr) =";
				stemp = new string[] { "Pf", "Vr", "ns" };
				xtemp = new float[] { pf, vr, ns };
				dectemp = new int[] { 1, 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, " U@D2@ = ", " P@f@ / (n@s@. V@r@) = ", strformula, n.Format0(ud2, 2));
				if (ud2 > urMax) { urMax = ud2; }
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Block Shear and Tension Combined Rupture Unity Check:#");
				ud3 = ud1 + ud2;
				straa = "  Ud1 + Ud2 =";
				stemp = new string[] { "Ud1", "Ud2" };
				xtemp = new float[] { ud1, ud2 };
				dectemp = new int[] { 2, 2 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, "    U@D3@ = ", " U@D1@ + U@D2@ = ", strformula, n.Format0(ud3, 2));
				if (ud3 > urMax) { urMax = ud3; }
			}
		}
		if (ubolt0 > 0)
		{
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Line Shear Rupture Unity Check:#");
			// Line shear rupture uses the net area and the averaged strength: 0.45 × 1640 × 800 /
			// 2000 ≈ 295.2 kN for An = 1640, Fyp = 350 and Fup = 450. ue1 stays 0 for welded tabs.
			vr = 0.6f * 0.75f * an * (fyp + fup) / 2000f;
			straa = " 0.6 x 0.75 x An x (Fyp + Fup) / 2,000 =";
			stemp = new string[] { "Fup", "An", "Fyp" };
			xtemp = new float[] { fup, an, fyp };
			dectemp = new int[] { 0, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " 0.6 !f!@u@ . A@n@ . (F@yp@ + F@up@)/2 = ", strformula, n.Format0(vr, 1), " kN, *Cl. 13.11* ");
			ue1 = vfy / (ns * vr);
			straa = "  Vfy / (ns x Vr) =";
			stemp = new string[] { "Vfy", "Vr", "ns" };
			xtemp = new float[] { vfy, vr, ns };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " U@E1@ = ", " V@fy@ / (n@s@ . nV@r@) = ", strformula, n.Format0(ue1, 2));
			if (ue1 > urMax) { urMax = ue1; }
		}
		// gross section yielding
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, " #Connection Plate Line Shear Yielding Unity Check:#");
		// Gross line shear yielding applies to every tab, bolted or welded, with the same 0.594
		// factor as the combined check.
		vr = 0.594f * ag * fyp / 1000f;
		straa = " 0.66 x 0.9 x Ag x Fyp / 1,000 =";
		stemp = new string[] { "Fyp", "Ag" };
		xtemp = new float[] { fyp, ag };
		dectemp = new int[] { 0, 1 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " 0.66 !f! . A@g@ . F@yp@ = ", strformula, n.Format0(vr, 1), " kN, *Cl. 13.4.1.1* ");
		ue2 = vfy / (ns * vr);
		straa = "  Vfy / (ns x Vr) =";
		stemp = new string[] { "Vfy", "Vr", "ns" };
		xtemp = new float[] { vfy, vr, ns };
		dectemp = new int[] { 1, 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
		n.FormStr0(ref iadt, Formulatemp, " U@E2@ = ", " V@fy@ / (n@s@ . nV@r@) = ", strformula, n.Format0(ue2, 2));
		if (ue2 > urMax) { urMax = ue2; }
		// Tension checks on the net area (bolted only) and the gross area run only for positive
		// Pf. ue5 = ue1 + ue3 is the combined rupture term for bolted tabs.
		if (pf > 0f)
		{
			if (ubolt0 > 0)
			{
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Line Tension Rupture Unity Check:#");
				vr = 0.75f * an * fup / 1000f;
				straa = " 0.75 x An x Fup / 1,000 =";
				stemp = new string[] { "Fup", "An" };
				xtemp = new float[] { fup, an };
				dectemp = new int[] { 0, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " !f!@u@ . A@n@ . F@up@ = ", strformula, n.Format0(vr, 1), " kN, *Cl. 13.2* ");
				ue3 = pf / ns / vr;
				straa = "  Pf / (ns x Vr) =";
				stemp = new string[] { "Pf", "Vr", "ns" };
				xtemp = new float[] { pf, vr, ns };
				dectemp = new int[] { 1, 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, " U@E3@ = ", " P@f@ / (n@s@ . V@r@) = ", strformula, n.Format0(ue3, 2));
				if (ue3 > urMax) { urMax = ue3; }
			}
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Line Tension Yielding Unity Check:#");
			vr = 0.9f * ag * fyp / 1000f;
			straa = " 0.9 x Ag x Fyp / 1,000 =";
			stemp = new string[] { "Fyp", "Ag" };
			xtemp = new float[] { fyp, ag };
			dectemp = new int[] { 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " !f! . A@g@ . F@yp@ = ", strformula, n.Format0(vr, 1), " kN, *Cl. 13.2* ");
			ue4 = pf / ns / vr;
			straa = "  Pf / (ns x Vr) =";
			stemp = new string[] { "Pf", "Vr", "ns" };
			xtemp = new float[] { pf, vr, ns };
			dectemp = new int[] { 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " U@E4@ = ", " P@f@ / (n@s@ . V@r@) = ", strformula, n.Format0(ue4, 2));
			if (ue4 > urMax) { urMax = ue4; }
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  #Connection Plate Line Shear and Tension Combined Rupture Unity Check:#");
			if (ubolt0 > 0)
			{
				ue5 = ue1 + ue3;
				straa = "  Ue1 + Ue3 =";
				stemp = new string[] { "Ue1", "Ue3" };
				xtemp = new float[] { ue1, ue3 };
				dectemp = new int[] { 1, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, " U@e5@ = ", " U@e1@ + U@e3@ = ", strformula, n.Format0(ue5, 2));
				if (ue5 > urMax) { urMax = ue5; }
			}
		}
		// supporting weld
		n.FormStr0(ref iadt, Formulatemp, "-");
		n.FormStr0(ref iadt, Formulatemp, "  #Fillet Weld with Supporting Member Unity Check:#");
		// Support weld: two fillet lines of effective length Lw = L - 2 w0, so L = 230 and w0 = 6
		// give 218 mm. Mfx is recomputed here with ew and replaces the plate-check value for the
		// rest of the method.
		mfx = vfy * ew / 1000f / ns;
		lenWeld = lenPL - 2f * w0;
		straa = " Vfy x ew / (ns x 1,000) =";
		stemp = new string[] { "Vfy", "ew", "ns" };
		xtemp = new float[] { vfy, ew, ns };
		dectemp = new int[] { 1, 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
		n.FormStr0(ref iadt, Formulatemp, " M@fx@ =  ", " V@fy@ . e@w@ / n@s@ = ", strformula, n.Format0(mfx, 1), " kN.m");
		straa = " L - 2 x w0 =";
		stemp = new string[] { "L", "w0" };
		xtemp = new float[] { lenPL, w0 };
		dectemp = new int[] { 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, " Effective weld length:  L@w@ = ", " L - 2 w@0@ = ", strformula, n.Format0(lenWeld, 1), " mm");
		// Unit forces in N/mm. fa1 spreads Mfx over the elastic modulus Lw^2 / 6 of each of two
		// lines; Mfx = 6 kN·m on Lw = 218 gives about 378.8. fa2 shares |Pf| over 2 ns lines. fa3
		// turns Mfy into a couple across the arm tp + w0 / 2.
		fa1 = 6f * mfx * 1000000f / (2f * lenWeld * lenWeld);
		fa2 = Mathf.Abs(pf) * 1000f / (2f * ns * lenWeld);
		fa3 = mfy * 1000000f / (tp + w0 / 2f) / lenWeld;
		straa = " 6 x Mfx x 10^6^ / (2 x Lw^2^) =";
		stemp = new string[] { "Mfx", "Lw" };
		xtemp = new float[] { mfx, lenWeld };
		dectemp = new int[] { 1, 1 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, " unit force due to strong axis moment:  F@a1@ = ", "  6 M@fx@ / (2 L@w@^2^) = ", strformula, n.Format0(fa1, 1), " N/mm");
		straa = " |Pf| x 1,000 / (2 x ns x Lw) =";
		stemp = new string[] { "Pf", "Lw", "ns" };
		xtemp = new float[] { pf, lenWeld, ns };
		dectemp = new int[] { 1, 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
		n.FormStr0(ref iadt, Formulatemp, " unit force due to axial force:  F@a2@ = ", " P@f@ / (2 n@s . L@w@) = ", strformula, n.Format0(fa2, 1), " N/mm");
		straa = " Mfy x 10^6^ / [(tp + w0 / 2) x Lw] =";
		stemp = new string[] { "Mfy", "Lw", "tp", "w0" };
		xtemp = new float[] { mfy, lenWeld, tp, w0 };
		dectemp = new int[] { 1, 1, 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
		n.FormStr0(ref iadt, Formulatemp, " unit force due to weak axis moment:  F@a3@ = ", " M@fy@ / [(t@p@ + w@0@ / 2).L@w@] = ", strformula, n.Format0(fa3, 1), " N/mm");
		n.FormStr0(ref iadt, Formulatemp, "          Note:  the weak axis moment is considered to act through a moment arm between welds of (t@p@ + w@0@/2).");
		// Each shear component is spread over 2 Lw per plate. Vfy = 100 kN on Lw = 218 with ns = 1
		// gives about 229.4 N/mm.
		fsx = vfx * 1000f / (2.0f * lenWeld * ns);
		fsy = vfy * 1000f / (2.0f * lenWeld * ns);
		straa = " Vfx x 1,000 / (2 x Lw x ns) =";
		stemp = new string[] { "Vfx", "Lw", "ns" };
		xtemp = new float[] { vfx, lenWeld, ns };
		dectemp = new int[] { 1, 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
		n.FormStr0(ref iadt, Formulatemp, " unit force due to weak axis shear:  F@sx@ = ", " V@fx@ / (2 L@w@. n@s@) = ", strformula, n.Format0(fsx, 1), " N/mm");
		straa = " Vfy x 1,000 / (2 x Lw x ns) =";
		stemp = new string[] { "Vfy", "Lw", "ns" };
		xtemp = new float[] { vfy, lenWeld, ns };
		dectemp = new int[] { 1, 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
		n.FormStr0(ref iadt, Formulatemp, " unit force due to strong axis shear:  F@sy@ =  V@fy@ / (2 L@w@. n@s@) = ", strformula, n.Format0(fsy, 1), " N/mm");
		// The three normal components add directly before being combined with both shear
		// components into one resultant per unit length.
		vf = Pow0(Pow0(fa1 + fa2 + fa3, 2f) + Pow0(fsx, 2f) + Pow0(fsy, 2f), 0.5f);
		straa = " [(Fa1 + Fa2 + Fa3)^2^ + Fsx^2^ + Fsy^2^]^0.5^ =";
		stemp = new string[] { "Fa1", "Fa2", "Fa3", "Fsy", "Fsx" };
		xtemp = new float[] { fa1, fa2, fa3, fsy, fsx };
		dectemp = new int[] { 1, 1, 1, 1, 1 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
		n.FormStr0(ref iadt, Formulatemp, " Resultant weld unit force:  V@f@ = ", " [(F@a1@ + F@a2@ + F@a3@)^2^ + F@sx@^2^ + F@sy@^2^]^0.5^ = ", strformula, n.Format0(vf, 1), " N/mm");
		// ratio holds the resultant's angle theta in degrees, from the normal components over the
		// strong-axis shear. It feeds the directional weld strength 1 + 0.5 sin^1.5 theta and is
		// replaced by the weld unity ratio further down.
		ratio = Mathf.Atan((fa1 + fa2 + fa3) / fsy) * 180f / 3.14f;
		straa = " tan^-1^[(Fa1 + Fa2 + Fa3) / Fsy] =";
		stemp = new string[] { "Fa1", "Fa2", "Fa3", "Fsy" };
		xtemp = new float[] { fa1, fa2, fa3, fsy };
		dectemp = new int[] { 1, 1, 1, 1 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
		n.FormStr0(ref iadt, Formulatemp, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[(F@a1@ + F@a2@ + F@a3@) / F@sy@] = ",
					 strformula, n.Format0(ratio, 1), " ^o^");
		// Three weld resistances per mm, with the smallest governing. The first is base-metal
		// shear rupture on tp with the averaged strength split over 2 × 2; tp = 10 gives 900 N/mm
		// at Fyp 350 and Fup 450.
		vr1 = 0.6f * 0.75f * tp * (fyp + fup) / 4f;
		straa = " 0.75 x 0.6 x tp x (Fyp + Fup) / (2 x 2) =";
		stemp = new string[] { "Fup", "tp", "Fyp" };
		xtemp = new float[] { fup, tp, fyp };
		dectemp = new int[] { 0, 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
		n.FormStr0(ref iadt, Formulatemp, "  Resistance for shear rupture of base metal:   V@r1@ = ", " !f!@u@ (0.6) t@p@. (F@yp@ + F@up@) /(2 x 2) = ",
					 strformula, n.Format0(vr1, 1), " N/mm, *Cl. 13.11* ");
		// Weld metal resistance: 0.31737232 is 0.67 × 0.67 × 0.707, applied to leg w0 and Xu. With
		// w0 = 6 and Xu = 490 it is 933.1 N/mm at theta = 0 and about 1399.6 at 90 degrees.
		vr2 = 0.31737232f * w0 * xu * (1f + 0.5f * Pow0(Mathf.Sin(ratio * 3.1415927f / 180f), 1.5f));
		straa = " 0.67 x 0.67 x (0.707 x w0) x Xu x (1 + 0.5 x sin^1.5^(z1)] =";
		stemp = new string[] { "w0", "Fup", "Xu" };
		xtemp = new float[] { w0, fup, xu };
		dectemp = new int[] { 0, 0, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
		n.FormStr0(ref iadt, Formulatemp, "  Resistance for welding metal:   V@r2@ = ",
		" 0.67 !f!@w@ .(0.707 w@0@).X@u@.(1 + 0.5 sin^1.5^!q!) = ", strformula, n.Format0(vr2, 1), " N/mm, *Cl. 13.13.2.2* ");
		// Fusion-face resistance: 0.4489 is 0.67^2, applied to w0 and Fup. w0 = 6 gives about 1212
		// N/mm.
		vr3 = 0.4489f * w0 * fup;
		straa = " 0.67 x 0.67 x w0 x Fup =";
		stemp = new string[] { "w0", "Fup" };
		xtemp = new float[] { w0, fup };
		dectemp = new int[] { 1, 0 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, "  Resistance for fusion face of base metal:   V@r3@ = ", " 0.67 !f!@w@ .w@0@ . F@up@ = ", strformula, n.Format0(vr3, 1), " N/mm, *Cl. 13.13.2.2* ");
		vr = vr1;
		if (vr2 < vr) { vr = vr2; }
		if (vr3 < vr) { vr = vr3; }
		straa = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
		stemp = new string[] { "Vr1", "Vr2", "Vr3" };
		xtemp = new float[] { vr1, vr2, vr3 };
		dectemp = new int[] { 1, 1, 1 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
		n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@ ] = ",
						strformula, n.Format0(vr, 1), " N/mm");
		ratio = vf / vr;
		straa = " Vf / Vr =";
		stemp = new string[] { "Vf", "Vr" };
		xtemp = new float[] { vf, vr };
		dectemp = new int[] { 1, 1 };
		strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
		n.FormStr0(ref iadt, Formulatemp, " V@f@ / V@r@ = ", strformula, n.Format0(ratio, 2));
		if (ratio > urMax) { urMax = ratio; }
		//supporting member local capacity
		if (icp < 1)
		{
			//1) web punching shear
			if (actionflag != 1 && s.SType[s.MSection[mck] - 1] != "HSS")
			{
				// Local support checks run only without a cover plate, for W or C supports whose
				// actionflag is not 1. Flange supports and HSS skip all three. Punching reuses fa1
				// and fa2 but recomputes fa3 with the wider arm tp + 2 w0.
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, " #Supporting Member Web Punching Shear Rupture Unity Check:#");
				n.FormStr0(ref iadt, Formulatemp, " Unit punching shear due to strong axis moment:  v@1@ = ", " F@a1@ = ", n.Format0(fa1, 1), " N/mm");
				n.FormStr0(ref iadt, Formulatemp, " Unit punching shear due to axis force:  v@2@ = ", " F@a2@ = ", n.Format0(fa2, 1), " N/mm");
				fa3 = mfy * 1000000f / (tp + 2f * w0) / lenWeld;
				straa = " Mfy x 10^6^ / [(tp + 2 x w0) x Lw] =";
				stemp = new string[] { "Mfy", "Lw", "tp", "w0" };
				xtemp = new float[] { mfy, lenWeld, tp, w0 };
				dectemp = new int[] { 1, 1, 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
				n.FormStr0(ref iadt, Formulatemp, " Unit punching shear due to weak axis moment:  v@3@ = ", " M@fy@ / [(t@p@ + 2 w@0@).L@w@] = ", strformula, n.Format0(fa3, 1), " N/mm");
				n.FormStr0(ref iadt, Formulatemp, "   Note:  the weak axis moment is considered to act through a moment arm between welds of (t@p@ + 2 w@0@).");
				vf = fa1 + fa2 + fa3;
				straa = " Fa1 + Fa2 + Fa3 =";
				stemp = new string[] { "Fa1", "Fa2", "Fa3" };
				xtemp = new float[] { fa1, fa2, fa3 };
				dectemp = new int[] { 1, 1, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, " v@f@ = ", " v@1@ + v@2@ + v@3@ = ", strformula, n.Format0(vf, 1), " N/mm");
				// Web punching capacity per mm is 0.75 · 0.6 times the mean of Fy and Fu, times
				// the web thickness w1. w1 = 10 gives 1800 N/mm for Fy = 350 and Fu = 450.
				vr = 0.6f * 0.75f * (fy + fu) * w1 / 2f;
				straa = " 0.75 x 0.6 x (Fy + Fu)/2 x w1 =";
				stemp = new string[] { "Fu", "w1", "Fy" };
				xtemp = new float[] { fu, w1, fy };
				dectemp = new int[] { 0, 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, " Unit punching shear capacity of girder:  v@r@ =  ", " !f!@u@ (0.6) (F@y@ + F@u@)/2 . w@1@ = ", strformula, n.Format0(vr, 1), " N/mm");
				ratio = vf / vr;
				straa = " Vf / Vr =";
				stemp = new string[] { "Vf", "Vr" };
				xtemp = new float[] { vf, vr };
				dectemp = new int[] { 1, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, " v@f@ / v@r@ = ", strformula, n.Format0(ratio, 2));
				if (ratio > urMax) { urMax = ratio; }
			}
			//2) Local web bending for Tension load
			if (actionflag != 1 && s.SType[s.MSection[mck] - 1] != "HSS")
			{
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, "  #Supporting Member Web Bending Check:#");
				n.FormStr0(ref iadt, Formulatemp, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
				n.FormStr0(ref iadt, Formulatemp, "  * the bending failure in the web is due to the out-of-plane force from the shear tab. *");
				// Web yield-line resistance to the axial force. For a girder the loaded length c
				// is L and L0 is ns tp; for a column the two are swapped. b is half the clear web
				// d1 - 2 k1 left after c, so d1 = 300, k1 = 30 and c = 10 give b = 115.
				float mdlen1, mdlen0;
				if (actionflag == 3)
				{
					mdlen1 = lenPL;
					mdlen0 = ns * tp;
					n.FormStr0(ref iadt, Formulatemp, "   c = L = ", lenPL.ToString(), " mm");
					n.FormStr0(ref iadt, Formulatemp, "   L@0@ = n@s@ . t@p@ = ", mdlen0.ToString(), " mm");
				}
				else
				{
					mdlen0 = lenPL;
					mdlen1 = ns * tp;
					n.FormStr0(ref iadt, Formulatemp, "   L@0@ = L = ", lenPL.ToString(), " mm");
					n.FormStr0(ref iadt, Formulatemp, "   c = n@s@ . t@p@ = ", mdlen1.ToString(), " mm");
				}
				float mdb = (d1 - 2f * k1 - mdlen1) / 2f;
				straa = " [(d1 - 2 x k1) - c] / 2 =";
				stemp = new string[] { "d1", "k1", "c" };
				xtemp = new float[] { d1, k1, mdlen1 };
				dectemp = new int[] { 0, 0, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, "   Yielding line dimension:  b = ", " [(d@1@ - 2 k@1@) - c] / 2 = ", strformula, n.Format0(mdb, 0), " mm");
				// Pr = 0.9 Fy w1^2 (L0 / b + 4 sqrt(1 + c / (2b))) / 1000 in kN. Fy = 350, w1 =
				// 10, L0 = 230, c = 10 and b = 115 give about 191.7 kN. A ratio above 1 adds a
				// stiffener note and otherwise only raises urMax.
				float mpg = 0.9f * fy * w1 * w1 * (mdlen0 / mdb + 4f * Pow0(1f + mdlen1 / 2f / mdb, 0.5f)) / 1000f;
				straa = " 0.9 x Fy x w1^2^ x {L0 / b + 4 x [1 + c / (2 x b)]^0.5^} / 1,000 =";
				stemp = new string[] { "Fy", "c", "w1", "L0", "b" };
				xtemp = new float[] { fy, mdlen1, w1, mdlen0, mdb };
				dectemp = new int[] { 0, 0, 1, 0, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
				n.FormStr0(ref iadt, Formulatemp, "   Web resistance:  P@r@ = ", " !f! . F@y@ . w@1@^2^{L@0@ / b + 4[1 + c / (2b)]^0.5^ } = ", strformula, n.Format0(mpg, 0), " kN");
				ratio = Mathf.Abs(pf) / mpg;
				straa = " |Pf| / Pr =";
				stemp = new string[] { "Pf", "Pr" };
				xtemp = new float[] { pf, mpg };
				dectemp = new int[] { 0, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, "   P@f@ / P@r@ = ", strformula, n.Format0(ratio, 2));
				if (ratio > 1f)
				{
					n.FormStr0(ref iadt, Formulatemp, " P@f@ &gt; P@r@,  * Add stiffener plates to the web of the supporting member*  ");
				}
				if (ratio > urMax) { urMax = ratio; }
			}
			//3) Local web bending due to shear tab eccentricity
			if (actionflag != 1 && s.SType[s.MSection[mck] - 1] != "HSS")
			{
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, "  #Supporting Member Web Check from Shear Eccentricity:#");
				n.FormStr0(ref iadt, Formulatemp, " * The following criteria from Bending Under seated Connections by Abolitz A.L.(AISC Engineering Journal, January 1965) assumes the sides of the web are restrained by the flanges, * ");
				n.FormStr0(ref iadt, Formulatemp, "   *     the bending failure in the web is due to shear eccentricity. *");
				float mdlr, mdm;
				float mdlen1 = ns * tp;
				n.FormStr0(ref iadt, Formulatemp, "  c = n@s . t@p@ = ", mdlen1.ToString(), " mm");
				// v is the clear web depth d1 - 2 k1, and c is ns tp. The factor k combines v, L
				// and c, and Pr = 0.9 k Fy w1^2 L / (4 ew) / 1000. v = 240, L = 230, c = 10 give k
				// ≈ 9.51, and with Fy = 350, w1 = 10 and ew = 60, Pr ≈ 287 kN.
				mdm = d1 - 2f * k1;
				straa = " d1 - 2 x k1 =";
				stemp = new string[] { "d1", "k1" };
				xtemp = new float[] { d1, k1 };
				dectemp = new int[] { 0, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, "   v = ", " d@1@ - 2 k@1@ = ", strformula, n.Format0(mdm, 0), " mm");
				mdlr = 2f * mdm / lenPL + 2f * lenPL / (mdm - mdlen1) + 2f * Pow0((7f * mdm + mdlen1) / (mdm - mdlen1), 0.5f);
				straa = " 2 x v / L + 2 x L / (v - c) + 2 x [(7 x v + c) / (v - c)]^0.5^ =";
				stemp = new string[] { "L", "v", "c" };
				xtemp = new float[] { lenPL, mdm, mdlen1 };
				dectemp = new int[] { 0, 0, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, "   k = ", " 2 v / L + 2 L / (v - c) + 2 [(7v + c)/(v - c)]^0.5^ = ", strformula, n.Format0(mdlr, 2));
				float mdwe = 0.9f * mdlr * fy * w1 * w1 * lenPL / 4f / ew / 1000f;
				straa = " 0.9 x k x Fy x w1^2^ x L /(4 x ew x 1,000) =";
				stemp = new string[] { "Fy", "k", "w1", "L", "ew" };
				xtemp = new float[] { fy, mdlr, w1, lenPL, ew };
				dectemp = new int[] { 0, 2, 1, 0, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
				n.FormStr0(ref iadt, Formulatemp, "   Web resistance:  P@r@ = ", " !f!. k .F@y@ . w@1@^2^ . L / (4 e@w@) = ", strformula, n.Format0(mdwe, 0), " kN");
				ratio = Mathf.Abs(pf) / mdwe;
				straa = " |Pf| / Pr =";
				stemp = new string[] { "Pf", "Pr" };
				xtemp = new float[] { pf, mdwe };
				dectemp = new int[] { 0, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, "   P@f@ / P@r@ = ", strformula, n.Format0(ratio, 2));
				if (ratio > 1f)
				{
					n.FormStr0(ref iadt, Formulatemp, " P@f@ &gt; P@r@,  * Add stiffener plates to the web of the supporting member*  ");
				}
				if (ratio > urMax) { urMax = ratio; }
			}
		}
		if (ubolt0 > 0)
		{
			// Beam-web block tension rupture uses the same bolt-pattern condition as the tab
			// check. Both planes lie in the web of thickness w2: Agv doubles the Leh2 + g strip,
			// and Ant is the net vertical strip between bolts. The ratio uses |Pf| with no ns
			// split.
			if (pf > 0f && nBolt == 2 && numVline == 2 || pf > 0f && numVline == 1)
			{
				n.FormStr0(ref iadt, Formulatemp, "-");
				n.FormStr0(ref iadt, Formulatemp, "  #Beam Web Block Tension Rupture Unity Check:# *Cl. 13.11* ");
				agv = 2f * (leh2 * w2 + gauge * w2);
				straa = " 2 x (Leh2 x w2 + g x w2) =";
				stemp = new string[] { "Leh2", "w2", "g" };
				xtemp = new float[] { leh2, w2, gauge };
				dectemp = new int[] { 1, 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, " Gross area in shear for block failure:  A@gv@ = ",
				" 2(L@eh2@ . w@2@ + g . w@2@) = ", strformula, n.Format0(agv, 1), " mm^2^");
				if (gauge > 0f)
				{
					ut = 0.3f;
				}
				else { ut = 0.9f; }
				ant = (nBolt - 1) * pitch * w2 - (nBolt - 1) * dHole * w2;
				straa = " (n-1) x s x w2 - (n - 1)  x dh x w2 =";
				stemp = new string[] { "s", "dh", "w2", "n" };
				xtemp = new float[] { pitch, dHole, w2, nBolt };
				dectemp = new int[] { 0, 1, 1, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
				n.FormStr0(ref iadt, Formulatemp, " Net area in tension for block failure:  A@nt@ = ",
				" (n-1).s. w@2@ - (n-1). d@h@. w@2@ = ", strformula, n.Format0(ant, 1), " mm^2^");
				vr = 0.75f * (ut * ant * fu + 0.6f * agv * (fy + fu) / 2f) / 1000f;
				straa = " 0.75 x [Ut x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
				stemp = new string[] { "Ant", "Fu", "Agv", "Fy", "Ut" };
				xtemp = new float[] { ant, fu, agv, fy, ut };
				dectemp = new int[] { 1, 0, 1, 0, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
				n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", strformula, n.Format0(vr, 1), " kN");
				ratio = Mathf.Abs(pf) / vr;
				straa = "  |Pf| / Vr =";
				stemp = new string[] { "Pf", "Vr" };
				xtemp = new float[] { pf, vr };
				dectemp = new int[] { 1, 1 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, " P@f@ / V@r@ = ", strformula, n.Format0(ratio, 2));
				if (ratio > urMax) { urMax = ratio; }
			}
		}
		if (icp > 0)
		{
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  #Stiffener Block Tension Rupture Unity Check:# *Cl. 13.11* ");
			// Cover-plate tabs add stiffener block tension rupture, with the tension factor fixed
			// at 0.9 in the formula. The shear planes are twice the stiffener strip left after
			// both edge distances, a0 and the gauge.
			agv = 2f * (wp - 2f * leh - a0 - gauge) * ts;
			straa = " 2 x (wp - 2 x Leh - a8 - g) x ts =";
			stemp = new string[] { "Leh", "ts", "wp", "a8", "g" };
			xtemp = new float[] { leh, ts, wp, a0, gauge };
			dectemp = new int[] { 1, 1, 1, 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
			n.FormStr0(ref iadt, Formulatemp, " Gross area in shear for block failure:  A@gv@ = ",
			" 2 (w@p@ - 2L@eh@ - a@0@ - g). t@s@ = ", strformula, n.Format0(agv, 1), " mm^2^");
			ant = (nBolt - 1) * pitch * ts - (nBolt - 1) * dHole * ts;
			straa = " (n-1) x s x ts - (n - 1)  x dh x ts =";
			stemp = new string[] { "ts", "dh", "s", "n" };
			xtemp = new float[] { ts, dHole, pitch, nBolt };
			dectemp = new int[] { 1, 1, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
			n.FormStr0(ref iadt, Formulatemp, " Net area in tension for block failure:  A@nt@ = ",
			" (n-1).s. t@s@ - (n-1). d@h@. t@s@ = ", strformula, n.Format0(ant, 1), " mm^2^");
			vr = 0.75f * (0.9f * ant * fu + 0.6f * agv * (fy + fu) / 2f) / 1000f;
			straa = " 0.75 x [0.9 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
			stemp = new string[] { "Ant", "Fu", "Agv", "Fy", "Ut" };
			xtemp = new float[] { ant, fu, agv, fy, ut };
			dectemp = new int[] { 1, 0, 1, 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
			n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", strformula, n.Format0(vr, 1), " kN");
			ratio = Mathf.Abs(pf) / vr;
			straa = "  |Pf| / Vr =";
			stemp = new string[] { "Pf", "Vr" };
			xtemp = new float[] { pf, vr };
			dectemp = new int[] { 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " P@f@ / V@r@ = ", strformula, n.Format0(ratio, 2));
			if (ratio > urMax) { urMax = ratio; }
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, " #Stiffener Line Shear Yielding Unity Check:#");
			// Stiffener shear yielding uses the girder's depth between flanges, d1 - 2 t1, times
			// ts, at 0.594 Fyp. It is compared with the full Vfy without an ns split.
			vr = 0.594f * (d1 - 2f * t1) * ts * fyp / 1000f;
			straa = " 0.66 x 0.9 x (d1 - 2 x t1) x ts x Fyp / 1,000 =";
			stemp = new string[] { "Fyp", "ts", "d1", "t1" };
			xtemp = new float[] { fyp, ts, d1, t1 };
			dectemp = new int[] { 0, 1, 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
			n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " 0.66 !f! . (d@1@ - 2 t@1@) . t@s@ . F@yp@ = ", strformula, n.Format0(vr, 1), " kN, *Cl. 13.4.1.1* ");
			ratio = vfy / vr;
			straa = "  Vfy / Vr =";
			stemp = new string[] { "Vfy", "Vr" };
			xtemp = new float[] { vfy, vr };
			dectemp = new int[] { 1, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " V@fy@ / V@r@ = ", strformula, n.Format0(ratio, 2));
			if (ratio > urMax) { urMax = ratio; }
		}
		if (ubolt0 < 1 && icp < 1)
		{
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, "  # Welding between Shear Tab and Beam:#");
			// Welded tabs without a cover plate check the beam weld as a group of total length 2
			// wp + L. x0 = wp^2 / (2 wp + L) locates its centroid from the vertical segment, so wp
			// = 100 and L = 200 give 25 mm. xe = a + wp - x0 is the shear eccentricity.
			float mdu = wp * wp / (2f * wp + lenPL);
			float mdb2 = aDist + wp - mdu;
			straa = " wp x wp / (2 x wp + L) =";
			stemp = new string[] { "wp", "L" };
			xtemp = new float[] { wp, lenPL };
			dectemp = new int[] { 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " x@0@ = ", " w@p@ . w@p@ / (2 w@p@ + L) = ", strformula, n.Format0(mdu, 0), " mm");
			straa = " a + wp - x0 =";
			stemp = new string[] { "wp", "x0", "a" };
			xtemp = new float[] { wp, mdu, aDist };
			dectemp = new int[] { 0, 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " x@e@ = ", " a + w@p@ - x@0@ = ", strformula, n.Format0(mdb2, 0), " mm");
			float tw;
			float rfv = vfy / (2f * wp + lenPL);
			straa = " Vfy / (2 x wp + L) =";
			stemp = new string[] { "Vfy", "wp", "L" };
			xtemp = new float[] { vfy, wp, lenPL };
			dectemp = new int[] { 1, 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " R@fv@ = ", " V@fy@ / (2 w@p@ + L) = ", strformula, n.Format0(rfv, 2), " kN/mm");
			// The torsion Tw, in kN·mm, is the vertical shear times xe.
			tw = vfy * mdb2;
			straa = " Vfy x Xe =";
			stemp = new string[] { "Vfy", "Xe" };
			xtemp = new float[] { vfy, mdb2 };
			dectemp = new int[] { 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " Torsion: T@w@ = ", " V@fy@ . x@e@ = ", strformula, n.Format0(tw, 1), " kN.mm");
			// Polar moment of the weld group about its centroid, per unit throat. wp = 100 and L =
			// 200 give 40,000,000 / 12 - 250,000 ≈ 3,083,333.
			float ip = (8f * Pow0(wp, 3f) + 6f * wp * lenPL * lenPL + Pow0(lenPL, 3f)) / 12f - Pow0(wp, 4f) / (2f * wp + lenPL);
			straa = " (8 x wp^3^ + 6 x wp x L^2^ + L^3^) / 12 - wp^4^ / (2 x wp + L) =";
			stemp = new string[] { "wp", "L" };
			xtemp = new float[] { wp, lenPL };
			dectemp = new int[] { 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " I@p@ = ", " (8 w@p@^3^ + 6 w@p@ .L^2^ + L^3^)/12 - w@p@^4^ / (2 w@p@ + L) = ", strformula, n.Format0(ip, 1), " mm^3^");
			// rfx and rfy are the torsion components at the corner farthest from the centroid: L /
			// 2 vertically and wp - x0 horizontally. rfx also carries |Pf| spread over the whole
			// length. rfv is the direct shear per mm, and rf combines all of them in kN/mm.
			rfx = tw * (lenPL / 2f) / ip + Mathf.Abs(pf) / (2f * wp + lenPL);
			straa = " Tw x (L / 2) / Ip0 + |Pf| / (2 x wp + L) =";
			stemp = new string[] { "Tw", "L", "Ip0", "wp", "Pf" };
			xtemp = new float[] { tw, lenPL, ip, wp, pf };
			dectemp = new int[] { 1, 0, 1, 0, 1 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 5);
			n.FormStr0(ref iadt, Formulatemp, " R@fx@ = ", " T@w@ .(L/2) / I@p@ + P@f@ /(2 w@p@ + L) = ", strformula, n.Format0(rfx, 2), " kN/mm");
			rfy = tw * (wp - mdu) / ip;
			straa = " Tw x (wp - x0) / Ip0 =";
			stemp = new string[] { "Tw", "wp", "Ip0", "x0" };
			xtemp = new float[] { tw, wp, ip, mdu };
			dectemp = new int[] { 1, 0, 1, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 4);
			n.FormStr0(ref iadt, Formulatemp, " R@fy@ = ", " T@w@ .(w@p@ - x@0@) / I@p@ = ", strformula, n.Format0(rfy, 2), " kN/mm");
			n.FormStr0(ref iadt, Formulatemp, "   * Resultant Force for Welding *");
			float rf = Pow0(Pow0(rfx, 2f) + Pow0(rfy + rfv, 2f), 0.5f);
			straa = " [Rfx^2^ + (Rfy + Rfv)^2^]^0.5^ =";
			stemp = new string[] { "Rfx", "Rfy", "Rfv" };
			xtemp = new float[] { rfx, rfy, rfv };
			dectemp = new int[] { 2, 2, 2 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " R@f@ = ", " [R@fx@^2^ + (R@fy@ + R@fv@)^2^]^0.5^ = ", strformula, n.Format0(rf, 2), " kN/mm");
			n.FormStr0(ref iadt, Formulatemp, "-");
			n.FormStr0(ref iadt, Formulatemp, " * Welding Capacity* ");
			// Weld-metal resistance uses d0 as the leg size, times ns welds. The fusion-face limit
			// uses the weld leg when ns · d0 is less than the beam web; otherwise it uses the web
			// thickness w2 with Fu.
			vr1 = ns * 0.67f * 0.67f * 0.707f * d0 * xu / 1000f;
			straa = " ns x 0.67 x 0.67 x (0.707 x d0) x Xu / 1,000 = ";
			stemp = new string[] { "d0", "Xu", "ns" };
			xtemp = new float[] { d0, xu, ns };
			dectemp = new int[] { 0, 0, 0 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
			n.FormStr0(ref iadt, Formulatemp, " Resistance for welding metal: V@r1@ = ", " n@s@ (0.67) !f!@w@. (0.707 D@w@). X@u@ = ", strformula, n.Format0(vr1, 2), " kN/mm, *Cl. 13.13.2.2*");
			if (ns * d0 < w2) // weld below base plate thickness
			{
				vr2 = ns * 0.67f * 0.67f * d0 * fup / 1000f;
				straa = " ns x 0.67 x 0.67 x d0 x Fup / 1,000 = ";
				stemp = new string[] { "Fup", "d0", "ns" };
				xtemp = new float[] { fup, d0, ns };
				dectemp = new int[] { 0, 0, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 3);
				n.FormStr0(ref iadt, Formulatemp, "  Resistance for fusion face of base metal: V@r2@ = ", " n@s@ (0.67) !f!@w@. D@w@. F@up@ = ", strformula, n.Format0(vr2, 2), " kN/mm, *Cl. 13.13.2.2*");
			}
			else
			{
				vr2 = 0.4489f * w2 * fu / 1000f;
				straa = " 0.67 x 0.67 x w2 x Fu / 1,000 = ";
				stemp = new string[] { "Fu", "w2" };
				xtemp = new float[] { fu, w2 };
				dectemp = new int[] { 0, 0 };
				strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
				n.FormStr0(ref iadt, Formulatemp, "  Resistance for fusion face of base metal: V@r2@ = ", " (0.67) !f!@w@. w@2@. F@u@ = ", strformula, n.Format0(vr2, 2), " kN/mm, *Cl. 13.13.2.2*");
			}
			vr = vr1;
			if (vr2 < vr) { vr = vr2; }
			straa = " Min. [ Vr1,  Vr2 ] = ";
			stemp = new string[] { "Vr1", "Vr2" };
			xtemp = new float[] { vr1, vr2 };
			dectemp = new int[] { 2, 2 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " V@r@ = ", " Min. [ V@r1@,  V@r2@ ] = ", strformula, n.Format0(vr, 2), " kN/mm");
			// The weld group ratio is demand per mm over the smaller of the two resistances, and
			// it is the last ratio added to urMax.
			ratio = rf / vr;
			straa = "Rf / Vr =";
			stemp = new string[] { "Rf", "Vr" };
			xtemp = new float[] { rf, vr };
			dectemp = new int[] { 2, 2 };
			strformula = n.StrFormu(straa, stemp, xtemp, dectemp, 2);
			n.FormStr0(ref iadt, Formulatemp, " R@f@ / V@r@ = ", strformula, n.Format0(ratio, 2));
			if (ratio > urMax) { urMax = ratio; }
		}
		// HSS supports get only a pointer row in the report. No HSS wall check is computed in this
		// method.
		if (s.SType[s.MSection[mck] - 1] == "HSS")
		{
			n.FormStr0(ref iadt, Formulatemp, "# for HSS wall thickness checking, please go to: www.steel-tools.example/PlateRectHSS.aspx and www.steel-tools.example/ShearPlateHSS.aspx#");
		}

		// Publishes the governing unity ratio at two decimals and the joined report. The local
		// references are then cleared.
		inSTabUR.text = n.Format0(urMax, 2).ToString();
		strReport0 = n.ReportString0(iadt, Formulatemp);
		stemp = null; xtemp = null; dectemp = null; Formulatemp = null; s = null; n = null;
	}
}
