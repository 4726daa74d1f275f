/*
 * Builds up the structural model kept in the View component on the "Main Camera" object, adding
 * joints, members, plates, loads, holes, bolts, welds, fittings and annotations. Most methods read
 * their inputs from View's form fields and dropdowns, multiply lengths by 25.4 (inches to
 * millimetres) when view.isUnit is false, and append one entry to each of View's parallel per-item
 * lists. A new item takes ID maxXID + 1 and raises its count, and a DrawObject method then renders
 * it by that ID; SaveView records the model. The Apply methods loop over the current selection and
 * call the single-item adders with a flag that defers saving until their loop ends. Items at list
 * positions below the NLock counts are left untouched.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AddTools : MonoBehaviour
{
	/// <summary>
	/// Adds a surface load on plate mid1 for the load case picked in listBLC and the direction
	/// picked in listSLDirect. If a load with the same plate, case and direction already exists,
	/// only its value is overwritten. The value comes from inSLValue; blank or unparsable text
	/// gives 0, and then the call does nothing. An m8 below 2 saves the view at once, while
	/// ApplySurfLoads passes 2 so it can save once after its loop.
	/// </summary>
	public void AddSurfLoad(int mid1, int m8)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		// PLID maps plate IDs to list positions. An unknown ID gives -1, which the lock check
		// below refuses.
		int plateIndex = view.PLID.IndexOf(mid1);
		int blcIndex = view.listBLC.value;
		int directIndex = view.listSLDirect.value;
		// Dropdown indices are 0-based while load cases are stored 1-based, so the first dropdown
		// entry becomes case 1.
		int blcNo = blcIndex + 1;
		// When IsOutOfLimits reports true, the alert is shown and no load is stored.
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		// Plates at positions below NLockPlates are locked and take no new loads, and an unknown
		// plate (index -1) is refused the same way. In that case the alert is shown and the else
		// branch is skipped, so nothing is stored.
		if (view.NPlates <= 0 || plateIndex < 0 || plateIndex < view.NLockPlates)
		{
			view.txtAlert.text = "no plate is avaiable to add loading";
			view.AlertPanel.SetActive(true);
		}
		else
		{
			// A case number outside 1..NBLCs returns without an alert.
			if (blcNo > view.NBLCs || blcNo <= 0)
			{
				return;
			}
			// TryParse leaves loadValue at 0 on bad text, and any magnitude under View.zero0 skips
			// the whole add.
			float.TryParse(view.inSLValue.text, out var loadValue);
			if (!(Mathf.Abs(loadValue) < View.zero0))
			{
				if (!view.isUnit)
				{
					// When isUnit is false the entry is multiplied by 6.895 before it is stored,
					// so every stored value is in one unit system whatever the form shows.
					loadValue *= 6.895f;
				}
				// maxSLValue holds the largest magnitude among stored surface loads. It only grows
				// here, also when an existing load is overwritten.
				if (Mathf.Abs(loadValue) > view.maxSLValue)
				{
					view.maxSLValue = Mathf.Abs(loadValue);
				}
				DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
				// The direction is matched 1-based, the same numbering that is stored in SLDirect.
				int sameID = FindSameSurfLoad(mid1, blcNo, directIndex + 1);
				// A positive ID means a load on this plate, case and direction already exists.
				// Only its value changes and it is redrawn, so repeated adds never duplicate it.
				if (sameID > 0)
				{
					int index = view.SLID.IndexOf(sameID);
					view.SLValue[index] = loadValue;
					drawObject.DrawSurfLoad(sameID);
				}
				else
				{
					// Each SL list is parallel: position i in every one of them describes the same
					// load, so each list gets exactly one entry here. Example: with maxSLID at 7,
					// the new load gets ID 8 and is drawn by that ID.
					view.SLBLC.Add(blcNo);
					view.SLPlate.Add(mid1);
					view.SLDirect.Add(directIndex + 1);
					view.SLValue.Add(loadValue);
					view.SLSelect.Add(false);
					view.SLOn.Add(true);
					view.maxSLID++;
					view.SLID.Add(view.maxSLID);
					view.NSLoads++;
					drawObject.DrawSurfLoad(view.maxSLID);
				}
				// Only callers passing m8 below 2 save here; bulk callers pass 2 and save once
				// themselves.
				if (m8 < 2)
				{
					view.SaveView();
				}
			}
		}
	}

	/// <summary>
	/// Scans the first NSLoads entries of the parallel SL lists and returns the ID of the first
	/// load with the same plate, case and direction, or 0 when none matches. Callers treat any
	/// positive result as a hit.
	/// </summary>
	public int FindSameSurfLoad(int mid, int jBLC, int iDirect)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int result = 0;
		if (view.NSLoads > 0)
		{
			for (int i = 0; i < view.NSLoads; i++)
			{
				if (mid == view.SLPlate[i] && jBLC == view.SLBLC[i] && iDirect == view.SLDirect[i])
				{
					result = view.SLID[i];
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Applies the action chosen in listSLWays to the current selection. Value 1 adds a load to
	/// each selected plate, 3 changes the direction, 4 replaces the value, and any value not
	/// handled by those branches scales the selected loads by a factor. Values 0 and 2 return
	/// without changes or saving. The method runs only when IsOutOfLimits is false and view.isWF
	/// equals 2, and it saves once at the end.
	/// </summary>
	public void ApplySurfLoads()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
		}
		else
		{
			if (view.isWF != 2)
			{
				return;
			}
			DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
			// Adding needs at least one unlocked plate (NPlates above NLockPlates). Otherwise
			// control passes to the else branch below.
			if (view.listSLWays.value == 1 && view.NPlates > 0 && view.NPlates > view.NLockPlates)
			{
				// Each selected plate that is visible (PLOn) and unlocked goes to AddSurfLoad with
				// m8 = 2. Every call reads the same inSLValue, listBLC and listSLDirect, so all
				// these plates get the same load.
				for (int i = 0; i < view.SelPL.Count; i++)
				{
					int plateID = view.SelPL[i];
					int plateIndex = view.PLID.IndexOf(plateID);
					// plateIndex + 1 > NLockPlates is the same lock rule, written with a 1-based count.
					if (view.PLOn[plateIndex] && plateIndex + 1 > view.NLockPlates)
					{
						AddSurfLoad(plateID, 2);
					}
				}
			}
			else
			{
				if (view.listSLWays.value == 0 || view.listSLWays.value == 2)
				{
					return;
				}
				// Direction change: each selected load that is unlocked (its 1-based position
				// above NLockSLoads) and visible gets the new 1-based direction and is redrawn.
				// Its value stays as it is.
				if (view.listSLWays.value == 3)
				{
					int directIndex = view.listSLDirect.value;
					if (view.SelSL.Count > 0)
					{
						for (int j = 0; j < view.SelSL.Count; j++)
						{
							int loadID = view.SelSL[j];
							int loadIndex = view.SLID.IndexOf(loadID);
							if (loadIndex + 1 > view.NLockSLoads && view.SLOn[loadIndex])
							{
								view.SLDirect[loadIndex] = directIndex + 1;
								drawObject.DrawSurfLoad(loadID);
							}
						}
					}
				}
				else if (view.listSLWays.value == 4)
				{
					// Replace value: the entry is parsed and converted once, then written to every
					// selected load that is unlocked and visible. A zero entry returns before
					// anything is changed or saved.
					float.TryParse(view.inSLValue.text, out var loadValue);
					if (Mathf.Abs(loadValue) < View.zero0)
					{
						return;
					}
					if (!view.isUnit)
					{
						loadValue *= 6.895f;
					}
					if (view.SelSL.Count > 0)
					{
						for (int k = 0; k < view.SelSL.Count; k++)
						{
							int loadID = view.SelSL[k];
							int loadIndex = view.SLID.IndexOf(loadID);
							if (loadIndex + 1 > view.NLockSLoads && view.SLOn[loadIndex])
							{
								view.SLValue[loadIndex] = loadValue;
								if (Mathf.Abs(loadValue) > view.maxSLValue)
								{
									view.maxSLValue = Mathf.Abs(loadValue);
								}
								drawObject.DrawSurfLoad(loadID);
							}
						}
					}
				}
				else
				{
					// Scale branch: the entry is a plain multiplier, so no unit conversion is
					// applied. Example: a factor of 1.5 on a stored 10 gives 15, and maxSLValue
					// rises to 15 if it was lower. A factor near 0 returns, so loads cannot be
					// scaled to zero here.
					if (!float.TryParse(view.inSLValue.text, out var factor))
					{
						factor = 0f;
					}
					if (Mathf.Abs(factor) < View.zero0)
					{
						return;
					}
					if (view.SelSL.Count > 0)
					{
						for (int l = 0; l < view.SelSL.Count; l++)
						{
							int loadID = view.SelSL[l];
							int loadIndex = view.SLID.IndexOf(loadID);
							// Locked loads (1-based position at or under NLockSLoads) and hidden
							// loads are skipped.
							if (loadIndex + 1 <= view.NLockSLoads || !view.SLOn[loadIndex])
							{
								continue;
							}
							view.SLValue[loadIndex] = factor * view.SLValue[loadIndex];
							drawObject.DrawSurfLoad(loadID);
							if (Mathf.Abs(view.SLValue[loadIndex]) > view.maxSLValue)
							{
								view.maxSLValue = Mathf.Abs(view.SLValue[loadIndex]);
							}
						}
					}
				}
			}
			// Reached by every path that did not return early, so one save covers the whole batch.
			view.SaveView();
		}
	}

	/// <summary>
	/// Adds a distributed load on member mid1 from startDist to endDist along it, with startValue
	/// and endValue as its start and end values. If a load exists with the same member, case and
	/// direction and with both ends within 25 of the new ones, its values are overwritten instead.
	/// Neither distance may exceed the member length, and the end may not come before the start.
	/// Entering 0 for both distances stores a full-length load.
	/// </summary>
	public void AddDisLoad(int mid1, int m8)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int memberIndex = view.MemID.IndexOf(mid1);
		int blcIndex = view.listBLC.value;
		int directIndex = view.listDLDirect.value;
		int blcNo = blcIndex + 1;
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.NMembers <= 0 || memberIndex < 0 || memberIndex < view.NLockMembers)
		{
			view.txtAlert.text = "no member is avaiable to add loading";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (blcNo > view.NBLCs || blcNo <= 0)
		{
			return;
		}
		// Both values and both distances are converted when isUnit is false: values by 14.584 and
		// distances by 25.4. Text that does not parse leaves 0.
		float.TryParse(view.inDLValue1.text, out var startValue);
		if (!view.isUnit)
		{
			startValue *= 14.584f;
		}
		float.TryParse(view.inDLDist1.text, out var startDist);
		if (!view.isUnit)
		{
			startDist *= 25.4f;
		}
		// The member length is the straight distance between its left and right joints, found
		// through JtID. Example: joints at (0,0,0) and (3000,4000,0) give 5000.
		int index = view.JtID.IndexOf(view.LJoint[memberIndex]);
		float x = view.JX[index];
		float y = view.JY[index];
		float z = view.JZ[index];
		index = view.JtID.IndexOf(view.RJoint[memberIndex]);
		float memberLength = Mathf.Sqrt(Mathf.Pow(view.JX[index] - x, 2f) + Mathf.Pow(view.JY[index] - y, 2f) + Mathf.Pow(view.JZ[index] - z, 2f));
		// startDist is checked before the end entries are even read, so a bad start stops the add
		// with a single alert.
		if (startDist > memberLength)
		{
			view.txtAlert.text = "loading location outside of member";
			view.AlertPanel.SetActive(true);
			return;
		}
		float.TryParse(view.inDLValue2.text, out var endValue);
		if (!view.isUnit)
		{
			endValue *= 14.584f;
		}
		float.TryParse(view.inDLDist2.text, out var endDist);
		if (!view.isUnit)
		{
			endDist *= 25.4f;
		}
		if (endDist > memberLength)
		{
			view.txtAlert.text = "loading location outside of member";
			view.AlertPanel.SetActive(true);
			return;
		}
		// Equal distances pass this check; only an end before the start is refused.
		if (endDist < startDist)
		{
			view.txtAlert.text = " end location should be bigger than starting location ";
			view.AlertPanel.SetActive(true);
			return;
		}
		// Both values near zero means there is no load, so the call returns silently.
		if (Mathf.Abs(startValue) < View.zero0 && Mathf.Abs(endValue) < View.zero0)
		{
			return;
		}
		// 0 and 0 for the two distances are read as the whole member: with the 5000-long member
		// above, the load spans 0 to 5000. This runs after the order check, which 0 and 0 pass.
		if (Mathf.Abs(startDist) < View.zero0 && Mathf.Abs(endDist) < View.zero0)
		{
			endDist = memberLength;
		}
		// maxDLValue is raised by the larger end magnitude before the duplicate test, so it also
		// grows when an existing load is overwritten.
		if (Mathf.Abs(startValue) > view.maxDLValue)
		{
			view.maxDLValue = Mathf.Abs(startValue);
		}
		if (Mathf.Abs(endValue) > view.maxDLValue)
		{
			view.maxDLValue = Mathf.Abs(endValue);
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		// Distances are part of the match, with a tolerance of 25 each way, so loads on the same
		// member over clearly different spans are kept apart.
		int sameID = FindSameDisLoad(mid1, blcNo, directIndex + 1, startDist, endDist);
		// On a match only the two values change. The existing load keeps its stored distances,
		// even when the new ones differ by up to 25.
		if (sameID > 0)
		{
			int index2 = view.DLID.IndexOf(sameID);
			view.DLValue1[index2] = startValue;
			view.DLValue2[index2] = endValue;
			drawObject.DrawDisLoad(sameID);
		}
		else
		{
			// One entry goes to every DL list so their positions stay aligned; the next ID is then
			// assigned and the load is drawn by it.
			view.DLBLC.Add(blcNo);
			view.DLMember.Add(mid1);
			view.DLDirect.Add(directIndex + 1);
			view.DLValue1.Add(startValue);
			view.DLDist1.Add(startDist);
			view.DLValue2.Add(endValue);
			view.DLDist2.Add(endDist);
			view.DLSelect.Add(false);
			view.DLOn.Add(true);
			view.maxDLID++;
			view.DLID.Add(view.maxDLID);
			view.NDLoads++;
			drawObject.DrawDisLoad(view.maxDLID);
		}
		// As in AddSurfLoad, bulk callers pass 2 so that they can save once after their loop.
		if (m8 < 2)
		{
			view.SaveView();
		}
	}

	/// <summary>
	/// Returns the ID of the first of the NDLoads loads whose member, case and direction equal the
	/// arguments and whose start and end distances each differ from d1 and d2 by less than 25, or 0
	/// when none does. Example: a stored load from 1000 to 3000 matches a request for 1010 to 2990,
	/// but not one for 1030 to 3000.
	/// </summary>
	public int FindSameDisLoad(int mid1, int mBLC, int iDirect, float d1, float d2)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int result = 0;
		if (view.NDLoads > 0)
		{
			for (int i = 0; i < view.NDLoads; i++)
			{
				float startDiff = Mathf.Abs(d1 - view.DLDist1[i]);
				float endDiff = Mathf.Abs(d2 - view.DLDist2[i]);
				if (mid1 == view.DLMember[i] && mBLC == view.DLBLC[i] && iDirect == view.DLDirect[i] && startDiff < 25f && endDiff < 25f)
				{
					result = view.DLID[i];
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Works like ApplySurfLoads for distributed loads, with one more action: value 5 of listDLWays
	/// moves the start and end distances of the selected loads. Value 4 replaces both end values.
	/// The scaling branch multiplies both values by the factor read from inDLValue1.
	/// </summary>
	public void ApplyDisLoads()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.isWF != 2)
		{
			return;
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		// Each selected member that is visible (MOn) and unlocked gets a load through AddDisLoad
		// with m8 = 2. Every call reads the same input fields.
		if (view.listDLWays.value == 1 && view.NMembers > 0 && view.NMembers > view.NLockMembers)
		{
			for (int i = 0; i < view.SelMem.Count; i++)
			{
				int memberID = view.SelMem[i];
				int memberIndex = view.MemID.IndexOf(memberID);
				if (view.MOn[memberIndex] && memberIndex + 1 > view.NLockMembers)
				{
					AddDisLoad(memberID, 2);
				}
			}
		}
		else
		{
			if (view.listDLWays.value == 0 || view.listDLWays.value == 2)
			{
				return;
			}
			if (view.listDLWays.value == 3)
			{
				int directIndex = view.listDLDirect.value;
				if (view.SelDL.Count > 0)
				{
					for (int j = 0; j < view.SelDL.Count; j++)
					{
						int loadID = view.SelDL[j];
						int loadIndex = view.DLID.IndexOf(loadID);
						if (loadIndex + 1 > view.NLockDLoads && view.DLOn[loadIndex])
						{
							view.DLDirect[loadIndex] = directIndex + 1;
							drawObject.DrawDisLoad(loadID);
						}
					}
				}
			}
			else if (view.listDLWays.value == 4)
			{
				// Both values are converted once. The branch returns only when both are near zero,
				// so a single zero end is allowed, for example a load rising from 0 to 5.
				float.TryParse(view.inDLValue1.text, out var startValue);
				if (!view.isUnit)
				{
					startValue *= 14.584f;
				}
				float.TryParse(view.inDLValue2.text, out var endValue);
				if (!view.isUnit)
				{
					endValue *= 14.584f;
				}
				if (Mathf.Abs(startValue) < View.zero0 && Mathf.Abs(endValue) < View.zero0)
				{
					return;
				}
				if (view.SelDL.Count > 0)
				{
					for (int k = 0; k < view.SelDL.Count; k++)
					{
						int loadID = view.SelDL[k];
						int loadIndex = view.DLID.IndexOf(loadID);
						if (loadIndex + 1 <= view.NLockDLoads || !view.DLOn[loadIndex])
						{
							continue;
						}
						view.DLValue1[loadIndex] = startValue;
						view.DLValue2[loadIndex] = endValue;
						if (Mathf.Abs(startValue) > view.maxDLValue)
						{
							view.maxDLValue = Mathf.Abs(startValue);
						}
						if (Mathf.Abs(endValue) > view.maxDLValue)
						{
							view.maxDLValue = Mathf.Abs(endValue);
						}
						drawObject.DrawDisLoad(loadID);
					}
				}
			}
			else if (view.listDLWays.value == 5)
			{
				// The new distances are converted once but checked for each load, since each
				// selected load sits on a member with its own length.
				float.TryParse(view.inDLDist1.text, out var startDist);
				if (!view.isUnit)
				{
					startDist *= 25.4f;
				}
				float.TryParse(view.inDLDist2.text, out var endDist);
				if (!view.isUnit)
				{
					endDist *= 25.4f;
				}
				if (view.SelDL.Count > 0)
				{
					for (int l = 0; l < view.SelDL.Count; l++)
					{
						int loadID = view.SelDL[l];
						int loadIndex = view.DLID.IndexOf(loadID);
						int index = view.MemID.IndexOf(view.DLMember[loadIndex]);
						int index2 = view.JtID.IndexOf(view.LJoint[index]);
						float x = view.JX[index2];
						float y = view.JY[index2];
						float z = view.JZ[index2];
						index2 = view.JtID.IndexOf(view.RJoint[index]);
						float x2 = view.JX[index2];
						float y2 = view.JY[index2];
						float z2 = view.JZ[index2];
						float memberLength = Mathf.Sqrt(Mathf.Pow(x2 - x, 2f) + Mathf.Pow(y2 - y, 2f) + Mathf.Pow(z2 - z, 2f));
						// Distances are written only when the load is unlocked and both are
						// strictly shorter than its member. Unlike AddDisLoad, this branch makes
						// no order check and shows no alert.
						if (loadIndex + 1 > view.NLockDLoads && startDist < memberLength && endDist < memberLength)
						{
							view.DLDist1[loadIndex] = startDist;
							view.DLDist2[loadIndex] = endDist;
						}
						// 0 and 0 set the end to the full member length, as in AddDisLoad. For an
						// unlocked load, the write above has already stored 0 as the start.
						if (Mathf.Abs(startDist) < View.zero0 && Mathf.Abs(endDist) < View.zero0)
						{
							view.DLDist2[loadIndex] = memberLength;
						}
						// Every selected load is redrawn, whether or not its distances changed.
						drawObject.DrawDisLoad(loadID);
					}
				}
			}
			else
			{
				// Scaling takes its factor from inDLValue1 and applies no conversion. A failed
				// parse leaves 0, which returns here.
				float.TryParse(view.inDLValue1.text, out var factor);
				if (Mathf.Abs(factor) < View.zero0)
				{
					return;
				}
				if (view.SelDL.Count > 0)
				{
					for (int m = 0; m < view.SelDL.Count; m++)
					{
						int loadID = view.SelDL[m];
						int loadIndex = view.DLID.IndexOf(loadID);
						if (loadIndex + 1 <= view.NLockDLoads || !view.DLOn[loadIndex])
						{
							continue;
						}
						// Both end values are scaled by the same factor, so the shape of a varying
						// load is kept: 2 and 4 scaled by 1.5 become 3 and 6.
						view.DLValue1[loadIndex] = factor * view.DLValue1[loadIndex];
						view.DLValue2[loadIndex] = factor * view.DLValue2[loadIndex];
						drawObject.DrawDisLoad(loadID);
						if (Mathf.Abs(view.DLValue1[loadIndex]) > view.maxDLValue)
						{
							view.maxDLValue = Mathf.Abs(view.DLValue1[loadIndex]);
						}
						if (Mathf.Abs(view.DLValue2[loadIndex]) > view.maxDLValue)
						{
							view.maxDLValue = Mathf.Abs(view.DLValue2[loadIndex]);
						}
					}
				}
			}
		}
		// One save covers the whole batch.
		view.SaveView();
	}

	/// <summary>
	/// Uses the same action scheme for concentrated loads. Value 1 of listCLWays adds loads to the
	/// selected members through AddConLoad, 3 sets the direction, 4 sets the value and 5 moves the
	/// load position. Any other remaining value scales the selected values by the factor in
	/// inCLValue.
	/// </summary>
	public void ApplyConLoads()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.isWF != 2)
		{
			return;
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (view.listCLWays.value == 1 && view.NMembers > 0 && view.NMembers > view.NLockMembers)
		{
			for (int i = 0; i < view.SelMem.Count; i++)
			{
				int memberID = view.SelMem[i];
				int memberIndex = view.MemID.IndexOf(memberID);
				if (view.MOn[memberIndex] && memberIndex + 1 > view.NLockMembers)
				{
					AddConLoad(memberID, 2);
				}
			}
		}
		else
		{
			if (view.listCLWays.value == 0 || view.listCLWays.value == 2)
			{
				return;
			}
			if (view.listCLWays.value == 3)
			{
				int directIndex = view.listCLDirect.value;
				if (view.SelCL.Count > 0)
				{
					for (int j = 0; j < view.SelCL.Count; j++)
					{
						int loadID = view.SelCL[j];
						int loadIndex = view.CLID.IndexOf(loadID);
						if (loadIndex + 1 > view.NLockCLoads && view.CLOn[loadIndex])
						{
							view.CLDirect[loadIndex] = directIndex + 1;
							drawObject.DrawConLoad(loadID);
						}
					}
				}
			}
			else if (view.listCLWays.value == 4)
			{
				// Setting values needs the 1-based direction number from the dropdown to choose
				// between force and moment conversion. Every selected load gets the value
				// converted for this one direction, whatever direction that load stores.
				int directNo = view.listCLDirect.value + 1;
				float.TryParse(view.inCLValue.text, out var loadValue);
				if (Mathf.Abs(loadValue) < View.zero0)
				{
					return;
				}
				if (!view.isUnit)
				{
					// Conversion from US units: forces use 4.448 N per lbf. Moment directions
					// (index 7 and up here) also apply 25.4/1000, which converts lbf-in to N-m.
					// Example: 100 lbf-in gives 11.3 N-m.
					loadValue = ((directNo >= 7) ? (loadValue * 4.448f * 25.4f / 1000f) : (loadValue * 4.448f));
				}
				if (view.SelCL.Count > 0)
				{
					for (int k = 0; k < view.SelCL.Count; k++)
					{
						int loadID = view.SelCL[k];
						int loadIndex = view.CLID.IndexOf(loadID);
						if (loadIndex + 1 > view.NLockCLoads && view.CLOn[loadIndex])
						{
							view.CLValue[loadIndex] = loadValue;
							if (Mathf.Abs(loadValue) > view.maxCLValue)
							{
								view.maxCLValue = Mathf.Abs(loadValue);
							}
							drawObject.DrawConLoad(loadID);
						}
					}
				}
			}
			else if (view.listCLWays.value == 5)
			{
				// A zero distance returns before anything changes. The converted distance is
				// applied only to unlocked loads whose member is longer than it, and only those
				// loads are redrawn.
				float.TryParse(view.inCLDist.text, out var loadDist);
				if (Mathf.Abs(loadDist) < View.zero0)
				{
					return;
				}
				if (!view.isUnit)
				{
					loadDist *= 25.4f;
				}
				if (view.SelCL.Count > 0)
				{
					for (int l = 0; l < view.SelCL.Count; l++)
					{
						int loadID = view.SelCL[l];
						int loadIndex = view.CLID.IndexOf(loadID);
						int index = view.MemID.IndexOf(view.CLMember[loadIndex]);
						int index2 = view.JtID.IndexOf(view.LJoint[index]);
						float x = view.JX[index2];
						float y = view.JY[index2];
						float z = view.JZ[index2];
						index2 = view.JtID.IndexOf(view.RJoint[index]);
						float x2 = view.JX[index2];
						float y2 = view.JY[index2];
						float z2 = view.JZ[index2];
						float memberLength = Mathf.Sqrt(Mathf.Pow(x2 - x, 2f) + Mathf.Pow(y2 - y, 2f) + Mathf.Pow(z2 - z, 2f));
						if (loadIndex + 1 > view.NLockCLoads && loadDist < memberLength)
						{
							view.CLDist[loadIndex] = loadDist;
							drawObject.DrawConLoad(loadID);
						}
					}
				}
			}
			else
			{
				if (!float.TryParse(view.inCLValue.text, out var factor))
				{
					factor = 0f;
				}
				if (Mathf.Abs(factor) < View.zero0)
				{
					return;
				}
				if (view.SelCL.Count > 0)
				{
					for (int m = 0; m < view.SelCL.Count; m++)
					{
						int loadID = view.SelCL[m];
						int loadIndex = view.CLID.IndexOf(loadID);
						if (loadIndex + 1 <= view.NLockCLoads || !view.CLOn[loadIndex])
						{
							continue;
						}
						// Example: a factor of -1 reverses each selected load, so 4 becomes -4.
						// maxCLValue compares magnitudes, so it stays where it was.
						view.CLValue[loadIndex] = factor * view.CLValue[loadIndex];
						drawObject.DrawConLoad(loadID);
						if (Mathf.Abs(view.CLValue[loadIndex]) > view.maxCLValue)
						{
							view.maxCLValue = Mathf.Abs(view.CLValue[loadIndex]);
						}
					}
				}
			}
		}
		view.SaveView();
	}

	/// <summary>
	/// Returns the ID of the first concentrated load on the same member, case and direction whose
	/// position lies within 25 of d1, or 0 when none does. Example: a stored load at 1500 matches a
	/// request at 1520 but not one at 1525, since the difference must be strictly under 25.
	/// </summary>
	public int FindSameConLoad(int mid1, int mBLC, int iDirect, float d1)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int result = 0;
		if (view.NCLoads > 0)
		{
			for (int i = 0; i < view.NCLoads; i++)
			{
				float distDiff = Mathf.Abs(d1 - view.CLDist[i]);
				if (mid1 == view.CLMember[i] && mBLC == view.CLBLC[i] && iDirect == view.CLDirect[i] && distDiff < 25f)
				{
					result = view.CLID[i];
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Adds a concentrated load at distance loadDist along member mid1. If a load exists with the
	/// same member, case and direction within 25 of that position, only its value is overwritten.
	/// Both the value and the distance must be non-zero, and the distance must be shorter than the
	/// member length. An m8 below 2 saves the view.
	/// </summary>
	public void AddConLoad(int mid1, int m8)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int memberIndex = view.MemID.IndexOf(mid1);
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.NMembers <= 0 || memberIndex < 0 || memberIndex < view.NLockMembers)
		{
			view.txtAlert.text = "no member is avaiable to add loading";
			view.AlertPanel.SetActive(true);
			return;
		}
		int blcIndex = view.listBLC.value;
		int directIndex = view.listCLDirect.value;
		int blcNo = blcIndex + 1;
		if (blcNo > view.NBLCs || blcNo <= 0)
		{
			return;
		}
		float.TryParse(view.inCLValue.text, out var loadValue);
		// A zero value returns silently, before the distance is even read.
		if (Mathf.Abs(loadValue) < View.zero0)
		{
			return;
		}
		if (!view.isUnit)
		{
			// Here directIndex is 0-based, so the moment threshold 6 matches direction 7 in the 1-based
			// numbering.
			loadValue = ((directIndex >= 6) ? (loadValue * 4.448f * 25.4f / 1000f) : (loadValue * 4.448f));
		}
		if (Mathf.Abs(loadValue) > view.maxCLValue)
		{
			view.maxCLValue = Mathf.Abs(loadValue);
		}
		// A distance of 0 also returns without storing anything.
		float.TryParse(view.inCLDist.text, out var loadDist);
		if (Mathf.Abs(loadDist) < View.zero0)
		{
			return;
		}
		if (!view.isUnit)
		{
			loadDist *= 25.4f;
		}
		int index = view.JtID.IndexOf(view.LJoint[memberIndex]);
		float x = view.JX[index];
		float y = view.JY[index];
		float z = view.JZ[index];
		index = view.JtID.IndexOf(view.RJoint[memberIndex]);
		float x2 = view.JX[index];
		float y2 = view.JY[index];
		float z2 = view.JZ[index];
		float memberLength = Mathf.Sqrt(Mathf.Pow(x2 - x, 2f) + Mathf.Pow(y2 - y, 2f) + Mathf.Pow(z2 - z, 2f));
		// Unlike AddDisLoad, a position equal to the member length is refused as well: on a
		// 5000-long member, 5000 gives the alert and 4999 is accepted.
		if (loadDist >= memberLength)
		{
			view.txtAlert.text = "loading location outside of member";
			view.AlertPanel.SetActive(true);
			return;
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int sameID = FindSameConLoad(mid1, blcNo, directIndex + 1, loadDist);
		// On a match only the value changes; the existing load keeps its position.
		if (sameID > 0)
		{
			view.CLValue[view.CLID.IndexOf(sameID)] = loadValue;
			drawObject.DrawConLoad(sameID);
		}
		else
		{
			view.CLBLC.Add(blcNo);
			view.CLMember.Add(mid1);
			view.CLDirect.Add(directIndex + 1);
			view.CLValue.Add(loadValue);
			view.CLDist.Add(loadDist);
			view.CLSelect.Add(false);
			view.CLOn.Add(true);
			view.maxCLID++;
			view.CLID.Add(view.maxCLID);
			view.NCLoads++;
			drawObject.DrawConLoad(view.maxCLID);
		}
		if (m8 < 2)
		{
			view.SaveView();
		}
	}

	/// <summary>
	/// Adds a load at joint jid for the picked case and direction, or replaces the value of the
	/// load already on that joint, case and direction. Locked joints (positions below NLockJoints)
	/// and unknown IDs raise an alert, while a zero value returns silently. A j8 below 2 saves the
	/// view at once.
	/// </summary>
	public void AddJointLoad(int jid, int j8)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int jointIndex = view.JtID.IndexOf(jid);
		int blcIndex = view.listBLC.value;
		int directIndex = view.listJLDirect.value;
		int blcNo = blcIndex + 1;
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.NJoints <= 0 || jointIndex < 0 || jointIndex < view.NLockJoints)
		{
			view.txtAlert.text = "no joint avaiable, add joint";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (blcNo > view.NBLCs || blcNo <= 0)
		{
			return;
		}
		float.TryParse(view.inJLValue.text, out var loadValue);
		if (Mathf.Abs(loadValue) < View.zero0)
		{
			return;
		}
		if (!view.isUnit)
		{
			// Joint-load directions from index 3 upward (0-based: MX, MY, MZ) are converted as
			// moments, and lower ones (FX, FY, FZ) as forces.
			loadValue = ((directIndex >= 3) ? (loadValue * 4.448f * 25.4f / 1000f) : (loadValue * 4.448f));
		}
		// Force and moment entries are compared together, so maxJLValue holds the largest
		// magnitude of either kind.
		if (Mathf.Abs(loadValue) > view.maxJLValue)
		{
			view.maxJLValue = Mathf.Abs(loadValue);
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int sameID = FindSameJointLoad(jid, blcNo, directIndex + 1);
		if (sameID > 0)
		{
			view.JLValue[view.JLID.IndexOf(sameID)] = loadValue;
			drawObject.DrawJointLoad(sameID);
		}
		else
		{
			view.JLBLC.Add(blcNo);
			view.JLJoint.Add(jid);
			view.JLDirect.Add(directIndex + 1);
			view.JLValue.Add(loadValue);
			view.JLSelect.Add(false);
			view.JLOn.Add(true);
			view.maxJLID++;
			view.JLID.Add(view.maxJLID);
			view.NJLoads++;
			drawObject.DrawJointLoad(view.maxJLID);
		}
		if (j8 < 2)
		{
			view.SaveView();
		}
	}

	/// <summary>
	/// Returns the ID of the first joint load on joint jid with the same case and direction, or 0
	/// when none exists. All three keys are integers, so no tolerance is used.
	/// </summary>
	public int FindSameJointLoad(int jid, int jBLC, int iDirect)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int result = 0;
		if (view.NJLoads > 0)
		{
			for (int i = 0; i < view.NJLoads; i++)
			{
				if (jid == view.JLJoint[i] && jBLC == view.JLBLC[i] && iDirect == view.JLDirect[i])
				{
					result = view.JLID[i];
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Applies the action chosen in listJLWays to the selected joints or joint loads. Value 1 adds
	/// loads through AddJointLoad with j8 = 2, 3 sets the direction, 4 sets the value, and any
	/// remaining value scales the loads by the factor in inJLValue. Values 0 and 2, a true
	/// IsOutOfLimits, or isWF other than 2 return without saving.
	/// </summary>
	public void ApplyJointLoads()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.isWF != 2)
		{
			return;
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (view.listJLWays.value == 1 && view.NJoints > 0 && view.NJoints > view.NLockJoints)
		{
			for (int i = 0; i < view.SelJt.Count; i++)
			{
				int jointID = view.SelJt[i];
				int jointIndex = view.JtID.IndexOf(jointID);
				// Only visible joints above the lock count receive a load.
				if (view.JOn[jointIndex] && jointIndex + 1 > view.NLockJoints)
				{
					AddJointLoad(jointID, 2);
				}
			}
		}
		else
		{
			if (view.listJLWays.value == 0 || view.listJLWays.value == 2)
			{
				return;
			}
			if (view.listJLWays.value == 3)
			{
				int directIndex = view.listJLDirect.value;
				if (view.SelJL.Count > 0)
				{
					for (int j = 0; j < view.SelJL.Count; j++)
					{
						int loadID = view.SelJL[j];
						int loadIndex = view.JLID.IndexOf(loadID);
						if (loadIndex + 1 > view.NLockJLoads && view.JLOn[loadIndex])
						{
							view.JLDirect[loadIndex] = directIndex + 1;
							drawObject.DrawJointLoad(loadID);
						}
					}
				}
			}
			else if (view.listJLWays.value == 4)
			{
				int directNo = view.listJLDirect.value + 1;
				float.TryParse(view.inJLValue.text, out var loadValue);
				if (Mathf.Abs(loadValue) < View.zero0)
				{
					return;
				}
				if (!view.isUnit)
				{
					// directNo is 1-based, so 4 here matches 0-based index 3 in AddJointLoad.
					loadValue = ((directNo >= 4) ? (loadValue * 4.448f * 25.4f / 1000f) : (loadValue * 4.448f));
				}
				if (view.SelJL.Count > 0)
				{
					for (int k = 0; k < view.SelJL.Count; k++)
					{
						int loadID = view.SelJL[k];
						int loadIndex = view.JLID.IndexOf(loadID);
						if (loadIndex + 1 > view.NLockJLoads && view.JLOn[loadIndex])
						{
							view.JLValue[loadIndex] = loadValue;
							if (Mathf.Abs(loadValue) > view.maxJLValue)
							{
								view.maxJLValue = Mathf.Abs(loadValue);
							}
							drawObject.DrawJointLoad(loadID);
						}
					}
				}
			}
			else
			{
				// Scaling works as for surface loads: no conversion is applied, a failed parse or
				// a near-zero factor returns, and maxJLValue follows the scaled magnitudes.
				if (!float.TryParse(view.inJLValue.text, out var factor))
				{
					factor = 0f;
				}
				if (Mathf.Abs(factor) < View.zero0)
				{
					return;
				}
				if (view.SelJL.Count > 0)
				{
					for (int l = 0; l < view.SelJL.Count; l++)
					{
						int loadID = view.SelJL[l];
						int loadIndex = view.JLID.IndexOf(loadID);
						if (loadIndex + 1 <= view.NLockJLoads || !view.JLOn[loadIndex])
						{
							continue;
						}
						view.JLValue[loadIndex] = factor * view.JLValue[loadIndex];
						drawObject.DrawJointLoad(loadID);
						if (Mathf.Abs(view.JLValue[loadIndex]) > view.maxJLValue)
						{
							view.maxJLValue = Mathf.Abs(view.JLValue[loadIndex]);
						}
					}
				}
			}
		}
		view.SaveView();
	}

	/// <summary>
	/// Creates a joint at the coordinates typed in inJx, inJy and inJz, unless
	/// DrawObject.iJointInAll reports a joint already at that spot. Blank or bad entries give 0, so
	/// an empty form places the joint at the origin.
	/// </summary>
	public void AddJoint()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		bool hasX = float.TryParse(view.inJx.text, out var inputValue);
		// Conversion runs before the parse result is checked. A failed parse still yields 0,
		// because the conditional below picks 0 in that case.
		if (!view.isUnit)
		{
			inputValue *= 25.4f;
		}
		float x = (hasX ? inputValue : 0f);
		bool hasY = float.TryParse(view.inJy.text, out inputValue);
		if (!view.isUnit)
		{
			inputValue *= 25.4f;
		}
		float y = (hasY ? inputValue : 0f);
		bool hasZ = float.TryParse(view.inJz.text, out inputValue);
		if (!view.isUnit)
		{
			inputValue *= 25.4f;
		}
		float z = (hasZ ? inputValue : 0f);
		int jointID = 0;
		// With no joints yet there is nothing to compare against, so the lookup is skipped.
		if (view.NJoints > 0)
		{
			jointID = drawObject.iJointInAll(x, y, z);
			if (jointID > 0)
			{
				view.txtAlert.text = "Existing joint, not joint added";
				view.AlertPanel.SetActive(true);
				return;
			}
		}
		if (jointID <= 0)
		{
			// One entry goes to each J list in step, and the joint takes the next ID. The view is
			// saved before the joint is drawn.
			view.JX.Add(x);
			view.JY.Add(y);
			view.JZ.Add(z);
			view.JSelect.Add(false);
			view.JOn.Add(true);
			view.JLabelOn.Add(false);
			view.maxJtID++;
			view.JtID.Add(view.maxJtID);
			view.NJoints++;
			view.SaveView();
			drawObject.DrawJoint(view.maxJtID);
		}
	}

	/// <summary>
	/// Creates a member from joint id1 to joint id2. Its section, offsets, eccentricities, angle,
	/// end codes, colour, skews, slopes and cope and block types come from the form. Nothing is
	/// added when the two IDs are equal or the joints coincide within View.zero0. GetMXYZ is then
	/// called with the new ID, after which the member and its gridline are drawn and the view is
	/// saved.
	/// </summary>
	public void AddMember(int id1, int id2)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		// Both IDs must exist in JtID. An unknown one gives index -1, which the coordinate lookups
		// below cannot use.
		int index = view.JtID.IndexOf(id1);
		int index2 = view.JtID.IndexOf(id2);
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		GetPoints getPoints = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		int sectionIndex = view.listSType.value;
		Vector3 startPoint = new Vector3(view.JX[index], view.JY[index], view.JZ[index]);
		Vector3 endPoint = new Vector3(view.JX[index2], view.JY[index2], view.JZ[index2]);
		if (id1 != id2 && !(Vector3.Distance(startPoint, endPoint) <= View.zero0))
		{
			view.LJoint.Add(id1);
			view.RJoint.Add(id2);
			// Section numbers are stored 1-based from the dropdown index.
			view.MSection.Add(sectionIndex + 1);
			// Each length entry follows one pattern: parse it, convert from inches when isUnit is
			// false, then store the value, or 0 when parsing failed. Angles, skews and slopes are
			// stored as entered, with no conversion.
			bool hasLOff = float.TryParse(view.inOff1.text, out var inputValue);
			if (!view.isUnit)
			{
				inputValue *= 25.4f;
			}
			if (hasLOff)
			{
				view.LOff.Add(inputValue);
			}
			else
			{
				view.LOff.Add(0f);
			}
			bool hasROff = float.TryParse(view.inOff2.text, out inputValue);
			if (!view.isUnit)
			{
				inputValue *= 25.4f;
			}
			if (hasROff)
			{
				view.ROff.Add(inputValue);
			}
			else
			{
				view.ROff.Add(0f);
			}
			bool hasEx = float.TryParse(view.inEx.text, out inputValue);
			if (!view.isUnit)
			{
				inputValue *= 25.4f;
			}
			if (hasEx)
			{
				view.Eccx.Add(inputValue);
			}
			else
			{
				view.Eccx.Add(0f);
			}
			bool hasEy = float.TryParse(view.inEy.text, out inputValue);
			if (!view.isUnit)
			{
				inputValue *= 25.4f;
			}
			if (hasEy)
			{
				view.Eccy.Add(inputValue);
			}
			else
			{
				view.Eccy.Add(0f);
			}
			if (float.TryParse(view.inMAngle.text, out inputValue))
			{
				view.MAngle.Add(inputValue);
			}
			else
			{
				view.MAngle.Add(0f);
			}
			// A ticked end checkbox stores 0 in LEndR or REndR, and an unticked one stores 1.
			if (view.ckEnd1.isOn)
			{
				view.LEndR.Add(0);
			}
			else
			{
				view.LEndR.Add(1);
			}
			if (view.ckEnd2.isOn)
			{
				view.REndR.Add(0);
			}
			else
			{
				view.REndR.Add(1);
			}
			view.MSelect.Add(false);
			view.MOn.Add(true);
			view.MTagOn.Add(false);
			view.MSectOn.Add(false);
			view.MLabel.Add(0);
			int listIndex = view.listMColor.value;
			// When the chosen palette index yields the same colour as View.selColor, index 9 is
			// stored instead.
			if (drawObject.SetMPColor(listIndex, 1f) == View.selColor)
			{
				listIndex = 9;
			}
			view.MColor.Add(listIndex);
			if (float.TryParse(view.inLSkew.text, out inputValue))
			{
				view.LSkew.Add(inputValue);
			}
			else
			{
				view.LSkew.Add(0f);
			}
			if (float.TryParse(view.inRSkew.text, out inputValue))
			{
				view.RSkew.Add(inputValue);
			}
			else
			{
				view.RSkew.Add(0f);
			}
			if (float.TryParse(view.inLSlope.text, out inputValue))
			{
				view.LSlope.Add(inputValue);
			}
			else
			{
				view.LSlope.Add(0f);
			}
			if (float.TryParse(view.inRSlope.text, out inputValue))
			{
				view.RSlope.Add(inputValue);
			}
			else
			{
				view.RSlope.Add(0f);
			}
			// Each cope and block dropdown index above NCopeTypes falls back to 0; an index equal
			// to NCopeTypes is kept.
			listIndex = view.listLCopeT.value;
			if (listIndex > view.NCopeTypes)
			{
				listIndex = 0;
			}
			view.LCopeT.Add(listIndex);
			listIndex = view.listLCopeB.value;
			if (listIndex > view.NCopeTypes)
			{
				listIndex = 0;
			}
			view.LCopeB.Add(listIndex);
			listIndex = view.listRCopeT.value;
			if (listIndex > view.NCopeTypes)
			{
				listIndex = 0;
			}
			view.RCopeT.Add(listIndex);
			listIndex = view.listRCopeB.value;
			if (listIndex > view.NCopeTypes)
			{
				listIndex = 0;
			}
			view.RCopeB.Add(listIndex);
			listIndex = view.listLBlockN.value;
			if (listIndex > view.NCopeTypes)
			{
				listIndex = 0;
			}
			view.LBlockN.Add(listIndex);
			listIndex = view.listLBlockP.value;
			if (listIndex > view.NCopeTypes)
			{
				listIndex = 0;
			}
			view.LBlockP.Add(listIndex);
			listIndex = view.listRBlockN.value;
			if (listIndex > view.NCopeTypes)
			{
				listIndex = 0;
			}
			view.RBlockN.Add(listIndex);
			listIndex = view.listRBlockP.value;
			if (listIndex > view.NCopeTypes)
			{
				listIndex = 0;
			}
			view.RBlockP.Add(listIndex);
			// The twelve per-end values MAxial1 through MTz2, the geometry fields and MNormal all
			// start at 0.
			view.MAxial1.Add(0f);
			view.MVx1.Add(0f);
			view.MVy1.Add(0f);
			view.MMx1.Add(0f);
			view.MMy1.Add(0f);
			view.MTz1.Add(0f);
			view.MAxial2.Add(0f);
			view.MVx2.Add(0f);
			view.MVy2.Add(0f);
			view.MMx2.Add(0f);
			view.MMy2.Add(0f);
			view.MTz2.Add(0f);
			view.MX0.Add(0f);
			view.MY0.Add(0f);
			view.MZ0.Add(0f);
			view.MAngx.Add(0f);
			view.MAngy.Add(0f);
			view.MAngz.Add(0f);
			view.MLen0.Add(0f);
			view.MLen0a.Add(0f);
			view.MNormal.Add(0);
			// The ID is added to MemID and NMembers is raised before GetMXYZ and the draw calls,
			// which are all passed that ID.
			view.maxMemID++;
			view.MemID.Add(view.maxMemID);
			view.NMembers++;
			getPoints.GetMXYZ(view.maxMemID);
			drawObject.DrawMember(view.maxMemID);
			drawObject.DrawGridline(view.maxMemID);
			view.SaveView();
		}
	}

	/// <summary>
	/// Adds a misc plate of the picked type to each selected member that is unlocked and visible.
	/// It uses the typed location, eccentricities and angles; lengths are converted from inches
	/// when isUnit is false, and blanks become 0. It needs at least one misc plate type and one
	/// material. The view is saved once after the loop, even when no member qualified.
	/// </summary>
	public void AddMiscPlate()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.NMiscPLTypes <= 0 || view.NMats <= 0)
		{
			view.txtAlert.text = "please input Material and Misc Plate Type Table";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		// Type and direction numbers are stored 1-based.
		int plTypeNo = view.listMiscPLType.value + 1;
		int directNo = view.listDirect.value + 1;
		bool hasLoc = float.TryParse(view.inMiscLoc.text, out var inputValue);
		if (!view.isUnit)
		{
			inputValue *= 25.4f;
		}
		float location = (hasLoc ? inputValue : 0f);
		bool hasEx = float.TryParse(view.inMiscEx.text, out inputValue);
		if (!view.isUnit)
		{
			inputValue *= 25.4f;
		}
		float eccX = (hasEx ? inputValue : 0f);
		bool hasEy = float.TryParse(view.inMiscEy.text, out inputValue);
		if (!view.isUnit)
		{
			inputValue *= 25.4f;
		}
		float eccY = (hasEy ? inputValue : 0f);
		if (!float.TryParse(view.inMiscAngle.text, out var angle))
		{
			angle = 0f;
		}
		if (!float.TryParse(view.inMiscAnglex.text, out var angleX))
		{
			angleX = 0f;
		}
		if (!float.TryParse(view.inMiscAnglez.text, out var angleZ))
		{
			angleZ = 0f;
		}
		int colorIndex = view.listMiscColor.value;
		// If the picked colour equals the selection colour, index 70 is stored instead.
		if (drawObject.SetMPColor(colorIndex, 1f) == View.selColor)
		{
			colorIndex = 70;
		}
		if (view.SelMem.Count > 0)
		{
			for (int i = 0; i < view.SelMem.Count; i++)
			{
				int memberID = view.SelMem[i];
				int memberIndex = view.MemID.IndexOf(memberID);
				if (memberIndex + 1 > view.NLockMembers && view.MOn[memberIndex])
				{
					// The cut types and offsets are passed as 0, the two trailing cut values as 25
					// and the label as "_". blDraw is true, so each plate is drawn at once.
					AddMiscPlate0(plTypeNo, memberID, directNo, location, eccX, eccY, angle, colorIndex, 0, angleX, angleZ, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 25f, 25f, "_", blDraw: true);
				}
			}
		}
		view.SaveView();
	}

	/// <summary>
	/// Appends one misc plate to every MiscPL and MPCut list with the given values and assigns the
	/// next ID. GetMiscPXYZ is then called with that ID, and the plate is drawn when blDraw is
	/// true. It checks nothing and does not save, so callers validate their inputs and call
	/// SaveView themselves.
	/// </summary>
	public void AddMiscPlate0(int t0, int id, int d0, float L0, float ex, float ey, float a0, int i1, int wtl1, float angx, float angz, int ta1, float ax1, float az1, int tb1, float bx1, float bz1, int tc1, float cx1, float cz1, int td1, float dx1, float dz1, float ncx1, float ncz1, string g0, bool blDraw)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		GetPoints getPoints = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		view.MiscPLType.Add(t0);
		view.MiscMember.Add(id);
		view.MiscDirect.Add(d0);
		view.MiscLoc.Add(L0);
		view.MiscEx.Add(ex);
		view.MiscEy.Add(ey);
		view.MiscAngle.Add(a0);
		view.MiscColor.Add(i1);
		view.MiscPLSelect.Add(false);
		view.MiscPLOn.Add(true);
		view.MiscPLWTL.Add(wtl1);
		view.MiscPLTypeOn.Add(false);
		view.MPCutTypea.Add(ta1);
		view.MPCutax.Add(ax1);
		view.MPCutaz.Add(az1);
		view.MPCutTypeb.Add(tb1);
		view.MPCutbx.Add(bx1);
		view.MPCutbz.Add(bz1);
		view.MPCutTypec.Add(tc1);
		view.MPCutcx.Add(cx1);
		view.MPCutcz.Add(cz1);
		view.MPCutTyped.Add(td1);
		view.MPCutdx.Add(dx1);
		view.MPCutdz.Add(dz1);
		view.MPCutNCx.Add(ncx1);
		view.MPCutNCz.Add(ncz1);
		view.MiscAnglex.Add(angx);
		view.MiscAnglez.Add(angz);
		view.GMP.Add(g0);
		view.MPLabel.Add(0);
		view.MPX0.Add(0f);
		view.MPY0.Add(0f);
		view.MPZ0.Add(0f);
		view.MPNormal.Add(0);
		view.maxMPID++;
		view.MPID.Add(view.maxMPID);
		view.NMiscPlates++;
		getPoints.GetMiscPXYZ(view.maxMPID);
		if (blDraw)
		{
			drawObject.DrawMiscPlate(view.maxMPID);
		}
	}

	/// <summary>
	/// Searches the type table for an entry with material code t0 and plate dimensions each within
	/// 0.1 of the arguments. It returns that entry's 1-based type number, or 0 if none matches. The
	/// search runs only when NMiscPlates is above 0.
	/// </summary>
	public int GetExistMiscPLType(int t0, float px, float py, float pt)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.NMiscPlates > 0)
		{
			for (int i = 0; i < view.NMiscPLTypes; i++)
			{
				if (t0 == view.MatTypeMiscP[i] && Mathf.Abs(px - view.MiscPx[i]) < 0.1f && Mathf.Abs(py - view.MiscPy[i]) < 0.1f && Mathf.Abs(pt - view.MiscPt[i]) < 0.1f)
				{
					return i + 1;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Returns the 1-based number of a matching misc plate type. Otherwise it writes a new type
	/// into the next free slot of the fixed-size type arrays and returns NMiscPLTypes after the
	/// increment. The tag joins the three dimensions: 100, 200 and 10 give "PL100x200x10".
	/// </summary>
	public int AddMiscPLType(int mt0, float px, float py, float pt)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int typeNo = GetExistMiscPLType(mt0, px, py, pt);
		if (typeNo <= 0)
		{
			view.MatTypeMiscP[view.NMiscPLTypes] = mt0;
			view.MiscTag[view.NMiscPLTypes] = "PL" + px + "x" + py + "x" + pt;
			view.MiscPx[view.NMiscPLTypes] = px;
			view.MiscPy[view.NMiscPLTypes] = py;
			view.MiscPt[view.NMiscPLTypes] = pt;
			view.NMiscPLTypes++;
			typeNo = view.NMiscPLTypes;
		}
		return typeNo;
	}

	/// <summary>
	/// Returns the 1-based number of a material whose Fy is within 0.1 of the argument. Otherwise
	/// it fills the next slot with that Fy, fixed values for Es, u, uw and alfaT, and the tag "W"
	/// followed by Fy (for example "W350"), and returns the new count.
	/// </summary>
	public int AddMatType(float Fy)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int matNo = GetExistMat(Fy);
		if (matNo <= 0)
		{
			view.MatTag[view.NMats] = "W" + Fy;
			view.Fy[view.NMats] = Fy;
			view.Es[view.NMats] = 200000f;
			view.u[view.NMats] = 0.3f;
			view.uw[view.NMats] = 7850f;
			view.alfaT[view.NMats] = 1f;
			view.NMats++;
			matNo = view.NMats;
		}
		return matNo;
	}

	/// <summary>
	/// Linear search over the NMats materials: the first Fy within 0.1 wins and its 1-based number
	/// is returned, or 0 if none matches. Example: with Fy values 250 and 350, an argument of
	/// 350.05 returns 2.
	/// </summary>
	public int GetExistMat(float Fy1)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.NMats > 0)
		{
			for (int i = 0; i < view.NMats; i++)
			{
				if (Mathf.Abs(Fy1 - view.Fy[i]) < 0.1f)
				{
					return i + 1;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Reuses a hole type whose length and width each match within 0.1, or stores a new one in slot
	/// NHoleTypes. Either way the 1-based type number is returned.
	/// </summary>
	public int AddHoleType(float hL1, float hw1)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int typeNo = CkExistHoleType(hL1, hw1);
		if (typeNo <= 0)
		{
			view.HoleL[view.NHoleTypes] = hL1;
			view.HoleW[view.NHoleTypes] = hw1;
			view.NHoleTypes++;
			typeNo = view.NHoleTypes;
		}
		return typeNo;
	}

	/// <summary>
	/// Returns the 1-based number of the first hole type matching both dimensions within 0.1, or 0.
	/// HoleW holds nullable values, which are read here through Value.
	/// </summary>
	public int CkExistHoleType(float hL1, float hw1)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.NHoleTypes > 0)
		{
			for (int i = 0; i < view.NHoleTypes; i++)
			{
				if (Mathf.Abs(hL1 - view.HoleL[i]) < 0.1f && Mathf.Abs(hw1 - view.HoleW[i].Value) < 0.1f)
				{
					return i + 1;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Adds a hole of the picked type at (holeX, holeZ) to each selected member and misc plate that
	/// is unlocked and visible. A host is skipped when it already has a hole at the same spot and
	/// face, or when the position falls outside it. The view is saved once at the end.
	/// </summary>
	public void AddHole()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.NHoleTypes <= 0)
		{
			view.txtAlert.text = "please input Hole Type Table";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		int holeTypeNo = view.listHoleType.value + 1;
		int holePlace = view.listHolePlace.value;
		bool hasX = float.TryParse(view.inHoleX.text, out var inputValue);
		if (!view.isUnit)
		{
			inputValue *= 25.4f;
		}
		float holeX = (hasX ? inputValue : 0f);
		bool hasZ = float.TryParse(view.inHoleZ.text, out inputValue);
		if (!view.isUnit)
		{
			inputValue *= 25.4f;
		}
		float holeZ = (hasZ ? inputValue : 0f);
		if (!float.TryParse(view.inHoleAngle.text, out inputValue))
		{
			inputValue = 0f;
		}
		// Hole types with a width of 0 or less get their angle forced to 0.
		if (view.HoleW[holeTypeNo - 1] <= 0f)
		{
			inputValue = 0f;
		}
		if (view.SelMem.Count > 0)
		{
			for (int i = 0; i < view.SelMem.Count; i++)
			{
				int memberID = view.SelMem[i];
				int memberIndex = view.MemID.IndexOf(memberID);
				if (memberIndex + 1 > view.NLockMembers && view.MOn[memberIndex])
				{
					bool isSkipped = false;
					if (view.NHoles > 0)
					{
						// The duplicate test keys on the member ID, the face picked in
						// listHolePlace and both coordinates.
						isSkipped = CkExistHole(memberID, holePlace, holeX, holeZ);
					}
					// Commons.CheckHoleOutOfMember judges the position against this member, and a
					// true result skips the member.
					if (GameObject.Find("Main Camera").GetComponent<Commons>().CheckHoleOutOfMember(holePlace, holeX, holeZ, memberID))
					{
						isSkipped = true;
					}
					if (!isSkipped)
					{
						AddHole0(holeTypeNo, memberID, holePlace, holeX, holeZ, inputValue, "_", blDraw: true);
					}
				}
			}
		}
		if (view.SelMP.Count > 0)
		{
			for (int j = 0; j < view.SelMP.Count; j++)
			{
				bool isSkipped = false;
				int plateID = view.SelMP[j];
				int plateIndex = view.MPID.IndexOf(plateID);
				if (plateIndex + 1 <= view.NLockMiscPlates || !view.MiscPLOn[plateIndex])
				{
					continue;
				}
				if (view.NHoles > 0)
				{
					// Plates are keyed by their negated ID, so plate 5 is stored as -5; this keeps
					// plate holes apart from member holes in HoleMP while IDs stay positive. Holes
					// on plates always use face 0.
					isSkipped = CkExistHole(-plateID, holePlace, holeX, holeZ);
				}
				// The plate size comes from its type entry; MiscPLType holds 1-based type numbers.
				float plateX = view.MiscPx[view.MiscPLType[plateIndex] - 1];
				float plateY = view.MiscPy[view.MiscPLType[plateIndex] - 1];
				// The hole centre must lie strictly inside the plate, measured from the plate's
				// centre. For a plate 200 by 100, holeX must lie between -100 and 100 and holeZ
				// between -50 and 50, with both limits excluded.
				if (holeX <= (0f - plateX) / 2f || holeX >= plateX / 2f)
				{
					isSkipped = true;
				}
				if (holeZ <= (0f - plateY) / 2f || holeZ >= plateY / 2f)
				{
					isSkipped = true;
				}
				if (!isSkipped)
				{
					AddHole0(holeTypeNo, -plateID, 0, holeX, holeZ, inputValue, "_", blDraw: true);
				}
			}
		}
		view.SaveView();
	}

	/// <summary>
	/// Appends one hole to every Hole list and assigns the next ID; a negative mp1 marks a misc
	/// plate as the host. HoleP1 and HoleP2 start at Vector3.zero, and GetHoleXYZ is then called
	/// with the new ID. Drawing is optional and nothing is saved here.
	/// </summary>
	public void AddHole0(int t0, int mp1, int p0, float hx1, float hz1, float a0, string g0, bool blDraw)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		GetPoints getPoints = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		view.HoleType.Add(t0);
		view.HoleMP.Add(mp1);
		view.HoleFW.Add(p0);
		view.HoleX.Add(hx1);
		view.HoleZ.Add(hz1);
		view.HoleAngle.Add(a0);
		view.HoleSelect.Add(false);
		view.HoleOn.Add(true);
		view.HoleTypeOn.Add(false);
		view.GHole.Add(g0);
		view.HoleP1.Add(Vector3.zero);
		view.HoleP2.Add(Vector3.zero);
		view.maxHoleID++;
		view.HoleID.Add(view.maxHoleID);
		view.NHoles++;
		getPoints.GetHoleXYZ(view.maxHoleID);
		if (blDraw)
		{
			GameObject.Find("Main Camera").GetComponent<DrawObject>().DrawHole(view.maxHoleID);
		}
	}

	/// <summary>
	/// Returns true when a stored hole has the same host (member ID or negated plate ID), the same
	/// face, and both coordinates within View.zero0.
	/// </summary>
	private bool CkExistHole(int mp0, int p0, float hx, float hz)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.NHoles > 0)
		{
			for (int i = 0; i < view.NHoles; i++)
			{
				if (mp0 == view.HoleMP[i] && p0 == view.HoleFW[i] && Mathf.Abs(hx - view.HoleX[i]) < View.zero0 && Mathf.Abs(hz - view.HoleZ[i]) < View.zero0)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Adds a plate on four joints with the picked type, offsets and colour. Passing the same ID
	/// for id3 and id4 gives a three-joint plate and skips the flatness test. Any joint ID that is
	/// not positive makes the method return silently.
	/// </summary>
	public void AddPlate(int id1, int id2, int id3, int id4)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (id1 <= 0 || id2 <= 0 || id3 <= 0 || id4 <= 0 || view.listPLType.value + 1 <= 0)
		{
			return;
		}
		// The joint IDs must exist in JtID, because the indices are used without a -1 check.
		int jointIndex1 = view.JtID.IndexOf(id1);
		int jointIndex2 = view.JtID.IndexOf(id2);
		int jointIndex3 = view.JtID.IndexOf(id3);
		int jointIndex4 = view.JtID.IndexOf(id4);
		if (id3 != id4)
		{
			Vector3 point1 = default(Vector3);
			point1.x = view.JX[jointIndex1];
			point1.y = view.JY[jointIndex1];
			point1.z = view.JZ[jointIndex1];
			Vector3 point2 = default(Vector3);
			point2.x = view.JX[jointIndex2];
			point2.y = view.JY[jointIndex2];
			point2.z = view.JZ[jointIndex2];
			Vector3 point3 = default(Vector3);
			point3.x = view.JX[jointIndex3];
			point3.y = view.JY[jointIndex3];
			point3.z = view.JZ[jointIndex3];
			Vector3 point4 = default(Vector3);
			point4.x = view.JX[jointIndex4];
			point4.y = view.JY[jointIndex4];
			point4.z = view.JZ[jointIndex4];
			// The two edges from the first joint give, through their cross product, the normal of
			// the plane through the first three joints. Its unit dot product with the vector to
			// the fourth joint is that joint's distance from the plane. Example: joints at
			// (0,0,0), (1000,0,0), (0,0,1000) and (1000,50,1000) give a normal along y and a
			// distance of 50, which is refused when it exceeds View.zero0.
			Vector3 edge1 = point2 - point1;
			Vector3 edge2 = point3 - point1;
			if (Mathf.Abs(Vector3.Dot(Vector3.Cross(edge1, edge2).normalized, point4 - point1)) > View.zero0)
			{
				view.txtAlert.text = " 4 joints are not in one plane, no plate is added";
				view.AlertPanel.SetActive(true);
				return;
			}
		}
		view.PLJoint1.Add(id1);
		view.PLJoint2.Add(id2);
		view.PLJoint3.Add(id3);
		view.PLJoint4.Add(id4);
		int typeIndex = view.listPLType.value;
		view.PLType.Add(typeIndex + 1);
		// The up offset and the four corner offsets each follow the same pattern: parse, convert,
		// default to 0.
		bool hasUpY = float.TryParse(view.inUpY.text, out var result);
		if (!view.isUnit)
		{
			result *= 25.4f;
		}
		if (hasUpY)
		{
			view.UpY.Add(result);
		}
		else
		{
			view.UpY.Add(0f);
		}
		bool hasOff1 = float.TryParse(view.inPLOff1.text, out result);
		if (!view.isUnit)
		{
			result *= 25.4f;
		}
		if (hasOff1)
		{
			view.PLOff1.Add(result);
		}
		else
		{
			view.PLOff1.Add(0f);
		}
		bool hasOff2 = float.TryParse(view.inPLOff2.text, out result);
		if (!view.isUnit)
		{
			result *= 25.4f;
		}
		if (hasOff2)
		{
			view.PLOff2.Add(result);
		}
		else
		{
			view.PLOff2.Add(0f);
		}
		bool hasOff3 = float.TryParse(view.inPLOff3.text, out result);
		if (!view.isUnit)
		{
			result *= 25.4f;
		}
		if (hasOff3)
		{
			view.PLOff3.Add(result);
		}
		else
		{
			view.PLOff3.Add(0f);
		}
		bool hasOff4 = float.TryParse(view.inPLOff4.text, out result);
		if (!view.isUnit)
		{
			result *= 25.4f;
		}
		if (hasOff4)
		{
			view.PLOff4.Add(result);
		}
		else
		{
			view.PLOff4.Add(0f);
		}
		view.PLSelect.Add(false);
		view.PLOn.Add(true);
		view.PLTagOn.Add(false);
		view.PLTypeOn.Add(false);
		// PLDirect starts false for every new plate.
		view.PLDirect.Add(false);
		int colorIndex = view.listPLColor.value;
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		// If the picked colour equals the selection colour, index 68 is stored instead.
		if (drawObject.SetMPColor(colorIndex, 1f) == View.selColor)
		{
			colorIndex = 68;
		}
		view.PLColor.Add(colorIndex);
		// All four joint IDs and the type were tested positive at the top, before any list was
		// appended. PLJoint1 at index NPlates is the entry just added.
		if (view.PLJoint1[view.NPlates] > 0 && view.PLJoint2[view.NPlates] > 0 && view.PLJoint3[view.NPlates] > 0 && view.PLJoint4[view.NPlates] > 0 && view.PLType[view.NPlates] > 0)
		{
			// The ID is taken only here, after every plate list has its entry. The view is saved
			// before the plate is drawn.
			view.maxPLID++;
			view.PLID.Add(view.maxPLID);
			view.NPlates++;
			view.SaveView();
			drawObject.DrawPlate(view.maxPLID);
		}
	}

	/// <summary>
	/// Appends default values to the member lists that AddHandrail does not fill itself. All flags
	/// are off except MOn; skews, slopes, copes, blocks, per-end values, label and geometry fields
	/// are 0. The caller adds LJoint through MColor and then the ID, all in step, so every member
	/// list keeps the same length.
	/// </summary>
	public void AddDefaultofMember()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		view.MSelect.Add(false);
		view.MOn.Add(true);
		view.MTagOn.Add(false);
		view.MSectOn.Add(false);
		view.LSkew.Add(0f);
		view.RSkew.Add(0f);
		view.LSlope.Add(0f);
		view.RSlope.Add(0f);
		view.LCopeT.Add(0);
		view.LCopeB.Add(0);
		view.RCopeT.Add(0);
		view.RCopeB.Add(0);
		view.LBlockN.Add(0);
		view.LBlockP.Add(0);
		view.RBlockN.Add(0);
		view.RBlockP.Add(0);
		view.MAxial1.Add(0f);
		view.MVx1.Add(0f);
		view.MVy1.Add(0f);
		view.MMx1.Add(0f);
		view.MMy1.Add(0f);
		view.MTz1.Add(0f);
		view.MAxial2.Add(0f);
		view.MVx2.Add(0f);
		view.MVy2.Add(0f);
		view.MMx2.Add(0f);
		view.MMy2.Add(0f);
		view.MTz2.Add(0f);
		view.MLabel.Add(0);
		view.MX0.Add(0f);
		view.MY0.Add(0f);
		view.MZ0.Add(0f);
		view.MAngx.Add(0f);
		view.MAngy.Add(0f);
		view.MAngz.Add(0f);
		view.MLen0.Add(0f);
		view.MLen0a.Add(0f);
		view.MNormal.Add(0);
	}

	/// <summary>
	/// Builds a handrail between base joints id1 and id2. It adds rail members at fixed heights
	/// above both joints, posts spaced roughly 1500 apart along the span, and one KT entry offset
	/// from the span. Each rail and post is made from new joints and a new member, with
	/// AddDefaultofMember filling the remaining member fields. The view is saved once at the end.
	/// </summary>
	public void AddHandrail(int id1, int id2)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		int jointIndex1 = view.JtID.IndexOf(id1);
		int jointIndex2 = view.JtID.IndexOf(id2);
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int sectionIndex = view.listHRSType.value;
		// float.Parse throws FormatException on text that is not a number, so an empty height or
		// eccentricity stops the method before anything is added.
		float railHeight = float.Parse(view.inHRHeight.text);
		if (!view.isUnit)
		{
			railHeight *= 25.4f;
		}
		float railEcc = float.Parse(view.inHREx.text);
		if (!view.isUnit)
		{
			railEcc *= 25.4f;
		}
		Vector3 startPoint = new Vector3(view.JX[jointIndex1], view.JY[jointIndex1], view.JZ[jointIndex1]);
		Vector3 endPoint = new Vector3(view.JX[jointIndex2], view.JY[jointIndex2], view.JZ[jointIndex2]);
		// GetAngle0 works on the plan projection (x and z) of the two joints. Its result, negated,
		// becomes each post's member angle.
		float angle = GameObject.Find("Main Camera").GetComponent<Commons>().GetAngle0(new Vector2(startPoint.x, startPoint.z), new Vector2(endPoint.x, endPoint.z));
		GetPoints getPoints = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		// Top rail: one new joint is made railHeight above each base joint, then a member between
		// the two.
		view.JX.Add(startPoint.x);
		view.JY.Add(startPoint.y + railHeight);
		view.JZ.Add(startPoint.z);
		view.JSelect.Add(false);
		view.JOn.Add(true);
		view.JLabelOn.Add(false);
		view.maxJtID++;
		view.JtID.Add(view.maxJtID);
		view.NJoints++;
		int topJoint1 = view.maxJtID;
		drawObject.DrawJoint(view.maxJtID);
		view.JX.Add(endPoint.x);
		view.JY.Add(endPoint.y + railHeight);
		view.JZ.Add(endPoint.z);
		view.JSelect.Add(false);
		view.JOn.Add(true);
		view.JLabelOn.Add(false);
		view.maxJtID++;
		view.JtID.Add(view.maxJtID);
		view.NJoints++;
		int topJoint2 = view.maxJtID;
		drawObject.DrawJoint(view.maxJtID);
		view.LJoint.Add(topJoint1);
		view.RJoint.Add(topJoint2);
		view.MSection.Add(sectionIndex + 1);
		view.LOff.Add(0f);
		view.ROff.Add(0f);
		// Each rail member gets an x eccentricity of 6.35 minus railEcc, an angle of 180, end code
		// 1 at both ends and colour 2.
		view.Eccx.Add(0f - railEcc + 6.35f);
		view.Eccy.Add(0f);
		view.MAngle.Add(180f);
		view.LEndR.Add(1);
		view.REndR.Add(1);
		view.MColor.Add(2);
		AddDefaultofMember();
		view.maxMemID++;
		view.MemID.Add(view.maxMemID);
		view.NMembers++;
		getPoints.GetMXYZ(view.maxMemID);
		drawObject.DrawMember(view.maxMemID);
		drawObject.DrawGridline(view.maxMemID);
		// The mid rail sits at 642, or at 532 when railHeight exceeds 1400. A third rail at 1032
		// is added when railHeight is 1400 or more, so at exactly 1400 the mid rail stays at 642
		// alongside that third rail.
		float midRail = 642f;
		if (railHeight > 1400f)
		{
			midRail = 532f;
		}
		float upperRail = 1032f;
		view.JX.Add(startPoint.x);
		view.JY.Add(startPoint.y + midRail);
		view.JZ.Add(startPoint.z);
		view.JSelect.Add(false);
		view.JOn.Add(true);
		view.JLabelOn.Add(false);
		view.maxJtID++;
		view.JtID.Add(view.maxJtID);
		view.NJoints++;
		int midJoint1 = view.maxJtID;
		drawObject.DrawJoint(view.maxJtID);
		view.JX.Add(endPoint.x);
		view.JY.Add(endPoint.y + midRail);
		view.JZ.Add(endPoint.z);
		view.JSelect.Add(false);
		view.JOn.Add(true);
		view.JLabelOn.Add(false);
		view.maxJtID++;
		view.JtID.Add(view.maxJtID);
		view.NJoints++;
		int midJoint2 = view.maxJtID;
		drawObject.DrawJoint(view.maxJtID);
		view.LJoint.Add(midJoint1);
		view.RJoint.Add(midJoint2);
		view.MSection.Add(sectionIndex + 1);
		view.LOff.Add(0f);
		view.ROff.Add(0f);
		view.Eccx.Add(0f - railEcc + 6.35f);
		view.Eccy.Add(0f);
		view.MAngle.Add(180f);
		view.LEndR.Add(1);
		view.REndR.Add(1);
		view.MColor.Add(2);
		AddDefaultofMember();
		view.maxMemID++;
		view.MemID.Add(view.maxMemID);
		view.NMembers++;
		getPoints.GetMXYZ(view.maxMemID);
		drawObject.DrawMember(view.maxMemID);
		drawObject.DrawGridline(view.maxMemID);
		if (railHeight >= 1400f)
		{
			view.JX.Add(startPoint.x);
			view.JY.Add(startPoint.y + upperRail);
			view.JZ.Add(startPoint.z);
			view.JSelect.Add(false);
			view.JOn.Add(true);
			view.JLabelOn.Add(false);
			view.maxJtID++;
			view.JtID.Add(view.maxJtID);
			view.NJoints++;
			int upperJoint1 = view.maxJtID;
			drawObject.DrawJoint(view.maxJtID);
			view.JX.Add(endPoint.x);
			view.JY.Add(endPoint.y + upperRail);
			view.JZ.Add(endPoint.z);
			view.JSelect.Add(false);
			view.JOn.Add(true);
			view.JLabelOn.Add(false);
			view.maxJtID++;
			view.JtID.Add(view.maxJtID);
			view.NJoints++;
			int upperJoint2 = view.maxJtID;
			drawObject.DrawJoint(view.maxJtID);
			view.LJoint.Add(upperJoint1);
			view.RJoint.Add(upperJoint2);
			view.MSection.Add(sectionIndex + 1);
			view.LOff.Add(0f);
			view.ROff.Add(0f);
			view.Eccx.Add(0f - railEcc + 6.35f);
			view.Eccy.Add(0f);
			view.MAngle.Add(180f);
			view.LEndR.Add(1);
			view.REndR.Add(1);
			view.MColor.Add(2);
			AddDefaultofMember();
			view.maxMemID++;
			view.MemID.Add(view.maxMemID);
			view.NMembers++;
			getPoints.GetMXYZ(view.maxMemID);
			drawObject.DrawMember(view.maxMemID);
			drawObject.DrawGridline(view.maxMemID);
		}
		float postSpacing = 1500f;
		float span = Vector3.Distance(startPoint, endPoint);
		// The bay count is the span divided by 1500, rounded to the nearest whole number, and the
		// posts are then spaced evenly. Example: a span of 4000 gives 2.67, rounded to 3 bays of
		// 1333.3, with posts at 0, 1333.3, 2666.7 and 4000. A span under 750 rounds to 0 bays, and
		// the loop then makes only the first post.
		int bays = (int)Mathf.Round(span / postSpacing);
		float bayLength = span / (float)bays;
		// The loop runs from 0 to bays inclusive, so there is one post per bay end. The end posts
		// reuse the picked base joints and the top-rail joints. Interior posts create a new base
		// joint and a new top joint each.
		for (int i = 0; i <= bays; i++)
		{
			int baseJoint;
			int topJoint;
			if (i == 0)
			{
				baseJoint = id1;
				topJoint = topJoint1;
			}
			else if (i == bays)
			{
				baseJoint = id2;
				topJoint = topJoint2;
			}
			else
			{
				// Interior post bases lie on the straight line between the base joints, so on a
				// sloped span they follow the slope.
				Vector3 postPoint = startPoint + (endPoint - startPoint).normalized * i * bayLength;
				view.JX.Add(postPoint.x);
				view.JY.Add(postPoint.y);
				view.JZ.Add(postPoint.z);
				view.JSelect.Add(false);
				view.JOn.Add(true);
				view.JLabelOn.Add(false);
				view.maxJtID++;
				view.JtID.Add(view.maxJtID);
				view.NJoints++;
				baseJoint = view.maxJtID;
				drawObject.DrawJoint(view.maxJtID);
				view.JX.Add(postPoint.x);
				view.JY.Add(postPoint.y + railHeight);
				view.JZ.Add(postPoint.z);
				view.JSelect.Add(false);
				view.JOn.Add(true);
				view.JLabelOn.Add(false);
				view.maxJtID++;
				view.JtID.Add(view.maxJtID);
				view.NJoints++;
				topJoint = view.maxJtID;
				drawObject.DrawJoint(view.maxJtID);
			}
			view.LJoint.Add(baseJoint);
			view.RJoint.Add(topJoint);
			view.MSection.Add(sectionIndex + 1);
			// Posts use fixed offsets of 200 and -16, a y eccentricity of railEcc, and the negated
			// plan angle.
			view.LOff.Add(200f);
			view.ROff.Add(-16f);
			view.Eccx.Add(0f);
			view.Eccy.Add(railEcc);
			view.MAngle.Add(0f - angle);
			view.LEndR.Add(1);
			view.REndR.Add(1);
			view.MColor.Add(2);
			AddDefaultofMember();
			view.maxMemID++;
			view.MemID.Add(view.maxMemID);
			view.NMembers++;
			getPoints.GetMXYZ(view.maxMemID);
			drawObject.DrawMember(view.maxMemID);
			drawObject.DrawGridline(view.maxMemID);
		}
		// Pitch is the span's slope angle and yaw its plan heading, both converted to degrees at
		// 57.29578 per radian; roll stays 0.
		float planLength = Mathf.Sqrt(Mathf.Pow(endPoint.x - startPoint.x, 2f) + Mathf.Pow(endPoint.z - startPoint.z, 2f));
		float pitch = -1f * Mathf.Atan2(endPoint.y - startPoint.y, planLength) * 57.29578f;
		float yaw = Mathf.Atan2(endPoint.x - startPoint.x, endPoint.z - startPoint.z) * 57.29578f;
		float roll = 0f;
		// RotatePoint2 turns offsets of 1000 along x and along y by that pitch and yaw about
		// startPoint. The normalized differences from startPoint are the span's side and up
		// directions.
		drawObject.RotatePoint2(startPoint.x, startPoint.y, startPoint.z, 1000f, 0f, 0f, pitch, yaw, roll, out var Xr, out var Yr, out var Zr);
		drawObject.RotatePoint2(startPoint.x, startPoint.y, startPoint.z, 0f, 1000f, 0f, pitch, yaw, roll, out var Xr2, out var Yr2, out var Zr2);
		Vector3 sideAxis = (new Vector3(Xr, Yr, Zr) - startPoint).normalized;
		Vector3 upAxis = (new Vector3(Xr2, Yr2, Zr2) - startPoint).normalized;
		// Both ends of the KT line are shifted by the same amounts, railEcc - 3 sideways and 117
		// up, so the line runs parallel to the span.
		Vector3 toePoint = startPoint + sideAxis.normalized * (railEcc - 3f) + upAxis.normalized * 117f;
		view.KTX1.Add(toePoint.x);
		view.KTY1.Add(toePoint.y);
		view.KTZ1.Add(toePoint.z);
		toePoint = endPoint + sideAxis.normalized * (railEcc - 3f) + upAxis.normalized * 117f;
		view.KTX2.Add(toePoint.x);
		view.KTY2.Add(toePoint.y);
		view.KTZ2.Add(toePoint.z);
		view.KTType.Add(1);
		// The material is the first table entry with Fy at most 300, or 1 if none qualifies. The
		// width of 160 and thickness of 6 are fixed.
		int matType = 1;
		for (int j = 0; j < view.NMats; j++)
		{
			if (view.Fy[j] <= 300f)
			{
				matType = j + 1;
				break;
			}
		}
		view.KTMatType.Add(matType);
		view.KTWidth.Add(160f);
		view.KTThk.Add(6f);
		view.KTSelect.Add(false);
		view.KTOn.Add(true);
		view.KTX0.Add(0f);
		view.KTY0.Add(0f);
		view.KTZ0.Add(0f);
		view.KTAngx.Add(0f);
		view.KTAngy.Add(0f);
		view.KTAngz.Add(0f);
		view.KTLen0.Add(0f);
		view.maxKTID++;
		view.KTID.Add(view.maxKTID);
		view.NKTs++;
		getPoints.GetKTXYZ(view.maxKTID);
		drawObject.DrawKT(view.maxKTID);
		view.SaveView();
	}

	/// <summary>
	/// Places treadCount treads between two channel stringers below a landing plate. Each
	/// stringer's top edge comes from MemberCPoints, and the points on those edges at landing
	/// height anchor the treads. Each tread steps a whole number of risers down and runs back from
	/// there. Inputs are read with int.Parse and float.Parse, which throw on text that is not a
	/// number.
	/// </summary>
	public void AddTread()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		HideDelete hideDelete = GameObject.Find("Main Camera").GetComponent<HideDelete>();
		int beamID1 = int.Parse(view.inTreadBeam1.text);
		int beamID2 = int.Parse(view.inTreadBeam2.text);
		int landingID = int.Parse(view.inTreadLand.text);
		int beamIndex1 = view.MemID.IndexOf(beamID1);
		int beamIndex2 = view.MemID.IndexOf(beamID2);
		int landingIndex = view.PLID.IndexOf(landingID);
		int treadCount = int.Parse(view.inTreadNum.text);
		float treadRun = float.Parse(view.inTreadRun.text);
		if (!view.isUnit)
		{
			treadRun *= 25.4f;
		}
		float riser = float.Parse(view.inTreadRiser.text);
		if (!view.isUnit)
		{
			riser *= 25.4f;
		}
		float treadThk = float.Parse(view.inTreadThk.text);
		if (!view.isUnit)
		{
			treadThk *= 25.4f;
		}
		// The landing ID must be among the plate IDs; a missing one shows the alert and stops.
		bool isFound = false;
		if (view.NPlates > 0)
		{
			for (int i = 0; i < view.NPlates; i++)
			{
				if (landingID == view.PLID[i])
				{
					isFound = true;
					break;
				}
			}
		}
		if (!isFound)
		{
			view.txtAlert.text = "no landing plate is available, add stair landing";
			view.AlertPanel.SetActive(true);
			return;
		}
		isFound = false;
		if (view.NMembers > 0)
		{
			for (int l = 0; l < view.NMembers; l++)
			{
				// A stringer qualifies only if its section type, looked up 1-based through
				// MSection, is "C".
				if (beamID1 == view.MemID[l] && view.SType[view.MSection[l] - 1] == "C")
				{
					isFound = true;
					break;
				}
			}
		}
		if (!isFound)
		{
			view.txtAlert.text = "the first stringer is not acceptable, please add stringer channel";
			view.AlertPanel.SetActive(true);
			return;
		}
		isFound = false;
		if (view.NMembers > 0)
		{
			for (int k = 0; k < view.NMembers; k++)
			{
				if (beamID2 == view.MemID[k] && view.SType[view.MSection[k] - 1] == "C")
				{
					isFound = true;
					break;
				}
			}
		}
		if (!isFound)
		{
			view.txtAlert.text = "the second stringer is not acceptable, please add stringer channel";
			view.AlertPanel.SetActive(true);
			return;
		}
		// landingY is the Y of the landing's first joint, raised by UpY and by half the thickness
		// of its plate type.
		float landingY = view.JY[view.JtID.IndexOf(view.PLJoint1[landingIndex])] + view.UpY[landingIndex] + view.thk[view.PLType[landingIndex] - 1] / 2f;
		drawObject.MemberCPoints(beamID1, view.MX0[beamIndex1], view.MY0[beamIndex1], view.MZ0[beamIndex1], view.MAngx[beamIndex1], view.MAngy[beamIndex1], view.MAngz[beamIndex1], view.MLen0a[beamIndex1]);
		Vector3 lowEnd1;
		Vector3 sectionDir1;
		// PX/PY/PZ are filled by MemberCPoints. Of each pair of candidate points, the higher one
		// is taken as the stringer top edge, and sectionDir1 records the direction from that point toward
		// the other one.
		if (view.PY[2] > view.PY[4])
		{
			lowEnd1.x = view.PX[2];
			lowEnd1.y = view.PY[2];
			lowEnd1.z = view.PZ[2];
			sectionDir1 = new Vector3(view.PX[4] - view.PX[2], view.PY[4] - view.PY[2], view.PZ[4] - view.PZ[2]);
		}
		else
		{
			lowEnd1.x = view.PX[4];
			lowEnd1.y = view.PY[4];
			lowEnd1.z = view.PZ[4];
			sectionDir1 = new Vector3(view.PX[2] - view.PX[4], view.PY[2] - view.PY[4], view.PZ[2] - view.PZ[4]);
		}
		Vector3 highEnd1;
		if (view.PY[11] > view.PY[13])
		{
			highEnd1.x = view.PX[11];
			highEnd1.y = view.PY[11];
			highEnd1.z = view.PZ[11];
		}
		else
		{
			highEnd1.x = view.PX[13];
			highEnd1.y = view.PY[13];
			highEnd1.z = view.PZ[13];
		}
		// After the swap, lowEnd1 is always the lower end and highEnd1 the upper end, so positive
		// edgeDist runs uphill.
		if (highEnd1.y < lowEnd1.y)
		{
			float swapX = lowEnd1.x;
			float swapY = lowEnd1.y;
			float swapZ = lowEnd1.z;
			lowEnd1.x = highEnd1.x;
			lowEnd1.y = highEnd1.y;
			lowEnd1.z = highEnd1.z;
			highEnd1.x = swapX;
			highEnd1.y = swapY;
			highEnd1.z = swapZ;
		}
		// Both edge points move 25 along sectionDir1, the direction from the chosen top point
		// toward the other candidate of the first pair.
		lowEnd1 += sectionDir1.normalized * 25f;
		highEnd1 += sectionDir1.normalized * 25f;
		// DelPoints runs between the two MemberCPoints calls, whose results are both read from the
		// same PX, PY and PZ arrays.
		hideDelete.DelPoints();
		drawObject.MemberCPoints(beamID2, view.MX0[beamIndex2], view.MY0[beamIndex2], view.MZ0[beamIndex2], view.MAngx[beamIndex2], view.MAngy[beamIndex2], view.MAngz[beamIndex2], view.MLen0a[beamIndex2]);
		Vector3 lowEnd2;
		Vector3 sectionDir2;
		if (view.PY[2] > view.PY[4])
		{
			lowEnd2.x = view.PX[2];
			lowEnd2.y = view.PY[2];
			lowEnd2.z = view.PZ[2];
			sectionDir2 = new Vector3(view.PX[4] - view.PX[2], view.PY[4] - view.PY[2], view.PZ[4] - view.PZ[2]);
		}
		else
		{
			lowEnd2.x = view.PX[4];
			lowEnd2.y = view.PY[4];
			lowEnd2.z = view.PZ[4];
			sectionDir2 = new Vector3(view.PX[2] - view.PX[4], view.PY[2] - view.PY[4], view.PZ[2] - view.PZ[4]);
		}
		Vector3 highEnd2;
		if (view.PY[11] > view.PY[13])
		{
			highEnd2.x = view.PX[11];
			highEnd2.y = view.PY[11];
			highEnd2.z = view.PZ[11];
		}
		else
		{
			highEnd2.x = view.PX[13];
			highEnd2.y = view.PY[13];
			highEnd2.z = view.PZ[13];
		}
		if (highEnd2.y < lowEnd2.y)
		{
			float swapX2 = lowEnd2.x;
			float swapY2 = lowEnd2.y;
			float swapZ2 = lowEnd2.z;
			lowEnd2.x = highEnd2.x;
			lowEnd2.y = highEnd2.y;
			lowEnd2.z = highEnd2.z;
			highEnd2.x = swapX2;
			highEnd2.y = swapY2;
			highEnd2.z = swapZ2;
		}
		lowEnd2 += sectionDir2.normalized * 25f;
		highEnd2 += sectionDir2.normalized * 25f;
		hideDelete.DelPoints();
		// slope is the y component of the unit direction from lowEnd1 to highEnd1. The swap above
		// keeps it at 0 or more.
		float slope = (highEnd1 - lowEnd1).normalized.y;
		// A level top edge gives slope of 0, which would make the division below infinite. The
		// landing is refused instead.
		if (Mathf.Abs(slope) < View.zero0)
		{
			view.txtAlert.text = "top landing is not acceptible";
			view.AlertPanel.SetActive(true);
			return;
		}
		// edgeDist is the distance along the first stringer's top edge from its lower end to the
		// landing height landingY. Dividing the rise needed by slope, the rise per unit length, gives that
		// distance. Example: a rise of 1000 with slope = 0.5 gives 2000 along the edge.
		float edgeDist = (landingY - lowEnd1.y) / slope;
		Vector3 landingPoint1 = lowEnd1 + (highEnd1 - lowEnd1).normalized * edgeDist;
		// The same edgeDist is used on the second stringer, so that stringer's point sits at
		// landing height only when both edges rise at the same rate.
		Vector3 landingPoint2 = lowEnd2 + (highEnd2 - lowEnd2).normalized * edgeDist;
		// runDir is horizontal and at right angles to the line between the two landing points. The
		// treads step back against it.
		Vector3 runDir = Vector3.Cross(Vector3.up, landingPoint1 - landingPoint2);
		Vector3 treadEnd1 = landingPoint1;
		Vector3 treadEnd2 = landingPoint2;
		for (int n = 0; n < treadCount; n++)
		{
			// Each tread is offset from the landing-edge points by (n + 1) risers down and (n + 1)
			// runs back along runDir. Both tread ends move by the same amounts, so the tread
			// stays level. Example: with riser 180, run 250 and n = 1, the tread drops 360 and
			// moves back 500, then shifts forward 137.5 ((250 + 25) / 2) to centre the 275-wide
			// plate.
			treadEnd1 -= Vector3.up.normalized * riser * (n + 1);
			treadEnd2 -= Vector3.up.normalized * riser * (n + 1);
			treadEnd1 -= runDir.normalized * treadRun * (n + 1);
			treadEnd2 -= runDir.normalized * treadRun * (n + 1);
			treadEnd1 += runDir.normalized * (treadRun + 25f) / 2f;
			treadEnd2 += runDir.normalized * (treadRun + 25f) / 2f;
			treadEnd1 -= Vector3.up.normalized * treadThk / 2f;
			treadEnd2 -= Vector3.up.normalized * treadThk / 2f;
			view.KTX1.Add(treadEnd1.x);
			view.KTY1.Add(treadEnd1.y);
			view.KTZ1.Add(treadEnd1.z);
			view.KTX2.Add(treadEnd2.x);
			view.KTY2.Add(treadEnd2.y);
			view.KTZ2.Add(treadEnd2.z);
			// Both ends are reset to the landing points after each tread, because the offsets
			// above already scale with n + 1 and must not pile up.
			treadEnd1 = landingPoint1;
			treadEnd2 = landingPoint2;
			view.KTType.Add(2);
			// The material is the first entry with Fy at most 350, or 1 if none qualifies. The
			// tread width is the run plus 25.
			int matType = 1;
			for (int j = 0; j < view.NMats; j++)
			{
				if (view.Fy[j] <= 350f)
				{
					matType = j + 1;
					break;
				}
			}
			view.KTMatType.Add(matType);
			view.KTWidth.Add(treadRun + 25f);
			view.KTThk.Add(treadThk);
			view.KTSelect.Add(false);
			view.KTOn.Add(true);
			view.KTX0.Add(0f);
			view.KTY0.Add(0f);
			view.KTZ0.Add(0f);
			view.KTAngx.Add(0f);
			view.KTAngy.Add(0f);
			view.KTAngz.Add(0f);
			view.KTLen0.Add(0f);
			view.maxKTID++;
			view.KTID.Add(view.maxKTID);
			view.NKTs++;
			GameObject.Find("Main Camera").GetComponent<GetPoints>().GetKTXYZ(view.maxKTID);
			drawObject.DrawKT(view.maxKTID);
		}
		view.SaveView();
	}

	/// <summary>
	/// Stores a line from Pmt1 to Pmt2 in the plane of the current view: views 1 and 4 use XY, 2
	/// and 5 use YZ, and 3 and 6 use XZ. The coordinate normal to that plane is copied from Pmt1. A
	/// listDimDirect of 0 or 1 also copies one in-plane coordinate, making the line parallel to an
	/// axis; other values leave it free.
	/// </summary>
	public void AddLine()
	{
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.listView.value == 1 || view.listView.value == 4)
		{
			view.LinePlane.Add("XY");
			view.Pmt2.z = view.Pmt1.z;
			// Example in XY: with Pmt1 at (0,0,0), Pmt2 at (100,40,9) and direction 0, Pmt2
			// becomes (100,0,0), giving a horizontal line.
			if (view.listDimDirect.value == 0)
			{
				view.Pmt2.y = view.Pmt1.y;
			}
			else if (view.listDimDirect.value == 1)
			{
				view.Pmt2.x = view.Pmt1.x;
			}
		}
		else if (view.listView.value == 2 || view.listView.value == 5)
		{
			view.LinePlane.Add("YZ");
			view.Pmt2.x = view.Pmt1.x;
			if (view.listDimDirect.value == 0)
			{
				view.Pmt2.y = view.Pmt1.y;
			}
			else if (view.listDimDirect.value == 1)
			{
				view.Pmt2.z = view.Pmt1.z;
			}
		}
		else if (view.listView.value == 3 || view.listView.value == 6)
		{
			view.LinePlane.Add("XZ");
			view.Pmt2.y = view.Pmt1.y;
			if (view.listDimDirect.value == 0)
			{
				view.Pmt2.z = view.Pmt1.z;
			}
			else if (view.listDimDirect.value == 1)
			{
				view.Pmt2.x = view.Pmt1.x;
			}
		}
		view.LineX1.Add(view.Pmt1.x);
		view.LineY1.Add(view.Pmt1.y);
		view.LineZ1.Add(view.Pmt1.z);
		view.LineX2.Add(view.Pmt2.x);
		view.LineY2.Add(view.Pmt2.y);
		view.LineZ2.Add(view.Pmt2.z);
		view.LineSelect.Add(false);
		view.LineOn.Add(true);
		view.maxLineID++;
		view.LineID.Add(view.maxLineID);
		view.NLines++;
		// The line is saved before it is drawn.
		view.SaveView();
		drawObject.DrawLine(view.maxLineID);
	}

	/// <summary>
	/// Adds a symbol for weld id in the plane of the current view. Pmt1 is projected onto the weld
	/// line to give the symbol's first point. Pmt2 keeps its own coordinates, except the one normal
	/// to the plane, which is copied from that projected point.
	/// </summary>
	public void AddWeldSymbol(int id)
	{
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int weldIndex = view.WeldID.IndexOf(id);
		float x1 = view.WeldX1[weldIndex];
		float y1 = view.WeldY1[weldIndex];
		float z1 = view.WeldZ1[weldIndex];
		float x2 = view.WeldX2[weldIndex];
		float y2 = view.WeldY2[weldIndex];
		float z2 = view.WeldZ2[weldIndex];
		float pointX1 = view.Pmt1.x;
		float pointY1 = view.Pmt1.y;
		float pointZ1 = view.Pmt1.z;
		float pointX2 = view.Pmt2.x;
		float pointY2 = view.Pmt2.y;
		float pointZ2 = view.Pmt2.z;
		if (view.listView.value == 1 || view.listView.value == 4)
		{
			view.WSPlane.Add("XY");
			float dx = x2 - x1;
			float dy = y2 - y1;
			// Projects Pmt1 onto the weld line in the XY plane. lineParam is the line parameter of the
			// foot of the perpendicular, found using X and Y only. Z is then taken on the line at
			// that same parameter. A weld with no extent in this plane makes the denominator zero.
			float lineParam = (0f - ((x1 - pointX1) * dx + (y1 - pointY1) * dy)) / (dx * dx + dy * dy);
			// Example: a weld from (0,0,0) to (100,0,0) with Pmt1 at (30,50,7) gives lineParam =
			// 3000 / 10000 = 0.3 and the point (30,0,0).
			pointX1 = x1 + lineParam * (x2 - x1);
			pointY1 = y1 + lineParam * (y2 - y1);
			pointZ1 = z1 + lineParam * (z2 - z1);
			pointZ2 = pointZ1;
		}
		else if (view.listView.value == 2 || view.listView.value == 5)
		{
			view.WSPlane.Add("YZ");
			float dz2 = z2 - z1;
			float dy2 = y2 - y1;
			float lineParam2 = (0f - ((z1 - pointZ1) * dz2 + (y1 - pointY1) * dy2)) / (dz2 * dz2 + dy2 * dy2);
			pointX1 = x1 + lineParam2 * (x2 - x1);
			pointY1 = y1 + lineParam2 * (y2 - y1);
			pointZ1 = z1 + lineParam2 * (z2 - z1);
			pointX2 = pointX1;
		}
		else if (view.listView.value == 3 || view.listView.value == 6)
		{
			view.WSPlane.Add("XZ");
			float dx3 = x2 - x1;
			float dz3 = z2 - z1;
			float lineParam3 = (0f - ((x1 - pointX1) * dx3 + (z1 - pointZ1) * dz3)) / (dx3 * dx3 + dz3 * dz3);
			pointX1 = x1 + lineParam3 * (x2 - x1);
			pointY1 = y1 + lineParam3 * (y2 - y1);
			pointZ1 = z1 + lineParam3 * (z2 - z1);
			pointY2 = pointY1;
		}
		view.WSX1.Add(pointX1);
		view.WSY1.Add(pointY1);
		view.WSZ1.Add(pointZ1);
		view.WSX2.Add(pointX2);
		view.WSY2.Add(pointY2);
		view.WSZ2.Add(pointZ2);
		// WSNum links the symbol to the weld's ID.
		view.WSNum.Add(id);
		view.WSSelect.Add(false);
		view.WSOn.Add(true);
		view.maxWSID++;
		view.WSID.Add(view.maxWSID);
		view.NWSymbols++;
		view.SaveView();
		drawObject.DrawWSymbol(view.maxWSID);
	}

	/// <summary>
	/// Adds an anchor bolt between joints id1 and id2, with diameter, Lc and Lp from the form,
	/// converted from inches when isUnit is false. If any of the three fails to parse, the method
	/// returns silently. The bolt is stored only if the joints are more than View.zero0 apart and
	/// Lp exceeds Lc. The material and nut dropdown indices are stored 1-based.
	/// </summary>
	public void AddAnchorBolt(int id1, int id2)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int jointIndex1 = view.JtID.IndexOf(id1);
		int jointIndex2 = view.JtID.IndexOf(id2);
		int matIndex = view.listMatTypeAB.value;
		int nutIndex = view.listABNum.value;
		bool hasDb = float.TryParse(view.inABdb.text, out var db);
		if (!view.isUnit)
		{
			db *= 25.4f;
		}
		if (!hasDb)
		{
			return;
		}
		bool hasLc = float.TryParse(view.inABLc.text, out var lc);
		if (!view.isUnit)
		{
			lc *= 25.4f;
		}
		if (!hasLc)
		{
			return;
		}
		bool hasLp = float.TryParse(view.inABLp.text, out var lp);
		if (!view.isUnit)
		{
			lp *= 25.4f;
		}
		if (!hasLp)
		{
			return;
		}
		int colorIndex = view.listABColor.value;
		// If the picked colour equals the selection colour, index 159 is stored instead.
		if (drawObject.SetMPColor(colorIndex, 1f) == View.selColor)
		{
			colorIndex = 159;
		}
		Vector3 startPoint = new Vector3(view.JX[jointIndex1], view.JY[jointIndex1], view.JZ[jointIndex1]);
		Vector3 endPoint = new Vector3(view.JX[jointIndex2], view.JY[jointIndex2], view.JZ[jointIndex2]);
		if (Vector3.Distance(startPoint, endPoint) > View.zero0 && !(lp <= lc))
		{
			AddAnchorBolt0(matIndex + 1, nutIndex + 1, view.JX[jointIndex1], view.JY[jointIndex1], view.JZ[jointIndex1], view.JX[jointIndex2], view.JY[jointIndex2], view.JZ[jointIndex2], db, lc, lp, colorIndex, "_", blDraw: true);
			view.SaveView();
		}
	}

	/// <summary>
	/// Appends one anchor bolt to every AB list with the given values and the next ID, drawing it
	/// when blDraw is true. It checks nothing and does not save.
	/// </summary>
	public void AddAnchorBolt0(int mat1, int nut1, float x1, float y1, float z1, float x2, float y2, float z2, float db, float Lc, float Lp, int i1, string g0, bool blDraw)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		view.MatTypeAB.Add(mat1);
		view.ABNuts.Add(nut1);
		view.ABX1.Add(x1);
		view.ABY1.Add(y1);
		view.ABZ1.Add(z1);
		view.ABX2.Add(x2);
		view.ABY2.Add(y2);
		view.ABZ2.Add(z2);
		view.ABdb.Add(db);
		view.ABLc.Add(Lc);
		view.ABLp.Add(Lp);
		view.ABColor.Add(i1);
		view.GABolt.Add(g0);
		view.ABSelect.Add(false);
		view.ABOn.Add(true);
		view.ABTagOn.Add(false);
		view.ABDiaOn.Add(false);
		view.maxABID++;
		view.ABID.Add(view.maxABID);
		view.NABolts++;
		if (blDraw)
		{
			drawObject.DrawAnchorBolt(view.maxABID);
		}
	}

	/// <summary>
	/// Adds one structural bolt through the selected holes. For a single hole the bolt line is that
	/// hole's own P1–P2 line. For several holes it joins the farthest pair of endpoints, and every
	/// other endpoint must lie on that line. A bolt of length 0.5 or less, or one identical to an
	/// existing bolt, is not added.
	/// </summary>
	public void AddStructBolt()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		int matIndex = view.listMatTypeSB.value;
		bool hasDb = float.TryParse(view.inSBdb.text, out var db);
		if (!view.isUnit)
		{
			db *= 25.4f;
		}
		if (!hasDb)
		{
			return;
		}
		int colorIndex = view.listSBColor.value;
		if (GameObject.Find("Main Camera").GetComponent<DrawObject>().SetMPColor(colorIndex, 1f) == View.selColor)
		{
			colorIndex = 34;
		}
		Vector3 startPoint = Vector3.zero;
		Vector3 endPoint = Vector3.zero;
		float maxDist = 0f;
		List<int> holeIDs = new List<int>();
		holeIDs.Clear();
		// SelHole only gates the scan. The holes themselves are picked over all NHoles by
		// HoleSelect, HoleOn and the lock count.
		if (view.SelHole.Count > 0)
		{
			for (int i = 0; i < view.NHoles; i++)
			{
				int holeID = view.HoleID[i];
				if (view.HoleSelect[i] && view.HoleOn[i] && i + 1 > view.NLockHoles)
				{
					holeIDs.Add(holeID);
				}
			}
		}
		if (holeIDs.Count <= 0)
		{
			view.txtAlert.text = "no bolt holes are selected, please select hole first.";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (holeIDs.Count == 1)
		{
			int onlyID = holeIDs[0];
			int onlyIndex = view.HoleID.IndexOf(onlyID);
			startPoint = view.HoleP1[onlyIndex];
			endPoint = view.HoleP2[onlyIndex];
		}
		else
		{
			// Example: hole A runs from (0,0,0) to (0,0,10) and hole B from (0,0,20) to (0,0,30).
			// The farthest pair is A.P1 and B.P2, 30 apart, so the bolt runs from (0,0,0) to
			// (0,0,30).
			for (int j = 0; j < holeIDs.Count; j++)
			{
				int outerID = holeIDs[j];
				int outerIndex = view.HoleID.IndexOf(outerID);
				Vector3 outerP1 = view.HoleP1[outerIndex];
				Vector3 outerP2 = view.HoleP2[outerIndex];
				for (int k = 0; k < holeIDs.Count; k++)
				{
					if (j == k)
					{
						continue;
					}
					Vector3 innerP1 = view.HoleP1[view.HoleID.IndexOf(holeIDs[k])];
					Vector3 innerP2 = view.HoleP2[view.HoleID.IndexOf(holeIDs[k])];
					if (Vector3.Distance(outerP1, innerP1) > maxDist)
					{
						startPoint = outerP1;
						endPoint = innerP1;
						maxDist = Vector3.Distance(startPoint, endPoint);
					}
					if (Vector3.Distance(outerP1, innerP2) > maxDist)
					{
						startPoint = outerP1;
						endPoint = innerP2;
						maxDist = Vector3.Distance(startPoint, endPoint);
					}
					if (Vector3.Distance(outerP2, innerP1) > maxDist)
					{
						startPoint = outerP2;
						endPoint = innerP1;
						maxDist = Vector3.Distance(startPoint, endPoint);
					}
					if (Vector3.Distance(outerP2, innerP2) > maxDist)
					{
						startPoint = outerP2;
						endPoint = innerP2;
						maxDist = Vector3.Distance(startPoint, endPoint);
					}
				}
			}
			EditTool editTool = GameObject.Find("Main Camera").GetComponent<EditTool>();
			for (int l = 0; l < holeIDs.Count; l++)
			{
				int checkID = holeIDs[l];
				int checkIndex = view.HoleID.IndexOf(checkID);
				Vector3 checkP1 = view.HoleP1[checkIndex];
				// Endpoints that coincide with either bolt end are exempt. Any other endpoint that
				// EditTool.PointOnaLine does not place on the line aborts with an alert.
				if (Vector3.Distance(checkP1, startPoint) > 0f && Vector3.Distance(checkP1, endPoint) > 0f && !editTool.PointOnaLine(checkP1, startPoint, endPoint))
				{
					view.txtAlert.text = "holes are not at one line, not applicable";
					view.AlertPanel.SetActive(true);
					holeIDs = null;
					return;
				}
				Vector3 checkP2 = view.HoleP2[checkIndex];
				if (Vector3.Distance(checkP2, startPoint) > 0f && Vector3.Distance(checkP2, endPoint) > 0f && !editTool.PointOnaLine(checkP2, startPoint, endPoint))
				{
					view.txtAlert.text = "holes are not at one line, not applicable";
					view.AlertPanel.SetActive(true);
					holeIDs = null;
					return;
				}
			}
		}
		float x = startPoint.x;
		float y = startPoint.y;
		float z = startPoint.z;
		float x2 = endPoint.x;
		float y2 = endPoint.y;
		float z2 = endPoint.z;
		// CkExistSBolt compares endpoints in order, so the same bolt with its ends swapped counts
		// as new.
		if (!(Vector3.Distance(startPoint, endPoint) <= 0.5f) && !CkExistSBolt(x, y, z, x2, y2, z2))
		{
			AddStructBolt0(matIndex + 1, x, y, z, x2, y2, z2, db, colorIndex, "_", blDraw: true);
			view.SaveView();
		}
	}

	/// <summary>
	/// Appends one structural bolt to every SB list, assigns the next ID and draws it when blDraw
	/// is true. It makes no checks and does not save.
	/// </summary>
	public void AddStructBolt0(int t1, float x1, float y1, float z1, float x2, float y2, float z2, float db, int ic1, string g0, bool blDraw)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		view.MatTypeSB.Add(t1);
		view.SBX1.Add(x1);
		view.SBY1.Add(y1);
		view.SBZ1.Add(z1);
		view.SBX2.Add(x2);
		view.SBY2.Add(y2);
		view.SBZ2.Add(z2);
		view.SBdb.Add(db);
		view.SBColor.Add(ic1);
		view.SBSelect.Add(false);
		view.SBOn.Add(true);
		view.SBDiaOn.Add(false);
		view.GSBolt.Add(g0);
		view.maxSBID++;
		view.SBID.Add(view.maxSBID);
		view.NSBolts++;
		if (blDraw)
		{
			drawObject.DrawStructBolt(view.maxSBID);
		}
	}

	/// <summary>
	/// Returns true when a stored bolt's first and second endpoints match the given ones in every
	/// coordinate within View.zero0.
	/// </summary>
	private bool CkExistSBolt(float x1, float y1, float z1, float x2, float y2, float z2)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.NSBolts > 0)
		{
			for (int i = 0; i < view.NSBolts; i++)
			{
				if (Mathf.Abs(x1 - view.SBX1[i]) < View.zero0 && Mathf.Abs(y1 - view.SBY1[i]) < View.zero0 && Mathf.Abs(z1 - view.SBZ1[i]) < View.zero0 && Mathf.Abs(x2 - view.SBX2[i]) < View.zero0 && Mathf.Abs(y2 - view.SBY2[i]) < View.zero0 && Mathf.Abs(z2 - view.SBZ2[i]) < View.zero0)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Adds a bar between joints id1 and id2 unless they coincide. Its material, hook angles and
	/// lengths, bar angle, diameter and colour come from the form. It needs at least one material.
	/// </summary>
	public void AddRebar(int id1, int id2)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.NMats <= 0)
		{
			view.txtAlert.text = "please input Material Table";
			view.AlertPanel.SetActive(true);
			return;
		}
		int jointIndex1 = view.JtID.IndexOf(id1);
		int jointIndex2 = view.JtID.IndexOf(id2);
		Vector3 startPoint = new Vector3(view.JX[jointIndex1], view.JY[jointIndex1], view.JZ[jointIndex1]);
		Vector3 endPoint = new Vector3(view.JX[jointIndex2], view.JY[jointIndex2], view.JZ[jointIndex2]);
		if (Vector3.Distance(startPoint, endPoint) <= View.zero0)
		{
			return;
		}
		view.BarX1.Add(view.JX[jointIndex1]);
		view.BarY1.Add(view.JY[jointIndex1]);
		view.BarZ1.Add(view.JZ[jointIndex1]);
		view.BarX2.Add(view.JX[jointIndex2]);
		view.BarY2.Add(view.JY[jointIndex2]);
		view.BarZ2.Add(view.JZ[jointIndex2]);
		int matIndex = view.listBarMatType.value;
		view.MatTypeBar.Add(matIndex + 1);
		if (float.TryParse(view.inBarHKA1.text, out var result))
		{
			// Hook angles of 180 or more are clamped to 179.99, so 200 becomes 179.99; bad text
			// stores 0.
			if (result >= 180f)
			{
				result = 179.99f;
			}
			view.BarHKA1.Add(result);
		}
		else
		{
			view.BarHKA1.Add(0f);
		}
		if (float.TryParse(view.inBarHKA2.text, out result))
		{
			if (result >= 180f)
			{
				result = 179.99f;
			}
			view.BarHKA2.Add(result);
		}
		else
		{
			view.BarHKA2.Add(0f);
		}
		bool hasHookL1 = float.TryParse(view.inBarHKL1.text, out result);
		if (!view.isUnit)
		{
			result *= 25.4f;
		}
		if (hasHookL1)
		{
			view.BarHKL1.Add(result);
		}
		else
		{
			view.BarHKL1.Add(0f);
		}
		bool hasHookL2 = float.TryParse(view.inBarHKL2.text, out result);
		if (!view.isUnit)
		{
			result *= 25.4f;
		}
		if (hasHookL2)
		{
			view.BarHKL2.Add(result);
		}
		else
		{
			view.BarHKL2.Add(0f);
		}
		if (float.TryParse(view.inBarAngle.text, out result))
		{
			view.BarAng.Add(result);
		}
		else
		{
			view.BarAng.Add(0f);
		}
		bool hasDb = float.TryParse(view.inBardb.text, out result);
		if (!view.isUnit)
		{
			result *= 25.4f;
		}
		// A missing diameter defaults to 20 rather than 0.
		if (hasDb)
		{
			view.Bardb.Add(result);
		}
		else
		{
			view.Bardb.Add(20f);
		}
		view.BarSelect.Add(false);
		view.BarOn.Add(true);
		view.BarTagOn.Add(false);
		view.BarDiaOn.Add(false);
		int colorIndex = view.listBarColor.value;
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (drawObject.SetMPColor(colorIndex, 1f) == View.selColor)
		{
			// If the picked colour equals the selection colour, index 34 is stored instead.
			colorIndex = 34;
		}
		view.BarColor.Add(colorIndex);
		view.maxBarID++;
		view.BarID.Add(view.maxBarID);
		view.NBars++;
		view.SaveView();
		drawObject.DrawRebar(view.maxBarID);
	}

	/// <summary>
	/// Adds a weld from Pmt1 to Pmt2 unless the points coincide or a weld with the same endpoints
	/// in the same order exists. Size defaults to 6 and angle to 0 when their fields fail to parse,
	/// and the four checkboxes set the double, back, round and field flags. AddWeld0 then stores,
	/// saves and draws the weld.
	/// </summary>
	public void AddWeld()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.NMats <= 0)
		{
			view.txtAlert.text = "please input Material Table";
			view.AlertPanel.SetActive(true);
			return;
		}
		float x = view.Pmt1.x;
		float y = view.Pmt1.y;
		float z = view.Pmt1.z;
		float x2 = view.Pmt2.x;
		float y2 = view.Pmt2.y;
		float z2 = view.Pmt2.z;
		if (Vector3.Distance(view.Pmt1, view.Pmt2) <= View.zero0 || CkExistWeld(x, y, z, x2, y2, z2))
		{
			return;
		}
		int matType = view.listMatTypeWeld.value + 1;
		int typeIndex = view.listWeldType.value;
		bool hasSize = float.TryParse(view.inWeldSize.text, out var result);
		if (!view.isUnit)
		{
			result *= 25.4f;
		}
		float size = (hasSize ? result : 6f);
		bool hasAngle = float.TryParse(view.inWeldAng.text, out result);
		// The angle is stored as entered; only the size is unit-converted.
		float angle = (hasAngle ? result : 0f);
		int faceIndex = view.listWeldFace.value;
		bool isDouble = false;
		if (view.ckWeldDouble.isOn)
		{
			isDouble = true;
		}
		bool isBack = false;
		if (view.ckWeldBack.isOn)
		{
			isBack = true;
		}
		bool isRound = false;
		if (view.ckWeldRound.isOn)
		{
			isRound = true;
		}
		bool isField = false;
		if (view.ckWeldField.isOn)
		{
			isField = true;
		}
		int colorIndex = view.listWeldColor.value;
		if (GameObject.Find("Main Camera").GetComponent<DrawObject>().SetMPColor(colorIndex, 1f) == View.selColor)
		{
			colorIndex = 140;
		}
		AddWeld0(x, y, z, x2, y2, z2, matType, typeIndex, size, angle, faceIndex, isDouble, isBack, isRound, isField, colorIndex, "_", blDraw: true);
	}

	/// <summary>
	/// Appends one weld to every Weld list and assigns the next ID. Unlike the other low-level
	/// adders, it saves the view itself, before drawing and whether or not blDraw is set.
	/// </summary>
	public void AddWeld0(float x1, float y1, float z1, float x2, float y2, float z2, int mi, int t1, float s1, float a1, int if1, bool bd1, bool bb1, bool br1, bool bf1, int ic1, string gStr1, bool blDraw)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		view.WeldX1.Add(x1);
		view.WeldY1.Add(y1);
		view.WeldZ1.Add(z1);
		view.WeldX2.Add(x2);
		view.WeldY2.Add(y2);
		view.WeldZ2.Add(z2);
		view.MatTypeWeld.Add(mi);
		view.WeldType.Add(t1);
		view.WeldSize.Add(s1);
		view.WeldAng.Add(a1);
		view.WeldFace.Add(if1);
		view.WeldDouble.Add(bd1);
		view.WeldBack.Add(bb1);
		view.WeldRound.Add(br1);
		view.WeldField.Add(bf1);
		view.WeldSelect.Add(false);
		view.WeldOn.Add(true);
		view.WeldSizeOn.Add(false);
		view.WeldColor.Add(ic1);
		view.GWeld.Add(gStr1);
		view.maxWeldID++;
		view.WeldID.Add(view.maxWeldID);
		view.NWelds++;
		view.SaveView();
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (blDraw)
		{
			drawObject.DrawWeld(view.maxWeldID);
		}
	}

	/// <summary>
	/// Returns true when a stored weld has the same first and second endpoints, in that order,
	/// within View.zero0 in every coordinate.
	/// </summary>
	private bool CkExistWeld(float x1, float y1, float z1, float x2, float y2, float z2)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.NWelds > 0)
		{
			for (int i = 0; i < view.NWelds; i++)
			{
				if (Mathf.Abs(x1 - view.WeldX1[i]) < View.zero0 && Mathf.Abs(y1 - view.WeldY1[i]) < View.zero0 && Mathf.Abs(z1 - view.WeldZ1[i]) < View.zero0 && Mathf.Abs(x2 - view.WeldX2[i]) < View.zero0 && Mathf.Abs(y2 - view.WeldY2[i]) < View.zero0 && Mathf.Abs(z2 - view.WeldZ2[i]) < View.zero0)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Adds an octagon centred at joint jid, with material, radius, thickness, angle and colour
	/// from the form; bad radius, thickness or angle text stores 0. It needs a material table and a
	/// false IsOutOfLimits. The octagon is drawn before the view is saved.
	/// </summary>
	public void AddOctagon(int jid)
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
		}
		else if (view.NMats <= 0)
		{
			view.txtAlert.text = "please input Material Table";
			view.AlertPanel.SetActive(true);
		}
		else
		{
			// jid must exist in JtID, because the index is used unchecked.
			int jointIndex = view.JtID.IndexOf(jid);
			view.OctX0.Add(view.JX[jointIndex]);
			view.OctY0.Add(view.JY[jointIndex]);
			view.OctZ0.Add(view.JZ[jointIndex]);
			int matIndex = view.listMatTypeOct.value;
			view.MatTypeOct.Add(matIndex + 1);
			bool hasRadius = float.TryParse(view.inOctRadius.text, out var result);
			if (!view.isUnit)
			{
				result *= 25.4f;
			}
			if (hasRadius)
			{
				view.OctRadius.Add(result);
			}
			else
			{
				view.OctRadius.Add(0f);
			}
			bool hasThick = float.TryParse(view.inOctThick.text, out result);
			if (!view.isUnit)
			{
				result *= 25.4f;
			}
			if (hasThick)
			{
				view.OctThick.Add(result);
			}
			else
			{
				view.OctThick.Add(0f);
			}
			if (float.TryParse(view.inOctAngle.text, out result))
			{
				view.OctAngle.Add(result);
			}
			else
			{
				view.OctAngle.Add(0f);
			}
			view.OctSelect.Add(false);
			view.OctOn.Add(true);
			int colorIndex = view.listOctColor.value;
			DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
			if (drawObject.SetMPColor(colorIndex, 1f) == View.selColor)
			{
				colorIndex = 34;
			}
			view.OctColor.Add(colorIndex);
			view.maxOctID++;
			view.OctID.Add(view.maxOctID);
			view.NOcts++;
			drawObject.DrawOctagon(view.maxOctID);
			view.SaveView();
		}
	}

	/// <summary>
	/// Adds a tie through the three picked points Pmt1, Pmt2 and Pmt3, provided no two of them
	/// coincide. The point with the largest interior angle is stored as the second point (TieX2),
	/// and the other two as the first and third.
	/// </summary>
	public void AddTie()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		if (view.IsOutOfLimits())
		{
			view.txtAlert.text = "Not Applicable, Please purchase the license...";
			view.AlertPanel.SetActive(true);
			return;
		}
		if (view.NMats <= 0)
		{
			view.txtAlert.text = "please input Material Table";
			view.AlertPanel.SetActive(true);
			return;
		}
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		// Each angle is the interior angle at one point, taken with Vector3.Angle between the two
		// edges leaving that point.
		float angle1 = Mathf.Abs(Vector3.Angle(view.Pmt2 - view.Pmt1, view.Pmt3 - view.Pmt1));
		if (angle1 >= 180f)
		{
			angle1 -= 180f;
		}
		float angle2 = Mathf.Abs(Vector3.Angle(view.Pmt1 - view.Pmt2, view.Pmt3 - view.Pmt2));
		if (angle2 >= 180f)
		{
			angle2 -= 180f;
		}
		float angle3 = Mathf.Abs(Vector3.Angle(view.Pmt1 - view.Pmt3, view.Pmt2 - view.Pmt3));
		if (angle3 >= 180f)
		{
			angle3 -= 180f;
		}
		int matIndex = view.listMatTypeTie.value;
		// Both diameters must parse, or the method returns silently. They are converted from
		// inches when isUnit is false.
		bool hasMaxDb = float.TryParse(view.inTieMaxdb.text, out var maxDb);
		if (!view.isUnit)
		{
			maxDb *= 25.4f;
		}
		if (!hasMaxDb)
		{
			return;
		}
		bool hasDb = float.TryParse(view.inTiedb.text, out var db);
		if (!view.isUnit)
		{
			db *= 25.4f;
		}
		if (!hasDb)
		{
			return;
		}
		int colorIndex = view.listTieColor.value;
		if (drawObject.SetMPColor(colorIndex, 1f) == View.selColor)
		{
			colorIndex = 32;
		}
		if (Vector3.Distance(view.Pmt1, view.Pmt2) > View.zero0 && Vector3.Distance(view.Pmt2, view.Pmt3) > View.zero0 && Vector3.Distance(view.Pmt1, view.Pmt3) > View.zero0)
		{
			// Example: Pmt1 at (0,0,0), Pmt2 at (1000,0,0) and Pmt3 at (1000,1000,0) give angles
			// of 45, 90 and 45, so Pmt2 goes in the middle. When no angle is strictly largest, the
			// last branch puts Pmt3 in the middle.
			if (angle1 > angle2 && angle1 > angle3)
			{
				view.TieX1.Add(view.Pmt2.x);
				view.TieY1.Add(view.Pmt2.y);
				view.TieZ1.Add(view.Pmt2.z);
				view.TieX2.Add(view.Pmt1.x);
				view.TieY2.Add(view.Pmt1.y);
				view.TieZ2.Add(view.Pmt1.z);
				view.TieX3.Add(view.Pmt3.x);
				view.TieY3.Add(view.Pmt3.y);
				view.TieZ3.Add(view.Pmt3.z);
			}
			else if (angle2 > angle1 && angle2 > angle3)
			{
				view.TieX1.Add(view.Pmt1.x);
				view.TieY1.Add(view.Pmt1.y);
				view.TieZ1.Add(view.Pmt1.z);
				view.TieX2.Add(view.Pmt2.x);
				view.TieY2.Add(view.Pmt2.y);
				view.TieZ2.Add(view.Pmt2.z);
				view.TieX3.Add(view.Pmt3.x);
				view.TieY3.Add(view.Pmt3.y);
				view.TieZ3.Add(view.Pmt3.z);
			}
			else
			{
				view.TieX1.Add(view.Pmt1.x);
				view.TieY1.Add(view.Pmt1.y);
				view.TieZ1.Add(view.Pmt1.z);
				view.TieX2.Add(view.Pmt3.x);
				view.TieY2.Add(view.Pmt3.y);
				view.TieZ2.Add(view.Pmt3.z);
				view.TieX3.Add(view.Pmt2.x);
				view.TieY3.Add(view.Pmt2.y);
				view.TieZ3.Add(view.Pmt2.z);
			}
			view.MatTypeTie.Add(matIndex + 1);
			view.TieMaxdb.Add(maxDb);
			view.Tiedb.Add(db);
			view.TieSelect.Add(false);
			view.TieOn.Add(true);
			view.TieTagOn.Add(false);
			view.TieDiaOn.Add(false);
			view.TieColor.Add(colorIndex);
			view.maxTieID++;
			view.TieID.Add(view.maxTieID);
			view.NTies++;
			drawObject.DrawTie(view.maxTieID);
			view.SaveView();
		}
	}

	/// <summary>
	/// Adds a text label at (x0, y0, z0) in the current view's plane, with size, angle, bold,
	/// italic and content from the form. The coordinate normal to that plane is replaced by the one
	/// of the nearest visible joint, so the label sits at that joint's depth.
	/// </summary>
	public void AddText(float x0, float y0, float z0)
	{
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		int viewIndex = view.listView.value;
		if (viewIndex == 1 || viewIndex == 4)
		{
			view.TxtPlane.Add("XY");
		}
		else if (viewIndex == 2 || viewIndex == 5)
		{
			view.TxtPlane.Add("YZ");
		}
		else if (viewIndex == 3 || viewIndex == 6)
		{
			view.TxtPlane.Add("XZ");
		}
		float minDist = -1f;
		int jointNo = 1;
		if (view.NJoints > 0)
		{
			for (int i = 0; i < view.NJoints; i++)
			{
				if (view.JOn[i])
				{
					Vector3 jointPoint = new Vector3(view.JX[i], view.JY[i], view.JZ[i]);
					Vector3 textPoint = new Vector3(x0, y0, z0);
					float dist = Vector3.Distance(jointPoint, textPoint);
					// A negative minDist means no visible joint has been measured yet. The nearest
					// visible joint becomes the reference, and its 1-based index is kept.
					if (minDist < 0f)
					{
						minDist = dist;
						jointNo = i + 1;
					}
					else if (minDist > dist)
					{
						minDist = dist;
						jointNo = i + 1;
					}
				}
			}
			// Example in XY: text at (500,200,0) whose nearest visible joint is at (480,190,750)
			// is stored at (500,200,750). If no joint is visible, jointNo stays 1 and the first
			// joint's coordinate is used.
			if (viewIndex == 1 || viewIndex == 4)
			{
				z0 = view.JZ[jointNo - 1];
			}
			else if (viewIndex == 2 || viewIndex == 5)
			{
				x0 = view.JX[jointNo - 1];
			}
			else if (viewIndex == 3 || viewIndex == 6)
			{
				y0 = view.JY[jointNo - 1];
			}
		}
		view.TxtX.Add(x0);
		view.TxtY.Add(y0);
		view.TxtZ.Add(z0);
		if (int.TryParse(view.inFSize.text, out var fontSize))
		{
			view.TxtFSize.Add(fontSize);
		}
		else
		{
			// Font size defaults to 10 and the angle to 0.
			view.TxtFSize.Add(10);
		}
		if (float.TryParse(view.inFAngle.text, out var textAngle))
		{
			view.TxtAngle.Add(textAngle);
		}
		else
		{
			view.TxtAngle.Add(0f);
		}
		if (view.ckBold.isOn)
		{
			view.TxtBold.Add(true);
		}
		else
		{
			view.TxtBold.Add(false);
		}
		if (view.ckItalic.isOn)
		{
			view.TxtItalic.Add(true);
		}
		else
		{
			view.TxtItalic.Add(false);
		}
		view.TxtString.Add(view.inTxtContent.text.ToString());
		view.maxTextID++;
		view.TextID.Add(view.maxTextID);
		view.TxtSelect.Add(false);
		view.TxtOn.Add(true);
		view.NTexts++;
		drawObject.DrawText(view.maxTextID);
		view.SaveView();
		// message0 is set to the placement prompt after the text is stored.
		view.message0.text = "[Add Text] Locate the text :";
	}

	/// <summary>
	/// Adds a dimension from Pmt1 to Pmt2 under the same plane and axis constraint as AddLine. It
	/// is kept only when view.iJoint1 and view.iJoint2 are both positive and the constrained points
	/// are more than View.zero0 apart.
	/// </summary>
	public void AddDimension()
	{
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject drawObject = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (view.listView.value == 1 || view.listView.value == 4)
		{
			view.DimPlane.Add("XY");
			view.Pmt2.z = view.Pmt1.z;
			if (view.listDimDirect.value == 0)
			{
				view.Pmt2.y = view.Pmt1.y;
			}
			else if (view.listDimDirect.value == 1)
			{
				view.Pmt2.x = view.Pmt1.x;
			}
		}
		else if (view.listView.value == 2 || view.listView.value == 5)
		{
			view.DimPlane.Add("YZ");
			view.Pmt2.x = view.Pmt1.x;
			if (view.listDimDirect.value == 0)
			{
				view.Pmt2.y = view.Pmt1.y;
			}
			else if (view.listDimDirect.value == 1)
			{
				view.Pmt2.z = view.Pmt1.z;
			}
		}
		else if (view.listView.value == 3 || view.listView.value == 6)
		{
			view.DimPlane.Add("XZ");
			view.Pmt2.y = view.Pmt1.y;
			if (view.listDimDirect.value == 0)
			{
				view.Pmt2.z = view.Pmt1.z;
			}
			else if (view.listDimDirect.value == 1)
			{
				view.Pmt2.x = view.Pmt1.x;
			}
		}
		if (view.iJoint1 > 0 && view.iJoint2 > 0 && Vector3.Distance(view.Pmt1, view.Pmt2) > View.zero0)
		{
			view.DimX1.Add(view.Pmt1.x);
			view.DimY1.Add(view.Pmt1.y);
			view.DimZ1.Add(view.Pmt1.z);
			view.DimX2.Add(view.Pmt2.x);
			view.DimY2.Add(view.Pmt2.y);
			view.DimZ2.Add(view.Pmt2.z);
			view.maxDimID++;
			view.DimID.Add(view.maxDimID);
			view.DimSelect.Add(false);
			view.DimOn.Add(true);
			view.NDimens++;
			drawObject.DrawDimen(view.maxDimID);
			view.SaveView();
		}
		else
		{
			// The plane entry added above is removed again, so DimPlane keeps one entry per stored
			// dimension.
			view.DimPlane.RemoveAt(view.DimPlane.Count - 1);
		}
	}
}
