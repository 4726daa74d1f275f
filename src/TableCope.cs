/*
 * Edits the cope/block types: one length and one height per row over View.NCSize0 rows, stored in
 * millimetres in View.CopeLen and View.CopeHt. While the cope panel is active, Update refreshes
 * headers and cells each frame, showing inches when View.isUnit is false. An edit is validated,
 * converted, stored, and the unlocked members using that type are redrawn. Types used by locked
 * members cannot be edited, and View.NCopeTypes grows once the next unused row has both values.
 */
using SLS.Widgets.Table;
using UnityEngine;
using UnityEngine.UI;

public class TableCope : MonoBehaviour
{
	public Table table;

	public InputField message0;

	private void Start()
	{
		init0();
	}

	private void Update()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.CopeTypePanel.activeSelf)
		{
			UpdateTable();
		}
	}

	private void init0()
	{
		table = GetComponent<Table>();
		table.ResetTable();
		table.AddTextColumn("(Cope) #", null, 50f, 100f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "Cope or Block Length \n (mm)", null, 50f, 300f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "Cope height or Block Width \n (mm)", null, 50f, 380f).horAlignment = Column.HorAlignment.CENTER;
		table.Initialize();
		for (int i = 0; i < View.NCSize0; i++)
		{
			Datum item = Datum.Body(i.ToString());
			item.elements.Add((i + 1).ToString());
			item.elements.Add("");
			item.elements.Add("");
			table.data.Add(item, isUpdatFromElement: true);
		}
		table.StartRenderEngine();
	}

	private void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		message0.text = "";
		int typeIndex = int.Parse(d.uid.ToString());
		int columnIndex = int.Parse(c.idx.ToString());
		if (CheckjCopeLocked(typeIndex))
		{
			view.txtAlert.text = "the cope/block type is used for locked members, you couldn't modify it";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (columnIndex == 1)
		{
			// A failed parse leaves 0, which stays 0 after conversion, so it fails the positive
			// check as well.
			bool isLengthParsed = float.TryParse(newVal, out var length);
			if (!view.isUnit)
			{
				length *= 25.4f;
			}
			if (isLengthParsed && length > 0f)
			{
				view.CopeLen[typeIndex] = length;
				// Rows at or beyond NCopeTypes keep their value without saving or redrawing until
				// both fields make them a counted type.
				if (typeIndex < view.NCopeTypes)
				{
					view.SaveView();
					DrawjCope(typeIndex);
				}
			}
			else
			{
				view.txtAlert.text = "length [" + (typeIndex + 1) + "] is not acceptable";
				view.AlertPanel.SetActive(true);
			}
		}
		if (columnIndex == 2)
		{
			bool isHeightParsed = float.TryParse(newVal, out var height);
			if (!view.isUnit)
			{
				height *= 25.4f;
			}
			if (isHeightParsed && height > 0f)
			{
				view.CopeHt[typeIndex] = height;
				if (typeIndex < view.NCopeTypes)
				{
					view.SaveView();
					DrawjCope(typeIndex);
				}
			}
			else
			{
				view.txtAlert.text = "width [" + (typeIndex + 1) + "] is not acceptable";
				view.AlertPanel.SetActive(true);
			}
		}
		// Only the row at index NCopeTypes is checked, so the count grows by at most one per edit.
		// Example: with 2 types, setting row 3's length alone leaves 2; then setting its height
		// makes it 3.
		if (view.CopeLen[view.NCopeTypes] > 0f && view.CopeHt[view.NCopeTypes] > 0f)
		{
			view.NCopeTypes++;
			view.SaveView();
			message0.text = "Number of Cope Types = " + view.NCopeTypes;
		}
	}

	private void UpdateTable()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.isUnit)
		{
			table.columns[1].headerValue = "Cope or Block Length \n (mm)";
			table.columns[2].headerValue = "Cope height or Block Width \n (mm)";
		}
		else
		{
			table.columns[1].headerValue = "Cope or Block Length \n (in.)";
			table.columns[2].headerValue = "Cope height or Block Width \n (in.)";
		}
		for (int i = 0; i < View.NCSize0; i++)
		{
			for (int j = 1; j <= 2; j++)
			{
				if (j == 1)
				{
					if (view.CopeLen[i] > 0f)
					{
						// Inch display is rounded to three decimals, e.g. 100 mm shows as 3.937.
						string lengthText = ((!view.isUnit) ? ((Mathf.Round(view.CopeLen[i] / 25.4f * 1000f) / 1000f).ToString() ?? "") : view.CopeLen[i].ToString());
						table.data[i].elements[j].value = lengthText;
					}
					else
					{
						table.data[i].elements[j].value = "";
					}
				}
				else if (view.CopeHt[i] > 0f)
				{
					string heightText = ((!view.isUnit) ? ((Mathf.Round(view.CopeHt[i] / 25.4f * 1000f) / 1000f).ToString() ?? "") : view.CopeHt[i].ToString());
					table.data[i].elements[j].value = heightText;
				}
				else
				{
					table.data[i].elements[j].value = "";
				}
			}
		}
	}

	/// <summary>
	/// Member cope/block fields hold 1-based type numbers, so j + 1 is compared. Only unlocked
	/// members (indices NLockMembers to NMembers - 1) that use the type in any of the eight fields
	/// get their points recomputed and are redrawn.
	/// </summary>
	private void DrawjCope(int j)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		GetPoints getPoints = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		if (view.NMembers <= 0 || view.NMembers <= view.NLockMembers)
		{
			return;
		}
		for (int i = view.NLockMembers; i < view.NMembers; i++)
		{
			if (j + 1 == view.LCopeT[i] || j + 1 == view.LCopeB[i] || j + 1 == view.RCopeT[i] || j + 1 == view.RCopeB[i] || j + 1 == view.LBlockN[i] || j + 1 == view.LBlockP[i] || j + 1 == view.RBlockN[i] || j + 1 == view.RBlockP[i])
			{
				getPoints.GetMXYZ(view.MemID[i]);
				drawObject.DrawMember(view.MemID[i]);
				drawObject.DrawGridline(view.MemID[i]);
			}
		}
	}

	/// <summary>
	/// Scans only the locked members, which are the first NLockMembers entries, and returns true as
	/// soon as one uses type j + 1 in any cope or block field.
	/// </summary>
	private bool CheckjCopeLocked(int j)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		bool isLocked = false;
		if (view.NLockMembers <= 0)
		{
			return isLocked;
		}
		for (int i = 0; i < view.NLockMembers; i++)
		{
			if (view.LCopeT[i] == j + 1 || view.LCopeB[i] == j + 1 || view.RCopeT[i] == j + 1 || view.RCopeB[i] == j + 1 || view.LBlockN[i] == j + 1 || view.LBlockP[i] == j + 1 || view.RBlockN[i] == j + 1 || view.RBlockP[i] == j + 1)
			{
				isLocked = true;
				break;
			}
		}
		return isLocked;
	}
}
