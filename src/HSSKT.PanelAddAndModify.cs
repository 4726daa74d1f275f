using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

// Panel, add, modify and drawing part of the HSS KT connection: the HSSKN part one for one, with a
// third (right) bracing. Bracing 1 is the left, bracing 2 the middle and bracing 3 the right one.
public partial class HSSKT : MonoBehaviour
{
    public GameObject HSSKTPanel;
    public Text txtMessage;
    public InputField inRRatio, inHSSKTUR, inw1, inw2, inw3;
    public Dropdown listMatWeld, listHSSKTAct, listConnect;
    public Text txtmw1, txtmw2, txtmw3;
    public int NHKTs = 0;
    string strReport0;
    float Res1;
    int n3;
    public static int NHKTsL = 0;
    public int maxHKTID = 0;

    void Start()
    {
        HSSKTPanel.SetActive(false);
        HSSKTPanel.transform.position = new Vector2(490, 490);
        inRRatio.text = "2.0";
        inHSSKTUR.text = "0";
        inw1.text = "6";
        inw2.text = "6";
        inw3.text = "6";
        strReport0 = "";
    }

    public void ClickHSSKTPanel()
    {
        View V0 = (View)GameObject.Find("Main Camera").GetComponent("View");
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (HSSKTPanel.activeSelf == false)
        {
            txtMessage.text = "";
            inHSSKTUR.text = "";
            HSSKTPanel.SetActive(true);
            PopListMatWeld();
            ReadInfoSelHKT();
        }
        else
        {
            HSSKTPanel.SetActive(false);
            listConnect.value = 0;
            V0.opMode = 0;
        }
        V0 = null;
    }

    public void PopListMatWeld()
    {
        View V1 = (View)GameObject.Find("Main Camera").GetComponent("View");
        // Option i stands for material i + 1, which is why callers add 1 to the dropdown value.
        string[] s = new string[V1.NMats];
        for (int i = 0; i < V1.NMats; i++)
        {
            s[i] = (i + 1).ToString() + " - (" + V1.MatTag[i] + ")";
        }
        listMatWeld.ClearOptions();
        listMatWeld.AddOptions(new List<string>(s));
        V1 = null;
    }

    public void SetUnit()
    {
        View V1 = (View)GameObject.Find("Main Camera").GetComponent("View");
        string u = V1.isUnit ? "mm" : "in.";
        txtmw1.text = u;
        txtmw2.text = u;
        txtmw3.text = u;
    }

    /// <summary>
    /// Loads the panel from the first selected unlocked GHKT weld and returns the joint id, or 0 if
    /// none is found.
    /// </summary>
    public int ReadInfoSelHKT()
    {
        View v = (View)GameObject.Find("Main Camera").GetComponent("View");
        int k = 0;
        for (int i = 0; i < v.SelWeld.Count; i++)
        {
            int iw = v.WeldID.IndexOf(v.SelWeld[i]);
            if (v.WeldOn[iw] && v.GWeld[iw].Contains("GHKT") && (iw + 1) > v.NLockWelds)
            {
                k = int.Parse(v.GWeld[iw].Split('-')[1].Trim());
                break;
            }
        }
        if (k > 0)
        {
            Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
            int id2 = HKTID.IndexOf(k);
            listMatWeld.value = HKTMatWeld[id2] - 1;
            inRRatio.text = HKTRRatio[id2].ToString();
            inw1.text = cm.LengthToUnit(v, HKTw1[id2]);
            inw2.text = cm.LengthToUnit(v, HKTw2[id2]);
            inw3.text = cm.LengthToUnit(v, HKTw3[id2]);
        }
        v = null;
        return k;
    }

    public void AddSelList(List<int> listSelHKT, int id)
    {
        if (listSelHKT.IndexOf(id) < 0) listSelHKT.Add(id);
    }

