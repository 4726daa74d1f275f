/*
 * Moves structural models between external text formats and View's joint, member, section,
 * material and load lists. Each importer calls NewModel, parses its file into the neutral fields
 * below, then calls Build, which merges joints by position, reuses matching materials, sections
 * and load cases through Commons, and appends members and loads with fresh ids. The IFC and CIS/2
 * importers first run ReadStep, which fills stepType and stepArgs and returns the file's length
 * unit. Exporters read View directly, turn mm into m, swap axes per format, format loads through
 * ListLoads, FileAxis and the two …LoadText builders, and hand the text to Write.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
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
	// the neutral model a reader fills (NewModel empties it): joints by file id (mm), materials {Fy, Es, nu, density} by name,
	// members {id, joint1, joint2, section, material, roll angle}, the load cases the file declares, in its order, and the
	// loads, one entry a load: J (joint), C (concentrated) or D (distributed), host id, load case, model direction, v1, v2
	// (kN, kN.m, kN/m), d1, d2 (mm; d1 < 0 = midspan)
	Dictionary<string, Vector3> jts = new Dictionary<string, Vector3>();
	/// <summary>
	/// Values follow the defaults used here, {350, 200000, 0.3, 7850}: Fy and Es in MPa, density in
	/// kg/m³.
	/// </summary>
	Dictionary<string, float[]> mats = new Dictionary<string, float[]>();
	/// <summary>
	/// Each entry holds six strings; the roll angle is written with the invariant culture because
	/// Build parses it the same way in any locale.
	/// </summary>
	List<string[]> mems = new List<string[]>();
	List<string> loadCases = new List<string>();
	/// <summary>
	/// The load lists are parallel: index i in loadKind, loadHost, loadCase, loadDir and the four
	/// value lists describes one load, and AddLoad appends to all eight so they stay aligned.
	/// </summary>
	List<char> loadKind = new List<char>();
	List<string> loadHost = new List<string>(), loadCase = new List<string>();
	List<int> loadDir = new List<int>();
	List<float> loadValue1 = new List<float>(), loadValue2 = new List<float>(), loadDist1 = new List<float>(), loadDist2 = new List<float>();
	// the entities of the STEP file ReadStep has read: type and arguments by id
	Dictionary<int, string> stepType = new Dictionary<int, string>();
	/// <summary>
	/// An argument is either a string token or a nested List&lt;object&gt;, as ReadStepArgs builds
	/// them.
	/// </summary>
	Dictionary<int, List<object>> stepArgs = new Dictionary<int, List<object>>();

	//------------------------------------------------------------------ import
	public void ImportStaad(string path) {
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		Dictionary<string, string> prop = new Dictionary<string, string>();
		Dictionary<string, string> mat = new Dictionary<string, string>();
		Dictionary<string, float> beta = new Dictionary<string, float>();
		List<string> mid = new List<string>();
		// The defaults mean metres and kilonewtons, so a coordinate of 3 becomes 3000 mm until a
		// UNIT statement changes fmm.
		float fkN = 1, fmm = 1000; // STAAD's units, set by UNIT
		// mode names the block being read: J joints, M incidences, P properties, D material
		// definition, K constants, JL/ML joint and member loads. nat is the nation letter prefixed
		// to TABLE sections, mname the material being defined, and blc the current load case
		// title; while blc is empty, load lines are ignored.
		string mode = "", nat = "A", mname = "", blc = "";
		NewModel();
		// statements: '-' continues a line, ';' separates statements, '*' starts a comment line
		List<string> lines = new List<string>();
		foreach (string l in File.ReadAllLines(path)) {
			if (l.TrimStart().StartsWith("*")) continue;
			if (l.TrimEnd().EndsWith("-")) lines.Add(l.TrimEnd().TrimEnd('-') + " \u0001");
			else lines.Add(l + " ;");
		}
		// Splitting the joined text on ';' yields both whole lines and the ';'-separated
		// statements within a line.
		string all = string.Join(" ", lines);
		foreach (string st0 in all.Replace(" \u0001 ", " ").Split(';')) {
			// Tabs become blanks, blank runs collapse and the text is upper-cased, so keywords
			// compare without regard to case and t[] is split on single blanks.
			string st = c.GetStringOneSpace(st0.Replace('\t', ' ')).ToUpper();
			if (st == "") continue;
			string[] t = st.Split(' ');
			int k = 0;
			// Each word after UNIT is passed to STAADUnit; only a word with a force prefix updates
			// fkN and only one with a length prefix updates fmm, so "UNIT MM" leaves the force
			// factor as it was.
			if (t[0] == "UNIT") {
				for (int i = 1; i < t.Length; i++) {
					c.STAADUnit(t[i], out float f1, out float f2);
					if (Regex.IsMatch(t[i], "^(KIP|POU|KG|MTO|NEW|KN|MNS|DNS)")) fkN = f1;
					if (Regex.IsMatch(t[i], "^(INC|FEE|FT|FO|CM|MET|MM|DME|KM)")) fmm = f2;
				}
			}
			else if (st.StartsWith("JOINT COORD")) mode = "J";
			else if (st.StartsWith("MEMBER INCI")) mode = "M";
			else if (st.StartsWith("MEMBER PROP")) {
				// The nation letter resets to A with each MEMBER PROPERTY header; CANAD gives C
				// and CHIN gives H.
				mode = "P";
				nat = "A";
				if (st.Contains("CANAD")) nat = "C";
				else if (st.Contains("CHIN")) nat = "H";
			}
			else if (st.StartsWith("DEFINE MAT")) mode = "D";
			else if (st.StartsWith("END DEFINE")) mode = "";
			else if (st.StartsWith("CONSTANT")) mode = "K";
			else if (t[0] == "LOAD" && t.Length > 1 && int.TryParse(t[1], out int number)) {
				mode = "";
				// " TITLE " is seven characters, so the title is everything after it; without a
				// title the case is named "LOAD n". mode is cleared, so loads need a following
				// JOINT LOAD or MEMBER LOAD header.
				blc = st.Contains(" TITLE ") ? st.Substring(st.IndexOf(" TITLE ") + 7) : "LOAD " + t[1];
				loadCases.Add(blc);
			}
			else if (st.StartsWith("JOINT LOAD")) mode = "JL";
			else if (st.StartsWith("MEMBER LOAD")) mode = "ML";
			else if (mode == "D") {
				// ISOTROPIC starts a material with default values; the E, POISSON, DENSITY and FY
				// statements that follow overwrite single fields.
				if (t[0] == "ISOTROPIC") {
					mname = t.Length > 1 ? t[1] : "STEEL";
					mats[mname] = new float[] { 350, 200000, 0.3f, 7850 };
				}
				else if (mats.ContainsKey(mname)) {
					// File force per length² becomes kN/mm², and ×1000 gives MPa: with metres and
					// kN, E 2.05e8 gives 2.05e8 / 1000 / 1000 × 1000 = 205000 MPa.
					if (t[0] == "E" && IsFloat(t, 1)) mats[mname][1] = ToFloat(t, 1) * fkN / fmm / fmm * 1000;
					if (t[0] == "POISSON" && IsFloat(t, 1)) mats[mname][2] = ToFloat(t, 1);
					// Weight density becomes kN/mm³, ×1e12 gives N/m³ and /9.80665 gives kg/m³:
					// 76.8195 kN/m³ in metres turns into about 7833 kg/m³.
					if (t[0] == "DENSITY" && IsFloat(t, 1)) mats[mname][3] = ToFloat(t, 1) * fkN / fmm / fmm / fmm * 1e12f / 9.80665f;
					// FY may stand anywhere in the statement, as in "STRENGTH FY 350000"; in
					// metres and kN that is 350000 / 1e6 × 1000 = 350 MPa.
					int fy = Array.IndexOf(t, "FY");
					if (fy > 0 && IsFloat(t, fy + 1)) mats[mname][0] = ToFloat(t, fy + 1) * fkN / fmm / fmm * 1000;
				}
			}
			else if (mode == "K" && Regex.IsMatch(t[0], "^(MATERIAL|BETA|E|POISSON|DENSITY|ALPHA|DAMP|CDAMP|G)$")) {
				// Of the constants, only MATERIAL and BETA are kept; the other keywords are
				// matched so their lines do not reset mode.
				if (t[0] != "MATERIAL" && t[0] != "BETA") continue;
				string name = t.Length > 1 ? t[1] : "";
				// IndexOf returns −1 when MEMB is absent, so k becomes 0 and the search moves to
				// ALL; when neither is present, the statement is skipped.
				k = Array.IndexOf(t, "MEMB") + 1;
				if (k <= 0) k = Array.IndexOf(t, "ALL");
				if (k < 0) continue;
				// ALL expands to the members in mid, which holds only the incidences read so far,
				// so a CONSTANTS block reaches only members declared above it.
				foreach (string id in ReadIds(t, ref k, mid)) {
					// BETA is stored negated, the inverse of ToStaad writing BETA as −MAngle.
					if (t[0] == "MATERIAL") mat[id] = name;
					else if (IsFloat(t, 1)) beta[id] = -ToFloat(t, 1);
				}
			}
			else if (!IsFloat(t, 0) && t[0] != "ALL") mode = "";
			else if (mode == "J" && IsFloat(t, 3)) jts[t[0]] = new Vector3(ToFloat(t, 1), ToFloat(t, 2), -ToFloat(t, 3)) * fmm;
			else if (mode == "M" && t.Length > 2) {
				// mid keeps the member ids in file order for ALL and for ranges; section, material
				// and angle stay blank until the loop ends.
				mid.Add(t[0]);
				mems.Add(new string[] { t[0], t[1], t[2], "", "", "0" });
			}
			else if (mode == "P") {
				// ReadIds leaves k at the first word after the member list. TABLE gives
				// "nation|table|name"; PRIS with ZD gives a rectangle, PRIS without it a round
				// bar; PIPE takes OD at k+2 and ID at k+4, so OD 0.2 and ID 0.18 in metres give d
				// = 200 and t = 10.
				List<string> ids = ReadIds(t, ref k, mid);
				string s = "";
				if (k + 2 < t.Length && t[k] == "TABLE") s = nat + "|" + t[k + 1] + "|" + t[k + 2];
				else if (k < t.Length && t[k] == "PRIS" && Array.IndexOf(t, "ZD") > 0)
					s = "#S|R|R|" + Number(ToFloat(t, Array.IndexOf(t, "YD") + 1) * fmm) + "|" + Number(ToFloat(t, Array.IndexOf(t, "ZD") + 1) * fmm) + "|0|0";
				else if (k < t.Length && t[k] == "PRIS") s = "#S|CY|CY|" + Number(ToFloat(t, Array.IndexOf(t, "YD") + 1) * fmm) + "|0|0|0";
				else if (k + 2 < t.Length && t[k] == "PIPE") s = "#S|P|P|" + Number(ToFloat(t, k + 2) * fmm) + "|0|" + Number((ToFloat(t, k + 2) - ToFloat(t, k + 4)) * fmm / 2) + "|0";
				else if (k + 5 < t.Length && t[k] == "TAPERED")
					s = "#S|W|W|" + Number(ToFloat(t, k + 1) * fmm) + "|" + Number(ToFloat(t, k + 4) * fmm) + "|" + Number(ToFloat(t, k + 5) * fmm) + "|" + Number(ToFloat(t, k + 2) * fmm);
				// Every listed member gets the same string; a later statement for the same id
				// replaces an earlier one.
				foreach (string id in ids) prop[id] = s;
			}
			else if (mode == "JL" && blc != "") {
				// After the ids come pairs of axis and value, as in "FY -10 MZ 5". With Y-up axes,
				// FY keeps its sign, FZ gets sg = −1 because model Z is file −Z, and moments are
				// scaled by fmm/1000 to kN·m.
				List<string> ids = ReadIds(t, ref k, jts.Keys);
				for (; k + 1 < t.Length; k += 2)
					for (int dr = 1; dr <= 6; dr++)
						if (FileAxis(false, true, dr, out float sg) == t[k])
							foreach (string id in ids) AddLoad('J', id, blc, dr, sg * ToFloat(t, k + 1) * fkN * (dr > 3 ? fmm / 1000 : 1), 0, 0, 0);
			}
			else if (mode == "ML" && blc != "" && k + 1 < t.Length) {
				// A direction starting with P is read as global ("PY" → "GY"); a bare axis becomes
				// local "L…", or "M…" for CMOM, so "CMOM Z" becomes "MZ".
				List<string> ids = ReadIds(t, ref k, mid);
				if (k + 2 >= t.Length) continue;
				string ty = t[k];
				string dn = t[k + 1];
				if (dn.StartsWith("P")) dn = "G" + dn.Substring(1);
				else if (!dn.StartsWith("G")) dn = (ty == "CMOM" ? "M" : "L") + dn;
				for (int dr = 1; dr <= 9; dr++) {
					if (FileAxis(false, false, dr, out float sg) != dn) continue;
					// Values are kN; a distributed one is made per metre with ×1000/fmm. TRAP and
					// LIN take v2 from k+3, start from k+4 and end from k+5. UNI takes start and
					// end from k+3 and k+4, where absent means 0, the whole length. CON without a
					// position stores −1, which Build turns into midspan.
					float w = ToFloat(t, k + 2) * sg * fkN;
					float L1 = IsFloat(t, k + 3) ? ToFloat(t, k + 3) * fmm : 0;
					float L2 = IsFloat(t, k + 4) ? ToFloat(t, k + 4) * fmm : 0;
					foreach (string id in ids) {
						if (ty == "UNI") AddLoad('D', id, blc, dr, w * 1000 / fmm, w * 1000 / fmm, L1, L2);
						if (ty == "TRAP" || ty == "LIN") AddLoad('D', id, blc, dr, w * 1000 / fmm, ToFloat(t, k + 3) * sg * fkN * 1000 / fmm, L2, IsFloat(t, k + 5) ? ToFloat(t, k + 5) * fmm : 0);
						if (ty == "CON") AddLoad('C', id, blc, dr, w, 0, IsFloat(t, k + 3) ? L1 : -1, 0);
						if (ty == "CMOM") AddLoad('C', id, blc, dr, w * fmm / 1000, 0, IsFloat(t, k + 3) ? L1 : -1, 0);
					}
				}
			}
		}
		// Sections, materials and angles are assigned only after the whole file, because MEMBER
		// PROPERTY and CONSTANTS come after the incidences; members named in neither get "" and
		// angle 0.
		foreach (string[] m in mems) {
			m[3] = prop.ContainsKey(m[0]) ? prop[m[0]] : "";
			m[4] = mat.ContainsKey(m[0]) ? mat[m[0]] : "";
			m[5] = (beta.ContainsKey(m[0]) ? beta[m[0]] : 0).ToString(CultureInfo.InvariantCulture);
		}
		// The format key makes AddSection look names up with FindStaadSection.
		Build("STAAD");
	}

	// member or joint ids of a STAAD list from t[k] on ("1 2 5 TO 9 BY 2", "ALL" = every one), k left at the first word after it
	List<string> ReadIds(string[] t, ref int k, ICollection<string> every) {
		// Worked case "1 TO 9 BY 2 TABLE": 1 is added; at TO, a0 = 1, b0 = 9, s0 = 2, so 3, 5, 7,
		// 9 are added and k jumps to the BY value; the loop step then reaches TABLE, which stops
		// it with k there. A list that runs to the end leaves k = t.Length.
		List<string> ids = new List<string>();
		for (; k < t.Length; k++) {
			if (t[k] == "ALL") ids.AddRange(every);
			else if ((t[k] == "TO" || t[k] == "BY") && k + 1 < t.Length) {
				int a0 = int.Parse(ids[ids.Count - 1]), b0 = int.Parse(t[k + 1]), s0 = 1;
				if (t[k] == "TO" && k + 3 < t.Length && t[k + 2] == "BY") s0 = int.Parse(t[k + 3]);
				for (int i = a0 + s0; i <= b0; i += s0) ids.Add(i.ToString());
				k += t[k] == "TO" && s0 > 1 ? 3 : 1;
			}
			else if (int.TryParse(t[k], out int id)) ids.Add(t[k]);
			else break;
		}
		return ids;
	}

	// a STAAD section "nation|type|name" (MEMBER PROPERTY ... TABLE): its family by the name's start, then the table row
	string[] FindStaadSection(string s) {
		// p[1] is the table keyword and p[2] the name; without three parts the whole string is
		// taken as the name with table ST.
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		string[] p = s.Split('|');
		string n = p.Length > 2 ? p[2] : s, tp = p.Length > 2 ? p[1] : "ST";
		// Longer prefixes come first, so "WT…" is not taken as W, "HSS…" not as H, and "MC…" not
		// as M; TUB maps to HSS and H to W.
		string[] start = { "WW", "WT", "MT", "ST", "W", "HP", "HSS", "TUB", "P", "MC", "M", "S", "C", "L", "H" };
		string[] family = { "WW", "WT", "WT", "WT", "W", "HP", "HSS", "HSS", "P", "MC", "M", "S", "C", "L", "W" };
		string sh = "";
		// LD and SD tables are double angles, whatever the name.
		if (tp == "LD" || tp == "SD") sh = tp;
		for (int i = 0; i < start.Length && sh == ""; i++)
			if (n.StartsWith(start[i])) sh = family[i];
		// An unknown name, or one without a nation, becomes a round bar row in nation S.
		if (sh == "" || p.Length < 3) return new string[] { "CY", "S", n, "1" };
		c.FindSTAADSection(n, p[0], sh, out string s1, out int loc);
		// The lookup uses WW; only the returned family becomes WWF, and LD or SD becomes 2L.
		if (sh == "WW") sh = "WWF";
		if (sh == "LD" || sh == "SD") sh = "2L";
		return new string[] { sh, p[0], s1, loc.ToString() };
	}

	public void ImportRISA(string path) {
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		string blk = "";
		NewModel();
		foreach (string l0 in File.ReadAllLines(path)) {
			string l = l0.Trim();
			// A header such as "[.MEMBERS_MAIN_DATA] <3>" becomes MEMBERS_MAIN_DATA: the text
			// between the brackets, without its leading dots.
			if (l.StartsWith("[")) {
				blk = l.Substring(1, l.IndexOf(']') - 1).TrimStart('.');
				continue;
			}
			if (c.GetNumSemi(l) <= 0) continue;
			// a record: quoted labels and numbers separated by blanks, ended by ';'
			MatchCollection words = Regex.Matches(l.Substring(0, l.IndexOf(';')), "\"[^\"]*\"|\\S+");
			string[] f = new string[words.Count];
			for (int i = 0; i < words.Count; i++) f[i] = words[i].Value.Trim('"');
			// The fields are read in the order ToRISA writes them: E at 1, Poisson at 3, density
			// at 5, Fy at 6.
			if (blk == "HOT_ROLLED_STEEL_PROPERTIES" && f.Length >= 7) mats[f[0]] = new float[] { ToFloat(f, 6), ToFloat(f, 1), ToFloat(f, 3), ToFloat(f, 5) };
			else if (blk == "NODES" && f.Length >= 4) jts[f[0]] = new Vector3(ToFloat(f, 1), ToFloat(f, 2), -ToFloat(f, 3)) * 1000;
			else if (blk == "MEMBERS_MAIN_DATA" && f.Length >= 7) mems.Add(new string[] { f[0], f[1], f[2], f[5], f[6], (-ToFloat(f, 4)).ToString(CultureInfo.InvariantCulture) });
			else if (blk == "BASIC_LOAD_CASES" && f.Length >= 1) loadCases.Add(f[0]);
			else if (blk == "NODE_LOADS" && f.Length >= 5)
				for (int dr = 1; dr <= 6; dr++)
					if (FileAxis(false, true, dr, out float sg) == (f[1] == "M" ? "M" : "F") + f[2].ToUpper())
						AddLoad('J', f[0], loadCases[(int)ToFloat(f, 4) - 1], dr, sg * ToFloat(f, 3), 0, 0, 0);
			if ((blk == "MEMBER_POINT_LOADS" && f.Length >= 5) || (blk == "MEMBER_DISTRIBUTED_LOADS" && f.Length >= 7)) {
				// The direction label tells kind and frame: "Mx" becomes MX, upper-case "Y" global
				// GY, and lower-case "y" local LY, matching what MemberLoadText writes.
				string dn = f[1].StartsWith("M") ? "M" + f[1].Substring(1).ToUpper() : (char.IsUpper(f[1][0]) ? "G" : "L") + f[1].ToUpper();
				for (int dr = 1; dr <= 9; dr++) {
					if (FileAxis(false, false, dr, out float sg) != dn) continue;
					// Seven or more fields make a distributed load (v1, v2, start and end in m,
					// case); otherwise it is a point load (value, position in m, case).
					if (f.Length >= 7) AddLoad('D', f[0], loadCases[(int)ToFloat(f, 6) - 1], dr, sg * ToFloat(f, 2), sg * ToFloat(f, 3), ToFloat(f, 4) * 1000, ToFloat(f, 5) * 1000);
					else AddLoad('C', f[0], loadCases[(int)ToFloat(f, 4) - 1], dr, sg * ToFloat(f, 2), 0, ToFloat(f, 3) * 1000, 0);
				}
			}
		}
		Build("RISA");
	}

	public void ImportSFRAME(string path) {
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		Dictionary<string, string> blcs = new Dictionary<string, string>();
		string blk = "";
		// fm is mm per file length unit and starts at metres.
		float fm = 1000;
		NewModel();
		foreach (string l0 in File.ReadAllLines(path)) {
			string[] f = c.GetStringOneSpace(l0.Replace('\t', ' ')).Split(' ');
			if (f[0] == "" || f[0].StartsWith("!")) continue;
			if (f[0].ToUpper() == "UNITS") {
				fm = 1000;
				if (f[1].ToUpper() == "MM") fm = 1;
				else if (f[1].ToUpper() == "FT") fm = 304.8f;
				else if (f[1].ToUpper() == "IN") fm = 25.4f;
				continue;
			}
			// A line whose first word is neither a number nor a minus sign opens a block; in
			// MATERIALS, a line of five or more words is still a record, since material names are
			// not numbers.
			if (!char.IsDigit(f[0][0]) && f[0][0] != '-' && !(blk == "MATERIALS" && f.Length >= 5)) {
				blk = f[0].ToUpper();
				continue;
			}
			// The file is Z-up, so file (x, y, z) becomes model (x, z, y) with no mirroring.
			if (blk == "JOINTS" && f.Length >= 4) jts[f[0]] = new Vector3(ToFloat(f, 1), ToFloat(f, 3), ToFloat(f, 2)) * fm;
			else if (blk == "MATERIALS") mats[f[0]] = new float[] { ToFloat(f, 4), ToFloat(f, 1), ToFloat(f, 2), ToFloat(f, 3) };
			else if (blk == "MEMBERS" && f.Length >= 6) mems.Add(new string[] { f[0], f[1], f[2], f[3], f[4], (-ToFloat(f, 5)).ToString(CultureInfo.InvariantCulture) });
			else if (blk == "LOADCASES" && f.Length >= 2) {
				// The case number maps to its title, which names the case in the model.
				blcs[f[0]] = string.Join(" ", f, 1, f.Length - 1);
				loadCases.Add(blcs[f[0]]);
			}
			else if (blk == "JOINTLOADS" && f.Length >= 4)
				for (int dr = 1; dr <= 6; dr++)
					if (FileAxis(true, true, dr, out float sg) == f[2].ToUpper()) AddLoad('J', f[1], blcs[f[0]], dr, sg * ToFloat(f, 3) * (dr > 3 ? fm / 1000 : 1), 0, 0, 0);
			if ((blk == "POINTLOADS" && f.Length >= 5) || (blk == "LINELOADS" && f.Length >= 7))
				for (int dr = 1; dr <= 9; dr++) {
					if (FileAxis(true, false, dr, out float sg) != f[2].ToUpper()) continue;
					// Line-load values become kN/m with ×1000/fm (in mm, fm = 1, so ×1000), and
					// positions become mm with ×fm; for point loads only moments (dr > 6) are
					// rescaled.
					if (f.Length >= 7) AddLoad('D', f[1], blcs[f[0]], dr, sg * ToFloat(f, 3) * 1000 / fm, sg * ToFloat(f, 4) * 1000 / fm, ToFloat(f, 5) * fm, ToFloat(f, 6) * fm);
					else AddLoad('C', f[1], blcs[f[0]], dr, sg * ToFloat(f, 3) * (dr > 6 ? fm / 1000 : 1), 0, ToFloat(f, 4) * fm, 0);
				}
		}
		Build("SFRAME");
	}

	/// <summary>IfcBeam, IfcColumn and IfcMember with a swept-solid body: the extrusion axis gives the member, the profile name its section.</summary>
	public void ImportIFC(string path) {
		// The unit must be read before NewModel, and it scales every coordinate below.
		float fm = ReadStep(path);
		Dictionary<int, string> matOf = new Dictionary<int, string>();
		NewModel();
		foreach (int id in stepType.Keys) {
			List<object> e = stepArgs[id];
			// In the IFC schema, argument 4 of IfcRelAssociatesMaterial lists the related objects
			// and argument 5 the material; only a direct IfcMaterial is taken, and its name goes
			// to every listed object.
			if (stepType[id] != "IFCRELASSOCIATESMATERIAL" || e.Count <= 5 || !(e[4] is List<object>) || StepTypeOf(StepRef(e[5])) != "IFCMATERIAL") continue;
			foreach (object o in (List<object>)e[4]) matOf[StepRef(o)] = StepText(stepArgs[StepRef(e[5])][0]);
		}
		foreach (int id in stepType.Keys) {
			if (stepType[id] != "IFCBEAM" && stepType[id] != "IFCCOLUMN" && stepType[id] != "IFCMEMBER") continue;
			List<object> e = stepArgs[id];
			// Arguments 5 and 6 of these IFC elements are the object placement and the product
			// shape, whose representations (argument 2) each list items in argument 3.
			Vector3[] pl = GetPlacement(StepRef(e[5]));
			if (!stepArgs.ContainsKey(StepRef(e[6]))) continue;
			foreach (object rep in stepArgs[StepRef(e[6])][2] as List<object>)
				foreach (object it in stepArgs[StepRef(rep)][3] as List<object>) {
					if (StepTypeOf(StepRef(it)) != "IFCEXTRUDEDAREASOLID") continue;
					List<object> sol = stepArgs[StepRef(it)];
					// IfcExtrudedAreaSolid holds the profile, its position, the extrusion
					// direction and the depth in arguments 0 to 3.
					List<object> pr = stepArgs[StepRef(sol[0])];
					Vector3[] sp = GetPlacement(StepRef(sol[1]));
					// The start is the object's origin plus the solid's origin, taken on the
					// object's axes; the end lies depth units along the direction turned through
					// both frames.
					Vector3 p1 = pl[0] + AlongAxes(pl, sp[0]);
					Vector3 dir = AlongAxes(pl, AlongAxes(sp, StepPoint(StepRef(sol[2])))).normalized;
					Vector3 p2 = p1 + dir * StepNumber(sol[3]);
					// The web is the solid's local y axis, which lies along the profile's depth.
					Vector3 web = AlongAxes(pl, sp[2]);
					// Swapping y and z gives the model's Y-up axes and fm gives mm; the web is
					// swapped but not scaled, as only its direction counts.
					Vector3 a = new Vector3(p1.x, p1.z, p1.y) * fm;
					Vector3 b = new Vector3(p2.x, p2.z, p2.y) * fm;
					Vector3 yd = new Vector3(web.x, web.z, web.y);
					// Ends that round to the same mm share a key and so one joint.
					string ja = JointKey(a), jb = JointKey(b);
					jts[ja] = a;
					jts[jb] = b;
					// The profile name is used when set; otherwise argument 4 of the element (its
					// ObjectType in the IFC schema).
					string name = pr.Count > 1 && StepText(pr[1]) != "" ? StepText(pr[1]) : StepText(e[4]);
					mems.Add(new string[] { id.ToString(), ja, jb, name, matOf.ContainsKey(id) ? matOf[id] : "", RollAngle(b - a, yd).ToString(CultureInfo.InvariantCulture) });
				}
		}
		Build("SP3D");
	}

	// placement of an IfcLocalPlacement chain or an IfcAxis2Placement3D: origin and axes { o, x, y, z }
	Vector3[] GetPlacement(int id) {
		// An absent reference, such as "$", gives the world frame at the origin, which ends the
		// recursion up a placement chain.
		if (!stepArgs.ContainsKey(id)) return new Vector3[] { Vector3.zero, Vector3.right, Vector3.up, Vector3.forward };
		List<object> a = stepArgs[id];
		if (stepType[id] == "IFCLOCALPLACEMENT") {
			// Argument 0 is the parent placement and argument 1 the relative one; the child origin
			// and axes are expressed on the parent's axes.
			Vector3[] rel = GetPlacement(StepRef(a[0]));
			Vector3[] loc = GetPlacement(StepRef(a[1]));
			Vector3 o = rel[0] + rel[1] * loc[0].x + rel[2] * loc[0].y + rel[3] * loc[0].z;
			return new Vector3[] { o, AlongAxes(rel, loc[1]), AlongAxes(rel, loc[2]), AlongAxes(rel, loc[3]) };
		}
		// The IFC defaults are z = (0,0,1) and x = (1,0,0). The x axis is made square to z, and y
		// = z × x; with z = (0,0,1) and x = (1,1,0), x becomes (0.707, 0.707, 0) and y (−0.707,
		// 0.707, 0).
		Vector3 zz = a.Count > 1 && StepRef(a[1]) > 0 ? StepPoint(StepRef(a[1])).normalized : Vector3.forward;
		Vector3 xx = a.Count > 2 && StepRef(a[2]) > 0 ? StepPoint(StepRef(a[2])) : Vector3.right;
		xx = (xx - zz * Vector3.Dot(xx, zz)).normalized;
		return new Vector3[] { StepPoint(StepRef(a[0])), xx, Vector3.Cross(zz, xx), zz };
	}

	// a vector u given on the axes of a placement, in the placement's frame
	Vector3 AlongAxes(Vector3[] pl, Vector3 u) {
		// The origin is not added, so the result is a direction or an offset: u = (1,0,0) returns
		// pl[1].
		return pl[1] * u.x + pl[2] * u.y + pl[3] * u.z;
	}

	string JointKey(Vector3 p) {
		// Rounding to whole mm merges points less than half a millimetre apart, e.g. (1000.2, 0,
		// 2999.7) → "1000_0_3000".
		return Mathf.Round(p.x) + "_" + Mathf.Round(p.y) + "_" + Mathf.Round(p.z);
	}

	// roll angle (MAngle) that turns a member along u so that its local y lies along web (the Quaternion.Euler frame of GetMXYZ)
	float RollAngle(Vector3 u, Vector3 web) {
		// q is the member frame with zero roll: yaw from atan2(x, z), pitch from the rise over the
		// horizontal length. For u = (0,0,1), q is the identity; web (0,1,0) gives 0 and web
		// (1,0,0) gives atan2(−1, 0) = −90°, rounded to 0.001°.
		Quaternion q = Quaternion.Euler(-Mathf.Atan2(u.y, Mathf.Sqrt(u.x * u.x + u.z * u.z)) * Mathf.Rad2Deg, Mathf.Atan2(u.x, u.z) * Mathf.Rad2Deg, 0);
		return Mathf.Round(Mathf.Atan2(-Vector3.Dot(web, q * Vector3.right), Vector3.Dot(web, q * Vector3.up)) * Mathf.Rad2Deg * 1000) / 1000;
	}

	/// <summary>CIS/2 analysis model: NODE points, ELEMENT_CURVE_SIMPLE sections, ELEMENT_NODE_CONNECTIVITY ends.</summary>
	public void ImportCIS2(string path) {
		float fm = ReadStep(path);
		Dictionary<int, SortedList<float, string>> ends = new Dictionary<int, SortedList<float, string>>();
		NewModel();
		foreach (int id in stepType.Keys) {
			if (stepType[id] != "NODE") continue;
			// Joints are keyed by the NODE entity id, which is how the connectivity records name
			// them.
			Vector3 p = StepPoint(FirstOfType(stepArgs[id], "CARTESIAN_POINT"));
			jts[id.ToString()] = new Vector3(p.x, p.z, p.y) * fm;
		}
		foreach (int id in stepType.Keys) {
			if (stepType[id] != "ELEMENT_NODE_CONNECTIVITY") continue;
			List<object> e = stepArgs[id];
			int el = FirstOfType(e, "ELEMENT"), nd = FirstOfType(e, "NODE");
			if (!ends.ContainsKey(el)) ends[el] = new SortedList<float, string>();
			// Nodes are ordered by the record's first argument; adding count × 0.001 keeps equal
			// keys distinct, because a SortedList throws on duplicates, so two records with 0
			// become keys 0 and 0.001.
			ends[el][StepNumber(e[0]) + ends[el].Count * 1e-3f] = nd.ToString();
		}
		foreach (int id in stepType.Keys) {
			// Only curve elements with at least two nodes become members, running from the
			// lowest-ordered node to the highest.
			if (!stepType[id].StartsWith("ELEMENT_CURVE") || !ends.ContainsKey(id) || ends[id].Count < 2) continue;
			int sp = FirstOfType(stepArgs[id], "SECTION_PROFILE");
			string sect = sp > 0 ? StepText(stepArgs[sp][1]) : "";
			// CIS/2 members get no material and no roll here, so Build gives them default steel
			// and angle 0.
			mems.Add(new string[] { id.ToString(), ends[id].Values[0], ends[id].Values[ends[id].Count - 1], sect, "", "0" });
		}
		Build("SP3D");
	}

	// the first reference among the arguments to an entity whose type starts with type; 0 when none
	int FirstOfType(List<object> a, string type) {
		// The match is a prefix test, so "ELEMENT" finds ELEMENT_CURVE_SIMPLE; arguments that are
		// not references give id 0, whose type is "".
		foreach (object o in a)
			if (StepTypeOf(StepRef(o)).StartsWith(type)) return StepRef(o);
		return 0;
	}

	//------------------------------------------------------------------ export
	public void SaveDXFLines(Vector2 a, Vector2 b, Vector2[] P1, Vector2[] P2, int[] layer, int layer0) {
		// The entry goes in at the running count, which then advances; layer 0 is visible, 1
		// HIDDEN and 2 CENTER, as ToDXF names them.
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
		// When the two reference points coincide, the second is taken 1000 units along the
		// camera's right, so SL1000 is never measured from a point to itself.
		Vector3 q2 = Vector3.Distance(v.dxfpt1, v.dxfpt2) > View.zero0 ? v.dxfpt2 : v.dxfpt1 + cam.transform.right * 1000;
		Vector3 s1 = cam.WorldToScreenPoint(v.dxfpt1), s2 = cam.WorldToScreenPoint(q2);
		v.SL1000 = Vector2.Distance(new Vector2(s1.x, s1.y), new Vector2(s2.x, s2.y));
		// Room is 1000 slots plus 1000 for each counted object.
		int n = 1000 + 1000 * (v.NMembers + v.NMiscPlates + v.NPlates + v.NHoles + v.NOcts + v.NKTs + v.NTies + v.NBars + v.NLines + v.NABolts + v.NSBolts);
		Vector2[] P1 = new Vector2[n], P2 = new Vector2[n], P3 = new Vector2[n];
		int[] L = new int[n];
		float[] dia = new float[n], a1 = new float[n], a2 = new float[n];
		int nArc = 0;
		// ToDXF writes entries 0 … NdxfLines−1, so the count starts at zero for each drawing.
		NdxfLines = 0;
		for (int i = 1; i <= v.NMembers; i++) {
			if (!v.MOn[i - 1]) continue;
			string st = v.SType[v.MSection[i - 1] - 1];
			// MNormal > 0 selects the "…2" routines. WT, Z and 2L have none and always use the
			// plain one; P takes Pipe2 when cut, any other unlisted type takes Cylinder2 when cut,
			// and the pipe routine when not.
			bool cut = v.MNormal[i - 1] > 0;
			if (cut && (st == "W" || st == "C")) dl.DXFLinesWC2(i, P1, P2, L);
			else if (cut && st == "HSS") dl.DXFLinesHSS2(i, P1, P2, L);
			else if (cut && st == "R") dl.DXFLinesRect2(i, P1, P2, L);
			else if (cut && st == "L") dl.DXFLinesL2(i, P1, P2, L);
			else if (st == "W") dl.DXFLinesW(i, P1, P2, L);
			else if (st == "C") dl.DXFLinesC(i, P1, P2, L);
			else if (st == "HSS") dl.DXFLinesHSS(i, P1, P2, L);
			else if (st == "R") dl.DXFLinesRect(i, P1, P2, L);
			else if (st == "L") dl.DXFLinesL(i, P1, P2, L);
			else if (st == "WT") dl.DXFLinesWT(i, P1, P2, L);
			else if (st == "Z") dl.DXFLinesZ(i, P1, P2, L);
			else if (st == "2L") dl.DXFLines2L(i, P1, P2, L);
			else if (cut && st == "P") dl.DXFLinesPipe2(i, P1, P2, L);
			else if (cut) dl.DXFLinesCylinder2(i, P1, P2, L);
			else dl.DXFLinesPipe(i, P1, P2, L);
		}
		for (int i = 1; i <= v.NMiscPlates; i++)
			if (v.MiscPLOn[i - 1]) {
				if (v.MPNormal[i - 1] > 0) dl.DXFLinesMPlate2(i, P1, P2, L);
				else dl.DXFLinesMPlate(i, P1, P2, L);
			}
		for (int i = 1; i <= v.NPlates; i++) if (v.PLOn[i - 1]) dl.DXFLinesPlate(i, P1, P2, L);
		for (int i = 1; i <= v.NHoles; i++) if (v.HoleOn[i - 1]) dl.DXFLinesHole(i, P1, P2, L);
		for (int i = 1; i <= v.NOcts; i++) if (v.OctOn[i - 1]) dl.DXFLinesOctagon(i, P1, P2, L);
		for (int i = 1; i <= v.NKTs; i++) if (v.KTOn[i - 1]) dl.DXFLinesKT(i, P1, P2, L);
		for (int i = 1; i <= v.NLines; i++) if (v.LineOn[i - 1]) dl.DXFLinesLine(i, P1, P2, L);
		// ties and rebar also write arcs from nArc on; a written arc has a diameter
		for (int i = 1; i <= v.NTies; i++)
			if (v.TieOn[i - 1]) {
				dl.DXFLinesTie(i, P1, P2, P3, dia, a1, a2, L, nArc);
				while (dia[nArc] > 0) nArc++;
			}
		for (int i = 1; i <= v.NBars; i++)
			if (v.BarOn[i - 1]) {
				dl.DXFLinesRebar(i, P1, P2, P3, dia, a1, a2, L, nArc);
				while (dia[nArc] > 0) nArc++;
			}
		// Both bolt groups are indexed from 0, unlike the 1-based object numbers passed above, and
		// are drawn on layer 0.
		for (int i = 0; i < v.NABolts; i++)
			if (v.ABOn[i]) dl.Get2DCircleRect(new Vector3(v.ABX1[i], v.ABY1[i], v.ABZ1[i]), new Vector3(v.ABX2[i], v.ABY2[i], v.ABZ2[i]), v.ABdb[i], P1, P2, L, 0);
		for (int i = 0; i < v.NSBolts; i++)
			if (v.SBOn[i]) dl.Get2DCircleRect(new Vector3(v.SBX1[i], v.SBY1[i], v.SBZ1[i]), new Vector3(v.SBX2[i], v.SBY2[i], v.SBZ2[i]), v.SBdb[i], P1, P2, L, 0);
		// A layer code outside 0–2 is clamped, so it still names one of these layers.
		string[] lay = { "0", "HIDDEN", "CENTER" };
		StringBuilder b = new StringBuilder("0\nSECTION\n2\nENTITIES\n");
		for (int i = 0; i < NdxfLines; i++)
			b.Append("0\nLINE\n8\n" + lay[Mathf.Clamp(L[i], 0, 2)] + "\n10\n" + Number(P1[i].x) + "\n20\n" + Number(P1[i].y) + "\n30\n0\n11\n" + Number(P2[i].x) + "\n21\n" + Number(P2[i].y) + "\n31\n0\n");
		for (int i = 0; i < nArc; i++)
			b.Append((a2[i] - a1[i] >= 360 ? "0\nCIRCLE\n" : "0\nARC\n") + "8\n0\n10\n" + Number(P3[i].x) + "\n20\n" + Number(P3[i].y) + "\n30\n0\n40\n" + Number(dia[i] / 2)
				+ (a2[i] - a1[i] >= 360 ? "\n" : "\n50\n" + Number(a1[i]) + "\n51\n" + Number(a2[i]) + "\n"));
		b.Append("0\nENDSEC\n0\nEOF\n");
		Write(v, "DXF.dxf", b, "DXF drawing");
	}


	public void ToStaad() {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		StringBuilder b = new StringBuilder();
		// The file declares metres and kN, so every length below is divided by 1000 and forces are
		// in kN.
		b.AppendLine("STAAD SPACE\nSTART JOB INFORMATION\nENGINEER DATE " + DateTime.Now.ToString("dd-MMM-yy", CultureInfo.InvariantCulture) + "\nEND JOB INFORMATION\nINPUT WIDTH 79\nUNIT METER KN\nJOINT COORDINATES");
		// Z is mirrored, matching the import: model (2000, 3000, −1000) becomes "2 3 1".
		for (int i = 0; i < v.NJoints; i++) b.AppendLine(v.JtID[i] + " " + Number(v.JX[i] / 1000) + " " + Number(v.JY[i] / 1000) + " " + Number(-v.JZ[i] / 1000) + ";");
		b.AppendLine("MEMBER INCIDENCES");
		for (int i = 0; i < v.NMembers; i++) b.AppendLine(v.MemID[i] + " " + v.LJoint[i] + " " + v.RJoint[i] + ";");
		b.AppendLine("DEFINE MATERIAL START");
		for (int i = 0; i < v.NMats; i++)
			b.AppendLine("ISOTROPIC " + NoBlanks(v.MatTag[i]) + "\nE " + Number(v.Es[i] * 1000) + "\nPOISSON " + Number(v.u[i]) + "\nDENSITY " + Number(v.uw[i] * 0.00980665f) + "\nTYPE STEEL\nSTRENGTH FY " + Number(v.Fy[i] * 1000));
		b.AppendLine("END DEFINE MATERIAL");
		string[] nat = { "A", "C", "H", "S" }, head = { "AMERICAN", "CANADIAN", "CHINESE", "" };
		// Members are grouped by section nation: A, C and H get a headed TABLE block; any other
		// nation, S included, gets a headerless block of prismatic, pipe or tapered shapes; Trim
		// removes the blank left by an empty heading.
		for (int k = 0; k < 4; k++) {
			List<int> ms = new List<int>();
			for (int i = 0; i < v.NMembers; i++) {
				int kn = Array.IndexOf(nat, v.SNation[v.MSection[i] - 1]);
				if (kn == k || (kn < 0 && k == 3)) ms.Add(i);
			}
			if (ms.Count == 0) continue;
			b.AppendLine(("MEMBER PROPERTY " + head[k]).Trim());
			foreach (int i in ms) {
				int s = v.MSection[i] - 1;
				float d = (float)v.ds[s] / 1000, w = (float)v.bs[s] / 1000, tf = (float)v.ts[s] / 1000, tw = (float)v.ws[s] / 1000;
				string p = "PRIS YD " + Number(d) + " ZD " + Number(w);
				// Double angles are written as LD with the leading "2" of the shape dropped; other
				// table sections go under ST.
				if (k < 3 && v.SType[s] == "2L") p = "TABLE LD " + v.SShape[s].Substring(1);
				else if (k < 3) p = "TABLE ST " + v.SShape[s];
				else if (v.SType[s] == "CY") p = "PRIS YD " + Number(d);
				else if (v.SType[s] == "P") p = "PIPE OD " + Number(d) + " ID " + Number(d - 2 * tf);
				else if (v.SType[s] == "W") p = "TAPERED " + Number(d) + " " + Number(tw) + " " + Number(d) + " " + Number(w) + " " + Number(tf);
				b.AppendLine(v.MemID[i] + " " + p);
			}
		}
		b.AppendLine("CONSTANTS");
		for (int i = 0; i < v.NMembers; i++) {
			// Every member gets a material; BETA is written only when the roll is nonzero, and
			// negated.
			b.AppendLine("MATERIAL " + NoBlanks(v.MatTag[v.MatType[v.MSection[i] - 1] - 1]) + " MEMB " + v.MemID[i]);
			if (Mathf.Abs(v.MAngle[i]) > View.zero0) b.AppendLine("BETA " + Number(-v.MAngle[i]) + " MEMB " + v.MemID[i]);
		}
		List<string> jl = new List<string>();
		List<string> ml = new List<string>();
		for (int blc = 1; blc <= v.NBLCs; blc++) {
			jl.Clear();
			ml.Clear();
			// The same list takes concentrated and distributed loads, so both appear in one MEMBER
			// LOAD block.
			ListLoads(v, "STAAD", blc, jl, ml, ml);
			b.AppendLine("LOAD " + blc + " LOADTYPE None TITLE " + v.BLCTag[blc - 1]);
			if (jl.Count > 0) b.AppendLine("JOINT LOAD\n" + string.Join("\n", jl));
			if (ml.Count > 0) b.AppendLine("MEMBER LOAD\n" + string.Join("\n", ml));
		}
		b.AppendLine("PERFORM ANALYSIS\nFINISH");
		Write(v, "STAAD.std", b, "STAAD model");
	}

	public void ToRISA() {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		StringBuilder b = new StringBuilder("RISA-3D [model export; m, kN, MPa, kg/m^3]\n");
		// Columns are E, G = E / (2(1 + ν)), ν, a fixed 1.2, density and Fy; E 200000 with ν 0.3
		// gives G ≈ 76923. ImportRISA reads fields 1, 3, 5 and 6 back.
		b.AppendLine("[.HOT_ROLLED_STEEL_PROPERTIES] <" + v.NMats + ">");
		for (int i = 0; i < v.NMats; i++)
			b.AppendLine(Quoted(v.MatTag[i]) + " " + Number(v.Es[i]) + " " + Number(v.Es[i] / (2 * (1 + v.u[i]))) + " " + Number(v.u[i]) + " 1.2 " + Number(v.uw[i]) + " " + Number(v.Fy[i]) + ";");
		b.AppendLine("[NODES] <" + v.NJoints + ">");
		// Nodes and members get N and M prefixes, and records refer to them by these labels, so
		// import and export agree.
		for (int i = 0; i < v.NJoints; i++) b.AppendLine(Quoted("N" + v.JtID[i]) + " " + Number(v.JX[i] / 1000) + " " + Number(v.JY[i] / 1000) + " " + Number(-v.JZ[i] / 1000) + ";");
		b.AppendLine("[.MEMBERS_MAIN_DATA] <" + v.NMembers + ">");
		for (int i = 0; i < v.NMembers; i++) {
			int s = v.MSection[i] - 1;
			// Field 3 is written empty; the rotation is negated to match ImportRISA's sign.
			b.AppendLine(Quoted("M" + v.MemID[i]) + " " + Quoted("N" + v.LJoint[i]) + " " + Quoted("N" + v.RJoint[i]) + " \"\" " + Number(-v.MAngle[i]) + " " + Quoted(v.SShape[s]) + " " + Quoted(v.MatTag[v.MatType[s] - 1]) + ";");
		}
		b.AppendLine("[.BASIC_LOAD_CASES] <" + v.NBLCs + ">");
		for (int i = 0; i < v.NBLCs; i++) b.AppendLine(Quoted(v.BLCTag[i]) + ";");
		List<string> jl = new List<string>();
		List<string> pl = new List<string>();
		List<string> dl = new List<string>();
		// All cases go into the same three lists; each record carries its own case number.
		for (int blc = 1; blc <= v.NBLCs; blc++) ListLoads(v, "RISA", blc, jl, pl, dl);
		b.AppendLine("[.NODE_LOADS] <" + jl.Count + ">\n" + string.Join("\n", jl));
		b.AppendLine("[.MEMBER_POINT_LOADS] <" + pl.Count + ">\n" + string.Join("\n", pl));
		b.AppendLine("[.MEMBER_DISTRIBUTED_LOADS] <" + dl.Count + ">\n" + string.Join("\n", dl));
		b.AppendLine("[END]");
		Write(v, "RISA.r3d", b, "RISA-3D model");
	}

	public void ToSFRAME() {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		StringBuilder b = new StringBuilder("! S-FRAME text model export, vertical = Z\nUNITS m kN\n");
		b.AppendLine("JOINTS " + v.NJoints);
		// Z-up order: model (x, y, z) is written as (x, z, y) with no mirroring, the inverse of
		// ImportSFRAME.
		for (int i = 0; i < v.NJoints; i++) b.AppendLine(v.JtID[i] + " " + Number(v.JX[i] / 1000) + " " + Number(v.JZ[i] / 1000) + " " + Number(v.JY[i] / 1000));
		b.AppendLine("MATERIALS " + v.NMats);
		for (int i = 0; i < v.NMats; i++) b.AppendLine(NoBlanks(v.MatTag[i]) + " " + Number(v.Es[i]) + " " + Number(v.u[i]) + " " + Number(v.uw[i]) + " " + Number(v.Fy[i]));
		b.AppendLine("MEMBERS " + v.NMembers);
		for (int i = 0; i < v.NMembers; i++) {
			int s = v.MSection[i] - 1;
			b.AppendLine(v.MemID[i] + " " + v.LJoint[i] + " " + v.RJoint[i] + " " + NoBlanks(v.SShape[s]) + " " + NoBlanks(v.MatTag[v.MatType[s] - 1]) + " " + Number(-v.MAngle[i]));
		}
		b.AppendLine("LOADCASES " + v.NBLCs);
		// Cases are numbered 1 to n, the numbers the load records use.
		for (int i = 0; i < v.NBLCs; i++) b.AppendLine((i + 1) + " " + v.BLCTag[i]);
		List<string> jl = new List<string>();
		List<string> pl = new List<string>();
		List<string> dl = new List<string>();
		for (int blc = 1; blc <= v.NBLCs; blc++) ListLoads(v, "SFRAME", blc, jl, pl, dl);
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
			b.AppendLine("   Joint=" + v.JtID[i] + "   CoordSys=GLOBAL   CoordType=Cartesian   XorR=" + Number(v.JX[i] / 1000) + "   Y=" + Number(v.JZ[i] / 1000) + "   Z=" + Number(v.JY[i] / 1000));
		b.AppendLine("TABLE:  \"CONNECTIVITY - FRAME\"");
		for (int i = 0; i < v.NMembers; i++) b.AppendLine("   Frame=" + v.MemID[i] + "   JointI=" + v.LJoint[i] + "   JointJ=" + v.RJoint[i]);
		b.AppendLine("TABLE:  \"MATERIAL PROPERTIES 01 - GENERAL\"");
		for (int i = 0; i < v.NMats; i++) b.AppendLine("   Material=" + Quoted(v.MatTag[i]) + "   Type=Steel   SymType=Isotropic");
		b.AppendLine("TABLE:  \"MATERIAL PROPERTIES 02 - BASIC MECHANICAL PROPERTIES\"");
		for (int i = 0; i < v.NMats; i++)
			b.AppendLine("   Material=" + Quoted(v.MatTag[i]) + "   UnitWeight=" + Number(v.uw[i] * 0.00980665f) + "   UnitMass=" + Number(v.uw[i] / 1000) + "   E1=" + Number(v.Es[i] * 1000) + "   U12=" + Number(v.u[i]) + "   A1=1.17E-05");
		b.AppendLine("TABLE:  \"MATERIAL PROPERTIES 03A - STEEL DATA\"");
		// Fu is taken as 1.3 × Fy; Fy 350 MPa writes Fy = 350000 and Fu = 455000 kN/m².
		for (int i = 0; i < v.NMats; i++) b.AppendLine("   Material=" + Quoted(v.MatTag[i]) + "   Fy=" + Number(v.Fy[i] * 1000) + "   Fu=" + Number(v.Fy[i] * 1300));
		b.AppendLine("TABLE:  \"FRAME SECTION PROPERTIES 01 - GENERAL\"");
		for (int s = 0; s < v.NSections; s++) {
			string st = v.SType[s];
			string d = Number((float)v.ds[s] / 1000), w = Number((float)v.bs[s] / 1000), tf = Number((float)v.ts[s] / 1000), tw = Number((float)v.ws[s] / 1000);
			// A type not listed below keeps the rectangular shape.
			string shape = "Rectangular   t3=" + d + "   t2=" + w;
			if (st == "W") shape = "\"I/Wide Flange\"   t3=" + d + "   t2=" + w + "   tf=" + tf + "   tw=" + tw + "   t2b=" + w + "   tfb=" + tf;
			else if (st == "C") shape = "Channel   t3=" + d + "   t2=" + w + "   tf=" + tf + "   tw=" + tw;
			else if (st == "WT") shape = "Tee   t3=" + d + "   t2=" + w + "   tf=" + tf + "   tw=" + tw;
			else if (st == "L") shape = "Angle   t3=" + d + "   t2=" + w + "   tf=" + tf + "   tw=" + tf;
			else if (st == "2L") shape = "\"Double Angle\"   t3=" + d + "   t2=" + Number(2 * (float)v.bs[s] / 1000 + (float)v.ws[s] / 1000) + "   tf=" + tf + "   tw=" + tf + "   dis=" + tw;
			else if (st == "HSS") shape = "Box/Tube   t3=" + d + "   t2=" + w + "   tf=" + tf + "   tw=" + tf;
			else if (st == "P") shape = "Pipe   t3=" + d + "   tw=" + tf;
			else if (st == "CY") shape = "Circle   t3=" + d;
			b.AppendLine("   SectionName=" + Quoted(v.SShape[s]) + "   Material=" + Quoted(v.MatTag[v.MatType[s] - 1]) + "   Shape=" + shape);
		}
		b.AppendLine("TABLE:  \"FRAME SECTION ASSIGNMENTS\"");
		for (int i = 0; i < v.NMembers; i++) b.AppendLine("   Frame=" + v.MemID[i] + "   AutoSelect=N.A.   AnalSect=" + Quoted(v.SShape[v.MSection[i] - 1]) + "   MatProp=Default");
		b.AppendLine("TABLE:  \"FRAME LOCAL AXES ASSIGNMENTS 1 - TYPICAL\"");
		// Only members with a nonzero roll get a local-axes row.
		for (int i = 0; i < v.NMembers; i++) if (Mathf.Abs(v.MAngle[i]) > View.zero0) b.AppendLine("   Frame=" + v.MemID[i] + "   Angle=" + Number(-v.MAngle[i]));
		b.AppendLine("TABLE:  \"LOAD PATTERN DEFINITIONS\"");
		// Each case appears as a pattern with self-weight multiplier 0, a linear static case, and
		// an assignment with scale factor 1.
		for (int i = 0; i < v.NBLCs; i++) b.AppendLine("   LoadPat=" + Quoted(v.BLCTag[i]) + "   DesignType=OTHER   SelfWtMult=0");
		b.AppendLine("TABLE:  \"LOAD CASE DEFINITIONS\"");
		for (int i = 0; i < v.NBLCs; i++) b.AppendLine("   Case=" + Quoted(v.BLCTag[i]) + "   Type=LinStatic   InitialCond=Zero   DesignType=OTHER   RunCase=Yes");
		b.AppendLine("TABLE:  \"CASE - STATIC 1 - LOAD ASSIGNMENTS\"");
		for (int i = 0; i < v.NBLCs; i++) b.AppendLine("   Case=" + Quoted(v.BLCTag[i]) + "   LoadType=\"Load pattern\"   LoadName=" + Quoted(v.BLCTag[i]) + "   LoadSF=1");
		List<string> jl = new List<string>();
		List<string> pl = new List<string>();
		List<string> dl = new List<string>();
		for (int blc = 1; blc <= v.NBLCs; blc++) ListLoads(v, "SAP2000", blc, jl, pl, dl);
		b.AppendLine("TABLE:  \"JOINT LOADS - FORCE\"\n" + string.Join("\n", jl));
		b.AppendLine("TABLE:  \"FRAME LOADS - POINT\"\n" + string.Join("\n", pl));
		b.AppendLine("TABLE:  \"FRAME LOADS - DISTRIBUTED\"\n" + string.Join("\n", dl));
		b.AppendLine("END TABLE DATA");
		Write(v, "SAP2000.s2k", b, "SAP2000 model");
	}

	//------------------------------------------------------------------ shared pieces
	// model load direction (joint 1..6 = FX..MZ; member 1..3 global, 4..6 local x, y, z forces, 7..9 local moments) as the file's
	// axis: FX..MZ (joint), GX..GZ (global), LX..LZ / MX..MZ (file local x = member axis, y = our y, z = our x), with its sign
	string FileAxis(bool zUp, bool joint, int dir, out float sg) {
		if (joint || dir <= 3) {
			// k is the axis index. Z-up formats swap y and z (fk = 3 − k for k = 1, 2), and their
			// moments change sign because the swap reverses handedness. Y-up formats mirror Z, so
			// Fz is negated, and so are Mx and My, but not Mz. Zup joint dir 5 gives "MZ" with sg
			// −1.
			int k = (dir - 1) % 3, fk = zUp && k > 0 ? 3 - k : k;
			bool mom = joint && dir > 3;
			sg = zUp ? (mom ? -1 : 1) : (k == 2 ? (mom ? 1 : -1) : (mom ? -1 : 1));
			return (joint ? (mom ? "M" : "F") : "G") + "XYZ"[fk];
		}
		// Local forces keep their sign and local moments are negated; dir 4 (local x) gives "LZ",
		// dir 6 gives "LX" and dir 9 gives "MX".
		sg = dir <= 6 ? 1 : -1;
		return (dir <= 6 ? "L" : "M") + "ZYX"[(dir - 4) % 3];
	}

	// the loads of case blc as the format's records (kN, kN.m, kN/m; distances in m): joint loads to jl, concentrated ones to
	// pl, distributed ones to dl
	void ListLoads(View v, string format, int blc, List<string> jl, List<string> pl, List<string> dl) {
		// Only these two formats are Z-up; the others mirror Z.
		bool zUp = format == "SFRAME" || format == "SAP2000";
		for (int i = 0; i < v.NJLoads; i++) {
			if (v.JLBLC[i] != blc) continue;
			string ax = FileAxis(zUp, true, v.JLDirect[i], out float sg);
			jl.Add(JointLoadText(v, format, blc, v.JLJoint[i], ax, sg * v.JLValue[i]));
		}
		for (int i = 0; i < v.NCLoads; i++) {
			if (v.CLBLC[i] != blc) continue;
			string ax = FileAxis(zUp, false, v.CLDirect[i], out float sg);
			pl.Add(MemberLoadText(v, format, 'C', blc, v.CLMember[i], ax, sg * v.CLValue[i], 0, v.CLDist[i], 0));
		}
		for (int i = 0; i < v.NDLoads; i++) {
			// Distributed loads with direction above 6 (moments) are not written.
			if (v.DLBLC[i] != blc || v.DLDirect[i] > 6) continue;
			string ax = FileAxis(zUp, false, v.DLDirect[i], out float sg);
			dl.Add(MemberLoadText(v, format, 'D', blc, v.DLMember[i], ax, sg * v.DLValue1[i], sg * v.DLValue2[i], v.DLDist1[i], v.DLDist2[i]));
		}
	}

	string JointLoadText(View v, string format, int blc, int id, string ax, float val) {
		if (format == "STAAD") return id + " " + ax + " " + Number(val);
		if (format == "RISA") return Quoted("N" + id) + " " + Quoted(ax[0] == 'M' ? "M" : "L") + " " + Quoted(ax.Substring(1)) + " " + Number(val) + " " + blc + ";";
		if (format == "SFRAME") return blc + " " + id + " " + ax + " " + Number(val);
		// A row carries all six components, and only the one named by ax is nonzero: "MY" with
		// value 5 gives F1–F3 = 0, M1 = 0, M2 = 5, M3 = 0.
		string[] axes = { "FX", "FY", "FZ", "MX", "MY", "MZ" }, names = { "F1", "F2", "F3", "M1", "M2", "M3" };
		string h = "   Joint=" + id + "   LoadPat=" + Quoted(v.BLCTag[blc - 1]) + "   CoordSys=GLOBAL";
		for (int i = 0; i < 6; i++) h += "   " + names[i] + "=" + (ax == axes[i] ? Number(val) : "0");
		return h;
	}

	// a concentrated (kind C: v1 at d1) or distributed (kind D: v1 at d1 to v2 at d2, 0 to 0 = the whole length) member load
	string MemberLoadText(View v, string format, char kind, int blc, int id, string ax, float v1, float v2, float d1, float d2) {
		if (format == "STAAD") {
			// Global loads keep the G prefix and local ones keep only the axis letter, so "GY"
			// stays "GY" and "LX" becomes "X"; CMOM marks a concentrated moment.
			string dn = (ax[0] == 'G' ? "G" : "") + ax[1];
			if (kind == 'C') return id + " " + (ax[0] == 'M' ? "CMOM " : "CON ") + dn + " " + Number(v1) + " " + Number(d1 / 1000);
			// UNI is used only for a constant load over the whole length, e.g. "12 UNI GY -5";
			// anything else is TRAP with positions in m.
			if (d1 == 0 && d2 == 0 && v1 == v2) return id + " UNI " + dn + " " + Number(v1);
			return id + " TRAP " + dn + " " + Number(v1) + " " + Number(v2) + " " + Number(d1 / 1000) + " " + Number(d2 / 1000);
		}
		if (format == "RISA") {
			// Moments become "Mx", global axes upper-case "Y" and local ones lower-case "y", the
			// forms ImportRISA parses.
			string dn = "M" + ax.Substring(1).ToLower();
			if (ax[0] == 'G') dn = ax.Substring(1);
			if (ax[0] == 'L') dn = ax.Substring(1).ToLower();
			string h = Quoted("M" + id) + " " + Quoted(dn) + " " + Number(v1) + " ";
			if (kind == 'C') return h + Number(d1 / 1000) + " " + blc + ";";
			return h + Number(v2) + " " + Number(d1 / 1000) + " " + Number(d2 / 1000) + " " + blc + ";";
		}
		if (format == "SFRAME") {
			string h = blc + " " + id + " " + ax + " " + Number(v1) + " ";
			if (kind == 'C') return h + Number(d1 / 1000);
			return h + Number(v2) + " " + Number(d1 / 1000) + " " + Number(d2 / 1000);
		}
		string f = "   Frame=" + id + "   LoadPat=" + Quoted(v.BLCTag[blc - 1]) + "   ";
		if (ax[0] == 'G') f += "CoordSys=GLOBAL   Type=Force   Dir=" + ax[1];
		else f += "CoordSys=Local   Type=" + (ax[0] == 'M' ? "Moment" : "Force") + "   Dir=" + (ax[1] - 'X' + 1);
		if (kind == 'C') return f + "   DistType=AbsDist   AbsDist=" + Number(d1 / 1000) + "   Force=" + Number(v1);
		// A whole-length load is written with relative distances 0 to 1.
		if (d1 == 0 && d2 == 0) return f + "   DistType=RelDist   RelDistA=0   RelDistB=1   FOverLA=" + Number(v1) + "   FOverLB=" + Number(v2);
		return f + "   DistType=AbsDist   AbsDistA=" + Number(d1 / 1000) + "   AbsDistB=" + Number(d2 / 1000) + "   FOverLA=" + Number(v1) + "   FOverLB=" + Number(v2);
	}

	// empties the neutral model for a reader
	void NewModel() {
		// The STEP tables are not cleared here; ReadStep clears them itself.
		jts.Clear();
		mats.Clear();
		mems.Clear();
		loadCases.Clear();
		loadKind.Clear();
		loadHost.Clear();
		loadCase.Clear();
		loadDir.Clear();
		loadValue1.Clear();
		loadValue2.Clear();
		loadDist1.Clear();
		loadDist2.Clear();
	}

	void AddLoad(char kind, string host, string blc, int dir, float v1, float v2, float d1, float d2) {
		// All eight lists grow together, so one index names one load across them.
		loadKind.Add(kind);
		loadHost.Add(host);
		loadCase.Add(blc);
		loadDir.Add(dir);
		loadValue1.Add(v1);
		loadValue2.Add(v2);
		loadDist1.Add(d1);
		loadDist2.Add(d2);
	}

	// builds View's model from the neutral model; format (STAAD, RISA, SFRAME, SP3D) names the reader's section tables
	void Build(string format) {
		View v = GameObject.Find("Main Camera").GetComponent<View>();
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		AddTools a = GameObject.Find("Main Camera").GetComponent<AddTools>();
		GetPoints g = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		// mi maps material name to model number, si maps "section|material" to section number, ji
		// maps file joint key to model joint id, and mid maps file member id to model member id.
		Dictionary<string, int> mi = new Dictionary<string, int>(), si = new Dictionary<string, int>();
		Dictionary<string, int> ji = new Dictionary<string, int>(), mid = new Dictionary<string, int>();
		foreach (KeyValuePair<string, Vector3> kv in jts) {
			// A joint already at that position is reused; otherwise a new one is appended with the
			// next id, and the file key maps to whichever id results.
			int n = d.iJointInAll(kv.Value.x, kv.Value.y, kv.Value.z);
			if (n <= 0) {
				v.JX.Add(kv.Value.x);
				v.JY.Add(kv.Value.y);
				v.JZ.Add(kv.Value.z);
				v.JSelect.Add(false);
				v.JOn.Add(true);
				v.JLabelOn.Add(false);
				v.maxJtID++;
				v.JtID.Add(v.maxJtID);
				v.NJoints++;
				n = v.maxJtID;
			}
			ji[kv.Key] = n;
		}
		foreach (string[] m in mems) {
			// Members with an unknown end joint, or whose two ends map to one joint (for example
			// after merging), are skipped.
			if (!ji.ContainsKey(m[1]) || !ji.ContainsKey(m[2]) || ji[m[1]] == ji[m[2]]) continue;
			if (!mi.TryGetValue(m[4], out int mt)) {
				// An unknown material name gets default steel values, and an empty name the tag
				// STEEL; FindSameMat reuses an existing match, otherwise the count after increment
				// is the new 1-based number.
				float[] f = mats.ContainsKey(m[4]) ? mats[m[4]] : new float[] { 350, 200000, 0.3f, 7850 };
				string tag = m[4] == "" ? "STEEL" : m[4];
				mt = c.FindSameMat(tag, f[0], f[1], f[2], f[3], 1f);
				if (mt <= 0) {
					v.MatTag[v.NMats] = tag;
					v.Fy[v.NMats] = f[0];
					v.Es[v.NMats] = f[1];
					v.u[v.NMats] = f[2];
					v.uw[v.NMats] = f[3];
					v.alfaT[v.NMats] = 1f;
					v.NMats++;
					mt = v.NMats;
				}
				mi[m[4]] = mt;
			}
			// Sections are keyed by name and material, since one name with two materials must be
			// two sections.
			if (!si.ContainsKey(m[3] + "|" + mt)) si[m[3] + "|" + mt] = AddSection(v, c, m[3], mt, format);
			v.LJoint.Add(ji[m[1]]);
			v.RJoint.Add(ji[m[2]]);
			v.MSection.Add(si[m[3] + "|" + mt]);
			v.LOff.Add(0f);
			v.ROff.Add(0f);
			v.Eccx.Add(0f);
			v.Eccy.Add(0f);
			v.MAngle.Add(float.Parse(m[5], CultureInfo.InvariantCulture));
			v.LEndR.Add(1);
			v.REndR.Add(1);
			v.MColor.Add(9);
			a.AddDefaultofMember();
			v.maxMemID++;
			v.MemID.Add(v.maxMemID);
			v.NMembers++;
			// GetMXYZ runs with the new id once that member's list entries are added.
			g.GetMXYZ(v.maxMemID);
			mid[m[0]] = v.maxMemID;
		}
		// the declared load cases first, in the file's order, whether or not a load refers to them
		foreach (string tag in loadCases) FindOrAddBLC(v, c, tag);
		for (int i = 0; i < loadKind.Count; i++) {
			int blc = FindOrAddBLC(v, c, loadCase[i]);
			string h = loadHost[i];
			float v1 = loadValue1[i];
			// Loads on a joint or member that was not built (unknown or skipped) are dropped;
			// imported loads start hidden, and the max…Value fields keep the largest magnitude.
			if (loadKind[i] == 'J' && ji.ContainsKey(h)) {
				v.JLBLC.Add(blc);
				v.JLJoint.Add(ji[h]);
				v.JLDirect.Add(loadDir[i]);
				v.JLValue.Add(v1);
				v.JLSelect.Add(false);
				v.JLOn.Add(false);
				v.maxJLID++;
				v.JLID.Add(v.maxJLID);
				v.NJLoads++;
				v.maxJLValue = Mathf.Max(v.maxJLValue, Mathf.Abs(v1));
			}
			else if (loadKind[i] == 'C' && mid.ContainsKey(h)) {
				v.CLBLC.Add(blc);
				v.CLMember.Add(mid[h]);
				v.CLDirect.Add(loadDir[i]);
				v.CLValue.Add(v1);
				// A position below 0 means midspan: half of MLen0 for that member.
				v.CLDist.Add(loadDist1[i] < 0 ? v.MLen0[v.MemID.IndexOf(mid[h])] / 2 : loadDist1[i]);
				v.CLSelect.Add(false);
				v.CLOn.Add(false);
				v.maxCLID++;
				v.CLID.Add(v.maxCLID);
				v.NCLoads++;
				v.maxCLValue = Mathf.Max(v.maxCLValue, Mathf.Abs(v1));
			}
			else if (loadKind[i] == 'D' && mid.ContainsKey(h)) {
				v.DLBLC.Add(blc);
				v.DLMember.Add(mid[h]);
				v.DLDirect.Add(loadDir[i]);
				v.DLValue1.Add(v1);
				v.DLDist1.Add(loadDist1[i]);
				v.DLValue2.Add(loadValue2[i]);
				v.DLDist2.Add(loadDist2[i]);
				v.DLSelect.Add(false);
				v.DLOn.Add(false);
				v.maxDLID++;
				v.DLID.Add(v.maxDLID);
				v.NDLoads++;
				v.maxDLValue = Mathf.Max(v.maxDLValue, Mathf.Abs(v1), Mathf.Abs(loadValue2[i]));
			}
		}
		v.message0.text = v.NJoints + " joints, " + v.NMembers + " members and " + v.NBLCs + " load cases are imported";
	}

	// the model's load case of that tag; a new one when there is none
	int FindOrAddBLC(View v, Commons c, string tag) {
		int blc = c.FindSameBLC(tag);
		if (blc <= 0) {
			// New tags are trimmed and upper-cased; the count after increment is the case's
			// 1-based number.
			v.BLCTag[v.NBLCs] = tag.Trim().ToUpper();
			v.NBLCs++;
			blc = v.NBLCs;
		}
		return blc;
	}

	// a section: "#S|type|name|d|b|t|w" (mm) is taken as given; any other name goes through the format's table finder
	// (family, nation, table name, 1-based row), whose table row gives d, b, t, w, mass, k and k1
	int AddSection(View v, Commons c, string name, int mt, string format) {
		string st, sh, nat = "S";
		float dd = 0, bb = 0, tt = 0, ww = 0, ms = 0, ks = 0, k1 = 0;
		// "#S|R|R|300|200|0|0" gives type R, shape "R-300", d = 300 and b = 200.
		if (name.StartsWith("#S|")) {
			string[] p = name.Split('|');
			st = p[1];
			sh = p[2] + "-" + Mathf.Round(float.Parse(p[3], CultureInfo.InvariantCulture));
			dd = float.Parse(p[3], CultureInfo.InvariantCulture);
			bb = float.Parse(p[4], CultureInfo.InvariantCulture);
			tt = float.Parse(p[5], CultureInfo.InvariantCulture);
			ww = float.Parse(p[6], CultureInfo.InvariantCulture);
		}
		else {
			string[] r = FindSection(format, name.Trim().ToUpper());
			string fam = r[0];
			sh = r[2].Replace("*", "").Trim();
			st = fam;
			// HP, S, M and WWF are drawn as W, and MC as C.
			if (fam == "HP" || fam == "S" || fam == "M" || fam == "WWF") st = "W";
			if (fam == "MC") st = "C";
			string[] tabled = { "W", "C", "WT", "L", "2L", "HSS", "P" };
			// Only table types with a nation other than S are looked up; the row number from the
			// finder picks d, b, t and w.
			if (Array.IndexOf(tabled, st) >= 0 && r[1] != "S") {
				nat = r[1];
				string tb = fam;
				if (fam == "P") tb = "PIPE";
				if (fam == "2L") tb = "L";
				if (fam == "2L" && sh.StartsWith("2")) sh = sh.Substring(1);
				c.GetDBTW(tb, nat, int.Parse(r[3]), out dd, out bb, out tt, out ww);
				c.GetMass(tb, nat, sh, out ms);
				c.ImportKsK1s(st, nat, sh, tt, ww, out ks, out k1);
				// American rows are in inches and lb/ft: ×25.4 gives mm and ×1.488 gives kg/m; ks
				// and k1 are converted only when isUnit is set.
				if (nat == "A") {
					dd *= 25.4f;
					bb *= 25.4f;
					tt *= 25.4f;
					ww *= 25.4f;
					ms *= 1.488f;
					if (v.isUnit) {
						ks *= 25.4f;
						k1 *= 25.4f;
					}
				}
				// Except for Chinese tables, the first three characters are replaced by "PIP", so
				// "ABC10" becomes "PIP10".
				if (st == "P" && nat != "H") sh = "PIP" + sh.Substring(Mathf.Min(3, sh.Length));
				// A double angle gets its leading "2" back, a 10 mm gap in ww and twice the
				// single-angle mass.
				if (st == "2L") {
					sh = "2" + sh;
					ww = 10;
					ms *= 2;
				}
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
		// An existing match is reused; otherwise the new 1-based row number is returned.
		int k = c.FindSameSection(st, sh, nat, mt, dd, bb, tt, ww);
		if (k > 0) return k;
		v.SType[v.NSections] = st;
		v.SShape[v.NSections] = sh;
		v.SNation[v.NSections] = nat;
		v.MatType[v.NSections] = mt;
		v.ds[v.NSections] = dd;
		v.bs[v.NSections] = bb;
		v.ts[v.NSections] = tt;
		v.ws[v.NSections] = ww;
		v.mass[v.NSections] = ms;
		v.Ks[v.NSections] = ks;
		v.K1s[v.NSections] = k1;
		v.NSections++;
		return v.NSections;
	}

	// the format's table finder: family, nation, table name and 1-based row of a section name
	string[] FindSection(string format, string s) {
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		if (format == "STAAD") return FindStaadSection(s);
		if (format == "RISA") return FindBestSection(s, false);
		if (format == "SP3D") return FindSmartPlantSection(s);
		// Any other format key falls through to the .tel finder.
		c.FindSFRAMESection(s, out string n, out string sh, out string s1, out int loc);
		return new string[] { sh, n, s1, loc.ToString() };
	}

	// RISA's or SmartPlant 3D's names in the American and Canadian tables in turn: the first exact match wins, else the first
	// nearest one
	string[] FindBestSection(string s, bool smartPlant) {
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		string[] best = null;
		string[] nations = { "A", "C" };
		foreach (string n in nations) {
			string sh, s1;
			int loc;
			if (smartPlant) c.FindSP3DSection(s, n, out sh, out s1, out loc);
			else c.FindRISASection(s, n, out sh, out s1, out loc);
			// A "*" in the table name marks a match that is not exact: an approximate American hit
			// is kept as best, and an exact Canadian one is still returned.
			if (sh != "CY" && !s1.Contains("*")) return new string[] { sh, n, s1, loc.ToString() };
			if (best == null && sh != "CY") best = new string[] { sh, n, s1, loc.ToString() };
		}
		if (best == null) return new string[] { "CY", "S", "", "1" };
		return best;
	}

	// SmartPlant 3D names (IFC, CIS/2): American, Canadian, then the Chinese tables
	string[] FindSmartPlantSection(string s) {
		Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
		string[] r = FindBestSection(s, true);
		if (r[0] != "CY" && !r[2].Contains("*")) return r;
		c.FindSP3DChineseSection(s, "H", out string sh2, out string s2, out int loc2);
		// The Chinese result is used when it is a match and the others found nothing, or when it
		// is exact.
		if (sh2 != "CY" && (r[0] == "CY" || !s2.Contains("*"))) return new string[] { sh2, "H", s2, loc2.ToString() };
		return r;
	}

	// reads a STEP (ISO 10303-21) data section into stepType and stepArgs; an argument is a token ("#12", "'text", "1.5",
	// ".T.", "$") or a list; returns the length unit in mm
	float ReadStep(string path) {
		string s = File.ReadAllText(path);
		float fm = 1000;
		stepType.Clear();
		stepArgs.Clear();
		// Without "DATA;", nothing is read and the unit stays metres.
		int k = s.IndexOf("DATA;");
		while (k >= 0) {
			k = s.IndexOf('#', k);
			if (k < 0) break;
			int e = s.IndexOf('=', k);
			int b = e < 0 ? -1 : s.IndexOf('(', e);
			if (b < 0) break;
			// A '#' not followed by a numeric id, e.g. inside text, is skipped one character at a
			// time.
			if (!int.TryParse(s.Substring(k + 1, e - k - 1).Trim(), out int id)) {
				k++;
				continue;
			}
			string type = s.Substring(e + 1, b - e - 1).Trim().ToUpper();
			int p0 = b;
			stepType[id] = type;
			stepArgs[id] = ReadStepArgs(s, ref b);
			// The argument text, upper-cased and without blanks, is used only to spot unit
			// entities.
			string raw = Regex.Replace(s.Substring(p0, b - p0).ToUpper(), "\\s", "");
			// An IFC length unit, or a complex STEP entity (empty type) with LENGTH_UNIT and
			// SI_UNIT, sets metres, mm with MILLI, or 10 with CENTI; INCH and FOOT set 25.4 and
			// 304.8. The last matching entity wins.
			if ((type == "IFCSIUNIT" && raw.Contains(".LENGTHUNIT.")) || (type == "" && raw.Contains("LENGTH_UNIT") && raw.Contains("SI_UNIT"))) {
				fm = 1000;
				if (raw.Contains(".MILLI.")) fm = 1;
				else if (raw.Contains(".CENTI.")) fm = 10;
			}
			if (raw.Contains("LENGTH") && raw.Contains("'INCH'")) fm = 25.4f;
			if (raw.Contains("LENGTH") && (raw.Contains("'FOOT'") || raw.Contains("'FEET'"))) fm = 304.8f;
			k = b;
		}
		return fm;
	}

	// the arguments of the list that opens at s[p]; p is left past its ')'
	List<object> ReadStepArgs(string s, ref int p) {
		List<object> l = new List<object>();
		p++;
		while (p < s.Length && s[p] != ')') {
			char ch = s[p];
			if (ch == ',' || char.IsWhiteSpace(ch)) {
				p++;
				continue;
			}
			if (ch == '(') {
				l.Add(ReadStepArgs(s, ref p));
				continue;
			}
			if (ch == '\'') {
				StringBuilder t = new StringBuilder("'");
				// A doubled quote inside text is kept as one: 'it''s' is stored as "'it's". The
				// leading quote marks the token as text for StepText.
				for (p++; p < s.Length && !(s[p] == '\'' && (p + 1 >= s.Length || s[p + 1] != '\'')); p++) {
					t.Append(s[p]);
					if (s[p] == '\'') p++;
				}
				p++;
				l.Add(t.ToString());
				continue;
			}
			int q = p;
			while (q < s.Length && s[q] != ',' && s[q] != ')' && s[q] != '(') q++;
			string tok = s.Substring(p, q - p).Trim();
			p = q;
			// A keyword followed by '(' is a typed value. One argument is unwrapped, as in
			// IFCLENGTHMEASURE(2.5) → "2.5", except for keywords ending in UNIT, which stay lists.
			if (q < s.Length && s[q] == '(') {
				List<object> inner = ReadStepArgs(s, ref p);
				if (inner.Count == 1 && tok != "" && !tok.EndsWith("UNIT")) l.Add(inner[0]);
				else l.Add(inner);
			}
			else l.Add(tok);
		}
		// The closing ')' is skipped, so the caller resumes after this list.
		p++;
		return l;
	}

	string StepTypeOf(int id) {
		if (!stepType.ContainsKey(id)) return "";
		return stepType[id];
	}

	// the id of a reference "#12"; 0 for any other argument
	int StepRef(object o) {
		string s = o as string;
		// "#12" gives 12, and "$", "*" or text give 0.
		if (s != null && s.StartsWith("#") && int.TryParse(s.Substring(1), out int i)) return i;
		return 0;
	}

	float StepNumber(object o) {
		string s = o as string;
		// Anything unparsable, such as "$", reads as 0.
		if (s != null && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
		return 0;
	}

	string StepText(object o) {
		string s = o as string;
		// The leading quote added by ReadStepArgs is removed, and any non-text argument gives "".
		if (s != null && s.StartsWith("'")) return s.Substring(1);
		return "";
	}

	// a CARTESIAN_POINT's or DIRECTION's coordinates (the first list among its arguments)
	Vector3 StepPoint(int id) {
		if (!stepArgs.ContainsKey(id)) return Vector3.zero;
		List<object> l = new List<object>();
		foreach (object o in stepArgs[id]) {
			if (o is List<object>) {
				l = (List<object>)o;
				break;
			}
		}
		// Missing coordinates are 0, so a 2D point (1., 2.) becomes (1, 2, 0).
		return new Vector3(l.Count > 0 ? StepNumber(l[0]) : 0, l.Count > 1 ? StepNumber(l[1]) : 0, l.Count > 2 ? StepNumber(l[2]) : 0);
	}

	float ToFloat(string[] f, int i) {
		return float.Parse(f[i], CultureInfo.InvariantCulture);
	}

	bool IsFloat(string[] f, int i) {
		// The index is checked first, so a short statement reads as "not a number" and does not
		// throw.
		return i < f.Length && float.TryParse(f[i], NumberStyles.Float, CultureInfo.InvariantCulture, out float x);
	}

	string Number(float f) {
		// Values below 5e-7 print as "0", which keeps "-0" out of the output; at most six
		// decimals, so 0.1234567 → "0.123457".
		return (Mathf.Abs(f) < 5e-7f ? 0f : f).ToString("0.######", CultureInfo.InvariantCulture);
	}

	string NoBlanks(string s) {
		if (s == null) s = "";
		// Each run of whitespace becomes one underscore, e.g. "Gr 50  A" → "Gr_50_A"; null gives
		// "".
		return Regex.Replace(s, "\\s+", "_");
	}

	string Quoted(string s) {
		return "\"" + s + "\"";
	}

	void Write(View v, string name, StringBuilder b, string what) {
		// The file goes to the data folder's path with "_" and the name appended, and line ends
		// are written as "\n".
		string path = Application.dataPath + "_" + name;
		File.WriteAllText(path, b.ToString().Replace("\r\n", "\n"));
		v.message0.text = what + " is saved to " + Path.GetFileName(path) + " in the project folder";
	}
}
