/*
 * Lets the user edit a table of up to 100 side-soil layers (thickness, shear wave velocity, unit
 * weight, Poisson's ratio, damping) stored in parallel lists on the DYNA component of the main
 * camera. Start builds the table once. While the DYNA side-soil panel is shown, Update calls
 * UpdateTable every frame to redraw the cells from the lists, converting to feet-based units when
 * View.isUnit is false. Edits arrive in OnInputFieldChange, which converts input back to metric
 * and either updates an existing layer or stages values for the first empty row until all five are
 * valid. The (C, D) column copies or deletes layers.
 */
using UnityEngine;
using UnityEngine.UI;
using SLS.Widgets.Table;
using static SLS.Widgets.Table.Column;
using System;

public class DYNASideSoil : MonoBehaviour
{
    /// <summary>
    /// Filled in init0 from the Table on this GameObject; OnInputFieldChange and UpdateTable read
    /// and write its cells directly.
    /// </summary>
    public Table table;
    /// <summary>
    /// Values staged for the row just past the last layer, kept across edits until all five pass
    /// the check that appends the layer.
    /// </summary>
    float gThick, gVs, gUW, gPRatio, gDamp;
    /// <summary>
    /// Index of the row being staged; -1 means none, and UpdateTable skips redrawing this row so
    /// staged entries stay visible.
    /// </summary>
    int j0 = -1;
    
    void Start()
    {
        init0();
    }
    void Update()
    {
        // Redraws only while the panel is active, so the cells follow any change to the DYNA lists
        // or the unit setting.
        DYNA mdyna = GameObject.Find("Main Camera").GetComponent<DYNA>();
        if (mdyna.dynaSideSoilPanel.activeSelf) UpdateTable();
    }
    /// <summary>
    /// Builds the column layout, then 100 empty rows, then starts rendering; columns must exist
    /// before Initialize and rows before StartRenderEngine.
    /// </summary>
    void init0()
    {
        View mView = GameObject.Find("Main Camera").GetComponent<View>();
        string s1 = "(m)";
        string s2 = "(m/s)";
        string s3 = "kN/m^3)";
        if (!mView.isUnit)
        {
            s1 = "(ft)"; s2 = "(ft/s)"; s3 = "(kips/ft^3)";
        }

        table = GetComponent<Table>();
        table.ResetTable();
        table.AddTextColumn("(Side) #", null, 50f, 80f).horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

        table.AddInputColumn(OnInputFieldChange, "Thickness \n " + s1, null, 50f, 150f).horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Shear Wave\n Velocity " + s2, null, 50f, 300f).horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Unit Weight\n " + s3, null, 50f, 250f).horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Poisson's Ratio ", null, 50f, 150f).horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Damping ", null, 50f, 150f).horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;
        // Command column: typing C or D here is handled as otype 6 in OnInputFieldChange rather
        // than as a number.
        table.AddInputColumn(OnInputFieldChange, "(C, D)", null, 50f, 80f).horAlignment = SLS.Widgets.Table.Column.HorAlignment.CENTER;

        table.Initialize();

        for (int i = 0; i < 100; i++)
        {
            // The uid is the row index as text, which OnInputFieldChange parses back to find the
            // layer.
            Datum datum = Datum.Body(i.ToString());

            // Element 0 is the 1-based row label; the six blanks match the six input columns.
            datum.elements.Add((i + 1).ToString());
            datum.elements.Add(""); 
            datum.elements.Add("");
            datum.elements.Add("");
            datum.elements.Add("");
            datum.elements.Add("");
            datum.elements.Add("");

            table.data.Add(datum, true);

            datum = null;
        }

