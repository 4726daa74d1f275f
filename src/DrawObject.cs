using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scene objects of the model from the View lists, and holds the geometry helpers that
/// the model and the design checks share. Every element is drawn under the names that ZoomSelect
/// picks and HideDelete destroys: a root collider for J-, PLINE-, PT-, OCT-, KT-, LIN-, TEXT-, DIM-
/// and PO- objects, a collider on a child for M-, MP-, H-, W-, WS-, SB-, AB-, BAR-, TIE-, JL-,
/// CL-, DL- and SL- objects, and no collider on labels and guides. Each Draw call first removes
/// what it drew before, then draws again only where the element is on.
/// </summary>
public class DrawObject : MonoBehaviour {
	delegate void FacePointsMethod(int mi, int ci, int fi, out Vector3 p1, out Vector3 p2, out Vector3 p3, out Vector3 p4);

	List<GameObject> drawn = new List<GameObject>();	// root objects of the model, wiped by Refresh0
	List<GameObject> pts = new List<GameObject>();		// snap points PO-
	GameObject gizmo;
	static Material mat0;
	static readonly float[] aciVal = { 1f, 0.8f, 0.6f, 0.5f, 0.3f };
	static readonly Color[] aciBase = { Color.black, Color.red, new Color(1, 1, 0), Color.green, Color.cyan, Color.blue,
		Color.magenta, Color.white, new Color(0.5f, 0.5f, 0.5f), new Color(0.75f, 0.75f, 0.75f) };
	static readonly Color loadColor = new Color(1f, 0.6f, 0f);

	View MainView { get { return GetComponent<View>(); } }

	// ================================================================ scene object helpers
	GameObject AddDrawn(GameObject g) {
		if (drawn.Count > 4000)
			for (int i = drawn.Count - 1; i >= 0; i--)
				if (drawn[i] == null) drawn.RemoveAt(i);
		drawn.Add(g);
		return g;
	}
	static void RemoveObject(GameObject o) {
		o.SetActive(false);	// Find no longer sees it, even before Destroy takes effect
		Destroy(o);
	}
	static void DeleteObjects(string name, params string[] sfx) {
		GameObject o;
		while ((o = GameObject.Find(name)) != null) RemoveObject(o);
		for (int i = 0; i < sfx.Length; i++)
			while ((o = GameObject.Find(name + sfx[i])) != null) RemoveObject(o);
	}
	static void Place(GameObject g, Transform parent, Vector3 pos, Quaternion rot, Vector3 scale) {
		if (parent != null) g.transform.SetParent(parent);
		g.transform.position = pos;
		g.transform.rotation = rot;
		g.transform.localScale = scale;
	}
	static void Paint(Renderer r, Color c) {
		if (r.sharedMaterial == null) {
			if (mat0 == null) mat0 = new Material(Shader.Find("Standard"));
			r.sharedMaterial = mat0;
		}
		r.material.color = c;
	}
	static Quaternion LookAlong(Vector3 d) {
		return d.sqrMagnitude > 1e-8f ? Quaternion.LookRotation(d) : Quaternion.identity;
	}
	GameObject RootObject(string name, Vector3 pos, Quaternion rot) {
		GameObject g = new GameObject(name);
		Place(g, null, pos, rot, Vector3.one);
		return AddDrawn(g);
	}
	static GameObject Primitive(PrimitiveType t, string name, Transform parent, Vector3 pos, Quaternion rot, Vector3 scale, Color c) {
		GameObject g = GameObject.CreatePrimitive(t);
		g.name = name;
		Place(g, parent, pos, rot, scale);
		Paint(g.GetComponent<Renderer>(), c);
		return g;
	}
	// a cylinder of diameter d from a to b
	static GameObject CylinderBetween(Transform parent, Vector3 a, Vector3 b, float d, Color c) {
		return Primitive(PrimitiveType.Cylinder, "part", parent, (a + b) / 2, Quaternion.FromToRotation(Vector3.up, b - a),
			new Vector3(d, (b - a).magnitude / 2, d), c);
	}
	// a line from a to b; with a collider along it when col
	static GameObject Line(string name, Transform parent, Vector3 a, Vector3 b, float w, Color c, bool col) {
		GameObject g = new GameObject(name);
		Place(g, parent, (a + b) / 2, LookAlong(b - a), Vector3.one);
		LineRenderer lr = g.AddComponent<LineRenderer>();
		lr.useWorldSpace = true;
		lr.positionCount = 2;
		lr.SetPosition(0, a);
		lr.SetPosition(1, b);
		lr.startWidth = w;
		lr.endWidth = w;
		lr.startColor = c;
		lr.endColor = c;
		Paint(lr, c);
		if (col) g.AddComponent<BoxCollider>().size = new Vector3(w, w, (b - a).magnitude);
		return g;
	}
	// a text; facing the camera unless turned afterwards
	GameObject Label(string name, Vector3 pos, string text, float h, Color c, bool col) {
		GameObject g = new GameObject(name);
		Place(g, null, pos, Camera.main.transform.rotation, Vector3.one);
		TextMesh tm = g.AddComponent<TextMesh>();
		tm.text = text;
		tm.characterSize = h;
		tm.anchor = TextAnchor.MiddleCenter;
		tm.color = c;
		if (col) g.AddComponent<BoxCollider>().size = new Vector3(h * 0.6f * text.Length, h, h * 0.1f);
		return AddDrawn(g);
	}
	// a prism between two rings of equal length, given in the object's own frame
	static GameObject Solid(string name, Transform parent, Vector3 pos, Quaternion rot, IList<Vector3> a, IList<Vector3> b, Color c) {
		int n = a.Count;
		Vector3[] vs = new Vector3[2 * n];
		for (int i = 0; i < n; i++) {
			vs[i] = a[i];
			vs[n + i] = b[i];
		}
		Mesh m = new Mesh();
		m.vertices = vs;
		m.triangles = PrismTriangles(n).ToArray();
		m.RecalculateNormals();
		m.RecalculateBounds();
		GameObject g = new GameObject(name);
		Place(g, parent, pos, rot, Vector3.one);
		g.AddComponent<MeshFilter>().mesh = m;
		Paint(g.AddComponent<MeshRenderer>(), c);
		g.AddComponent<MeshCollider>().sharedMesh = m;
		return g;
	}
	// triangles of a prism: ring 1 is 0..n-1, ring 2 is n..2n-1
	static List<int> PrismTriangles(int n) {
		List<int> t = new List<int>();
		for (int i = 1; i < n - 1; i++) t.AddRange(new int[] { 0, i, i + 1, n, n + i + 1, n + i });
		for (int i = 0; i < n; i++) {
			int j = (i + 1) % n;
			t.AddRange(new int[] { i, n + j, j, i, n + i, n + j });
		}
		return t;
	}

	// colour of an element: selected, locked, else its own
	Color ElementColor(bool sel, bool locked, Color own) {
		return sel ? View.selColor : locked ? SetMPColor(LockModel.lockColor, 1f) : own;
	}
	static Vector3 JointPoint(View v, int jid) {
		int j = v.JtID.IndexOf(jid);
		return new Vector3(v.JX[j], v.JY[j], v.JZ[j]);
	}
	static float ReadFloat(InputField f, float d) {
		float x;
		return float.TryParse(f.text, out x) ? x : d;
	}
	static float LabelHeight(View v) { return 100f * v.fTextHgt; }
	static float LineWidth(View v) { return 10f * v.fLineWidth; }
	static string NumberText(float x) { return (Mathf.Round(x * 100f) / 100f).ToString(); }
	// a length in the current units
	static string LengthText(View v, float mm) { return v.isUnit ? NumberText(mm) : NumberText(mm / 25.4f) + "\""; }
	// a load value in the current units; f converts the imperial unit to the stored one
	static string ValueText(View v, float x, float f) { return v.isUnit ? NumberText(x) : NumberText(x / f); }

	// ================================================================ colour palette
	/// <summary>
	/// The 256-colour palette of the colour dropdowns, laid out as AutoCAD's colour index: 1..9
	/// basic colours (1 red), 10..249 hues in 15 degree steps with five shades each, 250..255 greys.
	/// </summary>
	public Color SetMPColor(int index, float alpha) {
		Color c;
		index = Mathf.Clamp(index, 0, 255);
		if (index < 10) c = aciBase[index];
		else if (index >= 250) {
			float g = 0.2f + (index - 250) * 0.16f;
			c = new Color(g, g, g);
		}
		else {
			int j = index % 10;
			float val = aciVal[j / 2], s = (j % 2 == 0) ? 1f : 0.5f;
			float h = ((index / 10 - 1) * 15f) / 60f, x = val * s * (1f - Mathf.Abs(h % 2f - 1f)), cc = val * s, m = val - cc;
			int sec = (int)h;
			if (sec == 0) c = new Color(cc, x, 0);
			else if (sec == 1) c = new Color(x, cc, 0);
			else if (sec == 2) c = new Color(0, cc, x);
			else if (sec == 3) c = new Color(0, x, cc);
			else if (sec == 4) c = new Color(x, 0, cc);
			else c = new Color(cc, 0, x);
			c = new Color(c.r + m, c.g + m, c.b + m);
		}
		c.a = alpha;
		return c;
	}