    /// <summary>
    /// Removes index ii from every parallel list so they stay aligned.
    /// </summary>
    public void DeleteOneHKT(int id)
    {
        int ii = HKTID.IndexOf(id);
        HKTID.RemoveAt(ii);
        HKTMatWeld.RemoveAt(ii);
        HKTRRatio.RemoveAt(ii);
        HKTw1.RemoveAt(ii);
        HKTw2.RemoveAt(ii);
        HKTw3.RemoveAt(ii);
        HKTBracing1.RemoveAt(ii);
        HKTBracing2.RemoveAt(ii);
        HKTBracing3.RemoveAt(ii);
        HKTChord.RemoveAt(ii);
        HKTEnd1.RemoveAt(ii);
        HKTEnd2.RemoveAt(ii);
        HKTEnd3.RemoveAt(ii);
        NHKTs--;
    }

    float Pow0(float x, float n)
    {
        return Mathf.Pow(x, n);
    }

    bool CheckExisitingHKT(int mid1, int mid2, int mid3, int mid0)
    {
        for (int i = 0; i < NHKTs; i++)
        {
            if (mid1 == HKTBracing1[i] && mid2 == HKTBracing2[i] && mid3 == HKTBracing3[i] && mid0 == HKTChord[i])
            {
                return true;
            }
        }
        return false;
    }

    public void Apply()
    {
        View V1 = (View)GameObject.Find("Main Camera").GetComponent("View");
        if (V1.IsOutOfLimits() == true)
        {
            txtMessage.text = "Not Applicable, Please purchase the license...";
            V1 = null;
            return;
        }
        txtMessage.text = "";
        inHSSKTUR.text = "";
        strReport0 = "";
        n3 = 0;
        Res1 = 0;
        // Dropdown order: 0 starts picking (opMode 41), 1 modifies the selection, 2 runs HKTS16,
        // anything else runs HKTAISC.
        if (listHSSKTAct.value == 0)
        {
            V1.opMode = 41;
            V1.message0.text = "[Add HSS KT Connection] pick the left bracing: ";
        }
        else if (listHSSKTAct.value == 1)
        {
            V1.message0.text = "Modify Selected HSS KT Connection";
            ModifyHKT();
        }
        else if (listHSSKTAct.value == 2)
        {
            HKTS16();
        }
        else
        {
            HKTAISC();
        }
        V1 = null;
    }

    // Reads the weld inputs; leg sizes are stored in mm.
    void ReadInputsHKT(View V1, out float rr, out float wd1, out float wd2, out float wd3, out int mat1)
    {
        float.TryParse(inRRatio.text.ToString(), out rr);
        float.TryParse(inw1.text.ToString(), out wd1);
        float.TryParse(inw2.text.ToString(), out wd2);
        float.TryParse(inw3.text.ToString(), out wd3);
        if (!V1.isUnit)
        {
            wd1 *= 25.4f;
            wd2 *= 25.4f;
            wd3 *= 25.4f;
        }
        mat1 = listMatWeld.value + 1;
    }

    /// <summary>
    /// Adds a KT joint of the left (mid1), middle (mid2) and right (mid3) bracings on the chord
    /// mid0. All three intersections must pass before anything is stored.
    /// </summary>
    public void AddHKT(int mid1, int mid2, int mid3, int mid0)
    {
        View V1 = (View)GameObject.Find("Main Camera").GetComponent("View");
        if (CheckExisitingHKT(mid1, mid2, mid3, mid0) == true)
        {
            txtMessage.text = "Connection could not be added to the exisitng location";
            V1 = null;
            return;
        }
        float rr, wd1, wd2, wd3;
        int mat1;
        ReadInputsHKT(V1, out rr, out wd1, out wd2, out wd3, out mat1);
        int e1, e2, e3, ch0;
        string sn1, sn2, sn3;
        bool ck1 = CkBCInter(mid1, mid0, out e1, out ch0, out sn1);
        bool ck2 = CkBCInter(mid2, mid0, out e2, out ch0, out sn2);
        bool ck3 = CkBCInter(mid3, mid0, out e3, out ch0, out sn3);
        if (ck1 == false || ck2 == false || ck3 == false)
        {
            V1 = null;
            return;
        }

        HKTMatWeld.Add(mat1);
        HKTRRatio.Add(rr);
        HKTw1.Add(wd1);
        HKTw2.Add(wd2);
        HKTw3.Add(wd3);
        HKTBracing1.Add(mid1);
        HKTBracing2.Add(mid2);
        HKTBracing3.Add(mid3);
        HKTChord.Add(mid0);
        HKTEnd1.Add(e1);
        HKTEnd2.Add(e2);
        HKTEnd3.Add(e3);
        maxHKTID++;
        HKTID.Add(maxHKTID);
        NHKTs++;
        NHKTsL++;

        AddHKT0(mid1, mid2, mid3, mid0, e1, e2, e3, mat1, wd1, wd2, wd3, ch0, sn1, sn2, sn3, "GHKT-" + maxHKTID.ToString(), true);
        V1.SaveView();
        V1 = null;
    }

