using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Import of STAAD (.std), RISA-3D (.r3d), S-FRAME (.tel), IFC (.ifc) and CIS/2 (.stp) models into View's lists, and export
/// of the model (STAAD, RISA-3D, S-FRAME, SAP2000 .s2k) and of the current view (DXF) beside Application.dataPath.
/// The model is Y-up and left-handed, in mm and kN. STAAD and RISA are Y-up with Z = -model Z; S-FRAME, SAP2000, IFC and
/// CIS/2 are Z-up with (X, Y, Z) = model (X, Z, Y). The readers fill a neutral model that Build turns into View's lists.
/// </summary>
public class ImExport : MonoBehaviour {

	int NdxfLines; // segments kept by SaveDXFLines for the DXF being built

	//------------------------------------------------------------------ import
	public void ImportStaad(string path) {
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		var jts = new Dictionary<string, Vector3>(); var mats = new Dictionary<string, float[]>();
		var mems = new List<string[]>(); var lds = new List<(char, string, string, int, float, float, float, float)>();
		var prop = new Dictionary<string, string>(); var mat = new Dictionary<string, string>(); var beta = new Dictionary<string, float>();
		var mid = new List<string>();
		float fkN = 1, fmm = 1000; // STAAD's units, set by UNIT
		string mode = "", nat = "A", mname = "", blc = "";
		// statements: '-' continues a line, ';' separates statements, '*' starts a comment line
		string all = string.Join(" ", File.ReadAllLines(path).Where(l => !l.TrimStart().StartsWith("*")).Select(l => l.TrimEnd().EndsWith("-") ? l.TrimEnd().TrimEnd('-') + " \u0001" : l + " ;"));
		foreach (string st0 in all.Replace(" \u0001 ", " ").Split(';')) {
			string st = c.GetStringOneSpace(st0.Replace('\t', ' ')).ToUpper();
			if (st == "") continue;
			string[] t = st.Split(' ');
			int k = 0;
			List<string> Ids(ICollection<string> every) {
				var ids = new List<string>();
				for (; k < t.Length; k++) {
					if (t[k] == "ALL") ids.AddRange(every);
					else if ((t[k] == "TO" || t[k] == "BY") && k + 1 < t.Length) {
						int a0 = int.Parse(ids.Last()), b0 = int.Parse(t[k + 1]), s0 = 1;
						if (t[k] == "TO" && k + 3 < t.Length && t[k + 2] == "BY") s0 = int.Parse(t[k + 3]);
						for (int i = a0 + s0; i <= b0; i += s0) ids.Add(i.ToString());
						k += t[k] == "TO" && s0 > 1 ? 3 : 1;
					}
					else if (int.TryParse(t[k], out _)) ids.Add(t[k]);
					else break;
				}
				return ids;
			}
			float F(int i) { return float.Parse(t[i], CultureInfo.InvariantCulture); }
			bool Num(int i) { return i < t.Length && float.TryParse(t[i], NumberStyles.Float, CultureInfo.InvariantCulture, out _); }
			if (t[0] == "UNIT") {
				foreach (string u in t.Skip(1)) {
					c.STAADUnit(u, out float f1, out float f2);
					if (Regex.IsMatch(u, "^(KIP|POU|KG|MTO|NEW|KN|MNS|DNS)")) fkN = f1;
					if (Regex.IsMatch(u, "^(INC|FEE|FT|FO|CM|MET|MM|DME|KM)")) fmm = f2;
				}
			}
			else if (st.StartsWith("JOINT COORD")) mode = "J";
			else if (st.StartsWith("MEMBER INCI")) mode = "M";
			else if (st.StartsWith("MEMBER PROP")) { mode = "P"; nat = st.Contains("CANAD") ? "C" : st.Contains("CHIN") ? "H" : "A"; }
			else if (st.StartsWith("DEFINE MAT")) mode = "D";
			else if (st.StartsWith("END DEFINE")) mode = "";
			else if (st.StartsWith("CONSTANT")) mode = "K";
			else if (t[0] == "LOAD" && t.Length > 1 && int.TryParse(t[1], out _)) {
				mode = "";
				blc = st.Contains(" TITLE ") ? st.Substring(st.IndexOf(" TITLE ") + 7) : "LOAD " + t[1];
			}
			else if (st.StartsWith("JOINT LOAD")) mode = "JL";
			else if (st.StartsWith("MEMBER LOAD")) mode = "ML";
			else if (mode == "D") {
				if (t[0] == "ISOTROPIC") { mname = t.Length > 1 ? t[1] : "STEEL"; mats[mname] = new float[] { 350, 200000, 0.3f, 7850 }; }
				else if (mats.ContainsKey(mname)) {
					if (t[0] == "E" && Num(1)) mats[mname][1] = F(1) * fkN / fmm / fmm * 1000;
					if (t[0] == "POISSON" && Num(1)) mats[mname][2] = F(1);
					if (t[0] == "DENSITY" && Num(1)) mats[mname][3] = F(1) * fkN / fmm / fmm / fmm * 1e12f / 9.80665f;
					int fy = Array.IndexOf(t, "FY");
					if (fy > 0 && Num(fy + 1)) mats[mname][0] = F(fy + 1) * fkN / fmm / fmm * 1000;
				}
			}
			else if (mode == "K" && Regex.IsMatch(t[0], "^(MATERIAL|BETA|E|POISSON|DENSITY|ALPHA|DAMP|CDAMP|G)$")) {
				if (t[0] != "MATERIAL" && t[0] != "BETA") continue;
				string name = t.Length > 1 ? t[1] : "";
				k = Array.IndexOf(t, "MEMB") + 1;
				if (k <= 0) k = Array.IndexOf(t, "ALL");
				if (k < 0) continue;
				foreach (string id in Ids(mid)) {
					if (t[0] == "MATERIAL") mat[id] = name;
					else if (Num(1)) beta[id] = -F(1);
				}
			}
			else if (!Num(0) && t[0] != "ALL") mode = "";
			else if (mode == "J" && Num(3)) jts[t[0]] = new Vector3(F(1), F(2), -F(3)) * fmm;
			else if (mode == "M" && t.Length > 2) { mid.Add(t[0]); mems.Add(new string[] { t[0], t[1], t[2], "", "", "0" }); }
			else if (mode == "P") {
				List<string> ids = Ids(mid);
				string s = k + 2 < t.Length && t[k] == "TABLE" ? nat + "|" + t[k + 1] + "|" + t[k + 2]
					: k < t.Length && t[k] == "PRIS" && Array.IndexOf(t, "ZD") > 0 ? "#S|R|R|" + N(F(Array.IndexOf(t, "YD") + 1) * fmm) + "|" + N(F(Array.IndexOf(t, "ZD") + 1) * fmm) + "|0|0"
					: k < t.Length && t[k] == "PRIS" ? "#S|CY|CY|" + N(F(Array.IndexOf(t, "YD") + 1) * fmm) + "|0|0|0"
					: k + 2 < t.Length && t[k] == "PIPE" ? "#S|P|P|" + N(F(k + 2) * fmm) + "|0|" + N((F(k + 2) - F(k + 4)) * fmm / 2) + "|0"
					: k + 5 < t.Length && t[k] == "TAPERED" ? "#S|W|W|" + N(F(k + 1) * fmm) + "|" + N(F(k + 4) * fmm) + "|" + N(F(k + 5) * fmm) + "|" + N(F(k + 2) * fmm) : "";
				foreach (string id in ids) prop[id] = s;
			}
			else if (mode == "JL" && blc != "") {
				List<string> ids = Ids(jts.Keys);
				for (; k + 1 < t.Length; k += 2)
					for (int dr = 1; dr <= 6; dr++)
						if (Ax(false, true, dr, out float sg) == t[k])
							foreach (string id in ids) lds.Add(('J', id, blc, dr, sg * F(k + 1) * fkN * (dr > 3 ? fmm / 1000 : 1), 0, 0, 0));
			}
			else if (mode == "ML" && blc != "" && k + 1 < t.Length) {
				List<string> ids = Ids(mid);
				if (k + 2 >= t.Length) continue;
				string ty = t[k], dn = t[k + 1].StartsWith("P") ? "G" + t[k + 1].Substring(1) : t[k + 1].StartsWith("G") ? t[k + 1] : (ty == "CMOM" ? "M" : "L") + t[k + 1];
				for (int dr = 1; dr <= 9; dr++) {
					if (Ax(false, false, dr, out float sg) != dn) continue;
					float w = F(k + 2) * sg * fkN, L1 = Num(k + 3) ? F(k + 3) * fmm : 0, L2 = Num(k + 4) ? F(k + 4) * fmm : 0;
					foreach (string id in ids) {
						if (ty == "UNI") lds.Add(('D', id, blc, dr, w * 1000 / fmm, w * 1000 / fmm, L1, L2));
						if (ty == "TRAP" || ty == "LIN") lds.Add(('D', id, blc, dr, w * 1000 / fmm, F(k + 3) * sg * fkN * 1000 / fmm, Num(k + 4) ? F(k + 4) * fmm : 0, Num(k + 5) ? F(k + 5) * fmm : 0));
						if (ty == "CON") lds.Add(('C', id, blc, dr, w, 0, Num(k + 3) ? L1 : -1, 0));
						if (ty == "CMOM") lds.Add(('C', id, blc, dr, w * fmm / 1000, 0, Num(k + 3) ? L1 : -1, 0));
					}
				}
			}
		}
		foreach (string[] m in mems) {
			m[3] = prop.ContainsKey(m[0]) ? prop[m[0]] : "";
			m[4] = mat.ContainsKey(m[0]) ? mat[m[0]] : "";
			m[5] = (beta.ContainsKey(m[0]) ? beta[m[0]] : 0).ToString(CultureInfo.InvariantCulture);
		}
		Build(jts, mats, mems, lds, s => {
			string[] p = s.Split('|');
			string n = p.Length > 2 ? p[2] : s, tp = p.Length > 2 ? p[1] : "ST";
			string sh = tp == "LD" || tp == "SD" ? tp : n.StartsWith("WWF") || n.StartsWith("WW") ? "WW" : Regex.IsMatch(n, "^(WT|MT|ST)") ? "WT"
				: n.StartsWith("W") ? "W" : n.StartsWith("HP") ? "HP" : Regex.IsMatch(n, "^(HSS|TUB)") ? "HSS" : n.StartsWith("P") ? "P" : n.StartsWith("MC") ? "MC"
				: n.StartsWith("M") ? "M" : n.StartsWith("S") ? "S" : n.StartsWith("C") ? "C" : n.StartsWith("L") ? "L" : n.StartsWith("H") ? "W" : "";
			if (sh == "" || p.Length < 3) return new string[] { "CY", "S", n, "1" };
			c.FindSTAADSection(n, p[0], sh, out string s1, out int loc);
			return new string[] { sh == "WW" ? "WWF" : sh == "LD" || sh == "SD" ? "2L" : sh, p[0], s1, loc.ToString() };
		});
	}