	// ================================================================ whole model
	public void Refresh0() {
		for (int i = 0; i < drawn.Count; i++)
			if (drawn[i] != null) RemoveObject(drawn[i]);
		drawn.Clear();
		View v = MainView;
		DrawAllJoints(true);
		DrawAllMembers(true);
		DrawAllGridlines(true);
		DrawAllPlates(true);
		DrawAllLines(true);
		DrawAllDimens(true);
		DrawAllWSymbols(true);
		for (int i = 0; i < v.NMiscPlates; i++) DrawMiscPlate(v.MPID[i]);
		for (int i = 0; i < v.NHoles; i++) DrawHole(v.HoleID[i]);
		for (int i = 0; i < v.NWelds; i++) DrawWeld(v.WeldID[i]);
		for (int i = 0; i < v.NSBolts; i++) DrawStructBolt(v.SBID[i]);
		for (int i = 0; i < v.NABolts; i++) DrawAnchorBolt(v.ABID[i]);
		for (int i = 0; i < v.NBars; i++) DrawRebar(v.BarID[i]);
		for (int i = 0; i < v.NTies; i++) DrawTie(v.TieID[i]);
		for (int i = 0; i < v.NOcts; i++) DrawOctagon(v.OctID[i]);
		for (int i = 0; i < v.NKTs; i++) DrawKT(v.KTID[i]);
		for (int i = 0; i < v.NTexts; i++) DrawText(v.TextID[i]);
		for (int i = 0; i < v.NJLoads; i++) DrawJointLoad(v.JLID[i]);
		for (int i = 0; i < v.NCLoads; i++) DrawConLoad(v.CLID[i]);
		for (int i = 0; i < v.NDLoads; i++) DrawDisLoad(v.DLID[i]);
		for (int i = 0; i < v.NSLoads; i++) DrawSurfLoad(v.SLID[i]);
	}
	public void DrawAllJoints(bool b) {
		View v = MainView;
		for (int i = 0; i < v.NJoints; i++) DrawJoint(v.JtID[i]);
	}
	public void DrawAllMembers(bool b) {
		View v = MainView;
		for (int i = 0; i < v.NMembers; i++) DrawMember(v.MemID[i]);
	}
	public void DrawAllGridlines(bool b) {
		View v = MainView;
		for (int i = 0; i < v.NMembers; i++) DrawGridline(v.MemID[i]);
	}
	public void DrawAllPlates(bool b) {
		View v = MainView;
		for (int i = 0; i < v.NPlates; i++) DrawPlate(v.PLID[i]);
	}
	public void DrawAllLines(bool b) {
		View v = MainView;
		for (int i = 0; i < v.NLines; i++) DrawLine(v.LineID[i]);
	}
	public void DrawAllDimens(bool b) {
		View v = MainView;
		for (int i = 0; i < v.NDimens; i++) DrawDimen(v.DimID[i]);
	}
	public void DrawAllWSymbols(bool b) {
		View v = MainView;
		for (int i = 0; i < v.NWSymbols; i++) DrawWSymbol(v.WSID[i]);
	}

	/// <summary>
	/// The X, Y and Z axes at the gizmo point (View.gizmosX/Y/Z), red, green and blue.
	/// </summary>
	public void DrawGizmos() {
		View v = MainView;
		if (gizmo != null) RemoveObject(gizmo);
		Vector3 p = new Vector3(v.gizmosX, v.gizmosY, v.gizmosZ);
		gizmo = new GameObject("GIZMOS");
		gizmo.transform.position = p;
		Line("GIZMO-X", gizmo.transform, p, p + Vector3.right * 1000f, 20f, Color.red, false);
		Line("GIZMO-Y", gizmo.transform, p, p + Vector3.up * 1000f, 20f, Color.green, false);
		Line("GIZMO-Z", gizmo.transform, p, p + Vector3.forward * 1000f, 20f, Color.blue, false);
	}

	// ================================================================ picking aids
	public void DrawDashLine() {
		View v = MainView;
		DeleteObjects("PLINE-DASH");
		AddDrawn(Line("PLINE-DASH", null, v.Pmt1, v.Pmt2, LineWidth(v), Color.white, false));
	}
	/// <summary>
	/// The screen-aligned rectangle with the corners Pmt1 and Pmt2 that WinSelect tests against.
	/// </summary>
	public void DrawDashRect() {
		View v = MainView;
		Transform ct = Camera.main.transform;
		Vector3 d = v.Pmt2 - v.Pmt1;
		Vector3 dx = Vector3.Project(d, ct.right), dy = Vector3.Project(d, ct.up);
		Vector3[] c = { v.Pmt1, v.Pmt1 + dx, v.Pmt1 + dx + dy, v.Pmt1 + dy };
		for (int i = 0; i < 4; i++) {
			DeleteObjects("RECT-DASH-" + (i + 1));
			AddDrawn(Line("RECT-DASH-" + (i + 1), null, c[i], c[(i + 1) % 4], LineWidth(v), Color.white, false));
		}
	}
	/// <summary>
	/// The snap points PO-1.. at View.PX/PY/PZ, where POn is set.
	/// </summary>
	public void DrawPoint() {
		View v = MainView;
		for (int i = 0; i < pts.Count; i++)
			if (pts[i] != null) RemoveObject(pts[i]);
		pts.Clear();
		float d = ReadFloat(v.inJDia, 50f) * 0.8f;
		for (int i = 0; i < v.NPoints; i++) {
			if (!v.POn[i]) continue;
			pts.Add(Primitive(PrimitiveType.Sphere, "PO-" + (i + 1), null, new Vector3(v.PX[i], v.PY[i], v.PZ[i]), Quaternion.identity,
				Vector3.one * d, v.PSelect[i] ? View.selColor : Color.yellow));
		}
	}
	static void PutPoints(View v, IList<Vector3> p) {
		v.NPoints = p.Count;
		for (int i = 0; i < p.Count; i++) {
			v.PX[i] = p[i].x;
			v.PY[i] = p[i].y;
			v.PZ[i] = p[i].z;
			v.POn[i] = true;
			v.PSelect[i] = false;
		}
	}

	// ================================================================ joints and members
	public void DrawJoint(int id) {
		View v = MainView;
		int k = v.JtID.IndexOf(id);
		string n = "J-" + id;
		DeleteObjects(n, "_TAG");
		if (k < 0 || !v.JOn[k]) return;
		int op = v.opMode;
		// a joint picked by a tool that is still waiting for its next pick
		bool pick = (op == 2 || op == 3 || op == 4 || op == 6 || op == 8 || op == 9 || op == 10 || op == 11 || op == 12 || op == 16 || op == 20)
			&& (id == v.iJoint1 || id == v.iJoint2 || id == v.iJoint3 || id == v.iJoint4);
		if (pick && !v.GreenJt.Contains(id)) v.GreenJt.Add(id);
		float d = ReadFloat(v.inJDia, 50f);
		Vector3 p = new Vector3(v.JX[k], v.JY[k], v.JZ[k]);
		Color c = pick ? Color.green : ElementColor(v.JSelect[k], k < v.NLockJoints, Color.blue);
		AddDrawn(Primitive(PrimitiveType.Sphere, n, null, p, Quaternion.identity, Vector3.one * d, c));
		if (v.JLabelOn[k]) Label(n + "_TAG", p + Vector3.up * d, id.ToString(), LabelHeight(v), c, false);
	}

	// the member's end points: joints, or the work points that replace them
	void MemberEnds(View v, int k, out Vector3 a, out Vector3 b) {
		a = JointPoint(v, v.LJoint[k]);
		b = JointPoint(v, v.RJoint[k]);
		int w1, w2, i1, i2;
		GetComponent<GetPoints>().FindWPXYZ(v.MemID[k], out w1, out w2, out i1, out i2);
		if (i1 > 0) a = new Vector3(v.WPX[w1 - 1], v.WPY[w1 - 1], v.WPZ[w1 - 1]);
		if (i2 > 0) b = new Vector3(v.WPX[w2 - 1], v.WPY[w2 - 1], v.WPZ[w2 - 1]);
	}

	/// <summary>
	/// The member's centre line "PLINE-id" between its work points, stretched by fGridLine. A
	/// member picked by a tool that waits for more picks is drawn magenta and listed in
	/// MagentaMember, so that a right click can turn it back.
	/// </summary>
	public void DrawGridline(int id) {
		View v = MainView;
		int k = v.MemID.IndexOf(id);
		DeleteObjects("PLINE-" + id);
		if (k < 0 || !v.MOn[k]) return;
		Vector3 a, b;
		MemberEnds(v, k, out a, out b);
		Vector3 m = (a + b) / 2;
		bool pick = v.opMode != 0 && (id == v.iMember1 || id == v.iMember2 || id == v.iMember3);
		if (pick && !v.MagentaMember.Contains(id)) v.MagentaMember.Add(id);
		Color c = pick ? Color.magenta : ElementColor(v.MSelect[k], k < v.NLockMembers, Color.blue);
		AddDrawn(Line("PLINE-" + id, null, m + (a - m) * v.fGridLine, m + (b - m) * v.fGridLine, LineWidth(v), c, true));
	}

