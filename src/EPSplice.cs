/*
 * Keeps a table of end plate splices in parallel lists, one index per splice, and builds each one
 * in View's model as misc plates, holes and structural bolts. ClickEPSplicePanel opens the panel
 * and fills it from a selected splice part. Apply sets View.opMode to 29, and the two member picks
 * that follow reach AddEPSplice, which checks the pair, reads the fields in mm, appends one row to
 * every list and calls AddEPSplice0 to build the parts. AddEPSplice0 puts a plate on each member
 * end and sends every bolt position to AddHoleBolt, which holes both plates and runs one bolt
 * through them. ReadInfoSelEPS maps a selected part back to its row by the number after the dash
 * in its group tag, and DeleteOneEPSplice takes one row out of every list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Bolted end plate splice of two W members meeting in line at one joint: an end plate
/// wp x Lp x tp on each member end (the ends cut back by tp when EPSCut is 1), bolted through
/// both plates with EPSCol bolt lines g apart and EPSRow rows at pitch p, split in two groups p0
/// apart about the axis, in holes Lh long and wh wide (wh 0: round). With EPSStiff 1 each member
/// gets web stiffeners hs long and ts thick between its flanges and the plate edges, s1 being
/// their corner clip. The EPS* lists are parallel; EPSEnd1/EPSEnd2 are the ends of EPSBeam1/EPSBeam2
/// at the joint. Parts carry the tag "GEPS-&lt;id&gt;".
/// </summary>
public class EPSplice : MonoBehaviour
{
    public GameObject EPSplicePanel;
    public Text txtMessage;

    public InputField inEPSwp, inEPSLp, inEPStp, inEPSdb, inEPSg, inEPSp, inEPSCol, inEPSp0, inEPSRow;
    public InputField inEPSLh, inEPSwh, inEPShs, inEPSts, inEPSs1;
    public Text txtmEPSwp, txtmEPSLp, txtmEPStp, txtmEPSdb, txtmEPSg, txtmEPSp, txtmEPSp0;
    public Text txtmEPSLh, txtmEPSwh, txtmEPShs, txtmEPSts, txtmEPSs1;
    public Toggle ckEPSCut, ckEPSStiff;
    public Dropdown listEPSMatBolt, listEPSMatPL, listConnect;

    /// <summary>
    /// NEPSplices is the number of rows in each EPS* list; AddEPSplice raises it and
    /// DeleteOneEPSplice lowers it.
    /// </summary>
    public int NEPSplices;
    // Static and never lowered by a delete: View.IsOutOfLimits counts every splice added.
    public static int NEPSplicesL;
    /// <summary>
    /// AddEPSplice raises maxEPSID before taking it as the new id, and DeleteOneEPSplice leaves it
    /// alone, so later adds do not reuse the id of a deleted splice and each GEPS-&lt;id&gt; tag
    /// names one splice.
    /// </summary>
    public int maxEPSID;

    /// <summary>
    /// Each EPS* list holds one entry per splice at the same index. Lengths are stored in mm,
    /// materials as 1-based dropdown positions, and EPSCut and EPSStiff as 0 or 1.
    /// </summary>
    public List<int> EPSID = new List<int>();
    public List<int> EPSMatBolt = new List<int>();
    public List<int> EPSMatPL = new List<int>();
    public List<float> EPSwp = new List<float>();
    public List<float> EPSLp = new List<float>();
    public List<float> EPStp = new List<float>();
    public List<float> EPSdb = new List<float>();
    public List<float> EPSg = new List<float>();
    public List<float> EPSp = new List<float>();
    public List<int> EPSCol = new List<int>();
    public List<float> EPSp0 = new List<float>();
    public List<int> EPSRow = new List<int>();
    public List<int> EPSCut = new List<int>();
    public List<float> EPSLh = new List<float>();
    public List<float> EPSwh = new List<float>();
    public List<int> EPSStiff = new List<int>();
    public List<float> EPShs = new List<float>();
    public List<float> EPSts = new List<float>();
    public List<float> EPSs1 = new List<float>();
    public List<int> EPSBeam1 = new List<int>();
    public List<int> EPSBeam2 = new List<int>();
    public List<int> EPSEnd1 = new List<int>();
    public List<int> EPSEnd2 = new List<int>();

    /// <summary>
    /// The panel starts hidden and the fields get default figures as plain text; AddEPSplice reads
    /// them in the unit View.isUnit selects at that moment.
    /// </summary>
    void Start()
    {
        EPSplicePanel.SetActive(false);
        EPSplicePanel.transform.position = new Vector2(390, 310);
        inEPSwp.text = "200"; inEPSLp.text = "520"; inEPStp.text = "20";
        inEPSdb.text = "22"; inEPSg.text = "120"; inEPSp.text = "80"; inEPSCol.text = "2";
        inEPSp0.text = "230"; inEPSRow.text = "4"; inEPSLh.text = "24"; inEPSwh.text = "0";
        inEPShs.text = "150"; inEPSts.text = "10"; inEPSs1.text = "20";
        ckEPSCut.isOn = true;
        ckEPSStiff.isOn = false;
    }

    /// <summary>
    /// Every length field's unit label follows View.isUnit: "mm" when true, "in." when false; the
    /// column and row counts have no label.
    /// </summary>
    public void SetUnit11()
    {
        string s = GameObject.Find("Main Camera").GetComponent<View>().isUnit ? "mm" : "in.";
        txtmEPSwp.text = s; txtmEPSLp.text = s; txtmEPStp.text = s; txtmEPSdb.text = s; txtmEPSg.text = s;
        txtmEPSp.text = s; txtmEPSp0.text = s; txtmEPSLh.text = s; txtmEPSwh.text = s; txtmEPShs.text = s;
        txtmEPSts.text = s; txtmEPSs1.text = s;
    }

    /// <summary>
    /// SetMode0 runs in both branches. On opening, both material dropdowns are filled through
    /// BoltMC.PopListMat before ReadInfoSelEPS sets their values from a selected splice, so the
    /// stored positions have entries to land on. Closing resets the connection list and View.opMode
    /// to 0.
    /// </summary>
    public void ClickEPSplicePanel()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (EPSplicePanel.activeSelf == false)
        {
            txtMessage.text = "";
            EPSplicePanel.SetActive(true);
            GameObject.Find("Main Camera").GetComponent<BoltMC>().PopListMat(listEPSMatBolt);
            GameObject.Find("Main Camera").GetComponent<BoltMC>().PopListMat(listEPSMatPL);
            ReadInfoSelEPS();
        }
        else
        {
            EPSplicePanel.SetActive(false);
            listConnect.value = 0;
            gv.opMode = 0;
        }
    }

    // Add: the next two member picks end in AddEPSplice through opMode 29.
    public void Apply()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        // The limit test comes before any pick; when it fails, opMode and the prompt are left as
        // they were.
        if (gv.IsOutOfLimits())
        {
            gv.txtAlert.text = "Not Applicable, Please purchase the license...";
            gv.AlertPanel.SetActive(true);
            return;
        }
        txtMessage.text = "";
        gv.opMode = 29;
        gv.message0.text = "[Add End Plate Splice] pick one member: ";
    }

    public void AddEPSplice(int mid1, int mid2)
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        // i1 and i2 are list indexes, and index + 1 <= NLockMembers marks a locked member. Both
        // sections must be of type "W"; MSection is 1-based, hence the - 1 into SType.
        int i1 = gv.MemID.IndexOf(mid1), i2 = gv.MemID.IndexOf(mid2);
        if (i1 + 1 <= gv.NLockMembers || i2 + 1 <= gv.NLockMembers
            || gv.SType[gv.MSection[i1] - 1] != "W" || gv.SType[gv.MSection[i2] - 1] != "W")
        {
            txtMessage.text = "members must be unlocked W sections";
            return;
        }
        // the ends of both members at their common joint, the members in one line
        int End1 = 0, End2 = 0;
        // End 1 is a member's LJoint end and End 2 its RJoint end. The first match in the order
        // LL, LR, RL, RR wins, and End1 still 0 means the two members share no joint.
        if (gv.LJoint[i1] == gv.LJoint[i2]) { End1 = 1; End2 = 1; }
        else if (gv.LJoint[i1] == gv.RJoint[i2]) { End1 = 1; End2 = 2; }
        else if (gv.RJoint[i1] == gv.LJoint[i2]) { End1 = 2; End2 = 1; }
        else if (gv.RJoint[i1] == gv.RJoint[i2]) { End1 = 2; End2 = 2; }
        // The absolute dot product of the two directions must reach 0.99, so the members may point
        // the same way or opposite ways. For unit directions this allows about 8 degrees off a
        // straight line.
        if (End1 == 0 || Mathf.Abs(Vector3.Dot(cm.MemberDirection(gv, i1), cm.MemberDirection(gv, i2))) < 0.99f)
        {
            txtMessage.text = "selected members are not spliced in line at one joint";
            return;
        }
        // A pair already spliced is refused in either pick order; a splice of members 5 and 9
        // blocks a later pick of 9 then 5.
        for (int i = 0; i < NEPSplices; i++)
        {
            if ((EPSBeam1[i] == mid1 && EPSBeam2[i] == mid2) || (EPSBeam1[i] == mid2 && EPSBeam2[i] == mid1))
            {
                gv.txtAlert.text = "Connection could not be added to the exisitng one";
                gv.AlertPanel.SetActive(true);
                return;
            }
        }
        float wp, Lp, tp, db, g, p, p0, Lh, wh, hs, ts, s1;
        int col, row;
        // A field that does not parse leaves its variable at 0, since TryParse sets the out value
        // to its default on failure.
        float.TryParse(inEPSwp.text, out wp);
        float.TryParse(inEPSLp.text, out Lp);
        float.TryParse(inEPStp.text, out tp);
        float.TryParse(inEPSdb.text, out db);
        float.TryParse(inEPSg.text, out g);
        float.TryParse(inEPSp.text, out p);
        int.TryParse(inEPSCol.text, out col);
        float.TryParse(inEPSp0.text, out p0);
        int.TryParse(inEPSRow.text, out row);
        float.TryParse(inEPSLh.text, out Lh);
        float.TryParse(inEPSwh.text, out wh);
        float.TryParse(inEPShs.text, out hs);
        float.TryParse(inEPSts.text, out ts);
        float.TryParse(inEPSs1.text, out s1);
        // Lengths are kept in mm. In inch mode every length is multiplied by 25.4, but not the
        // counts col and row; 0.875 in. becomes 22.225 mm.
        if (gv.isUnit == false)
        {
            wp *= 25.4f; Lp *= 25.4f; tp *= 25.4f; db *= 25.4f; g *= 25.4f; p *= 25.4f; p0 *= 25.4f;
            Lh *= 25.4f; wh *= 25.4f; hs *= 25.4f; ts *= 25.4f; s1 *= 25.4f;
        }
        // Dropdown positions are 0-based and material types 1-based; ReadInfoSelEPS subtracts the
        // 1 again when it refills the panel.
        int bm = listEPSMatBolt.value + 1;
        int pm = listEPSMatPL.value + 1;
        int cut = ckEPSCut.isOn ? 1 : 0;
        int stiff = ckEPSStiff.isOn ? 1 : 0;

        // All lists grow in this one step so that the new splice sits at the same index in each of
        // them. With maxEPSID 3 the new splice gets id 4 and tag "GEPS-4".
        EPSMatBolt.Add(bm);
        EPSMatPL.Add(pm);
        EPSwp.Add(wp);
        EPSLp.Add(Lp);
        EPStp.Add(tp);
        EPSdb.Add(db);
        EPSg.Add(g);
        EPSp.Add(p);
        EPSCol.Add(col);
        EPSp0.Add(p0);
        EPSRow.Add(row);
        EPSCut.Add(cut);
        EPSLh.Add(Lh);
        EPSwh.Add(wh);
        EPSStiff.Add(stiff);
        EPShs.Add(hs);
        EPSts.Add(ts);
        EPSs1.Add(s1);
        EPSBeam1.Add(mid1);
        EPSBeam2.Add(mid2);
        EPSEnd1.Add(End1);
        EPSEnd2.Add(End2);
        maxEPSID++;
        EPSID.Add(maxEPSID);
        NEPSplices++;
        NEPSplicesL++;

        // str0 is written on every plate, hole and bolt built for the splice, which is how
        // ReadInfoSelEPS finds the row of a selected part. SaveView runs only after the parts are
        // built.
        AddEPSplice0(mid1, mid2, End1, End2, bm, pm, wp, Lp, tp, db, g, p, col, p0, row, cut, Lh, wh, stiff, hs, ts, s1,
            "GEPS-" + maxEPSID.ToString(), true);
        gv.SaveView();
    }

    /// <summary>
    /// Draws the end plate (and stiffeners) on each member end and bolts the two plates together.
    /// </summary>
    public void AddEPSplice0(int mid1, int mid2, int End1, int End2, int matBolt, int matPL, float wp, float Lp, float tp,
        float db, float g, float p, int col, float p0, int row, int cut, float Lh, float wh, int stiff, float hs, float ts,
        float s1, string str0, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        DrawObject dr = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        // One plate type wp x Lp x tp is created and used for both plates of the joint.
        int tP = at.AddMiscPLType(matPL, wp, Lp, tp);
        List<int> plates = new List<int>();
        int[] mids = { mid1, mid2 };
        int[] ends = { End1, End2 };
        // m 0 is member 1 and m 1 is member 2. Both get the same treatment, with ends[m] choosing
        // the L or R side.
        for (int m = 0; m < 2; m++)
        {
            int i = v.MemID.IndexOf(mids[m]);
            // With cut on, the end offset is set, not added, to -tp. The member's points are then
            // recomputed and it is redrawn before the plate is placed, so loc below reads the new
            // offset.
            if (cut > 0)
            {
                if (ends[m] == 1) v.LOff[i] = -tp; else v.ROff[i] = -tp;
                gp.GetMXYZ(mids[m]);
                dr.DrawMember(mids[m]);
                dr.DrawGridline(mids[m]);
            }
            // MiscDirect 1 past the member end puts the plate just outside that end
            float loc = (ends[m] == 1) ? -v.LOff[i] - tp : v.MLen0[i] + v.ROff[i] + tp;
            // With cut on and tp 20, an end 1 plate gets loc -(-20) - 20 = 0 and an end 2 plate
            // MLen0 + (-20) + 20 = MLen0. Without cut and with a zero offset, they come out at -20
            // and MLen0 + 20.
            at.AddMiscPlate0(tP, mids[m], 1, loc, 0f, 0f, v.MAngle[i], 70, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f,
                0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
            // v.maxMPID, read right after AddMiscPlate0, is taken as the new plate's id. plates
            // collects the two ids in member order for the bolt holes.
            plates.Add(v.maxMPID);
            // d is the section depth and h the plate's overhang past each flange: Lp 520 and d 300
            // give h 110. When h is 0 or less, no stiffeners are added even with stiff on.
            float d = v.ds[v.MSection[i] - 1].Value;
            float h = (Lp - d) / 2;
            if (stiff > 0 && h > 0)
            {
                // web stiffeners outside both flanges, hs along the member from the plate, corners clipped s1
                int tS = at.AddMiscPLType(matPL, hs, h, ts);
                // Corner cut type 2 with legs s1 is used on all four corners only when s1 is
                // positive, and type 0 otherwise.
                int cc = (s1 > 0) ? 2 : 0;
                // sloc puts each stiffener's middle hs/2 in from the member end, so with hs 150
                // the centre is 75 from that end.
                float sloc = (ends[m] == 1) ? -v.LOff[i] + hs / 2 : v.MLen0[i] + v.ROff[i] - hs / 2;
                // k of -1 and 1 puts one stiffener on each side, centred d/2 + h/2 from the axis;
                // d 300 and h 110 give 205.
                for (int k = -1; k <= 1; k += 2)
                    at.AddMiscPlate0(tS, mids[m], 2, sloc, 0f, k * (d / 2 + h / 2), v.MAngle[i], 70, 0, 0f, 0f, cc, s1, s1,
                        cc, s1, s1, cc, s1, s1, cc, s1, s1, 0f, 0f, str0, blDraw);
            }
        }

        // bolt pattern centred on member 1's axis at the joint
        int i1 = v.MemID.IndexOf(mid1);
        // jj is the joint at member 1's spliced end. C adds member 1's Eccx and Eccy along its vx
        // and vy, so the bolt pattern is centred on that member's offset line.
        int jj = v.JtID.IndexOf((End1 == 1) ? v.LJoint[i1] : v.RJoint[i1]);
        Vector3 vx, vy, vz;
        gp.VxyzMember(mid1, out vx, out vy, out vz);
        Vector3 C = new Vector3(v.JX[jj], v.JY[jj], v.JZ[jj]) + vx * v.Eccx[i1] + vy * v.Eccy[i1];
        // One hole type Lh x wh serves every hole of the splice.
        int ht = at.AddHoleType(Lh, wh);
        // nTop rows go above the axis, the odd row on top: 4 rows give 2 above and 2 below, 5 rows
        // give 3 and 2.
        int nTop = (row + 1) / 2;
        for (int r = 0; r < row; r++)
        {
            // Each group starts p0/2 from the axis and steps outwards by p. With p0 230, p 80 and
            // 4 rows, y is 115, 195, -115 and -195.
            float y = (r < nTop) ? p0 / 2 + r * p : -(p0 / 2 + (r - nTop) * p);
            for (int c = 0; c < col; c++)
            {
                // Columns are centred on the axis along member 1's vx: col 2 and g 120 give -60
                // and 60, and col 1 gives 0.
                AddHoleBolt(C + vy * y + vx * ((c - (col - 1) / 2f) * g), plates, ht, matBolt, db, str0, blDraw);
            }
        }
        dr = null; gp = null; at = null; v = null;
    }

    /// <summary>
    /// Cuts a hole at the world point pt in each plate of mps, then runs one bolt between the two
    /// hole ends farthest apart.
    /// </summary>
    void AddHoleBolt(Vector3 pt, List<int> mps, int ht, int matBolt, float db, string str0, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        List<Vector3> ends = new List<Vector3>();
        float hx, hz;
        foreach (int mp in mps)
        {
            // HoleProjectOnMiscPL turns the world point into the plate's local hx and hz. The host
            // is passed as -mp, the negative id that marks a misc plate host (HoleMP < 0 in
            // EditTool).
            cm.HoleProjectOnMiscPL(pt, mp, out hx, out hz);
            at.AddHole0(ht, -mp, 0, hx, hz, 0f, str0, blDraw);
            // The hole just added is found through maxHoleID, and its two end points HoleP1 and
            // HoleP2 are collected, two per plate.
            int ih = v.HoleID.IndexOf(v.maxHoleID);
            ends.Add(v.HoleP1[ih]); ends.Add(v.HoleP2[ih]);
        }
        // Every pair is compared and the farthest kept. For the two plates of a splice, the four
        // ends give six pairs, so the bolt runs from the far end of one hole to the far end of the
        // other.
        Vector3 P1 = ends[0], P2 = ends[1];
        for (int i = 0; i < ends.Count; i++)
            for (int j = i + 1; j < ends.Count; j++)
                if (Vector3.Distance(ends[i], ends[j]) > Vector3.Distance(P1, P2)) { P1 = ends[i]; P2 = ends[j]; }
        at.AddStructBolt0(matBolt, P1.x, P1.y, P1.z, P2.x, P2.y, P2.z, db, 34, str0, blDraw);
    }

    /// <summary>
    /// Fills the panel from the first selected plate or bolt of an end plate splice and returns
    /// its id, or 0 when none is selected.
    /// </summary>
    public int ReadInfoSelEPS()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int id = 0;
        // Selected misc plates are tried first. The scan stops at the first one that is shown, has
        // "GEPS" in its group tag and lies past the locked range; the id is the part of the tag
        // after the dash, so "GEPS-12" gives 12.
        for (int i = 0; i < v.SelMP.Count && id == 0; i++)
        {
            int k = v.MPID.IndexOf(v.SelMP[i]);
            if (v.MiscPLOn[k] && v.GMP[k].Contains("GEPS") && k + 1 > v.NLockMiscPlates)
                id = int.Parse(v.GMP[k].Split('-')[1].Trim());
        }
        // Selected structural bolts are tried only when no plate matched, with the same test on
        // GSBolt and NLockSBolts.
        for (int i = 0; i < v.SelSB.Count && id == 0; i++)
        {
            int k = v.SBID.IndexOf(v.SelSB[i]);
            if (v.SBOn[k] && v.GSBolt[k].Contains("GEPS") && k + 1 > v.NLockSBolts)
                id = int.Parse(v.GSBolt[k].Split('-')[1].Trim());
        }
        if (id > 0)
        {
            Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
            // n is the splice's row. Lengths are written back from their stored mm through
            // LengthToUnit, the counts as plain integers, and the dropdowns take the stored
            // material minus 1.
            int n = EPSID.IndexOf(id);
            listEPSMatBolt.value = EPSMatBolt[n] - 1;
            listEPSMatPL.value = EPSMatPL[n] - 1;
            ckEPSCut.isOn = EPSCut[n] > 0;
            ckEPSStiff.isOn = EPSStiff[n] > 0;
            inEPSwp.text = cm.LengthToUnit(v, EPSwp[n]);
            inEPSLp.text = cm.LengthToUnit(v, EPSLp[n]);
            inEPStp.text = cm.LengthToUnit(v, EPStp[n]);
            inEPSdb.text = cm.LengthToUnit(v, EPSdb[n]);
            inEPSg.text = cm.LengthToUnit(v, EPSg[n]);
            inEPSp.text = cm.LengthToUnit(v, EPSp[n]);
            inEPSCol.text = EPSCol[n].ToString();
            inEPSp0.text = cm.LengthToUnit(v, EPSp0[n]);
            inEPSRow.text = EPSRow[n].ToString();
            inEPSLh.text = cm.LengthToUnit(v, EPSLh[n]);
            inEPSwh.text = cm.LengthToUnit(v, EPSwh[n]);
            inEPShs.text = cm.LengthToUnit(v, EPShs[n]);
            inEPSts.text = cm.LengthToUnit(v, EPSts[n]);
            inEPSs1.text = cm.LengthToUnit(v, EPSs1[n]);
        }
        return id;
    }

    /// <summary>
    /// Adds id only if it is absent, so repeated calls with one id leave a single entry.
    /// </summary>
    public void AddSelList(List<int> listSelEPS, int id)
    {
        if (!listSelEPS.Contains(id)) listSelEPS.Add(id);
    }

    /// <summary>
    /// Removes index i from each of the 23 EPS* lists, in the same order as AddEPSplice fills them,
    /// so the lists stay parallel; maxEPSID and NEPSplicesL stay as they are.
    /// </summary>
    public void DeleteOneEPSplice(int id)
    {
        int i = EPSID.IndexOf(id);
        EPSID.RemoveAt(i);
        EPSMatBolt.RemoveAt(i);
        EPSMatPL.RemoveAt(i);
        EPSwp.RemoveAt(i);
        EPSLp.RemoveAt(i);
        EPStp.RemoveAt(i);
        EPSdb.RemoveAt(i);
        EPSg.RemoveAt(i);
        EPSp.RemoveAt(i);
        EPSCol.RemoveAt(i);
        EPSp0.RemoveAt(i);
        EPSRow.RemoveAt(i);
        EPSCut.RemoveAt(i);
        EPSLh.RemoveAt(i);
        EPSwh.RemoveAt(i);
        EPSStiff.RemoveAt(i);
        EPShs.RemoveAt(i);
        EPSts.RemoveAt(i);
        EPSs1.RemoveAt(i);
        EPSBeam1.RemoveAt(i);
        EPSBeam2.RemoveAt(i);
        EPSEnd1.RemoveAt(i);
        EPSEnd2.RemoveAt(i);
        NEPSplices--;
    }
}
