/*
 * Builds and drives an editable grid of material properties (tag, strength, modulus, ratio,
 * density, transparency) whose values live in arrays on the View component of the "Main Camera"
 * object. Start calls init0 once to lay out seven columns and View.NMATSize0 blank rows.
 * OnInputFieldChange is the callback for every input cell: it validates the edit, converts it and
 * writes it into View. While the material panel is active, Update calls UpdateTable every frame,
 * which rewrites each cell from View so the grid mirrors the stored values and the current unit
 * choice. View.NMats counts completed rows and grows only when the row at that index has every
 * field filled.
 */
using System;
using SLS.Widgets.Table;
using UnityEngine;
using UnityEngine.UI;
//input the material table values.
public class TableMat : MonoBehaviour {

    /// <summary>
    /// Assigned in init0 from this GameObject's own Table, so any value set in the inspector is
    /// replaced.
    /// </summary>
    public Table table;
    /// <summary>
    /// Status field that is cleared on every edit and shows the new material count when a row is
    /// completed.
    /// </summary>
    public InputField message0;

    void Start () {
        init0();
	}
	
	void Update () {
        // The table refreshes only while the panel is shown. UpdateTable overwrites cells from
        // View, so a rejected edit that left View unchanged is reverted on the next frame.
        if (GameObject.Find("Main Camera").GetComponent<View>().matPanel.activeSelf)
        {
            UpdateTable();
        }
    }
    void init0()
    {
        table = GetComponent<Table>();  //If this script is attacted to the game object itself this will get the table script, else you need to load the game object to which the table script is attached
        // Columns are added after the reset in a fixed order that OnInputFieldChange and
        // UpdateTable address by index: 0 row number, 1 tag, 2 Fy, 3 Es, 4 u, 5 density, 6
        // transparency.
        table.ResetTable();
        // Only this first column is plain text; the other six are input columns that report edits
        // to OnInputFieldChange.
        table.AddTextColumn("(Material) #", null, 50, 150).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange ,"Tag",null,50,350).horAlignment = Column.HorAlignment.CENTER;              
        table.AddInputColumn(OnInputFieldChange, "Fy (f'c) \n (MPa)", null, 50, 250).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Es \n (MPa)", null, 50, 350).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "u", null, 50, 100).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Density \n(kg/m^3)", null, 50, 100).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Transparency \n(0 - 1.0)", null, 50, 350).horAlignment = Column.HorAlignment.CENTER;
       
        table.Initialize();

        //just add the table array as many as you need here.
        for (int i = 0; i < View.NMATSize0; i++)
        {
            // The row uid is the zero-based loop index as a string. OnInputFieldChange parses it
            // back to index View's arrays, so it must stay numeric and match the row position.
            Datum datum = Datum.Body(i.ToString());
            datum.elements.Add((i + 1).ToString());            //the property is having 7 columns.
            // Six empty strings follow the 1-based row label, giving one element per column;
            // UpdateTable fills them later.
            datum.elements.Add("");
            datum.elements.Add("");
            datum.elements.Add(""); 
            datum.elements.Add("");
            datum.elements.Add("");
            datum.elements.Add("");
            
            table.data.Add(datum);
            datum = null;
        }
        // Rendering starts only after every column and row has been added.
        table.StartRenderEngine();


    }
    /// <summary>
    /// Validates one edited cell and writes it into the matching View array at the row's index.
    /// When View.isUnit is false, values are converted to SI, so View always holds MPa and kg/m^3.
    /// A rejected value shows View's alert panel and leaves the array untouched. Edits to rows
    /// below NMats are saved at once. Edits to the next unfinished row stay in the arrays until the
    /// completion check at the end counts the row and saves.
    /// </summary>
    void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
    {
        View App = GameObject.Find("Main Camera").GetComponent<View>();
        message0.text = "";     //alarm
        // Parsing the uid set in init0 gives the zero-based material index.
        int i = int.Parse(d.uid.ToString());            //the row index
        int rowIndex = int.Parse(c.idx.ToString());        //this gets the column index number for verification check.
               
        // Despite its name, rowIndex holds the column of the edited cell, so each block below
        // handles one column.
        if (rowIndex == 1)      //Tag
        {
            // An empty tag is refused; any other text is stored upper-cased, e.g. "c30" becomes
            // "C30".
            if (newVal != "")
            {
                App.MatTag[i] = newVal.ToUpper();
                            
                if (i < App.NMats)      //change the the data of existed items
                {
                    App.SaveView();
                }
            }
            else
            {
                App.txtAlert.text = "Tag[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        if (rowIndex == 2)      //Fy (or f'c)
        {
            float t1;
            // In US mode the entered ksi value is turned into MPa before the positive check, e.g.
            // 50 / 0.145 ≈ 344.83 MPa. A failed parse leaves t1 at 0, which the check below
            // refuses.
            bool res = float.TryParse(newVal, out t1);
            if (!App.isUnit)        //if us unit
            {
                            t1 = t1 / 0.145f;                              //for Fy 1/0.145  for density 1/0.062
            }
            if (res && t1 > 0f)
            {
                App.Fy[i] = t1;               
                            
                if (i < App.NMats)      //change the the data of existed items
                {
                    App.SaveView();
                }
            }
            else
            {
                App.txtAlert.text = "Fy[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        if (rowIndex == 3)      //Es
        {
            float t1;
            bool res = float.TryParse(newVal, out t1);
            if (!App.isUnit)        //if us unit
            {
                            t1 = t1 / 0.145f;                              //for Fy 1/0.145  for density 1/0.062
            }
            if (res && t1 > 0f)
            {
                App.Es[i] = t1;                
                           
                if (i < App.NMats)      //change the the data of existed items
                {
                    App.SaveView();
                }
            }
            else
            {
                App.txtAlert.text = "Es[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        if (rowIndex == 4)      //poisson's ratio
        {
            float t1;
            // The ratio must parse and be strictly positive; it gets no unit conversion.
            if (float.TryParse(newVal, out t1) && t1 > 0f)
            {
                App.u[i] = t1;               
                            
                if (i < App.NMats)      //change the the data of existed items
                {
                    App.SaveView();
                }
            }
            else
            {
                App.txtAlert.text = "u[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        if (rowIndex == 5)      //density
        {
            float t1;
            bool res = float.TryParse(newVal, out t1);
            if (!App.isUnit)        //if us unit
            {
                           // Converts lb/ft^3 to kg/m^3, e.g. 150 / 0.062 ≈ 2419.35.
                           t1 = t1 / 0.062f; 
            }
            if (res && t1 > 0f)
            {
                App.uw[i] = t1;          
                        
                if (i < App.NMats)      //change the the data of existed items
                {
                    App.SaveView();
                }
            }
            else
            {
                App.txtAlert.text = "Density[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        if (rowIndex == 6)      //alpha
        {
            float t1;
            // Transparency is the only field where 0 is accepted; the allowed range is 0 to 1
            // inclusive.
            if (float.TryParse(newVal, out t1) && t1 >= 0f && t1 <= 1.0f)
            {
                App.alfaT[i] = t1;
                            
                if (i < App.NMats)      //change the the data of existed items
                {
                    App.SaveView();
                    // Transparency affects how existing objects are drawn, so DrawObject redraws
                    // them after the save.
                    var drao = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    drao.Refresh0();
                }
            }
            else
            {
                App.txtAlert.text = "Alpha[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        //   if all data is available 
        if (App.MatTag[App.NMats] !="" && App.Fy[App.NMats] > 0 && App.Es[App.NMats] > 0 && App.u[App.NMats] > 0 && App.uw[App.NMats] > 0 && App.alfaT[App.NMats] > 0)
        {
            // The row at index NMats is the next unfinished material. Once its tag is set and its
            // five numbers are all above zero, it is counted, e.g. NMats goes from 3 to 4 when the
            // last field of the fourth row is entered. Only that one row is checked per edit.
            // Because transparency must be above zero here, a row with transparency 0 stays
            // uncounted.
            App.NMats = App.NMats + 1;
            App.SaveView();
            message0.text = "NMats = " + App.NMats.ToString();
        }
        App = null;
    }
    /// <summary>
    /// Relabels the unit-dependent headers and rewrites cells 1 to 6 of every row from View,
    /// showing empty or zero values as blank cells. In US mode the stored SI values are converted
    /// back and rounded to two decimals, e.g. 344.83 × 0.145 → 50 ksi, and 2419.35 × 0.062 → 150
    /// lb/ft^3.
    /// </summary>
    void UpdateTable()
    {
        View App = GameObject.Find("Main Camera").GetComponent<View>();
        if (App.isUnit)
        {
            table.columns[2].headerValue = "Fy (f'c) \n (MPa)";
            table.columns[3].headerValue = "Es \n (MPa)";
            table.columns[5].headerValue = "Density \n (kg/m^3)";
        }
        else
        {
            table.columns[2].headerValue = "Fy (f'c) \n (ksi)";
            table.columns[3].headerValue = "Es \n (ksi)";
            table.columns[5].headerValue = "Density \n (lb/ft^3)";
        }
        //this is the table length to show all the data including existed ones.
        for (int i = 0; i < View.NMATSize0; i++)
        {
            string str;
            // j starts at 1 because column 0 holds the fixed row number set in init0.
            for (int j = 1; j < 7; j++)     //needs column index number
            {
                switch (j)  //needs column index number
                {
                    case 1:
                        if (App.MatTag[i]!="")
                        {
                            table.data[i].elements[j].value = App.MatTag[i];
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;

                    case 2:
                        if (App.Fy[i] > 0)
                        {
                               if (App.isUnit)
                               {
                                   str = App.Fy[i].ToString();
                               }
                               else
                               {
                                   str = (Mathf.Round(App.Fy[i] * 0.145f * 100) / 100).ToString();
                               }
                               table.data[i].elements[j].value = str;
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;                        
                    case 3:
                        if (App.Es[i] > 0)
                        {
                            if (App.isUnit)
                            {
                                str = App.Es[i].ToString();
                            }
                            else
                            {
                                str = (Mathf.Round(App.Es[i] * 0.145f * 100) / 100).ToString();
                            }
                            table.data[i].elements[j].value = str;
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 4:
                        if (App.u[i] > 0)
                        {
                            table.data[i].elements[j].value = App.u[i].ToString();
                            
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 5:
                        if (App.uw[i] > 0)
                        {
                            if (App.isUnit)
                            {
                                str = App.uw[i].ToString();
                            }
                            else
                            {
                                str = (Mathf.Round(App.uw[i] * 0.062f * 100) / 100).ToString();
                            }
                            table.data[i].elements[j].value = str;
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 6:
                        if (App.alfaT[i] > 0)
                        {
                            // Transparency is shown as stored, with no unit conversion.
                            table.data[i].elements[j].value = App.alfaT[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;                    
                }  
            }
        }
        App = null;
    }
}