	/// <summary>
	/// The member "M-id" at its centre, turned to its frame, with one solid child a plate of the
	/// section (or the outline parts of a cut member), at the length MLen0a * scale0.
	/// </summary>
	public void DrawMember(int id) {
		View v = MainView;
		int k = v.MemID.IndexOf(id);
		string n = "M-" + id;
		DeleteObjects(n, "_TAG", "_SECT", "_END1", "_END2", "_LOCX", "_LOCY", "_LOCZ", "_CG");
		if (k < 0 || !v.MOn[k] || v.isWF == 2) return;
		int s = v.MSection[k] - 1, mat = v.MatType[s] - 1;
		string st = v.SType[s];
		float alpha = (mat >= 0 && v.alfaT[mat] > 0f && v.alfaT[mat] <= 1f) ? v.alfaT[mat] : 1f;
		Color c = ElementColor(v.MSelect[k], k < v.NLockMembers, SetMPColor(v.MColor[k], alpha));
		Vector3 p0 = new Vector3(v.MX0[k], v.MY0[k], v.MZ0[k]), e = new Vector3(v.Eccx[k], v.Eccy[k], 0);
		Quaternion q = Quaternion.Euler(v.MAngx[k], v.MAngy[k], v.MAngz[k]);
		float L = v.MLen0a[k] * v.scale0, d = v.ds[s].Value;
		GameObject g = RootObject(n, p0, q);
		if (v.MNormal[k] > 0) {
			int j = v.MNormal[k] - 1;
			List<Vector3>[] ls = { v.listTopU[j], v.listTopL[j], v.listBtmU[j], v.listBtmL[j], v.listLWebU[j], v.listLWebL[j], v.listRWebU[j], v.listRWebL[j] };
			for (int i = 0; i < 8; i += 2) {
				if (ls[i].Count < 3) continue;
				List<Vector3> ra = new List<Vector3>(), rb = new List<Vector3>();
				for (int m = 0; m < ls[i].Count; m++) {
					ra.Add(Vector3.Scale(ls[i][m], new Vector3(1, 1, v.scale0)) + e);
					rb.Add(Vector3.Scale(ls[i + 1][m], new Vector3(1, 1, v.scale0)) + e);
				}
				Solid("part", g.transform, p0, q, ra, rb, c);
			}
		}
		else if (st == "P" || st == "CY") {
			Primitive(PrimitiveType.Cylinder, "part", g.transform, p0 + q * e, q * Quaternion.Euler(90, 0, 0), new Vector3(d, L / 2, d), c);
		}
		else {
			DefineLines dl = GetComponent<DefineLines>();
			FacePointsMethod f = null;
			int nc = 0;
			if (st == "W") f = dl.GetWFacePoints;
			else if (st == "C") f = dl.GetCFacePoints;
			else if (st == "WT") f = dl.GetWTFacePoints;
			else if (st == "L") f = dl.GetLFacePoints;
			else if (st == "2L") f = dl.Get2LFacePoints;
			else if (st == "R") f = dl.GetRFacePoints;
			else if (st == "HSS") f = dl.GetHSSFacePoints;
			else if (st == "Z") f = dl.GetZFacePoints;
			// the boxes of the section
			if (st == "W" || st == "C") nc = 3;
			else if (st == "WT" || st == "L") nc = 2;
			else if (st == "2L" || st == "HSS") nc = 4;
			else if (st == "R") nc = 1;
			else if (st == "Z") nc = 5;
			Vector3 a1, a2, a3, a4, b1, b2, b3, b4;
			for (int ci = 1; ci <= nc; ci++) {
				// face 1 is the box side at +y (corners -x-z, -x+z, +x+z, +x-z), face 2 the one at -y
				f(k + 1, ci, 1, out a1, out a2, out a3, out a4);
				f(k + 1, ci, 2, out b1, out b2, out b3, out b4);
				Primitive(PrimitiveType.Cube, "part", g.transform, (a1 + a3 + b1 + b3) / 4, q,
					new Vector3((a4 - a1).magnitude, (a1 - b1).magnitude, (a2 - a1).magnitude * v.scale0), c);
			}
		}
		// labels
		Vector3 pc = p0 + q * e, up = q * Vector3.up * (d / 2 + LabelHeight(v));
		if (v.MTagOn[k]) {
			MemberLabel ml = GetComponent<MemberLabel>();
			int j = v.MLabel[k];
			Label(n + "_TAG", pc + up, (j > 0 && j < ml.MemberLabels.Count) ? ml.MemberLabels[j] : n, LabelHeight(v), c, false);
		}
		if (v.MSectOn[k]) Label(n + "_SECT", pc - up, v.SShape[s], LabelHeight(v), c, false);
		if (v.ckEndR.isOn) {
			Label(n + "_END1", pc + q * new Vector3(0, 0, -L / 2), v.LEndR[k].ToString(), LabelHeight(v), c, false);
			Label(n + "_END2", pc + q * new Vector3(0, 0, L / 2), v.REndR[k].ToString(), LabelHeight(v), c, false);
		}
		if (v.ckLocAxis.isOn) {
			AddDrawn(Line(n + "_LOCX", null, pc, pc + q * Vector3.right * 500f, LineWidth(v), Color.red, false));
			AddDrawn(Line(n + "_LOCY", null, pc, pc + q * Vector3.up * 500f, LineWidth(v), Color.green, false));
			AddDrawn(Line(n + "_LOCZ", null, pc, pc + q * Vector3.forward * 500f, LineWidth(v), Color.blue, false));
		}
		if (v.ckSnap.isOn && v.iPtMember == id) MemberPoints(id, v.MX0[k], v.MY0[k], v.MZ0[k], v.MAngx[k], v.MAngy[k], v.MAngz[k], v.MLen0a[k], st);
	}

	// ================================================================ plates
	/// <summary>
	/// Mid-plane corners of plate k: each edge moved by its PLOff within the plate plane, the
	/// corners where neighbouring moved edges cross, all lifted by UpY along the normal.
	/// </summary>
	Vector3[] PlateCorners(View v, int k, out Vector3 nrm) {
		int[] js = { v.PLJoint1[k], v.PLJoint2[k], v.PLJoint3[k], v.PLJoint4[k] };
		float[] off = { v.PLOff1[k], v.PLOff2[k], v.PLOff3[k], v.PLOff4[k] };
		int n = js[2] == js[3] ? 3 : 4;
		Vector3[] p = new Vector3[n], s = new Vector3[n], d = new Vector3[n], c = new Vector3[n];
		for (int i = 0; i < n; i++) p[i] = JointPoint(v, js[i]);
		Vector3 pn = -Vector3.Cross(p[1] - p[0], p[2] - p[0]);
		for (int i = 0; i < n; i++) {
			d[i] = p[(i + 1) % n] - p[i];
			s[i] = p[i] + Vector3.Cross(pn, d[i]).normalized * off[i];
		}
		for (int i = 0; i < n; i++) InterSection0(s[i], d[i], s[(i + n - 1) % n], d[(i + n - 1) % n], out c[i]);
		nrm = Vector3.Cross(c[1] - c[0], c[n - 1] - c[0]).normalized;
		for (int i = 0; i < n; i++) c[i] += nrm * v.UpY[k];
		return c;
	}

	public void DrawPlate(int id) {
		View v = MainView;
		int k = v.PLID.IndexOf(id);
		string n = "PT-" + id;
		DeleteObjects(n, "_TAG", "_TYP", "_DIRECT");
		DeleteObjects("ENV_" + n);
		if (k < 0 || !v.PLOn[k]) return;
		Vector3 nrm;
		Vector3[] q = PlateCorners(v, k, out nrm);
		float t = v.thk[v.PLType[k] - 1];
		Vector3 ctr = Vector3.zero;
		for (int i = 0; i < q.Length; i++) ctr += q[i] / q.Length;
		List<Vector3> ra = new List<Vector3>(), rb = new List<Vector3>();
		for (int i = 0; i < q.Length; i++) {
			ra.Add(q[i] - ctr - nrm * t / 2);
			rb.Add(q[i] - ctr + nrm * t / 2);
		}
		Color c = ElementColor(v.PLSelect[k], k < v.NLockPlates, SetMPColor(v.PLColor[k], 1f));
		AddDrawn(Solid(n, null, ctr, Quaternion.identity, ra, rb, c));
		Vector3 up = nrm * (t / 2 + LabelHeight(v));
		if (v.PLTagOn[k]) Label(n + "_TAG", ctr + up, n, LabelHeight(v), c, false);
		if (v.PLTypeOn[k]) Label(n + "_TYP", ctr - up, "PL" + LengthText(v, t), LabelHeight(v), c, false);
		if (v.PLDirect[k]) AddDrawn(Line(n + "_DIRECT", null, ctr, ctr + nrm * 500f, LineWidth(v), c, false));
		if (v.ckSnap.isOn && v.iPtPlate == id) {
			List<Vector3> sp = new List<Vector3> { ctr };
			for (int i = 0; i < ra.Count; i++) sp.Add(ctr + ra[i]);
			for (int i = 0; i < rb.Count; i++) sp.Add(ctr + rb[i]);
			PutPoints(v, sp);
		}
	}

	// the frame of misc plate k on member index mi: the member's angles, the plate angle and, for
	// a plate across the member (MiscDirect 1), its tilts
	static Quaternion MiscPlateRotation(View v, int k, float ax, float ay) {
		Quaternion q = Quaternion.Euler(ax, ay, v.MiscAngle[k]);
		return v.MiscDirect[k] == 1 ? q * Quaternion.Euler(v.MiscAnglex[k], v.MiscAnglez[k], 0) : q;
	}

	/// <summary>
	/// The misc plate "MP-id" at its centre; its rotation is the plate's frame (View.set3DView
	/// turns the camera to it).
	/// </summary>
	public void DrawMiscPlate(int id) {
		View v = MainView;
		int k = v.MPID.IndexOf(id);
		string n = "MP-" + id;
		DeleteObjects(n, "_TAG", "_TYP", "_LOCA", "_LOCB", "_LOCC", "_LOCD", "_LOCX", "_LOCY", "_LOCZ");
		DeleteObjects("ENV_" + n);
		if (k < 0 || !v.MiscPLOn[k] || v.isWF == 2) return;
		int mi = v.MemID.IndexOf(v.MiscMember[k]), t = v.MiscPLType[k] - 1;
		Quaternion q = MiscPlateRotation(v, k, v.MAngx[mi], v.MAngy[mi]);
		Vector3 p0 = new Vector3(v.MPX0[k], v.MPY0[k], v.MPZ0[k]);
		Vector3 sz = v.MiscDirect[k] == 1 ? new Vector3(v.MiscPx[t], v.MiscPy[t], v.MiscPt[t]) : new Vector3(v.MiscPt[t], v.MiscPy[t], v.MiscPx[t]);
		Color c = ElementColor(v.MiscPLSelect[k], k < v.NLockMiscPlates, SetMPColor(v.MiscColor[k], 1f));
		GameObject g = RootObject(n, p0, q);
		if (v.MPNormal[k] > 0) Solid("part", g.transform, p0, q, v.listMPTop[v.MPNormal[k] - 1], v.listMPBtm[v.MPNormal[k] - 1], c);
		else Primitive(PrimitiveType.Cube, "part", g.transform, p0, q, sz, c);
		float h = LabelHeight(v);
		if (v.ckMiscPLTag.isOn) Label(n + "_TAG", p0 + q * Vector3.up * (sz.y / 2 + h), n, h, c, false);
		if (v.MiscPLTypeOn[k]) Label(n + "_TYP", p0 - q * Vector3.up * (sz.y / 2 + h), v.MiscTag[t], h, c, false);
		if (v.ckMPLocAxis.isOn) {
			AddDrawn(Line(n + "_LOCX", null, p0, p0 + q * Vector3.right * 500f, LineWidth(v), Color.red, false));
			AddDrawn(Line(n + "_LOCY", null, p0, p0 + q * Vector3.up * 500f, LineWidth(v), Color.green, false));
			AddDrawn(Line(n + "_LOCZ", null, p0, p0 + q * Vector3.forward * 500f, LineWidth(v), Color.blue, false));
			// the corners a..d of the plate face
			string[] cn = { "_LOCA", "_LOCB", "_LOCC", "_LOCD" };
			float[] sx = { 1, -1, -1, 1 }, sy = { 1, 1, -1, -1 };
			for (int i = 0; i < 4; i++) {
				Vector3 lp = v.MiscDirect[k] == 1 ? new Vector3(sx[i] * sz.x / 2, sy[i] * sz.y / 2, 0) : new Vector3(0, sy[i] * sz.y / 2, sx[i] * sz.z / 2);
				Label(n + cn[i], p0 + q * lp, cn[i].Substring(4).ToLower(), h, c, false);
			}
		}
		if (v.ckSnap.isOn && v.iPtMiscPlate == id) MiscPlatePoints(id, v.MAngx[mi], v.MAngy[mi]);
	}

