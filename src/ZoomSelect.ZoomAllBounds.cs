/*
 * Computes the axis-aligned bounding box of everything switched on in the model held by the View
 * component on the object named "Main Camera", and returns it as six out values. The scan starts
 * from sentinel extremes and widens the box one category at a time: joints, four kinds of loads,
 * holes, the Oct items, trusses, bars, two bolt kinds, welds, ties, members and plates. Most
 * categories read coordinates straight from View arrays. Loads get their points from DrawObject
 * helpers, and members and plates look up their joints by id. Min and max do not depend on order,
 * so the categories could be scanned in any order with the same result.
 */
using UnityEngine;

public partial class ZoomSelect : MonoBehaviour {

   
    /// <summary>
    /// Every category follows one pattern: loop from 0 to the View's count, skip items whose On
    /// flag is false, and pass each of the item's points through six separate comparisons. Example:
    /// visible joints at (0,0,0) and (5,2,-1) give x 0..5, y 0..2 and z -1..0. A visible bar from
    /// (-3,1,4) to (2,2,2) then widens this to x -3..5 and z -1..4. If nothing is visible, each min
    /// stays 1e9 and each max stays -1e9, so callers get min greater than max rather than an
    /// empty-box flag.
    /// </summary>
    public void ZoomAllMaxMin(out float xMin0, out float xMax0, out float yMin0, out float yMax0,out float zMin0, out float zMax0){

        // Both components are looked up by object name on every call, so an object named "Main
        // Camera" must exist and carry View and DrawObject before any bounds can be computed.
        View View1 = GameObject.Find("Main Camera").GetComponent<View>();
        // DrawObject is consulted only for the four load categories, to turn a load id into
        // drawable points.
        DrawObject DrawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        // With these sentinels, any coordinate below 1e9 replaces the min the first time it is
        // seen, and any coordinate above -1e9 replaces the max, so the first visible point sets
        // all six values at once.
        float xMin = 1e9f, yMin = 1e9f, zMin = 1e9f;
        float xMax = -1e9f, yMax = -1e9f, zMax = -1e9f;
        if (View1.NJoints > 0)
        {
            // The loop is bounded by NJoints, not by array length, so JOn, JX, JY and JZ must each
            // hold at least NJoints entries. The same holds for every count-and-arrays pair
            // further down.
            for (int ii = 0; ii < View1.NJoints; ii++)
            {
                if (View1.JOn[ii])
                {
                    // The min and max tests are separate ifs, not else-if, so a single point can
                    // update both bounds. With only one visible point, the box collapses to that
                    // point with zero extent.
                    if (View1.JX[ii] < xMin) {xMin = View1.JX[ii];}
                    if (View1.JX[ii] > xMax) {xMax = View1.JX[ii];}
                    if (View1.JY[ii] < yMin) {yMin = View1.JY[ii];}
                    if (View1.JY[ii] > yMax) {yMax = View1.JY[ii];}
                    if (View1.JZ[ii] < zMin) { zMin = View1.JZ[ii]; }
                    if (View1.JZ[ii] > zMax) { zMax = View1.JZ[ii]; }
                }
            }
        }
        //Joint load
        if (View1.NJLoads > 0 && View1.isWF==2)
        {
            // Loads join the box only when isWF equals 2. For any other isWF value, joint,
            // concentrated, distributed and surface loads are all skipped, even when their On
            // flags are true.
            Vector3 P1, P2;
            for (int ii = 0; ii < View1.NJLoads; ii++)
            {
                if (View1.JLOn[ii])
                {
                    // The load is identified by its id from JLID rather than by the loop index.
                    // JLoadPoints returns two points, and both are folded into the box.
                    DrawObject.JLoadPoints(View1.JLID[ii], out P1, out P2);

                    if (P1.x < xMin) { xMin = P1.x; }
                    if (P1.x > xMax) { xMax = P1.x; }
                    if (P1.y < yMin) { yMin = P1.y; }
                    if (P1.y > yMax) { yMax = P1.y; }
                    if (P1.z < zMin) { zMin = P1.z; }
                    if (P1.z > zMax) { zMax = P1.z; }

                    if (P2.x < xMin) { xMin = P2.x; }
                    if (P2.x > xMax) { xMax = P2.x; }
                    if (P2.y < yMin) { yMin = P2.y; }
                    if (P2.y > yMax) { yMax = P2.y; }
                    if (P2.z < zMin) { zMin = P2.z; }
                    if (P2.z > zMax) { zMax = P2.z; }
                }
            }
        }
        //Concentrated load
        if (View1.NCLoads > 0 && View1.isWF == 2)
        {
            Vector3 P1, P2;
            for (int ii = 0; ii < View1.NCLoads; ii++)
            {
                if (View1.CLOn[ii])
                {
                    // Concentrated loads work exactly like joint loads: CLoadPoints turns an id
                    // from CLID into two points, and each point is tested on all three axes.
                    DrawObject.CLoadPoints(View1.CLID[ii], out P1, out P2);

                    if (P1.x < xMin) { xMin = P1.x; }
                    if (P1.x > xMax) { xMax = P1.x; }
                    if (P1.y < yMin) { yMin = P1.y; }
                    if (P1.y > yMax) { yMax = P1.y; }
                    if (P1.z < zMin) { zMin = P1.z; }
                    if (P1.z > zMax) { zMax = P1.z; }

                    if (P2.x < xMin) { xMin = P2.x; }
                    if (P2.x > xMax) { xMax = P2.x; }
                    if (P2.y < yMin) { yMin = P2.y; }
                    if (P2.y > yMax) { yMax = P2.y; }
                    if (P2.z < zMin) { zMin = P2.z; }
                    if (P2.z > zMax) { zMax = P2.z; }
                }
            }
        }
        //Distributed load
        if (View1.NDLoads > 0 && View1.isWF == 2)
        {
            Vector3 P1, P2, P3, P4;
            for (int ii = 0; ii < View1.NDLoads; ii++)
            {
                if (View1.DLOn[ii])
                {
                    // Distributed loads yield four points from DLoadPoints, and all four are
                    // tested, so the box covers every point returned, not only the first pair.
                    DrawObject.DLoadPoints(View1.DLID[ii], out P1,out P2,out P3,out P4);

                    if (P1.x < xMin) { xMin = P1.x; }
                    if (P1.x > xMax) { xMax = P1.x; }
                    if (P1.y < yMin) { yMin = P1.y; }
                    if (P1.y > yMax) { yMax = P1.y; }
                    if (P1.z < zMin) { zMin = P1.z; }
                    if (P1.z > zMax) { zMax = P1.z; }


                    if (P2.x < xMin) { xMin = P2.x; }
                    if (P2.x > xMax) { xMax = P2.x; }
                    if (P2.y < yMin) { yMin = P2.y; }
                    if (P2.y > yMax) { yMax = P2.y; }
                    if (P2.z < zMin) { zMin = P2.z; }
                    if (P2.z > zMax) { zMax = P2.z; }


                    if (P3.x < xMin) { xMin = P3.x; }
                    if (P3.x > xMax) { xMax = P3.x; }
                    if (P3.y < yMin) { yMin = P3.y; }
                    if (P3.y > yMax) { yMax = P3.y; }
                    if (P3.z < zMin) { zMin = P3.z; }
                    if (P3.z > zMax) { zMax = P3.z; }


                    if (P4.x < xMin) { xMin = P4.x; }
                    if (P4.x > xMax) { xMax = P4.x; }
                    if (P4.y < yMin) { yMin = P4.y; }
                    if (P4.y > yMax) { yMax = P4.y; }
                    if (P4.z < zMin) { zMin = P4.z; }
                    if (P4.z > zMax) { zMax = P4.z; }
                }
            }
        }

        //Surface load
        if (View1.NSLoads > 0 && View1.isWF == 2)
        {
            Vector3 P1, P2, P3, P4, P5, P6, P7, P8; 
            for (int ii = 0; ii < View1.NSLoads; ii++)
            {
                if (View1.SLOn[ii])
                {
                    // Surface loads yield eight points from SLoadPoints, and all eight are tested
                    // in turn, P1 through P8, with the same six comparisons.
                    DrawObject.SLoadPoints(View1.SLID[ii], out P1, out P2, out P3, out P4,
                                           out P5, out P6, out P7, out P8);

                    if (P1.x < xMin) { xMin = P1.x; }
                    if (P1.x > xMax) { xMax = P1.x; }
                    if (P1.y < yMin) { yMin = P1.y; }
                    if (P1.y > yMax) { yMax = P1.y; }
                    if (P1.z < zMin) { zMin = P1.z; }
                    if (P1.z > zMax) { zMax = P1.z; }


                    if (P2.x < xMin) { xMin = P2.x; }
                    if (P2.x > xMax) { xMax = P2.x; }
                    if (P2.y < yMin) { yMin = P2.y; }
                    if (P2.y > yMax) { yMax = P2.y; }
                    if (P2.z < zMin) { zMin = P2.z; }
                    if (P2.z > zMax) { zMax = P2.z; }


                    if (P3.x < xMin) { xMin = P3.x; }
                    if (P3.x > xMax) { xMax = P3.x; }
                    if (P3.y < yMin) { yMin = P3.y; }
                    if (P3.y > yMax) { yMax = P3.y; }
                    if (P3.z < zMin) { zMin = P3.z; }
                    if (P3.z > zMax) { zMax = P3.z; }

                    if (P4.x < xMin) { xMin = P4.x; }
                    if (P4.x > xMax) { xMax = P4.x; }
                    if (P4.y < yMin) { yMin = P4.y; }
                    if (P4.y > yMax) { yMax = P4.y; }
                    if (P4.z < zMin) { zMin = P4.z; }
                    if (P4.z > zMax) { zMax = P4.z; }

                    if (P5.x < xMin) { xMin = P5.x; }
                    if (P5.x > xMax) { xMax = P5.x; }
                    if (P5.y < yMin) { yMin = P5.y; }
                    if (P5.y > yMax) { yMax = P5.y; }
                    if (P5.z < zMin) { zMin = P5.z; }
                    if (P5.z > zMax) { zMax = P5.z; }
 

                    if (P6.x < xMin) { xMin = P6.x; }
                    if (P6.x > xMax) { xMax = P6.x; }
                    if (P6.y < yMin) { yMin = P6.y; }
                    if (P6.y > yMax) { yMax = P6.y; }
                    if (P6.z < zMin) { zMin = P6.z; }
                    if (P6.z > zMax) { zMax = P6.z; }

                    if (P7.x < xMin) { xMin = P7.x; }
                    if (P7.x > xMax) { xMax = P7.x; }
                    if (P7.y < yMin) { yMin = P7.y; }
                    if (P7.y > yMax) { yMax = P7.y; }
                    if (P7.z < zMin) { zMin = P7.z; }
                    if (P7.z > zMax) { zMax = P7.z; }

                    if (P8.x < xMin) { xMin = P8.x; }
                    if (P8.x > xMax) { xMax = P8.x; }
                    if (P8.y < yMin) { yMin = P8.y; }
                    if (P8.y > yMax) { yMax = P8.y; }
                    if (P8.z < zMin) { zMin = P8.z; }
                    if (P8.z > zMax) { zMax = P8.z; }
                }
            }
        }
        //holes
        if (View1.NHoles > 0)
        {
            // Holes are not gated by isWF. Their two points are stored directly as Vector3 values
            // in HoleP1 and HoleP2, so no DrawObject lookup is needed.
            Vector3 P1, P2;
            for (int ii = 0; ii < View1.NHoles; ii++)
            {
                if (View1.HoleOn[ii])
                {
                    P1 = View1.HoleP1[ii];
                    P2 = View1.HoleP2[ii];
                    if (P1.x < xMin) { xMin = P1.x; }
                    if (P1.x > xMax) { xMax = P1.x; }
                    if (P1.y < yMin) { yMin = P1.y; }
                    if (P1.y > yMax) { yMax = P1.y; }
                    if (P1.z < zMin) { zMin = P1.z; }
                    if (P1.z > zMax) { zMax = P1.z; }

                    if (P2.x < xMin) { xMin = P2.x; }
                    if (P2.x > xMax) { xMax = P2.x; }
                    if (P2.y < yMin) { yMin = P2.y; }
                    if (P2.y > yMax) { yMax = P2.y; }
                    if (P2.z < zMin) { zMin = P2.z; }
                    if (P2.z > zMax) { zMax = P2.z; }
                }
            }
        }
        //Plate rotate
        if (View1.NOcts > 0)
        {
            for (int ii = 0; ii < View1.NOcts; ii++)
            {
                if (View1.OctOn[ii])
                {
                    // Only the single point (OctX0, OctY0, OctZ0) of each visible item is used, so
                    // each such item can extend the box by that one point only.
                    if (View1.OctX0[ii] < xMin) { xMin = View1.OctX0[ii]; }
                    if (View1.OctX0[ii] > xMax) { xMax = View1.OctX0[ii]; }
                    if (View1.OctY0[ii] < yMin) { yMin = View1.OctY0[ii]; }
                    if (View1.OctY0[ii] > yMax) { yMax = View1.OctY0[ii]; }
                    if (View1.OctZ0[ii] < zMin) { zMin = View1.OctZ0[ii]; }
                    if (View1.OctZ0[ii] > zMax) { zMax = View1.OctZ0[ii]; }
                }
            }
        }
        //Truss
        if (View1.NKTs > 0)
        {
            for (int ii = 0; ii < View1.NKTs; ii++)
            {
                if (View1.KTOn[ii])
                {
                    // Truss items contribute two stored endpoints, (KTX1, KTY1, KTZ1) and (KTX2,
                    // KTY2, KTZ2), read from parallel per-axis arrays at the same index.
                    if (View1.KTX1[ii] < xMin) { xMin = View1.KTX1[ii]; }
                    if (View1.KTX1[ii] > xMax) { xMax = View1.KTX1[ii]; }
                    if (View1.KTY1[ii] < yMin) { yMin = View1.KTY1[ii]; }
                    if (View1.KTY1[ii] > yMax) { yMax = View1.KTY1[ii]; }
                    if (View1.KTZ1[ii] < zMin) { zMin = View1.KTZ1[ii]; }
                    if (View1.KTZ1[ii] > zMax) { zMax = View1.KTZ1[ii]; }

                    if (View1.KTX2[ii] < xMin) { xMin = View1.KTX2[ii]; }
                    if (View1.KTX2[ii] > xMax) { xMax = View1.KTX2[ii]; }
                    if (View1.KTY2[ii] < yMin) { yMin = View1.KTY2[ii]; }
                    if (View1.KTY2[ii] > yMax) { yMax = View1.KTY2[ii]; }
                    if (View1.KTZ2[ii] < zMin) { zMin = View1.KTZ2[ii]; }
                    if (View1.KTZ2[ii] > zMax) { zMax = View1.KTZ2[ii]; }
                }
            }
        }
        //Bar
        if (View1.NBars > 0)
        {
            for (int ii = 0; ii < View1.NBars; ii++)
            {
                if (View1.BarOn[ii])
                {
                    // Bars use the same two-endpoint layout as trusses, with BarX1 through BarZ2
                    // held as parallel arrays indexed by ii.
                    if (View1.BarX1[ii] < xMin) { xMin = View1.BarX1[ii]; }
                    if (View1.BarX1[ii] > xMax) { xMax = View1.BarX1[ii]; }
                    if (View1.BarY1[ii] < yMin) { yMin = View1.BarY1[ii]; }
                    if (View1.BarY1[ii] > yMax) { yMax = View1.BarY1[ii]; }
                    if (View1.BarZ1[ii] < zMin) { zMin = View1.BarZ1[ii]; }
                    if (View1.BarZ1[ii] > zMax) { zMax = View1.BarZ1[ii]; }

                    if (View1.BarX2[ii] < xMin) { xMin = View1.BarX2[ii]; }
                    if (View1.BarX2[ii] > xMax) { xMax = View1.BarX2[ii]; }
                    if (View1.BarY2[ii] < yMin) { yMin = View1.BarY2[ii]; }
                    if (View1.BarY2[ii] > yMax) { yMax = View1.BarY2[ii]; }
                    if (View1.BarZ2[ii] < zMin) { zMin = View1.BarZ2[ii]; }
                    if (View1.BarZ2[ii] > zMax) { zMax = View1.BarZ2[ii]; }
                }
            }
        }

        //Angle bolt
        if (View1.NABolts > 0)
        {
            for (int ii = 0; ii < View1.NABolts; ii++)
            {
                if (View1.ABOn[ii])
                {
                    // Angle bolts contribute two stored endpoints, (ABX1, ABY1, ABZ1) and (ABX2,
                    // ABY2, ABZ2), gated by ABOn.
                    if (View1.ABX1[ii] < xMin) { xMin = View1.ABX1[ii]; }
                    if (View1.ABX1[ii] > xMax) { xMax = View1.ABX1[ii]; }
                    if (View1.ABY1[ii] < yMin) { yMin = View1.ABY1[ii]; }
                    if (View1.ABY1[ii] > yMax) { yMax = View1.ABY1[ii]; }
                    if (View1.ABZ1[ii] < zMin) { zMin = View1.ABZ1[ii]; }
                    if (View1.ABZ1[ii] > zMax) { zMax = View1.ABZ1[ii]; }

                    if (View1.ABX2[ii] < xMin) { xMin = View1.ABX2[ii]; }
                    if (View1.ABX2[ii] > xMax) { xMax = View1.ABX2[ii]; }
                    if (View1.ABY2[ii] < yMin) { yMin = View1.ABY2[ii]; }
                    if (View1.ABY2[ii] > yMax) { yMax = View1.ABY2[ii]; }
                    if (View1.ABZ2[ii] < zMin) { zMin = View1.ABZ2[ii]; }
                    if (View1.ABZ2[ii] > zMax) { zMax = View1.ABZ2[ii]; }
                }
            }
        }

        //C or I bolt
        if (View1.NSBolts > 0)
        {
            for (int ii = 0; ii < View1.NSBolts; ii++)
            {
                if (View1.SBOn[ii])
                {
                    // The SB arrays follow the same two-endpoint pattern, gated by SBOn.
                    if (View1.SBX1[ii] < xMin) { xMin = View1.SBX1[ii]; }
                    if (View1.SBX1[ii] > xMax) { xMax = View1.SBX1[ii]; }
                    if (View1.SBY1[ii] < yMin) { yMin = View1.SBY1[ii]; }
                    if (View1.SBY1[ii] > yMax) { yMax = View1.SBY1[ii]; }
                    if (View1.SBZ1[ii] < zMin) { zMin = View1.SBZ1[ii]; }
                    if (View1.SBZ1[ii] > zMax) { zMax = View1.SBZ1[ii]; }

                    if (View1.SBX2[ii] < xMin) { xMin = View1.SBX2[ii]; }
                    if (View1.SBX2[ii] > xMax) { xMax = View1.SBX2[ii]; }
                    if (View1.SBY2[ii] < yMin) { yMin = View1.SBY2[ii]; }
                    if (View1.SBY2[ii] > yMax) { yMax = View1.SBY2[ii]; }
                    if (View1.SBZ2[ii] < zMin) { zMin = View1.SBZ2[ii]; }
                    if (View1.SBZ2[ii] > zMax) { zMax = View1.SBZ2[ii]; }
                }
            }
        }
        //Angle weld
        if (View1.NWelds > 0)
        {
            for (int ii = 0; ii < View1.NWelds; ii++)
            {
                if (View1.WeldOn[ii])
                {
                    // Welds contribute two endpoints each, taken from the WeldX1..WeldZ1 and
                    // WeldX2..WeldZ2 arrays.
                    if (View1.WeldX1[ii] < xMin) { xMin = View1.WeldX1[ii]; }
                    if (View1.WeldX1[ii] > xMax) { xMax = View1.WeldX1[ii]; }
                    if (View1.WeldY1[ii] < yMin) { yMin = View1.WeldY1[ii]; }
                    if (View1.WeldY1[ii] > yMax) { yMax = View1.WeldY1[ii]; }
                    if (View1.WeldZ1[ii] < zMin) { zMin = View1.WeldZ1[ii]; }
                    if (View1.WeldZ1[ii] > zMax) { zMax = View1.WeldZ1[ii]; }

                    if (View1.WeldX2[ii] < xMin) { xMin = View1.WeldX2[ii]; }
                    if (View1.WeldX2[ii] > xMax) { xMax = View1.WeldX2[ii]; }
                    if (View1.WeldY2[ii] < yMin) { yMin = View1.WeldY2[ii]; }
                    if (View1.WeldY2[ii] > yMax) { yMax = View1.WeldY2[ii]; }
                    if (View1.WeldZ2[ii] < zMin) { zMin = View1.WeldZ2[ii]; }
                    if (View1.WeldZ2[ii] > zMax) { zMax = View1.WeldZ2[ii]; }


                }
            }
        }

        //Tie
        if (View1.NTies > 0)
        {
            for (int ii = 0; ii < View1.NTies; ii++)
            {
                if (View1.TieOn[ii])
                {
                    // Ties are the only stored-coordinate category with three points per item, and
                    // all nine values, TieX1 through TieZ3, are tested.
                    if (View1.TieX1[ii] < xMin) { xMin = View1.TieX1[ii]; }
                    if (View1.TieX1[ii] > xMax) { xMax = View1.TieX1[ii]; }
                    if (View1.TieY1[ii] < yMin) { yMin = View1.TieY1[ii]; }
                    if (View1.TieY1[ii] > yMax) { yMax = View1.TieY1[ii]; }
                    if (View1.TieZ1[ii] < zMin) { zMin = View1.TieZ1[ii]; }
                    if (View1.TieZ1[ii] > zMax) { zMax = View1.TieZ1[ii]; }

                    if (View1.TieX2[ii] < xMin) { xMin = View1.TieX2[ii]; }
                    if (View1.TieX2[ii] > xMax) { xMax = View1.TieX2[ii]; }
                    if (View1.TieY2[ii] < yMin) { yMin = View1.TieY2[ii]; }
                    if (View1.TieY2[ii] > yMax) { yMax = View1.TieY2[ii]; }
                    if (View1.TieZ2[ii] < zMin) { zMin = View1.TieZ2[ii]; }
                    if (View1.TieZ2[ii] > zMax) { zMax = View1.TieZ2[ii]; }

                    if (View1.TieX3[ii] < xMin) { xMin = View1.TieX3[ii]; }
                    if (View1.TieX3[ii] > xMax) { xMax = View1.TieX3[ii]; }
                    if (View1.TieY3[ii] < yMin) { yMin = View1.TieY3[ii]; }
                    if (View1.TieY3[ii] > yMax) { yMax = View1.TieY3[ii]; }
                    if (View1.TieZ3[ii] < zMin) { zMin = View1.TieZ3[ii]; }
                    if (View1.TieZ3[ii] > zMax) { zMax = View1.TieZ3[ii]; }

                }
            }
        }
        //member
        if (View1.NMembers > 0)
        {
            for (int ii = 0; ii < View1.NMembers; ii++)
            {
                if (View1.MOn[ii])
                {
                    // Members store joint ids, not coordinates. IndexOf maps the left joint's id
                    // to its position in JtID, and that position indexes JX, JY and JZ. This
                    // relies on JtID listing ids in the same order as the coordinate arrays and on
                    // every member end id being present in it.
                    int nI=View1.JtID.IndexOf(View1.LJoint[ii]);
                    // Only MOn is checked, so a visible member's end joints count here even when
                    // their own JOn flag is false. A hidden joint at the end of a visible member
                    // still lands inside the box.
                    if (View1.JX[nI] < xMin) { xMin = View1.JX[nI]; }
                    if (View1.JX[nI] > xMax) { xMax = View1.JX[nI]; }
                    if (View1.JY[nI] < yMin) { yMin = View1.JY[nI]; }
                    if (View1.JY[nI] > yMax) { yMax = View1.JY[nI]; }
                    if (View1.JZ[nI] < zMin) { zMin = View1.JZ[nI]; }
                    if (View1.JZ[nI] > zMax) { zMax = View1.JZ[nI]; }

                    // The right end is resolved the same way, reusing nI for the RJoint id.
                    nI = View1.JtID.IndexOf(View1.RJoint[ii]);
                    if (View1.JX[nI] < xMin) { xMin = View1.JX[nI]; }
                    if (View1.JX[nI] > xMax) { xMax = View1.JX[nI]; }
                    if (View1.JY[nI] < yMin) { yMin = View1.JY[nI]; }
                    if (View1.JY[nI] > yMax) { yMax = View1.JY[nI]; }
                    if (View1.JZ[nI] < zMin) { zMin = View1.JZ[nI]; }
                    if (View1.JZ[nI] > zMax) { zMax = View1.JZ[nI]; }
                }
            }
        }
        //plate
        if (View1.NPlates > 0)
        {
            for (int ii = 0; ii < View1.NPlates; ii++)
            {
                if (View1.PLOn[ii])
                {
                    // Plates resolve their four corner ids, PLJoint1 through PLJoint4, through
                    // JtID the same way members do, and depend on PLOn alone, not on the corner
                    // joints' own flags.
                    int nI = View1.JtID.IndexOf(View1.PLJoint1[ii]);
                    if (View1.JX[nI] < xMin) { xMin = View1.JX[nI]; }
                    if (View1.JX[nI] > xMax) { xMax = View1.JX[nI]; }
                    if (View1.JY[nI] < yMin) { yMin = View1.JY[nI]; }
                    if (View1.JY[nI] > yMax) { yMax = View1.JY[nI]; }
                    if (View1.JZ[nI] < zMin) { zMin = View1.JZ[nI]; }
                    if (View1.JZ[nI] > zMax) { zMax = View1.JZ[nI]; }

                    nI = View1.JtID.IndexOf(View1.PLJoint2[ii]);
                    if (View1.JX[nI] < xMin) { xMin = View1.JX[nI]; }
                    if (View1.JX[nI] > xMax) { xMax = View1.JX[nI]; }
                    if (View1.JY[nI] < yMin) { yMin = View1.JY[nI]; }
                    if (View1.JY[nI] > yMax) { yMax = View1.JY[nI]; }
                    if (View1.JZ[nI] < zMin) { zMin = View1.JZ[nI]; }
                    if (View1.JZ[nI] > zMax) { zMax = View1.JZ[nI]; }

                    nI = View1.JtID.IndexOf(View1.PLJoint3[ii]);
                    if (View1.JX[nI] < xMin) { xMin = View1.JX[nI]; }
                    if (View1.JX[nI] > xMax) { xMax = View1.JX[nI]; }
                    if (View1.JY[nI] < yMin) { yMin = View1.JY[nI]; }
                    if (View1.JY[nI] > yMax) { yMax = View1.JY[nI]; }
                    if (View1.JZ[nI] < zMin) { zMin = View1.JZ[nI]; }
                    if (View1.JZ[nI] > zMax) { zMax = View1.JZ[nI]; }

                    nI = View1.JtID.IndexOf(View1.PLJoint4[ii]);
                    if (View1.JX[nI] < xMin) { xMin = View1.JX[nI]; }
                    if (View1.JX[nI] > xMax) { xMax = View1.JX[nI]; }
                    if (View1.JY[nI] < yMin) { yMin = View1.JY[nI]; }
                    if (View1.JY[nI] > yMax) { yMax = View1.JY[nI]; }
                    if (View1.JZ[nI] < zMin) { zMin = View1.JZ[nI]; }
                    if (View1.JZ[nI] > zMax) { zMax = View1.JZ[nI]; }
                }
            }
        }


        // The results are copied to the out parameters only here, after every category has been
        // scanned. This single assignment satisfies the rule that out parameters are set before
        // the method returns.
        xMin0 = xMin; xMax0 = xMax; yMin0 = yMin; yMax0 = yMax;zMin0 = zMin;zMax0 = zMax;

        // Setting these locals to null only drops the method's own references; the components on
        // the camera object are not changed.
        DrawObject = null;
        View1 = null;


    }
}
