/*
 * Checks whether a brace can be joined by one gusset to a column and to a beam or misc plate at a
 * shared joint, and computes that gusset's geometry. Member indices are looked up in the View
 * component's parallel arrays, and invalid cases are rejected with a message in txtMessage and a
 * false return. For valid cases the method finds the connected brace end and the connection plane,
 * builds local axes for each member, and picks a face and sign for each member. It then intersects
 * the brace edge lines with offset column and beam face lines to fill the 17-point pti array. Bolt
 * or weld lengths, clearances, stiffener data and positions along the members come from those
 * points. Every out value gets a default first, so callers see those defaults on any early return.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal : MonoBehaviour
{
    public bool CkBCBInter(int mid0, int mid1, int mid2, int endPL1, int endPL2, int cplate1, int fullL1, int fullL2, int bolt1, float tp, float g0, float p0, float e0, int n0, float te1,
        float te2, float p1, int n1, float p2, int n2, int claw3, int clawSection3, float g3, float p3, int n33,
        out Vector3 v0, out int end0, out float a, out string strNormal0, out float eb, out float off0, out Vector3[] pti, out int sx0, out int sy0, out int sz0,
        out string strNormal1, out int sx1, out int sy1, out float e11, out float Loc1, out int end2, out string strNormal2, out int sy2, out float e12, out float x02, out float Loc2, out float Locs,
        out float Lx, out float Lz, out float x0, out float z0, out float Loc0,
        out float Lxc, out float Lzc, out int stm1, out int whit, out Vector3 vxb, out Vector3 vyb, out Vector3 vzb)
    {
        // All three helper components come from the object named "Main Camera". View supplies the
        // model arrays, Commons the line, plane and hole-projection helpers, and DrawObject the
        // rotation of local axis points.
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        Commons c = GameObject.Find("Main Camera").GetComponent<Commons>();
        DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        // IndexOf returns zero-based positions into the member arrays, and every later array
        // access uses these i, j and k indices.
        int i = v.MemID.IndexOf(mid0);
        int j = v.MemID.IndexOf(mid1);
        int k;
        // The sign of mid2 selects the second support: a positive value is a member ID, and a
        // negative value is the negated ID of a misc plate, looked up in MPID.
        if (mid2 > 0)
        {
            k = v.MemID.IndexOf(mid2);
        }
        else
        {
            k = v.MPID.IndexOf(-mid2);
        }

        // C# requires every out parameter to be assigned before any return, so defaults are set
        // here ahead of the first validation exit.
        strNormal0 = "Z"; strNormal1 = "Z"; strNormal2 = "Z";
        // sx2 is local, unlike the other sign flags. It only feeds the beam face offsets inside
        // this method.
        int sx2 = 1; sy2 = 1; sx1 = 1; sy1 = 1; sx0 = 1; sy0 = 1; sz0 = 1;
        off0 = 0f;
        eb = 0f;
        Lx = 0f;
        Lz = 0f;
        x0 = 0f;
        z0 = 0f;
        x02 = 0f;
        Loc0 = 0f;
        Loc1 = 0f;
        Loc2 = 0f;
        Locs = 0f;
        pti = new Vector3[17];
        end0 = 1;
        end2 = 1;
        a = 45.0f;
        v0 = Vector3.zero;
        e11 = 0; e12 = 0;
        // tb and tc keep the end-plate thicknesses only when endPL1 or endPL2 is below 1. They are
        // used at pti[9] and pti[10] to lengthen the weld-only reach.
        float tb = 0;
        if (endPL1 < 1) tb = te1;
        float tc = 0f;
        if (endPL2 < 1) tc = te2;

        vxb.x = 0; vxb.y = 0; vxb.z = 0;
        vyb.x = 0; vyb.y = 0; vyb.z = 0;
        vzb.x = 0; vzb.y = 0; vzb.z = 0;

        Lxc = 0;
        Lzc = 0;
        stm1 = 0;
        whit = 0;
        bool ok = false;

        // Locked items occupy the first NLockMembers member slots and the first NLockMiscPlates
        // misc-plate slots. Adding 1 to the zero-based index turns it into a count that can be
        // compared with those limits.
        if ((i + 1 <= v.NLockMembers || j + 1 <= v.NLockMembers) || (mid2 > 0 && (k + 1 <= v.NLockMembers)) ||
            (mid2 < 0 && (k + 1 <= v.NLockMiscPlates)))
        {
            txtMessage.text = " locked members are not applicable";

            // The local references are cleared before each early return. The out values keep the
            // defaults assigned above.
            c = null;
            d = null;
            v = null;
            return ok;
        }

        // Section numbers are 1-based, so MSection minus 1 indexes SType and the ds, bs and ws
        // dimension arrays throughout.
        if (v.SType[v.MSection[j] - 1] != "W" && v.SType[v.MSection[j] - 1] != "C")
        {
            txtMessage.text = "Column must be W or C section..";
            c = null;
            d = null;
            v = null;
            return ok;
        }
        if (mid2 > 0 && v.SType[v.MSection[k] - 1] != "W" && v.SType[v.MSection[k] - 1] != "C")
        {
            txtMessage.text = "Beam must be W or C section..";
            c = null;
            d = null;
            v = null;
            return ok;
        }

        Vector3 vxc = Vector3.zero, vyc = Vector3.zero, vzc = Vector3.zero;
        Vector3 vxe = Vector3.zero, vye = Vector3.zero, vze = Vector3.zero;

        //joint ids
        Vector3 s0, e0v, s1, e1v, s2, e2v;
        int jt;
        s0 = Vector3.zero; e0v = Vector3.zero; s1 = Vector3.zero; e1v = Vector3.zero; s2 = Vector3.zero; e2v = Vector3.zero;
        // Joint IDs in LJoint and RJoint are mapped through JtID to coordinates. s0/e0v are the
        // brace ends, s1/e1v the column ends and s2/e2v the beam ends.
        jt = v.JtID.IndexOf(v.LJoint[i]);
        s0 = new Vector3(v.JX[jt], v.JY[jt], v.JZ[jt]);
        jt = v.JtID.IndexOf(v.RJoint[i]);
        e0v = new Vector3(v.JX[jt], v.JY[jt], v.JZ[jt]);
        jt = v.JtID.IndexOf(v.LJoint[j]);
        s1 = new Vector3(v.JX[jt], v.JY[jt], v.JZ[jt]);
        jt = v.JtID.IndexOf(v.RJoint[j]);
        e1v = new Vector3(v.JX[jt], v.JY[jt], v.JZ[jt]);
        if (mid2 > 0)
        {
            jt = v.JtID.IndexOf(v.LJoint[k]);
            s2 = new Vector3(v.JX[jt], v.JY[jt], v.JZ[jt]);
            jt = v.JtID.IndexOf(v.RJoint[k]);
            e2v = new Vector3(v.JX[jt], v.JY[jt], v.JZ[jt]);
        }

        // FindEnd0 reports which brace end (1 or 2) meets the column and fills v0. Every
        // orientation test below compares member axes against v0 as the normal of the connection
        // plane.
        ok = GameObject.Find("Main Camera").GetComponent<ModifyObject>().FindEnd0(mid0, mid1, out end0, out v0);
        if (ok == false)
        {
            txtMessage.text = "no intersection between column and bracing";
            c = null;
            d = null;
            v = null;
            return ok;
        }

        Vector3 nPlane = Vector3.zero;
        float mpThick = 0;
        int wp1, wp2, hasWp1, hasWp2;
        hasWp1 = 0; hasWp2 = 0;
        if (mid2 > 0)
        { //if with beam
            // The beam must share the brace end that meets the column, within 0.1 units. end2
            // records which beam end that is.
            if (end0 == 1)
            {
                if (Vector3.Distance(s0, s2) < 0.1f)
                {
                    end2 = 1;
                    // nPlane is the normal of the brace–beam plane, taken as a cross product from
                    // the shared point. For example, a brace along +X and a beam along +Y give +Z.
                    nPlane = Vector3.Cross(e0v - s0, e2v - s0).normalized;
                }
                else if (Vector3.Distance(s0, e2v) < 0.1f)
                {
                    end2 = 2;
                    nPlane = Vector3.Cross(e0v - s0, s2 - s0).normalized;
                }
                else
                {
                    txtMessage.text = "beam and bracing do not intersect";
                    c = null;
                    d = null;
                    v = null;
                    return false;
                }
            }
            else
            {
                if (Vector3.Distance(e0v, s2) < 0.1f)
                {
                    end2 = 1;
                    nPlane = Vector3.Cross(s0 - e0v, e2v - e0v).normalized;
                }
                else if (Vector3.Distance(e0v, e2v) < 0.1f)
                {
                    end2 = 2;
                    nPlane = Vector3.Cross(s0 - e0v, s2 - e0v).normalized;
                }
                else
                {
                    txtMessage.text = "beam and bracing do not intersect";
                    c = null;
                    d = null;
                    v = null;
                    return false;
                }
            }
            // The beam is accepted only when TwoVectorii accepts v0 against nPlane. Otherwise the
            // beam does not lie in the brace–column plane.
            ok = TwoVectorii(v0, nPlane);
            if (ok == true)
            {
                ok = true;
            }
            else
            {
                txtMessage.text = "beam/misc plate is not in the plane";
                c = null;
                d = null;
                v = null;
                return ok;
            }
        }
        else
        { //with misc plate
            // For a misc plate, its origin stands in for the beam start, and its thickness comes
            // from MiscPt by plate type, which is 1-based.
            int mpIndex = v.MPID.IndexOf(-mid2);
            s2 = new Vector3(v.MPX0[mpIndex], v.MPY0[mpIndex], v.MPZ0[mpIndex]);
            mpThick = v.MiscPt[v.MiscPLType[mpIndex] - 1];
            // VxyzMiscP fills its outputs in the order vye, vxe, vze. The later misc-plate face
            // lines use vxe, and the plane normal comes from whichever of vye or vze passes
            // against v0.
            GameObject.Find("Main Camera").GetComponent<GetPoints>().VxyzMiscP(-mid2, out vye, out vxe, out vze);
            if (TwoVectorii(vye.normalized, v0) == true)
            {
                strNormal2 = "X";
                nPlane = vze.normalized;
                ok = true;
            }
            else if (TwoVectorii(vze.normalized, v0) == true)
            {
                strNormal2 = "Z";
                nPlane = vye.normalized;
                ok = true;
            }
            else
            {
                txtMessage.text = "misc plate is not in the plane";
                c = null;
                d = null;
                v = null;
                return false;
            }
        }

        //with wp
        Vector3 pt1 = s0, pt2 = e0v;
        Vector3 wpNear = s0, wpFar = e0v;
        float wx1, wy1, wz1, wx2, wy2, wz2;
        // FindWPXYZ returns 1-based work-point indices into WPX, WPY and WPZ, with flags telling
        // whether each brace end has one.
        GameObject.Find("Main Camera").GetComponent<GetPoints>().FindWPXYZ(mid0, out wp1, out wp2, out hasWp1, out hasWp2);
        if (hasWp1 > 0)
        {
            wx1 = v.WPX[wp1 - 1];
            wy1 = v.WPY[wp1 - 1];
            wz1 = v.WPZ[wp1 - 1];
            pt1.x = wx1; pt1.y = wy1; pt1.z = wz1;
        }
        if (hasWp2 > 0)
        {
            wx2 = v.WPX[wp2 - 1];
            wy2 = v.WPY[wp2 - 1];
            wz2 = v.WPZ[wp2 - 1];
            pt2.x = wx2; pt2.y = wy2; pt2.z = wz2;
        }
        //if wp
        if (hasWp1 > 0 || hasWp2 > 0)
        {
            if (end0 == 1)
            {
                wpNear = pt1;
                wpFar = pt2;
                c.Line2Intersection(out s0, pt1, (pt2 - pt1).normalized, s1, (e1v - s1).normalized);
                e0v = pt2;
            }
            else
            {
                wpNear = pt2;
                wpFar = pt1;
                c.Line2Intersection(out e0v, pt1, (pt2 - pt1).normalized, s1, (e1v - s1).normalized);
                s0 = pt1;
            }
        }
        // The brace-to-column angle is folded into 0–90, so for example 120 becomes 60.
        a = Vector3.Angle(e0v - s0, e1v - s1);
        if (a > 90)
        {
            a = 180 - a;
        }

        Vector3 org = new Vector3(v.MX0[i], v.MY0[i], v.MZ0[i]);
        Vector3 pt3 = Vector3.zero;
        float angX, angY, angZ;
        angX = v.MAngx[i]; angY = v.MAngy[i]; angZ = v.MAngz[i];
        // Each local axis is found by rotating a point 1000 units along that axis about the member
        // origin, then normalizing its offset from the origin.
        d.RotatePoint2(org.x, org.y, org.z, 0, 1000, 0, angX, angY, angZ, out pt1.x, out pt1.y, out pt1.z);
        vyb = (pt1 - org).normalized;
        d.RotatePoint2(org.x, org.y, org.z, 1000, 0, 0, angX, angY, angZ, out pt2.x, out pt2.y, out pt2.z);
        vxb = (pt2 - org).normalized;
        d.RotatePoint2(org.x, org.y, org.z, 0, 0, 1000, angX, angY, angZ, out pt3.x, out pt3.y, out pt3.z);
        vzb = (pt3 - org).normalized;
        // sz0 reverses vzb for a connection at end 2, so sz0*vzb keeps the same sense for either
        // brace end.
        sz0 = 1;
        if (end0 == 2) sz0 = -1;

        //column web normal
        org = new Vector3(v.MX0[j], v.MY0[j], v.MZ0[j]);
        angX = v.MAngx[j]; angY = v.MAngy[j]; angZ = v.MAngz[j];
        // For the column, vxc comes from the rotated local Y point and vyc from the local X point.
        // The face offsets below pair vxc with strNormal1 "X" and sy1, and vyc with "Y" and sx1.
        d.RotatePoint2(org.x, org.y, org.z, 0, 1000, 0, angX, angY, angZ, out pt1.x, out pt1.y, out pt1.z);
        vxc = (pt1 - org).normalized;
        d.RotatePoint2(org.x, org.y, org.z, 1000, 0, 0, angX, angY, angZ, out pt2.x, out pt2.y, out pt2.z);
        vyc = (pt2 - org).normalized;
        d.RotatePoint2(org.x, org.y, org.z, 0, 0, 1000, angX, angY, angZ, out pt3.x, out pt3.y, out pt3.z);
        vzc = (pt3 - org).normalized;
        // An absolute dot product below 0.1 means vxc is within roughly 84 to 96 degrees of v0,
        // that is, nearly perpendicular to it and lying in the connection plane.
        if (Mathf.Abs(Vector3.Dot(vxc.normalized, v0.normalized)) < 0.1f)
        { //X-X-dir
            strNormal1 = "X";
            //sx1 is +1
            if (Vector3.Angle(sz0 * vzb, vxc) > 90) sy1 = -1;
        }
        else
        {//Y-Y-dir
            strNormal1 = "Y";
            if (Vector3.Angle(sz0 * vzb, vyc) > 90) sx1 = -1;
        }

        //or beam web normal
        if (mid2 > 0)
        {
            org = new Vector3(v.MX0[k], v.MY0[k], v.MZ0[k]);
            angX = v.MAngx[k]; angY = v.MAngy[k]; angZ = v.MAngz[k];
            // The beam axes are built the same way as the column's, with the same X/Y pairing. A
            // beam with neither axis lying in the plane is rejected.
            d.RotatePoint2(org.x, org.y, org.z, 0, 1000, 0, angX, angY, angZ, out pt1.x, out pt1.y, out pt1.z);
            vxe = (pt1 - org).normalized;
            d.RotatePoint2(org.x, org.y, org.z, 1000, 0, 0, angX, angY, angZ, out pt2.x, out pt2.y, out pt2.z);
            vye = (pt2 - org).normalized;
            d.RotatePoint2(org.x, org.y, org.z, 0, 0, 1000, angX, angY, angZ, out pt3.x, out pt3.y, out pt3.z);
            vze = (pt3 - org).normalized;
            if (Mathf.Abs(Vector3.Dot(vxe.normalized, v0.normalized)) < 0.1f)
            { //Xdir
                strNormal2 = "X";
                if (Vector3.Angle(sz0 * vzb, vxe) > 90) sy2 = -1;
            }
            else if (Mathf.Abs(Vector3.Dot(vye.normalized, v0.normalized)) < 0.1f)
            { //Ydir
                strNormal2 = "Y";
                if (Vector3.Angle(sz0 * vzb, vye) > 90) sx2 = -1;
            }
            else
            { //failed
                txtMessage.text = "beam orientation is not applicable";
                c = null;
                d = null;
                v = null;
                return false;
            }
        }
        else if (Vector3.Angle(sz0 * vzb, vxe) > 90)
        {
            sy2 = -1;
        }

        //bracing orientation, washer plate not allowed for W0 claw angle
        //top or straight flange of angle/tee/channel
        if (v.SType[v.MSection[i] - 1] == "WT")
        {
            if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
            {
                strNormal0 = "Y";
            }
            else
            {
                txtMessage.text = "bracing orientation is not applicable...";
                c = null;
                d = null;
                v = null;
                return false;
            }
        }
        else if (v.SType[v.MSection[i] - 1] == "2L")
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
            {
                strNormal0 = "X";
            }
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
            {
                strNormal0 = "Y";
            }
            else
            {
                txtMessage.text = "bracing orientaion is not applicable...";
                c = null;
                d = null;
                v = null;
                return false;
            }
        }
        else if (v.SType[v.MSection[i] - 1] == "W")
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
            { //vertical plane, Ydir not allowed for W0 brace
                strNormal0 = "X";
            }
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
            { //on top plane
                strNormal0 = "Y";
                if (claw3 < 1)
                {
                    txtMessage.text = "claw angles must be used for W bracing in this orientation ...";
                    c = null;
                    d = null;
                    v = null;
                    return false;
                }
            }
            else
            {
                txtMessage.text = "bracing orientation is not applicable ...";
                c = null;
                d = null;
                v = null;
                return false;
            }
        }
        else if (v.SType[v.MSection[i] - 1] == "HSS")
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
            {
                strNormal0 = "X";
            }
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
            {
                strNormal0 = "Y";
            }
            else
            {
                txtMessage.text = "bracing orientation is not applicable ...";
                c = null;
                d = null;
                v = null;
                return false;
            }
        }
        else if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
        {
            strNormal0 = "X";
        }
        else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
        {
            strNormal0 = "Y";
        }
        else
        {
            txtMessage.text = "bracing orientation is not applicable...";
            c = null;
            d = null;
            v = null;
            return false;
        }


        //support solution from merge into 1 plane
        sy0 = 1; sx0 = 1;
        Vector3 brEnd = s0;
        if (end0 == 2)
        {
            brEnd = e0v;
        }
        pt1 = brEnd + vzb.normalized * sz0 * 1000;
        pt2 = c.ProjectPointOnLine(s1, (e1v - s1).normalized, pt1);
        Vector3 pt4;
        if (strNormal0 == "X")
        {//vyb
            pt3 = pt1 + vyb.normalized * 100;
            pt4 = c.ProjectPointOnLine(s1, (e1v - s1).normalized, pt3);
            if (Vector3.Distance(pt1, pt2) < Vector3.Distance(pt3, pt4))
            {
                sy0 = -1;
            }
        }
        else
        {
            pt3 = pt1 + vxb.normalized * 100;
            pt4 = c.ProjectPointOnLine(s1, (e1v - s1).normalized, pt3);
            if (Vector3.Distance(pt1, pt2) < Vector3.Distance(pt3, pt4))
            {
                sx0 = -1;
            }
        }

        // shift stays zero and is added to every derived point below, so the points lie on the
        // member lines computed here.
        Vector3 shift = Vector3.zero;
        // eb, an out value, is set per section type and plane from the plate thickness tp. For
        // example, it is tp/2 for WT, and tp/2 plus half the web for W in the "X" case with no
        // cplate1.
        if (v.SType[v.MSection[i] - 1] == "WT")
        {
            eb = tp / 2;
        }
        else if (v.SType[v.MSection[i] - 1] == "2L")
        {
            if (strNormal0 == "X")
            {
                eb = 0;
            }
            else
            {
                eb = -tp / 2;
            }
        }
        else if (v.SType[v.MSection[i] - 1] == "W")
        {
            if (strNormal0 == "X")
            { //parallel to column web with washer plate
                if (cplate1 > 0)
                {
                    eb = 0; //gp1 is set 0, No support to be used, otherwise eb would be tp/2 
                }
                else
                {
                    eb = tp / 2 + v.ws[v.MSection[i] - 1].Value / 2;
                }
            }
            else
            {//Y-top direction
                eb = 0;
            }
        }
        else if (v.SType[v.MSection[i] - 1] == "HSS")
        {
            if (strNormal0 == "X")
            {
                eb = 0;
            }
            else
            {
                eb = 0;
            }
        }
        else
        {
            eb = tp / 2;
            if (strNormal0 == "Y")
            {
                eb = -tp / 2;
            }
        }

        // bmD, bmB and bmW keep their default values for a misc plate. They are overwritten only
        // when a beam is present.
        float brD = v.ds[v.MSection[i] - 1].Value;
        float brB = v.bs[v.MSection[i] - 1].Value;
        float colD = v.ds[v.MSection[j] - 1].Value;
        float colB = v.bs[v.MSection[j] - 1].Value;
        float colW = v.ws[v.MSection[j] - 1].Value;
        float bmD, bmB, bmW;
        bmD = 250; bmB = 150; bmW = 10;
        if (mid2 > 0)
        {
            bmD = v.ds[v.MSection[k] - 1].Value;
            bmB = v.bs[v.MSection[k] - 1].Value;
            bmW = v.ws[v.MSection[k] - 1].Value;
        }

        // When the column has no end plate, te1 is zeroed so the face offsets sit directly on the
        // steel.
        if (endPL1 < 1)
        {
            te1 = 0;
        }
        // colFace is the signed distance from the column axis to the face the gusset meets, plus
        // eccentricity. For example, colB 300, te1 10, sx1 +1 and Eccx 0 give 160.
        float colFace = 0;
        if (strNormal1 == "Y")
        {
            colFace = sx1 * (colB / 2 + te1) + v.Eccx[j];
        }
        else
        {
            colFace = sy1 * (colD / 2 + te1) + v.Eccy[j];
        }
        // For a C column in the "Y" case, the face lies at te1 on the positive side, and at colB
        // plus te1 on the negative side.
        if (v.SType[v.MSection[j] - 1] == "C")
        {
            if (strNormal1 == "Y")
            {
                if (sx1 > 0)
                {
                    colFace = sx1 * (0 + te1) + v.Eccx[j]; //cordinate on back side from near side, te1 is offset
                }
                else
                {
                    colFace = sx1 * (colB + te1) + v.Eccx[j]; //cordinate on back side from near side
                }
            }
            else
            {
                colFace = sy1 * (colD / 2 + te1) + v.Eccy[j];
            }
        }

        // te2 is zeroed without a beam end plate or for a misc plate, so bmFace and e12 then
        // ignore it.
        if (endPL2 < 1 || mid2 < 0)
        {
            te2 = 0;
        }
        float bmFace = 0;
        if (mid2 > 0)
        {
            if (strNormal2 == "X")
            {
                bmFace = sy2 * (bmD / 2 + te2) + v.Eccy[k];
            }
            else
            {
                bmFace = sx2 * (bmB / 2 + te2) + v.Eccx[k];
            }
            if (v.SType[v.MSection[k] - 1] == "C")
            {
                if (strNormal2 == "Y")
                {
                    if (sx2 > 0)
                    {
                        bmFace = sx2 * (0 + te2) + v.Eccx[k];
                    }
                    else
                    {
                        bmFace = sx2 * (bmB + te2) + v.Eccx[k];
                    }
                }
                else
                {
                    bmFace = sy2 * (bmD / 2 + te2) + v.Eccy[k];
                }
            }
        }
        else
        {
            // A misc plate face lies half the plate thickness from its middle plane, on the side
            // set by sy2.
            bmFace = sy2 * mpThick / 2;
        }
        //with web or flange plates
        float colWeb = colFace;
        if (v.SType[v.MSection[j] - 1] == "W" && strNormal1 == "Y")
        {
            colWeb = sx1 * (colW / 2 + te1) + v.Eccx[j];
        }
        if (v.SType[v.MSection[j] - 1] == "C" && strNormal1 == "Y" && sx1 < 0)
        {
            colWeb = sx1 * (colW + te1) + v.Eccx[j];
        }

        float bmWeb = bmFace;
        if (mid2 > 0)
        {
            if (v.SType[v.MSection[k] - 1] == "W" && strNormal2 == "Y")
            {
                bmWeb = sx2 * (bmW / 2 + te2) + v.Eccx[k];
            }
            if (v.SType[v.MSection[k] - 1] == "C" && strNormal2 == "Y" && sx2 < 0)
            {
                bmWeb = sx2 * (bmW + te2) + v.Eccx[k];
            }
        }

        //bolt shear calculation coordinates, out x0, out z0, out Loc0, out Lx, out Lxc, out Lzc, out stm1 belows

        float colZ = 0;
        if (strNormal1 == "Y")
        {
            colZ = sx1 * (colW / 2 + te1);
        }
        else
        {
            colZ = sy1 * (colD / 2 + te1);
        }
        if (v.SType[v.MSection[j] - 1] == "C")
        {
            if (strNormal1 == "Y")
            {
                if (sx1 > 0)
                {
                    colZ = sx1 * (0 + te1);
                }
                else
                {
                    colZ = sx1 * (colW + te1);
                }
            }
            else
            {
                colZ = sy1 * (colD / 2 + te1);
            }
        }

        // e11 places a point halfway through the end plate, te1/2 beyond the face. e12 below does
        // the same for the beam or misc plate.
        e11 = 0;
        if (strNormal1 == "Y")
        {
            e11 = sx1 * (colW / 2 + te1 / 2);
        }
        else
        {
            e11 = sy1 * (colD / 2 + te1 / 2);
        }
        if (v.SType[v.MSection[j] - 1] == "C")
        {
            if (strNormal1 == "Y")
            {
                if (sx1 > 0)
                {
                    e11 = sx1 * (0 + te1 / 2);
                }
                else
                {
                    e11 = sx1 * (colW + te1 / 2);
                }
            }
            else
            {
                e11 = sy1 * (colD / 2 + te1 / 2);
            }
        }

        if (endPL2 < 1 || mid2 < 0)
        {
            te2 = 0;
        }
        if (mid2 > 0)
        {
            if (strNormal2 == "X")
            {
                e12 = sy2 * (bmD / 2 + te2 / 2);
            }
            else
            {
                e12 = sx2 * (bmB / 2 + te2 / 2);
            }
            if (v.SType[v.MSection[k] - 1] == "C")
            {
                if (strNormal2 == "Y")
                {
                    if (sx2 > 0)
                    {
                        e12 = sx2 * (0 + te2 / 2);
                    }
                    else
                    {
                        e12 = sx2 * (bmW + te2 / 2);
                    }
                }
                else
                {
                    e12 = sy2 * (bmD / 2 + te2 / 2);
                }
            }
        }
        else
        {
            e12 = sy2 * (mpThick / 2);
        }

        // gageIn and gageOut are the distances from the brace axis to its two outer edges in the
        // connection plane, including eccentricity. For example, an HSS with brD 200 and Eccy 10
        // in the "X" case gives 110 and 90.
        float gageIn, gageOut, clawD;
        gageIn = 0; gageOut = 0; clawD = 0;
        if (v.SType[v.MSection[i] - 1] == "WT")
        {
            gageIn = v.Eccx[i] + brB / 2;
            gageOut = -v.Eccx[i] + brB / 2;
        }
        else if (v.SType[v.MSection[i] - 1] == "2L")
        {
            if (strNormal0 == "X")
            {
                if (sy0 > 0)
                {
                    gageIn = brD - Mathf.Abs(v.Eccy[i]);
                    gageOut = Mathf.Abs(v.Eccy[i]);
                }
                else
                {
                    gageIn = Mathf.Abs(v.Eccy[i]);
                    gageOut = brD - Mathf.Abs(v.Eccy[i]);
                }
            }
            else
            {
                gageIn = v.Eccx[i] + v.bs[v.MSection[i] - 1].Value + v.ws[v.MSection[i] - 1].Value / 2;
                gageOut = -v.Eccx[i] + v.bs[v.MSection[i] - 1].Value + v.ws[v.MSection[i] - 1].Value / 2;
            }
        }
        else if (v.SType[v.MSection[i] - 1] == "W")
        {
            if (strNormal0 == "X")
            {
                gageIn = v.Eccy[i] + brD / 2;
                gageOut = -v.Eccy[i] + brD / 2;
                // The W case adds the claw angle depth clawD to both gages. In the "Y" case,
                // clawSection3 is read without a claw3 check, which is reachable only because
                // claw3 was required earlier.
                if (cplate1 > 0 && claw3 > 0)
                {
                    clawD = v.ds[clawSection3 - 1].Value;
                    gageIn = v.Eccy[i] + brD / 2 + clawD;
                    gageOut = -v.Eccy[i] + brD / 2 + clawD;
                }
            }
            else
            {
                clawD = v.ds[clawSection3 - 1].Value;
                gageIn = v.Eccx[i] + v.ws[v.MSection[i] - 1].Value / 2 + clawD;
                gageOut = -v.Eccx[i] + v.ws[v.MSection[i] - 1].Value / 2 + clawD;
            }
        }
        else if (v.SType[v.MSection[i] - 1] == "HSS")
        {
            if (strNormal0 == "X")
            {
                gageIn = v.Eccy[i] + brD / 2;
                gageOut = -v.Eccy[i] + brD / 2;
            }
            else
            {
                gageIn = v.Eccx[i] + brB / 2;
                gageOut = -v.Eccx[i] + brB / 2;
            }
        }
        else
        {
            if (strNormal0 == "X")
            {
                gageIn = v.Eccy[i] + brD;
                gageOut = -v.Eccy[i];
            }
            else
            {
                gageIn = v.Eccx[i];
                gageOut = -v.Eccx[i] + brB;
            }
        }

        // workPt is the connected brace end, after any work-point adjustment.
        Vector3 workPt = Vector3.zero;
        workPt = s0 + shift;
        if (end0 == 2)
        {
            workPt = e0v + shift;
        }

        //Lx
        Vector3 colS, colE;
        // This column line is offset 20 beyond the face, on the face's sign side, to give
        // clearance.
        if (strNormal1 == "Y")
        {
            colS = s1 + shift + vyc * (colFace + sx1 * 20);
            colE = e1v + shift + vyc * (colFace + sx1 * 20);
        }
        else
        {
            colS = s1 + shift + vxc * (colFace + sy1 * 20);
            colE = e1v + shift + vxc * (colFace + sy1 * 20);
        }

        //original intersections with column
        Vector3 gS = Vector3.zero, gE = Vector3.zero;
        if (strNormal0 == "Y")
        { //web 
            gS = s0 + vxb.normalized * gageIn + shift;
            gE = e0v + vxb.normalized * gageIn + shift;
        }
        else
        {//wide flange
            gS = s0 + vyb.normalized * gageIn + shift;
            gE = e0v + vyb.normalized * gageIn + shift;
        }
        c.Line2Intersection(out pt1, gS, (gE - gS).normalized, colS, (colE - colS).normalized);
        if (strNormal0 == "Y")
        { //web 
            gS = s0 - vxb.normalized * gageOut + shift;
            gE = e0v - vxb.normalized * gageOut + shift;
        }
        else
        {//wide flange
            gS = s0 - vyb.normalized * gageOut + shift;
            gE = e0v - vyb.normalized * gageOut + shift;
        }
        c.Line2Intersection(out pt2, gS, (gE - gS).normalized, colS, (colE - colS).normalized);

        //to be used with plate thickness between bracing and column
        Vector3 gp1 = Vector3.zero;
        // Each crossing is projected onto the brace axis and measured from the brace's far end.
        // The smaller distance belongs to the edge that reaches farthest up the brace, so it
        // governs.
        gp1 = c.ProjectPointOnLine(s0 + shift, (e0v - s0).normalized, pt1);
        float dist1 = Vector3.Distance(e0v + shift, gp1); //original
        if (end0 == 2)
        { //if connection at j-end of a member
            dist1 = Vector3.Distance(s0 + shift, gp1);
        }

        Vector3 gp2 = c.ProjectPointOnLine(s0 + shift, (e0v - s0).normalized, pt2);
        float dist2 = Vector3.Distance(e0v + shift, gp2); //original
        if (end0 == 2)
        { //if connection at j-end of a member
            dist2 = Vector3.Distance(s0 + shift, gp2);
        }

        float distMin = dist1; //original
        if (dist1 < dist2)
        { //first gag
            // pti[0] is the governing point on the brace axis, and pti[15] is the matching edge
            // crossing.
            pti[0] = gp1;
            pti[15] = pt1;
        }
        else
        { //second gag
            pti[0] = gp2;
            distMin = dist2;
            pti[15] = pt2;
        }

        //end Z-coordinate, ex,ey
        if (mid2 < 0)
        { //misc-plate
            s2 += shift;
            e2v = s2 + nPlane * 1000;
        }
        //if column has another bracing
        Vector3 bmS, bmE;
        if (mid2 > 0)
        {
            if (strNormal2 == "X")
            {
                bmS = s2 + vxe * (bmFace + sy2 * 20) + shift;
                bmE = e2v + vxe * (bmFace + sy2 * 20) + shift;
            }
            else
            {
                bmS = s2 + vye * (bmFace + sx2 * 20) + shift;
                bmE = e2v + vye * (bmFace + sx2 * 20) + shift;
            }
        }
        else //with misc plate
        {
            bmS = s2 + vxe * (bmFace + sy2 * 20) + shift;
            bmE = e2v + vxe * (bmFace + sy2 * 20) + shift;
        }

        //intersection between original bracing, bracing gage and column/beam or misc-pl
        if (strNormal0 == "Y")
        { //web
            gS = s0 + vxb.normalized * gageIn + shift;
            gE = e0v + vxb.normalized * gageIn + shift;
        }
        else
        {//wide flange
            gS = s0 + vyb.normalized * gageIn + shift;
            gE = e0v + vyb.normalized * gageIn + shift;
        }
        c.Line2Intersection(out pt1, gS, (gE - gS).normalized, bmS, (bmE - bmS).normalized);
        if (strNormal0 == "Y")
        { //web 
            gS = s0 - vxb.normalized * gageOut + shift;
            gE = e0v - vxb.normalized * gageOut + shift;
        }
        else
        {//wide flange
            gS = s0 - vyb.normalized * gageOut + shift;
            gE = e0v - vyb.normalized * gageOut + shift;
        }
        c.Line2Intersection(out pt2, gS, (gE - gS).normalized, bmS, (bmE - bmS).normalized);

        //to be used with plate thickness between bracing and column
        Vector3 gp3 = Vector3.zero;
        gp3 = c.ProjectPointOnLine(s0 + shift, (e0v - s0).normalized, pt1);
        float dist3 = Vector3.Distance(e0v + shift, gp3); //original
        if (end0 == 2)
        { //if connection at j-end of a member
            dist3 = Vector3.Distance(s0 + shift, gp3);
        }

        Vector3 gp4 = c.ProjectPointOnLine(s0 + shift, (e0v - s0).normalized, pt2);
        float dist4 = Vector3.Distance(e0v + shift, gp4); //original
        if (end0 == 2)
        { //if connection at j-end of a member
            dist4 = Vector3.Distance(s0 + shift, gp4);
        }

        if (dist3 < dist4 && dist3 < distMin)
        { //first gag
            pti[0] = gp3;
            pti[15] = pt1;
        }
        else if (dist4 < dist3 && dist4 < distMin)
        { //second gag
            pti[0] = gp4;
            pti[15] = pt2;
        }
        // pti[16] steps from pti[0] away from pti[15] by clawD plus half the depth or half the
        // web. This gives a reference on the opposite side from that edge.
        if (strNormal0 == "X")
        { //web
            pti[16] = pti[0] + (clawD + brD / 2) * (pti[0] - pti[15]).normalized;
        }
        else
        {//other than web
            pti[16] = pti[0] + (clawD + v.ws[v.MSection[i] - 1].Value / 2) * (pti[0] - pti[15]).normalized;
        }
        float wpShift = 0;
        float wpSign = 1;
        // wpSign is -1 when workPt lies beyond wpNear, as seen from wpFar. For example, with wpFar
        // at 0, wpNear at 1000 and workPt at 1050, the shift is -50.
        if (Vector3.Distance(wpNear + shift, wpFar + shift) < Vector3.Distance(workPt, wpFar + shift))
        {
            wpSign = -1; //column-end side
        }
        if (hasWp1 > 0 || hasWp2 > 0)
        {
            wpShift = wpSign * Vector3.Distance(workPt, wpNear + shift);
        }
        // off0 is the distance from the work point to the governing cut point, corrected back to
        // the work point.
        off0 = Vector3.Distance(workPt, pti[0]) + wpShift;

        // With bolts, pti[1] lies one bolt group further along the brace, 2*e0 + (n-1)*pitch. For
        // example, e0 40, n0 3 and p0 75 give 230. Without bolts, the weld length p0 or p3 is
        // used. The claw-angle cases use n33 and p3.
        if (bolt1 > 0)
        {
            if ((cplate1 > 0 && strNormal0 == "X" || strNormal0 == "Y") && claw3 > 0 && v.SType[v.MSection[i] - 1] == "W")
            { //claw angles with gusset plate or parallel
                pti[1] = pti[0] + sz0 * vzb.normalized * (2 * e0 + (n33 - 1) * p3);
            }
            else
            {
                pti[1] = pti[0] + sz0 * vzb.normalized * (2 * e0 + (n0 - 1) * p0);
            }
        }
        else
        {
            if ((cplate1 > 0 && strNormal0 == "X" || strNormal0 == "Y") && claw3 > 0 && v.SType[v.MSection[i] - 1] == "W")
            { //claw angles with gusset plate or parallel
                pti[1] = pti[0] + sz0 * vzb.normalized * p3;
            }
            else
            {
                pti[1] = pti[0] + sz0 * vzb.normalized * p0;
            }
        }

        //3 inner, 4 outer
        if (v.SType[v.MSection[i] - 1] == "WT")
        {
            pti[2] = pti[1] + (20 + gageIn) * vxb.normalized;
            pti[3] = pti[1] - (20 + gageOut) * vxb.normalized;
        }
        else if (v.SType[v.MSection[i] - 1] == "2L")
        {
            if (strNormal0 == "X")
            {
                pti[2] = pti[1] + (20 + gageIn) * vyb.normalized;
                pti[3] = pti[1] - (20 + gageOut) * vyb.normalized;
            }
            else
            {
                pti[2] = pti[1] + (20 + gageIn) * vxb.normalized;
                pti[3] = pti[1] - (20 + gageOut) * vxb.normalized;
            }
        }
        else if (v.SType[v.MSection[i] - 1] == "W" && (v.SType[v.MSection[i] - 1] == "HSS"))
        {
            if (strNormal0 == "X")
            {
                pti[2] = pti[1] + (20 + gageIn) * vyb.normalized;
                pti[3] = pti[1] - (20 + gageOut) * vyb.normalized;
            }
            else
            {
                pti[2] = pti[1] + (20 + gageIn) * vxb.normalized;
                pti[3] = pti[1] - (20 + gageOut) * vxb.normalized;
            }
        }
        else
        {
            if (strNormal0 == "X")
            {
                pti[2] = pti[1] + (20 + gageIn) * vyb.normalized;
                pti[3] = pti[1] - (20 + gageOut) * vyb.normalized;
            }
            else
            {
                pti[2] = pti[1] + (20 + gageIn) * vxb.normalized;
                pti[3] = pti[1] - (20 + gageOut) * vxb.normalized;
            }
        }

        //intersection with column web
        if (strNormal1 == "Y")
        {
            colS = s1 + shift + vyc.normalized * colWeb;
            colE = e1v + shift + vyc.normalized * colWeb;
        }
        else
        {
            colS = s1 + shift + vxc.normalized * colWeb;
            colE = e1v + shift + vxc.normalized * colWeb;
        }
        pt4 = c.ProjectPointOnLine(colS, (colE - colS).normalized, pti[2]);

        c.Line2Intersection(out pt1, pti[2], (pt4 - pti[2]).normalized, s0 + shift, (e0v - s0).normalized);
        // If the brace axis crosses the line from pti[2] to pt4 farther away than pti[2] itself,
        // then pti[2] is already between the brace and the column. Otherwise the corners and edge
        // points are swapped, so that index 2 is always the column side and pti[4] is its foot.
        if (Vector3.Distance(pt1, pt4) > Vector3.Distance(pti[2], pt4))
        {
            pti[4] = pt4;
        }
        else
        {
            pt2 = pti[2];
            pti[2] = pti[3];
            pti[3] = pt2;
            pt2 = pti[15];
            pti[15] = pti[16];
            pti[16] = pt2;
            pti[4] = c.ProjectPointOnLine(colS, (colE - colS).normalized, pti[2]);
        }

        // pti[5] is where the far brace edge, run along the brace, meets the column line. pti[6]
        // drops pti[3] onto the line from pti[4] through pti[2].
        c.Line2Intersection(out pti[5], pti[3], vzb.normalized, colS, (colE - colS).normalized);
        pti[6] = c.ProjectPointOnLine(pti[4], (pti[2] - pti[4]).normalized, pti[3]);

        // pti[7] lies on the brace axis through workPt, where the line from pti[5] along the
        // column axis crosses it. It is the reference for the column-length check.
        c.Line2Intersection(out pti[7], pti[5], vzc.normalized, workPt, vzb.normalized);

        //intersection with beam flang
        if (mid2 > 0)
        {
            if (strNormal2 == "X")
            {
                bmS = s2 + vxe * bmWeb + shift;
                bmE = e2v + vxe * bmWeb + shift;
            }
            else
            {
                bmS = s2 + vye * bmWeb + shift;
                bmE = e2v + vye * bmWeb + shift;
            }
        }
        else //with misc plate
        {
            bmS = s2 + vxe * bmWeb + shift;
            bmE = e2v + vxe * bmWeb + shift;
        }

        // pti[8] is the corner where the column line meets the beam web or face line. If
        // Line2Intersection finds no crossing, the connection is rejected.
        if (c.Line2Intersection(out pti[8], pti[5], vzc.normalized, bmS, (bmE - bmS).normalized) == false)
        {
            txtMessage.text = "no intersection ...";
            c = null;
            d = null;
            v = null;
            return false;
        }

        // Lxc and Lzc default to 25 when no column stiffener is found.
        Lxc = 25;
        Lzc = Lxc;
        float xh;
        xh = 0;
        // Stiffener search applies only in the column "Y" case. The first misc plate on the column
        // whose options contain GSTIFF, that lies between workPt and pti[4] along the column and
        // whose MiscEx sign matches sx1, is recorded 1-based in stm1.
        if (v.NMiscPlates > 0 && strNormal1 == "Y")
        {
            float locA = 0;
            float locB = 0;
            float locMp = 0;

            c.HoleProjectOnMember(workPt, mid1, 1, out xh, out locA);
            c.HoleProjectOnMember(pti[4], mid1, 1, out xh, out locB);
            for (int mp = 0; mp < v.NMiscPlates; mp++)
            {
                locMp = v.MiscLoc[mp];
                if (mid1 == v.MiscMember[mp] && v.GMP[mp].Contains("GSTIFF")) //For WT, will not allow GSTIFF option
                {
                    if ((locMp > locA && locMp < locB) || (locMp > locB && locMp < locA))
                    {
                        if ((v.MiscEx[mp] > 0 && sx1 > 0) || (v.MiscEx[mp] < 0 && sx1 < 0))
                        {
                            stm1 = mp + 1;
                            break;
                        }
                    }
                }
            }
        }

        if (stm1 > 0)
        {
            int mpIdx = stm1 - 1;
            Vector3 mpPt = new Vector3(v.MPX0[mpIdx], v.MPY0[mpIdx], v.MPZ0[mpIdx]);
            // The stiffener origin is projected into the connection plane through pti[8], then
            // onto the beam direction line, to measure its distance from the beam line.
            mpPt = c.ProjectPointOnPlane(v0.normalized, pti[8], mpPt);
            Vector3 mpFoot = c.ProjectPointOnLine(pti[8], (bmE - bmS).normalized, mpPt);

            // Lxc adds half the stiffener thickness and te1 to that distance, then rounds. Lzc is
            // the stiffener's MiscPx size minus te1 plus 20.
            Lxc = Mathf.Round(Vector3.Distance(mpFoot, mpPt) + v.MiscPt[v.MiscPLType[mpIdx] - 1] / 2) + te1;
            Lzc = v.MiscPx[v.MiscPLType[mpIdx] - 1] - te1 + 20; //plate dim - te1         

            // Locs is the position along the column of a point Lxc - te1/2 from pti[8] toward
            // pti[4].
            mpFoot = pti[8] + (pti[4] - pti[8]).normalized * (Lxc - te1 / 2);
            c.HoleProjectOnMember(mpFoot, mid1, 1, out xh, out Locs);
        }


        //break point and distance compare for beam/column
        if (endPL1 > 0)
        {
            // pti[9] marks how far the column-side bolts or weld reach from pti[8] toward pti[4].
            // With bolts this is Lxc plus the bolt group length; otherwise it is tb plus Lxc.
            pti[9] = pti[8] + (pti[4] - pti[5]).normalized * (Lxc + 2 * e0 + (n1 - 1) * p1);
        }
        else
        {
            pti[9] = pti[8] + (pti[4] - pti[5]).normalized * (tb + Lxc);
        }
        // The connection fails when pti[9] lies more than 2 units beyond pti[4], measured from
        // pti[7], meaning the column-side connection would run past the brace corner.
        if (Vector3.Distance(pti[4], pti[7]) + 2 < Vector3.Distance(pti[9], pti[7]))
        {
            txtMessage.text = "increase bolt pitch of bracing, or decrease weld length or bolt pitch of column";
            c = null;
            d = null;
            v = null;
            return false;
        }

        // pti[13] is the gusset end on the column. It moves to pti[9] only when pti[9] is more
        // than 25 from pti[4], and fullL1 forces it back to pti[4].
        pti[13] = pti[4];
        if (Vector3.Distance(pti[9], pti[4]) > 25)
        {
            pti[13] = pti[9];
        }
        if (fullL1 > 0)
        {
            pti[13] = pti[4];
        }

        //L7 or L9
        Vector3 bmDir = (bmE - bmS).normalized;
        if (end2 == 2)
        {
            bmDir = (bmS - bmE).normalized;
        }
        if (endPL2 > 0 && mid2 > 0)
        {
            // pti[10] marks the beam-side reach from pti[8], using bolts only when a beam has an
            // end plate, and otherwise tc plus Lzc.
            pti[10] = pti[8] + bmDir * (Lzc + 2 * e0 + (n2 - 1) * p2);
        }
        else
        {
            pti[10] = pti[8] + bmDir * (tc + Lzc);
        }

        Vector3 ptLimit;
        // If the far brace edge line meets the beam line beyond pti[10], pti[10] is pushed out to
        // that crossing.
        c.Line2Intersection(out ptLimit, pti[5], (pti[3] - pti[5]).normalized, pti[8], (bmE - bmS).normalized);
        if (Vector3.Distance(ptLimit, pti[8]) > Vector3.Distance(pti[10], pti[8]))
        {
            pti[10] = ptLimit;
        }

        // pti[11] is the foot of pti[6] on the beam line. Reaching more than 2 units past it
        // fails, just as on the column side.
        pti[11] = c.ProjectPointOnLine(bmS, bmDir, pti[6]);
        if (Vector3.Distance(pti[11], pti[8]) + 2 < Vector3.Distance(pti[10], pti[8]))
        {
            txtMessage.text = "increase bolt pitch of bracing, or decrease weld length or bolt pitch of beam";
            c = null;
            d = null;
            v = null;
            return false;
        }

        // Lx and Lz are the rounded gusset lengths along the column and across to the far brace
        // edge. pti[12] completes the fourth corner from pti[8].
        Lx = Mathf.Round(Vector3.Distance(pti[8], pti[4]));

        Lz = Mathf.Round(Vector3.Distance(pti[6], pti[4]));
        pti[12] = pti[8] + (pti[6] - pti[4]).normalized * Lz;
        // pti[14] is the beam-side gusset end, chosen by the same 25-unit and fullL2 rules as
        // pti[13].
        pti[14] = pti[11];
        if (Vector3.Distance(pti[10], pti[11]) > 25)
        {
            pti[14] = pti[10];
        }
        if (fullL2 > 0)
        {
            pti[14] = pti[11];
        }

        // whit becomes 1 when TwoVectorii accepts the brace axis against the segment from pti[14]
        // to pti[3].
        if (TwoVectorii(vzb, pti[3] - pti[14]))
        {
            whit = 1;
        }

        Vector3 midWeld = (pti[4] + pti[8]) / 2;
        // HoleProjectOnMember takes 0 for the "X" case and 1 for the "Y" case. It returns x0 and
        // Loc0 for the midpoint of the gusset edge along the column.
        if (strNormal1 == "X")
        {
            c.HoleProjectOnMember(midWeld, mid1, 0, out x0, out Loc0);
        }
        else
        {
            c.HoleProjectOnMember(midWeld, mid1, 1, out x0, out Loc0);
        }
        // z0 is the face offset plus half of Lz. For example, colZ 160, Lz 300 and sx1 +1 give
        // 310.
        if (strNormal1 == "Y")
        {
            z0 = colZ + sx1 * Lz / 2;
        }
        else
        {
            z0 = colZ + sy1 * Lz / 2;
        }

        // midCol is the midpoint between pti[13] and the point Lxc from pti[8], which is the
        // center of the column-side bolt or weld zone. Loc1 is its position on the column.
        Vector3 midCol = (pti[8] + (pti[13] - pti[8]).normalized * Lxc + pti[13]) / 2;
        if (strNormal1 == "X")
        {
            c.HoleProjectOnMember(midCol, mid1, 0, out xh, out Loc1);
        }
        else
        {
            c.HoleProjectOnMember(midCol, mid1, 1, out xh, out Loc1);
        }

        // midBm is found the same way on the beam side and projected onto the beam, or onto the
        // misc plate through HoleProjectOnMiscPL.
        Vector3 midBm = (pti[8] + (pti[14] - pti[8]).normalized * Lzc + pti[14]) / 2;
        if (mid2 > 0)
        {
            c.HoleProjectOnMember(midBm, mid2, 0, out x02, out Loc2);
        }
        else
        {
            c.HoleProjectOnMiscPL(midBm, -mid2, out x02, out Loc2);
        }

        c = null;
        v = null;
        d = null;
        // ok is true here, because every failing branch has already returned false.
        return ok;
    }
}
