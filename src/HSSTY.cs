/*
 * Manages rectangular HSS T and Y truss connections between a bracing member and a chord. A Unity
 * panel collects the weld material, the weld leg size and the corner ratio. AddHTY and ModifyHTY
 * check the member pair with CkBCInter, then AddHTY0 sets the bracing end data and places two weld
 * lines grouped as "GHTY-<id>". Connection data live in parallel lists indexed together, and the
 * group name lets a weld selection be mapped back to its entry. Apply dispatches on the action
 * dropdown, resetting the report rows and the governing ratio before either design run. HTYS16
 * (SI) and HTYAISC (US units) append report rows to str3, call a chord check and a weld check that
 * each may raise Res1, and store the report text for HTYReport.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every method looks up its collaborators on the GameObject named "Main Camera" at call time, so
/// those components must exist in the scene whenever a panel control or another component calls in.
/// Local references are set to null before returning.
/// </summary>
public class HSSTY : MonoBehaviour
{
    public GameObject HSSTYPanel;
    public Text txtMessage;

    public InputField inRRatio;
    public InputField inHSSTYUR;
    public InputField inw0;

    public Dropdown listMatWeld;
    public Dropdown listHSSTYAct;

    public Dropdown listConnect;

    /// <summary>
    /// Parallel connection table: entry k of HTYID, HTYMatWeld, HTYRRatio, HTYw0, HTYBracing,
    /// HTYChord and HTYEnd describes one connection, so every add, copy and delete touches all
    /// seven lists together. HTYMatWeld holds a 1-based material number, HTYw0 a weld leg in
    /// millimetres, HTYBracing and HTYChord member IDs, and HTYEnd the bracing end code.
    /// </summary>
    public List<int> HTYID = new List<int>();
    public List<int> HTYMatWeld = new List<int>();
    public List<float> HTYRRatio = new List<float>();
    public List<float> HTYw0 = new List<float>();
    public List<int> HTYBracing = new List<int>();
    public List<int> HTYChord = new List<int>();
    public List<int> HTYEnd = new List<int>();

    public Text txtmw0;
    /// <summary>
    /// Count of rows in the parallel lists. CheckExisitingHTY loops up to this count, so it must
    /// stay equal to the list lengths.
    /// </summary>
    public int NHTYs;
    /// <summary>
    /// Static counter shared by all instances. In this class AddHTY and CopyOneHTY increment it,
    /// and DeleteOneHTY leaves it unchanged.
    /// </summary>
    public static int NHTYsL;
    /// <summary>
    /// Highest ID handed out so far. A new entry takes maxHTYID + 1 and deletion never lowers it,
    /// so IDs keep increasing: with IDs 1 to 3 and ID 2 deleted, the next add still gets 4.
    /// </summary>
    public int maxHTYID;
    
    /// <summary>
    /// Report buffer of 600 rows by 5 columns, filled through Commons.FormStr0 with n3 as the
    /// running row count. Each design run writes from wherever n3 stands, which is why Apply sets
    /// n3 to 0 first.
    /// </summary>
    string[,] str3 = new string[600, 5]; //report data 

    /// <summary>
    /// Text of the last design report, produced by ReportString0 and handed to HTMLReport. Apply
    /// clears it, so an action that is not a design run leaves no earlier report behind.
    /// </summary>
    private string strReport0;
    /// <summary>
    /// Governing utilisation ratio of the current design run. Each chord and weld check replaces it
    /// only with a larger ratio, so it ends as the maximum and is shown in inHSSTYUR.
    /// </summary>
    private float Res1;

    /// <summary>
    /// Number of report rows written so far into str3, passed by reference to every FormStr0 call.
    /// </summary>
    private int n3;

    // Use this for initialization
    void Start()
    {
        // The panel starts hidden at a fixed screen position with default inputs. The corner ratio
        // of 2.0 lies inside the 1-to-10 range that ckRRatio accepts, and the weld leg of 6 is in
        // the current unit.
        HSSTYPanel.SetActive(false);
        HSSTYPanel.transform.position = new Vector2(480f, 480f);
        inRRatio.text = "2.0";
        inHSSTYUR.text = "0";
        inw0.text = "6";
        strReport0 = "";
    }

    public void ClickHSSTYPanel()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        // SetMode0 runs on both open and close, before the toggle is decided.
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (HSSTYPanel.activeSelf == false)
        {
            txtMessage.text = "";
            inHSSTYUR.text = "";
            HSSTYPanel.SetActive(true);
            // The material dropdown is rebuilt before ReadInfoSelHTY runs, so the stored weld
            // material of a selected connection can be applied as a valid option index.
            PopListMatWeld();
            ReadInfoSelHTY();
        }
        else
        {
            // Closing resets the connection dropdown to its first option and View.opMode to 0,
            // which also leaves the bracing-pick mode that Apply sets for adding.
            HSSTYPanel.SetActive(false);
            listConnect.value = 0;
            v0.opMode = 0;
        }
        v0 = null;
    }

    public void HSSTYPanelDrag()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        // The panel follows the mouse only while View.listPan is 2. In any other mode the drag
        // call does nothing.
        if (v0.listPan == 2)
        {
            HSSTYPanel.transform.position = Input.mousePosition;
        }
    }

    public void PopListMatWeld()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        // One option for each defined material.
        string[] sMat = new string[v0.NMats];
        for (int i = 0; i < v0.NMats; i++)
        {
            // Option text is the 1-based material number followed by its tag, so dropdown index i
            // stands for material i + 1. With tag "A" at index 0 the first option reads "1 - (A)",
            // and AddHTY and ModifyHTY add 1 back to the dropdown value.
            sMat[i] = (i + 1).ToString() + " - (" + v0.MatTag[i] + ")";
        }


        // Existing options are cleared first, so reopening the panel after the materials change
        // does not append duplicates.
        listMatWeld.ClearOptions();
        List<string> temList = new List<string>(sMat);
        listMatWeld.AddOptions(temList);

        sMat = null;
        v0 = null;
    }

    public void SetUnit()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        // isUnit true selects millimetres and false selects inches, matching the 25.4 conversion
        // that AddHTY, ModifyHTY and ReadInfoSelHTY apply to the weld leg.
        if (v0.isUnit)
        {
            txtmw0.text = "mm";
        }
        else
        {
            txtmw0.text = "in.";
        }
    }

    public void ckw0()
    {
        float ftem;
        // Text that does not parse, such as an empty field or "abc", resets the field to 6 and
        // shows a message. A leg of zero or less is rejected the same way, and any other value
        // clears the message.
        if (!float.TryParse(inw0.text.ToString(), out ftem))
        {
            txtMessage.text = " welding leg size is not acceptable ";
            inw0.text = "6";
        }
        else if (ftem <= 0)
        {
            txtMessage.text = " welding leg size is not acceptable ";
            inw0.text = "6";
        }
        else txtMessage.text = "";
    }

    public void ckRRatio()
    {
        float ftem;
        // Accepted ratios lie strictly between 1 and 10: both 1.0 and 10 are rejected and reset to
        // 2.0, while 1.5 or 9.99 clear the message. Text that does not parse takes the same reset
        // path.
        if (!float.TryParse(inRRatio.text.ToString(), out ftem))
        {
            txtMessage.text = " ratio of outer corner to wall thickness for HSS is not acceptable ";
            inRRatio.text = "2.0";
        }
        else if (ftem <= 1)
        {
            txtMessage.text = " ratio of outer corner to wall thickness for HSS is not acceptable ";
            inRRatio.text = "2.0";
        }
        else if (ftem >= 10)
        {
            txtMessage.text = " ratio of outer corner to wall thickness for HSS is not acceptable ";
            inRRatio.text = "2.0";
        }
        else txtMessage.text = "";
    }

    public void Apply()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        // When View.IsOutOfLimits reports true, nothing else runs, and the report, the ratio field
        // and the counters stay as they were.
        if (v0.IsOutOfLimits())
        {
            txtMessage.text = "Not Applicable, Please purchase the license...";
            v0 = null;
            return;
        }
        // Every action starts by clearing the message, the ratio display, the stored report, the
        // governing ratio Res1 and the row counter n3. HTYS16 and HTYAISC rely on n3 and Res1
        // starting from zero, because they append rows and only ever raise the ratio.
        txtMessage.text = "";
        inHSSTYUR.text = "";
        strReport0 = "";
        Res1 = 0;
        n3 = 0;
        // Dropdown values map as 0 add, 1 modify, 2 SI design (HTYS16), and any other value US
        // design (HTYAISC).
        if (listHSSTYAct.value == 0)
        {
            // No connection is created by this call: opMode 39 only switches View into a picking
            // mode with a prompt. AddHTY is the method that takes a bracing member ID and a chord
            // member ID.
            v0.opMode = 39;
            v0.message0.text = "[Add HSS T&Y Connection] pick the bracing: ";
        }
        else if (listHSSTYAct.value == 1)
        {
            v0.message0.text = "Modify Selected HSS T&Y Connection";
            ModifyHTY();
        }
        else if(listHSSTYAct.value == 2)
        {
            HTYS16();
        }
        else
        {
            HTYAISC();
        }
        
        v0 = null;
    }

    /// <summary>
    /// Creates one connection from bracing ID mid1 and chord ID mid2. The duplicate check and
    /// CkBCInter run before anything is appended, so a rejected pair leaves the seven lists, the
    /// counters and the model unchanged. Only after the entry exists are the welds placed and the
    /// view saved.
    /// </summary>
    public void AddHTY(int mid1, int mid2)
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();

        int nend0 = 0;
        int nchord0 = 0;
        string strNormal = "";

        int mIndex1 = v0.MemID.IndexOf(mid1);
        int mIndex2 = v0.MemID.IndexOf(mid2);

        // Duplicates are detected on the ordered pair only, so the same two members with bracing
        // and chord swapped pass this check.
        if(CheckExisitingHTY(mid1, mid2))
        {
            txtMessage.text = "Connection could not be added to the exisitng location";
            v0 = null;
            return;
        }

        float RRatio0 = 0;
        float w00 = 0;

        // TryParse leaves 0 when parsing fails, so a field that does not parse stores a zero ratio
        // or a zero weld size. ckw0 and ckRRatio are what keep the fields in range.
        float.TryParse(inRRatio.text.ToString(), out RRatio0);
        float.TryParse(inw0.text.ToString(), out w00);
        // The weld leg is always stored in millimetres: 0.25 in. becomes 6.35 mm here.
        if (!v0.isUnit) w00 *= 25.4f;
        // Dropdown index 0 becomes material 1.
        int matW0 = listMatWeld.value + 1;

        // On success CkBCInter fills nend0 (the bracing end code), nchord0 (the chord face code
        // 0-3) and strNormal, all of which AddHTY0 needs. On failure it has already written the
        // reason to txtMessage.
        if (!CkBCInter(mid1, mid2, out nend0, out nchord0, out strNormal))
        {
            v0 = null;
            return;
        }

        HTYMatWeld.Add(matW0);
        HTYRRatio.Add(RRatio0);
        HTYw0.Add(w00);
        HTYBracing.Add(mid1);
        HTYChord.Add(mid2);
        HTYEnd.Add(nend0);

        // The new entry takes maxHTYID + 1, so with maxHTYID at its initial 0 the first connection
        // gets ID 1.
        maxHTYID += 1;
        HTYID.Add(maxHTYID);
        NHTYs += 1;
        NHTYsL += 1;

        // The group name "GHTY-<id>" links the two generated welds back to this entry. ModifyHTY
        // and ReadInfoSelHTY split that name on '-' to recover the ID.
        AddHTY0(mid1, mid2, nend0, matW0, w00, nchord0, strNormal, "GHTY-" + maxHTYID.ToString(), true);

        // SaveView runs only after the lists and the welds are complete.
        v0.SaveView();

        v0 = null;
    }

    /// <summary>
    /// Re-applies the panel's current weld material, weld size and corner ratio to every selected
    /// connection. For each one, the old welds are deleted and regenerated through AddHTY0 from the
    /// stored bracing and chord, and then the stored settings are overwritten. HTYBracing, HTYChord
    /// and HTYEnd are not written.
    /// </summary>
    public void ModifyHTY()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        HideDelete hd0 = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        float RRatio0 = 0;
        float w00 = 0;
        float.TryParse(inRRatio.text.ToString(), out RRatio0);
        float.TryParse(inw0.text.ToString(), out w00);
        if (!v0.isUnit) w00 *= 25.4f;
        int matW0 = listMatWeld.value + 1;

        List<int> listSelHTY = new List<int>();
        listSelHTY.Clear();
        int n0, n1;
        // Selected welds are mapped to connection IDs. Welds in the first NLockWelds positions,
        // welds with WeldOn false and welds outside a GHTY group are skipped. AddSelList drops
        // repeats, because both welds of one connection carry the same ID.
        if (v0.SelWeld.Count > 0)
        {
            for (int i = 0; i < v0.SelWeld.Count; i++)
            {
                n0 = v0.SelWeld[i];
                n1 = v0.WeldID.IndexOf(n0);
                if (v0.WeldOn[n1] && v0.GWeld[n1].Contains("GHTY") && n1+1 > v0.NLockWelds)
                {
                    // A group name such as "GHTY-12" splits on '-' into "GHTY" and "12", which
                    // gives ID 12.
                    n0 = int.Parse(v0.GWeld[n1].Split('-')[1].Trim());
                    AddSelList(listSelHTY, n0);
                }
            }
        }

        if (listSelHTY.Count > 0)
        {
            for (int i = 0; i < listSelHTY.Count; i++)
            {
                int HTYID0 = listSelHTY[i];
                // IndexOf turns the ID into the row index shared by the parallel lists.
                int id0 = HTYID.IndexOf(HTYID0);

                int mid1 = HTYBracing[id0];
                int mid2 = HTYChord[id0];

                // The stored end is only a starting value. CkBCInter must assign its out
                // parameter, so nend0 ends up as the end it recomputes from the current geometry.
                int nend0 = HTYEnd[id0];
                int nchord0;

                string strNormal = "";

                // A failing pair stops the whole loop. Connections processed earlier in this call
                // keep their new welds and settings, HideWelds is called, and SaveView is not
                // reached.
                if (!CkBCInter(mid1, mid2, out nend0, out nchord0, out strNormal))
                {
                    hd0.HideWelds();
                    hd0 = null;
                    v0 = null;
                    return;
                }

                List<int> listSelHTY1 = new List<int>();
                listSelHTY1.Clear();

                // Unlike the selection pass, this match is exact on the trimmed group name, so
                // "GHTY-1" does not also collect the welds of "GHTY-12".
                for (int j = 0; j < v0.NWelds; j++)
                {
                    n0 = v0.WeldID[j];
                    if (v0.WeldOn[j] && v0.GWeld[j].Trim() == "GHTY-" + HTYID0.ToString() && j+1 > v0.NLockWelds)
                    {
                        listSelHTY1.Add(n0);
                    }
                }

                // All matching IDs are gathered in a full scan before any deletion, so the indexed
                // scan over the weld arrays is finished before DeleteOneWeld is called.
                while (listSelHTY1.Count > 0)
                {
                    n0 = listSelHTY1[0];
                    hd0.DeleteOneWeld(n0);
                    listSelHTY1.RemoveAt(0);
                }

                listSelHTY1 = null;

                // Regenerated welds keep the connection's existing ID in their group name, so
                // selections and later edits still resolve to the same entry.
                AddHTY0(mid1, mid2, nend0, matW0, w00, nchord0, strNormal, "GHTY-" + HTYID[id0].ToString(),true);

                // Settings are written back only after the welds for this entry have been rebuilt.
                HTYMatWeld[id0] = matW0;
                HTYRRatio[id0] = RRatio0;
                HTYw0[id0] = w00;

            }

            v0.SaveView();
        }

        
        hd0 = null;
        v0 = null;
    }

    /// <summary>
    /// Applies a connection to the model. ModifyObject.GetOffset returns the bracing end offset and
    /// two weld lines (XYZ1-XYZ2 and XYZ3-XYZ4) for the given end, face code and normal, and
    /// SkewSlope2 returns an angle for the bracing end. Both are written into the bracing's end
    /// data before the member is recomputed and redrawn, and both welds share the group name str1.
    /// </summary>
    public void AddHTY0(int mid1, int mid2,int end0, int matWeld1, float w0, int chord0, string strNormal, string str1, bool blDraw)
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject dw0 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        GetPoints gp0 = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        AddTools addTool = GameObject.Find("Main Camera").GetComponent<AddTools>();
        ModifyObject mdf0 = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        int mIndex1 = v0.MemID.IndexOf(mid1);
        int mIndex2 = v0.MemID.IndexOf(mid2);

        Vector3 XYZ1, XYZ2, XYZ3, XYZ4;

        float SkewA0 = mdf0.GetOffset(mid1, mid2, end0, chord0, strNormal, out XYZ1, out XYZ2, out XYZ3, out XYZ4);
        float SkewA1 = 0;
        // SkewSlope2 is asked about the axis other than strNormal. Normal "X" queries "Y" and the
        // result is stored as a slope; any other normal queries "X" and the result is stored as a
        // skew.
        if (strNormal == "X")
        {
            SkewA1 = mdf0.SkewSlope2(mid1, mid2, end0, "Y");
        }
        else
        {
            SkewA1 = mdf0.SkewSlope2(mid1, mid2, end0, "X");
        }


        // End code 1 writes the left-end fields, and any other value writes the right-end fields.
        if (end0 == 1)
        {
            v0.LOff[mIndex1] = SkewA0;
            // The offset is always written. An angle whose size does not exceed View.zero0 leaves
            // the existing slope or skew unchanged.
            if (Mathf.Abs(SkewA1) > View.zero0)
            {
                if (strNormal == "X")
                {
                    v0.LSlope[mIndex1] = SkewA1;
                }
                else
                {
                    v0.LSkew[mIndex1] = SkewA1;
                }
            }
        }
        else
        {
            v0.ROff[mIndex1] = SkewA0;
            if (Mathf.Abs(SkewA1) > View.zero0)
            {
                if (strNormal == "X")
                {
                    v0.RSlope[mIndex1] = SkewA1;
                }
                else
                {
                    v0.RSkew[mIndex1] = SkewA1;
                }
            }
        }

        // Member coordinates are refreshed through GetMXYZ before DrawMember and DrawGridline, so
        // the new end data are applied before drawing.
        gp0.GetMXYZ(mid1);
        dw0.DrawMember(mid1);
        dw0.DrawGridline(mid1);

        // Both weld lines use material matWeld1 and leg w0 in millimetres. They differ only in the
        // argument that is 90.0 here and 0.0 for the second line.
        addTool.AddWeld0(XYZ1.x, XYZ1.y, XYZ1.z, XYZ2.x, XYZ2.y, XYZ2.z, matWeld1, 0, w0, 90.0f, 0,
                      true, false, false, false, 140, str1, blDraw);

        addTool.AddWeld0(XYZ3.x, XYZ3.y, XYZ3.z, XYZ4.x, XYZ4.y, XYZ4.z, matWeld1, 0, w0, 0.0f, 0,
                      true, false, false, false, 140, str1, blDraw);
        mdf0 = null;
        addTool = null;
        v0 = null;
    }

    /// <summary>
    /// Wrapper for callers that need no return value; the ID returned by ReadInfoSelHTY is
    /// discarded.
    /// </summary>
    public void ReadInforHTY0()
    {
        ReadInfoSelHTY();
    }
    
    /// <summary>
    /// Finds the first selected weld that belongs to a GHTY group, is switched on and is not
    /// locked. It loads that connection's settings into the panel and returns its ID. With no such
    /// weld the panel is left unchanged and 0 is returned, which HTYS16 and HTYAISC treat as no
    /// selection.
    /// </summary>
    public int ReadInfoSelHTY()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        string str1 = "";
        int id0 = 0;
        int n0, n1;

        if (v0.SelWeld.Count > 0 && id0 == 0)
        {
            for (int i = 0; i < v0.SelWeld.Count; i++)
            {
                n0 = v0.SelWeld[i];
                n1 = v0.WeldID.IndexOf(n0);
                // Uses the same filter as ModifyHTY, but the break keeps only the first match, so
                // with two connections selected the earlier one in SelWeld order wins.
                if (v0.WeldOn[n1] && v0.GWeld[n1].Contains("GHTY") && n1+1 > v0.NLockWelds)
                {
                    str1 = v0.GWeld[n1];

                    id0 = int.Parse(str1.Split('-')[1].Trim());
                    break;
                }
            }
        }

        if (id0 > 0)
        {
            n1 = HTYID.IndexOf(id0);
            // The stored material is 1-based and the dropdown is 0-based, so material 3 selects
            // option 2.
            listMatWeld.value = HTYMatWeld[n1]-1;

            str1 = HTYRRatio[n1].ToString();
            inRRatio.text = str1;

            if (v0.isUnit)
            {
                str1 = HTYw0[n1].ToString();
            }
            else
            {
                // Metric display shows the stored millimetres. Imperial display converts and
                // rounds to three decimals, so 6 mm shows as 0.236 (6 / 25.4 = 0.23622).
                str1 = (Mathf.Round(HTYw0[n1] / 25.4f * 1000f) / 1000f).ToString();
            }

            inw0.text = str1;
        }

        v0 = null;

        return id0;
    }

    /// <summary>
    /// Appends id only when it is not already in the list, which keeps listSelHTY free of
    /// duplicates. The flag is set when a match is found, and it blocks the add.
    /// </summary>
    public void AddSelList(List<int> listSelHTY, int id)
    {
        bool bToAdd = false;
        if (listSelHTY.Count > 0)
        {
            for (int i = 0; i < listSelHTY.Count; i++)
            {
                if (listSelHTY[i] == id)
                {
                    bToAdd = true;
                    break;
                }
            }
        }
        if (!bToAdd)
        {
            listSelHTY.Add(id);
        }
    }

    /// <summary>
    /// Removes the row for id from all seven lists at the same index, keeping them aligned. No
    /// welds are touched here.
    /// </summary>
    public void DeleteOneHTY(int id)
    {
        int index = HTYID.IndexOf(id);
        HTYID.RemoveAt(index);
        HTYMatWeld.RemoveAt(index);
        HTYRRatio.RemoveAt(index);
        HTYw0.RemoveAt(index);
        HTYBracing.RemoveAt(index);
        HTYChord.RemoveAt(index);
        HTYEnd.RemoveAt(index);
        // NHTYs drops by one while maxHTYID and NHTYsL stay the same, so later IDs keep
        // increasing.
        NHTYs -= 1;
    }

    /// <summary>
    /// Appends a duplicate of the row for id under a fresh ID, maxHTYID + 1, with the same bracing,
    /// chord, end and settings. Each value is read before its list grows, so index still points at
    /// the source row. No welds are created here, and CheckExisitingHTY is not consulted, so the
    /// copy repeats the same member pair.
    /// </summary>
    public void CopyOneHTY(int id)
    {
        int index = HTYID.IndexOf(id);
        HTYMatWeld.Add(HTYMatWeld[index]);
        HTYRRatio.Add(HTYRRatio[index]);
        HTYw0.Add(HTYw0[index]);
        HTYBracing.Add(HTYBracing[index]);
        HTYChord.Add(HTYChord[index]);
        HTYEnd.Add(HTYEnd[index]);

        maxHTYID += 1;
        HTYID.Add(maxHTYID);
        NHTYs += 1;
        NHTYsL += 1;
    }

    /// <summary>
    /// Checks a bracing-chord pair and derives the geometry the rest of the class needs. It returns
    /// false, with strNormal "X", chord0 0, end0 0 and a message, when either member is locked,
    /// either section is not HSS, or ModifyObject.FindEnd0 finds no intersection. On success end0
    /// is FindEnd0's end code, strNormal names the bracing axis found by the dot test, and chord0
    /// is the face code.
    /// </summary>
    public bool CkBCInter(int mid1, int mid2,out int end0, out int chord0, out string strNormal)
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        int end1 = 0;
        bool str0 = false;
        int mIndex1 = v0.MemID.IndexOf(mid1);
        int mIndex2 = v0.MemID.IndexOf(mid2);
        // Locked members are those in the first NLockMembers positions of the member arrays: with
        // NLockMembers 3, indices 0 to 2 are rejected.
        if(mIndex1 + 1 <= v0.NLockMembers || mIndex2 + 1 <= v0.NLockMembers)
        {
            v0 = null;
            strNormal = "X";
            chord0 = 0;
            end0 = end1;
            txtMessage.text = " bracing and chord members should be not locked members";
            return str0;
        }

        // MSection holds 1-based section numbers, hence the -1 when indexing SType. Only a section
        // type of exactly "HSS" passes.
        if(v0.SType[v0.MSection[mIndex1]-1] != "HSS")
        {
            v0 = null;
            strNormal = "X";
            chord0 = 0;
            end0 = end1;
            txtMessage.text = "bracing should be HSS";
            return str0;
        }

        if (v0.SType[v0.MSection[mIndex2] - 1] != "HSS")
        {
            v0 = null;
            strNormal = "X";
            chord0 = 0;
            end0 = end1;
            txtMessage.text = "Chord should be HSS";
            return str0;
        }
        
        // Joint IDs are converted to array positions so that both end coordinates of each member
        // can be read.
        int Ln1 = v0.JtID.IndexOf(v0.LJoint[mIndex1]);
        int Rn1 = v0.JtID.IndexOf(v0.RJoint[mIndex1]);
        int Ln2 = v0.JtID.IndexOf(v0.LJoint[mIndex2]);
        int Rn2 = v0.JtID.IndexOf(v0.RJoint[mIndex2]);
        Vector3 aVector = new Vector3(v0.JX[Ln1], v0.JY[Ln1], v0.JZ[Ln1]);
        Vector3 bVector = new Vector3(v0.JX[Rn1], v0.JY[Rn1], v0.JZ[Rn1]);
        Vector3 cVector = new Vector3(v0.JX[Ln2], v0.JY[Ln2], v0.JZ[Ln2]);
        Vector3 dVector = new Vector3(v0.JX[Rn2], v0.JY[Rn2], v0.JZ[Rn2]);

        ModifyObject mdf1 = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        Vector3 Intersection = Vector3.zero;

        // FindEnd0 decides the bracing end code and returns Intersection. Its end code is what
        // end0 reports on every later path.
        str0 = mdf1.FindEnd0(mid1, mid2, out end1, out Intersection);
        if (!str0)
        {
            v0 = null;
            strNormal = "X";
            chord0 = 0;
            end0 = end1;
            txtMessage.text = "no intersection between bracing and chord...";
            return str0;
        }
        DrawObject dw0 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        // Local axes of the bracing: RotatePoint2 is given offsets (0, 1000, 0) and (1000, 0, 0)
        // from the member origin with the member's three angles. Each result minus the origin,
        // normalised, is used as a direction.
        Vector3 OriPoint1 = new Vector3(v0.MX0[mIndex1], v0.MY0[mIndex1], v0.MZ0[mIndex1]);
        float angx = v0.MAngx[mIndex1];
        float angy = v0.MAngy[mIndex1];
        float angz = v0.MAngz[mIndex1];
        float x0, y0, z0;
        Vector3 VectorT;
        dw0.RotatePoint2(OriPoint1.x, OriPoint1.y, OriPoint1.z, 0, 1000f, 0, angx, angy, angz, out x0, out y0, out z0);
        VectorT.x = x0;VectorT.y = y0;VectorT.z = z0;
        Vector3 VectorR;
        Vector3 vectorL = (VectorT - OriPoint1).normalized;
        dw0.RotatePoint2(OriPoint1.x, OriPoint1.y, OriPoint1.z, 1000f, 0, 0, angx, angy, angz, out x0, out y0, out z0);
        VectorR.x = x0;VectorR.y = y0;VectorR.z = z0;
        Vector3 vectorR1 = (VectorR - OriPoint1).normalized;
        // Intersection is normalised and used as a direction, so it is compared with axis
        // directions rather than treated as a point.
        Vector3 vectorBrace = Intersection.normalized;
        // A dot product above 0.1 in magnitude means a component along the bracing's local y
        // direction and gives "Y". A perpendicular case, with a dot of 0, gives "X".
        if (Mathf.Abs(Vector3.Dot(vectorBrace, vectorL.normalized)) > 0.1f)
        {
            strNormal = "Y";
        }
        else
        {
            strNormal = "X";
        }

        // The chord's directions are built the same way: vectorBeam0 from the (0, 1000, 0) offset
        // and vectorBeam1 from (1000, 0, 0).
        OriPoint1 = new Vector3(v0.MX0[mIndex2], v0.MY0[mIndex2], v0.MZ0[mIndex2]);
        angx = v0.MAngx[mIndex2];
        angy = v0.MAngy[mIndex2];
        angz = v0.MAngz[mIndex2];
        dw0.RotatePoint2(OriPoint1.x, OriPoint1.y, OriPoint1.z, 0, 1000f, 0, angx, angy, angz, out x0, out y0, out z0);
        VectorT.x = x0; VectorT.y = y0; VectorT.z = z0;
        Vector3 vectorBeam0 = (VectorT - OriPoint1).normalized;
        dw0.RotatePoint2(OriPoint1.x, OriPoint1.y, OriPoint1.z, 1000f, 0, 0, angx, angy, angz, out x0, out y0, out z0);
        VectorR.x = x0; VectorR.y = y0; VectorR.z = z0;
        Vector3 vectorBeam1 = (VectorR - OriPoint1).normalized;
        Vector3 JVector;
        chord0 = 0;

        // With end1 1, JVector is the bracing's left-to-right joint vector, and otherwise
        // right-to-left, so its sign follows the end that FindEnd0 reported.
        if (end1 == 1)
        {
            JVector = bVector - aVector;
        }
        else
        {
            JVector = aVector - bVector;
        }
        
        // Codes 0–1 mean the chord's strong face (local x) takes the bracing, and codes 2–3 the
        // weak face. Design runs test type < 2 to choose Mx and Sx, or My and Sy. The comparison
        // uses the same 0.1 tolerance as the normal test above, so float noise on the weak face
        // does not select codes 0–1.
        if (Mathf.Abs(Vector3.Dot(vectorBeam1.normalized, vectorBrace.normalized)) > 0.1f)
        {
            // Within this face, a positive component of JVector along vectorBeam0 gives code 0,
            // and anything else gives 1.
            if (Vector3.Dot(vectorBeam0.normalized, JVector.normalized) > 0f)
            {
                chord0 = 0;
            }
            else
            {
                chord0 = 1;
            }
        }
        else
        {
            // Within this face, a positive component of JVector along vectorBeam1 gives code 2,
            // and anything else gives 3.
            if (Vector3.Dot(vectorBeam1.normalized, JVector.normalized) > 0f)
            {
                chord0 = 2;
            }
            else
            {
                chord0 = 3;
            }
        }


        // end0 is assigned here on the success path; every earlier return also assigns it from
        // end1.
        end0 = end1;

        v0 = null;
        return str0;
    }

    /// <summary>
    /// Thin wrapper over Mathf.Pow, so the float behaviour of that call applies to every formula
    /// below.
    /// </summary>
    private float Pow0(float x, float n)
    {
        return Mathf.Pow(x, n);
    }

    /// <summary>
    /// Linear scan of the first NHTYs rows for the exact ordered pair (bracing mid1, chord mid2).
    /// It returns false at once on an empty table.
    /// </summary>
    private bool CheckExisitingHTY(int mid1, int mid2)
    {
        if(NHTYs > 0)
        {
            for(int i = 0; i < NHTYs; i++)
            {
                if(mid1 == HTYBracing[i] && mid2 == HTYChord[i])
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// SI design of the connection chosen by ReadInfoSelHTY. It recomputes the end, the face code
    /// and the normal with CkBCInter, reads section sizes in mm and yield strengths in MPa, and
    /// picks the design loads. It then writes the given data, the validity limits and the chord
    /// section properties into str3, and calls BracingChord and WeldBracing, which append their own
    /// rows and may raise Res1. The result and the report string are stored last, so both reflect
    /// the whole run.
    /// </summary>
    public void HTYS16()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        // ReadInfoSelHTY also copies the connection's settings into the panel fields.
        int ID0 = ReadInfoSelHTY();
        int index = HTYID.IndexOf(ID0);
        if (ID0 <= 0)
        {
            txtMessage.text = "please select HSS T&Y connection first..";
            v0 = null;
            return;
        }
        Commons cm0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        int bmid0 = HTYBracing[index];
        int chord0 = HTYChord[index];
        int end0 = HTYEnd[index];
        int iBracingD0 = v0.MemID.IndexOf(bmid0);
        int iChordD0 = v0.MemID.IndexOf(chord0);

        float w0 = HTYw0[index];
        float sRatioRT0 = HTYRRatio[index];
        string str0;
        int type; 
        // A failing CkBCInter ends the run before any report row has been written, since the
        // report starts only after the loads are read.
        if(!CkBCInter(bmid0, chord0, out end0, out type, out str0))
        {
            v0 = null;
            cm0 = null;
            return;
        }

        // Fy is indexed by 1-based material numbers, going from section to material type to yield
        // strength. The weld uses its stored material number directly.
        float FyC0 = v0.Fy[v0.MatType[v0.MSection[iChordD0] - 1] - 1];
        float FyB0 = v0.Fy[v0.MatType[v0.MSection[iBracingD0] - 1] - 1];
        float FyW0 = v0.Fy[HTYMatWeld[index] - 1];

        // The chord's ds, bs and ts entries are reported below as height, width and thickness, all
        // in mm.
        float hC0 = v0.ds[v0.MSection[iChordD0] - 1].Value;
        float bC0 = v0.bs[v0.MSection[iChordD0] - 1].Value;
        float tC0 = v0.ts[v0.MSection[iChordD0] - 1].Value;

        float hB0 = v0.ds[v0.MSection[iBracingD0] - 1].Value;
        float bB0 = v0.bs[v0.MSection[iBracingD0] - 1].Value;
        float tB0 = v0.ts[v0.MSection[iBracingD0] - 1].Value;
    
        // Chord axial load is the algebraic minimum of the two end values: with -150 and 80 kN it
        // takes -150, the more compressive end. Negative values select the compression branch in
        // BracingChord.
        float NfC0 = v0.MAxial1[iChordD0];
        if (v0.MAxial2[iChordD0] < NfC0)
        {
            NfC0 = v0.MAxial2[iChordD0];
        }
        // Signs are dropped: with end moments of 12 and -30 kN·m, the design value is 30.
        float MxfC0 = 0;
        if (type < 2)
        {
            MxfC0 = Mathf.Abs(v0.MMx1[iChordD0]);
            if (Mathf.Abs(v0.MMx2[iChordD0]) > MxfC0)
            {
                MxfC0 = Mathf.Abs(v0.MMx2[iChordD0]);
            }
        }
        else
        {
            MxfC0 = Mathf.Abs(v0.MMy1[iChordD0]);
            if (Mathf.Abs(v0.MMy2[iChordD0]) > MxfC0)
            {
                MxfC0 = Mathf.Abs(v0.MMy2[iChordD0]);
            }
        }

        float NfB0;
        // Bracing force is taken at the bracing's end code: end 1 reads MAxial1, and any other end
        // reads MAxial2. Its sign is kept here and dropped only in the ratio |Nfb| / Nr.
        if (end0 == 1)
            NfB0 = v0.MAxial1[iBracingD0];
        else
            NfB0 = v0.MAxial2[iBracingD0];

        //generater the report;
        cm0.FormStr0(ref n3, str3, "#Design for T & Y HSS Connection# ");
        cm0.FormStr0(ref n3, str3, "  * Reference: Hollow Structural Section Connections and Trusses by J.A. Packer, J.E. Henderson* ");
        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "#Given:#");
        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, " *Chord:* M-" + chord0.ToString() + " " + v0.SShape[v0.MSection[iChordD0] - 1]);
        cm0.FormStr0(ref n3, str3, "  Height:   d@c@ = ", hC0.ToString(), " mm");
        cm0.FormStr0(ref n3, str3, "  Width:   b@c@ = ", bC0.ToString(), " mm");
        cm0.FormStr0(ref n3, str3, "  Thickness:  t@c@ = ", tC0.ToString(), " mm");
        cm0.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yc@ = ", FyC0.ToString(), " MPa");

        // Chord design dimensions follow the face code. For codes 0-1, d0 (Wrd) is the section
        // height and b0 (Hrd) its width; for codes 2-3 they swap. Hrd and Wrd feed every ratio
        // below.
        float Hrd = 0, Wrd = 0;
        if(type < 2)
        {
            Wrd = hC0;
            cm0.FormStr0(ref n3, str3, " height for design:   d@0@ = d@c@ = ", Wrd.ToString(), " mm");
            Hrd = bC0;
            cm0.FormStr0(ref n3, str3, " width for design:   b@0@ = b@c@ = ", Hrd.ToString(), " mm");
        }
        else
        {
            Wrd = bC0;
            cm0.FormStr0(ref n3, str3,"  height for design:   d@0@ = b@c@ = ", Wrd.ToString(), " mm");
            Hrd = hC0;
            cm0.FormStr0(ref n3, str3, "  width for design:   b@0@ = d@c@ = ", Hrd.ToString(), " mm");
        }

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, " *Bracing:* M-" + bmid0.ToString() + " " + v0.SShape[v0.MSection[iBracingD0] - 1]);
        cm0.FormStr0(ref n3, str3, "  Height:   d@b@ = ", hB0.ToString(), " mm");
        cm0.FormStr0(ref n3, str3, "  Width:   b@b@ = ", bB0.ToString(), " mm");
        cm0.FormStr0(ref n3, str3, "  Thickness:  t@b@ = ", tB0.ToString(), " mm");
        cm0.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb@ = ", FyB0.ToString(), " MPa");

        // Bracing design dimensions follow strNormal: "X" keeps b1 as the width and d1 as the
        // height, and any other value swaps them. b1 pairs with b0 in β, and d1 enters η and the
        // weld length.
        float W1 = 0, H1 = 0;
        if (str0 == "X")
        {
            H1 = bB0;
            cm0.FormStr0(ref n3, str3, "  width for design:   b@1@ = b@b@ = ", H1.ToString(), " mm");
            W1 = hB0;
            cm0.FormStr0(ref n3, str3, "  height for design:   d@1@ = d@b@ = ", W1.ToString(), " mm");
        }
        else
        {
            H1 = hB0;
            cm0.FormStr0(ref n3, str3, "  width for design:   b@1@ = d@b@ = ", H1.ToString(), " mm");
            W1 = bB0;
            cm0.FormStr0(ref n3, str3, "  height for design:   d@1@ = b@b@ = ", W1.ToString(), " mm");
        }

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "-");

        cm0.FormStr0(ref n3, str3, "  leg size of weld:   w@0@ = ", w0.ToString(), " mm");
        cm0.FormStr0(ref n3, str3, "  ratio of outside corner to thickness for HSS:   !f!@r@ = ", sRatioRT0.ToString());

        // The angle is used in degrees, since every sin below converts it with π/180: 45 gives sin
        // 0.707.
        float slopeAngle0 = GameObject.Find("Main Camera").GetComponent<ModifyObject>().WebtoChordAngle(bmid0, chord0);

        cm0.FormStr0(ref n3, str3, "  angle between bracing and chord:   !j! = ", cm0.Format0(slopeAngle0, 1));

        // CheckTypeX returns 1 when a third member meets the bracing's connected joint, and that
        // flag switches the side-wall formulas to their X-connection forms.
        int TypeX0 = CheckTypeX(bmid0, chord0, end0);
        if(TypeX0 > 0)
        {
            cm0.FormStr0(ref n3, str3, " Truss type:  X connection.");
        }

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "  *Loading:*");
        // Without View.blLicense, the analysis loads are replaced by fixed values (chord -100 kN
        // and 25 kN·m, bracing 100 kN) before they are reported, so the whole calculation uses
        // them.
        if(!v0.blLicense)
        {
            NfC0 = -100;
            MxfC0 = 25;
            NfB0 = 100;
            txtMessage.text = "for demo version, loadings are default, Please purchase the license...";
        }
        cm0.FormStr0(ref n3, str3, " axial force in chord (min. of two ends):   N@fc@ = ", NfC0.ToString(), " kN");
        cm0.FormStr0(ref n3, str3, " design moment in chord (max. of two ends):   M@fc@ = ", MxfC0.ToString(), " kN.m");
        cm0.FormStr0(ref n3, str3, " axial force at the end of bracing:   N@fb@ = ", NfB0.ToString(), " kN");
        

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "#Results:#");
        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "   * Check Range of Validity * ");
        float BRatio0 = 0;
        float BRatio1 = 0;
        float BRatio2 = 0;
        // η = d1 / b0, for example 150 / 200 = 0.75; it enters the chord face yielding formula.
        BRatio0 = W1 / Hrd;
        string strForm = " d1 / b0 =";
        string[] strVar = { "b0", "d1" };
        float[] fVar = { Hrd, W1 };
        int[] iVar = { 0, 0 };
        // StrFormu receives the formula text, the variable names, their values and a per-variable
        // decimal count. Its last argument equals the number of variables.
        string strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " !h! = ", " d@1@ / b@0@ = ", strAlternateForm,
                cm0.Format0(BRatio0, 2));

        BRatio1 = H1 / Hrd;
        strForm = " b1 / b0 =";
        strVar = new string[]{ "b1", "b0" };
        fVar = new float[] { H1, Hrd };
        iVar = new int[] { 0, 0 };
        strAlternateForm = cm0.StrFormu(strForm, strVar,fVar,iVar, 2);
        cm0.FormStr0(ref n3, str3, " !b! = ", " b@1@ / b@0@ = ", strAlternateForm,
                cm0.Format0(BRatio1, 2));

        // Range checks only print OK or No. A failed limit neither stops the run nor changes the
        // capacity calculation.
        if (BRatio1 < 0.25f)
        {
            cm0.FormStr0(ref n3, str3, " !b! < 0.25,  No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, "  !b! >= 0.25,  OK");
        }

        // γc = b0/(2tc): for example 200/(2·8) = 12.5. γ is used later as the punching-shear limit
        // 1 − 1/γ.
        BRatio2 = Hrd / (2 * tC0);
        strForm = " b0 / ( 2 x tc) =";
        strVar = new string[]{ "b0", "tc" };
        fVar = new float[] { Hrd, tC0 };
        iVar = new int[]{ 0, 1 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, "  !g!@c@ = b@0@ / (2 t@c@) = ", strAlternateForm,
            cm0.Format0(BRatio2, 2));

        if (BRatio2 > 17.5f)
        {
            cm0.FormStr0(ref n3, str3, " !g!@c@ > 17.5 , No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " !g!@c@ <= 17.5,  OK");
        }

        strForm = " d0 / tc =";
        strVar = new string[]{ "d0", "tc" };
        fVar = new float[] { Wrd, tC0 };
        iVar = new int[] { 0, 1 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " d@0@ / t@c@ = ", strAlternateForm,
                cm0.Format0(Wrd / tC0, 2));

        if (Wrd / tC0 > 35f)
        {
            cm0.FormStr0(ref n3, str3, " d@0@/t@c@ > 35 , No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " d@0@/t@c@ <= 35,  OK");
        }

        strForm = " db / tb =";
        strVar = new string[] { "db", "tb" };
        fVar = new float[] { hB0, tB0 };
        iVar = new int[] { 0, 1 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " d@b@ / t@b@ = ", strAlternateForm,
                cm0.Format0(hB0 / tB0, 2));

        if (hB0 / tB0 > 35f)
        {
            cm0.FormStr0(ref n3, str3, " d@b@/t@b@ > 35 , No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " d@b@/t@b@ <= 35,  OK");
        }

        // Bracing slenderness limit 525 / √Fyb in MPa: Fyb 350 gives 525 / 18.71 = 28.06. The same
        // limit is applied to both db/tb and bb/tb.
        float CKf0 = 525f / Pow0(FyB0, 0.5f);
        strForm = " 525 / Fyb^0.5^ =";
        string[] strVar1 = { "Fyb" };
        float[] fVar1 = { FyB0 };
        int[] iVar1 = { 0 };
        strAlternateForm = cm0.StrFormu(strForm, strVar1, fVar1, iVar1, 1);
        cm0.FormStr0(ref n3, str3, " 525 / F@yb@^0.5^ = ", strAlternateForm,
                cm0.Format0(CKf0, 2));

        if (hB0 / tB0 <= CKf0)
        {
            cm0.FormStr0(ref n3, str3, " d@b@/t@b@ <= 525 / F@yb@^0.5^ ,  OK");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " d@b@/t@b@ > 525 / F@yb@^0.5^ ,  No");
        }

        strForm = " bb / tb =";
        strVar = new string[] { "bb", "tb" };
        fVar = new float[] { bB0, tB0 };
        iVar = new int[] { 0, 1 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " b@b@ / t@b@ = ", strAlternateForm,
                cm0.Format0(bB0 / tB0, 2));

        if (bB0 / tB0 > 35f)
        {
            cm0.FormStr0(ref n3, str3, " b@b@/t@b@ > 35 , No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " b@b@/t@b@ <= 35,  OK");
        }

        if (bB0 / tB0 <= CKf0)
        {
            cm0.FormStr0(ref n3, str3, " b@b@/t@b@ <= 525 / F@yb@^0.5^ ,  OK");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " b@b@/t@b@ > 525 / F@yb@^0.5^ ,  No");
        }

        cm0.FormStr0(ref n3, str3, "-");

        strForm = " db / bb =";
        strVar = new string[] { "db", "bb" };
        fVar = new float[] { hB0, bB0 };
        iVar = new int[] { 0, 0 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " d@b@ / b@b@ = ", cm0.Format0(hB0 / bB0, 2));

        // The aspect ratio must lie within 0.5 to 2 inclusive: a 200 × 100 bracing gives 2.0 and
        // passes.
        if (hB0 / bB0 < 0.5f || hB0/bB0 > 2f)
        {
            cm0.FormStr0(ref n3, str3, "  d@b@/b@b@ < 0.5 or d@b@/b@b@ > 2,  No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, "  0.5 <= d@b@/b@b@ <= 2 ,  OK");
        }
        cm0.FormStr0(ref n3, str3, "-");

        cm0.FormStr0(ref n3, str3, " * Section Properties for Chord *");

        // Chord section properties are rebuilt from height, width, thickness and the corner ratio.
        // A' is always the height and B' the width, whatever the face code.
        float A010 = hC0;
        cm0.FormStr0(ref n3, str3, " A' = d@c@ =", cm0.Format0(A010, 0));

        float B010 = bC0;
        cm0.FormStr0(ref n3, str3, " B' = b@c@ =", cm0.Format0(B010, 0));

        // Mid-wall corner radius r = φr·tc - tc/2: φr 2 with tc 8 mm gives 16 - 4 = 12 mm.
        float mr0 = (sRatioRT0) * tC0 - tC0 / 2;
        cm0.FormStr0(ref n3, str3, " r = !f!@r@. t@c@ - t@c@/2 = ", cm0.Format0(mr0, 1), " mm");

        // Flat lengths between corners: A' 200, r 12 and tc 8 give a = 200 - 32 = 168 mm. b is
        // built from B' the same way.
        float ma0 = (A010 - (2 * mr0 + tC0));
        strForm = "  mAA - (2 x mr + tc) =";
        string[] strVar2 = { "mAA", "mr", "tc" };
        float[] fVar2 = { A010, mr0, tC0 };
        int[] iVar2 = { 0, 1, 1 };
        string strAlternateForm2 = cm0.StrFormu(strForm, strVar2, fVar2, iVar2, 3);

        cm0.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@c@) = ", strAlternateForm2, cm0.Format0(ma0, 1), " mm");

        float mb0 = (B010 - (2 * mr0 + tC0));
        strForm = "  mBB - (2 x mr + tc) =";
        string[] strVar3 = { "mBB", "mr", "tc" };
        float[] fVar3 = { B010, mr0, tC0 };
        int[] iVar3 = { 0, 1, 1 };
        string strAlternateForm3 = cm0.StrFormu(strForm, strVar3, fVar3, iVar3, 3);
        cm0.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@c@) = ", strAlternateForm3, cm0.Format0(mb0, 1), " mm");

        // u = 1.57 r, about a quarter-circle arc: r 12 gives 18.84 mm.
        float mu0 = 1.57f * mr0;
        strForm = "  1.57 x mr =";
        string[] strVar4 = { "mr" };
        float[] fVar4 = { mr0 };
        int[] iVar4 = { 1 };
        string strAlternateForm4 = cm0.StrFormu(strForm, strVar4, fVar4, iVar4, 1);
        cm0.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", strAlternateForm4, cm0.Format0(mu0, 1), " mm");

        // Area is the wall thickness times the mid-line perimeter: with a = b = 168 and u = 18.84,
        // 8 × (336 + 336 + 75.36) = 5978.9 mm².
        float AC0 = tC0 * (2 * ma0 + 2 * mb0 + 4 * mu0);
        strForm = "  tc x (2 x a + 2 x b + 4 x u) =";
        string[] strVar5 = { "a", "u", "tc", "b" };
        float[] fVar5 = { ma0, mu0, tC0, mb0 };
        int[] iVar5 = { 1, 1, 1, 1};
        string strAlternateForm5 = cm0.StrFormu(strForm, strVar5, fVar5, iVar5, 4);
        cm0.FormStr0(ref n3, str3, "  Area of cross section:  A@c@ = ", " t@c@ . (2a + 2b + 4u) = "
                , strAlternateForm5, cm0.Format0(AC0, 0), " mm^2^");

        // Strong-axis inertia sums four corner terms, the two flats of length b at distance r +
        // a/2, and the two flats of length a. The weak-axis version below swaps a and b.
        float ICX0 = 4 * tC0 * (0.149f * Pow0(mr0, 3) + 1.57f * mr0 * Pow0(0.637f * mr0 + ma0 / 2, 2))
                + 2 * mb0 * tC0 * Pow0((mr0 + ma0 / 2), 2) + Pow0(ma0, 3) * tC0 / 6;
        strForm = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + a / 2)^2^] + 2 x b x tc x (mr + a / 2)^2^ + a^3^ x tc / 6.0 =";
        string[] strVar6 = { "mr", "tc", "a", "b" };
        float[] fVar6 = { mr0, tC0, ma0, mb0 };
        int[] iVar6 = { 1, 1, 1, 1 };
        string strAlternateForm6 = cm0.StrFormu(strForm, strVar6, fVar6, iVar6, 4);
        cm0.FormStr0(ref n3, str3, " Moment of inertia about strong: I@cx@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + a/2)^2^] + 2 b .t@c@ .(r + a/2)^2^ + a^3^ .t@c@ / 6.0 = "
                , strAlternateForm6, cm0.Format0(ICX0, 1), " mm^4^");

        // The strong-axis modulus divides by A' (dc) and the weak-axis modulus by B' (bc).
        float SCX0 = 2 * ICX0 / A010;
        strForm = " 2 x Icx / mAA  =";
        string[] strVar7 = { "Icx", "mAA" };
        float[] fVar7 = { ICX0, A010 };
        int[] iVar7 = { 1, 0 };
        string strAlternateForm7 = cm0.StrFormu(strForm, strVar7, fVar7, iVar7, 2);
        cm0.FormStr0(ref n3, str3, " Elastic Section Modulus about strong axis: S@cx@ = "
                    , " 2 I@cx@ / A' = ", strAlternateForm7, cm0.Format0(SCX0, 1), " mm^3^");

        float ICY0 = 4 * tC0 * (0.149f * Pow0(mr0, 3) + 1.57f * mr0 * Pow0(0.637f * mr0 + mb0 / 2, 2))
                + 2 * ma0 * tC0 * Pow0((mr0 + mb0 / 2), 2) + Pow0(mb0, 3) * tC0 / 6;
        strForm = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + b / 2)^2^] + 2 x a x tc x (mr + b / 2)^2^ + b^3^ x tc / 6.0 =";
        string[] strVar8 = { "mr", "tc", "a", "b" };
        float[] fVar8 = { mr0, tC0, ma0, mb0 };
        int[] iVar8 = { 1, 1, 1, 1 };
        string strAlternateForm8 = cm0.StrFormu(strForm, strVar8, fVar8, iVar8, 4);
        cm0.FormStr0(ref n3, str3, " Moment of inertia about weak axis: I@cy@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + b/2)^2^] + 2 a .t@c@ .(r + b/2)^2^ + b^3^ .t@c@ / 6.0 = "
                , strAlternateForm8, cm0.Format0(ICY0, 1), " mm^4^");

        float SCY0 = 2 * ICY0 / B010;
        strForm = " 2 x Icy / mBB  =";
        string[] strVar9 = { "Icy", "mBB" };
        float[] fVar9 = { ICY0, B010 };
        int[] iVar9 = { 1, 0 };
        string strAlternateForm9 = cm0.StrFormu(strForm, strVar9, fVar9, iVar9, 2);
        cm0.FormStr0(ref n3, str3, " Elastic Section Modulus about weak axis: S@cy@ = "
                    , " 2 I@cy@ / B' = ", strAlternateForm9, cm0.Format0(SCY0, 1), " mm^3^");

        // The modulus matching the face code goes to the chord factor, pairing with the moment
        // chosen earlier from the same code.
        float SC0 = 0;
        if (type < 2)
        {
            SC0 = SCX0;
            cm0.FormStr0(ref n3, str3, "chord strong axis connect to bracing");
            cm0.FormStr0(ref n3, str3, "S@c@ = S@cx@");
        }
        else
        {
            SC0 = SCY0;
            cm0.FormStr0(ref n3, str3, "chord weak axis connect to bracing");
            cm0.FormStr0(ref n3, str3, "S@c@ = S@cy@");
        }
        cm0.FormStr0(ref n3, str3, "-");
        // BracingChord and WeldBracing must run after the section data are written, because both
        // continue the same str3 rows through n3; each may raise Res1.
        BracingChord(NfC0, MxfC0, NfB0, slopeAngle0, BRatio0, BRatio1, BRatio2, TypeX0, Wrd, Hrd, tC0, AC0,
                     SC0, FyC0, W1, H1, tB0, FyB0);

        WeldBracing(slopeAngle0, NfB0, w0, FyW0, W1, H1, tB0, tC0);

        // Only the governing ratio is shown in the panel; the detailed checks are in the stored
        // report.
        inHSSTYUR.text = cm0.Format0(Res1, 2).ToString();
        strReport0 = cm0.ReportString0(n3, str3);

        v0 = null;
        cm0 = null;
    }

    /// <summary>
    /// Chord capacity in SI units, with forces in kN, lengths in mm and stresses in MPa. It
    /// computes the chord factor f(n) and then the candidate resistances: face yielding, side wall
    /// failure, side wall shear, effective width and punching shear. It selects Nr from β and γ,
    /// and records |Nfb| / Nr in Res1 if that is larger. Ata is η, Beta is β and Gama is γ.
    /// </summary>
    private void BracingChord(float Nfc, float Mfc, float Nfb, float Ang0, float Ata, float Beta, float Gama, int TypeX,
                                float d0, float b0, float tc, float Ac, float Sc, float Fyc, float d1, float b1, float tb, float Fyb)
    {
        Commons cm0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "# Capacity of Truss Connection #");
        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, " *  Factor of Forces in Chord Member: f(n) * ");

        string strForm;
        string[] strVar;
        float[] fVar;
        int[] iVar;
        string strAlternateForm;
        float fn0;

        if (Nfc < 0)
        {
            cm0.FormStr0(ref n3, str3, " Chord in Compression ");
            // kN are turned into N and kN·m into N·mm, so each term is a stress ratio against Fyc.
            // For example, Nfc -500 kN on 6000 mm² at 350 MPa gives -0.238 before the moment term
            // is subtracted.
            float n0 = Nfc * 1000f / (Ac * Fyc) - Mfc * 1000000f / (Sc * Fyc);


            strForm = " Nfc x 1000 / (Ac x Fyc) - Mfc x 10^6^ / (Sc x Fyc) =";
            strVar = new string[] { "Nfc", "Mfc", "Fyc", "Ac", "Sc" };
            fVar = new float[] { Nfc, Mfc, Fyc, Ac, Sc };
            iVar = new int[] { 1, 1, 0, 1, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 5);
            cm0.FormStr0(ref n3, str3, " n = ", " N@fc@ / (A@c@ . F@yc@) - M@fc@ / (S@c@. F@yc@) = ", strAlternateForm,
                    cm0.Format0(n0, 2), " ,Table 3.3");

            // f(n) = 1.3 + 0.4 n / β is capped at 1. n -0.6 with β 0.5 gives 1.3 - 0.48 = 0.82,
            // while n -0.2 with β 0.8 gives 1.2, which is cut to 1.0.
            fn0 = 1.3f + 0.4f * n0 / Beta;

            strForm = " 1.3 + 0.4 x (n) / Beta =";
            strVar = new string[] { "n", "Beta" };
            fVar = new float[] { n0, Beta };
            iVar = new int[] { 2, 2 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
            cm0.FormStr0(ref n3, str3, " f(n) = ", " 1.3 + 0.4 n / !b! = ", strAlternateForm,
                    cm0.Format0(fn0, 2), " ,Table 3.3");
            if (fn0 > 1f)
            {
                fn0 = 1f;
                cm0.FormStr0(ref n3, str3, " f(n) <= 1.0,  then, f(n)= 1.0 ");
            }
        }
        else
        {
            // A chord in tension, or with zero force, uses f(n) = 1 without any stress
            // calculation.
            cm0.FormStr0(ref n3, str3, " Chord in Tension, f(n)= 1.0 ");
            fn0 = 1f;
        }


        cm0.FormStr0(ref n3, str3, "-");

        float Nr11_0;
        // Chord face yielding uses β itself up to 0.85, and β fixed at 0.85 above that, which
        // keeps 1 - β away from zero. The /1000 turns N into kN.
        if (Beta <= 0.85f)
        {
            cm0.FormStr0(ref n3, str3, " * Chord Face Yielding * (!b!<= 0.85) ");

            Nr11_0 = Fyc * tc * tc * (2f * Ata / Mathf.Sin(Ang0 * Mathf.PI / 180f) + 4f * Pow0(1f - Beta, 0.5f))
                    * fn0 / Mathf.Sin(Ang0 * Mathf.PI / 180f) / (1f - Beta) / 1000;

            strForm = " Fyc  x tc^2^ x [2 x Ata / sin(Ang0) + 4 x (1 - Beta)^0.5^] x fn / [ sin(Ang0) x (1- Beta) x 1000] =";
            strVar = new string[] { "Fyc", "tc", "Beta", "Ang0", "fn", "Ata" };
            fVar = new float[] { Fyc, tc, Beta, Ang0, fn0, Ata };
            iVar = new int[] { 0, 1, 2, 1, 2, 2 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 6);
            cm0.FormStr0(ref n3, str3, " N@r11@ = ", " F@yc@ .t@c@^2^ .[2!h! / sin(!j!) + 4(1 - !b!)^0.5^] . f(n) / [ sin(!j!) .(1- !b!)] = "
                    , strAlternateForm, cm0.Format0(Nr11_0, 0), " kN, Table 3.3");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " * Chord Face Yielding * (!b! > 0.85) ");

            Nr11_0 = Fyc * tc * tc * (2f * Ata / Mathf.Sin(Ang0 * Mathf.PI / 180f) + 4f * Pow0(1f - 0.85f, 0.5f))
                    * fn0 / Mathf.Sin(Ang0 * Mathf.PI / 180f) / (1f - 0.85f) / 1000;

            strForm = " Fyc x tc^2^ x [2 x Ata / sin(Ang0) + 4 x (1 - 0.85)^0.5^] x fn / [ sin(Ang0) x (1- 0.85) x 1000] =";
            strVar = new string[] { "Fyc", "tc", "Ang0", "fn", "Ata" };
            fVar = new float[] { Fyc, tc, Ang0, fn0, Ata };
            iVar = new int[] { 0, 1, 1, 2, 2 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 5);
            cm0.FormStr0(ref n3, str3, " N@r11@ = ", " F@yc@ .t@c@^2^ .[2!h! / sin(!j!) + 4(1 - !b!)^0.5^] . f(n) / [ sin(!j!) .(1- !b!)] = "
                    , strAlternateForm, cm0.Format0(Nr11_0, 0), " kN, Table 3.3");
        }

        cm0.FormStr0(ref n3, str3, " * Chord Side WAll Failure * ");

        float fk0;

        // Steel modulus Es in MPa, used only in the side-wall slenderness λ.
        float Es = 200000f;

        // A non-negative chord force uses Fk = Fyc. Compression reduces Fk through a column-type
        // slenderness.
        if (Nfc >= 0)
        {
            fk0 = Fyc;
            cm0.FormStr0(ref n3, str3, " F@k@ = F@yc@ = ", Fyc.ToString());
        }
        else
        {
            // Wall slenderness KrL = 3.46 (d0/tc - 2) / √sin θ: d0/tc 25 at 90 degrees gives 3.46
            // × 23 = 79.6.
            float krL0 = 3.46f * (d0 / tc - 2) / Pow0(Mathf.Sin(Ang0 * Mathf.PI / 180f), 0.5f);

            strForm = " 3.46 x (d0 / tc - 2) / sin^0.5^(Ang0) =";
            strVar = new string[] { "tc", "d0", "Ang0" };
            fVar = new float[] { tc, d0, Ang0 };
            iVar = new int[] { 1, 0, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 3);
            cm0.FormStr0(ref n3, str3, " K@rL@ = ", " 3.46 (d@0@/t@c@ - 2) / sin^0.5^(!j!) = "
                    , strAlternateForm, cm0.Format0(krL0, 2), " , Table 3.3");

            // λ = KrL / π × √(Fyc / Es): KrL 79.6 with Fyc 350 gives 25.3 × 0.0418 = 1.06.
            float lumda = krL0 / Mathf.PI * Pow0((Fyc / Es), 0.5f);

            strForm = " (krL / 3.14) x (Fyc / 2x10^5^)^0.5^ =";
            strVar = new string[] { "krL", "Fyc" };
            fVar = new float[] { krL0, Fyc };
            iVar = new int[] { 2, 0 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
            cm0.FormStr0(ref n3, str3, " !l! = ", " (K@rL@ / !p!) .(F@yc@ / E@s@)^0.5^ = "
                    , strAlternateForm, cm0.Format0(lumda, 2), " , S16.1, Cl. 13.3.1");

            // X connections use the full reduction Fyc (1 + λ^2.68)^(-1/1.34), and T and Y
            // connections multiply it by 0.8 sin θ. With λ 1.06, 2.169^(-0.746) = 0.561, so Fk is
            // 0.561 Fyc for type X.
            if (TypeX > 0)
            {
                fk0 = Fyc * Pow0((1f + Pow0(lumda, 2.68f)), (-1f / 1.34f));

                strForm = " Fyc x [1 + Lamda^2.68^]^(-1/1.34)^ =";
                strVar = new string[] { "Lamda", "Fyc" };
                fVar = new float[] { lumda, Fyc };
                iVar = new int[] { 2, 0 };
                strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
                cm0.FormStr0(ref n3, str3, " for type X connection, F@k@ = "
                        , " F@yc@ . [1 + !l!^2.68^]^(-1/1.34)^ = ", strAlternateForm, cm0.Format0(fk0, 0), " MPa, S16.1, Cl. 13.3.1, Table 3.3");

            }
            else
            {
                fk0 = 0.8f * Mathf.Sin(Ang0 * Mathf.PI / 180) * Fyc * Pow0((1 + Pow0(lumda, 2.68f)), -1f / 1.34f);

                strForm = " 0.8 x sin(Ang0) x Fyc x [1 + Lamda^2.68^]^(-1/1.34)^ =";
                strVar = new string[] { "Lamda", "Ang0", "Fyc" };
                fVar = new float[] { lumda, Ang0, Fyc };
                iVar = new int[] { 2, 1, 0 };
                strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 3);
                cm0.FormStr0(ref n3, str3, " for type T & Y connection, F@k@ = "
                        , " 0.8 sin(!j!). F@yc@ [1 + !l!^2.68^]^(-1/1.34)^ = ", strAlternateForm, cm0.Format0(fk0, 0), " MPa, S16.1, Cl. 13.3.1, Table 3.3");
            }
        }

        // Side wall resistance Nr12 is computed on every path from Fk and a bearing length of
        // d1/sin θ + 5 tc. The result is divided again by sin θ, and by 1000 for kN.
        float Nr12_0 = 2f * fk0 * tc * (d1 / Mathf.Sin(Ang0 * Mathf.PI / 180f) + 5f * tc) / Mathf.Sin(Ang0 * Mathf.PI / 180f) / 1000f;
        strForm = " 2 x Fk  x tc x [d1 / sin(Ang0) + 5 x tc] / [ sin(Ang0) x 1000] =";
        strVar = new string[] { "Fk", "tc", "d1", "Ang0" };
        fVar = new float[] { fk0, tc, d1, Ang0 };
        iVar = new int[] { 0, 1, 0, 1 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 4);
        cm0.FormStr0(ref n3, str3, " N@r12@ = ", " 2 F@k@ .t@c@ .[d@1@ / sin(!j!) + 5 t@0@] / sin(!j!) = "
               , strAlternateForm, cm0.Format0(Nr12_0, 0), " kN, Table 3.3");

        // Nr13 keeps its value of 0 unless the connection is type X and β equals 1 exactly in the
        // float comparison.
        float Nr13_0 = 0f;
        if (TypeX > 0 && Beta == 1f)
        {
            cm0.FormStr0(ref n3, str3, " * Chord Side WAll Shear Failure *  (X Connection and !b! = 1) ");

            Nr13_0 = 2f * Fyc * d0 * tc / Pow0(3, 0.5f) / Mathf.Sin(Ang0 * Mathf.PI / 180f) / 1000f;
            strForm = " 2 x Fyc  x d0 x tc / [3^0.5^ x sin(Ang0) x 1000] =";
            strVar = new string[] { "Fyc", "tc", "d0", "Ang0" };
            fVar = new float[] { Fyc, tc, d0, Ang0 };
            iVar = new int[] { 0, 1, 0, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 4);
            cm0.FormStr0(ref n3, str3, " N@r13@ = ", " 2 F@yc@ . d@0@ .t@c@ / [3^0.5^ sin(!j!)] = "
                    , strAlternateForm, cm0.Format0(Nr13_0, 0), " kN, Table 3.3");
        }

        float Nr1_0 = 0;
        float Nr2_0 = 0;
        float Nr3_0 = 0;
        float Nr0 = 0;
        // Nr1 by β: at or below 0.85 it is face yielding Nr11; at or above 1 it is side wall Nr12,
        // bounded by Nr13 for X connections; between them it is a linear interpolation.
        if (Beta <= 0.85f)
        {
            Nr1_0 = Nr11_0;
            cm0.FormStr0(ref n3, str3, " !b!<= 0.85:  N@r1@ = ", " N@r11@ = ", cm0.Format0(Nr1_0, 0), " kN");
        }
        else if (Beta >= 1f)
        {
            Nr1_0 = Nr12_0;
            if (TypeX > 0)
            {
                if (Nr1_0 > Nr13_0)
                {
                    Nr1_0 = Nr13_0;
                }
                strForm = " Min.[Nr12, Nr13] =";
                strVar = new string[] { "Nr12", "Nr13" };
                fVar = new float[] { Nr12_0, Nr13_0 };
                iVar = new int[] { 0, 0 };
                strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
                cm0.FormStr0(ref n3, str3, " !b!=1:  N@r1@ = ", " Min.[N@r12@, N@r13@] = "
                        , strAlternateForm, cm0.Format0(Nr1_0, 0), " kN");
            }
            else
            {
                cm0.FormStr0(ref n3, str3, " !b!=1:  N@r1@ = ", " N@r12@ = ", cm0.Format0(Nr1_0, 0), " kN");
            }
        }
        else
        {
            // At β 0.9 the weight is (0.9 - 0.85) / 0.15 = 1/3, so Nr1 = Nr11 + (Nr12 - Nr11) / 3.
            Nr1_0 = Nr11_0 + (Nr12_0 - Nr11_0) * (Beta - 0.85f) / (1f - 0.85f);

            strForm = " Nr11 + (Nr12 - Nr11) x (Beta - 0.85) / (1 - 0.85) =";
            strVar = new string[] { "Nr11", "Nr12", "Beta" };
            fVar = new float[] { Nr11_0, Nr12_0, Beta };
            iVar = new int[] { 0, 0, 2 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 3);
            cm0.FormStr0(ref n3, str3, " 0.85 < !b!< 1:  N@r1@ = ", " N@r11@ + (N@r12@ - N@r11@).(!b! - 0.85) / (1 - 0.85) = "
                    , strAlternateForm, cm0.Format0(Nr1_0, 0), " kN");
        }

        // The effective width check and Nr2 apply only above β 0.85. Otherwise Nr2 is 0 and does
        // not enter any minimum.
        if (Beta > 0.85f)
        {
            cm0.FormStr0(ref n3, str3, " * Effective Width *  (!b! > 0.85) ");

            // be = 10 / (b0/tc) × (Fyc tc)/(Fyb tb) × b1, capped at b1. With b0/tc 25, equal
            // steels and thicknesses, and b1 180, this gives 0.4 × 180 = 72 mm.
            float be0 = 10f / (b0 / tc) * (Fyc * tc) / (Fyb * tb) * b1;
            strForm = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb x tb) x b1 =";
            strVar = new string[] { "b0", "tc", "tb", "b1", "Fyc", "Fyb" };
            fVar = new float[] { b0, tc, tb, b1, Fyc, Fyb };
            iVar = new int[] { 0, 1, 1, 0, 0, 0 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 6);
            cm0.FormStr0(ref n3, str3, " b@e@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb@ .t@b@) .b@1@ = "
                    , strAlternateForm, cm0.Format0(be0, 1), " mm,Table 3.3");

            if (be0 > b1)
            {
                be0 = b1;
                cm0.FormStr0(ref n3, str3, " b@e@ <= b@1@,  then, b@e@ = b@1@ ");
            }

            // Nr2 = Fyb tb (2 d1 - 4 tb + 2 be) / 1000, in kN.
            Nr2_0 = Fyb * tb * (2f * d1 - 4f * tb + 2f * be0) / 1000f;

            strForm = " Fyb x tb x [2 x d1 - 4 x tb + 2 x be] / 1000 =";
            strVar = new string[] { "Fyb", "tb", "d1", "be" };
            fVar = new float[] { Fyb, tb, d1, be0 };
            iVar = new int[] { 0, 1, 0, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 4);
            cm0.FormStr0(ref n3, str3, "   N@r2@ = ", " F@yb@. t@b@ .[2 d@1@ - 4 t@b@ + 2 b@e@] = "
                    , strAlternateForm, cm0.Format0(Nr2_0, 0), " kN, Table 3.3");
        }
        else
        {
            Nr2_0 = 0f;
        }

        // Punching shear applies only in the band 0.85 < β ≤ 1 - 1/γ. With γ 12.5 the upper bound
        // is 0.92, so β 0.9 is inside and β 0.95 is outside.
        if (Beta <= 1f - 1f / Gama && Beta > 0.85f)
        {
            cm0.FormStr0(ref n3, str3, " * Punching Shear * ( 0.85 < !b! <= 1 - 1/!g!@c@) ");

            // bep leaves out the strength and thickness ratio used in be, and is capped at b1 the
            // same way.
            float be0 = 10f / (b0 / tc) * b1;
            strForm = " 10 / (b0 / tc) x b1 =";
            strVar = new string[] { "b0", "tc", "b1" };
            fVar = new float[] { b0, tc, b1 };
            iVar = new int[] { 0, 1, 0 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 3);
            cm0.FormStr0(ref n3, str3, " b@ep@ = ", " 10 / (b@0@ / t@c@) .b@1@ = "
                    , strAlternateForm, cm0.Format0(be0, 1), " mm,Table 3.3");

            if (be0 > b1)
            {
                be0 = b1;
                cm0.FormStr0(ref n3, str3, " b@ep@ <= b@1@,  then, b@ep@ = b@1@ ");
            }

            Nr3_0 = Fyc / Pow0(3, 0.5f) * tc * (2f * d1 / Mathf.Sin(Ang0 * Mathf.PI / 180f)
                + 2f * be0) / Mathf.Sin(Ang0 * Mathf.PI / 180f) / 1000f;
            strForm = " Fyc / 3^0.5^ x tc x [2 x d1 / sin(Ang0) + 2 x bep] / [sin(Ang0) x 1000] =";
            strVar = new string[] { "Fyc", "tc", "d1", "Ang0", "bep" };
            fVar = new float[] { Fyc, tc, d1, Ang0, be0 };
            iVar = new int[] { 0, 1, 0, 0, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 5);
            cm0.FormStr0(ref n3, str3, " N@r3@ = ", " F@yc@ / 3^0.5^ . t@c@ .[2 d@1@ /sin(!j!) + 2 b@ep@] / sin(!j!) = "
                    , strAlternateForm, cm0.Format0(Nr3_0, 0), " kN, Table 3.3");
        }
        else
        {
            Nr3_0 = 0f;
        }

        // Final Nr uses the same β bands: Nr1 alone up to 0.85, the minimum of Nr1, Nr2 and Nr3
        // inside the punching band, and the minimum of Nr1 and Nr2 above it.
        if (Beta <= 0.85f)
        {
            Nr0 = Nr1_0;
            cm0.FormStr0(ref n3, str3, " N@r@ = ", " N@r1@ = ", cm0.Format0(Nr0, 0), " kN");
        }
        else if (Beta <= 1f - 1f / Gama)
        {
            Nr0 = Nr1_0;
            if (Nr0 > Nr2_0)
            {
                Nr0 = Nr2_0;
            }
            if (Nr0 > Nr3_0)
            {
                Nr0 = Nr3_0;
            }
            strForm = " Min.[Nr1, Nr2, Nr3] =";
            strVar = new string[] { "Nr1", "Nr2", "Nr3" };
            fVar = new float[] { Nr1_0, Nr2_0, Nr3_0 };
            iVar = new int[] { 0, 0, 0 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 3);
            cm0.FormStr0(ref n3, str3, " N@r@ = ", " Min.[N@r1@, N@r2@, N@r3@] = "
                    , strAlternateForm, cm0.Format0(Nr0, 0), " kN");
        }
        else
        {
            Nr0 = Nr1_0;
            if (Nr0 > Nr2_0)
            {
                Nr0 = Nr2_0;
            }
            strForm = " Min.[Nr1, Nr2] =";
            strVar = new string[]{ "Nr1", "Nr2"};
            fVar = new float[]{Nr1_0, Nr2_0};
            iVar = new int[2];
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
            cm0.FormStr0(ref n3, str3, " N@r@ = ", " Min.[N@r1@, N@r2@] = "
                    , strAlternateForm, cm0.Format0(Nr0, 0), " kN");
        }

        // Utilisation compares the bracing force magnitude with Nr, so tension and compression are
        // treated alike: 120 kN against Nr 400 kN gives 0.30.
        float URatio0 = Mathf.Abs(Nfb) / Nr0;
        strForm = "|Nfb| / Nr =";
        strVar = new string[] { "Nfb", "Nr" };
        fVar = new float[] { Nfb, Nr0 };
        iVar = new int[] { 0, 0 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " |N@fb@| / N@r@ = "
                , strAlternateForm, cm0.Format0(URatio0, 2));

        // Res1 is raised but never lowered, so after WeldBracing it holds the larger of the chord
        // ratio and the weld ratio.
        if(URatio0 > Res1)
        {
            Res1 = URatio0;
        }
        cm0 = null;
    }

    /// <summary>
    /// Weld check around the bracing in SI units. It computes an effective weld length from d1, b1
    /// and the angle, the force per mm Rf = |Nfb| / Lw in kN/mm, and four resistances per mm, the
    /// smallest of which governs. Rf / Vr is then fed into Res1. Xu is the Fy value of the weld
    /// material stored in HTYMatWeld.
    /// </summary>
    private void WeldBracing(float Ang0, float Nfb, float w0, float Xu, float d1, float b1, float tb, float tc)
    {
        Commons cm0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "# Weld Capacity between HSS Web Bracing and HSS Chord #");
        cm0.FormStr0(ref n3, str3, "-");
        float Lw0;
        float Nw0;
        string strForm;
        string[] strVar;
        float[] fVar;
        int[] iVar;
        string strAlternateForm;
        // Effective length depends on θ. At 50 degrees or less it counts both sides plus the
        // width, at 60 or more only the sides, and in between the width term fades linearly.
        if (Ang0 <= 50.0f)
        {
            Lw0 = (2f * d1 / Mathf.Sin(Ang0 * Mathf.PI / 180f) + b1);
            strForm = " 2 x d1 / sin(Ang0) + b1 =";
            strVar = new string[] { "d1", "b1", "Ang0" };
            fVar = new float[] { d1, b1, Ang0 };
            iVar = new int[] { 0, 0, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 3);
            cm0.FormStr0(ref n3, str3, " effective weld length (!j! <= 50): L@w@ = "
                    , " 2 d@1@ / sin(!j!) + b@1@ = ", strAlternateForm
                        , cm0.Format0(Lw0, 0), " mm");
        }
        else if (Ang0 >= 60.0f)
        {
            Lw0 = (2f * d1 / Mathf.Sin(Ang0 * Mathf.PI / 180));
            strForm = " 2 x d1 / sin(Ang0) =";
            strVar = new string[] { "d1", "Ang0" };
            fVar = new float[] { d1, Ang0 };
            iVar = new int[] { 0, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
            cm0.FormStr0(ref n3, str3, " effective weld length (!j! >= 60): L@w@ = "
                        , " 2 d@1@ / sin(!j!) = ", strAlternateForm, cm0.Format0(Lw0, 0), " mm");
        }
        else
        {
            // At 55 degrees the width term is b1 - b1 × 5/10, which is half of b1. d1 150 and b1
            // 100 give 366.2 + 50 = 416 mm.
            Lw0 = (2f * d1 / Mathf.Sin(Ang0 * Mathf.PI / 180f) + b1 - b1
                            * (Ang0 - 50f) / (60f - 50f));
            strForm = " 2 x d1 / sin(Ang0) + b1 - b1 x (Ang0 - 50) / 10 =";
            strVar = new string[] { "d1", "b1", "Ang0" };
            fVar = new float[] { d1, b1, Ang0 };
            iVar = new int[] { 0, 0, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 3);
            cm0.FormStr0(ref n3, str3, " effective weld length(50 <= !j! <= 60): L@w@ = "
                        , " 2 d@1@ / sin(!j!) + b@1@ - b@1@ (!j! - 50) / (60 - 50) = "
                        , strAlternateForm, cm0.Format0(Lw0, 0), " mm");
        }

        // kN over mm gives kN per mm of weld: 200 kN over 400 mm gives 0.5.
        Nw0 = Mathf.Abs(Nfb) / Lw0;
        string strForm1 = " |Nfb| / Lw =";
        string[] strVar1 = { "Nfb", "Lw" };
        float[] fVar1 = { Nfb, Lw0 };
        int[] iVar1 = { 1, 0 };
        string strAlternateForm1 = cm0.StrFormu(strForm1, strVar1, fVar1, iVar1, 2);
        cm0.FormStr0(ref n3, str3, " R@f@ = ", " |N@fb@| / L@w@ = "
                    , strAlternateForm1, cm0.Format0(Nw0, 2), " kN/mm");

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, " * Welding Capacity* ");

        // Weld metal resistance per mm is 0.67 × 0.67 × throat (0.707 w0) × Xu / 1000. With w0 6
        // mm and Xu 490, it is 0.4489 × 4.242 × 490 / 1000 = 0.93 kN/mm.
        float Vr10 = 0.67f * 0.67f * (0.707f * w0) * Xu / 1000f;

        strForm = " 0.67 x 0.67 x (0.707 x w0) x Xu / 1,000 = ";
        strVar = new string[] { "Xu", "w0" };
        fVar = new float[] { Xu, w0 };
        iVar = new int[] { 0, 0 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, "  Resistance for welding metal: V@r1@ = ", " 0.67 !f!@w@. (0.707 w@0@). X@u@ = "
                    , strAlternateForm, cm0.Format0(Vr10, 2), " kN/mm, *Cl. 13.13.2.2*"); 

        // Vr2, Vr3 and Vr4 use a fixed 450 MPa base-metal value, with the weld leg, the bracing
        // wall and the chord wall as the respective widths.
        float Vr20 = 0.67f * 0.67f * w0 * 450f / 1000f;
        strForm = " 0.67 x 0.67 x w0 x 450 / 1,000 = ";
        strVar = new string[] { "w0" };
        fVar = new float[] { w0 };
        iVar = new int[] { 0 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 1);
        cm0.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r2@ = "
                    , " 0.67 !f!@w@. w@0@. F@u@ = ", strAlternateForm, cm0.Format0(Vr20, 2), " kN/mm, *Cl. 13.13.2.2*");

        float Vr30 = 0.67f * 0.67f * tb * 450f / 1000f;
        strForm = " 0.67 x 0.67 x tb x 450 / 1,000 = ";
        strVar = new string[] { "tb" };
        fVar = new float[] { tb };
        iVar = new int[] { 1 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 1);
        cm0.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r3@ = "
                    , " 0.67 !f!@w@. t@b@. F@u@ = ", strAlternateForm, cm0.Format0(Vr30, 2), " kN/mm, *Cl. 13.13.2.2*");

        float Vr40 = 0.67f * 0.67f * tc * 450f / 1000f;
        strForm = " 0.67 x 0.67 x tc x 450 / 1,000 = ";
        strVar = new string[] { "tc" };
        fVar = new float[] { tc };
        iVar = new int[] { 1 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 1);
        cm0.FormStr0(ref n3, str3, "  Resistance for fusion face of base metal: V@r4@ = "
                    , " 0.67 !f!@w@. t@c@. F@u@ = ", strAlternateForm, cm0.Format0(Vr40, 2), " kN/mm, *Cl. 13.13.2.2*");

        // The smallest of the four per-mm resistances governs.
        float Vr0 = Vr10;
        if (Vr20 < Vr0) Vr0 = Vr20;
        if (Vr30 < Vr0) Vr0 = Vr30;
        if (Vr40 < Vr0) Vr0 = Vr40;

        strForm = " Min. [ Vr1,  Vr2 , Vr3, Vr4] = ";
        strVar = new string[] { "Vr1", "Vr2", "Vr3", "Vr4" };
        fVar = new float[] { Vr10, Vr20, Vr30, Vr40 };
        iVar = new int[] { 2, 2, 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 4);
        cm0.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@, V@r2@, V@r3@, V@r4@ ] = "
                , strAlternateForm, cm0.Format0(Vr0, 2), " kN/mm");

        float URatio0 = Nw0 / Vr0;
        strForm = "Rf / Vr =";
        strVar = new string[] { "Rf", "Vr" };
        fVar = new float[] { Nw0, Vr0 };
        iVar = new int[] { 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " R@f@ / V@r@ = "
                , strAlternateForm, cm0.Format0(URatio0, 2));

        if (URatio0 > Res1)
        {
            Res1 = URatio0;
        }
        cm0 = null;
    }
    
    /// <summary>
    /// US-unit version of HTYS16 with the same flow and the same checks. The stored SI data are
    /// converted first: mm to inches, MPa to ksi, kN to kips and kN·m to kip-in. The chord and weld
    /// checks go to USBracingChord and USWeldBracing, and η here is Lb / b0 with Lb = d1 / sin θ,
    /// rather than d1 / b0.
    /// </summary>
    public void HTYAISC()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        int ID0 = ReadInfoSelHTY();
        int index = HTYID.IndexOf(ID0);
        if (ID0 <= 0)
        {
            txtMessage.text = "please select HSS T&Y connection first..";
            v0 = null;
            return;
        }

        Commons cm0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        int bmid0 = HTYBracing[index];
        int chord0 = HTYChord[index];
        int end0 = HTYEnd[index];
        int iBracingD0 = v0.MemID.IndexOf(bmid0);
        int iChordD0 = v0.MemID.IndexOf(chord0);

        // The stored leg in mm becomes inches: 6.35 mm gives 0.25 in.
        float w0 = HTYw0[index] / 25.4f; //in
        float sRatioRT0 = HTYRRatio[index];
        string str0;
        int type;
        if (!CkBCInter(bmid0, chord0, out end0, out type, out str0))
        {
            v0 = null;
            cm0 = null;
            return;
        }

        //Unit Conversion
        float FyC0 = v0.Fy[v0.MatType[v0.MSection[iChordD0] - 1] - 1] * 0.145f; //ksi
        // MPa become ksi through the factor 0.145, as for the chord just above: 345 MPa gives 50.0
        // ksi.
        float FyB0 = v0.Fy[v0.MatType[v0.MSection[iBracingD0] - 1] - 1] * 0.145f; //ksi
        float FyW0 = v0.Fy[HTYMatWeld[index] - 1] * 0.145f;//ksi

        float E = 29000f; //ksi

        float hC0 = v0.ds[v0.MSection[iChordD0] - 1].Value / 25.4f; //in
        float bC0 = v0.bs[v0.MSection[iChordD0] - 1].Value / 25.4f; //in
        float tC0 = v0.ts[v0.MSection[iChordD0] - 1].Value / 25.4f; //in

        float hB0 = v0.ds[v0.MSection[iBracingD0] - 1].Value / 25.4f; //in
        float bB0 = v0.bs[v0.MSection[iBracingD0] - 1].Value / 25.4f; //in
        float tB0 = v0.ts[v0.MSection[iBracingD0] - 1].Value / 25.4f; //in

        // kN become kips through the factor 0.225: -500 kN gives -112.5 kips. Scaling by a
        // positive factor keeps the same end as the minimum.
        float NfC0 = v0.MAxial1[iChordD0] * 0.225f;
        if (v0.MAxial2[iChordD0] * 0.225f < NfC0)
        {
            NfC0 = v0.MAxial2[iChordD0] * 0.225f;
        }
        float MxfC0 = 0;
        if (type < 2)
        {
            // kN·m become kip-in: ×0.738 gives kip-ft and ×12 gives kip-in, so 30 kN·m becomes
            // 265.7 kip-in.
            MxfC0 = Mathf.Abs(v0.MMx1[iChordD0]) * 0.738f * 12f;
            if (Mathf.Abs(v0.MMx2[iChordD0]) * 0.738f * 12f > MxfC0)
            {
                MxfC0 = Mathf.Abs(v0.MMx2[iChordD0]) * 0.738f * 12f;
            }
        }
        else
        {
            MxfC0 = Mathf.Abs(v0.MMy1[iChordD0]) * 0.738f * 12f;
            if (Mathf.Abs(v0.MMy2[iChordD0]) * 0.738f * 12f > MxfC0)
            {
                MxfC0 = Mathf.Abs(v0.MMy2[iChordD0]) * 0.738f * 12f;
            }
        }

        float NfB0;
        if (end0 == 1)
            NfB0 = v0.MAxial1[iBracingD0] * 0.225f;
        else
            NfB0 = v0.MAxial2[iBracingD0] * 0.225f;

        //generater the report;
        cm0.FormStr0(ref n3, str3, "# Design for T & Y HSS Connection (LRFD)#");
        cm0.FormStr0(ref n3, str3, "  * Reference: Hollow Structural Section Connections and Trusses, by J.A. Packer, J.E. Henderson* ");
        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "#Given:#");
        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "  *Chord:* M-" + chord0.ToString() + " " + v0.SShape[v0.MSection[iChordD0] - 1]);
        cm0.FormStr0(ref n3, str3, "  Height:   d@c@ = ", cm0.Format0(hC0, 2), " in.");
        cm0.FormStr0(ref n3, str3, "  Width:   b@c@ = ", cm0.Format0(bC0, 2), " in.");
        cm0.FormStr0(ref n3, str3, "  Thickness:  t@c@ = ", cm0.Format0(tC0, 3), " in.");
        cm0.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yc@ = ", cm0.Format0(FyC0, 0), " ksi");

        float Hrd = 0, Wrd = 0;
        if (type < 2)
        {
            Wrd = hC0;
            cm0.FormStr0(ref n3, str3, "  height for design:   d@0@ = d@c@ = ", cm0.Format0(Wrd, 2), " in.");
            Hrd = bC0;
            cm0.FormStr0(ref n3, str3, "  width for design:   b@0@ = b@c@ = ", cm0.Format0(Hrd, 2), " in.");
        }
        else
        {
            Wrd = bC0;
            cm0.FormStr0(ref n3, str3, " height for design:   d@0@ = b@c@ = ", cm0.Format0(Wrd, 2), " in.");
            Hrd = hC0;
            cm0.FormStr0(ref n3, str3, " width for design:   b@0@ = d@c@ = ", cm0.Format0(Hrd, 2), " in.");
        }

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "  *Bracing:* M-" + bmid0.ToString() + " " + v0.SShape[v0.MSection[iBracingD0] - 1]);
        cm0.FormStr0(ref n3, str3, "  Height:   d@b@ = ", cm0.Format0(hB0, 2), " in.");
        cm0.FormStr0(ref n3, str3, "  Width:   b@b@ = ", cm0.Format0(bB0, 2), " in.");
        cm0.FormStr0(ref n3, str3, "  Thickness:  t@b@ = ", cm0.Format0(tB0, 3), " in.");
        cm0.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb@ = ", cm0.Format0(FyB0, 0), " ksi");

        float W1 = 0, H1 = 0;
        if (str0 == "X")
        {
            H1 = bB0;
            cm0.FormStr0(ref n3, str3, " width for design:   b@1@ = b@b@ = ", cm0.Format0(H1, 2), " in.");
            W1 = hB0;
            cm0.FormStr0(ref n3, str3, " height for design:   d@1@ = d@b@ = ", cm0.Format0(W1, 2), " in.");
        }
        else
        {
            H1 = hB0;
            cm0.FormStr0(ref n3, str3, " width for design:   b@1@ = d@b@ = ", cm0.Format0(H1, 2), " in.");
            W1 = bB0;
            cm0.FormStr0(ref n3, str3, " height for design:   d@1@ = b@b@ = ", cm0.Format0(W1, 2), " in.");
        }

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "-");

        cm0.FormStr0(ref n3, str3, "  leg size of weld:   w@0@ = ", cm0.Format0(w0, 3), " in.");
        cm0.FormStr0(ref n3, str3, "  ratio of outside corner to thickness for HSS:   !f!@r@ = ", cm0.Format0(sRatioRT0, 2));

        float slopeAngle0 = GameObject.Find("Main Camera").GetComponent<ModifyObject>().WebtoChordAngle(bmid0, chord0);

        cm0.FormStr0(ref n3, str3, "  angle between bracing and chord:   !j! = ", cm0.Format0(slopeAngle0, 1));

        int TypeX0 = CheckTypeX(bmid0, chord0, end0);
        if (TypeX0 > 0)
        {
            cm0.FormStr0(ref n3, str3, " Truss type:  X connection.");
        }

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, " *Loading:*");
        if (!v0.blLicense)
        {
            // Without View.blLicense, fixed loads are used here: chord -100 kips and 100 kip-in,
            // bracing 100 kips.
            NfC0 = -100;
            MxfC0 = 100;
            NfB0 = 100;
            txtMessage.text = "for demo version, some loadings are default, Please purchase the license...";
        }

        cm0.FormStr0(ref n3, str3, " axial force in chord (min. of two ends):   N@uc@ = ", cm0.Format0(NfC0, 1), " kips");
        cm0.FormStr0(ref n3, str3, " design moment in chord (max. of two ends):   M@uc@ = ", cm0.Format0(MxfC0, 1), " in.kips");
        cm0.FormStr0(ref n3, str3, " axial force at the end of bracing:   N@ub@ = ", cm0.Format0(NfB0, 1), " kips");

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "#Results:#");
        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "   * Check Range of Validity * ");

        float BRatio0 = 0;
        float BRatio1 = 0;
        float BRatio2 = 0;
        float BRatio3 = 0;
        // Lb = d1 / sin θ: d1 5.9 in. at 45 degrees gives 8.34 in. It feeds η and the side wall
        // resistance Nr3.
        BRatio0 = W1 / Mathf.Sin(slopeAngle0 * Mathf.PI / 180f);
        string strForm = " d1 / sin(Ang0) =";
        string[] strVar = { "Ang0", "d1" };
        float[] fVar = { slopeAngle0, W1 };
        int[] iVar = { 0, 2 };
        string strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " L@b@ = ", " d@1@ / sin(!j!) = ", strAlternateForm,
                cm0.Format0(BRatio0, 2), " in.");

        // η = Lb / b0, so the angle enters η here, unlike in the SI run.
        BRatio1 = BRatio0/Hrd;
        strForm = " Lb / b0 =";

        strVar = new string[]{ "b0", "Lb" };
        fVar = new float[]{Hrd, BRatio0};
        iVar = new int[2] { 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " !h! = ", " L@b@ / b@0@ = ", strAlternateForm,
                cm0.Format0(BRatio1, 2));

        BRatio2 = H1 / Hrd;
        strForm = " b1 / b0 =";
        strVar = new string[] { "b1", "b0" };
        fVar = new float[]{H1, Hrd};
        iVar = new int[2] { 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " !b! = ", " b@1@ / b@0@ = ", strAlternateForm,
                cm0.Format0(BRatio2, 2));

        if (BRatio2 < 0.25f)
        {
            cm0.FormStr0(ref n3, str3, " !b! < 0.25,  No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " !b! >= 0.25,  OK");
        }

        BRatio3 = Hrd / (2f * tC0);
        strForm = " b0 / ( 2 x tc) =";
        strVar = new string[] { "b0", "tc" };
        fVar = new float[] { Hrd, tC0 };
        iVar = new int[2] { 2, 3 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, "  !g!@c@ = b@0@ / (2 t@c@) = ", strAlternateForm,
            cm0.Format0(BRatio3, 2));

        if (BRatio3 > 17.5f)
        {
            cm0.FormStr0(ref n3, str3, " !g!@c@ > 17.5 , No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " !g!@c@ <= 17.5,  OK");
        }

        strForm = " d0 / tc =";
        strVar = new string[] { "d0", "tc" };
        fVar = new float[] { Wrd, tC0 };
        iVar = new int[2] { 2, 3 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " d@0@ / t@c@ = ", strAlternateForm,
                cm0.Format0(Wrd / tC0, 2));

        if (Wrd / tC0 > 35f)
        {
            cm0.FormStr0(ref n3, str3, " d@0@/t@c@ > 35 , No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " d@0@/t@c@ <= 35,  OK");
        }

        strForm = " db / tb =";
        strVar = new string[] { "db", "tb" };
        fVar = new float[] { hB0, tB0 };
        iVar = new int[2] { 2, 3 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " d@b@ / t@b@ = ", strAlternateForm,
                cm0.Format0(hB0 / tB0, 2));

        if (hB0 / tB0 > 35f)
        {
            cm0.FormStr0(ref n3, str3, " d@b@/t@b@ > 35 , No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " d@b@/t@b@ <= 35,  OK");
        }

        // Slenderness limit 1.25 √(E / Fyb) in ksi: Fyb 50 gives 1.25 × 24.08 = 30.1.
        float CKf0 = 1.25f * Pow0((E / FyB0), 0.5f);
        strForm = " 1.25 x (29,000 / Fyb)^0.5^ =";
        string[] strVar1 = { "Fyb" };
        float[] fVar1 = { FyB0 };
        int[] iVar1 = { 0 };
        strAlternateForm = cm0.StrFormu(strForm, strVar1, fVar1, iVar1, 1);
        cm0.FormStr0(ref n3, str3, " 1.25 (E / F@yb@)^0.5^ = ", strAlternateForm,
                cm0.Format0(CKf0, 2));

        if (hB0 / tB0 <= CKf0)
        {
            cm0.FormStr0(ref n3, str3, " d@b@/t@b@ <= 1.25 (E / F@yb@)^0.5^ ,  OK");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " d@b@/t@b@ > 1.25 (E / F@yb@)^0.5^ ,  No");
        }

        strForm = " bb / tb =";
        strVar = new string[] { "bb", "tb" };
        fVar = new float[] { bB0, tB0 };
        iVar = new int[2] { 2, 3 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " b@b@ / t@b@ = ", strAlternateForm,
                cm0.Format0(bB0 / tB0, 2));

        if (bB0 / tB0 > 35f)
        {
            cm0.FormStr0(ref n3, str3, " b@b@/t@b@ > 35 , No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " b@b@/t@b@ <= 35,  OK");
        }

        if (bB0 / tB0 <= CKf0)
        {
            cm0.FormStr0(ref n3, str3, " b@b@/t@b@ <= 1.25 (E / F@yb@)^0.5^ ,  OK");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " b@b@/t@b@ > 1.25 (E / F@yb@)^0.5^ ,  No");
        }

        cm0.FormStr0(ref n3, str3, "-");

        strForm = " db / bb =";
        strVar = new string[] { "db", "bb" };
        fVar = new float[] { hB0, bB0 };
        iVar = new int[2] { 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " d@b@ / b@b@ = ", cm0.Format0(hB0 / bB0, 2));

        if (hB0 / bB0 < 0.5f || hB0 / bB0 > 2f)
        {
            cm0.FormStr0(ref n3, str3, "  d@b@/b@b@ < 0.5 or d@b@/b@b@ > 2,  No");
        }
        else
        {
            cm0.FormStr0(ref n3, str3, "  0.5 <= d@b@/b@b@ <= 2 ,  OK");
        }
        cm0.FormStr0(ref n3, str3, "-");

        cm0.FormStr0(ref n3, str3, " * Section Properties for Column *");

        float A010 = hC0;
        cm0.FormStr0(ref n3, str3, " A' = d@c@ =", cm0.Format0(A010, 2));

        float B010 = bC0;
        cm0.FormStr0(ref n3, str3, " B' = b@c@ =", cm0.Format0(B010, 2));

        // Section properties repeat the SI formulas in inches, so a, b, r and u relate the same
        // way with tC0 in inches.
        float mr0 = (sRatioRT0) * tC0 - tC0 / 2;
        cm0.FormStr0(ref n3, str3, " r = !f!@r@. t@c@ - t@c@/2 = ", cm0.Format0(mr0, 2), " in.");

        float ma0 = (A010 - (2 * mr0 + tC0));
        strForm = "  mAA - (2 x mr + tc) =";
        string[] strVar2 = { "mAA", "mr", "tc" };
        float[] fVar2 = { A010, mr0, tC0 };
        int[] iVar2 = { 2, 2, 3 };
        string strAlternateForm2 = cm0.StrFormu(strForm, strVar2, fVar2, iVar2, 3);

        cm0.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@c@) = ", strAlternateForm2, cm0.Format0(ma0, 2), " in.");

        float mb0 = (B010 - (2 * mr0 + tC0));
        strForm = "  mBB - (2 x mr + tc) =";
        string[] strVar3 = { "mBB", "mr", "tc" };
        float[] fVar3 = { B010, mr0, tC0 };
        int[] iVar3 = { 2, 2, 3 };
        string strAlternateForm3 = cm0.StrFormu(strForm, strVar3, fVar3, iVar3, 3);
        cm0.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@c@) = ", strAlternateForm3, cm0.Format0(mb0, 2), " in.");

        float mu0 = 1.57f * mr0;
        strForm = "  1.57 x mr =";
        string[] strVar4 = { "mr" };
        float[] fVar4 = { mr0 };
        int[] iVar4 = { 2 };
        string strAlternateForm4 = cm0.StrFormu(strForm, strVar4, fVar4, iVar4, 1);
        cm0.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", strAlternateForm4, cm0.Format0(mu0, 2), " in.");

        float AC0 = tC0 * (2 * ma0 + 2 * mb0 + 4 * mu0);
        strForm = "  tc x (2 x a + 2 x b + 4 x u) =";
        string[] strVar5 = { "a", "u", "tc", "b" };
        float[] fVar5 = { ma0, mu0, tC0, mb0 };
        int[] iVar5 = { 2, 2, 3, 2 };
        string strAlternateForm5 = cm0.StrFormu(strForm, strVar5, fVar5, iVar5, 4);
        cm0.FormStr0(ref n3, str3, "  Area of cross section:  A@c@ = ", " t@c@ . (2a + 2b + 4u) = "
                , strAlternateForm5, cm0.Format0(AC0, 2), " in.^2^");

        float ICX0 = 4 * tC0 * (0.149f * Pow0(mr0, 3) + 1.57f * mr0 * Pow0(0.637f * mr0 + ma0 / 2, 2))
                + 2 * mb0 * tC0 * Pow0((mr0 + ma0 / 2), 2) + Pow0(ma0, 3) * tC0 / 6;
        strForm = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + a / 2)^2^] + 2 x b x tc x (mr + a / 2)^2^ + a^3^ x tc / 6.0 =";
        string[] strVar6 = { "mr", "tc", "a", "b" };
        float[] fVar6 = { mr0, tC0, ma0, mb0 };
        int[] iVar6 = { 2, 3, 2, 2 };
        string strAlternateForm6 = cm0.StrFormu(strForm, strVar6, fVar6, iVar6, 4);
        cm0.FormStr0(ref n3, str3, " Moment of inertia about strong axis: I@cx@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + a/2)^2^] + 2 b .t@c@ .(r + a/2)^2^ + a^3^ .t@c@ / 6.0 = "
                , strAlternateForm6, cm0.Format0(ICX0, 2), " in.^4^");

        float SCX0 = 2 * ICX0 / A010;
        strForm = " 2 x Icx / mAA  =";
        string[] strVar7 = { "Icx", "mAA" };
        float[] fVar7 = { ICX0, A010 };
        int[] iVar7 = { 2, 2 };
        string strAlternateForm7 = cm0.StrFormu(strForm, strVar7, fVar7, iVar7, 2);
        cm0.FormStr0(ref n3, str3, " Elastic Section Modulus about strong axis: S@cx@ = "
                    , " 2 I@cx@ / A' = ", strAlternateForm7, cm0.Format0(SCX0, 2), " in.^3^");

        float ICY0 = 4 * tC0 * (0.149f * Pow0(mr0, 3) + 1.57f * mr0 * Pow0(0.637f * mr0 + mb0 / 2, 2))
                + 2 * ma0 * tC0 * Pow0((mr0 + mb0 / 2), 2) + Pow0(mb0, 3) * tC0 / 6;
        strForm = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + b / 2)^2^] + 2 x a x tc x (mr + b / 2)^2^ + b^3^ x tc / 6.0 =";
        string[] strVar8 = { "mr", "tc", "a", "b" };
        float[] fVar8 = { mr0, tC0, ma0, mb0 };
        int[] iVar8 = { 2, 3, 2, 2 };
        string strAlternateForm8 = cm0.StrFormu(strForm, strVar8, fVar8, iVar8, 4);
        cm0.FormStr0(ref n3, str3, " Moment of inertia about weak axis: I@cy@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + b/2)^2^] + 2 a .t@c@ .(r + b/2)^2^ + b^3^ .t@c@ / 6.0 = "
                , strAlternateForm8, cm0.Format0(ICY0, 2), " in.^4^");

        float SCY0 = 2 * ICY0 / B010;
        strForm = " 2 x Icy / mBB  =";
        string[] strVar9 = { "Icy", "mBB" };
        float[] fVar9 = { ICY0, B010 };
        int[] iVar9 = { 2, 2 };
        string strAlternateForm9 = cm0.StrFormu(strForm, strVar9, fVar9, iVar9, 2);
        cm0.FormStr0(ref n3, str3, " Elastic Section Modulus about weak axis: S@cy@ = "
                    , " 2 I@cy@ / B' = ", strAlternateForm9, cm0.Format0(SCY0, 2), " in.^3^");

        float SC0 = 0;
        if (type < 2)
        {
            SC0 = SCX0;
            cm0.FormStr0(ref n3, str3, "chord strong axis connect to bracing");
            cm0.FormStr0(ref n3, str3, "S@c@ = S@cx@");
        }
        else
        {
            SC0 = SCY0;
            cm0.FormStr0(ref n3, str3, "chord weak axis connect to bracing");
            cm0.FormStr0(ref n3, str3, "S@c@ = S@cy@");
        }

        cm0.FormStr0(ref n3, str3, "-");

        // Argument order matters here. η, β and γ come from BRatio1, BRatio2 and BRatio3, FR is
        // the corner ratio, and Lb is BRatio0.
        USBracingChord(NfC0, MxfC0, NfB0, slopeAngle0, BRatio1, BRatio2, BRatio3, TypeX0, sRatioRT0, BRatio0,
                        Wrd, Hrd, tC0, AC0, SC0, FyC0, W1, H1, tB0, FyB0);

        USWeldBracing(slopeAngle0, NfB0, w0, FyW0, W1, H1, tB0, tC0);

        inHSSTYUR.text = cm0.Format0(Res1, 2).ToString();
        strReport0 = cm0.ReportString0(n3, str3);
        v0 = null;
        cm0 = null;
    }

    /// <summary>
    /// Chord capacity in US units (kips, in., ksi). It computes Qf from chord utilisation, then
    /// evaluates wall plastification Nr1, punching Nr2, side wall yielding Nr3, side wall shear Nr4
    /// and local yielding Nr5 on every call. It selects Nr from β and γ, and raises Res1 with |Nub|
    /// / Nr. The report lists all five values whether or not the β range uses them.
    /// </summary>
    private void USBracingChord(float Nuc, float Muc, float Nub, float Ang0, float Ata, float Beta, float Gama, int TypeX,
                                float FR, float Lb, float d0, float b0, float tc, float Ac, float Sc, float Fyc, float d1, float b1, float tb, float Fyb)
    {
        Commons cm0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "# Capacity of Truss Connection #");
        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, " *  Factor of Forces in Chord Member: Qf * ");

        string strForm;
        string[] strVar;
        float[] fVar;
        int[] iVar;
        string strAlternateForm;
        float Qf0;

        // Only a compressive chord force lowers Qf; a non-negative force sets it to 1.
        if (Nuc < 0)
        {
            cm0.FormStr0(ref n3, str3, " Chord in Compression ");
            // U adds the magnitude of the compressive Nuc to the positive Muc term, so both
            // raise U.
            float U0 = Mathf.Abs(Nuc) / (Ac * Fyc) + Muc / (Sc * Fyc);

            strForm = " | Nuc| / (Ac x Fyc) + Muc / (Sc x Fyc) =";
            strVar = new string[] { "Nuc", "Muc", "Fyc", "Ac", "Sc" };
            fVar = new float[] { Nuc, Muc, Fyc, Ac, Sc };
            iVar = new int[] { 1, 1, 1, 2, 2 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 5);
            cm0.FormStr0(ref n3, str3, " U = ", " | N@uc@| / (A@c@ . F@yc@) + M@uc@ / (S@c@. F@yc@)  = ", strAlternateForm,
                    cm0.Format0(U0, 2), " ,AISC K1-6");

            // Qf = 1.3 - 0.4 U / β is capped at 1. U 0.5 with β 0.8 gives 1.05, which is cut to
            // 1.0, while U 0.9 with β 0.5 gives 0.58.
            Qf0 = 1.3f - 0.4f * U0 / Beta;

            strForm = " 1.3 - 0.4 x UU / Beta =";
            strVar = new string[] { "UU", "Beta" };
            fVar = new float[] { U0, Beta };
            iVar = new int[] { 2, 2 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
            cm0.FormStr0(ref n3, str3, " Q@f@ = ", " 1.3 - 0.4 U/!b!  = ", strAlternateForm,
                    cm0.Format0(Qf0, 2), " , K1-16");

            if (Qf0 > 1f)
            {
                Qf0 = 1f;
                cm0.FormStr0(ref n3, str3, " Q@f@ <= 1.0,  then, Q@f@ = 1.0 ");
            }
        }
        else
        {
            cm0.FormStr0(ref n3, str3, " Chord in Tension, Q@f@ = 1.0 ");
            Qf0 = 1f;
        }


        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, " * Chord Wall Plastification * (!b!<= 0.85) ");

        // Nr1 uses β directly, with a leading factor of 1.0 and no 0.85 substitution, and is
        // evaluated even when β is above 0.85. Only the selection below decides whether it counts.
        float Nr1_0 = 1f * Fyc * tc * tc * (2f * Ata + 4f * Pow0(1f - Beta, 0.5f))
                * Qf0 / Mathf.Sin(Ang0 * Mathf.PI / 180f) / (1f - Beta);

        strForm = " 1.0 x Fyc  x tc^2^ x [2 x Ata + 4 x (1 - Beta)^0.5^] x Qf / [ sin(Ang0) x (1- Beta)] =";
        strVar = new string[] { "Fyc", "tc", "Beta", "Ang0", "Qf", "Ata" };
        fVar = new float[] { Fyc, tc, Beta, Ang0, Qf0, Ata };
        iVar = new int[] { 2, 3, 2, 1, 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 6);
        cm0.FormStr0(ref n3, str3, " N@r1@ = ", " !f!. F@yc@ .t@c@^2^ .[2!h! + 4(1 - !b!)^0.5^] . Q@f@ / [ sin(!j!) .(1- !b!)] = "
                , strAlternateForm, cm0.Format0(Nr1_0, 1), " kips, K2-7");

        cm0.FormStr0(ref n3, str3, " * Punching Shear * ( 0.85 < !b! <= 1 - 1/!g!@c@) ");

        // βeop = 5β/γ, capped at β: β 0.9 with γ 12.5 gives 0.36.
        float be0 = 5f * Beta / Gama;
        strForm = " 5 x Beta / Gama =";
        strVar = new string[] { "Beta", "Gama" };
        fVar = new float[] { Beta, Gama };
        iVar = new int[] { 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " !b!@eop@ = ", " 5 !b! / !g!@c@ = "
                , strAlternateForm, cm0.Format0(be0, 2), " , K2-25");

        if (be0 > Beta)
        {
            be0 = Beta;
            cm0.FormStr0(ref n3, str3, " !b!@eop@ <= !b!,  then, !b!@eop@ = !b! ");
        }

        // K2-8
        float Nr2_0 = 0.57f * Fyc * tc * b0 * (2f * Ata + 2f * be0) / Mathf.Sin(Ang0 * Mathf.PI / 180f);
        // The formula text spells the 0.57 factor used above as 0.95 × 0.6.
        strForm = " 0.95 x 0.6 x Fyc x tc x b0 x [2 x Ata + 2 x beop] / sin(Ang0) =";
        strVar = new string[] { "Fyc", "tc", "Ata", "Ang0", "beop", "b0" };
        fVar = new float[] { Fyc, tc, Ata, Ang0, be0, b0 };
        iVar = new int[] { 2, 3, 2, 1, 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 6);
        cm0.FormStr0(ref n3, str3, " N@r2@ = ", " !f! (0.6) F@yc@ . t@c@ . b@0@ [2!h! + 2 !b!@eop@] / sin(!j!) = "
                , strAlternateForm, cm0.Format0(Nr2_0, 1), " kips, K2-8");


        cm0.FormStr0(ref n3, str3, " * Chord Side WAll Failure * (!b! = 1.0) ");

        // The bearing length in Nr3 is Lb + 5 FR tc, where FR is the corner ratio passed in from
        // HTYAISC.
        float Nr3_0 = 2f * Fyc * tc * (Lb + 5f * FR * tc) / Mathf.Sin(Ang0 * Mathf.PI / 180f);
        strForm = " 1 x 2 x Fyc  x tc x [Lb + 5 x FR x tc] / sin(Ang0) =";
        strVar = new string[] { "Fyc", "tc", "Lb", "Ang0", "FR" };
        fVar = new float[] { Fyc, tc, Lb, Ang0, FR };
        iVar = new int[] { 2, 3, 2, 1, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 5);
        cm0.FormStr0(ref n3, str3, " N@r3@ = ", " !f! 2 F@yc@ .t@c@ .[L@b@ + 5 !f!@r@. t@c@] / sin(!j!) = "
                , strAlternateForm, cm0.Format0(Nr3_0, 1), " kips, K2-9");

        float E = 29000;
        float Nr4_0 = 0f;

        // X connections use the factor 43.2 (0.9 × 48 in the formula text) with tc³, and T and Y
        // connections use 1.2 (0.75 × 1.6) with the Lb term. Both scale with √(E Fyc) and Qf.
        if (TypeX > 0)
        {
            cm0.FormStr0(ref n3, str3, " * Chord Side WAll Shear Failure *  (X Connection and !b! = 1) ");

            Nr4_0 = 43.2f * tc * tc * tc * Pow0((E * Fyc), 0.5f) * Qf0 / (d0 - 3f * tc) / Mathf.Sin(Ang0 * Mathf.PI / 180f);
            strForm = " 0.9 x 48 x tc^3^ x (29,000 x Fyc)^0.5^ x Qf / [(d0 - 3 x tc) x sin(Ang0)] =";
            strVar = new string[] { "Fyc", "tc", "d0", "Ang0", "Qf" };
            fVar = new float[] { Fyc, tc, d0, Ang0, Qf0 };
            iVar = new int[] { 2, 3, 2, 1, 2 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 5);
            cm0.FormStr0(ref n3, str3, " N@r4@ = ", " !f! (48) tc^3^. (E . F@yc@)^0.5^ . Q@f@ / [(d@0@ - 3 t@c@) sin(!j!)] = "
                    , strAlternateForm, cm0.Format0(Nr4_0, 1), " kips, K2-11");

        }
        else
        {
            cm0.FormStr0(ref n3, str3, " * Chord Side WAll Shear Failure *  (T Y Connection and !b! = 1) ");

            Nr4_0 = 1.2f * tc * tc * (1f + 3f * Lb / (d0 - 3f * tc)) * Pow0(E * Fyc, 0.5f) * Qf0 / Mathf.Sin(Ang0 * Mathf.PI / 180f);
            strForm = " 0.75 x 1.6 x tc^2^ x [1 + 3 x Lb / (d0 - 3 x tc)] x (29,000 x Fyc)^0.5^ x Qf / sin(Ang0) =";
            strVar = new string[] { "Fyc", "tc", "Lb", "Ang0", "Qf", "d0" };
            fVar = new float[] { Fyc, tc, Lb, Ang0, Qf0, d0 };
            iVar = new int[] { 2, 3, 2, 1, 2, 2 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 6);
            cm0.FormStr0(ref n3, str3, " N@r4@ = ", " !f! (1.6) tc^2^. [1 + 3 L@b@ /(d@0@ - 3 t@c@)] (E . F@yc@)^0.5^ . Q@f@ / sin(!j!) = "
                    , strAlternateForm, cm0.Format0(Nr4_0, 1), " kips, K2-10");
        }

        cm0.FormStr0(ref n3, str3, " * Local Yielding Due to Uneven Load Distribution *  (!b! > 0.85) ");

        // beoi is the same capped effective width as be in the SI run, here in inches.
        float be = 10f / (b0 / tc) * (Fyc * tc) / (Fyb * tb) * b1;
        strForm = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb x tb) x b1 =";
        strVar = new string[] { "b0", "tc", "tb", "b1", "Fyc", "Fyb" };
        fVar = new float[] { b0, tc, tb, b1, Fyc, Fyb };
        iVar = new int[] { 2, 3, 3, 2, 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 6);
        cm0.FormStr0(ref n3, str3, " b@eoi@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb@ .t@b@) .b@1@ = "
                , strAlternateForm, cm0.Format0(be, 2), " in.,K2-13");

        if (be > b1)
        {
            be = b1;
            cm0.FormStr0(ref n3, str3, " b@eoi@ <= b@1@,  then, b@eoi@ = b@1@ ");
        }

        // Nr5 = 0.95 Fyb tb (2 d1 - 4 tb + 2 beoi).
        float Nr5_0 = 0.95f * Fyb * tb * (2f * d1 - 4f * tb + 2f * be);
        strForm = " 0.95 x Fyb x tb x [2 x d1 - 4 x tb + 2 x beoi] =";
        strVar = new string[] { "Fyb", "tb", "d1", "beoi" };
        fVar = new float[] { Fyb, tb, d1, be };
        iVar = new int[] { 2, 3, 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 4);
        cm0.FormStr0(ref n3, str3, "   N@r5@ = ", " !f!. F@yb@. t@b@ .[2 d@1@ - 4 t@b@ + 2 b@eoi@] = "
                , strAlternateForm, cm0.Format0(Nr5_0, 1), " kips, K2-12");

        float Nr0;
        // Nr by β: up to 0.85 Nr1 alone; from 1 upward the minimum of Nr3, Nr4 and Nr5; up to 1 -
        // 1/γ the minimum of Nr2 and Nr5; above that band but below 1 Nr5 alone. With γ 12.5, β
        // 0.9 uses Nr2 and Nr5, and β 0.95 uses Nr5 alone.
        if (Beta <= 0.85f)
        {
            Nr0 = Nr1_0;
            cm0.FormStr0(ref n3, str3, " N@r@ = ", " N@r1@ = ", cm0.Format0(Nr0, 1), " kips");
        }
        else if (Beta >= 1f)
        {
            Nr0 = Nr3_0;
            if (Nr0 > Nr4_0) Nr0 = Nr4_0;
            if (Nr0 > Nr5_0) Nr0 = Nr5_0;
            strForm = " Min.[Nr3, Nr4, Nr5] =";
            strVar = new string[] { "Nr3", "Nr4", "Nr5" };
            fVar = new float[] { Nr3_0, Nr4_0, Nr5_0 };
            iVar = new int[] { 1, 1, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 3);
            cm0.FormStr0(ref n3, str3, " N@r@ = ", " Min.[N@r3@, N@r4@, N@r5@] = "
                    , strAlternateForm, cm0.Format0(Nr0, 1), " kips");
        }
        else if (Beta <= 1f - 1f / Gama)
        {
            Nr0 = Nr2_0;
            if (Nr0 > Nr5_0) Nr0 = Nr5_0;
            strForm = " Min.[Nr2, Nr5] =";
            strVar = new string[] { "Nr2", "Nr5" };
            fVar = new float[] { Nr2_0, Nr5_0 };
            iVar = new int[] { 1, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
            cm0.FormStr0(ref n3, str3, " N@r@ = ", " Min.[N@r2@,  N@r5@] = "
                    , strAlternateForm, cm0.Format0(Nr0, 1), " kips");
        }
        else
        {
            Nr0 = Nr5_0;
            cm0.FormStr0(ref n3, str3, " N@r@ = ", " N@r5@ = ", cm0.Format0(Nr0, 1), " kips");
        }

        // Same absolute-value ratio as the SI run; Res1 changes only when this ratio is larger.
        float URatio0 = Mathf.Abs(Nub) / Nr0;
        strForm = "|Nub| / Nr =";
        strVar = new string[] { "Nub", "Nr" };
        fVar = new float[] { Nub, Nr0 };
        iVar = new int[] { 1, 1 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " |N@ub@| / N@r@ = "
                , strAlternateForm, cm0.Format0(URatio0, 2));

        if (URatio0 > Res1)
        {
            Res1 = URatio0;
        }
        cm0 = null;
    }

    /// <summary>
    /// US weld check following WeldBracing. The effective length is in inches and R0 in kips/in. It
    /// uses the 0.75 and 0.6 factors, Fexx taken from the weld material's converted yield value,
    /// and a fixed 65 ksi for the base-metal terms.
    /// </summary>
    private void USWeldBracing(float Ang0, float Nub, float w0, float Fexx, float d1, float b1, float tb, float tc)
    {
        Commons cm0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        cm0.FormStr0(ref n3, str3, "-");
        cm0.FormStr0(ref n3, str3, "# Weld Capacity between HSS Web Bracing and HSS Chord #");
        cm0.FormStr0(ref n3, str3, "-");
        float Lw0;
        float Nw0;
        string strForm;
        string[] strVar;
        float[] fVar;
        int[] iVar;
        string strAlternateForm;
        if (Ang0 <= 50.0f)
        {
            Lw0 = (2f * d1 / Mathf.Sin(Ang0 * Mathf.PI / 180f) + b1);
            strForm = " 2 x d1 / sin(Ang0) + b1 =";
            strVar = new string[] { "d1", "b1", "Ang0" };
            fVar = new float[] { d1, b1, Ang0 };
            iVar = new int[] { 2, 2, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 3);
            cm0.FormStr0(ref n3, str3, " effective weld length (!j! <= 50) : L@w@ = "
                    , " 2 d@1@ / sin(!j!) + b@1@ = ", strAlternateForm
                        , cm0.Format0(Lw0, 2), " in.");
        }
        else if (Ang0 >= 60.0f)
        {
            Lw0 = (2f * d1 / Mathf.Sin(Ang0 * Mathf.PI / 180));
            strForm = " 2 x d1 / sin(Ang0) =";
            strVar = new string[] { "d1", "Ang0" };
            fVar = new float[] { d1, Ang0 };
            iVar = new int[] { 2, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
            cm0.FormStr0(ref n3, str3, " effective weld length (!j! >= 60): L@w@ = "
                        , " 2 d@1@ / sin(!j!) = ", strAlternateForm, cm0.Format0(Lw0, 2), " in.");
        }
        else
        {
            Lw0 = (2f * d1 / Mathf.Sin(Ang0 * Mathf.PI / 180f) + b1 - b1
                    * (Ang0 - 50f) / (60f - 50f));
            strForm = " 2 x d1 / sin(Ang0) + b1 - b1 x (Ang0 - 50) / 10 =";
            strVar = new string[] { "d1", "b1", "Ang0" };
            fVar = new float[] { d1, b1, Ang0 };
            iVar = new int[] { 2, 2, 1 };
            strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 3);
            cm0.FormStr0(ref n3, str3, " effective weld length (50 <= !j! <= 60): L@w@ = "
                        , " 2 d@1@ / sin(!j!) + b@1@ - b@1@ (!j! - 50) / (60 - 50) = "
                        , strAlternateForm, cm0.Format0(Lw0, 2), " in.");
        }

        // 112.5 kips over 16 in. gives 7.03 kips/in.
        Nw0 = Mathf.Abs(Nub) / Lw0;
        string strForm1 = " |Nub| / Lw =";
        string[] strVar1 = { "Nub", "Lw" };
        float[] fVar1 = { Nub, Lw0 };
        int[] iVar1 = { 1, 2 };
        string strAlternateForm1 = cm0.StrFormu(strForm1, strVar1, fVar1, iVar1, 2);
        cm0.FormStr0(ref n3, str3, " R@0@ = "
            , " |N@ub@| / L@w@ = ", strAlternateForm1, cm0.Format0(Nw0, 2), " kips/in.");

        // Throat 0.707 w0: w0 0.25 in. with Fexx 70 gives 0.45 × 0.177 × 70 = 5.57 kips/in.
        float Vr10 = 0.75f * 0.6f * (0.707f * w0) * Fexx;
        strForm = " 0.75 x 0.6 x (0.707 x w0) x Fexx =";
        strVar = new string[] { "Fexx", "w0" };
        fVar = new float[] { Fexx, w0 };
        iVar = new int[] { 1, 3 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " V@c1@ = ", " !f! (0.6) (0.707 w@0@). F@Exx@  = "
                    , strAlternateForm, cm0.Format0(Vr10, 2), " kips/in., *J2-4, J2-5*");

        float Vr20 = 0.75f * 0.6f * w0 * 65f;
        strForm = " 0.75 x 0.6 x w0 x 65 =";
        strVar = new string[] { "w0" };
        fVar = new float[] { w0 };
        iVar = new int[] { 3 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 1);
        cm0.FormStr0(ref n3, str3, " V@c2@ = ", " !f! (0.6) w@0@. F@u@  = "
                    , strAlternateForm, cm0.Format0(Vr20, 2), " kips/in., *J2-2*");

        float Vr30 = 0.75f * 0.6f * tb * 65f;
        strForm = " 0.75 x 0.6 x tb x 65 =";
        strVar = new string[] { "tb" };
        fVar = new float[] { tb };
        iVar = new int[] { 3 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 1);
        cm0.FormStr0(ref n3, str3, " V@c3@ = ", " !f! (0.6) t@b@. F@u@  = "
                    , strAlternateForm, cm0.Format0(Vr30, 2), " kips/in., *J2-2*");

        float Vr40 = 0.75f * 0.6f * tc * 65f;
        strForm = " 0.75 x 0.6 x tc x 65 =";
        strVar = new string[] { "tc" };
        fVar = new float[] { tc };
        iVar = new int[] { 3 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 1);
        cm0.FormStr0(ref n3, str3, " V@c4@ = ", " !f! (0.6) t@c@. F@u@  = "
                    , strAlternateForm, cm0.Format0(Vr40, 2), " kips/in., *J2-2*");

        // The smallest of the four capacities is the Vc used in R0 / Vc.
        float Vr0 = Vr10;
        if (Vr20 < Vr0) Vr0 = Vr20;
        if (Vr30 < Vr0) Vr0 = Vr30;
        if (Vr40 < Vr0) Vr0 = Vr40;

        strForm = " Min. [ Vc1,  Vc2, Vc3, Vc4 ] = ";
        strVar = new string[] { "Vc1", "Vc2", "Vc3", "Vc4" };
        fVar = new float[] { Vr10, Vr20, Vr30, Vr40 };
        iVar = new int[] { 2, 2, 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 4);
        cm0.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@, V@c2@, V@c3@, V@c4@ ] = "
                , strAlternateForm, cm0.Format0(Vr0, 2), " kips/in.");

        cm0.FormStr0(ref n3, str3, "-");

        float URatio0 = Nw0 / Vr0;
        strForm = " R0 / Vc =";
        strVar = new string[] { "R0", "Vc" };
        fVar = new float[] { Nw0, Vr0 };
        iVar = new int[] { 2, 2 };
        strAlternateForm = cm0.StrFormu(strForm, strVar, fVar, iVar, 2);
        cm0.FormStr0(ref n3, str3, " R@0@ / V@c@ = "
                , strAlternateForm, cm0.Format0(URatio0, 2));

        if (URatio0 > Res1)
        {
            Res1 = URatio0;
        }
        cm0 = null;
    }

    /// <summary>
    /// Hands the last stored report to Commons.HTMLReport and points the user to the output file.
    /// If no design run has completed since the last Apply, strReport0 is empty.
    /// </summary>
    public void HTYReport()
    {
        Commons cm0 = GameObject.Find("Main Camera").GetComponent<Commons>();
        cm0.HTMLReport(strReport0);
        GameObject.Find("Main Camera").GetComponent<View>().message0.text = "review report file (Structur3D_Data_Report.html) in project folder ";

        cm0 = null;
    }

    /// <summary>
    /// Returns 1 when any member other than bracing mid1 and chord mid2 uses the bracing's
    /// connected joint, and 0 otherwise. End code 2 selects the right joint, and any other value
    /// the left one. With a second bracing sharing that joint the result is 1, and the design uses
    /// the X-connection formulas.
    /// </summary>
    private int CheckTypeX(int mid1, int mid2, int end0)
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        int tem0 = 0;
        
        int mIndex1 = v0.MemID.IndexOf(mid1);

        // LJoint and RJoint values are compared directly across members, so a match means two
        // members share the same stored joint.
        int jIndex0 = v0.LJoint[mIndex1];
        if (end0 == 2)
        {
            jIndex0 = v0.RJoint[mIndex1];
        }
            
        if(v0.NMembers > 0)
        {
            for(int i = 0; i < v0.NMembers; i++)
            {
                // The first extra member found ends the scan, and a model with no members returns
                // 0.
                if (v0.LJoint[i] == jIndex0 || v0.RJoint[i] == jIndex0)
                {
                    if(v0.MemID[i] != mid1 && v0.MemID[i] != mid2)
                    {
                        tem0 = 1;
                        v0 = null;
                        return tem0;
                    }
                }
            }
        }
        v0 = null;
        return tem0;
    }
}
