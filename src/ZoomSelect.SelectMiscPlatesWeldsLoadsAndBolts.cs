/*
 * Each public method handles one click in the model view for one kind of object: it casts a ray
 * from the main camera through the mouse position, takes the parent of the object whose collider
 * was hit, and reads a numeric id from the parent's name, taking the text after the first hyphen.
 * The id is looked up in an id list on the View component of the "Main Camera" object. The
 * visibility flag, selection flag and selection list at that position are then updated together.
 * Some kinds widen the toggle through SelectGroup, and each method asks DrawObject to redraw the
 * clicked object. SelectMiscPlate also serves the opMode 26, 34 and 36 picking steps, and
 * SelectWeld2 only records a weld id in iJoint3.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

// This class is used to select an object by clicking on it in the model view.

public partial class ZoomSelect : MonoBehaviour
{
    //************************ MiscPlate ************************

    public void SelectMiscPlate()
    {
        // The method needs an active object named "Main Camera" that carries a View component;
        // every list and mode value used below is read from and written to that component.
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        // Without a distance limit the ray reports the nearest collider along its whole length; a
        // click on empty space leaves all state untouched.
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            // Unity's overloaded bool test also treats a destroyed object as false, so a collider
            // whose object has just been removed is ignored.
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            int iAssigned = 0;
            GameObject tempGO5;
            // Colliders sit on a child object, and the id is carried in the parent's name, so a
            // hit object without a parent cannot be identified and the click is dropped.
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // This is a substring test, not a prefix test, so a name such as "ENVMP-7_3" also
            // passes; the branch below handles that form.
            if (tempGO5.name.ToString().Contains("MP-"))
            {
                // Split on every hyphen: "MP-12" gives sTitle "MP" and sCount "12"; any text after
                // a second hyphen is ignored.
                string[] aReceive = tempGO5.name.ToString().Split(new char[] {'-'});
                string sTitle = aReceive[0];
                string sCount = aReceive[1];
                // When the part before the first hyphen contains "ENV", the count carries an
                // underscore suffix that is stripped: "ENVMP-7_3" gives sCount "7_3", then "7".
                if (sTitle.Contains("ENV"))
                {
                    sCount = sCount.Split(new char[] {'_'})[0];
                }
                // A count that is not an integer ends the click with no change to selection or
                // drawing.
                if (!Int32.TryParse(sCount, out iAssigned))
                {
                    return;
                }
                
                // The position of the id in MPID addresses the same slot in MiscPLOn, MiscPLSelect
                // and GMP, so those collections must stay in the same order as MPID.
                int index = scr.MPID.IndexOf(iAssigned);

                // Plain selection happens only in opMode 0 and only for a plate whose visibility
                // flag is on; the other modes below reuse the same click for picking.
                if (scr.MiscPLOn[index] && scr.opMode == 0)
                {
                    // The selection flag decides the direction of the toggle, and the pos checks
                    // keep SelMP free of duplicates even if the flag and the list have drifted
                    // apart.
                    int pos = scr.SelMP.IndexOf(iAssigned);
                    if (scr.MiscPLSelect[index])
                    {
                        if (pos >= 0)
                        {
                            scr.SelMP.RemoveAt(pos);
                        }
                    }
                    else
                    {
                        if (pos < 0)
                        {
                            scr.SelMP.Add(iAssigned);
                        }
                    }
                    // The flag is flipped after the list update. For example, plate 12 unselected
                    // with SelMP [5] becomes [5, 12] with the flag true; a second click returns
                    // SelMP to [5] and the flag to false.
                    scr.MiscPLSelect[index] = !scr.MiscPLSelect[index];

                    // A group tag containing "G" with the group checkbox on extends the toggle
                    // through SelectGroup; the tag letter "M" marks the kind, and the flag passed
                    // is the new state after the flip.
                    if (scr.GMP[index].Contains("G") && scr.ckSGroup.isOn)
                    {
                        SelectGroup(scr.GMP[index], "M", iAssigned, scr.MiscPLSelect[index]);
                    }

                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    // Ids of zero or less are not redrawn; with hyphen splitting a parsed id can
                    // be zero but not negative.
                    if (iAssigned > 0)
                    {
                        drawObject.DrawMiscPlate(iAssigned);
                    }
                    drawObject = null;
                }

                // In opMode 26 this click supplies the second member: a first member must already
                // be stored in iMember1 and iMember2 must still be 0.
                if (scr.opMode == 26 && scr.MiscPLOn[index] && scr.iMember2 == 0 && scr.iMember1 > 0)
                {
                    // Only plates whose group tag contains "BMC" or "WMC" are accepted here; the
                    // member number is taken from the text after the tag's first hyphen.
                    if (scr.GMP[index].Contains("BMC") || scr.GMP[index].Contains("WMC"))
                    {
                        string[] aJoint2 = scr.GMP[index].Split(new char[] {'-'});
                        int iHost = 0;
                        // iHost records which tag matched, 1 for "BMC" and 2 for "WMC"; "BMC" is
                        // checked first, so a tag containing both gives 1. Example: tag "BMC-4"
                        // gives iHost 1 and iMember2 4.
                        if (scr.GMP[index].Contains("BMC"))
                        {
                            iHost = 1;
                        }
                        else
                        {        
                            iHost = 2;
                        }
                        // TryParse writes 0 to iMember2 when it fails, so a bad tag returns with
                        // the step still waiting for its second member.
                        if (!Int32.TryParse(aJoint2[1], out scr.iMember2))
                        {
                            return;
                        }
                        
                        SESTab sestab = GameObject.Find("Main Camera").GetComponent<SESTab>();
                        // Both members must be positive before the tab is added with iMember1 as
                        // the first member, iHost and iMember2 as the second.
                        if (scr.iMember1 > 0 && scr.iMember2 > 0)
                        {
	                        sestab.AddSESTab(scr.iMember1, iHost, scr.iMember2);
                        }
                        sestab = null;

                        // Clearing both members and resetting the prompt starts the next pick from
                        // a beam again, without leaving opMode 26.
                        scr.iMember1 = 0;
                        scr.iMember2 = 0;
                        scr.message0.text = "[Add Stiffenered Shear Tab Connection] pick beam: ";
                    }
                }

                // In opMode 34 a hole is added to the clicked plate. The first NLockMiscPlates
                // entries are excluded: with NLockMiscPlates 3, index 2 gives 3 > 3 and is
                // skipped, while index 3 gives 4 > 3 and proceeds.
                if (scr.opMode == 34 && scr.MiscPLOn[index] && index + 1 > scr.NLockMiscPlates)
                {
                    SteelTools st = GameObject.Find("Main Camera").GetComponent<SteelTools>();
                    if (iAssigned > 0)
                    {
	                    st.AlignHoles(iAssigned, 2);      // style = 2 = add hole
                    }
                    st = null;
                    scr.message0.text = "[Add Hole] select the Member/Misc. Plate";
                }

                // opMode 36 needs both members already picked and uses the same lock rule as
                // opMode 34, so only plates past the first NLockMiscPlates entries qualify.
                if (scr.opMode == 36 && scr.iMember1 > 0 && scr.iMember2 > 0 && scr.MiscPLOn[index] && index + 1 > scr.NLockMiscPlates)
                {
                    Diagonal diagonal = GameObject.Find("Main Camera").GetComponent<Diagonal>();
                    // The bracing is added only when the two picked members differ, and the plate
                    // id is passed negated as the third argument.
                    if (iAssigned > 0 && scr.iMember1 != scr.iMember2)
                    {
                        diagonal.AddDiagonal(scr.iMember1, scr.iMember2, -iAssigned);
                    }
                    diagonal = null;

                    // The members are cleared even when no bracing was added because both were
                    // equal, so the pick sequence restarts either way.
                    scr.iMember1 = 0;
                    scr.iMember2 = 0;
                    scr.message0.text = "[Add Diagonal Bracing Connection] pick bracing: ";
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }
                    
        scr = null;
    }

    //************************ Hole ************************

    public void SelectHole()
    {
        // Same lookup pattern as SelectMiscPlate, but a hole is toggled in any opMode because no
        // mode value is tested.
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            int iAssigned = 0;
            GameObject tempGO5;
            // As above, the numeric id lives in the parent's name, so a parentless hit is ignored.
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // The "H-" test matches anywhere in the name; the id is always the text between the
            // first and second hyphen.
            if (tempGO5.name.ToString().Contains("H-"))
            {
                string[] aReceive = tempGO5.name.ToString().Split(new char[] {'-'});
                // "H-8" gives id 8; a name whose text after the first hyphen is not an integer
                // ends the click silently.
                if (!Int32.TryParse(aReceive[1], out iAssigned))
                {
                    return;
                }
	            
                // HoleID supplies the index shared by HoleOn, HoleSelect and GHole, so these must
                // stay aligned with it.
                int index = scr.HoleID.IndexOf(iAssigned);
	            
                // Hidden holes cannot be selected; the click then changes nothing and draws
                // nothing.
                if (scr.HoleOn[index])
                {
                    // The same add-if-absent and remove-if-present rule keeps SelHole without
                    // duplicates.
                    int pos = scr.SelHole.IndexOf(iAssigned);
                    if (scr.HoleSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelHole.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelHole.Add(iAssigned);
	                    }
                    }
                    // The flag flip makes each click alternate the hole between selected and
                    // unselected.
                    scr.HoleSelect[index] = !scr.HoleSelect[index];
                    
                    // Grouped holes are passed to SelectGroup with the letter "H" and the new
                    // selection state.
                    if (scr.GHole[index].Contains("G") && scr.ckSGroup.isOn)
                    {
	                    SelectGroup(scr.GHole[index], "H", iAssigned, scr.HoleSelect[index]);
                    }
                    
                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    // The redraw happens only inside the visibility check, after the flag has
                    // changed.
                    if (iAssigned > 0)
                    {
                        drawObject.DrawHole(iAssigned);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }

        scr = null;
    }

    //************************ Rebar ************************

    public void SelectRebar()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            int iAssigned = 0;
            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // Rebar names are matched on "BAR-"; the id is the text after the first hyphen.
            if (tempGO5.name.ToString().Contains("BAR-"))
            {
                string[] aReceive = tempGO5.name.ToString().Split(new char[] {'-'});
                if (!Int32.TryParse(aReceive[1], out iAssigned))
                {
                    return;
                }
	            
                // BarID gives the index used for BarOn and BarSelect.
                int index = scr.BarID.IndexOf(iAssigned);
	            
                // Only visible bars respond; rebar has no group handling, so each click affects a
                // single bar.
                if (scr.BarOn[index])
                {
                    int pos = scr.SelBar.IndexOf(iAssigned);
                    if (scr.BarSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelBar.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelBar.Add(iAssigned);
	                    }
                    }
                    // After the flip BarSelect and SelBar agree: selected ids are in the list and
                    // unselected ones are not.
                    scr.BarSelect[index] = !scr.BarSelect[index];
                    
                    // The redraw is requested after the state change; ids of zero or less are
                    // skipped.
                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    if (iAssigned > 0)
                    {
                        drawObject.DrawRebar(iAssigned);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }

        scr = null;
    }

    //************************ Welding Symbol ************************

    public void SelectWSymbol()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            int iAssigned = 0;
            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // Welding symbols are matched on "WS-"; the id comes from the text after the first
            // hyphen.
            if (tempGO5.name.ToString().Contains("WS-"))
            {
                string[] aReceive = tempGO5.name.ToString().Split(new char[] {'-'});
                if (!Int32.TryParse(aReceive[1], out iAssigned))
                {
                    return;
                }
	            
                int index = scr.WSID.IndexOf(iAssigned);
	            
                // Only symbols with WSOn set at the index from WSID can be toggled.
                if (scr.WSOn[index])
                {
                    int pos = scr.SelWS.IndexOf(iAssigned);
                    if (scr.WSSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelWS.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelWS.Add(iAssigned);
	                    }
                    }
                    // Symbols have no group handling, so only the clicked symbol changes state.
                    scr.WSSelect[index] = !scr.WSSelect[index];
                    
                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    if (iAssigned > 0)
                    {
                        // Symbols with an id of zero or less are left undrawn.
                        drawObject.DrawWSymbol(iAssigned);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }

        scr = null;
    }

    //************************ Weld ************************

    public void SelectWeld()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            int iAssigned = 0;
            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // Welds are matched on the substring "W-"; "WS-" names do not contain it, because "S"
            // separates the letter from the hyphen.
            if (tempGO5.name.ToString().Contains("W-"))
            {
                string[] aReceive = tempGO5.name.ToString().Split(new char[] {'-'});
                if (!Int32.TryParse(aReceive[1], out iAssigned))
                {
                    return;
                }
	            
                // WeldID supplies the index shared by WeldOn, WeldSelect and GWeld.
                int index = scr.WeldID.IndexOf(iAssigned);
	            
                if (scr.WeldOn[index])
                {
                    int pos = scr.SelWeld.IndexOf(iAssigned);
                    if (scr.WeldSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelWeld.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelWeld.Add(iAssigned);
	                    }
                    }
                    scr.WeldSelect[index] = !scr.WeldSelect[index];
                    
                    // Grouped welds go to SelectGroup with the letter "W" and the state after the
                    // flip, so the group follows the clicked weld.
                    if (scr.GWeld[index].Contains("G") && scr.ckSGroup.isOn)
                    {
	                    SelectGroup(scr.GWeld[index], "W", iAssigned, scr.WeldSelect[index]);
                    }

                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    if (iAssigned > 0)
                    {
                        // The redraw covers only the clicked weld.
                        drawObject.DrawWeld(iAssigned);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }

        scr = null;
    }

    //************************ Weld -> iJoint3  ************************

    public void SelectWeld2()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            int iAssigned = 0;
            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // This variant does not change selection; it accepts the same "W-" names as
            // SelectWeld.
            if (tempGO5.name.ToString().Contains("W-"))
            {
                string[] aReceive = tempGO5.name.ToString().Split(new char[] {'-'});
                if (!Int32.TryParse(aReceive[1], out iAssigned))
                {
                    return;
                }
                
                // Only in opMode 21 is the clicked weld id stored in iJoint3; in any other mode
                // the click only redraws the weld.
                if (scr.opMode == 21)
                {
                    scr.iJoint3 = iAssigned;
                }
                
                // The redraw is not gated by WeldOn here, so a weld whose WeldOn flag is off is
                // still drawn when its id is positive.
                DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                if (iAssigned > 0)
                {
                    drawObject.DrawWeld(iAssigned);
                }
                drawObject = null;
            }
            tempGO1 = null;
            tempGO5 = null;
        }

        scr = null;
    }

    //************************ Joint Load ************************

    public void SelectJointLoad()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            // Load methods keep the parsed id in a local named after the load kind instead of
            // iAssigned; the flow is otherwise the same.
            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // Joint loads are matched on "JL-" anywhere in the parent's name.
            if (tempGO5.name.ToString().Contains("JL-"))
            {
                string[] aJL = tempGO5.name.ToString().Split(new char[] {'-'});
                int jl;
                // "JL-3" gives jl 3; a non-integer id ends the click without changes.
                if (!Int32.TryParse(aJL[1], out jl))
                {
                    return;
                }
	            
                int index = scr.JLID.IndexOf(jl);
	            
                // JLID supplies the index used for JLOn and JLSelect; hidden joint loads ignore
                // clicks.
                if (scr.JLOn[index])
                {
                    int pos = scr.SelJL.IndexOf(jl);
                    if (scr.JLSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelJL.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelJL.Add(jl);
	                    }
                    }
                    // Joint loads have no group handling, so each click flips one load.
                    scr.JLSelect[index] = !scr.JLSelect[index];
                    
                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    // Joint loads with an id of zero or less are left undrawn.
                    if (jl > 0)
                    {
                        drawObject.DrawJointLoad(jl);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }

        scr = null;
    }

    //************************ Concentrated Load ************************

    public void SelectConLoad()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // Concentrated loads are matched on "CL-"; the id comes from the text after the first
            // hyphen.
            if (tempGO5.name.ToString().Contains("CL-"))
            {
                string[] aCL = tempGO5.name.ToString().Split(new char[] {'-'});
                int cl;
                if (!Int32.TryParse(aCL[1], out cl))
                {
                    return;
                }
	            
                // CLID supplies the index used for CLOn and CLSelect.
                int index = scr.CLID.IndexOf(cl);
	            
                if (scr.CLOn[index])
                {
                    int pos = scr.SelCL.IndexOf(cl);
                    if (scr.CLSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelCL.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelCL.Add(cl);
	                    }
                    }
                    // The flip follows the list update, so SelCL holds exactly the concentrated
                    // loads flagged as selected.
                    scr.CLSelect[index] = !scr.CLSelect[index];
                    
                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    // Concentrated loads with an id of zero or less are left undrawn.
                    if (cl > 0)
                    {
                        drawObject.DrawConLoad(cl);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }

        scr = null;
    }

    //************************ Distributed Load ************************

    public void SelectDisLoad()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // Distributed loads are matched on "DL-"; a name with nothing after the hyphen fails
            // the parse and is ignored.
            if (tempGO5.name.ToString().Contains("DL-"))
            {
                string[] aDL = tempGO5.name.ToString().Split(new char[] {'-'});
                int dl;
                if (!Int32.TryParse(aDL[1], out dl))
                {
                    return;
                }
	            
                // DLID supplies the index used for DLOn and DLSelect; hidden distributed loads
                // cannot be toggled.
                int index = scr.DLID.IndexOf(dl);
	            
                if (scr.DLOn[index])
                {
                    int pos = scr.SelDL.IndexOf(dl);
                    if (scr.DLSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelDL.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelDL.Add(dl);
	                    }
                    }
                    // As with the other loads, the flag and SelDL are changed together and no
                    // group is consulted.
                    scr.DLSelect[index] = !scr.DLSelect[index];
                    
                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    if (dl > 0)
                    {
                        drawObject.DrawDisLoad(dl);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }

        scr = null;
    }

    //************************ Surface Load ************************

    public void SelectSurfLoad()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // Surface loads are matched on "SL-"; the id comes from the text after the first
            // hyphen.
            if (tempGO5.name.ToString().Contains("SL-"))
            {
                string[] aSL = tempGO5.name.ToString().Split(new char[] {'-'});
                int sl;
                if (!Int32.TryParse(aSL[1], out sl))
                {
                    return;
                }
	            
                // SLID supplies the index used for SLOn and SLSelect.
                int index = scr.SLID.IndexOf(sl);
	            
                if (scr.SLOn[index])
                {
                    int pos = scr.SelSL.IndexOf(sl);
                    if (scr.SLSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelSL.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelSL.Add(sl);
	                    }
                    }
                    // The flip makes repeated clicks alternate; SelSL gains and loses the id in
                    // step with the flag.
                    scr.SLSelect[index] = !scr.SLSelect[index];
                    
                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    if (sl > 0)
                    {
                        drawObject.DrawSurfLoad(sl);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }

        scr = null;
    }

    //************************ Structural Bolt ************************

    public void SelectStructBolt()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            int iAssigned = 0;
            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // Structural bolts are matched on "SB-"; the id comes from the text after the first
            // hyphen.
            if (tempGO5.name.ToString().Contains("SB-"))
            {
                string[] aReceive = tempGO5.name.ToString().Split(new char[] {'-'});
                if (!Int32.TryParse(aReceive[1], out iAssigned))
                {
                    return;
                }
	            
                // SBID supplies the index shared by SBOn, SBSelect and GSBolt.
                int index = scr.SBID.IndexOf(iAssigned);
	            
                if (scr.SBOn[index])
                {
                    int pos = scr.SelSB.IndexOf(iAssigned);
                    if (scr.SBSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelSB.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelSB.Add(iAssigned);
	                    }
                    }
                    scr.SBSelect[index] = !scr.SBSelect[index];
                    
                    // Grouped structural bolts go to SelectGroup with the letter "S" and the new
                    // selection state.
                    if (scr.GSBolt[index].Contains("G") && scr.ckSGroup.isOn)
                    {
	                    SelectGroup(scr.GSBolt[index], "S", iAssigned, scr.SBSelect[index]);
                    }
                    
                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    if (iAssigned > 0)
                    {
                        drawObject.DrawStructBolt(iAssigned);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }

        scr = null;
    }

    //************************ Anchor Bolt ************************

    public void SelectAnchorBolt()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            int iAssigned = 0;
            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // Anchor bolts are matched on "AB-"; the id comes from the text after the first
            // hyphen.
            if (tempGO5.name.ToString().Contains("AB-"))
            {
                string[] aReceive = tempGO5.name.ToString().Split(new char[] {'-'});
                if (!Int32.TryParse(aReceive[1], out iAssigned))
                {
                    return;
                }
	            
                int index = scr.ABID.IndexOf(iAssigned);
	            
                // ABID supplies the index shared by ABOn, ABSelect and GABolt; hidden anchor bolts
                // ignore clicks.
                if (scr.ABOn[index])
                {
                    int pos = scr.SelAB.IndexOf(iAssigned);
                    if (scr.ABSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelAB.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelAB.Add(iAssigned);
	                    }
                    }
                    scr.ABSelect[index] = !scr.ABSelect[index];
                    
                    // Grouped anchor bolts go to SelectGroup with the letter "A" and the state
                    // after the flip.
                    if (scr.GABolt[index].Contains("G") && scr.ckSGroup.isOn)
                    {
	                    SelectGroup(scr.GABolt[index], "A", iAssigned, scr.ABSelect[index]);
                    }
                    
                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    if (iAssigned > 0)
                    {
                        // Only the clicked bolt is redrawn here, and only when its id is positive.
                        drawObject.DrawAnchorBolt(iAssigned);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }
                    
        scr = null;
    }

    //************************ Tie ************************

    public void SelectTie()
    {
        View scr = GameObject.Find("Main Camera").GetComponent<View>();
        
        // Use Raycast to find the object under the mouse cursor
        
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            GameObject tempGO1 = hit.collider.gameObject;
            if (!tempGO1)
            {
                tempGO1 = null;
                return;
            }

            int iAssigned = 0;
            GameObject tempGO5;
            if (tempGO1.transform.parent != null)
            {
                tempGO5 = tempGO1.transform.parent.gameObject;
            }
            else
            {
                tempGO5 = null;
            }
            if (!tempGO5)
            {
                tempGO1 = null;
                tempGO5 = null;
                return;
            }

            // Ties are matched on "TIE-"; the id comes from the text after the first hyphen.
            if (tempGO5.name.ToString().Contains("TIE-"))
            {
                string[] aReceive = tempGO5.name.ToString().Split(new char[] {'-'});
                if (!Int32.TryParse(aReceive[1], out iAssigned))
                {
                    return;
                }
	            
                // TieID supplies the index used for TieOn and TieSelect.
                int index = scr.TieID.IndexOf(iAssigned);
	            
                if (scr.TieOn[index])
                {
                    int pos = scr.SelTie.IndexOf(iAssigned);
                    if (scr.TieSelect[index])
                    {
	                    if (pos >= 0)
	                    {
		                    scr.SelTie.RemoveAt(pos);
	                    }
                    }
                    else
                    {
	                    if (pos < 0)
	                    {
		                    scr.SelTie.Add(iAssigned);
	                    }
                    }
                    // Ties have no group handling, so the flip affects only the clicked tie.
                    scr.TieSelect[index] = !scr.TieSelect[index];
                    
                    DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
                    if (iAssigned > 0)
                    {
                        // Ties with an id of zero or less are left undrawn.
                        drawObject.DrawTie(iAssigned);
                    }
                    drawObject = null;
                }
            }
            tempGO1 = null;
            tempGO5 = null;
        }
                    
        scr = null;
    }



}
