/*
 * Converts the model held on the View component into flat line work for DXF output. Each DXFLines*
 * method takes a 1-based item number and first calls a DrawObject point builder for that item, or
 * reads stored coordinates directly. It then reads View's PX/PY/PZ arrays by index, projects the
 * points through the main camera with Get2Dxy, and appends segments through ImExport.SaveDXFLines
 * into the caller's dxfP1, dxfP2 and dxfLayer arrays; member axes go on layer 2 and plain outlines
 * on layer 0. Member and misc-plate edges go through FindSaveHiddenLines, which rebuilds the box
 * faces of every shown member and misc plate (Get*FacePoints, RectPoints) and uses the 2D tests at
 * the end of the class to send covered parts to layer 1. Tie and rebar methods also fill arc
 * arrays with a centre, a diameter and start and end angles.
 */
using System.Globalization;  //Initial language
using System;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

/// <summary>
/// Every method looks up its collaborators (View, ImExport, DrawObject, Commons, GetPoints) on the
/// GameObject named "Main Camera" each time it runs, so nothing is cached between calls. If no
/// object has that name, GameObject.Find returns null and the following GetComponent call throws.
/// </summary>
public class DefineLines : MonoBehaviour
{
    public InputField inMode;

    public Dropdown listView;

    //xy plane 2D
    public Vector3 Get2Dxy(Vector3 p1) {
        //xy plane only
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        // WorldToScreenPoint gives x and y in screen pixels and z as the distance in world units
        // in front of the camera. FindSaveHiddenLines and CheckLineAboveFace rely on that z as a
        // depth.
        Vector3 q1 = Camera.main.WorldToScreenPoint(p1);
        // All three components are multiplied by 1000 / SL1000, so a larger SL1000 shrinks the
        // drawing. Example: SL1000 = 500 doubles every value, turning (100, 50, 10) into (200,
        // 100, 20). A positive SL1000 keeps the depth order, so a larger z is still farther from
        // the camera. An SL1000 of zero makes the results non-finite.
        Vector3 q2 = new Vector3(q1.x * 1000 / t.SL1000, q1.y * 1000 / t.SL1000, q1.z * 1000 / t.SL1000);

        t = null;

        return q2;
    }

    /// <summary>
    /// Draws the axis of member i (1-based) from its left joint LJoint to its right joint RJoint.
    /// Each joint's position is found through JtID and read from JX/JY/JZ, then projected and saved
    /// on layer layer0; every DXFLines* member method passes 2.
    /// </summary>
    public void Get2DAxis(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer, int layer0) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        // SaveDXFLines receives the caller's dxfP1, dxfP2 and dxfLayer arrays unchanged. This
        // class never indexes those three arrays itself, so where the next segment is written is
        // decided inside ImExport.
        ImExport m = GameObject.Find("Main Camera").GetComponent<ImExport>();

        UnityEngine.Vector2 q1 = UnityEngine.Vector2.zero;
        UnityEngine.Vector3 p11 = UnityEngine.Vector3.zero;
        UnityEngine.Vector3 p12 = UnityEngine.Vector3.zero;
        // JtID maps a joint id to its position in the JX/JY/JZ lists. LJoint is read at i-1
        // because member numbers start at 1.
        int jk = t.JtID.IndexOf(t.LJoint[i-1]);
        p11 = new Vector3(t.JX[jk], t.JY[jk], t.JZ[jk]);
        p12 = Get2Dxy(p11);
        q1 = new UnityEngine.Vector2(p12.x, p12.y);

        UnityEngine.Vector2 q2 = UnityEngine.Vector2.zero;
        UnityEngine.Vector3 p21 = UnityEngine.Vector3.zero;
        UnityEngine.Vector3 p22 = UnityEngine.Vector3.zero;
        // The same lookup for the right-hand joint, reusing jk.
        jk = t.JtID.IndexOf(t.RJoint[i - 1]);
        p21 = new Vector3(t.JX[jk], t.JY[jk], t.JZ[jk]);
        p22 = Get2Dxy(p21);
        q2 = new UnityEngine.Vector2(p22.x, p22.y);