	// ================================================================ parts on members and plates
	public void DrawHole(int id) {
		View v = MainView;
		int k = v.HoleID.IndexOf(id);
		string n = "H-" + id;
		DeleteObjects(n, "_MAIN", "_TYP");
		if (k < 0 || !v.HoleOn[k] || v.isWF == 2) return;
		Vector3 a = v.HoleP1[k], b = v.HoleP2[k];
		float d = v.HoleL[v.HoleType[k] - 1];
		Color c = ElementColor(v.HoleSelect[k], k < v.NLockHoles, Color.black);
		CylinderBetween(RootObject(n, (a + b) / 2, LookAlong(b - a)).transform, a, b, d, c);
		if (v.HoleTypeOn[k]) Label(n + "_TYP", (a + b) / 2 + Vector3.up * (d / 2 + LabelHeight(v)), "H" + LengthText(v, d), LabelHeight(v), c, false);
		if (v.ckSnap.isOn && v.iPtHole == id) PutPoints(v, new Vector3[] { a, b });
	}

	public void DrawWeld(int id) {
		View v = MainView;
		int k = v.WeldID.IndexOf(id);
		string n = "W-" + id;
		DeleteObjects(n, "_SIZ");
		if (k < 0 || !v.WeldOn[k] || v.isWF == 2) return;
		Vector3 a = new Vector3(v.WeldX1[k], v.WeldY1[k], v.WeldZ1[k]), b = new Vector3(v.WeldX2[k], v.WeldY2[k], v.WeldZ2[k]);
		float s = v.WeldSize[k];
		// the weld picked for a weld symbol (opMode 21) is highlighted
		Color c = (v.opMode == 21 && v.iJoint3 == id) ? Color.green : ElementColor(v.WeldSelect[k], k < v.NLockWelds, SetMPColor(v.WeldColor[k], 1f));
		GameObject g = RootObject(n, (a + b) / 2, LookAlong(b - a));
		Primitive(PrimitiveType.Cube, "part", g.transform, (a + b) / 2, LookAlong(b - a), new Vector3(s, s, (b - a).magnitude), c);
		if (v.WeldSizeOn[k]) Label(n + "_SIZ", (a + b) / 2 + Vector3.up * (s + LabelHeight(v)), LengthText(v, s), LabelHeight(v), c, false);
		if (v.ckSnap.isOn && v.iPtWeld == id) PutPoints(v, new Vector3[] { a, b });
	}

	/// <summary>
	/// The weld symbol: a leader from the weld (WSX1..) to WSX2.., then a reference line in the
	/// symbol's plane, WSScale0 long in steps of 300, with the weld size above it.
	/// </summary>
	public void DrawWSymbol(int id) {
		View v = MainView;
		int k = v.WSID.IndexOf(id);
		string n = "WS-" + id;
		DeleteObjects(n, "_TXT");
		if (k < 0 || !v.WSOn[k] || v.isWF == 2) return;
		Vector3 a = new Vector3(v.WSX1[k], v.WSY1[k], v.WSZ1[k]), b = new Vector3(v.WSX2[k], v.WSY2[k], v.WSZ2[k]);
		Vector3 ax = v.WSPlane[k] == "YZ" ? Vector3.forward : Vector3.right;
		if (Vector3.Dot(b - a, ax) < 0) ax = -ax;
		Vector3 r = b + ax * 300f * v.WSScale0;
		Color c = ElementColor(v.WSSelect[k], k < v.NLockWSymbols, Color.white);
		GameObject g = RootObject(n, b, Quaternion.identity);
		Line("part", g.transform, a, b, LineWidth(v), c, true);
		Line("part", g.transform, b, r, LineWidth(v), c, true);
		int w = v.WeldID.IndexOf(v.WSNum[k]);
		Label(n + "_TXT", (b + r) / 2 + Vector3.up * LabelHeight(v), w >= 0 ? LengthText(v, v.WeldSize[w]) : "", LabelHeight(v) * v.WSScale0, c, false);
	}

	public void DrawStructBolt(int id) {
		View v = MainView;
		int k = v.SBID.IndexOf(id);
		string n = "SB-" + id;
		DeleteObjects(n, "_DIA");
		if (k < 0 || !v.SBOn[k] || v.isWF == 2) return;
		Vector3 a = new Vector3(v.SBX1[k], v.SBY1[k], v.SBZ1[k]), b = new Vector3(v.SBX2[k], v.SBY2[k], v.SBZ2[k]);
		Color c = ElementColor(v.SBSelect[k], k < v.NLockSBolts, SetMPColor(v.SBColor[k], 1f));
		CylinderBetween(RootObject(n, (a + b) / 2, LookAlong(b - a)).transform, a, b, v.SBdb[k], c);
		if (v.SBDiaOn[k]) Label(n + "_DIA", b + (b - a).normalized * LabelHeight(v), LengthText(v, v.SBdb[k]), LabelHeight(v), c, false);
		if (v.ckSnap.isOn && v.iPtSBolt == id) PutPoints(v, new Vector3[] { a, b });
	}

	/// <summary>
	/// The anchor bolt from the embedded joint (ABX1..) through the surface joint, standing out
	/// ABLp beyond it.
	/// </summary>
	public void DrawAnchorBolt(int id) {
		View v = MainView;
		int k = v.ABID.IndexOf(id);
		string n = "AB-" + id;
		DeleteObjects(n, "_TAG", "_DIA");
		if (k < 0 || !v.ABOn[k] || v.isWF == 2) return;
		Vector3 a = new Vector3(v.ABX1[k], v.ABY1[k], v.ABZ1[k]), b = new Vector3(v.ABX2[k], v.ABY2[k], v.ABZ2[k]);
		Vector3 t = b + (b - a).normalized * v.ABLp[k];
		Color c = ElementColor(v.ABSelect[k], k < v.NLockABolts, SetMPColor(v.ABColor[k], 1f));
		CylinderBetween(RootObject(n, (a + t) / 2, LookAlong(t - a)).transform, a, t, v.ABdb[k], c);
		if (v.ABTagOn[k]) Label(n + "_TAG", t + (b - a).normalized * LabelHeight(v), n, LabelHeight(v), c, false);
		if (v.ABDiaOn[k]) Label(n + "_DIA", t + (b - a).normalized * LabelHeight(v) * 2, LengthText(v, v.ABdb[k]), LabelHeight(v), c, false);
		if (v.ckSnap.isOn && v.iPtABolt == id) PutPoints(v, new Vector3[] { a, b });
	}

	public void DrawRebar(int id) {
		View v = MainView;
		int k = v.BarID.IndexOf(id);
		string n = "BAR-" + id;
		DeleteObjects(n, "_TAG", "_DIA");
		if (k < 0 || !v.BarOn[k] || v.isWF == 2) return;
		Vector3[] p = PointsOfRebar(v, k);
		float db = v.Bardb[k];
		Color c = ElementColor(v.BarSelect[k], k < v.NLockBars, SetMPColor(v.BarColor[k], 1f));
		Transform g = RootObject(n, p[0], LookAlong(p[2] - p[1])).transform;
		CylinderBetween(g, p[1], p[2], db, c);
		// each hook: its leg and the chord of its bend
		int s = 3;
		if (v.BarHKA1[k] > 0) {
			CylinderBetween(g, p[s], p[s + 1], db, c);
			CylinderBetween(g, p[s + 1], p[s + 2], db, c);
			s = 7;
		}
		if (v.BarHKA2[k] > 0) {
			CylinderBetween(g, p[s], p[s + 1], db, c);
			CylinderBetween(g, p[s + 1], p[s + 2], db, c);
		}
		if (v.BarTagOn[k]) Label(n + "_TAG", p[0] + Vector3.up * (db + LabelHeight(v)), n, LabelHeight(v), c, false);
		if (v.BarDiaOn[k]) Label(n + "_DIA", p[0] - Vector3.up * (db + LabelHeight(v)), LengthText(v, db), LabelHeight(v), c, false);
		if (v.ckSnap.isOn && v.iPtBar == id) PutPoints(v, p);
	}

