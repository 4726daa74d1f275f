/*
 * Drives the panel for stiffened shear tab connections between a beam and a column that already
 * carries a bolted or welded moment connection. Start and SetBolted set default values and show
 * either the bolt fields or the weld field, and the ck handlers check each field when it is
 * edited. Apply either puts the View into beam-pick mode, rebuilds the selected connections
 * through ModifySESTab, or runs a design check. AddSESTab and ModifySESTab read the panel in
 * millimetres, converting from inches when needed, and keep one entry per connection in parallel
 * lists indexed through SESTID. The geometry they build carries the tag "GSESTAB-<id>", which
 * ModifySESTab later uses to find, delete and redraw those parts. CkBCInter and GetOffset supply
 * the beam end, orientation, length and end offset that both paths need.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

public partial class SESTab : MonoBehaviour
{
    /// <summary>
    /// Root of the panel UI; Start hides it and ClickSESTabPanel toggles it.
    /// </summary>
    public GameObject SESTabPanel;

    /// <summary>
    /// Status line for refusals from Apply, AddSESTab and CkBCInter; Apply and panel opening clear
    /// it.
    /// </summary>
    public Text txtMessage;

    /// <summary>
    /// Checked means bolted, unchecked means welded; SetBolted switches the visible fields, and the
    /// state is stored as 1 or 0 per connection.
    /// </summary>
    public Toggle ckBolted;


    /// <summary>
    /// Inputs are in the current display unit, millimetres or inches; the ck handlers below name
    /// them as bolt diameter, gauge, pitch, edge distance, bolt rows, tab width, tab length, tab
    /// thickness, top distance and weld size.
    /// </summary>
    public InputField indb;
    public InputField ing;
    public InputField inp;
    public InputField ina;
    public InputField inn;
    public InputField inXe;
    public InputField inZe;
    public InputField inte;
    public InputField inEv;
    public InputField inw0;

    /// <summary>
    /// Start sets this to "0", and opening the panel and each Apply clear it.
    /// </summary>
    public InputField inSESTabUR;

    /// <summary>
    /// Unit labels set by SetUnit8; the plain labels beside them are shown or hidden by SetBolted.
    /// </summary>
    public Text txtmdb;
    public Text txtmg;
    public Text txtmp;
    public Text txtma;
    public Text txtdb;
    public Text txtg;
    public Text txtp;
    public Text txta;
    public Text txtn;

    public Text txtmXe;
    public Text txtmZe;
    public Text txtmte;
    public Text txtmEv;
    public Text txtmw0;
    public Text txtw0;


    /// <summary>
    /// The three material lists hold one option per material, and AddSESTab stores their selection
    /// as value + 1. The side selection is stored the same way.
    /// </summary>
    public Dropdown listMatBolt;
    public Dropdown listMatPL;
    public Dropdown listMatWeld;
    public Dropdown listSide;
    /// <summary>
    /// Its selection picks the action in Apply.
    /// </summary>
    public Dropdown listSESTabAct;
    /// <summary>
    /// Reset to its first option whenever the panel is closed.
    /// </summary>
    public Dropdown listConnect;

    /// <summary>
    /// NSESTabs and the static NSESTabsL both rise by one per added connection. maxSESTID is the
    /// last id issued; AddSESTab raises it before use, so ids start at 1 and this code never issues
    /// the same id twice.
    /// </summary>
    public int NSESTabs = 0;
    public static int NSESTabsL = 0;
    public int maxSESTID = 0;

    /// <summary>
    /// Cleared at Start and before every Apply.
    /// </summary>
    public string strReport0 = "";



    /// <summary>
    /// The panel starts hidden at screen position (390, 390), in bolted mode, with default values
    /// that are read as millimetres while the View is in metric units.
    /// </summary>
    void Start()
    {
        SESTabPanel.SetActive(false);
        SESTabPanel.transform.position = new Vector2(390, 390);



        ckBolted.isOn = true;
        // Called directly so the field visibility matches the toggle before the user touches it.
        SetBolted();

        indb.text = "19";
        ing.text = "80";
        inp.text = "80";
        ina.text = "45";
        inn.text = "2";
        inXe.text = "160";
        inZe.text = "150";
        inte.text = "16";

        inEv.text = "35";

        inw0.text = "8";

        inSESTabUR.text = "0";
        strReport0 = "";

    }

    /// <summary>
    /// Only the bolt fields (diameter, pitch, gauge, rows, edge distance) and the weld field swap
    /// visibility; the tab width, length, thickness and top distance stay visible in both modes.
    /// </summary>
    public void SetBolted()
    {
        if (ckBolted.isOn)
        {
            txtdb.gameObject.SetActive(true);
            indb.gameObject.SetActive(true);
            txtmdb.gameObject.SetActive(true);
            inp.gameObject.SetActive(true);
            txtp.gameObject.SetActive(true);
            txtmp.gameObject.SetActive(true);
            ing.gameObject.SetActive(true);
            txtg.gameObject.SetActive(true);
            txtmg.gameObject.SetActive(true);
            inn.gameObject.SetActive(true);
            txtn.gameObject.SetActive(true);
            ina.gameObject.SetActive(true);
            txta.gameObject.SetActive(true);
            txtma.gameObject.SetActive(true);


            inw0.gameObject.SetActive(false);
            txtw0.gameObject.SetActive(false);
            txtmw0.gameObject.SetActive(false);
        }
        else
        {
            txtdb.gameObject.SetActive(false);
            indb.gameObject.SetActive(false);
            txtmdb.gameObject.SetActive(false);
            inp.gameObject.SetActive(false);
            txtp.gameObject.SetActive(false);
            txtmp.gameObject.SetActive(false);
            ing.gameObject.SetActive(false);
            txtg.gameObject.SetActive(false);
            txtmg.gameObject.SetActive(false);
            inn.gameObject.SetActive(false);
            txtn.gameObject.SetActive(false);
            ina.gameObject.SetActive(false);
            txta.gameObject.SetActive(false);
            txtma.gameObject.SetActive(false);

            inw0.gameObject.SetActive(true);
            txtw0.gameObject.SetActive(true);
            txtmw0.gameObject.SetActive(true);


        }
    }

    /// <summary>
    /// Resets the canvas mode first in both cases. Opening clears the messages and rebuilds the
    /// material lists from the View, so materials defined since the last opening appear. Closing
    /// resets the connection list and View.opMode to 0.
    /// </summary>
    public void ClickSESTabPanel()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (!SESTabPanel.activeSelf)
        {
            txtMessage.text = "";
            inSESTabUR.text = "";

            SESTabPanel.SetActive(true);



            PopListMatBolt();
            PopListMatWeld();
            PopListMatPL();
        }
        else
        {
            SESTabPanel.SetActive(false);
            listConnect.value = 0;
            aView.opMode = 0;
        }
        aView = null;
    }

    /// <summary>
    /// Changes only the unit labels; the numbers already typed are not converted. The conversion to
    /// millimetres happens when AddSESTab or ModifySESTab reads the fields.
    /// </summary>
    public void SetUnit8()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().isUnit)
        {
            txtmdb.text = "mm";
            txtmg.text = "mm";
            txtmp.text = "mm";
            txtma.text = "mm";


            txtmXe.text = "mm";
            txtmZe.text = "mm";
            txtmte.text = "mm";
            txtmEv.text = "mm";

            txtmw0.text = "mm";



        }
        else
        {
            txtmdb.text = "in.";
            txtmg.text = "in.";
            txtmp.text = "in.";
            txtma.text = "in.";

            txtmXe.text = "in.";
            txtmZe.text = "in.";
            txtmte.text = "in.";
            txtmEv.text = "in.";
            txtmw0.text = "in.";
        }
    }

    /// <summary>
    /// Moves the panel to the mouse only while View.listPan is 2.
    /// </summary>
    public void SESTabPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
        {
            SESTabPanel.transform.position = Input.mousePosition;
        }
    }

    /// <summary>
    /// Rebuilds the bolt material dropdown from View.NMats and View.MatTag, replacing any previous
    /// options.
    /// </summary>
    void PopListMatBolt()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();

        // One option for each defined material. Option index i maps to material number i + 1.
        string[] stringarr = new string[aView.NMats];
        for (int i = 0; i < aView.NMats; i++)
        {
            // For example, with NMats = 2 and tags "A" and "B" the options are "1 - (A)" and "2 -
            // (B)".
            stringarr[i] = (i + 1).ToString() + " - (" + aView.MatTag[i] + ")";
        }
        listMatBolt.ClearOptions();
        List<string> options = new List<string>(stringarr);
        listMatBolt.AddOptions(options);

        stringarr = null;
        aView = null;
    }


    /// <summary>
    /// Uses the same label format as the bolt list, so a dropdown index means the same material in
    /// all three lists.
    /// </summary>
    void PopListMatWeld()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();

        string[] stringarr = new string[aView.NMats];
        for (int i = 0; i < aView.NMats; i++)
        {
            stringarr[i] = (i + 1).ToString() + " - (" + aView.MatTag[i] + ")";
        }
        
        listMatWeld.ClearOptions();
        List<string> options = new List<string>(stringarr);
        listMatWeld.AddOptions(options);

        stringarr = null;
        aView = null;
    }


    /// <summary>
    /// The plate material list is built in the same way.
    /// </summary>
    void PopListMatPL()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();

        string[] stringarr = new string[aView.NMats];
        for (int i = 0; i < aView.NMats; i++)
        {
            stringarr[i] = (i + 1).ToString() + " - (" + aView.MatTag[i] + ")";
        }
        
        listMatPL.ClearOptions();
        List<string> options = new List<string>(stringarr);
        listMatPL.AddOptions(options);

        stringarr = null;
        aView = null;
    }



    /// <summary>
    /// Each ck handler runs when its field is edited. Text that does not parse, or a value outside
    /// the allowed range, raises the View's alert and puts a fixed fallback value into the field.
    /// For example, "abc" and "-5" both become "19" here. The fallback is written as is, whatever
    /// unit is shown.
    /// </summary>
    public void ckdb()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        if (!(float.TryParse(indb.text.ToString(), out float temp) && (temp > 0)))
        {
            aView.txtAlert.text = " bolt diameter is not acceptable ";
            aView.AlertPanel.SetActive(true);
            indb.text = "19";
        }
        aView = null;
    }

    /// <summary>
    /// Same check for the gauge, with "90" as the fallback.
    /// </summary>
    public void ckg()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        if (!(float.TryParse(ing.text.ToString(), out float temp) && (temp > 0)))
        {
            aView.txtAlert.text = " bolt gauge is not acceptable ";
            aView.AlertPanel.SetActive(true);
            ing.text = "90";
        }
        aView = null;
    }

    /// <summary>
    /// Same check for the pitch, with "80" as the fallback.
    /// </summary>
    public void ckp()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        if (!(float.TryParse(inp.text.ToString(), out float temp) && (temp > 0)))
        {
            aView.txtAlert.text = " bolt pitch is not acceptable ";
            aView.AlertPanel.SetActive(true);
            inp.text = "80";
        }
        aView = null;
    }

    /// <summary>
    /// Same check for the edge distance, with "135" as the fallback.
    /// </summary>
    public void cka()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        if (!(float.TryParse(ina.text.ToString(), out float temp) && (temp > 0)))
        {
            aView.txtAlert.text = " distance from edge of column/girder to first line of bolts is not acceptable ";
            aView.AlertPanel.SetActive(true);
            ina.text = "135";
        }
        aView = null;
    }


    /// <summary>
    /// The row count must be a whole number of at least 2. "2.5" fails the integer parse and "1"
    /// fails the range, so both become "2".
    /// </summary>
    public void ckn()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        if (!(int.TryParse(inn.text.ToString(), out int temp) && (temp >= 2)))
        {
            aView.txtAlert.text = " rows of bolts are not acceptable ";
            aView.AlertPanel.SetActive(true);
            inn.text = "2";
        }
        aView = null;
    }


    /// <summary>
    /// The tab width must be positive, with "170" as the fallback.
    /// </summary>
    public void ckXe()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        if (!(float.TryParse(inXe.text.ToString(), out float temp) && (temp > 0)))
        {
            aView.txtAlert.text = " width of shear tab is not acceptable ";
            aView.AlertPanel.SetActive(true);
            inXe.text = "170";
        }
        aView = null;
    }

    /// <summary>
    /// The tab length must be positive, with "150" as the fallback.
    /// </summary>
    public void ckZe()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        if (!(float.TryParse(inZe.text.ToString(), out float temp) && (temp > 0)))
        {
            aView.txtAlert.text = " length of shear tab is not acceptable ";
            aView.AlertPanel.SetActive(true);
            inZe.text = "150";
        }
        aView = null;
    }




    /// <summary>
    /// The tab thickness must be positive, with "19" as the fallback.
    /// </summary>
    public void ckte()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        if (!(float.TryParse(inte.text.ToString(), out float temp) && (temp > 0)))
        {
            aView.txtAlert.text = " thickness of shear tab is not acceptable ";
            aView.AlertPanel.SetActive(true);
            inte.text = "19";
        }
        aView = null;
    }

    /// <summary>
    /// The weld size must be positive, with "6" as the fallback.
    /// </summary>
    public void ckw0()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        if (!(float.TryParse(inw0.text.ToString(), out float temp) && (temp > 0)))
        {
            aView.txtAlert.text = " weld between shear tab and supported member is not acceptable ";
            aView.AlertPanel.SetActive(true);
            inw0.text = "6";
        }
        aView = null;
    }




    /// <summary>
    /// The top distance must be positive, with "60" as the fallback.
    /// </summary>
    public void ckEv()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        if (!(float.TryParse(inEv.text.ToString(), out float temp) && (temp > 0)))
        {
            aView.txtAlert.text = " distance from top of tab to top of beam is not acceptable ";
            aView.AlertPanel.SetActive(true);
            inEv.text = "60";
        }
        aView = null;
    }


    /// <summary>
    /// The license limit is checked before anything else; when it is exceeded only the message is
    /// shown and no action runs. Otherwise the earlier output is cleared and the selected action
    /// runs.
    /// </summary>
    public void Apply()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();

        if (aView.IsOutOfLimits()) 
        {
            txtMessage.text = "Not Applicable, Please purchase the license...";
            aView = null;
            return;
        }

        txtMessage.text = "";
        inSESTabUR.text = "";
        strReport0 = "";

        if (listSESTabAct.value == 0) // Add
        {
            // Add only switches the View into mode 26 and prompts for a beam; the connection
            // itself is created by AddSESTab once the pick supplies the beam and moment
            // connection.
            aView.opMode = 26;
            aView.message0.text = "[Add Stiffenered Shear Tab Connection] pick the beam: ";


        }
        else if (listSESTabAct.value == 1) // Modify
        {
            aView.message0.text = "Modify Selected Stiffenered Shear Tab Connection";

            ModifySESTab();

        }
        else if (listSESTabAct.value == 2) // S16
        {

            SESTabS16();


        }
        else if (listSESTabAct.value == 3) // AISC Partial Depth
        {
            SESTabAISC(true);

        }
        else // AISC Full Depth
        {
            SESTabAISC(false);


        }

        aView = null;
    }


    /// <summary>
    /// mid1 is the picked beam. itype 1 takes the moment connection with id idgp from BoltMC, and
    /// any other value takes it from WeldMC. Either source gives the column, the connected beam and
    /// the two thicknesses ts and td, in that order.
    /// </summary>
    public void AddSESTab(int mid1, int itype, int idgp)
    {

        int End0, mid_C, mid_G;
        float ts, td;




        int k = 0;
        if (itype == 1)
        {
            BoltMC aBoltMC = GameObject.Find("Main Camera").GetComponent<BoltMC>();
            k = aBoltMC.BMCID.IndexOf(idgp);
            mid_C = aBoltMC.BMCColumn[k];
            mid_G = aBoltMC.BMCBeam[k];
            ts = aBoltMC.BMCts[k];
            td = aBoltMC.BMCtd[k];

        }
        else
        {
            WeldMC aWeldMC = GameObject.Find("Main Camera").GetComponent<WeldMC>();
            k = aWeldMC.WMCID.IndexOf(idgp);
            mid_C = aWeldMC.WMCColumn[k];
            mid_G = aWeldMC.WMCBeam[k];
            ts = aWeldMC.WMCts[k];
            td = aWeldMC.WMCtd[k];

        }

        int yb_yb3 = 0;
        float Li1 = 0;

        string XY;

        //add connection
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        int i1 = aView.MemID.IndexOf(mid1);


        // CkBCInter also sets End0, Li1, yb_yb3 and XY. Because of short-circuit evaluation,
        // FindStiffeners is called only when the geometry check passes.
        if (!CkBCInter(mid1, mid_C, mid_G, out End0, out Li1, out yb_yb3, out XY)
            || (!FindStiffeners(mid_C, itype, idgp)))
        {
            txtMessage.text = "selected beam or moment connection is not applicable";
            aView = null;
            return;
        }



        // The duplicate check runs before any list is touched, so a refused add leaves every list
        // and counter unchanged.
        if (CheckExisitingSESTab(mid1, itype, idgp))
        {
            aView.txtAlert.text = "Connection could not be added to the exisitng one";
            aView.AlertPanel.SetActive(true);
            aView = null;
            return;
        }

        // A failed parse leaves the value at 0; the ck handlers keep the fields parseable.
        float db; float g; float p; float a;
        float.TryParse(indb.text.ToString(), out db);
        float.TryParse(ing.text.ToString(), out g);
        float.TryParse(inp.text.ToString(), out p);
        float.TryParse(ina.text.ToString(), out a);
        int n;
        int.TryParse(inn.text.ToString(), out n);

        float Xe, Ze, te, Ev, w0;
        float.TryParse(inXe.text.ToString(), out Xe);
        float.TryParse(inZe.text.ToString(), out Ze);
        float.TryParse(inte.text.ToString(), out te);
        float.TryParse(inEv.text.ToString(), out Ev);
        float.TryParse(inw0.text.ToString(), out w0);


        // Stored values are always in millimetres. For example, 0.75 in becomes 19.05 mm, and the
        // row count n is never scaled.
        if (!aView.isUnit)
        {
            db *= 25.4f; g *= 25.4f; p *= 25.4f; a *= 25.4f;

            Xe *= 25.4f; Ze *= 25.4f; te *= 25.4f;
            Ev *= 25.4f; w0 *= 25.4f;
        }
        // mat, section

        int matPL = listMatPL.value + 1;
        int matBolt = listMatBolt.value + 1;
        int matWeld = listMatWeld.value + 1;
        int side = listSide.value + 1;

        int BoltedI = 0;

        if (ckBolted.isOn) { BoltedI = 1; }


        // Every list gets exactly one entry per connection, in the same order, so a single index k
        // describes one connection. ModifySESTab finds that index with SESTID.IndexOf.
        SESTabMatBolt.Add(matBolt);
        SESTabMatPL.Add(matPL);
        SESTabMatWeld.Add(matWeld);
        SESTabSide.Add(side);
        SESTabdb.Add(db);
        SESTabg.Add(g);
        SESTabp.Add(p);
        SESTaba.Add(a);
        SESTabn.Add(n);

        SESTabXe.Add(Xe);
        SESTabZe.Add(Ze);
        SESTabte.Add(te);
        SESTabev.Add(Ev);
        SESTabw0.Add(w0);

        SESTabBeam.Add(mid1);
        SESTabMCType.Add(itype);
        SESTabMCNum.Add(idgp);

        SESTabEnd.Add(End0);

        SESTabBolted.Add(BoltedI);


        // Raised before use, so the first connection gets id 1; the same id forms the
        // "GSESTAB-<id>" tag of its parts.
        maxSESTID++;
        SESTID.Add(maxSESTID);


        NSESTabs++;
        NSESTabsL++;

        DrawObject aDraw = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        GetPoints GetObject1 = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        int dpid1 = FindDPlate(mid_C, itype, idgp);

        // Off is the beam end offset from the column, see GetOffset. It is rounded to a whole
        // millimetre and written to the left-end fields when End0 is 1, and to the right-end
        // fields otherwise.
        float Off = GetOffset(mid1, mid_C, End0);
        ModifyObject aObject = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        float SlopeY = 0, SkewX = 0;

        // The slope is written only when its size exceeds View.zero0, so a near-zero result keeps
        // the slope already stored. The skew below is always written, even when it is 0.
        if (XY == "Y")
        {
            // Slope
            SlopeY = aObject.SkewSlope(mid1, mid_C, End0, "Y");

        }

        if (End0 == 1)
        {
            aView.LOff[i1] = Mathf.Round(Off);
            if (Mathf.Abs(SlopeY) > View.zero0) { aView.LSlope[i1] = SlopeY; }

        }
        else
        {
            aView.ROff[i1] = Mathf.Round(Off);
            if (Mathf.Abs(SlopeY) > View.zero0) { aView.RSlope[i1] = SlopeY; }
        }

        if (XY == "X")
        {
            // Skew
            SkewX = aObject.SkewSlope(mid1, mid_C, End0, "X");

        }

        if (End0 == 1)
        {
            aView.LSkew[i1] = SkewX;
        }
        else
        {
            aView.RSkew[i1] = SkewX;
        }


        // The member coordinates are recomputed and the beam is redrawn after its end data
        // changes, and before AddSESTab0 places the tab parts against it.
        GetObject1.GetMXYZ(mid1);
        aDraw.DrawMember(mid1);
        aDraw.DrawGridline(mid1);

        // The tag passed here is what ModifySESTab later matches to find and replace these parts.
        AddSESTab0(mid1, mid_C, mid_G, End0, BoltedI, dpid1, "GSESTAB-" + maxSESTID.ToString(),
            Xe, Ze, te, Ev, db, g, p, a, n, SlopeY, SkewX, matBolt, matPL, Li1, yb_yb3,
            ts, td,
            true);

        // The View is saved once, after the lists and geometry are both updated.
        aView.SaveView();

        aObject = null;
        aView = null;
    }

    /// <summary>
    /// The panel values are read once and applied to every selected connection. Connection ids come
    /// from the selected misc plates and structural bolts whose tag contains "GSESTAB". For each
    /// connection, its tagged holes, bolts and plates are deleted, rebuilt from the new values
    /// under the same tag, and its list entries are overwritten.
    /// </summary>
    public void ModifySESTab()
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();

        HideDelete aHideDelete = GameObject.Find("Main Camera").GetComponent<HideDelete>();
        ModifyObject aObject = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        float db; float g; float p; float a;
        float.TryParse(indb.text.ToString(), out db);
        float.TryParse(ing.text.ToString(), out g);
        float.TryParse(inp.text.ToString(), out p);
        float.TryParse(ina.text.ToString(), out a);
        int n;
        int.TryParse(inn.text.ToString(), out n);

        float Xe, Ze, te, w0, Ev;
        float.TryParse(inXe.text.ToString(), out Xe);
        float.TryParse(inZe.text.ToString(), out Ze);
        float.TryParse(inte.text.ToString(), out te);
        float.TryParse(inw0.text.ToString(), out w0);
        float.TryParse(inEv.text.ToString(), out Ev);

        if (!aView.isUnit)
        {
            db *= 25.4f; g *= 25.4f; p *= 25.4f; a *= 25.4f;
            Xe *= 25.4f; Ze *= 25.4f; te *= 25.4f;
            w0 *= 25.4f;
            Ev *= 25.4f;
        }
        // mat, section

        int matPL = listMatPL.value + 1;
        int matBolt = listMatBolt.value + 1;
        int matWeld = listMatWeld.value + 1;
        int side = listSide.value + 1;

        int Bolted = 0;
        if (ckBolted.isOn) { Bolted = 1; }

        // all pers on each member type
        List<int> myList = new List<int>();
        myList.Clear();

        if (aView.SelMP.Count > 0)
        {
            for (int i = 0; i < aView.SelMP.Count; i++)
            {
                int i1 = aView.SelMP[i];
                int j = aView.MPID.IndexOf(i1);

                // Entries whose 1-based position is within the first NLockMiscPlates are locked
                // and skipped. With NLockMiscPlates = 3, j = 2 is skipped and j = 3 is used.
                // Hidden plates are skipped too.
                if ((j + 1 > aView.NLockMiscPlates) && (aView.MiscPLOn[j]) && (aView.GMP[j].Contains("GSESTAB")))
                {
                    // For example, "GSESTAB-7" splits on '-' to give the id 7.
                    i1 = int.Parse(aView.GMP[j].Split('-')[1].Trim());//CrLt
                    AddSelList(myList, i1);
                }
            }
        }
        if (aView.SelSB.Count > 0)
        {
            for (int i = 0; i < aView.SelSB.Count; i++)
            {
                int j = aView.SBID.IndexOf(aView.SelSB[i]);

                if ((j + 1 > aView.NLockSBolts) && (aView.SBOn[j]) && (aView.GSBolt[j].Contains("GSESTAB")))
                {
                    int i1 = int.Parse(aView.GSBolt[j].Split('-')[1].Trim());//CrLt
                    AddSelList(myList, i1);
                }
            }
        }

        if (myList.Count > 0)
        {

            int yb_yb3;


            for (int i = 0; i < myList.Count; i++)
            {
                int I1 = myList[i];// CrLi id
                int k1 = SESTID.IndexOf(I1);

                int mid1 = SESTabBeam[k1];
                // This stored end is replaced by the value CkBCInter recomputes below.
                int End0 = SESTabEnd[k1];

                int mid_C, mid_G;
                float ts = 0, td = 0;

                int itype = SESTabMCType[k1];
                int idgp = SESTabMCNum[k1];

                int k = 0;
                if (itype == 1)
                {
                    BoltMC aBoltMC = GameObject.Find("Main Camera").GetComponent<BoltMC>();
                    k = aBoltMC.BMCID.IndexOf(idgp);
                    mid_C = aBoltMC.BMCColumn[k];
                    mid_G = aBoltMC.BMCBeam[k];
                    ts = aBoltMC.BMCts[k];
                    td = aBoltMC.BMCtd[k];

                }
                else
                {
                    WeldMC aWeldMC = GameObject.Find("Main Camera").GetComponent<WeldMC>();
                    k = aWeldMC.WMCID.IndexOf(idgp);
                    mid_C = aWeldMC.WMCColumn[k];
                    mid_G = aWeldMC.WMCBeam[k];
                    ts = aWeldMC.WMCts[k];
                    td = aWeldMC.WMCtd[k];

                }

                float Li1 = 0;
                string XY;

                // A failed geometry check ends the whole method without SaveView. Connections
                // handled earlier in this loop stay rebuilt and updated.
                if (!CkBCInter(mid1, mid_C, mid_G, out End0, out Li1, out yb_yb3, out XY))
                {
                    aObject = null;
                    aHideDelete = null;
                    aView = null;
                    return;
                }


                // find all holes and materials
                List<int> LsID = new List<int>();
                LsID.Clear();

                // The whole tag must match, so "GSESTAB-1" does not match "GSESTAB-12". Ids are collected first and deleted in a second pass, because
                // deleting shifts the arrays being scanned.
                for (int j = 0; j < aView.NHoles; j++)
                {
                    I1 = aView.HoleID[j];
                    if ((aView.HoleOn[j])
                        && (aView.GHole[j].Trim() == "GSESTAB-" + SESTID[k1].ToString())
                        && (j + 1 > aView.NLockHoles))
                    {
                        LsID.Add(I1);
                    }
                }
                while (LsID.Count > 0)
                {
                    I1 = LsID[0];
                    aHideDelete.DeleteOneHole(I1);

                    LsID.RemoveAt(0);
                }
                LsID = null;

                LsID = new List<int>();
                LsID.Clear();

                // Structural bolts use the same exact-tag, skip-locked, collect-then-delete passes
                // as the holes.
                for (int j = 0; j < aView.NSBolts; j++)
                {
                    I1 = aView.SBID[j];
                    if ((aView.SBOn[j])
                        && (aView.GSBolt[j].Trim() == "GSESTAB-" + SESTID[k1].ToString())
                        && (j + 1 > aView.NLockSBolts))
                    {
                        LsID.Add(I1);
                    }
                }
                while (LsID.Count > 0)
                {
                    I1 = LsID[0];
                    aHideDelete.DeleteOneStructBolt(I1);

                    LsID.RemoveAt(0);
                }
                LsID = null;

                LsID = new List<int>();
                LsID.Clear();

                // Misc plates are removed the same way, which covers the tab and stiffener plates
                // tagged for this connection.
                for (int j = 0; j < aView.NMiscPlates; j++)
                {
                    I1 = aView.MPID[j];
                    if ((aView.MiscPLOn[j])
                        && (aView.GMP[j].Trim() == "GSESTAB-" + SESTID[k1].ToString())
                        && (j + 1 > aView.NLockMiscPlates))
                    {
                        LsID.Add(I1);
                    }
                }
                while (LsID.Count > 0)
                {
                    I1 = LsID[0];
                    aHideDelete.DeleteOneMiscPlate(I1);

                    LsID.RemoveAt(0);
                }
                LsID = null;


                // Slope
                float SlopeY = 0;
                // Here the slope and skew only feed AddSESTab0; the beam's end offset, slope and
                // skew fields in the View are not updated.
                if (XY == "Y")
                {

                    SlopeY = aObject.SkewSlope(mid1, mid_C, End0, "Y");

                }

                float SkewX = 0;
                if (XY == "X")
                {

                    SkewX = aObject.SkewSlope(mid1, mid_C, End0, "X");

                }


                int dpid1 = FindDPlate(mid_C, itype, idgp);
                // Rebuilt under the same id, so the new parts can be found again by the next
                // modify.
                AddSESTab0(mid1, mid_C, mid_G, End0, Bolted, dpid1, "GSESTAB-" + SESTID[k1].ToString(),
                    Xe, Ze, te, Ev, db, g, p, a, n, SlopeY, SkewX,
                    matBolt, matPL, Li1, yb_yb3,
                    ts, td, true);

                // Only the design values are overwritten. The beam, end, moment connection
                // reference and id of the entry stay as they were.
                SESTabMatBolt[k1] = matBolt;
                SESTabMatPL[k1] = matPL;
                SESTabMatWeld[k1] = matWeld;
                SESTabSide[k1] = side;
                SESTabdb[k1] = db;
                SESTabg[k1] = g;
                SESTabp[k1] = p;
                SESTaba[k1] = a;
                SESTabn[k1] = n;

                SESTabXe[k1] = Xe;
                SESTabZe[k1] = Ze;
                SESTabte[k1] = te;
                SESTabw0[k1] = w0;
                SESTabev[k1] = Ev;
                SESTabBolted[k1] = Bolted;

            }
            // Saved once, after every selected connection has been rebuilt.
            aView.SaveView();
        }

        aObject = null;
        aHideDelete = null;
        aView = null;


    }


    /// <summary>
    /// mid1 is the beam, mid2 the supporting member and mid3 the beam of the moment connection. The
    /// check fails if the beam or the support is locked, if the beam is not a W or C section, or if
    /// FindEnd0 finds no common plane. Li1 returns the beam's joint-to-joint length. XY tells which
    /// local axis of the beam lines up with the direction Z0 from FindEnd0. yb_yb3 returns -1 when
    /// the local y axes of the beam and the third member point opposite ways.
    /// </summary>
    public bool CkBCInter(int mid1, int mid2, int mid3, out int End0, out float Li1, out int yb_yb3, out string XY)
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();
        int i1 = aView.MemID.IndexOf(mid1);
        int i2 = aView.MemID.IndexOf(mid2);
        int i3 = aView.MemID.IndexOf(mid3);

        End0 = 0;
        yb_yb3 = 1;
        Li1 = 0;

        XY = "";

        bool flag = false;

        // Locked members are the first NLockMembers entries, so a 1-based position at or below
        // that count is locked.
        if ((i1 + 1 <= aView.NLockMembers) || (i2 + 1 <= aView.NLockMembers))
        {
            txtMessage.text = " Locked members are not to be modified";
            aView = null;
            return flag;
        }
        else if (aView.SType[aView.MSection[i1] - 1] != "W" && aView.SType[aView.MSection[i1] - 1] != "C")
        {
            txtMessage.text = " the beam must be W or C section";
            aView = null;
            return flag;
        }




        Vector3 P1, P2;
        Vector3 Z0 = Vector3.zero;


        // LJoint and RJoint hold joint ids, which are turned into array indices through JtID
        // before reading the coordinates.
        int k = aView.JtID.IndexOf(aView.LJoint[i1]);

        P1 = new Vector3(aView.JX[k], aView.JY[k], aView.JZ[k]);
        k = aView.JtID.IndexOf(aView.RJoint[i1]);
        P2 = new Vector3(aView.JX[k], aView.JY[k], aView.JZ[k]);
        Li1 = Vector3.Distance(P1, P2);

        flag = GameObject.Find("Main Camera").GetComponent<ModifyObject>().
            FindEnd0(mid1, mid2, out End0, out Z0);
        if (!flag)
        {
            txtMessage.text = "Members are not in one plane";
            aView = null;
            return flag;
        }


        DrawObject aDraw = GameObject.Find("Main Camera").GetComponent<DrawObject>();


        Vector3 MP0 = new Vector3(aView.MX0[i1], aView.MY0[i1], aView.MZ0[i1]);
        float ax = aView.MAngx[i1];
        float ay = aView.MAngy[i1];
        float az = aView.MAngz[i1];
        Vector3 P3 = Vector3.zero;
        // The offset (0, 1000, 0) is rotated by the member angles about MP0; P3 - MP0, normalized,
        // is used as the beam's local y direction. The offset (1000, 0, 0) below gives its local x
        // direction in the same way.
        aDraw.RotatePoint2(MP0.x, MP0.y, MP0.z,
            0, 1000, 0, ax, ay, az, out P3.x, out P3.y, out P3.z);

        Vector3 P4 = Vector3.zero;
        Vector3 V1 = (P3 - MP0).normalized;

        aDraw.RotatePoint2(MP0.x, MP0.y, MP0.z,
            1000, 0, 0, ax, ay, az, out P4.x, out P4.y, out P4.z);

        Vector3 V2 = (P4 - MP0).normalized;


        // XY is "X" when Z0 lines up with local y and "Y" when it lines up with local x. When both
        // tests pass, the second one wins.
        if (TwoVectorii(Z0, V1)) { XY = "X"; }
        if (TwoVectorii(Z0, V2)) { XY = "Y"; }


        // supporting member

        MP0 = new Vector3(aView.MX0[i2], aView.MY0[i2], aView.MZ0[i2]);
        ax = aView.MAngx[i2];
        ay = aView.MAngy[i2];
        az = aView.MAngz[i2];
        aDraw.RotatePoint2(MP0.x, MP0.y, MP0.z,
            0, 1000, 0, ax, ay, az, out P3.x, out P3.y, out P3.z);

        Vector3 V20 = (P3 - MP0).normalized;

        // third member

        MP0 = new Vector3(aView.MX0[i3], aView.MY0[i3], aView.MZ0[i3]);
        ax = aView.MAngx[i3];
        ay = aView.MAngy[i3];
        az = aView.MAngz[i3];
        aDraw.RotatePoint2(MP0.x, MP0.y, MP0.z,
            0, 1000, 0, ax, ay, az, out P3.x, out P3.y, out P3.z);

        Vector3 V3 = (P3 - MP0).normalized;


        yb_yb3 = 1;
        // A dot product within 0.01 of -1 means the two y axes point in opposite directions.
        if (Mathf.Abs(Vector3.Dot(V1.normalized, V3.normalized) + 1) < 0.01f) { yb_yb3 = -1; }

        // Passes only when the beam's local x axis lines up with both Z0 and the supporting
        // member's local y axis.
        if (TwoVectorii(V2, Z0) && TwoVectorii(V2, V20))
        {
            // local y

            flag = true;

        }


        else
        { flag = false; }


        aView = null;


        return flag;
    }

    /// <summary>
    /// Returns true when the vectors are parallel or anti-parallel within tolerance, that is when
    /// |cos| &gt; 0.9, or about 25.8 degrees either way. A zero vector gives a dot product of 0 and
    /// so returns false.
    /// </summary>
    bool TwoVectorii(Vector3 v1, Vector3 v2)
    {
        bool flag = false;

        if (Mathf.Abs(Mathf.Abs(Vector3.Dot(v1.normalized, v2.normalized)) - 1) < 0.1f)
        { flag = true; }

        return flag;
    }

    /// <summary>
    /// Returns the offset for the beam end that meets the supporting member: half the support's
    /// section depth plus 10, with the sign of the support's eccentricity set by whether the
    /// support's local x axis points along the beam.
    /// </summary>
    public float GetOffset(int mid1, int mid2, int end0)
    {
        View aView = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject aDraw = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        float Off = 0;

        int i1 = aView.MemID.IndexOf(mid1);
        int i2 = aView.MemID.IndexOf(mid2);

        float ecc_C = aView.Eccx[i2];
        float d_C = aView.bs[aView.MSection[i2] - 1].Value;

        float ax = aView.MAngx[i2];
        float ay = aView.MAngy[i2];
        float az = aView.MAngz[i2];

        Vector3 P3 = Vector3.zero;
        Vector3 P2 = new Vector3(aView.MX0[i2], aView.MY0[i2], aView.MZ0[i2]);
        aDraw.RotatePoint2(P2.x, P2.y, P2.z,
             1000, 0, 0, ax, ay, az, out P3.x, out P3.y, out P3.z);

        Vector3 V1_C = (P3 - P2).normalized;

        int k1, k2;
        // When end0 is 1 the left joint is the connected end. V2_C then points from that end
        // toward the far end of the beam.
        if (end0 == 1) // end0
        {
            k1 = aView.JtID.IndexOf(aView.LJoint[i1]);
            k2 = aView.JtID.IndexOf(aView.RJoint[i1]);
        }
        else
        {
            k1 = aView.JtID.IndexOf(aView.RJoint[i1]);
            k2 = aView.JtID.IndexOf(aView.LJoint[i1]);
        }

        Vector3 P1_G = new Vector3(aView.JX[k1], aView.JY[k1], aView.JZ[k1]);
        Vector3 V_G = new Vector3(aView.JX[k2], aView.JY[k2], aView.JZ[k2]);
        Vector3 V2_C = (V_G - P1_G).normalized;

        // For example, with a depth of 300 and an eccentricity of 20, t is 160. Off is -180 when
        // the two directions agree and -140 when they oppose; with no eccentricity it is -160
        // either way.
        float t = d_C / 2 + 10;

        if (Vector3.Dot(V1_C, V2_C) > 0)
        {
            Off = -ecc_C - t;
        }
        else
        {
            Off = ecc_C - t;
        }


        aView = null;
        return Off;
    }
}
