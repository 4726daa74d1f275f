/*
 * Drives a Unity panel for defining shear tab connections between a beam and a column or girder,
 * keeping its model state in the View component on "Main Camera". Start fills default text and the
 * two toggle handlers show or hide the field groups that apply, while each ck* handler checks one
 * field as it is edited and puts a fallback back when the text is rejected. Apply runs a license
 * check and then acts on the action dropdown: it arms a pick mode, modifies, or runs a design
 * check. AddSTab takes the beam and column IDs, checks their geometry through CkBCInter, appends
 * one entry to every per-connection list, updates the beam end's offset, slope and skew, redraws
 * it and saves the view.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class ShearTab : MonoBehaviour
{
    //---Panel ShearTab
    public GameObject ShearTabPanel;
    /// <summary>
    /// Receives the rejection reasons from CkBCInter; ClickSTabPanel and Apply clear it.
    /// </summary>
    public Text txtMessage;
    //input fields
    public InputField indb, ing, inp, ina, inn, inXe, inZe, inte, inEv, inw0, inLeh, ints, inSTabUR;
    /// <summary>
    /// AddSTab stores these as 1 or 0 in STabBolted and STabCPlate.
    /// </summary>
    public Toggle ckBolted, ckCPlate;
    /// <summary>
    /// The txtm* labels show the unit and are switched by SetUnit7; the other labels are captions
    /// that the toggle handlers hide or relabel.
    /// </summary>
    public Text txtmdb, txtmg, txtmp, txtma, txtmLeh, txtmts, txtdb, txtg, txtp, txtn, txta, txtmXe, txtmZe, txtmte, txtmEv, txtmw0, txtLeh, txtts;
    /// <summary>
    /// Dropdown indexes start at 0, so AddSTab adds 1 to the material and side choices; listSTabAct
    /// picks the branch in Apply, and listConnect is reset to 0 when the panel closes.
    /// </summary>
    public Dropdown listMatBolt, listMatPL, listMatWeld, listSide, listSTabAct, listConnect;
    /// <summary>
    /// Rises by one for each connection that AddSTab accepts.
    /// </summary>
    public int NSTabs;
    /// <summary>
    /// Static, so the count is shared by every ShearTab instance; AddSTab raises it together with
    /// NSTabs.
    /// </summary>
    public static int NStabsL;
    /// <summary>
    /// AddSTab raises this before using it, so the first new connection gets the old value plus
    /// one; it also forms the "GSTAB-" name.
    /// </summary>
    public int maxSTabID;
    public string strReport0;


    /// <summary>
    /// The defaults are plain text; AddSTab reads them in the unit mode that is active at that
    /// time, so in inch mode they would be taken as inches.
    /// </summary>
    void Start()
    {
        ShearTabPanel.SetActive(false);
        ShearTabPanel.transform.position = new Vector2(380, 380);

        ckBolted.isOn = true;
        // Each toggle is set first and its handler is called next, so the visible fields match the
        // toggle from the first frame.
        SetBolted();
        ckCPlate.isOn = false;
        SetCPlate();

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
        inLeh.text = "35";
        ints.text = "10";
        inSTabUR.text = "0";
        strReport0 = "";
    }

    /// <summary>
    /// Only hides or shows the fields; AddSTab parses inLeh and ints even while they are hidden.
    /// </summary>
    public void SetCPlate()
    {
        if (ckCPlate.isOn == true)
        {
            this.inLeh.gameObject.SetActive(true);
            this.txtLeh.gameObject.SetActive(true);
            this.txtmLeh.gameObject.SetActive(true);
            this.ints.gameObject.SetActive(true);
            this.txtts.gameObject.SetActive(true);
            this.txtmts.gameObject.SetActive(true);
        }
        else
        {
            this.inLeh.gameObject.SetActive(false);
            this.txtLeh.gameObject.SetActive(false);
            this.txtmLeh.gameObject.SetActive(false);
            this.ints.gameObject.SetActive(false);
            this.txtts.gameObject.SetActive(false);
            this.txtmts.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The db field is shared: it holds the bolt diameter when bolted and the weld size otherwise,
    /// and only its caption changes. Pitch, gauge, row count and a are hidden for a welded tab but
    /// AddSTab still parses them.
    /// </summary>
    public void SetBolted()
    {
        if (ckBolted.isOn == true)
        {
            txtdb.text = "Bolt Diameter";
            this.inp.gameObject.SetActive(true);
            this.txtp.gameObject.SetActive(true);
            this.txtmp.gameObject.SetActive(true);
            this.ing.gameObject.SetActive(true);
            this.txtg.gameObject.SetActive(true);
            this.txtmg.gameObject.SetActive(true);
            this.inn.gameObject.SetActive(true);
            this.txtn.gameObject.SetActive(true);
            this.ina.gameObject.SetActive(true);
            this.txta.gameObject.SetActive(true);
            this.txtma.gameObject.SetActive(true);
        }
        else
        {
            txtdb.text = "Weld size";
            this.inp.gameObject.SetActive(false);
            this.txtp.gameObject.SetActive(false);
            this.txtmp.gameObject.SetActive(false);
            this.ing.gameObject.SetActive(false);
            this.txtg.gameObject.SetActive(false);
            this.txtmg.gameObject.SetActive(false);
            this.inn.gameObject.SetActive(false);
            this.txtn.gameObject.SetActive(false);
            this.ina.gameObject.SetActive(false);
            this.txta.gameObject.SetActive(false);
            this.txtma.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the panel after calling SetMode0. Opening clears the message and result fields and
    /// rebuilds all three material dropdowns, so they list the current materials. Closing resets
    /// listConnect and sets opMode back to 0.
    /// </summary>
    public void ClickSTabPanel()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (ShearTabPanel.activeSelf == false)
        {
            txtMessage.text = "";
            inSTabUR.text = "";
            ShearTabPanel.SetActive(true);
            PopListMatBolt();
            PopListMatWeld();
            PopListMatPL();
            ReadInfoSelSTab();
        }
        else
        {
            ShearTabPanel.SetActive(false);
            listConnect.value = 0;
            sViewS.opMode = 0;
        }
        sViewS = null;
    }

    /// <summary>
    /// Changes the unit labels only; the numbers already typed are not converted.
    /// </summary>
    public void SetUnit7()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().isUnit == true)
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
            txtmLeh.text = "mm";
            txtmts.text = "mm";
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
            txtmLeh.text = "in.";
            txtmts.text = "in.";
        }
    }

    private void PopListMatBolt()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        // The array is sized to NMats, so the dropdown gets one option per existing material.
        // Options are numbered from 1 to match the material IDs stored by AddSTab as value + 1.
        string[] s1 = new string[sViewS.NMats];
        for (int i = 0; i < sViewS.NMats; i++) s1[i] = (i + 1).ToString() + " - (" + sViewS.MatTag[i] + ")";
        // Clearing first keeps repeated panel openings from stacking duplicate options.
        listMatBolt.ClearOptions();
        List<string> items = new List<string>(s1);
        listMatBolt.AddOptions(items);
        s1 = null;
        sViewS = null;
    }
    /// <summary>
    /// Builds the weld material dropdown in the same way as the bolt list, one option per material
    /// numbered from 1.
    /// </summary>
    private void PopListMatWeld()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        string[] s1 = new string[sViewS.NMats];
        for (int i = 0; i < sViewS.NMats; i++) s1[i] = (i + 1).ToString() + " - (" + sViewS.MatTag[i] + ")";
        listMatWeld.ClearOptions();
        List<string> items = new List<string>(s1);
        listMatWeld.AddOptions(items);
        s1 = null;
        sViewS = null;
    }
    /// <summary>
    /// Builds the plate material dropdown in the same way, so listMatPL.value + 1 is a material
    /// number.
    /// </summary>
    private void PopListMatPL()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        string[] s1 = new string[sViewS.NMats];
        for (int i = 0; i < sViewS.NMats; i++) s1[i] = (i + 1).ToString() + " - (" + sViewS.MatTag[i] + ")";
        listMatPL.ClearOptions();
        List<string> items = new List<string>(s1);
        listMatPL.AddOptions(items);
        s1 = null;
        sViewS = null;
    }

    /// <summary>
    /// Follows the mouse only while listPan is 2; in any other mode a drag does nothing.
    /// </summary>
    public void ShearTabPanelDrag()
    {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
            ShearTabPanel.transform.position = Input.mousePosition;
    }


    /// <summary>
    /// Text that does not parse, or a value of 0 or less, raises the alert panel and resets the
    /// field to "19". For example "abc" fails the parse and "0" fails the range check. No unit
    /// conversion is done here.
    /// </summary>
    public void ckdb()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(indb.text.ToString(), out fV) || fV <= 0)
        {
            sViewS.txtAlert.text = " bolt diameter is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            indb.text = "19";
        }
        sViewS = null;
    }

    /// <summary>
    /// Unlike the diameter, a gauge of exactly 0 is accepted; only negative or unparsable text is
    /// reset.
    /// </summary>
    public void ckg()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(ing.text.ToString(), out fV) || fV < 0)
        {
            sViewS.txtAlert.text = " bolt gauge is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            ing.text = "90";
        }
        sViewS = null;
    }

    /// <summary>
    /// Rejects non-numeric text and values of 0 or less, then restores the pitch text "80".
    /// </summary>
    public void ckp()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(inp.text.ToString(), out fV) || fV <= 0)
        {
            sViewS.txtAlert.text = " bolt pitch is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            inp.text = "80";
        }
        sViewS = null;
    }

    /// <summary>
    /// Rejects non-numeric text and values of 0 or less; the value put back is "135".
    /// </summary>
    public void cka()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(ina.text.ToString(), out fV) || fV <= 0)
        {
            sViewS.txtAlert.text = " distance from edge of column/girder to first line of bolts is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            ina.text = "135";
        }
        sViewS = null;
    }

    /// <summary>
    /// Parsed as an integer, so "2.5" fails the parse and "1" fails the minimum of 2; both reset
    /// the field to "2".
    /// </summary>
    public void ckn()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        int nV;
        if (!int.TryParse(inn.text.ToString(), out nV) || nV < 2)
        {
            sViewS.txtAlert.text = " rows of bolts are not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            inn.text = "2";
        }
        sViewS = null;
    }

    /// <summary>
    /// Rejects non-numeric text and values of 0 or less; the value put back is "170".
    /// </summary>
    public void ckXe()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(inXe.text.ToString(), out fV) || fV <= 0)
        {
            sViewS.txtAlert.text = " width of shear tab is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            inXe.text = "170";
        }
        sViewS = null;
    }
    /// <summary>
    /// Rejects non-numeric text and values of 0 or less, then restores "150".
    /// </summary>
    public void ckZe()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(inZe.text.ToString(), out fV) || fV <= 0)
        {
            sViewS.txtAlert.text = " length of shear tab is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            inZe.text = "150";
        }
        sViewS = null;
    }

    /// <summary>
    /// Rejects non-numeric text and values of 0 or less; the value put back is "19".
    /// </summary>
    public void ckte()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(inte.text.ToString(), out fV) || fV <= 0)
        {
            sViewS.txtAlert.text = " thickness of shear tab is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            inte.text = "19";
        }
        sViewS = null;
    }

    /// <summary>
    /// Rejects non-numeric text and values of 0 or less; the value put back is "6".
    /// </summary>
    public void ckw0()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(inw0.text.ToString(), out fV) || fV <= 0)
        {
            sViewS.txtAlert.text = " weld between shear tab and beam is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            inw0.text = "6";
        }
        sViewS = null;
    }

    /// <summary>
    /// Rejects non-numeric text and values of 0 or less; the value put back is "60".
    /// </summary>
    public void ckEv()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(inEv.text.ToString(), out fV) || fV <= 0)
        {
            sViewS.txtAlert.text = " distance from top of tab to top of beam is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            inEv.text = "60";
        }
        sViewS = null;
    }

    /// <summary>
    /// Checks the cover plate edge distance even while the field is hidden; rejected text is reset
    /// to "35".
    /// </summary>
    public void ckLeh()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(inLeh.text.ToString(), out fV) || fV <= 0)
        {
            sViewS.txtAlert.text = " bolt horizontal edge distance for shear tab is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            inLeh.text = "35";
        }
        sViewS = null;
    }

    /// <summary>
    /// Rejected text or a value of 0 or less resets the field to "10".
    /// </summary>
    public void ckts()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        float fV;
        if (!float.TryParse(ints.text.ToString(), out fV) || fV <= 0)
        {
            sViewS.txtAlert.text = " stiffener thickness for beam is not acceptable ";
            sViewS.AlertPanel.SetActive(true);
            ints.text = "10";
        }
        sViewS = null;
    }

    /// <summary>
    /// When IsOutOfLimits is true, the method alerts and returns before anything is cleared.
    /// Otherwise action 0 only sets opMode 25 and prompts for a beam, action 1 modifies, action 2
    /// runs STabS16, action 3 runs STabAISC(true), and any higher value runs STabAISC(false).
    /// </summary>
    public void Apply()
    {
        View sViewS = GameObject.Find("Main Camera").GetComponent<View>();
        if (sViewS.IsOutOfLimits() == true)
        {
            sViewS.txtAlert.text = "Not Applicable, Please purchase the license...";
            sViewS.AlertPanel.SetActive(true);
            sViewS = null;
            return;
        }
        txtMessage.text = "";
        inSTabUR.text = "";
        strReport0 = "";
        if (listSTabAct.value == 0)
        {
            sViewS.opMode = 25;
            sViewS.message0.text = "[Add Shear Tab Connection] pick the beam: ";
        }
        else if (listSTabAct.value == 1)
        {
            sViewS.message0.text = "Modify Selected Shear Tab Connection";
            ModifySTab();
        }
        else if (listSTabAct.value == 2)
            STabS16();
        else if (listSTabAct.value == 3)
            STabAISC(true);
        else
            STabAISC(false);
        sViewS = null;
    }
    /// <summary>
    /// Returns true only when both members are unlocked, have allowed section types and intersect
    /// per FindEnd0, and the joint is not an HSS girder with type 3. Every out value is set before
    /// the first return, so callers get zeros, 1 for the sign outputs and an empty XY on failure.
    /// </summary>
    public bool CkBCInter(int mid1, int mid2, int cplate1, out int End0, out float Lb, out float Li1, out int flange0,
        out int yb_yc, out int zb_xc, out int type, out string XY)
    {
        View sView1 = GameObject.Find("Main Camera").GetComponent<View>();
        int indx = 0; int indx2;
        indx = sView1.MemID.IndexOf(mid1);
        indx2 = sView1.MemID.IndexOf(mid2);
        End0 = 0; flange0 = 0; type = 0;
        yb_yc = 1; zb_xc = 1; XY = "";
        Lb = 0.0f;
        Li1 = 0.0f;
        bool isFind = false;
        // Members at index below NLockMembers count as locked. An ID that is not found gives index
        // -1, which also passes this test, so it gets the locked message.
        if (indx + 1 <= sView1.NLockMembers || indx2 + 1 <= sView1.NLockMembers)
        {
            txtMessage.text = "locked members can not be selected";
            sView1 = null;
            return isFind;
        }
        // MSection holds 1-based section numbers, hence the -1 when indexing SType.
        if (sView1.SType[sView1.MSection[indx] - 1] != "W" && sView1.SType[sView1.MSection[indx] - 1] != "C")
        {
            txtMessage.text = "Beam must be W or C section";
            sView1 = null;
            return isFind;
        }
        if (sView1.SType[sView1.MSection[indx2] - 1] != "W" && sView1.SType[sView1.MSection[indx2] - 1] != "C"
             && sView1.SType[sView1.MSection[indx2] - 1] != "HSS")
        {
            txtMessage.text = "Column or girder must be W, C, HSS";
            sView1 = null;
            return isFind;
        }
        Vector3 B1; Vector3 B2; Vector3 G1; Vector3 G2; Vector3 inter, pb, refty, yc;

        int k = 0; Vector3 cm = Vector3.zero;
        k = sView1.JtID.IndexOf(sView1.LJoint[indx]);
        B1 = new Vector3(sView1.JX[k], sView1.JY[k], sView1.JZ[k]);
        k = sView1.JtID.IndexOf(sView1.RJoint[indx]);
        B2 = new Vector3(sView1.JX[k], sView1.JY[k], sView1.JZ[k]);
        k = sView1.JtID.IndexOf(sView1.LJoint[indx2]);
        G1 = new Vector3(sView1.JX[k], sView1.JY[k], sView1.JZ[k]);
        k = sView1.JtID.IndexOf(sView1.RJoint[indx2]);
        G2 = new Vector3(sView1.JX[k], sView1.JY[k], sView1.JZ[k]);
        // Li1 is the full beam length between its two joints, whatever the connected end is.
        Li1 = Vector3.Distance(B1, B2);
        isFind = GameObject.Find("Main Camera").GetComponent<ModifyObject>().FindEnd0(mid1, mid2, out End0, out cm);
        if (isFind == false)
        {
            txtMessage.text = " No intersection of two members";
            sView1 = null;
            return isFind;
        }

        DrawObject sDrawO2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Vector3 center = new Vector3(sView1.MX0[indx], sView1.MY0[indx], sView1.MZ0[indx]); float angx, angy, angz;
        angx = sView1.MAngx[indx]; angy = sView1.MAngy[indx]; angz = sView1.MAngz[indx];
        Vector3 tyb = new Vector3();
        // Rotating a point 1000 units along local y (and below along local x) about the member
        // center, then normalizing the difference, gives that axis as a unit vector; the 1000 only
        // sets a length that normalizing removes.
        sDrawO2.RotatePoint2(center.x, center.y, center.z, 0, 1000, 0, angx, angy, angz, out tyb.x, out tyb.y, out tyb.z);
        refty = (tyb - center).normalized;
        Vector3 tzb = new Vector3(); Vector3 zb;
        sDrawO2.RotatePoint2(center.x, center.y, center.z, 1000, 0, 0, angx, angy, angz, out tzb.x, out tzb.y, out tzb.z);
        zb = (tzb - center).normalized;

        center = new Vector3(sView1.MX0[indx2], sView1.MY0[indx2], sView1.MZ0[indx2]); angx = sView1.MAngx[indx2];
        angy = sView1.MAngy[indx2]; angz = sView1.MAngz[indx2];
        Vector3 tyc = new Vector3();
        sDrawO2.RotatePoint2(center.x, center.y, center.z, 0, 1000, 0, angx, angy, angz, out tyc.x, out tyc.y, out tyc.z);
        yc = (tyc - center).normalized;
        Vector3 tzc = new Vector3(); Vector3 zc;
        sDrawO2.RotatePoint2(center.x, center.y, center.z, 1000, 0, 0, angx, angy, angz, out tzc.x, out tzc.y, out tzc.z);
        zc = (tzc - center).normalized;       
        // Both tests run in turn, so a match on zb overwrites an earlier "X"; XY stays empty if cm
        // is parallel to neither axis.
        if (TwoVectorii(cm, refty) == true)
            XY = "X";
        if (TwoVectorii(cm, zb) == true)
            XY = "Y";
        // With a cover plate, a line from the beam end chosen by End0 is shifted by the
        // eccentricity along zb and intersected with the column line; Line2Intersection writes the
        // point back into inter, and Lb is its distance from G1.
        if (cplate1 > 0)
        {
            pb = B1; inter = (B2 - B1).normalized;
            if (End0 == 1) { pb = B2; inter = (B1 - B2).normalized; }
            pb += zb * sView1.Eccx[indx];
            GameObject.Find("Main Camera").GetComponent<Commons>().Line2Intersection(out inter, pb, inter, G1, (G2 - G1).normalized);
            Lb = Vector3.Distance(inter, G1);
        }
        else
        {
            // Without a cover plate, Lb is the straight distance from G1 to B1 when End0 is 1 and
            // to B2 otherwise.
            if (End0 == 1)
                Lb = Vector3.Distance(B1, G1);
            else
                Lb = Vector3.Distance(B2, G1);
        }
        flange0 = 0;
        Vector3 vecb;
        // vecb runs along the beam starting at the End0 joint. For example, with yc = (0,1,0) and
        // vecb = (0,-5,0) the dot product is -1, so flange0 becomes 2.
        if (End0 == 1)
            vecb = B2 - B1;
        else
            vecb = B1 - B2;
        if (Vector3.Dot(yc.normalized, vecb.normalized) < 0)
            flange0 = 2;
        yb_yc = 1;
        // The axes count as opposite when they are parallel within the TwoVectorii tolerance and
        // point apart.
        if (TwoVectorii(refty, yc) && Vector3.Dot(refty.normalized, yc.normalized) < 0)
            yb_yc = -1;
        zb_xc = 1;
        // An angle above 90 degrees is the same test as a negative dot product between the beam
        // direction and zc.
        if (Vector3.Angle(vecb.normalized, zc.normalized) > 90)
            zb_xc = -1;
        // The checks run in this order, so a later match overwrites an earlier one and type 1 wins
        // whenever its condition holds; type stays 0 if none match.
        if (TwoVectorii(refty, cm) && TwoVectorii(refty, yc) == true) type = 3;
        if (TwoVectorii(zb, cm) && TwoVectorii(zb, yc) == true) type = 2;
        if (TwoVectorii(zb, cm) && TwoVectorii(zb, zc) == true) type = 1;
        if (TwoVectorii(refty, cm) && TwoVectorii(refty, zc) == true) type = 1;
        if (sView1.SType[sView1.MSection[indx2] - 1] == "HSS" && type == 3)
        {
            txtMessage.text = "Girder must be W or C";
            sView1 = null;
            return false;
        }
        sView1 = null;
        return isFind;
    }
    /// <summary>
    /// True when the vectors are parallel or opposite within tolerance: the absolute dot of the
    /// unit vectors must exceed 0.9, roughly 26 degrees. A zero vector normalizes to zero, giving a
    /// dot of 0 and a result of false.
    /// </summary>
    private bool TwoVectorii(Vector3 v1, Vector3 v2)
    {
        bool r = false;
        if (Mathf.Abs(Mathf.Abs(Vector3.Dot(v1.normalized, v2.normalized)) - 1) < 0.1f)
            r = true;
        return r;
    }

    /// <summary>
    /// Any rejection returns before the lists are touched, so the per-connection lists keep the
    /// same length and index i in each one belongs to the same connection.
    /// </summary>
    public void AddSTab(int mid1, int mid2)
    {
        int end0 = 0; float Lb = 0.0f, Li1 = 0.0f; int flange0 = 0, jointtype = 0;
        int tdir = 1, sign = 1; string XYT;
        View sView1 = GameObject.Find("Main Camera").GetComponent<View>();
        int indx = sView1.MemID.IndexOf(mid1);


        // A failed parse leaves the value at 0; the ck* handlers are what keep bad text out of
        // these fields.
        float tdb; float.TryParse(indb.text.ToString(), out tdb);
        float tg; float.TryParse(ing.text.ToString(), out tg);
        float tp; float.TryParse(inp.text.ToString(), out tp);
        float ta; float.TryParse(ina.text.ToString(), out ta);
        int tn; int.TryParse(inn.text.ToString(), out tn);
        float tXe; float.TryParse(inXe.text.ToString(), out tXe);
        float tZe; float.TryParse(inZe.text.ToString(), out tZe);
        float tte; float.TryParse(inte.text.ToString(), out tte);
        float tEv; float.TryParse(inEv.text.ToString(), out tEv);
        float tw0; float.TryParse(inw0.text.ToString(), out tw0);
        float tLeh; float.TryParse(inLeh.text.ToString(), out tLeh);
        float tts; float.TryParse(ints.text.ToString(), out tts);
        // In inch mode every length is scaled to millimetres, so stored values are always in mm;
        // for example 0.75 in becomes 19.05 mm. The bolt count tn is not scaled.
        if (sView1.isUnit == false)
        {
            tdb *= 25.4f; tg *= 25.4f; tp *= 25.4f; ta *= 25.4f;
            tXe *= 25.4f; tZe *= 25.4f; tte *= 25.4f; tEv *= 25.4f; tw0 *= 25.4f;
            tLeh *= 25.4f;
            tts *= 25.4f;
        }
        int tmatPL = listMatPL.value + 1;
        int tmatBolt = listMatBolt.value + 1;
        int tmatWeld = listMatWeld.value + 1;
        int tside = listSide.value + 1;
        int tbolted = 0; if (ckBolted.isOn == true) tbolted = 1;
        int cplate0 = 0; if (ckCPlate.isOn == true) cplate0 = 1;
        // tdir and sign receive the yb_yc and zb_xc outputs of CkBCInter.
        if (CkBCInter(mid1, mid2, cplate0, out end0, out Lb, out Li1, out flange0, out tdir, out sign, out jointtype,
            out XYT) == false)
        {
            sView1 = null;
            return;
        }
        if (CheckExisitingSTab(mid1, mid2) == true)
        {
            sView1.txtAlert.text = "Connection could not be added to the exisitng one";
            sView1.AlertPanel.SetActive(true);
            sView1 = null;
            return;
        }
        // Types 1 and 2 refuse a cover plate, so only type 3 can reach the AddSTab2 branch below.
        if (jointtype < 3 && cplate0 > 0)
        {
            sView1.txtAlert.text = "Cover plate only for Beam to Beam Shear Tab Connection";
            sView1.AlertPanel.SetActive(true);
            sView1 = null;
            return;
        }
        this.STabMatBolt.Add(tmatBolt);
        this.STabMatPL.Add(tmatPL);
        this.STabMatWeld.Add(tmatWeld);
        this.STabSide.Add(tside);
        this.STabdb.Add(tdb);
        this.STabg.Add(tg);
        this.STabp.Add(tp);
        this.STaba.Add(ta);
        this.STabn.Add(tn);
        this.STabXe.Add(tXe);
        this.STabZe.Add(tZe);
        this.STabte.Add(tte);
        this.STabev.Add(tEv);
        this.STabw0.Add(tw0);
        this.STabBeam.Add(mid1);
        this.STabColumn.Add(mid2);
        this.STabEnd.Add(end0);
        this.STabBolted.Add(tbolted);
        this.STabCPlate.Add(cplate0);
        this.STabLeh.Add(tLeh);
        this.STabts.Add(tts);

        maxSTabID++;
        STabID.Add(maxSTabID);

        NSTabs++;
        NStabsL++;
        DrawObject sDrawO1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        GetPoints sPoints = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        // The offset is rounded to a whole number and written to the beam end chosen by end0.
        float xL = GetOffset(mid1, mid2, end0, jointtype);
        ModifyObject sModiO = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        float nSlope = 0.0f;
        // A slope is computed only when XYT is "Y", and it is written only when its magnitude
        // exceeds View.zero0; otherwise the end keeps its earlier slope.
        if (XYT == "Y")
            nSlope = sModiO.SkewSlope(mid1, mid2, end0, "Y");
        if (end0 == 1)
        {
            sView1.LOff[indx] = Mathf.Round(xL);  //round to avoid small value
            if (Math.Abs(nSlope) > View.zero0) sView1.LSlope[indx] = nSlope;
        }
        else
        {
            sView1.ROff[indx] = Mathf.Round(xL);
            if (Math.Abs(nSlope) > View.zero0) sView1.RSlope[indx] = nSlope;
        }
        // Unlike the slope, the skew is always written, as 0 unless XYT is "X", so an earlier skew
        // on that end is cleared.
        float nSkew = 0.0f;
        if (XYT == "X")
        {
            nSkew = sModiO.SkewSlope(mid1, mid2, end0, "X");
        }
        if (end0 == 1) sView1.LSkew[indx] = nSkew; else sView1.RSkew[indx] = nSkew;
        // The member geometry is recomputed after the offset, slope and skew change, and before
        // the member and its gridline are redrawn.
        sPoints.GetMXYZ(mid1);
        sDrawO1.DrawMember(mid1);
        sDrawO1.DrawGridline(mid1);
        // Both builders get the name "GSTAB-" plus the new ID, for example "GSTAB-4". Only the
        // cover plate branch also receives Lb, the stiffener thickness and the horizontal edge
        // distance.
        if (cplate0 > 0 && jointtype == 3)
        {
            AddSTab2(mid1, mid2, end0, jointtype, tbolted, "GSTAB-" + maxSTabID.ToString(), tXe, tZe, tte,
            tEv, tdb, tg, tp, ta, tn, nSlope, nSkew, tmatBolt, tmatPL, Lb, Li1, tdir, sign, tts, tLeh, true);
        }
        else
        {
            AddSTab0(mid1, mid2, end0, jointtype, tbolted, "GSTAB-" + maxSTabID.ToString(), tXe, tZe, tte,
            tEv, tdb, tg, tp, ta, tn, nSlope, nSkew, tmatBolt, tmatPL, Li1, tdir, sign, true);
        }
        // The view is saved only after the lists, the member end values and the drawing have all
        // been updated.
        sView1.SaveView();
        sModiO = null;
        sView1 = null;
    }

}