	public void DrawTie(int id) {
		View v = MainView;
		int k = v.TieID.IndexOf(id);
		string n = "TIE-" + id;
		DeleteObjects(n, "_TAG", "_DIA");
		if (k < 0 || !v.TieOn[k] || v.isWF == 2) return;
		Vector3[] p = PointsOfTie(v, k);
		float db = v.Tiedb[k];
		Color c = ElementColor(v.TieSelect[k], k < v.NLockTies, SetMPColor(v.TieColor[k], 1f));
		Vector3 ctr = (p[0] + p[2]) / 2;
		Transform g = RootObject(n, ctr, Quaternion.identity).transform;
		// the four legs between the bends, then the two hooks
		int[] seg = { 5, 6, 7, 8, 9, 10, 11, 4, 12, 14, 13, 15 };
		for (int i = 0; i < seg.Length; i += 2) CylinderBetween(g, p[seg[i]], p[seg[i + 1]], db, c);
		if (v.TieTagOn[k]) Label(n + "_TAG", ctr + Vector3.up * LabelHeight(v), n, LabelHeight(v), c, false);
		if (v.TieDiaOn[k]) Label(n + "_DIA", ctr - Vector3.up * LabelHeight(v), LengthText(v, db), LabelHeight(v), c, false);
		if (v.ckSnap.isOn && v.iPtTie == id) PutPoints(v, p);
	}

	public void DrawOctagon(int id) {
		View v = MainView;
		int k = v.OctID.IndexOf(id);
		string n = "OCT-" + id;
		DeleteObjects(n);
		DeleteObjects("ENV_" + n);
		if (k < 0 || !v.OctOn[k] || v.isWF == 2) return;
		Vector3[] p = PointsOfOctagon(v, k);
		Vector3 ctr = (p[0] + p[9]) / 2;
		List<Vector3> ra = new List<Vector3>(), rb = new List<Vector3>();
		for (int i = 1; i <= 8; i++) {
			ra.Add(p[i] - ctr);
			rb.Add(p[i + 9] - ctr);
		}
		AddDrawn(Solid(n, null, ctr, Quaternion.identity, ra, rb, ElementColor(v.OctSelect[k], k < v.NLockOcts, SetMPColor(v.OctColor[k], 1f))));
		if (v.ckSnap.isOn && v.iPtOct == id) PutPoints(v, p);
	}

	/// <summary>
	/// A kicker (KTType 1: KTWidth high, KTThk thick) or a tread (KTType 2: KTWidth wide, KTThk
	/// thick) along its line.
	/// </summary>
	public void DrawKT(int id) {
		View v = MainView;
		int k = v.KTID.IndexOf(id);
		string n = "KT-" + id;
		DeleteObjects(n);
		DeleteObjects("ENV_" + n);
		if (k < 0 || !v.KTOn[k] || v.isWF == 2) return;
		Vector3 sz = v.KTType[k] == 2 ? new Vector3(v.KTWidth[k], v.KTThk[k], v.KTLen0[k]) : new Vector3(v.KTThk[k], v.KTWidth[k], v.KTLen0[k]);
		AddDrawn(Primitive(PrimitiveType.Cube, n, null, new Vector3(v.KTX0[k], v.KTY0[k], v.KTZ0[k]), Quaternion.Euler(v.KTAngx[k], v.KTAngy[k], v.KTAngz[k]),
			sz, ElementColor(v.KTSelect[k], k < v.NLockKTs, SetMPColor(9, 1f))));
		if (v.ckSnap.isOn && v.iPtKT == id)
			KTPoints(id, v.KTX0[k], v.KTY0[k], v.KTZ0[k], v.KTAngx[k], v.KTAngy[k], v.KTAngz[k], v.KTLen0[k]);
	}

	// ================================================================ annotations
	public void DrawLine(int id) {
		View v = MainView;
		int k = v.LineID.IndexOf(id);
		string n = "LIN-" + id;
		DeleteObjects(n);
		if (k < 0 || !v.LineOn[k] || v.isWF == 2) return;
		Vector3 a = new Vector3(v.LineX1[k], v.LineY1[k], v.LineZ1[k]), b = new Vector3(v.LineX2[k], v.LineY2[k], v.LineZ2[k]);
		AddDrawn(Line(n, null, a, b, LineWidth(v), ElementColor(v.LineSelect[k], k < v.NLockLines, Color.white), true));
		if (v.ckSnap.isOn && v.iPtLine == id) PutPoints(v, new Vector3[] { a, (a + b) / 2, b });
	}

	public void DrawText(int id) {
		View v = MainView;
		int k = v.TextID.IndexOf(id);
		string n = "TEXT-" + id;
		DeleteObjects(n);
		if (k < 0 || !v.TxtOn[k] || v.isWF == 2) return;
		GameObject g = Label(n, new Vector3(v.TxtX[k], v.TxtY[k], v.TxtZ[k]), v.TxtString[k], v.TxtFSize[k] * 10f,
			ElementColor(v.TxtSelect[k], k < v.NLockTexts, Color.white), true);
		Quaternion q = v.TxtPlane[k] == "YZ" ? Quaternion.Euler(0, -90, 0) : v.TxtPlane[k] == "XZ" ? Quaternion.Euler(90, 0, 0) : Quaternion.identity;
		g.transform.rotation = q * Quaternion.Euler(0, 0, v.TxtAngle[k]);
		g.GetComponent<TextMesh>().fontStyle = v.TxtBold[k] ? (v.TxtItalic[k] ? FontStyle.BoldAndItalic : FontStyle.Bold) : (v.TxtItalic[k] ? FontStyle.Italic : FontStyle.Normal);
	}

	/// <summary>
	/// The dimension line between its two points, the extension lines (inDimIn towards the
	/// object, inDimOut beyond), end marks and the length text inDimTxtLoc off the line. Each part
	/// is a root object with its own collider.
	/// </summary>
	public void DrawDimen(int id) {
		View v = MainView;
		int k = v.DimID.IndexOf(id);
		string n = "DIM-" + id;
		DeleteObjects(n, "_EXLINE1", "_EXLINE2", "_P1", "_P2", "_TEXT");
		if (k < 0 || !v.DimOn[k] || v.isWF == 2) return;
		Vector3 a = new Vector3(v.DimX1[k], v.DimY1[k], v.DimZ1[k]), b = new Vector3(v.DimX2[k], v.DimY2[k], v.DimZ2[k]);
		Vector3 pn = v.DimPlane[k] == "XY" ? Vector3.forward : v.DimPlane[k] == "YZ" ? Vector3.right : Vector3.up;
		Vector3 c0 = Vector3.Cross(b - a, pn).normalized;
		float din = ReadFloat(v.inDimIn, 500f), dout = ReadFloat(v.inDimOut, 50f), w = LineWidth(v);
		Color c = ElementColor(v.DimSelect[k], k < v.NLockDimens, Color.white);
		AddDrawn(Line(n, null, a, b, w, c, true));
		AddDrawn(Line(n + "_EXLINE1", null, a - c0 * din, a + c0 * dout, w, c, true));
		AddDrawn(Line(n + "_EXLINE2", null, b - c0 * din, b + c0 * dout, w, c, true));
		AddDrawn(Primitive(PrimitiveType.Sphere, n + "_P1", null, a, Quaternion.identity, Vector3.one * w * 4, c));
		AddDrawn(Primitive(PrimitiveType.Sphere, n + "_P2", null, b, Quaternion.identity, Vector3.one * w * 4, c));
		string txt = v.isUnit ? NumberText(Vector3.Distance(a, b)) : GetComponent<Commons>().mmToInch(Vector3.Distance(a, b));
		Label(n + "_TEXT", (a + b) / 2 + c0 * ReadFloat(v.inDimTxtLoc, 100f), txt, LabelHeight(v), c, true);
	}

	// ================================================================ loads (load view, isWF 2)
	// arrow length: 1000 for the largest value of the kind
	static float ArrowLength(float x, float max) { return 1000f * x / (max > 0 ? max : 1f); }
	static Vector3 ChooseAxis(int i, Vector3 x, Vector3 y, Vector3 z) {
		i %= 3;
		return i == 0 ? x : i == 1 ? y : z;
	}
	// direction d (1-based) of a member load: X, Y, Z globally, the next three along the member's
	// local axes, then moments about the local axes (7..9, flipped with the member by ModifyObject)
	Vector3 MemberLoadAxis(View v, int m, int d) {
		if (d <= 3) return ChooseAxis(d - 1, Vector3.right, Vector3.up, Vector3.forward);
		Vector3 vx, vy, vz;
		GetComponent<GetPoints>().VxyzMember(v.MemID[m], out vx, out vy, out vz);
		return ChooseAxis(d - 1, vx, vy, vz);
	}