	public void ImportRISA(string path) {
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		var jts = new Dictionary<string, Vector3>(); var mats = new Dictionary<string, float[]>();
		var mems = new List<string[]>(); var lds = new List<(char, string, string, int, float, float, float, float)>();
		var blcs = new List<string>();
		string blk = "";
		foreach (string l0 in File.ReadAllLines(path)) {
			string l = l0.Trim();
			if (l.StartsWith("[")) { blk = l.Substring(1, l.IndexOf(']') - 1).TrimStart('.'); continue; }
			if (c.GetNumSemi(l) <= 0) continue;
			// a record: quoted labels and numbers separated by blanks, ended by ';'
			string[] f = Regex.Matches(l.Substring(0, l.IndexOf(';')), "\"[^\"]*\"|\\S+").Cast<Match>().Select(m => m.Value.Trim('"')).ToArray();
			float F(int i) { return float.Parse(f[i], CultureInfo.InvariantCulture); }
			if (blk == "HOT_ROLLED_STEEL_PROPERTIES" && f.Length >= 7) mats[f[0]] = new float[] { F(6), F(1), F(3), F(5) };
			else if (blk == "NODES" && f.Length >= 4) jts[f[0]] = new Vector3(F(1), F(2), -F(3)) * 1000;
			else if (blk == "MEMBERS_MAIN_DATA" && f.Length >= 7) mems.Add(new string[] { f[0], f[1], f[2], f[5], f[6], (-F(4)).ToString(CultureInfo.InvariantCulture) });
			else if (blk == "BASIC_LOAD_CASES" && f.Length >= 1) blcs.Add(f[0]);
			else if (blk == "NODE_LOADS" && f.Length >= 5)
				for (int dr = 1; dr <= 6; dr++)
					if (Ax(false, true, dr, out float sg) == (f[1] == "M" ? "M" : "F") + f[2].ToUpper())
						lds.Add(('J', f[0], blcs[(int)F(4) - 1], dr, sg * F(3), 0, 0, 0));
			if ((blk == "MEMBER_POINT_LOADS" && f.Length >= 5) || (blk == "MEMBER_DISTRIBUTED_LOADS" && f.Length >= 7)) {
				string dn = f[1].StartsWith("M") ? "M" + f[1].Substring(1).ToUpper() : (char.IsUpper(f[1][0]) ? "G" : "L") + f[1].ToUpper();
				for (int dr = 1; dr <= 9; dr++)
					if (Ax(false, false, dr, out float sg) == dn) {
						if (f.Length >= 7) lds.Add(('D', f[0], blcs[(int)F(6) - 1], dr, sg * F(2), sg * F(3), F(4) * 1000, F(5) * 1000));
						else lds.Add(('C', f[0], blcs[(int)F(4) - 1], dr, sg * F(2), 0, F(3) * 1000, 0));
					}
			}
		}
		Build(jts, mats, mems, lds, s => BestOf(n => { c.FindRISASection(s, n, out string sh, out string s1, out int loc); return new string[] { sh, n, s1, loc.ToString() }; }));
	}

	public void ImportSFRAME(string path) {
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		var jts = new Dictionary<string, Vector3>(); var mats = new Dictionary<string, float[]>();
		var mems = new List<string[]>(); var lds = new List<(char, string, string, int, float, float, float, float)>();
		var blcs = new Dictionary<string, string>();
		string blk = "";
		float fm = 1000;
		foreach (string l0 in File.ReadAllLines(path)) {
			string[] f = c.GetStringOneSpace(l0.Replace('\t', ' ')).Split(' ');
			float F(int i) { return float.Parse(f[i], CultureInfo.InvariantCulture); }
			if (f[0] == "" || f[0].StartsWith("!")) continue;
			if (f[0].ToUpper() == "UNITS") { fm = f[1].ToUpper() == "MM" ? 1 : f[1].ToUpper() == "FT" ? 304.8f : f[1].ToUpper() == "IN" ? 25.4f : 1000; continue; }
			if (!char.IsDigit(f[0][0]) && f[0][0] != '-' && !(blk == "MATERIALS" && f.Length >= 5)) { blk = f[0].ToUpper(); continue; }
			if (blk == "JOINTS" && f.Length >= 4) jts[f[0]] = new Vector3(F(1), F(3), F(2)) * fm;
			else if (blk == "MATERIALS") mats[f[0]] = new float[] { F(4), F(1), F(2), F(3) };
			else if (blk == "MEMBERS" && f.Length >= 6) mems.Add(new string[] { f[0], f[1], f[2], f[3], f[4], (-F(5)).ToString(CultureInfo.InvariantCulture) });
			else if (blk == "LOADCASES" && f.Length >= 2) blcs[f[0]] = string.Join(" ", f.Skip(1));
			else if (blk == "JOINTLOADS" && f.Length >= 4)
				for (int dr = 1; dr <= 6; dr++)
					if (Ax(true, true, dr, out float sg) == f[2].ToUpper()) lds.Add(('J', f[1], blcs[f[0]], dr, sg * F(3) * (dr > 3 ? fm / 1000 : 1), 0, 0, 0));
			if ((blk == "POINTLOADS" && f.Length >= 5) || (blk == "LINELOADS" && f.Length >= 7))
				for (int dr = 1; dr <= 9; dr++)
					if (Ax(true, false, dr, out float sg) == f[2].ToUpper()) {
						if (f.Length >= 7) lds.Add(('D', f[1], blcs[f[0]], dr, sg * F(3) * 1000 / fm, sg * F(4) * 1000 / fm, F(5) * fm, F(6) * fm));
						else lds.Add(('C', f[1], blcs[f[0]], dr, sg * F(3) * (dr > 6 ? fm / 1000 : 1), 0, F(4) * fm, 0));
					}
		}
		Build(jts, mats, mems, lds, s => {
			c.FindSFRAMESection(s, out string n, out string sh, out string s1, out int loc);
			return new string[] { sh, n, s1, loc.ToString() };
		});
	}

