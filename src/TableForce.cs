/*
 * Builds a 13-column grid of member end forces and writes each cell edit into the per-member force
 * arrays of the View component on the Main Camera. While the force panel is shown, it repaints the
 * grid from those arrays every frame. Start calls init0 once to add the columns and 20 empty rows
 * before the render engine starts. In OnInputFieldChange, typing a member number in column 0 loads
 * that member's stored forces into the row, and editing any other column converts the value to kN
 * or kN.m and stores it back. UpdateTable reads the same arrays, so View holds the values and
 * isUnit decides which units the grid shows.
 */
using UnityEngine;
using UnityEngine.UI;

using SLS.Widgets.Table;

public class TableForce : MonoBehaviour {
	/// <summary>
	/// Replaced in init0 by the Table on this same GameObject, so a value set in the Inspector is
	/// overwritten.
	/// </summary>
	public Table table;
	/// <summary>
	/// Cleared at the start of every edit; nothing in this script writes any other text into it.
	/// </summary>
	public InputField message0;

	void Start () {
		init0();
	}

	/// <summary>
	/// Runs every frame while forcePanel is active, so cells 1-12 are rewritten from View
	/// continuously and an edited value reappears in converted, rounded form on the next frame.
	/// </summary>
	void Update()
	{
		// View is found by object name on each call, as in every method here, so it must sit on an
		// object named Main Camera.
		GameObject cam=GameObject.Find ("Main Camera");
		View scriptView=cam.GetComponent<View> ();
		if (scriptView.forcePanel.activeSelf == true) {
			UpdateTable ();
		}

	}

	/// <summary>
	/// The order matters: columns are added, then Initialize, then the rows, then
	/// StartRenderEngine. The column indices 0 to 12 come from the order of the AddInputColumn
	/// calls, and OnInputFieldChange and UpdateTable address cells by those numbers.
	/// </summary>
	void init0()
	{
		table = GetComponent<Table> ();
		table.ResetTable ();

		// Every column, including the member number, is an input column routed to the same
		// OnInputFieldChange handler.
		Column tbl=table.AddInputColumn (OnInputFieldChange, "(Force) #", null, 50, 80);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Axial1\n (kN)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Shear Vx1\n (kN)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Shear Vy1\n (kN)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Moment Mx1\n (kN.m)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Moment My1\n (kN.m)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Torsion Tz1\n (kN.m)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Axial2  \n (kN)", null, 50, 250);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Shear Vx2\n (kN)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Shear Vy2\n (kN)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Moment Mx2\n (kN.m)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Moment My2\n (kN.m)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		tbl = table.AddInputColumn (OnInputFieldChange, "Torsion Tz2\n (kN.m)", null, 50, 150);
		tbl.horAlignment =Column.HorAlignment.CENTER;
		table.Initialize();

		//Body
		for(int jj=0;jj<20;jj++)
		{
			// Each row's uid is its zero-based index as text; OnInputFieldChange parses it back to
			// index table.data, so uid and list position must stay equal. UpdateTable also loops
			// over exactly these 20 rows.
			Datum d1=Datum.Body(jj.ToString());
			// Thirteen empty cells, one per column, so elements[0] to elements[12] exist for every
			// row.
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			d1.elements.Add("");
			table.data.Add(d1);
			d1=null;
		}

		table.StartRenderEngine();
	}