	/// <summary> Tail and head (at the joint) of the joint load arrow. </summary>
	public void JLoadPoints(int JLID, out Vector3 p1, out Vector3 p2) {
		View v = MainView;
		int k = v.JLID.IndexOf(JLID);
		p2 = JointPoint(v, v.JLJoint[k]);
		p1 = p2 - ChooseAxis(v.JLDirect[k] - 1, Vector3.right, Vector3.up, Vector3.forward) * ArrowLength(v.JLValue[k], v.maxJLValue);
	}
	/// <summary> Tail and head (on the member, CLDist from its first joint) of the point load. </summary>
	public void CLoadPoints(int CLID, out Vector3 p1, out Vector3 p2) {
		View v = MainView;
		int k = v.CLID.IndexOf(CLID), m = v.MemID.IndexOf(v.CLMember[k]);
		Vector3 a = JointPoint(v, v.LJoint[m]), b = JointPoint(v, v.RJoint[m]);
		p2 = a + (b - a).normalized * v.CLDist[k];
		p1 = p2 - MemberLoadAxis(v, m, v.CLDirect[k]) * ArrowLength(v.CLValue[k], v.maxCLValue);
	}
	/// <summary> The two load points on the member, then the tails at the second and the first. </summary>
	public void DLoadPoints(int DLID, out Vector3 p1, out Vector3 p2, out Vector3 p3, out Vector3 p4) {
		View v = MainView;
		int k = v.DLID.IndexOf(DLID), m = v.MemID.IndexOf(v.DLMember[k]);
		Vector3 a = JointPoint(v, v.LJoint[m]), b = JointPoint(v, v.RJoint[m]), ax = MemberLoadAxis(v, m, v.DLDirect[k]);
		p1 = a + (b - a).normalized * v.DLDist1[k];
		p2 = a + (b - a).normalized * v.DLDist2[k];
		p3 = p2 - ax * ArrowLength(v.DLValue2[k], v.maxDLValue);
		p4 = p1 - ax * ArrowLength(v.DLValue1[k], v.maxDLValue);
	}
	/// <summary>
	/// The plate's four corners (the third repeated for a triangle), then the arrow tails above
	/// them. Directions 1..3 are X, Y, Z, any other the plate normal.
	/// </summary>
	public void SLoadPoints(int SLID, out Vector3 p1, out Vector3 p2, out Vector3 p3, out Vector3 p4,
		out Vector3 p5, out Vector3 p6, out Vector3 p7, out Vector3 p8) {
		View v = MainView;
		int k = v.SLID.IndexOf(SLID);
		Vector3 nrm;
		Vector3[] c = PlateCorners(v, v.PLID.IndexOf(v.SLPlate[k]), out nrm);
		Vector3 ax = v.SLDirect[k] <= 3 ? ChooseAxis(v.SLDirect[k] - 1, Vector3.right, Vector3.up, Vector3.forward) : nrm;
		Vector3 t = ax * ArrowLength(v.SLValue[k], v.maxSLValue);
		p1 = c[0];
		p2 = c[1];
		p3 = c[2];
		p4 = c[c.Length - 1];
		p5 = p1 - t;
		p6 = p2 - t;
		p7 = p3 - t;
		p8 = p4 - t;
	}

	public void DrawJointLoad(int id) {
		View v = MainView;
		int k = v.JLID.IndexOf(id);
		string n = "JL-" + id;
		DeleteObjects(n, "_VALUE");
		if (k < 0 || !v.JLOn[k] || v.isWF != 2) return;
		Vector3 a, b;
		JLoadPoints(id, out a, out b);
		Color c = ElementColor(v.JLSelect[k], k < v.NLockJLoads, loadColor);
		CylinderBetween(RootObject(n, b, LookAlong(b - a)).transform, a, b, 20f, c);
		Label(n + "_VALUE", a, ValueText(v, v.JLValue[k], v.JLDirect[k] >= 4 ? 4.448f * 25.4f / 1000f : 4.448f), LabelHeight(v), c, false);
	}
	public void DrawConLoad(int id) {
		View v = MainView;
		int k = v.CLID.IndexOf(id);
		string n = "CL-" + id;
		DeleteObjects(n, "_VALUE");
		if (k < 0 || !v.CLOn[k] || v.isWF != 2) return;
		Vector3 a, b;
		CLoadPoints(id, out a, out b);
		Color c = ElementColor(v.CLSelect[k], k < v.NLockCLoads, loadColor);
		CylinderBetween(RootObject(n, b, LookAlong(b - a)).transform, a, b, 20f, c);
		Label(n + "_VALUE", a, ValueText(v, v.CLValue[k], v.CLDirect[k] >= 7 ? 4.448f * 25.4f / 1000f : 4.448f), LabelHeight(v), c, false);
		if (v.ckSnap.isOn && v.iPtCLoad == id) PutPoints(v, new Vector3[] { a, b });
	}
	public void DrawDisLoad(int id) {
		View v = MainView;
		int k = v.DLID.IndexOf(id);
		string n = "DL-" + id;
		DeleteObjects(n, "-1_VALUE", "-2_VALUE");
		if (k < 0 || !v.DLOn[k] || v.isWF != 2) return;
		Vector3 p1, p2, p3, p4;
		DLoadPoints(id, out p1, out p2, out p3, out p4);
		Color c = ElementColor(v.DLSelect[k], k < v.NLockDLoads, loadColor);
		Transform g = RootObject(n, (p1 + p2) / 2, Quaternion.identity).transform;
		CylinderBetween(g, p4, p1, 20f, c);
		CylinderBetween(g, p3, p2, 20f, c);
		CylinderBetween(g, p4, p3, 20f, c);
		Label(n + "-1_VALUE", p4, ValueText(v, v.DLValue1[k], 14.584f), LabelHeight(v), c, false);
		Label(n + "-2_VALUE", p3, ValueText(v, v.DLValue2[k], 14.584f), LabelHeight(v), c, false);
		if (v.ckSnap.isOn && v.iPtDLoad == id) PutPoints(v, new Vector3[] { p1, p2, p3, p4 });
	}
	public void DrawSurfLoad(int id) {
		View v = MainView;
		int k = v.SLID.IndexOf(id);
		string n = "SL-" + id;
		DeleteObjects(n, "_VALUE");
		if (k < 0 || !v.SLOn[k] || v.isWF != 2) return;
		Vector3[] p = new Vector3[8];
		SLoadPoints(id, out p[0], out p[1], out p[2], out p[3], out p[4], out p[5], out p[6], out p[7]);
		Color c = ElementColor(v.SLSelect[k], k < v.NLockSLoads, loadColor);
		Vector3 tc = (p[4] + p[5] + p[6] + p[7]) / 4;
		Transform g = RootObject(n, (p[0] + p[2]) / 2, Quaternion.identity).transform;
		for (int i = 0; i < 4; i++) {
			CylinderBetween(g, p[i + 4], p[i], 20f, c);
			CylinderBetween(g, p[i + 4], p[(i + 1) % 4 + 4], 20f, c);
		}
		Label(n + "_VALUE", tc, ValueText(v, v.SLValue[k], 6.895f), LabelHeight(v), c, false);
	}

	// ================================================================ geometry
	/// <summary> (x0, y0, z0) + Quaternion.Euler(ax, ay, az) * (x, y, z), angles in degrees. </summary>
	public void RotatePoint2(float x0, float y0, float z0, float x, float y, float z, float ax, float ay, float az,
		out float X, out float Y, out float Z) {
		Vector3 p = new Vector3(x0, y0, z0) + Quaternion.Euler(ax, ay, az) * new Vector3(x, y, z);
		X = p.x;
		Y = p.y;
		Z = p.z;
	}
	/// <summary> RotatePoint2 into point number slot (1-based) of View.PX/PY/PZ. </summary>
	public void RotatePoint(float x0, float y0, float z0, float x, float y, float z, float ax, float ay, float az, int slot) {
		View v = MainView;
		RotatePoint2(x0, y0, z0, x, y, z, ax, ay, az, out v.PX[slot - 1], out v.PY[slot - 1], out v.PZ[slot - 1]);
	}
	/// <summary>
	/// Tilts a point of a misc plate about its own x by ax and then about its y by az (radians),
	/// the axes VxyzMiscP takes for a plate across the member.
	/// </summary>
	public void MPRotatexz(float x, float y, float z, float ax, float az, out float X, out float Y, out float Z) {
		Vector3 p = Quaternion.Euler(ax * Mathf.Rad2Deg, az * Mathf.Rad2Deg, 0) * new Vector3(x, y, z);
		X = p.x;
		Y = p.y;
		Z = p.z;
	}
	/// <summary>
	/// The closest points c1 and c2 of the lines p1 + s*d1 and p2 + t*d2; false (and the start
	/// points) when the lines are parallel.
	/// </summary>
	public bool Close2Lines(Vector3 p1, Vector3 d1, Vector3 p2, Vector3 d2, out Vector3 c1, out Vector3 c2) {
		float a = Vector3.Dot(d1, d1), b = Vector3.Dot(d1, d2), c = Vector3.Dot(d2, d2);
		Vector3 w = p1 - p2;
		float d = Vector3.Dot(d1, w), e = Vector3.Dot(d2, w), den = a * c - b * b;
		c1 = p1;
		c2 = p2;
		if (den <= 1e-6f * a * c) return false;
		c1 = p1 + d1 * ((b * e - c * d) / den);
		c2 = p2 + d2 * ((a * e - b * d) / den);
		return true;
	}
	/// <summary> The crossing of two lines (the point of the first closest to the second). </summary>
	public void InterSection0(Vector3 p1, Vector3 d1, Vector3 p2, Vector3 d2, out Vector3 pt) {
		Vector3 q;
		Close2Lines(p1, d1, p2, d2, out pt, out q);
	}
	/// <summary> The ID of the joint within 0.5 of the point, or 0. </summary>
	public int iJointInAll(float x, float y, float z) {
		View v = MainView;
		Vector3 p = new Vector3(x, y, z);
		for (int i = 0; i < v.NJoints; i++)
			if (Vector3.Distance(p, new Vector3(v.JX[i], v.JY[i], v.JZ[i])) < 0.5f) return v.JtID[i];
		return 0;
	}
	// the joint at p: an existing one, else a new one, drawn
	int FindOrAddJoint(View v, Vector3 p) {
		int id = iJointInAll(p.x, p.y, p.z);
		if (id > 0) return id;
		v.JX.Add(p.x);
		v.JY.Add(p.y);
		v.JZ.Add(p.z);
		v.JOn.Add(true);
		v.JLabelOn.Add(false);
		v.JSelect.Add(false);
		v.maxJtID++;
		v.JtID.Add(v.maxJtID);
		v.NJoints++;
		DrawJoint(v.maxJtID);
		return v.maxJtID;
	}
	/// <summary>
	/// Where the member segments p1 + s*d1 and p2 + t*d2 (0 &lt; s, t &lt; 1) cross away from
	/// their ends, adds a joint unless one is there.
	/// </summary>
	public void InterofTwoLines(Vector3 p1, Vector3 d1, Vector3 p2, Vector3 d2) {
		View v = MainView;
		Vector3 c1, c2;
		if (!Close2Lines(p1, d1, p2, d2, out c1, out c2) || Vector3.Distance(c1, c2) > 0.5f) return;
		float s = Vector3.Dot(c1 - p1, d1) / d1.sqrMagnitude, t = Vector3.Dot(c2 - p2, d2) / d2.sqrMagnitude;
		if (s <= 0 || s >= 1 || t <= 0 || t >= 1 || v.IsOutOfLimits()) return;
		FindOrAddJoint(v, c1);
	}
	/// <summary>
	/// Splits the 4-joint plate into n1 parts along j1-j2 and n2 along j2-j3. The new plates keep
	/// the type, UpY and colour, and the edge offsets on the outer edges; the plate itself is
	/// deleted.
	/// </summary>
	public void MeshOnePlate(int plID, int j1, int j2, int j3, int j4, int n1, int n2) {
		View v = MainView;
		int k = v.PLID.IndexOf(plID);
		n1 = Mathf.Max(n1, 1);
		n2 = Mathf.Max(n2, 1);
		Vector3 q1 = JointPoint(v, j1), q2 = JointPoint(v, j2), q3 = JointPoint(v, j3), q4 = JointPoint(v, j4);
		int type = v.PLType[k], col = v.PLColor[k];
		float up = v.UpY[k], o1 = v.PLOff1[k], o2 = v.PLOff2[k], o3 = v.PLOff3[k], o4 = v.PLOff4[k];
		int[,] g = new int[n1 + 1, n2 + 1];
		for (int a = 0; a <= n1; a++)
			for (int b = 0; b <= n2; b++) {
				float s = (float)a / n1, t = (float)b / n2;
				g[a, b] = FindOrAddJoint(v, (1 - s) * (1 - t) * q1 + s * (1 - t) * q2 + s * t * q3 + (1 - s) * t * q4);
			}
		// the plate goes, and its surface loads with it
		HideDelete hd = GetComponent<HideDelete>();
		for (int i = v.NSLoads - 1; i >= 0; i--) if (v.SLPlate[i] == plID) hd.DeleteOneSurfLoad(v.SLID[i]);
		hd.DeleteOnePlate(plID);
		for (int a = 0; a < n1; a++)
			for (int b = 0; b < n2; b++) {
				if (v.IsOutOfLimits()) return;
				v.PLJoint1.Add(g[a, b]);
				v.PLJoint2.Add(g[a + 1, b]);
				v.PLJoint3.Add(g[a + 1, b + 1]);
				v.PLJoint4.Add(g[a, b + 1]);
				v.PLType.Add(type);
				v.UpY.Add(up);
				v.PLOff1.Add(b == 0 ? o1 : 0f);
				v.PLOff2.Add(a == n1 - 1 ? o2 : 0f);
				v.PLOff3.Add(b == n2 - 1 ? o3 : 0f);
				v.PLOff4.Add(a == 0 ? o4 : 0f);
				v.PLSelect.Add(false);
				v.PLOn.Add(true);
				v.PLTagOn.Add(false);
				v.PLTypeOn.Add(false);
				v.PLDirect.Add(false);
				v.PLColor.Add(col);
				v.maxPLID++;
				v.PLID.Add(v.maxPLID);
				v.NPlates++;
				DrawPlate(v.maxPLID);
			}
	}