	/// <summary>IfcBeam, IfcColumn and IfcMember with a swept-solid body: the extrusion axis gives the member, the profile name its section.</summary>
	public void ImportIFC(string path) {
		var r = Step(path, out float fm);
		var jts = new Dictionary<string, Vector3>(); var mats = new Dictionary<string, float[]>(); var mems = new List<string[]>();
		var matOf = new Dictionary<int, string>();
		foreach (var e in r.Where(e => e.Value.t == "IFCRELASSOCIATESMATERIAL"))
			if (e.Value.a.Count > 5 && e.Value.a[4] is List<object> objs && r.TryGetValue(Ref(e.Value.a[5]), out var m) && m.t == "IFCMATERIAL")
				foreach (object o in objs) matOf[Ref(o)] = Str(m.a[0]);
		// placement of an IfcLocalPlacement chain or an IfcAxis2Placement3D: origin and axes
		(Vector3 o, Vector3 x, Vector3 y, Vector3 z) Place(int id) {
			if (!r.TryGetValue(id, out var p)) return (Vector3.zero, Vector3.right, Vector3.up, Vector3.forward);
			if (p.t == "IFCLOCALPLACEMENT") {
				var rel = Place(Ref(p.a[0])); var loc = Place(Ref(p.a[1]));
				return (rel.o + rel.x * loc.o.x + rel.y * loc.o.y + rel.z * loc.o.z, rel.x * loc.x.x + rel.y * loc.x.y + rel.z * loc.x.z,
					rel.x * loc.y.x + rel.y * loc.y.y + rel.z * loc.y.z, rel.x * loc.z.x + rel.y * loc.z.y + rel.z * loc.z.z);
			}
			Vector3 zz = p.a.Count > 1 && Ref(p.a[1]) > 0 ? Pt(r, Ref(p.a[1])).normalized : Vector3.forward;
			Vector3 xx = p.a.Count > 2 && Ref(p.a[2]) > 0 ? Pt(r, Ref(p.a[2])) : Vector3.right;
			xx = (xx - zz * Vector3.Dot(xx, zz)).normalized;
			return (Pt(r, Ref(p.a[0])), xx, Vector3.Cross(zz, xx), zz);
		}
		string Key(Vector3 p) { return Mathf.Round(p.x) + "_" + Mathf.Round(p.y) + "_" + Mathf.Round(p.z); }
		// roll angle (MAngle) that turns a member along u so that its local y lies along web (the Quaternion.Euler frame of GetMXYZ)
		float Roll(Vector3 u, Vector3 web) {
			Quaternion q = Quaternion.Euler(-Mathf.Atan2(u.y, Mathf.Sqrt(u.x * u.x + u.z * u.z)) * Mathf.Rad2Deg, Mathf.Atan2(u.x, u.z) * Mathf.Rad2Deg, 0);
			return Mathf.Round(Mathf.Atan2(-Vector3.Dot(web, q * Vector3.right), Vector3.Dot(web, q * Vector3.up)) * Mathf.Rad2Deg * 1000) / 1000;
		}
		foreach (var e in r.Where(e => e.Value.t == "IFCBEAM" || e.Value.t == "IFCCOLUMN" || e.Value.t == "IFCMEMBER")) {
			var pl = Place(Ref(e.Value.a[5]));
			if (!r.TryGetValue(Ref(e.Value.a[6]), out var pds)) continue;
			foreach (object rep in pds.a[2] as List<object>)
				foreach (object it in r[Ref(rep)].a[3] as List<object>) {
					if (!r.TryGetValue(Ref(it), out var sol) || sol.t != "IFCEXTRUDEDAREASOLID") continue;
					var pr = r[Ref(sol.a[0])];
					var sp = Place(Ref(sol.a[1]));
					Vector3 W(Vector3 u) { return pl.x * u.x + pl.y * u.y + pl.z * u.z; }
					Vector3 p1 = pl.o + W(sp.o), dir = W(sp.x * Pt(r, Ref(sol.a[2])).x + sp.y * Pt(r, Ref(sol.a[2])).y + sp.z * Pt(r, Ref(sol.a[2])).z).normalized;
					Vector3 p2 = p1 + dir * Num(sol.a[3]), web = W(sp.y);
					Vector3 a = new Vector3(p1.x, p1.z, p1.y) * fm, b = new Vector3(p2.x, p2.z, p2.y) * fm, yd = new Vector3(web.x, web.z, web.y);
					string ja = Key(a), jb = Key(b);
					jts[ja] = a; jts[jb] = b;
					string name = pr.a.Count > 1 && Str(pr.a[1]) != "" ? Str(pr.a[1]) : Str(e.Value.a[4]);
					mems.Add(new string[] { e.Key.ToString(), ja, jb, name, matOf.ContainsKey(e.Key) ? matOf[e.Key] : "", Roll(b - a, yd).ToString(CultureInfo.InvariantCulture) });
				}
		}
		Build(jts, mats, mems, new List<(char, string, string, int, float, float, float, float)>(), SP3D);
	}

	/// <summary>CIS/2 analysis model: NODE points, ELEMENT_CURVE_SIMPLE sections, ELEMENT_NODE_CONNECTIVITY ends.</summary>
	public void ImportCIS2(string path) {
		var r = Step(path, out float fm);
		var jts = new Dictionary<string, Vector3>(); var mems = new List<string[]>();
		var ends = new Dictionary<int, SortedList<float, string>>();
		T First<T>(List<object> a, Func<int, T> f, string type) { foreach (object o in a) if (r.TryGetValue(Ref(o), out var q) && q.t.StartsWith(type)) return f(Ref(o)); return default; }
		foreach (var e in r.Where(e => e.Value.t == "NODE")) {
			Vector3 p = First(e.Value.a, i => Pt(r, i), "CARTESIAN_POINT");
			jts[e.Key.ToString()] = new Vector3(p.x, p.z, p.y) * fm;
		}
		foreach (var e in r.Where(e => e.Value.t == "ELEMENT_NODE_CONNECTIVITY")) {
			int el = First(e.Value.a, i => i, "ELEMENT"), nd = First(e.Value.a, i => i, "NODE");
			if (!ends.ContainsKey(el)) ends[el] = new SortedList<float, string>();
			ends[el][Num(e.Value.a[0]) + ends[el].Count * 1e-3f] = nd.ToString();
		}
		foreach (var e in r.Where(e => e.Value.t.StartsWith("ELEMENT_CURVE") && ends.ContainsKey(e.Key) && ends[e.Key].Count >= 2)) {
			string sect = First(e.Value.a, i => Str(r[i].a[1]), "SECTION_PROFILE") ?? "";
			mems.Add(new string[] { e.Key.ToString(), ends[e.Key].Values[0], ends[e.Key].Values[ends[e.Key].Count - 1], sect, "", "0" });
		}
		Build(jts, new Dictionary<string, float[]>(), mems, new List<(char, string, string, int, float, float, float, float)>(), SP3D);
	}

	//------------------------------------------------------------------ export
	public void SaveDXFLines(Vector2 a, Vector2 b, Vector2[] P1, Vector2[] P2, int[] layer, int layer0) {
		P1[NdxfLines] = a;
		P2[NdxfLines] = b;
		layer[NdxfLines] = layer0;
		NdxfLines++;
	}

