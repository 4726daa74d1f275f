/*
 * Builds a foundation-vibration model from the shared View geometry and several input panels, then
 * writes it as a CSV summary and as a keyword input file. Joint, plate and member ids chosen as
 * masses, resultant points, loads, blocks and piles are kept in parallel lists, each with its own
 * counter. The Update methods drop ids whose model items have vanished and, for blocks and piles,
 * add newly qualifying items. ExportDYNA runs those updates, reads every input through
 * GetDYNABasic, then calls ExportDYNATables and ToDYNA6; ToDYNA6 also calls GetProperties for the
 * combined centroid, inertias and load resultants. Model Y is treated as vertical, so exported
 * rows put model Z before model Y.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each public counter here must equal the Count of its lists, because every loop is bounded by the
/// counter and not by List.Count.
/// </summary>
public class DYNA : MonoBehaviour
{
    /// <summary>
    /// Start overwrites these panel references with GameObject.Find lookups by name, so any
    /// inspector assignment is replaced.
    /// </summary>
    public GameObject dynaPanel;
    public GameObject dynaPointPanel;
	public GameObject dynaMassPanel;
	public GameObject dynaBlockPanel;
	public GameObject dynaLoadTablePanel;
	public GameObject dynaSideSoilPanel;
	public GameObject dynaLayerSoilPanel;
	public GameObject dynaPileSectionPanel;
	//
	public InputField inLx, inLz, inXc, inZc;
	/// <summary>
	/// Unit labels beside the length inputs; SetUnit writes m or ft into them.
	/// </summary>
	public Text txtmLx, txtmLz, txtmXc, txtmZc;
	/// <summary>
	/// GetDYNABasic reads these inputs with float.Parse; the ck methods reset a rejected entry to a
	/// default.
	/// </summary>
	public InputField inDSF, inH0, inht;
	public Text txtH0, txtht;
	public Text txtmH0, txtmht;	
	/// <summary>
	/// Shared status line. Validation errors, license notes, the block and pile totals and the
	/// centroid from GetProperties all overwrite it.
	/// </summary>
	public Text txtMessage;
	/// <summary>
	/// Foundation type list: 0 pile, 1 half-space, 2 stratum, and any other value composite medium,
	/// as mapped in SetType and GetDYNABasic.
	/// </summary>
	public Dropdown listDYNAType;
	public Dropdown listDYNAUniform;
	public Button bnDYNAPile;
	//
	public string StrDYNA;
	/// <summary>
	/// Number of resultant point joints in iDYNAPoint.
	/// </summary>
	public int NDYNAPoints;
	//
    public int NDYNAMass, NDYNABlocks, NDYNALoads, NDYNASideSoils, NDYNALayerSoils;
	/// <summary>
	/// Counts entries in the DYNAPile section lists, which ToDYNA6 reads by the same index as
	/// DYNALayerThick.
	/// </summary>
	public int NDYNAPileSections;
    /// <summary>
    /// 1-based section index, with 0 meaning none chosen. ExportDYNA refuses a pile export while it
    /// is 0, and ToDYNA6 subtracts 1 before indexing the material tables.
    /// </summary>
    public int iDYNAPileSection; 
    /// <summary>
    /// Number of pile member ids in iDYNAPile.
    /// </summary>
    public int NDYNAPiles;
    //
	private void Start()
    {
       
        // GameObject.Find returns only active objects, so each panel must be active in the scene
        // when Start runs. Each panel is hidden as soon as it is found and moved to a fixed screen
        // position.
        dynaPanel  = GameObject.Find("DYNAPanel");
        dynaPanel .SetActive(false);
        dynaPanel.transform.position = new Vector2(390, 390);
        //
        dynaPointPanel = GameObject.Find("DYNAPointPanel");
        dynaPointPanel.SetActive(false);
        dynaPointPanel.transform.position = new Vector2(350, 350);
        //
        dynaMassPanel  = GameObject.Find("DYNAMassPanel");
        dynaMassPanel .SetActive(false);
        dynaMassPanel.transform.position = new Vector2(360, 360);

        //
        dynaBlockPanel = GameObject.Find("DYNABlockPanel");
        dynaBlockPanel.SetActive(false);
        dynaBlockPanel.transform.position = new Vector2(388, 389);

        //
        dynaLoadTablePanel = GameObject.Find("DYNALoadTablePanel");
        dynaLoadTablePanel.SetActive(false);
        dynaLoadTablePanel.transform.position = new Vector2(380, 380);

        //
        dynaSideSoilPanel = GameObject.Find("DYNASideSoilPanel");
        dynaSideSoilPanel.SetActive(false);
        dynaSideSoilPanel.transform.position = new Vector2(380, 390);

        //
        dynaLayerSoilPanel = GameObject.Find("DYNALayerSoilPanel");
        dynaLayerSoilPanel.SetActive(false);
        dynaLayerSoilPanel.transform.position = new Vector2(388, 399);

        //
        dynaPileSectionPanel = GameObject.Find("DYNAPileSectionPanel");
        dynaPileSectionPanel.SetActive(false);
        dynaPileSectionPanel.transform.position = new Vector2(380, 388);
        //
        inDSF.text = "2.0";
		inH0.text = "10";
		inht.text = "1";
		inLx.text = "3";
		inLz.text = "6";
		inXc.text = "1.5";
		inZc.text = "3";
		// ClearDYNA empties every selection before SetType sets which inputs are visible for the
		// current dropdown value.
		ClearDYNA();
		SetType();
    }
	/// <summary>
	/// Joint ids of resultant points, written relative to the centroid by ToDYNA6.
	/// </summary>
	public List<int> iDYNAPoint = new List<int>();
	// masses
	public List<int> iDYNAMass = new List<int>();
	/// <summary>
	/// Entry i of fDYNAMass is the mass at joint iDYNAMass[i]; every removal takes the same index
	/// from both lists.
	/// </summary>
	public List<float> fDYNAMass = new List<float>();
	// blocks
	public List<int> iDYNABlock = new List<int>();
	/// <summary>
	/// Y marks an open block, whose unit weight is negated so it subtracts from weight and inertia.
	/// UpdateDYNABlock adds new blocks as N.
	/// </summary>
	public List<string> DYNAOpen = new List<string>();  // open or not
	// loads
	public List<int> iDYNALoad = new List<int>();
	/// <summary>
	/// Force components in model axes with Y vertical; both export files write them in X, Z, Y
	/// order.
	/// </summary>
	public List<float> DYNAFx = new List<float>();
	public List<float> DYNAFy = new List<float>();
	public List<float> DYNAFz = new List<float>();
	// side soils
	public List<float> DYNASideThick = new List<float>();
	public List<float> DYNASideVs = new List<float>();
	public List<float> DYNASideUW = new List<float>();
	public List<float> DYNASidePRatio = new List<float>();
	public List<float> DYNASideDamp = new List<float>();
	// layer soils
	public List<float> DYNALayerThick = new List<float>();
	/// <summary>
	/// Layer soils; their thicknesses also give the net penetration and the element lengths of the
	/// pile sections in ToDYNA6.
	/// </summary>
	public List<float> DYNALayerVs = new List<float>();
	public List<float> DYNALayerUW = new List<float>();
	public List<float> DYNALayerPRatio = new List<float>();
	public List<float> DYNALayerDamp = new List<float>();
	// pile cross sections
	public List<float> DYNAPileRx = new List<float>();
	public List<float> DYNAPileRz = new List<float>();
	public List<float> DYNAPileA = new List<float>();
	public List<float> DYNAPileIx = new List<float>();
	public List<float> DYNAPileIz = new List<float>();
	public List<float> DYNAPileIy = new List<float>();

	// pile locations
	public List<int> iDYNAPile = new List<int>();

	/// <summary>
	/// Resets each counter together with its lists so they stay in step. It leaves the input fields
	/// and the settings read by GetDYNABasic untouched.
	/// </summary>
	public void ClearDYNA()
	{
		StrDYNA = "NO";
		// DYNA points
		NDYNAPoints = 0;
		iDYNAPoint.Clear();
		// elevated mass
		NDYNAMass = 0;
		iDYNAMass.Clear();
		fDYNAMass.Clear();
		// blocks
		NDYNABlocks = 0;
		iDYNABlock.Clear();
		DYNAOpen.Clear();
		// loads
		NDYNALoads = 0;
		iDYNALoad.Clear();
		DYNAFx.Clear();
		DYNAFy.Clear();
		DYNAFz.Clear();
		// side soils
		NDYNASideSoils = 0;
		DYNASideThick.Clear();
		DYNASideVs.Clear();
		DYNASideUW.Clear();
		DYNASidePRatio.Clear();
		DYNASideDamp.Clear();
		// layer soils
		NDYNALayerSoils = 0;
		DYNALayerThick.Clear();
		DYNALayerVs.Clear();
		DYNALayerUW.Clear();
		DYNALayerPRatio.Clear();
		DYNALayerDamp.Clear();
		// pile cross sections
		NDYNAPileSections = 0;
		iDYNAPileSection = 0;
		DYNAPileRx.Clear();
		DYNAPileRz.Clear();
		DYNAPileA.Clear();
		DYNAPileIx.Clear();
		DYNAPileIz.Clear();
		DYNAPileIy.Clear();
		// ipiles
		NDYNAPiles = 0;
		iDYNAPile.Clear();
	}
	public void SetUnit()
    {
		// View.isUnit true selects metre labels, false selects feet; the export methods branch on
		// the same flag.
		if (GameObject.Find("Main Camera").GetComponent<View>().isUnit)
		{
			txtmH0.text = "m";
			txtmht.text = "m";
			txtmLx.text = "m";
			txtmLz.text = "m";
			txtmXc.text = "m";
			txtmZc.text = "m";
		} else {
			txtmH0.text = "ft";
			txtmht.text = "ft";
			txtmLx.text = "ft";
			txtmLz.text = "ft";
			txtmXc.text = "ft";
			txtmZc.text = "ft";
		}
	}
	/// <summary>
	/// Only the pile type shows the pile button. Stratum shows H0 and ht, composite shows H0 and
	/// the uniform list, and half-space hides all of them, matching the values ToDYNA6 writes for
	/// each type. DYNASoil.SetUpType is called afterwards.
	/// </summary>
	public void SetType()
	{
		if (listDYNAType.value == 0)
        {
			bnDYNAPile.gameObject.SetActive(true);
			inH0.gameObject.SetActive(false);
			txtH0.gameObject.SetActive(false);
			txtmH0.gameObject.SetActive(false);
			inht.gameObject.SetActive(false);
			txtht.gameObject.SetActive(false);
			txtmht.gameObject.SetActive(false);
			listDYNAUniform.gameObject.SetActive(false);
		} else if (listDYNAType.value == 1) {
			bnDYNAPile.gameObject.SetActive(false);
			inH0.gameObject.SetActive(false);
			txtH0.gameObject.SetActive(false);
			txtmH0.gameObject.SetActive(false);
			inht.gameObject.SetActive(false);
			txtht.gameObject.SetActive(false);
			txtmht.gameObject.SetActive(false);
			listDYNAUniform.gameObject.SetActive(false);
		} else if (listDYNAType.value == 2) {
			bnDYNAPile.gameObject.SetActive(false);
			inH0.gameObject.SetActive(true);
			txtH0.gameObject.SetActive(true);
			txtmH0.gameObject.SetActive(true);
			inht.gameObject.SetActive(true);
			txtht.gameObject.SetActive(true);
			txtmht.gameObject.SetActive(true);
			listDYNAUniform.gameObject.SetActive(false);
		} else {
			bnDYNAPile.gameObject.SetActive(false);
			inH0.gameObject.SetActive(true);
			txtH0.gameObject.SetActive(true);
			txtmH0.gameObject.SetActive(true);
			inht.gameObject.SetActive(false);
			txtht.gameObject.SetActive(false);
			txtmht.gameObject.SetActive(false);
			listDYNAUniform.gameObject.SetActive(true);
		}
		GameObject.Find("Main Camera").GetComponent<DYNASoil>().SetUpType();
	}
	public void DYNAPanelDrag()
    {
		// The panel follows the mouse only while View.listPan is 2; otherwise the drag does
		// nothing.
		if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
			dynaPanel.transform.position = Input.mousePosition;
		}
    }
	#region DYNAPanel
	/// <summary>
	/// Toggles the panel. Opening it also sets StrDYNA to DYNA; closing it leaves StrDYNA
	/// unchanged.
	/// </summary>
	public void clickDYNAPanel()
    {
        //
        if (dynaPanel.activeSelf == false)
        {
            dynaPanel.SetActive(true);
            if (StrDYNA != "DYNA")
            {
                StrDYNA = "DYNA";
            }
        }
        else
        {
            dynaPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Text that does not parse, or a value below 1.0 such as 0.8, is reset to 2.0 with a message.
    /// A valid entry clears the message line.
    /// </summary>
    public void ckDSF()
    {
        float x = 0.0f;
        if (float.TryParse(inDSF.text.ToString(), out x) == false || x < 1.0f)
        {
            txtMessage.text = " damping safety factor >= 1.0 ";
            inDSF.text = "2.0";
            return;
        }

        txtMessage.text = "";
    }
    /// <summary>
    /// H0 must be positive; a rejected entry is reset to 8.0.
    /// </summary>
    public void ckH0()
    {
        float x = 0.0f;
        if (float.TryParse(inH0.text.ToString(), out x) == false || x <= 0.0f)
        {
            txtMessage.text = " H0 is not acceptable ";
            inH0.text = "8.0";
            return;
        }

        txtMessage.text = "";
    }
    /// <summary>
    /// ht accepts zero, while Lx, Lz, Xc, Zc and H0 must be strictly positive.
    /// </summary>
    public void ckht()
    {
        float x = 0.0f;
        if (float.TryParse(inht.text.ToString(), out x) == false || x < 0.0f)
        {
            txtMessage.text = " ht is not acceptable ";
            inht.text = "1.0";
            return;
        }

        txtMessage.text = "";
    }
    /// <summary>
    /// Lx must be a positive number; a rejected entry is reset to 3.0.
    /// </summary>
    public void ckLx()
    {
        float x = 0.0f;
        if (float.TryParse(inLx.text.ToString(), out x) == false || x <= 0.0f)
        {
            txtMessage.text = " Lx is not acceptable ";
            inLx.text = "3.0";
            return;
        }

        txtMessage.text = "";
    }
    /// <summary>
    /// Lz must be a positive number; a rejected entry is reset to 6.0.
    /// </summary>
    public void ckLz()
    {
        float x = 0.0f;
        if (float.TryParse(inLz.text.ToString(), out x) == false || x <= 0.0f)
        {
            txtMessage.text = " Lz is not acceptable ";
            inLz.text = "6.0";
            return;
        }

        txtMessage.text = "";
    }
    /// <summary>
    /// A valid Xc stands only when View.blLicense is set. Without it the field is put back to 1.5
    /// and a license note replaces the cleared message.
    /// </summary>
    public void ckXc()
    {
        float x = 0.0f;
        if (float.TryParse(inXc.text.ToString(), out x) == false || x <= 0.0f)
        {
            txtMessage.text = " Xc is not acceptable ";
            inXc.text = "1.5";
            return;
        }

        txtMessage.text = "";
        if (!GameObject.Find("Main Camera").GetComponent<View>().blLicense)
        {
            x = 1.5f;
            inXc.text = "1.5";
            txtMessage.text = "please purchase the license...";
        }

    }
    /// <summary>
    /// Same as ckXc for Zc, which is put back to 3.0 when View.blLicense is false.
    /// </summary>
    public void ckZc()
    {
        float x = 0.0f;
        if (float.TryParse(inZc.text.ToString(), out x) == false || x <= 0.0f)
        {
            txtMessage.text = " Zc is not acceptable ";
            inZc.text = "3.0";
            return;
        }

        txtMessage.text = "";
        if (!GameObject.Find("Main Camera").GetComponent<View>().blLicense)
        {
            x = 3.0f;
            inZc.text = "3.0";
            txtMessage.text = "plesase purchase the license";
        }
    }
    #endregion DYNAPanel
    /// <summary>
    /// Drops masses whose joint no longer exists in View. After each removal it jumps back to L0
    /// and rescans from index 0, so no index is read after the lists have shifted. Three stale
    /// entries cause three restarts.
    /// </summary>
    public void UpdateDYNAMass()
    {
		L0: 
		// 
		if (NDYNAMass > 0)
		{
			int i;
			for (i = 0; i < NDYNAMass; i++)
			{
				// Both parallel lists lose the same index so that mass i stays with joint i.
				if (CheckJointIn(iDYNAMass[i]) == false)
				{
					iDYNAMass.RemoveAt(i);
					fDYNAMass.RemoveAt(i);
					NDYNAMass -= 1;
					goto L0;
				}
			}
		}
	}
	/// <summary>
	/// Same pruning as UpdateDYNAMass for the single resultant point list.
	/// </summary>
	public void UpdateDYNAPoints()
    {
		L0:
		// 
		if (NDYNAPoints > 0)
		{
			int i;
			for (i = 0; i < NDYNAPoints; i++)
			{
				if (CheckJointIn(iDYNAPoint[i]) == false)
				{
					iDYNAPoint.RemoveAt(i);
					NDYNAPoints -= 1;
					goto L0;
				}
			}
		}
}
/// <summary>
/// Returns true only when View reports joints and JtID contains id0. With NJoints at 0, every id
/// counts as missing.
/// </summary>
public bool CheckJointIn(int id0)
    {
		View x = GameObject.Find("Main Camera").GetComponent<View>();
		if (x.NJoints > 0)
		{
			if (x.JtID.IndexOf(id0) >= 0)
			{
				// found joint id0
				x = null;
				return (true);
			}
		}
		//
		x = null;

		return (false);
	}
	/// <summary>
	/// First prunes loads at vanished joints, restarting at L0 after each removal. Then it zeroes
	/// each component whose matching joint load is gone, with direction codes 1, 2 and 3 for Fx, Fy
	/// and Fz. Example: a load at a joint that keeps only a direction-2 joint load keeps Fy and has
	/// Fx and Fz set to 0.
	/// </summary>
	public void UpdateDYNALoads()
	{
		if (NDYNALoads > 0)
		{
		L0: // 
			if (NDYNALoads > 0)
			{
				int i;
				for (i = 0; i < NDYNALoads; i++)
				{
					if (CheckJointIn(iDYNALoad[i]) == false)
					{
						iDYNALoad.RemoveAt(i);
						DYNAFx.RemoveAt(i);
						DYNAFy.RemoveAt(i);
						DYNAFz.RemoveAt(i);
						NDYNALoads -= 1;
						goto L0;
					}
				}
			}
			//
		}

		// The zeroing runs after pruning, so iDYNALoad[i] here always refers to a joint that still
		// exists.
		if (NDYNALoads > 0)
		{
			int i;
			for (i = 0; i < NDYNALoads; i++)
			{
				if (FindJointLoadGone(iDYNALoad[i], 1))
				{
					DYNAFx[i] = 0.0f;
				}
				if (FindJointLoadGone(iDYNALoad[i], 2))
				{
					DYNAFy[i] = 0.0f;
				}
				if (FindJointLoadGone(iDYNALoad[i], 3))
				{
					DYNAFz[i] = 0.0f;
				}
			}
		}
	}

	/// <summary>
	/// Returns false as soon as one joint load matches both the joint and the direction. It returns
	/// true when none matches or when there are no joint loads.
	/// </summary>
	public bool FindJointLoadGone(int id0,int jXYZ)
	{
		View x = GameObject.Find("Main Camera").GetComponent<View>();
		if (x.NJLoads > 0)
		{
			int ij;
			for (ij = 0; ij < x.NJLoads; ij++)
			{
				if (x.JLJoint[ij] == id0)
				{
					if (x.JLDirect[ij] == jXYZ)
					{
						// found joint load
						x = null;
						return (false);
					}
				}
			}
		}
		x = null;
		return (true);
	}
	/// <summary>
	/// A plate counts as present only if its id is found, PLOn is set and its third and fourth
	/// joints differ. The same test decides which plates become blocks and whether GetBlockDimens
	/// produces dimensions.
	/// </summary>
	public bool CheckPlateIn(int id0)
    {
		View x = GameObject.Find("Main Camera").GetComponent<View>();
		if (x.NPlates > 0)
		{
			int k;
			k = x.PLID.IndexOf(id0);
			if (k >= 0)
			{
				int k0 = x.PLJoint3[k];
				int l0 = x.PLJoint4[k];
				// found plate
				if (x.PLOn[k] && k0 != l0)
				{
					x = null;
					return (true);
				}
			}
		}
		x = null;
		return (false);
	}
	/// <summary>
	/// First removes blocks whose plate fails CheckPlateIn, restarting at L0 after each removal.
	/// Then it appends every qualifying plate that is not yet listed.
	/// </summary>
	public void UpdateDYNABlock()
    {
		View x = GameObject.Find("Main Camera").GetComponent<View>();
	L0: // 
		if (NDYNABlocks > 0)
		{
			int i;
			for (i = 0; i < NDYNABlocks; i++)
			{
				if (CheckPlateIn(iDYNABlock[i]) == false)
				{
					iDYNABlock.RemoveAt(i);
					DYNAOpen.RemoveAt(i);
					NDYNABlocks -= 1;
					goto L0;
				}
			}
		}

		//
		if (x.NPlates > 0)
        {
			// New blocks start closed (N). The total message is written only when the model has
			// plates.
			int k1 = 0, l1 = 0;
			int i;
			for (i = 0; i < x.NPlates; i++)
            {
				k1 = x.PLJoint3[i];
				l1 = x.PLJoint4[i];
				if (x.PLOn[i] && k1 != l1)
                {
					// new plate, to be added
					if (CheckExistBlock(x.PLID[i]) == false)
                    {
						iDYNABlock.Add(x.PLID[i]);
						DYNAOpen.Add("N");
						NDYNABlocks += 1;
                    }
                }
            }
			txtMessage.text = "total blocks = " + NDYNABlocks.ToString();
        }
    }
	/// <summary>
	/// Linear search of the first NDYNABlocks ids. UpdateDYNABlock uses it to keep each plate from
	/// being added twice.
	/// </summary>
	private bool CheckExistBlock(int id0)
    {
		if (NDYNABlocks > 0)
        {
			int i;
			for (i=0;i<NDYNABlocks;i++)
            {
				if (id0 == iDYNABlock[i])
				{
					//
					return (true);
                }
            }
        }
		return (false);
    }
	/// <summary>
	/// Takes a position in View's plate arrays, not a plate id. It returns the minimum corner and
	/// the extents of the thickened plate in model units. For a plate that is off or whose third
	/// and fourth joints are equal, it returns false with all outputs left at 0.
	/// </summary>
	public bool GetBlockDimens(int i, out float Xmin, out float Ymin, out float Zmin,
		out float Dx, out float Dy, out float Dz)
    {
        //
        View x = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject subD = GameObject.Find("Main Camera").GetComponent<DrawObject>();

		
		bool ok = false;
		//
		Vector3[] PLConner = new Vector3[8];
		Xmin = 0.0f;
		Ymin = 0.0f;
		Zmin = 0.0f;
		Dx = 0.0f;
		Dy = 0.0f;
		Dz = 0.0f;

		// Reading the four joint ids assumes i is a valid plate position; callers get it from
		// PLID.IndexOf on a block that has just passed CheckPlateIn.
		int i1 = x.PLJoint1[i], j1 = x.PLJoint2[i], k1 = x.PLJoint3[i], l1 = x.PLJoint4[i];
		//
		if (x.PLOn[i] && k1 != l1)
		{
			ok = true;
			//
			Vector3 v1 = new Vector3(), v2 = new Vector3(), v3 = new Vector3(), v4 = new Vector3();
			// IndexOf turns each joint id into its position in the JX, JY and JZ arrays.
			int i10 = x.JtID.IndexOf(i1), j10 = x.JtID.IndexOf(j1);
			int k10 = x.JtID.IndexOf(k1), l10 = x.JtID.IndexOf(l1);

			v1.x = x.JX[i10];
			v1.y = x.JY[i10];
			v1.z = x.JZ[i10];

			v2.x = x.JX[j10];
			v2.y = x.JY[j10];
			v2.z = x.JZ[j10];

			v3.x = x.JX[k10];
			v3.y = x.JY[k10];
			v3.z = x.JZ[k10];

			v4.x = x.JX[l10];
			v4.y = x.JY[l10];
			v4.z = x.JZ[l10];

			Vector3 v11 = new Vector3(), v22 = new Vector3(), v33 = new Vector3(), v44 = new Vector3();
			Vector3 A1, B1, B2, O1, O2;
			// O1 is the negated normal of the plane through v1, v2 and v3. Crossing it with an
			// edge direction gives a vector that lies in that plane and is perpendicular to the
			// edge.
			A1 = v2 - v1;
			B1 = v3 - v1;
			O1 = -1 * Vector3.Cross(A1, B1);

			float off1 = x.PLOff1[i];
			float off2 = x.PLOff2[i];
			float off3 = x.PLOff3[i];
			float off4 = x.PLOff4[i];

			// Each edge is shifted sideways by its own offset, PLOff1 to PLOff4, along that
			// perpendicular; an offset of 0 leaves the edge in place.
			B1 = Vector3.Cross(O1, A1).normalized * off1;
			Vector3 v11_0 = v1 + B1;    // offset point for v11
			Vector3 v22_0 = v2 + B1;    // offset point for v22
			//
			A1 = v3 - v2;
			B1 = Vector3.Cross(O1, A1).normalized * off2;
			//
			Vector3 v33_1 = v2 + B1;    // intermidate point for v22
			Vector3 v44_1 = v3 + B1;    // intermidate point for v33
			//
			A1 = v4 - v3;
			B1 = Vector3.Cross(O1, A1).normalized * off3;
			Vector3 v33_2 = v3 + B1;
			Vector3 v44_2 = v4 + B1;
			//
			A1 = v1 - v4;
			B1 = Vector3.Cross(O1, A1).normalized * off4;
			Vector3 v33_3 = v4 + B1;
			Vector3 v44_3 = v1 + B1;
			//
			subD.InterSection0(v11_0, v22_0 - v11_0, v44_3, v33_3 - v44_3, out v11);
			subD.InterSection0(v22_0, v11_0 - v22_0, v33_1, v44_1 - v33_1, out v22);
			subD.InterSection0(v44_1, v33_1 - v44_1, v33_2, v44_2 - v33_2, out v33);
			subD.InterSection0(v44_2, v33_2 - v44_2, v33_3, v44_3 - v33_3, out v44);
			//
			A1 = v22 - v11;
			B1 = v44 - v11;
			// thk is indexed by PLType minus 1, so plate types are 1-based. The box spans half the
			// thickness on each side of the plane, and all eight corners are then moved by UpY
			// along the normal. Example: thk 400 with UpY 200 puts the two faces 0 and 400 from
			// the plane.
			float thk = x.thk[x.PLType[i] - 1];
			float ty = x.UpY[i];
			B2 = Vector3.Cross(A1, B1).normalized * thk / 2.0f;
			Vector3 B3 = Vector3.Cross(A1, B1).normalized * ty;
			PLConner[0] = v11 - B2 + B3;
			PLConner[1] = v11 + B2 + B3;
			PLConner[2] = v22 - B2 + B3;
			PLConner[3] = v22 + B2 + B3;
			PLConner[4] = v33 - B2 + B3;
			PLConner[5] = v33 + B2 + B3;
			PLConner[6] = v44 - B2 + B3;
			PLConner[7] = v44 + B2 + B3;
			//
			Xmin = PLConner[0].x;
			Ymin = PLConner[0].y;
			Zmin = PLConner[0].z;
			int ik2;
			for (ik2 = 0; ik2 < 8; ik2++)
            {
				if (PLConner[ik2].x<Xmin)
                {
					Xmin = PLConner[ik2].x;
				}
				if (PLConner[ik2].y < Ymin)
				{
					Ymin = PLConner[ik2].y;
				}
				if (PLConner[ik2].z < Zmin)
				{
					Zmin = PLConner[ik2].z;
				}
			}
			// Each extent is the largest difference between corner 0 and corners 1 (across the
			// thickness), 2 and 6 (along the two edges at v11). For a horizontal plate with edges
			// along the axes, 3000 by 6000 and 400 thick, this gives Dx 3000, Dy 400 and Dz 6000.
			Dx = 0.0f;
			Dy = 0.0f;
			Dz = 0.0f;

			if (Mathf.Abs(PLConner[0].x - PLConner[1].x) > Dx)
				Dx = Mathf.Abs(PLConner[0].x - PLConner[1].x);
			if (Mathf.Abs(PLConner[0].x - PLConner[2].x) > Dx)
				Dx = Mathf.Abs(PLConner[0].x - PLConner[2].x);
			if (Mathf.Abs(PLConner[0].x - PLConner[6].x) > Dx)
				Dx = Mathf.Abs(PLConner[0].x - PLConner[6].x);

			if (Mathf.Abs(PLConner[0].y - PLConner[1].y) > Dy)
				Dy = Mathf.Abs(PLConner[0].y - PLConner[1].y);
			if (Mathf.Abs(PLConner[0].y - PLConner[2].y) > Dy)
				Dy = Mathf.Abs(PLConner[0].y - PLConner[2].y);
			if (Mathf.Abs(PLConner[0].y - PLConner[6].y) > Dy)
				Dy = Mathf.Abs(PLConner[0].y - PLConner[6].y);

			if (Mathf.Abs(PLConner[0].z - PLConner[1].z) > Dz)
				Dz = Mathf.Abs(PLConner[0].z - PLConner[1].z);
			if (Mathf.Abs(PLConner[0].z - PLConner[2].z) > Dz)
				Dz = Mathf.Abs(PLConner[0].z - PLConner[2].z);
			if (Mathf.Abs(PLConner[0].z - PLConner[6].z) > Dz)
				Dz = Mathf.Abs(PLConner[0].z - PLConner[6].z);
		}
		//
		PLConner = null;
		subD = null;
		x = null;

		return (ok);
	}
	/// <summary>
	/// Prunes pile ids whose member fails CheckMemberIn, restarting at L0 after each removal, then
	/// adds members that are on and have colour code 4.
	/// </summary>
	public void UpdateDYNAPile()
	{
		View x = GameObject.Find("Main Camera").GetComponent<View>();
	L0: // 
		if (NDYNAPiles > 0)
		{
			int i;
			for (i = 0; i < NDYNAPiles; i++)
			{
				// Removal tests only that the member exists and is on; the colour test applies
				// only when adding.
				if (CheckMemberIn(iDYNAPile[i]) == false)
				{
					iDYNAPile.RemoveAt(i);
					NDYNAPiles -= 1;
					goto L0;
				}
			}
		}
		//
		if (x.NMembers > 0)
		{
			int i;
			for (i = 0; i < x.NMembers; i++)
			{
				if (x.MOn[i] && x.MColor[i] == 4)
				{
					// new member, to be added
					if (CheckExistMember(x.MemID[i]) == false)
					{
						iDYNAPile.Add(x.MemID[i]);
						NDYNAPiles += 1;
					}
				}
			}
			// The pile total is reported only when the model has members.
			txtMessage.text = "total piles = " + NDYNAPiles.ToString();
		}
		//
	}
	/// <summary>
	/// True when the member id is found and its MOn flag is set.
	/// </summary>
	public bool CheckMemberIn(int id0)
    {
		View x = GameObject.Find("Main Camera").GetComponent<View>();
		if (x.NMembers>0)
        {
			int k;
			k = x.MemID.IndexOf(id0);
			if (k>=0)
            {
				if (x.MOn[k])
                {
					x = null;
					return (true);
				}
            }
        }
		x = null;
		return (false);
    }
	/// <summary>
	/// Linear search over the first NDYNAPiles ids; it keeps each member from being added twice.
	/// </summary>
	private bool CheckExistMember(int id0)
	{
		if (NDYNAPiles > 0)
		{
			int i;
			for (i = 0; i < NDYNAPiles; i++)
			{
				if (id0 == iDYNAPile[i])
				{
					//
					return (true);
				}
			}
		}
		return (false);
	}
	/// <summary>
	/// Takes a position in View's member arrays, not a member id. The end with the larger Y is the
	/// top, and x0, z0 are its plan coordinates in model units.
	/// </summary>
	public void GetPileLocation(int i, out float x0, out float z0, out string strBatter, out float angv, out float angh)
    {
		View x = GameObject.Find("Main Camera").GetComponent<View>();

		// checking batter pile
		x0 = 0.0f;
		z0 = 0.0f;
		strBatter = "N";
		angv = 0.0f;
		angh = 0.0f;
		int i1 = x.LJoint[i];
		int j1 = x.RJoint[i];
		int k1 = x.JtID.IndexOf(i1);
		int j2 = x.JtID.IndexOf(j1);
		//
		float x1 = x.JX[k1], y1 = x.JY[k1], z1 = x.JZ[k1];
		float x2 = x.JX[j2], y2 = x.JY[j2], z2 = x.JZ[j2];
		//top
		Vector3 vt = Vector3.zero;
		Vector3 vb = Vector3.zero;
		if (y1 > y2)
		{
			x0 = x1;
			z0 = z1;
			vt = new Vector3(x1, y1, z1);
			vb = new Vector3(x2, y2, z2);
		} else
		{
			x0 = x2;
			z0 = z2;
			vb = new Vector3(x1, y1, z1);
			vt = new Vector3(x2, y2, z2);
		}
		//
		Vector2 v1 = new Vector2(x1, z1);
		Vector2 v2 = new Vector2(x2, z2);
		// The plan distance between the ends decides batter. Ends at (0,0) and (1,1) are 1.41
		// apart, under 2.0, so that pile is reported as vertical with both angles 0.
		float dd = Vector2.Distance(v1, v2);
		if (dd < 2.0f)
        {
			strBatter = "N";
			angv = 0.0f;
			angh = 0.0f;
			return;
        }

		// calculate angle
		strBatter = "Y";
		Vector3 v3 = new Vector3(vt.x + 100.0f, vt.y, vt.z);
		Vector3 v4 = new Vector3(vt.x, vb.y, vt.z);
		Vector3 v5 = new Vector3(vb.x, vt.y, vb.z);
		angv = Vector3.Angle(v4 - vt, vb - vt);
		// angh is the signed angle about world up from +X to the plan direction from top to
		// bottom. A signed angle of 0 stays 0 after folding, becomes 360 after reversal and
		// returns to 0.
		angh = Vector3.SignedAngle(v3 - vt, v5 - vt, Vector3.up);
		if (angh<0.0f)
        {
			angh = 360.0f + angh;
        }
		// Example: a signed angle of −30 becomes 330, then 360−330 = 30. A signed angle of +100
		// becomes 260, which is over 180, giving 260−360 = −100.
		angh = 360.0f - angh;
		if (angh>180.0f)
        {
			angh = angh - 360.0f;
        }
	}
	//
	public void ExportDYNA()
    {
		// update
		UpdateDYNAPile();
		// The pruning runs before any export reads the lists, because each stored id is looked up
		// with IndexOf and a vanished id would give -1 as an index.
		UpdateDYNAPoints();
		UpdateDYNAMass();
		UpdateDYNALoads();
		UpdateDYNABlock();
		//
		GetDYNABasic();
		// A pile foundation is written with the material of the chosen pile section, so it is
		// refused until one is chosen in the pile panel.
		if (DYNAType == 0 && iDYNAPileSection <= 0)
		{
			txtMessage.text = " pile section is not selected ";
			return;
		}
		// Both files are written from the same pruned lists; ToDYNA6 reads the inputs again on its
		// own.
		ExportDYNATables();
		ToDYNA6();
    }
	#region csv tables
	/// <summary>
	/// Writes labelled sections for the cap, blocks, masses, resultant points and forces, then side
	/// soils if any, and for the pile type only the layer soils, pile sections and pile
	/// coordinates. Each row is converted to feet when View.isUnit is false.
	/// </summary>
	private void ExportDYNATables()
	{
		View x = GameObject.Find("Main Camera").GetComponent<View>();
		Commons sub1 = GameObject.Find("Main Camera").GetComponent<Commons>();

		//
		// ***************** csv export**************
		string TempFile;
		// dataPath is joined with no separator, so the CSV lands beside the data folder with that
		// folder's name as prefix. WriteAllText empties the file first because OpenWrite does not
		// truncate, and a shorter export would otherwise keep the tail of the old file.
		TempFile = Application.dataPath + "_DYNA_Tables.csv";
		System.IO.File.WriteAllText(TempFile, string.Empty);
		System.IO.StreamWriter TempWriter = new System.IO.StreamWriter(System.IO.File.OpenWrite(TempFile));
		//
		float Lx, Lz, Xc, Zc;  // cap dimensionns
		//
		float XMass, ZMass, total;  // Mass
		float Fx, Fy, Fz;           // forces
		int j0;
		int ir, ik;
		string strTemp;
		strTemp = "RBC ";
		TempWriter.WriteLine(strTemp);
		if (x.isUnit)
        {
			strTemp = "Length in X (m),  Leng in Y (m),  base center in X (m),  base center in Y(m) ";
		}
		else
        {
			strTemp = "Length in X (ft),  Leng in Y (ft),  base center in X (ft),  base center in Y(ft) ";
		}
		TempWriter.WriteLine(strTemp);
		// These locals shadow the fields of the same names. float.Parse throws on text that does
		// not parse, unlike the TryParse checks in the ck methods.
		Lx = float.Parse(inLx.text.Trim());
		Lz = float.Parse(inLz.text.Trim());
		Xc = float.Parse(inXc.text.Trim());
		Zc = float.Parse(inZc.text.Trim());
		if (x.isUnit)
		{
			strTemp = sub1.Format0(Lx, 3) + "," + sub1.Format0(Lz, 3) + "," +
			  sub1.Format0(Xc, 3) + "," + sub1.Format0(Zc, 3);
		}
		else
		{
			// The cap inputs are taken as metres and multiplied by 3.28 for the feet columns.
			strTemp = sub1.Format0(Lx*3.28f, 2) + "," + sub1.Format0(Lz*3.28f, 2) + "," +
			  sub1.Format0(Xc * 3.28f, 2) + "," + sub1.Format0(Zc * 3.28f, 2);
		}

		TempWriter.WriteLine(strTemp);
		//
		strTemp = "Blocks ";
		TempWriter.WriteLine(strTemp);
		//
		if (x.NPlates > 0)
		{
			if (x.isUnit)
			{
				strTemp = " x(m), y(m), z(m), Dx(m), Dy(m), Dz(m), Unit weight(kg/m^3)";
			} else
			{
				strTemp = " x(ft), y(ft), z(ft), Dx(ft), Dy(ft), Dz(ft), Unit weight(slug/ft^3)";
			}
			TempWriter.WriteLine(strTemp);
			//
			int i0;
			float dx, dy, dz;
			int k0;
			int k3;
			float uw1;
			string str1;
			for (i0 = 0; i0 < NDYNABlocks; i0++)
            {
				// PLType and MatTypePL are 1-based, hence the minus 1 at each lookup.
				ir = x.PLID.IndexOf(iDYNABlock[i0]);
				k0 = x.PLType[ir];		// plate type
				k3 = x.MatTypePL[k0 - 1];
				
				uw1 = x.uw[k3 - 1];
				if (DYNAOpen[i0] == "Y")
                {
					uw1 = -1.0f * uw1;
				}
				//
				if (GetBlockDimens(ir,out Lx, out Lz, out Xc, out Zc, out dy, out dz))
                {
					// Dividing by 1000 turns model units into the metres named in the header.
					Lx = Lx / 1000.0f;
					Lz = Lz / 1000.0f;
					Xc = Xc / 1000.0f;
					Zc = Zc / 1000.0f;
					dy = dy / 1000.0f;
					dz = dz / 1000.0f;
					if (x.isUnit)
                    {
						str1 = sub1.Format0(Lx, 3) + "," + sub1.Format0(Xc, 3) + "," +
								sub1.Format0(Lz, 3) + "," + sub1.Format0(Zc, 3) + "," +
								sub1.Format0(dz, 3) + "," + sub1.Format0(dy, 3) + "," + sub1.Format0(uw1,0);
					} else
                    {
						str1 = sub1.Format0(Lx * 3.28f, 2) + "," + sub1.Format0(Xc * 3.28f, 2) + "," +
								sub1.Format0(Lz * 3.28f, 2) + "," + sub1.Format0(Zc * 3.28f, 2) + "," +
								sub1.Format0(dz * 3.28f, 2) + "," + sub1.Format0(dy * 3.28f, 2) + "," + sub1.Format0(uw1 / 514.9865f, 2);
					}
					TempWriter.WriteLine(str1);
				}
            }
		}
		//
		strTemp = "Masses ";
		TempWriter.WriteLine(strTemp);
		if (NDYNAMass > 0)
        {
			if (x.isUnit)
			{
				strTemp = "x (m),  y(m), z(m), mass (kg) ";
			}
			else
			{
				strTemp = "x (ft),  y(ft), z(ft), mass (slug) ";
			}
			TempWriter.WriteLine(strTemp);

			int i0;
			for (i0 = 0; i0 < NDYNAMass; i0++)
			{
				// The columns are X, model Z, model Y, putting the vertical coordinate third as in
				// the block rows; XMass, ZMass and Xc are only scratch names here.
				ir = iDYNAMass[i0];
				j0 = x.JtID.IndexOf(ir);
				XMass = x.JX[j0] / 1000.0f;
				ZMass = x.JY[j0] / 1000.0f;
				Xc = x.JZ[j0] / 1000.0f;
				total = fDYNAMass[i0];
				if (x.isUnit)
				{
					strTemp = sub1.Format0(XMass, 3) + "," + sub1.Format0(Xc, 3) + "," +
								sub1.Format0(ZMass, 3) + "," + sub1.Format0(total, 0);
				}
				else
				{
					strTemp = sub1.Format0(XMass * 3.28f, 3) + "," + sub1.Format0(Xc * 3.28f, 3) + "," +
								sub1.Format0(ZMass * 3.28f, 3) + "," + sub1.Format0(total / 14.594f, 2);
				}

				TempWriter.WriteLine(strTemp);
			}
        }
		//
		strTemp = "Resultant Points ";
		TempWriter.WriteLine(strTemp);
		if (NDYNAPoints > 0)
		{
			if (x.isUnit)
			{
				strTemp = "x (m),  y(m), z(m)";
			}
			else
			{
				strTemp = "x (ft),  y(ft), z(ft)";
			}
			TempWriter.WriteLine(strTemp);

			int i0;
			for (i0 = 0; i0 < NDYNAPoints; i0++)
			{
				// Resultant points use the same X, Z, Y column order as the masses.
				ir = iDYNAPoint[i0];
				j0 = x.JtID.IndexOf(ir);
				XMass = x.JX[j0] / 1000.0f;
				ZMass = x.JY[j0] / 1000.0f;
				Xc = x.JZ[j0] / 1000.0f;
				
				if (x.isUnit)
				{
					strTemp = sub1.Format0(XMass, 3) + "," + sub1.Format0(Xc, 3) + "," +
								sub1.Format0(ZMass, 3);
				}
				else
				{
					strTemp = sub1.Format0(XMass * 3.28f, 3) + "," + sub1.Format0(Xc * 3.28f, 3) + "," +
								sub1.Format0(ZMass * 3.28f, 3);
				}

				TempWriter.WriteLine(strTemp);
			}
		}

		//
		strTemp = "Forces ";
		TempWriter.WriteLine(strTemp);
		if (NDYNALoads > 0)
		{
			if (x.isUnit)
			{

				strTemp = "x (m),  y(m), z(m), Fx (kg.m), Fy (kg.m), Fz (kg.m) ";

			}
			else
			{
				strTemp = "x (ft),  y(ft), z(ft), Fx (slug.ft), Fy (slug.ft), Fz (slug.ft)";
			}
			TempWriter.WriteLine(strTemp);
			int i0;
			for (i0 = 0; i0 < NDYNALoads; i0++)
			{
				ir = iDYNALoad[i0];
				j0 = x.JtID.IndexOf(ir);
				XMass = x.JX[j0] / 1000.0f;
				ZMass = x.JY[j0] / 1000.0f;
				Xc = x.JZ[j0] / 1000.0f;
				// The components are written as Fx, Fz, Fy, following the same axis swap as the
				// coordinates.
				Fx = DYNAFx[i0];
				Fy= DYNAFy[i0];
				Fz= DYNAFz[i0];
				if (x.isUnit)
				{
					strTemp = sub1.Format0(XMass, 3) + "," + sub1.Format0(Xc, 3) + "," +
								sub1.Format0(ZMass, 3) + "," + sub1.Format0(Fx, 4) + "," +
								sub1.Format0(Fz, 4) + "," + sub1.Format0(Fy, 4);
				}
				else
				{
					strTemp = sub1.Format0(XMass * 3.28f, 3) + "," + sub1.Format0(Xc * 3.28f, 3) + "," +
								sub1.Format0(ZMass * 3.28f, 3) + "," + sub1.Format0(Fx * 0.225f, 4) + "," +
								sub1.Format0(Fz * 0.225f, 4) + "," + sub1.Format0(Fy * 0.225f, 4);
				}

				TempWriter.WriteLine(strTemp);
			}
		}
		//
		float thick, vs, uw, pratio, damp;
		float angv, angh;
		string bStr;
		//
		if (NDYNASideSoils>0)
        {
			// Side soils are listed for every foundation type, and the whole section, heading
			// included, is omitted when there are none.
			strTemp = "Side Soils ";
			TempWriter.WriteLine(strTemp);
			if (x.isUnit)
			{
				strTemp = "Thick (m),  Vs(m/s), Unit Weight(N/m^3), Poisson's ratio, Damping";
			}
			else
			{
				strTemp = "Thick (ft),  vs(ft/s), Unit Weight(lb/ft^3), Poisson's ratio, Damping";
			}
			TempWriter.WriteLine(strTemp);
			//
			int i0;
			for (i0 = 0; i0 < NDYNASideSoils; i0++)
			{
				//
				thick = DYNASideThick[i0];
				vs = DYNASideVs[i0];
				uw = DYNASideUW[i0];
				pratio = DYNASidePRatio[i0];
				damp = DYNASideDamp[i0];
				if (x.isUnit)
                {
					// Unit weight is multiplied by 1000 for the N/m^3 column.
					strTemp = sub1.Format0(thick, 3) + "," + sub1.Format0(vs, 1) + "," + 
												sub1.Format0(uw * 1000, 1) + "," +
												sub1.Format0(pratio, 3) + "," + sub1.Format0(damp, 3);
				} else
                {
					strTemp = sub1.Format0(thick*3.28f, 3) + "," + sub1.Format0(vs*3.28f, 3) + "," +
								sub1.Format0(uw * 224.8f, 1) + "," +
									sub1.Format0(pratio, 3) + "," + sub1.Format0(damp, 3);
				}
				TempWriter.WriteLine(strTemp);
			}
        }
		// Layer soils, pile sections and pile coordinates are listed only for the pile foundation
		// (DYNAType 0). DYNAType is set by GetDYNABasic, which ExportDYNA calls first.
		if (NDYNALayerSoils > 0 && DYNAType < 1)
        {
			strTemp = "Layered Soils ";
			TempWriter.WriteLine(strTemp);
			if (x.isUnit)
			{
				strTemp = "Thick (m),  Vs(m/s), Unit Weight(N/m^3), Poisson's ratio, Damping";
			}
			else
			{
				strTemp = "Thick (ft),  vs(ft/s), Unit Weight(lb/ft^3), Poisson's ratio, Damping";
			}
			TempWriter.WriteLine(strTemp);
			//
			int i0;
			for (i0 = 0; i0 < NDYNALayerSoils; i0++)
			{
				//
				thick = DYNALayerThick[i0];
				vs = DYNALayerVs[i0];
				uw = DYNALayerUW[i0];
				pratio = DYNALayerPRatio[i0];
				damp = DYNALayerDamp[i0];
				//
				if (x.isUnit)
				{
					strTemp = sub1.Format0(thick, 3) + "," + sub1.Format0(vs, 1) + "," + 
												sub1.Format0(uw * 1000, 1) + "," +
												sub1.Format0(pratio, 3) + "," + sub1.Format0(damp, 3);
				}
				else
				{
					strTemp = sub1.Format0(thick*3.28f, 3) + "," + sub1.Format0(vs*3.28f, 3) + "," +
												sub1.Format0(uw * 224.8f, 1) + "," +
												sub1.Format0(pratio, 3) + "," + sub1.Format0(damp, 3);
				}
				TempWriter.WriteLine(strTemp);
			}
        }
		// Row i takes its depth from DYNALayerThick[i], so the layer and section lists are read by
		// the same index.
		if (NDYNAPileSections > 0 && DYNAType < 1)
        {
			strTemp = "Pile Sections ";
			TempWriter.WriteLine(strTemp);
			if (x.isUnit)
			{
				strTemp = "Depth (m),  rx (m),  ry (m), Area (m^2), Ix (m^4),  Iy (m^4) , Iz (m^4)";
			}
			else
			{
				strTemp = "Depth (ft),  rx (ft),  ry (ft), Area (ft^2), Ix (ft^4),  Iy (ft^4) , Iz (ft^4)";
			}
			TempWriter.WriteLine(strTemp);
			//
			int i0;
			float rx, rz, pa, rix, riz, riy;
			for (i0 = 0; i0 < NDYNAPileSections; i0++)
			{
				// convert to meter
				thick = DYNALayerThick[i0];
				rx = DYNAPileRx[i0]/1000.0f;
				rz = DYNAPileRz[i0] / 1000.0f;
				pa = DYNAPileA[i0] / 1000.0f/1000.0f;
				rix = DYNAPileIx[i0] / 1000.0f / 1000.0f / 1000.0f / 1000.0f;
				riz = DYNAPileIz[i0] / 1000.0f / 1000.0f / 1000.0f / 1000.0f;
				riy = DYNAPileIy[i0] / 1000.0f / 1000.0f / 1000.0f / 1000.0f;
				//
				if (x.isUnit)
				{
					strTemp = sub1.Format0(thick, 3) + "," + sub1.Format0(rx, 3) + "," + 
												sub1.Format0(rz, 3) + "," +
												sub1.Format0(pa, 4) + "," + sub1.Format0(rix, 3) +
												"," + sub1.Format0(riz, 3) + "," + sub1.Format0(riy, 3);
				}
				else
				{
					strTemp = sub1.Format0(thick*3.28f, 3) + "," + sub1.Format0(rx*3.28f, 3) + "," +
												sub1.Format0(rz*3.28f, 3) + "," +
												sub1.Format0(pa*3.28f*3.28f, 4) + "," + 
												sub1.Format0(rix*Mathf.Pow(3.28f,4),3) +
												"," + sub1.Format0(riz * Mathf.Pow(3.28f, 4), 3) + "," + 
												sub1.Format0(riy * Mathf.Pow(3.28f, 4), 3);
				}
				TempWriter.WriteLine(strTemp);
			}
		}

		string strAngleChecked = "";
		// GetPileLocation returns a batter flag that these rows do not include; only the top
		// position and the two angles are written.
		if (NDYNAPiles>0 && DYNAType<1)
        {
			strTemp = "Pile Coordinates ";
			TempWriter.WriteLine(strTemp);
			// batter yes or no
			
			if (x.isUnit)
			{
				strTemp = "X (m), Y (m), Angle (v),  Angle (h)";
			}
			else
			{
				strTemp = "X (ft), Y (ft), Angle (v),  Angle (h)";
			}
			TempWriter.WriteLine(strTemp);
			int i0;
			for (i0 = 0; i0 < NDYNAPiles;i0++)
			{
				ir = x.MemID.IndexOf(iDYNAPile[i0]);
				GetPileLocation(ir, out Lx, out Lz, out strAngleChecked, out angv, out angh);
				Lx = Lx / 1000.0f;
				Lz = Lz / 1000.0f;
				if (x.isUnit)
				{
					strTemp = sub1.Format0(Lx, 3) + "," + sub1.Format0(Lz, 3) + "," + sub1.Format0(angv, 0) + "," +
						sub1.Format0(angh, 0);
				}
				else
				{
					strTemp = sub1.Format0(Lx*3.28f, 2) + "," + sub1.Format0(Lz * 3.28f, 2) + "," + sub1.Format0(angv, 1) + "," +
						sub1.Format0(angh, 1);
				}
				TempWriter.WriteLine(strTemp);

			}
        }

		// Close flushes and releases the file; setting the references to null afterwards does not
		// change the written data.
		TempWriter.Close();
		sub1 = null;
		x = null;
		TempWriter = null;
		//
		x = null;

	}
    #endregion csv tables

    /// <summary>
    /// Writes the keyword input file: title, echo, gravity and unit keywords, MATRIX and SAFETY,
    /// then a FOUNDATION block chosen by DYNAType, then the harmonic load and resultant points,
    /// ending with RUN.
    /// </summary>
    private void ToDYNA6()
    {
        View x = GameObject.Find("Main Camera").GetComponent<View>();
        Commons sub1 = GameObject.Find("Main Camera").GetComponent<Commons>();
        string TempFile;
        // Named and emptied the same way as the CSV file.
        TempFile = Application.dataPath + "_DYNA.in";
        System.IO.File.WriteAllText(TempFile, string.Empty);
        System.IO.StreamWriter TempWriter = new System.IO.StreamWriter(System.IO.File.OpenWrite(TempFile));

        string strTemp;
        string strBatter;
        int jk;
        float x8, y0, z0;
        float temp1;
        //
        float XX8, YY8, ZZ8, Ixx, Iyy, Izz, Ixy, Iyz, Ixz, FxCG, FyCG, FzCG, MxOrigin, MyOrigin, MzOrigin;
        // GetProperties returns the centroid with XX8 along X, YY8 along model Z and ZZ8 vertical,
        // together with total mass, inertias and load resultants. It also writes the centroid into
        // the message line.
        float Wt0;
        //
        GetProperties(out XX8, out YY8, out ZZ8, out Ixx, out Iyy, out Izz, out Ixy, out Iyz, out Ixz,
            out FxCG, out FyCG, out FzCG, out MxOrigin, out MyOrigin, out MzOrigin, out Wt0);
        //

        GetDYNABasic();



        //
        float cgx = Xc-XX8;
        // cgx and cgz are the base-centre inputs minus the plan centroid, and cgy is the centroid
        // height. For example, Xc 1.5 with XX8 1.2 gives cgx 0.3. Xc and Zc here are the fields
        // set by GetDYNABasic.
        float cgz = Zc - YY8;
        float cgy = ZZ8;
        
        strTemp = "TITLE";
        TempWriter.WriteLine(strTemp);
        strTemp = "project: xxx";
        TempWriter.WriteLine(strTemp);
        //
        strTemp = "ECHO";
        TempWriter.WriteLine(strTemp);
        //
        if (x.isUnit)
        {
            // Gravity matches the unit system chosen by View.isUnit.
            strTemp = "GRAVITY=9.81";
            TempWriter.WriteLine(strTemp);
        } else
        {
            strTemp = "GRAVITY=32.2";
            TempWriter.WriteLine(strTemp);
        }
        //
        strTemp = "FREQUENCY=RPM";
        TempWriter.WriteLine(strTemp);

        if (x.isUnit)
        {
            strTemp = "LENGTH=m";
            TempWriter.WriteLine(strTemp);
            strTemp = "FORCE=N";
            TempWriter.WriteLine(strTemp);
            strTemp = "IOMASS=kg";
            TempWriter.WriteLine(strTemp);
        }
        else
        {
            strTemp = "LENGTH=ft";
            TempWriter.WriteLine(strTemp);
            strTemp = "FORCE=lb";
            TempWriter.WriteLine(strTemp);
            strTemp = "IOMASS=slug";
            TempWriter.WriteLine(strTemp);
        }
        strTemp = "MATRIX";
        TempWriter.WriteLine(strTemp);
        // DSF is the damping safety factor from GetDYNABasic, written with default float
        // formatting.
        strTemp = "SAFETY=" + DSF.ToString();
        TempWriter.WriteLine(strTemp);

        // Pile branch: rigid rectangular cap, mass row, pile layout, constants, element sections,
        // tip condition, optional battered piles, then the soil interaction blocks.
        if (DYNAType == 0)
        {
            strTemp = "FOUNDATION=PILE";  // possible options:STRATUM,HALF-SPACE,COMPOSITE-MEDIUM,PILE
            TempWriter.WriteLine(strTemp);
            strTemp = "CAPRIGID";
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                strTemp = "RECTANGULAR=" + sub1.Format0(Lx, 3) + "," + sub1.Format0(Lz, 3);
            }
            else
            {
                strTemp = "RECTANGULAR=" + sub1.Format0(Lx * 3.28f, 3) + "," + sub1.Format0(Lz * 3.28f, 3);
            }
            TempWriter.WriteLine(strTemp);
            //
            strTemp = "MASS";
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                // Mass row: total mass, then Ixx, Iyy, Izz, Ixy, Ixz, Iyz. The last two are in the
                // opposite order to GetProperties' out parameters.
                strTemp = sub1.Format0(Wt0, 2) + " " + sub1.Format0(Ixx, 2) + " " +
                    sub1.Format0(Iyy, 2) + " " + sub1.Format0(Izz, 2) +
                    " " + sub1.Format0(Ixy, 2) + " " + sub1.Format0(Ixz, 2) + " " + sub1.Format0(Iyz, 2);
            }
            else
            {
                strTemp = sub1.Format0(Wt0 / 14.59f, 2) + " " + sub1.Format0(Ixx * 115.74f, 2) + " " +
                    sub1.Format0(Iyy * 115.74f, 2) + " " + sub1.Format0(Izz * 115.74f, 2) +
                    " " + sub1.Format0(Ixy * 115.74f, 2) + " " + sub1.Format0(Ixz * 115.74f, 2) + " " + sub1.Format0(Iyz * 115.74f, 2);
            }
            TempWriter.WriteLine(strTemp);

            //
            strTemp = "LAYERS=" + NDYNAPileSections.ToString();
            // LAYERS gives the number of pile sections. FIXED or PINNED gives the pile count, and
            // one coordinate row per pile follows it.
            TempWriter.WriteLine(strTemp);

            if (pileHead == 0)
            {
                strTemp = "FIXED=" + NDYNAPiles.ToString();
            }
            else
            {
                strTemp = "PINNED=" + NDYNAPiles.ToString();
            }
            TempWriter.WriteLine(strTemp);
            // net penetration
            float ht3 = 0.0f;
            // Net penetration is the sum of the layer thicknesses; layers of 2.5 and 4 give 6.5.
            for (int i0 = 0; i0 < NDYNALayerSoils; i0++)
            {
                ht3 += DYNALayerThick[i0];
            }
            int acount1;
            acount1 = 0;
            // Pile rows are numbered from 1 and placed relative to the plan centroid. acount1
            // counts battered piles for the BATTERED block further down.
            for (int i3 = 0; i3 < NDYNAPiles; i3++)
            {
                jk = x.MemID.IndexOf(iDYNAPile[i3]);
                GetPileLocation(jk, out x8, out z0, out strBatter, out temp1, out y0);
                x8 = x8 / 1000.0f;
                z0 = z0 / 1000.0f;
                if (x.isUnit)
                {
                    strTemp = (i3 + 1).ToString() + " " + sub1.Format0(x8 - XX8, 3) + " " + sub1.Format0(z0 - YY8, 3);
                } else
                {
                    strTemp = (i3 + 1).ToString() + " " + sub1.Format0((x8 - XX8)*3.28f, 3) + " " + sub1.Format0((z0 - YY8)*3.28f, 3);
                }
                TempWriter.WriteLine(strTemp);

                if (strBatter == "Y") acount1 += 1;
            }

            strTemp = "CONSTANTS";
            TempWriter.WriteLine(strTemp);
            // pile density
            int pileSection = iDYNAPileSection;
            // The pile material is found through MatType at the 1-based chosen section. Ixx and
            // Ixy are reused to hold the material's u and Es after the MASS row has been written,
            // so moving this block earlier would change that row.
            temp1 = 9.81f * x.uw[x.MatType[pileSection - 1] - 1];
            Ixx = x.u[x.MatType[pileSection - 1] - 1];
            Ixy = x.Es[x.MatType[pileSection - 1] - 1];
            if (x.isUnit)
            {
                // Order: cgx, cgz, cgy, penetration, unit weight from 9.81 times uw, pileStatic
                // times 1000, u, pile damping, pile coefficient, and Es times 1000 squared.
                strTemp = cgx.ToString() + " " + cgz.ToString() + " " + cgy.ToString() + " " +
                          ht3.ToString() + " " + sub1.Format0(temp1, 1) + " " +
                          sub1.Format0(pileStatic * 1000.0f, 0) + " " + Ixx.ToString() + " " +
                          pileDamp.ToString() + " " + pileRCoeff.ToString() + " " +
                          (Ixy * 1000.0f * 1000.0f).ToString();
            }
            else
            {
                strTemp = (cgx * 3.28f).ToString() + " " + (cgz * 3.28f).ToString() + " " + (cgy * 3.28f).ToString() + " " +
                          (ht3*3.28f).ToString() + " " + sub1.Format0(temp1/156.96f, 1) + " " +
                          sub1.Format0(pileStatic * 225.0f , 0) + " " + Ixx.ToString() + " " +
                          pileDamp.ToString() + " " + pileRCoeff.ToString() + " " +
                          (Ixy * 20903.0f).ToString();
            }
            TempWriter.WriteLine(strTemp);

            strTemp = "ELEMENT";
            TempWriter.WriteLine(strTemp);
            // One ELEMENT row per section: its length from the layer thickness, then the radii,
            // area and three inertias. The feet branch divides by 304.8 mm per foot.
            for (int i3 = 0; i3 < NDYNAPileSections; i3++)
                {

                if (x.isUnit)
                {
                    strTemp = (i3 + 1).ToString() + " " + sub1.Format0(DYNALayerThick[i3], 3) + " " +
                    sub1.Format0(DYNAPileRx[i3] / 1000.0f, 3) + " " + sub1.Format0(DYNAPileRz[i3] / 1000.0f, 3) + " " +
                    sub1.Format0(DYNAPileA[i3] / 1000.0f / 1000.0f, 4) + " " + sub1.Format0(DYNAPileIx[i3] / 1000.0f / 1000.0f / 1000.0f / 1000.0f, 3) + " " +
                    sub1.Format0(DYNAPileIz[i3] / 1000.0f / 1000.0f / 1000.0f / 1000.0f, 3) + " " + sub1.Format0(DYNAPileIy[i3] / 1000.0f / 1000.0f / 1000.0f / 1000.0f, 3);
                }
                else
                {
                    strTemp = (i3 + 1).ToString() + " " + sub1.Format0(DYNALayerThick[i3] * 3.28f, 3) + " " +
                    sub1.Format0(DYNAPileRx[i3] /304.8f, 3) + " " + sub1.Format0(DYNAPileRz[i3] /304.8f, 3) + " " +
                    sub1.Format0(DYNAPileA[i3] /304.8f/ 304.8f, 4) +" "+ sub1.Format0(DYNAPileIx[i3] / 304.8f / 304.8f / 304.8f / 304.8f, 3) +" "+
                    sub1.Format0(DYNAPileIz[i3] / 304.8f / 304.8f / 304.8f / 304.8f, 3) + " " + sub1.Format0(DYNAPileIy[i3] / 304.8f / 304.8f / 304.8f / 304.8f, 3);

                }

                TempWriter.WriteLine(strTemp);
            }
            // end bearing	Floating or End-Bearing
            if (pileTip == 0)
            {
                strTemp = "FLOATING";
            }
           else
            {
                strTemp = "END-BEARING";
            }
            TempWriter.WriteLine(strTemp);
            //
            if (acount1 > 0)
            {
                strTemp = "BATTERED";
                TempWriter.WriteLine(strTemp);
                strTemp = "GENERAL";
                TempWriter.WriteLine(strTemp);
                strTemp = acount1.ToString();
                TempWriter.WriteLine(strTemp);
                for (int i3 = 0; i3 < NDYNAPiles; i3++)
                {
                    jk = x.MemID.IndexOf(iDYNAPile[i3]);
                    GetPileLocation(jk, out x8, out z0, out strTemp, out y0, out temp1);
                    if (strTemp == "Y")
                    {
                        strTemp = (i3 + 1).ToString() + " " + sub1.Format0(y0, 1) + " " + sub1.Format0(temp1, 1);
                        TempWriter.WriteLine(strTemp);
                    }
                }
            }

            // begin interactions
            strTemp = "INTERACTION";
            // After INTERACTION come the layer soils, the soil below them under BELOW, and any
            // side soils under EMBEDED.
            TempWriter.WriteLine(strTemp);
            strTemp = "SOIL";
            TempWriter.WriteLine(strTemp);
            TempWriter.WriteLine("CONSTANTS");
            if (NDYNALayerSoils > 0)
            {
                for (int i3 = 0; i3 < NDYNALayerSoils; i3++)
                {
                    if (x.isUnit)
                    {
                        // Layer rows give Vs, unit weight times 1000, Poisson's ratio and damping,
                        // numbered from 1.
                        strTemp = (i3 + 1).ToString() + " " +  sub1.Format0(DYNALayerVs[i3], 1) + " " +
                            sub1.Format0(DYNALayerUW[i3] * 1000, 0) + " " +
                            sub1.Format0(DYNALayerPRatio[i3], 3) + " " + sub1.Format0(DYNALayerDamp[i3], 3);
                    } else
                    {
                        strTemp = (i3 + 1).ToString() + " " + sub1.Format0(DYNALayerVs[i3] * 3.28f, 1) + " " +
                           sub1.Format0(DYNALayerUW[i3] / 514.99f, 0) + " " +
                            sub1.Format0(DYNALayerPRatio[i3], 3) + " " + sub1.Format0(DYNALayerDamp[i3], 3);
                    }
                    TempWriter.WriteLine(strTemp);
                }
            }

            TempWriter.WriteLine("BELOW");
            if (x.isUnit)
            {
                // The soil below the layers comes from the DYNASoil panel values read by
                // GetDYNABasic.
                strTemp = sub1.Format0(Vsb, 1) + " " +
                            sub1.Format0(UWb * 1000, 0) + " " +
                            PRatiob.ToString() + " " + Dampb.ToString();
            } else
            {
                strTemp = sub1.Format0(Vsb * 3.28f, 1) + " " +
                            sub1.Format0(UWb / 514.99f, 0) + " " +
                            PRatiob.ToString() + " " + Dampb.ToString();
            }

            TempWriter.WriteLine(strTemp);

            // ***************side soil embedment size*********
            if (NDYNASideSoils > 0)
            {
                // The side soil count is written on its own line using WriteLine's int overload.
                TempWriter.WriteLine("EMBEDED");
                TempWriter.WriteLine(NDYNASideSoils);
                for (int i3 = 0; i3 < NDYNASideSoils; i3++)
                {
                    if (x.isUnit)
                    {
                        strTemp = (i3 + 1).ToString() + " " + sub1.Format0(DYNASideThick[i3], 3) + " " +
                        sub1.Format0(DYNASideVs[i3], 0) + " " + sub1.Format0(DYNASideUW[i3] * 1000, 0) + " " +
                        sub1.Format0(DYNASidePRatio[i3], 3) + " " + sub1.Format0(DYNASideDamp[i3], 3);
                    } else
                    {
                        strTemp = (i3 + 1).ToString() + " " + sub1.Format0(DYNASideThick[i3] * 3.28f, 3) + " " +
                        sub1.Format0(DYNASideVs[i3] * 3.28f, 0) + " " + sub1.Format0(DYNASideUW[i3] / 514.99f, 0) + " " +
                        sub1.Format0(DYNASidePRatio[i3], 3) + " " + sub1.Format0(DYNASideDamp[i3], 3);
                    }
                    TempWriter.WriteLine(strTemp);
                }
            }
        }
        else if (DYNAType == 1)
        {
            // Half-space omits CAPRIGID, the layers and the piles; its CONSTANTS row holds only
            // the base offsets and the centroid height.
            strTemp = "FOUNDATION=HALF-SPACE";
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                strTemp = "RECTANGULAR=" + sub1.Format0(Lx, 3) + "," + sub1.Format0(Lz, 3);
            }
            else
            {
                strTemp = "RECTANGULAR=" + sub1.Format0(Lx * 3.28f, 3) + "," + sub1.Format0(Lz * 3.28f, 3);
            }
            TempWriter.WriteLine(strTemp);
            //
            strTemp = "MASS";
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                strTemp = sub1.Format0(Wt0, 2) + " " + sub1.Format0(Ixx, 2) + " " +
                    sub1.Format0(Iyy, 2) + " " + sub1.Format0(Izz, 2) +
                    " " + sub1.Format0(Ixy, 2) + " " + sub1.Format0(Ixz, 2) + " " + sub1.Format0(Iyz, 2);
            }
            else
            {
                strTemp = sub1.Format0(Wt0 / 14.59f, 2) + " " + sub1.Format0(Ixx * 115.74f, 2) + " " +
                    sub1.Format0(Iyy * 115.74f, 2) + " " + sub1.Format0(Izz * 115.74f, 2) +
                    " " + sub1.Format0(Ixy * 115.74f, 2) + " " + sub1.Format0(Ixz * 115.74f, 2) + " " + sub1.Format0(Iyz * 115.74f, 2);
            }
            TempWriter.WriteLine(strTemp);
            //
            strTemp = "CONSTANTS";
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                strTemp = sub1.Format0(cgx, 3) + " " + sub1.Format0(cgz, 3) + " " + sub1.Format0(cgy, 3);
            }
            else
            {
                strTemp = sub1.Format0(cgx * 3.28f, 3) + " " + sub1.Format0(cgz * 3.28f, 3) + " " + sub1.Format0(cgy * 3.28f, 3);
            }
            TempWriter.WriteLine(strTemp);
            //
            TempWriter.WriteLine("SOIL");
            TempWriter.WriteLine("CONSTANTS");
            if (NDYNASideSoils > 0)
            {
                TempWriter.WriteLine("EMBEDED");
                TempWriter.WriteLine(NDYNASideSoils);
                for (int i3 = 0; i3 < NDYNASideSoils; i3++)
                {
                    if (x.isUnit)
                    {
                        strTemp = (i3 + 1).ToString() + " " + sub1.Format0(DYNASideThick[i3], 3) + " " +
                        sub1.Format0(DYNASideVs[i3], 0) + " " + sub1.Format0(DYNASideUW[i3] * 1000, 0) + " " +
                        sub1.Format0(DYNASidePRatio[i3], 3) + " " + sub1.Format0(DYNASideDamp[i3], 3);
                    } else
                    {
                        strTemp = (i3 + 1).ToString() + " " + sub1.Format0(DYNASideThick[i3] * 3.28f, 3) + " " +
                        sub1.Format0(DYNASideVs[i3] * 3.28f, 0) + " " + sub1.Format0(DYNASideUW[i3] / 514.99f, 0) + " " +
                        sub1.Format0(DYNASidePRatio[i3], 3) + " " + sub1.Format0(DYNASideDamp[i3], 3);
                    }
                    TempWriter.WriteLine(strTemp);
                }
            }

            TempWriter.WriteLine("BELOW");
            if (x.isUnit)
            {
                strTemp = sub1.Format0(Vsb, 1) + " " +
                            sub1.Format0(UWb * 1000, 0) + " " +
                            PRatiob.ToString() + " " + Dampb.ToString();
            } else
            {
                strTemp = sub1.Format0(Vsb * 3.28f, 1) + " " +
                            sub1.Format0(UWb / 514.99f, 0) + " " +
                            PRatiob.ToString() + " " + Dampb.ToString();
            }
            TempWriter.WriteLine(strTemp);
        }
        else if (DYNAType == 2)
        {
            // Stratum writes ht and then H0 after the offsets, the two inputs SetType shows for
            // this type.
            strTemp = "FOUNDATION=STRATUM";
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                strTemp = "RECTANGULAR=" + sub1.Format0(Lx, 3) + "," + sub1.Format0(Lz, 3);
            }
            else
            {
                strTemp = "RECTANGULAR=" + sub1.Format0(Lx * 3.28f, 3) + "," + sub1.Format0(Lz * 3.28f, 3);
            }
            TempWriter.WriteLine(strTemp);
            //
            strTemp = "MASS";
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                strTemp = sub1.Format0(Wt0, 2) + " " + sub1.Format0(Ixx, 2) + " " +
                    sub1.Format0(Iyy, 2) + " " + sub1.Format0(Izz, 2) +
                    " " + sub1.Format0(Ixy, 2) + " " + sub1.Format0(Ixz, 2) + " " + sub1.Format0(Iyz, 2);
            }
            else
            {
                strTemp = sub1.Format0(Wt0 / 14.59f, 2) + " " + sub1.Format0(Ixx * 115.74f, 2) + " " +
                    sub1.Format0(Iyy * 115.74f, 2) + " " + sub1.Format0(Izz * 115.74f, 2) +
                    " " + sub1.Format0(Ixy * 115.74f, 2) + " " + sub1.Format0(Ixz * 115.74f, 2) + " " + sub1.Format0(Iyz * 115.74f, 2);
            }
            TempWriter.WriteLine(strTemp);
            //
            strTemp = "CONSTANTS";
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                strTemp = sub1.Format0(cgx, 3) + " " + sub1.Format0(cgz, 3) + " " + sub1.Format0(cgy, 3);
            }
            else
            {
                strTemp = sub1.Format0(cgx * 3.28f, 3) + " " + sub1.Format0(cgz * 3.28f, 3) + " " + sub1.Format0(cgy * 3.28f, 3);
            }
            TempWriter.WriteLine(strTemp);
            TempWriter.WriteLine(ht);
            TempWriter.WriteLine(H0);
            //
            TempWriter.WriteLine("SOIL");
            TempWriter.WriteLine("CONSTANTS");
            if (x.isUnit)
            {
                strTemp = sub1.Format0(Vsb, 1) + " " +
                            sub1.Format0(UWb * 1000, 0) + " " +
                            PRatiob.ToString() + " " + Dampb.ToString();
            } else
            {
                strTemp = sub1.Format0(Vsb * 3.28f, 1) + " " +
                            sub1.Format0(UWb / 514.99f, 0) + " " +
                            PRatiob.ToString() + " " + Dampb.ToString();
            }
            TempWriter.WriteLine(strTemp);
        }
        else
        {
            // Composite medium writes UNIFORM or NONUNIFORM from uniSoil, then H0 after the
            // offsets.
            strTemp = "FOUNDATION=COMPOSITE-MEDIUM";
            TempWriter.WriteLine(strTemp);
            if (uniSoil == 0)
            {
                strTemp = "UNIFORM";
            }
            else
            {
                strTemp = "NONUNIFORM";
            }
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                strTemp = "RECTANGULAR=" + sub1.Format0(Lx, 3) + "," + sub1.Format0(Lz, 3);
            }
            else
            {
                strTemp = "RECTANGULAR=" + sub1.Format0(Lx * 3.28f, 3) + "," + sub1.Format0(Lz * 3.28f, 3);
            }
            TempWriter.WriteLine(strTemp);
            //
            strTemp = "MASS";
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                strTemp = sub1.Format0(Wt0, 2) + " " + sub1.Format0(Ixx, 2) + " " +
                    sub1.Format0(Iyy, 2) + " " + sub1.Format0(Izz, 2) +
                    " " + sub1.Format0(Ixy, 2) + " " + sub1.Format0(Ixz, 2) + " " + sub1.Format0(Iyz, 2);
            }
            else
            {
                strTemp = sub1.Format0(Wt0 / 14.59f, 2) + " " + sub1.Format0(Ixx * 115.74f, 2) + " " +
                    sub1.Format0(Iyy * 115.74f, 2) + " " + sub1.Format0(Izz * 115.74f, 2) +
                    " " + sub1.Format0(Ixy * 115.74f, 2) + " " + sub1.Format0(Ixz * 115.74f, 2) + " " + sub1.Format0(Iyz * 115.74f, 2);
            }
            TempWriter.WriteLine(strTemp);
            //
            strTemp = "CONSTANTS";
            TempWriter.WriteLine(strTemp);
            if (x.isUnit)
            {
                strTemp = sub1.Format0(cgx, 3) + " " + sub1.Format0(cgz, 3) + " " + sub1.Format0(cgy, 3);
            }
            else
            {
                strTemp = sub1.Format0(cgx * 3.28f, 3) + " " + sub1.Format0(cgz * 3.28f, 3) + " " + sub1.Format0(cgy * 3.28f, 3);
            }
            TempWriter.WriteLine(strTemp);
            TempWriter.WriteLine(H0);
            //
            TempWriter.WriteLine("SOIL");
            // Composite puts the side soil count on the CONSTANTS line itself instead of an
            // EMBEDED block.
            TempWriter.WriteLine("CONSTANTS=" + NDYNASideSoils.ToString());
            if (NDYNASideSoils > 0)
            {
                for (int i3 = 0; i3 < NDYNASideSoils; i3++)
                {
                    if (x.isUnit)
                    {
                        strTemp = (i3 + 1).ToString() + " " + sub1.Format0(DYNASideThick[i3], 3) + " " +
                        sub1.Format0(DYNASideVs[i3], 0) + " " + sub1.Format0(DYNASideUW[i3] * 1000, 0) + " " +
                        sub1.Format0(DYNASidePRatio[i3], 3) + " " + sub1.Format0(DYNASideDamp[i3], 3);
                    } else
                    {
                        strTemp = (i3 + 1).ToString() + " " + sub1.Format0(DYNASideThick[i3] * 3.28f, 3) + " " +
                        sub1.Format0(DYNASideVs[i3] * 3.28f, 0) + " " + sub1.Format0(DYNASideUW[i3] / 514.99f, 0) + " " +
                        sub1.Format0(DYNASidePRatio[i3], 3) + " " + sub1.Format0(DYNASideDamp[i3], 3);
                    }
                    TempWriter.WriteLine(strTemp);
                }
            }

            TempWriter.WriteLine("BELOW");
            if (x.isUnit)
            {
                strTemp = sub1.Format0(Vsb, 1) + " " +
                            sub1.Format0(UWb * 1000, 0) + " " +
                            PRatiob.ToString() + " " + Dampb.ToString();
            } else
            {
                strTemp = sub1.Format0(Vsb * 3.28f, 1) + " " +
                            sub1.Format0(UWb / 514.99f, 0) + " " +
                            PRatiob.ToString() + " " + Dampb.ToString();
            }
            TempWriter.WriteLine(strTemp);
        }

        // harmonic load
        TempWriter.WriteLine("LOAD=HARMONIC");
        TempWriter.WriteLine("CONSTANTS");
        if (quadr == 0)
        {
            strTemp = "QUADRATIC";
        }
        else
        {
            strTemp = "NONQUADRATIC";
        }
        TempWriter.WriteLine(strTemp);
        // Maximum, minimum and step frequencies are written as entered, without unit conversion.
        strTemp = FRmax.ToString() + " " + FRmin.ToString() + " " + FRstep.ToString();
        TempWriter.WriteLine(strTemp);
        if (x.isUnit)
        {
            // Forces and moments are the resultants about the centroid from GetProperties, already
            // in the exported axis order.
            strTemp = sub1.Format0(FxCG, 4) + " " + sub1.Format0(FyCG, 4) + " " + sub1.Format0(FzCG, 4) + " " +
                sub1.Format0(MxOrigin, 4) + " " + sub1.Format0(MyOrigin, 4) + " " + sub1.Format0(MzOrigin, 4);
        }
        else
        {
            strTemp = sub1.Format0(FxCG * 0.225f, 4) + " " + sub1.Format0(FyCG * 0.225f, 4) + " " + sub1.Format0(FzCG * 0.225f, 4) + " " +
                sub1.Format0(MxOrigin * 0.737f, 4) + " " + sub1.Format0(MyOrigin * 0.737f, 4) + " " + sub1.Format0(MzOrigin * 0.737f, 4);
        }
        TempWriter.WriteLine(strTemp);
        // phase0 0 adds the SHIFT row. Its values follow the same X, Z, Y swap: Fx, Fz, Fy, then
        // Mx, Mz, My.
        if (phase0 == 0)
        {
            TempWriter.WriteLine("SHIFT");
            strTemp = ShiftFx.ToString() + " " + ShiftFz.ToString() + " " + ShiftFy.ToString() + " " +
                ShiftMx.ToString() + " " + ShiftMz.ToString() + " " + ShiftMy.ToString();
            TempWriter.WriteLine(strTemp);
        }

        // resultant points
        TempWriter.WriteLine("RESULTANTS=" + NDYNAPoints.ToString());
        // Each point is written relative to the centroid, with the vertical entry ZZ8 minus Y, so
        // a point 500 below the centroid gives +0.5 in metres.
        for (int i3 = 0; i3 < NDYNAPoints; i3++)
        {
            jk = x.JtID.IndexOf(iDYNAPoint[i3]);
            x8 = x.JX[jk] / 1000.0f;
            y0 = x.JY[jk] / 1000.0f;
            z0 = x.JZ[jk] / 1000.0f;
            if (x.isUnit)
            {
                strTemp = (i3 + 1).ToString() + " " + sub1.Format0(x8 - XX8, 3) + " " + sub1.Format0(z0 - YY8, 3) + " " + sub1.Format0(ZZ8 - y0, 3);
            }
            else
            {
                strTemp = (i3 + 1).ToString() + " " + sub1.Format0((x8 - XX8) * 3.28f, 3) + " " + sub1.Format0((z0 - YY8) * 3.28f, 3) + " " + sub1.Format0((ZZ8 - y0) * 3.28f, 3);
            }
            TempWriter.WriteLine(strTemp);
        }

        // RUN ends the file; Close then flushes it.
        TempWriter.WriteLine("RUN");
        TempWriter.Close();
        sub1 = null;
        x = null;
        TempWriter = null;
    }
    

    #region dyna
    private float pow2(float x0)
    {
        return (Mathf.Pow(x0, 2.0f));
    }
    /// <summary>
    /// Combines point masses and blocks into a total mass, centroid and inertia tensor about that
    /// centroid, then sums the loads into forces and moments about the same centroid. Point mass
    /// and block positions are kept in scratch lists so the inertia pass can reuse them once the
    /// centroid is known.
    /// </summary>
    public void GetProperties(out float XX8, out float YY8, out float ZZ8, out float Ixx, out float Iyy, out float Izz, out float Ixy, out float Iyz, out float Ixz,
        out float FxCG, out float FyCG, out float FzCG, out float MxCG, out float MyCG, out float MzCG, out float Wt0)
    {
        View x = GameObject.Find("Main Camera").GetComponent<View>();
        Commons sub1 = GameObject.Find("Main Camera").GetComponent<Commons>();

        int k1, i1;

        float Lx, Ly, Lz, hxy;
        //
        float XMass, ZMass, Xc, total, temp;
        //
        List<float> PXMass = new List<float>();
        List<float> PZMass = new List<float>();
        List<float> Pxc = new List<float>();
        PXMass.Clear();
        PZMass.Clear();
        Pxc.Clear();

        // PsX, PsZ and PsY collect first moments, PsZ against model Y and PsY against model Z, so
        // ZZ8 ends up vertical and YY8 horizontal.
        float total1 = 0.0f, PsX = 0.0f, PsY = 0.0f, PsZ = 0.0f;
        for (int i0 = 0; i0 < NDYNAMass; i0++)
        {
            total1 += fDYNAMass[i0];
            int j0 = iDYNAMass[i0];
            int jk = x.JtID.IndexOf(j0);
            XMass = x.JX[jk]/ 1000.0f;
            ZMass = x.JY[jk] / 1000.0f;
            Xc = x.JZ[jk] / 1000.0f;
            PXMass.Add(XMass);
            Pxc.Add(Xc);
            PZMass.Add(ZMass);
            PsX = PsX + fDYNAMass[i0] * XMass;
            PsZ = PsZ + fDYNAMass[i0] * ZMass;
            PsY = PsY + fDYNAMass[i0] * Xc;
        }
        float PpX = 0.0f;
        List<float> PBlockX = new List<float>();
        List<float> PBlockZ = new List<float>();
        List<float> PBlocky = new List<float>();
        List<float> PDx = new List<float>();
        List<float> PDz = new List<float>();
        List<float> PDy = new List<float>();
        List<float> PW = new List<float>();
        PBlockX.Clear();
        PBlockZ.Clear();
        PBlocky.Clear();
        PDx.Clear();
        PDz.Clear();
        PDy.Clear();
        PW.Clear();
        temp = 0.0f;
        // Each selected block is sized with GetBlockDimens and weighted by its material's unit
        // weight.
        for (int i0 = 0; i0 < NDYNABlocks; i0++)
        {
            // ***********
            int ir = x.PLID.IndexOf(iDYNABlock[i0]);

            k1 = x.PLType[ir];
            i1 = x.MatTypePL[k1 - 1];
            total = x.uw[i1 - 1];
            // An open block's negative unit weight makes it subtract from the totals and from the
            // inertias.
            if (DYNAOpen[i0] == "Y") total = -1.0f * total;
            GetBlockDimens(ir, out XMass, out ZMass, out Xc, out Lx, out Ly, out Lz);

            XMass = XMass / 1000.0f;
            ZMass = ZMass / 1000.0f;
            Xc = Xc / 1000.0f; ;
            Lx = Lx / 1000.0f;
            Ly = Ly / 1000.0f;
            Lz = Lz / 1000.0f;
            PBlockX.Add(XMass);
            PBlockZ.Add(ZMass);
            PBlocky.Add(Xc);
            PDx.Add(Lx);
            PDz.Add(Lz);
            PDy.Add(Ly);
            //
            hxy = Lx * Lz * Ly * total;
            PW.Add(hxy);
            temp = temp + hxy;
            PsX = PsX + hxy * (XMass + Lx / 2);
            PsZ = PsZ + hxy * (ZMass + Ly / 2);
            PsY = PsY + hxy * (Xc + Lz / 2);
        }
        // Example: 100 at x 0 and 300 at x 4000 mm give XX8 = (0 + 300 × 4) / 400 = 3.0 m. With no
        // masses and no blocks Wt0 is 0, and these divisions give non-finite values.
        Wt0 = total1 + temp;
        XX8 = PsX / Wt0;
        ZZ8 = PsZ / Wt0;
        YY8 = PsY / Wt0;

        // Metres are multiplied by 1000 and shown as mm, listing the vertical ZZ8 as y and YY8 as
        // z.
        txtMessage.text = "Overal CG:  x = " + sub1.Format0(XX8 * 1000, 0) + " mm, y = " + sub1.Format0(ZZ8 * 1000, 0) + " mm, z = " + sub1.Format0(YY8 * 1000, 0) + " mm";

        Ixx = 0.0f;
        Iyy = 0.0f;
        Izz = 0.0f;
        Ixy = 0.0f;
        Iyz = 0.0f;
        Ixz = 0.0f;
        //
        for (int i0 = 0; i0 < NDYNAMass; i0++)
        {
            XMass = PXMass[i0];
            ZMass = Pxc[i0];
            Xc = PZMass[i0];
            //
            Ixx = Ixx + fDYNAMass[i0] * (pow2(ZMass - YY8) + pow2(Xc - ZZ8));
            Iyy = Iyy + fDYNAMass[i0] * (pow2(XMass - XX8) + pow2(Xc - ZZ8));
            Izz = Izz + fDYNAMass[i0] * (pow2(XMass - XX8) + pow2(ZMass - YY8));
            Ixy = Ixy + fDYNAMass[i0] * ((XMass - XX8) * (ZMass - YY8));
            Iyz = Iyz + fDYNAMass[i0] * ((ZMass - YY8) * (Xc - ZZ8));
            Ixz = Ixz + fDYNAMass[i0] * ((XMass - XX8) * (Xc - ZZ8));
        }

        for (int i0 = 0; i0 < NDYNABlocks; i0++)
        {
            XMass = PBlockX[i0];
            ZMass = PBlocky[i0];
            Xc = PBlockZ[i0];
            Lx = PDx[i0];
            Lz = PDz[i0];
            Ly = PDy[i0];
            hxy = PW[i0];
            // Each block adds its centre offset term plus its own box term, weight times (a² + b²)
            // / 12. Weight 10 with Lz 3 and Ly 1 adds 10 × 10 / 12 ≈ 8.33 to Ixx beyond the offset
            // term.
            Ixx = Ixx + hxy * (pow2(ZMass + Lz / 2 - YY8) + pow2(Xc + Ly / 2 - ZZ8)) + hxy * (pow2(Lz) + pow2(Ly)) / 12;
            Iyy = Iyy + hxy * (pow2(XMass + Lx / 2 - XX8) + pow2(Xc + Ly / 2 - ZZ8)) + hxy * (pow2(Lx) + pow2(Ly)) / 12;
            Izz = Izz + hxy * (pow2(XMass + Lx / 2 - XX8) + pow2(ZMass + Lz / 2 - YY8)) + hxy * (pow2(Lx) + pow2(Lz)) / 12;
            Ixy = Ixy + hxy * (XMass + Lx / 2 - XX8) * (ZMass + Lz / 2 - YY8);
            Iyz = Iyz + hxy * (ZMass + Lz / 2 - YY8) * (Xc + Ly / 2 - ZZ8);
            Ixz = Ixz + hxy * (XMass + Lx / 2 - XX8) * (Xc + Ly / 2 - ZZ8);
        }
        // loads

        FxCG = 0.0f;
        FyCG = 0.0f;
        FzCG = 0.0f;
        MxCG = 0.0f;
        MyCG = 0.0f;
        MzCG = 0.0f;
        // Here ZMass is model Z and Xc is model Y. FyCG takes model Fz and FzCG the negated model
        // Fy. Moments are taken about the centroid, so Fx 100 acting 1 m above it adds 100 to
        // MyCG.
        for (int i0 = 0; i0 < NDYNALoads; i0++)
        {
            int j0 = iDYNALoad[i0];
            int ir = x.JtID.IndexOf(j0);
            Lx = DYNAFx[i0];
            Lz = DYNAFz[i0];
            Ly = DYNAFy[i0];
            XMass = x.JX[ir] / 1000.0f;
            ZMass = x.JZ[ir] / 1000.0f;
            Xc = x.JY[ir] / 1000.0f;
            FxCG = FxCG + Lx;
            FyCG = FyCG + Lz;
            FzCG = FzCG - Ly;
            MxCG = MxCG + Lz * (ZZ8 - Xc) + Ly * (ZMass - YY8);
            MyCG = MyCG + Lx * (Xc - ZZ8) - Ly * (XMass - XX8);
            MzCG = MzCG - Lx * (ZMass - YY8) + Lz * (XMass - XX8);
        }
        //

        PXMass = null;
        PZMass = null;
        Pxc = null;
        PBlockX = null;
        PBlockZ = null;
        PBlocky = null;
        PDx = null;
        PDz = null;
        PDy = null;
        PW = null;
        sub1 = null;
        x = null;
    }
    /// <summary>
    /// Copies every input the export needs into fields: this panel's values, the base soil from
    /// DYNASoil, the load settings from DYNALoad and the pile settings from DYNAPile. float.Parse
    /// throws on text that does not parse; called from ExportDYNA, that stops the export before
    /// either file is written.
    /// </summary>
    public void GetDYNABasic()
    {
        DSF = float.Parse(inDSF.text.Trim());
        H0 = float.Parse(inH0.text.Trim());
        ht = float.Parse(inht.text.Trim());
        //
        Lx = float.Parse(inLx.text.Trim());
        Lz = float.Parse(inLz.text.Trim());
        Xc = float.Parse(inXc.text.Trim());
        Zc = float.Parse(inZc.text.Trim());
        //
        if (listDYNAType.value == 0)
        {
            DYNAType = 0;
        }
        else if (listDYNAType.value == 1)
        {
            DYNAType = 1;
        }
        else if (listDYNAType.value == 2)
        {
            DYNAType = 2;
        }
        else
        {
            DYNAType = 3;
        }
        // uniSoil is 0 only for the first entry of the uniform list, giving UNIFORM in ToDYNA6.
        uniSoil = 1;
        if (listDYNAUniform.value == 0)
        {
            uniSoil = 0;
        }
        //
        //subB vs, UWb, PratioB, DampB
        DYNASoil subB = GameObject.Find("Main Camera").GetComponent<DYNASoil>();
        Vsb = float.Parse(subB.invs.text.Trim());
        UWb = float.Parse(subB.inUW.text.Trim());
        PRatiob = float.Parse(subB.inPRatio.text.Trim());
        Dampb = float.Parse(subB.inDamp.text.Trim());
        subB = null;

        DYNALoad subC = GameObject.Find("Main Camera").GetComponent<DYNALoad>();
        FRmax = float.Parse(subC.inFMax.text.Trim());
        FRmin = float.Parse(subC.inFMin.text.Trim());
        FRstep = float.Parse(subC.inFStep.text.Trim());
        ShiftFx = float.Parse(subC.inShiftFx.text.Trim());
        ShiftFy = float.Parse(subC.inShiftFy.text.Trim());
        ShiftFz = float.Parse(subC.inShiftFz.text.Trim());
        ShiftMx = float.Parse(subC.inShiftMx.text.Trim());
        ShiftMy = float.Parse(subC.inShiftMy.text.Trim());
        ShiftMz = float.Parse(subC.inShiftMz.text.Trim());
        // quadr 0 writes QUADRATIC and any other value NONQUADRATIC.
        quadr = 1;
        if (subC.listQuad.value == 0)
        {
            quadr = 0;   //'QUADRATIC
        }
        // phase0 0 makes ToDYNA6 write the SHIFT row.
        phase0 = 1;
        if (subC.listPhase.value == 0)
        {
            phase0 = 0;  // 'PHASE=0
        }
        subC = null;
        // pile 
        DYNAPile subD = GameObject.Find("Main Camera").GetComponent<DYNAPile>();
        pileStatic = float.Parse(subD.inPileCf.text.Trim());
        pileDamp = float.Parse(subD.inPileDamp.text.Trim());
        pileRCoeff = float.Parse(subD.inPileRCoef.text.Trim());
        // pileHead 0 gives FIXED and pileTip 0 gives FLOATING; any other dropdown value gives
        // PINNED or END-BEARING.
        pileHead = 1;
        if (subD.listPileHead.value == 0)
        {
            pileHead = 0;
        }
        pileTip = 1;
        if (subD.listPileTip.value == 0)
        {
            pileTip = 0;
        }
        subD = null;
    }
    public int DYNAType;
    //    0 Pile, 1 Half-Space, 2 Stratum, 3 Composite medium
    //    uniSoil: 0 UNIFORM, 1 NONUNIFORM
    #endregion dyna
    
    //
    public float DSF, H0, ht, Lx, Lz, Xc, Zc;
    //
    public float Vsb, UWb, PRatiob, Dampb;
    /// <summary>
    /// Frequency range and shifts copied from DYNALoad; ToDYNA6 writes them unconverted in both
    /// unit systems.
    /// </summary>
    public float FRmax, FRmin, FRstep, ShiftFx, ShiftFy, ShiftFz, ShiftMx, ShiftMy, ShiftMz;
    public float pileStatic, pileDamp, pileRCoeff;
    /// <summary>
    /// Each flag is 0 for dropdown index 0 and 1 for any other index.
    /// </summary>
    public int uniSoil, pileHead, pileTip;
    public int quadr, phase0;
}
