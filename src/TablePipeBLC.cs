/*
 * Builds and drives a fixed 150-row grid that maps ranges of basic load cases from a pipe-analysis
 * import onto Structure3D basic load cases. The mappings are stored in arrays on the ImportPipe
 * component of "Main Camera", and the Structure3D tags are read from View. Start calls init0 to
 * label the columns after the selected source program and create the rows. OnInputFieldChange
 * validates each edit into ImportPipe, and while the pipe BLC panel is open Update calls
 * UpdateTable each frame to rewrite every cell from those arrays.
 */
using SLS.Widgets.Table;
using UnityEngine;
using UnityEngine.UI;

public class TablePipeBLC : MonoBehaviour
{
    /// <summary>
    /// Assigned in init0 from this GameObject's own Table.
    /// </summary>
    public Table table;
    void Start()
    {
        init0();
    }

    void Update()
    {
        if (GameObject.Find("Main Camera").GetComponent<ImportPipe>().pipeBLCPanel.activeSelf)
        {
            UpdateTable();
        }
    }
    void init0()
    {
        string str;
        ImportPipe IP = GameObject.Find("Main Camera").GetComponent<ImportPipe>();       //pipe import software
        // Dropdown index 0 labels the source columns AutoPIPE and any other index labels them
        // Caesar. The label is set only here, since UpdateTable rewrites data cells and not these
        // headers.
        if (IP.listPipeSoftware.value == 0)
        {
            str = "AutoPIPE\n";
        }
        else
        {
            str = "Caesar\n";
        }

        table = GetComponent<Table>();  //If this script is attacted to the game object itself this will get the table script, else you need to load the game object to which the table script is attached
        table.ResetTable();
        // Other methods address the columns by index: 0 row number, 1 beginning BLC, 2 ending BLC,
        // 3 Structure3D BLC, 4 Structure3D description (text).
        table.AddTextColumn("(Pipe BLC)#", null, 50, 150).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, str + " Beginning BLC #", null, 50, 200).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, str + " Ending BLC #", null, 50, 200).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Structure3D\n BLC #", null, 50, 200).horAlignment = Column.HorAlignment.CENTER;
        table.AddTextColumn("Structure3D\n Description of BLC #", null, 50, 500).horAlignment = Column.HorAlignment.CENTER;
        table.Initialize();

        //just add the table array as many as you need here.
        for (int i = 0; i < 150; i++)
        {
            // The uid is the zero-based row index, which OnInputFieldChange parses back to address
            // ImportPipe's arrays. The 150 rows created here match the loop in UpdateTable.
            Datum datum = Datum.Body(i.ToString());
            datum.elements.Add((i + 1).ToString());            //the property is having 5 columns.
            datum.elements.Add(""); //BLC
            datum.elements.Add(""); //BLC
            datum.elements.Add(""); //BLC Tag for structure 3d
            datum.elements.Add(""); //BLC description   
            table.data.Add(datum);
            datum = null;
        }
        table.StartRenderEngine();
    }
    /// <summary>
    /// Stores one edit for row i. The beginning BLC only has to be a positive integer. The ending
    /// BLC also needs the beginning already set and no smaller than it, e.g. 5 to 5 or 5 to 8 is
    /// accepted but 5 to 3 is refused. The Structure3D BLC must lie in 1 to NBLCs and be greater
    /// than the row above, and its tag appears at once in column 4. Nothing here calls SaveView.
    /// </summary>
    void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
    {
        View App = GameObject.Find("Main Camera").GetComponent<View>();
        ImportPipe IP = GameObject.Find("Main Camera").GetComponent<ImportPipe>();       //pipe import software
        int i = int.Parse(d.uid.ToString());            //the row index
        int rowIndex = int.Parse(c.idx.ToString());        //this gets the column index number for verification check.

        if (rowIndex == 1)      //Beginning BLC #
        {
            int t;
            if (int.TryParse(newVal, out t) && t > 0)
            {
                IP.PipeAssignedBLC1[i] = t;
                
            }
            else
            {
                App.txtAlert.text = "beginning basic load case is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        if (rowIndex == 2)      //Ending BLC #s
        {
            int t;
            if (int.TryParse(newVal, out t) && t > 0)
            {
                if (IP.PipeAssignedBLC1[i] > 0)
                {
                    if (IP.PipeAssignedBLC1[i] <= t)
                    {
                        IP.PipeAssignedBLC2[i] = t;
                    }
                    else
                    {
                        App.txtAlert.text = "ending basic load case not less than beginning basic load case";
                        App.AlertPanel.SetActive(true);
                    }
                }
                else
                {
                    App.txtAlert.text = "input begging basic load case first";
                    App.AlertPanel.SetActive(true);
                }
            }
            else
            {
                App.txtAlert.text = "ending basic load case is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        if (rowIndex == 3)      //Structure3D  Tag #
        {
            int t;
            bool res = int.TryParse(newVal, out t);
            if (App.NBLCs <= 0)
            {
                App.txtAlert.text = "Please input basic loading cases for Structure3D";
                App.AlertPanel.SetActive(true);
            }
            else if (res && t > 0 && t <= App.NBLCs)
            {
                if (i > 0)
                {
                    // An empty row above holds 0, so any valid t passes this ordering check.
                    if (t <= IP.BLC3D[i - 1])
                    {
                        App.txtAlert.text = "load case in this row must be more than above row";
                        App.AlertPanel.SetActive(true);
                    }
                    else
                    {
                        IP.BLC3D[i] = t;                        
                        table.data[i].elements[4].value = App.BLCTag[t - 1];
                    }
                }
                else
                {
                    IP.BLC3D[i] = t;                    
                    table.data[i].elements[4].value = App.BLCTag[t - 1];
                }
            }
            else
            {
                App.txtAlert.text = "basic load case of Structure3D is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        //   if all data is available 
        while (IP.NPipeAssignedBLCs < IP.PipeAssignedBLC1.Length
            && IP.PipeAssignedBLC1[IP.NPipeAssignedBLCs] > 0 && IP.PipeAssignedBLC2[IP.NPipeAssignedBLCs] > 0 && IP.BLC3D[IP.NPipeAssignedBLCs] > 0)
        {
            // This loop can advance over several rows at once, e.g. with rows 0 to 2 complete and
            // the count at 0, one edit moves it to 3. The Length bound stops it at the end of the
            // arrays.
            IP.NPipeAssignedBLCs = IP.NPipeAssignedBLCs + 1;
        }
        IP = null;
        App = null;
    }
    /// <summary>
    /// Rewrites cells 1 to 4 of all 150 rows from ImportPipe and shows zeros as blank cells. The
    /// description cell maps a 1-based Structure3D BLC to BLCTag[BLC - 1].
    /// </summary>
    public void UpdateTable()
    {
        View App = GameObject.Find("Main Camera").GetComponent<View>();
        ImportPipe IP = GameObject.Find("Main Camera").GetComponent<ImportPipe>();       //pipe import software

        for (int i = 0; i < 150; i++)    //needs row index  number
        {

            for (int j = 1; j < 5; j++)     //needs column index number
            {
                switch (j)  //needs column index number
                {
                    case 1:
                        if (IP.PipeAssignedBLC1[i] > 0)
                        {
                            table.data[i].elements[j].value = IP.PipeAssignedBLC1[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 2:
                        if (IP.PipeAssignedBLC2[i] > 0)
                        {
                            table.data[i].elements[j].value = IP.PipeAssignedBLC2[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 3:
                        if (IP.BLC3D[i] > 0)
                        {
                            table.data[i].elements[j].value = IP.BLC3D[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 4:
                        if (IP.BLC3D[i] > 0)
                        {
                            table.data[i].elements[j].value = App.BLCTag[IP.BLC3D[i] - 1];

                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                }
            }
        }
        IP = null;
        App = null;
    }
}