	/// <summary>The current view in mm (SL1000 = screen length of 1000 mm along dxfpt1-dxfpt2), layers 0 visible, HIDDEN, CENTER.</summary>
	public void ToDXF() {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		DefineLines dl = GameObject.Find("Main Camera").GetComponent<DefineLines>();
		Camera cam = Camera.main;
		Vector3 q2 = Vector3.Distance(v.dxfpt1, v.dxfpt2) > View.zero0 ? v.dxfpt2 : v.dxfpt1 + cam.transform.right * 1000;
		Vector3 s1 = cam.WorldToScreenPoint(v.dxfpt1), s2 = cam.WorldToScreenPoint(q2);
		v.SL1000 = Vector2.Distance(new Vector2(s1.x, s1.y), new Vector2(s2.x, s2.y));
		int n = 1000 + 1000 * (v.NMembers + v.NMiscPlates + v.NPlates + v.NHoles + v.NOcts + v.NKTs + v.NTies + v.NBars + v.NLines + v.NABolts + v.NSBolts);
		Vector2[] P1 = new Vector2[n], P2 = new Vector2[n], P3 = new Vector2[n];
		int[] L = new int[n];
		float[] dia = new float[n], a1 = new float[n], a2 = new float[n];
		int nArc = 0;
		NdxfLines = 0;
		for (int i = 1; i <= v.NMembers; i++) {
			if (!v.MOn[i - 1]) continue;
			string st = v.SType[v.MSection[i - 1] - 1];
			bool cut = v.MNormal[i - 1] > 0;
			if (st == "W") { if (cut) dl.DXFLinesWC2(i, P1, P2, L); else dl.DXFLinesW(i, P1, P2, L); }
			else if (st == "C") { if (cut) dl.DXFLinesWC2(i, P1, P2, L); else dl.DXFLinesC(i, P1, P2, L); }
			else if (st == "HSS") { if (cut) dl.DXFLinesHSS2(i, P1, P2, L); else dl.DXFLinesHSS(i, P1, P2, L); }
			else if (st == "R") { if (cut) dl.DXFLinesRect2(i, P1, P2, L); else dl.DXFLinesRect(i, P1, P2, L); }
			else if (st == "L") { if (cut) dl.DXFLinesL2(i, P1, P2, L); else dl.DXFLinesL(i, P1, P2, L); }
			else if (st == "WT") dl.DXFLinesWT(i, P1, P2, L);
			else if (st == "Z") dl.DXFLinesZ(i, P1, P2, L);
			else if (st == "2L") dl.DXFLines2L(i, P1, P2, L);
			else if (cut && st == "P") dl.DXFLinesPipe2(i, P1, P2, L);
			else if (cut) dl.DXFLinesCylinder2(i, P1, P2, L);
			else dl.DXFLinesPipe(i, P1, P2, L);
		}
		for (int i = 1; i <= v.NMiscPlates; i++)
			if (v.MiscPLOn[i - 1]) { if (v.MPNormal[i - 1] > 0) dl.DXFLinesMPlate2(i, P1, P2, L); else dl.DXFLinesMPlate(i, P1, P2, L); }
		for (int i = 1; i <= v.NPlates; i++) if (v.PLOn[i - 1]) dl.DXFLinesPlate(i, P1, P2, L);
		for (int i = 1; i <= v.NHoles; i++) if (v.HoleOn[i - 1]) dl.DXFLinesHole(i, P1, P2, L);
		for (int i = 1; i <= v.NOcts; i++) if (v.OctOn[i - 1]) dl.DXFLinesOctagon(i, P1, P2, L);
		for (int i = 1; i <= v.NKTs; i++) if (v.KTOn[i - 1]) dl.DXFLinesKT(i, P1, P2, L);
		for (int i = 1; i <= v.NLines; i++) if (v.LineOn[i - 1]) dl.DXFLinesLine(i, P1, P2, L);
		// ties and rebar also write arcs from nArc on; a written arc has a diameter
		for (int i = 1; i <= v.NTies; i++)
			if (v.TieOn[i - 1]) { dl.DXFLinesTie(i, P1, P2, P3, dia, a1, a2, L, nArc); while (dia[nArc] > 0) nArc++; }
		for (int i = 1; i <= v.NBars; i++)
			if (v.BarOn[i - 1]) { dl.DXFLinesRebar(i, P1, P2, P3, dia, a1, a2, L, nArc); while (dia[nArc] > 0) nArc++; }
		for (int i = 0; i < v.NABolts; i++)
			if (v.ABOn[i]) dl.Get2DCircleRect(new Vector3(v.ABX1[i], v.ABY1[i], v.ABZ1[i]), new Vector3(v.ABX2[i], v.ABY2[i], v.ABZ2[i]), v.ABdb[i], P1, P2, L, 0);
		for (int i = 0; i < v.NSBolts; i++)
			if (v.SBOn[i]) dl.Get2DCircleRect(new Vector3(v.SBX1[i], v.SBY1[i], v.SBZ1[i]), new Vector3(v.SBX2[i], v.SBY2[i], v.SBZ2[i]), v.SBdb[i], P1, P2, L, 0);
		string[] lay = { "0", "HIDDEN", "CENTER" };
		StringBuilder b = new StringBuilder("0\nSECTION\n2\nENTITIES\n");
		for (int i = 0; i < NdxfLines; i++)
			b.Append("0\nLINE\n8\n" + lay[Mathf.Clamp(L[i], 0, 2)] + "\n10\n" + N(P1[i].x) + "\n20\n" + N(P1[i].y) + "\n30\n0\n11\n" + N(P2[i].x) + "\n21\n" + N(P2[i].y) + "\n31\n0\n");
		for (int i = 0; i < nArc; i++)
			b.Append((a2[i] - a1[i] >= 360 ? "0\nCIRCLE\n" : "0\nARC\n") + "8\n0\n10\n" + N(P3[i].x) + "\n20\n" + N(P3[i].y) + "\n30\n0\n40\n" + N(dia[i] / 2)
				+ (a2[i] - a1[i] >= 360 ? "\n" : "\n50\n" + N(a1[i]) + "\n51\n" + N(a2[i]) + "\n"));
		b.Append("0\nENDSEC\n0\nEOF\n");
		Write(v, "DXF.dxf", b, "DXF drawing");
	}

