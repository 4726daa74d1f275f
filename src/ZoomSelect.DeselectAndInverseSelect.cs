/*
 * Clears and inverts the current selection of the model items kept on the View component of the
 * "Main Camera" object. Each item kind uses parallel lists on View: an ID list (such as JtID), an
 * On flag list (JOn), a select flag list (JSelect) and a list of selected IDs (SelJt). Both
 * methods keep the select flags and the selected-ID lists in step, then ask the DrawObject
 * component on the same camera to redraw each item they change. Only items whose On flag is true
 * are changed, and the four load kinds are handled only when view.isWF equals 2.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class ZoomSelect : MonoBehaviour
{
	/// <summary>
	/// Unselects every selected item whose On flag is set and leaves the rest of each selected-ID
	/// list as it was. It needs a GameObject named "Main Camera" that carries both a View and a
	/// DrawObject component. The kinds are handled one after another, and each block touches only
	/// its own lists.
	/// </summary>
	public void DeSelect()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();

		int NID, k;
		// Works in two passes: it first copies the IDs to unselect into ListID, then removes them
		// from SelJt. Removing from SelJt while walking it by index would shift later entries down
		// and skip some of them. Example: with SelJt = [5, 9, 12] and JOn true for 5 and 12 but
		// false for 9, ListID becomes [5, 12] and SelJt ends as [9].
		if (view.SelJt.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelJt.Count; i++)
			{
				NID = (int)view.SelJt[i];
				// JtID.IndexOf turns the stored ID into its position in the parallel JOn and
				// JSelect lists. This relies on every ID in SelJt also being in JtID, because a
				// missing ID gives -1 and indexing at -1 throws.
				if (view.JOn[view.JtID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.JtID.IndexOf(NID);
				// The position in SelJt is found again by value on each pass, because earlier
				// removals have shifted the remaining entries.
				view.SelJt.RemoveAt(view.SelJt.IndexOf(NID));
				ListID.RemoveAt(0);
				view.JSelect[k] = false;
				// The redraw comes after JSelect[k] is cleared, so DrawJoint reads the updated
				// flag for this ID.
				drawobj.DrawJoint(NID);
			}
			ListID = null;
		}
		
		// Joint-load selections are cleared only when isWF is 2. In any other mode SelJL and
		// JLSelect are left unchanged, even if they are not empty.
		if (view.SelJL.Count > 0 && view.isWF == 2) {
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelJL.Count; i++)
			{
				NID = (int)view.SelJL[i];
				if (view.JLOn[view.JLID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				// k indexes JLSelect, and it comes from JLID, not from SelJL, because the select
				// flags run parallel to the ID list.
				k = view.JLID.IndexOf(NID);
				view.SelJL.RemoveAt(view.SelJL.IndexOf(NID));
				ListID.RemoveAt(0);
				view.JLSelect[k] = false;
				drawobj.DrawJointLoad(NID);
			}
			ListID = null;
		}
		
		// Concentrated loads follow the same two-pass pattern and the same isWF == 2 condition,
		// using CLID, CLOn and CLSelect.
		if (view.SelCL.Count > 0 && view.isWF == 2) {
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelCL.Count; i++)
			{
				NID = (int)view.SelCL[i];
				if (view.CLOn[view.CLID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.CLID.IndexOf(NID);
				view.SelCL.RemoveAt(view.SelCL.IndexOf(NID));
				ListID.RemoveAt(0);
				view.CLSelect[k] = false;
				drawobj.DrawConLoad(NID);
			}
			ListID = null;
		}

		// Distributed loads follow the same pattern with DLID, DLOn and DLSelect, and are also
		// skipped unless isWF is 2.
		if (view.SelDL.Count > 0 && view.isWF == 2) {
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelDL.Count; i++)
			{
				NID = (int)view.SelDL[i];
				if (view.DLOn[view.DLID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.DLID.IndexOf(NID);
				view.SelDL.RemoveAt(view.SelDL.IndexOf(NID));
				ListID.RemoveAt(0);
				view.DLSelect[k] = false;
				drawobj.DrawDisLoad(NID);
			}
			ListID = null;
		}
		
		// Surface loads are the last kind gated on isWF == 2. Every block after this one runs in
		// any mode.
		if (view.SelSL.Count > 0 && view.isWF == 2) {
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelSL.Count; i++)
			{
				NID = (int)view.SelSL[i];
				if (view.SLOn[view.SLID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.SLID.IndexOf(NID);
				view.SelSL.RemoveAt(view.SelSL.IndexOf(NID));
				ListID.RemoveAt(0);
				view.SLSelect[k] = false;
				drawobj.DrawSurfLoad(NID);
			}
			ListID = null;
		}
		
		// Members are not gated on isWF.
		if (view.SelMem.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelMem.Count; i++)
			{
				NID = (int)view.SelMem[i];
				if (view.MOn[view.MemID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.MemID.IndexOf(NID);
				view.SelMem.RemoveAt(view.SelMem.IndexOf(NID));
				ListID.RemoveAt(0);
				view.MSelect[k] = false;
				// Each unselected member triggers two redraws, DrawMember and DrawGridline, and
				// both get the same ID.
				drawobj.DrawMember(NID);
				drawobj.DrawGridline(NID);
			}
			ListID = null;
		}

		// Rebars use BarID, BarOn and BarSelect, and are redrawn through DrawRebar.
		if (view.SelBar.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelBar.Count; i++)
			{
				NID = (int)view.SelBar[i];
				if (view.BarOn[view.BarID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.BarID.IndexOf(NID);
				view.SelBar.RemoveAt(view.SelBar.IndexOf(NID));
				ListID.RemoveAt(0);
				view.BarSelect[k] = false;
				drawobj.DrawRebar(NID);
			}
			ListID = null;
		}
		
		// Anchor bolts go through the same collect-then-remove passes with ABID, ABOn and
		// ABSelect.
		if (view.SelAB.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelAB.Count; i++)
			{
				NID = (int)view.SelAB[i];
				if (view.ABOn[view.ABID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.ABID.IndexOf(NID);
				view.SelAB.RemoveAt(view.SelAB.IndexOf(NID));
				ListID.RemoveAt(0);
				view.ABSelect[k] = false;
				drawobj.DrawAnchorBolt(NID);
			}
			ListID = null;
		}

		// Structural bolts use SBID, SBOn and SBSelect.
		if (view.SelSB.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelSB.Count; i++)
			{
				NID = (int)view.SelSB[i];
				if (view.SBOn[view.SBID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.SBID.IndexOf(NID);
				view.SelSB.RemoveAt(view.SelSB.IndexOf(NID));
				ListID.RemoveAt(0);
				view.SBSelect[k] = false;
				drawobj.DrawStructBolt(NID);
			}
			ListID = null;
		}
		
		// Welds use WeldID, WeldOn and WeldSelect. As in every block, an ID whose On flag is false
		// stays in SelWeld and keeps its select flag.
		if (view.SelWeld.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelWeld.Count; i++)
			{
				NID = (int)view.SelWeld[i];
				if (view.WeldOn[view.WeldID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.WeldID.IndexOf(NID);
				view.SelWeld.RemoveAt(view.SelWeld.IndexOf(NID));
				ListID.RemoveAt(0);
				view.WeldSelect[k] = false;
				drawobj.DrawWeld(NID);
			}
			ListID = null;
		}
		
		// Ties use TieID, TieOn and TieSelect.
		if (view.SelTie.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelTie.Count; i++)
			{
				NID = (int)view.SelTie[i];
				if (view.TieOn[view.TieID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.TieID.IndexOf(NID);
				view.SelTie.RemoveAt(view.SelTie.IndexOf(NID));
				ListID.RemoveAt(0);
				view.TieSelect[k] = false;
				drawobj.DrawTie(NID);
			}
			ListID = null;
		}
		
		// Octagons use OctID, OctOn and OctSelect.
		if (view.SelOct.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelOct.Count; i++)
			{
				NID = (int)view.SelOct[i];
				if (view.OctOn[view.OctID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.OctID.IndexOf(NID);
				view.SelOct.RemoveAt(view.SelOct.IndexOf(NID));
				ListID.RemoveAt(0);
				view.OctSelect[k] = false;
				drawobj.DrawOctagon(NID);
			}
			ListID = null;
		}
		
		// Plates use PLID, PLOn and PLSelect.
		if (view.SelPL.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelPL.Count; i++)
			{
				NID = (int)view.SelPL[i];
				if (view.PLOn[view.PLID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.PLID.IndexOf(NID);
				view.SelPL.RemoveAt(view.SelPL.IndexOf(NID));
				ListID.RemoveAt(0);
				view.PLSelect[k] = false;
				drawobj.DrawPlate(NID);
			}
			ListID = null;
		}
		
		// The selected-ID list and ID list here are SelMP and MPID, but the parallel flags are
		// named MiscPLOn and MiscPLSelect. Any change must keep all four the same length and
		// order.
		if (view.SelMP.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelMP.Count; i++)
			{
				NID = (int)view.SelMP[i];
				if (view.MiscPLOn[view.MPID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.MPID.IndexOf(NID);
				view.SelMP.RemoveAt(view.SelMP.IndexOf(NID));
				ListID.RemoveAt(0);
				view.MiscPLSelect[k] = false;
				drawobj.DrawMiscPlate(NID);
			}
			ListID = null;
		}
		
		// The text kind pairs TextID with TxtOn and TxtSelect, which use a different prefix than
		// the ID list.
		if (view.SelText.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelText.Count; i++)
			{
				NID = (int)view.SelText[i];
				if (view.TxtOn[view.TextID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.TextID.IndexOf(NID);
				view.SelText.RemoveAt(view.SelText.IndexOf(NID));
				ListID.RemoveAt(0);
				view.TxtSelect[k] = false;
				drawobj.DrawText(NID);
			}
			ListID = null;
		}
		
		// Dimensions use DimID, DimOn and DimSelect.
		if (view.SelDim.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelDim.Count; i++)
			{
				NID = (int)view.SelDim[i];
				if (view.DimOn[view.DimID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.DimID.IndexOf(NID);
				view.SelDim.RemoveAt(view.SelDim.IndexOf(NID));
				ListID.RemoveAt(0);
				view.DimSelect[k] = false;
				drawobj.DrawDimen(NID);
			}
			ListID = null;
		}
		
		// Lines use LineID, LineOn and LineSelect.
		if (view.SelLine.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelLine.Count; i++)
			{
				NID = (int)view.SelLine[i];
				if (view.LineOn[view.LineID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.LineID.IndexOf(NID);
				view.SelLine.RemoveAt(view.SelLine.IndexOf(NID));
				ListID.RemoveAt(0);
				view.LineSelect[k] = false;
				drawobj.DrawLine(NID);
			}
			ListID = null;
		}
		
		// WS items use WSID, WSOn and WSSelect, and are redrawn through DrawWSymbol.
		if (view.SelWS.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelWS.Count; i++)
			{
				NID = (int)view.SelWS[i];
				if (view.WSOn[view.WSID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.WSID.IndexOf(NID);
				view.SelWS.RemoveAt(view.SelWS.IndexOf(NID));
				ListID.RemoveAt(0);
				view.WSSelect[k] = false;
				drawobj.DrawWSymbol(NID);
			}
			ListID = null;
		}
		
		// KT items use KTID, KTOn and KTSelect.
		if (view.SelKT.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelKT.Count; i++)
			{
				NID = (int)view.SelKT[i];
				if (view.KTOn[view.KTID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.KTID.IndexOf(NID);
				view.SelKT.RemoveAt(view.SelKT.IndexOf(NID));
				ListID.RemoveAt(0);
				view.KTSelect[k] = false;
				drawobj.DrawKT(NID);
			}
			ListID = null;
		}
		
		// Holes are the last kind. After this block, every kind's selected-ID list holds only IDs
		// whose On flag was false.
		if (view.SelHole.Count > 0)
		{
			List<int> ListID = new List<int>();
			ListID.Clear();
			for (int i = 0; i < view.SelHole.Count; i++)
			{
				NID = (int)view.SelHole[i];
				if (view.HoleOn[view.HoleID.IndexOf(NID)])
				{
					ListID.Add(NID);
				}
			}
			while (ListID.Count > 0)
			{
				NID = (int)ListID[0];
				k = view.HoleID.IndexOf(NID);
				view.SelHole.RemoveAt(view.SelHole.IndexOf(NID));
				ListID.RemoveAt(0);
				view.HoleSelect[k] = false;
				drawobj.DrawHole(NID);
			}
			ListID = null;
		}
		
		// Clearing the locals only drops these references; the components on the camera are not
		// affected.
		drawobj = null;
		view = null;
	}

	/// <summary>
	/// For each kind, flips the select flag of every item whose On flag is set, adds or removes its
	/// ID in the selected-ID list to match, and redraws it. Example: with JtID = [5, 9], JSelect =
	/// [true, false], SelJt = [5] and both On, the result is JSelect = [false, true] and SelJt =
	/// [9]. Items whose On flag is false keep their state.
	/// </summary>
	public void InverseSelect()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject drawobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int NID, k;

		// Unlike DeSelect, this walks each kind by position from 0 up to its count field (here
		// NJoints). JOn, JtID and JSelect must therefore hold at least NJoints entries.
		if (view.NJoints > 0)
		{
			for (int i = 0; i < view.NJoints; i++)
			{
				if (view.JOn[i])
				{
					NID = (int)view.JtID[i];
					// k is the ID's position in SelJt, or -1 if it is absent. The select flag, not
					// list membership, decides which way the item moves.
					k = view.SelJt.IndexOf(NID);
					if (!view.JSelect[i])
					{
						// Adding only when k < 0 keeps SelJt free of duplicates, even if it
						// already held this ID while the flag was false.
						if (k < 0)
						{
							view.SelJt.Add(NID);
						}
					}
					else
					{
						// Removing only when k >= 0 avoids RemoveAt(-1) when the flag was true but
						// the ID was missing from SelJt.
						if (k >= 0)
						{
							view.SelJt.RemoveAt(k);
						}
					}
					// The flag is flipped after the list update, because the branch above reads
					// the old value.
					view.JSelect[i] = !view.JSelect[i];
					drawobj.DrawJoint(NID);
				}
			}
		}

		
		// Joint loads are inverted only when isWF is 2, the same condition DeSelect uses.
		if (view.NJLoads > 0 && view.isWF == 2) {
			for (int i = 0; i < view.NJLoads; i++)
			{
				if (view.JLOn[i])
				{
					NID = (int)view.JLID[i];
					k = view.SelJL.IndexOf(NID);
					if (!view.JLSelect[i])
					{
						if (k < 0)
						{
							view.SelJL.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelJL.RemoveAt(k);
						}
					}
					view.JLSelect[i] = !view.JLSelect[i];
					drawobj.DrawJointLoad(NID);
				}
			}
		}
		
		// Concentrated loads are inverted under the same isWF == 2 condition, using CLID, CLOn,
		// CLSelect and SelCL.
		if (view.NCLoads > 0 && view.isWF == 2) {
			for (int i = 0; i < view.NCLoads; i++)
			{
				if (view.CLOn[i])
				{
					NID = (int)view.CLID[i];
					k = view.SelCL.IndexOf(NID);
					if (!view.CLSelect[i])
					{
						if (k < 0)
						{
							view.SelCL.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelCL.RemoveAt(k);
						}
					}
					view.CLSelect[i] = !view.CLSelect[i];
					drawobj.DrawConLoad(NID);
				}
			}
		}
		
		// Distributed loads are also inverted only when isWF is 2.
		if (view.NDLoads > 0 && view.isWF == 2) {
			for (int i = 0; i < view.NDLoads; i++)
			{
				if (view.DLOn[i])
				{
					NID = (int)view.DLID[i];
					k = view.SelDL.IndexOf(NID);
					if (!view.DLSelect[i])
					{
						if (k < 0)
						{
							view.SelDL.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelDL.RemoveAt(k);
						}
					}
					view.DLSelect[i] = !view.DLSelect[i];
					drawobj.DrawDisLoad(NID);
				}
			}
		}
		
		// Surface loads are the last kind gated on isWF == 2.
		if (view.NSLoads > 0 && view.isWF == 2) {
			for (int i = 0; i < view.NSLoads; i++)
			{
				if (view.SLOn[i])
				{
					NID = (int)view.SLID[i];
					k = view.SelSL.IndexOf(NID);
					if (!view.SLSelect[i])
					{
						if (k < 0)
						{
							view.SelSL.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelSL.RemoveAt(k);
						}
					}
					view.SLSelect[i] = !view.SLSelect[i];
					drawobj.DrawSurfLoad(NID);
				}
			}
		}

		// Plates come before members here, while DeSelect handles members first. The order does
		// not matter, because each block touches only its own lists.
		if (view.NPlates > 0)
		{
			for (int i = 0; i < view.NPlates; i++)
			{
				if (view.PLOn[i])
				{
					NID = (int)view.PLID[i];
					k = view.SelPL.IndexOf(NID);
					if (!view.PLSelect[i])
					{
						if (k < 0)
						{
							view.SelPL.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelPL.RemoveAt(k);
						}
					}
					view.PLSelect[i] = !view.PLSelect[i];
					drawobj.DrawPlate(NID);
				}
			}
		}
		
		// Members are walked up to NMembers, with MOn, MemID and MSelect as the parallel lists.
		if (view.NMembers > 0)
		{
			for (int i = 0; i < view.NMembers; i++)
			{
				if (view.MOn[i])
				{
					NID = (int)view.MemID[i];
					k = view.SelMem.IndexOf(NID);
					if (!view.MSelect[i])
					{
						if (k < 0)
						{
							view.SelMem.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelMem.RemoveAt(k);
						}
					}
					view.MSelect[i] = !view.MSelect[i];
					// As in DeSelect, a toggled member redraws both its member and its gridline
					// under the same ID.
					drawobj.DrawMember(NID);
					drawobj.DrawGridline(NID);
				}
			}
		}
		
		// Rebars are walked up to NBars.
		if (view.NBars > 0)
		{
			for (int i = 0; i < view.NBars; i++)
			{
				if (view.BarOn[i])
				{
					NID = (int)view.BarID[i];
					k = view.SelBar.IndexOf(NID);
					if (!view.BarSelect[i])
					{
						if (k < 0)
						{
							view.SelBar.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelBar.RemoveAt(k);
						}
					}
					view.BarSelect[i] = !view.BarSelect[i];
					drawobj.DrawRebar(NID);
				}
			}
		}
		
		// Anchor bolts are walked up to NABolts.
		if (view.NABolts > 0)
		{
			for (int i = 0; i < view.NABolts; i++)
			{
				if (view.ABOn[i])
				{
					NID = (int)view.ABID[i];
					k = view.SelAB.IndexOf(NID);
					if (!view.ABSelect[i])
					{
						if (k < 0)
						{
							view.SelAB.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelAB.RemoveAt(k);
						}
					}
					view.ABSelect[i] = !view.ABSelect[i];
					drawobj.DrawAnchorBolt(NID);
				}
			}
		}
		

		// Structural bolts are walked up to NSBolts.
		if (view.NSBolts > 0)
		{
			for (int i = 0; i < view.NSBolts; i++)
			{
				if (view.SBOn[i])
				{
					NID = (int)view.SBID[i];
					k = view.SelSB.IndexOf(NID);
					if (!view.SBSelect[i])
					{
						if (k < 0)
						{
							view.SelSB.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelSB.RemoveAt(k);
						}
					}
					view.SBSelect[i] = !view.SBSelect[i];
					drawobj.DrawStructBolt(NID);
				}
			}
		}
		
		// Welds are walked up to NWelds.
		if (view.NWelds > 0)
		{
			for (int i = 0; i < view.NWelds; i++)
			{
				if (view.WeldOn[i])
				{
					NID = (int)view.WeldID[i];
					k = view.SelWeld.IndexOf(NID);
					if (!view.WeldSelect[i])
					{
						if (k < 0)
						{
							view.SelWeld.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelWeld.RemoveAt(k);
						}
					}
					view.WeldSelect[i] = !view.WeldSelect[i];
					drawobj.DrawWeld(NID);
				}
			}
		}
		
		// Ties are walked up to NTies.
		if (view.NTies > 0)
		{
			for (int i = 0; i < view.NTies; i++)
			{
				if (view.TieOn[i])
				{
					NID = (int)view.TieID[i];
					k = view.SelTie.IndexOf(NID);
					if (!view.TieSelect[i])
					{
						if (k < 0)
						{
							view.SelTie.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelTie.RemoveAt(k);
						}
					}
					view.TieSelect[i] = !view.TieSelect[i];
					drawobj.DrawTie(NID);
				}
			}
		}
		
		// Octagons are walked up to NOcts.
		if (view.NOcts > 0)
		{
			for (int i = 0; i < view.NOcts; i++)
			{
				if (view.OctOn[i])
				{
					NID = (int)view.OctID[i];
					k = view.SelOct.IndexOf(NID);
					if (!view.OctSelect[i])
					{
						if (k < 0)
						{
							view.SelOct.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelOct.RemoveAt(k);
						}
					}
					view.OctSelect[i] = !view.OctSelect[i];
					drawobj.DrawOctagon(NID);
				}
			}
		}
		
		// Misc plates pair the count NMiscPlates and IDs in MPID with flags in MiscPLOn and
		// MiscPLSelect, and selected IDs in SelMP.
		if (view.NMiscPlates > 0)
		{
			for (int i = 0; i < view.NMiscPlates; i++)
			{
				if (view.MiscPLOn[i])
				{
					NID = (int)view.MPID[i];
					k = view.SelMP.IndexOf(NID);
					if (!view.MiscPLSelect[i])
					{
						if (k < 0)
						{
							view.SelMP.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelMP.RemoveAt(k);
						}
					}
					view.MiscPLSelect[i] = !view.MiscPLSelect[i];
					drawobj.DrawMiscPlate(NID);
				}
			}
		}
		
		// Texts are walked up to NTexts, with flags in TxtOn and TxtSelect.
		if (view.NTexts > 0)
		{
			for (int i = 0; i < view.NTexts; i++)
			{
				if (view.TxtOn[i])
				{
					NID = (int)view.TextID[i];
					k = view.SelText.IndexOf(NID);
					if (!view.TxtSelect[i])
					{
						if (k < 0)
						{
							view.SelText.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelText.RemoveAt(k);
						}
					}
					view.TxtSelect[i] = !view.TxtSelect[i];
					drawobj.DrawText(NID);
				}
			}
		}
		
		// Dimensions are walked up to NDimens.
		if (view.NDimens > 0)
		{
			for (int i = 0; i < view.NDimens; i++)
			{
				if (view.DimOn[i])
				{
					NID = (int)view.DimID[i];
					k = view.SelDim.IndexOf(NID);
					if (!view.DimSelect[i])
					{
						if (k < 0)
						{
							view.SelDim.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelDim.RemoveAt(k);
						}
					}
					view.DimSelect[i] = !view.DimSelect[i];
					drawobj.DrawDimen(NID);
				}
			}
		}
		
		// Lines are walked up to NLines.
		if (view.NLines > 0)
		{
			for (int i = 0; i < view.NLines; i++)
			{
				if (view.LineOn[i])
				{
					NID = (int)view.LineID[i];
					k = view.SelLine.IndexOf(NID);
					if (!view.LineSelect[i])
					{
						if (k < 0)
						{
							view.SelLine.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelLine.RemoveAt(k);
						}
					}
					view.LineSelect[i] = !view.LineSelect[i];
					drawobj.DrawLine(NID);
				}
			}
		}
		
		// WS items are walked up to NWSymbols.
		if (view.NWSymbols > 0)
		{
			for (int i = 0; i < view.NWSymbols; i++)
			{
				if (view.WSOn[i])
				{
					NID = (int)view.WSID[i];
					k = view.SelWS.IndexOf(NID);
					if (!view.WSSelect[i])
					{
						if (k < 0)
						{
							view.SelWS.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelWS.RemoveAt(k);
						}
					}
					view.WSSelect[i] = !view.WSSelect[i];
					drawobj.DrawWSymbol(NID);
				}
			}
		}
		
		// KT items are walked up to NKTs.
		if (view.NKTs > 0)
		{
			for (int i = 0; i < view.NKTs; i++)
			{
				if (view.KTOn[i])
				{
					NID = (int)view.KTID[i];
					k = view.SelKT.IndexOf(NID);
					if (!view.KTSelect[i])
					{
						if (k < 0)
						{
							view.SelKT.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelKT.RemoveAt(k);
						}
					}
					view.KTSelect[i] = !view.KTSelect[i];
					drawobj.DrawKT(NID);
				}
			}
		}
		
		// Holes are the final kind. A count of zero skips the block, leaving SelHole untouched.
		if (view.NHoles > 0)
		{
			for (int i = 0; i < view.NHoles; i++)
			{
				if (view.HoleOn[i])
				{
					NID = (int)view.HoleID[i];
					k = view.SelHole.IndexOf(NID);
					if (!view.HoleSelect[i])
					{
						if (k < 0)
						{
							view.SelHole.Add(NID);
						}
					}
					else
					{
						if (k >= 0)
						{
							view.SelHole.RemoveAt(k);
						}
					}
					view.HoleSelect[i] = !view.HoleSelect[i];
					drawobj.DrawHole(NID);
				}
			}
		}
		
		// Clearing the locals only drops these references before the method returns.
		drawobj = null;
		view = null;
	}
}
