/*
 * Creates a plate at one end of member mid1, sized from the sections of members mid2 and mid3, and
 * can add bolts that tie that plate to mid1. It also searches existing misc plates by their group
 * text, and keeps the parallel SESTab lists in step when a tab is deleted or copied. It can load a
 * selected tab's stored values back into the input fields. Every method looks up View, AddTools,
 * Commons or BoltMC on "Main Camera" at each call. All geometry is read from and written to View's
 * member, joint, hole and misc plate lists.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Linq;



public partial class SESTab : MonoBehaviour {

	/// <summary>
	/// Computes plate width pw and height ph, then registers a plate type with AddMiscPLType. It
	/// then works out the plate offset and four optional edge cut groups, and adds the plate on the
	/// face chosen by listSide. Bolts are added only when bolt1 &gt; 0, and only after the plate
	/// exists, because they read v.maxMPID.
	/// </summary>
	public void AddSESTab0(int mid1, int mid2, int mid3, int end0, int bolt1, int ndp, string str0, float Xe, float Ze, float te, float ev, float db, float g, float p, float a, int n, float ang1, float angz, int matBolt1, int matPL1, float Li1, int yb_yb3, float ts, float tdp, bool blDraw) {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
		Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
		int iM1 = v.MemID.IndexOf(mid1);
		int iM2 = v.MemID.IndexOf(mid2);
		int iM3 = v.MemID.IndexOf(mid3);
		// Section tables are indexed by MSection - 1, so section numbers stored on members are
		// 1-based.
		float wc = v.ws[v.MSection[iM1] - 1].Value;
		float dc = v.ds[v.MSection[iM1] - 1].Value;
		float bg = v.bs[v.MSection[iM2] - 1].Value;
		float dg = v.ds[v.MSection[iM2] - 1].Value;
		float tg = v.ts[v.MSection[iM2] - 1].Value;
		float wg = v.ws[v.MSection[iM2] - 1].Value;
		float db3 = v.ds[v.MSection[iM3] - 1].Value;
		float tb3 = v.ts[v.MSection[iM3] - 1].Value;
		float Kb2 = v.Ks [v.MSection [iM2] - 1];
		float Kb3 = v.Ks [v.MSection [iM1] - 1];

		GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		int ji = v.JtID.IndexOf(v.LJoint[iM1]);
		Vector3 gP1 = new Vector3 (v.JX [ji], v.JY [ji], v.JZ [ji]);
		ji = v.JtID.IndexOf(v.RJoint[iM1]);
		Vector3 gP2 = new Vector3 (v.JX [ji], v.JY [ji], v.JZ [ji]);
		Vector3 yV1; Vector3 zV1; Vector3 xV1;
		gp.VxyzMember(mid1, out yV1, out zV1, out xV1);
		float ang = cm.GetMPAngle(gP1, gP2, yV1);
		// Width example: bg = 200, wg = 8, Xe = 50 gives 100 - 4 + 50 = 146. For ndp 1 with yb_yb3
		// 1, or ndp 2 with yb_yb3 -1, tdp is also taken off, so tdp = 10 gives 136.
		float pw = bg / 2 - wg / 2 + Xe;
		if ((ndp == 1 && yb_yb3 == 1) || (ndp == 2 && yb_yb3 == -1)) {
			pw = bg / 2 - wg / 2 - tdp + Xe;
		}
		// Height example: db3 = 400, tb3 = 12, ts = 10 gives ph = 378.
		float ph = db3 - tb3 - ts;
		// Both sizes are rounded to whole units before the plate type is created. Mathf.Round
		// sends an exact .5 to the even neighbour.
		pw = Mathf.Round (pw);
		ph = Mathf.Round (ph);

		int mpt1 = at.AddMiscPLType (matPL1, pw, ph, te);

		float PLoffx = 0f;
		// At end0 == 1 the plate is placed before the member start, past LOff, a 10 gap and the
		// flange overhang, then moved back by half its width. Example: LOff = 0, bg = 200, wg = 8,
		// pw = 146 gives -10 - 96 + 73 = -33. The other end mirrors this from Li1 + ROff.
		if (end0 == 1) {
			PLoffx = -v.LOff [iM1] - 10f - (bg / 2 - wg / 2) + pw / 2;
		} else {
			PLoffx = Li1 + v.ROff [iM1] + 10f + (bg / 2 - wg / 2) - pw / 2;
		}

		// These are the plate centre offsets for the two faces of mid1. For a section typed "C",
		// one face stays at te/2 and the other is pushed out by the full wc instead of wc/2.
		float mgyc = te / 2 + wc / 2;
		float mgyt = -te / 2 - wc / 2;
		if (v.SType [v.MSection [iM1] - 1] == "C") {
			mgyc = te / 2;
			mgyt = -te / 2 - wc;
		}
		// The gap between the two members includes their Eccy values; the sign applied to mid3's
		// Eccy follows yb_yb3.
		float dgap = 0f;
		if (yb_yb3 > 0) {
			dgap = dc / 2 + v.Eccy [iM1] - db3 / 2 - v.Eccy [iM3];
		} else {
			dgap = dc / 2 + v.Eccy [iM1] - db3 / 2 + v.Eccy [iM3];
		}
		float pty = -dgap + dc / 2 - db3 / 2;
		int ndpcc = 0;
		float lccx = 0f;
		float hccy = 0f;
		int ndpcb3 = 0;
		float lb3x = 0f;
		float hb3y = 0f;
		int ndpcs = 0;
		float lsx = 0f;
		float hsy = 0f;
		int ndpcstb = 0;
		float lstbx2 = 0f;
		float hstby2 = 0f;
		// Each cut group has a count, 3 or 0 for none, plus a length and a height. end0 and yb_yb3
		// decide which two of the four groups are used. The first height is -dgap + ev - tb3/2 -
		// ts/2, and the second takes what is left, ph - first - Ze. Example: ph = 378, first =
		// 100, Ze = 200 gives a second height of 78. The first cut is dropped when it is below
		// zero0, the second when it is at or below zero0.
		if (end0 == 1) {
			if (yb_yb3 > 0) {
				ndpcs = 3;
				lsx = Xe;
				hsy = -dgap + ev - tb3 / 2 - ts / 2;
				if (hsy < View.zero0) {
					ndpcs = 0;
					lsx = 0f;
					hsy = 0f;
				}
				ndpcstb = 3;
				lstbx2 = Xe;
				hstby2 = ph - hsy - Ze;
				if (hstby2 <= View.zero0) {
					ndpcstb = 0;
					lstbx2 = 0f;
					hstby2 = 0f;
				}

			} else {
				ndpcstb = 3;
				lstbx2 = Xe;
				hstby2 = -dgap + ev - tb3 / 2 - ts / 2;
				if (hstby2 < View.zero0) {
					ndpcstb = 0;
					lstbx2 = 0f;
					hstby2 = 0f;
				}
				ndpcs = 3;
				lsx = Xe;
				hsy = ph - hstby2 - Ze;
				if (hsy <= View.zero0) {
					ndpcs = 0;
					lsx = 0f;
					hsy = 0f;
				}
			}
		} else {
			if (yb_yb3 > 0) {
				ndpcb3 = 3;
				lb3x = Xe;
				hb3y = -dgap + ev - tb3 / 2 - ts / 2;
				if (hb3y < View.zero0) {
					ndpcb3 = 0;
					lb3x = 0f;
					hb3y = 0f;
				}
				ndpcc = 3;
				lccx = Xe;
				hccy = ph - hb3y - Ze;
				if (hccy <= View.zero0) {
					ndpcc = 0;
					lccx = 0f;
					hccy = 0f;
				}

			} else {
				ndpcc = 3;
				lccx = Xe;
				hccy = -dgap + ev - tb3 / 2 - ts / 2;
				if (hccy < View.zero0) {
					ndpcc = 0;
					lccx = 0f;
					hccy = 0f;
				}
				ndpcb3 = 3;
				lb3x = Xe;
				hb3y = ph - hccy - Ze;
				if (hb3y <= View.zero0) {
					ndpcb3 = 0;
					lb3x = 0f;
					hb3y = 0f;
				}
			}
		}
		int ibolttemp = 0;
		// Centres n bolt rows in Ze. Example: Ze = 200, n = 3, p = 70 gives (200 - 140) / 2 = 30.
		// styt is then the y of the top row.
		float lstbx = (Ze - ((n - 1) * p)) / 2;
		float mstbx = a + bg / 4 - wg / 4;
		float styt = db3 / 2 + dgap - ev - lstbx;


		// Value 0 uses the mgyt face and value 1 the mgyc face; any other value adds neither plate
		// nor bolts.
		if (listSide.value == 0) {
			at.AddMiscPlate0 (mpt1, mid1, 2, PLoffx, mgyt, pty, ang, 70, 0, ang1, angz, 
				ndpcc, lccx, hccy, ndpcb3, lb3x, hb3y, ndpcs, lsx, hsy, ndpcstb, lstbx2, 
				hstby2, 0f, 0f, str0, blDraw);	
			if (bolt1 > 0) {
				// Read right after AddMiscPlate0, so the holes are placed on the latest misc plate
				// id.
				ibolttemp = v.maxMPID;
				AddSTabHoleBolt (mid1, end0, matBolt1, db, g, p, styt, n, mstbx, Xe, Ze, ibolttemp, str0, blDraw);
			}

		} else if (listSide.value == 1) {
			at.AddMiscPlate0 (mpt1, mid1, 2, PLoffx, mgyc, pty, ang, 70, 0, ang1, angz, 
				ndpcc, lccx, hccy, ndpcb3, lb3x, hb3y, ndpcs, lsx, hsy, ndpcstb, lstbx2, 
				hstby2, 0f, 0f, str0, blDraw);	
			if (bolt1 > 0) {
				ibolttemp = v.maxMPID;
				AddSTabHoleBolt (mid1, end0, matBolt1, db, g, p, styt, n, mstbx, Xe, Ze, ibolttemp, str0, blDraw);
			}
		}
		at = null;
		v = null;

	}

	/// <summary>
	/// For each of n rows, adds a hole on the plate (passed as the negated plate id) and reads its
	/// ends. It projects the hole's midpoint onto mid1 and adds a matching hole there, then builds
	/// one bolt through both holes. When g &gt; zero0, a second column at distance g does the same.
	/// The x position mirrors with end0.
	/// </summary>
	public void AddSTabHoleBolt(int mid1, int end0, int matBolt1, float db, float g, float p, float y0, int n, 
		float a, float Xe, float Ze, int idMiscP1, string str1, bool blDraw) {
		View v = GameObject.Find ("Main Camera").GetComponent<View> ();
		Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
		AddTools at = GameObject.Find ("Main Camera").GetComponent<AddTools> ();
		BoltMC bm = GameObject.Find("Main Camera").GetComponent<BoltMC>();
		Vector3 P1; Vector3 P2; Vector3 hp1; Vector3 hpm1; Vector3 hp2; Vector3 hpm2; 
		// Holes are 2 larger than the bolt, so db = 20 gives 22.
		float dh = db + 2f;
		int iholetype = at.AddHoleType (dh, 0);
		float hmpx; float hmpy;
		int inxh;
		for(int i = 0; i< n; i++) {
			if (end0 == 1) {
				at.AddHole0 (iholetype, -idMiscP1, 0, a - Xe / 2, y0, 0, str1, blDraw);
			} else {
				at.AddHole0 (iholetype, -idMiscP1, 0, -a + Xe / 2, y0, 0, str1, blDraw);
			}
			// Relies on maxHoleID being the hole just added, so this read must stay directly after
			// AddHole0.
			inxh = v.HoleID.IndexOf(v.maxHoleID);
			hpm1 = v.HoleP1 [inxh];
			hpm2 = v.HoleP2 [inxh];
			cm.HoleProjectOnMember ((hpm1 + hpm2) / 2, mid1, 1, out hmpx, out hmpy);  // projected direct
			at.AddHole0 (iholetype, mid1, 1, hmpx, hmpy, 0, str1, blDraw);
			inxh = v.HoleID.IndexOf(v.maxHoleID);
			hp1 = v.HoleP1 [inxh];   // hp1 on the existing beam!
			hp2 = v.HoleP2 [inxh];   // hp2 on the existing beam!

			bm.GetBoltfrom2Holes (hp1, hp2, hpm1, hpm2, out P1, out P2); //P1 on the existing member, P2 at the member to be added

			at.AddStructBolt0 (matBolt1, P1.x, P1.y, P1.z, P2.x, P2.y, P2.z, db, 34, str1, blDraw);
			if (g > View.zero0) {  // add the 2nd bolt
				if (end0 == 1) {
					at.AddHole0 (iholetype, -idMiscP1, 0, a - Xe / 2 + g, y0, 0, str1, blDraw);
				} else {
					at.AddHole0 (iholetype, -idMiscP1, 0, -a + Xe / 2 - g, y0, 0, str1, blDraw);
				}
				inxh = v.HoleID.IndexOf(v.maxHoleID);
				hpm1 = v.HoleP1 [inxh];
				hpm2 = v.HoleP2 [inxh];
				cm.HoleProjectOnMember ((hpm1 + hpm2) / 2, mid1, 1, out hmpx, out hmpy);  // projected direct
				at.AddHole0 (iholetype, mid1, 1, hmpx, hmpy, 0, str1, blDraw);
				inxh = v.HoleID.IndexOf(v.maxHoleID);
				hp1 = v.HoleP1 [inxh];   // hp1 on the existing beam!
				hp2 = v.HoleP2 [inxh];   // hp2 on the existing beam!	
				bm.GetBoltfrom2Holes (hp1, hp2, hpm1, hpm2, out P1, out P2); //P1 on the existing member, P2 at the member to be added
				at.AddStructBolt0 (matBolt1, P1.x, P1.y, P1.z, P2.x, P2.y, P2.z, db, 34, str1, blDraw);
			}
			// Rows step down by p. Example: y0 = 150, p = 70, n = 3 places rows at 150, 80 and 10.
			y0 = y0 - p;
		}
		bm = null;
		at = null;
		cm = null;
		v = null;
	}

	/// <summary>
	/// Returns true at the first misc plate on mid2 with MiscDirect 1 whose group holds the tag for
	/// itype and whose number after the first '-' equals idgp. If TryParse fails, k2 becomes 0, so
	/// that plate only matches idgp 0.
	/// </summary>
	private bool FindStiffeners(int mid2, int itype, int idgp) {
		// to find pairs of stiffeners on each side
		// for beams itype = 1, gidp = MPID
		// stiffeners type: BMC-1, BMC-2, BMC-xx  
		// for column itype = 2, gidp = CPID
		// stiffeners type: WMC-3, WMC-4, WMC-xx  
		bool blStiffener = false;
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		int k2 = 0;
		if (v.NMiscPlates > 0) {
			for (int i = 0; i < v.NMiscPlates; i++) {
				if (itype == 1 && v.GMP [i].Contains ("BMC") && (v.MiscMember [i] == mid2) && v.MiscDirect [i] == 1) {
					Int32.TryParse (v.GMP [i].Split ('-') [1], out k2);
					if (k2 == idgp) {
						blStiffener = true;
						break;
					}
				}
				if (itype == 2 && v.GMP [i].Contains ("WMC") && (v.MiscMember [i] == mid2) && v.MiscDirect [i] == 1) {
					Int32.TryParse (v.GMP [i].Split ('-') [1], out k2);
					if (k2 == idgp) {
						blStiffener = true;
						break;
					}
				}
			}
		}
		v = null;
		return blStiffener;
	}
	/// <summary>
	/// Returns 0 when no match is found. For the first matching plate with MiscDirect 2, it returns
	/// 1 when MiscEx &gt;= 0 and 2 when MiscEx is negative.
	/// </summary>
	private int FindDPlate(int mid2, int itype, int idgp) {
		// basically the same as FindStiffeners, but in perpendiculra direction
		// checking on member mid2
		int iOnOff = 0;
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		int k2 = 0;
		if (v.NMiscPlates > 0) {
			for (int i = 0; i < v.NMiscPlates; i++) {
				if (itype == 1 && v.GMP [i].Contains ("BMC") && (v.MiscMember [i] == mid2 && v.MiscDirect [i] == 2)) {
					Int32.TryParse (v.GMP [i].Split ('-') [1], out k2);
					if (k2 == idgp) {
						if (v.MiscEx [i] >= 0) { // on at this end
							iOnOff = 1;
							break;
						} else {
							iOnOff = 2;
							break;
						}
					}
				}
				if (itype == 2 && v.GMP [i].Contains ("WMC") && (v.MiscMember [i] == mid2 && v.MiscDirect [i] == 2)) {
					Int32.TryParse (v.GMP [i].Split ('-') [1], out k2);
					if (k2 == idgp) {
						if (v.MiscEx [i] >= 0) { // on at this end
							iOnOff = 1;
							break;
						} else {
							iOnOff = 2;
							break;
						}
					}
				}
			}
		}
		v = null;
		return iOnOff;

	}

	/// <summary>
	/// Appends id only when it is not already in the list, so the list holds no duplicates; blAdd
	/// is true when id is found.
	/// </summary>
	public void AddSelList(List<int> listSelSESTab, int id) {
		bool blAdd = false;
		if (listSelSESTab.Count > 0) {
			for (int i = 0; i < listSelSESTab.Count; i++) {
				if (listSelSESTab [i] == id) {
					blAdd = true;
					break;
				}	
			}
		}
		if (!blAdd) {
			listSelSESTab.Add (id);
		}  
	}
	/// <summary>
	/// Removes the same index from every SESTab list so they stay aligned; a list added to the
	/// class needs a line here and in CopyOneSESTab. The id must exist, because IndexOf returns -1
	/// and RemoveAt then throws.
	/// </summary>
	public void DeleteOneSESTab(int id) {
		int i = SESTID.IndexOf (id);
		SESTID.RemoveAt (i);
		SESTabMatBolt.RemoveAt (i);
		SESTabMatPL.RemoveAt (i);
		SESTabMatWeld.RemoveAt (i);
		SESTabSide.RemoveAt (i);

		SESTabdb.RemoveAt (i);
		SESTabg.RemoveAt (i);
		SESTabp.RemoveAt (i);
		SESTaba.RemoveAt (i);
		SESTabn.RemoveAt (i);
		SESTabXe.RemoveAt (i);
		SESTabZe.RemoveAt (i);
		SESTabte.RemoveAt (i);
		SESTabw0.RemoveAt (i);
		SESTabev.RemoveAt (i);

		SESTabBeam.RemoveAt (i);
		SESTabMCType.RemoveAt (i);
		SESTabMCNum.RemoveAt (i);
		SESTabEnd.RemoveAt (i);
		SESTabBolted.RemoveAt (i);

		NSESTabs--;
	}
	/// <summary>
	/// Appends a copy of every field at the end of the lists under a new id, maxSESTID + 1, so the
	/// copy keeps the same index in all lists.
	/// </summary>
	public void CopyOneSESTab(int id) {
		int i = SESTID.IndexOf (id);
		SESTabMatBolt.Add (SESTabMatBolt [i]);
		SESTabMatPL.Add (SESTabMatPL [i]);
		SESTabMatWeld.Add (SESTabMatWeld [i]);
		SESTabSide.Add (SESTabSide [i]);
		SESTabdb.Add (SESTabdb [i]);
		SESTabg.Add (SESTabg [i]);
		SESTabp.Add (SESTabp [i]);
		SESTaba.Add (SESTaba [i]);
		SESTabn.Add (SESTabn [i]);
		SESTabXe.Add (SESTabXe [i]);
		SESTabZe.Add (SESTabZe [i]);
		SESTabte.Add (SESTabte [i]);
		SESTabw0.Add (SESTabw0 [i]);
		SESTabev.Add (SESTabev [i]);

		SESTabBeam.Add (SESTabBeam [i]);
		SESTabMCType.Add (SESTabMCType [i]);
		SESTabMCNum.Add (SESTabMCNum [i]);
		SESTabEnd.Add (SESTabEnd [i]);
		SESTabBolted.Add (SESTabBolted [i]);

		maxSESTID = maxSESTID + 1;
		SESTID.Add (maxSESTID);
		NSESTabs++;
		NSESTabsL++;

	}

	/// <summary>
	/// Runs the read and discards the returned id.
	/// </summary>
	public void ReadInforSESTab0() {
		ReadInfoSelSESTab ();
	}

	/// <summary>
	/// Takes the id from the first selected misc plate that is on, carries "GSESTAB" in its group
	/// and sits past the locked ones. If none is found, it checks selected bolts the same way. The
	/// id is the text after the first '-', and Int32.Parse throws if that text is not a number.
	/// Returns 0 when nothing matches, leaving the fields unchanged.
	/// </summary>
	public int ReadInfoSelSESTab() {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		string str1 = "";
	
		int iSelInID = 0;
        int jview;
		if (v.SelMP.Count > 0) {
			for (int i = 0; i < v.SelMP.Count; i++) {
				jview = v.MPID.IndexOf(v.SelMP[i]);
				if (v.MiscPLOn[jview] == true &&  v.GMP[jview].Contains("GSESTAB") && (jview + 1) > v.NLockMiscPlates) {
					str1 = v.GMP [jview];
					iSelInID = Int32.Parse (str1.Split ('-') [1].Trim ());	
					break;
				}
			}
		}
		if (v.SelSB.Count > 0 && iSelInID == 0) {	// bolt
			for (int i = 0; i < v.SelSB.Count; i++) {
				jview = v.SBID.IndexOf (v.SelSB [i]);
				if (v.SBOn [jview] == true && v.GSBolt [jview].Contains ("GSESTAB") && (jview + 1) > v.NLockSBolts) {
					str1 = v.GSBolt [jview];
					iSelInID = Int32.Parse (str1.Split ('-') [1].Trim ());
					break;
				}
			}
		}
		if (iSelInID > 0) {
			int jtab = SESTID.IndexOf (iSelInID);
			// Dropdown indexes are 0-based while the stored values are 1-based, hence the - 1.
			listMatBolt.value = (SESTabMatBolt [jtab] - 1);
			listMatPL.value = (SESTabMatPL [jtab] - 1);
			listMatWeld.value = (SESTabMatWeld [jtab] - 1);
			listSide.value = (SESTabSide [jtab] - 1);

			if (SESTabBolted [jtab] == 0) {
				ckBolted.isOn = false;
			} else {
				ckBolted.isOn = true;
			}
			SetBolted ();
			// When isUnit is false, the stored millimetre value is shown in inches rounded to
			// three decimals. Example: 20 / 25.4 = 0.7874, which gives 0.787.
			if (v.isUnit) {
				str1 = SESTabdb [jtab].ToString ();
			} else {
				str1 = (Mathf.Round (SESTabdb [jtab] / 25.4f * 1000f) / 1000f).ToString ();
			}
			indb.text = str1;

			if (v.isUnit) {
				str1 = SESTabg [jtab].ToString ();
			} else {
				str1 = (Mathf.Round (SESTabg [jtab] / 25.4f * 1000f) / 1000f).ToString ();
			}
			ing.text = str1;

			if (v.isUnit) {
				str1 = SESTabp [jtab].ToString ();
			} else {
				str1 = (Mathf.Round (SESTabp [jtab] / 25.4f * 1000f) / 1000f).ToString ();
			}
			inp.text = str1;

			if (v.isUnit) {
				str1 = SESTaba [jtab].ToString ();
			} else {
				str1 = (Mathf.Round (SESTaba [jtab] / 25.4f * 1000f) / 1000f).ToString ();
			}
			ina.text = str1;

			// The bolt count n is shown as stored, without conversion.
			str1 = SESTabn [jtab].ToString ();
			inn.text = str1;

			if (v.isUnit) {
				str1 = SESTabXe [jtab].ToString ();
			} else {
				str1 = (Mathf.Round (SESTabXe [jtab] / 25.4f * 1000f) / 1000f).ToString ();
			}
			inXe.text = str1;

			if (v.isUnit) {
				str1 = SESTabZe [jtab].ToString ();
			} else {
				str1 = (Mathf.Round (SESTabZe [jtab] / 25.4f * 1000f) / 1000f).ToString ();
			}
			inZe.text = str1;

			if (v.isUnit) {
				str1 = SESTabte [jtab].ToString ();
			} else {
				str1 = (Mathf.Round (SESTabte [jtab] / 25.4f * 1000f) / 1000f).ToString ();
			}
			inte.text = str1;

			if (v.isUnit) {
				str1 = SESTabw0 [jtab].ToString ();
			} else {
				str1 = (Mathf.Round (SESTabw0 [jtab] / 25.4f * 1000f) / 1000f).ToString ();
			}
			inw0.text = str1;

			if (v.isUnit) {
				str1 = SESTabev [jtab].ToString ();
			} else {
				str1 = (Mathf.Round (SESTabev [jtab] / 25.4f * 1000f) / 1000f).ToString ();
			}
			inEv.text = str1;

		}

		v = null;
		return iSelInID;
	}





}