	public void ToStaad() {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		StringBuilder b = new StringBuilder();
		b.AppendLine("STAAD SPACE\nSTART JOB INFORMATION\nENGINEER DATE " + DateTime.Now.ToString("dd-MMM-yy", CultureInfo.InvariantCulture) + "\nEND JOB INFORMATION\nINPUT WIDTH 79\nUNIT METER KN\nJOINT COORDINATES");
		for (int i = 0; i < v.NJoints; i++) b.AppendLine(v.JtID[i] + " " + N(v.JX[i] / 1000) + " " + N(v.JY[i] / 1000) + " " + N(-v.JZ[i] / 1000) + ";");
		b.AppendLine("MEMBER INCIDENCES");
		for (int i = 0; i < v.NMembers; i++) b.AppendLine(v.MemID[i] + " " + v.LJoint[i] + " " + v.RJoint[i] + ";");
		b.AppendLine("DEFINE MATERIAL START");
		for (int i = 0; i < v.NMats; i++)
			b.AppendLine("ISOTROPIC " + Nm(v.MatTag[i]) + "\nE " + N(v.Es[i] * 1000) + "\nPOISSON " + N(v.u[i]) + "\nDENSITY " + N(v.uw[i] * 0.00980665f) + "\nTYPE STEEL\nSTRENGTH FY " + N(v.Fy[i] * 1000));
		b.AppendLine("END DEFINE MATERIAL");
		string[] nat = { "A", "C", "H", "S" }, head = { "AMERICAN", "CANADIAN", "CHINESE", "" };
		for (int k = 0; k < 4; k++) {
			var ms = Enumerable.Range(0, v.NMembers).Where(i => (Array.IndexOf(nat, v.SNation[v.MSection[i] - 1]) < 0 ? 3 : Array.IndexOf(nat, v.SNation[v.MSection[i] - 1])) == k).ToList();
			if (ms.Count == 0) continue;
			b.AppendLine(("MEMBER PROPERTY " + head[k]).Trim());
			foreach (int i in ms) {
				int s = v.MSection[i] - 1;
				float d = (float)v.ds[s] / 1000, w = (float)v.bs[s] / 1000, tf = (float)v.ts[s] / 1000, tw = (float)v.ws[s] / 1000;
				b.AppendLine(v.MemID[i] + " " + (k < 3 ? (v.SType[s] == "2L" ? "TABLE LD " + v.SShape[s].Substring(1) : "TABLE ST " + v.SShape[s])
					: v.SType[s] == "CY" ? "PRIS YD " + N(d) : v.SType[s] == "P" ? "PIPE OD " + N(d) + " ID " + N(d - 2 * tf)
					: v.SType[s] == "W" ? "TAPERED " + N(d) + " " + N(tw) + " " + N(d) + " " + N(w) + " " + N(tf) : "PRIS YD " + N(d) + " ZD " + N(w)));
			}
		}
		b.AppendLine("CONSTANTS");
		for (int i = 0; i < v.NMembers; i++) {
			b.AppendLine("MATERIAL " + Nm(v.MatTag[v.MatType[v.MSection[i] - 1] - 1]) + " MEMB " + v.MemID[i]);
			if (Mathf.Abs(v.MAngle[i]) > View.zero0) b.AppendLine("BETA " + N(-v.MAngle[i]) + " MEMB " + v.MemID[i]);
		}
		var jl = new List<string>(); var ml = new List<string>();
		string Dn(string ax) { return (ax[0] == 'G' ? "G" : "") + ax[1]; }
		Loads(v, false, blc => {
				b.AppendLine("LOAD " + blc + " LOADTYPE None TITLE " + v.BLCTag[blc - 1]);
				if (jl.Count > 0) b.AppendLine("JOINT LOAD\n" + string.Join("\n", jl));
				if (ml.Count > 0) b.AppendLine("MEMBER LOAD\n" + string.Join("\n", ml));
				jl.Clear(); ml.Clear();
			},
			(blc, id, ax, val) => jl.Add(id + " " + ax + " " + N(val)),
			(k, blc, id, ax, v1, v2, d1, d2) => ml.Add(id + " " + (k == 'C' ? (ax[0] == 'M' ? "CMOM " : "CON ") + Dn(ax) + " " + N(v1) + " " + N(d1 / 1000)
				: d1 == 0 && d2 == 0 && v1 == v2 ? "UNI " + Dn(ax) + " " + N(v1) : "TRAP " + Dn(ax) + " " + N(v1) + " " + N(v2) + " " + N(d1 / 1000) + " " + N(d2 / 1000))));
		b.AppendLine("PERFORM ANALYSIS\nFINISH");
		Write(v, "STAAD.std", b, "STAAD model");
	}

	public void ToRISA() {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		StringBuilder b = new StringBuilder("RISA-3D [Structure3D export; m, kN, MPa, kg/m^3]\n");
		b.AppendLine("[.HOT_ROLLED_STEEL_PROPERTIES] <" + v.NMats + ">");
		for (int i = 0; i < v.NMats; i++)
			b.AppendLine(Q(v.MatTag[i]) + " " + N(v.Es[i]) + " " + N(v.Es[i] / (2 * (1 + v.u[i]))) + " " + N(v.u[i]) + " 1.2 " + N(v.uw[i]) + " " + N(v.Fy[i]) + ";");
		b.AppendLine("[NODES] <" + v.NJoints + ">");
		for (int i = 0; i < v.NJoints; i++) b.AppendLine(Q("N" + v.JtID[i]) + " " + N(v.JX[i] / 1000) + " " + N(v.JY[i] / 1000) + " " + N(-v.JZ[i] / 1000) + ";");
		b.AppendLine("[.MEMBERS_MAIN_DATA] <" + v.NMembers + ">");
		for (int i = 0; i < v.NMembers; i++) {
			int s = v.MSection[i] - 1;
			b.AppendLine(Q("M" + v.MemID[i]) + " " + Q("N" + v.LJoint[i]) + " " + Q("N" + v.RJoint[i]) + " \"\" " + N(-v.MAngle[i]) + " " + Q(v.SShape[s]) + " " + Q(v.MatTag[v.MatType[s] - 1]) + ";");
		}
		b.AppendLine("[.BASIC_LOAD_CASES] <" + v.NBLCs + ">");
		for (int i = 0; i < v.NBLCs; i++) b.AppendLine(Q(v.BLCTag[i]) + ";");
		var jl = new List<string>(); var pl = new List<string>(); var dl = new List<string>();
		string R(string ax) { return ax[0] == 'G' ? ax.Substring(1) : ax[0] == 'L' ? ax.Substring(1).ToLower() : "M" + ax.Substring(1).ToLower(); }
		Loads(v, false, blc => { },
			(blc, id, ax, val) => jl.Add(Q("N" + id) + " " + Q(ax[0] == 'M' ? "M" : "L") + " " + Q(ax.Substring(1)) + " " + N(val) + " " + blc + ";"),
			(k, blc, id, ax, v1, v2, d1, d2) => {
				if (k == 'C') pl.Add(Q("M" + id) + " " + Q(R(ax)) + " " + N(v1) + " " + N(d1 / 1000) + " " + blc + ";");
				else dl.Add(Q("M" + id) + " " + Q(R(ax)) + " " + N(v1) + " " + N(v2) + " " + N(d1 / 1000) + " " + N(d2 / 1000) + " " + blc + ";");
			});
		b.AppendLine("[.NODE_LOADS] <" + jl.Count + ">\n" + string.Join("\n", jl));
		b.AppendLine("[.MEMBER_POINT_LOADS] <" + pl.Count + ">\n" + string.Join("\n", pl));
		b.AppendLine("[.MEMBER_DISTRIBUTED_LOADS] <" + dl.Count + ">\n" + string.Join("\n", dl));
		b.AppendLine("[END]");
		Write(v, "RISA.r3d", b, "RISA-3D model");
	}

	public void ToSFRAME() {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		StringBuilder b = new StringBuilder("! S-FRAME text model from Structure3D, vertical = Z\nUNITS m kN\n");
		b.AppendLine("JOINTS " + v.NJoints);
		for (int i = 0; i < v.NJoints; i++) b.AppendLine(v.JtID[i] + " " + N(v.JX[i] / 1000) + " " + N(v.JZ[i] / 1000) + " " + N(v.JY[i] / 1000));
		b.AppendLine("MATERIALS " + v.NMats);
		for (int i = 0; i < v.NMats; i++) b.AppendLine(Nm(v.MatTag[i]) + " " + N(v.Es[i]) + " " + N(v.u[i]) + " " + N(v.uw[i]) + " " + N(v.Fy[i]));
		b.AppendLine("MEMBERS " + v.NMembers);
		for (int i = 0; i < v.NMembers; i++) {
			int s = v.MSection[i] - 1;
			b.AppendLine(v.MemID[i] + " " + v.LJoint[i] + " " + v.RJoint[i] + " " + Nm(v.SShape[s]) + " " + Nm(v.MatTag[v.MatType[s] - 1]) + " " + N(-v.MAngle[i]));
		}
		b.AppendLine("LOADCASES " + v.NBLCs);
		for (int i = 0; i < v.NBLCs; i++) b.AppendLine((i + 1) + " " + v.BLCTag[i]);
		var jl = new List<string>(); var pl = new List<string>(); var dl = new List<string>();
		Loads(v, true, blc => { },
			(blc, id, ax, val) => jl.Add(blc + " " + id + " " + ax + " " + N(val)),
			(k, blc, id, ax, v1, v2, d1, d2) => {
				if (k == 'C') pl.Add(blc + " " + id + " " + ax + " " + N(v1) + " " + N(d1 / 1000));
				else dl.Add(blc + " " + id + " " + ax + " " + N(v1) + " " + N(v2) + " " + N(d1 / 1000) + " " + N(d2 / 1000));
			});
		b.AppendLine("JOINTLOADS " + jl.Count + "\n" + string.Join("\n", jl));
		b.AppendLine("POINTLOADS " + pl.Count + "\n" + string.Join("\n", pl));
		b.AppendLine("LINELOADS " + dl.Count + "\n" + string.Join("\n", dl));
		b.AppendLine("END");
		Write(v, "SFRAME.tel", b, "S-FRAME model");
	}