    /// <summary>
    /// Re-applies the panel settings to every selected unlocked GHKT joint: its welds are deleted
    /// and redrawn, then its stored settings are updated.
    /// </summary>
    public void ModifyHKT()
    {
        View V1 = (View)GameObject.Find("Main Camera").GetComponent("View");
        HideDelete HD = (HideDelete)GameObject.Find("Main Camera").GetComponent("HideDelete");
        float rr, wd1, wd2, wd3;
        int mat1;
        ReadInputsHKT(V1, out rr, out wd1, out wd2, out wd3, out mat1);
        List<int> listSelHKT = new List<int>();
        for (int i = 0; i < V1.SelWeld.Count; i++)
        {
            int k = V1.WeldID.IndexOf(V1.SelWeld[i]);
            if (V1.WeldOn[k] && V1.GWeld[k].Contains("GHKT") && (k + 1) > V1.NLockWelds)
            {
                AddSelList(listSelHKT, int.Parse(V1.GWeld[k].Split('-')[1].Trim()));
            }
        }
        if (listSelHKT.Count > 0)
        {
            for (int i = 0; i < listSelHKT.Count; i++)
            {
                int ih = HKTID.IndexOf(listSelHKT[i]);
                int mid1 = HKTBracing1[ih], mid2 = HKTBracing2[ih], mid3 = HKTBracing3[ih], mid0 = HKTChord[ih];
                int e1, e2, e3, ch0;
                string sn1, sn2, sn3;
                bool ck1 = CkBCInter(mid1, mid0, out e1, out ch0, out sn1);
                bool ck2 = CkBCInter(mid2, mid0, out e2, out ch0, out sn2);
                bool ck3 = CkBCInter(mid3, mid0, out e3, out ch0, out sn3);
                // A failed check stops the whole batch; joints already processed keep their new welds.
                if (ck1 == false || ck2 == false || ck3 == false)
                {
                    HD.HideWelds();
                    HD = null;
                    V1 = null;
                    return;
                }
                string tag = "GHKT-" + HKTID[ih].ToString();
                List<int> listWeld2 = new List<int>();
                for (int k2 = 0; k2 < V1.NWelds; k2++)
                {
                    if (V1.WeldOn[k2] == true && V1.GWeld[k2] == tag && (k2 + 1) > V1.NLockWelds)
                    {
                        listWeld2.Add(V1.WeldID[k2]);
                    }
                }
                for (int k2 = 0; k2 < listWeld2.Count; k2++) HD.DeleteOneWeld(listWeld2[k2]);
                AddHKT0(mid1, mid2, mid3, mid0, e1, e2, e3, mat1, wd1, wd2, wd3, ch0, sn1, sn2, sn3, tag, true);

                HKTMatWeld[ih] = mat1;
                HKTRRatio[ih] = rr;
                HKTw1[ih] = wd1;
                HKTw2[ih] = wd2;
                HKTw3[ih] = wd3;
            }
            V1.SaveView();
        }
        HD = null;
        V1 = null;
    }