	/// <summary>
	/// Keeps the outlines of a cut member: each pair is the two faces of one plate of the section
	/// (top flange, bottom flange, left and right web). Returns the 1-based index kept in MNormal.
	/// </summary>
	public int SaveListPts(string SType, List<Vector3> TopU, List<Vector3> TopL, List<Vector3> BtmU, List<Vector3> BtmL,
		List<Vector3> LWebU, List<Vector3> LWebL, List<Vector3> RWebU, List<Vector3> RWebL) {
		View v = MainView;
		v.listTopU.Add(TopU);
		v.listTopL.Add(TopL);
		v.listTopIndex.Add(PrismTriangles(TopU.Count));
		v.listBtmU.Add(BtmU);
		v.listBtmL.Add(BtmL);
		v.listBtmIndex.Add(PrismTriangles(BtmU.Count));
		v.listLWebU.Add(LWebU);
		v.listLWebL.Add(LWebL);
		v.listLWebIndex.Add(PrismTriangles(LWebU.Count));
		v.listRWebU.Add(RWebU);
		v.listRWebL.Add(RWebL);
		v.listRWebIndex.Add(PrismTriangles(RWebU.Count));
		return v.listTopU.Count;
	}
	/// <summary> Keeps the two face outlines of a cut misc plate; returns the index kept in MPNormal. </summary>
	public int SaveListMPPts(int MPID, List<Vector3> Top, List<Vector3> Btm) {
		View v = MainView;
		v.listMPTop.Add(Top);
		v.listMPBtm.Add(Btm);
		v.listMPIndex.Add(PrismTriangles(Top.Count));
		return v.listMPTop.Count;
	}

	// ================================================================ point sets in View.PX/PY/PZ
	// Point 1 is the centre of one end, 2..K+1 the section ring r there, K+2 the centre of the
	// other end and K+3..2K+2 the ring there (the layout the DXF export reads).
	static Vector3[] SectionPoints(Vector3 p0, Quaternion q, Vector3 e, float zc, float zr, Vector2[] r) {
		int K = r.Length;
		Vector3[] p = new Vector3[2 * K + 2];
		p[0] = p0 + q * (e + new Vector3(0, 0, zc));
		p[K + 1] = p0 + q * (e + new Vector3(0, 0, -zc));
		for (int i = 0; i < K; i++) {
			p[1 + i] = p0 + q * (e + new Vector3(r[i].x, r[i].y, zr));
			p[K + 2 + i] = p0 + q * (e + new Vector3(r[i].x, r[i].y, -zr));
		}
		return p;
	}
	// the W outline order: flange corners, flange inner corners, then the inner corners at width bf
	static Vector2[] WSectionRing(float mh, float mb, float tw, float bf) {
		return new Vector2[] { new Vector2(mh / 2, mb / 2), new Vector2(-mh / 2, mb / 2), new Vector2(mh / 2, -mb / 2), new Vector2(-mh / 2, -mb / 2),
			new Vector2(mh / 2, mb / 2 - tw), new Vector2(-mh / 2, mb / 2 - tw), new Vector2(mh / 2, -mb / 2 + tw), new Vector2(-mh / 2, -mb / 2 + tw),
			new Vector2(bf / 2, mb / 2 - tw), new Vector2(-bf / 2, mb / 2 - tw), new Vector2(bf / 2, -mb / 2 + tw), new Vector2(-bf / 2, -mb / 2 + tw) };
	}
	// the section rings, in the point order the DXF export joins (same placement as DefineLines.Get*FacePoints)
	static Vector2[] SectionRing(string st, float d, float b, float t, float w) {
		if (st == "C")
			return new Vector2[] { new Vector2(-b, d / 2), new Vector2(0, d / 2), new Vector2(-b, -d / 2), new Vector2(0, -d / 2),
				new Vector2(-b, d / 2 - t), new Vector2(-w, d / 2 - t), new Vector2(-b, -d / 2 + t), new Vector2(-w, -d / 2 + t) };
		if (st == "HSS") return WSectionRing(b, d, t, b - 2 * t);
		if (st == "R") {
			Vector2[] r = WSectionRing(b, d, 0, b);
			return new Vector2[] { r[0], r[1], r[2], r[3], r[0], r[1], r[2], r[3] };
		}
		if (st == "WT")
			return new Vector2[] { new Vector2(b / 2, 0), new Vector2(-b / 2, 0), new Vector2(w / 2, -d), new Vector2(-w / 2, -d),
				new Vector2(b / 2, -t), new Vector2(-b / 2, -t), new Vector2(w / 2, -t), new Vector2(-w / 2, -t) };
		if (st == "L")
			return new Vector2[] { new Vector2(0, d), new Vector2(-b, 0), new Vector2(-t, d), new Vector2(-b, t), new Vector2(-t, t), new Vector2(0, 0) };
		if (st == "2L") {
			// the angle at -x and its mirror, taken corner by corner
			Vector2[] o = { new Vector2(-w / 2, 0), new Vector2(-w / 2 - b, 0), new Vector2(-w / 2, d), new Vector2(-w / 2 - b, t),
				new Vector2(-w / 2 - t, d), new Vector2(-w / 2 - t, t) };
			Vector2[] r = new Vector2[12];
			for (int i = 0; i < 6; i++) {
				r[2 * i] = o[i];
				r[2 * i + 1] = new Vector2(-o[i].x, o[i].y);
			}
			return r;
		}
		if (st == "Z") {
			// lipped Z (lips w deep); the four unused points repeat their neighbours
			Vector2 z0 = new Vector2(t / 2, d / 2), z4 = new Vector2(-b + 1.5f * t, d / 2 - t), z6 = new Vector2(-t / 2, -d / 2), z10 = new Vector2(b - 1.5f * t, -d / 2 + t);
			return new Vector2[] { z0, z0, new Vector2(-b + t / 2, d / 2), new Vector2(-b + t / 2, d / 2 - w), new Vector2(-b + 1.5f * t, d / 2 - w), z4, z4,
				new Vector2(-t / 2, d / 2 - t), z6, z6, new Vector2(b - t / 2, -d / 2), new Vector2(b - t / 2, -d / 2 + w), new Vector2(b - 1.5f * t, -d / 2 + w),
				z10, z10, new Vector2(t / 2, -d / 2 + t) };
		}
		// P, CY: eight points round the circle
		Vector2[] c = new Vector2[8];
		for (int i = 0; i < 8; i++) c[i] = new Vector2(d / 2 * Mathf.Sin(i * Mathf.PI / 4), d / 2 * Mathf.Cos(i * Mathf.PI / 4));
		return c;
	}
	// the points of member mid; a cut member gives its outline rings in turn
	void MemberPoints(int mid, float x0, float y0, float z0, float ax, float ay, float az, float Len0a, string st) {
		View v = MainView;
		int k = v.MemID.IndexOf(mid), s = v.MSection[k] - 1, n = v.MNormal[k] - 1;
		Vector3 p0 = new Vector3(x0, y0, z0), e = new Vector3(v.Eccx[k], v.Eccy[k], 0);
		Quaternion q = Quaternion.Euler(ax, ay, az);
		if (n >= 0) {
			List<Vector3> p = new List<Vector3>();
			List<Vector3>[] ls = { v.listTopU[n], v.listTopL[n], v.listBtmU[n], v.listBtmL[n], v.listLWebU[n], v.listLWebL[n], v.listRWebU[n], v.listRWebL[n] };
			for (int i = 0; i < ls.Length; i++)
				for (int j = 0; j < ls[i].Count; j++) p.Add(p0 + q * (ls[i][j] + e));
			PutPoints(v, p);
		}
		else if (st == "W") GetComponent<Commons>().MemberWPoints2(mid, x0, y0, z0, ax, ay, az, Len0a);
		else PutPoints(v, SectionPoints(p0, q, e, Len0a / 2, Len0a * v.scale0 / 2, SectionRing(st, v.ds[s].Value, v.bs[s].Value, v.ts[s].Value, v.ws[s].Value)));
	}
	public void MemberWPoints(int memID, float x0, float y0, float z0, float ax, float ay, float az, float Len0a) { MemberPoints(memID, x0, y0, z0, ax, ay, az, Len0a, "W"); }
	public void MemberCPoints(int memID, float x0, float y0, float z0, float ax, float ay, float az, float Len0a) { MemberPoints(memID, x0, y0, z0, ax, ay, az, Len0a, "C"); }
	public void MemberLPoints(int memID, float x0, float y0, float z0, float ax, float ay, float az, float Len0a) { MemberPoints(memID, x0, y0, z0, ax, ay, az, Len0a, "L"); }
	public void Member2LPoints(int memID, float x0, float y0, float z0, float ax, float ay, float az, float Len0a) { MemberPoints(memID, x0, y0, z0, ax, ay, az, Len0a, "2L"); }
	public void MemberWTPoints(int memID, float x0, float y0, float z0, float ax, float ay, float az, float Len0a) { MemberPoints(memID, x0, y0, z0, ax, ay, az, Len0a, "WT"); }
	public void MemberZPoints(int memID, float x0, float y0, float z0, float ax, float ay, float az, float Len0a) { MemberPoints(memID, x0, y0, z0, ax, ay, az, Len0a, "Z"); }
	public void MemberHSSPoints(int memID, float x0, float y0, float z0, float ax, float ay, float az, float Len0a) { MemberPoints(memID, x0, y0, z0, ax, ay, az, Len0a, "HSS"); }
	public void MemberRectPoints(int memID, float x0, float y0, float z0, float ax, float ay, float az, float Len0a) { MemberPoints(memID, x0, y0, z0, ax, ay, az, Len0a, "R"); }
	public void MemberPipePoints(int memID, float x0, float y0, float z0, float ax, float ay, float az, float Len0a) { MemberPoints(memID, x0, y0, z0, ax, ay, az, Len0a, "P"); }