	public void toSAP2000() {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		StringBuilder b = new StringBuilder("TABLE:  \"PROGRAM CONTROL\"\n   ProgramName=SAP2000   Version=14.0.0   CurrUnits=\"KN, m, C\"\n");
		b.AppendLine("TABLE:  \"JOINT COORDINATES\"");
		for (int i = 0; i < v.NJoints; i++)
			b.AppendLine("   Joint=" + v.JtID[i] + "   CoordSys=GLOBAL   CoordType=Cartesian   XorR=" + N(v.JX[i] / 1000) + "   Y=" + N(v.JZ[i] / 1000) + "   Z=" + N(v.JY[i] / 1000));
		b.AppendLine("TABLE:  \"CONNECTIVITY - FRAME\"");
		for (int i = 0; i < v.NMembers; i++) b.AppendLine("   Frame=" + v.MemID[i] + "   JointI=" + v.LJoint[i] + "   JointJ=" + v.RJoint[i]);
		b.AppendLine("TABLE:  \"MATERIAL PROPERTIES 01 - GENERAL\"");
		for (int i = 0; i < v.NMats; i++) b.AppendLine("   Material=" + Q(v.MatTag[i]) + "   Type=Steel   SymType=Isotropic");
		b.AppendLine("TABLE:  \"MATERIAL PROPERTIES 02 - BASIC MECHANICAL PROPERTIES\"");
		for (int i = 0; i < v.NMats; i++)
			b.AppendLine("   Material=" + Q(v.MatTag[i]) + "   UnitWeight=" + N(v.uw[i] * 0.00980665f) + "   UnitMass=" + N(v.uw[i] / 1000) + "   E1=" + N(v.Es[i] * 1000) + "   U12=" + N(v.u[i]) + "   A1=1.17E-05");
		b.AppendLine("TABLE:  \"MATERIAL PROPERTIES 03A - STEEL DATA\"");
		for (int i = 0; i < v.NMats; i++) b.AppendLine("   Material=" + Q(v.MatTag[i]) + "   Fy=" + N(v.Fy[i] * 1000) + "   Fu=" + N(v.Fy[i] * 1300));
		b.AppendLine("TABLE:  \"FRAME SECTION PROPERTIES 01 - GENERAL\"");
		for (int s = 0; s < v.NSections; s++) {
			string st = v.SType[s], m = "   SectionName=" + Q(v.SShape[s]) + "   Material=" + Q(v.MatTag[v.MatType[s] - 1]) + "   Shape=";
			string d = N((float)v.ds[s] / 1000), w = N((float)v.bs[s] / 1000), tf = N((float)v.ts[s] / 1000), tw = N((float)v.ws[s] / 1000);
			b.AppendLine(m + (st == "W" ? "\"I/Wide Flange\"   t3=" + d + "   t2=" + w + "   tf=" + tf + "   tw=" + tw + "   t2b=" + w + "   tfb=" + tf
				: st == "C" ? "Channel   t3=" + d + "   t2=" + w + "   tf=" + tf + "   tw=" + tw : st == "WT" ? "Tee   t3=" + d + "   t2=" + w + "   tf=" + tf + "   tw=" + tw
				: st == "L" ? "Angle   t3=" + d + "   t2=" + w + "   tf=" + tf + "   tw=" + tf : st == "2L" ? "\"Double Angle\"   t3=" + d + "   t2=" + N(2 * (float)v.bs[s] / 1000 + (float)v.ws[s] / 1000) + "   tf=" + tf + "   tw=" + tf + "   dis=" + tw
				: st == "HSS" ? "Box/Tube   t3=" + d + "   t2=" + w + "   tf=" + tf + "   tw=" + tf : st == "P" ? "Pipe   t3=" + d + "   tw=" + tf
				: st == "CY" ? "Circle   t3=" + d : "Rectangular   t3=" + d + "   t2=" + w));
		}
		b.AppendLine("TABLE:  \"FRAME SECTION ASSIGNMENTS\"");
		for (int i = 0; i < v.NMembers; i++) b.AppendLine("   Frame=" + v.MemID[i] + "   AutoSelect=N.A.   AnalSect=" + Q(v.SShape[v.MSection[i] - 1]) + "   MatProp=Default");
		b.AppendLine("TABLE:  \"FRAME LOCAL AXES ASSIGNMENTS 1 - TYPICAL\"");
		for (int i = 0; i < v.NMembers; i++) if (Mathf.Abs(v.MAngle[i]) > View.zero0) b.AppendLine("   Frame=" + v.MemID[i] + "   Angle=" + N(-v.MAngle[i]));
		b.AppendLine("TABLE:  \"LOAD PATTERN DEFINITIONS\"");
		for (int i = 0; i < v.NBLCs; i++) b.AppendLine("   LoadPat=" + Q(v.BLCTag[i]) + "   DesignType=OTHER   SelfWtMult=0");
		b.AppendLine("TABLE:  \"LOAD CASE DEFINITIONS\"");
		for (int i = 0; i < v.NBLCs; i++) b.AppendLine("   Case=" + Q(v.BLCTag[i]) + "   Type=LinStatic   InitialCond=Zero   DesignType=OTHER   RunCase=Yes");
		b.AppendLine("TABLE:  \"CASE - STATIC 1 - LOAD ASSIGNMENTS\"");
		for (int i = 0; i < v.NBLCs; i++) b.AppendLine("   Case=" + Q(v.BLCTag[i]) + "   LoadType=\"Load pattern\"   LoadName=" + Q(v.BLCTag[i]) + "   LoadSF=1");
		var jl = new List<string>(); var pl = new List<string>(); var dl = new List<string>();
		string F0(string ax, string want, float val) { return ax == want ? N(val) : "0"; }
		string Sd(string ax) { return (ax[0] == 'G' ? "CoordSys=GLOBAL   Type=Force   Dir=" + ax[1] : "CoordSys=Local   Type=" + (ax[0] == 'M' ? "Moment" : "Force") + "   Dir=" + (ax[1] - 'X' + 1)); }
		Loads(v, true, blc => { },
			(blc, id, ax, val) => jl.Add("   Joint=" + id + "   LoadPat=" + Q(v.BLCTag[blc - 1]) + "   CoordSys=GLOBAL   F1=" + F0(ax, "FX", val) + "   F2=" + F0(ax, "FY", val) + "   F3=" + F0(ax, "FZ", val)
				+ "   M1=" + F0(ax, "MX", val) + "   M2=" + F0(ax, "MY", val) + "   M3=" + F0(ax, "MZ", val)),
			(k, blc, id, ax, v1, v2, d1, d2) => {
				string h = "   Frame=" + id + "   LoadPat=" + Q(v.BLCTag[blc - 1]) + "   " + Sd(ax);
				if (k == 'C') pl.Add(h + "   DistType=AbsDist   AbsDist=" + N(d1 / 1000) + "   Force=" + N(v1));
				else if (d1 == 0 && d2 == 0) dl.Add(h + "   DistType=RelDist   RelDistA=0   RelDistB=1   FOverLA=" + N(v1) + "   FOverLB=" + N(v2));
				else dl.Add(h + "   DistType=AbsDist   AbsDistA=" + N(d1 / 1000) + "   AbsDistB=" + N(d2 / 1000) + "   FOverLA=" + N(v1) + "   FOverLB=" + N(v2));
			});
		b.AppendLine("TABLE:  \"JOINT LOADS - FORCE\"\n" + string.Join("\n", jl));
		b.AppendLine("TABLE:  \"FRAME LOADS - POINT\"\n" + string.Join("\n", pl));
		b.AppendLine("TABLE:  \"FRAME LOADS - DISTRIBUTED\"\n" + string.Join("\n", dl));
		b.AppendLine("END TABLE DATA");
		Write(v, "SAP2000.s2k", b, "SAP2000 model");
	}

