/*
 * Shows the basic load case tags stored in View.BLCTag as a two-column table with a fixed
 * View.NBLCSize0 rows, using each row's index as its uid. While the BLC panel is active, Update
 * copies every tag into the table each frame. Edits go back through OnInputFieldChange, which
 * stores the tag and may raise View.NBLCs.
 */
using SLS.Widgets.Table;
using UnityEngine;
using UnityEngine.UI;

public class TableBLC : MonoBehaviour
{
	public Table table;

	public InputField message0;

	private void Start()
	{
		init0();
	}

	private void Update()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.BLCPanel.activeSelf)
		{
			UpdateTable();
		}
	}

	/// <summary>
	/// Column 0 shows the 1-based case number and column 1 is the editable tag.
	/// </summary>
	private void init0()
	{
		table = GetComponent<Table>();
		table.ResetTable();
		table.AddTextColumn("(BLC) #", null, 50f, 120f).horAlignment = Column.HorAlignment.CENTER;
		table.AddInputColumn(OnInputFieldChange, "Basic Load Cases", null, 50f, 500f).horAlignment = Column.HorAlignment.CENTER;
		table.Initialize();
		for (int i = 0; i < View.NBLCSize0; i++)
		{
			Datum item = Datum.Body(i.ToString());
			item.elements.Add((i + 1).ToString());
			item.elements.Add("");
			table.data.Add(item, isUpdatFromElement: true);
		}
		table.StartRenderEngine();
	}

	private void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		message0.text = "";
		// The uid is the row index set in init0, so it indexes View.BLCTag directly.
		int num = int.Parse(d.uid.ToString());
		if (int.Parse(c.idx.ToString()) == 1)
		{
			if (newVal.Trim() != "")
			{
				// Tags are trimmed and upper-cased. Editing a row at or beyond NBLCs adds a new
				// case; cases are counted in order, so the count grows over the filled rows that
				// follow it and a row left empty is never counted.
				component.BLCTag[num] = newVal.Trim().ToUpper();
				if (num < component.NBLCs)
				{
					component.SaveView();
					return;
				}
				while (component.NBLCs < View.NBLCSize0 && component.BLCTag[component.NBLCs] != null && component.BLCTag[component.NBLCs] != "")
				{
					component.NBLCs++;
				}
				component.SaveView();
				// Reports the new count so the user sees whether the edit added cases.
				message0.text = "NBLCs = " + component.NBLCs;
			}
			else
			{
				// Empty input is refused and the stored tag is left unchanged.
				component.txtAlert.text = "BLC Tag[" + (num + 1) + "] is not acceptable";
				component.AlertPanel.SetActive(true);
			}
		}
	}

	private void UpdateTable()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		for (int i = 0; i < View.NBLCSize0; i++)
		{
			if (component.BLCTag[i] != "")
			{
				table.data[i].elements[1].value = component.BLCTag[i];
			}
			else
			{
				table.data[i].elements[1].value = "";
			}
		}
	}
}
