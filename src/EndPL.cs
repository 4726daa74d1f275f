/*
 * Drives a Unity panel for end plate shear connections between a beam and a column or girder.
 * Start fills the inputs with defaults. The ck* handlers each check one input and put back a
 * default when it is bad. ClickEndPLPanel opens the panel and fills the material dropdowns from
 * View. Apply sends the chosen action to add, modify or one of the check routines. Adding goes
 * through CkBCInter, which finds the member ends, lengths and relative orientation, and AddEndPL
 * then appends one entry to each parallel per-connection list and hands the geometry to AddEndPL0.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public partial class EndPL : MonoBehaviour
{
    /// <summary>
    /// Root object of the panel; its active state is the open/closed flag that ClickEndPLPanel
    /// toggles.
    /// </summary>
    public GameObject EndPLPanel;

    public Text txtMessage;
    public Text txtEndPL;
    public Text txtBolt;

    /// <summary>
    /// Picks bolted or welded-only; SetBolted shows or hides the bolt and plate inputs to match,
    /// and AddEndPL stores it as 1 or 0.
    /// </summary>
    public Toggle ckBolted;
    
    // beam
    public InputField indb, ing, inp, inn; 
    // plate
    public InputField inXe, inZe, inte, inPLEv;

    /// <summary>
    /// inEndPLUR is cleared both when the panel opens and on every Apply, so an old result is never
    /// left showing.
    /// </summary>
    public InputField inW1, inEndPLUR;
    public InputField ined;

    public Text txtmdb, txtmg, txtmp;
    public Text txtmXe, txtmZe, txtmte, txtmPLEv, txtmed;
    public Text txtdb, txtg, txtp, txtn;
    public Text txtXe, txtZe, txtte, txtPLEv, txted;
    public Text txtmW1;

    /// <summary>
    /// Material dropdown index i stands for material number i + 1, which is why AddEndPL adds one
    /// to each value.
    /// </summary>
    public Dropdown listMatBolt, listMatPL, listMatWeld, listEndPLAct, listConnect;

    /// <summary>
    /// NEndPLs counts the connections on this component, while the static NEndPLsL is shared by
    /// every instance; AddEndPL raises both together.
    /// </summary>
    public int NEndPLs = 0;        
    public static int NEndPLsL = 0;                    
    /// <summary>
    /// Raised by one just before each new connection takes it as its ID, so an ID of 4 leads to the
    /// next connection being 5.
    /// </summary>
    public int maxEndPLID;

    public string strReport0;
    /// <summary>
    /// Counts report rows; Apply resets it to zero and rebuilds the report table whenever it is
    /// above zero.
    /// </summary>
    private int n3;
    private float Res1;
    // Start is called before the first frame update
    void Start()
    {

        EndPLPanel.SetActive(false);
        // The panel is hidden at start, then placed at a fixed screen position so its first
        // opening appears at a known spot.
        EndPLPanel.transform.position = new Vector2(390, 310);
        ckBolted.isOn = true;
        // Runs after the toggle is set so the bolt and plate fields start out visible along with
        // their unit labels.
        SetBolted();
        indb.text = "19";
        ing.text = "100";
        inp.text = "80";
        inn.text = "2";

        inXe.text = "170";
        inZe.text = "150";
        inte.text = "16";
        inPLEv.text = "60";
        inW1.text = "8";
        ined.text = "35";
        inEndPLUR.text = "0";
        strReport0 = "";
    }
    /// <summary>
    /// Shows every bolt, gauge, pitch, row, edge-distance and plate-size input with its label and
    /// unit text when bolted, and hides them all otherwise; the weld size input is never touched
    /// here, so it stays visible in both modes.
    /// </summary>
    public void SetBolted()
    {
        if (ckBolted.isOn == true)
        {
            inXe.gameObject.SetActive(true);
            txtXe.gameObject.SetActive(true);
            txtmXe.gameObject.SetActive(true);
            inZe.gameObject.SetActive(true);
            txtZe.gameObject.SetActive(true);
            txtmZe.gameObject.SetActive(true);
            inte.gameObject.SetActive(true);
            txtte.gameObject.SetActive(true);
            txtmte.gameObject.SetActive(true);
            inPLEv.gameObject.SetActive(true);
            txtPLEv.gameObject.SetActive(true);
            txtmPLEv.gameObject.SetActive(true);
            inp.gameObject.SetActive(true);
            txtp.gameObject.SetActive(true);
            txtmp.gameObject.SetActive(true);
            ing.gameObject.SetActive(true);
            txtg.gameObject.SetActive(true);
            txtmg.gameObject.SetActive(true);
            // Bolt rows have a label but no unit text, because a row count carries no length unit.
            inn.gameObject.SetActive(true);
            txtn.gameObject.SetActive(true);
            indb.gameObject.SetActive(true);
            txtdb.gameObject.SetActive(true);
            txtmdb.gameObject.SetActive(true);
            ined.gameObject.SetActive(true);
            txted.gameObject.SetActive(true);
            txtmed.gameObject.SetActive(true);
        }
        else
        {

            inXe.gameObject.SetActive(false);
            txtXe.gameObject.SetActive(false);
            txtmXe.gameObject.SetActive(false);
            inZe.gameObject.SetActive(false);
            txtZe.gameObject.SetActive(false);
            txtmZe.gameObject.SetActive(false);
            inte.gameObject.SetActive(false);
            txtte.gameObject.SetActive(false);
            txtmte.gameObject.SetActive(false);
            inPLEv.gameObject.SetActive(false);
            txtPLEv.gameObject.SetActive(false);
            txtmPLEv.gameObject.SetActive(false);
            inp.gameObject.SetActive(false);
            txtp.gameObject.SetActive(false);
            txtmp.gameObject.SetActive(false);
            ing.gameObject.SetActive(false);
            txtg.gameObject.SetActive(false);
            txtmg.gameObject.SetActive(false);
            inn.gameObject.SetActive(false);
            txtn.gameObject.SetActive(false);
            indb.gameObject.SetActive(false);
            txtdb.gameObject.SetActive(false);
            txtmdb.gameObject.SetActive(false);
            ined.gameObject.SetActive(false);
            txted.gameObject.SetActive(false);
            txtmed.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Reads the unit flag from View: true gives mm labels and false gives inch labels. This only
    /// changes labels; AddEndPL does the numeric conversion of inch input.
    /// </summary>
    public void SetUnit6()
    {
        bool isUnit = GameObject.Find("Main Camera").GetComponent<View>().isUnit;
        if (isUnit)
        {
            txtmdb.text = "mm";
            txtmg.text = "mm";
            txtmp.text = "mm";
            txtmXe.text = "mm";
            txtmZe.text = "mm";
            txtmte.text = "mm";
            txtmW1.text = "mm";
            txtmPLEv.text = "mm";
            txtmed.text = "mm";
        }
        else
        {
            txtmdb.text = "in.";
            txtmg.text = "in.";
            txtmp.text = "in.";
            txtmXe.text = "in.";
            txtmZe.text = "in.";
            txtmte.text = "in.";
            txtmW1.text = "in.";
            txtmPLEv.text = "in.";
            txtmed.text = "in.";
        }
    }
    /// <summary>
    /// Toggles the panel. SetMode0 runs first in both directions. Opening clears the message and
    /// result fields, rebuilds all three material lists so they match View's current material
    /// count, and then loads the selected connection through ReadInfoSelEPL. Closing resets the
    /// connection dropdown and View.opMode to 0.
    /// </summary>
    public void ClickEndPLPanel()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (EndPLPanel.activeSelf == false)
        {
            txtMessage.text = "";
            inEndPLUR.text = "";
            EndPLPanel.SetActive(true);
            PopListMatBolt();
            PopListMatWeld();
            PopListMatPL();
            ReadInfoSelEPL();
        }
        else
        {
            EndPLPanel.SetActive(false);
            listConnect.value = 0;
            gv.opMode = 0;
        }
    }
    /// <summary>
    /// The panel follows the mouse only while View.listPan is 2; in any other pan state the drag
    /// has no effect.
    /// </summary>
    public void EndPLPanelDrag()
    {
        int listpan = GameObject.Find("Main Camera").GetComponent<View>().listPan;
        if (listpan == 2)
        {
            EndPLPanel.transform.position = Input.mousePosition;
        }
    }
    /// <summary>
    /// Only the first NMats slots become options, so every entry names a defined material.
    /// </summary>
    void PopListMatBolt()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        string[] matname = new string[gv.NMats];
        for (int i = 0; i < gv.NMats; i++)
        {
            // Option text is the one-based number followed by the material tag, e.g. index 0 with
            // tag "S355" becomes "1 - (S355)".
            matname[i] = (i + 1).ToString() + " - (" + gv.MatTag[i] + ")";
        }
        listMatBolt.ClearOptions();
        List<string> list1 = new List<string>(matname);
        listMatBolt.AddOptions(list1);
    
    }
    /// <summary>
    /// Same one-based listing as the bolt list, used for the weld material.
    /// </summary>
    void PopListMatWeld()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        string[] matname = new string[gv.NMats];
        for (int i = 0; i < gv.NMats; i++)
        {
            matname[i] = (i + 1).ToString() + " - (" + gv.MatTag[i] + ")";
        }
        listMatWeld.ClearOptions();
        List<string> list1 = new List<string>(matname);
        listMatWeld.AddOptions(list1);

    }
    /// <summary>
    /// Same one-based listing again, used for the plate material.
    /// </summary>
    void PopListMatPL()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        string[] matname = new string[gv.NMats];
        for (int i = 0; i < gv.NMats; i++)
        {
            matname[i] = (i + 1).ToString() + " - (" + gv.MatTag[i] + ")";
        }
        listMatPL.ClearOptions();
        List<string> list1 = new List<string>(matname);
        listMatPL.AddOptions(list1);

    }



    /// <summary>
    /// Each ck* handler parses its field and, when the text is not a number or is zero or negative,
    /// shows View's alert and writes a default back; "abc" or "-3" here both become "19".
    /// </summary>
    public void ckdb()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        float df;

        if (float.TryParse(indb.text.ToString(), out df) == false ||
           df <= 0)
        {
            gv.txtAlert.text = " bolt diameter is not acceptable ";
            gv.AlertPanel.SetActive(true);
            indb.text = "19";
        }

    }
    public void ckg()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        float gf;

        if (float.TryParse(ing.text.ToString(), out gf) == false ||
           gf <= 0)
        {
            gv.txtAlert.text = " bolt gauge is not acceptable ";
            gv.AlertPanel.SetActive(true);
            ing.text = "90";
        }
    }
    public void ckp()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        float pf;

        if (float.TryParse(inp.text.ToString(), out pf) == false ||
           pf <= 0)
        {
            gv.txtAlert.text = " bolt pitch is not acceptable ";
            gv.AlertPanel.SetActive(true);
            inp.text = "80";
        }

    }
    public void ckn()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        int n;

        // Needs a whole number of at least 2, so "1" and "2.5" are both rejected and reset to "2".
        if (int.TryParse(inn.text.ToString(), out n) == false ||
           n < 2)
        {
            gv.txtAlert.text = " rows of bolts are not acceptable ";
            gv.AlertPanel.SetActive(true);
            inn.text = "2";
        }

    }
    public void ckXe()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        float Xef;

        if (float.TryParse(inXe.text.ToString(), out Xef) == false ||
           Xef <= 0)
        {
            gv.txtAlert.text = " width of end plate is not acceptable ";
            gv.AlertPanel.SetActive(true);
            inXe.text = "170";
        }

    }
    public void ckZe()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        float Zef;

        if (float.TryParse(inZe.text.ToString(), out Zef) == false ||
           Zef <= 0)
        {
            gv.txtAlert.text = " length of end plate is not acceptable ";
            gv.AlertPanel.SetActive(true);
            inZe.text = "150";
        }
    }
    public void ckte()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        float tef;

        if (float.TryParse(inte.text.ToString(), out tef) == false ||
           tef <= 0)
        {
            gv.txtAlert.text = " thickness of end plate is not acceptable ";
            gv.AlertPanel.SetActive(true);
            inte.text = "19";
        }
    }
    public void ckW1()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        float W1f;

        if (float.TryParse(inW1.text.ToString(), out W1f) == false ||
           W1f <= 0)
        {
            gv.txtAlert.text = " weld between plate and beam is not acceptable ";
            gv.AlertPanel.SetActive(true);
            inW1.text = "6";
        }

    }
    public void ckPLEv()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        float PLEvf;

        // Only unparsable text is rejected; zero and negative offsets pass, so the plate top may
        // sit level with or above the beam top.
        if (float.TryParse(inPLEv.text.ToString(), out PLEvf) == false)
        {
            gv.txtAlert.text = " difference from top of beam to top of end plate is not acceptable ";
            gv.AlertPanel.SetActive(true);
            inPLEv.text = "60";
        }
    }
    public void cked()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        float edf;

        if (float.TryParse(ined.text.ToString(), out edf) == false || edf <= 0)
        {
            gv.txtAlert.text = " vertical edge distance for top bolts is not acceptable ";
            gv.AlertPanel.SetActive(true);
            ined.text = "35";
        }
    }

    /// <summary>
    /// Dispatches on the action dropdown: 0 arms the add mode, 1 modifies the selected connection,
    /// 2 runs EndPLS16, 3 and any later value run EndPLAISC with true and false.
    /// </summary>
    public void Apply()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        // A licence-limit check stops every action before any field or report state is cleared.
        if (gv.IsOutOfLimits())
        {
            gv.txtAlert.text = "Not Applicable, Please purchase the license...";
            gv.AlertPanel.SetActive(true);
            return;
        }

        txtMessage.text = "";
        inEndPLUR.text = "";
        strReport0 = "";
        // The 900 by 5 report table is only reallocated when rows were written, so repeated Apply
        // calls with no output skip the allocation.
        if (n3 > 0)
        {
            n3 = 0;
            str3 = new string[900, 5];
        }
        if (listEndPLAct.value == 0)
        {
            // Adding only sets pick mode 24 and prompts for the beam; no connection is created in
            // this method.
            gv.opMode = 24;
            gv.message0.text = "[Add End Plate Shear Connection] pick the beam: ";
            return;
        }
        else if (listEndPLAct.value == 1) // modify
        {
            gv.message0.text = "Modify Selected End Plate Shear Connection";
            ModifyEndPL();
        }
        else if (listEndPLAct.value == 2)
        {
            EndPLS16();

        }
        else if (listEndPLAct.value == 3)
        {
            EndPLAISC(true);

        }
        else
        {
            EndPLAISC(false);
        }
    }

    /// <summary>
    /// Tests whether beam mid1 can be joined to column or girder mid2 and works out the geometry.
    /// It returns false for locked members, for sections other than W or C, and when FindEnd0 finds
    /// no shared end. On success End0 names the joined beam end, Li1 is the beam length, Lb is the
    /// distance from that end to the column's first joint, XY names the beam axis the joint lies
    /// on, and type and flange0 give the relative orientation.
    /// </summary>
    public bool CkBCInter(int mid1, int mid2, out int End0,
        out float Lb, out float Li1, out int flange0, out int type, out string XY)
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        End0 = 0;
        Lb = 0.0f;
        Li1 = 0.0f;
        type = 0;
        flange0 = 0; // 0, 1, 2
        XY = "";
        bool chk1 = false;

        int ms0 = gv.MemID.IndexOf(mid1);
        int ms = gv.MemID.IndexOf(mid2);
        // Members whose list position falls among the first NLockMembers are locked. An ID that is
        // not found gives index -1, so the test reads 0 <= NLockMembers and is also refused while
        // that count is not negative.
        if (ms0 + 1 <= gv.NLockMembers || ms + 1 <= gv.NLockMembers)
        {
            return chk1;
        }

            // MSection is one-based, hence the - 1 when indexing SType.
            if ((gv.SType[gv.MSection[ms0] - 1] != "W" && gv.SType[gv.MSection[ms0] - 1] != "C") ||
                (gv.SType[gv.MSection[ms] - 1] != "W" && gv.SType[gv.MSection[ms] - 1] != "C"))
            {
                txtMessage.text = "members must be W or C section";
                return chk1;
            }
            Vector3 LocalX, point1, point2;
            Vector3 check1 = Vector3.zero;
            int jj = gv.JtID.IndexOf(gv.LJoint[ms0]);
            point1 = new Vector3(gv.JX[jj], gv.JY[jj], gv.JZ[jj]);
            jj = gv.JtID.IndexOf(gv.RJoint[ms0]);
            point2 = new Vector3(gv.JX[jj], gv.JY[jj], gv.JZ[jj]);
            jj = gv.JtID.IndexOf(gv.LJoint[ms]);
            // Despite its name, LocalX holds the position of the column's first joint; only Lb
            // uses it.
            LocalX = new Vector3(gv.JX[jj], gv.JY[jj], gv.JZ[jj]);
            Li1 = Vector3.Distance(point2, point1);
            // FindEnd0 fills End0 and the direction check1 that the XY and type tests below
            // compare against member axes.
            chk1 = GameObject.Find("Main Camera").GetComponent<ModifyObject>().FindEnd0(mid1, mid2, out End0, out check1);
            if (chk1 == false)
            {
                return chk1;
            }
            /// ==== determine type
            /// 0: none, 1  flange-flange, 2 web- flange, 3: web-web
            DrawObject gd = GameObject.Find("Main Camera").GetComponent<DrawObject>();
            Vector3 pointA = new Vector3(gv.MX0[ms0], gv.MY0[ms0], gv.MZ0[ms0]);
            float ax, ay, az;
            ax = gv.MAngx[ms0];
            ay = gv.MAngy[ms0];
            az = gv.MAngz[ms0];
            Vector3 pointY, pointX;
            ///
            gd.RotatePoint2(pointA.x, pointA.y, pointA.z, 0, 1000.0f, 0, ax, ay, az, out pointY.x,
                    out pointY.y, out pointY.z);
            // Rotating the offset (0, 1000, 0) by the member angles and subtracting the origin
            // gives the beam's local Y axis as a unit vector; the next rotation does the same for
            // X.
            Vector3 PY = (pointY - pointA).normalized;
            ///
            gd.RotatePoint2(pointA.x, pointA.y, pointA.z, 1000.0f, 0, 0, ax, ay, az, out pointX.x,
                out pointX.y, out pointX.z);
            Vector3 PX = (pointX - pointA).normalized;
            // The joint direction lying along local Y gives "X", and along local X gives "Y"; when
            // neither holds XY stays empty.
            if (TwoVectorii(check1, PY))
            {
                XY = "X";
            }
            if (TwoVectorii(check1, PX))
            {
                XY = "Y";
            }

            ///
            pointA = new Vector3(gv.MX0[ms], gv.MY0[ms], gv.MZ0[ms]);
            ax = gv.MAngx[ms];
            ay = gv.MAngy[ms];
            az = gv.MAngz[ms];
            ///
            gd.RotatePoint2(pointA.x, pointA.y, pointA.z, 0, 1000.0f, 0, ax, ay, az,
                out pointY.x, out pointY.y, out pointY.z);
            Vector3 PY2 = (pointY - pointA).normalized;
            gd.RotatePoint2(pointA.x, pointA.y, pointA.z, 1000.0f, 0, 0, ax, ay, az,
                out pointX.x, out pointX.y, out pointX.z);
            Vector3 PX2 = (pointX - pointA).normalized;
            /// 
            /// determine conn length 
            /// 
            if (End0 == 1)
            {
                Lb = Vector3.Distance(point1, LocalX); // column
            }
            else
            {
                Lb = Vector3.Distance(point2, LocalX); // column
            }
            // end(0,1), 0: (i = point1, j = point2), 1: (i = point2, j = point1)          
            flange0 = 0;
            Vector3 LocalBeam;
            // LocalBeam points along the beam away from the joined end, e.g. End0 == 1 gives
            // point2 - point1.
            if (End0 == 1)
            {
                LocalBeam = point2 - point1;
            }
            else
            {
                LocalBeam = point1 - point2;
            }
            float dotx = Vector3.Dot(PY2.normalized, LocalBeam.normalized);
            // flange0 becomes 2 when the column's local Y points against the beam direction and
            // stays 0 otherwise, so the value 1 is never set here.
            if (dotx < 0)
            {
                flange0 = 2;
            }
            // direction of joined plate
            if (TwoVectorii(PY, check1) && TwoVectorii(PY, PY2))
            {
                type = 3; // web - web
            }
            if (TwoVectorii(PX, check1) && TwoVectorii(PX, PY2))
            {
                type = 2; // flange - web
            }
            if (TwoVectorii(PX, check1) && TwoVectorii(PX, PX2))
            {
                type = 1; // flange - flange
            }
            if (TwoVectorii(PY, check1) && TwoVectorii(PY, PX2))
            {
                type = 1; // flange - flange
            }
            
        return chk1;
    }

    /// <summary>
    /// True when the vectors are parallel or opposite within tolerance: ||dot| - 1| &lt; 0.1 means
    /// |dot| &gt; 0.9, about 25.8 degrees. At 20 degrees cos is 0.94, giving true; at 30 degrees it
    /// is 0.87, giving false. A zero vector normalizes to zero, so the result is false.
    /// </summary>
    public bool TwoVectorii(Vector3 v1, Vector3 v2)
    {
        bool cck = false;
        float aa1 = Vector3.Dot(v1.normalized, v2.normalized);
        if (Mathf.Abs(Mathf.Abs(aa1) - 1.0f) < 0.1f)
        {
            cck = true;
        }
        return cck;
    }

    public void AddEndPL(int mid1, int mid2)
    {
        int End0;
        int flange0;
        int type;
        float Lb, Li;
        string XY;
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        // Adding goes ahead only when the pair passes the geometry checks, and then only when
        // CheckExisitingEndPL does not already report a connection for it.
        bool chk2 = CkBCInter(mid1, mid2, out End0, out Lb, out Li, out flange0, out type, out XY);
        if (chk2 == false)
        {
            txtMessage.text = "selected beam or column /girder is not applicable";
            return;
        }
        if (CheckExisitingEndPL(mid1, mid2))
        {
            gv.txtAlert.text = "Connection could not be added to the exisitng one";
            gv.AlertPanel.SetActive(true);
            return;
        }

        float db0, g0, p0, Xe0, Ze0, te0, W10, PLEv0, ed0;
        int n0;
        // A field that fails to parse leaves its value at 0, because TryParse sets the out value
        // to default on failure.
        float.TryParse(indb.text.ToString(), out db0);
        float.TryParse(ing.text.ToString(), out g0);
        float.TryParse(inp.text.ToString(), out p0);
        int.TryParse(inn.text.ToString(), out n0);
        float.TryParse(inXe.text.ToString(), out Xe0);
        float.TryParse(inZe.text.ToString(), out Ze0);
        float.TryParse(inte.text.ToString(), out te0);
        float.TryParse(inW1.text.ToString(), out W10);
        float.TryParse(inPLEv.text.ToString(), out PLEv0);
        float.TryParse(ined.text.ToString(), out ed0);
        // Inch input is changed to millimetres, so stored connections are always in mm; 0.75 in.
        // becomes 19.05 mm.
        if (gv.isUnit == false)
        {
            db0 *= 25.4f;
            g0 *= 25.4f;
            p0 *= 25.4f;
            Xe0 *= 25.4f;
            Ze0 *= 25.4f;
            te0 *= 25.4f;
            W10 *= 25.4f;
            PLEv0 *= 25.4f;
            ed0 *= 25.4f;
        }

        int fm = listMatPL.value + 1;
        int bm = listMatBolt.value + 1;
        int wm = listMatWeld.value + 1;

        int ckb = 0;
        if (ckBolted.isOn)
        {
            ckb = 1;
        }

        // The per-connection lists are parallel: each gets exactly one entry here, so one index
        // selects one connection in all of them and they must be appended together.
        EndPLMatBolt.Add(bm);
        EndPLMatPL.Add(fm);
        EndPLMatWeld.Add(wm);

        EndPLdb.Add(db0);
        EndPLg.Add(g0);
        EndPLp.Add(p0);
        EndPLn.Add(n0);
        EndPLXe.Add(Xe0);
        EndPLZe.Add(Ze0);
        EndPLte.Add(te0);
        EndPLw1.Add(W10);
        EndPLev.Add(PLEv0);
        Ended.Add(ed0);
        EndPLBeam.Add(mid1);
        EndPLColumn.Add(mid2);
        EndPLEnd.Add(End0);
        EndPLBolted.Add(ckb);

        maxEndPLID = maxEndPLID + 1;
        EndPLID.Add(maxEndPLID);

        NEndPLs = NEndPLs + 1;
        NEndPLsL = NEndPLsL + 1;

        // The display name joins "GEPL-" and the new ID, so ID 5 gives "GEPL-5"; the true argument
        // and all the geometry are passed on to AddEndPL0, and gv.SaveView is called right after
        // it.
        AddEndPL0(mid1, mid2, End0, type, flange0, fm, bm, ckb, XY, te0, Xe0, Ze0, db0, g0, p0, ed0, n0, Li, PLEv0, W10,
            "GEPL-" + maxEndPLID.ToString(), true);
        gv.SaveView();
    }

}
