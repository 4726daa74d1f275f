/*
 * Drives the input panel for a chevron braced connection and keeps its fields consistent with the
 * user's choices. Start hides the panel, fills default values, then sets each toggle and runs its
 * handler so that only the relevant field groups are visible. The bolted toggles also change the
 * captions on some fields. ClickCVNPanel opens and closes the panel, and on each opening it
 * rebuilds the material and clip angle dropdowns from the View component on "Main Camera". The ck*
 * validators put back a default when an entry is bad, and CheckClawAngle1 and CheckClawAngle2
 * reject a section that is not an equal-leg angle.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Manages GUI for beam-column chevron braced connections
/// </summary>
public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// canvas of CVN GUI
    /// </summary>
    public GameObject ChevronPanel;

    /// <summary>
    /// Shared status line. CheckClawAngle1 and CheckClawAngle2 write their rejection reason here,
    /// and ClickCVNPanel blanks it each time the panel opens.
    /// </summary>
    public Text txtMessage;
    /// <summary>
    /// Each in* field has a matching txtm* unit label that SetUnit15 fills, and most also have a
    /// txt* caption. The toggle handlers show or hide a field together with its labels, so a group
    /// never appears half visible.
    /// </summary>
    public InputField intp;
    public Text txtmtp;
    public InputField indb;
    public Text txtmdb;
    /// <summary>
    /// Bolt-or-weld switch for side 1. When it is off, SetBolted1 hides the edge distance and row
    /// count and relabels the remaining fields, so ing1 and inp1 carry a different quantity
    /// depending on this toggle.
    /// </summary>
    public Toggle ckBolted1;
    public InputField ing1;
    public InputField inp1;
    public InputField inn1;
    public InputField ine1;
    public Text txtmg1;
    public Text txtmp1;
    public Text txtme1;
    public Text txtg1;
    public Text txtp1;
    public Text txte1;
    public Text txtn1;

    public Toggle ckBolted2;
    public InputField ing2;
    public InputField inp2;
    public InputField inn2;
    public InputField ine2;
    public Text txtmg2;
    public Text txtmp2;
    public Text txtme2;
    public Text txtg2;
    public Text txtp2;
    public Text txte2;
    public Text txtn2;

    /// <summary>
    /// Weld leg size, checked by ckw0. It has a unit label but no toggle, so no handler ever hides
    /// it.
    /// </summary>
    public InputField inw0;
    public Text txtmw0;

    /// <summary>
    /// End plate group. SetEndPL shows or hides every field from inte to txtn3 as one block.
    /// </summary>
    public Toggle ckEndPL;
    public InputField inte;
    public InputField inwe;
    public Text txtmte;
    public Text txtmwe;
    public Text txtte;
    public Text txtwe;
    public InputField ing3;
    public InputField inp3;
    public InputField inn3;
    public Text txtmg3;
    public Text txtmp3;
    public Text txtg3;
    public Text txtp3;
    public Text txtn3;

    /// <summary>
    /// Connection plate group for side 1. SetCPlate1 toggles its thickness and width fields as a
    /// block; the side 2 group below works the same way through SetCPlate2.
    /// </summary>
    public Toggle ckCPlate1;
    public Text txttc1;
    public InputField intc1;
    public Text txtmtc1;
    public Text txtwc1;
    public InputField inwc1;
    public Text txtmwc1;

    public Toggle ckCPlate2;
    public Text txttc2;
    public InputField intc2;
    public Text txtmtc2;
    public Text txtwc2;
    public InputField inwc2;
    public Text txtmwc2;

    /// <summary>
    /// Clip angle group for side 1. The dropdown value is used directly as an index into the View
    /// section arrays, and the row count field appears only when side 1 is also bolted.
    /// </summary>
    public Toggle ckClaw1;
    public Dropdown listClawAngle1;
    public InputField ing1c;
    public InputField inp1c;
    public InputField inn1c;
    public Text txtg1c;
    public Text txtp1c;
    public Text txtn1c;
    public Text txtmg1c;
    public Text txtmp1c;

    public Toggle ckClaw2;
    public Dropdown listClawAngle2;
    public InputField ing2c;
    public InputField inp2c;
    public InputField inn2c;
    public Text txtg2c;
    public Text txtp2c;
    public Text txtn2c;
    public Text txtmg2c;
    public Text txtmp2c;

    /// <summary>
    /// Start fills this with 0, but ClickCVNPanel empties it on every opening.
    /// </summary>
    public InputField inCVNUR;
    /// <summary>
    /// The three material dropdowns share one layout: option F stands for material F and carries
    /// the label number F+1.
    /// </summary>
    public Dropdown listMatBolt;
    public Dropdown listMatPL;
    public Dropdown listMatWeld;
    public Dropdown listHV;
    public Dropdown listCVNAct;
    /// <summary>
    /// ClickCVNPanel sets this back to its first option when it closes the panel.
    /// </summary>
    public Dropdown listConnect;

    public int NCVNs;

    /// <summary>
    /// Static, so a single value is shared by every Chevron instance rather than held per
    /// component.
    /// </summary>
    public static int NCVNsL;

    public int maxCVNID;

    /// <summary>
    /// Emptied in Start.
    /// </summary>
    public string strReport0;

    private int n3;
    private float Res0;

    /// Start is called before the first frame update
    private void Start()
    {
        // The panel starts hidden at a fixed screen position, and only ClickCVNPanel makes it
        // visible.
        ChevronPanel.SetActive(false);
        ChevronPanel.transform.position = new Vector2(490, 380);
        // Each toggle is set before its handler runs, so the visible fields match the toggle state
        // from the first frame. The clip handlers run last on purpose: with both clips off, they
        // hide the clip row count fields that SetBolted1 and SetBolted2 may have left showing.
        ckBolted1.isOn = true;
        SetBolted1();
        ckBolted2.isOn = true;
        SetBolted2();
        ckCPlate1.isOn = false;
        SetCPlate1();
        ckCPlate2.isOn = false;
        SetCPlate2();
        ckEndPL.isOn = false;
        SetEndPL();
        ckClaw1.isOn = false;
        SetClawAngle1();
        ckClaw2.isOn = false;
        SetClawAngle2();

        // These defaults are the same values the ck* validators restore on bad input, for example
        // tp 13, db 19 and w0 6. SetUnit15 changes only the unit labels and never these numbers.
        intp.text = "13";
        indb.text = "19";
        inw0.text = "6";
        ing1.text = "45";
        inp1.text = "100";
        ine1.text = "45";
        inn1.text = "2";
        intc1.text = "10";
        inwc1.text = "150";
        ing2.text = "45";
        inp2.text = "100";
        ine2.text = "45";
        inn2.text = "2";
        intc2.text = "10";
        inwc2.text = "150";
        inte.text = "16";
        inwe.text = "150";
        ing3.text = "80";
        inp3.text = "90";
        inn3.text = "2";
        ing1c.text = "45";
        inp1c.text = "90";
        inn1c.text = "2";
        ing2c.text = "45";
        inp2c.text = "90";
        inn2c.text = "2";

        inCVNUR.text = "0";

        strReport0 = "";
    }
    /// <summary>
    /// Sets the clip angle 1
    /// </summary>
    public void SetClawAngle1()
    {
        // When the group is shown, the row count appears only if side 1 is bolted, because the
        // welded captions have no bolt rows. Hiding the group always hides the row count as well.
        if (ckClaw1.isOn)
        {
            listClawAngle1.gameObject.SetActive(true);
            ing1c.gameObject.SetActive(true);
            txtg1c.gameObject.SetActive(true);
            txtmg1c.gameObject.SetActive(true);
            inp1c.gameObject.SetActive(true);
            txtp1c.gameObject.SetActive(true);
            txtmp1c.gameObject.SetActive(true);
            if (ckBolted1.isOn)
            {
                inn1c.gameObject.SetActive(true);
                txtn1c.gameObject.SetActive(true);
            }
        }
        else
        {
            listClawAngle1.gameObject.SetActive(false);
            ing1c.gameObject.SetActive(false);
            txtg1c.gameObject.SetActive(false);
            txtmg1c.gameObject.SetActive(false);
            inp1c.gameObject.SetActive(false);
            txtp1c.gameObject.SetActive(false);
            txtmp1c.gameObject.SetActive(false);
            inn1c.gameObject.SetActive(false);
            txtn1c.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Sets the clip angle 2
    /// </summary>
    public void SetClawAngle2()
    {
        // Mirror of SetClawAngle1 for side 2, tied to ckBolted2 instead of ckBolted1.
        if (ckClaw2.isOn)
        {
            listClawAngle2.gameObject.SetActive(true);
            ing2c.gameObject.SetActive(true);
            txtg2c.gameObject.SetActive(true);
            txtmg2c.gameObject.SetActive(true);
            inp2c.gameObject.SetActive(true);
            txtp2c.gameObject.SetActive(true);
            txtmp2c.gameObject.SetActive(true);
            if (ckBolted2.isOn)
            {
                inn2c.gameObject.SetActive(true);
                txtn2c.gameObject.SetActive(true);
            }
        }
        else
        {

            listClawAngle2.gameObject.SetActive(false);
            ing2c.gameObject.SetActive(false);
            txtg2c.gameObject.SetActive(false);
            txtmg2c.gameObject.SetActive(false);
            inp2c.gameObject.SetActive(false);
            txtp2c.gameObject.SetActive(false);
            txtmp2c.gameObject.SetActive(false);
            inn2c.gameObject.SetActive(false);
            txtn2c.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Sets the unit
    /// </summary>
    public void SetUnit15()
    {
        // When v.isUnit is true every unit label reads mm, otherwise in. Values already typed in
        // the fields are left as they are.
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        if (v.isUnit)
        {
            txtmtp.text = "mm";
            txtmw0.text = "mm";
            txtmdb.text = "mm";
            txtmg1.text = "mm";
            txtmp1.text = "mm";
            txtme1.text = "mm";
            txtmtc1.text = "mm";
            txtmwc1.text = "mm";
            txtmg2.text = "mm";
            txtmp2.text = "mm";
            txtme2.text = "mm";
            txtmtc2.text = "mm";
            txtmwc2.text = "mm";

            txtmte.text = "mm";
            txtmwe.text = "mm";
            txtmg3.text = "mm";
            txtmp3.text = "mm";

            txtmg2c.text = "mm";
            txtmp2c.text = "mm";
            txtmg1c.text = "mm";
            txtmp1c.text = "mm";
        }
        else
        {
            txtmtp.text = "in.";
            txtmw0.text = "in.";
            txtmdb.text = "in.";
            txtmg1.text = "in.";
            txtmp1.text = "in.";
            txtme1.text = "in.";
            txtmtc1.text = "in.";
            txtmwc1.text = "in.";
            txtmg2.text = "in.";
            txtmp2.text = "in.";
            txtme2.text = "in.";
            txtmtc2.text = "in.";
            txtmwc2.text = "in.";
            txtmte.text = "in.";
            txtmwe.text = "in.";
            txtmg3.text = "in.";
            txtmp3.text = "in.";

            txtmg2c.text = "in.";
            txtmp2c.text = "in.";
            txtmg1c.text = "in.";
            txtmp1c.text = "in.";
        }
    }
    /// <summary>
    /// Clicks the CVN panel
    /// </summary>
    public void ClickCVNPanel()
    {
        // SetMode0 on the canvas manager runs before either branch, so both opening and closing
        // this panel reset the canvas mode.
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        CanvasMenager cvm = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        cvm.SetMode0();
        // On opening, the message and inCVNUR are blanked. The material and clip dropdowns are
        // then rebuilt from the current View data, which keeps them in step with materials or
        // sections added since the last opening. ReadInfoSelCVN is called only after the dropdowns
        // are filled.
        if (!ChevronPanel.activeSelf)
        {
            txtMessage.text = "";
            inCVNUR.text = "";
            ChevronPanel.SetActive(true);

            PopListMatBolt();
            PopListMatPL();
            PopListMatWeld();

            PopListClawAngle1();
            PopListClawAngle2();
            ReadInfoSelCVN();
        }
        else
        {
            // On closing, listConnect goes back to option 0 and the View opMode is set to 0.
            ChevronPanel.SetActive(false);
            listConnect.value = 0;
            v.opMode = 0;
        }
    }
    /// <summary>
    /// Pops the claw angle list 1
    /// </summary>
    public void PopListClawAngle1()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        // S holds the v.NSections sections in order, so the dropdown index matches the section
        // index used by CheckClawAngle1.
        string[] S = new string[v.NSections];
        // With v.NSections at zero the loop never runs and the dropdown ends up with no options.
        for (int F = 0; F < v.NSections; F++)
        {
            S[F] = v.SShape[F];
        }
        // The old options are cleared first, so reopening the panel replaces the list instead of
        // appending to it.
        listClawAngle1.ClearOptions();
        var items = new System.Collections.Generic.List<string>(S);
        listClawAngle1.AddOptions(items);
    }
    /// <summary>
    /// Pops the claw angle list 2
    /// </summary>
    public void PopListClawAngle2()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        // Same sizing as list 1, so a dropdown value maps straight to the same
        // index in v.SType, v.ds and v.bs.
        string[] S = new string[v.NSections];
        for (int F = 0; F < v.NSections; F++)
        {
            S[F] = v.SShape[F];
        }
        listClawAngle2.ClearOptions();
        var items = new System.Collections.Generic.List<string>(S);
        listClawAngle2.AddOptions(items);
    }
    /// <summary>
    /// Checks the claw angle 1
    /// </summary>
    /// <returns>
    ///   <c>true</c> if this instance [can check claw angle 1]; otherwise, <c>false</c>.
    /// </returns>
    public bool CheckClawAngle1()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        // The dropdown value indexes v.SType, v.ds and v.bs directly. The section must have type
        // L, and its d and b values must then be within 0.5 of each other; for example 100 and 100
        // passes, while 100 and 75 fails. On failure the reason goes to txtMessage and false is
        // returned; on success txtMessage is left unchanged.
        if (v.SType[listClawAngle1.value] != "L")
        {
            txtMessage.text = "No, clip must be angle !";
            return false;
        }
        else
        {
            float d, b;
            d = v.ds[listClawAngle1.value].Value;
            b = v.bs[listClawAngle1.value].Value;
            // The test is strictly greater than 0.5, so 100 and 100.5 still passes while 100 and
            // 101 fails.
            if (Mathf.Abs(d - b) > 0.5)
            {
                txtMessage.text = "No, clip angle must be equal leg !";
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Checks the claw angle 2
    /// </summary>
    /// <returns>
    ///   <c>true</c> if this instance [can check claw angle 2]; otherwise, <c>false</c>.
    /// </returns>
    public bool CheckClawAngle2()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        // Same rule as CheckClawAngle1, applied to the side 2 dropdown and writing to the same
        // txtMessage.
        if (v.SType[listClawAngle2.value] != "L")
        {
            txtMessage.text = "No, clip must be angle !";
            return false;
        }
        else
        {
            float d, b;
            d = v.ds[listClawAngle2.value].Value;
            b = v.bs[listClawAngle2.value].Value;
            if (Mathf.Abs(d - b) > 0.5)
            {
                txtMessage.text = "No, clip angle must be equal leg !";
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Chevrons the drag
    /// </summary>
    public void ChevronDrag()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        // The panel follows the mouse only while v.listPan is 2. Any other value leaves it where
        // it is.
        if (v.listPan == 2)
            ChevronPanel.transform.position = Input.mousePosition;
    }
    /// <summary>
    /// Pops the list mat bolt
    /// </summary>
    void PopListMatBolt()
    {
        // One option per material; when v.NMats is zero the dropdown is simply emptied.
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        // Sized to v.NMats, one option for each defined material.
        string[] S = new string[v.NMats];
        for (int F = 0; F < v.NMats; F++)
        {
            // Labels count from 1 while the dropdown value counts from 0. For example, the third
            // material gets the label 3 - (MatTag[2]) and the value 2.
            S[F] = (F + 1).ToString() + " - (" + v.MatTag[F] + ")";
        }
        listMatBolt.ClearOptions();
        var items = new System.Collections.Generic.List<string>(S);
        listMatBolt.AddOptions(items);
    }
    /// <summary>
    /// Pops the list mat weld
    /// </summary>
    void PopListMatWeld()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        // Same sizing as the bolt material list, keeping dropdown value equal to
        // material index.
        string[] S = new string[v.NMats];
        for (int F = 0; F < v.NMats; F++)
        {
            S[F] = (F + 1).ToString() + " - (" + v.MatTag[F] + ")";
        }
        listMatWeld.ClearOptions();
        var items = new System.Collections.Generic.List<string>(S);
        listMatWeld.AddOptions(items);
    }
    /// <summary>
    /// Pops the list mat pl.
    /// </summary>
    void PopListMatPL()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        // Same sizing as the bolt material list, keeping dropdown value equal to
        // material index.
        string[] S = new string[v.NMats];
        for (int F = 0; F < v.NMats; F++)
        {
            S[F] = (F + 1).ToString() + " - (" + v.MatTag[F] + ")";
        }
        listMatPL.ClearOptions();
        var items = new System.Collections.Generic.List<string>(S);
        listMatPL.AddOptions(items);
    }
    /// <summary>
    /// Sets the bolted1
    /// </summary>
    public void SetBolted1()
    {
        // When bolted, the edge distance and row count appear and the captions read g1, p1, g1c
        // and p1c. When welded, those fields hide and the same ing1, inp1, ing1c and inp1c fields
        // are captioned Dw1, LDw1, Dw1c and LDw1c instead.
        if (ckBolted1.isOn)
        {
            ine1.gameObject.SetActive(true);
            txte1.gameObject.SetActive(true);
            txtme1.gameObject.SetActive(true);
            inn1.gameObject.SetActive(true);
            txtn1.gameObject.SetActive(true);
            txtg1.text = "g1 =";
            txtp1.text = "p1 =";
            txtg1c.text = "g1c =";
            txtp1c.text = "p1c =";
            // The clip row count appears only if the clip is also on. Provided each toggle change
            // runs its handler, this and SetClawAngle1 together leave inn1c visible only when both
            // toggles are on.
            if (ckClaw1.isOn)
            {
                inn1c.gameObject.SetActive(true);
                txtn1c.gameObject.SetActive(true);
            }
        }
        else
        {
            ine1.gameObject.SetActive(false);
            txte1.gameObject.SetActive(false);
            txtme1.gameObject.SetActive(false);
            inn1.gameObject.SetActive(false);
            txtn1.gameObject.SetActive(false);
            txtg1.text = "Dw1 =";
            txtp1.text = "LDw1 =";
            txtg1c.text = "Dw1c =";
            txtp1c.text = "LDw1c =";
            inn1c.gameObject.SetActive(false);
            txtn1c.gameObject.SetActive(false);

        }
    }
    /// <summary>
    /// Sets the bolted2
    /// </summary>
    public void SetBolted2()
    {
        // Mirror of SetBolted1 for side 2, working with SetClawAngle2 in the same way.
        if (ckBolted2.isOn)
        {
            ine2.gameObject.SetActive(true);
            txte2.gameObject.SetActive(true);
            txtme2.gameObject.SetActive(true);
            inn2.gameObject.SetActive(true);
            txtn2.gameObject.SetActive(true);
            txtg2.text = "g2 =";
            txtp2.text = "p2 =";
            txtg2c.text = "g2c =";
            txtp2c.text = "p2c =";
            if (ckClaw2.isOn)
            {
                inn2c.gameObject.SetActive(true);
                txtn2c.gameObject.SetActive(true);
            }
        }
        else
        {
            ine2.gameObject.SetActive(false);
            txte2.gameObject.SetActive(false);
            txtme2.gameObject.SetActive(false);
            inn2.gameObject.SetActive(false);
            txtn2.gameObject.SetActive(false);
            txtg2.text = "Dw2 =";
            txtp2.text = "LDw2 =";
            txtg2c.text = "Dw2c =";
            txtp2c.text = "LDw2c =";
            inn2c.gameObject.SetActive(false);
            txtn2c.gameObject.SetActive(false);

        }
    }
    /// <summary>
    /// Sets the end pl
    /// </summary>
    public void SetEndPL()
    {
        // The end plate group is all or nothing: thickness, width, gauge, pitch and rows, with
        // their captions and unit labels, appear or hide together.
        if (ckEndPL.isOn)
        {
            inte.gameObject.SetActive(true);
            txtte.gameObject.SetActive(true);
            txtmte.gameObject.SetActive(true);
            inwe.gameObject.SetActive(true);
            txtwe.gameObject.SetActive(true);
            txtmwe.gameObject.SetActive(true);
            ing3.gameObject.SetActive(true);
            txtg3.gameObject.SetActive(true);
            txtmg3.gameObject.SetActive(true);
            inp3.gameObject.SetActive(true);
            txtp3.gameObject.SetActive(true);
            txtmp3.gameObject.SetActive(true);
            inn3.gameObject.SetActive(true);
            txtn3.gameObject.SetActive(true);
        }
        else
        {
            inte.gameObject.SetActive(false);
            txtte.gameObject.SetActive(false);
            txtmte.gameObject.SetActive(false);
            inwe.gameObject.SetActive(false);
            txtwe.gameObject.SetActive(false);
            txtmwe.gameObject.SetActive(false);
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
    /// Sets the connection plate1
    /// </summary>
    public void SetCPlate1()
    {
        // Thickness and width switch together with their captions and unit labels.
        if (ckCPlate1.isOn)
        {
            intc1.gameObject.SetActive(true);
            txttc1.gameObject.SetActive(true);
            txtmtc1.gameObject.SetActive(true);
            inwc1.gameObject.SetActive(true);
            txtwc1.gameObject.SetActive(true);
            txtmwc1.gameObject.SetActive(true);
        }
        else
        {
            intc1.gameObject.SetActive(false);
            txttc1.gameObject.SetActive(false);
            txtmtc1.gameObject.SetActive(false);
            inwc1.gameObject.SetActive(false);
            txtwc1.gameObject.SetActive(false);
            txtmwc1.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Sets the connection plate2
    /// </summary>
    public void SetCPlate2()
    {
        if (ckCPlate2.isOn)
        {
            intc2.gameObject.SetActive(true);
            txttc2.gameObject.SetActive(true);
            txtmtc2.gameObject.SetActive(true);
            inwc2.gameObject.SetActive(true);
            txtwc2.gameObject.SetActive(true);
            txtmwc2.gameObject.SetActive(true);
        }
        else
        {
            intc2.gameObject.SetActive(false);
            txttc2.gameObject.SetActive(false);
            txtmtc2.gameObject.SetActive(false);
            inwc2.gameObject.SetActive(false);
            txtwc2.gameObject.SetActive(false);
            txtmwc2.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// ChecK tp
    /// </summary>
    public void cktp()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        // Every validator follows this pattern. It parses the text, and if parsing fails or the
        // value is zero or less, it shows the View alert panel and puts back the Start default;
        // for example, an empty field or -3 becomes 13. A valid entry is left exactly as typed.
        if (!float.TryParse(intp.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " gusset plate thickness is not acceptable ";
            v.AlertPanel.SetActive(true);
            intp.text = "13";
        }
    }
    /// <summary>
    /// ChecK db
    /// </summary>
    public void ckdb()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(indb.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " bolt diameter is not acceptable ";
            v.AlertPanel.SetActive(true);
            indb.text = "19";
        }
    }
    /// <summary>
    /// ChecK w0
    /// </summary>
    public void ckw0()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(inw0.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " weld leg size is not acceptable ";
            v.AlertPanel.SetActive(true);
            inw0.text = "6";
        }
    }
    /// <summary>
    /// ChecK G1
    /// </summary>
    public void ckg1()
    {
        // A failed gauge entry for bracing-1 returns to 45, the same value Start uses.
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(ing1.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " gauge for bolts with bracing-1 is not acceptable ";
            v.AlertPanel.SetActive(true);
            ing1.text = "45";
        }
    }
    /// <summary>
    /// ChecK p1
    /// </summary>
    public void ckp1()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        // A failed pitch entry returns to 100, matching the Start value for side 1.
        if (!float.TryParse(inp1.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " pitch for bolts with bracing-1 is not acceptable ";
            v.AlertPanel.SetActive(true);
            inp1.text = "100";
        }
    }
    /// <summary>
    /// ChecK e1
    /// </summary>
    public void cke1()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(ine1.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " edge distance for bolts with bracing-1 is not acceptable ";
            v.AlertPanel.SetActive(true);
            ine1.text = "45";
        }
    }
    /// <summary>
    /// ChecK n1
    /// </summary>
    public void ckn1()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int n;
        // Row counts are parsed as integers and must be at least 2, so 1, 0 or 2.5 are all reset
        // to 2.
        if (!int.TryParse(inn1.text.ToString(), out n) || n < 2)
        {
            v.txtAlert.text = " rows of bolts with bracing-1 are not acceptable ";
            v.AlertPanel.SetActive(true);
            inn1.text = "2";
        }
    }
    /// <summary>
    /// ChecK G2
    /// </summary>
    public void ckg2()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(ing2.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " gauge for bolts with bracing-2 is not acceptable ";
            v.AlertPanel.SetActive(true);
            ing2.text = "45";
        }
    }
    /// <summary>
    /// ChecK p2
    /// </summary>
    public void ckp2()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        // Side 2 pitch uses the same rule and default as side 1.
        if (!float.TryParse(inp2.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " pitch for bolts with bracing-2 is not acceptable ";
            v.AlertPanel.SetActive(true);
            inp2.text = "100";
        }
    }
    /// <summary>
    /// ChecK e2
    /// </summary>
    public void cke2()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(ine2.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " edge distance for bolts with bracing-2 is not acceptable ";
            v.AlertPanel.SetActive(true);
            ine2.text = "45";
        }
    }
    /// <summary>
    /// ChecK n2
    /// </summary>
    public void ckn2()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int n;
        if (!int.TryParse(inn2.text.ToString(), out n) || n < 2)
        {
            v.txtAlert.text = " rows of bolts with bracing-2 are not acceptable ";
            v.AlertPanel.SetActive(true);
            inn2.text = "2";
        }
    }
    /// <summary>
    /// Ckte the end
    /// </summary>
    public void ckte()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        // End plate thickness returns to 16, its Start default.
        if (!float.TryParse(inte.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " thickness of end plate is not acceptable ";
            v.AlertPanel.SetActive(true);
            inte.text = "16";
        }
    }
    /// <summary>
    /// Ckwe the end
    /// </summary>
    public void ckwe()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int a;
        // This check parses an integer instead of a float, so a width such as 150.5 is rejected
        // and reset to 150.
        if (!int.TryParse(inwe.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = "width of end plate not acceptable ";
            v.AlertPanel.SetActive(true);
            inwe.text = "150";
        }
    }
    /// <summary>
    /// ChecK G3
    /// </summary>
    public void ckg3()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(ing3.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " gauge for bolts with end plate is not acceptable ";
            v.AlertPanel.SetActive(true);
            ing3.text = "80";
        }
    }
    /// <summary>
    /// ChecK p3
    /// </summary>
    public void ckp3()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        // End plate pitch returns to 90 and gauge to 80, matching Start.
        if (!float.TryParse(inp3.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " pitch for bolts with end plate is not acceptable ";
            v.AlertPanel.SetActive(true);
            inp3.text = "90";
        }
    }
    /// <summary>
    /// ChecK n3
    /// </summary>
    public void ckn3()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int n;
        // End plate rows use the same at-least-2 integer rule as the brace row counts.
        if (!int.TryParse(inn3.text.ToString(), out n) || n < 2)
        {
            v.txtAlert.text = " rows of bolts with end plate are not acceptable ";
            v.AlertPanel.SetActive(true);
            inn3.text = "2";
        }
    }
    /// <summary>
    /// Ckts the c1
    /// </summary>
    public void cktc1()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        // Connection plate defaults match Start: 10 for thickness and 150 for width, on both
        // sides.
        if (!float.TryParse(intc1.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " thickness of connect plate with bracing -1 is not acceptable ";
            v.AlertPanel.SetActive(true);
            intc1.text = "10";
        }
    }
    /// <summary>
    /// Ckws the c1
    /// </summary>
    public void ckwc1()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(inwc1.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " width of connection plate with bracing-1 is not acceptable ";
            v.AlertPanel.SetActive(true);
            inwc1.text = "150";
        }
    }
    /// <summary>
    /// Ckts the c2
    /// </summary>
    public void cktc2()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(intc2.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " thickness of connect plate with bracing -2 is not acceptable ";
            v.AlertPanel.SetActive(true);
            intc2.text = "10";
        }
    }
    /// <summary>
    /// Ckws the c2
    /// </summary>
    public void ckwc2()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(inwc2.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " width of connection plate with bracing-2 is not acceptable ";
            v.AlertPanel.SetActive(true);
            inwc2.text = "150";
        }
    }
    /// <summary>
    /// ChecK G1_C
    /// </summary>
    public void ckg1c()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        // Clip angle entries follow the same pattern, restoring the Start values of 45 for gauge
        // and 90 for pitch.
        if (!float.TryParse(ing1c.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " gauge for bolts with claw angle 1 is not acceptable ";
            v.AlertPanel.SetActive(true);
            ing1c.text = "45";
        }
    }
    /// <summary>
    /// ChecK p1_c
    /// </summary>
    public void ckp1c()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        float a;
        if (!float.TryParse(inp1c.text.ToString(), out a) || a <= 0)
        {
            v.txtAlert.text = " pitch for bolts with claw angle 1 is not acceptable ";
            v.AlertPanel.SetActive(true);
            inp1c.text = "90";
        }
    }
    /// <summary>
    /// ChecK n1_c
    /// </summary>
    public void ckn1c()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int n;
        // The clip 1 row count uses the same at-least-2 integer rule as the other row counts.
        if (!int.TryParse(inn1c.text.ToString(), out n) || n < 2)
        {
            v.txtAlert.text = " rows of bolts with claw angle 1 are not acceptable ";
            v.AlertPanel.SetActive(true);
            inn1c.text = "2";
        }
    }
}