	//------------------------------------------------------------------ shared pieces
	// model load direction (joint 1..6 = FX..MZ; member 1..3 global, 4..6 local x, y, z forces, 7..9 local moments) as the file's
	// axis: FX..MZ (joint), GX..GZ (global), LX..LZ / MX..MZ (file local x = member axis, y = our y, z = our x), with its sign
	string Ax(bool zUp, bool joint, int dir, out float sg) {
		if (joint || dir <= 3) {
			int k = (dir - 1) % 3, fk = zUp && k > 0 ? 3 - k : k;
			bool mom = joint && dir > 3;
			sg = zUp ? (mom ? -1 : 1) : (k == 2 ? (mom ? 1 : -1) : (mom ? -1 : 1));
			return (joint ? (mom ? "M" : "F") : "G") + "XYZ"[fk];
		}
		sg = dir <= 6 ? 1 : -1;
		return (dir <= 6 ? "L" : "M") + "ZYX"[(dir - 4) % 3];
	}

	// walks the loads case by case in the file's axes and units (kN, kN.m, kN/m; distances in mm); endCase follows each case
	void Loads(View v, bool zUp, Action<int> endCase, Action<int, int, string, float> onJoint, Action<char, int, int, string, float, float, float, float> onMember) {
		for (int c = 1; c <= v.NBLCs; c++) {
			for (int i = 0; i < v.NJLoads; i++)
				if (v.JLBLC[i] == c) { string a = Ax(zUp, true, v.JLDirect[i], out float sg); onJoint(c, v.JLJoint[i], a, sg * v.JLValue[i]); }
			for (int i = 0; i < v.NCLoads; i++)
				if (v.CLBLC[i] == c) { string a = Ax(zUp, false, v.CLDirect[i], out float sg); onMember('C', c, v.CLMember[i], a, sg * v.CLValue[i], 0, v.CLDist[i], 0); }
			for (int i = 0; i < v.NDLoads; i++)
				if (v.DLBLC[i] == c && v.DLDirect[i] <= 6) {
					string a = Ax(zUp, false, v.DLDirect[i], out float sg);
					onMember('D', c, v.DLMember[i], a, sg * v.DLValue1[i], sg * v.DLValue2[i], v.DLDist1[i], v.DLDist2[i]);
				}
			endCase(c);
		}
	}

	// builds View's model from a reader's neutral model: joints by file id (mm), materials {Fy, Es, nu, density}, members
	// {id, joint1, joint2, section, material, roll angle}, loads (J/C/D, host id, case, direction, v1, v2, d1, d2; d1 &lt; 0 = midspan)
	void Build(Dictionary<string, Vector3> jts, Dictionary<string, float[]> mats, List<string[]> mems, List<(char k, string h, string c, int d, float v1, float v2, float d1, float d2)> lds, Func<string, string[]> find) {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		AddTools a = GameObject.Find("Main Camera").GetComponent<AddTools>();
		GetPoints g = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		var mi = new Dictionary<string, int>(); var si = new Dictionary<string, int>(); var ji = new Dictionary<string, int>(); var mid = new Dictionary<string, int>();
		foreach (var kv in jts) {
			int n = d.iJointInAll(kv.Value.x, kv.Value.y, kv.Value.z);
			if (n <= 0) {
				v.JX.Add(kv.Value.x); v.JY.Add(kv.Value.y); v.JZ.Add(kv.Value.z);
				v.JSelect.Add(false); v.JOn.Add(true); v.JLabelOn.Add(false);
				v.maxJtID++;
				v.JtID.Add(v.maxJtID);
				v.NJoints++;
				n = v.maxJtID;
			}
			ji[kv.Key] = n;
		}
		foreach (string[] m in mems) {
			if (!ji.ContainsKey(m[1]) || !ji.ContainsKey(m[2]) || ji[m[1]] == ji[m[2]]) continue;
			if (!mi.TryGetValue(m[4], out int mt)) {
				float[] f = mats.ContainsKey(m[4]) ? mats[m[4]] : new float[] { 350, 200000, 0.3f, 7850 };
				string tag = m[4] == "" ? "STEEL" : m[4];
				mt = c.FindSameMat(tag, f[0], f[1], f[2], f[3], 1f);
				if (mt <= 0) {
					v.MatTag[v.NMats] = tag; v.Fy[v.NMats] = f[0]; v.Es[v.NMats] = f[1]; v.u[v.NMats] = f[2]; v.uw[v.NMats] = f[3]; v.alfaT[v.NMats] = 1f;
					v.NMats++;
					mt = v.NMats;
				}
				mi[m[4]] = mt;
			}
			if (!si.TryGetValue(m[3] + "|" + mt, out int s)) si[m[3] + "|" + mt] = s = Sect(v, c, m[3], mt, find);
			v.LJoint.Add(ji[m[1]]); v.RJoint.Add(ji[m[2]]);
			v.MSection.Add(s);
			v.LOff.Add(0f); v.ROff.Add(0f); v.Eccx.Add(0f); v.Eccy.Add(0f);
			v.MAngle.Add(float.Parse(m[5], CultureInfo.InvariantCulture));
			v.LEndR.Add(1); v.REndR.Add(1);
			v.MColor.Add(9);
			a.AddDefaultofMember();
			v.maxMemID++;
			v.MemID.Add(v.maxMemID);
			v.NMembers++;
			g.GetMXYZ(v.maxMemID);
			mid[m[0]] = v.maxMemID;
		}
		foreach (var l in lds) {
			int blc = c.FindSameBLC(l.c);
			if (blc <= 0) {
				v.BLCTag[v.NBLCs] = l.c.Trim().ToUpper();
				v.NBLCs++;
				blc = v.NBLCs;
			}
			if (l.k == 'J' && ji.ContainsKey(l.h)) {
				v.JLBLC.Add(blc); v.JLJoint.Add(ji[l.h]); v.JLDirect.Add(l.d); v.JLValue.Add(l.v1);
				v.JLSelect.Add(false); v.JLOn.Add(false);
				v.maxJLID++;
				v.JLID.Add(v.maxJLID);
				v.NJLoads++;
				v.maxJLValue = Mathf.Max(v.maxJLValue, Mathf.Abs(l.v1));
			}
			else if (l.k == 'C' && mid.ContainsKey(l.h)) {
				v.CLBLC.Add(blc); v.CLMember.Add(mid[l.h]); v.CLDirect.Add(l.d); v.CLValue.Add(l.v1);
				v.CLDist.Add(l.d1 < 0 ? v.MLen0[v.MemID.IndexOf(mid[l.h])] / 2 : l.d1);
				v.CLSelect.Add(false); v.CLOn.Add(false);
				v.maxCLID++;
				v.CLID.Add(v.maxCLID);
				v.NCLoads++;
				v.maxCLValue = Mathf.Max(v.maxCLValue, Mathf.Abs(l.v1));
			}
			else if (l.k == 'D' && mid.ContainsKey(l.h)) {
				v.DLBLC.Add(blc); v.DLMember.Add(mid[l.h]); v.DLDirect.Add(l.d);
				v.DLValue1.Add(l.v1); v.DLDist1.Add(l.d1); v.DLValue2.Add(l.v2); v.DLDist2.Add(l.d2);
				v.DLSelect.Add(false); v.DLOn.Add(false);
				v.maxDLID++;
				v.DLID.Add(v.maxDLID);
				v.NDLoads++;
				v.maxDLValue = Mathf.Max(v.maxDLValue, Mathf.Abs(l.v1), Mathf.Abs(l.v2));
			}
		}
		v.message0.text = v.NJoints + " joints, " + v.NMembers + " members and " + v.NBLCs + " load cases are imported";
	}

