/*
 * Computes one axis-aligned bounding box around everything currently selected, along with a flag
 * that says whether any selected item was counted. It reads selection lists and parallel per-item
 * lists from the View component on the Main Camera object. It also asks the DrawObject component
 * on that object for the points of selected loads. Each selected ID is mapped to a row with
 * IndexOf, rows whose visibility flag is false are skipped, and every remaining point widens six
 * running extents. Min and max don't depend on order, so the category blocks could run in any
 * sequence. The result leaves only through the out parameters at the end.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class ZoomSelect : MonoBehaviour
{
    /// <summary>
    /// The method returns its result only through out parameters. When noneSelected0 is true, the
    /// six extents still hold their starting values: each minimum is 1e9 and each maximum is -1e9.
    /// They then describe no real region and must not be used as a box, because every minimum is
    /// larger than its maximum.
    /// </summary>
    public void ZoomSelectedMaxMin(out float xMin0, out float xMax0,
        out float yMin0, out float yMax0, out float zMin0,
       out float zMax0, out bool noneSelected0)
    {
        // Both components are looked up by the GameObject name Main Camera on every call. The
        // method therefore needs an active object with exactly that name that carries both View
        // and DrawObject, because GameObject.Find only returns active objects.
        View ps = GameObject.Find("Main Camera").GetComponent<View>();
        // DrawObject is used only in the four load blocks, to turn a load ID into points. The
        // joint, hole, bar, member and plate blocks read coordinates straight from View.
        DrawObject db = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        // The minima start at a huge positive value and the maxima at a huge negative one, so the
        // first counted point replaces all six. Example: a single visible joint at (3, 5, 7) sets
        // xmin and xmax to 3, ymin and ymax to 5, and zmin and zmax to 7, which is a box of zero
        // size on every axis.
        float xmin = 1e9f;
        float ymin = 1e9f;
        float zmin = 1e9f;
        float xmax = -1e9f;
        float ymax = -1e9f;
        float zmax = -1e9f;
        // This stays true unless at least one selected item passes its visibility check. Selected
        // but hidden items leave it untouched, so a selection made up only of hidden items reports
        // nothing selected.
        bool noneSelected = true;

        // iD holds the selected ID and cnt holds its row in the matching parallel lists. Both are
        // reused by every block below, so each block sets them before reading anything.
        int iD;
        int cnt;
        // These are scratch points filled by the DrawObject point methods or copied from the hole
        // lists. Surface loads use all eight, distributed loads use four, and joint loads, curve
        // loads and holes use two.
        Vector3 pt1;
        Vector3 pt2;
        Vector3 pt3;
        Vector3 pt4;
        Vector3 pt5;
        Vector3 pt6;
        Vector3 pt7;
        Vector3 pt8;

        //loop joints
        if (ps.SelJt.Count > 0)
        {
            // Each entry of SelJt is a joint ID, not a row. IndexOf maps it to the row shared by
            // JtID, JOn, JX, JY and JZ. The ID must be present in JtID: IndexOf gives -1 for a
            // missing ID, and the list indexers below throw on -1. An ID listed twice in SelJt
            // does no harm, because merging the same point again cannot move any extent.
            for (int i = 0; i < ps.SelJt.Count; i++)
            {
                iD = ps.SelJt[i];
                // IndexOf scans JtID from the start on each call. Lookup cost therefore grows with
                // the number of joints, and if an ID appeared twice in JtID the first matching row
                // would be used.
                cnt = ps.JtID.IndexOf(iD);
                // A joint whose JOn is false is skipped entirely: it neither widens the box nor
                // clears noneSelected.
                if (ps.JOn[cnt] == true)
                {

                    // Each axis is tested against its minimum and its maximum separately, with no
                    // else between them, because the very first point has to set both. Example:
                    // joints at (0, 0, 0) and (4, -2, 1) give xmin 0, xmax 4, ymin -2, ymax 0,
                    // zmin 0 and zmax 1.
                    if (ps.JX[cnt] < xmin)
                    {
                        xmin = ps.JX[cnt];
                    }
                    if (ps.JX[cnt] > xmax)
                    {
                        xmax = ps.JX[cnt];
                    }
                    if (ps.JY[cnt] < ymin)
                    {
                        ymin = ps.JY[cnt];
                    }
                    if (ps.JY[cnt] > ymax)
                    {
                        ymax = ps.JY[cnt];
                    }
                    if (ps.JZ[cnt] < zmin)
                    {
                        zmin = ps.JZ[cnt];
                    }
                    if (ps.JZ[cnt] > zmax)
                    {
                        zmax = ps.JZ[cnt];
                    }
                    // This is set inside the visibility test, so only a visible joint marks the
                    // selection as non-empty.
                    noneSelected = false;
                }
            }
        }
        //loop misc point loads
        if (ps.SelMP.Count > 0)
        {
            // Entries of SelMP are resolved through MPID to a row of MiscPLOn and of the MPX0,
            // MPY0 and MPZ0 lists. Each one adds a single point, the same way a joint does.
            for (int i = 0; i < ps.SelMP.Count; i++)
            {
                iD = ps.SelMP[i];
                cnt = ps.MPID.IndexOf(iD);
                if (ps.MiscPLOn[cnt] == true)
                {

                    // MPX0, MPY0 and MPZ0 hold the coordinates directly at row cnt, so no joint
                    // lookup is involved for these entries.
                    if (ps.MPX0[cnt] < xmin)
                    {
                        xmin = ps.MPX0[cnt];
                    }
                    if (ps.MPX0[cnt] > xmax)
                    {
                        xmax = ps.MPX0[cnt];
                    }
                    if (ps.MPY0[cnt] < ymin)
                    {
                        ymin = ps.MPY0[cnt];
                    }
                    if (ps.MPY0[cnt] > ymax)
                    {
                        ymax = ps.MPY0[cnt];
                    }
                    if (ps.MPZ0[cnt] < zmin)
                    {
                        zmin = ps.MPZ0[cnt];
                    }
                    if (ps.MPZ0[cnt] > zmax)
                    {
                        zmax = ps.MPZ0[cnt];
                    }
                    noneSelected = false;
                }
            }
        }

        //loop joint loads
        if ((ps.SelJL.Count > 0) && (ps.isWF == 2))
        {
            // This block and the next three run only when isWF equals 2. For any other value,
            // selected loads of these kinds are ignored entirely and cannot clear noneSelected.
            // Each visible joint load contributes two points.
            for (int i = 0; i < ps.SelJL.Count; i++)
            {
                iD = ps.SelJL[i];
                cnt = ps.JLID.IndexOf(iD);
                // The JLOn check comes before JLoadPoints, so points are computed only for visible
                // joint loads.
                if (ps.JLOn[cnt] == true)
                {

                    // JLoadPoints receives the load ID, not the row cnt, and returns two points.
                    // Both are merged on all three axes, so the box covers the full span between
                    // them.
                    db.JLoadPoints(iD, out pt1, out pt2);

                    if (pt1.x < xmin)
                    {
                        xmin = pt1.x;
                    }
                    if (pt1.x > xmax)
                    {
                        xmax = pt1.x;
                    }
                    if (pt1.y < ymin)
                    {
                        ymin = pt1.y;
                    }
                    if (pt1.y > ymax)
                    {
                        ymax = pt1.y;
                    }
                    if (pt1.z < zmin)
                    {
                        zmin = pt1.z;
                    }
                    if (pt1.z > zmax)
                    {
                        zmax = pt1.z;
                    }

                    // The second point is merged on its own. If it lies on the far side of the
                    // first, for example pt1.x is 2 and pt2.x is -1, then xmin becomes -1 and xmax
                    // becomes 2.
                    if (pt2.x < xmin)
                    {
                        xmin = pt2.x;
                    }
                    if (pt2.x > xmax)
                    {
                        xmax = pt2.x;
                    }
                    if (pt2.y < ymin)
                    {
                        ymin = pt2.y;
                    }
                    if (pt2.y > ymax)
                    {
                        ymax = pt2.y;
                    }
                    if (pt2.z < zmin)
                    {
                        zmin = pt2.z;
                    }
                    if (pt2.z > zmax)
                    {
                        zmax = pt2.z;
                    }
                    // This is set once per visible joint load, after both of its points are
                    // merged.
                    noneSelected = false;
                }
            }
        }

        //loop curve loads
        if ((ps.SelCL.Count > 0) && (ps.isWF == 2))
        {
            // Unlike the other blocks, this one reads the ID from SelCL at each use and never
            // stores it in iD. During this loop iD keeps the value left by an earlier block, and
            // nothing here reads it.
            for (int i = 0; i < ps.SelCL.Count; i++)
            {
                cnt = ps.CLID.IndexOf(ps.SelCL[i]);
                if (ps.CLOn[cnt] == true)
                {
                    // CLoadPoints is given the load ID and returns two points, which are merged
                    // exactly as for joint loads.
                    db.CLoadPoints(ps.SelCL[i], out pt1, out pt2);

                    if (pt1.x < xmin)
                    {
                        xmin = pt1.x;
                    }
                    if (pt1.x > xmax)
                    {
                        xmax = pt1.x;
                    }
                    if (pt1.y < ymin)
                    {
                        ymin = pt1.y;
                    }
                    if (pt1.y > ymax)
                    {
                        ymax = pt1.y;
                    }
                    if (pt1.z < zmin)
                    {
                        zmin = pt1.z;
                    }
                    if (pt1.z > zmax)
                    {
                        zmax = pt1.z;
                    }

                    if (pt2.x < xmin)
                    {
                        xmin = pt2.x;
                    }
                    if (pt2.x > xmax)
                    {
                        xmax = pt2.x;
                    }
                    if (pt2.y < ymin)
                    {
                        ymin = pt2.y;
                    }
                    if (pt2.y > ymax)
                    {
                        ymax = pt2.y;
                    }
                    if (pt2.z < zmin)
                    {
                        zmin = pt2.z;
                    }
                    if (pt2.z > zmax)
                    {
                        zmax = pt2.z;
                    }
                    noneSelected = false;
                }
            }
        }

        //loop distributed loads
        if ((ps.SelDL.Count > 0) && (ps.isWF == 2))
        {
            // Each visible distributed load adds four points from DLoadPoints. Every point is
            // merged on all three axes, so the box covers the four however they are arranged.
            for (int i = 0; i < ps.SelDL.Count; i++)
            {
                iD = ps.SelDL[i];
                cnt = ps.DLID.IndexOf(iD);
                // DLOn at the row found through DLID decides whether the four points are fetched
                // at all.
                if (ps.DLOn[cnt] == true)
                {
                    // The four points come back in pt1 to pt4. Whatever shape they outline, only
                    // their per-axis extremes affect the box.
                    db.DLoadPoints(iD, out pt1, out pt2, out pt3, out pt4);

                    if (pt1.x < xmin)
                    {
                        xmin = pt1.x;
                    }
                    if (pt1.x > xmax)
                    {
                        xmax = pt1.x;
                    }
                    if (pt1.y < ymin)
                    {
                        ymin = pt1.y;
                    }
                    if (pt1.y > ymax)
                    {
                        ymax = pt1.y;
                    }
                    if (pt1.z < zmin)
                    {
                        zmin = pt1.z;
                    }
                    if (pt1.z > zmax)
                    {
                        zmax = pt1.z;
                    }

                    if (pt2.x < xmin)
                    {
                        xmin = pt2.x;
                    }
                    if (pt2.x > xmax)
                    {
                        xmax = pt2.x;
                    }
                    if (pt2.y < ymin)
                    {
                        ymin = pt2.y;
                    }
                    if (pt2.y > ymax)
                    {
                        ymax = pt2.y;
                    }
                    if (pt2.z < zmin)
                    {
                        zmin = pt2.z;
                    }
                    if (pt2.z > zmax)
                    {
                        zmax = pt2.z;
                    }

                    if (pt3.x < xmin)
                    {
                        xmin = pt3.x;
                    }
                    if (pt3.x > xmax)
                    {
                        xmax = pt3.x;
                    }
                    if (pt3.y < ymin)
                    {
                        ymin = pt3.y;
                    }
                    if (pt3.y > ymax)
                    {
                        ymax = pt3.y;
                    }
                    if (pt3.z < zmin)
                    {
                        zmin = pt3.z;
                    }
                    if (pt3.z > zmax)
                    {
                        zmax = pt3.z;
                    }

                    if (pt4.x < xmin)
                    {
                        xmin = pt4.x;
                    }
                    if (pt4.x > xmax)
                    {
                        xmax = pt4.x;
                    }
                    if (pt4.y < ymin)
                    {
                        ymin = pt4.y;
                    }
                    if (pt4.y > ymax)
                    {
                        ymax = pt4.y;
                    }
                    if (pt4.z < zmin)
                    {
                        zmin = pt4.z;
                    }
                    if (pt4.z > zmax)
                    {
                        zmax = pt4.z;
                    }

                    // One visible distributed load is enough to mark the selection as non-empty.
                    noneSelected = false;
                }
            }
        }

        //loop surface loads
        if ((ps.SelSL.Count > 0) && (ps.isWF == 2))
        {
            // Each visible surface load adds eight points from SLoadPoints, the most of any
            // category here.
            for (int i = 0; i < ps.SelSL.Count; i++)
            {
                iD = ps.SelSL[i];
                cnt = ps.SLID.IndexOf(iD);

                // SLOn gates the call, so SLoadPoints runs only for visible surface loads.
                if (ps.SLOn[cnt] == true)
                {
                    // C# requires a method to assign every out parameter. All eight points are
                    // therefore overwritten on each call, and no point from an earlier surface
                    // load carries over into this one.
                    db.SLoadPoints(iD, out pt1, out pt2, out pt3,
                        out pt4, out pt5, out pt6, out pt7, out pt8);

                    if (pt1.x < xmin)
                    {
                        xmin = pt1.x;
                    }
                    if (pt1.x > xmax)
                    {
                        xmax = pt1.x;
                    }
                    if (pt1.y < ymin)
                    {
                        ymin = pt1.y;
                    }
                    if (pt1.y > ymax)
                    {
                        ymax = pt1.y;
                    }
                    if (pt1.z < zmin)
                    {
                        zmin = pt1.z;
                    }
                    if (pt1.z > zmax)
                    {
                        zmax = pt1.z;
                    }

                    if (pt2.x < xmin)
                    {
                        xmin = pt2.x;
                    }
                    if (pt2.x > xmax)
                    {
                        xmax = pt2.x;
                    }
                    if (pt2.y < ymin)
                    {
                        ymin = pt2.y;
                    }
                    if (pt2.y > ymax)
                    {
                        ymax = pt2.y;
                    }
                    if (pt2.z < zmin)
                    {
                        zmin = pt2.z;
                    }
                    if (pt2.z > zmax)
                    {
                        zmax = pt2.z;
                    }

                    if (pt3.x < xmin)
                    {
                        xmin = pt3.x;
                    }
                    if (pt3.x > xmax)
                    {
                        xmax = pt3.x;
                    }
                    if (pt3.y < ymin)
                    {
                        ymin = pt3.y;
                    }
                    if (pt3.y > ymax)
                    {
                        ymax = pt3.y;
                    }
                    if (pt3.z < zmin)
                    {
                        zmin = pt3.z;
                    }
                    if (pt3.z > zmax)
                    {
                        zmax = pt3.z;
                    }

                    if (pt4.x < xmin)
                    {
                        xmin = pt4.x;
                    }
                    if (pt4.x > xmax)
                    {
                        xmax = pt4.x;
                    }
                    if (pt4.y < ymin)
                    {
                        ymin = pt4.y;
                    }
                    if (pt4.y > ymax)
                    {
                        ymax = pt4.y;
                    }
                    if (pt4.z < zmin)
                    {
                        zmin = pt4.z;
                    }
                    if (pt4.z > zmax)
                    {
                        zmax = pt4.z;
                    }

                    if (pt5.x < xmin)
                    {
                        xmin = pt5.x;
                    }
                    if (pt5.x > xmax)
                    {
                        xmax = pt5.x;
                    }
                    if (pt5.y < ymin)
                    {
                        ymin = pt5.y;
                    }
                    if (pt5.y > ymax)
                    {
                        ymax = pt5.y;
                    }
                    if (pt5.z < zmin)
                    {
                        zmin = pt5.z;
                    }
                    if (pt5.z > zmax)
                    {
                        zmax = pt5.z;
                    }

                    if (pt6.x < xmin)
                    {
                        xmin = pt6.x;
                    }
                    if (pt6.x > xmax)
                    {
                        xmax = pt6.x;
                    }
                    if (pt6.y < ymin)
                    {
                        ymin = pt6.y;
                    }
                    if (pt6.y > ymax)
                    {
                        ymax = pt6.y;
                    }
                    if (pt6.z < zmin)
                    {
                        zmin = pt6.z;
                    }
                    if (pt6.z > zmax)
                    {
                        zmax = pt6.z;
                    }

                    if (pt7.x < xmin)
                    {
                        xmin = pt7.x;
                    }
                    if (pt7.x > xmax)
                    {
                        xmax = pt7.x;
                    }
                    if (pt7.y < ymin)
                    {
                        ymin = pt7.y;
                    }
                    if (pt7.y > ymax)
                    {
                        ymax = pt7.y;
                    }
                    if (pt7.z < zmin)
                    {
                        zmin = pt7.z;
                    }
                    if (pt7.z > zmax)
                    {
                        zmax = pt7.z;
                    }

                    if (pt8.x < xmin)
                    {
                        xmin = pt8.x;
                    }
                    if (pt8.x > xmax)
                    {
                        xmax = pt8.x;
                    }
                    if (pt8.y < ymin)
                    {
                        ymin = pt8.y;
                    }
                    if (pt8.y > ymax)
                    {
                        ymax = pt8.y;
                    }
                    if (pt8.z < zmin)
                    {
                        zmin = pt8.z;
                    }
                    if (pt8.z > zmax)
                    {
                        zmax = pt8.z;
                    }

                    // This is reached only after all eight points of the current surface load are
                    // merged.
                    noneSelected = false;
                }
            }
        }

        //loop holes
        if (ps.SelHole.Count > 0)
        {
            // Holes are not gated on isWF. Their two points are Vector3 values stored in HoleP1
            // and HoleP2 at the hole's row and are read directly, without DrawObject.
            for (int i = 0; i < ps.SelHole.Count; i++)
            {
                iD = ps.SelHole[i];
                cnt = ps.HoleID.IndexOf(iD);

                if (ps.HoleOn[cnt] == true)
                {
                    // Vector3 is a struct, so pt1 and pt2 are copies, and the merges below cannot
                    // change the stored hole points.
                    pt1 = ps.HoleP1[cnt];
                    pt2 = ps.HoleP2[cnt];

                    if (pt1.x < xmin)
                    {
                        xmin = pt1.x;
                    }
                    if (pt1.x > xmax)
                    {
                        xmax = pt1.x;
                    }
                    if (pt1.y < ymin)
                    {
                        ymin = pt1.y;
                    }
                    if (pt1.y > ymax)
                    {
                        ymax = pt1.y;
                    }
                    if (pt1.z < zmin)
                    {
                        zmin = pt1.z;
                    }
                    if (pt1.z > zmax)
                    {
                        zmax = pt1.z;
                    }

                    if (pt2.x < xmin)
                    {
                        xmin = pt2.x;
                    }
                    if (pt2.x > xmax)
                    {
                        xmax = pt2.x;
                    }
                    if (pt2.y < ymin)
                    {
                        ymin = pt2.y;
                    }
                    if (pt2.y > ymax)
                    {
                        ymax = pt2.y;
                    }
                    if (pt2.z < zmin)
                    {
                        zmin = pt2.z;
                    }
                    if (pt2.z > zmax)
                    {
                        zmax = pt2.z;
                    }
                    // Holes and every category after them count toward noneSelected whatever the
                    // value of isWF.
                    noneSelected = false;
                }
            }
        }

        //loop octagon
        if (ps.SelOct.Count > 0)
        {
            // Entries of SelOct add one point each, taken from OctX0, OctY0 and OctZ0 at the row
            // found through OctID and gated by OctOn.
            for (int i = 0; i < ps.SelOct.Count; i++)
            {
                iD = ps.SelOct[i];
                cnt = ps.OctID.IndexOf(iD);
                if (ps.OctOn[cnt] == true)
                {
                    if (ps.OctX0[cnt] < xmin)
                    {
                        xmin = ps.OctX0[cnt];
                    }
                    if (ps.OctX0[cnt] > xmax)
                    {
                        xmax = ps.OctX0[cnt];
                    }
                    if (ps.OctY0[cnt] < ymin)
                    {
                        ymin = ps.OctY0[cnt];
                    }
                    if (ps.OctY0[cnt] > ymax)
                    {
                        ymax = ps.OctY0[cnt];
                    }
                    if (ps.OctZ0[cnt] < zmin)
                    {
                        zmin = ps.OctZ0[cnt];
                    }
                    if (ps.OctZ0[cnt] > zmax)
                    {
                        zmax = ps.OctZ0[cnt];
                    }
                    noneSelected = false;
                }
            }
        }

        //loop struts
        if (ps.SelKT.Count > 0)
        {
            // Entries of SelKT add two points each, from the KTX1–KTZ1 and KTX2–KTZ2 lists. Both
            // are merged, so the box spans from one point to the other.
            for (int i = 0; i < ps.SelKT.Count; i++)
            {
                iD = ps.SelKT[i];
                cnt = ps.KTID.IndexOf(iD);
                if (ps.KTOn[cnt] == true)
                {
                    if (ps.KTX1[cnt] < xmin)
                    {
                        xmin = ps.KTX1[cnt];
                    }
                    if (ps.KTX1[cnt] > xmax)
                    {
                        xmax = ps.KTX1[cnt];
                    }
                    if (ps.KTY1[cnt] < ymin)
                    {
                        ymin = ps.KTY1[cnt];
                    }
                    if (ps.KTY1[cnt] > ymax)
                    {
                        ymax = ps.KTY1[cnt];
                    }
                    if (ps.KTZ1[cnt] < zmin)
                    {
                        zmin = ps.KTZ1[cnt];
                    }
                    if (ps.KTZ1[cnt] > zmax)
                    {
                        zmax = ps.KTZ1[cnt];
                    }

                    // This is the second point of the same row. Both points use index cnt, so the
                    // X2, Y2 and Z2 lists must stay aligned with KTID just like the X1 lists.
                    if (ps.KTX2[cnt] < xmin)
                    {
                        xmin = ps.KTX2[cnt];
                    }
                    if (ps.KTX2[cnt] > xmax)
                    {
                        xmax = ps.KTX2[cnt];
                    }
                    if (ps.KTY2[cnt] < ymin)
                    {
                        ymin = ps.KTY2[cnt];
                    }
                    if (ps.KTY2[cnt] > ymax)
                    {
                        ymax = ps.KTY2[cnt];
                    }
                    if (ps.KTZ2[cnt] < zmin)
                    {
                        zmin = ps.KTZ2[cnt];
                    }
                    if (ps.KTZ2[cnt] > zmax)
                    {
                        zmax = ps.KTZ2[cnt];
                    }
                    noneSelected = false;
                }
            }
        }

        //loop beams
        if (ps.SelBar.Count > 0)
        {
            // Entries of SelBar store their own end coordinates in BarX1 to BarZ2. Unlike members,
            // they need no joint lookup.
            for (int i = 0; i < ps.SelBar.Count; i++)
            {
                iD = ps.SelBar[i];
                cnt = ps.BarID.IndexOf(iD);
                if (ps.BarOn[cnt] == true)
                {
                    if (ps.BarX1[cnt] < xmin)
                    {
                        xmin = ps.BarX1[cnt];
                    }
                    if (ps.BarX1[cnt] > xmax)
                    {
                        xmax = ps.BarX1[cnt];
                    }
                    if (ps.BarY1[cnt] < ymin)
                    {
                        ymin = ps.BarY1[cnt];
                    }
                    if (ps.BarY1[cnt] > ymax)
                    {
                        ymax = ps.BarY1[cnt];
                    }
                    if (ps.BarZ1[cnt] < zmin)
                    {
                        zmin = ps.BarZ1[cnt];
                    }
                    if (ps.BarZ1[cnt] > zmax)
                    {
                        zmax = ps.BarZ1[cnt];
                    }
                    // The far end is merged from the same row cnt, so BarX2, BarY2 and BarZ2 must
                    // be kept in step with BarID.
                    if (ps.BarX2[cnt] < xmin)
                    {
                        xmin = ps.BarX2[cnt];
                    }
                    if (ps.BarX2[cnt] > xmax)
                    {
                        xmax = ps.BarX2[cnt];
                    }
                    if (ps.BarY2[cnt] < ymin)
                    {
                        ymin = ps.BarY2[cnt];
                    }
                    if (ps.BarY2[cnt] > ymax)
                    {
                        ymax = ps.BarY2[cnt];
                    }
                    if (ps.BarZ2[cnt] < zmin)
                    {
                        zmin = ps.BarZ2[cnt];
                    }
                    if (ps.BarZ2[cnt] > zmax)
                    {
                        zmax = ps.BarZ2[cnt];
                    }
                    noneSelected = false;
                }
            }
        }

        //loop abstract bar
        if (ps.SelAB.Count > 0)
        {
            // This applies the same two-point merge to SelAB, reading ABX1 to ABZ2 at the row
            // located through ABID and gated by ABOn.
            for (int i = 0; i < ps.SelAB.Count; i++)
            {
                iD = ps.SelAB[i];
                cnt = ps.ABID.IndexOf(iD);
                if (ps.ABOn[cnt] == true)
                {
                    if (ps.ABX1[cnt] < xmin)
                    {
                        xmin = ps.ABX1[cnt];
                    }
                    if (ps.ABX1[cnt] > xmax)
                    {
                        xmax = ps.ABX1[cnt];
                    }
                    if (ps.ABY1[cnt] < ymin)
                    {
                        ymin = ps.ABY1[cnt];
                    }
                    if (ps.ABY1[cnt] > ymax)
                    {
                        ymax = ps.ABY1[cnt];
                    }
                    if (ps.ABZ1[cnt] < zmin)
                    {
                        zmin = ps.ABZ1[cnt];
                    }
                    if (ps.ABZ1[cnt] > zmax)
                    {
                        zmax = ps.ABZ1[cnt];
                    }
                    if (ps.ABX2[cnt] < xmin)
                    {
                        xmin = ps.ABX2[cnt];
                    }
                    if (ps.ABX2[cnt] > xmax)
                    {
                        xmax = ps.ABX2[cnt];
                    }
                    if (ps.ABY2[cnt] < ymin)
                    {
                        ymin = ps.ABY2[cnt];
                    }
                    if (ps.ABY2[cnt] > ymax)
                    {
                        ymax = ps.ABY2[cnt];
                    }
                    if (ps.ABZ2[cnt] < zmin)
                    {
                        zmin = ps.ABZ2[cnt];
                    }
                    if (ps.ABZ2[cnt] > zmax)
                    {
                        zmax = ps.ABZ2[cnt];
                    }
                    noneSelected = false;
                }
            }
        }

        //loop Strip Bar
        if (ps.SelSB.Count > 0)
        {
            // This applies the same two-point merge to SelSB, through SBID and SBOn, reading SBX1
            // to SBZ2.
            for (int i = 0; i < ps.SelSB.Count; i++)
            {
                iD = ps.SelSB[i];
                cnt = ps.SBID.IndexOf(iD);
                if (ps.SBOn[cnt] == true)
                {
                    if (ps.SBX1[cnt] < xmin)
                    {
                        xmin = ps.SBX1[cnt];
                    }
                    if (ps.SBX1[cnt] > xmax)
                    {
                        xmax = ps.SBX1[cnt];
                    }
                    if (ps.SBY1[cnt] < ymin)
                    {
                        ymin = ps.SBY1[cnt];
                    }
                    if (ps.SBY1[cnt] > ymax)
                    {
                        ymax = ps.SBY1[cnt];
                    }
                    if (ps.SBZ1[cnt] < zmin)
                    {
                        zmin = ps.SBZ1[cnt];
                    }
                    if (ps.SBZ1[cnt] > zmax)
                    {
                        zmax = ps.SBZ1[cnt];
                    }
                    if (ps.SBX2[cnt] < xmin)
                    {
                        xmin = ps.SBX2[cnt];
                    }
                    if (ps.SBX2[cnt] > xmax)
                    {
                        xmax = ps.SBX2[cnt];
                    }
                    if (ps.SBY2[cnt] < ymin)
                    {
                        ymin = ps.SBY2[cnt];
                    }
                    if (ps.SBY2[cnt] > ymax)
                    {
                        ymax = ps.SBY2[cnt];
                    }
                    if (ps.SBZ2[cnt] < zmin)
                    {
                        zmin = ps.SBZ2[cnt];
                    }
                    if (ps.SBZ2[cnt] > zmax)
                    {
                        zmax = ps.SBZ2[cnt];
                    }
                    noneSelected = false;
                }
            }
        }

        //loop weld
        if (ps.SelWeld.Count > 0)
        {
            // Welds use the same two-point merge: WeldX1 to WeldZ2 at the row from WeldID, gated
            // by WeldOn.
            for (int i = 0; i < ps.SelWeld.Count; i++)
            {
                iD = ps.SelWeld[i];
                cnt = ps.WeldID.IndexOf(iD);
                if (ps.WeldOn[cnt] == true)
                {
                    if (ps.WeldX1[cnt] < xmin)
                    {
                        xmin = ps.WeldX1[cnt];
                    }
                    if (ps.WeldX1[cnt] > xmax)
                    {
                        xmax = ps.WeldX1[cnt];
                    }
                    if (ps.WeldY1[cnt] < ymin)
                    {
                        ymin = ps.WeldY1[cnt];
                    }
                    if (ps.WeldY1[cnt] > ymax)
                    {
                        ymax = ps.WeldY1[cnt];
                    }
                    if (ps.WeldZ1[cnt] < zmin)
                    {
                        zmin = ps.WeldZ1[cnt];
                    }
                    if (ps.WeldZ1[cnt] > zmax)
                    {
                        zmax = ps.WeldZ1[cnt];
                    }
                    if (ps.WeldX2[cnt] < xmin)
                    {
                        xmin = ps.WeldX2[cnt];
                    }
                    if (ps.WeldX2[cnt] > xmax)
                    {
                        xmax = ps.WeldX2[cnt];
                    }
                    if (ps.WeldY2[cnt] < ymin)
                    {
                        ymin = ps.WeldY2[cnt];
                    }
                    if (ps.WeldY2[cnt] > ymax)
                    {
                        ymax = ps.WeldY2[cnt];
                    }
                    if (ps.WeldZ2[cnt] < zmin)
                    {
                        zmin = ps.WeldZ2[cnt];
                    }
                    if (ps.WeldZ2[cnt] > zmax)
                    {
                        zmax = ps.WeldZ2[cnt];
                    }
                    noneSelected = false;
                }
            }
        }

        //loop Ties
        if (ps.SelTie.Count > 0)
        {
            // Ties contribute three points each, read from TieX1 to TieZ3. A tie whose third point
            // lies off the line of the first two still widens the box to include it.
            for (int i = 0; i < ps.SelTie.Count; i++)
            {
                iD = ps.SelTie[i];
                cnt = ps.TieID.IndexOf(iD);
                if (ps.TieOn[cnt] == true)
                {
                    // This is the first of three points; all three come from row cnt of the Tie
                    // lists.
                    if (ps.TieX1[cnt] < xmin)
                    {
                        xmin = ps.TieX1[cnt];
                    }
                    if (ps.TieX1[cnt] > xmax)
                    {
                        xmax = ps.TieX1[cnt];
                    }
                    if (ps.TieY1[cnt] < ymin)
                    {
                        ymin = ps.TieY1[cnt];
                    }
                    if (ps.TieY1[cnt] > ymax)
                    {
                        ymax = ps.TieY1[cnt];
                    }
                    if (ps.TieZ1[cnt] < zmin)
                    {
                        zmin = ps.TieZ1[cnt];
                    }
                    if (ps.TieZ1[cnt] > zmax)
                    {
                        zmax = ps.TieZ1[cnt];
                    }
                    if (ps.TieX2[cnt] < xmin)
                    {
                        xmin = ps.TieX2[cnt];
                    }
                    if (ps.TieX2[cnt] > xmax)
                    {
                        xmax = ps.TieX2[cnt];
                    }
                    if (ps.TieY2[cnt] < ymin)
                    {
                        ymin = ps.TieY2[cnt];
                    }
                    if (ps.TieY2[cnt] > ymax)
                    {
                        ymax = ps.TieY2[cnt];
                    }
                    if (ps.TieZ2[cnt] < zmin)
                    {
                        zmin = ps.TieZ2[cnt];
                    }
                    if (ps.TieZ2[cnt] > zmax)
                    {
                        zmax = ps.TieZ2[cnt];
                    }
                    // The third point is merged like the other two. Without it, the box would
                    // leave out any part of the tie beyond its first two points.
                    if (ps.TieX3[cnt] < xmin)
                    {
                        xmin = ps.TieX3[cnt];
                    }
                    if (ps.TieX3[cnt] > xmax)
                    {
                        xmax = ps.TieX3[cnt];
                    }
                    if (ps.TieY3[cnt] < ymin)
                    {
                        ymin = ps.TieY3[cnt];
                    }
                    if (ps.TieY3[cnt] > ymax)
                    {
                        ymax = ps.TieY3[cnt];
                    }
                    if (ps.TieZ3[cnt] < zmin)
                    {
                        zmin = ps.TieZ3[cnt];
                    }
                    if (ps.TieZ3[cnt] > zmax)
                    {
                        zmax = ps.TieZ3[cnt];
                    }
                    noneSelected = false;
                }
            }
        }

        //loop members
        if (ps.SelMem.Count > 0)
        {
            // Members carry no coordinates of their own. Each row found through MemID names a left
            // and a right joint in LJoint and RJoint, and their coordinates come from the joint
            // lists through a second IndexOf on JtID.
            for (int i = 0; i < ps.SelMem.Count; i++)
            {
                iD = ps.SelMem[i];
                cnt = ps.MemID.IndexOf(iD);
                // Only MOn is checked. The JOn flags of the end joints are not consulted, so a
                // visible member adds both of its ends even when those joints are hidden.
                if (ps.MOn[cnt] == true)
                {
                    // jt is a row in the joint lists, not a joint ID. The same presence rule
                    // applies as for selected joints: both end IDs must appear in JtID.
                    int jt = ps.JtID.IndexOf(ps.LJoint[cnt]);
                    if (ps.JX[jt] < xmin)
                    {
                        xmin = ps.JX[jt];
                    }
                    if (ps.JX[jt] > xmax)
                    {
                        xmax = ps.JX[jt];
                    }
                    if (ps.JY[jt] < ymin)
                    {
                        ymin = ps.JY[jt];
                    }
                    if (ps.JY[jt] > ymax)
                    {
                        ymax = ps.JY[jt];
                    }
                    if (ps.JZ[jt] < zmin)
                    {
                        zmin = ps.JZ[jt];
                    }
                    if (ps.JZ[jt] > zmax)
                    {
                        zmax = ps.JZ[jt];
                    }

                    // jt is reused for the right joint, so the left joint's row is no longer
                    // available after this line.
                    jt = ps.JtID.IndexOf(ps.RJoint[cnt]);

                    if (ps.JX[jt] < xmin)
                    {
                        xmin = ps.JX[jt];
                    }
                    if (ps.JX[jt] > xmax)
                    {
                        xmax = ps.JX[jt];
                    }
                    if (ps.JY[jt] < ymin)
                    {
                        ymin = ps.JY[jt];
                    }
                    if (ps.JY[jt] > ymax)
                    {
                        ymax = ps.JY[jt];
                    }
                    if (ps.JZ[jt] < zmin)
                    {
                        zmin = ps.JZ[jt];
                    }
                    if (ps.JZ[jt] > zmax)
                    {
                        zmax = ps.JZ[jt];
                    }
                    // This is set even when both end joints are at the same place, because a
                    // single location still yields a usable zero-size box.
                    noneSelected = false;
                }
            }
        }
        //loop plates
        if (ps.SelPL.Count > 0)
        {
            // Plates are resolved through PLID and then through JtID, like members, but with four
            // corner joints, PLJoint1 to PLJoint4. The loop counter is PLCnt instead of i, with
            // the same role.
            for (int PLCnt = 0; PLCnt < ps.SelPL.Count; PLCnt++)
            {
                iD = ps.SelPL[PLCnt];
                cnt = ps.PLID.IndexOf(iD);
                if (ps.PLOn[cnt] == true)
                {
                    // As with members, only PLOn is checked, not the JOn flags of the corner
                    // joints.
                    int jt = ps.JtID.IndexOf(ps.PLJoint1[cnt]);

                    if (ps.JX[jt] < xmin)
                    {
                        xmin = ps.JX[jt];
                    }
                    if (ps.JX[jt] > xmax)
                    {
                        xmax = ps.JX[jt];
                    }
                    if (ps.JY[jt] < ymin)
                    {
                        ymin = ps.JY[jt];
                    }
                    if (ps.JY[jt] > ymax)
                    {
                        ymax = ps.JY[jt];
                    }
                    if (ps.JZ[jt] < zmin)
                    {
                        zmin = ps.JZ[jt];
                    }
                    if (ps.JZ[jt] > zmax)
                    {
                        zmax = ps.JZ[jt];
                    }
         
                    jt = ps.JtID.IndexOf(ps.PLJoint2[cnt]);

                    if (ps.JX[jt] < xmin)
                    {
                        xmin = ps.JX[jt];
                    }
                    if (ps.JX[jt] > xmax)
                    {
                        xmax = ps.JX[jt];
                    }
                    if (ps.JY[jt] < ymin)
                    {
                        ymin = ps.JY[jt];
                    }
                    if (ps.JY[jt] > ymax)
                    {
                        ymax = ps.JY[jt];
                    }
                    if (ps.JZ[jt] < zmin)
                    {
                        zmin = ps.JZ[jt];
                    }
                    if (ps.JZ[jt] > zmax)
                    {
                        zmax = ps.JZ[jt];
                    }
     
                    jt = ps.JtID.IndexOf(ps.PLJoint3[cnt]);
                    if (ps.JX[jt] < xmin)
                    {
                        xmin = ps.JX[jt];
                    }
                    if (ps.JX[jt] > xmax)
                    {
                        xmax = ps.JX[jt];
                    }
                    if (ps.JY[jt] < ymin)
                    {
                        ymin = ps.JY[jt];
                    }
                    if (ps.JY[jt] > ymax)
                    {
                        ymax = ps.JY[jt];
                    }
                    if (ps.JZ[jt] < zmin)
                    {
                        zmin = ps.JZ[jt];
                    }
                    if (ps.JZ[jt] > zmax)
                    {
                        zmax = ps.JZ[jt];
                    }
         
                    // This is the fourth and last corner. Example: corners with x values 0, 2, 2
                    // and 0 leave xmin at 0 and xmax at 2 for this plate.
                    jt = ps.JtID.IndexOf(ps.PLJoint4[cnt]);
                    if (ps.JX[jt] < xmin)
                    {
                        xmin = ps.JX[jt];
                    }
                    if (ps.JX[jt] > xmax)
                    {
                        xmax = ps.JX[jt];
                    }
                    if (ps.JY[jt] < ymin)
                    {
                        ymin = ps.JY[jt];
                    }
                    if (ps.JY[jt] > ymax)
                    {
                        ymax = ps.JY[jt];
                    }
                    if (ps.JZ[jt] < zmin)
                    {
                        zmin = ps.JZ[jt];
                    }
                    if (ps.JZ[jt] > zmax)
                    {
                        zmax = ps.JZ[jt];
                    }
                    // This is the last category. From here on, the extents cover every visible
                    // selected item of every kind that was counted.
                    noneSelected = false;
               }
            }
        }

        // The out parameters are assigned only here, after every block has run. If any lookup
        // above throws, the exception leaves the method before they are set, so the caller
        // receives no box at all.
        xMin0 = xmin;
        xMax0 = xmax;
        yMin0 = ymin;
        yMax0 = ymax;
        zMin0 = zmin;
        zMax0 = zmax;
        noneSelected0 = noneSelected;
        
        ps = null;
        db = null;

        return;
    }
}
