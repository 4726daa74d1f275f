/*
 * Shows the imported pipe restraint reactions as a read-only table. Each row gives the load case
 * number and tag, the restraint point tag and the three force components, labelled for AutoPIPE
 * when listPipeSoftware is 0 and for Caesar otherwise. Start builds seven columns and 500 fixed
 * rows. Each frame while the restraint panel is active, UpdateTable sets the force headers from
 * listPipeForceUnit. It then copies the first NPipeRestraints entries of ImportPipe's restraint
 * arrays into the rows.
 */
using UnityEngine;
using UnityEngine.UI;
using SLS.Widgets.Table;

public class TableRestraintPanel : MonoBehaviour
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
        if (importPipe0.listPipeSoftware.value == 0)
        {
            sa = "AutoPIPE\n";
        }
        else
        {
            sa = "Caesar\n";
        }

        table = GetComponent<Table>();

        table.ResetTable();
        Column c = table.AddTextColumn("(Restraint) #", null, 50f, 150f);
        c.horAlignment = Column.HorAlignment.CENTER;
        // The column order fixes the indexes UpdateTable relies on: 1 is the case number, 2 the
        // case tag, 3 the point tag and 4 to 6 the forces.
        c = table.AddTextColumn(sa + " BLC #", null, 50f, 180f);
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddTextColumn(sa + " BLC Tag", null, 50f, 200f);
        c.horAlignment = Column.HorAlignment.CENTER;
        if (importPipe0.listPipeSoftware.value == 0)
        {
            c = table.AddTextColumn(sa + " Restraint Point Tag", null, 50f, 250f);
        }
        else
        {
            c = table.AddTextColumn(sa +  " Restraint Node Tag", null, 50f, 250f);
        }
        c.horAlignment = Column.HorAlignment.CENTER;
        // The "(kN)" labels set here are replaced by UpdateTable with the labels for the chosen
        // force unit.
        c = table.AddTextColumn(sa + " FX (kN)", null, 50f, 150f);
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddTextColumn(sa + " FY (kN)", null, 50f, 150f);
        c.horAlignment = Column.HorAlignment.CENTER;
        c = table.AddTextColumn(sa + " FZ (kN)", null, 50f, 150f);
        c.horAlignment = Column.HorAlignment.CENTER;

        table.Initialize();
        // Each row holds seven elements, one per column, with the 1-based row number first.
        for (int i = 0; i < 500; i++)
        {
            Datum d0 = Datum.Body(i.ToString());
            d0.elements.Add((i + 1).ToString());
            d0.elements.Add("");
            d0.elements.Add("");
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

        if (importPipe0.pipeRestraintPanel.activeSelf) UpdateTable();
    }

    public void UpdateTable()
    {
        ImportPipe importPipe0 = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        bool bcheck = false;
        int ia = importPipe0.listPipeForceUnit.value;
        string sa = "";
        if (importPipe0.listPipeSoftware.value == 0)
        {
            sa = "AutoPIPE\n";
        }
        else
        {
            sa = "Caesar\n";
        }
        string sb = sa + " FX ";
        string sc = sa + " FY ";
        string sd = sa + " FZ ";

        // A listPipeForceUnit of 0 means kN, 1 N, 2 kips and any other value lbs. Only the labels
        // change, and forces are shown as stored.
        if (ia == 0)
        {
            sb = sb + "(kN)";
            sc = sc + "(kN)";
            sd = sd + "(kN)";
        }
        else if (ia == 1)
        {
            sb = sb + "(N)";
            sc = sc + "(N)";
            sd = sd + "(N)";
        }
        else if (ia == 2)
        {
            sb = sb + "(kips)";
            sc = sc + "(kips)";
            sd = sd + "(kips)";
        }
        else
        {
            sb = sb + "(lbs)";
            sc = sc + "(lbs)";
            sd = sd + "(lbs)";
        }
        table.columns[4].headerValue = sb;
        table.columns[5].headerValue = sc;
        table.columns[6].headerValue = sd;

        for (int i = 0; i < 500; i++)
        {
            // Rows at or past NPipeRestraints are blanked, so an earlier, longer import leaves no
            // values behind.
            if (importPipe0.NPipeRestraints > 0 && i < importPipe0.NPipeRestraints)
            {
                bcheck = true;
            }
            else
            {
                bcheck = false;
            }
            // j runs over the six data columns, and column 0 keeps its row number.
            for (int j = 1; j < 7; j++)
            {
                switch (j)
                {
                    case 1:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipeResBLC[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 2:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipeResBLCTag[i];
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 3:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipeResPointTag[i];
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 4:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipeResFx[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 5:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipeResFy[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    // The default branch handles column 6, FZ.
                    default:
                        if (bcheck)
                        {
                            table.data[i].elements[j].value = importPipe0.PipeResFz[i].ToString();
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
