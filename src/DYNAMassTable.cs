/*
 * Drives a 100-row grid of lumped masses at joints and stores accepted rows in DYNA's iDYNAMass
 * and fDYNAMass lists, with NDYNAMass as the count. Existing rows are edited in place. A new row
 * can only be the one right after the last, and it is committed only once both its joint and a
 * positive mass are given, with the private fields holding that half-entered row. While the mass
 * panel is active, Update calls UpdateTable each frame, which rebuilds every row except the
 * pending one from DYNA and View's joint coordinates.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

public class DYNAMassTable : MonoBehaviour
{
	// Basic table
	public SLS.Widgets.Table.Table table;

	/// <summary>
	/// Table row of the pending new entry, or -1 when there is none. UpdateTable skips this row so
	/// the half-entered values are not overwritten.
	/// </summary>
	private int j0 = -1;
	/// <summary>
	/// gJoint and gMass hold the pending row's joint and mass, and the row is appended once both
	/// are positive.
	/// </summary>
	private int gJoint;
	private float gMass;


	// Use this for initialization
	void Start ()
	{
		init0();

	}

	// Update is called once per frame
	void Update ()
	{
		if (GameObject.Find ("Main Camera").GetComponent<DYNA> ().dynaMassPanel.activeSelf) {
			UpdateTable ();
		}

	}


	/// <summary>
	/// Builds seven columns whose positions match the element indexes: 0 number, 1 "J-", 2 joint
	/// (editable), 3 to 5 coordinates (read-only), 6 mass (editable).
	/// </summary>
	void init0 ()
	{
		View tempView = GameObject.Find("Main Camera").GetComponent<View>();
		string sMass = "(mm)";
		string sM = "(kg)";
		if(!tempView.isUnit){
			sMass = "(in)";
			sM = "(slug)";
		}
		table = GetComponent<SLS.Widgets.Table.Table>();
		
		table.ResetTable();

		var tempColumn = table.AddTextColumn ("(Mass) #", null, 50, 80);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddTextColumn ("  ", null, 50, 80);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddInputColumn (OnInputFieldChange," Joint # ", null, 50, 100);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddTextColumn ("Coord. X "+sMass, null, 50, 230);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddTextColumn ("Coord. Y "+sMass, null, 50, 230);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddTextColumn ("Coord. Z "+sMass, null, 50, 230);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddInputColumn (OnInputFieldChange, " Mass "+sM, null, 50, 250);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		table.Initialize();

		for (int i = 0; i <= 99; i++)
		{
			SLS.Widgets.Table.Datum datum = SLS.Widgets.Table.Datum.Body(i.ToString());
			datum.elements.Add((i+1).ToString());
			
			datum.elements.Add("");
			datum.elements.Add("");
			datum.elements.Add("");
			datum.elements.Add("");
			datum.elements.Add("");
			datum.elements.Add("");

			table.data.Add(datum, true);

		}

		// Starting Render Engine for the first time
		table.StartRenderEngine();	
	}

	
	void OnInputFieldChange(SLS.Widgets.Table.Datum d, SLS.Widgets.Table.Column c, string oldVal, string newVal)
	{
		int irow;

		View tempView = GameObject.Find("Main Camera").GetComponent<View>();	
		DYNA tempDYNA = GameObject.Find("Main Camera").GetComponent<DYNA>(); 
		Commons tempCommon = GameObject.Find("Main Camera").GetComponent<Commons>(); 

		irow = int.Parse(d.uid.ToString());

		int iuid = int.Parse(c.idx.ToString());

		int joint1;
		float fValue;

		if(iuid == 2){ // joint location for mass
			if(int.TryParse(newVal,out joint1) && joint1 > 0 &&  tempDYNA.CheckJointIn(joint1)){ // check joint
				// There are three cases by row. An existing row updates its joint. A row beyond
				// the next free one is cleared so that rows stay contiguous. The next free row
				// stashes the joint and shows its coordinates. Example: with 2 masses, row 2
				// becomes pending and row 3 is rejected.
				if(irow+1 <= tempDYNA.NDYNAMass){
					tempDYNA.iDYNAMass[irow] = joint1;
					tempView.SaveView();
				}
				else if (irow+1 > tempDYNA.NDYNAMass + 1){ // make sure fill in previous row
					table.data[irow].elements[2].value = "";
				}
				else{
					j0 = irow;
					gJoint = joint1;
					// The joint's position in View.JtID indexes JX, JY and JZ. When not metric,
					// each coordinate is divided by 25.4 to match the (in) header.
					int jj = tempView.JtID.IndexOf(joint1);
					float xx = tempView.JX[jj];
					float yy = tempView.JY[jj];
					float zz = tempView.JZ[jj];
					if(!tempView.isUnit){
						xx = xx/25.4f;
						yy = yy/25.4f;
						zz = zz/25.4f;
					}
					table.data[irow].elements[3].value = xx.ToString();
					table.data[irow].elements[4].value = yy.ToString();
					table.data[irow].elements[5].value = zz.ToString();
				}
			}
			else{
				tempDYNA.txtMessage.text = "joint J-"+joint1.ToString()+ " is not acceptable";
				table.data[irow].elements[2].value = "";
			}
		}
		if(iuid == 6){ // mass
			bool ckFMass = float.TryParse(newVal,out fValue);
			if(!tempView.isUnit){
				// Entries in slugs are multiplied by 14.594 before storage.
				fValue = fValue*14.594f; // slug
			}
			// Without a license, any entered mass is replaced by 999 and a message is shown.
			if(!tempView.blLicense){
				fValue = 999.0f;
				tempDYNA.txtMessage.text = "plesase purchase the license";
			}
			// Non-numeric, zero or negative values fall to the else branch, which clears the cell.
			if(ckFMass && fValue > 0.0f){
				if(irow+1 <= tempDYNA.NDYNAMass){
					tempDYNA.fDYNAMass[irow] = fValue;
					tempView.SaveView();
				}
				else if (irow+1 > tempDYNA.NDYNAMass + 1){ // make sure fill in previous row
					table.data[irow].elements[6].value = "";
				}
				else{
					j0 = irow;
					gMass = fValue;
				}
			}
			else{
				tempDYNA.txtMessage.text = "Mass at joint J-"+ table.data[irow].elements[2].value+"is not acceptable";
				table.data[irow].elements[6].value = "";	
			}
		}

		// Commits the pending row after whichever of the two edits comes second. Since j0 starts
		// at -1, j0+1 is 0, so nothing commits until a row has been stashed.
		if(j0+1 > tempDYNA.NDYNAMass && gJoint > 0 && gMass > 0.0f){
			tempDYNA.iDYNAMass.Add(gJoint);
			tempDYNA.fDYNAMass.Add(gMass);
			tempDYNA.NDYNAMass ++;
			tempView.SaveView();
			j0 = -1;
			gJoint = 0;
			gMass = 0.0f;

			tempDYNA.txtMessage.text = "total mass locations = "+ tempDYNA.NDYNAMass.ToString();
		}
		
		tempDYNA = null;
		tempView = null;
	}

	/// <summary>
	/// Calls DYNA.UpdateDYNAMass first, then refreshes the headers and all rows from DYNA. Rows at
	/// or past NDYNAMass show blanks.
	/// </summary>
	public void UpdateTable()
	{
		View tempView = GameObject.Find ("Main Camera").GetComponent<View>();
		DYNA tempDYNA = GameObject.Find("Main Camera").GetComponent<DYNA>();
		int i,j,joint,jj;
		joint = 0;
		jj = 0;
		tempDYNA.UpdateDYNAMass();
		float xx,yy,zz,mass;
		string sMass = "(mm)";
		string sM = "(kg)";
		if(!tempView.isUnit){
			sMass = "(in)";
			sM = "(slug)";
		}
		table.columns[3].headerValue = "Coord. X "+sMass;
		table.columns[4].headerValue = "Coord. Y "+sMass;
		table.columns[5].headerValue = "Coord. Z "+sMass;
		table.columns[6].headerValue = "Mass "+sM;

		for (i = 0; i <= 99; i++) {
			joint = 0;
			if(tempDYNA.NDYNAMass > 0 && i < tempDYNA.NDYNAMass){
				joint = tempDYNA.iDYNAMass[i];
			}
			mass = 0.0f;
			if(tempDYNA.NDYNAMass > 0 && i < tempDYNA.NDYNAMass){
				mass = tempDYNA.fDYNAMass[i];
			}
			if(j0 != i){
				for (j = 1; j <= 6; j++) 
				{
					if (j == 1) {
						table.data[i].elements[j].value = "J-";
					}
					else if (j == 2) {
						if(joint > 0 && tempDYNA.CheckJointIn(joint))
							table.data[i].elements[j].value = joint.ToString ();
						else
							table.data[i].elements[j].value = "";
					}
					else if (j == 3) { // X
						if(joint > 0 && tempDYNA.CheckJointIn(joint)){
							jj = tempView.JtID.IndexOf(joint);
							xx = tempView.JX[jj];
							if(!tempView.isUnit){
								xx = xx/25.4f;
							}
							table.data[i].elements[j].value = xx.ToString();
						}
						else
							table.data[i].elements[j].value = "";
					}
					else if (j == 4) { // Y
						if(joint > 0 && tempDYNA.CheckJointIn(joint)){
							jj = tempView.JtID.IndexOf(joint);
							yy = tempView.JY[jj];
							if(!tempView.isUnit){
								yy = yy/25.4f;
							}
							table.data[i].elements[j].value = yy.ToString();
						}
						else
							table.data[i].elements[j].value = "";
					}
					else if (j == 5) { // Z
						if(joint > 0 && tempDYNA.CheckJointIn(joint)){
							jj = tempView.JtID.IndexOf(joint);
							zz = tempView.JZ[jj];
							if(!tempView.isUnit){
								zz = zz/25.4f;
							}
							table.data[i].elements[j].value = zz.ToString();
						}
						else
							table.data[i].elements[j].value = "";
					}
					else if (j == 6) { // Mass
						if(mass > 0.0f && i < tempDYNA.NDYNAMass)
						{
							if(!tempView.isUnit){
								// Converts back to slugs rounded to one decimal, so a stored
								// 36.485 is shown as 2.5.
								mass = Mathf.Round(mass*10.0f/14.594f)/10.0f;
							}
							table.data[i].elements[j].value = mass.ToString();
						}
						else
							table.data[i].elements[j].value = "";
						
					}
				}
			}
		}
		tempDYNA = null;
		tempView = null;
	}
	
}
