/*
 * Drives a 100-row grid of dynamic joint loads, where each row pairs a joint number with Fx, Fy
 * and Fz values. Edits arrive through OnInputFieldChange. It writes them into the DYNA component's
 * lists and mirrors each nonzero force as a joint load in the View component's parallel JL lists,
 * tagged with the load case from FindDynaLoadCase. While the DYNA load panel is active, Update
 * calls UpdateTable every frame, and UpdateTable rebuilds every cell from DYNA, so a cell keeps
 * only what DYNA accepted. Forces are stored in the form shown under the (kg.m) header and are
 * converted on entry and on display when View.isUnit is false.
 */
using UnityEngine;
using UnityEngine.UI;


using System;
using System.Linq;

public class DYNALoadTable : MonoBehaviour
{
	// Basic table
	public SLS.Widgets.Table.Table table;
	// Use this for initialization
	void Start ()
	{
		// init0 must run before the first Update, since UpdateTable indexes the columns and the
		// 100 rows it builds.
		init0();
	}

	// Update is called once per frame
	void Update ()
	{
		// The Main Camera object is looked up every frame, and the table is refreshed only while
		// DYNA's load panel is shown.
		if (GameObject.Find ("Main Camera").GetComponent<DYNA> ().dynaLoadTablePanel.activeSelf) {
			UpdateTable ();
		}
		
	}


