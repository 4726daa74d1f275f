/*
 * Shows and edits the plate-type table. Each row is one possible plate type, with a material
 * number, the tag of that material, a thickness and the total area of plates using the type. Start
 * builds the columns and NPLTSize0 blank rows. After that, Update rewrites every row from the View
 * component on the main camera each frame while the plate-type panel is shown. Edits to the
 * material or thickness cells go through OnInputFieldChange, which writes into View's MatTypePL
 * and thk arrays, refuses types used by locked plates, saves the view and redraws the affected
 * plates. Plate types are 1-based in PLType, while rows and array slots are 0-based, so several
 * methods add or subtract 1.
 */
using UnityEngine;
using UnityEngine.UI;
using SLS.Widgets.Table;

public class TablePLType : MonoBehaviour
{
    /// <summary>
    /// Set from the same GameObject in init0, so any Inspector assignment is replaced at start.
    /// </summary>
    public Table table;
    /// <summary>
    /// Status line that is cleared on every edit and set to the new type count when a type is
    /// added.
    /// </summary>
    public InputField message0;

    void Start()
    {
        init0();
    }

    void Update()
    {
        // Looked up by name every frame, so the camera object must be named "Main Camera" and
        // carry a View.
        View views0 = GameObject.Find("Main Camera").GetComponent<View>();
        if (views0.pLTypePanel.activeSelf) UpdateTable();
    }

    private void init0()
    {
        table = GetComponent<Table>();
        table.ResetTable();
        // Columns are added in display order. Their positions 0 to 4 are the indexes used by
        // OnInputFieldChange (c.idx 1 and 3) and UpdateTable (columns[3], columns[4]).
        Column c = table.AddTextColumn("(PL Type) #", null, 50f, 150f);
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddInputColumn(OnInputFieldChange, "Material \nType", null, 50f, 150f); ;
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddTextColumn("Material \nTag", null, 50f, 200f);
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddInputColumn(OnInputFieldChange, "thick. \n (mm)", null, 50f, 150f); ;
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddTextColumn("Area \n(m^2)", null, 50f, 280f);
        c.horAlignment = Column.HorAlignment.CENTER;

        // Columns are added before Initialize, and rows are added before StartRenderEngine.
        table.Initialize();
        for (int i = 0; i < View.NPLTSize0; i++)
        {
            // The row uid is the row's 0-based index as text, which OnInputFieldChange parses back
            // to address MatTypePL, thk and table.data. Each row holds five elements: the 1-based
            // number shown, then four blanks that UpdateTable fills.
            Datum d0 = Datum.Body(i.ToString());
            d0.elements.Add((i + 1).ToString());
            d0.elements.Add("");
            d0.elements.Add("");
            d0.elements.Add("");
            d0.elements.Add("");
            table.data.Add(d0, true);
            d0 = null;
        }
        table.StartRenderEngine();
    }

    /// <summary>
    /// Only columns 1 (material) and 3 (thickness) are input columns, so iB is one of those. Values
    /// are stored even for a row at or beyond NPLTypes, but saving and redrawing happen only for
    /// rows already counted as types.
    /// </summary>
    private void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
    {
        int iA, iB;
        View views0 = GameObject.Find("Main Camera").GetComponent<View>();

        message0.text = "";

        iA = int.Parse(d.uid.ToString());
        iB = int.Parse(c.idx.ToString());
        // If any of the first NLockPlates plates uses this type, the edit is refused before
        // anything is stored.
        if (CheckjPLTypeLocked(iA))
        {
            views0.txtAlert.text = "the type of plate is used for locked plates, you couldn't modify it";
            views0.AlertPanel.SetActive(true);
            views0 = null;
            return;
        }

        if (iB == 1)
        {
            int j;
            // Material numbers run from 1 to NMats, so MatTag[j - 1] below stays inside the tag
            // list.
            if (int.TryParse(newVal, out j) && j > 0 && j <= views0.NMats)
            {
                views0.MatTypePL[iA] = j;
                if (iA < views0.NPLTypes)
                {
                    views0.SaveView();
                    DrawjPlate(iA);
                }
                table.data[iA].elements[2].value = views0.MatTag[j - 1];
            }
            else
            {
                views0.txtAlert.text = "Mat. Type[" + (iA+1).ToString()  + "] is not acceptable";
                views0.AlertPanel.SetActive(true);
            }
        }
        // Thickness is stored in millimetres, so in inch mode the entry is multiplied by 25.4 (0.5
        // becomes 12.7). A failed parse leaves j at 0, which the j > 0 test then rejects.
        if (iB == 3)
        {
            float j;
            bool fvalue = float.TryParse(newVal, out j);
            if (!views0.isUnit)
            {
                j = j * 25.4f;
            }
            if (fvalue && j > 0)
            {
                views0.thk[iA] = j;
                if (iA < views0.NPLTypes)
                {
                    views0.SaveView();
                    DrawjPlate(iA);
                }
            }
            else
            {
                views0.txtAlert.text = "thick[" + (iA + 1).ToString() + "] is not acceptable";
                views0.AlertPanel.SetActive(true);
            }
        }
        // The slot at index NPLTypes is the first unused type, and it becomes a type once both its
        // material and thickness are positive. For example, with NPLTypes = 2, filling row 3
        // (index 2) with a material and then a thickness raises the count to 3 on the second edit.
        // Only that one slot is checked, so types are added one at a time in row order.
        if (views0.MatTypePL[views0.NPLTypes] > 0 && views0.thk[views0.NPLTypes] > 0)
        {
            views0.NPLTypes++;
            views0.SaveView();
            message0.text = "Number of plate types = " + views0.NPLTypes.ToString();
        }
        views0 = null;
    }

