/*
 * Builds geometry for members and miscellaneous plates: control points, unit axis vectors, a
 * projection into plate coordinates, a line intersection, an angle and a section property. Most
 * methods fetch View and DrawObject from the "Main Camera" object, find an index by ID in View's
 * ID lists and read View's per-item arrays at that index, so every ID passed in must be present.
 * The point builders write through RotatePoint into View's shared PX/PY/PZ buffers, set NPoints
 * and flag the slots, so each call overwrites the previous call's points. HoleProjectOnMiscPL and
 * VectorMiscPlate build the same plate frame from the plate origin, the host member's angx and
 * angy and the plate's MiscAngle. Line2Intersection, GetMPAngle and ry0_Angle work only on their
 * arguments.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// 辅助函数类
/// </summary>
public partial class Commons : MonoBehaviour
{
    /// <summary>
    /// 计算构件端部连接板的控制点
    /// 2014年2月5日
    /// </summary>
    /// <param name="mid">构件编号</param>
    /// <param name="x0">构件的局部坐标的原点</param>
    /// <param name="y0">构件的局部坐标的原点</param>
    /// <param name="z0">构件的局部坐标的原点</param>
    /// <param name="angx">当前x方向的角度</param>
    /// <param name="angy">当前y方向的角度</param>
    /// <param name="angz">当前z方向的角度</param>
    /// <param name="Len0a">构件长度</param>
    public void MemberWPoints2(int mid, float x0, float y0, float z0, float angx, float angy, float angz, float Len0a)
    {

        // Writes 26 section outline points for member mid, 13 at each end, into View's point
        // buffers, then shifts them all by the member's eccentricity. mid must be in MemID, since
        // IndexOf returns -1 otherwise and the array reads below fail.
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject dobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();


        int n = v.MemID.IndexOf(mid);

        // MSection holds 1-based section numbers, hence the -1. In the outline mh spans local x
        // and mb spans local y; tw insets the y of the inner points and bf sets the x of points
        // 10-13 and 23-26.
        float mb = v.ds[v.MSection[n] - 1].Value;
        float mh = v.bs[v.MSection[n] - 1].Value;
        float tw = v.ts[v.MSection[n] - 1].Value;
        float bf = v.ws[v.MSection[n] - 1].Value;

        float ex = v.Eccx[n];
        float ey = v.Eccy[n];

        float x, y, z;
        x = mh / 2;
        y = mb / 2;
        z = Len0a * v.scale0 / 2;

        // RotatePoint writes point n into slot n - 1, so these three calls fill slots 1, 2 and 4,
        // which B and A read below.
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 2);
        x = -mh / 2;
        y = mb / 2;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 3);

        x = -mh / 2;
        y = -mb / 2;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 5);



        // B runs from point 5 to point 3, along the rotated local +y axis over length mb; A runs
        // from point 3 to point 2, along local +x over length mh. Only their directions are used,
        // for the eccentricity shift at the end.
        Vector3 B, A;
        // B and A are read from slots 1, 2 and 4, set just above, before the points are rewritten.
        B = new Vector3(v.PX[2] - v.PX[4], v.PY[2] - v.PY[4], v.PZ[2] - v.PZ[4]);
        A = new Vector3(v.PX[1] - v.PX[2], v.PY[1] - v.PY[2], v.PZ[1] - v.PZ[2]);

        
        // Twenty-six points are written (points 1 to 26, slots 0 to 25), and the loop below runs over
        // those slots.
        v.NPoints = 26;


        // Point 1 sits on the member axis at z = Len0a/2, without the scale0 factor that the other
        // points use; point 14 mirrors it at -Len0a/2.
        x = 0; y = 0; z = Len0a / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 1);

        // Points 2-5 are the four outer corners (±mh/2, ±mb/2) at the +z end.
        x = mh / 2;
        y = mb / 2;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 2);
        x = -mh / 2;
        y = mb / 2;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 3);

        x = mh / 2;
        y = -mb / 2;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 4);


        x = -mh / 2;
        y = -mb / 2;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 5);


        // Points 6-9 keep x = ±mh/2, with y moved in by tw from each outer face; for example mb =
        // 100 and tw = 8 give y = ±42.
        x = mh / 2;
        y = mb / 2 - tw;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 6);
        x = -mh / 2;
        y = mb / 2 - tw;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 7);


        x = mh / 2;
        y = -mb / 2 + tw;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 8);


        x = -mh / 2;
        y = -mb / 2 + tw;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 9);


        // Points 10-13 use the same inset y as points 6-9 but take x = ±bf/2, so they differ from
        // points 6-9 only in x.
        x = bf / 2;
        y = mb / 2 - tw;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 10);
        x = -bf / 2;
        y = mb / 2 - tw;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 11);



        x = bf / 2;
        y = -mb / 2 + tw;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 12);


        x = -bf / 2;
        y = -mb / 2 + tw;
        z = Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 13);


        // Points 14-26 repeat the layout of points 1-13 at the opposite end, with z negated.
        x = 0; y = 0; z = -Len0a / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 14);
        x = mh / 2;
        y = mb / 2;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 15);

        x = -mh / 2;
        y = mb / 2;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 16);


        x = mh / 2;
        y = -mb / 2;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 17);


        x = -mh / 2;
        y = -mb / 2;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 18);


        x = mh / 2;
        y = mb / 2 - tw;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 19);
        x = -mh / 2;
        y = mb / 2 - tw;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 20);


        x = mh / 2;
        y = -mb / 2 + tw;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 21);


        x = -mh / 2;
        y = -mb / 2 + tw;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 22);


        x = bf / 2;
        y = mb / 2 - tw;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 23);
        x = -bf / 2;
        y = mb / 2 - tw;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 24);

        x = bf / 2;
        y = -mb / 2 + tw;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 25);


        x = -bf / 2;
        y = -mb / 2 + tw;
        z = -Len0a * v.scale0 / 2;
        dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, angz, 26);

        Vector3 pt;
        for (int i = 0; i < v.NPoints; i++)
        {
            pt.x = v.PX[i];
            pt.y = v.PY[i];
            pt.z = v.PZ[i];

            // Each point moves ey along B and ex along A; for example ex = 10 and ey = 5 shift
            // every point 10 along local x and 5 along local y. If mb or mh is zero, that
            // direction normalizes to Unity's zero vector and its offset drops out.
            Vector3 pt1 = pt + B.normalized * ey + A.normalized * ex;

            v.PX[i] = pt1.x;
            v.PY[i] = pt1.y;
            v.PZ[i] = pt1.z;
            v.POn[i] = true;
            v.PSelect[i] = false;

        }

        v = null;

    }

    /// <summary>
    /// 计算投影点在MiscPlate的局部坐标系中的坐标
    /// </summary>
    /// <param name="ptHole">投影点的坐标值</param>
    /// <param name="id">MiscPlate的编号</param>
    /// <param name="x">投影点在MiscPlate的局部坐标系中的x值</param>
    /// <param name="z">投影点在MiscPlate的局部坐标系中的y值</param>
    public void HoleProjectOnMiscPL(Vector3 ptHole, int id, out float x, out float z)
    {
        x = 0;
        z = 0;
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject dobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        // The plate is found by id in MPID and its host member by MiscMember in MemID. The frame
        // takes angx and angy from that member but uses the plate's own MiscAngle as the third
        // angle.
        int n = v.MPID.IndexOf(id);


        float xx0, yy0, zz0;
        xx0 = v.MPX0[n];
        yy0 = v.MPY0[n];
        zz0 = v.MPZ0[n];
        Vector3 pt0 = new Vector3(xx0, yy0, zz0);

        float angz = v.MiscAngle[n] ;

        int n0 = v.MemID.IndexOf(v.MiscMember[n]);


        float angx = v.MAngx[n0];
        float angy = v.MAngy[n0];

        Vector3 pt1 = new Vector3();
        Vector3 pt2 = new Vector3();
        Vector3 pt3 = new Vector3();
        // MiscDirect 1 tilts the frame by MiscAnglex and MiscAnglez, converted from degrees to
        // radians. With both angles at 0, pt1, pt2 and pt3 are offset 1000 along local x, -z and
        // y; in the other branch they are offset along local z, x and y.
        if (v.MiscDirect[n] == 1)
        {
            float ang0 = v.MiscAnglex[n] * Mathf.PI / 180; //基于X轴
            float ang0z = v.MiscAnglez[n] * Mathf.PI / 180; //基于Z轴

            dobj.RotatePoint2(xx0, yy0, zz0, 1000 * Mathf.Cos(ang0z), 0, -1000 * Mathf.Sin(ang0z), angx, angy, angz, out  pt1.x, out  pt1.y, out  pt1.z);
            dobj.RotatePoint2(xx0, yy0, zz0, -1000 * Mathf.Sin(ang0z), 1000 * Mathf.Sin(ang0), -1000 * Mathf.Cos(ang0) * Mathf.Cos(ang0z), angx, angy, angz, out  pt2.x, out  pt2.y, out  pt2.z);
            dobj.RotatePoint2(xx0, yy0, zz0, 0, 1000 * Mathf.Cos(ang0), 1000 * Mathf.Sin(ang0), angx, angy, angz, out  pt3.x, out  pt3.y, out  pt3.z);
        }
        else
        {
            dobj.RotatePoint2(xx0, yy0, zz0, 0, 0, 1000, angx, angy, angz, out  pt1.x, out  pt1.y, out  pt1.z);
            dobj.RotatePoint2(xx0, yy0, zz0, 1000, 0, 0, angx, angy, angz, out  pt2.x, out  pt2.y, out  pt2.z);
            dobj.RotatePoint2(xx0, yy0, zz0, 0, 1000, 0, angx, angy, angz, out  pt3.x, out  pt3.y, out  pt3.z);
        }

        // Only pt1 and pt3 define the plane: v1y and v2y are its two in-plane axes and vFace is
        // their normal.
        Vector3 v1y = (pt1 - pt0).normalized;
        Vector3 v2y = (pt3 - pt0).normalized;
        Vector3 vFace = Vector3.Cross(v1y, v2y).normalized;
        // The hole point is first moved onto the plate plane, then projected onto each axis line
        // through pt0.
        Vector3 ptProjectOnPlane = ProjectPointOnPlane(vFace, pt0, ptHole);
        float bb = 1;
        Vector3 ptProjectOnLine = ProjectPointOnLine(pt0, v2y.normalized, ptProjectOnPlane);
        // bb gives the sign of the offset along v2y: +1 when the foot lies on the v2y side of pt0,
        // -1 on the other side, and 0 when the foot is pt0 itself, which leaves z at 0. For
        // example, a foot 40 units behind pt0 gives bb = -1 and z = -40.
        bb = Vector3.Dot((ptProjectOnLine - pt0).normalized, v2y.normalized);
        z = bb * Vector3.Distance(ptProjectOnLine, pt0);

        ptProjectOnLine = ProjectPointOnLine(pt0, v1y.normalized, ptProjectOnPlane);
        bb = Vector3.Dot((ptProjectOnLine - pt0).normalized, v1y.normalized);
        // x is measured along v1y in the same way, so x goes with pt1's direction and z with
        // pt3's.
        x = bb * Vector3.Distance(ptProjectOnLine, pt0);

        dobj = null;
        v = null;
    }

    /// <summary>
    /// 2014年1月24日, 计算MiscPlate的控制点（20150308修改了mpangle可能为90的BUG）
    /// </summary>
    public void MiscPlatePoints2(int id, float angx, float angy)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject dobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        // Writes the eight corner points of plate id into View's point buffers. The caller
        // supplies angx and angy, and the plate's MiscAngle is the third rotation angle.
        int n = v.MPID.IndexOf(id);

        // MiscPLType is a 1-based type number that indexes the shared size tables MiscPx, MiscPy
        // and MiscPt.
        int type = v.MiscPLType[n];
        float mp_px = v.MiscPx[type - 1];
        float mp_py = v.MiscPy[type - 1];
        float mp_pt = v.MiscPt[type - 1];
        float ang = v.MiscAngle[n] ;
        float anga = v.MiscAnglex[n] * Mathf.PI / 180;
        float angaz = v.MiscAnglez[n] * Mathf.PI / 180;
        float x, y, z;
        x = 0f;
        y = 0f;
        z = 0f;

        float a, b, c;
        // For MiscDirect 1 the extents stay in the order (Px, Py, Pt); otherwise the first and
        // third are swapped. For example, Px = 300, Py = 200 and Pt = 10 give half-extents (5,
        // 100, 150) in the swapped case.
        if (v.MiscDirect[n] == 1)
        {
            a = mp_px;
            b = mp_py;
            c = mp_pt;
        }
        else
        {
            a = mp_pt;
            b = mp_py;
            c = mp_px;
        }
        float x0 = v.MPX0[n];
        float y0 = v.MPY0[n];
        float z0 = v.MPZ0[n];

        v.PX[0] = x0;
        v.PY[0] = y0;
        v.PZ[0] = z0;

        v.NPoints = 9;

        if (v.MiscDirect[n] == 1)
        {


            // Here each corner is first tilted by MPRotatexz with anga and angaz and then placed
            // by RotatePoint; the other branch skips the tilt. Points 1-4 lie on the +c face in
            // (x, y) sign order (+,+), (-,+), (+,-), (-,-), and points 5-8 follow the same order
            // on the -c face.
            dobj.MPRotatexz(a / 2, b / 2, c / 2, anga, angaz, out x, out y, out z);
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 1);
            dobj.MPRotatexz(-a / 2, b / 2, c / 2, anga, angaz, out x, out y, out z);
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 2);
            dobj.MPRotatexz(a / 2, -b / 2, c / 2, anga, angaz, out x, out y, out z);
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 3);

            dobj.MPRotatexz(-a / 2, -b / 2, c / 2, anga, angaz, out x, out y, out z);
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 4);
            dobj.MPRotatexz(a / 2, b / 2, -c / 2, anga, angaz, out x, out y, out z);
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 5);

            dobj.MPRotatexz(-a / 2, b / 2, -c / 2, anga, angaz, out x, out y, out z);
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 6);
            dobj.MPRotatexz(a / 2, -b / 2, -c / 2, anga, angaz, out x, out y, out z);
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 7);

            dobj.MPRotatexz(-a / 2, -b / 2, -c / 2, anga, angaz, out x, out y, out z);
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 8);
        }
        else
        {
            x = a / 2f;
            y = b / 2f;
            z = c / 2f;
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 1);
            x = -a / 2;
            y = b / 2;
            z = c / 2;
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 2);

            x = a / 2;
            y = -b / 2;
            z = c / 2;
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 3);


            x = -a / 2;
            y = -b / 2;
            z = c / 2;
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 4);


            x = a / 2;
            y = b / 2;
            z = -c / 2;
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 5);


            x = -a / 2;
            y = b / 2;
            z = -c / 2;
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 6);


            x = a / 2;
            y = -b / 2;
            z = -c / 2;
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 7);

            x = -a / 2;
            y = -b / 2;
            z = -c / 2;
            dobj.RotatePoint( x0, y0, z0, x, y, z, angx, angy, ang, 8);
        }

        // Sets POn and clears PSelect for slots 0 to 8, matching NPoints.
        for (int i = 0; i < v.NPoints; i++)
        {
            v.POn[i] = true;
            v.PSelect[i] = false;
        }

        dobj = null;
        v = null;

    }
    /// <summary>
    /// 20150308 计算MiscPlate的三条边
    /// </summary>
    public void VectorMiscPlate(int  id, out Vector3 vx, out Vector3 vy, out Vector3 vz)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject dobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        // Uses the same frame construction as HoleProjectOnMiscPL, so that method's x is measured
        // along vx and its z along vz. Keep the two constructions in step when changing either
        // one.
        int n = v.MPID.IndexOf(id);

        float xx0, yy0, zz0;
        xx0 = v.MPX0[n];
        yy0 = v.MPY0[n];
        zz0 = v.MPZ0[n];
        Vector3 pt0 = new Vector3(xx0, yy0, zz0);

        float angz = v.MiscAngle[n] ;

        int n0 = v.MemID.IndexOf(v.MiscMember[n]);


        float angx = v.MAngx[n0];
        float angy = v.MAngy[n0];

        Vector3 pt1 = new Vector3();
        Vector3 pt2 = new Vector3();
        Vector3 pt3 = new Vector3();

        if (v.MiscDirect[n] == 1)
        {
            float ang0 = v.MiscAnglex[n] * Mathf.PI / 180; //基于X轴
            float ang0z = v.MiscAnglez[n] * Mathf.PI / 180; //基于Z轴

            dobj.RotatePoint2(xx0, yy0, zz0, 1000 * Mathf.Cos(ang0z), 0, -1000 * Mathf.Sin(ang0z), angx, angy, angz, out  pt1.x, out  pt1.y, out  pt1.z);
            dobj.RotatePoint2(xx0, yy0, zz0, -1000 * Mathf.Sin(ang0z), 1000 * Mathf.Sin(ang0), -1000 * Mathf.Cos(ang0) * Mathf.Cos(ang0z), angx, angy, angz, out  pt2.x, out  pt2.y, out  pt2.z);
            dobj.RotatePoint2(xx0, yy0, zz0, 0, 1000 * Mathf.Cos(ang0), 1000 * Mathf.Sin(ang0), angx, angy, angz, out  pt3.x, out  pt3.y, out  pt3.z);
        }
        else
        {
            dobj.RotatePoint2(xx0, yy0, zz0, 0, 0, 1000, angx, angy, angz, out  pt1.x, out  pt1.y, out  pt1.z);
            dobj.RotatePoint2(xx0, yy0, zz0, 1000, 0, 0, angx, angy, angz, out  pt2.x, out  pt2.y, out  pt2.z);
            dobj.RotatePoint2(xx0, yy0, zz0, 0, 1000, 0, angx, angy, angz, out  pt3.x, out  pt3.y, out  pt3.z);
        }

         // vx, vy and vz come from pt1, pt2 and pt3 in that order. In the non-direct branch this
         // makes vx the rotated local z, vy local x and vz local y.
         vx = (pt1 - pt0).normalized;
         vy = (pt2 - pt0).normalized;
         vz = (pt3 - pt0).normalized;


    }

    /// <summary>
    /// 计算两直线的交点
    /// </summary>
    /// <param name="pt0">交点的值</param>
    /// <param name="pt1">方程1中的点</param>
    /// <param name="v1">方程1的方向向量</param>
    /// <param name="pt2">方程2中的点</param>
    /// <param name="v2">方程2的方向向量</param>
    /// <returns>是否有交点</returns>
    public bool Line2Intersection(out Vector3 pt0, Vector3 pt1, Vector3 v1, Vector3 pt2, Vector3 v2)
    {
        bool bHave = true;

        Vector3 pt = pt2 - pt1;

        // cc is normal to both directions, and its squared length equals the squared sine of the
        // angle between them times both squared lengths.
        Vector3 cc = Vector3.Cross(v1, v2);

        Vector3 cc1 = Vector3.Cross(pt, v2); //分子

        // The lines must be coplanar, meaning pt has almost no component along cc, and must not be
        // near-parallel. Both limits are absolute, so they depend on vector length: with unit
        // directions the second limit needs the angle's sine to exceed 0.1, about 5.7 degrees.
        if (Mathf.Abs(Vector3.Dot(pt, cc)) < 0.01 && cc.sqrMagnitude>0.01)
        {

            // tb solves pt1 + v1*tb = pt2 + v2*s after crossing both sides with v2. Example: pt1 =
            // (0,0,0), v1 = (1,0,0), pt2 = (2,3,0) and v2 = (0,1,0) give cc = (0,0,1), cc1 =
            // (0,0,2), tb = 2 and pt0 = (2,0,0).
            float tb = Vector3.Dot(cc1, cc) / cc.sqrMagnitude;

            pt0 = pt1 + v1 * tb;

        }
        else
        {
            // Skew or parallel lines return false with pt0 set to zero, so callers must check the
            // result before using pt0.
            pt0 = Vector3.zero;
            bHave = false;
        }
        return bHave;
    }


    /// <summary>
    /// Returns the angle between normal0 and the normal of the vertical plane through pt1 and pt2,
    /// folded into 0 to 90 degrees. pt3 lies 800 below pt1, so the cross product is horizontal and
    /// perpendicular to the line's plan direction. When pt1 and pt2 line up vertically, with x and
    /// z each within 0.01, that plane is undefined and the x axis is used instead. Example: a raw
    /// angle of 120 degrees returns 60, so a normal and its reverse give the same result.
    /// </summary>
    public float GetMPAngle(Vector3 pt1, Vector3 pt2, Vector3 normal0)
    {
        Vector3 normalfaceAB;
        float angleMP = 0;
        Vector3 pt3 = pt1;
        pt3.y -= 800;
        if (Mathf.Abs(pt1.x - pt2.x) < 0.01 && Mathf.Abs(pt1.z - pt2.z) < 0.01)
        {
            normalfaceAB = new Vector3(1, 0, 0);
        }
        else
        {
            normalfaceAB = Vector3.Cross(pt2 - pt1, pt3 - pt1);
        }
        angleMP = Vector3.Angle(normalfaceAB, normal0);

        if (angleMP > 90)
        {
            angleMP = 180 - angleMP;
        }

        return angleMP;
    }

    /// <summary>
    /// 获取钢板的法向量（输入的角度为MiscPlate自身角度）
    /// </summary>
    /// <param name="mid">构件编号</param>
    /// <param name="c0">翼缘板偏线</param>
    /// <param name="mEx">MiscPlate偏心Mex</param>
    /// <param name="mEy">MiscPlate偏心Mey，正值表示梁的左右偏</param>
    /// <param name="angz">MiscPlate的角度</param>
    /// <param name="vy">编辑用的x轴向量</param>
    /// <param name="vx">编辑用的y轴向量</param>
    /// <param name="vz">编辑用的z轴向量</param>
    public void GetVectorsofLongMP(int mid,
         float c0,
         float mEx, 
         float mEy,
        float angz,

         out Vector3 vx,
         out Vector3 vy,
        out Vector3 vz
        )
    {
        DrawObject dy = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        // ge is used only for FindWPXYZ, which supplies work-point numbers that can replace the
        // joint coordinates.
        GetPoints ge = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        int n = v.MemID.IndexOf(mid);
        float ex = v.Eccx[n];
        float ey = v.Eccy[n];

        // By default the member's ends are its left and right joints, looked up through JtID.
        int j = v.JtID.IndexOf(v.LJoint[n]);
        float p1x, p1y, p1z, p2x, p2y, p2z;
        p1x = v.JX[j];
        p1y = v.JY[j];
        p1z = v.JZ[j];

        j = v.JtID.IndexOf(v.RJoint[n]);
        p2x = v.JX[j];
        p2y = v.JY[j];
        p2z = v.JZ[j];

        int ia, ib, ic, id;
        // The out order matters: ib and id are 1-based work-point numbers, and ia and ic decide
        // whether each one replaces the start or end joint.
        ge.FindWPXYZ(mid, out ib, out id, out ia, out ic);

        if (ia > 0)
        {
            p1x = v.WPX[ib - 1];
            p1y = v.WPY[ib - 1];
            p1z = v.WPZ[ib - 1];


        }

        if (ic > 0)
        {
            p2x = v.WPX[id - 1];
            p2y = v.WPY[id - 1];
            p2z = v.WPZ[id - 1];



        }

        float x0, y0, z0;
        // x0 is the midpoint between the chosen ends, and pt1 lies half of MLen0 back from it
        // along the member axis.
        x0 = (p1x + p2x) / 2;
        y0 = (p1y + p2y) / 2;
        z0 = (p1z + p2z) / 2;

        
        float len0b = v.MLen0[n];

        float x1, y1, z1;
        x1 = v.MX0[n];
        y1 = v.MY0[n];
        z1 = v.MZ0[n];

        // A second centre, MX0/MY0/MZ0, with length MLen0a is used only to derive the local axes:
        // v1 is x, v2 is y and v3 runs along the member from its -z end to its +z end.
        float len0a = v.MLen0a[n];
        float angx = v.MAngx[n];
        float angy = v.MAngy[n];
        float angzBeam = v.MAngz[n];

        float x, y, z;
        x = 0;y = 0; z = -len0b / 2;
        Vector3 pt1;
        dy.RotatePoint2( x0,  y0,  z0,  x,  y,  z,  angx,  angy,  angzBeam, out pt1.x, out pt1.y, out pt1.z);


        x = 0; y = 0; z = -len0a / 2;
        Vector3 pt2;
        dy.RotatePoint2( x1,  y1,  z1,  x,  y,  z,  angx,  angy,  angzBeam, out pt2.x, out pt2.y, out pt2.z);

        x = 0; y = 0; z = len0a / 2;
        Vector3 pt2a;
        dy.RotatePoint2( x1,  y1,  z1,  x,  y,  z,  angx,  angy,  angzBeam, out pt2a.x, out pt2a.y, out pt2a.z);

        x = 1000; y = 0; z = -len0a / 2;
        Vector3 pt3;
        dy.RotatePoint2( x1,  y1,  z1,  x,  y,  z,  angx,  angy,  angzBeam, out pt3.x, out pt3.y, out pt3.z);

        x = 0; y = 1000; z = -len0a / 2;
        Vector3 pt4;
        dy.RotatePoint2( x1,  y1,  z1,  x,  y,  z,  angx,  angy,  angzBeam, out pt4.x, out pt4.y, out pt4.z);

        Vector3 v1 = (pt3 - pt2).normalized;
        Vector3 v2 = (pt4 - pt2).normalized;
        Vector3 v3 = (pt2a - pt2).normalized;


        // The plate origin lies c0 along the member from pt1, then is offset in each cross axis by
        // the member eccentricity plus the plate's own. For example, ey = 10 and mEy = 5 move it
        // 15 along v2.
        Vector3 pt01 = pt1 + v3.normalized * c0 + v2.normalized * (ey + mEy) + v1.normalized * (ex + mEx);

        Vector3 pt3a, pt4a,pt5a;

        // The output axes keep the member's angx and angy but use the plate's angz: vx is the
        // rotated local z, vy local x and vz local y.
        dy.RotatePoint2(pt01.x, pt01.y, pt01.z, 0, 0, 1000, angx, angy, angz, out pt3a.x, out pt3a.y, out pt3a.z);
        dy.RotatePoint2(pt01.x, pt01.y, pt01.z,1000, 0, 0, angx, angy, angz, out pt4a.x, out pt4a.y, out pt4a.z);
        dy.RotatePoint2(pt01.x, pt01.y, pt01.z, 0, 1000, 0, angx, angy, angz, out pt5a.x, out pt5a.y, out pt5a.z);

        vx = (pt3a - pt01).normalized;
        vy = (pt4a - pt01).normalized;
        vz = (pt5a - pt01).normalized;


        


        v = null;

    }
    /// <summary>
    /// Radius of gyration of an L section with legs d and b and thickness t about the axis at 45
    /// degrees to the legs. I1 is the area, b1 and b2 are centroid distances from the outer faces,
    /// fy1 and fy2 are second moments about centroidal axes parallel to the legs, and flx2 is the
    /// product term. Because 0.7071 squared is about 0.5, the result is sqrt(((fy1 + fy2)/2 +
    /// flx2)/area). Example: d = b = 100 and t = 10 give area 1900, b1 = b2 ≈ 28.7, fy1 = fy2 ≈
    /// 1.80e6, flx2 ≈ -1.07e6 and about 19.7.
    /// </summary>
    public float ry0_Angle(float d, float b, float t)
    {
        float I1 = b * t + (d - t) * t;
        float b1 = (b * b + (d - t) * t) / 2 / (b + d - t);
        float b2 = (d * d + (b - t) * t) / 2 / (b + d - t);
        float fy2 = (t * Mathf.Pow(d - b2, 3) + b * Mathf.Pow(b2, 3) - (b - t) * Mathf.Pow(b2 - t, 3)) / 3;
        float fy1 = (t * Mathf.Pow(b - b1, 3) + d * Mathf.Pow(b1, 3) - (d - t) * Mathf.Pow(b1 - t, 3)) / 3;
        float flx2 = -(b - t) * b * (d - t) * d * t / (4 * (b + d - t));
        return Mathf.Pow((fy2 * 0.7071f * 0.7071f + fy1 * 0.7071f * 0.7071f + flx2 * 1.00f) / I1, 0.5f);
    }
}
