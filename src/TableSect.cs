/*
 * Shows the cross-section library as an editable grid with one row per slot up to View.NSSize0,
 * and keeps it in step with parallel per-section arrays on the View component of "Main Camera".
 * Start builds the columns and blank rows once; every frame while the section panel is open,
 * UpdateTable rewrites each cell from View, showing inches and lb/ft when View.isUnit is false.
 * OnInputFieldChange checks each edit by column, stores it in View in millimetres and kg/m, saves,
 * and redraws the members that use the section. The row at index NSections is the pending new
 * section, and it is committed by incrementing NSections once all its fields are valid. An import
 * flag of "Y" fills a row from Commons catalog lookups chosen by the three dropdowns.
 */
using UnityEngine;
using UnityEngine.UI;
using SLS.Widgets.Table;

public class TableSect : MonoBehaviour
{
	public Table table;
	/// <summary>
	/// Status line; each edit clears it, and it shows the new section count after a commit.
	/// </summary>
	public InputField message0;
	public Dropdown listShape;
	public Dropdown listNation;
	public Dropdown listDesignation;
	/// <summary>
	/// Catalog values from the last FindDBTWMass call, in catalog units; the import branch converts
	/// them only for nation index 0.
	/// </summary>
	public float d8;
	public float b8;
	public float t8;
	public float w8;
	public float mass8;
	public float k8;
	public float k18;
	/// <summary>
	/// Per-row import flag ("Y"/"N") shown in column 13; it lives only here, not in View, so
	/// SaveView does not store it.
	/// </summary>
	string[] strRolled = new string[View.NSSize0];
	/// <summary>
	/// Designation text picked in listDesignation, captured by FindDBTWMass and used as the
	/// imported shape name.
	/// </summary>
	public string strW = "";
	// Use this for initialization
	void Start()
	{
		init0();
	}

