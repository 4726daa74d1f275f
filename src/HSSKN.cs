/*
 * Runs the panel for HSS K and N connections, where two bracing members meet one chord. It checks
 * the panel's inputs and sends Apply to one of four actions: add, modify, HKNS16 or HKNAISC.
 * Adding has two steps. Apply only sets View.opMode to 40 and shows a prompt, and later AddHKN
 * receives the picked member ids. AddHKN checks each brace against the chord with CkBCInter,
 * appends a record to the parallel HKN lists, and calls AddHKN0. AddHKN0 sets the brace end
 * offsets and skew or slope, then adds welds tagged "GHKN-<id>". ModifyHKN and ReadInfoSelHKN use
 * that tag to find a joint again from the selected welds.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

public partial class HSSKN : MonoBehaviour
{
    public GameObject HSSKNPanel;
    public Text txtMessage;
    public InputField inRRatio, inHSSKNUR, inw1, inw2;
    public Dropdown listMatWeld, listOverLap, listHSSKNAct, listConnect;
    public Text txtmw1, txtmw2;
    /// <summary>
    /// Number of records in the parallel HKN lists. CheckExisitingHKN loops up to this count, so it
    /// must equal the lists' length.
    /// </summary>
    public int NHKNs = 0;
    /// <summary>
    /// strReport0, Res1 and n3 are cleared at Start and again at the start of every Apply.
    /// </summary>
    string strReport0;
    float Res1;
    int n3;
    /// <summary>
    /// Static counter raised by AddHKN and CopyOneHKN. Unlike NHKNs, DeleteOneHKN does not lower
    /// it.
    /// </summary>
    public static int NHKNsL = 0;
    /// <summary>
    /// Highest joint id given out so far. New ids come from incrementing it, and DeleteOneHKN
    /// leaves it alone, so a deleted id is not handed out again.
    /// </summary>
    public int maxHKNID = 0;

    void Start()
    {
        HSSKNPanel.SetActive(false);
        HSSKNPanel.transform.position = new Vector2(490, 490);
        // The default ratio of 2.0 lies inside the open range 1 to 10 that ckRRatio accepts.
        inRRatio.text = "2.0";
        inHSSKNUR.text = "0";
        inw1.text = "6";
        inw2.text = "6";
        strReport0 = "";
    }

    public void ClickHSSKNPanel()
    {
        View V0 = (View)GameObject.Find("Main Camera").GetComponent("View");
        // SetMode0 is called on every toggle, before the panel opens or closes.
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (HSSKNPanel.activeSelf == false)
        {
            txtMessage.text = "";
            inHSSKNUR.text = "";
            HSSKNPanel.SetActive(true);
            // The material list is rebuilt each time the panel opens, so materials added since the
            // last opening appear.
            PopListMatWeld();
            ReadInfoSelHKN();
        }
        else
        {
            HSSKNPanel.SetActive(false);
            // On close, the connect dropdown is reset and opMode is set to 0. This cancels a pick
            // that Apply may have started with opMode 40.
            listConnect.value = 0;
            V0.opMode = 0;
        }
        V0 = null;
    }

    public void HSSKNPanelDrag()
    {
        View v = (View)GameObject.Find("Main Camera").GetComponent("View");
        if (v.listPan == 2) HSSKNPanel.transform.position = Input.mousePosition;  //2 is HSSKNPanel
    }

    public void PopListMatWeld()
    {
        View V1 = (View)GameObject.Find("Main Camera").GetComponent("View");
        // The array is sized to NMats, one entry per existing material. Option i +
        // 1 stands for material number i + 1, which is why callers add 1 to the dropdown value.
        string[] s = new string[V1.NMats];
        for (int i = 0; i < V1.NMats; i++)
        {
            s[i] = (i + 1).ToString() + " - (" + V1.MatTag[i] + ")";
        }
        // Options are cleared before being added, so opening the panel repeatedly does not stack
        // duplicate entries.
        listMatWeld.ClearOptions();
        List<string> list = new List<string>(s);
        listMatWeld.AddOptions(list);
        s = null;
        V1 = null;
    }

    /// <summary>
    /// Only the unit labels change here. Values already in the fields are not converted.
    /// </summary>
    public void SetUnit()
    {
        View V1 = (View)GameObject.Find("Main Camera").GetComponent("View");
        if (V1.isUnit)
        {
            txtmw1.text = "mm";
            txtmw2.text = "mm";
        }
        else
        {
            txtmw1.text = "in.";
            txtmw2.text = "in.";
        }
    }

    public void ckw1()
    {
        float v1;
        // Text that is not a number, and any value of zero or below, is rejected. The field goes
        // back to 6, and 6 is kept whatever the unit setting.
        if (float.TryParse(inw1.text.ToString(), out v1) == false || v1 <= 0)
        {
            txtMessage.text = " welding leg size (w1) is not acceptable ";
            inw1.text = "6";
            return;
        }
        txtMessage.text = "";
    }

    public void ckw2()
    {
        float v1;
        if (float.TryParse(inw2.text.ToString(), out v1) == false || v1 <= 0)
        {
            txtMessage.text = " welding leg size (w2) is not acceptable ";
            inw2.text = "6";
            return;
        }
        txtMessage.text = "";
    }

    public void ckRRatio()
    {
        float v1;
        // Both bounds are exclusive, so 1.0 and 10 are rejected while 1.01 and 9.99 pass.
        if (float.TryParse(inRRatio.text.ToString(), out v1) == false || v1 <= 1 || v1 >= 10)
        {
            txtMessage.text = " ratio of outer corner to wall thickness for HSS is not acceptable ";
            inRRatio.text = "2.0";
            return;
        }
        txtMessage.text = "";
    }

    public void ReadInforHKN0()
    {
        ReadInfoSelHKN();
    }

    /// <summary>
    /// Returns the id of the first selected weld that belongs to a K/N joint, or 0 if none does,
    /// and loads that joint's stored values into the panel. A weld qualifies only if it is on, its
    /// tag contains "GHKN", and its index lies past the first NLockWelds locked entries.
    /// </summary>
    public int ReadInfoSelHKN()
    {
        View v = (View)GameObject.Find("Main Camera").GetComponent("View");
        string str1 = "";
        int k = 0;
        if (v.SelWeld.Count > 0 && k == 0)
        {
            for (int i = 0; i < v.SelWeld.Count; i++)
            {
                int iw = v.WeldID.IndexOf(v.SelWeld[i]);
                if (v.WeldOn[iw] && v.GWeld[iw].Contains("GHKN") && (iw + 1) > v.NLockWelds)
                {
                    str1 = v.GWeld[iw];
                    // The id is the text after the first hyphen, so the tag "GHKN-12" gives 12.
                    k = int.Parse(str1.Split('-')[1].Trim());
                    break;
                }
            }
        }
        if (k > 0)
        {
            int id2;
            id2 = HKNID.IndexOf(k);
            // The stored material and overlap values are 1-based, so 1 is subtracted to get the
            // dropdown index.
            listMatWeld.value = HKNMatWeld[id2] - 1;
            listOverLap.value = HKNOverLap[id2] - 1;
            str1 = HKNRRatio[id2].ToString();
            inRRatio.text = str1;
            // Weld sizes are stored in mm. For inch display they are divided by 25.4 and rounded
            // to three decimals, so 6 mm becomes 236.22 / 1000, which rounds to 0.236.
            if(v.isUnit) str1 = HKNw1[id2].ToString();
            else str1 = (Mathf.Round(HKNw1[id2] / 25.4f * 1000f) / 1000f).ToString();
            inw1.text = str1;
            if(v.isUnit) str1 = HKNw2[id2].ToString();
            else str1 = (Mathf.Round(HKNw2[id2] / 25.4f * 1000f) / 1000f).ToString();
            inw2.text = str1;
        }
        v = null;
        return k;
    }

    /// <summary>
    /// Adds the id only if it is not already in the list. A joint with several selected welds is
    /// therefore processed once.
    /// </summary>
    public void AddSelList(List<int> listSelHKN, int id)
    {
        bool isEx = false;
        if (listSelHKN.Count > 0)
        {
            for (int i = 0; i < listSelHKN.Count; i++)
            {
                if (listSelHKN[i] == id)
                {
                    isEx = true;
                    break;
                }
            }
        }
        if(isEx == false)
        {
            listSelHKN.Add(id);
        }
    }

    /// <summary>
    /// Removes the same index from every parallel list so they stay aligned. Each list must hold an
    /// entry for the id.
    /// </summary>
    public void DeleteOneHKN(int id)
    {
        int ii;
        ii = HKNID.IndexOf(id);
        HKNID.RemoveAt(ii);
        HKNMatWeld.RemoveAt(ii);
        HKNOverLap.RemoveAt(ii);
        HKNRRatio.RemoveAt(ii);
        HKNw1.RemoveAt(ii);
        HKNw2.RemoveAt(ii);
        HKNBracing1.RemoveAt(ii);
        HKNBracing2.RemoveAt(ii);
        HKNChord.RemoveAt(ii);
        HKNEnd1.RemoveAt(ii);
        HKNEnd2.RemoveAt(ii);

        NHKNs--;
    }

    /// <summary>
    /// Appends a copy of the record with a new id from maxHKNID, and the same bracing and chord
    /// members. No welds are drawn here.
    /// </summary>
    public void CopyOneHKN(int id)
    {
        int ii;
        ii = HKNID.IndexOf(id);

        HKNMatWeld.Add(HKNMatWeld[ii]);
        HKNOverLap.Add(HKNOverLap[ii]);
        HKNRRatio.Add(HKNRRatio[ii]);
        HKNw1.Add(HKNw1[ii]);
        HKNw2.Add(HKNw2[ii]);
        HKNBracing1.Add(HKNBracing1[ii]);
        HKNBracing2.Add(HKNBracing2[ii]);
        HKNChord.Add(HKNChord[ii]);
        HKNEnd1.Add(HKNEnd1[ii]);
        HKNEnd2.Add(HKNEnd2[ii]);       
        maxHKNID++;
        HKNID.Add(maxHKNID);
        NHKNs++;
        NHKNsL++;
    }

    float Pow0(float x, float n)
    {
        return Mathf.Pow(x, n);
    }

    /// <summary>
    /// The match is exact and ordered. The same members with the two braces swapped count as a
    /// different joint.
    /// </summary>
    bool CheckExisitingHKN(int mid1, int mid2, int mid0)
    {
        if (NHKNs > 0)
        {
            for (int i = 0; i < NHKNs; i++)
            {
                if ((mid1 == HKNBracing1[i] && mid2 == HKNBracing2[i] && mid0 == HKNChord[i]))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public void Apply()
    {
        View V1 = (View)GameObject.Find("Main Camera").GetComponent("View");
        // When View.IsOutOfLimits returns true, nothing else runs and only a message is shown.
        if (V1.IsOutOfLimits() == true)
        {
            txtMessage.text = "Not Applicable, Please purchase the license...";
            V1 = null;
            return;
        }
        else
        {
            txtMessage.text = "";
            inHSSKNUR.text = "";
        }
        strReport0 = "";
        n3 = 0;
        Res1 = 0;
        // Add does not create anything yet. It switches the view into pick mode 40, and the picked
        // members reach AddHKN afterwards.
        if (listHSSKNAct.value == 0)    //HKN add
        {
            V1.opMode = 40;
            V1.message0.text = "[Add HSS K & N Connection] pick the 1st bracing: ";
        }
        else if (listHSSKNAct.value == 1)   //HKN modify
        {
            V1.message0.text = "Modify Selected HSS K & N Connection";
            ModifyHKN();
        }
        else if (listHSSKNAct.value == 2)
        {
            HKNS16();
        }
        else
        {
            HKNAISC();
        }
        V1 = null;
    }

    /// <summary>
    /// mid1 and mid2 are the bracing member ids, and mid0 is the chord id. These are ids, not list
    /// indexes; they are turned into indexes with MemID.IndexOf.
    /// </summary>
    public void AddHKN(int mid1, int mid2, int mid0)
    {
        View V1 = (View)GameObject.Find("Main Camera").GetComponent("View");
        int e = 0;  //end1
        int e1 = 0;  //end2
        int ch0 = 0;
        string strNormal = "";
        string strNormal1 = "";
        int mid11 = V1.MemID.IndexOf(mid1);
        int mid22 = V1.MemID.IndexOf(mid2);
        int mid00 = V1.MemID.IndexOf(mid0);
        if (CheckExisitingHKN(mid1, mid2, mid0) == true)
        {
            txtMessage.text = "Connection could not be added to the exisitng location";
            V1 = null;
            return;
        }
        float rr, wd1, wd2;
        int mat1, oo;
        float.TryParse(inRRatio.text.ToString(), out rr);
        float.TryParse(inw1.text.ToString(), out wd1);
        float.TryParse(inw2.text.ToString(), out wd2);
        // Inch input is converted to mm before storing, so 0.25 in becomes 6.35 mm.
        if (!V1.isUnit)
        {
            wd1 *= 25.4f;
            wd2 *= 25.4f;
        }
        // The dropdowns are 0-based, but material and overlap options are stored 1-based.
        mat1 = listMatWeld.value + 1;
        oo = listOverLap.value + 1;
        bool ck = false;
        ck = CkBCInter(mid1, mid0, out e, out ch0, out strNormal);
        bool ck1 = false;
        // ch0 is written by both calls, so the chord face from the second brace is the one passed
        // on.
        ck1 = CkBCInter(mid2, mid0, out e1, out ch0, out strNormal1);
        // CkBCInter has already set the error message, and nothing has been stored at this point.
        if (ck == false || ck1 == false)
        {
            V1 = null;
            return;
        }

        // Records are appended in the same order to every list, with HKNID last, so one index
        // reads a whole record.
        HKNMatWeld.Add(mat1);
        HKNOverLap.Add(oo);
        HKNRRatio.Add(rr);
        HKNw1.Add(wd1);
        HKNw2.Add(wd2);
        HKNBracing1.Add(mid1);
        HKNBracing2.Add(mid2);
        HKNChord.Add(mid0);
        HKNEnd1.Add(e);
        HKNEnd2.Add(e1);
        maxHKNID++;
        HKNID.Add(maxHKNID);

        NHKNs++;
        NHKNsL++;

        // With overlap option 1 the braces go to AddHKN0 in picked order. Otherwise the two braces
        // are swapped along with their ends, weld sizes and normals. The stored record always
        // keeps the picked order.
        if (oo == 1)
        {
            AddHKN0(mid1, mid2, mid0, e, e1, mat1, wd1, wd2, ch0, strNormal, strNormal1, "GHKN-" + maxHKNID.ToString(), true);
        }
        else
        {
            AddHKN0(mid2, mid1, mid0, e1, e, mat1, wd2, wd1, ch0, strNormal1, strNormal, "GHKN-" + maxHKNID.ToString(), true);
        }
        V1.SaveView();
        V1 = null;
    }

    /// <summary>
    /// Applies the panel's current values to every selected K/N joint. For each joint it deletes
    /// its welds, rebuilds them with the same tag, then updates the stored values.
    /// </summary>
    public void ModifyHKN()
    {
        View V1 = (View)GameObject.Find("Main Camera").GetComponent("View");
        HideDelete HD = (HideDelete)GameObject.Find("Main Camera").GetComponent("HideDelete");
        int k = 0;
        float rr, wd1, wd2;
        int mid1, mid2, mid0;
        int e, e1, ch0;
        int mat1, oo, id2;
        string strNormal = "";
        string strNormal1 = "";
        float.TryParse(inRRatio.text.ToString(), out rr);
        float.TryParse(inw1.text.ToString(), out wd1);
        float.TryParse(inw2.text.ToString(), out wd2);
        if (!V1.isUnit)
        {
            wd1 *= 25.4f;
            wd2 *= 25.4f;
        }
        mat1 = listMatWeld.value + 1;
        oo = listOverLap.value + 1;
        List<int> listSelHKN = new List<int>();
        listSelHKN.Clear();
        int id;
        if (V1.SelWeld.Count > 0)
        {
            for (int i = 0; i < V1.SelWeld.Count; i++)
            {
                id = V1.SelWeld[i];
                k = V1.WeldID.IndexOf(id);
                if (V1.WeldOn[k] && V1.GWeld[k].Contains("GHKN") && (k + 1) > V1.NLockWelds)
                {
                    id = int.Parse(V1.GWeld[k].Split('-')[1].Trim());
                    AddSelList(listSelHKN, id);
                }
            }
        }
        if (listSelHKN.Count > 0)
        {
            for (int i = 0; i < listSelHKN.Count; i++)
            {
                id2 = listSelHKN[i];
                int ih = HKNID.IndexOf(id2);
                // Member ids come from the record, but the ends are worked out again by CkBCInter,
                // so the e and e1 read here are replaced.
                mid1 = HKNBracing1[ih];
                mid2 = HKNBracing2[ih];
                mid0 = HKNChord[ih];
                e = HKNEnd1[ih];
                e1 = HKNEnd2[ih];
                bool ck = false, ck1 = false;
                ck = CkBCInter(mid1, mid0, out e, out ch0, out strNormal); 
                ck1 = CkBCInter(mid2, mid0, out e1, out ch0, out strNormal1);
                // On failure the method returns at once. Joints earlier in the loop are already
                // rebuilt, later ones are untouched, and SaveView is not reached.
                if (ck == false || ck1 == false)
                {
                    HD.HideWelds();
                    HD = null;
                    V1 = null;
                    return;
                }
                List<int> listWeld2 = new List<int>();
                listWeld2.Clear();
                for (int k2 = 0; k2 < V1.NWelds; k2++)
                {
                    id = V1.WeldID[k2];
                    // The tag must match exactly, so "GHKN-1" does not match the welds of joints 10,
                    // 11 and so on.
                    if (V1.WeldOn[k2] == true && V1.GWeld[k2].Trim() == "GHKN-" + id2.ToString() && (k2 + 1) > V1.NLockWelds)
                    {
                        listWeld2.Add(id);
                    }
                }
                // Weld ids are gathered into a separate list first, then deleted one at a time.
                // This keeps the view's weld lists from changing while they are being scanned.
                while (listWeld2.Count > 0)
                {
                    id = listWeld2[0];
                    HD.DeleteOneWeld(id);
                    listWeld2.RemoveAt(0);
                }
                listWeld2 = null;
                if (oo == 1)
                {
                    // The joint's existing id is reused in the tag, so the new welds still map to
                    // the same record.
                    AddHKN0(mid1, mid2, mid0, e, e1, mat1, wd1, wd2, ch0, strNormal, strNormal1, "GHKN-" + HKNID[ih].ToString(), true);
                }
                else
                {
                    AddHKN0(mid2, mid1, mid0, e1, e, mat1, wd2, wd1, ch0, strNormal1, strNormal, "GHKN-" + HKNID[ih].ToString(), true);
                }

                // Only material, overlap, ratio and weld sizes are updated. The member and end
                // fields keep their values.
                HKNMatWeld[ih] = mat1;
                HKNOverLap[ih] = oo;
                HKNRRatio[ih] = rr;
                HKNw1[ih] = wd1;
                HKNw2[ih] = wd2;
            }
            V1.SaveView();
        }
        HD = null;
        V1 = null;
    }

    /// <summary>
    /// Returns true when the brace can join the chord. It also returns which brace end meets the
    /// chord (end1), the chord face index (chord0), and the brace axis label in strNormal. Both
    /// members must be unlocked and HSS, and FindEnd0 must find an intersection. Any failure sets a
    /// message and returns false, with strNormal "X" and chord0 0.
    /// </summary>
    public bool CkBCInter(int mid1, int mid0, out int end1, out int chord0, out string strNormal)
    {
        View V0 = (View)GameObject.Find("Main Camera").GetComponent("View");
        int e = 0;
        bool ck = false;
        int mid11 = V0.MemID.IndexOf(mid1);
        int mid00 = V0.MemID.IndexOf(mid0);
        // Members in the first NLockMembers indexes are locked. A position of index + 1 at or
        // below that count is refused.
        if((mid11+1) <= V0.NLockMembers || (mid00 + 1) <= V0.NLockMembers)
        {
            V0 = null;
            strNormal = "X";
            chord0 = 0;
            end1 = e;
            txtMessage.text = " bracing and chord members should be not locked members";
            return ck;
        }
        if (V0.SType[V0.MSection[mid11] - 1] != "HSS")
        {
            V0 = null;
            strNormal = "X";
            chord0 = 0;
            end1 = e;
            txtMessage.text = "bracing should be HSS";
            return ck;
        }
        if (V0.SType[V0.MSection[mid00] - 1] != "HSS")
        {
            V0 = null;
            strNormal = "X";
            chord0 = 0;
            end1 = e;
            txtMessage.text = "Chord should be HSS";
            return ck;
        }
        Vector3 end11, end12, end21, end22;
        end11 = Vector3.zero; end12 = Vector3.zero; end21 = Vector3.zero; end22 = Vector3.zero; 
        int jID;
        jID = V0.JtID.IndexOf(V0.LJoint[mid11]); end11 = new Vector3(V0.JX[jID], V0.JY[jID], V0.JZ[jID]);
        jID = V0.JtID.IndexOf(V0.RJoint[mid11]); end12 = new Vector3(V0.JX[jID], V0.JY[jID], V0.JZ[jID]);
        jID = V0.JtID.IndexOf(V0.LJoint[mid00]); end21 = new Vector3(V0.JX[jID], V0.JY[jID], V0.JZ[jID]);
        jID = V0.JtID.IndexOf(V0.RJoint[mid00]); end22 = new Vector3(V0.JX[jID], V0.JY[jID], V0.JZ[jID]);
        ModifyObject M0 = (ModifyObject)GameObject.Find("Main Camera").GetComponent("ModifyObject");
        // FindEnd0 returns the brace end that meets the chord in e, and a direction in v10 that
        // the axis tests below compare against.
        ck = M0.FindEnd0(mid1,mid0, out e, out Vector3 v10);
        if (ck == false)
        {
            V0 = null;
            strNormal = "X";
            chord0 = 0;
            end1 = e;
            txtMessage.text = "no intersection between bracing and chord...";
            return ck;
        }
        DrawObject D0 = (DrawObject)GameObject.Find("Main Camera").GetComponent("DrawObject");
        Vector3 b1,dx,dy;
        // The brace's local Y and X axes come from rotating points 1000 units along Y and X by the
        // member angles about its origin, then normalizing the offsets from that origin.
        b1 = new Vector3(V0.MX0[mid11], V0.MY0[mid11], V0.MZ0[mid11]);
        float angx, angy, angz;
        angx = V0.MAngx[mid11]; angy = V0.MAngy[mid11]; angz = V0.MAngz[mid11];
        D0.RotatePoint2(b1.x, b1.y, b1.z, 0f, 1000.0f, 0f, angx, angy, angz, out dx.x, out dx.y, out dx.z);
        Vector3 v0 = (dx - b1).normalized;
        D0.RotatePoint2(b1.x, b1.y, b1.z, 1000f, 0f, 0f, angx, angy, angz, out dy.x, out dy.y, out dy.z);
        Vector3 v1 = (dy - b1).normalized;
        // The label is "Y" when v10 has more than 0.1 of its length along the brace's local Y,
        // which is an angle under about 84.3 degrees. Otherwise the label is "X".
        if (Mathf.Abs(Vector3.Dot(v10.normalized, v0.normalized)) > 0.1f)
        {
            strNormal = "Y";
        }
        else
        {
            strNormal = "X";
        }
        b1 = new Vector3(V0.MX0[mid00], V0.MY0[mid00], V0.MZ0[mid00]);
        angx = V0.MAngx[mid00]; angy = V0.MAngy[mid00]; angz = V0.MAngz[mid00];
        D0.RotatePoint2(b1.x, b1.y, b1.z, 0f, 1000.0f, 0f, angx, angy, angz, out dx.x, out dx.y, out dx.z);
        Vector3 v2 = (dx - b1).normalized;
        D0.RotatePoint2(b1.x, b1.y, b1.z, 1000f, 0f, 0f, angx, angy, angz, out dy.x, out dy.y, out dy.z);
        Vector3 v3 = (dy - b1).normalized;
        chord0 = 0;
        Vector3 v4;
        // v4 runs along the brace from the joint at the connecting end toward the far end. When e
        // is 1 it runs from LJoint to RJoint.
        if (e == 1) v4 = end12 - end11;
        else v4 = end11 - end12;

        // chord0 picks the chord face: 0/1 is the sign of the brace direction along the chord's Y
        // axis, and 2/3 is its sign along the chord's X axis. The guard picks the chord axis that
        // v10 lies closer to.
        if (Mathf.Abs(Vector3.Dot(v3.normalized, v10.normalized)) > Mathf.Abs(Vector3.Dot(v2.normalized, v10.normalized)))
        {
            if (Vector3.Dot(v2.normalized, v4.normalized) > 0)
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
            if (Vector3.Dot(v3.normalized, v4.normalized) > 0)
            {
                chord0 = 2;
            }
            else
            {
                chord0 = 3;
            }
        }
            
        end1 = e;
        V0 = null;
        return ck;
    }
     
    /// <summary>
    /// Moves each brace end onto the chord, then adds the welds. For each brace, GetOffset gives
    /// the end offset and SkewSlope2 gives a skew or slope about the other axis. Both are stored on
    /// the left end when the end flag is 1 and on the right end otherwise, and the member is then
    /// redrawn. str1 tags every weld so the joint can be found again later.
    /// </summary>
    public void AddHKN0(int mid1, int mid2, int mid0, int end1, int end2, int matWeld1, float w1, float w2, int chord0, string strNormal1, string strNormal2, string str1, bool blDraw)
    {
        Vector3 p4, p5, p6, p7, p10, p11, p16, p17;
        View V0 = (View)GameObject.Find("Main Camera").GetComponent("View");
        DrawObject draw0 = (DrawObject)GameObject.Find("Main Camera").GetComponent("DrawObject");
        GetPoints G0 = (GetPoints)GameObject.Find("Main Camera").GetComponent("GetPoints");
        AddTools T0 = (AddTools)GameObject.Find("Main Camera").GetComponent("AddTools");
        ModifyObject M0 = (ModifyObject)GameObject.Find("Main Camera").GetComponent("ModifyObject");
        int mid11, mid22;
        mid11 = V0.MemID.IndexOf(mid1);
        mid22 = V0.MemID.IndexOf(mid2);
        Vector3 v0, v1, v2, v3;
        float offbb = M0.GetOffset(mid1, mid0, end1, chord0, strNormal1, out v0, out v1, out v2, out v3);
        float sk = 0;
        if (strNormal1 == "X")
            sk = M0.SkewSlope2(mid1, mid0, end1, "Y");
        else
            sk = M0.SkewSlope2(mid1, mid0, end1, "X");
        if (end1 == 1)
        {
            V0.LOff[mid11] = offbb;
            // A slope or skew whose size is at or below View.zero0 is not written, so the end
            // keeps its earlier value.
            if (Mathf.Abs(sk) > View.zero0)
            {
                // With normal "X" the value is stored as slope; with "Y" it is stored as skew.
                if (strNormal1 == "X") V0.LSlope[mid11] = sk;
                else V0.LSkew[mid11] = sk;
            }
        }
        else
        {
            V0.ROff[mid11] = offbb;
            if (Mathf.Abs(sk) > View.zero0)
            {
                if (strNormal1 == "X") V0.RSlope[mid11] = sk;
                else V0.RSkew[mid11] = sk;
            }
        }
        G0.GetMXYZ(mid1);
        draw0.DrawMember(mid1);
        draw0.DrawGridline(mid1);
        float offbb2 = M0.GetOffset(mid2, mid0, end2, chord0, strNormal2, out v0, out v1, out v2, out v3);
        float sk2 = 0;
        if (strNormal2 == "X")
            sk2 = M0.SkewSlope2(mid2, mid0, end2, "Y");
        else
            sk2 = M0.SkewSlope2(mid2, mid0, end2, "X");
        if (end2 == 1)
        {
            V0.LOff[mid22] = offbb2;
            if (Mathf.Abs(sk2) > View.zero0)
            {
                if (strNormal2 == "X") V0.LSlope[mid22] = sk2;
                else V0.LSkew[mid22] = sk2;
            }
        }
        else
        {
            V0.ROff[mid22] = offbb2;
            if (Mathf.Abs(sk2) > View.zero0)
            {
                if (strNormal2 == "X") V0.RSlope[mid22] = sk2;
                else V0.RSkew[mid22] = sk2;
            }
        }
        G0.GetMXYZ(mid2);
        draw0.DrawMember(mid2);
        draw0.DrawGridline(mid2);
        Vector3 p8, p9;
        Vector3 p14, p15;
        string str = "";
        // GetHSSGap is called only after both braces have been updated and redrawn. It returns the
        // weld end points and sets str, whose value "LAP" adds the two extra welds below.
        M0.GetHSSGap(mid1, mid2, mid0, end1, end2, strNormal1, strNormal2, chord0, out str, out p4, out p5, out p6, out p7, out p10, out p11, out p8, out p9, out p16, out p17, out p14, out p15);
        // The first brace's two welds use size w1 and the second brace's two use w2. The two extra
        // "LAP" welds also use w1.
        T0.AddWeld0(p4.x, p4.y, p4.z, p5.x, p5.y, p5.z, matWeld1, 0, w1, 90, 0, true, false, false, false, 140, str1, blDraw);
        T0.AddWeld0(p6.x, p6.y, p6.z, p7.x, p7.y, p7.z, matWeld1, 0, w1, 90, 0, true, false, false, false, 140, str1, blDraw);
        T0.AddWeld0(p10.x, p10.y, p10.z, p11.x, p11.y, p11.z, matWeld1, 0, w2, 90, 0, true, false, false, false, 140, str1, blDraw);
        T0.AddWeld0(p8.x, p8.y, p8.z, p9.x, p9.y, p9.z, matWeld1, 0, w2, 90, 0, true, false, false, false, 140, str1, blDraw);
        if (str == "LAP")
        {
            T0.AddWeld0(p16.x, p16.y, p16.z, p17.x, p17.y, p17.z, matWeld1, 0, w1, 90, 0, true, false, false, false, 140, str1, blDraw);
            T0.AddWeld0(p14.x, p14.y, p14.z, p15.x, p15.y, p15.z, matWeld1, 0, w1, 90, 0, true, false, false, false, 140, str1, blDraw);
        }
        M0 = null;
        G0 = null;
        T0 = null;
        V0 = null;
    }
}
