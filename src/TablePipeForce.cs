/*
 * Maintains the pipe-force table, which links each imported pipe support to a structural joint and
 * lets the user enter the X, Y and Z forces on that joint in the selected load case. Start builds
 * the columns, naming the tag column after the pipe program chosen in ImportPipe, and adds 300
 * fixed rows. Each frame while the pipe-force panel is shown, UpdateTable reads the joint loads
 * kept in View's parallel lists and shows them per support. OnInputFieldChange works the other
 * way: it turns an edited force into an update, an added load or a deletion in those lists, using
 * FindExistJLoad to locate the matching entry. Forces are stored in kN and shown in kips when
 * View.isUnit is false.
 */
using UnityEngine;
using UnityEngine.UI;
using SLS.Widgets.Table;

public class TablePipeForce : MonoBehaviour
{
    public Table table;
    /// <summary>
    /// Structural load case number, chosen through list3DBLC and mapped through BLC3D. It is
    /// refreshed at the start of both OnInputFieldChange and UpdateTable, so reads and writes use
    /// the same case.
    /// </summary>
    int iBLC;

    void Start()
    {
        init0();
    }

    void init0()
    {
        ImportPipe importPipe0 = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        table = GetComponent<Table>();
        table.ResetTable();
        table.AddTextColumn("(Pipe Force)#", null, 50f, 150f).horAlignment = Column.HorAlignment.CENTER;
        // A listPipeSoftware value of 0 names the tag column for AutoPIPE, and any other value
        // names it for Caesar.
        if (importPipe0.listPipeSoftware.value == 0)
        {
            table.AddTextColumn("AutoPIPE\n Point Tag", null, 50f, 150f).horAlignment = Column.HorAlignment.CENTER;
        }
        else
        {
            table.AddTextColumn("Caesar\n Node Tag", null, 50f, 150f).horAlignment = Column.HorAlignment.CENTER;
        }

        table.AddTextColumn("Structure3D\n Joint Tag", null, 50f, 150f).horAlignment = Column.HorAlignment.CENTER;
        // Columns 3, 4 and 5 are the editable FX, FY and FZ cells. OnInputFieldChange maps these
        // positions to direction codes 1, 2 and 3.
        table.AddInputColumn(OnInputFieldChange, "Structure3D\n FX (kN)", null, 50f, 200f).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Structure3D\n FY (kN)", null, 50f, 200f).horAlignment = Column.HorAlignment.CENTER;
        table.AddInputColumn(OnInputFieldChange, "Structure3D\n FZ (kN)", null, 50f, 200f).horAlignment = Column.HorAlignment.CENTER;

        table.Initialize();
        // 300 rows are created regardless of how many supports exist. Rows beyond NPipeSupports
        // stay empty in UpdateTable, and edits to them are ignored.
        for (int i = 0; i < 300; i++)
        {
            Datum d0 = Datum.Body(i.ToString());
            d0.elements.Add((i + 1).ToString());
            d0.elements.Add("");
            d0.elements.Add("");
            d0.elements.Add("");
            d0.elements.Add("");
            d0.elements.Add("");
            table.data.Add(d0, true);
            d0 = null;
        }
        table.StartRenderEngine();
    }

