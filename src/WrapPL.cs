/*
 * Drives a Unity UI panel for entering wrap-plate connection data. Toggles show or hide groups of
 * inputs, per-field validators reject bad text and restore defaults, and Apply dispatches the
 * chosen action. Panel state lives in the serialized UI references, while material tags, section
 * shapes and types, the alert panel and the operation mode are read from the View component on the
 * "Main Camera" object, looked up by name inside each method. Start seeds defaults and syncs
 * visibility; ClickWrapPLPanel fills the dropdowns from View before ReadInfoSelWrap runs; Apply
 * resets the per-run state, checks the clip and claw sections, then sets View's opMode, calls
 * ModifyWrap, or runs WrapS16 or WrapAISC. The section dropdowns must be filled before CheckAngle
 * or CheckClawAngle use their indices.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public partial class WrapPL : MonoBehaviour
{

    public GameObject WrapPLPanel;
    public Text txtMessage;
    public Dropdown listCAngle;
    public Toggle ckFlip;
    public Toggle ckLong;
    public Toggle ckCorner;
    public InputField incw;  //corner wedge
    public InputField intp;  // plate thickness
    public InputField ineg; // edge for bracing
    public InputField ine1; //edge distance
    public InputField ine2;
    public InputField inw0; // weld size between bracing and gusset plate   
    public InputField indb; // bolt size
    public InputField ing0;
    public InputField inp0;
    public InputField inn0;
    public InputField ine0;

    public InputField inL1;
    public InputField ing1;
    public InputField inp1;
    public InputField inn1;

    public InputField inL2;
    public InputField ing2;
    public InputField inp2;
    public InputField inn2;

    public Text txtBolt1;
    public Text txtBolt2;
    public Text txtcw;
    public Text txtmcw;
    public Text txtmtp;
    public Text txtmeg;
    public Text txtme1;
    public Text txtme2;
    public Text txtmw0;
    public Text txte1;
    public Text txte2;
    public Toggle ckBolted0;
    public Text txtmdb;
    public Text txtmg0;
    public Text txtmp0;
    public Text txtme0;
    public Text txtg0;
    public Text txtp0;
    public Text txte0;
    public Text txtn0;
    public Toggle ckBolted1;
    public Text txtmL1;
    public Text txtmg1;
    public Text txtmp1;
    public Text txtg1;
    public Text txtp1;
    public Text txtn1;
    public Toggle ckBolted2;
    public Text txtmL2;
    public Text txtmg2;
    public Text txtmp2;
    public Text txtg2;
    public Text txtp2;
    public Text txtn2;
    public Toggle ckClaw;
    public Dropdown listClawAngle;
    public InputField ing3;
    public InputField inp3;
    public InputField inn3;

    public Text txtg3;
    public Text txtp3;
    public Text txtn3;
    public Text txtmg3;
    public Text txtmp3;
    public Toggle ckCPlate;
    public Text txttc;
    public InputField intc;
    public Text txtmtc;
    public Text txtwc;
    public InputField inwc;
    public Text txtmwc;
    public InputField inWrapUR;

    public Dropdown listMatBolt;
    public Dropdown listMatPL;
    public Dropdown listMatWeld;
    public Dropdown listWrapAct;
    public Dropdown listConnect;
    public Dropdown listWrapLink;
    public int NWraps;
    /// <summary>
    /// Static, so one count is shared by all WrapPL instances rather than held per component.
    /// </summary>
    public static int NWrapsL;
    public int maxWPID;
    /// <summary>
    /// Set to an empty string in Start and again by each Apply that passes the limit check, so
    /// report text from an earlier run does not carry into the next action.
    /// </summary>
    public string strReport0;
    /// <summary>
    /// n3 and Res0 are zeroed by Apply together with strReport0, before any action branch runs.
    /// </summary>
    int n3;
    float Res0;

    void Start()
    {
        // The panel starts hidden at the fixed screen position (380, 388); ClickWrapPLPanel shows
        // it and WrapPLDrag can move it.
        WrapPLPanel.SetActive(false);
        WrapPLPanel.transform.position = new Vector2(380, 388);

        // Each toggle is set first and its Set method is called right after, so the visible fields
        // match the toggle from the start.
        ckCorner.isOn = false;
        SetCorner();

        ckCPlate.isOn = false;
        SetCPlate();
        ckBolted0.isOn = true;
        SetBolted0();
        ckBolted1.isOn = true;
        SetBolted1();
        ckBolted2.isOn = true;
        SetBolted2();
        // ckClaw is turned off only after SetBolted0 has run, so SetBolted0 may have shown inn3
        // and txtn3 based on the inspector value of ckClaw; SetClawAngle then hides both, so the
        // claw rows end up hidden in either case.
        ckClaw.isOn = false;
        SetClawAngle();
        // These defaults are the values the matching ck validators restore on bad input (for
        // example incw 50, intp 13, inn0 2), so a change here needs the same change there.
        incw.text = "50";
        intp.text = "13";
        ineg.text = "45";
        ine1.text = "35";
        ine2.text = "35";
        inw0.text = "6";
        indb.text = "19";
        //Bracing bolts
        ing0.text = "45";
        inp0.text = "100";
        ine0.text = "45";
        inn0.text = "2";
        //Beam 
        ing1.text = "45";
        inp1.text = "75";
        inL1.text = "150";
        inn1.text = "2";
        ing2.text = "45";
        inp2.text = "75";
        inL2.text = "150";
        inn2.text = "2";

        intc.text = "13";
        inwc.text = "150";
        ing3.text = "45";
        inp3.text = "90";
        inn3.text = "2";
        // inWrapUR starts at "0"; ClickWrapPLPanel and Apply later clear it to empty.
        inWrapUR.text = "0";
        strReport0 = "";
    }

    public void SetClawAngle()
    {
        // The claw inputs are shown as one group, but the row count inn3 also needs ckBolted0 on.
        // SetBolted0 applies the same rule from the other side, so inn3 is visible only when both
        // toggles are on.
        if (ckClaw.isOn)
        {
            listClawAngle.gameObject.SetActive(true);
            ing3.gameObject.SetActive(true);
            txtg3.gameObject.SetActive(true);
            txtmg3.gameObject.SetActive(true);
            inp3.gameObject.SetActive(true);
            txtp3.gameObject.SetActive(true);
            txtmp3.gameObject.SetActive(true);
            if (ckBolted0.isOn)
            {
                inn3.gameObject.SetActive(true);
                txtn3.gameObject.SetActive(true);
            }
        }
        else
        {
            // Hiding does not check ckBolted0, so turning the claw off hides inn3 and txtn3
            // whatever the bolting state.
            listClawAngle.gameObject.SetActive(false);
            ing3.gameObject.SetActive(false);
            txtg3.gameObject.SetActive(false);
            txtmg3.gameObject.SetActive(false);
            inp3.gameObject.SetActive(false);
            txtp3.gameObject.SetActive(false);
            txtmp3.gameObject.SetActive(false);
            inn3.gameObject.SetActive(false);
            txtn3.gameObject.SetActive(false);
        }
    }

    public void ClickWrapPLPanel()
    {
        // The scene must contain objects named "Main Camera" and "CanvasManager" that carry these
        // components.
        View SC = GameObject.Find("Main Camera").GetComponent<View>();
        CanvasMenager CM = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        // SetMode0 runs both when the panel opens and when it closes.
        CM.SetMode0();

        // Opening clears old messages, rebuilds the five dropdowns from View's current materials
        // and sections, and only then calls ReadInfoSelWrap, so the options match the current data
        // by the time it runs.
        if (!WrapPLPanel.activeSelf)
        {
            txtMessage.text = "";
            inWrapUR.text = "";
            WrapPLPanel.SetActive(true);
            PopListMatBolt();
            PopListMatPL();
            PopListMatWeld();
            PopListSection();
            PopListClawAngle();
            ReadInfoSelWrap();
        }
        else
        {
            // Closing resets listConnect to its first option and View.opMode to 0, which replaces
            // the 31 that Apply's add action sets.
            WrapPLPanel.SetActive(false);
            listConnect.value = 0;           
            SC.opMode = 0;
        }                
    }

    /// <summary>
    /// Moves the panel to the mouse position only while View.listPan is 2; any other value leaves
    /// the panel where it is.
    /// </summary>
    public void WrapPLDrag()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();
        if (SC.listPan == 2)
        {
            WrapPLPanel.transform.position = Input.mousePosition;
        }
    }

    /// <summary>
    /// Picks one unit suffix for all twenty unit labels from View.isUnit: true gives "mm" and false
    /// gives "in.". Only the labels change; numbers already typed and the defaults set in Start are
    /// not converted.
    /// </summary>
    public void SetUnit13()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        if (SC.isUnit)
        {
            txtmcw.text = "mm";
            txtmtp.text = "mm";
            txtmeg.text = "mm";
            txtme1.text = "mm";
            txtme2.text = "mm";
            txtmw0.text = "mm";
            txtmdb.text = "mm";
            txtmg0.text = "mm";
            txtmp0.text = "mm";
            txtme0.text = "mm";
            txtmL1.text = "mm";
            txtmg1.text = "mm";
            txtmp1.text = "mm";
            txtmL2.text = "mm";
            txtmg2.text = "mm";
            txtmp2.text = "mm";
            txtmtc.text = "mm";
            txtmwc.text = "mm";
            txtmg3.text = "mm";
            txtmp3.text = "mm";
        }
        else
        {
            txtmcw.text = "in.";
            txtmtp.text = "in.";
            txtmeg.text = "in.";
            txtme1.text = "in.";
            txtme2.text = "in.";
            txtmw0.text = "in.";
            txtmdb.text = "in.";
            txtmg0.text = "in.";
            txtmp0.text = "in.";
            txtme0.text = "in.";
            txtmL1.text = "in.";
            txtmg1.text = "in.";
            txtmp1.text = "in.";
            txtmL2.text = "in.";
            txtmg2.text = "in.";
            txtmp2.text = "in.";
            txtmtc.text = "in.";
            txtmwc.text = "in.";
            txtmg3.text = "in.";
            txtmp3.text = "in.";
        }
    }

    /// <summary>
    /// The corner wedge group is the inverse of ckCorner: checked hides incw and its two labels,
    /// unchecked shows them. A hidden field keeps its text.
    /// </summary>
    public void SetCorner()
    {
        if (ckCorner.isOn)
        {
            incw.gameObject.SetActive(false);
            txtcw.gameObject.SetActive(false);
            txtmcw.gameObject.SetActive(false);
        }
        else
        {
            incw.gameObject.SetActive(true);
            txtcw.gameObject.SetActive(true);
            txtmcw.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The connect-plate thickness and width inputs and their labels show only while ckCPlate is
    /// on; their values stay in the hidden fields and are not cleared.
    /// </summary>
    public void SetCPlate()
    {
        if (ckCPlate.isOn)
        {
            intc.gameObject.SetActive(true);
            txttc.gameObject.SetActive(true);
            txtmtc.gameObject.SetActive(true);
            inwc.gameObject.SetActive(true);
            txtwc.gameObject.SetActive(true);
            txtmwc.gameObject.SetActive(true);
        }
        else
        {
            intc.gameObject.SetActive(false);
            txttc.gameObject.SetActive(false);
            txtmtc.gameObject.SetActive(false);
            inwc.gameObject.SetActive(false);
            txtwc.gameObject.SetActive(false);
            txtmwc.gameObject.SetActive(false);
        }
    }

    public void SetBolted0()
    {
        if (ckBolted0.isOn)
        {
            // When bolted, the p0 label reads as pitch, and the gauge, edge-distance and row-count
            // inputs for the bracing bolts are shown.
            txtp0.text = "p0 =";
            ing0.gameObject.SetActive(true);
            txtg0.gameObject.SetActive(true);
            txtmg0.gameObject.SetActive(true);

            ine0.gameObject.SetActive(true);
            txte0.gameObject.SetActive(true);
            txtme0.gameObject.SetActive(true);
            inn0.gameObject.SetActive(true);
            txtn0.gameObject.SetActive(true);

            txtg3.text = "g3 =";
            txtp3.text = "p3 =";

            if (ckClaw.isOn)
            {
                inn3.gameObject.SetActive(true);
                txtn3.gameObject.SetActive(true);
            }
        }
        else
        {
            // When not bolted, inp0 stays visible under the label LDw, and the claw labels switch
            // to Dw3 and LDw3. ing3 and inp3 keep their fields and values but are shown under the
            // new labels, while the bracing bolt inputs are hidden.
            txtp0.text = " LDw =";
            ing0.gameObject.SetActive(false);
            txtg0.gameObject.SetActive(false);
            txtmg0.gameObject.SetActive(false);

            ine0.gameObject.SetActive(false);
            txte0.gameObject.SetActive(false);
            txtme0.gameObject.SetActive(false);
            inn0.gameObject.SetActive(false);
            txtn0.gameObject.SetActive(false);

            txtg3.text = "Dw3 =";
            txtp3.text = "LDw3 =";

            // inn3 is hidden here whatever ckClaw is, because claw rows are shown only when
            // bracing is bolted as well.
            inn3.gameObject.SetActive(false);
            txtn3.gameObject.SetActive(false);
        }
    }

    public void SetBolted1()
    {
        // Same relabel pattern for beam-1: when unbolted, ing1 and inp1 are shown as Dw1 and LDw1,
        // and the row count and edge distance e1 are hidden.
        if (ckBolted1.isOn)
        {
            txtg1.text = "g1 =";
            txtp1.text = "p1 =";

            inn1.gameObject.SetActive(true);
            txtn1.gameObject.SetActive(true);
            ine1.gameObject.SetActive(true);
            txtme1.gameObject.SetActive(true);
            txte1.gameObject.SetActive(true);
        }
        else
        {
            txtg1.text = "Dw1 =";
            txtp1.text = "LDw1 =";

            inn1.gameObject.SetActive(false);
            txtn1.gameObject.SetActive(false);
            ine1.gameObject.SetActive(false);
            txtme1.gameObject.SetActive(false);
            txte1.gameObject.SetActive(false);
        }
    }

    public void SetBolted2()
    {
        // Beam-2 follows the beam-1 pattern with its own fields: unbolted turns g2 and p2 into Dw2
        // and LDw2 and hides n2 and e2.
        if (ckBolted2.isOn)
        {
            txtg2.text = "g2 =";
            txtp2.text = "p2 =";

            inn2.gameObject.SetActive(true);
            txtn2.gameObject.SetActive(true);
            ine2.gameObject.SetActive(true);
            txtme2.gameObject.SetActive(true);
            txte2.gameObject.SetActive(true);
        }

        else
        {
            txtg2.text = " Dw2 =";
            txtp2.text = "LDw2 =";

            inn2.gameObject.SetActive(false);
            txtn2.gameObject.SetActive(false);
            ine2.gameObject.SetActive(false);
            txtme2.gameObject.SetActive(false);
            txte2.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each ck method validates one field. It parses the text, and on a parse failure or an
    /// out-of-range value it shows View's alert panel and puts back the Start default. Empty text
    /// fails TryParse, so clearing a field restores its default. Example: incw "-3" parses to -3,
    /// fails the kq &lt;= 0 test, and becomes "50".
    /// </summary>
    public void ckcw()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(incw.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " length of corner wedge is not acceptable ";
            SC.AlertPanel.SetActive(true);
            incw.text = "50";
        }
    }

    public void cktp()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(intp.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " gusset plate thickness is not acceptable ";
            SC.AlertPanel.SetActive(true);
            intp.text = "13";
        }
    }

    public void ckeg()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();
        float kq;
        if (!float.TryParse(ineg.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " edge distance between gusset plate and bracing is not acceptable ";
            SC.AlertPanel.SetActive(true);
            ineg.text = "45";
        }
    }

    public void cke1()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        int kq;
        // e1 is parsed as an int rather than a float, so "35.5" is rejected and reset to "35",
        // while the same text in ineg would pass.
        if (!int.TryParse(ine1.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = "edge distance for bolts with beam-1 not acceptable ";
            SC.AlertPanel.SetActive(true);
            ine1.text = "35";
        }
    }

    public void cke2()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        int kq;
        if (!int.TryParse(ine2.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = "edge distance for bolts with beam-2 not acceptable ";
            SC.AlertPanel.SetActive(true);
            ine2.text = "35";
        }
    }

    public void ckdb()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(indb.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " bolt diameter is not acceptable ";
            SC.AlertPanel.SetActive(true);
            indb.text = "19";
        }
    }

    public void ckg0()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(ing0.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " gauge for bolts with bracing is not acceptable ";
            SC.AlertPanel.SetActive(true);
            ing0.text = "45";
        }
    }

    public void ckp0()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(inp0.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " pitch for bolts with bracing is not acceptable ";
            SC.AlertPanel.SetActive(true);
            inp0.text = "100";
        }
    }

    public void ckw0()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(inw0.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " weld leg size is not acceptable ";
            SC.AlertPanel.SetActive(true);
            inw0.text = "6";
        }
    }

    public void cke0()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(ine0.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " edge distance for bolts with bracing is not acceptable ";
            SC.AlertPanel.SetActive(true);
            ine0.text = "45";
        }
    }

    public void ckn0()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        int kq;
        // Row counts need at least 2: "1" or "0" resets to "2", and a decimal such as "2.5" fails
        // int parsing.
        if (!int.TryParse(inn0.text.ToString(), out kq) || kq < 2)
        {
            SC.txtAlert.text = " rows of bolts for bracing are not acceptable ";
            SC.AlertPanel.SetActive(true);
            inn0.text = "2";
        }
    }


    public void ckL1()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        // The cutout length only has to be positive; no relation to g1, p1 or n1 is checked here.
        if (!float.TryParse(inL1.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " cutout length with beam-1 is not acceptable ";
            SC.AlertPanel.SetActive(true);
            inL1.text = "150";
        }
    }

    public void ckg1()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(ing1.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " gauge for bolts with beam-1 is not acceptable ";
            SC.AlertPanel.SetActive(true);
            ing1.text = "45";
        }
    }

    public void ckp1()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(inp1.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " pitch for bolts with beam-1 is not acceptable ";
            SC.AlertPanel.SetActive(true);
            inp1.text = "75";
        }
    }

    public void ckn1()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        int kq;
        // Same minimum of two rows as ckn0; ckn2 and ckn3 use it too.
        if (!int.TryParse(inn1.text.ToString(), out kq) || kq < 2)
        {
            SC.txtAlert.text = " rows of bolts for beam-1 are not acceptable ";
            SC.AlertPanel.SetActive(true);
            inn1.text = "2";
        }
    }

    public void ckL2()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(inL2.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " cutout length with beam-2 is not acceptable ";
            SC.AlertPanel.SetActive(true);
            inL2.text = "150";
        }
    }

    public void ckg2()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(ing2.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " gauge for bolts with beam-2 is not acceptable ";
            SC.AlertPanel.SetActive(true);
            ing2.text = "45";
        }
    }

    public void ckp2()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(inp2.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " pitch for bolts with beam-2 is not acceptable ";
            SC.AlertPanel.SetActive(true);
            inp2.text = "75";
        }
    }

    public void ckn2()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        int kq;
        if (!int.TryParse(inn2.text.ToString(), out kq) || kq < 2)
        {
            SC.txtAlert.text = " rows of bolts for beam-2 are not acceptable ";
            SC.AlertPanel.SetActive(true);
            inn2.text = "2";
        }
    }

    public void cktc()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(intc.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " connect plate thickness is not acceptable ";
            SC.AlertPanel.SetActive(true);
            intc.text = "13";
        }
    }

    public void ckwc()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(inwc.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " width of connection is not acceptable ";
            SC.AlertPanel.SetActive(true);
            inwc.text = "150";
        }
    }

    public void ckg3()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(ing3.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " gauge for bolts with claw angle is not acceptable ";
            SC.AlertPanel.SetActive(true);
            ing3.text = "45";
        }
    }

    public void ckp3()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        float kq;
        if (!float.TryParse(inp3.text.ToString(), out kq) || kq <= 0)
        {
            SC.txtAlert.text = " pitch for bolts with claw angle is not acceptable ";
            SC.AlertPanel.SetActive(true);
            inp3.text = "90";
        }
    }

    public void ckn3()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();

        int kq;
        if (!int.TryParse(inn3.text.ToString(), out kq) || kq < 2)
        {
            SC.txtAlert.text = " rows of bolts with claw angle are not acceptable ";
            SC.AlertPanel.SetActive(true);
            inn3.text = "2";
        }
    }

    void PopListMatBolt()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();
        // Makes one option per material, labeled by its 1-based number and tag; index 0 with tag
        // S1 gives "1 - (S1)". The dropdown value is therefore the zero-based material index.
        string[] Samples = new string[SC.NMats];
        for (int i = 0; i < SC.NMats; i++)
        {
            Samples[i] = (i + 1).ToString() + " - (" + SC.MatTag[i] + ")";
        }

        // ClearOptions runs before AddOptions, so reopening the panel replaces the list instead of
        // appending to it. With NMats at 0, the list ends up empty.
        listMatBolt.ClearOptions();
        List<string> AddSP = new List<string>(Samples);
        listMatBolt.AddOptions(AddSP);
    }

    void PopListMatWeld()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();
        // Built the same way as the bolt material list, for the weld material dropdown.
        string[] Samples = new string[SC.NMats];
        for (int i = 0; i < SC.NMats; i++)
        {
            Samples[i] = (i + 1).ToString() + " - (" + SC.MatTag[i] + ")";
        }

        listMatWeld.ClearOptions();
        List<string> AddSP = new List<string>(Samples);
        listMatWeld.AddOptions(AddSP);
    }

    void PopListMatPL()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();
        // Built the same way again, for the plate material dropdown.
        string[] Samples = new string[SC.NMats];
        for (int i = 0; i < SC.NMats; i++)
        {
            Samples[i] = (i + 1).ToString() + " - (" + SC.MatTag[i] + ")";
        }

        listMatPL.ClearOptions();
        List<string> AddSP = new List<string>(Samples);
        listMatPL.AddOptions(AddSP);
    }

    public void PopListSection()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();
        // Options follow SShape order one-to-one, so listCAngle.value can index SType directly in
        // CheckAngle. If View's section count changes, the list must be rebuilt before that index
        // is used again.
        string[] Samples = new string[SC.NSections];
        for (int i = 0; i < SC.NSections; i++)
        {
            Samples[i] = SC.SShape[i];
        }

        listCAngle.ClearOptions();
        List<string> AddSP = new List<string>(Samples);
        listCAngle.AddOptions(AddSP);
    }

    public bool CheckAngle()
    {
        bool YC = false;
        // The check passes only when the selected section's SType entry is exactly "L". Otherwise
        // it writes a message to txtMessage and returns false, and the caller decides whether that
        // blocks anything.
        if (GameObject.Find("Main Camera").GetComponent<View>().SType[listCAngle.value] == "L")
        {
            YC = true;
        }

        if (!YC)
        {
            txtMessage.text = "N0, clip must be angle !";
        }

        return YC;
    }

    public void PopListClawAngle()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();
        // Built the same way as listCAngle, so both dropdowns share View's section indexing.
        string[] Samples = new string[SC.NSections];
        for (int i = 0; i < SC.NSections; i++)
        {
            Samples[i] = SC.SShape[i];
        }

        listClawAngle.ClearOptions();
        List<string> AddSP = new List<string>(Samples);
        listClawAngle.AddOptions(AddSP);
    }

    public bool CheckClawAngle()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();
        // First test: the selected section's type must be "L".
        if (SC.SType[listClawAngle.value] != "L")
        {
            txtMessage.text = "No, claw must be angle !";
            return false;
        }

        // Second test: the ds and bs values at the selected index may differ by at most 1. For
        // example, 100 and 100.5 differ by 0.5 and pass, while 100 and 75 differ by 25 and fail.
        float ds = SC.ds[listClawAngle.value].Value;
        float bs = SC.bs[listClawAngle.value].Value;
        if (Mathf.Abs(ds - bs) > 1)
        {
            txtMessage.text = "No, claw angle must be equal leg !";
            return false;
        }
        return true;
    }

    public void Apply()
    {
        View SC = GameObject.Find("Main Camera").GetComponent<View>();
        // When IsOutOfLimits is true, Apply stops here before clearing anything, so the previous
        // report and result fields stay as they were.
        if (SC.IsOutOfLimits())
        {
            txtMessage.text = "Not Applicable, Please purchase the license...";
            return;
        }

        // Per-run output and state are reset before branching, so each action starts from empty
        // messages, an empty report and zero n3 and Res0.
        txtMessage.text = "";
        inWrapUR.text = "";
        strReport0 = "";
        n3 = 0;
        Res0 = 0;
        txtBolt1.text = "";
        txtBolt2.text = "";
        // listWrapAct picks the action by index: 0 is add, 1 is modify, 2 runs WrapS16, and 3 or
        // higher run WrapAISC, with the flag true only for 3.
        if (listWrapAct.value == 0)
        {
            // CheckAngle runs first and may set its message, but the clip only blocks the action
            // when beam-1 or beam-2 is bolted. With both unbolted, a non-angle clip is accepted.
            if(!CheckAngle() && (ckBolted1.isOn || ckBolted2.isOn))
            {
                return;
            }
            // The claw is checked only with ckClaw on; the && keeps CheckClawAngle from running,
            // and from writing txtMessage, otherwise.
            if(ckClaw.isOn && !CheckClawAngle())
            {
                return;
            }
            
            // Add builds nothing here: it only sets View.opMode to 31 and shows a prompt to pick
            // the bracing.
            SC.opMode = 31;

            SC.message0.text = "[Add Wrap Plate] pick the bracing: ";
        }
        else if (listWrapAct.value == 1)
        {
            if (!CheckAngle() && (ckBolted1.isOn || ckBolted2.isOn))
            {
                return;
            }
            if (ckClaw.isOn && !CheckClawAngle())
            {
                return;
            }
                        
            // Modify runs the same two checks as add, then calls ModifyWrap at once instead of
            // setting an opMode.
            SC.message0.text = "Modify Selected Wrap Plate";
            ModifyWrap();
        }
        else if (listWrapAct.value == 2) //carry out selected wrap plate on S16
        {
            // Actions 2 and higher skip the clip and claw section checks.
            WrapS16();
        }
        else if (listWrapAct.value == 3) //carry out selected wrap plate on AISC
        {
            WrapAISC(true);
        }
        else //carry out selected wrap plate on AISC
        {
            // Any index above 3 ends up here and calls WrapAISC with false.
            WrapAISC(false);
        }
    }
}
