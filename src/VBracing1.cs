/*
 * Drives a Unity panel for defining vertical bracing connections. Toggles show or hide groups of
 * inputs, and each validator resets a rejected entry to its default and raises the shared alert.
 * Apply dispatches on the action dropdown. AddVB1 reads every field and converts inch input to mm
 * when the View's isUnit flag is false. It then checks geometry and duplicates, appends one entry
 * to each parallel VB1 list, adjusts the bracing member's end offset, cope and eccentricity, and
 * redraws and saves. Most methods look up the View on "Main Camera" on each call rather than
 * caching it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class VBracing1 : MonoBehaviour
{
	public GameObject VB1Panel;
	public Text txtMessage;
	public InputField intp, indb;            //bracing
	public InputField ing0, inp0, inn0, ine0;//bolts in bracing
	public Toggle ckEndPL;
	public InputField inw0;                  //weld for bracing
	public InputField inte, inwe;            //end plate
	public InputField ing1, inp1, inn1;      //bolts at end plate
	public Text txtmtp, txtmdb;
	public Toggle ckBolted;                  //bracing with Bolted
	public Text txtmg0, txtmp0, txtme0;      //unit for bolts in bracing
	public Text txtg0, txtp0, txte0, txtn0, txtmw0, txtw0;         //active 
	public Text txtmte, txtmwe;              //unit for end plate
	public Text txtmg1, txtmp1, txtEndPL, txtte, txtwe, txtg1, txtp1, txtn1;         //active
	public Toggle ckCPlate;
	public Text txttc, txtmtc;				//active 
	public InputField intc;
	public Text txtwc, txtmwc;              //unit for welding with gusset
	public InputField inwc;
	public Toggle ckClaw;
	public Dropdown listClawAngle;
	public InputField ing2, inp2, inn2;      //bolts in claw angle
	public Text txtg2, txtp2, txtn2, txtmg2, txtmp2;   //bolts in claw angle
	public InputField inVB1UR;               //inout for Utillization Ratio
	public Dropdown listMatBolt, listMatPL, listMatWeld, listHV;
	public Dropdown listVB1Act, listConnect;
	/// <summary>
	/// Counts connections added by this instance, while the static NVB1sL is shared by all
	/// instances; AddVB1 increments both together.
	/// </summary>
	public int NVB1s = 0;
	public static int NVB1sL = 0;
	/// <summary>
	/// Only grows: each added connection takes maxVB1ID + 1 as its ID, so IDs handed out here are
	/// not reused.
	/// </summary>
	public int maxVB1ID = 0;
	/// <summary>
	/// Cleared in Start and at the top of Apply before any action runs.
	/// </summary>
	public string strReport0 = "";
	/// <summary>
	/// n3 and Res0 are reset to zero at the start of every Apply.
	/// </summary>
	private int n3;
	private float Res0;

	/// <summary>
	/// The toggles are set before their Set* handlers are called directly, so widget visibility
	/// matches the initial state even if no change event fires. SetClawAngle runs after SetBolted,
	/// so claw row widgets end up hidden whatever ckClaw held at SetBolted time.
	/// </summary>
	void Start()
	{
		VB1Panel.SetActive(false);
		VB1Panel.transform.position = new Vector2(390, 388);
		ckBolted.isOn = true;
		SetBolted();
		ckCPlate.isOn = false;
		SetCPlate();
		ckEndPL.isOn = false;
		SetEndPL();
		ckClaw.isOn = false;
		SetClawAngle();

		// These defaults are the same values the ck* validators write back when an entry is
		// rejected.
		intp.text = "13";
		inw0.text = "6";
		indb.text = "19";
		ing0.text = "45";
		inp0.text = "100";
		ine0.text = "45";
		inn0.text = "2";

		inte.text = "16";
		inwe.text = "150";
		ing1.text = "80";
		inp1.text = "90";
		inn1.text = "2";

		intc.text = "10";
		inwc.text = "150";

		ing2.text = "45";
		inp2.text = "90";
		inn2.text = "2";

		inVB1UR.text = "0";

		strReport0 = "";
	}

	/// <summary>
	/// When bolted, the row-count and edge-distance widgets are shown. When welded, the g0/p0
	/// fields are relabelled Dw/LDw and the bolt-only widgets are hidden.
	/// </summary>
	public void SetBolted()
	{
		if (ckBolted.isOn)//Bolted
		{
			txtg0.text = "g0 =";
			txtp0.text = "p0 =";
			inn0.gameObject.SetActive(true);
			txtn0.gameObject.SetActive(true);
			ine0.gameObject.SetActive(true);
			txte0.gameObject.SetActive(true);
			txtme0.gameObject.SetActive(true);

			txtg2.text = "gca =";
			txtp2.text = "pca =";
			// Claw bolt rows need both toggles on; SetClawAngle applies the same test, so either
			// toggle order gives the same visibility.
			if (ckClaw.isOn)
			{
				inn2.gameObject.SetActive(true);
				txtn2.gameObject.SetActive(true);
			}
		}
		else
		{
			txtg0.text = "Dw =";
			txtp0.text = "LDw =";
			inn0.gameObject.SetActive(false);
			txtn0.gameObject.SetActive(false);
			ine0.gameObject.SetActive(false);
			txte0.gameObject.SetActive(false);
			txtme0.gameObject.SetActive(false);

			txtg2.text = "Dca =";
			txtp2.text = "Lca =";
			inn2.gameObject.SetActive(false);
			txtn2.gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Shows or hides the six connect-plate widgets together with the toggle.
	/// </summary>
	public void SetCPlate()
	{
		if (ckCPlate.isOn)//With Gusset Plate
		{
			intc.gameObject.SetActive(true);
			txttc.gameObject.SetActive(true);
			txtmtc.gameObject.SetActive(true);
			inwc.gameObject.SetActive(true);
			txtwc.gameObject.SetActive(true);
			txtmwc.gameObject.SetActive(true);

		}
		else
		{
			intc.gameObject.SetActive(false);
			txttc.gameObject.SetActive(false);
			txtmtc.gameObject.SetActive(false);
			inwc.gameObject.SetActive(false);
			txtwc.gameObject.SetActive(false);
			txtmwc.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Shows or hides all fifteen end-plate widgets, including the bolt gauge, pitch and row
	/// fields.
	/// </summary>
	public void SetEndPL()
	{
		if (ckEndPL.isOn)//With End Plate
		{
			txtEndPL.gameObject.SetActive(true);
			inte.gameObject.SetActive(true);
			txtte.gameObject.SetActive(true);
			txtmte.gameObject.SetActive(true);
			inwe.gameObject.SetActive(true);
			txtwe.gameObject.SetActive(true);
			txtmwe.gameObject.SetActive(true);
			ing1.gameObject.SetActive(true);
			txtg1.gameObject.SetActive(true);
			txtmg1.gameObject.SetActive(true);
			inp1.gameObject.SetActive(true);
			txtp1.gameObject.SetActive(true);
			txtmp1.gameObject.SetActive(true);
			inn1.gameObject.SetActive(true);
			txtn1.gameObject.SetActive(true);
		}
		else
		{
			txtEndPL.gameObject.SetActive(false);
			inte.gameObject.SetActive(false);
			txtte.gameObject.SetActive(false);
			txtmte.gameObject.SetActive(false);
			inwe.gameObject.SetActive(false);
			txtwe.gameObject.SetActive(false);
			txtmwe.gameObject.SetActive(false);
			ing1.gameObject.SetActive(false);
			txtg1.gameObject.SetActive(false);
			txtmg1.gameObject.SetActive(false);
			inp1.gameObject.SetActive(false);
			txtp1.gameObject.SetActive(false);
			txtmp1.gameObject.SetActive(false);
			inn1.gameObject.SetActive(false);
			txtn1.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The row-count widgets inn2 and txtn2 appear only when the connection is also bolted, but are
	/// always hidden when the claw is off.
	/// </summary>
	public void SetClawAngle()
	{
		if (ckClaw.isOn)    //with clawAngle
		{
			listClawAngle.gameObject.SetActive(true);
			ing2.gameObject.SetActive(true);
			txtg2.gameObject.SetActive(true);
			txtmg2.gameObject.SetActive(true);
			inp2.gameObject.SetActive(true);
			txtp2.gameObject.SetActive(true);
			txtmp2.gameObject.SetActive(true);
			if (ckBolted.isOn)
			{
				inn2.gameObject.SetActive(true);
				txtn2.gameObject.SetActive(true);
			}

		}
		else
		{
			listClawAngle.gameObject.SetActive(false);
			ing2.gameObject.SetActive(false);
			txtg2.gameObject.SetActive(false);
			txtmg2.gameObject.SetActive(false);
			inp2.gameObject.SetActive(false);
			txtp2.gameObject.SetActive(false);
			txtmp2.gameObject.SetActive(false);
			inn2.gameObject.SetActive(false);
			txtn2.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Acts as an open/close toggle; SetMode0 runs on both paths. Opening repopulates the material
	/// and claw dropdowns from the View's current lists before ReadInfoSelVB1, so they reflect any
	/// materials or sections added since the last open.
	/// </summary>
	public void ClickVB1Panel()
	{
		View Vbue = GameObject.Find("Main Camera").GetComponent<View>();
		GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
		if (!VB1Panel.activeSelf)
		{
			txtMessage.text = "";
			inVB1UR.text = "";
			VB1Panel.SetActive(true);
			PopListMatBolt();
			PopListMatPL();
			PopListMatWeld();
			PopListClawAngle();
			ReadInfoSelVB1();
		}
		else
		{
			// Closing resets listConnect and View.opMode to 0, so the pick mode 32 set by Apply
			// does not stay active.
			VB1Panel.SetActive(false);
			listConnect.value = 0;
			Vbue.opMode = 0;
		}
		Vbue = null;
	}

	public void VB1Drag()
	{
		// The panel follows the mouse only while the View's listPan equals 2.
		if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)//VBracing
			VB1Panel.transform.position = Input.mousePosition;
	}

	private void PopListMatBolt()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		// The array is sized to NMats, so only real materials are added as options.
		string[] MLstV = new string[viewV.NMats];
		// Labels are 1-based, for example index 0 with tag "S" becomes "1 - (S)"; AddVB1 recovers
		// that number as value + 1.
		for (int i = 0; i < viewV.NMats; i++) MLstV[i] = (i + 1).ToString() + " - (" + viewV.MatTag[i] + ")";
		listMatBolt.ClearOptions();
		List<string> itemV = new List<string>(MLstV);
		listMatBolt.AddOptions(itemV);

		MLstV = null;
		viewV = null;
	}

	private void PopListMatWeld()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		string[] MLstV = new string[viewV.NMats];
		for (int i = 0; i < viewV.NMats; i++) MLstV[i] = (i + 1).ToString() + " - (" + viewV.MatTag[i] + ")";
		listMatWeld.ClearOptions();
		List<string> itemV = new List<string>(MLstV);
		listMatWeld.AddOptions(itemV);

		MLstV = null;
		viewV = null;
	}

	private void PopListMatPL()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		string[] MLstV = new string[viewV.NMats];
		for (int i = 0; i < viewV.NMats; i++) MLstV[i] = (i + 1).ToString() + " - (" + viewV.MatTag[i] + ")";
		listMatPL.ClearOptions();
		List<string> itemV = new List<string>(MLstV);
		listMatPL.AddOptions(itemV);

		MLstV = null;
		viewV = null;
	}

	/// <summary>
	/// Options follow section order exactly, so listClawAngle.value indexes straight into SType, ds
	/// and bs in CheckClawAngle, and value + 1 is stored as the section number.
	/// </summary>
	public void PopListClawAngle()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		string[] MLstV = new string[viewV.NSections];
		for (int i = 0; i < viewV.NSections; i++) MLstV[i] = viewV.SShape[i];
		listClawAngle.ClearOptions();
		List<string> itemV = new List<string>(MLstV);
		listClawAngle.AddOptions(itemV);

		MLstV = null;
		viewV = null;
	}

	/// <summary>
	/// Changes only the unit labels; the numbers already typed in the fields are not converted.
	/// </summary>
	public void SetUnit14()
	{
		if (GameObject.Find("Main Camera").GetComponent<View>().isUnit)			//m, mm, cm selected
		{
			txtmtp.text = "mm";
			txtmw0.text = "mm";
			txtmdb.text = "mm";
			txtmg0.text = "mm";
			txtmp0.text = "mm";
			txtme0.text = "mm";

			txtmte.text = "mm";
			txtmwe.text = "mm";
			txtmg1.text = "mm";
			txtmp1.text = "mm";

			txtmtc.text = "mm";
			txtmwc.text = "mm";

			txtmg2.text = "mm";
			txtmp2.text = "mm";
		}
		else                                         //ft, ft+in, in selected
		{
			txtmtp.text = "in.";
			txtmw0.text = "in.";
			txtmdb.text = "in.";
			txtmg0.text = "in.";
			txtmp0.text = "in.";
			txtme0.text = "in.";

			txtmte.text = "in.";
			txtmwe.text = "in.";
			txtmg1.text = "in.";
			txtmp1.text = "in.";

			txtmtc.text = "in.";
			txtmwc.text = "in.";

			txtmg2.text = "in.";
			txtmp2.text = "in.";
		}
	}


	//Error controls

	public void cktp()
	{
		// Each validator follows one pattern: text that fails to parse or is not positive raises
		// the alert and restores the Start default.
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(intp.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " gusset plate thickness is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			intp.text = "13";
		}

		viewV = null;
	}

	public void ckdb()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(indb.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " bolt diameter is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			indb.text = "19";
		}

		viewV = null;
	}

	public void ckg0()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(ing0.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " gauge for bolts with bracing is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			ing0.text = "45";
		}

		viewV = null;
	}

	public void ckp0()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(inp0.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " pitch for bolts with bracing is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			inp0.text = "100";
		}

		viewV = null;
	}

	public void ckw0()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(inw0.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " weld leg size is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			inw0.text = "6";
		}

		viewV = null;
	}

	public void cke0()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(ine0.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " edge distance for bolts with bracing is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			ine0.text = "45";
		}

		viewV = null;
	}

	public void ckn0()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		int Value;
		// Row counts must be integers of at least 2, so "1" or "2.5" is reset to "2".
		if (!int.TryParse(inn0.text.ToString(), out Value) || Value < 2)
		{
			viewV.txtAlert.text = " rows of bolts with bracing are not acceptable ";
			viewV.AlertPanel.SetActive(true);
			inn0.text = "2";
		}

		viewV = null;
	}

	public void ckte()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(inte.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " thickness of end plate is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			inte.text = "16";
		}

		viewV = null;
	}

	public void ckwe()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		int Value;
		// Width is parsed as an int here, so "150.5" is rejected and reset to "150", although
		// AddVB1 later reads this field as a float.
		if (!int.TryParse(inwe.text.ToString(), out Value) || Value <= 0)
		{
			viewV.txtAlert.text = "width of end plate not acceptable ";
			viewV.AlertPanel.SetActive(true);
			inwe.text = "150";
		}

		viewV = null;
	}

	public void ckg1()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(ing1.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " gauge for bolts with end plate is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			ing1.text = "80";
		}

		viewV = null;
	}

	public void ckp1()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(inp1.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " pitch for bolts with end plate is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			inp1.text = "90";
		}

		viewV = null;
	}

	public void ckn1()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		int Value;
		if (!int.TryParse(inn1.text.ToString(), out Value) || Value < 2)
		{
			viewV.txtAlert.text = " rows of bolts with end plate are not acceptable ";
			viewV.AlertPanel.SetActive(true);
			inn1.text = "2";
		}

		viewV = null;
	}

	public void cktc()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(intc.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " connect plate thickness is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			intc.text = "10";
		}

		viewV = null;
	}

	public void ckwc()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(inwc.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " width of connection is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			inwc.text = "150";
		}

		viewV = null;
	}

	public void ckg2()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(ing2.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " gauge for bolts with claw angle is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			ing2.text = "45";
		}

		viewV = null;
	}

	public void ckp2()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		float Value;
		if (!float.TryParse(inp2.text.ToString(), out Value) || Value <= 0f)
		{
			viewV.txtAlert.text = " pitch for bolts with claw angle is not acceptable ";
			viewV.AlertPanel.SetActive(true);
			inp2.text = "90";
		}

		viewV = null;
	}

	public void ckn2()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		int Value;
		if (!int.TryParse(inn2.text.ToString(), out Value) || Value < 2)
		{
			viewV.txtAlert.text = " rows of bolts with claw angle are not acceptable ";
			viewV.AlertPanel.SetActive(true);
			inn2.text = "2";
		}

		viewV = null;
	}

	public bool CheckClawAngle()
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();
		// The dropdown index is used directly as the section index; any section whose type is not
		// "L" is refused.
		if (viewV.SType[listClawAngle.value] != "L")
		{
			txtMessage.text = "No, clip must be angle !";
			return false;
		}

		// The legs count as equal when they differ by at most 1 unit: 100 and 100.5 pass, while
		// 100 and 75 fail with a message.
		float DOuter = viewV.ds[listClawAngle.value].Value;
		float BOuter = viewV.bs[listClawAngle.value].Value;
		if (Mathf.Abs(DOuter - BOuter) > 1f)
		{
			txtMessage.text = "No, clip angle must be equal leg !";
			return false;
		}

		viewV = null;
		return true;
	}

	public void Apply()
	{
		// The limits check comes first; when it fails, no field or state is cleared.
		View viewV = GameObject.Find("Main Camera").GetComponent<View>(); if (viewV.IsOutOfLimits()) { txtMessage.text = "Not Applicable, Please purchase the license..."; viewV = null; return; }
		// Clears earlier output so a failed action leaves no stale message, utilization ratio or
		// report.
		txtMessage.text = "";
		inVB1UR.text = "";
		strReport0 = "";
		n3 = 0;
		Res0 = 0f;

		// Add does not create anything here. It sets opMode 32 and shows a pick prompt, with the
		// claw angle validated first.
		if (listVB1Act.value == 0)      //Add 
		{
			if (ckClaw.isOn && !CheckClawAngle()) { return; }
			viewV.opMode = 32;// Add Bracing with VBracing
			viewV.message0.text = "[Add Bracing Connection] pick the bracing: ";
		}
		else if (listVB1Act.value == 1) //Modify       
		{
			// Modify applies the same claw check before ModifyVB1; the check actions (values 2 to
			// 4) skip it.
			if (ckClaw.isOn && !CheckClawAngle()) { return; }
			viewV.message0.text = "Modify Selected Bracing Connection";
			ModifyVB1();
		}
		else if (listVB1Act.value == 2) //Vertical Bracing
		{
			VB1S16();
		}
		else if (listVB1Act.value == 3) //Vertical Bracing
		{
			// Values 3 and 4 both run VB1AISC, with the flag true for 3 and false for 4.
			VB1AISC(true);
		}
		else //Vertical Bracing
		{
			VB1AISC(false);
		}

		viewV = null;
	}

	/// <summary>
	/// mid0 is the bracing member and mid1 the member it connects to; both are stored by ID, and
	/// their positions in MemID index the View's per-member arrays.
	/// </summary>
	public void AddVB1(int mid0, int mid1)
	{
		View viewV = GameObject.Find("Main Camera").GetComponent<View>();

		int M0Index = viewV.MemID.IndexOf(mid0); int M1Index = viewV.MemID.IndexOf(mid1);

		// The TryParse results are ignored, so an unparsable field contributes 0. Value holds the
		// gusset plate thickness from intp and is later stored in VB1tp.
		float Value; float.TryParse(intp.text.ToString(), out Value);
		float db; float.TryParse(indb.text.ToString(), out db);
		float g0; float.TryParse(ing0.text.ToString(), out g0);
		float p0; float.TryParse(inp0.text.ToString(), out p0);
		float e0; float.TryParse(ine0.text.ToString(), out e0);
		float w0; float GCW, GEndP; int n0; int.TryParse(inn0.text.ToString(), out n0); float.TryParse(inw0.text.ToString(), out w0);
		float tp; float.TryParse(inte.text.ToString(), out tp);                            //tp -> thickness of endplate
		float wp; float.TryParse(inwe.text.ToString(), out wp);                            //wp -> width of endplate

		float g1; float.TryParse(ing1.text.ToString(), out g1);
		float p1; float.TryParse(inp1.text.ToString(), out p1);
		int n1; int.TryParse(inn1.text.ToString(), out n1);
		float tc; float.TryParse(intc.text.ToString(), out tc);
		float wc; float.TryParse(inwc.text.ToString(), out wc);
		float g2; float.TryParse(ing2.text.ToString(), out g2);
		float p2; float.TryParse(inp2.text.ToString(), out p2);
		int n2; int.TryParse(inn2.text.ToString(), out n2);


		// With inch labels (isUnit false), every length is scaled by 25.4 so that stored values
		// are in mm: a 0.75 in bolt becomes 19.05. Row counts n0, n1 and n2 are not scaled.
		if (!viewV.isUnit)//mm, cm, m
		{
			Value *= 25.4f; db *= 25.4f; g0 *= 25.4f; p0 *= 25.4f; e0 *= 25.4f; w0 *= 25.4f; tp *= 25.4f; wp *= 25.4f;//bolt connection with end plate
			g1 *= 25.4f; p1 *= 25.4f; tc *= 25.4f; wc *= 25.4f;
			g2 *= 25.4f; p2 *= 25.4f;
		}
		// Dropdown values are 0-based, but the stored material numbers are 1-based to match the
		// option labels.
		int matBolt = listMatBolt.value + 1;
		int matPL = listMatPL.value + 1;
		int matWeld = listMatWeld.value + 1;
		int ConPL = 0;//with CPlate
		if (ckCPlate.isOn) ConPL = 1; //with CPlate
		int HV = listHV.value; // 0 -> HV  1 -> Regular
		int bolted = 0; // 0-> weld  1-> bolt
		if (ckBolted.isOn) bolted = 1;
		int EndPL = 0; //with End Plate
		if (ckEndPL.isOn) EndPL = 1;
		int claw = 0; //with Angle
		if (ckClaw.isOn) claw = 1;
		int clawSection = listClawAngle.value + 1;

		// An HSS bracing with bolts is refused before any list or member data changes.
		if (viewV.SType[viewV.MSection[M0Index] - 1] == "HSS" && bolted > 0)
		{ txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding..."; viewV = null; return; }

		int C0; Vector3 IntOnBP, IntOnBrace, IntOnEnd, IntOnClaw; Vector3[] PVB1 = new Vector3[11];
		int BF0, PRot0; string connected, RotAx0;
		int hC, NClaw, clawC; float w, ws, d, ds, tfs, Length0;
		float RotAng0 = 0;
		// CkBBInter derives all the geometry, including the end C0, the offset base GCW, the
		// eccentricity GEndP and the connection axis. If it returns false, the method stops with
		// nothing stored.
		if (!CkBBInter(mid0, mid1, EndPL, HV, ConPL, bolted, Value, g0, p0, e0, n0, tp, claw, clawSection, g2, p2, n2, out IntOnBP, out C0, out RotAng0, out connected, out GEndP, out GCW, out PVB1,
			out BF0, out PRot0, out RotAx0, out hC, out NClaw, out w, out ws, out d, out ds, out tfs, out Length0, out clawC, out IntOnBrace, out IntOnEnd, out IntOnClaw))
		{ viewV = null; return; }

		// The duplicate check runs after the geometry check, and a rejection still leaves every
		// list untouched.
		if (CheckExisitingVB1(mid0, mid1))
		{ viewV.txtAlert.text = "Connection could not be added to the exisitng one"; viewV.AlertPanel.SetActive(true); viewV = null; return; }

		// Each parallel list gets exactly one element, so one index describes one connection
		// across all of them. Any new per-connection list must be appended here as well.
		VB1MatBolt.Add(matBolt);
		VB1MatPL.Add(matPL);
		VB1MatWeld.Add(matWeld);
		VB1tp.Add(Value);
		VB1db.Add(db);
		VB1g0.Add(g0);
		VB1p0.Add(p0);
		VB1e0.Add(e0);
		VB1n0.Add(n0);
		VB1EndPL.Add(EndPL);
		VB1w0.Add(w0);
		VB1te.Add(tp);
		VB1we.Add(wp);
		VB1g1.Add(g1);
		VB1p1.Add(p1);
		VB1n1.Add(n1);
		VB1ConPL.Add(ConPL);
		VB1tc.Add(tc);
		VB1wc.Add(wc);
		VB1Bracing.Add(mid0);
		VB1End0.Add(C0);
		VB1Beam1.Add(mid1);
		VB1HV.Add(HV);
		VB1Bolted.Add(bolted);
		VB1Claw.Add(claw);
		VB1ClawSection.Add(clawSection);
		VB1g2.Add(g2);
		VB1p2.Add(p2);
		VB1n2.Add(n2);

		maxVB1ID = maxVB1ID + 1;
		VB1ID.Add(maxVB1ID);

		NVB1s = NVB1s + 1; NVB1sL = NVB1sL + 1;

		// Shows the axis label returned by CkBBInter, such as "X", in the View's mode text.
		viewV.inMode.text = connected;


		// For W bracing the offset grows to clear the claw or connect plate bolts. For example,
		// with GCW = 50, e0 = 45, n2 = 2 and p2 = 90, a bolted claw gives 50 + 90 + 90 + 10 = 240.
		if (viewV.SType[viewV.MSection[M0Index] - 1] == "W")
		{
			if (claw > 0)
			{
				if (bolted > 0) GCW = GCW + 2 * e0 + (n2 - 1) * p2 + 10;
				else GCW = GCW + p2 + 10;
			}
			else if (claw < 1 && ConPL > 0 && connected == "X")
			{
				if (bolted > 0) GCW = GCW + 2 * e0 + (n0 - 1) * p0 + 10;
				else GCW = GCW + p0 + 10;
			}
			else GCW = GCW + 10;
			// C0 == 1 selects the left end, otherwise the right. The offset is stored negated and
			// rounded, so 240 becomes -240.
			if (C0 == 1) viewV.LOff[M0Index] = -Mathf.Round(GCW);
			else viewV.ROff[M0Index] = -Mathf.Round(GCW);
		}
		else
		{
			if (C0 == 1) viewV.LOff[M0Index] = -Mathf.Round(GCW);
			else viewV.ROff[M0Index] = -Mathf.Round(GCW);
		}

		// A plain W bracing with no connect plate and no claw gets a cope. Its length spans the
		// bolt group plus 10 (2*45 + 1*100 + 10 = 200 for the defaults), or p0 + 10 when welded.
		// Its depth is half of bs minus ws.
		if (viewV.SType[viewV.MSection[M0Index] - 1] == "W" && ConPL < 1 && claw < 1)
		{
			ModifyObject mObj = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
			float CopeL = 2 * e0 + (n0 - 1) * p0 + 10;
			if (bolted < 1) CopeL = p0 + 10; float CopeD = (viewV.bs[viewV.MSection[M0Index] - 1].Value - viewV.ws[viewV.MSection[M0Index] - 1].Value) / 2;
			// iExistCope returns a cope number for the rounded size, which is written to the block
			// slot of the connected end.
			int ExistCpNo = mObj.iExistCope(Mathf.Round(CopeL), Mathf.Round(CopeD));
			if (C0 == 1) viewV.LBlockP[M0Index] = ExistCpNo; else viewV.RBlockP[M0Index] = ExistCpNo;
		}

		// For HSS the cope is p0 long by the plate thickness. It goes into the N block slot when
		// the axis is "X" and the P slot otherwise.
		if (viewV.SType[viewV.MSection[M0Index] - 1] == "HSS")
		{
			int ExistCpNo = GameObject.Find("Main Camera").GetComponent<ModifyObject>().iExistCope(Mathf.Round(p0), Mathf.Round(Value));
			if (C0 == 1)
			{
				if (connected == "X") viewV.LBlockN[M0Index] = ExistCpNo; else viewV.LBlockP[M0Index] = ExistCpNo;
			}
			else
			{
				if (connected == "X") viewV.RBlockN[M0Index] = ExistCpNo; else viewV.RBlockP[M0Index] = ExistCpNo;
			}
		}


		// Only when HV is 0 is the member's eccentricity set to -GEndP, on x for axis "X" and on y
		// otherwise.
		if (HV < 1)
		{
			if (connected == "X") viewV.Eccx[M0Index] = -GEndP; else viewV.Eccy[M0Index] = -GEndP;
		}
		// The offsets, copes and eccentricity above are written before GetMXYZ and the redraw, so
		// those calls see the new values.
		DrawObject viewDO = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		GetPoints viewGP = GameObject.Find("Main Camera").GetComponent<GetPoints>(); viewGP.GetMXYZ(mid0);
		viewDO.DrawMember(mid0);
		viewDO.DrawGridline(mid0);
		// Passes all inputs and CkBBInter outputs to AddVB10 under the name "GVB1-" plus the new
		// ID, for example "GVB1-3".
		AddVB10(mid0, mid1, C0, ConPL, EndPL, HV, bolted, Value, IntOnBP, connected, db, g0, p0, e0, n0, RotAx0, g1, p1, n1, BF0, PRot0, clawC,
			IntOnBrace, IntOnEnd, IntOnClaw, hC, NClaw, w, ws, d, ds, tfs, Length0, tc, wc, tp, wp, claw, clawSection, g2, p2, n2, PVB1,
			matBolt, matPL, ("GVB1-" + maxVB1ID.ToString()), true);
		// Saving happens last, after the lists, member data and drawing have all been updated.
		viewV.SaveView(); viewV = null;
	}
}//End: VBracing.cs
