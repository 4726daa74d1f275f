/*
 * Checks whether a bracing member and a beam can be joined by a brace-to-beam connection and, if
 * so, works out its geometry. All model data comes from the View component on the Main Camera, and
 * the geometry helpers come from Commons, DrawObject, ModifyObject and GetPoints on the same
 * object. CkBBInter first runs a chain of rejection tests. Each test writes a reason to txtMessage
 * and returns false. Otherwise it builds local axes for both members, picks orientations, sides
 * and offsets, and fills an 11-point outline pti plus sizes and a location along the beam.
 * AddSelList and ReadInforVB0 are small selection helpers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 649

public partial class VBracing1 : MonoBehaviour
{
    /// <summary>
    /// mid0 is the bracing member and mid1 the beam. Returns true only when every check passes.
    /// Every out value gets a default first, so callers receive defined values even after an early
    /// false return.
    /// </summary>
    public bool CkBBInter(int mid0, int mid1, int endPL1, int hv1, int cplate1, int bolt1, float tp, float g0, float p0, float e0, int n0, float te, int claw2, int clawSection2, float g2, float p2, int n2, out Vector3 v0, out int end0, out float a, out string strNormal0, out float eb, out float off0, out Vector3[] pti, out int sx0, out int sy0, out string strNormal1, out int sx1, out int sy1, out float e11, out float Lx, out float Lz, out float x0, out float z0, out float Loc, out int sz0, out Vector3 vxb, out Vector3 vyb, out Vector3 vzb)
    {
        Vector3 pp = Vector3.zero;
        // The View, Commons and DrawObject components are each fetched from the object named "Main
        // Camera", so that object must exist and carry all of them.
        View ss = GameObject.Find("Main Camera").GetComponent<View>();
        Commons cc = GameObject.Find("Main Camera").GetComponent<Commons>();
        DrawObject dd = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        // An id missing from MemID gives -1, which is below NLockMembers whenever that count is
        // zero or more, so an unknown member is rejected by the locked test below.
        int i0 = ss.MemID.IndexOf(mid0); int i1 = ss.MemID.IndexOf(mid1);

        // C# requires all out parameters to be assigned before any return, including the early
        // error returns.
        strNormal0 = "Z"; strNormal1 = "Z"; sx1 = 1; sy1 = 1; sx0 = 1; sy0 = 1; sz0 = 1;
        vxb = Vector3.zero; vyb = Vector3.zero; vzb = Vector3.zero;
        off0 = 0; eb = 0; Lx = 0; Lz = 0; x0 = 0; z0 = 0; Loc = 0;
        pti = new Vector3[11]; end0 = 1; a = 45;
        v0 = Vector3.zero; e11 = 0;
        bool ck = false;

        // Members with indices below NLockMembers count as locked, and neither the brace nor the
        // beam may be one of them.
        if (i0 < ss.NLockMembers || i1 < ss.NLockMembers)
        {
            txtMessage.text = " locked members are not applicable";
            cc = null; dd = null; ss = null;
            return ck;
        }
        // MSection holds 1-based section numbers, so every lookup into section tables subtracts
        // one.
        if (ss.SType[ss.MSection[i1] - 1] != "W" && ss.SType[ss.MSection[i1] - 1] != "C")
        {
            txtMessage.text = "Member must be W or C section..";
            cc = null; dd = null; ss = null;
            return ck;
        }
        Vector3 p0i, p0j, p1i, p1j;

        // The joint coordinates of both ends of each member are read here: LJoint gives the i end
        // and RJoint the j end.
        int j0 = ss.JtID.IndexOf(ss.LJoint[i0]);
        p0i = new Vector3(ss.JX[j0], ss.JY[j0], ss.JZ[j0]);
        j0 = ss.JtID.IndexOf(ss.RJoint[i0]);
        p0j = new Vector3(ss.JX[j0], ss.JY[j0], ss.JZ[j0]);
        j0 = ss.JtID.IndexOf(ss.LJoint[i1]);
        p1i = new Vector3(ss.JX[j0], ss.JY[j0], ss.JZ[j0]);
        j0 = ss.JtID.IndexOf(ss.RJoint[i1]);
        p1j = new Vector3(ss.JX[j0], ss.JY[j0], ss.JZ[j0]);
        // FindEnd0 supplies end0, which later code treats as 1 or 2 for the brace end at the beam,
        // and the vector v0 used in the orientation tests. A false result stops everything here.
        ck = GameObject.Find("Main Camera").GetComponent<ModifyObject>().FindEnd0(mid0, mid1, out end0, out v0);
        if (ck == false)
        {
            txtMessage.text = "no intersection between member and bracing";
            cc = null; dd = null; ss = null;
            return ck;
        }

        int WPS0, WPE0, WPi, WPj; float wpx, wpy, wpz, wpx1, wpy1, wpz1;
        Vector3 pa = p0i, pb = p0j, v1i = p0i, v1j = p0j;

        // A positive WPi or WPj means a work point replaces that brace end. The i end reads the
        // 1-based entry WPE0 and the j end reads WPS0.
        GameObject.Find("Main Camera").GetComponent<GetPoints>().FindWPXYZ(mid0, out WPE0, out WPS0, out WPi, out WPj);
        if (WPi > 0)
        {
            wpx = ss.WPX[WPE0 - 1]; wpy = ss.WPY[WPE0 - 1]; wpz = ss.WPZ[WPE0 - 1];
            pa.x = wpx; pa.y = wpy; pa.z = wpz;
        }
        if (WPj > 0)
        {
            wpx1 = ss.WPX[WPS0 - 1]; wpy1 = ss.WPY[WPS0 - 1]; wpz1 = ss.WPZ[WPS0 - 1];

            pb.x = wpx1; pb.y = wpy1; pb.z = wpz1;
        }

        // When a work point exists, the connected brace end moves to where the work-point line
        // crosses the beam line. The other end stays at its work point, and v1i/v1j keep the line
        // ordered from the connected end.
        if (WPi > 0 || WPj > 0)
        {
            if (end0 == 1)
            {
                v1i = pa; v1j = pb;
                cc.Line2Intersection(out p0i, pa, (pb - pa).normalized, p1i, (p1j - p1i).normalized);
                p0j = pb;
            }
            else
            {
                v1i = pb; v1j = pa;
                cc.Line2Intersection(out p0j, pa, (pb - pa).normalized, p1i, (p1j - p1i).normalized);
                p0i = pa;
            }
        }
        // Only the acute angle between brace and beam is kept; for example 135° becomes 45°. Later
        // length corrections divide by its tangent.
        a = Vector3.Angle(p0j - p0i, p1j - p1i);
        if (a > 90) a = 180 - a;

        Vector3 p, r, q;
        p = new Vector3(ss.MX0[i0], ss.MY0[i0], ss.MZ0[i0]);
        float rx = ss.MAngx[i0], ry = ss.MAngy[i0], rz = ss.MAngz[i0];
        // Each local axis comes from rotating a point 1000 units along that axis by the member's
        // angles, subtracting the member origin and normalizing.
        dd.RotatePoint2(p.x, p.y, p.z, 0f, 1000f, 0f, rx, ry, rz, out pa.x, out pa.y, out pa.z);
        vyb = (pa - p).normalized;
        dd.RotatePoint2(p.x, p.y, p.z, 1000f, 0f, 0f, rx, ry, rz, out pb.x, out pb.y, out pb.z);
        vxb = (pb - p).normalized;
        dd.RotatePoint2(p.x, p.y, p.z, 0f, 0f, 1000f, rx, ry, rz, out pp.x, out pp.y, out pp.z);
        vzb = (pp - p).normalized;
        // sz0 reverses vzb when the connection is at end 2, so sz0*vzb keeps the same sense
        // relative to the connected end.
        if (end0 == 2) sz0 = -1;

        p = new Vector3(ss.MX0[i1], ss.MY0[i1], ss.MZ0[i1]);
        rx = ss.MAngx[i1]; ry = ss.MAngy[i1]; rz = ss.MAngz[i1];
        dd.RotatePoint2(p.x, p.y, p.z, 0f, 1000f, 0f, rx, ry, rz, out pa.x, out pa.y, out pa.z);
        r = (pa - p).normalized;
        dd.RotatePoint2(p.x, p.y, p.z, 1000f, 0f, 0f, rx, ry, rz, out pb.x, out pb.y, out pb.z);
        q = (pb - p).normalized;
        dd.RotatePoint2(p.x, p.y, p.z, 0f, 0f, 1000f, rx, ry, rz, out pp.x, out pp.y, out pp.z);
        pp = (pp - p).normalized;
        // A dot product under 0.1 means the beam's local y axis is within about 84.3° to 95.7° of
        // v0. That case selects normal "X"; anything else selects "Y". The sign variable flips
        // when the beam axis points more than 90° away from sz0*vzb.
        if (Mathf.Abs(Vector3.Dot(r.normalized, v0.normalized)) < 0.1f)
        {
            strNormal1 = "X";
            if (Vector3.Angle(sz0 * vzb, r) > 90) sy1 = -1;
        }
        else
        {
            strNormal1 = "Y";
            if (Vector3.Angle(sz0 * vzb, q) > 90) sx1 = -1;
        }

        // The brace section type decides which orientations are allowed. A WT brace accepts only
        // "Y", which needs vxb nearly perpendicular to v0. The other types accept "X" when vyb is
        // nearly perpendicular to v0, and "Y" when vxb is.
        if (ss.SType[ss.MSection[i0] - 1] == "WT")
        {
            if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
                strNormal0 = "Y";
            else
            {
                txtMessage.text = "bracing orientation is not applicable...";
                cc = null; dd = null; ss = null;
                return false;
            }
        }
        else if (ss.SType[ss.MSection[i0] - 1] == "2L")
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
                strNormal0 = "X";
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
                strNormal0 = "Y";
            else
            {
                txtMessage.text = "bracing orientaion is not applicable...";
                cc = null; dd = null; ss = null;
                return false;
            }
        }
        else if (ss.SType[ss.MSection[i0] - 1] == "W")
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
                strNormal0 = "X";
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
            {
                strNormal0 = "Y";
                // A W brace in the "Y" orientation is accepted only with claw angles. This
                // guarantees that clawSection2 is used, and is valid, in the eL1 lookup further
                // down.
                if (claw2 < 1)
                {
                    txtMessage.text = "claw angles must be used for W bracing in this orientation ...";
                    cc = null; dd = null; ss = null;
                    return false;
                }
            }
            else
            {
                txtMessage.text = "bracing orientation is not applicable ...";
                cc = null; dd = null; ss = null;
                return false;
            }
        }
        else if (ss.SType[ss.MSection[i0] - 1] == "HSS")
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
                strNormal0 = "X";
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
                strNormal0 = "Y";
            else
            {
                txtMessage.text = "bracing orientation is not applicable ...";
                cc = null; dd = null; ss = null;
                return false;
            }
        }
        else
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
                strNormal0 = "X";
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
                strNormal0 = "Y";
            else
            {
                txtMessage.text = "bracing orientation is not applicable...";
                cc = null; dd = null; ss = null;
                return false;
            }
        }

        Vector3 pii, pc;

        // This decides which side of the brace faces the beam. A point 1000 units into the brace
        // is compared with the same point shifted 100 units along the brace's cross axis. If the
        // shifted point lies farther from the beam line, the positive axis points away from the
        // beam and the sign becomes -1.
        sy0 = 1; sx0 = 1;
        pii = p0i;
        if (end0 == 2) pii = p0j;
        pa = pii + vzb.normalized * sz0 * 1000f;
        pb = cc.ProjectPointOnLine(p1i, (p1j - p1i).normalized, pa);
        if (strNormal0 == "X")
        {
            pc = pa + vyb.normalized * 100f;
            p = cc.ProjectPointOnLine(p1i, (p1j - p1i).normalized, pc);
            if (Vector3.Distance(pa, pb) < Vector3.Distance(pc, p))
                sy0 = -1;
        }
        else
        {
            pc = pa + vxb.normalized * 100f;
            p = cc.ProjectPointOnLine(p1i, (p1j - p1i).normalized, pc);
            if (Vector3.Distance(pa, pb) < Vector3.Distance(pc, p))
                sx0 = -1;
        }

        Vector3 v2e = Vector3.zero;
        // eb is the brace offset. When hv1 < 1, the offset depends only on the section and the
        // plate thickness tp, and v2e stays zero. For example, a W brace with normal "X", no
        // cplate, tp = 10 and a section ws of 8 gets eb = 5 + 4 = 9.
        if (hv1 < 1)  // center is located at member line
        {
            if (ss.SType[ss.MSection[i0] - 1] == "WT") eb = tp / 2;
            else if (ss.SType[ss.MSection[i0] - 1] == "2L")
            {
                if (strNormal0 == "X") eb = 0;
                else eb = -tp / 2;
            }
            else if (ss.SType[ss.MSection[i0] - 1] == "W")
            {
                if (strNormal0 == "X")
                {
                    if (cplate1 > 0) eb = 0;
                    else eb = tp / 2 + ss.ws[ss.MSection[i0] - 1].Value / 2f;
                }
                else if (strNormal0 == "Y") eb = 0;
            }
            else if (ss.SType[ss.MSection[i0] - 1] == "HSS")
            {
                if (strNormal0 == "X") eb = 0;
                else if (strNormal0 == "Y") eb = 0;
            }
            else
            {
                eb = tp / 2;

                if (strNormal0 == "Y") eb = -tp / 2;
            }

        }
        else
        {
            // Otherwise the member eccentricity Eccx or Eccy is added to the offset. v2e turns eb
            // into a 3D shift along the matching brace axis, and every later brace and beam point
            // is moved by that shift.
            if (ss.SType[ss.MSection[i0] - 1] == "WT")
            {
                eb = tp / 2 + ss.Eccy[i0];
                v2e = vyb.normalized * eb;
            }
            else if (ss.SType[ss.MSection[i0] - 1] == "2L")
            {
                if (strNormal0 == "Y")
                {
                    eb = -tp / 2 + ss.Eccy[i0];
                    v2e = vyb.normalized * eb;
                }
                else
                {
                    eb = ss.Eccx[i0];
                    v2e = vxb.normalized * eb;
                }
            }
            else if (ss.SType[ss.MSection[i0] - 1] == "W")
            {
                if (strNormal0 == "X")
                {
                    if (cplate1 > 0)
                        eb = ss.Eccx[i0];
                    else
                        eb = tp / 2 + ss.ws[ss.MSection[i0] - 1].Value / 2f + ss.Eccx[i0];

                    v2e = vxb.normalized * eb;
                }
                else
                {
                    eb = ss.Eccy[i0];
                    v2e = vyb.normalized * eb;
                }
            }
            else if (ss.SType[ss.MSection[i0] - 1] == "HSS")
            {
                if (strNormal0 == "X")
                {
                    eb = ss.Eccx[i0];
                    v2e = vxb.normalized * eb;

                }
                else
                {
                    eb = ss.Eccy[i0];
                    v2e = vyb.normalized * eb;

                }

            }
            else
            {
                eb = tp / 2 + ss.Eccx[i0];
                v2e = vxb.normalized * eb;
                if (strNormal0 == "Y")
                {
                    eb = -tp / 2 + ss.Eccy[i0];
                    v2e = vyb.normalized * eb;
                }
            }
        }

        float d1 = ss.ds[ss.MSection[i0] - 1].Value; float bIC = ss.bs[ss.MSection[i0] - 1].Value;
        float d2 = ss.ds[ss.MSection[i1] - 1].Value; float bf2 = ss.bs[ss.MSection[i1] - 1].Value; float tf2 = ss.ws[ss.MSection[i1] - 1].Value;
        // Without an end plate, its thickness te is treated as zero in every beam offset below.
        if (endPL1 < 1) te = 0;
        float e2 = 0f;
        // e2 is the signed distance from the beam line to the face the brace meets, including
        // eccentricity. For example, normal "X" with d2 = 400, te = 10, sy1 = -1 and Eccy = 0
        // gives e2 = -210.
        if (strNormal1 == "Y") e2 = sx1 * (bf2 / 2 + te) + ss.Eccx[i1];
        else e2 = sy1 * (d2 / 2 + te) + ss.Eccy[i1];
        if (ss.SType[ss.MSection[i1] - 1] == "C") // location to web of C
        {
            if (strNormal1 == "Y")
            {
                if (sx1 > 0) e2 = sx1 * (0 + te) + ss.Eccx[i1];
                else
                    e2 = sx1 * (bf2 + te) + ss.Eccx[i1];
            }
            else
                e2 = sy1 * (d2 / 2 + te) + ss.Eccy[i1];
        }
        // e20 is the face offset used for the pL/pR line. It equals e2 except for W and C beams
        // with normal "Y", where it is based on tf2 instead of bf2.
        float e20 = e2;
        if (ss.SType[ss.MSection[i1] - 1] == "W" && strNormal1 == "Y") e20 = sx1 * (tf2 / 2 + te) + ss.Eccx[i1];
        if (ss.SType[ss.MSection[i1] - 1] == "C" && strNormal1 == "Y" && sx1 < 0) e20 = sx1 * (tf2 + te) + ss.Eccx[i1];

        // e21 repeats the face offset without eccentricity, measured from the member's own axis,
        // and z0 is built on it.
        float e21 = 0f;
        if (strNormal1 == "Y") e21 = sx1 * (tf2 / 2 + te);
        else e21 = sy1 * (d2 / 2 + te);
        if (ss.SType[ss.MSection[i1] - 1] == "C") // location to web of C
        {
            if (strNormal1 == "Y")
            {
                if (sx1 > 0)
                    e21 = sx1 * (0 + te);
                else
                    e21 = sx1 * (tf2 + te);
            }
            else
                e21 = sy1 * (d2 / 2 + te);
        }

        // e11 is returned to the caller. It uses half the end-plate thickness, so it locates the
        // mid-plane of the plate rather than its outer face.
        e11 = 0;
        if (strNormal1 == "Y") e11 = sx1 * (tf2 / 2 + te / 2f);
        else e11 = sy1 * (d2 / 2 + te / 2f);
        if (ss.SType[ss.MSection[i1] - 1] == "C") // location to web of C
        {
            if (strNormal1 == "Y")
            {
                if (sx1 > 0)
                    e11 = sx1 * (0 + te / 2f);
                else
                    e11 = sx1 * (tf2 + te / 2f);
            }
            else
                e11 = sy1 * (d2 / 2 + te / 2f);
        }

        // eL and eR are the distances from the brace reference line to its two outer edges. eL1
        // adds the size of the claw-angle section when one is used.
        float eL = 0f; float eR = 0f; float eL1 = 0f;
        if (ss.SType[ss.MSection[i0] - 1] == "WT")
        {
            eL = ss.Eccx[i0] + bIC / 2;
            eR = -ss.Eccx[i0] + bIC / 2;
        }
        else if (ss.SType[ss.MSection[i0] - 1] == "2L")
        {
            if (strNormal0 == "X")
            {
                if (sy0 > 0)
                {
                    eL = d1 - Mathf.Abs(ss.Eccy[i0]);
                    eR = Mathf.Abs(ss.Eccy[i0]);
                }
                else
                {
                    eL = Mathf.Abs(ss.Eccy[i0]);
                    eR = d1 - Mathf.Abs(ss.Eccy[i0]);
                }
            }
            else
            {
                eL = ss.Eccx[i0] + ss.bs[ss.MSection[i0] - 1].Value + ss.ws[ss.MSection[i0] - 1].Value / 2;
                eR = -ss.Eccx[i0] + ss.bs[ss.MSection[i0] - 1].Value + ss.ws[ss.MSection[i0] - 1].Value / 2;
            }
        }
        else if (ss.SType[ss.MSection[i0] - 1] == "W")
        {
            if (strNormal0 == "X")
            {
                eL = ss.Eccy[i0] + d1 / 2;
                eR = -ss.Eccy[i0] + d1 / 2;

                if (cplate1 > 0 && claw2 > 0)
                {
                    // clawSection2 is 1-based like MSection.
                    eL1 = ss.ds[clawSection2 - 1].Value;
                    eL = ss.Eccy[i0] + d1 / 2 + eL1;
                    eR = -ss.Eccy[i0] + d1 / 2 + eL1;
                }
            }
            else
            {
                eL1 = ss.ds[clawSection2 - 1].Value;
                eL = ss.Eccx[i0] + ss.ws[ss.MSection[i0] - 1].Value / 2 + eL1;
                eR = -ss.Eccx[i0] + ss.ws[ss.MSection[i0] - 1].Value / 2 + eL1;
            }
        }
        else if (ss.SType[ss.MSection[i0] - 1] == "HSS")
        {
            if (strNormal0 == "X")
            {
                eL = ss.Eccy[i0] + d1 / 2;
                eR = -ss.Eccy[i0] + d1 / 2;
            }
            else
            {
                eL = ss.Eccx[i0] + bIC / 2;
                eR = -ss.Eccx[i0] + bIC / 2;

            }

        }
        else
        {
            if (strNormal0 == "X")
            {
                eL = -Mathf.Abs(ss.Eccy[i0]) + d1;
                eR = Mathf.Abs(ss.Eccy[i0]);
            }
            else
            {
                eL = Mathf.Abs(ss.Eccx[i0]);
                eR = -Mathf.Abs(ss.Eccx[i0]) + bIC;
            }

        }

        // pii is the connected brace end moved by the eccentricity shift.
        pii = p0i + v2e;
        if (end0 == 2) pii = p0j + v2e;
        Vector3 p0L, p0R;
        // p0L/p0R form the beam face line pushed a further 20 units outward on the same side,
        // which gives a clearance line.
        if (strNormal1 == "Y")
        {
            p0L = p1i + q * (e2 + sx1 * 20) + v2e; p0R = p1j + q * (e2 + sx1 * 20) + v2e;
        }
        else
        {
            p0L = p1i + r * (e2 + sy1 * 20) + v2e; p0R = p1j + r * (e2 + sy1 * 20) + v2e;
        }
        Vector3 z0L = Vector3.zero, z0R = Vector3.zero;

        // Each brace edge line, offset eL on one side and eR on the other, is intersected with the
        // clearance line. The results are pa and pb.
        if (strNormal0 == "Y")
        {
            z0L = p0i + vxb.normalized * eL; z0L += v2e; z0R = p0j + vxb.normalized * eL; z0R += v2e;
        }
        else
        {
            z0L = p0i + vyb.normalized * eL; z0L += v2e; z0R = p0j + vyb.normalized * eL; z0R += v2e;
        }

        cc.Line2Intersection(out pa, z0L, (z0R - z0L).normalized, p0L, (p0R - p0L).normalized);
        if (strNormal0 == "Y")
        {
            z0L = p0i - vxb.normalized * eR; z0L += v2e; z0R = p0j - vxb.normalized * eR; z0R += v2e;
        }
        else
        {
            z0L = p0i - vyb.normalized * eR; z0L += v2e; z0R = p0j - vyb.normalized * eR; z0R += v2e;
        }
        cc.Line2Intersection(out pb, z0L, (z0R - z0L).normalized, p0L, (p0R - p0L).normalized);

        // Both hits are projected back onto the brace axis and measured from the far end of the
        // brace. The hit closer to the far end reaches deeper along the brace, so it governs where
        // the connection starts: pti[0] on the axis and pti[9] on the edge.
        Vector3 pi = cc.ProjectPointOnLine(p0i + v2e, (p0j - p0i).normalized, pa);
        float off0i = Vector3.Distance(p0j + v2e, pi);
        if (end0 == 2) off0i = Vector3.Distance(p0i + v2e, pi);
        Vector3 pj = cc.ProjectPointOnLine(p0i + v2e, (p0j - p0i).normalized, pb);
        float off0j = Vector3.Distance(p0j + v2e, pj);
        if (end0 == 2) off0j = Vector3.Distance(p0i + v2e, pj);

        if (off0i < off0j)
        {
            pti[0] = pi; pti[9] = pa;
        }
        else
        {
            pti[0] = pj; pti[9] = pb;
        }
        // pti[10] lies across the axis from pti[9], on the opposite side of pti[0].
        if (strNormal0 == "X")
            pti[10] = pti[0] + (eL1 + (d1 / 2)) * (pti[0] - pti[9]).normalized;
        else
            pti[10] = pti[0] + (eL1 + ss.ws[ss.MSection[i0] - 1].Value / 2) * (pti[0] - pti[9]).normalized;

        // find the offset between member ends and the evaluation points where brace and member points are intercsected.
        float off1 = 0; float o1 = 1;
        // off1 is non-zero only when a work point moved the end. It is negative when pii lies
        // beyond v1i as seen from v1j. off0 is then the distance from the connected end to pti[0],
        // corrected by off1.
        if (Vector3.Distance(v1i + v2e, v1j + v2e) < Vector3.Distance(pii, v1j + v2e)) o1 = -1;
        if (WPi > 0 || WPj > 0)
            off1 = o1 * Vector3.Distance(pii, v1i + v2e);
        off0 = Vector3.Distance(pii, pti[0]) + off1;

        // pti[1] is advanced along the brace by the bolt-group length 2·e0 + (n0 − 1)·p0, or by
        // the claw-angle values for W braces with claws. For example, e0 = 40, n0 = 3 and p0 = 75
        // give 230. Without bolts the advance is a single pitch.
        if (bolt1 > 0) // G1, P1, E1 are applicable
        {
            if (((cplate1 > 0 && strNormal0 == "X") || strNormal0 == "Y") && claw2 > 0 && ss.SType[ss.MSection[i0] - 1] == "W")  // C-Plate with claw angle, G2, P2
            {
                pti[1] = pti[0] + sz0 * vzb.normalized * ((2 * e0) + (n2 - 1) * p2);
            }
            else // apply g1, p1
            {
                pti[1] = pti[0] + sz0 * vzb.normalized * ((2 * e0) + (n0 - 1) * p0);
            }
        }
        else // g1, p1 are not applicable
        {
            if (((cplate1 > 0 && strNormal0 == "X") || strNormal0 == "Y") && claw2 > 0 && ss.SType[ss.MSection[i0] - 1] == "W")  // C-Plate with claw angle, G2, P2
            {
                pti[1] = pti[0] + sz0 * vzb.normalized * (p2);
            }
            else
            {
                pti[1] = pti[0] + sz0 * vzb.normalized * (p0);
            }
        }
        // pti[2] and pti[3] are the two outer corners at pti[1], each 20 units beyond its edge
        // distance.
        if (ss.SType[ss.MSection[i0] - 1] == "WT")
        {
            pti[2] = pti[1] + (20 + eL) * vxb.normalized;
            pti[3] = pti[1] - (20 + eR) * vxb.normalized;
        }
        else if (ss.SType[ss.MSection[i0] - 1] == "2L")
        {
            if (strNormal0 == "X")
            {
                pti[2] = pti[1] + (20 + eL) * vyb.normalized;
                pti[3] = pti[1] - (20 + eR) * vyb.normalized;
            }
            else
            {
                pti[2] = pti[1] + (20 + eL) * vxb.normalized;
                pti[3] = pti[1] - (20 + eR) * vxb.normalized;
            }

        }
        else if (ss.SType[ss.MSection[i0] - 1] == "W" || ss.SType[ss.MSection[i0] - 1] == "HSS")
        {
            if (strNormal0 == "X")
            {
                pti[2] = pti[1] + (20 + eL) * vyb.normalized;
                pti[3] = pti[1] - (20 + eR) * vyb.normalized;
            }
            else
            {
                pti[2] = pti[1] + (20 + eL) * vxb.normalized;
                pti[3] = pti[1] - (20 + eR) * vxb.normalized;
            }

        }
        else
        {
            if (strNormal0 == "X")
            {
                pti[2] = pti[1] + (20 + eL) * vyb.normalized;
                pti[3] = pti[1] - (20 + eR) * vyb.normalized;
            }
            else
            {
                pti[2] = pti[1] + (20 + eL) * vxb.normalized;
                pti[3] = pti[1] - (20 + eR) * vxb.normalized;
            }
        }

        // pL/pR is the beam face line at offset e20, without the 20-unit clearance.
        Vector3 pL, pR;
        if (strNormal1 == "Y")
        {
            pL = p1i + v2e + q.normalized * e20; pR = p1j + v2e + q.normalized * e20;
        }
        else
        {
            pL = p1i + v2e + r.normalized * e20; pR = p1j + v2e + r.normalized * e20;
        }

        // pti[2] must be the corner on the beam side. If its perpendicular to the face meets the
        // brace axis beyond it, it already is. Otherwise the corners and the pti[9]/pti[10] pair
        // are swapped so both pairs stay consistent, and pti[4] is the foot of pti[2] on the face.
        p = cc.ProjectPointOnLine(pL, (pR - pL).normalized, pti[2]);
        cc.Line2Intersection(out pa, pti[2], (p - pti[2]).normalized, p0i + v2e, (p0j - p0i).normalized);
        if (Vector3.Distance(pa, p) > Vector3.Distance(pti[2], p)) pti[4] = p;
        else
        {
            pb = pti[2]; pti[2] = pti[3]; pti[3] = pb;
            pb = pti[9]; pti[9] = pti[10]; pti[10] = pb;
            pti[4] = cc.ProjectPointOnLine(pL, (pR - pL).normalized, pti[2]);
        }

        // pti[5] is where a line from pti[3] parallel to the brace meets the face. pti[6] is the
        // foot of pti[3] on the pti[4]–pti[2] line. pti[7] and pti[8] are where lines from pti[5]
        // and pti[3] cross the brace axis through pii.
        cc.Line2Intersection(out pti[5], pti[3], vzb.normalized, pL, (pR - pL).normalized);
        pti[6] = cc.ProjectPointOnLine(pti[4], (pti[2] - pti[4]).normalized, pti[3]);
        cc.Line2Intersection(out pti[7], pti[5], pp.normalized, pii, vzb.normalized);
        cc.Line2Intersection(out pti[8], pti[3], (pti[6] - pti[3]).normalized, pii, vzb.normalized);

        // Lx is shortened by 25/tan(a) to allow for the slope, then rounded. At a = 45° the
        // reduction is exactly 25.
        Lx = Mathf.Round(Vector3.Distance(pti[5], pti[4]) - 25f / Mathf.Tan(a * Mathf.PI / 180f));
        Lz = Mathf.Round(Vector3.Distance(pti[6], pti[4]));

        // Mode 0 or 1 follows the beam normal. This call supplies x0; the Loc it returns is
        // replaced by one of the three formulas below.
        if (strNormal1 == "X")
            cc.HoleProjectOnMember(pii, mid1, 0, out x0, out Loc);
        else
            cc.HoleProjectOnMember(pii, mid1, 1, out x0, out Loc);

        // z0 is the middle of the Lz length, measured outward from the face offset e21.
        if (strNormal1 == "Y")
            z0 = e21 + sx1 * Lz / 2;
        else
            z0 = e21 + sy1 * Lz / 2;
        float Lxb = Vector3.Distance(pti[5], pti[7]) - 25f / Mathf.Tan(a * Mathf.PI / 180f);
        float Lzb = Vector3.Distance(pti[4], pti[7]);
        float d21 = Vector3.Distance(p1i + v2e, pii);
        // Loc is the position along the beam, measured from the shifted beam start, of the middle
        // of the connection length (Lzb + Lxb). The first case applies when pti[4] lies closer to
        // the beam start than pti[7]. A positive dot product means pii lies outside the beam
        // segment on one side.
        if (Vector3.Distance(pti[4], pL) < Vector3.Distance(pti[7], pL))
            Loc = d21 - Mathf.Abs(e20) / Mathf.Tan(a * Mathf.PI / 180f) - Lzb + (Lzb + Lxb) / 2;
        else if (Vector3.Dot((pii - p1i - v2e).normalized, (pii - p1j - v2e).normalized) > 0) // exclude connection to flange
            Loc = -d21 + Mathf.Abs(e20) / Mathf.Tan(a * Mathf.PI / 180f) + Lzb - (Lzb + Lxb) / 2;
        else
            Loc = d21 + Mathf.Abs(e20) / Mathf.Tan(a * Mathf.PI / 180f) + Lzb - (Lzb + Lxb) / 2;

        // The component references are cleared before every return in this method.
        cc = null; ss = null; dd = null;
        return ck;
    }
    /// <summary>
    /// Adds id only when it is not already in the list, so a list with no duplicates stays that
    /// way. The search is a linear scan that stops at the first match.
    /// </summary>
    public void AddSelList(List<int> listSelVB, int id)
    {
        bool found = false;
        if (listSelVB.Count > 0)
        {
            for (int i = 0; i < listSelVB.Count; i++)
            {
                if (listSelVB[i] == id)
                {
                    found = true;
                    break;
                }
            }
        }
        if (!found)
        {
            listSelVB.Add(id);
        }
    }
    /// <summary>
    /// Only forwards to ReadInfoSelVB1.
    /// </summary>
    public void ReadInforVB0()
    {

        // current selected members

        ReadInfoSelVB1();

    }
}
