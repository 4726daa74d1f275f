/*
 * Runs the cover plate splice panel and draws the splice. Apply puts the view into opMode 28, and
 * the two member picks then reach AddCPSplice. AddCPSplice checks the pair, converts the panel
 * values to mm, appends one entry to every parallel CPS list and calls AddCPSplice0. AddCPSplice0
 * places the flange, shim and web plates on member 1 and calls AddHoleBolt at each bolt position.
 * ReadInfoSelCPS fills the panel back from a selected part, and DeleteOneCPSplice removes one
 * entry from every list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Bolted cover plate splice of two W members meeting in line at one joint: a flange plate
/// wf x Lf x tf outside each flange (with a shim of thickness Shim on the first member when it is
/// the shallower one), web plates wb x Lb x tb on both sides of the web (CPSSide 0) or one side
/// (CPSSide 1), flange bolts in rf rows at pitch pf on two lines gf apart, web bolts in cb lines
/// gb apart of rb rows at pitch pb, the first bolt line e0 from the joint on each member. The CPS*
/// lists are parallel; CPSEnd is the end of CPSBeam1 at the joint. Parts carry "GCPS-&lt;id&gt;".
/// </summary>
public class CPSplice : MonoBehaviour
{
    public GameObject CPSplicePanel;
    public Text txtMessage;

    public InputField inCPSdb, inCPSgf, inCPSpf, inCPSrf, inCPSgb, inCPSpb, inCPSrb, inCPScb;
    public InputField inCPSwf, inCPSLf, inCPStf, inCPSwb, inCPSLb, inCPStb, inCPSe0, inCPSShim;
    public Text txtmCPSdb, txtmCPSgf, txtmCPSpf, txtmCPSgb, txtmCPSpb;
    public Text txtmCPSwf, txtmCPSLf, txtmCPStf, txtmCPSwb, txtmCPSLb, txtmCPStb, txtmCPSe0, txtmCPSShim;
    public Dropdown listCPSMatBolt, listCPSMatPL, listCPSSide, listConnect;

    /// <summary>
    /// Number of live entries; the duplicate search in AddCPSplice walks only the first NCPSplices
    /// entries.
    /// </summary>
    public int NCPSplices;
    // Static and never lowered by a delete: View.IsOutOfLimits counts every splice added.
    public static int NCPSplicesL;
    /// <summary>
    /// Only ever incremented, so an id is not reused after a delete; it is also the number after
    /// "GCPS-" in the part tags.
    /// </summary>
    public int maxCPSID;

    public List<int> CPSID = new List<int>();
    public List<int> CPSMatBolt = new List<int>();
    public List<int> CPSMatPL = new List<int>();
    public List<int> CPSSide = new List<int>();
    public List<float> CPSdb = new List<float>();
    public List<float> CPSgf = new List<float>();
    public List<float> CPSpf = new List<float>();
    public List<int> CPSrf = new List<int>();
    public List<float> CPSgb = new List<float>();
    public List<float> CPSpb = new List<float>();
    public List<int> CPSrb = new List<int>();
    public List<int> CPScb = new List<int>();
    public List<float> CPSwf = new List<float>();
    public List<float> CPSLf = new List<float>();
    public List<float> CPStf = new List<float>();
    public List<float> CPSwb = new List<float>();
    public List<float> CPSLb = new List<float>();
    public List<float> CPStb = new List<float>();
    public List<float> CPSe0 = new List<float>();
    public List<float> CPSShim = new List<float>();
    public List<int> CPSBeam1 = new List<int>();
    public List<int> CPSBeam2 = new List<int>();
    public List<int> CPSEnd = new List<int>();

    void Start()
    {
        CPSplicePanel.SetActive(false);
        CPSplicePanel.transform.position = new Vector2(390, 310);
        // Defaults are plain text and are read in whatever unit isUnit selects when the splice is
        // added.
        inCPSdb.text = "22"; inCPSgf.text = "140"; inCPSpf.text = "80"; inCPSrf.text = "2";
        inCPSgb.text = "80"; inCPSpb.text = "80"; inCPSrb.text = "3"; inCPScb.text = "2";
        inCPSwf.text = "200"; inCPSLf.text = "500"; inCPStf.text = "16";
        inCPSwb.text = "250"; inCPSLb.text = "400"; inCPStb.text = "10";
        inCPSe0.text = "40"; inCPSShim.text = "0";
        // the options the scene holds: 0 web plates on both sides, 1 on one side
        listCPSSide.ClearOptions();
        listCPSSide.AddOptions(new List<string> { "Both Sides", "One Side" });
    }

    public void SetUnit10()
    {
        // Only the unit labels change; values already in the fields are not converted.
        string s = GameObject.Find("Main Camera").GetComponent<View>().isUnit ? "mm" : "in.";
        txtmCPSdb.text = s; txtmCPSgf.text = s; txtmCPSpf.text = s; txtmCPSgb.text = s; txtmCPSpb.text = s;
        txtmCPSwf.text = s; txtmCPSLf.text = s; txtmCPStf.text = s; txtmCPSwb.text = s; txtmCPSLb.text = s;
        txtmCPStb.text = s; txtmCPSe0.text = s; txtmCPSShim.text = s;
    }

    public void ClickCPSplicePanel()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        // SetMode0 runs whether the panel is being opened or closed.
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        if (CPSplicePanel.activeSelf == false)
        {
            txtMessage.text = "";
            CPSplicePanel.SetActive(true);
            // Option i of these lists stands for material i + 1, which is why AddCPSplice adds 1
            // to the dropdown value.
            GameObject.Find("Main Camera").GetComponent<BoltMC>().PopListMat(listCPSMatBolt);
            GameObject.Find("Main Camera").GetComponent<BoltMC>().PopListMat(listCPSMatPL);
            // The returned id is not used here; with nothing selected, the fields keep their
            // earlier values.
            ReadInfoSelCPS();
        }
        else
        {
            CPSplicePanel.SetActive(false);
            listConnect.value = 0;
            gv.opMode = 0;
        }
    }

    // Add: the next two member picks end in AddCPSplice through opMode 28.
    public void Apply()
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        // The limit check comes before opMode is set, so over the limit no pick mode starts and
        // the alert panel is shown instead.
        if (gv.IsOutOfLimits())
        {
            gv.txtAlert.text = "Not Applicable, Please purchase the license...";
            gv.AlertPanel.SetActive(true);
            return;
        }
        txtMessage.text = "";
        gv.opMode = 28;
        gv.message0.text = "[Add Cover Plate Splice] pick one member: ";
    }

    public void AddCPSplice(int mid1, int mid2)
    {
        View gv = GameObject.Find("Main Camera").GetComponent<View>();
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        int i1 = gv.MemID.IndexOf(mid1), i2 = gv.MemID.IndexOf(mid2);
        // Members in the first NLockMembers entries are locked; the section type is read through
        // MSection, which starts at 1.
        if (i1 + 1 <= gv.NLockMembers || i2 + 1 <= gv.NLockMembers
            || gv.SType[gv.MSection[i1] - 1] != "W" || gv.SType[gv.MSection[i2] - 1] != "W")
        {
            txtMessage.text = "members must be unlocked W sections";
            return;
        }
        // the splice joint: the end of member 1 shared with member 2, both members in one line
        int End0 = 0;
        // End0 is 1 when member 1's left joint is shared and 2 when its right joint is; e.g.
        // member 1 with joints 5 and 6 and member 2 with joints 6 and 7 gives End0 2.
        if (gv.LJoint[i1] == gv.LJoint[i2] || gv.LJoint[i1] == gv.RJoint[i2]) End0 = 1;
        else if (gv.RJoint[i1] == gv.LJoint[i2] || gv.RJoint[i1] == gv.RJoint[i2]) End0 = 2;
        // The absolute dot product lets members pass whichever way each one runs along the line.
        if (End0 == 0 || Mathf.Abs(Vector3.Dot(cm.MemberDirection(gv, i1), cm.MemberDirection(gv, i2))) < 0.99f)
        {
            txtMessage.text = "selected members are not spliced in line at one joint";
            return;
        }
        // The pair matches in either order, so the same two members cannot be spliced twice.
        for (int i = 0; i < NCPSplices; i++)
        {
            if ((CPSBeam1[i] == mid1 && CPSBeam2[i] == mid2) || (CPSBeam1[i] == mid2 && CPSBeam2[i] == mid1))
            {
                gv.txtAlert.text = "Connection could not be added to the exisitng one";
                gv.AlertPanel.SetActive(true);
                return;
            }
        }
        // A failed parse leaves 0; e.g. an empty row count rf gives 0, and no flange bolts are
        // drawn.
        float db, gf, pf, gb, pb, wf, Lf, tf, wb, Lb, tb, e0, shim;
        int rf, rb, cb;
        float.TryParse(inCPSdb.text, out db);
        float.TryParse(inCPSgf.text, out gf);
        float.TryParse(inCPSpf.text, out pf);
        int.TryParse(inCPSrf.text, out rf);
        float.TryParse(inCPSgb.text, out gb);
        float.TryParse(inCPSpb.text, out pb);
        int.TryParse(inCPSrb.text, out rb);
        int.TryParse(inCPScb.text, out cb);
        float.TryParse(inCPSwf.text, out wf);
        float.TryParse(inCPSLf.text, out Lf);
        float.TryParse(inCPStf.text, out tf);
        float.TryParse(inCPSwb.text, out wb);
        float.TryParse(inCPSLb.text, out Lb);
        float.TryParse(inCPStb.text, out tb);
        float.TryParse(inCPSe0.text, out e0);
        float.TryParse(inCPSShim.text, out shim);
        // Lengths are stored in mm, so inches are scaled by 25.4; the counts rf, rb and cb are
        // left as they are.
        if (gv.isUnit == false)
        {
            db *= 25.4f; gf *= 25.4f; pf *= 25.4f; gb *= 25.4f; pb *= 25.4f; wf *= 25.4f; Lf *= 25.4f;
            tf *= 25.4f; wb *= 25.4f; Lb *= 25.4f; tb *= 25.4f; e0 *= 25.4f; shim *= 25.4f;
        }
        int bm = listCPSMatBolt.value + 1;
        int pm = listCPSMatPL.value + 1;
        int side = listCPSSide.value;

        CPSMatBolt.Add(bm);
        CPSMatPL.Add(pm);
        CPSSide.Add(side);
        CPSdb.Add(db);
        CPSgf.Add(gf);
        CPSpf.Add(pf);
        CPSrf.Add(rf);
        CPSgb.Add(gb);
        CPSpb.Add(pb);
        CPSrb.Add(rb);
        CPScb.Add(cb);
        CPSwf.Add(wf);
        CPSLf.Add(Lf);
        CPStf.Add(tf);
        CPSwb.Add(wb);
        CPSLb.Add(Lb);
        CPStb.Add(tb);
        CPSe0.Add(e0);
        CPSShim.Add(shim);
        CPSBeam1.Add(mid1);
        CPSBeam2.Add(mid2);
        CPSEnd.Add(End0);
        // The id is raised before it is stored, so the first splice gets id 1 and the tag
        // "GCPS-1".
        maxCPSID++;
        CPSID.Add(maxCPSID);
        NCPSplices++;
        // Static counter used by View.IsOutOfLimits; DeleteOneCPSplice does not lower it.
        NCPSplicesL++;

        AddCPSplice0(mid1, mid2, End0, side, bm, pm, db, gf, pf, rf, gb, pb, rb, cb, wf, Lf, tf, wb, Lb, tb, e0, shim,
            "GCPS-" + maxCPSID.ToString(), true);
        gv.SaveView();
    }

    /// <summary>
    /// Draws the plates on member 1 at the joint station and bolts them to both members.
    /// </summary>
    public void AddCPSplice0(int mid1, int mid2, int End0, int side, int matBolt, int matPL, float db, float gf, float pf, int rf,
        float gb, float pb, int rb, int cb, float wf, float Lf, float tf, float wb, float Lb, float tb, float e0, float shim,
        string str0, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        int i1 = v.MemID.IndexOf(mid1);
        // Section numbers start at 1, so one is subtracted to index ds and ws.
        float d1 = v.ds[v.MSection[i1] - 1].Value, w1 = v.ws[v.MSection[i1] - 1].Value;
        float ang = v.MAngle[i1];
        // The joint lies at station 0 when End0 is 1 and at MLen0 otherwise; sgn points the
        // stations from the joint into member 1.
        float loc = (End0 == 1) ? 0f : v.MLen0[i1];
        float sgn = (End0 == 1) ? 1f : -1f;   // station direction from the joint into member 1

        // C: member 1 axis at the joint; u: along member 1 away from the joint
        int jl = v.JtID.IndexOf(v.LJoint[i1]), jr = v.JtID.IndexOf(v.RJoint[i1]);
        Vector3 PL = new Vector3(v.JX[jl], v.JY[jl], v.JZ[jl]), PR = new Vector3(v.JX[jr], v.JY[jr], v.JZ[jr]);
        // u points from the joint into member 1, and -u into member 2, so bolts mirror across the
        // joint.
        Vector3 u = (End0 == 1) ? (PR - PL).normalized : (PL - PR).normalized;
        Vector3 vx, vy, vz, vx2, vy2, vz2;
        gp.VxyzMember(mid1, out vx, out vy, out vz);
        gp.VxyzMember(mid2, out vx2, out vy2, out vz2);
        // C is shifted by member 1's eccentricities along its own x and y axes, so bolt points
        // follow the drawn section and not the joint line.
        Vector3 C = ((End0 == 1) ? PL : PR) + vx * v.Eccx[i1] + vy * v.Eccy[i1];
        // member 2's flange on member 1's +y side
        int fTop2 = (Vector3.Dot(vy2, vy) > 0) ? 0 : 2;
        // Holes are 2 mm larger than the bolt; e.g. a 22 bolt gives a 24 hole.
        int ht = at.AddHoleType(db + 2f, 0f);

        // flange plates (in the flange plane: direction 2 turned 90 degrees), bolted on 2 lines gf apart
        int tF = at.AddMiscPLType(matPL, Lf, wf, tf);
        // The shim covers only member 1's half of the flange plate; with Lf 500 it is 250 long and
        // centred 125 from the joint.
        int tS = (shim > 0) ? at.AddMiscPLType(matPL, Lf / 2, wf, shim) : 0;
        // k = 1 places the plate above the top flange and k = -1 below the bottom one; e.g. d1
        // 400, no shim, tf 16 puts the plate centres at +208 and -208.
        for (int k = 1; k >= -1; k -= 2)
        {
            List<int> pl1 = new List<int>(), pl2 = new List<int>();
            at.AddMiscPlate0(tF, mid1, 2, loc, 0f, k * (d1 / 2 + shim + tf / 2), ang + 90f, 70, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f,
                0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
            // maxMPID is read right after each add to get the new plate; pl1 holds the plates over
            // member 1 (with the shim), pl2 only the flange plate over member 2.
            pl1.Add(v.maxMPID); pl2.Add(v.maxMPID);
            if (shim > 0)
            {
                at.AddMiscPlate0(tS, mid1, 2, loc + sgn * Lf / 4, 0f, k * (d1 / 2 + shim / 2), ang + 90f, 70, 0, 0f, 0f, 0, 0f, 0f,
                    0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                pl1.Add(v.maxMPID);
            }
            int f1 = (k > 0) ? 0 : 2, f2 = (k > 0) ? fTop2 : 2 - fTop2;
            for (int r = 0; r < rf; r++)
            {
                for (int c = -1; c <= 1; c += 2)
                {
                    // q lies on the outer flange face, gf/2 to each side of the axis; with e0 40,
                    // pf 80 and rf 2, bolts sit 40 and 120 from the joint on each member.
                    Vector3 q = C + vy * (k * d1 / 2) + vx * (c * gf / 2);
                    AddHoleBolt(q + u * (e0 + r * pf), pl1, mid1, f1, ht, matBolt, db, str0, blDraw);
                    AddHoleBolt(q - u * (e0 + r * pf), pl2, mid2, f2, ht, matBolt, db, str0, blDraw);
                }
            }
        }

        // web plates, bolted in cb lines gb apart along the member, rb rows pb apart centred on the axis
        int tW = at.AddMiscPLType(matPL, Lb, wb, tb);
        List<int> plw = new List<int>();
        for (int k = 1; k >= -1; k -= 2)
        {
            // With one side chosen, the loop stops before the plate on the -x side of the web.
            if (k < 0 && side == 1) break;
            at.AddMiscPlate0(tW, mid1, 2, loc, k * (w1 / 2 + tb / 2), 0f, ang, 70, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f,
                0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
            // plw is shared by every web bolt, so each one passes through all web plates placed.
            plw.Add(v.maxMPID);
        }
        for (int c = 0; c < cb; c++)
        {
            for (int r = 0; r < rb; r++)
            {
                // Rows are centred on the axis: rb 3 with pb 80 gives offsets -80, 0 and 80; rb 2
                // gives -40 and 40.
                Vector3 q = C + vy * ((r - (rb - 1) / 2f) * pb);
                AddHoleBolt(q + u * (e0 + c * gb), plw, mid1, 1, ht, matBolt, db, str0, blDraw);
                AddHoleBolt(q - u * (e0 + c * gb), plw, mid2, 1, ht, matBolt, db, str0, blDraw);
            }
        }
        gp = null; at = null; v = null;
    }

    /// <summary>
    /// Cuts a hole at the world point pt in each plate of mps and in face face of member mid, then
    /// runs one bolt between the two hole ends farthest apart.
    /// </summary>
    void AddHoleBolt(Vector3 pt, List<int> mps, int mid, int face, int ht, int matBolt, float db, string str0, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        List<Vector3> ends = new List<Vector3>();
        float hx, hz;
        int ih;
        foreach (int mp in mps)
        {
            // Each plate gets its hole where pt projects onto it; the plate id is passed negated,
            // with face 0.
            cm.HoleProjectOnMiscPL(pt, mp, out hx, out hz);
            at.AddHole0(ht, -mp, 0, hx, hz, 0f, str0, blDraw);
            // maxHoleID is the hole just added, and its two end points are kept for the bolt
            // length.
            ih = v.HoleID.IndexOf(v.maxHoleID);
            ends.Add(v.HoleP1[ih]); ends.Add(v.HoleP2[ih]);
        }
        cm.HoleProjectOnMember(pt, mid, face, out hx, out hz);
        at.AddHole0(ht, mid, face, hx, hz, 0f, str0, blDraw);
        ih = v.HoleID.IndexOf(v.maxHoleID);
        ends.Add(v.HoleP1[ih]); ends.Add(v.HoleP2[ih]);
        // The pair of hole ends farthest apart is chosen, so the bolt spans the whole stack of
        // plates and flange or web, whatever order the holes were added in.
        Vector3 P1 = ends[0], P2 = ends[1];
        for (int i = 0; i < ends.Count; i++)
            for (int j = i + 1; j < ends.Count; j++)
                if (Vector3.Distance(ends[i], ends[j]) > Vector3.Distance(P1, P2)) { P1 = ends[i]; P2 = ends[j]; }
        at.AddStructBolt0(matBolt, P1.x, P1.y, P1.z, P2.x, P2.y, P2.z, db, 34, str0, blDraw);
    }

    /// <summary>
    /// Fills the panel from the first selected plate or bolt of a cover plate splice and returns
    /// its id, or 0 when none is selected.
    /// </summary>
    public int ReadInfoSelCPS()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int id = 0;
        // The search stops at the first splice id found, checking selected plates before selected
        // bolts; locked or hidden parts are skipped.
        for (int i = 0; i < v.SelMP.Count && id == 0; i++)
        {
            int k = v.MPID.IndexOf(v.SelMP[i]);
            if (v.MiscPLOn[k] && v.GMP[k].Contains("GCPS") && k + 1 > v.NLockMiscPlates)
                id = int.Parse(v.GMP[k].Split('-')[1].Trim());
        }
        for (int i = 0; i < v.SelSB.Count && id == 0; i++)
        {
            int k = v.SBID.IndexOf(v.SelSB[i]);
            if (v.SBOn[k] && v.GSBolt[k].Contains("GCPS") && k + 1 > v.NLockSBolts)
                id = int.Parse(v.GSBolt[k].Split('-')[1].Trim());
        }
        if (id > 0)
        {
            Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
            int n = CPSID.IndexOf(id);
            listCPSMatBolt.value = CPSMatBolt[n] - 1;
            listCPSMatPL.value = CPSMatPL[n] - 1;
            listCPSSide.value = CPSSide[n];
            // Stored mm values are turned back into the display unit so the fields read as they
            // were typed.
            inCPSdb.text = cm.LengthToUnit(v, CPSdb[n]);
            inCPSgf.text = cm.LengthToUnit(v, CPSgf[n]);
            inCPSpf.text = cm.LengthToUnit(v, CPSpf[n]);
            inCPSrf.text = CPSrf[n].ToString();
            inCPSgb.text = cm.LengthToUnit(v, CPSgb[n]);
            inCPSpb.text = cm.LengthToUnit(v, CPSpb[n]);
            inCPSrb.text = CPSrb[n].ToString();
            inCPScb.text = CPScb[n].ToString();
            inCPSwf.text = cm.LengthToUnit(v, CPSwf[n]);
            inCPSLf.text = cm.LengthToUnit(v, CPSLf[n]);
            inCPStf.text = cm.LengthToUnit(v, CPStf[n]);
            inCPSwb.text = cm.LengthToUnit(v, CPSwb[n]);
            inCPSLb.text = cm.LengthToUnit(v, CPSLb[n]);
            inCPStb.text = cm.LengthToUnit(v, CPStb[n]);
            inCPSe0.text = cm.LengthToUnit(v, CPSe0[n]);
            inCPSShim.text = cm.LengthToUnit(v, CPSShim[n]);
        }
        return id;
    }

    public void AddSelList(List<int> listSelCPS, int id)
    {
        // Keeps each id in the list once.
        if (!listSelCPS.Contains(id)) listSelCPS.Add(id);
    }

    public void DeleteOneCPSplice(int id)
    {
        // Entry i is removed from every parallel list so the entries stay aligned; the drawn parts
        // are not touched here, and maxCPSID and NCPSplicesL stay as they are.
        int i = CPSID.IndexOf(id);
        CPSID.RemoveAt(i);
        CPSMatBolt.RemoveAt(i);
        CPSMatPL.RemoveAt(i);
        CPSSide.RemoveAt(i);
        CPSdb.RemoveAt(i);
        CPSgf.RemoveAt(i);
        CPSpf.RemoveAt(i);
        CPSrf.RemoveAt(i);
        CPSgb.RemoveAt(i);
        CPSpb.RemoveAt(i);
        CPSrb.RemoveAt(i);
        CPScb.RemoveAt(i);
        CPSwf.RemoveAt(i);
        CPSLf.RemoveAt(i);
        CPStf.RemoveAt(i);
        CPSwb.RemoveAt(i);
        CPSLb.RemoveAt(i);
        CPStb.RemoveAt(i);
        CPSe0.RemoveAt(i);
        CPSShim.RemoveAt(i);
        CPSBeam1.RemoveAt(i);
        CPSBeam2.RemoveAt(i);
        CPSEnd.RemoveAt(i);
        NCPSplices--;
    }
}
