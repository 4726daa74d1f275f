/*
 * Builds the local-frame outline point lists for angle, solid round and pipe members. It also
 * formats millimetre lengths as feet-inch-sixteenth text and provides helpers for measuring and
 * hole placement. The methods that are not plain formatters or geometry tests read shared state
 * from the View component on the object named Main Camera: the cope tables, joint arrays, the
 * measure points Pmt1 and Pmt2, and the member section tables. The outline builders append to
 * caller-supplied lists, and their index arithmetic assumes those lists start empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Commons : MonoBehaviour
{
	/// <summary>
	/// Fills Top1/Top2 with the horizontal leg outline and WebL1/WebL2 with the vertical leg
	/// outline, each as a closed polygon, notching a corner wherever a nonzero 1-based cope number
	/// selects an entry in CopeLen/CopeHt.
	/// </summary>
	public void GetListLPts(float r1, float d1, float b1, float t1, float L1, int iLBlockN, int iLBlockP, int iRBlockN, int iRBlockP, List<Vector3> Top1, List<Vector3> Top2, List<Vector3> Btm1, List<Vector3> Btm2, List<Vector3> WebL1, List<Vector3> WebL2, List<Vector3> WebR1, List<Vector3> WebR2)
	{

		// 1-based positions of the polygon corners; the cope steps below use them to find the
		// corner to move and the slot to insert into.
		int iRail = 1, iSlabT = 2, iSlbank = 3, iTanL = 4;

		View aScriptView = GameObject.Find("Main Camera").GetComponent<View>();

		// Top1 is the leg face at y = t1 and Top2 the face at y = 0, both running from x = 0 to x
		// = -b1 over z = -L1/2..L1/2.
		Vector3 pt0 = new Vector3(0, t1, -L1 / 2);
		Vector3 pt1 = new Vector3(-b1, t1, -L1 / 2);
		Vector3 pt2 = new Vector3(-b1, t1, L1 / 2);
		Vector3 pt3 = new Vector3(0, t1, L1 / 2);
		Vector3 pt00 = new Vector3(0, 0, -L1 / 2);
		Vector3 pt11 = new Vector3(-b1, 0, -L1 / 2);
		Vector3 pt22 = new Vector3(-b1, 0, L1 / 2);
		Vector3 pt33 = new Vector3(0, 0, L1 / 2);

		Top1.Add(pt0);
		Top1.Add(pt1);
		Top1.Add(pt2);
		Top1.Add(pt3);

		Top2.Add(pt00);
		Top2.Add(pt11);
		Top2.Add(pt22);
		Top2.Add(pt33);

		float copeL, copeH;

		if (iLBlockN > 0)
		{
			copeL = aScriptView.CopeLen[iLBlockN - 1];
			copeH = aScriptView.CopeHt[iLBlockN - 1];
			// The cope depth stops at the inner web face: with b1 = 100 and t1 = 10, a copeH of
			// 120 becomes 90, so the moved corner lands at x = -10.
			if (copeH > b1 - t1) copeH = b1 - t1;

			Vector3 pt = Top1[iSlabT - 1];
			pt.x = pt.x + copeH;
			Top1[iSlabT - 1] = pt;
			Vector3 pt11b = pt;
			pt11b.x = pt11b.x - copeH;
			pt11b.z = pt11b.z + copeL;
			// The new point goes right after the moved corner so the polygon keeps walking in
			// order: moved corner, then (-b1, z = -L1/2 + copeL), then the far corner.
			Top1.Insert(iSlabT, pt11b);

			pt = Top2[iSlabT - 1];
			pt.x = pt.x + copeH;
			Top2[iSlabT - 1] = pt;
			pt11b = pt;
			pt11b.x = pt11b.x - copeH;
			pt11b.z = pt11b.z + copeL;
			Top2.Insert(iSlabT, pt11b);

			// After the left insert, the far-end corner moves one slot later, so the right cope
			// below reads index 3 instead of 2.
			iSlbank++;
			iTanL++;
		}

		if (iRBlockN > 0)
		{
			copeL = aScriptView.CopeLen[iRBlockN - 1];
			copeH = aScriptView.CopeHt[iRBlockN - 1];
			if (copeH > b1 - t1) copeH = b1 - t1;

			Vector3 pt = Top1[iSlbank - 1];
			pt.x = pt.x + copeH;
			Top1[iSlbank - 1] = pt;
			Vector3 pt11b = pt;
			pt11b.x = pt11b.x - copeH;
			pt11b.z = pt11b.z - copeL;
			// Inserting before the moved far corner keeps the order ..., (-b1, L1/2 - copeL),
			// moved corner, ....
			Top1.Insert(iSlbank - 1, pt11b);

			pt = Top2[iSlbank - 1];
			pt.x = pt.x + copeH;
			Top2[iSlbank - 1] = pt;
			pt11b = pt;
			pt11b.x = pt11b.x - copeH;
			pt11b.z = pt11b.z - copeL;
			Top2.Insert(iSlbank - 1, pt11b);

			iSlbank++;
			iTanL++;
		}

		// The web lists are new and unshifted, so the corner positions start over.
		iRail = 1; iSlabT = 2; iSlbank = 3; iTanL = 4;

		// WebL1 is the leg face at x = -t1 and WebL2 the face at x = 0, running from y = d1 down
		// to y = t1.
		Vector3 Pt0 = new Vector3(-t1, d1, -L1 / 2);
		Vector3 Pt1 = new Vector3(-t1, t1, -L1 / 2);
		Vector3 Pt2 = new Vector3(-t1, t1, L1 / 2);
		Vector3 Pt3 = new Vector3(-t1, d1, L1 / 2);
		Vector3 Pt00 = new Vector3(0, d1, -L1 / 2);
		Vector3 Pt11 = new Vector3(0, t1, -L1 / 2);
		Vector3 Pt22 = new Vector3(0, t1, L1 / 2);
		Vector3 Pt33 = new Vector3(0, d1, L1 / 2);

		WebL1.Add(Pt0);
		WebL1.Add(Pt1);
		WebL1.Add(Pt2);
		WebL1.Add(Pt3);

		WebL2.Add(Pt00);
		WebL2.Add(Pt11);
		WebL2.Add(Pt22);
		WebL2.Add(Pt33);

		if (iLBlockP > 0)
		{
			copeL = aScriptView.CopeLen[iLBlockP - 1];
			copeH = aScriptView.CopeHt[iLBlockP - 1];
			// This clamp keeps at least one unit of leg above t1: with d1 = 100 and t1 = 10, a
			// copeH of 95 becomes 89.
			if (copeH >= d1 - t1) copeH = d1 - t1 - 1.0f;

			Vector3 pt = WebL1[iRail - 1];
			pt.y = pt.y - copeH;
			WebL1[iRail - 1] = pt;
			Vector3 pt11b = pt;
			pt11b.y = pt11b.y + copeH;
			pt11b.z = pt11b.z + copeL;
			// Appended at the end, this point closes the polygon back to the lowered first corner.
			WebL1.Add(pt11b);

			pt = WebL2[iRail - 1];
			pt.y = pt.y - copeH;
			WebL2[iRail - 1] = pt;
			pt11b = pt;
			pt11b.y = pt11b.y + copeH;
			pt11b.z = pt11b.z + copeL;
			WebL2.Add(pt11b);
		}

		if (iRBlockP > 0)
		{
			copeL = aScriptView.CopeLen[iRBlockP - 1];
			copeH = aScriptView.CopeHt[iRBlockP - 1];
			if (copeH >= d1 - t1) copeH = d1 - t1 - 1.0f;

			Vector3 pt = WebL1[iTanL - 1];
			pt.y = pt.y - copeH;
			WebL1[iTanL - 1] = pt;
			Vector3 pt11b = pt;
			pt11b.y = pt11b.y + copeH;
			pt11b.z = pt11b.z - copeL;

			// When both web copes exist, this point must sit between the lowered far corner and
			// the left cope point already appended, so it is inserted at index 4.
			if (iLBlockP > 0) WebL1.Insert(iTanL, pt11b);
			else WebL1.Add(pt11b);

			pt = WebL2[iTanL - 1];
			pt.y = pt.y - copeH;
			WebL2[iTanL - 1] = pt;
			pt11b = pt;
			pt11b.y = pt11b.y + copeH;
			pt11b.z = pt11b.z - copeL;

			if (iLBlockP > 0) WebL2.Insert(iTanL, pt11b);
			else WebL2.Add(pt11b);
		}

		// Each of these lists always receives exactly one Vector3.zero.
		Btm1.Add(Vector3.zero);
		Btm2.Add(Vector3.zero);
		WebR1.Add(Vector3.zero);
		WebR2.Add(Vector3.zero);


		aScriptView = null;
	}

	/// <summary>
	/// Approximates a round bar by 32 points around a circle of diameter d1 at each end, followed
	/// by one centre point per end.
	/// </summary>
	public void GetListCylinderPts(float r1, float d1, float L1, float angxL, float angxR, List<Vector3> Top1, List<Vector3> Top2, List<Vector3> Btm1, List<Vector3> Btm2, List<Vector3> WebL1, List<Vector3> WebL2, List<Vector3> WebR1, List<Vector3> WebR2)
	{

		int nPart = 32;
		// The step is 2π/32 radians; i = 0 gives px = 0 and py = d1/2, the top of the circle.
		float dAng = Mathf.PI * 2 / nPart;

		for (int i = 0; i < nPart; i++)
		{
			float px = d1 / 2 * Mathf.Sin(i * dAng);
			float py = d1 / 2 * Mathf.Cos(i * dAng);

			Vector3 pt1 = new Vector3(px, py, -L1 / 2);

			if (angxL > 0)
			{
				// A positive end angle shifts each point along z by py·tan(angle), giving a planar
				// cut tilted about the x axis. The centre point is not shifted because its py is
				// 0.
				pt1.z = pt1.z + py * Mathf.Tan(angxL);
			}
			Top1.Add(pt1);

			Vector3 pt2 = new Vector3(px, py, L1 / 2);

			if (angxR > 0)
			{
				pt2.z = pt2.z + py * Mathf.Tan(angxR);
			}
			Top2.Add(pt2);
		}

		Vector3 ptC1 = new Vector3(0, 0, -L1 / 2);
		Vector3 ptC2 = new Vector3(0, 0, L1 / 2);
		// The centre points land at index 32 of Top1 and Top2.
		Top1.Add(ptC1);
		Top2.Add(ptC2);

		Btm1.Add(Vector3.zero);
		Btm2.Add(Vector3.zero);
		WebL1.Add(Vector3.zero);
		WebL2.Add(Vector3.zero);
		WebR1.Add(Vector3.zero);
		WebR2.Add(Vector3.zero);

	}

	/// <summary>
	/// Like GetListCylinderPts but with 16 points per circle. Indices 0–15 are the outer circle and
	/// 16–31 the inner circle; no centre point is added.
	/// </summary>
	public void GetListPipePts(float r1, float d1, float t1, float L1, float angxL, float angxR, List<Vector3> Top1, List<Vector3> Top2, List<Vector3> Btm1, List<Vector3> Btm2, List<Vector3> WebL1, List<Vector3> WebL2, List<Vector3> WebR1, List<Vector3> WebR2)
	{

		int nPart = 16;
		float dAng = Mathf.PI * 2 / nPart;

		for (int i = 0; i < nPart; i++)
		{
			float px = d1 / 2 * Mathf.Sin(i * dAng);
			float py = d1 / 2 * Mathf.Cos(i * dAng);

			Vector3 pt1 = new Vector3(px, py, -L1 / 2);
			if (angxL > 0)
			{
				pt1.z = pt1.z + py * Mathf.Tan(angxL);
			}
			Top1.Add(pt1);

			Vector3 pt2 = new Vector3(px, py, L1 / 2);
			if (angxR > 0)
			{
				pt2.z = pt2.z + py * Mathf.Tan(angxR);
			}
			Top2.Add(pt2);
		}

		for (int i = 0; i < nPart; i++)
		{
			// The inner circle has diameter d1 - 2·t1 and uses the same end tilt as the outer
			// circle.
			float px = (d1 - 2 * t1) / 2 * Mathf.Sin(i * dAng);
			float py = (d1 - 2 * t1) / 2 * Mathf.Cos(i * dAng);

			Vector3 pt1 = new Vector3(px, py, -L1 / 2);
			if (angxL > 0)
			{
				pt1.z = pt1.z + py * Mathf.Tan(angxL);
			}
			Top1.Add(pt1);

			Vector3 pt2 = new Vector3(px, py, L1 / 2);
			if (angxR > 0)
			{
				pt2.z = pt2.z + py * Mathf.Tan(angxR);
			}
			Top2.Add(pt2);
		}

		Btm1.Add(Vector3.zero);
		Btm2.Add(Vector3.zero);
		WebL1.Add(Vector3.zero);
		WebL2.Add(Vector3.zero);
		WebR1.Add(Vector3.zero);
		WebR2.Add(Vector3.zero);

	}

	/// <summary>
	/// Converts millimetres to a string such as 3'-3 3/8'', rounded to the nearest sixteenth of an
	/// inch.
	/// </summary>
	public string mmToInch(float x0)
	{
		// Example: 1000 mm gives 3.2808 ft. ifeet = 3, then 3.370 in gives inch = 3, then 5.92
		// sixteenths.
		float x11 = x0 / 12 / 25.4f;

		int ifeet, inch, dInch;
		int dInch0, dInch2;

		ifeet = (int)x11;
		float x12 = (x11 - ifeet) * 12;

		inch = (int)x12;
		float x13 = (x12 - inch) * 16;
		dInch = (int)x13;

		// A remainder strictly above one half rounds up, so 5.92 becomes 6; a remainder of exactly
		// 0.5 rounds down.
		if ((x13 - dInch) > 0.5) dInch++;

		dInch0 = 16;

		// Even sixteenths are reduced (6 becomes 3/8). Odd values keep denominator 16. Sixteen
		// sixteenths carry into the inch count.
		if (dInch == 2) { dInch2 = 8; dInch = 1; }
		else if (dInch == 4) { dInch2 = 4; dInch = 1; }
		else if (dInch == 6) { dInch2 = 8; dInch = 3; }
		else if (dInch == 8) { dInch2 = 2; dInch = 1; }
		else if (dInch == 10) { dInch2 = 8; dInch = 5; }
		else if (dInch == 12) { dInch2 = 4; dInch = 3; }
		else if (dInch == 14) { dInch2 = 8; dInch = 7; }
		else if (dInch == 16) { dInch2 = 1; dInch = 0; inch++; }
		else if (dInch == 0) { dInch2 = 1; dInch = 0; }
		else dInch2 = dInch0;


		// Only this single carry is needed, because inch is at most 11 before the fraction carry
		// adds one.
		if (inch >= 12) { ifeet++; inch = inch - 12; }

		if (dInch == 0)
		{
			if (ifeet == 0)
			{
				// A length that rounds to zero returns a single space.
				if (inch == 0) { return " "; }
				else return (inch.ToString() + "''");
			}
			else
			{
				// With feet present and no fraction, both branches give the same text, for example
				// 3'-0''.
				if (inch == 0) return ifeet.ToString() + "'" + "-" + inch.ToString() + "''";
				else return ifeet.ToString() + "'" + "-" + inch.ToString() + "''";
			}
		}
		else
		{
			if (ifeet == 0)
			{
				if (inch == 0) return dInch.ToString() + "/" + dInch2.ToString() + "''";
				else return inch.ToString() + " " + dInch.ToString() + "/" + dInch2.ToString() + "''";
			}
			else
			{
				if (inch == 0) return ifeet.ToString() + "'" + "-" + dInch.ToString() + "/" + dInch2.ToString() + "''";
				else return ifeet.ToString() + "'" + "-" + inch.ToString() + " " + dInch.ToString() + "/" + dInch2.ToString() + "''";
			}
		}
	}
	/// <summary>
	/// Same rounding and reduction as mmToInch, but with no foot or inch marks. For example, 1000
	/// mm gives "3 -3 3/8".
	/// </summary>
	public string mmToInch2(float x0)
	{
		float x11 = x0 / 12 / 25.4f;

		int ifeet, inch, dInch;
		int dInch0, dInch2;

		ifeet = (int)x11;
		float x12 = (x11 - ifeet) * 12;

		inch = (int)x12;
		float x13 = (x12 - inch) * 16;
		dInch = (int)x13;

		if ((x13 - dInch) > 0.5) dInch++;

		dInch0 = 16;

		if (dInch == 2) { dInch2 = 8; dInch = 1; }
		else if (dInch == 4) { dInch2 = 4; dInch = 1; }
		else if (dInch == 6) { dInch2 = 8; dInch = 3; }
		else if (dInch == 8) { dInch2 = 2; dInch = 1; }
		else if (dInch == 10) { dInch2 = 8; dInch = 5; }
		else if (dInch == 12) { dInch2 = 4; dInch = 3; }
		else if (dInch == 14) { dInch2 = 8; dInch = 7; }
		else if (dInch == 16) { dInch2 = 1; dInch = 0; inch++; }
		else if (dInch == 0) { dInch2 = 1; dInch = 0; }
		else dInch2 = dInch0;


		if (inch >= 12) { ifeet++; inch = inch - 12; }

		if (dInch == 0)
		{
			if (ifeet == 0)
			{
				if (inch == 0) { return " "; }
				else return (inch.ToString());
			}
			else
			{
				// Whole-inch values with feet keep a trailing space, for example "3 -0 ".
				if (inch == 0) return ifeet.ToString() + " " + "-" + inch.ToString() + " ";
				else return ifeet.ToString() + " " + "-" + inch.ToString() + " ";
			}
		}
		else
		{
			if (ifeet == 0)
			{
				if (inch == 0) return dInch.ToString() + "/" + dInch2.ToString() + "";
				else return inch.ToString() + " " + dInch.ToString() + "/" + dInch2.ToString() + "";
			}
			else
			{
				if (inch == 0) return ifeet.ToString() + " " + "-" + dInch.ToString() + "/" + dInch2.ToString() + "";
				else return ifeet.ToString() + " " + "-" + inch.ToString() + " " + dInch.ToString() + "/" + dInch2.ToString() + "";
			}
		}
	}

	/// <summary>
	/// Snaps one coordinate of Pmt1 to the nearest enabled joint, choosing the axis from the
	/// listView selection.
	/// </summary>
	public void UpdatePmt1()
	{
		View aScriptView = GameObject.Find("Main Camera").GetComponent<View>();

		int AF = aScriptView.listView.value;

		float dist;
		// -1 marks that no enabled joint has been seen yet. If every joint is off, iMemberN stays
		// 1 and joint 1's coordinates are used.
		float diffdist = -1.0f;
		int iMemberN = 1;

		if (aScriptView.NJoints > 0)
		{
			for (int i = 0; i < aScriptView.NJoints; i++)
			{
				if (aScriptView.JOn[i])
				{
					dist = Vector3.Distance(new Vector3(aScriptView.JX[i], aScriptView.JY[i], aScriptView.JZ[i]), aScriptView.Pmt1);
					// Because of the strict comparison, the first of two equally near joints wins.
					if (diffdist < 0.0) { diffdist = dist; iMemberN = i + 1; }
					else if (diffdist > dist) { diffdist = dist; iMemberN = i + 1; }
				}
			}

			// Selections 1/4, 2/5 and 3/6 fix z, x and y respectively; any other value leaves Pmt1
			// unchanged.
			if (AF == 1 || AF == 4) aScriptView.Pmt1.z = aScriptView.JZ[iMemberN - 1];
			if (AF == 2 || AF == 5) aScriptView.Pmt1.x = aScriptView.JX[iMemberN - 1];
			if (AF == 3 || AF == 6) aScriptView.Pmt1.y = aScriptView.JY[iMemberN - 1];
		}

	}
	//reference : https://math.stackexchange.com/questions/707673/find-angle-in-degrees-from-one-point-to-another-in-2d-space
	public float GetAngle0(Vector2 pt0, Vector2 pt1)
	{
		// Returns the direction from pt0 to pt1 in whole degrees, counter-clockwise from +x, in
		// the range 0–360.
		float d, dx, dy;
		float ang = 0.0f;

		d = Vector2.Distance(pt0, pt1);
		dx = pt1.x - pt0.x;
		dy = pt1.y - pt0.y;

		if (d > 0.0f)
		{
			// Acos covers only 0–180, so points below pt0 are mirrored. For pt1 - pt0 = (0, -1),
			// Acos gives 90 and the result is 270. Coincident points give 0.
			ang = Mathf.Round(Mathf.Acos(dx / d) * 180.0f / Mathf.PI);
		}
		if (dy < 0.0f) ang = 360.0f - ang;

		return ang;
	}
	//https://stackoverflow.com/questions/9605556/how-to-project-a-3d-point-to-a-3d-plane
	public bool isPointInTriangle(Vector3 pt0, Vector3 pt1, Vector3 pt2, Vector3 pt3)
	{
		// Tests whether pt0, projected onto the plane of triangle pt1-pt2-pt3, lies inside the
		// triangle or on its edge.
		bool isIn = true;

		Vector3 v1 = pt2 - pt1;
		Vector3 v2 = pt3 - pt1;
		Vector3 dir = Vector3.Cross(v1, v2).normalized;
		float dd = Vector3.Dot(dir, pt0 - pt1);
		dd = -dd;
		// dd is the signed distance from the plane; moving back along the unit normal by that
		// amount gives the projected point p2.
		Vector3 p2 = pt0 + dir * dd;

		Vector3 f = pt1 - p2;
		Vector3 S1 = pt2 - p2;
		Vector3 S2 = pt3 - p2;

		// Seen from p2, the three vertex directions span a full 360 degrees only when p2 is
		// inside. From outside, one angle equals the sum of the other two, so the total falls
		// short.
		float ang1 = Vector3.Angle(f, S1);
		if (ang1 < 0.0f) ang1 = -ang1;
		float ang2 = Vector3.Angle(S1, S2);
		if (ang2 < 0.0f) ang2 = -ang2;
		float ang3 = Vector3.Angle(S2, f);
		if (ang3 < 0.0f) ang3 = -ang3;

		// The 0.01-degree tolerance absorbs float error for points inside or on an edge.
		if ((ang1 + ang2 + ang3) < 360.0f - 0.01f) isIn = false;

		return isIn;
	}

	/// <summary>
	/// Shows the per-axis gaps and the straight-line distance between Pmt1 and Pmt2 in the View
	/// text fields.
	/// </summary>
	public void GetMeasure()
	{
		float dx0, dy0, dz0, dx1, dy1, dz1;
		View aScriptView = GameObject.Find("Main Camera").GetComponent<View>();

		dx0 = aScriptView.Pmt1.x;
		dy0 = aScriptView.Pmt1.y;
		dz0 = aScriptView.Pmt1.z;

		dx1 = aScriptView.Pmt2.x;
		dy1 = aScriptView.Pmt2.y;
		dz1 = aScriptView.Pmt2.z;

		float dDx = Mathf.Abs(dx1 - dx0);
		float dDy = Mathf.Abs(dy1 - dy0);
		float dDz = Mathf.Abs(dz1 - dz0);
		float dDist = Mathf.Sqrt(Mathf.Pow(dDx, 2) + Mathf.Pow(dDy, 2) + Mathf.Pow(dDz, 2));

		// isUnit false selects feet-inch text, which treats the values as millimetres.
		if (!aScriptView.isUnit)
		{
			aScriptView.inDx3.text = mmToInch(dDx);
			aScriptView.inDy3.text = mmToInch(dDy);
			aScriptView.inDz3.text = mmToInch(dDz);
			aScriptView.inDist.text = mmToInch(dDist);
		}
		else
		{
			// Rounds to one decimal, for example 12.345 becomes 12.3.
			dDx = Mathf.Round(dDx * 10.0f) / 10.0f;
			dDy = Mathf.Round(dDy * 10.0f) / 10.0f;
			dDz = Mathf.Round(dDz * 10.0f) / 10.0f;
			dDist = Mathf.Round(dDist * 10.0f) / 10.0f;
			aScriptView.inDx3.text = dDx.ToString();
			aScriptView.inDy3.text = dDy.ToString();
			aScriptView.inDz3.text = dDz.ToString();
			aScriptView.inDist.text = dDist.ToString();
		}

		aScriptView = null;

	}

	/// <summary>
	/// Returns true when a hole at offset hx lies on or beyond the outline of member id's section
	/// for face ipX, where 1 tests against depth d0 and other values test against width b0.
	/// </summary>
	public bool CheckHoleOutOfMember(int ipX, float hx, float hz, int id)
	{
		View aScriptView = GameObject.Find("Main Camera").GetComponent<View>();
		// An id missing from MemID gives -1, and the section lookups below then throw.
		int idx = aScriptView.MemID.IndexOf(id);
		bool flag = false;
		string st0 = aScriptView.SType[aScriptView.MSection[idx] - 1];
		// These section types have no face 2, so ipX = 2 is always reported as outside.
		if (st0 == "R" || st0 == "WT" || st0 == "L" || st0 == "2L")
		{
			if (ipX == 2) flag = true;
		}

		float d0 = aScriptView.ds[aScriptView.MSection[idx] - 1].Value;
		float b0 = aScriptView.bs[aScriptView.MSection[idx] - 1].Value;
		float w0 = aScriptView.ws[aScriptView.MSection[idx] - 1].Value;

		if (st0 == "W" && ipX != 1)
		{
			// The bounds are open intervals, so a hole exactly on an edge counts as outside. For
			// example, b0 = 200 with hx = 100 is flagged.
			if (hx <= -b0 / 2 || hx >= b0 / 2) flag = true;
		}
		if (st0 == "W" && ipX == 1)
		{
			if (hx <= -d0 / 2 || hx >= d0 / 2) flag = true;
		}
		if (st0 == "C" && ipX != 1)
		{
			if (hx <= -b0 || hx >= 0) flag = true;
		}
		if (st0 == "C" && ipX == 1)
		{
			if (hx <= -d0 / 2 || hx >= d0 / 2) flag = true;
		}

		if (st0 == "WT" && ipX != 1)
		{
			if (hx <= -b0 / 2 || hx >= b0 / 2) flag = true;
		}
		if (st0 == "WT" && ipX == 1)
		{
			if (hx <= -d0 || hx >= 0) flag = true;
		}
		if (st0 == "L" && ipX != 1)
		{
			if (hx <= -b0 || hx >= 0) flag = true;
		}
		if (st0 == "L" && ipX == 1)
		{
			if (hx <= 0 || hx >= d0) flag = true;
		}
		if (st0 == "2L" && ipX != 1)
		{
			// The double-angle width spans two legs plus the gap w0, for example (-b0 - w0/2, b0 +
			// w0/2).
			if (hx <= -b0 - w0 / 2 || hx >= b0 + w0 / 2) flag = true;
		}
		if (st0 == "2L" && ipX == 1)
		{
			if (hx <= 0 || hx >= d0) flag = true;
		}
		if (st0 == "R" && ipX != 1)
		{
			if (hx <= -b0 / 2 || hx >= b0 / 2) flag = true;
		}
		if (st0 == "R" && ipX == 1)
		{
			if (hx <= -d0 / 2 || hx >= d0 / 2) flag = true;
		}

		// For Z sections, face 0 covers x from -b0 to 0 and face 2 covers x from 0 to b0, one
		// range for each flange.
		if (st0 == "Z" && ipX == 0)
		{
			if (hx <= -b0 || hx >= 0) flag = true;
		}
		if (st0 == "Z" && ipX == 1)
		{
			if (hx <= -d0 / 2 || hx >= d0 / 2) flag = true;
		}
		if (st0 == "Z" && ipX == 2)
		{
			if (hx <= 0 || hx >= b0) flag = true;
		}

		aScriptView = null;


		return flag;

	}

}
