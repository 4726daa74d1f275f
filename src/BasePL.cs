/*
 * Manages base and cap plates fixed to one end of a member. A Unity panel collects plate, weld and
 * anchor-bolt inputs, and the ck methods replace bad text with defaults. Values entered in inches
 * and ksi are turned into millimetres and MPa before storage. Each plate is one row spread across
 * the BPL lists at a shared index, and is drawn as a misc plate plus holes and anchor bolts tagged
 * "GBPL-" and its id. Apply either switches the View to mode 30 for adding or calls ModifyBasePL;
 * both paths build geometry through AddBasePL0, which shifts the member end offset by the plate
 * thickness and then calls AddBPLHoleABolt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps its own plate records and fetches every other component it uses (View, AddTools,
/// HideDelete, DrawObject, GetPoints, Commons) from the "Main Camera" object inside each method
/// rather than holding references.
/// </summary>
public class BasePL : MonoBehaviour
{
    public GameObject BasePLPanel;  // Panel
    public Text txtMessage;
    /// <summary>
    /// AddBasePL and ModifyBasePL read these as floats, and ReadInfoSelBasePL writes them back in
    /// the unit system View.isUnit selects.
    /// </summary>
    public InputField inLx, inLy, intp, inex, iney, inwf, inwb;          // Group Plate properties
    /// <summary>
    /// When on, AddBasePL and ModifyBasePL store 1 in BPLAB and AddBasePL0 also creates holes and
    /// anchor bolts; when off they store 0 and only the plate is built. ShowABolt shows or hides
    /// the bolt fields to match it.
    /// </summary>
    public Toggle ckBPLBolt;            // Get if anchor bolts are included
    public Text txtBolt; 
    public InputField indb, indh;               // bolt diameter, bolt hole diameter
    public InputField inSx, inSy;                   // Spacing to be used both in x and y
    /// <summary>
    /// The dropdown index plus one is the bolt count in that direction, so index 0 means one bolt;
    /// AddBPLHoleABolt lays out counts 1 to 3.
    /// </summary>
    public Dropdown listnx, listny;			   // Select the number of sets of anchor bolt in x and y direction
    public InputField inhj, inhg, inhe;			   // Get hj, hg, he
    public InputField infc1, inCx, inCy;			   // Get fc1, Cx, Cy
    public InputField inBPLUR;
    /// <summary>
    /// SetUnit12 fills these with the length and stress unit names.
    /// </summary>
    public Text txtmLx, txtmLy, txtmtp, txtmex, txtmey, txtmwf, txtmwb;              // Units
    public Text txtmdb, txtmdh, txtmSx, txtmSy, txtmhj, txtmhg, txtmhe, txtmfc1;    
    public Text txtmCx,txtmCy;
    public Text txtdb, txtdh, txtSx, txtSy, txthj, txthg, txthe, txtfc1, txtCx, txtCy;
    public Text txtBPLnx, txtBPLny;                 //  "x", "y"
    /// <summary>
    /// The index plus one is stored in BPLEnd; AddBasePL0 treats 1 as the LJoint end using LOff and
    /// any other value as the RJoint end using ROff.
    /// </summary>
    public Dropdown listEnd12;		           // List of member end, [1]=>end1, [2]=>end2
    /// <summary>
    /// Each is filled by its PopList method in material order, so option index i stands for
    /// material number i+1.
    /// </summary>
    public Dropdown listMatBolt, listMatPL, listMatWeld;	// materials of bolt, plate and weld
    /// <summary>
    /// Apply treats index 0 as add and index 1 as modify; other indexes do nothing there.
    /// </summary>
    public Dropdown listBPLAct;
    /// <summary>
    /// ClickBasePLPanel sets this back to its first option when the panel is closed.
    /// </summary>
    public Dropdown listConnect;
    /// <summary>
    /// Parallel record lists: position k in every BPL list describes the same plate, whose id is
    /// BPLID[k], found with BPLID.IndexOf. Any change that adds or removes an entry in one list
    /// must do the same in all of them, as AddBasePL, CopyOneBasePL and DeleteOneBasePL do. Lengths
    /// are stored in millimetres and fc1 in MPa whatever units the panel shows.
    /// </summary>
    public List<int> BPLID = new List<int>();         //  Base/Cap Plate
    public List<int> BPLMatBolt = new List<int>();
    public List<int> BPLMatPL = new List<int>();
    public List<int> BPLMatWeld = new List<int>();
    public List<float> BPLLx = new List<float>();
    public List<float> BPLLy = new List<float>();
    public List<float> BPLtp = new List<float>();
    public List<float> BPLex = new List<float>();
    public List<float> BPLey = new List<float>();
    public List<float> BPLwf = new List<float>();
    public List<float> BPLwb = new List<float>();
    /// <summary>
    /// 1 when anchor bolts are included, 0 when not.
    /// </summary>
    public List<int> BPLAB = new List<int>();
    public List<float> BPLdb = new List<float>();
    public List<float> BPLdh = new List<float>();
    public List<float> BPLSx = new List<float>();
    public List<float> BPLSy = new List<float>();
    /// <summary>
    /// Bolt counts per direction, stored as the dropdown index plus one.
    /// </summary>
    public List<int> BPLnx = new List<int>();
    public List<int> BPLny = new List<int>();
    public List<float> BPLhj = new List<float>();
    public List<float> BPLhg = new List<float>();
    public List<float> BPLhe = new List<float>();
    public List<float> BPLfc1 = new List<float>();
    public List<float> BPLCx = new List<float>();
    public List<float> BPLCy = new List<float>();
    /// <summary>
    /// Id of the member the plate sits on, looked up in View.MemID.
    /// </summary>
    public List<int> BPLBeam = new List<int>();
    /// <summary>
    /// 1 for the LJoint end, 2 for the RJoint end.
    /// </summary>
    public List<int> BPLEnd = new List<int>(); // end of member

    /// <summary>
    /// Incremented by AddBasePL and CopyOneBasePL and decremented by DeleteOneBasePL, so it tracks
    /// the length of the record lists.
    /// </summary>
    public int NBasePLs;
    /// <summary>
    /// Static, so one value is shared by every BasePL instance; AddBasePL and CopyOneBasePL
    /// increment it and DeleteOneBasePL leaves it as it is.
    /// </summary>
    public static int NBasePLsL = 0; 
    /// <summary>
    /// Highest id handed out; each new record takes maxBPLID+1 and DeleteOneBasePL never lowers it,
    /// so deleted ids are not handed out again.
    /// </summary>
    public int maxBPLID;
    /// <summary>
    /// Cleared by Start and by Apply.
    /// </summary>
    public string strReport0;


    // Start is called before the first frame update
    void Start()
    {
        // The panel starts hidden at a fixed screen position. The defaults below are plain
        // numbers: AddBasePL reads them in whichever unit system is active, so in inch mode "350"
        // is taken as 350 in.
        BasePLPanel.SetActive(false);
        BasePLPanel.transform.position = new Vector2(480f, 385f);

        inLx.text = "350";	// property inputs
        inLy.text = "350";
        intp.text = "20";
        inex.text = "0";
        iney.text = "0";
        inwf.text = "6";
        inwb.text = "6";

		// The toggle is set before ShowABolt runs so that the bolt fields start visible.
		ckBPLBolt.isOn = true;
            //  anchor bolt inputs
            ShowABolt();
            indb.text = "19";
		    indh.text = "25";
		    inSx.text = "150";
		    inSy.text = "150";
		    inhj.text = "90";
		    inhg.text = "25";
		    inhe.text = "650";
		    infc1.text = "30";
		    inCx.text = "500";
		    inCy.text = "500";

        inBPLUR.text = "0";

        strReport0 = "";
    }

    /// <summary>
    /// Shows or hides the whole anchor-bolt group together: the title, each input with its label
    /// and unit text, and the two count dropdowns with their labels. Only visibility changes; typed
    /// values stay, so switching bolts off and on again keeps them.
    /// </summary>
    public void ShowABolt()
    {
        if (ckBPLBolt.isOn)
        {
            txtBolt.gameObject.SetActive(true);
            indb.gameObject.SetActive(true);
            txtmdb.gameObject.SetActive(true);
            txtdb.gameObject.SetActive(true);

            indh.gameObject.SetActive(true);
            txtmdh.gameObject.SetActive(true);
            txtdh.gameObject.SetActive(true);

            inSx.gameObject.SetActive(true);
            txtSx.gameObject.SetActive(true);
            txtmSx.gameObject.SetActive(true);

            inSy.gameObject.SetActive(true);
            txtSy.gameObject.SetActive(true);
            txtmSy.gameObject.SetActive(true);

            listnx.gameObject.SetActive(true);
            txtBPLnx.gameObject.SetActive(true);
            listny.gameObject.SetActive(true);
            txtBPLny.gameObject.SetActive(true);

            inhj.gameObject.SetActive(true);
            txthj.gameObject.SetActive(true);
            txtmhj.gameObject.SetActive(true);

            inhg.gameObject.SetActive(true);
            txthg.gameObject.SetActive(true);
            txtmhg.gameObject.SetActive(true);

            inhe.gameObject.SetActive(true);
            txthe.gameObject.SetActive(true);
            txtmhe.gameObject.SetActive(true);

            infc1.gameObject.SetActive(true);
            txtfc1.gameObject.SetActive(true);
            txtmfc1.gameObject.SetActive(true);

            inCx.gameObject.SetActive(true);
            txtCx.gameObject.SetActive(true);
            txtmCx.gameObject.SetActive(true);

            inCy.gameObject.SetActive(true);
            txtCy.gameObject.SetActive(true);
            txtmCy.gameObject.SetActive(true);
        }
        else
        {
            txtBolt.gameObject.SetActive(false);
            indb.gameObject.SetActive(false);
            txtmdb.gameObject.SetActive(false);
            txtdb.gameObject.SetActive(false);

            indh.gameObject.SetActive(false);
            txtmdh.gameObject.SetActive(false);
            txtdh.gameObject.SetActive(false);

            inSx.gameObject.SetActive(false);
            txtSx.gameObject.SetActive(false);
            txtmSx.gameObject.SetActive(false);

            inSy.gameObject.SetActive(false);
            txtSy.gameObject.SetActive(false);
            txtmSy.gameObject.SetActive(false);

            listnx.gameObject.SetActive(false);
            txtBPLnx.gameObject.SetActive(false);
            listny.gameObject.SetActive(false);
            txtBPLny.gameObject.SetActive(false);

            inhj.gameObject.SetActive(false);
            txthj.gameObject.SetActive(false);
            txtmhj.gameObject.SetActive(false);

            inhg.gameObject.SetActive(false);
            txthg.gameObject.SetActive(false);
            txtmhg.gameObject.SetActive(false);

            inhe.gameObject.SetActive(false);
            txthe.gameObject.SetActive(false);
            txtmhe.gameObject.SetActive(false);

            infc1.gameObject.SetActive(false);
            txtfc1.gameObject.SetActive(false);
            txtmfc1.gameObject.SetActive(false);

            inCx.gameObject.SetActive(false);
            txtCx.gameObject.SetActive(false);
            txtmCx.gameObject.SetActive(false);

            inCy.gameObject.SetActive(false);
            txtCy.gameObject.SetActive(false);
            txtmCy.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the panel, running SetMode0 on the CanvasManager first in both cases. Opening clears
    /// the message and inBPLUR, rebuilds the three material dropdowns from the View's current
    /// materials, and then fills the fields from the first selected base plate. The dropdowns are
    /// filled first so the material indexes ReadInfoSelBasePL sets already exist as options.
    /// Closing resets listConnect to its first option and View.opMode to 0.
    /// </summary>
    public void ClickBasePLPanel() {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();

        if (!BasePLPanel.activeSelf)
        {
            txtMessage.text = "";
            inBPLUR.text = "";
            BasePLPanel.SetActive(true);
            PopListMatBolt();
            PopListMatPL();
            PopListMatWeld();
            ReadInfoSelBasePL();
        } else
        {
            BasePLPanel.SetActive(false);
            listConnect.value = 0;
            v0.opMode = 0;
        }
        v0 = null;
    }

    /// <summary>
    /// The panel follows the mouse only while View.listPan equals 2; otherwise dragging leaves it
    /// in place.
    /// </summary>
    public void BasePLPanelDrag()
    {
        int i = GameObject.Find("Main Camera").GetComponent<View>().listPan;
        if (i == 2)
        {
            BasePLPanel.transform.position = Input.mousePosition;
        }
    }

    // Pop-up list of materials for bolts
    private void PopListMatBolt()
    {
        // Builds one label per material, such as "1 - (tag)" for the first, so option index i
        // stands for material i+1. ClearOptions runs first, so repeated calls replace the options
        // instead of adding to them. With NMats 0 the dropdown ends up empty.
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        // One option for each defined material.
        string[] tags = new string[v0.NMats];
        List<string> itemList;
        for (int i = 0; i < v0.NMats; i++)
        {
            tags[i] = (i+1).ToString() + " - (" + v0.MatTag[i] + ")";
        }
        listMatBolt.ClearOptions();
        itemList = new List<string>(tags);
		listMatBolt.AddOptions (itemList);
        tags = null;
        v0 = null;
    }

    // Pop-up list of materials for plates
    private void PopListMatPL()
    {
        // Same labelling as the bolt list, applied to the plate material dropdown.
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        string[] tags = new string[v0.NMats];
        List<string> itemList;
        for (int i = 0; i < v0.NMats; i++)
        {
            tags[i] = (i + 1).ToString() + " - (" + v0.MatTag[i] + ")";
        }
        listMatPL.ClearOptions();
        itemList = new List<string>(tags);
        listMatPL.AddOptions(itemList);
        tags = null;
        v0 = null;
    }

    // Pop-up list of materials for welds
    public void PopListMatWeld()
    {
        // Same labelling as the bolt list, applied to the weld material dropdown.
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        string[] tags = new string[v0.NMats];
        List<string> itemList;
        for (int i = 0; i < v0.NMats; i++)
        {
            tags[i] = (i + 1).ToString() + " - (" + v0.MatTag[i] + ")";
        }
        listMatWeld.ClearOptions();
        itemList = new List<string>(tags);
        listMatWeld.AddOptions(itemList);
        tags = null;
        v0 = null;
    }

    // Lx, Ly, tp, ex, ey.wf, wb
    public void SetUnit12()
    {
        // Only relabels units: isUnit true gives mm and MPa, false gives in. and ksi. Field values
        // are not converted here, so numbers already typed keep their value under the new label.
        bool isu = GameObject.Find("Main Camera").GetComponent<View>().isUnit;
        if (isu)    // mm, MPa
        {
            txtmLx.text = "mm";
            txtmLy.text = "mm";
            txtmtp.text = "mm";
            txtmex.text = "mm";
            txtmey.text = "mm";
            txtmwf.text = "mm";
            txtmwb.text = "mm";

            txtmdb.text = "mm";
            txtmdh.text = "mm";
            txtmSx.text = "mm";
            txtmSy.text = "mm";
            txtmhj.text = "mm";
            txtmhg.text = "mm";
            txtmhe.text = "mm";
            txtmfc1.text = "MPa";
            txtmCx.text = "mm";
            txtmCy.text = "mm";
        } else      // in, ksi
        {
            txtmLx.text = "in.";
            txtmLy.text = "in.";
            txtmtp.text = "in.";
            txtmex.text = "in.";
            txtmey.text = "in.";
            txtmwf.text = "in.";
            txtmwb.text = "in.";

            txtmdb.text = "in.";
            txtmdh.text = "in.";
            txtmSx.text = "in.";
            txtmSy.text = "in.";
            txtmhj.text = "in.";
            txtmhg.text = "in.";
            txtmhe.text = "in.";
            txtmfc1.text = "ksi";
            txtmCx.text = "in.";
            txtmCy.text = "in.";
        }
    }

    /// <summary>
    /// Each ck method parses its field and, when the text is not a number or fails the range test,
    /// shows the View alert and writes a default back into the field. This one rejects zero and
    /// negatives and falls back to 19.
    /// </summary>
    public void ckdb()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float db;
        if (!float.TryParse(indb.text, out db) || db <= 0f)
        {
            v0.txtAlert.text = " anchor bolt diameter is not acceptable ";
            v0.AlertPanel.SetActive(true);
            indb.text = ("19");
        }
        v0 = null;
    }

    /// <summary>
    /// Rejects zero and negatives; falls back to 25.
    /// </summary>
    public void ckdh()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float dh;
        if (!float.TryParse(indh.text, out dh) || dh <= 0f)
        {
            v0.txtAlert.text = "diameter of bolt hole is not acceptable ";
            v0.AlertPanel.SetActive(true);
            indh.text = ("25");
        }
        v0 = null;
    }

    /// <summary>
    /// Only requires the text to parse, so zero and negative spacings pass; falls back to 150.
    /// </summary>
    public void ckSx()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float Sx;
        if (!float.TryParse(inSx.text, out Sx))
        {
            v0.txtAlert.text = "outside bolt spacing in member local x is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inSx.text = ("150");
        }
        v0 = null;
    }

    public void ckSy()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float Sy;
        if (!float.TryParse(inSy.text, out Sy))
        {
            v0.txtAlert.text = "outside bolt spacing in member local y is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inSy.text = ("150");
        }
        v0 = null;
    }

    public void ckhj()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float hj;
        if (!float.TryParse(inhj.text, out hj) || hj <= 0f)
        {
            v0.txtAlert.text = "anchor bolt projection is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inhj.text = ("90");
        }
        v0 = null;
    }

    /// <summary>
    /// A grout thickness of zero is allowed; only negatives or text that does not parse are
    /// rejected, with fallback 25.
    /// </summary>
    public void ckhg()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float hg;
        if (!float.TryParse(inhg.text, out hg) || hg < 0f)
        {
            v0.txtAlert.text = "grout thickness is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inhg.text = ("25");
        }
        v0 = null;
    }

    public void ckhe()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float he;
        if (!float.TryParse(inhe.text, out he) || he <= 0f)
        {
            v0.txtAlert.text = "anchor bolt embededd length is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inhe.text = ("650");
        }
        v0 = null;
    }

    /// <summary>
    /// The strength is checked only for being a number above zero, in whichever unit the panel
    /// shows.
    /// </summary>
    public void ckfc1()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float fc1;
        if (!float.TryParse(infc1.text, out fc1) || fc1 <= 0f)
        {
            v0.txtAlert.text = " concrete strength is not acceptable ";
            v0.AlertPanel.SetActive(true);
            infc1.text = ("30");
        }
        v0 = null;
    }

    public void ckCx()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float Cx;
        if (!float.TryParse(inCx.text, out Cx) || Cx <= 0f)
        {
            v0.txtAlert.text = " pedestal length in member local x is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inCx.text = ("500");
        }
        v0 = null;
    }

    public void ckCy()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float Cy;
        if (!float.TryParse(inCy.text, out Cy) || Cy <= 0f)
        {
            v0.txtAlert.text = " pedestal length in member local y is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inCy.text = ("500");
        }
        v0 = null;
    }

    /// <summary>
    /// Rejects zero and negatives; the value written back here is 16.
    /// </summary>
    public void cktp()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float tp;
        if (!float.TryParse(intp.text, out tp) || tp <= 0f)
        {
            v0.txtAlert.text = " plate thickness is not acceptable ";
            v0.AlertPanel.SetActive(true);
            intp.text = ("16");
        }
        v0 = null;
    }

    public void ckLx()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float Lx;
        if (!float.TryParse(inLx.text, out Lx) || Lx <= 0f)
        {
            v0.txtAlert.text = "plate length in member local x is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inLx.text = ("350");
        }
        v0 = null;
    }

    public void ckLy()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float Ly;
        if (!float.TryParse(inLy.text, out Ly) || Ly <= 0f)
        {
            v0.txtAlert.text = "plate length in member local y is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inLy.text = ("350");
        }
        v0 = null;
    }

    /// <summary>
    /// Any number passes, including zero and negatives; only unparseable text is replaced by 0.
    /// </summary>
    public void ckex()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float ex;
        if (!float.TryParse(inex.text, out ex))
        {
            v0.txtAlert.text = "eccentricity in member local x is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inex.text = ("0");
        }
        v0 = null;
    }

    public void ckey()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float ey;
        if (!float.TryParse(iney.text, out ey))
        {
            v0.txtAlert.text = "eccentricity in member local y is not acceptable ";
            v0.AlertPanel.SetActive(true);
            iney.text = ("0");
        }
        v0 = null;
    }

    public void ckwf()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float wf;
        if (!float.TryParse(inwf.text, out wf) || wf <= 0f)
        {
            v0.txtAlert.text = "weld leg size with flange is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inwf.text = ("6");
        }
        v0 = null;
    }

    public void ckwb()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float wb;
        if (!float.TryParse(inwb.text, out wb) || wb <= 0f)
        {
            v0.txtAlert.text = "weld leg size with web is not acceptable ";
            v0.AlertPanel.SetActive(true);
            inwb.text = ("6");
        }
        v0 = null;
    }

    /// <summary>
    /// When View.IsOutOfLimits() is true it shows an alert and returns before any mode change. In
    /// add mode nothing is created here: it sets View.opMode to 30 and writes a prompt asking for a
    /// member. In modify mode it calls ModifyBasePL, which works on the current selection.
    /// </summary>
    public void Apply()
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        txtMessage.text = "";
        inBPLUR.text = "";
        strReport0 = "";

        if (v0.IsOutOfLimits()) {
            v0.txtAlert.text = "Not Applicable, Please purchase the license...";
            v0.AlertPanel.SetActive (true);
            v0 = null;
            return;
        }
        if (listBPLAct.value == 0) {		// add 
            v0.opMode = 30;
            v0.message0.text = "[Add Base/Cap Plate] pick the member: ";
        } else if (listBPLAct.value == 1) 	// modify 
        {
            v0.message0.text = "Modify Selected Base/Cap Plate";
            ModifyBasePL();
        }
        v0 = null;
    }

    /// <summary>
    /// Creates one plate on member mid1 from the panel inputs. Any field that fails to parse
    /// becomes 0, because float.TryParse leaves 0 in its out value on failure; only the ck methods
    /// replace bad text with defaults.
    /// </summary>
    public void AddBasePL(int mid1)
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        float Lx;
        float.TryParse(inLx.text, out Lx);

        float Ly;
        float.TryParse(inLy.text, out Ly);

        float tp;
        float.TryParse(intp.text, out tp);

        float ex;
        float.TryParse(inex.text, out ex);

        float ey;
        float.TryParse(iney.text, out ey);

        float wf, wb;
        float.TryParse(inwf.text, out wf);
        float.TryParse(inwb.text, out wb);

        float db;
        float.TryParse(indb.text, out db);

        float dh;
        float.TryParse(indh.text, out dh);

        float Sx;
        float.TryParse(inSx.text, out Sx);

        float Sy;
        float.TryParse(inSy.text, out Sy);

        // Dropdown index 0 stands for one bolt, so 1 is added; ny works the same way.
        int nx = listnx.value + 1;

        int ny = listny.value + 1;

        float hj;
        float.TryParse(inhj.text, out hj);

        float hg;
        float.TryParse(inhg.text, out hg);

        float he;
        float.TryParse(inhe.text, out he);

        float fc1;
        float.TryParse(infc1.text, out fc1);

        float Cx;
        float.TryParse(inCx.text, out Cx);

        float Cy;
        float.TryParse(inCy.text, out Cy);

        int ab1 = 0;
        if (ckBPLBolt.isOn) ab1 = 1;

        // In inch mode every length is multiplied by 25.4, so Lx 14 in becomes 355.6 mm. fc1 is
        // divided by 0.145, so 4.35 ksi becomes 30 MPa. Records are kept in mm and MPa.
        if (!v0.isUnit) { // add Base/Cap Plate (in, ksi)
            Lx *= 25.4f;
            Ly *= 25.4f;
            tp *= 25.4f;
            ex *= 25.4f;
            ey *= 25.4f;
            db *= 25.4f;
            dh *= 25.4f;
            Sx *= 25.4f;
            Sy *= 25.4f;
            wf *= 25.4f;
            wb *= 25.4f;
            hj *= 25.4f;
            hg *= 25.4f;
            he *= 25.4f;
            Cx *= 25.4f;
            Cy *= 25.4f;

            fc1 = fc1 / 0.145f;
        }
        // Dropdown indexes start at 0 while material and end numbers start at 1.
        int matBolt1 = listMatBolt.value + 1;
        int matPL1 = listMatPL.value + 1;
        int matWeld1 = listMatWeld.value + 1;
        int e1 = listEnd12.value + 1;

        BPLMatBolt.Add(matBolt1);
        BPLMatPL.Add(matPL1);
        BPLMatWeld.Add(matWeld1);
        BPLLx.Add(Lx);
        BPLLy.Add(Ly);
        BPLtp.Add(tp);
        BPLex.Add(ex);
        BPLey.Add(ey);
        BPLwf.Add(wf);
        BPLwb.Add(wb);
        BPLAB.Add(ab1);
        BPLdb.Add(db);
        BPLdh.Add(dh);
        BPLSx.Add(Sx);
        BPLSy.Add(Sy);
        BPLnx.Add(nx);
        BPLny.Add(ny);
        BPLhj.Add(hj);
        BPLhg.Add(hg);
        BPLhe.Add(he);
        BPLfc1.Add(fc1);
        BPLCx.Add(Cx);
        BPLCy.Add(Cy);
        BPLBeam.Add(mid1);	// member id
        BPLEnd.Add(e1);
        // The id is taken after the increment, so with maxBPLID starting at 0 the first plate gets
        // 1; ReadInfoSelBasePL returns 0 to mean that no plate was found.
        maxBPLID++;
        BPLID.Add(maxBPLID);
        NBasePLs++;
        NBasePLsL++;

        // The record is stored before the geometry is built. The tag "GBPL-" plus the new id links
        // the plate, holes and bolts back to this record, and blDraw true makes AddBasePL0 change
        // the member offset and redraw the member.
        AddBasePL0(mid1, e1, "GBPL-" + maxBPLID.ToString(), matBolt1, matPL1,
            Lx, Ly, tp, ex, ey, ab1, db, dh, Sx, Sy, nx, ny, hj, hg, he, true);

        // Saves the View once the new objects exist.
        v0.SaveView();
    }

    // Setting information in the selected Base/Cap Plate(s)
    public void ModifyBasePL()
    {
        // Rebuilds every selected base plate with the current panel inputs. It gathers plate ids
        // from selected misc plates and selected anchor bolts. For each plate it gives back the
        // old thickness to the member end, deletes the tagged holes, bolts and plates, rebuilds
        // through AddBasePL0 and then overwrites the record. The member stays BPLBeam[sid], while
        // the end, sizes and materials all take the panel values.
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        HideDelete h0 = GameObject.Find("Main Camera").GetComponent<HideDelete>();

        float Lx;
        float.TryParse(inLx.text, out Lx);

        float Ly;
        float.TryParse(inLy.text, out Ly);

        float tp;
        float.TryParse(intp.text, out tp);

        float ex;
        float.TryParse(inex.text, out ex);

        float ey;
        float.TryParse(iney.text, out ey);

        float wf, wb;
        float.TryParse(inwf.text, out wf);
        float.TryParse(inwb.text, out wb);

        float db;
        float.TryParse(indb.text, out db);

        float dh;
        float.TryParse(indh.text, out dh);

        float Sx;
        float.TryParse(inSx.text, out Sx);

        float Sy;
        float.TryParse(inSy.text, out Sy);

        int nx = listnx.value + 1;

        int ny = listny.value + 1;

        float hj;
        float.TryParse(inhj.text, out hj);

        float hg;
        float.TryParse(inhg.text, out hg);

        float he;
        float.TryParse(inhe.text, out he);

        float fc1;
        float.TryParse(infc1.text, out fc1);

        float Cx;
        float.TryParse(inCx.text, out Cx);

        float Cy;
        float.TryParse(inCy.text, out Cy);

        int ab1 = 0;
        if (ckBPLBolt.isOn) ab1 = 1;

        // Same conversion as AddBasePL: 25.4 mm per inch for lengths, and fc1 divided by 0.145 to
        // go from ksi to MPa.
        if (!v0.isUnit)
        {	// convert from in, ksi
            Lx *= 25.4f;
            Ly *= 25.4f;
            tp *= 25.4f;
            ex *= 25.4f;
            ey *= 25.4f;
            db *= 25.4f;
            dh *= 25.4f;
            Sx *= 25.4f;
            Sy *= 25.4f;
            wf *= 25.4f;
            wb *= 25.4f;
            hj *= 25.4f;
            hg *= 25.4f;
            he *= 25.4f;
            Cx *= 25.4f;
            Cy *= 25.4f;
            fc1 = fc1 / 0.145f;
        }
        int matBolt1 = listMatBolt.value + 1;
        int matPL1 = listMatPL.value + 1;
        int matWeld1 = listMatWeld.value + 1;
        int e1 = listEnd12.value + 1;

        // Ids go through AddSelList, so a plate selected through both its plate and one or more of
        // its bolts is rebuilt only once.
        List<int> listSelBPL = new List<int>();
        listSelBPL.Clear();
        int id, sid;
        if (v0.SelMP.Count > 0)
        {
            for (int i = 0; i < v0.SelMP.Count; i++)
            {
                id = v0.SelMP[i];
                sid = v0.MPID.IndexOf(id);
                // The first NLockMiscPlates entries of the View lists are skipped, as are hidden
                // entries and entries whose tag lacks "GBPL". The id is the text after the first
                // '-', so "GBPL-7" gives 7.
                if ((sid + 1 > v0.NLockMiscPlates) && v0.MiscPLOn[sid] && v0.GMP[sid].Contains("GBPL"))
                {
                    id = int.Parse(v0.GMP[sid].Split('-')[1].Trim());
                    AddSelList(listSelBPL, id);
                }
            }
        }
        if (v0.SelAB.Count > 0)
        {
            for (int i = 0; i < v0.SelAB.Count; i++)
            {
                sid = v0.ABID.IndexOf(v0.SelAB[i]);
                // Anchor bolts follow the same rules: skipped when among the first NLockABolts,
                // hidden, or not tagged "GBPL".
                if ((sid + 1 > v0.NLockABolts) && v0.ABOn[sid] && v0.GABolt[sid].Contains("GBPL"))
                {
                    id = int.Parse(v0.GABolt[sid].Split('-')[1].Trim());
                    AddSelList(listSelBPL, id);
                }
            }
        }

        if (listSelBPL.Count > 0)
        {
            for (int i = 0; i < listSelBPL.Count; i++)
            {
                id = listSelBPL[i];	// BPL-id
                // Position of this plate in the BPL lists. BPLEnd[sid] and BPLtp[sid] still hold
                // the old values at this point, because they are overwritten only at the end of
                // the loop body.
                sid = BPLID.IndexOf(id);

                int mid = BPLBeam[sid];		// id of the beam
                // the old plate gives its thickness back to the member end before the new one is cut off
                if (BPLEnd[sid] == 1) v0.LOff[v0.MemID.IndexOf(mid)] += BPLtp[sid];
                else v0.ROff[v0.MemID.IndexOf(mid)] += BPLtp[sid];

                // remove holes
                List<int> listSelHole = new List<int>();
                listSelHole.Clear();
                // Holes, bolts and plates are first gathered as id lists and deleted afterwards,
                // so no deletion runs while these loops walk the View lists by index. Entries
                // whose index is below the matching NLock count are never deleted.
                for (int j = 0; j < v0.NHoles; j++)
                {
                    id = v0.HoleID[j];
                    // Matching is by the whole tag, so "GBPL-1" does not match "GBPL-10" or
                    // "GBPL-12".
                    if (v0.HoleOn[j] && v0.GHole[j].Trim() == "GBPL-" + listSelBPL[i].ToString()
                        && (j + 1 > v0.NLockHoles))
                    {
                        listSelHole.Add(id);
                    }
                }
                while (listSelHole.Count > 0)
                {
                    id = listSelHole[0];
                    h0.DeleteOneHole(id);
                    listSelHole.RemoveAt(0);
                }
                listSelHole = null;

                // remove Anchorbolts
                List<int> listSelAB = new List<int>();
                listSelAB.Clear();
                for (int j = 0; j < v0.NABolts; j++)
                {
                    id = v0.ABID[j];
                    if (v0.ABOn[j] && v0.GABolt[j].Trim() == "GBPL-" + listSelBPL[i].ToString()
                        && (j + 1 > v0.NLockABolts))
                    {
                        listSelAB.Add(id);
                    }
                }
                while (listSelAB.Count > 0)
                {
                    id = listSelAB[0];
                    h0.DeleteOneAnchorBolt(id);
                    listSelAB.RemoveAt(0);
                }
                listSelAB = null;

                // remove Base/Cap plate
                List<int> listSelMP = new List<int>();
                listSelMP.Clear();
                for (int j = 0; j < v0.NMiscPlates; j++)
                {
                    id = v0.MPID[j];
                    if (v0.MiscPLOn[j] && v0.GMP[j].Trim() == "GBPL-" + listSelBPL[i].ToString()
                        && (j + 1 > v0.NLockMiscPlates))
                    {
                        listSelMP.Add(id);
                    }
                }
                while (listSelMP.Count > 0)
                {
                    id = listSelMP[0];
                    h0.DeleteOneMiscPlate(id);
                    listSelMP.RemoveAt(0);
                }
                listSelMP = null;

                // AddBasePL0 subtracts the new thickness from the offset that was just restored.
                // For example, LOff 0 with an old 20 mm plate stands at -20; the restore brings it
                // back to 0, and a new 25 mm plate then sets it to -25. Without the restore coming
                // first, the offset would keep the old thickness as well.
                AddBasePL0(mid, e1, "GBPL-" + BPLID[sid].ToString(), matBolt1, matPL1,
                Lx, Ly, tp, ex, ey, ab1, db, dh, Sx, Sy, nx, ny, hj, hg, he, true);

                // The id and member are kept and every other field takes the new input, including
                // BPLEnd; this is why the restore above reads the end before this point.
                BPLMatBolt[sid] = matBolt1;
                BPLMatPL[sid] = matPL1;
                BPLMatWeld[sid] = matWeld1;
                BPLLx[sid] = Lx;
                BPLLy[sid] = Ly;
                BPLtp[sid] = tp;
                BPLex[sid] = ex;
                BPLey[sid] = ey;
                BPLwf[sid] = wf;
                BPLwb[sid] = wb;
                BPLAB[sid] = ab1;
                BPLdb[sid] = db;
                BPLdh[sid] = dh;
                BPLSx[sid] = Sx;
                BPLSy[sid] = Sy;
                BPLnx[sid] = nx;
                BPLny[sid] = ny;
                BPLhj[sid] = hj;
                BPLhg[sid] = hg;
                BPLhe[sid] = he;
                BPLfc1[sid] = fc1;
                BPLCx[sid] = Cx;
                BPLCy[sid] = Cy;
                BPLEnd[sid] = e1;
            }
            // SaveView runs only when at least one plate was rebuilt.
            v0.SaveView();
        }
        listSelBPL = null;

        h0 = null;
        v0 = null;
    }

    // add BasePL
    public void AddBasePL0(int mid1, int end1, string str0, int matBolt1, int matPL1, 
        float Lx, float Ly, float tp, float ex, float ey, int ab1, float db, float dh, float Sx, float Sy, 
        int nx, int ny, float hj, float hg, float he, bool blDraw)
    {
        // Builds the geometry for one plate record. With blDraw true, the chosen end offset is
        // lowered by tp before any position is computed, and the member's coordinates, drawing and
        // gridline are refreshed. With blDraw false, offsets are left unchanged. Then it adds a
        // plate type of Lx by Ly by tp, places a plate of that type on the member, and adds bolts
        // when ab1 is above 0.
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools a0 = GameObject.Find("Main Camera").GetComponent<AddTools>();
        // member id
        int sid1 = v0.MemID.IndexOf(mid1);

        if (blDraw)
        {
            // modify member offset to add Plate for cap plate
            if (end1 == 1) v0.LOff[sid1] = v0.LOff[sid1] - tp;
            else v0.ROff[sid1] = v0.ROff[sid1] - tp;

            DrawObject d0 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
            GetPoints g0 = GameObject.Find("Main Camera").GetComponent<GetPoints>();
            g0.GetMXYZ(mid1);
            d0.DrawMember(mid1);
            d0.DrawGridline(mid1);
        }

        // The member's two joints give its direction. v3 points from the chosen end toward the
        // other end: LJoint to RJoint for end 1, and the reverse for end 2. delta is the
        // joint-to-joint length.
        int j1 = v0.JtID.IndexOf(v0.LJoint[sid1]);
        Vector3 v1 = new Vector3(v0.JX[j1], v0.JY[j1], v0.JZ[j1]);
        j1 = v0.JtID.IndexOf(v0.RJoint[sid1]);
        Vector3 v2 = new Vector3(v0.JX[j1], v0.JY[j1], v0.JZ[j1]);
        Vector3 v3 = (v2 - v1).normalized;
        if (end1 == 2) v3 = (v1 - v2).normalized;
        float delta = Vector3.Distance(v2, v1);

        // center of BPL
        float d1 = 0f;
        // d1 is -LOff at end 1 and delta + ROff at end 2, read after the thickness was subtracted.
        // Example: LOff 0 and tp 20 make LOff -20 and d1 20. At end 2, with delta 3000, ROff 0 and
        // tp 20, ROff becomes -20 and d1 is 2980.
        if (end1 == 1)
        {
            d1 = -v0.LOff[sid1];
        }
        else
        {
            d1 = delta + v0.ROff[sid1];
        }
        // beta [0,180)
        float beta = v0.MAngle[sid1];

        // Group BasePL
        int ts = 0;
        // AddMiscPLType returns a plate type id, which is a different thing from the plate id used
        // below.
        int idMiscP1 = a0.AddMiscPLType(matPL1, Lx, Ly, tp);
        a0.AddMiscPlate0(idMiscP1, mid1, 1, d1, ex, ey, (0f + beta), 70,
            0,0f,0f,0,0f,0f,0,0f,0f,0,0f,0f,0,0f,0f, 0f, 0f, str0, blDraw);
        // The new plate's id is read from View.maxMPID after AddMiscPlate0, and AddBPLHoleABolt
        // looks it up in MPID to get the plate origin and axes. hg + tp is passed on as Lc, so
        // grout 25 with plate 20 gives Lc 45.
        ts = v0.maxMPID;
        // anchor bolts
        if (ab1 > 0) AddBPLHoleABolt(mid1, matBolt1, v3, db, dh, Sx, Sy, nx, ny, hj, hg + tp, he, ts, str0, blDraw);
        v0 = null;
    }

    /// <summary>
    /// Builds a list of nb bolt positions on the plate and, for each one, adds a hole in the plate
    /// and an anchor bolt. The x1 offsets run along the plate's vx axis and the y1 offsets along
    /// vz, both centred on the plate origin. The bolt line follows the vy argument given by the
    /// caller, not the plate axis vy0.
    /// </summary>
    public void AddBPLHoleABolt(int mid1, int matBolt1, Vector3 vy, float db, float dh, float Sx, float Sy,
        int nx, int ny, float hj, float Lc, float he, int idMiscP1, string str1, bool blDraw)
    {
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        Commons c0 = GameObject.Find("Main Camera").GetComponent<Commons>();
        AddTools a0 = GameObject.Find("Main Camera").GetComponent<AddTools>();

        // Hole type
        int idHole = a0.AddHoleType(dh, 0f);

        Vector3 vx, vy0, vz;
        int sid1 = v0.MPID.IndexOf(idMiscP1);
        Vector3 vp = new Vector3(v0.MPX0[sid1], v0.MPY0[sid1], v0.MPZ0[sid1]);
        c0.VectorMiscPlate(idMiscP1, out vx, out vy0, out vz);
        // number of bolt hole
        float[] x1 = new float[8];
        float[] y1 = new float[8];
        // nb counts the entries filled in x1 and y1. For nx outside 1 to 3 it stays 0 and nothing
        // is added. Within each nx branch, any ny other than 1 or 2 takes the last branch.
        int nb = 0;
        // Offsets are plus or minus half the spacing, so Sx and Sy are the full distance between
        // outer bolts. Example: nx 2, ny 2, Sx = Sy = 150 gives bolts at (-75,-75), (-75,75),
        // (75,-75) and (75,75).
        if (nx == 1)
        {
            if (ny == 1)
            {
                nb = 1;
                x1[0] = 0f;
                y1[0] = 0f;
            }
            else if (ny == 2)
            {
                nb = 2;
                x1[0] = 0f;
                y1[0] = -Sy / 2f;
                x1[1] = 0f;
                y1[1] = Sy / 2f;
            }
            else // ny = 3
            {
                nb = 3;
                x1[0] = 0f;
                y1[0] = 0f;
                x1[1] = 0f;
                y1[1] = -Sy / 2f;
                x1[2] = 0f;
                y1[2] = Sy / 2f;
            }
        }
        if (nx == 2)
        {
            if (ny == 1)
            {
                nb = 2;
                x1[0] = -Sx / 2f;
                y1[0] = 0f;
                x1[1] = Sx / 2f;
                y1[1] = 0f;
            }
            else if (ny == 2)
            {
                nb = 4;
                x1[0] = -Sx / 2f;
                y1[0] = -Sy / 2f;
                x1[1] = -Sx / 2f;
                y1[1] = Sy / 2f;
                x1[2] = Sx / 2f;
                y1[2] = -Sy / 2f;
                x1[3] = Sx / 2f;
                y1[3] = Sy / 2f;
            }
            else // ny = 3
            {
                nb = 6;
                x1[0] = -Sx / 2f;
                y1[0] = 0f;
                x1[1] = -Sx / 2f;
                y1[1] = -Sy / 2f;
                x1[2] = -Sx / 2f;
                y1[2] = Sy / 2f;
                x1[3] = Sx / 2f;
                y1[3] = 0f;
                x1[4] = Sx / 2f;
                y1[4] = -Sy / 2f;
                x1[5] = Sx / 2f;
                y1[5] = Sy / 2f;
            }
        }
        if (nx == 3)
        {
            if (ny == 1)
            {
                {
                    nb = 3;
                    x1[0] = -Sx / 2f;
                    y1[0] = 0f;
                    x1[1] = Sx / 2f;
                    y1[1] = 0f;
                    x1[2] = 0f;
                    y1[2] = 0f;
                }
            }
            else if (ny == 2)
            {
                nb = 6;
                x1[0] = 0f;
                y1[0] = -Sy / 2f;
                x1[1] = -Sx / 2f;
                y1[1] = -Sy / 2f;
                x1[2] = Sx / 2f;
                y1[2] = -Sy / 2f;
                x1[3] = 0f;
                y1[3] = Sy / 2f;
                x1[4] = -Sx / 2f;
                y1[4] = Sy / 2f;
                x1[5] = Sx / 2f;
                y1[5] = Sy / 2f;
            }
            else // ny = 3
            {
                // The three-by-three layout lists eight positions without the centre point (0,0),
                // which fits the eight-slot arrays.
                nb = 8;
                x1[0] = -Sx / 2f;
                y1[0] = 0f;
                x1[1] = -Sx / 2f;
                y1[1] = -Sy / 2f;
                x1[2] = -Sx / 2f;
                y1[2] = Sy / 2f;
                x1[3] = Sx / 2f;
                y1[3] = 0f;
                x1[4] = Sx / 2f;
                y1[4] = -Sy / 2f;
                x1[5] = Sx / 2f;
                y1[5] = Sy / 2f;
                x1[6] = 0f;
                y1[6] = -Sy / 2f;
                x1[7] = 0f;
                y1[7] = Sy / 2f;
            }
        }
        for (int i = 0; i < nb; i++)
        {
            // The hole is attached by passing the plate id negated, and str1 carries the GBPL tag
            // that ModifyBasePL matches when deleting.
            a0.AddHole0(idHole, -idMiscP1, 0, x1[i], y1[i], 0f, str1, blDraw);	// BasePL
                                                                                // anchor bolt conc/steel
            Vector3 c1 = vp + x1[i] * vx + y1[i] * vz;			    // center of Bolt conc
            // c1 lies Lc along -vy from the hole centre, and c2 lies a further he along -vy, so
            // the bolt runs from c1 to c2. With Lc 45 and he 650, c2 is 695 from the hole centre.
            c1 = c1 - Lc * vy;
            Vector3 c2 = c1 - he * vy;						// center of Bolt steel
            // The bolt gets diameter db, length Lc and projection hj, with the same tag as its
            // hole.
            a0.AddAnchorBolt0(matBolt1, 1, c1.x, c1.y, c1.z, c2.x, c2.y, c2.z,
                db, Lc, hj, 159, str1, blDraw);	// GBPL-00
        }
        a0 = null;
        v0 = null;
    }

    /// <summary>
    /// Calls ReadInfoSelBasePL and discards the returned id.
    /// </summary>
    public void ReadInfoBasePL0()
    {
        ReadInfoSelBasePL();
    }

    // Show the information of the first BasePL.
    public int ReadInfoSelBasePL()
    {
        // Returns the id of the first qualifying plate in selection order, checking selected misc
        // plates before selected anchor bolts, and fills the panel from its record. Hidden, locked
        // or untagged items are skipped. When nothing qualifies it returns 0 and leaves every
        // field as it was.
        View v0 = GameObject.Find("Main Camera").GetComponent<View>();
        string str1 = "";
        int id1 = 0;
        int sid;
        if (v0.SelMP.Count > 0)
        {
            for (int i = 0; i < v0.SelMP.Count; i++)
            {
                sid = v0.MPID.IndexOf(v0.SelMP[i]);
                if (v0.MiscPLOn[sid] && v0.GMP[sid].Contains("GBPL") && (sid + 1 > v0.NLockMiscPlates)) 
                {
                    str1 = v0.GMP[sid];
                    id1 = int.Parse(str1.Split('-')[1].Trim());
                    break;
                }
            }
        }
        // Bolts are searched only when no plate was found among the selected misc plates.
        if (v0.SelAB.Count > 0 && id1 == 0)
        {
            for (int i = 0; i < v0.SelAB.Count; i++)
            {
                sid = v0.ABID.IndexOf(v0.SelAB[i]);
                if (v0.ABOn[sid] && v0.GABolt[sid].Contains("GBPL") && (sid + 1 > v0.NLockABolts))
                {
                    str1 = v0.GABolt[sid];
                    id1 = int.Parse(str1.Split('-')[1].Trim());
                    break;
                }
            }
        }

        if (id1 > 0)
        {
            // Stored material and end numbers start at 1, so 1 is subtracted to get the dropdown
            // index.
            sid = BPLID.IndexOf(id1);
            listMatBolt.value = BPLMatBolt[sid] - 1;
			listMatPL.value = BPLMatPL [sid]-1;
			listMatWeld.value = BPLMatWeld [sid]-1;
			// Metric mode shows the stored millimetres as they are. Inch mode divides by 25.4 and
			// rounds to three decimals: 350 mm gives 13.7795..., times 1000 is 13779.5..., rounded
			// to 13780, shown as 13.78.
			if (v0.isUnit) str1 = BPLLx [sid].ToString ();
			else str1 = (Mathf.Round (BPLLx [sid] / 25.4f * 1000f) / 1000f).ToString ();
			inLx.text = str1;
			// Ly
			if (v0.isUnit) str1 = BPLLy [sid].ToString ();
			else str1 = (Mathf.Round (BPLLy [sid] / 25.4f * 1000f) / 1000f).ToString ();
			inLy.text = str1;
			// tp
			if (v0.isUnit) str1 = BPLtp [sid].ToString ();
			else str1 = (Mathf.Round (BPLtp [sid] / 25.4f * 1000f) / 1000f).ToString ();
			intp.text = str1;
			// ex
			if (v0.isUnit) str1 = BPLex [sid].ToString ();
			else str1 = (Mathf.Round (BPLex [sid] / 25.4f * 1000f) / 1000f).ToString ();
			inex.text = str1;
			// ey
			if (v0.isUnit) str1 = BPLey [sid].ToString ();
			else str1 = (Mathf.Round (BPLey [sid] / 25.4f * 1000f) / 1000f).ToString ();
			iney.text = str1;
            // wf
            if (v0.isUnit) str1 = BPLwf[sid].ToString();
            else str1 = (Mathf.Round(BPLwf[sid] / 25.4f * 1000f) / 1000f).ToString();
            inwf.text = str1;
            // wb
            if (v0.isUnit) str1 = BPLwb[sid].ToString();
            else str1 = (Mathf.Round(BPLwb[sid] / 25.4f * 1000f) / 1000f).ToString();
            inwb.text = str1;
            // ab
            str1 = BPLAB[sid].ToString();
			// Any nonzero BPLAB value turns the bolt toggle on.
			int k1 = 0;
			int.TryParse (str1.ToString (), out k1);
			if (k1 == 0)
				ckBPLBolt.isOn = false;
			else
				ckBPLBolt.isOn = true;
			// db
			if (v0.isUnit) str1 = BPLdb [sid].ToString ();
			else str1 = (Mathf.Round (BPLdb [sid] / 25.4f * 1000f) / 1000f).ToString ();
			indb.text = str1;
			// dh
			if (v0.isUnit) str1 = BPLdh [sid].ToString ();
			else str1 = (Mathf.Round (BPLdh [sid] / 25.4f * 1000f) / 1000f).ToString ();
			indh.text = str1;
			// Sx
			if (v0.isUnit) str1 = BPLSx [sid].ToString ();
			else str1 = (Mathf.Round (BPLSx [sid] / 25.4f * 1000f) / 1000f).ToString ();
			inSx.text = str1;
			// Sy
			if (v0.isUnit) str1 = BPLSy [sid].ToString ();
			else str1 = (Mathf.Round (BPLSy [sid] / 25.4f * 1000f) / 1000f).ToString ();
			inSy.text = str1;
			// nx
			str1 = BPLnx [sid].ToString ();
			int k2 = 0;
			int.TryParse (str1.ToString (), out k2);
			// Stored counts start at 1, so the dropdown index is the count minus 1.
			listnx.value = k2-1;
			// ny
			str1 = BPLny[sid].ToString ();
			int k3 = 0;
			int.TryParse (str1.ToString (), out k3);
			listny.value = k3-1;
			// hj
			if (v0.isUnit) str1 = BPLhj [sid].ToString ();
			else str1 = (Mathf.Round (BPLhj [sid] / 25.4f * 1000f) / 1000f).ToString ();
			inhj.text = str1;
			// hg
			if (v0.isUnit) str1 = BPLhg [sid].ToString ();
			else str1 = (Mathf.Round (BPLhg [sid] / 25.4f * 1000f) / 1000f).ToString ();
			inhg.text = str1;
			// he
			if (v0.isUnit) str1 = BPLhe [sid].ToString ();
			else str1 = (Mathf.Round (BPLhe [sid] / 25.4f * 1000f) / 1000f).ToString ();
			inhe.text = str1;
			// fc1
			if (v0.isUnit) str1 = BPLfc1 [sid].ToString ();
			else str1 = (Mathf.Round (BPLfc1 [sid] * 0.145f * 1000f) / 1000f).ToString ();
			// fc1 goes back from MPa to ksi by multiplying by 0.145, so 30 MPa shows as 4.35.
			infc1.text = str1;
			// Cx
			if (v0.isUnit) str1 = BPLCx [sid].ToString ();
			else str1 = (Mathf.Round (BPLCx [sid] / 25.4f * 1000f) / 1000f).ToString ();
			inCx.text = str1;
			// Cy
			if (v0.isUnit) str1 = BPLCy [sid].ToString ();
			else str1 = (Mathf.Round (BPLCy [sid] / 25.4f * 1000f) / 1000f).ToString ();
			inCy.text = str1;
			// list end
			str1 = BPLEnd [sid].ToString ();
			int k4 = 1; 
			int.TryParse (str1.ToString (), out k4);
			listEnd12.value = k4-1;
        }
        v0 = null;
        // 0 means no base plate was found in the selection.
        return id1;
    }											

    /// <summary>
    /// Removes the record at the position of id from every BPL list and decrements NBasePLs. Only
    /// the record changes: the member offset and the tagged plate, holes and bolts are not touched
    /// here. An id not in BPLID gives IndexOf -1, and RemoveAt then throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void DeleteOneBasePL(int id)
    {
        int sid = BPLID.IndexOf(id);
        BPLID.RemoveAt(sid);
        BPLMatBolt.RemoveAt(sid);
        BPLMatPL.RemoveAt(sid);
        BPLMatWeld.RemoveAt(sid);
        BPLLx.RemoveAt(sid);
        BPLLy.RemoveAt(sid);
        BPLtp.RemoveAt(sid);
        BPLex.RemoveAt(sid);
        BPLey.RemoveAt(sid);
        BPLwf.RemoveAt(sid);
        BPLwb.RemoveAt(sid);
        BPLAB.RemoveAt(sid);
        BPLdb.RemoveAt(sid);
        BPLdh.RemoveAt(sid);
        BPLSx.RemoveAt(sid);
        BPLSy.RemoveAt(sid);
        BPLnx.RemoveAt(sid);
        BPLny.RemoveAt(sid);
        BPLhj.RemoveAt(sid);
        BPLhg.RemoveAt(sid);
        BPLhe.RemoveAt(sid);
        BPLfc1.RemoveAt(sid);
        BPLCx.RemoveAt(sid);
        BPLCy.RemoveAt(sid);
        BPLBeam.RemoveAt(sid);
        BPLEnd.RemoveAt(sid);
        NBasePLs--;
    }

    /// <summary>
    /// Appends a copy of the record under the next id from maxBPLID, with the same member and end.
    /// No geometry is created and no offset changes here.
    /// </summary>
    public void CopyOneBasePL(int id)
    {
        int sid = BPLID.IndexOf(id);
        BPLMatBolt.Add(BPLMatBolt[sid]);
        BPLMatPL.Add(BPLMatPL[sid]);
        BPLMatWeld.Add(BPLMatWeld[sid]);
        BPLLx.Add(BPLLx[sid]);
        BPLLy.Add(BPLLy[sid]);
        BPLtp.Add(BPLtp[sid]);
        BPLex.Add(BPLex[sid]);
        BPLey.Add(BPLey[sid]);
        BPLwf.Add(BPLwf[sid]);
        BPLwb.Add(BPLwb[sid]);
        BPLAB.Add(BPLAB[sid]);
        BPLdb.Add(BPLdb[sid]);
        BPLdh.Add(BPLdh[sid]);
        BPLSx.Add(BPLSx[sid]);
        BPLSy.Add(BPLSy[sid]);
        BPLnx.Add(BPLnx[sid]);
        BPLny.Add(BPLny[sid]);
        BPLhj.Add(BPLhj[sid]);
        BPLhg.Add(BPLhg[sid]);
        BPLhe.Add(BPLhe[sid]);
        BPLfc1.Add(BPLfc1[sid]);
        BPLCx.Add(BPLCx[sid]);
        BPLCy.Add(BPLCy[sid]);
        BPLBeam.Add(BPLBeam[sid]);
        BPLEnd.Add(BPLEnd[sid]);

        maxBPLID++;
        BPLID.Add(maxBPLID);
        NBasePLs++;
        NBasePLsL++;
    }

    /// <summary>
    /// Appends id only when it is not already in listSelBPL, so first-seen order is kept. The check
    /// is a linear scan over the list.
    /// </summary>
    public void AddSelList(List<int> listSelBPL, int id)
    {
        bool blOn = false;
        if (listSelBPL.Count > 0)
        {
            for (int j = 0; j < listSelBPL.Count; j++)
            {
                if (listSelBPL[j] == id)
                {
                    blOn = true;
                    break;
                }
            }
        }
        if (!blOn) listSelBPL.Add(id);
    }
}