    private void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
    {
        int j;
        View views0 = GameObject.Find("Main Camera").GetComponent<View>();
        ImportPipe importPipe0 = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        DrawObject drawObject0 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        HideDelete hideDelete0 = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        string sj;
        int ij, ik;
        int ijl = 0;        
        int idel = 0;

        int ia = importPipe0.list3DBLC.value;
        iBLC = importPipe0.BLC3D[ia];

        // The row number doubles as the index into PipeSupportTag, so edits on rows past the
        // imported supports are ignored.
        j = int.Parse(d.uid.ToString());
        int idx = int.Parse(c.idx.ToString());

        if (j < 0 || j >= importPipe0.NPipeSupports) return;
        sj = importPipe0.PipeSupportTag[j];
        ij = importPipe0.FindJointofSupportPoint(sj);
        // A joint number of 0 or less means the support tag matched no structural joint, so
        // nothing is written.
        if (ij <= 0) return;
        float newJL;
        bool isfloatJL = float.TryParse(newVal, out newJL);
        // In imperial mode the entry is multiplied by 4.448 to give kN, so 2 kips becomes 8.896
        // kN.
        if (!views0.isUnit) newJL = newJL * 4.448f;
 
        #region FX
        if (idx == 3)
        {
            if (isfloatJL)
            {
                ijl = FindExistJLoad(ij, iBLC, 1);
                // A magnitude of 0.1 kN or less counts as no load: an existing load in this
                // direction is deleted and no new one is created. A larger value overwrites the
                // found load or appends a new one.
                if (Mathf.Abs(newJL) > 0.1f)
                {
                    if (ijl >= 0)
                    {
                        views0.JLValue[ijl] = newJL;
                        views0.SaveView();
                    }
                    else
                    {
                        // A new load is one entry appended to each of the parallel lists JLBLC,
                        // JLJoint, JLDirect, JLValue, JLSelect, JLOn and JLID. All of them must
                        // grow together so their indexes stay aligned. The new ID is maxJLID + 1,
                        // and NJLoads is incremented before the load is drawn and the view saved.
                        views0.JLBLC.Add(iBLC);
                        views0.JLJoint.Add(ij);
                        views0.JLDirect.Add(1);
                        views0.JLValue.Add(newJL);
                        views0.JLSelect.Add(false);
                        views0.JLOn.Add(false);
                        views0.maxJLID = views0.maxJLID + 1;
                        views0.JLID.Add(views0.maxJLID);
                        views0.NJLoads++;
                        drawObject0.DrawJointLoad(views0.maxJLID);
                        views0.SaveView();
                    }
                }
                else
                {
                    if (ijl >= 0)
                    {
                        // Deletion goes through HideDelete by load ID, not by list index.
                        idel = views0.JLID[ijl];
                        hideDelete0.DeleteOneJointLoad(idel);
                        views0.SaveView();
                    }
                }
            }
            else
            {
                // Text that is not a number only raises the alert, and the stored loads are left
                // as they were.
                views0.txtAlert.text = "loading input is not acceptable";
                views0.AlertPanel.SetActive(true);
            }
        }
        #endregion
        #region FY
        // The FY and FZ blocks repeat the FX logic with direction codes 2 and 3.
        if (idx == 4)
        {
            if (isfloatJL)
            {
                ijl = FindExistJLoad(ij, iBLC, 2);
                if (Mathf.Abs(newJL) > 0.1f)
                {
                    if (ijl >= 0)
                    {
                        views0.JLValue[ijl] = newJL;
                        views0.SaveView();
                    }
                    else
                    {
                        views0.JLBLC.Add(iBLC);
                        views0.JLJoint.Add(ij);
                        views0.JLDirect.Add(2);
                        views0.JLValue.Add(newJL);
                        views0.JLSelect.Add(false);
                        views0.JLOn.Add(false);
                        views0.maxJLID = views0.maxJLID + 1;
                        views0.JLID.Add(views0.maxJLID);
                        views0.NJLoads++;
                        drawObject0.DrawJointLoad(views0.maxJLID);
                        views0.SaveView();
                    }
                }
                else
                {
                    if (ijl >= 0)
                    {
                        idel = views0.JLID[ijl];
                        hideDelete0.DeleteOneJointLoad(idel);
                        views0.SaveView();
                    }
                }
            }
            else
            {
                views0.txtAlert.text = "loading input is not acceptable";
                views0.AlertPanel.SetActive(true);
            }
        }
        #endregion
        #region FZ
        if (idx == 5)
        {
            if (isfloatJL)
            {
                ijl = FindExistJLoad(ij, iBLC, 3);
                if (Mathf.Abs(newJL) > 0.1f)
                {
                    if (ijl >= 0)
                    {
                        views0.JLValue[ijl] = newJL;
                        views0.SaveView();
                    }
                    else
                    {
                        views0.JLBLC.Add(iBLC);
                        views0.JLJoint.Add(ij);
                        views0.JLDirect.Add(3);
                        views0.JLValue.Add(newJL);
                        views0.JLSelect.Add(false);
                        views0.JLOn.Add(false);
                        views0.maxJLID = views0.maxJLID + 1;
                        views0.JLID.Add(views0.maxJLID);
                        views0.NJLoads++;
                        drawObject0.DrawJointLoad(views0.maxJLID);
                        views0.SaveView();
                    }
                }
                else
                {
                    if (ijl >= 0)
                    {
                        idel = views0.JLID[ijl];
                        hideDelete0.DeleteOneJointLoad(idel);
                        views0.SaveView();
                    }
                }
            }
            else
            {
                views0.txtAlert.text = "loading input is not acceptable";
                views0.AlertPanel.SetActive(true);
            }
        }
        #endregion
        hideDelete0 = null;
        drawObject0 = null;
        importPipe0 = null;
        views0 = null;
    }

    void Update()
    {
        ImportPipe importPipe0 = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        // Refreshes the table every frame while the pipe-force panel is active.
        if (importPipe0.pipeForcePanel.activeSelf) UpdateTable();
    }

