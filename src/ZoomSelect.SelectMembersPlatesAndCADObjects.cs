/*
 * Turns a mouse click into a selection change or a step of a modeling tool by casting a ray from
 * the cursor through the main camera and reading the numeric id embedded in the name of the object
 * it hits. Each method looks up that id in a parallel list on the View component to find its
 * index, checks the visibility flag at that index, and if visible flips the selection flag while
 * keeping the matching selected-id list in step, then asks DrawObject to redraw the item.
 * SelectMember also dispatches on View.opMode, collecting member ids across successive clicks in
 * View.iMember1, iMember2 and iMember3 until a tool has enough picks, then calls that tool and
 * clears the picks. View.message0 is rewritten after each pick to prompt for the next one.
 */
using UnityEngine;

public partial class ZoomSelect : MonoBehaviour
{
    /// <summary>
    /// Handles one click for members: a hit object with no parent is treated as a gridline only if
    /// its name contains "PLINE-", otherwise the parent's name must contain "M-". The id found
    /// indexes MemID, MOn, MSelect and SelMem, and the current opMode decides whether the click
    /// toggles selection or feeds a multi-pick tool.
    /// </summary>
    public void SelectMember()
    {
        // All three helpers are fetched from the object named "Main Camera" on every call, so that
        // object must carry View, DrawObject and ModifyObject components.
        var view = GameObject.Find("Main Camera").GetComponent<View>();
        var drawobject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        var modifyobject = GameObject.Find("Main Camera").GetComponent<ModifyObject>();

        // Check if mouse clicked on anything:
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Only the first collider along the ray counts; a click that hits nothing falls through to
        // the end and changes nothing.
        if (Physics.Raycast(ray, out RaycastHit hit))
        {
            GameObject go = hit.collider.gameObject;
            if (!go)
            {
                view = null;
                drawobject = null;
                modifyobject = null;

                // The being clicked object must be something else...
                go = null;
                return;
            }
            // im holds the parsed member id that every later branch reads; it stays 0 until a name
            // parses.
            GameObject pgo;
            int im = 0;

            // Check the parent member:
            if (go.transform.parent != null)
            {
                pgo = go.transform.parent.gameObject;
            }
            else
            {
                pgo = null;
            }
            // Objects without a parent take the gridline path below and always return from inside
            // it, so the member path is reached only through a parent object.
            if (!pgo)
            {
                // Not a member...
                if (go.name.ToString().Contains("PLINE-"))
                {
                    // Allow 'On' and 'SELECT' these lines:
                    if (!int.TryParse(go.name.ToString().Split('-')[1], out im))
                    {
                        return;
                    }
                    // The parsed id is converted to a position in MemID; that position then
                    // indexes MOn and MSelect, so these lists are expected to be parallel, with
                    // entry i describing the member whose id is MemID[i].
                    int i = view.MemID.IndexOf(im);
                    // Selection toggling happens only in mode 0 and only for members whose on flag
                    // is set.
                    if (view.MOn[i] && view.opMode == 0)
                    {
                        // k is the id's position in SelMem, or -1 when absent; the checks below
                        // keep SelMem holding an id exactly when MSelect is true, so a repeated
                        // click neither adds a duplicate nor removes a missing entry.
                        int k = view.SelMem.IndexOf(im);
                        if (view.MSelect[i])
                        {
                            if (k >= 0)
                            {
                                view.SelMem.RemoveAt(k);
                            }
                        }
                        else
                        {
                            if (k < 0)
                            {
                                view.SelMem.Add(im);
                            }
                        }
                        // The flag is flipped after the list update because the branch above reads
                        // its old value to decide between removing and adding.
                        view.MSelect[i] = !view.MSelect[i];


                        // Redrawing is skipped for ids of 0 or below; both the gridline and the
                        // member are redrawn so the new selection state shows on each.
                        if (im > 0)
                        {
                            drawobject.DrawGridline(im);
                            drawobject.DrawMember(im);
                        }
                    }
                    // Point-load mode needs the member to be on, isWF equal to 2, no pick already
                    // pending, and i + 1 > NLockMembers, which rejects the first NLockMembers
                    // entries of MemID; with NLockMembers = 3, indices 0 to 2 are skipped and
                    // index 3 is accepted.
                    if (view.opMode == 13 && view.MOn[i] && view.isWF == 2 && i + 1 > view.NLockMembers && view.iMember1 == 0) // Add point load to members:
                    {
                        // iMember1 is used only for the length of this block: it is set, tested,
                        // and reset to 0 two statements later, so no pick carries over to the next
                        // click.
                        view.iMember1 = im;       // Remember the ID of the ptmember.
                        if (view.iMember1 > 0 && view.listCLWays.value == 0)
                        {
                            // The load is added only when the point-load option list is on its
                            // first entry (value 0); any other entry leaves the member unchanged
                            // and just resets the prompt.
                            GameObject.Find("Main Camera").GetComponent<AddTools>().AddConLoad(im, 1);

                        }

                        view.iMember1 = 0;
                        view.message0.text = "[Add Point Load] Pick the member: ";
                    }
                    // Distributed-load mode mirrors the point-load block, using listDLWays instead
                    // of listCLWays and calling AddDisLoad.
                    if (view.opMode == 14 && view.MOn[i] && view.isWF == 2 && i + 1 > view.NLockMembers && view.iMember1 == 0) // Add distributed load to members:
                    {
                        view.iMember1 = im;       // Remember the ID of the ptmember.
                        if (view.iMember1 > 0 && view.listDLWays.value == 0)
                        {
                            GameObject.Find("Main Camera").GetComponent<AddTools>().AddDisLoad(im, 1);

                        }
                        view.iMember1 = 0;
                        view.message0.text = "[Add Distributed Load] Pick the member: ";
                    }
                }
                go = null;
                view = null;
                drawobject = null;
                modifyobject = null;
                return;
            }
            else if (pgo.name.ToString().Contains("M-"))
            {
                // Members:
                string[] cchop = pgo.name.ToString().Split('-');
                // The member name is split on '-'; the first segment names the object kind and the
                // second carries the id, so a name with no '-' would have no second segment.
                string objtype = cchop[0];
                string imem = cchop[1];
                // When the kind segment contains "ENV", the id segment may carry a '_' suffix that
                // is dropped: an id segment of "12_1" becomes "12".
                if (objtype.Contains("ENV"))
                {
                    // Check if it's an envelope member
                    imem = imem.Split('_')[0];
                }
                // A name whose id segment is not an integer ends the click without touching any
                // selection or pick state.
                if (!int.TryParse(imem, out im))
                {
                    return;
                }
                // From here on i indexes MOn and MSelect for every mode block, so each block tests
                // MOn[i] before acting.
                int i = view.MemID.IndexOf(im);
                // Mode 0 toggles selection exactly like the gridline branch, keeping SelMem and
                // MSelect in step, but redraws the member before its gridline.
                if (view.MOn[i] && view.opMode == 0)
                {
                    int k = view.SelMem.IndexOf(im);
                    if (view.MSelect[i])
                    {
                        if (k >= 0)
                        {
                            view.SelMem.RemoveAt(k);
                        }
                    }
                    else
                    {
                        if (k < 0)
                        {
                            view.SelMem.Add(im);
                        }
                    }
                    // Flipped after SelMem is updated, since the update above reads the old flag.
                    view.MSelect[i] = !view.MSelect[i];


                    if (im > 0)
                    {
                        drawobject.DrawMember(im);
                        drawobject.DrawGridline(im);
                    }

                }

                // The mode blocks are separate ifs but each compares opMode with a different
                // constant, so at most one runs per click. Bracing work-point mode is a two-click
                // tool: the first click stores the supporting member, the second supplies the
                // bracing.
                if (view.opMode == 17 && view.MOn[i] && i + 1 > view.NLockMembers) // Move working point of bracing:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Move Working Point of Bracing] pick the member supporting the bracing: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);

                        // The tool runs only when both picks are set and differ; picking the same
                        // member twice just clears the picks. im equals iMember2 at this point.
                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            modifyobject.MoveWP(view.iMember1, im);
                        }

                        // Picks are cleared whether or not the tool ran, so the next click starts
                        // the sequence again from the first pick.
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Move Working Point of Bracing] pick the bracing: ";

                    }
                }
                // Slope splice uses the same two-click pattern and passes both members to
                // ModifyObject.CutSlope.
                if (view.opMode == 18 && view.MOn[i] && i + 1 > view.NLockMembers) // Slope splice 2 members:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Slope Splice Members] pick the second member: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            modifyobject.CutSlope(view.iMember1, im);
                        }

                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Slope Splice Members] pick the first member: ";

                    }
                }

                // Cope and skew is a two-click tool whose second click also reads a gap value from
                // the inCopeGap text field.
                if (view.opMode == 19 && view.MOn[i] && i + 1 > view.NLockMembers) // cope 2 members:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Cope & Skew] pick the supporting member: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);

                        // An empty or non-numeric gap field gives a gap of 0 rather than stopping
                        // the tool.
                        var copesk = 0f;
                        if (!float.TryParse(view.inCopeGap.text.ToString(), out copesk))
                        {
                            copesk = 0f;
                        }
                        // When isUnit is false the typed gap is scaled by 25.4 before use, so 0.5
                        // becomes 12.7.
                        if (!view.isUnit)
                        {
                            copesk *= 25.4f;
                        }

                        // CopeSkew receives the supporting member, the supported member, a fixed 0
                        // as third argument and the scaled gap.
                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            modifyobject.CopeSkew(view.iMember1, im, 0, copesk);
                        }

                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Cope & Skew] pick the supported member: ";

                    }
                }

                // Bolted moment connection: first click takes the column, second takes the beam,
                // and the BoltMC component on the camera object builds the connection.
                if (view.opMode == 22 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Bolted Moment Connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Bolted Moment Connection] pick the W column: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);
                        // The tool component is fetched only when a second pick arrives, so the
                        // camera object needs BoltMC only for this mode.
                        var tMC = GameObject.Find("Main Camera").GetComponent<BoltMC>();

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            tMC.AddBoltedMC(view.iMember1, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add Bolted Moment Connection] pick the W beam: ";
                    }
                }

                // Welded moment connection follows the bolted version, calling WeldMC.AddWeldedMC
                // with column then beam.
                if (view.opMode == 23 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Welded Moment Connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Welded Moment Connection] pick the W column: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);
                        var tMC = GameObject.Find("Main Camera").GetComponent<WeldMC>();

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            tMC.AddWeldedMC(view.iMember1, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add Welded Moment Connection] pick the W beam: ";
                    }
                }

                // End plate shear connection: supporting girder or column first, beam second,
                // handed to EndPL.AddEndPL in that order.
                if (view.opMode == 24 && view.MOn[i] && i + 1 > view.NLockMembers) // Add End Plate Shear connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add End Plate Shear Connection] pick girder(column): ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);
                        var tMC = GameObject.Find("Main Camera").GetComponent<EndPL>();

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            tMC.AddEndPL(view.iMember1, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add End Plate Shear Connection] pick beam: ";
                    }
                }

                // Shear tab connection uses the same two-click order and ShearTab.AddSTab.
                if (view.opMode == 25 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Shear Tab Connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Shear Tab Connection] pick girder(column): ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);
                        var tMC = GameObject.Find("Main Camera").GetComponent<ShearTab>();

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            tMC.AddSTab(view.iMember1, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add Shear Tab Connection] pick beam: ";
                    }
                }

                // In this mode a click only records the first pick, and only while no pick is
                // pending; it highlights the member and shows a prompt, and nothing else in this
                // method acts on the stored pick.
                if (view.opMode == 26 && view.MOn[i] && i + 1 > view.NLockMembers && view.iMember1 == 0) // Add Stiffenered Shear Tab Connection:
                {
                    view.iMember1 = im;       // the stiffener
                    drawobject.DrawGridline(im);
                    view.message0.text = "[Add Stiffenered Shear Tab Connection] pick the stiffener: ";
                }

                // Clip angle connection: girder or column first, beam second, passed to
                // ClipAngle.AddClipAngle.
                if (view.opMode == 27 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Clip Angle Connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Clip Angle Connection] pick girder(column): ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);
                        var tMC = GameObject.Find("Main Camera").GetComponent<ClipAngle>();

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            tMC.AddClipAngle(view.iMember1, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add Clip Angle Connection] pick beam: ";
                    }
                }

                // Cover plate splice joins two members picked in turn through
                // CPSplice.AddCPSplice.
                if (view.opMode == 28 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Cover Plate Splice :
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Cover Plate Splice] pick another member: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);
                        var tMC = GameObject.Find("Main Camera").GetComponent<CPSplice>();

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            tMC.AddCPSplice(view.iMember1, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add Cover Plate Splice] pick one member: ";
                    }
                }

                // End plate splice joins two members picked in turn through EPSplice.AddEPSplice.
                if (view.opMode == 29 && view.MOn[i] && i + 1 > view.NLockMembers) // Add End Plate Splice :
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add End Plate Splice] pick another member: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);
                        var tMC = GameObject.Find("Main Camera").GetComponent<EPSplice>();

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            tMC.AddEPSplice(view.iMember1, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add End Plate Splice] pick one member: ";
                    }
                }

                // Base or cap plate needs a single click: the member gets a plate at once, and
                // iMember1 is set and cleared within this block.
                if (view.opMode == 30 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Base/Cap Plate:
                {
                    view.iMember1 = im;       // the member to be attached with a plate
                    GameObject.Find("Main Camera").GetComponent<BasePL>().AddBasePL(im);

                    view.iMember1 = 0;
                    view.message0.text = "[Add Base/Cap Plate] pick the member: ";
                }

                // Wrap plate is a three-click tool: iMember1 and iMember2 fill on the first two
                // clicks and the third click supplies the last member without being stored.
                if (view.opMode == 31 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Wrap Plate:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // One of the beams
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Wrap Plate] pick one beam: ";
                    }
                    else if (view.iMember2 == 0)
                    {
                        view.iMember2 = im;       // The second beam
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Wrap Plate] pick another beam: ";
                    }
                    else
                    {
                        var tMC = GameObject.Find("Main Camera").GetComponent<WrapPL>();

                        // All three members must be set and pairwise different; a repeat anywhere
                        // cancels the tool, but the picks are still cleared.
                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2 && view.iMember2 != im && view.iMember1 != im)
                        {
                            tMC.AddWrap(view.iMember1, view.iMember2, im); // For 3 beams
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add Wrap Plate] pick bracing: ";
                    }
                }

                // Connections for single-angle vertical bracing: 

                if (view.opMode == 32 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Vertical Bracing (1) connection:
                {
                    // Single-angle vertical bracing connection: supporting member first, bracing
                    // second, passed to VBracing1.AddVB1.
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Bracing Connection] pick the member: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);
                        var tMC = GameObject.Find("Main Camera").GetComponent<VBracing1>();

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            tMC.AddVB1(view.iMember1, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add Bracing Connection] pick the bracing: ";
                    }
                }

                // Chevron connection takes three clicks in the order secondary bracing, supporting
                // member, then the remaining bracing.
                if (view.opMode == 33 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Chevron Connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // The secondary bracing
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Chevron Connection] pick the secondary bracing: ";
                    }
                    else if (view.iMember2 == 0)
                    {
                        view.iMember2 = im;       // The supporting member
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Chevron Connection] pick the supporting member: ";
                    }
                    else
                    {
                        var tMC = GameObject.Find("Main Camera").GetComponent<Chevron>();

                        // As with the wrap plate, the three ids must be pairwise different for
                        // AddChevron to run.
                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2 && view.iMember2 != im && view.iMember1 != im)
                        {
                            tMC.AddChevron(view.iMember1, view.iMember2, im); // For 3 members
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add Chevron Connection] pick the first bracing: ";
                    }
                }

                // Hole alignment acts on each click by itself, with no stored picks; the member id
                // and a fixed 1 go to SteelTools.AlignHoles.
                if (view.opMode == 34 && view.MOn[i] && i + 1 > view.NLockMembers) // Align holes:
                {
                    drawobject.DrawGridline(im);

                    GameObject.Find("Main Camera").GetComponent<SteelTools>().AlignHoles(im, 1);

                    view.message0.text = "[Add Hole] select the Member / Misc. Plate";
                }

                // Spacer mode is also one click per member, passing the id to
                // SteelTools.AddSpacer.
                if (view.opMode == 35 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Spacer:
                {
                    drawobject.DrawGridline(im);

                    GameObject.Find("Main Camera").GetComponent<SteelTools>().AddSpacer(im);
                    view.message0.text = "[Add Spacer] select the double angle member";
                }

                // Diagonal bracing connection takes the column, then the beam or plate, then the
                // bracing on the third click.
                if (view.opMode == 36 && view.MOn[i] && i + 1 > view.NLockMembers) // Add Diagonal Bracing Connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // the column
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Diagonal Bracing Connection] pick the column: ";
                    }
                    else if (view.iMember2 == 0)
                    {
                        view.iMember2 = im;       // the beam
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add Diagonal Bracing Connection] pick the beam/plate: ";
                    }
                    else
                    {
                        var tMC = GameObject.Find("Main Camera").GetComponent<Diagonal>();

                        // The third click runs AddDiagonal only when column, beam and bracing are
                        // all different ids.
                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2 && view.iMember2 != im && view.iMember1 != im)
                        {
                            tMC.AddDiagonal(view.iMember1, view.iMember2, im); // For 3 members
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add Diagonal Bracing Connection] pick bracing: ";
                    }
                }

                // Extend is a two-click tool: the supporting member first, then the member to
                // extend, handed to ModifyObject.Extend.
                if (view.opMode == 37 && view.MOn[i] && i + 1 > view.NLockMembers) // Beam/Column Extension
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Extend] pick the supporting member: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            modifyobject.Extend(view.iMember1, im);
                        }

                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Extend] pick the supported member: ";

                    }
                }

                // HSS moment connection: HSS column first, beam second, passed to HSSMC.AddHMC.
                if (view.opMode == 38 && view.MOn[i] && i + 1 > view.NLockMembers)  // Add HSS Moment Connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add HSS Moment Connection] pick HSS column: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);
                        var tMC = GameObject.Find("Main Camera").GetComponent<HSSMC>();

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            tMC.AddHMC(view.iMember1, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add HSS Moment Connection] pick beam (HSS or W): ";
                    }
                }

                // HSS T and Y connection: chord member first, bracing second, passed to
                // HSSTY.AddHTY.
                if (view.opMode == 39 && view.MOn[i] && i + 1 > view.NLockMembers) // Add HSS T&Y Connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // supporting member

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add HSS T&Y Connection] pick the chord member: ";
                    }
                    else
                    {
                        view.iMember2 = im;
                        drawobject.DrawGridline(im);
                        var tMC = GameObject.Find("Main Camera").GetComponent<HSSTY>();

                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2)
                        {
                            tMC.AddHTY(view.iMember1, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        view.message0.text = "[Add HSS T&Y Connection] pick the bracing: ";
                    }
                }

                // HSS K and N connection takes three clicks; the prompts ask for the second
                // bracing and then the chord after the first pick.
                if (view.opMode == 40 && view.MOn[i] && i + 1 > view.NLockMembers) // Add HSS K & N Connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // the closed bracing

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add HSS K & N Connection] pick the 2nd bracing: ";
                    }
                    else if (view.iMember2 == 0)
                    {
                        view.iMember2 = im;       // the chord member
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add HSS K & N Connection] pick the chord member: ";
                    }
                    else
                    {
                        var tMC = GameObject.Find("Main Camera").GetComponent<HSSKN>();

                        // AddHKN runs only when all three ids are pairwise different; otherwise
                        // the picks are simply cleared.
                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2 && view.iMember2 != im && view.iMember1 != im)
                        {
                            tMC.AddHKN(view.iMember1, view.iMember2, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;

                        view.message0.text = "[Add HSS K & N Connection] pick the 1st bracing: ";
                    }
                }

                // HSS KT connection takes four clicks, filling iMember1, iMember2 and iMember3 in
                // order and using the fourth click as the last member.
                if (view.opMode == 41 && view.MOn[i] && i + 1 > view.NLockMembers) // Add HSS KT Connection:
                {
                    if (view.iMember1 == 0)
                    {
                        view.iMember1 = im;       // one closed bracing

                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add HSS KT Connection] pick the middle bracing: ";
                    }
                    else if (view.iMember2 == 0)
                    {
                        view.iMember2 = im;       // the other one
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add HSS KT Connection] pick the right bracing: ";
                    }
                    else if (view.iMember3 == 0)
                    {
                        // iMember3 is used only by this mode, so it is cleared only here.
                        view.iMember3 = im;       // chord member
                        drawobject.DrawGridline(im);
                        view.message0.text = "[Add HSS KT Connection] pick the chord member: ";
                    }
                    else
                    {
                        var tMC = GameObject.Find("Main Camera").GetComponent<HSSKT>();

                        // The check before AddHKT compares iMember1, iMember2 and the current
                        // pick; iMember3 is passed through as stored.
                        if (view.iMember1 > 0 && view.iMember2 > 0 && view.iMember1 != view.iMember2 && view.iMember2 != im && view.iMember1 != im)
                        {
                            tMC.AddHKT(view.iMember1, view.iMember2, view.iMember3, im);
                        }
                        tMC = null;
                        view.iMember1 = 0;
                        view.iMember2 = 0;
                        // All three stored picks are cleared so the next KT sequence starts from
                        // its first prompt.
                        view.iMember3 = 0;

                        view.message0.text = "[Add HSS KT Connection] pick the left bracing: ";
                    }
                }

                go = null;
                pgo = null;
                return;
            }
        }
        drawobject = null;
        view = null;
        modifyobject = null;
    }

    /******************* Select Plates ********************/
    public void SelectPlate()
    {
        // Only View is fetched up front; DrawObject is fetched later only when a plate is actually
        // toggled.
        var view = GameObject.Find("Main Camera").GetComponent<View>();

        // Check if mouse clicked on anything:
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out RaycastHit hit))
        {
            GameObject go = hit.collider.gameObject;
            int ip = 0;
            if (!go)
            {
                // The being clicked object must be something else...
                go = null;
                return;
            }
            string goname = go.name.ToString();
            // Plate names must contain "PT-" and no '_', so any name with a '_' in it is ignored
            // here.
            if (goname.Contains("PT-") && !goname.Contains("_"))
            {
                // The id is the text between the first and second '-': "PT-8" gives 8.
                if (!int.TryParse(goname.Split('-')[1], out ip))
                {
                    return;
                }
                // PLID, PLOn and PLSelect are treated as parallel lists indexed by i, like the
                // member lists.
                int i = view.PLID.IndexOf(ip);
                if (view.PLOn[i])
                {
                    // Surface-load mode needs isWF equal to 2 and i + 1 > NLockPlates, which skips
                    // the first NLockPlates plates. If any part of this test fails, including a
                    // locked plate in mode 15, the else branch toggles selection instead.
                    if (view.opMode == 15 && view.isWF == 2 && i + 1 > view.NLockPlates)  // Add surface load on plates:
                    {
                        if (view.iJoint1 == 0)
                        {
                            view.iJoint1 = ip;       // Remember the ID of the ptmember.
                            // The load is added only when the surface-load option list is on its
                            // first entry; iJoint1 is set and cleared within this block.
                            if (view.iJoint1 > 0 && view.listSLWays.value == 0)
                            {
                                GameObject.Find("Main Camera").GetComponent<AddTools>().AddSurfLoad(ip, 1);

                            }

                            view.iJoint1 = 0;
                            view.message0.text = "[Add Surface Load] Pick the plate: ";
                        }
                    }
                    else
                    {
                        // k is the plate's position in SelPL or -1; the branches keep SelPL
                        // holding an id exactly when PLSelect is true.
                        int k = view.SelPL.IndexOf(ip);
                        if (view.PLSelect[i])
                        {
                            if (k >= 0)
                            {
                                view.SelPL.RemoveAt(k);
                            }
                        }
                        else
                        {
                            if (k < 0)
                            {
                                view.SelPL.Add(ip);
                            }
                        }
                        // The flag flips after the list update, which depends on its old value.
                        view.PLSelect[i] = !view.PLSelect[i];
                        var drawobject = GameObject.Find("Main Camera").GetComponent<DrawObject>();

                        // Only ids above 0 are redrawn.
                        if (ip > 0)
                        {
                            drawobject.DrawPlate(ip);
                        }
                        drawobject = null;
                    }
                }
            }

            go = null;
        }
        view = null;
    }
    /******************* Select Plates ********************/

    /******************* Select Shear KeyWays ********************/
    public void SelectKT()
    {
        // Shear keyway selection follows the plate pattern without any mode handling.
        var view = GameObject.Find("Main Camera").GetComponent<View>();

        // Check if mouse clicked on anything:
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out RaycastHit hit))
        {
            GameObject go = hit.collider.gameObject;
            int ip = 0;
            if (!go)
            {
                // The being clicked object must be something else...
                go = null;
                return;
            }
            string goname = go.name.ToString();
            // Names must contain "KT-" and no '_'; the id is read from the segment after the first
            // '-'.
            if (goname.Contains("KT-") && !goname.Contains("_"))
            {
                if (!int.TryParse(goname.Split('-')[1], out ip))
                {
                    return;
                }
                // KTID, KTOn and KTSelect are parallel lists; hidden keyways (KTOn false) ignore
                // the click.
                int i = view.KTID.IndexOf(ip);
                if (view.KTOn[i])
                {
                    int k = view.SelKT.IndexOf(ip);
                    if (view.KTSelect[i])
                    {
                        if (k >= 0)
                        {
                            view.SelKT.RemoveAt(k);
                        }
                    }
                    else
                    {
                        if (k < 0)
                        {
                            view.SelKT.Add(ip);
                        }
                    }
                    // SelKT and KTSelect stay in step: the id is in SelKT exactly when the flag is
                    // true after this flip.
                    view.KTSelect[i] = !view.KTSelect[i];
                    var drawobject = GameObject.Find("Main Camera").GetComponent<DrawObject>();

                    if (ip > 0)
                    {
                        drawobject.DrawKT(ip);
                    }
                    drawobject = null;
                }
            }
            go = null;
        }
        view = null;
    }
    /******************* Select Shear KeyWays ********************/

    /******************* Select Dimension Lines ********************/
    public void SelectDimen()
    {
        // Dimension selection accepts names containing "DIM-" with or without a '_' suffix on the
        // id.
        var view = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Check if mouse clicked on anything:
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out RaycastHit hit))
        {
            GameObject go = hit.collider.gameObject;
            int ip = 0;
            if (!go)
            {
                // The being clicked object must be something else...
                go = null;
                return;
            }
            string goname = go.name.ToString();
            if (goname.Contains("DIM-"))
            {
                // name is the segment after the first '-'; for "DIM-5_2" it is "5_2".
                string name = goname.Split('-')[1];
                // A suffixed segment is cut at '_', so "5_2" yields id 5 and every part named with
                // the same leading number selects the same dimension.
                if (name.Contains("_"))
                {
                    if (!int.TryParse(name.Split('_')[0], out ip))
                    {
                        return;
                    }
                }
                else
                {
                    // Without a '_', the same segment is parsed directly: "DIM-5" gives 5.
                    if (!int.TryParse(goname.Split('-')[1], out ip))
                    {
                        return;
                    }
                }
                // DimID, DimOn and DimSelect are parallel lists indexed by i.
                int i = view.DimID.IndexOf(ip);
                if (view.DimOn[i])
                {
                    int k = view.SelDim.IndexOf(ip);
                    if (view.DimSelect[i])
                    {
                        if (k >= 0)
                        {
                            view.SelDim.RemoveAt(k);
                        }
                    }
                    else
                    {
                        if (k < 0)
                        {
                            view.SelDim.Add(ip);
                        }
                    }
                    // Flipped after SelDim is updated, so SelDim holds the id exactly when
                    // DimSelect is true.
                    view.DimSelect[i] = !view.DimSelect[i];
                    var drawobject = GameObject.Find("Main Camera").GetComponent<DrawObject>();

                    if (ip > 0)
                    {
                        drawobject.DrawDimen(ip);
                    }
                    drawobject = null;

                }
            }
            go = null;
        }
        view = null;
    }
    /******************* Select Dimension Line ********************/

    /******************* Select Text ********************/
    public void SelectText()
    {
        // Text selection toggles objects whose names contain "TEXT-" and redraws them with
        // DrawText.
        var view = GameObject.Find("Main Camera").GetComponent<View>();

        // Check if mouse clicked on anything:
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out RaycastHit hit))
        {
            GameObject go = hit.collider.gameObject;
            int ip = 0;
            if (!go)
            {
                // The being clicked object must be something else...
                go = null;
                return;
            }
            string goname = go.name.ToString();
            // Contains rather than a prefix test is used, so "TEXT-" may appear anywhere in the
            // name; the id is always taken after the first '-'.
            if (goname.Contains("TEXT-"))
            {
                if (!int.TryParse(goname.Split('-')[1], out ip))
                {
                    return;
                }
                // TextID, TxtOn and TxtSelect are parallel lists; a hidden text ignores the click.
                int i = view.TextID.IndexOf(ip);
                if (view.TxtOn[i])
                {
                    int k = view.SelText.IndexOf(ip);
                    if (view.TxtSelect[i])
                    {
                        if (k >= 0)
                        {
                            view.SelText.RemoveAt(k);
                        }
                    }
                    else
                    {
                        if (k < 0)
                        {
                            view.SelText.Add(ip);
                        }
                    }
                    // The flag is flipped after SelText is adjusted, keeping the two in step.
                    view.TxtSelect[i] = !view.TxtSelect[i];
                    var drawobject = GameObject.Find("Main Camera").GetComponent<DrawObject>();

                    if (ip > 0)
                    {
                        drawobject.DrawText(ip);
                    }
                    drawobject = null;

                }
            }
            go = null;
        }
        view = null;
    }
    /******************* Select 2d Text ********************/

    /******************* Select 2D/3D Line ********************/
    public void SelectLine()
    {
        // Line selection toggles objects whose names contain "LIN-" and redraws them through
        // DrawLine.
        var view = GameObject.Find("Main Camera").GetComponent<View>();

        // Check if mouse clicked on anything:
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out RaycastHit hit))
        {
            GameObject go = hit.collider.gameObject;
            if (!go)
            {
                // The being clicked object must be something else...
                go = null;
                return;
            }
            string goname = go.name.ToString();
            int il = 0;
            // "LIN-" must appear as written, so a name where "LIN" is followed by another letter
            // before the '-' does not match.
            if (goname.Contains("LIN-"))
            {
                if (!int.TryParse(goname.Split('-')[1], out il))
                {
                    return;
                }
                // LineID, LineOn and LineSelect are parallel lists indexed by i.
                int i = view.LineID.IndexOf(il);
                if (view.LineOn[i])
                {
                    int k = view.SelLine.IndexOf(il);
                    if (view.LineSelect[i])
                    {
                        if (k >= 0)
                        {
                            view.SelLine.RemoveAt(k);
                        }
                    }
                    else
                    {
                        if (k < 0)
                        {
                            view.SelLine.Add(il);
                        }
                    }
                    // After this flip SelLine holds il exactly when LineSelect is true.
                    view.LineSelect[i] = !view.LineSelect[i];
                    var drawobject = GameObject.Find("Main Camera").GetComponent<DrawObject>();

                    if (il > 0)
                    {
                        drawobject.DrawLine(il);
                    }
                    drawobject = null;

                }
            }
            go = null;
        }
        view = null;
    }
    /******************* Select CAD Lines ********************/
    /******************* Select CAD Octagon ********************/
    public void SelectOctagon()
    {
        // Octagon selection toggles objects whose names contain "OCT-" and redraws them through
        // DrawOctagon.
        var view = GameObject.Find("Main Camera").GetComponent<View>();

        // Check if mouse clicked on anything:
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out RaycastHit hit))
        {
            GameObject go = hit.collider.gameObject;
            if (!go)
            {
                // The being clicked object must be something else...
                go = null;
                return;
            }
            string goname = go.name.ToString();
            int io = 0;
            // The id is the segment after the first '-': "OCT-4" gives 4; a non-integer segment
            // ends the click with no change.
            if (goname.Contains("OCT-"))
            {
                if (!int.TryParse(goname.Split('-')[1], out io))
                {
                    return;
                }
                // OctID, OctOn and OctSelect are parallel lists; hidden octagons ignore the click.
                int i = view.OctID.IndexOf(io);
                if (view.OctOn[i])
                {
                    int k = view.SelOct.IndexOf(io);
                    if (view.OctSelect[i])
                    {
                        if (k >= 0)
                        {
                            view.SelOct.RemoveAt(k);
                        }
                    }
                    else
                    {
                        if (k < 0)
                        {
                            view.SelOct.Add(io);
                        }
                    }
                    // Flipped after SelOct is updated, so SelOct holds io exactly when OctSelect
                    // is true.
                    view.OctSelect[i] = !view.OctSelect[i];
                    var drawobject = GameObject.Find("Main Camera").GetComponent<DrawObject>();

                    if (io > 0)
                    {
                        // Ids of 0 or below are toggled but not redrawn.
                        drawobject.DrawOctagon(io);
                    }
                    drawobject = null;

                }
            }
            go = null;
        }
        view = null;
    }

}