    /// <summary>
    /// Checks that a brace meets the chord and classifies the meeting, as HSSKN.CkBCInter does. On
    /// failure strNormal is "X", chord0 is 0 and the message says why.
    /// </summary>
    public bool CkBCInter(int mid1, int mid0, out int end1, out int chord0, out string strNormal)
    {
        View V0 = (View)GameObject.Find("Main Camera").GetComponent("View");
        int e = 0;
        bool ck = false;
        int mid11 = V0.MemID.IndexOf(mid1);
        int mid00 = V0.MemID.IndexOf(mid0);
        strNormal = "X";
        chord0 = 0;
        end1 = e;
        if ((mid11 + 1) <= V0.NLockMembers || (mid00 + 1) <= V0.NLockMembers)
        {
            txtMessage.text = " bracing and chord members should be not locked members";
            return ck;
        }
        if (V0.SType[V0.MSection[mid11] - 1] != "HSS")
        {
            txtMessage.text = "bracing should be HSS";
            return ck;
        }
        if (V0.SType[V0.MSection[mid00] - 1] != "HSS")
        {
            txtMessage.text = "Chord should be HSS";
            return ck;
        }
        int jID;
        jID = V0.JtID.IndexOf(V0.LJoint[mid11]); Vector3 end11 = new Vector3(V0.JX[jID], V0.JY[jID], V0.JZ[jID]);
        jID = V0.JtID.IndexOf(V0.RJoint[mid11]); Vector3 end12 = new Vector3(V0.JX[jID], V0.JY[jID], V0.JZ[jID]);
        ModifyObject M0 = (ModifyObject)GameObject.Find("Main Camera").GetComponent("ModifyObject");
        Vector3 v10;
        ck = M0.FindEnd0(mid1, mid0, out e, out v10);
        end1 = e;
        if (ck == false)
        {
            txtMessage.text = "no intersection between bracing and chord...";
            return ck;
        }
        DrawObject D0 = (DrawObject)GameObject.Find("Main Camera").GetComponent("DrawObject");
        Vector3 b1, dx, dy;
        b1 = new Vector3(V0.MX0[mid11], V0.MY0[mid11], V0.MZ0[mid11]);
        D0.RotatePoint2(b1.x, b1.y, b1.z, 0f, 1000.0f, 0f, V0.MAngx[mid11], V0.MAngy[mid11], V0.MAngz[mid11], out dx.x, out dx.y, out dx.z);
        Vector3 v0 = (dx - b1).normalized;
        // v10 is the normal of the plane of brace and chord; when it leans toward the brace's local
        // Y, the Y face is the one against the chord.
        if (Mathf.Abs(Vector3.Dot(v10.normalized, v0)) > 0.1f) strNormal = "Y";
        else strNormal = "X";
        b1 = new Vector3(V0.MX0[mid00], V0.MY0[mid00], V0.MZ0[mid00]);
        D0.RotatePoint2(b1.x, b1.y, b1.z, 0f, 1000.0f, 0f, V0.MAngx[mid00], V0.MAngy[mid00], V0.MAngz[mid00], out dx.x, out dx.y, out dx.z);
        Vector3 v2 = (dx - b1).normalized;
        D0.RotatePoint2(b1.x, b1.y, b1.z, 1000f, 0f, 0f, V0.MAngx[mid00], V0.MAngy[mid00], V0.MAngz[mid00], out dy.x, out dy.y, out dy.z);
        Vector3 v3 = (dy - b1).normalized;
        // v4 runs from the intersecting end back along the brace.
        Vector3 v4 = (e == 1) ? end12 - end11 : end11 - end12;
        // chord0: 0/1 is the sign of the brace direction along the chord's Y axis, 2/3 along its X axis.
        // The chord axis that v10 lies closer to picks the pair.
        if (Mathf.Abs(Vector3.Dot(v3, v10.normalized)) > Mathf.Abs(Vector3.Dot(v2, v10.normalized)))
        {
            chord0 = (Vector3.Dot(v2, v4.normalized) > 0) ? 0 : 1;
        }
        else
        {
            chord0 = (Vector3.Dot(v3, v4.normalized) > 0) ? 2 : 3;
        }
        V0 = null;
        return ck;
    }

