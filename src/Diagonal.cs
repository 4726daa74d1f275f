/*
 * Runs a Unity panel for entering diagonal bracing connection data. Checkboxes for bolted, connect
 * plate, column end plate, beam end plate and claw angle decide which inputs are shown and how
 * some are captioned. Material and section dropdowns are filled from the View component on the
 * "Main Camera" object, which every method looks up again with GameObject.Find. Each input has a
 * ck* validator that restores its Start default and raises View's alert panel when the entry is
 * rejected. Apply clears per-run state, then either sets V0.opMode to 36 or calls ModifyDiagonal,
 * DiagS16 or DiagAISC, chosen by listDiagAct.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal : MonoBehaviour
{
    /// <summary>
    /// Hidden in Start and shown or hidden by ClickDiagPanel; its position is written directly by
    /// Start and DiagDrag.
    /// </summary>
    public GameObject DiagPanel;
    /// <summary>
    /// Status line inside the panel; emptied when the panel opens and at the start of Apply, then
    /// written by CheckClawAngle or the IsOutOfLimits branch of Apply.
    /// </summary>
    public Text txtMessage;
    /// <summary>
    /// Start gives each of these fields the same text that its ck* validator puts back on a
    /// rejected entry, so a reset always lands on the opening default; inDiagUR has no validator
    /// and is emptied on open and by Apply.
    /// </summary>
    public InputField intp, indb, ing0, inp0, inn0, ine0, inw0c, inte1, inwe1, ing1, inp1, inn1,
        inw0b, inte2, inwe2, ing2, inp2, inn2, ing3, inp3, inn3, inDiagUR, intc, inwc;
    /// <summary>
    /// Each toggle has a matching Set* method that must run after isOn changes, or the shown fields
    /// no longer match the toggle; ckClaw also decides whether Apply calls CheckClawAngle.
    /// </summary>
    public Toggle ckBolted, ckColEndPL, ckBmEndPL, ckCPlate, ckClaw;
    /// <summary>
    /// Names starting with txtm are the unit captions rewritten by SetUnit19; txtg0, txtp0, txtg3,
    /// txtp3, txtte1 and txtte2 get new text from the Set* methods, and the rest are only shown or
    /// hidden.
    /// </summary>
    public Text txtmtp, txtmdb, txtmg0, txtmp0, txtme0, txtg0, txtp0, txte0, txtn0,
            txtmw0c, txtw0c, txtmw0b, txtw0b, txtmte1, txtmwe1, txtmg1, txtmp1,
            txtmte2, txtmwe2, txtmg2, txtmp2, txtte1, txtwe1, txtg1, txtp1, txtn1,
            txtte2, txtwe2, txtg2, txtp2, txtn2, txttc, txtmtc, txtwc, txtmwc,
            txtg3, txtp3, txtn3, txtmg3, txtmp3;
    /// <summary>
    /// The three material lists and listClawAngle are rebuilt each time the panel opens;
    /// listDiagAct's index picks the branch in Apply, and listConnect goes back to 0 when the panel
    /// closes.
    /// </summary>
    public Dropdown listClawAngle, listMatBolt, listMatPL, listMatWeld, listDiagAct, listConnect;
    public Toggle ckFullL1;
    public Toggle ckFullL2;
    public int NDiags;        // number of diagonal members;
    /// <summary>
    /// Static, so one value is shared by every Diagonal instance rather than held per component.
    /// </summary>
    public static int NDiagsL;
    public int maxDiagID;     // max ID number of all diagonal members;
    /// <summary>
    /// Emptied in Start and again at the start of each Apply that passes the limit check.
    /// </summary>
    public string strReport0;
    /// <summary>
    /// n3 and Res0 are both set to zero at the start of every Apply that passes the limit check, so
    /// no value carries over from an earlier action.
    /// </summary>
    private int n3;
    private float Res0;

    /// <summary>
    /// Each toggle is set and its Set* method called straight away, in this order. SetBolted may
    /// show inn3 if ckClaw is already on in the scene, but SetClawAngle then runs with ckClaw off
    /// and hides it, so the end state is consistent.
    /// </summary>
    void Start()
    {
        DiagPanel.SetActive(false);
        // The Vector2 converts implicitly to a Vector3 with z = 0, so the panel is placed at (380,
        // 380, 0).
        DiagPanel.transform.position = new Vector2(380, 380);
        ckBolted.isOn = true;
        SetBolted();
        ckCPlate.isOn = false;
        SetCPlate();
        ckColEndPL.isOn = true;
        SetColEndPL();
        ckBmEndPL.isOn = true ;
        SetBmEndPL();
        ckClaw.isOn = false;
        SetClawAngle();
        // Defaults are written as text because the ck* validators and other readers parse the
        // fields' strings.
        intp.text = "13"; indb.text = "19";
        ing0.text = "45"; inp0.text = "100"; ine0.text = "45"; inn0.text = "2";
        inw0c.text = "6"; inte1.text = "16"; inwe1.text = "150";
        ing1.text = "80"; inp1.text = "90"; inn1.text = "3";
        inw0b.text = "6"; inte2.text = "16"; inwe2.text = "150";
        ing2.text = "80"; inp2.text = "90"; inn2.text = "3";
        intc.text = "10"; inwc.text = "150";
        ing3.text = "45"; inp3.text = "90"; inn3.text = "2"; inDiagUR.text = "0";
        strReport0 = ""; 
    }
    /// <summary>
    /// In bolted mode, shows the edge distance and bolt row inputs for the bracing and captions the
    /// first two as g0/p0. Otherwise it hides those inputs and recaptions ing0/inp0 as Dw/LDw, so
    /// the same fields then hold the weld entries; ing3/inp3 change the same way.
    /// </summary>
    public void SetBolted()
    {
        if (ckBolted.isOn)
        {
            ine0.gameObject.SetActive(true);
            txte0.gameObject.SetActive(true);
            txtme0.gameObject.SetActive(true);
            txtg0.text = "g0 =";
            txtp0.text = "p0 =";
            inn0.gameObject.SetActive(true);
            txtn0.gameObject.SetActive(true);
            txtg3.text = "g3 =";
            txtp3.text = "p3 =";
            // The n3 row count needs both bolted and claw angle on; SetClawAngle makes the same
            // check from the other side, so the order of the two calls does not matter.
            if (ckClaw.isOn)
            {
                inn3.gameObject.SetActive(true);
                txtn3.gameObject.SetActive(true);
            }
        }
        else
        {
            ine0.gameObject.SetActive(false);
            txte0.gameObject.SetActive(false);
            txtme0.gameObject.SetActive(false);
            txtg0.text = "Dw =";
            txtp0.text = "LDw =";
            inn0.gameObject.SetActive(false);
            txtn0.gameObject.SetActive(false);
            txtg3.text = "Dw3 =";
            txtp3.text = "LDw3 =";
            // Hidden here whatever ckClaw says, because without bolts there are no claw angle bolt
            // rows.
            inn3.gameObject.SetActive(false);
            txtn3.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Shows or hides all six controls for connect plate thickness and width as one group; no
    /// captions change.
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
    /// <summary>
    /// With the column end plate off, the width and bolt group inputs are hidden. inte1 stays
    /// visible but is recaptioned Lw1, so that field is reused for a different entry.
    /// </summary>
    public void SetColEndPL()
    {
        if (ckColEndPL.isOn)
        {
            inwe1.gameObject.SetActive(true);
            txtwe1.gameObject.SetActive(true);
            txtmwe1.gameObject.SetActive(true);
            ing1.gameObject.SetActive(true);
            txtg1.gameObject.SetActive(true);
            txtmg1.gameObject.SetActive(true);
            inp1.gameObject.SetActive(true);
            txtp1.gameObject.SetActive(true);
            txtmp1.gameObject.SetActive(true);
            txtte1.text = "te1 =";
            inn1.gameObject.SetActive(true);
            txtn1.gameObject.SetActive(true);

        }
        else
        {
            inwe1.gameObject.SetActive(false);
            txtwe1.gameObject.SetActive(false);
            txtmwe1.gameObject.SetActive(false);
            ing1.gameObject.SetActive(false);
            txtg1.gameObject.SetActive(false);
            txtmg1.gameObject.SetActive(false);
            inp1.gameObject.SetActive(false);
            txtp1.gameObject.SetActive(false);
            txtmp1.gameObject.SetActive(false);
            txtte1.text = "Lw1 =";
            inn1.gameObject.SetActive(false);
            txtn1.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Mirrors SetColEndPL for the beam side: inte2 stays visible and is recaptioned Lw2 when the
    /// beam end plate is off.
    /// </summary>
    public void SetBmEndPL()
    {
        if (ckBmEndPL.isOn)
        {
            inwe2.gameObject.SetActive(true);
            txtwe2.gameObject.SetActive(true);
            txtmwe2.gameObject.SetActive(true);
            ing2.gameObject.SetActive(true);
            txtg2.gameObject.SetActive(true);
            txtmg2.gameObject.SetActive(true);
            inp2.gameObject.SetActive(true);
            txtp2.gameObject.SetActive(true);
            txtmp2.gameObject.SetActive(true);
            txtte2.text = "te2 =";
            inn2.gameObject.SetActive(true);
            txtn2.gameObject.SetActive(true);

        }
        else
        {
            inwe2.gameObject.SetActive(false);
            txtwe2.gameObject.SetActive(false);
            txtmwe2.gameObject.SetActive(false);
            ing2.gameObject.SetActive(false);
            txtg2.gameObject.SetActive(false);
            txtmg2.gameObject.SetActive(false);
            inp2.gameObject.SetActive(false);
            txtp2.gameObject.SetActive(false);
            txtmp2.gameObject.SetActive(false);
            txtte2.text = "Lw2=";
            inn2.gameObject.SetActive(false);
            txtn2.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Shows the claw section dropdown and the g3/p3 inputs when the claw angle is on; the row
    /// count inn3 also needs ckBolted. Turning the claw off hides all of them, including n3.
    /// </summary>
    public void SetClawAngle()
    {
        if (ckClaw.isOn)
        {
            listClawAngle.gameObject.SetActive(true);
            ing3.gameObject.SetActive(true);
            txtg3.gameObject.SetActive(true);
            txtmg3.gameObject.SetActive(true);
            inp3.gameObject.SetActive(true);
            txtp3.gameObject.SetActive(true);
            txtmp3.gameObject.SetActive(true);
            if (ckBolted.isOn)
            {
                inn3.gameObject.SetActive(true);
                txtn3.gameObject.SetActive(true);
            }

        }
        else
        {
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
    /// <summary>
    /// Each click first calls SetMode0 on the CanvasMenager component and then flips the panel
    /// between open and closed.
    /// </summary>
    public void ClickDiagPanel() 
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (!DiagPanel.activeSelf) 
        {
            txtMessage.text = ""; inDiagUR.text = "";
            DiagPanel.SetActive(true);
            // The lists are rebuilt on every opening, so they follow the current V0.NMats and
            // V0.NSections instead of the counts from the last time the panel was shown.
            PopListMatBolt();PopListMatPL();PopListMatWeld();
            PopListClawAngle();
            // Runs after the dropdowns are filled, so their options exist before any of their
            // values are read or set.
            ReadInfoSelDiag();
        }
        else
        {
            DiagPanel.SetActive(false);
            listConnect.value = 0;
            // Closing writes opMode 0 over any mode in effect, including the 36 that Apply sets
            // for adding a member.
            V0.opMode = 0;
        }
        V0 = null;
    }
    /// <summary>
    /// Option labels count from 1 while the dropdown index counts from 0. With NMats = 2 and MatTag
    /// {"A","B"}, the options are "1 - (A)" and "2 - (B)", so value 0 means material 1.
    /// </summary>
    void PopListMatBolt()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();  //Read the data
        // The array is sized to NMats, so only the defined materials go into the option list.
        string[] strOptions = new string[V0.NMats];
        for (int k = 0; k < V0.NMats; k++)
            strOptions[k] = (k + 1).ToString() + " - (" + V0.MatTag[k] + ")";
        listMatBolt.ClearOptions();
        List<string> dataList1 = new List<string>(strOptions);
        listMatBolt.AddOptions(dataList1);
        strOptions = null;
        V0 = null;
    }
    /// <summary>
    /// Built the same way as the bolt list, so a given index means the same material in all three
    /// material dropdowns.
    /// </summary>
    void PopListMatWeld()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();  //Read the data
        string[] strOptions = new string[V0.NMats];
        for (int k = 0; k < V0.NMats; k++)
            strOptions[k] = (k + 1).ToString() + " - (" + V0.MatTag[k] + ")";
        listMatWeld.ClearOptions();
        List<string> dataList1 = new List<string>(strOptions);
        listMatWeld.AddOptions(dataList1);
        strOptions = null;
        V0 = null;
    }
    /// <summary>
    /// Same labels and order as the bolt and weld lists.
    /// </summary>
    void PopListMatPL()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();  //Read the data
        string[] strOptions = new string[V0.NMats];
        for (int k = 0; k < V0.NMats; k++)
            strOptions[k] = (k + 1).ToString() + " - (" + V0.MatTag[k] + ")";
        listMatPL.ClearOptions();
        List<string> dataList1 = new List<string>(strOptions);
        listMatPL.AddOptions(dataList1);
        strOptions = null;
        V0 = null;
    }
    public void PopListClawAngle() // claw angle in data base
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();  //Read the data
        // Sized to NSections, one option for each section.
        // CheckClawAngle reads section arrays at listClawAngle.value, so this list's order must
        // match those arrays.
        string[] strOptions = new string[V0.NSections];
        // Labels are the SShape strings as stored, with no numbering added.
        for (int k = 0; k < V0.NSections; k++) strOptions[k] = V0.SShape[k];
        listClawAngle.ClearOptions();
        List<string> dataList1 = new List<string>(strOptions);
        listClawAngle.AddOptions(dataList1);
        strOptions = null;
        V0 = null;
    }
    /// <summary>
    /// Drags are ignored unless View.listPan is 2; then the panel follows Input.mousePosition,
    /// which is given in screen pixels.
    /// </summary>
    public void DiagDrag()       // after drag ,Evaluate the coordinates
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
            DiagPanel.transform.position = Input.mousePosition;
    }
    public void SetUnit19()
    {
        // Both branches rewrite the same 19 unit captions: "mm" when isUnit is true, "in."
        // otherwise. Only captions change; numbers already typed in the fields, including the
        // Start defaults, are not converted.
        if (GameObject.Find("Main Camera").GetComponent<View>().isUnit)
        {
            txtmtp.text = "mm"; txtmdb.text = "mm";
            txtmg0.text = "mm"; txtmp0.text = "mm";
            txtme0.text = "mm"; txtmw0c.text = "mm";
            txtmte1.text = "mm";
            txtmwe1.text = "mm";
            txtmg1.text = "mm";
            txtmp1.text = "mm"; txtmw0b.text = "mm";
            txtmte2.text = "mm";
            txtmwe2.text = "mm";
            txtmg2.text = "mm";
            txtmp2.text = "mm";
            txtmtc.text="mm";txtmwc.text="mm";
            txtmg3.text = "mm";
            txtmp3.text = "mm";
        }
        else
        {
            txtmtp.text = "in."; txtmdb.text = "in.";
            txtmg0.text = "in."; txtmp0.text = "in.";
            txtme0.text = "in."; txtmw0c.text = "in.";
            txtmte1.text = "in.";
            txtmwe1.text = "in.";
            txtmg1.text = "in.";
            txtmp1.text = "in.";
            txtmw0b.text = "in.";
            txtmte2.text = "in.";
            txtmwe2.text = "in.";
            txtmg2.text = "in.";
            txtmp2.text = "in.";
            txtmtc.text = "in."; txtmwc.text = "in.";
            txtmg3.text = "in.";
            txtmp3.text = "in.";
        }
    }

    // Data verification at bracing
    public void cktp()
    {
        // Every ck* validator follows this pattern: parse the field, and if parsing fails or the
        // value is out of range, show a message on V0's alert panel and put back the Start
        // default. A valid entry is left exactly as typed.
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        // float.TryParse uses the current culture. "abc" fails the parse, and "0" or "-3" fail the
        // > 0 test; each case resets the field to "13".
        if (!float.TryParse(intp.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " gusset plate thickness is not acceptable ";
            V0.AlertPanel.SetActive(true);
            intp.text = "13";
        }
        V0 = null;
    }
    public void ckdb()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(indb.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " bolt diameter is not acceptable ";
            V0.AlertPanel.SetActive(true);
            indb.text = "19";
        }
        V0 = null;
    }
    public void ckg0()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(ing0.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " gauge for bolts with bracing is not acceptable ";
            V0.AlertPanel.SetActive(true);
            ing0.text = "45";
        }
        V0 = null;
    }
    public void ckp0()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(inp0.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " pitch for bolts with bracing is not acceptable ";
            V0.AlertPanel.SetActive(true);
            inp0.text = "100";
        }
        V0 = null;
    }
    public void cke0()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(ine0.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " edge distance for bolts with bracing is not acceptable ";
            V0.AlertPanel.SetActive(true);
            ine0.text = "45";
        }
        V0 = null;
    }
    public void ckn0()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        int f0;
        // Row counts are whole numbers of at least 2. "1" is reset to "2", and "2.5" fails
        // int.TryParse, so it is reset as well.
        if (!int.TryParse(inn0.text.ToString(), out f0) || f0 < 2)
        {
            V0.txtAlert.text = " rows of bolts with bracing are not acceptable ";
            V0.AlertPanel.SetActive(true);
            inn0.text = "2";
        }
        V0 = null;
    }
    public void ckw0c()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(inw0c.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " weld leg size with column is not acceptable ";
            V0.AlertPanel.SetActive(true);
            inw0c.text = "6";
        }
        V0 = null;
    }
    public void ckte1()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(inte1.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " thickness of end plate with column is not acceptable ";
            V0.AlertPanel.SetActive(true);
            inte1.text = "16";
        }
        V0 = null;
    }
    public void ckwe1()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        int f0;
        // The width is parsed as an int, so "150.5" is rejected and reset to "150" even though it
        // is positive.
        if (!int.TryParse(inwe1.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = "width of end plate with column not acceptable ";
            V0.AlertPanel.SetActive(true);
            inwe1.text = "150";
        }
        V0 = null;
    }
    public void ckg1()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(ing1.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " gauge for bolts with end plate for column is not acceptable ";
            V0.AlertPanel.SetActive(true);
            ing1.text = "80";
        }
        V0 = null;
    }
    public void ckp1()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(inp1.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " pitch for bolts with end plate for column is not acceptable ";
            V0.AlertPanel.SetActive(true);
            inp1.text = "90";
        }
        V0 = null;
    }
    public void ckn1()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        int f0;
        // The minimum is 2 but the reset value is 3, so an entry of "1" becomes "3".
        if (!int.TryParse(inn1.text.ToString(), out f0) || f0 < 2)
        {
            V0.txtAlert.text = " rows of bolts with end plate for column are not acceptable ";
            V0.AlertPanel.SetActive(true);
            inn1.text = "3";
        }
        V0 = null;
    }
    public void ckw0b()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(inw0b.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " weld leg size with beam is not acceptable ";
            V0.AlertPanel.SetActive(true);
            inw0b.text = "6";
        }
        V0 = null;
    }
    public void ckte2()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(inte2.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " thickness of end plate with beam is not acceptable ";
            V0.AlertPanel.SetActive(true);
            inte2.text = "16";
        }
        V0 = null;
    }
    public void ckwe2()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        int f0;
        // Parsed as an int like ckwe1, so a decimal width is reset to "150".
        if (!int.TryParse(inwe2.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = "width of end plate with beam not acceptable ";
            V0.AlertPanel.SetActive(true);
            inwe2.text = "150";
        }
        V0 = null;
    }
    public void ckg2()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(ing2.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " gauge for bolts with end plate for beam is not acceptable ";
            V0.AlertPanel.SetActive(true);
            ing2.text = "80";
        }
        V0 = null;
    }
    public void ckp2()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(inp2.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " pitch for bolts with end plate for beam is not acceptable ";
            V0.AlertPanel.SetActive(true);
            inp2.text = "90";
        }
        V0 = null;
    }
    public void ckn2()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        int f0;
        // Same rule as ckn1: at least 2 rows, reset to "3".
        if (!int.TryParse(inn2.text.ToString(), out f0) || f0 < 2)
        {
            V0.txtAlert.text = " rows of bolts with end plate for beam are not acceptable ";
            V0.AlertPanel.SetActive(true);
            inn2.text = "3";
        }
        V0 = null;
    }
    public void cktc()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        // Runs whether or not ckCPlate has made this field visible.
        if (!float.TryParse(intc.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " connect plate thickness is not acceptable ";
            V0.AlertPanel.SetActive(true);
            intc.text = "10";
        }
        V0 = null;
    }
    public void ckwc()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(inwc.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " width of connection is not acceptable ";
            V0.AlertPanel.SetActive(true);
            inwc.text = "150";
        }
        V0 = null;
    }
    public void ckg3()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(ing3.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " gauge for bolts with claw angle is not acceptable ";
            V0.AlertPanel.SetActive(true);
            ing3.text = "45";
        }
        V0 = null;
    }
    public void ckp3()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        float f0;
        if (!float.TryParse(inp3.text.ToString(), out f0) || f0 <= 0)
        {
            V0.txtAlert.text = " pitch for bolts with claw angle is not acceptable ";
            V0.AlertPanel.SetActive(true);
            inp3.text = "90";
        }
        V0 = null;
    }
    public void ckn3()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        int f0;
        // The minimum and the reset value are both 2 here, unlike ckn1 and ckn2.
        if (!int.TryParse(inn3.text.ToString(), out f0) || f0 < 2)
        {
            V0.txtAlert.text = " rows of bolts with claw angle are not acceptable ";
            V0.AlertPanel.SetActive(true);
            inn3.text = "2";
        }
        V0 = null;
    }
    /// <summary>
    /// Accepts the section picked in listClawAngle only if its SType is "L" and its two leg sizes
    /// ds and bs differ by no more than 1. Returns false and writes the reason to txtMessage
    /// otherwise.
    /// </summary>
    public bool CheckClawAngle()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();
        if (V0.SType[listClawAngle.value] != "L")
        {
            txtMessage.text = "No, clip must be angle !";
            return false;
        }
        // ds and bs are read with .Value, so the entries at this index must hold a value; reading
        // a nullable with no value throws InvalidOperationException.
        float ds = V0.ds[listClawAngle.value].Value;
        float bs = V0.bs[listClawAngle.value].Value;
        // The tolerance is 1 unit: ds = 75 with bs = 75.5 passes, while ds = 100 with bs = 75
        // gives a difference of 25 and fails.
        if (Mathf.Abs(ds - bs) > 1f)
        {
            txtMessage.text = "No, clip angle must be equal leg !";
            return false;
        }
        V0 = null;
        return true;
    }
    // main control of bracing, according to the selection of operation and specification
    public void Apply()
    {
        View V0 = GameObject.Find("Main Camera").GetComponent<View>();   
        // When IsOutOfLimits is true, Apply returns before clearing txtMessage, inDiagUR or the
        // report state, so the message stays on screen and nothing else changes.
        if (V0.IsOutOfLimits()) 
        {
            txtMessage.text = "Not Applicable, Please purchase the license...";
            V0 = null;
            return;
        }
        // The previous result in inDiagUR and the report state are cleared before any branch runs,
        // so a failed check leaves them empty rather than stale.
        txtMessage.text = ""; inDiagUR.text = "";
        strReport0 = "";n3 = 0;Res0 = 0;
        if (listDiagAct.value == 0)   // add diagonal member
        {
            // CheckClawAngle runs before opMode changes; if it fails, the mode stays as it was and
            // txtMessage explains why.
            if (ckClaw.isOn && !CheckClawAngle())
                return;
            // Nothing is added in this call. Setting opMode to 36 only arms a pick, and message0
            // asks the user to pick the bracing.
            V0.opMode = 36;
            V0.message0.text = "[Add Diagonal Bracing Connection] pick the bracing: ";
        }
        else if (listDiagAct.value == 1)  // Modify the diagonal bracing
        {
            if (ckClaw.isOn && !CheckClawAngle())
                return;
            V0.message0.text = "Modify Selected Diagonal Bracing Connection";
            // Unlike adding, modifying runs at once with no pick step, after the same claw angle
            // check.
            ModifyDiagonal();
        }
        else if (listDiagAct.value == 2) // Specifications S16
        {
            // The specification branches skip CheckClawAngle, even when ckClaw is on.
            DiagS16();
        }
        else if (listDiagAct.value == 3) // Specifications AISC-360 LRFD
        {
            // DiagAISC gets true only for index 3.
            DiagAISC(true);
        }
        else        // Specifications AISC-360 ASD
        {
            // Any index from 4 upward lands here and passes false to DiagAISC.
            DiagAISC(false);
        }
        V0 = null;
    }
}
