/*
 * Shows the imported pipe segments as a read-only table of diameters and the tags of the two end
 * points, labelled for AutoPIPE when listPipeSoftware is 0 and for Caesar otherwise. Start builds
 * four columns and 500 fixed rows. Each frame while the segment panel is active, UpdateTable sets
 * the diameter header from listPipeDiaUnit. It then copies the first NPipeMembers entries of
 * ImportPipe's member arrays into the rows.
 */
using UnityEngine;
using UnityEngine.UI;
using SLS.Widgets.Table;

public class TablePipeSegment : MonoBehaviour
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
            sb = "Point Tag";
        }
        else
        {
            sa = "Caesar\n";
            sb = "Node Tag";
        }

        table = GetComponent<Table>();
        table.ResetTable();
        Column c = table.AddTextColumn("(Segment) #", null, 50f, 150f);
        c.horAlignment = Column.HorAlignment.CENTER;
        // This "(mm)" label is replaced by UpdateTable with the label for the chosen diameter
        // unit.
        c = table.AddTextColumn(sa + " Pipe Diameter (mm)", null, 50f, 200f);
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddTextColumn(sa + " Beginning " + sb, null, 50f, 200f);
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddTextColumn(sa + " Ending " + sb, null, 50f, 200f);
        c.horAlignment = Column.HorAlignment.CENTER;

        table.Initialize();
        // Each row has four elements: the row number, the diameter and the two end tags.
        for (int i = 0; i < 500; i++)
        {
            Datum d0 = Datum.Body(i.ToString());
            d0.elements.Add((i + 1).ToString());
            d0.elements.Add("");
            d0.elements.Add("");
            d0.elements.Add("");
            table.data.Add(d0, true);
            d0 = null;
        }
        table.StartRenderEngine();
    }

    void Update()
    {
        ImportPipe importPipe0 = GameObject.Find("Main Camera").GetComponent<ImportPipe>();

        if (importPipe0.pipeSegmentPanel.activeSelf) UpdateTable();
    }

    public void UpdateTable()
    {
        ImportPipe importPipe0 = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        bool bcheck = false;
        int ia = importPipe0.listPipeDiaUnit.value;
        string sa = "";
        if (importPipe0.listPipeSoftware.value == 0)
        {
            sa = "AutoPIPE\n";
        }
        else
        {
            sa = "Caesar\n";
        }
        string sb = sa + " Pipe Diameter ";
        // 0 is metres, 1 millimetres, 2 feet and any other value inches. Only the header changes,
        // and diameters are shown as stored.
        if(ia == 0)
        {
            sb = sb + "(m)";
        }
        else if (ia == 1)
        {
            sb = sb + "(mm)";
        }
        else if (ia == 2)
        {
            sb = sb + "(ft.)";
        }
        else
        {
            sb = sb + "(in.)";
        }
        table.columns[1].headerValue = sb;
        for (int i = 0; i < 500; i++)
        {
            // Rows at or past NPipeMembers are blanked, so rows from a longer earlier import do
            // not remain.
            if (importPipe0.NPipeMembers > 0 && i < importPipe0.NPipeMembers)
            {
                bcheck = true;
            }
            else
            {
                bcheck = false;
            }
            for (int j = 1; j < 4; j++)
            {
                switch (j)
                {
                    case 1:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipeMemberDia[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 2:
                        if (bcheck)
                        {
                            // End tags are already strings and go into the cell unchanged.
                            table.data[i].elements[j].value = importPipe0.PipeMemberP1[i];
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    default:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipeMemberP2[i];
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
