/*
 * Edits a fixed-size list of hole types, keeping length or diameter in View.HoleL and width in
 * View.HoleW in millimetres, and redraws placed holes of a type when that type changes. init0
 * builds one row per slot up to View.NHoleTypeSize0, and Update repaints the rows from View every
 * frame while the hole panel is open. Types used by locked holes cannot be edited. Filling the
 * slot at index NHoleTypes with a positive length and a non-negative width appends that type by
 * raising NHoleTypes.
 */
using UnityEngine;
using UnityEngine.UI;
using SLS.Widgets.Table;

public class TableHole : MonoBehaviour
{
	public Table table;
	public InputField message0;
	// Use this for initialization
	void Start ()
	{
		init0();
	}

	void Update()
	{
		GameObject cam=GameObject.Find ("Main Camera");
		View scriptView=cam.GetComponent<View> ();
		 if (scriptView.holePanel.activeSelf == true) {
			UpdateTable ();
		}

	}

	void init0()
	{
		table = GetComponent<Table> ();
		table.ResetTable ();


		Column c;
		c=table.AddTextColumn ("(Hole) #", null,50, 100);
		c.horAlignment = Column.HorAlignment.CENTER;
		c=table.AddInputColumn (OnInputFieldChange, "Hole Diameter or Length \n (mm)", null, 50, 380);
		c.horAlignment = Column.HorAlignment.CENTER;
		c=table.AddInputColumn (OnInputFieldChange, "Hole Width \n (mm)", null, 50, 380);
		c.horAlignment = Column.HorAlignment.CENTER;
		table.Initialize();

		for (int jj=0;jj<View.NHoleTypeSize0;jj++)
		{
			// Row uid is the zero-based slot index, parsed back in OnInputFieldChange; the
			// read-only first column shows index plus one, the type number that HoleType entries
			// refer to.
			Datum d1=Datum.Body(jj.ToString());
			d1.elements.Add ((jj + 1).ToString());
			d1.elements.Add ("");
			d1.elements.Add ("");
			table.data.Add(d1);
			d1=null;
		}

		table.StartRenderEngine();
	}

	void OnInputFieldChange (Datum d, Column c, string oldVal, string newVal)

	{
		GameObject cam=GameObject.Find ("Main Camera");
		View scriptView=cam.GetComponent<View> ();
		message0.text = "";
		//View.NHoleTypes,number of hole types defined
		int i = int.Parse (d.uid.ToString ());
		int j=int.Parse (c.idx.ToString ());
		if (CheckjHoleLocked (i)) {
			scriptView.txtAlert.text = "hole is used for locked holes, you couldn't modify it";
			scriptView.AlertPanel.SetActive(true);	
			return;
		}

		if (j == 1) {
			float localVal = 0.0f;
			bool isNum = float.TryParse (newVal, out localVal);
			if (!scriptView.isUnit) {
				// Inches are converted to millimetres before validation, e.g. 0.75 in. becomes
				// 19.05 mm. Length must end up above zero, while width may be zero.
				localVal = localVal * 25.4f;
			}							
			if (isNum && localVal > 0.0f) {
				scriptView.HoleL [i] = localVal;
				// Only types already counted are saved and redrawn; a slot still being filled
				// waits for the append check at the end.
				if (i < scriptView.NHoleTypes) {
					scriptView.SaveView ();
					DrawjHole (i);
				}
			} else {
				scriptView.txtAlert.text = "diameter /length ["+(i+1).ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
			} 

		}
		if (j == 2) {
						float localVal = 0.0f;
			bool isNum = float.TryParse (newVal, out localVal);
			if (!scriptView.isUnit) {
				localVal = localVal * 25.4f;
			}	
			if (isNum && localVal >= 0.0f) {		
					scriptView.HoleW [i] = localVal;
					if (i < scriptView.NHoleTypes) {
						scriptView.SaveView ();
						DrawjHole (i);
					}					
			} else {
				scriptView.txtAlert.text = "width ["+(i+1).ToString()+"] is not acceptable";
				scriptView.AlertPanel.SetActive(true);
			} 

		}

		// Example: with NHoleTypes 2, entering a length and a width in the third row (index 2)
		// raises the count to 3, saves, and reports the new count.
		if ((scriptView.HoleL [scriptView.NHoleTypes] > 0)&&(scriptView.HoleW[scriptView.NHoleTypes] !=null)) {
			if(scriptView.HoleW[scriptView.NHoleTypes] >= 0.0f){
				scriptView.NHoleTypes=scriptView.NHoleTypes+1;
				scriptView.SaveView();
				message0.text = "Number of holes = " + scriptView.NHoleTypes.ToString();
			}
		}
	}

	//update table information
	 void UpdateTable(){
		GameObject cam=GameObject.Find ("Main Camera");
		View scriptView=cam.GetComponent<View> ();
		//update table
		if (scriptView.isUnit) {
			table.columns [1].headerValue = "Hole Diameter or Length \n (mm)";
			table.columns [2].headerValue = "Hole Width \n (mm)";
		} else {
			table.columns [1].headerValue = "Hole Diameter or Length Length \n (in.)";
			table.columns [2].headerValue = "Hole Width \n (in.)";
		}

		for (int i = 0; i < View.NHoleTypeSize0; i++) {
			for (int j = 1; j <= 2; j++) {
				if (j == 1) {
					if (scriptView.HoleL [i] > 0) {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.HoleL [i]).ToString () ;
						} else {
							// Shown in inches to three decimals, e.g. 19.05 / 25.4 = 0.75.
							val= (Mathf.Round (scriptView.HoleL [i] / 25.4f*1000.0f) /1000.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				} else {
					if (scriptView.HoleW [i] !=null)	 {
						string val;
						if (scriptView.isUnit) {
							val =  (scriptView.HoleW [i].Value).ToString () ;
						} else {
							val= (Mathf.Round (scriptView.HoleW [i].Value / 25.4f*1000.0f) / 1000.0f).ToString ();
						}
						table.data [i].elements [j].value = val;
					} else {
						table.data [i].elements [j].value = "";
					}
				}
			}
		}
	}
	//draw holes have same height
	void DrawjHole(int j){
		GameObject cam = GameObject.Find ("Main Camera");
		View scriptView = cam.GetComponent<View> ();
		DrawObject scriptDrawObj = cam.GetComponent<DrawObject> ();
		GetPoints scriptPoints = cam.GetComponent<GetPoints> ();
		if ((scriptView.NHoles > 0)&&(scriptView.NHoles>scriptView.NLockHoles)) {
			// Scans only holes NLockHoles to NHoles-1, recomputing the points of each hole of type
			// j+1 before drawing it.
			for (int i = scriptView.NLockHoles; i <scriptView.NHoles; ++i) {
				if ((j + 1) == scriptView.HoleType [i]) {
					scriptPoints.GetHoleXYZ (scriptView.HoleID [i]);
					scriptDrawObj.DrawHole (scriptView.HoleID [i]);
				}
			}
		}
	}
	//check holes is locked or not

	bool CheckjHoleLocked(int j){
		GameObject cam = GameObject.Find ("Main Camera");
		View scriptView = cam.GetComponent<View> ();
		bool val = false;

		if(scriptView.NLockHoles<=0){
			return val;
		}

		// Slot j counts as locked when any of the first NLockHoles entries in HoleType equals j+1.
		for (int i = 0; i < scriptView.NLockHoles; ++i) {
			if ((j + 1) == scriptView.HoleType [i]) {
				val = true;
				break;
			}
		}
	
		return val;
	}

}
