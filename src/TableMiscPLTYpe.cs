/*
 * Builds and drives an editable grid of misc. plate types. Each type has a material number, a tag
 * and x, y and thickness dimensions, plus computed volume and mass columns, all stored in arrays
 * on the View component of "Main Camera". Start calls init0 to lay out nine columns and
 * View.NMPTSize0 rows. OnInputFieldChange validates each edit, refuses changes to a type used by a
 * locked plate, stores lengths in millimetres and redraws unlocked plates of that type through
 * DrawjMiscPlate. While the panel is open, Update calls UpdateTable each frame to rewrite every
 * cell from View; View.NMiscPLTypes grows when the row at that index is fully filled.
 */
using System;
using SLS.Widgets.Table;
using UnityEngine;
using UnityEngine.UI;
//input the misc. plate type table values.
public class TableMiscPLTYpe : MonoBehaviour
{

    public Table table;
    public InputField message0;

    void Start()
    {
        init0();
    }

    void Update()
    {
        // UpdateTable overwrites each cell from View, so an edit that was refused is reverted on
        // the next frame while the panel is open.
        if (GameObject.Find("Main Camera").GetComponent<View>().miscPLTypePanel.activeSelf)
        {
            UpdateTable();
        }
    }
    void init0()
    {
        // Assigned from this GameObject's own Table, replacing any value set in the inspector.
        table = GetComponent<Table>();  //If this script is attacted to the game object itself this will get the table script, else you need to load the game object to which the table script is attached
        table.ResetTable();
        // Other methods address the columns by index: 0 row number, 1 material number, 2 material
        // tag (text, copied from the material table), 3 type tag, 4 to 6 dimensions, 7 volume and
        // 8 mass (text, computed).
        table.AddTextColumn("(MPL. TYpe) #", null, 50, 150).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Material \nType", null, 50, 100).horAlignment = Column.HorAlignment.CENTER;
        table.AddTextColumn("Material \nTag", null, 50, 200).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Type \nTag", null, 50, 280).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Width in x \n (mm)", null, 50, 150).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "width in y \n (mm)", null, 50, 150).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "thick. \n (mm)", null, 50, 100).horAlignment = Column.HorAlignment.CENTER;
        table.AddTextColumn("volume \n(m^3)", null, 50, 200).horAlignment = Column.HorAlignment.CENTER;
        table.AddTextColumn("mass \n(ton)", null, 50, 200).horAlignment = Column.HorAlignment.CENTER;
        table.Initialize();

        //just add the table array as many as you need here.
        for (int i = 0; i < View.NMPTSize0; i++)
        {
            // The uid is the zero-based loop index; OnInputFieldChange parses it back to address
            // View's arrays.
            Datum datum = Datum.Body(i.ToString());
            datum.elements.Add((i + 1).ToString());            //the property is having 9 columns.
            datum.elements.Add("");  //material type
            datum.elements.Add("");
            datum.elements.Add("");
            datum.elements.Add("");
            datum.elements.Add("");
            datum.elements.Add("");
            datum.elements.Add("");
            datum.elements.Add("");

            table.data.Add(datum);
            datum = null;
        }
        table.StartRenderEngine();
    }
    /// <summary>
    /// Handles an edit in one of the input columns (1, 3, 4, 5, 6) for plate type i. Dimensions
    /// entered in inches are converted to mm before the positive check. Types already counted (i
    /// &lt; NMiscPLTypes) are saved and their plates redrawn at once. The closing check counts the
    /// next unfinished type once all five fields are set.
    /// </summary>
    void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
    {
        View App = GameObject.Find("Main Camera").GetComponent<View>();

        message0.text = "";     //alarm
        int i = int.Parse(d.uid.ToString());            //the row index
        int rowIndex = int.Parse(c.idx.ToString());        //the column index

        // A type used by any locked plate is frozen: the edit is refused before any field is
        // written.
        if (CheckjMPTypeLocked(i)) //if misc. plate is used for lock misc. 
        {
            App.txtAlert.text = "the type of misc plate is used for locked misc plates, you couldn't modify it";
            App.AlertPanel.SetActive(true);
            App = null;
            return;
        }
        if (rowIndex == 1)      //material type
        {
            int t;
            // The material number is 1-based and must name an existing material, 1 to NMats. The
            // tag cell is filled at once from MatTag[t - 1], e.g. t = 2 shows the tag stored at
            // index 1.
            if (int.TryParse(newVal, out t) && t > 0 && t <= App.NMats)
            {
                App.MatTypeMiscP[i] = t;

                if (i < App.NMiscPLTypes)      //change the the data of existed items
                {
                    App.SaveView();
                    DrawjMiscPlate(i);
                }
                table.data[i].elements[2].value = App.MatTag[t - 1];
            }
            else
            {
                App.txtAlert.text = "Mat. Type[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }

            if (t <= 0 || t > App.NMats)
            {
                App.txtAlert.text = "Material type is not acceptable";
                App.AlertPanel.SetActive(true);
            }


        }
        if (rowIndex == 3)      //misc. plate tag
        {
            // An empty tag is refused; any other text is stored upper-cased.
            if (newVal != "")
            {
                App.MiscTag[i] = newVal.ToUpper();

                if (i < App.NMiscPLTypes)      //change the the data of existed items
                {
                    App.SaveView();
                    DrawjMiscPlate(i);
                }
            }
            else
            {
                App.txtAlert.text = "PL Tag[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        if (rowIndex == 4)      //width in x direction
        {
            float t;
            // In US mode the value is taken as inches and stored as mm, e.g. 2 × 25.4 = 50.8 mm. A
            // failed parse leaves t at 0, which is refused below.
            bool res = float.TryParse(newVal, out t);
            if (!App.isUnit)
            {
                        t = t * 25.4f;
            }
            if (res && t > 0f)
            {
                App.MiscPx[i] = t;
                if (i < App.NMiscPLTypes)      //change the the data of existed items
                {
                    App.SaveView();
                    DrawjMiscPlate(i);
                }
            }
            else
            {
                App.txtAlert.text = " width x[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        if (rowIndex == 5)      //width in y direction
        {
            float t;
            bool res = float.TryParse(newVal, out t);
            if (!App.isUnit)
            {
                    t = t * 25.4f; 
            }
            if (res && t > 0f)
            {
                App.MiscPy[i] = t;
               
                if (i < App.NMiscPLTypes)      //change the the data of existed items
                {
                    App.SaveView();
                    DrawjMiscPlate(i);
                }
            }
            else
            {
                App.txtAlert.text = " width y[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }
        if (rowIndex == 6) // thickness
        {
            float t;
            bool res = float.TryParse(newVal, out t);
            if (!App.isUnit)
            {
                        // Thickness uses the same inch-to-mm conversion as the two widths.
                        t = t * 25.4f;
            }
            if (res && t > 0f)
            {
                App.MiscPt[i] = t;
                if (i < App.NMiscPLTypes)      //change the the data of existed items
                {
                    App.SaveView();
                    DrawjMiscPlate(i);
                }
            }
            else
            {
                App.txtAlert.text = "thick[" + (i + 1).ToString() + "] is not acceptable";
                App.AlertPanel.SetActive(true);
            }
        }


        //   if all data is available 
        if (App.MatTypeMiscP[App.NMiscPLTypes] > 0 && App.MiscTag[App.NMiscPLTypes] != "" && App.MiscPt[App.NMiscPLTypes] > 0 && App.MiscPx[App.NMiscPLTypes] > 0 && App.MiscPy[App.NMiscPLTypes] > 0)
        {
            // The row at index NMiscPLTypes is counted once it has a material, a tag and three
            // positive dimensions. Only that single row is checked, so each edit adds at most one
            // type. SaveView then stores the new count.
            App.NMiscPLTypes = App.NMiscPLTypes + 1;
            App.SaveView();
            message0.text = "Number. of misc. plate types =" + (App.NMiscPLTypes).ToString();
        }
        App = null;
    }
    /// <summary>
    /// Relabels the dimension and volume headers for the current units and rewrites cells 1 to 8 of
    /// every row. Lengths are stored in mm; in US mode they are shown in inches rounded to three
    /// decimals, e.g. 50.8 mm shows as 2. Volume and mass are recomputed on each call through
    /// GetMPVolume, so they follow plates being placed or switched off.
    /// </summary>
    void UpdateTable()
    {
        View App = GameObject.Find("Main Camera").GetComponent<View>();
        if (App.isUnit)
        {
            table.columns[4].headerValue = "width in x \n (mm)";
            table.columns[5].headerValue = "width in y \n (mm)";
            table.columns[6].headerValue = "thick. \n (mm)";
            table.columns[7].headerValue = "volume \n (m^3)";
            table.columns[8].headerValue = "mass \n (ton)";
        }
        else
        {
            table.columns[4].headerValue = "width in x \n (in.)";
            table.columns[5].headerValue = "width in y \n (in.)";
            table.columns[6].headerValue = "thick. \n (in.)";
            table.columns[7].headerValue = "volume \n (ft^3)";
            table.columns[8].headerValue = "mass \n (ton)";
        }


        for (int i = 0; i < View.NMPTSize0; i++)    //needs row index  number
        {

            for (int j = 1; j < 9; j++)     //needs column index number
            {
                switch (j)  //needs column index number
                {
                    case 1:
                        if (App.MatTypeMiscP[i] > 0)
                        {
                            table.data[i].elements[j].value = App.MatTypeMiscP[i].ToString();
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 2:
                        if (App.MatTypeMiscP[i] > 0)
                        {
                            // The material tag is looked up by the 1-based material number, so
                            // MatTag[0] belongs to material 1.
                            table.data[i].elements[j].value = App.MatTag[App.MatTypeMiscP[i] - 1];
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;   
                    case 3:
                        if (App.MiscTag[i] != "")
                        {
                            table.data[i].elements[j].value = App.MiscTag[i];
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 4:
                        if (App.MiscPx[i] > 0)
                        {
                            string str;
                            if (App.isUnit)        //si unit
                            {
                                str = App.MiscPx[i].ToString();
                            }
                            else
                            {
                                str = (Mathf.Round((App.MiscPx[i] / 25.4f) * 1000) / 1000).ToString();
                            }
                            table.data[i].elements[j].value = str;
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 5:
                        if (App.MiscPy[i] > 0)
                        {
                            string str;
                            if (App.isUnit)        //si unit
                            {
                                str = App.MiscPy[i].ToString();
                            }
                            else
                            {
                                str = (Mathf.Round((App.MiscPy[i] / 25.4f) * 1000) / 1000).ToString();
                            }
                            table.data[i].elements[j].value = str;
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 6:
                        if (App.MiscPt[i] > 0)
                        {
                            string str;
                            if (App.isUnit)        //si unit
                            {
                                str = App.MiscPt[i].ToString();
                            }
                            else
                            {
                                str = (Mathf.Round((App.MiscPt[i] / 25.4f) * 1000) / 1000).ToString();
                            }
                            table.data[i].elements[j].value = str;
                        }
                        else
                        {
                            table.data[i].elements[j].value = "";
                        }
                        break;
                    case 7:
                        // GetMPVolume takes the 1-based type number, hence i + 1. Its result in
                        // m^3 is rounded to two decimals here, or first converted to ft^3 using
                        // 3.28 ft per metre cubed.
                        float funcVolume = GetMPVolume(i + 1);
                        if (App.isUnit)        //si unit
                        {
                            funcVolume = Mathf.Round(funcVolume * 100) / 100;
                        }
                        else
                        {
                            funcVolume = funcVolume * 3.28f * 3.28f * 3.28f; //m^3 to ft^3  (3.28)^3
                            funcVolume = Mathf.Round(funcVolume * 100) / 100;
                        }

                        table.data[i].elements[j].value = funcVolume.ToString();
                        break;
                    case 8:
                        float tm1 = 0f;
                        // Density is looked up only for counted types; rows at or beyond
                        // NMiscPLTypes show a mass of 0.
                        if (i < App.NMiscPLTypes)
                        {
                            tm1 = App.uw[App.MatTypeMiscP[i] - 1];
                        }
                        // Density in kg/m^3 times volume in m^3 gives kg, and dividing by 1000
                        // gives tonnes, rounded to two decimals, e.g. 7850 × 0.03 / 1000 = 0.2355
                        // → 0.24. The volume here is always in m^3, whatever the unit setting.
                        float tm2 = Mathf.Round(tm1 * GetMPVolume(i + 1) / 1000 * 100) / 100;

                        table.data[i].elements[j].value = tm2.ToString();
                        break;
                }
            }
        }
        App = null;
    }
    /// <summary>
    /// Redraws every unlocked plate whose type is j + 1, together with the unlocked holes attached
    /// to it. Unlocked plates sit at indices NLockMiscPlates to NMiscPlates - 1 and unlocked holes
    /// at NLockHoles to NHoles - 1, so locked items are skipped. For each plate, GetMiscPXYZ
    /// recomputes the points before DrawMiscPlate draws it; each hole likewise goes through
    /// GetHoleXYZ before DrawHole.
    /// </summary>
    void DrawjMiscPlate(int j)   //j = misc plate type.
    {
        View App = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject DrawO = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        GetPoints GP = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        if (App.NMiscPlates > 0 && App.NMiscPlates > App.NLockMiscPlates)       //any unlocked misc plate exists
        {
            for (int i = App.NLockMiscPlates; i < App.NMiscPlates; i++)
            {
                if (j + 1 == App.MiscPLType[i])
                {
                    GP.GetMiscPXYZ(App.MPID[i]);
                    DrawO.DrawMiscPlate(App.MPID[i]);
                    //getholes and draw them.
                    if (App.NHoles > 0 && App.NHoles > App.NLockHoles)      //any unlocked hole exists
                    {
                        for (int z = App.NLockHoles; z < App.NHoles; z++)
                        {
                            // A hole belongs to this plate when HoleMP holds the plate's ID
                            // negated.
                            if (App.HoleMP[z] == App.MPID[i] * -1)
                            {
                                //check if hole is inside misc plate or not.
                                bool ModelOk = false;
                                float t1 = App.MiscPx[App.MiscPLType[i] - 1];
                                float t2 = App.MiscPy[App.MiscPLType[i] - 1];
                                float t3 = App.HoleX[z];
                                float t4 = App.HoleZ[z];
                                // A hole is flagged when its x or z lies on or beyond half the
                                // plate's width in that direction, e.g. a 200 mm wide plate flags
                                // x = 100 but accepts x = 99. The alert is shown, but the hole is
                                // still drawn.
                                if (t3 <= -t1 / 2 || t3 >= t1 / 2)
                                {
                                    ModelOk = true;
                                }
                                if (t4 <= -t2 / 2 || t4 >= t2 / 2)
                                {
                                    ModelOk = true;
                                }
                                if (ModelOk)
                                {
                                    App.txtAlert.text = "Some Holes outside the plate, please delete them.";
                                    App.AlertPanel.SetActive(true);
                                }
                                //draw hole
                                GP.GetHoleXYZ((App.HoleID[z]));
                                DrawO.DrawHole((App.HoleID[z]));
                            }
                        }
                    }
                }

            }
        }
        App = null;
        GP = null;
        DrawO = null;
    }
    /// <summary>
    /// Takes the zero-based row j and scans only the locked plates, indices 0 to NLockMiscPlates -
    /// 1, for the 1-based type j + 1. Returns false at once when there are no locked plates.
    /// </summary>
    bool CheckjMPTypeLocked(int j)     //j=0 to NMPT; if misc plate is used for lock misc plate.
    {
        View App = GameObject.Find("Main Camera").GetComponent<View>();
        bool rv = false;
        if (App.NLockMiscPlates <= 0)
        {
            App = null;
            return rv;
        }
        for (int i = 0; i < App.NLockMiscPlates; i++)
        {
            if (App.MiscPLType[i] == j + 1)   //j + 1 because misc plate type number starts from 1 to NMiscPl but the j start from 0 to NMiscPl-1
            {
                rv = true;
                break;
            }
        }
        App = null;
        return rv;
    }
    /// <summary>
    /// Counts every plate, locked or not, that is switched on in MiscPLOn and has type si, then
    /// multiplies the count by one plate's volume with mm turned into m. Example: 3 plates of 1000
    /// × 500 × 20 mm give 3 × 1 × 0.5 × 0.02 = 0.03 m^3. si is the 1-based type number.
    /// </summary>
    float GetMPVolume(int si)       //si=misc plate type number
    {
        View App = GameObject.Find("Main Camera").GetComponent<View>();
        float px = App.MiscPx[si - 1];
        float py = App.MiscPy[si - 1];
        float pz = App.MiscPt[si - 1];
        int num = 0;
        for (int i = 0; i < App.NMiscPlates; i++)
        {
            if (App.MiscPLOn[i] && App.MiscPLType[i] == si)
            {
                num++;
            }
        }
        float value = num * px / 1000f * py / 1000f * pz / 1000f;
        App = null;
        return value;
    }
}
