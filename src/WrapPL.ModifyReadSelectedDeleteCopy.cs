/*
 * Edits, reloads, deletes and duplicates wrap connection records, which are kept as parallel WP*
 * lists that all share one index, found through WPID. ModifyWrap reads the dialog, scales lengths
 * by 25.4 when cs0.isUnit is false, and collects the wrap ids named by "GWP-<id>" tags on selected
 * misc plates and structural bolts. For each wrap it deletes the tagged holes, bolts and plates,
 * sets the bracing end offset and cope, redraws, rebuilds through AddWrap0 and stores the new
 * values. ReadInfoSelWrap goes the other way, filling the dialog from the first selected tagged
 * part. DeleteOneWrap and CopyOneWrap remove or append one index in every list, so all WP* lists
 * must stay the same length.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class WrapPL : MonoBehaviour {

	public void ModifyWrap()
	{
		// All five helpers come from the object named "Main Camera"; cs0 holds the model's member,
		// plate, bolt and hole lists, their lock counts and the current selection.
		View cs0 = GameObject.Find("Main Camera").GetComponent<View>();
		HideDelete cs1 = GameObject.Find("Main Camera").GetComponent<HideDelete>();
		DrawObject cs2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		ModifyObject cs3 = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
		GetPoints cs4 = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		float f1, f2, f3, f4, f5;
		// TryParse leaves 0 when a field is empty or not a number, so a blank box becomes a zero
		// dimension rather than an error.
		float.TryParse(incw.text.ToString(), out f1);		float.TryParse(intp.text.ToString(), out f2);
		float.TryParse(ineg.text.ToString(), out f3);		float.TryParse(ine1.text.ToString(), out f4);
		float.TryParse(ine2.text.ToString(), out f5);
		float f6, f7, f8,f9;
		float.TryParse(inw0.text.ToString(), out f6);			float.TryParse(indb.text.ToString(), out f7);
		float.TryParse(ing0.text.ToString(), out f8);			float.TryParse(inp0.text.ToString(), out f9);
		float f10, f11, f12, f13, f14, f15, f16, f17, f18, f24, f25;
		int iz1;
		float.TryParse(ine0.text.ToString(), out f10);
		int.TryParse(inn0.text.ToString(), out iz1);
		float.TryParse(inL1.text.ToString(), out f11);		float.TryParse(ing1.text.ToString(), out f12);
		float.TryParse(inp1.text.ToString(), out f13);
		int iz2;
		int.TryParse(inn1.text.ToString(), out iz2);
		float.TryParse(inL2.text.ToString(), out f14);		float.TryParse(ing2.text.ToString(), out f15);
		float.TryParse(inp2.text.ToString(), out f16);
		int iz3;
		int.TryParse(inn2.text.ToString(), out iz3);
		float.TryParse(ing3.text.ToString(), out f24);
		float.TryParse(inp3.text.ToString(), out f25);
		
		int iz4;
		int.TryParse(inn3.text.ToString(), out iz4);
		float.TryParse(intc.text.ToString(), out f17);	float.TryParse(inwc.text.ToString(), out f18);
		// When isUnit is false, every length is multiplied by 25.4 (0.75 becomes 19.05), while the
		// counts iz1 to iz4 stay as entered; everything after this works on the scaled values.
		if (!cs0.isUnit)
		{
			f1 = f1 * 25.4f;			f2 = f2 * 25.4f;
			f3 = f3 * 25.4f;			f4 = f4 * 25.4f;
			f5 = f5 * 25.4f;			f6 = f6 * 25.4f;
			f7 = f7 * 25.4f;			f8 = f8 * 25.4f;
			f9 = f9 * 25.4f;			f10 = f10 * 25.4f;
			f11 = f11 * 25.4f;			f12 = f12 * 25.4f;
			f13 = f13 * 25.4f;			f14 = f14 * 25.4f;
			f15 = f15 * 25.4f;			f16 = f16 * 25.4f;
			f24 = f24 * 25.4f;			f25 = f25 * 25.4f;
			f17 = f17 * 25.4f;			f18 = f18 * 25.4f;
		}
		// Dropdown indices start at 0 and the stored codes start at 1, which ReadInfoSelWrap
		// undoes by subtracting 1; the link list is the exception and is stored as its raw index.
		int iCSec = listCAngle.value + 1;
		int iMatBolt = listMatBolt.value + 1;
		int iMatPL = listMatPL.value + 1;
		int iMatWeld = listMatWeld.value + 1;
		int iCorner = 0;
		if (ckCorner.isOn) 		iCorner = 1;
		int iLong = 0;
		if (ckLong.isOn) 		iLong = 1;
		// iFlip is +1 or -1 and only multiplies iOut6 and iOut7 when they are passed to AddWrap0.
		int iFlip = 1;
		if (ckFlip.isOn) 			iFlip = -1;
		int iConPL = 0;
		if (ckCPlate.isOn) 		iConPL = 1;
		int i180b0 = 0;
		if (ckBolted0.isOn) 		i180b0 = 1;
		int i180b1 = 0;
		if (ckBolted1.isOn) 		i180b1 = 1;
		int i180b2 = 0;
		if (ckBolted2.isOn) 		i180b2 = 1;
		int iWLink = listWrapLink.value;
		int iClaw = 0;
		if (ckClaw.isOn) iClaw = 1;
		int iClawSection = listClawAngle.value + 1;
		int id, i, ijk;
		List<int> ListSelMem = new List<int>();
		ListSelMem.Clear();
		// Only parts past the locked count (ijk + 1 > NLock...) that are shown and tagged "GWP"
		// count; the number after the first '-' is the wrap id, so "GWP-12" gives 12, and
		// AddSelList keeps each id once, so a wrap with several selected parts is rebuilt once.
		if (cs0.SelMP.Count > 0)
		{
			for (i = 0; i < cs0.SelMP.Count; i++)
			{
				id = cs0.SelMP[i];
				ijk = cs0.MPID.IndexOf(id);
				if (ijk + 1 > cs0.NLockMiscPlates && cs0.MiscPLOn[ijk] && cs0.GMP[ijk].Contains("GWP"))
				{
					// int.Parse throws if the text after the dash is not an integer.
					id =int.Parse ( cs0.GMP[ijk].Split('-')[1].Trim());
					AddSelList(ListSelMem, id);
				}
			}
		}
		if (cs0.SelSB.Count > 0)
		{
			for (i = 0; i < cs0.SelSB.Count; i++)
			{
				id = cs0.SelSB[i];
				ijk = cs0.SBID.IndexOf(id);
				if (ijk + 1 > cs0.NLockSBolts && cs0.SBOn[ijk] && cs0.GSBolt[ijk].Contains("GWP"))
				{
					id = int.Parse(cs0.GSBolt[ijk].Split('-')[1].Trim());
					AddSelList(ListSelMem, id);
				}
			}
		}

		if (ListSelMem.Count > 0)
		{
			for (i = 0; i < ListSelMem.Count; i++)
			{
				int id0 = ListSelMem[i];
				// ixx is the shared index into every WP* list for this wrap.
				int ixx = WPID.IndexOf(id0);
				int iBMID = WPBracing[ixx];
				int iEnd0 = WPEnd0[ixx];
				int iBeam1 = WPBeam1[ixx];
				int iEnd1 = WPEnd1[ixx];
				int iBeam2 = WPBeam2[ixx];
				int iEnd2 = WPEnd2[ixx];
				string GWeb;
				Vector3[] GPoints = new Vector3[14];
				Vector3 vDirP, vDirBB, vDirBrc, vDirBB0;
				float ftem = 0.0f;
				int j;
				float fang0, fang1, fang2;

				int ismn = cs0.MemID.IndexOf(iBMID);
				// With HSS bracing, the bolted option for the gusset is refused; the method
				// returns at once, so wraps already handled earlier in this loop keep their
				// changes and SaveView is not reached.
				if (cs0.SType[cs0.MSection[ismn] - 1] == "HSS" && i180b0 > 0)
				{
					txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
					GPoints = null; cs0 = null;
					return;
				}
		

				int iExChange = 0;
				// ExChangeMember may swap iBeam1 and iBeam2 and sets the end numbers, direction
				// and angles; a false result stops the whole method.
				if (!ExChangeMember(iBMID, ref iBeam1, ref iBeam2, iWLink, out iEnd0, out iEnd1, out iEnd2,  out vDirP, out fang0, out fang1, out fang2, out iExChange))
				{
					cs4 = null;
					cs2 = null;
					cs3 = null;
					cs1 = null;
					cs0 = null;
					return;
				}
				// When the beams were swapped, the two beam-side bolted flags are swapped with
				// them so each flag follows its beam; they are swapped back at the end of the
				// iteration.
				if (iExChange > 0)
				{
					int item = i180b1;
					i180b1 = i180b2;
					i180b2 = item;
				}

				// CkBBInter checks the geometry and yields GWeb, the extension ftem, the gusset
				// points and the Out values that AddWrap0 needs; false stops the method.
				if (!CkBBInter(iBMID, iBeam1, iBeam2, iExChange, iCSec, iConPL, vDirP, iEnd0, iEnd1, iEnd2, i180b0, i180b1, i180b2,
					fang1, fang2, f2, f11, f14, f3, f4, f5, f13, f16, iz2, iz3, f10, f9, iz1, iClaw, iClawSection,f24,f25,iz4, out GWeb, out ftem, out GPoints,
					out float fOut1, out float fOut2, out float fOut3, out float fOut4, out float fOut5, out float fOut6, out float fOut7,
					out int iOut1, out int iOut2, out int iOut3, out int iOut4, out int iOut5, out int iOut6, out int iOut7,
					out vDirBB, out vDirBrc, out vDirBB0))
				{
					cs4 = null;
					cs2 = null;
					cs3 = null;
					cs1 = null;
					cs0 = null;
					return;
				}

				//1. delete existing joints for wrap first - gsbolt
				List<int> SelJoints = new List<int>();
				SelJoints.Clear();
				// Ids are gathered first and deleted afterwards, so the scan by index over cs0's
				// arrays finishes before any DeleteOneHole call runs; entries at or below
				// NLockHoles are never touched.
				for (j = 0; j < cs0.NHoles; j++)
				{
					id = cs0.HoleID[j];
					// The whole tag must match, so "GWP-1" does not pick up the parts of "GWP-12".
					if (cs0.HoleOn[j] && cs0.GHole[j].Trim() == "GWP-" + WPID[ixx].ToString() && j + 1 > cs0.NLockHoles)
					{
						SelJoints.Add(id);
					}
				}
				while (SelJoints.Count > 0)
				{
					id = SelJoints[0];
					cs1.DeleteOneHole(id);
					SelJoints.RemoveAt(0);
				}
				SelJoints = null;

				List<int> SelSBolts = new List<int>();
				SelSBolts.Clear();
				// The same tag match and lock rule as for holes, applied to the structural bolts.
				for (j = 0; j < cs0.NSBolts; j++)
				{
					id = cs0.SBID[j];
					if (cs0.SBOn[j] && cs0.GSBolt[j].Trim() == "GWP-" + WPID[ixx].ToString() && j + 1 > cs0.NLockSBolts)
					{
						SelSBolts.Add(id);
					}
				}
				while (SelSBolts.Count > 0)
				{
					id = SelSBolts[0];
					cs1.DeleteOneStructBolt(id);
					SelSBolts.RemoveAt(0);
				}
				SelSBolts = null;

				//2. delete misc plate

				List<int> SelPls = new List<int>();
				SelPls.Clear();
				// The same again for the misc plates, which leaves nothing of the old wrap before
				// it is rebuilt.
				for (j = 0; j < cs0.NMiscPlates; j++)
				{
					id = cs0.MPID[j];
					if (cs0.MiscPLOn[j] && cs0.GMP[j].Trim() == "GWP-" + WPID[ixx].ToString() && j + 1 > cs0.NLockMiscPlates)
					{
						SelPls.Add(id);
					}
				}
				while (SelPls.Count > 0)
				{
					id = SelPls[0];
					cs1.DeleteOneMiscPlate(id);
					SelPls.RemoveAt(0);
				}
				SelPls = null;


				//3. add extended length
				if (cs0.SType[cs0.MSection[ismn] - 1] == "W")
				{
					// For a W section, ftem from CkBBInter gets extra length: with claw and
					// bolting, f10 = 30, iz4 = 3 and f25 = 75 give 60 + 150 + 10 = 220; claw
					// without bolting adds f25 + 10; a connection plate on an "X" web uses f10,
					// iz1 and f9 the same way; otherwise it adds 10.
					if (iClaw > 0)
					{
						if (i180b0 > 0)
							ftem += 2.0f * f10 + (iz4 -1) * f25+10f;
						else
							ftem += f25 + 10.0f;
					}
					else if (iClaw < 1 && iConPL >0 && GWeb == "X")
					{
						if (i180b0 > 0)
							ftem += 2.0f * f10 + (iz1 - 1) * f9 + 10.0f;
						else
							ftem += f9 + 10.0f;

					}
					else
						ftem += 10.0f;

					// The offset is stored negative and rounded to a whole unit, on the left end
					// when iEnd0 is 1 and on the right end otherwise.
					if (iEnd0 == 1)
						cs0.LOff[ismn] = -Mathf.Round(ftem);
					else
						cs0.ROff[ismn] = -Mathf.Round(ftem);
					
				}
				else
				{
					// For other sections only the ftem from CkBBInter is applied.
					if (iEnd0 == 1)
						cs0.LOff[ismn] = -Mathf.Round(ftem);
					else
						cs0.ROff[ismn] = -Mathf.Round(ftem);
					
				}



				//4. add the cope for no WT, no claw and no CPL (with locations of beams)
				if (cs0.SType[cs0.MSection[ismn] - 1] == "W" && iConPL<1 && iClaw <1)
                {
					// The cope length matches the bolt group plus 10 (or f9 + 10 unbolted); the
					// depth is half of bs minus ws, e.g. bs 200 and ws 8 give 96.
					float off1 = 2.0f * f10 + (iz1 - 1) * f9 + 10.0f;
					if (i180b0 < 1)
						off1 = f9 + 10.0f;
					float off2 = (cs0.bs[cs0.MSection[ismn] - 1].Value - cs0.ws[cs0.MSection[ismn] - 1].Value )/2.0f ;
					// iExistCope takes the rounded sizes and returns a cope index, which is stored
					// on the end given by iEnd0.
					int ib = cs3.iExistCope(Mathf.Round(off1), Mathf.Round(off2));
					if (iEnd0 == 1)
						cs0.LBlockP[ismn] = ib;
					else
						cs0.RBlockP[ismn] = ib;
				}
				if (cs0.SType[cs0.MSection[ismn] - 1] == "HSS")
                {
					// HSS bracing is coped by f9 and f2; an "X" web puts the cope on the N side of
					// the end, otherwise on the P side.
					int ib = cs3.iExistCope(Mathf.Round(f9), Mathf.Round(f2));
					if (iEnd0 == 1)
                    {
						if (GWeb == "X")
							cs0.LBlockN[ismn] = ib;
						else
							cs0.LBlockP[ismn] = ib;
					}
					else
					{
						if (GWeb == "X")
							cs0.RBlockN[ismn] = ib;
						else
							cs0.RBlockP[ismn] = ib;
					}					
				}

                //5. do draw - bracing draw
				cs4.GetMXYZ(iBMID);
				// The bracing is redrawn after GetMXYZ so that the new offsets and copes show
				// before the wrap parts are rebuilt.
				cs2.DrawMember(iBMID);
				cs2.DrawGridline(iBMID);

				 // AddWrap0 receives the same "GWP-<id>" tag, so the new parts can be found and
				 // deleted by the next edit.
				 AddWrap0(iBMID, iBeam1, iBeam2, iCSec, iConPL, iEnd0, iEnd1, iEnd2, i180b0, i180b1, i180b2,
						f1, f2, f3, f4, f5, f7, f8, f9, f10,
						iz1, f11, f12, f13, iz2, f14, f15, f16, iz3,
						GWeb, GPoints, fOut1, fOut2, fOut3, fOut4, fOut5, fOut6, fOut7,
						iOut1, iOut2, iOut3, iOut4, iOut5, iFlip * iOut6, iFlip * iOut7, f17, f18,
						iClaw, iClawSection,f24,f25,iz4, vDirBB, vDirBrc, vDirBB0,
						iMatBolt, iMatPL, iCorner, iLong, vDirP, "GWP-"+WPID[ixx].ToString(),true);
				//6.
				WPMatBolt[ixx] = iMatBolt;
				// The stored lengths are the values after the 25.4 scaling, which is why
				// ReadInfoSelWrap divides by 25.4 when isUnit is false; WPBolted1 and WPBolted2
				// get the swapped flags when the beams were exchanged.
				WPMatPL[ixx] = iMatPL;
				WPMatWeld[ixx] = iMatWeld;
				WPSection[ixx] = iCSec;
				WPCorner[ixx] = iCorner;
				WPFlip[ixx] = iFlip;
				WPLong[ixx] = iLong;
				WPcw[ixx] = f1;
				WPtp[ixx] = f2;
				WPeg[ixx] = f3;
				WPe1[ixx] = f4;
				WPe2[ixx] = f5;
				WPw0[ixx] = f6;
				WPdb[ixx] = f7;
				WPg0[ixx] = f8;
				WPp0[ixx] = f9;
				WPe0[ixx] = f10;
				WPn0[ixx] = iz1;
				WPL1[ixx] = f11;
				WPg1[ixx] = f12;
				WPp1[ixx] = f13;
				WPn1[ixx] = iz2;
				WPL2[ixx] = f14;
				WPg2[ixx] = f15;
				WPp2[ixx] = f16;
				WPn2[ixx] = iz3;
				WPClaw[ixx] = iClaw;
				WPClawSection[ixx] = iClawSection;
				WPg3[ixx] = f24;
				WPp3[ixx] = f25;
				WPn3[ixx] = iz4;
				WPConPL[ixx] = iConPL;
				WPtc[ixx] = f17;
				WPwc[ixx] = f18;
				WPBolted0[ixx] = i180b0;
				WPBolted1[ixx] = i180b1;
				WPBolted2[ixx] = i180b2;
				WPLink[ixx] = iWLink;
				if (iExChange > 0)
				{
					// Restores the dialog's flag order so the next selected wrap starts from the
					// same input.
					int item = i180b1;
					i180b1 = i180b2;
					i180b2 = item;
				}

			}
			// SaveView runs once, after all selected wraps are rebuilt, and only when at least one
			// was found.
			cs0.SaveView();
		}
		cs2 = null; cs4 = null; cs3 = null; cs1 = null; cs0 = null;
	}

	public void ReadInfoWrap0()
	{
		ReadInfoSelWrap();
	}

	/// <summary>
	/// Returns the wrap id of the first qualifying selected misc plate, or failing that the first
	/// qualifying selected bolt, and 0 when there is none, in which case the dialog is left
	/// unchanged.
	/// </summary>
	public int ReadInfoSelWrap()
	{
		View cs0 = GameObject.Find("Main Camera").GetComponent<View>();
		string s1 = "";
	
		int NSel = 0;
		int ir;
		if (cs0.SelMP.Count > 0)
		{
			for (int i = 0; i < cs0.SelMP.Count; i++)
			{
				ir = cs0.MPID.IndexOf(cs0.SelMP[i]);
				if (cs0.MiscPLOn[ir] && cs0.GMP[ir].Contains("GWP") && ir + 1 > cs0.NLockMiscPlates)
				{
					s1 = cs0.GMP[ir]; NSel = int.Parse(s1.Split('-')[1].Trim());
					break;
				}
			}
		}
		// Bolts are searched only when no plate gave an id.
		if (cs0.SelSB.Count > 0 && NSel == 0)
		{
			for (int i = 0; i < cs0.SelSB.Count; i++)
			{
				ir = cs0.SBID.IndexOf(cs0.SelSB[i]);
				if (cs0.SBOn[ir] && cs0.GSBolt[ir].Contains("GWP") && ir + 1 > cs0.NLockSBolts)
				{
					s1 = cs0.GSBolt[ir]; NSel = int.Parse(s1.Split('-')[1].Trim());
					break;
				}
			}
		}
		if (NSel > 0)
		{
			int ixx = WPID.IndexOf(NSel);

			// Stored codes start at 1, so 1 is subtracted to get the dropdown index.
			listMatBolt.value = WPMatBolt[ixx] - 1;
			listMatPL.value = WPMatPL[ixx] - 1;
			listMatWeld.value = WPMatWeld[ixx] - 1;
			listCAngle.value = WPSection[ixx] - 1;
			listWrapLink.value = WPLink[ixx];
			if (WPCorner[ixx] == 0)
				ckCorner.isOn = false;
			else
				ckCorner.isOn = true;
			if (WPLong[ixx] == 0)
				ckLong.isOn = false;
			else
				ckLong.isOn = true;
			// WPFlip holds +1 or -1, so only -1 turns the toggle on.
			if (WPFlip[ixx] == 1)
				ckFlip.isOn = false;
			else
				ckFlip.isOn = true;
			if (WPBolted0[ixx] == 0)
				ckBolted0.isOn = false;
			else
				ckBolted0.isOn = true;
			if (WPBolted1[ixx] == 0)
				ckBolted1.isOn = false;
			else
				ckBolted1.isOn = true;
			if (WPBolted2[ixx] == 0)
				ckBolted2.isOn = false;
			else
				ckBolted2.isOn = true;
			// These run after all three bolted toggles are set, so they act on the loaded state.
			SetBolted0();
			SetBolted1();
			SetBolted2();
			if (WPClaw[ixx] == 0)
			{
				ckClaw.isOn = false;
			
			}
			else
			{
				ckClaw.isOn = true;
			}
			// Called after ckClaw is set so it sees the loaded claw state.
			SetClawAngle();
			if (cs0.isUnit)
				s1 = WPcw[ixx].ToString();
			else
				s1 = (Mathf.Round(WPcw[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			incw.text = s1;
			if (cs0.isUnit)
				s1 = WPtp[ixx].ToString();
			else
				s1 = (Mathf.Round(WPtp[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			intp.text = s1;
			if (cs0.isUnit)
				s1 = WPeg[ixx].ToString();
			else
				s1 = (Mathf.Round(WPeg[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			ineg.text = s1;
			if (cs0.isUnit)
				s1 = WPe1[ixx].ToString();
			else
				s1 = (Mathf.Round(WPe1[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			ine1.text = s1;
			if (cs0.isUnit)
				s1 = WPe2[ixx].ToString();
			else
				s1 = (Mathf.Round(WPe2[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			ine2.text = s1;
			if (cs0.isUnit)
				s1 = WPw0[ixx].ToString();
			else
				s1 = (Mathf.Round(WPw0[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			inw0.text = s1;
			if (cs0.isUnit)
			s1 = WPdb[ixx].ToString();
			else
			s1 = (Mathf.Round(WPdb[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			indb.text = s1;
			if (cs0.isUnit)
			s1 = WPg0[ixx].ToString();
			else
			s1 = (Mathf.Round(WPg0[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			ing0.text = s1;
			if (cs0.isUnit)
			s1 = WPp0[ixx].ToString();
			else
			s1 = (Mathf.Round(WPp0[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			inp0.text = s1;
			if (cs0.isUnit)
			s1 = WPe0[ixx].ToString();
			else
			s1 = (Mathf.Round(WPe0[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			ine0.text = s1;
			// Counts are shown as stored, with no unit scaling.
			s1 = WPn0[ixx].ToString();
			inn0.text = s1;
			if (cs0.isUnit)
				s1 = WPL1[ixx].ToString();
			else
			s1 = (Mathf.Round(WPL1[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			inL1.text = s1;
			if (cs0.isUnit)
				s1 = WPg1[ixx].ToString();
			else
			s1 = (Mathf.Round(WPg1[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			ing1.text = s1;
			if (cs0.isUnit)
				s1 = WPp1[ixx].ToString();
			else
			s1 = (Mathf.Round(WPp1[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			inp1.text = s1;
			s1 = WPn1[ixx].ToString();
			inn1.text = s1;
			if (cs0.isUnit)
				s1 = WPL2[ixx].ToString();
			else
			s1 = (Mathf.Round(WPL2[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			inL2.text = s1;
			if (cs0.isUnit)
				s1 = WPg2[ixx].ToString();
			else
			s1 = (Mathf.Round(WPg2[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			ing2.text = s1;
			if (cs0.isUnit)
				s1 = WPp2[ixx].ToString();
			else
			s1 = (Mathf.Round(WPp2[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			inp2.text = s1;
			s1 = WPn2[ixx].ToString();
			inn2.text = s1;
			
			if (WPConPL[ixx] == 0)
				ckCPlate.isOn = false;
			else
				ckCPlate.isOn = true;
			if (cs0.isUnit)
				s1 = WPtc[ixx].ToString();
			else
			s1 = (Mathf.Round(WPtc[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			intc.text = s1;
			if (cs0.isUnit)
				s1 = WPwc[ixx].ToString();
			else
			s1 = (Mathf.Round(WPwc[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			inwc.text = s1;
			if (cs0.isUnit)
				s1 = WPg3[ixx].ToString();
			else
				s1 = (Mathf.Round(WPg3[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			ing3.text = s1;
			if (cs0.isUnit)
				s1 = WPp3[ixx].ToString();
			else
				s1 = (Mathf.Round(WPp3[ixx] / 25.4f * 1000.0f) / 1000.0f).ToString();
			inp3.text = s1;
			s1 = WPn3[ixx].ToString();
			inn3.text = s1;
			listClawAngle.value = WPClawSection[ixx] - 1;
		}
		cs0 = null;
		return NSel;
	}


	public void DeleteOneWrap(int id)
	{
		// IndexOf gives -1 for an unknown id and the first RemoveAt then throws before any list
		// changes; otherwise the same index is removed from every list so they stay aligned, and
		// the drawn parts are not touched here.
		int NIndex = WPID.IndexOf(id);
		WPID.RemoveAt(NIndex);   WPMatBolt.RemoveAt(NIndex);       WPMatWeld.RemoveAt(NIndex);   WPMatPL.RemoveAt(NIndex);
		WPSection.RemoveAt(NIndex);WPCorner.RemoveAt(NIndex);   WPFlip.RemoveAt(NIndex);    WPLong.RemoveAt(NIndex);
		WPcw.RemoveAt(NIndex);     WPtp.RemoveAt(NIndex);       WPeg.RemoveAt(NIndex);	   WPe1.RemoveAt(NIndex);
		WPe2.RemoveAt(NIndex);
		WPw0.RemoveAt(NIndex);     WPdb.RemoveAt(NIndex);       WPg0.RemoveAt(NIndex);	   WPp0.RemoveAt(NIndex);
		WPe0.RemoveAt(NIndex);     WPn0.RemoveAt(NIndex);
		WPL1.RemoveAt(NIndex);     WPg1.RemoveAt(NIndex);       WPp1.RemoveAt(NIndex);	   WPn1.RemoveAt(NIndex);
		WPL2.RemoveAt(NIndex);     WPg2.RemoveAt(NIndex);       WPp2.RemoveAt(NIndex);	   WPn2.RemoveAt(NIndex);
		WPClaw.RemoveAt(NIndex);   WPClawSection.RemoveAt(NIndex);WPg3.RemoveAt(NIndex);    WPp3.RemoveAt(NIndex);
		WPn3.RemoveAt(NIndex);
		WPConPL.RemoveAt(NIndex);  WPtc.RemoveAt(NIndex);       WPwc.RemoveAt(NIndex);	   WPBracing.RemoveAt(NIndex);
		WPEnd0.RemoveAt(NIndex);   WPBeam1.RemoveAt(NIndex);    WPEnd1.RemoveAt(NIndex);   WPBeam2.RemoveAt(NIndex);
		WPEnd2.RemoveAt(NIndex);   WPBolted0.RemoveAt(NIndex);  WPBolted1.RemoveAt(NIndex);WPBolted2.RemoveAt(NIndex);
		WPLink.RemoveAt(NIndex);
		NWraps--;

	}
	public void CopyOneWrap(int id )
	{
		// Each list gets a copy of this wrap's entry appended at the end, keeping the same bracing
		// and beams; WPID is appended last with maxWPID + 1, so with maxWPID 7 the copy gets id 8.
		int NIndex = WPID.IndexOf(id);
		WPMatBolt.Add(WPMatBolt[NIndex]);		WPMatPL.Add(WPMatPL[NIndex]);		WPMatWeld.Add(WPMatWeld[NIndex]);
		WPSection.Add(WPSection[NIndex]);		WPCorner.Add(WPCorner[NIndex]);		WPFlip.Add(WPFlip[NIndex]);		WPLong.Add(WPLong[NIndex]);
		WPcw.Add(WPcw[NIndex]);		WPtp.Add(WPtp[NIndex]);		WPeg.Add(WPeg[NIndex]);		WPe1.Add(WPe1[NIndex]);		WPe2.Add(WPe2[NIndex]);
		WPw0.Add(WPw0[NIndex]);		WPdb.Add(WPdb[NIndex]);		WPg0.Add(WPg0[NIndex]);		WPp0.Add(WPp0[NIndex]);		WPe0.Add(WPe0[NIndex]);
		WPn0.Add(WPn0[NIndex]);
		WPL1.Add(WPL1[NIndex]);		WPg1.Add(WPg1[NIndex]);		WPp1.Add(WPp1[NIndex]);		WPn1.Add(WPn1[NIndex]);
		WPL2.Add(WPL2[NIndex]);		WPg2.Add(WPg2[NIndex]);		WPp2.Add(WPp2[NIndex]);		WPn2.Add(WPn2[NIndex]);
		WPClaw.Add(WPClaw[NIndex]);		WPClawSection.Add(WPClawSection[NIndex]);		WPg3.Add(WPg3[NIndex]);		WPp3.Add(WPp3[NIndex]);		WPn3.Add(WPn3[NIndex]);
		WPConPL.Add(WPConPL[NIndex]);		WPtc.Add(WPtc[NIndex]);		WPwc.Add(WPwc[NIndex]);
		WPBracing.Add(WPBracing[NIndex]);		WPEnd0.Add(WPEnd0[NIndex]);		WPBeam1.Add(WPBeam1[NIndex]);		WPEnd1.Add(WPEnd1[NIndex]);		WPBeam2.Add(WPBeam2[NIndex]);		WPEnd2.Add(WPEnd2[NIndex]);
		WPBolted0.Add(WPBolted0[NIndex]);		WPBolted1.Add(WPBolted1[NIndex]);		WPBolted2.Add(WPBolted2[NIndex]);
		WPLink.Add(WPLink[NIndex]);

		maxWPID++;
		WPID.Add(maxWPID);
		NWraps++;
		// NWrapsL rises with the copy, while DeleteOneWrap lowers only NWraps.
		NWrapsL++;
    }


	/// <summary>
	/// Appends id only when it is not already in the list, scanning it from the start; an empty
	/// list always gets the id.
	/// </summary>
	public void AddSelList(List<int> listSelWP, int id)
	{
		bool flag = false;
		if (listSelWP.Count > 0)
		{
			for (int i = 0; i < listSelWP.Count; i++)
			{
				if (listSelWP[i] == id) { flag = true; break; }
			}
		}
		if (!flag)
		{
			listSelWP.Add(id);
		}
	}

	private float Pow0(float x, float n)
	{
		return Mathf.Pow(x, n);
	}
	private bool TwoVectorii(Vector3 v1, Vector3 v2)
	{
		bool flag = false;
		// True when the unit vectors are parallel or opposite within tolerance: |dot| above 0.9
		// allows up to about 25.8 degrees; a zero vector normalizes to zero, gives dot 0 and so
		// false.
		if (Mathf.Abs(Mathf.Abs(Vector3.Dot(v1.normalized, v2.normalized)) - 1.0f) < 0.1f) flag = true;
		return flag;
	}
}