	/// <summary>
	/// Builds six columns whose positions match the element indexes used elsewhere: 0 row number, 1
	/// the "J-" prefix, 2 joint, 3 Fx, 4 Fy, 5 Fz. Only columns 2 to 5 are editable, and all of
	/// them share OnInputFieldChange. The unit text in the headers is set here and rewritten by
	/// UpdateTable.
	/// </summary>
	void init0 ()
	{
		View tempView = GameObject.Find("Main Camera").GetComponent<View>();
		string sDyna = "(kg.m)";
		if(!tempView.isUnit){
			sDyna = "(slug.ft)";
		}
		table = GetComponent<SLS.Widgets.Table.Table>();
		
		table.ResetTable();

		var tempColumn = table.AddTextColumn ("(Load) #", null, 50, 80);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddTextColumn ("  ", null, 50, 80);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddInputColumn (OnInputFieldChange," Joint # ", null, 50, 100);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddInputColumn (OnInputFieldChange, "Fx "+sDyna, null, 50, 260);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddInputColumn (OnInputFieldChange, "Fy "+sDyna, null, 50, 260);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		tempColumn = table.AddInputColumn (OnInputFieldChange, "Fz "+sDyna, null, 50, 260);
		tempColumn.horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

		table.Initialize();

		// Creates rows 0 to 99, each with a uid equal to its row index. OnInputFieldChange parses
		// that uid back to index DYNA's lists, so uid and list position must stay in step. The
		// first element shows the 1-based row number.
		for (int i = 0; i <= 99; i++)
		{
			SLS.Widgets.Table.Datum datum = SLS.Widgets.Table.Datum.Body(i.ToString());
			datum.elements.Add((i+1).ToString());
			
			// Five blank elements, one for each of columns 1 to 5.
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

	
	/// <summary>
	/// Dispatches on the edited column's idx. Row irow maps straight to index irow in
	/// DYNA.iDYNALoad and the DYNAFx, DYNAFy and DYNAFz lists, and a row counts as registered when
	/// irow+1 &lt;= NDYNALoads.
	/// </summary>
	void OnInputFieldChange(SLS.Widgets.Table.Datum d, SLS.Widgets.Table.Column c, string oldVal, string newVal)
	{
		int irow;
		float fValue;

		int blcNO,existID,joint;

		// This is 0 when no load case tag contains DYNACASE, and joint loads are still added with
		// that value.
		blcNO = FindDynaLoadCase();

		View tempView = GameObject.Find("Main Camera").GetComponent<View>();	
		DYNA tempDYNA = GameObject.Find("Main Camera").GetComponent<DYNA>(); 
		DrawObject tempDrawObj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		HideDelete tempHideDelete = GameObject.Find("Main Camera").GetComponent<HideDelete>(); 

		irow = int.Parse(d.uid.ToString());

		int iuid = int.Parse(c.idx.ToString());

		if(iuid == 2){ // joint location for concentrated load
			int joint1;
			// TryParse leaves joint1 at 0 on failure, so a non-numeric entry is reported as J-0
			// below.
			if(int.TryParse(newVal,out joint1) && joint1 > 0 &&  tempDYNA.CheckJointIn(joint1)){ // check joint
				// For a registered row whose joint changes, each nonzero force of the row is
				// moved. The View load at the old joint in that direction is deleted, then the new
				// joint's load in that direction is overwritten or appended. Example: a row with
				// Fx=5 and Fy=0 moving from joint 3 to 7 moves only the Fx load.
				if(irow+1 <= tempDYNA.NDYNALoads){
					int oldJoint = tempDYNA.iDYNALoad[irow];
					if(oldJoint != joint1){
						// Move this row's nonzero forces from the old joint to the new joint
						float[] rowForces = { tempDYNA.DYNAFx[irow], tempDYNA.DYNAFy[irow], tempDYNA.DYNAFz[irow] };
						for(int k = 1; k <= 3; k++){
							float fOld = rowForces[k - 1];
							if(Mathf.Abs(fOld) > 0.0f){
								existID = FindExistJLoad(oldJoint,k);
								if(existID >= 0){
									tempHideDelete.DeleteOneJointLoad(tempView.JLID[existID]);
								}
								existID = FindExistJLoad(joint1,k);
								if(existID >= 0){
									tempView.JLValue[existID] = fOld;
								}
								else{
									// The seven View joint-load lists are parallel and must grow
									// together, and maxJLID gives the new load a fresh id before
									// it is drawn.
									tempView.JLBLC.Add(blcNO);
									tempView.JLJoint.Add(joint1);
									tempView.JLDirect.Add(k);
									tempView.JLValue.Add(fOld);
									tempView.JLSelect.Add(false);
									tempView.JLOn.Add(false);
									tempView.maxJLID =  tempView.maxJLID + 1;
									tempView.JLID.Add (tempView.maxJLID);
									tempView.NJLoads = tempView.NJLoads + 1;
									tempDrawObj.DrawJointLoad(tempView.maxJLID);
								}
							}
						}
					}
					tempDYNA.iDYNALoad[irow] = joint1;
				}
				else{
					// For an unregistered row, the joint is appended as a new load with zero
					// forces, and the row's force cells are set to "0" so values can be entered.
					tempDYNA.iDYNALoad.Add(joint1);
					tempDYNA.NDYNALoads ++;
					// ADD ONE ROW
					tempDYNA.txtMessage.text = "total loads = "+ tempDYNA.NDYNALoads.ToString();
					tempDYNA.DYNAFx.Add(0.0f);
					tempDYNA.DYNAFy.Add(0.0f);
					tempDYNA.DYNAFz.Add(0.0f);

					table.data[irow].elements[3].value = "0";
					table.data[irow].elements[4].value = "0";
					table.data[irow].elements[5].value = "0";
				}
				tempView.SaveView();
			}
			else{
				tempDYNA.txtMessage.text = "joint J-"+joint1.ToString()+ " is not acceptable";
				table.data[irow].elements[2].value = "";
			}
		}
		if(iuid == 3){ // Fx
			// If parsing fails, fValue is 0, so the conversion below has no effect and the failure
			// is carried by ckFLoad.
			bool ckFLoad = float.TryParse(newVal,out fValue);
			if(!tempView.isUnit){
				// Entries under the (slug.ft) header are divided by 3.28 and multiplied by 14.594
				// before storage, so an entry of 1 is stored as about 4.449. UpdateTable applies
				// the reverse for display.
				fValue = fValue/3.28f*14.594f;
			}
			joint = 0;
			// The joint is read from the row's joint cell, not from DYNA, so a row without a joint
			// fails here and is reset to "0" with a message.
			bool ckJload = int.TryParse(table.data[irow].elements[2].value.Trim(),out joint);
			if(ckFLoad && ckJload){
				if(Mathf.Abs(fValue) >= 0.0f && irow+1 <= tempDYNA.NDYNALoads){
					// JOINT LOAD - find existing
					existID = FindExistJLoad(joint,1);
					// A nonzero force creates or updates the View joint load in direction 1, and a
					// zero force deletes any existing one, so View only holds nonzero components.
					// DYNAFx is stored in both cases.
					if(Mathf.Abs (fValue) > 0.0f) {
						if(existID >= 0){ // load exist
							// CHANGE VALUE
							tempView.JLValue[existID] = fValue;
						}
						else{ // ADD NEW
							// ADD ONE NEW JOINT LOAD AND DRAW JOINT LOAD
							tempView.JLBLC.Add(blcNO);
							tempView.JLJoint.Add(joint);
							tempView.JLDirect.Add(1); // Fx
							tempView.JLValue.Add(fValue);
							tempView.JLSelect.Add(false);
							tempView.JLOn.Add(false);
							tempView.maxJLID =  tempView.maxJLID + 1;
							tempView.JLID.Add (tempView.maxJLID);
							tempView.NJLoads = tempView.NJLoads + 1;
							tempDrawObj.DrawJointLoad(tempView.maxJLID);
						}
					}
					else if( existID >= 0){
						int ijlid = tempView.JLID[existID];
						tempHideDelete.DeleteOneJointLoad(ijlid);
					}
					tempDYNA.DYNAFx[irow] = fValue;
					tempView.SaveView();
				}
				else{
					// The row has not been registered through the joint column, so the entry is
					// discarded.
					table.data[irow].elements[3].value = "";	
				}
			}
			else{
				tempDYNA.txtMessage.text = "Fx is not acceptable";
				table.data[irow].elements[3].value = "0";
			}
		}
		// Same steps as Fx, applied to direction 2 and DYNAFy.
		if(iuid == 4){ // Fy
			bool ckFLoad = float.TryParse(newVal,out fValue);
			if(!tempView.isUnit){
				fValue = fValue/3.28f*14.594f;
			}
			
			joint = 0;
			bool ckJload = int.TryParse(table.data[irow].elements[2].value.Trim(),out joint);
			
			if(ckFLoad && ckJload){
				if(Mathf.Abs(fValue) >= 0.0f && irow+1 <= tempDYNA.NDYNALoads){
					// JOINT LOAD - find existing
					existID = FindExistJLoad(joint,2);
					if(Mathf.Abs (fValue) > 0.0f) {
						if(existID >= 0){ // load exist
							// CHANGE VALUE
							tempView.JLValue[existID] = fValue;
						}
						else{ // ADD NEW
							// ADD ONE NEW JOINT LOAD AND DRAW JOINT LOAD
							tempView.JLBLC.Add(blcNO);
							tempView.JLJoint.Add(joint);
							tempView.JLDirect.Add(2); // Fy
							tempView.JLValue.Add(fValue);
							tempView.JLSelect.Add(false);
							tempView.JLOn.Add(false);
							tempView.maxJLID =  tempView.maxJLID + 1;
							tempView.JLID.Add (tempView.maxJLID);
							tempView.NJLoads = tempView.NJLoads + 1;
							tempDrawObj.DrawJointLoad(tempView.maxJLID);
						}
					}
					else if( existID >= 0){
						int ijlid = tempView.JLID[existID];
						tempHideDelete.DeleteOneJointLoad(ijlid);
					}
					tempDYNA.DYNAFy[irow] = fValue;
					tempView.SaveView();
				}
				else{
					table.data[irow].elements[4].value = "";	
				}
			}
			else{
				tempDYNA.txtMessage.text = "Fy is not acceptable";
				table.data[irow].elements[4].value = "0";
			}
		}
		// Same steps as Fx, applied to direction 3 and DYNAFz.
		if(iuid == 5){ // Fz
			bool ckFLoad = float.TryParse(newVal,out fValue);
			if(!tempView.isUnit){
				fValue = fValue/3.28f*14.594f;
			}
			
			joint = 0;
			bool ckJload = int.TryParse(table.data[irow].elements[2].value.Trim(),out joint);
			
			if(ckFLoad && ckJload){
				if(Mathf.Abs(fValue) >= 0.0f && irow+1 <= tempDYNA.NDYNALoads){
					// JOINT LOAD - find existing
					existID = FindExistJLoad(joint,3);
					if(Mathf.Abs (fValue) > 0.0f) {
						if(existID >= 0){ // load exist
							// CHANGE VALUE
							tempView.JLValue[existID] = fValue;
						}
						else{ // ADD NEW
							// ADD ONE NEW JOINT LOAD AND DRAW JOINT LOAD
							tempView.JLBLC.Add(blcNO);
							tempView.JLJoint.Add(joint);
							tempView.JLDirect.Add(3); // Fz
							tempView.JLValue.Add(fValue);
							tempView.JLSelect.Add(false);
							tempView.JLOn.Add(false);
							tempView.maxJLID =  tempView.maxJLID + 1;
							tempView.JLID.Add (tempView.maxJLID);
							tempView.NJLoads = tempView.NJLoads + 1;
							tempDrawObj.DrawJointLoad(tempView.maxJLID);
						}
					}
					else if( existID >= 0){
						int ijlid = tempView.JLID[existID];
						tempHideDelete.DeleteOneJointLoad(ijlid);
					}
					tempDYNA.DYNAFz[irow] = fValue;
					tempView.SaveView();
				}
				else{
					table.data[irow].elements[5].value = "";	
				}
			}
			else{
				tempDYNA.txtMessage.text = "Fz is not acceptable";
				table.data[irow].elements[5].value = "0";
			}
		}

		tempDrawObj = null;
		tempHideDelete = null;
		
		tempDYNA = null;
		tempView = null;
	}

	/// <summary>
	/// Calls DYNA.UpdateDYNALoads first, then rewrites the headers for the current unit setting and
	/// every cell of all 100 rows from DYNA. Rows at or past NDYNALoads get joint 0, so they show
	/// only "J-" with blank cells. A row whose joint fails CheckJointIn is blanked as well, though
	/// its data stays in DYNA.
	/// </summary>
	public void UpdateTable()
	{
		View tempView = GameObject.Find ("Main Camera").GetComponent<View>();
		DYNA tempDYNA = GameObject.Find("Main Camera").GetComponent<DYNA>();

		int i,j,joint;
		joint = 0;
		tempDYNA.UpdateDYNALoads();
		string sDyna = "(kg.m)";
		if(!tempView.isUnit){
			sDyna = "(slug.ft)";
		}
		table.columns[3].headerValue = "Fx "+sDyna;
		table.columns[4].headerValue = "Fy "+sDyna;
		table.columns[5].headerValue = "Fz "+sDyna;

		for (i = 0; i <= 99; i++) {
			joint = 0;
			if(tempDYNA.NDYNALoads > 0 && i < tempDYNA.NDYNALoads){
				joint = tempDYNA.iDYNALoad[i];
			}

			for (j = 1; j <= 5; j++) 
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
				else if (j == 3) { // Fx
					if(joint > 0 && tempDYNA.CheckJointIn(joint)){
						if(tempView.isUnit){
							table.data[i].elements[j].value = tempDYNA.DYNAFx[i].ToString();
						}
						else{
							// Reverse of the entry conversion: a stored 4.449 becomes 4.449 /
							// 14.594 * 3.28, about 1.
							table.data[i].elements[j].value = (tempDYNA.DYNAFx[i]/14.594f*3.28f).ToString();
						}
					}
					else
						table.data[i].elements[j].value = "";
				}
				else if (j == 4) { // Fy
					if(joint > 0 && tempDYNA.CheckJointIn(joint)){
						if(tempView.isUnit){
							table.data[i].elements[j].value = tempDYNA.DYNAFy[i].ToString();
						}
						else{
							table.data[i].elements[j].value = (tempDYNA.DYNAFy[i]/14.594f*3.28f).ToString();
						}
					}
					else
						table.data[i].elements[j].value = "";
				}
				else if (j == 5) { // Fz
					if(joint > 0 && tempDYNA.CheckJointIn(joint)){
						if(tempView.isUnit){
							table.data[i].elements[j].value = tempDYNA.DYNAFz[i].ToString();
						}
						else{
							table.data[i].elements[j].value = (tempDYNA.DYNAFz[i]/14.594f*3.28f).ToString();
						}
					}
					else
						table.data[i].elements[j].value = "";
				}
			}
		}
		tempDYNA = null;
		tempView = null;

	}

	/// <summary>
	/// Searches View's first NJLoads joint loads for one matching the joint, the DYNA load case and
	/// the direction (1 Fx, 2 Fy, 3 Fz). It returns the list index of the first match, not its
	/// JLID, or -1 when none matches.
	/// </summary>
	int FindExistJLoad(int idJoint,int iXYZ)
	{
		View tempView = GameObject.Find("Main Camera").GetComponent<View>();
		int idLoad = -1;

		int blcNo = FindDynaLoadCase();
		// FIND EXIST JOINT LOAD
		if(tempView.NJLoads > 0){
			for(int j =0; j < tempView.NJLoads; j++){						
				if(tempView.JLJoint[j] == idJoint && tempView.JLBLC[j] == blcNo && tempView.JLDirect[j] == iXYZ){
					idLoad = j;
					tempView = null;
					return idLoad;
				}						
			}
		}
		tempView = null;
		return idLoad;
	}

	/// <summary>
	/// Returns the 1-based position of the first BLC tag containing "DYNACASE", or 0 when none
	/// matches or NBLCs is 0. Example: if the tags at 0 and 2 both match, the result is 1.
	/// </summary>
	int FindDynaLoadCase()
	{
		View tempView = GameObject.Find("Main Camera").GetComponent<View>();
		int idBlc = 0;
		if(tempView.NBLCs > 0){
			for(int i =0; i < tempView.NBLCs; i++){
				if(tempView.BLCTag[i].Contains("DYNACASE")){
					idBlc = i+1;
					break;
				}
			}
		}
		return idBlc;
	}
	
}