    public void UpdateTable()
    {
        View views0 = GameObject.Find("Main Camera").GetComponent<View>();
        ImportPipe importPipe0 = GameObject.Find("Main Camera").GetComponent<ImportPipe>();
        string sj;
        int ij;
        float fFX, fFY, fFZ;

        int ia = importPipe0.list3DBLC.value;
        iBLC = importPipe0.BLC3D[ia];

        string sa = "Structure3D\n FX ";
        string sb = "Structure3D\n FY ";
        string sc = "Structure3D\n FZ ";

        if (views0.isUnit == true)
        {
            sa = sa + "(kN)";
            sb = sb + "(kN)";
            sc = sc + "(kN)";
        }
        else
        {
            sa = sa + "(kips)";
            sb = sb + "(kips)";
            sc = sc + "(kips)";
        }
        table.columns[3].headerValue = sa;
        table.columns[4].headerValue = sb;
        table.columns[5].headerValue = sc;

        // For each row below NPipeSupports, the support's joint is found and every load is
        // scanned. Loads on that joint in the current case fill FX for direction 1, FY for
        // direction 2 and FZ for any other code. If several loads match one direction, the last
        // one in the list is shown.
        for (int i = 0; i < 300; i++)
        {
            fFX = 0.0f; fFY = 0.0f; fFZ = 0.0f;
            sj = ""; ij = 0;
            if (i < importPipe0.NPipeSupports)
            {
                sj = importPipe0.PipeSupportTag[i];
                ij = importPipe0.FindJointofSupportPoint(sj);
                for (int j = 0; j < views0.NJLoads; j++)
                {
                    if (views0.JLJoint[j] == ij)
                    {
                        if (views0.JLBLC[j] == iBLC)
                        {
                            if (views0.JLDirect[j] == 1)
                            {
                                fFX = views0.JLValue[j];
                                if (views0.isUnit == false)
                                {
                                    // Stored kN are divided by 4.448 and rounded to one decimal,
                                    // so 10 kN shows as 2.2 kips.
                                    fFX = fFX / 4.448f;
                                }
                                fFX = Mathf.Round(fFX * 10.0f) / 10.0f;
                            }
                            else
                                if (views0.JLDirect[j] == 2)
                            {
                                fFY = views0.JLValue[j];
                                if (views0.isUnit == false)
                                {
                                    fFY = fFY / 4.448f;
                                }
                                fFY = Mathf.Round(fFY * 10.0f) / 10.0f;
                            }
                            else
                            {
                                fFZ = views0.JLValue[j];
                                if (views0.isUnit == false)
                                {
                                    fFZ = fFZ / 4.448f;
                                }
                                fFZ = Mathf.Round(fFZ * 10.0f) / 10.0f;
                            }
                        }
                    }
                }
            }

            for (int k = 1; k < 6; k++)
            {
                switch (k)
                {
                    case 1:
                        // The tag and joint cells stay blank unless a joint was found. The joint
                        // is shown as "J-" followed by its number.
                        if (ij > 0)
                        {
                            table.data[i].elements[k].value = sj;
                        }
                        else
                        {
                            table.data[i].elements[k].value = "";
                        }
                        break;
                    case 2:
                        if (ij > 0)
                        {
                            table.data[i].elements[k].value = "J-" + ij.ToString();
                        }
                        else
                        {
                            table.data[i].elements[k].value = "";
                        }
                        break;
                    case 3:
                        // Force cells show "0" rather than blank when no load matches, including
                        // on rows past the supports.
                        if (Mathf.Abs(fFX) > 0.0f)
                        {
                            table.data[i].elements[k].value = fFX.ToString();
                        }
                        else
                        {
                            table.data[i].elements[k].value = "0";
                        }
                        break;
                    case 4:
                        if (Mathf.Abs(fFY) > 0.0f)
                        {
                            table.data[i].elements[k].value = fFY.ToString();
                        }
                        else
                        {
                            table.data[i].elements[k].value = "0";
                        }
                        break;
                    default:
                        if (Mathf.Abs(fFZ) > 0.0f)
                        {
                            table.data[i].elements[k].value = fFZ.ToString();
                        }
                        else
                        {
                            table.data[i].elements[k].value = "0";
                        }
                        break;
                }
            }
        }
        importPipe0 = null;
        views0 = null;
    }

    /// <summary>
    /// Returns the list index of the first load on iJoint in case iBLC with direction code iXYZ (1
    /// = X, 2 = Y, 3 = Z), or -1 when none matches. The parameter iBLC hides the field of the same
    /// name.
    /// </summary>
    private int FindExistJLoad(int iJoint, int iBLC, int iXYZ)
    {
        int iJL = -1;
        View views0 = GameObject.Find("Main Camera").GetComponent<View>();
        if (views0.NJLoads > 0)
        {
            for (int i = 0; i < views0.NJLoads; i++)
            {
                if (views0.JLJoint[i] == iJoint)
                {
                    if (views0.JLBLC[i] == iBLC)
                    {
                        if (views0.JLDirect[i] == iXYZ)
                        {
                            iJL = i;
                            views0 = null;
                            return iJL;
                        }
                    }
                }
            }
        }
        views0 = null;
        return iJL;
    }
}