	// a section: "#S|type|name|d|b|t|w" (mm) is taken as given; any other name goes through the reader's table finder
	// (family, nation, table name, 1-based row), whose table row gives d, b, t, w, mass, k and k1
	int Sect(View v, Commons c, string name, int mt, Func<string, string[]> find) {
		string st, sh, nat = "S";
		float dd = 0, bb = 0, tt = 0, ww = 0, ms = 0, ks = 0, k1 = 0;
		if (name.StartsWith("#S|")) {
			string[] p = name.Split('|');
			st = p[1]; sh = p[2] + "-" + Mathf.Round(float.Parse(p[3], CultureInfo.InvariantCulture));
			dd = float.Parse(p[3], CultureInfo.InvariantCulture); bb = float.Parse(p[4], CultureInfo.InvariantCulture);
			tt = float.Parse(p[5], CultureInfo.InvariantCulture); ww = float.Parse(p[6], CultureInfo.InvariantCulture);
		}
		else {
			string[] r = find(name.Trim().ToUpper());
			string fam = r[0];
			sh = r[2].Replace("*", "").Trim();
			st = fam == "HP" || fam == "S" || fam == "M" || fam == "WWF" ? "W" : fam == "MC" ? "C" : fam;
			if (new[] { "W", "C", "WT", "L", "2L", "HSS", "P" }.Contains(st) && r[1] != "S") {
				nat = r[1];
				string tb = fam == "P" ? "PIPE" : fam == "2L" ? "L" : fam;
				if (fam == "2L" && sh.StartsWith("2")) sh = sh.Substring(1);
				c.GetDBTW(tb, nat, int.Parse(r[3]), out dd, out bb, out tt, out ww);
				c.GetMass(tb, nat, sh, out ms);
				c.ImportKsK1s(st, nat, sh, tt, ww, out ks, out k1);
				if (nat == "A") {
					dd *= 25.4f; bb *= 25.4f; tt *= 25.4f; ww *= 25.4f; ms *= 1.488f;
					if (v.isUnit) { ks *= 25.4f; k1 *= 25.4f; }
				}
				if (st == "P" && nat != "H") sh = "PIP" + sh.Substring(Mathf.Min(3, sh.Length));
				if (st == "2L") { sh = "2" + sh; ww = 10; ms *= 2; }
			}
			else {
				// no table section: a rectangular bar "R<d>X<b>" or a round bar of the name's first number (100 when none)
				MatchCollection n = Regex.Matches(name, @"\d+(\.\d+)?");
				st = fam == "R" && n.Count >= 2 ? "R" : "CY";
				sh = name.Trim() == "" ? "CY100" : name.Trim();
				dd = n.Count > 0 ? float.Parse(n[0].Value, CultureInfo.InvariantCulture) : 100;
				if (st == "R") bb = float.Parse(n[1].Value, CultureInfo.InvariantCulture);
			}
		}
		int k = c.FindSameSection(st, sh, nat, mt, dd, bb, tt, ww);
		if (k > 0) return k;
		v.SType[v.NSections] = st; v.SShape[v.NSections] = sh; v.SNation[v.NSections] = nat; v.MatType[v.NSections] = mt;
		v.ds[v.NSections] = dd; v.bs[v.NSections] = bb; v.ts[v.NSections] = tt; v.ws[v.NSections] = ww;
		v.mass[v.NSections] = ms; v.Ks[v.NSections] = ks; v.K1s[v.NSections] = k1;
		v.NSections++;
		return v.NSections;
	}

	// the American and Canadian tables are tried in turn: the first exact match wins, else the first nearest one
	string[] BestOf(Func<string, string[]> f) {
		string[] best = null;
		foreach (string n in new[] { "A", "C" }) {
			string[] r = f(n);
			if (r[0] != "CY" && !r[2].Contains("*")) return r;
			if (best == null && r[0] != "CY") best = r;
		}
		return best ?? new string[] { "CY", "S", "", "1" };
	}

	// SmartPlant 3D names (IFC, CIS/2): American, Canadian, then the Chinese tables
	string[] SP3D(string s) {
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		string[] r = BestOf(n => { c.FindSP3DSection(s, n, out string sh, out string s1, out int loc); return new string[] { sh, n, s1, loc.ToString() }; });
		if (r[0] != "CY" && !r[2].Contains("*")) return r;
		c.FindSP3DChineseSection(s, "H", out string sh2, out string s2, out int loc2);
		return sh2 != "CY" && (r[0] == "CY" || !s2.Contains("*")) ? new string[] { sh2, "H", s2, loc2.ToString() } : r;
	}

	// STEP (ISO 10303-21) data section: id -> (entity type, arguments); an argument is a token ("#12", "'text", "1.5", ".T.", "$")
	// or a list; fm is the length unit in mm
	Dictionary<int, (string t, List<object> a)> Step(string path, out float fm) {
		string s = File.ReadAllText(path);
		var r = new Dictionary<int, (string t, List<object> a)>();
		List<object> Args(ref int p) {
			var l = new List<object>();
			p++;
			while (p < s.Length && s[p] != ')') {
				char ch = s[p];
				if (ch == ',' || char.IsWhiteSpace(ch)) { p++; continue; }
				if (ch == '(') { l.Add(Args(ref p)); continue; }
				if (ch == '\'') {
					StringBuilder t = new StringBuilder("'");
					for (p++; p < s.Length && !(s[p] == '\'' && (p + 1 >= s.Length || s[p + 1] != '\'')); p++) { t.Append(s[p]); if (s[p] == '\'') p++; }
					p++;
					l.Add(t.ToString());
					continue;
				}
				int q = p;
				while (q < s.Length && s[q] != ',' && s[q] != ')' && s[q] != '(') q++;
				string tok = s.Substring(p, q - p).Trim();
				p = q;
				if (q < s.Length && s[q] == '(') { List<object> inner = Args(ref p); l.Add(inner.Count == 1 && tok != "" && !tok.EndsWith("UNIT") ? inner[0] : (object)inner); }
				else l.Add(tok);
			}
			p++;
			return l;
		}
		fm = 1000;
		int k = s.IndexOf("DATA;");
		while (k >= 0 && (k = s.IndexOf('#', k)) >= 0) {
			int e = s.IndexOf('=', k), b = e < 0 ? -1 : s.IndexOf('(', e);
			if (b < 0) break;
			if (!int.TryParse(s.Substring(k + 1, e - k - 1).Trim(), out int id)) { k++; continue; }
			string type = s.Substring(e + 1, b - e - 1).Trim().ToUpper();
			int p0 = b;
			r[id] = (type, Args(ref b));
			string raw = Regex.Replace(s.Substring(p0, b - p0).ToUpper(), "\\s", "");
			if ((type == "IFCSIUNIT" && raw.Contains(".LENGTHUNIT.")) || (type == "" && raw.Contains("LENGTH_UNIT") && raw.Contains("SI_UNIT")))
				fm = raw.Contains(".MILLI.") ? 1 : raw.Contains(".CENTI.") ? 10 : 1000;
			if (raw.Contains("LENGTH") && raw.Contains("'INCH'")) fm = 25.4f;
			if (raw.Contains("LENGTH") && (raw.Contains("'FOOT'") || raw.Contains("'FEET'"))) fm = 304.8f;
			k = b;
		}
		return r;
	}

	int Ref(object o) { return o is string s && s.StartsWith("#") && int.TryParse(s.Substring(1), out int i) ? i : 0; }
	float Num(object o) { return o is string s && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0; }
	string Str(object o) { return o is string s && s.StartsWith("'") ? s.Substring(1) : ""; }

	// a CARTESIAN_POINT's or DIRECTION's coordinates (the first list among its arguments)
	Vector3 Pt(Dictionary<int, (string t, List<object> a)> r, int id) {
		if (!r.TryGetValue(id, out var e)) return Vector3.zero;
		List<object> l = e.a.OfType<List<object>>().FirstOrDefault() ?? new List<object>();
		return new Vector3(l.Count > 0 ? Num(l[0]) : 0, l.Count > 1 ? Num(l[1]) : 0, l.Count > 2 ? Num(l[2]) : 0);
	}

	string N(float f) { return (Mathf.Abs(f) < 5e-7f ? 0f : f).ToString("0.######", CultureInfo.InvariantCulture); }
	string Nm(string s) { return Regex.Replace(s ?? "", "\\s+", "_"); }
	string Q(string s) { return "\"" + s + "\""; }

	void Write(View v, string name, StringBuilder b, string what) {
		string path = Application.dataPath + "_" + name;
		File.WriteAllText(path, b.ToString().Replace("\r\n", "\n"));
		v.message0.text = what + " is saved to " + Path.GetFileName(path) + " in the project folder";
	}
}