	/// <summary>
	/// Point 1 the plate centre, then its eight corners (or, for a cut plate, its two face
	/// outlines).
	/// </summary>
	public void MiscPlatePoints(int MPID, float ax, float ay) {
		View v = MainView;
		int k = v.MPID.IndexOf(MPID);
		Vector3 p0 = new Vector3(v.MPX0[k], v.MPY0[k], v.MPZ0[k]);
		if (v.MPNormal[k] > 0) {
			Quaternion q = MiscPlateRotation(v, k, ax, ay);
			List<Vector3> p = new List<Vector3> { p0 };
			List<Vector3> top = v.listMPTop[v.MPNormal[k] - 1], btm = v.listMPBtm[v.MPNormal[k] - 1];
			for (int i = 0; i < top.Count; i++) p.Add(p0 + q * top[i]);
			for (int i = 0; i < btm.Count; i++) p.Add(p0 + q * btm[i]);
			PutPoints(v, p);
			return;
		}
		// MiscPlatePoints2 leaves the corners in points 1..8; they move one on behind the centre
		GetComponent<Commons>().MiscPlatePoints2(MPID, ax, ay);
		for (int i = 8; i > 0; i--) {
			v.PX[i] = v.PX[i - 1];
			v.PY[i] = v.PY[i - 1];
			v.PZ[i] = v.PZ[i - 1];
		}
		v.PX[0] = p0.x;
		v.PY[0] = p0.y;
		v.PZ[0] = p0.z;
	}

	Vector3[] PointsOfOctagon(View v, int k) {
		Vector2[] r = new Vector2[8];
		float R = v.OctRadius[k], t = v.OctThick[k];
		for (int i = 0; i < 8; i++) r[i] = new Vector2(R * Mathf.Cos((22.5f + 45f * i) * Mathf.Deg2Rad), R * Mathf.Sin((22.5f + 45f * i) * Mathf.Deg2Rad));
		// standing on its lower centre, its local z up
		return SectionPoints(new Vector3(v.OctX0[k], v.OctY0[k] + t / 2, v.OctZ0[k]), Quaternion.Euler(-90, v.OctAngle[k], 0), Vector3.zero, t / 2, t / 2, r);
	}
	public void OctagonPoints(int id) {
		View v = MainView;
		PutPoints(v, PointsOfOctagon(v, v.OctID.IndexOf(id)));
	}

	public void KTPoints(int id, float x0, float y0, float z0, float ax, float ay, float az, float len) {
		View v = MainView;
		int k = v.KTID.IndexOf(id);
		float sx = v.KTType[k] == 2 ? v.KTWidth[k] : v.KTThk[k], sy = v.KTType[k] == 2 ? v.KTThk[k] : v.KTWidth[k];
		PutPoints(v, SectionPoints(new Vector3(x0, y0, z0), Quaternion.Euler(ax, ay, az), Vector3.zero, len / 2, len / 2, SectionRing("R", sy, sx, 0, 0)));
	}

	/// <summary>
	/// The closed tie through its corners TieX1.., TieX2.. (the bend opposite the open corner) and
	/// TieX3..: points 1..4 the bend centres, 5..12 the bend ends (legs 6-7, 8-9, 10-11, 12-5),
	/// 13..16 the two hooks at the first bend (13-15, 14-16).
	/// </summary>
	Vector3[] PointsOfTie(View v, int k) {
		Vector3 a = new Vector3(v.TieX1[k], v.TieY1[k], v.TieZ1[k]), b = new Vector3(v.TieX2[k], v.TieY2[k], v.TieZ2[k]), c = new Vector3(v.TieX3[k], v.TieY3[k], v.TieZ3[k]);
		Vector3[] K = { b, c, a + c - b, a };
		Vector3[] p = new Vector3[16];
		float r = (v.Tiedb[k] + v.TieMaxdb[k]) / 2;
		for (int i = 0; i < 4; i++) {
			Vector3 u1 = (K[(i + 3) % 4] - K[i]).normalized, u2 = (K[(i + 1) % 4] - K[i]).normalized;
			p[i] = K[i] + (u1 + u2) * r;
			p[4 + 2 * i] = K[i] + u1 * r;
			p[5 + 2 * i] = K[i] + u2 * r;
		}
		Vector3 inw = (p[0] - K[0]).normalized * 6f * v.Tiedb[k];
		p[12] = p[4];
		p[13] = p[5];
		p[14] = p[4] + inw;
		p[15] = p[5] + inw;
		return p;
	}
	public void TiePoints(int id) {
		View v = MainView;
		PutPoints(v, PointsOfTie(v, v.TieID.IndexOf(id)));
	}

	// a hook at end x of a bar leaving along o: bent by ang (degrees) towards n on radius r, then
	// straight for len; gives the leg end, the bend start, the bend end (x) and the bend centre
	static void HookPoints(Vector3 x, Vector3 o, Vector3 n, float ang, float len, float r, Vector3[] p, int s) {
		float a = ang * Mathf.Deg2Rad;
		Vector3 q = x + o * r * Mathf.Sin(a) + n * r * (1 - Mathf.Cos(a));
		p[s] = q + (o * Mathf.Cos(a) + n * Mathf.Sin(a)) * len;
		p[s + 1] = q;
		p[s + 2] = x;
		p[s + 3] = x + n * r;
	}
	/// <summary>
	/// Point 1 the middle of the bar, 2 and 3 its ends, then four points for each hook (the first
	/// hook's at 4..7, the second's after it): the leg end, the bend start, the bend end and the
	/// bend centre. Hooks bend in the plane turned BarAng about the bar.
	/// </summary>
	Vector3[] PointsOfRebar(View v, int k) {
		Vector3 a = new Vector3(v.BarX1[k], v.BarY1[k], v.BarZ1[k]), b = new Vector3(v.BarX2[k], v.BarY2[k], v.BarZ2[k]);
		Vector3 u = (b - a).normalized, n0 = Vector3.Cross(u, Vector3.up);
		if (n0.sqrMagnitude < 1e-6f) n0 = Vector3.Cross(u, Vector3.right);
		Vector3 n = Quaternion.AngleAxis(v.BarAng[k], u) * n0.normalized;
		Vector3[] p = new Vector3[11];
		p[0] = (a + b) / 2;
		p[1] = a;
		p[2] = b;
		for (int i = 3; i < 11; i++) p[i] = a;
		float r = 3f * v.Bardb[k];
		int s = 3;
		if (v.BarHKA1[k] > 0) {
			HookPoints(a, -u, n, v.BarHKA1[k], v.BarHKL1[k], r, p, s);
			s = 7;
		}
		if (v.BarHKA2[k] > 0) HookPoints(b, u, n, v.BarHKA2[k], v.BarHKL2[k], r, p, s);
		return p;
	}
	public void RebarPoints(int id) {
		View v = MainView;
		PutPoints(v, PointsOfRebar(v, v.BarID.IndexOf(id)));
	}
}
