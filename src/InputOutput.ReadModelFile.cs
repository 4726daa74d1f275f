/*
 * Loads a comma-separated model file into components on the "Main Camera" object, reading it
 * strictly from top to bottom as a fixed sequence of blocks. ReadInput switches the thread to the
 * invariant culture and calls ReadModel. ReadModel first fills the View component with materials,
 * joints, sections, members, plates, annotations and loads, then fills the connection, bracing,
 * label and dynamic-analysis components found on the same object. Version tokens in the header
 * line decide which blocks exist, how many columns a row has, and which defaults replace columns
 * that older files lack. GetPoints methods are called while rows arrive, so the order of the
 * blocks matters as well as their content.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;
using System.IO;
using System.Threading;

public partial class InputOutput : MonoBehaviour
{

	/// <summary>
	/// Public entry point for loading a model. It wraps ReadModel in try/finally, so the caller's
	/// culture comes back even when parsing throws. That covers a FormatException from a bad
	/// number, an IndexOutOfRangeException from a short row, or a FileNotFoundException from
	/// File.OpenRead. The exception itself is not caught here and reaches the caller.
	/// </summary>
	public void ReadInput(string file8)
	{
		// Numbers are read with the invariant culture, as SaveInput writes them, so a period is
		// the decimal separator whatever the machine's locale.
		CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
		// The thread culture governs every float.Parse, int.Parse and ToString call made inside
		// ReadModel. That includes the values copied back into UI text fields, so those also use a
		// period as the decimal separator while the file loads.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		try
		{
			ReadModel(file8);
		}
		finally
		{
			// Runs after a normal finish, after any of ReadModel's early returns, and while an
			// exception is propagating, so the thread never keeps the invariant culture after this
			// call.
			Thread.CurrentThread.CurrentCulture = prevCulture;
		}
	}

	/// <summary>
	/// Reads the file as a chain of blocks. Most blocks start with two lines: one that is read and
	/// discarded, then a count N. N items follow, each taking one to four lines depending on its
	/// type and the file version. Every field is split on commas and trimmed before parsing. Apart
	/// from a few capacity checks, rows are parsed as they come, so one malformed row throws and
	/// leaves every block read so far already stored in the components.
	/// </summary>
	void ReadModel(string file8)
	{
		//Load input file into data structure
		string[] mystring;
		// Holds the split of an item's trailing flag line, while mystring holds the split of its
		// data rows.
		string[] mystring2;

		// isize is set only from the fourth header field, and only for headers carrying V7.2, V7.3
		// or V8. Every other header leaves it at 0. It is acted on at the very end, after every
		// block has been read.
		int isize = 0;  // 0: m, 1: ft
		// Shared by the item loops below as the current item's ID. Each loop assigns it before
		// use, and it is what goes into the ID lists and the selection lists.
		int ii;

		// start reading
		View s = GameObject.Find ("Main Camera").GetComponent<View> ();
		// Load csv file :
		StreamReader strReader = new StreamReader(File.OpenRead(file8));
		// strhead is kept for the whole read: every version test below is a substring search in
		// it. Because Contains matches substrings, "V7" is true for V7.1, V7.2 and V7.3 headers
		// and "V8" for V8.1 and V8.2. The broad tests therefore cover every minor version, and the
		// narrow tests pick out newer layouts.
		string strhead = "";
		string strline = "";

		strhead = strReader.ReadLine ();

		// File exists?
		if (!strhead.Contains ("STRUCTURE3D")) {
			// Reached when the first line lacks the token STRUCTURE3D. The reader is closed, the
			// file name and message go to the alert panel, and the method returns before any model
			// field is changed.
			strReader.Close ();
			strReader = null;
			s.txtAlert.text = file8 + " is not found";
			s.AlertPanel.SetActive (true);
			s = null;
			return;
		}

		// Load Version ?
		if (strhead.Contains ("V7.2") || strhead.Contains ("V7.3") || strhead.Contains ("V8")) {
			// For these headers the fields are: tokens in field 0, then line width, text height
			// and isize. For example, "STRUCTURE3D V8.2,1.5,10,1" gives fLineWidth 1.5, fTextHgt
			// 10 and isize 1. A header with V7 but without V7.2 or V7.3, or with no V7 or V8 token
			// at all, skips this block and keeps the current width and height.
			mystring = strhead.Split (new string[] {","}, 0);
			s.fLineWidth = float.Parse (mystring [1].Trim ());
			s.fTextHgt = float.Parse (mystring [2].Trim ());

			Commons cs = GameObject.Find ("Main Camera").GetComponent<Commons> ();
			// The parsed values are echoed into the Commons input fields so the displayed settings
			// match the loaded file. ToString runs under the invariant culture set by ReadInput.
			cs.inFLineWidth.text = s.fLineWidth.ToString ();
			cs.inFTextHgt.text = s.fTextHgt.ToString ();
			isize = int.Parse (mystring [3].Trim ());
		}

		// Number of Materials ?
		strline = strReader.ReadLine ();
		// The line read just before is a discarded preamble line and this one holds the count.
		// Unless noted otherwise, every block below starts with the same two-line pattern.
		strline = strReader.ReadLine ();
		s.NMats = int.Parse (strline.Trim ());
		// Material fields are written by index rather than appended, so the count must not exceed
		// View.NMATSize0. A larger count shows the alert and ends the read, with the oversized
		// value left in s.NMats and the header settings already applied. A count of zero or less
		// reads no rows.
		if (s.NMats > View.NMATSize0) {
			s.txtAlert.text = "too many material types, not applicable";
			s.AlertPanel.SetActive (true);
			strReader = null;
			s = null;
			return;
		} else if (s.NMats > 0) {
			for (int i = 0; i < s.NMats; i++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				// Each row holds a tag string followed by five numbers in the order shown. Only
				// indices 0 to NMats-1 are overwritten, and any higher index keeps whatever it
				// held before the call.
				s.MatTag [i] = mystring [0].Trim ();
				s.Fy [i] = float.Parse (mystring [1].Trim ());
				s.Es [i] = float.Parse (mystring [2].Trim ());
				s.u [i] = float.Parse (mystring [3].Trim ());
				s.uw [i] = float.Parse (mystring [4].Trim ());
				s.alfaT [i] = float.Parse (mystring [5].Trim ());
			}
		}

		// Number of Joints ?
		strline = strReader.ReadLine ();
		strline = strReader.ReadLine ();
		s.NJoints = int.Parse (strline.Trim ());
		// A joint count of zero or less stops the read with an alert, so no later block is loaded
		// for a file without joints. This is the only count in the method that is rejected for
		// being too small.
		if (s.NJoints <= 0) {
			s.txtAlert.text = "no joint, not applicable";
			s.AlertPanel.SetActive (true);
			strReader = null;
			s = null;
			return;
		} else if (s.NJoints > 0) {
			int i;
			// Joint data is appended to lists, so the lists contain only this file's joints if
			// they were empty on entry. Columns 3, 4 and 5 are flags: any positive integer means
			// true, and zero or a negative means false.
			for (int x = 0; x < s.NJoints; x++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				s.JX.Add (float.Parse (mystring [0].Trim ()));
				s.JY.Add (float.Parse (mystring [1].Trim ()));
				s.JZ.Add (float.Parse (mystring [2].Trim ()));
				if (int.Parse (mystring [3].Trim ()) > 0) {
					s.JSelect.Add (true);
				} else {
					s.JSelect.Add (false);
				}
				if (int.Parse (mystring [4].Trim ()) > 0) {
					s.JOn.Add (true);
				} else {
					s.JOn.Add (false);
				}
				if (int.Parse (mystring [5].Trim ()) > 0) {
					s.JLabelOn.Add (true);
				} else {
					s.JLabelOn.Add (false);
				}
				// Files without a V7 or V8 token have no ID column, so the ID is the 1-based row
				// position. The third joint row gets ID 3, for example. Newer files store the ID
				// in column 6, which may differ from the position.
				i = x + 1;
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					i = int.Parse (mystring [6].Trim ());
				}
				s.JtID.Add (i);
				// maxJtID is a running maximum that starts from whatever value it held before this
				// call. IDs 4, 9 and 2 leave it at 9 if it started lower. Selected joints add
				// their ID, not their row index, to SelJt.
				if (i > s.maxJtID) {
					s.maxJtID = i;
				}
				if (int.Parse (mystring [3].Trim ()) > 0) {
					s.SelJt.Add (i);
				}
			}
		}

		// Number of Sections ?
		strline = strReader.ReadLine ();
		strline = strReader.ReadLine ();
		s.NSections = int.Parse (strline.Trim ());
		// Sections are also written by index, so the count is checked against View.NSSize0 in the
		// same way as materials. An oversized count ends the read with the materials and joints
		// already loaded.
		if (s.NSections > View.NSSize0) {
			s.txtAlert.text = "too many sections, not applicable";
			s.AlertPanel.SetActive (true);
			strReader = null;
			s = null;
			return;
		} else if (s.NSections > 0) {
			// Commons is fetched once for the whole block. It is needed only when Ks and K1s must
			// be derived for files older than V8.
			Commons cs = GameObject.Find ("Main Camera").GetComponent<Commons> ();
			for (int i = 0; i < s.NSections; i++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				s.SType [i] = mystring [0].Trim ();
				s.SShape [i] = mystring [1].Trim ();
				s.SNation [i] = mystring [2].Trim ();
				s.MatType [i] = int.Parse (mystring [3].Trim ());
				s.ds [i] = float.Parse (mystring [4].Trim ());
				s.bs [i] = float.Parse (mystring [5].Trim ());
				s.ts [i] = float.Parse (mystring [6].Trim ());
				s.ws [i] = float.Parse (mystring [7].Trim ());		

				// Column 8 exists only in V7 and V8 files. Older files have no mass column and
				// every section gets 1.
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					s.mass [i] = float.Parse (mystring [8].Trim ());
				} else {
					s.mass [i] = 1f;
				}

				// Only V8 rows carry Ks and K1s, in columns 9 and 10. For other files, ImportKsK1s
				// derives them from this row's type, nation and shape strings and from the .Value
				// of ts and ws. Those fields must therefore be assigned earlier in the same
				// iteration, as they are above.
				if (strhead.Contains ("V8")) {
					s.Ks [i] = float.Parse (mystring [9].Trim ());
					s.K1s [i] = float.Parse (mystring [10].Trim ());
				} else {
					float ks, k1s;
					cs.ImportKsK1s (s.SType [i], s.SNation [i], s.SShape [i], s.ts [i].Value, s.ws [i].Value, out ks, out k1s);
					s.Ks [i] = ks;
					s.K1s [i] = k1s;					
				}
			}
			cs = null;
		}

		// Cope Sections ?
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			// Cope types exist only in V7 and V8 files. Older files go straight from sections to
			// members, and the cope arrays are not touched.
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			s.NCopeTypes = int.Parse (strline.Trim ());
			// Capacity check against View.NCSize0, following the same pattern as materials and
			// sections.
			if (s.NCopeTypes > View.NCSize0) {
				s.txtAlert.text = "too many cope types, not applicable";
				s.AlertPanel.SetActive (true);
				strReader = null;
				s = null;
				return;
			} else if (s.NCopeTypes > 0) {
				for (int i = 0; i < s.NCopeTypes; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.CopeLen [i] = float.Parse (mystring [0].Trim ());
					s.CopeHt [i] = float.Parse (mystring [1].Trim ());
				}
			}
		}

		// Number of Members ?
		strline = strReader.ReadLine ();
		strline = strReader.ReadLine ();
		// A member count of zero or less simply skips the block, with no alert.
		s.NMembers = int.Parse (strline.Trim ());
		if (s.NMembers > 0) {
			// Per member, V7 and V8 files use four lines: a data row, a row of skew, slope, cope
			// and block values, a row of twelve force values, and a flag row. Older files use two
			// lines, the data row and the flag row, and get zeros for everything the middle rows
			// would hold. A maintainer changing a column must keep these line counts in step, or
			// every later row is misread.
			GetPoints get = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();
			for (int i = 0; i < s.NMembers; i++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				s.MSection.Add (int.Parse (mystring [0].Trim ()));
				s.LJoint.Add (int.Parse (mystring [1].Trim ()));
				s.RJoint.Add (int.Parse (mystring [2].Trim ()));
				s.MAngle.Add (float.Parse (mystring [3].Trim ()));
				s.LOff.Add (float.Parse (mystring [4].Trim ()));
				s.ROff.Add (float.Parse (mystring [5].Trim ()));
				s.Eccx.Add (float.Parse (mystring [6].Trim ()));
				s.Eccy.Add (float.Parse (mystring [7].Trim ()));
				s.MColor.Add (int.Parse (mystring [8].Trim ()));

				// The ID is taken from column 9 before mystring is overwritten by the next row.
				// Older files fall back to the 1-based row position.
				ii = i + 1;
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					ii = int.Parse (mystring [9].Trim ());
				}
				s.MemID.Add (ii);
				if (ii > s.maxMemID) {
					s.maxMemID = ii;
				}

				// Second member row: four float fields followed by eight integer fields, stored in
				// the order listed. For files without V7 or V8 this row is absent, and every one
				// of these lists gets a zero so all member lists stay the same length.
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.LSkew.Add (float.Parse (mystring [0].Trim ()));
					s.RSkew.Add (float.Parse (mystring [1].Trim ()));
					s.LSlope.Add (float.Parse (mystring [2].Trim ()));
					s.RSlope.Add (float.Parse (mystring [3].Trim ()));
					s.LCopeT.Add (int.Parse (mystring [4].Trim ()));
					s.LCopeB.Add (int.Parse (mystring [5].Trim ()));
					s.RCopeT.Add (int.Parse (mystring [6].Trim ()));
					s.RCopeB.Add (int.Parse (mystring [7].Trim ()));
					s.LBlockN.Add (int.Parse (mystring [8].Trim ()));
					s.LBlockP.Add (int.Parse (mystring [9].Trim ()));
					s.RBlockN.Add (int.Parse (mystring [10].Trim ()));
					s.RBlockP.Add (int.Parse (mystring [11].Trim ()));
				} else {
					s.LSkew.Add (0f);
					s.RSkew.Add (0f);
					s.LSlope.Add (0f);
					s.RSlope.Add (0f);
					s.LCopeT.Add (0);
					s.LCopeB.Add (0);
					s.RCopeT.Add (0);
					s.RCopeB.Add (0);
					s.LBlockN.Add (0);
					s.LBlockP.Add (0);
					s.RBlockN.Add (0);
					s.RBlockP.Add (0);
				}

				// Third member row: twelve floats, six for the first end group (suffix 1) and six
				// for the second (suffix 2). Older files get twelve zeros instead.
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.MAxial1.Add (float.Parse (mystring [0].Trim ()));
					s.MVx1.Add (float.Parse (mystring [1].Trim ()));
					s.MVy1.Add (float.Parse (mystring [2].Trim ()));
					s.MMx1.Add (float.Parse (mystring [3].Trim ()));
					s.MMy1.Add (float.Parse (mystring [4].Trim ()));
					s.MTz1.Add (float.Parse (mystring [5].Trim ()));
					s.MAxial2.Add (float.Parse (mystring [6].Trim ()));
					s.MVx2.Add (float.Parse (mystring [7].Trim ()));
					s.MVy2.Add (float.Parse (mystring [8].Trim ()));
					s.MMx2.Add (float.Parse (mystring [9].Trim ()));
					s.MMy2.Add (float.Parse (mystring [10].Trim ()));
					s.MTz2.Add (float.Parse (mystring [11].Trim ()));
				} else {
					s.MAxial1.Add (0f);
					s.MVx1.Add (0f);
					s.MVy1.Add (0f);
					s.MMx1.Add (0f);
					s.MMy1.Add (0f);
					s.MTz1.Add (0f);
					s.MAxial2.Add (0f);
					s.MVx2.Add (0f);
					s.MVy2.Add (0f);
					s.MMx2.Add (0f);
					s.MMy2.Add (0f);
					s.MTz2.Add (0f);
				}

				// Flag row: columns 0 and 1 are integers stored as read, and columns 2 to 5 are
				// flags where a positive integer means true. Column 6, a label number, exists only
				// in V7 and V8 files and defaults to 0 otherwise.
				strline = strReader.ReadLine ();
				mystring2 = strline.Split (new string[] {","}, 0);
				s.LEndR.Add (int.Parse (mystring2 [0].Trim ()));
				s.REndR.Add (int.Parse (mystring2 [1].Trim ()));
				// A selected member adds its ID, not its position, to SelMem. This matches how the
				// joint, plate and other selection lists are filled.
				if (int.Parse (mystring2 [2].Trim ()) > 0) {
					s.SelMem.Add (ii);
					s.MSelect.Add (true);
				} else {
					s.MSelect.Add (false);
				}
				if (int.Parse (mystring2 [3].Trim ()) > 0) {
					s.MOn.Add (true);
				} else {
					s.MOn.Add (false);
				}
				if (int.Parse (mystring2 [4].Trim ()) > 0) {
					s.MTagOn.Add (true);
				} else {
					s.MTagOn.Add (false);
				}
				if (int.Parse (mystring2 [5].Trim ()) > 0) {
					s.MSectOn.Add (true);
				} else {
					s.MSectOn.Add (false);
				}

				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					s.MLabel.Add (int.Parse (mystring2 [6].Trim ()));
				} else {
					s.MLabel.Add (0);
				}

				// Each of these lists gets a zero placeholder for this member. That way every list
				// already has an entry at this member's position when GetMXYZ is called with its
				// ID on the next step.
				s.MX0.Add (0f);
				s.MY0.Add (0f);
				s.MZ0.Add (0f);
				s.MAngx.Add (0f);
				s.MAngy.Add (0f);
				s.MAngz.Add (0f);
				s.MLen0.Add (0f);
				s.MLen0a.Add (0f);
				s.MNormal.Add (0);	

				// Called for each member as soon as its lists are complete, before later members,
				// misc plates or web plates exist. The web plate block calls it again for every
				// member once those lists are filled.
				get.GetMXYZ (ii);
			}
			get = null;
		}

		// Number of Plate Types ?
		strline = strReader.ReadLine ();
		strline = strReader.ReadLine ();
		s.NPLTypes = int.Parse (strline.Trim ());
		// Plate types are written by index and capped by View.NPLTSize0, in the same way as
		// materials.
		if (s.NPLTypes > View.NPLTSize0) {
			s.txtAlert.text = "too many plate types, not applicable";
			s.AlertPanel.SetActive (true);
			strReader = null;
			s = null;
			return;
		} else if (s.NPLTypes > 0) {
			for (int i = 0; i < s.NPLTypes; i++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				s.MatTypePL [i] = int.Parse (mystring [0].Trim ());
				s.thk [i] = float.Parse (mystring [1].Trim ());
			}
		}

		// Number of Plates?
		strline = strReader.ReadLine ();
		strline = strReader.ReadLine ();
		// Plates use two lines each in every version, a data row followed by a flag row. Only the
		// ID depends on the version: it is column 11 for V7 and V8 files and the 1-based row
		// position otherwise.
		s.NPlates = int.Parse (strline.Trim ());
		if (s.NPlates > 0) {
			for (int i = 0; i < s.NPlates; i++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				s.PLType.Add (int.Parse (mystring [0].Trim ()));
				s.UpY.Add (float.Parse (mystring [1].Trim ()));
				s.PLOff1.Add (float.Parse (mystring [2].Trim ()));
				s.PLOff2.Add (float.Parse (mystring [3].Trim ()));
				s.PLOff3.Add (float.Parse (mystring [4].Trim ()));
				s.PLOff4.Add (float.Parse (mystring [5].Trim ()));
				s.PLJoint1.Add (int.Parse (mystring [6].Trim ()));
				s.PLJoint2.Add (int.Parse (mystring [7].Trim ()));
				s.PLJoint3.Add (int.Parse (mystring [8].Trim ()));
				s.PLJoint4.Add (int.Parse (mystring [9].Trim ()));	
				s.PLColor.Add (int.Parse (mystring [10].Trim ()));
				ii = i + 1;
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					ii = int.Parse (mystring [11].Trim ());
				}
				s.PLID.Add (ii);
				if (ii > s.maxPLID) {
					s.maxPLID = ii;
				}

				strline = strReader.ReadLine ();
				mystring2 = strline.Split (new string[] {","}, 0);
				// Five flags, each true when its integer is positive. Selection stores the plate
				// ID in SelPL and also sets PLSelect for this position.
				if (int.Parse (mystring2 [0].Trim ()) > 0) {
					s.SelPL.Add (ii);
					s.PLSelect.Add (true);
				} else {
					s.PLSelect.Add (false);
				}
				if (int.Parse (mystring2 [1].Trim ()) > 0) {
					s.PLOn.Add (true);
				} else {
					s.PLOn.Add (false);
				}
				if (int.Parse (mystring2 [2].Trim ()) > 0) {
					s.PLTagOn.Add (true);
				} else {
					s.PLTagOn.Add (false);
				}
				if (int.Parse (mystring2 [3].Trim ()) > 0) {
					s.PLTypeOn.Add (true);
				} else {
					s.PLTypeOn.Add (false);
				}
				if (int.Parse (mystring2 [4].Trim ()) > 0) {
					s.PLDirect.Add (true);
				} else {
					s.PLDirect.Add (false);
				}

			}
		}

		// Number of Misc.P Types ?
		strline = strReader.ReadLine ();
		strline = strReader.ReadLine ();
		s.NMiscPLTypes = int.Parse (strline.Trim ());
		// Misc plate types are capped by View.NMPTSize0 before being written by index.
		if (s.NMiscPLTypes > View.NMPTSize0) {
			s.txtAlert.text = "too many misc. plate types, not applicable";
			s.AlertPanel.SetActive (true);
			strReader = null;
			s = null;
			return;
		} else if (s.NMiscPLTypes > 0) {
			for (int i = 0; i < s.NMiscPLTypes; i++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				s.MatTypeMiscP [i] = int.Parse (mystring [0].Trim ());
				s.MiscTag [i] = mystring [1].Trim ();
				s.MiscPx [i] = float.Parse (mystring [2].Trim ());
				s.MiscPy [i] = float.Parse (mystring [3].Trim ());
				s.MiscPt [i] = float.Parse (mystring [4].Trim ());
			}
		}

		// Number of Miscellaneous Plates ?
		strline = strReader.ReadLine ();
		strline = strReader.ReadLine ();
		s.NMiscPlates = int.Parse (strline.Trim ());
		// Each misc plate has a data row, then an extra cut row in V7 and V8 files, then a flag
		// row. Older files get color 70, GMP "_", zeros for the cut and angle fields, and 25 for
		// both NC values.
		if (s.NMiscPlates > 0) {
			GetPoints get = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();
			for (int i = 0; i < s.NMiscPlates; i++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				s.MiscPLType.Add (int.Parse (mystring [0].Trim ()));
				s.MiscMember.Add (int.Parse (mystring [1].Trim ()));
				s.MiscDirect.Add (int.Parse (mystring [2].Trim ()));
				s.MiscLoc.Add (float.Parse (mystring [3].Trim ()));
				s.MiscEx.Add (float.Parse (mystring [4].Trim ()));
				s.MiscEy.Add (float.Parse (mystring [5].Trim ()));
				s.MiscAngle.Add (float.Parse (mystring [6].Trim ()));
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					s.MiscColor.Add (int.Parse (mystring [7].Trim ()));
				} else {
					s.MiscColor.Add (70);
				}
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					s.GMP.Add (mystring [8].Trim ());
				} else {
					s.GMP.Add ("_");
				}
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.MPCutTypea.Add (int.Parse (mystring [0].Trim ()));
					s.MPCutax.Add (float.Parse (mystring [1].Trim ()));
					s.MPCutaz.Add (float.Parse (mystring [2].Trim ()));
					s.MPCutTypeb.Add (int.Parse (mystring [3].Trim ()));
					s.MPCutbx.Add (float.Parse (mystring [4].Trim ()));
					s.MPCutbz.Add (float.Parse (mystring [5].Trim ()));
					s.MPCutTypec.Add (int.Parse (mystring [6].Trim ()));
					s.MPCutcx.Add (float.Parse (mystring [7].Trim ()));
					s.MPCutcz.Add (float.Parse (mystring [8].Trim ()));
					s.MPCutTyped.Add (int.Parse (mystring [9].Trim ()));
					s.MPCutdx.Add (float.Parse (mystring [10].Trim ()));
					s.MPCutdz.Add (float.Parse (mystring [11].Trim ()));
					s.MPCutNCx.Add (float.Parse (mystring [12].Trim ()));
					s.MPCutNCz.Add (float.Parse (mystring [13].Trim ()));
					s.MiscAnglex.Add (float.Parse (mystring [14].Trim ()));
					s.MiscAnglez.Add (float.Parse (mystring [15].Trim ()));
				} else {
					s.MPCutTypea.Add (0);
					s.MPCutax.Add (0f);
					s.MPCutaz.Add (0f);
					s.MPCutTypeb.Add (0);
					s.MPCutbx.Add (0f);
					s.MPCutbz.Add (0f);
					s.MPCutTypec.Add (0);
					s.MPCutcx.Add (0f);
					s.MPCutcz.Add (0f);
					s.MPCutTyped.Add (0);
					s.MPCutdx.Add (0f);
					s.MPCutdz.Add (0f);
					s.MPCutNCx.Add (25f);
					s.MPCutNCz.Add (25f);
					s.MiscAnglex.Add (0f);
					s.MiscAnglez.Add (0f);
				}
				// For V7 and V8 files, mystring holds the cut row by this point, so the ID is
				// column 16 of that second row rather than a column of the data row. Older files
				// use the 1-based row position.
				ii = i + 1;
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					ii = int.Parse (mystring [16].Trim ());
				}
				s.MPID.Add (ii);
				if (ii > s.maxMPID) {
					s.maxMPID = ii;
				}

				strline = strReader.ReadLine ();
				mystring2 = strline.Split (new string[] {","}, 0);
				if (int.Parse (mystring2 [0].Trim ()) > 0) {
					s.SelMP.Add (ii);
					s.MiscPLSelect.Add (true);
				} else {
					s.MiscPLSelect.Add (false);
				}
				if (int.Parse (mystring2 [1].Trim ()) > 0) {
					s.MiscPLOn.Add (true);
				} else {
					s.MiscPLOn.Add (false);
				}
				// Column 2 of the flag row is kept as an integer, while columns 0, 1 and 3 are
				// positive-means-true flags. Column 4, a label number, exists only in V7 and V8
				// files.
				s.MiscPLWTL.Add (int.Parse (mystring2 [2].Trim ()));
				if (int.Parse (mystring2 [3].Trim ()) > 0) {
					s.MiscPLTypeOn.Add (true);
				} else {
					s.MiscPLTypeOn.Add (false);
				}
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					s.MPLabel.Add (int.Parse (mystring2 [4].Trim ()));
				} else {
					s.MPLabel.Add (0);
				}

				// These placeholders work like the member ones: the lists hold this plate's entry
				// before GetMiscPXYZ is called with its ID. That call is repeated for every misc
				// plate after the web plates are read.
				s.MPX0.Add (0f);
				s.MPY0.Add (0f);
				s.MPZ0.Add (0f);
				s.MPNormal.Add (0);

				get.GetMiscPXYZ (ii);
			}
			get = null;
		}

		// Number of Texts ?
		strline = strReader.ReadLine ();
		strline = strReader.ReadLine ();
		// Texts take two lines each. The data row holds plane, font size, angle, string and
		// position, with the ID in column 7 for V7 and V8 files or the row position otherwise. The
		// flag row holds bold, italic, selected and visible, each true when positive.
		s.NTexts = int.Parse (strline.Trim ());
		if (s.NTexts > 0) {
			for (int i = 0; i < s.NTexts; i++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				s.TxtPlane.Add (mystring [0].Trim ());
				s.TxtFSize.Add (int.Parse (mystring [1].Trim ()));
				s.TxtAngle.Add (float.Parse (mystring [2].Trim ()));
				s.TxtString.Add (mystring [3].Trim ());
				s.TxtX.Add (float.Parse (mystring [4].Trim ()));
				s.TxtY.Add (float.Parse (mystring [5].Trim ()));
				s.TxtZ.Add (float.Parse (mystring [6].Trim ()));
				ii = i + 1;
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					ii = int.Parse (mystring [7].Trim ());
				}
				s.TextID.Add (ii);
				if (ii > s.maxTextID) {
					s.maxTextID = ii;
				}

				strline = strReader.ReadLine ();
				mystring2 = strline.Split (new string[] {","}, 0);
				if (int.Parse (mystring2 [0].Trim ()) > 0) {
					s.TxtBold.Add (true);
				} else {
					s.TxtBold.Add (false);
				}
				if (int.Parse (mystring2 [1].Trim ()) > 0) {
					s.TxtItalic.Add (true);
				} else {
					s.TxtItalic.Add (false);
				}
				if (int.Parse (mystring2 [2].Trim ()) > 0) {
					s.SelText.Add (ii);
					s.TxtSelect.Add (true);
				} else {
					s.TxtSelect.Add (false);
				}
				if (int.Parse (mystring2 [3].Trim ()) > 0) {
					s.TxtOn.Add (true);
				} else {
					s.TxtOn.Add (false);
				}
			}
		}

		// Number of Dimensions ?
		strline = strReader.ReadLine ();
		strline = strReader.ReadLine ();
		// Dimensions use the same layout as the line block further down: a plane string, two 3D
		// points, the ID in column 7 for newer files, then a two-flag row for selection and
		// visibility.
		s.NDimens = int.Parse (strline.Trim ());
		if (s.NDimens > 0) {
			for (int i = 0; i < s.NDimens; i++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				s.DimPlane.Add (mystring [0].Trim ());
				s.DimX1.Add (float.Parse (mystring [1].Trim ()));
				s.DimY1.Add (float.Parse (mystring [2].Trim ()));
				s.DimZ1.Add (float.Parse (mystring [3].Trim ()));
				s.DimX2.Add (float.Parse (mystring [4].Trim ()));
				s.DimY2.Add (float.Parse (mystring [5].Trim ()));
				s.DimZ2.Add (float.Parse (mystring [6].Trim ()));
				ii = i + 1;
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					ii = int.Parse (mystring [7].Trim ());
				}
				s.DimID.Add (ii);
				if (ii > s.maxDimID) {
					s.maxDimID = ii;
				}

				strline = strReader.ReadLine ();
				mystring2 = strline.Split (new string[] {","}, 0);
				if (int.Parse (mystring2 [0].Trim ()) > 0) {
					s.SelDim.Add (ii);
					s.DimSelect.Add (true);
				} else {
					s.DimSelect.Add (false);
				}
				if (int.Parse (mystring2 [1].Trim ()) > 0) {
					s.DimOn.Add (true);
				} else {
					s.DimOn.Add (false);
				}
			}
		}

		// Number of Lines ?
		strline = strReader.ReadLine ();
		strline = strReader.ReadLine ();
		// Line items follow the dimension layout exactly, filling the Line lists and maxLineID
		// instead of the Dim ones.
		s.NLines = int.Parse (strline.Trim ());
		if (s.NLines > 0) {
			for (int i = 0; i < s.NLines; i++) {
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				s.LinePlane.Add (mystring [0].Trim ());
				s.LineX1.Add (float.Parse (mystring [1].Trim ()));
				s.LineY1.Add (float.Parse (mystring [2].Trim ()));
				s.LineZ1.Add (float.Parse (mystring [3].Trim ()));
				s.LineX2.Add (float.Parse (mystring [4].Trim ()));
				s.LineY2.Add (float.Parse (mystring [5].Trim ()));
				s.LineZ2.Add (float.Parse (mystring [6].Trim ()));
				ii = i + 1;
				if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
					ii = int.Parse (mystring [7].Trim ());
				}
				s.LineID.Add (ii);
				if (ii > s.maxLineID) {
					s.maxLineID = ii;
				}

				strline = strReader.ReadLine ();
				mystring2 = strline.Split (new string[] {","}, 0);
				if (int.Parse (mystring2 [0].Trim ()) > 0) {
					s.SelLine.Add (ii);
					s.LineSelect.Add (true);
				} else {
					s.LineSelect.Add (false);
				}
				if (int.Parse (mystring2 [1].Trim ()) > 0) {
					s.LineOn.Add (true);
				} else {
					s.LineOn.Add (false);
				}
			}
		}

		// Every block up to this point exists in all accepted versions. Most blocks from here on
		// exist only in V7 and V8 files, and for other headers they are skipped without consuming
		// any lines.
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			// Number of Reinf. Bars
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Bars have no older-file fallback for the ID because this block is read only for V7
			// and V8 files. The ID is always column 14, and the flag row carries four
			// positive-means-true values.
			s.NBars = int.Parse (strline.Trim ());
			if (s.NBars > 0) {
				for (int i = 0; i < s.NBars; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.MatTypeBar.Add (int.Parse (mystring [0].Trim ()));
					s.BarX1.Add (float.Parse (mystring [1].Trim ()));
					s.BarY1.Add (float.Parse (mystring [2].Trim ()));
					s.BarZ1.Add (float.Parse (mystring [3].Trim ()));
					s.BarX2.Add (float.Parse (mystring [4].Trim ()));
					s.BarY2.Add (float.Parse (mystring [5].Trim ()));
					s.BarZ2.Add (float.Parse (mystring [6].Trim ()));
					s.BarAng.Add (float.Parse (mystring [7].Trim ()));
					s.BarHKA1.Add (float.Parse (mystring [8].Trim ()));
					s.BarHKA2.Add (float.Parse (mystring [9].Trim ()));
					s.BarHKL1.Add (float.Parse (mystring [10].Trim ()));
					s.BarHKL2.Add (float.Parse (mystring [11].Trim ()));
					s.Bardb.Add (float.Parse (mystring [12].Trim ()));
					s.BarColor.Add (int.Parse (mystring [13].Trim ()));

					ii = int.Parse (mystring [14].Trim ());
					s.BarID.Add (ii);
					if (ii > s.maxBarID) {
						s.maxBarID = ii;
					}

					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelBar.Add (ii);
						s.BarSelect.Add (true);
					} else {
						s.BarSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.BarOn.Add (true);
					} else {
						s.BarOn.Add (false);
					}
					if (int.Parse (mystring2 [2].Trim ()) > 0) {
						s.BarTagOn.Add (true);
					} else {
						s.BarTagOn.Add (false);
					}
					if (int.Parse (mystring2 [3].Trim ()) > 0) {
						s.BarDiaOn.Add (true);
					} else {
						s.BarDiaOn.Add (false);
					}
				}
			}

			// Number of Ties
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Each tie row holds three points, two size values, a color and the ID in column 13.
			// Its flag row has four flags, read in the same way as the bar flags.
			s.NTies = int.Parse (strline.Trim ());
			if (s.NTies > 0) {
				for (int i = 0; i < s.NTies; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.MatTypeTie.Add (int.Parse (mystring [0].Trim ()));
					s.TieX1.Add (float.Parse (mystring [1].Trim ()));
					s.TieY1.Add (float.Parse (mystring [2].Trim ()));
					s.TieZ1.Add (float.Parse (mystring [3].Trim ()));
					s.TieX2.Add (float.Parse (mystring [4].Trim ()));
					s.TieY2.Add (float.Parse (mystring [5].Trim ()));
					s.TieZ2.Add (float.Parse (mystring [6].Trim ()));
					s.TieX3.Add (float.Parse (mystring [7].Trim ()));
					s.TieY3.Add (float.Parse (mystring [8].Trim ()));
					s.TieZ3.Add (float.Parse (mystring [9].Trim ()));
					s.Tiedb.Add (float.Parse (mystring [10].Trim ()));
					s.TieMaxdb.Add (float.Parse (mystring [11].Trim ()));
					s.TieColor.Add (int.Parse (mystring [12].Trim ()));

					ii = int.Parse (mystring [13].Trim ());
					s.TieID.Add (ii);
					if (ii > s.maxTieID) {
						s.maxTieID = ii;
					}

					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelTie.Add (ii);
						s.TieSelect.Add (true);
					} else {
						s.TieSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.TieOn.Add (true);
					} else {
						s.TieOn.Add (false);
					}
					if (int.Parse (mystring2 [2].Trim ()) > 0) {
						s.TieTagOn.Add (true);
					} else {
						s.TieTagOn.Add (false);
					}
					if (int.Parse (mystring2 [3].Trim ()) > 0) {
						s.TieDiaOn.Add (true);
					} else {
						s.TieDiaOn.Add (false);
					}
				}
			}
		}

		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			// Number of Reinf. Octs
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Each oct row holds a center point, radius, thickness, angle, color and the ID in
			// column 8, followed by a two-flag row.
			s.NOcts = int.Parse (strline.Trim ());
			if (s.NOcts > 0) {
				for (int i = 0; i < s.NOcts; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.MatTypeOct.Add (int.Parse (mystring [0].Trim ()));
					s.OctX0.Add (float.Parse (mystring [1].Trim ()));
					s.OctY0.Add (float.Parse (mystring [2].Trim ()));
					s.OctZ0.Add (float.Parse (mystring [3].Trim ()));
					s.OctRadius.Add (float.Parse (mystring [4].Trim ()));
					s.OctThick.Add (float.Parse (mystring [5].Trim ()));
					s.OctAngle.Add (float.Parse (mystring [6].Trim ()));
					s.OctColor.Add (int.Parse (mystring [7].Trim ()));

					ii = int.Parse (mystring [8].Trim ());
					s.OctID.Add (ii);
					if (ii > s.maxOctID) {
						s.maxOctID = ii;
					}

					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelOct.Add (ii);
						s.OctSelect.Add (true);
					} else {
						s.OctSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.OctOn.Add (true);
					} else {
						s.OctOn.Add (false);
					}
				}
			}

			// Number of Anchor Bolts
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Anchor bolt rows keep a string field in column 12 next to the numeric ones. The ID
			// is in column 13, and the flag row has four flags.
			s.NABolts = int.Parse (strline.Trim ());
			if (s.NABolts > 0) {
				for (int i = 0; i < s.NABolts; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.MatTypeAB.Add (int.Parse (mystring [0].Trim ()));
					s.ABX1.Add (float.Parse (mystring [1].Trim ()));
					s.ABY1.Add (float.Parse (mystring [2].Trim ()));
					s.ABZ1.Add (float.Parse (mystring [3].Trim ()));
					s.ABX2.Add (float.Parse (mystring [4].Trim ()));
					s.ABY2.Add (float.Parse (mystring [5].Trim ()));
					s.ABZ2.Add (float.Parse (mystring [6].Trim ()));
					s.ABNuts.Add (int.Parse (mystring [7].Trim ()));
					s.ABdb.Add (float.Parse (mystring [8].Trim ()));
					s.ABLc.Add (float.Parse (mystring [9].Trim ()));
					s.ABLp.Add (float.Parse (mystring [10].Trim ()));
					s.ABColor.Add (int.Parse (mystring [11].Trim ()));
					s.GABolt.Add (mystring [12].Trim ());
					ii = int.Parse (mystring [13].Trim ());
					s.ABID.Add (ii);
					if (ii > s.maxABID) {
						s.maxABID = ii;
					}

					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelAB.Add (ii);
						s.ABSelect.Add (true);
					} else {
						s.ABSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.ABOn.Add (true);
					} else {
						s.ABOn.Add (false);
					}
					if (int.Parse (mystring2 [2].Trim ()) > 0) {
						s.ABTagOn.Add (true);
					} else {
						s.ABTagOn.Add (false);
					}
					if (int.Parse (mystring2 [3].Trim ()) > 0) {
						s.ABDiaOn.Add (true);
					} else {
						s.ABDiaOn.Add (false);
					}
				}
			}
		}

		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			// Number of BLCs ?
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Only the count is checked, against View.NBLCSize0, using a separate if rather than
			// else-if. Each tag is a whole trimmed line with no split, so a tag may contain
			// commas.
			s.NBLCs = int.Parse (strline.Trim ());
			if (s.NBLCs > View.NBLCSize0) {
				s.txtAlert.text = "too many basic load cases, not applicable";
				s.AlertPanel.SetActive (true);
				strReader = null;
				s = null;
				return;
			}
			if (s.NBLCs > 0) {
				for (int i = 0; i < s.NBLCs; i++) {
					strline = strReader.ReadLine ();
					s.BLCTag [i] = strline.Trim ();
				}
			}

			// Number of Joint Loads ?
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Each joint load references a joint, a load case and a direction by integer before
			// its value.
			s.NJLoads = int.Parse (strline.Trim ());
			if (s.NJLoads > 0) {
				for (int i = 0; i < s.NJLoads; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.JLJoint.Add (int.Parse (mystring [0].Trim ()));
					s.JLBLC.Add (int.Parse (mystring [1].Trim ()));
					s.JLDirect.Add (int.Parse (mystring [2].Trim ()));
					s.JLValue.Add (float.Parse (mystring [3].Trim ()));
					// maxJLValue keeps the largest absolute load value, starting from its value
					// before the call. Values -12 and 5 leave it at 12 if it started lower.
					// JLValue[i] reads the entry just added only when the list was empty on entry.
					if (s.maxJLValue < Mathf.Abs (s.JLValue [i])) {
						s.maxJLValue = Mathf.Abs (s.JLValue [i]);
					}
					ii = int.Parse (mystring [4].Trim ());
					s.JLID.Add (ii);
					if (ii > s.maxJLID) {
						s.maxJLID = ii;
					}

					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelJL.Add (ii);
						s.JLSelect.Add (true);
					} else {
						s.JLSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.JLOn.Add (true);
					} else {
						s.JLOn.Add (false);
					}
				}
			}

			// Number of Member Loads ?
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Member loads follow the joint load pattern, with a distance in column 4 and the ID
			// in column 5. maxCLValue is tracked in the same way.
			s.NCLoads = int.Parse (strline.Trim ());
			if (s.NCLoads > 0) {
				for (int i = 0; i < s.NCLoads; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.CLMember.Add (int.Parse (mystring [0].Trim ()));
					s.CLBLC.Add (int.Parse (mystring [1].Trim ()));
					s.CLDirect.Add (int.Parse (mystring [2].Trim ()));
					s.CLValue.Add (float.Parse (mystring [3].Trim ()));
					s.CLDist.Add (float.Parse (mystring [4].Trim ()));
					if (s.maxCLValue < Mathf.Abs (s.CLValue [i])) {
						s.maxCLValue = Mathf.Abs (s.CLValue [i]);
					}
					ii = int.Parse (mystring [5].Trim ());
					s.CLID.Add (ii);
					if (ii > s.maxCLID) {
						s.maxCLID = ii;
					}
					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelCL.Add (ii);
						s.CLSelect.Add (true);
					} else {
						s.CLSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.CLOn.Add (true);
					} else {
						s.CLOn.Add (false);
					}
				}
			}

			// Number of Distributed Loads ?
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			s.NDLoads = int.Parse (strline.Trim ());
			if (s.NDLoads > 0) {
				for (int i = 0; i < s.NDLoads; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.DLMember.Add (int.Parse (mystring [0].Trim ()));
					s.DLBLC.Add (int.Parse (mystring [1].Trim ()));
					s.DLDirect.Add (int.Parse (mystring [2].Trim ()));
					s.DLValue1.Add (float.Parse (mystring [3].Trim ()));
					s.DLDist1.Add (float.Parse (mystring [4].Trim ()));
					s.DLValue2.Add (float.Parse (mystring [5].Trim ()));
					s.DLDist2.Add (float.Parse (mystring [6].Trim ()));
					// Both end values are compared, so maxDLValue becomes the largest absolute
					// value at either end across all rows. Rows (3, -8) and (6, 2) give 8, for
					// example.
					if (s.maxDLValue < Mathf.Abs (s.DLValue1 [i])) {
						s.maxDLValue = Mathf.Abs (s.DLValue1 [i]);
					}
					if (s.maxDLValue < Mathf.Abs (s.DLValue2 [i])) {
						s.maxDLValue = Mathf.Abs (s.DLValue2 [i]);
					}
					ii = int.Parse (mystring [7].Trim ());
					s.DLID.Add (ii);
					if (ii > s.maxDLID) {
						s.maxDLID = ii;
					}
					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelDL.Add (ii);
						s.DLSelect.Add (true);
					} else {
						s.DLSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.DLOn.Add (true);
					} else {
						s.DLOn.Add (false);
					}
				}
			}

			// Number of Surface Loads ?
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Surface loads reference a plate number in column 0. maxSLValue is tracked with the
			// same absolute-value rule, and the ID is in column 4.
			s.NSLoads = int.Parse (strline.Trim ());

			if (s.NSLoads > 0) {
				for (int i = 0; i < s.NSLoads; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.SLPlate.Add (int.Parse (mystring [0].Trim ()));
					s.SLBLC.Add (int.Parse (mystring [1].Trim ()));
					s.SLDirect.Add (int.Parse (mystring [2].Trim ()));
					s.SLValue.Add (float.Parse (mystring [3].Trim ()));
					if (s.maxSLValue < Mathf.Abs (s.SLValue [i])) {
						s.maxSLValue = Mathf.Abs (s.SLValue [i]);
					}
					ii = int.Parse (mystring [4].Trim ());
					s.SLID.Add (ii);
					if (ii > s.maxSLID) {
						s.maxSLID = ii;
					}
					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelSL.Add (ii);
						s.SLSelect.Add (true);
					} else {
						s.SLSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.SLOn.Add (true);
					} else {
						s.SLOn.Add (false);
					}
				}
			}
		}

		// Number of Web Plates ?
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			// GetPoints is fetched once and used for both recompute passes and for every knuckle
			// in this block.
			GetPoints get = GameObject.Find ("Main Camera").GetComponent<GetPoints> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Each web plate is a single line with six fields. There is no ID column, no flag row
			// and no maximum to track.
			s.NWPs = int.Parse (strline.Trim ());
			if (s.NWPs > 0) {
				for (int i = 0; i < s.NWPs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.WPMember.Add (int.Parse (mystring [0].Trim ()));
					s.WPEnd.Add (int.Parse (mystring [1].Trim ()));
					s.WPJoint.Add (int.Parse (mystring [2].Trim ()));
					s.WPX.Add (float.Parse (mystring [3].Trim ()));
					s.WPY.Add (float.Parse (mystring [4].Trim ()));
					s.WPZ.Add (float.Parse (mystring [5].Trim ()));
				}
			}

			// Second pass over members and misc plates, run now that web plate data is in the
			// lists. Like the first pass, it passes stored IDs (MemID, MPID) rather than row
			// positions.
			if (s.NMembers > 0) {
				for (int i = 0; i < s.NMembers; i++) {
					get.GetMXYZ (s.MemID [i]);
				}
			}

			if (s.NMiscPlates > 0) {
				for (int i = 0; i < s.NMiscPlates; i++) {
					get.GetMiscPXYZ (s.MPID [i]);
				}
			}

			// Number of Knuckles ?
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			s.NKTs = int.Parse (strline.Trim ());
			// Each knuckle row holds two points, an origin, three angles and a length, with the ID
			// in column 17. It is followed by a two-flag row.
			if (s.NKTs > 0) {
				for (int i = 0; i < s.NKTs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.KTMatType.Add (int.Parse (mystring [0].Trim ()));
					s.KTType.Add (int.Parse (mystring [1].Trim ()));
					s.KTWidth.Add (float.Parse (mystring [2].Trim ()));
					s.KTThk.Add (float.Parse (mystring [3].Trim ()));
					s.KTX1.Add (float.Parse (mystring [4].Trim ()));
					s.KTY1.Add (float.Parse (mystring [5].Trim ()));
					s.KTZ1.Add (float.Parse (mystring [6].Trim ()));
					s.KTX2.Add (float.Parse (mystring [7].Trim ()));
					s.KTY2.Add (float.Parse (mystring [8].Trim ()));
					s.KTZ2.Add (float.Parse (mystring [9].Trim ()));
					s.KTX0.Add (float.Parse (mystring [10].Trim ()));
					s.KTY0.Add (float.Parse (mystring [11].Trim ()));
					s.KTZ0.Add (float.Parse (mystring [12].Trim ()));
					s.KTAngx.Add (float.Parse (mystring [13].Trim ()));
					s.KTAngy.Add (float.Parse (mystring [14].Trim ()));
					s.KTAngz.Add (float.Parse (mystring [15].Trim ()));
					s.KTLen0.Add (float.Parse (mystring [16].Trim ()));
					ii = int.Parse (mystring [17].Trim ());
					s.KTID.Add (ii);
					if (ii > s.maxKTID) {
						s.maxKTID = ii;
					}
					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelKT.Add (ii);
						s.KTSelect.Add (true);
					} else {
						s.KTSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.KTOn.Add (true);
					} else {
						s.KTOn.Add (false);
					}
					// Runs once per knuckle, after that knuckle's data and flags are stored.
					get.GetKTXYZ (ii);
				}
			}
			get = null;
		}

		// Number of Hole Types ?
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			s.NHoleTypes = int.Parse (strline.Trim ());
			// Hole types are written by index and capped by View.NHoleTypeSize0.
			if (s.NHoleTypes > View.NHoleTypeSize0) {
				s.txtAlert.text = "too many hole types, not applicable";
				s.AlertPanel.SetActive (true);
				strReader = null;
				s = null;
				return;
			} else if (s.NHoleTypes > 0) {
				for (int i = 0; i < s.NHoleTypes; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.HoleL [i] = float.Parse (mystring [0].Trim ());
					s.HoleW [i] = float.Parse (mystring [1].Trim ());
				}
			}

			// Number of Holes ?
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			s.NHoles = int.Parse (strline.Trim ());
			// Each hole references a misc plate in column 1, carries a string field in column 6
			// and has its ID in column 7. It is followed by a three-flag row.
			if (s.NHoles > 0) {
				for (int i = 0; i < s.NHoles; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.HoleType.Add (int.Parse (mystring [0].Trim ()));
					s.HoleMP.Add (int.Parse (mystring [1].Trim ()));
					s.HoleFW.Add (int.Parse (mystring [2].Trim ()));
					s.HoleAngle.Add (float.Parse (mystring [3].Trim ()));
					s.HoleX.Add (float.Parse (mystring [4].Trim ()));
					s.HoleZ.Add (float.Parse (mystring [5].Trim ()));
					s.GHole.Add (mystring [6].Trim ());
					ii = int.Parse (mystring [7].Trim ());
					s.HoleID.Add (ii);
					if (ii > s.maxHoleID) {
						s.maxHoleID = ii;
					}
					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelHole.Add (ii);
						s.HoleSelect.Add (true);
					} else {
						s.HoleSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.HoleOn.Add (true);
					} else {							
						s.HoleOn.Add (false);
					}
					if (int.Parse (mystring2 [2].Trim ()) > 0) {
						s.HoleTypeOn.Add (true);
					} else {
						s.HoleTypeOn.Add (false);
					}
					// Zero vectors reserve this hole's position in HoleP1 and HoleP2 before
					// GetHoleXYZ is called with its ID. GetPoints is looked up again for each hole
					// instead of being reused.
					s.HoleP1.Add (Vector3.zero);
					s.HoleP2.Add (Vector3.zero);
					GameObject.Find ("Main Camera").GetComponent<GetPoints>().GetHoleXYZ (ii);
				}
			}

			// Number of Single Anchor Bolt ?
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Each single bolt row holds two points, a diameter, a color, a string field and the
			// ID in column 10. It is followed by three flags.
			s.NSBolts = int.Parse (strline.Trim ());
			if (s.NSBolts > 0) {
				for (int i = 0; i < s.NSBolts; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.MatTypeSB.Add (int.Parse (mystring [0].Trim ()));
					s.SBX1.Add (float.Parse (mystring [1].Trim ()));
					s.SBY1.Add (float.Parse (mystring [2].Trim ()));
					s.SBZ1.Add (float.Parse (mystring [3].Trim ()));
					s.SBX2.Add (float.Parse (mystring [4].Trim ()));
					s.SBY2.Add (float.Parse (mystring [5].Trim ()));
					s.SBZ2.Add (float.Parse (mystring [6].Trim ()));
					s.SBdb.Add (float.Parse (mystring [7].Trim ()));
					s.SBColor.Add (int.Parse (mystring [8].Trim ()));
					s.GSBolt.Add (mystring [9].Trim ());
					ii = int.Parse (mystring [10].Trim ());
					s.SBID.Add (ii);
					if (ii > s.maxSBID) {
						s.maxSBID = ii;
					}
					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelSB.Add (ii);
						s.SBSelect.Add (true);
					} else {
						s.SBSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.SBOn.Add (true);
					} else {
						s.SBOn.Add (false);
					}
					if (int.Parse (mystring2 [2].Trim ()) > 0) {
						s.SBDiaOn.Add (true);
					} else {
						s.SBDiaOn.Add (false);
					}
				}
			}

			// Number of Welds ?
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Each weld row holds a material, a type, two points, size, angle and face before the
			// flag columns.
			s.NWelds = int.Parse (strline.Trim ());
			if (s.NWelds > 0) {
				for (int i = 0; i < s.NWelds; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.MatTypeWeld.Add (int.Parse (mystring [0].Trim ()));
					s.WeldType.Add (int.Parse (mystring [1].Trim ()));
					s.WeldX1.Add (float.Parse (mystring [2].Trim ()));
					s.WeldY1.Add (float.Parse (mystring [3].Trim ()));
					s.WeldZ1.Add (float.Parse (mystring [4].Trim ()));
					s.WeldX2.Add (float.Parse (mystring [5].Trim ()));
					s.WeldY2.Add (float.Parse (mystring [6].Trim ()));
					s.WeldZ2.Add (float.Parse (mystring [7].Trim ()));
					s.WeldSize.Add (float.Parse (mystring [8].Trim ()));
					s.WeldAng.Add (float.Parse (mystring [9].Trim ()));
					s.WeldFace.Add (int.Parse (mystring [10].Trim ()));
					// Unlike most items, welds keep four positive-means-true flags inside the data
					// row (columns 11 to 14). After them come color, a string field and the ID in
					// column 17, and the separate flag row adds three more flags.
					if (int.Parse (mystring [11].Trim ()) > 0) {
						s.WeldDouble.Add (true);
					} else {
						s.WeldDouble.Add (false);
					}
					if(int.Parse (mystring [12].Trim ()) > 0) {
						s.WeldBack.Add (true);
					} else {
						s.WeldBack.Add (false);
					}
					if(int.Parse (mystring [13].Trim ()) > 0) {
						s.WeldRound.Add (true);
					} else {
						s.WeldRound.Add (false);
					}
					if(int.Parse (mystring [14].Trim ()) > 0) {
						s.WeldField.Add (true);
					} else {
						s.WeldField.Add (false);
					}
					s.WeldColor.Add (int.Parse (mystring [15].Trim ()));
					s.GWeld.Add (mystring [16].Trim ());
					ii = int.Parse (mystring [17].Trim ());
					s.WeldID.Add (ii);
					if (ii > s.maxWeldID) {
						s.maxWeldID = ii;
					}
					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelWeld.Add (ii);
						s.WeldSelect.Add (true);
					} else {
						s.WeldSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.WeldOn.Add (true);
					} else {
						s.WeldOn.Add (false);
					}
					if (int.Parse (mystring2 [2].Trim ()) > 0) {
						s.WeldSizeOn.Add (true);
					} else {
						s.WeldSizeOn.Add (false);
					}
				}
			}

			// Number of WSymbols ?
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Each weld symbol row holds an integer, a plane string, two points and the ID in
			// column 8, followed by a two-flag row.
			s.NWSymbols = int.Parse (strline.Trim ());
			if (s.NWSymbols > 0) {
				for (int i = 0; i < s.NWSymbols; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					s.WSNum.Add (int.Parse (mystring [0].Trim ()));
					s.WSPlane.Add (mystring [1].Trim ());
					s.WSX1.Add (float.Parse (mystring [2].Trim ()));
					s.WSY1.Add (float.Parse (mystring [3].Trim ()));
					s.WSZ1.Add (float.Parse (mystring [4].Trim ()));
					s.WSX2.Add (float.Parse (mystring [5].Trim ()));
					s.WSY2.Add (float.Parse (mystring [6].Trim ()));
					s.WSZ2.Add (float.Parse (mystring [7].Trim ()));
					ii = int.Parse (mystring [8].Trim ());
					s.WSID.Add (ii);
					if (ii > s.maxWSID) {
						s.maxWSID = ii;
					}
					strline = strReader.ReadLine ();
					mystring2 = strline.Split (new string[] {","}, 0);
					if (int.Parse (mystring2 [0].Trim ()) > 0) {
						s.SelWS.Add (ii);
						s.WSSelect.Add (true);
					} else {
						s.WSSelect.Add (false);
					}
					if (int.Parse (mystring2 [1].Trim ()) > 0) {
						s.WSOn.Add (true);
					} else {
						s.WSOn.Add (false);
					}
				}
			}
		}

		// Number of Web Plate Stiffeners ?
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			// From here on each block writes into its own component on the Main Camera object
			// instead of into View.
			Stiffener stiff = GameObject.Find ("Main Camera").GetComponent<Stiffener>();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Each stiffener is one line with its ID in column 8. There is no flag row and no
			// selection list.
			stiff.NStiffs = int.Parse (strline.Trim ());
			if (stiff.NStiffs > 0) {
				for (int i = 0; i < stiff.NStiffs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					stiff.StiffSides.Add (int.Parse (mystring [0].Trim ()));
					stiff.StiffMat.Add (int.Parse (mystring [1].Trim ()));
					stiff.StiffThk.Add (float.Parse (mystring [2].Trim ()));
					stiff.StiffMember.Add (int.Parse (mystring [3].Trim ()));
					stiff.StiffLoc.Add (float.Parse (mystring [4].Trim ()));
					stiff.StiffMatWeld.Add (int.Parse (mystring [5].Trim ()));
					stiff.Stiffw1.Add (float.Parse (mystring [6].Trim ()));
					stiff.Stiffw2.Add (float.Parse (mystring [7].Trim ()));
					ii = int.Parse (mystring [8].Trim ());
					stiff.StiffID.Add (ii);
					if (ii > stiff.maxStiffID) {
						stiff.maxStiffID = ii;
					}
				}
			}
			stiff = null;
		}

		// Bolted Moment Connections
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			BoltMC bmc = GameObject.Find ("Main Camera").GetComponent<BoltMC> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			bmc.NBMCs = int.Parse (strline.Trim ());
			// The count is stored both on the component and in the static BoltMC.NBMCsL. Each
			// connection and bracing block that follows repeats this pair for its own type.
			BoltMC.NBMCsL = bmc.NBMCs;
			// Bolted moment connection rows have 25 columns, the last being the ID in column 24,
			// and no flag row.
			if (bmc.NBMCs > 0) {
				for (int i = 0; i < bmc.NBMCs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					bmc.BMCMatBolt.Add (int.Parse (mystring [0].Trim ()));
					bmc.BMCMatPL.Add (int.Parse (mystring [1].Trim ()));
					bmc.BMCMatWeld.Add (int.Parse (mystring [2].Trim ()));
					bmc.BMCdb.Add (float.Parse (mystring [3].Trim ()));
					bmc.BMCg.Add (float.Parse (mystring [4].Trim ()));
					bmc.BMCp.Add (float.Parse (mystring [5].Trim ()));
					bmc.BMCSi.Add (float.Parse (mystring [6].Trim ()));
					bmc.BMCni.Add (int.Parse (mystring [7].Trim ()));
					bmc.BMCSu.Add (float.Parse (mystring [8].Trim ()));
					bmc.BMCSL.Add (float.Parse (mystring [9].Trim ()));
					bmc.BMCXe.Add (float.Parse (mystring [10].Trim ()));
					bmc.BMCZe.Add (float.Parse (mystring [11].Trim ()));
					bmc.BMCte.Add (float.Parse (mystring [12].Trim ()));
					bmc.BMCw1.Add (float.Parse (mystring [13].Trim ()));
					bmc.BMCw2.Add (float.Parse (mystring [14].Trim ()));
					bmc.BMCts.Add (float.Parse (mystring [15].Trim ()));
					bmc.BMCw3.Add (float.Parse (mystring [16].Trim ()));
					bmc.BMCw4.Add (float.Parse (mystring [17].Trim ()));
					bmc.BMCtd.Add (float.Parse (mystring [18].Trim ()));
					bmc.BMCBeam.Add (int.Parse (mystring [19].Trim ()));
					bmc.BMCColumn.Add (int.Parse (mystring [20].Trim ()));
					bmc.BMCEnd.Add (int.Parse (mystring [21].Trim ()));
					bmc.BMCSPL.Add (int.Parse (mystring [22].Trim ()));
					bmc.BMCDPL.Add (int.Parse (mystring [23].Trim ()));
					ii = int.Parse (mystring [24].Trim ());
					bmc.BMCID.Add (ii);
					if (ii > bmc.maxBMCID) {
						bmc.maxBMCID = ii;
					}
				}
			}
			bmc = null;
		}

		// Welded Moment Connections
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			WeldMC wmc = GameObject.Find ("Main Camera").GetComponent<WeldMC> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			wmc.NWMCs = int.Parse (strline.Trim ());
			WeldMC.NWMCsL = wmc.NWMCs;
			if (wmc.NWMCs > 0) {
				for (int i = 0; i < wmc.NWMCs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					wmc.WMCMatPL.Add (int.Parse (mystring [0].Trim ()));
					wmc.WMCMatWeld.Add (int.Parse (mystring [1].Trim ()));
					wmc.WMCw2.Add (float.Parse (mystring [2].Trim ()));
					wmc.WMCts.Add (float.Parse (mystring [3].Trim ()));
					wmc.WMCw3.Add (float.Parse (mystring [4].Trim ()));
					wmc.WMCw4.Add (float.Parse (mystring [5].Trim ()));
					wmc.WMCtd.Add (float.Parse (mystring [6].Trim ()));
					wmc.WMCBeam.Add (int.Parse (mystring [7].Trim ()));
					wmc.WMCColumn.Add (int.Parse (mystring [8].Trim ()));
					wmc.WMCEnd.Add (int.Parse (mystring [9].Trim ()));
					wmc.WMCSPL.Add (int.Parse (mystring [10].Trim ()));
					wmc.WMCDPL.Add (int.Parse (mystring [11].Trim ()));
					ii = int.Parse (mystring [12].Trim ());
					wmc.WMCID.Add (ii);
					if (ii > wmc.maxWMCID) {
						wmc.maxWMCID = ii;
					}
				}
			}
			wmc = null;
		}

		// End-Plate Connections
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			EndPL endpl = GameObject.Find ("Main Camera").GetComponent<EndPL> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// End-plate counts go into the component and into the static EndPL.NEndPLsL, as in the
			// other connection blocks.
			endpl.NEndPLs = int.Parse (strline.Trim ());
			EndPL.NEndPLsL = endpl.NEndPLs;
			if (endpl.NEndPLs > 0) {
				for (int i = 0; i < endpl.NEndPLs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					endpl.EndPLMatBolt.Add (int.Parse (mystring [0].Trim ()));
					endpl.EndPLMatPL.Add (int.Parse (mystring [1].Trim ()));
					endpl.EndPLMatWeld.Add (int.Parse (mystring [2].Trim ()));
					endpl.EndPLdb.Add (float.Parse (mystring [3].Trim ()));
					endpl.EndPLg.Add (float.Parse (mystring [4].Trim ()));
					endpl.EndPLp.Add (float.Parse (mystring [5].Trim ()));
					endpl.EndPLn.Add (int.Parse (mystring [6].Trim ()));
					endpl.EndPLXe.Add (float.Parse (mystring [7].Trim ()));
					endpl.EndPLZe.Add (float.Parse (mystring [8].Trim ()));
					endpl.EndPLte.Add (float.Parse (mystring [9].Trim ()));
					endpl.EndPLw1.Add (float.Parse (mystring [10].Trim ()));
					endpl.EndPLev.Add (float.Parse (mystring [11].Trim ()));
					endpl.EndPLBeam.Add (int.Parse (mystring [12].Trim ()));
					endpl.EndPLColumn.Add (int.Parse (mystring [13].Trim ()));
					endpl.EndPLEnd.Add (int.Parse (mystring [14].Trim ()));
					endpl.EndPLBolted.Add (int.Parse (mystring [15].Trim ()));
					// For V7.2, V7.3 and V8 headers, an extra column 17 comes after the ID. Other
					// V7 headers have no such column and Ended defaults to 35.
					if (strhead.Contains ("V7.2") || strhead.Contains ("V7.3") || strhead.Contains ("V8")) {
						endpl.Ended.Add (float.Parse (mystring [17].Trim ()));
					} else {
						endpl.Ended.Add (35f);
					}
					// The ID stays in column 16 whatever the version. That keeps older and newer
					// rows aligned up to this point.
					ii = int.Parse (mystring [16].Trim ());
					endpl.EndPLID.Add (ii);
					if (ii > endpl.maxEndPLID) {
						endpl.maxEndPLID = ii;
					}
				}
			}
			endpl = null;
		}

		// Shear Tab Connections
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			ShearTab stab = GameObject.Find ("Main Camera").GetComponent<ShearTab> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			stab.NSTabs = int.Parse (strline.Trim ());
			ShearTab.NStabsL = stab.NSTabs;
			if (stab.NSTabs > 0) {
				for (int i = 0; i < stab.NSTabs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					stab.STabMatBolt.Add (int.Parse (mystring [0].Trim ()));
					stab.STabMatPL.Add (int.Parse (mystring [1].Trim ()));
					stab.STabMatWeld.Add (int.Parse (mystring [2].Trim ()));
					stab.STabSide.Add (int.Parse (mystring [3].Trim ()));
					stab.STabdb.Add (float.Parse (mystring [4].Trim ()));
					stab.STabg.Add (float.Parse (mystring [5].Trim ()));
					stab.STabp.Add (float.Parse (mystring [6].Trim ()));
					stab.STaba.Add (float.Parse (mystring [7].Trim ()));
					stab.STabn.Add (int.Parse (mystring [8].Trim ()));
					stab.STabXe.Add (float.Parse (mystring [9].Trim ()));
					stab.STabZe.Add (float.Parse (mystring [10].Trim ()));
					stab.STabte.Add (float.Parse (mystring [11].Trim ()));
					stab.STabev.Add (float.Parse (mystring [12].Trim ()));
					stab.STabw0.Add (float.Parse (mystring [13].Trim ()));
					stab.STabBeam.Add (int.Parse (mystring [14].Trim ()));
					stab.STabColumn.Add (int.Parse (mystring [15].Trim ()));
					stab.STabEnd.Add (int.Parse (mystring [16].Trim ()));
					stab.STabBolted.Add (int.Parse (mystring [17].Trim ()));
					// V7.3 and V8 rows carry three more columns after the ID, numbered 19 to 21.
					// Other V7 headers default them to 0, 35 and 10.
					if (strhead.Contains ("V7.3") || strhead.Contains ("V8")) {
						stab.STabCPlate.Add (int.Parse (mystring [19].Trim ()));
						stab.STabLeh.Add (float.Parse (mystring [20].Trim ()));
						stab.STabts.Add (float.Parse (mystring [21].Trim ()));
					} else {
						stab.STabCPlate.Add (0);
						stab.STabLeh.Add (35f);
						stab.STabts.Add (10f);
					}

					// The shear tab ID is column 18 in every V7 and V8 layout.
					ii = int.Parse (mystring [18].Trim ());
					stab.STabID.Add (ii);
					if (ii > stab.maxSTabID) {
						stab.maxSTabID = ii;
					}
				}
			}
			stab = null;
		}

		// Single Shear Tab Connections
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			SESTab sstab = GameObject.Find ("Main Camera").GetComponent<SESTab> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Single shear tab rows have 20 columns with the ID last in column 19. The count is
			// also copied to SESTab.NSESTabsL.
			sstab.NSESTabs = int.Parse (strline.Trim ());
			SESTab.NSESTabsL = sstab.NSESTabs;
			if (sstab.NSESTabs > 0) {
				for (int i = 0; i < sstab.NSESTabs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					sstab.SESTabMatBolt.Add (int.Parse (mystring [0].Trim ()));
					sstab.SESTabMatPL.Add (int.Parse (mystring [1].Trim ()));
					sstab.SESTabMatWeld.Add (int.Parse (mystring [2].Trim ()));
					sstab.SESTabSide.Add (int.Parse (mystring [3].Trim ()));
					sstab.SESTabdb.Add (float.Parse (mystring [4].Trim ()));
					sstab.SESTabg.Add (float.Parse (mystring [5].Trim ()));
					sstab.SESTabp.Add (float.Parse (mystring [6].Trim ()));
					sstab.SESTaba.Add (float.Parse (mystring [7].Trim ()));
					sstab.SESTabn.Add (int.Parse (mystring [8].Trim ()));
					sstab.SESTabXe.Add (float.Parse (mystring [9].Trim ()));
					sstab.SESTabZe.Add (float.Parse (mystring [10].Trim ()));
					sstab.SESTabte.Add (float.Parse (mystring [11].Trim ()));
					sstab.SESTabev.Add (float.Parse (mystring [12].Trim ()));
					sstab.SESTabw0.Add (float.Parse (mystring [13].Trim ()));
					sstab.SESTabBeam.Add (int.Parse (mystring [14].Trim ()));
					sstab.SESTabMCType.Add (int.Parse (mystring [15].Trim ()));
					sstab.SESTabMCNum.Add (int.Parse (mystring [16].Trim ()));
					sstab.SESTabEnd.Add (int.Parse (mystring [17].Trim ()));
					sstab.SESTabBolted.Add (int.Parse (mystring [18].Trim ()));

					ii = int.Parse (mystring [19].Trim ());
					sstab.SESTID.Add (ii);
					if (ii > sstab.maxSESTID) {
						sstab.maxSESTID = ii;
					}
				}
			}
			sstab = null;
		}

		// Single Clip Angle Connections
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			ClipAngle ca = GameObject.Find ("Main Camera").GetComponent<ClipAngle> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Clip angle rows have 18 columns with the ID in column 17. The count is also copied
			// to ClipAngle.NCAnglesL.
			ca.NCAngles = int.Parse (strline.Trim ());
			ClipAngle.NCAnglesL = ca.NCAngles;
			if (ca.NCAngles > 0) {
				for (int i = 0; i < ca.NCAngles; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					ca.CASection.Add (int.Parse (mystring [0].Trim ()));
					ca.CAMatBolt.Add (int.Parse (mystring [1].Trim ()));
					ca.CAMatWeld.Add (int.Parse (mystring [2].Trim ()));
					ca.CASide.Add (int.Parse (mystring [3].Trim ()));
					ca.CABWType.Add (int.Parse (mystring [4].Trim ()));
					ca.CALong.Add (int.Parse (mystring [5].Trim ()));
					ca.CAdb.Add (float.Parse (mystring [6].Trim ()));
					ca.CAg1.Add (float.Parse (mystring [7].Trim ()));
					ca.CAp.Add (float.Parse (mystring [8].Trim ()));
					ca.CAg2.Add (float.Parse (mystring [9].Trim ()));
					ca.CAn.Add (int.Parse (mystring [10].Trim ()));
					ca.CAZe.Add (float.Parse (mystring [11].Trim ()));
					ca.CAev.Add (float.Parse (mystring [12].Trim ()));
					ca.CAw0.Add (float.Parse (mystring [13].Trim ()));
					ca.CABeam.Add (int.Parse (mystring [14].Trim ()));
					ca.CAColumn.Add (int.Parse (mystring [15].Trim ()));
					ca.CAEnd.Add (int.Parse (mystring [16].Trim ()));
					ii = int.Parse (mystring [17].Trim ());
					ca.CAID.Add (ii);
					if (ii > ca.maxCAID) {
						ca.maxCAID = ii;
					}
				}
			}
			ca = null;
		}

		// Bolted Cover Plate Splices
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			CPSplice cps = GameObject.Find ("Main Camera").GetComponent<CPSplice> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Cover plate splice rows have 23 columns with the ID in column 22. The count is also
			// copied to CPSplice.NCPSplicesL.
			cps.NCPSplices = int.Parse (strline.Trim ());
			CPSplice.NCPSplicesL = cps.NCPSplices;
			if (cps.NCPSplices > 0) {
				for (int i = 0; i < cps.NCPSplices; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					cps.CPSMatBolt.Add (int.Parse (mystring [0].Trim ()));
					cps.CPSMatPL.Add (int.Parse (mystring [1].Trim ()));
					cps.CPSSide.Add (int.Parse (mystring [2].Trim ()));
					cps.CPSdb.Add (float.Parse (mystring [3].Trim ()));
					cps.CPSgf.Add (float.Parse (mystring [4].Trim ()));
					cps.CPSpf.Add (float.Parse (mystring [5].Trim ()));
					cps.CPSrf.Add (int.Parse (mystring [6].Trim ()));
					cps.CPSgb.Add (float.Parse (mystring [7].Trim ()));
					cps.CPSpb.Add (float.Parse (mystring [8].Trim ()));
					cps.CPSrb.Add (int.Parse (mystring [9].Trim ()));
					cps.CPScb.Add (int.Parse (mystring [10].Trim ()));
					cps.CPSwf.Add (float.Parse (mystring [11].Trim ()));
					cps.CPSLf.Add (float.Parse (mystring [12].Trim ()));
					cps.CPStf.Add (float.Parse (mystring [13].Trim ()));
					cps.CPSwb.Add (float.Parse (mystring [14].Trim ()));
					cps.CPSLb.Add (float.Parse (mystring [15].Trim ()));
					cps.CPStb.Add (float.Parse (mystring [16].Trim ()));
					cps.CPSe0.Add (float.Parse (mystring [17].Trim ()));
					cps.CPSShim.Add (float.Parse (mystring [18].Trim ()));
					cps.CPSBeam1.Add (int.Parse (mystring [19].Trim ()));
					cps.CPSBeam2.Add (int.Parse (mystring [20].Trim ()));
					cps.CPSEnd.Add (int.Parse (mystring [21].Trim ()));
					ii = int.Parse (mystring [22].Trim ());
					cps.CPSID.Add (ii);
					if (ii > cps.maxCPSID) {
						cps.maxCPSID = ii;
					}
				}
			}
			cps = null;
		}

		// End-Plate Splices
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			EPSplice eps = GameObject.Find ("Main Camera").GetComponent<EPSplice> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// End-plate splice rows also have 23 columns with the ID in column 22. The count is
			// also copied to EPSplice.NEPSplicesL.
			eps.NEPSplices = int.Parse (strline.Trim ());
			EPSplice.NEPSplicesL = eps.NEPSplices;
			if (eps.NEPSplices > 0) {
				for (int i = 0; i < eps.NEPSplices; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					eps.EPSMatBolt.Add (int.Parse (mystring [0].Trim ()));
					eps.EPSMatPL.Add (int.Parse (mystring [1].Trim ()));
					eps.EPSwp.Add (float.Parse (mystring [2].Trim ()));
					eps.EPSLp.Add (float.Parse (mystring [3].Trim ()));
					eps.EPStp.Add (float.Parse (mystring [4].Trim ()));
					eps.EPSdb.Add (float.Parse (mystring [5].Trim ()));
					eps.EPSg.Add (float.Parse (mystring [6].Trim ()));
					eps.EPSp.Add (float.Parse (mystring [7].Trim ()));
					eps.EPSCol.Add (int.Parse (mystring [8].Trim ()));
					eps.EPSp0.Add (float.Parse (mystring [9].Trim ()));
					eps.EPSRow.Add (int.Parse (mystring [10].Trim ()));
					eps.EPSCut.Add (int.Parse (mystring [11].Trim ()));
					eps.EPSLh.Add (float.Parse (mystring [12].Trim ()));
					eps.EPSwh.Add (float.Parse (mystring [13].Trim ()));
					eps.EPSStiff.Add (int.Parse (mystring [14].Trim ()));
					eps.EPShs.Add (float.Parse (mystring [15].Trim ()));
					eps.EPSts.Add (float.Parse (mystring [16].Trim ()));
					eps.EPSs1.Add (float.Parse (mystring [17].Trim ()));
					eps.EPSBeam1.Add (int.Parse (mystring [18].Trim ()));
					eps.EPSBeam2.Add (int.Parse (mystring [19].Trim ()));
					eps.EPSEnd1.Add (int.Parse (mystring [20].Trim ()));
					eps.EPSEnd2.Add (int.Parse (mystring [21].Trim ()));
					ii = int.Parse (mystring [22].Trim ());
					eps.EPSID.Add (ii);
					if (ii > eps.maxEPSID) {
						eps.maxEPSID = ii;
					}
				}
			}
			eps = null;
		}

		// Base Plates
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			BasePL bpl = GameObject.Find ("Main Camera").GetComponent<BasePL>();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Base plate rows have 26 columns with the ID in column 25. The count is also copied
			// to BasePL.NBasePLsL.
			bpl.NBasePLs = int.Parse (strline.Trim ());
			BasePL.NBasePLsL = bpl.NBasePLs;
			if (bpl.NBasePLs > 0) {
				for (int i = 0; i < bpl.NBasePLs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					bpl.BPLMatBolt.Add (int.Parse (mystring [0].Trim ()));
					bpl.BPLMatPL.Add (int.Parse (mystring [1].Trim ()));
					bpl.BPLMatWeld.Add (int.Parse (mystring [2].Trim ()));
					bpl.BPLLx.Add (float.Parse (mystring [3].Trim ()));
					bpl.BPLLy.Add (float.Parse (mystring [4].Trim ()));
					bpl.BPLtp.Add (float.Parse (mystring [5].Trim ()));
					bpl.BPLex.Add (float.Parse (mystring [6].Trim ()));
					bpl.BPLey.Add (float.Parse (mystring [7].Trim ()));
					bpl.BPLwf.Add (float.Parse (mystring [8].Trim ()));
					bpl.BPLwb.Add (float.Parse (mystring [9].Trim ()));
					bpl.BPLAB.Add (int.Parse (mystring [10].Trim ()));
					bpl.BPLdb.Add (float.Parse (mystring [11].Trim ()));
					bpl.BPLdh.Add (float.Parse (mystring [12].Trim ()));

					bpl.BPLSx.Add (float.Parse (mystring [13].Trim ()));
					bpl.BPLSy.Add (float.Parse (mystring [14].Trim ()));
					bpl.BPLnx.Add (int.Parse (mystring [15].Trim ()));
					bpl.BPLny.Add (int.Parse (mystring [16].Trim ()));
					bpl.BPLhj.Add (float.Parse (mystring [17].Trim ()));
					bpl.BPLhg.Add (float.Parse (mystring [18].Trim ()));
					bpl.BPLhe.Add (float.Parse (mystring [19].Trim ()));
					bpl.BPLfc1.Add (float.Parse (mystring [20].Trim ()));

					bpl.BPLCx.Add (float.Parse (mystring [21].Trim ()));
					bpl.BPLCy.Add (float.Parse (mystring [22].Trim ()));
					bpl.BPLBeam.Add (int.Parse (mystring [23].Trim ()));
					bpl.BPLEnd.Add (int.Parse (mystring [24].Trim ()));
					ii = int.Parse (mystring [25].Trim ());
					bpl.BPLID.Add (ii);
					if (ii > bpl.maxBPLID) {
						bpl.maxBPLID = ii;
					}
				}
			}
			bpl = null;
		}

		// Column Wrap Plates
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			WrapPL wp = GameObject.Find ("Main Camera").GetComponent<WrapPL>();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Wrap plate rows run to the ID in column 43, and V7.1 and later rows add one more
			// column after it.
			wp.NWraps = int.Parse (strline.Trim ());
			WrapPL.NWrapsL = wp.NWraps;
			if (wp.NWraps > 0) {
				for (int i = 0; i < wp.NWraps; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					wp.WPMatBolt.Add (int.Parse (mystring [0].Trim ()));
					wp.WPMatPL.Add (int.Parse (mystring [1].Trim ()));
					wp.WPMatWeld.Add (int.Parse (mystring [2].Trim ()));
					wp.WPSection.Add (int.Parse (mystring [3].Trim ()));
					wp.WPCorner.Add (int.Parse (mystring [4].Trim ()));
					wp.WPFlip.Add (int.Parse (mystring [5].Trim ()));
					wp.WPLong.Add (int.Parse (mystring [6].Trim ()));
					wp.WPcw.Add (float.Parse (mystring [7].Trim ()));
					wp.WPtp.Add (float.Parse (mystring [8].Trim ()));
					wp.WPeg.Add (float.Parse (mystring [9].Trim ()));
					wp.WPe2.Add (float.Parse (mystring [10].Trim ()));
					wp.WPw0.Add (float.Parse (mystring [11].Trim ()));
					wp.WPdb.Add (float.Parse (mystring [12].Trim ()));
					wp.WPg0.Add (float.Parse (mystring [13].Trim ()));
					wp.WPp0.Add (float.Parse (mystring [14].Trim ()));
					wp.WPe0.Add (float.Parse (mystring [15].Trim ()));
					wp.WPn0.Add (int.Parse (mystring [16].Trim ()));

					wp.WPL1.Add (float.Parse (mystring [17].Trim ()));
					wp.WPg1.Add (float.Parse (mystring [18].Trim ()));
					wp.WPp1.Add (float.Parse (mystring [19].Trim ()));
					wp.WPn1.Add (int.Parse (mystring [20].Trim ()));

					wp.WPL2.Add (float.Parse (mystring [21].Trim ()));
					wp.WPg2.Add (float.Parse (mystring [22].Trim ()));
					wp.WPp2.Add (float.Parse (mystring [23].Trim ()));
					wp.WPn2.Add (int.Parse (mystring [24].Trim ()));

					wp.WPConPL.Add (int.Parse (mystring [25].Trim ()));
					wp.WPtc.Add (float.Parse (mystring [26].Trim ()));
					wp.WPwc.Add (float.Parse (mystring [27].Trim ()));
					wp.WPBracing.Add (int.Parse (mystring [28].Trim ()));
					wp.WPEnd0.Add (int.Parse (mystring [29].Trim ()));
					wp.WPBeam1.Add (int.Parse (mystring [30].Trim ()));
					wp.WPEnd1.Add (int.Parse (mystring [31].Trim ()));
					wp.WPBeam2.Add (int.Parse (mystring [32].Trim ()));
					wp.WPEnd2.Add (int.Parse (mystring [33].Trim ()));
					wp.WPBolted0.Add (int.Parse (mystring [34].Trim ()));
					wp.WPBolted1.Add (int.Parse (mystring [35].Trim ()));
					wp.WPBolted2.Add (int.Parse (mystring [36].Trim ()));
					wp.WPLink.Add (int.Parse (mystring [37].Trim ()));
					wp.WPClaw.Add (int.Parse (mystring [38].Trim ()));
					wp.WPClawSection.Add (int.Parse (mystring [39].Trim ()));
					wp.WPg3.Add (float.Parse (mystring [40].Trim ()));
					wp.WPp3.Add (float.Parse (mystring [41].Trim ()));
					wp.WPn3.Add (int.Parse (mystring [42].Trim ()));


					ii = int.Parse (mystring [43].Trim ());
					wp.WPID.Add (ii);
					if (ii > wp.maxWPID) {
						wp.maxWPID = ii;
					}
					// For V7.1 and later headers, WPe1 comes from column 44, after the ID.
					// Otherwise it takes column 10, the same field already stored in WPe2, so both
					// lists receive the same value.
					if (strhead.Contains ("V7.1") || strhead.Contains ("V7.2") || strhead.Contains ("V7.3") || strhead.Contains ("V8")) {
						wp.WPe1.Add (float.Parse (mystring [44].Trim ()));
					} else {
						wp.WPe1.Add (float.Parse (mystring [10].Trim ()));
					}
				}
			}
			wp = null;
		}

		// Vertical Bracings
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			VBracing1 vb1 = GameObject.Find ("Main Camera").GetComponent<VBracing1>();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Vertical bracing rows have 30 columns with the ID in column 29. The chevron block
			// that follows sits inside the same version test, so either both are read or both are
			// skipped.
			vb1.NVB1s = int.Parse (strline.Trim ());
			VBracing1.NVB1sL = vb1.NVB1s;
			if (vb1.NVB1s > 0) {
				for (int i = 0; i < vb1.NVB1s; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					vb1.VB1MatBolt.Add (int.Parse (mystring [0].Trim ()));
					vb1.VB1MatPL.Add (int.Parse (mystring [1].Trim ()));
					vb1.VB1MatWeld.Add (int.Parse (mystring [2].Trim ()));
					vb1.VB1tp.Add (float.Parse (mystring [3].Trim ()));
					vb1.VB1db.Add (float.Parse (mystring [4].Trim ()));
					vb1.VB1g0.Add (float.Parse (mystring [5].Trim ()));
					vb1.VB1p0.Add (float.Parse (mystring [6].Trim ()));
					vb1.VB1e0.Add (float.Parse (mystring [7].Trim ()));
					vb1.VB1n0.Add (int.Parse (mystring [8].Trim ()));
					vb1.VB1EndPL.Add (int.Parse (mystring [9].Trim ()));
					vb1.VB1w0.Add (float.Parse (mystring [10].Trim ()));
					vb1.VB1te.Add (float.Parse (mystring [11].Trim ()));
					vb1.VB1we.Add (float.Parse (mystring [12].Trim ()));
					vb1.VB1g1.Add (float.Parse (mystring [13].Trim ()));
					vb1.VB1p1.Add (float.Parse (mystring [14].Trim ()));
					vb1.VB1n1.Add (int.Parse (mystring [15].Trim ()));
					vb1.VB1ConPL.Add (int.Parse (mystring [16].Trim ()));
					vb1.VB1tc.Add (float.Parse (mystring [17].Trim ()));
					vb1.VB1wc.Add (float.Parse (mystring [18].Trim ()));
					vb1.VB1Bracing.Add (int.Parse (mystring [19].Trim ()));
					vb1.VB1End0.Add (int.Parse (mystring [20].Trim ()));
					vb1.VB1Beam1.Add (int.Parse (mystring [21].Trim ()));
					vb1.VB1HV.Add (int.Parse (mystring [22].Trim ()));
					vb1.VB1Bolted.Add (int.Parse (mystring [23].Trim ()));
					vb1.VB1Claw.Add (int.Parse (mystring [24].Trim ()));
					vb1.VB1ClawSection.Add (int.Parse (mystring [25].Trim ()));
					vb1.VB1g2.Add (float.Parse (mystring [26].Trim ()));
					vb1.VB1p2.Add (float.Parse (mystring [27].Trim ()));
					vb1.VB1n2.Add (int.Parse (mystring [28].Trim ()));
					ii = int.Parse (mystring [29].Trim ());
					vb1.VB1ID.Add (ii);
					if (ii > vb1.maxVB1ID) {
						vb1.maxVB1ID = ii;
					}
				}
			}
			vb1 = null;

			// Chevron Bracings
			Chevron ch = GameObject.Find ("Main Camera").GetComponent<Chevron>();
			// Chevron rows have 45 columns with the ID in column 44. The count is also copied to
			// Chevron.NCVNsL.
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			ch.NCVNs = int.Parse (strline.Trim ());
			Chevron.NCVNsL = ch.NCVNs;
			if (ch.NCVNs > 0) {
				for (int i = 0; i < ch.NCVNs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					ch.CVNMatBolt.Add (int.Parse (mystring [0].Trim ()));
					ch.CVNMatPL.Add (int.Parse (mystring [1].Trim ()));
					ch.CVNMatWeld.Add (int.Parse (mystring [2].Trim ()));
					ch.CVNtp.Add (float.Parse (mystring [3].Trim ()));
					ch.CVNw0.Add (float.Parse (mystring [4].Trim ()));
					ch.CVNdb.Add (float.Parse (mystring [5].Trim ()));
					ch.CVNg1.Add (float.Parse (mystring [6].Trim ()));
					ch.CVNp1.Add (float.Parse (mystring [7].Trim ()));
					ch.CVNe1.Add (float.Parse (mystring [8].Trim ()));
					ch.CVNn1.Add (int.Parse (mystring [9].Trim ()));
					ch.CVNConPL1.Add (int.Parse (mystring [10].Trim ()));
					ch.CVNtc1.Add (float.Parse (mystring [11].Trim ()));
					ch.CVNwc1.Add (float.Parse (mystring [12].Trim ()));
					ch.CVNg2.Add (float.Parse (mystring [13].Trim ()));
					ch.CVNp2.Add (float.Parse (mystring [14].Trim ()));
					ch.CVNe2.Add (float.Parse (mystring [15].Trim ()));
					ch.CVNn2.Add (int.Parse (mystring [16].Trim ()));
					ch.CVNConPL2.Add (int.Parse (mystring [17].Trim ()));
					ch.CVNtc2.Add (float.Parse (mystring [18].Trim ()));
					ch.CVNwc2.Add (float.Parse (mystring [19].Trim ()));
					ch.CVNEndPL.Add (int.Parse (mystring [20].Trim ()));
					ch.CVNte.Add (float.Parse (mystring [21].Trim ()));
					ch.CVNwe.Add (float.Parse (mystring [22].Trim ()));
					ch.CVNg3.Add (float.Parse (mystring [23].Trim ()));
					ch.CVNp3.Add (float.Parse (mystring [24].Trim ()));
					ch.CVNn3.Add (int.Parse (mystring [25].Trim ()));
					ch.CVNBracing1.Add (int.Parse (mystring [26].Trim ()));
					ch.CVNEnd1.Add (int.Parse (mystring [27].Trim ()));
					ch.CVNBracing2.Add (int.Parse (mystring [28].Trim ()));
					ch.CVNEnd2.Add (int.Parse (mystring [29].Trim ()));
					ch.CVNBeam3.Add (int.Parse (mystring [30].Trim ()));
					ch.CVNHV.Add (int.Parse (mystring [31].Trim ()));
					ch.CVNBolted1.Add (int.Parse (mystring [32].Trim ()));
					ch.CVNBolted2.Add (int.Parse (mystring [33].Trim ()));
					ch.CVNClaw1.Add (int.Parse (mystring [34].Trim ()));
					ch.CVNClawSection1.Add (int.Parse (mystring [35].Trim ()));
					ch.CVNg1c.Add (float.Parse (mystring [36].Trim ()));
					ch.CVNp1c.Add (float.Parse (mystring [37].Trim ()));
					ch.CVNn1c.Add (int.Parse (mystring [38].Trim ()));
					ch.CVNClaw2.Add (int.Parse (mystring [39].Trim ()));
					ch.CVNClawSection2.Add (int.Parse (mystring [40].Trim ()));
					ch.CVNg2c.Add (float.Parse (mystring [41].Trim ()));
					ch.CVNp2c.Add (float.Parse (mystring [42].Trim ()));
					ch.CVNn2c.Add (int.Parse (mystring [43].Trim ()));
					ii = int.Parse (mystring [44].Trim ());
					ch.CVNID.Add (ii);
					if (ii > ch.maxCVNID) {
						ch.maxCVNID = ii;
					}
				}
			}
			ch = null;
		}

		// Girts
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			Girt gr1 = GameObject.Find ("Main Camera").GetComponent<Girt>();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Girt rows have seven columns with the ID in column 6. The count is also copied to
			// Girt.NGirtsL.
			gr1.NGirts = int.Parse (strline.Trim ());
			Girt.NGirtsL = gr1.NGirts;
			if (gr1.NGirts > 0) {
				for (int i = 0; i < gr1.NGirts; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					gr1.GirtWT.Add (int.Parse (mystring [0].Trim ()));
					gr1.GirtStrong.Add (int.Parse (mystring [1].Trim ()));
					gr1.GirtLeft.Add (int.Parse (mystring [2].Trim ()));
					gr1.GirtUp.Add (int.Parse (mystring [3].Trim ()));
					gr1.GirtLoc.Add (float.Parse (mystring [4].Trim ()));
					gr1.GirtLeng.Add (float.Parse (mystring [5].Trim ()));
					ii = int.Parse (mystring [6].Trim ());
					gr1.GirtID.Add (ii);
					if (ii > gr1.maxGirtID) {
						gr1.maxGirtID = ii;
					}
				}
			}
			gr1 = null;
		}

		// Purlins
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			Purlin pu = GameObject.Find ("Main Camera").GetComponent<Purlin>();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Purlin rows have six columns with the ID in column 5. The count is also copied to
			// Purlin.NPurlinsL.
			pu.NPurlins = int.Parse (strline.Trim ());
			Purlin.NPurlinsL = pu.NPurlins;
			if (pu.NPurlins > 0) {
				for (int i = 0; i < pu.NPurlins; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					pu.PurlinL.Add (int.Parse (mystring [0].Trim ()));
					pu.PurlinLeft.Add (int.Parse (mystring [1].Trim ()));
					pu.PurlinUp.Add (int.Parse (mystring [2].Trim ()));
					pu.PurlinLoc.Add (float.Parse (mystring [3].Trim ()));
					pu.PurlinLeng.Add (float.Parse (mystring [4].Trim ()));
					ii = int.Parse (mystring [5].Trim ());
					pu.PurlinID.Add (ii);
					if (ii > pu.maxPurlinID) {
						pu.maxPurlinID = ii;
					}
				}
			}
			pu = null;
		}

		// Diaph/Bracings
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			Diagonal di = GameObject.Find ("Main Camera").GetComponent<Diagonal>();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// Diagonal rows have 40 columns with the ID in column 39. The count is also copied to
			// Diagonal.NDiagsL.
			di.NDiags = int.Parse (strline.Trim ());
			Diagonal.NDiagsL = di.NDiags;
			if (di.NDiags > 0) {
				for (int i = 0; i < di.NDiags; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);
					di.DiagMatBolt.Add (int.Parse (mystring [0].Trim ()));
					di.DiagMatPL.Add (int.Parse (mystring [1].Trim ()));
					di.DiagMatWeld.Add (int.Parse (mystring [2].Trim ()));
					di.Diagtp.Add (float.Parse (mystring [3].Trim ()));
					di.Diagdb.Add (float.Parse (mystring [4].Trim ()));
					di.Diagg0.Add (float.Parse (mystring [5].Trim ()));
					di.Diagp0.Add (float.Parse (mystring [6].Trim ()));
					di.Diage0.Add (float.Parse (mystring [7].Trim ()));
					di.Diagn0.Add (int.Parse (mystring [8].Trim ()));
					di.DiagColEndPL.Add (int.Parse (mystring [9].Trim ()));
					di.Diagw0c.Add (float.Parse (mystring [10].Trim ()));
					di.Diagte1.Add (float.Parse (mystring [11].Trim ()));
					di.Diagwe1.Add (float.Parse (mystring [12].Trim ()));
					di.Diagg1.Add (float.Parse (mystring [13].Trim ()));
					di.Diagp1.Add (float.Parse (mystring [14].Trim ()));
					di.Diagn1.Add (int.Parse (mystring [15].Trim ()));
					di.DiagBmEndPL.Add (int.Parse (mystring [16].Trim ()));
					di.Diagw0b.Add (float.Parse (mystring [17].Trim ()));
					di.Diagte2.Add (float.Parse (mystring [18].Trim ()));
					di.Diagwe2.Add (float.Parse (mystring [19].Trim ()));
					di.Diagg2.Add (float.Parse (mystring [20].Trim ()));
					di.Diagp2.Add (float.Parse (mystring [21].Trim ()));
					di.Diagn2.Add (int.Parse (mystring [22].Trim ()));
					di.DiagConPL.Add (int.Parse (mystring [23].Trim ()));
					di.Diagtc.Add (float.Parse (mystring [24].Trim ()));
					di.Diagwc.Add (float.Parse (mystring [25].Trim ()));
					di.DiagBracing.Add (int.Parse (mystring [26].Trim ()));
					di.DiagEnd0.Add (int.Parse (mystring [27].Trim ()));
					di.DiagColumn.Add (int.Parse (mystring [28].Trim ()));
					di.DiagBeam.Add (int.Parse (mystring [29].Trim ()));
					di.DiagEnd2.Add (int.Parse (mystring [30].Trim ()));
					di.DiagFullL1.Add (int.Parse (mystring [31].Trim ()));
					di.DiagFullL2.Add (int.Parse (mystring [32].Trim ()));
					di.DiagBolted.Add (int.Parse (mystring [33].Trim ()));
					di.DiagClaw.Add (int.Parse (mystring [34].Trim ()));
					di.DiagClawSection.Add (int.Parse (mystring [35].Trim ()));
					di.Diagg3.Add (float.Parse (mystring [36].Trim ()));
					di.Diagp3.Add (float.Parse (mystring [37].Trim ()));
					di.Diagn3.Add (int.Parse (mystring [38].Trim ()));
					ii = int.Parse (mystring [39].Trim ());
					di.DiagID.Add (ii);
					if (ii > di.maxDiagID) {
						di.maxDiagID = ii;
					}
				}
			}
			di = null;
		}

		// Member Labels
		MemberLabel ml = GameObject.Find ("Main Camera").GetComponent<MemberLabel> ();
		// Each member label is a whole trimmed line. Older files read no line here and get a count
		// of 1 with the single label "All_Labels". Labels are appended, so entries already in the
		// list remain.
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			ml.NMemberLabels = int.Parse (strline.Trim ());
			if (ml.NMemberLabels > 0) {
				for (int i = 0; i < ml.NMemberLabels; i++) {
					strline = strReader.ReadLine ();
					ml.MemberLabels.Add (strline.Trim ());
				}
			}
		} else {
			ml.NMemberLabels = 1;
			ml.MemberLabels.Add ("All_Labels");
		}
		ml = null;

		// MPlate Labels
		MPlateLabel mpl = GameObject.Find ("Main Camera").GetComponent<MPlateLabel> ();
		// Misc plate labels follow the member label rule, including the single "All_Labels"
		// default for older headers.
		if (strhead.Contains ("V7") || strhead.Contains ("V8")) {
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			mpl.NMPlateLabels = int.Parse (strline.Trim ());
			if (mpl.NMPlateLabels > 0) {
				for (int i = 0; i < mpl.NMPlateLabels; i++) {
					strline = strReader.ReadLine ();
					mpl.MPlateLabels.Add (strline.Trim ());
				}
			}
		} else {
			mpl.NMPlateLabels = 1;
			mpl.MPlateLabels.Add ("All_Labels");
		}
		mpl = null;


		// Dynamic Analysis
		if (strhead.Contains ("V8.1") || strhead.Contains ("V8.2")) {
			// Only V8.1 and V8.2 headers reach this block. It starts with one marker line instead
			// of the two-line preamble. If that trimmed line is not "DYNA", the line is still
			// consumed and no dynamic data is read.
			DYNA dyna = GameObject.Find ("Main Camera").GetComponent<DYNA> ();
			DYNASoil dynas = GameObject.Find ("Main Camera").GetComponent<DYNASoil> ();
			DYNALoad dynal = GameObject.Find ("Main Camera").GetComponent<DYNALoad> ();
			DYNAPile dynap = GameObject.Find ("Main Camera").GetComponent<DYNAPile> ();

			// This single read is the whole preamble. Inside the block, each count is one line
			// with no discarded line before it.
			strline = strReader.ReadLine ();
			if (strline.Trim () == "DYNA") {
				dyna.StrDYNA = "DYNA";
				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				// These seven values, and the soil, load and pile values below, are copied as
				// trimmed strings into text fields without parsing. A non-numeric entry therefore
				// loads here without an error.
				dyna.inDSF.text = mystring [0].Trim ();
				dyna.inLx.text = mystring [1].Trim ();
				dyna.inLz.text = mystring [2].Trim ();
				dyna.inXc.text = mystring [3].Trim ();
				dyna.inZc.text = mystring [4].Trim ();
				dyna.inH0.text = mystring [5].Trim ();
				dyna.inht.text = mystring [6].Trim ();

				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				dynas.invs.text = mystring [0].Trim ();
				dynas.inUW.text = mystring [1].Trim ();
				dynas.inPRatio.text = mystring [2].Trim ();
				dynas.inDamp.text = mystring [3].Trim ();

				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				dynal.inFMax.text = mystring [0].Trim ();
				dynal.inFMin.text = mystring [1].Trim ();
				dynal.inFStep.text = mystring [2].Trim ();

				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				dynal.inShiftFx.text = mystring [0].Trim ();
				dynal.inShiftFy.text = mystring [1].Trim ();
				dynal.inShiftFz.text = mystring [2].Trim ();
				dynal.inShiftMx.text = mystring [3].Trim ();
				dynal.inShiftMy.text = mystring [4].Trim ();
				dynal.inShiftMz.text = mystring [5].Trim ();

				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				dynap.inPileCf.text = mystring [0].Trim ();
				dynap.inPileDamp.text = mystring [1].Trim ();
				dynap.inPileRCoef.text = mystring [2].Trim ();

				strline = strReader.ReadLine ();
				mystring = strline.Split (new string[] {","}, 0);
				// Six integers set the selection values of list controls on the DYNA, DYNAPile and
				// DYNALoad components, in the order listed.
				dyna.listDYNAType.value = int.Parse (mystring [0].Trim ());
				dyna.listDYNAUniform.value = int.Parse (mystring [1].Trim ());
				dynap.listPileHead.value = int.Parse (mystring [2].Trim ());
				dynap.listPileTip.value = int.Parse (mystring [3].Trim ());
				dynal.listQuad.value = int.Parse (mystring [4].Trim ());
				dynal.listPhase.value = int.Parse (mystring [5].Trim ());

				strline = strReader.ReadLine ();
				// Each point is one integer per line, appended to iDYNAPoint.
				dyna.NDYNAPoints = int.Parse (strline.Trim ());
				if (dyna.NDYNAPoints > 0) {
					for (int i = 0; i < dyna.NDYNAPoints; i++) {
						strline = strReader.ReadLine ();
						dyna.iDYNAPoint.Add (int.Parse (strline.Trim ()));
					}
				}

				strline = strReader.ReadLine ();
				dyna.NDYNAMass = int.Parse (strline.Trim ());
				if (dyna.NDYNAMass > 0) {
					for (int i = 0; i < dyna.NDYNAMass; i++) {
						strline = strReader.ReadLine ();
						mystring = strline.Split (new string[] {","}, 0);
						dyna.iDYNAMass.Add (int.Parse (mystring [0].Trim ()));
						dyna.fDYNAMass.Add (float.Parse (mystring [1].Trim ()));
					}
				}

				strline = strReader.ReadLine ();
				dyna.NDYNABlocks = int.Parse (strline.Trim ());
				if (dyna.NDYNABlocks > 0) {
					for (int i = 0; i < dyna.NDYNABlocks; i++) {
						strline = strReader.ReadLine ();
						mystring = strline.Split (new string[] {","}, 0);
						dyna.iDYNABlock.Add (int.Parse (mystring [0].Trim ()));
						// The open flag is stored as the string "Y" for a positive integer and "N"
						// for anything else.
						if (int.Parse (mystring [1].Trim ()) > 0) {
							dyna.DYNAOpen.Add ("Y");
						}
						else {
							dyna.DYNAOpen.Add ("N");
						}
					}
				}
				strline = strReader.ReadLine ();
				dyna.NDYNALoads = int.Parse (strline.Trim ());
				if (dyna.NDYNALoads > 0) {
					for (int i = 0; i < dyna.NDYNALoads; i++) {
						strline = strReader.ReadLine ();
						mystring = strline.Split (new string[] {","}, 0);
						dyna.iDYNALoad.Add (int.Parse (mystring [0].Trim ()));
						dyna.DYNAFx.Add (float.Parse (mystring [1].Trim ()));
						dyna.DYNAFy.Add (float.Parse (mystring [2].Trim ()));
						dyna.DYNAFz.Add (float.Parse (mystring [3].Trim ()));
					}
				}

				strline = strReader.ReadLine ();
				dyna.NDYNASideSoils = int.Parse (strline.Trim ());
				if (dyna.NDYNASideSoils > 0) {
					for (int i = 0; i < dyna.NDYNASideSoils; i++) {
						strline = strReader.ReadLine ();
						mystring = strline.Split (new string[] {","}, 0);
						dyna.DYNASideThick.Add (float.Parse (mystring [0].Trim ()));
						dyna.DYNASideVs.Add (float.Parse (mystring [1].Trim ()));
						dyna.DYNASideUW.Add (float.Parse (mystring [2].Trim ()));
						dyna.DYNASidePRatio.Add (float.Parse (mystring [3].Trim ()));
						dyna.DYNASideDamp.Add (float.Parse (mystring [4].Trim ()));
					}

				}

				strline = strReader.ReadLine ();
				dyna.NDYNALayerSoils = int.Parse (strline.Trim ());
				if (dyna.NDYNALayerSoils > 0) {
					for (int i = 0; i < dyna.NDYNALayerSoils; i++) {
						strline = strReader.ReadLine ();
						mystring = strline.Split (new string[] {","}, 0);
						dyna.DYNALayerThick.Add (float.Parse (mystring [0].Trim ()));
						dyna.DYNALayerVs.Add (float.Parse (mystring [1].Trim ()));
						dyna.DYNALayerUW.Add (float.Parse (mystring [2].Trim ()));
						dyna.DYNALayerPRatio.Add (float.Parse (mystring [3].Trim ()));
						dyna.DYNALayerDamp.Add (float.Parse (mystring [4].Trim ()));
					}

				}
		
				strline = strReader.ReadLine ();
				dyna.NDYNAPileSections = int.Parse (strline.Trim ());
				if (dyna.NDYNAPileSections > 0) {
					strline = strReader.ReadLine ();
					// When pile sections exist, one extra line holds the chosen section number
					// before the section rows.
					int iii = int.Parse (strline.Trim ());			
					dyna.iDYNAPileSection = iii;
					// The list control is zero-based while the stored number is not. A stored 2
					// selects entry 1, for example.
					dynap.listPileSection.value = iii - 1;
					for (int i = 0; i < dyna.NDYNAPileSections; i++) {
						strline = strReader.ReadLine ();
						mystring = strline.Split (new string[] {","}, 0);
						dyna.DYNAPileRx.Add (float.Parse (mystring [0].Trim ()));
						dyna.DYNAPileRz.Add (float.Parse (mystring [1].Trim ()));
						dyna.DYNAPileA.Add (float.Parse (mystring [2].Trim ()));
						dyna.DYNAPileIx.Add (float.Parse (mystring [3].Trim ()));
						dyna.DYNAPileIy.Add (float.Parse (mystring [4].Trim ()));
						dyna.DYNAPileIz.Add (float.Parse (mystring [5].Trim ()));
					}
				}

				strline = strReader.ReadLine ();
				dyna.NDYNAPiles = int.Parse (strline.Trim ());
				// Pile lines are read only when both counts are positive. With no pile sections,
				// the pile count is stored but no pile line is consumed.
				if ((dyna.NDYNAPiles > 0) && (dyna.NDYNAPileSections > 0)) {
					for (int i = 0; i < dyna.NDYNAPiles; i++) {
						strline = strReader.ReadLine ();
						dyna.iDYNAPile.Add (int.Parse (strline.Trim ()));
					}
				}
			}

			dynap = null;
			dynal = null;
			dynas = null;
			dyna = null;
		}

		// Moment Connections with HSS13 Diagonals
		if (strhead.Contains ("V8.2")) {
			// The four blocks from here exist only in V8.2 files. Each uses the two-line preamble
			// and one row per item, with no flag row, and stores its count also in a static field.
			HSSMC HSSMCc = GameObject.Find ("Main Camera").GetComponent<HSSMC> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			HSSMCc.NHMCs = int.Parse (strline.Trim ());
			HSSMC.NHMCsL = HSSMCc.NHMCs;
			if (HSSMCc.NHMCs > 0) {
				for (int i = 0; i < HSSMCc.NHMCs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] {","}, 0);

					HSSMCc.HMCMatPL.Add (int.Parse (mystring [0].Trim ()));
					HSSMCc.HMCMatWeld.Add (int.Parse (mystring [1].Trim ()));
					HSSMCc.HMCRRatio.Add (float.Parse (mystring [2].Trim ()));
					HSSMCc.HMCw0.Add (float.Parse (mystring [3].Trim ()));
					HSSMCc.HMCtp.Add (float.Parse (mystring [4].Trim ()));
					HSSMCc.HMCWp.Add (float.Parse (mystring [5].Trim ()));
					HSSMCc.HMCLp.Add (float.Parse (mystring [6].Trim ()));
					HSSMCc.HMCBeam.Add (int.Parse (mystring [7].Trim ()));
					HSSMCc.HMCColumn.Add (int.Parse (mystring [8].Trim ()));
					HSSMCc.HMCEnd.Add (int.Parse (mystring [9].Trim ()));
					HSSMCc.HMCEndPL.Add (int.Parse (mystring [10].Trim ()));

					ii = int.Parse (mystring [11].Trim ());
					HSSMCc.HMCID.Add (ii);
					if (ii > HSSMCc.maxHMCID) {
						HSSMCc.maxHMCID = ii;
					}
				}
			}
			HSSMCc = null;
		}

		// HSS13 Diagonal Shear Tab Connection
		if (strhead.Contains ("V8.2")) {
			HSSTY HSSTYc = GameObject.Find ("Main Camera").GetComponent<HSSTY> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// HSSTY rows have seven columns with the ID in column 6.
			HSSTYc.NHTYs = int.Parse (strline.Trim ());
			HSSTY.NHTYsL = HSSTYc.NHTYs;
			if (HSSTYc.NHTYs > 0) {
				for (int i = 0; i < HSSTYc.NHTYs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] { "," }, 0);

					HSSTYc.HTYMatWeld.Add (int.Parse (mystring [0].Trim ()));
					HSSTYc.HTYRRatio.Add (float.Parse (mystring [1].Trim ()));
					HSSTYc.HTYw0.Add (float.Parse (mystring [2].Trim ()));				
					HSSTYc.HTYBracing.Add (int.Parse (mystring [3].Trim ()));
					HSSTYc.HTYChord.Add (int.Parse (mystring [4].Trim ()));
					HSSTYc.HTYEnd.Add (int.Parse (mystring [5].Trim ()));

					ii = int.Parse (mystring [6].Trim ());
					HSSTYc.HTYID.Add (ii);
					if (ii > HSSTYc.maxHTYID) {
						HSSTYc.maxHTYID = ii;
					}
				}
			}
			HSSTYc = null;
		}

		// HSS13 Diagonal Knife-Plate Connection
		if (strhead.Contains ("V8.2")) {
			HSSKN HSSKNc = GameObject.Find ("Main Camera").GetComponent<HSSKN> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// HSSKN rows have eleven columns with the ID in column 10.
			HSSKNc.NHKNs = int.Parse (strline.Trim ());
			HSSKN.NHKNsL = HSSKNc.NHKNs;
			if (HSSKNc.NHKNs > 0) {
				for (int i = 0; i < HSSKNc.NHKNs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] { "," }, 0);

					HSSKNc.HKNMatWeld.Add (int.Parse (mystring [0].Trim ()));
					HSSKNc.HKNOverLap.Add (int.Parse (mystring [1].Trim ()));
					HSSKNc.HKNRRatio.Add (float.Parse (mystring [2].Trim ()));
					HSSKNc.HKNw1.Add (float.Parse (mystring [3].Trim ()));
					HSSKNc.HKNw2.Add (float.Parse (mystring [4].Trim ()));
					HSSKNc.HKNBracing1.Add (int.Parse (mystring [5].Trim ()));
					HSSKNc.HKNBracing2.Add (int.Parse (mystring [6].Trim ()));
					HSSKNc.HKNChord.Add (int.Parse (mystring [7].Trim ()));
					HSSKNc.HKNEnd1.Add (int.Parse (mystring [8].Trim ()));
					HSSKNc.HKNEnd2.Add (int.Parse (mystring [9].Trim ()));

					ii = int.Parse (mystring [10].Trim ());
					HSSKNc.HKNID.Add (ii);
					if (ii > HSSKNc.maxHKNID) {
						HSSKNc.maxHKNID = ii;
					}
				}
			}
			HSSKNc = null;
		}

		// HSS13 Diagonal Knuckle Connection
		if (strhead.Contains ("V8.2")) {
			HSSKT HSSKTc = GameObject.Find ("Main Camera").GetComponent<HSSKT> ();
			strline = strReader.ReadLine ();
			strline = strReader.ReadLine ();
			// HSSKT rows have thirteen columns with the ID in column 12.
			HSSKTc.NHKTs = int.Parse (strline.Trim ());
			HSSKT.NHKTsL = HSSKTc.NHKTs;
			if (HSSKTc.NHKTs > 0) {
				for (int i = 0; i < HSSKTc.NHKTs; i++) {
					strline = strReader.ReadLine ();
					mystring = strline.Split (new string[] { "," }, 0);

					HSSKTc.HKTMatWeld.Add (int.Parse (mystring [0].Trim ()));
					HSSKTc.HKTRRatio.Add (float.Parse (mystring [1].Trim ()));
					HSSKTc.HKTw1.Add (float.Parse (mystring [2].Trim ()));
					HSSKTc.HKTw2.Add (float.Parse (mystring [3].Trim ()));
					HSSKTc.HKTw3.Add (float.Parse (mystring [4].Trim ()));
					HSSKTc.HKTBracing1.Add (int.Parse (mystring [5].Trim ()));
					HSSKTc.HKTBracing2.Add (int.Parse (mystring [6].Trim ()));
					HSSKTc.HKTBracing3.Add (int.Parse (mystring [7].Trim ()));
					HSSKTc.HKTChord.Add (int.Parse (mystring [8].Trim ()));
					HSSKTc.HKTEnd1.Add (int.Parse (mystring [9].Trim ()));
					HSSKTc.HKTEnd2.Add (int.Parse (mystring [10].Trim ()));
					HSSKTc.HKTEnd3.Add (int.Parse (mystring [11].Trim ()));

					ii = int.Parse (mystring [12].Trim ());
					HSSKTc.HKTID.Add (ii);
					if (ii > HSSKTc.maxHKTID) {
						HSSKTc.maxHKTID = ii;
					}
				}
			}
			HSSKTc = null;
		}

		// Reached only after every block for this header's version has been read. The early-return
		// paths leave before this point, so the unit settings below are skipped on those paths.
		strReader.Close ();
		strReader = null;
		mystring = null;
		mystring2 = null;

		// Any positive isize sets isUnit false and selects list entry 1; an isize of 0 sets isUnit
		// true and selects entry 0.
		if (isize > 0) {
			s.isUnit = false;
			s.listUnit.value = 1;
			// Refresh0 runs only on this branch, after the unit values are set; the isize 0 branch
			// makes no refresh call.
			GameObject.Find ("Main Camera").GetComponent<DrawObject> ().Refresh0 ();
		} else {
			s.isUnit = true;
			s.listUnit.value = 0;
		}
		s = null;
	}


}
