/*
 * Changes the model's selection in two ways, reading and writing state held on the View component
 * of the object named Main Camera and asking that object's DrawObject component to redraw each
 * changed item by ID. SelectAll marks every visible item of each category as selected and keeps
 * each category's Sel ID list in step with its Select flag array. LineThroughSelect projects the
 * pick segment from View.Pmt1 to View.Pmt2, and each item's edges, into screen space, then flips
 * the selection of each visible item whose projected edge crosses that segment. isLineInterSection
 * is the 2D segment-crossing test behind every hit check. Neither method clears the existing
 * selection first, so both add to or change what is already selected.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ZoomSelect : MonoBehaviour
{

    /// <summary>
    /// Walks each category's parallel arrays by position i. The On flag decides whether the item
    /// takes part, the ID array gives the key stored in the Sel list, and the Select flag at the
    /// same position is set to true. Hidden items, whose On flag is false, are not selected or
    /// redrawn, and any selection they already had is left unchanged. The IndexOf check before each
    /// Add keeps the Sel lists free of duplicate IDs, so a second call leaves every list as it was.
    /// </summary>
    public void SelectAll()
    {
        // Both components come from the object named Main Camera. If GameObject.Find returns null,
        // or a component is absent, the first member access below throws.
        View viewScript = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject drawScript = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        // Holds the current item's ID and is reused by every category loop below.
        int ID;

        if (viewScript.NJoints > 0)
        {
            // Each loop runs up to the stored N count, not the array length, so every parallel
            // array must hold at least N entries.
            for (int i = 0; i < viewScript.NJoints; i++)
            {
                if (viewScript.JOn[i] == true)
                {
                    // Example: with JtID [5, 9] and JOn [true, false], only ID 5 is added to
                    // SelJt, only JSelect[0] becomes true, and DrawJoint is called for 5 alone.
                    ID = viewScript.JtID[i];
                    if (viewScript.SelJt.IndexOf(ID) < 0)
                        viewScript.SelJt.Add(ID);
                    // The flag is indexed by position while SelJt holds IDs, so the two are linked
                    // only through JtID[i]. Every category below follows the same pairing.
                    viewScript.JSelect[i] = true;
                    drawScript.DrawJoint(ID);
                }
            }
        }

        // The four load categories below are selected only when isWF equals 2. For any other value
        // their selections are left as they were.
        if (viewScript.NJLoads > 0 && viewScript.isWF == 2)
        {
            for (int i = 0; i < viewScript.NJLoads; i++)
            {
                if (viewScript.JLOn[i] == true)
                {
                    ID = viewScript.JLID[i];
                    if (viewScript.SelJL.IndexOf(ID) < 0)
                        viewScript.SelJL.Add(ID);
                    viewScript.JLSelect[i] = true;
                    drawScript.DrawJointLoad(ID);
                }
            }
        }

        if (viewScript.NCLoads > 0 && viewScript.isWF == 2)
        {
            for (int i = 0; i < viewScript.NCLoads; i++)
            {
                if (viewScript.CLOn[i] == true)
                {
                    ID = viewScript.CLID[i];
                    if (viewScript.SelCL.IndexOf(ID) < 0)
                        viewScript.SelCL.Add(ID);
                    viewScript.CLSelect[i] = true;
                    drawScript.DrawConLoad(ID);
                }
            }
        }

        if (viewScript.NDLoads > 0 && viewScript.isWF == 2)
        {
            for (int i = 0; i < viewScript.NDLoads; i++)
            {
                if (viewScript.DLOn[i] == true)
                {
                    ID = viewScript.DLID[i];
                    if (viewScript.SelDL.IndexOf(ID) < 0)
                        viewScript.SelDL.Add(ID);
                    viewScript.DLSelect[i] = true;
                    drawScript.DrawDisLoad(ID);
                }
            }
        }

        if (viewScript.NSLoads > 0 && viewScript.isWF == 2)
        {
            for (int i = 0; i < viewScript.NSLoads; i++)
            {
                if (viewScript.SLOn[i] == true)
                {
                    ID = viewScript.SLID[i];
                    if (viewScript.SelSL.IndexOf(ID) < 0)
                        viewScript.SelSL.Add(ID);
                    viewScript.SLSelect[i] = true;
                    drawScript.DrawSurfLoad(ID);
                }
            }
        }

        if (viewScript.NMembers > 0)
        {
            for (int i = 0; i < viewScript.NMembers; i++)
            {
                if (viewScript.MOn[i] == true)
                {
                    ID = viewScript.MemID[i];
                    if (viewScript.SelMem.IndexOf(ID) < 0)
                        viewScript.SelMem.Add(ID);
                    viewScript.MSelect[i] = true;
                    // A selected member is redrawn together with its gridline, and both calls use
                    // the member's ID.
                    drawScript.DrawMember(ID);
                    drawScript.DrawGridline(ID);
                }
            }
        }

        if (viewScript.NBars > 0)
        {
            for (int i = 0; i < viewScript.NBars; i++)
            {
                if (viewScript.BarOn[i] == true)
                {
                    ID = viewScript.BarID[i];
                    if (viewScript.SelBar.IndexOf(ID) < 0)
                        viewScript.SelBar.Add(ID);
                    viewScript.BarSelect[i] = true;
                    drawScript.DrawRebar(ID);
                }
            }
        }

        if (viewScript.NABolts > 0)
        {
            for (int i = 0; i < viewScript.NABolts; i++)
            {
                if (viewScript.ABOn[i] == true)
                {
                    ID = viewScript.ABID[i];
                    if (viewScript.SelAB.IndexOf(ID) < 0)
                        viewScript.SelAB.Add(ID);
                    viewScript.ABSelect[i] = true;
                    drawScript.DrawAnchorBolt(ID);
                }
            }
        }

        if (viewScript.NSBolts > 0)
        {
            for (int i = 0; i < viewScript.NSBolts; i++)
            {
                if (viewScript.SBOn[i] == true)
                {
                    ID = viewScript.SBID[i];
                    if (viewScript.SelSB.IndexOf(ID) < 0)
                        viewScript.SelSB.Add(ID);
                    viewScript.SBSelect[i] = true;
                    drawScript.DrawStructBolt(ID);
                }
            }
        }

        if (viewScript.NWelds > 0)
        {
            for (int i = 0; i < viewScript.NWelds; i++)
            {
                if (viewScript.WeldOn[i] == true)
                {
                    ID = viewScript.WeldID[i];
                    if (viewScript.SelWeld.IndexOf(ID) < 0)
                        viewScript.SelWeld.Add(ID);
                    viewScript.WeldSelect[i] = true;
                    drawScript.DrawWeld(ID);
                }
            }
        }

        if (viewScript.NTies > 0)
        {
            for (int i = 0; i < viewScript.NTies; i++)
            {
                if (viewScript.TieOn[i] == true)
                {
                    ID = viewScript.TieID[i];
                    if (viewScript.SelTie.IndexOf(ID) < 0)
                        viewScript.SelTie.Add(ID);
                    viewScript.TieSelect[i] = true;
                    drawScript.DrawTie(ID);
                }
            }
        }

        if (viewScript.NOcts > 0)
        {
            for (int i = 0; i < viewScript.NOcts; i++)
            {
                if (viewScript.OctOn[i] == true)
                {
                    ID = viewScript.OctID[i];
                    if (viewScript.SelOct.IndexOf(ID) < 0)
                        viewScript.SelOct.Add(ID);
                    viewScript.OctSelect[i] = true;
                    drawScript.DrawOctagon(ID);
                }
            }
        }

        if (viewScript.NPlates > 0)
        {
            for (int i = 0; i < viewScript.NPlates; i++)
            {
                if (viewScript.PLOn[i] == true)
                {
                    ID = viewScript.PLID[i];
                    if (viewScript.SelPL.IndexOf(ID) < 0)
                        viewScript.SelPL.Add(ID);
                    viewScript.PLSelect[i] = true;
                    drawScript.DrawPlate(ID);
                }
            }
        }

        // Misc plates are selected directly here. In LineThroughSelect they change only through
        // the member they belong to.
        if (viewScript.NMiscPlates > 0)
        {
            for (int i = 0; i < viewScript.NMiscPlates; i++)
            {
                if (viewScript.MiscPLOn[i] == true)
                {
                    ID = viewScript.MPID[i];
                    if (viewScript.SelMP.IndexOf(ID) < 0)
                        viewScript.SelMP.Add(ID);
                    viewScript.MiscPLSelect[i] = true;
                    drawScript.DrawMiscPlate(ID);
                }
            }
        }

        if (viewScript.NTexts > 0)
        {
            for (int i = 0; i < viewScript.NTexts; i++)
            {
                if (viewScript.TxtOn[i] == true)
                {
                    ID = viewScript.TextID[i];
                    if (viewScript.SelText.IndexOf(ID) < 0)
                        viewScript.SelText.Add(ID);
                    viewScript.TxtSelect[i] = true;
                    drawScript.DrawText(ID);
                }
            }
        }

        if (viewScript.NDimens > 0)
        {
            for (int i = 0; i < viewScript.NDimens; i++)
            {
                if (viewScript.DimOn[i] == true)
                {
                    ID = viewScript.DimID[i];
                    if (viewScript.SelDim.IndexOf(ID) < 0)
                        viewScript.SelDim.Add(ID);
                    viewScript.DimSelect[i] = true;
                    drawScript.DrawDimen(ID);
                }
            }
        }

        if (viewScript.NLines > 0)
        {
            for (int i = 0; i < viewScript.NLines; i++)
            {
                if (viewScript.LineOn[i] == true)
                {
                    ID = viewScript.LineID[i];
                    if (viewScript.SelLine.IndexOf(ID) < 0)
                        viewScript.SelLine.Add(ID);
                    viewScript.LineSelect[i] = true;
                    drawScript.DrawLine(ID);
                }
            }
        }

        if (viewScript.NWSymbols > 0)
        {
            for (int i = 0; i < viewScript.NWSymbols; i++)
            {
                if (viewScript.WSOn[i] == true)
                {
                    ID = viewScript.WSID[i];
                    if (viewScript.SelWS.IndexOf(ID) < 0)
                        viewScript.SelWS.Add(ID);
                    viewScript.WSSelect[i] = true;
                    drawScript.DrawWSymbol(ID);
                }
            }
        }


        if (viewScript.NKTs > 0)
        {
            for (int i = 0; i < viewScript.NKTs; i++)
            {
                if (viewScript.KTOn[i] == true)
                {
                    ID = viewScript.KTID[i];
                    if (viewScript.SelKT.IndexOf(ID) < 0)
                        viewScript.SelKT.Add(ID);
                    viewScript.KTSelect[i] = true;
                    drawScript.DrawKT(ID);
                }
            }
        }

        if (viewScript.NHoles > 0)
        {
            for (int i = 0; i < viewScript.NHoles; i++)
            {
                if (viewScript.HoleOn[i] == true)
                {
                    ID = viewScript.HoleID[i];
                    if (viewScript.SelHole.IndexOf(ID) < 0)
                        viewScript.SelHole.Add(ID);
                    viewScript.HoleSelect[i] = true;
                    drawScript.DrawHole(ID);
                }
            }
        }

        drawScript = null;
        viewScript = null;

    }


    /// <summary>
    /// Toggles rather than sets. A visible item crossed by the pick segment becomes unselected if
    /// it was selected and selected if it was not, and its ID is removed from or added to the
    /// category's Sel list. The categories tested are holes, weld symbols, bars, anchor bolts,
    /// structural bolts, welds, ties, members, plates, dimensions, lines and KT items. Misc plates
    /// follow their member. Because both ends of the pick segment are read from View, they must be
    /// set before this is called.
    /// </summary>
    public void LineThroughSelect()
    {
        View viewScript = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject drawScript = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        int ID, index;
        Vector2 pt;

        // Projection uses the Camera on this same GameObject, not on the Main Camera object found
        // above. If this object has no Camera, c is null and the first WorldToScreenPoint call
        // throws.
        Camera c = GetComponent<Camera>();
        // WorldToScreenPoint returns pixel x and y plus depth in z. When these Vector3 values are
        // passed to isLineInterSection's Vector2 parameters, z is dropped, so every hit test works
        // in screen x and y only.
        var sp1 = c.WorldToScreenPoint(viewScript.Pmt1);
        var sp2 = c.WorldToScreenPoint(viewScript.Pmt2);

        
        if (viewScript.NHoles > 0)
        {
            for (int i = 0; i < viewScript.NHoles; i++)
            {
                // Holes store each endpoint as a whole Vector3 in HoleP1 and HoleP2, rather than
                // in separate coordinate arrays.
                Vector3 pA1 = viewScript.HoleP1[i];
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = viewScript.HoleP2[i];
                var pA2_2 = c.WorldToScreenPoint(pA2);

                // && evaluates the crossing test first, so hidden items are still projected and
                // tested, but a hidden item is never changed. pt is overwritten by every test.
                if (isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.HoleOn[i] == true)
                {
                    ID = viewScript.HoleID[i];
                    index = viewScript.SelHole.IndexOf(ID);
                    // The Select flag decides which way the toggle goes. The Sel list is checked
                    // only to avoid removing an absent ID or adding one already present, so a flag
                    // and list that disagree end up consistent. Example: HoleSelect[i] is true and
                    // ID 12 sits at position 3 of SelHole, so RemoveAt(3) runs and the flag
                    // becomes false.
                    if (viewScript.HoleSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelHole.RemoveAt(index);
                        viewScript.HoleSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelHole.Add(ID);
                        viewScript.HoleSelect[i] = true;
                    }
                    // The redraw runs for every crossed visible item, whichever way it was
                    // toggled.
                    drawScript.DrawHole(ID);
                }
            }
        }

        if (viewScript.NWSymbols > 0)
        {
            for (int i = 0; i < viewScript.NWSymbols; i++)
            {
                // From here on, points are built from separate X, Y and Z arrays at position i.
                // Members and plates are the exception, since their corners come from joint
                // coordinates.
                Vector3 pA1 = new Vector3(viewScript.WSX1[i], viewScript.WSY1[i], viewScript.WSZ1[i]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.WSX2[i], viewScript.WSY2[i], viewScript.WSZ2[i]);
                var pA2_2 = c.WorldToScreenPoint(pA2);

                if (isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.WSOn[i] == true)
                {
                    ID = viewScript.WSID[i];
                    index = viewScript.SelWS.IndexOf(ID);
                    if (viewScript.WSSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelWS.RemoveAt(index);
                        viewScript.WSSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelWS.Add(ID);
                        viewScript.WSSelect[i] = true;
                    }
                    drawScript.DrawWSymbol(ID);
                }
            }
        }

        if (viewScript.NBars > 0)
        {
            for (int i = 0; i < viewScript.NBars; i++)
            {
                Vector3 pA1 = new Vector3(viewScript.BarX1[i], viewScript.BarY1[i], viewScript.BarZ1[i]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.BarX2[i], viewScript.BarY2[i], viewScript.BarZ2[i]);
                var pA2_2 = c.WorldToScreenPoint(pA2);

                if (isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.BarOn[i] == true)
                {
                    ID = viewScript.BarID[i];
                    index = viewScript.SelBar.IndexOf(ID);
                    if (viewScript.BarSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelBar.RemoveAt(index);
                        viewScript.BarSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelBar.Add(ID);
                        viewScript.BarSelect[i] = true;
                    }
                    drawScript.DrawRebar(ID);
                }
            }
        }

        if (viewScript.NABolts > 0)
        {
            for (int i = 0; i < viewScript.NABolts; i++)
            {
                Vector3 pA1 = new Vector3(viewScript.ABX1[i], viewScript.ABY1[i], viewScript.ABZ1[i]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.ABX2[i], viewScript.ABY2[i], viewScript.ABZ2[i]);
                var pA2_2 = c.WorldToScreenPoint(pA2);

                if (isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.ABOn[i] == true)
                {
                    ID = viewScript.ABID[i];
                    index = viewScript.SelAB.IndexOf(ID);
                    if (viewScript.ABSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelAB.RemoveAt(index);
                        viewScript.ABSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelAB.Add(ID);
                        viewScript.ABSelect[i] = true;
                    }
                    drawScript.DrawAnchorBolt(ID);
                }
            }
        }

        if (viewScript.NSBolts > 0)
        {
            for (int i = 0; i < viewScript.NSBolts; i++)
            {
                Vector3 pA1 = new Vector3(viewScript.SBX1[i], viewScript.SBY1[i], viewScript.SBZ1[i]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.SBX2[i], viewScript.SBY2[i], viewScript.SBZ2[i]);
                var pA2_2 = c.WorldToScreenPoint(pA2);

                if (isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.SBOn[i] == true)
                {
                    ID = viewScript.SBID[i];
                    index = viewScript.SelSB.IndexOf(ID);
                    if (viewScript.SBSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelSB.RemoveAt(index);
                        viewScript.SBSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelSB.Add(ID);
                        viewScript.SBSelect[i] = true;
                    }
                    drawScript.DrawStructBolt(ID);
                }
            }
        }

        if (viewScript.NWelds > 0)
        {
            for (int i = 0; i < viewScript.NWelds; i++)
            {
                Vector3 pA1 = new Vector3(viewScript.WeldX1[i], viewScript.WeldY1[i], viewScript.WeldZ1[i]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.WeldX2[i], viewScript.WeldY2[i], viewScript.WeldZ2[i]);
                var pA2_2 = c.WorldToScreenPoint(pA2);

                if (isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.WeldOn[i] == true)
                {
                    ID = viewScript.WeldID[i];
                    index = viewScript.SelWeld.IndexOf(ID);
                    if (viewScript.WeldSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelWeld.RemoveAt(index);
                        viewScript.WeldSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelWeld.Add(ID);
                        viewScript.WeldSelect[i] = true;
                    }
                    drawScript.DrawWeld(ID);
                }
            }
        }

        if (viewScript.NTies > 0)
        {
            for (int i = 0; i < viewScript.NTies; i++)
            {
                Vector3 pA1 = new Vector3(viewScript.TieX1[i], viewScript.TieY1[i], viewScript.TieZ1[i]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.TieX2[i], viewScript.TieY2[i], viewScript.TieZ2[i]);
                var pA2_2 = c.WorldToScreenPoint(pA2);
                Vector3 pA3 = new Vector3(viewScript.TieX3[i], viewScript.TieY3[i], viewScript.TieZ3[i]);
                var pA3_3 = c.WorldToScreenPoint(pA3);

                // A tie is tested as a two-edge polyline P1-P2-P3. Crossing either edge toggles it
                // only once, because || stops at the first true test and the block runs once per
                // tie.
                if ((isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.TieOn[i] == true) ||
                    (isLineInterSection(pA2_2, pA3_3, sp1, sp2, out pt) == true && viewScript.TieOn[i] == true))
                {
                    ID = viewScript.TieID[i];
                    index = viewScript.SelTie.IndexOf(ID);
                    if (viewScript.TieSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelTie.RemoveAt(index);
                        viewScript.TieSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelTie.Add(ID);
                        viewScript.TieSelect[i] = true;
                    }
                    drawScript.DrawTie(ID);
                }
            }
        }

        if (viewScript.NMembers > 0)
        {
            for (int i = 0; i < viewScript.NMembers; i++)
            {
                // Member endpoints are not stored on the member. Its left and right joint IDs are
                // looked up by position in JtID, and the coordinates are read from JX, JY and JZ
                // at those positions. Every LJoint and RJoint ID must be present in JtID. A
                // missing ID gives -1, and the coordinate read then throws.
                int left = viewScript.JtID.IndexOf(viewScript.LJoint[i]);
                int right = viewScript.JtID.IndexOf(viewScript.RJoint[i]);
                Vector3 pA1 = new Vector3(viewScript.JX[left], viewScript.JY[left], viewScript.JZ[left]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.JX[right], viewScript.JY[right], viewScript.JZ[right]);
                var pA2_2 = c.WorldToScreenPoint(pA2);

                if (isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.MOn[i] == true)
                {
                    ID = viewScript.MemID[i];
                    index = viewScript.SelMem.IndexOf(ID);
                    if (viewScript.MSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelMem.RemoveAt(index);
                        viewScript.MSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelMem.Add(ID);
                        viewScript.MSelect[i] = true;
                    }
                    drawScript.DrawMember(ID);
                    drawScript.DrawGridline(ID);

                    // After a member toggles, each visible misc plate whose MiscMember equals the
                    // member's ID flips from its own current state instead of copying the member's
                    // new state. A plate that was already selected while its member was not
                    // therefore becomes unselected when the member becomes selected.
                    for (int j = 0; j < viewScript.NMiscPlates; j++)
                    {
                        if (viewScript.MiscMember[j] == ID && viewScript.MiscPLOn[j] == true)
                        {
                            int miscID = viewScript.MPID[j];
                            index = viewScript.SelMP.IndexOf(miscID);
                            if (viewScript.MiscPLSelect[j] == true)
                            {
                                if (index >= 0) viewScript.SelMP.RemoveAt(index);
                                viewScript.MiscPLSelect[j] = false;
                            }
                            else
                            {
                                if (index < 0) viewScript.SelMP.Add(miscID);
                                viewScript.MiscPLSelect[j] = true;
                            }
                            drawScript.DrawMiscPlate(miscID);
                        }
                    }

                }
            }
        }

        if (viewScript.NPlates > 0)
        {
            for (int i = 0; i < viewScript.NPlates; i++)
            {
                // A plate's outline is the closed quadrilateral through its four joints in the
                // order 1-2-3-4-1. All four joint IDs must be in JtID, for the same reason as
                // member ends.
                int pt1 = viewScript.JtID.IndexOf(viewScript.PLJoint1[i]);
                int pt2 = viewScript.JtID.IndexOf(viewScript.PLJoint2[i]);
                int pt3 = viewScript.JtID.IndexOf(viewScript.PLJoint3[i]);
                int pt4 = viewScript.JtID.IndexOf(viewScript.PLJoint4[i]);

                Vector3 pA1 = new Vector3(viewScript.JX[pt1], viewScript.JY[pt1], viewScript.JZ[pt1]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.JX[pt2], viewScript.JY[pt2], viewScript.JZ[pt2]);
                var pA2_2 = c.WorldToScreenPoint(pA2);
                Vector3 pA3 = new Vector3(viewScript.JX[pt3], viewScript.JY[pt3], viewScript.JZ[pt3]);
                var pA3_3 = c.WorldToScreenPoint(pA3);
                Vector3 pA4 = new Vector3(viewScript.JX[pt4], viewScript.JY[pt4], viewScript.JZ[pt4]);
                var pA4_4 = c.WorldToScreenPoint(pA4);

                // The last test closes the outline with edge 4-1. A pick segment that lies
                // entirely inside the projected plate without crossing any edge does not toggle
                // it.
                if ((isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.PLOn[i] == true) ||
                    (isLineInterSection(pA2_2, pA3_3, sp1, sp2, out pt) == true && viewScript.PLOn[i] == true) ||
                    (isLineInterSection(pA3_3, pA4_4, sp1, sp2, out pt) == true && viewScript.PLOn[i] == true) ||
                    (isLineInterSection(pA4_4, pA1_1, sp1, sp2, out pt) == true && viewScript.PLOn[i] == true))
                {
                    ID = viewScript.PLID[i];
                    index = viewScript.SelPL.IndexOf(ID);
                    if (viewScript.PLSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelPL.RemoveAt(index);
                        viewScript.PLSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelPL.Add(ID);
                        viewScript.PLSelect[i] = true;
                    }
                    drawScript.DrawPlate(ID);
                }
            }
        }

        if (viewScript.NDimens > 0)
        {
            for (int i = 0; i < viewScript.NDimens; i++)
            {
                Vector3 pA1 = new Vector3(viewScript.DimX1[i], viewScript.DimY1[i], viewScript.DimZ1[i]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.DimX2[i], viewScript.DimY2[i], viewScript.DimZ2[i]);
                var pA2_2 = c.WorldToScreenPoint(pA2);

                if (isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.DimOn[i] == true)
                {
                    ID = viewScript.DimID[i];
                    index = viewScript.SelDim.IndexOf(ID);
                    if (viewScript.DimSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelDim.RemoveAt(index);
                        viewScript.DimSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelDim.Add(ID);
                        viewScript.DimSelect[i] = true;
                    }
                    drawScript.DrawDimen(ID);
                }
            }
        }

        if (viewScript.NLines > 0)
        {
            for (int i = 0; i < viewScript.NLines; i++)
            {
                Vector3 pA1 = new Vector3(viewScript.LineX1[i], viewScript.LineY1[i], viewScript.LineZ1[i]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.LineX2[i], viewScript.LineY2[i], viewScript.LineZ2[i]);
                var pA2_2 = c.WorldToScreenPoint(pA2);

                if (isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.LineOn[i] == true)
                {
                    ID = viewScript.LineID[i];
                    index = viewScript.SelLine.IndexOf(ID);
                    if (viewScript.LineSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelLine.RemoveAt(index);
                        viewScript.LineSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelLine.Add(ID);
                        viewScript.LineSelect[i] = true;
                    }
                    drawScript.DrawLine(ID);
                }
            }
        }

        if (viewScript.NKTs > 0)
        {
            for (int i = 0; i < viewScript.NKTs; i++)
            {
                Vector3 pA1 = new Vector3(viewScript.KTX1[i], viewScript.KTY1[i], viewScript.KTZ1[i]);
                var pA1_1 = c.WorldToScreenPoint(pA1);
                Vector3 pA2 = new Vector3(viewScript.KTX2[i], viewScript.KTY2[i], viewScript.KTZ2[i]);
                var pA2_2 = c.WorldToScreenPoint(pA2);

                if (isLineInterSection(pA1_1, pA2_2, sp1, sp2, out pt) == true && viewScript.KTOn[i] == true)
                {
                    ID = viewScript.KTID[i];
                    index = viewScript.SelKT.IndexOf(ID);
                    if (viewScript.KTSelect[i] == true)
                    {
                        if (index >= 0) viewScript.SelKT.RemoveAt(index);
                        viewScript.KTSelect[i] = false;
                    }
                    else
                    {
                        if (index < 0) viewScript.SelKT.Add(ID);
                        viewScript.KTSelect[i] = true;
                    }
                    drawScript.DrawKT(ID);
                }
            }
        }

        c = null;
        drawScript = null;
        viewScript = null;

    }


    /// <summary>
    /// Parametric test for two closed segments. A point on the first is pt11 + t1*(pt12 - pt11) and
    /// a point on the second is pt21 + t2*(pt22 - pt21), and the segments cross when both t1 and t2
    /// lie in [0, 1]. pt0 receives the crossing point on true and (0, 0) on false.
    /// </summary>
    public bool isLineInterSection(Vector2 pt11, Vector2 pt12, Vector2 pt21, Vector2 pt22, out Vector2 pt0)
    {
        // pt0 is assigned first because an out parameter must be set on every return path,
        // including the early false returns.
        pt0.x = 0;
        pt0.y = 0f;
        float d = 0;

        float dx1 = pt12.x - pt11.x;
        float dy1 = pt12.y - pt11.y;

        float dx2 = pt22.x - pt21.x;
        float dy2 = pt22.y - pt21.y;

        // d is the 2D cross product of the two direction vectors. It is zero when the segments are
        // parallel or when either one has zero length.
        d = dy1 * dx2 - dx1 * dy2;

        // Returns false for near-parallel pairs, collinear overlapping pairs, and degenerate
        // segments whose projected ends coincide, such as an item seen end-on. The threshold comes
        // from View.zero0.
        if (Mathf.Abs(d) < View.zero0)
            return false;

        // Example: first segment (0,0)-(2,2) and second (0,2)-(2,0) give dx1=2, dy1=2, dx2=2,
        // dy2=-2 and d=8, so t1=((0-0)*(-2)+(2-0)*2)/8=0.5. t1 is checked before t2 is computed,
        // so a miss on the first segment skips the second division.
        float t1 = ((pt11.x - pt21.x) * dy2 + (pt21.y - pt11.y) * dx2) / d;
        if (t1 < 0 || t1 > 1)
            return false;

        // In the same example, t2=((0-0)*2+(0-2)*2)/-8=0.5. The bounds are inclusive, so segments
        // that only touch at an endpoint also return true.
        float t2 = ((pt21.x - pt11.x) * dy1 + (pt11.y - pt21.y) * dx1) / -d;
        if (t2 < 0 || t2 > 1)
            return false;

        // With t1=0.5 the crossing point is (0+2*0.5, 0+2*0.5) = (1, 1).
        pt0.x = pt11.x + dx1 * t1;
        pt0.y = pt11.y + dy1 * t1;

        return true; // 선분 교차 시.
    }



}
