/*
 * Builds and manages bolted connections between two structural members, kept as records in
 * parallel BMC lists on this partial class. AddBMCHoleBolt lays out bolt rows. For each bolt it
 * adds a hole on the plate, projects that hole's midpoint onto the second member to add a matching
 * hole there, and spans both holes with a bolt whose ends GetBoltfrom2Holes picks. CkBCInter and
 * GetOffset derive end, flange, direction and offset values from the member joints and rotation
 * angles held by the View component, and every method fetches its components from the "Main
 * Camera" object on each call. DeleteOneBMC and CopyOneBMC remove or append one record across
 * every BMC list in step, and ReadInfoSelBMC fills the input panel from the connection that owns a
 * selected plate or bolt.
 */
using System;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using System.Runtime.CompilerServices;

public partial class BoltMC : MonoBehaviour
{
    /// <summary>
    /// Places bolts in rows, two per row at x = +g/2 and -g/2: an upper row at dm/2+Su when
    /// Su&gt;0, a lower row at -dm/2-SL when SL&gt;0, then ni rows starting at dm/2-Si and stepping
    /// down by p. With dm=400, Su=SL=50, Si=60, p=80 and ni=3, rows fall at z=250, -250, 140, 60
    /// and -20, giving ten bolts.
    /// </summary>
    public void AddBMCHoleBolt(int mid2, int matBolt1, float db,float g  ,float p, float Su, float Si, int ni,
           float SL,   int flange0, float dm,int idMiscP, string str1, bool blDraw)
    {
        View ss = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools aTs = GameObject.Find("Main Camera").GetComponent<AddTools>();
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();

        Vector3 pt1, pt2, ptb1, ptb2, pt00, pt01, pt02;
        float hz, hx;
        // Holes are 2 units wider than the bolt, so db=20 gives a hole type of 22, shared by every
        // hole added in this call.
        float db1 = db + 2;
        int ihType = aTs.AddHoleType(db1, 0f);
        int index = 0;

        if (Su > 0 )
        {
            // The first hole of each pair is placed with the negated plate id -idMiscP and face 0,
            // using the g/z layout coordinates directly.
            aTs.AddHole0(ihType, -idMiscP, 0, g/2, dm/2+Su , 0f, str1, blDraw);
            // Reads back the hole whose id equals maxHoleID, which this code treats as the one
            // AddHole0 just created; each lookup must come straight after its AddHole0 call or the
            // endpoints of another hole would be used.
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt00 = ss.HoleP1[index];
            pt02 = ss.HoleP2[index];
            // The plate hole's midpoint is projected onto flange flange0 of member mid2, and the
            // hz, hx result positions the matching hole on that member.
            cm.HoleProjectOnMember((pt00 + pt02) / 2, mid2, flange0, out hz, out hx);
            aTs.AddHole0(ihType, mid2, flange0, hz, hx, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt1 = ss.HoleP1[index];
            pt2 = ss.HoleP2[index];

            ptb1 = Vector3.zero;
            ptb2 = Vector3.zero;
            // The bolt runs between the farthest-apart ends of the two holes, so its length covers
            // both of them.
            GetBoltfrom2Holes(pt1, pt2, pt00, pt02, out ptb1, out ptb2);

            aTs.AddStructBolt0(matBolt1, ptb1.x, ptb1.y, ptb1.z, ptb2.x, ptb2.y, ptb2.z, db, 34, str1, blDraw);

            // Same steps for the second bolt of the row, at x = -g/2.
            aTs.AddHole0(ihType, -idMiscP, 0, -g/2, dm / 2 + Su, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt00 = ss.HoleP1[index];
            pt02 = ss.HoleP2[index];
            cm.HoleProjectOnMember((pt00 + pt02) / 2, mid2, flange0, out hz, out hx);
            aTs.AddHole0(ihType, mid2, flange0, hz, hx, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt1 = ss.HoleP1[index];
            pt2 = ss.HoleP2[index];

            GetBoltfrom2Holes(pt1, pt2, pt00, pt02, out ptb1, out ptb2);
            aTs.AddStructBolt0(matBolt1, ptb1.x, ptb1.y, ptb1.z, ptb2.x, ptb2.y, ptb2.z, db, 34, str1, blDraw);
        }
        if (SL >0)
        {
            // Lower row, mirrored below -dm/2 by SL, with the same hole, projection and bolt
            // sequence.
            aTs.AddHole0(ihType, -idMiscP, 0, g / 2, -dm / 2 - SL, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt00 = ss.HoleP1[index];
            pt02 = ss.HoleP2[index];
            cm.HoleProjectOnMember((pt00 + pt02) / 2, mid2, flange0, out hz, out hx);
            aTs.AddHole0(ihType, mid2, flange0, hz, hx, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt1 = ss.HoleP1[index];
            pt2 = ss.HoleP2[index];

            ptb1 = Vector3.zero;
            ptb2 = Vector3.zero;
            GetBoltfrom2Holes(pt1, pt2, pt00, pt02, out ptb1, out ptb2);

            aTs.AddStructBolt0(matBolt1, ptb1.x, ptb1.y, ptb1.z, ptb2.x, ptb2.y, ptb2.z, db, 34, str1, blDraw);

            aTs.AddHole0(ihType, -idMiscP, 0, -g/ 2, -dm / 2 - SL, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt00 = ss.HoleP1[index];
            pt02 = ss.HoleP2[index];
            cm.HoleProjectOnMember((pt00 + pt02) / 2, mid2, flange0, out hz, out hx);
            aTs.AddHole0(ihType, mid2, flange0, hz, hx, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt1 = ss.HoleP1[index];
            pt2 = ss.HoleP2[index];

            GetBoltfrom2Holes(pt1, pt2, pt00, pt02, out ptb1, out ptb2);
            aTs.AddStructBolt0(matBolt1, ptb1.x, ptb1.y, ptb1.z, ptb2.x, ptb2.y, ptb2.z, db, 34, str1, blDraw);
        }

        // Inner rows start Si below dm/2 and move down by p after each pair; an ni of zero or less
        // adds no inner rows.
        float z = dm/2 - Si;
        for (int i = 0; i < ni; i++)
        {
            aTs.AddHole0(ihType, -idMiscP, 0, g / 2, z, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt00 = ss.HoleP1[index];
            pt02 = ss.HoleP2[index];
            cm.HoleProjectOnMember((pt00 + pt02) / 2, mid2, flange0, out hz, out hx);
            aTs.AddHole0(ihType, mid2, flange0, hz, hx, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt1 = ss.HoleP1[index];
            pt2 = ss.HoleP2[index];

            ptb1 = Vector3.zero;
            ptb2 = Vector3.zero;
            GetBoltfrom2Holes(pt1, pt2, pt00, pt02, out ptb1, out ptb2);

            aTs.AddStructBolt0(matBolt1, ptb1.x, ptb1.y, ptb1.z, ptb2.x, ptb2.y, ptb2.z, db, 34, str1, blDraw);

            aTs.AddHole0(ihType, -idMiscP, 0, -g /2, z, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt00 = ss.HoleP1[index];
            pt02 = ss.HoleP2[index];
            cm.HoleProjectOnMember((pt00 + pt02) / 2, mid2, flange0, out hz, out hx);
            aTs.AddHole0(ihType, mid2, flange0, hz, hx, 0f, str1, blDraw);
            index = ss.HoleID.IndexOf(ss.maxHoleID);
            pt1 = ss.HoleP1[index];
            pt2 = ss.HoleP2[index];

            GetBoltfrom2Holes(pt1, pt2, pt00, pt02, out ptb1, out ptb2);
            aTs.AddStructBolt0(matBolt1, ptb1.x, ptb1.y, ptb1.z, ptb2.x, ptb2.y, ptb2.z, db, 34, str1, blDraw);
            z = z - p;
        }

        cm = null;
        aTs = null;
        ss = null;
    }

    /// <summary>
    /// Adds stiffener plates to member mid: k1 = 1 adds only the plate at -st, k1 = 2 only the one
    /// at +st, k1 = 0 both, and any other value adds none. Sizes sw1, sw2, sw3 and offset st come
    /// from Stiffener.GetStiffSize, and thickness comes from t1.
    /// </summary>
    public void AddStiffeners0(int mid ,int mat1, int mweld1, float t1, float L1, float w1, float w2, int k1, string str0, bool blDraw)
    {
        AddTools aTs = GameObject.Find("Main Camera").GetComponent<AddTools>();

        float sw1, sw2, sw3, st;
        Stiffener st1 = GameObject.Find("Main Camera").GetComponent<Stiffener>();
        st1.GetStiffSize(mid, out sw1, out sw2, out sw3, out st);
        int ihType = aTs.AddMiscPLType(mat1, sw1, sw2, t1);

        View ss = GameObject.Find("Main Camera").GetComponent<View>();
        // The member's angle from MAngle goes to both plates; an unknown mid makes IndexOf return
        // -1 and the list access throw.
        int index = ss.MemID.IndexOf(mid);
        float angle =  ss.MAngle[index];
        if (k1 == 0 || k1 == 1)
        {
            // The two calls put the 2, sw3, sw3 argument groups in different slots, so a change to
            // one side's arguments does not carry over to the other.
            aTs.AddMiscPlate0(ihType, mid,1,L1,-st, 0,angle,70,0,0,0, 0,0f, 0f, 0, 0f, 0f,2,sw3,sw3,2,sw3,sw3,0,0, 
                str0, blDraw);
        }
        if (k1 == 0 || k1 == 2)
        {
            aTs.AddMiscPlate0(ihType, mid, 1, L1, st, 0, angle, 70, 0, 0, 0, 2, sw3, sw3, 2, sw3, sw3, 0, 0f, 0f, 0, 0f, 0f, 0, 0, str0, blDraw);
        }

        aTs = null;
    }

    /// <summary>
    /// Of the four pairings of one end from each hole, keeps the pair that is farthest apart; ties
    /// keep the earlier pairing because each test uses a strict &gt;. With ends along one axis at 0
    /// and 10 for the first hole and 10 and 30 for the second, the distances are 10, 30, 0 and 20,
    /// so pt11 and pt22 (0 to 30) are returned.
    /// </summary>
    public void GetBoltfrom2Holes(Vector3 pt11, Vector3 pt12, Vector3 pt21, Vector3 pt22, out Vector3 pt01, out Vector3 pt02)
    {
        float mx = Vector3.Distance(pt11, pt21);
        pt01 = pt11;
        pt02 = pt21;

        if (Vector3.Distance(pt11, pt22) > mx)
        {
            pt01 = pt11;
            pt02 = pt22;
            mx = Vector3.Distance(pt11, pt22);
        }
        if (Vector3.Distance(pt12, pt21) > mx)
        {
            pt01 = pt12;
            pt02 = pt21;
            mx = Vector3.Distance(pt12, pt21);
        }
        if (Vector3.Distance(pt12, pt22) > mx)
        {
            pt01 = pt12;
            pt02 = pt22;
            mx = Vector3.Distance(pt12, pt22);
        }
    }

    /// <summary>
    /// Returns a y offset built from member mid2's eccentricity Eccy, section depth d0 and
    /// thickness te. The sign of the eccentricity depends on whether mid2's rotated y direction
    /// points along or against mid1, read from end end0. With Eccy=10, depth 300 and te=20, it
    /// gives -180 when they agree and -160 when they oppose.
    /// </summary>
    public float GetOffset(int mid1, int mid2, int end0, float te)
    {
        View ss = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject ds = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        float vy1 = 0f;
        int index1 = ss.MemID.IndexOf(mid1);
        int index2 = ss.MemID.IndexOf(mid2);

        // MSection holds 1-based section numbers, hence the -1 when indexing ds here and SType
        // elsewhere.
        float Bey0 = ss.Eccy[index2], d0 = ss.ds[ss.MSection[index2] - 1].Value;
        float ang1X3 = ss.MAngx[index2], ang1Y3 = ss.MAngy[index2], ang1Z3 = ss.MAngz[index2];
        Vector3 pt03, pt13 = new Vector3(ss.MX0[index2], ss.MY0[index2], ss.MZ0[index2]);
        // vd2 is the unit vector from mid2's origin to the point RotatePoint2 returns for a
        // 1000-unit y offset under mid2's three angles.
        ds.RotatePoint2(pt13.x, pt13.y, pt13.z, 0, 1000, 0, ang1X3, ang1Y3, ang1Z3, out pt03.x, out pt03.y, out pt03.z);

        Vector3 vd2 = (pt03 - pt13).normalized;

        Vector3 pt0, pt1;
        int k0, k1;
        // end0 == 1 reads mid1 from its left joint toward its right; any other value reverses the
        // direction.
        if (end0 == 1)
        {
            k0 = ss.JtID.IndexOf(ss.LJoint[index1]);
            k1 = ss.JtID.IndexOf(ss.RJoint[index1]);
        }
        else
        {
            k0 = ss.JtID.IndexOf(ss.RJoint[index1]);
            k1 = ss.JtID.IndexOf(ss.LJoint[index1]);
        }
        pt0 = new Vector3(ss.JX[k0], ss.JY[k0], ss.JZ[k0]);
        pt1 = new Vector3(ss.JX[k1], ss.JY[k1], ss.JZ[k1]);
        Vector3 vd3 = (pt1 - pt0).normalized;

        // A dot product of exactly 0 falls to the else branch.
        if (Vector3.Dot(vd2, vd3) > 0)
            vy1 = -Bey0 - d0 / 2 - te;
        else
            vy1 = Bey0 - d0 / 2 - te;

        ss = null;
        return vy1;
    }

    /// <summary>
    /// Decides whether mid1 and mid2 form a usable pair. When they do, it reports the end End0 of
    /// mid1 found by FindEnd0, mid1's length Li1, the distance Lb, the flange and two direction
    /// signs. Every false return leaves both directions at 1, flange0 at 0 and Lb at 0.
    /// </summary>
    public bool CkBCInter(int mid1, int mid2, out int End0, out float Lb, out float Li1, out int flange0,out int iDirecty,out int iDirectx)
    {
        View ss = GameObject.Find("Main Camera").GetComponent<View>();
        int directy = 1;
        int directx = 1;

        int End01 = 0;
        float czfB= 0;
        bool ck1 = false;

        int index1 = ss.MemID.IndexOf(mid1);
        int index2 = ss.MemID.IndexOf(mid2);


        // Rejects locked members (index within the first NLockMembers) and any section type other
        // than "W". Because || short-circuits, a missing id (IndexOf -1) is caught by the first
        // test whenever NLockMembers is not negative, before MSection is indexed.
        if (index1 + 1 <= ss.NLockMembers || index2 + 1 <= ss.NLockMembers || ss.SType[ss.MSection[index1] - 1] != "W" || ss.SType[ss.MSection[index2] - 1] != "W")
        {
            ss = null;

            iDirecty = directy;
            iDirectx = directx;
            flange0 = 0;
            Lb = czfB;
            End0 = End01;
            Li1 = 0;
            return ck1;
        }

        Vector3 pt0=Vector3.zero, pt1 = Vector3.zero, pt20 = Vector3.zero, pt21 = Vector3.zero, ptc = Vector3.zero; 
        int k0;

        k0 = ss.JtID.IndexOf(ss.LJoint[index1]);
        pt0 = new Vector3(ss.JX[k0], ss.JY[k0], ss.JZ[k0]);
        k0 = ss.JtID.IndexOf(ss.RJoint[index1]);
        pt1 = new Vector3(ss.JX[k0], ss.JY[k0], ss.JZ[k0]);
        k0 = ss.JtID.IndexOf(ss.LJoint[index2]);
        pt20 = new Vector3(ss.JX[k0], ss.JY[k0], ss.JZ[k0]);
        k0 = ss.JtID.IndexOf(ss.RJoint[index2]);
        pt21 = new Vector3(ss.JX[k0], ss.JY[k0], ss.JZ[k0]);

        // Li1 is set before FindEnd0 runs, so it still holds mid1's length when that call fails.
        Li1 = Vector3.Distance(pt0, pt1);

        // FindEnd0 supplies the end number and the vector ptc used in the two perpendicularity
        // tests below.
        ck1 = GameObject.Find("Main Camera").GetComponent<ModifyObject>().FindEnd0(mid1, mid2,out End01,out ptc);
        if (!ck1)
        {
            ss = null;
            iDirecty = directy;
            iDirectx = directx;
            flange0 = 0;
            Lb = czfB;
            End0 = End01;
            return ck1;
        }

        float ang1X3 = ss.MAngx[index1], ang1Y3 = ss.MAngy[index1], ang1Z3 = ss.MAngz[index1];

        DrawObject ds = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Vector3 pt03, pt13= new Vector3(ss.MX0[index1], ss.MY0[index1], ss.MZ0[index1]);
        ds.RotatePoint2(pt13.x, pt13.y, pt13.z,0,1000,0, ang1X3, ang1Y3, ang1Z3, out pt03.x, out pt03.y, out pt03.z);
        Vector3 vy20 = (pt03 - pt13).normalized;

        ds.RotatePoint2(pt13.x, pt13.y, pt13.z, 1000, 0, 0, ang1X3, ang1Y3, ang1Z3, out pt03.x, out pt03.y, out pt03.z);
        Vector3 vx20 = (pt03 - pt13).normalized;

        // Each member's rotated y direction must be nearly perpendicular to ptc: an absolute
        // cosine above 0.1, which is an angle under about 84.3 degrees, rejects the pair.
        if (Mathf.Abs(Vector3.Dot(ptc.normalized, vy20.normalized)) > 0.1f)
        {
            //member not close enough
            ss = null;
            ck1 = false;
            iDirecty = directy;
            iDirectx = directx;
            flange0 = 0;
            Lb = czfB;
            End0 = End01;
            return ck1;
        }

        float ang2X3 = ss.MAngx[index2], ang2Y3 = ss.MAngy[index2], ang2Z3 = ss.MAngz[index2];

        Vector3 pt23, pt22 = new Vector3(ss.MX0[index2], ss.MY0[index2], ss.MZ0[index2]);
        ds.RotatePoint2(pt22.x, pt22.y, pt22.z, 0, 1000, 0, ang2X3, ang2Y3, ang2Z3, out pt23.x, out pt23.y, out pt23.z);

        Vector3 vy21 = (pt23 - pt22).normalized;

        ds.RotatePoint2(pt22.x, pt22.y, pt22.z, 1000, 0, 0, ang2X3, ang2Y3, ang2Z3, out pt23.x, out pt23.y, out pt23.z);
        Vector3 vx21 = (pt23 - pt22).normalized;
        if (Mathf.Abs(Vector3.Dot(ptc.normalized, vy21.normalized)) > 0.1f)
        {
            //member not close enough
            ss = null;
            ck1 = false;
            iDirecty = directy;
            iDirectx = directx;
            flange0 = 0;
            Lb = czfB;
            End0 = End01;
            return ck1;
        }

        // Lb runs from mid1's chosen joint to mid2's left joint.
        if (End01 == 1)
            czfB = Vector3.Distance(pt0, pt20);
        else
            czfB = Vector3.Distance(pt1, pt20);

        flange0 = 0;
        Vector3 pt;
        if (End01 == 1)
            pt = pt1 - pt0;
        else
            pt = pt0 - pt1;
        // flange0 becomes 2 when mid2's y direction opposes the run of mid1 away from its chosen
        // end, and stays 0 otherwise.
        if (Vector3.Dot(vy21.normalized, pt.normalized) < 0f)
            flange0 = 2;
 
        directy = 1;
        // directy flips only when the dot product compares equal to -1, that is, when mid1's y
        // direction is exactly opposite to mid2's left-to-right axis in float terms; nearly
        // opposite values keep 1.
        if (Vector3.Dot(vy20.normalized, (pt21-pt20).normalized) == -1)
            directy = -1;

        directx = 1;
        // Same exact -1 test, applied to the two members' rotated x directions.
        if (Vector3.Dot(vx20.normalized, vx21.normalized) == -1)
            directx = -1;
        iDirecty = directy;
        iDirectx = directx;
        Lb = czfB;
        End0 = End01;

        ss = null;
        ds = null;
        return ck1;
    }

    /// <summary>
    /// Returns the angle from a to b in the range 0 up to 360, signed by which side of n their
    /// cross product points. For opposite vectors the cross product is zero and Mathf.Sign(0) is 1,
    /// so the result is 180. For a=(1,0,0), b=(0,1,0) and n=(0,0,1) the result is 90.
    /// </summary>
    public float Angle360(Vector3 a, Vector3 b, Vector3 n)
    {
        float angle = Vector3.Angle(a, b);
        float sign = Mathf.Sign(Vector3.Dot(n, Vector3.Cross(a, b)));
        return (angle * sign + 360) % 360;                              // -90 => 270
    }

    /// <summary>
    /// Removes record id from every BMC list at the same index so the parallel lists stay aligned;
    /// any list added to the record needs a RemoveAt here and an Add in CopyOneBMC. An unknown id
    /// gives IndexOf -1, and the first RemoveAt throws before anything changes.
    /// </summary>
    public void DeleteOneBMC(int id)
    {
        int index = BMCID.IndexOf(id);

        BMCID.RemoveAt(index);
        BMCMatBolt.RemoveAt(index);
        BMCMatPL.RemoveAt(index);
        BMCMatWeld.RemoveAt(index);
        BMCdb.RemoveAt(index);
        BMCg.RemoveAt(index);
        BMCp.RemoveAt(index);
        BMCSu.RemoveAt(index);
        BMCSi.RemoveAt(index);
        BMCni.RemoveAt(index);
        BMCSL.RemoveAt(index);
        BMCXe.RemoveAt(index);
        BMCZe.RemoveAt(index);
        BMCte.RemoveAt(index);
        BMCw1.RemoveAt(index);
        BMCw2.RemoveAt(index);
        BMCts.RemoveAt(index);
        BMCw3.RemoveAt(index);
        BMCw4.RemoveAt(index);
        BMCtd.RemoveAt(index);
        BMCBeam.RemoveAt(index);
        BMCColumn.RemoveAt(index);
        BMCEnd.RemoveAt(index);
        BMCSPL.RemoveAt(index);
        BMCDPL.RemoveAt(index);
        NBMCs--;


        // After the record is gone, explodes each GSESTAB group whose tab is tied to this
        // connection through type 1 and number id.
        SESTab es1 = GameObject.Find("Main Camera").GetComponent<SESTab>();
        if (es1.NSESTabs > 0)
        {
            for (int i = 0; i < es1.NSESTabs; i++)
            {
                if (es1.SESTabMCType[i] == 1 && es1.SESTabMCNum[i] == id)
                {
                    GameObject.Find("Main Camera").GetComponent<EditTool>().ExplodeGroup("GSESTAB", es1.SESTID[i]);
                }
            }
        }

        es1 = null;
    }

    /// <summary>
    /// Fills the panel from the current selection through ReadInfoSelBMC.
    /// </summary>
    public void ReadInfoBMC0()//point to a BMC
    {
        int id=ReadInfoSelBMC();
    }
    /// <summary>
    /// Finds the connection owning a selected item and returns its id, or 0 when none matches.
    /// Selected plates are tried first, and selected bolts only if no plate matched. An item
    /// qualifies when it is on, not locked, and its group name contains "GBMC"; the id is the text
    /// after the first '-', so "GBMC-12" yields 12.
    /// </summary>
    public int ReadInfoSelBMC()
    {
        View ss0 = GameObject.Find("Main Camera").GetComponent<View>();

        string str0 = "";
        int mid = 0;
        int index;

        if(ss0.SelMP.Count>0)
        {
            for (int i = 0; i < ss0.SelMP.Count; i++)
            {
                index = ss0.MPID.IndexOf(ss0.SelMP[i]);
                if (ss0.MiscPLOn[index] && ss0.GMP[index].Contains("GBMC") && index + 1 > ss0.NLockMiscPlates)
                {
                    str0 = ss0.GMP[index];
                    mid = int.Parse (str0.Split('-')[1].Trim());
                    break;
                }
            }
        }
        if(ss0.SelSB.Count>0 && mid==0)
        {
            for (int i = 0; i < ss0.SelSB.Count; i++)
            {
                index = ss0.SBID.IndexOf(ss0.SelSB[i]);
                if (ss0.SBOn[index] && ss0.GSBolt[index].Contains("GBMC") && index + 1 > ss0.NLockSBolts)
                {
                    str0 = ss0.GSBolt[index];
                    mid = int.Parse(str0.Split('-')[1].Trim());
                    break;
                }
            }
        }

        if (mid > 0)
        {
            index = BMCID.IndexOf(mid);
            // Materials are stored 1-based, while dropdown values are 0-based.
            listMatBolt.value = BMCMatBolt[index] - 1;
            listMatPL.value = BMCMatPL[index] - 1;
            listMatWeld.value = BMCMatWeld[index] - 1;
            // Any positive SPL or DPL value shows its box as checked.
            if (BMCSPL[index] > 0)
                ckSPL.isOn = true;
            else
                ckSPL.isOn = false;
            if (BMCDPL[index] > 0)
                ckDPL.isOn = true;
            else
                ckDPL.isOn = false;

            // With isUnit set, the stored value is shown unchanged; otherwise it is divided by
            // 25.4 and rounded to three decimals, so 20 shows as 0.787.
            if (ss0.isUnit)
                str0 = BMCdb[index].ToString();
            else
                str0 = (Mathf.Round(BMCdb[index] / 25.4f * 1000) / 1000).ToString();
            indb.text = str0;
            if (ss0.isUnit)
                str0 = BMCg[index].ToString();
            else
                str0 = (Mathf.Round(BMCg[index] / 25.4f * 1000) / 1000).ToString();
            ing.text = str0;
            if (ss0.isUnit)
                str0 = BMCp[index].ToString();
            else
                str0 = (Mathf.Round(BMCp[index] / 25.4f * 1000) / 1000).ToString();
            inp.text = str0;
            if (ss0.isUnit)
                str0 = BMCSu[index].ToString();
            else
                str0 = (Mathf.Round(BMCSu[index] / 25.4f * 1000) / 1000).ToString();
            inSu.text = str0;
            if (ss0.isUnit)
                str0 = BMCSi[index].ToString();
            else
                str0 = (Mathf.Round(BMCSi[index] / 25.4f * 1000) / 1000).ToString();
            inSi.text = str0;
            // The row count is shown without conversion.
            str0 = BMCni[index].ToString();
            inni.text = str0;
            if (ss0.isUnit)
                str0 = BMCSL[index].ToString();
            else
                str0 = (Mathf.Round(BMCSL[index] / 25.4f * 1000) / 1000).ToString();
            inSL.text = str0;
            if (ss0.isUnit)
                str0 = BMCXe[index].ToString();
            else
                str0 = (Mathf.Round(BMCXe[index] / 25.4f * 1000) / 1000).ToString();
            inXe.text = str0;
            if (ss0.isUnit)
                str0 = BMCZe[index].ToString();
            else
                str0 = (Mathf.Round(BMCZe[index] / 25.4f * 1000) / 1000).ToString();
            inZe.text = str0;
            if (ss0.isUnit)
                str0 = BMCte[index].ToString();
            else
                str0 = (Mathf.Round(BMCte[index] / 25.4f * 1000) / 1000).ToString();
            inte.text = str0;
            if (ss0.isUnit)
                str0 = BMCw1[index].ToString();
            else
                str0 = (Mathf.Round(BMCw1[index] / 25.4f * 1000) / 1000).ToString();
            inW1.text = str0;
            if (ss0.isUnit)
                str0 = BMCw2[index].ToString();
            else
                str0 = (Mathf.Round(BMCw2[index] / 25.4f * 1000) / 1000).ToString();
            inW2.text = str0;
            if (ss0.isUnit)
                str0 = BMCts[index].ToString();
            else
                str0 = (Mathf.Round(BMCts[index] / 25.4f * 1000) / 1000).ToString();
            ints.text = str0;
            if (ss0.isUnit)
                str0 = BMCw3[index].ToString();
            else
                str0 = (Mathf.Round(BMCw3[index] / 25.4f * 1000) / 1000).ToString();
            inW3.text = str0;
            if (ss0.isUnit)
                str0 = BMCw4[index].ToString();
            else
                str0 = (Mathf.Round(BMCw4[index] / 25.4f * 1000) / 1000).ToString();
            inW4.text = str0;
            if (ss0.isUnit)
                str0 = BMCtd[index].ToString();
            else
                str0 = (Mathf.Round(BMCtd[index] / 25.4f * 1000) / 1000).ToString();
            intd.text = str0;
        }
        ss0 = null;

        return mid;
    }
 
    /// <summary>
    /// Appends a copy of record id under the new id maxBMCID+1 and raises both NBMCs and NBMCsL by
    /// one. Each Add goes to the end of its list, so index never shifts and every list copies the
    /// same record.
    /// </summary>
    public void CopyOneBMC(int id)
    {
        int index = BMCID.IndexOf(id);
        BMCMatBolt.Add(BMCMatBolt[index]);
        BMCMatPL.Add(BMCMatPL[index]);
        BMCMatWeld.Add(BMCMatWeld[index]);
        BMCdb.Add(BMCdb[index]);
        BMCg.Add(BMCg[index]);
        BMCp.Add(BMCp[index]);
        BMCSu.Add(BMCSu[index]);
        BMCni.Add(BMCni[index]);
        BMCSi.Add(BMCSi[index]);
        BMCSL.Add(BMCSL[index]);
        BMCXe.Add(BMCXe[index]);
        BMCZe.Add(BMCZe[index]);
        BMCte.Add(BMCte[index]);
        BMCw1.Add(BMCw1[index]);
        BMCw2.Add(BMCw2[index]);
        BMCts.Add(BMCts[index]);
        BMCw3.Add(BMCw3[index]);
        BMCw4.Add(BMCw4[index]);
        BMCtd.Add(BMCtd[index]);
        BMCBeam.Add(BMCBeam[index]);
        BMCColumn.Add(BMCColumn[index]);
        BMCEnd.Add(BMCEnd[index]);
        BMCSPL.Add(BMCSPL[index]);
        BMCDPL.Add(BMCDPL[index]);
        // The id is added after the values, yet the new record stays aligned because every list
        // grows by exactly one.
        maxBMCID++;
        BMCID.Add(maxBMCID);

        NBMCs++;
        NBMCsL++;
    }

    /// <summary>
    /// Writes strReport0 through Commons.HTMLReport, then shows the user a message naming the
    /// report file.
    /// </summary>
    public void BMCReport()
    {
        GameObject.Find("Main Camera").GetComponent<Commons>().HTMLReport(strReport0);
        GameObject.Find("Main Camera").GetComponent<View>().message0.text = "review report file (Structur3D_Data_Report.html) in project folder ";
    }
}
