using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Move, copy, offset, mirror and rotate the current selection (View's edit panels), on View's model lists.
/// Locked items (index + 1 &lt;= NLock*) are never changed; copies are appended after them with new IDs.
/// Joints come with the selected members and plates; misc plates, holes and loads are copied with their copied host.
/// </summary>
public class EditTool : MonoBehaviour {
	// the point map of CopySelected: a shift by copyShift; or a mirror in copyPlane ("XY", "YZ", "XZ") through
	// copyCentre; or a turn by the angle of cosine copyCos and sine copySin about copyAxis ("X", "Y", "Z") through copyCentre
	Vector3 copyShift, copyCentre;
	string copyPlane, copyAxis;
	double copyCos, copySin;

	public void MoveOne(float dx, float dy, float dz) {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		GetPoints g = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		Vector3 dv = new Vector3(dx, dy, dz);
		// Locked members and plates bring no joints, because their start indexes are passed in.
		// Selected joints are gathered from index 0, but the locked ones are skipped below, and mj
		// drops the repeats that occur when two selected members share a joint.
		List<int> jt = SelectedJoints(v, v.NLockMembers, v.NLockPlates), mj = new List<int>();
		for (int k = 0; k < jt.Count; k++) {
			int id = jt[k];
			int i = v.JtID.IndexOf(id);
			if (i + 1 <= v.NLockJoints || mj.Contains(id)) continue;
			mj.Add(id);
			ShiftPoint(v.JX, v.JY, v.JZ, i, dv);
			d.DrawJoint(id);
		}
		// Working points tied to a moved joint shift by the same dv.
		for (int k = 0; k < v.NWPs; k++)
			if (mj.Contains(v.WPJoint[k])) ShiftPoint(v.WPX, v.WPY, v.WPZ, k, dv);
		// what stands on the moved joints follows them
		List<int> mm = new List<int>(), mmp = new List<int>(), mpl = new List<int>();
		// mm collects every member with an end on a moved joint, selected or not. GetMXYZ
		// recomputes its points from the new joint positions before it is redrawn.
		for (int i = 0; i < v.NMembers; i++)
			if (mj.Contains(v.LJoint[i]) || mj.Contains(v.RJoint[i])) {
				mm.Add(v.MemID[i]);
				g.GetMXYZ(v.MemID[i]);
				d.DrawMember(v.MemID[i]);
				d.DrawGridline(v.MemID[i]);
			}
		Vector3 ax, ay, az;
		for (int i = 0; i < v.NMiscPlates; i++) {
			bool on = mm.Contains(v.MiscMember[i]);
			// a selected misc plate on a member that stays slides in the member's axes
			if (!on && i + 1 > v.NLockMiscPlates && v.MiscPLOn[i] && v.MiscPLSelect[i]) {
				// If az = (1, 0, 0) and dv = (100, 0, 50), MiscLoc grows by 100 and the 50 goes to
				// MiscEx or MiscEy according to ax and ay. Misc plates on moved members keep their
				// local values and are only redrawn.
				g.VxyzMember(v.MiscMember[i], out ax, out ay, out az);
				v.MiscLoc[i] += Vector3.Dot(dv, az);
				v.MiscEx[i] += Vector3.Dot(dv, ax);
				v.MiscEy[i] += Vector3.Dot(dv, ay);
				on = true;
			}
			// A plate counts as moved in both cases, and mmp lets the holes on it follow.
			if (on) {
				mmp.Add(v.MPID[i]);
				g.GetMiscPXYZ(v.MPID[i]);
				d.DrawMiscPlate(v.MPID[i]);
			}
		}
		for (int i = 0; i < v.NHoles; i++) {
			// HoleMP above 0 is a host member ID, and below 0 it is minus a misc plate ID.
			int h = v.HoleMP[i];
			bool on = h > 0 ? mm.Contains(h) : mmp.Contains(-h);
			// a selected hole whose host stays slides in the host's face (HoleX, HoleZ as GetHoleXYZ reads them)
			if (!on && i + 1 > v.NLockHoles && v.HoleOn[i] && v.HoleSelect[i]) {
				if (h > 0) {
					g.VxyzMember(h, out ax, out ay, out az);
					string st = v.SType[v.MSection[v.MemID.IndexOf(h)] - 1];
					// For HoleFW 1, or for HoleFW 2 on a section other than W, C or Z, the hole's
					// x slides along the member's ay instead of its ax.
					if (v.HoleFW[i] == 1 || (v.HoleFW[i] == 2 && st != "W" && st != "C" && st != "Z")) ax = ay;
				}
				else g.VxyzMiscP(-h, out ax, out ay, out az);
				v.HoleX[i] += Vector3.Dot(dv, ax);
				v.HoleZ[i] += Vector3.Dot(dv, az);
				on = true;
			}
			if (on) {
				g.GetHoleXYZ(v.HoleID[i]);
				d.DrawHole(v.HoleID[i]);
			}
		}
		// Plates are only redrawn, since their corners are the joints already moved. mpl keeps
		// their IDs so surface loads on them redraw too.
		for (int i = 0; i < v.NPlates; i++)
			if (mj.Contains(v.PLJoint1[i]) || mj.Contains(v.PLJoint2[i]) || mj.Contains(v.PLJoint3[i]) || mj.Contains(v.PLJoint4[i])) {
				mpl.Add(v.PLID[i]);
				d.DrawPlate(v.PLID[i]);
			}
		// Loads keep their values and are only redrawn at their hosts' new places.
		for (int i = 0; i < v.NJLoads; i++) if (mj.Contains(v.JLJoint[i])) d.DrawJointLoad(v.JLID[i]);
		for (int i = 0; i < v.NCLoads; i++) if (mm.Contains(v.CLMember[i])) d.DrawConLoad(v.CLID[i]);
		for (int i = 0; i < v.NDLoads; i++) if (mm.Contains(v.DLMember[i])) d.DrawDisLoad(v.DLID[i]);
		for (int i = 0; i < v.NSLoads; i++) if (mpl.Contains(v.SLPlate[i])) d.DrawSurfLoad(v.SLID[i]);
		// objects placed by coordinates
		for (int i = v.NLockTexts; i < v.NTexts; i++)
			if (v.TxtOn[i] && v.TxtSelect[i]) {
				// Like the loops after it, this one starts at the NLock* count, so locked items
				// stay put. An item moves only when it is both shown and selected.
				ShiftPoint(v.TxtX, v.TxtY, v.TxtZ, i, dv);
				d.DrawText(v.TextID[i]);
			}
		for (int i = v.NLockDimens; i < v.NDimens; i++)
			if (v.DimOn[i] && v.DimSelect[i]) {
				ShiftPoint(v.DimX1, v.DimY1, v.DimZ1, i, dv);
				ShiftPoint(v.DimX2, v.DimY2, v.DimZ2, i, dv);
				d.DrawDimen(v.DimID[i]);
			}
		for (int i = v.NLockLines; i < v.NLines; i++)
			if (v.LineOn[i] && v.LineSelect[i]) {
				ShiftPoint(v.LineX1, v.LineY1, v.LineZ1, i, dv);
				ShiftPoint(v.LineX2, v.LineY2, v.LineZ2, i, dv);
				d.DrawLine(v.LineID[i]);
			}
		for (int i = v.NLockBars; i < v.NBars; i++)
			if (v.BarOn[i] && v.BarSelect[i]) {
				ShiftPoint(v.BarX1, v.BarY1, v.BarZ1, i, dv);
				ShiftPoint(v.BarX2, v.BarY2, v.BarZ2, i, dv);
				d.DrawRebar(v.BarID[i]);
			}
		for (int i = v.NLockTies; i < v.NTies; i++)
			if (v.TieOn[i] && v.TieSelect[i]) {
				ShiftPoint(v.TieX1, v.TieY1, v.TieZ1, i, dv);
				ShiftPoint(v.TieX2, v.TieY2, v.TieZ2, i, dv);
				ShiftPoint(v.TieX3, v.TieY3, v.TieZ3, i, dv);
				d.DrawTie(v.TieID[i]);
			}
		for (int i = v.NLockOcts; i < v.NOcts; i++)
			if (v.OctOn[i] && v.OctSelect[i]) {
				ShiftPoint(v.OctX0, v.OctY0, v.OctZ0, i, dv);
				d.DrawOctagon(v.OctID[i]);
			}
		for (int i = v.NLockABolts; i < v.NABolts; i++)
			if (v.ABOn[i] && v.ABSelect[i]) {
				ShiftPoint(v.ABX1, v.ABY1, v.ABZ1, i, dv);
				ShiftPoint(v.ABX2, v.ABY2, v.ABZ2, i, dv);
				d.DrawAnchorBolt(v.ABID[i]);
			}
		for (int i = v.NLockSBolts; i < v.NSBolts; i++)
			if (v.SBOn[i] && v.SBSelect[i]) {
				ShiftPoint(v.SBX1, v.SBY1, v.SBZ1, i, dv);
				ShiftPoint(v.SBX2, v.SBY2, v.SBZ2, i, dv);
				d.DrawStructBolt(v.SBID[i]);
			}
		// mw holds the moved welds, so that symbols pointing at them through WSNum move along even
		// when not selected themselves.
		List<int> mw = new List<int>();
		for (int i = v.NLockWelds; i < v.NWelds; i++)
			if (v.WeldOn[i] && v.WeldSelect[i]) {
				ShiftPoint(v.WeldX1, v.WeldY1, v.WeldZ1, i, dv);
				ShiftPoint(v.WeldX2, v.WeldY2, v.WeldZ2, i, dv);
				mw.Add(v.WeldID[i]);
				d.DrawWeld(v.WeldID[i]);
			}
		for (int i = v.NLockWSymbols; i < v.NWSymbols; i++)
			if (v.WSOn[i] && (v.WSSelect[i] || mw.Contains(v.WSNum[i]))) {
				ShiftPoint(v.WSX1, v.WSY1, v.WSZ1, i, dv);
				ShiftPoint(v.WSX2, v.WSY2, v.WSZ2, i, dv);
				d.DrawWSymbol(v.WSID[i]);
			}
		for (int i = v.NLockKTs; i < v.NKTs; i++)
			if (v.KTOn[i] && v.KTSelect[i]) {
				ShiftPoint(v.KTX1, v.KTY1, v.KTZ1, i, dv);
				ShiftPoint(v.KTX2, v.KTY2, v.KTZ2, i, dv);
				// GetKTXYZ is called on the shifted ends before the item is drawn, as CopySelected
				// also does for a new copy.
				g.GetKTXYZ(v.KTID[i]);
				d.DrawKT(v.KTID[i]);
			}
	}

	// x, y, z[i] moved by dv
	static void ShiftPoint(List<float> x, List<float> y, List<float> z, int i, Vector3 dv) {
		x[i] += dv.x;
		y[i] += dv.y;
		z[i] += dv.z;
	}

	// the joints of the selection: the selected ones, the ends of the selected members from index m0 on
	// and the corners of the selected plates from index p0 on
	static List<int> SelectedJoints(View v, int m0, int p0) {
		// The list can hold one ID more than once through shared ends or corners, and the joint
		// loop ignores the start indexes; both callers drop the repeats.
		List<int> jt = new List<int>();
		for (int i = 0; i < v.NJoints; i++)
			if (v.JOn[i] && v.JSelect[i]) jt.Add(v.JtID[i]);
		for (int i = m0; i < v.NMembers; i++)
			if (v.MOn[i] && v.MSelect[i]) {
				jt.Add(v.LJoint[i]);
				jt.Add(v.RJoint[i]);
			}
		for (int i = p0; i < v.NPlates; i++)
			if (v.PLOn[i] && v.PLSelect[i]) {
				jt.Add(v.PLJoint1[i]);
				jt.Add(v.PLJoint2[i]);
				jt.Add(v.PLJoint3[i]);
				jt.Add(v.PLJoint4[i]);
			}
		return jt;
	}

	/// <summary>
	/// Clearing copyPlane and copyAxis sends CopyPoint to its translation branch.
	/// </summary>
	public void CopyOne(float dx, float dy, float dz) {
		copyShift = new Vector3(dx, dy, dz);
		copyPlane = "";
		copyAxis = "";
		CopySelected();
	}

	/// <summary>
	/// Offset copy in the plane of the current 2D view (listView 1/4 XY, 2/5 YZ, otherwise the horizontal XZ plane),
	/// angle in degrees from the view's horizontal axis.
	/// </summary>
	public void OffsetOne(float dist, float angle) {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		// c and s split dist along the view's two axes. dist 100 at 90 degrees gives c about 0 and
		// s 100, which is a copy 100 along Y for listView 1, 2, 4 or 5 and 100 along Z otherwise.
		float c = dist * Mathf.Cos(angle * Mathf.Deg2Rad), s = dist * Mathf.Sin(angle * Mathf.Deg2Rad);
		int lv = v.listView.value;
		if (lv == 1 || lv == 4) CopyOne(c, s, 0);
		else if (lv == 2 || lv == 5) CopyOne(0, s, c);
		else CopyOne(c, 0, s);
	}

	/// <summary>
	/// Only copyCentre's coordinate normal to the plane matters: "XZ" reflects y, "YZ" reflects x
	/// and any other non-empty plane reflects z. copyShift is not read on this path.
	/// </summary>
	public void MirCopyOne(float x, float y, float z, string plane) {
		copyCentre = new Vector3(x, y, z);
		copyPlane = plane;
		copyAxis = "";
		CopySelected();
	}

	/// <summary>Rotation in the sense of Quaternion.AngleAxis, in double precision, rounded to 0.001 mm so that copies meet existing joints.</summary>
	public void RotCopyOne(float x, float y, float z, float angleRad, string axis) {
		copyCentre = new Vector3(x, y, z);
		// Cosine and sine are worked out once, in double, for every point of the copy.
		copyCos = System.Math.Cos(angleRad);
		copySin = System.Math.Sin(angleRad);
		copyPlane = "";
		copyAxis = axis;
		CopySelected();
	}

	// the copy of point p, by the map CopyOne, MirCopyOne or RotCopyOne has set
	Vector3 CopyPoint(Vector3 p) {
		// The plane is tested before the axis, so a mirror is applied when copyPlane is set. "YZ"
		// through x = 1000 maps (1200, 5, 7) to (800, 5, 7).
		float x = copyCentre.x, y = copyCentre.y, z = copyCentre.z;
		if (copyPlane == "XZ") return new Vector3(p.x, 2 * y - p.y, p.z);
		if (copyPlane == "YZ") return new Vector3(2 * x - p.x, p.y, p.z);
		if (copyPlane != "") return new Vector3(p.x, p.y, 2 * z - p.z);
		if (copyAxis == "") return p + copyShift;
		// Rotation works on offsets from copyCentre. About Z through the origin by 90 degrees, c
		// is about 6e-17 and s is 1, so (1000, 0, 0) becomes (0, 1000, 0) once RoundOff drops the
		// residue. Only the two rotated coordinates are rounded; the axis coordinate and shifted
		// or mirrored points keep their float values.
		double c = copyCos, s = copySin;
		double dx = p.x - x, dy = p.y - y, dz = p.z - z;
		if (copyAxis == "X") return new Vector3(p.x, RoundOff(y + dy * c - dz * s), RoundOff(z + dy * s + dz * c));
		if (copyAxis == "Y") return new Vector3(RoundOff(x + dx * c + dz * s), p.y, RoundOff(z - dx * s + dz * c));
		return new Vector3(RoundOff(x + dx * c - dy * s), RoundOff(y + dx * s + dy * c), p.z);
	}

	// the copy of point i of the lists x, y, z
	Vector3 CopyPointAt(List<float> x, List<float> y, List<float> z, int i) {
		return CopyPoint(new Vector3(x[i], y[i], z[i]));
	}

	/// <summary>
	/// Math.Round to 3 places, a 0.001 grid in model units. Midpoints go to the even digit,
	/// Math.Round's default.
	/// </summary>
	static float RoundOff(double w) {
		return (float)System.Math.Round(w, 3);
	}

	static void AddPoint(List<float> x, List<float> y, List<float> z, Vector3 p) {
		x.Add(p.x);
		y.Add(p.y);
		z.Add(p.z);
	}

	/// <summary>
	/// The cross product of p - a with the unit direction from a to b gives p's distance from the
	/// infinite line through a and b, not the segment, and this is compared with View.zero0. If a
	/// equals b, the direction normalizes to zero and every p passes.
	/// </summary>
	public bool PointOnaLine(Vector3 p, Vector3 a, Vector3 b) {
		return Vector3.Cross(p - a, (b - a).normalized).magnitude <= View.zero0;
	}

	/// <summary>Parts tagged "&lt;tag&gt;-&lt;id&gt;" (GMP, GHole, GSBolt, GWeld, GABolt) become ordinary objects ("_").</summary>
	public void ExplodeGroup(string tag, int id) {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		string g0 = tag + "-" + id;
		ReleaseFromGroup(v.GMP, v.NLockMiscPlates, g0);
		ReleaseFromGroup(v.GHole, v.NLockHoles, g0);
		ReleaseFromGroup(v.GSBolt, v.NLockSBolts, g0);
		ReleaseFromGroup(v.GWeld, v.NLockWelds, g0);
		ReleaseFromGroup(v.GABolt, v.NLockABolts, g0);
	}

	/// <summary>
	/// Entries below nLock are skipped. The match is on the whole trimmed tag, so releasing
	/// "GEPS-1" leaves "GEPS-12" in its group.
	/// </summary>
	static void ReleaseFromGroup(List<string> gs, int nLock, string g0) {
		for (int i = nLock; i < gs.Count; i++)
			if (gs[i].Trim() == g0) gs[i] = "_";
	}

	// sign of a copied load in a mirror copy across axis nAx (-1 for no mirror): 1..3 global forces, 4..6 joint moments
	// or local member forces, 7..9 local moments
	static float LoadSign(bool joint, int dir, int nAx) {
		// nAx 0, 1 or 2 is the axis the mirror flips: x for YZ, y for XZ, z for XY. A force
		// changes sign only along that axis, while a joint moment keeps its component about it and
		// flips the other two. For a YZ mirror, Fx, My and Mz change sign and Fy, Fz and Mx keep
		// it.
		if (nAx < 0) return 1;
		if (dir <= 3) return dir - 1 == nAx ? -1 : 1;
		if (joint) return dir - 4 == nAx ? 1 : -1;
		// Member loads do not depend on which plane: the mirrored member's local x turns over,
		// which flips the force along it (4) and the moments about its y and z (8 and 9).
		return dir == 4 || dir == 8 || dir == 9 ? -1 : 1;
	}

	// the ID of item id in the copy: its copy's, where olds holds it (news holds the copies), else its own
	static int CopyID(List<int> olds, List<int> news, int id) {
		// With olds (3, 7) and news (20, 21), 7 maps to 21 and 9 stays 9, so a reference to an
		// item that was not copied still points at the original.
		int i = olds.IndexOf(id);
		return i < 0 ? id : news[i];
	}

	// Copies the selection through the point map CopyPoint. copyPlane is the mirror plane ("" for a translation or rotation):
	// a mirrored member keeps its web direction, so its local x (Eccx, MiscEx, lx loads) turns over.
	void CopySelected() {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		if (v.IsOutOfLimits()) {
			v.txtAlert.text = "Not Applicable, Please purchase the license...";
			v.AlertPanel.SetActive(true);
			return;
		}
		DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		GetPoints g = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		AddTools a = GameObject.Find("Main Camera").GetComponent<AddTools>();
		// nAx is -1 for a shift or rotation, otherwise the axis the mirror flips, and it drives
		// every sign change below.
		int nAx = copyPlane == "YZ" ? 0 : copyPlane == "XZ" ? 1 : copyPlane == "XY" ? 2 : -1;
		// the IDs of the copied joints, members, plates, misc plates and welds (old*) and of their copies (new*)
		List<int> oldJt = new List<int>(), newJt = new List<int>(), oldMem = new List<int>(), newMem = new List<int>();
		List<int> oldPL = new List<int>(), newPL = new List<int>(), oldMP = new List<int>(), newMP = new List<int>();
		List<int> oldWeld = new List<int>(), newWeld = new List<int>();
		// joints (a joint already at the spot is re-used)
		List<int> src = SelectedJoints(v, 0, 0);
		for (int k = 0; k < src.Count; k++) {
			int id = src[k];
			if (oldJt.Contains(id)) continue;
			Vector3 p = CopyPointAt(v.JX, v.JY, v.JZ, v.JtID.IndexOf(id));
			// A result above 0 from iJointInAll is used as the ID of a joint already at p, and a
			// new joint is made only otherwise. This reuse is what joins copies to the model: a
			// beam copied by its own length along its axis starts on the old end joint, and a
			// mirror keeps the joints that lie on its plane.
			int n = d.iJointInAll(p.x, p.y, p.z);
			if (n <= 0) {
				AddPoint(v.JX, v.JY, v.JZ, p);
				v.JSelect.Add(false);
				v.JOn.Add(true);
				v.JLabelOn.Add(false);
				v.maxJtID++;
				v.JtID.Add(v.maxJtID);
				v.NJoints++;
				n = v.maxJtID;
				d.DrawJoint(n);
			}
			oldJt.Add(id);
			newJt.Add(n);
		}
		// members, with their working points
		int n0 = v.NMembers, nwp = v.NWPs;
		// n0 is fixed before the loop so that members appended in it are not visited again; each
		// later n0 does the same.
		for (int i = 0; i < n0; i++) {
			if (!v.MOn[i] || !v.MSelect[i]) continue;
			v.LJoint.Add(CopyID(oldJt, newJt, v.LJoint[i]));
			v.RJoint.Add(CopyID(oldJt, newJt, v.RJoint[i]));
			v.MSection.Add(v.MSection[i]);
			v.LOff.Add(v.LOff[i]);
			v.ROff.Add(v.ROff[i]);
			// In a mirror, Eccx changes sign, and MAngle becomes 180 - angle for an XZ mirror and
			// -angle for the other planes, so 30 gives 150 or -30.
			v.Eccx.Add(nAx < 0 ? v.Eccx[i] : -v.Eccx[i]);
			v.Eccy.Add(v.Eccy[i]);
			v.MAngle.Add(nAx < 0 ? v.MAngle[i] : nAx == 1 ? 180f - v.MAngle[i] : -v.MAngle[i]);
			v.LEndR.Add(v.LEndR[i]);
			v.REndR.Add(v.REndR[i]);
			v.MColor.Add(v.MColor[i]);
			// AddDefaultofMember must run before the writes at index n. n is NMembers before its
			// increment, which is the new member's index, and those lists need an entry there.
			a.AddDefaultofMember();
			int n = v.NMembers;
			v.MTagOn[n] = v.MTagOn[i];
			v.MSectOn[n] = v.MSectOn[i];
			v.MLabel[n] = v.MLabel[i];
			v.LSkew[n] = v.LSkew[i];
			v.RSkew[n] = v.RSkew[i];
			v.LSlope[n] = v.LSlope[i];
			v.RSlope[n] = v.RSlope[i];
			v.LCopeT[n] = v.LCopeT[i];
			v.LCopeB[n] = v.LCopeB[i];
			v.RCopeT[n] = v.RCopeT[i];
			v.RCopeB[n] = v.RCopeB[i];
			v.LBlockN[n] = v.LBlockN[i];
			v.LBlockP[n] = v.LBlockP[i];
			v.RBlockN[n] = v.RBlockN[i];
			v.RBlockP[n] = v.RBlockP[i];
			v.maxMemID++;
			v.MemID.Add(v.maxMemID);
			v.NMembers++;
			// oldMem and newMem pair each source member with its copy, for the misc plates, holes
			// and loads below.
			oldMem.Add(v.MemID[i]);
			newMem.Add(v.maxMemID);
			// Only the first nwp working points are scanned, so the ones added in this loop are
			// never matched again.
			for (int k = 0; k < nwp; k++)
				if (v.WPMember[k] == v.MemID[i]) {
					v.WPMember.Add(v.maxMemID);
					v.WPEnd.Add(v.WPEnd[k]);
					v.WPJoint.Add(CopyID(oldJt, newJt, v.WPJoint[k]));
					AddPoint(v.WPX, v.WPY, v.WPZ, CopyPointAt(v.WPX, v.WPY, v.WPZ, k));
					v.NWPs++;
				}
			// GetMXYZ is called after the new ID is in MemID and its working points are in place.
			g.GetMXYZ(v.maxMemID);
			d.DrawMember(v.maxMemID);
			d.DrawGridline(v.maxMemID);
		}
		// plates (a mirrored plate turns its winding over, as ModifyPlate's reverse does, to keep its side)
		n0 = v.NPlates;
		for (int i = 0; i < n0; i++) {
			if (!v.PLOn[i] || !v.PLSelect[i]) continue;
			int j1 = CopyID(oldJt, newJt, v.PLJoint1[i]), j2 = CopyID(oldJt, newJt, v.PLJoint2[i]), t;
			int j3 = CopyID(oldJt, newJt, v.PLJoint3[i]), j4 = CopyID(oldJt, newJt, v.PLJoint4[i]);
			if (nAx >= 0) {
				// A triangle repeats its third joint: (1, 2, 3, 3) becomes (1, 3, 2, 2), and a
				// quad (1, 2, 3, 4) becomes (1, 4, 3, 2); j1 stays first in both.
				if (j3 == j4) {
					t = j2;
					j2 = j3;
					j3 = t;
					j4 = t;
				}
				else {
					t = j2;
					j2 = j4;
					j4 = t;
				}
			}
			v.PLJoint1.Add(j1);
			v.PLJoint2.Add(j2);
			v.PLJoint3.Add(j3);
			v.PLJoint4.Add(j4);
			v.PLType.Add(v.PLType[i]);
			v.UpY.Add(v.UpY[i]);
			v.PLOff1.Add(v.PLOff1[i]);
			v.PLOff2.Add(v.PLOff2[i]);
			v.PLOff3.Add(v.PLOff3[i]);
			v.PLOff4.Add(v.PLOff4[i]);
			v.PLSelect.Add(false);
			v.PLOn.Add(true);
			v.PLTagOn.Add(v.PLTagOn[i]);
			v.PLTypeOn.Add(v.PLTypeOn[i]);
			v.PLDirect.Add(v.PLDirect[i]);
			v.PLColor.Add(v.PLColor[i]);
			v.maxPLID++;
			v.PLID.Add(v.maxPLID);
			v.NPlates++;
			oldPL.Add(v.PLID[i]);
			newPL.Add(v.maxPLID);
			d.DrawPlate(v.maxPLID);
		}
		// misc plates and holes on copied hosts
		n0 = v.NMiscPlates;
		// A misc plate is copied only when it is selected and its member was copied. MiscEx turns
		// sign in a mirror, and the copy gets group "_", so copied splice parts belong to no
		// group.
		for (int i = 0; i < n0; i++)
			if (v.MiscPLOn[i] && v.MiscPLSelect[i] && oldMem.Contains(v.MiscMember[i])) {
				a.AddMiscPlate0(v.MiscPLType[i], CopyID(oldMem, newMem, v.MiscMember[i]), v.MiscDirect[i], v.MiscLoc[i], nAx < 0 ? v.MiscEx[i] : -v.MiscEx[i], v.MiscEy[i],
					v.MiscAngle[i], v.MiscColor[i], v.MiscPLWTL[i], v.MiscAnglex[i], v.MiscAnglez[i], v.MPCutTypea[i], v.MPCutax[i], v.MPCutaz[i],
					v.MPCutTypeb[i], v.MPCutbx[i], v.MPCutbz[i], v.MPCutTypec[i], v.MPCutcx[i], v.MPCutcz[i], v.MPCutTyped[i], v.MPCutdx[i], v.MPCutdz[i],
					v.MPCutNCx[i], v.MPCutNCz[i], "_", true);
				// maxMPID, read right after AddMiscPlate0, is taken as the copy's ID, so holes on
				// the copy can find it.
				oldMP.Add(v.MPID[i]);
				newMP.Add(v.maxMPID);
			}
		n0 = v.NHoles;
		for (int i = 0; i < n0; i++) {
			int h = v.HoleMP[i];
			// A hole follows a copied host of its own kind: a member host stays a positive ID and
			// a misc plate host a negative one.
			if (v.HoleOn[i] && v.HoleSelect[i] && (h > 0 ? oldMem.Contains(h) : oldMP.Contains(-h)))
				a.AddHole0(v.HoleType[i], h > 0 ? CopyID(oldMem, newMem, h) : -CopyID(oldMP, newMP, -h), v.HoleFW[i], v.HoleX[i], v.HoleZ[i],
					v.HoleAngle[i], "_", true);
		}
		// objects placed by coordinates
		n0 = v.NTexts;
		for (int i = 0; i < n0; i++)
			if (v.TxtOn[i] && v.TxtSelect[i]) {
				AddPoint(v.TxtX, v.TxtY, v.TxtZ, CopyPointAt(v.TxtX, v.TxtY, v.TxtZ, i));
				v.TxtPlane.Add(v.TxtPlane[i]);
				v.TxtFSize.Add(v.TxtFSize[i]);
				v.TxtAngle.Add(v.TxtAngle[i]);
				v.TxtString.Add(v.TxtString[i]);
				v.TxtBold.Add(v.TxtBold[i]);
				v.TxtItalic.Add(v.TxtItalic[i]);
				v.TxtSelect.Add(false);
				v.TxtOn.Add(true);
				v.maxTextID++;
				v.TextID.Add(v.maxTextID);
				v.NTexts++;
				d.DrawText(v.maxTextID);
			}
		n0 = v.NDimens;
		for (int i = 0; i < n0; i++)
			if (v.DimOn[i] && v.DimSelect[i]) {
				v.DimPlane.Add(v.DimPlane[i]);
				AddPoint(v.DimX1, v.DimY1, v.DimZ1, CopyPointAt(v.DimX1, v.DimY1, v.DimZ1, i));
				AddPoint(v.DimX2, v.DimY2, v.DimZ2, CopyPointAt(v.DimX2, v.DimY2, v.DimZ2, i));
				v.maxDimID++;
				v.DimID.Add(v.maxDimID);
				v.DimSelect.Add(false);
				v.DimOn.Add(true);
				v.NDimens++;
				d.DrawDimen(v.maxDimID);
			}
		n0 = v.NLines;
		for (int i = 0; i < n0; i++)
			if (v.LineOn[i] && v.LineSelect[i]) {
				v.LinePlane.Add(v.LinePlane[i]);
				AddPoint(v.LineX1, v.LineY1, v.LineZ1, CopyPointAt(v.LineX1, v.LineY1, v.LineZ1, i));
				AddPoint(v.LineX2, v.LineY2, v.LineZ2, CopyPointAt(v.LineX2, v.LineY2, v.LineZ2, i));
				v.LineSelect.Add(false);
				v.LineOn.Add(true);
				v.maxLineID++;
				v.LineID.Add(v.maxLineID);
				v.NLines++;
				d.DrawLine(v.maxLineID);
			}
		n0 = v.NBars;
		for (int i = 0; i < n0; i++)
			if (v.BarOn[i] && v.BarSelect[i]) {
				AddPoint(v.BarX1, v.BarY1, v.BarZ1, CopyPointAt(v.BarX1, v.BarY1, v.BarZ1, i));
				AddPoint(v.BarX2, v.BarY2, v.BarZ2, CopyPointAt(v.BarX2, v.BarY2, v.BarZ2, i));
				v.MatTypeBar.Add(v.MatTypeBar[i]);
				v.BarHKA1.Add(v.BarHKA1[i]);
				v.BarHKA2.Add(v.BarHKA2[i]);
				v.BarHKL1.Add(v.BarHKL1[i]);
				v.BarHKL2.Add(v.BarHKL2[i]);
				v.BarAng.Add(v.BarAng[i]);
				v.Bardb.Add(v.Bardb[i]);
				v.BarSelect.Add(false);
				v.BarOn.Add(true);
				v.BarTagOn.Add(v.BarTagOn[i]);
				v.BarDiaOn.Add(v.BarDiaOn[i]);
				v.BarColor.Add(v.BarColor[i]);
				v.maxBarID++;
				v.BarID.Add(v.maxBarID);
				v.NBars++;
				d.DrawRebar(v.maxBarID);
			}
		n0 = v.NTies;
		for (int i = 0; i < n0; i++)
			if (v.TieOn[i] && v.TieSelect[i]) {
				AddPoint(v.TieX1, v.TieY1, v.TieZ1, CopyPointAt(v.TieX1, v.TieY1, v.TieZ1, i));
				AddPoint(v.TieX2, v.TieY2, v.TieZ2, CopyPointAt(v.TieX2, v.TieY2, v.TieZ2, i));
				AddPoint(v.TieX3, v.TieY3, v.TieZ3, CopyPointAt(v.TieX3, v.TieY3, v.TieZ3, i));
				v.MatTypeTie.Add(v.MatTypeTie[i]);
				v.TieMaxdb.Add(v.TieMaxdb[i]);
				v.Tiedb.Add(v.Tiedb[i]);
				v.TieSelect.Add(false);
				v.TieOn.Add(true);
				v.TieTagOn.Add(v.TieTagOn[i]);
				v.TieDiaOn.Add(v.TieDiaOn[i]);
				v.TieColor.Add(v.TieColor[i]);
				v.maxTieID++;
				v.TieID.Add(v.maxTieID);
				v.NTies++;
				d.DrawTie(v.maxTieID);
			}
		n0 = v.NOcts;
		for (int i = 0; i < n0; i++)
			if (v.OctOn[i] && v.OctSelect[i]) {
				AddPoint(v.OctX0, v.OctY0, v.OctZ0, CopyPointAt(v.OctX0, v.OctY0, v.OctZ0, i));
				v.MatTypeOct.Add(v.MatTypeOct[i]);
				v.OctRadius.Add(v.OctRadius[i]);
				v.OctThick.Add(v.OctThick[i]);
				v.OctAngle.Add(v.OctAngle[i]);
				v.OctSelect.Add(false);
				v.OctOn.Add(true);
				v.OctColor.Add(v.OctColor[i]);
				v.maxOctID++;
				v.OctID.Add(v.maxOctID);
				v.NOcts++;
				d.DrawOctagon(v.maxOctID);
			}
		n0 = v.NABolts;
		for (int i = 0; i < n0; i++)
			if (v.ABOn[i] && v.ABSelect[i]) {
				// Both ends are mapped and kept in order; the copy is built through AddTools with
				// group "_".
				Vector3 p = CopyPointAt(v.ABX1, v.ABY1, v.ABZ1, i), q = CopyPointAt(v.ABX2, v.ABY2, v.ABZ2, i);
				a.AddAnchorBolt0(v.MatTypeAB[i], v.ABNuts[i], p.x, p.y, p.z, q.x, q.y, q.z, v.ABdb[i], v.ABLc[i], v.ABLp[i], v.ABColor[i], "_", true);
			}
		n0 = v.NSBolts;
		for (int i = 0; i < n0; i++)
			if (v.SBOn[i] && v.SBSelect[i]) {
				Vector3 p = CopyPointAt(v.SBX1, v.SBY1, v.SBZ1, i), q = CopyPointAt(v.SBX2, v.SBY2, v.SBZ2, i);
				a.AddStructBolt0(v.MatTypeSB[i], p.x, p.y, p.z, q.x, q.y, q.z, v.SBdb[i], v.SBColor[i], "_", true);
			}
		n0 = v.NWelds;
		for (int i = 0; i < n0; i++)
			if (v.WeldOn[i] && v.WeldSelect[i]) {
				AddPoint(v.WeldX1, v.WeldY1, v.WeldZ1, CopyPointAt(v.WeldX1, v.WeldY1, v.WeldZ1, i));
				AddPoint(v.WeldX2, v.WeldY2, v.WeldZ2, CopyPointAt(v.WeldX2, v.WeldY2, v.WeldZ2, i));
				v.MatTypeWeld.Add(v.MatTypeWeld[i]);
				v.WeldType.Add(v.WeldType[i]);
				v.WeldSize.Add(v.WeldSize[i]);
				v.WeldAng.Add(v.WeldAng[i]);
				v.WeldFace.Add(v.WeldFace[i]);
				v.WeldDouble.Add(v.WeldDouble[i]);
				v.WeldBack.Add(v.WeldBack[i]);
				v.WeldRound.Add(v.WeldRound[i]);
				v.WeldField.Add(v.WeldField[i]);
				v.WeldSelect.Add(false);
				v.WeldOn.Add(true);
				v.WeldSizeOn.Add(v.WeldSizeOn[i]);
				v.WeldColor.Add(v.WeldColor[i]);
				// Copied welds are ungrouped, and oldWeld and newWeld let the symbols below point
				// at the copies.
				v.GWeld.Add("_");
				v.maxWeldID++;
				v.WeldID.Add(v.maxWeldID);
				v.NWelds++;
				oldWeld.Add(v.WeldID[i]);
				newWeld.Add(v.maxWeldID);
				d.DrawWeld(v.maxWeldID);
			}
		n0 = v.NWSymbols;
		for (int i = 0; i < n0; i++)
			if (v.WSOn[i] && (v.WSSelect[i] || oldWeld.Contains(v.WSNum[i]))) {
				v.WSPlane.Add(v.WSPlane[i]);
				AddPoint(v.WSX1, v.WSY1, v.WSZ1, CopyPointAt(v.WSX1, v.WSY1, v.WSZ1, i));
				AddPoint(v.WSX2, v.WSY2, v.WSZ2, CopyPointAt(v.WSX2, v.WSY2, v.WSZ2, i));
				v.WSNum.Add(CopyID(oldWeld, newWeld, v.WSNum[i]));
				v.WSSelect.Add(false);
				v.WSOn.Add(true);
				v.maxWSID++;
				v.WSID.Add(v.maxWSID);
				v.NWSymbols++;
				d.DrawWSymbol(v.maxWSID);
			}
		n0 = v.NKTs;
		for (int i = 0; i < n0; i++)
			if (v.KTOn[i] && v.KTSelect[i]) {
				AddPoint(v.KTX1, v.KTY1, v.KTZ1, CopyPointAt(v.KTX1, v.KTY1, v.KTZ1, i));
				AddPoint(v.KTX2, v.KTY2, v.KTZ2, CopyPointAt(v.KTX2, v.KTY2, v.KTZ2, i));
				v.KTType.Add(v.KTType[i]);
				v.KTMatType.Add(v.KTMatType[i]);
				v.KTWidth.Add(v.KTWidth[i]);
				v.KTThk.Add(v.KTThk[i]);
				v.KTSelect.Add(false);
				v.KTOn.Add(true);
				// The seven placement fields start at 0, and GetKTXYZ is called on the new ID
				// before it is drawn.
				v.KTX0.Add(0f);
				v.KTY0.Add(0f);
				v.KTZ0.Add(0f);
				v.KTAngx.Add(0f);
				v.KTAngy.Add(0f);
				v.KTAngz.Add(0f);
				v.KTLen0.Add(0f);
				v.maxKTID++;
				v.KTID.Add(v.maxKTID);
				v.NKTs++;
				g.GetKTXYZ(v.maxKTID);
				d.DrawKT(v.maxKTID);
			}
		// selected loads on copied hosts
		n0 = v.NJLoads;
		for (int i = 0; i < n0; i++)
			if (v.JLOn[i] && v.JLSelect[i] && oldJt.Contains(v.JLJoint[i])) {
				v.JLBLC.Add(v.JLBLC[i]);
				v.JLJoint.Add(CopyID(oldJt, newJt, v.JLJoint[i]));
				v.JLDirect.Add(v.JLDirect[i]);
				v.JLValue.Add(LoadSign(true, v.JLDirect[i], nAx) * v.JLValue[i]);
				v.JLSelect.Add(false);
				v.JLOn.Add(true);
				v.maxJLID++;
				v.JLID.Add(v.maxJLID);
				v.NJLoads++;
				d.DrawJointLoad(v.maxJLID);
			}
		n0 = v.NCLoads;
		for (int i = 0; i < n0; i++)
			if (v.CLOn[i] && v.CLSelect[i] && oldMem.Contains(v.CLMember[i])) {
				v.CLBLC.Add(v.CLBLC[i]);
				v.CLMember.Add(CopyID(oldMem, newMem, v.CLMember[i]));
				v.CLDirect.Add(v.CLDirect[i]);
				v.CLValue.Add(LoadSign(false, v.CLDirect[i], nAx) * v.CLValue[i]);
				v.CLDist.Add(v.CLDist[i]);
				v.CLSelect.Add(false);
				v.CLOn.Add(true);
				v.maxCLID++;
				v.CLID.Add(v.maxCLID);
				v.NCLoads++;
				d.DrawConLoad(v.maxCLID);
			}
		n0 = v.NDLoads;
		for (int i = 0; i < n0; i++)
			if (v.DLOn[i] && v.DLSelect[i] && oldMem.Contains(v.DLMember[i])) {
				v.DLBLC.Add(v.DLBLC[i]);
				v.DLMember.Add(CopyID(oldMem, newMem, v.DLMember[i]));
				v.DLDirect.Add(v.DLDirect[i]);
				v.DLValue1.Add(LoadSign(false, v.DLDirect[i], nAx) * v.DLValue1[i]);
				v.DLDist1.Add(v.DLDist1[i]);
				v.DLValue2.Add(LoadSign(false, v.DLDirect[i], nAx) * v.DLValue2[i]);
				v.DLDist2.Add(v.DLDist2[i]);
				v.DLSelect.Add(false);
				v.DLOn.Add(true);
				v.maxDLID++;
				v.DLID.Add(v.maxDLID);
				v.NDLoads++;
				d.DrawDisLoad(v.maxDLID);
			}
		n0 = v.NSLoads;
		for (int i = 0; i < n0; i++)
			if (v.SLOn[i] && v.SLSelect[i] && oldPL.Contains(v.SLPlate[i])) {
				v.SLBLC.Add(v.SLBLC[i]);
				v.SLPlate.Add(CopyID(oldPL, newPL, v.SLPlate[i]));
				v.SLDirect.Add(v.SLDirect[i]);
				// Surface loads take LoadSign only for the global directions 1 to 3; other
				// directions keep their sign.
				v.SLValue.Add((v.SLDirect[i] <= 3 ? LoadSign(false, v.SLDirect[i], nAx) : 1) * v.SLValue[i]);
				v.SLSelect.Add(false);
				v.SLOn.Add(true);
				v.maxSLID++;
				v.SLID.Add(v.maxSLID);
				v.NSLoads++;
				d.DrawSurfLoad(v.maxSLID);
			}
	}
}