	// Update is called once per frame
	void Update()
	{
		// The refresh runs only while the section panel is visible, so the per-frame rewrite costs
		// nothing when it is hidden.
		if (GameObject.Find("Main Camera").GetComponent<View>().sectPanel.activeSelf)
		{
			UpdateTable();
		}
	}
	/// <summary>
	/// Column order sets the index of each cell: OnInputFieldChange dispatches on c.idx and
	/// UpdateTable writes elements[col] using the same numbers, so inserting or reordering a column
	/// means changing both. Columns 0, 5, 14 and 15 are text columns and are derived, not edited.
	/// </summary>
	void init0()
	{
		table = GetComponent<Table>();
		table.ResetTable();
		table.AddTextColumn("(Section) #", null, 50f, 100f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "Type", null, 50f, 80f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "Nation", null, 50f, 80f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "Shape", null, 50f, 250f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "Material \nType", null, 50f, 100f).horAlignment = Column.HorAlignment.CENTER;
		table.AddTextColumn("Material \nTag", null, 50f, 150f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "d \n (mm)", null, 50f, 120f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "b \n (mm)", null, 50f, 120f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "t \n (mm)", null, 50f, 120f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "w \n (mm)", null, 50f, 120f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "k \n (mm)", null, 50f, 100f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "k1 \n (mm)", null, 50f, 100f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "mass \n (kg/m)", null, 50f, 120f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "Import ?", null, 50f, 120f).horAlignment = Column.HorAlignment.CENTER;
		table.AddTextColumn("Total Length\n (m)", null, 50f, 250f).horAlignment = Column.HorAlignment.CENTER;
		table.AddTextColumn("Total Mass\n (ton)", null, 50f, 380f).horAlignment = Column.HorAlignment.CENTER;
		table.Initialize();
		// Each row's uid is its zero-based index as a string; OnInputFieldChange parses it back to
		// find the section slot.
		for (int i = 0; i < View.NSSize0; i++)
		{
			Datum row = Datum.Body(i.ToString());
			// For each element in a row, add the column values
			row.elements.Add((i + 1).ToString());
			row.elements.Add("");
			row.elements.Add("");
			row.elements.Add("");
			row.elements.Add("");
			row.elements.Add("");
			row.elements.Add("");
			row.elements.Add("");
			row.elements.Add("");
			row.elements.Add("");
			row.elements.Add("");
			row.elements.Add("");
			row.elements.Add("");
			strRolled[i] = "N";
			row.elements.Add("N");
			row.elements.Add("");
			row.elements.Add("");

			// Add the row to the table
			table.data.Add(row, true);
			row = null;
		}
		// Rendering starts only after every row has been added.
		table.StartRenderEngine();
	}
	void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
	{
		int si;
		int ei;
		View View1;
		Commons Commons1;
		View1 = GameObject.Find("Main Camera").GetComponent<View>();
		Commons1 = GameObject.Find("Main Camera").GetComponent<Commons>();
		message0.text = "";
		// si is the zero-based section slot, and the displayed row number and the member section
		// number are si + 1.
		si = int.Parse(d.uid.ToString());
		ei = int.Parse(c.idx.ToString());

		// Any edit to a section referenced by a locked member is refused. While the panel is open,
		// the next UpdateTable pass rewrites the cell from View, so the typed value does not stay.
		if (CheckjSectionLocked(si))
		{
			View1.txtAlert.text = "the section is used for locked members, you couldn't modify it";
			View1.AlertPanel.SetActive(true);
			Commons1 = null;
			View1 = null;
			return;
		}
		// Type column. An empty value raises an alert, and a value that isAccShape rejects is
		// ignored without one. For a committed section the new type is kept only if the current d,
		// b, t and w satisfy CheckDBTW for it. A pending row takes the type directly.
		if (ei == 1)
		{
			if (newVal != "")
			{
				if (isAccShape(newVal.Trim().ToUpper()))
				{
					if (si < View1.NSections)
					{
						string currValue = View1.SType[si];
						string newValue = newVal.Trim().ToUpper();
						if (newValue != currValue)
						{
							if (CheckDBTW(newValue, View1.ds[si].Value, View1.bs[si].Value, View1.ts[si].Value, View1.ws[si].Value))
							{
								View1.SType[si] = newValue;
								// Nation "S" skips the standard-shape check in Commons; every
								// other nation is checked against its catalog whenever type,
								// nation or shape changes.
								if (View1.SNation[si] != "S")
								{
									Commons1.CheckStdShape(View1.SType[si], View1.SNation[si], View1.SShape[si]);
								}
								View1.SaveView();
								DrawjSection(si);
							}
							else
							{
								View1.txtAlert.text = "please make sure d, b, t, w acceptable, then, change the type";
								View1.AlertPanel.SetActive(true);
							}
						}
					}
					else
					{
						View1.SType[si] = newVal.Trim().ToUpper();
					}
				}
			}
			else
			{
				View1.txtAlert.text = "Type[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		if (ei == 2)
		{
			if (newVal != "")
			{
				if (isAccNation(newVal.Trim().ToUpper()))
				{
					// The stored nation is upper-cased but, unlike the check above, not trimmed.
					View1.SNation[si] = newVal.ToUpper();
					if (si < View1.NSections)
					{
						if (View1.SNation[si] != "S")
						{
							Commons1.CheckStdShape(View1.SType[si], View1.SNation[si], View1.SShape[si]);
						}
						View1.SaveView();
					}
				}
			}
			else
			{
				View1.txtAlert.text = "Nation[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		if (ei == 3)
		{
			if (newVal != "")
			{
				// Shape accepts any non-empty text; only Commons.CheckStdShape reviews it, and
				// only for non-"S" nations.
				View1.SShape[si] = newVal.ToUpper();
				if (si < View1.NSections)
				{
					if (View1.SNation[si] != "S")
					{
						Commons1.CheckStdShape(View1.SType[si], View1.SNation[si], View1.SShape[si]);
					}
					View1.SaveView();
				}
			}
			else
			{
				View1.txtAlert.text = "Shape[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		// Material type is a 1-based index into View.MatTag; for example, 2 selects MatTag[1]. The
		// tag cell is updated right away.
		if (ei == 4)
		{
			int newID;
			if (int.TryParse(newVal, out newID))
			{
				if (newID > 0 && newID <= View1.NMats)
				{
					View1.MatType[si] = newID;
					if (si < View1.NSections)
					{
						View1.SaveView();
					}
					table.data[si].elements[5].value = View1.MatTag[newID - 1];
				}
				else
				{
					View1.txtAlert.text = "Mat. Type[" + (si + 1).ToString() + "] is not acceptable";
					View1.AlertPanel.SetActive(true);
				}
			}
			else
			{
				View1.txtAlert.text = "Mat. Type[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		// Dimension columns 6–11 share one pattern: parse, convert inches to millimetres when
		// imperial (2 in becomes 50.8 mm), validate, store, then save and redraw only for
		// committed sections. d must be strictly positive, while the others accept zero, subject
		// to the type-specific Check method.
		if (ei == 6)
		{
			float newvalue;
			// If parsing fails, newvalue is 0, so the later check still fails even after scaling.
			bool ok = float.TryParse(newVal, out newvalue);
			if (!View1.isUnit)
			{
				newvalue = newvalue * 25.4f;
			}
			if (ok && newvalue > 0)
			{
				View1.ds[si] = newvalue;
				if (si < View1.NSections)
				{
					View1.SaveView();
					DrawjSection(si);
				}
			}
			else
			{
				View1.txtAlert.text = "d[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		if (ei == 7)
		{
			float newvalue;
			bool ok = float.TryParse(newVal, out newvalue);
			if (!View1.isUnit)
			{
				newvalue = newvalue * 25.4f;
			}
			if (ok && newvalue >= 0)
			{
				// b must be positive for every type except CY and P; see CheckB.
				if (CheckB(View1.SType[si], newvalue))
				{
					View1.bs[si] = newvalue;
					if (si < View1.NSections)
					{
						View1.SaveView();
						DrawjSection(si);
					}
				}
				else
				{
					View1.txtAlert.text = "b[" + (si + 1).ToString() + "] is not acceptable";
					View1.AlertPanel.SetActive(true);
				}
			}
			else
			{
				View1.txtAlert.text = "b[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		if (ei == 8)
		{
			float newvalue;
			bool ok = float.TryParse(newVal, out newvalue);
			if (!View1.isUnit)
			{
				newvalue = newvalue * 25.4f;
			}
			if (ok && newvalue >= 0)
			{
				// t may be zero only for R and CY; see CheckT.
				if (CheckT(View1.SType[si], newvalue))
				{
					View1.ts[si] = newvalue;
					if (si < View1.NSections)
					{
						View1.SaveView();
						DrawjSection(si);
					}
				}
				else
				{
					View1.txtAlert.text = "t[" + (si + 1).ToString() + "] is not acceptable";
					View1.AlertPanel.SetActive(true);
				}
			}
			else
			{
				View1.txtAlert.text = "t[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		if (ei == 9)
		{
			float newvalue;
			bool ok = float.TryParse(newVal, out newvalue);
			if (!View1.isUnit)
			{
				newvalue = newvalue * 25.4f;
			}
			if (ok && newvalue >= 0)
			{
				// w must be positive only for W, WT, 2L and C; see CheckW.
				if (CheckW(View1.SType[si], newvalue))
				{
					View1.ws[si] = newvalue;
					if (si < View1.NSections)
					{
						View1.SaveView();
						DrawjSection(si);
					}
				}
				else
				{
					View1.txtAlert.text = "w[" + (si + 1).ToString() + "] is not acceptable";
					View1.AlertPanel.SetActive(true);
				}
			}
			else
			{
				View1.txtAlert.text = "w[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		if (ei == 10)
		{
			float newvalue;
			bool ok = float.TryParse(newVal, out newvalue);
			if (!View1.isUnit)
			{
				newvalue = newvalue * 25.4f;
			}
			if (ok && newvalue >= 0)
			{
				// k must be positive for W and C, and may be zero for other types.
				if (CheckK(View1.SType[si], newvalue))
				{
					View1.Ks[si] = newvalue;
					if (si < View1.NSections)
					{
						View1.SaveView();
						DrawjSection(si);
					}
				}
				else
				{
					View1.txtAlert.text = "K[" + (si + 1).ToString() + "] is not acceptable";
					View1.AlertPanel.SetActive(true);
				}
			}
			else
			{
				View1.txtAlert.text = "K[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		if (ei == 11)
		{
			float newvalue;
			bool ok = float.TryParse(newVal, out newvalue);
			if (!View1.isUnit)
			{
				newvalue = newvalue * 25.4f;
			}
			if (ok && newvalue >= 0)
			{
				// k1 must be positive only for W.
				if (CheckK1(View1.SType[si], newvalue))
				{
					View1.K1s[si] = newvalue;
					if (si < View1.NSections)
					{
						View1.SaveView();
						DrawjSection(si);
					}
				}
				else
				{
					View1.txtAlert.text = "K1[" + (si + 1).ToString() + "] is not acceptable";
					View1.AlertPanel.SetActive(true);
				}
			}
			else
			{
				View1.txtAlert.text = "K1[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		// Mass is converted from lb/ft to kg/m with the factor 1.488 (10 lb/ft becomes 14.88 kg/m)
		// and may be zero.
		if (ei == 12)
		{
			float newvalue;
			bool ok = float.TryParse(newVal, out newvalue);
			if (!View1.isUnit)
			{
				newvalue = newvalue * 1.488f;
			}
			if (ok && newvalue >= 0)
			{
				View1.mass[si] = newvalue;
				if (si < View1.NSections)
				{
					View1.SaveView();
					DrawjSection(si);
				}
			}
			else
			{
				View1.txtAlert.text = "mass[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		// Import flag. "N" only records the flag. "Y" loads the dropdown selection from the
		// catalog and overwrites type, shape, nation and all dimensions of this slot.
		if (ei == 13)
		{
			string strRolled1 = newVal.Trim().ToUpper();
			if (isAccRolled(strRolled1))
			{
				strRolled[si] = strRolled1;
				if (strRolled1 == "Y")
				{
					FindDBTWMass();
					string strT1 = "";
					// The shape dropdown's index maps to a type code, and the mapping depends on
					// the nation. For nation index 2, indices 0–4 map to W, C, WT, HSS and L. For
					// the other nations, 0–3 are W, 4–5 are C, 6 is WT, 7 is HSS and 8 is L. Any
					// index not listed becomes P.
					if (listNation.value != 2)
					{
						switch (listShape.value)
						{
							case 0:
								strT1 = "W";
								break;
							case 1:
								strT1 = "W";
								break;
							case 2:
								strT1 = "W";
								break;
							case 3:
								strT1 = "W";
								break;
							case 4:
								strT1 = "C";
								break;
							case 5:
								strT1 = "C";
								break;
							case 6:
								strT1 = "WT";
								break;
							case 7:
								strT1 = "HSS";
								break;
							case 8:
								strT1 = "L";
								break;
							default:
								strT1 = "P";
								break;
						}
					}
					else
					{
						switch (listShape.value)
						{
							case 0:
								strT1 = "W";
								break;
							case 1:
								strT1 = "C";
								break;
							case 2:
								strT1 = "WT";
								break;
							case 3:
								strT1 = "HSS";
								break;
							case 4:
								strT1 = "L";
								break;
							default:
								strT1 = "P";
								break;
						}
					}
					View1.SType[si] = strT1;
					if (strT1 == "P")
					{
						if (listNation.value != 2)
						{
							// For pipes outside nation index 2, the first three characters of the
							// designation are replaced by "PIP", so "ABC10" becomes "PIP10". The
							// designation therefore needs at least three characters.
							View1.SShape[si] = "PIP" + strW.Substring(3, strW.Length - 3);
						}
						else
						{
							View1.SShape[si] = strW;
						}
					}
					else
					{
						View1.SShape[si] = strW;
					}
					// Nation index 0 is stored as "A", and its catalog values are converted from
					// inches to mm and from lb/ft to kg/m. "C" and "H" values are copied
					// unchanged, as they are taken to be metric already.
					if (listNation.value == 0)
					{
						View1.SNation[si] = "A";
						View1.ds[si] = d8 * 25.4f;
						View1.bs[si] = b8 * 25.4f;
						View1.ts[si] = t8 * 25.4f;
						View1.ws[si] = w8 * 25.4f;
						View1.mass[si] = mass8 * 1.488f;
						View1.Ks[si] = k8 * 25.4f;
						View1.K1s[si] = k18 * 25.4f;
					}
					else if (listNation.value == 1)
					{
						View1.SNation[si] = "C";
						View1.ds[si] = d8;
						View1.bs[si] = b8;
						View1.ts[si] = t8;
						View1.ws[si] = w8;
						View1.mass[si] = mass8;
						View1.Ks[si] = k8;
						View1.K1s[si] = k18;
					}
					else
					{
						View1.SNation[si] = "H";
						View1.ds[si] = d8;
						View1.bs[si] = b8;
						View1.ts[si] = t8;
						View1.ws[si] = w8;
						View1.mass[si] = mass8;
						View1.Ks[si] = k8;
						View1.K1s[si] = k18;
					}
					// Only committed sections have members to redraw. A pending row is instead
					// checked for commit below.
					if (si < View1.NSections)
					{
						DrawjSection(si);
					}
				}
			}
		}
		// After every edit, the pending row at NSections is tested. For example, with NSections =
		// 3, slot 3 (row 4) is checked, and once it has a type, shape, nation, material, non-null
		// d/b/t/w and non-negative mass, k and k1, it is validated for its type and committed.
		if (
			(View1.SType[View1.NSections] != "") && (View1.SShape[View1.NSections] != "") && (View1.SNation[View1.NSections] != "") &&
			(View1.MatType[View1.NSections] > 0) &&
			(View1.ds[View1.NSections] != null) && (View1.bs[View1.NSections] != null) && (View1.ts[View1.NSections] != null) && (View1.ws[View1.NSections] != null) &&
			(View1.mass[View1.NSections] >= 0) &&
			(View1.Ks[View1.NSections] >= 0) && (View1.K1s[View1.NSections] >= 0)
		   )
		{
			if (
				CheckDBTW(View1.SType[View1.NSections], View1.ds[View1.NSections].Value, View1.bs[View1.NSections].Value, View1.ts[View1.NSections].Value, View1.ws[View1.NSections].Value)
			   )
			{
				if (View1.SNation[View1.NSections] != "S")
				{
					Commons1.CheckStdShape(View1.SType[View1.NSections], View1.SNation[View1.NSections], View1.SShape[View1.NSections]);
				}
				// NSections is increased before SaveView so that the saved count includes the new
				// section; slot NSections + 1 then becomes the pending row.
				View1.NSections = View1.NSections + 1;
				View1.SaveView();
				message0.text = "Number of sections = " + View1.NSections.ToString();
			}
			else
			{
				View1.txtAlert.text = "d, b, t, w[" + (si + 1).ToString() + "] is not acceptable";
				View1.AlertPanel.SetActive(true);
			}
		}
		Commons1 = null;
		View1 = null;
	}
	/// <summary>
	/// Rewrites headers and columns 1–15 of every row from View; column 0 keeps its fixed row
	/// number. Stored values are always metric, and imperial display divides by 25.4 and rounds to
	/// three decimals (100 mm shows as 3.937). Mass is divided by 1.488 and rounded to two
	/// decimals.
	/// </summary>
	void UpdateTable()
	{
		View View1;
		View1 = GameObject.Find("Main Camera").GetComponent<View>();
		if (View1.isUnit)
		{
			table.columns[6].headerValue = "d \n (mm)";
			table.columns[7].headerValue = "b \n (mm)";
			table.columns[8].headerValue = "t \n (mm)";
			table.columns[9].headerValue = "w \n (mm)";
			table.columns[10].headerValue = "k \n (mm)";
			table.columns[11].headerValue = "k1 \n (mm)";
			table.columns[12].headerValue = "mass \n (kg/m)";
			table.columns[14].headerValue = "Total Length \n (m)";
		}
		else
		{
			table.columns[6].headerValue = "d \n (in.)";
			table.columns[7].headerValue = "b \n (in.)";
			table.columns[8].headerValue = "t \n (in.)";
			table.columns[9].headerValue = "w \n (in.)";
			table.columns[10].headerValue = "k \n (in.)";
			table.columns[11].headerValue = "k1 \n (in.)";
			table.columns[12].headerValue = "mass \n (lb/ft)";
			table.columns[14].headerValue = "Total Length \n (ft.)";
		}
		float meter2foot = 1;
		float tonval = 0;
		for (int si = 0; si < View.NSSize0; si++)
		{
			for (int col = 1; col < 16; col++)
			{
				switch (col)
				{
					case 1:
						if (View1.SType[si] != "")
						{
							table.data[si].elements[col].value = View1.SType[si];
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 2:
						if (View1.SNation[si] != "")
						{
							table.data[si].elements[col].value = View1.SNation[si];
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 3:
						if (View1.SShape[si] != "")
						{
							table.data[si].elements[col].value = View1.SShape[si];
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 4:
						// A MatType of 0 or less counts as unset and leaves both material cells
						// blank.
						if (View1.MatType[si] > 0)
						{
							table.data[si].elements[col].value = View1.MatType[si].ToString();
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 5:
						if (View1.MatType[si] > 0)
						{
							table.data[si].elements[col].value = View1.MatTag[View1.MatType[si] - 1];
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 6:
						if (View1.ds[si] != null)
						{
							string strval;
							if (View1.isUnit)
							{
								strval = View1.ds[si].Value.ToString();
							}
							else
							{
								strval = (Mathf.Round(View1.ds[si].Value / 25.4f * 1000f) / 1000f).ToString();
							}
							table.data[si].elements[col].value = strval;
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 7:
						if (View1.bs[si] != null)
						{
							string strval;
							if (View1.isUnit)
							{
								strval = View1.bs[si].Value.ToString();
							}
							else
							{
								strval = (Mathf.Round(View1.bs[si].Value / 25.4f * 1000f) / 1000f).ToString();
							}
							table.data[si].elements[col].value = strval;
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 8:
						if (View1.ts[si] != null)
						{
							string strval;
							if (View1.isUnit)
							{
								strval = View1.ts[si].Value.ToString();
							}
							else
							{
								strval = (Mathf.Round(View1.ts[si].Value / 25.4f * 1000f) / 1000f).ToString();
							}
							table.data[si].elements[col].value = strval;
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 9:
						if (View1.ws[si] != null)
						{
							string strval;
							if (View1.isUnit)
							{
								strval = View1.ws[si].Value.ToString();
							}
							else
							{
								strval = (Mathf.Round(View1.ws[si].Value / 25.4f * 1000f) / 1000f).ToString();
							}
							table.data[si].elements[col].value = strval;
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 10:
						// A negative k, k1 or mass counts as unset and is shown blank.
						if (View1.Ks[si] >= 0)
						{
							string strval;
							if (View1.isUnit)
							{
								strval = View1.Ks[si].ToString();
							}
							else
							{
								strval = (Mathf.Round(View1.Ks[si] / 25.4f * 1000f) / 1000f).ToString();
							}
							table.data[si].elements[col].value = strval;
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 11:
						if (View1.K1s[si] >= 0)
						{
							string strval;
							if (View1.isUnit)
							{
								strval = View1.K1s[si].ToString();
							}
							else
							{
								strval = (Mathf.Round(View1.K1s[si] / 25.4f * 1000f) / 1000f).ToString();
							}
							table.data[si].elements[col].value = strval;
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 12:
						if (View1.mass[si] >= 0)
						{
							string strval;
							if (View1.isUnit)
							{
								strval = View1.mass[si].ToString();
							}
							else
							{
								strval = (Mathf.Round(View1.mass[si] / 1.488f * 100f) / 100f).ToString();
							}
							table.data[si].elements[col].value = strval;
						}
						else
						{
							table.data[si].elements[col].value = "";
						}
						break;
					case 13:
						table.data[si].elements[col].value = strRolled[si];
						break;
					case 14:
						// Member section numbers are 1-based, hence si + 1.
						table.data[si].elements[col].value = GetSectionLength(si + 1).ToString();
						break;
					// Column 15 holds total mass in tons: length × kg/m ÷ 1000, rounded to 0.1. In
					// imperial mode the length comes back in feet, and 0.305 turns it back into
					// metres. For example, 12 m × 50 kg/m gives 0.6.
					default:
						if (!View1.isUnit)
						{
							meter2foot = 0.305f;
						}
						tonval = Mathf.Round(GetSectionLength(si + 1) * meter2foot * View1.mass[si] / 1000 * 10f) / 10f;
						table.data[si].elements[col].value = tonval.ToString();
						break;
				}
			}
		}
		View1 = null;
	}
	/// <summary>
	/// Accepted type codes. The Check methods below handle each of them.
	/// </summary>
	bool isAccShape(string str1)
	{
		if (str1 == "W" || str1 == "WT" || str1 == "C" || str1 == "CY" || str1 == "R" || str1 == "L" || str1 == "2L" || str1 == "HSS" || str1 == "Z" || str1 == "P")
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	bool isAccNation(string str1)
	{
		if (str1 == "A" || str1 == "C" || str1 == "H" || str1 == "S")
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	bool isAccRolled(string str1)
	{
		if (str1 == "Y" || str1 == "N")
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	/// <summary>
	/// Reads the three dropdowns and fills d8, b8, t8, w8, k8, k18 and mass8 from Commons. Nation
	/// index 0 is "A", 1 is "C" and any other is "H". GetDBTW takes the designation's 1-based
	/// position, while the k, k1 and mass lookups take its text.
	/// </summary>
	void FindDBTWMass()
	{
		string str2 = "";
		string str3 = "";
		int curralue;
		Commons Commons1;
		Commons1 = GameObject.Find("Main Camera").GetComponent<Commons>();
		curralue = listDesignation.value;
		str2 = listShape.options[listShape.value].text.Trim().ToUpper();
		strW = listDesignation.options[listDesignation.value].text.Trim().ToUpper();
		if (listNation.value == 0)
		{
			str3 = "A";
		}
		else
		{
			if (listNation.value == 1)
			{
				str3 = "C";
			}
			else
			{
				str3 = "H";
			}
		}
		Commons1.GetDBTW(str2, str3, curralue + 1, out d8, out b8, out t8, out w8);
		Commons1.GetK(str2, str3, strW, out k8);
		Commons1.GetK1(str2, str3, strW, out k18);
		Commons1.GetMass(str2, str3, strW, out mass8);
	}
	/// <summary>
	/// Redraws every unlocked member whose section number is j + 1, then every unlocked hole on
	/// those members. Like CheckjSectionLocked, it treats the first NLockMembers or NLockHoles
	/// entries as locked, so the scans start there. A hole that no longer fits its member raises an
	/// alert but is still drawn.
	/// </summary>
	void DrawjSection(int j)
	{
		View View1;
		DrawObject DrawObject1;
		GetPoints GetPoints1;
		View1 = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		GetPoints1 = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		if ((View1.NMembers > 0) && (View1.NMembers > View1.NLockMembers))
		{
			for (int im = View1.NLockMembers; im < View1.NMembers; im++)
			{
				if (j + 1 == View1.MSection[im])
				{
					GetPoints1.GetMXYZ(View1.MemID[im]);
					DrawObject1.DrawMember(View1.MemID[im]);
					DrawObject1.DrawGridline(View1.MemID[im]);

					if ((View1.NHoles > 0) && (View1.NHoles > View1.NLockHoles))
					{
						for (int ih = View1.NLockHoles; ih < View1.NHoles; ih++)
						{
							if (View1.HoleMP[ih] == View1.MemID[im])
							{
								int hw = View1.HoleFW[ih];
								float hx = View1.HoleX[ih];
								float hz = View1.HoleZ[ih];
								if (GameObject.Find("Main Camera").GetComponent<Commons>().CheckHoleOutOfMember(hw, hx, hz, View1.MemID[im]))
								{
									View1.txtAlert.text = "Some Holes outside the member, please delete them.";
									View1.AlertPanel.SetActive(true);
								}
								GetPoints1.GetHoleXYZ(View1.HoleID[ih]);
								DrawObject1.DrawHole(View1.HoleID[ih]);
							}
						}
					}
				}
			}
		}
		View1 = null;
		DrawObject1 = null;
		GetPoints1 = null;
	}
	/// <summary>
	/// Reports whether the given dimensions suffice for a type. W, WT, 2L and C need positive d, b,
	/// t and w. L, HSS and Z need d, b and t. P needs d and t, R needs d and b, and CY needs only
	/// d. An empty or unknown type fails.
	/// </summary>
	bool CheckDBTW(string str0, float d1, float b1, float t1, float w1)
	{
		bool okval = false;
		if (str0 == "")
		{
			return okval;
		}
		if (str0 == "W" || str0 == "WT" || str0 == "2L" || str0 == "C")
		{
			if (d1 > 0 && b1 > 0 && t1 > 0 && w1 > 0)
			{
				okval = true;
			}
		}
		if (str0 == "L" || str0 == "HSS" || str0 == "Z")
		{
			if (d1 > 0 && b1 > 0 && t1 > 0)
			{
				okval = true;
			}
		}
		if (str0 == "P")
		{
			if (d1 > 0 && t1 > 0)
			{
				okval = true;
			}
		}
		if (str0 == "R")
		{
			if (d1 > 0 && b1 > 0)
			{
				okval = true;
			}
		}
		if (str0 == "CY")
		{
			if (d1 > 0)
			{
				okval = true;
			}
		}
		return okval;
	}
	bool CheckB(string str0, float b1)
	{
		bool okval = false;
		if (str0 == "")
		{
			return okval;
		}
		if (str0 == "W" || str0 == "WT" || str0 == "2L" || str0 == "C")
		{
			if (b1 > 0)
			{
				okval = true;
			}
		}
		if (str0 == "L" || str0 == "HSS" || str0 == "Z")
		{
			if (b1 > 0)
			{
				okval = true;
			}
		}
		if (str0 == "R")
		{
			if (b1 > 0)
			{
				okval = true;
			}
		}
		// For CY and P, any b is accepted.
		if (str0 == "CY" || str0 == "P")
		{
			okval = true;
		}
		return okval;
	}
	bool CheckT(string str0, float t1)
	{
		bool okval = false;
		if (str0 == "")
		{
			return okval;
		}
		if (str0 == "W" || str0 == "WT" || str0 == "2L" || str0 == "C")
		{
			if (t1 > 0)
			{
				okval = true;
			}
		}
		if (str0 == "L" || str0 == "HSS" || str0 == "Z")
		{
			if (t1 > 0)
			{
				okval = true;
			}
		}
		if (str0 == "P")
		{
			if (t1 > 0)
			{
				okval = true;
			}
		}
		if (str0 == "R")
		{
			okval = true;
		}
		if (str0 == "CY")
		{
			okval = true;
		}
		return okval;
	}
	bool CheckW(string str0, float w1)
	{
		bool okval = false;
		if (str0 == "")
		{
			return okval;
		}
		if (str0 == "W" || str0 == "WT" || str0 == "2L" || str0 == "C")
		{
			if (w1 > 0)
			{
				okval = true;
			}
		}
		if (str0 == "L" || str0 == "HSS" || str0 == "Z")
		{
			okval = true;
		}
		if (str0 == "P")
		{
			okval = true;
		}
		if (str0 == "R")
		{
			okval = true;
		}
		if (str0 == "CY")
		{
			okval = true;
		}
		return okval;
	}
	/// <summary>
	/// An empty or unknown type falls into the non-negative branch.
	/// </summary>
	bool CheckK(string str0, float k)
	{
		if (str0 == "W" || str0 == "C")
		{
			if (k > 0)
			{
				return true;
			}
		}
		else
		{
			if (k >= 0)
			{
				return true;
			}
		}
		return false;
	}
	bool CheckK1(string str0, float k1)
	{
		if (str0 == "W")
		{
			if (k1 > 0)
			{
				return true;
			}
		}
		else
		{
			if (k1 >= 0)
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Takes a zero-based slot and compares j + 1 against the sections of the first NLockMembers
	/// members.
	/// </summary>
	bool CheckjSectionLocked(int j)
	{
		View View1;
		bool ok;
		View1 = GameObject.Find("Main Camera").GetComponent<View>();
		ok = false;
		if (View1.NLockMembers <= 0)
		{
			View1 = null;
			return ok;
		}
		for (int i = 0; i < View1.NLockMembers; i++)
		{
			if (View1.MSection[i] == j + 1)
			{
				ok = true;
				break;
			}
		}
		View1 = null;
		return ok;
	}
	/// <summary>
	/// si here is the 1-based section number. It sums the joint-to-joint distance of each active
	/// member (MOn) in that section, mapping joint IDs to array slots with JtID.IndexOf, and
	/// divides millimetre coordinates by 1000. For example, members of 3000 mm and 4500 mm give 7.5
	/// m, or 24.6 ft in imperial mode, rounded to two decimals.
	/// </summary>
	float GetSectionLength(int si)
	{
		View View1;
		View1 = GameObject.Find("Main Camera").GetComponent<View>();
		float lengtho = 0;
		Vector3 Pos1;
		int s1 = 0, s2 = 0;
		for (int im = 0; im < View1.NMembers; im++)
		{
			if (View1.MOn[im] && (View1.MSection[im] == si))
			{
				int j1 = View1.LJoint[im];
				int j2 = View1.RJoint[im];
				s1 = View1.JtID.IndexOf(j1);
				s2 = View1.JtID.IndexOf(j2);
				Vector3 Pos2 = new Vector3(View1.JX[s1], View1.JY[s1], View1.JZ[s1]);
				Pos1 = new Vector3(View1.JX[s2], View1.JY[s2], View1.JZ[s2]);
				float distanceo = Vector3.Distance(Pos2, Pos1);
				lengtho += distanceo / 1000;
			}
		}
		if (View1.isUnit)
		{
			lengtho = Mathf.Round(lengtho * 100f) / 100f;
		}
		else
		{
			lengtho = Mathf.Round(lengtho * 3.28f * 100f) / 100f;
		}
		View1 = null;
		return lengtho;
	}
}
