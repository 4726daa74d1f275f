using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AddTools : MonoBehaviour
{
	public void AddSurfLoad(int mid1, int m8)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int num = component.PLID.IndexOf(mid1);
		int value = component.listBLC.value;
		int value2 = component.listSLDirect.value;
		int num2 = value + 1;
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		// Plates with an index below NLockPlates are locked. Loads are added only to plates at or
		// after that index.
		if (component.NPlates <= 0 || num < 0 || num < component.NLockPlates)
		{
			component.txtAlert.text = "no plate is avaiable to add loading";
			component.AlertPanel.SetActive(value: true);
		}
		else
		{
			// The load case is the 1-based dropdown index, and it must fall within 1 to NBLCs.
			// Otherwise the request is dropped with no message.
			if (num2 > component.NBLCs || num2 <= 0)
			{
				return;
			}
			float.TryParse(component.inSLValue.text, out var result);
			if (!(Mathf.Abs(result) < View.zero0))
			{
				if (!component.isUnit)
				{
					// 6.895 converts psi to kPa, the stored surface-load unit. Example: 10 psi
					// gives 68.95.
					result *= 6.895f;
				}
				if (Mathf.Abs(result) > component.maxSLValue)
				{
					component.maxSLValue = Mathf.Abs(result);
				}
				DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
				// Directions stored here are 1-based (list index + 1), and FindSame compares in
				// the same numbering.
				int num3 = FindSameSurfLoad(mid1, num2, value2 + 1);
				if (num3 > 0)
				{
					int index = component.SLID.IndexOf(num3);
					component.SLValue[index] = result;
					component2.DrawSurfLoad(num3);
				}
				else
				{
					component.SLBLC.Add(num2);
					component.SLPlate.Add(mid1);
					component.SLDirect.Add(value2 + 1);
					component.SLValue.Add(result);
					component.SLSelect.Add(item: false);
					component.SLOn.Add(item: true);
					component.maxSLID++;
					component.SLID.Add(component.maxSLID);
					component.NSLoads++;
					component2.DrawSurfLoad(component.maxSLID);
				}
				// Batch callers pass 2 and save once at the end. Any smaller value saves right
				// away.
				if (m8 < 2)
				{
					component.SaveView();
				}
			}
		}
	}

	public int FindSameSurfLoad(int mid, int jBLC, int iDirect)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int result = 0;
		// Returns the ID of the first surface load on the same plate, case and direction, or 0 if
		// there is none. Only one load per combination is kept.
		if (component.NSLoads > 0)
		{
			for (int i = 0; i < component.NSLoads; i++)
			{
				if (mid == component.SLPlate[i] && jBLC == component.SLBLC[i] && iDirect == component.SLDirect[i])
				{
					result = component.SLID[i];
					break;
				}
			}
		}
		return result;
	}

	public void ApplySurfLoads()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
		}
		else
		{
			if (component.isWF != 2)
			{
				return;
			}
			DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
			if (component.listSLWays.value == 1 && component.NPlates > 0 && component.NPlates > component.NLockPlates)
			{
				for (int i = 0; i < component.SelPL.Count; i++)
				{
					int num = component.SelPL[i];
					int num2 = component.PLID.IndexOf(num);
					// num2 + 1 > NLockPlates is the same lock rule, written with a 1-based count.
					if (component.PLOn[num2] && num2 + 1 > component.NLockPlates)
					{
						AddSurfLoad(num, 2);
					}
				}
			}
			else
			{
				// Ways 0 and 2 do nothing here and skip the save.
				if (component.listSLWays.value == 0 || component.listSLWays.value == 2)
				{
					return;
				}
				if (component.listSLWays.value == 3)
				{
					int value = component.listSLDirect.value;
					if (component.SelSL.Count > 0)
					{
						for (int j = 0; j < component.SelSL.Count; j++)
						{
							int num = component.SelSL[j];
							int num3 = component.SLID.IndexOf(num);
							if (num3 + 1 > component.NLockSLoads && component.SLOn[num3])
							{
								component.SLDirect[num3] = value + 1;
								component2.DrawSurfLoad(num);
							}
						}
					}
				}
				else if (component.listSLWays.value == 4)
				{
					float.TryParse(component.inSLValue.text, out var result);
					if (Mathf.Abs(result) < View.zero0)
					{
						return;
					}
					if (!component.isUnit)
					{
						result *= 6.895f;
					}
					if (component.SelSL.Count > 0)
					{
						for (int k = 0; k < component.SelSL.Count; k++)
						{
							int num = component.SelSL[k];
							int num4 = component.SLID.IndexOf(num);
							if (num4 + 1 > component.NLockSLoads && component.SLOn[num4])
							{
								component.SLValue[num4] = result;
								if (Mathf.Abs(result) > component.maxSLValue)
								{
									component.maxSLValue = Mathf.Abs(result);
								}
								component2.DrawSurfLoad(num);
							}
						}
					}
				}
				else
				{
					// This branch multiplies each selected load by the entered factor. An
					// unparsable factor becomes 0, which exits without change.
					if (!float.TryParse(component.inSLValue.text, out var result2))
					{
						result2 = 0f;
					}
					if (Mathf.Abs(result2) < View.zero0)
					{
						return;
					}
					if (component.SelSL.Count > 0)
					{
						for (int l = 0; l < component.SelSL.Count; l++)
						{
							int num = component.SelSL[l];
							int num5 = component.SLID.IndexOf(num);
							if (num5 + 1 <= component.NLockSLoads || !component.SLOn[num5])
							{
								continue;
							}
							// Scaling can raise the largest magnitude, so maxSLValue is refreshed
							// after the new value is stored.
							component.SLValue[num5] = result2 * component.SLValue[num5];
							component2.DrawSurfLoad(num);
							if (Mathf.Abs(component.SLValue[num5]) > component.maxSLValue)
							{
								component.maxSLValue = Mathf.Abs(component.SLValue[num5]);
							}
						}
					}
				}
			}
			component.SaveView();
		}
	}

	public void AddDisLoad(int mid1, int m8)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int num = component.MemID.IndexOf(mid1);
		int value = component.listBLC.value;
		int value2 = component.listDLDirect.value;
		int num2 = value + 1;
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.NMembers <= 0 || num < 0 || num < component.NLockMembers)
		{
			component.txtAlert.text = "no member is avaiable to add loading";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (num2 > component.NBLCs || num2 <= 0)
		{
			return;
		}
		float.TryParse(component.inDLValue1.text, out var result);
		if (!component.isUnit)
		{
			// 14.584 converts lbf/ft to N/m for line-load intensities. Distances use 25.4 mm per
			// inch.
			result *= 14.584f;
		}
		float.TryParse(component.inDLDist1.text, out var result2);
		if (!component.isUnit)
		{
			result2 *= 25.4f;
		}
		int index = component.JtID.IndexOf(component.LJoint[num]);
		float x = component.JX[index];
		float y = component.JY[index];
		float z = component.JZ[index];
		index = component.JtID.IndexOf(component.RJoint[num]);
		float num3 = Mathf.Sqrt(Mathf.Pow(component.JX[index] - x, 2f) + Mathf.Pow(component.JY[index] - y, 2f) + Mathf.Pow(component.JZ[index] - z, 2f));
		if (result2 > num3)
		{
			component.txtAlert.text = "loading location outside of member";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		float.TryParse(component.inDLValue2.text, out var result3);
		if (!component.isUnit)
		{
			result3 *= 14.584f;
		}
		float.TryParse(component.inDLDist2.text, out var result4);
		if (!component.isUnit)
		{
			result4 *= 25.4f;
		}
		if (result4 > num3)
		{
			component.txtAlert.text = "loading location outside of member";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		// The end distance must not be less than the start, so a load runs from its near end to
		// its far end.
		if (result4 < result2)
		{
			component.txtAlert.text = " end location should be bigger than starting location ";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (Mathf.Abs(result) < View.zero0 && Mathf.Abs(result3) < View.zero0)
		{
			return;
		}
		// Start and end distances that are both zero are read as a load over the whole member, so
		// the end is set to its length.
		if (Mathf.Abs(result2) < View.zero0 && Mathf.Abs(result4) < View.zero0)
		{
			result4 = num3;
		}
		if (Mathf.Abs(result) > component.maxDLValue)
		{
			component.maxDLValue = Mathf.Abs(result);
		}
		if (Mathf.Abs(result3) > component.maxDLValue)
		{
			component.maxDLValue = Mathf.Abs(result3);
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int num4 = FindSameDisLoad(mid1, num2, value2 + 1, result2, result4);
		if (num4 > 0)
		{
			int index2 = component.DLID.IndexOf(num4);
			component.DLValue1[index2] = result;
			component.DLValue2[index2] = result3;
			component2.DrawDisLoad(num4);
		}
		else
		{
			component.DLBLC.Add(num2);
			component.DLMember.Add(mid1);
			component.DLDirect.Add(value2 + 1);
			component.DLValue1.Add(result);
			component.DLDist1.Add(result2);
			component.DLValue2.Add(result3);
			component.DLDist2.Add(result4);
			component.DLSelect.Add(item: false);
			component.DLOn.Add(item: true);
			component.maxDLID++;
			component.DLID.Add(component.maxDLID);
			component.NDLoads++;
			component2.DrawDisLoad(component.maxDLID);
		}
		if (m8 < 2)
		{
			component.SaveView();
		}
	}

	public int FindSameDisLoad(int mid1, int mBLC, int iDirect, float d1, float d2)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int result = 0;
		if (component.NDLoads > 0)
		{
			for (int i = 0; i < component.NDLoads; i++)
			{
				float num = Mathf.Abs(d1 - component.DLDist1[i]);
				float num2 = Mathf.Abs(d2 - component.DLDist2[i]);
				// Loads on the same member, case and direction whose start and end are within 25
				// of an existing load replace that load's values. Their distances are not changed.
				if (mid1 == component.DLMember[i] && mBLC == component.DLBLC[i] && iDirect == component.DLDirect[i] && num < 25f && num2 < 25f)
				{
					result = component.DLID[i];
					break;
				}
			}
		}
		return result;
	}

	public void ApplyDisLoads()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.isWF != 2)
		{
			return;
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		// Way 1 adds a load to every visible, unlocked selected member using the form values. Ways
		// 3, 4 and 5 edit direction, values or distances of the selected loads. Any other way
		// scales them.
		if (component.listDLWays.value == 1 && component.NMembers > 0 && component.NMembers > component.NLockMembers)
		{
			for (int i = 0; i < component.SelMem.Count; i++)
			{
				int num = component.SelMem[i];
				int num2 = component.MemID.IndexOf(num);
				if (component.MOn[num2] && num2 + 1 > component.NLockMembers)
				{
					AddDisLoad(num, 2);
				}
			}
		}
		else
		{
			if (component.listDLWays.value == 0 || component.listDLWays.value == 2)
			{
				return;
			}
			if (component.listDLWays.value == 3)
			{
				int value = component.listDLDirect.value;
				if (component.SelDL.Count > 0)
				{
					for (int j = 0; j < component.SelDL.Count; j++)
					{
						int num = component.SelDL[j];
						int num3 = component.DLID.IndexOf(num);
						if (num3 + 1 > component.NLockDLoads && component.DLOn[num3])
						{
							component.DLDirect[num3] = value + 1;
							component2.DrawDisLoad(num);
						}
					}
				}
			}
			else if (component.listDLWays.value == 4)
			{
				float.TryParse(component.inDLValue1.text, out var result);
				if (!component.isUnit)
				{
					result *= 14.584f;
				}
				float.TryParse(component.inDLValue2.text, out var result2);
				if (!component.isUnit)
				{
					result2 *= 14.584f;
				}
				// When both new magnitudes are zero, the edit is skipped.
				if (Mathf.Abs(result) < View.zero0 && Mathf.Abs(result2) < View.zero0)
				{
					return;
				}
				if (component.SelDL.Count > 0)
				{
					for (int k = 0; k < component.SelDL.Count; k++)
					{
						int num = component.SelDL[k];
						int num4 = component.DLID.IndexOf(num);
						if (num4 + 1 <= component.NLockDLoads || !component.DLOn[num4])
						{
							continue;
						}
						component.DLValue1[num4] = result;
						component.DLValue2[num4] = result2;
						if (Mathf.Abs(result) > component.maxDLValue)
						{
							component.maxDLValue = Mathf.Abs(result);
						}
						if (Mathf.Abs(result2) > component.maxDLValue)
						{
							component.maxDLValue = Mathf.Abs(result2);
						}
						component2.DrawDisLoad(num);
					}
				}
			}
			else if (component.listDLWays.value == 5)
			{
				float.TryParse(component.inDLDist1.text, out var result3);
				if (!component.isUnit)
				{
					result3 *= 25.4f;
				}
				float.TryParse(component.inDLDist2.text, out var result4);
				if (!component.isUnit)
				{
					result4 *= 25.4f;
				}
				if (component.SelDL.Count > 0)
				{
					for (int l = 0; l < component.SelDL.Count; l++)
					{
						int num = component.SelDL[l];
						int num5 = component.DLID.IndexOf(num);
						int index = component.MemID.IndexOf(component.DLMember[num5]);
						int index2 = component.JtID.IndexOf(component.LJoint[index]);
						float x = component.JX[index2];
						float y = component.JY[index2];
						float z = component.JZ[index2];
						index2 = component.JtID.IndexOf(component.RJoint[index]);
						float num6 = component.JX[index2];
						float y2 = component.JY[index2];
						float z2 = component.JZ[index2];
						float num7 = Mathf.Sqrt(Mathf.Pow(num6 - x, 2f) + Mathf.Pow(y2 - y, 2f) + Mathf.Pow(z2 - z, 2f));
						// New distances are applied only when both are inside the member. Entering
						// 0 for both resets the end to the full length, even on locked loads.
						if (num5 + 1 > component.NLockDLoads && result3 < num7 && result4 < num7)
						{
							component.DLDist1[num5] = result3;
							component.DLDist2[num5] = result4;
						}
						if (Mathf.Abs(result3) < View.zero0 && Mathf.Abs(result4) < View.zero0)
						{
							component.DLDist2[num5] = num7;
						}
						component2.DrawDisLoad(num);
					}
				}
			}
			else
			{
				float.TryParse(component.inDLValue1.text, out var result5);
				if (Mathf.Abs(result5) < View.zero0)
				{
					return;
				}
				if (component.SelDL.Count > 0)
				{
					for (int m = 0; m < component.SelDL.Count; m++)
					{
						int num = component.SelDL[m];
						int num8 = component.DLID.IndexOf(num);
						if (num8 + 1 <= component.NLockDLoads || !component.DLOn[num8])
						{
							continue;
						}
						component.DLValue1[num8] = result5 * component.DLValue1[num8];
						component.DLValue2[num8] = result5 * component.DLValue2[num8];
						component2.DrawDisLoad(num);
						if (Mathf.Abs(component.DLValue1[num8]) > component.maxDLValue)
						{
							component.maxDLValue = Mathf.Abs(component.DLValue1[num8]);
						}
						if (Mathf.Abs(component.DLValue2[num8]) > component.maxDLValue)
						{
							component.maxDLValue = Mathf.Abs(component.DLValue2[num8]);
						}
					}
				}
			}
		}
		component.SaveView();
	}

	public void ApplyConLoads()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.isWF != 2)
		{
			return;
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (component.listCLWays.value == 1 && component.NMembers > 0 && component.NMembers > component.NLockMembers)
		{
			for (int i = 0; i < component.SelMem.Count; i++)
			{
				int num = component.SelMem[i];
				int num2 = component.MemID.IndexOf(num);
				if (component.MOn[num2] && num2 + 1 > component.NLockMembers)
				{
					AddConLoad(num, 2);
				}
			}
		}
		else
		{
			if (component.listCLWays.value == 0 || component.listCLWays.value == 2)
			{
				return;
			}
			if (component.listCLWays.value == 3)
			{
				int value = component.listCLDirect.value;
				if (component.SelCL.Count > 0)
				{
					for (int j = 0; j < component.SelCL.Count; j++)
					{
						int num = component.SelCL[j];
						int num3 = component.CLID.IndexOf(num);
						if (num3 + 1 > component.NLockCLoads && component.CLOn[num3])
						{
							component.CLDirect[num3] = value + 1;
							component2.DrawConLoad(num);
						}
					}
				}
			}
			else if (component.listCLWays.value == 4)
			{
				int num4 = component.listCLDirect.value + 1;
				float.TryParse(component.inCLValue.text, out var result);
				if (Mathf.Abs(result) < View.zero0)
				{
					return;
				}
				if (!component.isUnit)
				{
					// Conversion from US units: forces use 4.448 N per lbf. Moment directions
					// (index 7 and up here) also apply 25.4/1000, which converts lbf-in to N-m.
					// Example: 100 lbf-in gives 11.3 N-m.
					result = ((num4 >= 7) ? (result * 4.448f * 25.4f / 1000f) : (result * 4.448f));
				}
				if (component.SelCL.Count > 0)
				{
					for (int k = 0; k < component.SelCL.Count; k++)
					{
						int num = component.SelCL[k];
						int num5 = component.CLID.IndexOf(num);
						if (num5 + 1 > component.NLockCLoads && component.CLOn[num5])
						{
							component.CLValue[num5] = result;
							if (Mathf.Abs(result) > component.maxCLValue)
							{
								component.maxCLValue = Mathf.Abs(result);
							}
							component2.DrawConLoad(num);
						}
					}
				}
			}
			else if (component.listCLWays.value == 5)
			{
				float.TryParse(component.inCLDist.text, out var result2);
				if (Mathf.Abs(result2) < View.zero0)
				{
					return;
				}
				if (!component.isUnit)
				{
					result2 *= 25.4f;
				}
				if (component.SelCL.Count > 0)
				{
					for (int l = 0; l < component.SelCL.Count; l++)
					{
						int num = component.SelCL[l];
						int num6 = component.CLID.IndexOf(num);
						int index = component.MemID.IndexOf(component.CLMember[num6]);
						int index2 = component.JtID.IndexOf(component.LJoint[index]);
						float x = component.JX[index2];
						float y = component.JY[index2];
						float z = component.JZ[index2];
						index2 = component.JtID.IndexOf(component.RJoint[index]);
						float num7 = component.JX[index2];
						float y2 = component.JY[index2];
						float z2 = component.JZ[index2];
						float num8 = Mathf.Sqrt(Mathf.Pow(num7 - x, 2f) + Mathf.Pow(y2 - y, 2f) + Mathf.Pow(z2 - z, 2f));
						// A new position is kept only if it lies inside the member and the load is
						// not locked.
						if (num6 + 1 > component.NLockCLoads && result2 < num8)
						{
							component.CLDist[num6] = result2;
							component2.DrawConLoad(num);
						}
					}
				}
			}
			else
			{
				if (!float.TryParse(component.inCLValue.text, out var result3))
				{
					result3 = 0f;
				}
				if (Mathf.Abs(result3) < View.zero0)
				{
					return;
				}
				if (component.SelCL.Count > 0)
				{
					for (int m = 0; m < component.SelCL.Count; m++)
					{
						int num = component.SelCL[m];
						int num9 = component.CLID.IndexOf(num);
						if (num9 + 1 <= component.NLockCLoads || !component.CLOn[num9])
						{
							continue;
						}
						component.CLValue[num9] = result3 * component.CLValue[num9];
						component2.DrawConLoad(num);
						if (Mathf.Abs(component.CLValue[num9]) > component.maxCLValue)
						{
							component.maxCLValue = Mathf.Abs(component.CLValue[num9]);
						}
					}
				}
			}
		}
		component.SaveView();
	}

	public int FindSameConLoad(int mid1, int mBLC, int iDirect, float d1)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int result = 0;
		if (component.NCLoads > 0)
		{
			for (int i = 0; i < component.NCLoads; i++)
			{
				float num = Mathf.Abs(d1 - component.CLDist[i]);
				// Concentrated loads match the same way, using the single distance within 25.
				if (mid1 == component.CLMember[i] && mBLC == component.CLBLC[i] && iDirect == component.CLDirect[i] && num < 25f)
				{
					result = component.CLID[i];
					break;
				}
			}
		}
		return result;
	}

	public void AddConLoad(int mid1, int m8)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int num = component.MemID.IndexOf(mid1);
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.NMembers <= 0 || num < 0 || num < component.NLockMembers)
		{
			component.txtAlert.text = "no member is avaiable to add loading";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		int value = component.listBLC.value;
		int value2 = component.listCLDirect.value;
		int num2 = value + 1;
		if (num2 > component.NBLCs || num2 <= 0)
		{
			return;
		}
		float.TryParse(component.inCLValue.text, out var result);
		if (Mathf.Abs(result) < View.zero0)
		{
			return;
		}
		if (!component.isUnit)
		{
			// Here value2 is 0-based, so the moment threshold 6 matches direction 7 in the 1-based
			// numbering.
			result = ((value2 >= 6) ? (result * 4.448f * 25.4f / 1000f) : (result * 4.448f));
		}
		if (Mathf.Abs(result) > component.maxCLValue)
		{
			component.maxCLValue = Mathf.Abs(result);
		}
		float.TryParse(component.inCLDist.text, out var result2);
		// A zero distance returns with no message. A point load therefore cannot be placed exactly
		// at the left joint.
		if (Mathf.Abs(result2) < View.zero0)
		{
			return;
		}
		if (!component.isUnit)
		{
			result2 *= 25.4f;
		}
		int index = component.JtID.IndexOf(component.LJoint[num]);
		float x = component.JX[index];
		float y = component.JY[index];
		float z = component.JZ[index];
		index = component.JtID.IndexOf(component.RJoint[num]);
		float num3 = component.JX[index];
		float y2 = component.JY[index];
		float z2 = component.JZ[index];
		float num4 = Mathf.Sqrt(Mathf.Pow(num3 - x, 2f) + Mathf.Pow(y2 - y, 2f) + Mathf.Pow(z2 - z, 2f));
		// The distance must be strictly less than the member length, so a point load exactly at
		// the far joint is refused. Distributed loads allow the full length.
		if (result2 >= num4)
		{
			component.txtAlert.text = "loading location outside of member";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int num5 = FindSameConLoad(mid1, num2, value2 + 1, result2);
		if (num5 > 0)
		{
			component.CLValue[component.CLID.IndexOf(num5)] = result;
			component2.DrawConLoad(num5);
		}
		else
		{
			component.CLBLC.Add(num2);
			component.CLMember.Add(mid1);
			component.CLDirect.Add(value2 + 1);
			component.CLValue.Add(result);
			component.CLDist.Add(result2);
			component.CLSelect.Add(item: false);
			component.CLOn.Add(item: true);
			component.maxCLID++;
			component.CLID.Add(component.maxCLID);
			component.NCLoads++;
			component2.DrawConLoad(component.maxCLID);
		}
		if (m8 < 2)
		{
			component.SaveView();
		}
	}

	public void AddJointLoad(int jid, int j8)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int num = component.JtID.IndexOf(jid);
		int value = component.listBLC.value;
		int value2 = component.listJLDirect.value;
		int num2 = value + 1;
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.NJoints <= 0 || num < 0 || num < component.NLockJoints)
		{
			component.txtAlert.text = "no joint avaiable, add joint";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (num2 > component.NBLCs || num2 <= 0)
		{
			return;
		}
		float.TryParse(component.inJLValue.text, out var result);
		if (Mathf.Abs(result) < View.zero0)
		{
			return;
		}
		if (!component.isUnit)
		{
			// Joint-load directions from index 3 upward (0-based: MX, MY, MZ) are converted as
			// moments, and lower ones (FX, FY, FZ) as forces.
			result = ((value2 >= 3) ? (result * 4.448f * 25.4f / 1000f) : (result * 4.448f));
		}
		if (Mathf.Abs(result) > component.maxJLValue)
		{
			component.maxJLValue = Mathf.Abs(result);
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int num3 = FindSameJointLoad(jid, num2, value2 + 1);
		if (num3 > 0)
		{
			component.JLValue[component.JLID.IndexOf(num3)] = result;
			component2.DrawJointLoad(num3);
		}
		else
		{
			component.JLBLC.Add(num2);
			component.JLJoint.Add(jid);
			component.JLDirect.Add(value2 + 1);
			component.JLValue.Add(result);
			component.JLSelect.Add(item: false);
			component.JLOn.Add(item: true);
			component.maxJLID++;
			component.JLID.Add(component.maxJLID);
			component.NJLoads++;
			component2.DrawJointLoad(component.maxJLID);
		}
		if (j8 < 2)
		{
			component.SaveView();
		}
	}

	public int FindSameJointLoad(int jid, int jBLC, int iDirect)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int result = 0;
		if (component.NJLoads > 0)
		{
			for (int i = 0; i < component.NJLoads; i++)
			{
				if (jid == component.JLJoint[i] && jBLC == component.JLBLC[i] && iDirect == component.JLDirect[i])
				{
					result = component.JLID[i];
					break;
				}
			}
		}
		return result;
	}

	public void ApplyJointLoads()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.isWF != 2)
		{
			return;
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (component.listJLWays.value == 1 && component.NJoints > 0 && component.NJoints > component.NLockJoints)
		{
			for (int i = 0; i < component.SelJt.Count; i++)
			{
				int num = component.SelJt[i];
				int num2 = component.JtID.IndexOf(num);
				if (component.JOn[num2] && num2 + 1 > component.NLockJoints)
				{
					AddJointLoad(num, 2);
				}
			}
		}
		else
		{
			if (component.listJLWays.value == 0 || component.listJLWays.value == 2)
			{
				return;
			}
			if (component.listJLWays.value == 3)
			{
				int value = component.listJLDirect.value;
				if (component.SelJL.Count > 0)
				{
					for (int j = 0; j < component.SelJL.Count; j++)
					{
						int num = component.SelJL[j];
						int num3 = component.JLID.IndexOf(num);
						if (num3 + 1 > component.NLockJLoads && component.JLOn[num3])
						{
							component.JLDirect[num3] = value + 1;
							component2.DrawJointLoad(num);
						}
					}
				}
			}
			else if (component.listJLWays.value == 4)
			{
				int num4 = component.listJLDirect.value + 1;
				float.TryParse(component.inJLValue.text, out var result);
				if (Mathf.Abs(result) < View.zero0)
				{
					return;
				}
				if (!component.isUnit)
				{
					// num4 is 1-based, so 4 here matches 0-based index 3 in AddJointLoad.
					result = ((num4 >= 4) ? (result * 4.448f * 25.4f / 1000f) : (result * 4.448f));
				}
				if (component.SelJL.Count > 0)
				{
					for (int k = 0; k < component.SelJL.Count; k++)
					{
						int num = component.SelJL[k];
						int num5 = component.JLID.IndexOf(num);
						if (num5 + 1 > component.NLockJLoads && component.JLOn[num5])
						{
							component.JLValue[num5] = result;
							if (Mathf.Abs(result) > component.maxJLValue)
							{
								component.maxJLValue = Mathf.Abs(result);
							}
							component2.DrawJointLoad(num);
						}
					}
				}
			}
			else
			{
				if (!float.TryParse(component.inJLValue.text, out var result2))
				{
					result2 = 0f;
				}
				if (Mathf.Abs(result2) < View.zero0)
				{
					return;
				}
				if (component.SelJL.Count > 0)
				{
					for (int l = 0; l < component.SelJL.Count; l++)
					{
						int num = component.SelJL[l];
						int num6 = component.JLID.IndexOf(num);
						if (num6 + 1 <= component.NLockJLoads || !component.JLOn[num6])
						{
							continue;
						}
						component.JLValue[num6] = result2 * component.JLValue[num6];
						component2.DrawJointLoad(num);
						if (Mathf.Abs(component.JLValue[num6]) > component.maxJLValue)
						{
							component.maxJLValue = Mathf.Abs(component.JLValue[num6]);
						}
					}
				}
			}
		}
		component.SaveView();
	}

	public void AddJoint()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		bool flag = float.TryParse(component.inJx.text, out var result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		// Unparsable coordinates become 0, so an empty field puts the joint on that axis's origin.
		float num = (flag ? result : 0f);
		bool flag2 = float.TryParse(component.inJy.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		float num2 = (flag2 ? result : 0f);
		bool flag3 = float.TryParse(component.inJz.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		float num3 = (flag3 ? result : 0f);
		int num4 = 0;
		if (component.NJoints > 0)
		{
			// iJointInAll reports a joint already at these coordinates. In that case nothing is
			// added, which keeps joint positions unique.
			num4 = component2.iJointInAll(num, num2, num3);
			if (num4 > 0)
			{
				component.txtAlert.text = "Existing joint, not joint added";
				component.AlertPanel.SetActive(value: true);
				return;
			}
		}
		if (num4 <= 0)
		{
			component.JX.Add(num);
			component.JY.Add(num2);
			component.JZ.Add(num3);
			component.JSelect.Add(item: false);
			component.JOn.Add(item: true);
			component.JLabelOn.Add(item: false);
			component.maxJtID++;
			component.JtID.Add(component.maxJtID);
			component.NJoints++;
			component.SaveView();
			component2.DrawJoint(component.maxJtID);
		}
	}

	public void AddMember(int id1, int id2)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		int index = component.JtID.IndexOf(id1);
		int index2 = component.JtID.IndexOf(id2);
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		GetPoints component3 = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		int value = component.listSType.value;
		Vector3 vector = new Vector3(component.JX[index], component.JY[index], component.JZ[index]);
		Vector3 vector2 = new Vector3(component.JX[index2], component.JY[index2], component.JZ[index2]);
		// A member needs two distinct joints at different positions. Otherwise nothing is stored,
		// with no alert.
		if (id1 != id2 && !(Vector3.Distance(vector, vector2) <= View.zero0))
		{
			component.LJoint.Add(id1);
			component.RJoint.Add(id2);
			component.MSection.Add(value + 1);
			bool flag = float.TryParse(component.inOff1.text, out var result);
			if (!component.isUnit)
			{
				result *= 25.4f;
			}
			if (flag)
			{
				component.LOff.Add(result);
			}
			else
			{
				component.LOff.Add(0f);
			}
			bool flag2 = float.TryParse(component.inOff2.text, out result);
			if (!component.isUnit)
			{
				result *= 25.4f;
			}
			if (flag2)
			{
				component.ROff.Add(result);
			}
			else
			{
				component.ROff.Add(0f);
			}
			bool flag3 = float.TryParse(component.inEx.text, out result);
			if (!component.isUnit)
			{
				result *= 25.4f;
			}
			if (flag3)
			{
				component.Eccx.Add(result);
			}
			else
			{
				component.Eccx.Add(0f);
			}
			bool flag4 = float.TryParse(component.inEy.text, out result);
			if (!component.isUnit)
			{
				result *= 25.4f;
			}
			if (flag4)
			{
				component.Eccy.Add(result);
			}
			else
			{
				component.Eccy.Add(0f);
			}
			if (float.TryParse(component.inMAngle.text, out result))
			{
				component.MAngle.Add(result);
			}
			else
			{
				component.MAngle.Add(0f);
			}
			if (component.ckEnd1.isOn)
			{
				// A ticked end checkbox stores 0 and an unticked one stores 1.
				component.LEndR.Add(0);
			}
			else
			{
				component.LEndR.Add(1);
			}
			if (component.ckEnd2.isOn)
			{
				component.REndR.Add(0);
			}
			else
			{
				component.REndR.Add(1);
			}
			component.MSelect.Add(item: false);
			component.MOn.Add(item: true);
			component.MTagOn.Add(item: false);
			component.MSectOn.Add(item: false);
			component.MLabel.Add(0);
			int value2 = component.listMColor.value;
			// If the chosen colour matches the selection highlight, a fixed index is used instead,
			// so the new item is not drawn as selected. The other Add methods do the same with
			// their own indices.
			if (component2.SetMPColor(value2, 1f) == View.selColor)
			{
				value2 = 9;
			}
			component.MColor.Add(value2);
			if (float.TryParse(component.inLSkew.text, out result))
			{
				component.LSkew.Add(result);
			}
			else
			{
				component.LSkew.Add(0f);
			}
			if (float.TryParse(component.inRSkew.text, out result))
			{
				component.RSkew.Add(result);
			}
			else
			{
				component.RSkew.Add(0f);
			}
			if (float.TryParse(component.inLSlope.text, out result))
			{
				component.LSlope.Add(result);
			}
			else
			{
				component.LSlope.Add(0f);
			}
			if (float.TryParse(component.inRSlope.text, out result))
			{
				component.RSlope.Add(result);
			}
			else
			{
				component.RSlope.Add(0f);
			}
			value2 = component.listLCopeT.value;
			// A cope or block index past the defined types falls back to 0.
			if (value2 > component.NCopeTypes)
			{
				value2 = 0;
			}
			component.LCopeT.Add(value2);
			value2 = component.listLCopeB.value;
			if (value2 > component.NCopeTypes)
			{
				value2 = 0;
			}
			component.LCopeB.Add(value2);
			value2 = component.listRCopeT.value;
			if (value2 > component.NCopeTypes)
			{
				value2 = 0;
			}
			component.RCopeT.Add(value2);
			value2 = component.listRCopeB.value;
			if (value2 > component.NCopeTypes)
			{
				value2 = 0;
			}
			component.RCopeB.Add(value2);
			value2 = component.listLBlockN.value;
			if (value2 > component.NCopeTypes)
			{
				value2 = 0;
			}
			component.LBlockN.Add(value2);
			value2 = component.listLBlockP.value;
			if (value2 > component.NCopeTypes)
			{
				value2 = 0;
			}
			component.LBlockP.Add(value2);
			value2 = component.listRBlockN.value;
			if (value2 > component.NCopeTypes)
			{
				value2 = 0;
			}
			component.RBlockN.Add(value2);
			value2 = component.listRBlockP.value;
			if (value2 > component.NCopeTypes)
			{
				value2 = 0;
			}
			component.RBlockP.Add(value2);
			// Every per-member list must gain an entry so all of them stay index-aligned with
			// MemID. Force results and geometry caches start at zero until GetMXYZ fills them.
			component.MAxial1.Add(0f);
			component.MVx1.Add(0f);
			component.MVy1.Add(0f);
			component.MMx1.Add(0f);
			component.MMy1.Add(0f);
			component.MTz1.Add(0f);
			component.MAxial2.Add(0f);
			component.MVx2.Add(0f);
			component.MVy2.Add(0f);
			component.MMx2.Add(0f);
			component.MMy2.Add(0f);
			component.MTz2.Add(0f);
			component.MX0.Add(0f);
			component.MY0.Add(0f);
			component.MZ0.Add(0f);
			component.MAngx.Add(0f);
			component.MAngy.Add(0f);
			component.MAngz.Add(0f);
			component.MLen0.Add(0f);
			component.MLen0a.Add(0f);
			component.MNormal.Add(0);
			component.maxMemID++;
			component.MemID.Add(component.maxMemID);
			component.NMembers++;
			// Geometry is computed before drawing because DrawMember reads the cached MX0 and
			// related values.
			component3.GetMXYZ(component.maxMemID);
			component2.DrawMember(component.maxMemID);
			component2.DrawGridline(component.maxMemID);
			component.SaveView();
		}
	}

	public void AddMiscPlate()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.NMiscPLTypes <= 0 || component.NMats <= 0)
		{
			component.txtAlert.text = "please input Material and Misc Plate Type Table";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int t = component.listMiscPLType.value + 1;
		int num = component.listDirect.value + 1;
		bool flag = float.TryParse(component.inMiscLoc.text, out var result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		float num2 = (flag ? result : 0f);
		bool flag2 = float.TryParse(component.inMiscEx.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		float num3 = (flag2 ? result : 0f);
		bool flag3 = float.TryParse(component.inMiscEy.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		float num4 = (flag3 ? result : 0f);
		if (!float.TryParse(component.inMiscAngle.text, out var result2))
		{
			result2 = 0f;
		}
		if (!float.TryParse(component.inMiscAnglex.text, out var result3))
		{
			result3 = 0f;
		}
		if (!float.TryParse(component.inMiscAnglez.text, out var result4))
		{
			result4 = 0f;
		}
		int value = component.listMiscColor.value;
		if (component2.SetMPColor(value, 1f) == View.selColor)
		{
			value = 70;
		}
		if (component.SelMem.Count > 0)
		{
			for (int i = 0; i < component.SelMem.Count; i++)
			{
				int num5 = component.SelMem[i];
				int num6 = component.MemID.IndexOf(num5);
				if (num6 + 1 > component.NLockMembers && component.MOn[num6])
				{
					// Cut parameters are zero and the cut size is 25 by 25 for plates added from
					// the form.
					AddMiscPlate0(t, num5, num, num2, num3, num4, result2, value, 0, result3, result4, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 25f, 25f, "_", blDraw: true);
				}
			}
		}
		component.SaveView();
	}

	/// <summary>
	/// Appends one entry to every misc-plate list. All of them must grow together to stay aligned
	/// with MPID. Callers save the view.
	/// </summary>
	public void AddMiscPlate0(int t0, int id, int d0, float L0, float ex, float ey, float a0, int i1, int wtl1, float angx, float angz, int ta1, float ax1, float az1, int tb1, float bx1, float bz1, int tc1, float cx1, float cz1, int td1, float dx1, float dz1, float ncx1, float ncz1, string g0, bool blDraw)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		GetPoints component3 = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		component.MiscPLType.Add(t0);
		component.MiscMember.Add(id);
		component.MiscDirect.Add(d0);
		component.MiscLoc.Add(L0);
		component.MiscEx.Add(ex);
		component.MiscEy.Add(ey);
		component.MiscAngle.Add(a0);
		component.MiscColor.Add(i1);
		component.MiscPLSelect.Add(item: false);
		component.MiscPLOn.Add(item: true);
		component.MiscPLWTL.Add(wtl1);
		component.MiscPLTypeOn.Add(item: false);
		component.MPCutTypea.Add(ta1);
		component.MPCutax.Add(ax1);
		component.MPCutaz.Add(az1);
		component.MPCutTypeb.Add(tb1);
		component.MPCutbx.Add(bx1);
		component.MPCutbz.Add(bz1);
		component.MPCutTypec.Add(tc1);
		component.MPCutcx.Add(cx1);
		component.MPCutcz.Add(cz1);
		component.MPCutTyped.Add(td1);
		component.MPCutdx.Add(dx1);
		component.MPCutdz.Add(dz1);
		component.MPCutNCx.Add(ncx1);
		component.MPCutNCz.Add(ncz1);
		component.MiscAnglex.Add(angx);
		component.MiscAnglez.Add(angz);
		component.GMP.Add(g0);
		component.MPLabel.Add(0);
		component.MPX0.Add(0f);
		component.MPY0.Add(0f);
		component.MPZ0.Add(0f);
		component.MPNormal.Add(0);
		component.maxMPID++;
		component.MPID.Add(component.maxMPID);
		component.NMiscPlates++;
		component3.GetMiscPXYZ(component.maxMPID);
		if (blDraw)
		{
			component2.DrawMiscPlate(component.maxMPID);
		}
	}

	public int GetExistMiscPLType(int t0, float px, float py, float pt)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.NMiscPlates > 0)
		{
			for (int i = 0; i < component.NMiscPLTypes; i++)
			{
				// Plate types match on material and on all three dimensions within 0.1. The
				// returned index is 1-based, and 0 means none.
				if (t0 == component.MatTypeMiscP[i] && Mathf.Abs(px - component.MiscPx[i]) < 0.1f && Mathf.Abs(py - component.MiscPy[i]) < 0.1f && Mathf.Abs(pt - component.MiscPt[i]) < 0.1f)
				{
					return i + 1;
				}
			}
		}
		return 0;
	}

	public int AddMiscPLType(int mt0, float px, float py, float pt)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int num = GetExistMiscPLType(mt0, px, py, pt);
		if (num <= 0)
		{
			// Types are stored in fixed-size arrays at slot NMiscPLTypes, so no bounds check
			// happens here.
			component.MatTypeMiscP[component.NMiscPLTypes] = mt0;
			// The tag joins the raw float values, for example "PL100x200x10".
			component.MiscTag[component.NMiscPLTypes] = "PL" + px + "x" + py + "x" + pt;
			component.MiscPx[component.NMiscPLTypes] = px;
			component.MiscPy[component.NMiscPLTypes] = py;
			component.MiscPt[component.NMiscPLTypes] = pt;
			component.NMiscPLTypes++;
			num = component.NMiscPLTypes;
		}
		return num;
	}

	public int AddMatType(float Fy)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int num = GetExistMat(Fy);
		if (num <= 0)
		{
			// New materials take only Fy from the caller. Es 200000, Poisson's ratio 0.3 and unit
			// weight 7850 are fixed steel defaults.
			component.MatTag[component.NMats] = "W" + Fy;
			component.Fy[component.NMats] = Fy;
			component.Es[component.NMats] = 200000f;
			component.u[component.NMats] = 0.3f;
			component.uw[component.NMats] = 7850f;
			component.alfaT[component.NMats] = 1f;
			component.NMats++;
			num = component.NMats;
		}
		return num;
	}

	public int GetExistMat(float Fy1)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.NMats > 0)
		{
			for (int i = 0; i < component.NMats; i++)
			{
				// Materials are treated as equal when their Fy values are within 0.1.
				if (Mathf.Abs(Fy1 - component.Fy[i]) < 0.1f)
				{
					return i + 1;
				}
			}
		}
		return 0;
	}

	public int AddHoleType(float hL1, float hw1)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		int num = CkExistHoleType(hL1, hw1);
		if (num <= 0)
		{
			component.HoleL[component.NHoleTypes] = hL1;
			component.HoleW[component.NHoleTypes] = hw1;
			component.NHoleTypes++;
			num = component.NHoleTypes;
		}
		return num;
	}

	public int CkExistHoleType(float hL1, float hw1)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.NHoleTypes > 0)
		{
			for (int i = 0; i < component.NHoleTypes; i++)
			{
				// Hole types match on length and width within 0.1 and return a 1-based index.
				if (Mathf.Abs(hL1 - component.HoleL[i]) < 0.1f && Mathf.Abs(hw1 - component.HoleW[i].Value) < 0.1f)
				{
					return i + 1;
				}
			}
		}
		return 0;
	}

	public void AddHole()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.NHoleTypes <= 0)
		{
			component.txtAlert.text = "please input Hole Type Table";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		int num = component.listHoleType.value + 1;
		int value = component.listHolePlace.value;
		bool flag = float.TryParse(component.inHoleX.text, out var result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		float num2 = (flag ? result : 0f);
		bool flag2 = float.TryParse(component.inHoleZ.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		float num3 = (flag2 ? result : 0f);
		if (!float.TryParse(component.inHoleAngle.text, out result))
		{
			result = 0f;
		}
		// A hole type with no width cannot be rotated, so its angle is forced to 0.
		if (component.HoleW[num - 1] <= 0f)
		{
			result = 0f;
		}
		if (component.SelMem.Count > 0)
		{
			for (int i = 0; i < component.SelMem.Count; i++)
			{
				int num4 = component.SelMem[i];
				int num5 = component.MemID.IndexOf(num4);
				if (num5 + 1 > component.NLockMembers && component.MOn[num5])
				{
					bool num6 = false;
					if (component.NHoles > 0)
					{
						num6 = CkExistHole(num4, value, num2, num3);
					}
					// Holes that would fall outside the member are skipped, as are duplicates at
					// the same face and position.
					if (GameObject.Find("Main Camera").GetComponent<Commons>().CheckHoleOutOfMember(value, num2, num3, num4))
					{
						num6 = true;
					}
					if (!num6)
					{
						AddHole0(num, num4, value, num2, num3, result, "_", blDraw: true);
					}
				}
			}
		}
		if (component.SelMP.Count > 0)
		{
			for (int j = 0; j < component.SelMP.Count; j++)
			{
				bool num7 = false;
				int num8 = component.SelMP[j];
				int num5 = component.MPID.IndexOf(num8);
				if (num5 + 1 <= component.NLockMiscPlates || !component.MiscPLOn[num5])
				{
					continue;
				}
				if (component.NHoles > 0)
				{
					// Holes on misc plates are keyed by the negated plate ID, so they cannot
					// collide with member IDs in HoleMP.
					num7 = CkExistHole(-num8, value, num2, num3);
				}
				float num9 = component.MiscPx[component.MiscPLType[num5] - 1];
				float num10 = component.MiscPy[component.MiscPLType[num5] - 1];
				// A hole must sit strictly inside the plate, which is centred on its origin.
				// Example: on a 200-wide plate, x must be between -100 and 100.
				if (num2 <= (0f - num9) / 2f || num2 >= num9 / 2f)
				{
					num7 = true;
				}
				if (num3 <= (0f - num10) / 2f || num3 >= num10 / 2f)
				{
					num7 = true;
				}
				if (!num7)
				{
					AddHole0(num, -num8, 0, num2, num3, result, "_", blDraw: true);
				}
			}
		}
		component.SaveView();
	}

	public void AddHole0(int t0, int mp1, int p0, float hx1, float hz1, float a0, string g0, bool blDraw)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		GetPoints component2 = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		component.HoleType.Add(t0);
		component.HoleMP.Add(mp1);
		component.HoleFW.Add(p0);
		component.HoleX.Add(hx1);
		component.HoleZ.Add(hz1);
		component.HoleAngle.Add(a0);
		component.HoleSelect.Add(item: false);
		component.HoleOn.Add(item: true);
		component.HoleTypeOn.Add(item: false);
		component.GHole.Add(g0);
		component.HoleP1.Add(Vector3.zero);
		component.HoleP2.Add(Vector3.zero);
		component.maxHoleID++;
		component.HoleID.Add(component.maxHoleID);
		component.NHoles++;
		// GetHoleXYZ fills HoleP1 and HoleP2, which AddStructBolt later reads. Their zero
		// placeholders must be added first.
		component2.GetHoleXYZ(component.maxHoleID);
		if (blDraw)
		{
			GameObject.Find("Main Camera").GetComponent<DrawObject>().DrawHole(component.maxHoleID);
		}
	}

	private bool CkExistHole(int mp0, int p0, float hx, float hz)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.NHoles > 0)
		{
			for (int i = 0; i < component.NHoles; i++)
			{
				// Duplicates are matched within View.zero0, a much tighter tolerance than the 0.1
				// used for types.
				if (mp0 == component.HoleMP[i] && p0 == component.HoleFW[i] && Mathf.Abs(hx - component.HoleX[i]) < View.zero0 && Mathf.Abs(hz - component.HoleZ[i]) < View.zero0)
				{
					return true;
				}
			}
		}
		return false;
	}

	public void AddPlate(int id1, int id2, int id3, int id4)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (id1 <= 0 || id2 <= 0 || id3 <= 0 || id4 <= 0 || component.listPLType.value + 1 <= 0)
		{
			return;
		}
		int index = component.JtID.IndexOf(id1);
		int index2 = component.JtID.IndexOf(id2);
		int index3 = component.JtID.IndexOf(id3);
		int index4 = component.JtID.IndexOf(id4);
		if (id3 != id4)
		{
			Vector3 p = default(Vector3);
			p.x = component.JX[index];
			p.y = component.JY[index];
			p.z = component.JZ[index];
			Vector3 b = default(Vector3);
			b.x = component.JX[index2];
			b.y = component.JY[index2];
			b.z = component.JZ[index2];
			Vector3 v = default(Vector3);
			v.x = component.JX[index3];
			v.y = component.JY[index3];
			v.z = component.JZ[index3];
			Vector3 vector = default(Vector3);
			vector.x = component.JX[index4];
			vector.y = component.JY[index4];
			vector.z = component.JZ[index4];
			Vector3 rhs = b - p;
			Vector3 rhs2 = v - p;
			// The fourth joint's distance from the plane of the first three must stay within
			// View.zero0. When id3 equals id4 the plate is a triangle and the check is skipped.
			if (Mathf.Abs(Vector3.Dot(Vector3.Cross(rhs, rhs2).normalized, vector - p)) > View.zero0)
			{
				component.txtAlert.text = " 4 joints are not in one plane, no plate is added";
				component.AlertPanel.SetActive(value: true);
				return;
			}
		}
		component.PLJoint1.Add(id1);
		component.PLJoint2.Add(id2);
		component.PLJoint3.Add(id3);
		component.PLJoint4.Add(id4);
		int num = component.listPLType.value;
		component.PLType.Add(num + 1);
		bool flag = float.TryParse(component.inUpY.text, out var result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		if (flag)
		{
			component.UpY.Add(result);
		}
		else
		{
			component.UpY.Add(0f);
		}
		bool flag2 = float.TryParse(component.inPLOff1.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		if (flag2)
		{
			component.PLOff1.Add(result);
		}
		else
		{
			component.PLOff1.Add(0f);
		}
		bool flag3 = float.TryParse(component.inPLOff2.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		if (flag3)
		{
			component.PLOff2.Add(result);
		}
		else
		{
			component.PLOff2.Add(0f);
		}
		bool flag4 = float.TryParse(component.inPLOff3.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		if (flag4)
		{
			component.PLOff3.Add(result);
		}
		else
		{
			component.PLOff3.Add(0f);
		}
		bool flag5 = float.TryParse(component.inPLOff4.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		if (flag5)
		{
			component.PLOff4.Add(result);
		}
		else
		{
			component.PLOff4.Add(0f);
		}
		component.PLSelect.Add(item: false);
		component.PLOn.Add(item: true);
		component.PLTagOn.Add(item: false);
		component.PLTypeOn.Add(item: false);
		component.PLDirect.Add(item: false);
		int value = component.listPLColor.value;
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (component2.SetMPColor(value, 1f) == View.selColor)
		{
			value = 68;
		}
		component.PLColor.Add(value);
		// All four joint IDs and the type were tested positive at the top, before any list was
		// appended. PLJoint1 at index NPlates is the entry just added.
		if (component.PLJoint1[component.NPlates] > 0 && component.PLJoint2[component.NPlates] > 0 && component.PLJoint3[component.NPlates] > 0 && component.PLJoint4[component.NPlates] > 0 && component.PLType[component.NPlates] > 0)
		{
			component.maxPLID++;
			component.PLID.Add(component.maxPLID);
			component.NPlates++;
			component.SaveView();
			component2.DrawPlate(component.maxPLID);
		}
	}

	/// <summary>
	/// Appends the default values to every secondary member list. Callers must add joints, section,
	/// offsets, eccentricities, angle, end releases and colour themselves, or the lists fall out of
	/// step.
	/// </summary>
	public void AddDefaultofMember()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		component.MSelect.Add(item: false);
		component.MOn.Add(item: true);
		component.MTagOn.Add(item: false);
		component.MSectOn.Add(item: false);
		component.LSkew.Add(0f);
		component.RSkew.Add(0f);
		component.LSlope.Add(0f);
		component.RSlope.Add(0f);
		component.LCopeT.Add(0);
		component.LCopeB.Add(0);
		component.RCopeT.Add(0);
		component.RCopeB.Add(0);
		component.LBlockN.Add(0);
		component.LBlockP.Add(0);
		component.RBlockN.Add(0);
		component.RBlockP.Add(0);
		component.MAxial1.Add(0f);
		component.MVx1.Add(0f);
		component.MVy1.Add(0f);
		component.MMx1.Add(0f);
		component.MMy1.Add(0f);
		component.MTz1.Add(0f);
		component.MAxial2.Add(0f);
		component.MVx2.Add(0f);
		component.MVy2.Add(0f);
		component.MMx2.Add(0f);
		component.MMy2.Add(0f);
		component.MTz2.Add(0f);
		component.MLabel.Add(0);
		component.MX0.Add(0f);
		component.MY0.Add(0f);
		component.MZ0.Add(0f);
		component.MAngx.Add(0f);
		component.MAngy.Add(0f);
		component.MAngz.Add(0f);
		component.MLen0.Add(0f);
		component.MLen0a.Add(0f);
		component.MNormal.Add(0);
	}

	public void AddHandrail(int id1, int id2)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		int index = component.JtID.IndexOf(id1);
		int index2 = component.JtID.IndexOf(id2);
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int value = component.listHRSType.value;
		// float.Parse throws on an empty or non-numeric field. Unlike the TryParse inputs
		// elsewhere, this input has no fallback value.
		float num = float.Parse(component.inHRHeight.text);
		if (!component.isUnit)
		{
			num *= 25.4f;
		}
		float num2 = float.Parse(component.inHREx.text);
		if (!component.isUnit)
		{
			num2 *= 25.4f;
		}
		Vector3 vector = new Vector3(component.JX[index], component.JY[index], component.JZ[index]);
		Vector3 vector2 = new Vector3(component.JX[index2], component.JY[index2], component.JZ[index2]);
		float angle = GameObject.Find("Main Camera").GetComponent<Commons>().GetAngle0(new Vector2(vector.x, vector.z), new Vector2(vector2.x, vector2.z));
		GetPoints component3 = GameObject.Find("Main Camera").GetComponent<GetPoints>();
		// Top-rail joints are the picked joints raised by the full rail height. Their IDs are kept
		// so the end posts can connect to them.
		component.JX.Add(vector.x);
		component.JY.Add(vector.y + num);
		component.JZ.Add(vector.z);
		component.JSelect.Add(item: false);
		component.JOn.Add(item: true);
		component.JLabelOn.Add(item: false);
		component.maxJtID++;
		component.JtID.Add(component.maxJtID);
		component.NJoints++;
		int topJoint1 = component.maxJtID;
		component2.DrawJoint(component.maxJtID);
		component.JX.Add(vector2.x);
		component.JY.Add(vector2.y + num);
		component.JZ.Add(vector2.z);
		component.JSelect.Add(item: false);
		component.JOn.Add(item: true);
		component.JLabelOn.Add(item: false);
		component.maxJtID++;
		component.JtID.Add(component.maxJtID);
		component.NJoints++;
		int topJoint2 = component.maxJtID;
		component2.DrawJoint(component.maxJtID);
		component.LJoint.Add(topJoint1);
		component.RJoint.Add(topJoint2);
		component.MSection.Add(value + 1);
		component.LOff.Add(0f);
		component.ROff.Add(0f);
		// Rails are offset sideways by the entered eccentricity, less 6.35, and rotated 180
		// degrees. Posts use the eccentricity as Eccy with no reduction.
		component.Eccx.Add(0f - num2 + 6.35f);
		component.Eccy.Add(0f);
		component.MAngle.Add(180f);
		component.LEndR.Add(1);
		component.REndR.Add(1);
		component.MColor.Add(2);
		AddDefaultofMember();
		component.maxMemID++;
		component.MemID.Add(component.maxMemID);
		component.NMembers++;
		component3.GetMXYZ(component.maxMemID);
		component2.DrawMember(component.maxMemID);
		component2.DrawGridline(component.maxMemID);
		// The mid rail sits 642 above the base, or 532 when the rail height exceeds 1400. A third
		// rail at 1032 is added only when the height is at least 1400.
		float num3 = 642f;
		if (num > 1400f)
		{
			num3 = 532f;
		}
		float upperRail = 1032f;
		component.JX.Add(vector.x);
		component.JY.Add(vector.y + num3);
		component.JZ.Add(vector.z);
		component.JSelect.Add(item: false);
		component.JOn.Add(item: true);
		component.JLabelOn.Add(item: false);
		component.maxJtID++;
		component.JtID.Add(component.maxJtID);
		component.NJoints++;
		int midJoint1 = component.maxJtID;
		component2.DrawJoint(component.maxJtID);
		component.JX.Add(vector2.x);
		component.JY.Add(vector2.y + num3);
		component.JZ.Add(vector2.z);
		component.JSelect.Add(item: false);
		component.JOn.Add(item: true);
		component.JLabelOn.Add(item: false);
		component.maxJtID++;
		component.JtID.Add(component.maxJtID);
		component.NJoints++;
		int midJoint2 = component.maxJtID;
		component2.DrawJoint(component.maxJtID);
		component.LJoint.Add(midJoint1);
		component.RJoint.Add(midJoint2);
		component.MSection.Add(value + 1);
		component.LOff.Add(0f);
		component.ROff.Add(0f);
		component.Eccx.Add(0f - num2 + 6.35f);
		component.Eccy.Add(0f);
		component.MAngle.Add(180f);
		component.LEndR.Add(1);
		component.REndR.Add(1);
		component.MColor.Add(2);
		AddDefaultofMember();
		component.maxMemID++;
		component.MemID.Add(component.maxMemID);
		component.NMembers++;
		component3.GetMXYZ(component.maxMemID);
		component2.DrawMember(component.maxMemID);
		component2.DrawGridline(component.maxMemID);
		if (num >= 1400f)
		{
			component.JX.Add(vector.x);
			component.JY.Add(vector.y + upperRail);
			component.JZ.Add(vector.z);
			component.JSelect.Add(item: false);
			component.JOn.Add(item: true);
			component.JLabelOn.Add(item: false);
			component.maxJtID++;
			component.JtID.Add(component.maxJtID);
			component.NJoints++;
			int upperJoint1 = component.maxJtID;
			component2.DrawJoint(component.maxJtID);
			component.JX.Add(vector2.x);
			component.JY.Add(vector2.y + upperRail);
			component.JZ.Add(vector2.z);
			component.JSelect.Add(item: false);
			component.JOn.Add(item: true);
			component.JLabelOn.Add(item: false);
			component.maxJtID++;
			component.JtID.Add(component.maxJtID);
			component.NJoints++;
			int upperJoint2 = component.maxJtID;
			component2.DrawJoint(component.maxJtID);
			component.LJoint.Add(upperJoint1);
			component.RJoint.Add(upperJoint2);
			component.MSection.Add(value + 1);
			component.LOff.Add(0f);
			component.ROff.Add(0f);
			component.Eccx.Add(0f - num2 + 6.35f);
			component.Eccy.Add(0f);
			component.MAngle.Add(180f);
			component.LEndR.Add(1);
			component.REndR.Add(1);
			component.MColor.Add(2);
			AddDefaultofMember();
			component.maxMemID++;
			component.MemID.Add(component.maxMemID);
			component.NMembers++;
			component3.GetMXYZ(component.maxMemID);
			component2.DrawMember(component.maxMemID);
			component2.DrawGridline(component.maxMemID);
		}
		float num4 = 1500f;
		float num5 = Vector3.Distance(vector, vector2);
		// Posts are spaced about 1500 apart: the span is divided into the nearest whole number of
		// equal bays. Example: a 4200 span rounds to 3 bays of 1400, which gives 4 posts.
		int num6 = (int)Mathf.Round(num5 / num4);
		float num7 = num5 / (float)num6;
		// The loop runs from 0 to num6 inclusive, so there is one post per bay end. The end posts
		// reuse the picked base joints and the top-rail joints. Interior posts create a new base
		// joint and a new top joint each.
		for (int i = 0; i <= num6; i++)
		{
			int num8;
			int num9;
			if (i == 0)
			{
				num8 = id1;
				num9 = topJoint1;
			}
			else if (i == num6)
			{
				num8 = id2;
				num9 = topJoint2;
			}
			else
			{
				Vector3 vector3 = vector + (vector2 - vector).normalized * i * num7;
				component.JX.Add(vector3.x);
				component.JY.Add(vector3.y);
				component.JZ.Add(vector3.z);
				component.JSelect.Add(item: false);
				component.JOn.Add(item: true);
				component.JLabelOn.Add(item: false);
				component.maxJtID++;
				component.JtID.Add(component.maxJtID);
				component.NJoints++;
				num8 = component.maxJtID;
				component2.DrawJoint(component.maxJtID);
				component.JX.Add(vector3.x);
				component.JY.Add(vector3.y + num);
				component.JZ.Add(vector3.z);
				component.JSelect.Add(item: false);
				component.JOn.Add(item: true);
				component.JLabelOn.Add(item: false);
				component.maxJtID++;
				component.JtID.Add(component.maxJtID);
				component.NJoints++;
				num9 = component.maxJtID;
				component2.DrawJoint(component.maxJtID);
			}
			component.LJoint.Add(num8);
			component.RJoint.Add(num9);
			component.MSection.Add(value + 1);
			// Every post is trimmed with a fixed 200 at its base end and extended 16 at its top
			// end.
			component.LOff.Add(200f);
			component.ROff.Add(-16f);
			component.Eccx.Add(0f);
			component.Eccy.Add(num2);
			// Posts are rotated by the negative plan angle of the run, so every post faces the
			// same way relative to the rail line.
			component.MAngle.Add(0f - angle);
			component.LEndR.Add(1);
			component.REndR.Add(1);
			component.MColor.Add(2);
			AddDefaultofMember();
			component.maxMemID++;
			component.MemID.Add(component.maxMemID);
			component.NMembers++;
			component3.GetMXYZ(component.maxMemID);
			component2.DrawMember(component.maxMemID);
			component2.DrawGridline(component.maxMemID);
		}
		float num10 = Mathf.Sqrt(Mathf.Pow(vector2.x - vector.x, 2f) + Mathf.Pow(vector2.z - vector.z, 2f));
		// Pitch and yaw of the run in degrees (57.29578 degrees per radian). Pitch is negated, and
		// yaw is measured from +Z toward +X.
		float num11 = -1f * Mathf.Atan2(vector2.y - vector.y, num10) * 57.29578f;
		float x = Mathf.Atan2(vector2.x - vector.x, vector2.z - vector.z) * 57.29578f;
		float z = 0f;
		// Rotating the unit offsets (1000,0,0) and (0,1000,0) into the run's frame gives its local
		// sideways axis and local up axis.
		component2.RotatePoint2(vector.x, vector.y, vector.z, 1000f, 0f, 0f, num11, x, z, out var Xr, out var Yr, out var Zr);
		component2.RotatePoint2(vector.x, vector.y, vector.z, 0f, 1000f, 0f, num11, x, z, out var Xr2, out var Yr2, out var Zr2);
		Vector3 normalized = (new Vector3(Xr, Yr, Zr) - vector).normalized;
		Vector3 normalized2 = (new Vector3(Xr2, Yr2, Zr2) - vector).normalized;
		// The toe plate runs 117 above the base line and is set in by the eccentricity minus 3.
		// Its width and thickness are fixed at 160 and 6.
		Vector3 vector4 = vector + normalized.normalized * (num2 - 3f) + normalized2.normalized * 117f;
		component.KTX1.Add(vector4.x);
		component.KTY1.Add(vector4.y);
		component.KTZ1.Add(vector4.z);
		vector4 = vector2 + normalized.normalized * (num2 - 3f) + normalized2.normalized * 117f;
		component.KTX2.Add(vector4.x);
		component.KTY2.Add(vector4.y);
		component.KTZ2.Add(vector4.z);
		component.KTType.Add(1);
		int i2 = 1;
		// The first material whose Fy is 300 or less is used, as a 1-based index. If none
		// qualifies, index 1 is kept.
		for (int j = 0; j < component.NMats; j++)
		{
			if (component.Fy[j] <= 300f)
			{
				i2 = j + 1;
				break;
			}
		}
		component.KTMatType.Add(i2);
		component.KTWidth.Add(160f);
		component.KTThk.Add(6f);
		component.KTSelect.Add(item: false);
		component.KTOn.Add(item: true);
		component.KTX0.Add(0f);
		component.KTY0.Add(0f);
		component.KTZ0.Add(0f);
		component.KTAngx.Add(0f);
		component.KTAngy.Add(0f);
		component.KTAngz.Add(0f);
		component.KTLen0.Add(0f);
		component.maxKTID++;
		component.KTID.Add(component.maxKTID);
		component.NKTs++;
		// GetKTXYZ computes the cached placement from the two end points before DrawKT uses it.
		component3.GetKTXYZ(component.maxKTID);
		component2.DrawKT(component.maxKTID);
		component.SaveView();
	}

	public void AddTread()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		HideDelete component3 = GameObject.Find("Main Camera").GetComponent<HideDelete>();
		// int.Parse and float.Parse throw on blank or malformed input. All tread fields must hold
		// numbers before this runs.
		int result = int.Parse(component.inTreadBeam1.text);
		int result2 = int.Parse(component.inTreadBeam2.text);
		int result3 = int.Parse(component.inTreadLand.text);
		int index = component.MemID.IndexOf(result);
		int index2 = component.MemID.IndexOf(result2);
		int index3 = component.PLID.IndexOf(result3);
		int result4 = int.Parse(component.inTreadNum.text);
		float result5 = float.Parse(component.inTreadRun.text);
		if (!component.isUnit)
		{
			result5 *= 25.4f;
		}
		float result6 = float.Parse(component.inTreadRiser.text);
		if (!component.isUnit)
		{
			result6 *= 25.4f;
		}
		float result7 = float.Parse(component.inTreadThk.text);
		if (!component.isUnit)
		{
			result7 *= 25.4f;
		}
		bool flag = false;
		if (component.NPlates > 0)
		{
			for (int i = 0; i < component.NPlates; i++)
			{
				if (result3 == component.PLID[i])
				{
					flag = true;
					break;
				}
			}
		}
		if (!flag)
		{
			component.txtAlert.text = "no landing plate is available, add stair landing";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		flag = false;
		if (component.NMembers > 0)
		{
			for (int l = 0; l < component.NMembers; l++)
			{
				// A stringer is accepted only if its section shape is "C". MSection is 1-based, so
				// it is reduced by 1 to index SType.
				if (result == component.MemID[l] && component.SType[component.MSection[l] - 1] == "C")
				{
					flag = true;
					break;
				}
			}
		}
		if (!flag)
		{
			component.txtAlert.text = "the first stringer is not acceptable, please add stringer channel";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		flag = false;
		if (component.NMembers > 0)
		{
			for (int num = 0; num < component.NMembers; num++)
			{
				if (result2 == component.MemID[num] && component.SType[component.MSection[num] - 1] == "C")
				{
					flag = true;
					break;
				}
			}
		}
		if (!flag)
		{
			component.txtAlert.text = "the second stringer is not acceptable, please add stringer channel";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		// Landing height is the plate's first joint Y, plus its UpY offset, plus half the plate
		// type's thickness. The tread top is aligned to this height.
		float z = component.JY[component.JtID.IndexOf(component.PLJoint1[index3])] + component.UpY[index3] + component.thk[component.PLType[index3] - 1] / 2f;
		component2.MemberCPoints(result, component.MX0[index], component.MY0[index], component.MZ0[index], component.MAngx[index], component.MAngy[index], component.MAngz[index], component.MLen0a[index]);
		Vector3 vector;
		Vector3 rhs;
		// PX/PY/PZ are filled by MemberCPoints. Of each pair of candidate points, the higher one
		// is taken as the stringer top edge, and rhs records the direction from that point toward
		// the other one.
		if (component.PY[2] > component.PY[4])
		{
			vector.x = component.PX[2];
			vector.y = component.PY[2];
			vector.z = component.PZ[2];
			rhs = new Vector3(component.PX[4] - component.PX[2], component.PY[4] - component.PY[2], component.PZ[4] - component.PZ[2]);
		}
		else
		{
			vector.x = component.PX[4];
			vector.y = component.PY[4];
			vector.z = component.PZ[4];
			rhs = new Vector3(component.PX[2] - component.PX[4], component.PY[2] - component.PY[4], component.PZ[2] - component.PZ[4]);
		}
		Vector3 vector2;
		if (component.PY[11] > component.PY[13])
		{
			vector2.x = component.PX[11];
			vector2.y = component.PY[11];
			vector2.z = component.PZ[11];
		}
		else
		{
			vector2.x = component.PX[13];
			vector2.y = component.PY[13];
			vector2.z = component.PZ[13];
		}
		// After the swap, vector is always the lower end and vector2 the upper end, so positive
		// num2 runs uphill.
		if (vector2.y < vector.y)
		{
			float x = vector.x;
			float y = vector.y;
			float z2 = vector.z;
			vector.x = vector2.x;
			vector.y = vector2.y;
			vector.z = vector2.z;
			vector2.x = x;
			vector2.y = y;
			vector2.z = z2;
		}
		// Both edge points are nudged 25 along the section direction. The same 25 is added to the
		// tread width further down.
		vector += rhs.normalized * 25f;
		vector2 += rhs.normalized * 25f;
		// The points from the first stringer are cleared before MemberCPoints refills them for the
		// second stringer.
		component3.DelPoints();
		component2.MemberCPoints(result2, component.MX0[index2], component.MY0[index2], component.MZ0[index2], component.MAngx[index2], component.MAngy[index2], component.MAngz[index2], component.MLen0a[index2]);
		Vector3 vector3;
		Vector3 rhs2;
		if (component.PY[2] > component.PY[4])
		{
			vector3.x = component.PX[2];
			vector3.y = component.PY[2];
			vector3.z = component.PZ[2];
			rhs2 = new Vector3(component.PX[4] - component.PX[2], component.PY[4] - component.PY[2], component.PZ[4] - component.PZ[2]);
		}
		else
		{
			vector3.x = component.PX[4];
			vector3.y = component.PY[4];
			vector3.z = component.PZ[4];
			rhs2 = new Vector3(component.PX[2] - component.PX[4], component.PY[2] - component.PY[4], component.PZ[2] - component.PZ[4]);
		}
		Vector3 vector4;
		if (component.PY[11] > component.PY[13])
		{
			vector4.x = component.PX[11];
			vector4.y = component.PY[11];
			vector4.z = component.PZ[11];
		}
		else
		{
			vector4.x = component.PX[13];
			vector4.y = component.PY[13];
			vector4.z = component.PZ[13];
		}
		if (vector4.y < vector3.y)
		{
			float x2 = vector3.x;
			float y2 = vector3.y;
			float z3 = vector3.z;
			vector3.x = vector4.x;
			vector3.y = vector4.y;
			vector3.z = vector4.z;
			vector4.x = x2;
			vector4.y = y2;
			vector4.z = z3;
		}
		vector3 += rhs2.normalized * 25f;
		vector4 += rhs2.normalized * 25f;
		component3.DelPoints();
		float y3 = (vector2 - vector).normalized.y;
		// A level top edge gives y3 of 0, which would make the division below infinite. The
		// landing is refused instead.
		if (Mathf.Abs(y3) < View.zero0)
		{
			component.txtAlert.text = "top landing is not acceptible";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		// num2 is the distance along the first stringer's top edge from its lower end to the
		// landing height z. Dividing the rise needed by y3, the rise per unit length, gives that
		// distance. Example: a rise of 1000 with y3 = 0.5 gives 2000 along the edge.
		float num2 = (z - vector.y) / y3;
		Vector3 vector5 = vector + (vector2 - vector).normalized * num2;
		// The same distance is applied along the second stringer. This assumes both stringers have
		// the same slope, so their landing points sit at the same height.
		Vector3 vector6 = vector3 + (vector4 - vector3).normalized * num2;
		// Crossing world up with the stringer-to-stringer vector gives a horizontal direction
		// perpendicular to the treads. Runs are stepped along this direction, and its sign depends
		// on which stringer is listed first.
		Vector3 vector7 = Vector3.Cross(Vector3.up, vector5 - vector6);
		Vector3 vector8 = vector5;
		Vector3 vector9 = vector6;
		for (int n = 0; n < result4; n++)
		{
			// Each tread is offset from the landing-edge points by (n + 1) risers down and (n + 1)
			// runs back along vector7. Both tread ends move by the same amounts, so the tread
			// stays level. Example: with riser 180, run 250 and n = 1, the tread drops 360 and
			// moves back 500, then shifts forward 137.5 ((250 + 25) / 2) to centre the 275-wide
			// plate.
			vector8 -= Vector3.up.normalized * result6 * (n + 1);
			vector9 -= Vector3.up.normalized * result6 * (n + 1);
			vector8 -= vector7.normalized * result5 * (n + 1);
			vector9 -= vector7.normalized * result5 * (n + 1);
			vector8 += vector7.normalized * (result5 + 25f) / 2f;
			vector9 += vector7.normalized * (result5 + 25f) / 2f;
			// Lowering by half the thickness makes the stored centreline sit half a plate below
			// the nosing height, so the top face lands on the riser line.
			vector8 -= Vector3.up.normalized * result7 / 2f;
			vector9 -= Vector3.up.normalized * result7 / 2f;
			component.KTX1.Add(vector8.x);
			component.KTY1.Add(vector8.y);
			component.KTZ1.Add(vector8.z);
			component.KTX2.Add(vector9.x);
			component.KTY2.Add(vector9.y);
			component.KTZ2.Add(vector9.z);
			// Reset to the landing-edge points so the next tread is measured from the landing
			// rather than from this tread.
			vector8 = vector5;
			vector9 = vector6;
			component.KTType.Add(2);
			int i2 = 1;
			// The first material with Fy of 350 or less is used for treads, defaulting to index 1.
			for (int num3 = 0; num3 < component.NMats; num3++)
			{
				if (component.Fy[num3] <= 350f)
				{
					i2 = num3 + 1;
					break;
				}
			}
			component.KTMatType.Add(i2);
			component.KTWidth.Add(result5 + 25f);
			component.KTThk.Add(result7);
			component.KTSelect.Add(item: false);
			component.KTOn.Add(item: true);
			component.KTX0.Add(0f);
			component.KTY0.Add(0f);
			component.KTZ0.Add(0f);
			component.KTAngx.Add(0f);
			component.KTAngy.Add(0f);
			component.KTAngz.Add(0f);
			component.KTLen0.Add(0f);
			component.maxKTID++;
			component.KTID.Add(component.maxKTID);
			component.NKTs++;
			GameObject.Find("Main Camera").GetComponent<GetPoints>().GetKTXYZ(component.maxKTID);
			component2.DrawKT(component.maxKTID);
		}
		component.SaveView();
	}

	public void AddLine()
	{
		DrawObject component = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		View component2 = GameObject.Find("Main Camera").GetComponent<View>();
		// View indices 1 and 4 draw in XY, 2 and 5 in YZ, and 3 and 6 in XZ. The depth coordinate
		// of the second point is copied from the first so the line lies in that plane. Any other
		// view adds no plane entry, which leaves LinePlane shorter than the line lists.
		if (component2.listView.value == 1 || component2.listView.value == 4)
		{
			component2.LinePlane.Add("XY");
			component2.Pmt2.z = component2.Pmt1.z;
			// Direction 0 forces a horizontal line and 1 a vertical one. Other values leave it
			// free.
			if (component2.listDimDirect.value == 0)
			{
				component2.Pmt2.y = component2.Pmt1.y;
			}
			else if (component2.listDimDirect.value == 1)
			{
				component2.Pmt2.x = component2.Pmt1.x;
			}
		}
		else if (component2.listView.value == 2 || component2.listView.value == 5)
		{
			component2.LinePlane.Add("YZ");
			component2.Pmt2.x = component2.Pmt1.x;
			if (component2.listDimDirect.value == 0)
			{
				component2.Pmt2.y = component2.Pmt1.y;
			}
			else if (component2.listDimDirect.value == 1)
			{
				component2.Pmt2.z = component2.Pmt1.z;
			}
		}
		else if (component2.listView.value == 3 || component2.listView.value == 6)
		{
			component2.LinePlane.Add("XZ");
			component2.Pmt2.y = component2.Pmt1.y;
			if (component2.listDimDirect.value == 0)
			{
				component2.Pmt2.z = component2.Pmt1.z;
			}
			else if (component2.listDimDirect.value == 1)
			{
				component2.Pmt2.x = component2.Pmt1.x;
			}
		}
		component2.LineX1.Add(component2.Pmt1.x);
		component2.LineY1.Add(component2.Pmt1.y);
		component2.LineZ1.Add(component2.Pmt1.z);
		component2.LineX2.Add(component2.Pmt2.x);
		component2.LineY2.Add(component2.Pmt2.y);
		component2.LineZ2.Add(component2.Pmt2.z);
		component2.LineSelect.Add(item: false);
		component2.LineOn.Add(item: true);
		component2.maxLineID++;
		component2.LineID.Add(component2.maxLineID);
		component2.NLines++;
		component2.SaveView();
		component.DrawLine(component2.maxLineID);
	}

	public void AddWeldSymbol(int id)
	{
		DrawObject component = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		View component2 = GameObject.Find("Main Camera").GetComponent<View>();
		int index = component2.WeldID.IndexOf(id);
		float num = component2.WeldX1[index];
		float num2 = component2.WeldY1[index];
		float num3 = component2.WeldZ1[index];
		float num4 = component2.WeldX2[index];
		float num5 = component2.WeldY2[index];
		float num6 = component2.WeldZ2[index];
		float num7 = component2.Pmt1.x;
		float num8 = component2.Pmt1.y;
		float num9 = component2.Pmt1.z;
		float num10 = component2.Pmt2.x;
		float num11 = component2.Pmt2.y;
		float num12 = component2.Pmt2.z;
		if (component2.listView.value == 1 || component2.listView.value == 4)
		{
			component2.WSPlane.Add("XY");
			float num13 = num4 - num;
			float num14 = num5 - num2;
			// Projects Pmt1 onto the weld line in the XY plane. num15 is the line parameter of the
			// foot of the perpendicular, found using X and Y only. Z is then taken on the line at
			// that same parameter. A weld with no extent in this plane makes the denominator zero.
			float num15 = (0f - ((num - num7) * num13 + (num2 - num8) * num14)) / (num13 * num13 + num14 * num14);
			num7 = num + num15 * (num4 - num);
			num8 = num2 + num15 * (num5 - num2);
			num9 = num3 + num15 * (num6 - num3);
			// The symbol's second point is moved onto the same depth as the foot, so the leader
			// lies in the view plane.
			num12 = num9;
		}
		else if (component2.listView.value == 2 || component2.listView.value == 5)
		{
			component2.WSPlane.Add("YZ");
			float num16 = num6 - num3;
			float num17 = num5 - num2;
			// Same projection as above, using Z and Y for side views.
			float num18 = (0f - ((num3 - num9) * num16 + (num2 - num8) * num17)) / (num16 * num16 + num17 * num17);
			num7 = num + num18 * (num4 - num);
			num8 = num2 + num18 * (num5 - num2);
			num9 = num3 + num18 * (num6 - num3);
			num10 = num7;
		}
		else if (component2.listView.value == 3 || component2.listView.value == 6)
		{
			component2.WSPlane.Add("XZ");
			float num19 = num4 - num;
			float num20 = num6 - num3;
			// Same projection as above, using X and Z for plan views.
			float num21 = (0f - ((num - num7) * num19 + (num3 - num9) * num20)) / (num19 * num19 + num20 * num20);
			num7 = num + num21 * (num4 - num);
			num8 = num2 + num21 * (num5 - num2);
			num9 = num3 + num21 * (num6 - num3);
			num11 = num8;
		}
		component2.WSX1.Add(num7);
		component2.WSY1.Add(num8);
		component2.WSZ1.Add(num9);
		component2.WSX2.Add(num10);
		component2.WSY2.Add(num11);
		component2.WSZ2.Add(num12);
		component2.WSNum.Add(id);
		component2.WSSelect.Add(item: false);
		component2.WSOn.Add(item: true);
		component2.maxWSID++;
		component2.WSID.Add(component2.maxWSID);
		component2.NWSymbols++;
		component2.SaveView();
		component.DrawWSymbol(component2.maxWSID);
	}

	public void AddAnchorBolt(int id1, int id2)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		int index = component.JtID.IndexOf(id1);
		int index2 = component.JtID.IndexOf(id2);
		int value = component.listMatTypeAB.value;
		int value2 = component.listABNum.value;
		bool flag = float.TryParse(component.inABdb.text, out var result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		// All three bolt dimensions must parse. Unlike other inputs, a blank field aborts instead
		// of defaulting to 0.
		if (!flag)
		{
			return;
		}
		bool flag2 = float.TryParse(component.inABLc.text, out var result2);
		if (!component.isUnit)
		{
			result2 *= 25.4f;
		}
		if (!flag2)
		{
			return;
		}
		bool flag3 = float.TryParse(component.inABLp.text, out var result3);
		if (!component.isUnit)
		{
			result3 *= 25.4f;
		}
		if (!flag3)
		{
			return;
		}
		int value3 = component.listABColor.value;
		if (component2.SetMPColor(value3, 1f) == View.selColor)
		{
			value3 = 159;
		}
		Vector3 vector = new Vector3(component.JX[index], component.JY[index], component.JZ[index]);
		Vector3 vector2 = new Vector3(component.JX[index2], component.JY[index2], component.JZ[index2]);
		// The bolt needs distinct end joints, and Lp must exceed Lc. Otherwise nothing is added
		// and nothing is saved.
		if (Vector3.Distance(vector, vector2) > View.zero0 && !(result3 <= result2))
		{
			AddAnchorBolt0(value + 1, value2 + 1, component.JX[index], component.JY[index], component.JZ[index], component.JX[index2], component.JY[index2], component.JZ[index2], result, result2, result3, value3, "_", blDraw: true);
			component.SaveView();
		}
	}

	public void AddAnchorBolt0(int mat1, int nut1, float x1, float y1, float z1, float x2, float y2, float z2, float db, float Lc, float Lp, int i1, string g0, bool blDraw)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		component.MatTypeAB.Add(mat1);
		component.ABNuts.Add(nut1);
		component.ABX1.Add(x1);
		component.ABY1.Add(y1);
		component.ABZ1.Add(z1);
		component.ABX2.Add(x2);
		component.ABY2.Add(y2);
		component.ABZ2.Add(z2);
		component.ABdb.Add(db);
		component.ABLc.Add(Lc);
		component.ABLp.Add(Lp);
		component.ABColor.Add(i1);
		component.GABolt.Add(g0);
		component.ABSelect.Add(item: false);
		component.ABOn.Add(item: true);
		component.ABTagOn.Add(item: false);
		component.ABDiaOn.Add(item: false);
		component.maxABID++;
		component.ABID.Add(component.maxABID);
		component.NABolts++;
		if (blDraw)
		{
			component2.DrawAnchorBolt(component.maxABID);
		}
	}

	public void AddStructBolt()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		int value = component.listMatTypeSB.value;
		bool flag = float.TryParse(component.inSBdb.text, out var result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		if (!flag)
		{
			return;
		}
		int value2 = component.listSBColor.value;
		if (GameObject.Find("Main Camera").GetComponent<DrawObject>().SetMPColor(value2, 1f) == View.selColor)
		{
			value2 = 34;
		}
		Vector3 zero = Vector3.zero;
		Vector3 vector = Vector3.zero;
		float num = 0f;
		List<int> list = new List<int>();
		list.Clear();
		if (component.SelHole.Count > 0)
		{
			for (int i = 0; i < component.NHoles; i++)
			{
				int item = component.HoleID[i];
				if (component.HoleSelect[i] && component.HoleOn[i] && i + 1 > component.NLockHoles)
				{
					list.Add(item);
				}
			}
		}
		if (list.Count <= 0)
		{
			component.txtAlert.text = "no bolt holes are selected, please select hole first.";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (list.Count == 1)
		{
			int index = list[0];
			int index2 = component.HoleID.IndexOf(index);
			zero = component.HoleP1[index2];
			vector = component.HoleP2[index2];
		}
		else
		{
			for (int j = 0; j < list.Count; j++)
			{
				int index = list[j];
				int index2 = component.HoleID.IndexOf(index);
				Vector3 vector2 = component.HoleP1[index2];
				Vector3 vector3 = component.HoleP2[index2];
				for (int k = 0; k < list.Count; k++)
				{
					if (j == k)
					{
						continue;
					}
					Vector3 vector4 = component.HoleP1[component.HoleID.IndexOf(list[k])];
					Vector3 vector5 = component.HoleP2[component.HoleID.IndexOf(list[k])];
					// Across all endpoints of all selected holes, this keeps the pair farthest
					// apart. The bolt then spans the whole hole stack.
					if (Vector3.Distance(vector2, vector4) > num)
					{
						zero = vector2;
						vector = vector4;
						num = Vector3.Distance(zero, vector);
					}
					if (Vector3.Distance(vector2, vector5) > num)
					{
						zero = vector2;
						vector = vector5;
						num = Vector3.Distance(zero, vector);
					}
					if (Vector3.Distance(vector3, vector4) > num)
					{
						zero = vector3;
						vector = vector4;
						num = Vector3.Distance(zero, vector);
					}
					if (Vector3.Distance(vector3, vector5) > num)
					{
						zero = vector3;
						vector = vector5;
						num = Vector3.Distance(zero, vector);
					}
				}
			}
			EditTool component2 = GameObject.Find("Main Camera").GetComponent<EditTool>();
			for (int l = 0; l < list.Count; l++)
			{
				int index = list[l];
				int index3 = component.HoleID.IndexOf(index);
				Vector3 vector6 = component.HoleP1[index3];
				// Every other hole endpoint must lie on the line between the two extremes.
				// Otherwise the holes are not coaxial and no bolt is added.
				if (Vector3.Distance(vector6, zero) > 0f && Vector3.Distance(vector6, vector) > 0f && !component2.PointOnaLine(vector6, zero, vector))
				{
					component.txtAlert.text = "holes are not at one line, not applicable";
					component.AlertPanel.SetActive(value: true);
					list = null;
					return;
				}
				Vector3 p = component.HoleP2[index3];
				if (Vector3.Distance(p, zero) > 0f && Vector3.Distance(p, vector) > 0f && !component2.PointOnaLine(p, zero, vector))
				{
					component.txtAlert.text = "holes are not at one line, not applicable";
					component.AlertPanel.SetActive(value: true);
					list = null;
					return;
				}
			}
		}
		float x = zero.x;
		float y = zero.y;
		float z = zero.z;
		float x2 = vector.x;
		float y2 = vector.y;
		float z2 = vector.z;
		// Endpoints closer than 0.5 give no bolt. Neither does an exact duplicate within
		// View.zero0 of an existing bolt.
		if (!(Vector3.Distance(zero, vector) <= 0.5f) && !CkExistSBolt(x, y, z, x2, y2, z2))
		{
			AddStructBolt0(value + 1, x, y, z, x2, y2, z2, result, value2, "_", blDraw: true);
			component.SaveView();
		}
	}

	public void AddStructBolt0(int t1, float x1, float y1, float z1, float x2, float y2, float z2, float db, int ic1, string g0, bool blDraw)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		component.MatTypeSB.Add(t1);
		component.SBX1.Add(x1);
		component.SBY1.Add(y1);
		component.SBZ1.Add(z1);
		component.SBX2.Add(x2);
		component.SBY2.Add(y2);
		component.SBZ2.Add(z2);
		component.SBdb.Add(db);
		component.SBColor.Add(ic1);
		component.SBSelect.Add(item: false);
		component.SBOn.Add(item: true);
		component.SBDiaOn.Add(item: false);
		component.GSBolt.Add(g0);
		component.maxSBID++;
		component.SBID.Add(component.maxSBID);
		component.NSBolts++;
		if (blDraw)
		{
			component2.DrawStructBolt(component.maxSBID);
		}
	}

	private bool CkExistSBolt(float x1, float y1, float z1, float x2, float y2, float z2)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.NSBolts > 0)
		{
			for (int i = 0; i < component.NSBolts; i++)
			{
				if (Mathf.Abs(x1 - component.SBX1[i]) < View.zero0 && Mathf.Abs(y1 - component.SBY1[i]) < View.zero0 && Mathf.Abs(z1 - component.SBZ1[i]) < View.zero0 && Mathf.Abs(x2 - component.SBX2[i]) < View.zero0 && Mathf.Abs(y2 - component.SBY2[i]) < View.zero0 && Mathf.Abs(z2 - component.SBZ2[i]) < View.zero0)
				{
					return true;
				}
			}
		}
		return false;
	}

	public void AddRebar(int id1, int id2)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.NMats <= 0)
		{
			component.txtAlert.text = "please input Material Table";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		int index = component.JtID.IndexOf(id1);
		int index2 = component.JtID.IndexOf(id2);
		Vector3 vector = new Vector3(component.JX[index], component.JY[index], component.JZ[index]);
		Vector3 a = new Vector3(component.JX[index2], component.JY[index2], component.JZ[index2]);
		if (Vector3.Distance(vector, a) <= View.zero0)
		{
			return;
		}
		component.BarX1.Add(component.JX[index]);
		component.BarY1.Add(component.JY[index]);
		component.BarZ1.Add(component.JZ[index]);
		component.BarX2.Add(component.JX[index2]);
		component.BarY2.Add(component.JY[index2]);
		component.BarZ2.Add(component.JZ[index2]);
		int value = component.listBarMatType.value;
		component.MatTypeBar.Add(value + 1);
		if (float.TryParse(component.inBarHKA1.text, out var result))
		{
			// Hook angles are capped just below 180 so the bend is never completely folded back.
			if (result >= 180f)
			{
				result = 179.99f;
			}
			component.BarHKA1.Add(result);
		}
		else
		{
			component.BarHKA1.Add(0f);
		}
		if (float.TryParse(component.inBarHKA2.text, out result))
		{
			if (result >= 180f)
			{
				result = 179.99f;
			}
			component.BarHKA2.Add(result);
		}
		else
		{
			component.BarHKA2.Add(0f);
		}
		bool flag = float.TryParse(component.inBarHKL1.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		if (flag)
		{
			component.BarHKL1.Add(result);
		}
		else
		{
			component.BarHKL1.Add(0f);
		}
		bool flag2 = float.TryParse(component.inBarHKL2.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		if (flag2)
		{
			component.BarHKL2.Add(result);
		}
		else
		{
			component.BarHKL2.Add(0f);
		}
		if (float.TryParse(component.inBarAngle.text, out result))
		{
			component.BarAng.Add(result);
		}
		else
		{
			component.BarAng.Add(0f);
		}
		bool flag3 = float.TryParse(component.inBardb.text, out result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		if (flag3)
		{
			component.Bardb.Add(result);
		}
		else
		{
			// An unparsable bar diameter defaults to 20.
			component.Bardb.Add(20f);
		}
		component.BarSelect.Add(item: false);
		component.BarOn.Add(item: true);
		component.BarTagOn.Add(item: false);
		component.BarDiaOn.Add(item: false);
		int value2 = component.listBarColor.value;
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (component2.SetMPColor(value2, 1f) == View.selColor)
		{
			value2 = 34;
		}
		component.BarColor.Add(value2);
		component.maxBarID++;
		component.BarID.Add(component.maxBarID);
		component.NBars++;
		component.SaveView();
		component2.DrawRebar(component.maxBarID);
	}

	public void AddWeld()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.NMats <= 0)
		{
			component.txtAlert.text = "please input Material Table";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		float x = component.Pmt1.x;
		float y = component.Pmt1.y;
		float z = component.Pmt1.z;
		float x2 = component.Pmt2.x;
		float y2 = component.Pmt2.y;
		float z2 = component.Pmt2.z;
		// Zero-length welds and exact repeats are ignored without a message.
		if (Vector3.Distance(component.Pmt1, component.Pmt2) <= View.zero0 || CkExistWeld(x, y, z, x2, y2, z2))
		{
			return;
		}
		int mi = component.listMatTypeWeld.value + 1;
		int value = component.listWeldType.value;
		bool flag = float.TryParse(component.inWeldSize.text, out var result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		// Weld size defaults to 6 when blank. The angle is never unit-converted because it is in
		// degrees.
		float s = (flag ? result : 6f);
		bool flag2 = float.TryParse(component.inWeldAng.text, out result);
		float a = (flag2 ? result : 0f);
		int value2 = component.listWeldFace.value;
		bool bd = false;
		if (component.ckWeldDouble.isOn)
		{
			bd = true;
		}
		bool bb = false;
		if (component.ckWeldBack.isOn)
		{
			bb = true;
		}
		bool br = false;
		if (component.ckWeldRound.isOn)
		{
			br = true;
		}
		bool bf = false;
		if (component.ckWeldField.isOn)
		{
			bf = true;
		}
		int value3 = component.listWeldColor.value;
		if (GameObject.Find("Main Camera").GetComponent<DrawObject>().SetMPColor(value3, 1f) == View.selColor)
		{
			value3 = 140;
		}
		AddWeld0(x, y, z, x2, y2, z2, mi, value, s, a, value2, bd, bb, br, bf, value3, "_", blDraw: true);
	}

	public void AddWeld0(float x1, float y1, float z1, float x2, float y2, float z2, int mi, int t1, float s1, float a1, int if1, bool bd1, bool bb1, bool br1, bool bf1, int ic1, string gStr1, bool blDraw)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		component.WeldX1.Add(x1);
		component.WeldY1.Add(y1);
		component.WeldZ1.Add(z1);
		component.WeldX2.Add(x2);
		component.WeldY2.Add(y2);
		component.WeldZ2.Add(z2);
		component.MatTypeWeld.Add(mi);
		component.WeldType.Add(t1);
		component.WeldSize.Add(s1);
		component.WeldAng.Add(a1);
		component.WeldFace.Add(if1);
		component.WeldDouble.Add(bd1);
		component.WeldBack.Add(bb1);
		component.WeldRound.Add(br1);
		component.WeldField.Add(bf1);
		component.WeldSelect.Add(item: false);
		component.WeldOn.Add(item: true);
		component.WeldSizeOn.Add(item: false);
		component.WeldColor.Add(ic1);
		component.GWeld.Add(gStr1);
		component.maxWeldID++;
		component.WeldID.Add(component.maxWeldID);
		component.NWelds++;
		// The view is saved before drawing, so a batch caller passing blDraw false still saves
		// once per weld.
		component.SaveView();
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (blDraw)
		{
			component2.DrawWeld(component.maxWeldID);
		}
	}

	private bool CkExistWeld(float x1, float y1, float z1, float x2, float y2, float z2)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.NWelds > 0)
		{
			for (int i = 0; i < component.NWelds; i++)
			{
				if (Mathf.Abs(x1 - component.WeldX1[i]) < View.zero0 && Mathf.Abs(y1 - component.WeldY1[i]) < View.zero0 && Mathf.Abs(z1 - component.WeldZ1[i]) < View.zero0 && Mathf.Abs(x2 - component.WeldX2[i]) < View.zero0 && Mathf.Abs(y2 - component.WeldY2[i]) < View.zero0 && Mathf.Abs(z2 - component.WeldZ2[i]) < View.zero0)
				{
					return true;
				}
			}
		}
		return false;
	}

	public void AddOctagon(int jid)
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
		}
		else if (component.NMats <= 0)
		{
			component.txtAlert.text = "please input Material Table";
			component.AlertPanel.SetActive(value: true);
		}
		else
		{
			int index = component.JtID.IndexOf(jid);
			component.OctX0.Add(component.JX[index]);
			component.OctY0.Add(component.JY[index]);
			component.OctZ0.Add(component.JZ[index]);
			int value = component.listMatTypeOct.value;
			component.MatTypeOct.Add(value + 1);
			bool flag = float.TryParse(component.inOctRadius.text, out var result);
			if (!component.isUnit)
			{
				result *= 25.4f;
			}
			if (flag)
			{
				component.OctRadius.Add(result);
			}
			else
			{
				component.OctRadius.Add(0f);
			}
			bool flag2 = float.TryParse(component.inOctThick.text, out result);
			if (!component.isUnit)
			{
				result *= 25.4f;
			}
			if (flag2)
			{
				// A thickness or radius that fails to parse is stored as 0 rather than refusing
				// the octagon.
				component.OctThick.Add(result);
			}
			else
			{
				component.OctThick.Add(0f);
			}
			if (float.TryParse(component.inOctAngle.text, out result))
			{
				component.OctAngle.Add(result);
			}
			else
			{
				component.OctAngle.Add(0f);
			}
			component.OctSelect.Add(item: false);
			component.OctOn.Add(item: true);
			int value2 = component.listOctColor.value;
			DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
			if (component2.SetMPColor(value2, 1f) == View.selColor)
			{
				value2 = 34;
			}
			component.OctColor.Add(value2);
			component.maxOctID++;
			component.OctID.Add(component.maxOctID);
			component.NOcts++;
			component2.DrawOctagon(component.maxOctID);
			component.SaveView();
		}
	}

	public void AddTie()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		if (component.IsOutOfLimits())
		{
			component.txtAlert.text = "Not Applicable, Please purchase the license...";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		if (component.NMats <= 0)
		{
			component.txtAlert.text = "please input Material Table";
			component.AlertPanel.SetActive(value: true);
			return;
		}
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		// The vertex with the largest interior angle becomes the middle point of the tie (TieX2),
		// and the other two become its ends. Vector3.Angle never exceeds 180, so the adjustments
		// below have no effect on it.
		float num = Mathf.Abs(Vector3.Angle(component.Pmt2 - component.Pmt1, component.Pmt3 - component.Pmt1));
		if (num >= 180f)
		{
			num -= 180f;
		}
		float num2 = Mathf.Abs(Vector3.Angle(component.Pmt1 - component.Pmt2, component.Pmt3 - component.Pmt2));
		if (num2 >= 180f)
		{
			num2 -= 180f;
		}
		float num3 = Mathf.Abs(Vector3.Angle(component.Pmt1 - component.Pmt3, component.Pmt2 - component.Pmt3));
		if (num3 >= 180f)
		{
			num3 -= 180f;
		}
		int value = component.listMatTypeTie.value;
		bool flag = float.TryParse(component.inTieMaxdb.text, out var result);
		if (!component.isUnit)
		{
			result *= 25.4f;
		}
		if (!flag)
		{
			return;
		}
		bool flag2 = float.TryParse(component.inTiedb.text, out var result2);
		if (!component.isUnit)
		{
			result2 *= 25.4f;
		}
		if (!flag2)
		{
			return;
		}
		int value2 = component.listTieColor.value;
		if (component2.SetMPColor(value2, 1f) == View.selColor)
		{
			value2 = 32;
		}
		if (Vector3.Distance(component.Pmt1, component.Pmt2) > View.zero0 && Vector3.Distance(component.Pmt2, component.Pmt3) > View.zero0 && Vector3.Distance(component.Pmt1, component.Pmt3) > View.zero0)
		{
			// Ties between angles fall through to the last branch, which puts Pmt3 in the middle.
			if (num > num2 && num > num3)
			{
				component.TieX1.Add(component.Pmt2.x);
				component.TieY1.Add(component.Pmt2.y);
				component.TieZ1.Add(component.Pmt2.z);
				component.TieX2.Add(component.Pmt1.x);
				component.TieY2.Add(component.Pmt1.y);
				component.TieZ2.Add(component.Pmt1.z);
				component.TieX3.Add(component.Pmt3.x);
				component.TieY3.Add(component.Pmt3.y);
				component.TieZ3.Add(component.Pmt3.z);
			}
			else if (num2 > num && num2 > num3)
			{
				component.TieX1.Add(component.Pmt1.x);
				component.TieY1.Add(component.Pmt1.y);
				component.TieZ1.Add(component.Pmt1.z);
				component.TieX2.Add(component.Pmt2.x);
				component.TieY2.Add(component.Pmt2.y);
				component.TieZ2.Add(component.Pmt2.z);
				component.TieX3.Add(component.Pmt3.x);
				component.TieY3.Add(component.Pmt3.y);
				component.TieZ3.Add(component.Pmt3.z);
			}
			else
			{
				component.TieX1.Add(component.Pmt1.x);
				component.TieY1.Add(component.Pmt1.y);
				component.TieZ1.Add(component.Pmt1.z);
				component.TieX2.Add(component.Pmt3.x);
				component.TieY2.Add(component.Pmt3.y);
				component.TieZ2.Add(component.Pmt3.z);
				component.TieX3.Add(component.Pmt2.x);
				component.TieY3.Add(component.Pmt2.y);
				component.TieZ3.Add(component.Pmt2.z);
			}
			component.MatTypeTie.Add(value + 1);
			component.TieMaxdb.Add(result);
			component.Tiedb.Add(result2);
			component.TieSelect.Add(item: false);
			component.TieOn.Add(item: true);
			component.TieTagOn.Add(item: false);
			component.TieDiaOn.Add(item: false);
			component.TieColor.Add(value2);
			component.maxTieID++;
			component.TieID.Add(component.maxTieID);
			component.NTies++;
			component2.DrawTie(component.maxTieID);
			component.SaveView();
		}
	}

	public void AddText(float x0, float y0, float z0)
	{
		DrawObject component = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		View component2 = GameObject.Find("Main Camera").GetComponent<View>();
		int value = component2.listView.value;
		if (value == 1 || value == 4)
		{
			component2.TxtPlane.Add("XY");
		}
		else if (value == 2 || value == 5)
		{
			component2.TxtPlane.Add("YZ");
		}
		else if (value == 3 || value == 6)
		{
			component2.TxtPlane.Add("XZ");
		}
		float num = -1f;
		int num2 = 1;
		if (component2.NJoints > 0)
		{
			for (int i = 0; i < component2.NJoints; i++)
			{
				if (component2.JOn[i])
				{
					Vector3 vector = new Vector3(component2.JX[i], component2.JY[i], component2.JZ[i]);
					Vector3 vector2 = new Vector3(x0, y0, z0);
					float num3 = Vector3.Distance(vector, vector2);
					// A negative num means no visible joint has been measured yet. The nearest
					// visible joint becomes the reference, and its 1-based index is kept.
					if (num < 0f)
					{
						num = num3;
						num2 = i + 1;
					}
					else if (num > num3)
					{
						num = num3;
						num2 = i + 1;
					}
				}
			}
			// The text takes the depth coordinate of the nearest joint, so it sits on that joint's
			// plane in the current view. If no joint is visible, joint 1 is used.
			if (value == 1 || value == 4)
			{
				z0 = component2.JZ[num2 - 1];
			}
			else if (value == 2 || value == 5)
			{
				x0 = component2.JX[num2 - 1];
			}
			else if (value == 3 || value == 6)
			{
				y0 = component2.JY[num2 - 1];
			}
		}
		component2.TxtX.Add(x0);
		component2.TxtY.Add(y0);
		component2.TxtZ.Add(z0);
		if (int.TryParse(component2.inFSize.text, out var result))
		{
			component2.TxtFSize.Add(result);
		}
		else
		{
			// Font size defaults to 10 when not a whole number.
			component2.TxtFSize.Add(10);
		}
		if (float.TryParse(component2.inFAngle.text, out var result2))
		{
			component2.TxtAngle.Add(result2);
		}
		else
		{
			component2.TxtAngle.Add(0f);
		}
		if (component2.ckBold.isOn)
		{
			component2.TxtBold.Add(item: true);
		}
		else
		{
			component2.TxtBold.Add(item: false);
		}
		if (component2.ckItalic.isOn)
		{
			component2.TxtItalic.Add(item: true);
		}
		else
		{
			component2.TxtItalic.Add(item: false);
		}
		component2.TxtString.Add(component2.inTxtContent.text.ToString());
		component2.maxTextID++;
		component2.TextID.Add(component2.maxTextID);
		component2.TxtSelect.Add(item: false);
		component2.TxtOn.Add(item: true);
		component2.NTexts++;
		component.DrawText(component2.maxTextID);
		component2.SaveView();
		component2.message0.text = "[Add Text] Locate the text :";
	}

	public void AddDimension()
	{
		View component = GameObject.Find("Main Camera").GetComponent<View>();
		DrawObject component2 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (component.listView.value == 1 || component.listView.value == 4)
		{
			component.DimPlane.Add("XY");
			// Here, as in AddLine, one point is flattened onto the view plane and direction 0 or 1
			// makes the dimension horizontal or vertical.
			component.Pmt2.z = component.Pmt1.z;
			if (component.listDimDirect.value == 0)
			{
				component.Pmt2.y = component.Pmt1.y;
			}
			else if (component.listDimDirect.value == 1)
			{
				component.Pmt2.x = component.Pmt1.x;
			}
		}
		else if (component.listView.value == 2 || component.listView.value == 5)
		{
			component.DimPlane.Add("YZ");
			component.Pmt2.x = component.Pmt1.x;
			if (component.listDimDirect.value == 0)
			{
				component.Pmt2.y = component.Pmt1.y;
			}
			else if (component.listDimDirect.value == 1)
			{
				component.Pmt2.z = component.Pmt1.z;
			}
		}
		else if (component.listView.value == 3 || component.listView.value == 6)
		{
			component.DimPlane.Add("XZ");
			component.Pmt2.y = component.Pmt1.y;
			if (component.listDimDirect.value == 0)
			{
				component.Pmt2.z = component.Pmt1.z;
			}
			else if (component.listDimDirect.value == 1)
			{
				component.Pmt2.x = component.Pmt1.x;
			}
		}
		// A dimension is stored only when both ends snapped to joints and, after alignment, the
		// two points are still apart.
		if (component.iJoint1 > 0 && component.iJoint2 > 0 && Vector3.Distance(component.Pmt1, component.Pmt2) > View.zero0)
		{
			component.DimX1.Add(component.Pmt1.x);
			component.DimY1.Add(component.Pmt1.y);
			component.DimZ1.Add(component.Pmt1.z);
			component.DimX2.Add(component.Pmt2.x);
			component.DimY2.Add(component.Pmt2.y);
			component.DimZ2.Add(component.Pmt2.z);
			component.maxDimID++;
			component.DimID.Add(component.maxDimID);
			component.DimSelect.Add(item: false);
			component.DimOn.Add(item: true);
			component.NDimens++;
			component2.DrawDimen(component.maxDimID);
			component.SaveView();
		}
		else
		{
			component.DimPlane.RemoveAt(component.DimPlane.Count - 1);
		}
	}
}