        table.StartRenderEngine();
    }

    /// <summary>
    /// Handles an edit in any input column; d.uid gives the row and c.idx the column (1 to 5
    /// values, 6 commands).
    /// </summary>
    void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
    {
        int idd = -1;
        View mView = GameObject.Find("Main Camera").GetComponent<View>();
        DYNA mdyna = GameObject.Find("Main Camera").GetComponent<DYNA>();
        DYNASoil sMess = GameObject.Find("Main Camera").GetComponent<DYNASoil>();

        idd = int.Parse(d.uid.ToString());
        int otype = int.Parse(c.idx.ToString());

        // Defaults fail the validity tests below, so a failed parse is rejected even after unit
        // conversion.
        float tthick = 0;
        float tvs = -1.0f;
        float tUW = -1.0f;
        float tPRatio = 0;
        float tDamp = -1.0f;

        if (otype == 1)
        {
            // Feet are divided by 3.28 to store metres, e.g. 10 ft becomes about 3.05.
            bool ch = float.TryParse(newVal, out tthick);
            if (!mView.isUnit)
            {
                tthick = tthick / 3.28f;
            }
            // With 3 layers (rows 0 to 2): an edit in row 1 overwrites layer 1, row 3 is staged as
            // the new layer, and row 5 is cleared because rows cannot be skipped.
            if (ch && tthick > 0f)
            {
                if (idd + 1 <= mdyna.NDYNASideSoils)
                {
                    mdyna.DYNASideThick[idd] = tthick;
                    mView.SaveView();
                }
                else if (idd + 1 > mdyna.NDYNASideSoils + 1)
                {
                    table.data[idd].elements[1].value = "";
                }
                else
                {
                    j0 = idd; gThick = tthick;
                }
            }
            else
            {
                sMess.txtMessage.text = "Thickness at [" + idd.ToString() + "] is not acceptable";
                table.data[idd].elements[1].value = "";
            }
        }
        if (otype == 2)
        {
            // Velocity is converted from ft/s to m/s by the same 3.28 factor as thickness.
            bool ch = float.TryParse(newVal, out tvs);
            if (!mView.isUnit)
            {
                tvs = tvs / 3.28f;
            }
            if (ch && tvs >= 0.0f)
            {
                if (idd + 1 <= mdyna.NDYNASideSoils)
                {
                    mdyna.DYNASideVs[idd] = tvs;
                    mView.SaveView();
                }
                else if (idd + 1 > mdyna.NDYNASideSoils + 1)
                {
                    table.data[idd].elements[2].value = "";
                }
                else
                {
                    j0 = idd; gVs = tvs;
                }
            }
            else
            {
                sMess.txtMessage.text = "Shear wave velocity at [" + idd.ToString() + "] is not acceptable";
                table.data[idd].elements[2].value = "";
            }
        }
        //3
        if (otype == 3)
        {
            bool ch = float.TryParse(newVal, out tUW);
            if (!mView.isUnit)
            {
                // Imperial unit weight is multiplied by 156.834 to store the metric value, e.g. 0.12
                // kips/ft^3 becomes about 18.8 in the stored unit; UpdateTable divides by
                // the same factor.
                tUW = tUW * 156.834f;
            }
            if (ch && tUW >= 0.0f)
            {
                if (idd + 1 <= mdyna.NDYNASideSoils)
                {
                    mdyna.DYNASideUW[idd] = tUW;
                    mView.SaveView();
                }
                else if (idd + 1 > mdyna.NDYNASideSoils + 1)
                {
                    table.data[idd].elements[3].value = "";
                }
                else
                {
                    j0 = idd; gUW = tUW;
                }
            }
            else
            {
                sMess.txtMessage.text = "unit weight at [" + idd.ToString() + "] is not acceptable";
                table.data[idd].elements[3].value = "";
            }
        }

        //4
        if (otype == 4)
        {
            bool ch = float.TryParse(newVal, out tPRatio);
            // Poisson's ratio must be strictly positive, matching the > 0 display test in
            // UpdateTable, and below 0.5 as for the soil below.
            if (ch && tPRatio > 0.0f && tPRatio < 0.5f)
            {
                if (idd + 1 <= mdyna.NDYNASideSoils)
                {
                    mdyna.DYNASidePRatio[idd] = tPRatio;
                    mView.SaveView();
                }
                else if (idd + 1 > mdyna.NDYNASideSoils + 1)
                {
                    table.data[idd].elements[4].value = "";
                }
                else
                {
                    j0 = idd; gPRatio = tPRatio;
                }
            }
            else
            {
                sMess.txtMessage.text = "Poisson's ratio at [" + idd.ToString() + "] is not acceptable";
                table.data[idd].elements[4].value = "";
            }
        }
        //5
        if (otype == 5)
        {
            // Damping has no unit conversion and accepts zero.
            bool ch = float.TryParse(newVal, out tDamp);
            if (ch && tDamp >= 0.0f)
            {
                if (idd + 1 <= mdyna.NDYNASideSoils)
                {
                    mdyna.DYNASideDamp[idd] = tDamp;
                    mView.SaveView();
                }
                else if (idd + 1 > mdyna.NDYNASideSoils + 1)
                {
                    table.data[idd].elements[5].value = "";
                }
                else
                {
                    j0 = idd; gDamp = tDamp;
                }
            }
            else
            {
                sMess.txtMessage.text = "Damping at [" + idd.ToString() + "] is not acceptable";
                table.data[idd].elements[5].value = "";
            }
        }

        // C fills row idd from the layer above and appends that copy to the end of each list; D
        // removes layer idd from every list.
        if (otype == 6)
        {
            string s1 = newVal.Trim().ToUpper();
            // Allows idd equal to the layer count, so C can be typed in the first empty row to
            // extend the stack.
            if (idd <= mdyna.NDYNASideSoils)
            {
                if (s1 == "C")
                {
                    // Row 0 has no layer above it to copy.
                    if (idd > 0)
                    {
                        tthick = mdyna.DYNASideThick[idd - 1];
                        table.data[idd].elements[1].value = tthick.ToString();
                        mdyna.DYNASideThick.Add(tthick);
                        
                        tvs = mdyna.DYNASideVs[idd - 1];
                        table.data[idd].elements[2].value = tvs.ToString();
                        mdyna.DYNASideVs.Add(tvs);

                        tUW = mdyna.DYNASideUW[idd - 1];
                        table.data[idd].elements[3].value = tUW.ToString();
                        mdyna.DYNASideUW.Add(tUW);

                        tPRatio = mdyna.DYNASidePRatio[idd - 1];
                        table.data[idd].elements[4].value = tPRatio.ToString();
                        mdyna.DYNASidePRatio.Add(tPRatio);

                        tDamp = mdyna.DYNASideDamp[idd - 1];
                        table.data[idd].elements[5].value = tDamp.ToString();
                        mdyna.DYNASideDamp.Add(tDamp);

                        mdyna.NDYNASideSoils++;
                        sMess.txtMessage.text = "total side soil layers = " + mdyna.NDYNASideSoils.ToString();
                    }
                }
                // Only existing layers can be deleted; the five lists are shrunk together so they
                // keep equal lengths.
                if (s1 == "D" && idd < mdyna.NDYNASideSoils)
                {
                    mdyna.DYNASideThick.RemoveAt(idd);
                    mdyna.DYNASideVs.RemoveAt(idd);
                    mdyna.DYNASideUW.RemoveAt(idd);
                    mdyna.DYNASidePRatio.RemoveAt(idd);
                    mdyna.DYNASideDamp.RemoveAt(idd);
                    mdyna.NDYNASideSoils--;
                    sMess.txtMessage.text = "total side soil layers = " + mdyna.NDYNASideSoils.ToString();
                }
                mView.SaveView();
            }
        }

        // Only value edits can complete the staged row, and only if it still lies beyond the
        // current last layer.
        if (otype < 6 && (j0 + 1) > mdyna.NDYNASideSoils)
        {
            // Same limits as the per-field checks, so the new layer is appended only once every
            // staged field holds a valid value.
            if (gThick > 0.0f && gVs >= 0.0f && gUW >= 0 && gPRatio > 0 && gDamp >= 0)
            {
                mdyna.DYNASideThick.Add(gThick);
                mdyna.DYNASideVs.Add(gVs);
                mdyna.DYNASideUW.Add(gUW);
                mdyna.DYNASidePRatio.Add(gPRatio);
                mdyna.DYNASideDamp.Add(gDamp);
                mdyna.NDYNASideSoils++;
                mView.SaveView();

                // Resets the staged fields to values that fail the test above, so each field of
                // the next new row must be entered again.
                j0 = -1; gThick = 0; gVs = -1.0f; gUW = -1.0f; gPRatio = 0; gDamp = -1.0f;

                sMess.txtMessage.text = "total side soil layers = " + mdyna.NDYNASideSoils.ToString();
            }

        }
        sMess = null;
        mdyna = null;
        mView = null;

    }
    /// <summary>
    /// Rewrites the unit labels and every row from the DYNA lists; rows past the last layer get
    /// sentinel values that show as blank.
    /// </summary>
    public void UpdateTable()
    {
        View mView = GameObject.Find("Main Camera").GetComponent<View>();
        DYNA mdyna = GameObject.Find("Main Camera").GetComponent<DYNA>();
        float vthick = 0f;
        float vvs = 0f;
        float vUW = 0f;
        float vPRatio = 0f;
        float vDamp = 0f;
        string s1 = "(m)";
        string s2 = "(m/s)";
        string s3 = "kN/m^3)";
        if (!mView.isUnit)
        {
            s1 = "(ft)"; s2 = "(ft/s)"; s3 = "kips/ft^3";
        }
        // Headers are refreshed here because the unit setting can change after init0 built them.
        table.columns[1].headerValue = "Thickness \n " + s1;
        table.columns[2].headerValue = "Shear Wave\n Velocity " + s2;
        table.columns[3].headerValue = "Unit Weight\n " + s3;

        for (int i = 0; i < 100; i++)
        {
            vthick = 0f;
            vvs = -1.0f;
            vUW = -1.0f;
            vPRatio = 0f;
            vDamp = -1.0f;

            // The lists hold exactly NDYNASideSoils entries, so only those rows are read.
            if (mdyna.NDYNASideSoils > 0 && i < mdyna.NDYNASideSoils)
            {
                vthick = mdyna.DYNASideThick[i];
                vvs = mdyna.DYNASideVs[i];
                vUW = mdyna.DYNASideUW[i];
                vPRatio = mdyna.DYNASidePRatio[i];
                vDamp = mdyna.DYNASideDamp[i];
            }

            if (!mView.isUnit)
            {
                // Stored values are metric; this is the inverse of the conversions in
                // OnInputFieldChange.
                vthick *= 3.28f;
                vvs *= 3.28f;
                vUW /= 156.834f;
            }

            // The row being staged is left as typed, since it has no list entry yet and would
            // otherwise be blanked.
            if (j0 != i)
            {
                // Each test mirrors the input rule for that column, so a value that input would
                // reject shows as an empty cell.
                for (int k = 1; k < 7; k++)
                {
                    switch (k)
                    {
                        case 1:
                            if (vthick > 0.0f) { table.data[i].elements[k].value = vthick.ToString(); } else { table.data[i].elements[k].value = ""; }
                            break;
                        case 2:
                            if (vvs >= 0.0f) { table.data[i].elements[k].value = vvs.ToString(); } else { table.data[i].elements[k].value = ""; }
                            break;
                        case 3:
                            if (vUW >= 0.0f) { table.data[i].elements[k].value = vUW.ToString(); } else { table.data[i].elements[k].value = ""; }
                            break;
                        case 4:
                            if (vPRatio > 0.0f) { table.data[i].elements[k].value = vPRatio.ToString(); } else { table.data[i].elements[k].value = ""; }
                            break;
                        case 5:
                            if (vDamp >= 0.0f) { table.data[i].elements[k].value = vDamp.ToString(); } else { table.data[i].elements[k].value = ""; }
                            break;
                        // Column 6 is always cleared, so a typed C or D disappears after it has
                        // been applied.
                        default: { table.data[i].elements[k].value = ""; } break;
                    }
                }
            }
        }
        mdyna = null;
        mView = null;
    }

}