    /// <summary>
    /// Rebuilds all displayed values from View on each call. Column 0 keeps the row number set in
    /// init0.
    /// </summary>
    private void UpdateTable()
    {
        View views0 = GameObject.Find("Main Camera").GetComponent<View>();
        if (views0.isUnit == true)
        {
            table.columns[3].headerValue = "thick. \n (mm)";
            table.columns[4].headerValue = "area \n (m^2)";
        }
        else
        {
            table.columns[3].headerValue = "thick. \n (in.)";
            table.columns[4].headerValue = "area \n (ft^2)";
        }
        for (int i = 0; i < View.NPLTSize0; i++)
        {
            for (int k = 1; k < 5; k++)
            {
                switch (k)
                {
                    case 1:
                        // A material number of 0 or less means the type is unset, so both the
                        // number cell and the tag cell show blank.
                        if (views0.MatTypePL[i] > 0)
                        {
                            table.data[i].elements[k].value = views0.MatTypePL[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[k].value = "";
                        }
                        break;
                    case 2:
                        if (views0.MatTypePL[i] > 0)
                        {
                            table.data[i].elements[k].value = views0.MatTag[views0.MatTypePL[i] - 1];
                        }
                        else
                        {
                            table.data[i].elements[k].value = "";
                        }
                        break;
                    case 3:
                        if (views0.thk[i] > 0)
                        {
                            string ss;
                            if (views0.isUnit)
                            {
                                ss = views0.thk[i].ToString();
                            }
                            else
                            {
                                // Converts stored millimetres back to inches rounded to three
                                // decimals, so 12.7 mm gives 12.7 / 25.4 = 0.5.
                                ss = (Mathf.Round(views0.thk[i] / 25.4f * 1000.0f) / 1000.0f).ToString();
                            }
                            table.data[i].elements[k].value = ss;
                        }
                        else
                        {
                            table.data[i].elements[k].value = "";
                        }
                        break;
                    default:
                        // Column 4 is the area, and GetPLArea takes the 1-based type number.
                        table.data[i].elements[k].value = GetPLArea(i + 1).ToString();
                        break;
                }
            }
        }
        views0 = null;
    }

    /// <summary>
    /// j is the 0-based row, and plates refer to types by j + 1. Only plates from index NLockPlates
    /// up to NPlates are redrawn, each by its PLID.
    /// </summary>
    private void DrawjPlate(int j)
    {
        View views0 = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject drawObject0 = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        if (views0.NPlates > 0)
        {
            if (views0.NPlates > views0.NLockPlates)
            {
                for (int i = views0.NLockPlates; i < views0.NPlates; i++)
                {
                    if (j + 1 == views0.PLType[i])
                    {
                        drawObject0.DrawPlate(views0.PLID[i]);
                    }
                }
            }
        }
        views0 = null;
        drawObject0 = null;
    }

    /// <summary>
    /// Returns true when any of the first NLockPlates plates has PLType j + 1. With no locked
    /// plates it returns false at once.
    /// </summary>
    private bool CheckjPLTypeLocked(int j)
    {
        View views0 = GameObject.Find("Main Camera").GetComponent<View>();
        bool bCheck = false;

        if(views0.NLockPlates <= 0)
        {
            views0 = null;
            return bCheck;
        }

        for (int i = 0; i < views0.NLockPlates; i++)
        {
            if (views0.PLType[i] == j + 1)
            {
                bCheck = true;
                break;
            }
        }
        views0 = null;
        return bCheck;
    }

    /// <summary>
    /// Sums the area of every plate that is on and whose PLType equals si. Each corner is found by
    /// looking up its joint ID in JtID and reading JX, JY and JZ, which are taken as millimetres.
    /// </summary>
    private float GetPLArea(int si)
    {
        View views0 = GameObject.Find("Main Camera").GetComponent<View>();
        float area0 = 0.0f;
        int ij1, ij2, ij3, ij4, iJC1, iJC2, iJC3, iJC4;
        Vector3 v1, v2, v3, v4;
        float area,a, b, c, s;

        for (int i = 0; i < views0.NPlates; i++)
        {
            if (views0.PLOn[i] == true)
            {
                if (views0.PLType[i] == si)
                {
                    ij1 = views0.PLJoint1[i];
                    ij2 = views0.PLJoint2[i];
                    ij3 = views0.PLJoint3[i];
                    ij4 = views0.PLJoint4[i];
                    iJC1 = views0.JtID.IndexOf(ij1);
                    iJC2 = views0.JtID.IndexOf(ij2);
                    iJC3 = views0.JtID.IndexOf(ij3);
                    iJC4 = views0.JtID.IndexOf(ij4);

                    v1 = new Vector3(views0.JX[iJC1], views0.JY[iJC1], views0.JZ[iJC1]);
                    v2 = new Vector3(views0.JX[iJC2], views0.JY[iJC2], views0.JZ[iJC2]);
                    v3 = new Vector3(views0.JX[iJC3], views0.JY[iJC3], views0.JZ[iJC3]);
                    v4 = new Vector3(views0.JX[iJC4], views0.JY[iJC4], views0.JZ[iJC4]);
                    // Equal third and fourth joints mark a triangular plate, measured with Heron's
                    // formula. For example, sides of 3000, 4000 and 5000 mm give s = 6000 and
                    // 6,000,000 mm², which is 6 m².
                    if (ij3 == ij4)
                    {
                        a = Vector3.Distance(v1, v2);
                        b = Vector3.Distance(v2, v3);
                        c = Vector3.Distance(v1, v3);
                        s = (a + b + c) / 2.0f;
                        area = Mathf.Sqrt(s * (s - a) * (s - b) * (s - c));
                        area0 += area / 1000.0f / 1000.0f;  // mm2 ==> m2
                    }
                    else
                    {
                        // A four-joint plate is split along the diagonal v1–v3 into triangles (v1,
                        // v2, v3) and (v1, v3, v4). Each triangle is measured with Heron's formula
                        // and the two areas are added.
                        a = Vector3.Distance(v1, v2);
                        b = Vector3.Distance(v3, v2);
                        c = Vector3.Distance(v1, v3);
                        s = (a + b + c) / 2.0f;
                        area = Mathf.Sqrt(s * (s - a) * (s - b) * (s - c));
                        a = Vector3.Distance(v1, v3);
                        b = Vector3.Distance(v3, v4);
                        c = Vector3.Distance(v1, v4);
                        s = (a + b + c) / 2.0f;
                        area = area + Mathf.Sqrt(s * (s - a) * (s - b) * (s - c));
                        area0 += area / 1000.0f / 1000.0f; // mm2 ==> m2   
                    }
                    
                }
            }

        }
        // Metric areas are rounded to two decimals. Otherwise the area is multiplied by 3.28
        // squared, so 6 m² gives 64.5504, shown as 64.55.
        if(views0.isUnit)
        {
            area0 = Mathf.Round(area0 * 100.0f) / 100.0f;
        }
        else
        {
            area0 = Mathf.Round(area0 * 3.28f* 3.28f * 100.0f) / 100.0f;
        }        
        
        views0 = null;
        return area0;
    }
}
