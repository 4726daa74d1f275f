/*
 * Shows the imported pipe points as a read-only table of tags and X, Y, Z coordinates, labelled
 * for AutoPIPE when listPipeSoftware is 0 and for Caesar otherwise. Start builds the columns and
 * 500 fixed rows. Each frame while the pipe-point panel is active, UpdateTable relabels the
 * coordinate headers for the chosen length unit. It then copies the first NPipePoints entries of
 * ImportPipe's point arrays into the rows.
 */
using UnityEngine;
using UnityEngine.UI;
using SLS.Widgets.Table;

public class TablePipePoint : MonoBehaviour
{
    public Table table;

    void Start()
    {
        init0();
    }

    void init0()
    {
        ImportPipe importPipe0 = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        string sa = "";
        string sb = "";
        if (importPipe0.listPipeSoftware.value == 0)
        {
            sa = "AutoPIPE\n";
            sb = "(Pipe Point) #";
          }
        else
        {
            sa = "Caesar\n";
            sb = "(Pipe Node) #";
        }

        table = GetComponent<Table>();
        table.ResetTable();
        Column c = table.AddTextColumn(sb, null, 50f, 150f);
        c.horAlignment = Column.HorAlignment.CENTER;
        if (importPipe0.listPipeSoftware.value == 0)
        {
            c = table.AddTextColumn(sa + " Point Tag", null, 50f, 200f);
        }
        else
        {
            c = table.AddTextColumn(sa + " Node Tag", null, 50f, 200f);
        }
        c.horAlignment = Column.HorAlignment.CENTER;
        // The "(m)" set here is replaced by UpdateTable on its first run with the label for the
        // chosen length unit.
        c = table.AddTextColumn(sa + " Coordinate X (m)", null, 50f, 200f);
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddTextColumn(sa + " Coordinate Y (m)", null, 50f, 200f);
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddTextColumn(sa + " Coordinate Z (m)", null, 50f, 200f);
        c.horAlignment = Column.HorAlignment.CENTER;

        table.Initialize();
        // Rows are capped at 500, and UpdateTable fills no more than that, so points beyond that
        // count do not appear.
        for (int i = 0; i < 500; i++)
        {
            // Each row has five elements: the 1-based row number, then four cells for the tag and
            // the coordinates.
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
        c = null;
    }

    void Update()
    {
        ImportPipe importPipe0 = GameObject.Find("Main Camera").GetComponent<ImportPipe>();

        if (importPipe0.pipePointPanel.activeSelf) UpdateTable();
    }

    public void UpdateTable()
    {
        ImportPipe importPipe0 = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        bool bcheck = false;
        // listPipeLenUnit changes only the header label: 0 is metres, 1 millimetres, 2 feet and
        // any other value inches. Coordinates are shown as stored, without conversion.
        int ia = importPipe0.listPipeLenUnit.value;
        string sa = "";
        if (importPipe0.listPipeSoftware.value == 0)
        {
            sa = "AutoPIPE\n";
        }
        else
        {
            sa = "Caesar\n";
        }
        string sb = sa + " Coordinate X ";
        string sc = sa + " Coordinate Y ";
        string sd = sa + " Coordinate Z ";

        if(ia == 0)
        {
            sb = sb + "(m)";
            sc = sc + "(m)";
            sd = sd + "(m)";
        }
        else if (ia == 1)
        {
            sb = sb + "(mm)";
            sc = sc + "(mm)";
            sd = sd + "(mm)";
        }
        else if (ia == 2)
        {
            sb = sb + "(ft.)";
            sc = sc + "(ft.)";
            sd = sd + "(ft.)";
        }
        else
        {
            sb = sb + "(in.)";
            sc = sc + "(in.)";
            sd = sd + "(in.)";
        }
        table.columns[2].headerValue = sb;
        table.columns[3].headerValue = sc;
        table.columns[4].headerValue = sd;

        for (int i = 0; i < 500; i++)
        {
            // Rows at or past NPipePoints are blanked, so a shorter import clears values left from
            // an earlier, longer one.
            if (importPipe0.NPipePoints > 0 && i < importPipe0.NPipePoints)
            {
                bcheck = true;
            }
            else
            {
                bcheck = false;
            }
            for (int j = 1; j < 5; j++)
            {
                switch (j)
                {
                    case 1:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipePointTag[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 2:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipePointX[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 3:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipePointY[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    default:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipePointZ[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                }
            }
        }
        importPipe0 = null;
    }

}
