/*
 * Computes world-space positions, orientation angles and outline vertices for members, holes, misc
 * points and KT entries of a structural model. It reads and writes the parallel lists of the View
 * component on the object named "Main Camera". Every method maps an ID to a list position with
 * IndexOf, and a member's end coordinates come from its joints unless FindWPXYZ reports a work
 * point for that end. DrawObject.RotatePoint2 turns local offsets into world points, and Commons
 * fills vertex lists that DrawObject stores, with the results landing in MNormal or MPNormal.
 * GetMXYZ writes the center, angles and lengths that GetMiscPXYZ, GetHoleXYZ and VxyzMember read,
 * and GetMiscPXYZ writes the misc-point origin that VxyzMiscP and the misc-point branch of
 * GetHoleXYZ read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds no fields of its own. Every method looks up View, DrawObject or Commons again on each
/// call, so all state lives in those components.
/// </summary>
public class GetPoints : MonoBehaviour {

    // Get XYZ coordinates for Holes or Misc Points, specified by ID
    public void GetHoleXYZ(int id) {

        // GameObject.Find returns null when no object has this name, and the GetComponent call on
        // it then throws, so the camera object must exist and carry DrawObject and View.
        DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        // A missing hole id makes IndexOf return -1, and the next index access throws.
        int k = v.HoleID.IndexOf(id);
        float ox = v.HoleX[k];
        float oz = v.HoleZ[k];

        // The sign of HoleMP selects the host: a positive value is a member id, and otherwise the
        // negated value is looked up as a misc point id. Zero also goes to the misc branch and
        // looks up MPID for 0.
        if (v.HoleMP[k] > 0) {
            int im = v.MemID.IndexOf(v.HoleMP[k]);
            float ex = v.Eccx[im];
            float ey = v.Eccy[im];

            // MSection is 1-based, so entry n of the section tables ts, ws, ds and bs sits at
            // index n-1.
            float WT = v.ts[v.MSection[im] - 1].Value;
            float WW = v.ws[v.MSection[im] - 1].Value;
            float WD = v.ds[v.MSection[im] - 1].Value;
            float Bf = v.bs[v.MSection[im] - 1].Value;

            // The member's left and right joints give default end coordinates, which work points
            // may replace below.
            int jj = v.JtID.IndexOf(v.LJoint[im]);
            float x1 = v.JX[jj];
            float y1 = v.JY[jj];
            float z1 = v.JZ[jj];

            jj = v.JtID.IndexOf(v.RJoint[im]);
            float x2 = v.JX[jj];
            float y2 = v.JY[jj];
            float z2 = v.JZ[jj];

            int wp1, wp2, i1, i2;
            // The outputs are received crosswise: the caller's wp2 holds FindWPXYZ's end-1 work
            // point and wp1 its end-2 work point. Both are 1-based, hence the -1 when indexing
            // WPX.
            FindWPXYZ(v.MemID[im], out wp2, out wp1, out i1, out i2);

            if (i1 > 0) {
                x1 = v.WPX[wp2 - 1];
                y1 = v.WPY[wp2 - 1];
                z1 = v.WPZ[wp2 - 1];
            }

            if (i2 > 0) {
                x2 = v.WPX[wp1 - 1];
                y2 = v.WPY[wp1 - 1];
                z2 = v.WPZ[wp1 - 1];
            }

            // The work-line midpoint and the unextended length MLen0 are used here, together with
            // the angles GetMXYZ writes; none of these are recomputed in this method.
            float mx0 = (x1 + x2) / 2;
            float my0 = (y1 + y2) / 2;
            float mz0 = (z1 + z2) / 2;
            float mLen0 = v.MLen0[im];
            float angx = v.MAngx[im];
            float angy = v.MAngy[im];
            float angz = v.MAngz[im];
            Vector3 p1z = new Vector3();
            // p1z is the member's start on the work line, and p1x and p1y lie 1000 units along the
            // local x and y axes from it. Only their direction is used after normalizing.
            d.RotatePoint2(mx0, my0, mz0, 0, 0, -mLen0 / 2, angx, angy, angz, out p1z.x, out p1z.y, out p1z.z);
            Vector3 p1x = new Vector3();
            d.RotatePoint2(mx0, my0, mz0, 1000, 0, -mLen0 / 2, angx, angy, angz, out p1x.x, out p1x.y, out p1x.z);
            Vector3 p1y = new Vector3();
            d.RotatePoint2(mx0, my0, mz0, 0, 1000, -mLen0 / 2, angx, angy, angz, out p1y.x, out p1y.y, out p1y.z);
            Vector3 p2z = new Vector3();
            d.RotatePoint2(mx0, my0, mz0, 0, 0, +mLen0 / 2, angx, angy, angz, out p2z.x, out p2z.y, out p2z.z);

            Vector3 bP1;  // start of vx, vy, vz

            // vx, vy and vz form the member's world-space local frame, with vz running from start
            // to end.
            Vector3 vx = (p1x - p1z).normalized;
            Vector3 vy = (p1y - p1z).normalized;
            Vector3 vz = (p2z - p1z).normalized;

            // bP1 starts at the member start, moves oz along the axis and then by the member
            // eccentricities. The hole offset ox is applied per section type below.
            bP1 = p1z + vz * oz + vy * ey + vx * ex;
            string sType = v.SType[v.MSection[im] - 1];
            float yy0 = 0, zz0 = 0;

            // For these types the face code HoleFW decides the shift. Face 0 moves ox along vx and
            // +yy0 along vy, face 1 moves ox along vy only, and any other code moves ox along vx
            // and -yy0 along vy. Example: WD=300 and WT=10 give yy0=145.
            if (sType == "W" || sType == "C" || sType == "Z") {
                yy0 = WD / 2 - WT / 2;
                if (v.HoleFW[k] == 0) {
                    bP1 = bP1 + vx * ox + vy * yy0;
                }
                else if (v.HoleFW[k] == 1) {
                    bP1 += vy * ox;
                }
                else {
                    bP1 = bP1 + vx * ox - vy * yy0;
                }
            }
            else if (sType == "L") {
                // For L sections, face 0 shifts +WT/2 along vy, and any other face shifts -WT/2
                // along vx with ox along vy.
                zz0 = -WT / 2;
                yy0 = WT / 2;
                if (v.HoleFW[k] == 0) {
                    bP1 = bP1 + vx * ox + vy * yy0;
                }
                else {
                    bP1 = bP1 + vx * zz0 + vy * ox;
                }
            }
            else if (sType == "WT") {
                yy0 = -WT / 2;
                if (v.HoleFW[k] == 0) {
                    bP1 = bP1 + vx * ox + vy * yy0;
                }
                else {
                    bP1 += vy * ox;
                }
            }
            else if (sType == "2L") {
                yy0 = WT / 2;
                if (v.HoleFW[k] == 0) {
                    bP1 = bP1 + vx * ox + vy * yy0;
                }
                else {
                    bP1 += vy * ox;
                }
            }
            else {
                // Section types not named above take no depth shift: face 0 offsets along vx and
                // any other face along vy.
                if (v.HoleFW[k] == 0) {
                    bP1 += vx * ox;
                }
                else {
                    bP1 += vy * ox;
                }
            }

            Vector3 P1, P2;
            float W1 = 0;
            // P1 and P2 are the two ends of the hole, spaced W1 apart and centered on bP1. For
            // faces 0 and 2 the span runs along vy, and a type outside both lists (e.g. HSS)
            // leaves W1 at 0, so P1 equals P2.
            if (v.HoleFW[k] == 0 || v.HoleFW[k] == 2) {
                if (sType == "W" || sType == "C" || sType == "L" || sType == "2L" || sType == "WT" || sType == "Z") {
                    W1 = WT;
                }
                else if (sType == "R") {
                    W1 = WD;
                }
                // Example: a W section with WT=10 gives P1 = bP1 + 5·vy and P2 = bP1 - 5·vy.
                P1 = bP1 + vy * (W1 / 2);
                P2 = bP1 + vy * (-W1 / 2);
            }
            else {
                if (sType == "W" || sType == "C" || sType == "WT") {
                    W1 = WW;
                }
                else if (sType == "R") {
                    W1 = Bf;
                }
                else if (sType == "L" || sType == "Z") {
                    W1 = WT;
                }
                else if (sType == "2L") {
                    W1 = WT * 2 + WW;
                }
                P1 = bP1 + vx * (W1 / 2);
                P2 = bP1 + vx * (-W1 / 2);
            }

            // A new hole's points are appended. This keeps index k aligned with HoleID only when k
            // equals the current count.
            if (k < v.HoleP1.Count) {
                v.HoleP1[k] = P1;
                v.HoleP2[k] = P2;
            }
            else {
                v.HoleP1.Add(P1);
                v.HoleP2.Add(P2);
            }

        }
        else {
            // Misc-point host: the hole is placed relative to the plate origin that GetMiscPXYZ
            // stored in MPX0, MPY0 and MPZ0.
            int iMP = v.MPID.IndexOf(-v.HoleMP[k]);

            // MiscPLType is 1-based into the plate tables. MiscPt gives the plate thickness.
            float MPThickness = v.MiscPt[v.MiscPLType[iMP] - 1];

            Vector3 p0;
            p0.x = v.MPX0[iMP];
            p0.y = v.MPY0[iMP];
            p0.z = v.MPZ0[iMP];

            Vector3 vx, vy, vz;
            // The outputs are taken with x and y exchanged, so VxyzMiscP's first axis becomes vy
            // here and carries ox, while its second axis carries the thickness.
            VxyzMiscP(v.MPID[iMP], out vy, out vx, out vz);
            Vector3 p1, p2;

            // p1 and p2 sit on opposite plate faces, half a thickness each side of the offset
            // point.
            p1 = p0 + vy * ox + vx * MPThickness / 2 + vz * oz;
            p2 = p0 + vy * ox - vx * MPThickness / 2 + vz * oz;

            // Unlike the member branch, this writes by index, so HoleP1 and HoleP2 must already
            // hold an entry at k.
            v.HoleP1[k] = p1;
            v.HoleP2[k] = p2;

        }

        d = null;
        v = null;
    }
    //------------------------------------Get Misc Point's direction vectors
    public void VxyzMiscP(int id, out Vector3 vx, out Vector3 vy, out Vector3 vz) {

        // Returns unit axes for a misc point by rotating three probe points about the stored
        // origin and normalizing their offsets. GetMiscPXYZ must have set that origin.
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        int p = v.MPID.IndexOf(id);
        float x0 = v.MPX0[p];
        float y0 = v.MPY0[p];
        float z0 = v.MPZ0[p];
        Vector3 pt0 = new Vector3(x0, y0, z0);
        float angle = v.MiscAngle[p];

        // The host member's x and y angles are used, but the misc point's own MiscAngle replaces
        // the member's z angle.
        int k = v.MemID.IndexOf(v.MiscMember[p]);
        float Angx = v.MAngx[k];
        float Angy = v.MAngy[k];

        Vector3 P1x = new Vector3(), P1y = new Vector3(), P1z = new Vector3();
        // With MiscDirect 1, the probes are tilted by MiscAnglex and MiscAnglez, converted from
        // degrees to radians. Example: both angles 0 give probes (1000,0,0), (0,0,-1000) and
        // (0,1000,0).
        if (v.MiscDirect[p] == 1) {
            float ax = v.MiscAnglex[p] * Mathf.PI / 180; //X轴需要的角度
            float ay = v.MiscAnglez[p] * Mathf.PI / 180; //Y轴向需要的角度
            d.RotatePoint2(x0, y0, z0, 1000 * Mathf.Cos(ay), 0, -1000 * Mathf.Sin(ay), Angx, Angy, angle, out P1x.x, out P1x.y, out P1x.z);
            d.RotatePoint2(x0, y0, z0, -1000 * Mathf.Sin(ay), 1000 * Mathf.Sin(ax), -1000 * Mathf.Cos(ax) * Mathf.Cos(ay), Angx, Angy, angle, out P1y.x, out P1y.y, out P1y.z);
            d.RotatePoint2(x0, y0, z0, 0, 1000 * Mathf.Cos(ax), 1000 * Mathf.Sin(ax), Angx, Angy, angle, out P1z.x, out P1z.y, out P1z.z);
        }
        else {
            // Otherwise the axes are permuted: the returned vx follows local z, vy local x and vz
            // local y.
            d.RotatePoint2(x0, y0, z0, 0, 0, 1000, Angx, Angy, angle, out P1x.x, out P1x.y, out P1x.z);
            d.RotatePoint2(x0, y0, z0, 1000, 0, 0, Angx, Angy, angle, out P1y.x, out P1y.y, out P1y.z);
            d.RotatePoint2(x0, y0, z0, 0, 1000, 0, Angx, Angy, angle, out P1z.x, out P1z.y, out P1z.z);
        }

        // The probe length of 1000 cancels out in normalizing. A probe that lands on the origin
        // would give a zero vector.
        vx = (P1x - pt0).normalized;
        vy = (P1y - pt0).normalized;
        vz = (P1z - pt0).normalized;
    }
    /// <summary>
    /// Returns the member's world-space local axes. It rotates 1000-unit probes about the center
    /// GetMXYZ stored, then normalizes the offsets.
    /// </summary>
    public void VxyzMember(int id, out Vector3 vx, out Vector3 vy, out Vector3 vz) {

        View v = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        Vector3 pt0;
        int k = v.MemID.IndexOf(id);
        pt0.x = v.MX0[k];
        pt0.y = v.MY0[k];
        pt0.z = v.MZ0[k];
        float Angx = v.MAngx[k];
        float Angy = v.MAngy[k];
        float Angz = v.MAngz[k];

        Vector3 P1x = new Vector3();
        d.RotatePoint2(pt0.x, pt0.y, pt0.z, 1000, 0, 0, Angx, Angy, Angz, out P1x.x, out P1x.y, out P1x.z);
        Vector3 P1y = new Vector3();
        d.RotatePoint2(pt0.x, pt0.y, pt0.z, 0, 1000, 0, Angx, Angy, Angz, out P1y.x, out P1y.y, out P1y.z);
        Vector3 P1z = new Vector3();
        d.RotatePoint2(pt0.x, pt0.y, pt0.z, 0, 0, 1000, Angx, Angy, Angz, out P1z.x, out P1z.y, out P1z.z);

        vx = (P1x - pt0).normalized;
        vy = (P1y - pt0).normalized;
        vz = (P1z - pt0).normalized;

        return;
    }
    //-------
    public void GetKTXYZ(int id) {
        // Derives a KT entry's midpoint, orientation and length from its two endpoints in the same
        // way GetMXYZ does, without offsets or work points.
        View v = GameObject.Find("Main Camera").GetComponent<View>();

        int k = v.KTID.IndexOf(id);
        float x1, y1, z1, x2, y2, z2;

        x1 = v.KTX1[k];
        y1 = v.KTY1[k];
        z1 = v.KTZ1[k];
        x2 = v.KTX2[k];
        y2 = v.KTY2[k];
        z2 = v.KTZ2[k];

        // LHyp is the full 3D length. LDown is the length projected onto the horizontal x-z plane.
        float LHyp = Mathf.Sqrt(Mathf.Pow(x2 - x1, 2) + Mathf.Pow(y2 - y1, 2) + Mathf.Pow(z2 - z1, 2));
        float LDown = Mathf.Sqrt(Mathf.Pow(x2 - x1, 2) + Mathf.Pow(z2 - z1, 2));
        v.KTX0[k] = (x1 + x2) / 2;
        v.KTY0[k] = (y1 + y2) / 2;
        v.KTZ0[k] = (z1 + z2) / 2;
        // 57.29578 converts radians to degrees. Example: ends (0,0,0) and (0,10,0) give LDown 0,
        // so angx = -90 and angy = atan2(0,0) = 0.
        v.KTAngx[k] = -1f * Mathf.Atan2(y2 - y1, LDown) * 57.29578f;
        v.KTAngy[k] = Mathf.Atan2(x2 - x1, z2 - z1) * 57.29578f;
        v.KTAngz[k] = 0;
        v.KTLen0[k] = LHyp;
    }
    /// <summary>
    /// Places a misc point (plate) along its host member and stores its origin. It reads the
    /// center, angles and both lengths GetMXYZ wrote, so the member must be computed first.
    /// </summary>
    public void GetMiscPXYZ(int id) {

        DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int jmp = v.MPID.IndexOf(id);

        // MiscPLType is 1-based, and the plate thickness mpTh sets the half-thickness shift at
        // either member end.
        int p = v.MiscPLType[jmp];
        float mpTh = v.MiscPt[p - 1];    //thickness

        float Loc = v.MiscLoc[jmp];
        float ex = v.MiscEx[jmp];
        float ey = v.MiscEy[jmp];
        // The host member's eccentricities are added to the plate's own ex and ey below.
        int k = v.MemID.IndexOf(v.MiscMember[jmp]);

        float einsx = v.Eccx[k];
        float einsy = v.Eccy[k];

        float LOffset = v.LOff[k];
        float ROffset = v.ROff[k];

        int jj = v.JtID.IndexOf(v.LJoint[k]);
        float x1 = v.JX[jj];
        float y1 = v.JY[jj];
        float z1 = v.JZ[jj];

        jj = v.JtID.IndexOf(v.RJoint[k]);
        float x2 = v.JX[jj];
        float y2 = v.JY[jj];
        float z2 = v.JZ[jj];

        int wp1, wp2, i1, i2;
        // The same crosswise work-point mapping as in GetHoleXYZ.
        FindWPXYZ(v.MemID[k], out wp2, out wp1, out i1, out i2);

        if (i1 > 0) {
            x1 = v.WPX[wp2 - 1];
            y1 = v.WPY[wp2 - 1];
            z1 = v.WPZ[wp2 - 1];
        }

        if (i2 > 0) {
            x2 = v.WPX[wp1 - 1];
            y2 = v.WPY[wp1 - 1];
            z2 = v.WPZ[wp1 - 1];
        }

        float mx0 = (x1 + x2) / 2;
        float my0 = (y1 + y2) / 2;
        float mz0 = (z1 + z2) / 2;
        // Two centers are in play: the work-line midpoint with MLen0, and the offset-extended
        // center MX0 with MLen0a.
        float mLen0 = v.MLen0[k];

        float xx1 = v.MX0[k];
        float yy1 = v.MY0[k];
        float zz1 = v.MZ0[k];
        float mLen0a = v.MLen0a[k];

        float angx = v.MAngx[k];
        float angy = v.MAngy[k];
        float angz = v.MAngz[k];

        Vector3 p1 = new Vector3();
        // p1 is the start of the work line, while pz and P2 are the ends of the offset-extended
        // member.
        d.RotatePoint2(mx0, my0, mz0, 0, 0, -mLen0 / 2, angx, angy, angz, out p1.x, out p1.y, out p1.z);
        Vector3 pz = new Vector3();
        d.RotatePoint2(xx1, yy1, zz1, 0, 0, -mLen0a / 2, angx, angy, angz, out pz.x, out pz.y, out pz.z);
        Vector3 P2 = new Vector3();
        d.RotatePoint2(xx1, yy1, zz1, 0, 0, +mLen0a / 2, angx, angy, angz, out P2.x, out P2.y, out P2.z);

        Vector3 p1x = new Vector3();
        d.RotatePoint2(xx1, yy1, zz1, 1000, 0, -mLen0a / 2, angx, angy, angz, out p1x.x, out p1x.y, out p1x.z);
        Vector3 p1y = new Vector3();
        d.RotatePoint2(xx1, yy1, zz1, 0, 1000, -mLen0a / 2, angx, angy, angz, out p1y.x, out p1y.y, out p1y.z);

        // The local frame is taken at the extended start pz. The vectors are already unit length,
        // so the later .normalized calls do not change them.
        Vector3 vx = (p1x - pz).normalized;
        Vector3 vy = (p1y - pz).normalized;
        Vector3 vz = (P2 - pz).normalized;
        Vector3 bP1;

        // With MiscDirect 1, a location at or before the left offset snaps to the extended left
        // end, and one at or past MLen0 plus the right offset snaps to the extended right end. In
        // both cases the plate is pushed outward by half its thickness.
        if (v.MiscDirect[jmp] == 1) {
            // Example: LOffset 0 and Loc 0 satisfy -0 >= 0, so with mpTh 10 the origin is 5 units
            // before pz along -vz.
            if (-Loc >= LOffset) {
                //pick location from L end
                bP1 = pz + vz.normalized * -(mpTh / 2) + vy.normalized * (einsy + ey) + vx.normalized * (einsx + ex);
            }
            else if (Loc >= mLen0 + ROffset) {
                //pick location from R end
                bP1 = pz + vz.normalized * (mLen0a + mpTh / 2) + vy.normalized * (einsy + ey) + vx.normalized * (einsx + ex);
            }
            else {//pick location from L end
                bP1 = p1 + vz.normalized * Loc + vy.normalized * (einsy + ey) + vx.normalized * (einsx + ex);
            }
        }
        else {
            // Other directions measure Loc from the work-line start p1, with no snapping to the
            // ends.
            bP1 = p1 + vz.normalized * Loc + vy.normalized * (einsy + ey) + vx.normalized * (einsx + ex);
        }

        v.MPX0[jmp] = bP1.x;
        v.MPY0[jmp] = bP1.y;
        v.MPZ0[jmp] = bP1.z;

        // MPNormal is reset, and it gets a new value only when GetMPPtsPolygon runs for a plate
        // with a cut.
        v.MPNormal[jmp] = 0;

        // A plate is rebuilt as a polygon only if at least one of its four cut types is positive.
        if (v.MPCutTypea[jmp] > 0 || v.MPCutTypeb[jmp] > 0 || v.MPCutTypec[jmp] > 0 || v.MPCutTyped[jmp] > 0) { GetMPPtsPolygon(id); }

        v = null;
    }

    /// <summary>
    /// Computes a member's extended center, orientation angles and lengths from its joints or work
    /// points. It then rebuilds the outline polygon when the section type has end features set.
    /// </summary>
    public void GetMXYZ(int id) {
        float x1, y1, z1, x2, y2, z2;
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int k = v.MemID.IndexOf(id);
        int jj = v.JtID.IndexOf(v.LJoint[k]);
        x1 = v.JX[jj];
        y1 = v.JY[jj];
        z1 = v.JZ[jj];
        jj = v.JtID.IndexOf(v.RJoint[k]);
        x2 = v.JX[jj];
        y2 = v.JY[jj];
        z2 = v.JZ[jj];

        float WT = v.ds[v.MSection[k] - 1].Value;
        float WW = v.bs[v.MSection[k] - 1].Value;
        float WD = v.ts[v.MSection[k] - 1].Value;
        float Bf = v.ws[v.MSection[k] - 1].Value;

        float Angle = v.MAngle[k];
        float LOffset = v.LOff[k];
        float ROffset = v.ROff[k];

        int wp1, wp2, i1, i2;
        // Work points replace joint coordinates for whichever end FindWPXYZ reports.
        FindWPXYZ(id, out wp2, out wp1, out i1, out i2);

        if (i1 > 0) {
            x1 = v.WPX[wp2 - 1];
            y1 = v.WPY[wp2 - 1];
            z1 = v.WPZ[wp2 - 1];
        }

        if (i2 > 0) {
            x2 = v.WPX[wp1 - 1];
            y2 = v.WPY[wp1 - 1];
            z2 = v.WPZ[wp1 - 1];
        }
        // Coincident ends give LHyp 0, and the divisions below then produce non-finite
        // coordinates.
        float LHyp = Mathf.Sqrt(Mathf.Pow(x2 - x1, 2) + Mathf.Pow(y2 - y1, 2) + Mathf.Pow(z2 - z1, 2));

        //x new
        float newx1 = (x1 - x2) * LOffset / LHyp + x1;
        // The start moves back along the member line by LOffset. Example: x1=0, x2=10 and
        // LOffset=2 give LHyp 10 and newx1 = -10·2/10 + 0 = -2.
        float newy1 = (y1 - y2) * LOffset / LHyp + y1;
        float newz1 = (z1 - z2) * LOffset / LHyp + z1;

        //x new
        float newx2 = (x2 - x1) * (LHyp + ROffset) / LHyp + x1;
        // The end moves past x2 by ROffset. Continuing the example with ROffset=3: newx2 =
        // 10·13/10 + 0 = 13, giving mx0 5.5 and mLen0 15.
        float newy2 = (y2 - y1) * (LHyp + ROffset) / LHyp + y1;
        float newz2 = (z2 - z1) * (LHyp + ROffset) / LHyp + z1;

        float mx0 = (newx1 + newx2) / 2;
        float my0 = (newy1 + newy2) / 2;
        float mz0 = (newz1 + newz2) / 2;

        // A negative offset shortens the member instead of extending it.
        float mLen0 = LHyp + LOffset + ROffset;

        float LDown = Mathf.Sqrt(Mathf.Pow(x2 - x1, 2) + Mathf.Pow(z2 - z1, 2));
        // The angles come from the unextended end points. Offsets lie along the same line, so they
        // do not change the direction.
        float angx = -1f * Mathf.Atan2(y2 - y1, LDown) * 57.29578f;
        float angy = Mathf.Atan2(x2 - x1, z2 - z1) * 57.29578f;
        float angz = Angle;

        v.MX0[k] = mx0;
        v.MY0[k] = my0;
        v.MZ0[k] = mz0;
        v.MAngx[k] = angx;
        v.MAngy[k] = angy;
        v.MAngz[k] = angz;
        // MLen0 keeps the work-line length (10 in the example), while MLen0a keeps the extended
        // length (15).
        v.MLen0[k] = LHyp;
        v.MLen0a[k] = mLen0;

        // MNormal is reset before the polygon checks. GetPtsPolygon reads MLen0a, so these writes
        // must come first.
        v.MNormal[k] = 0;

        // Each section type checks only the features its polygon builder uses. Example: an L
        // section is rebuilt only for block values, never for skew or slope.
        if (v.SType[v.MSection[k] - 1] == "W") {
            if (Mathf.Abs(v.LSkew[k]) > 0 || Mathf.Abs(v.RSkew[k]) > 0 || Mathf.Abs(v.LSlope[k]) > 0 || Mathf.Abs(v.RSlope[k]) > 0 || v.LCopeT[k] > 0 || v.LCopeB[k] > 0 || v.RCopeT[k] > 0 || v.RCopeB[k] > 0 || v.LBlockN[k] > 0 || v.LBlockP[k] > 0 || v.RBlockN[k] > 0 || v.RBlockP[k] > 0) {
                GetPtsPolygon(id);
            }
        }
        if (v.SType[v.MSection[k] - 1] == "C") {
            if (Mathf.Abs(v.LSkew[k]) > 0 || Mathf.Abs(v.RSkew[k]) > 0 || Mathf.Abs(v.LSlope[k]) > 0 || Mathf.Abs(v.RSlope[k]) > 0 || v.LCopeT[k] > 0 || v.LCopeB[k] > 0 || v.RCopeT[k] > 0 || v.RCopeB[k] > 0 || v.LBlockN[k] > 0 || v.RBlockN[k] > 0) {
                GetPtsPolygon(id);
            }
        }
        if (v.SType[v.MSection[k] - 1] == "HSS") {
            if (Mathf.Abs(v.LSkew[k]) > 0 || Mathf.Abs(v.RSkew[k]) > 0 || Mathf.Abs(v.LSlope[k]) > 0 || Mathf.Abs(v.RSlope[k]) > 0 || v.LBlockN[k] > 0 || v.LBlockP[k] > 0 || v.RBlockN[k] > 0 || v.RBlockP[k] > 0) {
                GetPtsPolygon(id);
            }
        }
        if (v.SType[v.MSection[k] - 1] == "R") {
            if (Mathf.Abs(v.LSkew[k]) > 0 || Mathf.Abs(v.RSkew[k]) > 0 || Mathf.Abs(v.LSlope[k]) > 0 || Mathf.Abs(v.RSlope[k]) > 0) {
                GetPtsPolygon(id);
            }
        }
        if (v.SType[v.MSection[k] - 1] == "L") {
            if (v.LBlockN[k] > 0 || v.LBlockP[k] > 0 || v.RBlockN[k] > 0 || v.RBlockP[k] > 0) {
                GetPtsPolygon(id);
            }
        }
        if (v.SType[v.MSection[k] - 1] == "CY" || v.SType[v.MSection[k] - 1] == "P") {
            if (Mathf.Abs(v.LSlope[k]) > 0 || Mathf.Abs(v.RSlope[k]) > 0) {
                GetPtsPolygon(id);
            }
        }

        v = null;
    }
    //--------------------
    public void GetPtsPolygon(int id) {

        // n0 is passed unchanged to each Commons builder.
        float n0 = 13;

        View v = GameObject.Find("Main Camera").GetComponent<View>();

        // The section dimensions and the extended length MLen0a that GetMXYZ stored define the
        // solid.
        int k = v.MemID.IndexOf(id);
        float WD = v.ds[v.MSection[k] - 1].Value;
        float Bf = v.bs[v.MSection[k] - 1].Value;
        float WT = v.ts[v.MSection[k] - 1].Value;
        float WW = v.ws[v.MSection[k] - 1].Value;
        float L1 = v.MLen0a[k];

        // Skew and slope are stored in degrees, and the builders take radians.
        float skew1 = v.LSkew[k] * Mathf.PI / 180;
        float skew2 = v.RSkew[k] * Mathf.PI / 180;
        float slope1 = v.LSlope[k] * Mathf.PI / 180;
        float slope2 = v.RSlope[k] * Mathf.PI / 180;

        List<Vector3> Top1 = new List<Vector3>();
        List<Vector3> Top2 = new List<Vector3>();
        List<Vector3> Bot1 = new List<Vector3>();
        List<Vector3> Bot2 = new List<Vector3>();
        List<Vector3> Left1 = new List<Vector3>();
        List<Vector3> Left2 = new List<Vector3>();
        List<Vector3> Right1 = new List<Vector3>();
        List<Vector3> Right2 = new List<Vector3>();
        Top1.Clear();
        Bot1.Clear();
        Top2.Clear();
        Bot2.Clear();
        Left1.Clear();
        Right1.Clear();
        Left2.Clear();
        Right2.Clear();

        Commons comm = GameObject.Find("Main Camera").GetComponent<Commons>();

        // At most one builder matches the section type. For any other type the eight lists stay
        // empty but are still passed to SaveListPts.
        if (v.SType[v.MSection[k] - 1] == "W") {
            comm.GetListWPts(n0, WD, Bf, WT, WW, L1, slope1, slope2, skew1, skew2,
                v.LCopeT[k], v.RCopeT[k], v.LCopeB[k], v.RCopeB[k], v.LBlockN[k], v.LBlockP[k], v.RBlockN[k], v.RBlockP[k],
                Top1, Bot1, Top2, Bot2, Left1, Right1, Left2, Right2);
        }
        if (v.SType[v.MSection[k] - 1] == "C") {
            comm.GetListCPts(n0, WD, Bf, WT, WW, L1, slope1, slope2, skew1, skew2,
                v.LCopeT[k], v.RCopeT[k], v.LCopeB[k], v.RCopeB[k], v.LBlockN[k], v.RBlockN[k],
                Top1, Bot1, Top2, Bot2, Left1, Right1, Left2, Right2);
        }
        if (v.SType[v.MSection[k] - 1] == "HSS") {
            comm.GetListHSSPts(n0, WD, Bf, WT, L1, slope1, slope2, skew1, skew2, v.LBlockN[k], v.LBlockP[k], v.RBlockN[k], v.RBlockP[k],
                Top1, Bot1, Top2, Bot2, Left1, Right1, Left2, Right2);
        }
        if (v.SType[v.MSection[k] - 1] == "R") {
            comm.GetListRPts(n0, WD, Bf, L1, slope1, slope2, skew1, skew2,
                Top1, Bot1, Top2, Bot2, Left1, Right1, Left2, Right2);
        }
        if (v.SType[v.MSection[k] - 1] == "L") {
            comm.GetListLPts(n0, WD, Bf, WT, L1, v.LBlockN[k], v.LBlockP[k], v.RBlockN[k], v.RBlockP[k],
                Top1, Bot1, Top2, Bot2, Left1, Right1, Left2, Right2);
        }
        if (v.SType[v.MSection[k] - 1] == "CY") {
            comm.GetListCylinderPts(n0, WD, L1, slope1, slope2,
                Top1, Bot1, Top2, Bot2, Left1, Right1, Left2, Right2);
        }
        if (v.SType[v.MSection[k] - 1] == "P") {
            comm.GetListPipePts(n0, WD, WT, L1, slope1, slope2,
                Top1, Bot1, Top2, Bot2, Left1, Right1, Left2, Right2);
        }

        DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        // The value SaveListPts returns for the filled lists becomes the member's MNormal.
        v.MNormal[k] = d.SaveListPts(v.SType[v.MSection[k] - 1],
            Top1, Bot1, Top2, Bot2, Left1, Right1, Left2, Right2);

        d = null;
        Top1 = null;
        Bot1 = null;
        Top2 = null;
        Bot2 = null;
        Left1 = null;
        Right1 = null;
        Left2 = null;
        Right2 = null;
        comm = null;
        v = null;
    }
    //--------------------
    public void FindWPXYZ(int id, out int wp1, out int wp2, out int i1, out int i2) {

        // Looks for work points attached to a member. The outputs are 1-based indices into the
        // work-point lists, so 0 means no work point for that end.
        View v = GameObject.Find("Main Camera").GetComponent<View>();

        i1 = 0;
        i2 = 0;
        wp1 = 0;
        wp2 = 0;

        // With NWPs at zero or below, every output stays 0.
        if (v.NWPs > 0) {
            for (int k = 0; k < v.NWPs; k++) {
                // The scan does not stop early, so if several entries match the same end, the last
                // one wins.
                if (v.WPMember[k] == id) {
                    if (v.WPEnd[k] == 1) {
                        i1 = 1;
                        wp1 = k + 1;
                    }
                    if (v.WPEnd[k] == 2) {
                        // End 2 sets its flag to 2 rather than 1. Callers test only for a value
                        // above zero.
                        i2 = 2;
                        wp2 = k + 1;
                    }
                }
            }
        }
        v = null;
    }

    //---------------------find vertices
    public void PreparePipePts(int n0, float d1, float t1, float L1, List<Vector3> Top1, List<Vector3> Top2, List<int> indices0) {

        // Builds a hollow tube of n0 segments with outer diameter d1, wall thickness t1 and length
        // L1 centered on z=0. Top1 receives the rings at -L1/2, and Top2 those at +L1/2.
        float angle = 2 * Mathf.PI / n0;

        for (int k = 0; k < n0; k++) {
            // Point k sits at angle k·2π/n0, starting on +y and turning toward +x. The first n0
            // entries of each list are the outer ring.
            float x1 = d1 / 2 * Mathf.Sin(k * angle);
            float y1 = d1 / 2 * Mathf.Cos(k * angle);
            Vector3 pos = new Vector3(x1, y1, -L1 / 2);
            Top1.Add(pos);
            Vector3 pos2 = new Vector3(x1, y1, +L1 / 2);
            Top2.Add(pos2);
        }

        for (int k = 0; k < n0; k++) {
            // The next n0 entries are the inner ring, with radius (d1 - 2·t1)/2.
            float x2 = (d1 - 2 * t1) / 2 * Mathf.Sin(k * angle);
            float y2 = (d1 - 2 * t1) / 2 * Mathf.Cos(k * angle);
            Vector3 pos3 = new Vector3(x2, y2, -L1 / 2);
            Top1.Add(pos3);
            Vector3 pos4 = new Vector3(x2, y2, +L1 / 2);
            Top2.Add(pos4);
        }

        // Four bands of n0 quads at 6 indices each. Example: n0=13 gives 312 indices over 52
        // vertices.
        int[] idx = new int[6 * (int)n0 * 4];
        int iidx = 0;
        // The indices assume Top1 (0 to 2n0-1) followed by Top2 (2n0 to 4n0-1) in one vertex
        // array. This band is the end annulus at -L1/2.
        for (int k = 0; k < n0; k++) {  //square
            idx[iidx + 6 * k] = k;
            idx[iidx + 6 * k + 1] = (int)n0 + (k + 1) % (int)n0;
            idx[iidx + 6 * k + 2] = (int)n0 + k;
            idx[iidx + 6 * k + 3] = k;
            idx[iidx + 6 * k + 4] = (k + 1) % (int)n0;
            idx[iidx + 6 * k + 5] = (int)n0 + (k + 1) % (int)n0;
        }
        iidx = iidx + 6 * (int)n0;
        // The annulus at +L1/2, using Top2's outer and inner rings. Its triangles list vertices in
        // the opposite order to the -L1/2 band.
        for (int k = 0; k < n0; k++) {
            idx[iidx + 6 * k] = 2 * (int)n0 + k;
            idx[iidx + 6 * k + 1] = 2 * (int)n0 + (int)n0 + k;
            idx[iidx + 6 * k + 2] = 2 * (int)n0 + (int)n0 + (k + 1) % (int)n0;
            idx[iidx + 6 * k + 3] = 2 * (int)n0 + k;
            idx[iidx + 6 * k + 4] = 2 * (int)n0 + (int)n0 + (k + 1) % (int)n0;
            idx[iidx + 6 * k + 5] = 2 * (int)n0 + (k + 1) % (int)n0;
        }
        iidx = iidx + 6 * (int)n0;
        // The outer wall joins outer ring k of Top1 to outer ring k of Top2.
        for (int k = 0; k < n0; k++) {
            idx[iidx + 6 * k] = k;
            idx[iidx + 6 * k + 1] = 2 * (int)n0 + k;
            idx[iidx + 6 * k + 2] = 2 * (int)n0 + (k + 1) % (int)n0;
            idx[iidx + 6 * k + 3] = k;
            idx[iidx + 6 * k + 4] = 2 * (int)n0 + (k + 1) % (int)n0;
            idx[iidx + 6 * k + 5] = (k + 1) % (int)n0;
        }
        iidx = iidx + 6 * (int)n0;
        // The inner wall joins the inner rings of both ends, with winding opposite to the outer
        // wall.
        for (int k = 0; k < n0; k++) {
            idx[iidx + 6 * k] = (int)n0 + k;
            idx[iidx + 6 * k + 1] = (int)n0 + 2 * (int)n0 + (k + 1) % (int)n0;
            idx[iidx + 6 * k + 2] = (int)n0 + 2 * (int)n0 + k;
            idx[iidx + 6 * k + 3] = (int)n0 + k;
            idx[iidx + 6 * k + 4] = (int)n0 + (k + 1) % (int)n0;
            idx[iidx + 6 * k + 5] = (int)n0 + 2 * (int)n0 + (k + 1) % (int)n0;
        }
        iidx = iidx + 6 * (int)n0;

        // Only the iidx filled entries (all 24·n0) are copied out, appended to whatever indices0
        // already holds.
        for (int k = 0; k < iidx; k++) {
            indices0.Add(idx[k]);
        }

        idx = null;
    }
    //------------------------------Misc Points
    public void GetMPPtsPolygon(int id) {

        // Builds the outline of a misc plate and stores it through DrawObject. n0 is passed
        // unchanged to the Commons builder.
        float n0 = 13;
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int k = v.MPID.IndexOf(id);

        // Plate size and thickness come from the tables at the 1-based MiscPLType.
        float x1 = v.MiscPx[v.MiscPLType[k] - 1];
        float y1 = v.MiscPy[v.MiscPLType[k] - 1];
        float t1 = v.MiscPt[v.MiscPLType[k] - 1];

        List<Vector3> Top1 = new List<Vector3>();
        List<Vector3> Top2 = new List<Vector3>();

        Top1.Clear();
        Top2.Clear();

        Commons comm = GameObject.Find("Main Camera").GetComponent<Commons>();

        // MiscDirect 1 uses the first builder, and any other value uses the second.
        if (v.MiscDirect[k] == 1) {
            comm.GetListMPPts1(id, n0, x1, y1, t1, Top1, Top2);
        }
        else {
            comm.GetListMPPts2(id, n0, x1, y1, t1, Top1, Top2);
        }

        DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        // SaveListMPPts's return value becomes the plate's MPNormal, replacing the 0 GetMiscPXYZ
        // set.
        v.MPNormal[k] = d.SaveListMPPts(id, Top1, Top2);    //all are polygons

        d = null;
        Top1 = null;
        Top2 = null;
        comm = null;
        v = null;
    }
}
