/*
 * Turns pipe-stress files into joints, members and joint loads on the View component of "Main
 * Camera", and writes that model out as a CSV file for one of three structural targets. The
 * readers fill parallel lists of pipe points, members and restraint rows, each group with its own
 * count field. GetPipeBLC and GetPipeSupport then find the distinct load cases and the supported
 * points. ImportToStructure3D converts units and north orientation, reuses or creates joints, adds
 * a shoe member under each support, and turns the largest restraint forces into joint loads.
 * Button visibility enforces the order: input, element file on the second route, result, import,
 * export.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Only the six panels are looked up at runtime, in Start; every other UI field is used as set on
/// the component. Dropdown values are used as bare indices throughout. For listPipeLenUnit the
/// SetUnitXYZ labels give 0 m, 1 mm, 2 ft, 3 in. listNAutoPIPE and listNRISA hold the north
/// direction of the source and the target model, which GetNorth prints as 0 X+, 1 X-, 2 Z+ and 3
/// Z-.
/// </summary>
public class ImportPipe : MonoBehaviour {
    public Button bnPipeInput;
    public Button bnPipeResult;
    public Button bnPipeImport;
    public Button bnAssoBLC;
    public Button bnPipeForce;
    public Button bnPipeExport;
    public Button bnPipeElement;
    public Button bnPipePoint;
    public Button bnPipeSegment;
    public Text txtToSoftware;
    public Text txt3DBLC;
    public Text txtNRISA;
    public Text txtPipeOrigin;
    public InputField inPipeJmax;
    public InputField inPipeMmax;
    public Text txtPipeJmax;
    public Text txtPipeMmax;
    public Dropdown listPipeSoftware;
    public Dropdown listPipeLenUnit;
    public Dropdown listPipeForceUnit;
    public Dropdown listPipeDiaUnit;
    public Dropdown listNAutoPIPE;
    public Dropdown listNRISA;
    public Dropdown list3DBLC;
    public Dropdown listExRISA;
    public InputField inPipeDx;
    public InputField inPipeDy;
    public InputField inPipeDz;
    public InputField inPipeShoe;
    public Text txtmPipeShoe;
    public Text txtmDx;
    public Text txtmDy;
    public Text txtmDz;
    public Text txtMessage;

    public GameObject pipePanel;
    public GameObject pipeBLCPanel;
    public GameObject pipePointPanel;
    public GameObject pipeSegmentPanel;
    public GameObject pipeRestraintPanel;
    public GameObject pipeForcePanel;

    /// <summary>
    /// Five parallel lists indexed together, with NPipePoints as their count. The readers add each
    /// tag once, with the coordinates of its first appearance. PipeJoint is filled only by
    /// ImportToStructure3D and holds the View joint id of each point in the same order.
    /// </summary>
    public int NPipePoints;
    public List<float> PipePointX = new List<float>();
    public List<float> PipePointY = new List<float>();
    public List<float> PipePointZ = new List<float>();
    public List<string> PipePointTag = new List<string>();
    public List<int> PipeJoint = new List<int>();

    /// <summary>
    /// Member ends are stored as point tags, not indices, and are resolved to joints by
    /// FindJointofPipePoint during import. PipeMemberDia stays in the file's diameter unit until
    /// ImportToStructure3D multiplies it by fDia.
    /// </summary>
    public int NPipeMembers;
    public List<string> PipeMemberP1 = new List<string>();
    public List<string> PipeMemberP2 = new List<string>();
    public List<float> PipeMemberDia = new List<float>();

    /// <summary>
    /// One entry per restraint-file row, across six parallel lists counted by NPipeRestraints.
    /// PipeResFy holds the file's FY with its sign flipped. Point tags come from the file's tag
    /// column as read, so GetPipeSupport can only match those that equal a pipe point tag.
    /// </summary>
    public int NPipeRestraints;
    public List<int> PipeResBLC = new List<int>();
    public List<string> PipeResBLCTag = new List<string>();
    public List<string> PipeResPointTag = new List<string>();
    public List<float> PipeResFx = new List<float>();
    public List<float> PipeResFy = new List<float>();
    public List<float> PipeResFz = new List<float>();

    /// <summary>
    /// Distinct load-case numbers in the order first seen among the restraint rows. Each is paired
    /// with the case name from the first row that carried that number.
    /// </summary>
    public int NPipeBLCs;
    public List<int> PipeBLC = new List<int>();
    public List<string> PipeBLCTag = new List<string>();

    /// <summary>
    /// SupportJoint is appended by ImportToStructure3D, once for each entry of PipeSupportTag and
    /// in the same order, so index ii of both lists refers to the same support.
    /// </summary>
    public int NPipeSupports;
    public List<string> PipeSupportTag = new List<string>();
    public List<int> SupportJoint = new List<int>();

    /// <summary>
    /// Entry ii maps the inclusive range PipeAssignedBLC1[ii]..PipeAssignedBLC2[ii] of pipe
    /// load-case numbers to structural load case BLC3D[ii], a 1-based index into View.BLCTag. Only
    /// the first NPipeAssignedBLCs entries are read, and the arrays hold 150, so that is the most
    /// assignments there can be.
    /// </summary>
    public int NPipeAssignedBLCs;
    public int[] PipeAssignedBLC1 = new int[150];
    public int[] PipeAssignedBLC2 = new int[150];
    public int[] BLC3D = new int[150];

    /// <summary>
    /// PipeUnit0 sets these. fLeng is 1000, 1, 304.8 or 25.4 for m, mm, ft and in., so coordinates
    /// become millimetres, the unit the exports divide by 1000 for metres. fDia uses the same four
    /// factors. fForce scales forces to the unit the exports label kN. Dx, Dy and Dz stay in the
    /// pipe length unit. hShoe is in millimetres once PipeUnit0 has run.
    /// </summary>
    public float fLeng;
    public float fDia;
    public float fForce;
    public float Dx;
    public float Dy;
    public float Dz;
    public float hShoe;

    // Use this for initialization
    void Start () {
        // GameObject.Find only returns active objects, so each panel must be active when the scene
        // loads. Each one is hidden and placed at a fixed screen position right after it is found.
        pipePanel = GameObject.Find("PipePanel");
        pipePanel.SetActive(false);
        pipePanel.transform.position = new Vector2(380f, 380f);

        pipeBLCPanel = GameObject.Find("PipeBLCPanel");
        pipeBLCPanel.SetActive(false);
        pipeBLCPanel.transform.position = new Vector2(380f, 380f);

        pipePointPanel = GameObject.Find("PipePointPanel");
        pipePointPanel.SetActive(false);
        pipePointPanel.transform.position = new Vector2(350f, 380f);

        pipeSegmentPanel = GameObject.Find("PipeSegmentPanel");
        pipeSegmentPanel.SetActive(false);
        pipeSegmentPanel.transform.position = new Vector2(320f, 380f);

        pipeRestraintPanel = GameObject.Find("PipeRestraintPanel");
        pipeRestraintPanel.SetActive(false);
        pipeRestraintPanel.transform.position = new Vector2(380f, 300f);

        pipeForcePanel = GameObject.Find("PipeForcePanel");
        pipeForcePanel.SetActive(false);
        pipeForcePanel.transform.position = new Vector2(350f, 350f);

        // Defaults shown on first load: zero origin offset, a 0.15 shoe height (matching the metre
        // default of ckPipeShoe), and 100 as the joint and member number offsets used by the
        // exports.
        inPipeDx.text = "0.0";
        inPipeDy.text = "0.0";
        inPipeDz.text = "0.0";
        inPipeShoe.text = "0.15";
        inPipeJmax.text = "100";
        inPipeMmax.text = "100";

        // SetButtons leaves only the input button shown, which starts the read sequence.
        // ClearPipes empties every pipe list. The two Set...Software calls fill labels and the
        // listNRISA options from the current dropdown values.
        SetButtons();
        ClearPipes();
        SetStructuralSoftware();
        SetStressSoftware();
        NPipeAssignedBLCs = 0;
        System.Array.Clear(PipeAssignedBLC1, 0, PipeAssignedBLC1.Length);
        System.Array.Clear(PipeAssignedBLC2, 0, PipeAssignedBLC2.Length);
        System.Array.Clear(BLC3D, 0, BLC3D.Length);
    }
    /// <summary>
    /// With listPipeSoftware at 0, one input file carries both points and members, followed by one
    /// result file. Any other value reads nodes first, then a separate element file, then an output
    /// file. The labels change to name the step each button starts.
    /// </summary>
    public void SetStressSoftware()
    {
        if (listPipeSoftware.value == 0) 
        {
            bnPipeInput.GetComponentInChildren<Text>().text = "Read Input File";
            bnPipeResult.GetComponentInChildren<Text>().text = "Read Result File";
            bnPipePoint.GetComponentInChildren<Text>().text = "Point";
            bnPipeSegment.GetComponentInChildren<Text>().text = "Segment";
        }
        else
        {
            bnPipeInput.GetComponentInChildren<Text>().text = "Read Node File";
            bnPipeResult.GetComponentInChildren<Text>().text = "Read Output File";
            bnPipePoint.GetComponentInChildren<Text>().text = "Node";
            bnPipeSegment.GetComponentInChildren<Text>().text = "Element";
        }
    }

    /// <summary>
    /// Rebuilds the listNRISA options for the target chosen in listExRISA. ImportToStructure3D uses
    /// the index alone: 0 and 1 are opposite directions on one horizontal axis, and 2 and 3 are
    /// opposite on the other. For the third target, indices 2 and 3 are labelled Y- and Y+, and
    /// GetNorth prints them the same way.
    /// </summary>
    public void SetStructuralSoftware()
    {
        string[] s1 = new string[4];
        listNRISA.ClearOptions();
        if (listExRISA.value == 0) 
        {
            txtToSoftware.text = "RISA 3D";
            txtNRISA.text = "North of RISA3D:";
            txtPipeOrigin.text = "Difference from AutoPIPE/Caesar to RISA3D for the Pipe Origin:";
            s1[0] = "X+";
            s1[1] = "X-";
            s1[2] = "Z+";
            s1[3] = "Z-";
            List<string> tempList1 = new List<string>(s1);
            listNRISA.AddOptions(tempList1);
        }
        else if (listExRISA.value == 1) 
        {
            txtToSoftware.text = "STAAD Pro";
            txtNRISA.text = "North of STAAD Pro:";
            txtPipeOrigin.text = "Difference from AutoPIPE/Caesar to STAAD Pro for the Pipe Origin:";
            s1[0] = "X+";
            s1[1] = "X-";
            s1[2] = "Z+";
            s1[3] = "Z-";
            List<string> tempList1 = new List<string>(s1);
            listNRISA.AddOptions(tempList1);
        }
        else 
        {
            txtToSoftware.text = "SFRAME 3D";
            txtNRISA.text = "North of SFRAME:";
            txtPipeOrigin.text = "Difference from AutoPIPE/Caesar to SFRAME3D for the Pipe Origin:";
            s1[0] = "X+";
            s1[1] = "X-";
            s1[2] = "Y-";
            s1[3] = "Y+";
            List<string> tempList1 = new List<string>(s1);
            listNRISA.AddOptions(tempList1);
        }
        s1 = null;
    }

    /// <summary>
    /// Starts a new read sequence. The load-case assignments in PipeAssignedBLC1, PipeAssignedBLC2
    /// and BLC3D are kept, and ImportToStructure3D refuses to run while either end of any of them
    /// is missing from the new PipeBLC.
    /// </summary>
    public void NewPipe()
    {
        ClearPipes();
        SetButtons();
        txtMessage.text = "";
    }

    /// <summary>
    /// Puts the UI back to the first step. Only the input button is shown, the unit and north
    /// dropdowns can be edited, and the number-offset and export controls stay hidden until
    /// ImportToStructure3D shows them.
    /// </summary>
    public void SetButtons()
    {
        bnPipeInput.gameObject.SetActive(true);
        bnPipeResult.gameObject.SetActive(false);
        bnPipeImport.gameObject.SetActive(false);
        bnPipeForce.gameObject.SetActive(false);
        bnPipeExport.gameObject.SetActive(false);
        bnPipeElement.gameObject.SetActive(false);
        list3DBLC.gameObject.SetActive(false);
        txt3DBLC.gameObject.SetActive(false);
        inPipeJmax.gameObject.SetActive(false);
        inPipeMmax.gameObject.SetActive(false);
        txtPipeJmax.gameObject.SetActive(false);
        txtPipeMmax.gameObject.SetActive(false);
        txtToSoftware.gameObject.SetActive(false);
        listNRISA.gameObject.SetActive(true);
        listNAutoPIPE.gameObject.SetActive(true);
        listExRISA.gameObject.SetActive(true);
    }

    /// <summary>
    /// Clears every list and count that the readers and ImportToStructure3D append to, including
    /// PipeJoint and SupportJoint. The load-case assignment arrays are left as they are. Joints and
    /// members already added to the View are not removed.
    /// </summary>
    void ClearPipes()
    {
        NPipePoints = 0;
        PipePointX.Clear();
        PipePointY.Clear();
        PipePointZ.Clear();
        PipePointTag.Clear();
        PipeJoint.Clear();
        NPipeMembers = 0;
        PipeMemberP1.Clear();
        PipeMemberP2.Clear();
        PipeMemberDia.Clear();
        NPipeRestraints = 0;
        PipeResBLC.Clear();
        PipeResBLCTag.Clear();
        PipeResPointTag.Clear();
        PipeResFx.Clear();
        PipeResFy.Clear();
        PipeResFz.Clear();
        NPipeBLCs = 0;
        PipeBLC.Clear();
        PipeBLCTag.Clear();
        NPipeSupports = 0;
        PipeSupportTag.Clear();
        SupportJoint.Clear();
    }

    /// <summary>
    /// Only the unit labels and hShoe change here. hShoe is parsed in the pipe length unit, and if
    /// parsing fails it becomes 0. PipeUnit0 parses it again and scales it to millimetres before
    /// any import, so this value is not the one used for support joints.
    /// </summary>
    public void SetUnitXYZ()
    {
        float.TryParse(inPipeShoe.text.ToString(), out hShoe);
        if (listPipeLenUnit.value == 0) 
        {
            txtmPipeShoe.text = "m";
            txtmDx.text = "m";
            txtmDy.text = "m";
            txtmDz.text = "m";
        }
        else if (listPipeLenUnit.value == 1) 
        {
            txtmPipeShoe.text = "mm";
            txtmDx.text = "mm";
            txtmDy.text = "mm";
            txtmDz.text = "mm";
        }
        else if (listPipeLenUnit.value == 2) 
        {
            txtmPipeShoe.text = "ft";
            txtmDx.text = "ft";
            txtmDy.text = "ft";
            txtmDz.text = "ft";
        }
        else 
        {
            txtmPipeShoe.text = "in.";
            txtmDx.text = "in.";
            txtmDy.text = "in.";
            txtmDz.text = "in.";
        }
    }

    public void PipePanelDrag () {
        // The panel follows the mouse only while the View component's listPan is 2. In any other
        // mode the drag is ignored.
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2) 
        {
            pipePanel.transform.position = Input.mousePosition;
        }
    }

    public void clickPipePanel()
    {
        if (!pipePanel.activeSelf)
        {
            pipePanel.SetActive(true);
        }
        else
        {
            pipePanel.SetActive(false);
        }
    }

    /// <summary>
    /// Each coordinate check resets a non-numeric entry to "0" and leaves a message. A numeric
    /// entry passes unchanged, whatever its sign, because Dx, Dy and Dz are signed offsets.
    /// </summary>
    public void ckPipeDx()
    {
        float temp1;
        if (!float.TryParse(inPipeDx.text.ToString(), out temp1))
        {
            txtMessage.text = " input for Dx is not acceptable ";
            inPipeDx.text = "0";
        }
    }
    public void ckPipeDy()
    {
        float temp1;
        if (!float.TryParse(inPipeDy.text.ToString(), out temp1))
        {
            txtMessage.text = " input for Dy is not acceptable ";
            inPipeDy.text = "0";
        }
    }
    public void ckPipeDz()
    {
        float temp1;
        if (!float.TryParse(inPipeDz.text.ToString(), out temp1))
        {
            txtMessage.text = " input for Dz is not acceptable ";
            inPipeDz.text = "0";
        }
    }
    /// <summary>
    /// A missing or non-positive shoe height is replaced by 150 mm, or 6 in. for a foot or inch pipe
    /// length unit, written in that unit.
    /// Zero is rejected, because the shoe joint would then sit directly on the pipe wall.
    /// </summary>
    public void ckPipeShoe()
    {
        // Unlike the coordinate checks, a bad shoe height also opens the View component's
        // AlertPanel. The default written back depends on listPipeLenUnit at the moment of the
        // check.
        View cs01 = GameObject.Find("Main Camera").GetComponent<View>() as View;
        float temp1 = 0;
        if (!float.TryParse(inPipeShoe.text.ToString(), out temp1))
        {
            txtMessage.text = " input for height of shoe is not acceptable ";
            cs01.AlertPanel.SetActive(true);
            if (listPipeLenUnit.value == 0) 
            {
                inPipeShoe.text = "0.15";
            }
            else if (listPipeLenUnit.value == 1) 
            {
                inPipeShoe.text = "150";
            }
            else if (listPipeLenUnit.value == 2) 
            {
                inPipeShoe.text = "0.5";
            }
            else 
            {
                inPipeShoe.text = "6";
            }
        }
        else if (temp1 <= 0f)
        {
            txtMessage.text = " input for height of shoe is not acceptable ";
            cs01.AlertPanel.SetActive(true);
            if (listPipeLenUnit.value == 0) 
            {
                inPipeShoe.text = "0.15";
            }
            else if (listPipeLenUnit.value == 1) 
            {
                inPipeShoe.text = "150";
            }
            else if (listPipeLenUnit.value == 2) 
            {
                inPipeShoe.text = "0.5";
            }
            else 
            {
                inPipeShoe.text = "6";
            }
        }
        cs01 = null;
    }

    public void ckJmax()
    {
        int temp1 = 0;
        // Zero and positive integers pass. The exports add this number to every joint id, so with
        // 100 joint 7 is written as 107, and both fields go through int.Parse there.
        if (!int.TryParse(inPipeJmax.text.ToString(), out temp1))
        {
            txtMessage.text = "max joint tag number of current structure software is not acceptable ";
            inPipeJmax.text = "100";
        }
        else if (temp1 < 0)
        {
            txtMessage.text = "max joint tag number of current structure software is not acceptable ";
            inPipeJmax.text = "100";
        }
    }
    public void ckMmax()
    {
        // Same rule as ckJmax, for the offset the exports add to member ids. A value of 100 writes
        // member 3 as 103.
        int temp1 = 0;
        if (!int.TryParse(inPipeMmax.text.ToString(), out temp1))
        {
            txtMessage.text = "max member tag number of current structure software is not acceptable ";
            inPipeMmax.text = "100";
        }
        else if (temp1 < 0)
        {
            txtMessage.text = "max member tag number of current structure software is not acceptable ";
            inPipeMmax.text = "100";
        }
    }

    public void ReadPipeElement()
    {
        // Only the second stress-software route has a separate element file. With value 0,
        // ReadPipePoint8 already reads the members from the point file.
        if (listPipeSoftware.value == 0) 
        {
            txtMessage.text = "not applicable";
            return;
        }
        FileExp cs01 = GameObject.Find("Main Camera").GetComponent<FileExp>() as FileExp;
        // FileExp receives the action type, the extension filter and the intFileApply code, here
        // 5, before its panel opens. Each read step sets its own code.
        cs01.intFileActType = 1;
        cs01.strFilter = ".csv";
        cs01.intFileApply = 5; //read pipe element of Caesar II
        cs01.ClickFileExpPanel();
    }

    /// <summary>
    /// Appends one member per row, after ReadPipeNode8 has filled the points. Column 4 and column 5
    /// are the end tags, and column 12 is the diameter. Rows are not checked against the point
    /// list, so an end tag with no point resolves to joint 0 in ImportToStructure3D.
    /// </summary>
    public void ReadPipeElement8(string f8)
    {
        if (f8.Trim() == "")
        {
            txtMessage.text = "File for input element of Caesar is not selected...";
            return;
        }
        txtMessage.text = f8;
        string[] cs = null;
        string tempstr = "";
        float f1 = 0f;
        StreamReader infile = new StreamReader(File.OpenRead(f8));
        // The test uses the upper-cased path, so any path containing ".csv" in any case has its
        // first line read and discarded as a header.
        if (f8.ToUpper().Contains(".CSV"))
        {
            tempstr = infile.ReadLine().Trim();
        }
        string P1 = "";
        string P2 = "";
        while (!infile.EndOfStream)
        {
            cs = infile.ReadLine().Trim().Split(',');
            // A tag that parses as a number is stored as its truncated integer text, so "10.0" and
            // "10" become the same tag "10", and "10.7" also becomes "10". Any other tag is stored
            // upper-cased.
            if (float.TryParse(cs[4].Trim().ToUpper(), out f1))
            {
                P1 = ((int)f1).ToString();
            }
            else
            {
                P1 = cs[4].Trim().ToUpper();
            }
            if (float.TryParse(cs[5].Trim().ToUpper(), out f1))
            {
                P2 = ((int)f1).ToString();
            }
            else
            {
                P2 = cs[5].Trim().ToUpper();
            }
            PipeMemberP1.Add(P1);
            PipeMemberP2.Add(P2);
            tempstr = cs[12].Trim();
            // float.Parse uses the current culture and throws on a blank or non-numeric field. The
            // rows read before that point remain in the lists.
            PipeMemberDia.Add(float.Parse(tempstr));
            NPipeMembers += 1;
        }
        // Element reading is done, so the result-file button is shown next.
        bnPipeElement.gameObject.SetActive(false);
        bnPipeResult.gameObject.SetActive(true);
        f8 = null;
        infile = null;
        cs = null;
    }

    public void ReadPipePoint()
    {
        FileExp cs01 = GameObject.Find("Main Camera").GetComponent<FileExp>();
        cs01.intFileActType = 1;
        if (listPipeSoftware.value == 0) // pipe stress software is AutoPIPE
        {
            cs01.strFilter = ".txt, .csv";
            cs01.intFileApply = 1; //read pipe point of AutoPIPE
        }
        else
        {
            cs01.strFilter = ".csv";
            cs01.intFileApply = 3; //read pipe point of Caesar II
        }
        cs01.ClickFileExpPanel();
        cs01 = null;
    }

    /// <summary>
    /// Each row describes one element by its two nodes: tags in columns 3 and 4, start coordinates
    /// in columns 5 to 7, and end coordinates in columns 8 to 10. Only nodes are collected here;
    /// the members come from ReadPipeElement8.
    /// </summary>
    public void ReadPipeNode8(string f8)
    {
        if (f8.Trim() == "")
        {
            txtMessage.text = "File for input node of Caesar is not selected...";
            return;
        }
        txtMessage.text = f8;
        string[] cs = null;
        string tempstr = "";
        float f1 = 0f;
        StreamReader infile = new StreamReader(File.OpenRead(f8));
        if (f8.ToUpper().Contains(".CSV"))
        {
            tempstr = infile.ReadLine().Trim();
        }
        string Pid = "";
        string Pid2 = "";
        //Pipe Node
        while (!infile.EndOfStream)
        {
            cs = infile.ReadLine().Trim().Split(',');
            if (float.TryParse(cs[3].Trim().ToUpper(), out f1))
            {
                Pid = ((int)f1).ToString();
            }
            else
            {
                Pid = cs[3].Trim().ToUpper();
            }
            // A node shared by consecutive rows is added only once. The coordinates from its first
            // row are kept, and later rows for the same tag are skipped without any comparison.
            if (!CheckExistingPoint(Pid))
            {
                PipePointTag.Add(Pid);
                tempstr = cs[5].Trim();
                PipePointX.Add(float.Parse(tempstr));
                tempstr = cs[6].Trim();
                PipePointY.Add(float.Parse(tempstr));
                tempstr = cs[7].Trim();
                PipePointZ.Add(float.Parse(tempstr));
                NPipePoints += 1;
            }

            if (float.TryParse(cs[4].Trim().ToUpper(), out f1))
            {
                Pid2 = ((int)f1).ToString();
            }
            else
            {
                Pid2 = cs[4].Trim().ToUpper();
            }
            if (!CheckExistingPoint(Pid2))
            {
                PipePointTag.Add(Pid2);
                tempstr = cs[8].Trim();
                PipePointX.Add(float.Parse(tempstr));
                tempstr = cs[9].Trim();
                PipePointY.Add(float.Parse(tempstr));
                tempstr = cs[10].Trim();
                PipePointZ.Add(float.Parse(tempstr));
                NPipePoints += 1;
            }
        }
        // Next step is the element file, so the input button is hidden to keep nodes from being
        // read twice into the same lists.
        bnPipeElement.gameObject.SetActive(true);
        bnPipeInput.gameObject.SetActive(false);
        f8 = null;
        infile = null;
        cs = null;
    }

    /// <summary>
    /// Reads points and members from one file. The first data row, after an optional CSV header,
    /// must contain ORIGIN in any case. Its column 1 is a start tag and columns 9 to 11 its
    /// coordinates. The read stops with nothing added when that row is missing.
    /// </summary>
    public void ReadPipePoint8(string f8)
    {
        if (f8.Trim() == "")
        {
            txtMessage.text = "File for input point of AutoPipe is not selected...";
            return;
        }
        string[] cs = null;
        string tempstr = "";
        txtMessage.text = f8;
        StreamReader infile = new StreamReader(File.OpenRead(f8));
        if (f8.ToUpper().Contains(".CSV"))
        {
            tempstr = infile.ReadLine().Trim();
        }
        tempstr = infile.ReadLine().Trim();
        if (!tempstr.ToUpper().Contains("ORIGIN"))
        {
            txtMessage.text = "the first point should be origin";
            infile.Close();
            infile = null;
            cs = null;
            return;
        }
        // The origin point is added without a duplicate check, since it comes first in a sequence
        // that starts after ClearPipes.
        cs = tempstr.Split(',');
        tempstr = cs[1].Trim().ToUpper();
        PipePointTag.Add(tempstr);
        tempstr = cs[9].Trim();
        PipePointX.Add(float.Parse(tempstr));
        tempstr = cs[10].Trim();
        PipePointY.Add(float.Parse(tempstr));
        tempstr = cs[11].Trim();
        PipePointZ.Add(float.Parse(tempstr));
        NPipePoints += 1;
        string P1 = "";
        string P2 = "";
        //Pipe Point
        while (!infile.EndOfStream)
        {
            tempstr = infile.ReadLine().Trim();
            cs = tempstr.Split(',');
            if (tempstr.ToUpper().Contains("ORIGIN"))
            {
                tempstr = cs[1].Trim().ToUpper();
                if (!CheckExistingPoint(tempstr))
                {
                    PipePointTag.Add(tempstr);
                    tempstr = cs[9].Trim();
                    PipePointX.Add(float.Parse(tempstr));
                    tempstr = cs[10].Trim();
                    PipePointY.Add(float.Parse(tempstr));
                    tempstr = cs[11].Trim();
                    PipePointZ.Add(float.Parse(tempstr));
                    NPipePoints += 1;
                }
            }
            else
            {
                // Only the end point P2 is added here, with the coordinates in columns 9 to 11. P1
                // is expected to be a point from an earlier row or an origin row, and it is not
                // checked.
                P1 = cs[0].Trim().ToUpper();
                P2 = cs[1].Trim().ToUpper();
                if (!CheckExistingPoint(P2))
                {
                    PipePointTag.Add(P2);
                    tempstr = cs[9].Trim();
                    PipePointX.Add(float.Parse(tempstr));
                    tempstr = cs[10].Trim();
                    PipePointY.Add(float.Parse(tempstr));
                    tempstr = cs[11].Trim();
                    PipePointZ.Add(float.Parse(tempstr));
                    NPipePoints += 1;
                }
                PipeMemberP1.Add(P1);
                PipeMemberP2.Add(P2);
                tempstr = cs[3].Trim();
                // In files without .csv in the path, the diameter field in column 3 carries one
                // wrapping character on each side, and those are dropped before parsing. A field
                // shorter than two characters makes Substring throw.
                if (!f8.ToUpper().Contains(".CSV"))
                {
                    tempstr = tempstr.Substring(1, tempstr.Length - 2);
                }
                PipeMemberDia.Add(float.Parse(tempstr));
                NPipeMembers += 1;
            }
        }
        // Members are already read on this route, so the next step is the result file.
        bnPipeResult.gameObject.SetActive(true);
        bnPipeInput.gameObject.SetActive(false);
        f8 = null;
        infile = null;
        cs = null;
    }

    public void ReadPipeRestraint()
    {
        // Sets the result-file step: intFileApply is 2 with .txt and .csv allowed on the first
        // route, or 4 with .csv only on the second.
        FileExp cs01 = GameObject.Find("Main Camera").GetComponent<FileExp>();
        cs01.intFileActType = 1;
        if (listPipeSoftware.value == 0) // pipe stress software is AutoPIPE
        {
            cs01.strFilter = ".txt, .csv";
            cs01.intFileApply = 2; //read AutoPIPE outputfile
        }
        else
        {
            cs01.strFilter = ".csv";
            cs01.intFileApply = 4; //read Caesar outputfile
        }
        cs01.ClickFileExpPanel();
        cs01 = null;
    }

    /// <summary>
    /// Appends one restraint per row. The point tag is in column 3, normalised as in ReadPipeNode8
    /// so it matches the node tags. Column 5 holds the integer load-case number and column 7 the
    /// case name. FX, FY and FZ are in columns 8 to 10.
    /// </summary>
    public void ReadPipeOutput8(string f8)
    {
        if (f8.Trim() == "")
        {
            txtMessage.text = "File for Output of Caesar is not selected...";
            return;
        }
        txtMessage.text = f8;
        string[] cs = null;
        StreamReader infile = new StreamReader(File.OpenRead(f8));
        if (f8.ToUpper().Contains(".CSV"))
        {
            infile.ReadLine().Trim();
        }
        string demo = "";
        while (!infile.EndOfStream)
        {
            cs = infile.ReadLine().Trim().Split(',');
            demo = cs[3].Trim();
            float f1 = 0f;
            if (float.TryParse(cs[3].Trim().ToUpper(), out f1))
            {
                demo = ((int)f1).ToString();
            }
            else
            {
                demo = cs[3].Trim().ToUpper();
            }
            PipeResPointTag.Add(demo);
            demo = cs[5].Trim();
            PipeResBLC.Add(int.Parse(demo));
            demo = cs[7].Trim();
            // The case name has one wrapping character dropped from each end. A field of length 0
            // or 1 makes Substring throw.
            demo = demo.Substring(1, demo.Length - 2);
            PipeResBLCTag.Add(demo);
            demo = cs[8].Trim();
            PipeResFx.Add(float.Parse(demo));
            demo = cs[9].Trim();
            // FY is stored negated. ImportToStructure3D keeps this sign for the vertical load,
            // while it uses FX and FZ only as magnitudes.
            PipeResFy.Add(float.Parse(demo) * -1f);
            demo = cs[10].Trim();
            PipeResFz.Add(float.Parse(demo));
            NPipeRestraints += 1;
        }
        // GetPipeBLC and GetPipeSupport rescan every restraint row, old and new. Their duplicate
        // checks keep earlier entries from being added twice.
        GetPipeBLC();
        GetPipeSupport();
        bnPipeResult.gameObject.SetActive(false);
        bnPipeImport.gameObject.SetActive(true);
        f8 = null;
        infile = null;
        cs = null;
    }

    /// <summary>
    /// Reads AutoPIPE restraint output. The columns used are 3 for the load-case number, 6 for the
    /// point tag, 10 for the case name (wrapped), and 11-13 for FX, FY and FZ. Point tags are
    /// upper-cased, as in the point reader.
    /// </summary>
    public void ReadPipeRestraint8(string f8)
    {
        if (f8.Trim() == "")
        {
            txtMessage.text = "File for restraint of AutoPipe is not selected...";
            return;
        }
        txtMessage.text = f8;
        string[] cs = null;
        StreamReader infile = new StreamReader(File.OpenRead(f8));
        if (f8.ToUpper().Contains(".CSV"))
        {
            infile.ReadLine().Trim();
        }
        string demo = "";
        while (!infile.EndOfStream)
        {
            cs = infile.ReadLine().Trim().Split(',');
            demo = cs[3].Trim();
            PipeResBLC.Add(int.Parse(demo));
            demo = cs[6].Trim().ToUpper();
            PipeResPointTag.Add(demo);
            demo = cs[10].Trim();
            demo = demo.Substring(1, demo.Length - 2);
            PipeResBLCTag.Add(demo);
            demo = cs[11].Trim();
            PipeResFx.Add(float.Parse(demo));
            demo = cs[12].Trim();
            // As in ReadPipeOutput8, FY is stored with its sign flipped, and that sign survives
            // into the vertical joint load.
            PipeResFy.Add(float.Parse(demo) * -1f);
            demo = cs[13].Trim();
            PipeResFz.Add(float.Parse(demo));
            NPipeRestraints += 1;
        }
        GetPipeBLC();
        GetPipeSupport();
        bnPipeResult.gameObject.SetActive(false);
        bnPipeImport.gameObject.SetActive(true);
        f8 = null;
        infile = null;
        cs = null;
    }


    /// <summary>
    /// Scans the restraint rows in order and adds a load-case number the first time it appears,
    /// with that row's name. For rows with cases 3, 1, 3, 2, the result is PipeBLC 3, 1, 2 and
    /// NPipeBLCs 3. The inner loop has no early exit, so the cost is rows times distinct cases.
    /// </summary>
    public void GetPipeBLC()
    {
        bool bl1 = false;
        if (NPipeRestraints > 0)
        {
            for (int i = 0; i < NPipeRestraints; i++)
            {
                if (NPipeBLCs > 0)
                {
                    bl1 = false;
                    for (int j = 0; j < NPipeBLCs; j++)
                    {
                        if (PipeResBLC[i] == PipeBLC[j])
                        {
                            bl1 = true;
                        }
                    }
                    if (!bl1)
                    {
                        PipeBLC.Add(PipeResBLC[i]);
                        PipeBLCTag.Add(PipeResBLCTag[i]);
                        NPipeBLCs += 1;
                    }
                }
                else
                {
                    PipeBLC.Add(PipeResBLC[i]);
                    PipeBLCTag.Add(PipeResBLCTag[i]);
                    NPipeBLCs += 1;
                }
            }
        }
    }

    /// <summary>
    /// Collects the distinct restraint points in first-seen order, only those that are pipe points,
    /// since a support joint is placed below its pipe point. Each one becomes a support joint and a
    /// shoe member.
    /// </summary>
    public void GetPipeSupport()
    {
        bool bl1 = false;
        if (NPipeRestraints > 0)
        {
            for (int i = 0; i < NPipeRestraints; i++)
            {
                if (NPipeSupports > 0)
                {
                    bl1 = false;
                    for (int j = 0; j < NPipeSupports; j++)
                    {
                        if (PipeResPointTag[i].Trim() == PipeSupportTag[j].Trim())
                        {
                            bl1 = true;
                        }
                    }
                    // Tags are trimmed on both sides of the comparison. A restraint at a tag with
                    // no pipe point is skipped here, so it gets neither a support joint nor any
                    // load.
                    if (!bl1 && CheckExistingPoint(PipeResPointTag[i].Trim()))
                    {
                        PipeSupportTag.Add(PipeResPointTag[i].Trim());
                        NPipeSupports += 1;
                    }
                }
                else if (CheckExistingPoint(PipeResPointTag[i].Trim()))
                {
                    PipeSupportTag.Add(PipeResPointTag[i].Trim());
                    NPipeSupports += 1;
                }
            }
        }
    }

    public void ImportToStructure3D()
    {
        // All joints, members, sections, materials and joint loads are appended to parallel lists
        // and fixed arrays on the View component. Each append keeps those lists the same length,
        // which later lookups and exports rely on.
        View cs01 = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject cs02 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        AddTools cs03 = GameObject.Find("Main Camera").GetComponent<AddTools>();
        GetPoints cs04 = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        float fSupportDia = 0f;
        float f1 = 0f;
        float JLX = 0f;
        float JLY = 0f;
        float JLZ = 0f;
        float Xf = 0f;
        float Yf = 0f;
        float Zf = 0f;
        int i1, i2, Jid, Mid;

        if (NPipeAssignedBLCs > 0)
        {
            for (int ii = 0; ii < NPipeAssignedBLCs; ii++)
            {
                // Both ends of an assigned range must be load-case numbers read from the pipe
                // file. A stale assignment stops the import before anything is added.
                if (!PipeBLC.Contains(PipeAssignedBLC1[ii]) || !PipeBLC.Contains(PipeAssignedBLC2[ii]))
                {
                    txtMessage.text = "Please reAsssign Load Cases of AutoPipe/Caesar to Structure3D...";
                    cs02 = null;
                    cs03 = null;
                    cs04 = null;
                    return;
                }
            }
        }

        // PipeUnit0 must come first: fLeng, fDia, fForce, the offsets and hShoe are all read from
        // the fields it sets. popList3DBLC needs the assignments that the check above has just
        // accepted.
        PipeUnit0();
        popList3DBLC();

        //Pipe Node
        if (NPipePoints > 0)
        {
            for (int ii = 0; ii < NPipePoints; ii++)
            {
                // Y is vertical in both models and is always kept. X and Z depend on the two north
                // settings. When they match, X is kept and Z is negated. When they are opposite, X
                // is negated and Z kept. When they are perpendicular, X and Z swap with signs. For
                // example, with both at 0, offsets 0 and metres, point (1.5, 2, 3) becomes (1500,
                // 2000, -3000). With 0 and 3 it becomes (3000, 2000, 1500).
                if (listNAutoPIPE.value == 0 && listNRISA.value == 0)
                {
                    Xf = (Dx + PipePointX[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = -1f * (Dz + PipePointZ[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 0 && listNRISA.value == 1)
                {
                    Xf = -1f * (Dx + PipePointX[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = (Dz + PipePointZ[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 1 && listNRISA.value == 1)
                {
                    Xf = (Dx + PipePointX[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = -1f * (Dz + PipePointZ[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 1 && listNRISA.value == 0)
                {
                    Xf = -1f * (Dx + PipePointX[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = (Dz + PipePointZ[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 2 && listNRISA.value == 2)
                {
                    Xf = (Dx + PipePointX[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = -1f * (Dz + PipePointZ[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 2 && listNRISA.value == 3)
                {
                    Xf = -1f * (Dx + PipePointX[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = (Dz + PipePointZ[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 3 && listNRISA.value == 3)
                {
                    Xf = (Dx + PipePointX[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = -1f * (Dz + PipePointZ[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 3 && listNRISA.value == 2)
                {
                    Xf = -1f * (Dx + PipePointX[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = (Dz + PipePointZ[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 0 && listNRISA.value == 2)
                {
                    Xf = -1f * (Dz + PipePointZ[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = -1f * (Dx + PipePointX[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 0 && listNRISA.value == 3)
                {
                    Xf = (Dz + PipePointZ[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = (Dx + PipePointX[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 1 && listNRISA.value == 2)
                {
                    Xf = (Dz + PipePointZ[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = (Dx + PipePointX[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 1 && listNRISA.value == 3)
                {
                    Xf = -1f * (Dz + PipePointZ[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = -1f * (Dx + PipePointX[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 2 && listNRISA.value == 0)
                {
                    Xf = (Dz + PipePointZ[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = (Dx + PipePointX[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 2 && listNRISA.value == 1)
                {
                    Xf = -1f * (Dz + PipePointZ[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = -1f * (Dx + PipePointX[ii]) * fLeng;
                }
                else if (listNAutoPIPE.value == 3 && listNRISA.value == 0)
                {
                    Xf = -1f * (Dz + PipePointZ[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = -1f * (Dx + PipePointX[ii]) * fLeng;
                }
                else
                {
                    Xf = (Dz + PipePointZ[ii]) * fLeng;
                    Yf = (Dy + PipePointY[ii]) * fLeng;
                    Zf = (Dx + PipePointX[ii]) * fLeng;
                }

                // A point within 0.5 of an existing joint reuses that joint's id. FindExistJoint
                // returns 0 when there is none, so joint ids must stay above 0, which the
                // pre-increment of maxJtID keeps.
                Jid = FindExistJoint(Xf, Yf, Zf);
                if (Jid > 0)
                {
                    PipeJoint.Add(Jid);
                }
                else
                {
                    // The new joint is appended to every parallel joint list in one step, and
                    // maxJtID is raised before use so the id is new. DrawJoint is called only
                    // after NJoints counts the joint.
                    cs01.JX.Add(Xf);
                    cs01.JY.Add(Yf);
                    cs01.JZ.Add(Zf);
                    cs01.JOn.Add(true);
                    cs01.JLabelOn.Add(false);
                    cs01.JSelect.Add(false);
                    cs01.maxJtID += 1;
                    cs01.JtID.Add(cs01.maxJtID);
                    PipeJoint.Add(cs01.maxJtID);
                    cs01.NJoints += 1;
                    cs02.DrawJoint(cs01.maxJtID);
                }
            }
        }

        if (NPipeSupports > 0)
        {
            for (int ii = 0; ii < NPipeSupports; ii++)
            {
                // Point tags are unique and GetPipeSupport keeps only tags found among them, so
                // each support matches exactly one point. Each support adds one entry to
                // SupportJoint, keeping it aligned with PipeSupportTag.
                for (int jj = 0; jj < NPipePoints; jj++)
                {
                    if (PipeSupportTag[ii] == PipePointTag[jj])
                    {
                        // PipeJoint holds joint ids, not list positions, so IndexOf finds where
                        // that joint's coordinates sit in the View lists.
                        Jid = cs01.JtID.IndexOf(PipeJoint[jj]);

                        fSupportDia = GetMaxDiameter(PipeSupportTag[ii]);
                        Xf = cs01.JX[Jid];
                        // The support joint sits straight below the pipe joint, lowered by half
                        // the largest diameter meeting the point plus the shoe height, all in
                        // millimetres. For example, a joint at Y 5000 with a 168.3 mm pipe and a
                        // 150 mm shoe gives Y 4765.85.
                        Yf = cs01.JY[Jid] - fSupportDia / 2f - hShoe;
                        Zf = cs01.JZ[Jid];
                        Jid = FindExistJoint(Xf, Yf, Zf);
                        if (Jid > 0)
                        {
                            SupportJoint.Add(Jid);
                        }
                        else
                        {
                            cs01.JX.Add(Xf);
                            cs01.JY.Add(Yf);
                            cs01.JZ.Add(Zf);
                            cs01.JOn.Add(true);
                            cs01.JLabelOn.Add(false);
                            cs01.JSelect.Add(false);
                            cs01.maxJtID += 1;
                            cs01.JtID.Add(cs01.maxJtID);
                            SupportJoint.Add(cs01.maxJtID);
                            cs01.NJoints += 1;
                            cs02.DrawJoint(cs01.maxJtID);
                        }
                    }
                }
            }
        }

        // For each load-case assignment and each support, the rows for that support in the range
        // are scanned for the largest |FX|, |FY| and |FZ|, each tracked separately. A row index is
        // stored plus one, so 0 means that no row in the range had a non-zero value in that
        // direction.
        if (NPipeAssignedBLCs > 0 && NPipeSupports > 0)
        {
            for (int ii = 0; ii < NPipeAssignedBLCs; ii++)
            {
                for (int jj = 0; jj < NPipeSupports; jj++)
                {
                    Xf = 0f;
                    Yf = 0f;
                    Zf = 0f;
                    JLX = 0f;
                    JLY = 0f;
                    JLZ = 0f;
                    Jid = 0; //use Jid to represent the row # of max fz, temporarily
                    Mid = 0; //use Mid to represent the row # of max fy, temporarily
                    i1 = 0;
                    i2 = 0;
                    for (int kk = 0; kk < NPipeRestraints; kk++)
                    {
                        // The range is numeric and inclusive. An assignment of 1 to 3 also takes
                        // in a case numbered 2 even when it was never assigned on its own. A tie
                        // keeps the earlier row, because the test is strictly greater.
                        if (PipeResBLC[kk] >= PipeAssignedBLC1[ii]
                            && PipeResBLC[kk] <= PipeAssignedBLC2[ii]
                            && PipeResPointTag[kk] == PipeSupportTag[jj])
                        {
                            if (Mathf.Abs(PipeResFx[kk]) > Xf)
                            {
                                Xf = Mathf.Abs(PipeResFx[kk]);
                                // i1 is the 1-based row of the largest |FX|. It follows the same
                                // pattern as Mid and Jid, for FY and FZ.
                                i1 = kk + 1;
                            }
                            if (Mathf.Abs(PipeResFy[kk]) > Yf)
                            {
                                Yf = Mathf.Abs(PipeResFy[kk]);
                                Mid = kk + 1;
                            }
                            if (Mathf.Abs(PipeResFz[kk]) > Zf)
                            {
                                Zf = Mathf.Abs(PipeResFz[kk]);
                                Jid = kk + 1;
                            }
                        }
                    }
                    if (i1 > 0)
                    {
                        Xf = Mathf.Abs(PipeResFx[i1 - 1]);
                    }
                    if (Mid > 0)
                    {
                        // The vertical force keeps the sign of the stored FY, so its direction
                        // reaches the load. X and Z become magnitudes. For example, rows (FX -5,
                        // FY 10) and (FX 8, FY -12) give Xf 8 and Yf -12.
                        Yf = PipeResFy[Mid - 1];
                    }
                    if (Jid > 0)
                    {
                        Zf = Mathf.Abs(PipeResFz[Jid - 1]);
                    }
                    // A support with no non-zero force in the range gets no load for this
                    // assignment.
                    if (i1 > 0 || Mid > 0 || Jid > 0)
                    {
                        if (listNAutoPIPE.value == 0 && listNRISA.value == 2)
                        {
                            // These eight branches are the perpendicular north pairs, the same
                            // ones where point coordinates swap X and Z. The row markers are
                            // swapped too, so i1 and Jid still say whether the X and Z loads exist
                            // once the forces trade axes.
                            i2 = i1;
                            i1 = Jid;
                            Jid = i2;

                            // Each force is scaled by fForce and rounded to one decimal: Xf
                            // 1234.56 with fForce 0.001 gives 1.23456, then 12.3456 rounds to 12,
                            // which gives 1.2. Z always gets a negative value here, the opposite
                            // sign from X.
                            JLX = Mathf.Round(Zf * fForce * 10f) / 10f;
                            JLY = Mathf.Round(Yf * fForce * 10f) / 10f;
                            JLZ = -1f * Mathf.Round(Xf * fForce * 10f) / 10f;
                        }
                        else if (listNAutoPIPE.value == 0 && listNRISA.value == 3)
                        {
                            i2 = i1;
                            i1 = Jid;
                            Jid = i2;

                            JLX = Mathf.Round(Zf * fForce * 10f) / 10f;
                            JLY = Mathf.Round(Yf * fForce * 10f) / 10f;
                            JLZ = -1f * Mathf.Round(Xf * fForce * 10f) / 10f;
                        }
                        else if (listNAutoPIPE.value == 1 && listNRISA.value == 2)
                        {
                            i2 = i1;
                            i1 = Jid;
                            Jid = i2;

                            JLX = Mathf.Round(Zf * fForce * 10f) / 10f;
                            JLY = Mathf.Round(Yf * fForce * 10f) / 10f;
                            JLZ = -1f * Mathf.Round(Xf * fForce * 10f) / 10f;
                        }
                        else if (listNAutoPIPE.value == 1 && listNRISA.value == 3)
                        {
                            i2 = i1;
                            i1 = Jid;
                            Jid = i2;

                            JLX = Mathf.Round(Zf * fForce * 10f) / 10f;
                            JLY = Mathf.Round(Yf * fForce * 10f) / 10f;
                            JLZ = -1f * Mathf.Round(Xf * fForce * 10f) / 10f;
                        }
                        else if (listNAutoPIPE.value == 2 && listNRISA.value == 0)
                        {
                            i2 = i1;
                            i1 = Jid;
                            Jid = i2;

                            JLX = Mathf.Round(Zf * fForce * 10f) / 10f;
                            JLY = Mathf.Round(Yf * fForce * 10f) / 10f;
                            JLZ = -1f * Mathf.Round(Xf * fForce * 10f) / 10f;
                        }
                        else if (listNAutoPIPE.value == 2 && listNRISA.value == 1)
                        {
                            i2 = i1;
                            i1 = Jid;
                            Jid = i2;

                            JLX = Mathf.Round(Zf * fForce * 10f) / 10f;
                            JLY = Mathf.Round(Yf * fForce * 10f) / 10f;
                            JLZ = -1f * Mathf.Round(Xf * fForce * 10f) / 10f;
                        }
                        else if (listNAutoPIPE.value == 3 && listNRISA.value == 0)
                        {
                            i2 = i1;
                            i1 = Jid;
                            Jid = i2;

                            JLX = Mathf.Round(Zf * fForce * 10f) / 10f;
                            JLY = Mathf.Round(Yf * fForce * 10f) / 10f;
                            JLZ = -1f * Mathf.Round(Xf * fForce * 10f) / 10f;
                        }
                        else if (listNAutoPIPE.value == 3 && listNRISA.value == 1)
                        {
                            i2 = i1;
                            i1 = Jid;
                            Jid = i2;

                            JLX = Mathf.Round(Zf * fForce * 10f) / 10f;
                            JLY = Mathf.Round(Yf * fForce * 10f) / 10f;
                            JLZ = -1f * Mathf.Round(Xf * fForce * 10f) / 10f;
                        }
                        else
                        {
                            // Matching or opposite north settings keep X as X and send Z negated,
                            // as in the swap branches. The sign of a point's offset does not reach
                            // these loads, because both X and Z forces are magnitudes.
                            JLX = Mathf.Round(Xf * fForce * 10f) / 10f;
                            JLY = Mathf.Round(Yf * fForce * 10f) / 10f;
                            JLZ = -1f * Mathf.Round(Zf * fForce * 10f) / 10f;
                        }

                        // A load is added only when a row was found for that direction and the
                        // rounded value is non-zero. A force below 0.05 after scaling is therefore
                        // dropped. Direction codes are 1 for X, 2 for Y and 3 for Z.
                        if (i1 > 0 && Mathf.Abs(JLX) > 0f)
                        {
                            cs01.JLBLC.Add(BLC3D[ii]);
                            // Loads go on the support joint below the pipe, not on the pipe joint.
                            // FindJointofSupportPoint returns the id appended for this tag earlier
                            // in this method.
                            cs01.JLJoint.Add(FindJointofSupportPoint(PipeSupportTag[jj]));
                            cs01.JLDirect.Add(1);
                            cs01.JLValue.Add(JLX);
                            cs01.JLSelect.Add(false);
                            cs01.JLOn.Add(false);
                            cs01.maxJLID += 1;
                            cs01.JLID.Add(cs01.maxJLID);
                            cs01.NJLoads += 1;
                            cs02.DrawJointLoad(cs01.maxJLID);
                        }
                        if (Mid > 0 && Mathf.Abs(JLY) > 0f)
                        {
                            cs01.JLBLC.Add(BLC3D[ii]);
                            cs01.JLJoint.Add(FindJointofSupportPoint(PipeSupportTag[jj]));
                            cs01.JLDirect.Add(2);
                            cs01.JLValue.Add(JLY);
                            cs01.JLSelect.Add(false);
                            cs01.JLOn.Add(false);
                            cs01.maxJLID += 1;
                            cs01.JLID.Add(cs01.maxJLID);
                            cs01.NJLoads += 1;
                            cs02.DrawJointLoad(cs01.maxJLID);
                        }
                        if (Jid > 0 && Mathf.Abs(JLZ) > 0f)
                        {
                            cs01.JLBLC.Add(BLC3D[ii]);
                            cs01.JLJoint.Add(FindJointofSupportPoint(PipeSupportTag[jj]));
                            cs01.JLDirect.Add(3);
                            cs01.JLValue.Add(JLZ);
                            cs01.JLSelect.Add(false);
                            cs01.JLOn.Add(false);
                            cs01.maxJLID += 1;
                            cs01.JLID.Add(cs01.maxJLID);
                            cs01.NJLoads += 1;
                            cs02.DrawJointLoad(cs01.maxJLID);
                        }
                    }
                }
            }
        }

        i1 = 0;
        // The first material whose tag contains PIPINGSTRESS in any case is reused, and i1 becomes
        // its 1-based index. Without one, a new steel-like material is written at slot NMats of
        // the fixed arrays, and i1 is the new count, which is also 1-based.
        if (cs01.NMats > 0)
        {
            for (int ii = 0; ii < cs01.NMats; ii++)
            {
                if (cs01.MatTag[ii].ToUpper().Contains("PIPINGSTRESS"))
                {
                    i1 = ii + 1;
                    break;
                }
            }
        }
        if (i1 <= 0)
        {
            cs01.MatTag[cs01.NMats] = "PipingStress";
            cs01.Fy[cs01.NMats] = 350f;
            cs01.Es[cs01.NMats] = 200000f;
            cs01.u[cs01.NMats] = 0.3f;
            cs01.uw[cs01.NMats] = 7850f;
            cs01.alfaT[cs01.NMats] = 0.3f;
            cs01.NMats += 1;
            i1 = cs01.NMats;
        }

        i2 = 1;
        if (NPipeMembers > 0)
        {
            for (int ii = 0; ii < NPipeMembers; ii++)
            {
                // End tags are resolved to joint ids. A tag with no pipe point gives 0.
                cs01.LJoint.Add(FindJointofPipePoint(PipeMemberP1[ii]));
                cs01.RJoint.Add(FindJointofPipePoint(PipeMemberP2[ii]));
                f1 = PipeMemberDia[ii] * fDia;
                // The diameter is converted to millimetres before choosing a section, so the same
                // pipe size read in different units maps to the same section.
                i2 = GetPipeSection(i1, f1);
                cs01.MSection.Add(i2);
                cs01.LOff.Add(0f);
                cs01.ROff.Add(0f);
                cs01.Eccx.Add(0f);
                cs01.Eccy.Add(0f);
                cs01.MAngle.Add(0f);
                cs01.LEndR.Add(1);
                cs01.REndR.Add(1);
                cs01.MColor.Add(201);
                cs03.AddDefaultofMember();
                cs01.maxMemID += 1;
                cs01.MemID.Add(cs01.maxMemID);
                cs01.NMembers += 1;
                cs04.GetMXYZ(cs01.maxMemID);
                cs02.DrawMember(cs01.maxMemID);
                cs02.DrawGridline(cs01.maxMemID);
            }
        }

        if (NPipeSupports > 0)
        {
            // Each support gets a vertical shoe member from the pipe joint down to its support
            // joint. It uses the shared CY80 section and colour code 160, which differs from the
            // 201 of pipe members.
            for (int ii = 0; ii < NPipeSupports; ii++)
            {
                cs01.LJoint.Add(FindJointofPipePoint(PipeSupportTag[ii]));
                cs01.RJoint.Add(FindJointofSupportPoint(PipeSupportTag[ii]));
                i2 = GetCylinderSection(i1);
                cs01.MSection.Add(i2);
                cs01.LOff.Add(0f);
                cs01.ROff.Add(0f);
                cs01.Eccx.Add(0f);
                cs01.Eccy.Add(0f);
                cs01.MAngle.Add(0f);
                cs01.LEndR.Add(1);
                cs01.REndR.Add(1);
                cs01.MColor.Add(160);
                cs03.AddDefaultofMember();
                cs01.maxMemID += 1;
                cs01.MemID.Add(cs01.maxMemID);
                cs01.NMembers += 1;
                cs04.GetMXYZ(cs01.maxMemID);
                cs02.DrawMember(cs01.maxMemID);
                cs02.DrawGridline(cs01.maxMemID);
            }
        }
        txtMessage.text = "Information from AutoPIPE/Caesar is Imported to Structure3D";
        // After the import, the export controls and number-offset fields appear. The north and
        // target dropdowns are hidden, since changing them now would no longer match the geometry
        // already placed.
        bnPipeForce.gameObject.SetActive(true);
        txt3DBLC.gameObject.SetActive(true);
        list3DBLC.gameObject.SetActive(true);
        bnPipeImport.gameObject.SetActive(false);
        bnPipeExport.gameObject.SetActive(true);
        inPipeJmax.gameObject.SetActive(true);
        inPipeMmax.gameObject.SetActive(true);
        txtPipeJmax.gameObject.SetActive(true);
        txtPipeMmax.gameObject.SetActive(true);
        txtToSoftware.gameObject.SetActive(true);
        listNRISA.gameObject.SetActive(false);
        listNAutoPIPE.gameObject.SetActive(false);
        listExRISA.gameObject.SetActive(false);
        listNAutoPIPE.gameObject.SetActive(false);
        cs01.SaveView();
        cs03 = null;
        cs04 = null;
        cs02 = null;
        cs01 = null;
    }


    public void PipeExport()
    {
        // listExRISA picks the writer, and any value above 1 goes to ExportToSFRAME. All three
        // writers overwrite the same output file.
        if (listExRISA.value == 0)
        {
            ExportToRISA();
        }
        else if (listExRISA.value == 1)
        {
            ExportToSTAAD();
        }
        else
        {
            ExportToSFRAME();
        }
    }

    /// <summary>
    /// Writes the north line, then joints, members, and loads grouped per assigned load case. The
    /// file has Z vertical, so Structure3D's Y and Z trade places in both coordinates and loads.
    /// Every joint and member id is offset by the Jmax and Mmax fields.
    /// </summary>
    void ExportToSFRAME()
    {
        View cs01 = GameObject.Find("Main Camera").GetComponent<View>();
        // Application.dataPath has no trailing separator, so the name is joined to the data folder
        // path itself. The file lands beside that folder, not inside it.
        string f2 = Application.dataPath + "_Pipe_Stress_Export.csv";
        // File.OpenWrite does not truncate, so the file is emptied first. Without this, a shorter
        // export would leave the tail of an older, longer one.
        File.WriteAllText(f2, string.Empty);
        StreamWriter outfile = new StreamWriter(File.OpenWrite(f2));
        string tempstr1 = "";
        string tempstr2 = "";
        string tempstr3 = "";
        string XX = "0";
        string YY = "0";
        string ZZ = "0";
        // int.Parse throws on a non-integer. ckJmax and ckMmax only reset bad entries when their
        // fields' change handlers run.
        int iNJmax = int.Parse(inPipeJmax.text.Trim());
        int iMJmax = int.Parse(inPipeMmax.text.Trim());
        string strPipe_JT = "Point # of AutoPIPE";
        if (listPipeSoftware.value == 1)
        {
            strPipe_JT = "Node # of Caesar II";
        }
        int jid = 0;

        //North direction
        tempstr1 = GetNorth();
        outfile.WriteLine(tempstr1);

        //Joint
        tempstr1 = "Joints for SFRAME (Vertical = Z)";
        outfile.WriteLine(tempstr1);
        // Only joints with JOn set are written. Columns are X, then Z, then Y, divided by 1000 for
        // metres or 304.8 for feet. The first column names the pipe point or support of the joint,
        // or is empty for joints not from the pipe.
        if (cs01.NJoints > 0)
        {
            if (cs01.isUnit)
            {
                tempstr1 = strPipe_JT + ",Joint # for Structure3D ,Joint # for SFRAME,X (m),Y (m),Z (m)";
            }
            else
            {
                tempstr1 = strPipe_JT + ",Joint # for Structure3D ,Joint # for SFRAME,X (ft),Y (ft),Z (ft)";
            }
            outfile.WriteLine(tempstr1);
            for (int ii = 0; ii < cs01.NJoints; ii++)
            {
                tempstr1 = "";
                if (cs01.JOn[ii])
                {
                    jid = cs01.JtID[ii];
                    strPipe_JT = "";
                    FindPointofJoint(jid, out strPipe_JT);
                    if (cs01.isUnit)
                    {
                        tempstr1 = tempstr1 + strPipe_JT + ",J-" + cs01.JtID[ii].ToString()
                            + ", " + (iNJmax + cs01.JtID[ii]).ToString() + "," + (cs01.JX[ii] / 1000f).ToString()
                            + "," + (cs01.JZ[ii] / 1000f).ToString() + "," + (cs01.JY[ii] / 1000f).ToString();
                    }
                    else
                    {
                        tempstr1 = tempstr1 + strPipe_JT + ",J-" + cs01.JtID[ii].ToString()
                            + ", " + (iNJmax + cs01.JtID[ii]).ToString() + "," + (cs01.JX[ii] / 304.8f).ToString()
                            + "," + (cs01.JZ[ii] / 304.8f).ToString() + "," + (cs01.JY[ii] / 304.8f).ToString();
                    }
                    outfile.WriteLine(tempstr1);
                    // Without blLicense the loop stops after the first row written at list
                    // position 2 or later, so at most three joint rows appear. The same check caps
                    // the member rows and the rows of each load case.
                    if (ii > 1 && !cs01.blLicense) 
                    {
                        break;
                    }
                }
            }
        }

        //Member
        tempstr1 = "";
        outfile.WriteLine(tempstr1);
        tempstr1 = "Members for SFRAME";
        outfile.WriteLine(tempstr1);
        // Each member row also carries the section shape name and a note for any end joint that is
        // switched off, since such a joint is missing from the joint list above.
        if (cs01.NMembers > 0)
        {
            tempstr1 = "Member # for Structure3D,Member # for SFRAME,Beginning Joint #,Ending Joint #";
            outfile.WriteLine(tempstr1);
            for (int ii = 0; ii < cs01.NMembers; ii++)
            {
                tempstr1 = "";
                tempstr2 = "";
                tempstr3 = "";
                if (cs01.MOn[ii])
                {
                    if (!cs01.JOn[cs01.JtID.IndexOf(cs01.LJoint[ii])])
                    {
                        tempstr2 = "joint " + cs01.LJoint[ii].ToString() + "should be in above joint list ";
                    }
                    if (!cs01.JOn[cs01.JtID.IndexOf(cs01.RJoint[ii])])
                    {
                        tempstr3 = "joint " + cs01.RJoint[ii].ToString() + "should be in above joint list ";
                    }
                    tempstr1 = tempstr1 + "M-" + cs01.MemID[ii].ToString() + "," + (iMJmax + cs01.MemID[ii]).ToString()
                        + "," + (iNJmax + cs01.LJoint[ii]).ToString() + "," + (iNJmax + cs01.RJoint[ii]).ToString()
                        + "," + cs01.SShape[cs01.MSection[ii] - 1] + "," + tempstr2 + "," + tempstr3;
                    outfile.WriteLine(tempstr1);
                    if (ii > 1 && !cs01.blLicense) 
                    {
                        break;
                    }
                }
            }
        }


        //Loading at joints
        tempstr1 = "";
        outfile.WriteLine(tempstr1);
        tempstr1 = "Loading for SFRAME";
        outfile.WriteLine(tempstr1);
        // Direction 1 goes to FX. Direction 2, Structure3D's vertical, goes to the third column,
        // FZ, the vertical of this file. Direction 3 goes to FY as a magnitude. Values are written
        // as stored for kN, or divided by 4.448 for kips.
        if (NPipeAssignedBLCs > 0 && cs01.NJLoads > 0)
        {
            if (cs01.isUnit)
            {
                tempstr1 = "Joint # for Structure3D ,Joint # for SFRAME, FX (kN),FY (kN),FZ (kN)";
            }
            else
            {
                tempstr1 = "Joint # for Structure3D ,Joint # for SFRAME, FX (kips),FY (kips),FZ (kips)";
            }
            outfile.WriteLine(tempstr1);
            for (int ii = 0; ii < NPipeAssignedBLCs; ii++)
            {
                tempstr1 = "Basic Load Case = " + BLC3D[ii].ToString() + ": " + cs01.BLCTag[BLC3D[ii] - 1];
                outfile.WriteLine(tempstr1);
                for (int kk = 0; kk < cs01.NJLoads; kk++)
                {
                    tempstr1 = "";
                    XX = "0";
                    YY = "0";
                    ZZ = "0";
                    jid = cs01.JLJoint[kk];
                    if (cs01.JLBLC[kk] == BLC3D[ii] && cs01.JOn[cs01.JtID.IndexOf(jid)])
                    {
                        if (cs01.isUnit)
                        {
                            if (cs01.JLDirect[kk] == 1)
                            {
                                XX = cs01.JLValue[kk].ToString();
                            }
                            else if (cs01.JLDirect[kk] == 2)
                            {
                                ZZ = cs01.JLValue[kk].ToString();
                            }
                            else
                            {
                                YY = Mathf.Abs(cs01.JLValue[kk]).ToString();
                            }
                        }
                        else
                        {
                            if (cs01.JLDirect[kk] == 1)
                            {
                                XX = (cs01.JLValue[kk] / 4.448f).ToString();
                            }
                            else if (cs01.JLDirect[kk] == 2)
                            {
                                ZZ = (cs01.JLValue[kk] / 4.448f).ToString();
                            }
                            else
                            {
                                YY = Mathf.Abs(cs01.JLValue[kk] / 4.448f).ToString();
                            }
                        }
                        tempstr1 = tempstr1 + "J-" + jid.ToString() + "," + (iNJmax + jid).ToString() + "," + XX + "," + YY + "," + ZZ;
                        outfile.WriteLine(tempstr1);
                        if (kk > 1 && !cs01.blLicense) 
                        {
                            break;
                        }
                    }
                }
            }
        }
        tempstr1 = "joints, members, joint loading are exported to _Pipe_Stress_Export.csv";
        txtMessage.text = tempstr1;
        outfile.Close();
        outfile = null;
        cs01 = null;
    }

    /// <summary>
    /// Writes a Y-vertical layout: joints on one line as "id x y z;" groups, members on one line as
    /// "id start end;" groups, then one "joint FX|FY|FZ value" line per load. Z is negated for both
    /// coordinates and Z loads.
    /// </summary>
    void ExportToSTAAD()
    {
        View cs01 = GameObject.Find("Main Camera").GetComponent<View>();
        string f2 = Application.dataPath + "_Pipe_Stress_Export.csv";
        File.WriteAllText(f2, string.Empty);
        StreamWriter outfile = new StreamWriter(File.OpenWrite(f2));
        string tempstr1 = "";
        string tempstr2 = "";
        string tempstr3 = "";
        int iNJmax = int.Parse(inPipeJmax.text.Trim());
        int iMJmax = int.Parse(inPipeMmax.text.Trim());

        //North direction
        tempstr1 = GetNorth();
        outfile.WriteLine(tempstr1);

        //Joint
        if (cs01.isUnit)
        {
            tempstr1 = "Joints for STAAD Pro, Length unit = m (Vertical Y)";
        }
        else
        {
            tempstr1 = "Joints for STAAD Pro, Length unit = in. (Vertical Y)";
        }
        outfile.WriteLine(tempstr1);
        if (cs01.NJoints > 0)
        {
            tempstr1 = "";
            for (int ii = 0; ii < cs01.NJoints; ii++)
            {
                if (cs01.JOn[ii])
                {
                    if (cs01.isUnit)
                    {
                        // For example, with Jmax 100 and metres, joint 7 at (1000, 2000, 3000) mm
                        // is written as "107 1 2 -3;". Inches divide by 25.4 instead.
                        tempstr1 = tempstr1 + (iNJmax + cs01.JtID[ii]).ToString() + " " + (cs01.JX[ii] / 1000f).ToString()
                            + " " + (cs01.JY[ii] / 1000f).ToString() + " " + (-1f * cs01.JZ[ii] / 1000f).ToString() + ";";
                    }
                    else
                    {
                        tempstr1 = tempstr1 + (iNJmax + cs01.JtID[ii]).ToString() + " " + (cs01.JX[ii] / 25.4f).ToString()
                            + " " + (cs01.JY[ii] / 25.4f).ToString() + " " + (-1f * cs01.JZ[ii] / 25.4f).ToString() + ";";
                    }
                    if (ii > 1 && !cs01.blLicense) 
                    {
                        break;
                    }
                }
            }
            outfile.WriteLine(tempstr1);
        }

        //Member
        tempstr1 = "";
        outfile.WriteLine(tempstr1);
        tempstr1 = "Members for STAAD Pro";
        outfile.WriteLine(tempstr1);
        if (cs01.NMembers > 0)
        {
            tempstr1 = "";
            for (int ii = 0; ii < cs01.NMembers; ii++)
            {
                if (cs01.MOn[ii])
                {
                    tempstr1 = tempstr1 + (iMJmax + cs01.MemID[ii]).ToString() + " " + (iNJmax + cs01.LJoint[ii]).ToString()
                        + " " + (iNJmax + cs01.RJoint[ii]).ToString() + ";";
                    if (ii > 1 && !cs01.blLicense) 
                    {
                        break;
                    }
                }
            }
            outfile.WriteLine(tempstr1);
        }

        //Loading at joints
        tempstr1 = "";
        outfile.WriteLine(tempstr1);
        if (cs01.isUnit)
        {
            tempstr1 = "Loading for STAAD Pro, Load Unit = kN";
        }
        else
        {
            tempstr1 = "Loading for STAAD Pro, Load Unit = kips";
        }
        outfile.WriteLine(tempstr1);
        // Each assigned load case gets a title line and then its loads. BLC3D holds 1-based case
        // numbers, hence the -1 when indexing BLCTag.
        if (NPipeAssignedBLCs > 0 && cs01.NJLoads > 0)
        {
            for (int ii = 0; ii < NPipeAssignedBLCs; ii++)
            {
                tempstr1 = "Basic Load Case = " + BLC3D[ii].ToString() + ": " + cs01.BLCTag[BLC3D[ii] - 1];
                outfile.WriteLine(tempstr1);
                for (int kk = 0; kk < cs01.NJLoads; kk++)
                {
                    tempstr1 = "";
                    tempstr2 = "";
                    tempstr3 = "";
                    int jid = cs01.JLJoint[kk];
                    if (cs01.JLBLC[kk] == BLC3D[ii] && cs01.JOn[cs01.JtID.IndexOf(jid)])
                    {
                        if (cs01.JLDirect[kk] == 1)
                        {
                            tempstr2 = "FX";
                        }
                        else if (cs01.JLDirect[kk] == 2)
                        {
                            tempstr2 = "FY";
                        }
                        else
                        {
                            tempstr2 = "FZ";
                        }
                        if (cs01.isUnit)
                        {
                            // The Z load is negated to match the negated Z coordinates above. For
                            // kips the divisor -4.448 converts and flips in one step.
                            if (cs01.JLDirect[kk] == 3)
                            {
                                tempstr3 = (-1f * cs01.JLValue[kk]).ToString();
                            }
                            else
                            {
                                tempstr3 = (cs01.JLValue[kk]).ToString();
                            }
                        }
                        else
                        {
                            if (cs01.JLDirect[kk] == 3)
                            {
                                tempstr3 = (cs01.JLValue[kk] / (-4.448f)).ToString();
                            }
                            else
                            {
                                tempstr3 = (cs01.JLValue[kk] / 4.448f).ToString();
                            }
                        }
                        tempstr1 = tempstr1 + (iNJmax + jid).ToString() + " " + tempstr2 + " " + tempstr3;
                        outfile.WriteLine(tempstr1);
                        if (kk > 1 && !cs01.blLicense) 
                        {
                            break;
                        }
                    }
                }
            }
        }
        tempstr1 = "joints, members, joint loading are exported to _Pipe_Stress_Export.csv";
        txtMessage.text = tempstr1;
        outfile.Close();
        outfile = null;
        cs01 = null;
    }

    /// <summary>
    /// Writes a Y-vertical CSV. Coordinates stay in millimetres, or are divided by 25.4 for inches,
    /// and Z is negated. Joint numbers carry the prefix PN and member numbers the prefix PM, each
    /// after the Jmax or Mmax offset is added.
    /// </summary>
    void ExportToRISA()
    {
        View cs01 = GameObject.Find("Main Camera").GetComponent<View>();
        string f2 = Application.dataPath + "_Pipe_Stress_Export.csv";
        File.WriteAllText(f2, string.Empty);
        StreamWriter outfile = new StreamWriter(File.OpenWrite(f2));
        string tempstr1 = "";
        string tempstr2 = "";
        string tempstr3 = "";
        string tempstr4 = "";
        int iNJmax = int.Parse(inPipeJmax.text.Trim());
        int iMJmax = int.Parse(inPipeMmax.text.Trim());
        string strPipe_JT = "Point # of AutoPIPE";
        if (listPipeSoftware.value == 1)
        {
            strPipe_JT = "Node # of Caesar II";
        }
        int jid = 0;

        //North direction
        tempstr1 = GetNorth();
        outfile.WriteLine(tempstr1);

        //Joint
        tempstr1 = "Joints for RISA3D  (Vertical Y)";
        outfile.WriteLine(tempstr1);
        if (cs01.NJoints > 0)
        {
            if (cs01.isUnit)
            {
                tempstr1 = strPipe_JT + ", Joint # for Structure3D ,Joint # for RISA3D,X (mm),Y (mm),Z (mm)";
            }
            else
            {
                tempstr1 = strPipe_JT + ", Joint # for Structure3D ,Joint # for RISA3D,X (in),Y (in),Z (in)";
            }
            outfile.WriteLine(tempstr1);
            for (int ii = 0; ii < cs01.NJoints; ii++)
            {
                tempstr1 = "";
                if (cs01.JOn[ii])
                {
                    jid = cs01.JtID[ii];
                    strPipe_JT = "";
                    FindPointofJoint(jid, out strPipe_JT);
                    if (cs01.isUnit)
                    {
                        // For example, with Jmax 100, joint 7 at (1000, 2000, 3000) mm gives "J-7,
                        // PN107,1000,2000,-3000", after the pipe tag column.
                        tempstr1 = tempstr1 + strPipe_JT + ",J-" + cs01.JtID[ii].ToString()
                            + ", PN" + (iNJmax + cs01.JtID[ii]).ToString() + "," + (cs01.JX[ii]).ToString()
                            + "," + (cs01.JY[ii]).ToString() + "," + (-1f * cs01.JZ[ii]).ToString();
                    }
                    else
                    {
                        tempstr1 = tempstr1 + strPipe_JT + ",J-" + cs01.JtID[ii].ToString()
                            + ", PN" + (iNJmax + cs01.JtID[ii]).ToString() + "," + (cs01.JX[ii] / 25.4f).ToString()
                            + "," + (cs01.JY[ii] / 25.4f).ToString() + "," + (-1f * cs01.JZ[ii] / 25.4f).ToString();
                    }
                    outfile.WriteLine(tempstr1);
                    if (ii > 1 && !cs01.blLicense) 
                    {
                        break;
                    }
                }
            }
        }

        //Member
        tempstr1 = "";
        outfile.WriteLine(tempstr1);
        tempstr1 = "Members for RISA3D";
        outfile.WriteLine(tempstr1);
        if (cs01.NMembers > 0)
        {
            tempstr1 = "Member # for Structure3D,Member # for RISA3D,Beginning Joint #,Ending Joint #";
            outfile.WriteLine(tempstr1);
            for (int ii = 0; ii < cs01.NMembers; ii++)
            {
                tempstr1 = "";
                tempstr2 = "";
                tempstr3 = "";
                if (cs01.MOn[ii])
                {
                    if (!cs01.JOn[cs01.JtID.IndexOf(cs01.LJoint[ii])])
                    {
                        tempstr2 = "joint " + cs01.LJoint[ii].ToString() + "should be in above joint list ";
                    }
                    if (!cs01.JOn[cs01.JtID.IndexOf(cs01.RJoint[ii])])
                    {
                        tempstr3 = "joint " + cs01.RJoint[ii].ToString() + "should be in above joint list ";
                    }
                    // Member rows carry the same extra columns as the ExportToSFRAME writer: shape
                    // name and notes for switched-off end joints.
                    tempstr1 = tempstr1 + "M-" + cs01.MemID[ii].ToString() + ",PM" + (iMJmax + cs01.MemID[ii]).ToString()
                        + ",PN" + (iNJmax + cs01.LJoint[ii]).ToString() + ",PN" + (iNJmax + cs01.RJoint[ii]).ToString()
                        + "," + cs01.SShape[cs01.MSection[ii] - 1] + "," + tempstr2 + "," + tempstr3;
                    outfile.WriteLine(tempstr1);
                    if (ii > 1 && !cs01.blLicense) 
                    {
                        break;
                    }
                }
            }
        }


        //Loading at joints
        tempstr1 = "";
        outfile.WriteLine(tempstr1);
        tempstr1 = "Loading for RISA3D";
        outfile.WriteLine(tempstr1);
        if (NPipeAssignedBLCs > 0 && cs01.NJLoads > 0)
        {
            if (cs01.isUnit)
            {
                tempstr1 = "Joint # for Structure3D ,Joint # for RISA3D,Loading,Direction,Value (kN)";
            }
            else
            {
                tempstr1 = "Joint # for Structure3D ,Joint # for RISA3D,Loading,Direction,Value (kips)";
            }
            outfile.WriteLine(tempstr1);
            for (int ii = 0; ii < NPipeAssignedBLCs; ii++)
            {
                tempstr1 = "Basic Load Case = " + BLC3D[ii].ToString() + ":" + cs01.BLCTag[BLC3D[ii] - 1];
                outfile.WriteLine(tempstr1);
                for (int kk = 0; kk < cs01.NJLoads; kk++)
                {
                    tempstr1 = "";
                    tempstr2 = "";
                    tempstr3 = "";
                    jid = cs01.JLJoint[kk];
                    if (cs01.JLBLC[kk] == BLC3D[ii] && cs01.JOn[cs01.JtID.IndexOf(jid)])
                    {
                        if (cs01.JLDirect[kk] == 1)
                        {
                            tempstr2 = "X";
                        }
                        else if (cs01.JLDirect[kk] == 2)
                        {
                            tempstr2 = "Y";
                        }
                        else
                        {
                            tempstr2 = "Z";
                        }
                        if (cs01.isUnit)
                        {
                            if (cs01.JLDirect[kk] == 3)
                            {
                                tempstr3 = (-1f * cs01.JLValue[kk]).ToString();
                            }
                            else
                            {
                                tempstr3 = (cs01.JLValue[kk]).ToString();
                            }
                        }
                        else
                        {
                            if (cs01.JLDirect[kk] == 3)
                            {
                                tempstr3 = (cs01.JLValue[kk] / (-4.448f)).ToString();
                            }
                            else
                            {
                                tempstr3 = (cs01.JLValue[kk] / 4.448f).ToString();
                            }
                        }
                        // Each load row is the joint, its offset number, a fixed L column, the
                        // axis letter and the value. Z values are negated, as in ExportToSTAAD.
                        tempstr1 = tempstr1 + "J-" + jid.ToString() + ",PN" + (iNJmax + jid).ToString() + ",L," + tempstr2 + "," + tempstr3;
                        outfile.WriteLine(tempstr1);
                        if (kk > 1 && !cs01.blLicense) 
                        {
                            break;
                        }
                    }
                }
            }
        }
        tempstr1 = "joints, members, joint loading are exported to _Pipe_Stress_Export.csv";
        txtMessage.text = tempstr1;
        outfile.Close();
        outfile = null;
        cs01 = null;
    }

    string GetNorth()
    {
        // Builds the first line of every export from listNAutoPIPE, listNRISA and listExRISA. For
        // the third target, listNRISA values 2 and 3 read Y- and Y+, matching the options
        // SetStructuralSoftware builds.
        string str = "";
        if (listNAutoPIPE.value == 0)
        {
            str = "North of AutoPIPE/Caesar = X+ ";
        }
        else if (listNAutoPIPE.value == 1)
        {
            str = "North of AutoPIPE/Caesar = X- ";
        }
        else if (listNAutoPIPE.value == 2)
        {
            str = "North of AutoPIPE/Caesar = Z+ ";
        }
        else
        {
            str = "North of AutoPIPE/Caesar = Z- ";
        }

        if (listNRISA.value == 0)
        {
            if (listExRISA.value == 0) 
            {
                str = str + ", North of RISA = X+ ";
            }
            else if (listExRISA.value == 1) 
            {
                str = str + ", North of STAAD Pro = X+ ";
            }
            else 
            {
                str = str + ", North of SFRAME = X+ ";
            }
        }
        else if (listNRISA.value == 1)
        {
            if (listExRISA.value == 0) 
            {
                str = str + ", North of RISA = X- ";
            }
            else if (listExRISA.value == 1) 
            {
                str = str + ", North of STAAD Pro = X- ";
            }
            else 
            {
                str = str + ", North of SFRAME = X- ";
            }
        }
        else if (listNRISA.value == 2)
        {
            if (listExRISA.value == 0) 
            {
                str = str + ", North of RISA = Z+ ";
            }
            else if (listExRISA.value == 1) 
            {
                str = str + ", North of STAAD Pro = Z+ ";
            }
            else 
            {
                str = str + ", North of SFRAME = Y- ";
            }
        }
        else
        {
            if (listExRISA.value == 0) 
            {
                str = str + ", North of RISA = Z- ";
            }
            else if (listExRISA.value == 1) 
            {
                str = str + ", North of STAAD Pro = Z- ";
            }
            else 
            {
                str = str + ", North of SFRAME = Y+ ";
            }
        }
        return str;
    }

    void PipeUnit0()
    {
        // Maps the unit dropdowns to factors. Length and diameter use the same table, which
        // converts to millimetres. The force table is 1, 0.001, 4.448 and 0.004448.
        if (listPipeLenUnit.value == 0)
        {
            fLeng = 1000f;
        }
        else if (listPipeLenUnit.value == 1)
        {
            fLeng = 1f;
        }
        else if (listPipeLenUnit.value == 2)
        {
            fLeng = 304.8f;
        }
        else
        {
            fLeng = 25.4f;
        }

        if (listPipeDiaUnit.value == 0)
        {
            fDia = 1000f;
        }
        else if (listPipeDiaUnit.value == 1)
        {
            fDia = 1f;
        }
        else if (listPipeDiaUnit.value == 2)
        {
            fDia = 304.8f;
        }
        else
        {
            fDia = 25.4f;
        }

        if (listPipeForceUnit.value == 0)
        {
            fForce = 1f;
        }
        else if (listPipeForceUnit.value == 1)
        {
            fForce = 0.001f;
        }
        else if (listPipeForceUnit.value == 2)
        {
            fForce = 4.448f;
        }
        else
        {
            fForce = 0.004448f;
        }
        // A field that fails to parse yields 0 through TryParse, so a bad offset quietly becomes
        // no offset.
        float.TryParse(inPipeDx.text.ToString(), out Dx);
        float.TryParse(inPipeDy.text.ToString(), out Dy);
        float.TryParse(inPipeDz.text.ToString(), out Dz);
        float.TryParse(inPipeShoe.text.ToString(), out hShoe);
        // The shoe height is entered in the pipe length unit. Scaling it here puts it in the same
        // millimetres as the joint Y values it is subtracted from.
        hShoe *= fLeng;
    }

    float GetMaxDiameter(string strPoint)
    {
        // Returns the largest diameter among members that have strPoint at either end, converted
        // by fDia. The search starts from 1, so the result is at least fDia, and exactly fDia when
        // no member touches the point.
        float d0 = 1f;
        if (NPipeMembers > 0)
        {
            for (int ii = 0; ii < NPipeMembers; ii++)
            {
                if (PipeMemberP1[ii] == strPoint || PipeMemberP2[ii] == strPoint)
                {
                    if (PipeMemberDia[ii] > d0)
                    {
                        d0 = PipeMemberDia[ii];
                    }
                }
            }
        }
        d0 *= fDia;
        return d0;
    }

    public int FindJointofSupportPoint(string strPoint)
    {
        // Returns the support joint id for a support tag, or 0 when the tag is not a support. If a
        // tag appeared twice, the last match would win, since the loop does not stop early.
        int jid = 0;
        if (NPipeSupports > 0)
        {
            for (int ii = 0; ii < NPipeSupports; ii++)
            {
                if (PipeSupportTag[ii] == strPoint)
                {
                    jid = SupportJoint[ii];
                }
            }
        }
        return jid;
    }

    public int FindJointofPipePoint(string strPoint)
    {
        // Returns the View joint id of a pipe point tag, or 0 when the tag is unknown. It is valid
        // only after ImportToStructure3D has filled PipeJoint in the same order as PipePointTag.
        int jid = 0;
        if (NPipePoints > 0)
        {
            for (int ii = 0; ii < NPipePoints; ii++)
            {
                if (PipePointTag[ii] == strPoint)
                {
                    jid = PipeJoint[ii];
                }
            }
        }
        return jid;
    }

    int GetPipeSection(int iMat, float d0)
    {
        View cs01 = GameObject.Find("Main Camera").GetComponent<View>();
        // Sections are keyed by rounded diameter and a derived second value. For d0 168.3, f1 is
        // 168 and f2 is round(3.366), which is 3, giving name PIP168X3. A later pipe of 168.4
        // matches every field and reuses that section.
        float f1 = Mathf.Round(d0);
        float f2 = Mathf.Round(d0 / 50f);
        string str1 = "PIP" + f1.ToString() + "X" + f2.ToString();
        if (cs01.NSections > 0)
        {
            for (int ii = 0; ii < cs01.NSections; ii++)
            {
                if (cs01.SType[ii] == "P" && cs01.SShape[ii] == str1 && cs01.SNation[ii] == "S"
                    && cs01.MatType[ii] == iMat && cs01.ds[ii] == f1 && cs01.bs[ii] == 0f && cs01.ts[ii] == f2 && cs01.ws[ii] == 0f
                    && cs01.Ks[ii] == 0f && cs01.K1s[ii] == 0f)
                {
                    return ii + 1;
                }
            }
        }

        // With no match, a new section is written at slot NSections of the View's fixed arrays.
        // The return value is the new count, a 1-based section index like the ii + 1 returned
        // above.
        cs01.SType[cs01.NSections] = "P";
        cs01.SShape[cs01.NSections] = str1;
        cs01.SNation[cs01.NSections] = "S";
        cs01.MatType[cs01.NSections] = iMat;
        cs01.ds[cs01.NSections] = f1;
        cs01.bs[cs01.NSections] = 0f;
        cs01.ts[cs01.NSections] = f2;
        cs01.ws[cs01.NSections] = 0f;
        cs01.Ks[cs01.NSections] = 0f;
        cs01.K1s[cs01.NSections] = 0f;
        cs01.mass[cs01.NSections] = 0f;
        cs01.NSections += 1;
        int k = cs01.NSections;
        cs01 = null;
        return k;
    }

    int GetCylinderSection(int iMat)
    {
        // All shoe members share one CY80 section per material. An exact match on every field is
        // reused, and otherwise one is created at slot NSections. The return value is 1-based
        // either way.
        View cs01 = GameObject.Find("Main Camera").GetComponent<View>();
        if (cs01.NSections > 0)
        {
            for (int ii = 0; ii < cs01.NSections; ii++)
            {
                if (cs01.SType[ii] == "CY" && cs01.SShape[ii] == "CY80" && cs01.SNation[ii] == "S"
                    && cs01.MatType[ii] == iMat && cs01.ds[ii] == 80f && cs01.bs[ii] == 0f && cs01.ts[ii] == 0f && cs01.ws[ii] == 0f
                    && cs01.Ks[ii] == 0f && cs01.K1s[ii] == 0f)
                {
                    return ii + 1;
                }
            }
        }
        cs01.SType[cs01.NSections] = "CY";
        cs01.SShape[cs01.NSections] = "CY80";
        cs01.SNation[cs01.NSections] = "S";
        cs01.MatType[cs01.NSections] = iMat;
        cs01.ds[cs01.NSections] = 80f;
        cs01.bs[cs01.NSections] = 0f;
        cs01.ts[cs01.NSections] = 0f;
        cs01.ws[cs01.NSections] = 0f;
        cs01.Ks[cs01.NSections] = 0f;
        cs01.K1s[cs01.NSections] = 0f;
        cs01.mass[cs01.NSections] = 0f;
        cs01.NSections += 1;
        int k = cs01.NSections;
        cs01 = null;
        return k;
    }

    public void popList3DBLC()
    {
        View cs01 = GameObject.Find("Main Camera").GetComponent<View>();
        // One option per assignment, formatted as "case-name". BLC3D is 1-based, so case 2 shows
        // as "2-" followed by BLCTag[1].
        string[] dtext = new string[150];
        Array.Clear(dtext, 0, 150);
        for (int ii = 0; ii < NPipeAssignedBLCs; ii++)
        {
            int jj = BLC3D[ii];
            dtext[ii] = jj.ToString() + "-" + cs01.BLCTag[jj - 1];
        }
        list3DBLC.ClearOptions();
        List<string> tempList1 = new List<string>(dtext);
        list3DBLC.AddOptions(tempList1);
        dtext = null;
        cs01 = null;
    }

    //find existing joint ID with the same XYZ
    int FindExistJoint(float x1, float y1, float z1)
    {
        View cs01 = GameObject.Find("Main Camera").GetComponent<View>();
        int Jf = 0;
        Vector3 obj01 = new Vector3(x1, y1, z1);
        if (cs01.NJoints > 0)
        {
            Vector3 obj02;
            for (int ii = 0; ii < cs01.NJoints; ii++)
            {
                obj02 = new Vector3(cs01.JX[ii], cs01.JY[ii], cs01.JZ[ii]);
                // The tolerance is a straight-line distance of 0.5 in the View's units, which are
                // millimetres for joints made here. The first joint in list order within that
                // distance is returned.
                if (Vector3.Distance(obj01, obj02) < 0.5f)
                {
                    Jf = cs01.JtID[ii];
                    break;
                }
            }
        }
        return Jf;
    }

    bool CheckExistingPoint(string strPoint)
    {
        // Exact, case-sensitive comparison. The readers upper-case or normalise tags first so that
        // the same point from different rows compares equal.
        if (NPipePoints > 0)
        {
            for (int ii = 0; ii < NPipePoints; ii++)
            {
                if (strPoint == PipePointTag[ii])
                {
                    return true;
                }
            }
        }
        return false;
    }

    bool FindPointofJoint(int iJoint, out string strPoint)
    {
        // Finds the tag for a joint id, looking at pipe points before supports. The exports use it
        // to label each joint row. strPoint is left empty, and false returned, for joints that did
        // not come from the pipe.
        strPoint = "";
        if (NPipePoints > 0)
        {
            for (int ii = 0; ii < NPipePoints; ii++)
            {
                if (PipeJoint[ii] == iJoint)
                {
                    strPoint = PipePointTag[ii];
                    return true;
                }
            }
        }
        if (NPipeSupports > 0)
        {
            for (int ii = 0; ii < NPipeSupports; ii++)
            {
                if (SupportJoint[ii] == iJoint)
                {
                    strPoint = PipeSupportTag[ii];
                    return true;
                }
            }
        }
        return false;
    }

}
