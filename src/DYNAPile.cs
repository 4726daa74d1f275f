/*
 * Manages the pile input panel: shows and hides it, checks three numeric fields, and turns a
 * chosen member section into pile cross-section properties for DYNA. When the panel opens,
 * popListSection fills the section dropdown from View.SShape. UseSelectedSection then runs
 * GetPileSection, which computes area, moments of inertia and half-dimensions into private fields.
 * It then runs FillPileSections, which copies those values into DYNA once per soil layer. The
 * dropdown index must therefore line up with View's section lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DYNAPile : MonoBehaviour
{
	public GameObject dynaPilePanel;
	public Text txtMessage;
	public InputField inPileCf;
	public InputField inPileDamp;
	public InputField inPileRCoef;
	public Text txtmPileCf;
	public Dropdown listPileHead;
	public Dropdown listPileTip;
	public Dropdown listPileSection;

	/// <summary>
	/// Results of the last GetPileSection call, which only FillPileSections reads.
	/// </summary>
	private float fPileArea;
	private float fPileIx;
	private float fPileIz;
	private float fPileIy;
	private float fPilerx;
	private float fPilerz;
	
	// Use this for initialization
	void Start ()
	{
		// The panel is found by name, hidden at start, and its inputs are given default values.
		dynaPilePanel = GameObject.Find ("DYNAPilePanel");
		dynaPilePanel.SetActive(false);
		dynaPilePanel.transform.position = new Vector2 (380,380); 
		// pile def
		inPileCf.text = "300";
		
		// get input damp
		inPileDamp.text = "0.01";
		
		// get input ratio coef.
		inPileRCoef.text = "1.1";
	}
	
	public void clickDYNAPilePanel(){
		if(!dynaPilePanel.activeSelf){
			dynaPilePanel.SetActive(true);
			popListSection();
		}
		else {
			dynaPilePanel.SetActive(false);
		}
	}
	
	public void DYNAPilePanelDrag()
	{
		View tempView = GameObject.Find("Main Camera").GetComponent<View>(); 
		// Dragging moves the panel only when View.listPan is 2.
		if (tempView.listPan == 2) 
		{
			dynaPilePanel.transform.position = Input.mousePosition;
		}
	}
	
	public void SetUnit()
	{
		if (GameObject.Find("Main Camera").GetComponent<View>().isUnit) 
		{
			txtmPileCf.text = "kN";
		}
		else
		{
			txtmPileCf.text = "kips";
		}
	}
	
	// ck input of pile def
	public void ckPileCf()
	{
		float fValue;
		bool ck;
		
		// Non-numeric, zero and negative values restore the default and show a message, while
		// valid input clears the message.
		ck = float.TryParse(inPileCf.text.ToString(), out fValue);
		if (!ck || fValue <= 0.0f) {
			txtMessage.text = " static loading on one pile is not acceptable ";
			inPileCf.text = "300";
		}
		else{
			txtMessage.text = "";
		}

	}

	public void ckPileDamp()
	{
		float fValue;
		bool ck;
		
		ck = float.TryParse(inPileDamp.text.ToString(), out fValue);
		if (!ck || fValue <= 0.0f) {
			txtMessage.text = " pile material damping is not acceptable ";
			inPileDamp.text = "0.03";
		}
		else{
			txtMessage.text = "";
		}

	}

	public void ckPileRCoef()
	{
		float fValue;
		bool ck;
		
		ck = float.TryParse(inPileRCoef.text.ToString(), out fValue);
		if (!ck || fValue <= 0.0f) {
			txtMessage.text = " pile rigidity coefficient is not acceptable ";
			inPileRCoef.text = "1.1";
		}
		else{
			txtMessage.text = "";
		}
		
	}

	
	/// <summary>
	/// Option i is View section i, so GetPileSection can read dropdown value+1 as a 1-based section
	/// number.
	/// </summary>
	public void popListSection()
	{
		View tempView = GameObject.Find("Main Camera").GetComponent<View>();
		// One option for each defined section.
		string[] list = new string[tempView.NSections]; 
		
		int i;
		for (i = 0; i < tempView.NSections; i++) {
			// DROP LIST OF SECTIONS
			list[i] = tempView.SShape[i];
		}
		listPileSection.ClearOptions();
		var temp01 = new List<string>(list);
		listPileSection.AddOptions(temp01);
		
		list = null;
		tempView = null;
	}
	
	// update pile section and the section size
	public void UseSelectedSection()
	{
		
		View tempView = GameObject.Find("Main Camera").GetComponent<View>();
		DYNA tempDYNA = GameObject.Find("Main Camera").GetComponent<DYNA>();
		// retrive section
		GetPileSection();
		if(tempView.NSections <= 0){
			tempView = null;
			tempDYNA = null;
			return;
		}
		// fill pile section for all layer soils
		FillPileSections();
		
		
		// iDYNAPileSection is 1-based, so 1 is subtracted to index SShape.
		if(tempDYNA.iDYNAPileSection > 0){
			string sYes = tempView.SShape[tempDYNA.iDYNAPileSection-1];
			txtMessage.text = "pile section is "+sYes;
		}
		
		
		tempView = null;
		tempDYNA = null;
	}
	
	/// <summary>
	/// Returns early with a message when no sections exist. Otherwise it takes the orientation from
	/// the first member with both ends within 1.0 in Y and MColor 4, falling back to member id 1
	/// when none matches. If that member's second direction vector is parallel to the x axis, idir
	/// is 1, otherwise 3, and this swaps the strong and weak axes for W and rectangular sections.
	/// </summary>
	public void GetPileSection()
	{
		View tempView = GameObject.Find("Main Camera").GetComponent<View>();
		Commons tempCommon = GameObject.Find("Main Camera").GetComponent<Commons>();
		DYNA tempDYNA = GameObject.Find("Main Camera").GetComponent<DYNA>(); 
		GetPoints tempPoints = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		
		if(tempView.NSections <= 0){
			txtMessage.text = "input member section table for pile";
			tempPoints = null;
			tempDYNA = null;
			tempCommon = null;
			tempView = null;
			return;
		}
		
		// comput section properties and assign them to pile
		int ip,idir,i;
		Vector3 vxyz1,vxyz2,vxyz3;
		
		ip = 1;
		idir = 0;
		
		if(tempView.NMembers > 0){
			for(i = 0; i < tempView.NMembers; i++){
				int iLJ = tempView.LJoint[i];
				int iRJ = tempView.RJoint[i];
				float ylz = tempView.JY[tempView.JtID.IndexOf(iLJ)];
				float yrz = tempView.JY[tempView.JtID.IndexOf(iRJ)];
				if(Mathf.Abs(ylz - yrz) < 1.0f && tempView.MColor[i] == 4)
				{ // make sure the member is on elevation 0 and a pile
					ip = tempView.MemID[i];
					break;
				}
			}
		}
		
		tempPoints.VxyzMember(ip,out vxyz1,out vxyz2,out vxyz3);
		
		// vxyz1 is reused to hold the x axis, so only vxyz2 from VxyzMember is compared.
		vxyz1 = new Vector3(1.0f, 0.0f, 0.0f);
		if(TwoVectorii(vxyz2, vxyz1)){//Pilez in parallel to the x
			idir = 1;
		}
		else
		{
			idir = 3;
		}
		
		int iPS;
		string sPS;
		
		float ds1,bs1,ts1,ws1;
		
		iPS = listPileSection.value + 1;
		
		sPS = tempView.SType[iPS-1];
		
		// The section dimensions are nullable values read with .Value.
		ds1 = tempView.ds[iPS-1].Value; //depth
		bs1 = tempView.bs[iPS-1].Value; //width
		ts1 = tempView.ts[iPS-1].Value; //flam thick
		ws1 = tempView.ws[iPS-1].Value; //web thick
		
		tempDYNA.iDYNAPileSection = iPS;
		// Default half-dimensions, kept for CY and P sections; W and the other shapes overwrite
		// them by orientation.
		fPilerx = ds1/2.0f;
		fPilerz = ds1/2.0f;
		if(sPS == "W" )
		{
			// Each property is passed through Commons.Format0 with 2 and then back through
			// float.Parse.
			fPileArea = float.Parse(tempCommon.Format0(2.0f*bs1*ts1+(ds1-2.0f*ts1)*ws1,2));
			if (idir == 1){
				fPileIx = float.Parse(tempCommon.Format0(2.0f*ts1*bs1*bs1*bs1/12.0f+(ds1-2.0f*ts1)*ws1*ws1*ws1/12.0f,2));
				fPileIz = float.Parse(tempCommon.Format0(bs1*ds1*ds1*ds1/12.0f - (bs1-ws1)*Mathf.Pow(ds1-2.0f*ts1,3)/12.0f,2));
				

				fPilerx = ds1/2.0f;
				fPilerz = bs1/2.0f;
			}
			else{
				fPileIx= float.Parse(tempCommon.Format0(bs1*ds1*ds1*ds1/12.0f - (bs1-ws1)*Mathf.Pow(ds1-2.0f*ts1,3)/12.0f,2));
				fPileIz = float.Parse(tempCommon.Format0(2.0f*ts1*bs1*bs1*bs1/12.0f+(ds1-2.0f*ts1)*ws1*ws1*ws1/12.0f,2));

				

				fPilerz = ds1/2.0f;
				fPilerx = bs1/2.0f;
			}
		}
		else if(sPS == "CY" )
		{
			fPileArea = float.Parse(tempCommon.Format0(3.1415927f*Mathf.Pow(ds1,2)/4.0f,2));
			fPileIx = float.Parse(tempCommon.Format0(3.1415927f*Mathf.Pow(ds1,4)/64.0f,2));
			fPileIz = float.Parse(tempCommon.Format0(3.1415927f*Mathf.Pow(ds1,4)/64.0f,2));
			
			

		}
		else if(sPS == "P" )
		{
			// Hollow circle: the inner diameter is ds minus two walls. Example: ds 100 and ts 10
			// give an inner diameter of 80 and an area of π(10000−6400)/4 ≈ 2827.4.
			float dsi = ds1 - 2.0f*ts1;
			fPileArea = float.Parse(tempCommon.Format0(3.1415927f*(ds1*ds1-dsi*dsi)/4.0f,2));
			fPileIx = float.Parse(tempCommon.Format0(3.1415927f*(Mathf.Pow(ds1,4)-Mathf.Pow(dsi,4))/64.0f,2));
			fPileIz = float.Parse(tempCommon.Format0(3.1415927f*(Mathf.Pow(ds1,4)-Mathf.Pow(dsi,4))/64.0f,2));
			

			
		}
		else{
			// Any other type is treated as a solid ds by bs rectangle.
			fPileArea = float.Parse(tempCommon.Format0(ds1*bs1,2));
			if (idir == 1){
				fPileIx = float.Parse(tempCommon.Format0(ds1*bs1*bs1*bs1/12.0f,2));
				fPileIz = float.Parse(tempCommon.Format0(bs1*ds1*ds1*ds1/12.0f,2));
				fPilerx = ds1/2.0f;
				fPilerz = bs1/2.0f;
			}
			else{
				fPileIx = float.Parse(tempCommon.Format0(bs1*ds1*ds1*ds1/12.0f,2));
				fPileIz = float.Parse(tempCommon.Format0(ds1*bs1*bs1*bs1/12.0f,2));
				fPilerz = ds1/2.0f;
				fPilerx = bs1/2.0f;
			}
		}
		
		// Iy is taken as the sum of the two bending inertias.
		fPileIy = fPileIx + fPileIz;
		
		tempPoints = null;
		tempDYNA = null;
		tempCommon = null;
		tempView = null;
	}
	
	/// <summary>
	/// Replaces DYNA's six pile property lists with NDYNALayerSoils identical copies of the current
	/// values. With no soil layers, the count ends at 0.
	/// </summary>
	public void FillPileSections()
	{
		DYNA tempDYNA = GameObject.Find("Main Camera").GetComponent<DYNA>();
		if(tempDYNA.NDYNAPileSections > 0)
		{
			tempDYNA.DYNAPileRx.Clear();
			tempDYNA.DYNAPileRz.Clear();
			tempDYNA.DYNAPileA.Clear();
			tempDYNA.DYNAPileIx.Clear();
			tempDYNA.DYNAPileIz.Clear();
			tempDYNA.DYNAPileIy.Clear();
			tempDYNA.NDYNAPileSections = 0;
		}
		if(tempDYNA.NDYNALayerSoils > 0)
		{
			tempDYNA.NDYNAPileSections = tempDYNA.NDYNALayerSoils;
			for(int i = 0; i < tempDYNA.NDYNAPileSections; i++)
			{
				tempDYNA.DYNAPileRx.Add(fPilerx);
				tempDYNA.DYNAPileRz.Add(fPilerz);
				tempDYNA.DYNAPileA.Add(fPileArea);
				tempDYNA.DYNAPileIx.Add(fPileIx);
				tempDYNA.DYNAPileIz.Add(fPileIz);
				tempDYNA.DYNAPileIy.Add(fPileIy);
			}
		}
		tempDYNA = null;
	}
	
	
	/// <summary>
	/// Returns true when the vectors are parallel or opposite within tolerance, which means |cos θ|
	/// above 0.9, about 26 degrees either side.
	/// </summary>
	bool TwoVectorii(Vector3 v1,Vector3 v2)
	{
		bool ckT = false;
		if(Mathf.Abs(Mathf.Abs(Vector3.Dot(v1.normalized,v2.normalized))-1.0f) < 0.1f){
			ckT = true;
		}
		return ckT;
	}
	
}
