/*
 * Handles stiffener plates on W and C members. A panel collects thickness, location and two weld
 * sizes. Apply either creates new stiffeners on the selected members or rebuilds the selected
 * existing ones. Each stiffener is one index across nine parallel lists, which the add, delete and
 * copy methods keep aligned. Its geometry is drawn as misc plates tagged "GSTIFF-<id>" in
 * View.GMP, so a selected plate can be traced back to its record. Lengths are stored in
 * millimetres: inch input is multiplied by 25.4 before storing and divided back for display.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stiffener : MonoBehaviour
{
	public GameObject stiffenerPanel;

	public InputField inSThick;

	public InputField inSLoc;

	public InputField inSW1;

	public InputField inSW2;

	public Text txtmSThick;

	public Text txtmSLoc;

	public Text txtmSW1;

	public Text txtmSW2;

	public Dropdown listMatStiff;

	public Dropdown listMatWeld;

	public Dropdown listStiff;

	public Dropdown listStiffAct;

	public Dropdown listConnect;

	/// <summary>
	/// Count of stiffener records. It rises and falls with the list entries in AddStiffeners,
	/// CopyOneStiff and DeleteOneStiff.
	/// </summary>
	public int NStiffs;

	/// <summary>
	/// Last ID handed out. It only ever increments, and DeleteOneStiff leaves it unchanged, so
	/// these methods never issue a freed ID again.
	/// </summary>
	public int maxStiffID;

	/// <summary>
	/// Parallel lists: index i in every list describes the same stiffener. StiffSides holds 0 for
	/// plates on both sides of the web, 1 for the negative side only and 2 for the positive side
	/// only, as AddStiffeners1 reads it.
	/// </summary>
	public System.Collections.Generic.List<int> StiffID = new System.Collections.Generic.List<int>();

	public System.Collections.Generic.List<int> StiffSides = new System.Collections.Generic.List<int>();

	public System.Collections.Generic.List<int> StiffMat = new System.Collections.Generic.List<int>();

	public System.Collections.Generic.List<float> StiffThk = new System.Collections.Generic.List<float>();

	public System.Collections.Generic.List<int> StiffMember = new System.Collections.Generic.List<int>();

	public System.Collections.Generic.List<float> StiffLoc = new System.Collections.Generic.List<float>();

	public System.Collections.Generic.List<int> StiffMatWeld = new System.Collections.Generic.List<int>();

	public System.Collections.Generic.List<float> Stiffw1 = new System.Collections.Generic.List<float>();

	public System.Collections.Generic.List<float> Stiffw2 = new System.Collections.Generic.List<float>();

	/// <summary>
	/// The defaults are plain numbers that are not converted, so they are read in whichever unit
	/// system is active.
	/// </summary>
	private void Start()
	{
		stiffenerPanel.SetActive(false);
		stiffenerPanel.transform.position = new Vector2(380f, 390f);
		inSThick.text = "10";
		inSLoc.text = "500";
		inSW1.text = "6";
		inSW2.text = "6";
	}

	/// <summary>
	/// View.isUnit true means millimetres and false means inches; only the unit labels beside the
	/// inputs change here.
	/// </summary>
	public void SetUnit3()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.isUnit)
		{
			txtmSThick.text = "mm";
			txtmSLoc.text = "mm";
			txtmSW1.text = "mm";
			txtmSW2.text = "mm";
		}
		else
		{
			txtmSThick.text = "in.";
			txtmSLoc.text = "in.";
			txtmSW1.text = "in.";
			txtmSW2.text = "in.";
		}
	}

	/// <summary>
	/// The material dropdowns are rebuilt before ReadInfoSelStiff runs, so the dropdown values it
	/// sets index into current options. Closing the panel resets listConnect to its first entry.
	/// </summary>
	public void ClickStiffenerPanel()
	{
		if (!stiffenerPanel.activeSelf)
		{
			stiffenerPanel.SetActive(true);
			PopListMatStiff();
			PopListMatWeld();
			ReadInfoSelStiff();
		}
		else
		{
			stiffenerPanel.SetActive(false);
			listConnect.value = 0;
		}
	}

	/// <summary>
	/// The panel follows the mouse only while View.listPan is 2.
	/// </summary>
	public void StiffenerPanelDrag()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.listPan == 2)
		{
			stiffenerPanel.transform.position = Input.mousePosition;
		}
	}

	/// <summary>
	/// Rejects text that does not parse and any value not above zero (the negated comparison also
	/// rejects NaN), then restores the default of 10.
	/// </summary>
	public void ckSThick()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (!float.TryParse(inSThick.text, out var thickness) || !(thickness > 0f))
		{
			view.txtAlert.text = " stiffener thickness is not acceptable ";
			view.AlertPanel.SetActive(true);
			inSThick.text = "10";
		}
	}

	/// <summary>
	/// Location only has to parse; zero and negative values are accepted.
	/// </summary>
	public void ckSLocation()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (!float.TryParse(inSLoc.text, out var _))
		{
			view.txtAlert.text = " stiffener location is not acceptable ";
			view.AlertPanel.SetActive(true);
			inSLoc.text = "500";
		}
	}

	public void ckSW1()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (!float.TryParse(inSW1.text, out var weldSize) || !(weldSize > 0f))
		{
			view.txtAlert.text = " weld size between stiffener and flanges is not acceptable ";
			view.AlertPanel.SetActive(true);
			inSW1.text = "6";
		}
	}

	public void ckSW2()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (!float.TryParse(inSW2.text, out var weldSize) || !(weldSize > 0f))
		{
			view.txtAlert.text = " weld size between stiffener and web is not acceptable ";
			view.AlertPanel.SetActive(true);
			inSW2.text = "6";
		}
	}

	/// <summary>
	/// Derives stiffener plate dimensions from the member's section. MSection is 1-based, hence the
	/// minus one. For a W section the plate width x1 is half the flange width less half the web;
	/// other types use the full flange width less the web. z1 is the clear depth between flanges,
	/// c1 the rounded Ks value, and e1 the offset of each plate from the web centre. Example, W
	/// with bf 200, tw 12, d 400, tf 15: x1 = 94, z1 = 370, e1 = 50 + 3 = 53.
	/// </summary>
	public void GetStiffSize(int id, out float x1, out float z1, out float c1, out float e1)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		GameObject.Find("Main Camera").GetComponent<Commons>();
		int memberIndex = view.MemID.IndexOf(id);
		int sectionIndex = view.MSection[memberIndex] - 1;
		string sectionType = view.SType[sectionIndex];
		_ = view.SNation[sectionIndex];
		_ = view.SShape[sectionIndex];
		float webThickness = view.ws[sectionIndex].Value;
		float depth = view.ds[sectionIndex].Value;
		float flangeWidth = view.bs[sectionIndex].Value;
		float flangeThickness = view.ts[sectionIndex].Value;
		x1 = ((!(sectionType == "W")) ? (flangeWidth - webThickness) : (flangeWidth / 2f - webThickness / 2f));
		z1 = depth - 2f * flangeThickness;
		float kDistance = view.Ks[sectionIndex];
		c1 = Mathf.Round(kDistance);
		e1 = Mathf.Round(flangeWidth / 4f + webThickness / 4f);
		x1 = Mathf.Round(x1);
		z1 = Mathf.Round(z1);
	}

	public void PopListMatStiff()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		// One option for each defined material. Option index i maps to material number i + 1.
		string[] options = new string[view.NMats];
		for (int i = 0; i < view.NMats; i++)
		{
			options[i] = (i + 1) + " - (" + view.MatTag[i] + ")";
		}
		// The options are cleared first so reopening the panel does not append duplicates.
		listMatStiff.ClearOptions();
		System.Collections.Generic.List<string> optionList = new System.Collections.Generic.List<string>(options);
		listMatStiff.AddOptions(optionList);
	}

	/// <summary>
	/// Uses the same labels as the stiffener list, so dropdown value + 1 is again the material
	/// number.
	/// </summary>
	public void PopListMatWeld()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		string[] options = new string[view.NMats];
		for (int i = 0; i < view.NMats; i++)
		{
			options[i] = (i + 1) + " - (" + view.MatTag[i] + ")";
		}
		listMatWeld.ClearOptions();
		System.Collections.Generic.List<string> optionList = new System.Collections.Generic.List<string>(options);
		listMatWeld.AddOptions(optionList);
	}

	/// <summary>
	/// Does nothing but show an alert when View.IsOutOfLimits() is true. Otherwise listStiffAct
	/// value 0 adds new stiffeners and any other value modifies the selected ones.
	/// </summary>
	public void StiffApply()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (listStiffAct.value == 0)
		{
			AddStiffeners();
		}
		else
		{
			ModifyStiffs();
		}
	}

	/// <summary>
	/// Rebuilds each selected stiffener with the panel values while keeping its ID and member. It
	/// returns early when there are no misc plates or when all of them are locked.
	/// </summary>
	public void ModifyStiffs()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.NMiscPlates <= 0 || view.NMiscPlates == view.NLockMiscPlates)
		{
			return;
		}
		HideDelete hideDelete = GameObject.Find("Main Camera").GetComponent<HideDelete>();
		// A failed parse leaves the value at 0, and that 0 is stored as is.
		float.TryParse(inSThick.text, out var thickness);
		float.TryParse(inSLoc.text, out var location);
		float.TryParse(inSW1.text, out var flangeWeld);
		float.TryParse(inSW2.text, out var webWeld);
		if (!view.isUnit)
		{
			thickness *= 25.4f;
			location *= 25.4f;
			flangeWeld *= 25.4f;
			webWeld *= 25.4f;
		}
		int sides = listStiff.value;
		int mat = listMatStiff.value + 1;
		int weldMat = listMatWeld.value + 1;
		System.Collections.Generic.List<int> selStiffs = new System.Collections.Generic.List<int>();
		selStiffs.Clear();
		if (view.SelMP.Count > 0)
		{
			for (int i = 0; i < view.SelMP.Count; i++)
			{
				int id = view.SelMP[i];
				int plateIndex = view.MPID.IndexOf(id);
				// The first NLockMiscPlates plates are locked, so only index >= NLockMiscPlates
				// qualifies. The stiffener ID is the number after the first '-' in the tag.
				if (plateIndex + 1 > view.NLockMiscPlates && view.MiscPLOn[plateIndex] && view.GMP[plateIndex].Contains("GSTIFF"))
				{
					id = int.Parse(view.GMP[plateIndex].Split('-')[1].Trim());
					// A two-sided stiffener has two plates with the same tag, so AddSelList keeps
					// each ID only once.
					AddSelList(selStiffs, id);
				}
			}
		}
		if (selStiffs.Count <= 0)
		{
			return;
		}
		for (int j = 0; j < selStiffs.Count; j++)
		{
			int stiffIndex = StiffID.IndexOf(selStiffs[j]);
			int memberid = StiffMember[stiffIndex];
			System.Collections.Generic.List<int> oldPlates = new System.Collections.Generic.List<int>();
			oldPlates.Clear();
			// Plate IDs are gathered before any deletion, so the scan over view.MPID finishes
			// before DeleteOneMiscPlate runs.
			for (int k = 0; k < view.NMiscPlates; k++)
			{
				int plateID = view.MPID[k];
				// An exact, trimmed match is used so that "GSTIFF-1" does not catch "GSTIFF-12",
				// unlike the Contains test used when collecting.
				if (view.MiscPLOn[k] && view.GMP[k].Trim() == "GSTIFF-" + StiffID[stiffIndex] && k + 1 > view.NLockMiscPlates)
				{
					oldPlates.Add(plateID);
				}
			}
			while (oldPlates.Count > 0)
			{
				int oldPlateID = oldPlates[0];
				hideDelete.DeleteOneMiscPlate(oldPlateID);
				oldPlates.RemoveAt(0);
			}
			// The plates are redrawn under the same tag, then the record is overwritten in place;
			// StiffMember is left unchanged.
			AddStiffeners1(memberid, mat, weldMat, thickness, location, flangeWeld, webWeld, sides, "GSTIFF-" + StiffID[stiffIndex], blDraw: true);
			StiffSides[stiffIndex] = sides;
			StiffMat[stiffIndex] = mat;
			StiffLoc[stiffIndex] = location;
			StiffThk[stiffIndex] = thickness;
			StiffMatWeld[stiffIndex] = weldMat;
			Stiffw1[stiffIndex] = flangeWeld;
			Stiffw2[stiffIndex] = webWeld;
		}
		view.SaveView();
	}

	/// <summary>
	/// Adds one stiffener to each selected member that is unlocked, visible and has a W or C
	/// section; other members are skipped without an alert. Each record is appended to all nine
	/// lists before its plates are drawn.
	/// </summary>
	public void AddStiffeners()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.SelMem.Count <= 0)
		{
			return;
		}
		float.TryParse(inSThick.text, out var thickness);
		float.TryParse(inSLoc.text, out var location);
		float.TryParse(inSW1.text, out var flangeWeld);
		float.TryParse(inSW2.text, out var webWeld);
		if (!view.isUnit)
		{
			thickness *= 25.4f;
			location *= 25.4f;
			flangeWeld *= 25.4f;
			webWeld *= 25.4f;
		}
		int sides = listStiff.value;
		int mat = listMatStiff.value + 1;
		int weldMat = listMatWeld.value + 1;
		for (int i = 0; i < view.SelMem.Count; i++)
		{
			int memberID = view.SelMem[i];
			int memberIndex = view.MemID.IndexOf(memberID);
			if (memberIndex + 1 > view.NLockMembers && view.MOn[memberIndex] && (view.SType[view.MSection[memberIndex] - 1] == "W" || view.SType[view.MSection[memberIndex] - 1] == "C"))
			{
				StiffSides.Add(sides);
				StiffMat.Add(mat);
				StiffThk.Add(thickness);
				StiffMember.Add(memberID);
				StiffLoc.Add(location);
				StiffMatWeld.Add(weldMat);
				Stiffw1.Add(flangeWeld);
				Stiffw2.Add(webWeld);
				maxStiffID++;
				StiffID.Add(maxStiffID);
				NStiffs++;
				AddStiffeners1(memberID, mat, weldMat, thickness, location, flangeWeld, webWeld, sides, "GSTIFF-" + maxStiffID, blDraw: true);
			}
		}
		view.SaveView();
	}

	/// <summary>
	/// Registers a plate type from the material, the GetStiffSize dimensions and thickness t1. It
	/// then places one or two plates at distance L1 along the member, rotated by the member's
	/// angle. k1 picks the sides: 0 draws both, 1 only offset -e, 2 only offset +e.
	/// </summary>
	public void AddStiffeners1(int id, int mat1, int mweld1, float t1, float L1, float w1, float w2, int k1, string str1, bool blDraw)
	{
		AddTools addTools = GameObject.Find("Main Camera").GetComponent<AddTools>();
		GetStiffSize(id, out var x, out var z, out var c, out var e);
		int plateType = addTools.AddMiscPLType(mat1, x, z, t1);
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		float angle = view.MAngle[view.MemID.IndexOf(id)];
		if (k1 == 0 || k1 == 1)
		{
			addTools.AddMiscPlate0(plateType, id, 1, L1, -e, 0f, angle, 70, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 2, c, c, 2, c, c, 0f, 0f, str1, blDraw);
		}
		// Compared with the first call, only the sign of e and the positions of the "2, c, c"
		// argument groups differ, mirroring those settings for the opposite side.
		if (k1 == 0 || k1 == 2)
		{
			addTools.AddMiscPlate0(plateType, id, 1, L1, e, 0f, angle, 70, 0, 0f, 0f, 2, c, c, 2, c, c, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str1, blDraw);
		}
	}

	/// <summary>
	/// Removes the record from every list at one index; no plates are removed here. An id missing
	/// from StiffID gives index -1, and RemoveAt then throws ArgumentOutOfRangeException.
	/// </summary>
	public void DeleteOneStiff(int id)
	{
		int stiffIndex = StiffID.IndexOf(id);
		StiffID.RemoveAt(stiffIndex);
		StiffSides.RemoveAt(stiffIndex);
		StiffMat.RemoveAt(stiffIndex);
		StiffThk.RemoveAt(stiffIndex);
		StiffMember.RemoveAt(stiffIndex);
		StiffLoc.RemoveAt(stiffIndex);
		StiffMatWeld.RemoveAt(stiffIndex);
		Stiffw1.RemoveAt(stiffIndex);
		Stiffw2.RemoveAt(stiffIndex);
		NStiffs--;
	}

	/// <summary>
	/// Appends a duplicate record under a new ID, on the same member; no plates are drawn here.
	/// </summary>
	public void CopyOneStiff(int id)
	{
		int stiffIndex = StiffID.IndexOf(id);
		StiffSides.Add(StiffSides[stiffIndex]);
		StiffMat.Add(StiffMat[stiffIndex]);
		StiffThk.Add(StiffThk[stiffIndex]);
		StiffMember.Add(StiffMember[stiffIndex]);
		StiffLoc.Add(StiffLoc[stiffIndex]);
		StiffMatWeld.Add(StiffMatWeld[stiffIndex]);
		Stiffw1.Add(Stiffw1[stiffIndex]);
		Stiffw2.Add(Stiffw2[stiffIndex]);
		maxStiffID++;
		StiffID.Add(maxStiffID);
		NStiffs++;
	}

	/// <summary>
	/// Loads the first qualifying selected stiffener plate into the panel controls. In inch mode
	/// values are rounded to three decimals, e.g. 10 mm: 10 / 25.4 * 1000 = 393.7, rounded to 394,
	/// shown as 0.394.
	/// </summary>
	public void ReadInfoSelStiff()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		string text = "";
		int id = 0;
		if (view.SelMP.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < view.SelMP.Count; i++)
		{
			int plateIndex = view.MPID.IndexOf(view.SelMP[i]);
			if (view.MiscPLOn[plateIndex] && view.GMP[plateIndex].Contains("GSTIFF") && plateIndex + 1 > view.NLockMiscPlates)
			{
				text = view.GMP[plateIndex];
				id = int.Parse(text.Split('-')[1].Trim());
				int stiffIndex = StiffID.IndexOf(id);
				listStiff.value = StiffSides[stiffIndex];
				listMatStiff.value = StiffMat[stiffIndex] - 1;
				listMatWeld.value = StiffMatWeld[stiffIndex] - 1;
				text = ((!view.isUnit) ? ((Mathf.Round(StiffThk[stiffIndex] / 25.4f * 1000f) / 1000f).ToString() ?? "") : StiffThk[stiffIndex].ToString());
				inSThick.text = text;
				text = ((!view.isUnit) ? ((Mathf.Round(StiffLoc[stiffIndex] / 25.4f * 1000f) / 1000f).ToString() ?? "") : StiffLoc[stiffIndex].ToString());
				inSLoc.text = text;
				text = ((!view.isUnit) ? ((Mathf.Round(Stiffw1[stiffIndex] / 25.4f * 1000f) / 1000f).ToString() ?? "") : Stiffw1[stiffIndex].ToString());
				inSW1.text = text;
				text = ((!view.isUnit) ? ((Mathf.Round(Stiffw2[stiffIndex] / 25.4f * 1000f) / 1000f).ToString() ?? "") : Stiffw2[stiffIndex].ToString());
				inSW2.text = text;
				break;
			}
		}
	}

	/// <summary>
	/// Appends id only when it is not already present, keeping first-seen order.
	/// </summary>
	public void AddSelList(System.Collections.Generic.List<int> listSel, int id)
	{
		bool isFound = false;
		if (listSel.Count > 0)
		{
			for (int i = 0; i < listSel.Count; i++)
			{
				if (listSel[i] == id)
				{
					isFound = true;
					break;
				}
			}
		}
		if (!isFound)
		{
			listSel.Add(id);
		}
	}
}
