/*
 * WinSelect applies a window (box) pick to the model held by the View component on "Main Camera".
 * It projects the two world points Pmt1 and Pmt2 through this GameObject's Camera to get a screen
 * rectangle. It then projects each object's anchor points and tests them against that rectangle.
 * For each visible object whose tested points all lie inside, it flips the per-index select flag,
 * keeps the matching Sel* ID list in step, and has DrawObject redraw that object. Loads are tested
 * only when isWF equals 2, and a hit member also toggles the misc plates attached to it.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class ZoomSelect : MonoBehaviour
{
	/// <summary>
	/// Each call is one box pick that toggles rather than adds, so running it twice over the same
	/// box restores the earlier selection. View holds parallel arrays per object kind: IDs,
	/// coordinates, visibility (…On) and selection (…Select) flags, all indexed by the same i. It
	/// also holds Sel* lists of selected IDs, which this method keeps in step with the flags.
	/// </summary>
	public void WinSelect()
	{
		// Both components are read from the object named "Main Camera". GameObject.Find returns
		// null when no such object exists, and the GetComponent call would then throw.
		View aa = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject draw = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int k, ID;
		// Projection uses the Camera on this GameObject, not necessarily the one on "Main Camera".
		// Screen results therefore depend on which camera this script is attached to.
		Camera cam = gameObject.GetComponent<Camera>(); 

		float smX = 0F, smY = 0F, bgX = 0F, bgY = 0F;
		// WorldToScreenPoint returns pixel x and y plus depth in z. Only x and y are compared
		// below, so objects are picked by where they appear, not by their distance.
		Vector3 rtV = cam.WorldToScreenPoint(aa.Pmt1);
		Vector3 ltV = cam.WorldToScreenPoint(aa.Pmt2);

		// Orders the corners so smX <= bgX and smY <= bgY whatever direction the box was dragged.
		// For example, rtV.x = 500 and ltV.x = 120 give smX = 120 and bgX = 500.
		if (rtV.x < ltV.x) { smX = rtV.x; bgX = ltV.x; }
		else { smX = ltV.x; bgX = rtV.x; }
		if (rtV.y < ltV.y) { smY = rtV.y; bgY = ltV.y; }
		else { smY = ltV.y; bgY = rtV.y; }

		////////      Selecting Joints      ////////
		if (aa.NJoints > 0)
		{
			// k is the joint's position in SelJt, looked up before the hit test. It is -1 when the
			// ID is not currently listed.
			for (int i = 0; i < aa.NJoints; i++)
			{
				ID = aa.JtID[i];
				k = aa.SelJt.IndexOf(ID);
				Vector3 jtV = new Vector3(aa.JX[i], aa.JY[i], aa.JZ[i]);
				Vector3 dispV = cam.WorldToScreenPoint(jtV);

				// The bounds are inclusive, so a joint projected exactly at x = 120 on the box
				// edge is picked. The non-short-circuit & evaluates every comparison, and JOn
				// keeps hidden joints out of the pick.
				if (dispV.x >= smX & dispV.x <= bgX & dispV.y >= smY & dispV.y <= bgY & aa.JOn[i])
				{
					// Already selected means deselect. The k checks stop RemoveAt(-1) when the ID
					// is absent and stop a duplicate Add when it is already listed. The flag flips
					// even if the list and flag disagreed.
					if (aa.JSelect[i])
					{
						if (k >= 0) aa.SelJt.RemoveAt(k);
						aa.JSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelJt.Add(ID);
						aa.JSelect[i] = true;
					}
					// Redraws the joint so its appearance reflects the new flag.
					draw.DrawJoint(ID);
				}
			}
		}

		////////      Selecting Joint Loads      ////////
		if (aa.NJLoads > 0 & aa.isWF == 2)
		{
			Vector3 jlV1, jlV2;
			for (int i = 0; i < aa.NJLoads; i++)
			{
				ID = aa.JLID[i];
				k = aa.SelJL.IndexOf(ID);

				// DrawObject supplies the load's two display end points. The test below requires
				// both to be inside the box, so a load that merely crosses the box edge is not
				// picked.
				draw.JLoadPoints(ID, out jlV1, out jlV2);
				Vector3 dispV1 = cam.WorldToScreenPoint(jlV1);
				Vector3 dispV2 = cam.WorldToScreenPoint(jlV2);

				// All eight coordinates must pass along with JLOn. As a trace, if dispV1 is inside
				// but dispV2.y is above bgY, the whole load is skipped.
				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY & dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.JLOn[i])
				{
					if (aa.JLSelect[i])
					{
						if (k >= 0) aa.SelJL.RemoveAt(k);
						aa.JLSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelJL.Add(ID);
						aa.JLSelect[i] = true;
					}
					draw.DrawJointLoad(ID);
				}
			}
		}
		////////      Selecting Concentrated Loads      ////////
		if (aa.NCLoads > 0 & aa.isWF == 2)
		{
			Vector3 clV1, clV2;
			for (int i = 0; i < aa.NCLoads; i++)
			{
				ID = aa.CLID[i];
				k = aa.SelCL.IndexOf(ID);

				// Concentrated loads follow the same rule: both points from CLoadPoints must
				// project inside the box.
				draw.CLoadPoints(ID, out clV1, out clV2);
				Vector3 dispV1 = cam.WorldToScreenPoint(clV1);
				Vector3 dispV2 = cam.WorldToScreenPoint(clV2);
				
				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY & dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.CLOn[i])
				{
					if (aa.CLSelect[i])
					{
						if (k >= 0) aa.SelCL.RemoveAt(k);
						aa.CLSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelCL.Add(ID);
						aa.CLSelect[i] = true;
					}
					draw.DrawConLoad(ID);
				}
			}
		}
		////////      Selecting Distributed Loads      ////////
		if (aa.NDLoads > 0 & aa.isWF == 2)
		{
			Vector3 dlV1, dlV2, dlV3, dlV4;
			for (int i = 0; i < aa.NDLoads; i++)
			{
				ID = aa.DLID[i];
				k = aa.SelDL.IndexOf(ID);

				// Distributed loads are tested by the four points DLoadPoints returns, and every
				// one must fall inside the box.
				draw.DLoadPoints(ID, out dlV1, out dlV2, out dlV3, out dlV4);
				Vector3 dispV1 = cam.WorldToScreenPoint(dlV1);
				Vector3 dispV2 = cam.WorldToScreenPoint(dlV2);
				Vector3 dispV3 = cam.WorldToScreenPoint(dlV3);
				Vector3 dispV4 = cam.WorldToScreenPoint(dlV4);
		
				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY & dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & 
				   dispV3.x >= smX & dispV3.x <= bgX & dispV3.y >= smY & dispV3.y <= bgY & dispV4.x >= smX & dispV4.x <= bgX & dispV4.y >= smY & dispV4.y <= bgY & aa.DLOn[i])
				{
					if (aa.DLSelect[i])
					{
						if (k >= 0) aa.SelDL.RemoveAt(k);
						aa.DLSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelDL.Add(ID);
						aa.DLSelect[i] = true;
					}
					draw.DrawDisLoad(ID);
				}
			}
		}
		////////      Selecting Surface Loads      ////////
		if (aa.NSLoads > 0 & aa.isWF == 2)
		{
			Vector3 slV1, slV2, slV3, slV4, slV5, slV6, slV7, slV8;
			for (int i = 0; i < aa.NSLoads; i++)
			{
				ID = aa.SLID[i];
				k = aa.SelSL.IndexOf(ID);

				// Surface loads are tested by eight points from SLoadPoints. A surface load is
				// picked only when all eight project inside the box.
				draw.SLoadPoints(ID, out slV1, out slV2, out slV3, out slV4, out slV5, out slV6, out slV7, out slV8);
				Vector3 dispV1 = cam.WorldToScreenPoint(slV1);
				Vector3 dispV2 = cam.WorldToScreenPoint(slV2);
				Vector3 dispV3 = cam.WorldToScreenPoint(slV3);
				Vector3 dispV4 = cam.WorldToScreenPoint(slV4);
				Vector3 dispV5 = cam.WorldToScreenPoint(slV5);
				Vector3 dispV6 = cam.WorldToScreenPoint(slV6);
				Vector3 dispV7 = cam.WorldToScreenPoint(slV7);
				Vector3 dispV8 = cam.WorldToScreenPoint(slV8);
		
				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY & dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & 
				   dispV3.x >= smX & dispV3.x <= bgX & dispV3.y >= smY & dispV3.y <= bgY & dispV4.x >= smX & dispV4.x <= bgX & dispV4.y >= smY & dispV4.y <= bgY &
				   dispV5.x >= smX & dispV5.x <= bgX & dispV5.y >= smY & dispV5.y <= bgY & dispV6.x >= smX & dispV6.x <= bgX & dispV6.y >= smY & dispV6.y <= bgY &
				   dispV7.x >= smX & dispV7.x <= bgX & dispV7.y >= smY & dispV7.y <= bgY & dispV8.x >= smX & dispV8.x <= bgX & dispV8.y >= smY & dispV8.y <= bgY & aa.SLOn[i])
				{
					if (aa.SLSelect[i])
					{
						if (k >= 0) aa.SelSL.RemoveAt(k);
						aa.SLSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelSL.Add(ID);
						aa.SLSelect[i] = true;
					}
					draw.DrawSurfLoad(ID);
				}
			}
		}

		////////      Selecting Octagons      ////////
		if (aa.NOcts > 0)
		{
			// Octagons are tested by a single point (OctX0, OctY0, OctZ0). ID and k are looked up
			// only after a hit, which gives the same result as looking them up first.
			for (int i = 0; i < aa.NOcts; i++)
			{
				Vector3 ocV = new Vector3(aa.OctX0[i], aa.OctY0[i], aa.OctZ0[i]);
				Vector3 dispV = cam.WorldToScreenPoint(ocV);

				if (dispV.x >= smX & dispV.x <= bgX & dispV.y >= smY & dispV.y <= bgY & aa.OctOn[i])
				{
					ID = aa.OctID[i];
					k = aa.SelOct.IndexOf(ID);

					if (aa.OctSelect[i])
					{
						if (k >= 0) aa.SelOct.RemoveAt(k);
						aa.OctSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelOct.Add(ID);
						aa.OctSelect[i] = true;
					}
					draw.DrawOctagon(ID);
				}
			}
		}

		////////      Selecting Weld Symbols      ////////
		if (aa.NWSymbols > 0)
		{
			for (int i = 0; i < aa.NWSymbols; i++)
			{
				// Weld symbols are picked by their two stored end points, both of which must be
				// inside.
				Vector3 wsV1 = new Vector3(aa.WSX1[i], aa.WSY1[i], aa.WSZ1[i]);
				Vector3 dispV1 = cam.WorldToScreenPoint(wsV1);
				Vector3 wsV2 = new Vector3(aa.WSX2[i], aa.WSY2[i], aa.WSZ2[i]);
				Vector3 dispV2 = cam.WorldToScreenPoint(wsV2);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY 
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.WSOn[i])
				{
					ID = aa.WSID[i];
					k = aa.SelWS.IndexOf(ID);

					if (aa.WSSelect[i])
					{
						if (k >= 0) aa.SelWS.RemoveAt(k);
						aa.WSSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelWS.Add(ID);
						aa.WSSelect[i] = true;
					}
					draw.DrawWSymbol(ID);
				}
			}
		}

		////////      Selecting Rebars      ////////
		if (aa.NBars > 0)
		{
			for (int i = 0; i < aa.NBars; i++)
			{
				// Rebars are picked only when both end points are inside the box.
				Vector3 brV1 = new Vector3(aa.BarX1[i], aa.BarY1[i], aa.BarZ1[i]);
				Vector3 dispV1 = cam.WorldToScreenPoint(brV1);
				Vector3 brV2 = new Vector3(aa.BarX2[i], aa.BarY2[i], aa.BarZ2[i]);
				Vector3 dispV2 = cam.WorldToScreenPoint(brV2);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.BarOn[i])
				{
					ID = aa.BarID[i];
					k = aa.SelBar.IndexOf(ID);

					if (aa.BarSelect[i])
					{
						if (k >= 0) aa.SelBar.RemoveAt(k);
						aa.BarSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelBar.Add(ID);
						aa.BarSelect[i] = true;
					}
					draw.DrawRebar(ID);
				}
			}
		}

		////////      Selecting Anchor bolts      ////////
		if (aa.NABolts > 0)
		{
			for (int i = 0; i < aa.NABolts; i++)
			{
				// Anchor bolts use the same two-point rule as rebars.
				Vector3 abV1 = new Vector3(aa.ABX1[i], aa.ABY1[i], aa.ABZ1[i]);
				Vector3 dispV1 = cam.WorldToScreenPoint(abV1);
				Vector3 abV2 = new Vector3(aa.ABX2[i], aa.ABY2[i], aa.ABZ2[i]);
				Vector3 dispV2 = cam.WorldToScreenPoint(abV2);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.ABOn[i])
				{
					ID = aa.ABID[i];
					k = aa.SelAB.IndexOf(ID);

					if (aa.ABSelect[i])
					{
						if (k >= 0) aa.SelAB.RemoveAt(k);
						aa.ABSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelAB.Add(ID);
						aa.ABSelect[i] = true;
					}
					draw.DrawAnchorBolt(ID);
				}
			}
		}

		////////      Selecting Structural Bolts      ////////
		if (aa.NSBolts > 0)
		{
			// For structural bolts the ID lookup comes before the hit test, as for joints. The
			// toggle outcome is the same either way.
			for (int i = 0; i < aa.NSBolts; i++)
			{
				ID = aa.SBID[i];
				k = aa.SelSB.IndexOf(ID);

				Vector3 sbV1 = new Vector3(aa.SBX1[i], aa.SBY1[i], aa.SBZ1[i]);
				Vector3 dispV1 = cam.WorldToScreenPoint(sbV1);
				Vector3 sbV2 = new Vector3(aa.SBX2[i], aa.SBY2[i], aa.SBZ2[i]);
				Vector3 dispV2 = cam.WorldToScreenPoint(sbV2);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY 
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.SBOn[i])
				{
					if (aa.SBSelect[i])
					{
						if (k >= 0) aa.SelSB.RemoveAt(k);
						aa.SBSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelSB.Add(ID);
						aa.SBSelect[i] = true;
					}
					draw.DrawStructBolt(ID);
				}
			}
		}

		////////      Selecting Welds      ////////
		if (aa.NWelds > 0)
		{
			for (int i = 0; i < aa.NWelds; i++)
			{
				// Welds are tested by two end points; k is computed for every weld whether or not
				// it is hit.
				ID = aa.WeldID[i];
				k = aa.SelWeld.IndexOf(ID);

				Vector3 welV1 = new Vector3(aa.WeldX1[i], aa.WeldY1[i], aa.WeldZ1[i]);
				Vector3 dispV1 = cam.WorldToScreenPoint(welV1);
				Vector3 welV2 = new Vector3(aa.WeldX2[i], aa.WeldY2[i], aa.WeldZ2[i]);
				Vector3 dispV2 = cam.WorldToScreenPoint(welV2);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY 
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.WeldOn[i])
				{
					if (aa.WeldSelect[i])
					{
						if (k >= 0) aa.SelWeld.RemoveAt(k);
						aa.WeldSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelWeld.Add(ID);
						aa.WeldSelect[i] = true;
					}
					draw.DrawWeld(ID);
				}
			}
		}

		////////      Selecting Ties      ////////
		if (aa.NTies > 0)
		{
			for (int i = 0; i < aa.NTies; i++)
			{
				// Ties need all three stored points inside the box.
				Vector3 tieV1 = new Vector3(aa.TieX1[i], aa.TieY1[i], aa.TieZ1[i]);
				Vector3 dispV1 = cam.WorldToScreenPoint(tieV1);
				Vector3 tieV2 = new Vector3(aa.TieX2[i], aa.TieY2[i], aa.TieZ2[i]);
				Vector3 dispV2 = cam.WorldToScreenPoint(tieV2);
				Vector3 tieV3 = new Vector3(aa.TieX3[i], aa.TieY3[i], aa.TieZ3[i]);
				Vector3 dispV3 = cam.WorldToScreenPoint(tieV3);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY 
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY 
					& dispV3.x >= smX & dispV3.x <= bgX & dispV3.y >= smY & dispV3.y <= bgY & aa.TieOn[i])
				{
					ID = aa.TieID[i];
					k = aa.SelTie.IndexOf(ID);

					if (aa.TieSelect[i])
					{
						if (k >= 0) aa.SelTie.RemoveAt(k);
						aa.TieSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelTie.Add(ID);
						aa.TieSelect[i] = true;
					}
					draw.DrawTie(ID);
				}
			}
		}

		////////      Selecting Members      ////////
		if (aa.NMembers > 0)
		{
			for (int i = 0; i < aa.NMembers; i++)
			{
				// LJoint and RJoint hold joint IDs, not indices, so IndexOf maps them to positions
				// in the joint arrays. An unknown ID gives -1, which would index out of range.
				// Each member's end joints must therefore be present in JtID.
				int lj = aa.JtID.IndexOf(aa.LJoint[i]);
				int rj = aa.JtID.IndexOf(aa.RJoint[i]);
				Vector3 mtV1 = new Vector3(aa.JX[lj], aa.JY[lj], aa.JZ[lj]);
				Vector3 dispV1 = cam.WorldToScreenPoint(mtV1);
				Vector3 mtV2 = new Vector3(aa.JX[rj], aa.JY[rj], aa.JZ[rj]);
				Vector3 dispV2 = cam.WorldToScreenPoint(mtV2);

				// Only MOn is checked, so a member can be picked even when its end joints are
				// hidden (JOn false).
				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY 
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.MOn[i])
				{
					ID = aa.MemID[i];
					k = aa.SelMem.IndexOf(ID);

					if (aa.MSelect[i]) 
					{
						if (k >= 0) aa.SelMem.RemoveAt(k);
						aa.MSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelMem.Add(ID);
						aa.MSelect[i] = true;
					}
					// The gridline is redrawn with the member's ID, alongside the member itself.
					draw.DrawMember(ID);
					draw.DrawGridline(ID);

					// Misc plates tied to the hit member are toggled by their own flag, with no
					// position test. For example, an unselected member with an already selected
					// plate ends with the member selected and the plate deselected.
					for (int j = 0; j < aa.NMiscPlates; j++)
					{
						if (aa.MiscMember[j] == ID && aa.MiscPLOn[j])
						{
							int jd = aa.MPID[j];
							// Reusing k is harmless here because the member's own list update
							// above is already finished.
							k = aa.SelMP.IndexOf(jd);

							if (aa.MiscPLSelect[j])
							{
								if (k >= 0) aa.SelMP.RemoveAt(k);
								aa.MiscPLSelect[j] = false;
							}
							else
							{
								if (k < 0) aa.SelMP.Add(jd);
								aa.MiscPLSelect[j] = true;
							}
							draw.DrawMiscPlate(jd);
						}
					}
				}
			}
		}

		////////      Selecting Plates      ////////
		if (aa.NPlates > 0)
		{
			for (int i = 0; i < aa.NPlates; i++)
			{
				// Plates are located through four corner joint IDs mapped to joint indices. Each
				// corner joint must exist in JtID, and all four must project inside the box.
				int p1 = aa.JtID.IndexOf(aa.PLJoint1[i]);
				int p2 = aa.JtID.IndexOf(aa.PLJoint2[i]);
				int p3 = aa.JtID.IndexOf(aa.PLJoint3[i]);
				int p4 = aa.JtID.IndexOf(aa.PLJoint4[i]);
				Vector3 plV1 = new Vector3(aa.JX[p1], aa.JY[p1], aa.JZ[p1]);
				Vector3 dispV1 = cam.WorldToScreenPoint(plV1);
				Vector3 plV2 = new Vector3(aa.JX[p2], aa.JY[p2], aa.JZ[p2]);
				Vector3 dispV2 = cam.WorldToScreenPoint(plV2);
				Vector3 plV3 = new Vector3(aa.JX[p3], aa.JY[p3], aa.JZ[p3]);
				Vector3 dispV3 = cam.WorldToScreenPoint(plV3);
				Vector3 plV4 = new Vector3(aa.JX[p4], aa.JY[p4], aa.JZ[p4]);
				Vector3 dispV4 = cam.WorldToScreenPoint(plV4);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY 
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY 
					& dispV3.x >= smX & dispV3.x <= bgX & dispV3.y >= smY & dispV3.y <= bgY 
					& dispV4.x >= smX & dispV4.x <= bgX & dispV4.y >= smY & dispV4.y <= bgY & aa.PLOn[i])
				{
					ID = aa.PLID[i];
					k = aa.SelPL.IndexOf(ID);

					if (aa.PLSelect[i])
					{
						if (k >= 0) aa.SelPL.RemoveAt(k);
						aa.PLSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelPL.Add(ID);
						aa.PLSelect[i] = true;
					}
					draw.DrawPlate(ID);
				}
			}
		}

		////////      Selecting text      ////////
		if (aa.NTexts > 0)
		{
			for (int i = 0; i < aa.NTexts; i++)
			{
				// A text item is picked by its single anchor point.
				Vector3 txtPt = new Vector3(aa.TxtX[i], aa.TxtY[i], aa.TxtZ[i]);
				Vector3 dispPt = cam.WorldToScreenPoint(txtPt);

				if (dispPt.x >= smX & dispPt.x <= bgX & dispPt.y >= smY & dispPt.y <= bgY & aa.TxtOn[i])
				{
					ID = aa.TextID[i];
					k = aa.SelText.IndexOf(ID);

					if (aa.TxtSelect[i])
					{
						if (k >= 0) aa.SelText.RemoveAt(k);
						aa.TxtSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelText.Add(ID);
						aa.TxtSelect[i] = true;
					}
					draw.DrawText(ID);
				}
			}
		}

		////////      Selecting Dimension      ////////
		if (aa.NDimens > 0)
		{
			for (int i = 0; i < aa.NDimens; i++)
			{
				// Dimensions need both stored end points inside the box.
				Vector3 dmV1 = new Vector3(aa.DimX1[i], aa.DimY1[i], aa.DimZ1[i]);
				Vector3 dispV1 = cam.WorldToScreenPoint(dmV1);
				Vector3 dmV2 = new Vector3(aa.DimX2[i], aa.DimY2[i], aa.DimZ2[i]);
				Vector3 dispV2 = cam.WorldToScreenPoint(dmV2);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY 
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.DimOn[i])
				{
					ID = aa.DimID[i];
					k = aa.SelDim.IndexOf(ID);

					if (aa.DimSelect[i])
					{
						if (k >= 0) aa.SelDim.RemoveAt(k);
						aa.DimSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelDim.Add(ID);
						aa.DimSelect[i] = true;
					}
					draw.DrawDimen(ID);
				}
			}
		}

		////////      Selecting Line      ////////
		if (aa.NLines > 0)
		{
			for (int i = 0; i < aa.NLines; i++)
			{
				// Lines need both end points inside the box.
				Vector3 lnV1 = new Vector3(aa.LineX1[i], aa.LineY1[i], aa.LineZ1[i]);
				Vector3 dispV1 = cam.WorldToScreenPoint(lnV1);
				Vector3 lnV2 = new Vector3(aa.LineX2[i], aa.LineY2[i], aa.LineZ2[i]);
				Vector3 dispV2 = cam.WorldToScreenPoint(lnV2);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY 
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.LineOn[i])
				{
					ID = aa.LineID[i];
					k = aa.SelLine.IndexOf(ID);

					if (aa.LineSelect[i])
					{
						if (k >= 0) aa.SelLine.RemoveAt(k);
						aa.LineSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelLine.Add(ID);
						aa.LineSelect[i] = true;
					}
					draw.DrawLine(ID);
				}
			}
		}

		////////      Selecting KT      ////////
		if (aa.NKTs > 0)
		{
			for (int i = 0; i < aa.NKTs; i++)
			{
				// KT items use the same two-point test, with both points required inside.
				Vector3 ktV1 = new Vector3(aa.KTX1[i], aa.KTY1[i], aa.KTZ1[i]);
				Vector3 dispV1 = cam.WorldToScreenPoint(ktV1);
				Vector3 ktV2 = new Vector3(aa.KTX2[i], aa.KTY2[i], aa.KTZ2[i]);
				Vector3 dispV2 = cam.WorldToScreenPoint(ktV2);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY 
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.KTOn[i])
				{
					ID = aa.KTID[i];
					k = aa.SelKT.IndexOf(ID);

					if (aa.KTSelect[i])
					{
						if (k >= 0) aa.SelKT.RemoveAt(k);
						aa.KTSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelKT.Add(ID);
						aa.KTSelect[i] = true;
					}
					draw.DrawKT(ID);
				}
			}
		}

		////////      Selecting Hole      ////////
		if (aa.NHoles > 0)
		{
			for (int i = 0; i < aa.NHoles; i++)
			{
				// Hole end points are stored directly as Vector3 values, so no coordinate assembly
				// is needed before projection.
				Vector3 hlV1 = aa.HoleP1[i];
				Vector3 dispV1 = cam.WorldToScreenPoint(hlV1);
				Vector3 hlV2 = aa.HoleP2[i];
				Vector3 dispV2 = cam.WorldToScreenPoint(hlV2);

				if (dispV1.x >= smX & dispV1.x <= bgX & dispV1.y >= smY & dispV1.y <= bgY 
					& dispV2.x >= smX & dispV2.x <= bgX & dispV2.y >= smY & dispV2.y <= bgY & aa.HoleOn[i])
				{
					ID = aa.HoleID[i];
					k = aa.SelHole.IndexOf(ID);
					// This is the same toggle as the other kinds. The k guards keep SelHole free
					// of duplicates and avoid removing at -1.
					if (aa.HoleSelect[i])
					{
						if (k >= 0) aa.SelHole.RemoveAt(k);
						aa.HoleSelect[i] = false;
					}
					else
					{
						if (k < 0) aa.SelHole.Add(ID);
						aa.HoleSelect[i] = true;
					}
					draw.DrawHole(ID);
				}
			}
		}
		cam = null;
		draw = null;
		aa = null;
	}
}
