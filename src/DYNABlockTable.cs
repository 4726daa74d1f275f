/*
 * Shows the dynamic-analysis blocks in a fixed 200-row table and lets the user mark each block as
 * an opening. Start builds the columns and blank rows once through init0. After that, Update calls
 * UpdateTable on every frame while DYNA's block panel is active. UpdateTable asks DYNA to refresh
 * its blocks, then rewrites every cell from DYNA and View on the Main Camera. The only edit path
 * is OnInputFieldChange, which writes Y or N into DYNA.DYNAOpen and saves the view.
 */
using UnityEngine;

using SLS.Widgets.Table;
using Datum = SLS.Widgets.Table.Datum;

public class DYNABlockTable : MonoBehaviour {

	// Data Table
	public Table table;

	void Start () {
		init0 ();
	}

	void Update () {
		// The component is looked up again on every frame rather than cached, and the table is
		// rewritten only while the block panel is shown.
		DYNA dyna = GameObject.Find ("Main Camera").GetComponent<DYNA> ();
		if (dyna.dynaBlockPanel.activeSelf == true) {
			UpdateTable ();
		}
	}

	// initialize the table
	void init0 () {
		// Headers get mm or in from View.isUnit at start-up; UpdateTable rewrites the six
		// coordinate headers on each refresh, so a later unit switch shows up.
		View view = GameObject.Find ("Main Camera").GetComponent<View>();
		string sUnit = "(mm)";
		if (view.isUnit == false) {
			sUnit = "(in)";
		}
		table = GetComponent<Table>();
		table.ResetTable ();

		Column c;
		
		// Table Column Headers
		c = table.AddTextColumn ("(Block) #", null, 50f, 80f);
		c.horAlignment = Column.HorAlignment.CENTER;

		// Column 1 has a blank header; UpdateTable writes the prefix PL- into it on every row, so
		// it sits just before the number in column 2.
		c = table.AddTextColumn ("  ", null, 50f, 80f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		c = table.AddTextColumn ("Block #", null, 50f, 100f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		c = table.AddTextColumn ("Xi "+sUnit, null, 50f, 210f);
		c.horAlignment = Column.HorAlignment.CENTER;

		c = table.AddTextColumn ("Yi "+sUnit, null, 50f, 210f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		c = table.AddTextColumn ("Zi "+sUnit, null, 50f, 210f);
		c.horAlignment = Column.HorAlignment.CENTER;
	
		c = table.AddTextColumn ("Dxi "+sUnit, null, 50f, 210f);
		c.horAlignment = Column.HorAlignment.CENTER;

		c = table.AddTextColumn ("Dyi "+sUnit, null, 50f, 210f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		c = table.AddTextColumn ("Dzi "+sUnit, null, 50f, 210f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		// Column 9 is the only editable column, and its index is the one OnInputFieldChange checks
		// for.
		c = table.AddInputColumn (OnInputFieldChange, " Opening ? ", null, 50f, 100f);
		c.horAlignment = Column.HorAlignment.CENTER;
		
		table.Initialize ();

		Datum d;

		// Each row's uid is its index as text, which OnInputFieldChange parses back to find the
		// row; UpdateTable loops over the same 200 rows, so that count caps the blocks shown.
		for( int i = 0; i < 200; i++ )
		{
			
			// Body Rows
			d = Datum.Body( i.ToString () );
			// Each row gets ten elements, one per column: the 1-based row number, then nine empty
			// cells.
			d.elements.Add( (i+1).ToString () );
			d.elements.Add( "" );
			d.elements.Add( "" );
			d.elements.Add( "" );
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

		// The uid was set in init0 to the row index, so row 0 is the first block.
		row = int.Parse (d.uid.ToString ());
		int col = int.Parse (c.idx.ToString ());

		string j;
		if (col == 9) {
			j = newVal.Trim ().ToUpper ();
			// Input is trimmed and upper-cased, so " y " is taken as Y.
			if (j == "Y" | j == "N") {
				// Only rows that hold a block are stored. A valid Y or N on an empty row is left
				// in the cell until UpdateTable blanks it.
				if (row + 1 <= dyna.NDYNABlocks) {
					dyna.DYNAOpen [row] = j;
					view.SaveView ();
				}
			} else {
				// Any other text is replaced with N in the cell only, and DYNA.DYNAOpen is left
				// unchanged; the next refresh shows the stored value again.
				table.data [row].elements [9].value = "N";
			}
		}
		
		dyna = null;
		view = null;
	}

	// update the table
	public void UpdateTable () {
		View view = GameObject.Find ("Main Camera").GetComponent<View>();
		DYNA dyna = GameObject.Find ("Main Camera").GetComponent<DYNA>();
		// DYNA rebuilds its block data here, before the rows below read it.
		dyna.UpdateDYNABlock ();

		float fx = 0, fy = 0, fz = 0, fdx = 0, fdy = 0, fdz = 0;
		int i = 0;
		string sUnit = "(mm)";
		
		if(view.isUnit == false) {
			sUnit = "(in)";
		}
		table.columns [3].headerValue = "Xi " + sUnit;
		table.columns [4].headerValue = "Yi " + sUnit;
		table.columns [5].headerValue = "Zi " + sUnit;
		table.columns [6].headerValue = "Dxi " + sUnit;
		table.columns [7].headerValue = "Dyi " + sUnit;
		table.columns [8].headerValue = "Dzi " + sUnit;

		// All 200 rows are rewritten each time. Rows past NDYNABlocks keep i at 0 and get blank
		// cells.
		for (int row = 0; row < 200; row++) {
			i = 0;
			if (dyna.NDYNABlocks > 0 && row < dyna.NDYNABlocks) {
				i = dyna.iDYNABlock [row];
				// iDYNABlock gives the block number, and its position in View.PLID is the index
				// that GetBlockDimens takes.
				dyna.GetBlockDimens (view.PLID.IndexOf (i), out fx, out fy, out fz, out fdx, out fdy, out fdz);
				// Values are divided by 25.4 for inches, so 254 mm shows as 10.
				if(view.isUnit == false) {
					fx /= 25.4f;
					fy /= 25.4f;
					fz /= 25.4f;
					fdx /= 25.4f;
					fdy /= 25.4f;
					fdz /= 25.4f;
				}
			}
			

			for (int col = 1; col < 10; col++) {

				switch (col) {
				case 1:
					// PL- is written on every row, including empty ones.
					table.data [row].elements [col].value = "PL-";
					break;
				case 2:
					// A block number of 0 or less leaves the rest of the row blank.
					if (i > 0) {
						table.data [row].elements [col].value = i.ToString ();
					} else {
						table.data [row].elements [col].value = "";
					}
					break;
				case 3:
					if (i > 0) {
						table.data [row].elements [col].value = fx.ToString ();
					} else {
						table.data [row].elements [col].value = "";
					}
					break;
				case 4:
					if (i > 0) {
						table.data [row].elements [col].value = fy.ToString ();
					} else {
						table.data [row].elements [col].value = "";
					}
					break;
				case 5:
					if (i > 0) {
						table.data [row].elements [col].value = fz.ToString ();
					} else {
						table.data [row].elements [col].value = "";
					}
					break;
				case 6:
					if (i > 0) {
						table.data [row].elements [col].value = fdx.ToString ();
					} else {
						table.data [row].elements [col].value = "";
					}
					break;
				case 7:
					if (i > 0) {
						table.data [row].elements [col].value = fdy.ToString ();
					} else {
						table.data [row].elements [col].value = "";
					}
					break;
				case 8:
					if (i > 0) {
						table.data [row].elements [col].value = fdz.ToString ();
					} else {
						table.data [row].elements [col].value = "";
					}
					break;
				default:
					if (i > 0) {
						table.data [row].elements [col].value = dyna.DYNAOpen [row];
					} else {
						table.data [row].elements [col].value = "";
					}
					break;
				}
			}
		}

		dyna = null;
		view = null;
	}

}
