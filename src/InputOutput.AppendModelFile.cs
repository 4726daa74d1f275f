/*
 * Merges a model file in the STRUCTURE3D text format into the model already loaded, instead of
 * replacing it. AppendInput switches the thread to the invariant culture and calls AppendModel.
 * AppendModel reads the file strictly in order: each block is a title line, a count line and that
 * many comma-separated record lines, and V7/V8 files carry extra blocks and fields. Type tables
 * such as materials, sections and plate types are merged through the Commons FindSame lookups, and
 * small local arrays translate the file's 1-based type numbers into model type IDs. Entity IDs and
 * their cross-references are offset by the largest ID of each kind held before that block is read.
 * The data lives on the View component and on per-connection components found on the Main Camera.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.IO;
using System.Threading;

public partial class InputOutput : MonoBehaviour {

	//----- Input data from a specified file -----
	public void AppendInput(string file8){
		// Numbers are read with the invariant culture, as SaveInput writes them, so a period is
		// the decimal separator whatever the machine's locale.
		CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		// The try/finally puts the caller's culture back even when a parse throws partway through
		// the file, so a malformed file never leaves the thread running on the invariant culture.
		try{
			AppendModel(file8);
		}
		finally{
			Thread.CurrentThread.CurrentCulture = prevCulture;
		}
	}

	/// <summary>
	/// Reads the file in one forward pass with no seeking, so every block must be consumed even
	/// when its count is zero, because the next block's title and count lines follow directly. On a
	/// header or capacity failure it shows the alert panel and returns early. Anything appended by
	/// earlier blocks stays in the model. A field that does not parse throws out through
	/// AppendInput, and so does a record with too few fields.
	/// </summary>
	void AppendModel(string file8){

		// View holds the model's counters, the fixed-size type arrays indexed by type count, and
		// the growable per-entity lists that every block below appends to in parallel.
		View script = GameObject.Find("Main Camera").GetComponent<View>();
		string line;
		// words is reused for every split record. A block that reads a second line overwrites it,
		// which decides which line a later field index refers to.
		string[] words = null;

		// The reader is not wrapped in a using block; each return path below closes it explicitly.
		StreamReader reader = new StreamReader(File.OpenRead(file8));

		//----- Check if the input data is in this software format -----
		string header = "";
		header = reader.ReadLine();
		// Any first line containing the STRUCTURE3D marker is accepted, whatever else it holds.
		// Otherwise the file is closed before the alert is raised and nothing is appended.
		if(!header.Contains("STRUCTURE3D")){
			reader.Close();
			script.txtAlert.text = file8 + " is not found";
			script.AlertPanel.SetActive(true);
			reader = null;
			script = null;
			return;
		}
		// Contains matches any header mentioning V8, so V8.1 and V8.2 files also take every V7/V8
		// path. Later checks for V7.1, V7.2, V7.3, V8.1 and V8.2 only decide extra trailing fields
		// and the HSS blocks.
		bool v7or8 = header.Contains("V7") || header.Contains("V8");

		// Commons supplies the FindSame lookups that decide whether an incoming type already
		// exists in the model. It also supplies ImportKsK1s for older section records.
		Commons common = GameObject.Find("Main Camera").GetComponent<Commons>();

		//----- Read material -----
		int NMatines = 0;
		// matype[k-1] holds the model material ID for the file's material number k. Sections,
		// plate types, bars, ties, bolts, welds and every connection block translate their
		// material fields through it. It is sized to the table capacity, which the check below
		// keeps NMatines within.
		int[] matype = new int[View.NMATSize0];

		// The first ReadLine skips the block's title line and the second holds the record count.
		// Every block below repeats this pair.
		line = reader.ReadLine();
		line = reader.ReadLine();
		NMatines = int.Parse(line.Trim()); // First read the number of material
		// The capacity test adds the file's whole material count before duplicates are merged. A
		// file is refused if the sum exceeds the table size, even when many entries would have
		// matched existing materials.
		if(script.NMats + NMatines > View.NMATSize0){
			script.txtAlert.text = "too many material types, not applicable";
			script.AlertPanel.SetActive(true);
			reader.Close();
			reader = null;
			script = null;
			common = null;
			return;
		}
		if(NMatines > 0){
			for(int i=0; i<NMatines; i++){
				line = reader.ReadLine();
				words = line.Split(','); // First get the values from a string array separated by comma
				string cmat = words[0].Trim();
				float cfy = float.Parse(words[1].Trim());
				float ces = float.Parse(words[2].Trim());
				float cu = float.Parse(words[3].Trim());
				float cuw = float.Parse(words[4].Trim());
				float calfaT = float.Parse(words[5].Trim());
				// FindSameMat compares all six values with the existing table, and a positive
				// result is reused as this entry's ID. Otherwise the material is written at index
				// NMats and its ID becomes the incremented NMats, so type IDs are 1-based.
				// Example: with 3 materials loaded, a new one is stored at index 3 and gets ID 4,
				// so matype[i] is 4.
				int cmatype = common.FindSameMat(cmat, cfy, ces, cu, cuw, calfaT);
				if(cmatype <= 0){ // same type not found
					script.MatTag[script.NMats] = cmat;
					script.Fy[script.NMats] = cfy;
					script.Es[script.NMats] = ces;
					script.u[script.NMats] = cu;
					script.uw[script.NMats] = cuw;
					script.alfaT[script.NMats] = calfaT;
					script.NMats++;
					cmatype = script.NMats;
				}
				matype[i] = cmatype; // Store material type ID
			}
		}

		//----- Read joint -----
		int nJoints = 0;
		line = reader.ReadLine();
		line = reader.ReadLine();
		// Joints come before members, plates, loads and window panels because all of those refer
		// to joints by file number, shifted by CurJt below.
		nJoints = int.Parse(line.Trim());
		int CurJt;
		// The combined model must hold at least one joint; otherwise the append stops here. CurJt
		// is assigned only on this branch, which is why the else branch has to return.
		if(script.NJoints + nJoints > 0){
			// CurJt is the largest joint ID before the append, and it stays fixed for the whole
			// file. Every joint ID and every joint reference in later blocks is shifted by it.
			// Example: with maxJtID 12, file joint 1 becomes 13, and a member naming joints 1 and
			// 2 gets 13 and 14.
			CurJt = script.maxJtID;
			if(nJoints > 0){
				for(int i=0; i<nJoints; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					script.JX.Add(float.Parse(words[0].Trim()));
					script.JY.Add(float.Parse(words[1].Trim()));
					script.JZ.Add(float.Parse(words[2].Trim()));
					if(int.Parse(words[3].Trim()) > 0) script.JSelect.Add(true); else script.JSelect.Add(true);
					if(int.Parse(words[4].Trim()) > 0) script.JOn.Add(true); else script.JOn.Add(true);
					if(int.Parse(words[5].Trim()) > 0) script.JLabelOn.Add(true); else script.JLabelOn.Add(false);
					// Files older than V7 have no ID column, so the joint's 1-based position in
					// the block serves as its ID before the shift.
					int jtID = i+1;
					if(v7or8) jtID = int.Parse(words[6].Trim());
					script.JtID.Add(jtID + CurJt);
					// maxJtID rises to the largest shifted ID, so that the next append starts
					// above every joint added now, even when file IDs are not sequential.
					if(script.maxJtID < jtID + CurJt) script.maxJtID = jtID + CurJt;
					script.SelJt.Add(jtID + CurJt);
					script.NJoints++;
				}
			}
		}else{
			script.txtAlert.text = "no joint, not applicable";
			script.AlertPanel.SetActive(true);
			reader.Close();
			reader = null;
			script = null;
			common = null;
			return;
		}

		//----- Read section -----
		int NSections = 0;
		// SectAID[k-1] maps the file's section number k to the model section ID. Members, clip
		// angles, wrap-arounds, girts and purlins translate their section fields through it.
		int[] SectAID = new int[View.NSSize0];

		line = reader.ReadLine();
		line = reader.ReadLine();
		NSections = int.Parse(line.Trim());
		// As with materials, the count is checked before duplicates are merged, against the fixed
		// size of the section arrays.
		if(script.NSections + NSections > View.NSSize0){
			script.txtAlert.text = "too many sections, not applicable";
			script.AlertPanel.SetActive(true);
			reader.Close();
			reader = null;
			script = null;
			common = null;
			return;
		}
		if(NSections > 0){
			for(int i=0; i<NSections; i++){
				line = reader.ReadLine();
				words = line.Split(',');
				string cstype = words[0].Trim();
				string csShape = words[1].Trim();
				string csnation = words[2].Trim();
				// The material field is a 1-based file material number translated through matype,
				// so it expects a value from 1 to the file's material count.
				int matNextne = matype[int.Parse(words[3].Trim()) - 1];
				float dis = float.Parse(words[4].Trim());
				float bis = float.Parse(words[5].Trim());
				float tis = float.Parse(words[6].Trim());
				float wis = float.Parse(words[7].Trim());
				//----- mass, Ks & K1s of Section of V7 or later -----
				float cmass = 0;
				float cKs = 0;
				float cK1s = 0;
				// Only V7/V8 records carry mass, at field 8. V8 records also carry Ks and K1s at
				// fields 9 and 10. Earlier layouts get them from Commons.ImportKsK1s using the
				// type, nation, shape and the t and w values.
				if(v7or8) cmass = float.Parse(words[8].Trim());
				if(header.Contains("V8")){
					cKs = float.Parse(words[9].Trim());
					cK1s = float.Parse(words[10].Trim());
				}else common.ImportKsK1s(cstype, csnation, csShape, tis, wis, out cKs, out cK1s);
				// Matching uses the already translated material ID, so sections are compared in
				// the model's own material numbering. Mass, Ks and K1s are not compared, and a
				// matched section keeps its existing values for them.
				int sectA = common.FindSameSection(cstype, csShape, csnation, matNextne, dis, bis, tis, wis);
				if(sectA <= 0){
					script.SType[script.NSections] = cstype;
					script.SShape[script.NSections] = csShape;
					script.SNation[script.NSections] = csnation;
					script.MatType[script.NSections] = matNextne;
					script.ds[script.NSections] = dis;
					script.bs[script.NSections] = bis;
					script.ts[script.NSections] = tis;
					script.ws[script.NSections] = wis;
					script.mass[script.NSections] = cmass;
					script.Ks[script.NSections] = cKs;
					script.K1s[script.NSections] = cK1s;
					script.NSections++;
					sectA = script.NSections;
				}
				SectAID[i] = sectA; // Store section type ID
			}
		}

		//----- Read lengths & heights of cope & block of mem. -----
		int NCopes = 0;
		// ACopeType[k-1] maps the file's cope number k to a model cope type ID. Older files have
		// no cope block, so it stays all zero and their members get no cope references.
		int[] ACopeType = new int[View.NCSize0];
		if(v7or8){
			line = reader.ReadLine();
			line = reader.ReadLine();
			NCopes = int.Parse(line.Trim());
			// Only V7/V8 files reach this capacity test, since older files have no cope block to
			// count.
			if(script.NCopeTypes + NCopes > View.NCSize0){
				script.txtAlert.text = "too many cope types, not applicable";
				script.AlertPanel.SetActive(true);
				reader.Close();
				reader = null;
				script = null;
				common = null;
				return;
			}
			if(NCopes > 0){
				for(int i=0; i<NCopes; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					float cl = float.Parse(words[0].Trim());
					float ch = float.Parse(words[1].Trim());
					// A cope type is identified by its length and height alone. A new one is
					// appended at index NCopeTypes and takes the incremented count as its 1-based
					// ID.
					int ctc = common.FindSameCope(cl, ch);
					if(ctc <= 0){
						script.CopeLen[script.NCopeTypes] = cl;
						script.CopeHt[script.NCopeTypes] = ch;
						script.NCopeTypes++;
						ctc = script.NCopeTypes;
					}
					ACopeType[i] = ctc; // Store cope type ID
				}
			}
		}

		//----- Read member -----
		int NMembers = 0;
		// CurMem is the largest member ID before the append. Members, and every later reference to
		// a member (misc plates, loads, window panels, stiffeners and all connection blocks), are
		// shifted by it.
		int CurMem = script.maxMemID;

		line = reader.ReadLine();
		line = reader.ReadLine();
		NMembers = int.Parse(line.Trim());
		if(NMembers > 0){
			// GetPoints is looked up once for the whole member loop and released once the loop
			// ends.
			GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
			for(int i=0; i<NMembers; i++){
				line = reader.ReadLine();
				words = line.Split(',');
				// The section field goes through SectAID and both end joints are shifted by CurJt.
				// Example: section 2 with SectAID[1] = 7 and CurJt 12 stores section 7 and joints
				// 13 and 14 for a record naming joints 1 and 2.
				script.MSection.Add(SectAID[int.Parse(words[0].Trim()) - 1]);
				script.LJoint.Add(int.Parse(words[1].Trim()) + CurJt);
				script.RJoint.Add(int.Parse(words[2].Trim()) + CurJt);
				script.MAngle.Add(float.Parse(words[3].Trim()));
				script.LOff.Add(float.Parse(words[4].Trim()));
				script.ROff.Add(float.Parse(words[5].Trim()));
				script.Eccx.Add(float.Parse(words[6].Trim()));
				script.Eccy.Add(float.Parse(words[7].Trim()));
				script.MColor.Add(int.Parse(words[8].Trim()));
				int memID = i+1;
				// V7/V8 member records carry their own ID at field 9; older records use their
				// position in the block.
				if(v7or8) memID = int.Parse(words[9].Trim());
				script.MemID.Add(memID + CurMem);
				if(script.maxMemID < memID + CurMem) script.maxMemID = memID + CurMem;
				//----- Read lengths & heights of cope & block at both ends of mem. -----
				if(v7or8){
					line = reader.ReadLine();
					words = line.Split(',');
					script.LSkew.Add(float.Parse(words[0].Trim()));
					script.RSkew.Add(float.Parse(words[1].Trim()));
					script.LSlope.Add(float.Parse(words[2].Trim()));
					script.RSlope.Add(float.Parse(words[3].Trim()));
					if(int.Parse(words[4].Trim()) > 0) script.LCopeT.Add(ACopeType[int.Parse(words[4].Trim()) - 1]); else script.LCopeT.Add(0);
					if(int.Parse(words[5].Trim()) > 0) script.LCopeB.Add(ACopeType[int.Parse(words[5].Trim()) - 1]); else script.LCopeB.Add(0);
					if(int.Parse(words[6].Trim()) > 0) script.RCopeT.Add(ACopeType[int.Parse(words[6].Trim()) - 1]); else script.RCopeT.Add(0);
					if(int.Parse(words[7].Trim()) > 0) script.RCopeB.Add(ACopeType[int.Parse(words[7].Trim()) - 1]); else script.RCopeB.Add(0);
					if(int.Parse(words[8].Trim()) > 0) script.LBlockN.Add(ACopeType[int.Parse(words[8].Trim()) - 1]); else script.LBlockN.Add(0);
					if(int.Parse(words[9].Trim()) > 0) script.LBlockP.Add(ACopeType[int.Parse(words[9].Trim()) - 1]); else script.LBlockP.Add(0);
					if(int.Parse(words[10].Trim()) > 0) script.RBlockN.Add(ACopeType[int.Parse(words[10].Trim()) - 1]); else script.RBlockN.Add(0);
					if(int.Parse(words[11].Trim()) > 0) script.RBlockP.Add(ACopeType[int.Parse(words[11].Trim()) - 1]); else script.RBlockP.Add(0);
				}else{
						// Older files get zeros, so every per-member list keeps the same length as
						// NMembers. The lists are indexed in parallel by member position.
						script.LSkew.Add(0); script.RSkew.Add(0); script.LSlope.Add(0);
						script.RSlope.Add(0); script.LCopeT.Add(0); script.LCopeB.Add(0);
						script.RCopeT.Add(0); script.RCopeB.Add(0); script.LBlockN.Add(0);
						script.LBlockP.Add(0); script.RBlockN.Add(0); script.RBlockP.Add(0);
				}
				//----- Read 1st & 2nd emd forces of mem. -----
				if(v7or8){
					line = reader.ReadLine();
					words = line.Split(',');
					script.MAxial1.Add(float.Parse(words[0].Trim()));
					script.MVx1.Add(float.Parse(words[1].Trim()));
					script.MVy1.Add(float.Parse(words[2].Trim()));
					script.MMx1.Add(float.Parse(words[3].Trim()));
					script.MMy1.Add(float.Parse(words[4].Trim()));
					script.MTz1.Add(float.Parse(words[5].Trim()));
					script.MAxial2.Add(float.Parse(words[6].Trim()));
					script.MVx2.Add(float.Parse(words[7].Trim()));
					script.MVy2.Add(float.Parse(words[8].Trim()));
					script.MMx2.Add(float.Parse(words[9].Trim()));
					script.MMy2.Add(float.Parse(words[10].Trim()));
					script.MTz2.Add(float.Parse(words[11].Trim()));
				}else{
						// Zero end forces keep the force lists aligned with the member lists for
						// files that carry no forces.
						script.MAxial1.Add(0); script.MVx1.Add(0); script.MVy1.Add(0);
						script.MMx1.Add(0); script.MMy1.Add(0); script.MTz1.Add(0);
						script.MAxial2.Add(0); script.MVx2.Add(0); script.MVy2.Add(0);
						script.MMx2.Add(0); script.MMy2.Add(0); script.MTz2.Add(0);
				}
				// The last line of each member record holds the two end codes, then the select,
				// on, tag and section display flags.
				line = reader.ReadLine();
				words = line.Split(',');
				script.LEndR.Add(int.Parse(words[0].Trim()));
				script.REndR.Add(int.Parse(words[1].Trim()));
				if(int.Parse(words[2].Trim()) > 0) script.MSelect.Add(true); else script.MSelect.Add(true);
				script.SelMem.Add(memID + CurMem);
				if(int.Parse(words[3].Trim()) > 0) script.MOn.Add(true); else script.MOn.Add(true);
				if(int.Parse(words[4].Trim()) > 0) script.MTagOn.Add(true); else script.MTagOn.Add(false);
				if(int.Parse(words[5].Trim()) > 0) script.MSectOn.Add(true); else script.MSectOn.Add(false);
				// Values that the file does not store are appended as zero placeholders, so every
				// member list has an entry for this member before GetMXYZ runs on its ID.
				script.MLabel.Add(0);
				script.MX0.Add(0);
				script.MY0.Add(0);
				script.MZ0.Add(0);
				script.MAngx.Add(0);
				script.MAngy.Add(0);
				script.MAngz.Add(0);
				script.MLen0.Add(0);
				script.MLen0a.Add(0);
				script.MNormal.Add(0);
				// NMembers is incremented before GetMXYZ is called, so the new member is already
				// counted when its points are looked up by shifted ID.
				script.NMembers++;
				// Store point of joint on each side of member
				gp.GetMXYZ(memID + CurMem);
			}
			gp = null;
		}

		//----- Read plate type -----
		int NPLTypes = 0;
		// plType[k-1] maps the file's plate type number k to a model plate type ID. The plate
		// block below translates through it.
		int[] plType = new int[View.NPLTSize0];
		line = reader.ReadLine();
		line = reader.ReadLine();
		NPLTypes = int.Parse(line.Trim());
		// The plate type count is checked before duplicates are merged, against the fixed table
		// size.
		if(script.NPLTypes + NPLTypes > View.NPLTSize0){
			script.txtAlert.text = "too many plate types, not applicable";
			script.AlertPanel.SetActive(true);
			reader.Close();
			reader = null;
			script = null;
			common = null;
			return;
		}
		if(NPLTypes > 0){
			for(int i=0; i<NPLTypes; i++){
				line = reader.ReadLine();
				words = line.Split(',');
				// A plate type is identified by its translated material and its thickness. An
				// unmatched one is appended and takes the incremented NPLTypes as its ID.
				int matNoot = matype[int.Parse(words[0].Trim()) - 1];
				float cth = float.Parse(words[1].Trim());
				int cplt = common.FindSamePLType(matNoot, cth);
				if(cplt <= 0){
					script.MatTypePL[script.NPLTypes] = matNoot;
					script.thk[script.NPLTypes] = cth;
					script.NPLTypes++;
					cplt = script.NPLTypes;
				}
				plType[i] = cplt; // Store plate type ID
			}
		}

		//----- Read plate -----
		int NPlates = 0;
		// CurPL is the largest plate ID before the append. Plate IDs and the surface loads' plate
		// references are shifted by it.
		int CurPL = script.maxPLID;

		line = reader.ReadLine();
		line = reader.ReadLine();
		NPlates = int.Parse(line.Trim());
		if(NPlates > 0){
			for(int i=0; i<NPlates; i++){
				line = reader.ReadLine();
				words = line.Split(',');
				// The type goes through plType, and the four corner joints are shifted by CurJt
				// like member ends.
				script.PLType.Add(plType[int.Parse(words[0].Trim()) - 1]);
				script.UpY.Add(float.Parse(words[1].Trim()));
				script.PLOff1.Add(float.Parse(words[2].Trim()));
				script.PLOff2.Add(float.Parse(words[3].Trim()));
				script.PLOff3.Add(float.Parse(words[4].Trim()));
				script.PLOff4.Add(float.Parse(words[5].Trim()));
				script.PLJoint1.Add(int.Parse(words[6].Trim()) + CurJt);
				script.PLJoint2.Add(int.Parse(words[7].Trim()) + CurJt);
				script.PLJoint3.Add(int.Parse(words[8].Trim()) + CurJt);
				script.PLJoint4.Add(int.Parse(words[9].Trim()) + CurJt);
				script.PLColor.Add(int.Parse(words[10].Trim()));
				int plID = i+1;
				// Plate records of V7/V8 carry their ID at field 11; older records use their
				// position.
				if(v7or8) plID = int.Parse(words[11].Trim());
				script.PLID.Add(plID + CurPL);
				if(script.maxPLID < plID + CurPL) script.maxPLID = plID + CurPL;
				// The plate's second line holds the select, on, tag, type-display and direction
				// flags, in that order.
				line = reader.ReadLine();
				words = line.Split(',');
				if(int.Parse(words[0].Trim()) > 0) script.PLSelect.Add(true); else script.PLSelect.Add(true);
				script.SelPL.Add(plID + CurPL);
				if(int.Parse(words[1].Trim()) > 0) script.PLOn.Add(true); else script.PLOn.Add(true);
				if(int.Parse(words[2].Trim()) > 0) script.PLTagOn.Add(true); else script.PLTagOn.Add(false);
				if(int.Parse(words[3].Trim()) > 0) script.PLTypeOn.Add(true); else script.PLTypeOn.Add(false);
				if(int.Parse(words[4].Trim()) > 0) script.PLDirect.Add(true); else script.PLDirect.Add(false);
				script.NPlates++;
			}
		}

		//----- Read misc. plate type -----
		int NMiscPLTypes = 0;
		// MiscPLType[k-1] maps the file's misc plate type number k to a model type ID.
		int[] MiscPLType = new int[View.NMPTSize0];
		line = reader.ReadLine();
		line = reader.ReadLine();
		NMiscPLTypes = int.Parse(line.Trim());
		if(script.NMiscPLTypes + NMiscPLTypes > View.NMPTSize0){
			script.txtAlert.text = "too many misc. plate types, not applicable";
			script.AlertPanel.SetActive(true);
			reader.Close();
			reader = null;
			script = null;
			common = null;
			return;
		}
		if(NMiscPLTypes > 0){
			for(int i=0; i<NMiscPLTypes; i++){
				line = reader.ReadLine();
				words = line.Split(',');
				int matNoot = matype[int.Parse(words[0].Trim()) - 1];
				string Mtag = words[1].Trim();
				float Mpx = float.Parse(words[2].Trim());
				float Mpy = float.Parse(words[3].Trim());
				float Mpt = float.Parse(words[4].Trim());
				// Misc plate types are matched on the translated material, the tag and the three
				// numeric values together.
				int cMiscplt = common.FindSameMiscPLType(matNoot, Mtag, Mpx, Mpy, Mpt);
				if(cMiscplt <= 0){
					script.MatTypeMiscP[script.NMiscPLTypes] = matNoot;
					script.MiscTag[script.NMiscPLTypes] = Mtag;
					script.MiscPx[script.NMiscPLTypes] = Mpx;
					script.MiscPy[script.NMiscPLTypes] = Mpy;
					script.MiscPt[script.NMiscPLTypes] = Mpt;
					script.NMiscPLTypes++;
					cMiscplt = script.NMiscPLTypes;
				}
				MiscPLType[i] = cMiscplt; // Store plate type ID
			}
		}

		//----- Read misc. plate -----
		int NMiscPlates = 0;
		// CurMP is the largest misc plate ID before the append. Besides misc plate IDs, it shifts
		// the negative misc plate references used by holes and diagonals.
		int CurMP = script.maxMPID;

		line = reader.ReadLine();
		line = reader.ReadLine();
		NMiscPlates = int.Parse(line.Trim());
		if(NMiscPlates > 0){
			GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
			for(int i=0; i<NMiscPlates; i++){
				line = reader.ReadLine();
				words = line.Split(',');
				// Each misc plate is attached to a member by file number, shifted by CurMem, so
				// members must already be appended.
				script.MiscPLType.Add(MiscPLType[int.Parse(words[0].Trim()) - 1]);
				script.MiscMember.Add(int.Parse(words[1].Trim()) + CurMem);
				script.MiscDirect.Add(int.Parse(words[2].Trim()));
				script.MiscLoc.Add(float.Parse(words[3].Trim()));
				script.MiscEx.Add(float.Parse(words[4].Trim()));
				script.MiscEy.Add(float.Parse(words[5].Trim()));
				script.MiscAngle.Add(float.Parse(words[6].Trim()));
				// Older records have no colour or tag field, so they get a fixed default colour
				// and the tag "_".
				if(v7or8) script.MiscColor.Add(int.Parse(words[7].Trim())); else script.MiscColor.Add(70);
				if(v7or8) script.GMP.Add(words[8].Trim()); else script.GMP.Add("_");
				// V7/V8 misc plates have a second line: four cuts (type, x, z), two more values,
				// two angles, and the ID at field 16. From here words holds this line.
				if(v7or8){
					line = reader.ReadLine();
					words = line.Split(',');
					script.MPCutTypea.Add(int.Parse(words[0].Trim()));
					script.MPCutax.Add(float.Parse(words[1].Trim()));
					script.MPCutaz.Add(float.Parse(words[2].Trim()));
					script.MPCutTypeb.Add(int.Parse(words[3].Trim()));
					script.MPCutbx.Add(float.Parse(words[4].Trim()));
					script.MPCutbz.Add(float.Parse(words[5].Trim()));
					script.MPCutTypec.Add(int.Parse(words[6].Trim()));
					script.MPCutcx.Add(float.Parse(words[7].Trim()));
					script.MPCutcz.Add(float.Parse(words[8].Trim()));
					script.MPCutTyped.Add(int.Parse(words[9].Trim()));
					script.MPCutdx.Add(float.Parse(words[10].Trim()));
					script.MPCutdz.Add(float.Parse(words[11].Trim()));
					script.MPCutNCx.Add(float.Parse(words[12].Trim()));
					script.MPCutNCz.Add(float.Parse(words[13].Trim()));
					script.MiscAnglex.Add(float.Parse(words[14].Trim()));
					script.MiscAnglez.Add(float.Parse(words[15].Trim()));
				}else{
					// Older files get zero cuts and angles plus fixed defaults for the two values,
					// keeping every misc plate list aligned.
					script.MPCutTypea.Add(0);
					script.MPCutax.Add(0);
					script.MPCutaz.Add(0);
					script.MPCutTypeb.Add(0);
					script.MPCutbx.Add(0);
					script.MPCutbz.Add(0);
					script.MPCutTypec.Add(0);
					script.MPCutcx.Add(0);
					script.MPCutcz.Add(0);
					script.MPCutTyped.Add(0);
					script.MPCutdx.Add(0);
					script.MPCutdz.Add(0);
					script.MPCutNCx.Add(25.0f);
					script.MPCutNCz.Add(25.0f);
					script.MiscAnglex.Add(0.0f);
					script.MiscAnglez.Add(0.0f);
				}
				int MPlID = i+1;
				// For V7/V8 this reads field 16 of the cut line, not of the first record line,
				// because words was replaced above. Older files use the record's position.
				if(v7or8) MPlID = int.Parse(words[16].Trim());
				script.MPID.Add(MPlID + CurMP);
				if(script.maxMPID < MPlID + CurMP) script.maxMPID = MPlID + CurMP;
				// The last line holds the select and on flags, an integer stored as MiscPLWTL, and
				// the type-display flag.
				line = reader.ReadLine();
				words = line.Split(',');
				if(int.Parse(words[0].Trim()) > 0) script.MiscPLSelect.Add(true); else script.MiscPLSelect.Add(true);
				script.SelMP.Add(MPlID + CurMP);
				if(int.Parse(words[1].Trim()) > 0) script.MiscPLOn.Add(true); else script.MiscPLOn.Add(true);
				script.MiscPLWTL.Add(int.Parse(words[2].Trim()));
				if(int.Parse(words[3].Trim()) > 0) script.MiscPLTypeOn.Add(true); else script.MiscPLTypeOn.Add(false);
				// Zero placeholders are appended and NMiscPlates is raised before GetMiscPXYZ runs
				// on the shifted ID.
				script.MPLabel.Add(0);
				script.MPX0.Add(0);
				script.MPY0.Add(0);
				script.MPZ0.Add(0);
				script.MPNormal.Add(0);
				script.NMiscPlates++;
				// Store point of misc. plate
				gp.GetMiscPXYZ(MPlID + CurMP);
			}
			gp = null;
		}

		//----- Read text -----
		int NTexts = 0;
		// CurText is the largest text ID before the append; text IDs are shifted by it.
		int CurText = script.maxTextID;

		line = reader.ReadLine();
		line = reader.ReadLine();
		NTexts = int.Parse(line.Trim());
		if(NTexts > 0){
			for(int i=0; i<NTexts; i++){
				line = reader.ReadLine();
				words = line.Split(',');
				// Fields are split on every comma, so the text at field 3 cannot itself contain a
				// comma without shifting the coordinates and ID that follow it.
				script.TxtPlane.Add(words[0].Trim());
				script.TxtFSize.Add(int.Parse(words[1].Trim()));
				script.TxtAngle.Add(float.Parse(words[2].Trim()));
				script.TxtString.Add(words[3].Trim());
				script.TxtX.Add(float.Parse(words[4].Trim()));
				script.TxtY.Add(float.Parse(words[5].Trim()));
				script.TxtZ.Add(float.Parse(words[6].Trim()));
				int txtID = i+1;
				// V7/V8 text records carry their ID at field 7; older records use position.
				if(v7or8) txtID = int.Parse(words[7].Trim());
				script.TextID.Add(txtID + CurText);
				if(script.maxTextID < txtID + CurText) script.maxTextID = txtID + CurText;
				line = reader.ReadLine();
				words = line.Split(',');
				// The text's second line holds bold, italic, select and on flags, each stored as
				// true only when its value is positive.
				if(int.Parse(words[0].Trim()) > 0) script.TxtBold.Add(true); else script.TxtBold.Add(false);
				if(int.Parse(words[1].Trim()) > 0) script.TxtItalic.Add(true); else script.TxtItalic.Add(false);
				if(int.Parse(words[2].Trim()) > 0) script.TxtSelect.Add(true); else script.TxtSelect.Add(false);
				script.SelText.Add(txtID + CurText);
				if(int.Parse(words[3].Trim()) > 0) script.TxtOn.Add(true); else script.TxtOn.Add(false);
				script.NTexts++;
			}
		}

		//----- Read dimension -----
		int NDimens = 0;
		// CurDim is the largest dimension ID before the append; dimension IDs are shifted by it.
		int CurDim = script.maxDimID;

		line = reader.ReadLine();
		line = reader.ReadLine();
		NDimens = int.Parse(line.Trim());
		if(NDimens > 0){
			for(int i=0; i<NDimens; i++){
				line = reader.ReadLine();
				words = line.Split(',');
				// A dimension record is a plane string, two end points and, in V7/V8 files, an ID
				// at field 7.
				script.DimPlane.Add(words[0].Trim());
				script.DimX1.Add(float.Parse(words[1].Trim()));
				script.DimY1.Add(float.Parse(words[2].Trim()));
				script.DimZ1.Add(float.Parse(words[3].Trim()));
				script.DimX2.Add(float.Parse(words[4].Trim()));
				script.DimY2.Add(float.Parse(words[5].Trim()));
				script.DimZ2.Add(float.Parse(words[6].Trim()));
				int dimID = i+1;
				if(v7or8) dimID = int.Parse(words[7].Trim());
				script.DimID.Add(dimID + CurDim);
				if(script.maxDimID < dimID + CurDim) script.maxDimID = dimID + CurDim;
				line = reader.ReadLine();
				words = line.Split(',');
				// The second line holds the select and on flags, stored as true only for positive
				// values.
				if(int.Parse(words[0].Trim()) > 0) script.DimSelect.Add(true); else script.DimSelect.Add(false);
				script.SelDim.Add(dimID + CurDim);
				if(int.Parse(words[1].Trim()) > 0) script.DimOn.Add(true); else script.DimOn.Add(false);
				script.NDimens++;
			}
		}

		//----- Read line -----
		int NLines = 0;
		// Line records use the same layout as dimensions: plane, two end points, an optional ID,
		// then a flags line.
		int CurLine = script.maxLineID;

		line = reader.ReadLine();
		line = reader.ReadLine();
		NLines = int.Parse(line.Trim());
		if(NLines > 0){
			for(int i=0; i<NLines; i++){
				line = reader.ReadLine();
				words = line.Split(',');
				script.LinePlane.Add(words[0].Trim());
				script.LineX1.Add(float.Parse(words[1].Trim()));
				script.LineY1.Add(float.Parse(words[2].Trim()));
				script.LineZ1.Add(float.Parse(words[3].Trim()));
				script.LineX2.Add(float.Parse(words[4].Trim()));
				script.LineY2.Add(float.Parse(words[5].Trim()));
				script.LineZ2.Add(float.Parse(words[6].Trim()));
				int lineID = i+1;
				if(v7or8) lineID = int.Parse(words[7].Trim());
				script.LineID.Add(lineID + CurLine);
				if(script.maxLineID < lineID + CurLine) script.maxLineID = lineID + CurLine;
				line = reader.ReadLine();
				words = line.Split(',');
				if(int.Parse(words[0].Trim()) > 0) script.LineSelect.Add(true); else script.LineSelect.Add(false);
				script.SelLine.Add(lineID + CurLine);
				if(int.Parse(words[1].Trim()) > 0) script.LineOn.Add(true); else script.LineOn.Add(false);
				script.NLines++;
			}
		}

		//----- Read bars -----
		if(v7or8){
			// Material type of bars
			int NBars = 0;
			// Bars, ties, octagons and anchor bolts exist only in V7/V8 files. They always take
			// their ID from the record, with no positional fallback.
			int CurBar = script.maxBarID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NBars = int.Parse(line.Trim());
			if(NBars > 0){
				for(int i=0; i<NBars; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// The bar's material is a file material number translated through matype.
					script.MatTypeBar.Add(matype[int.Parse(words[0].Trim()) - 1]);
					script.BarX1.Add(float.Parse(words[1].Trim()));
					script.BarY1.Add(float.Parse(words[2].Trim()));
					script.BarZ1.Add(float.Parse(words[3].Trim()));
					script.BarX2.Add(float.Parse(words[4].Trim()));
					script.BarY2.Add(float.Parse(words[5].Trim()));
					script.BarZ2.Add(float.Parse(words[6].Trim()));
					script.BarAng.Add(float.Parse(words[7].Trim()));
					script.BarHKA1.Add(float.Parse(words[8].Trim()));
					script.BarHKA2.Add(float.Parse(words[9].Trim()));
					script.BarHKL1.Add(float.Parse(words[10].Trim()));
					script.BarHKL2.Add(float.Parse(words[11].Trim()));
					script.Bardb.Add(float.Parse(words[12].Trim()));
					script.BarColor.Add(int.Parse(words[13].Trim()));
					// The bar ID at field 14 is shifted by CurBar, and maxBarID follows the
					// largest result.
					int barID = int.Parse(words[14].Trim());
					script.BarID.Add(barID + CurBar);
					if(script.maxBarID < barID + CurBar) script.maxBarID = barID + CurBar;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.BarSelect.Add(true); else script.BarSelect.Add(true);
					script.SelBar.Add(barID + CurBar);
					if(int.Parse(words[1].Trim()) > 0) script.BarOn.Add(true); else script.BarOn.Add(true);
					if(int.Parse(words[2].Trim()) > 0) script.BarTagOn.Add(true); else script.BarTagOn.Add(false);
					if(int.Parse(words[3].Trim()) > 0) script.BarDiaOn.Add(true); else script.BarDiaOn.Add(false);
					script.NBars++;
				}
			}
		}

		//----- Read ties -----
		if(v7or8){
			// Material type of ties
			int NTies = 0;
			// Ties have three points rather than two, then two diameter values, a colour and the
			// ID at field 13.
			int CurTie = script.maxTieID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NTies = int.Parse(line.Trim());
			if(NTies > 0){
				for(int i=0; i<NTies; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// The tie's material goes through matype like every other material reference.
					script.MatTypeTie.Add(matype[int.Parse(words[0].Trim()) - 1]);
					script.TieX1.Add(float.Parse(words[1].Trim()));
					script.TieY1.Add(float.Parse(words[2].Trim()));
					script.TieZ1.Add(float.Parse(words[3].Trim()));
					script.TieX2.Add(float.Parse(words[4].Trim()));
					script.TieY2.Add(float.Parse(words[5].Trim()));
					script.TieZ2.Add(float.Parse(words[6].Trim()));
					script.TieX3.Add(float.Parse(words[7].Trim()));
					script.TieY3.Add(float.Parse(words[8].Trim()));
					script.TieZ3.Add(float.Parse(words[9].Trim()));
					script.Tiedb.Add(float.Parse(words[10].Trim()));
					script.TieMaxdb.Add(float.Parse(words[11].Trim()));
					script.TieColor.Add(int.Parse(words[12].Trim()));
					int tieID = int.Parse(words[13].Trim());
					script.TieID.Add(tieID + CurTie);
					if(script.maxTieID < tieID + CurTie) script.maxTieID = tieID + CurTie;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.TieSelect.Add(true); else script.TieSelect.Add(true);
					script.SelTie.Add(tieID + CurTie);
					if(int.Parse(words[1].Trim()) > 0) script.TieOn.Add(true); else script.TieOn.Add(true);
					if(int.Parse(words[2].Trim()) > 0) script.TieTagOn.Add(true); else script.TieTagOn.Add(false);
					if(int.Parse(words[3].Trim()) > 0) script.TieDiaOn.Add(true); else script.TieDiaOn.Add(false);
					script.NTies++;
				}
			}
		}

		//----- Read octagons -----
		if(v7or8){
			// Material type of octagons
			int NOcts = 0;
			// An octagon record is a material, a centre point, radius, thickness, angle, colour
			// and the ID at field 8.
			int CurOct = script.maxOctID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NOcts = int.Parse(line.Trim());
			if(NOcts > 0){
				for(int i=0; i<NOcts; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					script.MatTypeOct.Add(matype[int.Parse(words[0].Trim()) - 1]);
					script.OctX0.Add(float.Parse(words[1].Trim()));
					script.OctY0.Add(float.Parse(words[2].Trim()));
					script.OctZ0.Add(float.Parse(words[3].Trim()));
					script.OctRadius.Add(float.Parse(words[4].Trim()));
					script.OctThick.Add(float.Parse(words[5].Trim()));
					script.OctAngle.Add(float.Parse(words[6].Trim()));
					script.OctColor.Add(int.Parse(words[7].Trim()));
					int octID = int.Parse(words[8].Trim());
					script.OctID.Add(octID + CurOct);
					if(script.maxOctID < octID + CurOct) script.maxOctID = octID + CurOct;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.OctSelect.Add(true); else script.OctSelect.Add(true);
					script.SelOct.Add(octID + CurOct);
					if(int.Parse(words[1].Trim()) > 0) script.OctOn.Add(true); else script.OctOn.Add(true);
					script.NOcts++;
				}
			}
		}

		//----- Read anchorbolts -----
		if(v7or8){
			// Material type of anchorbolts
			int NABolts = 0;
			// Anchor bolt records end with a string kept as read at field 12 and the ID at field
			// 13.
			int CurAB = script.maxABID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NABolts = int.Parse(line.Trim());
			if(NABolts > 0){
				for(int i=0; i<NABolts; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// The anchor bolt's material goes through matype; the nut count at field 7 is
					// an integer field.
					script.MatTypeAB.Add(matype[int.Parse(words[0].Trim()) - 1]);
					script.ABX1.Add(float.Parse(words[1].Trim()));
					script.ABY1.Add(float.Parse(words[2].Trim()));
					script.ABZ1.Add(float.Parse(words[3].Trim()));
					script.ABX2.Add(float.Parse(words[4].Trim()));
					script.ABY2.Add(float.Parse(words[5].Trim()));
					script.ABZ2.Add(float.Parse(words[6].Trim()));
					script.ABNuts.Add(int.Parse(words[7].Trim()));
					script.ABdb.Add(float.Parse(words[8].Trim()));
					script.ABLc.Add(float.Parse(words[9].Trim()));
					script.ABLp.Add(float.Parse(words[10].Trim()));
					script.ABColor.Add(int.Parse(words[11].Trim()));
					script.GABolt.Add(words[12].Trim());
					int abID = int.Parse(words[13].Trim());
					script.ABID.Add(abID + CurAB);
					if(script.maxABID < abID + CurAB) script.maxABID = abID + CurAB;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.ABSelect.Add(true); else script.ABSelect.Add(true);
					script.SelAB.Add(abID + CurAB);
					if(int.Parse(words[1].Trim()) > 0) script.ABOn.Add(true); else script.ABOn.Add(true);
					if(int.Parse(words[2].Trim()) > 0) script.ABTagOn.Add(true); else script.ABTagOn.Add(false);
					if(int.Parse(words[3].Trim()) > 0) script.ABDiaOn.Add(true); else script.ABDiaOn.Add(false);
					script.NABolts++;
				}
			}
		}

		//----- Read basic load cases -----
		if(v7or8){
			// Basic load cases and the four load blocks that follow are read only for V7/V8 files.
			int NBaCases = 0;
			// blc[k-1] maps the file's load case number k to the model load case ID. Every load
			// record translates its case field through it.
			int[] blc = new int[View.NBLCSize0];

			line = reader.ReadLine();
			line = reader.ReadLine();
			NBaCases = int.Parse(line.Trim());
			// The load case count is checked before duplicate tags are merged.
			if(script.NBLCs + NBaCases > View.NBLCSize0){
				script.txtAlert.text = "too many basic load cases, not applicable";
				script.AlertPanel.SetActive(true);
				reader.Close();
				reader = null;
				script = null;
				common = null;
				return;
			}
			if(NBaCases > 0){
				for(int i=0; i<NBaCases; i++){
					line = reader.ReadLine();
					// Each load case record is the whole trimmed line taken as the tag, so commas
					// stay part of it. FindSameBLC matches by tag alone.
					string ctag = line.Trim();
					int cblc = common.FindSameBLC(ctag);
					if(cblc <= 0){ // same tag not found
						script.BLCTag[script.NBLCs] = ctag;
						script.NBLCs++;
						cblc = script.NBLCs;
					}
					blc[i] = cblc; // Store basic load case ID
				}
			}

			//----- Read joint loads -----
			int NJLoads = 0;
			// CurJL is the largest joint load ID before the append.
			int CurJL = script.maxJLID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NJLoads = int.Parse(line.Trim());
			if(NJLoads > 0){
				for(int i=0; i<NJLoads; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// The loaded joint is shifted by CurJt and the load case goes through blc, so
					// both refer to entities appended from this same file.
					script.JLJoint.Add(int.Parse(words[0].Trim()) + CurJt);
					script.JLBLC.Add(blc[int.Parse(words[1].Trim()) - 1]);
					script.JLDirect.Add(int.Parse(words[2].Trim()));
					script.JLValue.Add(float.Parse(words[3].Trim()));
					int jlID = int.Parse(words[4].Trim());
					script.JLID.Add(jlID + CurJL);
					if(script.maxJLID < jlID + CurJL) script.maxJLID = jlID + CurJL;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.JLSelect.Add(true); else script.JLSelect.Add(true);
					script.SelJL.Add(jlID + CurJL);
					if(int.Parse(words[1].Trim()) > 0) script.JLOn.Add(true); else script.JLOn.Add(true);
					script.NJLoads++;
				}
			}

			//----- Read concentrated loads -----
			int NCLoads = 0;
			// CurCL is the largest concentrated load ID before the append.
			int CurCL = script.maxCLID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NCLoads = int.Parse(line.Trim());
			if(NCLoads > 0){
				for(int i=0; i<NCLoads; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// Concentrated loads sit on a member shifted by CurMem, at the distance given
					// in field 4.
					script.CLMember.Add(int.Parse(words[0].Trim()) + CurMem);
					script.CLBLC.Add(blc[int.Parse(words[1].Trim()) - 1]);
					script.CLDirect.Add(int.Parse(words[2].Trim()));
					script.CLValue.Add(float.Parse(words[3].Trim()));
					script.CLDist.Add(float.Parse(words[4].Trim()));
					int clID = int.Parse(words[5].Trim());
					script.CLID.Add(clID + CurCL);
					if(script.maxCLID < clID + CurCL) script.maxCLID = clID + CurCL;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.CLSelect.Add(true); else script.CLSelect.Add(true);
					script.SelCL.Add(clID + CurCL);
					if(int.Parse(words[1].Trim()) > 0) script.CLOn.Add(true); else script.CLOn.Add(true);
					script.NCLoads++;
				}
			}

			//----- Read distributed loads -----
			int NDLoads = 0;
			// CurDL is the largest distributed load ID before the append.
			int CurDL = script.maxDLID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NDLoads = int.Parse(line.Trim());
			if(NDLoads > 0){
				for(int i=0; i<NDLoads; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// A distributed load holds two value and distance pairs on a member shifted by
					// CurMem.
					script.DLMember.Add(int.Parse(words[0].Trim()) + CurMem);
					script.DLBLC.Add(blc[int.Parse(words[1].Trim()) - 1]);
					script.DLDirect.Add(int.Parse(words[2].Trim()));
					script.DLValue1.Add(float.Parse(words[3].Trim()));
					script.DLDist1.Add(float.Parse(words[4].Trim()));
					script.DLValue2.Add(float.Parse(words[5].Trim()));
					script.DLDist2.Add(float.Parse(words[6].Trim()));
					int dlID = int.Parse(words[7].Trim());
					script.DLID.Add(dlID + CurDL);
					if(script.maxDLID < dlID + CurDL) script.maxDLID = dlID + CurDL;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.DLSelect.Add(true); else script.DLSelect.Add(true);
					script.SelDL.Add(dlID + CurDL);
					if(int.Parse(words[1].Trim()) > 0) script.DLOn.Add(true); else script.DLOn.Add(true);
					script.NDLoads++;
				}
			}

			//----- Read surface loads -----
			int NSLoads = 0;
			// CurSL is the largest surface load ID before the append.
			int CurSL = script.maxSLID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NSLoads = int.Parse(line.Trim());
			if(NSLoads > 0){
				for(int i=0; i<NSLoads; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// Surface loads refer to a plate, so the plate number is shifted by CurPL
					// rather than CurMem.
					script.SLPlate.Add(int.Parse(words[0].Trim()) + CurPL);
					script.SLBLC.Add(blc[int.Parse(words[1].Trim()) - 1]);
					script.SLDirect.Add(int.Parse(words[2].Trim()));
					script.SLValue.Add(float.Parse(words[3].Trim()));
					int slID = int.Parse(words[4].Trim());
					script.SLID.Add(slID + CurSL);
					if(script.maxSLID < slID + CurSL) script.maxSLID = slID + CurSL;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.SLSelect.Add(true); else script.SLSelect.Add(true);
					script.SelSL.Add(slID + CurSL);
					if(int.Parse(words[1].Trim()) > 0) script.SLOn.Add(true); else script.SLOn.Add(true);
					script.NSLoads++;
				}
			}
		}

		//----- Read window panel joints -----
		if(v7or8){
			// Window panel joints are read only from V7/V8 files and have no ID field of their
			// own.
			GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
			int NWPs = 0;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NWPs = int.Parse(line.Trim());
			if(NWPs > 0){
				for(int i=0; i<NWPs; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// Each window panel joint names a member (shifted by CurMem), an end code, a
					// joint (shifted by CurJt) and a point.
					script.WPMember.Add(int.Parse(words[0].Trim()) + CurMem);
					script.WPEnd.Add(int.Parse(words[1].Trim()));
					script.WPJoint.Add(int.Parse(words[2].Trim()) + CurJt);
					script.WPX.Add(float.Parse(words[3].Trim()));
					script.WPY.Add(float.Parse(words[4].Trim()));
					script.WPZ.Add(float.Parse(words[5].Trim()));
					script.NWPs++;
				}
				// Store point of each window panel joint
				if(script.NMembers > 0){
					for(int i=0; i<script.NMembers; i++){
						gp.GetMXYZ(script.MemID[i]);
					}
				}
				if(script.NMiscPlates > 0){
					for(int i=0; i<script.NMiscPlates; i++){
						gp.GetMiscPXYZ(script.MPID[i]);
					}
				}
			}
		}

		//----- Read knee type -----
		if(v7or8){
			// CurKT is taken right after GetPoints is fetched; knee IDs and their lookups use it.
			GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
			int NKnees = 0;
			int CurKT = script.maxKTID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NKnees = int.Parse(line.Trim());
			if(NKnees > 0){
				for(int i=0; i<NKnees; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// A knee record holds a translated material, a type, width, thickness, three
					// points, three angles, a length and the ID at field 17.
					script.KTMatType.Add(matype[int.Parse(words[0].Trim()) - 1]);
					script.KTType.Add(int.Parse(words[1].Trim()));
					script.KTWidth.Add(float.Parse(words[2].Trim()));
					script.KTThk.Add(float.Parse(words[3].Trim()));
					script.KTX1.Add(float.Parse(words[4].Trim()));
					script.KTY1.Add(float.Parse(words[5].Trim()));
					script.KTZ1.Add(float.Parse(words[6].Trim()));
					script.KTX2.Add(float.Parse(words[7].Trim()));
					script.KTY2.Add(float.Parse(words[8].Trim()));
					script.KTZ2.Add(float.Parse(words[9].Trim()));
					script.KTX0.Add(float.Parse(words[10].Trim()));
					script.KTY0.Add(float.Parse(words[11].Trim()));
					script.KTZ0.Add(float.Parse(words[12].Trim()));
					script.KTAngx.Add(float.Parse(words[13].Trim()));
					script.KTAngy.Add(float.Parse(words[14].Trim()));
					script.KTAngz.Add(float.Parse(words[15].Trim()));
					script.KTLen0.Add(float.Parse(words[16].Trim()));
					int ktID = int.Parse(words[17].Trim());
					script.KTID.Add(ktID + CurKT);
					if(script.maxKTID < ktID + CurKT) script.maxKTID = ktID + CurKT;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.KTSelect.Add(true); else script.KTSelect.Add(true);
					script.SelKT.Add(ktID + CurKT);
					if(int.Parse(words[1].Trim()) > 0) script.KTOn.Add(true); else script.KTOn.Add(true);
					// NKTs is incremented before GetKTXYZ runs on the shifted ID, so the new knee
					// is counted when it is looked up.
					script.NKTs++;
					// Store point
					gp.GetKTXYZ(ktID + CurKT);
				}
			}
			gp = null;
		}

		//----- Read hole type & hole -----
		if(v7or8){
			int NHoTypes = 0;
			// holeType[k-1] maps the file's hole type number k to a model hole type ID.
			int[] holeType = new int[View.NHoleTypeSize0];
			line = reader.ReadLine();
			line = reader.ReadLine();
			NHoTypes = int.Parse(line.Trim());
			// The hole type count is checked against the table size before duplicates are merged.
			if(script.NHoleTypes + NHoTypes > View.NHoleTypeSize0){
				script.txtAlert.text = "too many hole types, not applicable";
				script.AlertPanel.SetActive(true);
				reader.Close();
				reader = null;
				script = null;
				common = null;
				return;
			}
			if(NHoTypes > 0){
				for(int i=0; i<NHoTypes; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					float hL = float.Parse(words[0].Trim());
					float hW = float.Parse(words[1].Trim());
					// Hole types are matched on their two dimensions alone. A new type is appended
					// and takes the incremented NHoleTypes as its 1-based ID.
					int htype = common.FindSameHoleType(hL, hW);
					if(htype <= 0){ // same type not found
						script.HoleL[script.NHoleTypes] = hL;
						script.HoleW[script.NHoleTypes] = hW;
						script.NHoleTypes++;
						htype = script.NHoleTypes;
					}
					holeType[i] = htype; // Store type ID
				}
			}

			int NHoles = 0;
			// CurHole is the largest hole ID before the append.
			int CurHole = script.maxHoleID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NHoles = int.Parse(line.Trim());
			if(NHoles > 0){
				for(int i=0; i<NHoles; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					script.HoleType.Add(holeType[int.Parse(words[0].Trim()) - 1]);
					// The owner field is signed. A positive value is a file member number shifted
					// by CurMem. Zero or negative marks a misc plate, kept negative with its size
					// shifted by CurMP. Example: -3 with CurMP 20 stores -23.
					int holemp = int.Parse(words[1].Trim());
					int hole2mp = 0;
					if(holemp > 0){
						script.HoleMP.Add(holemp + CurMem);
					}else{
						hole2mp = -(-holemp + CurMP);
						script.HoleMP.Add(hole2mp);
					}
					script.HoleFW.Add(int.Parse(words[2].Trim()));
					script.HoleAngle.Add(float.Parse(words[3].Trim()));
					script.HoleX.Add(float.Parse(words[4].Trim()));
					script.HoleZ.Add(float.Parse(words[5].Trim()));
					script.GHole.Add(words[6].Trim());
					int holeID = int.Parse(words[7].Trim());
					script.HoleID.Add(holeID + CurHole);
					if(script.maxHoleID < holeID + CurHole) script.maxHoleID = holeID + CurHole;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.HoleSelect.Add(true); else script.HoleSelect.Add(true);
					script.SelHole.Add(holeID + CurHole);
					if(int.Parse(words[1].Trim()) > 0) script.HoleOn.Add(true); else script.HoleOn.Add(true);
					if(int.Parse(words[2].Trim()) > 0) script.HoleTypeOn.Add(true); else script.HoleTypeOn.Add(false);
					// The two hole points start as zero vectors, so the lists are aligned before
					// GetHoleXYZ runs.
					script.HoleP1.Add(Vector3.zero);
					script.HoleP2.Add(Vector3.zero);
					// NHoles is raised before the lookup. GetPoints is fetched again from the Main
					// Camera for every hole.
					script.NHoles++;
					// Store point
					GameObject.Find("Main Camera").GetComponent<GetPoints>().GetHoleXYZ(holeID + CurHole);
				}
			}
		}

		//----- Read standard bolts -----
		if(v7or8){
			// Material type of standard bolts
			int NSBolts = 0;
			// Standard bolt records are a translated material, two end points, a diameter, a
			// colour, a string kept as read and the ID at field 10.
			int CurSB = script.maxSBID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NSBolts = int.Parse(line.Trim());
			if(NSBolts > 0){
				for(int i=0; i<NSBolts; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					script.MatTypeSB.Add(matype[int.Parse(words[0].Trim()) - 1]);
					script.SBX1.Add(float.Parse(words[1].Trim()));
					script.SBY1.Add(float.Parse(words[2].Trim()));
					script.SBZ1.Add(float.Parse(words[3].Trim()));
					script.SBX2.Add(float.Parse(words[4].Trim()));
					script.SBY2.Add(float.Parse(words[5].Trim()));
					script.SBZ2.Add(float.Parse(words[6].Trim()));
					script.SBdb.Add(float.Parse(words[7].Trim()));
					script.SBColor.Add(int.Parse(words[8].Trim()));
					script.GSBolt.Add(words[9].Trim());
					int sbID = int.Parse(words[10].Trim());
					script.SBID.Add(sbID + CurSB);
					if(script.maxSBID < sbID + CurSB) script.maxSBID = sbID + CurSB;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.SBSelect.Add(true); else script.SBSelect.Add(true);
					script.SelSB.Add(sbID + CurSB);
					if(int.Parse(words[1].Trim()) > 0) script.SBOn.Add(true); else script.SBOn.Add(true);
					if(int.Parse(words[2].Trim()) > 0) script.SBDiaOn.Add(true); else script.SBDiaOn.Add(false);
					script.NSBolts++;
				}
			}
		}

		//----- Read welds -----
		if(v7or8){
			// Material type of welds
			int NWelds = 0;
			// Weld records hold a translated material, a type, two points, size, angle, face, four
			// flags at fields 11 to 14, a colour, a string and the ID at field 17.
			int CurWeld = script.maxWeldID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NWelds = int.Parse(line.Trim());
			if(NWelds > 0){
				for(int i=0; i<NWelds; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					script.MatTypeWeld.Add(matype[int.Parse(words[0].Trim()) - 1]);
					script.WeldType.Add(int.Parse(words[1].Trim()));
					script.WeldX1.Add(float.Parse(words[2].Trim()));
					script.WeldY1.Add(float.Parse(words[3].Trim()));
					script.WeldZ1.Add(float.Parse(words[4].Trim()));
					script.WeldX2.Add(float.Parse(words[5].Trim()));
					script.WeldY2.Add(float.Parse(words[6].Trim()));
					script.WeldZ2.Add(float.Parse(words[7].Trim()));
					script.WeldSize.Add(float.Parse(words[8].Trim()));
					script.WeldAng.Add(float.Parse(words[9].Trim()));
					script.WeldFace.Add(int.Parse(words[10].Trim()));
					// Each flag is stored as true only when its field is positive; zero and
					// negative values give false.
					if(int.Parse(words[11].Trim()) > 0) script.WeldDouble.Add(true); else script.WeldDouble.Add(false);
					if(int.Parse(words[12].Trim()) > 0) script.WeldBack.Add(true); else script.WeldBack.Add(false);
					if(int.Parse(words[13].Trim()) > 0) script.WeldRound.Add(true); else script.WeldRound.Add(false);
					if(int.Parse(words[14].Trim()) > 0) script.WeldField.Add(true); else script.WeldField.Add(false);
					script.WeldColor.Add(int.Parse(words[15].Trim()));
					script.GWeld.Add(words[16].Trim());
					int weldID = int.Parse(words[17].Trim());
					script.WeldID.Add(weldID + CurWeld);
					if(script.maxWeldID < weldID + CurWeld) script.maxWeldID = weldID + CurWeld;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.WeldSelect.Add(true); else script.WeldSelect.Add(true);
					script.SelWeld.Add(weldID + CurWeld);
					if(int.Parse(words[1].Trim()) > 0) script.WeldOn.Add(true); else script.WeldOn.Add(true);
					if(int.Parse(words[2].Trim()) > 0) script.WeldSizeOn.Add(true); else script.WeldSizeOn.Add(false);
					script.NWelds++;
				}
			}

			//----- Read weld symbols -----
			int NWSyms = 0;
			// Weld symbols refer to welds by file number, shifted by CurWeld. CurWeld was taken
			// before the weld block, so the references land on the welds just appended.
			int CurWS = script.maxWSID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NWSyms = int.Parse(line.Trim());
			if(NWSyms > 0){
				for(int i=0; i<NWSyms; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					script.WSNum.Add(int.Parse(words[0].Trim()) + CurWeld);
					script.WSPlane.Add(words[1].Trim());
					script.WSX1.Add(float.Parse(words[2].Trim()));
					script.WSY1.Add(float.Parse(words[3].Trim()));
					script.WSZ1.Add(float.Parse(words[4].Trim()));
					script.WSX2.Add(float.Parse(words[5].Trim()));
					script.WSY2.Add(float.Parse(words[6].Trim()));
					script.WSZ2.Add(float.Parse(words[7].Trim()));
					int wsID = int.Parse(words[8].Trim());
					script.WSID.Add(wsID + CurWS);
					if(script.maxWSID < wsID + CurWS) script.maxWSID = wsID + CurWS;
					line = reader.ReadLine();
					words = line.Split(',');
					if(int.Parse(words[0].Trim()) > 0) script.WSSelect.Add(true); else script.WSSelect.Add(true);
					script.SelWS.Add(wsID + CurWS);
					if(int.Parse(words[1].Trim()) > 0) script.WSOn.Add(true); else script.WSOn.Add(false);
					script.NWSymbols++;
				}
			}
		}

		//----- Read stiffeners -----
		if(v7or8){
			// Stiffeners live on the Stiffener component with their own maxStiffID and NStiffs,
			// not on View.
			Stiffener stiff = GameObject.Find("Main Camera").GetComponent<Stiffener>();

			int NStiff = 0;
			int CurStiff = stiff.maxStiffID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NStiff = int.Parse(line.Trim());
			if(NStiff > 0){
				for(int i=0; i<NStiff; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// A stiffener record holds sides, a material, a thickness, a member shifted by
					// CurMem, a location, a weld material, two widths and the ID at field 8.
					stiff.StiffSides.Add(int.Parse(words[0].Trim()));
					stiff.StiffMat.Add(matype[int.Parse(words[1].Trim()) - 1]);
					stiff.StiffThk.Add(float.Parse(words[2].Trim()));
					stiff.StiffMember.Add(int.Parse(words[3].Trim()) + CurMem);
					stiff.StiffLoc.Add(float.Parse(words[4].Trim()));
					stiff.StiffMatWeld.Add(matype[int.Parse(words[5].Trim()) - 1]);
					stiff.Stiffw1.Add(float.Parse(words[6].Trim()));
					stiff.Stiffw2.Add(float.Parse(words[7].Trim()));
					int stiffID = int.Parse(words[8].Trim());
					stiff.StiffID.Add(stiffID + CurStiff);
					if(stiff.maxStiffID < stiffID + CurStiff) stiff.maxStiffID = stiffID + CurStiff;
					stiff.NStiffs++;
				}
			}
			stiff = null;
		}

		//----- Read standard moment connection -----
		BoltMC bolt = GameObject.Find("Main Camera").GetComponent<BoltMC>();
		// BoltMC and WeldMC are fetched outside the version checks because CurBMC and CurWMC are
		// also needed later. The semi shear end plate block uses them to shift its moment
		// connection references.
		int NBolts = 0;
		int CurBMC = bolt.maxBMCID;

		WeldMC weld = GameObject.Find("Main Camera").GetComponent<WeldMC>();
		int NWMCs = 0;
		int CurWMC = weld.maxWMCID;

		if(v7or8){
			line = reader.ReadLine();
			line = reader.ReadLine();
			NBolts = int.Parse(line.Trim());
			// The static total NBMCsL is raised by the file's count before any record is read.
			// Every connection block below updates its own static total the same way.
			BoltMC.NBMCsL += NBolts;
			if(NBolts > 0){
				for(int i=0; i<NBolts; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// The three materials of a bolted moment connection go through matype; beam
					// and column are shifted by CurMem.
					bolt.BMCMatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					bolt.BMCMatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					bolt.BMCMatWeld.Add(matype[int.Parse(words[2].Trim()) - 1]);
					bolt.BMCdb.Add(float.Parse(words[3].Trim()));
					bolt.BMCg.Add(float.Parse(words[4].Trim()));
					bolt.BMCp.Add(float.Parse(words[5].Trim()));
					bolt.BMCSi.Add(float.Parse(words[6].Trim()));
					bolt.BMCni.Add(int.Parse(words[7].Trim()));
					bolt.BMCSu.Add(float.Parse(words[8].Trim()));
					bolt.BMCSL.Add(float.Parse(words[9].Trim()));
					bolt.BMCXe.Add(float.Parse(words[10].Trim()));
					bolt.BMCZe.Add(float.Parse(words[11].Trim()));
					bolt.BMCte.Add(float.Parse(words[12].Trim()));
					bolt.BMCw1.Add(float.Parse(words[13].Trim()));
					bolt.BMCw2.Add(float.Parse(words[14].Trim()));
					bolt.BMCts.Add(float.Parse(words[15].Trim()));
					bolt.BMCw3.Add(float.Parse(words[16].Trim()));
					bolt.BMCw4.Add(float.Parse(words[17].Trim()));
					bolt.BMCtd.Add(float.Parse(words[18].Trim()));
					bolt.BMCBeam.Add(int.Parse(words[19].Trim()) + CurMem);
					bolt.BMCColumn.Add(int.Parse(words[20].Trim()) + CurMem);
					bolt.BMCEnd.Add(int.Parse(words[21].Trim()));
					bolt.BMCSPL.Add(int.Parse(words[22].Trim()));
					bolt.BMCDPL.Add(int.Parse(words[23].Trim()));
					int bmcID = int.Parse(words[24].Trim());
					bolt.BMCID.Add(bmcID + CurBMC);
					// maxBMCID follows the largest shifted ID. CurBMC keeps the value from before
					// this block for the semi shear end plate references.
					if(bolt.maxBMCID < bmcID + CurBMC) bolt.maxBMCID = bmcID + CurBMC;
					bolt.NBMCs++;
				}
			}
			bolt = null;
		}

		//----- Read welded moment connection -----
		if(v7or8){
			line = reader.ReadLine();
			line = reader.ReadLine();
			NWMCs = int.Parse(line.Trim());
			// Welded moment connections are read after the bolted ones, and their static total is
			// raised by the count before the loop.
			WeldMC.NWMCsL += NWMCs;
			if(NWMCs > 0){
				for(int i=0; i<NWMCs; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					weld.WMCMatPL.Add(matype[int.Parse(words[0].Trim()) - 1]);
					weld.WMCMatWeld.Add(matype[int.Parse(words[1].Trim()) - 1]);
					weld.WMCw2.Add(float.Parse(words[2].Trim()));
					weld.WMCts.Add(float.Parse(words[3].Trim()));
					weld.WMCw3.Add(float.Parse(words[4].Trim()));
					weld.WMCw4.Add(float.Parse(words[5].Trim()));
					weld.WMCtd.Add(float.Parse(words[6].Trim()));
					weld.WMCBeam.Add(int.Parse(words[7].Trim()) + CurMem);
					weld.WMCColumn.Add(int.Parse(words[8].Trim()) + CurMem);
					weld.WMCEnd.Add(int.Parse(words[9].Trim()));
					weld.WMCSPL.Add(int.Parse(words[10].Trim()));
					weld.WMCDPL.Add(int.Parse(words[11].Trim()));
					int wmcID = int.Parse(words[12].Trim());
					weld.WMCID.Add(wmcID + CurWMC);
					if(weld.maxWMCID < wmcID + CurWMC) weld.maxWMCID = wmcID + CurWMC;
					weld.NWMCs++;
				}
			}
			weld = null;
		}

		//----- Read end plate connection -----
		if(v7or8){
			// End plate connections have their own component, maximum ID and static total.
			EndPL epl = GameObject.Find("Main Camera").GetComponent<EndPL>();

			int NEnds = 0;
			int CurEndPL = epl.maxEndPLID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NEnds = int.Parse(line.Trim());
			EndPL.NEndPLsL += NEnds;
			if(NEnds > 0){
				for(int i=0; i<NEnds; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					epl.EndPLMatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					epl.EndPLMatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					epl.EndPLMatWeld.Add(matype[int.Parse(words[2].Trim()) - 1]);
					epl.EndPLdb.Add(float.Parse(words[3].Trim()));
					epl.EndPLg.Add(float.Parse(words[4].Trim()));
					epl.EndPLp.Add(float.Parse(words[5].Trim()));
					epl.EndPLn.Add(int.Parse(words[6].Trim()));
					epl.EndPLXe.Add(float.Parse(words[7].Trim()));
					epl.EndPLZe.Add(float.Parse(words[8].Trim()));
					epl.EndPLte.Add(float.Parse(words[9].Trim()));
					epl.EndPLw1.Add(float.Parse(words[10].Trim()));
					epl.EndPLev.Add(float.Parse(words[11].Trim()));
					epl.EndPLBeam.Add(int.Parse(words[12].Trim()) + CurMem);
					epl.EndPLColumn.Add(int.Parse(words[13].Trim()) + CurMem);
					epl.EndPLEnd.Add(int.Parse(words[14].Trim()));
					epl.EndPLBolted.Add(int.Parse(words[15].Trim()));
					// Field 17 exists only from V7.2 on. The ID sits at field 16 in every V7/V8
					// layout, and earlier V7 files get a fixed default.
					if(header.Contains("V7.2") || header.Contains("V7.3") || header.Contains("V8")) epl.Ended.Add(float.Parse(words[17].Trim())); else epl.Ended.Add(35);
					int eplID = int.Parse(words[16].Trim());
					epl.EndPLID.Add(eplID + CurEndPL);
					if(epl.maxEndPLID < eplID + CurEndPL) epl.maxEndPLID = eplID + CurEndPL;
					epl.NEndPLs++;
				}
			}
		epl = null;
		}

		//----- Read shear tab -----
		if(v7or8){
			// Shear tab connections have their own component, maximum ID and static total.
			ShearTab stab = GameObject.Find("Main Camera").GetComponent<ShearTab>();

			int NStabs = 0;
			int CurSTab = stab.maxSTabID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NStabs = int.Parse(line.Trim());
			ShearTab.NStabsL += NStabs;
			if(NStabs > 0){
				for(int i=0; i<NStabs; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					stab.STabMatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					stab.STabMatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					stab.STabMatWeld.Add(matype[int.Parse(words[2].Trim()) - 1]);
					stab.STabSide.Add(int.Parse(words[3].Trim()));
					stab.STabdb.Add(float.Parse(words[4].Trim()));
					stab.STabg.Add(float.Parse(words[5].Trim()));
					stab.STabp.Add(float.Parse(words[6].Trim()));
					stab.STaba.Add(float.Parse(words[7].Trim()));
					stab.STabn.Add(int.Parse(words[8].Trim()));
					stab.STabXe.Add(float.Parse(words[9].Trim()));
					stab.STabZe.Add(float.Parse(words[10].Trim()));
					stab.STabte.Add(float.Parse(words[11].Trim()));
					stab.STabev.Add(float.Parse(words[12].Trim()));
					stab.STabw0.Add(float.Parse(words[13].Trim()));
					stab.STabBeam.Add(int.Parse(words[14].Trim()) + CurMem);
					stab.STabColumn.Add(int.Parse(words[15].Trim()) + CurMem);
					stab.STabEnd.Add(int.Parse(words[16].Trim()));
					stab.STabBolted.Add(int.Parse(words[17].Trim()));
					// V7.3 and V8 records add three fields after the ID at field 18. Older layouts
					// get fixed defaults so the shear tab lists stay aligned.
					if(header.Contains("V7.3") || header.Contains("V8")){
						stab.STabCPlate.Add(int.Parse(words[19].Trim()));
						stab.STabLeh.Add(float.Parse(words[20].Trim()));
						stab.STabts.Add(float.Parse(words[21].Trim()));
					}else{
						stab.STabCPlate.Add(0);
						stab.STabLeh.Add(35);
						stab.STabts.Add(10);
					}
					int stabID = int.Parse(words[18].Trim());
					stab.STabID.Add(stabID + CurSTab);
					if(stab.maxSTabID < stabID + CurSTab) stab.maxSTabID = stabID + CurSTab;
					stab.NSTabs++;
				}
			}
		stab = null;
		}

		//----- Read semi shear end plate connection -----
		if(v7or8){
			// Semi shear end plate connections refer to both a beam and a moment connection, which
			// is why they come after both moment connection blocks.
			SESTab sestab = GameObject.Find("Main Camera").GetComponent<SESTab>();

			int NSESTabs = 0;
			int CurSESTab = sestab.maxSESTID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NSESTabs = int.Parse(line.Trim());
			SESTab.NSESTabsL += NSESTabs;
			if(NSESTabs > 0){
				for(int i=0; i<NSESTabs; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					sestab.SESTabMatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					sestab.SESTabMatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					sestab.SESTabMatWeld.Add(matype[int.Parse(words[2].Trim()) - 1]);
					sestab.SESTabSide.Add(int.Parse(words[3].Trim()));
					sestab.SESTabdb.Add(float.Parse(words[4].Trim()));
					sestab.SESTabg.Add(float.Parse(words[5].Trim()));
					sestab.SESTabp.Add(float.Parse(words[6].Trim()));
					sestab.SESTaba.Add(float.Parse(words[7].Trim()));
					sestab.SESTabn.Add(int.Parse(words[8].Trim()));
					sestab.SESTabXe.Add(float.Parse(words[9].Trim()));
					sestab.SESTabZe.Add(float.Parse(words[10].Trim()));
					sestab.SESTabte.Add(float.Parse(words[11].Trim()));
					sestab.SESTabev.Add(float.Parse(words[12].Trim()));
					sestab.SESTabw0.Add(float.Parse(words[13].Trim()));
					sestab.SESTabBeam.Add(int.Parse(words[14].Trim()) + CurMem);
					sestab.SESTabMCType.Add(int.Parse(words[15].Trim()));
					// The type in field 15 decides the offset: below 2 the moment connection
					// number is shifted by CurBMC, otherwise by CurWMC. Example: type 1 and number
					// 4 with CurBMC 10 stores 14.
					if(int.Parse(words[15].Trim()) < 2) sestab.SESTabMCNum.Add(int.Parse(words[16].Trim()) + CurBMC);
					else sestab.SESTabMCNum.Add(int.Parse(words[16].Trim()) + CurWMC);
					sestab.SESTabEnd.Add(int.Parse(words[17].Trim()));
					sestab.SESTabBolted.Add(int.Parse(words[18].Trim()));
					int sestabID = int.Parse(words[19].Trim());
					sestab.SESTID.Add(sestabID + CurSESTab);
					if(sestab.maxSESTID < sestabID + CurSESTab) sestab.maxSESTID = sestabID + CurSESTab;
					sestab.NSESTabs++;
				}
			}
		sestab = null;
		}

		//----- Read clip angle -----
		if(v7or8){
			// Clip angles refer to a section, so their section field goes through SectAID rather
			// than matype.
			ClipAngle angle = GameObject.Find("Main Camera").GetComponent<ClipAngle>();

			int NCAngles = 0;
			int CurCAngle = angle.maxCAID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NCAngles = int.Parse(line.Trim());
			ClipAngle.NCAnglesL += NCAngles;
			if(NCAngles > 0){
				for(int i=0; i<NCAngles; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					angle.CASection.Add(SectAID[int.Parse(words[0].Trim()) - 1]);
					angle.CAMatBolt.Add(matype[int.Parse(words[1].Trim()) - 1]);
					angle.CAMatWeld.Add(matype[int.Parse(words[2].Trim()) - 1]);
					angle.CASide.Add(int.Parse(words[3].Trim()));
					angle.CABWType.Add(int.Parse(words[4].Trim()));
					angle.CALong.Add(int.Parse(words[5].Trim()));
					angle.CAdb.Add(float.Parse(words[6].Trim()));
					angle.CAg1.Add(float.Parse(words[7].Trim()));
					angle.CAp.Add(float.Parse(words[8].Trim()));
					angle.CAg2.Add(float.Parse(words[9].Trim()));
					angle.CAn.Add(int.Parse(words[10].Trim()));
					angle.CAZe.Add(float.Parse(words[11].Trim()));
					angle.CAev.Add(float.Parse(words[12].Trim()));
					angle.CAw0.Add(float.Parse(words[13].Trim()));
					angle.CABeam.Add(int.Parse(words[14].Trim()) + CurMem);
					angle.CAColumn.Add(int.Parse(words[15].Trim()) + CurMem);
					angle.CAEnd.Add(int.Parse(words[16].Trim()));
					int caID = int.Parse(words[17].Trim());
					angle.CAID.Add(caID + CurCAngle);
					if(angle.maxCAID < caID + CurCAngle) angle.maxCAID = caID + CurCAngle;
					// NCAngles on the component counts records, while the static NCAnglesL was
					// raised by the whole count before the loop.
					angle.NCAngles++;
				}
			}
			angle = null;
		}

		//----- Read column plate base splice path -----
		if(v7or8){
			// Column plate splices join two members, both shifted by CurMem, at the end code in
			// field 21.
			CPSplice cpsp = GameObject.Find("Main Camera").GetComponent<CPSplice>();

			int NCPSplices = 0;
			int CurCPSP = cpsp.maxCPSID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NCPSplices = int.Parse(line.Trim());
			CPSplice.NCPSplicesL += NCPSplices;
			if(NCPSplices > 0){
				for(int i=0; i<NCPSplices; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					cpsp.CPSMatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					cpsp.CPSMatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					cpsp.CPSSide.Add(int.Parse(words[2].Trim()));
					cpsp.CPSdb.Add(float.Parse(words[3].Trim()));
					cpsp.CPSgf.Add(float.Parse(words[4].Trim()));
					cpsp.CPSpf.Add(float.Parse(words[5].Trim()));
					cpsp.CPSrf.Add(int.Parse(words[6].Trim()));
					cpsp.CPSgb.Add(float.Parse(words[7].Trim()));
					cpsp.CPSpb.Add(float.Parse(words[8].Trim()));
					cpsp.CPSrb.Add(int.Parse(words[9].Trim()));
					cpsp.CPScb.Add(int.Parse(words[10].Trim()));
					cpsp.CPSwf.Add(float.Parse(words[11].Trim()));
					cpsp.CPSLf.Add(float.Parse(words[12].Trim()));
					cpsp.CPStf.Add(float.Parse(words[13].Trim()));
					cpsp.CPSwb.Add(float.Parse(words[14].Trim()));
					cpsp.CPSLb.Add(float.Parse(words[15].Trim()));
					cpsp.CPStb.Add(float.Parse(words[16].Trim()));
					cpsp.CPSe0.Add(float.Parse(words[17].Trim()));
					cpsp.CPSShim.Add(float.Parse(words[18].Trim()));
					cpsp.CPSBeam1.Add(int.Parse(words[19].Trim()) + CurMem);
					cpsp.CPSBeam2.Add(int.Parse(words[20].Trim()) + CurMem);
					cpsp.CPSEnd.Add(int.Parse(words[21].Trim()));
					int cpspID = int.Parse(words[22].Trim());
					cpsp.CPSID.Add(cpspID + CurCPSP);
					if(cpsp.maxCPSID < cpspID + CurCPSP) cpsp.maxCPSID = cpspID + CurCPSP;
					cpsp.NCPSplices++;
				}
			}
		cpsp = null;
		}

		//----- Read end plate splice path -----
		if(v7or8){
			// End plate splices join two members with an end code for each; the ID is at field 22.
			EPSplice epsp = GameObject.Find("Main Camera").GetComponent<EPSplice>();

			int NEPSplices = 0;
			int CurEPSP = epsp.maxEPSID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NEPSplices = int.Parse(line.Trim());
			EPSplice.NEPSplicesL += NEPSplices;
			if(NEPSplices > 0){
				for(int i=0; i<NEPSplices; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					epsp.EPSMatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					epsp.EPSMatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					epsp.EPSwp.Add(float.Parse(words[2].Trim()));
					epsp.EPSLp.Add(float.Parse(words[3].Trim()));
					epsp.EPStp.Add(float.Parse(words[4].Trim()));
					epsp.EPSdb.Add(float.Parse(words[5].Trim()));
					epsp.EPSg.Add(float.Parse(words[6].Trim()));
					epsp.EPSp.Add(float.Parse(words[7].Trim()));
					epsp.EPSCol.Add(int.Parse(words[8].Trim()));
					epsp.EPSp0.Add(float.Parse(words[9].Trim()));
					epsp.EPSRow.Add(int.Parse(words[10].Trim()));
					epsp.EPSCut.Add(int.Parse(words[11].Trim()));
					epsp.EPSLh.Add(float.Parse(words[12].Trim()));
					epsp.EPSwh.Add(float.Parse(words[13].Trim()));
					epsp.EPSStiff.Add(int.Parse(words[14].Trim()));
					epsp.EPShs.Add(float.Parse(words[15].Trim()));
					epsp.EPSts.Add(float.Parse(words[16].Trim()));
					epsp.EPSs1.Add(float.Parse(words[17].Trim()));
					epsp.EPSBeam1.Add(int.Parse(words[18].Trim()) + CurMem);
					epsp.EPSBeam2.Add(int.Parse(words[19].Trim()) + CurMem);
					epsp.EPSEnd1.Add(int.Parse(words[20].Trim()));
					epsp.EPSEnd2.Add(int.Parse(words[21].Trim()));
					int epspID = int.Parse(words[22].Trim());
					epsp.EPSID.Add(epspID + CurEPSP);
					if(epsp.maxEPSID < epspID + CurEPSP) epsp.maxEPSID = epspID + CurEPSP;
					epsp.NEPSplices++;
				}
			}
		epsp = null;
		}

		//----- Read base plate -----
		if(v7or8){
			// Base plates refer to one member and one end; materials go through matype and the ID
			// is at field 25.
			BasePL bpl = GameObject.Find("Main Camera").GetComponent<BasePL>();

			int NBases = 0;
			int CurBPL = bpl.maxBPLID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NBases = int.Parse(line.Trim());
			BasePL.NBasePLsL += NBases;
			if(NBases > 0){
				for(int i=0; i<NBases; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					bpl.BPLMatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					bpl.BPLMatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					bpl.BPLMatWeld.Add(matype[int.Parse(words[2].Trim()) - 1]);
					bpl.BPLLx.Add(float.Parse(words[3].Trim()));
					bpl.BPLLy.Add(float.Parse(words[4].Trim()));
					bpl.BPLtp.Add(float.Parse(words[5].Trim()));
					bpl.BPLex.Add(float.Parse(words[6].Trim()));
					bpl.BPLey.Add(float.Parse(words[7].Trim()));
					bpl.BPLwf.Add(float.Parse(words[8].Trim()));
					bpl.BPLwb.Add(float.Parse(words[9].Trim()));
					bpl.BPLAB.Add(int.Parse(words[10].Trim()));
					bpl.BPLdb.Add(float.Parse(words[11].Trim()));
					bpl.BPLdh.Add(float.Parse(words[12].Trim()));
					bpl.BPLSx.Add(float.Parse(words[13].Trim()));
					bpl.BPLSy.Add(float.Parse(words[14].Trim()));
					bpl.BPLnx.Add(int.Parse(words[15].Trim()));
					bpl.BPLny.Add(int.Parse(words[16].Trim()));
					bpl.BPLhj.Add(float.Parse(words[17].Trim()));
					bpl.BPLhg.Add(float.Parse(words[18].Trim()));
					bpl.BPLhe.Add(float.Parse(words[19].Trim()));
					bpl.BPLfc1.Add(float.Parse(words[20].Trim()));
					bpl.BPLCx.Add(float.Parse(words[21].Trim()));
					bpl.BPLCy.Add(float.Parse(words[22].Trim()));
					bpl.BPLBeam.Add(int.Parse(words[23].Trim()) + CurMem);
					bpl.BPLEnd.Add(int.Parse(words[24].Trim()));
					int bplID = int.Parse(words[25].Trim());
					bpl.BPLID.Add(bplID + CurBPL);
					if(bpl.maxBPLID < bplID + CurBPL) bpl.maxBPLID = bplID + CurBPL;
					bpl.NBasePLs++;
				}
			}
		bpl = null;
		}

		//----- Read wrap-around -----
		if(v7or8){
			// Wrap-around records are the longest read here, with the ID at field 43 and one
			// optional field after it.
			WrapPL wp = GameObject.Find("Main Camera").GetComponent<WrapPL>();

			int NWrapPLs = 0;
			int CurWP = wp.maxWPID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NWrapPLs = int.Parse(line.Trim());
			WrapPL.NWrapsL += NWrapPLs;
			if(NWrapPLs > 0){
				for(int i=0; i<NWrapPLs; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					wp.WPMatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					wp.WPMatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					wp.WPMatWeld.Add(matype[int.Parse(words[2].Trim()) - 1]);
					// The section is a 1-based file section number, translated through
					// SectAID.
					wp.WPSection.Add(SectAID[int.Parse(words[3].Trim()) - 1]);
					wp.WPCorner.Add(int.Parse(words[4].Trim()));
					wp.WPFlip.Add(int.Parse(words[5].Trim()));
					wp.WPLong.Add(int.Parse(words[6].Trim()));
					wp.WPcw.Add(float.Parse(words[7].Trim()));
					wp.WPtp.Add(float.Parse(words[8].Trim()));
					wp.WPeg.Add(float.Parse(words[9].Trim()));
					wp.WPe2.Add(float.Parse(words[10].Trim()));
					wp.WPw0.Add(float.Parse(words[11].Trim()));
					// WPdb is parsed as an integer and then widened to float, so this field must
					// be written without a decimal part. The chevron CVNg3 field is read the same
					// way.
					wp.WPdb.Add((float)int.Parse(words[12].Trim()));
					wp.WPg0.Add(float.Parse(words[13].Trim()));
					wp.WPp0.Add(float.Parse(words[14].Trim()));
					wp.WPe0.Add(float.Parse(words[15].Trim()));
					wp.WPn0.Add(int.Parse(words[16].Trim()));
					wp.WPL1.Add(float.Parse(words[17].Trim()));
					wp.WPg1.Add(float.Parse(words[18].Trim()));
					wp.WPp1.Add(float.Parse(words[19].Trim()));
					wp.WPn1.Add(int.Parse(words[20].Trim()));
					wp.WPL2.Add(float.Parse(words[21].Trim()));
					wp.WPg2.Add(float.Parse(words[22].Trim()));
					wp.WPp2.Add(float.Parse(words[23].Trim()));
					wp.WPn2.Add(int.Parse(words[24].Trim()));
					wp.WPConPL.Add(int.Parse(words[25].Trim()));
					wp.WPtc.Add(float.Parse(words[26].Trim()));
					wp.WPwc.Add(float.Parse(words[27].Trim()));
					// The bracing member and both beams are shifted by CurMem; each has its own
					// end code following it.
					wp.WPBracing.Add(int.Parse(words[28].Trim()) + CurMem);
					wp.WPEnd0.Add(int.Parse(words[29].Trim()));
					wp.WPBeam1.Add(int.Parse(words[30].Trim()) + CurMem);
					wp.WPEnd1.Add(int.Parse(words[31].Trim()));
					wp.WPBeam2.Add(int.Parse(words[32].Trim()) + CurMem);
					wp.WPEnd2.Add(int.Parse(words[33].Trim()));
					wp.WPBolted0.Add(int.Parse(words[34].Trim()));
					wp.WPBolted1.Add(int.Parse(words[35].Trim()));
					wp.WPBolted2.Add(int.Parse(words[36].Trim()));
					wp.WPLink.Add(int.Parse(words[37].Trim()));
					wp.WPClaw.Add(int.Parse(words[38].Trim()));
					wp.WPClawSection.Add(int.Parse(words[39].Trim()));
					wp.WPg3.Add(float.Parse(words[40].Trim()));
					wp.WPp3.Add(float.Parse(words[41].Trim()));
					wp.WPn3.Add(int.Parse(words[42].Trim()));
					int wpID = int.Parse(words[43].Trim());
					wp.WPID.Add(wpID + CurWP);
					if(wp.maxWPID < wpID + CurWP) wp.maxWPID = wpID + CurWP;
					// WPe1 comes from field 44, after the ID, for V7.1 and later. Earlier V7
					// records have no such field and reuse field 10, the value also stored in
					// WPe2.
					if(header.Contains("V7.1") || header.Contains("V7.2") || header.Contains("V7.3") || header.Contains("V8")) wp.WPe1.Add(float.Parse(words[44].Trim())); else wp.WPe1.Add(float.Parse(words[10].Trim()));
					wp.NWraps++;
				}
			}
		wp = null;
		}

		//----- Read V-bracing type 1 -----
		if(v7or8){
			// V-bracing type 1 connects one bracing member to one beam, both shifted by CurMem;
			// the ID is at field 29.
			VBracing1 vb1 = GameObject.Find("Main Camera").GetComponent<VBracing1>();

			int NVB1s = 0;
			int CurVB1 = vb1.maxVB1ID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NVB1s = int.Parse(line.Trim());
			VBracing1.NVB1sL += NVB1s;
			if(NVB1s > 0){
				for(int i=0; i<NVB1s; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					vb1.VB1MatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					vb1.VB1MatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					vb1.VB1MatWeld.Add(matype[int.Parse(words[2].Trim()) - 1]);
					vb1.VB1tp.Add(float.Parse(words[3].Trim()));
					vb1.VB1db.Add(float.Parse(words[4].Trim()));
					vb1.VB1g0.Add(float.Parse(words[5].Trim()));
					vb1.VB1p0.Add(float.Parse(words[6].Trim()));
					vb1.VB1e0.Add(float.Parse(words[7].Trim()));
					vb1.VB1n0.Add(int.Parse(words[8].Trim()));
					vb1.VB1EndPL.Add(int.Parse(words[9].Trim()));
					vb1.VB1w0.Add(float.Parse(words[10].Trim()));
					vb1.VB1te.Add(float.Parse(words[11].Trim()));
					vb1.VB1we.Add(float.Parse(words[12].Trim()));
					vb1.VB1g1.Add(float.Parse(words[13].Trim()));
					vb1.VB1p1.Add(float.Parse(words[14].Trim()));
					vb1.VB1n1.Add(int.Parse(words[15].Trim()));
					vb1.VB1ConPL.Add(int.Parse(words[16].Trim()));
					vb1.VB1tc.Add(float.Parse(words[17].Trim()));
					vb1.VB1wc.Add(float.Parse(words[18].Trim()));
					vb1.VB1Bracing.Add(int.Parse(words[19].Trim()) + CurMem);
					vb1.VB1End0.Add(int.Parse(words[20].Trim()));
					vb1.VB1Beam1.Add(int.Parse(words[21].Trim()) + CurMem);
					vb1.VB1HV.Add(int.Parse(words[22].Trim()));
					vb1.VB1Bolted.Add(int.Parse(words[23].Trim()));
					vb1.VB1Claw.Add(int.Parse(words[24].Trim()));
					vb1.VB1ClawSection.Add(int.Parse(words[25].Trim()));
					vb1.VB1g2.Add(float.Parse(words[26].Trim()));
					vb1.VB1p2.Add(float.Parse(words[27].Trim()));
					vb1.VB1n2.Add(int.Parse(words[28].Trim()));
					int vb1ID = int.Parse(words[29].Trim());
					vb1.VB1ID.Add(vb1ID + CurVB1);
					if(vb1.maxVB1ID < vb1ID + CurVB1) vb1.maxVB1ID = vb1ID + CurVB1;
					vb1.NVB1s++;
				}
			}
		vb1 = null;
		}

		//----- Read chevron connection -----
		if(v7or8){
			// Chevron records join two bracings and a beam, all shifted by CurMem, with the ID at
			// field 44.
			Chevron cvn = GameObject.Find("Main Camera").GetComponent<Chevron>();

			int NCVNs = 0;
			int CurCVN = cvn.maxCVNID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NCVNs = int.Parse(line.Trim());
			Chevron.NCVNsL += NCVNs;
			if(NCVNs > 0){
				for(int i=0; i<NCVNs; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					cvn.CVNMatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					cvn.CVNMatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					cvn.CVNMatWeld.Add(matype[int.Parse(words[2].Trim()) - 1]);
					cvn.CVNtp.Add(float.Parse(words[3].Trim()));
					cvn.CVNw0.Add(float.Parse(words[4].Trim()));
					cvn.CVNdb.Add(float.Parse(words[5].Trim()));
					cvn.CVNg1.Add(float.Parse(words[6].Trim()));
					cvn.CVNp1.Add(float.Parse(words[7].Trim()));
					cvn.CVNe1.Add(float.Parse(words[8].Trim()));
					cvn.CVNn1.Add(int.Parse(words[9].Trim()));
					cvn.CVNConPL1.Add(int.Parse(words[10].Trim()));
					cvn.CVNtc1.Add(float.Parse(words[11].Trim()));
					cvn.CVNwc1.Add(float.Parse(words[12].Trim()));
					cvn.CVNg2.Add(float.Parse(words[13].Trim()));
					cvn.CVNp2.Add(float.Parse(words[14].Trim()));
					cvn.CVNe2.Add(float.Parse(words[15].Trim()));
					cvn.CVNn2.Add(int.Parse(words[16].Trim()));
					cvn.CVNConPL2.Add(int.Parse(words[17].Trim()));
					cvn.CVNtc2.Add(float.Parse(words[18].Trim()));
					cvn.CVNwc2.Add(float.Parse(words[19].Trim()));
					cvn.CVNEndPL.Add(int.Parse(words[20].Trim()));
					cvn.CVNte.Add(float.Parse(words[21].Trim()));
					cvn.CVNwe.Add(float.Parse(words[22].Trim()));
					cvn.CVNg3.Add((float)int.Parse(words[23].Trim()));
					cvn.CVNp3.Add(float.Parse(words[24].Trim()));
					cvn.CVNn3.Add(int.Parse(words[25].Trim()));
					cvn.CVNBracing1.Add(int.Parse(words[26].Trim()) + CurMem);
					cvn.CVNEnd1.Add(int.Parse(words[27].Trim()));
					cvn.CVNBracing2.Add(int.Parse(words[28].Trim()) + CurMem);
					cvn.CVNEnd2.Add(int.Parse(words[29].Trim()));
					cvn.CVNBeam3.Add(int.Parse(words[30].Trim()) + CurMem);
					cvn.CVNHV.Add(int.Parse(words[31].Trim()));
					cvn.CVNBolted1.Add(int.Parse(words[32].Trim()));
					cvn.CVNBolted2.Add(int.Parse(words[33].Trim()));
					cvn.CVNClaw1.Add(int.Parse(words[34].Trim()));
					cvn.CVNClawSection1.Add(int.Parse(words[35].Trim()));
					cvn.CVNg1c.Add(float.Parse(words[36].Trim()));
					cvn.CVNp1c.Add(float.Parse(words[37].Trim()));
					cvn.CVNn1c.Add(int.Parse(words[38].Trim()));
					cvn.CVNClaw2.Add(int.Parse(words[39].Trim()));
					cvn.CVNClawSection2.Add(int.Parse(words[40].Trim()));
					cvn.CVNg2c.Add(float.Parse(words[41].Trim()));
					cvn.CVNp2c.Add(float.Parse(words[42].Trim()));
					cvn.CVNn2c.Add(int.Parse(words[43].Trim()));
					int cvnID = int.Parse(words[44].Trim());
					cvn.CVNID.Add(cvnID + CurCVN);
					if(cvn.maxCVNID < cvnID + CurCVN) cvn.maxCVNID = cvnID + CurCVN;
					cvn.NCVNs++;
				}
			}
			cvn = null;
		}

		//----- Read girt -----
		if(v7or8){
			// Girt records translate the section at field 0 through SectAID; the ID is at field 6.
			Girt girt = GameObject.Find("Main Camera").GetComponent<Girt>();

			int NGirts = 0;
			int CurGirt = girt.maxGirtID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NGirts = int.Parse(line.Trim());
			Girt.NGirtsL += NGirts;
			if(NGirts > 0){
				for(int i=0; i<NGirts; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					girt.GirtWT.Add(SectAID[int.Parse(words[0].Trim()) - 1]);
					girt.GirtStrong.Add(int.Parse(words[1].Trim()));
					girt.GirtLeft.Add(int.Parse(words[2].Trim()));
					girt.GirtUp.Add(int.Parse(words[3].Trim()));
					girt.GirtLoc.Add(float.Parse(words[4].Trim()));
					girt.GirtLeng.Add(float.Parse(words[5].Trim()));
					int gID = int.Parse(words[6].Trim());
					girt.GirtID.Add(gID + CurGirt);
					if(girt.maxGirtID < gID + CurGirt) girt.maxGirtID = gID + CurGirt;
					girt.NGirts++;
				}
			}
		girt = null;
		}

		//----- Read purlin -----
		if(v7or8){
			// Purlin records have the same shape as girts minus the strong-axis field, so the ID
			// is at field 5.
			Purlin purlin = GameObject.Find("Main Camera").GetComponent<Purlin>();

		int NPurlins = 0;
		int CurPurlin = purlin.maxPurlinID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NPurlins = int.Parse(line.Trim());
			Purlin.NPurlinsL += NPurlins;
			if(NPurlins > 0){
				for(int i=0; i<NPurlins; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					purlin.PurlinL.Add(SectAID[int.Parse(words[0].Trim()) - 1]);
					purlin.PurlinLeft.Add(int.Parse(words[1].Trim()));
					purlin.PurlinUp.Add(int.Parse(words[2].Trim()));
					purlin.PurlinLoc.Add(float.Parse(words[3].Trim()));
					purlin.PurlinLeng.Add(float.Parse(words[4].Trim()));
					int pID = int.Parse(words[5].Trim());
					purlin.PurlinID.Add(pID + CurPurlin);
					if(purlin.maxPurlinID < pID + CurPurlin) purlin.maxPurlinID = pID + CurPurlin;
					purlin.NPurlins++;
				}
			}
		purlin = null;
		}

		//----- Read diagonal -----
		if(v7or8){
			// Diagonal records hold three materials, plate and bolt data for both ends, a bracing,
			// a column and a second support, with the ID at field 39.
			Diagonal diag = GameObject.Find("Main Camera").GetComponent<Diagonal>();

			int NDiags = 0;
			int CurDiag = diag.maxDiagID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NDiags = int.Parse(line.Trim());
			Diagonal.NDiagsL += NDiags;
			if(NDiags > 0){
				for(int i=0; i<NDiags; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					diag.DiagMatBolt.Add(matype[int.Parse(words[0].Trim()) - 1]);
					diag.DiagMatPL.Add(matype[int.Parse(words[1].Trim()) - 1]);
					diag.DiagMatWeld.Add(matype[int.Parse(words[2].Trim()) - 1]);
					diag.Diagtp.Add(float.Parse(words[3].Trim()));
					diag.Diagdb.Add(float.Parse(words[4].Trim()));
					diag.Diagg0.Add(float.Parse(words[5].Trim()));
					diag.Diagp0.Add(float.Parse(words[6].Trim()));
					diag.Diage0.Add(float.Parse(words[7].Trim()));
					diag.Diagn0.Add(int.Parse(words[8].Trim()));
					diag.DiagColEndPL.Add(int.Parse(words[9].Trim()));
					diag.Diagw0c.Add(float.Parse(words[10].Trim()));
					diag.Diagte1.Add(float.Parse(words[11].Trim()));
					diag.Diagwe1.Add(float.Parse(words[12].Trim()));
					diag.Diagg1.Add(float.Parse(words[13].Trim()));
					diag.Diagp1.Add(float.Parse(words[14].Trim()));
					diag.Diagn1.Add(int.Parse(words[15].Trim()));
					diag.DiagBmEndPL.Add(int.Parse(words[16].Trim()));
					diag.Diagw0b.Add(float.Parse(words[17].Trim()));
					diag.Diagte2.Add(float.Parse(words[18].Trim()));
					diag.Diagwe2.Add(float.Parse(words[19].Trim()));
					diag.Diagg2.Add(float.Parse(words[20].Trim()));
					diag.Diagp2.Add(float.Parse(words[21].Trim()));
					diag.Diagn2.Add(int.Parse(words[22].Trim()));
					diag.DiagConPL.Add(int.Parse(words[23].Trim()));
					diag.Diagtc.Add(float.Parse(words[24].Trim()));
					diag.Diagwc.Add(float.Parse(words[25].Trim()));
					diag.DiagBracing.Add(int.Parse(words[26].Trim()) + CurMem);
					diag.DiagEnd0.Add(int.Parse(words[27].Trim()));
					diag.DiagColumn.Add(int.Parse(words[28].Trim()) + CurMem);
					// Field 29 is signed like the hole owner field. A positive value is a member
					// shifted by CurMem; otherwise it is a negated misc plate number shifted by
					// CurMP.
					int n29 = int.Parse(words[29].Trim());
					int dbm = 0;
					if(n29 > 0){
						diag.DiagBeam.Add(n29 + CurMem);
					}else{
						dbm = -(-n29 + CurMP);
						diag.DiagBeam.Add(dbm);
					}
					diag.DiagEnd2.Add(int.Parse(words[30].Trim()));
					diag.DiagFullL1.Add(int.Parse(words[31].Trim()));
					diag.DiagFullL2.Add(int.Parse(words[32].Trim()));
					diag.DiagBolted.Add(int.Parse(words[33].Trim()));
					diag.DiagClaw.Add(int.Parse(words[34].Trim()));
					diag.DiagClawSection.Add(int.Parse(words[35].Trim()));
					diag.Diagg3.Add(float.Parse(words[36].Trim()));
					diag.Diagp3.Add(float.Parse(words[37].Trim()));
					diag.Diagn3.Add(int.Parse(words[38].Trim()));
					int diagID = int.Parse(words[39].Trim());
					diag.DiagID.Add(diagID + CurDiag);
					if(diag.maxDiagID < diagID + CurDiag) diag.maxDiagID = diagID + CurDiag;
					diag.NDiags++;
				}
			}
		diag = null;
		}

		//----- Read unbraced column end connection -----
		if(v7or8){
			// Unbraced column end records are read and discarded. Their count and record lines
			// must still be consumed so the following blocks start on the right line.
			int NConn = 0;
			line = reader.ReadLine();
			line = reader.ReadLine();
			NConn = int.Parse(line.Trim());
			if(NConn > 0){
				for(int i=0; i<NConn; i++){
					line = reader.ReadLine();
				}
			}
		}

		//----- Read unbraced beam end connection -----
		if(v7or8){
			// Unbraced beam end records are skipped the same way, one line per record.
			int NConn = 0;
			line = reader.ReadLine();
			line = reader.ReadLine();
			NConn = int.Parse(line.Trim());
			if(NConn > 0){
				for(int i=0; i<NConn; i++){
					line = reader.ReadLine();
				}
			}
		}

		//----- Check if the version is V8.1 or V8.2 -----
		if(header.Contains("V8.1") || header.Contains("V8.2")){
			// V8.1 and V8.2 files have one extra line here, consumed either way. If it reads DYNA
			// the rest of the file is left unread and the append ends successfully.
			line = reader.ReadLine();
			if(line.Trim() == "DYNA"){ // finish reading here
				reader.Close();
				reader = null;
				words = null;
				common = null;
				script = null;
				return;
			}
		}

		//----- Read HSS moment connection -----
		if(header.Contains("V8.2")){
			// The HSS blocks exist only in V8.2 files; a V8.1 file ends after the marker line.
			HSSMC hssmc = GameObject.Find("Main Camera").GetComponent<HSSMC>();

			int NHMCs = 0;
			int CurHMCID = hssmc.maxHMCID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NHMCs = int.Parse(line.Trim());
			HSSMC.NHMCsL += NHMCs;
			if(NHMCs > 0){
				for(int i=0; i<NHMCs; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					// HSS moment connection materials go through matype; beam and column are
					// shifted by CurMem, and the ID is at field 11.
					hssmc.HMCMatPL.Add(matype[int.Parse(words[0].Trim()) - 1]);
					hssmc.HMCMatWeld.Add(matype[int.Parse(words[1].Trim()) - 1]);
					hssmc.HMCRRatio.Add(float.Parse(words[2].Trim()));
					hssmc.HMCw0.Add(float.Parse(words[3].Trim()));
					hssmc.HMCtp.Add(float.Parse(words[4].Trim()));
					hssmc.HMCWp.Add(float.Parse(words[5].Trim()));
					hssmc.HMCLp.Add(float.Parse(words[6].Trim()));
					hssmc.HMCBeam.Add(int.Parse(words[7].Trim()) + CurMem);
					hssmc.HMCColumn.Add(int.Parse(words[8].Trim()) + CurMem);
					hssmc.HMCEnd.Add(int.Parse(words[9].Trim()));
					hssmc.HMCEndPL.Add(int.Parse(words[10].Trim()));
					int hmcID = int.Parse(words[11].Trim());
					hssmc.HMCID.Add(hmcID + CurHMCID);
					if(hssmc.maxHMCID < hmcID + CurHMCID) hssmc.maxHMCID = hmcID + CurHMCID;
					hssmc.NHMCs++;
				}
			}
		hssmc = null;
		}

		//----- Read HSS simple shear tab connection -----
		if(header.Contains("V8.2")){
			// HSS simple shear tab records join a bracing to a chord, both shifted by CurMem.
			HSSTY hssty = GameObject.Find("Main Camera").GetComponent<HSSTY>();

			int NHTYs = 0;
			int CurHTYID = hssty.maxHTYID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NHTYs = int.Parse(line.Trim());
			HSSTY.NHTYsL += NHTYs;
			if(NHTYs > 0){
				for(int i=0; i<NHTYs; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					hssty.HTYMatWeld.Add(matype[int.Parse(words[0].Trim()) - 1]);
					hssty.HTYRRatio.Add(float.Parse(words[1].Trim()));
					hssty.HTYw0.Add(float.Parse(words[2].Trim()));
					hssty.HTYBracing.Add(int.Parse(words[3].Trim()) + CurMem);
					hssty.HTYChord.Add(int.Parse(words[4].Trim()) + CurMem);
					hssty.HTYEnd.Add(int.Parse(words[5].Trim()));
					int htyID = int.Parse(words[6].Trim());
					hssty.HTYID.Add(htyID + CurHTYID);
					if(hssty.maxHTYID < htyID + CurHTYID) hssty.maxHTYID = htyID + CurHTYID;
					hssty.NHTYs++;
				}
			}
		hssty = null;
		}

		//----- Read HSS K-K type knee -----
		if(header.Contains("V8.2")){
			// HSS K-K knees join two bracings and a chord, each member shifted by CurMem.
			HSSKN hsskn = GameObject.Find("Main Camera").GetComponent<HSSKN>();

			int NHKNs = 0;
			int CurHKNID = hsskn.maxHKNID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NHKNs = int.Parse(line.Trim());
			HSSKN.NHKNsL += NHKNs;
			if(NHKNs > 0){
				for(int i=0; i<NHKNs; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					hsskn.HKNMatWeld.Add(matype[int.Parse(words[0].Trim()) - 1]);
					hsskn.HKNOverLap.Add(int.Parse(words[1].Trim()));
					hsskn.HKNRRatio.Add(float.Parse(words[2].Trim()));
					hsskn.HKNw1.Add(float.Parse(words[3].Trim()));
					hsskn.HKNw2.Add(float.Parse(words[4].Trim()));
					hsskn.HKNBracing1.Add(int.Parse(words[5].Trim()) + CurMem);
					hsskn.HKNBracing2.Add(int.Parse(words[6].Trim()) + CurMem);
					hsskn.HKNChord.Add(int.Parse(words[7].Trim()) + CurMem);
					hsskn.HKNEnd1.Add(int.Parse(words[8].Trim()));
					hsskn.HKNEnd2.Add(int.Parse(words[9].Trim()));
					int hknID = int.Parse(words[10].Trim());
					hsskn.HKNID.Add(hknID + CurHKNID);
					if(hsskn.maxHKNID < hknID + CurHKNID) hsskn.maxHKNID = hknID + CurHKNID;
					hsskn.NHKNs++;
				}
			}
		hsskn = null;
		}

		//----- Read HSS K-T type knee -----
		if(header.Contains("V8.2")){
			// HSS K-T knees join three bracings and a chord, with an end code for each bracing.
			HSSKT hsskt = GameObject.Find("Main Camera").GetComponent<HSSKT>();

			int NHKTs = 0;
			int CurHKTID = hsskt.maxHKTID;

			line = reader.ReadLine();
			line = reader.ReadLine();
			NHKTs = int.Parse(line.Trim());
			HSSKT.NHKTsL += NHKTs;
			if(NHKTs > 0){
				for(int i=0; i<NHKTs; i++){
					line = reader.ReadLine();
					words = line.Split(',');
					hsskt.HKTMatWeld.Add(matype[int.Parse(words[0].Trim()) - 1]);
					hsskt.HKTRRatio.Add(float.Parse(words[1].Trim()));
					hsskt.HKTw1.Add(float.Parse(words[2].Trim()));
					hsskt.HKTw2.Add(float.Parse(words[3].Trim()));
					hsskt.HKTw3.Add(float.Parse(words[4].Trim()));
					hsskt.HKTBracing1.Add(int.Parse(words[5].Trim()) + CurMem);
					hsskt.HKTBracing2.Add(int.Parse(words[6].Trim()) + CurMem);
					hsskt.HKTBracing3.Add(int.Parse(words[7].Trim()) + CurMem);
					hsskt.HKTChord.Add(int.Parse(words[8].Trim()) + CurMem);
					hsskt.HKTEnd1.Add(int.Parse(words[9].Trim()));
					hsskt.HKTEnd2.Add(int.Parse(words[10].Trim()));
					hsskt.HKTEnd3.Add(int.Parse(words[11].Trim()));
					int hktID = int.Parse(words[12].Trim());
					hsskt.HKTID.Add(hktID + CurHKTID);
					if(hsskt.maxHKTID < hktID + CurHKTID) hsskt.maxHKTID = hktID + CurHKTID;
					hsskt.NHKTs++;
				}
			}
		hsskt = null;
		}

		// On normal completion the reader is closed here; any content after the last block for
		// this version is left unread.
		reader.Close();
		reader = null;
		words = null;
		common = null;
		script = null;
	}
}