    // Trims one brace end to the chord face and sets its skew or slope, as AddHKN0 does per brace.
    void TrimHKT(int mid, int mid0, int end, int chord0, string strNormal)
    {
        View V0 = (View)GameObject.Find("Main Camera").GetComponent("View");
        ModifyObject M0 = (ModifyObject)GameObject.Find("Main Camera").GetComponent("ModifyObject");
        DrawObject draw0 = (DrawObject)GameObject.Find("Main Camera").GetComponent("DrawObject");
        int mi = V0.MemID.IndexOf(mid);
        Vector3 v0, v1, v2, v3;
        float off = M0.GetOffset(mid, mid0, end, chord0, strNormal, out v0, out v1, out v2, out v3);
        float sk = M0.SkewSlope2(mid, mid0, end, strNormal == "X" ? "Y" : "X");
        // A near-zero skew leaves any existing slope or skew untouched.
        if (end == 1)
        {
            V0.LOff[mi] = off;
            if (Mathf.Abs(sk) > View.zero0)
            {
                if (strNormal == "X") V0.LSlope[mi] = sk;
                else V0.LSkew[mi] = sk;
            }
        }
        else
        {
            V0.ROff[mi] = off;
            if (Mathf.Abs(sk) > View.zero0)
            {
                if (strNormal == "X") V0.RSlope[mi] = sk;
                else V0.RSkew[mi] = sk;
            }
        }
        GameObject.Find("Main Camera").GetComponent<GetPoints>().GetMXYZ(mid);
        draw0.DrawMember(mid);
        draw0.DrawGridline(mid);
    }

    /// <summary>
    /// Trims the three bracings to the chord and places their welds, all tagged str1
    /// ("GHKT-&lt;id&gt;"). The middle bracing is taken as the overlapping one, as the design runs
    /// take it: its gaps to the left and to the right bracing give the welds of each pair.
    /// </summary>
    public void AddHKT0(int mid1, int mid2, int mid3, int mid0, int end1, int end2, int end3, int matWeld1, float w1, float w2, float w3, int chord0, string strNormal1, string strNormal2, string strNormal3, string str1, bool blDraw)
    {
        ModifyObject M0 = (ModifyObject)GameObject.Find("Main Camera").GetComponent("ModifyObject");
        AddTools T0 = (AddTools)GameObject.Find("Main Camera").GetComponent("AddTools");
        TrimHKT(mid1, mid0, end1, chord0, strNormal1);
        TrimHKT(mid2, mid0, end2, chord0, strNormal2);
        TrimHKT(mid3, mid0, end3, chord0, strNormal3);
        // Middle against left: p.. of the middle bracing first, then of the left one.
        Vector3 m1, m2, m3, m4, a1, a2, a3, a4, x1, x2, x3, x4;
        string strL = "";
        M0.GetHSSGap(mid2, mid1, mid0, end2, end1, strNormal2, strNormal1, chord0, out strL, out m1, out m2, out m3, out m4, out a1, out a2, out a3, out a4, out x1, out x2, out x3, out x4);
        Weld4(T0, a1, a2, a3, a4, matWeld1, w1, str1, blDraw);
        if (strL == "LAP") Weld4(T0, x1, x2, x3, x4, matWeld1, w2, str1, blDraw);
        // Middle against right.
        Vector3 r1, r2, r3, r4, b1, b2, b3, b4;
        string strR = "";
        M0.GetHSSGap(mid2, mid3, mid0, end2, end3, strNormal2, strNormal3, chord0, out strR, out r1, out r2, out r3, out r4, out b1, out b2, out b3, out b4, out x1, out x2, out x3, out x4);
        Weld4(T0, b1, b2, b3, b4, matWeld1, w3, str1, blDraw);
        if (strR == "LAP") Weld4(T0, x1, x2, x3, x4, matWeld1, w2, str1, blDraw);
        // The middle bracing's footprint is the one cut back toward the overlapped side, if any.
        if (strR != "GAP" && strL == "GAP") Weld4(T0, r1, r2, r3, r4, matWeld1, w2, str1, blDraw);
        else Weld4(T0, m1, m2, m3, m4, matWeld1, w2, str1, blDraw);
        M0 = null;
        T0 = null;
    }

    // Two welds, p1-p2 and p3-p4: the two perimeter sides of one bracing, or its two lap welds.
    void Weld4(AddTools T0, Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, int mat, float w, string str1, bool blDraw)
    {
        T0.AddWeld0(p1.x, p1.y, p1.z, p2.x, p2.y, p2.z, mat, 0, w, 90, 0, true, false, false, false, 140, str1, blDraw);
        T0.AddWeld0(p3.x, p3.y, p3.z, p4.x, p4.y, p4.z, mat, 0, w, 90, 0, true, false, false, false, 140, str1, blDraw);
    }
}