        // The axis goes straight to SaveDXFLines with no hidden-line test, so it is never split or
        // moved to layer 1 when other members cover it.
        m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, layer0);

        t = null;
    }

    /// <summary>
    /// Reads entry i (1-based) of View's PX/PY/PZ arrays, so PointTo3D(1) returns PX[0]. The
    /// DXFLines* methods call it only after their DrawObject point call for the same item.
    /// </summary>
    public Vector3 PointTo3D(int i) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        Vector3 p1 = new UnityEngine.Vector3(t.PX[i - 1], t.PY[i - 1], t.PZ[i - 1]);

        t = null;

        return p1;
    }

    /// <summary>
    /// Returns the same point as PointTo3D(i), pushed through Get2Dxy, keeping the scaled screen x
    /// and y and dropping depth.
    /// </summary>
    public Vector2 PointTo2D(int i) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        UnityEngine.Vector2 q1 = UnityEngine.Vector2.zero;
        UnityEngine.Vector3 p11 = UnityEngine.Vector3.zero;
        UnityEngine.Vector3 p12 = UnityEngine.Vector3.zero;
        p11 = new Vector3(t.PX[i-1], t.PY[i-1], t.PZ[i - 1]);
        p12 = Get2Dxy(p11);
        q1 = new UnityEngine.Vector2(p12.x, p12.y);

        t = null;

        return q1;
    }

    /// <summary>
    /// Saves the projected segment between points i and j (1-based) of PX/PY/PZ straight to layer
    /// layer0 with no hidden-line test. It is used for the layer 2 reference lines of members and
    /// for items whose outlines skip the depth test: octagons, KT shapes and round members.
    /// </summary>
    public void Get2DPoint(int i, int j, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer, int layer0) {
        ImExport m = GameObject.Find("Main Camera").GetComponent<ImExport>();

        UnityEngine.Vector2 q1 = PointTo2D(i);
        UnityEngine.Vector2 q2 = PointTo2D(j);

        m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, layer0);
    }

    /// <summary>
    /// Works like Get2DPoint but takes two world positions directly. Plate corners and free lines
    /// use it because they are computed or stored here rather than read from PX/PY/PZ.
    /// </summary>
    public void Get2DJoint(Vector3 pt1, Vector3 pt2, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer, int layer0) {
        ImExport m = GameObject.Find("Main Camera").GetComponent<ImExport>();

        UnityEngine.Vector2 q1 = UnityEngine.Vector2.zero;
        UnityEngine.Vector3 h1 = Get2Dxy(pt1);
        q1 = new UnityEngine.Vector2(h1.x, h1.y);
        UnityEngine.Vector2 q2 = UnityEngine.Vector2.zero;
        UnityEngine.Vector3 h2 = Get2Dxy(pt2);
        q2 = new UnityEngine.Vector2(h2.x, h2.y);

        m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, layer0);
    }

    /// <summary>
    /// Draws a round item as the rectangle it shows from the side. The axis from pt1 to pt2 is
    /// projected, and the two long sides are offset d0/2 on either side of it and closed by two
    /// short ends.
    /// </summary>
    public void Get2DCircleRect(Vector3 pt1, Vector3 pt2, float d0, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer, int layer0) {
        ImExport m = GameObject.Find("Main Camera").GetComponent<ImExport>();

        Vector3 h1 = Get2Dxy(pt1);
        Vector2 q1 = new UnityEngine.Vector2(h1.x, h1.y);
        Vector3 h2 = Get2Dxy(pt2);
        Vector2 q2 = new UnityEngine.Vector2(h2.x, h2.y);

        // Vector2.Perpendicular turns (x, y) into (-y, x), a direction across the projected axis.
        // Example: q1 = (0,0), q2 = (10,0) and d0 = 4 give p = (0,10) and corners (0,-2), (0,2),
        // (10,-2), (10,2).
        Vector2 p = UnityEngine.Vector2.Perpendicular(q2 - q1);
        // The half-width d0/2 is added after projection, so it is not multiplied by the 1000 /
        // SL1000 factor that Get2Dxy applies to the ends. If the projected ends coincide, q2 - q1
        // is zero, its normalized form is zero, and all four corners fall on q1.
        Vector2 q00 = q1 - p.normalized * d0 / 2;
        Vector2 q01 = q1 + p.normalized * d0 / 2;
        Vector2 q10 = q2 - p.normalized * d0 / 2;
        Vector2 q11 = q2 + p.normalized * d0 / 2;

        // The two long sides parallel to the axis come first, then the two short ends across it.
        m.SaveDXFLines(q00, q10, dxfP1, dxfP2, dxfLayer, layer0);
        m.SaveDXFLines(q01, q11, dxfP1, dxfP2, dxfLayer, layer0);
        m.SaveDXFLines(q00, q01, dxfP1, dxfP2, dxfLayer, layer0);
        m.SaveDXFLines(q10, q11, dxfP1, dxfP2, dxfLayer, layer0);
    }

    /// <summary>
    /// Generic outline for a rectangular member. After MemberRectPoints, points 1..N form one
    /// closed ring and N+1..2N a second ring, where N is the count of listTopU for the member's
    /// MNormal entry. The three loops draw ring one, ring two, and the N edges joining matching
    /// points. Each edge goes through the hidden-line test as component 1 of member mi on layer 0.
    /// </summary>
    public void DXFLinesRect2(int mi, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {  //Arbitrary rect., one DXF layer
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        // The member's id, origin MX0/MY0/MZ0, angles MAngx/MAngy/MAngz and length MLen0a go to
        // the point builder. Every PointTo3D read below comes after this call.
        m.MemberRectPoints(t.MemID[mi - 1], t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1],
            t.MAngx[mi - 1], t.MAngy[mi - 1], t.MAngz[mi - 1], t.MLen0a[mi - 1]);

        // MNormal is 1-based, hence the -1. An N of zero skips all three loops, so only the axis
        // is saved.
        int N = t.listTopU[t.MNormal[mi-1]-1].Count;

        // The axis goes on layer 2 before any outline edge.
        Get2DAxis(mi, dxfP1, dxfP2, dxfLayer, 2);

        for (int j = 1; j <= N; j++)
        {
            // j % N + 1 wraps the last point back to the first. Example with N = 4: j = 1..4 gives
            // the pairs 1-2, 2-3, 3-4 and 4-1.
            FindSaveHiddenLines(mi, 1, PointTo3D(j), PointTo3D(j%N+1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N; j++)
        {
            // By operator precedence, N + j % N + 1 is N + ((j % N) + 1). With N = 4 the pairs are
            // 5-6, 6-7, 7-8 and 8-5.
            FindSaveHiddenLines(mi, 1, PointTo3D(N+j), PointTo3D(N+j%N+1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N; j++)
        {
            // Joins point j of the first ring to point N + j of the second, for example 1-5
            // through 4-8 when N = 4.
            FindSaveHiddenLines(mi, 1, PointTo3D(j), PointTo3D(N+j), 0, dxfP1, dxfP2, dxfLayer);
        }

        t = null;
    }

    /// <summary>
    /// Applies the ring scheme of DXFLinesRect2 to four components whose ring sizes N1..N4 come
    /// from listTopU, listBtmU, listLWebU and listRWebU. Component c's two rings occupy the block
    /// right after the 2·N points of every earlier component. c is passed as the component number,
    /// so each edge is not tested against that component's own box.
    /// </summary>
    public void DXFLinesHSS2(int mi, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {  //Arbitrary HSS, one DXF layer
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        // The point builder runs first; the block offsets below assume the layout it leaves in
        // PX/PY/PZ.
        m.MemberHSSPoints(t.MemID[mi - 1], t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1],
            t.MAngx[mi - 1], t.MAngy[mi - 1], t.MAngz[mi - 1], t.MLen0a[mi - 1]);

        // All four counts come from the same MNormal entry, so they describe one profile.
        int N1 = t.listTopU[t.MNormal[mi - 1] - 1].Count;
        int N2 = t.listBtmU[t.MNormal[mi - 1] - 1].Count;
        int N3 = t.listLWebU[t.MNormal[mi - 1] - 1].Count;
        int N4 = t.listRWebU[t.MNormal[mi - 1] - 1].Count;

        Get2DAxis(mi, dxfP1, dxfP2, dxfLayer, 2);

        // Component 1 uses points 1..N1 and N1+1..2·N1, in the same three passes as DXFLinesRect2.
        for (int j = 1; j <= N1; j++)
        {
            FindSaveHiddenLines(mi, 1, PointTo3D(j), PointTo3D(j % N1 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N1; j++)
        {
            FindSaveHiddenLines(mi, 1, PointTo3D(N1 + j), PointTo3D(N1 + j % N1 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N1; j++)
        {
            // Joins point j to N1 + j, the matching point of the second ring.
            FindSaveHiddenLines(mi, 1, PointTo3D(j), PointTo3D(N1 + j), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N2; j++)
        {
            // Component 2 starts after the 2·N1 points of component 1. Example with N1 = N2 = 4:
            // the first ring is 9-10, 10-11, 11-12, 12-9, and the second ring uses 13..16.
            FindSaveHiddenLines(mi, 2, PointTo3D(2 * N1 + j), PointTo3D(2 * N1 + j % N2 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N2; j++)
        {
            // The second ring of component 2 starts after 2·N1 + N2 points.
            FindSaveHiddenLines(mi, 2, PointTo3D(2 * N1 + N2 + j), PointTo3D(2 * N1 + N2 + j % N2 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N2; j++)
        {
            // Joins point j of component 2's first ring to the point N2 further on.
            FindSaveHiddenLines(mi, 2, PointTo3D(2 * N1  + j), PointTo3D(2 * N1 + N2 + j), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N3; j++)
        {
            // Component 3 starts after 2·N1 + 2·N2 points and is tagged 3.
            FindSaveHiddenLines(mi, 3, PointTo3D(2 * N1 + 2 * N2 + j), PointTo3D(2 * N1 + 2 * N2 + j % N3 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N3; j++)
        {
            FindSaveHiddenLines(mi, 3, PointTo3D(2 * N1 + 2 * N2 + N3 + j), PointTo3D(2 * N1 + 2 * N2 + N3 + j % N3 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N3; j++)
        {
            FindSaveHiddenLines(mi, 3, PointTo3D(2 * N1 + 2 * N2 + j), PointTo3D(2 * N1 + 2 * N2 + N3 + j), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N4; j++)
        {
            // Component 4 starts after 2·N1 + 2·N2 + 2·N3 points and is tagged 4.
            FindSaveHiddenLines(mi, 4, PointTo3D(2 * N1 + 2 * N2 + 2 * N3 + j), PointTo3D(2 * N1 + 2 * N2 + 2 * N3 + j % N4 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N4; j++)
        {
            FindSaveHiddenLines(mi, 4, PointTo3D(2 * N1 + 2 * N2 + 2 * N3 + N4 + j), PointTo3D(2 * N1 + 2 * N2 + 2 * N3 + N4 + j % N4 + 1), 0, dxfP1, dxfP2, dxfLayer); 
        }

        for (int j = 1; j <= N4; j++)
        {
            FindSaveHiddenLines(mi, 4, PointTo3D(2 * N1 + 2 * N2 + 2 * N3 + j), PointTo3D(2 * N1 + 2 * N2 + 2 * N3 + N4 + j), 0, dxfP1, dxfP2, dxfLayer);
        }

        t = null;
    }

    /// <summary>
    /// Two-component variant: ring counts come from listTopU and listLWebU, with component 1 in
    /// points 1..2·N1 and component 2 in the next 2·N2 points.
    /// </summary>
    public void DXFLinesL2(int mi, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {  //Arbitrary L, one DXF layer
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberLPoints(t.MemID[mi - 1], t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1],
            t.MAngx[mi - 1], t.MAngy[mi - 1], t.MAngz[mi - 1], t.MLen0a[mi - 1]);

        int N1 = t.listTopU[t.MNormal[mi - 1] - 1].Count;
        int N2 = t.listLWebU[t.MNormal[mi - 1] - 1].Count;

        Get2DAxis(mi, dxfP1, dxfP2, dxfLayer, 2);

        for (int j = 1; j <= N1; j++)
        {
            FindSaveHiddenLines(mi, 1, PointTo3D(j), PointTo3D(j % N1 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N1; j++)
        {
            FindSaveHiddenLines(mi, 1, PointTo3D(N1 + j), PointTo3D(N1 + j % N1 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N1; j++)
        {
            FindSaveHiddenLines(mi, 1, PointTo3D(j), PointTo3D(N1 + j), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N2; j++)
        {
            // Component 2's rings start at 2·N1 + 1. Example with N1 = 3 and N2 = 3: pairs 7-8,
            // 8-9, 9-7.
            FindSaveHiddenLines(mi, 2, PointTo3D(2 * N1 + j), PointTo3D(2 * N1 + j % N2 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N2; j++)
        {
            FindSaveHiddenLines(mi, 2, PointTo3D(2 * N1 + N2 + j), PointTo3D(2 * N1 + N2 + j % N2 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N2; j++)
        {
            FindSaveHiddenLines(mi, 2, PointTo3D(2 * N1 + j), PointTo3D(2 * N1 + N2 + j), 0, dxfP1, dxfP2, dxfLayer);
        }

        t = null;
    }

    /// <summary>
    /// Uses MemberWPoints when the section type is "W" and MemberCPoints for every other type. It
    /// then draws three components with counts from listTopU, listBtmU and listLWebU, using the
    /// same block layout as DXFLinesHSS2 without the fourth block.
    /// </summary>
    public void DXFLinesWC2(int mi, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {  //Arbitrary W,C, one DXF layer
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        // MSection is a 1-based index into the section tables, so SType[MSection - 1] is this
        // member's type string. The comparison is an exact, case-sensitive string match.
        if (t.SType[t.MSection[mi - 1] - 1] == "W") {
            m.MemberWPoints(t.MemID[mi - 1], t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1],
            t.MAngx[mi - 1], t.MAngy[mi - 1], t.MAngz[mi - 1], t.MLen0a[mi - 1]);
        }
        else {
            m.MemberCPoints(t.MemID[mi - 1], t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1],
            t.MAngx[mi - 1], t.MAngy[mi - 1], t.MAngz[mi - 1], t.MLen0a[mi - 1]);
        }

        m = null;

        int N1 = t.listTopU[t.MNormal[mi - 1] - 1].Count;
        int N2 = t.listBtmU[t.MNormal[mi - 1] - 1].Count;
        int N3 = t.listLWebU[t.MNormal[mi - 1] - 1].Count;

        // The axis is saved before any outline, on layer 2.
        Get2DAxis(mi, dxfP1, dxfP2, dxfLayer, 2);

        for (int j = 1; j <= N1; j++)
        {
            FindSaveHiddenLines(mi, 1, PointTo3D(j), PointTo3D(j % N1 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N1; j++)
        {
            FindSaveHiddenLines(mi, 1, PointTo3D(N1 + j), PointTo3D(N1 + j % N1 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N1; j++)
        {
            FindSaveHiddenLines(mi, 1, PointTo3D(j), PointTo3D(N1 + j), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N2; j++)
        {
            // The second component starts after 2·N1 points and is tagged 2 for the self-exclusion
            // test.
            FindSaveHiddenLines(mi, 2, PointTo3D(2 * N1 + j), PointTo3D(2 * N1 + j % N2 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N2; j++)
        {
            FindSaveHiddenLines(mi, 2, PointTo3D(2 * N1 + N2 + j), PointTo3D(2 * N1 + N2 + j % N2 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N2; j++)
        {
            FindSaveHiddenLines(mi, 2, PointTo3D(2 * N1 + j), PointTo3D(2 * N1 + N2 + j), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N3; j++)
        {
            // The third component starts after 2·N1 + 2·N2 points and is tagged 3.
            FindSaveHiddenLines(mi, 3, PointTo3D(2 * N1 + 2 * N2 + j), PointTo3D(2 * N1 + 2 * N2 + j % N3 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N3; j++)
        {
            FindSaveHiddenLines(mi, 3, PointTo3D(2 * N1 + 2 * N2 + N3 + j), PointTo3D(2 * N1 + 2 * N2 + N3 + j % N3 + 1), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N3; j++)
        {
            FindSaveHiddenLines(mi, 3, PointTo3D(2 * N1 + 2 * N2 + j), PointTo3D(2 * N1 + 2 * N2 + N3 + j), 0, dxfP1, dxfP2, dxfLayer);
        }

        t = null;
    }

    /// <summary>
    /// Solid round member. After MemberPipePoints, the points are read as two blocks of N starting
    /// at 1 and at N+1, where N comes from listTopU. Four fixed chords are drawn, 1-17 and 9-25 in
    /// each block, plus four lines joining point j to N + j for j = 1, 9, 17, 25. All of them go on
    /// layer 0 without the hidden-line test, and the fixed indices need N of at least 25.
    /// </summary>
    public void DXFLinesCylinder2(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {  //Arbitrary Cylinder, one DXF layer
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberPipePoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        // N is used only as the offset of the second block; the chord indices themselves are
        // literal.
        int N = t.listTopU[t.MNormal[i - 1] - 1].Count;

        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        Get2DPoint(1, 17, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(9, 25, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(N+1, N+17, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(N+9, N+25, dxfP1, dxfP2, dxfLayer, 0);

        // j takes the values 1, 9, 17 and 25, and the loop stops once j passes 25.
        for (int j = 1; j <= 25; j += 8)
        {
            Get2DPoint(j, N+j, dxfP1, dxfP2, dxfLayer, 0);
        }

        t = null;
    }

    /// <summary>
    /// Hollow round member read as four blocks of N points. Chords 1-9 and 5-13 are drawn in the
    /// first block and again in the third (offset 2N). For j = 1, 5, 9 and 13, lines join block one
    /// to block three (j to 2N + j) and block two to block four (N + j to 3N + j). The indices need
    /// N of at least 13, and nothing here is depth-tested.
    /// </summary>
    public void DXFLinesPipe2(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {  //Arbitrary Pipe, one DXF layer
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberPipePoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        // N comes from the same listTopU lookup as in DXFLinesCylinder2, but here it separates
        // four blocks instead of two.
        int N = t.listTopU[t.MNormal[i - 1] - 1].Count;

        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        Get2DPoint(1, 9, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(5, 13, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(2*N+1, 2*N+9, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(2*N+5, 2*N+13, dxfP1, dxfP2, dxfLayer, 0);

        // With j = 1, 5, 9 and 13 this draws eight lines in all, two per pass.
        for (int j = 1; j <= 13; j += 4)
        {
            Get2DPoint(j, 2*N+j, dxfP1, dxfP2, dxfLayer, 0);
            Get2DPoint(N+j, 3*N+j, dxfP1, dxfP2, dxfLayer, 0);
        }

        t = null;
    }

    /// <summary>
    /// Misc plate i (1-based). Its member is found by matching MiscMember in MemID, and that
    /// member's MAngx and MAngy go with the plate id to MiscPlatePoints. The plate's two rings
    /// start at point 2: 2..N+1 and N+2..2N+1, with N from listMPTop for MPNormal. No axis is drawn
    /// for plates.
    /// </summary>
    public void DXFLinesMPlate2(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        // mi is a 0-based list position here, so MAngx[mi] is read without -1, unlike the 1-based
        // mi of the member methods.
        int mi = t.MemID.IndexOf(t.MiscMember[i-1]);
        m.MiscPlatePoints(t.MPID[i-1], t.MAngx[mi], t.MAngy[mi]);

        // MPNormal is 1-based, hence the -1 when indexing listMPTop.
        int N = t.listMPTop[t.MPNormal[i-1]-1].Count;

        for (int j = 1; j <= N; j++)
        {
            // Passing -i marks the edge as belonging to misc plate i, so FindSaveHiddenLines skips
            // that plate's faces and applies no member exclusion. j % N + 2 wraps: with N = 4 the
            // pairs are 2-3, 3-4, 4-5 and 5-2.
            FindSaveHiddenLines(- i, 1, PointTo3D(j+1), PointTo3D(j % N +2), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N; j++)
        {
            // N + j % N + 2 evaluates as N + ((j % N) + 2). With N = 4 the pairs are 6-7, 7-8, 8-9
            // and 9-6.
            FindSaveHiddenLines(- i, 1, PointTo3D(N+j+1), PointTo3D(N+j% N+2), 0, dxfP1, dxfP2, dxfLayer);
        }

        for (int j = 1; j <= N; j++)
        {
            // Joins j+1 to N+j+1: 2-6, 3-7, 4-8 and 5-9 when N = 4.
            FindSaveHiddenLines(- i, 1, PointTo3D(j + 1), PointTo3D(N+j+1), 0, dxfP1, dxfP2, dxfLayer);
        }

        t = null;
    }

    /// <summary>
    /// Fixed-index outline for a W section. Points 2–13 form one closed outline, 15–26 a second one
    /// whose points are 13 higher, and the third group joins each point p to p + 13. Points 1 and
    /// 14 are joined on layer 2 with no test. The second argument to FindSaveHiddenLines names the
    /// component (1, 2 or 3) whose own box is left out of the test for that edge; these literal
    /// tags decide which box an edge belongs to.
    /// </summary>
    public void DXFLinesW(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberWPoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        // The axis is saved first, on layer 2, like the 1–14 line below.
        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        //Draw Top flange
        FindSaveHiddenLines(i, 1, PointTo3D(2), PointTo3D(3), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(3), PointTo3D(7), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(7), PointTo3D(11), 0, dxfP1, dxfP2, dxfLayer);
        // This edge is tagged 3, so the ci = 3 box from GetWFacePoints is the one not tested
        // against it, while the boxes tagged 1 and 2 still are.
        FindSaveHiddenLines(i, 3, PointTo3D(11), PointTo3D(13), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(13), PointTo3D(9), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(9), PointTo3D(5), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(5), PointTo3D(4), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(4), PointTo3D(8), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(12), PointTo3D(8), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(12), PointTo3D(10), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(10), PointTo3D(6), 0, dxfP1, dxfP2, dxfLayer);
        // Closes the first outline back to point 2.
        FindSaveHiddenLines(i, 1, PointTo3D(6), PointTo3D(2), 0, dxfP1, dxfP2, dxfLayer);

        //Draw bottom flange
        FindSaveHiddenLines(i, 1, PointTo3D(15+0), PointTo3D(16+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(16+0), PointTo3D(20+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(20+0), PointTo3D(24+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(24+0), PointTo3D(26+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(26+0), PointTo3D(22+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(22+0), PointTo3D(18+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(18+0), PointTo3D(17+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(17+0), PointTo3D(21+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(25+0), PointTo3D(21+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(25+0), PointTo3D(23+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(23+0), PointTo3D(19+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(19+0), PointTo3D(15+0), 0, dxfP1, dxfP2, dxfLayer);

        //Draw web
        Get2DPoint(1, 14, dxfP1, dxfP2, dxfLayer, 2);
        // Each remaining edge joins outline point p to p + 13, from the first outline to the
        // second.
        FindSaveHiddenLines(i, 1, PointTo3D(2), PointTo3D(15), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(3), PointTo3D(16), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(7), PointTo3D(20), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(6), PointTo3D(19), 0, dxfP1, dxfP2, dxfLayer);
        // The tags follow the outline point: 2, 3, 6 and 7 use component 1; 4, 5, 8 and 9 use
        // component 2; 10 to 13 use component 3.
        FindSaveHiddenLines(i, 2, PointTo3D(8), PointTo3D(21), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(9), PointTo3D(22), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(5), PointTo3D(18), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(4), PointTo3D(17), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(10), PointTo3D(23), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(11), PointTo3D(24), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(12), PointTo3D(25), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(13), PointTo3D(26), 0, dxfP1, dxfP2, dxfLayer);

        t = null;
    }

    /// <summary>
    /// Same pattern as DXFLinesW with 8-point outlines: 2–9 and 11–18, offset 9, joined point to
    /// point. Points 1 and 10 give the layer 2 line.
    /// </summary>
    public void DXFLinesC(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberCPoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        //Draw Top flange
        FindSaveHiddenLines(i, 1, PointTo3D(2), PointTo3D(3), 0, dxfP1, dxfP2, dxfLayer);
        // Edges 3-5 and 7-9 are tagged 3 and the rest 1 or 2, which sets which box each edge may
        // not be hidden by.
        FindSaveHiddenLines(i, 3, PointTo3D(3), PointTo3D(5), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(4), PointTo3D(5), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(4), PointTo3D(8), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(8), PointTo3D(9), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(7), PointTo3D(9), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(6), PointTo3D(7), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(2), PointTo3D(6), 0, dxfP1, dxfP2, dxfLayer);

        //Draw bottom flange
        FindSaveHiddenLines(i, 1, PointTo3D(11+0), PointTo3D(12+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(12+0), PointTo3D(14+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(13+0), PointTo3D(14+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(13+0), PointTo3D(17+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(17+0), PointTo3D(18+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(16+0), PointTo3D(18+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(15+0), PointTo3D(16+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(11), PointTo3D(15), 0, dxfP1, dxfP2, dxfLayer);

        //Draw web
        Get2DPoint(1, 10, dxfP1, dxfP2, dxfLayer, 2);
        // Each joining edge links p to p + 9, tagged with the same component as the outline points
        // it leaves.
        FindSaveHiddenLines(i, 1, PointTo3D(2), PointTo3D(11), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(3), PointTo3D(12), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(5), PointTo3D(14), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(4), PointTo3D(13), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(8), PointTo3D(17), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(6), PointTo3D(15), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(7), PointTo3D(16), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(9), PointTo3D(18), 0, dxfP1, dxfP2, dxfLayer);

        t = null;
    }

    /// <summary>
    /// Four closed quadrilaterals: 2–5 and 10–13 on one side, 15–18 and 23–26 on the other (offset
    /// 13), with each edge tagged with one of components 1 to 4. The joining edges link p to p +
    /// 13, and points 1 and 14 give the layer 2 line.
    /// </summary>
    public void DXFLinesHSS(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberHSSPoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        //Draw Top flange
        FindSaveHiddenLines(i, 1, PointTo3D(2), PointTo3D(3), 0, dxfP1, dxfP2, dxfLayer);
        // In each quadrilateral the four edges carry components 1, 3, 2 and 4 in turn, so each
        // side is tied to one wall box of GetHSSFacePoints.
        FindSaveHiddenLines(i, 3, PointTo3D(3), PointTo3D(5), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(5), PointTo3D(4), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(4), PointTo3D(2), 0, dxfP1, dxfP2, dxfLayer);

        //Draw bottom flange
        FindSaveHiddenLines(i, 1, PointTo3D(10+0), PointTo3D(11+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(11+0), PointTo3D(13+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(13+0), PointTo3D(12+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(12+0), PointTo3D(10+0), 0, dxfP1, dxfP2, dxfLayer);

        // The third quadrilateral repeats the first one's tag order, 13 points further on.
        FindSaveHiddenLines(i, 1, PointTo3D(15+0), PointTo3D(16+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(16+0), PointTo3D(18+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(18+0), PointTo3D(17+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(17+0), PointTo3D(15+0), 0, dxfP1, dxfP2, dxfLayer);

        FindSaveHiddenLines(i, 1, PointTo3D(23+0), PointTo3D(24+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(24+0), PointTo3D(26+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(26+0), PointTo3D(25+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(25+0), PointTo3D(23+0), 0, dxfP1, dxfP2, dxfLayer);

        //Draw web
        Get2DPoint(1, 14, dxfP1, dxfP2, dxfLayer, 2);
        // j = 2 and 3 join to 15 and 16 as component 1; the next loop joins 4 and 5 to 17 and 18
        // as component 2.
        for (int j = 2; j <= 3; j++)
        {
            FindSaveHiddenLines(i, 1, PointTo3D(j), PointTo3D(j + 13), 0, dxfP1, dxfP2, dxfLayer);
        }
        for (int j = 4; j <= 5; j++)
        {
            FindSaveHiddenLines(i, 2, PointTo3D(j), PointTo3D(j + 13), 0, dxfP1, dxfP2, dxfLayer);
        }
        // The second pair joins 10-23 and 12-25 as component 4, and 11-24 and 13-26 as component
        // 2.
        FindSaveHiddenLines(i, 4, PointTo3D(10), PointTo3D(23), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(11), PointTo3D(24), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(12), PointTo3D(25), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(13), PointTo3D(26), 0, dxfP1, dxfP2, dxfLayer);

        t = null;
    }

    /// <summary>
    /// Box outline: quadrilaterals 2–5 and 11–14, offset 9, plus the 1–10 line on layer 2. Every
    /// edge is tagged 1, the only component that FindSaveHiddenLines builds for type "R".
    /// </summary>
    public void DXFLinesRect(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberRectPoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        //Draw Top flange
        FindSaveHiddenLines(i, 1, PointTo3D(2), PointTo3D(3), 0, dxfP1, dxfP2, dxfLayer);
        // The order 2, 3, 5, 4 goes around the quadrilateral, so 5-4 and 4-2 close it.
        FindSaveHiddenLines(i, 1, PointTo3D(3), PointTo3D(5), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(5), PointTo3D(4), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(4), PointTo3D(2), 0, dxfP1, dxfP2, dxfLayer);

        //Draw bottom flange
        FindSaveHiddenLines(i, 1, PointTo3D(11+0), PointTo3D(12+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(12+0), PointTo3D(14+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(14+0), PointTo3D(13+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(13+0), PointTo3D(11+0), 0, dxfP1, dxfP2, dxfLayer);

        //Draw web
        Get2DPoint(1, 10, dxfP1, dxfP2, dxfLayer, 2);
        // Joins 2-11, 3-12, 4-13 and 5-14.
        for (int j = 2; j <= 5; j++)
        {
            FindSaveHiddenLines(i, 1, PointTo3D(j), PointTo3D(j + 9), 0, dxfP1, dxfP2, dxfLayer);
        }

        t = null;
    }

    /// <summary>
    /// Outlines 2–9 and 11–18, offset 9, split between components 1 and 2, plus the 1–10 line on
    /// layer 2.
    /// </summary>
    public void DXFLinesWT(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberWTPoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        //Draw Top flange
        FindSaveHiddenLines(i, 1, PointTo3D(2), PointTo3D(3), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(3), PointTo3D(7), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(7), PointTo3D(9), 0, dxfP1, dxfP2, dxfLayer);
        // The tag changes from 1 to 2 partway around the outline, at point 9, and changes back at
        // 8-6.
        FindSaveHiddenLines(i, 2, PointTo3D(9), PointTo3D(5), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(5), PointTo3D(4), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(4), PointTo3D(8), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(8), PointTo3D(6), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(6), PointTo3D(2), 0, dxfP1, dxfP2, dxfLayer);

        //Draw bottom flange
        FindSaveHiddenLines(i, 1, PointTo3D(11+0), PointTo3D(12+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(12+0), PointTo3D(16+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(16+0), PointTo3D(18+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(18+0), PointTo3D(14+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(14+0), PointTo3D(13+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(13+0), PointTo3D(17+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(17+0), PointTo3D(15+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(15+0), PointTo3D(11+0), 0, dxfP1, dxfP2, dxfLayer);

        //Draw web
        Get2DPoint(1, 10, dxfP1, dxfP2, dxfLayer, 2);
        // Joins 2..7 to 11..16 as component 1; 8-17 and 9-18 follow as component 2.
        for (int j = 2; j <= 7; j++)
        {
            FindSaveHiddenLines(i, 1, PointTo3D(j), PointTo3D(j + 9), 0, dxfP1, dxfP2, dxfLayer);
        }
        FindSaveHiddenLines(i, 2, PointTo3D(8), PointTo3D(17), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(9), PointTo3D(18), 0, dxfP1, dxfP2, dxfLayer);

        t = null;
    }

    /// <summary>
    /// Outlines 2–7 and 9–14, offset 7, plus the 1–8 line on layer 2.
    /// </summary>
    public void DXFLinesL(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberLPoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        //Draw Top flange
        FindSaveHiddenLines(i, 2, PointTo3D(7), PointTo3D(2), 0, dxfP1, dxfP2, dxfLayer);
        // The first outline is drawn 7-2, 7-3, 3-5, 5-6, 6-4, 4-2, which closes it without
        // following index order.
        FindSaveHiddenLines(i, 1, PointTo3D(7), PointTo3D(3), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(3), PointTo3D(5), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(5), PointTo3D(6), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(6), PointTo3D(4), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(4), PointTo3D(2), 0, dxfP1, dxfP2, dxfLayer);

        //Draw bottom flange
        FindSaveHiddenLines(i, 2, PointTo3D(9), PointTo3D(14), 0, dxfP1, dxfP2, dxfLayer);
        // The second outline repeats the first with every index raised by 7, apart from the tags
        // of two edges.
        FindSaveHiddenLines(i, 1, PointTo3D(10), PointTo3D(14), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(10), PointTo3D(12), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(12), PointTo3D(13), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(13), PointTo3D(11), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(11), PointTo3D(9), 0, dxfP1, dxfP2, dxfLayer);

        //Draw web
        Get2DPoint(1, 8, dxfP1, dxfP2, dxfLayer, 2);
        // Joins 2..7 to 9..14 as component 1.
        for (int j = 2; j <= 7; j++)
        {
            FindSaveHiddenLines(i, 1, PointTo3D(j), PointTo3D(j + 7), 0, dxfP1, dxfP2, dxfLayer);
        }

        t = null;
    }

    /// <summary>
    /// Z section with 12-point outlines: 2, 4, 5, 6, 7, 9, 10, 12, 13, 14, 15, 17 and the same
    /// points raised by 17. Edges carry components 1 to 5, and points 1 and 18 give the layer 2
    /// line.
    /// </summary>
    public void DXFLinesZ(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberZPoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        //Draw Top flange
        FindSaveHiddenLines(i, 3, PointTo3D(2), PointTo3D(4), 0, dxfP1, dxfP2, dxfLayer);
        // The tags here run through all five boxes of GetZFacePoints as the outline goes around.
        FindSaveHiddenLines(i, 3, PointTo3D(4), PointTo3D(5), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(5), PointTo3D(6), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(6), PointTo3D(7), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(7), PointTo3D(9), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(9), PointTo3D(10), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 5, PointTo3D(10), PointTo3D(12), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 5, PointTo3D(12), PointTo3D(13), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 5, PointTo3D(13), PointTo3D(14), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 5, PointTo3D(14), PointTo3D(15), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(15), PointTo3D(17), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(17), PointTo3D(2), 0, dxfP1, dxfP2, dxfLayer);

        //Draw bottom flange
        FindSaveHiddenLines(i, 3, PointTo3D(19+0), PointTo3D(21+0), 0, dxfP1, dxfP2, dxfLayer);
        // The second outline uses the same tag sequence as the first, except that edge 31-32 is
        // tagged 2 where 14-15 is tagged 5.
        FindSaveHiddenLines(i, 3, PointTo3D(21+0), PointTo3D(22+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(22+0), PointTo3D(23+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(23+0), PointTo3D(24+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(24+0), PointTo3D(26+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(26+0), PointTo3D(27+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 5, PointTo3D(27+0), PointTo3D(29+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 5, PointTo3D(29+0), PointTo3D(30+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 5, PointTo3D(30+0), PointTo3D(31+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(31+0), PointTo3D(32+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(32+0), PointTo3D(34+0), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(34+0), PointTo3D(19+0), 0, dxfP1, dxfP2, dxfLayer);

        //Draw web
        Get2DPoint(1, 18, dxfP1, dxfP2, dxfLayer, 2);
        // Each joining edge links p to p + 17; only the twelve outline points are joined.
        FindSaveHiddenLines(i, 1, PointTo3D(2), PointTo3D(19), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 1, PointTo3D(17), PointTo3D(34), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(4), PointTo3D(21), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(5), PointTo3D(22), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 3, PointTo3D(6), PointTo3D(23), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(7), PointTo3D(24), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 4, PointTo3D(15), PointTo3D(32), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(9), PointTo3D(26), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 2, PointTo3D(10), PointTo3D(27), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 5, PointTo3D(12), PointTo3D(29), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 5, PointTo3D(13), PointTo3D(30), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(i, 5, PointTo3D(14), PointTo3D(31), 0, dxfP1, dxfP2, dxfLayer);

        t = null;
    }

    /// <summary>
    /// Two closed hexagons, 2, 4, 8, 12, 10, 6 for k = 0 and 3, 5, 9, 13, 11, 7 for k = 1. Each is
    /// drawn at j = 0 and again 13 points higher at j = 1. Joining edges then link each listed
    /// point to the one 13 higher, and points 1 and 14 give the layer 2 line.
    /// </summary>
    public void DXFLines2L(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.Member2LPoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        // j selects the index offset 0 or 13 and k the hexagon, so the nested loop draws four
        // hexagons of six edges each.
        for (int j = 0; j <= 1; j++)
        {
            for (int k = 0; k <= 1; k++)
            {
                // Example k = 1, j = 1: this first edge is 16-18.
                FindSaveHiddenLines(i, 1, PointTo3D(2+k+j*13), PointTo3D(4+k+j*13), 0, dxfP1, dxfP2, dxfLayer);
                FindSaveHiddenLines(i, 1, PointTo3D(4+k+j*13), PointTo3D(8+k+j*13), 0, dxfP1, dxfP2, dxfLayer);
                FindSaveHiddenLines(i, 1, PointTo3D(8+k+j*13), PointTo3D(12+k+j*13), 0, dxfP1, dxfP2, dxfLayer);
                FindSaveHiddenLines(i, 2, PointTo3D(12+k+j*13), PointTo3D(10+k+j*13), 0, dxfP1, dxfP2, dxfLayer);
                FindSaveHiddenLines(i, 2, PointTo3D(10+k+j*13), PointTo3D(6+k+j*13), 0, dxfP1, dxfP2, dxfLayer);
                FindSaveHiddenLines(i, 2, PointTo3D(6+k+j*13), PointTo3D(2+k+j*13), 0, dxfP1, dxfP2, dxfLayer);
            }
        }

        // Points 1 and 14 go on layer 2 with no depth test.
        Get2DPoint(1, 14, dxfP1, dxfP2, dxfLayer, 2);
        for (int k = 0; k <= 1; k++)
        {
            // Example k = 0: 2-15, 4-17, 8-21, 12-25, 10-23 and 6-19.
            FindSaveHiddenLines(i, 1, PointTo3D(2+k), PointTo3D(15+k), 0, dxfP1, dxfP2, dxfLayer);
            FindSaveHiddenLines(i, 1, PointTo3D(4+k), PointTo3D(17+k), 0, dxfP1, dxfP2, dxfLayer);
            FindSaveHiddenLines(i, 1, PointTo3D(8+k), PointTo3D(21+k), 0, dxfP1, dxfP2, dxfLayer);
            FindSaveHiddenLines(i, 2, PointTo3D(12+k), PointTo3D(25+k), 0, dxfP1, dxfP2, dxfLayer);
            FindSaveHiddenLines(i, 2, PointTo3D(10+k), PointTo3D(23+k), 0, dxfP1, dxfP2, dxfLayer);
            FindSaveHiddenLines(i, 2, PointTo3D(6+k), PointTo3D(19+k), 0, dxfP1, dxfP2, dxfLayer);
        }

        t = null;
    }

    /// <summary>
    /// Box of misc plate i: quadrilaterals 2, 3, 5, 4 and 6, 7, 9, 8 with the edges 2-6, 3-7, 4-8
    /// and 5-9 between them. All edges are tagged -i, so only that plate's own faces are skipped.
    /// </summary>
    public void DXFLinesMPlate(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        int mi = t.MemID.IndexOf(t.MiscMember[i-1]);
        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MiscPlatePoints(t.MPID[i-1], t.MAngx[mi], t.MAngy[mi]);

        // The member's angles are read at the 0-based position mi found above, not at i - 1.
        FindSaveHiddenLines(- i, 1, PointTo3D(2), PointTo3D(3), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(3), PointTo3D(5), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(5), PointTo3D(4), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(4), PointTo3D(2), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(6), PointTo3D(7), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(7), PointTo3D(9), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(9), PointTo3D(8), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(6), PointTo3D(8), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(2), PointTo3D(6), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(3), PointTo3D(7), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(4), PointTo3D(8), 0, dxfP1, dxfP2, dxfLayer);
        FindSaveHiddenLines(- i, 1, PointTo3D(5), PointTo3D(9), 0, dxfP1, dxfP2, dxfLayer);

        t = null;
    }

    /// <summary>
    /// Octagon i: OctID gives the id passed to OctagonPoints. Ring 2..9, ring 11..18 and the joins
    /// j to j + 9 are saved on layer 0 with no hidden-line test.
    /// </summary>
    public void DXFLinesOctagon(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        int oi = t.OctID[i - 1];
        m.OctagonPoints(oi);
        m = null;

        for (int j = 2; j < 9; j++)
        {
            Get2DPoint(j, j + 1, dxfP1, dxfP2, dxfLayer, 0);
        }
        // Closes the first ring from 9 back to 2.
        Get2DPoint(9, 2, dxfP1, dxfP2, dxfLayer, 0);

        for (int j = 2; j < 9; j++)
        {
            // j = 2..8 gives 11-12 through 17-18; the next call closes the ring with 18-11.
            Get2DPoint(9+j,9+j + 1, dxfP1, dxfP2, dxfLayer, 0);
        }
        Get2DPoint(18, 11, dxfP1, dxfP2, dxfLayer, 0);

        // Joins 2-11 through 9-18.
        for (int j = 2; j <= 9; j++)
        {
            Get2DPoint(j,j+9, dxfP1, dxfP2, dxfLayer, 0);
        }
    }

    /// <summary>
    /// Item i's id KTID and its placement KTX0..KTLen0 go to KTPoints. Two quadrilaterals (2, 3, 5,
    /// 4 and 11, 12, 14, 13) and the joins j to j + 9 for j = 1..5 go straight to layer 0.
    /// </summary>
    public void DXFLinesKT(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        // Only the id goes through KTID; the position, angles and length are read straight from
        // slot i - 1.
        int ki = t.KTID[i - 1];
        m.KTPoints(ki, t.KTX0[i-1], t.KTY0[i-1], t.KTZ0[i-1], 
            t.KTAngx[i-1], t.KTAngy[i-1], t.KTAngz[i-1], t.KTLen0[i-1]);

        //Draw rect
        Get2DPoint(2, 3, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(3, 5, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(5, 4, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(4, 2, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(11, 12, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(12, 14, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(14, 13, dxfP1, dxfP2, dxfLayer, 0);
        Get2DPoint(13, 11, dxfP1, dxfP2, dxfLayer, 0);

        // The j = 1 join, 1-10, stays on layer 0 here, unlike the layer 2 reference line of the
        // member methods.
        for (int j = 1; j <= 5; j++)
        {
            Get2DPoint(j, j+9, dxfP1, dxfP2, dxfLayer, 0);
        }

        t = null;
    }

    /// <summary>
    /// Round member drawn as rectangles. The axis goes on layer 2, then an outer rectangle of width
    /// ds is drawn along the line from PX[0] to PX[9]. For type "P" an inner rectangle of width ds
    /// - 2·ts is added.
    /// </summary>
    public void DXFLinesPipe(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        Get2DAxis(i, dxfP1, dxfP2, dxfLayer, 2);

        //Draw 2 circles
        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        m.MemberPipePoints(t.MemID[i - 1], t.MX0[i - 1], t.MY0[i - 1], t.MZ0[i - 1],
            t.MAngx[i - 1], t.MAngy[i - 1], t.MAngz[i - 1], t.MLen0a[i - 1]);
        //Outer circle
        Vector3 pt1 = new Vector3(t.PX[0], t.PY[0], t.PZ[0]);
        // These are 0-based reads: PX[0] and PX[9] are what PointTo3D(1) and PointTo3D(10) would
        // return.
        Vector3 pt2 = new Vector3(t.PX[9], t.PY[9], t.PZ[9]);
        float d0 = t.ds[t.MSection[i - 1] - 1].Value;
        Get2DCircleRect(pt1, pt2, d0, dxfP1, dxfP2, dxfLayer, 0);
        // Any type other than "P" gets only the outer rectangle.
        if (t.SType[t.MSection[i - 1] - 1] == "P") {
            //Inner circle
            d0 = t.ds[t.MSection[i - 1] - 1].Value-2* t.ts[t.MSection[i - 1] - 1].Value;
            // Example: ds = 100 and ts = 5 give an inner width of 90.
            Get2DCircleRect(pt1, pt2, d0, dxfP1, dxfP2, dxfLayer, 0);
        }

        t = null;
    }

    /// <summary>
    /// Hole i is drawn as a rectangle between its stored end points HoleP1 and HoleP2, with a width
    /// of HoleL looked up by the 1-based HoleType.
    /// </summary>
    public void DXFLinesHole(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        //Draw 2 circles
        Vector3 pt1 = t.HoleP1[i - 1];
        Vector3 pt2 = t.HoleP2[i - 1];
        float d0 = t.HoleL[t.HoleType[i - 1] - 1];  //Diameter of hole
        Get2DCircleRect(pt1, pt2, d0, dxfP1, dxfP2, dxfLayer, 0);

        t = null;
    }

    /// <summary>
    /// Plate i spans three or four joints, three when PLJoint3 equals PLJoint4. Each edge between
    /// consecutive joints is shifted within the plate by its own offset PLOff1..4. The shifted
    /// edges are paired at each corner through DrawObject.InterSection0, and the corners are moved
    /// along the plate normal by ±thk/2 plus UpY to form two faces. Faces and their connecting
    /// edges go on layer 0 through Get2DJoint, so plates never pass through the hidden-line test.
    /// </summary>
    public void DXFLinesPlate(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        DrawObject m = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        Vector3 p0, p1;
        Vector3 q0, q1, q2, q3, q4, q5, q6, q7;
        q0 = Vector3.zero;
        q1 = Vector3.zero;
        q2 = Vector3.zero;
        q3 = Vector3.zero;
        q4 = Vector3.zero;
        q5 = Vector3.zero;
        q6 = Vector3.zero;
        q7 = Vector3.zero;

        float thk, upy;
        int jt1, jt2, jt3, jt4, j1, j2, j3, j4;
        Vector3 p00 = Vector3.zero;
        Vector3 p01 = Vector3.zero;
        Vector3 p02 = Vector3.zero;
        Vector3 p03 = Vector3.zero;

        View t = GameObject.Find("Main Camera").GetComponent<View>();
        jt1 = t.PLJoint1[i - 1];
        jt2 = t.PLJoint2[i - 1];
        jt3 = t.PLJoint3[i - 1];
        jt4 = t.PLJoint4[i - 1];
        // Joint ids are turned into list positions through JtID before JX/JY/JZ are read.
        j1 = t.JtID.IndexOf(jt1);
        j2 = t.JtID.IndexOf(jt2);
        j3 = t.JtID.IndexOf(jt3);
        j4 = t.JtID.IndexOf(jt4);
        upy = t.UpY[i - 1];
        // thk is looked up by the 1-based plate type; UpY is per plate.
        thk = t.thk[t.PLType[i - 1] - 1];
        float off1 = t.PLOff1[i - 1];
        float off2 = t.PLOff2[i - 1];
        float off3 = t.PLOff3[i - 1];
        float off4 = t.PLOff4[i - 1];

       Vector3 qq3 = Vector3.zero;
       Vector3 qq4 = Vector3.zero;
       Vector3 qq5 = Vector3.zero;
       Vector3 qq6 = Vector3.zero;

        // Three-joint case: jt4 repeats jt3, so p03 and off4 are not read.
        if (jt3 == jt4)
        {
            p00.x = t.JX[j1];
            p00.y = t.JY[j1];
            p00.z = t.JZ[j1];
            p01.x = t.JX[j2];
            p01.y = t.JY[j2];
            p01.z = t.JZ[j2];
            p02.x = t.JX[j3];
            p02.y = t.JY[j3];
            p02.z = t.JZ[j3];

            p0 = p01 - p00;
            p1 = p02 - p00;
            // pn is the negated cross product of two edges, a normal to the plane of the three
            // joints. Its length does not matter because every use below is normalized.
            Vector3 pn = -1.0f * Vector3.Cross(p0, p1);

            // Cross(pn, edge) lies in the plate plane at right angles to the edge, so the edge
            // moves sideways by off1. Example: p00 = (0,0,0), p01 = (1,0,0), p02 = (0,1,0) give pn
            // = (0,0,-1) and a shift of (0,-off1,0), away from p02, so a positive offset widens
            // the plate at that edge.
            Vector3 pp = Vector3.Cross(pn, p0).normalized * off1;
            Vector3 r000 = p00 + pp;
            Vector3 r010 = p01 + pp;

            p0 = p02 - p01;
            // The second edge, p01 to p02, is shifted by off2 the same way; in the example above
            // its shift direction is (1,1,0), again away from the opposite corner.
            Vector3 pp1 = Vector3.Cross(pn, p0).normalized * off2;
            Vector3 r012 = p01 + pp1;
            Vector3 r022 = p02 + pp1;

            p0 = p00 - p02;
            Vector3 pp2 = Vector3.Cross(pn, p0).normalized * off3;
            Vector3 r032 = p02 + pp2;
            Vector3 r002 = p00 + pp2;

            // Each corner comes from InterSection0 of the two shifted edges that meet there, each
            // given as a start point and a direction. qq3 uses edges one and three, qq4 edges one
            // and two, and qq5 edges two and three.
            m.InterSection0(r000, (r010 - r000), r002, (r032 - r002), out qq3);
            m.InterSection0(r010, (r000 - r010), r012, (r022 - r012), out qq4);
            m.InterSection0(r022, (r012 - r022), r032, (r002 - r032), out qq5);

            p0 = qq4 - qq3;
            p1 = qq5 - qq3;
            // The normal is recomputed from the shifted corners. pn now holds the half-thickness
            // step and pu the UpY shift along that normal; q0..q2 form one face (-pn) and q3..q5
            // the other (+pn).
            pn = Vector3.Cross(p0, p1).normalized * thk/2;
            Vector3 pu = Vector3.Cross(p0, p1).normalized * upy;
            q0 = qq3 - pn + pu;
            q3 = qq3 + pn + pu;
            q1 = qq4 - pn + pu;
            q4 = qq4 + pn + pu;
            q2 = qq5 - pn + pu;
            q5 = qq5 + pn + pu;
        }
        else
        {
            p00.x = t.JX[j1];
            p00.y = t.JY[j1];
            p00.z = t.JZ[j1];
            p01.x = t.JX[j2];
            p01.y = t.JY[j2];
            p01.z = t.JZ[j2];
            p02.x = t.JX[j3];
            p02.y = t.JY[j3];
            p02.z = t.JZ[j3];
            p03.x = t.JX[j4];
            p03.y = t.JY[j4];
            p03.z = t.JZ[j4];

            p0 = p01 - p00;
            p1 = p02 - p00;
            Vector3 pn = -1.0f * Vector3.Cross(p0, p1);

            Vector3 pp = Vector3.Cross(pn, p0).normalized * off1;
            Vector3 r000 = p00 + pp;
            Vector3 r010 = p01 + pp;

            p0 = p02 - p01;
            Vector3 pp1 = Vector3.Cross(pn, p0).normalized * off2;
            Vector3 r012 = p01 + pp1;
            Vector3 r022 = p02 + pp1;

            // Third and fourth edges of the four-joint case, shifted by off3 and off4.
            p0 = p03 - p02;
            Vector3 pp2 = Vector3.Cross(pn, p0).normalized * off3;
            Vector3 r032 = p02 + pp2;
            Vector3 r042 = p03 + pp2;

            p0 = p00 - p03;
            Vector3 pp3 = Vector3.Cross(pn, p0).normalized * off4;
            Vector3 r052 = p03 + pp3;
            Vector3 r002 = p00 + pp3;

            // qq3 uses edges one and four, qq4 edges one and two, qq5 edges two and three, and qq6
            // edges three and four.
            m.InterSection0(r000, (r010 - r000), r002, (r052 - r002), out qq3);
            m.InterSection0(r010, (r000 - r010), r012, (r022 - r012), out qq4);
            m.InterSection0(r022, (r012 - r022), r032, (r042 - r032), out qq5);
            m.InterSection0(r042, (r032 - r042), r052, (r002 - r052), out qq6);

            p0 = qq4 - qq3;
            // The normal uses qq4 - qq3 and qq6 - qq3, the two edges leaving corner qq3. q0..q3
            // form one face and q4..q7 the other.
            p1 = qq6 - qq3;
            pn = Vector3.Cross(p0, p1).normalized * thk / 2;
            Vector3 pu = Vector3.Cross(p0, p1).normalized * upy;
            q0 = qq3 - pn + pu;
            q4 = qq3 + pn + pu;
            q1 = qq4 - pn + pu;
            q5 = qq4 + pn + pu;
            q2 = qq5 - pn + pu;
            q6 = qq5 + pn + pu;
            q3 = qq6 - pn + pu;
            q7 = qq6 + pn + pu;
        }

        // Triangle: two closed triangles and three connecting edges, nine segments in all.
        if (jt3 == jt4)
        {
            Get2DJoint(q0, q1, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q2, q0, dxfP1, dxfP2, dxfLayer, 0);

            Get2DJoint(q3, q4, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q4, q5, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q5, q3, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q0, q3, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q1, q4, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q2, q5, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            // Quadrilateral: two closed loops of four and four connecting edges, twelve segments
            // in all.
            Get2DJoint(q0, q1, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q2, q3, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q3, q0, dxfP1, dxfP2, dxfLayer, 0);

            Get2DJoint(q4, q5, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q5, q6, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q6, q7, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q7, q4, dxfP1, dxfP2, dxfLayer, 0);
            
            Get2DJoint(q0, q4, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q1, q5, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q2, q6, dxfP1, dxfP2, dxfLayer, 0);
            Get2DJoint(q3, q7, dxfP1, dxfP2, dxfLayer, 0);
        }

        m = null;
        t = null;
    }

    /// <summary>
    /// Tie i: after TiePoints for TieID[i-1], six straight pieces (0-based points 5-6, 7-8, 9-10,
    /// 11-4, 12-14, 13-15) and four bends centred on points 0 to 3 are converted. Points 4 to 11
    /// form a closed loop of alternating bends and straight pieces. A piece whose projected length
    /// is too small, as when it is seen end-on, becomes a full circle of diameter Tiedb at its
    /// first end. A bend becomes an arc, or a line when one end falls on its centre.
    /// </summary>
    public void DXFLinesTie(int i, Vector2[] dxfP1, Vector2[] dxfP2, Vector2[] dxfP3, float[] arcDia, float[] arcAng1, float[] arcAng2, int[] dxfLayer, int NdxfArcs) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        ImExport m = GameObject.Find("Main Camera").GetComponent<ImExport>();
        Commons u = GameObject.Find("Main Camera").GetComponent<Commons>();

        DrawObject n = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        int ti = t.TieID[i - 1];
        // Every point read below comes from PX/PY/PZ after this call, using 0-based indices.
        n.TiePoints(ti);

        Vector2 q1 = UnityEngine.Vector2.zero;
        Vector3 h1 = UnityEngine.Vector3.zero;
        Vector3 h2 = UnityEngine.Vector3.zero;
        Vector2 q2 = UnityEngine.Vector2.zero;
        Vector3 h3 = UnityEngine.Vector3.zero;
        Vector3 h4 = UnityEngine.Vector3.zero;
        Vector2 q3 = UnityEngine.Vector2.zero;
        Vector3 h5 = UnityEngine.Vector3.zero;
        Vector3 h6 = UnityEngine.Vector3.zero;

        h1 = new Vector3(t.PX[5], t.PY[5], t.PZ[5]);
        h2 = Get2Dxy(h1);
        q1 = new UnityEngine.Vector2(h2.x, h2.y);

        h3 = new Vector3(t.PX[6], t.PY[6], t.PZ[6]);
        h4 = Get2Dxy(h3);
        q2 = new UnityEngine.Vector2(h4.x, h4.y);

        // This first piece uses View.zero0 as its length threshold; the five later pieces use
        // 0.01.
        if (Vector2.Distance(q1, q2) > View.zero0)
        {
            m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            // The circle goes into slot NdxfArcs of the arc arrays: centre in dxfP3, diameter in
            // arcDia, angles 0 to 360. NdxfArcs then moves on, so the next circle or arc in this
            // call takes the following slot.
            dxfP3[NdxfArcs].x = q1.x;
            dxfP3[NdxfArcs].y = q1.y;
            arcDia[NdxfArcs] = t.Tiedb[i - 1];
            arcAng1[NdxfArcs] = 0.0f;
            arcAng2[NdxfArcs] = 360.0f;

            NdxfArcs++;
        }

        h1 = new Vector3(t.PX[7], t.PY[7], t.PZ[7]);
        h2 = Get2Dxy(h1);
        q1 = new UnityEngine.Vector2(h2.x, h2.y);

        h3 = new Vector3(t.PX[8], t.PY[8], t.PZ[8]);
        h4 = Get2Dxy(h3);
        q2 = new UnityEngine.Vector2(h4.x, h4.y);

        // Second piece, points 7 to 8, with the fixed 0.01 threshold.
        if (Vector2.Distance(q1, q2) > 0.01f)
        {
            m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            dxfP3[NdxfArcs].x = q1.x;
            dxfP3[NdxfArcs].y = q1.y;
            arcDia[NdxfArcs] = t.Tiedb[i - 1];
            arcAng1[NdxfArcs] = 0.0f;
            arcAng2[NdxfArcs] = 360.0f;

            NdxfArcs++;
        }

        h1 = new Vector3(t.PX[9], t.PY[9], t.PZ[9]);
        h2 = Get2Dxy(h1);
        q1 = new UnityEngine.Vector2(h2.x, h2.y);

        h3 = new Vector3(t.PX[10], t.PY[10], t.PZ[10]);
        h4 = Get2Dxy(h3);
        q2 = new UnityEngine.Vector2(h4.x, h4.y);

        if (Vector2.Distance(q1, q2) > 0.01f)
        {
            m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            dxfP3[NdxfArcs].x = q1.x;
            dxfP3[NdxfArcs].y = q1.y;
            arcDia[NdxfArcs] = t.Tiedb[i - 1];
            arcAng1[NdxfArcs] = 0.0f;
            arcAng2[NdxfArcs] = 360.0f;

            NdxfArcs++;
        }

        h1 = new Vector3(t.PX[11], t.PY[11], t.PZ[11]);
        h2 = Get2Dxy(h1);
        q1 = new UnityEngine.Vector2(h2.x, h2.y);

        h3 = new Vector3(t.PX[4], t.PY[4], t.PZ[4]);
        h4 = Get2Dxy(h3);
        q2 = new UnityEngine.Vector2(h4.x, h4.y);

        if (Vector2.Distance(q1, q2) > 0.01f)
        {
            m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            dxfP3[NdxfArcs].x = q1.x;
            dxfP3[NdxfArcs].y = q1.y;
            arcDia[NdxfArcs] = t.Tiedb[i - 1];
            arcAng1[NdxfArcs] = 0.0f;
            arcAng2[NdxfArcs] = 360.0f;

            NdxfArcs++;
        }

        h1 = new Vector3(t.PX[12], t.PY[12], t.PZ[12]);
        h2 = Get2Dxy(h1);
        q1 = new UnityEngine.Vector2(h2.x, h2.y);

        // Pieces 12-14 and 13-15 sit outside the loop formed by points 4 to 11.
        h3 = new Vector3(t.PX[14], t.PY[14], t.PZ[14]);
        h4 = Get2Dxy(h3);
        q2 = new UnityEngine.Vector2(h4.x, h4.y);

        if (Vector2.Distance(q1, q2) > 0.01f)
        {
            m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            dxfP3[NdxfArcs].x = q1.x;
            dxfP3[NdxfArcs].y = q1.y;
            arcDia[NdxfArcs] = t.Tiedb[i - 1];
            arcAng1[NdxfArcs] = 0.0f;
            arcAng2[NdxfArcs] = 360.0f;

            NdxfArcs++;
        }

        h1 = new Vector3(t.PX[13], t.PY[13], t.PZ[13]);
        h2 = Get2Dxy(h1);
        q1 = new UnityEngine.Vector2(h2.x, h2.y);

        h3 = new Vector3(t.PX[15], t.PY[15], t.PZ[15]);
        h4 = Get2Dxy(h3);
        q2 = new UnityEngine.Vector2(h4.x, h4.y);

        if (Vector2.Distance(q1, q2) > 0.01f)
        {
            m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            dxfP3[NdxfArcs].x = q1.x;
            dxfP3[NdxfArcs].y = q1.y;
            arcDia[NdxfArcs] = t.Tiedb[i - 1];
            arcAng1[NdxfArcs] = 0.0f;
            arcAng2[NdxfArcs] = 360.0f;

            NdxfArcs++;
        }

        h1 = new Vector3(t.PX[4], t.PY[4], t.PZ[4]);
        h2 = Get2Dxy(h1);
        q1 = new UnityEngine.Vector2(h2.x, h2.y);

        h3 = new Vector3(t.PX[0], t.PY[0], t.PZ[0]);
        h4 = Get2Dxy(h3);
        q2 = new UnityEngine.Vector2(h4.x, h4.y);

        h5 = new Vector3(t.PX[5], t.PY[5], t.PZ[5]);
        h6 = Get2Dxy(h5);
        q3 = new UnityEngine.Vector2(h6.x, h6.y);

        // Bend with centre q2 (point 0) and ends q1 (point 4) and q3 (point 5). If an end lies
        // within 0.01 of the centre, the bend has no radius on screen, and a line from the other
        // end to the centre is saved instead.
        if (Vector2.Distance(q1, q2) < 0.01f)
        {
            m.SaveDXFLines(q3, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else if (Vector2.Distance(q3, q2) < 0.01f)
        {
            m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            // GetAngle0 gives an angle for each end as seen from the centre q2. The swap leaves
            // the increasing-angle sweep from arcAng1 to arcAng2 at 180 degrees or less. Example:
            // 350 and 10 sweep 20 degrees from 350 and stay as they are; 10 and 350 would sweep
            // 340, so they are swapped to 350 and 10.
            float at1 = u.GetAngle0(q2, q3);
            float at2 = u.GetAngle0(q2, q1);
            if ((at1 > at2 && 360.0f - at1 + at2 > 180.0f) ||
                (at2 > at1 && at2 - at1 > 180.0f))
            {
                float at = at1;
                at1 = at2;
                at2 = at;
            }

            dxfP3[NdxfArcs].x = q2.x;
            dxfP3[NdxfArcs].y = q2.y;
            // The diameter is twice the distance from the centre to end q1; q3 is not measured.
            arcDia[NdxfArcs] = Vector2.Distance(q1, q2) * 2.0f;
            arcAng1[NdxfArcs] = at1;
            arcAng2[NdxfArcs] = at2;

            NdxfArcs++;
        }

        // Second bend: centre point 1, ends points 6 and 7.
        h1 = new Vector3(t.PX[6], t.PY[6], t.PZ[6]);
        h2 = Get2Dxy(h1);
        q1 = new UnityEngine.Vector2(h2.x, h2.y);

        h3 = new Vector3(t.PX[1], t.PY[1], t.PZ[1]);
        h4 = Get2Dxy(h3);
        q2 = new UnityEngine.Vector2(h4.x, h4.y);

        h5 = new Vector3(t.PX[7], t.PY[7], t.PZ[7]);
        h6 = Get2Dxy(h5);
        q3 = new UnityEngine.Vector2(h6.x, h6.y);

        if (Vector2.Distance(q1, q2) < 0.01f)
        {
            m.SaveDXFLines(q3, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else if (Vector2.Distance(q3, q2) < 0.01f)
        {
            m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            float at1 = u.GetAngle0(q2, q3);
            float at2 = u.GetAngle0(q2, q1);
            if ((at1 > at2 && 360.0f - at1 + at2 > 180.0f) ||
                (at2 > at1 && at2 - at1 > 180.0f))
            {
                float at = at1;
                at1 = at2;
                at2 = at;
            }

            dxfP3[NdxfArcs].x = q2.x;
            dxfP3[NdxfArcs].y = q2.y;
            arcDia[NdxfArcs] = Vector2.Distance(q1, q2) * 2.0f;
            arcAng1[NdxfArcs] = at1;
            arcAng2[NdxfArcs] = at2;

            NdxfArcs++;
        }

        // Third bend: centre point 2, ends points 8 and 9.
        h1 = new Vector3(t.PX[8], t.PY[8], t.PZ[8]);
        h2 = Get2Dxy(h1);
        q1 = new UnityEngine.Vector2(h2.x, h2.y);

        h3 = new Vector3(t.PX[2], t.PY[2], t.PZ[2]);
        h4 = Get2Dxy(h3);
        q2 = new UnityEngine.Vector2(h4.x, h4.y);

        h5 = new Vector3(t.PX[9], t.PY[9], t.PZ[9]);
        h6 = Get2Dxy(h5);
        q3 = new UnityEngine.Vector2(h6.x, h6.y);

        if (Vector2.Distance(q1, q2) < 0.01f)
        {
            m.SaveDXFLines(q3, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else if (Vector2.Distance(q3, q2) < 0.01f)
        {
            m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            float at1 = u.GetAngle0(q2, q3);
            float at2 = u.GetAngle0(q2, q1);
            if ((at1 > at2 && 360.0f - at1 + at2 > 180.0f) ||
                (at2 > at1 && at2 - at1 > 180.0f))
            {
                float at = at1;
                at1 = at2;
                at2 = at;
            }

            dxfP3[NdxfArcs].x = q2.x;
            dxfP3[NdxfArcs].y = q2.y;
            arcDia[NdxfArcs] = Vector2.Distance(q1, q2) * 2.0f;
            arcAng1[NdxfArcs] = at1;
            arcAng2[NdxfArcs] = at2;

            NdxfArcs++;
        }

        // Fourth bend: centre point 3, ends points 10 and 11, closing the loop at piece 11-4.
        h1 = new Vector3(t.PX[10], t.PY[10], t.PZ[10]);
        h2 = Get2Dxy(h1);
        q1 = new UnityEngine.Vector2(h2.x, h2.y);

        h3 = new Vector3(t.PX[3], t.PY[3], t.PZ[3]);
        h4 = Get2Dxy(h3);
        q2 = new UnityEngine.Vector2(h4.x, h4.y);

        h5 = new Vector3(t.PX[11], t.PY[11], t.PZ[11]);
        h6 = Get2Dxy(h5);
        q3 = new UnityEngine.Vector2(h6.x, h6.y);

        if (Vector2.Distance(q1, q2) < 0.01f)
        {
            m.SaveDXFLines(q3, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else if (Vector2.Distance(q3, q2) < 0.01f)
        {
            m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
        }
        else
        {
            float at1 = u.GetAngle0(q2, q3);
            float at2 = u.GetAngle0(q2, q1);
            if ((at1 > at2 && 360.0f - at1 + at2 > 180.0f) ||
                (at2 > at1 && at2 - at1 > 180.0f))
            {
                float at = at1;
                at1 = at2;
                at2 = at;
            }

            dxfP3[NdxfArcs].x = q2.x;
            dxfP3[NdxfArcs].y = q2.y;
            arcDia[NdxfArcs] = Vector2.Distance(q1, q2) * 2.0f;
            arcAng1[NdxfArcs] = at1;
            arcAng2[NdxfArcs] = at2;

            NdxfArcs++;
        }

        m = null;
        t = null;
        u = null;
    }

    /// <summary>
    /// Bar i: after RebarPoints for BarID[i-1], BarHKA1 and BarHKA2 choose which 0-based points
    /// form straight pieces, and each positive value adds a bend. Short straight pieces become
    /// circles of diameter Bardb, and bends become arcs or lines, with the same tests and slot
    /// handling as DXFLinesTie.
    /// </summary>
    public void DXFLinesRebar(int i, Vector2[] dxfP1, Vector2[] dxfP2, Vector2[] dxfP3, float[] arcDia, float[] arcAng1, float[] arcAng2, int[] dxfLayer, int NdxfArcs) {
        Commons u = GameObject.Find("Main Camera").GetComponent<Commons>();
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        ImExport m = GameObject.Find("Main Camera").GetComponent<ImExport>();
        DrawObject p = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        int ri = t.BarID[i - 1];
        p.RebarPoints(ri);

        Vector2 q1 = UnityEngine.Vector2.zero;
        Vector3 h1 = UnityEngine.Vector3.zero;
        Vector3 h2 = UnityEngine.Vector3.zero;
        Vector2 q2 = UnityEngine.Vector2.zero;
        Vector3 h3 = UnityEngine.Vector3.zero;
        Vector3 h4 = UnityEngine.Vector3.zero;
        Vector2 q3 = UnityEngine.Vector2.zero;
        Vector3 h5 = UnityEngine.Vector3.zero;
        Vector3 h6 = UnityEngine.Vector3.zero;

        // Neither value is positive: one piece from point 1 to point 2.
        if (t.BarHKA1[i - 1] <= 0.0f && t.BarHKA2[i - 1] <= 0.0f)   //Line
        {
            h1 = new Vector3(t.PX[1], t.PY[1], t.PZ[1]);
            h2 = Get2Dxy(h1);
            q1 = new UnityEngine.Vector2(h2.x, h2.y);

            h3 = new Vector3(t.PX[2], t.PY[2], t.PZ[2]);
            h4 = Get2Dxy(h3);
            q2 = new UnityEngine.Vector2(h4.x, h4.y);

            if (Vector2.Distance(q1, q2) > 0.01f)
            {
                m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else
            {
                dxfP3[NdxfArcs].x = q1.x;
                dxfP3[NdxfArcs].y = q1.y;
                arcDia[NdxfArcs] = t.Bardb[i - 1];
                arcAng1[NdxfArcs] = 0.0f;
                arcAng2[NdxfArcs] = 360.0f;

                NdxfArcs++;
            }
        }

        // Only the first value is positive: pieces 5-2 and 3-4, which with the bend between points
        // 4 and 5 give the chain 3-4, bend, 5-2.
        if (t.BarHKA1[i - 1] > 0.0f && t.BarHKA2[i - 1] <= 0.0f)   //Line-arc-line
        {
            h1 = new Vector3(t.PX[5], t.PY[5], t.PZ[5]);
            h2 = Get2Dxy(h1);
            q1 = new UnityEngine.Vector2(h2.x, h2.y);

            h3 = new Vector3(t.PX[2], t.PY[2], t.PZ[2]);
            h4 = Get2Dxy(h3);
            q2 = new UnityEngine.Vector2(h4.x, h4.y);

            if (Vector2.Distance(q1, q2) > 0.01f)
            {
                m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else
            {
                dxfP3[NdxfArcs].x = q1.x;
                dxfP3[NdxfArcs].y = q1.y;
                arcDia[NdxfArcs] = t.Bardb[i - 1];
                arcAng1[NdxfArcs] = 0.0f;
                arcAng2[NdxfArcs] = 360.0f;

                NdxfArcs++;
            }

            // Piece 3-4 is drawn in every case except the single straight piece.
            h1 = new Vector3(t.PX[3], t.PY[3], t.PZ[3]);
            h2 = Get2Dxy(h1);
            q1 = new UnityEngine.Vector2(h2.x, h2.y);

            h3 = new Vector3(t.PX[4], t.PY[4], t.PZ[4]);
            h4 = Get2Dxy(h3);
            q2 = new UnityEngine.Vector2(h4.x, h4.y);

            if (Vector2.Distance(q1, q2) > 0.01f)
            {
                m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else
            {
                dxfP3[NdxfArcs].x = q1.x;
                dxfP3[NdxfArcs].y = q1.y;
                arcDia[NdxfArcs] = t.Bardb[i - 1];
                arcAng1[NdxfArcs] = 0.0f;
                arcAng2[NdxfArcs] = 360.0f;

                NdxfArcs++;
            }
        }

        // Only the second value is positive: pieces 1-5 and 3-4, which with the bend between 4 and
        // 5 give 1-5, bend, 4-3.
        if (t.BarHKA1[i - 1] <= 0.0f && t.BarHKA2[i - 1] > 0.0f)  //Arc-arc
        {
            h1 = new Vector3(t.PX[1], t.PY[1], t.PZ[1]);
            h2 = Get2Dxy(h1);
            q1 = new UnityEngine.Vector2(h2.x, h2.y);

            h3 = new Vector3(t.PX[5], t.PY[5], t.PZ[5]);
            h4 = Get2Dxy(h3);
            q2 = new UnityEngine.Vector2(h4.x, h4.y);

            if (Vector2.Distance(q1, q2) > 0.01f)
            {
                m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else
            {
                dxfP3[NdxfArcs].x = q1.x;
                dxfP3[NdxfArcs].y = q1.y;
                arcDia[NdxfArcs] = t.Bardb[i - 1];
                arcAng1[NdxfArcs] = 0.0f;
                arcAng2[NdxfArcs] = 360.0f;

                NdxfArcs++;
            }

            h1 = new Vector3(t.PX[3], t.PY[3], t.PZ[3]);
            h2 = Get2Dxy(h1);
            q1 = new UnityEngine.Vector2(h2.x, h2.y);

            h3 = new Vector3(t.PX[4], t.PY[4], t.PZ[4]);
            h4 = Get2Dxy(h3);
            q2 = new UnityEngine.Vector2(h4.x, h4.y);

            if (Vector2.Distance(q1, q2) > 0.01f)
            {
                m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else
            {
                dxfP3[NdxfArcs].x = q1.x;
                dxfP3[NdxfArcs].y = q1.y;
                arcDia[NdxfArcs] = t.Bardb[i - 1];
                arcAng1[NdxfArcs] = 0.0f;
                arcAng2[NdxfArcs] = 360.0f;

                NdxfArcs++;
            }
        }

        // Both values are positive: pieces 5-9, 3-4 and 7-8, giving the chain 3-4, bend, 5-9,
        // bend, 8-7.
        if (t.BarHKA1[i - 1] > 0.0f && t.BarHKA2[i - 1] > 0.0f)  //Arc-line-arc
        {
            h1 = new Vector3(t.PX[5], t.PY[5], t.PZ[5]);
            h2 = Get2Dxy(h1);
            q1 = new UnityEngine.Vector2(h2.x, h2.y);

            h3 = new Vector3(t.PX[9], t.PY[9], t.PZ[9]);
            h4 = Get2Dxy(h3);
            q2 = new UnityEngine.Vector2(h4.x, h4.y);

            if (Vector2.Distance(q1, q2) > 0.01f)
            {
                m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else
            {
                dxfP3[NdxfArcs].x = q1.x;
                dxfP3[NdxfArcs].y = q1.y;
                arcDia[NdxfArcs] = t.Bardb[i - 1];
                arcAng1[NdxfArcs] = 0.0f;
                arcAng2[NdxfArcs] = 360.0f;

                NdxfArcs++;
            }

            h1 = new Vector3(t.PX[3], t.PY[3], t.PZ[3]);
            h2 = Get2Dxy(h1);
            q1 = new UnityEngine.Vector2(h2.x, h2.y);

            h3 = new Vector3(t.PX[4], t.PY[4], t.PZ[4]);
            h4 = Get2Dxy(h3);
            q2 = new UnityEngine.Vector2(h4.x, h4.y);

            if (Vector2.Distance(q1, q2) > 0.01f)
            {
                m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else
            {
                dxfP3[NdxfArcs].x = q1.x;
                dxfP3[NdxfArcs].y = q1.y;
                arcDia[NdxfArcs] = t.Bardb[i - 1];
                arcAng1[NdxfArcs] = 0.0f;
                arcAng2[NdxfArcs] = 360.0f;

                NdxfArcs++;
            }

            // Piece 7-8 appears only in this case.
            h1 = new Vector3(t.PX[7], t.PY[7], t.PZ[7]);
            h2 = Get2Dxy(h1);
            q1 = new UnityEngine.Vector2(h2.x, h2.y);

            h3 = new Vector3(t.PX[8], t.PY[8], t.PZ[8]);
            h4 = Get2Dxy(h3);
            q2 = new UnityEngine.Vector2(h4.x, h4.y);

            if (Vector2.Distance(q1, q2) > 0.01f)
            {
                m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else
            {
                dxfP3[NdxfArcs].x = q1.x;
                dxfP3[NdxfArcs].y = q1.y;
                arcDia[NdxfArcs] = t.Bardb[i - 1];
                arcAng1[NdxfArcs] = 0.0f;
                arcAng2[NdxfArcs] = 360.0f;

                NdxfArcs++;
            }
        }

        // First bend: centre point 6, ends 4 and 5.
        if (t.BarHKA1[i - 1] > 0.0f)   //Left arc
        {
            h1 = new Vector3(t.PX[4], t.PY[4], t.PZ[4]);
            h2 = Get2Dxy(h1);
            q1 = new UnityEngine.Vector2(h2.x, h2.y);

            h3 = new Vector3(t.PX[6], t.PY[6], t.PZ[6]);
            h4 = Get2Dxy(h3);
            q2 = new UnityEngine.Vector2(h4.x, h4.y);

            h5 = new Vector3(t.PX[5], t.PY[5], t.PZ[5]);
            h6 = Get2Dxy(h5);
            q3 = new UnityEngine.Vector2(h6.x, h6.y);

            if (Vector2.Distance(q1, q2) < 0.01f)
            {
                m.SaveDXFLines(q3, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else if (Vector2.Distance(q3, q2) < 0.01f)
            {
                m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else
            {
                float at1 = u.GetAngle0(q2, q3);
                float at2 = u.GetAngle0(q2, q1);
                if ((at1 > at2 && 360.0f - at1 + at2 > 180.0f) ||
                    (at2 > at1 && at2 - at1 > 180.0f))
                {
                    float at = at1;
                    at1 = at2;
                    at2 = at;
                }

                dxfP3[NdxfArcs].x = q2.x;
                dxfP3[NdxfArcs].y = q2.y;
                arcDia[NdxfArcs] = Vector2.Distance(q1, q2) * 2.0f;
                arcAng1[NdxfArcs] = at1;
                arcAng2[NdxfArcs] = at2;

                NdxfArcs++;
            }
        }

        // Second bend: with both values positive its centre is point 10 and its ends 8 and 9. With
        // only this value positive it uses centre 6 and ends 4 and 5, the same points as the first
        // bend when that one is present.
        if (t.BarHKA2[i - 1] > 0.0f)   //right arc
        {
            // The branch depends on BarHKA1 because the point layout changes when the first bend
            // exists.
            if (t.BarHKA1[i - 1] > 0.0f)
            {
                h1 = new Vector3(t.PX[8], t.PY[8], t.PZ[8]);
                h2 = Get2Dxy(h1);
                q1 = new UnityEngine.Vector2(h2.x, h2.y);

                h3 = new Vector3(t.PX[10], t.PY[10], t.PZ[10]);
                h4 = Get2Dxy(h3);
                q2 = new UnityEngine.Vector2(h4.x, h4.y);

                h5 = new Vector3(t.PX[9], t.PY[9], t.PZ[9]);
                h6 = Get2Dxy(h5);
                q3 = new UnityEngine.Vector2(h6.x, h6.y);
            }
            else {
                h1 = new Vector3(t.PX[4], t.PY[4], t.PZ[4]);
                h2 = Get2Dxy(h1);
                q1 = new UnityEngine.Vector2(h2.x, h2.y);

                h3 = new Vector3(t.PX[6], t.PY[6], t.PZ[6]);
                h4 = Get2Dxy(h3);
                q2 = new UnityEngine.Vector2(h4.x, h4.y);

                h5 = new Vector3(t.PX[5], t.PY[5], t.PZ[5]);
                h6 = Get2Dxy(h5);
                q3 = new UnityEngine.Vector2(h6.x, h6.y);
            }

            if (Vector2.Distance(q1, q2) < 0.01f)
            {
                m.SaveDXFLines(q3, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else if (Vector2.Distance(q3, q2) < 0.01f)
            {
                m.SaveDXFLines(q1, q2, dxfP1, dxfP2, dxfLayer, 0);
            }
            else
            {
                // The two angles are taken in the reverse order of the first bend. After the swap
                // below the stored pair matches that order, except when the ends are exactly 180
                // degrees apart, where neither order is swapped.
                float at1 = u.GetAngle0(q2, q1);
                float at2 = u.GetAngle0(q2, q3);
                if ((at1 > at2 && 360.0f - at1 + at2 > 180.0f) ||
                    (at2 > at1 && at2 - at1 > 180.0f))
                {
                    float at = at1;
                    at1 = at2;
                    at2 = at;
                }

                dxfP3[NdxfArcs].x = q2.x;
                dxfP3[NdxfArcs].y = q2.y;
                arcDia[NdxfArcs] = Vector2.Distance(q1, q2) * 2.0f;
                arcAng1[NdxfArcs] = at1;
                arcAng2[NdxfArcs] = at2;

                NdxfArcs++;
            }
        }

        u = null;
        m = null;
        t = null;
    }

    /// <summary>
    /// Free line i from LineX1/Y1/Z1 to LineX2/Y2/Z2, saved on layer 0 with no hidden-line test.
    /// </summary>
    public void DXFLinesLine(int i, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();

        Vector3 p1 = new Vector3(t.LineX1[i - 1], t.LineY1[i - 1], t.LineZ1[i - 1]);
        Vector3 p2 = new Vector3(t.LineX2[i - 1], t.LineY2[i - 1], t.LineZ2[i - 1]);

        Get2DJoint(p1, p2, dxfP1, dxfP2, dxfLayer, 0);

        t = null;
    }

    /// <summary>
    /// Drops the depth from a Get2Dxy result, so the 2D tests and SaveDXFLines work on screen x and
    /// y only.
    /// </summary>
    public Vector2 Pick2D(Vector3 pt0) {
        Vector2 pt2 = new Vector2(pt0.x, pt0.y);

        return pt2;
    }

    //Find and save hidden lines
    public void FindSaveHiddenLines(int mi, int ci, Vector3 pta, Vector3 ptb, int Li, Vector2[] dxfP1, Vector2[] dxfP2, int[] dxfLayer) {
        // Splits one 3D edge pta–ptb into visible and covered parts. mi is the owner: a member
        // number when positive, minus the misc-plate number when negative. ci is the owner's
        // component and Li the layer for the visible part. Faces of every shown member and misc
        // plate are tested in turn. A face covering the whole edge sends it to layer 1 and ends
        // the call, while a face covering one end cuts that end off onto layer 1 and shortens the
        // edge before later faces are tested. Whatever is left goes on Li.
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        ImExport m = GameObject.Find("Main Camera").GetComponent<ImExport>();

        Vector3 p1 = Vector3.zero;
        Vector3 p2 = Vector3.zero;
        Vector3 p3 = Vector3.zero;
        Vector3 p4 = Vector3.zero;
        Vector3 q1 = Vector3.zero;
        Vector3 q2 = Vector3.zero;
        Vector3 q3 = Vector3.zero;
        Vector3 q4 = Vector3.zero;
        // The projected ends keep their depth z for CheckLineAboveFace; the 2D tests drop it
        // through Pick2D.
        Vector3 ptac = Get2Dxy(pta);
        Vector3 ptbc = Get2Dxy(ptb);

        // Edges shorter than one projected unit are dropped and nothing is saved.
        if (Vector2.Distance(Pick2D(ptac), Pick2D(ptbc)) < 1)
        {
            t = null;
            m = null;
            return;
        }

        // A positive Li skips every test and saves the whole edge on that layer. Every call in
        // this class passes 0, so they all go through the face tests.
        if (Li > 0)
        {
            m.SaveDXFLines(Pick2D(ptac), Pick2D(ptbc), dxfP1, dxfP2, dxfLayer, Li);

            t = null;
            m = null;
            
            return;
        }

        //Member check
        if (t.NMembers > 0)
        {
            for (int i = 0; i < t.NMembers; i++)
            {
                // s0 is the number of component boxes for the section type, matching the ci
                // branches of the Get*FacePoints methods: R 1, L and WT 2, W and C 3, 2L and HSS
                // 4, Z 5. Any other type is skipped with continue, so such members never cover an
                // edge.
                string sType = t.SType[t.MSection[i] - 1];
                int s0 = 3;
                if (sType == "L" || sType == "WT")
                {
                    s0 = 2;
                }
                else if (sType == "2L" || sType == "HSS")
                {
                    s0 = 4;
                }
                else if (sType == "Z")
                {
                    s0 = 5;
                }
                else if (sType == "R")
                {
                    s0 = 1;
                }
                else if (sType == "W" || sType == "C")
                {
                    s0 = 3;
                }
                else
                {
                    continue;
                }

                // Members with MOn false cover nothing.
                if (t.MOn[i])
                {
                    for (int j = 1; j <= s0; j++)
                    {
                        if (mi > 0)
                        {
                            // Only the edge's own component of its own member is left out. The
                            // other components of the same member are still tested, so one part of
                            // a member can cover another.
                            if (mi == i + 1 && j == ci)
                            {
                                continue;
                            }
                        }

                        // Each component box has six faces, fi 1 to 6 in RectPoints.
                        for (int k = 1; k <= 6; k++)
                        {
                            if (sType == "W")
                            {
                                GetWFacePoints(i + 1, j, k, out p1, out p2, out p3, out p4);
                            }
                            else if (sType == "C")
                            {
                                GetCFacePoints(i + 1, j, k, out p1, out p2, out p3, out p4);
                            }
                            else if (sType == "WT")
                            {
                                GetWTFacePoints(i + 1, j, k, out p1, out p2, out p3, out p4);
                            }
                            else if (sType == "L")
                            {
                                GetLFacePoints(i + 1, j, k, out p1, out p2, out p3, out p4);
                            }
                            else if (sType == "2L")
                            {
                                Get2LFacePoints(i + 1, j, k, out p1, out p2, out p3, out p4);
                            }
                            else if (sType == "HSS")
                            {
                                GetHSSFacePoints(i + 1, j, k, out p1, out p2, out p3, out p4);
                            }
                            else if (sType == "R")
                            {
                                GetRFacePoints(i + 1, j, k, out p1, out p2, out p3, out p4);
                            }
                            else if (sType == "Z")
                            {
                                GetZFacePoints(i + 1, j, k, out p1, out p2, out p3, out p4); 
                            }

                            // The face corners are projected exactly like the edge ends, so depths
                            // and 2D positions are in the same units.
                            Vector3 ps1, ps2, ps3, ps4;
                            ps1 = Get2Dxy(p1);
                            ps2 = Get2Dxy(p2);
                            ps3 = Get2Dxy(p3);
                            ps4 = Get2Dxy(p4);

                            // A face seen edge-on, with a projected area under 1, is skipped. So
                            // is a face for which either edge end is no farther from the camera
                            // than the face's nearest corner, since z grows with distance.
                            if (Check0AreaFace(ps1, ps2, ps3, ps4) || CheckLineAboveFace(ptac, ptbc, ps1, ps2, ps3, ps4))
                            {
                                continue;
                            }

                            // Both ends are inside the face's outline: the whole remaining edge
                            // goes to layer 1, and no further faces or plates are tested.
                            if (CheckPtInsideFace(ptac, ps1, ps2, ps3, ps4) && CheckPtInsideFace(ptbc, ps1, ps2, ps3, ps4))
                            {
                                m.SaveDXFLines(Pick2D(ptac), Pick2D(ptbc), dxfP1, dxfP2, dxfLayer, 1);

                                t = null;
                                m = null;

                                return;
                            }
                            else if (CheckPtInsideFace(ptac, ps1, ps2, ps3, ps4) && !CheckPtInsideFace(ptbc, ps1, ps2, ps3, ps4))
                            {
                                // Only ptac is inside: the piece from the crossing q1 to ptac goes
                                // to layer 1 and ptac moves to q1, so later faces see the
                                // shortened edge. q1 keeps ptac's depth because GetIntersection2D
                                // copies z from its first segment's start. No cut is made if no
                                // face edge is crossed or q1 lies within 1 unit of ptac.
                                if (CrossLineFace(ptac, ptbc, ps1, ps2, ps3, ps4, out q1, out q2) > 0 && Vector2.Distance(Pick2D(q1), Pick2D(ptac)) > 1.0f)
                                {
                                    m.SaveDXFLines(Pick2D(q1), Pick2D(ptac), dxfP1, dxfP2, dxfLayer, 1);

                                    ptac = q1;
                                }
                            }
                            else if (!CheckPtInsideFace(ptac, ps1, ps2, ps3, ps4) && CheckPtInsideFace(ptbc, ps1, ps2, ps3, ps4))
                            {
                                // The mirror case for ptbc: the piece q1–ptbc goes to layer 1 and
                                // ptbc moves to q1. Only the first crossing, q1, is used. When
                                // neither end is inside, the face changes nothing, even if it
                                // covers the middle of the edge.
                                if (CrossLineFace(ptac, ptbc, ps1, ps2, ps3, ps4, out q1, out q2) > 0 && Vector2.Distance(Pick2D(q1), Pick2D(ptbc)) > 1.0f)
                                {
                                    m.SaveDXFLines(Pick2D(q1), Pick2D(ptbc), dxfP1, dxfP2, dxfLayer, 1);

                                    ptbc = q1;
                                }
                            }
                        }
                    }
                }
            }
        }

        //MPlate check
        if (t.NMiscPlates > 0)
        {
            for (int i = 0; i < t.NMiscPlates; i++)
            {
                if (t.MiscPLOn[i])
                {
                    // For an edge of misc plate n (mi = -n), all six faces of that plate are
                    // skipped. Members never exclude plates, and plates never exclude members.
                    if (mi < 0)
                    {
                        if (mi == -(i + 1))
                        {
                            continue;
                        }
                    }

                    // Each misc plate is a single box, so its six faces are tested with no
                    // component loop.
                    for (int j = 1; j <= 6; j++)
                    {
                        GetMPlateFacePoints(i + 1, j, out p1, out p2, out p3, out p4);

                        Vector3 ps1, ps2, ps3, ps4;
                        ps1 = Get2Dxy(p1);
                        ps2 = Get2Dxy(p2);
                        ps3 = Get2Dxy(p3);
                        ps4 = Get2Dxy(p4);

                        if (Check0AreaFace(ps1, ps2, ps3, ps4) || CheckLineAboveFace(ptac, ptbc, ps1, ps2, ps3, ps4))
                        {
                            continue;
                        }

                        // The tests match the member loop, so a plate can end the call or shorten
                        // the edge in the same ways.
                        if (CheckPtInsideFace(ptac, ps1, ps2, ps3, ps4) && CheckPtInsideFace(ptbc, ps1, ps2, ps3, ps4))
                        {
                            m.SaveDXFLines(Pick2D(ptac), Pick2D(ptbc), dxfP1, dxfP2, dxfLayer, 1);

                            t = null;
                            m = null;

                            return;
                        }
                        else if (CheckPtInsideFace(ptac, ps1, ps2, ps3, ps4) && !CheckPtInsideFace(ptbc, ps1, ps2, ps3, ps4))
                        {
                            if (CrossLineFace(ptac, ptbc, ps1, ps2, ps3, ps4, out q1, out q2) > 0 && Vector2.Distance(Pick2D(q1), Pick2D(ptac)) > 1.0f)
                            {
                                m.SaveDXFLines(Pick2D(q1), Pick2D(ptac), dxfP1, dxfP2, dxfLayer, 1);

                                ptac = q1;
                            }
                        }
                        else if (!CheckPtInsideFace(ptac, ps1, ps2, ps3, ps4) && CheckPtInsideFace(ptbc, ps1, ps2, ps3, ps4))
                        {
                            if (CrossLineFace(ptac, ptbc, ps1, ps2, ps3, ps4, out q1, out q2) > 0 && Vector2.Distance(Pick2D(q1), Pick2D(ptbc)) > 1.0f)
                            {
                                m.SaveDXFLines(Pick2D(q1), Pick2D(ptbc), dxfP1, dxfP2, dxfLayer, 1);

                                ptbc = q1;
                            }
                        }
                    }
                }
            }
        }

        // Whatever part of the edge is left after every cut goes on layer Li.
        m.SaveDXFLines(Pick2D(ptac), Pick2D(ptbc), dxfP1, dxfP2, dxfLayer, Li);

        t = null;
        m = null;
    }

    /// <summary>
    /// Counts crossings of the segment ptas–ptbs with the quad's edges 1-2, 2-3, 3-4 and 4-1, in
    /// that order, stopping at two. The first crossing found goes to pt01 and the second to pt02,
    /// and the result is 0, 1 or 2. Example: square (0,0), (0,10), (10,10), (10,0) and segment
    /// (-5,5)–(15,5): edge 1-2 gives (0,5), edge 2-3 misses, and edge 3-4 gives (10,5), returning
    /// 2.
    /// </summary>
    public int CrossLineFace(Vector3 ptas, Vector3 ptbs, Vector3 p1s, Vector3 p2s, Vector3 p3s, Vector3 p4s, out Vector3 pt01, out Vector3 pt02) {
        int k = 0;

        Vector3 x = Vector3.zero;
        Vector3 y = Vector3.zero;
        pt01 = Vector3.zero;
        pt02 = Vector3.zero;

        if (GetIntersection2D(ptas, ptbs, p1s, p2s, out x))
        {
            pt01 = x;
            k = 1;
        }

        // Once one crossing is known, each later edge is checked only as the second hit; until
        // then the same edge is checked as the first.
        if (k > 0)
        {
            if (GetIntersection2D(ptas, ptbs, p2s, p3s, out y))
            {
                pt02 = y;
                k = 2;

                return k;
            }
        }
        else if (GetIntersection2D(ptas, ptbs, p2s, p3s, out x))
        {
            pt01 = x;
            k = 1;
        }

        if (k > 0)
        {
            if (GetIntersection2D(ptas, ptbs, p3s, p4s, out y))
            {
                pt02 = y;
                k = 2;

                return k;
            }
        }
        else if (GetIntersection2D(ptas, ptbs, p3s, p4s, out x))
        {
            pt01 = x;
            k = 1;
        }

        if (k > 0)
        {
            if (GetIntersection2D(ptas, ptbs, p4s, p1s, out y))
            {
                pt02 = y;
                k = 2;

                return k;
            }
        }
        else if (GetIntersection2D(ptas, ptbs, p4s, p1s, out x))
        {
            pt01 = x;
            k = 1;
        }

        // Reached with 0 or 1 crossings; with 1, pt02 stays at zero.
        return k;
    }

    /// <summary>
    /// Finds the smallest depth z among the four projected corners and returns true when either end
    /// of the edge is at that depth or nearer. Example: corners at z 10, 12, 11, 13 and ends at 9
    /// and 20 give true, because 9 ≤ 10.
    /// </summary>
    public bool CheckLineAboveFace(Vector3 ptas, Vector3 ptbs, Vector3 pt1s, Vector3 pt2s, Vector3 pt3s, Vector3 pt4s) {
        bool r = false;

        float z0 = pt1s.z;
        if (pt2s.z < z0)
        {
            z0 = pt2s.z;
        }
        if (pt3s.z < z0)
        {
            z0 = pt3s.z;
        }
        if (pt4s.z < z0)
        {
            z0 = pt4s.z;
        }

        // The test is inclusive, so an end exactly at z0 also counts.
        if (ptas.z <= z0 || ptbs.z <= z0)
        {
            r = true;
        }

        return r;
    }

    /// <summary>
    /// Inside test on screen x and y only: the quad is split along the diagonal 1–3 into triangles
    /// 1-2-3 and 1-3-4. The corners must therefore run in order around the face, as RectPoints
    /// gives them, and depth is ignored.
    /// </summary>
    public bool CheckPtInsideFace(Vector3 pt0s, 
            Vector3 pt1s, Vector3 pt2s, Vector3 pt3s, Vector3 pt4s) {
        bool r = false;

        if (isPointInTriangle(Pick2D(pt0s), Pick2D(pt1s), Pick2D(pt2s), Pick2D(pt3s)) ||
            isPointInTriangle(Pick2D(pt0s), Pick2D(pt1s), Pick2D(pt3s), Pick2D(pt4s))) {
            r = true;
        }

        return r;
    }

    /// <summary>
    /// Heron's formula on triangle 1-2-4 gives its area, and doubling it gives the area of the
    /// parallelogram on sides 1-2 and 1-4. Example: sides 3, 4 and 5 give d = 6 and area
    /// sqrt(6·3·2·1) = 6, doubled to 12, which is not below 1.
    /// </summary>
    public bool Check0AreaFace(Vector3 pt1s, Vector3 pt2s, Vector3 pt3s, Vector3 pt4s) {
        bool r = false;

        // a and b are the sides from corner 1 to its neighbours 2 and 4, and c is the diagonal
        // 2–4.
        float a = Vector2.Distance(Pick2D(pt1s), Pick2D(pt2s));
        float b = Vector2.Distance(Pick2D(pt1s), Pick2D(pt4s));
        float c = Vector2.Distance(Pick2D(pt2s), Pick2D(pt4s));
        float d = (a + b + c) / 2;
        float area = Mathf.Sqrt(d * (d - a) * (d - b) * (d - c)) * 2;
        // Below 1 square unit, in Get2Dxy's scaled units, the face counts as seen edge-on.
        if (area < 1.0f)
        {
            r = true;
        }

        return r;
    }

    /// <summary>
    /// Returns the four corners of face fi of a box centred at pt0 with sizes wx, wy and wz along
    /// the normalized vx, vy and vz. fi 1 is the +vy face, 2 the -vy face, 3 the -vz face, 4 the
    /// +vz face, 5 the -vx face, and any other value the +vx face. The corners run in order around
    /// each face, which CheckPtInsideFace, CrossLineFace and Check0AreaFace need.
    /// </summary>
    public void RectPoints(int fi, Vector3 pt0, float wx, float wy, float wz,
        Vector3 vx, Vector3 vy, Vector3 vz, 
        out Vector3 pt1, out Vector3 pt2, out Vector3 pt3, out Vector3 pt4) {
        if (fi == 1)
        {
            // Example for fi = 1 with pt0 at the origin, unit axes and sizes 2, 2, 2: the corners
            // are (-1,1,-1), (-1,1,1), (1,1,1) and (1,1,-1).
            pt1 = pt0 - vx.normalized * wx / 2 - vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt2 = pt0 - vx.normalized * wx / 2 + vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt3 = pt0 + vx.normalized * wx / 2 + vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt4 = pt0 + vx.normalized * wx / 2 - vz.normalized * wz / 2 + vy.normalized * wy / 2;
        }
        else if (fi == 2)
        {
            pt1 = pt0 - vx.normalized * wx / 2 - vz.normalized * wz / 2 - vy.normalized * wy / 2;
            pt2 = pt0 - vx.normalized * wx / 2 + vz.normalized * wz / 2 - vy.normalized * wy / 2;
            pt3 = pt0 + vx.normalized * wx / 2 + vz.normalized * wz / 2 - vy.normalized * wy / 2;
            pt4 = pt0 + vx.normalized * wx / 2 - vz.normalized * wz / 2 - vy.normalized * wy / 2;
        }
        else if (fi == 3)
        {
            pt1 = pt0 - vx.normalized * wx / 2 - vz.normalized * wz / 2 - vy.normalized * wy / 2;
            pt2 = pt0 - vx.normalized * wx / 2 - vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt3 = pt0 + vx.normalized * wx / 2 - vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt4 = pt0 + vx.normalized * wx / 2 - vz.normalized * wz / 2 - vy.normalized * wy / 2;
        }
        else if (fi == 4)
        {
            pt1 = pt0 - vx.normalized * wx / 2 + vz.normalized * wz / 2 - vy.normalized * wy / 2;
            pt2 = pt0 - vx.normalized * wx / 2 + vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt3 = pt0 + vx.normalized * wx / 2 + vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt4 = pt0 + vx.normalized * wx / 2 + vz.normalized * wz / 2 - vy.normalized * wy / 2;
        }
        else if (fi == 5)
        {
            pt1 = pt0 - vx.normalized * wx / 2 - vz.normalized * wz / 2 - vy.normalized * wy / 2;
            pt2 = pt0 - vx.normalized * wx / 2 - vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt3 = pt0 - vx.normalized * wx / 2 + vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt4 = pt0 - vx.normalized * wx / 2 + vz.normalized * wz / 2 - vy.normalized * wy / 2;
        }
        else
        {
            pt1 = pt0 + vx.normalized * wx / 2 - vz.normalized * wz / 2 - vy.normalized * wy / 2;
            pt2 = pt0 + vx.normalized * wx / 2 - vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt3 = pt0 + vx.normalized * wx / 2 + vz.normalized * wz / 2 + vy.normalized * wy / 2;
            pt4 = pt0 + vx.normalized * wx / 2 + vz.normalized * wz / 2 - vy.normalized * wy / 2;
        }
    }

    /// <summary>
    /// Face fi of component ci of W member mi. ci 1 and 2 are boxes b by f0 centred d/2 - f0/2
    /// above and below the centre along vy. Any other ci is the box w by d - 2·f0 between them, and
    /// every box is MLen0a long along vz.
    /// </summary>
    public void GetWFacePoints(int mi, int ci, int fi,
        out Vector3 pt1, out Vector3 pt2, out Vector3 pt3, out Vector3 pt4) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        GetPoints f = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        Vector3 pt0 = new Vector3(t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1]);
        Vector3 vx, vy, vz;
        // VxyzMember gives the member's axes; they are normalized wherever they are used, so their
        // length does not matter.
        f.VxyzMember(t.MemID[mi - 1], out vx, out vy, out vz);
        float xe = t.Eccx[mi - 1];
        float ye = t.Eccy[mi - 1];
        // The box centre is MX0/MY0/MZ0 moved by Eccx along vx and Eccy along vy; every
        // Get*FacePoints member method applies the same shift.
        pt0 = pt0 + xe * vx.normalized + ye * vy.normalized;

        float d = t.ds[t.MSection[mi - 1] - 1].Value;
        float b = t.bs[t.MSection[mi - 1] - 1].Value;
        float f0 = t.ts[t.MSection[mi - 1] - 1].Value;
        float w = t.ws[t.MSection[mi - 1] - 1].Value;
        float l = t.MLen0a[mi - 1];

        if (ci == 1)
        {
            // Example d = 300, f0 = 20: the box centre sits 140 up and the box spans 130 to 150
            // along vy.
            RectPoints(fi, (pt0 + vy.normalized * (d / 2 - f0 / 2)), b, f0, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else if (ci == 2)
        {
            RectPoints(fi, (pt0 - vy.normalized * (d / 2 - f0 / 2)), b, f0, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else
        {
            // With the same numbers, the middle box is 260 high and spans -130 to 130, meeting
            // both outer boxes.
            RectPoints(fi, pt0, w, d - 2 * f0, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }

        t = null;
    }

    /// <summary>
    /// Works like GetWFacePoints, but all three boxes are moved toward -vx: the outer ones by b/2
    /// and the middle one by w/2. Each box therefore spans from minus its own width to the centre
    /// line; for b = 100 the outer boxes span -100 to 0 along vx.
    /// </summary>
    public void GetCFacePoints(int mi, int ci, int fi,
        out Vector3 pt1, out Vector3 pt2, out Vector3 pt3, out Vector3 pt4) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        GetPoints h = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        Vector3 pt0 = new Vector3(t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1]);
        Vector3 vx, vy, vz;
        h.VxyzMember(t.MemID[mi - 1], out vx, out vy, out vz);
        float xe = t.Eccx[mi - 1];
        float ye = t.Eccy[mi - 1];
        pt0 = pt0 + xe * vx.normalized + ye * vy.normalized;

        float d = t.ds[t.MSection[mi - 1] - 1].Value;
        float b = t.bs[t.MSection[mi - 1] - 1].Value;
        float f = t.ts[t.MSection[mi - 1] - 1].Value;
        float w = t.ws[t.MSection[mi - 1] - 1].Value;
        float l = t.MLen0a[mi - 1];

        if (ci == 1)
        {
            RectPoints(fi, (pt0 + vy.normalized * (d / 2 - f / 2) - vx.normalized * b / 2),
                b, f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else if (ci == 2)
        {
            RectPoints(fi, (pt0 - vy.normalized * (d / 2 - f / 2) - vx.normalized * b / 2),
                b, f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else
        {
            RectPoints(fi, pt0 - vx.normalized * w / 2, w, d - 2 * f, l,
                vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }

        t = null;
    }

    /// <summary>
    /// ci 1 is a b by f box spanning 0 to -f along vy. Any other ci is a w by d - f box spanning -f
    /// to -d below it.
    /// </summary>
    public void GetWTFacePoints(int mi, int ci, int fi,
        out Vector3 pt1, out Vector3 pt2, out Vector3 pt3, out Vector3 pt4) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        GetPoints h = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        Vector3 pt0 = new Vector3(t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1]);
        Vector3 vx, vy, vz;
        h.VxyzMember(t.MemID[mi - 1], out vx, out vy, out vz);
        float xe = t.Eccx[mi - 1];
        float ye = t.Eccy[mi - 1];
        pt0 = pt0 + xe * vx.normalized + ye * vy.normalized;

        float d = t.ds[t.MSection[mi - 1] - 1].Value;
        float b = t.bs[t.MSection[mi - 1] - 1].Value;
        float f = t.ts[t.MSection[mi - 1] - 1].Value;
        float w = t.ws[t.MSection[mi - 1] - 1].Value;
        float l = t.MLen0a[mi - 1];

        if (ci == 1)
        {
            RectPoints(fi, (pt0 - vy.normalized * f / 2),
                b, f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else
        {
            RectPoints(fi, (pt0 - vy.normalized * (f / 2 + d / 2)), w, d - f, l,
                vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }

        t = null;
    }

    /// <summary>
    /// ci 1 is a b by f box spanning -b to 0 along vx and 0 to f along vy. Any other ci is an f by
    /// d - f box spanning -f to 0 along vx and f to d along vy.
    /// </summary>
    public void GetLFacePoints(int mi, int ci, int fi,
        out Vector3 pt1, out Vector3 pt2, out Vector3 pt3, out Vector3 pt4) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        GetPoints j = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        Vector3 pt0 = new Vector3(t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1]);
        Vector3 vx, vy, vz;
        j.VxyzMember(t.MemID[mi - 1], out vx, out vy, out vz);
        float xe = t.Eccx[mi - 1];
        float ye = t.Eccy[mi - 1];
        pt0 = pt0 + xe * vx.normalized + ye * vy.normalized;

        float d = t.ds[t.MSection[mi - 1] - 1].Value;
        float b = t.bs[t.MSection[mi - 1] - 1].Value;
        float f = t.ts[t.MSection[mi - 1] - 1].Value;
        float w = t.ws[t.MSection[mi - 1] - 1].Value;
        float l = t.MLen0a[mi - 1];

        if (ci == 1)
        {
            RectPoints(fi, (pt0 - vx.normalized * b / 2 + vy.normalized * f / 2),
                b, f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else
        {
            RectPoints(fi, (pt0 - vx.normalized * f / 2 + vy.normalized * (d / 2 + f / 2)), f, d - f, l,
                vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }

        t = null;
    }

    /// <summary>
    /// ci 1 and 2 are b by f boxes centred at ∓(b/2 + w/2) along vx, so each starts w/2 from the
    /// centre. ci 3 and 4 are f by d - f boxes spanning f to d along vy, just outside ±w/2.
    /// </summary>
    public void Get2LFacePoints(int mi, int ci, int fi,
        out Vector3 pt1, out Vector3 pt2, out Vector3 pt3, out Vector3 pt4) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        GetPoints h = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        Vector3 pt0 = new Vector3(t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1]);
        Vector3 vx, vy, vz;
        h.VxyzMember(t.MemID[mi - 1], out vx, out vy, out vz);
        float xe = t.Eccx[mi - 1];
        float ye = t.Eccy[mi - 1];
        pt0 = pt0 + xe * vx.normalized + ye * vy.normalized;

        float d = t.ds[t.MSection[mi - 1] - 1].Value;
        float b = t.bs[t.MSection[mi - 1] - 1].Value;
        float f = t.ts[t.MSection[mi - 1] - 1].Value;
        float w = t.ws[t.MSection[mi - 1] - 1].Value;
        float l = t.MLen0a[mi - 1];

        if (ci == 1)
        {
            RectPoints(fi, (pt0 - vx.normalized * (b / 2 + w / 2) + vy.normalized * f / 2),
                    b, f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else if (ci == 2)
        {
            RectPoints(fi, (pt0 + vx.normalized * (b / 2 + w / 2) + vy.normalized * f / 2),
                    b, f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else if (ci == 3)
        {
            RectPoints(fi, (pt0 - vx.normalized * (w / 2 + f / 2) + vy.normalized * (d / 2 + f / 2))
                    , f, d - f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else
        {
            RectPoints(fi, (pt0 + vx.normalized * (w / 2 + f / 2) + vy.normalized * (d / 2 + f / 2))
                    , f, d - f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }

        t = null;
        h = null;
    }

    /// <summary>
    /// One solid b by d box; ci is not read, so every ci gives the same box.
    /// </summary>
    public void GetRFacePoints(int mi, int ci, int fi,
        out Vector3 pt1, out Vector3 pt2, out Vector3 pt3, out Vector3 pt4) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        GetPoints n = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        Vector3 pt0 = new Vector3(t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1]);
        Vector3 vx, vy, vz;
        n.VxyzMember(t.MemID[mi - 1], out vx, out vy, out vz);
        float xe = t.Eccx[mi - 1];
        float ye = t.Eccy[mi - 1];
        pt0 = pt0 + xe * vx.normalized + ye * vy.normalized;

        float d = t.ds[t.MSection[mi - 1] - 1].Value;
        float b = t.bs[t.MSection[mi - 1] - 1].Value;
        float l = t.MLen0a[mi - 1];

        RectPoints(fi, pt0, b, d, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);

        t = null;
    }

    /// <summary>
    /// ci 1 and 2 are the b by f walls at ±(d/2 - f/2) along vy. ci 3 and 4 are the f by d - 2·f
    /// walls at ∓(b/2 - f/2) along vx, which fit between them.
    /// </summary>
    public void GetHSSFacePoints(int mi, int ci, int fi,
        out Vector3 pt1, out Vector3 pt2, out Vector3 pt3, out Vector3 pt4) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        GetPoints j = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        Vector3 pt0 = new Vector3(t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1]);
        Vector3 vx, vy, vz;
        j.VxyzMember(t.MemID[mi - 1], out vx, out vy, out vz);
        float xe = t.Eccx[mi - 1];
        float ye = t.Eccy[mi - 1];
        pt0 = pt0 + xe * vx.normalized + ye * vy.normalized;

        float d = t.ds[t.MSection[mi - 1] - 1].Value;
        float b = t.bs[t.MSection[mi - 1] - 1].Value;
        float f = t.ts[t.MSection[mi - 1] - 1].Value;
        float l = t.MLen0a[mi - 1];

        if (ci == 1)
        {
            RectPoints(fi, (pt0 + vy.normalized * (d / 2 - f / 2)),
                b, f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else if (ci == 2)
        {
            RectPoints(fi, (pt0 - vy.normalized * (d / 2 - f / 2)),
                b, f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else if (ci == 3)
        {
            RectPoints(fi, (pt0 - vx.normalized * (b / 2 - f / 2)),
                f, d - 2 * f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else
        {
            RectPoints(fi, (pt0 + vx.normalized * (b / 2 - f / 2)),
                f, d - 2 * f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }

        t = null;
        j = null;
    }

    /// <summary>
    /// ci 1 is b by f, centred at -(b/2 - f/2) along vx and +(d/2 - f/2) along vy, so it spans -b +
    /// f/2 to f/2. ci 2 is the same box mirrored through the centre, and ci 3 is the f by d - 2·f
    /// middle box.
    /// </summary>
    public void GetZFacePoints(int mi, int ci, int fi,
        out Vector3 pt1, out Vector3 pt2, out Vector3 pt3, out Vector3 pt4) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        GetPoints j = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        Vector3 pt0 = new Vector3(t.MX0[mi - 1], t.MY0[mi - 1], t.MZ0[mi - 1]);
        Vector3 vx, vy, vz;
        j.VxyzMember(t.MemID[mi - 1], out vx, out vy, out vz);
        float xe = t.Eccx[mi - 1];
        float ye = t.Eccy[mi - 1];
        pt0 = pt0 + xe * vx.normalized + ye * vy.normalized;

        float d = t.ds[t.MSection[mi - 1] - 1].Value;
        float b = t.bs[t.MSection[mi - 1] - 1].Value;
        float f = t.ts[t.MSection[mi - 1] - 1].Value;
        float w = t.ws[t.MSection[mi - 1] - 1].Value;
        float l = t.MLen0a[mi - 1];

        if (ci == 1)
        {
            RectPoints(fi, (pt0 - vx.normalized * (b / 2 - f / 2) + vy.normalized * (d / 2 - f / 2)),
                b, f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else if (ci == 2)
        {
            RectPoints(fi, (pt0 + vx.normalized * (b / 2 - f / 2) - vy.normalized * (d / 2 - f / 2)),
                b, f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else if (ci == 3)
        {
            RectPoints(fi, (pt0), f, d - 2 * f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else if (ci == 4)
        {
            // ci 4 and 5 are f by w - f boxes at ∓(b - f) along vx, moved toward opposite sides
            // along vy by d/2 - w/2 - f/2.
            RectPoints(fi, (pt0 - vx.normalized * (b - f) + vy.normalized * (d / 2 - w / 2 - f / 2)),
                f, w - f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }
        else
        {
            RectPoints(fi, (pt0 + vx.normalized * (b - f) - vy.normalized * (d / 2 - w / 2 - f / 2)),
                f, w - f, l, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);
        }

        t = null;
    }

    /// <summary>
    /// Face fi of misc plate mi, a 1-based plate number. The centre is MPX0/MPY0/MPZ0 and the axes
    /// come from GetPoints.VxyzMiscP for MPID. The sizes are MiscPx, MiscPt and MiscPy of the
    /// plate's 1-based type along vx, vy and vz, with no eccentricity shift.
    /// </summary>
    public void GetMPlateFacePoints(int mi, int fi,
        out Vector3 pt1, out Vector3 pt2, out Vector3 pt3, out Vector3 pt4) {
        View t = GameObject.Find("Main Camera").GetComponent<View>();
        GetPoints j = GameObject.Find("Main Camera").GetComponent<GetPoints>();

        Vector3 pt0 = new Vector3(t.MPX0[mi - 1], t.MPY0[mi - 1], t.MPZ0[mi - 1]);
        Vector3 vx, vy, vz;
        j.VxyzMiscP(t.MPID[mi - 1], out vx, out vy, out vz);
        float wx = t.MiscPx[t.MiscPLType[mi-1]-1];
        float wy = t.MiscPt[t.MiscPLType[mi - 1] - 1];
        float wz = t.MiscPy[t.MiscPLType[mi - 1] - 1];

        RectPoints(fi, pt0, wx, wy, wz, vx, vy, vz, out pt1, out pt2, out pt3, out pt4);

        t = null;
    }

    /// <summary>
    /// Angle-sum test: the three vertices, seen from pt0, span angles that add up to 360 degrees
    /// when pt0 is inside and to less when it is outside. The Vector2 arguments convert to Vector3
    /// with z = 0. Example: at the centre of an equilateral triangle each angle is 120, the sum is
    /// 360, and the point is inside.
    /// </summary>
    public bool isPointInTriangle(Vector2 pt0, Vector2 pt1, Vector2 pt2, Vector2 pt3) {
        bool r = true;

        Vector2 p0 = pt1 - pt0;
        Vector2 p1 = pt2 - pt0;
        Vector2 p2 = pt3 - pt0;

        // a0, a1 and a2 are the angles between consecutive vertex directions; Vector3.Angle
        // returns 0 to 180 degrees.
        float a0 = Vector3.Angle(p0, p1);
        if (a0 < 0.0f)
            a0 = -a0;

        float a1 = Vector3.Angle(p1, p2);
        if (a1 < 0.0f)
            a1 = -a1;

        float a2 = Vector3.Angle(p2, p0);
        if (a2 < 0.0f)
            a2 = -a2;

        // A small tolerance keeps a point inside whose angles sum just under 360 by rounding.
        if ((a0 + a1 + a2) < 360.0f - 0.01f)
            r = false;

        return r;
    }

    /// <summary>
    /// Intersects the segments pt11–pt12 and pt21–pt22 in x and y. r is the position along the
    /// first segment and s along the second, and the result is true only when both lie in 0 to 1.
    /// pt0 is set whenever r alone is in range and takes its z from pt11.
    /// </summary>
    public bool GetIntersection2D(Vector3 pt11, Vector3 pt12, Vector3 pt21, Vector3 pt22, out Vector3 pt0) {
        bool is0 = false;
        float r = 1.0f;
        pt0 = Vector3.zero;

        float x21 = pt12.x - pt11.x;
        float y21 = pt12.y - pt11.y;

        float x31 = pt22.x - pt21.x;
        float y31 = pt22.y - pt21.y;

        float a0 = y21 * x31 - x21 * y31;

        if (Mathf.Abs(a0) < View.zero0) {
            is0 = false;
        }

        // r solves pt11 + r·(x21, y21) = pt21 + u·(x31, y31) with a 2D cross product. Example:
        // (0,0)–(2,0) against (1,-1)–(1,1) gives a0 = -4, a numerator of -2, r = 0.5 and the point
        // (1,0).
        r = ((pt11.x - pt21.x) * y31 + (pt21.y - pt11.y) * x31) / a0;

        // The range is inclusive, so a crossing exactly at pt11 (r = 0) or at pt12 (r = 1) counts.
        if (r >= 0.0f && r <= 1.0f)
        {
            pt0.x = pt11.x + x21 * r;
            pt0.y = pt11.y + y21 * r;
            pt0.z = pt11.z;

            is0 = true;
        }

        //Second line
        bool is1 = false;
        float s = 1.0f;

        float x43 = pt22.x - pt21.x;
        float y43 = pt22.y - pt21.y;

        float x13 = pt12.x - pt11.x;
        float y13 = pt12.y - pt11.y;

        float a1 = y43 * x13 - x43 * y13;

        if (Mathf.Abs(a1) < View.zero0)
        {
            is1 = false;
        }

        // s is the same solve with the segments swapped. In the example, a1 = 4 and a numerator of
        // 2 give s = 0.5, so both checks pass.
        s = ((pt21.x - pt11.x) * y13 + (pt11.y - pt21.y) * x13) / a1;

        if (s >= 0.0f && s <= 1.0f)
        {
            is1 = true;
        }

        // Both parameters must be in range: r alone can place the point on the first segment's
        // line while it lies outside the second segment.
        if (is0 && is1)
            return true;

        return false;
    }
}
