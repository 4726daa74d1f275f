/*
 * Edits the soil layers of the dynamic analysis in a fixed 150-row table. It also keeps DYNA's
 * pile section lists one-to-one with the layer lists. Update calls UpdateTable every frame while
 * the layered-soil panel is active, copying DYNA's five per-layer lists into the cells with unit
 * conversion. OnInputFieldChange writes edits to existing layers straight into DYNA. It holds
 * values typed into the row just past the last layer in the g fields until all five are valid,
 * then appends them as a new layer. Column 6 takes C to copy the layer above, or D to delete the
 * layer.
 */
using UnityEngine;

using SLS.Widgets.Table;
using Datum = SLS.Widgets.Table.Datum;

public class DYNALayerSoil : MonoBehaviour {
	// temporarily saved data
	int j0 = -1;
	float gThick = 0;
	float gVs = -1;
	float gUW = -1;
	float gPRatio = 0;
	float gDamp = -1;
	
	// Data Table
	public Table table;
	
	void Start () {
		init0 ();
	}

	void Update () {
		DYNA dyna = GameObject.Find ("Main Camera").GetComponent<DYNA> ();
		if (dyna.dynaLayerSoilPanel.activeSelf == true) {
			UpdateTable ();
		}
	}

	// initialize the table
	void init0 () {
		View view = GameObject.Find ("Main Camera").GetComponent<View>();
		// Headers take SI or imperial units from View.isUnit at start-up; UpdateTable rewrites the
		// first three on every refresh.
		string sUnit = "(m)", vsUnit = "(m/s)", uwUnit = "kN/m^3)";
		if (view.isUnit == false) {
			sUnit = "(ft)";
			vsUnit = "(ft/s)";
			uwUnit = "(kips/ft^3)";
		}
		table = GetComponent<Table>();
		table.ResetTable ();
		
		Column c;
		
		// Table Column Headers
		c = table.AddTextColumn ("(Layer) #", null, 50f, 80f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		// Columns 1 to 5 hold the layer properties and column 6 holds the C/D command; all six
		// share one callback that branches on the column index.
		c = table.AddInputColumn (OnInputFieldChange, "Thickness \n " + sUnit, null, 50f, 150f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		c = table.AddInputColumn (OnInputFieldChange, "Shear Wave\n Velocity " + vsUnit, null, 50f, 300f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		c = table.AddInputColumn (OnInputFieldChange, "Unit Weight\n " + uwUnit, null, 50f, 250f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		c = table.AddInputColumn (OnInputFieldChange, "Poisson's Ratio ", null, 50f, 150f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		c = table.AddInputColumn (OnInputFieldChange, "Damping ", null, 50f, 150f);
		c.horAlignment = Column.HorAlignment.CENTER;

		c = table.AddInputColumn (OnInputFieldChange, "(C, D)", null, 50f, 80f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		table.Initialize ();
		
		Datum d;
		
		// The row uid is the row index as text, each row has seven elements, and the 150 rows
		// bound how many layers can be edited.
		for( int i = 0; i < 150; i++ )
		{
			
			// Body Rows
			d = Datum.Body( i.ToString () );
			d.elements.Add( (i+1).ToString () );
			d.elements.Add( "" );
			d.elements.Add( "" );
			d.elements.Add( "" );
			d.elements.Add( "" );
			d.elements.Add( "" );
			d.elements.Add( "" );
			table.data.Add( d, true );
			d = null;
		}
		
		table.StartRenderEngine ();
	}
	
	// user input data at a row
	void OnInputFieldChange( Datum d, Column c, string oldVal, string newVal ) {
		
		int row;
		View view = GameObject.Find ("Main Camera").GetComponent<View> ();
		DYNA dyna = GameObject.Find ("Main Camera").GetComponent<DYNA> ();
		DYNASoil dynaS = GameObject.Find ("Main Camera").GetComponent<DYNASoil> ();
		
		// The uid was set in init0 to the row index.
		row = int.Parse (d.uid.ToString ());
		int col = int.Parse (c.idx.ToString ());

		// These defaults match the staging defaults, so an unparsed value fails the same checks.
		float thick = 0, vs = -1, uw = -1, prat = 0, damp = -1;
		
		if (col == 1) {
			// A failed parse leaves thick at 0, which the > 0 check then rejects.
			bool isThick = float.TryParse (newVal, out thick);
			if (view.isUnit == false) {
				// Feet become metres by dividing by 3.28, so 32.8 ft is stored as 10.
				thick = thick / 3.28f;
			}
			if (isThick == true && thick > 0f) {
				// There are three cases by row. An existing layer is overwritten and saved. A row
				// two or more past the last layer is cleared. The row equal to NDYNALayerSoils is
				// staged. With 3 layers, row 2 updates, row 3 stages and row 4 is cleared.
				if (row + 1 <= dyna.NDYNALayerSoils) {
					dyna.DYNALayerThick [row] = thick;
					view.SaveView ();
				}  else if (row + 1 > dyna.NDYNALayerSoils + 1) {
					table.data [row].elements [col].value = "";
				} else {
					j0 = row;
					gThick = thick;
				}
			} else {
				// A rejected value shows a message and empties the cell, and nothing in DYNA
				// changes.
				dynaS.txtMessage.text = "Thickness at [" + row.ToString () + "] is not acceptable";
				table.data [row].elements [col].value = "";
			}
		}
		
		if (col == 2) {
			bool isVs = float.TryParse (newVal, out vs);
			if (view.isUnit == false) {
				// The same feet-to-metres division as thickness is applied here.
				vs = vs / 3.28f;
			}
			if (isVs == true && vs >= 0f) {
				
				if (row + 1 <= dyna.NDYNALayerSoils) {
					dyna.DYNALayerVs [row] = vs;
					view.SaveView ();
				} else if (row + 1 > dyna.NDYNALayerSoils + 1) {
					table.data [row].elements [col].value = "";
				} else {
					j0 = row;
					gVs = vs;
				}
				
			} else {
				dynaS.txtMessage.text = "Shear wave velocity at [" + row.ToString () + "] is not acceptable";
				table.data [row].elements [col].value = "";
			}
		}
		
		if (col == 3) {
			
			bool isUW = float.TryParse (newVal, out uw);
			if (view.isUnit == false) {
				// Imperial unit weight is multiplied by 156.834 to store kN/m^3; UpdateTable
				// divides by the same factor.
				uw = uw * 156.834f;
			}
			if (isUW == true && uw >= 0f) {
				
				if (row + 1 <= dyna.NDYNALayerSoils) {
					dyna.DYNALayerUW [row] = uw;
					view.SaveView ();
				} else if (row + 1 > dyna.NDYNALayerSoils + 1) {
					table.data [row].elements [col].value = "";
				} else {
					j0 = row;
					gUW = uw;
				}
			} else {
				dynaS.txtMessage.text = "unit weight at [" + row.ToString () + "] is not acceptable";
				table.data [row].elements [col].value = "";
			}
		}
		
		if (col == 4) {
			// Poisson's ratio must be strictly positive and below 0.5, while velocity, unit weight
			// and damping accept zero.
			if (float.TryParse (newVal, out prat) == true && prat > 0f && prat < 0.5f) {
				if (row + 1 <= dyna.NDYNALayerSoils) {
					dyna.DYNALayerPRatio [row] = prat;
					view.SaveView ();
				} else if (row + 1 > dyna.NDYNALayerSoils + 1) {
					table.data [row].elements [col].value = "";
				} else {
					j0 = row;
					gPRatio = prat;
				}
			} else {
				dynaS.txtMessage.text = "Poisson's ratio at [" + row.ToString () + "] is not acceptable";
				table.data [row].elements [col].value = "";
			}
		}
		
		if (col == 5) {
			// Damping has no unit conversion and accepts zero.
			if (float.TryParse (newVal, out damp) == true && damp >= 0f) {
				if (row + 1 <= dyna.NDYNALayerSoils) {
					dyna.DYNALayerDamp [row] = damp;
					view.SaveView ();
				} else if (row + 1 > dyna.NDYNALayerSoils + 1) {
					table.data [row].elements [col].value = "";
				} else {
					j0 = row;
					gDamp = damp;
				}
			} else {
				dynaS.txtMessage.text = "Damping at [" + row.ToString () + "] is not acceptable";
				table.data [row].elements [col].value = "";
			}
		}
		
		if (col == 6) {
			// Input is trimmed and upper-cased, so c and d work too.
			string j = newVal.Trim().ToUpper();
			// Copy acts on an existing row or the one just past the end; delete on an existing row.
			if (row <= dyna.NDYNALayerSoils) {
				// C needs a layer above it (row > 0) to copy from. The copied values are appended
				// to the end of each list and also written into this row's cells.
				if (j == "C" && row > 0) {
					thick = dyna.DYNALayerThick[row-1];
					table.data[row].elements[1].value = thick.ToString();
					dyna.DYNALayerThick.Add (thick);
					
					vs = dyna.DYNALayerVs[row-1];
					table.data[row].elements[2].value = vs.ToString();
					dyna.DYNALayerVs.Add (vs);
					
					uw = dyna.DYNALayerUW[row-1];
					table.data[row].elements[3].value = uw.ToString();
					dyna.DYNALayerUW.Add(uw);
					
					prat = dyna.DYNALayerPRatio[row-1];
					table.data[row].elements[4].value = prat.ToString();
					dyna.DYNALayerPRatio.Add(prat);
					
					damp = dyna.DYNALayerDamp[row-1];
					table.data[row].elements[5].value = damp.ToString();
					dyna.DYNALayerDamp.Add(damp);
					
					// The layer count is raised to stay equal to the list lengths.
					dyna.NDYNALayerSoils++;
					
					dynaS.txtMessage.text = "total layered soil layers = " + dyna.NDYNALayerSoils.ToString ();
					
					// When pile sections exist, the pile entry at row-1 is appended too, so there
					// is still one pile section per layer.
					if (dyna.NDYNAPileSections > 0) {
						dyna.DYNAPileRx.Add (dyna.DYNAPileRx[row-1]);
						dyna.DYNAPileRz.Add (dyna.DYNAPileRz[row-1]);
						
						dyna.DYNAPileA.Add (dyna.DYNAPileA[row-1]);
						dyna.DYNAPileIx.Add (dyna.DYNAPileIx[row-1]);
						dyna.DYNAPileIz.Add (dyna.DYNAPileIz[row-1]);
						dyna.DYNAPileIy.Add (dyna.DYNAPileIy[row-1]);
						dyna.NDYNAPileSections++;
					}
				}
				
				// "D" removes this row, when it is a layer, from every layer list and, when piles
				// exist, from every pile list, keeping all lists the same length.
				if (j == "D" && row < dyna.NDYNALayerSoils) {
					dyna.DYNALayerThick.RemoveAt (row);
					dyna.DYNALayerVs.RemoveAt (row);
					dyna.DYNALayerUW.RemoveAt (row);
					dyna.DYNALayerPRatio.RemoveAt (row);
					dyna.DYNALayerDamp.RemoveAt (row);
					
					dyna.NDYNALayerSoils--;
					
					dynaS.txtMessage.text = "total layered soil layers = " + dyna.NDYNALayerSoils.ToString ();
					
					if (dyna.NDYNAPileSections > 0) {
						dyna.DYNAPileRx.RemoveAt (row);
						dyna.DYNAPileRz.RemoveAt (row);
						
						dyna.DYNAPileA.RemoveAt (row);
						dyna.DYNAPileIx.RemoveAt (row);
						dyna.DYNAPileIz.RemoveAt (row);
						dyna.DYNAPileIy.RemoveAt (row);
						dyna.NDYNAPileSections--;
					}
				}
				
				// The view is saved after any command input on a row up to NDYNALayerSoils, even
				// when nothing was copied or removed.
				view.SaveView ();
			}
		}

		// This commits the staged layer. j0 must be at or past the layer count, and every g value
		// must have passed its own check. With 2 layers, once the five cells of row 2 are filled
		// in any order, the last entry appends the layer and the count becomes 3. Command input
		// (col 6) never commits.
		if (col < 6 && j0 + 1 > dyna.NDYNALayerSoils
		    && gThick > 0f && gVs >= 0f && gUW >= 0f && gPRatio > 0f && gDamp >= 0f) {
			dyna.DYNALayerThick.Add (gThick);
			dyna.DYNALayerVs.Add (gVs);
			dyna.DYNALayerUW.Add (gUW);
			dyna.DYNALayerPRatio.Add (gPRatio);
			dyna.DYNALayerDamp.Add (gDamp);
			dyna.NDYNALayerSoils++;
			// Pile section lists are kept one-to-one with soil layers, so the new layer takes the
			// pile section of the layer above, as "C" does.
			if (dyna.NDYNAPileSections > 0) {
				// NDYNAPileSections-1 indexes the last existing section, read before the count is
				// raised.
				dyna.DYNAPileRx.Add (dyna.DYNAPileRx[dyna.NDYNAPileSections-1]);
				dyna.DYNAPileRz.Add (dyna.DYNAPileRz[dyna.NDYNAPileSections-1]);
				
				dyna.DYNAPileA.Add (dyna.DYNAPileA[dyna.NDYNAPileSections-1]);
				dyna.DYNAPileIx.Add (dyna.DYNAPileIx[dyna.NDYNAPileSections-1]);
				dyna.DYNAPileIz.Add (dyna.DYNAPileIz[dyna.NDYNAPileSections-1]);
				dyna.DYNAPileIy.Add (dyna.DYNAPileIy[dyna.NDYNAPileSections-1]);
				dyna.NDYNAPileSections++;
			}
			view.SaveView ();
			// Staging is reset so the next row starts empty.
			j0 = -1;
			gThick = 0;
			gVs = -1;
			gUW = -1;
			gPRatio = 0;
			gDamp = -1;
			
			dynaS.txtMessage.text = "total layered soil layers = " + dyna.NDYNALayerSoils.ToString ();
		}
		
		dynaS = null;
		dyna = null;
		view = null;
	}
	
	// update the table
	public void UpdateTable () {
		View view = GameObject.Find ("Main Camera").GetComponent<View>();
		DYNA dyna = GameObject.Find ("Main Camera").GetComponent<DYNA>();

		float th = 0, vs = 0, uw = 0, pr = 0, dp = 0;
		string sUnit = "(m)", vsUnit = "(m/s)", uwUnit = "kN/m^3)";
		
		if (view.isUnit == false) {
			sUnit = "(ft)";
			vsUnit = "(ft/s)";
			uwUnit = "kips/ft^3";
		}
		table.columns [1].headerValue = "Thickness \n " + sUnit;
		table.columns [2].headerValue = "Shear Wave\n Velocity " + vsUnit;
		table.columns [3].headerValue = "Unit Weight\n " + uwUnit;
		
		// Each row starts from the rejected defaults, so rows beyond the layer count show blank
		// cells.
		for (int row = 0; row < 150; row++) {
			th = 0;
			vs = -1;
			uw = -1;
			pr = 0;
			dp = -1;
			if (dyna.NDYNALayerSoils > 0 && row < dyna.NDYNALayerSoils) {
				th = dyna.DYNALayerThick [row];
				vs = dyna.DYNALayerVs [row];
				uw = dyna.DYNALayerUW [row];
				pr = dyna.DYNALayerPRatio [row];
				dp = dyna.DYNALayerDamp [row];
			}
			// Conversion also runs on the defaults but keeps their sign: -1 becomes -3.28 for
			// velocity and stays negative for unit weight, so both still show blank.
			if (view.isUnit == false) {
				th = th * 3.28f;
				vs = vs * 3.28f;
				uw = uw / 156.834f;
			}
			// The staged row is skipped; otherwise the per-frame refresh would blank the values
			// being typed into it.
			if (j0 != row) {
				for (int col = 1; col < 7; col++) {
					
					switch (col) {
					case 1:
						if (th > 0f) {
							table.data [row].elements [col].value = th.ToString();
						} else {
							table.data [row].elements [col].value = "";
						}
						break;
					case 2:
						if (vs >= 0f) {
							table.data [row].elements [col].value = vs.ToString();
						} else {
							table.data [row].elements [col].value = "";
						}
						break;
					case 3:
						if (uw >= 0f) {
							table.data [row].elements [col].value = uw.ToString();
						} else {
							table.data [row].elements [col].value = "";
						}
						break;
					case 4:
						if (pr > 0f) {
							table.data [row].elements [col].value = pr.ToString();
						} else {
							table.data [row].elements [col].value = "";
						}
						break;
					case 5:
						if (dp >= 0f) {
							table.data [row].elements [col].value = dp.ToString();
						} else {
							table.data [row].elements [col].value = "";
						}
						break;
					// Column 6 is cleared on each refresh, so a typed C or D does not stay in the
					// cell.
					default:
						table.data [row].elements [col].value = "";
						break;
					}
				}
			}	
		}
		
		dyna = null;
		view = null;
	}
}