	/// <summary>
	/// Handles one edited cell, where i is the row index taken from the uid and j is the column
	/// index. Column 0 picks a member and fills its row. Columns 1 to 12 each write one force
	/// component into the matching View array, at the member's position in MemID.
	/// </summary>
	void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
	{
		GameObject cam=GameObject.Find ("Main Camera");
		View scriptView=cam.GetComponent<View> ();
		message0.text = "";

		int i = int.Parse (d.uid.ToString ());
		int j=int.Parse (c.idx.ToString ());
		// Member-number column: anything that is not a positive integer raises the alert panel and
		// stops here.
		if (j == 0) {
			int val=0;
			bool Val_res=int.TryParse (newVal, out val);
			if (!Val_res||val <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			// A number above maxMemID, or one that is not in MemID, clears the cell instead.
			if ((Val_res)&&(val <= scriptView.maxMemID)&&(scriptView.MemID.IndexOf (val) >= 0)) {
				// Example: with MemID = [5, 9], typing 9 gives findNum 1 and copies each M...[1]
				// value into cells 1-12 exactly as stored, without the imperial conversion that
				// UpdateTable applies on the next frame.
				table.data [i].elements [0].value = newVal;
				int findNum = scriptView.MemID.IndexOf (val);
				table.data [i].elements [1].value = scriptView.MAxial1[findNum].ToString();
				table.data [i].elements [2].value = scriptView.MVx1[findNum].ToString();
				table.data [i].elements [3].value = scriptView.MVy1[findNum].ToString();
				table.data [i].elements [4].value = scriptView.MMx1[findNum].ToString();
				table.data [i].elements [5].value = scriptView.MMy1[findNum].ToString();
				table.data [i].elements [6].value = scriptView.MTz1[findNum].ToString();
				table.data [i].elements [7].value = scriptView.MAxial2[findNum].ToString();
				table.data [i].elements [8].value = scriptView.MVx2[findNum].ToString();
				table.data [i].elements [9].value = scriptView.MVy2[findNum].ToString();
				table.data [i].elements [10].value = scriptView.MMx2[findNum].ToString();
				table.data [i].elements [11].value = scriptView.MMy2[findNum].ToString();
				table.data [i].elements [12].value =scriptView.MTz2[findNum].ToString();
			} else {
				table.data [i].elements [j].value = "";
			}
		}

		int memNum = 0;
		// Guard for the force columns: if the row's member number parses but is not in MemID, the
		// edit is refused. A number that does not parse passes this guard and is rejected by the
		// column branch below instead.
		if (j > 0 && int.TryParse (table.data [i].elements [0].value, out memNum) && scriptView.MemID.IndexOf (memNum) < 0) {
			scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
			scriptView.AlertPanel.SetActive(true);
			return;
		}

		// Axial1. Imperial input is in kips and is multiplied by 4.448 to store kN, e.g. 10 kips
		// becomes 44.48. The factor is applied before the parse result is checked; a failed parse
		// leaves val at 0 and still reaches the rejection branch.
		if (j == 1) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f;
			}
			int num_res = 0;                        
			// The row must already carry a member number; editing a force in a row whose number is
			// empty or not an integer raises the alert.
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			if (num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			// Because of the guard above, a member number that parsed is in MemID, so findNum is
			// not negative here.
			int findNum = scriptView.MemID.IndexOf (num_res);

			// The array entry is written for any found member, but SaveView is called only when
			// its position is below NMembers.
			if (Val_res) {
				scriptView.MAxial1[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Axial1["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}


		// Shear Vx1 follows the same steps as Axial1; in each branch only the target array, the
		// alert label and the unit factor change.
		if (j == 2) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f;
			}
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);
			if (Val_res) {
				scriptView.MVx1[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Shear Vx1["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

		if (j == 3) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f;
			}
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);
			if (Val_res) {
				scriptView.MVy1[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Shear Vy1["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

		// Moments and torsion arrive in in.kips and are converted to kN.m by 4.448 * 25.4 / 1000,
		// e.g. 100 in.kips gives 100 * 0.1129792 ≈ 11.30 kN.m.
		if (j == 4) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f*25.4f/1000.0f;
			}			
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);

			if (Val_res) {
				scriptView.MMx1[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Moment Mx1["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

		if (j == 5) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f*25.4f/1000.0f;
			}
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);
			if (Val_res) {
				scriptView.MMy1[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Moment My1["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

		if (j == 6) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f*25.4f/1000.0f;
			}
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);
			if (Val_res) {
				scriptView.MTz1[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Torsion Tz1["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

		// Columns 7 to 12 repeat columns 1 to 6 for the second end, writing the ...2 arrays with
		// the same factors.
		if (j == 7) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f;
			}
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);
			if (Val_res) {
				scriptView.MAxial2[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Axial2["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

		if (j == 8) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f;
			}
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);
			if (Val_res) {
				scriptView.MVx2[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Shear Vx2["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

		if (j == 9) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f;
			}
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);
			if (Val_res) {
				scriptView.MVy2[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Shear Vy2["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

		if (j == 10) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f*25.4f/1000.0f;
			}			
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);
			if (Val_res) {
				scriptView.MMx2[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Moment Mx2["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

		if (j == 11) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f*25.4f/1000.0f;
			}
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);
			if (Val_res) {
				scriptView.MMy2[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Moment My2["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

		if (j == 12) {
			float val=0.0f;
			bool Val_res=float.TryParse(newVal,out val);
			if (!scriptView.isUnit) {
				val=val*4.448f*25.4f/1000.0f;
			}
			int num_res = 0;                        
			if (!int.TryParse (table.data [i].elements [0].value, out num_res)||num_res <= 0) {
				scriptView.txtAlert.text = " # ["+i.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
			int findNum = scriptView.MemID.IndexOf (num_res);
			if (Val_res) {
				scriptView.MTz2[findNum]=val;
				if (findNum < scriptView.NMembers){
					scriptView.SaveView();
				}
			} else {
				scriptView.txtAlert.text = " Torsion Tz2["+num_res.ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
				return;
			}
		}

	}

	/// <summary>
	/// Sets the headers for the current unit system and refills cells 1-12 of each listed member
	/// from View. Values are shown as stored when isUnit is set; otherwise they are converted back
	/// to kips or in.kips and rounded to two decimals.
	/// </summary>
	public void UpdateTable()
	{
		GameObject cam=GameObject.Find ("Main Camera");
		View scriptView=cam.GetComponent<View> ();
		//update table
		if (scriptView.isUnit) {
			table.columns [1].headerValue = "Axial1\n (kN)";
			table.columns [2].headerValue = "Shear Vx1\n (kN)";
			table.columns [3].headerValue = "Shear Vy1\n (kN)";
			table.columns [4].headerValue = "Moment Mx1\n (kN.m)";
			table.columns [5].headerValue = "Moment My1\n (kN.m)";
			table.columns [6].headerValue = "Torsion Tz1\n (kN.m)";
			table.columns [7].headerValue = "Axial2\n (kN)";
			table.columns [8].headerValue = "Shear Vx2\n (kN)";
			table.columns [9].headerValue = "Shear Vy2\n (kN)";
			table.columns [10].headerValue = "Moment Mx2\n (kN.m)";
			table.columns [11].headerValue = "Moment My2\n (kN.m)";
			table.columns [12].headerValue = "Torsion Tz2\n (kN.m)";
		} else {
			table.columns [1].headerValue = "Axial Force1\n (kips)";
			table.columns [2].headerValue = "Shear Vx1\n (kips)";
			table.columns [3].headerValue = "Shear Vy1\n (kips)";
			table.columns [4].headerValue = "Moment Mx1\n (in.kips)";
			table.columns [5].headerValue = "Moment My1\n (in.kips)";
			table.columns [6].headerValue = "Torsion Tz1\n (in.kips)";
			table.columns [7].headerValue = "Axial2\n (kips)";
			table.columns [8].headerValue = "Shear Vx2\n (kips)";
			table.columns [9].headerValue = "Shear Vy2\n (kips)";
			table.columns [10].headerValue = "Moment Mx2\n (in.kips)";
			table.columns [11].headerValue = "Moment My2\n (in.kips)";
			table.columns [12].headerValue = "Torsion Tz2\n (in.kips)";
		}

		// Stops at the first row whose member-number cell is not an integer, so rows below a blank
		// one are not refreshed. Rows whose number is missing from MemID are skipped, but the scan
		// continues.
		for (int i = 0; i < 20; i++) {
			int Num=0;
			if(!int.TryParse(table.data[i].elements[0].value,out Num)){
				break;
			}
			int findNum = scriptView.MemID.IndexOf (Num);
			if (findNum < 0) {
				continue;
			}
			// One pass per force column; j picks both the source array and the cell it fills.
			for(int j=1;j<13;j++){
				if (j == 1) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MAxial1[findNum]).ToString () ;
						} else {
							// Inverse of the input factor: 44.48 kN / 4.448 * 100 = 1000, which is
							// rounded and divided by 100 to show 10.
							val= (Mathf.Round (scriptView.MAxial1[findNum] / 4.448f * 100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}

				if (j == 2) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MVx1[findNum]).ToString () ;
						} else {
							val= (Mathf.Round (scriptView.MVx1[findNum] / 4.448f * 100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}

				if (j == 3) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MVy1[findNum]).ToString () ;
						} else {
							val= (Mathf.Round (scriptView.MVy1[findNum] / 4.448f * 100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}

				if (j == 4) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MMx1[findNum]).ToString () ;
						} else {
							// Moment back to in.kips: 11.29792 kN.m / 4.448 * 1000 / 25.4 = 100,
							// shown as 100 after rounding to two decimals.
							val= (Mathf.Round (scriptView.MMx1[findNum] / 4.448f *1000.0f/ 25.4f*  100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}

				if (j == 5) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MMy1[findNum]).ToString () ;
						} else {
							val= (Mathf.Round (scriptView.MMy1[findNum] / 4.448f * 1000.0f/ 25.4f*100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}
				if (j == 6) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MTz1[findNum]).ToString () ;
						} else {
							val= (Mathf.Round (scriptView.MTz1[findNum] / 4.448f *1000.0f/ 25.4f* 100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}

				if (j == 7) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MAxial2[findNum]).ToString () ;
						} else {
							// Second-end forces use the same kN to kips rounding as the first end.
							val= (Mathf.Round (scriptView.MAxial2[findNum] / 4.448f*100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}

				if (j == 8) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MVx2[findNum]).ToString () ;
						} else {
							val= (Mathf.Round (scriptView.MVx2[findNum] / 4.448f* 100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}

				if (j == 9) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MVy2[findNum]).ToString () ;
						} else {
							val= (Mathf.Round (scriptView.MVy2[findNum] / 4.448f* 100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}

				if (j == 10) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MMx2[findNum]).ToString () ;
						} else {
							// Second-end moments and torsion use the same kN.m to in.kips rounding
							// as columns 4 to 6.
							val= (Mathf.Round (scriptView.MMx2[findNum] / 4.448f *1000.0f/ 25.4f * 100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}

				if (j == 11) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MMy2[findNum]).ToString () ;
						} else {
							val= (Mathf.Round (scriptView.MMy2[findNum] / 4.448f* 1000.0f/ 25.4f*100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}

				if (j == 12) {
					if (table.data [i].elements [0].value != "") {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.MTz2[findNum]).ToString () ;
						} else {
							val= (Mathf.Round (scriptView.MTz2[findNum] / 4.448f*1000.0f/ 25.4f* 100.0f) / 100.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}
			}
		}
	}
}
